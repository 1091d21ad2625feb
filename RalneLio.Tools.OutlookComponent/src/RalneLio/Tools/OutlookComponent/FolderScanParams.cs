using System.Collections;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Class to handle params of folder scanning thread
    /// </summary>
    class FolderScanParams
    {
        internal ArrayList m_Files;
        internal string m_strSerailiseFilePath;

        /// <summary>
        /// Keeps the same list instance, so later changes by the caller show here.
        /// </summary>
        public FolderScanParams(ArrayList p_Files, string p_strSerailiseFilePath)
        {
            m_Files = p_Files;
            m_strSerailiseFilePath = p_strSerailiseFilePath;
        }
    }
}
