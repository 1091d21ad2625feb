/*
 * Drives the export-options dialog laid out in InitializeComponent: radio buttons choose the
 * export format, and each choice enables or disables the naming-convention, PST-split and
 * destination controls and records the format in ExpAs. Button clicks go to an
 * ExportOptionViewPDFPresenter created with this form. The presenter reads back DestPath,
 * NameConv, SplitCount, IsSplitSelected and the mailbox-name text, and pushes UI text through the
 * write-only text properties. For an Exchange export of folders, Export works in two steps. The
 * first click collects the checked tree nodes into a mailbox map and swaps the body for a
 * MailboxMappingView. The second click checks that view and closes the form by setting
 * ExportCanceled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalneVan.Tools.SysForm;
using GalneVan.Tools.SysTableLayout;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools.SysCheckBox;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysRadioButton;
using RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter;
using GalneVan.Tools.SysTreeView;
using TORTEZA.SysMessagingItems;
using System.Drawing;
using System.Collections;
using Logger;
using PrinoVex.Gadgets;
namespace RalneLio.Tools.OutlookComponent
{
    public partial class ExportOptionViewPDF : ExportOptionView
    {
        #region Local Declaration

        #region Const

        /// <summary>
        /// Holds the Class Name.
        /// </summary>
        private const string CLASS_NAME = "ExportOptionView";

        #endregion
        private Point PanelMouseDownLocation;
        #region Member Variables
        /// <summary>
        /// Holds the reference of ExportOptionPresenter interface object.
        /// </summary>
        private Presenter.ExportOptionPresenter.ExportOptionViewPDFPresenter m_ExpOptPresenterObj;
        /// <summary>
        /// Created on the first Exchange step and kept afterwards; later passes refresh it with
        /// editRows instead of building a new one.
        /// </summary>
        internal RalneLio.Tools.OutlookComponent.View.MailboxMappingView m_mailboxMapView;
        /// <summary>
        /// Set to true only inside CollectCheckedFolders and cleared by Init and at the start of
        /// sysButton_Export_Click, so it records whether a checked node has been seen since the
        /// last clear.
        /// </summary>
        bool m_FolderSelected;
        /// <summary>
        /// Starts as true from the constructor, but sysButton_Export_Click overwrites it on every
        /// PST export from the Split PST checkbox.
        /// </summary>
        bool m_bIsSplitSelected;
        /// <summary>
        /// Holds the split size read from numericUpDownSplitLimit when splitting is checked, and 1
        /// otherwise.
        /// </summary>
        short m_SplitCount;
        internal object ExportItemId;
        /// <summary>
        /// Holds the reference of ReaderID, MailboxName Mapping hashtable.
        /// </summary>
        private System.Collections.Hashtable m_mailboxName_ReaderID_MapHash;

        /// <summary>
        /// Holds the Destination path.
        /// </summary>
        private string destPath;

        /// <summary>
        /// Holds the name of the ExportConvention.
        /// </summary>
        private Common.NamingConvention nameConv;

        /// <summary>
        /// Holds the Export Cancel Status.
        /// </summary>
        private bool expCanceled;

        #endregion

        #region External Usage Properties

        /// <summary>
        /// Plain wrapper over m_bIsSplitSelected, written by the constructor and the PST path of
        /// sysButton_Export_Click.
        /// </summary>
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
        /// Kept as a short because sysButton_Export_Click parses the up-down value with
        /// short.Parse; the designer caps that control at 50.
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
        /// Gets or sets the common Destination Path.
        /// </summary>
        internal string DestPath
        {
            // Taken from sysTextBox_DestPath only when Export is clicked and the box is not empty,
            // so an empty box keeps whatever path was set before.
            get { return destPath; }
            set { destPath = value; }
        }

        /// <summary>
        /// Gets or sets the Export Cancel State.
        /// </summary>
        internal bool ExportCanceled
        {
            get { return expCanceled; }
            // Any assignment closes the form, whatever the value. The export path writes false
            // after MailboxMappingView reports all fields filled, so callers should read
            // ExportCanceled once the dialog has closed.
            set { expCanceled = value; Close(); }
        }


        /// <summary>
        /// Gets or sets the Naming Convention.
        /// </summary>
        internal Common.NamingConvention NameConv
        {
            // Changed by comboBox_NamConv_SelectedIndexChanged. Item texts not matched there leave
            // the previous value in place.
            get { return nameConv; }
            set { nameConv = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysTextBox_DestPath.
        /// </summary>
        internal string sysTextBoxText
        {
            // Only fills the text box; DestPath picks the value up on the next Export click.
            set { sysTextBox_DestPath.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysLabel_Title.
        /// </summary>
        internal string sysLabel_TitleText
        {
            // Sets the window Text as well as the custom title label, because the designer gives
            // the form no border and an empty Text.
            set { sysLabel_Title.Text = value; this.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysgroupBox_ExportAs.
        /// </summary>
        internal string sysgroupBox_ExportAsText
        {
            set { sysgroupBox_ExportAs.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysRadioBtn_PST.
        /// </summary>
        internal string sysRadioBtn_PSTText
        {
            set { sysRadioBtn_PST.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysRadioBtn_MSG.
        /// </summary>
        internal string sysRadioBtn_MSGText
        {
            set { sysRadioBtn_MSG.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysRadioBtn_EML.
        /// </summary>
        internal string sysRadioBtn_EMLText
        {
            set { sysRadioBtn_EML.Text = value; }
        }


        /// <summary>
        /// Sets the text of the UI element, sysRadioBtnExchange.
        /// </summary>
        internal string sysRadioBtn_PDFText
        {
            // Despite the property name, the text goes to the Exchange radio button,
            // sysRadioBtnExchange.
            set { sysRadioBtnExchange.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysLabel_PSTDescpn.
        /// </summary>
        internal string sysLabel_PSTDescpnText
        {
            set { sysLabel_PSTDescpn.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysLabel_MSGDescpn.
        /// </summary>
        internal string sysLabel_MSGDescpnText
        {
            set { sysLabel_MSGDescpn.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysLabelEMLDescpn.
        /// </summary>
        internal string sysLabelEMLDescpnText
        {
            set { sysLabelEMLDescpn.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysLabelExchangeDecpn.
        /// </summary>
        internal string sysLabelExchangeDecpnText
        {
            set { sysLabelExchangeDecpn.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysGrpBox_NamConv.
        /// </summary>
        internal string sysGrpBox_NamConvText
        {
            set { sysGrpBox_NamConv.Text = value; }
        }
        /// <summary>
        /// Sets the text of the UI element, sysGroupBox_Dest.
        /// </summary>
        internal string sysGroupBox_DestText
        {
            set { sysGroupBox_Dest.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysButton_Browse.
        /// </summary>
        internal string sysButton_BrowseText
        {
            set { sysButton_Browse.Text = value; }
        }

        /// <summary>
        /// Gets or sets the text of the UI element, sysButton_Export.
        /// </summary>
        internal string sysButton_ExportText
        {
            // The getter matters: sysButton_Export_Click compares this text with the
            // OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT resource string to tell the first Exchange step
            // from later clicks.
            get { return sysButton_Export.Text; }
            set { sysButton_Export.Text = value; }
        }
        /// <summary>
        /// Back is hidden by the designer and becomes visible only after the Exchange step swaps in
        /// the mailbox mapping view.
        /// </summary>
        internal string sysButtonBackText
        {
            get { return sysButtonBack.Text; }
            set { sysButtonBack.Text = value; }
        }

        /// <summary>
        /// Sets the text of the UI element, sysButton_Cancel.
        /// </summary>
        internal string sysButton_CancelText
        {
            set { sysButton_Cancel.Text = value; }
        }
        /// <summary>
        /// Sets the text of the control sysGrpBox_FolderTree.
        /// </summary>
        internal string sysGrpBox_FolderTreeText
        {
            set { sysGrpBox_FolderTree.Text = value; }
        }
        /// <summary>
        /// Sets the text of the control sysLbl_SelectDestMsg.
        /// </summary>
        internal string sysLbl_SelectDestMsgText
        {
            set { sysLbl_SelectDestMsg.Text = value; }
        }
        /// <summary>
        /// Sets the text of the control sysLbl_EMLMsg.
        /// </summary>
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
        internal string sysTextBoxSamActNameText
        {
            // Readable so the caller can get the mailbox name typed in the Exchange user details
            // box.
            get { return sysTextBoxSamActName.Text; }
            set { sysTextBoxSamActName.Text = value; }
        }
        #endregion

        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ExportOptionViewPDF class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExportOptionViewPDF()
        {
            // Built before InitializeComponent so the map exists before any designer-raised event
            // or later tree collection touches it.
            m_mailboxName_ReaderID_MapHash = new System.Collections.Hashtable();
            InitializeComponent();
            // The logger has to exist before Init runs, because Init and every handler write their
            // failures to SysForm.m_objLogFile.
            SysForm.m_objLogFile = new ExceptionLogger(CLASS_NAME);
            // The presenter is built after InitializeComponent because it gets this form and,
            // through Init, sets text on controls that must already exist.
            m_ExpOptPresenterObj = new Presenter.ExportOptionPresenter.ExportOptionViewPDFPresenter(this);
            // The form starts only as wide as the options pane (368 px in the designer), hiding
            // the folder-tree pane until ShowFolderSelTreeView widens it.
            this.Width = sysPanel_Body.Width;
            SplitCount = 1;
            IsSplitSelected = true;

            // Init has to come last: it needs the presenter, and checking the PDF radio raises its
            // CheckedChanged handler, which uses the controls and resources.
            Init();
        }

        /// <summary>
        /// Begins the initialization of the UI form.
        /// </summary>
        private void Init()
        {
            try
            {
                // Resource text is loaded before any radio is checked, so the label and button
                // text set by the CheckedChanged handlers are not replaced afterwards.
                m_ExpOptPresenterObj.InitializeControlTextFromResource();

                // Makes PDF the default format. Its handler sets ExpAs to PDF, enables the
                // naming-convention box and shows the PDF destination message.
                sysRadioBtnPDF.Checked = true;
                m_FolderSelected = false;
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "Init", objException);
            }

        }

        /// <summary>
        /// Calls the Export Click method to export in the selected format.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void sysButton_Export_Click(object sender, EventArgs e)
        {
            // Four paths by state. PST validates the split setting and exports. An Export button
            // showing the Exchange-export text runs the first step of the two-step Exchange flow.
            // EXCHANGE with ExpFolders (the second step) checks the mapping grid. Every other case
            // is a direct export.
            try
            {
                // Cleared so that only a checked node found during this click (through
                // CollectCheckedFolders) lets the Exchange branch below switch views.
                m_FolderSelected = false;
                if (!string.IsNullOrEmpty(sysTextBox_DestPath.Text))
                {
                    this.DestPath = sysTextBox_DestPath.Text;
                }
                // The split limit is used only for PST; every other format leaves SplitCount and
                // IsSplitSelected as they were.
                if (ExpAs == Common.ExportAs.PST)
                {

                    if (this.sysCheckBoxSplitPST.Checked)
                    {
                        decimal splitSizeDecValue = this.numericUpDownSplitLimit.Value;
                        // For example, a value of 0 shows the alert and returns without exporting,
                        // and a value of 10 passes if it is within UserInput.MAX_SPLIT_LIMIT and
                        // becomes SplitCount 10.
                        if (splitSizeDecValue <= 0 || splitSizeDecValue > UserInput.MAX_SPLIT_LIMIT)
                        {
                            Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SPLIT_PST_COUNT_CHECK, Choice.OK, IconType.Information);
                            return;
                        }
                        // Goes through the decimal's string form, so the value has to be a whole
                        // number that fits in a short.
                        this.SplitCount = short.Parse(this.numericUpDownSplitLimit.Value.ToString());
                        this.IsSplitSelected = true;
                    }
                    else
                    {
                        // With splitting off, SplitCount is reset to 1 and the flag cleared, so an
                        // earlier split choice does not carry over.
                        this.SplitCount = 1;
                        this.IsSplitSelected = false;
                    }
                    m_ExpOptPresenterObj.ExportClicked();
                }
                else if (this.sysButton_ExportText == Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage))
                {
                    // The presenter is called first so the folder selection and mailbox map are up
                    // to date before the branches below read m_FolderSelected and the map.
                    m_ExpOptPresenterObj.ExportClicked();
                    // For folder exports the view switches only when a folder was checked. Without
                    // one the form stays as it is and the button keeps its Exchange-export text.
                    if (m_FolderSelected && ExpType == Common.ExportType.ExpFolders)
                    {
                        this.sysPnlMainBody.Visible = false;
                        if (this.m_mailboxMapView == null)
                        {
                            this.m_mailboxMapView = new View.MailboxMappingView(this.m_mailboxName_ReaderID_MapHash);
                        }
                        else
                        {
                            this.m_mailboxMapView.editRows(this.m_mailboxName_ReaderID_MapHash);
                        }
                        this.m_mailboxMapView.Dock = DockStyle.Fill;
                        // Clearing the container takes the main body out of it.
                        // sysButtonBack_Click adds it back.
                        this.sysPanelMainContainer.Controls.Clear();
                        this.sysPanelMainContainer.Controls.Add(this.m_mailboxMapView);
                        // After this the next Export click no longer matches the Exchange-export
                        // text and falls through to the mapping check branch.
                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        this.sysButtonBack.Visible = true;
                    }
                    else if (ExpType == Common.ExportType.EXPORT)
                    {
                        this.sysPnlMainBody.Visible = false;
                        if (this.m_mailboxMapView == null)
                        {
                            this.m_mailboxMapView = new View.MailboxMappingView(this.m_mailboxName_ReaderID_MapHash);
                        }
                        else
                        {
                            this.m_mailboxMapView.editRows(this.m_mailboxName_ReaderID_MapHash);
                        }
                        this.m_mailboxMapView.Dock = DockStyle.Fill;
                        this.sysPanelMainContainer.Controls.Clear();
                        this.sysPanelMainContainer.Controls.Add(this.m_mailboxMapView);
                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        this.sysButtonBack.Visible = true;
                    }
                }
                else if (this.expAs == Common.ExportAs.EXCHANGE && this.expType == Common.ExportType.ExpFolders)
                {
                    // Only closes the form, through the ExportCanceled setter, when
                    // MailboxMappingView reports every field filled. Otherwise the dialog stays
                    // open.
                    if (this.m_mailboxMapView.checkAllFieldsFilled())
                    {
                        ExportCanceled = false;
                    }

                }
                else
                {
                    m_ExpOptPresenterObj.ExportClicked();
                }

            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Export_Click", objException);
            }
        }

        /// <summary>
        /// Undoes the Exchange step. It restores the main body, hides Back, and puts back the
        /// Exchange-export text so the next Export click runs the collection step again. The
        /// mapping view object is kept for reuse.
        /// </summary>
        private void sysButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.sysPnlMainBody.Visible = true;
                this.sysPanelMainContainer.Controls.Clear();
                this.sysPanelMainContainer.Controls.Add(this.sysPnlMainBody);
                this.sysButtonBack.Visible = false;
                this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage);
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButtonBack_Click", objException);
            }
        }

        /// <summary>
        /// The defined method will be called whenever the Browse folder button is clicked.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void sysButton_Browse_Click(object sender, EventArgs e)
        {
            try
            {
                m_ExpOptPresenterObj.BrowseClicked();
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Browse_Click", objException);
            }
        }

        /// <summary>
        /// Sets the export type as PST.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void sysRadioBtn_PST_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Radio buttons in the same container uncheck each other, so this handler also
                // runs when PST loses its check. The else branch then turns the split controls
                // off.
                if (sysRadioBtn_PST.Checked)
                {
                    this.ExpAs = Common.ExportAs.PST;
                    this.comboBox_NamConv.Enabled = false;
                    this.sysGrpBox_NamConv.Enabled = false;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Common.Strings.AppLanguage);
                    // The split checkbox is enabled only while PST is the format. The size box and
                    // GB label follow the checkbox state, as in
                    // sysCheckBoxSplitPST_CheckedChanged.
                    this.sysCheckBoxSplitPST.Enabled = true;
                    if (sysCheckBoxSplitPST.Checked)
                    {
                        this.numericUpDownSplitLimit.Enabled = true;
                        this.sysLabelGB.Enabled = true;
                    }
                    else
                    {
                        this.numericUpDownSplitLimit.Enabled = false;
                        this.sysLabelGB.Enabled = false;
                    }
                    sysTextBox_DestPath.Focus();
                }
                else
                {
                    sysCheckBoxSplitPST.Enabled = false;
                    numericUpDownSplitLimit.Enabled = false;
                    sysLabelGB.Enabled = false;
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_PST_CheckedChanged", objException);
            }

        }

        /// <summary>
        /// Sets the export type as MSG.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void sysRadioBtn_MSG_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                if (sysRadioBtn_MSG.Checked)
                {
                    // MSG and EML enable the naming-convention combo, which PST disables, because
                    // naming applies to individual mail files.
                    this.ExpAs = Common.ExportAs.MSG;
                    this.comboBox_NamConv.Enabled = true;
                    this.sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Common.Strings.AppLanguage);
                    sysTextBox_DestPath.Focus();
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_MSG_CheckedChanged", objException);
            }
        }

        /// <summary>
        /// Sets the export type as EML.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void sysRadioBtn_EML_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sysRadioBtn_EML.Checked)
                {
                    this.ExpAs = Common.ExportAs.EML;
                    this.comboBox_NamConv.Enabled = true;
                    this.sysGrpBox_NamConv.Enabled = true;
                    // The "applicable only for mails" hint is shown only while EML is checked and
                    // hidden again when another format takes over.
                    this.sysLbl_EMLMsg.Visible = true;
                    sysTextBox_DestPath.Focus();
                }
                else
                {
                    this.sysLbl_EMLMsg.Visible = false;
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_EML_CheckedChanged", objException);
            }

        }

        /// <summary>
        /// Cancels the export process to continue with analysis.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void sysButton_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                m_ExpOptPresenterObj.CancelClicked();
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Cancel_Click", objException);
            }
        }

        /// <summary>
        /// Returns whether mails are selected in folders in treeview( to be exported).
        /// </summary>
        /// <returns>bool</returns>
        internal bool CheckIfMailsSelectedForExport()
        {
            // Clears the mailbox map and walks every root node, so the map always reflects the
            // current checks. Because CollectCheckedFolders returns the shared m_FolderSelected
            // flag, which this method does not reset, the result is true if any checked node was
            // seen since the flag was last cleared.
            bool retVal = false;
            try
            {
                this.m_mailboxName_ReaderID_MapHash.Clear();
                foreach (TreeNode t in sysTreeView_FolderList.Nodes)
                {
                    if (CollectCheckedFolders(t))
                        retVal = true;
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckIfMailsSelectedForExport", objException);
            }
            return retVal;
        }

        /// <summary>
        /// Intializes the combo box values with naming convention.
        /// </summary>
        /// <param name="p_NameConvLst">List of naming conventions.</param>
        internal void AddNamingConvToComboBox(List<string> p_NameConvLst)
        {
            try
            {
                // Items are appended without clearing, so calling this twice lists each convention
                // twice.
                for (int i = 0; i < p_NameConvLst.Count; i++)
                {
                    this.comboBox_NamConv.Items.Add(p_NameConvLst[i]);
                }

                // Selecting the first item raises SelectedIndexChanged, which sets NameConv. An
                // empty list makes Items[0] throw, and the catch only logs it.
                comboBox_NamConv.SelectedItem = System.Convert.ToString(comboBox_NamConv.Items[0]);

            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "AddNamingConvToComboBox", objException);
            }
        }

        /// <summary>
        /// Sets the passed treeview control(explorer view of folders) in the UI form 
        /// wherein the folders to be exported can be selected and assigns the ImageList to treeview control.
        /// </summary>
        /// <param name="p_FolderTree">treeview control contains folders.</param>
        /// <param name="p_ImgLst">Image list for tree view control</param>
        internal void ShowFolderSelTreeView(TreeNodeCollection p_FolderTree, ImageList p_ImgLst)
        {

            try
            {
                if (p_FolderTree != null)
                {
                    // A null collection leaves the form unchanged. The tree pane stays hidden and
                    // the form keeps its narrow width.
                    this.sysTreeView_FolderList.ImageList = p_ImgLst;

                    this.sysPanel_Body.Dock = DockStyle.Left;
                    // With the designer sizes this is 368 + 292 = 660 px, wide enough to show the
                    // options pane and the folder pane side by side.
                    this.Width = this.sysPanel_Body.Width + this.sysPnl_FolderTree.Width;
                    this.sysPnl_FolderTree.Visible = true;

                    foreach (System.Windows.Forms.TreeNode nodeObj in p_FolderTree)
                    {
                        // Each node is cloned with its subtree because a TreeNode can belong to
                        // only one tree. Adding the source node itself would fail while it is
                        // still in its original tree.
                        this.sysTreeView_FolderList.Nodes.Add((System.Windows.Forms.TreeNode)nodeObj.Clone());
                    }
                    if (this.sysTreeView_FolderList != null && this.sysTreeView_FolderList.Nodes.Count > 0)
                    {
                        // Only the root nodes are expanded, so the first level of folders shows
                        // while deeper levels stay collapsed.
                        foreach (TreeNode node in this.sysTreeView_FolderList.Nodes)
                        {
                            node.Expand();
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "ShowFolderSelTreeView", objException);
            }
        }

        /// <summary>
        /// Collects the checked folders under the passed node
        /// and returns whether any folder is selected.
        /// </summary>
        /// <param name="p_TreeNode">Node for which to check the status.</param>
        /// <returns>bool</returns>
        private bool CollectCheckedFolders(TreeNode p_TreeNode)
        {
            try
            {
                // Walks the whole subtree depth-first, visiting children whether or not their
                // parent is checked. A checked parent and its checked children are each reported
                // and each add a mailbox entry. The map's key check keeps duplicates out.
                if (p_TreeNode != null)
                {
                    if (p_TreeNode.Checked)
                    {
                        m_FolderSelected = true;
                        if (t != null)
                        {
                            // Each checked node is passed to the handlers attached through
                            // evt_TreeViewAfterChk.
                            t(p_TreeNode);
                        }
                        getMailboxNamesOfSelectedFolders(p_TreeNode);
                    }
                    if (p_TreeNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in p_TreeNode.Nodes)
                        {
                            this.CollectCheckedFolders(node);
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckIfNodeChecked", objException);
            }
            // Returns the shared flag rather than this subtree's result, so once any node has set
            // it, later calls return true even when their own subtree has nothing checked.
            return m_FolderSelected;
        }

        private void getMailboxNamesOfSelectedFolders(System.Windows.Forms.TreeNode p_TreeNode)
        {
            try
            {
                if (p_TreeNode != null)
                {
                    if (p_TreeNode.Tag != null)
                    {
                        // Expects every tagged node to carry a Common.NodeInfo. Any other tag type
                        // throws, and the exception is only logged.
                        Common.NodeInfo objNodeInfo = (Common.NodeInfo)p_TreeNode.Tag;

                        if (objNodeInfo.Nodetype == Common.NodeType.Folder)
                        {
                            // If Fldr is not a Folder the cast gives null, the next line throws,
                            // and the catch logs it with no mapping added.
                            Folder folder = objNodeInfo.Fldr as Folder;
                            string strReaderID = folder.m_objFolderID.m_objMailboxId.m_strReaderID;
                            string strMailboxID = folder.m_objFolderID.m_objMailboxId.m_strMailboxID;
                            // For example, ReaderID "R1" and MailboxID "M7" give the key "R1_M7".
                            // A second folder from the same mailbox finds that key and is skipped,
                            // and an empty ID skips the folder entirely.
                            if (!string.IsNullOrEmpty(strReaderID)
                                && !string.IsNullOrEmpty(strMailboxID)
                                && !m_mailboxName_ReaderID_MapHash.ContainsKey(strReaderID + "_" + strMailboxID))
                            {
                                // Each entry pairs the node's FilePath with the folder's mailbox
                                // name for the mapping view.
                                Common.MailBoxReaderMap objMapper = new Common.MailBoxReaderMap(objNodeInfo.FilePath, folder.m_strMailboxName);
                                m_mailboxName_ReaderID_MapHash.Add(strReaderID + "_" + strMailboxID, objMapper);
                            }
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "getMailboxNamesOfSelectedFolders", objException);
            }
        }
        /// <summary>
        /// The defined method sets the naming convention based on user selection.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void comboBox_NamConv_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The item text is matched literally, so the list given to AddNamingConvToComboBox
                // has to use these exact strings. Any other text leaves NameConv unchanged.
                switch (comboBox_NamConv.SelectedItem.ToString())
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
                }

            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "comboBox_NamConv_SelectedIndexChanged", objException);
            }
        }

        /// <summary>
        /// Sets the export type as Microsoft Exchange.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void sysRadioBtnExchange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sysRadioBtnExchange.Checked)
                {
                    this.ExpAs = Common.ExportAs.EXCHANGE;
                    // Outside folder export, the Exchange choice swaps the options area for the
                    // mailbox-name panel and keeps the plain export text, so Export goes straight
                    // to the presenter.
                    if (ExpType != Common.ExportType.ExpFolders)
                    {
                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        this.sysPanelOtherAndExchangeOption.Controls.Clear();
                        this.sysPanelExchangeOption.Dock = DockStyle.Fill;
                        this.sysPanelExchangeOption.Visible = true;
                        this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelExchangeOption);
                        sysTextBoxSamActName.Focus();
                    }
                    else
                    {
                        // For folder export the options area is left empty, and the
                        // Exchange-export text sends the next Export click into the two-step
                        // mapping flow.
                        this.sysPanelOtherAndExchangeOption.Controls.Clear();
                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage);
                    }
                }
                else
                {
                    // Runs when Exchange loses its check to another radio. It restores the plain
                    // export text and puts the naming and destination panel back in place of the
                    // Exchange panel.
                    this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                    this.sysPanelOtherAndExchangeOption.Controls.Clear();
                    this.sysPanelOtherOptions.Dock = DockStyle.Fill;
                    this.sysPanelOtherOptions.Visible = true;
                    this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelOtherOptions);
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtnPDF_CheckedChanged", objException);
            }
        }

        private void sysTreeView_FolderList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Setting a child's Checked raises AfterCheck again for that child, so the new
                // state spreads through the whole subtree. Checking a child never changes its
                // parent.
                CheckChildNodes(e.Node, e.Node.Checked);
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysTreeView_FolderList_AfterCheck", objException);
            }
        }

        private void CheckChildNodes(TreeNode p_TreeNodeObj, bool p_ChkValue)
        {
            try
            {
                if (p_TreeNodeObj == null)
                {
                    // A null node is logged and ignored rather than thrown.
                    SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckChildNodes", "TreeNode is null");
                    return;
                }
                foreach (TreeNode childNode in p_TreeNodeObj.Nodes)
                {
                    childNode.Checked = p_ChkValue;
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckChildNodes", objException);
            }
        }

        /// <summary>
        /// Lets outside code see every checked node as CollectCheckedFolders walks the tree.
        /// </summary>
        internal delegate void TreeViewAfterChk(TreeNode e);
        TreeViewAfterChk t;
        /// <summary>
        /// Subscribers are combined into one multicast delegate. CollectCheckedFolders checks it
        /// for null before invoking it.
        /// </summary>
        internal event TreeViewAfterChk evt_TreeViewAfterChk
        {
            add
            {
                t += value;
            }
            remove
            {
                t -= value;
            }
        }

        private void sysCheckBoxSplitPST_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the size box and GB label in step with the checkbox. sysButton_Export_Click
            // reads the box only while this is checked.
            if (!sysCheckBoxSplitPST.Checked)
            {
                numericUpDownSplitLimit.Enabled = false;
                sysLabelGB.Enabled = false;
                return;
            }
            numericUpDownSplitLimit.Enabled = true;
            sysLabelGB.Enabled = true;
        }

        internal void setFontForSamAcctTextBox(FontStyle fontStyle)
        {
            try
            {
                // Builds a new Font from the current one with only the style changed, keeping the
                // family and size.
                sysTextBoxSamActName.Font = new System.Drawing.Font(sysTextBoxSamActName.Font, fontStyle);
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "setFontForSamAcctTextBox", objException);
            }
        }

        private void sysTextBoxSamActName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter validates the mailbox name the same way as the Validate button.
            if (e.KeyChar == (char)Keys.Enter)
            {
                m_ExpOptPresenterObj.validateUser();
            }
            else
            {
                // Any other key sets the font back to Regular, so a style applied through
                // setFontForSamAcctTextBox is cleared as soon as the name is edited.
                sysTextBoxSamActName.Font = new System.Drawing.Font(sysTextBoxSamActName.Font, FontStyle.Regular);
            }
        }

        private void sysButtonValidate_Click(object sender, EventArgs e)
        {
            m_ExpOptPresenterObj.validateUser();
        }

        /// <summary>
        /// Sets the export type as PDF.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void sysRadioBtnPDF_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // PDF is the default format set in Init. It enables naming conventions and uses
                // its own destination prompt, EXPORTOPTION_SELECT_DEST_FOLDER_PDF, instead of the
                // folder message used by PST and MSG.
                if (sysRadioBtnPDF.Checked)
                {
                    this.ExpAs = Common.ExportAs.PDF;
                    this.comboBox_NamConv.Enabled = true;
                    this.sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_PDF", Common.Strings.AppLanguage);
                    sysTextBox_DestPath.Focus();
                }
            }
            catch (Exception objException)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtnPDF_CheckedChanged", objException);
            }
        }

        #endregion
    }
}
