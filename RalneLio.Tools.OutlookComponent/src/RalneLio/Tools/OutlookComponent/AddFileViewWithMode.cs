/*
 * A WinForms dialog for picking a file and choosing a quick or advance scan mode. The constructor
 * builds the controls, then creates the presenter, has it initialize the control labels, and
 * registers control events. Browse, Add and Cancel clicks go to the presenter. Add first checks
 * the chosen path and records the mode. The addFileSelected and addFileCanceled flags tell the
 * closing handler whether the dialog ended without Add or Cancel; in that case it runs the cancel
 * path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using TORTEZA.MailExaminerCommon;
using RalneLio.Tools.OutlookComponent.Properties;
using GalneVan.Tools;

namespace RalneLio.Tools.OutlookComponent
{
	public class AddFileViewWithMode : AddFileView
	{
		/// <summary>
		/// Created in Init; every button handler depends on it, so it stays null if its
		/// construction throws there.
		/// </summary>
		private AddFileViewWithModePresenter m_AddFilePresenter;

		private string selectedFilePath;

		/// <summary>
		/// Read by the FormClosing handler. Once true, a later close skips the cancel path.
		/// </summary>
		private bool addFileCanceled = false;

		private bool addFileSelected = false;

		private ScanType selectedScanMode;

		private IContainer components = null;

		private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel tableLayout_Main;

		private GalneVan.Tools.SysPanel.SysPanel pnlFooter;

		private GalneVan.Tools.SysButton.SysButton btnCancel;

		private GalneVan.Tools.SysButton.SysButton btnAddFile;

		private GalneVan.Tools.SysPanel.SysPanel pnlBody;

		private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel tableLayout_Body;

		private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel tableLayout_Modes;

		private GalneVan.Tools.SysPanel.SysPanel pnlBrowse;

		private GalneVan.Tools.SysButton.SysButton btnBrowse;

		private GalneVan.Tools.SysPanel.SysPanel pnlSelectFile;

		private GalneVan.Tools.SysButton.SysLabel lblSelectFile;

		private GalneVan.Tools.SysPanel.SysPanel pnltxtSelectedFilePath;

		private GalneVan.Tools.SysTableLayout.SysTextBox txtSelectedFilePath;

		private GalneVan.Tools.SysPanel.SysPanel pnlScanModeOptions;

		private GalneVan.Tools.SysButton.SysLabel labelAdvanceModeDescription;

		private GalneVan.Tools.SysButton.SysLabel labelQuickModeDescription;

		private GalneVan.Tools.SysRadioButton.SysRadioButton radioButton_Quick;

		private GalneVan.Tools.SysRadioButton.SysRadioButton radioButton_Advance;

		private GalneVan.Tools.SysPanel.SysPanel pnlScanModes;

		private GalneVan.Tools.SysButton.SysLabel lblScanMode;

		private GalneVan.Tools.SysPanel.SysPanel pnlHeader;

		private GalneVan.Tools.SysButton.SysLabel lblHeader;

		private GalneVan.Tools.SysPictureBox.SysPictureBox pictureBox1;

		internal GalneVan.Tools.SysButton.SysLabel sysScanDescription;

		internal string LabelHeaderText
		{
			set
			{
				this.lblHeader.Text = value;
			}
		}

		internal string LabelSelectFileText
		{
			set
			{
				this.lblSelectFile.Text = value;
			}
		}

		internal string BtnBrowseText
		{
			set
			{
				this.btnBrowse.Text = value;
			}
		}

		internal string LabelScanModeText
		{
			set
			{
				this.lblScanMode.Text = value;
			}
		}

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

		/// <summary>
		/// The setter updates both the read-only textbox and the field. Add validates the textbox
		/// text, so a path only counts as chosen once it goes through this setter.
		/// </summary>
		internal string SelectedFilePath
		{
			get
			{
				return this.selectedFilePath;
			}
			set
			{
				this.txtSelectedFilePath.Text = value;
				this.selectedFilePath = value;
			}
		}

		/// <summary>
		/// Setting this closes the form. The flag is stored before Close, so FormClosing already
		/// sees it and does not run the cancel path.
		/// </summary>
		internal bool AddFileCanceled
		{
			get
			{
				return this.addFileCanceled;
			}
			set
			{
				this.addFileCanceled = value;
				this.Close();
			}
		}

		internal bool AddFileSelected
		{
			get
			{
				return this.addFileSelected;
			}
			set
			{
				this.addFileSelected = value;
			}
		}

		internal ScanType SelectedScanMode
		{
			get
			{
				return this.selectedScanMode;
			}
			set
			{
				this.selectedScanMode = value;
			}
		}

		public AddFileViewWithMode()
		{
			this.InitializeComponent();
			// Init runs after InitializeComponent because it walks this.Controls and uses the
			// labels and buttons the designer creates.
			this.Init();
		}

		private void Init()
		{
			try
			{
				this.m_AddFilePresenter = new AddFileViewWithModePresenter(this);
				this.m_AddFilePresenter.InitializeControlLabelsFromResourceFile();
				this.RegisterControlEvents(this.Controls);
			}
			catch (Exception ex)
			{
				// Failures are logged and swallowed, so the dialog still opens with the designer's
				// default texts.
				AddFileView.m_LogObj.LogError("AddFileViewWithMode", "Init", ex);
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			try
			{
				this.m_AddFilePresenter.btnBrowse_Click();
			}
			catch (Exception ex)
			{
				AddFileView.m_LogObj.LogError("AddFileViewWithMode", "btnBrowse_Click", ex);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.m_AddFilePresenter.btnCancel_Click();
				// Closing raises FormClosing. If neither flag is set by then, that handler calls
				// this method again.
				this.Close();
			}
			catch (Exception ex)
			{
				AddFileView.m_LogObj.LogError("AddFileViewWithMode", "btnCancel_Click", ex);
			}
		}

		private void btnAddFile_Click(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(this.txtSelectedFilePath.Text))
				{
					// With an empty path the alert is shown and the dialog stays open.
					SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_FILEPATH_EMPTY, Choice.OK, IconType.Information);
				}
				else if (!string.IsNullOrEmpty(Common.Strings.ScanFileExt) && Path.GetExtension(this.txtSelectedFilePath.Text.ToLower()) != Common.Strings.ScanFileExt.ToLower())
				{
					// Only checked when ScanFileExt is non-empty. Path.GetExtension includes the
					// dot and both sides are lowercased. For example, "C:\x\A.DAT" gives ".dat",
					// which matches ".dat" or ".DAT" but not "dat".
					SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_PROPER_FILE_SCAN, Choice.OK, IconType.Information);
				}
				else
				{
					// If neither radio is checked, SelectedScanMode keeps its earlier value. The
					// designer checks Quick by default.
					if (this.radioButton_Quick.Checked)
					{
						this.SelectedScanMode = ScanType.Quick;
					}
					else if (this.radioButton_Advance.Checked)
					{
						this.SelectedScanMode = ScanType.Advance;
					}
					// Set before calling the presenter, so any close that follows does not take
					// the cancel path.
					this.addFileSelected = true;
					this.m_AddFilePresenter.btnAddFile_Click();
				}
			}
			catch (Exception ex)
			{
				AddFileView.m_LogObj.LogError("AddFileViewWithMode", "btnAddFile_Click", ex);
			}
		}

		private void radioButton_Quick_CheckedChanged(object sender, EventArgs e)
		{
			// The designer checks Quick before attaching this handler, so the handler does not run
			// during construction. The description keeps its designer text until the user changes
			// the selection.
			this.sysScanDescription.Text = Common.Message.QUICKSCANMODEDESC;
		}

		private void radioButton_Advance_CheckedChanged(object sender, EventArgs e)
		{
			this.sysScanDescription.Text = Common.Message.ADVANCESCANMODE;
		}

		private void AddFileViewWithMode_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Routes any close that is neither Add nor Cancel, such as a close from code, through
			// the cancel handler.
			if (!this.addFileSelected && !this.addFileCanceled)
			{
				this.btnCancel_Click(null, null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The main table has a 25 px header, a body that fills the rest, and a 32 px footer. The
		/// mode table gives the browse column a fixed 100 px and splits the rest 20/80: 531 - 100 =
		/// 431, which gives roughly 86 and 344.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AddFileViewWithMode));
			this.tableLayout_Main = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
			this.pnlHeader = new GalneVan.Tools.SysPanel.SysPanel();
			this.pictureBox1 = new GalneVan.Tools.SysPictureBox.SysPictureBox();
			this.lblHeader = new GalneVan.Tools.SysButton.SysLabel();
			this.pnlFooter = new GalneVan.Tools.SysPanel.SysPanel();
			this.btnCancel = new GalneVan.Tools.SysButton.SysButton();
			this.btnAddFile = new GalneVan.Tools.SysButton.SysButton();
			this.pnlBody = new GalneVan.Tools.SysPanel.SysPanel();
			this.tableLayout_Body = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
			this.tableLayout_Modes = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
			this.pnlBrowse = new GalneVan.Tools.SysPanel.SysPanel();
			this.btnBrowse = new GalneVan.Tools.SysButton.SysButton();
			this.pnlSelectFile = new GalneVan.Tools.SysPanel.SysPanel();
			this.lblSelectFile = new GalneVan.Tools.SysButton.SysLabel();
			this.pnltxtSelectedFilePath = new GalneVan.Tools.SysPanel.SysPanel();
			this.txtSelectedFilePath = new GalneVan.Tools.SysTableLayout.SysTextBox();
			this.pnlScanModeOptions = new GalneVan.Tools.SysPanel.SysPanel();
			this.sysScanDescription = new GalneVan.Tools.SysButton.SysLabel();
			this.labelAdvanceModeDescription = new GalneVan.Tools.SysButton.SysLabel();
			this.labelQuickModeDescription = new GalneVan.Tools.SysButton.SysLabel();
			this.radioButton_Quick = new GalneVan.Tools.SysRadioButton.SysRadioButton();
			this.radioButton_Advance = new GalneVan.Tools.SysRadioButton.SysRadioButton();
			this.pnlScanModes = new GalneVan.Tools.SysPanel.SysPanel();
			this.lblScanMode = new GalneVan.Tools.SysButton.SysLabel();
			this.tableLayout_Main.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.pnlFooter.SuspendLayout();
			this.pnlBody.SuspendLayout();
			this.tableLayout_Body.SuspendLayout();
			this.tableLayout_Modes.SuspendLayout();
			this.pnlBrowse.SuspendLayout();
			this.pnlSelectFile.SuspendLayout();
			this.pnltxtSelectedFilePath.SuspendLayout();
			this.pnlScanModeOptions.SuspendLayout();
			this.pnlScanModes.SuspendLayout();
			this.SuspendLayout();
			this.tableLayout_Main.ColumnCount = 1;
			this.tableLayout_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayout_Main.Controls.Add(this.pnlHeader, 0, 0);
			this.tableLayout_Main.Controls.Add(this.pnlFooter, 0, 2);
			this.tableLayout_Main.Controls.Add(this.pnlBody, 0, 1);
			this.tableLayout_Main.Dock = DockStyle.Fill;
			this.tableLayout_Main.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Main.Name = "tableLayout_Main";
			this.tableLayout_Main.RowCount = 3;
			this.tableLayout_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
			this.tableLayout_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayout_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
			this.tableLayout_Main.Size = new System.Drawing.Size(531, 157);
			this.tableLayout_Main.TabIndex = 1;
			this.pnlHeader.BackColor = Color.Transparent;
			this.pnlHeader.BackgroundImage = Resources.TitleBack;
			this.pnlHeader.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlHeader.Controls.Add(this.pictureBox1);
			this.pnlHeader.Controls.Add(this.lblHeader);
			this.pnlHeader.Dock = DockStyle.Fill;
			this.pnlHeader.DoubleBuffer = false;
			this.pnlHeader.IsCurledEdge = false;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Margin = new Padding(0);
			this.pnlHeader.Movable = true;
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
			this.pnlHeader.Size = new System.Drawing.Size(531, 25);
			this.pnlHeader.TabIndex = 0;
			this.pictureBox1.Cursor = Cursors.Default;
			this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new System.Drawing.Point(4, 6);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 15);
			this.pictureBox1.TabIndex = 67;
			this.pictureBox1.TabStop = false;
			this.lblHeader.AutoSize = true;
			this.lblHeader.BackColor = Color.Transparent;
			this.lblHeader.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblHeader.ForeColor = Color.White;
			this.lblHeader.Location = new System.Drawing.Point(23, 5);
			this.lblHeader.Movable = true;
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(78, 20);
			this.lblHeader.TabIndex = 66;
			this.lblHeader.Text = "Select File";
			this.pnlFooter.BackColor = Color.Transparent;
			this.pnlFooter.BackgroundImage = Resources.back3;
			this.pnlFooter.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlFooter.Controls.Add(this.btnCancel);
			this.pnlFooter.Controls.Add(this.btnAddFile);
			this.pnlFooter.Dock = DockStyle.Fill;
			this.pnlFooter.DoubleBuffer = false;
			this.pnlFooter.IsCurledEdge = false;
			this.pnlFooter.Location = new System.Drawing.Point(0, 125);
			this.pnlFooter.Margin = new Padding(0);
			this.pnlFooter.Movable = false;
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
			this.pnlFooter.Size = new System.Drawing.Size(531, 32);
			this.pnlFooter.TabIndex = 1;
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.BackColor = SystemColors.Control;
			this.btnCancel.FlatStyle = FlatStyle.Flat;
			this.btnCancel.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.btnCancel.ForeColor = Color.MidnightBlue;
			this.btnCancel.Location = new System.Drawing.Point(444, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseCompatibleTextRendering = true;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(btnCancel_Click);
			this.btnAddFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnAddFile.BackColor = SystemColors.Control;
			this.btnAddFile.FlatStyle = FlatStyle.Flat;
			this.btnAddFile.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.btnAddFile.ForeColor = Color.MidnightBlue;
			this.btnAddFile.Location = new System.Drawing.Point(357, 5);
			this.btnAddFile.Name = "btnAddFile";
			this.btnAddFile.Size = new System.Drawing.Size(75, 23);
			this.btnAddFile.TabIndex = 2;
			this.btnAddFile.Text = "Add";
			this.btnAddFile.UseCompatibleTextRendering = true;
			this.btnAddFile.UseVisualStyleBackColor = false;
			this.btnAddFile.Click += new EventHandler(btnAddFile_Click);
			this.pnlBody.BackColor = Color.FromArgb(228, 237, 254);
			this.tableLayout_Main.SetColumnSpan(this.pnlBody, 2);
			this.pnlBody.Controls.Add(this.tableLayout_Body);
			this.pnlBody.Dock = DockStyle.Fill;
			this.pnlBody.DoubleBuffer = false;
			this.pnlBody.IsCurledEdge = false;
			this.pnlBody.Location = new System.Drawing.Point(0, 25);
			this.pnlBody.Margin = new Padding(0);
			this.pnlBody.Movable = false;
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
			this.pnlBody.Size = new System.Drawing.Size(531, 100);
			this.pnlBody.TabIndex = 2;
			this.tableLayout_Body.ColumnCount = 1;
			this.tableLayout_Body.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayout_Body.Controls.Add(this.tableLayout_Modes, 0, 1);
			this.tableLayout_Body.Dock = DockStyle.Fill;
			this.tableLayout_Body.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Body.Name = "tableLayout_Body";
			this.tableLayout_Body.RowCount = 2;
			this.tableLayout_Body.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayout_Body.RowStyles.Add(new RowStyle(SizeType.Absolute, 99f));
			this.tableLayout_Body.Size = new System.Drawing.Size(531, 100);
			this.tableLayout_Body.TabIndex = 9;
			this.tableLayout_Modes.ColumnCount = 3;
			this.tableLayout_Modes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.04831f));
			this.tableLayout_Modes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 79.95169f));
			this.tableLayout_Modes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.tableLayout_Modes.Controls.Add(this.pnlBrowse, 2, 0);
			this.tableLayout_Modes.Controls.Add(this.pnlSelectFile, 0, 0);
			this.tableLayout_Modes.Controls.Add(this.pnltxtSelectedFilePath, 1, 0);
			this.tableLayout_Modes.Controls.Add(this.pnlScanModeOptions, 1, 1);
			this.tableLayout_Modes.Controls.Add(this.pnlScanModes, 0, 1);
			this.tableLayout_Modes.Dock = DockStyle.Fill;
			this.tableLayout_Modes.Location = new System.Drawing.Point(0, 1);
			this.tableLayout_Modes.Margin = new Padding(0);
			this.tableLayout_Modes.Name = "tableLayout_Modes";
			this.tableLayout_Modes.RowCount = 2;
			this.tableLayout_Modes.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayout_Modes.RowStyles.Add(new RowStyle(SizeType.Absolute, 46f));
			this.tableLayout_Modes.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayout_Modes.Size = new System.Drawing.Size(531, 99);
			this.tableLayout_Modes.TabIndex = 1;
			this.pnlBrowse.Controls.Add(this.btnBrowse);
			this.pnlBrowse.Dock = DockStyle.Fill;
			this.pnlBrowse.DoubleBuffer = false;
			this.pnlBrowse.IsCurledEdge = false;
			this.pnlBrowse.Location = new System.Drawing.Point(430, 0);
			this.pnlBrowse.Margin = new Padding(0);
			this.pnlBrowse.Movable = false;
			this.pnlBrowse.Name = "pnlBrowse";
			this.pnlBrowse.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
			this.pnlBrowse.Size = new System.Drawing.Size(101, 53);
			this.pnlBrowse.TabIndex = 10;
			this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnBrowse.BackColor = SystemColors.Control;
			this.btnBrowse.FlatStyle = FlatStyle.Flat;
			this.btnBrowse.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.btnBrowse.ForeColor = Color.MidnightBlue;
			this.btnBrowse.Location = new System.Drawing.Point(14, 15);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.UseCompatibleTextRendering = true;
			this.btnBrowse.UseVisualStyleBackColor = false;
			this.btnBrowse.Click += new EventHandler(btnBrowse_Click);
			this.pnlSelectFile.Controls.Add(this.lblSelectFile);
			this.pnlSelectFile.Dock = DockStyle.Fill;
			this.pnlSelectFile.DoubleBuffer = false;
			this.pnlSelectFile.IsCurledEdge = false;
			this.pnlSelectFile.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectFile.Margin = new Padding(0);
			this.pnlSelectFile.Movable = false;
			this.pnlSelectFile.Name = "pnlSelectFile";
			this.pnlSelectFile.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
			this.pnlSelectFile.Size = new System.Drawing.Size(86, 53);
			this.pnlSelectFile.TabIndex = 0;
			this.lblSelectFile.Anchor = AnchorStyles.Right;
			this.lblSelectFile.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblSelectFile.ForeColor = Color.MidnightBlue;
			this.lblSelectFile.Location = new System.Drawing.Point(4, 15);
			this.lblSelectFile.Movable = false;
			this.lblSelectFile.Name = "lblSelectFile";
			this.lblSelectFile.Size = new System.Drawing.Size(79, 23);
			this.lblSelectFile.TabIndex = 8;
			this.lblSelectFile.Text = "Select File  :";
			this.lblSelectFile.TextAlign = ContentAlignment.MiddleRight;
			this.pnltxtSelectedFilePath.Controls.Add(this.txtSelectedFilePath);
			this.pnltxtSelectedFilePath.Dock = DockStyle.Fill;
			this.pnltxtSelectedFilePath.DoubleBuffer = false;
			this.pnltxtSelectedFilePath.IsCurledEdge = false;
			this.pnltxtSelectedFilePath.Location = new System.Drawing.Point(86, 0);
			this.pnltxtSelectedFilePath.Margin = new Padding(0);
			this.pnltxtSelectedFilePath.Movable = false;
			this.pnltxtSelectedFilePath.Name = "pnltxtSelectedFilePath";
			this.pnltxtSelectedFilePath.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
			this.pnltxtSelectedFilePath.Size = new System.Drawing.Size(344, 53);
			this.pnltxtSelectedFilePath.TabIndex = 11;
			this.txtSelectedFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.txtSelectedFilePath.BackColor = Color.White;
			this.txtSelectedFilePath.Location = new System.Drawing.Point(3, 16);
			this.txtSelectedFilePath.Name = "txtSelectedFilePath";
			this.txtSelectedFilePath.ReadOnly = true;
			this.txtSelectedFilePath.Size = new System.Drawing.Size(337, 26);
			this.txtSelectedFilePath.TabIndex = 1;
			this.tableLayout_Modes.SetColumnSpan(this.pnlScanModeOptions, 2);
			this.pnlScanModeOptions.Controls.Add(this.sysScanDescription);
			this.pnlScanModeOptions.Controls.Add(this.labelAdvanceModeDescription);
			this.pnlScanModeOptions.Controls.Add(this.labelQuickModeDescription);
			this.pnlScanModeOptions.Controls.Add(this.radioButton_Quick);
			this.pnlScanModeOptions.Controls.Add(this.radioButton_Advance);
			this.pnlScanModeOptions.Dock = DockStyle.Fill;
			this.pnlScanModeOptions.DoubleBuffer = false;
			this.pnlScanModeOptions.IsCurledEdge = false;
			this.pnlScanModeOptions.Location = new System.Drawing.Point(86, 53);
			this.pnlScanModeOptions.Margin = new Padding(0);
			this.pnlScanModeOptions.Movable = false;
			this.pnlScanModeOptions.Name = "pnlScanModeOptions";
			this.pnlScanModeOptions.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
			this.pnlScanModeOptions.Size = new System.Drawing.Size(445, 46);
			this.pnlScanModeOptions.TabIndex = 10;
			this.sysScanDescription.AutoSize = true;
			this.sysScanDescription.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.sysScanDescription.ForeColor = Color.MidnightBlue;
			this.sysScanDescription.Location = new System.Drawing.Point(0, 29);
			this.sysScanDescription.Movable = false;
			this.sysScanDescription.Name = "sysScanDescription";
			this.sysScanDescription.Size = new System.Drawing.Size(67, 17);
			this.sysScanDescription.TabIndex = 16;
			this.sysScanDescription.Text = "sysLabel1";
			this.labelAdvanceModeDescription.AutoSize = true;
			this.labelAdvanceModeDescription.ForeColor = Color.MediumBlue;
			this.labelAdvanceModeDescription.Location = new System.Drawing.Point(79, 30);
			this.labelAdvanceModeDescription.Movable = false;
			this.labelAdvanceModeDescription.Name = "labelAdvanceModeDescription";
			this.labelAdvanceModeDescription.Size = new System.Drawing.Size(0, 19);
			this.labelAdvanceModeDescription.TabIndex = 15;
			this.labelAdvanceModeDescription.TextAlign = ContentAlignment.MiddleRight;
			this.labelQuickModeDescription.AutoSize = true;
			this.labelQuickModeDescription.ForeColor = Color.MediumBlue;
			this.labelQuickModeDescription.Location = new System.Drawing.Point(79, 6);
			this.labelQuickModeDescription.Movable = false;
			this.labelQuickModeDescription.Name = "labelQuickModeDescription";
			this.labelQuickModeDescription.Size = new System.Drawing.Size(0, 19);
			this.labelQuickModeDescription.TabIndex = 14;
			this.labelQuickModeDescription.TextAlign = ContentAlignment.MiddleRight;
			this.radioButton_Quick.AutoSize = true;
			this.radioButton_Quick.Checked = true;
			this.radioButton_Quick.Location = new System.Drawing.Point(2, 5);
			this.radioButton_Quick.Name = "radioButton_Quick";
			this.radioButton_Quick.Size = new System.Drawing.Size(65, 23);
			this.radioButton_Quick.TabIndex = 6;
			this.radioButton_Quick.TabStop = true;
			this.radioButton_Quick.Text = "Quick";
			this.radioButton_Quick.UseVisualStyleBackColor = true;
			this.radioButton_Quick.CheckedChanged += new EventHandler(radioButton_Quick_CheckedChanged);
			this.radioButton_Advance.AutoSize = true;
			this.radioButton_Advance.Location = new System.Drawing.Point(146, 6);
			this.radioButton_Advance.Name = "radioButton_Advance";
			this.radioButton_Advance.Size = new System.Drawing.Size(82, 23);
			this.radioButton_Advance.TabIndex = 7;
			this.radioButton_Advance.Text = "Advance";
			this.radioButton_Advance.UseVisualStyleBackColor = true;
			this.radioButton_Advance.CheckedChanged += new EventHandler(radioButton_Advance_CheckedChanged);
			this.pnlScanModes.Controls.Add(this.lblScanMode);
			this.pnlScanModes.Dock = DockStyle.Fill;
			this.pnlScanModes.DoubleBuffer = false;
			this.pnlScanModes.IsCurledEdge = false;
			this.pnlScanModes.Location = new System.Drawing.Point(0, 53);
			this.pnlScanModes.Margin = new Padding(0);
			this.pnlScanModes.Movable = false;
			this.pnlScanModes.Name = "pnlScanModes";
			this.pnlScanModes.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
			this.pnlScanModes.Size = new System.Drawing.Size(86, 46);
			this.pnlScanModes.TabIndex = 12;
			this.lblScanMode.Anchor = AnchorStyles.Right;
			this.lblScanMode.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblScanMode.ForeColor = Color.MidnightBlue;
			this.lblScanMode.Location = new System.Drawing.Point(10, 6);
			this.lblScanMode.Movable = false;
			this.lblScanMode.Name = "lblScanMode";
			this.lblScanMode.Size = new System.Drawing.Size(80, 23);
			this.lblScanMode.TabIndex = 3;
			this.lblScanMode.Text = "Scan Mode :";
			base.AutoScaleDimensions = new SizeF(8f, 19f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(531, 157);
			base.ControlBox = false;
			this.Controls.Add(this.tableLayout_Main);
			this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = "AddFileViewWithMode";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "";
			this.FormClosing += new FormClosingEventHandler(AddFileViewWithMode_FormClosing);
			this.tableLayout_Main.ResumeLayout(false);
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.pnlFooter.ResumeLayout(false);
			this.pnlBody.ResumeLayout(false);
			this.tableLayout_Body.ResumeLayout(false);
			this.tableLayout_Modes.ResumeLayout(false);
			this.pnlBrowse.ResumeLayout(false);
			this.pnlSelectFile.ResumeLayout(false);
			this.pnltxtSelectedFilePath.ResumeLayout(false);
			this.pnltxtSelectedFilePath.PerformLayout();
			this.pnlScanModeOptions.ResumeLayout(false);
			this.pnlScanModeOptions.PerformLayout();
			this.pnlScanModes.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
