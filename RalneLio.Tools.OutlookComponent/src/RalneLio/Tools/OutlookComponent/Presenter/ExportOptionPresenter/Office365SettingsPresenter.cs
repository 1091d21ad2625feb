/*
 * Holds the Office 365 admin name and password entered in its settings view and hands them on as
 * an ExchangeUserCredentials object. The constructor starts with empty credentials and fills the
 * view's two captions; SaveSettings replaces the credentials and sets isSettingSaved, and the
 * property lets other code read or swap them.
 */
using RalneLio.Tools.OutlookComponent.Classes;
using RalneLio.Tools.OutlookComponent.View.ExportOptionView;

namespace RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter
{
    internal class Office365SettingsPresenter
    {
        private static global::Logger.ExceptionLogger m_LogObj;

        private OutlookCompCommonStructures m_objCommonStruct;

        private Office365Settings m_Office365Settings;

        private TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials m_objExchangeUserCredentials;

        /// <summary>
        /// Reset to false at the start of each SaveSettings call and set true only once the new
        /// credentials are built.
        /// </summary>
        internal bool isSettingSaved;

        public Office365SettingsPresenter(Office365Settings p_Office365Settings)
        {
            this.m_objExchangeUserCredentials = new TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials();
            this.m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            Office365SettingsPresenter.m_LogObj = this.m_objCommonStruct.GetLoggerInstance();
            this.m_Office365Settings = p_Office365Settings;
            this.Init();
        }

        private void Init()
        {
            try
            {
                this.InitializeControlLabelsFrmResource();
            }
            catch (global::System.Exception e)
            {
                Office365SettingsPresenter.m_LogObj.LogError("Office365SettingsPresenter", "Init", e);
            }
        }

        /// <summary>
        /// This does not create the shared resource manager; if it is still null the call throws
        /// and Init logs the error, leaving both captions unset.
        /// </summary>
        private void InitializeControlLabelsFrmResource()
        {
            this.m_Office365Settings.sysLableAdminName = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_ADMIN_NAME", Common.Strings.AppLanguage);
            this.m_Office365Settings.sysLableAdminPassword = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_ADMIN_PASS", Common.Strings.AppLanguage);
        }

        /// <summary>
        /// Reads the name and password from the passed settings object, not the one given to the
        /// constructor. Only UserAdmin is filled; other credential fields keep their defaults. The
        /// stored credentials are replaced only on success, so a failure keeps the previous ones
        /// and logs the message and stack trace as two entries.
        /// </summary>
        internal void SaveSettings(Office365Settings objOffice365Settings)
        {
            this.isSettingSaved = false;
            try
            {
                TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials exchangeUserCredentials = new TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials();
                exchangeUserCredentials.UserAdmin = new TORTEZA.Writer.SysWriterCommon.Credentials(objOffice365Settings.m_strAdminName, objOffice365Settings.m_strAdminPassword);
                this.isSettingSaved = true;
                this.m_objExchangeUserCredentials = exchangeUserCredentials;
            }
            catch (global::System.Exception ex)
            {
                Office365SettingsPresenter.m_LogObj.LogError("Office365SettingsPresenter", "SaveSettings", ex.Message);
                Office365SettingsPresenter.m_LogObj.LogError("Office365SettingsPresenter", "SaveSettings", ex.StackTrace);
            }
        }

        internal TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials ExchangeUserCredentials
        {
            get
            {
                return this.m_objExchangeUserCredentials;
            }
            set
            {
                this.m_objExchangeUserCredentials = value;
            }
        }
    }
}
