namespace RalneLio.Tools.OutlookComponent
{
    public partial class ExportOptionView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Title;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_Title;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysButton.SysButton sysButton_Cancel;
        private GalneVan.Tools.SysButton.SysButton sysButton_Export;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Body;
        private GalneVan.Tools.SysButton.SysGroupBox sysgroupBox_ExportAs;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioBtn_PST;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_PSTDescpn;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioBtn_MSG;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_MSGDescpn;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioBtn_EML;
        private GalneVan.Tools.SysButton.SysLabel sysLabelEMLDescpn;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioBtnExchange;
        private GalneVan.Tools.SysButton.SysLabel sysLbl_EMLMsg;
        private GalneVan.Tools.SysButton.SysGroupBox sysGrpBox_NamConv;
        private System.Windows.Forms.ComboBox comboBox_NamConv;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBox_Dest;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBox_DestPath;
        private GalneVan.Tools.SysButton.SysButton sysButton_Browse;
        private GalneVan.Tools.SysButton.SysGroupBox sysGrpBox_FolderTree;
        private GalneVan.Tools.SysTreeView.SysTreeView sysTreeView_FolderList;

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
            this.sysPanel_Title = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel_Title = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButton_Cancel = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_Export = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanel_Body = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysgroupBox_ExportAs = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysRadioBtn_PST = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysLabel_PSTDescpn = new GalneVan.Tools.SysButton.SysLabel();
            this.sysRadioBtn_MSG = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysLabel_MSGDescpn = new GalneVan.Tools.SysButton.SysLabel();
            this.sysRadioBtn_EML = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysLabelEMLDescpn = new GalneVan.Tools.SysButton.SysLabel();
            this.sysRadioBtnExchange = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysLbl_EMLMsg = new GalneVan.Tools.SysButton.SysLabel();
            this.sysGrpBox_NamConv = new GalneVan.Tools.SysButton.SysGroupBox();
            this.comboBox_NamConv = new System.Windows.Forms.ComboBox();
            this.sysGroupBox_Dest = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysTextBox_DestPath = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysButton_Browse = new GalneVan.Tools.SysButton.SysButton();
            this.sysGrpBox_FolderTree = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysTreeView_FolderList = new GalneVan.Tools.SysTreeView.SysTreeView();
            this.sysPanel_Title.SuspendLayout();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysPanel_Body.SuspendLayout();
            this.sysgroupBox_ExportAs.SuspendLayout();
            this.sysGrpBox_NamConv.SuspendLayout();
            this.sysGroupBox_Dest.SuspendLayout();
            this.sysGrpBox_FolderTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanel_Title
            // 
            this.sysPanel_Title.Controls.Add(this.sysLabel_Title);
            this.sysPanel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.Size = new System.Drawing.Size(620, 36);
            // 
            // sysLabel_Title
            // 
            this.sysLabel_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabel_Title.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.sysLabel_Title.Name = "sysLabel_Title";
            this.sysLabel_Title.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.sysLabel_Title.Text = "Export";
            this.sysLabel_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Export);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Cancel);
            this.sysPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.Size = new System.Drawing.Size(620, 44);
            // 
            // sysButton_Export
            // 
            this.sysButton_Export.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.sysButton_Export.Location = new System.Drawing.Point(430, 9);
            this.sysButton_Export.Name = "sysButton_Export";
            this.sysButton_Export.Size = new System.Drawing.Size(85, 26);
            this.sysButton_Export.TabIndex = 4;
            this.sysButton_Export.Text = "Export";
            this.sysButton_Export.Click += new System.EventHandler(this.sysButton_Export_Click);
            // 
            // sysButton_Cancel
            // 
            this.sysButton_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.sysButton_Cancel.Location = new System.Drawing.Point(525, 9);
            this.sysButton_Cancel.Name = "sysButton_Cancel";
            this.sysButton_Cancel.Size = new System.Drawing.Size(85, 26);
            this.sysButton_Cancel.TabIndex = 5;
            this.sysButton_Cancel.Text = "Cancel";
            this.sysButton_Cancel.Click += new System.EventHandler(this.sysButton_Cancel_Click);
            // 
            // sysPanel_Body
            // 
            this.sysPanel_Body.Controls.Add(this.sysGroupBox_Dest);
            this.sysPanel_Body.Controls.Add(this.sysGrpBox_NamConv);
            this.sysPanel_Body.Controls.Add(this.sysgroupBox_ExportAs);
            this.sysPanel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Body.Name = "sysPanel_Body";
            this.sysPanel_Body.Padding = new System.Windows.Forms.Padding(6);
            // 
            // sysgroupBox_ExportAs
            // 
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLbl_EMLMsg);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysRadioBtnExchange);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLabelEMLDescpn);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysRadioBtn_EML);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLabel_MSGDescpn);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysRadioBtn_MSG);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLabel_PSTDescpn);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysRadioBtn_PST);
            this.sysgroupBox_ExportAs.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysgroupBox_ExportAs.Name = "sysgroupBox_ExportAs";
            this.sysgroupBox_ExportAs.Size = new System.Drawing.Size(388, 200);
            this.sysgroupBox_ExportAs.TabIndex = 0;
            this.sysgroupBox_ExportAs.TabStop = false;
            this.sysgroupBox_ExportAs.Text = "Export As";
            // 
            // sysRadioBtn_PST
            // 
            this.sysRadioBtn_PST.AutoSize = true;
            this.sysRadioBtn_PST.Location = new System.Drawing.Point(12, 22);
            this.sysRadioBtn_PST.Name = "sysRadioBtn_PST";
            this.sysRadioBtn_PST.TabIndex = 0;
            this.sysRadioBtn_PST.Text = "PST";
            this.sysRadioBtn_PST.CheckedChanged += new System.EventHandler(this.sysRadioBtn_CheckedChanged);
            // 
            // sysLabel_PSTDescpn
            // 
            this.sysLabel_PSTDescpn.Location = new System.Drawing.Point(110, 24);
            this.sysLabel_PSTDescpn.Name = "sysLabel_PSTDescpn";
            this.sysLabel_PSTDescpn.Size = new System.Drawing.Size(270, 32);
            // 
            // sysRadioBtn_MSG
            // 
            this.sysRadioBtn_MSG.AutoSize = true;
            this.sysRadioBtn_MSG.Location = new System.Drawing.Point(12, 62);
            this.sysRadioBtn_MSG.Name = "sysRadioBtn_MSG";
            this.sysRadioBtn_MSG.TabIndex = 1;
            this.sysRadioBtn_MSG.Text = "MSG";
            this.sysRadioBtn_MSG.CheckedChanged += new System.EventHandler(this.sysRadioBtn_CheckedChanged);
            // 
            // sysLabel_MSGDescpn
            // 
            this.sysLabel_MSGDescpn.Location = new System.Drawing.Point(110, 64);
            this.sysLabel_MSGDescpn.Name = "sysLabel_MSGDescpn";
            this.sysLabel_MSGDescpn.Size = new System.Drawing.Size(270, 32);
            // 
            // sysRadioBtn_EML
            // 
            this.sysRadioBtn_EML.AutoSize = true;
            this.sysRadioBtn_EML.Location = new System.Drawing.Point(12, 102);
            this.sysRadioBtn_EML.Name = "sysRadioBtn_EML";
            this.sysRadioBtn_EML.TabIndex = 2;
            this.sysRadioBtn_EML.Text = "EML";
            this.sysRadioBtn_EML.CheckedChanged += new System.EventHandler(this.sysRadioBtn_CheckedChanged);
            // 
            // sysLabelEMLDescpn
            // 
            this.sysLabelEMLDescpn.Location = new System.Drawing.Point(110, 104);
            this.sysLabelEMLDescpn.Name = "sysLabelEMLDescpn";
            this.sysLabelEMLDescpn.Size = new System.Drawing.Size(270, 32);
            // 
            // sysRadioBtnExchange
            // 
            this.sysRadioBtnExchange.AutoSize = true;
            this.sysRadioBtnExchange.Location = new System.Drawing.Point(12, 142);
            this.sysRadioBtnExchange.Name = "sysRadioBtnExchange";
            this.sysRadioBtnExchange.TabIndex = 3;
            this.sysRadioBtnExchange.Text = "Exchange";
            this.sysRadioBtnExchange.CheckedChanged += new System.EventHandler(this.sysRadioBtn_CheckedChanged);
            // 
            // sysLbl_EMLMsg
            // 
            this.sysLbl_EMLMsg.Location = new System.Drawing.Point(12, 172);
            this.sysLbl_EMLMsg.Name = "sysLbl_EMLMsg";
            this.sysLbl_EMLMsg.Size = new System.Drawing.Size(368, 22);
            this.sysLbl_EMLMsg.Visible = false;
            // 
            // sysGrpBox_NamConv
            // 
            this.sysGrpBox_NamConv.Controls.Add(this.comboBox_NamConv);
            this.sysGrpBox_NamConv.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysGrpBox_NamConv.Name = "sysGrpBox_NamConv";
            this.sysGrpBox_NamConv.Size = new System.Drawing.Size(388, 56);
            this.sysGrpBox_NamConv.TabIndex = 1;
            this.sysGrpBox_NamConv.TabStop = false;
            this.sysGrpBox_NamConv.Text = "Naming Convention";
            // 
            // comboBox_NamConv
            // 
            this.comboBox_NamConv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NamConv.Location = new System.Drawing.Point(12, 22);
            this.comboBox_NamConv.Name = "comboBox_NamConv";
            this.comboBox_NamConv.Size = new System.Drawing.Size(364, 23);
            this.comboBox_NamConv.TabIndex = 0;
            // 
            // sysGroupBox_Dest
            // 
            this.sysGroupBox_Dest.Controls.Add(this.sysButton_Browse);
            this.sysGroupBox_Dest.Controls.Add(this.sysTextBox_DestPath);
            this.sysGroupBox_Dest.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysGroupBox_Dest.Name = "sysGroupBox_Dest";
            this.sysGroupBox_Dest.Size = new System.Drawing.Size(388, 56);
            this.sysGroupBox_Dest.TabIndex = 2;
            this.sysGroupBox_Dest.TabStop = false;
            this.sysGroupBox_Dest.Text = "Destination";
            // 
            // sysTextBox_DestPath
            // 
            this.sysTextBox_DestPath.Location = new System.Drawing.Point(12, 22);
            this.sysTextBox_DestPath.Name = "sysTextBox_DestPath";
            this.sysTextBox_DestPath.ReadOnly = true;
            this.sysTextBox_DestPath.Size = new System.Drawing.Size(274, 23);
            this.sysTextBox_DestPath.TabIndex = 0;
            // 
            // sysButton_Browse
            // 
            this.sysButton_Browse.Location = new System.Drawing.Point(292, 20);
            this.sysButton_Browse.Name = "sysButton_Browse";
            this.sysButton_Browse.Size = new System.Drawing.Size(85, 26);
            this.sysButton_Browse.TabIndex = 1;
            this.sysButton_Browse.Text = "Browse";
            this.sysButton_Browse.Click += new System.EventHandler(this.sysButton_Browse_Click);
            // 
            // sysGrpBox_FolderTree
            // 
            this.sysGrpBox_FolderTree.Controls.Add(this.sysTreeView_FolderList);
            this.sysGrpBox_FolderTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.sysGrpBox_FolderTree.Name = "sysGrpBox_FolderTree";
            this.sysGrpBox_FolderTree.Size = new System.Drawing.Size(220, 320);
            this.sysGrpBox_FolderTree.TabIndex = 3;
            this.sysGrpBox_FolderTree.TabStop = false;
            this.sysGrpBox_FolderTree.Text = "Folders to export";
            // 
            // sysTreeView_FolderList
            // 
            this.sysTreeView_FolderList.CheckBoxes = true;
            this.sysTreeView_FolderList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.sysTreeView_FolderList.Location = new System.Drawing.Point(8, 22);
            this.sysTreeView_FolderList.Size = new System.Drawing.Size(204, 290);
            this.sysTreeView_FolderList.Name = "sysTreeView_FolderList";
            this.sysTreeView_FolderList.TabIndex = 0;
            this.sysTreeView_FolderList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.sysTreeView_FolderList_AfterCheck);
            // 
            // ExportOptionView
            // 
            this.ClientSize = new System.Drawing.Size(620, 400);
            this.Controls.Add(this.sysPanel_Body);
            this.Controls.Add(this.sysGrpBox_FolderTree);
            this.Controls.Add(this.sysPanel_Bottom);
            this.Controls.Add(this.sysPanel_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportOptionView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            this.sysPanel_Title.ResumeLayout(false);
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysPanel_Body.ResumeLayout(false);
            this.sysgroupBox_ExportAs.ResumeLayout(false);
            this.sysgroupBox_ExportAs.PerformLayout();
            this.sysGrpBox_NamConv.ResumeLayout(false);
            this.sysGroupBox_Dest.ResumeLayout(false);
            this.sysGroupBox_Dest.PerformLayout();
            this.sysGrpBox_FolderTree.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
