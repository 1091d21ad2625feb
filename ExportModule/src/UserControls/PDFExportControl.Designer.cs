#region $Using_Directives$

using System.Windows.Forms;
using System;
using System.Xml;

#endregion

namespace ExportModule.UserControls
{
    public class PDFExportControl : UserControl
    {
        #region Class Variables

        private GalneVan.Tools.SysPanel.SysPanel sysPanel3 = new GalneVan.Tools.SysPanel.SysPanel();
        private XmlNode m_xmlNode = null;        
        System.Collections.Generic.Dictionary<string, object> controlList;
        #endregion

        BatesNumberControl objBatesNumberCtrl = null;
        DateStampControl objDateStampCtrl = null;

        PaperMargin objPaperMargine = null;
        PaperPreference objPaperPreference = null;
        AttachmentPreference objAttachmentPreference = null;
        NamingConvention objNamingConvention = null;
        DateFilterControl objDateFilter = null;
        DateRangeControl objDateRange = null;
        CategoryControl objCategories = null;
        private GalneVan.Tools.SysCheckBox.SysCheckBox sysChkInternetHeader = null;
        internal string sysBtnGeneralSettingsText { set => sysBtnGeneralSettings.Text = value; }
        internal string sysBtnBatesNumberText { set => sysBtnBatesNumber.Text = value; }
        internal string sysBtnPageLayoutText { set => sysBtnPageLayout.Text = value; }
        internal string sysBtnAttachmentSettingText { set => sysBtnAttachmentSetting.Text = value; }

        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysPanel.SysPanel sysPnlMain;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTblPnlMain;
        private GalneVan.Tools.SysPanel.SysPanel sysPnlBtns;
        private GalneVan.Tools.SysButton.SysButton sysBtnBatesNumber;
        private GalneVan.Tools.SysButton.SysButton sysBtnPageLayout;
        private GalneVan.Tools.SysPanel.SysPanel sysPnlCtrls;
        private GalneVan.Tools.SysButton.SysButton sysBtnGeneralSettings;
        private GalneVan.Tools.SysButton.SysButton sysBtnAttachmentSetting;


        public PDFExportControl()
        {
            InitializeComponent();

            InitializePDFExportControlLabelsFromResourceFile();
        }

        public PDFExportControl(XmlNode xml, ref System.Collections.Generic.Dictionary<string, object> controlList)
        {
            m_xmlNode = xml;
            this.controlList = controlList;
            InitializeComponent();

            InitializePDFExportControlLabelsFromResourceFile();
            SetBatesNumberBtnVisibility();
            LoadGeneralControls();
        }

        private void SetBatesNumberBtnVisibility()
        {
            foreach (XmlNode xml in m_xmlNode)
            {
                if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "BatesNumberFormat")
                {
                    sysBtnBatesNumber.Visible = bool.Parse(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                }
            }
        }

        private void sysBtnGeneralSettings_Click(object sender, EventArgs e)
        {
            sysPnlCtrls.Controls.Clear();
            LoadGeneralControls();
        }

        private void LoadGeneralControls()
        {

            foreach (XmlNode xml in m_xmlNode)
            {
                if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "NamingConvention")
                {
                    if (bool.Parse(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value))
                    {
                        if (objNamingConvention == null)
                        {
                            objNamingConvention = new NamingConvention(xml);
                            objNamingConvention.Location = new System.Drawing.Point(3, 14);
                            objNamingConvention.Size = new System.Drawing.Size(objNamingConvention.Size.Width - 5, objNamingConvention.Size.Height - 20);

                            if (!controlList.ContainsKey("NamingConvention")) controlList.Add("NamingConvention", objNamingConvention);
                        }
                        sysPnlCtrls.Controls.Add(objNamingConvention);
                    }
                }


                if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "DateFilterControl")
                {
                    if (bool.Parse(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value))
                    {
                        if (objDateFilter == null)
                        {
                            objDateFilter = new DateFilterControl(xml);

                            if(m_xmlNode.ParentNode.Attributes[Settings.XMLDoc.m_strAttribName].Value == "PRINT")
                            {
                                objDateFilter.Location = new System.Drawing.Point(3, 21);
                            }
                            else
                            {
                                objDateFilter.Location = new System.Drawing.Point(3, 235);
                            }

                            objDateFilter.Size = new System.Drawing.Size(objDateFilter.Size.Width - 14, objDateFilter.Size.Height - 10);

                            if (!controlList.ContainsKey("DateFilterControl")) controlList.Add("DateFilterControl", objDateFilter);
                        }
                        sysPnlCtrls.Controls.Add(objDateFilter);
                    }
                }

