/*
 * Holds plain data carriers. PartitionInfo stores a partition's label, file system type, sizes and
 * offsets, and the other three classes bundle arguments for saving a file, searching and storage
 * reading. None of them computes or validates anything, and each property only reads or writes its
 * field. Only PartitionInfo is marked serializable, and because it lives in SysFile's namespace,
 * AllowedTypesBinder accepts it when ObjectConverter restores it.
 */
using System;

namespace TORTEZA.FileSystemItems
{
    [Serializable()]
    public class PartitionInfo
    {
        #region Fields...
        private string m_strPartitionLabel;
        private FileSystemType m_enmFileSystemType;
        /// <summary>
        /// Each size is set on its own. Nothing derives BytesPerCluster from SectorsPerCluster and
        /// BytesPerSectors, so 8 sectors of 512 bytes give 4096 only if whoever fills the object
        /// sets it.
        /// </summary>
        private long m_lngTotalSpace;
        /// <summary>
        /// Offset and OffsetInSectors are stored separately, so changing one leaves the other as it
        /// was.
        /// </summary>
        private long m_lngOffset;
        private long m_uiOffsetInSectors;
        private long m_lngBytesPerCluster;
        private long m_lngSectorsPerCluster;
        private long m_lngBytesPerSectors;
        #endregion

        #region Properties...
        public string PartitionLabel
        {
            get { return m_strPartitionLabel; }
            set { m_strPartitionLabel = value; }
        }

        public FileSystemType FileSystemType
        {
            get { return m_enmFileSystemType; }
            set { m_enmFileSystemType = value; }
        }

        public long BytesPerSectors
        {
            get { return m_lngBytesPerSectors; }
            set { m_lngBytesPerSectors = value; }
        }

        public long SectorsPerCluster
        {
            get { return m_lngSectorsPerCluster; }
            set { m_lngSectorsPerCluster = value; }
        }

        public long BytesPerCluster
        {
            get { return m_lngBytesPerCluster; }
            set { m_lngBytesPerCluster = value; }
        }

        public long TotalSpace
        {
            get { return m_lngTotalSpace; }
            set { m_lngTotalSpace = value; }
        }

        public long OffsetInSectors
        {
            get { return m_uiOffsetInSectors; }
            set { m_uiOffsetInSectors = value; }
        }

        public long Offset
        {
            get { return m_lngOffset; }
            set { m_lngOffset = value; }
        }
        #endregion
    }

    public class SaveFileParam
    {
        public SysFile m_objFile;
        /// <summary>
        /// A thread calling WaitOne on this ManualResetEvent blocks until another thread calls Set,
        /// and the event stays signalled until Reset.
        /// </summary>
        public System.Threading.ManualResetEvent m_objDone;
        public string m_strSavedFilePath;
        public string m_strTmpStoragePath;
    }

    public class SearchReaderParams
    {
        #region Fields...
        /// <summary>
        /// From and To stay at DateTime.MinValue until they are set.
        /// </summary>
        System.DateTime m_dtFrom;
        System.DateTime m_dtTo;
        string m_strTextToSearch;
        SearchFilterType m_enmFilterType;
        /// <summary>
        /// Typed as a list of object, so any element type is accepted and nothing here checks what
        /// is stored.
        /// </summary>
        System.Collections.Generic.List<object> m_objFoldersToSearch;
        #endregion

        #region Properties...
        public string TextToSearch
        {
            get { return m_strTextToSearch; }
            set { m_strTextToSearch = value; }
        }

        public System.DateTime From
        {
            get { return m_dtFrom; }
            set { m_dtFrom = value; }
        }

        public System.DateTime To
        {
            get { return m_dtTo; }
            set { m_dtTo = value; }
        }

        public SearchFilterType FilterType
        {
            get { return m_enmFilterType; }
            set { m_enmFilterType = value; }
        }

        public System.Collections.Generic.List<object> FoldersToSearch
        {
            get { return m_objFoldersToSearch; }
            set { m_objFoldersToSearch = value; }

        }   
        #endregion
    }

    public class StorageReaderParams
    {
        #region Fields...
        /// <summary>
        /// The path and class name are plain strings; nothing here checks that they exist or
        /// resolve.
        /// </summary>
        private string m_strDllPath;
        private string m_strFactoryClassName;
        private object[] m_objParameters;
        private StorageParams m_objStorageParams;
        private ScanType m_enmScanType;
        #endregion

        #region Properties...
        public string DllPath
        {
            get { return m_strDllPath; }
            set { m_strDllPath = value; }
        }

        public string FactoryClassName
        {
            get { return m_strFactoryClassName; }
            set { m_strFactoryClassName = value; }
        }

        public object[] Parameters
        {
            get { return m_objParameters; }
            set { m_objParameters = value; }
        }

        public StorageParams StorageParams
        {
            get { return m_objStorageParams; }
            set { m_objStorageParams = value; }
        }

        public ScanType ScanType
        {
            get { return m_enmScanType; }
            set { m_enmScanType = value; }
        }
        #endregion
    }
}
