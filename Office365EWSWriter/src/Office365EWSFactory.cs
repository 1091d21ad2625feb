/*
 * Builds an Office365EWSWriter from the creation parameters and signs it in to Exchange Web
 * Services before returning it. The parameters must be non-null, carry a non-empty temp path and
 * hold ExchangeUserCredentials as userInfo. The writer gets two ThreadParams slots, and each slot
 * gets its own service from the engine's Authenticate, using Exchange2013. With impersonation, the
 * SamAccountName is passed to Authenticate as an extra argument. Any thrown error or failed
 * sign-in is logged through the shared static logger, and null is returned instead of a writer.
 */
using System;
using Logger;
using TORTEZA.Writer.IMailboxWriter;
using TORTEZA.Writer.SysWriterCommon;
using Microsoft.Exchange.WebServices.Data;
using ExchangeVersion = Microsoft.Exchange.WebServices.Data.ExchangeVersion;

namespace Office365EWSWriter
{
    /// <summary>
    /// Office365 Factory
    /// </summary>
    public class Office365EWSFactory : IMailboxWriterFactory
    {
        /// <summary>
        /// One static logger for the whole type, used both for the sign-in trace messages and for
        /// the caught errors below.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        public override IMailboxWriter CreateInstance(CreateMailboxWriterParams p_objCreateParam)
        {
            Office365EWSWriter p_objOffice365Writer = null;
            try
            {
                // Both checks throw into the catch below, so a null parameter or an empty temp
                // path ends in a logged error and a null result rather than an exception reaching
                // the caller.
                if (p_objCreateParam == null)
                    throw new Exception("CreateMailboxWriterParams is null");

                if (string.IsNullOrEmpty(p_objCreateParam.tempPath))
                    throw new Exception("temp storage path is empty");

                // This is a direct cast, so if userInfo holds any other type the
                // InvalidCastException is caught below and null is returned.
                ExchangeUserCredentials m_objCreateMailboxParam = (ExchangeUserCredentials)p_objCreateParam.userInfo;

                p_objOffice365Writer = new Office365EWSWriter(p_objCreateParam.tempPath, m_objCreateMailboxParam.SamAccountName);

                if (p_objCreateParam.ISOffice365UserImpersonation == false)
                {
                    // Two slots are filled by two separate Authenticate calls, so each
                    // ThreadParams holds its own service object rather than sharing one.
                    p_objOffice365Writer.m_objArrParams[0] = new ThreadParams();
                    p_objOffice365Writer.m_objArrParams[1] = new ThreadParams();
                    p_objOffice365Writer.m_objArrParams[0].f_objExchangeService = p_objOffice365Writer.m_objOffice365Engine.Authenticate(m_objCreateMailboxParam.UserAdmin.UserName, m_objCreateMailboxParam.UserAdmin.Password, ExchangeVersion.Exchange2013);
                    p_objOffice365Writer.m_objArrParams[1].f_objExchangeService = p_objOffice365Writer.m_objOffice365Engine.Authenticate(m_objCreateMailboxParam.UserAdmin.UserName, m_objCreateMailboxParam.UserAdmin.Password, ExchangeVersion.Exchange2013);
                    // Writes the admin user name to the log as a trace of the non-impersonated
                    // path.
                    m_objLogFile.LogError("Office365EWSFactory", "CreateInstancewithout Impersonation= " + m_objCreateMailboxParam.UserAdmin.UserName, "");
                    if (p_objOffice365Writer.m_objArrParams[0].f_objExchangeService == null || p_objOffice365Writer.m_objArrParams[1].f_objExchangeService == null)
                    {
                        m_objLogFile.LogError("Office365EWSFactory", "CreateInstance", "=========== Writer Object null =======");
                        return null;
                    }
                }
                else
                {
                    p_objOffice365Writer.m_objArrParams[0] = new ThreadParams();
                    p_objOffice365Writer.m_objArrParams[1] = new ThreadParams();
                    // Same as the non-impersonated branch, except that the SamAccountName is
                    // passed as a fourth argument to Authenticate.
                    p_objOffice365Writer.m_objArrParams[0].f_objExchangeService = p_objOffice365Writer.m_objOffice365Engine.Authenticate(m_objCreateMailboxParam.UserAdmin.UserName, m_objCreateMailboxParam.UserAdmin.Password, ExchangeVersion.Exchange2013, m_objCreateMailboxParam.SamAccountName);
                    p_objOffice365Writer.m_objArrParams[1].f_objExchangeService = p_objOffice365Writer.m_objOffice365Engine.Authenticate(m_objCreateMailboxParam.UserAdmin.UserName, m_objCreateMailboxParam.UserAdmin.Password, ExchangeVersion.Exchange2013, m_objCreateMailboxParam.SamAccountName);

                    m_objLogFile.LogError("Office365EWSFactory", "CreateInstance Impersonation= " + m_objCreateMailboxParam.SamAccountName, "");
                    // If either service fails to authenticate, null is returned. The extra
                    // m_objExhangeService sign-in runs only when the admin user name is null.
                    if (p_objOffice365Writer.m_objArrParams[0].f_objExchangeService == null || p_objOffice365Writer.m_objArrParams[1].f_objExchangeService == null)
                    {
                        m_objLogFile.LogError("Office365EWSFactory", "CreateInstance", "=========== Writer Object null =======");
                        return null;
                    }
                    if (m_objCreateMailboxParam.UserAdmin.UserName == null)
                    {
                        p_objOffice365Writer.m_objExhangeService = p_objOffice365Writer.m_objOffice365Engine.Authenticate(m_objCreateMailboxParam.UserAdmin.UserName, m_objCreateMailboxParam.UserAdmin.Password, ExchangeVersion.Exchange2013, m_objCreateMailboxParam.SamAccountName);
                    }
                }
            }

            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365EWSFactory", "CreateInstance", ex);
                return null;
            }
            // Reached only when both slot services exist and no exception occurred.
            return p_objOffice365Writer;
        }
    }
}
