/*
 * Shows a borderless modal dialog that asks for an indexing folder, checks it and exposes the
 * chosen folder as SelectedPath. The constructor builds the controls, loads their localized texts
 * and optionally fills in a starting path. The browse button fills the text box from a folder
 * picker. The OK and Cancel handlers trim the text, reject blank input and run
 * ValidateSelectedPath before storing the path and closing. ValidateSelectedPath creates the
 * folder if needed, then tests read/write access and compares free space with the byte count given
 * to the constructor.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalneVan.Tools.SysForm;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysTableLayout;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools;
using static RalneLio.Tools.OutlookComponent.Common;

namespace RalneLio.Tools.OutlookComponent
{
    public class IndexPathPromptForm : SysForm
    {
        /// <summary>
        /// Fixed at construction and used only by the disk-space check; a value of zero or less
        /// turns that check off.
        /// </summary>
        private readonly long m_requiredIndexBytes;
        private System.ComponentModel.IContainer components = null;
        private SysPanel sysPanel1;
        private SysPanel sysPanel_Bottom;
        private SysButton sysButton_Cancel;
        private SysButton sysButton_OK;
        private SysPanel sysPanelTitle;
        private SysPictureBox sysPictureBoxPrinoVexIcon;
        private SysLabel sysLabel2;
        private SysButton sysButtonSelectFolder;
        private SysTextBox sysTextBoxPath;

        /// <summary>
        /// Read by the caller after the dialog closes; it stays null if no non-blank initial path
        /// was given and no path was later chosen or accepted.
        /// </summary>
        internal string SelectedPath { get; private set; }

        /// <summary>
        /// InitializeComponent must run first because the label loader writes to the controls it
        /// creates; a blank or whitespace initial path leaves the text box empty.
        /// </summary>
        internal IndexPathPromptForm(string p_initialPath, long p_requiredIndexBytes)
        {
            InitializeComponent();

            m_requiredIndexBytes = p_requiredIndexBytes;
            InitializeIndexPathPromptFormControlLabelsFromResourceFile();

            if (!string.IsNullOrWhiteSpace(p_initialPath))
            {
                this.sysTextBoxPath.Text = p_initialPath;
                this.sysTextBoxPath.text = p_initialPath;
                SelectedPath = p_initialPath;
            }
        }

        /// <summary>
        /// Runs the same blank-input and validation checks as the OK handler, but closes with
        /// DialogResult.Cancel after storing the path.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            string selectedPath = this.sysTextBoxPath.Text.Trim();
            if (string.IsNullOrWhiteSpace(selectedPath))
            {
                SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, Common.Message.PLEASE_SELECT_FILE_PATH,
                    Choice.OK, IconType.Warning);
                return;
            }

            string msg = string.Empty;
            if (!ValidateSelectedPath(selectedPath, out msg))
            {
                SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, msg, Choice.OK, IconType.Warning);
                return;
            }

            SelectedPath = selectedPath;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The picker starts in the typed folder only when that folder exists; the chosen folder
        /// goes into the text box and SelectedPath without validation, which waits for OK or
        /// Cancel.
        /// </summary>
        private void sysButtonSelectFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_SELECT_FOLDER_DESCRIPTION", Strings.AppLanguage);
                fbd.ShowNewFolderButton = true;

                string currentPath = this.sysTextBoxPath.Text.Trim();
                if (!string.IsNullOrWhiteSpace(currentPath) && Directory.Exists(currentPath))
                    fbd.SelectedPath = currentPath;

                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    SelectedPath = this.sysTextBoxPath.Text = fbd.SelectedPath;
                    this.sysTextBoxPath.text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// On any failure the dialog stays open with a warning; only a path that passes every check
        /// is stored before the dialog closes with OK.
        /// </summary>
        private void sysButton_OK_Click(object sender, EventArgs e)
        {
            string selectedPath = this.sysTextBoxPath.Text.Trim();
            if (string.IsNullOrWhiteSpace(selectedPath))
            {
                SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, Common.Message.PLEASE_SELECT_FILE_PATH,
                    Choice.OK, IconType.Warning);
                return;
            }

            string msg = string.Empty;
            if (!ValidateSelectedPath(selectedPath, out msg))
            {
                SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, msg, Choice.OK, IconType.Warning);
                return;
            }

            SelectedPath = selectedPath;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The steps run in order: create, permission test, space check. Creation comes first so
        /// the permission test has a folder to write into. The message is empty when the method
        /// returns true.
        /// </summary>
        private bool ValidateSelectedPath(string p_selectedPath, out string p_validationMessage)
        {
            p_validationMessage = string.Empty;

            string indexRootPath = p_selectedPath;

            try
            {
                if (!Directory.Exists(indexRootPath))
                    Directory.CreateDirectory(indexRootPath);
            }
            catch
            {
                p_validationMessage = Common.Message.ERROR_SELECTED_TEMP_PATH;
                return false;
            }

            if (!HasReadWritePermission(indexRootPath))
            {
                p_validationMessage = Common.Message.SELECT_FILEPATH_EMPTY_NEW;
                return false;
            }

            if (!HasEnoughDiskSpace(indexRootPath, m_requiredIndexBytes, out p_validationMessage))
                return false;

            return true;
        }

        /// <summary>
        /// Strips one trailing separator run and appends the fixed folder name unless it is already
        /// at the end. For example, "D:\Data\" becomes "D:\Data\TORTEZAIndexing", while
        /// "D:\TORTEZAIndexing\" is returned as "D:\TORTEZAIndexing".
        /// </summary>
        private static string NormalizeIndexRootPath(string p_selectedPath)
        {
            string normalizedPath = p_selectedPath.Trim().TrimEnd(Path.DirectorySeparatorChar);

            if (normalizedPath.EndsWith("TORTEZAIndexing", StringComparison.OrdinalIgnoreCase))
                return normalizedPath;

            return Path.Combine(normalizedPath, "TORTEZAIndexing");
        }

        /// <summary>
        /// Writes a marker into a uniquely named subfolder, so no existing file is touched, and
        /// reads it back. A mismatch or any exception, such as a denied write, yields false.
        /// </summary>
        private static bool HasReadWritePermission(string p_folderPath)
        {
            string permissionTestFolder = null;
            string permissionTestPath = null;
            try
            {
                permissionTestFolder = Path.Combine(p_folderPath, "perm_test_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(permissionTestFolder);

                permissionTestPath = Path.Combine(permissionTestFolder, "access.tmp");
                File.WriteAllText(permissionTestPath, "rw_test");
                string permissionTestContent = File.ReadAllText(permissionTestPath);
                if (!string.Equals("rw_test", permissionTestContent, StringComparison.Ordinal))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The cleanup runs on every exit path, and its own errors are swallowed so they
                // cannot replace the result already chosen.
                try
                {
                    if (!string.IsNullOrEmpty(permissionTestPath) && File.Exists(permissionTestPath))
                        File.Delete(permissionTestPath);

                    if (!string.IsNullOrEmpty(permissionTestFolder) && Directory.Exists(permissionTestFolder))
                        Directory.Delete(permissionTestFolder, true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns true with an empty message when nothing is required, when the free space is
        /// sufficient, or when the root is not a drive; otherwise it returns false with a formatted
        /// message.
        /// </summary>
        private static bool HasEnoughDiskSpace(string p_folderPath, long p_requiredIndexBytes, out string p_validationMessage)
        {
            p_validationMessage = string.Empty;

            if (p_requiredIndexBytes <= 0)
                return true;

            // Relative paths are resolved against the current directory before the root is taken,
            // so "C:\Idx" yields "C:\".
            string driveRoot = Path.GetPathRoot(Path.GetFullPath(p_folderPath));
            if (string.IsNullOrEmpty(driveRoot))
            {
                p_validationMessage = Common.Message.ERROR_SELECTED_TEMP_PATH;
                return false;
            }

            decimal availableFreeSpace;
            try
            {
                DriveInfo driveInfo = new DriveInfo(driveRoot);
                availableFreeSpace = driveInfo.AvailableFreeSpace;
            }
            catch (ArgumentException)
            {
                // A network share root such as \\server\share\ is no drive, so its free space
                // cannot be read here and the check is skipped.
                return true;
            }
            // Decimal keeps the byte counts exact and gives fractional gigabytes in the message;
            // for example, 5368709120 / 1073741824 = 5.00 GB.
            decimal requiredIndexBytes = p_requiredIndexBytes;

            if (availableFreeSpace < requiredIndexBytes)
            {
                decimal requiredGb = requiredIndexBytes / 1073741824m;
                decimal availableGb = availableFreeSpace / 1073741824m;
                string resourceMessage = ClassObjects.ResourceStrManager.GetString("INDEX_INSUFFICIENT_FREE_SPACE", Common.Strings.AppLanguage);
                // The fallback is used when the resource is missing or blank; any replacement text
                // needs the {0} and {1} placeholders.
                if (string.IsNullOrWhiteSpace(resourceMessage))
                    resourceMessage = "Insufficient free space for indexing. Required space: {0:0.00} GB, Available space: {1:0.00} GB.";

                p_validationMessage = string.Format(resourceMessage, requiredGb, availableGb);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get the labels and controls texts from the resource file
        /// </summary>
        private void InitializeIndexPathPromptFormControlLabelsFromResourceFile()
        {
            this.Text = ClassObjects.ResourceStrManager.GetString("INDEX_TITLE", Strings.AppLanguage);
            sysLabel2.Text = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_PATH", Strings.AppLanguage);
            sysButtonSelectFolder.Text = ClassObjects.ResourceStrManager.GetString("INDEX_PATH_ACTION_BROWSE", Strings.AppLanguage);
            sysButton_Cancel.Text = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Strings.AppLanguage);
            sysButton_OK.Text = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_OK", Strings.AppLanguage);
        }

        /// <summary>
        /// Disposes the container only during explicit disposal; the base call releases the form's
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are built and nested. The label and button texts
        /// set here are replaced by the resource strings the constructor loads afterwards.
        /// CancelButton makes Escape press the Cancel button, which runs btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndexPathPromptForm));
            this.sysPanel1 = new SysPanel();
            this.sysTextBoxPath = new SysTextBox();
            this.sysLabel2 = new SysLabel();
            this.sysButtonSelectFolder = new SysButton();
            this.sysPanel_Bottom = new SysPanel();
            this.sysButton_Cancel = new SysButton();
            this.sysButton_OK = new SysButton();
            this.sysPanelTitle = new SysPanel();
            this.sysPictureBoxPrinoVexIcon = new SysPictureBox();
            this.sysPanel1.SuspendLayout();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.Controls.Add(this.sysTextBoxPath);
            this.sysPanel1.Controls.Add(this.sysButtonSelectFolder);
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new Point(2, 37);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = SysPanel.MyEnum.Default;
            this.sysPanel1.Size = new Size(511, 64);
            this.sysPanel1.TabIndex = 7;
            // 
            // sysTextBoxPath
            // 
            this.sysTextBoxPath.BackColor = Color.White;
            this.sysTextBoxPath.Location = new Point(19, 23);
            this.sysTextBoxPath.Multiline = true;
            this.sysTextBoxPath.Name = "sysTextBoxPath";
            this.sysTextBoxPath.Size = new Size(392, 22);
            this.sysTextBoxPath.TabIndex = 1;
            this.sysTextBoxPath.text = null;
            // 
            // sysLabel2
            // 
            this.sysLabel2.AutoSize = true;
            this.sysLabel2.BackColor = Color.Transparent;
            this.sysLabel2.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel2.ForeColor = Color.White;
            this.sysLabel2.Location = new Point(24, 8);
            this.sysLabel2.Movable = true;
            this.sysLabel2.Name = "sysLabel2";
            this.sysLabel2.Size = new Size(122, 15);
            this.sysLabel2.TabIndex = 68;
            this.sysLabel2.Text = "Select Indexing path";
            // 
            // sysButtonSelectFolder
            // 
            this.sysButtonSelectFolder.Location = new Point(417, 23);
            this.sysButtonSelectFolder.Name = "sysButtonSelectFolder";
            this.sysButtonSelectFolder.Size = new Size(75, 23);
            this.sysButtonSelectFolder.TabIndex = 2;
            this.sysButtonSelectFolder.Text = "Browse";
            this.sysButtonSelectFolder.UseVisualStyleBackColor = true;
            this.sysButtonSelectFolder.Click += new EventHandler(this.sysButtonSelectFolder_Click);
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = Properties.Resources.back3;
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Cancel);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_OK);
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new Point(-1, 103);
            this.sysPanel_Bottom.Margin = new Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new Size(525, 30);
            this.sysPanel_Bottom.TabIndex = 3;
            // 
            // sysButton_Cancel
            // 
            this.sysButton_Cancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.sysButton_Cancel.DialogResult = DialogResult.Cancel;
            this.sysButton_Cancel.FlatStyle = FlatStyle.Flat;
            this.sysButton_Cancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Cancel.ForeColor = Color.MidnightBlue;
            this.sysButton_Cancel.Location = new Point(356, 3);
            this.sysButton_Cancel.Name = "sysButton_Cancel";
            this.sysButton_Cancel.Size = new Size(75, 23);
            this.sysButton_Cancel.TabIndex = 9;
            this.sysButton_Cancel.Text = "Cancel";
            this.sysButton_Cancel.UseCompatibleTextRendering = true;
            this.sysButton_Cancel.UseVisualStyleBackColor = true;
            this.sysButton_Cancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // sysButton_OK
            // 
            this.sysButton_OK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.sysButton_OK.FlatStyle = FlatStyle.Flat;
            this.sysButton_OK.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_OK.ForeColor = Color.MidnightBlue;
            this.sysButton_OK.Location = new Point(437, 3);
            this.sysButton_OK.Name = "sysButton_OK";
            this.sysButton_OK.Size = new Size(75, 23);
            this.sysButton_OK.TabIndex = 8;
            this.sysButton_OK.Text = "OK";
            this.sysButton_OK.UseCompatibleTextRendering = true;
            this.sysButton_OK.UseVisualStyleBackColor = true;
            this.sysButton_OK.Click += new EventHandler(this.sysButton_OK_Click);
            // 
            // sysPanelTitle
            // 
            this.sysPanelTitle.BackgroundImage = Properties.Resources.TitleBack;
            this.sysPanelTitle.BackgroundImageLayout = ImageLayout.Center;
            this.sysPanelTitle.Controls.Add(this.sysLabel2);
            this.sysPanelTitle.Controls.Add(this.sysPictureBoxPrinoVexIcon);
            this.sysPanelTitle.DoubleBuffer = false;
            this.sysPanelTitle.IsCurledEdge = false;
            this.sysPanelTitle.Location = new Point(1, 0);
            this.sysPanelTitle.Movable = false;
            this.sysPanelTitle.Name = "sysPanelTitle";
            this.sysPanelTitle.PanelBorderColor = SysPanel.MyEnum.Default;
            this.sysPanelTitle.Size = new Size(525, 30);
            this.sysPanelTitle.TabIndex = 6;
            // 
            // sysPictureBoxPrinoVexIcon
            // 
            this.sysPictureBoxPrinoVexIcon.Anchor = AnchorStyles.Left;
            this.sysPictureBoxPrinoVexIcon.BackColor = Color.Transparent;
            this.sysPictureBoxPrinoVexIcon.BackgroundImageLayout = ImageLayout.Center;
            this.sysPictureBoxPrinoVexIcon.Image = ((Image)(resources.GetObject("sysPictureBoxPrinoVexIcon.Image")));
            this.sysPictureBoxPrinoVexIcon.Location = new Point(5, 6);
            this.sysPictureBoxPrinoVexIcon.Margin = new Padding(0);
            this.sysPictureBoxPrinoVexIcon.Name = "sysPictureBoxPrinoVexIcon";
            this.sysPictureBoxPrinoVexIcon.Size = new Size(15, 15);
            this.sysPictureBoxPrinoVexIcon.TabIndex = 70;
            this.sysPictureBoxPrinoVexIcon.TabStop = false;
            // 
            // IndexPathPromptForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.sysButton_Cancel;
            this.ClientSize = new Size(521, 133);
            this.Controls.Add(this.sysPanelTitle);
            this.Controls.Add(this.sysPanel_Bottom);
            this.Controls.Add(this.sysPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "IndexPathPromptForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "IndexingStop";
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel1.PerformLayout();
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysPanelTitle.ResumeLayout(false);
            this.sysPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
