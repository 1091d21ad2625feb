namespace ExportModule.UserControls
{
    partial class PaperPreference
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.SysGrpbxFontFamily = new System.Windows.Forms.GroupBox();
            this.sysLblFontColor = new GalneVan.Tools.SysLabel.SysLabel();
            this.cmbx_pdf_fontcolor = new System.Windows.Forms.ComboBox();
            this.SysCmbBoxPdfFont = new GalneVan.Tools.SysComboBox.SysComboBox();
            this.sysLabel7 = new GalneVan.Tools.SysLabel.SysLabel();
            this.PageFontSize = new System.Windows.Forms.NumericUpDown();
            this.sysLabel8 = new GalneVan.Tools.SysLabel.SysLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sysTxtBxHeaderText = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.sysLblHeader = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysTxtBxFooterText = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.sysLblFooter = new GalneVan.Tools.SysLabel.SysLabel();
            this.grbMargine = new System.Windows.Forms.GroupBox();
            this.grbPageFormat = new System.Windows.Forms.GroupBox();
            this.rdbLandscape = new System.Windows.Forms.RadioButton();
            this.rdbPortrait = new System.Windows.Forms.RadioButton();
            this.grbPageSize = new System.Windows.Forms.GroupBox();
            this.cmBoxPageSize = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.sysPanel1.SuspendLayout();
            this.SysGrpbxFontFamily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageFontSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grbMargine.SuspendLayout();
            this.grbPageFormat.SuspendLayout();
            this.grbPageSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.Controls.Add(this.SysGrpbxFontFamily);
            this.sysPanel1.Controls.Add(this.groupBox1);
            this.sysPanel1.Controls.Add(this.grbMargine);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(0, 0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Gray;
            this.sysPanel1.Size = new System.Drawing.Size(629, 242);
            this.sysPanel1.TabIndex = 0;
            // 
            // SysGrpbxFontFamily
            // 
            this.SysGrpbxFontFamily.Controls.Add(this.sysLblFontColor);
            this.SysGrpbxFontFamily.Controls.Add(this.cmbx_pdf_fontcolor);
            this.SysGrpbxFontFamily.Controls.Add(this.SysCmbBoxPdfFont);
            this.SysGrpbxFontFamily.Controls.Add(this.sysLabel7);
            this.SysGrpbxFontFamily.Controls.Add(this.PageFontSize);
            this.SysGrpbxFontFamily.Controls.Add(this.sysLabel8);
            this.SysGrpbxFontFamily.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.SysGrpbxFontFamily.ForeColor = System.Drawing.Color.MidnightBlue;
            this.SysGrpbxFontFamily.Location = new System.Drawing.Point(311, 106);
            this.SysGrpbxFontFamily.Name = "SysGrpbxFontFamily";
            this.SysGrpbxFontFamily.Size = new System.Drawing.Size(312, 133);
            this.SysGrpbxFontFamily.TabIndex = 6;
            this.SysGrpbxFontFamily.TabStop = false;
            this.SysGrpbxFontFamily.Text = "Font Family";
            // 
            // sysLblFontColor
            // 
            this.sysLblFontColor.AutoSize = true;
            this.sysLblFontColor.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblFontColor.Location = new System.Drawing.Point(240, 36);
            this.sysLblFontColor.Movable = false;
            this.sysLblFontColor.Name = "sysLblFontColor";
            this.sysLblFontColor.Size = new System.Drawing.Size(62, 13);
            this.sysLblFontColor.TabIndex = 48;
            this.sysLblFontColor.Text = "Font Color";
            // 
            // cmbx_pdf_fontcolor
            // 
            this.cmbx_pdf_fontcolor.FormattingEnabled = true;
            this.cmbx_pdf_fontcolor.Location = new System.Drawing.Point(185, 34);
            this.cmbx_pdf_fontcolor.Name = "cmbx_pdf_fontcolor";
            this.cmbx_pdf_fontcolor.Size = new System.Drawing.Size(54, 21);
            this.cmbx_pdf_fontcolor.TabIndex = 49;
            this.cmbx_pdf_fontcolor.SelectedIndexChanged += new System.EventHandler(this.cmbx_pdf_fontcolor_SelectedIndexChanged);
            this.cmbx_pdf_fontcolor.Click += new System.EventHandler(this.cmbx_pdf_fontcolor_Click);
            // 
            // SysCmbBoxPdfFont
            // 
            this.SysCmbBoxPdfFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SysCmbBoxPdfFont.FormattingEnabled = true;
            this.SysCmbBoxPdfFont.Location = new System.Drawing.Point(135, 77);
            this.SysCmbBoxPdfFont.Name = "SysCmbBoxPdfFont";
            this.SysCmbBoxPdfFont.Size = new System.Drawing.Size(158, 21);
            this.SysCmbBoxPdfFont.TabIndex = 47;
            this.SysCmbBoxPdfFont.SelectedIndexChanged += new System.EventHandler(this.SysCmbBoxPdfFont_SelectedIndexChanged);
            // 
            // sysLabel7
            // 
            this.sysLabel7.AutoSize = true;
            this.sysLabel7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel7.Location = new System.Drawing.Point(1, 77);
            this.sysLabel7.Movable = false;
            this.sysLabel7.Name = "sysLabel7";
            this.sysLabel7.Size = new System.Drawing.Size(49, 13);
            this.sysLabel7.TabIndex = 46;
            this.sysLabel7.Text = "Font     :";
            // 
            // PageFontSize
            // 
            this.PageFontSize.Location = new System.Drawing.Point(127, 34);
            this.PageFontSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.PageFontSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.PageFontSize.Name = "PageFontSize";
            this.PageFontSize.ReadOnly = true;
            this.PageFontSize.Size = new System.Drawing.Size(56, 21);
            this.PageFontSize.TabIndex = 44;
            this.PageFontSize.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // sysLabel8
            // 
            this.sysLabel8.AutoSize = true;
            this.sysLabel8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel8.Location = new System.Drawing.Point(1, 36);
            this.sysLabel8.Movable = false;
            this.sysLabel8.Name = "sysLabel8";
            this.sysLabel8.Size = new System.Drawing.Size(66, 13);
            this.sysLabel8.TabIndex = 45;
            this.sysLabel8.Text = "Font Size   :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.sysTxtBxHeaderText);
            this.groupBox1.Controls.Add(this.sysLblHeader);
            this.groupBox1.Controls.Add(this.sysTxtBxFooterText);
            this.groupBox1.Controls.Add(this.sysLblFooter);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(3, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 133);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Header and Footer";
            // 
            // sysTxtBxHeaderText
            // 
            this.sysTxtBxHeaderText.CueText = null;
            this.sysTxtBxHeaderText.Location = new System.Drawing.Point(150, 29);
            this.sysTxtBxHeaderText.Name = "sysTxtBxHeaderText";
            this.sysTxtBxHeaderText.Size = new System.Drawing.Size(144, 21);
            this.sysTxtBxHeaderText.TabIndex = 34;
            this.sysTxtBxHeaderText.TextChanged += new System.EventHandler(this.sysTxtBxHeaderText_TextChanged);
            // 
            // sysLblHeader
            // 
            this.sysLblHeader.AutoSize = true;
            this.sysLblHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblHeader.Location = new System.Drawing.Point(3, 35);
            this.sysLblHeader.Movable = false;
            this.sysLblHeader.Name = "sysLblHeader";
            this.sysLblHeader.Size = new System.Drawing.Size(91, 13);
            this.sysLblHeader.TabIndex = 33;
            this.sysLblHeader.Text = "Header Text       :";
            // 
            // sysTxtBxFooterText
            // 
            this.sysTxtBxFooterText.CueText = null;
            this.sysTxtBxFooterText.Location = new System.Drawing.Point(150, 70);
            this.sysTxtBxFooterText.Name = "sysTxtBxFooterText";
            this.sysTxtBxFooterText.Size = new System.Drawing.Size(144, 21);
            this.sysTxtBxFooterText.TabIndex = 32;
            // 
            // sysLblFooter
            // 
            this.sysLblFooter.AutoSize = true;
            this.sysLblFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblFooter.Location = new System.Drawing.Point(3, 73);
            this.sysLblFooter.Movable = false;
            this.sysLblFooter.Name = "sysLblFooter";
            this.sysLblFooter.Size = new System.Drawing.Size(91, 13);
            this.sysLblFooter.TabIndex = 31;
            this.sysLblFooter.Text = "Footer Text        :";
            // 
            // grbMargine
            // 
            this.grbMargine.Controls.Add(this.grbPageFormat);
            this.grbMargine.Controls.Add(this.grbPageSize);
            this.grbMargine.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbMargine.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbMargine.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grbMargine.Location = new System.Drawing.Point(0, 0);
            this.grbMargine.Margin = new System.Windows.Forms.Padding(0);
            this.grbMargine.Name = "grbMargine";
            this.grbMargine.Size = new System.Drawing.Size(629, 103);
            this.grbMargine.TabIndex = 4;
            this.grbMargine.TabStop = false;
            this.grbMargine.Text = "Paper Layout";
            // 
            // grbPageFormat
            // 
            this.grbPageFormat.Controls.Add(this.rdbLandscape);
            this.grbPageFormat.Controls.Add(this.rdbPortrait);
            this.grbPageFormat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbPageFormat.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grbPageFormat.Location = new System.Drawing.Point(24, 16);
            this.grbPageFormat.Name = "grbPageFormat";
            this.grbPageFormat.Size = new System.Drawing.Size(275, 73);
            this.grbPageFormat.TabIndex = 10;
            this.grbPageFormat.TabStop = false;
            this.grbPageFormat.Text = "Paper Orientation";
            // 
            // rdbLandscape
            // 
            this.rdbLandscape.AutoSize = true;
            this.rdbLandscape.Checked = true;
            this.rdbLandscape.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rdbLandscape.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rdbLandscape.Location = new System.Drawing.Point(40, 20);
            this.rdbLandscape.Name = "rdbLandscape";
            this.rdbLandscape.Size = new System.Drawing.Size(79, 17);
            this.rdbLandscape.TabIndex = 1;
            this.rdbLandscape.TabStop = true;
            this.rdbLandscape.Text = "Landscape";
            this.rdbLandscape.UseVisualStyleBackColor = true;
            // 
            // rdbPortrait
            // 
            this.rdbPortrait.AutoSize = true;
            this.rdbPortrait.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rdbPortrait.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rdbPortrait.Location = new System.Drawing.Point(40, 43);
            this.rdbPortrait.Name = "rdbPortrait";
            this.rdbPortrait.Size = new System.Drawing.Size(63, 17);
            this.rdbPortrait.TabIndex = 0;
            this.rdbPortrait.Text = "Portrait";
            this.rdbPortrait.UseVisualStyleBackColor = true;
            // 
            // grbPageSize
            // 
            this.grbPageSize.Controls.Add(this.cmBoxPageSize);
            this.grbPageSize.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbPageSize.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grbPageSize.Location = new System.Drawing.Point(311, 16);
            this.grbPageSize.Name = "grbPageSize";
            this.grbPageSize.Size = new System.Drawing.Size(312, 73);
            this.grbPageSize.TabIndex = 11;
            this.grbPageSize.TabStop = false;
            this.grbPageSize.Text = "Page Size";
            // 
            // cmBoxPageSize
            // 
            this.cmBoxPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxPageSize.FormattingEnabled = true;
            this.cmBoxPageSize.Location = new System.Drawing.Point(55, 29);
            this.cmBoxPageSize.Name = "cmBoxPageSize";
            this.cmBoxPageSize.Size = new System.Drawing.Size(202, 21);
            this.cmBoxPageSize.TabIndex = 0;
            // 
            // PaperPreference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sysPanel1);
            this.Name = "PaperPreference";
            this.Size = new System.Drawing.Size(629, 242);
            this.sysPanel1.ResumeLayout(false);
            this.SysGrpbxFontFamily.ResumeLayout(false);
            this.SysGrpbxFontFamily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageFontSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbMargine.ResumeLayout(false);
            this.grbPageFormat.ResumeLayout(false);
            this.grbPageFormat.PerformLayout();
            this.grbPageSize.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private System.Windows.Forms.GroupBox grbMargine;
        private System.Windows.Forms.GroupBox grbPageFormat;
        internal System.Windows.Forms.RadioButton rdbLandscape;
        internal System.Windows.Forms.RadioButton rdbPortrait;
        private System.Windows.Forms.GroupBox grbPageSize;
        internal System.Windows.Forms.ComboBox cmBoxPageSize;
        private System.Windows.Forms.GroupBox groupBox1;
        internal GalneVan.Tools.SysTextBox.SysTextBox sysTxtBxHeaderText;
        private GalneVan.Tools.SysLabel.SysLabel sysLblHeader;
        internal GalneVan.Tools.SysTextBox.SysTextBox sysTxtBxFooterText;
        private GalneVan.Tools.SysLabel.SysLabel sysLblFooter;
        private System.Windows.Forms.GroupBox SysGrpbxFontFamily;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        internal GalneVan.Tools.SysLabel.SysLabel sysLblFontColor;
        internal System.Windows.Forms.ComboBox cmbx_pdf_fontcolor;
        internal GalneVan.Tools.SysComboBox.SysComboBox SysCmbBoxPdfFont;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel7;
        internal System.Windows.Forms.NumericUpDown PageFontSize;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel8;
    }
}
