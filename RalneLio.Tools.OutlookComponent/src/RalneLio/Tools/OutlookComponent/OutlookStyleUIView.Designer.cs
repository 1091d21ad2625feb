namespace RalneLio.Tools.OutlookComponent
{
    partial class OutlookStyleUIView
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

        private void InitializeComponent()
        {
            this.sysMenuStrip_Main = new GalneVan.Tools.SysMenuStrip.SysMenuStrip();
            this.toolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SaveScan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_UpgradeToPro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Search = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Activate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Buy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SendLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DownloadTool = new System.Windows.Forms.ToolStripMenuItem();
            this.sysPanel_Commands = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysBtnAddFile = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnExport = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnSearch = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnBack = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnTag = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnUpgrade = new GalneVan.Tools.SysButton.SysButton();
            this.sysBtnStopLoading = new GalneVan.Tools.SysButton.SysButton();
            this.nonFlickerSplitContainer = new GalneVan.Tools.NonFlickerSplitContainer();
            this.sysTreeView_FolderList = new GalneVan.Tools.SysTreeView.SysTreeView();
            this.sysPanel_NavigationBar = new GalneVan.Tools.SysPanel.SysPanel();
            this.exNavigationPanel_Mail = new GalneVan.Tools.SysButton.SysButton();
            this.exNavigationPanel_Contacts = new GalneVan.Tools.SysButton.SysButton();
            this.exNavigationPanel_Tasks = new GalneVan.Tools.SysButton.SysButton();
            this.splitContainer_ItemPreview = new GalneVan.Tools.NonFlickerSplitContainer();
            this.sysPictureBox_Step = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysPictureBox_NoPreview = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysPictureBox_Loading = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_ExportFolder = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_ExportDest = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar_Scan = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel_Version = new System.Windows.Forms.ToolStripStatusLabel();
            this.sysMenuStrip_Main.SuspendLayout();
            this.sysPanel_Commands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nonFlickerSplitContainer)).BeginInit();
            this.nonFlickerSplitContainer.Panel1.SuspendLayout();
            this.nonFlickerSplitContainer.Panel2.SuspendLayout();
            this.nonFlickerSplitContainer.SuspendLayout();
            this.sysPanel_NavigationBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_ItemPreview)).BeginInit();
            this.splitContainer_ItemPreview.Panel1.SuspendLayout();
            this.splitContainer_ItemPreview.Panel2.SuspendLayout();
            this.splitContainer_ItemPreview.SuspendLayout();
            this.statusStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysMenuStrip_Main
            // 
            this.sysMenuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_File,
            this.toolStripMenuItem_Export,
            this.toolStripMenuItem_Search,
            this.toolStripMenuItem_Help});
            this.sysMenuStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.sysMenuStrip_Main.Name = "sysMenuStrip_Main";
            this.sysMenuStrip_Main.TabIndex = 0;
            // 
            // toolStripMenuItem_File
            // 
            this.toolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_AddFile,
            this.toolStripMenuItem_AddFolder,
            this.toolStripMenuItem_SaveScan,
            this.toolStripMenuItem_UpgradeToPro,
            this.toolStripMenuItem_Exit});
            this.toolStripMenuItem_File.Name = "toolStripMenuItem_File";
            this.toolStripMenuItem_File.Text = "&File";
            this.toolStripMenuItem_AddFile.Name = "toolStripMenuItem_AddFile";
            this.toolStripMenuItem_AddFile.Text = "&Add File...";
            this.toolStripMenuItem_AddFile.Click += new System.EventHandler(this.sysBtnAddFile_Click);
            this.toolStripMenuItem_AddFolder.Name = "toolStripMenuItem_AddFolder";
            this.toolStripMenuItem_AddFolder.Text = "Add F&older...";
            this.toolStripMenuItem_AddFolder.Click += new System.EventHandler(this.toolStripMenuItem_AddFolder_Click);
            this.toolStripMenuItem_SaveScan.Name = "toolStripMenuItem_SaveScan";
            this.toolStripMenuItem_SaveScan.Text = "&Save Scan";
            this.toolStripMenuItem_SaveScan.Click += new System.EventHandler(this.toolStripMenuItem_SaveScan_Click);
            this.toolStripMenuItem_UpgradeToPro.Name = "toolStripMenuItem_UpgradeToPro";
            this.toolStripMenuItem_UpgradeToPro.Text = "&Upgrade";
            this.toolStripMenuItem_UpgradeToPro.Click += new System.EventHandler(this.sysBtnUpgrade_Click);
            this.toolStripMenuItem_Exit.Name = "toolStripMenuItem_Exit";
            this.toolStripMenuItem_Exit.Text = "E&xit";
            this.toolStripMenuItem_Exit.Click += new System.EventHandler(this.toolStripMenuItem_Exit_Click);
            // 
            // toolStripMenuItem_Export / Search / Help
            // 
            this.toolStripMenuItem_Export.Name = "toolStripMenuItem_Export";
            this.toolStripMenuItem_Export.Text = "&Export";
            this.toolStripMenuItem_Export.Click += new System.EventHandler(this.sysBtnExport_Click);
            this.toolStripMenuItem_Search.Name = "toolStripMenuItem_Search";
            this.toolStripMenuItem_Search.Text = "&Search";
            this.toolStripMenuItem_Search.Click += new System.EventHandler(this.sysBtnSearch_Click);
            this.toolStripMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Activate,
            this.toolStripMenuItem_Buy,
            this.toolStripMenuItem_SendLogs,
            this.toolStripMenuItem_DownloadTool});
            this.toolStripMenuItem_Help.Name = "toolStripMenuItem_Help";
            this.toolStripMenuItem_Help.Text = "&Help";
            this.toolStripMenuItem_Activate.Name = "toolStripMenuItem_Activate";
            this.toolStripMenuItem_Activate.Text = "&Activate";
            this.toolStripMenuItem_Buy.Name = "toolStripMenuItem_Buy";
            this.toolStripMenuItem_Buy.Text = "&Buy";
            this.toolStripMenuItem_Buy.Click += new System.EventHandler(this.sysBtnUpgrade_Click);
            this.toolStripMenuItem_SendLogs.Name = "toolStripMenuItem_SendLogs";
            this.toolStripMenuItem_SendLogs.Text = "Send &Logs";
            this.toolStripMenuItem_DownloadTool.Name = "toolStripMenuItem_DownloadTool";
            this.toolStripMenuItem_DownloadTool.Text = "&Download Tool";
            // 
            // sysPanel_Commands
            // 
            this.sysPanel_Commands.Controls.Add(this.sysBtnStopLoading);
            this.sysPanel_Commands.Controls.Add(this.sysBtnUpgrade);
            this.sysPanel_Commands.Controls.Add(this.sysBtnTag);
            this.sysPanel_Commands.Controls.Add(this.sysBtnBack);
            this.sysPanel_Commands.Controls.Add(this.sysBtnSearch);
            this.sysPanel_Commands.Controls.Add(this.sysBtnExport);
            this.sysPanel_Commands.Controls.Add(this.sysBtnAddFile);
            this.sysPanel_Commands.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysPanel_Commands.Name = "sysPanel_Commands";
            this.sysPanel_Commands.Size = new System.Drawing.Size(1000, 44);
            this.sysPanel_Commands.TabIndex = 1;
            this.sysBtnAddFile.Location = new System.Drawing.Point(4, 5);
            this.sysBtnAddFile.Name = "sysBtnAddFile";
            this.sysBtnAddFile.Size = new System.Drawing.Size(90, 34);
            this.sysBtnAddFile.Text = "Add File";
            this.sysBtnAddFile.Click += new System.EventHandler(this.sysBtnAddFile_Click);
            this.sysBtnExport.Location = new System.Drawing.Point(98, 5);
            this.sysBtnExport.Name = "sysBtnExport";
            this.sysBtnExport.Size = new System.Drawing.Size(90, 34);
            this.sysBtnExport.Text = "Export";
            this.sysBtnExport.Click += new System.EventHandler(this.sysBtnExport_Click);
            this.sysBtnSearch.Location = new System.Drawing.Point(192, 5);
            this.sysBtnSearch.Name = "sysBtnSearch";
            this.sysBtnSearch.Size = new System.Drawing.Size(90, 34);
            this.sysBtnSearch.Text = "Search";
            this.sysBtnSearch.Click += new System.EventHandler(this.sysBtnSearch_Click);
            this.sysBtnBack.Location = new System.Drawing.Point(286, 5);
            this.sysBtnBack.Name = "sysBtnBack";
            this.sysBtnBack.Size = new System.Drawing.Size(90, 34);
            this.sysBtnBack.Text = "Back";
            this.sysBtnBack.Click += new System.EventHandler(this.sysBtnBack_Click);
            this.sysBtnTag.Location = new System.Drawing.Point(380, 5);
            this.sysBtnTag.Name = "sysBtnTag";
            this.sysBtnTag.Size = new System.Drawing.Size(90, 34);
            this.sysBtnTag.Text = "Tag";
            this.sysBtnUpgrade.Location = new System.Drawing.Point(474, 5);
            this.sysBtnUpgrade.Name = "sysBtnUpgrade";
            this.sysBtnUpgrade.Size = new System.Drawing.Size(120, 34);
            this.sysBtnUpgrade.Text = "Upgrade";
            this.sysBtnUpgrade.Click += new System.EventHandler(this.sysBtnUpgrade_Click);
            // 
            // sysBtnStopLoading
            // 
            this.sysBtnStopLoading.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnStopLoading.Location = new System.Drawing.Point(880, 0);
            this.sysBtnStopLoading.Name = "sysBtnStopLoading";
            this.sysBtnStopLoading.Size = new System.Drawing.Size(110, 34);
            this.sysBtnStopLoading.Text = "Stop Loading";
            this.sysBtnStopLoading.Visible = false;
            this.sysBtnStopLoading.Click += new System.EventHandler(this.sysBtnStopLoading_Click);
            // 
            // nonFlickerSplitContainer: navigation pane | item list and preview
            // 
            this.nonFlickerSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerSplitContainer.Name = "nonFlickerSplitContainer";
            this.nonFlickerSplitContainer.Panel1.Controls.Add(this.sysTreeView_FolderList);
            this.nonFlickerSplitContainer.Panel1.Controls.Add(this.sysPanel_NavigationBar);
            this.nonFlickerSplitContainer.Panel2.Controls.Add(this.splitContainer_ItemPreview);
            this.nonFlickerSplitContainer.Size = new System.Drawing.Size(1000, 600);
            this.nonFlickerSplitContainer.SplitterDistance = 260;
            this.nonFlickerSplitContainer.TabIndex = 2;
            // 
            // sysTreeView_FolderList
            // 
            this.sysTreeView_FolderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTreeView_FolderList.HideSelection = false;
            this.sysTreeView_FolderList.Name = "sysTreeView_FolderList";
            this.sysTreeView_FolderList.TabIndex = 0;
            this.sysTreeView_FolderList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.sysTreeView_FolderList_AfterSelect);
            // 
            // sysPanel_NavigationBar
            // 
            this.sysPanel_NavigationBar.Controls.Add(this.exNavigationPanel_Tasks);
            this.sysPanel_NavigationBar.Controls.Add(this.exNavigationPanel_Contacts);
            this.sysPanel_NavigationBar.Controls.Add(this.exNavigationPanel_Mail);
            this.sysPanel_NavigationBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sysPanel_NavigationBar.Name = "sysPanel_NavigationBar";
            this.sysPanel_NavigationBar.Size = new System.Drawing.Size(260, 102);
            this.sysPanel_NavigationBar.TabIndex = 1;
            this.exNavigationPanel_Mail.Dock = System.Windows.Forms.DockStyle.Top;
            this.exNavigationPanel_Mail.Name = "exNavigationPanel_Mail";
            this.exNavigationPanel_Mail.Size = new System.Drawing.Size(260, 34);
            this.exNavigationPanel_Mail.Text = "Mail";
            this.exNavigationPanel_Mail.Click += new System.EventHandler(this.exNavigationPanel_Click);
            this.exNavigationPanel_Contacts.Dock = System.Windows.Forms.DockStyle.Top;
            this.exNavigationPanel_Contacts.Name = "exNavigationPanel_Contacts";
            this.exNavigationPanel_Contacts.Size = new System.Drawing.Size(260, 34);
            this.exNavigationPanel_Contacts.Text = "Contacts";
            this.exNavigationPanel_Contacts.Click += new System.EventHandler(this.exNavigationPanel_Click);
            this.exNavigationPanel_Tasks.Dock = System.Windows.Forms.DockStyle.Top;
            this.exNavigationPanel_Tasks.Name = "exNavigationPanel_Tasks";
            this.exNavigationPanel_Tasks.Size = new System.Drawing.Size(260, 34);
            this.exNavigationPanel_Tasks.Text = "Tasks";
            this.exNavigationPanel_Tasks.Click += new System.EventHandler(this.exNavigationPanel_Click);
            // 
            // splitContainer_ItemPreview: item list | preview
            // 
            this.splitContainer_ItemPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_ItemPreview.Name = "splitContainer_ItemPreview";
            this.splitContainer_ItemPreview.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_ItemPreview.Panel1.Controls.Add(this.sysPictureBox_Step);
            this.splitContainer_ItemPreview.Panel1.Controls.Add(this.sysPictureBox_Loading);
            this.splitContainer_ItemPreview.Panel2.Controls.Add(this.sysPictureBox_NoPreview);
            this.splitContainer_ItemPreview.Size = new System.Drawing.Size(736, 600);
            this.splitContainer_ItemPreview.SplitterDistance = 280;
            this.splitContainer_ItemPreview.TabIndex = 0;
            // 
            // 
            // 
            // sysPictureBox_Step / sysPictureBox_Loading / sysPictureBox_NoPreview
            // 
            this.sysPictureBox_Step.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPictureBox_Step.Name = "sysPictureBox_Step";
            this.sysPictureBox_Step.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sysPictureBox_Step.TabStop = false;
            this.sysPictureBox_Loading.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysPictureBox_Loading.Name = "sysPictureBox_Loading";
            this.sysPictureBox_Loading.Size = new System.Drawing.Size(736, 24);
            this.sysPictureBox_Loading.TabStop = false;
            this.sysPictureBox_Loading.Visible = false;
            this.sysPictureBox_NoPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPictureBox_NoPreview.Name = "sysPictureBox_NoPreview";
            this.sysPictureBox_NoPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sysPictureBox_NoPreview.TabStop = false;
            // 
            // statusStrip_Main
            // 
            this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Status,
            this.toolStripStatusLabel_ExportFolder,
            this.toolStripStatusLabel_ExportDest,
            this.toolStripProgressBar_Scan,
            this.toolStripStatusLabel_Version});
            this.statusStrip_Main.Name = "statusStrip_Main";
            this.statusStrip_Main.TabIndex = 3;
            this.toolStripStatusLabel_Status.Name = "toolStripStatusLabel_Status";
            this.toolStripStatusLabel_Status.Spring = true;
            this.toolStripStatusLabel_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel_ExportFolder.Name = "toolStripStatusLabel_ExportFolder";
            this.toolStripStatusLabel_ExportDest.Name = "toolStripStatusLabel_ExportDest";
            this.toolStripProgressBar_Scan.Name = "toolStripProgressBar_Scan";
            this.toolStripProgressBar_Scan.Size = new System.Drawing.Size(160, 16);
            this.toolStripStatusLabel_Version.Name = "toolStripStatusLabel_Version";
            this.toolStripStatusLabel_Version.Visible = false;
            // 
            // OutlookStyleUIView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.nonFlickerSplitContainer);
            this.Controls.Add(this.sysPanel_Commands);
            this.Controls.Add(this.sysMenuStrip_Main);
            this.Controls.Add(this.statusStrip_Main);
            this.MainMenuStrip = this.sysMenuStrip_Main;
            this.Name = "OutlookStyleUIView";
            this.Text = "OutlookStyleUIView";
            this.Load += new System.EventHandler(this.OutlookStyleUIView_Load);
            this.sysMenuStrip_Main.ResumeLayout(false);
            this.sysMenuStrip_Main.PerformLayout();
            this.sysPanel_Commands.ResumeLayout(false);
            this.nonFlickerSplitContainer.Panel1.ResumeLayout(false);
            this.nonFlickerSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nonFlickerSplitContainer)).EndInit();
            this.nonFlickerSplitContainer.ResumeLayout(false);
            this.sysPanel_NavigationBar.ResumeLayout(false);
            this.splitContainer_ItemPreview.Panel1.ResumeLayout(false);
            this.splitContainer_ItemPreview.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_ItemPreview)).EndInit();
            this.splitContainer_ItemPreview.ResumeLayout(false);
            this.statusStrip_Main.ResumeLayout(false);
            this.statusStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GalneVan.Tools.SysMenuStrip.SysMenuStrip sysMenuStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddFolder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SaveScan;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_UpgradeToPro;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Export;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Search;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Help;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Activate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Buy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SendLogs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DownloadTool;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Commands;
        private GalneVan.Tools.SysButton.SysButton sysBtnAddFile;
        private GalneVan.Tools.SysButton.SysButton sysBtnExport;
        private GalneVan.Tools.SysButton.SysButton sysBtnSearch;
        private GalneVan.Tools.SysButton.SysButton sysBtnBack;
        private GalneVan.Tools.SysButton.SysButton sysBtnTag;
        private GalneVan.Tools.SysButton.SysButton sysBtnUpgrade;
        /// <summary>
        /// Stop button of the command bar; the programs place and colour it.
        /// </summary>
        protected GalneVan.Tools.SysButton.SysButton sysBtnStopLoading;
        private GalneVan.Tools.NonFlickerSplitContainer nonFlickerSplitContainer;
        private GalneVan.Tools.SysTreeView.SysTreeView sysTreeView_FolderList;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_NavigationBar;
        private GalneVan.Tools.SysButton.SysButton exNavigationPanel_Mail;
        private GalneVan.Tools.SysButton.SysButton exNavigationPanel_Contacts;
        private GalneVan.Tools.SysButton.SysButton exNavigationPanel_Tasks;
        private GalneVan.Tools.NonFlickerSplitContainer splitContainer_ItemPreview;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBox_Step;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBox_NoPreview;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBox_Loading;
        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Status;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ExportFolder;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ExportDest;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_Scan;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Version;
    }
}
