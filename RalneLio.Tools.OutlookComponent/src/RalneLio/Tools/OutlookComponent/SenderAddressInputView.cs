/*
 * Shows a modal dialog that collects a sender mail address, password, host and port. The
 * constructor builds the controls, takes the shared common-structures instance and its logger,
 * then creates a presenter bound to this form and calls its ReadLabelsFromResourceFile. The
 * internal properties are write-only setters for the captions and read-only getters for the four
 * inputs. GetSenderAddress shows the form modally. OK closes it only when the presenter's Validate
 * returns true; Cancel disposes it, and GetSenderAddress then leaves its outputs at their
 * defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent.Classes;
using System.Runtime.CompilerServices;

namespace RalneLio.Tools.OutlookComponent
{
    public class SenderAddressInputView : Form
    {

        #region Data Members
        private SenderAddressInputViewPresenter m_objSenderMailAdrsPresenter;
        private OutlookCompCommonStructures m_objCommonStruct;
        private Logger.ExceptionLogger m_objLogger;
        private System.ComponentModel.IContainer components;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelTop;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelBottom;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_Header;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private GalneVan.Tools.SysButton.SysLabel sysLabelMailAdd;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxMailAddress;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMiddle;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelMailID;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelPort;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelHost;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxPort;
        private GalneVan.Tools.SysButton.SysLabel sysLabelPort;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxHost;
        private GalneVan.Tools.SysButton.SysLabel sysLabelHost;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelPortNo;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxPwd;
        private GalneVan.Tools.SysButton.SysLabel sysLabelPwd;
        #endregion

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SenderAddressInputView()
        {
            // Runs first so that every control field used by the internal properties is assigned
            // before the presenter is created and asked for labels.
            InitializeComponent();
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            m_objLogger = m_objCommonStruct.GetLoggerInstance();
            m_objSenderMailAdrsPresenter = new SenderAddressInputViewPresenter(this);
            m_objSenderMailAdrsPresenter.ReadLabelsFromResourceFile();
        }
        #endregion

        #region Interfaces
        /// <summary>
        /// The caption properties have setters only, so code outside the form can change the
        /// displayed texts but cannot read them back.
        /// </summary>
        internal string LblTitleText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { sysLabel_Header.Text = value; }
        }

        internal string BtnOKText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { btnOK.Text = value; }
        }
        internal string BtnCancelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { btnCancel.Text = value; }
        }
        internal string LblMailIDText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { sysLabelMailAdd.Text = value; }
        }
        internal string LblHostText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { sysLabelHost.Text = value; }
        }
        internal string LblPortText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { sysLabelPort.Text = value; }
        }

        /// <summary>
        /// Returns the raw box text with no trimming or checking; the port stays a string here and
        /// is only parsed in GetSenderAddress.
        /// </summary>
        internal string TxtMailID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sysTextBoxMailAddress.Text;
            }
            
        }
        internal string TxtHost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sysTextBoxHost.Text;
            }
        }
        internal string TxtPwd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sysTextBoxPwd.Text;
            }
        }
        internal string TxtPort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sysTextBoxPort.Text;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        ///  Method fires on OK button clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            //Validate .
            if (m_objSenderMailAdrsPresenter.Validate())
            {
                // Close on a form shown with ShowDialog hides it without disposing it, so
                // GetSenderAddress can still read the text boxes afterwards.
                Close();
            }
            
        }
        /// <summary>
        /// Method fires on Cancel button clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //Dispose form.
            this.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetSenderAddress(out string p_strSenderAddress, out string p_strPassword, out string p_strHost, out int p_intPort)
        {
            // These defaults are what the caller gets on Cancel or on any exception: null strings
            // and port 0.
            p_strSenderAddress = null;
            p_strPassword = null;
            p_strHost = null;
            p_intPort = 0;
            try
            {
                //Show dialog.
                ShowDialog();
                // Cancel disposes the form while OK only closes it, so IsDisposed is how this
                // method tells the two outcomes apart.
                if (!IsDisposed)
                {
                    //Get sender address.
                    p_strSenderAddress = sysTextBoxMailAddress.Text;
                    p_strPassword = sysTextBoxPwd.Text;
                    p_strHost = sysTextBoxHost.Text;
                    // int.Parse throws on empty, non-numeric or out-of-range text, and the empty
                    // catch swallows it. For port text "abc", the address, password and host are
                    // already set, and the port stays 0.
                    p_intPort = int.Parse(sysTextBoxPort.Text);
                }
            }
            catch { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The main table splits 321 px into title, input and button rows. The middle table holds
        /// four rows in this order: mail address, password in sysPanelHost, host in sysPanelPort,
        /// and port in sysPanelPortNo. The password box masks input with '*'. ControlBox is off, so
        /// the title bar shows no close, minimise or maximise buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SenderAddressInputView));
            this.sysTableLayoutPanelMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelBottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.sysPanelTop = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel_Header = new GalneVan.Tools.SysButton.SysLabel();
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.sysTableLayoutPanelMiddle = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelPortNo = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTextBoxPort = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLabelPort = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanelPort = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTextBoxHost = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLabelHost = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanelHost = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTextBoxPwd = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLabelPwd = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanelMailID = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTextBoxMailAddress = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLabelMailAdd = new GalneVan.Tools.SysButton.SysLabel();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelBottom.SuspendLayout();
            this.sysPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.sysTableLayoutPanelMiddle.SuspendLayout();
            this.sysPanelPortNo.SuspendLayout();
            this.sysPanelPort.SuspendLayout();
            this.sysPanelHost.SuspendLayout();
            this.sysPanelMailID.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelBottom, 0, 2);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelTop, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysTableLayoutPanelMiddle, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 3;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.06719F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 78.19315F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.90343F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(448, 321);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysPanelBottom
            // 
            this.sysPanelBottom.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanelBottom.Controls.Add(this.btnCancel);
            this.sysPanelBottom.Controls.Add(this.btnOK);
            this.sysPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBottom.DoubleBuffer = false;
            this.sysPanelBottom.IsCurledEdge = false;
            this.sysPanelBottom.Location = new System.Drawing.Point(0, 285);
            this.sysPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottom.Movable = false;
            this.sysPanelBottom.Name = "sysPanelBottom";
            this.sysPanelBottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelBottom.Size = new System.Drawing.Size(448, 36);
            this.sysPanelBottom.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnCancel.Location = new System.Drawing.Point(361, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseCompatibleTextRendering = true;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnOK.Location = new System.Drawing.Point(271, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseCompatibleTextRendering = true;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // sysPanelTop
            // 
            this.sysPanelTop.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanelTop.Controls.Add(this.sysLabel_Header);
            this.sysPanelTop.Controls.Add(this.pictureBoxTitle);
            this.sysPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelTop.DoubleBuffer = false;
            this.sysPanelTop.IsCurledEdge = false;
            this.sysPanelTop.Location = new System.Drawing.Point(0, 0);
            this.sysPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelTop.Movable = true;
            this.sysPanelTop.Name = "sysPanelTop";
            this.sysPanelTop.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelTop.Size = new System.Drawing.Size(448, 35);
            this.sysPanelTop.TabIndex = 0;
            // 
            // sysLabel_Header
            // 
            this.sysLabel_Header.AutoSize = true;
            this.sysLabel_Header.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Header.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Header.Location = new System.Drawing.Point(29, 8);
            this.sysLabel_Header.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.sysLabel_Header.Movable = true;
            this.sysLabel_Header.Name = "sysLabel_Header";
            this.sysLabel_Header.Size = new System.Drawing.Size(117, 15);
            this.sysLabel_Header.TabIndex = 73;
            this.sysLabel_Header.Text = "Sender Information";
            // 
            // pictureBoxTitle
            // 
            this.pictureBoxTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTitle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTitle.Image")));
            this.pictureBoxTitle.Location = new System.Drawing.Point(9, 9);
            this.pictureBoxTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.Size = new System.Drawing.Size(20, 15);
            this.pictureBoxTitle.TabIndex = 72;
            this.pictureBoxTitle.TabStop = false;
            // 
            // sysTableLayoutPanelMiddle
            // 
            this.sysTableLayoutPanelMiddle.ColumnCount = 1;
            this.sysTableLayoutPanelMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMiddle.Controls.Add(this.sysPanelPortNo, 0, 3);
            this.sysTableLayoutPanelMiddle.Controls.Add(this.sysPanelPort, 0, 2);
            this.sysTableLayoutPanelMiddle.Controls.Add(this.sysPanelHost, 0, 1);
            this.sysTableLayoutPanelMiddle.Controls.Add(this.sysPanelMailID, 0, 0);
            this.sysTableLayoutPanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMiddle.Location = new System.Drawing.Point(0, 35);
            this.sysTableLayoutPanelMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMiddle.Name = "sysTableLayoutPanelMiddle";
            this.sysTableLayoutPanelMiddle.RowCount = 4;
            this.sysTableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.sysTableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.sysTableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.80952F));
            this.sysTableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.19048F));
            this.sysTableLayoutPanelMiddle.Size = new System.Drawing.Size(448, 250);
            this.sysTableLayoutPanelMiddle.TabIndex = 3;
            // 
            // sysPanelPortNo
            // 
            this.sysPanelPortNo.Controls.Add(this.sysTextBoxPort);
            this.sysPanelPortNo.Controls.Add(this.sysLabelPort);
            this.sysPanelPortNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelPortNo.DoubleBuffer = false;
            this.sysPanelPortNo.IsCurledEdge = false;
            this.sysPanelPortNo.Location = new System.Drawing.Point(0, 183);
            this.sysPanelPortNo.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelPortNo.Movable = false;
            this.sysPanelPortNo.Name = "sysPanelPortNo";
            this.sysPanelPortNo.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelPortNo.Size = new System.Drawing.Size(448, 67);
            this.sysPanelPortNo.TabIndex = 3;
            // 
            // sysTextBoxPort
            // 
            this.sysTextBoxPort.Location = new System.Drawing.Point(9, 35);
            this.sysTextBoxPort.Name = "sysTextBoxPort";
            this.sysTextBoxPort.Size = new System.Drawing.Size(66, 20);
            this.sysTextBoxPort.TabIndex = 0;
            // 
            // sysLabelPort
            // 
            this.sysLabelPort.AutoSize = true;
            this.sysLabelPort.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelPort.Location = new System.Drawing.Point(6, 12);
            this.sysLabelPort.Movable = false;
            this.sysLabelPort.Name = "sysLabelPort";
            this.sysLabelPort.Size = new System.Drawing.Size(260, 13);
            this.sysLabelPort.TabIndex = 2;
            this.sysLabelPort.Text = "Enter outgoing port number (e.g. 25 for SMTP) : ";
            // 
            // sysPanelPort
            // 
            this.sysPanelPort.Controls.Add(this.sysTextBoxHost);
            this.sysPanelPort.Controls.Add(this.sysLabelHost);
            this.sysPanelPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelPort.DoubleBuffer = false;
            this.sysPanelPort.IsCurledEdge = false;
            this.sysPanelPort.Location = new System.Drawing.Point(0, 124);
            this.sysPanelPort.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelPort.Movable = false;
            this.sysPanelPort.Name = "sysPanelPort";
            this.sysPanelPort.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelPort.Size = new System.Drawing.Size(448, 59);
            this.sysPanelPort.TabIndex = 2;
            // 
            // sysTextBoxHost
            // 
            this.sysTextBoxHost.Location = new System.Drawing.Point(9, 31);
            this.sysTextBoxHost.Name = "sysTextBoxHost";
            this.sysTextBoxHost.Size = new System.Drawing.Size(331, 20);
            this.sysTextBoxHost.TabIndex = 0;
            // 
            // sysLabelHost
            // 
            this.sysLabelHost.AutoSize = true;
            this.sysLabelHost.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelHost.Location = new System.Drawing.Point(6, 9);
            this.sysLabelHost.Movable = false;
            this.sysLabelHost.Name = "sysLabelHost";
            this.sysLabelHost.Size = new System.Drawing.Size(250, 13);
            this.sysLabelHost.TabIndex = 2;
            this.sysLabelHost.Text = "Enter host (e.g. mydomain.com or ip address) :";
            // 
            // sysPanelHost
            // 
            this.sysPanelHost.Controls.Add(this.sysTextBoxPwd);
            this.sysPanelHost.Controls.Add(this.sysLabelPwd);
            this.sysPanelHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelHost.DoubleBuffer = false;
            this.sysPanelHost.IsCurledEdge = false;
            this.sysPanelHost.Location = new System.Drawing.Point(0, 62);
            this.sysPanelHost.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelHost.Movable = false;
            this.sysPanelHost.Name = "sysPanelHost";
            this.sysPanelHost.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelHost.Size = new System.Drawing.Size(448, 62);
            this.sysPanelHost.TabIndex = 1;
            // 
            // sysTextBoxPwd
            // 
            this.sysTextBoxPwd.Location = new System.Drawing.Point(9, 33);
            this.sysTextBoxPwd.Name = "sysTextBoxPwd";
            this.sysTextBoxPwd.PasswordChar = '*';
            this.sysTextBoxPwd.Size = new System.Drawing.Size(331, 20);
            this.sysTextBoxPwd.TabIndex = 0;
            // 
            // sysLabelPwd
            // 
            this.sysLabelPwd.AutoSize = true;
            this.sysLabelPwd.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelPwd.Location = new System.Drawing.Point(6, 10);
            this.sysLabelPwd.Movable = false;
            this.sysLabelPwd.Name = "sysLabelPwd";
            this.sysLabelPwd.Size = new System.Drawing.Size(96, 13);
            this.sysLabelPwd.TabIndex = 2;
            this.sysLabelPwd.Text = "Enter password : ";
            // 
            // sysPanelMailID
            // 
            this.sysPanelMailID.Controls.Add(this.sysTextBoxMailAddress);
            this.sysPanelMailID.Controls.Add(this.sysLabelMailAdd);
            this.sysPanelMailID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelMailID.DoubleBuffer = false;
            this.sysPanelMailID.IsCurledEdge = false;
            this.sysPanelMailID.Location = new System.Drawing.Point(0, 0);
            this.sysPanelMailID.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelMailID.Movable = false;
            this.sysPanelMailID.Name = "sysPanelMailID";
            this.sysPanelMailID.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelMailID.Size = new System.Drawing.Size(448, 62);
            this.sysPanelMailID.TabIndex = 0;
            // 
            // sysTextBoxMailAddress
            // 
            this.sysTextBoxMailAddress.Location = new System.Drawing.Point(9, 32);
            this.sysTextBoxMailAddress.Name = "sysTextBoxMailAddress";
            this.sysTextBoxMailAddress.Size = new System.Drawing.Size(331, 20);
            this.sysTextBoxMailAddress.TabIndex = 0;
            // 
            // sysLabelMailAdd
            // 
            this.sysLabelMailAdd.AutoSize = true;
            this.sysLabelMailAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelMailAdd.Location = new System.Drawing.Point(6, 12);
            this.sysLabelMailAdd.Movable = false;
            this.sysLabelMailAdd.Name = "sysLabelMailAdd";
            this.sysLabelMailAdd.Size = new System.Drawing.Size(139, 13);
            this.sysLabelMailAdd.TabIndex = 0;
            this.sysLabelMailAdd.Text = "Enter valid mail address : ";
            // 
            // SenderAddressInputView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 321);
            this.ControlBox = false;
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SenderAddressInputView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelBottom.ResumeLayout(false);
            this.sysPanelTop.ResumeLayout(false);
            this.sysPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.sysTableLayoutPanelMiddle.ResumeLayout(false);
            this.sysPanelPortNo.ResumeLayout(false);
            this.sysPanelPortNo.PerformLayout();
            this.sysPanelPort.ResumeLayout(false);
            this.sysPanelPort.PerformLayout();
            this.sysPanelHost.ResumeLayout(false);
            this.sysPanelHost.PerformLayout();
            this.sysPanelMailID.ResumeLayout(false);
            this.sysPanelMailID.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion



    }
}
