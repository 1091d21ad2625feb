/*
 * Holds a reader scan parameter object and two boolean flags together, so a file-system scan's
 * settings travel as one object. Each property only reads or writes its backing field, with no
 * checks or side effects, so values stay exactly as the caller set them.
 */
namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Class for params of a file system scan
    /// </summary>
    class FileSysReadrScanParams
    {
        #region properties
        TORTEZA.MailExaminerCommon.ReaderScanParam m_objScanParams;
        internal TORTEZA.MailExaminerCommon.ReaderScanParam ReaderScanParams
        {
            get
            {
                return m_objScanParams;
            }
            set
            {
                m_objScanParams = value;
            }
        }
        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        bool m_blIsLastFile;
        internal bool IsLastFile
        {
            get
            {
                return m_blIsLastFile;
            }
            set
            {
                m_blIsLastFile = value;
            }
        }
        bool m_blIsScanDeserialized;
        internal bool IsScanDeserialized
        {
            get
            {
                return m_blIsScanDeserialized;
            }
            set
            {
                m_blIsScanDeserialized = value;
            }
        }
        #endregion
    }
}
