using System;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysCheckBox;
using GalneVan.Tools.SysForm;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools.SysRadioButton;
using GalneVan.Tools.SysTableLayout;
using GalneVan.Tools.SysTreeView;
using System.Windows.Forms;
namespace RalneLio.Tools.OutlookComponent
{
    public class ExportOptionViewPST_MSG_EML_EXCHANGE : ExportOptionView
    {
        private const string CLASS_NAME = "ExportOptionView";
        internal delegate void TreeViewAfterChk(TreeNode e);
        private SysTableLayoutPanel sysTableLayoutPanel_Main;
        private SysPanel sysPanel_Title;
        private SysLabel sysLabel_Title;
        private SysPanel sysPanel_Bottom;
        private SysButton sysButton_Cancel;
        private SysButton sysButton_Export;
        private SysPanel sysPanel_Body;        
        private SysGroupBox sysgroupBox_ExportAs;
        private SysButton sysButton_Browse;
        private SysTextBox sysTextBox_DestPath;
        private SysRadioButton sysRadioBtn_EML;
        private SysRadioButton sysRadioBtn_MSG;
        private SysRadioButton sysRadioBtn_PST;
        private SysLabel sysLabel_PSTDescpn;
        private SysLabel sysLabel_MSGDescpn;
        private SysLabel sysLabelEMLDescpn;
        private SysGroupBox sysGrpBox_NamConv;
        private System.Windows.Forms.ComboBox comboBox_NamConv;
        private SysGroupBox sysGroupBox_Dest;    
        private SysLabel sysLabelExchangeDecpn;
        private SysRadioButton sysRadioBtnExchange;            
        private SysPanel sysPnlMainBody;
        private SysPanel sysPnl_FolderTree;        
        private SysGroupBox sysGrpBox_FolderTree;
        private SysTreeView sysTreeView_FolderList;
        private SysTableLayoutPanel sysTblLayOutPnl_ExpOptions;
        private SysPanel sysPnl_ExpAs;
        private SysLabel sysLbl_SelectDestMsg;
        private SysLabel sysLbl_EMLMsg;
        private SysPanel sysPanelOtherOptions;
        private SysPanel sysPanelOtherAndExchangeOption;
        private SysPanel sysPanelExchangeOption;
        private SysGroupBox sysGroupBoxExchnage;
        private SysLabel sysLabelSamAccountname;
        private SysTextBox sysTextBoxSamActName;
        private SysPanel sysPanelMainContainer;
        private SysButton sysButtonBack;
        private System.Drawing.Point PanelMouseDownLocation;
        private Presenter.ExportOptionPresenter.ExportOptionViewPST_MSG_EML_EXCHANGEPresenter m_ExpOptPresenterObj;
        internal View.MailboxMappingView m_mailboxMapView;
        System.Collections.Hashtable m_mailboxName_ReaderID_MapHash;
        /// <summary>
        /// Constructor
        /// </summary>
        public ExportOptionViewPST_MSG_EML_EXCHANGE()
        {
            m_mailboxName_ReaderID_MapHash = new System.Collections.Hashtable();
            InitializeComponent();
            SysForm.m_objLogFile = new Logger.ExceptionLogger(CLASS_NAME);
            m_ExpOptPresenterObj = new Presenter.ExportOptionPresenter.ExportOptionViewPST_MSG_EML_EXCHANGEPresenter(this);
            this.Width = sysPanel_Body.Width;
            SplitCount = 1;
            IsSplitSelected = true;
            Init();
        }
        /// <summary>
        /// method for initialize the control value.
        /// </summary>
        private void Init()
        {
            try
            {
                sysRadioBtn_PST.Checked = true;
                m_FolderSelected = false;
                m_ExpOptPresenterObj.InitializeControlTextFromResource();                
            }
            catch (System.Exception e)
            {
                m_objLogFile.LogError(CLASS_NAME, "Init", e);
            }
        }

        #region Event Handler Ends

