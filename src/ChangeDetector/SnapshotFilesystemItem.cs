/*
 * Base for snapshot entries of files and directories. It stores the name, creation and last-write
 * times, attributes and whether the item existed, and it exposes the name as its key through
 * IKeyed. Equality compares all five fields.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace ChangeDetector {

    [Serializable]
    public abstract class SnapshotFilesystemItem : IEquatable<SnapshotFilesystemItem>, IKeyed {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        public string GetName() { return this._name; }
        public void SetName(string value) { this._name = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _creationTime;
        public DateTime GetCreationTime() { return this._creationTime; }
        public void SetCreationTime(DateTime value) { this._creationTime = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _lastWriteTime;
        public DateTime GetLastWriteTime() { return this._lastWriteTime; }
        public void SetLastWriteTime(DateTime value) { this._lastWriteTime = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FileAttributes _attributes;
        public FileAttributes GetAttributes() { return this._attributes; }
        public void SetAttributes(FileAttributes value) { this._attributes = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _exists;
        public bool GetExists() { return this._exists; }
        public void SetExists(bool value) { this._exists = value; }

        public bool Equals(SnapshotFilesystemItem other) {

            // A null other is never equal. The own name must be set beforehand, because Equals is
            // called on it.
            if (other == null) return false;

            // Names match under the invariant culture ignoring case, so "A.TXT" equals "a.txt".
            // The times must agree to the tick, and DateTime == ignores the Kind of each value.
            return this.GetName().Equals(other.GetName(), StringComparison.InvariantCultureIgnoreCase) &&
                this.GetCreationTime() == other.GetCreationTime() &&
                this.GetLastWriteTime() == other.GetLastWriteTime() &&
                this.GetAttributes() == other.GetAttributes() &&
                this.GetExists() == other.GetExists();
        }

        /// <summary>
        /// The key is the raw name. Two items whose names differ only in case therefore get
        /// different keys, even though Equals treats them as equal.
        /// </summary>
        public string GetKey() {
            return this.GetName();
        }
    }
}
