/*
 * One named section of a registry snapshot, holding its key and value entries in a linked list.
 * The list starts null, so whoever fills the partial must also assign it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;

namespace ChangeDetector {

    [Serializable]
    public sealed class SnapshotRegistryPartial {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        public string GetName() { return this._name; }
        public void SetName(string value) { this._name = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LinkedList<SnapshotRegistryItem> _items;
        public LinkedList<SnapshotRegistryItem> GetItems() { return this._items; }
        public void SetItems(LinkedList<SnapshotRegistryItem> value) { this._items = value; }
    }
}
