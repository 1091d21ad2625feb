using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools.SysTableLayout;

namespace RalneLio.Tools.OutlookComponent.View
{
    partial class IndexPathPromptForm
    {
        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysButton.SysButton sysButton_Cancel;
        private GalneVan.Tools.SysButton.SysButton sysButton_Close;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelTitle;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBoxPrinoVexIcon;
        private GalneVan.Tools.SysButton.SysLabel sysLabel2;
        private GalneVan.Tools.SysButton.SysButton sysButtonSelectFolder;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxPath;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndexPathPromptForm));
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTextBoxPath = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLabel2 = new GalneVan.Tools.SysButton.SysLabel();
            this.sysButtonSelectFolder = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButton_Cancel = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_Close = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanelTitle = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPictureBoxPrinoVexIcon = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysPanel1.SuspendLayout();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.Controls.Add(this.sysTextBoxPath);
            this.sysPanel1.Controls.Add(this.sysButtonSelectFolder);
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(2, 37);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel1.Size = new System.Drawing.Size(511, 64);
            this.sysPanel1.TabIndex = 7;
            // 
            // sysTextBoxPath
            // 
            this.sysTextBoxPath.BackColor = System.Drawing.Color.White;
            this.sysTextBoxPath.Location = new System.Drawing.Point(19, 23);
            this.sysTextBoxPath.Multiline = true;
            this.sysTextBoxPath.Name = "sysTextBoxPath";
            this.sysTextBoxPath.Size = new System.Drawing.Size(392, 22);
            this.sysTextBoxPath.TabIndex = 1;
            this.sysTextBoxPath.text = null;
            // 
            // sysLabel2
            // 
            this.sysLabel2.AutoSize = true;
            this.sysLabel2.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel2.ForeColor = System.Drawing.Color.White;
            this.sysLabel2.Location = new System.Drawing.Point(24, 8);
            this.sysLabel2.Movable = true;
            this.sysLabel2.Name = "sysLabel2";
            this.sysLabel2.Size = new System.Drawing.Size(122, 15);
            this.sysLabel2.TabIndex = 68;
            this.sysLabel2.Text = "Select Indexing path";
            // 
            // sysButtonSelectFolder
            // 
            this.sysButtonSelectFolder.Location = new System.Drawing.Point(417, 23);
            this.sysButtonSelectFolder.Name = "sysButtonSelectFolder";
            this.sysButtonSelectFolder.Size = new System.Drawing.Size(75, 23);
            this.sysButtonSelectFolder.TabIndex = 2;
            this.sysButtonSelectFolder.Text = "Browse";
            this.sysButtonSelectFolder.UseVisualStyleBackColor = true;
            this.sysButtonSelectFolder.Click += new System.EventHandler(this.sysButtonSelectFolder_Click);
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Cancel);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Close);
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(-1, 103);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(525, 30);
            this.sysPanel_Bottom.TabIndex = 3;
            // 
            // sysButton_Cancel
            // 
            this.sysButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sysButton_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Cancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Cancel.Location = new System.Drawing.Point(356, 3);
            this.sysButton_Cancel.Name = "sysButton_Cancel";
            this.sysButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Cancel.TabIndex = 9;
            this.sysButton_Cancel.Text = "Cancel";
            this.sysButton_Cancel.UseCompatibleTextRendering = true;
            this.sysButton_Cancel.UseVisualStyleBackColor = true;
            this.sysButton_Cancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // sysButton_Close
            // 
            this.sysButton_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Close.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Close.Location = new System.Drawing.Point(437, 3);
            this.sysButton_Close.Name = "sysButton_Close";
            this.sysButton_Close.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Close.TabIndex = 8;
            this.sysButton_Close.Text = "OK";
            this.sysButton_Close.UseCompatibleTextRendering = true;
            this.sysButton_Close.UseVisualStyleBackColor = true;
            this.sysButton_Close.Click += new System.EventHandler(this.sysButton_Close_Click);
            // 
            // sysPanelTitle
            // 
            this.sysPanelTitle.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanelTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPanelTitle.Controls.Add(this.sysLabel2);
            this.sysPanelTitle.Controls.Add(this.sysPictureBoxPrinoVexIcon);
            this.sysPanelTitle.DoubleBuffer = false;
            this.sysPanelTitle.IsCurledEdge = false;
            this.sysPanelTitle.Location = new System.Drawing.Point(1, 0);
            this.sysPanelTitle.Movable = false;
            this.sysPanelTitle.Name = "sysPanelTitle";
            this.sysPanelTitle.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelTitle.Size = new System.Drawing.Size(525, 30);
            this.sysPanelTitle.TabIndex = 6;
            // 
            // sysPictureBoxPrinoVexIcon
            // 
            this.sysPictureBoxPrinoVexIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysPictureBoxPrinoVexIcon.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxPrinoVexIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPictureBoxPrinoVexIcon.Image = ((System.Drawing.Image)(resources.GetObject("sysPictureBoxPrinoVexIcon.Image")));
            this.sysPictureBoxPrinoVexIcon.Location = new System.Drawing.Point(5, 6);
            this.sysPictureBoxPrinoVexIcon.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxPrinoVexIcon.Name = "sysPictureBoxPrinoVexIcon";
            this.sysPictureBoxPrinoVexIcon.Size = new System.Drawing.Size(15, 15);
            this.sysPictureBoxPrinoVexIcon.TabIndex = 70;
            this.sysPictureBoxPrinoVexIcon.TabStop = false;
            // 
            // IndexPathPromptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sysButton_Cancel;
            this.ClientSize = new System.Drawing.Size(521, 133);
            this.Controls.Add(this.sysPanelTitle);
            this.Controls.Add(this.sysPanel_Bottom);
            this.Controls.Add(this.sysPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "IndexPathPromptForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IndexingStop";
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel1.PerformLayout();
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysPanelTitle.ResumeLayout(false);
            this.sysPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
