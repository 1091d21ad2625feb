using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysForm;
using GalneVan.Tools.SysTableLayout;
using Logger;
using PrinoVex.Gadgets;
using GalneVan.Tools.SysTreeView;
using TORTEZA.SysMessagingItems;
using GalneVan.Tools.SysCheckBox;
using System.Collections.Generic;
using GalneVan.Tools.SysRadioButton;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools.SysProgressBar;
using RalneLio.Tools.OutlookComponent.View;

namespace RalneLio.Tools.OutlookComponent
{
    public class ExportOptionViewMSG : ExportOptionView
    {
        #region fieldsAndProperties

        private const string CLASS_NAME = "ExportOptionView";
        private System.ComponentModel.IContainer components;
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
        private ComboBox comboBox_NamConv;
        private SysGroupBox sysGroupBox_Dest;
        private SysLabel sysLabelExchangeDecpn;
        private SysRadioButton sysRadioBtnExchange;
        private SysPanel sysPnlMainBody;
        private SysPanel sysPnl_FolderTree;
        private SysGroupBox sysGrpBox_FolderTree;
        private SysTreeView sysTreeView_FolderList;
        private SysTableLayoutPanel sysTblLayOutPnl_ExpOptions;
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
        private NumericUpDown numericUpDownSplitLimit;
        private SysCheckBox sysCheckBoxSplitPST;
        private SysLabel sysLabelGB;
        private SysLabel sysLabelSamActDesc;
        private SysButton sysButtonValidate;
        private SysLabel sysLabel1;
        private SysRadioButton sysRadioBtnPDF;
        private SysPictureBox sysPictureBoxPrinoVexIcon;
        private string destPath;
        private Point PanelMouseDownLocation;
        private ExportOptionViewMSGPresenter m_ExpOptPresenterObj;
        internal MailboxMappingView m_mailboxMapView;
        private Hashtable m_mailboxName_ReaderID_MapHash;
        private Common.NamingConvention nameConv;
        private bool expCanceled;
        private bool m_FolderSelected = false;
        private bool m_bIsSplitSelected;
        private short m_SplitCount;
        internal Object ExportItemId;
        internal delegate void TreeViewAfterChk(TreeNode e);
        private TreeViewAfterChk m_TreeViewAfterChk;

        internal event TreeViewAfterChk evt_TreeViewAfterChk
        {
            add { m_TreeViewAfterChk += value; }
            remove { m_TreeViewAfterChk -= value; }
        }

        internal bool IsSplitSelected
        {
            get { return m_bIsSplitSelected; }
            set { m_bIsSplitSelected = value; }
        }
        internal short SplitCount
        {
            get { return m_SplitCount; }
            set { m_SplitCount = value; }
        }
        internal string DestPath
        {
            get { return destPath; }
            set { destPath = value; }
        }
        internal bool ExportCanceled
        {
            get { return expCanceled; }
            set { expCanceled = value; Close(); }
        }
        internal Common.NamingConvention NameConv
        {
            get { return nameConv; }
            set { nameConv = value; }
        }

