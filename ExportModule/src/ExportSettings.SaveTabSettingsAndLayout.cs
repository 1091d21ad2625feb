/*
 * Writes the values of each tab's option controls into a shared XML settings document, and builds
 * the form's layout. saveAllTabSettings walks objExportTypes, takes each type's control dictionary
 * from _TabWiseControlList and passes it to a save method chosen by control key. The save methods
 * shown here take the first element named export type plus Settings.XMLDoc.m_strAttribSetting from
 * the shared m_xmlDoc, update attributes on matching child nodes, and save m_xmlDoc to
 * Settings.XMLDoc.m_strBasicExportSettings. They store the found control and node list in the form
 * fields m_objO365Control, m_objDateStampControl, sysChkInternetMessageHeader and f_nodeList. Each
 * method catches its own exceptions and logs them instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools.SysTableLayout;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysRadioButton;
using GalneVan.Tools.SysGroupBox;
using GalneVan.Tools.SysTextBox;
using System.Xml;
using GalneVan.Tools.SysCheckBox;
using GalneVan.Tools.SysComboBox;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Writer.SysWriterCommon;
using ExportModule.UserControls;

namespace ExportModule
{
    public partial class ExportSettings : Form
    {
        #region "--- Declarations ---"

        #region "- Methods -"

        private void saveAllTabSettings()
        {
            // One try covers every export type, so an exception raised in this loop ends the pass
            // and skips the types that remain.
            Dictionary<String, Object> objControlList = new Dictionary<string, object>();
            try
            { 
            foreach (String strExportType in objExportTypes) 
                {
                    // Each export type maps to a dictionary from control key to control object,
                    // and that dictionary is handed whole to each save method.
                    _TabWiseControlList.TryGetValue(strExportType, out objControlList);                    
                    if (objControlList.Count > 0)
                    {
                        foreach (String strKeys in objControlList.Keys)
                        {
                            // Keys not listed here are skipped without notice, and
                            // UserValidationControl is matched only to do nothing.
                            switch (strKeys)
                            {
                                case "CategoriesFilterControl":
                                    SaveCategoryControlValueToXml(objControlList, strExportType);
                                    break;
                                case "DateFilterControl":
                                    SaveDateFilterControlValueToXml(objControlList, strExportType);
                                    break;
                                case "NamingConvention":
                                    SaveNamingConventionValueToXml(objControlList, strExportType);
                                    break;
                                // A PaperPreference entry also saves the page header and footer
                                // from the same dictionary.
                                case "PaperPreference":
                                    SavePaperPreferenceValueToXml(objControlList, strExportType);
                                    SavePageHeaderFooterValueToXml(objControlList, strExportType);
                                    break;
                                case "PaperMargin":
                                    SavePaperMarginControlValueToXml(objControlList, strExportType);
                                    break;
                                case "DateRangeControl":
                                    SaveDateRangeControlValueToXml(objControlList, strExportType);
                                    break;
                                case "SplitPSTControl":
                                    SaveSplitPSTControlValueToXml(objControlList, strExportType);
                                    break;
                                case "UserValidationControl":
                                    break;
                                // A BatesNumberFormat entry also saves the date stamp, so when a
                                // DateStamp key is present too, the same date stamp values are
                                // written and saved twice.
                                case "BatesNumberFormat":
                                    SaveBatesNumberValueToXml(objControlList, strExportType);
                                    SaveDateStampValueToXml(objControlList, strExportType);
                                    break;
                                case "DateStamp":
                                    SaveDateStampValueToXml(objControlList, strExportType);
                                    break;
                                case "LiveExchangeControl":
                                    // Live Exchange values are saved only while the global flag
                                    // Settings.Constant.m_IsExchangeSettingsInvalid is false.
                                    if (!Settings.Constant.m_IsExchangeSettingsInvalid)
                                    {
                                        SaveLiveExchangeControlValueToXml(objControlList, strExportType);
                                    }
                                    break;
                                case "InternetMessageHeader":
                                    SaveInternetMessageHeaderValueToXml(objControlList, strExportType);
                                    break;
                                case "UserImpersonationControl":
                                    SaveUserImpersonationValuestoXml(objControlList, strExportType);
                                    break;
                                case "VCARDAdvance":
                                    SaveVcardVersionControlValueToXml(objControlList, strExportType);
                                    break;
                                case "Office365Control":
                                    SaveO365ControlValueToXml(objControlList, strExportType);
                                    break;
                                case "AttachmentPreference":
                                    SaveAttachmentPreferenceToXml(objControlList, strExportType);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry uses the label "ExportOptionView" and the method name, and gives
                // only the exception message.
                m_objLogFile.LogError("ExportOptionView", "saveAllTabSettings", ex.Message);          
            }          
        }

        #region Save UserImpersonationValues

        /// <summary>
        /// Method to Save User Impersonation values To XML
        /// </summary>
        /// <param name="p_dictObjValue">Dictionary Object</param>
        /// <param name="f_TempExportType">Export Type</param>
        private void SaveUserImpersonationValuestoXml(Dictionary<string, Object> p_dictObjValue, string f_TempExportType)
        {
            // TryGetValue overwrites this placeholder and sets it to null when the key is missing,
            // and then nothing is written or saved.
            Object objNamingConvention = new Object();
            Boolean IsNodeExist = false;
            FileProtection objFileProtectionEnDe;
            objFileProtectionEnDe = new TORTEZA.MailExaminerCommon.FileProtection();
            try
            {
                p_dictObjValue.TryGetValue("UserImpersonationControl", out objNamingConvention);
                if (objNamingConvention != null)
                {
                    m_objO365Control = ((O365ImpersonationControl)objNamingConvention);
                    // Only the first element with this tag is used. If there is none,
                    // f_nodeList[0] is null, the ChildNodes access throws, and the catch logs the
                    // error.
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + Settings.XMLDoc.m_strAttribSetting);
                    XmlNode xmlSetting = f_nodeList[0];
                    foreach (XmlNode xmlChildNode in xmlSetting.ChildNodes)
                    {
                        // While the box is checked, the global m_objO365UserCredentials is rebuilt
                        // from the admin name and password text for every child visited. This
                        // happens before the name test, so it runs even when no child is named
                        // UserImpersonationControl.
                        if (((CheckBox)m_objO365Control.sysChkUseImpersonation).Checked)
                        {

                            
                                    Settings.GeneralSettings.m_objO365UserCredentials = new ExchangeUserCredentials();

                                    Settings.GeneralSettings.m_objO365UserCredentials.UserAdmin = new Credentials(m_objO365Control.sysTxtAdminName.Text, m_objO365Control.sysTxtAdminPass.Text);
                              
                            // Only the child whose name attribute equals
                            // "UserImpersonationControl" is written. Its own value holds the
                            // checkbox state, as "True".
                            if (xmlChildNode.Attributes[Settings.XMLDoc.m_strAttribName].Value != "UserImpersonationControl")
                                continue;
                            xmlChildNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value = ((CheckBox)m_objO365Control.sysChkUseImpersonation).Checked.ToString();
                            // The name of each grandchild decides its value. A name containing
                            // "Email" gets the admin name, and every other grandchild gets the
                            // encrypted password.
                            foreach (XmlNode objPstXmlNode in xmlChildNode.ChildNodes)
                            {
                                if (objPstXmlNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.Contains("Email"))
                                {
                                    objPstXmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value = m_objO365Control.sysTxtAdminName.Text;
                                } 
                                else
                                {
                                    // The password goes through FileProtection.EnryptTextWithKey
                                    // before storage, so this loop never writes the password text
                                    // as typed.
                                    string strEncr = objFileProtectionEnDe.EnryptTextWithKey(m_objO365Control.sysTxtAdminPass.Text);
                                    objPstXmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value = strEncr;
                                }
                            }
                            // Writing stops after the first matching child, so later children with
                            // the same name stay unchanged.
                            break;
                        }
                        else
                        {
                            // With impersonation off, the "False" state goes to the child named
                            // UserImpersonationControl, and the loop ends. The stored admin name
                            // and password are left as they were.
                            if (xmlChildNode.Attributes[Settings.XMLDoc.m_strAttribName].Value != "UserImpersonationControl")
                                continue;
                            xmlChildNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value = ((CheckBox)m_objO365Control.sysChkUseImpersonation).Checked.ToString();
                            break;
                        }
                    }
                    // The save runs whenever the control was found, even if no child matched and
                    // nothing changed.
                    m_xmlDoc.Save(Settings.XMLDoc.m_strBasicExportSettings);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveUserImpersonationValuestoXml", ex.Message);  
            }
        }
        #endregion

        #region Save InternetMessageHeader To XML

        /// <summary>
        /// Method to Save InternetMessageHeader To XML
        /// </summary>
        /// <param name="p_dictObjValue">Dictionary Object</param>
        /// <param name="f_TempExportType">Export Type</param>
        private void SaveInternetMessageHeaderValueToXml(Dictionary<string, Object> p_dictObjValue, string f_TempExportType)
        {
            Object objNamingConvention = new Object();
            Boolean IsNodeExist = false;
            try
            {
                // When the key is missing, sysChkInternetMessageHeader keeps whatever it already
                // held, and the method still writes its state below.
                p_dictObjValue.TryGetValue("InternetMessageHeader", out objNamingConvention);

                if (objNamingConvention != null)
                {
                    sysChkInternetMessageHeader = (SysCheckBox)objNamingConvention;
                }

                // For PDF we need to Do some Manipulation 
                if (f_TempExportType == "PDF" || f_TempExportType == "PRINT")
                    f_TempExportType += "Advance";

                // For PDF and PRINT the tag is built from the changed type. For example, "PDF"
                // becomes "PDFAdvance" followed by m_strAttribSetting, so those values go to the
                // advanced section.
                f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + Settings.XMLDoc.m_strAttribSetting);
                XmlNode xmlSetting = f_nodeList[0];
                foreach (XmlNode xmlChildNode in xmlSetting.ChildNodes)
                {
                    // The save happens only inside this match, so if no child is named
                    // InternetMessageHeader, nothing is written to disk.
                    if (xmlChildNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "InternetMessageHeader")
                    {
                        xmlChildNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value = ((CheckBox)sysChkInternetMessageHeader).Checked.ToString();
                        m_xmlDoc.Save(Settings.XMLDoc.m_strBasicExportSettings);
                        IsNodeExist = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveInternetMessageHeaderValueToXml", ex.Message);  
            }
        }

        #endregion

        #region Save DateStamp value to XML

        /// <summary>
        /// Method to save Date Stamp Value to XML
        /// </summary>
        /// <param name="f_dictObjValue">Dictionary Oject which contain all control </param>
        /// <param name="f_TempExportType">Export type</param>
        private void SaveDateStampValueToXml(Dictionary<string, Object> f_dictObjValue, string f_TempExportType)
        {
            Object objfrmDStamp = new Object();
            Boolean IsNodeExist = false;
            try
            {
                f_dictObjValue.TryGetValue("DateStamp", out objfrmDStamp);

                if (objfrmDStamp != null)
                {
                    // The cast throws if the DateStamp entry is some other type, and the catch
                    // below logs it.
                    m_objDateStampControl = ((DateStampControl)objfrmDStamp);

                    // For PDF we need to Do some Manipulation 
                    if (f_TempExportType == "PDF" || f_TempExportType == "PRINT")
                        f_TempExportType += "Advance";

                    // Here the Advance suffix is added only after the control is found, so a
                    // missing DateStamp entry changes nothing.
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + Settings.XMLDoc.m_strAttribSetting);
                    XmlNode xmlSetting = f_nodeList[0];
                    foreach (XmlNode xmlChildNode in xmlSetting.ChildNodes)
                    {
                        if (xmlChildNode.Attributes[Settings.XMLDoc.m_strAttribName].Value == "DateStamp")
                        {
                            // Position and format depend on child order. The first child holds the
                            // position and the second holds the format, and a node with fewer than
                            // two children throws before anything is saved.
                            xmlChildNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value = ((SysComboBox)m_objDateStampControl.sysCmbDatePosition).Text.ToString();
                            xmlChildNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value = ((SysComboBox)m_objDateStampControl.sysCmbDateFormat).Text.ToString();
                            // The DateStamp node's own value records whether the stamp is on, as
                            // the checkbox text "True" or "False".
                            xmlChildNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value = ((SysCheckBox)m_objDateStampControl.sysChkDateStamp).Checked.ToString();
                            break;
                        }
                    }

                    // The document is saved even when no DateStamp child was found.
                    m_xmlDoc.Save(Settings.XMLDoc.m_strBasicExportSettings);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveDateStampValueToXml", ex.Message);  
            }
        }
        #endregion

        #endregion

        #endregion

        #region " -- Designer ControlLS --"

        /// <summary>
        /// Lays the form out as a three-row table, with a 30-pixel title row, a filling tab area
        /// and a 30-pixel button row. It also wires the Save and Cancel clicks and the mouse-down
        /// handlers on the title panel and the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSettings));
            this.sysTblPnlExportSettings = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel_Title = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLblTitle = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysTitleIcon = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysBtnSave = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnCancle = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.exportTabControl = new GalneVan.Tools.SysMessagingItems.FlatTabControl();
            this.tabPSTSettings = new System.Windows.Forms.TabPage();
            this.sysTblPnlPSTSettings = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.tabPDFSettings = new System.Windows.Forms.TabPage();
            this.sysTblPnlPDF = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.tabMsgSettings = new System.Windows.Forms.TabPage();
            this.sysTblPanelMSGSettings = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysTblPnlExportSettings.SuspendLayout();
            this.sysPanel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysTitleIcon)).BeginInit();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysPanel1.SuspendLayout();
            this.tabMsgSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTblPnlExportSettings
            // 
            this.sysTblPnlExportSettings.ColumnCount = 1;
            this.sysTblPnlExportSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblPnlExportSettings.Controls.Add(this.sysPanel_Title, 0, 0);
            this.sysTblPnlExportSettings.Controls.Add(this.sysPanel_Bottom, 0, 2);
            this.sysTblPnlExportSettings.Controls.Add(this.sysPanel1, 0, 1);
            this.sysTblPnlExportSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTblPnlExportSettings.Location = new System.Drawing.Point(0, 0);
            this.sysTblPnlExportSettings.Margin = new System.Windows.Forms.Padding(0);
            this.sysTblPnlExportSettings.Name = "sysTblPnlExportSettings";
            this.sysTblPnlExportSettings.RowCount = 3;
            this.sysTblPnlExportSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.sysTblPnlExportSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblPnlExportSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.sysTblPnlExportSettings.Size = new System.Drawing.Size(758, 500);
            this.sysTblPnlExportSettings.TabIndex = 0;
            // 
            // sysPanel_Title
            // 
            this.sysPanel_Title.BackColor = System.Drawing.Color.Transparent;
            this.sysPanel_Title.Controls.Add(this.sysLblTitle);
            this.sysPanel_Title.Controls.Add(this.sysTitleIcon);
            this.sysPanel_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Title.DoubleBuffer = false;
            this.sysPanel_Title.IsCurledEdge = false;
            this.sysPanel_Title.Location = new System.Drawing.Point(0, 0);
            this.sysPanel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Title.Movable = false;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.None;
            this.sysPanel_Title.Size = new System.Drawing.Size(758, 30);
            this.sysPanel_Title.TabIndex = 1;
            this.sysPanel_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sysPanel_Title_MouseDown);
            // 
            // sysLblTitle
            // 
            this.sysLblTitle.AutoSize = true;
            this.sysLblTitle.BackColor = System.Drawing.Color.Transparent;
            this.sysLblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysLblTitle.Location = new System.Drawing.Point(35, 8);
            this.sysLblTitle.Movable = false;
            this.sysLblTitle.Name = "sysLblTitle";
            this.sysLblTitle.Size = new System.Drawing.Size(63, 13);
            this.sysLblTitle.TabIndex = 2;
            this.sysLblTitle.Text = "sysLabel1";
            // 
            // sysTitleIcon
            // 
            this.sysTitleIcon.BackColor = System.Drawing.Color.Transparent;
            this.sysTitleIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sysTitleIcon.Image = ((System.Drawing.Image)(resources.GetObject("sysTitleIcon.Image")));
            this.sysTitleIcon.Location = new System.Drawing.Point(9, 7);
            this.sysTitleIcon.Name = "sysTitleIcon";
            this.sysTitleIcon.Size = new System.Drawing.Size(15, 15);
            this.sysTitleIcon.TabIndex = 1;
            this.sysTitleIcon.TabStop = false;
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.Controls.Add(this.sysBtnSave);
            this.sysPanel_Bottom.Controls.Add(this.sysBtnCancle);
            this.sysPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(0, 470);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.None;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(758, 30);
            this.sysPanel_Bottom.TabIndex = 2;
            // 
            // sysBtnSave
            // 
            this.sysBtnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnSave.Location = new System.Drawing.Point(555, 3);
            this.sysBtnSave.Name = "sysBtnSave";
            this.sysBtnSave.Size = new System.Drawing.Size(75, 23);
            this.sysBtnSave.TabIndex = 1;
            this.sysBtnSave.Text = "sysBtnSave";
            this.sysBtnSave.UseVisualStyleBackColor = true;
            this.sysBtnSave.Click += new System.EventHandler(this.sysBtnSave_Click);
            // 
            // sysBtnCancle
            // 
            this.sysBtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnCancle.Location = new System.Drawing.Point(638, 3);
            this.sysBtnCancle.Name = "sysBtnCancle";
            this.sysBtnCancle.Size = new System.Drawing.Size(75, 23);
            this.sysBtnCancle.TabIndex = 0;
            this.sysBtnCancle.Text = "sysBtnCancle";
            this.sysBtnCancle.UseVisualStyleBackColor = true;
            this.sysBtnCancle.Click += new System.EventHandler(this.sysBtnCancle_Click);
            // 
            // sysPanel1
            // 
            this.sysPanel1.BackColor = System.Drawing.Color.Snow;
            this.sysPanel1.Controls.Add(this.exportTabControl);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(0, 30);
            this.sysPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.None;
            this.sysPanel1.Size = new System.Drawing.Size(758, 440);
            this.sysPanel1.TabIndex = 3;
            // 
            // exportTabControl
            // 
            this.exportTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportTabControl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportTabControl.Location = new System.Drawing.Point(0, 0);
            this.exportTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.exportTabControl.myBackColor = System.Drawing.Color.White;
            this.exportTabControl.Name = "exportTabControl";
            this.exportTabControl.Padding = new System.Drawing.Point(0, 0);
            this.exportTabControl.SelectedIndex = 0;
            this.exportTabControl.ShowToolTips = true;
            this.exportTabControl.Size = new System.Drawing.Size(758, 440);
            this.exportTabControl.TabIndex = 0;
            this.exportTabControl.TabPagesStyle = GalneVan.Tools.SysMessagingItems.TabPageStyle.Flat;
            // 
            // tabPSTSettings
            // 
            this.tabPSTSettings.BackColor = System.Drawing.Color.Transparent;
            this.tabPSTSettings.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tabPSTSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPSTSettings.Name = "tabPSTSettings";
            this.tabPSTSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPSTSettings.Size = new System.Drawing.Size(729, 426);
            this.tabPSTSettings.TabIndex = 1;
            this.tabPSTSettings.Text = "Export Settings";
            // 
            // sysTblPnlPSTSettings
            // 
            this.sysTblPnlPSTSettings.ColumnCount = 1;
            this.sysTblPnlPSTSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblPnlPSTSettings.Location = new System.Drawing.Point(6, 15);
            this.sysTblPnlPSTSettings.Name = "sysTblPnlPSTSettings";
            this.sysTblPnlPSTSettings.RowCount = 1;
            this.sysTblPnlPSTSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sysTblPnlPSTSettings.Size = new System.Drawing.Size(711, 399);
            this.sysTblPnlPSTSettings.TabIndex = 0;
            // 
            // tabPDFSettings
            // 
            this.tabPDFSettings.BackColor = System.Drawing.Color.Transparent;
            this.tabPDFSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPDFSettings.Name = "tabPDFSettings";
            this.tabPDFSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPDFSettings.Size = new System.Drawing.Size(729, 426);
            this.tabPDFSettings.TabIndex = 2;
            this.tabPDFSettings.Text = "PDF Settings";
            // 
            // sysTblPnlPDF
            // 
            this.sysTblPnlPDF.ColumnCount = 1;
            this.sysTblPnlPDF.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblPnlPDF.Location = new System.Drawing.Point(6, 19);
            this.sysTblPnlPDF.Margin = new System.Windows.Forms.Padding(0);
            this.sysTblPnlPDF.Name = "sysTblPnlPDF";
            this.sysTblPnlPDF.RowCount = 3;
            this.sysTblPnlPDF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.sysTblPnlPDF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.sysTblPnlPDF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.sysTblPnlPDF.Size = new System.Drawing.Size(705, 392);
            this.sysTblPnlPDF.TabIndex = 0;
            // 
            // tabMsgSettings
            // 
            this.tabMsgSettings.BackColor = System.Drawing.Color.White;
            this.tabMsgSettings.Controls.Add(this.sysTblPanelMSGSettings);
            this.tabMsgSettings.Location = new System.Drawing.Point(4, 22);
            this.tabMsgSettings.Name = "tabMsgSettings";
            this.tabMsgSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabMsgSettings.Size = new System.Drawing.Size(729, 426);
            this.tabMsgSettings.TabIndex = 3;
            this.tabMsgSettings.Text = "tabPage1";
            // 
            // sysTblPanelMSGSettings
            // 
            this.sysTblPanelMSGSettings.ColumnCount = 1;
            this.sysTblPanelMSGSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblPanelMSGSettings.Location = new System.Drawing.Point(6, 6);
            this.sysTblPanelMSGSettings.Name = "sysTblPanelMSGSettings";
            this.sysTblPanelMSGSettings.RowCount = 2;
            this.sysTblPanelMSGSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTblPanelMSGSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTblPanelMSGSettings.Size = new System.Drawing.Size(717, 414);
            this.sysTblPanelMSGSettings.TabIndex = 0;
            // 
            // ExportSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(758, 500);
            this.Controls.Add(this.sysTblPnlExportSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ExportSettings";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExportSettings_MouseDown);
            this.sysTblPnlExportSettings.ResumeLayout(false);
            this.sysPanel_Title.ResumeLayout(false);
            this.sysPanel_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysTitleIcon)).EndInit();
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysPanel1.ResumeLayout(false);
            this.tabMsgSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
       

    }
}
