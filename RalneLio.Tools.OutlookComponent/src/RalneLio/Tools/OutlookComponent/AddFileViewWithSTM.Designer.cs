namespace RalneLio.Tools.OutlookComponent
{
	partial class AddFileViewWithSTM
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel tableLayout_Main;
        private GalneVan.Tools.SysPanel.SysPanel pnlFooter;
        private GalneVan.Tools.SysButton.SysButton btnCancel;
        private GalneVan.Tools.SysButton.SysButton btnAddFile;
        private GalneVan.Tools.SysPanel.SysPanel pnlBody;
        private GalneVan.Tools.SysPanel.SysPanel pnlBrowse;
        private GalneVan.Tools.SysButton.SysButton btnBrowseEDB;
        private GalneVan.Tools.SysPanel.SysPanel pnlSelectFile;
        private GalneVan.Tools.SysButton.SysLabel lblSelectEDBFile;
        private GalneVan.Tools.SysPanel.SysPanel pnltxtSelectedFilePath;
        private GalneVan.Tools.SysTableLayout.SysTextBox txtSelectedFilePathEDB;
        private GalneVan.Tools.SysPanel.SysPanel pnlScanModeOptions;
        private GalneVan.Tools.SysButton.SysLabel labelAdvanceModeDescription;
        private GalneVan.Tools.SysButton.SysLabel labelQuickModeDescription;
        private GalneVan.Tools.SysRadioButton.SysRadioButton radioButton_Quick;
        private GalneVan.Tools.SysRadioButton.SysRadioButton radioButton_Advance;
        private GalneVan.Tools.SysPanel.SysPanel pnlScanModes;
        private GalneVan.Tools.SysButton.SysLabel lblScanMode;
        private GalneVan.Tools.SysPanel.SysPanel pnlHeader;
        private GalneVan.Tools.SysButton.SysLabel lblHeader;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel tableLayout_Modes;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysButton.SysLabel lblSelectSTMFile;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel2;
        private GalneVan.Tools.SysTableLayout.SysTextBox txtSelectedFilePathSTM;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel3;
        private GalneVan.Tools.SysButton.SysButton btnBrowseSTM;
        private GalneVan.Tools.SysButton.SysLabel lblSelectSTMFileDesc;
        private System.Windows.Forms.PictureBox pictureBox1;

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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFileViewWithSTM));
            this.tableLayout_Main = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.pnlHeader = new GalneVan.Tools.SysPanel.SysPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblHeader = new GalneVan.Tools.SysButton.SysLabel();
            this.pnlFooter = new GalneVan.Tools.SysPanel.SysPanel();
            this.btnCancel = new GalneVan.Tools.SysButton.SysButton();
            this.btnAddFile = new GalneVan.Tools.SysButton.SysButton();
            this.pnlBody = new GalneVan.Tools.SysPanel.SysPanel();
            this.tableLayout_Modes = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel3 = new GalneVan.Tools.SysPanel.SysPanel();
            this.btnBrowseSTM = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanel2 = new GalneVan.Tools.SysPanel.SysPanel();
            this.txtSelectedFilePathSTM = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.lblSelectSTMFileDesc = new GalneVan.Tools.SysButton.SysLabel();
            this.lblSelectSTMFile = new GalneVan.Tools.SysButton.SysLabel();
            this.pnltxtSelectedFilePath = new GalneVan.Tools.SysPanel.SysPanel();
            this.txtSelectedFilePathEDB = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.pnlScanModeOptions = new GalneVan.Tools.SysPanel.SysPanel();
            this.labelAdvanceModeDescription = new GalneVan.Tools.SysButton.SysLabel();
            this.labelQuickModeDescription = new GalneVan.Tools.SysButton.SysLabel();
            this.radioButton_Quick = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.radioButton_Advance = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.pnlBrowse = new GalneVan.Tools.SysPanel.SysPanel();
            this.btnBrowseEDB = new GalneVan.Tools.SysButton.SysButton();
            this.pnlScanModes = new GalneVan.Tools.SysPanel.SysPanel();
            this.lblScanMode = new GalneVan.Tools.SysButton.SysLabel();
            this.pnlSelectFile = new GalneVan.Tools.SysPanel.SysPanel();
            this.lblSelectEDBFile = new GalneVan.Tools.SysButton.SysLabel();
            this.tableLayout_Main.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.tableLayout_Modes.SuspendLayout();
            this.sysPanel3.SuspendLayout();
            this.sysPanel2.SuspendLayout();
            this.sysPanel1.SuspendLayout();
            this.pnltxtSelectedFilePath.SuspendLayout();
            this.pnlScanModeOptions.SuspendLayout();
            this.pnlBrowse.SuspendLayout();
            this.pnlScanModes.SuspendLayout();
            this.pnlSelectFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout_Main
            // 
            this.tableLayout_Main.ColumnCount = 1;
            this.tableLayout_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Main.Controls.Add(this.pnlHeader, 0, 0);
            this.tableLayout_Main.Controls.Add(this.pnlFooter, 0, 2);
            this.tableLayout_Main.Controls.Add(this.pnlBody, 0, 1);
            this.tableLayout_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Main.Name = "tableLayout_Main";
            this.tableLayout_Main.RowCount = 3;
            this.tableLayout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayout_Main.Size = new System.Drawing.Size(543, 179);
            this.tableLayout_Main.TabIndex = 1;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeader.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.pnlHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHeader.Controls.Add(this.pictureBox1);
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.DoubleBuffer = false;
            this.pnlHeader.IsCurledEdge = false;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Movable = true;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlHeader.Size = new System.Drawing.Size(543, 25);
            this.pnlHeader.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 5);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 15);
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.White;
            this.lblHeader.Location = new System.Drawing.Point(20, 5);
            this.lblHeader.Movable = true;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(64, 15);
            this.lblHeader.TabIndex = 66;
            this.lblHeader.Text = "Select File";
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFooter.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.pnlFooter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Controls.Add(this.btnAddFile);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFooter.DoubleBuffer = false;
            this.pnlFooter.IsCurledEdge = false;
            this.pnlFooter.Location = new System.Drawing.Point(0, 147);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFooter.Movable = false;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlFooter.Size = new System.Drawing.Size(543, 32);
            this.pnlFooter.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnCancel.Location = new System.Drawing.Point(456, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAddFile
            // 
            this.btnAddFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddFile.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnAddFile.Location = new System.Drawing.Point(373, 5);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(75, 23);
            this.btnAddFile.TabIndex = 2;
            this.btnAddFile.Text = "Add";
            this.btnAddFile.UseVisualStyleBackColor = false;
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tableLayout_Main.SetColumnSpan(this.pnlBody, 2);
            this.pnlBody.Controls.Add(this.tableLayout_Modes);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.DoubleBuffer = false;
            this.pnlBody.IsCurledEdge = false;
            this.pnlBody.Location = new System.Drawing.Point(0, 25);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBody.Movable = false;
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlBody.Size = new System.Drawing.Size(543, 122);
            this.pnlBody.TabIndex = 2;
            // 
            // tableLayout_Modes
            // 
            this.tableLayout_Modes.ColumnCount = 3;
            this.tableLayout_Modes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.25F));
            this.tableLayout_Modes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.75F));
            this.tableLayout_Modes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayout_Modes.Controls.Add(this.sysPanel3, 2, 1);
            this.tableLayout_Modes.Controls.Add(this.sysPanel2, 1, 1);
            this.tableLayout_Modes.Controls.Add(this.sysPanel1, 0, 1);
            this.tableLayout_Modes.Controls.Add(this.pnltxtSelectedFilePath, 1, 0);
            this.tableLayout_Modes.Controls.Add(this.pnlScanModeOptions, 1, 2);
            this.tableLayout_Modes.Controls.Add(this.pnlBrowse, 2, 0);
            this.tableLayout_Modes.Controls.Add(this.pnlScanModes, 0, 2);
            this.tableLayout_Modes.Controls.Add(this.pnlSelectFile, 0, 0);
            this.tableLayout_Modes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Modes.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Modes.Name = "tableLayout_Modes";
            this.tableLayout_Modes.RowCount = 3;
            this.tableLayout_Modes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.89874F));
            this.tableLayout_Modes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.10126F));
            this.tableLayout_Modes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayout_Modes.Size = new System.Drawing.Size(543, 122);
            this.tableLayout_Modes.TabIndex = 13;
            // 
            // sysPanel3
            // 
            this.sysPanel3.Controls.Add(this.btnBrowseSTM);
            this.sysPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel3.DoubleBuffer = false;
            this.sysPanel3.IsCurledEdge = false;
            this.sysPanel3.Location = new System.Drawing.Point(417, 41);
            this.sysPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel3.Movable = false;
            this.sysPanel3.Name = "sysPanel3";
            this.sysPanel3.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel3.Size = new System.Drawing.Size(126, 38);
            this.sysPanel3.TabIndex = 15;
            // 
            // btnBrowseSTM
            // 
            this.btnBrowseSTM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseSTM.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowseSTM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseSTM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseSTM.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnBrowseSTM.Location = new System.Drawing.Point(39, 7);
            this.btnBrowseSTM.Name = "btnBrowseSTM";
            this.btnBrowseSTM.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseSTM.TabIndex = 2;
            this.btnBrowseSTM.Text = "Browse";
            this.btnBrowseSTM.UseVisualStyleBackColor = false;
            this.btnBrowseSTM.Click += new System.EventHandler(this.btnBrowseSTM_Click);
            // 
            // sysPanel2
            // 
            this.sysPanel2.Controls.Add(this.txtSelectedFilePathSTM);
            this.sysPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel2.DoubleBuffer = false;
            this.sysPanel2.IsCurledEdge = false;
            this.sysPanel2.Location = new System.Drawing.Point(130, 41);
            this.sysPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel2.Movable = false;
            this.sysPanel2.Name = "sysPanel2";
            this.sysPanel2.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel2.Size = new System.Drawing.Size(287, 38);
            this.sysPanel2.TabIndex = 14;
            // 
            // txtSelectedFilePathSTM
            // 
            this.txtSelectedFilePathSTM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectedFilePathSTM.BackColor = System.Drawing.Color.White;
            this.txtSelectedFilePathSTM.Location = new System.Drawing.Point(25, 7);
            this.txtSelectedFilePathSTM.Name = "txtSelectedFilePathSTM";
            this.txtSelectedFilePathSTM.ReadOnly = true;
            this.txtSelectedFilePathSTM.Size = new System.Drawing.Size(254, 22);
            this.txtSelectedFilePathSTM.TabIndex = 1;
            // 
            // sysPanel1
            // 
            this.sysPanel1.Controls.Add(this.lblSelectSTMFileDesc);
            this.sysPanel1.Controls.Add(this.lblSelectSTMFile);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(0, 41);
            this.sysPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel1.Size = new System.Drawing.Size(130, 38);
            this.sysPanel1.TabIndex = 13;
            // 
            // lblSelectSTMFileDesc
            // 
            this.lblSelectSTMFileDesc.AutoSize = true;
            this.lblSelectSTMFileDesc.ForeColor = System.Drawing.Color.Red;
            this.lblSelectSTMFileDesc.Location = new System.Drawing.Point(51, 24);
            this.lblSelectSTMFileDesc.Movable = false;
            this.lblSelectSTMFileDesc.Name = "lblSelectSTMFileDesc";
            this.lblSelectSTMFileDesc.Size = new System.Drawing.Size(76, 13);
            this.lblSelectSTMFileDesc.TabIndex = 2;
            this.lblSelectSTMFileDesc.Text = "(If applicable)";
            // 
            // lblSelectSTMFile
            // 
            this.lblSelectSTMFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSelectSTMFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectSTMFile.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblSelectSTMFile.Location = new System.Drawing.Point(53, 10);
            this.lblSelectSTMFile.Movable = false;
            this.lblSelectSTMFile.Name = "lblSelectSTMFile";
            this.lblSelectSTMFile.Size = new System.Drawing.Size(74, 23);
            this.lblSelectSTMFile.TabIndex = 8;
            this.lblSelectSTMFile.Text = "STM File :";
            this.lblSelectSTMFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnltxtSelectedFilePath
            // 
            this.pnltxtSelectedFilePath.Controls.Add(this.txtSelectedFilePathEDB);
            this.pnltxtSelectedFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnltxtSelectedFilePath.DoubleBuffer = false;
            this.pnltxtSelectedFilePath.IsCurledEdge = false;
            this.pnltxtSelectedFilePath.Location = new System.Drawing.Point(130, 0);
            this.pnltxtSelectedFilePath.Margin = new System.Windows.Forms.Padding(0);
            this.pnltxtSelectedFilePath.Movable = false;
            this.pnltxtSelectedFilePath.Name = "pnltxtSelectedFilePath";
            this.pnltxtSelectedFilePath.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnltxtSelectedFilePath.Size = new System.Drawing.Size(287, 41);
            this.pnltxtSelectedFilePath.TabIndex = 11;
            // 
            // txtSelectedFilePathEDB
            // 
            this.txtSelectedFilePathEDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectedFilePathEDB.BackColor = System.Drawing.Color.White;
            this.txtSelectedFilePathEDB.Location = new System.Drawing.Point(25, 15);
            this.txtSelectedFilePathEDB.Name = "txtSelectedFilePathEDB";
            this.txtSelectedFilePathEDB.ReadOnly = true;
            this.txtSelectedFilePathEDB.Size = new System.Drawing.Size(254, 22);
            this.txtSelectedFilePathEDB.TabIndex = 1;
            // 
            // pnlScanModeOptions
            // 
            this.pnlScanModeOptions.Controls.Add(this.labelAdvanceModeDescription);
            this.pnlScanModeOptions.Controls.Add(this.labelQuickModeDescription);
            this.pnlScanModeOptions.Controls.Add(this.radioButton_Quick);
            this.pnlScanModeOptions.Controls.Add(this.radioButton_Advance);
            this.pnlScanModeOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanModeOptions.DoubleBuffer = false;
            this.pnlScanModeOptions.IsCurledEdge = false;
            this.pnlScanModeOptions.Location = new System.Drawing.Point(130, 79);
            this.pnlScanModeOptions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScanModeOptions.Movable = false;
            this.pnlScanModeOptions.Name = "pnlScanModeOptions";
            this.pnlScanModeOptions.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlScanModeOptions.Size = new System.Drawing.Size(287, 43);
            this.pnlScanModeOptions.TabIndex = 10;
            // 
            // labelAdvanceModeDescription
            // 
            this.labelAdvanceModeDescription.AutoSize = true;
            this.labelAdvanceModeDescription.ForeColor = System.Drawing.Color.MediumBlue;
            this.labelAdvanceModeDescription.Location = new System.Drawing.Point(79, 30);
            this.labelAdvanceModeDescription.Movable = false;
            this.labelAdvanceModeDescription.Name = "labelAdvanceModeDescription";
            this.labelAdvanceModeDescription.Size = new System.Drawing.Size(0, 13);
            this.labelAdvanceModeDescription.TabIndex = 15;
            this.labelAdvanceModeDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelQuickModeDescription
            // 
            this.labelQuickModeDescription.AutoSize = true;
            this.labelQuickModeDescription.ForeColor = System.Drawing.Color.MediumBlue;
            this.labelQuickModeDescription.Location = new System.Drawing.Point(79, 6);
            this.labelQuickModeDescription.Movable = false;
            this.labelQuickModeDescription.Name = "labelQuickModeDescription";
            this.labelQuickModeDescription.Size = new System.Drawing.Size(0, 13);
            this.labelQuickModeDescription.TabIndex = 14;
            this.labelQuickModeDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButton_Quick
            // 
            this.radioButton_Quick.AutoSize = true;
            this.radioButton_Quick.Checked = true;
            this.radioButton_Quick.Location = new System.Drawing.Point(25, 9);
            this.radioButton_Quick.Name = "radioButton_Quick";
            this.radioButton_Quick.Size = new System.Drawing.Size(55, 17);
            this.radioButton_Quick.TabIndex = 6;
            this.radioButton_Quick.TabStop = true;
            this.radioButton_Quick.Text = "Quick";
            this.radioButton_Quick.UseVisualStyleBackColor = true;
            // 
            // radioButton_Advance
            // 
            this.radioButton_Advance.AutoSize = true;
            this.radioButton_Advance.Location = new System.Drawing.Point(104, 9);
            this.radioButton_Advance.Name = "radioButton_Advance";
            this.radioButton_Advance.Size = new System.Drawing.Size(68, 17);
            this.radioButton_Advance.TabIndex = 7;
            this.radioButton_Advance.Text = "Advance";
            this.radioButton_Advance.UseVisualStyleBackColor = true;
            // 
            // pnlBrowse
            // 
            this.pnlBrowse.Controls.Add(this.btnBrowseEDB);
            this.pnlBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBrowse.DoubleBuffer = false;
            this.pnlBrowse.IsCurledEdge = false;
            this.pnlBrowse.Location = new System.Drawing.Point(417, 0);
            this.pnlBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBrowse.Movable = false;
            this.pnlBrowse.Name = "pnlBrowse";
            this.pnlBrowse.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlBrowse.Size = new System.Drawing.Size(126, 41);
            this.pnlBrowse.TabIndex = 10;
            // 
            // btnBrowseEDB
            // 
            this.btnBrowseEDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseEDB.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowseEDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseEDB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseEDB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnBrowseEDB.Location = new System.Drawing.Point(39, 14);
            this.btnBrowseEDB.Name = "btnBrowseEDB";
            this.btnBrowseEDB.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseEDB.TabIndex = 2;
            this.btnBrowseEDB.Text = "Browse";
            this.btnBrowseEDB.UseVisualStyleBackColor = false;
            this.btnBrowseEDB.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // pnlScanModes
            // 
            this.pnlScanModes.Controls.Add(this.lblScanMode);
            this.pnlScanModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanModes.DoubleBuffer = false;
            this.pnlScanModes.IsCurledEdge = false;
            this.pnlScanModes.Location = new System.Drawing.Point(0, 79);
            this.pnlScanModes.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScanModes.Movable = false;
            this.pnlScanModes.Name = "pnlScanModes";
            this.pnlScanModes.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlScanModes.Size = new System.Drawing.Size(130, 43);
            this.pnlScanModes.TabIndex = 12;
            // 
            // lblScanMode
            // 
            this.lblScanMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblScanMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanMode.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblScanMode.Location = new System.Drawing.Point(40, 11);
            this.lblScanMode.Movable = false;
            this.lblScanMode.Name = "lblScanMode";
            this.lblScanMode.Size = new System.Drawing.Size(87, 23);
            this.lblScanMode.TabIndex = 3;
            this.lblScanMode.Text = "Scan Mode :";
            this.lblScanMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlSelectFile
            // 
            this.pnlSelectFile.Controls.Add(this.lblSelectEDBFile);
            this.pnlSelectFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectFile.DoubleBuffer = false;
            this.pnlSelectFile.IsCurledEdge = false;
            this.pnlSelectFile.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectFile.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelectFile.Movable = false;
            this.pnlSelectFile.Name = "pnlSelectFile";
            this.pnlSelectFile.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlSelectFile.Size = new System.Drawing.Size(130, 41);
            this.pnlSelectFile.TabIndex = 0;
            // 
            // lblSelectEDBFile
            // 
            this.lblSelectEDBFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSelectEDBFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectEDBFile.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblSelectEDBFile.Location = new System.Drawing.Point(53, 19);
            this.lblSelectEDBFile.Movable = false;
            this.lblSelectEDBFile.Name = "lblSelectEDBFile";
            this.lblSelectEDBFile.Size = new System.Drawing.Size(74, 23);
            this.lblSelectEDBFile.TabIndex = 8;
            this.lblSelectEDBFile.Text = "EDB File :";
            this.lblSelectEDBFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // AddFileViewWithSTM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 179);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayout_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFileViewWithSTM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.tableLayout_Main.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.tableLayout_Modes.ResumeLayout(false);
            this.sysPanel3.ResumeLayout(false);
            this.sysPanel2.ResumeLayout(false);
            this.sysPanel2.PerformLayout();
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel1.PerformLayout();
            this.pnltxtSelectedFilePath.ResumeLayout(false);
            this.pnltxtSelectedFilePath.PerformLayout();
            this.pnlScanModeOptions.ResumeLayout(false);
            this.pnlScanModeOptions.PerformLayout();
            this.pnlBrowse.ResumeLayout(false);
            this.pnlScanModes.ResumeLayout(false);
            this.pnlSelectFile.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

    }

}
