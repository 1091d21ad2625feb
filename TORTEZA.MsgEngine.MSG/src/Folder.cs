/*
 * Serializable record of one mail folder, where the ID and name can be set, the counts, path and
 * default type can only be read, and the recoverable count comes from the held mail list.
 */
using System;
using System.Collections;

namespace TORTEZA.MsgEngine
{
    /// <summary>
    /// Marked serializable so the runtime can serialize its private fields, mail list included.
    /// </summary>
    [Serializable()]
    public class Folder
    {
        private int m_TotalItems = 0;
        private int m_UnreadItems = 0;
        private int m_LastEmailIndex = 0;

        private long m_FolderID = 0;
        private string m_Name = null;
        private string m_AbsolutePath = null;

        private string m_defaultFolderType = null;

        private ArrayList m_allMails = null;

        public int TotalRecoverableEmails
        {
            get
            {
                // A folder with no mail list yet reports zero rather than failing; a list of 3
                // mails gives 3.
                if (this.m_allMails != null)
                    return m_allMails.Count;
                else
                    return 0;
            }
        }

        public int TotalItems
        {
            get { return m_TotalItems; }
        }

        public int UnreadItems
        {
            get { return m_UnreadItems; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string AbsolutePath
        {
            get { return m_AbsolutePath; }
        }

        public string DefaultFolderType
        {
            get { return m_defaultFolderType; }
        }

        public long FolderID
        {
            get { return m_FolderID; }
            set { m_FolderID = value; }
        }
    }
}
