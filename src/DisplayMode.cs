/// <summary>
/// What a FolderListPanel lists: the storage locations to watch, or the discrepancies found in the
/// files or in the registry.
/// </summary>
public enum DisplayMode
{
    StorageLocations,
    FileDiscrepancies,
    RegistryDiscrepancies
}
