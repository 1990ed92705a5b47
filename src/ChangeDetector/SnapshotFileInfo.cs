/*
 * Snapshot records for directories and files, both built on the shared filesystem item fields. A
 * file also carries a checksum string, which takes part in its equality check.
 */
using System;
using System.Diagnostics;

namespace ChangeDetector {

    [Serializable]
    public sealed class SnapshotDirectoryInfo : SnapshotFilesystemItem, IEquatable<SnapshotFileInfo> {

        public bool Equals(SnapshotFileInfo other) {
            return base.Equals(other);
        }
    }

    [Serializable]
    public sealed class SnapshotFileInfo : SnapshotFilesystemItem, IEquatable<SnapshotFileInfo> {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _checksum;
        public string GetChecksum() { return this._checksum; }
        public void SetChecksum(string value) { this._checksum = value; }

        public bool Equals(SnapshotFileInfo other) {
            // Equal only when the base fields match and the checksum strings match by ordinal
            // comparison, with two nulls counting as equal. A null other fails in the base check,
            // so its checksum is never read.
            return base.Equals(other) && this.GetChecksum() == other.GetChecksum();
        }
    }
}
