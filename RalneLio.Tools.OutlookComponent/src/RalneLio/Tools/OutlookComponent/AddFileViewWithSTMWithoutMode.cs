/*
 * Shows a borderless WinForms dialog, derived from AddFileView, where the user picks an EDB file
 * and, if wanted, an STM file, then hands the choice to an AddFileViewWithSTMWithoutModePresenter.
 * The constructor builds the controls first; Init then creates the presenter with this form, has
 * it load the label texts, and calls RegisterControlEvents on the control tree. The internal
 * write-only text setters and the path, cancel and scan-mode properties are how code outside the
 * form, such as the presenter that receives it, fills and reads the dialog. Each button handler
 * forwards to the presenter inside a try block and only logs failures through the inherited
 * m_LogObj.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using GalneVan.Tools;
using System.Windows.Forms;
using TORTEZA.MailExaminerCommon;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Dialog for choosing an EDB file and an optional STM file. Only the EDB path is validated
    /// before the choice goes to the presenter, and the scan mode is taken from the radio buttons.
    /// </summary>
    public class AddFileViewWithSTMWithoutMode : AddFileView
    {
        /// <summary>
        /// Used as the source name in every error log call here and also assigned as the form's
        /// Name in InitializeComponent.
        /// </summary>
        private const string CLASS_NAME = "AddFileViewWithSTMWithoutMode";
        /// <summary>
        /// Set once in Init. If that construction throws, this stays null, so every later handler
        /// call throws, lands in its catch block and is only logged.
        /// </summary>
        private AddFileViewWithSTMWithoutModePresenter m_AddFilePresenter;

        private IContainer components;
        /// <summary>
        /// Three rows: a 25 px header, a body that takes the remaining height, and a 32 px footer
        /// holding the Add and Cancel buttons.
        /// </summary>
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel tableLayout_Main;
        private GalneVan.Tools.SysPanel.SysPanel pnlFooter;
        private GalneVan.Tools.SysButton.SysButton btnCancel;
        private GalneVan.Tools.SysButton.SysButton btnAddFile;
        private GalneVan.Tools.SysPanel.SysPanel pnlBody;
        private GalneVan.Tools.SysPanel.SysPanel pnlBrowse;
        private GalneVan.Tools.SysButton.SysButton btnBrowseEDB;
        private GalneVan.Tools.SysPanel.SysPanel pnlSelectFile;
        private GalneVan.Tools.SysButton.SysLabel lblSelectEDBFile;
        private GalneVan.Tools.SysPanel.SysPanel pnltxtSelectedFilePath;
        private GalneVan.Tools.SysTableLayout.SysTextBox txtSelectedFilePathEDB;
        private GalneVan.Tools.SysPanel.SysPanel pnlHeader;
        private GalneVan.Tools.SysButton.SysLabel lblHeader;
        /// <summary>
        /// Three columns (label, path box, a 99 px browse column) and three rows: EDB on the first
        /// row, STM on the second, scan mode on a 1 px third row that keeps those controls out of
        /// view.
        /// </summary>
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel tableLayout_Modes;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysButton.SysLabel lblSelectSTMFile;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel2;
        private GalneVan.Tools.SysTableLayout.SysTextBox txtSelectedFilePathSTM;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel3;
        private GalneVan.Tools.SysButton.SysButton btnBrowseSTM;
        private GalneVan.Tools.SysButton.SysLabel lblSelectSTMFileDesc;
        private PictureBox pictureBox1;
        private GalneVan.Tools.SysPanel.SysPanel pnlScanModeOptions;
        private GalneVan.Tools.SysButton.SysLabel lblScanModeDesc;
        private GalneVan.Tools.SysButton.SysLabel labelAdvanceModeDescription;
        private GalneVan.Tools.SysButton.SysLabel labelQuickModeDescription;
        private GalneVan.Tools.SysRadioButton.SysRadioButton radioButton_Quick;
        private GalneVan.Tools.SysRadioButton.SysRadioButton radioButton_Advance;
        private GalneVan.Tools.SysPanel.SysPanel pnlScanModes;
        private GalneVan.Tools.SysButton.SysLabel lblScanMode;

        /// <summary>
        /// Replaces the red "(If applicable)" text that the designer puts under the STM label.
        /// </summary>
        internal string LabelSelectSTMFileDescText
        {
            set
            {
                this.lblSelectSTMFileDesc.Text = value;
            }
        }
        internal string BtnBrowseSTMText
        {
            set
            {
                this.btnBrowseSTM.Text = value;
            }
        }
        internal string LabelHeaderText
        {
            set
            {
                this.lblHeader.Text = value;
                // The header text also becomes the window title, although the borderless form
                // shows no title bar.
                this.Text = value;
            }
        }

        internal string LabelSelectEDBFileText
        {
            set
            {
                this.lblSelectEDBFile.Text = value;
            }
        }
        internal string LabelSelectSTMFileText
        {
            set
            {
                this.lblSelectSTMFile.Text = value;
            }
        }
        internal string BtnBrowseEDBText
        {
            set
            {
                this.btnBrowseEDB.Text = value;
            }
        }
        /// <summary>
        /// The label is hidden at design time, so this text only shows if the label is made
        /// visible.
        /// </summary>
        internal string LabelScanModeText
        {
            set
            {
                this.lblScanMode.Text = value;
            }
        }
        /// <summary>
        /// Both radio buttons are hidden at design time, so this and the Advance text are not seen
        /// unless Visible is changed.
        /// </summary>
        internal string RadioButton_QuickText
        {
            set
            {
                this.radioButton_Quick.Text = value;
            }
        }
        internal string RadioButton_AdvanceText
        {
            set
            {
                this.radioButton_Advance.Text = value;
            }
        }
        /// <summary>
        /// This label and the Advance one start with no text and zero width; AutoSize grows them
        /// once a text is set.
        /// </summary>
        internal string LabelQuickModeDescriptionText
        {
            set
            {
                this.labelQuickModeDescription.Text = value;
            }
        }
        internal string LabelAdvanceModeDescriptionText
        {
            set
            {
                this.labelAdvanceModeDescription.Text = value;
            }
        }
        /// <summary>
        /// The CheckedChanged handlers also write this label, so a later change of the radio
        /// selection replaces the text set here.
        /// </summary>
        internal string LabelScanModeDescriptionText
        {
            set
            {
                this.lblScanModeDesc.Text = value;
            }
        }
        internal string BtnAddFileText
        {
            set
            {
                this.btnAddFile.Text = value;
            }
        }
        internal string BtnCancelText
        {
            set
            {
                this.btnCancel.Text = value;
            }
        }
        private string selectedFilePathEDB;
        /// <summary>
        /// The getter returns the field, not the text box; because the box is read-only, the user
        /// cannot make the two differ.
        /// </summary>
        internal string SelectedFilePathEDB
        {
            get
            {
                return this.selectedFilePathEDB;
            }
            set
            {
                // The text box and the backing field are written together, so the value shown and
                // the value returned stay equal.
                this.txtSelectedFilePathEDB.Text = value;
                this.selectedFilePathEDB = value;
            }
        }
        private string selectedFilePathSTM;
        internal string SelectedFilePathSTM
        {
            get
            {
                return this.selectedFilePathSTM;
            }
            set
            {
                // The STM path is mirrored the same way; an empty value simply means no STM file
                // was chosen.
                this.txtSelectedFilePathSTM.Text = value;
                this.selectedFilePathSTM = value;
            }
        }
        private bool addFileCanceled = false;
        internal bool AddFileCanceled
        {
            get
            {
                return this.addFileCanceled;
            }
            set
            {
                this.addFileCanceled = value;
                // Any assignment closes the form, even assigning false, so set this only when the
                // dialog should end.
                Close();
            }
        }
        /// <summary>
        /// Holds the enum's default value until btnAddFile_Click assigns one of the two modes.
        /// </summary>
        private ScanType selectedScanMode;
        internal ScanType SelectedScanMode
        {
            get
            {
                return selectedScanMode;
            }
            set
            {
                this.selectedScanMode = value;
            }
        }
        public AddFileViewWithSTMWithoutMode()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the presenter writes label texts into
            // controls that must already exist.
            Init();
        }
        private void Init()
        {
            try
            {
                m_AddFilePresenter = new AddFileViewWithSTMWithoutModePresenter(this);
                m_AddFilePresenter.InitializeControlLabelsFromResourceFile();
                // Runs after the labels are set, so handlers attached through the control tree see
                // the final control set.
                RegisterControlEvents(this.Controls);
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the dialog may still show with default texts
                // or no presenter.
                m_LogObj.LogError(CLASS_NAME, "Init", ex);
            }
        }
        /// <summary>
        /// Wired to the EDB Browse button in InitializeComponent; the STM button has its own
        /// handler below.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                m_AddFilePresenter.btnBrowse_Click();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnBrowse_Click", ex);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                m_AddFilePresenter.btnCancel_Click();
                // Close follows the presenter call, so if the presenter throws, the form stays
                // open and only the error is logged.
                Close();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnCancel_Click", ex);
            }

        }
        /// <summary>
        /// Checks run in a fixed order: empty EDB path, then wrong extension, then the mode is
        /// recorded, and only then is the presenter called. Any failed check shows an alert and
        /// returns with the form still open.
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The read-only text box is the source checked here; it is filled through
                // SelectedFilePathEDB, which keeps it and the field in step.
                if (string.IsNullOrEmpty(txtSelectedFilePathEDB.Text))
                {
                    // The alert title is the company and product strings joined by one space.
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_FILEPATH_EMPTY, Choice.OK);
                    return;
                }
                // An empty ScanFileExt turns the extension check off. Both sides are lowered, so
                // "D:\Mail\Priv.EDB" gives ".edb" and matches ".EDB". Path.GetExtension keeps the
                // dot, so ScanFileExt must include it.
                if (!string.IsNullOrEmpty(Common.Strings.ScanFileExt) && Path.GetExtension(txtSelectedFilePathEDB.Text.ToLower()) != Common.Strings.ScanFileExt.ToLower())
                {
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_PROPER_FILE_SCAN, Choice.OK);
                    return;
                }
                // Both radio buttons are hidden and Quick is checked at design time, so this
                // normally records QuickScan. If neither is checked, SelectedScanMode keeps its
                // earlier value.
                if (radioButton_Quick.Checked == true)
                {
                    this.SelectedScanMode = ScanType.QuickScan;
                }
                else if (radioButton_Advance.Checked == true)
                {
                    this.SelectedScanMode = ScanType.AdvanceScan;
                }
                // Runs only after both checks pass. The STM path is never checked here, because it
                // is optional.
                m_AddFilePresenter.btnAddFile_Click();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnAddFile_Click", ex);
            }
        }

        /// <summary>
        /// Wired to the STM Browse button. It goes through the same try and log pattern as the EDB
        /// browse, so a presenter failure leaves the STM path unchanged.
        /// </summary>
        private void btnBrowseSTM_Click(object sender, EventArgs e)
        {
            try
            {
                m_AddFilePresenter.BrowseSTM();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnBrowseSTM_Click", ex);
            }
        }

        /// <summary>
        /// CheckedChanged fires both when the button is checked and when it is unchecked, so the
        /// last handler to run sets the description.
        /// </summary>
        private void radioButton_Quick_CheckedChanged(object sender, EventArgs e)
        {
            lblScanModeDesc.Text = Common.Message.QUICKSCANMODEDESC;
        }

        /// <summary>
        /// lblScanModeDesc is hidden at design time, so this text and the Quick one only show if
        /// that label is made visible.
        /// </summary>
        private void radioButton_Advance_CheckedChanged(object sender, EventArgs e)
        {
            lblScanModeDesc.Text = Common.Message.ADVANCESCANMODE;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the child controls are disposed by the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended, adds it under the main table, and resumes
        /// layout at the end. Click handlers are attached to the three buttons and CheckedChanged
        /// to both radio buttons. Quick's Checked is set to true before its handler is attached, so
        /// no handler runs here, and lblScanModeDesc keeps "sysLabel1" until a selection changes or
        /// its text is set. The form has no border or control box, is 543 by 150, and opens
        /// centered on the screen.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddFileViewWithSTMWithoutMode));
            this.tableLayout_Main = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.pnlHeader = new GalneVan.Tools.SysPanel.SysPanel();
            this.pictureBox1 = new PictureBox();
            this.lblHeader = new GalneVan.Tools.SysButton.SysLabel();
            this.pnlFooter = new GalneVan.Tools.SysPanel.SysPanel();
            this.btnCancel = new GalneVan.Tools.SysButton.SysButton();
            this.btnAddFile = new GalneVan.Tools.SysButton.SysButton();
            this.pnlBody = new GalneVan.Tools.SysPanel.SysPanel();
            this.tableLayout_Modes = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel3 = new GalneVan.Tools.SysPanel.SysPanel();
            this.btnBrowseSTM = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanel2 = new GalneVan.Tools.SysPanel.SysPanel();
            this.txtSelectedFilePathSTM = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.lblSelectSTMFileDesc = new GalneVan.Tools.SysButton.SysLabel();
            this.lblSelectSTMFile = new GalneVan.Tools.SysButton.SysLabel();
            this.pnltxtSelectedFilePath = new GalneVan.Tools.SysPanel.SysPanel();
            this.txtSelectedFilePathEDB = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.pnlBrowse = new GalneVan.Tools.SysPanel.SysPanel();
            this.btnBrowseEDB = new GalneVan.Tools.SysButton.SysButton();
            this.pnlSelectFile = new GalneVan.Tools.SysPanel.SysPanel();
            this.lblSelectEDBFile = new GalneVan.Tools.SysButton.SysLabel();
            this.lblScanMode = new GalneVan.Tools.SysButton.SysLabel();
            this.pnlScanModes = new GalneVan.Tools.SysPanel.SysPanel();
            this.radioButton_Advance = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.radioButton_Quick = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.labelQuickModeDescription = new GalneVan.Tools.SysButton.SysLabel();
            this.labelAdvanceModeDescription = new GalneVan.Tools.SysButton.SysLabel();
            this.lblScanModeDesc = new GalneVan.Tools.SysButton.SysLabel();
            this.pnlScanModeOptions = new GalneVan.Tools.SysPanel.SysPanel();
            this.tableLayout_Main.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.tableLayout_Modes.SuspendLayout();
            this.sysPanel3.SuspendLayout();
            this.sysPanel2.SuspendLayout();
            this.sysPanel1.SuspendLayout();
            this.pnltxtSelectedFilePath.SuspendLayout();
            this.pnlBrowse.SuspendLayout();
            this.pnlSelectFile.SuspendLayout();
            this.pnlScanModes.SuspendLayout();
            this.pnlScanModeOptions.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayout_Main
            //
            this.tableLayout_Main.ColumnCount = 1;
            this.tableLayout_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayout_Main.Controls.Add(this.pnlHeader, 0, 0);
            this.tableLayout_Main.Controls.Add(this.pnlFooter, 0, 2);
            this.tableLayout_Main.Controls.Add(this.pnlBody, 0, 1);
            this.tableLayout_Main.Dock = DockStyle.Fill;
            this.tableLayout_Main.Location = new Point(0, 0);
            this.tableLayout_Main.Name = "tableLayout_Main";
            this.tableLayout_Main.RowCount = 3;
            this.tableLayout_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayout_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayout_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayout_Main.Size = new Size(543, 150);
            this.tableLayout_Main.TabIndex = 1;
            //
            // pnlHeader
            //
            this.pnlHeader.BackColor = Color.Transparent;
            this.pnlHeader.BackgroundImage = Properties.Resources.TitleBack;
            this.pnlHeader.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlHeader.Controls.Add(this.pictureBox1);
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Dock = DockStyle.Fill;
            this.pnlHeader.DoubleBuffer = false;
            this.pnlHeader.IsCurledEdge = false;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Margin = new Padding(0);
            this.pnlHeader.Movable = true;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlHeader.Size = new Size(543, 25);
            this.pnlHeader.TabIndex = 0;
            //
            // pictureBox1
            //
            this.pictureBox1.Anchor = AnchorStyles.None;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(5, 5);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(20, 15);
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            //
            // lblHeader
            //
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = Color.Transparent;
            this.lblHeader.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = Color.White;
            this.lblHeader.Location = new Point(24, 5);
            this.lblHeader.Movable = true;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(64, 15);
            this.lblHeader.TabIndex = 66;
            this.lblHeader.Text = "Select File";
            //
            // pnlFooter
            //
            this.pnlFooter.BackColor = Color.Transparent;
            this.pnlFooter.BackgroundImage = Properties.Resources.back3;
            this.pnlFooter.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Controls.Add(this.btnAddFile);
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.DoubleBuffer = false;
            this.pnlFooter.IsCurledEdge = false;
            this.pnlFooter.Location = new Point(0, 118);
            this.pnlFooter.Margin = new Padding(0);
            this.pnlFooter.Movable = false;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlFooter.Size = new Size(543, 32);
            this.pnlFooter.TabIndex = 1;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.BackColor = SystemColors.Control;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.MidnightBlue;
            this.btnCancel.Location = new Point(455, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnAddFile
            //
            this.btnAddFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAddFile.BackColor = SystemColors.Control;
            this.btnAddFile.FlatStyle = FlatStyle.Flat;
            this.btnAddFile.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAddFile.ForeColor = Color.MidnightBlue;
            this.btnAddFile.Location = new Point(367, 5);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new Size(75, 23);
            this.btnAddFile.TabIndex = 2;
            this.btnAddFile.Text = "Add";
            this.btnAddFile.UseVisualStyleBackColor = false;
            this.btnAddFile.Click += new EventHandler(this.btnAddFile_Click);
            //
            // pnlBody
            //
            this.pnlBody.BackColor = Color.FromArgb(228, 237, 254);
            this.tableLayout_Main.SetColumnSpan(this.pnlBody, 2);
            this.pnlBody.Controls.Add(this.tableLayout_Modes);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.DoubleBuffer = false;
            this.pnlBody.IsCurledEdge = false;
            this.pnlBody.Location = new Point(0, 25);
            this.pnlBody.Margin = new Padding(0);
            this.pnlBody.Movable = false;
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlBody.Size = new Size(543, 93);
            this.pnlBody.TabIndex = 2;
            //
            // tableLayout_Modes
            //
            this.tableLayout_Modes.ColumnCount = 3;
            this.tableLayout_Modes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.27027F));
            this.tableLayout_Modes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 79.72973F));
            this.tableLayout_Modes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99F));
            this.tableLayout_Modes.Controls.Add(this.sysPanel3, 2, 1);
            this.tableLayout_Modes.Controls.Add(this.sysPanel2, 1, 1);
            this.tableLayout_Modes.Controls.Add(this.sysPanel1, 0, 1);
            this.tableLayout_Modes.Controls.Add(this.pnltxtSelectedFilePath, 1, 0);
            this.tableLayout_Modes.Controls.Add(this.pnlScanModeOptions, 1, 2);
            this.tableLayout_Modes.Controls.Add(this.pnlBrowse, 2, 0);
            this.tableLayout_Modes.Controls.Add(this.pnlScanModes, 0, 2);
            this.tableLayout_Modes.Controls.Add(this.pnlSelectFile, 0, 0);
            this.tableLayout_Modes.Dock = DockStyle.Fill;
            this.tableLayout_Modes.Location = new Point(0, 0);
            this.tableLayout_Modes.Name = "tableLayout_Modes";
            this.tableLayout_Modes.RowCount = 3;
            this.tableLayout_Modes.RowStyles.Add(new RowStyle(SizeType.Percent, 51.89874F));
            this.tableLayout_Modes.RowStyles.Add(new RowStyle(SizeType.Percent, 48.10126F));
            this.tableLayout_Modes.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.tableLayout_Modes.Size = new Size(543, 93);
            this.tableLayout_Modes.TabIndex = 13;
            //
            // sysPanel3
            //
            this.sysPanel3.Controls.Add(this.btnBrowseSTM);
            this.sysPanel3.Dock = DockStyle.Fill;
            this.sysPanel3.DoubleBuffer = false;
            this.sysPanel3.IsCurledEdge = false;
            this.sysPanel3.Location = new Point(442, 47);
            this.sysPanel3.Margin = new Padding(0);
            this.sysPanel3.Movable = false;
            this.sysPanel3.Name = "sysPanel3";
            this.sysPanel3.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel3.Size = new Size(101, 44);
            this.sysPanel3.TabIndex = 15;
            //
            // btnBrowseSTM
            //
            this.btnBrowseSTM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowseSTM.BackColor = SystemColors.Control;
            this.btnBrowseSTM.FlatStyle = FlatStyle.Flat;
            this.btnBrowseSTM.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseSTM.ForeColor = Color.MidnightBlue;
            this.btnBrowseSTM.Location = new Point(12, 7);
            this.btnBrowseSTM.Name = "btnBrowseSTM";
            this.btnBrowseSTM.Size = new Size(75, 22);
            this.btnBrowseSTM.TabIndex = 2;
            this.btnBrowseSTM.Text = "Browse";
            this.btnBrowseSTM.UseVisualStyleBackColor = false;
            this.btnBrowseSTM.Click += new EventHandler(this.btnBrowseSTM_Click);
            //
            // sysPanel2
            //
            this.sysPanel2.Controls.Add(this.txtSelectedFilePathSTM);
            this.sysPanel2.Dock = DockStyle.Fill;
            this.sysPanel2.DoubleBuffer = false;
            this.sysPanel2.IsCurledEdge = false;
            this.sysPanel2.Location = new Point(89, 47);
            this.sysPanel2.Margin = new Padding(0);
            this.sysPanel2.Movable = false;
            this.sysPanel2.Name = "sysPanel2";
            this.sysPanel2.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel2.Size = new Size(353, 44);
            this.sysPanel2.TabIndex = 14;
            //
            // txtSelectedFilePathSTM
            //
            this.txtSelectedFilePathSTM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSelectedFilePathSTM.BackColor = Color.White;
            this.txtSelectedFilePathSTM.Location = new Point(3, 7);
            this.txtSelectedFilePathSTM.Name = "txtSelectedFilePathSTM";
            this.txtSelectedFilePathSTM.ReadOnly = true;
            this.txtSelectedFilePathSTM.Size = new Size(343, 22);
            this.txtSelectedFilePathSTM.TabIndex = 1;
            //
            // sysPanel1
            //
            this.sysPanel1.Controls.Add(this.lblSelectSTMFileDesc);
            this.sysPanel1.Controls.Add(this.lblSelectSTMFile);
            this.sysPanel1.Dock = DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new Point(0, 47);
            this.sysPanel1.Margin = new Padding(0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel1.Size = new Size(89, 44);
            this.sysPanel1.TabIndex = 13;
            //
            // lblSelectSTMFileDesc
            //
            this.lblSelectSTMFileDesc.AutoSize = true;
            this.lblSelectSTMFileDesc.ForeColor = Color.Red;
            this.lblSelectSTMFileDesc.Location = new Point(9, 24);
            this.lblSelectSTMFileDesc.Movable = false;
            this.lblSelectSTMFileDesc.Name = "lblSelectSTMFileDesc";
            this.lblSelectSTMFileDesc.Size = new Size(76, 13);
            this.lblSelectSTMFileDesc.TabIndex = 2;
            this.lblSelectSTMFileDesc.Text = "(If applicable)";
            //
            // lblSelectSTMFile
            //
            this.lblSelectSTMFile.Anchor = AnchorStyles.Right;
            this.lblSelectSTMFile.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectSTMFile.ForeColor = Color.MidnightBlue;
            this.lblSelectSTMFile.Location = new Point(12, 8);
            this.lblSelectSTMFile.Movable = false;
            this.lblSelectSTMFile.Name = "lblSelectSTMFile";
            this.lblSelectSTMFile.Size = new Size(73, 19);
            this.lblSelectSTMFile.TabIndex = 8;
            this.lblSelectSTMFile.Text = "STM File     :";
            this.lblSelectSTMFile.TextAlign = ContentAlignment.MiddleLeft;
            //
            // pnltxtSelectedFilePath
            //
            this.pnltxtSelectedFilePath.Controls.Add(this.txtSelectedFilePathEDB);
            this.pnltxtSelectedFilePath.Dock = DockStyle.Fill;
            this.pnltxtSelectedFilePath.DoubleBuffer = false;
            this.pnltxtSelectedFilePath.IsCurledEdge = false;
            this.pnltxtSelectedFilePath.Location = new Point(89, 0);
            this.pnltxtSelectedFilePath.Margin = new Padding(0);
            this.pnltxtSelectedFilePath.Movable = false;
            this.pnltxtSelectedFilePath.Name = "pnltxtSelectedFilePath";
            this.pnltxtSelectedFilePath.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnltxtSelectedFilePath.Size = new Size(353, 47);
            this.pnltxtSelectedFilePath.TabIndex = 11;
            //
            // txtSelectedFilePathEDB
            //
            this.txtSelectedFilePathEDB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSelectedFilePathEDB.BackColor = Color.White;
            this.txtSelectedFilePathEDB.Location = new Point(3, 13);
            this.txtSelectedFilePathEDB.Name = "txtSelectedFilePathEDB";
            this.txtSelectedFilePathEDB.ReadOnly = true;
            this.txtSelectedFilePathEDB.Size = new Size(343, 22);
            this.txtSelectedFilePathEDB.TabIndex = 1;
            //
            // pnlBrowse
            //
            this.pnlBrowse.Controls.Add(this.btnBrowseEDB);
            this.pnlBrowse.Dock = DockStyle.Fill;
            this.pnlBrowse.DoubleBuffer = false;
            this.pnlBrowse.IsCurledEdge = false;
            this.pnlBrowse.Location = new Point(442, 0);
            this.pnlBrowse.Margin = new Padding(0);
            this.pnlBrowse.Movable = false;
            this.pnlBrowse.Name = "pnlBrowse";
            this.pnlBrowse.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlBrowse.Size = new Size(101, 47);
            this.pnlBrowse.TabIndex = 10;
            //
            // btnBrowseEDB
            //
            this.btnBrowseEDB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowseEDB.BackColor = SystemColors.Control;
            this.btnBrowseEDB.FlatStyle = FlatStyle.Flat;
            this.btnBrowseEDB.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseEDB.ForeColor = Color.MidnightBlue;
            this.btnBrowseEDB.Location = new Point(12, 13);
            this.btnBrowseEDB.Name = "btnBrowseEDB";
            this.btnBrowseEDB.Size = new Size(75, 22);
            this.btnBrowseEDB.TabIndex = 2;
            this.btnBrowseEDB.Text = "Browse";
            this.btnBrowseEDB.UseVisualStyleBackColor = false;
            this.btnBrowseEDB.Click += new EventHandler(this.btnBrowse_Click);
            //
            // pnlSelectFile
            //
            this.pnlSelectFile.Controls.Add(this.lblSelectEDBFile);
            this.pnlSelectFile.Dock = DockStyle.Fill;
            this.pnlSelectFile.DoubleBuffer = false;
            this.pnlSelectFile.IsCurledEdge = false;
            this.pnlSelectFile.Location = new Point(0, 0);
            this.pnlSelectFile.Margin = new Padding(0);
            this.pnlSelectFile.Movable = false;
            this.pnlSelectFile.Name = "pnlSelectFile";
            this.pnlSelectFile.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlSelectFile.Size = new Size(89, 47);
            this.pnlSelectFile.TabIndex = 0;
            //
            // lblSelectEDBFile
            //
            this.lblSelectEDBFile.Anchor = AnchorStyles.Right;
            this.lblSelectEDBFile.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectEDBFile.ForeColor = Color.MidnightBlue;
            this.lblSelectEDBFile.Location = new Point(12, 15);
            this.lblSelectEDBFile.Movable = false;
            this.lblSelectEDBFile.Name = "lblSelectEDBFile";
            this.lblSelectEDBFile.Size = new Size(73, 19);
            this.lblSelectEDBFile.TabIndex = 8;
            this.lblSelectEDBFile.Text = "EDB File      :";
            this.lblSelectEDBFile.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblScanMode
            //
            this.lblScanMode.Anchor = AnchorStyles.Right;
            this.lblScanMode.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblScanMode.ForeColor = Color.MidnightBlue;
            this.lblScanMode.Location = new Point(12, -14);
            this.lblScanMode.Movable = false;
            this.lblScanMode.Name = "lblScanMode";
            this.lblScanMode.Size = new Size(73, 19);
            this.lblScanMode.TabIndex = 3;
            this.lblScanMode.Text = "Scan Mode :";
            this.lblScanMode.Visible = false;
            //
            // pnlScanModes
            //
            this.pnlScanModes.Controls.Add(this.lblScanMode);
            this.pnlScanModes.Dock = DockStyle.Fill;
            this.pnlScanModes.DoubleBuffer = false;
            this.pnlScanModes.IsCurledEdge = false;
            this.pnlScanModes.Location = new Point(0, 91);
            this.pnlScanModes.Margin = new Padding(0);
            this.pnlScanModes.Movable = false;
            this.pnlScanModes.Name = "pnlScanModes";
            this.pnlScanModes.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlScanModes.Size = new Size(89, 2);
            this.pnlScanModes.TabIndex = 12;
            //
            // radioButton_Advance
            //
            this.radioButton_Advance.AutoSize = true;
            this.radioButton_Advance.Location = new Point(171, 6);
            this.radioButton_Advance.Name = "radioButton_Advance";
            this.radioButton_Advance.Size = new Size(68, 17);
            this.radioButton_Advance.TabIndex = 7;
            this.radioButton_Advance.Text = "Advance";
            this.radioButton_Advance.UseVisualStyleBackColor = true;
            this.radioButton_Advance.Visible = false;
            this.radioButton_Advance.CheckedChanged += new EventHandler(this.radioButton_Advance_CheckedChanged);
            //
            // radioButton_Quick
            //
            this.radioButton_Quick.AutoSize = true;
            this.radioButton_Quick.Checked = true;
            this.radioButton_Quick.Location = new Point(12, 6);
            this.radioButton_Quick.Name = "radioButton_Quick";
            this.radioButton_Quick.Size = new Size(55, 17);
            this.radioButton_Quick.TabIndex = 6;
            this.radioButton_Quick.TabStop = true;
            this.radioButton_Quick.Text = "Quick";
            this.radioButton_Quick.UseVisualStyleBackColor = true;
            this.radioButton_Quick.Visible = false;
            this.radioButton_Quick.CheckedChanged += new EventHandler(this.radioButton_Quick_CheckedChanged);
            //
            // labelQuickModeDescription
            //
            this.labelQuickModeDescription.AutoSize = true;
            this.labelQuickModeDescription.ForeColor = Color.MediumBlue;
            this.labelQuickModeDescription.Location = new Point(79, 6);
            this.labelQuickModeDescription.Movable = false;
            this.labelQuickModeDescription.Name = "labelQuickModeDescription";
            this.labelQuickModeDescription.Size = new Size(0, 13);
            this.labelQuickModeDescription.TabIndex = 14;
            this.labelQuickModeDescription.TextAlign = ContentAlignment.MiddleRight;
            //
            // labelAdvanceModeDescription
            //
            this.labelAdvanceModeDescription.AutoSize = true;
            this.labelAdvanceModeDescription.ForeColor = Color.MediumBlue;
            this.labelAdvanceModeDescription.Location = new Point(79, 30);
            this.labelAdvanceModeDescription.Movable = false;
            this.labelAdvanceModeDescription.Name = "labelAdvanceModeDescription";
            this.labelAdvanceModeDescription.Size = new Size(0, 13);
            this.labelAdvanceModeDescription.TabIndex = 15;
            this.labelAdvanceModeDescription.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblScanModeDesc
            //
            this.lblScanModeDesc.AutoSize = true;
            this.lblScanModeDesc.Location = new Point(12, 27);
            this.lblScanModeDesc.Movable = false;
            this.lblScanModeDesc.Name = "lblScanModeDesc";
            this.lblScanModeDesc.Size = new Size(55, 13);
            this.lblScanModeDesc.TabIndex = 16;
            this.lblScanModeDesc.Text = "sysLabel1";
            this.lblScanModeDesc.Visible = false;
            //
            // pnlScanModeOptions
            //
            this.pnlScanModeOptions.Controls.Add(this.lblScanModeDesc);
            this.pnlScanModeOptions.Controls.Add(this.labelAdvanceModeDescription);
            this.pnlScanModeOptions.Controls.Add(this.labelQuickModeDescription);
            this.pnlScanModeOptions.Controls.Add(this.radioButton_Quick);
            this.pnlScanModeOptions.Controls.Add(this.radioButton_Advance);
            this.pnlScanModeOptions.Dock = DockStyle.Fill;
            this.pnlScanModeOptions.DoubleBuffer = false;
            this.pnlScanModeOptions.IsCurledEdge = false;
            this.pnlScanModeOptions.Location = new Point(89, 91);
            this.pnlScanModeOptions.Margin = new Padding(0);
            this.pnlScanModeOptions.Movable = false;
            this.pnlScanModeOptions.Name = "pnlScanModeOptions";
            this.pnlScanModeOptions.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.pnlScanModeOptions.Size = new Size(353, 2);
            this.pnlScanModeOptions.TabIndex = 10;
            //
            // AddFileViewWithSTMWithoutMode
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(543, 150);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayout_Main);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = CLASS_NAME;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.tableLayout_Main.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.tableLayout_Modes.ResumeLayout(false);
            this.sysPanel3.ResumeLayout(false);
            this.sysPanel2.ResumeLayout(false);
            this.sysPanel2.PerformLayout();
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel1.PerformLayout();
            this.pnltxtSelectedFilePath.ResumeLayout(false);
            this.pnltxtSelectedFilePath.PerformLayout();
            this.pnlBrowse.ResumeLayout(false);
            this.pnlSelectFile.ResumeLayout(false);
            this.pnlScanModes.ResumeLayout(false);
            this.pnlScanModeOptions.ResumeLayout(false);
            this.pnlScanModeOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
