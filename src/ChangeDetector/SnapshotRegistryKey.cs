/*
 * A registry key entry that adds nothing to the shared name, view and enabled fields.
 */
namespace ChangeDetector {

    [System.Serializable]
    public sealed class SnapshotRegistryKey : SnapshotRegistryItem {

    }
}
