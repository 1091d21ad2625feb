namespace RalneLio.Tools.OutlookComponent
{
    using System;
    using GalneVan.Tools.SysCheckBox;
    using GalneVan.Tools.SysTableLayout;
    using System.Windows.Forms;
    using GalneVan.Tools.SysPanel;
    using GalneVan.Tools.SysButton;
    using GalneVan.Tools.SysPictureBox;

    public class AddFileViewWithTempPath : AddFileView
    {
        private Presenter.AddFile.AddFileWithTmpPathPresenter m_AddFilePresenter;
        private System.ComponentModel.IContainer components = null;

        SysPanel sysPanelMain;
        SysGroupBox grpbxSelectPath;
        SysTableLayoutPanel tableLayoutMain;
        SysPanel panelFooter;
        public SysButton btnAddFile;
        public SysButton btnCancel;
        SysPanel panelHeader;
        SysPictureBox pictureBox1;
        public SysLabel LabelTitle;
        SysPanel panelBody;
        SysTableLayoutPanel tableLayoutBody;
        SysPanel sysPanelTop;
        public SysButton btnBrowse;
        public SysLabel LabelSelectFile;
        public SysTextBox txtSelectedPath;
        SysPanel sysPanelBottom;
        public System.Windows.Forms.Label labelAdvanceModeDescription;
        public SysCheckBox CheckBoxMode;
        public SysButton btnTmpBrowse;
        public SysLabel lblTmpPath;
        public SysTextBox txtbxTmpPath;


        internal string LabelHeaderText
        {
            set
            {
                LabelTitle.Text = value;
            }
        }

        internal string LabelSelectFileText
        {
            set
            {
                LabelSelectFile.Text = value;
            }
        }
        
        internal string LabelTmpFolderText
        {
            set
            {
                this.lblTmpPath.Text = value;
            }
        }

        internal string BtnBrowseText
        {
            set
            {
                btnBrowse.Text = value;
                btnTmpBrowse.Text = value;
            }
        }
        
        internal string LabelScanModeText
        {
            set
            {
                CheckBoxMode.Text = value;
            }
        }

        internal string BtnAddFileText
        {
            set
            {
                btnAddFile.Text = value;
            }
        }

        internal string BtnCancelText
        {
            set
            {
                btnCancel.Text = value;
            }
        }

        internal string GrpBxSelectPathText
        {
            set
            {
                grpbxSelectPath.Text = value;
            }
        }

        string selectedFilePath;
        internal string SelectedFilePath
        {
            get
            {
                return selectedFilePath;
            }
            set
            {
                txtSelectedPath.Text = value;
                selectedFilePath = value;
            }
        }
        
        internal string TmpFolderPath
        {
            get
            {
                return txtbxTmpPath.Text;
            }
            set
            {
                txtbxTmpPath.Text = value;
                Common.Strings.AppDirPath = value;
                UserInput.TempFolderPath = value;
            }
        }

        bool addFileCanceled;
        internal bool AddFileCanceled
        {
            get
            {                
                return addFileCanceled;
            }
            set
            {
                addFileCanceled = value;
                this.Close();
            }
        }
        
        bool addFileSelected;
        internal bool AddFileSelected
        {
            get
            {
                return addFileSelected;
            }
            set
            {
                addFileSelected = value;
            }
        }

        private TORTEZA.MailExaminerCommon.ScanType selectedScanMode;
        internal TORTEZA.MailExaminerCommon.ScanType SelectedScanMode
        {
            get
            {
                return selectedScanMode;
            }
            set
            {
                selectedScanMode = value;
            }

        }
        
        public AddFileViewWithTempPath()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            try
            {
                ControlBox = false;
                m_AddFilePresenter = new Presenter.AddFile.AddFileWithTmpPathPresenter(this);
                m_AddFilePresenter.InitializeControlLabelsFromResourceFile();
                this.RegisterControlEvents(this.Controls);
                this.txtbxTmpPath.Text = UserInput.TempFolderPath;
            }
            catch (System.Exception ex)
            {
                m_LogObj.LogError("AddFileViewWithTempPath", "Init", ex);
            }
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                m_AddFilePresenter.btnBrowse_Click();
            }
            catch (System.Exception ex)
            {
                m_LogObj.LogError("AddFileViewWithTempPath", "btnBrowse_Click", ex);
            }
        }

        void btnAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (LoadFileView.m_strFilePathList.Contains(SelectedFilePath))
                {
                    GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.FILE_ALREADY_ADDED, GalneVan.Tools.Choice.ok, GalneVan.Tools.IconType.critical);
                    return;
                }

                if (!System.IO.Directory.Exists(this.TmpFolderPath))
                {
                    if (string.IsNullOrEmpty(this.TmpFolderPath) || !System.IO.Directory.Exists(System.IO.Path.GetPathRoot(this.TmpFolderPath)))
                    {
                        GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.ERROR_SELECTED_TEMP_PATH,
                            GalneVan.Tools.Choice.ok, GalneVan.Tools.IconType.critical);
                        return;
                    }
                    
                    this.TmpFolderPath += "\\CDTPL";
                    try
                    {
                        System.IO.Directory.CreateDirectory(this.TmpFolderPath);
                    }
                    catch
                    {

                    }
                }

                if (string.IsNullOrEmpty(SelectedFilePath))
                {
                    GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product,
                        Common.Message.SELECT_FILEPATH_EMPTY,GalneVan.Tools.Choice.ok,GalneVan.Tools.IconType.critical);
                    return;
                }
                else if (string.IsNullOrEmpty(TmpFolderPath))
                {
                    GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product,
                         Common.Message.SELECT_FOLDERPATH_EMPTY,GalneVan.Tools.Choice.ok,GalneVan.Tools.IconType.critical);
                    return;
                }
                else if (!string.IsNullOrEmpty(Common.Strings.ScanFileExt) && System.IO.Path.GetExtension(this.txtSelectedPath.Text.ToLower()) != Common.Strings.ScanFileExt.ToLower())
                {
                    GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product,
                         Common.Message.SELECT_PROPER_FILE_SCAN,GalneVan.Tools.Choice.ok,GalneVan.Tools.IconType.critical);
                    txtSelectedPath.Text = string.Empty;
                    return;
                }
                else if (!System.IO.File.Exists(SelectedFilePath))
                {
                    GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product,
                         Common.Message.SELECT_PROPER_FILE_SCAN, GalneVan.Tools.Choice.ok, GalneVan.Tools.IconType.critical);
                    return;
                }
                else if (!System.IO.Directory.Exists(this.TmpFolderPath) && this.txtbxTmpPath.Text != System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + UserInput.AppDirname)
                {
                    GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_PROPER_FOLDER_SCAN,
                        GalneVan.Tools.Choice.ok,GalneVan.Tools.IconType.critical);
                    txtbxTmpPath.Text = string.Empty;
                    return;
                }

                if (CheckBoxMode.Checked)
                {
                    SelectedScanMode = TORTEZA.MailExaminerCommon.ScanType.Advance;
                }
                else
                {
                    SelectedScanMode = TORTEZA.MailExaminerCommon.ScanType.Basic;
                }

                addFileSelected = true;
                m_AddFilePresenter.btnAddFile_Click();
            }
            catch (System.Exception ex)
            {
                m_LogObj.LogError("AddFileViewWithTempPath", "btnAddFile_Click", ex);
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                m_AddFilePresenter.btnCancel_Click();
                this.Close();
            }
            catch (System.Exception ex)
            {
                m_LogObj.LogError("AddFileViewWithTempPath", "btnCancel_Click", ex);
            }
        }

        void CheckBoxMode_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxMode.Checked)
            {
                labelAdvanceModeDescription.Visible = true;
                labelAdvanceModeDescription.Text = Common.Message.ADVANCESCANMODE;
            }
            else
            {
                labelAdvanceModeDescription.Visible = false;
            }
        }

        void AddFileViewWithMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.addFileSelected && !addFileCanceled)
            {
                this.btnCancel_Click(null, null);
            }
        }

        void txtSelectedPath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtSelectedPath.Refresh();
                SelectedFilePath = this.txtSelectedPath.Text;
            }
            catch (System.Exception)
            {
            }
        }

        void txtSelectedPath_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        void txtSelectedPath_KeyDown(object sender, KeyEventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        internal bool updateAppStoragePathFromXML(string p_UpatedPath)
        {
            string UpdatedPath = p_UpatedPath;
            bool isUpdated = false;
            System.Xml.XmlNodeList nodeList = null;
            // Read the XML file into an XML document
            System.Xml.XmlDocument docXML = null;

            try
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(UserInput.StorageReaderXmlFilePath);
                fileInfo.Attributes = System.IO.FileAttributes.Normal;
                if (System.IO.File.Exists(UserInput.StorageReaderXmlFilePath))
                {
                    string strRetVal = new TORTEZA.MailExaminerCommon.FileProtection().DecryptXMLFile(UserInput.StorageReaderXmlFilePath);
                    if (!string.IsNullOrEmpty(strRetVal.ToString()))
                    {
                        docXML = new System.Xml.XmlDocument();
                        docXML.XmlResolver = null;
                        docXML.LoadXml(strRetVal);
                        nodeList = docXML.GetElementsByTagName(UserInput.AppStoragePath);
                        if (nodeList != null && nodeList.Count > 0)
                        {
                            foreach (System.Xml.XmlNode node in nodeList)
                            {
                                if (node != null && node.Name.ToLower() == UserInput.AppStoragePath.ToLower() &&
                                    node.Attributes[UserInput.RdrWriXMlAttributes.Path] != null)
                                {
                                    node.Attributes[UserInput.RdrWriXMlAttributes.Path].Value = UpdatedPath;
                                    docXML.Save(UserInput.StorageReaderXmlFilePath);
                                    isUpdated = true;
                                    fileInfo.Attributes = System.IO.FileAttributes.Hidden;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return isUpdated;
        }

        private void btnTmpBrowse_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog objFileDialog = new System.Windows.Forms.FolderBrowserDialog();
            string existingTmpFolderPath = txtbxTmpPath.Text;
            if (objFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.TmpFolderPath = objFileDialog.SelectedPath;
            }
            else
            {
                this.TmpFolderPath = existingTmpFolderPath;
            }

            if (!this.TmpFolderPath.Contains("CDTPL"))
            {
                this.TmpFolderPath = System.IO.Path.Combine(this.TmpFolderPath, "CDTPL");
            }

            if (!System.IO.Directory.Exists(TmpFolderPath))
            {
                System.IO.Directory.CreateDirectory(TmpFolderPath);
            }
            this.updateAppStoragePathFromXML(this.TmpFolderPath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFileViewWithTempPath));
            this.sysPanelMain = new GalneVan.Tools.SysPanel.SysPanel();
            this.tableLayoutMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.panelFooter = new GalneVan.Tools.SysPanel.SysPanel();
            this.btnAddFile = new GalneVan.Tools.SysButton.SysButton();
            this.btnCancel = new GalneVan.Tools.SysButton.SysButton();
            this.panelHeader = new GalneVan.Tools.SysPanel.SysPanel();
            this.pictureBox1 = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.LabelTitle = new GalneVan.Tools.SysButton.SysLabel();
            this.panelBody = new GalneVan.Tools.SysPanel.SysPanel();
            this.tableLayoutBody = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelTop = new GalneVan.Tools.SysPanel.SysPanel();
            this.grpbxSelectPath = new GalneVan.Tools.SysButton.SysGroupBox();
            this.btnTmpBrowse = new GalneVan.Tools.SysButton.SysButton();
            this.btnBrowse = new GalneVan.Tools.SysButton.SysButton();
            this.txtSelectedPath = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.lblTmpPath = new GalneVan.Tools.SysButton.SysLabel();
            this.LabelSelectFile = new GalneVan.Tools.SysButton.SysLabel();
            this.txtbxTmpPath = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysPanelBottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.labelAdvanceModeDescription = new System.Windows.Forms.Label();
            this.CheckBoxMode = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysPanelMain.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelBody.SuspendLayout();
            this.tableLayoutBody.SuspendLayout();
            this.sysPanelTop.SuspendLayout();
            this.grpbxSelectPath.SuspendLayout();
            this.sysPanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanelMain
            // 
            this.sysPanelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sysPanelMain.Controls.Add(this.tableLayoutMain);
            this.sysPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelMain.DoubleBuffer = false;
            this.sysPanelMain.IsCurledEdge = false;
            this.sysPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelMain.Movable = false;
            this.sysPanelMain.Name = "sysPanelMain";
            this.sysPanelMain.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelMain.Size = new System.Drawing.Size(557, 177);
            this.sysPanelMain.TabIndex = 0;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.Controls.Add(this.panelFooter, 0, 2);
            this.tableLayoutMain.Controls.Add(this.panelHeader, 0, 0);
            this.tableLayoutMain.Controls.Add(this.panelBody, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.23077F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80.76923F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutMain.Size = new System.Drawing.Size(555, 175);
            this.tableLayoutMain.TabIndex = 1;
            // 
            // panelFooter
            // 
            this.panelFooter.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.panelFooter.Controls.Add(this.btnAddFile);
            this.panelFooter.Controls.Add(this.btnCancel);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFooter.DoubleBuffer = false;
            this.panelFooter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelFooter.IsCurledEdge = false;
            this.panelFooter.Location = new System.Drawing.Point(0, 142);
            this.panelFooter.Margin = new System.Windows.Forms.Padding(0);
            this.panelFooter.Movable = false;
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.panelFooter.Size = new System.Drawing.Size(555, 33);
            this.panelFooter.TabIndex = 0;
            // 
            // btnAddFile
            // 
            this.btnAddFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddFile.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnAddFile.Location = new System.Drawing.Point(374, 6);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(75, 23);
            this.btnAddFile.TabIndex = 3;
            this.btnAddFile.Text = "Add File";
            this.btnAddFile.UseCompatibleTextRendering = true;
            this.btnAddFile.UseVisualStyleBackColor = false;
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnCancel.Location = new System.Drawing.Point(461, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseCompatibleTextRendering = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Controls.Add(this.LabelTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHeader.DoubleBuffer = false;
            this.panelHeader.IsCurledEdge = false;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeader.Movable = true;
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.panelHeader.Size = new System.Drawing.Size(555, 27);
            this.panelHeader.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 13);
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelTitle.ForeColor = System.Drawing.Color.White;
            this.LabelTitle.Location = new System.Drawing.Point(24, 6);
            this.LabelTitle.Movable = true;
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(64, 13);
            this.LabelTitle.TabIndex = 0;
            this.LabelTitle.Text = "Select File";
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.tableLayoutBody);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.DoubleBuffer = false;
            this.panelBody.IsCurledEdge = false;
            this.panelBody.Location = new System.Drawing.Point(0, 27);
            this.panelBody.Margin = new System.Windows.Forms.Padding(0);
            this.panelBody.Movable = false;
            this.panelBody.Name = "panelBody";
            this.panelBody.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.panelBody.Size = new System.Drawing.Size(555, 115);
            this.panelBody.TabIndex = 2;
            // 
            // tableLayoutBody
            // 
            this.tableLayoutBody.ColumnCount = 1;
            this.tableLayoutBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutBody.Controls.Add(this.sysPanelTop, 0, 0);
            this.tableLayoutBody.Controls.Add(this.sysPanelBottom, 0, 1);
            this.tableLayoutBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutBody.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutBody.Name = "tableLayoutBody";
            this.tableLayoutBody.RowCount = 2;
            this.tableLayoutBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 71.75572F));
            this.tableLayoutBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.24427F));
            this.tableLayoutBody.Size = new System.Drawing.Size(555, 115);
            this.tableLayoutBody.TabIndex = 0;
            // 
            // sysPanelTop
            // 
            this.sysPanelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanelTop.Controls.Add(this.grpbxSelectPath);
            this.sysPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelTop.DoubleBuffer = false;
            this.sysPanelTop.IsCurledEdge = false;
            this.sysPanelTop.Location = new System.Drawing.Point(0, 0);
            this.sysPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelTop.Movable = false;
            this.sysPanelTop.Name = "sysPanelTop";
            this.sysPanelTop.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelTop.Size = new System.Drawing.Size(555, 82);
            this.sysPanelTop.TabIndex = 1;
            // 
            // grpbxSelectPath
            // 
            this.grpbxSelectPath.Controls.Add(this.btnTmpBrowse);
            this.grpbxSelectPath.Controls.Add(this.btnBrowse);
            this.grpbxSelectPath.Controls.Add(this.txtSelectedPath);
            this.grpbxSelectPath.Controls.Add(this.lblTmpPath);
            this.grpbxSelectPath.Controls.Add(this.LabelSelectFile);
            this.grpbxSelectPath.Controls.Add(this.txtbxTmpPath);
            this.grpbxSelectPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxSelectPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbxSelectPath.Location = new System.Drawing.Point(0, 0);
            this.grpbxSelectPath.Name = "grpbxSelectPath";
            this.grpbxSelectPath.Size = new System.Drawing.Size(555, 82);
            this.grpbxSelectPath.TabIndex = 7;
            this.grpbxSelectPath.TabStop = false;
            this.grpbxSelectPath.Text = "Select Path";
            // 
            // btnTmpBrowse
            // 
            this.btnTmpBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTmpBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.btnTmpBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTmpBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTmpBrowse.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnTmpBrowse.Location = new System.Drawing.Point(461, 51);
            this.btnTmpBrowse.Name = "btnTmpBrowse";
            this.btnTmpBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnTmpBrowse.TabIndex = 6;
            this.btnTmpBrowse.Text = "Browse";
            this.btnTmpBrowse.UseCompatibleTextRendering = true;
            this.btnTmpBrowse.UseVisualStyleBackColor = false;
            this.btnTmpBrowse.Click += new System.EventHandler(this.btnTmpBrowse_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnBrowse.Location = new System.Drawing.Point(461, 19);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseCompatibleTextRendering = true;
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtSelectedPath
            // 
            this.txtSelectedPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSelectedPath.Location = new System.Drawing.Point(138, 21);
            this.txtSelectedPath.Name = "txtSelectedPath";
            this.txtSelectedPath.Size = new System.Drawing.Size(300, 21);
            this.txtSelectedPath.TabIndex = 0;
            this.txtSelectedPath.TextChanged += new System.EventHandler(this.txtSelectedPath_TextChanged);
            this.txtSelectedPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSelectedPath_KeyDown);
            this.txtSelectedPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSelectedPath_KeyPress);
            // 
            // lblTmpPath
            // 
            this.lblTmpPath.AutoSize = true;
            this.lblTmpPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTmpPath.Location = new System.Drawing.Point(11, 56);
            this.lblTmpPath.Movable = false;
            this.lblTmpPath.Name = "lblTmpPath";
            this.lblTmpPath.Size = new System.Drawing.Size(112, 13);
            this.lblTmpPath.TabIndex = 5;
            this.lblTmpPath.Text = "Temp Folder Path :";
            // 
            // LabelSelectFile
            // 
            this.LabelSelectFile.AutoSize = true;
            this.LabelSelectFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSelectFile.Location = new System.Drawing.Point(11, 26);
            this.LabelSelectFile.Movable = false;
            this.LabelSelectFile.Name = "LabelSelectFile";
            this.LabelSelectFile.Size = new System.Drawing.Size(70, 13);
            this.LabelSelectFile.TabIndex = 1;
            this.LabelSelectFile.Text = "Select File :";
            // 
            // txtbxTmpPath
            // 
            this.txtbxTmpPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtbxTmpPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxTmpPath.Location = new System.Drawing.Point(138, 53);
            this.txtbxTmpPath.Name = "txtbxTmpPath";
            this.txtbxTmpPath.ReadOnly = true;
            this.txtbxTmpPath.Size = new System.Drawing.Size(300, 21);
            this.txtbxTmpPath.TabIndex = 4;
            // 
            // sysPanelBottom
            // 
            this.sysPanelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanelBottom.Controls.Add(this.labelAdvanceModeDescription);
            this.sysPanelBottom.Controls.Add(this.CheckBoxMode);
            this.sysPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBottom.DoubleBuffer = false;
            this.sysPanelBottom.IsCurledEdge = false;
            this.sysPanelBottom.Location = new System.Drawing.Point(0, 82);
            this.sysPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottom.Movable = false;
            this.sysPanelBottom.Name = "sysPanelBottom";
            this.sysPanelBottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelBottom.Size = new System.Drawing.Size(555, 33);
            this.sysPanelBottom.TabIndex = 0;
            // 
            // labelAdvanceModeDescription
            // 
            this.labelAdvanceModeDescription.AutoSize = true;
            this.labelAdvanceModeDescription.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelAdvanceModeDescription.Location = new System.Drawing.Point(121, 10);
            this.labelAdvanceModeDescription.Name = "labelAdvanceModeDescription";
            this.labelAdvanceModeDescription.Size = new System.Drawing.Size(46, 13);
            this.labelAdvanceModeDescription.TabIndex = 1;
            this.labelAdvanceModeDescription.Text = "Syslabel";
            this.labelAdvanceModeDescription.Visible = false;
            // 
            // CheckBoxMode
            // 
            this.CheckBoxMode.AutoSize = true;
            this.CheckBoxMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxMode.Location = new System.Drawing.Point(14, 9);
            this.CheckBoxMode.Name = "CheckBoxMode";
            this.CheckBoxMode.Size = new System.Drawing.Size(109, 17);
            this.CheckBoxMode.TabIndex = 0;
            this.CheckBoxMode.Text = "Advance Mode";
            this.CheckBoxMode.UseVisualStyleBackColor = true;
            this.CheckBoxMode.CheckedChanged += new System.EventHandler(this.CheckBoxMode_CheckedChanged);
            // 
            // AddFileViewWithTempPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 177);
            this.ControlBox = false;
            this.Controls.Add(this.sysPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFileViewWithTempPath";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select File";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddFileViewWithMode_FormClosing);
            this.sysPanelMain.ResumeLayout(false);
            this.tableLayoutMain.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelBody.ResumeLayout(false);
            this.tableLayoutBody.ResumeLayout(false);
            this.sysPanelTop.ResumeLayout(false);
            this.grpbxSelectPath.ResumeLayout(false);
            this.grpbxSelectPath.PerformLayout();
            this.sysPanelBottom.ResumeLayout(false);
            this.sysPanelBottom.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
