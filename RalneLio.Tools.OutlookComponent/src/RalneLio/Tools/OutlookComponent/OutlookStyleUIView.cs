/*
 * Builds a folder tree of loaded mail files and routes scanning, folder browsing, searching and
 * exporting through the static ViewManager and a NavigatorPresenter. A file picked through Add
 * File or Add Folder gets a root node named by its full path, and ScanFile then starts
 * ViewManager.Scan on a background thread. AddFolderToTreeView, SetFolderItemCount and
 * SetScanProgress place the found mailboxes, folders, item counts and progress, locating nodes by
 * keys built from reader, mailbox and folder ids. Export opens an options dialog, copies its
 * shared settings into an ExportInfo, refills ViewManager's selected-folder list and runs the
 * export on another thread, which reports back through BeginInvoke. Property setters either store
 * flags that Load or other code reads later, or recompute command visibility at once.
 * PropertiesMaintainer's static fields are shared by every window.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GalneVan.Tools.SysMVPCommon;
using Logger;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Navigation panel selected when the window opens.
    /// </summary>
    public enum SelectedPanelForTreeView
    {
        /// <summary>
        /// Mail is the default value, so a DefaultSelectedPanel left unset keeps the views as
        /// loaded; Load only switches panels for Contact and Task.
        /// </summary>
        Mail,
        Contact,
        Task
    }

    /// <summary>
    /// Values that the main window hands to the presenters.
    /// </summary>
    internal static class PropertiesMaintainer
    {
        /// <summary>
        /// Kept in step with ScanTypeFilter's setter; it stays empty until a form sets that
        /// property.
        /// </summary>
        internal static string m_strAddFileScanFilter = "";
        /// <summary>
        /// Static, so every window shares it; the ControlToLoadInOutlookComponent property reads
        /// and writes this field directly.
        /// </summary>
        internal static ControlToLoadInOutlookComponent m_ControlToLoadInOutlookComponent = ControlToLoadInOutlookComponent.FOLDERVIEW;
        /// <summary>
        /// Kind of reader of the running scan; a mail file found in a storage is read as EDB.
        /// </summary>
        internal static ReaderType m_ReaderType = ReaderType.Storage;
    }

    /// <summary>
    /// Kind of reader of a scan.
    /// </summary>
    internal enum ReaderType
    {
        Storage,
        EDB
    }

    /// <summary>
    /// The Outlook-style main window: navigation pane with the folder tree of the loaded files,
    /// item list, preview, and the commands to add a file, export and search. The programs derive
    /// their form from it and set its properties in their InitializeComponent.
    /// </summary>
    public partial class OutlookStyleUIView : Form
    {
        #region Private members
        private const string CLASS_NAME = "OutlookStyleUIView";
        /// <summary>
        /// Static and shared by all windows; every catch in this class logs through it with
        /// CLASS_NAME and the method's name.
        /// </summary>
        private static ExceptionLogger LogObj = new ExceptionLogger(CLASS_NAME);
        /// <summary>
        /// Created in the constructor once the views are loaded; the panel, Back and Search clicks
        /// are passed to it.
        /// </summary>
        private NavigatorPresenter m_NavigatorPresenter;
        /// <summary>Navigation button of the views that Back returns to from the search.</summary>
        private object m_LastNavigationPanel;

        /// <summary>
        /// Flags initialised to true are views and panels that stay on unless a form turns them
        /// off; the others start false. In this class the export flags feed SetExportCommand, the
        /// panel flags feed SetNavigationBar, the upgrade flags feed SetUpgradeCommand, and four of
        /// the view flags are pushed to the mail preview in Load.
        /// </summary>
        private bool m_blAdobeReader, m_blDisableLoadingImage, m_blExportAsMailPrinter, m_blExportAsPDF, m_blExportAsEML,
            m_blExportAsMSG, m_blExportAsPST, m_blFilterOptionsForExport, m_blShowMXAdvertise, m_blProVersion,
            m_blAccessToFileSystem, m_blAttachmentView = true, m_blDisableExportButtonInDemoVersion, m_blDisableAttachmentClick,
            m_blDisableUpgradeToMailXaminerOption, m_blExpandAllNodesOption, m_blIsSTMTRequired, m_blNormalMailView = true,
            m_blHTMLView = true, m_blRTFView = true, m_blHexView = true, m_blMIMEView = true, m_blMessageHeaderView = true,
            m_blMailPropertiesView = true, m_blOutlook, m_blRedemption, m_blShowExportOption, m_blContactView, m_blSplitPSTOption = true,
            m_blFREEWARE, m_blProPlusVersion, m_blDisableUpgradeToProOption, m_blDisableUpgradeToProPlusOption,
            m_blShowMailPanel = true, m_blShowContactsPanel = true, m_blShowTasksPanel = true;
        /// <summary>
        /// "*.*" and an empty filter both mean any file to GetAddFileFilter and to Add Folder's
        /// file pattern.
        /// </summary>
        private string m_strUpgradeToProLink = "", m_strUpgradeToProPlusLink = "", m_strScanTypeFilter = "*.*";
        private int m_iExportCount;
        #endregion

        #region Public properties
        /// <summary>Set on a FULL start with code 101: the product is activated already.</summary>
        public static bool PreActivatedbtn = false;

        public string Exe_License_Code { get; set; }
        public string Exe_License_Type { get; set; }
        public LicType LicenceType { get; set; }
        public HelpType HELP_DETAILS { get; set; }
        /// <summary>
        /// Read once, in Load; changing it after the window has loaded has no effect.
        /// </summary>
        public SelectedPanelForTreeView DefaultSelectedPanel { get; set; }

        public bool AdobeReader { get { return m_blAdobeReader; } set { m_blAdobeReader = value; } }
        /// <summary>
        /// Each export setter reruns SetExportCommand, so the Export button and menu follow
        /// whichever flag was set last. A form's InitializeComponent runs after this constructor,
        /// so the controls these setters touch already exist.
        /// </summary>
        public bool ExportAsMailPrinter { get { return m_blExportAsMailPrinter; } set { m_blExportAsMailPrinter = value; SetExportCommand(); } }
        public bool ExportAsPDF { get { return m_blExportAsPDF; } set { m_blExportAsPDF = value; SetExportCommand(); } }
        public bool ExportAsEML { get { return m_blExportAsEML; } set { m_blExportAsEML = value; SetExportCommand(); } }
        public bool ExportAsMSG { get { return m_blExportAsMSG; } set { m_blExportAsMSG = value; SetExportCommand(); } }
        public bool ExportAsPST { get { return m_blExportAsPST; } set { m_blExportAsPST = value; SetExportCommand(); } }
        public bool ShowExportOption { get { return m_blShowExportOption; } set { m_blShowExportOption = value; SetExportCommand(); } }
        public bool DisableExportButtonInDemoVersion { get { return m_blDisableExportButtonInDemoVersion; } set { m_blDisableExportButtonInDemoVersion = value; SetExportCommand(); } }
        /// <summary>
        /// Flags from here down without a setter call are only stored; nothing in this class reads
        /// them.
        /// </summary>
        public bool FilterOptionsForExport { get { return m_blFilterOptionsForExport; } set { m_blFilterOptionsForExport = value; } }
        public int ExportCount { get { return m_iExportCount; } set { m_iExportCount = value; } }
        public bool SplitPSTOption { get { return m_blSplitPSTOption; } set { m_blSplitPSTOption = value; } }

        /// <summary>
        /// Goes through PropertiesMaintainer's static field, so setting it on one window changes it
        /// for all of them.
        /// </summary>
        public ControlToLoadInOutlookComponent ControlToLoadInOutlookComponent
        {
            get { return PropertiesMaintainer.m_ControlToLoadInOutlookComponent; }
            set { PropertiesMaintainer.m_ControlToLoadInOutlookComponent = value; }
        }

        /// <summary>File extension that Add File looks for ("EML", "VCF", "*.*").</summary>
        public string ScanTypeFilter
        {
            get { return m_strScanTypeFilter; }
            set
            {
                // The value goes to three places: this field for the dialogs here,
                // PropertiesMaintainer for the presenters, and Common.Strings.ScanFileExt. For
                // example "EML" later gives the Add File filter "EML files (*.eml)|*.eml".
                m_strScanTypeFilter = value;
                PropertiesMaintainer.m_strAddFileScanFilter = value;
                Common.Strings.ScanFileExt = value;
            }
        }

        public bool DisableLoadingImage { get { return m_blDisableLoadingImage; } set { m_blDisableLoadingImage = value; } }
        /// <summary>
        /// These properties keep no field; the menu item's Visible is the only state.
        /// </summary>
        public bool IsAddFolderRequired { get { return toolStripMenuItem_AddFolder.Visible; } set { toolStripMenuItem_AddFolder.Visible = value; } }
        public bool SaveScanResult { get { return toolStripMenuItem_SaveScan.Visible; } set { toolStripMenuItem_SaveScan.Visible = value; } }
        public bool AccessToFileSystem { get { return m_blAccessToFileSystem; } set { m_blAccessToFileSystem = value; } }
        public bool IsSTMTRequired { get { return m_blIsSTMTRequired; } set { m_blIsSTMTRequired = value; } }
        public bool ExpandAllNodesOption { get { return m_blExpandAllNodesOption; } set { m_blExpandAllNodesOption = value; } }

        /// <summary>Picture of the preview pane while no item is shown.</summary>
        public Image NoPreviewAvailablePath { get { return sysPictureBox_NoPreview.Image; } set { sysPictureBox_NoPreview.Image = value; } }
        /// <summary>Picture of the item list before a file is loaded.</summary>
        public Image StepImagePath { get { return sysPictureBox_Step.Image; } set { sysPictureBox_Step.Image = value; } }
        public Image UpgradeToProImage { get { return sysBtnUpgrade.Image; } set { sysBtnUpgrade.Image = value; } }
        public string UpgradeToProLink { get { return m_strUpgradeToProLink; } set { m_strUpgradeToProLink = value; } }
        public string UpgradeToProPlusLink { get { return m_strUpgradeToProPlusLink; } set { m_strUpgradeToProPlusLink = value; } }

        /// <summary>
        /// The chained assignment puts the value into both the field and the panel's Visible;
        /// SetNavigationBar then counts the fields, not the panels.
        /// </summary>
        public bool ShowExNavigationMailPanel { get { return m_blShowMailPanel; } set { m_blShowMailPanel = exNavigationPanel_Mail.Visible = value; SetNavigationBar(); } }
        public bool ShowExNavigationContactsPanel { get { return m_blShowContactsPanel; } set { m_blShowContactsPanel = exNavigationPanel_Contacts.Visible = value; SetNavigationBar(); } }
        public bool ShowExNavigationTasksPanel { get { return m_blShowTasksPanel; } set { m_blShowTasksPanel = exNavigationPanel_Tasks.Visible = value; SetNavigationBar(); } }
        public bool ShowMXAdvertise { get { return m_blShowMXAdvertise; } set { m_blShowMXAdvertise = value; } }
        public bool ShowVersionInfo { get { return toolStripStatusLabel_Version.Visible; } set { toolStripStatusLabel_Version.Visible = value; } }

        public bool ProVersion { get { return m_blProVersion; } set { m_blProVersion = value; } }
        /// <summary>
        /// Each of these three setters reruns SetUpgradeCommand, which can hide the upgrade button
        /// and the Upgrade to Pro menu item.
        /// </summary>
        public bool ProPlusVersion { get { return m_blProPlusVersion; } set { m_blProPlusVersion = value; SetUpgradeCommand(); } }
        public bool DisableUpgradeToProOption { get { return m_blDisableUpgradeToProOption; } set { m_blDisableUpgradeToProOption = value; SetUpgradeCommand(); } }
        public bool DisableUpgradeToProPlusOption { get { return m_blDisableUpgradeToProPlusOption; } set { m_blDisableUpgradeToProPlusOption = value; SetUpgradeCommand(); } }
        /// <summary>
        /// SetUpgradeCommand may hide this item, but it never shows it again; setting this true
        /// afterwards shows it again.
        /// </summary>
        public bool UpgradeToProInFileManu { get { return toolStripMenuItem_UpgradeToPro.Visible; } set { toolStripMenuItem_UpgradeToPro.Visible = value; } }
        public bool DisableUpgradeToMailXaminerOption { get { return m_blDisableUpgradeToMailXaminerOption; } set { m_blDisableUpgradeToMailXaminerOption = value; } }
        public bool FREEWARE
        {
            get { return m_blFREEWARE; }
            set
            {
                // Only true changes the menu: it hides Activate and Buy. False does not bring them
                // back.
                m_blFREEWARE = value;
                if (value)
                {
                    toolStripMenuItem_Activate.Visible = false;
                    toolStripMenuItem_Buy.Visible = false;
                }
            }
        }

        /// <summary>
        /// The Disable properties store their value inverted in the control's Visible.
        /// </summary>
        public bool DisableActivateOption { get { return !toolStripMenuItem_Activate.Visible; } set { toolStripMenuItem_Activate.Visible = !value; } }
        public bool DisableBuyOption { get { return !toolStripMenuItem_Buy.Visible; } set { toolStripMenuItem_Buy.Visible = !value; } }
        public bool DisableBackOption { get { return !sysBtnBack.Visible; } set { sysBtnBack.Visible = !value; } }
        public bool DisableDownloadToolOption { get { return !toolStripMenuItem_DownloadTool.Visible; } set { toolStripMenuItem_DownloadTool.Visible = !value; } }
        public bool DisableSendLogsOption { get { return !toolStripMenuItem_SendLogs.Visible; } set { toolStripMenuItem_SendLogs.Visible = !value; } }
        public bool DisableTagButton { get { return !sysBtnTag.Visible; } set { sysBtnTag.Visible = !value; } }
        public bool DisableSearchOption
        {
            get { return !sysBtnSearch.Visible; }
            set
            {
                // The search button and the search menu item are switched together; the getter
                // reads only the button.
                sysBtnSearch.Visible = !value;
                toolStripMenuItem_Search.Visible = !value;
            }
        }
        public bool DisableAttachmentClick { get { return m_blDisableAttachmentClick; } set { m_blDisableAttachmentClick = value; } }

        public bool AttachmentView { get { return m_blAttachmentView; } set { m_blAttachmentView = value; } }
        public bool ContactView { get { return m_blContactView; } set { m_blContactView = value; } }
        public bool NormalMailView { get { return m_blNormalMailView; } set { m_blNormalMailView = value; } }
        public bool HTMLView { get { return m_blHTMLView; } set { m_blHTMLView = value; } }
        public bool RTFView { get { return m_blRTFView; } set { m_blRTFView = value; } }
        public bool HexView { get { return m_blHexView; } set { m_blHexView = value; } }
        public bool MIMEView { get { return m_blMIMEView; } set { m_blMIMEView = value; } }
        public bool MessageHeaderView { get { return m_blMessageHeaderView; } set { m_blMessageHeaderView = value; } }
        public bool MailPropertiesView { get { return m_blMailPropertiesView; } set { m_blMailPropertiesView = value; } }
        public bool Outlook { get { return m_blOutlook; } set { m_blOutlook = value; } }
        public bool Redemption { get { return m_blRedemption; } set { m_blRedemption = value; } }
        #endregion

        #region Constructor
        public OutlookStyleUIView()
        {
            // Controls must exist before the views are placed into the split container's two
            // panels.
            InitializeComponent();
            // The views have to be loaded before SetExportCommand, which searches each view in
            // ViewManager.ViewDict for its sysBtnExport.
            ViewManager.LoadViews(splitContainer_ItemPreview.Panel1, splitContainer_ItemPreview.Panel2);
            // Contacts are hidden by default. The setter also reruns SetNavigationBar, so with
            // Mail and Tasks left on, the bar becomes two mail-panel heights tall.
            ShowExNavigationContactsPanel = false;
            SetExportCommand();
            // The presenter gets this window only after its views and commands are set up.
            m_NavigatorPresenter = new NavigatorPresenter(this);
            // The static back reference is set last, once the window is fully built.
            ViewManager.OutlookStyleUIObj = this;
        }
        #endregion

        #region Indexing storage path
        /// <summary>
        /// Settings file beside the program that keeps the indexing storage path.
        /// </summary>
        private static string IndexingSettingsFilePath
        {
            // Resolves to the XML folder under the program's start-up folder, ending in
            // IndexingSettings.xml.
            get { return Path.Combine(Path.Combine(Application.StartupPath, "XML"), "IndexingSettings.xml"); }
        }

        /// <summary>
        /// Returns the indexing storage path saved in the settings XML, "" when none is saved.
        /// </summary>
        internal static string getIndexingStoragePathFromXML()
        {
            // Stays "" when the file is missing, when it lacks the node, or when loading throws;
            // in that last case the error is logged.
            string l_strPath = "";
            try
            {
                if (File.Exists(IndexingSettingsFilePath))
                {
                    XmlDocument l_XmlDoc = new XmlDocument();
                    l_XmlDoc.Load(IndexingSettingsFilePath);
                    // Expects the root Settings with a child IndexingStoragePath, the same shape
                    // that updateIndexingStoragePathFromXML writes.
                    XmlNode l_Node = l_XmlDoc.SelectSingleNode("/Settings/IndexingStoragePath");
                    if (l_Node != null)
                    {
                        l_strPath = l_Node.InnerText;
                    }
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "getIndexingStoragePathFromXML", f_ex);
            }
            return l_strPath;
        }

        /// <summary>
        /// Saves the indexing storage path in the settings XML.
        /// </summary>
        internal static void updateIndexingStoragePathFromXML(string p_strPath)
        {
            try
            {
                // Creates the XML folder when it is missing; when it already exists the call does
                // nothing.
                Directory.CreateDirectory(Path.GetDirectoryName(IndexingSettingsFilePath));
                // The document is rebuilt from scratch, so saving replaces anything else the file
                // held.
                XmlDocument l_XmlDoc = new XmlDocument();
                XmlElement l_Root = l_XmlDoc.CreateElement("Settings");
                XmlElement l_Path = l_XmlDoc.CreateElement("IndexingStoragePath");
                l_Path.InnerText = p_strPath;
                l_Root.AppendChild(l_Path);
                l_XmlDoc.AppendChild(l_Root);
                l_XmlDoc.Save(IndexingSettingsFilePath);
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "updateIndexingStoragePathFromXML", f_ex);
            }
        }
        #endregion

        #region Called by ViewManager
        /// <summary>
        /// Shows the scan progress of the file being read.
        /// </summary>
        internal void SetScanProgress(int p_Percent)
        {
            try
            {
                // Clamped to 0–100 before assignment, since a progress value outside the bar's
                // range throws; for example 130 shows as 100 and −5 as 0.
                toolStripProgressBar_Scan.Value = Math.Max(0, Math.Min(100, p_Percent));
                // 100 or more ends the scan display. The stop button also passes 100 to hide the
                // indicators.
                if (p_Percent >= 100)
                {
                    sysBtnStopLoading.Visible = false;
                    sysPictureBox_Loading.Visible = false;
                    toolStripStatusLabel_Status.Text = "";
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "SetScanProgress", f_ex);
            }
        }

        /// <summary>
        /// Adds a mailbox or folder node of a loaded file to the folder tree.
        /// </summary>
        internal void AddFolderToTreeView(Common.NodeInfo p_NodeInfoObj)
        {
            try
            {
                // Creates the file's root node when the first mailbox or folder of a file not yet
                // in the tree arrives.
                TreeNode l_FileNode = GetFileNode(p_NodeInfoObj.FilePath, true);
                TreeNode l_Node = null;
                if (p_NodeInfoObj.Nodetype == Common.NodeType.Mailbox)
                {
                    Mailbox l_MailboxObj = (Mailbox)p_NodeInfoObj.Fldr;
                    p_NodeInfoObj.NodeText = l_MailboxObj.m_strMailboxName;
                    l_Node = new TreeNode(p_NodeInfoObj.NodeText);
                    // Key "readerID_mailboxID". Folder keys extend the same prefix, so FindNode
                    // can match mailboxes and folders by Name alone.
                    l_Node.Name = l_MailboxObj.m_objMailboxID.m_strReaderID + "_" + l_MailboxObj.m_objMailboxID.m_strMailboxID;
                    l_Node.Tag = p_NodeInfoObj;
                    l_FileNode.Nodes.Add(l_Node);
                }
                else if (p_NodeInfoObj.Nodetype == Common.NodeType.Folder)
                {
                    Folder l_FolderObj = (Folder)p_NodeInfoObj.Fldr;
                    MailboxID l_MailboxIdObj = l_FolderObj.m_objFolderID.m_objMailboxId;
                    string l_strMailboxKey = l_MailboxIdObj.m_strReaderID + "_" + l_MailboxIdObj.m_strMailboxID;
                    p_NodeInfoObj.NodeText = l_FolderObj.m_strFolderName;
                    l_Node = new TreeNode(p_NodeInfoObj.NodeText);
                    // For example, reader "R1", mailbox "M1" and folder "F7" give the key
                    // "R1_M1_F7".
                    l_Node.Name = l_strMailboxKey + "_" + l_FolderObj.m_objFolderID.m_strFolderID;
                    l_Node.Tag = p_NodeInfoObj;

                    // The folder goes under its parent folder, else under its mailbox, else under
                    // the file.
                    TreeNode l_ParentNode = FindNode(l_FileNode, l_strMailboxKey + "_" + l_FolderObj.m_parentFolderID);
                    if (l_ParentNode == null)
                    {
                        l_ParentNode = FindNode(l_FileNode, l_strMailboxKey);
                    }
                    if (l_ParentNode == null)
                    {
                        l_ParentNode = l_FileNode;
                    }
                    l_ParentNode.Nodes.Add(l_Node);
                }
                // The file node is expanded again after every added node, fully or one level
                // depending on ExpandAllNodesOption.
                if (m_blExpandAllNodesOption)
                {
                    l_FileNode.ExpandAll();
                }
                else
                {
                    l_FileNode.Expand();
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "AddFolderToTreeView", f_ex);
            }
        }

        /// <summary>
        /// Shows the item count of a folder beside its name.
        /// </summary>
        internal void SetFolderItemCount(FolderID f_FoldID, string p_filePath, uint f_ItemCnt)
        {
            try
            {
                // Nothing is created here, so counts for a file not in the tree are dropped.
                TreeNode l_FileNode = GetFileNode(p_filePath, false);
                if (l_FileNode != null)
                {
                    TreeNode l_Node = FindNode(l_FileNode, f_FoldID.m_objMailboxId.m_strReaderID + "_" + f_FoldID.m_objMailboxId.m_strMailboxID + "_" + f_FoldID.m_strFolderID);
                    if (l_Node != null)
                    {
                        Common.NodeInfo l_NodeInfo = (Common.NodeInfo)l_Node.Tag;
                        l_NodeInfo.IsCntUpdated = true;
                        // NodeText holds the bare name, so each new count replaces the old one:
                        // "Inbox" with 12 shows "Inbox (12)", and a later 15 shows "Inbox (15)".
                        l_Node.Text = l_NodeInfo.NodeText + " (" + f_ItemCnt + ")";
                    }
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "SetFolderItemCount", f_ex);
            }
        }

        /// <summary>
        /// Finds the folder of a loaded file by its unique folder path (unique folder ID without the
        /// folder type); p_strFoldPath gets its path in the folder tree. Null when not found.
        /// </summary>
        internal object GetFolderFromFolderListTreeView(string p_strUniqueFolderPath, string p_strSrcFilePath, out string p_strFoldPath)
        {
            // An out parameter must be assigned on every path; it stays empty when the folder is
            // not found.
            p_strFoldPath = string.Empty;
            // Invoke waits for the UI thread. A lambda cannot capture an out parameter, so the
            // path passes through the local l_strFoldPath.
            if (InvokeRequired)
            {
                string l_strFoldPath = string.Empty;
                object l_Folder = Invoke(new Func<object>(() => GetFolderFromFolderListTreeView(p_strUniqueFolderPath, p_strSrcFilePath, out l_strFoldPath)));
                p_strFoldPath = l_strFoldPath;
                return l_Folder;
            }
            try
            {
                TreeNode l_FileNode = GetFileNode(p_strSrcFilePath, false);
                if (l_FileNode != null)
                {
                    // Searches the file's whole subtree by node Name, so the unique folder path
                    // must have the same "reader_mailbox_folder" form as the keys
                    // AddFolderToTreeView builds.
                    TreeNode l_Node = FindNode(l_FileNode, p_strUniqueFolderPath);
                    if (l_Node != null)
                    {
                        // The nodes' names, without the item counts the tree shows beside them.
                        p_strFoldPath = ((Common.NodeInfo)l_Node.Tag).NodeText;
                        // Walks up to the root. For example file "a.pst", mailbox "Box" and folder
                        // "Inbox" with a "\" separator give "a.pst\Box\Inbox".
                        for (TreeNode l_Parent = l_Node.Parent; l_Parent != null; l_Parent = l_Parent.Parent)
                            p_strFoldPath = ((Common.NodeInfo)l_Parent.Tag).NodeText + sysTreeView_FolderList.PathSeparator + p_strFoldPath;
                        return ((Common.NodeInfo)l_Node.Tag).Fldr;
                    }
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "GetFolderFromFolderListTreeView", f_ex);
            }
            return null;
        }

        /// <summary>
        /// Shows the destination of the running export.
        /// </summary>
        internal void UpdateDestInExpPrg(string p_strDest)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the update and returns, so the export thread does not wait
                // for the label.
                BeginInvoke(new Action<string>(UpdateDestInExpPrg), p_strDest);
                return;
            }
            toolStripStatusLabel_ExportDest.Text = p_strDest;
        }

        /// <summary>
        /// Shows the folder that the running export writes.
        /// </summary>
        internal void UpdateFolderNmInExpPrg(string p_strFolderName)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateFolderNmInExpPrg), p_strFolderName);
                return;
            }
            toolStripStatusLabel_ExportFolder.Text = p_strFolderName;
        }
        #endregion

        #region Private methods
        private TreeNode GetFileNode(string p_strFilePath, bool p_blCreate)
        {
            // Only root nodes are searched. A file added again reuses its first node.
            TreeNode[] l_Nodes = sysTreeView_FolderList.Nodes.Find(p_strFilePath, false);
            if (l_Nodes.Length > 0)
            {
                return l_Nodes[0];
            }
            if (!p_blCreate)
            {
                return null;
            }
            // The root's NodeInfo keeps the full path while the tree shows only the file name.
            Common.NodeInfo l_NodeInfo = new Common.NodeInfo();
            l_NodeInfo.Nodetype = Common.NodeType.FileNode;
            l_NodeInfo.FilePath = p_strFilePath;
            l_NodeInfo.NodeText = Path.GetFileName(p_strFilePath);
            TreeNode l_FileNode = new TreeNode(l_NodeInfo.NodeText);
            l_FileNode.Name = p_strFilePath;
            l_FileNode.Tag = l_NodeInfo;
            sysTreeView_FolderList.Nodes.Add(l_FileNode);
            return l_FileNode;
        }

        private static TreeNode FindNode(TreeNode p_Parent, string p_strKey)
        {
            // Searches all descendants and returns the first match, or null when none is found.
            TreeNode[] l_Nodes = p_Parent.Nodes.Find(p_strKey, true);
            return l_Nodes.Length > 0 ? l_Nodes[0] : null;
        }

        private void SetNavigationBar()
        {
            // Control.Visible reads false until the window is shown, so the set values are counted.
            int l_iCount = (m_blShowMailPanel ? 1 : 0) + (m_blShowContactsPanel ? 1 : 0) + (m_blShowTasksPanel ? 1 : 0);
            sysPanel_NavigationBar.Height = l_iCount * exNavigationPanel_Mail.Height;
            // With every panel off, the bar is hidden and its height is zero.
            sysPanel_NavigationBar.Visible = l_iCount > 0;
        }

        private void SetExportCommand()
        {
            // The command is shown when any export format is on or ShowExportOption is set.
            bool l_blShow = m_blShowExportOption || m_blExportAsEML || m_blExportAsMSG || m_blExportAsPST || m_blExportAsPDF || m_blExportAsMailPrinter;
            sysBtnExport.Visible = l_blShow;
            toolStripMenuItem_Export.Visible = l_blShow;
            // The command is disabled only when the demo-disable flag is set and the build reports
            // a demo version; otherwise it is shown but greyed out.
            bool l_blEnabled = !(m_blDisableExportButtonInDemoVersion && Common.IsDemoVersion);
            sysBtnExport.Enabled = l_blEnabled;
            toolStripMenuItem_Export.Enabled = l_blEnabled;
            // The lists' Export Selected (enabled by a click on a row) is shown only with the Export command.
            foreach (Control l_View in ViewManager.ViewDict.Values)
            {
                foreach (Control l_Button in l_View.Controls.Find("sysBtnExport", true))
                {
                    // Unlike the main button, a view's export button is hidden rather than greyed
                    // out when disabled.
                    l_Button.Visible = l_blShow && l_blEnabled;
                }
            }
        }

        private void SetUpgradeCommand()
        {
            // Hidden for Pro Plus, or when both upgrade options are disabled. With only the Pro
            // option disabled, the button still shows.
            bool l_blShow = !m_blProPlusVersion && !(m_blDisableUpgradeToProOption && m_blDisableUpgradeToProPlusOption);
            sysBtnUpgrade.Visible = l_blShow;
            if (!l_blShow)
            {
                toolStripMenuItem_UpgradeToPro.Visible = false;
            }
        }

        private string GetAddFileFilter()
        {
            // Empty and "*.*" both give the all-files filter.
            if (string.IsNullOrEmpty(m_strScanTypeFilter) || m_strScanTypeFilter == "*.*")
            {
                return "All files (*.*)|*.*";
            }
            // For example, "eml" gives "EML files (*.eml)|*.eml".
            return m_strScanTypeFilter.ToUpper() + " files (*." + m_strScanTypeFilter.ToLower() + ")|*." + m_strScanTypeFilter.ToLower();
        }

        /// <summary>
        /// Adds a file to the folder tree and hands it to ViewManager to be read.
        /// </summary>
        internal void ScanFile(string p_strFilePath)
        {
            // The file's root node is added first, so the tree shows the file before any folder of
            // it arrives.
            GetFileNode(p_strFilePath, true);
            sysPictureBox_Step.Visible = false;
            sysBtnStopLoading.Visible = true;
            toolStripProgressBar_Scan.Value = 0;
            // The loading picture follows DisableLoadingImage; the stop button and progress reset
            // show regardless.
            sysPictureBox_Loading.Visible = !m_blDisableLoadingImage;
            toolStripStatusLabel_Status.Text = p_strFilePath;
            ReaderScanParam l_ReaderScanParam = new ReaderScanParam();
            l_ReaderScanParam.FILE_PATH = p_strFilePath;
            // The reader's events fill the tree through Invoke, so the scan runs off the UI thread.
            Thread l_ScanThread = new Thread(delegate () { ViewManager.Scan(l_ReaderScanParam); });
            // Background threads do not keep the process alive once the window closes.
            l_ScanThread.IsBackground = true;
            l_ScanThread.Start();
        }
        #endregion

        #region Event handlers
        private void OutlookStyleUIView_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing setting becomes "", so the alert title built after an export never
                // contains null.
                Common.Strings.Company = ConfigurationManager.AppSettings.Get("Company") ?? "";
                Common.Strings.Product = ConfigurationManager.AppSettings.Get("Product") ?? "";
                toolStripStatusLabel_Version.Text = "Version " + Application.ProductVersion;
                if (PreActivatedbtn)
                {
                    toolStripMenuItem_Activate.Enabled = false;
                }
                SetExportCommand();
                // The cast needs the mail view entry of ViewDict to be a SysPreviewTabControl;
                // otherwise the exception is logged and the rest of Load, including the default
                // panel, is skipped.
                GalneVan.Widgets.SysMessagingPreviewList.TabControls.SysPreviewTabControl l_MailPreview =
                    (GalneVan.Widgets.SysMessagingPreviewList.TabControls.SysPreviewTabControl)ViewManager.ViewDict[Common.ViewsList.MailViewUserControl];
                l_MailPreview.ShowNormalMailView = m_blNormalMailView;
                l_MailPreview.ShowHexView = m_blHexView;
                l_MailPreview.ShowMailPropertiesView = m_blMailPropertiesView;
                l_MailPreview.ShowAttachmentView = m_blAttachmentView;
                // Only Contact and Task cause a click here; Mail leaves the views as they were
                // loaded.
                switch (DefaultSelectedPanel)
                {
                    case SelectedPanelForTreeView.Contact:
                        exNavigationPanel_Click(exNavigationPanel_Contacts, EventArgs.Empty);
                        break;
                    case SelectedPanelForTreeView.Task:
                        exNavigationPanel_Click(exNavigationPanel_Tasks, EventArgs.Empty);
                        break;
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "OutlookStyleUIView_Load", f_ex);
            }
        }

        private void exNavigationPanel_Click(object sender, EventArgs e)
        {
            string[] l_ViewNames;
            // Any sender other than the Contacts or Tasks panel, null included, selects the mail
            // list and mail preview views.
            if (sender == exNavigationPanel_Contacts)
            {
                l_ViewNames = new string[] { Common.ViewsList.ContactsViewUserControl, Common.ViewsList.ContactViewUserControl };
            }
            else if (sender == exNavigationPanel_Tasks)
            {
                l_ViewNames = new string[] { Common.ViewsList.TasksViewUserControl, Common.ViewsList.TaskViewUserControl };
            }
            else
            {
                l_ViewNames = new string[] { Common.ViewsList.MailsViewUserControl, Common.ViewsList.MailViewUserControl };
            }
            // Remembered so that Back can return to these views after a search.
            m_LastNavigationPanel = sender;
            m_NavigatorPresenter.OutlookStyleUIObj_NavigationPanelClicked(l_ViewNames, true);
            // While no file is loaded, the step picture is kept above the newly shown views.
            if (sysPictureBox_Step.Visible)
            {
                sysPictureBox_Step.BringToFront();
            }
        }

        private void sysTreeView_FolderList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                Common.NodeInfo l_NodeInfo = e.Node.Tag as Common.NodeInfo;
                // File and mailbox nodes are ignored; only folder nodes list items.
                if (l_NodeInfo != null && l_NodeInfo.Nodetype == Common.NodeType.Folder)
                {
                    sysPictureBox_Step.Visible = false;
                    // FullPath is built from the shown texts, so it includes any item count, for
                    // example "a.pst\Box\Inbox (12)".
                    toolStripStatusLabel_Status.Text = e.Node.FullPath;
                    ViewManager.ShowFolderItems(((Folder)l_NodeInfo.Fldr).m_objFolderID, l_NodeInfo.NodeText);
                    sysPictureBox_NoPreview.Visible = false;
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "sysTreeView_FolderList_AfterSelect", f_ex);
            }
        }

        private void sysBtnAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog l_OpenFileDialog = new OpenFileDialog())
                {
                    l_OpenFileDialog.Filter = GetAddFileFilter();
                    // Cancel, or OK with no file name, starts nothing.
                    if (l_OpenFileDialog.ShowDialog(this) == DialogResult.OK && l_OpenFileDialog.FileName != string.Empty)
                    {
                        ScanFile(l_OpenFileDialog.FileName);
                    }
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "sysBtnAddFile_Click", f_ex);
            }
        }

        private void toolStripMenuItem_AddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog l_FolderDialog = new FolderBrowserDialog())
                {
                    if (l_FolderDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Uses the same rule as GetAddFileFilter, so "EML" searches "*.eml"; only
                        // the chosen folder's own files are scanned, not its subfolders.
                        string l_strPattern = (string.IsNullOrEmpty(m_strScanTypeFilter) || m_strScanTypeFilter == "*.*") ? "*.*" : "*." + m_strScanTypeFilter.ToLower();
                        foreach (string l_strFile in Directory.GetFiles(l_FolderDialog.SelectedPath, l_strPattern))
                        {
                            ScanFile(l_strFile);
                        }
                    }
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "toolStripMenuItem_AddFolder_Click", f_ex);
            }
        }

        private void toolStripMenuItem_SaveScan_Click(object sender, EventArgs e)
        {
            ViewManager.SaveScan();
        }

        private void sysBtnExport_Click(object sender, EventArgs e)
        {
            // A folder export carries no item id; the folders come from the dialog's tree.
            ShowExportOptions(Common.ExportType.ExpFolders, null);
        }

        /// <summary>
        /// Opens the export options and exports with the chosen writer: the folders checked in its
        /// tree (ExpFolders), or, as the lists' Export Selected asks, the items whose ids p_ItemId
        /// lists (ExpAllSelectedItems), each from its own folder, or the item p_ItemId (ExpCurrentItem).
        /// </summary>
        internal void ShowExportOptions(Common.ExportType p_ExpType, object p_ItemId)
        {
            try
            {
                // Stays null when the dialog is cancelled, so no export thread starts.
                Common.ExportInfo l_ExpInfoObj = null;
                bool l_blFolders = p_ExpType == Common.ExportType.ExpFolders;
                // The options read their formats when they load; the folder tree is shown for a folder
                // export only. Their second argument becomes their demo flag as it is.
                using (ExportModule.ExportOptionView l_ExportOptionView = new ExportModule.ExportOptionView(l_blFolders, Common.IsDemoVersion))
                {
                    // Only a folder export shows this window's folder tree in the dialog, where
                    // the folders to export are checked.
                    if (l_blFolders)
                        l_ExportOptionView.ShowFolderSelTreeView(sysTreeView_FolderList.Nodes, sysTreeView_FolderList.ImageList);
                    l_ExportOptionView.ShowDialog(this);
                    if (!l_ExportOptionView.ExportCanceled)
                    {
                        // The dialog leaves its choices in its shared settings: the format (a
                        // writer name of XML\Writer.xml), the destination, the naming convention
                        // and the checked folders.
                        l_ExpInfoObj = new Common.ExportInfo();
                        l_ExpInfoObj.WriterName = ExportModule.Settings.GeneralSettings.m_strSelectedExportType;
                        l_ExpInfoObj.DestFolderPath = ExportModule.Settings.GeneralSettings.m_strDestinationFolderPath;
                        l_ExpInfoObj.ExportType = p_ExpType;
                        l_ExpInfoObj.ExportItem = p_ItemId;
                        // The formats of the component's own views keep their branch of the
                        // export; every other format is written by its writer as PDF is.
                        Common.ExportAs l_ExpAs;
                        // The dialog's format is matched to Common.ExportAs by name; a name that
                        // ExportAs lacks becomes PDF.
                        l_ExpInfoObj.ExpAs = Enum.TryParse(ExportModule.ExportOptionView.ExpAs.ToString(), out l_ExpAs) ? l_ExpAs : Common.ExportAs.PDF;
                        // The naming convention of the Advanced Settings is saved by NamingConvention's
                        // names; an empty or unknown one names the files by their subject.
                        Common.NamingConvention l_NameConv;
                        l_ExpInfoObj.NameConv = Enum.TryParse(ExportModule.Settings.GeneralSettings.m_strNamingConvention, out l_NameConv) ? l_NameConv : Common.NamingConvention.Subject;
                        // Cleared first so that folders chosen for an earlier export do not carry
                        // over.
                        ViewManager.m_SelectedMailFolders.Clear();
                        if (l_blFolders)
                            SelectCheckedFolders(l_ExportOptionView.sysTreeView_ExportList.Nodes);
                        else
                            foreach (GenericItemID l_ItemId in p_ItemId as ArrayList ?? new ArrayList { p_ItemId })
                                ViewManager.AddFolderIdToSelectedList(l_ItemId.m_objFolderID, true);
                    }
                }
                // The thread starts only after the dialog has been disposed and its choices
                // copied.
                if (l_ExpInfoObj != null)
                {
                    Thread l_ExportThread = new Thread(delegate () { ExportFolders(l_ExpInfoObj); });
                    l_ExportThread.IsBackground = true;
                    l_ExportThread.Start();
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "ShowExportOptions", f_ex);
            }
        }

        /// <summary>
        /// Hands the folders checked in the export dialog's tree to ViewManager's selection.
        /// </summary>
        private void SelectCheckedFolders(TreeNodeCollection p_Nodes)
        {
            // Walks the whole tree recursively and passes unchecked folders too, with false.
            foreach (TreeNode l_Node in p_Nodes)
            {
                Common.NodeInfo l_NodeInfo = l_Node.Tag as Common.NodeInfo;
                if (l_NodeInfo != null && l_NodeInfo.Nodetype == Common.NodeType.Folder)
                {
                    ViewManager.AddFolderIdToSelectedList(((Folder)l_NodeInfo.Fldr).m_objFolderID, l_Node.Checked);
                }
                SelectCheckedFolders(l_Node.Nodes);
            }
        }

        /// <summary>
        /// Runs the export off the UI thread and tells the user how it ended.
        /// </summary>
        private void ExportFolders(Common.ExportInfo p_ExpInfoObj)
        {
            // Blocks this background thread until the export ends.
            ViewManager.Export(p_ExpInfoObj);
            // The window may have closed during the export, and BeginInvoke needs a live handle.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new Action(delegate ()
            {
                try
                {
                    // The resource manager is created once, on first need, and reused for later
                    // alerts.
                    if (null == Common.ClassObjects.ResourceStrManager)
                        Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(typeof(OutlookStyleUIView).Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                    PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product,
                        ViewManager.ExportFailed ? Common.Message.EXPORT_FAILED : Common.Message.EXPORT_COMPLETE, PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.Information);
                }
                catch (Exception f_ex)
                {
                    LogObj.LogError(CLASS_NAME, "ExportFolders", f_ex);
                }
            }));
        }

        private void sysBtnBack_Click(object sender, EventArgs e)
        {
            // False takes the search view away before the last panel's views come back.
            m_NavigatorPresenter.OutlookStyleUIObj_NavigationPanelClicked(new string[] { Common.NavigationBarPanels.Search }, false);
            // When no panel has been clicked yet, the null sender falls back to the mail views.
            exNavigationPanel_Click(m_LastNavigationPanel, e);
        }

        private void sysBtnSearch_Click(object sender, EventArgs e)
        {
            // The mail list is brought to the front after the search view, so that it is docked
            // below it (the view in front is docked last) and not covered by it.
            m_NavigatorPresenter.OutlookStyleUIObj_NavigationPanelClicked(new string[] { Common.NavigationBarPanels.Search, Common.ViewsList.MailsViewUserControl }, true);
        }

        private void sysBtnStopLoading_Click(object sender, EventArgs e)
        {
            try
            {
                // The last root node is the most recently added file, so only that file's scan is
                // stopped by its path.
                TreeNode l_Node = sysTreeView_FolderList.Nodes.Count > 0 ? sysTreeView_FolderList.Nodes[sysTreeView_FolderList.Nodes.Count - 1] : null;
                if (l_Node != null)
                {
                    ViewManager.StopScan(l_Node.Name);
                }
                // Hides the stop button, loading picture and status text as a finished scan would.
                SetScanProgress(100);
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "sysBtnStopLoading_Click", f_ex);
            }
        }

        private void sysBtnUpgrade_Click(object sender, EventArgs e)
        {
            try
            {
                // Pro users get the Pro Plus link and everyone else the Pro link; an empty link
                // does nothing.
                string l_strLink = m_blProVersion ? m_strUpgradeToProPlusLink : m_strUpgradeToProLink;
                if (!string.IsNullOrEmpty(l_strLink))
                {
                    Process.Start(l_strLink);
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "sysBtnUpgrade_Click", f_ex);
            }
        }

        private void toolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            // Close raises the usual closing events, so a form can still cancel the exit.
            Close();
        }
        #endregion
    }
}
