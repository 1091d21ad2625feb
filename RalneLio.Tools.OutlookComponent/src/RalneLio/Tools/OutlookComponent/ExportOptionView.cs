/*
 * Runs the export options dialog. The public constructor builds the controls, sets up SysForm's
 * shared logger, creates the presenter and then fills the dialog through Init. Radio button
 * changes set ExpAs and decide whether the naming group is enabled and the EML message is shown.
 * Checking folders in the tree spreads the check down to sub folders and recomputes ExpType.
 * Clicking Export asks the presenter first and closes with OK only if it sets ExportButtonClicked.
 * Each handler logs its exceptions instead of passing them on.
 */
using System;
using System.Windows.Forms;
using GalneVan.Tools.SysForm;
using Logger;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Export options dialog of the component: format (PST, MSG, EML, Exchange), naming
    /// convention, destination and the folders to export. ExportOptionPresenter reads and writes
    /// it. The format-specific views derive from it and build their own controls.
    /// </summary>
    public partial class ExportOptionView : SysForm
    {
        #region fieldsAndProperties

        /// <summary>
        /// Used both to create the logger and as the class name in every log entry.
        /// </summary>
        private const string CLASS_NAME = "ExportOptionView";
        /// <summary>
        /// Only the public constructor creates it; the protected constructor leaves it null.
        /// </summary>
        private ExportOptionPresenter m_ExpOptPresenterObj;
        internal Common.ExportAs expAs;
        internal Common.ExportType expType;
        private string destPath;
        private bool expCanceled;
        /// <summary>
        /// Read right after ExportClicked returns; when true, the Export click closes the dialog
        /// with OK.
        /// </summary>
        private bool expButtonClicked;

        internal Common.ExportAs ExpAs
        {
            get { return expAs; }
            set { expAs = value; }
        }
        internal Common.ExportType ExpType
        {
            get { return expType; }
            set { expType = value; }
        }
        internal string DestPath
        {
            get { return destPath; }
            set { destPath = value; }
        }
        /// <summary>
        /// Setting it closes the dialog, as the derived views do.
        /// </summary>
        internal bool ExportCanceled
        {
            get { return expCanceled; }
            // Any assignment closes the form, even an assignment of false.
            set { expCanceled = value; Close(); }
        }
        internal bool ExportButtonClicked
        {
            get { return expButtonClicked; }
            set { expButtonClicked = value; }
        }
        internal string sysTextBoxText
        {
            set { sysTextBox_DestPath.Text = value; }
        }
        internal string sysLabel_TitleText
        {
            // Puts the same text on the title label and on the window caption.
            set { sysLabel_Title.Text = value; this.Text = value; }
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
        /// <summary>
        /// Sets the text of the fourth radio button, sysRadioBtnExchange.
        /// </summary>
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
        internal string sysButton_ExportText
        {
            // The only text property here that can also be read back.
            get { return sysButton_Export.Text; }
            set { sysButton_Export.Text = value; }
        }
        internal string sysButton_CancelText
        {
            set { sysButton_Cancel.Text = value; }
        }
        internal string sysGrpBox_FolderTreeText
        {
            set { sysGrpBox_FolderTree.Text = value; }
        }
        internal string sysLbl_EMLMsgText
        {
            set { sysLbl_EMLMsg.Text = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// For the derived views, which build their own controls.
        /// </summary>
        protected ExportOptionView()
        {
        }

        /// <summary>
        /// Builds the dialog; the folder tree shows a copy of p_FolderTree (folders to export).
        /// </summary>
        public ExportOptionView(TreeView p_FolderTree)
        {
            // Has to run first, because Init and the presenter use the controls it creates.
            InitializeComponent();
            // Assigned through SysForm, so it replaces whatever logger SysForm held before.
            SysForm.m_objLogFile = new ExceptionLogger(CLASS_NAME);
            // Created before Init, because Init calls InitializeControlTextFromResource on it.
            m_ExpOptPresenterObj = new ExportOptionPresenter(this);
            Init(p_FolderTree);
        }
        #endregion

        #region Initialization
        private void Init(TreeView p_FolderTree)
        {
            try
            {
                foreach (string l_strNameConv in Enum.GetNames(typeof(Common.NamingConvention)))
                {
                    comboBox_NamConv.Items.Add(l_strNameConv);
                }
                // Selects the first enum name. If the enum had no names, this would throw, and the
                // catch would skip the rest of Init.
                comboBox_NamConv.SelectedIndex = 0;
                if (null != p_FolderTree)
                {
                    foreach (TreeNode l_Node in p_FolderTree.Nodes)
                    {
                        // Clone copies each node with its subtree, so checks made in this dialog
                        // leave p_FolderTree unchanged.
                        sysTreeView_FolderList.Nodes.Add((TreeNode)l_Node.Clone());
                    }
                    // The same ImageList object is shared, so the image indexes of the cloned
                    // nodes still resolve.
                    sysTreeView_FolderList.ImageList = p_FolderTree.ImageList;
                }
                // Going from unchecked to checked raises CheckedChanged, so ExpAs becomes PST and
                // the naming group is disabled.
                sysRadioBtn_PST.Checked = true;
                // Runs after the controls exist and PST is selected, so the presenter sees the
                // default state.
                m_ExpOptPresenterObj.InitializeControlTextFromResource();
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "Init", ex);
            }
        }
        #endregion

        #region Control Events
        private void sysButton_Export_Click(object sender, EventArgs e)
        {
            try
            {
                m_ExpOptPresenterObj.ExportClicked();
                // If the presenter leaves this false, for example when a check fails, the dialog
                // stays open.
                if (ExportButtonClicked)
                {
                    // Sets OK before closing, so the caller of ShowDialog gets that result.
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Export_Click", ex);
            }
        }

        private void sysButton_Browse_Click(object sender, EventArgs e)
        {
            try
            {
                m_ExpOptPresenterObj.BrowseClicked();
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Browse_Click", ex);
            }
        }

        private void sysButton_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler does not close the form itself; closing is left to the presenter.
                m_ExpOptPresenterObj.CancelClicked();
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Cancel_Click", ex);
            }
        }

        /// <summary>
        /// Shared by all four radio buttons. It fires for the button being unchecked and for the
        /// one being checked, but it reads the current state each time, so both calls give the same
        /// result. If no button is checked, ExpAs keeps its previous value.
        /// </summary>
        private void sysRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sysRadioBtn_PST.Checked)
                    ExpAs = Common.ExportAs.PST;
                else if (sysRadioBtn_MSG.Checked)
                    ExpAs = Common.ExportAs.MSG;
                else if (sysRadioBtn_EML.Checked)
                    ExpAs = Common.ExportAs.EML;
                else if (sysRadioBtnExchange.Checked)
                    ExpAs = Common.ExportAs.EXCHANGE;
                // Naming conventions name MSG and EML files only.
                sysGrpBox_NamConv.Enabled = (ExpAs == Common.ExportAs.MSG || ExpAs == Common.ExportAs.EML);
                // The EML message is shown only while EML is chosen; it was created hidden.
                sysLbl_EMLMsg.Visible = (ExpAs == Common.ExportAs.EML);
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_CheckedChanged", ex);
            }
        }

        private void sysTreeView_FolderList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Only a user's check spreads to the sub folders; the nested checks come back here
                // with TreeViewAction.Unknown.
                if (e.Action != TreeViewAction.Unknown)
                {
                    // Setting a child's Checked raises AfterCheck again. For example, checking a
                    // folder that has three sub folders runs this handler four times, and each run
                    // recomputes ExpType.
                    CheckChildNodes(e.Node, e.Node.Checked);
                }
                // ExpFolders when any node anywhere in the tree is checked; ExpAllSelectedItems
                // when none is.
                ExpType = CheckIfMailsSelectedForExport() ? Common.ExportType.ExpFolders : Common.ExportType.ExpAllSelectedItems;
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysTreeView_FolderList_AfterCheck", ex);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// True when at least one folder of the tree is checked.
        /// </summary>
        internal bool CheckIfMailsSelectedForExport()
        {
            // Stays false when an exception is logged, so a failure counts as nothing selected.
            bool l_blnExpEnabled = false;
            try
            {
                if (null != sysTreeView_FolderList)
                {
                    // Only root nodes are looped over here; CheckIfNodeChecked walks each root's
                    // subtree.
                    foreach (TreeNode l_Node in sysTreeView_FolderList.Nodes)
                    {
                        if (CheckIfNodeChecked(l_Node))
                        {
                            l_blnExpEnabled = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckIfMailsSelectedForExport", ex);
            }
            return l_blnExpEnabled;
        }

        /// <summary>
        /// Depth-first search that returns at the first checked node. A checked parent ends the
        /// search without its children being visited.
        /// </summary>
        private bool CheckIfNodeChecked(TreeNode p_Node)
        {
            if (p_Node.Checked)
                return true;
            foreach (TreeNode l_Child in p_Node.Nodes)
            {
                if (CheckIfNodeChecked(l_Child))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Copies p_Checked down to every descendant, but never up to the parents. Unchecking a
        /// folder unchecks its whole subtree.
        /// </summary>
        private void CheckChildNodes(TreeNode p_Node, bool p_Checked)
        {
            foreach (TreeNode l_Child in p_Node.Nodes)
            {
                l_Child.Checked = p_Checked;
                CheckChildNodes(l_Child, p_Checked);
            }
        }
        #endregion
    }
}
