/*
 * Holds a registry snapshot as a list of named partial snapshots. The constructor starts it with
 * an empty list, so partials can be added without assigning a list first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;

namespace ChangeDetector {

    [Serializable]
    public sealed class SnapshotRegistry {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<SnapshotRegistryPartial> _partials;
        public List<SnapshotRegistryPartial> GetPartials() { return this._partials; }
        public void SetPartials(List<SnapshotRegistryPartial> value) { this._partials = value; }

        public SnapshotRegistry() {
            this.SetPartials(new List<SnapshotRegistryPartial>());
        }
    }
}
