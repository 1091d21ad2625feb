/*
 * Holds one mailbox folder's descriptive data as a serializable record: mailbox name, display
 * name, parent ID, path, type, a system-folder flag, an opaque reader object and a FolderID key.
 * Identity comes only from the FolderID, because Equals hands the comparison to FolderID.Equals,
 * so two Folder objects with different names but matching FolderIDs compare equal. Clone copies
 * another Folder's fields into this instance, and FolderItemCount stores an item count that starts
 * at -1.
 */
using System;


namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class Folder 
    {
	     #region Data Members
	    
        public string ExportType;
	    public string m_strMailboxName;
	    public string m_strFolderName;
	    public string m_parentFolderID;
	    public string m_folderPath;
        public FolderID m_objFolderID;
        public FolderType m_FolderType;

        public object m_FolderReaderProp;
        public bool m_isSystemFolder;
        /// <summary>
        /// Every constructor starts this at -1, a value no real count of zero or more can take, and
        /// only the FolderItemCount setter changes it.
        /// </summary>
        private int m_FolderItemCount;
	    #endregion
        public ProeprtyData Propertydata { get; set; }


	    #region Constructors
        public Folder()
        {
            m_isSystemFolder = false;
            m_FolderItemCount = -1;
            m_strMailboxName = string.Empty;
            m_strFolderName = string.Empty;
            m_parentFolderID = string.Empty;
            m_FolderReaderProp = null;
        }

        public Folder(FolderID p_objFolderID, string p_strMailboxName, string p_parentFolderID, string p_strFolderName)
	    {
            m_isSystemFolder = false;
            m_FolderItemCount = -1;
            m_objFolderID = p_objFolderID;
		    m_strMailboxName = p_strMailboxName;
		    m_parentFolderID = p_parentFolderID;
		    m_strFolderName =  p_strFolderName;
	    }

	    public Folder (FolderID p_objFolderID, string p_strMailboxName, string p_parentFolderID, string p_strFolderName, bool p_isSystemFolder)
	    {
            m_isSystemFolder = false;
            m_FolderItemCount = -1;
            m_objFolderID = p_objFolderID;
            m_strMailboxName = p_strMailboxName;
            m_parentFolderID = p_parentFolderID;
            m_strFolderName = p_strFolderName;
            m_isSystemFolder = p_isSystemFolder;

	    }
	    #endregion

        #region Override functions of System.Object
        /// <summary>
        /// Equality depends only on the FolderID; names, path, type and counts are ignored. A null
        /// or non-Folder argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj is Folder)
            {
                Folder objFolder = obj as Folder;

                if (m_objFolderID.Equals(objFolder.m_objFolderID))
                    return true;

            }
            return false;
        }
        #endregion

    
	
        /// <summary>
        /// Copies the source's names, path, FolderID, type, system flag and reader object into this
        /// instance; ExportType, Propertydata and the item count are not copied. The FolderID and
        /// reader object are shared by reference, so a change made through one folder is seen by
        /// the other. A null source returns false, and a source of another type makes the cast
        /// throw InvalidCastException, which is thrown on to the caller.
        /// </summary>
        public bool Clone(object source)
        {
            try
            {
                Folder objFolder = (Folder)source;

                if (objFolder == null)
                    return false;

                m_strMailboxName =  objFolder.m_strMailboxName;
                m_strFolderName=  objFolder.m_strFolderName;
                m_parentFolderID =  objFolder.m_parentFolderID;
                m_folderPath = objFolder.m_folderPath;

                m_objFolderID = objFolder.m_objFolderID;
                m_FolderType = objFolder.m_FolderType;

                m_isSystemFolder = objFolder.m_isSystemFolder;
                m_FolderReaderProp = objFolder.m_FolderReaderProp;

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int FolderItemCount
        {
            get
            {
                return m_FolderItemCount;
            }
            set
            {
                m_FolderItemCount = value;
            }
        }
    }
}
