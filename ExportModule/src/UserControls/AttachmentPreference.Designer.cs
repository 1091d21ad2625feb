namespace ExportModule.UserControls
{
    partial class AttachmentPreference
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grbMargine = new System.Windows.Forms.GroupBox();
            this.sysAttachmentgroupBox = new GalneVan.Tools.SysGroupBox.SysGroupBox();
            this.sysCheckCsv = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckMdb = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckDib = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckHtm = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckPptx = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckTiff = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysChecktif = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckGif = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckBmp = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckPng = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckJpeg = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckRtf = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckDocx = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckXlsx = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysEmlCheck = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysMsgCheck = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckAccdb = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysHtmlCheck = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysLblError = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysAttachfilter = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysTextCheck = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysPptCheck = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckJpg = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysDocCheck = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysCheckXls = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.syspdfcheck = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.tblPanelAttachNamingConv = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.sysLabel1 = new GalneVan.Tools.SysLabel.SysLabel();
            this.cmbAttachNamingConvention = new System.Windows.Forms.ComboBox();
            this.chbx_CreateAttachFolder = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rdb_AttachmentAsPin = new System.Windows.Forms.RadioButton();
            this.sysLblEmbedAtt = new GalneVan.Tools.SysLabel.SysLabel();
            this.rdb_SaveOnDisk = new System.Windows.Forms.RadioButton();
            this.rdb_AppendAtt = new System.Windows.Forms.RadioButton();
            this.sysLblAppendAtt = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLblSaveAtt = new GalneVan.Tools.SysLabel.SysLabel();
            this.attachmentPreferenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.grbMargine.SuspendLayout();
            this.sysAttachmentgroupBox.SuspendLayout();
            this.tblPanelAttachNamingConv.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentPreferenceBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grbMargine);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(629, 351);
            this.panel1.TabIndex = 0;
            // 
            // grbMargine
            // 
            this.grbMargine.Controls.Add(this.sysAttachmentgroupBox);
            this.grbMargine.Controls.Add(this.tblPanelAttachNamingConv);
            this.grbMargine.Controls.Add(this.tableLayoutPanel1);
            this.grbMargine.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbMargine.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbMargine.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grbMargine.Location = new System.Drawing.Point(0, 0);
            this.grbMargine.Margin = new System.Windows.Forms.Padding(0);
            this.grbMargine.Name = "grbMargine";
            this.grbMargine.Size = new System.Drawing.Size(629, 416);
            this.grbMargine.TabIndex = 5;
            this.grbMargine.TabStop = false;
            this.grbMargine.Text = "Attachment Settings";
            // 
            // sysAttachmentgroupBox
            // 
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckCsv);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckMdb);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckDib);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckHtm);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckPptx);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckTiff);
            this.sysAttachmentgroupBox.Controls.Add(this.sysChecktif);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckGif);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckBmp);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckPng);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckJpeg);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckRtf);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckDocx);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckXlsx);
            this.sysAttachmentgroupBox.Controls.Add(this.sysEmlCheck);
            this.sysAttachmentgroupBox.Controls.Add(this.sysMsgCheck);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckAccdb);
            this.sysAttachmentgroupBox.Controls.Add(this.sysHtmlCheck);
            this.sysAttachmentgroupBox.Controls.Add(this.sysLblError);
            this.sysAttachmentgroupBox.Controls.Add(this.sysAttachfilter);
            this.sysAttachmentgroupBox.Controls.Add(this.sysTextCheck);
            this.sysAttachmentgroupBox.Controls.Add(this.sysPptCheck);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckJpg);
            this.sysAttachmentgroupBox.Controls.Add(this.sysDocCheck);
            this.sysAttachmentgroupBox.Controls.Add(this.sysCheckXls);
            this.sysAttachmentgroupBox.Controls.Add(this.syspdfcheck);
            this.sysAttachmentgroupBox.GroupBoxBorderColor = System.Drawing.Color.Empty;
            this.sysAttachmentgroupBox.Location = new System.Drawing.Point(50, 187);
            this.sysAttachmentgroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysAttachmentgroupBox.Name = "sysAttachmentgroupBox";
            this.sysAttachmentgroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysAttachmentgroupBox.Size = new System.Drawing.Size(562, 142);
            this.sysAttachmentgroupBox.TabIndex = 2;
            this.sysAttachmentgroupBox.TabStop = false;
            this.sysAttachmentgroupBox.Visible = false;
            this.sysAttachmentgroupBox.Validated += new System.EventHandler(this.sysAttachmentgroupBox_Validated);
            // 
            // sysCheckCsv
            // 
            this.sysCheckCsv.AutoSize = true;
            this.sysCheckCsv.Checked = true;
            this.sysCheckCsv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckCsv.Enabled = false;
            this.sysCheckCsv.Location = new System.Drawing.Point(483, 105);
            this.sysCheckCsv.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckCsv.Name = "sysCheckCsv";
            this.sysCheckCsv.Size = new System.Drawing.Size(47, 17);
            this.sysCheckCsv.TabIndex = 25;
            this.sysCheckCsv.Text = "CSV";
            this.sysCheckCsv.UseVisualStyleBackColor = true;
            this.sysCheckCsv.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckMdb
            // 
            this.sysCheckMdb.AutoSize = true;
            this.sysCheckMdb.Checked = true;
            this.sysCheckMdb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckMdb.Enabled = false;
            this.sysCheckMdb.Location = new System.Drawing.Point(115, 105);
            this.sysCheckMdb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckMdb.Name = "sysCheckMdb";
            this.sysCheckMdb.Size = new System.Drawing.Size(51, 17);
            this.sysCheckMdb.TabIndex = 24;
            this.sysCheckMdb.Text = "MDB";
            this.sysCheckMdb.UseVisualStyleBackColor = true;
            this.sysCheckMdb.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckDib
            // 
            this.sysCheckDib.AutoSize = true;
            this.sysCheckDib.Checked = true;
            this.sysCheckDib.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckDib.Enabled = false;
            this.sysCheckDib.Location = new System.Drawing.Point(199, 80);
            this.sysCheckDib.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckDib.Name = "sysCheckDib";
            this.sysCheckDib.Size = new System.Drawing.Size(46, 17);
            this.sysCheckDib.TabIndex = 23;
            this.sysCheckDib.Text = "DIB";
            this.sysCheckDib.UseVisualStyleBackColor = true;
            this.sysCheckDib.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckHtm
            // 
            this.sysCheckHtm.AutoSize = true;
            this.sysCheckHtm.Checked = true;
            this.sysCheckHtm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckHtm.Enabled = false;
            this.sysCheckHtm.Location = new System.Drawing.Point(33, 105);
            this.sysCheckHtm.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckHtm.Name = "sysCheckHtm";
            this.sysCheckHtm.Size = new System.Drawing.Size(51, 17);
            this.sysCheckHtm.TabIndex = 22;
            this.sysCheckHtm.Text = "HTM";
            this.sysCheckHtm.UseVisualStyleBackColor = true;
            this.sysCheckHtm.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckPptx
            // 
            this.sysCheckPptx.AutoSize = true;
            this.sysCheckPptx.Checked = true;
            this.sysCheckPptx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckPptx.Enabled = false;
            this.sysCheckPptx.Location = new System.Drawing.Point(392, 80);
            this.sysCheckPptx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckPptx.Name = "sysCheckPptx";
            this.sysCheckPptx.Size = new System.Drawing.Size(54, 17);
            this.sysCheckPptx.TabIndex = 21;
            this.sysCheckPptx.Text = "PPTX";
            this.sysCheckPptx.UseVisualStyleBackColor = true;
            this.sysCheckPptx.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckTiff
            // 
            this.sysCheckTiff.AutoSize = true;
            this.sysCheckTiff.Checked = true;
            this.sysCheckTiff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckTiff.Enabled = false;
            this.sysCheckTiff.Location = new System.Drawing.Point(115, 80);
            this.sysCheckTiff.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckTiff.Name = "sysCheckTiff";
            this.sysCheckTiff.Size = new System.Drawing.Size(50, 17);
            this.sysCheckTiff.TabIndex = 20;
            this.sysCheckTiff.Text = "TIFF";
            this.sysCheckTiff.UseVisualStyleBackColor = true;
            this.sysCheckTiff.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysChecktif
            // 
            this.sysChecktif.AutoSize = true;
            this.sysChecktif.Checked = true;
            this.sysChecktif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysChecktif.Enabled = false;
            this.sysChecktif.Location = new System.Drawing.Point(33, 80);
            this.sysChecktif.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysChecktif.Name = "sysChecktif";
            this.sysChecktif.Size = new System.Drawing.Size(44, 17);
            this.sysChecktif.TabIndex = 19;
            this.sysChecktif.Text = "TIF";
            this.sysChecktif.UseVisualStyleBackColor = true;
            this.sysChecktif.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckGif
            // 
            this.sysCheckGif.AutoSize = true;
            this.sysCheckGif.Checked = true;
            this.sysCheckGif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckGif.Enabled = false;
            this.sysCheckGif.Location = new System.Drawing.Point(299, 54);
            this.sysCheckGif.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckGif.Name = "sysCheckGif";
            this.sysCheckGif.Size = new System.Drawing.Size(45, 17);
            this.sysCheckGif.TabIndex = 18;
            this.sysCheckGif.Text = "GIF";
            this.sysCheckGif.UseVisualStyleBackColor = true;
            this.sysCheckGif.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckBmp
            // 
            this.sysCheckBmp.AutoSize = true;
            this.sysCheckBmp.Checked = true;
            this.sysCheckBmp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckBmp.Enabled = false;
            this.sysCheckBmp.Location = new System.Drawing.Point(483, 54);
            this.sysCheckBmp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckBmp.Name = "sysCheckBmp";
            this.sysCheckBmp.Size = new System.Drawing.Size(50, 17);
            this.sysCheckBmp.TabIndex = 17;
            this.sysCheckBmp.Text = "BMP";
            this.sysCheckBmp.UseVisualStyleBackColor = true;
            this.sysCheckBmp.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckPng
            // 
            this.sysCheckPng.AutoSize = true;
            this.sysCheckPng.Checked = true;
            this.sysCheckPng.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckPng.Enabled = false;
            this.sysCheckPng.Location = new System.Drawing.Point(392, 54);
            this.sysCheckPng.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckPng.Name = "sysCheckPng";
            this.sysCheckPng.Size = new System.Drawing.Size(48, 17);
            this.sysCheckPng.TabIndex = 16;
            this.sysCheckPng.Text = "PNG";
            this.sysCheckPng.UseVisualStyleBackColor = true;
            this.sysCheckPng.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckJpeg
            // 
            this.sysCheckJpeg.AutoSize = true;
            this.sysCheckJpeg.Checked = true;
            this.sysCheckJpeg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckJpeg.Enabled = false;
            this.sysCheckJpeg.Location = new System.Drawing.Point(199, 54);
            this.sysCheckJpeg.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckJpeg.Name = "sysCheckJpeg";
            this.sysCheckJpeg.Size = new System.Drawing.Size(53, 17);
            this.sysCheckJpeg.TabIndex = 15;
            this.sysCheckJpeg.Text = "JPEG";
            this.sysCheckJpeg.UseVisualStyleBackColor = true;
            this.sysCheckJpeg.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckRtf
            // 
            this.sysCheckRtf.AutoSize = true;
            this.sysCheckRtf.Checked = true;
            this.sysCheckRtf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckRtf.Enabled = false;
            this.sysCheckRtf.Location = new System.Drawing.Point(483, 26);
            this.sysCheckRtf.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckRtf.Name = "sysCheckRtf";
            this.sysCheckRtf.Size = new System.Drawing.Size(47, 17);
            this.sysCheckRtf.TabIndex = 14;
            this.sysCheckRtf.Text = "RTF";
            this.sysCheckRtf.UseVisualStyleBackColor = true;
            this.sysCheckRtf.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckDocx
            // 
            this.sysCheckDocx.AutoSize = true;
            this.sysCheckDocx.Checked = true;
            this.sysCheckDocx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckDocx.Enabled = false;
            this.sysCheckDocx.Location = new System.Drawing.Point(392, 26);
            this.sysCheckDocx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckDocx.Name = "sysCheckDocx";
            this.sysCheckDocx.Size = new System.Drawing.Size(56, 17);
            this.sysCheckDocx.TabIndex = 13;
            this.sysCheckDocx.Text = "DOCX";
            this.sysCheckDocx.UseVisualStyleBackColor = true;
            this.sysCheckDocx.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckXlsx
            // 
            this.sysCheckXlsx.AutoSize = true;
            this.sysCheckXlsx.Checked = true;
            this.sysCheckXlsx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckXlsx.Enabled = false;
            this.sysCheckXlsx.Location = new System.Drawing.Point(199, 26);
            this.sysCheckXlsx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckXlsx.Name = "sysCheckXlsx";
            this.sysCheckXlsx.Size = new System.Drawing.Size(53, 17);
            this.sysCheckXlsx.TabIndex = 12;
            this.sysCheckXlsx.Text = "XLSX";
            this.sysCheckXlsx.UseVisualStyleBackColor = true;
            this.sysCheckXlsx.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysEmlCheck
            // 
            this.sysEmlCheck.AutoSize = true;
            this.sysEmlCheck.Checked = true;
            this.sysEmlCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysEmlCheck.Enabled = false;
            this.sysEmlCheck.Location = new System.Drawing.Point(392, 105);
            this.sysEmlCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysEmlCheck.Name = "sysEmlCheck";
            this.sysEmlCheck.Size = new System.Drawing.Size(48, 17);
            this.sysEmlCheck.TabIndex = 11;
            this.sysEmlCheck.Text = "EML";
            this.sysEmlCheck.UseVisualStyleBackColor = true;
            this.sysEmlCheck.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysMsgCheck
            // 
            this.sysMsgCheck.AutoSize = true;
            this.sysMsgCheck.Checked = true;
            this.sysMsgCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysMsgCheck.Enabled = false;
            this.sysMsgCheck.Location = new System.Drawing.Point(299, 105);
            this.sysMsgCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysMsgCheck.Name = "sysMsgCheck";
            this.sysMsgCheck.Size = new System.Drawing.Size(51, 17);
            this.sysMsgCheck.TabIndex = 10;
            this.sysMsgCheck.Text = "MSG";
            this.sysMsgCheck.UseVisualStyleBackColor = true;
            this.sysMsgCheck.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckAccdb
            // 
            this.sysCheckAccdb.AutoSize = true;
            this.sysCheckAccdb.Checked = true;
            this.sysCheckAccdb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckAccdb.Enabled = false;
            this.sysCheckAccdb.Location = new System.Drawing.Point(199, 105);
            this.sysCheckAccdb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckAccdb.Name = "sysCheckAccdb";
            this.sysCheckAccdb.Size = new System.Drawing.Size(63, 17);
            this.sysCheckAccdb.TabIndex = 9;
            this.sysCheckAccdb.Text = "ACCDB";
            this.sysCheckAccdb.UseVisualStyleBackColor = true;
            this.sysCheckAccdb.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysHtmlCheck
            // 
            this.sysHtmlCheck.AutoSize = true;
            this.sysHtmlCheck.Checked = true;
            this.sysHtmlCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysHtmlCheck.Enabled = false;
            this.sysHtmlCheck.Location = new System.Drawing.Point(483, 80);
            this.sysHtmlCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysHtmlCheck.Name = "sysHtmlCheck";
            this.sysHtmlCheck.Size = new System.Drawing.Size(57, 17);
            this.sysHtmlCheck.TabIndex = 8;
            this.sysHtmlCheck.Text = "HTML";
            this.sysHtmlCheck.UseVisualStyleBackColor = true;
            this.sysHtmlCheck.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysLblError
            // 
            this.sysLblError.AutoSize = true;
            this.sysLblError.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblError.ForeColor = System.Drawing.Color.Red;
            this.sysLblError.Location = new System.Drawing.Point(28, 123);
            this.sysLblError.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sysLblError.Movable = false;
            this.sysLblError.Name = "sysLblError";
            this.sysLblError.Size = new System.Drawing.Size(213, 13);
            this.sysLblError.TabIndex = 1;
            this.sysLblError.Text = "Please select atleast one attachment type.";
            this.sysLblError.Visible = false;
            // 
            // sysAttachfilter
            // 
            this.sysAttachfilter.AutoSize = true;
            this.sysAttachfilter.Location = new System.Drawing.Point(4, 0);
            this.sysAttachfilter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysAttachfilter.Name = "sysAttachfilter";
            this.sysAttachfilter.Size = new System.Drawing.Size(15, 14);
            this.sysAttachfilter.TabIndex = 7;
            this.sysAttachfilter.UseVisualStyleBackColor = true;
            this.sysAttachfilter.CheckedChanged += new System.EventHandler(this.sysAttachfilter_CheckedChanged);
            // 
            // sysTextCheck
            // 
            this.sysTextCheck.AutoSize = true;
            this.sysTextCheck.Checked = true;
            this.sysTextCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysTextCheck.Enabled = false;
            this.sysTextCheck.Location = new System.Drawing.Point(33, 54);
            this.sysTextCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysTextCheck.Name = "sysTextCheck";
            this.sysTextCheck.Size = new System.Drawing.Size(47, 17);
            this.sysTextCheck.TabIndex = 6;
            this.sysTextCheck.Text = "TXT";
            this.sysTextCheck.UseVisualStyleBackColor = true;
            this.sysTextCheck.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysPptCheck
            // 
            this.sysPptCheck.AutoSize = true;
            this.sysPptCheck.Checked = true;
            this.sysPptCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysPptCheck.Enabled = false;
            this.sysPptCheck.Location = new System.Drawing.Point(299, 80);
            this.sysPptCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysPptCheck.Name = "sysPptCheck";
            this.sysPptCheck.Size = new System.Drawing.Size(47, 17);
            this.sysPptCheck.TabIndex = 5;
            this.sysPptCheck.Text = "PPT";
            this.sysPptCheck.UseVisualStyleBackColor = true;
            this.sysPptCheck.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckJpg
            // 
            this.sysCheckJpg.AutoSize = true;
            this.sysCheckJpg.Checked = true;
            this.sysCheckJpg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckJpg.Enabled = false;
            this.sysCheckJpg.Location = new System.Drawing.Point(115, 54);
            this.sysCheckJpg.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckJpg.Name = "sysCheckJpg";
            this.sysCheckJpg.Size = new System.Drawing.Size(47, 17);
            this.sysCheckJpg.TabIndex = 4;
            this.sysCheckJpg.Text = "JPG";
            this.sysCheckJpg.UseVisualStyleBackColor = true;
            this.sysCheckJpg.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysDocCheck
            // 
            this.sysDocCheck.AutoSize = true;
            this.sysDocCheck.Checked = true;
            this.sysDocCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysDocCheck.Enabled = false;
            this.sysDocCheck.Location = new System.Drawing.Point(299, 26);
            this.sysDocCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysDocCheck.Name = "sysDocCheck";
            this.sysDocCheck.Size = new System.Drawing.Size(49, 17);
            this.sysDocCheck.TabIndex = 3;
            this.sysDocCheck.Text = "DOC";
            this.sysDocCheck.UseVisualStyleBackColor = true;
            this.sysDocCheck.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // sysCheckXls
            // 
            this.sysCheckXls.AutoSize = true;
            this.sysCheckXls.Checked = true;
            this.sysCheckXls.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sysCheckXls.Enabled = false;
            this.sysCheckXls.Location = new System.Drawing.Point(115, 26);
            this.sysCheckXls.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sysCheckXls.Name = "sysCheckXls";
            this.sysCheckXls.Size = new System.Drawing.Size(46, 17);
            this.sysCheckXls.TabIndex = 2;
            this.sysCheckXls.Text = "XLS";
            this.sysCheckXls.UseVisualStyleBackColor = true;
            this.sysCheckXls.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // syspdfcheck
            // 
            this.syspdfcheck.AutoSize = true;
            this.syspdfcheck.Checked = true;
            this.syspdfcheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.syspdfcheck.Enabled = false;
            this.syspdfcheck.Location = new System.Drawing.Point(33, 26);
            this.syspdfcheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.syspdfcheck.Name = "syspdfcheck";
            this.syspdfcheck.Size = new System.Drawing.Size(47, 17);
            this.syspdfcheck.TabIndex = 1;
            this.syspdfcheck.Text = "PDF";
            this.syspdfcheck.UseVisualStyleBackColor = true;
            this.syspdfcheck.CheckedChanged += new System.EventHandler(this.syspdfcheck_CheckedChanged);
            // 
            // tblPanelAttachNamingConv
            // 
            this.tblPanelAttachNamingConv.ColumnCount = 1;
            this.tblPanelAttachNamingConv.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.3879F));
            this.tblPanelAttachNamingConv.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tblPanelAttachNamingConv.Controls.Add(this.chbx_CreateAttachFolder, 0, 1);
            this.tblPanelAttachNamingConv.Enabled = false;
            this.tblPanelAttachNamingConv.Location = new System.Drawing.Point(50, 187);
            this.tblPanelAttachNamingConv.Name = "tblPanelAttachNamingConv";
            this.tblPanelAttachNamingConv.RowCount = 2;
            this.tblPanelAttachNamingConv.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPanelAttachNamingConv.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tblPanelAttachNamingConv.Size = new System.Drawing.Size(562, 72);
            this.tblPanelAttachNamingConv.TabIndex = 1;
            this.tblPanelAttachNamingConv.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.96403F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.03597F));
            this.tableLayoutPanel2.Controls.Add(this.sysLabel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbAttachNamingConvention, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(556, 29);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // sysLabel1
            // 
            this.sysLabel1.AutoSize = true;
            this.sysLabel1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.sysLabel1.Location = new System.Drawing.Point(3, 0);
            this.sysLabel1.Movable = false;
            this.sysLabel1.Name = "sysLabel1";
            this.sysLabel1.Size = new System.Drawing.Size(206, 13);
            this.sysLabel1.TabIndex = 12;
            this.sysLabel1.Text = "Naming Convention for Attachment";
            // 
            // cmbAttachNamingConvention
            // 
            this.cmbAttachNamingConvention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttachNamingConvention.FormattingEnabled = true;
            this.cmbAttachNamingConvention.Location = new System.Drawing.Point(253, 3);
            this.cmbAttachNamingConvention.Name = "cmbAttachNamingConvention";
            this.cmbAttachNamingConvention.Size = new System.Drawing.Size(300, 21);
            this.cmbAttachNamingConvention.TabIndex = 13;
            // 
            // chbx_CreateAttachFolder
            // 
            this.chbx_CreateAttachFolder.AutoSize = true;
            this.chbx_CreateAttachFolder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chbx_CreateAttachFolder.Location = new System.Drawing.Point(3, 38);
            this.chbx_CreateAttachFolder.Name = "chbx_CreateAttachFolder";
            this.chbx_CreateAttachFolder.Size = new System.Drawing.Size(378, 17);
            this.chbx_CreateAttachFolder.TabIndex = 14;
            this.chbx_CreateAttachFolder.Text = "Create Folder for Attachment According to Naming Convention";
            this.chbx_CreateAttachFolder.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rdb_AttachmentAsPin, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.sysLblEmbedAtt, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rdb_SaveOnDisk, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.rdb_AppendAtt, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.sysLblAppendAtt, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.sysLblSaveAtt, 0, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(50, 32);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.06123F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.93877F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(562, 148);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // rdb_AttachmentAsPin
            // 
            this.rdb_AttachmentAsPin.AutoSize = true;
            this.rdb_AttachmentAsPin.Location = new System.Drawing.Point(3, 3);
            this.rdb_AttachmentAsPin.Name = "rdb_AttachmentAsPin";
            this.rdb_AttachmentAsPin.Size = new System.Drawing.Size(131, 17);
            this.rdb_AttachmentAsPin.TabIndex = 0;
            this.rdb_AttachmentAsPin.TabStop = true;
            this.rdb_AttachmentAsPin.Text = "Attachment On Pin";
            this.rdb_AttachmentAsPin.UseVisualStyleBackColor = true;
            this.rdb_AttachmentAsPin.CheckedChanged += new System.EventHandler(this.rdb_AttachmentAsPin_CheckedChanged);
            // 
            // sysLblEmbedAtt
            // 
            this.sysLblEmbedAtt.AutoSize = true;
            this.sysLblEmbedAtt.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.sysLblEmbedAtt.Location = new System.Drawing.Point(3, 26);
            this.sysLblEmbedAtt.Movable = false;
            this.sysLblEmbedAtt.Name = "sysLblEmbedAtt";
            this.sysLblEmbedAtt.Size = new System.Drawing.Size(188, 13);
            this.sysLblEmbedAtt.TabIndex = 9;
            this.sysLblEmbedAtt.Text = "(Add attachments in PDF as Pin)";
            // 
            // rdb_SaveOnDisk
            // 
            this.rdb_SaveOnDisk.AutoSize = true;
            this.rdb_SaveOnDisk.Location = new System.Drawing.Point(3, 98);
            this.rdb_SaveOnDisk.Name = "rdb_SaveOnDisk";
            this.rdb_SaveOnDisk.Size = new System.Drawing.Size(124, 17);
            this.rdb_SaveOnDisk.TabIndex = 2;
            this.rdb_SaveOnDisk.TabStop = true;
            this.rdb_SaveOnDisk.Text = "Save Attachment";
            this.rdb_SaveOnDisk.UseVisualStyleBackColor = true;
            this.rdb_SaveOnDisk.CheckedChanged += new System.EventHandler(this.rdb_SaveOnDisk_CheckedChanged);
            // 
            // rdb_AppendAtt
            // 
            this.rdb_AppendAtt.AutoSize = true;
            this.rdb_AppendAtt.Location = new System.Drawing.Point(3, 52);
            this.rdb_AppendAtt.Name = "rdb_AppendAtt";
            this.rdb_AppendAtt.Size = new System.Drawing.Size(139, 16);
            this.rdb_AppendAtt.TabIndex = 1;
            this.rdb_AppendAtt.TabStop = true;
            this.rdb_AppendAtt.Text = "Append Attachment";
            this.rdb_AppendAtt.UseVisualStyleBackColor = true;
            this.rdb_AppendAtt.CheckedChanged += new System.EventHandler(this.rdb_AppendAtt_CheckedChanged);
            // 
            // sysLblAppendAtt
            // 
            this.sysLblAppendAtt.AutoSize = true;
            this.sysLblAppendAtt.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.sysLblAppendAtt.Location = new System.Drawing.Point(3, 71);
            this.sysLblAppendAtt.Movable = false;
            this.sysLblAppendAtt.Name = "sysLblAppendAtt";
            this.sysLblAppendAtt.Size = new System.Drawing.Size(387, 13);
            this.sysLblAppendAtt.TabIndex = 10;
            this.sysLblAppendAtt.Text = "(Convert attachments as PDF page and append at the end of email)";
            // 
            // sysLblSaveAtt
            // 
            this.sysLblSaveAtt.AutoSize = true;
            this.sysLblSaveAtt.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.sysLblSaveAtt.Location = new System.Drawing.Point(3, 119);
            this.sysLblSaveAtt.Movable = false;
            this.sysLblSaveAtt.Name = "sysLblSaveAtt";
            this.sysLblSaveAtt.Size = new System.Drawing.Size(317, 13);
            this.sysLblSaveAtt.TabIndex = 11;
            this.sysLblSaveAtt.Text = "(Save attachments in a folder in its original file format)";
            // 
            // AttachmentPreference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "AttachmentPreference";
            this.Size = new System.Drawing.Size(626, 416);
            this.panel1.ResumeLayout(false);
            this.grbMargine.ResumeLayout(false);
            this.sysAttachmentgroupBox.ResumeLayout(false);
            this.sysAttachmentgroupBox.PerformLayout();
            this.tblPanelAttachNamingConv.ResumeLayout(false);
            this.tblPanelAttachNamingConv.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentPreferenceBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grbMargine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.RadioButton rdb_AppendAtt;
        public System.Windows.Forms.RadioButton rdb_AttachmentAsPin;
        private GalneVan.Tools.SysLabel.SysLabel sysLblEmbedAtt;
        private System.Windows.Forms.TableLayoutPanel tblPanelAttachNamingConv;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel1;
        public System.Windows.Forms.RadioButton rdb_SaveOnDisk;
        private GalneVan.Tools.SysLabel.SysLabel sysLblAppendAtt;
        internal System.Windows.Forms.ComboBox cmbAttachNamingConvention;
        internal System.Windows.Forms.CheckBox chbx_CreateAttachFolder;
        private System.Windows.Forms.BindingSource attachmentPreferenceBindingSource;
        internal GalneVan.Tools.SysLabel.SysLabel sysLblSaveAtt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        internal GalneVan.Tools.SysGroupBox.SysGroupBox sysAttachmentgroupBox;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox syspdfcheck;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysTextCheck;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysPptCheck;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckJpg;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysDocCheck;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckXls;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysAttachfilter;
        internal GalneVan.Tools.SysLabel.SysLabel sysLblError;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckAccdb;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysHtmlCheck;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysEmlCheck;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysMsgCheck;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckXlsx;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckRtf;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckDocx;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckGif;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckBmp;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckPng;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckJpeg;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckTiff;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysChecktif;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckPptx;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckHtm;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckMdb;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckDib;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckCsv;
    }
}
