/*
 * Describes one file and identifies it by folder and node number. SysFile carries names, paths,
 * timestamps, flags, sizes and location lists. FileID pairs a node number with its parent FolderID
 * and builds a string key from both. SysFile is serializable, so ObjectConverter can store it as
 * text, and EDBFile copies its properties to build a derived object.
 */
using System;
using System.Collections.Generic;

namespace TORTEZA.FileSystemItems
{
    [Serializable()]
    public class SysFile
    {
        #region Fields...
        /// <summary>
        /// Typed as object. A non-serializable value here makes BinaryFormatter fail, so
        /// ObjectToString returns null, and on restore the value's type must also pass
        /// AllowedTypesBinder.
        /// </summary>
        private object m_objReaderStream;
        private object m_objVMReaderStream;
        private string m_strSavedFilePath;
        private string m_strName;
        private bool m_blDeleted;
        private bool m_blDataResident;
        private List<FolderID> m_lstParentFolderIDs;
        private string m_strShortName;
        /// <summary>
        /// Holds several path strings. AddStmFileAttributes scans them for the first non-empty
        /// entry ending in "stm".
        /// </summary>
        private List<string> m_lstFilePath;
        private List<string> m_strParentFolderNames;
        private DateTime m_dtCreated;
        private DateTime m_dtModified;
        private DateTime m_dtLastAccess;
        /// <summary>
        /// EDBFile's copy constructor and AddStmFileAttributes take these lists by reference, so a
        /// change made through one object shows in the other.
        /// </summary>
        private List<long> m_lstOffsets;
        private List<long> m_lstSizes;
        /// <summary>
        /// SizeOnDisk and ActualSize are independent values; neither is computed from the other or
        /// from Sizes.
        /// </summary>
        private long m_lngSizeOnDisk;
        private long m_lngActualSize;
        private FileID m_objFileID;
        #endregion

        #region Properties...
        public object ReaderStream
        {
            get { return m_objReaderStream; }
            set { m_objReaderStream = value; }
        }

        public object VMReaderStream
        {
            get { return m_objVMReaderStream; }
            set { m_objVMReaderStream = value; }
        }

        public string SavedFilePath
        {
            get { return m_strSavedFilePath; }
            set { m_strSavedFilePath = value; }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public bool Deleted
        {
            get { return m_blDeleted; }
            set { m_blDeleted = value; }
        }

        public bool IsDataResident
        {
            get { return m_blDataResident; }
            set { m_blDataResident = value; }
        }

        public List<FolderID> ParentFolderIDs
        {
            get { return m_lstParentFolderIDs; }
            set { m_lstParentFolderIDs = value; }
        }

        public string ShortName
        {
            get { return m_strShortName; }
            set { m_strShortName = value; }
        }

        public List<string> FilePath
        {
            get { return m_lstFilePath; }
            set { m_lstFilePath = value; }
        }

        public List<string> ParentFolderNames
        {
            get { return m_strParentFolderNames; }
            set { m_strParentFolderNames = value; }
        }

        public DateTime Created
        {
            get { return m_dtCreated; }
            set { m_dtCreated = value; }
        }

        public DateTime Modified
        {
            get { return m_dtModified; }
            set { m_dtModified = value; }
        }

        public DateTime LastAccess
        {
            get { return m_dtLastAccess; }
            set { m_dtLastAccess = value; }
        }

        public List<long> Offsets
        {
            get { return m_lstOffsets; }
            set { m_lstOffsets = value; }
        }

        public List<long> Sizes
        {
            get { return m_lstSizes; }
            set { m_lstSizes = value; }

        }

        public long SizeOnDisk
        {
            get { return m_lngSizeOnDisk; }
            set { m_lngSizeOnDisk = value; }
        }

        public long ActualSize
        {
            get { return m_lngActualSize; }
            set { m_lngActualSize = value; }
        }

        public FileID FileID
        {
            get { return m_objFileID; }
            set { m_objFileID = value; }
        }
        #endregion
    }

    /// <summary>
    /// Serializable and in SysFile's namespace, so a FileID held by a SysFile passes
    /// AllowedTypesBinder.
    /// </summary>
    [Serializable()]
    public class FileID
    {
        #region Fields...
        private long m_lngFileNodeNumber;
        private FolderID m_objParentFolderID;
        #endregion

        #region Properties...
        public long FileNodeNumber
        {
            get { return m_lngFileNodeNumber; }
            set { m_lngFileNodeNumber = value; }
        }

        public FolderID ParentFolderID
        {
            get { return m_objParentFolderID; }
            set { m_objParentFolderID = value; }
        }
        #endregion

        #region Exposed Methods...
        /// <summary>
        /// Joins the parent folder's id string and the node number with an underscore: id "X" and
        /// node 42 give "X_42". ParentFolderID must be set first, because a null parent throws
        /// NullReferenceException.
        /// </summary>
        public string GetUniqueFileId()
        {
            return m_objParentFolderID.GetUniqueFolderID() + "_" + m_lngFileNodeNumber;
        } 
        #endregion
    }
}
