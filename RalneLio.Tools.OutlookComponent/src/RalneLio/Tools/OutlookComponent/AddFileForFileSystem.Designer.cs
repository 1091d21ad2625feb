namespace RalneLio.Tools.OutlookComponent
{
    partial class AddFileForFileSystem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFileForFileSystem));
            this.sysTableLayoutPanelMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelBottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButtonScan = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonCancel = new GalneVan.Tools.SysButton.SysButton();
            this.sysTableLayoutPanelMiddle = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelGrid = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysDataGridViewFilesList = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.sysPanelSelectInput = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGroupBoxSelectInput = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysButton_Browse = new GalneVan.Tools.SysButton.SysButton();
            this.sysTextBoxSelectedFilePath = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLabelSelectedFile = new GalneVan.Tools.SysButton.SysLabel();
            this.sysRadioButtonFind = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButtonSelectFile = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysPanelFind = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGroupBoxFindOptions = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysPictureBoxProcessing = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.comboBoxDriveLst = new System.Windows.Forms.ComboBox();
            this.sysRadioButtonSelectedDriveSrch = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButtonAllDriveSearch = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysPanelTop = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel_Title = new GalneVan.Tools.SysButton.SysLabel();
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.sysPanelImageTYpe = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGroupBoxInputImage = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysRadioButtonVhd = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButtonVmdk = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.pnlBase = new System.Windows.Forms.Panel();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelBottom.SuspendLayout();
            this.sysTableLayoutPanelMiddle.SuspendLayout();
            this.sysPanelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewFilesList)).BeginInit();
            this.sysPanelSelectInput.SuspendLayout();
            this.sysGroupBoxSelectInput.SuspendLayout();
            this.sysPanelFind.SuspendLayout();
            this.sysGroupBoxFindOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxProcessing)).BeginInit();
            this.sysPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.sysPanelImageTYpe.SuspendLayout();
            this.sysGroupBoxInputImage.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelBottom, 0, 3);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysTableLayoutPanelMiddle, 0, 2);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelTop, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelImageTYpe, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 4;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.975395F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.45614F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 73.85965F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.557117F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(530, 568);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysPanelBottom
            // 
            this.sysPanelBottom.BackgroundImage = Properties.Resources.back3;
            this.sysPanelBottom.Controls.Add(this.sysButtonScan);
            this.sysPanelBottom.Controls.Add(this.sysButtonCancel);
            this.sysPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBottom.DoubleBuffer = false;
            this.sysPanelBottom.IsCurledEdge = false;
            this.sysPanelBottom.Location = new System.Drawing.Point(0, 523);
            this.sysPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottom.Movable = false;
            this.sysPanelBottom.Name = "sysPanelBottom";
            this.sysPanelBottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelBottom.Size = new System.Drawing.Size(530, 45);
            this.sysPanelBottom.TabIndex = 5;
            // 
            // sysButtonScan
            // 
            this.sysButtonScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonScan.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonScan.Location = new System.Drawing.Point(327, 11);
            this.sysButtonScan.Name = "sysButtonScan";
            this.sysButtonScan.Size = new System.Drawing.Size(75, 23);
            this.sysButtonScan.TabIndex = 6;
            this.sysButtonScan.Text = "Scan";
            this.sysButtonScan.UseCompatibleTextRendering = true;
            this.sysButtonScan.UseVisualStyleBackColor = true;
            this.sysButtonScan.Click += new System.EventHandler(this.sysButtonScan_Click);
            // 
            // sysButtonCancel
            // 
            this.sysButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonCancel.Location = new System.Drawing.Point(425, 11);
            this.sysButtonCancel.Name = "sysButtonCancel";
            this.sysButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.sysButtonCancel.TabIndex = 5;
            this.sysButtonCancel.Text = "Cancel";
            this.sysButtonCancel.UseCompatibleTextRendering = true;
            this.sysButtonCancel.UseVisualStyleBackColor = true;
            this.sysButtonCancel.Click += new System.EventHandler(this.sysButtonCancel_Click);
            // 
            // sysTableLayoutPanelMiddle
            // 
            this.sysTableLayoutPanelMiddle.ColumnCount = 1;
            this.sysTableLayoutPanelMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMiddle.Controls.Add(this.sysPanelGrid, 0, 2);
            this.sysTableLayoutPanelMiddle.Controls.Add(this.sysPanelSelectInput, 0, 0);
            this.sysTableLayoutPanelMiddle.Controls.Add(this.sysPanelFind, 0, 1);
            this.sysTableLayoutPanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMiddle.Location = new System.Drawing.Point(0, 103);
            this.sysTableLayoutPanelMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMiddle.Name = "sysTableLayoutPanelMiddle";
            this.sysTableLayoutPanelMiddle.RowCount = 3;
            this.sysTableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.30404F));
            this.sysTableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.60332F));
            this.sysTableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.33017F));
            this.sysTableLayoutPanelMiddle.Size = new System.Drawing.Size(530, 420);
            this.sysTableLayoutPanelMiddle.TabIndex = 0;
            // 
            // sysPanelGrid
            // 
            this.sysPanelGrid.Controls.Add(this.sysDataGridViewFilesList);
            this.sysPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelGrid.DoubleBuffer = false;
            this.sysPanelGrid.IsCurledEdge = false;
            this.sysPanelGrid.Location = new System.Drawing.Point(0, 246);
            this.sysPanelGrid.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelGrid.Movable = false;
            this.sysPanelGrid.Name = "sysPanelGrid";
            this.sysPanelGrid.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelGrid.Size = new System.Drawing.Size(530, 174);
            this.sysPanelGrid.TabIndex = 4;
            // 
            // sysDataGridViewFilesList
            // 
            this.sysDataGridViewFilesList.AllowUserToAddRows = false;
            this.sysDataGridViewFilesList.AllowUserToDeleteRows = false;
            this.sysDataGridViewFilesList.AllowUserToResizeColumns = false;
            this.sysDataGridViewFilesList.AllowUserToResizeRows = false;
            this.sysDataGridViewFilesList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridViewFilesList.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridViewFilesList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridViewFilesList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDataGridViewFilesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.sysDataGridViewFilesList.DefaultCellStyle = dataGridViewCellStyle2;
            this.sysDataGridViewFilesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridViewFilesList.Enabled = false;
            this.sysDataGridViewFilesList.EnableHeadersVisualStyles = false;
            this.sysDataGridViewFilesList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.sysDataGridViewFilesList.Location = new System.Drawing.Point(0, 0);
            this.sysDataGridViewFilesList.Name = "sysDataGridViewFilesList";
            this.sysDataGridViewFilesList.PagingSize = 0;
            this.sysDataGridViewFilesList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridViewFilesList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.sysDataGridViewFilesList.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysDataGridViewFilesList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.sysDataGridViewFilesList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridViewFilesList.Size = new System.Drawing.Size(530, 174);
            this.sysDataGridViewFilesList.TabIndex = 0;
            this.sysDataGridViewFilesList.VirtualMode = true;
            this.sysDataGridViewFilesList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewFilesList_CellClick);
            // 
            // sysPanelSelectInput
            // 
            this.sysPanelSelectInput.Controls.Add(this.sysGroupBoxSelectInput);
            this.sysPanelSelectInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelSelectInput.DoubleBuffer = false;
            this.sysPanelSelectInput.IsCurledEdge = false;
            this.sysPanelSelectInput.Location = new System.Drawing.Point(0, 0);
            this.sysPanelSelectInput.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelSelectInput.Movable = false;
            this.sysPanelSelectInput.Name = "sysPanelSelectInput";
            this.sysPanelSelectInput.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelSelectInput.Size = new System.Drawing.Size(530, 135);
            this.sysPanelSelectInput.TabIndex = 3;
            // 
            // sysGroupBoxSelectInput
            // 
            this.sysGroupBoxSelectInput.BackColor = System.Drawing.Color.White;
            this.sysGroupBoxSelectInput.Controls.Add(this.sysButton_Browse);
            this.sysGroupBoxSelectInput.Controls.Add(this.sysTextBoxSelectedFilePath);
            this.sysGroupBoxSelectInput.Controls.Add(this.sysLabelSelectedFile);
            this.sysGroupBoxSelectInput.Controls.Add(this.sysRadioButtonFind);
            this.sysGroupBoxSelectInput.Controls.Add(this.sysRadioButtonSelectFile);
            this.sysGroupBoxSelectInput.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBoxSelectInput.Location = new System.Drawing.Point(11, 3);
            this.sysGroupBoxSelectInput.Name = "sysGroupBoxSelectInput";
            this.sysGroupBoxSelectInput.Size = new System.Drawing.Size(511, 123);
            this.sysGroupBoxSelectInput.TabIndex = 1;
            this.sysGroupBoxSelectInput.TabStop = false;
            this.sysGroupBoxSelectInput.Text = "Input Type";
            // 
            // sysButton_Browse
            // 
            this.sysButton_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Browse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Browse.Location = new System.Drawing.Point(416, 86);
            this.sysButton_Browse.Name = "sysButton_Browse";
            this.sysButton_Browse.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Browse.TabIndex = 4;
            this.sysButton_Browse.Text = "Add";
            this.sysButton_Browse.UseCompatibleTextRendering = true;
            this.sysButton_Browse.UseVisualStyleBackColor = true;
            this.sysButton_Browse.Click += new System.EventHandler(this.sysButton_Browse_Click);
            // 
            // sysTextBoxSelectedFilePath
            // 
            this.sysTextBoxSelectedFilePath.Location = new System.Drawing.Point(26, 87);
            this.sysTextBoxSelectedFilePath.Name = "sysTextBoxSelectedFilePath";
            this.sysTextBoxSelectedFilePath.Size = new System.Drawing.Size(367, 22);
            this.sysTextBoxSelectedFilePath.TabIndex = 3;
            // 
            // sysLabelSelectedFile
            // 
            this.sysLabelSelectedFile.AutoSize = true;
            this.sysLabelSelectedFile.Location = new System.Drawing.Point(23, 62);
            this.sysLabelSelectedFile.Movable = false;
            this.sysLabelSelectedFile.Name = "sysLabelSelectedFile";
            this.sysLabelSelectedFile.Size = new System.Drawing.Size(106, 13);
            this.sysLabelSelectedFile.TabIndex = 2;
            this.sysLabelSelectedFile.Text = "Selected File Path : ";
            // 
            // sysRadioButtonFind
            // 
            this.sysRadioButtonFind.AutoSize = true;
            this.sysRadioButtonFind.Location = new System.Drawing.Point(316, 31);
            this.sysRadioButtonFind.Name = "sysRadioButtonFind";
            this.sysRadioButtonFind.Size = new System.Drawing.Size(48, 17);
            this.sysRadioButtonFind.TabIndex = 1;
            this.sysRadioButtonFind.Text = "Find";
            this.sysRadioButtonFind.UseVisualStyleBackColor = true;
            // 
            // sysRadioButtonSelectFile
            // 
            this.sysRadioButtonSelectFile.AutoSize = true;
            this.sysRadioButtonSelectFile.Checked = true;
            this.sysRadioButtonSelectFile.Location = new System.Drawing.Point(26, 31);
            this.sysRadioButtonSelectFile.Name = "sysRadioButtonSelectFile";
            this.sysRadioButtonSelectFile.Size = new System.Drawing.Size(70, 17);
            this.sysRadioButtonSelectFile.TabIndex = 0;
            this.sysRadioButtonSelectFile.TabStop = true;
            this.sysRadioButtonSelectFile.Text = "Scan File";
            this.sysRadioButtonSelectFile.UseVisualStyleBackColor = true;
            this.sysRadioButtonSelectFile.CheckedChanged += new System.EventHandler(this.sysRadioButtonSelectFile_CheckedChanged);
            // 
            // sysPanelFind
            // 
            this.sysPanelFind.Controls.Add(this.sysGroupBoxFindOptions);
            this.sysPanelFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFind.DoubleBuffer = false;
            this.sysPanelFind.IsCurledEdge = false;
            this.sysPanelFind.Location = new System.Drawing.Point(0, 135);
            this.sysPanelFind.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFind.Movable = false;
            this.sysPanelFind.Name = "sysPanelFind";
            this.sysPanelFind.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelFind.Size = new System.Drawing.Size(530, 111);
            this.sysPanelFind.TabIndex = 5;
            // 
            // sysGroupBoxFindOptions
            // 
            this.sysGroupBoxFindOptions.BackColor = System.Drawing.Color.White;
            this.sysGroupBoxFindOptions.Controls.Add(this.sysPictureBoxProcessing);
            this.sysGroupBoxFindOptions.Controls.Add(this.comboBoxDriveLst);
            this.sysGroupBoxFindOptions.Controls.Add(this.sysRadioButtonSelectedDriveSrch);
            this.sysGroupBoxFindOptions.Controls.Add(this.sysRadioButtonAllDriveSearch);
            this.sysGroupBoxFindOptions.Enabled = false;
            this.sysGroupBoxFindOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBoxFindOptions.Location = new System.Drawing.Point(11, 3);
            this.sysGroupBoxFindOptions.Name = "sysGroupBoxFindOptions";
            this.sysGroupBoxFindOptions.Size = new System.Drawing.Size(511, 101);
            this.sysGroupBoxFindOptions.TabIndex = 1;
            this.sysGroupBoxFindOptions.TabStop = false;
            this.sysGroupBoxFindOptions.Text = "Search Options";
            // 
            // sysPictureBoxProcessing
            // 
            this.sysPictureBoxProcessing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sysPictureBoxProcessing.Image = Properties.Resources.Processing2;
            this.sysPictureBoxProcessing.Location = new System.Drawing.Point(416, 25);
            this.sysPictureBoxProcessing.Name = "sysPictureBoxProcessing";
            this.sysPictureBoxProcessing.Size = new System.Drawing.Size(75, 59);
            this.sysPictureBoxProcessing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sysPictureBoxProcessing.TabIndex = 3;
            this.sysPictureBoxProcessing.TabStop = false;
            this.sysPictureBoxProcessing.Visible = false;
            // 
            // comboBoxDriveLst
            // 
            this.comboBoxDriveLst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDriveLst.Enabled = false;
            this.comboBoxDriveLst.FormattingEnabled = true;
            this.comboBoxDriveLst.Location = new System.Drawing.Point(316, 63);
            this.comboBoxDriveLst.Name = "comboBoxDriveLst";
            this.comboBoxDriveLst.Size = new System.Drawing.Size(77, 21);
            this.comboBoxDriveLst.TabIndex = 2;
            this.comboBoxDriveLst.SelectedIndexChanged += new System.EventHandler(this.comboBoxDriveLst_SelectedIndexChanged);
            // 
            // sysRadioButtonSelectedDriveSrch
            // 
            this.sysRadioButtonSelectedDriveSrch.AutoSize = true;
            this.sysRadioButtonSelectedDriveSrch.Location = new System.Drawing.Point(26, 63);
            this.sysRadioButtonSelectedDriveSrch.Name = "sysRadioButtonSelectedDriveSrch";
            this.sysRadioButtonSelectedDriveSrch.Size = new System.Drawing.Size(134, 17);
            this.sysRadioButtonSelectedDriveSrch.TabIndex = 1;
            this.sysRadioButtonSelectedDriveSrch.Text = "Selected Drive Search";
            this.sysRadioButtonSelectedDriveSrch.UseVisualStyleBackColor = true;
            this.sysRadioButtonSelectedDriveSrch.CheckedChanged += new System.EventHandler(this.sysRadioButtonSelectedDriveSrch_CheckedChanged);
            // 
            // sysRadioButtonAllDriveSearch
            // 
            this.sysRadioButtonAllDriveSearch.AutoSize = true;
            this.sysRadioButtonAllDriveSearch.Checked = true;
            this.sysRadioButtonAllDriveSearch.Location = new System.Drawing.Point(26, 25);
            this.sysRadioButtonAllDriveSearch.Name = "sysRadioButtonAllDriveSearch";
            this.sysRadioButtonAllDriveSearch.Size = new System.Drawing.Size(104, 17);
            this.sysRadioButtonAllDriveSearch.TabIndex = 0;
            this.sysRadioButtonAllDriveSearch.TabStop = true;
            this.sysRadioButtonAllDriveSearch.Text = "All Drive Search";
            this.sysRadioButtonAllDriveSearch.UseVisualStyleBackColor = true;
            // 
            // sysPanelTop
            // 
            this.sysPanelTop.BackgroundImage = Properties.Resources.TitleBack;
            this.sysPanelTop.Controls.Add(this.sysLabel_Title);
            this.sysPanelTop.Controls.Add(this.pictureBoxTitle);
            this.sysPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelTop.DoubleBuffer = false;
            this.sysPanelTop.IsCurledEdge = false;
            this.sysPanelTop.Location = new System.Drawing.Point(0, 0);
            this.sysPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelTop.Movable = true;
            this.sysPanelTop.Name = "sysPanelTop";
            this.sysPanelTop.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelTop.Size = new System.Drawing.Size(530, 33);
            this.sysPanelTop.TabIndex = 1;
            // 
            // sysLabel_Title
            // 
            this.sysLabel_Title.AutoSize = true;
            this.sysLabel_Title.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Title.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Title.Location = new System.Drawing.Point(32, 9);
            this.sysLabel_Title.Movable = true;
            this.sysLabel_Title.Name = "sysLabel_Title";
            this.sysLabel_Title.Size = new System.Drawing.Size(75, 15);
            this.sysLabel_Title.TabIndex = 70;
            this.sysLabel_Title.Text = "Select Input";
            // 
            // pictureBoxTitle
            // 
            this.pictureBoxTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTitle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTitle.Image")));
            this.pictureBoxTitle.Location = new System.Drawing.Point(8, 8);
            this.pictureBoxTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.Size = new System.Drawing.Size(20, 15);
            this.pictureBoxTitle.TabIndex = 69;
            this.pictureBoxTitle.TabStop = false;
            // 
            // sysPanelImageTYpe
            // 
            this.sysPanelImageTYpe.Controls.Add(this.sysGroupBoxInputImage);
            this.sysPanelImageTYpe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelImageTYpe.DoubleBuffer = false;
            this.sysPanelImageTYpe.IsCurledEdge = false;
            this.sysPanelImageTYpe.Location = new System.Drawing.Point(0, 33);
            this.sysPanelImageTYpe.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelImageTYpe.Movable = false;
            this.sysPanelImageTYpe.Name = "sysPanelImageTYpe";
            this.sysPanelImageTYpe.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelImageTYpe.Size = new System.Drawing.Size(530, 70);
            this.sysPanelImageTYpe.TabIndex = 2;
            // 
            // sysGroupBoxInputImage
            // 
            this.sysGroupBoxInputImage.BackColor = System.Drawing.Color.White;
            this.sysGroupBoxInputImage.Controls.Add(this.sysRadioButtonVhd);
            this.sysGroupBoxInputImage.Controls.Add(this.sysRadioButtonVmdk);
            this.sysGroupBoxInputImage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBoxInputImage.Location = new System.Drawing.Point(9, 3);
            this.sysGroupBoxInputImage.Name = "sysGroupBoxInputImage";
            this.sysGroupBoxInputImage.Size = new System.Drawing.Size(511, 65);
            this.sysGroupBoxInputImage.TabIndex = 0;
            this.sysGroupBoxInputImage.TabStop = false;
            this.sysGroupBoxInputImage.Text = "Image Type";
            // 
            // sysRadioButtonVhd
            // 
            this.sysRadioButtonVhd.AutoSize = true;
            this.sysRadioButtonVhd.Location = new System.Drawing.Point(318, 25);
            this.sysRadioButtonVhd.Name = "sysRadioButtonVhd";
            this.sysRadioButtonVhd.Size = new System.Drawing.Size(146, 17);
            this.sysRadioButtonVhd.TabIndex = 1;
            this.sysRadioButtonVhd.Text = ".vhd (Virtual Hard drive)";
            this.sysRadioButtonVhd.UseVisualStyleBackColor = true;
            // 
            // sysRadioButtonVmdk
            // 
            this.sysRadioButtonVmdk.AutoSize = true;
            this.sysRadioButtonVmdk.Checked = true;
            this.sysRadioButtonVmdk.Location = new System.Drawing.Point(26, 25);
            this.sysRadioButtonVmdk.Name = "sysRadioButtonVmdk";
            this.sysRadioButtonVmdk.Size = new System.Drawing.Size(106, 17);
            this.sysRadioButtonVmdk.TabIndex = 0;
            this.sysRadioButtonVmdk.TabStop = true;
            this.sysRadioButtonVmdk.Text = ".vmdk (VMware)";
            this.sysRadioButtonVmdk.UseVisualStyleBackColor = true;
            this.sysRadioButtonVmdk.CheckedChanged += new System.EventHandler(this.sysRadioButtonVmdk_CheckedChanged);
            // 
            // pnlBase
            // 
            this.pnlBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBase.Controls.Add(this.sysTableLayoutPanelMain);
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBase.Location = new System.Drawing.Point(0, 0);
            this.pnlBase.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(532, 570);
            this.pnlBase.TabIndex = 1;
            // 
            // AddFileForFileSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 570);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFileForFileSystem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelBottom.ResumeLayout(false);
            this.sysTableLayoutPanelMiddle.ResumeLayout(false);
            this.sysPanelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewFilesList)).EndInit();
            this.sysPanelSelectInput.ResumeLayout(false);
            this.sysGroupBoxSelectInput.ResumeLayout(false);
            this.sysGroupBoxSelectInput.PerformLayout();
            this.sysPanelFind.ResumeLayout(false);
            this.sysGroupBoxFindOptions.ResumeLayout(false);
            this.sysGroupBoxFindOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxProcessing)).EndInit();
            this.sysPanelTop.ResumeLayout(false);
            this.sysPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.sysPanelImageTYpe.ResumeLayout(false);
            this.sysGroupBoxInputImage.ResumeLayout(false);
            this.sysGroupBoxInputImage.PerformLayout();
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMiddle;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelTop;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_Title;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelImageTYpe;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelSelectInput;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelGrid;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelFind;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelBottom;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBoxInputImage;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButtonVmdk;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButtonVhd;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBoxSelectInput;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButtonFind;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButtonSelectFile;
        private GalneVan.Tools.SysButton.SysLabel sysLabelSelectedFile;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxSelectedFilePath;
        private GalneVan.Tools.SysButton.SysButton sysButton_Browse;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBoxFindOptions;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButtonSelectedDriveSrch;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButtonAllDriveSearch;
        private System.Windows.Forms.ComboBox comboBoxDriveLst;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridViewFilesList;
        private GalneVan.Tools.SysButton.SysButton sysButtonScan;
        private GalneVan.Tools.SysButton.SysButton sysButtonCancel;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBoxProcessing;
        private System.Windows.Forms.Panel pnlBase;
    }
}
