using System;
using System.DirectoryServices;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.ADExchangeManager
{
    /// <summary>
    /// Active Directory look-ups behind the export options' user validation.
    /// </summary>
    public partial class ADOperations
    {
        private Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("ADOperations");

        /// <summary>
        /// Searches the directory at ExchangeActDirIP, with the admin credentials, for the user
        /// whose sAMAccountName is p_objCredentials.SamAccountName (the whole subtree when
        /// p_bSearchInSubDomain is set, else the domain's first level) and takes its mail address
        /// into UserSMTPAdd. True when the user is found.
        /// </summary>
        public bool SearchUser(ref ExchangeUserCredentials p_objCredentials, bool p_bSearchInSubDomain)
        {
            bool l_bFound = false;
            try
            {
                using (DirectoryEntry l_root = new DirectoryEntry("LDAP://" + p_objCredentials.ExchangeActDirIP, p_objCredentials.UserAdmin.UserName, p_objCredentials.UserAdmin.Password))
                {
                    using (DirectorySearcher l_search = new DirectorySearcher(l_root))
                    {
                        l_search.Filter = "(&(objectClass=user)(sAMAccountName=" + p_objCredentials.SamAccountName + "))";
                        l_search.SearchScope = p_bSearchInSubDomain ? SearchScope.Subtree : SearchScope.OneLevel;
                        l_search.PropertiesToLoad.Add("mail");
                        SearchResult l_result = l_search.FindOne();
                        if (l_result != null)
                        {
                            l_bFound = true;
                            if (l_result.Properties["mail"].Count > 0)
                                p_objCredentials.UserSMTPAdd = l_result.Properties["mail"][0].ToString();
                        }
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
        /// Stand-in: checking a mailbox against Office 365 needs its sign-in service, which is not
        /// rebuilt here, so no mailbox is confirmed and the caller shows the credentials as invalid.
        /// </summary>
        public bool ValidateOffice365EmailID(string p_strMailbox, string p_strAdminUser, string p_strAdminPassword, bool p_bUseImpersonation)
        {
            return false;
        }
    }
}
