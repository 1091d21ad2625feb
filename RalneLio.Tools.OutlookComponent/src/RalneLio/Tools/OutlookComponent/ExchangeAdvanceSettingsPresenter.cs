/*
 * Backs the Exchange advanced settings form. At construction it fills the form's captions from the
 * shared resource string manager. SaveSettings turns the admin name and password, the server IP,
 * the Active Directory IP and a version index into an ExchangeUserCredentials object, which is
 * exposed through a property, and isSettingSaved reports whether that step succeeded.
 * GetComboBoxEntries_XML decrypts a template XML file and maps each Template element's Name
 * attribute to its DisplayName attribute for a combo box. Caption setup expects
 * Common.ClassObjects.ResourceStrManager to exist already; if it does not, the resulting exception
 * is caught and logged in Init.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TORTEZA.MailExaminerCommon;
using RalneLio.Tools.OutlookComponent.Classes;
using TORTEZA.Writer.SysWriterCommon;

namespace RalneLio.Tools.OutlookComponent
{
    class ExchangeAdvanceSettingsPresenter
    {
        #region >>>Class Data<<<
        /// <summary>
        /// The form given at construction, which only receives captions. SaveSettings reads from
        /// the form object passed to it, which may be a different one.
        /// </summary>
        private ExchangeAdvSettings m_ExchangeAdvSettings;
        private ExchangeUserCredentials m_objExchangeUserCredentials;
        /// <summary>
        /// SaveSettings resets this to false and sets it to true only after a full credentials
        /// object has been built.
        /// </summary>
        internal bool isSettingSaved = false;

        private static Logger.ExceptionLogger m_LogObj;
        private OutlookCompCommonStructures m_objCommonStruct;

        #region >>> Constructor <<<

        public ExchangeAdvanceSettingsPresenter(ExchangeAdvSettings p_ExchangeAdvSettings)
        {
            m_objExchangeUserCredentials = new ExchangeUserCredentials();
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            // The logger is obtained before Init runs, so Init's catch block has a logger to write
            // to.
            m_LogObj = m_objCommonStruct.GetLoggerInstance();
            m_ExchangeAdvSettings = p_ExchangeAdvSettings;
            // Captions are filled as part of construction, so creating the presenter sets up the
            // form's labels.
            Init();
        }
        #endregion
        #endregion
        #region Properties

        /// <summary>
        /// get property of exchange usercredentials
        /// </summary>
        internal ExchangeUserCredentials ExchangeUserCredentials
        {
            get
            {
                return m_objExchangeUserCredentials;
            }
            set
            {
                // Replaces the credentials directly; SaveSettings does the same, but only after a
                // successful build.
                m_objExchangeUserCredentials = value;
            }
        }
        #endregion
        #region >>>Methods<<<
        /// <summary>
        /// Function to initailize labels
        /// </summary>
        private void Init()
        {
            try
            {

                InitializeControlLabelsFrmResource();
            }
            catch (Exception e)
            {
                m_LogObj.LogError("ExchangeAdvanceSettingsPresenter", "Init", e);
            }
        }

        /// <summary>
        /// This function Initializes all controls
        /// </summary>
        private void InitializeControlLabelsFrmResource()
        {
            // Each caption is looked up in the current application language. The first lookup that
            // throws stops all the captions after it.
            m_ExchangeAdvSettings.sysGrpBoxAdmin = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_GROUP_BOX_ADMIN", Common.Strings.AppLanguage);
            m_ExchangeAdvSettings.sysGrpBoxIP = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_GROUP_BOX_IP", Common.Strings.AppLanguage);
            m_ExchangeAdvSettings.sysLableActDircIP = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_AD_IP", Common.Strings.AppLanguage);
            m_ExchangeAdvSettings.sysLableAdminName = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_ADMIN_NAME", Common.Strings.AppLanguage);
            m_ExchangeAdvSettings.sysLableAdminPassword = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_ADMIN_PASS", Common.Strings.AppLanguage);
            m_ExchangeAdvSettings.sysLableChkSame = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_CHKSAME_LABLE", Common.Strings.AppLanguage);
            m_ExchangeAdvSettings.sysLableExample = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_EXAMPLE_LABLE", Common.Strings.AppLanguage);
            m_ExchangeAdvSettings.sysLableInvalid = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_INVALID_LABLE", Common.Strings.AppLanguage);
            m_ExchangeAdvSettings.sysLableServerIP = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_SERVER_IP", Common.Strings.AppLanguage);
            m_ExchangeAdvSettings.sysLableVersion = Common.ClassObjects.ResourceStrManager.GetString("EXPORT_ADV_SETTING_LBLCB_EXCHANGE_VERSION", Common.Strings.AppLanguage);

        }
        /// <summary>
        /// Function to save the settings made by the user
        /// </summary>
        internal void SaveSettings(ExchangeAdvSettings objExchangeAdvanceSettings)
        {
            // The flag is reset first so that a save that throws leaves it false.
            isSettingSaved = false;
            try
            {
                ExchangeUserCredentials f_objExchUserCred = new ExchangeUserCredentials();     // create Exchange user Credentials object
                // The admin name and password are wrapped together into a single Credentials
                // object.
                f_objExchUserCred.UserAdmin = new Credentials(objExchangeAdvanceSettings.m_strAdminName, objExchangeAdvanceSettings.m_strAdminPassword);
                f_objExchUserCred.ExchangeServerIP = objExchangeAdvanceSettings.m_strExchangeServerIP;
                f_objExchUserCred.ExchangeActDirIP = objExchangeAdvanceSettings.m_strActiveDirectoryIP;
                //convert in accroding the exchange version
                switch(objExchangeAdvanceSettings.m_iExchangeVersion)
                {
                    // Version index 1 maps to Exchange2010, 2 to Exchange2010SP1 and 3 to
                    // Exchange2007SP1. Any other index leaves ExchangeVersion at whatever
                    // ExchangeUserCredentials starts with.
                    case(1):
                    f_objExchUserCred.ExchangeVersion = ExchangeVersion.Exchange2010;
                    break;
                    case(2):
                    f_objExchUserCred.ExchangeVersion = ExchangeVersion.Exchange2010SP1;
                    break;
                    case(3):
                    f_objExchUserCred.ExchangeVersion = ExchangeVersion.Exchange2007SP1;
                    break;
                }
                isSettingSaved = true;
                // The stored credentials are replaced only on success; if an exception occurs, the
                // earlier object is kept.
                m_objExchangeUserCredentials = f_objExchUserCred;
            }
            catch (Exception e)
            {
                // The message and the stack trace are logged as two separate entries.
                m_LogObj.LogError("ExchangeAdvanceSettingsPresenter", "SaveSettings", e.Message);
                m_LogObj.LogError("ExchangeAdvanceSettingsPresenter", "SaveSettings", e.StackTrace);
            }

        }
        /// <summary>
        /// The Function reads xml file and returns GrigContents for ComBox 
        /// </summary>
        /// <param name="p_XMlFilePath">
        /// string XML file path
        /// </param>
        /// <returns>
        /// Dictionary of template names and display names for the comboBox
        /// </returns>
        internal Dictionary<string, string> GetComboBoxEntries_XML(string p_XMlFilePath)
        {
            string f_strMethodName = "GetComboBoxEntries_XML";
            string f_strDecryptedXML = null;

            string r_strTagName = "Template";      // Template data
            string r_strTagAttribute = "Name";      // Template Name
            string r_strTagAttributeDisplayName = "DisplayName";
                        
            string f_strTemplateName = string.Empty;
            string f_strTemplateDisplayName = string.Empty;


            // The result stays null when the file is missing, when no Template element is found,
            // or when an exception occurs. If Template elements exist but none has both
            // attributes, an empty dictionary is returned.
            Dictionary<string, string> r_colNameDScrpt = null;
            try
            {
                if (File.Exists(p_XMlFilePath))
                {
                    XmlDocument f_objXmlDoc = new XmlDocument();
                    // With no resolver, the XML document does not fetch external resources such as
                    // DTDs or external entities while loading.
                    f_objXmlDoc.XmlResolver = null;

                    FileProtection f_objFileProtection = new FileProtection();
                    // The file is stored encrypted; FileProtection turns it into XML text, which
                    // is then parsed from a string with LoadXml.
                    f_strDecryptedXML = f_objFileProtection.DecryptXMLFile(p_XMlFilePath);

                    f_objXmlDoc.LoadXml(f_strDecryptedXML);
                    XmlNodeList nodeCollection = f_objXmlDoc.GetElementsByTagName(r_strTagName);
                    if (nodeCollection != null && nodeCollection.Count > 0)
                    {
                        r_colNameDScrpt = new Dictionary<string, string>();
                        foreach (XmlNode node in nodeCollection)
                        {
                            // Every node from GetElementsByTagName already has the tag name, so
                            // this case-insensitive check passes for each of them.
                            if (node.Name.ToLower() == r_strTagName.ToLower())
                            {
                                if (node.Attributes[r_strTagAttribute] != null && node.Attributes[r_strTagAttributeDisplayName] != null)
                                {
                                    f_strTemplateName = node.Attributes[r_strTagAttribute].Value;
                                    f_strTemplateDisplayName = node.Attributes[r_strTagAttributeDisplayName].Value;
                                    // When template names repeat, the first one wins: two Template
                                    // elements with Name="A" keep the DisplayName of the first.
                                    if (!r_colNameDScrpt.ContainsKey(f_strTemplateName))
                                    {
                                        r_colNameDScrpt.Add(f_strTemplateName, f_strTemplateDisplayName);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        m_LogObj.LogError("ExchangeAdvanceSettingsPresenter", f_strMethodName, " Unable to find tag '" + r_strTagName + "' in '" + p_XMlFilePath + "'");
                    }
                }
                else
                {
                    m_LogObj.LogError("ExchangeAdvanceSettingsPresenter", f_strMethodName, " Unable to find xml file '" + r_strTagName + "' in '" + p_XMlFilePath + "'");
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("ExchangeAdvanceSettingsPresenter", f_strMethodName, ex);
            }
            finally
            {
                // Only the locals are cleared here; r_colNameDScrpt is left alone, so the returned
                // dictionary is unaffected.
                p_XMlFilePath = null;
                f_strDecryptedXML = null;
                r_strTagName = null;
                r_strTagAttribute = null;
                r_strTagAttributeDisplayName = null;
                f_strTemplateName = null;
                f_strTemplateDisplayName = null;
            }

            return r_colNameDScrpt;
        }


        #endregion
    }
}
