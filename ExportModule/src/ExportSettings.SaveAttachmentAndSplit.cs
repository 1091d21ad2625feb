/*
 * Copies the attachment, Office 365 impersonation, PST split and page header/footer choices from
 * option controls into the shared export-settings XML document m_xmlDoc, and for most of them also
 * into static Settings.GeneralSettings values. Each method takes a dictionary of controls keyed by
 * a fixed name plus an export type. It casts the entry it needs into a form field, then finds the
 * first element whose tag is the export type (with an "Advance" suffix for PDF, PRINT and
 * Office365) followed by Settings.XMLDoc.m_strAttribSetting. It walks that element's children and
 * writes each child's value attribute, then saves the whole document to
 * Settings.XMLDoc.m_strBasicExportSettings. The methods share m_xmlDoc and f_nodeList, so each
 * call replaces f_nodeList, and each method saves the file itself, so calling several in a row
 * rewrites the file once per call. Any exception is caught and logged through m_objLogFile, and
 * the save for that call is then skipped.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using log4net;
using System.Windows.Forms;
using Logger;
using ExportModule.UserControls;
using TORTEZA.Writer.SysWriterCommon;
using System.Xml.Schema;
using System.Data.Sql;
using System.Data.SqlClient;
using TORTEZA.MailExaminerCommon;

namespace ExportModule
{
    public partial class ExportSettings : Form
    {
        #region ExportTypeXmlData
        /// <summary>
        /// Writes the AttachmentPreference control's state into the attachment entries of the
        /// export type's section and mirrors each value into Settings.GeneralSettings, so the
        /// in-memory settings match what is saved. Nothing is written or saved when the dictionary
        /// has no AttachmentPreference entry.
        /// </summary>
        private void SaveAttachmentPreferenceToXml(Dictionary<string, object> f_dictObjValue, string f_TempExportType)
        {
            // TryGetValue always replaces this initial object, and it sets the out value to null
            // when the key is missing, so the null test below covers both a missing key and a
            // stored null.
            object m_objAttachPreferenceval = new object();
            bool m_bAttachValExist = false;
            try
            {
                f_dictObjValue.TryGetValue("AttachmentPreference", out m_objAttachPreferenceval);
                if (m_objAttachPreferenceval != null)
                {
                    // The cast throws InvalidCastException if the entry holds another type. The
                    // catch then logs it and nothing is saved. The control is kept in the
                    // m_objAttachmentPreferenceControl field for the rest of this method.
                    m_objAttachmentPreferenceControl = (AttachmentPreference)m_objAttachPreferenceval;
                    // PDF and PRINT keep these settings in an "Advance" section, so "PDF" becomes
                    // "PDFAdvance" before the lookup. Any other type, such as "EML", is looked up
                    // unchanged.
                    if (f_TempExportType == "PDF" || f_TempExportType == "PRINT")
                    {
                        f_TempExportType = f_TempExportType + "Advance";
                    }
                    // Only the first matching element is used. If none exists, the indexer returns
                    // null and reading ChildNodes throws, which ends in the catch with the file
                    // unsaved.
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + Settings.XMLDoc.m_strAttribSetting);
                    XmlNode settingsNode = f_nodeList[0];
                    foreach (XmlNode m_Node in settingsNode.ChildNodes)
                    {
                        // Children are matched by their name attribute. A child that lacks it
                        // makes the attribute lookup return null, which throws and stops the whole
                        // save partway through the loop.
                        if (m_Node.Attributes[Settings.XMLDoc.m_strAttribName].Value == "AttachmentPreference")
                        {
                            // When no radio button is selected, the three choices and the
                            // create-folder checkbox are restored from the current
                            // Settings.GeneralSettings values, so the save keeps the previous
                            // choice instead of writing all three as False. For example, with
                            // m_bAsSaveOnDisk true and the other two false, the disk button
                            // becomes checked and the three entries are written as False, False,
                            // True.
                            if (m_objAttachmentPreferenceControl.rdb_AttachmentAsPin.Checked == false
                                && m_objAttachmentPreferenceControl.rdb_AppendAtt.Checked == false
                                && m_objAttachmentPreferenceControl.rdb_SaveOnDisk.Checked == false)
                            {
                                m_objAttachmentPreferenceControl.rdb_AttachmentAsPin.Checked = Settings.GeneralSettings.m_bAsSaveOnPin;
                                m_objAttachmentPreferenceControl.rdb_AppendAtt.Checked = Settings.GeneralSettings.m_bAsSaveOnAppend;
                                m_objAttachmentPreferenceControl.rdb_SaveOnDisk.Checked = Settings.GeneralSettings.m_bAsSaveOnDisk;
                                m_objAttachmentPreferenceControl.chbx_CreateAttachFolder.Checked = Settings.GeneralSettings.m_bCreateFolderforAttach;
                            }
                            // The three choices are written by position, not by name. The first,
                            // second and third children of this entry must be the pin, append and
                            // save-on-disk entries in that order, or values land in the wrong
                            // entries, and fewer than three children throws. bool.ToString writes
                            // "True" or "False".
                            m_Node.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objAttachmentPreferenceControl.rdb_AttachmentAsPin.Checked.ToString();
                            m_Node.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objAttachmentPreferenceControl.rdb_AppendAtt.Checked.ToString();
                            m_Node.ChildNodes[2].Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objAttachmentPreferenceControl.rdb_SaveOnDisk.Checked.ToString();
                            // The statics are updated right after the XML, so both hold the same
                            // three flags when this entry is done.
                            Settings.GeneralSettings.m_bAsSaveOnPin = m_objAttachmentPreferenceControl.rdb_AttachmentAsPin.Checked;
                            Settings.GeneralSettings.m_bAsSaveOnAppend = m_objAttachmentPreferenceControl.rdb_AppendAtt.Checked;
                            Settings.GeneralSettings.m_bAsSaveOnDisk = m_objAttachmentPreferenceControl.rdb_SaveOnDisk.Checked;
                        }
                        else if (m_Node.Attributes[Settings.XMLDoc.m_strAttribName].Value == "AttachmentNamingConvention")
                        {
                            // The naming convention is stored only when save-on-disk is chosen and
                            // the combo box has a selection. Otherwise the entry and
                            // m_strAttachmentNamingConvention keep their earlier values.
                            if (m_objAttachmentPreferenceControl.rdb_SaveOnDisk.Checked == true && m_objAttachmentPreferenceControl.cmbAttachNamingConvention.SelectedItem != null)
                            {
                                m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value =
                                    m_objAttachmentPreferenceControl.cmbAttachNamingConvention.SelectedItem.ToString();
                                // The static is read back from the attribute just written, so it
                                // holds exactly the text that goes into the file.
                                Settings.GeneralSettings.m_strAttachmentNamingConvention =
                                    m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                            }
                        }
                        else if (m_Node.Attributes[Settings.XMLDoc.m_strAttribName].Value == "CreateFolderforAttachment")
                        {
                            // The create-folder flag is written on every save, regardless of which
                            // attachment choice is selected.
                            m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value =
                                    m_objAttachmentPreferenceControl.chbx_CreateAttachFolder.Checked.ToString();
                            Settings.GeneralSettings.m_bCreateFolderforAttach = m_objAttachmentPreferenceControl.chbx_CreateAttachFolder.Checked;
                        }
                        else if (m_Node.Attributes[Settings.XMLDoc.m_strAttribName].Value == "AttachmentFiletype")
                        {
                            // The parent's value records whether file-type filtering is on, while
                            // each child below records one extension. The children are updated
                            // whether or not filtering is on, so their ticks survive turning the
                            // filter off.
                            m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objAttachmentPreferenceControl.sysAttachfilter.Checked.ToString();
                            foreach (XmlNode node in m_Node.ChildNodes)
                            {
                                // The switch compares names exactly and case-sensitively, so
                                // "Text" and "Accdb" must match that casing in the file. A child
                                // with any other name is left as it was.
                                switch (node.Attributes[Settings.XMLDoc.m_strAttribName].Value)
                                {
                                    #region Loose files
                                    // Each case writes lowercase "true" or "false" to its child
                                    // and copies the same checkbox state into the matching
                                    // Settings.GeneralSettings attachment flag. Adding a file type
                                    // takes a new case, checkbox and flag following this pattern.
                                    case "PDF":
                                        if (m_objAttachmentPreferenceControl.syspdfcheck.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentPdf = m_objAttachmentPreferenceControl.syspdfcheck.Checked;
                                        break;
                                    case "XLS":
                                        if (m_objAttachmentPreferenceControl.sysCheckXls.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentXls = m_objAttachmentPreferenceControl.sysCheckXls.Checked;
                                        break;
                                    case "XLSX":
                                        if (m_objAttachmentPreferenceControl.sysCheckXlsx.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentXlsx = m_objAttachmentPreferenceControl.sysCheckXlsx.Checked;
                                        break;
                                    case "DOC":
                                        if (m_objAttachmentPreferenceControl.sysDocCheck.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentDoc = m_objAttachmentPreferenceControl.sysDocCheck.Checked;
                                        break;
                                    case "DOCX":
                                        if (m_objAttachmentPreferenceControl.sysCheckDocx.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentDocx = m_objAttachmentPreferenceControl.sysCheckDocx.Checked;
                                        break;
                                    case "RTF":
                                        if (m_objAttachmentPreferenceControl.sysCheckRtf.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentRtf = m_objAttachmentPreferenceControl.sysCheckRtf.Checked;
                                        break;
                                    case "HTML":
                                        if (m_objAttachmentPreferenceControl.sysHtmlCheck.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentHtml = m_objAttachmentPreferenceControl.sysHtmlCheck.Checked;
                                        break;
                                    case "HTM":
                                        if (m_objAttachmentPreferenceControl.sysCheckHtm.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentHtm = m_objAttachmentPreferenceControl.sysCheckHtm.Checked;
                                        break;
                                    case "EML":
                                        if (m_objAttachmentPreferenceControl.sysEmlCheck.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentEml = m_objAttachmentPreferenceControl.sysEmlCheck.Checked;
                                        break;
                                    case "JPG":
                                        if (m_objAttachmentPreferenceControl.sysCheckJpg.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentJpg = m_objAttachmentPreferenceControl.sysCheckJpg.Checked;
                                        break;
                                    case "JPEG":
                                        if (m_objAttachmentPreferenceControl.sysCheckJpeg.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentJpeg = m_objAttachmentPreferenceControl.sysCheckJpeg.Checked;
                                        break;
                                    case "GIF":
                                        if (m_objAttachmentPreferenceControl.sysCheckGif.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentGif = m_objAttachmentPreferenceControl.sysCheckGif.Checked;
                                        break;
                                    case "PNG":
                                        if (m_objAttachmentPreferenceControl.sysCheckPng.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentPng = m_objAttachmentPreferenceControl.sysCheckPng.Checked;
                                        break;
                                    case "BMP":
                                        if (m_objAttachmentPreferenceControl.sysCheckBmp.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentBmp = m_objAttachmentPreferenceControl.sysCheckBmp.Checked;
                                        break;
                                    case "TIF":
                                        if (m_objAttachmentPreferenceControl.sysChecktif.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentTif = m_objAttachmentPreferenceControl.sysChecktif.Checked;
                                        break;
                                    case "TIFF":
                                        if (m_objAttachmentPreferenceControl.sysCheckTiff.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentTiff = m_objAttachmentPreferenceControl.sysCheckTiff.Checked;
                                        break;
                                    case "DIB":
                                        if (m_objAttachmentPreferenceControl.sysCheckDib.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentDib = m_objAttachmentPreferenceControl.sysCheckDib.Checked;
                                        break;
                                    case "PPT":
                                        if (m_objAttachmentPreferenceControl.sysPptCheck.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentPpt = m_objAttachmentPreferenceControl.sysPptCheck.Checked;
                                        break;
                                    case "PPTX":
                                        if (m_objAttachmentPreferenceControl.sysCheckPptx.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentPptx = m_objAttachmentPreferenceControl.sysCheckPptx.Checked;
                                        break;
                                    case "Text":
                                        if (m_objAttachmentPreferenceControl.sysTextCheck.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentText = m_objAttachmentPreferenceControl.sysTextCheck.Checked;
                                        break;
                                    case "Accdb":
                                        if (m_objAttachmentPreferenceControl.sysCheckAccdb.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentAccdb = m_objAttachmentPreferenceControl.sysCheckAccdb.Checked;
                                        break;
                                    case "MDB":
                                        if (m_objAttachmentPreferenceControl.sysCheckMdb.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentMdb = m_objAttachmentPreferenceControl.sysCheckMdb.Checked;
                                        break;
                                    case "MSG":
                                        if (m_objAttachmentPreferenceControl.sysMsgCheck.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentMsg = m_objAttachmentPreferenceControl.sysMsgCheck.Checked;
                                        break;
                                    case "CSV":
                                        if (m_objAttachmentPreferenceControl.sysCheckCsv.Checked)
                                        {
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                        }
                                        else
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                                        Settings.GeneralSettings.AttachmentCsv = m_objAttachmentPreferenceControl.sysCheckCsv.Checked;
                                        break;
                                        #endregion
                                }
                            }

                            m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objAttachmentPreferenceControl.sysAttachfilter.Checked.ToString();
                        }
                    }
                    // The save runs only after every child of the section has been visited. If a
                    // child throws, the in-memory document and the statics may be partly updated
                    // while the file on disk stays as it was.
                    m_xmlDoc.Save(Settings.XMLDoc.m_strBasicExportSettings);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the caller gets no sign that the save
                // failed.
                m_objLogFile.LogError("ExportOptionView", "SaveAttachmentPreferenceToXml", ex.Message);
            }
        }

        /// <summary>
        /// Saves the Office 365 impersonation settings. When the impersonation checkbox is ticked,
        /// it stores the admin SMTP name and an encrypted password in the XML and builds new admin
        /// credentials in Settings.GeneralSettings.
        /// </summary>
        private void SaveO365ControlValueToXml(Dictionary<string, object> f_dictObjValue, string f_TempExportType)
        {
            object m_objValue = new object();
            bool m_bValExist = false;
            // Used only to encrypt the admin password before it is written to the file.
            FileProtection _objFileProtection = new TORTEZA.MailExaminerCommon.FileProtection(); ;
            try
            {
                // A missing Office365Control entry leaves m_objValue null, so nothing is written
                // or saved.
                f_dictObjValue.TryGetValue("Office365Control", out m_objValue);
                if (m_objValue != null)
                {
                    m_objO365Control = (O365ImpersonationControl)m_objValue;
                    // Only "Office365" is mapped to its "Advance" section. Any other type is
                    // looked up as passed.
                    if (f_TempExportType == "Office365")
                    {
                        f_TempExportType = "Office365Advance";
                    }
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + Settings.XMLDoc.m_strAttribSetting);
                    XmlNode settingsNode = f_nodeList[0];
                    // The first child of the section has its value set to "true" each time this
                    // runs with the control present, before the entries are examined and whether
                    // or not impersonation is ticked.
                    settingsNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                    foreach (XmlNode m_Node in settingsNode.ChildNodes)
                    {
                        // The credentials work happens only for the Office365Control entry and
                        // only when impersonation is ticked. With it unticked, nothing beyond the
                        // first child changes and m_objO365UserCredentials is left as it was.
                        if (m_Node.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Office365Control" && ((CheckBox)m_objO365Control.sysChkUseImpersonation).Checked)
                        {
                            // A fresh credentials object replaces any earlier one. It holds the
                            // admin name and the password exactly as typed; only the copy written
                            // to the XML is encrypted.
                            Settings.GeneralSettings.m_objO365UserCredentials = new ExchangeUserCredentials();
                            Settings.GeneralSettings.m_objO365UserCredentials.UserAdmin = new Credentials(m_objO365Control.sysTxtAdminName.Text, m_objO365Control.sysTxtAdminPass.Text);
                            if (m_Node.HasChildNodes)
                            {
                                foreach (XmlNode node in m_Node.ChildNodes)
                                {
                                    // Children named "Admin SMTP" and "Admin Password" are filled
                                    // in; any other child is left alone.
                                    switch (node.Attributes[Settings.XMLDoc.m_strAttribName].Value)
                                    {
                                        case "Admin SMTP":
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objO365Control.sysTxtAdminName.Text;
                                            break;
                                        case "Admin Password":
                                            // The password goes into the file only as the text
                                            // returned by EnryptTextWithKey, never as typed.
                                            string enc = _objFileProtection.EnryptTextWithKey(m_objO365Control.sysTxtAdminPass.Text);
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = enc;
                                            break;
                                    }
                                }
                                // UseImpersonation is set only when the entry has child nodes.
                                // Without them, the new credentials object is created, but this
                                // property is not set here.
                                Settings.GeneralSettings.m_objO365UserCredentials.UseImpersonation = true;
                            }
                        }
                    }
                    // The document is saved after the loop, with the first-child flag and any
                    // credential entries written above.
                    m_xmlDoc.Save(Settings.XMLDoc.m_strBasicExportSettings);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveLiveExchangeControlValueToXml", ex.Message);
            }
            finally
            {
                // The finally block drops the references held by this call and clears
                // m_objLiveExchange, whether or not the save succeeded.
                if (_objFileProtection != null)
                    _objFileProtection = null;
                m_objLiveExchange = null;
                m_objValue = null;
            }
        }

        /// <summary>
        /// Saves the PST split choice: an enabled flag on the SplitPSTControl entry and, when
        /// splitting is on, the split limit and split type in its children. The export type is used
        /// as passed, with no "Advance" suffix.
        /// </summary>
        private void SaveSplitPSTControlValueToXml(Dictionary<string, object> f_dictObjValue, string f_TempExportType)
        {
            object m_objValue = new object();
            bool m_bValExist = false;
            try
            {
                f_dictObjValue.TryGetValue("SplitPSTControl", out m_objValue);
                if (m_objValue != null)
                {
                    // The cast throws for an entry of another type. The catch logs it and the file
                    // is not saved.
                    m_objSplitControl = (SplitControl)m_objValue;
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + Settings.XMLDoc.m_strAttribSetting);
                    XmlNode settingsNode = f_nodeList[0];
                    foreach (XmlNode m_Node in settingsNode.ChildNodes)
                    {
                        if (m_Node.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "SplitPSTControl")
                        {
                            // When splitting is on, the entry gets "true" and its children are
                            // filled. The break then leaves the loop, so no later sibling is
                            // examined.
                            if (m_objSplitControl.sysChkPST_Split.Checked)
                            {
                                m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "true";
                                if (m_Node.HasChildNodes)
                                {
                                    foreach (XmlNode node in m_Node.ChildNodes)
                                    {
                                        // Children here are matched by element name, not by the
                                        // name attribute used elsewhere in this file.
                                        if (node.Name == "SplitNumericValue")
                                        {
                                            // The NumericUpDown value is a decimal and is stored
                                            // as the text from decimal.ToString under the current
                                            // culture.
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objSplitControl.numericUpDownSplitLimit.Value.ToString();
                                        }
                                        else if (node.Name == "SplitType")
                                        {
                                            // SelectedItem.ToString() throws when the combo box
                                            // has no selection. The catch logs it and the file is
                                            // not saved.
                                            node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objSplitControl.cmbSplitType.SelectedItem.ToString();
                                        }
                                    }
                                }
                                break;
                            }
                            else
                            {
                                // When splitting is off, the entry ends up holding the
                                // bool.ToString text "False", and the children keep their earlier
                                // limit and type.
                                m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = "false";
                            }
                            m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objSplitControl.sysChkPST_Split.Checked.ToString();
                        }
                    }
                }
                // The save sits outside the null test, so the file is written even when the
                // dictionary has no SplitPSTControl entry.
                m_xmlDoc.Save(Settings.XMLDoc.m_strBasicExportSettings);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveSplitPSTControlValueToXml", ex.Message);
            }
            finally
            {
                // The finally block clears m_objSplit and the local reference whether or not the
                // save succeeded.
                m_objSplit = null;
                m_objValue = null;
            }
        }

        /// <summary>
        /// Save Bates header and footer text to xml file
        /// </summary>
        /// <param name="f_dictObjValue">collection of controls</param>
        private void SavePageHeaderFooterValueToXml(Dictionary<string, object> f_dictObjValue, string f_TempExportType)
        {
            // TryGetValue always replaces this initial object, and it sets it to null when the key
            // is missing.
            object m_objP_Preferencevalue = new object();
            try
            {
                // A missing PaperPreference entry leaves the value null, so nothing is written or
                // saved.
                f_dictObjValue.TryGetValue("PaperPreference", out m_objP_Preferencevalue);
                if (m_objP_Preferencevalue != null)
                {
                    // The cast throws for an entry of another type, which the catch logs before
                    // any XML is changed.
                    m_objPaperPreference = (PaperPreference)m_objP_Preferencevalue;
                    // As with attachments, PDF and PRINT use their "Advance" section, so "PRINT"
                    // becomes "PRINTAdvance". Other types are used unchanged.
                    if (f_TempExportType == "PDF" || f_TempExportType == "PRINT")
                    {
                        f_TempExportType = f_TempExportType + "Advance";
                    }
                    // The section is looked up by the export type, with the "Advance" suffix
                    // worked out above, plus the attribute-setting suffix.
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + Settings.XMLDoc.m_strAttribSetting);
                    // Only the first matching element is used. If none exists, reading ChildNodes
                    // throws and the catch logs it.
                    XmlNode settingsNode = f_nodeList[0];
                    foreach (XmlNode m_Node in settingsNode.ChildNodes)
                    {
                        // Header and footer text are written as typed, and the same text is copied
                        // to the page header and footer statics so both stay in step.
                        if (m_Node.Attributes[Settings.XMLDoc.m_strAttribName].Value == "BatesHeader")
                        {
                            m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objPaperPreference.sysTxtBxHeaderText.Text.ToString();
                            Settings.GeneralSettings.m_strPageHeaderText = m_objPaperPreference.sysTxtBxHeaderText.Text.ToString();
                        }
                        else if (m_Node.Attributes[Settings.XMLDoc.m_strAttribName].Value == "BatesFooter")
                        {
                            m_Node.Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objPaperPreference.sysTxtBxFooterText.Text.ToString();
                            Settings.GeneralSettings.m_strPageFooterText = m_objPaperPreference.sysTxtBxFooterText.Text.ToString();
                        }
                    }
                    // The document is saved once, after both entries have been visited.
                    m_xmlDoc.Save(Settings.XMLDoc.m_strBasicExportSettings);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the caller gets no sign that the save
                // failed.
                m_objLogFile.LogError("ExportOptionView", "SavePageHeaderFooterValueToXml", ex.Message);
            }
        }

        #endregion
    }
}