        /// <summary>
        /// for exporting to selected options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysButton_Export_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_FolderSelected = false;
                if (string.IsNullOrEmpty(sysTextBox_DestPath.Text) == false)
                    DestPath = sysTextBox_DestPath.Text;
                
                if (ExpAs == Common.ExportAs.PST)
                {

                    if (sysCheckBoxSplitPST.Checked == true)
                    {
                        decimal numericSplitLimit = decimal.Round(numericUpDownSplitLimit.Value);
                        if (numericSplitLimit <= 0 || numericSplitLimit > UserInput.MAX_SPLIT_LIMIT)
                        {
                            PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " +
                                Common.Strings.Product, Common.Message.SPLIT_PST_COUNT_CHECK, PrinoVex.Gadgets.Choice.OK,
                                PrinoVex.Gadgets.IconType.Error);
                            return;
                        }
                        SplitCount = Convert.ToInt16(numericSplitLimit);
                        IsSplitSelected = true;
                    }
                    else
                    {
                        SplitCount = 1;
                        IsSplitSelected = false;
                    }
                    m_ExpOptPresenterObj.ExportClicked();
                }
                else if (sysButton_ExportText == Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage))
                {
                    m_ExpOptPresenterObj.ExportClicked();
                    if (m_FolderSelected == true && ExpType == Common.ExportType.ExpFolders)
                    {
                        sysPnlMainBody.Visible = false;
                        if (m_mailboxMapView == null)
                        {
                            m_mailboxMapView = new View.MailboxMappingView(m_mailboxName_ReaderID_MapHash);
                        }
                        else
                            m_mailboxMapView.editRows(m_mailboxName_ReaderID_MapHash);
                        m_mailboxMapView.Dock = System.Windows.Forms.DockStyle.Fill;
                        sysPanelMainContainer.Controls.Clear();
                        sysPanelMainContainer.Controls.Add(m_mailboxMapView);
                        sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        sysButtonBack.Visible = true;
                    }
                    else if (this.ExpType == Common.ExportType.ExpMailBoxes)
                    {
                        sysPnlMainBody.Visible = false;
                        if (m_mailboxMapView == null)
                        {
                            m_mailboxMapView = new View.MailboxMappingView(m_mailboxName_ReaderID_MapHash);
                        }
                        else
                            m_mailboxMapView.editRows(m_mailboxName_ReaderID_MapHash);
                        m_mailboxMapView.Dock = System.Windows.Forms.DockStyle.Fill;
                        sysPanelMainContainer.Controls.Clear();
                        sysPanelMainContainer.Controls.Add(m_mailboxMapView);
                        sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        sysButtonBack.Visible = true; 
                    }
                }
                else if (this.expAs == Common.ExportAs.EXCHANGE && this.expType == Common.ExportType.ExpFolders)
                {
                    if (m_mailboxMapView.checkAllFieldsFilled())
                        this.ExportCanceled = false;
                }
                else
                {
                    m_ExpOptPresenterObj.ExportClicked();
                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "sysButton_Export_Click", ex);
            }
        }

        private void sysButtonBack_Click(object sender, System.EventArgs e)
        {
            try
            {
                sysPnlMainBody.Visible = true;
                sysPanelMainContainer.Controls.Clear(); 
                sysPanelMainContainer.Controls.Add(sysPnlMainBody);                
                sysButtonBack.Visible = false;
                sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "sysButtonBack_Click", ex);
            }
        }

        /// <summary>
        /// for browseing a destination.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysButton_Browse_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_ExpOptPresenterObj.BrowseClicked();
            }
            catch (System.Exception e1)
            {
                m_objLogFile.LogError(CLASS_NAME, "sysButton_Browse_Click", e1);

            }
        }

        /// <summary>
        /// radio button for selection of PST Options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysRadioBtn_PST_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (sysRadioBtn_PST.Checked == true)
                {
                    ExpAs = Common.ExportAs.PST;
                    comboBox_NamConv.Enabled = false;
                    sysGrpBox_NamConv.Enabled = false;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Common.Strings.AppLanguage);

                    sysCheckBoxSplitPST.Enabled = true;
                    if (sysCheckBoxSplitPST.Checked == true)
                    {
                        numericUpDownSplitLimit.Enabled = true;
                        sysLabelGB.Enabled = true;
                    }
                    else
                    {
                        numericUpDownSplitLimit.Enabled = false;
                        sysLabelGB.Enabled = false;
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
            catch (System.Exception e1)
            {
                m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_PST_CheckedChanged", e1);
            }


        }

        /// <summary>
        /// Radio Button for selection of MSG Options.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysRadioBtn_MSG_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (sysRadioBtn_MSG.Checked == true)
                {
                    ExpAs = Common.ExportAs.MSG;
                    comboBox_NamConv.Enabled = true;
                    sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Common.Strings.AppLanguage);
                    sysTextBox_DestPath.Focus();
                }
            }
            catch (System.Exception e1)
            {
                m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_MSG_CheckedChanged", e1);
            }
        }

        /// <summary>
        ///radio button for selection of EML options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysRadioBtn_EML_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (sysRadioBtn_EML.Checked == true)
                {
                    ExpAs = Common.ExportAs.EML;
                    comboBox_NamConv.Enabled = true;
                    sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_EMLMsg.Visible = true;                    
                    sysTextBox_DestPath.Focus();
                }
                else
                {
                    this.sysLbl_EMLMsg.Visible = false;
                }
            }
            catch (System.Exception e1)
            {
                m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_EML_CheckedChanged", e1);
            }
        }

        /// <summary>
        /// for canceling on the export function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysButton_Cancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_ExpOptPresenterObj.CancelClicked();  
                              
            }
            catch (System.Exception e1)
            {
                m_objLogFile.LogError(CLASS_NAME, "sysButton_Cancel_Click", e1);
            }
        }
        internal void AddNamingConvToComboBox(System.Collections.Generic.List<string> p_NameConvLst)
        {
            try
            {
                for (int i = 0; i < p_NameConvLst.Count; i++)
                {
                    comboBox_NamConv.Items.Add(p_NameConvLst[i]);
                }
                comboBox_NamConv.SelectedItem = Convert.ToString(comboBox_NamConv.Items[0]);
            }
            catch (System.Exception e1)
            {
                m_objLogFile.LogError(CLASS_NAME, "AddNamingConvToComboBox", e1);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        internal void ShowFolderSelTreeView(System.Windows.Forms.TreeNodeCollection p_FolderTree, System.Windows.Forms.ImageList p_ImgLst)
        {
            try
            {
                if (p_FolderTree != null)
                {
                    sysTreeView_FolderList.ImageList = p_ImgLst;
                    this.sysPanel_Body.Dock = DockStyle.Left;
                    this.Width = this.sysPanel_Body.Width + this.sysPnl_FolderTree.Width;
                    this.sysPnl_FolderTree.Visible = true;
                    foreach (TreeNode tnTemp in p_FolderTree)
                    {

                        if (tnTemp.Checked == true)
                        {
                            tnTemp.Checked = false;
                        }
                        sysTreeView_FolderList.Nodes.Add((TreeNode)tnTemp.Clone());
                    }
                    if (sysTreeView_FolderList != null && sysTreeView_FolderList.Nodes.Count > 0)
                    {
                        foreach (TreeNode tn in sysTreeView_FolderList.Nodes)
                        {
                            tn.Expand();
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "ShowFolderSelTreeView", ex);
            }
        }

        bool m_FolderSelected;
        internal bool CheckIfMailsSelectedForExport()
        {
            bool retBool = false;
            try
            {
                m_mailboxName_ReaderID_MapHash.Clear();
                foreach (TreeNode treenode in sysTreeView_FolderList.Nodes)
                {
                    if (CollectCheckedFolders(treenode))
                        retBool = true;
                }
            }
            catch(Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "CheckIfMailsSelectedForExport", ex);
            }
            return retBool;
        }
        
        bool CollectCheckedFolders(TreeNode p_TreeNode)
        {
            try
            {
                if (p_TreeNode != null)
                {
                    if (p_TreeNode.Checked)
                    {
                        m_FolderSelected = true;
                        if (s != null)
                            s.Invoke(p_TreeNode);
                        getMailboxNamesOfSelectedFolders(p_TreeNode);
                    }

                    // If node has nodes
                    if (p_TreeNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode treenode in p_TreeNode.Nodes)
                        {
                            // Recurse nodes
                            this.CollectCheckedFolders(treenode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckIfNodeChecked", ex);
            }
            return m_FolderSelected;
        }

        void getMailboxNamesOfSelectedFolders(TreeNode p_TreeNode)
        {
            try
            {
                if (p_TreeNode != null && p_TreeNode.Tag != null)
                {
                    Common.NodeInfo nodeInfo = (Common.NodeInfo)p_TreeNode.Tag;
                    if (nodeInfo.Nodetype == Common.NodeType.Folder)
                    {
                        TORTEZA.SysMessagingItems.Folder fold = nodeInfo.Fldr as TORTEZA.SysMessagingItems.Folder;
                        string readerID = fold.m_objFolderID.m_objMailboxId.m_strReaderID;
                        string mbxID = fold.m_objFolderID.m_objMailboxId.m_strMailboxID;
                        if (!string.IsNullOrEmpty(readerID) && !string.IsNullOrEmpty(mbxID) && !m_mailboxName_ReaderID_MapHash.ContainsKey(readerID + "_" + mbxID))
                        {
                            Common.MailBoxReaderMap mreMap = new Common.MailBoxReaderMap(nodeInfo.FilePath, fold.m_strMailboxName);
                            m_mailboxName_ReaderID_MapHash.Add(readerID + "_" + mbxID, mreMap);

                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "getMailboxNamesOfSelectedFolders", ex);
            }
        }



        private void comboBox_NamConv_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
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
            catch (System.Exception e1)
            {
                m_objLogFile.LogError(CLASS_NAME, "comboBox_NamConv_SelectedIndexChanged", e1);
            }

        }

        private void sysRadioBtnExchange_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (sysRadioBtnExchange.Checked == true)
                {
                    ExpAs = Common.ExportAs.EXCHANGE;
                    if (this.ExpType != Common.ExportType.ExpFolders)
                    {
                        sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        sysPanelOtherAndExchangeOption.Controls.Clear();
                        sysPanelExchangeOption.Dock = DockStyle.Fill;
                        sysPanelExchangeOption.Visible = true;
                        sysPanelOtherAndExchangeOption.Controls.Add(sysPanelExchangeOption);
                        sysTextBoxSamActName.Focus();
                    }
                    else
                    {
                        sysPanelOtherAndExchangeOption.Controls.Clear();
                        sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage);
                    }
                }
                else
                {
                    sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                    sysPanelOtherAndExchangeOption.Controls.Clear();
                    sysPanelOtherOptions.Dock = DockStyle.Fill;
                    sysPanelOtherOptions.Visible = true;
                    sysPanelOtherAndExchangeOption.Controls.Add(sysPanelOtherOptions);
                }
            }
            catch (System.Exception e1)
            {
                m_objLogFile.LogError(CLASS_NAME, "sysRadioBtnPDF_CheckedChanged", e1);
            }
        }

        private void sysTreeView_FolderList_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                CheckChildNodes(e.Node, e.Node.Checked);
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysTreeView_FolderList_AfterCheck", ex);
            }
        }

        private void CheckChildNodes(TreeNode p_TreeNodeObj, bool p_ChkValue)
        {
            try
            {
                if (p_TreeNodeObj == null)
                {
                    SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckChildNodes", "TreeNode is null");
                    return;
                }
                foreach (TreeNode childNode in p_TreeNodeObj.Nodes)
                {
                    childNode.Checked = p_ChkValue;
                }
            }
            catch (System.Exception e1)
            {
                m_objLogFile.LogError(CLASS_NAME, "CheckChildNodes", e1);
            }
        }
        TreeViewAfterChk s;
        internal event TreeViewAfterChk evt_TreeViewAfterChk
        {
            add
            {
                s += value;
            }
            remove
            {
                s -= value;
            }
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// for dispose all the object of this class.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
        #region Properties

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

        internal bool ExportCanceled
        {
            get
            {
                return expCanceled;
            }
            set
            {
                expCanceled = value;
                this.Close();
            }
        }

        internal string sysTextBoxText
        {
            get
            {
                return sysTextBox_DestPath.Text;
            }
            set
            {
                sysTextBox_DestPath.Text = value;
            }
        }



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
            set
            {
                this.sysgroupBox_ExportAs.Text = value;
            }
        }

        internal string sysRadioBtn_PSTText
        {
            set
            {
                this.sysRadioBtn_PST.Text = value;
            }
        }

        internal string sysRadioBtn_MSGText
        {
            set
            {
                this.sysRadioBtn_MSG.Text = value;
            }
        }

        internal string sysRadioBtn_EMLText
        {
            set
            {
                this.sysRadioBtn_EML.Text = value;
            }
        }
        internal string sysRadioBtn_PDFText
        {
            set
            {
                this.sysRadioBtnExchange.Text = value;
            }
        }

        internal string sysLabel_PSTDescpnText
        {
            set
            {
                this.sysLabel_PSTDescpn.Text = value;
            }
        }

        internal string sysLabel_MSGDescpnText
        {
            set
            {
                this.sysLabel_MSGDescpn.Text = value;
            }
        }

        internal string sysLabelEMLDescpnText
        {
            set
            {
                this.sysLabelEMLDescpn.Text = value;
            }
        }

        internal string sysLabelExchangeDecpnText
        {
            set
            {
                this.sysLabelExchangeDecpn.Text = value;
            }
        }

        internal string sysGrpBox_NamConvText
        {
            set
            {
                this.sysGrpBox_NamConv.Text = value;
            }
        }
        internal string sysGroupBox_DestText
        {
            set
            {
                this.sysGroupBox_Dest.Text = value;
            }
        }
        internal string sysButton_BrowseText
        {
            set
            {
                this.sysButton_Browse.Text = value;
            }
        }

        internal string sysButton_ExportText
        {
            get
            {
                return this.sysButton_Export.Text;
            }
            set
            {
                this.sysButton_Export.Text = value;
            }
        }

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
        #region Member Variables

        string destPath;
        Common.NamingConvention nameConv;

        bool expCanceled;
        private bool m_bIsSplitSelected;
        private short m_SplitCount;

        #endregion
        private SysLabel sysLabelGB;

        internal object ExportItemId;
        private SysLabel sysLabelSamActDesc;
        private SysButton sysButtonValidate;
        private SysLabel sysLabel1;
        private SysRadioButton sysRadioBtnPDF;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportOptionViewPST_MSG_EML_EXCHANGE));
            this.sysTableLayoutPanel_Main = new SysTableLayoutPanel();
            this.sysPanel_Title = new SysPanel();
            this.sysPictureBoxPrinoVexIcon = new SysPictureBox();
            this.sysLabel_Title = new SysLabel();
            this.sysPanel_Bottom = new SysPanel();
            this.sysButtonBack = new SysButton();
            this.sysButton_Cancel = new SysButton();
            this.sysButton_Export = new SysButton();
            this.sysPanelMainContainer = new SysPanel();
            this.sysPnlMainBody = new SysPanel();
            this.sysPnl_FolderTree = new SysPanel();
            this.sysGrpBox_FolderTree = new SysGroupBox();
            this.sysTreeView_FolderList = new GalneVan.Tools.SysTreeView.SysTreeView();
            this.sysPanel_Body = new SysPanel();
            this.sysTblLayOutPnl_ExpOptions = new SysTableLayoutPanel();
            this.sysPnl_ExpAs = new SysPanel();
            this.sysgroupBox_ExportAs = new SysGroupBox();
            this.sysLabel1 = new SysLabel();
            this.sysRadioBtnPDF = new SysRadioButton();
            this.sysLabelGB = new SysLabel();
            this.numericUpDownSplitLimit = new System.Windows.Forms.NumericUpDown();
            this.sysCheckBoxSplitPST = new SysCheckBox();
            this.sysLbl_EMLMsg = new SysLabel();
            this.sysRadioBtnExchange = new SysRadioButton();
            this.sysLabelExchangeDecpn = new SysLabel();
            this.sysRadioBtn_EML = new SysRadioButton();
            this.sysLabelEMLDescpn = new SysLabel();
            this.sysRadioBtn_MSG = new SysRadioButton();
            this.sysLabel_MSGDescpn = new SysLabel();
            this.sysRadioBtn_PST = new SysRadioButton();
            this.sysLabel_PSTDescpn = new SysLabel();
            this.sysPanelOtherAndExchangeOption = new SysPanel();
            this.sysPanelOtherOptions = new SysPanel();
            this.sysGroupBox_Dest = new SysGroupBox();
            this.sysLbl_SelectDestMsg = new SysLabel();
            this.sysTextBox_DestPath = new SysTextBox();
            this.sysButton_Browse = new SysButton();
            this.sysGrpBox_NamConv = new SysGroupBox();
            this.comboBox_NamConv = new System.Windows.Forms.ComboBox();
            this.sysPanelExchangeOption = new SysPanel();
            this.sysGroupBoxExchnage = new SysGroupBox();
            this.sysLabelSamActDesc = new SysLabel();
            this.sysButtonValidate = new SysButton();
            this.sysTextBoxSamActName = new SysTextBox();
            this.sysLabelSamAccountname = new SysLabel();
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
            this.sysTableLayoutPanel_Main.Size = new System.Drawing.Size(682, 406);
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
            this.sysPanel_Title.Movable = true;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Title.Size = new System.Drawing.Size(675, 25);
            this.sysPanel_Title.TabIndex = 0;
            // 
            // sysPictureBoxPrinoVexIcon
            // 
            this.sysPictureBoxPrinoVexIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.sysPictureBoxPrinoVexIcon.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxPrinoVexIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPictureBoxPrinoVexIcon.BackgroundImage")));
            this.sysPictureBoxPrinoVexIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPictureBoxPrinoVexIcon.Location = new System.Drawing.Point(4, 5);
            this.sysPictureBoxPrinoVexIcon.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxPrinoVexIcon.Name = "sysPictureBoxPrinoVexIcon";
            this.sysPictureBoxPrinoVexIcon.Size = new System.Drawing.Size(20, 15);
            this.sysPictureBoxPrinoVexIcon.TabIndex = 69;
            this.sysPictureBoxPrinoVexIcon.TabStop = false;
            // 
            // sysLabel_Title
            // 
            this.sysLabel_Title.AutoSize = true;
            this.sysLabel_Title.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Title.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Title.Location = new System.Drawing.Point(28, 5);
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
            this.sysPanel_Bottom.Location = new System.Drawing.Point(0, 374);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(682, 32);
            this.sysPanel_Bottom.TabIndex = 1;
            // 
            // sysButtonBack
            // 
            this.sysButtonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonBack.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonBack.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonBack.Location = new System.Drawing.Point(20, 5);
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
            this.sysButton_Cancel.Location = new System.Drawing.Point(604, 5);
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
            this.sysButton_Export.Location = new System.Drawing.Point(523, 5);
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
            this.sysPanelMainContainer.Size = new System.Drawing.Size(676, 343);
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
            this.sysPnlMainBody.Size = new System.Drawing.Size(676, 343);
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
            this.sysPnl_FolderTree.Size = new System.Drawing.Size(308, 343);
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
            this.sysGrpBox_FolderTree.Size = new System.Drawing.Size(305, 339);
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
            this.sysTreeView_FolderList.Size = new System.Drawing.Size(293, 313);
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
            this.sysPanel_Body.Size = new System.Drawing.Size(368, 343);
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
            this.sysTblLayOutPnl_ExpOptions.Size = new System.Drawing.Size(368, 343);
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
            this.sysLabel1.Location = new System.Drawing.Point(59, 179);
            this.sysLabel1.Movable = false;
            this.sysLabel1.Name = "sysLabel1";
            this.sysLabel1.Size = new System.Drawing.Size(77, 13);
            this.sysLabel1.TabIndex = 16;
            this.sysLabel1.Text = "(export ad pdf.)";
            this.sysLabel1.Visible = false;
            // 
            // sysRadioBtnPDF
            // 
            this.sysRadioBtnPDF.AutoSize = true;
            this.sysRadioBtnPDF.Location = new System.Drawing.Point(9, 177);
            this.sysRadioBtnPDF.Name = "sysRadioBtnPDF";
            this.sysRadioBtnPDF.Size = new System.Drawing.Size(46, 17);
            this.sysRadioBtnPDF.TabIndex = 15;
            this.sysRadioBtnPDF.Text = "PDF";
            this.sysRadioBtnPDF.UseVisualStyleBackColor = true;
            this.sysRadioBtnPDF.Visible = false;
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
            this.sysLbl_EMLMsg.Location = new System.Drawing.Point(25, 132);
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
            this.sysRadioBtnExchange.Location = new System.Drawing.Point(9, 157);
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
            this.sysLabelExchangeDecpn.Location = new System.Drawing.Point(91, 159);
            this.sysLabelExchangeDecpn.Movable = false;
            this.sysLabelExchangeDecpn.Name = "sysLabelExchangeDecpn";
            this.sysLabelExchangeDecpn.Size = new System.Drawing.Size(192, 13);
            this.sysLabelExchangeDecpn.TabIndex = 7;
            this.sysLabelExchangeDecpn.Text = "(imports to Microsoft Exchange Mailbox.)";
            // 
            // sysRadioBtn_EML
            // 
            this.sysRadioBtn_EML.AutoSize = true;
            this.sysRadioBtn_EML.Location = new System.Drawing.Point(9, 112);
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
            this.sysLabelEMLDescpn.Location = new System.Drawing.Point(53, 114);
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
            this.sysPanelOtherAndExchangeOption.Size = new System.Drawing.Size(368, 137);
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
            this.sysPanelOtherOptions.Size = new System.Drawing.Size(368, 137);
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
            // ExportOptionViewPST_MSG_EML_EXCHANGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 406);
            this.ControlBox = false;
            this.Controls.Add(this.sysTableLayoutPanel_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportOptionViewPST_MSG_EML_EXCHANGE";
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

        private void sysCheckBoxSplitPST_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sysCheckBoxSplitPST.Checked == false)
            {
                numericUpDownSplitLimit.Enabled = false;
                sysLabelGB.Enabled = false;

            }
            else
            {
                numericUpDownSplitLimit.Enabled = true;
                sysLabelGB.Enabled = true;
            }

        }
        internal void setFontForSamAcctTextBox(System.Drawing.FontStyle fontStyle)
        {
            try
            {
                this.sysTextBoxSamActName.Font = new System.Drawing.Font(this.sysTextBoxSamActName.Font, fontStyle);
            }
            catch (System.Exception e)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "setFontForSamAcctTextBox", e);
            }
        }
        private void sysTextBoxSamActName_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                m_ExpOptPresenterObj.validateUser();
                return;
            }
            sysTextBoxSamActName.Font = new System.Drawing.Font(this.sysTextBoxSamActName.Font, System.Drawing.FontStyle.Regular);
        }

        private void sysButtonValidate_Click(object sender, EventArgs e)
        {
            m_ExpOptPresenterObj.validateUser();
        }

        private void sysRadioBtnPDF_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sysRadioBtnPDF.Checked == true)
                {
                    ExpAs = Common.ExportAs.PDF;
                    comboBox_NamConv.Enabled = true;
                    sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_PDF", Common.Strings.AppLanguage);
                    sysTextBox_DestPath.Focus();
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtnPDF_CheckedChanged", ex);
            }
        }
        private SysPictureBox sysPictureBoxPrinoVexIcon;
        private SysCheckBox sysCheckBoxSplitPST;
        private System.Windows.Forms.NumericUpDown numericUpDownSplitLimit;
    }
}
