/*
 * Sets up the export options form: it loads a settings XML file, applies header styling and option
 * visibility from it, and fills a grid with one checkbox row per export type the file marks
 * visible. The constructors take different paths. The two-flag constructor builds the image list
 * and controls, sets default destination paths and can hide the folder tree panel. The others run
 * init, which loads the XML, then reads the export types and builds the grid. The loaded document
 * is kept in m_xmlDoc, and f_nodeList is scratch space that each reader overwrites. Many choices
 * are written to the static Settings.GeneralSettings, so they outlive the form, and exceptions are
 * mostly logged through the static m_objLogFile instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using ExportModule.UserControls;
using static ExportModule.Classes.Commons;
using static ExportModule.Classes.Commons.ClassObjects;
using static ExportModule.Settings;
using GalneVan.Tools.SysGroupBox;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysTextBox;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools.SysTableLayout;
using GalneVan.Tools.SysCheckBox;
using System.Xml;
using System.Reflection;
using SysLabel = GalneVan.Tools.SysLabel.SysLabel;
using SysGroupBox = GalneVan.Tools.SysGroupBox.SysGroupBox;
using SysTextBox = GalneVan.Tools.SysTextBox.SysTextBox;
using GalneVan.Tools.SysTreeView;
using System.Configuration;
namespace ExportModule
{
    public partial class ExportOptionView : Form
    {

        #region "Variable Declaration"
        /// <summary>
        /// Backing delegate for the ExportBtnVisible event; the add and remove accessors below
        /// combine handlers into it and take them out again.
        /// </summary>
        private ExportBtnClick btnClickHandlers;
        /// <summary>
        /// Holds the settings document that setPropertiesFromXML loads. The header, visibility and
        /// export-type readers all query it, so it must be loaded before any of them runs.
        /// </summary>
        private XmlDocument m_xmlDoc = null;
        /// <summary>
        /// Scratch result of the latest GetElementsByTagName call. Each reader replaces it, so it
        /// never carries data from one method to the next.
        /// </summary>
        private XmlNodeList f_nodeList = null;
        private List<string> m_lstExportType = new List<string>();
        /// <summary>
        /// Maps an export type's name attribute to its description attribute, both read from the
        /// XML. Only types whose visibility attribute is "true" are added, and each entry becomes
        /// one grid row.
        /// </summary>
        private Dictionary<string, string> m_dictExportTypes = new Dictionary<string, string>();
        /// <summary>
        /// Static, so one logger is shared by every instance of the form.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile;


        private ExportSettings m_objExportSettings = null;
        private MailboxMappingGridControl ctrlMailboxMapping = null;

        Dictionary<string, UserCredentials> m_dictMailboxToExchMailbox = new Dictionary<string, UserCredentials>();
        private bool m_bShowTreeView = false;
        private bool m_bSyncingSelectAllFoldersCheckBox = false;
        private bool m_bUpdatingFolderTreeCheckState = false;
        List<string> m_lstMailBoxNames = new List<string>();
        /// <summary>
        /// Static backing field for ExpAs, so its value is shared across all instances of the form.
        /// </summary>
        internal static Settings.ExportAs expAs;
        /// <summary>
        /// Filled by InitImgLst, where the order in which images are added fixes each image's
        /// index.
        /// </summary>
        private ImageList m_imgLst = null;

        private UserValidationControl ctrlUserValidation = null;
        private ExchangeExportControl ctrlExchangeExport = null;
        Dictionary<string, string> m_dictMailboxNames_FilePath = new Dictionary<string, string>();
        Dictionary<string, string> m_dictFolderID_MailBoxName = new Dictionary<string, string>();

        private bool m_FolderSelected = false;

        private bool expCanceled = false;
        private bool m_bMailboxNotFound = false;
        UserCredentials m_objUserCredentials = null;

        private int m_IntSelectedExportOptionIndex = 0;
        private bool m_UseOutlookVisibility = false;
        private bool m_SkipSystemFolderVisibility = false;
        private bool m_MaintainFolderHirarchy = false;
        private bool m_MergeVcardInToSingleFile = false;
        private bool m_ExportInToSinglePDF = false;

        private FolderBrowserDialog FolderDlgObj = null;
        private ToolTip txtBxToolTip = null;
        private IContainer components = null;
        private SysPanel sysPnl_Bottom;
        private SysPanel sysPnl_Title;
        private SysPictureBox sysTitleIcon;
        private SysLabel sysLblTitle;
        private SysTableLayoutPanel sysTblLayPnl_Main;
        private SysPanel sysPanelMainContainer;
        private SysTableLayoutPanel sysTblMainBody;
        private SysPanel sysPnlExportControls;
        private SysButton sysBtnCancle;
        private SysButton sysBtnExport;
        private SysTableLayoutPanel sysTableLayoutPanel1;
        private SysPanel sysPanel1;
        private SysPanel sysPnlControls;
        private SysGroupBox sysGrpDestination;
        private SysButton sysBtnDestination;
        private SysTextBox txtbxDestinationPath;
        private SysCheckBox sysChkUseOutlook;
        private LinkLabel lnkLblSystemFolders;
        private SysGroupBox sysGrpExportType;
        private ImageList ExportTypeImageList;
        private SysDataGridView sysDataGridViewExportOptionHolder;
        private SysButton sysBtnNext;
        private SysButton sysBtnAdvSettings;
        private SysButton sysBtnBack;
        private SysPanel sysPnl_FolderTree;
        private SysGroupBox sysGroupBox1;
        public SysTreeView sysTreeView_ExportList;
        private SysCheckBox sysChkBxSelectAllFolders;
        private SysCheckBox sysChkBxMaintainFolderHirarchy;
        private SysLabel sysLabel1;
        private LinkLabel linkLabelMaintainFolderHierarchy;
        private SysCheckBox sysCheckBoxRemoveEmptyFolders;
        public CheckBox cb_singlepdf;
        private Label lbldontExportEmptyFolderOption;
        private Label lblnsfPrerequisite;
        private Label lbl_wab;
        private SysCheckBox sysChkSkipSystemFolders;
        private SysCheckBox sysChkMergeVcard;
        private SysCheckBox sysCkBxSavePermanentlyDeletedItems;
        private GroupBox groupBox1;
        private Label label_msoffice_rtf;
        private RadioButton radioButtonRTF;
        private RadioButton radioButtonDoc;
        private RadioButton radioButtonDocx;
        private SysCheckBox sysCheckBoxRemoveRepliedEmailText;
        private LinkLabel linklbl_RemoveRepliedEmailText;
        public CheckBox CheckBox_ExportMessageHeadersOnly;
        #endregion

        public event ExportBtnClick ExportBtnVisible
        {
            add
            {
                btnClickHandlers += value;
            }
            remove
            {
                btnClickHandlers -= value;
            }
        }

        /// <summary>
        /// Static accessor over expAs, so it can be read or set without an instance of the form.
        /// </summary>
        public static Settings.ExportAs ExpAs
        {
            get
            {
                return expAs;
            }
            set
            {
                expAs = value;
            }
        }

        public bool ExportCanceled
        {
            get
            {
                return this.expCanceled;
            }
            // Setting the flag also closes the form, so assigning true or false both end the
            // dialog.
            set
            {
                this.expCanceled = value;
                this.Close();
            }
        }

        #region "Control Texts"
        internal string sysBtnBackText
        {
            set { sysBtnBack.Text = value; }
        }

        internal string sysBtnNextText
        {
            set { sysBtnNext.Text = value; }
        }

        internal string sysBtnCancleText
        {
            set { sysBtnCancle.Text = value; }
        }

        internal string sysBtnExportText
        {
            set { sysBtnExport.Text = value; }
        }

        /// <summary>
        /// Clears the group box caption and puts the given text on the select-all checkbox instead.
        /// The checkbox is only written when it exists.
        /// </summary>
        internal string sysGroupBox1Text
        {
            set
            {
                sysGroupBox1.Text = string.Empty;
                if (sysChkBxSelectAllFolders != null)
                    sysChkBxSelectAllFolders.Text = value;
            }
        }

        internal string sysGrpExportTypeText
        {
            set { sysGrpExportType.Text = value; }
        }

        internal string label_msoffice_rtfText
        {
            set { label_msoffice_rtf.Text = value; }
        }

        internal string sysGrpDestinationText
        {
            set { sysGrpDestination.Text = value; }
        }

        internal string lnklblnsfprerequisiteText
        {
            set { lblnsfPrerequisite.Text = value; }
        }

        internal string lbldontExportEmptyFolderOptionText
        {
            set { lbldontExportEmptyFolderOption.Text = value; }
        }

        internal string sysChkMergeVcardText
        {
            set { sysChkMergeVcard.Text = value; }
        }

        internal string sysCkBxSavePermanentlyDeletedItemsText
        {
            set { sysCkBxSavePermanentlyDeletedItems.Text = value; }
        }

        internal string cb_singlepdfText
        {
            set { cb_singlepdf.Text = value; }
        }

        internal string linkLabelMaintainFolderHierarchyText
        {
            set { linkLabelMaintainFolderHierarchy.Text = value; }
        }

        internal string sysChkBxMaintainFolderHirarchyText
        {
            set { sysChkBxMaintainFolderHirarchy.Text = value; }
        }

        internal string sysChkSkipSystemFoldersText
        {
            set { sysChkSkipSystemFolders.Text = value; }
        }

        internal string sysBtnAdvSettingsText
        {
            set { sysBtnAdvSettings.Text = value; }
        }

        internal string lnkLblSystemFoldersText
        {
            set { lnkLblSystemFolders.Text = value; }
        }

        internal string sysChkUseOutlookText
        {
            set { sysChkUseOutlook.Text = value; }
        }

        internal string sysLabel1Text
        {
            set { sysLabel1.Text = value; }
        }

        internal string sysBtnDestinationText
        {
            set { sysBtnDestination.Text = value; }
        }

        internal string sysCheckBoxRemoveEmptyFoldersText
        {
            set { sysCheckBoxRemoveEmptyFolders.Text = value; }
        }
        #endregion

        #region "Constructors"


        /// <summary>
        /// Runs InitImgLst before InitializeComponent. It does not call init, so in this path the
        /// XML settings and the export-type grid are not loaded here. Any exception is logged and
        /// the form is left partly set up.
        /// </summary>
        public ExportOptionView(bool p_showTreeView, bool p_IsFullVersion)
        {
            try
            {
                // Copies the constructor flag straight into the static setting, which other code
                // reads after this form is gone.
                Settings.GeneralSettings.m_IsDemoVersion = p_IsFullVersion;
                m_bShowTreeView = p_showTreeView;

                InitImgLst();
                InitializeComponent();

                Settings.GeneralSettings.m_bApplyDateFilter = false;
                // The chained assignment gives both settings the same path, which is the desktop
                // folder plus a backslash plus the product name. The text box below shows only the
                // desktop folder.
                Settings.GeneralSettings.m_DestinationLocForCreateSinglePDF = Settings.GeneralSettings.m_strDestinationFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + ExportModule.Classes.Commons.Strings.Product_Name;
                txtbxDestinationPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                // When the tree is hidden, the form shrinks by the tree panel's width and the
                // first column of the main table collapses to zero absolute width. The Export and
                // Cancel buttons move to fixed x positions 290 and 370, and the Exchange export
                // control is taken out of the controls panel.
                if (!m_bShowTreeView)
                {
                    this.Width = this.Width - sysPnl_FolderTree.Width;
                    sysTblMainBody.ColumnStyles[0].SizeType = SizeType.Absolute;
                    sysTblMainBody.ColumnStyles[0].Width = 0;
                    this.Dock = DockStyle.Left;
                    sysBtnExport.Location = new System.Drawing.Point(290, 3);
                    sysBtnCancle.Location = new System.Drawing.Point(370, 3);
                    sysPnlControls.Controls.Remove(ctrlExchangeExport);
                }

                InitializeExportModuleControlLabelsFromResourceFile();
                Settings.InitializeMessageFromResourseFile();

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "ExportOptionView", ex.Message);
            }
        }

        /// <summary>
        /// The null check only guards creating the list. A second call would add all eleven images
        /// again after the first set, which shifts nothing but doubles the count. Index 0 is
        /// folder16 and index 10 is DeletedItems.
        /// </summary>
        private void InitImgLst()
        {
            if (m_imgLst == null)
                m_imgLst = new ImageList();

            m_imgLst.Images.Add(ExportModule.Properties.Resources.folder16);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.Inbox);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.Mailbox);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.notes16);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.Search);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.SentItems);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.tasks16);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.Root_Folder);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.journal16);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.Drafts);
            m_imgLst.Images.Add(ExportModule.Properties.Resources.DeletedItems);
        }

        /// <summary>
        /// Adds three columns in a fixed order, because LoadAllExportTypesInGridView fills cells by
        /// position. Index 0 is the checkbox, 1 is the display name and 2 is the description. The
        /// first two columns have auto-sizing turned off, and the third keeps the grid's default
        /// sizing.
        /// </summary>
        private void LoadExportGridView(List<string> m_lstExportType)
        {
            DataGridViewCheckBoxColumn dcc = null;
            DataGridViewTextBoxColumn dtc = null;
            try
            {
                //Column 1      
                dcc = new DataGridViewCheckBoxColumn();
                dcc.Name = "Export AS";
                dcc.ValueType = typeof(bool);
                dcc.Width = 20;
                dcc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                sysDataGridViewExportOptionHolder.Columns.Add(dcc);

                //Column 2                
                dtc = new DataGridViewTextBoxColumn();
                dtc.Name = "Export Type Name";
                dtc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                sysDataGridViewExportOptionHolder.Columns.Add(dtc);

                //Column 3                
                dtc = new DataGridViewTextBoxColumn();
                dtc.Name = "Export type Discryption";
                sysDataGridViewExportOptionHolder.Columns.Add(dtc);

                // Rows are added only after all three columns exist, since CreateCells copies the
                // grid's current column set.
                LoadAllExportTypesInGridView();
                // Calls the cell-click handler directly for column 0, row 0, so the first row's
                // checkbox logic runs once without a user click.
                sysDataGridViewExportOptionHolder_CellContentClick(sysDataGridViewExportOptionHolder, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "LoadExportGridView", ex.Message);
            }
        }

        /// <summary>
        /// Builds one row per dictionary entry, in the dictionary's enumeration order. An empty
        /// dictionary adds no rows.
        /// </summary>
        private void LoadAllExportTypesInGridView()
        {
            DataGridViewRow dr = null;
            try
            {
                if (m_dictExportTypes.Count > 0)
                {
                    foreach (string strExportType in m_dictExportTypes.Keys)
                    {

                        dr = new DataGridViewRow();
                        dr.CreateCells(sysDataGridViewExportOptionHolder);
                        dr.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        // Every export type starts out checked.
                        dr.Cells[0].Value = true;
                        dr.Cells[1].ValueType = typeof(string);
                        // Only the display text is renamed. For example, the key "EXCHANGE" shows
                        // as "LIVE EXCHANGE" and "Office365" shows as "Office 365", while the
                        // description is still looked up with the original key.
                        if (strExportType == "EXCHANGE")
                            dr.Cells[1].Value = "LIVE EXCHANGE";
                        else if (strExportType == "Office365")
                        {
                            dr.Cells[1].Value = "Office 365";
                        }
                        else
                            dr.Cells[1].Value = strExportType;

                        dr.Cells[2].ValueType = typeof(string);
                        string strDescription;
                        // strDescription comes back null when the key is missing, which leaves the description
                        // cell empty; with keys taken from the same dictionary it is always found.
                        m_dictExportTypes.TryGetValue(strExportType, out strDescription);
                        dr.Cells[2].Value = strDescription;
                        sysDataGridViewExportOptionHolder.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "LoadAllExportTypesInGridView", ex.Message);
            }
        }


        /// <summary>
        /// Builds the designer controls, then loads the settings and the export-type grid through
        /// init, and then runs the export-type read again.
        /// </summary>
        public ExportOptionView(bool p_showTreeView, TreeView p_treeView)
        {
            InitializeComponent();
            init();
            FillListViewWithSupportedExportTypes();
        }

        public ExportOptionView(DataGridView p_DataGridFileMapping)
        {
            InitializeComponent();
            init();
            FillListViewWithSupportedExportTypes();
        }

        public ExportOptionView(TreeView p_TreeView, DataGridView p_DataGridFileMapping)
        {
            InitializeComponent();
            init();
            FillListViewWithSupportedExportTypes();
        }
        #endregion

        #region "Fill Export Type in List View"

        private void FillListViewWithSupportedExportTypes()
        {
            readSupportedExportTypesFromXml();
        }


        /// <summary>
        /// Treats each element with the export-type tag as a container and each of its child nodes
        /// as one export type.
        /// </summary>
        private void readSupportedExportTypesFromXml()
        {
            try
            {
                //import f_nodeList based on tag name
                f_nodeList = m_xmlDoc.GetElementsByTagName(Settings.XMLDoc.m_strExportType);
                if (f_nodeList != null && f_nodeList.Count > 0)
                {
                    foreach (XmlNode exportTypesNode in f_nodeList)
                    {
                        if (exportTypesNode.HasChildNodes)
                        {
                            foreach (XmlNode exportTypeNode in exportTypesNode)
                            {
                                // The visibility attribute is compared in lower case, so "True"
                                // and "TRUE" also count.
                                if (exportTypeNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString().ToLower() == "true")
                                {
                                    // Dictionary.Add throws on a name that is already present. A
                                    // child node missing any of the three attributes also throws.
                                    // In both cases the catch below logs the message and the rest
                                    // of the scan is abandoned, keeping the entries added so far.
                                    m_dictExportTypes.Add(exportTypeNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString(), exportTypeNode.Attributes[Settings.XMLDoc.m_strAttribDiscription].Value.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "readSupportedExportTypesFromXml", ex.Message);
            }
        }
        #endregion

        #region "set Properties"

        /// <summary>
        /// Order matters here. setPropertiesFromXML must load m_xmlDoc before the export types are
        /// read, and the dictionary must be filled before the grid builds its rows. The empty catch
        /// drops any exception, including a malformed XML file, without logging it.
        /// </summary>
        private void init()
        {

            //This Function is for Reading Xml File And SEt PROPERTIES
            try
            {

                setPropertiesFromXML();
                
                    FillListViewWithSupportedExportTypes();
                    LoadExportGridView(m_lstExportType);
                 


            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Throws to its caller if loading fails, because it has no try block of its own.
        /// </summary>
        internal void setPropertiesFromXML()
        {
            if (File.Exists(Settings.XMLDoc.m_strBasicExportSettings))
            {
                FileInfo f = new FileInfo(Settings.XMLDoc.m_strBasicExportSettings);
                // Resets the file's attributes to Normal before loading it, which clears flags
                // such as read-only or hidden.
                f.Attributes = FileAttributes.Normal;
                m_xmlDoc = new XmlDocument();
                m_xmlDoc.Load(Settings.XMLDoc.m_strBasicExportSettings);

                //--------SET The Properties of the controls present in Export Option View-----------
                ReadHeaderPropertiesFromXml();

                //Set The Properties of Footer of Basic Export Setting
                ReadFooterPropertiesFromXml();

                //Set Visibility of Export Options 
                SetUIVisibility();
            }
            else
            {
                // When the file is missing, m_xmlDoc stays null and none of the header, footer or
                // visibility settings are applied.
                m_objLogFile.LogError("ExportOptionView", "setPropertiesFromXML", "BasicExportSettings.xml is not present");
            }
        }



        /// <summary>
        /// Reads only the first matching element, because of the break below. Within it, child node
        /// 2 sets the maintain-hierarchy checkbox and child node 4 sets the single-PDF checkbox.
        /// </summary>
        public void SetUIVisibility()
        {
            try
            {
                f_nodeList = m_xmlDoc.GetElementsByTagName(Settings.XMLDoc.m_ExportOptionVisibility);
                if (f_nodeList != null && f_nodeList.Count > 0)
                {
                    foreach (XmlNode n in f_nodeList)
                    {   
                        // bool.Parse accepts "true" or "false" in any case. Any other value, or a
                        // missing child or attribute, throws, and the catch logs both the message
                        // and the stack trace.
                        sysChkBxMaintainFolderHirarchy.Visible = m_MaintainFolderHirarchy = bool.Parse(n.ChildNodes[2].Attributes[Settings.XMLDoc.m_strAttribValue].Value);
                        cb_singlepdf.Visible = bool.Parse(n.ChildNodes[4].Attributes[Settings.XMLDoc.m_strAttribValue].Value);
                        // Both branches set RemoveEmptyFolders to false. Only the
                        // maintain-hierarchy flag and whether the remove-empty checkbox is enabled
                        // depend on the checked state, so the two options cannot both be in effect
                        // from this method.
                        if (sysChkBxMaintainFolderHirarchy.Checked)
                        {
                            Settings.GeneralSettings.m_bMaintainFolderHirarchy = true;
                            Settings.GeneralSettings.m_bRemoveEmptyFolders = false;
                            sysCheckBoxRemoveEmptyFolders.Enabled = false;
                        }
                        else
                        {
                            Settings.GeneralSettings.m_bMaintainFolderHirarchy = false;
                            Settings.GeneralSettings.m_bRemoveEmptyFolders = false;
                            sysCheckBoxRemoveEmptyFolders.Enabled = true;
                        }
                        // Skipping system folders is reset only when the hierarchy option is
                        // shown. Otherwise the setting keeps whatever value it already had.
                        if (sysChkBxMaintainFolderHirarchy.Visible)
                            Settings.GeneralSettings.m_bSkipSystemFolder = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {

                m_objLogFile.LogError("ExportOptionView", "SetUIVisibility", ex.Message);
                m_objLogFile.LogError("ExportOptionView", "SetUIVisibility", ex.StackTrace);
            }
        }


        /// <summary>
        /// Has no outer try block. Each header element is styled inside its own try, so a failure
        /// stops only the steps after it for that element, and the loop moves on to the next one.
        /// </summary>
        private void ReadHeaderPropertiesFromXml()
        {
            Color clColor;

            f_nodeList = m_xmlDoc.GetElementsByTagName(Settings.XMLDoc.m_strTagBasicExportSettings_Header);
            if (f_nodeList != null && f_nodeList.Count > 0)
            {
                Image image;
                foreach (XmlNode n in f_nodeList)
                {
                    // Image paths in the Background and Icon attributes are resolved against the
                    // folder of the executing assembly, not the working directory. A missing file
                    // or attribute throws and is caught below.
                    try
                    {

                        //Set Product Title images
                        image = Image.FromFile(Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), n.Attributes["Background"].Value.ToString()));
                        this.sysPnl_Title.BackgroundImage = image;

                        image = Image.FromFile(Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), n.Attributes["Icon"].Value.ToString()));
                        this.sysTitleIcon.BackgroundImage = image;
                        this.sysTitleIcon.Size = new System.Drawing.Size(15, 15);


                        //Set Product Title images Background Image Style
                        string BackgroundImageStyle = n.Attributes["ImageStyle"].Value.ToString();
                        // The ImageStyle match ignores case, and any unrecognised value falls back
                        // to Stretch, the same layout as "stretch".
                        switch (BackgroundImageStyle.ToLower())
                        {
                            case "stretch":
                                this.sysPnl_Title.BackgroundImageLayout = ImageLayout.Stretch;
                                break;
                            case "center":
                                this.sysPnl_Title.BackgroundImageLayout = ImageLayout.Center;
                                break;
                            case "tile":
                                this.sysPnl_Title.BackgroundImageLayout = ImageLayout.Tile;
                                break;
                            case "zoom":
                                this.sysPnl_Title.BackgroundImageLayout = ImageLayout.Zoom;
                                break;
                            case "none":
                                this.sysPnl_Title.BackgroundImageLayout = ImageLayout.None;
                                break;
                            default:
                                this.sysPnl_Title.BackgroundImageLayout = ImageLayout.Stretch;
                                break;
                        }

                        // The title text comes from the resource strings for the current
                        // application language, not from the XML.
                        this.sysLblTitle.Text = ClassObjects.ResourceStrManager.GetString("EXPORTOPTIONVIEW_SYSLBLTITLE", Strings.AppLanguage);

                        // Reads the Product key from the application configuration into a static
                        // constant. A missing key throws here and skips the font and color steps
                        // that follow.
                        Settings.Constant.m_Product = System.Configuration.ConfigurationManager.AppSettings["Product"].ToString();

                        // Only the font family comes from the XML; the size is fixed at 9 points
                        // and the style at bold.
                        this.sysLblTitle.Font = new System.Drawing.Font(n.Attributes["Font"].Value.ToString(), 9, System.Drawing.FontStyle.Bold);
                        // Color.FromName does not throw on an unknown name. It returns a color
                        // whose components are all zero, which then becomes the title's text
                        // color.
                        clColor = Color.FromName(n.Attributes["ForeColor"].Value.ToString());
                        this.sysLblTitle.ForeColor = clColor;

                    }
                    catch (Exception ex)
                    {
                        // Logs both the message and the stack trace. The rest of this element's
                        // styling is skipped, but the controls keep whatever was already applied.
                        m_objLogFile.LogError("ExportOptionView", "ReadHeaderPropertiesFromXml", ex.Message);
                        m_objLogFile.LogError("ExportOptionView", "ReadHeaderPropertiesFromXml", ex.StackTrace);
                    }
                }

            }
        }
        #endregion
    }
}
