/*
 * Copies Bates numbering, date stamp and live Exchange settings from user controls into the
 * in-memory settings XML document m_xmlDoc, then saves it to the basic export settings path. Each
 * method takes its control from a dictionary by key, casts it, turns the export type into a
 * settings tag name, takes the first matching element and overwrites attribute values on its
 * children, by position or by name attribute. The Exchange method also rebuilds the shared
 * ExchangeUserCredentials object in Settings.GeneralSettings. Exceptions are caught and only their
 * message is logged, so attributes changed before a failure stay in m_xmlDoc without being saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Logger;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Writer.SysWriterCommon;
namespace ExportModule
{
    public partial class ExportSettings : Form
    {
        /// <summary>
        /// This function SavesBatesNumber values to Xml file respective elements 
        /// </summary>
        private void SaveBatesNumberValueToXml(Dictionary<string, object> f_dictObjValue, string f_TempExportType)
        {
            // Variable initialization 
            object BatesNumberObj = null;
            try
            {
                // When the key is absent, BatesNumberObj stays null and nothing is written or
                // saved.
                f_dictObjValue.TryGetValue("BatesNumberFormat", out BatesNumberObj);
                if (BatesNumberObj != null)
                {
                    m_objBatesNumberControl = ((ExportModule.UserControls.BatesNumberControl)(BatesNumberObj));
                    // Only PDF and PRINT get the suffix; for example "PDF" becomes "PDFAdvance"
                    // before m_strAttribSetting is appended, while other export types are used as
                    // given.
                    if (f_TempExportType == "PDF" || f_TempExportType == "PRINT")
                        f_TempExportType = f_TempExportType + "Advance";

                    // f_nodeList is a class field, so this overwrites whatever node list it held
                    // before.
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + ExportModule.Settings.XMLDoc.m_strAttribSetting);

                    // Only the first matching element is updated; if there is none, this is null,
                    // the loop throws and the outer catch logs it, so nothing is saved.
                    XmlNode p_objXmlNode = f_nodeList[0];
                    foreach (XmlNode m_objxmlNode in p_objXmlNode.ChildNodes)
                    {
                        // Every child must carry the name attribute, or the null access throws and
                        // aborts the whole save.
                        if (m_objxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value == "BatesNumberFormat")
                        {
                            // Children are addressed by position 0 to 9: start number, numeric
                            // position, increment, digit count, prefix, suffix, across-PDF flag,
                            // font size, font and colour, so the XML child order must match this
                            // list.
                            m_objxmlNode.ChildNodes[0].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.sysTxtStartNum.Text;
                            m_objxmlNode.ChildNodes[1].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.sysCmbNumericPosition.Text.ToString();
                            m_objxmlNode.ChildNodes[2].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.NumUpDownBatesIncrementBy.Value.ToString();
                            m_objxmlNode.ChildNodes[3].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.numUpDownBatesNoOfDigit.Value.ToString();
                            m_objxmlNode.ChildNodes[4].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.sysTxtBxBatesPrefix.Text.ToString();
                            m_objxmlNode.ChildNodes[5].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.sysTxtBxBatesSuffix.Text.ToString();
                            m_objxmlNode.ChildNodes[6].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.checkBox_acrossPDF.Checked.ToString();
                            m_objxmlNode.ChildNodes[7].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.numUpDwnFontSize.Value.ToString();
                            // If no font is selected, SelectedItem is null and this throws,
                            // skipping the colour, the enable flag and the file save.
                            m_objxmlNode.ChildNodes[8].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.sysComboBoxBatesFont.SelectedItem.ToString();
                            // The colour writes have their own empty catch, so a missing tenth
                            // child or attribute does not stop the enable flag and the save.
                            try
                            {
                                m_objxmlNode.ChildNodes[9].Attributes["IsKnownColor"].Value = m_objBatesNumberControl.cmbx_batescolor.BackColor.IsKnownColor.ToString();
                                m_objxmlNode.ChildNodes[9].Attributes[ExportModule.Settings.XMLDoc.m_strAttribDisplayValue].Value = m_objBatesNumberControl.cmbx_batescolor.BackColor.Name.ToString();
                                // The colour is kept three ways: whether it is a known colour, its
                                // name, and its GetHashCode value as text.
                                m_objxmlNode.ChildNodes[9].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.cmbx_batescolor.BackColor.GetHashCode().ToString();
                            }
                            catch
                            {
                            }

                            // The element's own value attribute holds whether Bates numbering is
                            // turned on, as "True" or "False".
                            m_objxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.sysChkBatesNumber.Checked.ToString();
                        }
                        else if (m_objxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value == "DateStamp")
                        {
                            // A disabled checkbox forces the stored value to "false" whatever its
                            // checked state; the enabled case writes bool text, "True" or "False".
                            if (m_objBatesNumberControl.sysChkDateStamp.Enabled)
                                m_objxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.sysChkDateStamp.Checked.ToString();
                            else
                                m_objxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = "false";
                            // Children 0 and 1 of the DateStamp element hold the date position and
                            // the date format text.
                            m_objxmlNode.ChildNodes[0].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.sysCmbDatePosition.Text.ToString();
                            m_objxmlNode.ChildNodes[1].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objBatesNumberControl.sysCmbDateFormat.Text.ToString();
                        }
                    }
                    // The file is written once, after every child has been visited, and only when
                    // the control was found and nothing threw.
                    m_xmlDoc.Save(Settings.XMLDoc.m_strBasicExportSettings);
                }
            }
            catch (Exception Ex)
            {
                // The caller gets no signal of failure; only the message goes to the log.
                m_objLogFile.LogError("ExportOptionView", "SaveBatesNumberValueToXml", Ex.Message);
            }
        }

        /// <summary>
        /// This function SavesLiveExchange values to Xml file respective elements 
        /// </summary>
        private void SaveLiveExchangeControlValueToXml(Dictionary<string, object> p_objValue, string f_TempExportType)
        {
            // Variable initialization 
            object LiveExchControlObj = null;
            // The FileProtection instance is used only to encrypt the admin password.
            FileProtection p_fileprot = new FileProtection();
            try
            {
                // Without a "LiveExchangeControl" entry nothing is changed, saved or reset except
                // the references cleared in finally.
                p_objValue.TryGetValue("LiveExchangeControl", out LiveExchControlObj);
                if (LiveExchControlObj != null)
                {
                    m_objLiveExchange = ((ExportModule.UserControls.LiveExchange)(LiveExchControlObj));
                    // EXCHANGE and Office365 map to their Advance tag names; any other export type
                    // is used unchanged.
                    if (f_TempExportType == "EXCHANGE")
                        f_TempExportType = "ExchangeAdvance";
                    if (f_TempExportType == "Office365")
                        f_TempExportType = "Office365Advance";


                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + ExportModule.Settings.XMLDoc.m_strAttribSetting);

                    XmlNode p_objXmlNode = f_nodeList[0];
                    // The first child gets the use-admin-credential flag by position before the
                    // name-based loop runs.
                    p_objXmlNode.ChildNodes[0].Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objLiveExchange.sysChkUseAdminCredential.Checked.ToString();
                    foreach (XmlNode m_objxmlNode in p_objXmlNode.ChildNodes)
                    {
                        if (m_objxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value.ToString() == "LiveExchangeControl")
                        {
                            // The credentials object is replaced for each LiveExchangeControl
                            // element, so values from earlier saves are dropped; UserAdmin is
                            // filled only when the admin checkbox is checked.
                            Settings.GeneralSettings.m_objExchangeUserCredentials = new ExchangeUserCredentials();
                            if (m_objLiveExchange.sysChkUseAdminCredential.Checked)
                                Settings.GeneralSettings.m_objExchangeUserCredentials.UserAdmin = new Credentials(m_objLiveExchange.sysTxtBxAdminName.Text, m_objLiveExchange.sysTxtBxAdminPass.Text);
                            if (m_objxmlNode.HasChildNodes)
                            {
                                foreach (XmlNode m_xmlchildNode in m_objxmlNode.ChildNodes)
                                {
                                    // Children are matched by name attribute; children with other
                                    // names are left as they are.
                                    switch (m_xmlchildNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value)
                                    {
                                        case "Admin SMTP":
                                            m_xmlchildNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objLiveExchange.sysTxtBxAdminName.Text;
                                            break;
                                        case "Admin Password":
                                            // Only the password is encrypted before it goes to the
                                            // XML; the credentials object built above holds the
                                            // plain text.
                                            string s_password = p_fileprot.EnryptTextWithKey(m_objLiveExchange.sysTxtBxAdminPass.Text);
                                            m_xmlchildNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = s_password;
                                            break;
                                        case "Server IP":
                                            // Both IP entries depend on the single m_bisValidIP
                                            // flag; when it is false, an empty value is stored and
                                            // the credential IP is not set.
                                            if (m_objLiveExchange.m_bisValidIP)
                                            {
                                                m_xmlchildNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objLiveExchange.sysTxtServerIP.Text;
                                                Settings.GeneralSettings.m_objExchangeUserCredentials.ExchangeServerIP = m_objLiveExchange.sysTxtServerIP.Text;
                                            }
                                            else
                                            {
                                                m_xmlchildNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = "";
                                            }
                                            break;
                                        case "Active Directory IP":
                                            if (m_objLiveExchange.m_bisValidIP)
                                            {
                                                m_xmlchildNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objLiveExchange.sysTxtActDirIP.Text;
                                                Settings.GeneralSettings.m_objExchangeUserCredentials.ExchangeActDirIP = m_objLiveExchange.sysTxtActDirIP.Text;
                                            }
                                            else
                                            {
                                                m_xmlchildNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = "";
                                            }
                                            break;
                                        case "Server Version":
                                            // Index 0 leaves the stored version text unchanged;
                                            // any other index writes the selected item's text.
                                            if (m_objLiveExchange.comBxExchangeVersion.SelectedIndex != 0)
                                            {
                                                m_xmlchildNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value = m_objLiveExchange.comBxExchangeVersion.SelectedItem.ToString();
                                            }
                                            // Index maps to version, for example index 2 gives
                                            // EN2010SP3 and index 5 gives None; index 0 or any
                                            // index above 5 leaves ExchangeVersion at the new
                                            // object's default.
                                            switch (m_objLiveExchange.comBxExchangeVersion.SelectedIndex)
                                            {
                                                case 1:
                                                    Settings.GeneralSettings.m_objExchangeUserCredentials.ExchangeVersion = ExchangeVersion.EN2013SP1;
                                                    break;
                                                case 2:
                                                    Settings.GeneralSettings.m_objExchangeUserCredentials.ExchangeVersion = ExchangeVersion.EN2010SP3;
                                                    break;
                                                case 3:
                                                    Settings.GeneralSettings.m_objExchangeUserCredentials.ExchangeVersion = ExchangeVersion.EN2010SP2;
                                                    break;
                                                case 4:
                                                    Settings.GeneralSettings.m_objExchangeUserCredentials.ExchangeVersion = ExchangeVersion.EN2010;
                                                    break;
                                                case 5:
                                                    Settings.GeneralSettings.m_objExchangeUserCredentials.ExchangeVersion = ExchangeVersion.None;
                                                    break;
                                            }
                                            break;
                                    }
                                }
                                // The subdomain and impersonation flags are copied from general
                                // settings only when the LiveExchangeControl element has children.
                                Settings.GeneralSettings.m_objExchangeUserCredentials.SearchInSubDomain = Settings.GeneralSettings.m_boolSearchInSubdomain;
                                Settings.GeneralSettings.m_objExchangeUserCredentials.UseImpersonation = Settings.GeneralSettings.m_useImpersonationExch;
                            }
                        }
                    }

                    // As in the Bates method, the file is saved only after the loop finishes
                    // without an exception.
                    m_xmlDoc.Save(Settings.XMLDoc.m_strBasicExportSettings);
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveLiveExchangeControlValueToXml", Ex.Message);
            }
            finally
            {
                // The finally block clears the m_objLiveExchange field as well as the locals, so
                // that field is null after every call, including successful ones.
                if (p_fileprot != null)
                    p_fileprot = null;
                m_objLiveExchange = null;
                LiveExchControlObj = null;
            }
        }
    }
}