                if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "DateRangeControl")
                {
                    if (bool.Parse(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value))
                    {
                        if (objDateRange == null)
                        {
                            objDateRange = new DateRangeControl(xml);

                            if(m_xmlNode.ParentNode.Attributes[Settings.XMLDoc.m_strAttribName].Value == "PRINT")
                            {
                                objDateRange.Location = new System.Drawing.Point(3, 21);
                            }
                            else
                            {
                                objDateRange.Location = new System.Drawing.Point(3, 115);
                            }
                            objDateRange.Size = new System.Drawing.Size(objDateRange.Size.Width + 29, objDateRange.Size.Height - 10);

                            if (!controlList.ContainsKey("DateRangeControl")) controlList.Add("DateRangeControl", objDateRange);
                        }
                        sysPnlCtrls.Controls.Add(objDateRange);
                    }
                }

                if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "Delimiters")
                {
                }

                if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "CategoriesFilterControl")
                {
                    if (bool.Parse(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value))
                    {
                        if (objCategories == null)
                        {
                            objCategories = new CategoryControl(xml);
                            objCategories.Location = new System.Drawing.Point(3, 117);
                            objCategories.Size = new System.Drawing.Size(objCategories.Size.Width - 112, objCategories.Size.Height - 10);

                            if (!controlList.ContainsKey("CategoriesFilterControl")) controlList.Add("CategoriesFilterControl", objCategories);

                            if(m_xmlNode.ParentNode.Attributes[Settings.XMLDoc.m_strAttribName].Value == "PRINT")
                            {
                                objCategories.Location = new System.Drawing.Point(3, 150);
                            }
                        }
                        sysPnlCtrls.Controls.Add(objCategories);
                    }
                }

                if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "AttachmentPreference")
                {
                    if (bool.Parse(xml.Attributes[Settings.XMLDoc.m_strVisibility].Value))
                    {
                        if (objAttachmentPreference == null)
                            objAttachmentPreference = new AttachmentPreference();

                        if (!controlList.ContainsKey("AttachmentPreference")) controlList.Add("AttachmentPreference", objAttachmentPreference);
                    }
                }

                if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "InternetMessageHeader")
                {
                    if (sysChkInternetHeader == null)
                    {
                        sysChkInternetHeader = new GalneVan.Tools.SysCheckBox.SysCheckBox();
                        sysChkInternetHeader.CheckedChanged += new System.EventHandler(this.sysChkInternetHeader_CheckedChanged);

                        sysChkInternetHeader.Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("EXPORTMODULE_SYSCHKINTERNETHEADER", ExportModule.Classes.Commons.Strings.AppLanguage);
                        sysChkInternetHeader.Checked = bool.Parse(xml.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());

                        if(m_xmlNode.ParentNode.Attributes[Settings.XMLDoc.m_strAttribName].Value == "PRINT")
                        {
                            sysChkInternetHeader.Location = new System.Drawing.Point(15, 300);
                        }
                        else
                        {
                            sysChkInternetHeader.Location = new System.Drawing.Point(15, 250);
                        }
                        sysChkInternetHeader.Size = new System.Drawing.Size(304, 17);
                        sysChkInternetHeader.UseVisualStyleBackColor = true;

                        if (!controlList.ContainsKey("InternetMessageHeader")) controlList.Add("InternetMessageHeader", sysChkInternetHeader);
                    }
                    sysPnlCtrls.Controls.Add(sysChkInternetHeader);
                }

            }
        }

        private void LoadAttachmentNamingConvensions()
        {
            XmlNodeList xmlNodeList = null;
            xmlNodeList = Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("AttachmentNamingConvention");

            foreach (XmlNode xmlNode in xmlNodeList)
            {
                foreach (XmlNode xLayout in xmlNode)
                {
                    objAttachmentPreference.cmbAttachNamingConvention.Items.Add(xLayout.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString());
                }
                objAttachmentPreference.cmbAttachNamingConvention.SelectedItem = m_xmlNode.Attributes["AttachmentNamingConvention"].Value.ToString();
            }
        }

        private void sysChkInternetHeader_CheckedChanged(object sender, EventArgs e)
        {
            try {
                if (sysChkInternetHeader.Checked)
                    Settings.GeneralSettings.m_bInternetMessageHeader = true;
                else Settings.GeneralSettings.m_bInternetMessageHeader = false;
            }
            catch(Exception) { }
        }

        private void sysBtnPageLayout_Click(object sender, EventArgs e)
        {
            sysPnlCtrls.Controls.Clear();
            LoadPageLayoutControls();
        }

        private void LoadPageLayoutControls()
        {
            try
            {
                foreach (XmlNode xml in m_xmlNode)
                {
                    if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "PaperMargin")
                    {
                        if (objPaperMargine == null)
                        {
                            objPaperMargine = new PaperMargin(xml);
                            objPaperMargine.Location = new System.Drawing.Point(3, 14);
                            objPaperMargine.Size = new System.Drawing.Size(objPaperMargine.Size.Width - 5, objPaperMargine.Size.Height);

                            if (!controlList.ContainsKey("PaperMargin")) controlList.Add("PaperMargin", objPaperMargine);
                        }
                        sysPnlCtrls.Controls.Add(objPaperMargine);
                    }
                    else if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "PageSettings")
                    {
                        if (objPaperPreference == null)
                        {
                            objPaperPreference = new PaperPreference(xml);
                            objPaperPreference.Location = new System.Drawing.Point(3, 115);
                            objPaperPreference.Size = new System.Drawing.Size(624, objPaperPreference.Size.Height);

                            if (!controlList.ContainsKey("PaperPreference")) controlList.Add("PaperPreference", objPaperPreference);
                        }
                        sysPnlCtrls.Controls.Add(objPaperPreference);
                    }
                    else if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "BatesHeader")
                    {
                        objPaperPreference.sysTxtBxHeaderText.Text = xml.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    }
                    else if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "BatesFooter")
                    {
                        objPaperPreference.sysTxtBxFooterText.Text = xml.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    }
                }
            }
            catch (Exception) { }
        }

        private void sysBtnBatesNumber_Click(object sender, EventArgs e)
        {
            sysPnlCtrls.Controls.Clear();
            LoadBatesNumberControls();
        }

        private void LoadBatesNumberControls()
        {

            foreach (XmlNode xml in m_xmlNode)
            {
                if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "BatesNumberFormat")
                {
                    if (objBatesNumberCtrl == null)
                    {
                        objBatesNumberCtrl = new BatesNumberControl(xml, m_xmlNode);
                        objBatesNumberCtrl.Location = new System.Drawing.Point(3, 14);

                        if (!controlList.ContainsKey("BatesNumberFormat")) controlList.Add("BatesNumberFormat", objBatesNumberCtrl);
                    }
                    sysPnlCtrls.Controls.Add(objBatesNumberCtrl);
                }
            }
        }

        private void sysBtnAttachmentSetting_Click(object sender, EventArgs e)
        {
            sysPnlCtrls.Controls.Clear();
            LoadAttachmentSettingControls();
        }

        private void LoadAttachmentSettingControls()
        {
            foreach (XmlNode xml in m_xmlNode)
            {
                try
                {
                    if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "AttachmentPreference")
                    {
                        if (objAttachmentPreference == null)
                            objAttachmentPreference = new AttachmentPreference();
                        foreach (XmlNode xmlInnerNode in xml)
                        {
                            if (m_xmlNode.Name.Equals("PDFAdvanceSettings"))
                            {
                                if (xmlInnerNode.Name == "AttachmentAsPin")
                                {
                                    objAttachmentPreference.rdb_AttachmentAsPin.Visible = true;
                                    objAttachmentPreference.rdb_AttachmentAsPin.Checked = bool.Parse(xmlInnerNode.Attributes[0].Value.ToString().ToLower());
                                }

                                else if (xmlInnerNode.Name == "AttachmentAsAppend")
                                {
                                    objAttachmentPreference.rdb_AppendAtt.Visible = true;
                                    objAttachmentPreference.rdb_AppendAtt.Checked = bool.Parse(xmlInnerNode.Attributes[0].Value.ToString().ToLower());
                                }
                                else if (xmlInnerNode.Name == "AttachmentAsNative")
                                {
                                    objAttachmentPreference.rdb_SaveOnDisk.Visible = true;
                                    objAttachmentPreference.sysLblSaveAtt.Visible = true;
                                    objAttachmentPreference.rdb_SaveOnDisk.Checked = bool.Parse(xmlInnerNode.Attributes[0].Value.ToString().ToLower());
                                }
                            }
                            else if (m_xmlNode.Name.Equals("PRINTAdvanceSettings"))
                            {
                                if (xmlInnerNode.Name == "AttachmentAsPin")
                                {
                                    objAttachmentPreference.rdb_AttachmentAsPin.Visible = true;
                                    objAttachmentPreference.rdb_AttachmentAsPin.Checked = bool.Parse(xmlInnerNode.Attributes[0].Value.ToString().ToLower());
                                }

                                else if (xmlInnerNode.Name == "AttachmentAsAppend")
                                {
                                    objAttachmentPreference.rdb_AppendAtt.Visible = true;
                                    objAttachmentPreference.rdb_AppendAtt.Checked = bool.Parse(xmlInnerNode.Attributes[0].Value.ToString().ToLower());
                                }
                                else if (xmlInnerNode.Name == "AttachmentAsNative")
                                {
                                    objAttachmentPreference.rdb_SaveOnDisk.Visible = false;
                                    objAttachmentPreference.sysLblSaveAtt.Visible = false;
                                    objAttachmentPreference.rdb_SaveOnDisk.Checked = false;
                                }
                            }
                        }

                        sysPnlCtrls.Controls.Add(objAttachmentPreference);
                    }
                    else if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "AttachmentNamingConvention")
                    {
                        if (objAttachmentPreference != null)
                            objAttachmentPreference.AttachmentNamingConvention(xml);
                    }
                    else if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "CreateFolderforAttachment")
                    {
                        objAttachmentPreference.chbx_CreateAttachFolder.Checked = bool.Parse(xml.Attributes[Settings.XMLDoc.m_strAttribValue].Value);
                        Settings.GeneralSettings.m_bCreateFolderforAttach = objAttachmentPreference.chbx_CreateAttachFolder.Checked;
                    }
                    else if (xml.Attributes[Settings.XMLDoc.m_strAttribName].Value == "AttachmentFiletype")
                    {
                        if (objAttachmentPreference != null)
                            objAttachmentPreference.AttachmentFileType(xml);
                    }
                }
                catch
                { }
            }
        }

        public void InitializePDFExportControlLabelsFromResourceFile()
        {
            if (ExportModule.Classes.Commons.ClassObjects.ResourceStrManager == null)
                ExportModule.Classes.Commons.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);
            try
            {
                sysBtnGeneralSettingsText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("PDFEXPORTCONTROL_SYSBTNGENERALSETTINGS", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysBtnBatesNumberText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("PDFEXPORTCONTROL_SYSBTNBATESNUMBER", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysBtnPageLayoutText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("PDFEXPORTCONTROL_SYSBTNPAGELAYOUT", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysBtnAttachmentSettingText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("PDFEXPORTCONTROL_SYSBTNATTACHMENTSETTING", ExportModule.Classes.Commons.Strings.AppLanguage);
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.sysPnlMain = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTblPnlMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPnlBtns = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysBtnAttachmentSetting = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnGeneralSettings = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnBatesNumber = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnPageLayout = new GalneVan.Tools.SysButton.SysButton();
            this.sysPnlCtrls = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPnlMain.SuspendLayout();
            this.sysTblPnlMain.SuspendLayout();
            this.sysPnlBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPnlMain
            // 
            this.sysPnlMain.Controls.Add(this.sysTblPnlMain);
            this.sysPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnlMain.DoubleBuffer = false;
            this.sysPnlMain.IsCurledEdge = false;
            this.sysPnlMain.Location = new System.Drawing.Point(0, 0);
            this.sysPnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysPnlMain.Movable = false;
            this.sysPnlMain.Name = "sysPnlMain";
            this.sysPnlMain.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPnlMain.Size = new System.Drawing.Size(758, 408);
            this.sysPnlMain.TabIndex = 0;
            // 
            // sysTblPnlMain
            // 
            this.sysTblPnlMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.sysTblPnlMain.ColumnCount = 2;
            this.sysTblPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.sysTblPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.sysTblPnlMain.Controls.Add(this.sysPnlBtns, 0, 0);
            this.sysTblPnlMain.Controls.Add(this.sysPnlCtrls, 1, 0);
            this.sysTblPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTblPnlMain.Location = new System.Drawing.Point(0, 0);
            this.sysTblPnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTblPnlMain.Name = "sysTblPnlMain";
            this.sysTblPnlMain.RowCount = 1;
            this.sysTblPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblPnlMain.Size = new System.Drawing.Size(758, 408);
            this.sysTblPnlMain.TabIndex = 0;
            // 
            // sysPnlBtns
            // 
            this.sysPnlBtns.Controls.Add(this.sysBtnAttachmentSetting);
            this.sysPnlBtns.Controls.Add(this.sysBtnGeneralSettings);
            this.sysPnlBtns.Controls.Add(this.sysBtnBatesNumber);
            this.sysPnlBtns.Controls.Add(this.sysBtnPageLayout);
            this.sysPnlBtns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnlBtns.DoubleBuffer = false;
            this.sysPnlBtns.IsCurledEdge = false;
            this.sysPnlBtns.Location = new System.Drawing.Point(1, 1);
            this.sysPnlBtns.Margin = new System.Windows.Forms.Padding(0);
            this.sysPnlBtns.Movable = false;
            this.sysPnlBtns.Name = "sysPnlBtns";
            this.sysPnlBtns.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPnlBtns.Size = new System.Drawing.Size(113, 406);
            this.sysPnlBtns.TabIndex = 0;
            // 
            // sysBtnAttachmentSetting
            // 
            this.sysBtnAttachmentSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnAttachmentSetting.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysBtnAttachmentSetting.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysBtnAttachmentSetting.Location = new System.Drawing.Point(4, 98);
            this.sysBtnAttachmentSetting.Name = "sysBtnAttachmentSetting";
            this.sysBtnAttachmentSetting.Size = new System.Drawing.Size(102, 23);
            this.sysBtnAttachmentSetting.TabIndex = 3;
            this.sysBtnAttachmentSetting.Text = "Attachment";
            this.sysBtnAttachmentSetting.UseVisualStyleBackColor = true;
            this.sysBtnAttachmentSetting.Click += new System.EventHandler(this.sysBtnAttachmentSetting_Click);
            // 
            // sysBtnGeneralSettings
            // 
            this.sysBtnGeneralSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnGeneralSettings.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysBtnGeneralSettings.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysBtnGeneralSettings.Location = new System.Drawing.Point(5, 26);
            this.sysBtnGeneralSettings.Name = "sysBtnGeneralSettings";
            this.sysBtnGeneralSettings.Size = new System.Drawing.Size(102, 23);
            this.sysBtnGeneralSettings.TabIndex = 2;
            this.sysBtnGeneralSettings.Text = "General Settings";
            this.sysBtnGeneralSettings.UseVisualStyleBackColor = true;
            this.sysBtnGeneralSettings.Click += new System.EventHandler(this.sysBtnGeneralSettings_Click);
            // 
            // sysBtnBatesNumber
            // 
            this.sysBtnBatesNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnBatesNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysBtnBatesNumber.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysBtnBatesNumber.Location = new System.Drawing.Point(4, 132);
            this.sysBtnBatesNumber.Name = "sysBtnBatesNumber";
            this.sysBtnBatesNumber.Size = new System.Drawing.Size(102, 23);
            this.sysBtnBatesNumber.TabIndex = 1;
            this.sysBtnBatesNumber.Text = "Bates Number";
            this.sysBtnBatesNumber.UseVisualStyleBackColor = true;
            this.sysBtnBatesNumber.Click += new System.EventHandler(this.sysBtnBatesNumber_Click);
            // 
            // sysBtnPageLayout
            // 
            this.sysBtnPageLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnPageLayout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysBtnPageLayout.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysBtnPageLayout.Location = new System.Drawing.Point(5, 62);
            this.sysBtnPageLayout.Name = "sysBtnPageLayout";
            this.sysBtnPageLayout.Size = new System.Drawing.Size(102, 23);
            this.sysBtnPageLayout.TabIndex = 0;
            this.sysBtnPageLayout.Text = "Page Layout";
            this.sysBtnPageLayout.UseVisualStyleBackColor = true;
            this.sysBtnPageLayout.Click += new System.EventHandler(this.sysBtnPageLayout_Click);
            // 
            // sysPnlCtrls
            // 
            this.sysPnlCtrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnlCtrls.DoubleBuffer = false;
            this.sysPnlCtrls.IsCurledEdge = false;
            this.sysPnlCtrls.Location = new System.Drawing.Point(115, 1);
            this.sysPnlCtrls.Margin = new System.Windows.Forms.Padding(0);
            this.sysPnlCtrls.Movable = false;
            this.sysPnlCtrls.Name = "sysPnlCtrls";
            this.sysPnlCtrls.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPnlCtrls.Size = new System.Drawing.Size(642, 406);
            this.sysPnlCtrls.TabIndex = 1;
            // 
            // PDFExportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.sysPnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PDFExportControl";
            this.Size = new System.Drawing.Size(758, 408);
            this.sysPnlMain.ResumeLayout(false);
            this.sysTblPnlMain.ResumeLayout(false);
            this.sysPnlBtns.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
