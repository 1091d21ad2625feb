using Microsoft.Office.Interop.Outlook;

namespace SelriVel.Search.FastSearch
{
    /// <summary>
    /// It consists of the parameters required when A search peration is going to start.
    /// 1. Outlook instance
    /// 2. Outlook Namespace instance
    /// 3. QueryBuilder instance
    /// 4. Folder to be used for search
    /// Objects which are not available or Not null, will be assigned null.
    /// </summary>
    public class SearchInputInformationParams
    {
        /// <summary>
        /// All fields start as null and are filled by the caller before a search starts, so any
        /// field may still be null when read.
        /// </summary>
        internal Microsoft.Office.Interop.Outlook.Application m_objOutlookApp;
        internal Microsoft.Office.Interop.Outlook.NameSpace m_objOutlookNamespace;
        internal QueryBuilderClass m_objQueryBuilder;
        internal Microsoft.Office.Interop.Outlook.MAPIFolder m_objMapiSearchFolder;
        /// <summary>
        /// Both identifiers are plain strings with no format check here; null means the value was
        /// not supplied.
        /// </summary>
        internal string m_strPSTStoreUniqueId;
        internal string m_objSearchObjectUniqueID;
        internal TORTEZA.MailExaminerCommon.GetParams m_objGetParams;
        public SearchInputInformationParams()
        {
            m_objOutlookApp = null;
            m_objOutlookNamespace = null;
            m_objQueryBuilder = null;
            m_objMapiSearchFolder = null;
            m_strPSTStoreUniqueId = null;
            m_objSearchObjectUniqueID = null;
            m_objGetParams = null;
        }
    }
}
