/*
 * Collects the user's export settings in a borderless options form and passes the actual work to
 * an ExportOptionViewPST_MSG_EMLPresenter that it creates around itself. Radio-button handlers set
 * ExpAs and enable or disable the matching controls: the PST split limit, the naming convention
 * list, or the Exchange mailbox panel. The Export handler reads those controls into SplitCount,
 * IsSplitSelected and DestPath and then calls the presenter. For an Exchange export of folders it
 * takes two clicks: the first swaps in a MailboxMappingView built from the checked tree folders,
 * and the second closes the form once every mapping field is filled. The Export button's text
 * doubles as the marker for which of those two steps comes next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using static RalneLio.Tools.OutlookComponent.Common;




namespace RalneLio.Tools.OutlookComponent
{
    public partial class ExportOptionView_PST_MSG_EML : ExportOptionView
    {
        /// <summary>
        /// Logger tag passed with every LogError call in this class.
        /// </summary>
        private const string CLASS_NAME = "ExportOptionView";
        private Point PanelMouseDownLocation;
        /// <summary>
        /// Created in the constructor with this form as its view, and called by every button
        /// handler, so it must exist before Init runs.
        /// </summary>
        private Presenter.ExportOptionPresenter.ExportOptionViewPST_MSG_EMLPresenter m_ExpOptPresenterObj;

        /// <summary>
        /// Built on the first Exchange export click, then reused through editRows; it takes the
        /// place of sysPnlMainBody inside sysPanelMainContainer until Back is pressed.
        /// </summary>
        internal View.MailboxMappingView m_mailboxMapView;

        private string destPath;
        private NamingConvention nameConv;
        private bool expCanceled;
        /// <summary>
        /// Set true only by CollectCheckedFolders when it meets a checked node, and cleared in Init
        /// and at the start of each Export click.
        /// </summary>
        private bool m_FolderSelected;
        private bool m_bIsSplitSelected;
        /// <summary>
        /// Number of parts chosen for a PST split; it is 1 whenever splitting is off.
        /// </summary>
        private short m_SplitCount;
        internal object ExportItemId;

        internal delegate void TreeViewAfterChk(TreeNode e);

        /// <summary>
        /// Raised by CollectCheckedFolders once for each checked node it finds, not when the user
        /// ticks a box, so subscribers see the selection only while it is being collected.
        /// </summary>
        internal event TreeViewAfterChk evt_TreeViewAfterChk;
        
        /// <summary>
        /// Starts true from the constructor and is given its real value by the PST branch of the
        /// Export click.
        /// </summary>
        internal bool IsSplitSelected
        {
            set { m_bIsSplitSelected = value; }
            get { return m_bIsSplitSelected; }
        }
        internal short SplitCount
        {
            set { m_SplitCount = value; }
            get { return m_SplitCount; }
        }
        internal string DestPath
        {
            set
            {
                destPath = value;
            }

            get
            {
                return destPath;
            }

        }

        /// <summary>
        /// Setting this closes the form whatever value is given, so callers set it only when the
        /// dialog is done.
        /// </summary>
        internal bool ExportCanceled
        {
            get
            {
                return expCanceled;
            }

            set
            {
                expCanceled = value;
                // Close runs after the flag is stored, so any handler that runs during closing
                // already reads the new value.
                Close();
            }

        }

        internal NamingConvention NameConv
        {
                set
                {
                    nameConv = value;
                }
                get
                {
                    return nameConv;
                }

        }

        internal string sysTextBoxText
        {
            set { sysTextBox_DestPath.Text = value; }
        }

        /// <summary>
        /// Writes the same text to the custom title label and to the form's own Text; the form has
        /// no border, so only the label can be seen.
        /// </summary>
        internal string sysLabel_TitleText
        {
            set
            {
                sysLabel_Title.Text = value;
                this.Text = value;
            }
        }

        internal string sysgroupBox_ExportAsText
        {
            set { sysgroupBox_ExportAs.Text = value; }
        }

        internal string sysRadioBtn_PSTText
        {
            set { sysRadioBtn_PST.Text = value; }
        }

        internal string sysRadioBtn_MSGText
        {
            set { sysRadioBtn_MSG.Text = value; }
        }

        internal string sysRadioBtn_EMLText
        {
            set { sysRadioBtn_EML.Text = value; }
        }

        internal string sysRadioBtn_PDFText
        {
            set { sysRadioBtnExchange.Text = value; }
        }

        internal string sysLabel_PSTDescpnText
        {
            set { sysLabel_PSTDescpn.Text = value; }
        }

        internal string sysLabel_MSGDescpnText
        {
            set { sysLabel_MSGDescpn.Text = value; }
        }

        internal string sysLabelEMLDescpnText
        {
            set { sysLabelEMLDescpn.Text = value; }
        }

        internal string sysLabelExchangeDecpnText
        {
            set { sysLabelExchangeDecpn.Text = value; }
        }

        internal string sysGrpBox_NamConvText
        {
            set { sysGrpBox_NamConv.Text = value; }
        }

        internal string sysGroupBox_DestText
        {
            set { sysGroupBox_Dest.Text = value; }
        }

        internal string sysButton_BrowseText
        {
            set { sysButton_Browse.Text = value; }
        }

        /// <summary>
        /// The getter is read by sysButton_Export_Click to tell the first Exchange click from the
        /// later ones, so this text must match the resource strings compared there.
        /// </summary>
        internal string sysButton_ExportText
        {
            set { sysButton_Export.Text = value; }
            get { return sysButton_Export.Text; }
        }

        internal string sysButtonBackText
        {
            set { sysButtonBack.Text = value; }
            get { return sysButtonBack.Text; }
        }

        internal string sysButton_CancelText
        {
            set { sysButton_Cancel.Text = value; }
        }

        internal string sysGrpBox_FolderTreeText
        {
            set { sysGrpBox_FolderTree.Text = value; }
        }

        internal string sysLbl_SelectDestMsgText
        {
            set { sysLbl_SelectDestMsg.Text = value; }
        }

        internal string sysLbl_EMLMsgText
        {
            set { sysLbl_EMLMsg.Text = value; }
        }

        internal string sysLabelSamActDescText
        {
            set { sysLabelSamActDesc.Text = value; }
        }

        internal string sysLabelSamAccountnameText
        {
            set { sysLabelSamAccountname.Text = value; }
        }

        internal string sysButtonValidateText
        {
            set { sysButtonValidate.Text = value; }
        }

        /// <summary>
        /// Holds the Exchange mailbox name that the presenter's validateUser works on.
        /// </summary>
        internal string sysTextBoxSamActNameText
        {
            set { sysTextBoxSamActName.Text = value; }
            get { return sysTextBoxSamActName.Text; }
        }

        /// <summary>
        /// Maps a "readerID_mailboxID" key to a MailBoxReaderMap for every mailbox that owns a
        /// checked folder; the same table object is handed to the mapping view.
        /// </summary>
        private System.Collections.Hashtable m_mailboxName_ReaderID_MapHash = null;


        #region Constructor
        public ExportOptionView_PST_MSG_EML()
        {

            // Created before InitializeComponent, so the table exists before any designer-wired
            // event can fire.
            m_mailboxName_ReaderID_MapHash = new Hashtable();
            InitializeComponent();

            // Replaces the logger held in a static field of SysForm, which every SysForm in the
            // process then shares, with one tagged for this class.
            GalneVan.Tools.SysForm.SysForm.m_objLogFile = new Logger.ExceptionLogger(CLASS_NAME);
            this.m_ExpOptPresenterObj = new Presenter.ExportOptionPresenter.ExportOptionViewPST_MSG_EMLPresenter(this);
            //initializing form size
            this.Width = this.sysPanel_Body.Width;
            // Defaults that stand until the first Export click with PST selected overwrites them.
            this.SplitCount = 1;
            this.IsSplitSelected = true;
            // Init must follow the presenter's creation because it asks the presenter to load
            // control texts.
            Init();
        }
        #endregion

        #region Initialization
        private void Init()
        {
            try
            {
                // Checking PST raises sysRadioBtn_PST_CheckedChanged, which sets ExpAs and enables
                // the split controls that match the split checkbox.
                sysRadioBtn_PST.Checked = true;
                m_FolderSelected = false;

                //set control text from resources
                m_ExpOptPresenterObj.InitializeControlTextFromResource();
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "Init", ex);
            }
        }

        #endregion

        #region Control Events

        private void sysButton_Export_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared here so the Exchange branch below can tell whether checked folders were
                // collected during this click's ExportClicked call.
                m_FolderSelected = false;

                // An empty text box leaves the last DestPath in place, which may have been set by
                // the presenter's Browse handling.
                if (!string.IsNullOrEmpty(sysTextBox_DestPath.Text))
                    DestPath = this.sysTextBox_DestPath.Text;


                if (this.ExpAs == ExportAs.PST)
                {
                    if (this.sysCheckBoxSplitPST.Checked)
                    {
                        // Rounds the spinner value before range checking; a value of 3 gives
                        // SplitCount 3, and IsSplitSelected becomes true. The spinner itself
                        // accepts 1 to 45.
                        decimal spltCount = decimal.Round(this.numericUpDownSplitLimit.Value);
                        if (spltCount <= 0 ||
                           spltCount > UserInput.MAX_SPLIT_LIMIT)
                        {
                            // Out-of-range count: the user is alerted and the click ends without
                            // calling the presenter.
                            PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product,
                             Common.Message.SPLIT_PST_COUNT_CHECK, PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.INFORMATION);
                            return;
                        }

                        // Convert.ToInt16 fits here because the value has passed the range check
                        // against MAX_SPLIT_LIMIT.
                        this.SplitCount = Convert.ToInt16(spltCount);

                        this.IsSplitSelected = true;
                    }
                    else
                    {
                        this.SplitCount = 1;
                        this.IsSplitSelected = false;
                    }

                    // PST is the only format that gets split values before the presenter is
                    // called; the other formats reach ExportClicked through the branches below.
                    m_ExpOptPresenterObj.ExportClicked();
                }
                else if (this.sysButton_ExportText ==
                    ClassObjects.ResourceStrManager.GetString(
                    "OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Strings.AppLanguage))
                {
                    //user clicked export button
                    m_ExpOptPresenterObj.ExportClicked();

                    //Show Mailbox-Reader Mapping form here.
                    if (m_FolderSelected && ExpType == ExportType.ExpFolders)
                    {
                        // The options body is hidden and then removed from the container, so Back
                        // must add it again rather than only showing it.
                        sysPnlMainBody.Visible = false;

                        if (m_mailboxMapView == null)
                        {
                            // The view gets the mailbox table that CollectCheckedFolders filled;
                            // later clicks refresh the existing rows with editRows instead of
                            // building a new view.
                            m_mailboxMapView = new View.MailboxMappingView(m_mailboxName_ReaderID_MapHash);
                        }
                        else
                        {
                            m_mailboxMapView.editRows(m_mailboxName_ReaderID_MapHash);
                        }

                        m_mailboxMapView.Dock = DockStyle.Fill;
                        
                        sysPanelMainContainer.Controls.Clear();
                        sysPanelMainContainer.Controls.Add(m_mailboxMapView);

                        // Changing the label away from the Exchange-export string sends the next
                        // click to the EXCHANGE/ExpFolders branch below.
                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString(
                            "OUTLOOKSTYLEUIFORM_EXPORT", Strings.AppLanguage);

                        this.sysButtonBack.Visible = true;
                    }
                    else if (ExpType == ExportType.Mails)
                    {
                        // For mail exports the mapping view is shown without checking
                        // m_FolderSelected, unlike the folder case above.
                        sysPnlMainBody.Visible = false;

                        if (m_mailboxMapView == null)
                        {
                            m_mailboxMapView = new View.MailboxMappingView(m_mailboxName_ReaderID_MapHash);
                        }
                        else
                        {
                            m_mailboxMapView.editRows(m_mailboxName_ReaderID_MapHash);
                        }

                        m_mailboxMapView.Dock = DockStyle.Fill;

                        sysPanelMainContainer.Controls.Clear();
                        sysPanelMainContainer.Controls.Add(m_mailboxMapView);

                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString(
                             "OUTLOOKSTYLEUIFORM_EXPORT", Strings.AppLanguage);

                        this.sysButtonBack.Visible = true;
                    }
                }
                else if(this.ExpAs == ExportAs.EXCHANGE && this.ExpType == ExportType.ExpFolders)
                {                    
                    // Second step of an Exchange folder export: the form closes only when the
                    // mapping view reports that every field is filled, and otherwise nothing
                    // happens.
                    if (this.m_mailboxMapView.checkAllFieldsFilled())
                    {
                        this.ExportCanceled = false;
                      

                    }
                }
                else
                {
                    //user clicked final export button
                    
                    m_ExpOptPresenterObj.ExportClicked();
                }

            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysButton_Export_Click", exp);
            }

        }

        private void sysButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Undoes the Export swap: the mapping view is dropped from the container, the
                // options body goes back in, and the button gets the Exchange-export text again so
                // the next click repeats the mapping step.
                sysPnlMainBody.Visible = true;

                sysPanelMainContainer.Controls.Clear();
                sysPanelMainContainer.Controls.Add(sysPnlMainBody);

                sysButtonBack.Visible = false;

                this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString(
                    "OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Strings.AppLanguage);
            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysButtonBack_Click", exp);
            }
        }


        private void sysButton_Browse_Click(object sender, EventArgs e)
        {
            try
            {
                // The presenter chooses the folder; the result reaches this form through
                // sysTextBoxText or DestPath.
                m_ExpOptPresenterObj.BrowseClicked();
            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysButton_Browse_Click", exp);
            }
        }

        private void sysRadioBtn_PST_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler also runs when PST loses its check, and the else branch is the only
                // place the split controls are disabled when another format is chosen.
                if (sysRadioBtn_PST.Checked)
                {
                    ExpAs = ExportAs.PST;
                    // Naming conventions do not apply to PST, so the list and its group are
                    // disabled.
                    comboBox_NamConv.Enabled = false;

                    sysGrpBox_NamConv.Enabled = false;
                    sysLbl_SelectDestMsgText = ClassObjects.ResourceStrManager.GetString(
                        "EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Strings.AppLanguage);

                    this.sysCheckBoxSplitPST.Enabled = true;
                    // The spinner and its "GB" label follow the split checkbox, which keeps its
                    // state between format changes.
                    if (this.sysCheckBoxSplitPST.Checked)
                    {
                        this.numericUpDownSplitLimit.Enabled = true;
                        this.sysLabelGB.Enabled = true;
                    }
                    else
                    {
                        this.numericUpDownSplitLimit.Enabled = false;
                        this.sysLabelGB.Enabled = false;
                    }

                    this.sysTextBox_DestPath.Focus();
                }
                else
                {
                    this.sysCheckBoxSplitPST.Enabled = false;
                    this.numericUpDownSplitLimit.Enabled = false;
                    this.sysLabelGB.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysRadioBtn_PST_CheckedChanged", exp);
            }
        }

        private void sysRadioBtn_MSG_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler leaves the split controls alone because the PST handler disables
                // them when PST is unchecked.
                if (sysRadioBtn_MSG.Checked)
                {
                    ExpAs = ExportAs.MSG;
                    comboBox_NamConv.Enabled = true;

                    sysGrpBox_NamConv.Enabled = true;
                    sysLbl_SelectDestMsgText = ClassObjects.ResourceStrManager.GetString(
                        "EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Strings.AppLanguage);

                    this.sysTextBox_DestPath.Focus();
                }
            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysRadioBtn_MSG_CheckedChanged", exp);
            }
        }

        private void sysRadioBtn_EML_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sysRadioBtn_EML.Checked)
                {
                    // EML keeps whatever destination message the previous format set; only the
                    // note that applies to mails is shown.
                    ExpAs = ExportAs.EML;
                    comboBox_NamConv.Enabled = true;

                    sysGrpBox_NamConv.Enabled = true;

                    sysLbl_EMLMsg.Visible = true;

                    this.sysTextBox_DestPath.Focus();
                }
                else
                {
                    // Hides the mail-only note once another format is chosen.
                    sysLbl_EMLMsg.Visible = false;
                }
            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysRadioBtn_EML_CheckedChanged", exp);
            }

        }

        private void sysButton_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The presenter decides what happens on cancel, for example through
                // ExportCanceled.
                m_ExpOptPresenterObj.CancelClicked();
            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysButton_Cancel_Click", exp);
            }
        }

        internal bool CheckIfMailsSelectedForExport()
        {
            bool bSelected = false;
            try
            {
                // The mailbox table is rebuilt from scratch on every call, so unchecked folders
                // drop out of it.
                m_mailboxName_ReaderID_MapHash.Clear();


                foreach (TreeNode currNode in sysTreeView_FolderList.Nodes)
                {
                    // CollectCheckedFolders returns the shared m_FolderSelected flag, so once any
                    // node is found checked every later root also reports true.
                    if (CollectCheckedFolders(currNode))
                    {
                        bSelected = true;
                    }
                }
            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "CheckIfMailsSelectedForExport", exp);
            }

            // Returns false also when an exception was logged partway through the tree.
            return bSelected;

        }
        #endregion

        #region Functions

        internal void AddNamingConvToComboBox(List<string> p_NameConvLst)
        {
            try
            {
                // Items are appended, so calling this twice lists every convention twice.
                for (int i = 0; i < p_NameConvLst.Count; i++)
                {
                    comboBox_NamConv.Items.Add(p_NameConvLst[i]);
                }

                // Selecting the first item raises SelectedIndexChanged, which sets NameConv; an
                // empty list makes Items[0] throw, and the exception is logged.
                comboBox_NamConv.SelectedItem = Convert.ToString(comboBox_NamConv.Items[0]);
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "AddNamingConvToComboBox", ex);
            }

        }

        internal void ShowFolderSelTreeView(TreeNodeCollection p_FolderTree, ImageList p_ImgLst)
        {
            try
            {
                // A null tree leaves the form at body width with the folder panel hidden.
                if (p_FolderTree != null)
                {
                    this.sysTreeView_FolderList.ImageList = p_ImgLst;

                    this.sysPanel_Body.Dock = DockStyle.Left;
                    // Widens the form to show the tree beside the options, 368 + 312 = 680 with
                    // the designer sizes.
                    this.Width = this.sysPanel_Body.Width + this.sysPnl_FolderTree.Width;
                    this.sysPnl_FolderTree.Visible = true;

                    foreach (TreeNode childNode in p_FolderTree)
                    {
                        // Each clone carries its own subtree, so checking boxes here never changes
                        // the caller's nodes; repeated calls append further copies.
                        this.sysTreeView_FolderList.Nodes.Add((TreeNode)childNode.Clone());
                    }

                    if (sysTreeView_FolderList != null)
                    {
                        if (sysTreeView_FolderList.Nodes.Count > 0)
                        {
                            // Only top-level nodes are expanded; deeper levels stay as they were
                            // cloned.
                            foreach (TreeNode item in sysTreeView_FolderList.Nodes)
                            {
                                item.Expand();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "ShowFolderSelTreeView", ex);
            }


        }

        /// <summary>
        ///  This function used to check whether the current Node has been checked.
        /// </summary>
        /// <param name="p_TreeNode"></param>
        private bool CollectCheckedFolders(TreeNode p_TreeNode)
        {
            try
            {
                // Walks the tree depth-first, parent before children, so each checked node raises
                // the event and is added to the table before its descendants are visited.
                if (p_TreeNode != null)
                {
                    if (p_TreeNode.Checked)
                    {
                        m_FolderSelected = true;

                        if (evt_TreeViewAfterChk != null)
                        {
                            // Raised before the mailbox lookup, so subscribers see nodes in the
                            // same order as the walk.
                            evt_TreeViewAfterChk(p_TreeNode);
                        }

                        getMailboxNamesOfSelectedFolders(p_TreeNode);
                    }


                    // Children are visited even when the parent is unchecked, so a checked folder
                    // under an unchecked parent is still collected.
                    if (p_TreeNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode currNode in p_TreeNode.Nodes)
                        {
                            CollectCheckedFolders(currNode);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "CheckIfNodeChecked", ex);
            }

            // The return value is the class-wide flag, not whether this subtree held a checked
            // node.
            return m_FolderSelected;

        }

        private void getMailboxNamesOfSelectedFolders(TreeNode p_TreeNode)
        {
            try
            {
                // Nodes without a NodeInfo tag, and tags that are not folders, are skipped without
                // error.
                if (p_TreeNode != null && p_TreeNode.Tag != null)
                {
                    Common.NodeInfo nodeTag = (Common.NodeInfo)p_TreeNode.Tag;
                    if (nodeTag.Nodetype == NodeType.Folder)
                    {

                        TORTEZA.SysMessagingItems.Folder currFldr = nodeTag.Fldr as TORTEZA.SysMessagingItems.Folder;

                        string readerID = currFldr.m_objFolderID.m_objMailboxId.m_strReaderID;
                        string mailBoxID = currFldr.m_objFolderID.m_objMailboxId.m_strMailboxID;
                        
                        // Keys join reader and mailbox IDs, so reader "R1" with mailbox "M7" gives
                        // "R1_M7"; a second folder from the same mailbox finds the key already
                        // present and adds nothing, and folders with either ID empty are ignored.
                        if(!string.IsNullOrEmpty(readerID) && !string.IsNullOrEmpty(mailBoxID)
                            && !m_mailboxName_ReaderID_MapHash.ContainsKey(readerID+"_"+mailBoxID))
                        {
                            // Each entry keeps the node's file path and the folder's mailbox name
                            // for the mapping view.
                            Common.MailBoxReaderMap mailBoxReaderMap = new Common.MailBoxReaderMap(nodeTag.FilePath,currFldr.m_strMailboxName);

                            m_mailboxName_ReaderID_MapHash.Add(readerID + "_" + mailBoxID, mailBoxReaderMap);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "getMailboxNamesOfSelectedFolders", ex);
            }
        }


        private void comboBox_NamConv_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // Matches the displayed text exactly; text that matches no case leaves NameConv
                // unchanged, and a null selection throws and is logged.
                switch (comboBox_NamConv.SelectedItem.ToString())
                {
                    case "Subject":
                        NameConv = NamingConvention.Subject;
                        break;

                    case "Subject+Date(DD-MM-YYYY)":
                        NameConv = NamingConvention.Subject_Date_DD_MM_YYYY;
                        break;
                    case "From+Subject+Date(YYYY-MM-DD)":
                        NameConv = NamingConvention.From_Subject_Date_YYYY_MM_DD;
                        break;

                    case "Date(DD-MM-YYYY)+From+Subject":
                        NameConv = NamingConvention.Date_DD_MM_YYYY_From_Subject;
                        break;


                    case "Date(YYYY-MM-DD)+From+Subject":
                        NameConv = NamingConvention.Date_YYYY_MM_DD_From_Subject;
                        break;
                    case "Date(MM-DD-YYYY)+Subject+From":
                        NameConv = NamingConvention.Date_MM_DD_YYYY_Subject_From;
                        break;
                    case "Date(YYYY-MM-DD)+Subject":
                        NameConv = NamingConvention.Date_YYYY_MM_DD_Subject;
                        break;
                    case "AutoIncrement":
                        NameConv = NamingConvention.AutoIncrement;
                        break;
                }
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "comboBox_NamConv_SelectedIndexChanged", ex);
            }
        }


        #endregion

        private void sysRadioBtnExchange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler also runs when Exchange is unchecked, and the else branch then puts
                // back the destination and naming panel.
                if (this.sysRadioBtnExchange.Checked)
                {
                    this.ExpAs = ExportAs.EXCHANGE;

                    // Mail exports ask for the mailbox name on this form, so the Exchange user
                    // panel replaces the other options.
                    if (this.ExpType != ExportType.ExpFolders)
                    {
                        this.sysButton_ExportText = ClassObjects.ResourceStrManager.GetString(
                            "OUTLOOKSTYLEUIFORM_EXPORT", Strings.AppLanguage);

                        this.sysPanelOtherAndExchangeOption.Controls.Clear();
                        this.sysPanelExchangeOption.Dock = DockStyle.Fill;
                        this.sysPanelExchangeOption.Visible = true;

                        this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelExchangeOption);
                        this.sysTextBoxSamActName.Focus();
                    }
                    else
                    {   
                        // Folder exports show no lower panel here; the Exchange-export label sends
                        // the next Export click to the mapping step.
                        this.sysPanelOtherAndExchangeOption.Controls.Clear();

                        this.sysButton_ExportText = ClassObjects.ResourceStrManager.GetString(
                            "OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Strings.AppLanguage);

                    }
                }
                else
                {
                    this.sysButton_ExportText = ClassObjects.ResourceStrManager.GetString(
                        "OUTLOOKSTYLEUIFORM_EXPORT", Strings.AppLanguage);

                    // Removes the Exchange panel and puts back the destination and naming panel,
                    // filling the lower row again.
                    this.sysPanelOtherAndExchangeOption.Controls.Clear();
                    this.sysPanelOtherOptions.Dock = DockStyle.Fill;
                    this.sysPanelOtherOptions.Visible = true;

                    this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelOtherOptions);
                }
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysRadioBtnPDF_CheckedChanged", ex);
            }
        }

        private void sysTreeView_FolderList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Only direct children are set, but each assignment raises AfterCheck for that
                // child, which calls this again, so the new state spreads through the whole
                // subtree.
                CheckChildNodes(e.Node, e.Node.Checked);                
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysTreeView_FolderList_AfterCheck", ex);
            }
          
        }

        /// <summary>
        /// This function used to check or uncheck all the child nodes of the
        /// parent node.
        /// </summary>
        /// <param name="p_TreeNodeObj"></param>
        /// <param name="p_ChkValue"></param>
        private void CheckChildNodes(TreeNode p_TreeNodeObj, bool p_ChkValue)
        {
            try
            {
                if (p_TreeNodeObj == null)
                {
                    GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "CheckChildNodes", "TreeNode is null");
                    return;
                }
                foreach (TreeNode currentNode in p_TreeNodeObj.Nodes)
                {
                    // Setting Checked to the value a node already has still raises AfterCheck, so
                    // every child passes the state on to its own children.
                    currentNode.Checked = p_ChkValue;
                }
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "CheckChildNodes", ex);
            }
        }

        private void sysCheckBoxSplitPST_CheckedChanged(object sender, EventArgs e)
        {
            // The spinner and "GB" label are usable only while splitting is on; the value is read
            // only when Export is clicked.
            if (sysCheckBoxSplitPST.Checked)
            {
                numericUpDownSplitLimit.Enabled = true;
                this.sysLabelGB.Enabled = true;
            }
            else
            {
                this.numericUpDownSplitLimit.Enabled = false;
                sysLabelGB.Enabled = false;
            }

        }

        internal void setFontForSamAcctTextBox(FontStyle fontStyle)
        {
            try
            {
                // Builds a new font from the current family and size with only the style changed.
                sysTextBoxSamActName.Font = new Font(sysTextBoxSamActName.Font, fontStyle);
            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                            "setFontForSamAcctTextBox", exp);
            }
        }

        private void sysTextBoxSamActName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts validation just like the Validate button.
            if (e.KeyChar == '\r')
            {
                this.m_ExpOptPresenterObj.validateUser();
            }
            else
            {
                // Any other key puts the font back to Regular, so a style set through
                // setFontForSamAcctTextBox lasts only until the name is edited.
                sysTextBoxSamActName.Font = new Font(sysTextBoxSamActName.Font, FontStyle.Regular);
            }
        }

        private void sysButtonValidate_Click(object sender, EventArgs e)
        {
            // The presenter reads the name through sysTextBoxSamActNameText.
            this.m_ExpOptPresenterObj.validateUser();
        }

        private void sysRadioBtnPDF_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sysRadioBtnPDF.Checked)
                {
                    // PDF gets its own destination message key but uses the same naming list as
                    // MSG and EML.
                    ExpAs = ExportAs.PDF;

                    comboBox_NamConv.Enabled = true;

                    sysGrpBox_NamConv.Enabled = true;
                    sysLbl_SelectDestMsgText = ClassObjects.ResourceStrManager.GetString(
                        "EXPORTOPTION_SELECT_DEST_FOLDER_PDF", Strings.AppLanguage);

                    this.sysTextBox_DestPath.Focus();
                }
            }
            catch (Exception exp)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME,
                                "sysRadioBtnPDF_CheckedChanged", exp);
            }
        }
    }
}
