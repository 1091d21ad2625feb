namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Export settings shared by the export dialogs.
    /// </summary>
    internal static class ObjectHolder
    {
        /// <summary>
        /// When set, all mailboxes go into one PST file, so Browse asks for a file name instead of
        /// a folder.
        /// </summary>
        internal static bool MergeAllMboxInOnePst;
    }
}
