/*
 * Pairs a path string with a checked flag; both fields are public.
 */
namespace RalneLio.Tools.OutlookComponent
{
    internal class FolderViewFolderInfo
    {
        public string m_strPath;
        public bool IsChecked;
    }
}
