/*
 * A dialog where the user picks an export format (PST, MSG, EML, Exchange or PDF), a destination,
 * a naming pattern, a PST split size and, when a tree is supplied, the folders to export. Each
 * format radio's CheckedChanged handler sets the inherited ExpAs and enables or swaps the matching
 * controls. The Export handler copies the choices into internal properties and passes control to
 * the presenter. For Exchange, it walks the ticked tree nodes into a mailbox map and swaps the
 * main panel for a mapping view, and Back swaps it back. The constructor must create the map,
 * logger and presenter before Init runs.
 */
#region Namespaces

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

using static RalneLio.Tools.OutlookComponent.Common;
using TORTEZA.Reader;

using PrinoVex.Gadgets;
using RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter;

using GalneVan.Tools.SysForm;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysCheckBox;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools.SysRadioButton;
using GalneVan.Tools.SysTableLayout;
using GalneVan.Tools.SysTreeView;
using GalneVan.Tools.SysLabel;
#endregion

namespace RalneLio.Tools.OutlookComponent
{
    public class ExportOptionViewPST_MSG_EML_EXCHANGE_PDF : ExportOptionView
    {
        #region Variables

        /// <summary>
        /// The class tag passed to the logger constructor and to every LogError call in this form.
        /// </summary>
        private const string CLASS_NAME = "ExportOptionView";

        /// <summary>
        /// Shared result flag for the tree walk. Init and each Export click set it to false, and
        /// CollectCheckedFolders sets it to true. The Exchange folder branch reads it to decide
        /// whether to open the mapping view.
        /// </summary>
        private bool            m_FolderSelected;
        /// <summary>
        /// Backing field for IsSplitSelected. The constructor sets it to true, and every PST Export
        /// click sets it again from the split checkbox.
        /// </summary>
        private bool            m_bIsSplitSelected;
        private System.Drawing.Point PanelMouseDownLocation;
        internal  object          ExportItemId;
        private string          destPath;
        /// <summary>
        /// Split size in gigabytes. Export only stores values from 1 to UserInput.MAX_SPLIT_LIMIT,
        /// which lets the Convert.ToInt16 conversion succeed.
        /// </summary>
        private short           m_SplitCount;
        /// <summary>
        /// Set only by comboBox_NamConv_SelectedIndexChanged. Until an entry is selected it holds
        /// the enum's zero value.
        /// </summary>
        private Common.NamingConvention nameConv;
        private bool            expCanceled;
        /// <summary>
        /// Created in the constructor with this form. The Export, Browse, Cancel and Validate
        /// actions all go through it.
        /// </summary>
        private RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter.ExportOptionViewPST_MSG_EML_EXCHANGE_PDFPresenter  m_ExpOptPresenterObj;
        /// <summary>
        /// Null until the first Exchange step. After that the same instance is reused and only has
        /// its rows refreshed through editRows.
        /// </summary>
        internal RalneLio.Tools.OutlookComponent.View.MailboxMappingView m_mailboxMapView;
        /// <summary>
        /// Keyed by "ReaderID_MailboxID" with MailBoxReaderMap values. The map is cleared and
        /// refilled on each walk, then passed to the mapping view's constructor or editRows.
        /// </summary>
        private System.Collections.Hashtable m_mailboxName_ReaderID_MapHash;

        #endregion

        #region Properties

        internal bool IsSplitSelected
        {
            get
            {
                return m_bIsSplitSelected;
            }
            set
            {
                m_bIsSplitSelected = value;
            }
        }

        /// <summary>
        /// Callers should read this only when IsSplitSelected is true, because otherwise Export has
        /// set it to 1.
        /// </summary>
        internal short SplitCount
        {
            get
            {
                return m_SplitCount;

            }
            set
            {
                m_SplitCount = value;
            }
        }

        /// <summary>
        /// Can be set from outside the Export handler. An empty destination text box never
        /// overwrites it.
        /// </summary>
        internal string DestPath
        {
            get
            {
                return destPath;
            }
            set
            {
                destPath = value;

            }
        }

