namespace PreviewHandlers.Enums
{
    /// <summary>
    /// Kinds of entry a file type group and an action are for.
    /// </summary>
    public enum GroupTypes
    {
        File,
        Drive,
        Folder,
        FolderUp
    }
}
