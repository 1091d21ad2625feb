namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Class to define params for file extrat
    /// </summary>
    class FileExtractParams
    {
        #region properties
        /// <summary>
        /// Plain get and set with no checks, so a worker must handle a null file object.
        /// </summary>
        TORTEZA.FileSystemItems.SysFile m_objFile;
        /// <summary>
        /// gets or sets file object
        /// </summary>
        internal TORTEZA.FileSystemItems.SysFile FileObj
        {
            get
            {
                return m_objFile;
            }
            set
            {
                m_objFile = value;
            }
        }
        /// <summary>
        /// Target path for the extracted file; the setter accepts null or empty without checking.
        /// </summary>
        string m_strDestPath;
        /// <summary>
        /// Property of DestPath
        /// </summary>
        internal string DestPath
        {
            get
            {
                return m_strDestPath;
            }
            set
            {
                m_strDestPath = value;
            }
        }
        /// <summary>
        /// Path the file is read from.
        /// </summary>
        string m_strSourceFilePath;
        /// <summary>
        /// gets or sets source file path
        /// </summary>
        internal string SourceFilePath
        {
            get
            {
                return m_strSourceFilePath;
            }
            set
            {
                m_strSourceFilePath = value;
            }
        }
        /// <summary>
        /// Has no property or other reference within this class.
        /// </summary>
        bool m_blIsScanDeserialized;
        #endregion
    }
}
