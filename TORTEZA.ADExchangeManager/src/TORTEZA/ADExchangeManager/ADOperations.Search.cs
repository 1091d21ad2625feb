using System;
using System.DirectoryServices;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.ADExchangeManager
{
    public partial class ADOperations
    {
        /// <summary>
        /// Searches the current domain, as the signed-in user, for the user whose sAMAccountName is
        /// p_strSamAccountName. True when the user is found.
        /// </summary>
        public bool SearchUser(string p_strSamAccountName)
        {
            bool l_bFound = false;
            try
            {
                using (DirectoryEntry l_root = new DirectoryEntry())
                {
                    using (DirectorySearcher l_search = new DirectorySearcher(l_root))
                    {
                        l_search.Filter = "(&(objectClass=user)(sAMAccountName=" + p_strSamAccountName + "))";
                        l_search.SearchScope = SearchScope.Subtree;
                        l_bFound = l_search.FindOne() != null;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ADOperations", "SearchUser", ex.Message);
            }
            return l_bFound;
        }

        /// <summary>
        /// Searches the directory at p_strActDirIP, with the admin credentials, in all its
        /// sub-domains, for the user whose sAMAccountName is p_strSamAccountName.
        /// </summary>
        public bool SearchUser(string p_strSamAccountName, string p_strAdminUser, string p_strAdminPassword, string p_strActDirIP)
        {
            ExchangeUserCredentials l_objCredentials = new ExchangeUserCredentials();
            l_objCredentials.SamAccountName = p_strSamAccountName;
            l_objCredentials.UserAdmin = new Credentials(p_strAdminUser, p_strAdminPassword);
            l_objCredentials.ExchangeActDirIP = p_strActDirIP;
            return SearchUser(ref l_objCredentials, true);
        }
    }
}
