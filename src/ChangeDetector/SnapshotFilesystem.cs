/*
 * Holds one filesystem snapshot: the root path it was taken under and a linked list of the file
 * and directory items found. Both fields start null, and nothing here creates the list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ChangeDetector {

    [Serializable]
    public sealed class SnapshotFilesystem {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _rootPath;
        public string GetRootPath() { return this._rootPath; }
        public void SetRootPath(string value) { this._rootPath = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LinkedList<SnapshotFilesystemItem> _items;
        public LinkedList<SnapshotFilesystemItem> GetItems() { return this._items; }
        public void SetItems(LinkedList<SnapshotFilesystemItem> value) { this._items = value; }
    }
}
