/*
 * Collects encryption key details through a borderless dialog, either as one key file with a
 * password and type, or as a CSV file that lists several keys. The constructor builds the
 * controls, takes the logger from the shared common structures, and creates a presenter that loads
 * the control labels. The two radio buttons switch which input group is enabled. The Done button
 * validates the active group and passes the key or CSV path to the presenter, then hides the form
 * on success so the presenter keeps what it collected. Cancel raises the cancel event before
 * closing and disposing the form. The file, Done and link handlers catch exceptions and log them
 * with their method name.
 */
namespace RalneLio.Tools.OutlookComponent.View.AddFile
{
  using Logger;
  using RalneLio.Tools.OutlookComponent.Classes;
  using GalneVan.Tools;
  using GalneVan.Tools.SysForm;
  using GalneVan.Tools.SysPictureBox;
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.IO;
  using System.Windows.Forms;

  /// <summary>
  /// The presenter field is internal, so code in the same assembly can reach the presenter, and the
  /// keys handed to it, after the form has been hidden.
  /// </summary>
  public class EncryptionForm : SysForm
    {
        #region: Variable Declaration

        /// <summary>
        /// Used by every catch block in the form. The constructor assigns it from the static
        /// logger, so it is never null once construction has finished.
        /// </summary>
        private ExceptionLogger m_objLog;
        /// <summary>
        /// This logger is static and shared by every instance. Each constructor overwrites it with
        /// the instance from the common structures, and the instance field copies it.
        /// </summary>
        static ExceptionLogger m_LogObj;
        /// <summary>
        /// Obtained through GetInstance, which hands back the shared structures. This form uses it
        /// only to get the logger.
        /// </summary>
        private OutlookCompCommonStructures m_objCommonStruct = null;
        /// <summary>
        /// This stays null until Init runs in the constructor, so the Done handler can rely on it
        /// being set.
        /// </summary>
        internal EncryptionFormPresenter m_EncryptionFormPresenter = null;
        #endregion
        #region: events
        /// <summary>
        /// The designer container released in Dispose(bool). InitializeComponent here never assigns
        /// it, so it stays null and the disposal step skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Raised only from the Cancel handler, and always with true. Subscribers must attach
        /// before the user clicks Cancel, because the form is disposed right after the event is
        /// raised.
        /// </summary>
        public event EncryptionFromCancelled eEncryptionFromCancelled;
        #endregion
        /// <summary>
        /// The flag tells subscribers whether the dialog was cancelled. Within this form only true
        /// is ever passed.
        /// </summary>
        public delegate void 
            EncryptionFromCancelled(bool p_cancel);
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public EncryptionForm()
        {
          // InitializeComponent must run first, because Init's presenter loads labels into the
          // controls it creates.
          this.InitializeComponent();
          // The logger is taken from these common structures, so they must be fetched before the
          // logger lines that follow.
          m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
          // The logger must be set before Init, so that later handler failures can be logged.
          m_LogObj = m_objCommonStruct.GetLoggerInstance();
          m_objLog = m_LogObj;
          this.Init();
          // The designer already marks Single Key as checked, so setting Checked again raises no
          // CheckedChanged. The group boxes are therefore enabled by hand to match the single-key
          // mode.
          this.sysGroupBoxAddEncryptionKey.Enabled = true;
          this.sysGroupBoxAddCSV.Enabled = false;
          this.sysRadioButtonSingleKey.Checked = true;
          // Index 0 is "SMIME", the first item the designer adds, so the key browse filter starts
          // at PFX files.
          this.comboBoxEncryptionType.SelectedIndex = 0;
        }
        /// <summary>
        /// Notify the user whether the CSV is proper or not
        /// </summary>
        /// <param name="p_formValidated">validation status</param>
        private void m_EncryptionFormPresenter_eEncryptionFormValidation(bool p_formValidated)
        {
            // Passed to LogError together with the class name, so a logged failure identifies the
            // handler it came from.
            string methodName = "m_EncryptionFormPresenter_eEncryptionFormValidation";
            try
            {
                // Only a failed validation is reported; success shows nothing.
                if (!p_formValidated)
                {
                    // The alert title is built as company plus space plus product name, the same
                    // title every alert in this form uses.
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, "CSV file is not proper.", Choice.OK, IconType.Error);
                }
            }
            catch (Exception error)
            {
                // The failure is logged and swallowed, so the user sees nothing beyond the alert,
                // if it was shown.
                this.m_objLog.LogError("EncryptionForm", methodName, error);
            }
        }
        /// <summary>
        /// Creates the presenter and loads the control labels.
        /// </summary>
        private void Init()
        {
            // The presenter receives this form, so it must be created after the controls exist.
            this.m_EncryptionFormPresenter = new EncryptionFormPresenter(this);
            this.m_EncryptionFormPresenter.InitializeControlLabelsFromResourceFile();
        }
        /// <summary>
        /// Hide encryption key add panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysRadioButtonSingleKey_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers fire on every switch, once for the button being cleared and once
            // for the one being set. Each sets both groups, so the end state follows whichever
            // handler runs last.
            this.sysGroupBoxAddCSV.Enabled = false;
            this.sysGroupBoxAddEncryptionKey.Enabled = true;
        }
        /// <summary>
        /// Hide encryption CSV file panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysRadioButtonMultipleKeys_CheckedChanged(object sender, EventArgs e)
        {
            // Only one input group is enabled at a time, matching the branch the Done handler will
            // take.
            this.sysGroupBoxAddCSV.Enabled = true;
            this.sysGroupBoxAddEncryptionKey.Enabled = false;
        }

        /// <summary>
        /// Cancel event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysButtonCancel_Click(object sender, EventArgs e)
        {
          // Subscribers are told of the cancel before Close, while the form is still usable. The
          // null check covers a form with no subscriber.
          if (this.eEncryptionFromCancelled != null)
          {
            // The handler runs synchronously, so subscribers finish their work before Close runs.
            this.eEncryptionFromCancelled(true);
          }
          // Close then Dispose: after this the instance and its presenter must not be reused.
          Close();
          // Dispose ends in the Dispose(bool) override below, which releases components before
          // calling the base class.
          Dispose();
        }

        /// <summary>
        /// Fills the key path box from a file dialog. The path is not checked for existence here,
        /// and the Done handler checks only that the box is non-empty.
        /// </summary>
        private void sysButtonBrowseFilePath_Click(object sender, EventArgs e)
        {
            string methodName = "sysButtonBrowseFilePath_Click";
            OpenFileDialog l_objOpenFileDialog = null;
            try
            {
              l_objOpenFileDialog = new OpenFileDialog();

              // This compares references, not text: it matches only because the combo items are
              // the same "SMIME" string literal, which is interned. An item built at run time with
              // equal text would fall through to the other branch.
              if (this.comboBoxEncryptionType.SelectedItem == (object)"SMIME")
              {
                // Filter strings take the form "description|pattern", so only files ending in .pfx
                // are listed.
                l_objOpenFileDialog.Filter= "PFX Files(*.pfx)|*.pfx";
              }
              else
              {
                // An empty filter lets the dialog show every file, so OpenPGP key files are not
                // limited to one extension.
                l_objOpenFileDialog.Filter = "";
              }

              // ShowDialog is modal. Only an OK result overwrites the path box, so a cancel leaves
              // any earlier path in place.
              if(DialogResult.OK == l_objOpenFileDialog.ShowDialog())
                {
                    this.sysTextBoxEncryptionFilePath.Text = l_objOpenFileDialog.FileName;
                }
                else
                {
                // The dialog is disposed only on cancel; after OK it is left for the garbage
                // collector.
                l_objOpenFileDialog.Dispose();
                }
            }
            catch (Exception exception)
            {
                this.m_objLog.LogError("EncryptionForm", methodName, exception);
            }
        }

        /// <summary>
        /// Branches on the mode radio buttons. Single-key input goes straight to the presenter. CSV
        /// input passes four checks in turn: path present, file exists, file not locked, presenter
        /// accepts the content.
        /// </summary>
        private void sysButtonAdd_Click(object sender, EventArgs e)
        {
            string methodName = "sysButtonAdd_Click";
            try
            {
                //Encryption key
                if (this.sysRadioButtonSingleKey.Checked)
                {
                    // Only emptiness is tested, so a path that holds only spaces or a password
                    // made of spaces gets through to the presenter.
                    if (string.IsNullOrEmpty(this.sysTextBoxEncryptionFilePath.Text) || string.IsNullOrEmpty(this.sysTextBoxEncryptionPass.Text))
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, "Key File Path and Password field should not be empty.", Choice.OK, IconType.Error);
                        // Returning keeps the form visible with its fields intact, so the user can
                        // correct the input.
                        return;
                    }
                    // The selected item is cast to string, which holds because the combo list only
                    // ever contains string literals.
                    m_EncryptionFormPresenter.Add_to_templist_for_getparam(this.sysTextBoxEncryptionFilePath.Text, this.sysTextBoxEncryptionPass.Text, (string)this.comboBoxEncryptionType.SelectedItem);
                    // The form is hidden rather than closed, so it stays alive and its presenter
                    // keeps the key just added.
                    this.Visible=false;
                }
                else if (this.sysRadioButtonMultipleKeys.Checked)
                {
                    // An empty path shows the alert and then falls out of the if chain, so nothing
                    // else runs even without an explicit return.
                    if (string.IsNullOrEmpty(this.sysTextBoxCSVpath.Text))
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, "Please select CSV file.", Choice.OK, IconType.Error);
                    }
                    else if (!File.Exists(this.sysTextBoxCSVpath.Text))
                    {
                        // File.Exists returns false for an invalid path as well as a missing one,
                        // so both cases show this alert.
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, "CSV File Does Not Exists", Choice.OK, IconType.Error);
                        return;
                    }
                    else
                    {
                        // The lock is checked before reading, so a CSV that is open elsewhere gets
                        // its own message instead of the generic "not proper" one.
                        if (this.IsFileLocked(this.sysTextBoxCSVpath.Text) != true)
                        {
                            // The presenter returns false when it does not accept the CSV. Nothing
                            // is hidden in that case.
                            if (!this.m_EncryptionFormPresenter.read_CSV_and_addcontent_to_templist(this.sysTextBoxCSVpath.Text))
                            {
                                SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, "CSV file is not proper.", Choice.OK, IconType.Error);
                            }
                            else
                            {
                                // Hidden only on a successful read; on failure the dialog stays up
                                // so the user can pick another file.
                                this.Visible = false;
                            }
                        }
                        else
                        {
                            // The form stays visible, so the user can close the file elsewhere and
                            // press Done again.
                            SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, "CSV file is already in use. Please close the file and try again.", Choice.OK, IconType.Error);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // This also catches exceptions thrown by IsFileLocked that are not IOException.
                // Those are logged without an alert.
                this.m_objLog.LogError("EncryptionForm", methodName, exception);
            }
        }
        /// <summary>
        /// To check opened CSV file is already in using
        /// </summary>
        /// <param name="p_file">CSV file path</param>
        /// <returns></returns>
        private bool IsFileLocked(string p_file)
        {
          // Declared outside the try block so that finally can see it and close it.
          FileStream stream = null;

          // The FileInfo constructor can throw ArgumentException for a malformed path. That is not
          // an IOException, so it is not turned into a true result and reaches the caller's catch
          // instead.
          FileInfo file = new FileInfo(p_file);
          // A FileNotFoundException derives from IOException, so a file that disappears after the
          // existence check is reported as locked.
          try
          {
            // Opening with FileShare.None fails while any other process holds the file open, for
            // example a spreadsheet program. That is the case this check is meant to catch.
            stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
          }
          catch (IOException)
          {
            //the file is unavailable because it is:
            //still being written to
            //or being processed by another thread
            //or does not exist (has already been processed)
            return true;
          }
          finally
          {
            // The stream is only a probe, so it is closed at once. Otherwise the check itself
            // would leave the file locked for the presenter's read.
            if (stream != null)
              stream.Close();
          }

          //file is not locked
          return false;
        }
        /// <summary>
        /// Browse CSV file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysButtonBrowseCSV_Click(object sender, EventArgs e)
        {
            string methodName = "sysButtonBrowseCSV_Click";
            OpenFileDialog l_objOpenFileDialog = null;
            try
            {
                l_objOpenFileDialog = new OpenFileDialog();
                // The CSV dialog always lists only .csv files, whichever encryption type is
                // selected.
                l_objOpenFileDialog.Filter = "CSV Files(*.csv)|*.csv";

                if (DialogResult.OK == l_objOpenFileDialog.ShowDialog())
                {
                    // Only the path is stored here. The Done handler reads and checks the file
                    // later.
                    this.sysTextBoxCSVpath.Text = l_objOpenFileDialog.FileName;
                }
                else
                {
                  // The same rule as the key-file browse applies: disposed only when the dialog is
                  // cancelled.
                  l_objOpenFileDialog.Dispose();
                }
            }
            catch (Exception exception)
            {
                // If the dialog fails, it is not disposed, because the dispose call sits only in
                // the cancel branch.
                this.m_objLog.LogError("EncryptionForm", methodName, exception);
            }
        }
        /// <summary>
        /// Click link to open the sample CSV file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelSampleCSV_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Used as the method name in the log entry if opening the sample file throws.
            string methodName = "linkLabelSampleCSV_LinkClicked";
            try
            {
                // sample.csv is looked for next to the executable. If it is absent, the link does
                // nothing.
                if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + @"sample.csv"))
                {
                    // Process.Start opens the file with whatever program the system associates
                    // with .csv.
                    Process.Start(Application.StartupPath + Path.DirectorySeparatorChar + @"sample.csv");
                }
            }
            catch (Exception exception)
            {
                // An error from Process.Start, for example when no program is associated with
                // .csv, is logged and the click is ignored.
                this.m_objLog.LogError("EncryptionForm", methodName, exception);
            }
        }

        #region: Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from finalization and the managed components
            // are not touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call releases the controls the designer added to this form.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EncryptionForm));
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTableLayoutPanel1 = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel6 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButtonCancel = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonAdd = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanel5 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGroupBoxAddCSV = new GalneVan.Tools.SysButton.SysGroupBox();
            this.linkLabelSampleCSV = new System.Windows.Forms.LinkLabel();
            this.sysButtonBrowseCSV = new GalneVan.Tools.SysButton.SysButton();
            this.sysTextBoxCSVpath = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLabelSelectFile = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanel4 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGroupBoxAddEncryptionKey = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysLabelPassword = new GalneVan.Tools.SysButton.SysLabel();
            this.sysLabelKeyPath = new GalneVan.Tools.SysButton.SysLabel();
            this.sysLabelSelectType = new GalneVan.Tools.SysButton.SysLabel();
            this.sysButtonBrowseFilePath = new GalneVan.Tools.SysButton.SysButton();
            this.sysTextBoxEncryptionPass = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysTextBoxEncryptionFilePath = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.comboBoxEncryptionType = new System.Windows.Forms.ComboBox();
            this.sysPanel2 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel1 = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPictureBox1 = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysPanel3 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGroupBoxAddEncryptionMode = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysRadioButtonMultipleKeys = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButtonSingleKey = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysTableLayoutPanel1.SuspendLayout();
            this.sysPanel6.SuspendLayout();
            this.sysPanel5.SuspendLayout();
            this.sysGroupBoxAddCSV.SuspendLayout();
            this.sysPanel4.SuspendLayout();
            this.sysGroupBoxAddEncryptionKey.SuspendLayout();
            this.sysPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBox1)).BeginInit();
            this.sysPanel3.SuspendLayout();
            this.sysGroupBoxAddEncryptionMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(109, 117);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel1.Size = new System.Drawing.Size(200, 100);
            this.sysPanel1.TabIndex = 0;
            // 
            // sysTableLayoutPanel1
            // 
            this.sysTableLayoutPanel1.ColumnCount = 1;
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel6, 0, 4);
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel5, 0, 3);
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel4, 0, 2);
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel2, 0, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel3, 0, 1);
            this.sysTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel1.Name = "sysTableLayoutPanel1";
            this.sysTableLayoutPanel1.RowCount = 5;
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.42857F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 58.57143F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.sysTableLayoutPanel1.Size = new System.Drawing.Size(429, 362);
            this.sysTableLayoutPanel1.TabIndex = 0;
            // 
            // sysPanel6
            // 
            this.sysPanel6.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanel6.Controls.Add(this.sysButtonCancel);
            this.sysPanel6.Controls.Add(this.sysButtonAdd);
            this.sysPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel6.DoubleBuffer = false;
            this.sysPanel6.IsCurledEdge = false;
            this.sysPanel6.Location = new System.Drawing.Point(3, 325);
            this.sysPanel6.Movable = false;
            this.sysPanel6.Name = "sysPanel6";
            this.sysPanel6.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel6.Size = new System.Drawing.Size(423, 34);
            this.sysPanel6.TabIndex = 4;
            // 
            // sysButtonCancel
            // 
            this.sysButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonCancel.Location = new System.Drawing.Point(339, 8);
            this.sysButtonCancel.Name = "sysButtonCancel";
            this.sysButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.sysButtonCancel.TabIndex = 9;
            this.sysButtonCancel.Text = "Cancel";
            this.sysButtonCancel.UseVisualStyleBackColor = true;
            this.sysButtonCancel.Click += new System.EventHandler(this.sysButtonCancel_Click);
            // 
            // sysButtonAdd
            // 
            this.sysButtonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonAdd.Location = new System.Drawing.Point(220, 8);
            this.sysButtonAdd.Name = "sysButtonAdd";
            this.sysButtonAdd.Size = new System.Drawing.Size(75, 23);
            this.sysButtonAdd.TabIndex = 8;
            this.sysButtonAdd.Text = "Done";
            this.sysButtonAdd.UseVisualStyleBackColor = true;
            this.sysButtonAdd.Click += new System.EventHandler(this.sysButtonAdd_Click);
            // 
            // sysPanel5
            // 
            this.sysPanel5.Controls.Add(this.sysGroupBoxAddCSV);
            this.sysPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel5.DoubleBuffer = false;
            this.sysPanel5.IsCurledEdge = false;
            this.sysPanel5.Location = new System.Drawing.Point(3, 199);
            this.sysPanel5.Movable = false;
            this.sysPanel5.Name = "sysPanel5";
            this.sysPanel5.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel5.Size = new System.Drawing.Size(423, 120);
            this.sysPanel5.TabIndex = 3;
            // 
            // sysGroupBoxAddCSV
            // 
            this.sysGroupBoxAddCSV.Controls.Add(this.linkLabelSampleCSV);
            this.sysGroupBoxAddCSV.Controls.Add(this.sysButtonBrowseCSV);
            this.sysGroupBoxAddCSV.Controls.Add(this.sysTextBoxCSVpath);
            this.sysGroupBoxAddCSV.Controls.Add(this.sysLabelSelectFile);
            this.sysGroupBoxAddCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysGroupBoxAddCSV.Location = new System.Drawing.Point(0, 0);
            this.sysGroupBoxAddCSV.Name = "sysGroupBoxAddCSV";
            this.sysGroupBoxAddCSV.Size = new System.Drawing.Size(423, 120);
            this.sysGroupBoxAddCSV.TabIndex = 1;
            this.sysGroupBoxAddCSV.TabStop = false;
            this.sysGroupBoxAddCSV.Text = "Add CSV";
            // 
            // linkLabelSampleCSV
            // 
            this.linkLabelSampleCSV.AutoSize = true;
            this.linkLabelSampleCSV.Location = new System.Drawing.Point(37, 94);
            this.linkLabelSampleCSV.Name = "linkLabelSampleCSV";
            this.linkLabelSampleCSV.Size = new System.Drawing.Size(85, 13);
            this.linkLabelSampleCSV.TabIndex = 9;
            this.linkLabelSampleCSV.TabStop = true;
            this.linkLabelSampleCSV.Text = "Sample CSV File";
            this.linkLabelSampleCSV.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSampleCSV_LinkClicked);
            // 
            // sysButtonBrowseCSV
            // 
            this.sysButtonBrowseCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonBrowseCSV.Location = new System.Drawing.Point(325, 53);
            this.sysButtonBrowseCSV.Name = "sysButtonBrowseCSV";
            this.sysButtonBrowseCSV.Size = new System.Drawing.Size(46, 23);
            this.sysButtonBrowseCSV.TabIndex = 8;
            this.sysButtonBrowseCSV.Text = "...";
            this.sysButtonBrowseCSV.UseVisualStyleBackColor = true;
            this.sysButtonBrowseCSV.Click += new System.EventHandler(this.sysButtonBrowseCSV_Click);
            // 
            // sysTextBoxCSVpath
            // 
            this.sysTextBoxCSVpath.Location = new System.Drawing.Point(119, 56);
            this.sysTextBoxCSVpath.Name = "sysTextBoxCSVpath";
            this.sysTextBoxCSVpath.Size = new System.Drawing.Size(141, 20);
            this.sysTextBoxCSVpath.TabIndex = 6;
            this.sysTextBoxCSVpath.text = null;
            // 
            // sysLabelSelectFile
            // 
            this.sysLabelSelectFile.AutoSize = true;
            this.sysLabelSelectFile.Location = new System.Drawing.Point(37, 56);
            this.sysLabelSelectFile.Movable = false;
            this.sysLabelSelectFile.Name = "sysLabelSelectFile";
            this.sysLabelSelectFile.Size = new System.Drawing.Size(72, 13);
            this.sysLabelSelectFile.TabIndex = 5;
            this.sysLabelSelectFile.Text = "CSV File Path";
            // 
            // sysPanel4
            // 
            this.sysPanel4.Controls.Add(this.sysGroupBoxAddEncryptionKey);
            this.sysPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel4.DoubleBuffer = false;
            this.sysPanel4.IsCurledEdge = false;
            this.sysPanel4.Location = new System.Drawing.Point(3, 73);
            this.sysPanel4.Movable = false;
            this.sysPanel4.Name = "sysPanel4";
            this.sysPanel4.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel4.Size = new System.Drawing.Size(423, 120);
            this.sysPanel4.TabIndex = 2;
            // 
            // sysGroupBoxAddEncryptionKey
            // 
            this.sysGroupBoxAddEncryptionKey.Controls.Add(this.sysLabelPassword);
            this.sysGroupBoxAddEncryptionKey.Controls.Add(this.sysLabelKeyPath);
            this.sysGroupBoxAddEncryptionKey.Controls.Add(this.sysLabelSelectType);
            this.sysGroupBoxAddEncryptionKey.Controls.Add(this.sysButtonBrowseFilePath);
            this.sysGroupBoxAddEncryptionKey.Controls.Add(this.sysTextBoxEncryptionPass);
            this.sysGroupBoxAddEncryptionKey.Controls.Add(this.sysTextBoxEncryptionFilePath);
            this.sysGroupBoxAddEncryptionKey.Controls.Add(this.comboBoxEncryptionType);
            this.sysGroupBoxAddEncryptionKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysGroupBoxAddEncryptionKey.Location = new System.Drawing.Point(0, 0);
            this.sysGroupBoxAddEncryptionKey.Name = "sysGroupBoxAddEncryptionKey";
            this.sysGroupBoxAddEncryptionKey.Size = new System.Drawing.Size(423, 120);
            this.sysGroupBoxAddEncryptionKey.TabIndex = 0;
            this.sysGroupBoxAddEncryptionKey.TabStop = false;
            this.sysGroupBoxAddEncryptionKey.Text = "Select Encryption Key and Type";
            // 
            // sysLabelPassword
            // 
            this.sysLabelPassword.AutoSize = true;
            this.sysLabelPassword.Location = new System.Drawing.Point(37, 97);
            this.sysLabelPassword.Movable = false;
            this.sysLabelPassword.Name = "sysLabelPassword";
            this.sysLabelPassword.Size = new System.Drawing.Size(53, 13);
            this.sysLabelPassword.TabIndex = 6;
            this.sysLabelPassword.Text = "Password";
            // 
            // sysLabelKeyPath
            // 
            this.sysLabelKeyPath.AutoSize = true;
            this.sysLabelKeyPath.Location = new System.Drawing.Point(37, 56);
            this.sysLabelKeyPath.Movable = false;
            this.sysLabelKeyPath.Name = "sysLabelKeyPath";
            this.sysLabelKeyPath.Size = new System.Drawing.Size(69, 13);
            this.sysLabelKeyPath.TabIndex = 5;
            this.sysLabelKeyPath.Text = "Key File Path";
            // 
            // sysLabelSelectType
            // 
            this.sysLabelSelectType.AutoSize = true;
            this.sysLabelSelectType.Location = new System.Drawing.Point(37, 24);
            this.sysLabelSelectType.Movable = false;
            this.sysLabelSelectType.Name = "sysLabelSelectType";
            this.sysLabelSelectType.Size = new System.Drawing.Size(64, 13);
            this.sysLabelSelectType.TabIndex = 4;
            this.sysLabelSelectType.Text = "Select Type";
            // 
            // sysButtonBrowseFilePath
            // 
            this.sysButtonBrowseFilePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonBrowseFilePath.Location = new System.Drawing.Point(325, 54);
            this.sysButtonBrowseFilePath.Name = "sysButtonBrowseFilePath";
            this.sysButtonBrowseFilePath.Size = new System.Drawing.Size(46, 23);
            this.sysButtonBrowseFilePath.TabIndex = 3;
            this.sysButtonBrowseFilePath.Text = "...";
            this.sysButtonBrowseFilePath.UseVisualStyleBackColor = true;
            this.sysButtonBrowseFilePath.Click += new System.EventHandler(this.sysButtonBrowseFilePath_Click);
            // 
            // sysTextBoxEncryptionPass
            // 
            this.sysTextBoxEncryptionPass.Location = new System.Drawing.Point(119, 94);
            this.sysTextBoxEncryptionPass.Name = "sysTextBoxEncryptionPass";
            this.sysTextBoxEncryptionPass.PasswordChar = '*';
            this.sysTextBoxEncryptionPass.Size = new System.Drawing.Size(141, 20);
            this.sysTextBoxEncryptionPass.TabIndex = 2;
            this.sysTextBoxEncryptionPass.text = null;
            // 
            // sysTextBoxEncryptionFilePath
            // 
            this.sysTextBoxEncryptionFilePath.Location = new System.Drawing.Point(119, 56);
            this.sysTextBoxEncryptionFilePath.Name = "sysTextBoxEncryptionFilePath";
            this.sysTextBoxEncryptionFilePath.Size = new System.Drawing.Size(141, 20);
            this.sysTextBoxEncryptionFilePath.TabIndex = 1;
            this.sysTextBoxEncryptionFilePath.text = null;
            // 
            // comboBoxEncryptionType
            // 
            this.comboBoxEncryptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncryptionType.FormattingEnabled = true;
            this.comboBoxEncryptionType.Items.AddRange(new object[] {
            "SMIME",
            "OPENPGP"});
            this.comboBoxEncryptionType.Location = new System.Drawing.Point(119, 17);
            this.comboBoxEncryptionType.Name = "comboBoxEncryptionType";
            this.comboBoxEncryptionType.Size = new System.Drawing.Size(141, 21);
            this.comboBoxEncryptionType.TabIndex = 0;
            // 
            // sysPanel2
            // 
            this.sysPanel2.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanel2.Controls.Add(this.sysLabel1);
            this.sysPanel2.Controls.Add(this.sysPictureBox1);
            this.sysPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel2.DoubleBuffer = false;
            this.sysPanel2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.sysPanel2.IsCurledEdge = false;
            this.sysPanel2.Location = new System.Drawing.Point(3, 3);
            this.sysPanel2.Movable = true;
            this.sysPanel2.Name = "sysPanel2";
            this.sysPanel2.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel2.Size = new System.Drawing.Size(423, 23);
            this.sysPanel2.TabIndex = 0;
            // 
            // sysLabel1
            // 
            this.sysLabel1.AutoSize = true;
            this.sysLabel1.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel1.ForeColor = System.Drawing.Color.White;
            this.sysLabel1.Location = new System.Drawing.Point(20, 2);
            this.sysLabel1.Movable = false;
            this.sysLabel1.Name = "sysLabel1";
            this.sysLabel1.Size = new System.Drawing.Size(151, 15);
            this.sysLabel1.TabIndex = 1;
            this.sysLabel1.Text = "Add Encryption Details";
            // 
            // sysPictureBox1
            // 
            this.sysPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sysPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("sysPictureBox1.Image")));
            this.sysPictureBox1.Location = new System.Drawing.Point(-3, 2);
            this.sysPictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBox1.Name = "sysPictureBox1";
            this.sysPictureBox1.Size = new System.Drawing.Size(30, 21);
            this.sysPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sysPictureBox1.TabIndex = 0;
            this.sysPictureBox1.TabStop = false;
            // 
            // sysPanel3
            // 
            this.sysPanel3.Controls.Add(this.sysGroupBoxAddEncryptionMode);
            this.sysPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel3.DoubleBuffer = false;
            this.sysPanel3.IsCurledEdge = false;
            this.sysPanel3.Location = new System.Drawing.Point(3, 32);
            this.sysPanel3.Movable = false;
            this.sysPanel3.Name = "sysPanel3";
            this.sysPanel3.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel3.Size = new System.Drawing.Size(423, 35);
            this.sysPanel3.TabIndex = 1;
            // 
            // sysGroupBoxAddEncryptionMode
            // 
            this.sysGroupBoxAddEncryptionMode.Controls.Add(this.sysRadioButtonMultipleKeys);
            this.sysGroupBoxAddEncryptionMode.Controls.Add(this.sysRadioButtonSingleKey);
            this.sysGroupBoxAddEncryptionMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysGroupBoxAddEncryptionMode.Location = new System.Drawing.Point(0, 0);
            this.sysGroupBoxAddEncryptionMode.Name = "sysGroupBoxAddEncryptionMode";
            this.sysGroupBoxAddEncryptionMode.Size = new System.Drawing.Size(423, 35);
            this.sysGroupBoxAddEncryptionMode.TabIndex = 2;
            this.sysGroupBoxAddEncryptionMode.TabStop = false;
            this.sysGroupBoxAddEncryptionMode.Text = "Add Key";
            // 
            // sysRadioButtonMultipleKeys
            // 
            this.sysRadioButtonMultipleKeys.AutoSize = true;
            this.sysRadioButtonMultipleKeys.Location = new System.Drawing.Point(266, 12);
            this.sysRadioButtonMultipleKeys.Name = "sysRadioButtonMultipleKeys";
            this.sysRadioButtonMultipleKeys.Size = new System.Drawing.Size(82, 17);
            this.sysRadioButtonMultipleKeys.TabIndex = 1;
            this.sysRadioButtonMultipleKeys.Text = "Multiple Key";
            this.sysRadioButtonMultipleKeys.UseVisualStyleBackColor = true;
            this.sysRadioButtonMultipleKeys.CheckedChanged += new System.EventHandler(this.sysRadioButtonMultipleKeys_CheckedChanged);
            // 
            // sysRadioButtonSingleKey
            // 
            this.sysRadioButtonSingleKey.AutoSize = true;
            this.sysRadioButtonSingleKey.Checked = true;
            this.sysRadioButtonSingleKey.Location = new System.Drawing.Point(77, 12);
            this.sysRadioButtonSingleKey.Name = "sysRadioButtonSingleKey";
            this.sysRadioButtonSingleKey.Size = new System.Drawing.Size(75, 17);
            this.sysRadioButtonSingleKey.TabIndex = 0;
            this.sysRadioButtonSingleKey.TabStop = true;
            this.sysRadioButtonSingleKey.Text = "Single Key";
            this.sysRadioButtonSingleKey.UseVisualStyleBackColor = true;
            this.sysRadioButtonSingleKey.CheckedChanged += new System.EventHandler(this.sysRadioButtonSingleKey_CheckedChanged);
            // 
            // EncryptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 362);
            this.Controls.Add(this.sysTableLayoutPanel1);
            this.Controls.Add(this.sysPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EncryptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Encryption Details";
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysPanel6.ResumeLayout(false);
            this.sysPanel5.ResumeLayout(false);
            this.sysGroupBoxAddCSV.ResumeLayout(false);
            this.sysGroupBoxAddCSV.PerformLayout();
            this.sysPanel4.ResumeLayout(false);
            this.sysGroupBoxAddEncryptionKey.ResumeLayout(false);
            this.sysGroupBoxAddEncryptionKey.PerformLayout();
            this.sysPanel2.ResumeLayout(false);
            this.sysPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBox1)).EndInit();
            this.sysPanel3.ResumeLayout(false);
            this.sysGroupBoxAddEncryptionMode.ResumeLayout(false);
            this.sysGroupBoxAddEncryptionMode.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Added to the form directly, outside the layout table, at a fixed position and size.
        /// </summary>
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        /// <summary>
        /// Fills the form with five rows: title, mode, key group, CSV group and buttons. The last
        /// three rows have fixed pixel heights.
        /// </summary>
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel1;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel6;
        private GalneVan.Tools.SysButton.SysButton sysButtonCancel;
        private GalneVan.Tools.SysButton.SysButton sysButtonAdd;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel5;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBoxAddCSV;
        /// <summary>
        /// Read by the Done handler and passed to IsFileLocked and the presenter.
        /// </summary>
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxCSVpath;
        private GalneVan.Tools.SysButton.SysLabel sysLabelSelectFile;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel4;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBoxAddEncryptionKey;
        private GalneVan.Tools.SysButton.SysLabel sysLabelPassword;
        private GalneVan.Tools.SysButton.SysLabel sysLabelKeyPath;
        private GalneVan.Tools.SysButton.SysLabel sysLabelSelectType;
        private GalneVan.Tools.SysButton.SysButton sysButtonBrowseFilePath;
        /// <summary>
        /// Masked with '*' by the designer. Its raw text is passed to the presenter as the key
        /// password.
        /// </summary>
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxEncryptionPass;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTextBoxEncryptionFilePath;
        /// <summary>
        /// Uses DropDownList style, so the user can only choose "SMIME" or "OPENPGP" and
        /// SelectedItem is never free text.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxEncryptionType;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel2;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel3;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBoxAddEncryptionMode;
        /// <summary>
        /// Shares its group box with the single-key button, so Windows Forms keeps the two mutually
        /// exclusive.
        /// </summary>
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButtonMultipleKeys;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButtonSingleKey;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBox1;
        private GalneVan.Tools.SysButton.SysButton sysButtonBrowseCSV;
        private GalneVan.Tools.SysButton.SysLabel sysLabel1;
        /// <summary>
        /// Opens sample.csv from the application folder when it is clicked.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabelSampleCSV;
        #endregion
    }
}
