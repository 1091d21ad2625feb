using System;
using System.Collections.Generic;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.MsgEngine
{
    /// <summary>
    /// A scanned folder of a reader: the folder reported, its path on disk, its path in the
    /// folder tree and the mails found in it (unique mail ID to file path). Readers keep these
    /// in m_ScannedFolders, which Serialize writes out, hence [Serializable].
    /// </summary>
    [Serializable]
    public class FolderEntry
    {
        /// <summary>
        /// Folder reported for this entry.
        /// </summary>
        public Folder folder;

        /// <summary>
        /// Physical path of the folder.
        /// </summary>
        public string FolderPath;

        /// <summary>
        /// Path of the folder in the folder tree.
        /// </summary>
        public string folderEntryPath;

        /// <summary>
        /// Unique mail ID to the path of the mail file.
        /// </summary>
        public Dictionary<string, string> MailList = new Dictionary<string, string>();
    }
}