        internal string sysTextBoxText
        {
            set { sysTextBox_DestPath.Text = value; }
        }
        internal string sysLabel_TitleText
        {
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
        internal string sysButton_ExportText
        {
            get { return sysButton_Export.Text; }
            set { sysButton_Export.Text = value; }
        }
        internal string sysButtonBackText
        {
            get { return sysButtonBack.Text; }
            set { sysButtonBack.Text = value; }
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
        internal string sysTextBoxSamActNameText
        {
            get { return sysTextBoxSamActName.Text; }
            set { sysTextBoxSamActName.Text = value; }
        }
        #endregion

        #region Events
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportOptionViewMSG));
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
            this.sysGroupBoxExchnage = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysLabelSamActDesc = new GalneVan.Tools.SysButton.SysLabel();
            this.sysButtonValidate = new GalneVan.Tools.SysButton.SysButton();
            this.sysTextBoxSamActName = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLabelSamAccountname = new GalneVan.Tools.SysButton.SysLabel();
            this.sysgroupBox_ExportAs = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysPanelExchangeOption = new GalneVan.Tools.SysPanel.SysPanel();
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
            this.sysTreeView_FolderList = new GalneVan.Tools.SysTreeView.SysTreeView();
            this.sysPanel_Body = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTblLayOutPnl_ExpOptions = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelOtherAndExchangeOption = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPanelOtherOptions = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGroupBox_Dest = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysLbl_SelectDestMsg = new GalneVan.Tools.SysButton.SysLabel();
            this.sysTextBox_DestPath = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysButton_Browse = new GalneVan.Tools.SysButton.SysButton();
            this.sysGrpBox_NamConv = new GalneVan.Tools.SysButton.SysGroupBox();
            this.comboBox_NamConv = new System.Windows.Forms.ComboBox();
            this.sysTableLayoutPanel_Main.SuspendLayout();
            this.sysPanel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).BeginInit();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysPanelMainContainer.SuspendLayout();
            this.sysPnlMainBody.SuspendLayout();
            this.sysPnl_FolderTree.SuspendLayout();
            this.sysGrpBox_FolderTree.SuspendLayout();
            this.sysGroupBoxExchnage.SuspendLayout();
            this.sysgroupBox_ExportAs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSplitLimit)).BeginInit();
            this.sysPanel_Body.SuspendLayout();
            this.sysTblLayOutPnl_ExpOptions.SuspendLayout();
            this.sysPanelOtherAndExchangeOption.SuspendLayout();
            this.sysPanelOtherOptions.SuspendLayout();
            this.sysGroupBox_Dest.SuspendLayout();
            this.sysGrpBox_NamConv.SuspendLayout();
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
            this.sysTableLayoutPanel_Main.Size = new System.Drawing.Size(668, 289);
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
            this.sysPanel_Title.Size = new System.Drawing.Size(666, 25);
            this.sysPanel_Title.TabIndex = 0;
            // 
            // sysPictureBoxPrinoVexIcon
            // 
            this.sysPictureBoxPrinoVexIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysPictureBoxPrinoVexIcon.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxPrinoVexIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPictureBoxPrinoVexIcon.BackgroundImage")));
            this.sysPictureBoxPrinoVexIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPictureBoxPrinoVexIcon.Location = new System.Drawing.Point(3, 5);
            this.sysPictureBoxPrinoVexIcon.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxPrinoVexIcon.Name = "sysPictureBoxPrinoVexIcon";
            this.sysPictureBoxPrinoVexIcon.Size = new System.Drawing.Size(15, 15);
            this.sysPictureBoxPrinoVexIcon.TabIndex = 68;
            this.sysPictureBoxPrinoVexIcon.TabStop = false;
            // 
            // sysLabel_Title
            // 
            this.sysLabel_Title.AutoSize = true;
            this.sysLabel_Title.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Title.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Title.Location = new System.Drawing.Point(23, 5);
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
            this.sysPanel_Bottom.Location = new System.Drawing.Point(0, 257);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(668, 32);
            this.sysPanel_Bottom.TabIndex = 1;
            // 
            // sysButtonBack
            // 
            this.sysButtonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonBack.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonBack.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonBack.Location = new System.Drawing.Point(6, 5);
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
            this.sysButton_Cancel.Location = new System.Drawing.Point(590, 5);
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
            this.sysButton_Export.Location = new System.Drawing.Point(509, 5);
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
            this.sysPanelMainContainer.Size = new System.Drawing.Size(662, 226);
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
            this.sysPnlMainBody.Size = new System.Drawing.Size(662, 226);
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
            this.sysPnl_FolderTree.Size = new System.Drawing.Size(294, 226);
            this.sysPnl_FolderTree.TabIndex = 3;
            this.sysPnl_FolderTree.Visible = false;
            // 
            // sysGrpBox_FolderTree
            // 
            this.sysGrpBox_FolderTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sysGrpBox_FolderTree.Controls.Add(this.sysGroupBoxExchnage);
            this.sysGrpBox_FolderTree.Controls.Add(this.sysgroupBox_ExportAs);
            this.sysGrpBox_FolderTree.Controls.Add(this.sysTreeView_FolderList);
            this.sysGrpBox_FolderTree.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGrpBox_FolderTree.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGrpBox_FolderTree.Location = new System.Drawing.Point(0, 0);
            this.sysGrpBox_FolderTree.Name = "sysGrpBox_FolderTree";
            this.sysGrpBox_FolderTree.Size = new System.Drawing.Size(291, 222);
            this.sysGrpBox_FolderTree.TabIndex = 0;
            this.sysGrpBox_FolderTree.TabStop = false;
            this.sysGrpBox_FolderTree.Text = "Select folders";
            // 
            // sysGroupBoxExchnage
            // 
            this.sysGroupBoxExchnage.Controls.Add(this.sysLabelSamActDesc);
            this.sysGroupBoxExchnage.Controls.Add(this.sysButtonValidate);
            this.sysGroupBoxExchnage.Controls.Add(this.sysTextBoxSamActName);
            this.sysGroupBoxExchnage.Controls.Add(this.sysLabelSamAccountname);
            this.sysGroupBoxExchnage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBoxExchnage.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGroupBoxExchnage.Location = new System.Drawing.Point(6, 12);
            this.sysGroupBoxExchnage.Name = "sysGroupBoxExchnage";
            this.sysGroupBoxExchnage.Padding = new System.Windows.Forms.Padding(0);
            this.sysGroupBoxExchnage.Size = new System.Drawing.Size(143, 15);
            this.sysGroupBoxExchnage.TabIndex = 0;
            this.sysGroupBoxExchnage.TabStop = false;
            this.sysGroupBoxExchnage.Text = "Exchange User Details";
            this.sysGroupBoxExchnage.Visible = false;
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
            this.sysButtonValidate.Location = new System.Drawing.Point(60, 51);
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
            // sysgroupBox_ExportAs
            // 
            this.sysgroupBox_ExportAs.Controls.Add(this.sysPanelExchangeOption);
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
            this.sysgroupBox_ExportAs.Location = new System.Drawing.Point(27, 26);
            this.sysgroupBox_ExportAs.Name = "sysgroupBox_ExportAs";
            this.sysgroupBox_ExportAs.Size = new System.Drawing.Size(239, 179);
            this.sysgroupBox_ExportAs.TabIndex = 0;
            this.sysgroupBox_ExportAs.TabStop = false;
            this.sysgroupBox_ExportAs.Text = "Export As";
            this.sysgroupBox_ExportAs.Visible = false;
            // 
            // sysPanelExchangeOption
            // 
            this.sysPanelExchangeOption.DoubleBuffer = false;
            this.sysPanelExchangeOption.IsCurledEdge = false;
            this.sysPanelExchangeOption.Location = new System.Drawing.Point(74, 4);
            this.sysPanelExchangeOption.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelExchangeOption.Movable = false;
            this.sysPanelExchangeOption.Name = "sysPanelExchangeOption";
            this.sysPanelExchangeOption.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelExchangeOption.Size = new System.Drawing.Size(159, 21);
            this.sysPanelExchangeOption.TabIndex = 0;
            this.sysPanelExchangeOption.Visible = false;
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
            this.sysLabel1.Visible = false;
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
            this.sysRadioBtnPDF.Visible = false;
            this.sysRadioBtnPDF.CheckedChanged += new System.EventHandler(this.sysRadioBtnPDF_CheckedChanged);
            // 
            // sysLabelGB
            // 
            this.sysLabelGB.AutoSize = true;
            this.sysLabelGB.Location = new System.Drawing.Point(198, 85);
            this.sysLabelGB.Movable = false;
            this.sysLabelGB.Name = "sysLabelGB";
            this.sysLabelGB.Size = new System.Drawing.Size(22, 13);
            this.sysLabelGB.TabIndex = 12;
            this.sysLabelGB.Text = "GB";
            this.sysLabelGB.Visible = false;
            // 
            // numericUpDownSplitLimit
            // 
            this.numericUpDownSplitLimit.Location = new System.Drawing.Point(110, 81);
            this.numericUpDownSplitLimit.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownSplitLimit.Name = "numericUpDownSplitLimit";
            this.numericUpDownSplitLimit.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownSplitLimit.TabIndex = 10;
            this.numericUpDownSplitLimit.Visible = false;
            // 
            // sysCheckBoxSplitPST
            // 
            this.sysCheckBoxSplitPST.AutoSize = true;
            this.sysCheckBoxSplitPST.Location = new System.Drawing.Point(28, 85);
            this.sysCheckBoxSplitPST.Name = "sysCheckBoxSplitPST";
            this.sysCheckBoxSplitPST.Size = new System.Drawing.Size(71, 17);
            this.sysCheckBoxSplitPST.TabIndex = 9;
            this.sysCheckBoxSplitPST.Text = "Split PST";
            this.sysCheckBoxSplitPST.UseVisualStyleBackColor = true;
            this.sysCheckBoxSplitPST.Visible = false;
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
            this.sysRadioBtnExchange.Visible = false;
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
            this.sysLabelExchangeDecpn.Visible = false;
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
            this.sysRadioBtn_EML.Visible = false;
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
            this.sysLabelEMLDescpn.Visible = false;
            // 
            // sysRadioBtn_MSG
            // 
            this.sysRadioBtn_MSG.AutoSize = true;
            this.sysRadioBtn_MSG.Location = new System.Drawing.Point(9, 23);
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
            this.sysLabel_MSGDescpn.Location = new System.Drawing.Point(58, 25);
            this.sysLabel_MSGDescpn.Movable = false;
            this.sysLabel_MSGDescpn.Name = "sysLabel_MSGDescpn";
            this.sysLabel_MSGDescpn.Size = new System.Drawing.Size(175, 13);
            this.sysLabel_MSGDescpn.TabIndex = 4;
            this.sysLabel_MSGDescpn.Text = "(exports as Mail message (.msg) files.)";
            // 
            // sysRadioBtn_PST
            // 
            this.sysRadioBtn_PST.AutoSize = true;
            this.sysRadioBtn_PST.Location = new System.Drawing.Point(9, 63);
            this.sysRadioBtn_PST.Name = "sysRadioBtn_PST";
            this.sysRadioBtn_PST.Size = new System.Drawing.Size(44, 17);
            this.sysRadioBtn_PST.TabIndex = 0;
            this.sysRadioBtn_PST.Text = "PST";
            this.sysRadioBtn_PST.UseVisualStyleBackColor = true;
            this.sysRadioBtn_PST.Visible = false;
            this.sysRadioBtn_PST.CheckedChanged += new System.EventHandler(this.sysRadioBtn_PST_CheckedChanged);
            // 
            // sysLabel_PSTDescpn
            // 
            this.sysLabel_PSTDescpn.AutoSize = true;
            this.sysLabel_PSTDescpn.Font = new System.Drawing.Font("Segoe UI Light", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_PSTDescpn.ForeColor = System.Drawing.Color.Blue;
            this.sysLabel_PSTDescpn.Location = new System.Drawing.Point(49, 65);
            this.sysLabel_PSTDescpn.Movable = false;
            this.sysLabel_PSTDescpn.Name = "sysLabel_PSTDescpn";
            this.sysLabel_PSTDescpn.Size = new System.Drawing.Size(191, 13);
            this.sysLabel_PSTDescpn.TabIndex = 3;
            this.sysLabel_PSTDescpn.Text = "(exports as Microsoft Outllook (.pst) files.)";
            this.sysLabel_PSTDescpn.Visible = false;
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
            this.sysTreeView_FolderList.Size = new System.Drawing.Size(279, 196);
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
            this.sysPanel_Body.Size = new System.Drawing.Size(368, 226);
            this.sysPanel_Body.TabIndex = 2;
            // 
            // sysTblLayOutPnl_ExpOptions
            // 
            this.sysTblLayOutPnl_ExpOptions.ColumnCount = 1;
            this.sysTblLayOutPnl_ExpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblLayOutPnl_ExpOptions.Controls.Add(this.sysPanelOtherAndExchangeOption, 0, 0);
            this.sysTblLayOutPnl_ExpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTblLayOutPnl_ExpOptions.Location = new System.Drawing.Point(0, 0);
            this.sysTblLayOutPnl_ExpOptions.Name = "sysTblLayOutPnl_ExpOptions";
            this.sysTblLayOutPnl_ExpOptions.RowCount = 1;
            this.sysTblLayOutPnl_ExpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTblLayOutPnl_ExpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysTblLayOutPnl_ExpOptions.Size = new System.Drawing.Size(368, 226);
            this.sysTblLayOutPnl_ExpOptions.TabIndex = 5;
            // 
            // sysPanelOtherAndExchangeOption
            // 
            this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelOtherOptions);
            this.sysPanelOtherAndExchangeOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelOtherAndExchangeOption.DoubleBuffer = false;
            this.sysPanelOtherAndExchangeOption.IsCurledEdge = false;
            this.sysPanelOtherAndExchangeOption.Location = new System.Drawing.Point(0, 0);
            this.sysPanelOtherAndExchangeOption.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelOtherAndExchangeOption.Movable = false;
            this.sysPanelOtherAndExchangeOption.Name = "sysPanelOtherAndExchangeOption";
            this.sysPanelOtherAndExchangeOption.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelOtherAndExchangeOption.Size = new System.Drawing.Size(368, 226);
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
            this.sysPanelOtherOptions.Size = new System.Drawing.Size(368, 226);
            this.sysPanelOtherOptions.TabIndex = 1;
            // 
            // sysGroupBox_Dest
            // 
            this.sysGroupBox_Dest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sysGroupBox_Dest.Controls.Add(this.sysLbl_SelectDestMsg);
            this.sysGroupBox_Dest.Controls.Add(this.sysTextBox_DestPath);
            this.sysGroupBox_Dest.Controls.Add(this.sysButton_Browse);
            this.sysGroupBox_Dest.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBox_Dest.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGroupBox_Dest.Location = new System.Drawing.Point(3, 100);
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
            this.sysGrpBox_NamConv.Location = new System.Drawing.Point(3, 40);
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
            // ExportOptionViewMSG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 289);
            this.ControlBox = false;
            this.Controls.Add(this.sysTableLayoutPanel_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportOptionViewMSG";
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
            this.sysGroupBoxExchnage.ResumeLayout(false);
            this.sysGroupBoxExchnage.PerformLayout();
            this.sysgroupBox_ExportAs.ResumeLayout(false);
            this.sysgroupBox_ExportAs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSplitLimit)).EndInit();
            this.sysPanel_Body.ResumeLayout(false);
            this.sysTblLayOutPnl_ExpOptions.ResumeLayout(false);
            this.sysPanelOtherAndExchangeOption.ResumeLayout(false);
            this.sysPanelOtherOptions.ResumeLayout(false);
            this.sysGroupBox_Dest.ResumeLayout(false);
            this.sysGroupBox_Dest.PerformLayout();
            this.sysGrpBox_NamConv.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        public ExportOptionViewMSG()
        {
            m_mailboxName_ReaderID_MapHash = new Hashtable();
            InitializeComponent();
            SysForm.m_objLogFile = new ExceptionLogger(CLASS_NAME);
            m_ExpOptPresenterObj = new ExportOptionViewMSGPresenter(this);
            this.Width = sysPanel_Body.Width;
            SplitCount = 1;
            IsSplitSelected = true;
            Init();
            this.sysRadioBtn_MSG.Checked = true;
        }
        #endregion

        #region Events - Free
        private void Init()
        {
            try
            {
                this.sysRadioBtn_PST.Checked = true;
                m_FolderSelected = false;
                m_ExpOptPresenterObj.InitializeControlTextFromResource();
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "Init", ex);
            }
        }

        private void sysButton_Export_Click(object sender, EventArgs e)
        {
            try
            {
                m_FolderSelected = false;
                if (!string.IsNullOrEmpty(this.sysTextBox_DestPath.Text))
                {
                    this.DestPath = this.sysTextBox_DestPath.Text;
                }

                if (this.ExpAs == Common.ExportAs.PST)
                {
                    if (sysCheckBoxSplitPST.Checked)
                    {
                        decimal numberForNumericUpDown = numericUpDownSplitLimit.Value;
                        if (!(numberForNumericUpDown > 0 && numberForNumericUpDown <= UserInput.MAX_SPLIT_LIMIT))
                        {
                            Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SPLIT_PST_COUNT_CHECK, Choice.OK, IconType.Error);
                            return;
                        }
                        this.SplitCount = Int16.Parse(numericUpDownSplitLimit.Value.ToString());
                        IsSplitSelected = true;
                    }
                    else
                    {
                        SplitCount = 1;
                        IsSplitSelected = false;
                    }

                    m_ExpOptPresenterObj.ExportClicked();
                }
                else if (this.sysButton_ExportText == Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage))
                {
                    m_ExpOptPresenterObj.ExportClicked();
                    if (m_FolderSelected && ExpType == Common.ExportType.ExpFolders)
                    {
                        this.sysPnlMainBody.Visible = false;
                        if (m_mailboxMapView == null)
                        {
                            m_mailboxMapView = new MailboxMappingView(m_mailboxName_ReaderID_MapHash);
                        }
                        else
                        {
                            m_mailboxMapView.editRows(m_mailboxName_ReaderID_MapHash);
                        }
                        m_mailboxMapView.Dock = DockStyle.Fill;
                        this.sysPanelMainContainer.Controls.Clear();
                        this.sysPanelMainContainer.Controls.Add(m_mailboxMapView);
                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        this.sysButtonBack.Visible = true;
                    }
                    else if (this.ExpType == Common.ExportType.ExpMail)
                    {
                        this.sysPnlMainBody.Visible = false;
                        if (m_mailboxMapView == null)
                        {
                            m_mailboxMapView = new MailboxMappingView(m_mailboxName_ReaderID_MapHash);
                        }
                        else
                        {
                            m_mailboxMapView.editRows(m_mailboxName_ReaderID_MapHash);
                        }
                        m_mailboxMapView.Dock = DockStyle.Fill;
                        this.sysPanelMainContainer.Controls.Clear();
                        this.sysPanelMainContainer.Controls.Add(m_mailboxMapView);
                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        this.sysButtonBack.Visible = true;
                    }
                }
                else if (this.expAs == Common.ExportAs.EXCHANGE && this.expType == Common.ExportType.ExpFolders)
                {
                    if (this.m_mailboxMapView.checkAllFieldsFilled())
                        this.ExportCanceled = false;
                }
                else
                {
                    m_ExpOptPresenterObj.ExportClicked();
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Export_Click", ex);
            }
        }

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
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButtonBack_Click", ex);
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

        private void sysRadioBtn_PST_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.sysRadioBtn_PST.Checked)
                {
                    this.ExpAs = Common.ExportAs.PST;
                    this.comboBox_NamConv.Enabled = false;
                    this.sysGrpBox_NamConv.Enabled = false;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Common.Strings.AppLanguage);
                    this.sysCheckBoxSplitPST.Enabled = true;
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
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_PST_CheckedChanged", ex);
            }
        }

        private void sysRadioBtn_MSG_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.sysRadioBtn_MSG.Checked)
                {
                    this.ExpAs = Common.ExportAs.MSG;
                    this.comboBox_NamConv.Enabled = true;
                    this.sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_MSG", Common.Strings.AppLanguage);                    
                    this.sysTextBox_DestPath.Focus();
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_MSG_CheckedChanged", ex);
            }
        }

        private void sysRadioBtn_EML_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.sysRadioBtn_EML.Checked)
                {
                    this.ExpAs = Common.ExportAs.EML;
                    this.comboBox_NamConv.Enabled = true;
                    this.sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_EMLMsg.Visible = true;
                    this.sysTextBox_DestPath.Focus();
                }
                else
                {
                    this.sysLbl_EMLMsg.Visible = false;
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtn_EML_CheckedChanged", ex);
            }
        }

        private void sysButton_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                m_ExpOptPresenterObj.CancelClicked();
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysButton_Cancel_Click", ex);
            }
        }

        internal bool CheckIfMailsSelectedForExport()
        {
            bool m_blnExpEnabled = false;
            try
            {
                m_mailboxName_ReaderID_MapHash.Clear();
                foreach (TreeNode tNode in this.sysTreeView_FolderList.Nodes)
                {
                    if (CollectCheckedFolders(tNode))
                    {
                        m_blnExpEnabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckIfMailsSelectedForExport", ex);
            }
            return m_blnExpEnabled;
        }

        internal void AddNamingConvToComboBox(List<String> p_NameConvLst)
        {
            try
            {
                for (int i = 0; i < p_NameConvLst.Count; i++)
                {
                    this.comboBox_NamConv.Items.Add(p_NameConvLst[i]);
                }
                comboBox_NamConv.SelectedItem = Convert.ToString(this.comboBox_NamConv.Items[0]);
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "AddNamingConvToComboBox", ex);
            }
        }

        internal void ShowFolderSelTreeView(TreeNodeCollection p_FolderTree, ImageList p_ImgLst)
        {
            try
            {
                if (p_FolderTree != null)
                {
                    this.sysTreeView_FolderList.ImageList = p_ImgLst;
                    this.sysPanel_Body.Dock = DockStyle.Left;
                    this.Width = this.sysPanel_Body.Width + this.sysPnl_FolderTree.Width;
                    this.sysPnl_FolderTree.Visible = true;
                    foreach (TreeNode tNode in p_FolderTree)
                    {
                        this.sysTreeView_FolderList.Nodes.Add((TreeNode)tNode.Clone());
                    }
                    if (sysTreeView_FolderList != null && sysTreeView_FolderList.Nodes.Count > 0)
                    {
                        foreach (TreeNode tnode in sysTreeView_FolderList.Nodes)
                        {
                            tnode.Expand();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "ShowFolderSelTreeView", ex);
            }
        }

        private Boolean CollectCheckedFolders(TreeNode p_TreeNode)
        {
            try
            {
                if (p_TreeNode != null)
                {
                    if (p_TreeNode.Checked)
                    {
                        m_FolderSelected = true;
                        if(m_TreeViewAfterChk !=null)
                        {
                        m_TreeViewAfterChk(p_TreeNode);
                        }
                        getMailboxNamesOfSelectedFolders(p_TreeNode);
                    }
                    if (p_TreeNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode tNode in p_TreeNode.Nodes)
                        {
                            CollectCheckedFolders(tNode);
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

        private void getMailboxNamesOfSelectedFolders(TreeNode p_TreeNode)
        {
            try
            {
                if (p_TreeNode != null)
                {
                    if (p_TreeNode.Tag != null)
                    {
                        Common.NodeInfo nodeData = (Common.NodeInfo)p_TreeNode.Tag;
                        if (nodeData.Nodetype == Common.NodeType.Folder)
                        {
                            Folder exchangeFolder = nodeData.Fldr as Folder;

                            string kReaderID = exchangeFolder.m_objFolderID.m_objMailboxId.m_strReaderID;
                            string keyMailBoxID = exchangeFolder.m_objFolderID.m_objMailboxId.m_strMailboxID;

                            if (!string.IsNullOrEmpty(kReaderID) && !string.IsNullOrEmpty(keyMailBoxID))
                            {
                                if (!m_mailboxName_ReaderID_MapHash.ContainsKey((kReaderID + "_" + keyMailBoxID)))
                                {
                                    Common.MailBoxReaderMap mailMapObj = new Common.MailBoxReaderMap(nodeData.FilePath, exchangeFolder.m_strMailboxName);
                                    m_mailboxName_ReaderID_MapHash.Add(kReaderID + "_" + keyMailBoxID, mailMapObj);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "getMailboxNamesOfSelectedFolders", ex);
            }
        }

        private void comboBox_NamConv_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (((ComboBox)sender).SelectedItem.ToString())
                {
                    case "Subject":
                        this.NameConv = Common.NamingConvention.Subject;
                        break;
                    case "Subject+Date(DD-MM-YYYY)":
                        this.NameConv = Common.NamingConvention.Subject_Date_DD_MM_YYYY;
                        break;
                    case "From+Subject+Date(YYYY-MM-DD)":
                        this.NameConv = Common.NamingConvention.From_Subject_Date_YYYY_MM_DD;
                        break;
                    case "Date(DD-MM-YYYY)+From+Subject":
                        this.NameConv = Common.NamingConvention.Date_DD_MM_YYYY_From_Subject;
                        break;
                    case "Date(YYYY-MM-DD)+From+Subject":
                        this.NameConv = Common.NamingConvention.Date_YYYY_MM_DD_From_Subject;
                        break;
                    case "Date(MM-DD-YYYY)+Subject+From":
                        this.NameConv = Common.NamingConvention.Date_MM_DD_YYYY_Subject_From;
                        break;
                    case "Date(YYYY-MM-DD)+Subject":
                        this.NameConv = Common.NamingConvention.Date_YYYY_MM_DD_Subject;
                        break;                   
                    case "AutoIncrement":
                        this.NameConv = Common.NamingConvention.AutoIncrement;
                        break;
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "comboBox_NamConv_SelectedIndexChanged", ex);
            }
        }

        private void sysRadioBtnExchange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.sysRadioBtnExchange.Checked)
                {
                    this.ExpAs = Common.ExportAs.EXCHANGE;
                    if (this.ExpType != Common.ExportType.ExpFolders)
                    {
                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                        this.sysPanelOtherAndExchangeOption.Controls.Clear();
                        this.sysPanelExchangeOption.Dock = DockStyle.Fill;
                        this.sysPanelExchangeOption.Visible = true;
                        this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelExchangeOption);
                        this.sysTextBoxSamActName.Focus();
                    }
                    else
                    {
                        this.sysPanelOtherAndExchangeOption.Controls.Clear();
                        this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXCHANGE_EXPORT", Common.Strings.AppLanguage);
                    }
                }
                else
                {
                    this.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                    this.sysPanelOtherAndExchangeOption.Controls.Clear();
                    this.sysPanelOtherOptions.Dock = DockStyle.Fill;
                    this.sysPanelOtherOptions.Visible = true;
                    this.sysPanelOtherAndExchangeOption.Controls.Add(this.sysPanelOtherOptions);
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtnPDF_CheckedChanged", ex);
            }
        }

        private void sysTreeView_FolderList_AfterCheck(object sender, TreeViewEventArgs e)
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

        private void CheckChildNodes(TreeNode p_TreeNodeObj, Boolean p_ChkValue)
        {
            try
            {
                if (p_TreeNodeObj == null)
                {
                    SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckChildNodes", "TreeNode is null");
                    return;
                }
                foreach (TreeNode tnode in p_TreeNodeObj.Nodes)
                {
                    tnode.Checked = p_ChkValue;
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "CheckChildNodes", ex);
            }
        }

        #endregion

        private void sysCheckBoxSplitPST_CheckedChanged(object sender, EventArgs e)
        {
            if (!sysCheckBoxSplitPST.Checked)
            {
                this.numericUpDownSplitLimit.Enabled = false;
                this.sysLabelGB.Enabled = false;
            }
            else
            {
                this.numericUpDownSplitLimit.Enabled = true;
                this.sysLabelGB.Enabled = true;
            }
        }

        internal void setFontForSamAcctTextBox(FontStyle fontStyle)
        {
            try
            {
                this.sysTextBoxSamActName.Font = new Font(this.sysTextBoxSamActName.Font, fontStyle);
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "setFontForSamAcctTextBox", ex);
            }
        }

        private void sysTextBoxSamActName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                m_ExpOptPresenterObj.validateUser();
            else
            {
                this.sysTextBoxSamActName.Font = new Font(this.sysTextBoxSamActName.Font, FontStyle.Regular);
            }
        }

        private void sysButtonValidate_Click(object sender, EventArgs e)
        {
            m_ExpOptPresenterObj.validateUser();
        }

        private void sysRadioBtnPDF_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.sysRadioBtnPDF.Checked)
                {
                    this.ExpAs = Common.ExportAs.PDF;
                    this.comboBox_NamConv.Enabled = true;
                    this.sysGrpBox_NamConv.Enabled = true;
                    this.sysLbl_SelectDestMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_PDF", Common.Strings.AppLanguage);
                    this.sysTextBox_DestPath.Focus();
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysRadioBtnPDF_CheckedChanged", ex);
            }
        }

    }
}
