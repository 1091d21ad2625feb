/*
 * Checks whether one mailbox exists, either by an Active Directory user search for Exchange or by
 * an Office 365 address check. ValidateUser takes a plain object so it can run on a worker thread.
 * It writes the outcome into the passed ValidateUserParam and signals that object's event so a
 * waiting caller can continue. It also updates shared settings: the invalid-mailbox flag, the SMTP
 * column of the mailbox table, and the first validated Office 365 credentials. The branch is
 * chosen from ExportOptionView.ExpAs, not from the exportAs given to the constructor.
 */
using System;
using TORTEZA.Writer.SysWriterCommon;
using TORTEZA.ADExchangeManager;

namespace ExportModule.Presenter
{
    /// <summary>
    /// Class for user validation control event handling and other opertion
    /// </summary>
    class UserValidationControlPresenter
    {
        /// <summary>
        /// Static, so each new presenter replaces the logger that all instances share.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile;
        public ExchangeUserCredentials m_objExchangeUserCredentials;
        public ExchangeUserCredentials m_objO365UserCredentials;
        private ExchangeUserCredentials m_objExchUserCredentials;
        private Settings.ExportAs exportAs;
        private ADOperations f_ADOperations;

        /// <summary>
        /// Validate user credentials in exchange environment.
        /// </summary>
        /// <param name="m_objExchangeUserCredentials">User credentials</param>
        public UserValidationControlPresenter(ExchangeUserCredentials m_objExchangeUserCredentials)
        {
            f_ADOperations = new ADOperations();
            this.m_objExchangeUserCredentials = m_objExchangeUserCredentials;
            m_objLogFile = new Logger.ExceptionLogger("UserValidationControlPresenter");
        }

        /// <summary>
        /// Validate user credentials in Export As selected environment.
        /// </summary>
        /// <param name="m_objExchUserCredentials">User credentials</param>
        /// <param name="exportAs">Export as environment</param>
        public UserValidationControlPresenter(ExchangeUserCredentials m_objExchUserCredentials, Settings.ExportAs exportAs)
        {
            f_ADOperations = new ADOperations();
            // Only EXCHANGE fills the Exchange field, and any other value fills the Office 365
            // field. The Office 365 branch of ValidateUser reads the field that only this
            // constructor can set.
            if (exportAs == Settings.ExportAs.EXCHANGE)
                m_objExchangeUserCredentials = m_objExchUserCredentials;
            else
                m_objO365UserCredentials = m_objExchUserCredentials;
            this.exportAs = exportAs;
            m_objLogFile = new Logger.ExceptionLogger("UserValidationControlPresenter");
        }

        /// <summary>
        /// Validate the user credentials in exchange and office365
        /// </summary>
        /// <param name="p_objParam"></param>
        public void ValidateUser(object p_objParam)
        {
            bool blResult = false;
            string strMailBox = "";
            // The cast and the mailbox lookups below run before the try. A wrong parameter type or
            // missing credentials throws here without reaching finally, so the done event is never
            // set.
            ValidateUserParam objValidateUserParam = (ValidateUserParam)p_objParam;
            if (ExportOptionView.ExpAs == Settings.ExportAs.EXCHANGE)
                strMailBox = m_objExchangeUserCredentials.SamAccountName;
            else if (ExportOptionView.ExpAs == Settings.ExportAs.Office365)
                strMailBox = m_objO365UserCredentials.SamAccountName;
            try
            {
                if (ExportOptionView.ExpAs == Settings.ExportAs.EXCHANGE)
                {
                    // SearchUser receives the credentials by ref. The admin user name is therefore
                    // saved here and written back after the search.
                    string userName = m_objExchangeUserCredentials.UserAdmin.UserName;
                    blResult = f_ADOperations.SearchUser(ref m_objExchangeUserCredentials, m_objExchangeUserCredentials.SearchInSubDomain);
                    // An empty result leaves the table untouched. Otherwise the found address goes
                    // into row m_RowIndex of the shared mailbox table.
                    if (!string.IsNullOrEmpty(m_objExchangeUserCredentials.UserSMTPAdd))
                        Settings.GeneralSettings.m_dtMailboxInfo.Rows[objValidateUserParam.m_RowIndex]["User SMTP Address"] = m_objExchangeUserCredentials.UserSMTPAdd;
                    m_objExchangeUserCredentials.UserAdmin.UserName = userName;
                }
                else if (ExportOptionView.ExpAs == Settings.ExportAs.Office365)
                {
                    blResult = f_ADOperations.ValidateOffice365EmailID(strMailBox, m_objO365UserCredentials.UserAdmin.UserName, m_objO365UserCredentials.UserAdmin.Password, Settings.GeneralSettings.m_UseImpersonationO365);
                    if (ExportOptionView.ExpAs == Settings.ExportAs.Office365)
                    {
                        // Only the first successful Office 365 validation is kept globally, and
                        // later successes do not overwrite it.
                        if (blResult && Settings.GeneralSettings.m_objO365UserCredentials == null)
                        {
                            Settings.GeneralSettings.m_objO365UserCredentials = m_objO365UserCredentials;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogDebug("UserValidationControlPresenter", "ValidateUser", ex);
            }
            finally
            {
                // This runs after success or a caught exception. If the exception came after
                // SearchUser returned, for example at the table write, blResult can still be true.
                Settings.GeneralSettings.m_bIsMailboxNameInvalid = !(blResult);
                objValidateUserParam.m_blResult = blResult;
                if (objValidateUserParam.m_objDone != null)
                    objValidateUserParam.m_objDone.Set();
            }
        }
    }
}