        /// <summary>
        /// Setting this always closes the form, whatever the value. Callers read the value after
        /// the dialog ends to tell export from cancel.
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
                // The value is stored before Close runs, so the closing events that Close raises
                // already see the new value.
                this.Close();

            }
        }

        /// <summary>
        /// The combo box handler is the only code in this form that writes this.
        /// </summary>
        internal Common.NamingConvention NameConv
        {
            get 
            {
                return nameConv;   
            }
            set
            {
                nameConv = value;
            }

        }

        /// <summary>
        /// Destination Text box
        /// </summary>
        internal string sysTextBoxText
        {
            set
            {
                // Writes only the text box. DestPath picks up the text on the next Export click.
                this.sysTextBox_DestPath.Text = value;
            }
        }

        /// <summary>
        /// Form title
        /// </summary>
        internal string sysLabel_TitleText
        {
            set
            {
                this.sysLabel_Title.Text = value;
                // The form has no border (FormBorderStyle.None), so the title label is where this
                // text is visible. Text keeps the window caption in step with it.
                this.Text = value;
            }
        }

        /// <summary>
        /// Export As caption
        /// </summary>
        internal string sysgroupBox_ExportAsText
        {
            set
            {
                this.sysgroupBox_ExportAs.Text = value;
            }
        }

        /// <summary>
        /// PST caption
        /// </summary>
        internal string sysRadioBtn_PSTText
        {
            set
            {
                this.sysRadioBtn_PST.Text = value;
            }
        }

        /// <summary>
        /// MSG caption
        /// </summary>
        internal string sysRadioBtn_MSGText
        {
            set
            {
                this.sysRadioBtn_MSG.Text = value;
            }
        }

        /// <summary>
        /// EML caption
        /// </summary>
        internal string sysRadioBtn_EMLText
        {
            set
            {
                this.sysRadioBtn_EML.Text = value;
            }
        }

        /// <summary>
        /// Exchange caption
        /// </summary>
        internal string sysRadioBtn_PDFText
        {
            set
            {
                this.sysRadioBtnExchange.Text = value;
            }
        }

        /// <summary>
        /// PST Description Label
        /// </summary>
        internal string sysLabel_PSTDescpnText
        {
            set
            {
                this.sysLabel_PSTDescpn.Text = value;
            }
        }

        /// <summary>
        /// MSG Description Label
        /// </summary>
        internal string sysLabel_MSGDescpnText
        {
            set
            {
                this.sysLabel_MSGDescpn.Text = value;
            }
        }

        /// <summary>
        /// EML Description Label
        /// </summary>
        internal string sysLabelEMLDescpnText
        {
            set
            {
                this.sysLabelEMLDescpn.Text = value;
            }
        }

        /// <summary>
        /// Exchange Description Label
        /// </summary>
        internal string sysLabelExchangeDecpnText
        {
            set
            {
                this.sysLabelExchangeDecpn.Text = value;
            }
        }
        
        /// <summary>
        /// Naming COnvention Group box
        /// </summary>
        internal string sysGrpBox_NamConvText
        {
            set
            {
                this.sysGrpBox_NamConv.Text = value;
            }
        }

        /// <summary>
        /// Destination caption
        /// </summary>
        internal string sysGroupBox_DestText
        {
            set
            {
                this.sysGroupBox_Dest.Text = value;
            }
        }

        /// <summary>
        /// Browse caption
        /// </summary>
        internal string sysButton_BrowseText
        {
            set
            {
                this.sysButton_Browse.Text = value;
            }
        }

        /// <summary>
        /// Export Button - Export
        /// </summary>
        internal string sysButton_ExportText
        {
            get
            {
                // The Export handler compares this caption with the localized resource strings to
                // pick the Exchange step. Any caption written here must therefore come from the
                // same resource and language.
                return this.sysButton_Export.Text;
            }
            set
            {
                this.sysButton_Export.Text = value;
            }
        }

        /// <summary>
        /// The designer hides the Back button. Code shows it only while the mapping view fills the
        /// container.
        /// </summary>
        internal string sysButtonBackText
        {
            get
            {
                return this.sysButtonBack.Text;
            }
            set
            {
                this.sysButtonBack.Text = value;
            }
        }

        /// <summary>
        /// Cancel Button
        /// </summary>
        internal string sysButton_CancelText
        {
            set
            {
                this.sysButton_Cancel.Text = value;
            }
        }

        internal string sysGrpBox_FolderTreeText
        {
            set
            {
                this.sysGrpBox_FolderTree.Text = value;
            }
        }

        internal string sysLbl_SelectDestMsgText
        {
            set
            {
                this.sysLbl_SelectDestMsg.Text = value;
            }
        }

        internal string sysLbl_EMLMsgText
        {
            set
            {
                this.sysLbl_EMLMsg.Text = value;
            }
        }

        internal string sysLabelSamActDescText
        {
            set
            {
                this.sysLabelSamActDesc.Text = value;
            }
        }

        internal string sysLabelSamAccountnameText
        {
            set
            {
                this.sysLabelSamAccountname.Text = value;
            }
        }

        internal string sysButtonValidateText
        {
            set
            {
                this.sysButtonValidate.Text = value;
            }
        }

        /// <summary>
        /// Unlike most caption properties here, this one also has a getter, which returns the typed
        /// mailbox name.
        /// </summary>
        internal string sysTextBoxSamActNameText
        {
            get
            {
                return this.sysTextBoxSamActName.Text;
            }
            set
            {
                this.sysTextBoxSamActName.Text = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The constructor order matters. The map exists before any tree callback can fill it. The
        /// logger is set before the presenter and Init can log. The presenter is created before
        /// Init, because Init calls it and checking the PST radio fires its CheckedChanged handler.
        /// </summary>
        public ExportOptionViewPST_MSG_EML_EXCHANGE_PDF()
        {
            m_mailboxName_ReaderID_MapHash = new System.Collections.Hashtable();
            // Creates the controls and attaches the handlers, so it must come before any line that
            // reads or sets a control.
            InitializeComponent();
            // The logger is a static field on SysForm. Each new instance of this dialog replaces
            // the logger that every other user of that field shares.
            GalneVan.Tools.SysForm.SysForm.m_objLogFile = new Logger.ExceptionLogger(CLASS_NAME);
            m_ExpOptPresenterObj = new Presenter.ExportOptionPresenter.ExportOptionViewPST_MSG_EML_EXCHANGE_PDFPresenter(this);
            // The starting width covers only the options panel. ShowFolderSelTreeView widens it
            // when the folder tree is shown.
            this.Width = sysPanel_Body.Width;
            // The split limit is in gigabytes, so the default is 1 GB per file.
            SplitCount = 1; //Default split limit 1 GB
            // Splitting stays flagged on until the first PST Export click sets it again from the
            // checkbox.
            IsSplitSelected = true;
            Init();
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by CollectCheckedFolders once for each ticked node, in depth-first order, during
        /// each walk. Subscribers get the node before its mailbox is added to the map.
        /// </summary>
        internal event TreeViewAfterChk evt_TreeViewAfterChk;

        #endregion

        #region Delegates

        /// <summary>
        /// The handler receives only the ticked node, not the tree or the check state.
        /// </summary>
        internal delegate void TreeViewAfterChk(TreeNode e);

        #endregion

        #region Private Functions

        /// <summary>
        /// Selects PST as the starting format. This runs sysRadioBtn_PST_CheckedChanged, which sets
        /// ExpAs and the split control states, and then loads the localized captions.
        /// </summary>
        private void Init()
        {
            try
            {
                // The designer leaves every format radio unchecked, so this assignment changes the
                // state and raises the PST handler.
                this.sysRadioBtn_PST.Checked = true;
                this.m_FolderSelected = false;
                this.m_ExpOptPresenterObj.InitializeControlTextFromResource();
            }
            catch (Exception objError)
            {
                // Failures here are only logged. The dialog still opens with whatever state was
                // set before the exception.
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "Init", objError);
            }
        }

        #endregion

        #region Events of the Form

        /// <summary>
        /// Handles the Export button for every format. For Exchange this is a two-step flow: the
        /// button caption decides which step runs. The first click, with the Exchange-export
        /// caption, shows the mailbox mapping. The second click, with the plain Export caption,
        /// finishes.
        /// </summary>
        private void sysButton_Export_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset before ExportClicked so the check further down only sees folders ticked in
                // this pass. CollectCheckedFolders is the only code here that sets the flag back
                // to true.
                this.m_FolderSelected = false;

                // An empty box keeps the previous DestPath, for example one set through the Browse
                // path, instead of clearing it.
                if (!string.IsNullOrEmpty(this.sysTextBox_DestPath.Text))
                {
                    this.DestPath = this.sysTextBox_DestPath.Text;
                }

                // PST checks the split settings first. For every other format, the branch depends
                // on the Export caption and on ExpAs together with ExpType.
                if (this.ExpAs == ExportAs.PST)
                {
                    if (this.sysCheckBoxSplitPST.Checked)
                    {
                        // Math.Round on a decimal rounds halves to even by default, so 2.5 becomes
                        // 2 and 3.5 becomes 4. The designer range is 1 to 45, with no decimal
                        // places set.
                        decimal numSplitLimit = Math.Round(this.numericUpDownSplitLimit.Value);
                        // The range is checked again against UserInput.MAX_SPLIT_LIMIT, so a limit
                        // that differs from the spinner's Maximum still blocks the export.
                        // Convert.ToInt16 below only sees values inside this range.
                        if (numSplitLimit > 0 && numSplitLimit <= UserInput.MAX_SPLIT_LIMIT)
                        {
                            // The value is already a whole number between 1 and the limit, so this
                            // conversion cannot overflow a short.
                            this.SplitCount = Convert.ToInt16(numSplitLimit);
                            this.IsSplitSelected = true;
                        }
                        else
                        {
                           PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SPLIT_PST_COUNT_CHECK, Choice.OK, IconType.Warning);
                        // Returns without calling the presenter, so the dialog stays open with the
                        // current choices.
                        return;
                        }
                    }
                    else
                    {
                        // Without the split option, SplitCount falls back to 1 and IsSplitSelected
                        // is false. Readers of these properties must check IsSplitSelected before
                        // using the count.
                        this.SplitCount = 1; //Default if split option not used
                        this.IsSplitSelected = false; //Don't split the pst
                    }
                    // The PST branch hands off to the presenter and does not close the form
                    // itself.
                    this.m_ExpOptPresenterObj.ExportClicked();
                }
                else if (this.sysButton_ExportText == Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage))
                {
                    this.m_ExpOptPresenterObj.ExportClicked();
                    // m_FolderSelected is true only if ExportClicked led to CollectCheckedFolders
                    // finding a ticked node. With no ticked folder in folder mode, nothing
                    // switches and the main body stays visible.
                    if(this.m_FolderSelected && ExpType==ExportType.ExpFolders)
                    {
                        this.sysPnlMainBody.Visible = false;

                        // The mapping view is built once and reused. Later passes refresh its rows
                        // from the map rebuilt by CheckIfMailsSelectedForExport.
                        if (this.m_mailboxMapView == null)
                        {
                            this.m_mailboxMapView = new RalneLio.Tools.OutlookComponent.View.MailboxMappingView(m_mailboxName_ReaderID_MapHash);  
                        }
                        else
                        {
                            this.m_mailboxMapView.editRows(m_mailboxName_ReaderID_MapHash);
                        }

                        this.m_mailboxMapView.Dock = DockStyle.Fill;

                        // Clearing the container removes sysPnlMainBody from it.
                        // sysButtonBack_Click adds it back.
                        sysPanelMainContainer.Controls.Clear();
                        this.sysPanelMainContainer.Controls.Add(this.m_mailboxMapView);

                        // The caption now reads plain Export. The next click no longer matches the
                        // branch above and falls through to the final Exchange check.
                        sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        sysButtonBack.Visible = true;
                    }
                    else if (ExpType == ExportType.ExpMails)
                    {
                        // Unlike the folder branch, mail export does not test m_FolderSelected. It
                        // shows the mapping view with whatever the map holds at this point.
                        this.sysPnlMainBody.Visible = false;
                        if (this.m_mailboxMapView == null)
                        {
                            this.m_mailboxMapView = new RalneLio.Tools.OutlookComponent.View.MailboxMappingView(m_mailboxName_ReaderID_MapHash);
                        }
                        else
                        {
                            this.m_mailboxMapView.editRows(m_mailboxName_ReaderID_MapHash);
                        }

                        this.m_mailboxMapView.Dock = DockStyle.Fill;

                        sysPanelMainContainer.Controls.Clear();
                        this.sysPanelMainContainer.Controls.Add(this.m_mailboxMapView);

                        sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        sysButtonBack.Visible = true;
                    }
                }
                else if (this.expAs == ExportAs.EXCHANGE
                    && this.expType == ExportType.ExpFolders)
                {
                    // Second step for Exchange folder export. The form closes only when the
                    // mapping view reports that every field is filled, and otherwise the mapping
                    // stays on screen.
                    if (this.m_mailboxMapView.checkAllFieldsFilled())
                    {
                        // The ExportCanceled setter also closes the form.
                        this.ExportCanceled = false;
                    }
                }
                else
                {
                    // Reached by MSG, EML and PDF, and by Exchange whenever the caption is plain
                    // Export and the type is not folder export.
                    this.m_ExpOptPresenterObj.ExportClicked();
                }
                   
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is logged and the dialog stays open, with the
                // panels in whatever state they were left.
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Export_Click", ex);
            }
        }

        /// <summary>
        /// Returns from the mapping view to the option panels. The caption goes back to the
        /// Exchange-export text so the next Export click rebuilds the mapping.
        /// </summary>
        private void sysButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.sysPnlMainBody.Visible = true;
                // Removes the mapping view from the container. The instance stays in
                // m_mailboxMapView so the next Exchange step can reuse it.
                sysPanelMainContainer.Controls.Clear();
                this.sysPanelMainContainer.Controls.Add(this.sysPnlMainBody);
                this.sysButtonBack.Visible = false;
                sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage);
            }
            catch (Exception ex)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButtonBack_Click", ex);
            }
        }

        private void sysButton_Browse_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing the folder is left to the presenter. DestPath is copied from the text
                // box only when Export is clicked.
                this.m_ExpOptPresenterObj.BrowseClicked();
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Browse_Click", objError);
            }

        }

        /// <summary>
        /// Split controls are enabled only while PST is selected. When another format is picked,
        /// this handler runs with Checked false and disables them all.
        /// </summary>
        private void sysRadioBtn_PST_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.sysRadioBtn_PST.Checked)
                {
                    this.ExpAs = ExportAs.PST;
                    // PST disables the naming list, and the MSG, EML and PDF handlers enable it
                    // again.
                    this.comboBox_NamConv.Enabled = false;
                    this.sysGrpBox_NamConv.Enabled = false;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Common.Strings.AppLanguage);
                    this.sysCheckBoxSplitPST.Enabled = true;
                    // The spinner and GB label follow the checkbox, so a previously ticked split
                    // option is restored when PST is chosen again.
                    if (sysCheckBoxSplitPST.Checked)
                    {
                        numericUpDownSplitLimit.Enabled = true;
                        sysLabelGB.Enabled = true;
                    }
                    else
                    {
                        numericUpDownSplitLimit.Enabled = false;
                        sysLabelGB.Enabled = false;
                    }
                    // Moves the cursor to the destination box so the user can type a path right
                    // away.
                    this.sysTextBox_DestPath.Focus();
                }
                else
                {
                    sysCheckBoxSplitPST.Enabled = false;
                    numericUpDownSplitLimit.Enabled = false;
                    sysLabelGB.Enabled = false;
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_PST_CheckedChanged", objError);
            }
        }

        private void sysRadioBtn_MSG_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // MSG has no else branch. Leaving MSG changes nothing here, because the handler of
                // the next format sets its own control states.
                if (this.sysRadioBtn_MSG.Checked)
                {
                    this.ExpAs = ExportAs.MSG;
                    this.comboBox_NamConv.Enabled = true;
                    this.sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Common.Strings.AppLanguage);
                    this.sysTextBox_DestPath.Focus();
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_MSG_CheckedChanged", objError);
            }
        }

        private void sysRadioBtn_EML_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.sysRadioBtn_EML.Checked)
                {
                    // EML does not set the destination hint, so the hint from the previously
                    // selected format stays on screen.
                    this.ExpAs = ExportAs.EML;
                    this.comboBox_NamConv.Enabled = true;
                    this.sysGrpBox_NamConv.Enabled = true;
                    // The mails-only note is shown just for EML and hidden as soon as another
                    // format is picked.
                    this.sysLbl_EMLMsg.Visible = true;
                    this.sysTextBox_DestPath.Focus();
                }
                else
                {
                    this.sysLbl_EMLMsg.Visible = false;
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_EML_CheckedChanged", objError);
            }
        }

        private void sysButton_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The presenter decides how cancel ends the dialog. This handler only forwards the
                // click.
                this.m_ExpOptPresenterObj.CancelClicked();
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Cancel_Click", objError);
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Rebuilds the mailbox map from scratch and walks every root. The map ends up with one
        /// entry per distinct mailbox among the ticked folders.
        /// </summary>
        internal bool CheckIfMailsSelectedForExport()
        {
            // Stays false when the tree has no nodes or when an exception is thrown before any
            // ticked node is reached.
            bool bnlIsMailSelected = false;

            try
            {
                // Cleared first so mailboxes from earlier unticked selections do not stay mapped.
                m_mailboxName_ReaderID_MapHash.Clear();

                // Expects sysButton_Export_Click to have set m_FolderSelected to false already.
                // This method does not reset it, so the result can include an earlier walk.
                foreach (TreeNode tn in sysTreeView_FolderList.Nodes)
                {
                    if (this.CollectCheckedFolders(tn))
                    {
                        bnlIsMailSelected = true;
                    }
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckIfMailsSelectedForExport", objError);
            }

            return bnlIsMailSelected;
        }

        /// <summary>
        /// Fills the naming list and selects the first entry. Selecting it fires
        /// SelectedIndexChanged, which sets NameConv. An empty list throws at Items[0], and the
        /// error is logged.
        /// </summary>
        internal void AddNamingConvToComboBox(List<string> p_NameConvLst)
        {
            try
            {
                for (int i = 0; i < p_NameConvLst.Count; i++)
                {
                    // Items are added to what is already in the list, so calling this twice lists
                    // every entry twice.
                    this.comboBox_NamConv.Items.Add(p_NameConvLst[i]);
                }

                // For example, the list ["Subject", "AutoIncrement"] selects "Subject", and the
                // selection handler then sets NameConv to NamingConvention.Subject.
                this.comboBox_NamConv.SelectedItem = Convert.ToString(this.comboBox_NamConv.Items[0]);
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "AddNamingConvToComboBox", objError);
            }
        }

        /// <summary>
        /// Shows the folder picker next to the options and widens the form by the tree panel's
        /// width. A null tree leaves the dialog at its original size.
        /// </summary>
        internal void ShowFolderSelTreeView(TreeNodeCollection p_FolderTree, ImageList p_ImgLst)
        {
            try
            {
                if (p_FolderTree != null)
                {
                    this.sysTreeView_FolderList.ImageList = p_ImgLst;
                    // With the options panel docked left, the tree panel (docked Fill in the
                    // designer) takes the remaining width.
                    this.sysPanel_Body.Dock = DockStyle.Left;
                    // At designer sizes the form becomes 368 + 293 = 661 wide, up from the 368
                    // that the constructor set.
                    this.Width = this.sysPanel_Body.Width + sysPnl_FolderTree.Width;
                    this.sysPnl_FolderTree.Visible = true;

                    // Cloned nodes are added after any nodes already in the list, so a second call
                    // shows the folders twice.
                    foreach (TreeNode node in p_FolderTree)
                    {
                        // Nodes are cloned because a TreeNode can belong to only one tree. Adding
                        // the originals would fail while they still sit in the source tree. Checks
                        // made here do not reach the source nodes.
                        sysTreeView_FolderList.Nodes.Add(node.Clone() as TreeNode);
                    }

                    if (this.sysTreeView_FolderList != null && this.sysTreeView_FolderList.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in sysTreeView_FolderList.Nodes)
                        {
                            // Only the root level is expanded here.
                            node.Expand();
                        }
                    }
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "ShowFolderSelTreeView", objError);
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Depth-first walk that raises evt_TreeViewAfterChk and records the mailbox for each
        /// ticked node. It returns the shared m_FolderSelected flag, not a result for this subtree,
        /// so once any node is ticked, every later call returns true.
        /// </summary>
        private bool CollectCheckedFolders(TreeNode p_TreeNode)
        {
            try
            {
                if (p_TreeNode != null)
                {
                    if (p_TreeNode.Checked)
                    {
                        m_FolderSelected = true;
                        // The event fires before the mailbox is recorded, so a subscriber cannot
                        // yet find this node's mailbox in the map.
                        if (this.evt_TreeViewAfterChk != null)
                        {
                            this.evt_TreeViewAfterChk(p_TreeNode);
                        }
                        // The mailbox is recorded for the ticked node itself. Its ticked
                        // descendants add their own entries when the walk reaches them.
                        getMailboxNamesOfSelectedFolders(p_TreeNode);
                    }

                    // Children are visited even when the parent is not ticked, so a ticked folder
                    // under an unticked parent is still collected.
                    if (p_TreeNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode tnd in p_TreeNode.Nodes)
                        {
                            // The child's return value is ignored, because the shared flag already
                            // carries the result upward.
                            this.CollectCheckedFolders(tnd);
                        }
                    }
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckIfNodeChecked", objError);
            }

            return this.m_FolderSelected;
        }

        /// <summary>
        /// Records one mapping entry per reader and mailbox pair of a folder node. Nodes without a
        /// Tag, non-folder nodes and folders missing either ID are skipped.
        /// </summary>
        private void getMailboxNamesOfSelectedFolders(TreeNode p_TreeNode)
        {
            try
            {
                if (p_TreeNode != null && p_TreeNode.Tag != null)
                {
                    // A direct cast rather than as. A Tag of another type throws
                    // InvalidCastException, which the catch logs, and that node adds nothing to
                    // the map.
                    NodeInfo nodeInfoObj = (NodeInfo)p_TreeNode.Tag;
                    if (nodeInfoObj.Nodetype == NodeType.Folder)
                    {
                        TORTEZA.SysMessagingItems.Folder fldr = nodeInfoObj.Fldr as TORTEZA.SysMessagingItems.Folder;
                        
                        string strReaderID= fldr.m_objFolderID.m_objMailboxId.m_strReaderID;
                        string strMailboxID=fldr.m_objFolderID.m_objMailboxId.m_strMailboxID;
                        
                        // A folder with an empty reader or mailbox ID gets no map entry and
                        // therefore no row in the mapping view.
                        if (!string.IsNullOrEmpty(strReaderID) && !string.IsNullOrEmpty(strMailboxID))
                        {
                            // The key is ReaderID + "_" + MailboxID. For example, reader "R1" and
                            // mailbox "M7" give "R1_M7". When several folders share a mailbox, the
                            // first folder visited supplies the file path and mailbox name.
                            if (!m_mailboxName_ReaderID_MapHash.ContainsKey(strReaderID + "_" + strMailboxID))
                            {
                                // The value pairs the node's file path with the folder's mailbox
                                // name. Both reach the mapping view through the map.
                                Common.MailBoxReaderMap expExchgMapObj = new Common.MailBoxReaderMap(nodeInfoObj.FilePath, fldr.m_strMailboxName);
                                m_mailboxName_ReaderID_MapHash.Add(strReaderID + "_" + strMailboxID, expExchgMapObj);
                            }
                        }
                        
                    }
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "getMailboxNamesOfSelectedFolders", objError);
            }
        }

        #endregion

        /// <summary>
        /// Maps the displayed text to the enum by exact literal. These strings must match the list
        /// given to AddNamingConvToComboBox. Text that matches no case leaves NameConv unchanged.
        /// </summary>
        private void comboBox_NamConv_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The comparison is an exact, case-sensitive string match. When nothing is
                // selected, SelectedItem is null and ToString throws; the catch logs it and
                // NameConv stays as it was.
                switch (this.comboBox_NamConv.SelectedItem.ToString())
                {
                    case "Subject":
                        NameConv = Common.NamingConvention.Subject;
                        break;
                    case "Subject+Date(DD-MM-YYYY)":
                        NameConv = Common.NamingConvention.Subject_Date_DD_MM_YYYY;
                        break;
                    case "From+Subject+Date(YYYY-MM-DD)":
                        NameConv = Common.NamingConvention.From_Subject_Date_YYYY_MM_DD;
                        break;
                    case "Date(DD-MM-YYYY)+From+Subject":
                        NameConv = Common.NamingConvention.Date_DD_MM_YYYY_From_Subject;
                        break;
                    case "Date(YYYY-MM-DD)+From+Subject":
                        // For example, the entry "Date(YYYY-MM-DD)+From+Subject" lands here. The
                        // similar "Date(YYYY-MM-DD)+Subject" falls to the case below.
                        NameConv = Common.NamingConvention.Date_YYYY_MM_DD_From_Subject;
                        break;
                    case "Date(MM-DD-YYYY)+Subject+From":
                        NameConv = Common.NamingConvention.Date_MM_DD_YYYY_Subject_From;
                        break;
                    case "Date(YYYY-MM-DD)+Subject":
                        NameConv = Common.NamingConvention.Date_YYYY_MM_DD_Subject;
                        break;
                    case "AutoIncrement":
                        NameConv = Common.NamingConvention.AutoIncrement;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "comboBox_NamConv_SelectedIndexChanged", objError);
            }

        }

        /// <summary>
        /// Choosing Exchange for folder export removes the lower panels and uses the
        /// Exchange-export caption, so the first Export click opens the mapping step. For other
        /// export types, it shows the account panel and uses the plain Export caption.
        /// </summary>
        private void sysRadioBtnExchange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.sysRadioBtnExchange.Checked)
                {
                    this.ExpAs = ExportAs.EXCHANGE;
                    // Non-folder export needs only the mailbox name entry. The lower area is
                    // swapped to the account panel, which holds the name box and the Validate
                    // button.
                    if (ExpType != ExportType.ExpFolders)
                    {
                        sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        // Clear removes both child panels from the holder, so only the panel added
                        // back afterwards is shown.
                        this.sysPanelOtherAndExchangeOption.Controls.Clear();
                        sysPanelExchangeOption.Dock = DockStyle.Fill;
                        this.sysPanelExchangeOption.Visible = true;
                        this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelExchangeOption);
                        sysTextBoxSamActName.Focus();
                    }
                    else
                    {
                        // Folder export leaves the lower area empty until another format is
                        // chosen. The Export caption now marks the first step of the two-step
                        // flow.
                        this.sysPanelOtherAndExchangeOption.Controls.Clear();
                        sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage);
                    }
                }
                else
                {
                    // Runs when Exchange is unchecked, which happens when any other format is
                    // picked. It restores the destination and naming panel and the plain Export
                    // caption.
                    sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                    this.sysPanelOtherAndExchangeOption.Controls.Clear();
                    sysPanelOtherOptions.Dock = DockStyle.Fill;
                    this.sysPanelOtherOptions.Visible = true;
                    this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelOtherOptions);
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtnPDF_CheckedChanged", objError);
            }
        }

        /// <summary>
        /// Ticking or unticking a node copies its state to its children.
        /// </summary>
        private void sysTreeView_FolderList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // e.Node.Checked already holds the new state. The copying only goes downward, so
                // unticking every child leaves the parent ticked.
                CheckChildNodes(e.Node, e.Node.Checked);
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysTreeView_FolderList_AfterCheck", objError);
            }
        }

        /// <summary>
        /// Setting Checked on each child raises AfterCheck again, so the change cascades through
        /// the whole subtree, one level per event.
        /// </summary>
        private void CheckChildNodes(TreeNode p_TreeNodeObj, bool p_ChkValue)
        {
            try
            {
                if (p_TreeNodeObj != null)
                {
                    foreach (TreeNode tnd in p_TreeNodeObj.Nodes)
                    {
                        // Each assignment goes through the tree's AfterCheck handler, which
                        // applies the same value to that child's own children.
                        tnd.Checked = p_ChkValue;
                    }
                }
                else
                {
                    // A null node is recorded as a logged error message and no exception is
                    // thrown.
                    GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckChildNodes", "TreeNode is null");
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckChildNodes", objError);
            }
        }

        private void AfterChk(object e)
        {
            try
            {
                if (this.evt_TreeViewAfterChk != null)
                {
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "AfterChk", objError);
            }

        }

        /// <summary>
        /// Keeps the spinner and GB label usable only while splitting is requested.
        /// </summary>
        private void sysCheckBoxSplitPST_CheckedChanged(object sender, EventArgs e)
        {
            // Only the enabled state changes here. The spinner keeps its value while disabled and
            // is read again on the next PST export with splitting ticked.
            if (this.sysCheckBoxSplitPST.Checked)
            {
                numericUpDownSplitLimit.Enabled = true;
                sysLabelGB.Enabled = true;
            }
            else
            {
                numericUpDownSplitLimit.Enabled = false;
                sysLabelGB.Enabled = false;
            }
        
        }

        /// <summary>
        /// Builds a new Font from the current one, keeping its family and size and changing only
        /// the style.
        /// </summary>
        internal void setFontForSamAcctTextBox(FontStyle fontStyle)
        {
            try
            {
                // On failure the old font stays in place and the error is logged.
                this.sysTextBoxSamActName.Font = new System.Drawing.Font(sysTextBoxSamActName.Font, fontStyle);
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "setFontForSamAcctTextBox", objError);
            }
        }

        /// <summary>
        /// Enter starts validation just like the Validate button. Any other key resets the text to
        /// a regular style, clearing any style set through setFontForSamAcctTextBox after a
        /// validation.
        /// </summary>
        private void sysTextBoxSamActName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_ExpOptPresenterObj.validateUser();
            }
            else
            {
                // Runs for every other key, including Backspace, and builds a new Font on each
                // press.
                sysTextBoxSamActName.Font = new Font(sysTextBoxSamActName.Font, FontStyle.Regular);
            }
        }

        private void sysButtonValidate_Click(object sender, EventArgs e)
        {
            // Same presenter call as pressing Enter in the mailbox name box.
            m_ExpOptPresenterObj.validateUser();
        }

        /// <summary>
        /// PDF uses its own destination prompt text but the same naming choices as MSG and EML.
        /// </summary>
        private void sysRadioBtnPDF_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.sysRadioBtnPDF.Checked)
                {
                    // PDF, like MSG, has no else branch, because the next format's handler sets
                    // the states it needs.
                    this.ExpAs = ExportAs.PDF;
                    this.comboBox_NamConv.Enabled = true;
                    this.sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_PDF", Common.Strings.AppLanguage);
                    this.sysTextBox_DestPath.Focus();
                }
            }
            catch (Exception objError)
            {
                GalneVan.Tools.SysForm.SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtnPDF_CheckedChanged", objError);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer code in this form never creates components, so it stays null and only
            // the base disposal runs.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportOptionViewPST_MSG_EML_EXCHANGE_PDF));
            this.sysTableLayoutPanel_Main = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel_Title = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPictureBoxPrinoVexIcon = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysLabel_Title = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButtonBack = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_Cancel = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_Export = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanelMainContainer = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPnlMainBody = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPnl_FolderTree = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGrpBox_FolderTree = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysTreeView_FolderList = new GalneVan.Tools.SysTreeView.SysTreeView();
            this.sysPanel_Body = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTblLayOutPnl_ExpOptions = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPnl_ExpAs = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysgroupBox_ExportAs = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysLabel1 = new GalneVan.Tools.SysButton.SysLabel();
            this.sysRadioBtnPDF = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysLabelGB = new GalneVan.Tools.SysButton.SysLabel();
            this.numericUpDownSplitLimit = new System.Windows.Forms.NumericUpDown();
            this.sysCheckBoxSplitPST = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysLbl_EMLMsg = new GalneVan.Tools.SysButton.SysLabel();
            this.sysRadioBtnExchange = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysLabelExchangeDecpn = new GalneVan.Tools.SysButton.SysLabel();
            this.sysRadioBtn_EML = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysLabelEMLDescpn = new GalneVan.Tools.SysButton.SysLabel();
            this.sysRadioBtn_MSG = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysLabel_MSGDescpn = new GalneVan.Tools.SysButton.SysLabel();
            this.sysRadioBtn_PST = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysLabel_PSTDescpn = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanelOtherAndExchangeOption = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPanelOtherOptions = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGroupBox_Dest = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysLbl_SelectDestMsg = new GalneVan.Tools.SysButton.SysLabel();
            this.sysTextBox_DestPath = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysButton_Browse = new GalneVan.Tools.SysButton.SysButton();
            this.sysGrpBox_NamConv = new GalneVan.Tools.SysButton.SysGroupBox();
            this.comboBox_NamConv = new System.Windows.Forms.ComboBox();
            this.sysPanelExchangeOption = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGroupBoxExchnage = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysLabelSamActDesc = new GalneVan.Tools.SysButton.SysLabel();
            this.sysButtonValidate = new GalneVan.Tools.SysButton.SysButton();
            this.sysTextBoxSamActName = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLabelSamAccountname = new GalneVan.Tools.SysButton.SysLabel();
            this.sysTableLayoutPanel_Main.SuspendLayout();
            this.sysPanel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).BeginInit();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysPanelMainContainer.SuspendLayout();
            this.sysPnlMainBody.SuspendLayout();
            this.sysPnl_FolderTree.SuspendLayout();
            this.sysGrpBox_FolderTree.SuspendLayout();
            this.sysPanel_Body.SuspendLayout();
            this.sysTblLayOutPnl_ExpOptions.SuspendLayout();
            this.sysPnl_ExpAs.SuspendLayout();
            this.sysgroupBox_ExportAs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSplitLimit)).BeginInit();
            this.sysPanelOtherAndExchangeOption.SuspendLayout();
            this.sysPanelOtherOptions.SuspendLayout();
            this.sysGroupBox_Dest.SuspendLayout();
            this.sysGrpBox_NamConv.SuspendLayout();
            this.sysPanelExchangeOption.SuspendLayout();
            this.sysGroupBoxExchnage.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanel_Main
            // 
            this.sysTableLayoutPanel_Main.ColumnCount = 1;
            this.sysTableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysPanel_Title, 0, 0);
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysPanel_Bottom, 0, 2);
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysPanelMainContainer, 0, 1);
            this.sysTableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel_Main.Name = "sysTableLayoutPanel_Main";
            this.sysTableLayoutPanel_Main.RowCount = 3;
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.sysTableLayoutPanel_Main.Size = new System.Drawing.Size(667, 407);
            this.sysTableLayoutPanel_Main.TabIndex = 0;
            // 
            // sysPanel_Title
            // 
            this.sysPanel_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sysPanel_Title.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanel_Title.Controls.Add(this.sysPictureBoxPrinoVexIcon);
            this.sysPanel_Title.Controls.Add(this.sysLabel_Title);
            this.sysPanel_Title.DoubleBuffer = false;
            this.sysPanel_Title.IsCurledEdge = false;
            this.sysPanel_Title.Location = new System.Drawing.Point(0, 0);
            this.sysPanel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Title.Movable = false;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Title.Size = new System.Drawing.Size(667, 25);
            this.sysPanel_Title.TabIndex = 0;
            // 
            // sysPictureBoxPrinoVexIcon
            // 
            this.sysPictureBoxPrinoVexIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysPictureBoxPrinoVexIcon.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxPrinoVexIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPictureBoxPrinoVexIcon.BackgroundImage")));
            this.sysPictureBoxPrinoVexIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPictureBoxPrinoVexIcon.Location = new System.Drawing.Point(4, 5);
            this.sysPictureBoxPrinoVexIcon.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxPrinoVexIcon.Name = "sysPictureBoxPrinoVexIcon";
            this.sysPictureBoxPrinoVexIcon.Size = new System.Drawing.Size(15, 15);
            this.sysPictureBoxPrinoVexIcon.TabIndex = 69;
            this.sysPictureBoxPrinoVexIcon.TabStop = false;
            // 
            // sysLabel_Title
            // 
            this.sysLabel_Title.AutoSize = true;
            this.sysLabel_Title.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Title.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Title.Location = new System.Drawing.Point(24, 4);
            this.sysLabel_Title.Movable = true;
            this.sysLabel_Title.Name = "sysLabel_Title";
            this.sysLabel_Title.Size = new System.Drawing.Size(90, 15);
            this.sysLabel_Title.TabIndex = 0;
            this.sysLabel_Title.Text = "Export Options";
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanel_Bottom.Controls.Add(this.sysButtonBack);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Cancel);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Export);
            this.sysPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(0, 375);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(667, 32);
            this.sysPanel_Bottom.TabIndex = 1;
            // 
            // sysButtonBack
            // 
            this.sysButtonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonBack.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonBack.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonBack.Location = new System.Drawing.Point(5, 5);
            this.sysButtonBack.Name = "sysButtonBack";
            this.sysButtonBack.Size = new System.Drawing.Size(75, 23);
            this.sysButtonBack.TabIndex = 2;
            this.sysButtonBack.Text = "Back";
            this.sysButtonBack.UseVisualStyleBackColor = true;
            this.sysButtonBack.Visible = false;
            this.sysButtonBack.Click += new System.EventHandler(this.sysButtonBack_Click);
            // 
            // sysButton_Cancel
            // 
            this.sysButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Cancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Cancel.Location = new System.Drawing.Point(589, 5);
            this.sysButton_Cancel.Name = "sysButton_Cancel";
            this.sysButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Cancel.TabIndex = 1;
            this.sysButton_Cancel.Text = "Cancel";
            this.sysButton_Cancel.UseVisualStyleBackColor = true;
            this.sysButton_Cancel.Click += new System.EventHandler(this.sysButton_Cancel_Click);
            // 
            // sysButton_Export
            // 
            this.sysButton_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Export.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Export.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Export.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Export.Location = new System.Drawing.Point(508, 5);
            this.sysButton_Export.Name = "sysButton_Export";
            this.sysButton_Export.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Export.TabIndex = 0;
            this.sysButton_Export.Text = "Export";
            this.sysButton_Export.UseVisualStyleBackColor = true;
            this.sysButton_Export.Click += new System.EventHandler(this.sysButton_Export_Click);
            // 
            // sysPanelMainContainer
            // 
            this.sysPanelMainContainer.Controls.Add(this.sysPnlMainBody);
            this.sysPanelMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelMainContainer.DoubleBuffer = false;
            this.sysPanelMainContainer.IsCurledEdge = false;
            this.sysPanelMainContainer.Location = new System.Drawing.Point(3, 28);
            this.sysPanelMainContainer.Movable = false;
            this.sysPanelMainContainer.Name = "sysPanelMainContainer";
            this.sysPanelMainContainer.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelMainContainer.Size = new System.Drawing.Size(661, 344);
            this.sysPanelMainContainer.TabIndex = 2;
            // 
            // sysPnlMainBody
            // 
            this.sysPnlMainBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPnlMainBody.Controls.Add(this.sysPnl_FolderTree);
            this.sysPnlMainBody.Controls.Add(this.sysPanel_Body);
            this.sysPnlMainBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnlMainBody.DoubleBuffer = false;
            this.sysPnlMainBody.IsCurledEdge = false;
            this.sysPnlMainBody.Location = new System.Drawing.Point(0, 0);
            this.sysPnlMainBody.Margin = new System.Windows.Forms.Padding(0);
            this.sysPnlMainBody.Movable = false;
            this.sysPnlMainBody.Name = "sysPnlMainBody";
            this.sysPnlMainBody.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPnlMainBody.Size = new System.Drawing.Size(661, 344);
            this.sysPnlMainBody.TabIndex = 2;
            // 
            // sysPnl_FolderTree
            // 
            this.sysPnl_FolderTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPnl_FolderTree.Controls.Add(this.sysGrpBox_FolderTree);
            this.sysPnl_FolderTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnl_FolderTree.DoubleBuffer = false;
            this.sysPnl_FolderTree.IsCurledEdge = false;
            this.sysPnl_FolderTree.Location = new System.Drawing.Point(368, 0);
            this.sysPnl_FolderTree.Movable = false;
            this.sysPnl_FolderTree.Name = "sysPnl_FolderTree";
            this.sysPnl_FolderTree.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPnl_FolderTree.Size = new System.Drawing.Size(293, 344);
            this.sysPnl_FolderTree.TabIndex = 3;
            this.sysPnl_FolderTree.Visible = false;
            // 
            // sysGrpBox_FolderTree
            // 
            this.sysGrpBox_FolderTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysGrpBox_FolderTree.Controls.Add(this.sysTreeView_FolderList);
            this.sysGrpBox_FolderTree.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGrpBox_FolderTree.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGrpBox_FolderTree.Location = new System.Drawing.Point(0, 0);
            this.sysGrpBox_FolderTree.Name = "sysGrpBox_FolderTree";
            this.sysGrpBox_FolderTree.Size = new System.Drawing.Size(290, 340);
            this.sysGrpBox_FolderTree.TabIndex = 0;
            this.sysGrpBox_FolderTree.TabStop = false;
            this.sysGrpBox_FolderTree.Text = "Select folders";
            // 
            // sysTreeView_FolderList
            // 
            this.sysTreeView_FolderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysTreeView_FolderList.CheckBoxes = true;
            this.sysTreeView_FolderList.FullRowSelect = true;
            this.sysTreeView_FolderList.Location = new System.Drawing.Point(6, 18);
            this.sysTreeView_FolderList.Name = "sysTreeView_FolderList";
            this.sysTreeView_FolderList.ShowLines = false;
            this.sysTreeView_FolderList.Size = new System.Drawing.Size(278, 314);
            this.sysTreeView_FolderList.TabIndex = 0;
            this.sysTreeView_FolderList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.sysTreeView_FolderList_AfterCheck);
            // 
            // sysPanel_Body
            // 
            this.sysPanel_Body.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanel_Body.Controls.Add(this.sysTblLayOutPnl_ExpOptions);
            this.sysPanel_Body.Dock = System.Windows.Forms.DockStyle.Left;
            this.sysPanel_Body.DoubleBuffer = false;
            this.sysPanel_Body.IsCurledEdge = false;
            this.sysPanel_Body.Location = new System.Drawing.Point(0, 0);
            this.sysPanel_Body.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Body.Movable = false;
            this.sysPanel_Body.Name = "sysPanel_Body";
            this.sysPanel_Body.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Body.Size = new System.Drawing.Size(368, 344);
            this.sysPanel_Body.TabIndex = 2;
            // 
            // sysTblLayOutPnl_ExpOptions
            // 
            this.sysTblLayOutPnl_ExpOptions.ColumnCount = 1;
            this.sysTblLayOutPnl_ExpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblLayOutPnl_ExpOptions.Controls.Add(this.sysPnl_ExpAs, 0, 0);
            this.sysTblLayOutPnl_ExpOptions.Controls.Add(this.sysPanelOtherAndExchangeOption, 0, 1);
            this.sysTblLayOutPnl_ExpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTblLayOutPnl_ExpOptions.Location = new System.Drawing.Point(0, 0);
            this.sysTblLayOutPnl_ExpOptions.Name = "sysTblLayOutPnl_ExpOptions";
            this.sysTblLayOutPnl_ExpOptions.RowCount = 2;
            this.sysTblLayOutPnl_ExpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60.13072F));
            this.sysTblLayOutPnl_ExpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39.86928F));
            this.sysTblLayOutPnl_ExpOptions.Size = new System.Drawing.Size(368, 344);
            this.sysTblLayOutPnl_ExpOptions.TabIndex = 5;
            // 
            // sysPnl_ExpAs
            // 
            this.sysPnl_ExpAs.Controls.Add(this.sysgroupBox_ExportAs);
            this.sysPnl_ExpAs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnl_ExpAs.DoubleBuffer = false;
            this.sysPnl_ExpAs.IsCurledEdge = false;
            this.sysPnl_ExpAs.Location = new System.Drawing.Point(0, 0);
            this.sysPnl_ExpAs.Margin = new System.Windows.Forms.Padding(0);
            this.sysPnl_ExpAs.Movable = false;
            this.sysPnl_ExpAs.Name = "sysPnl_ExpAs";
            this.sysPnl_ExpAs.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPnl_ExpAs.Size = new System.Drawing.Size(368, 206);
            this.sysPnl_ExpAs.TabIndex = 0;
            // 
            // sysgroupBox_ExportAs
            // 
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLabel1);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysRadioBtnPDF);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLabelGB);
            this.sysgroupBox_ExportAs.Controls.Add(this.numericUpDownSplitLimit);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysCheckBoxSplitPST);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLbl_EMLMsg);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysRadioBtnExchange);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLabelExchangeDecpn);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysRadioBtn_EML);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLabelEMLDescpn);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysRadioBtn_MSG);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLabel_MSGDescpn);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysRadioBtn_PST);
            this.sysgroupBox_ExportAs.Controls.Add(this.sysLabel_PSTDescpn);
            this.sysgroupBox_ExportAs.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysgroupBox_ExportAs.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysgroupBox_ExportAs.Location = new System.Drawing.Point(3, 0);
            this.sysgroupBox_ExportAs.Name = "sysgroupBox_ExportAs";
            this.sysgroupBox_ExportAs.Size = new System.Drawing.Size(360, 203);
            this.sysgroupBox_ExportAs.TabIndex = 0;
            this.sysgroupBox_ExportAs.TabStop = false;
            this.sysgroupBox_ExportAs.Text = "Export As";
            // 
            // sysLabel1
            // 
            this.sysLabel1.AutoSize = true;
            this.sysLabel1.Font = new System.Drawing.Font("Segoe UI Light", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel1.ForeColor = System.Drawing.Color.Blue;
            this.sysLabel1.Location = new System.Drawing.Point(55, 180);
            this.sysLabel1.Movable = false;
            this.sysLabel1.Name = "sysLabel1";
            this.sysLabel1.Size = new System.Drawing.Size(77, 13);
            this.sysLabel1.TabIndex = 14;
            this.sysLabel1.Text = "(export ad pdf.)";
            // 
            // sysRadioBtnPDF
            // 
            this.sysRadioBtnPDF.AutoSize = true;
            this.sysRadioBtnPDF.Location = new System.Drawing.Point(9, 179);
            this.sysRadioBtnPDF.Name = "sysRadioBtnPDF";
            this.sysRadioBtnPDF.Size = new System.Drawing.Size(46, 17);
            this.sysRadioBtnPDF.TabIndex = 13;
            this.sysRadioBtnPDF.Text = "PDF";
            this.sysRadioBtnPDF.UseVisualStyleBackColor = true;
            this.sysRadioBtnPDF.CheckedChanged += new System.EventHandler(this.sysRadioBtnPDF_CheckedChanged);
            // 
            // sysLabelGB
            // 
            this.sysLabelGB.AutoSize = true;
            this.sysLabelGB.Location = new System.Drawing.Point(198, 49);
            this.sysLabelGB.Movable = false;
            this.sysLabelGB.Name = "sysLabelGB";
            this.sysLabelGB.Size = new System.Drawing.Size(22, 13);
            this.sysLabelGB.TabIndex = 12;
            this.sysLabelGB.Text = "GB";
            // 
            // numericUpDownSplitLimit
            // 
            this.numericUpDownSplitLimit.Location = new System.Drawing.Point(110, 45);
            this.numericUpDownSplitLimit.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numericUpDownSplitLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSplitLimit.Name = "numericUpDownSplitLimit";
            this.numericUpDownSplitLimit.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownSplitLimit.TabIndex = 10;
            this.numericUpDownSplitLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // sysCheckBoxSplitPST
            // 
            this.sysCheckBoxSplitPST.AutoSize = true;
            this.sysCheckBoxSplitPST.Location = new System.Drawing.Point(28, 49);
            this.sysCheckBoxSplitPST.Name = "sysCheckBoxSplitPST";
            this.sysCheckBoxSplitPST.Size = new System.Drawing.Size(71, 17);
            this.sysCheckBoxSplitPST.TabIndex = 9;
            this.sysCheckBoxSplitPST.Text = "Split PST";
            this.sysCheckBoxSplitPST.UseVisualStyleBackColor = true;
            this.sysCheckBoxSplitPST.CheckedChanged += new System.EventHandler(this.sysCheckBoxSplitPST_CheckedChanged);
            // 
            // sysLbl_EMLMsg
            // 
            this.sysLbl_EMLMsg.AutoSize = true;
            this.sysLbl_EMLMsg.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLbl_EMLMsg.ForeColor = System.Drawing.Color.Red;
            this.sysLbl_EMLMsg.Location = new System.Drawing.Point(25, 127);
            this.sysLbl_EMLMsg.Movable = false;
            this.sysLbl_EMLMsg.Name = "sysLbl_EMLMsg";
            this.sysLbl_EMLMsg.Size = new System.Drawing.Size(132, 13);
            this.sysLbl_EMLMsg.TabIndex = 8;
            this.sysLbl_EMLMsg.Text = "(Applicable only for mails.)";
            this.sysLbl_EMLMsg.Visible = false;
            // 
            // sysRadioBtnExchange
            // 
            this.sysRadioBtnExchange.AutoSize = true;
            this.sysRadioBtnExchange.Location = new System.Drawing.Point(9, 145);
            this.sysRadioBtnExchange.Name = "sysRadioBtnExchange";
            this.sysRadioBtnExchange.Size = new System.Drawing.Size(84, 17);
            this.sysRadioBtnExchange.TabIndex = 6;
            this.sysRadioBtnExchange.Text = "EXCHANGE";
            this.sysRadioBtnExchange.UseVisualStyleBackColor = true;
            this.sysRadioBtnExchange.CheckedChanged += new System.EventHandler(this.sysRadioBtnExchange_CheckedChanged);
            // 
            // sysLabelExchangeDecpn
            // 
            this.sysLabelExchangeDecpn.AutoSize = true;
            this.sysLabelExchangeDecpn.Font = new System.Drawing.Font("Segoe UI Light", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelExchangeDecpn.ForeColor = System.Drawing.Color.Blue;
            this.sysLabelExchangeDecpn.Location = new System.Drawing.Point(92, 147);
            this.sysLabelExchangeDecpn.Movable = false;
            this.sysLabelExchangeDecpn.Name = "sysLabelExchangeDecpn";
            this.sysLabelExchangeDecpn.Size = new System.Drawing.Size(192, 13);
            this.sysLabelExchangeDecpn.TabIndex = 7;
            this.sysLabelExchangeDecpn.Text = "(imports to Microsoft Exchange Mailbox.)";
            // 
            // sysRadioBtn_EML
            // 
            this.sysRadioBtn_EML.AutoSize = true;
            this.sysRadioBtn_EML.Location = new System.Drawing.Point(9, 107);
            this.sysRadioBtn_EML.Name = "sysRadioBtn_EML";
            this.sysRadioBtn_EML.Size = new System.Drawing.Size(48, 17);
            this.sysRadioBtn_EML.TabIndex = 2;
            this.sysRadioBtn_EML.Text = "EML";
            this.sysRadioBtn_EML.UseVisualStyleBackColor = true;
            this.sysRadioBtn_EML.CheckedChanged += new System.EventHandler(this.sysRadioBtn_EML_CheckedChanged);
            // 
            // sysLabelEMLDescpn
            // 
            this.sysLabelEMLDescpn.AutoSize = true;
            this.sysLabelEMLDescpn.Font = new System.Drawing.Font("Segoe UI Light", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelEMLDescpn.ForeColor = System.Drawing.Color.Blue;
            this.sysLabelEMLDescpn.Location = new System.Drawing.Point(53, 109);
            this.sysLabelEMLDescpn.Movable = false;
            this.sysLabelEMLDescpn.Name = "sysLabelEMLDescpn";
            this.sysLabelEMLDescpn.Size = new System.Drawing.Size(99, 13);
            this.sysLabelEMLDescpn.TabIndex = 5;
            this.sysLabelEMLDescpn.Text = "(RFC 822(.eml) files.)";
            // 
            // sysRadioBtn_MSG
            // 
            this.sysRadioBtn_MSG.AutoSize = true;
            this.sysRadioBtn_MSG.Location = new System.Drawing.Point(9, 69);
            this.sysRadioBtn_MSG.Name = "sysRadioBtn_MSG";
            this.sysRadioBtn_MSG.Size = new System.Drawing.Size(50, 17);
            this.sysRadioBtn_MSG.TabIndex = 1;
            this.sysRadioBtn_MSG.Text = "MSG";
            this.sysRadioBtn_MSG.UseVisualStyleBackColor = true;
            this.sysRadioBtn_MSG.CheckedChanged += new System.EventHandler(this.sysRadioBtn_MSG_CheckedChanged);
            // 
            // sysLabel_MSGDescpn
            // 
            this.sysLabel_MSGDescpn.AutoSize = true;
            this.sysLabel_MSGDescpn.Font = new System.Drawing.Font("Segoe UI Light", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_MSGDescpn.ForeColor = System.Drawing.Color.Blue;
            this.sysLabel_MSGDescpn.Location = new System.Drawing.Point(55, 71);
            this.sysLabel_MSGDescpn.Movable = false;
            this.sysLabel_MSGDescpn.Name = "sysLabel_MSGDescpn";
            this.sysLabel_MSGDescpn.Size = new System.Drawing.Size(175, 13);
            this.sysLabel_MSGDescpn.TabIndex = 4;
            this.sysLabel_MSGDescpn.Text = "(exports as Mail message (.msg) files.)";
            // 
            // sysRadioBtn_PST
            // 
            this.sysRadioBtn_PST.AutoSize = true;
            this.sysRadioBtn_PST.Location = new System.Drawing.Point(9, 19);
            this.sysRadioBtn_PST.Name = "sysRadioBtn_PST";
            this.sysRadioBtn_PST.Size = new System.Drawing.Size(44, 17);
            this.sysRadioBtn_PST.TabIndex = 0;
            this.sysRadioBtn_PST.Text = "PST";
            this.sysRadioBtn_PST.UseVisualStyleBackColor = true;
            this.sysRadioBtn_PST.CheckedChanged += new System.EventHandler(this.sysRadioBtn_PST_CheckedChanged);
            // 
            // sysLabel_PSTDescpn
            // 
            this.sysLabel_PSTDescpn.AutoSize = true;
            this.sysLabel_PSTDescpn.Font = new System.Drawing.Font("Segoe UI Light", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_PSTDescpn.ForeColor = System.Drawing.Color.Blue;
            this.sysLabel_PSTDescpn.Location = new System.Drawing.Point(49, 21);
            this.sysLabel_PSTDescpn.Movable = false;
            this.sysLabel_PSTDescpn.Name = "sysLabel_PSTDescpn";
            this.sysLabel_PSTDescpn.Size = new System.Drawing.Size(191, 13);
            this.sysLabel_PSTDescpn.TabIndex = 3;
            this.sysLabel_PSTDescpn.Text = "(exports as Microsoft Outllook (.pst) files.)";
            // 
            // sysPanelOtherAndExchangeOption
            // 
            this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelOtherOptions);
            this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelExchangeOption);
            this.sysPanelOtherAndExchangeOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelOtherAndExchangeOption.DoubleBuffer = false;
            this.sysPanelOtherAndExchangeOption.IsCurledEdge = false;
            this.sysPanelOtherAndExchangeOption.Location = new System.Drawing.Point(0, 206);
            this.sysPanelOtherAndExchangeOption.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelOtherAndExchangeOption.Movable = false;
            this.sysPanelOtherAndExchangeOption.Name = "sysPanelOtherAndExchangeOption";
            this.sysPanelOtherAndExchangeOption.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelOtherAndExchangeOption.Size = new System.Drawing.Size(368, 138);
            this.sysPanelOtherAndExchangeOption.TabIndex = 1;
            // 
            // sysPanelOtherOptions
            // 
            this.sysPanelOtherOptions.Controls.Add(this.sysGroupBox_Dest);
            this.sysPanelOtherOptions.Controls.Add(this.sysGrpBox_NamConv);
            this.sysPanelOtherOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelOtherOptions.DoubleBuffer = false;
            this.sysPanelOtherOptions.IsCurledEdge = false;
            this.sysPanelOtherOptions.Location = new System.Drawing.Point(0, 0);
            this.sysPanelOtherOptions.Movable = false;
            this.sysPanelOtherOptions.Name = "sysPanelOtherOptions";
            this.sysPanelOtherOptions.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelOtherOptions.Size = new System.Drawing.Size(368, 138);
            this.sysPanelOtherOptions.TabIndex = 1;
            // 
            // sysGroupBox_Dest
            // 
            this.sysGroupBox_Dest.Controls.Add(this.sysLbl_SelectDestMsg);
            this.sysGroupBox_Dest.Controls.Add(this.sysTextBox_DestPath);
            this.sysGroupBox_Dest.Controls.Add(this.sysButton_Browse);
            this.sysGroupBox_Dest.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBox_Dest.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGroupBox_Dest.Location = new System.Drawing.Point(3, 55);
            this.sysGroupBox_Dest.Name = "sysGroupBox_Dest";
            this.sysGroupBox_Dest.Size = new System.Drawing.Size(360, 65);
            this.sysGroupBox_Dest.TabIndex = 4;
            this.sysGroupBox_Dest.TabStop = false;
            this.sysGroupBox_Dest.Text = "Destination";
            // 
            // sysLbl_SelectDestMsg
            // 
            this.sysLbl_SelectDestMsg.AutoSize = true;
            this.sysLbl_SelectDestMsg.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLbl_SelectDestMsg.ForeColor = System.Drawing.Color.Blue;
            this.sysLbl_SelectDestMsg.Location = new System.Drawing.Point(9, 45);
            this.sysLbl_SelectDestMsg.Movable = false;
            this.sysLbl_SelectDestMsg.Name = "sysLbl_SelectDestMsg";
            this.sysLbl_SelectDestMsg.Size = new System.Drawing.Size(51, 13);
            this.sysLbl_SelectDestMsg.TabIndex = 1;
            this.sysLbl_SelectDestMsg.Text = "sysLabel1";
            // 
            // sysTextBox_DestPath
            // 
            this.sysTextBox_DestPath.Location = new System.Drawing.Point(9, 21);
            this.sysTextBox_DestPath.Name = "sysTextBox_DestPath";
            this.sysTextBox_DestPath.Size = new System.Drawing.Size(264, 22);
            this.sysTextBox_DestPath.TabIndex = 1;
            // 
            // sysButton_Browse
            // 
            this.sysButton_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Browse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Browse.Location = new System.Drawing.Point(279, 21);
            this.sysButton_Browse.Name = "sysButton_Browse";
            this.sysButton_Browse.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Browse.TabIndex = 2;
            this.sysButton_Browse.Text = "Browse";
            this.sysButton_Browse.UseVisualStyleBackColor = true;
            this.sysButton_Browse.Click += new System.EventHandler(this.sysButton_Browse_Click);
            // 
            // sysGrpBox_NamConv
            // 
            this.sysGrpBox_NamConv.Controls.Add(this.comboBox_NamConv);
            this.sysGrpBox_NamConv.Enabled = false;
            this.sysGrpBox_NamConv.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGrpBox_NamConv.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGrpBox_NamConv.Location = new System.Drawing.Point(3, -2);
            this.sysGrpBox_NamConv.Name = "sysGrpBox_NamConv";
            this.sysGrpBox_NamConv.Size = new System.Drawing.Size(359, 55);
            this.sysGrpBox_NamConv.TabIndex = 3;
            this.sysGrpBox_NamConv.TabStop = false;
            this.sysGrpBox_NamConv.Text = "Naming Convention(applicable only for mails)";
            // 
            // comboBox_NamConv
            // 
            this.comboBox_NamConv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NamConv.Enabled = false;
            this.comboBox_NamConv.FormattingEnabled = true;
            this.comboBox_NamConv.Location = new System.Drawing.Point(9, 19);
            this.comboBox_NamConv.Name = "comboBox_NamConv";
            this.comboBox_NamConv.Size = new System.Drawing.Size(345, 21);
            this.comboBox_NamConv.TabIndex = 0;
            this.comboBox_NamConv.SelectedIndexChanged += new System.EventHandler(this.comboBox_NamConv_SelectedIndexChanged);
            // 
            // sysPanelExchangeOption
            // 
            this.sysPanelExchangeOption.Controls.Add(this.sysGroupBoxExchnage);
            this.sysPanelExchangeOption.DoubleBuffer = false;
            this.sysPanelExchangeOption.IsCurledEdge = false;
            this.sysPanelExchangeOption.Location = new System.Drawing.Point(0, 0);
            this.sysPanelExchangeOption.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelExchangeOption.Movable = false;
            this.sysPanelExchangeOption.Name = "sysPanelExchangeOption";
            this.sysPanelExchangeOption.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelExchangeOption.Size = new System.Drawing.Size(368, 120);
            this.sysPanelExchangeOption.TabIndex = 0;
            this.sysPanelExchangeOption.Visible = false;
            // 
            // sysGroupBoxExchnage
            // 
            this.sysGroupBoxExchnage.Controls.Add(this.sysLabelSamActDesc);
            this.sysGroupBoxExchnage.Controls.Add(this.sysButtonValidate);
            this.sysGroupBoxExchnage.Controls.Add(this.sysTextBoxSamActName);
            this.sysGroupBoxExchnage.Controls.Add(this.sysLabelSamAccountname);
            this.sysGroupBoxExchnage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBoxExchnage.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGroupBoxExchnage.Location = new System.Drawing.Point(3, 0);
            this.sysGroupBoxExchnage.Name = "sysGroupBoxExchnage";
            this.sysGroupBoxExchnage.Padding = new System.Windows.Forms.Padding(0);
            this.sysGroupBoxExchnage.Size = new System.Drawing.Size(359, 94);
            this.sysGroupBoxExchnage.TabIndex = 0;
            this.sysGroupBoxExchnage.TabStop = false;
            this.sysGroupBoxExchnage.Text = "Exchange User Details";
            // 
            // sysLabelSamActDesc
            // 
            this.sysLabelSamActDesc.AutoSize = true;
            this.sysLabelSamActDesc.Font = new System.Drawing.Font("Segoe UI Light", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelSamActDesc.ForeColor = System.Drawing.Color.Blue;
            this.sysLabelSamActDesc.Location = new System.Drawing.Point(93, 26);
            this.sysLabelSamActDesc.Movable = false;
            this.sysLabelSamActDesc.Name = "sysLabelSamActDesc";
            this.sysLabelSamActDesc.Size = new System.Drawing.Size(91, 13);
            this.sysLabelSamActDesc.TabIndex = 8;
            this.sysLabelSamActDesc.Text = "(user logon name)";
            this.sysLabelSamActDesc.Visible = false;
            // 
            // sysButtonValidate
            // 
            this.sysButtonValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonValidate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysButtonValidate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonValidate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonValidate.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonValidate.Location = new System.Drawing.Point(276, 51);
            this.sysButtonValidate.Name = "sysButtonValidate";
            this.sysButtonValidate.Size = new System.Drawing.Size(75, 23);
            this.sysButtonValidate.TabIndex = 5;
            this.sysButtonValidate.Text = "Validate";
            this.sysButtonValidate.UseVisualStyleBackColor = false;
            this.sysButtonValidate.Click += new System.EventHandler(this.sysButtonValidate_Click);
            // 
            // sysTextBoxSamActName
            // 
            this.sysTextBoxSamActName.Location = new System.Drawing.Point(12, 51);
            this.sysTextBoxSamActName.Name = "sysTextBoxSamActName";
            this.sysTextBoxSamActName.Size = new System.Drawing.Size(251, 22);
            this.sysTextBoxSamActName.TabIndex = 4;
            this.sysTextBoxSamActName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sysTextBoxSamActName_KeyPress);
            // 
            // sysLabelSamAccountname
            // 
            this.sysLabelSamAccountname.AutoSize = true;
            this.sysLabelSamAccountname.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelSamAccountname.Location = new System.Drawing.Point(9, 26);
            this.sysLabelSamAccountname.Movable = false;
            this.sysLabelSamAccountname.Name = "sysLabelSamAccountname";
            this.sysLabelSamAccountname.Size = new System.Drawing.Size(84, 13);
            this.sysLabelSamAccountname.TabIndex = 0;
            this.sysLabelSamAccountname.Text = "Mailbox Name";
            // 
            // ExportOptionViewPST_MSG_EML_EXCHANGE_PDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 407);
            this.ControlBox = false;
            this.Controls.Add(this.sysTableLayoutPanel_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportOptionViewPST_MSG_EML_EXCHANGE_PDF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.sysTableLayoutPanel_Main.ResumeLayout(false);
            this.sysPanel_Title.ResumeLayout(false);
            this.sysPanel_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).EndInit();
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysPanelMainContainer.ResumeLayout(false);
            this.sysPnlMainBody.ResumeLayout(false);
            this.sysPnl_FolderTree.ResumeLayout(false);
            this.sysGrpBox_FolderTree.ResumeLayout(false);
            this.sysPanel_Body.ResumeLayout(false);
            this.sysTblLayOutPnl_ExpOptions.ResumeLayout(false);
            this.sysPnl_ExpAs.ResumeLayout(false);
            this.sysgroupBox_ExportAs.ResumeLayout(false);
            this.sysgroupBox_ExportAs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSplitLimit)).EndInit();
            this.sysPanelOtherAndExchangeOption.ResumeLayout(false);
            this.sysPanelOtherOptions.ResumeLayout(false);
            this.sysGroupBox_Dest.ResumeLayout(false);
            this.sysGroupBox_Dest.PerformLayout();
            this.sysGrpBox_NamConv.ResumeLayout(false);
            this.sysPanelExchangeOption.ResumeLayout(false);
            this.sysGroupBoxExchnage.ResumeLayout(false);
            this.sysGroupBoxExchnage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel_Main;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Title;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_Title;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysButton.SysButton sysButton_Cancel;
        private GalneVan.Tools.SysButton.SysButton sysButton_Export;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Body;
        private GalneVan.Tools.SysButton.SysGroupBox sysgroupBox_ExportAs;
        private GalneVan.Tools.SysButton.SysButton sysButton_Browse;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBox_DestPath;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioBtn_EML;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioBtn_MSG;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioBtn_PST;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_PSTDescpn;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_MSGDescpn;
        private GalneVan.Tools.SysButton.SysLabel sysLabelEMLDescpn;
        private GalneVan.Tools.SysButton.SysGroupBox sysGrpBox_NamConv;
        /// <summary>
        /// A drop-down list, so only the listed entries can be chosen. These must match the
        /// literals in the selection handler.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_NamConv;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBox_Dest;
        private GalneVan.Tools.SysButton.SysLabel sysLabelExchangeDecpn;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioBtnExchange;
        private GalneVan.Tools.SysPanel.SysPanel sysPnlMainBody;
        /// <summary>
        /// Hidden in the designer. ShowFolderSelTreeView shows it and widens the form to fit.
        /// </summary>
        private GalneVan.Tools.SysPanel.SysPanel sysPnl_FolderTree;
        private GalneVan.Tools.SysButton.SysGroupBox sysGrpBox_FolderTree;
        /// <summary>
        /// Check boxes are on, and ticks set here drive both the child cascade and the mailbox
        /// walk.
        /// </summary>
        private GalneVan.Tools.SysTreeView.SysTreeView sysTreeView_FolderList;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTblLayOutPnl_ExpOptions;
        private GalneVan.Tools.SysPanel.SysPanel sysPnl_ExpAs;
        private GalneVan.Tools.SysButton.SysLabel sysLbl_SelectDestMsg;
        private GalneVan.Tools.SysButton.SysLabel sysLbl_EMLMsg;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelOtherOptions;
        /// <summary>
        /// Holds either the destination and naming panel or the Exchange account panel. The
        /// Exchange handler swaps them with Clear and Add.
        /// </summary>
        private GalneVan.Tools.SysPanel.SysPanel sysPanelOtherAndExchangeOption;
        /// <summary>
        /// Starts hidden and without Dock. The Exchange handler sets Dock to Fill and makes it
        /// visible when it adds the panel.
        /// </summary>
        private GalneVan.Tools.SysPanel.SysPanel sysPanelExchangeOption;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBoxExchnage;
        private GalneVan.Tools.SysButton.SysLabel sysLabelSamAccountname;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxSamActName;
        /// <summary>
        /// Holds either the option body or the mailbox mapping view. The Export and Back handlers
        /// swap between the two.
        /// </summary>
        private GalneVan.Tools.SysPanel.SysPanel sysPanelMainContainer;
        /// <summary>
        /// Visible only while the mapping view is shown. Clicking it restores the option body and
        /// the Exchange-export caption.
        /// </summary>
        private GalneVan.Tools.SysButton.SysButton sysButtonBack;
        /// <summary>
        /// The designer range is 1 to 45 with a default of 1. NumericUpDown keeps entered values
        /// inside that range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownSplitLimit;
        /// <summary>
        /// Enabled only while PST is selected. Its Checked state decides whether Export reads the
        /// spinner at all.
        /// </summary>
        private GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckBoxSplitPST;
        private GalneVan.Tools.SysButton.SysLabel sysLabelGB;
        private GalneVan.Tools.SysButton.SysLabel sysLabelSamActDesc;
        private GalneVan.Tools.SysButton.SysButton sysButtonValidate;
        private GalneVan.Tools.SysButton.SysLabel sysLabel1;
        /// <summary>
        /// Sets ExpAs to PDF through its CheckedChanged handler. No caption property in this form
        /// writes to it.
        /// </summary>
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioBtnPDF;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBoxPrinoVexIcon;
    }
}
