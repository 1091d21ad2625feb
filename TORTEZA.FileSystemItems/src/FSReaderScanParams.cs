/*
 * Holds two plain holders. FSReaderScanParams bundles a scan's filter, mode, type and temporary
 * storage path as get/set properties with no validation, and SearchFilterItems supplies fixed
 * label strings.
 */
namespace TORTEZA.FileSystemItems
{
    public class FSReaderScanParams
    {
        #region Fields...
        SCAN_FILTER m_stScanFilter;
        ScanType m_enmScanType;
        string m_strTmpStoragePath;
        SCAN_MODE m_enmMode;
        #endregion

        #region Properties...
        public SCAN_FILTER ScanFilter
        {
            get { return m_stScanFilter; }
            set { m_stScanFilter = value; }
        }

        public SCAN_MODE ScanMode
        {
            get { return m_enmMode; }
            set { m_enmMode = value; }
        }

        public string TmpStoragePath
        {
            get { return m_strTmpStoragePath; }
            set { m_strTmpStoragePath = value; }
        }

        public ScanType ScanType
        {
            get { return m_enmScanType; }
            set { m_enmScanType = value; }
        }
        #endregion
    }

    public class SearchFilterItems
    {
        public const string None = "None";
        public const string Created = "Created";
        public const string Modified = "Modified";
        /// <summary>
        /// The value has a space, unlike the constant's name, so a comparison against it must use
        /// "Last Access".
        /// </summary>
        public const string LastAccess = "Last Access";
    }
    
}
