using System;
using System.DirectoryServices;

namespace TORTEZA.ADExchangeManager
{
    public partial class ADOperations
    {
        /// <summary>
        /// Searches the current domain for the user whose sAMAccountName is p_SamAccountName and
        /// gives the name of its Exchange server: the last "cn=" part of msExchHomeServerName.
        /// Empty when the user or the property is not found.
        /// </summary>
        public string getExchServerName(string p_SamAccountName)
        {
            string l_strServerName = string.Empty;
            try
            {
                using (DirectoryEntry l_root = new DirectoryEntry())
                {
                    using (DirectorySearcher l_search = new DirectorySearcher(l_root))
                    {
                        l_search.Filter = "(&(objectClass=user)(sAMAccountName=" + p_SamAccountName + "))";
                        l_search.SearchScope = SearchScope.Subtree;
                        l_search.PropertiesToLoad.Add("msExchHomeServerName");
                        SearchResult l_result = l_search.FindOne();
                        if (l_result != null && l_result.Properties["msExchHomeServerName"].Count > 0)
                        {
                            string l_strHomeServer = l_result.Properties["msExchHomeServerName"][0].ToString();
                            int l_iIndex = l_strHomeServer.LastIndexOf("cn=", StringComparison.OrdinalIgnoreCase);
                            l_strServerName = l_iIndex != -1 ? l_strHomeServer.Substring(l_iIndex + 3) : l_strHomeServer;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ADOperations", "getExchServerName", ex.Message);
            }
            return l_strServerName;
        }
    }
}
