namespace RalneLio.Tools.OutlookComponent
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GalneVan.Tools.SysButton;
    using GalneVan.Tools.SysPanel;
    using GalneVan.Tools.SysRadioButton;
    using GalneVan.Tools.SysTableLayout;

    public partial class ExportToExchange
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sysPanelExportExchOption = new SysPanel();
            this.sysGrupBoxExchOptn = new SysGroupBox();
            this.linkLblNxtPage = new System.Windows.Forms.LinkLabel();
            this.lnkLblSmpleCSV = new System.Windows.Forms.LinkLabel();
            this.sysBtnBrowse = new SysButton();
            this.sysTxtBxCsvPath = new SysTextBox();
            this.sysRdBtnForCsv = new SysRadioButton();
            this.sysRdBtnManually = new SysRadioButton();
            this.sysPanelExportExchOption.SuspendLayout();
            this.sysGrupBoxExchOptn.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanelExportExchOption
            // 
            this.sysPanelExportExchOption.Controls.Add(this.sysGrupBoxExchOptn);
            this.sysPanelExportExchOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelExportExchOption.DoubleBuffer = false;
            this.sysPanelExportExchOption.IsCurledEdge = false;
            this.sysPanelExportExchOption.Location = new System.Drawing.Point(0, 0);
            this.sysPanelExportExchOption.Movable = false;
            this.sysPanelExportExchOption.Name = "sysPanelExportExchOption";
            this.sysPanelExportExchOption.PanelBorderColor = SysPanel.MyEnum.Default;
            this.sysPanelExportExchOption.Size = new System.Drawing.Size(358, 120);
            this.sysPanelExportExchOption.TabIndex = 0;
            //
            // sysGrupBoxExchOptn
            // 
            this.sysGrupBoxExchOptn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))),((int)(((byte)(237)))),((int)(((byte)(254)))));
            this.sysGrupBoxExchOptn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sysGrupBoxExchOptn.Controls.Add(this.linkLblNxtPage);
            this.sysGrupBoxExchOptn.Controls.Add(this.lnkLblSmpleCSV);
            this.sysGrupBoxExchOptn.Controls.Add(this.sysBtnBrowse);
            this.sysGrupBoxExchOptn.Controls.Add(this.sysTxtBxCsvPath);
            this.sysGrupBoxExchOptn.Controls.Add(this.sysRdBtnForCsv);
            this.sysGrupBoxExchOptn.Controls.Add(this.sysRdBtnManually);
            this.sysGrupBoxExchOptn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysGrupBoxExchOptn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGrupBoxExchOptn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGrupBoxExchOptn.Location = new System.Drawing.Point(0, 0);
            this.sysGrupBoxExchOptn.Name = "sysGrupBoxExchOptn";
            this.sysGrupBoxExchOptn.Size = new System.Drawing.Size(358, 120);
            this.sysGrupBoxExchOptn.TabIndex = 0;
            this.sysGrupBoxExchOptn.TabStop = false;
            this.sysGrupBoxExchOptn.Text = "Export Exchange Option";
            // 
            // linkLblNxtPage
            // 
            this.linkLblNxtPage.AutoSize = true;
            this.linkLblNxtPage.Enabled = false;
            this.linkLblNxtPage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLblNxtPage.Location = new System.Drawing.Point(43, 36);
            this.linkLblNxtPage.Name = "linkLblNxtPage";
            this.linkLblNxtPage.Size = new System.Drawing.Size(193, 13);
            this.linkLblNxtPage.TabIndex = 5;
            this.linkLblNxtPage.TabStop = true;
            this.linkLblNxtPage.Text = "(Enter mailbox names on the next page)";
            this.linkLblNxtPage.LinkClicked+=new LinkLabelLinkClickedEventHandler(this.linkLblNxtPage_LinkClicked);
            // 
            // lnkLblSmpleCSV
            // 
            this.lnkLblSmpleCSV.AutoSize = true;
            this.lnkLblSmpleCSV.Enabled = false;
            this.lnkLblSmpleCSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkLblSmpleCSV.Location = new System.Drawing.Point(234, 66);
            this.lnkLblSmpleCSV.Name = "lnkLblSmpleCSV";
            this.lnkLblSmpleCSV.Size = new System.Drawing.Size(72, 13);
            this.lnkLblSmpleCSV.TabIndex = 4;
            this.lnkLblSmpleCSV.TabStop = true;
            this.lnkLblSmpleCSV.Text = "(Sample CSV)";
            this.lnkLblSmpleCSV.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkLblSmpleCSV_LinkClicked);
            // 
            // sysBtnBrowse
            // 
            this.sysBtnBrowse.Enabled = false;
            this.sysBtnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysBtnBrowse.Location = new System.Drawing.Point(232, 84);
            this.sysBtnBrowse.Name = "sysBtnBrowse";
            this.sysBtnBrowse.Size = new System.Drawing.Size(75, 23);
            this.sysBtnBrowse.TabIndex = 3;
            this.sysBtnBrowse.Text = "Browse";
            this.sysBtnBrowse.UseVisualStyleBackColor = true;
            this.sysBtnBrowse.Click += new System.EventHandler(this.sysBtnBrowse_Click);
            //
            // sysTxtBxCsvPath
            // 
            this.sysTxtBxCsvPath.Enabled = false;
            this.sysTxtBxCsvPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysTxtBxCsvPath.Location = new System.Drawing.Point(46, 86);
            this.sysTxtBxCsvPath.Name = "sysTxtBxCsvPath";
            this.sysTxtBxCsvPath.Size = new System.Drawing.Size(180, 20);
            this.sysTxtBxCsvPath.TabIndex = 2;
            // 
            // sysRdBtnForCsv
            // 
            this.sysRdBtnForCsv.AutoSize = true;
            this.sysRdBtnForCsv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRdBtnForCsv.Location = new System.Drawing.Point(28, 56);
            this.sysRdBtnForCsv.Name = "sysRdBtnForCsv";
            this.sysRdBtnForCsv.Size = new System.Drawing.Size(206, 17);
            this.sysRdBtnForCsv.TabIndex = 1;
            this.sysRdBtnForCsv.Text = "Provide Destination Mailbox From CSV";
            this.sysRdBtnForCsv.UseVisualStyleBackColor = true;
            this.sysRdBtnForCsv.CheckedChanged += new System.EventHandler(this.sysRdBtnForCsv_CheckedChanged);
            // 
            // sysRdBtnManually
            // 
            this.sysRdBtnManually.AutoSize = true;
            this.sysRdBtnManually.Checked = true;
            this.sysRdBtnManually.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRdBtnManually.Location = new System.Drawing.Point(28, 20);
            this.sysRdBtnManually.Name = "sysRdBtnManually";
            this.sysRdBtnManually.Size = new System.Drawing.Size(148, 17);
            this.sysRdBtnManually.TabIndex = 0;
            this.sysRdBtnManually.TabStop = true;
            this.sysRdBtnManually.Text = "Enter Destination Mailbox ";
            this.sysRdBtnManually.UseVisualStyleBackColor = true;
            this.sysRdBtnManually.CheckedChanged += new System.EventHandler(this.sysRdBtnManually_CheckedChanged);
            // 
            // ExportToExchange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sysPanelExportExchOption);
            this.Name = "ExportToExchange";
            this.Size = new System.Drawing.Size(358, 120);
            this.sysPanelExportExchOption.ResumeLayout(false);
            this.sysGrupBoxExchOptn.ResumeLayout(false);
            this.sysGrupBoxExchOptn.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SysPanel sysPanelExportExchOption;
        private SysGroupBox sysGrupBoxExchOptn;
        private SysRadioButton sysRdBtnManually;
        private SysButton sysBtnBrowse;
        private System.Windows.Forms.LinkLabel lnkLblSmpleCSV;
        internal SysTextBox sysTxtBxCsvPath;
        public SysRadioButton sysRdBtnForCsv;
        private System.Windows.Forms.LinkLabel linkLblNxtPage;
    }
}
