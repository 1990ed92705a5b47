/*
 * A registry value entry that adds the value kind and the data, held as a string, to the shared
 * registry item fields.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace ChangeDetector {

    [Serializable]
    public sealed class SnapshotRegistryValue : SnapshotRegistryItem, IEquatable<SnapshotRegistryValue> {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RegistryValueKind _valueKind;
        public RegistryValueKind GetValueKind() { return this._valueKind; }
        public void SetValueKind(RegistryValueKind value) { this._valueKind = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _data;
        public string GetData() { return this._data; }
        public void SetData(string value) { this._data = value; }

        public bool Equals(SnapshotRegistryValue other) {
            // Equal when the base fields match, the kinds agree and the data strings match by
            // ordinal comparison. A null other fails in the base check before its members are
            // read.
            return base.Equals(other) && this.GetValueKind() == other.GetValueKind() && this.GetData() == other.GetData();
        }
    }
}
