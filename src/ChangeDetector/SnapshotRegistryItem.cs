/*
 * Base for registry key and value entries in a snapshot. It keeps the name, the registry view and
 * an enabled flag, compares these for equality, and builds its key from the name plus the view.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace ChangeDetector {

    [Serializable]
    public abstract class SnapshotRegistryItem : IEquatable<SnapshotRegistryItem>, IKeyed {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        public string GetName() { return this._name; }
        public void SetName(string value) { this._name = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RegistryView _view;
        public RegistryView GetView() { return this._view; }
        public void SetView(RegistryView value) { this._view = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _enabled;
        public bool GetEnabled() { return this._enabled; }
        public void SetEnabled(bool value) { this._enabled = value; }

        public bool Equals(SnapshotRegistryItem other) {

            if (other == null) return false;

            // Only the name ignores case; the view and the enabled flag must match exactly.
            return this.GetName().Equals(other.GetName(), StringComparison.InvariantCultureIgnoreCase) &&
                this.GetView() == other.GetView() &&
                this.GetEnabled() == other.GetEnabled();
        }

        public string GetKey() {
            // Appending the view keeps the same path in different views apart: name "Software\X"
            // with Registry64 gives "Software\XRegistry64". No separator is inserted.
            return this.GetName() + this.GetView().ToString();
        }
    }
}
