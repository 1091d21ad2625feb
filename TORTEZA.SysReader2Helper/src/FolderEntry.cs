/*
 * Serializable record holding a messaging Folder, two path strings and a string-to-string
 * MailList; a new entry has null folder and paths.
 */
using System;
using System.Collections.Generic;

namespace TORTEZA.MsgEngine
{
    [Serializable()]
    public class FolderEntry
    {
        public TORTEZA.SysMessagingItems.Folder folder;
        public string FolderPath;
        public string folderEntryPath;
        public Dictionary<string, string> MailList;

        public FolderEntry()
        {
            this.folder = null;
            this.FolderPath = null;
            this.folderEntryPath = null;
            // MailList starts empty, never null, so entries can be added right after construction.
            this.MailList = new Dictionary<string, string>();
        }
    }
}
