/*
 * Collects and checks the folder the indexer will write to before the caller proceeds. The
 * constructor seeds the path box and SelectedPath, and the Browse handler replaces both from a
 * folder dialog. The OK handler re-reads the box and passes it to ValidateSelectedPath, which
 * calls HasReadWritePermission and HasEnoughDiskSpace in turn. The dialog closes only when every
 * check passes or the user cancels. m_requiredIndexBytes is the state shared between construction
 * and the disk check.
 */
using System;
using System.IO;
using System.Windows.Forms;
using static RalneLio.Tools.OutlookComponent.Common;
using Logger;
using GalneVan.Tools;
using GalneVan.Tools.SysForm;

namespace RalneLio.Tools.OutlookComponent.View
{
    /// <summary>
    /// Collects the indexing root folder from the operator. The dialog seeds the input with the initial
    /// path, lets the user browse for a folder, validates read/write access and free disk space, and
    /// exposes SelectedPath once the user confirms with OK.
    /// </summary>
    public partial class IndexPathPromptForm : SysForm
    {
        /// <summary>
        /// Byte count the chosen drive must have free, fixed at construction and read only by the
        /// disk check; zero or less turns that check off.
        /// </summary>
        private readonly long m_requiredIndexBytes;

        /// <summary>
        /// Null until a non-blank initial path is given or a folder is browsed; the OK handler
        /// overwrites it with the trimmed, validated text, so callers should trust it only after an
        /// OK result.
        /// </summary>
        internal string SelectedPath { get; private set; }

        internal IndexPathPromptForm(string p_initialPath, long p_requiredIndexBytes)
        {
            // Controls must exist before the resource captions and the initial path are written
            // into them.
            InitializeComponent();
            m_requiredIndexBytes = p_requiredIndexBytes;
            InitializeIndexPathPromptFormControlLabelsFromResourceFile();

            if (!string.IsNullOrWhiteSpace(p_initialPath))
            {
                // Both Text and the control's own text member get the path, as in the browse
                // handler, so the two stay equal.
                sysTextBoxPath.Text = p_initialPath;
                sysTextBoxPath.text = p_initialPath;
                SelectedPath = p_initialPath;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // SelectedPath keeps whatever value it had, so callers must check the dialog result
            // rather than the property.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void sysButtonSelectFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_SELECT_FOLDER_DESCRIPTION", Strings.AppLanguage);
                dlg.ShowNewFolderButton = true;

                // The dialog starts at the typed folder only if that folder already exists;
                // otherwise it opens at its default location.
                var basePath = sysTextBoxPath.Text.Trim();
                if (!string.IsNullOrWhiteSpace(basePath) && Directory.Exists(basePath))
                    dlg.SelectedPath = basePath;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The browsed path is stored without validation here; the checks run only when
                    // OK is pressed.
                    SelectedPath = sysTextBoxPath.Text = dlg.SelectedPath;
                    sysTextBoxPath.text = dlg.SelectedPath;
                }
            }
        }

        private void sysButton_Close_Click(object sender, EventArgs e)
        {
            // Trimmed so a path padded with spaces is validated and stored without them.
            var textBoxPath = sysTextBoxPath.Text.Trim();

            if (string.IsNullOrWhiteSpace(textBoxPath))
            {
                SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, Common.Message.PLEASE_SELECT_FILE_PATH, GalneVan.Tools.Choice.OK,
                    GalneVan.Tools.IconType.Warning);
                // Returning leaves the dialog open so the user can correct the path.
                return;
            }

            string validationMessage;
            if (!ValidateSelectedPath(textBoxPath, out validationMessage))
            {
                SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, validationMessage, GalneVan.Tools.Choice.OK,
                    GalneVan.Tools.IconType.Warning);
                return;
            }

            SelectedPath = textBoxPath;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Stops at the first failing check and puts its message in p_validationMessage for the
        /// alert. The order is: create the folder if missing, probe read/write, then compare free
        /// space with m_requiredIndexBytes. A missing folder is still created when a later check
        /// fails.
        /// </summary>
        private bool ValidateSelectedPath(string p_selectedPath, out string p_validationMessage)
        {
            p_validationMessage = string.Empty;
            var fullPath = p_selectedPath;

            try
            {
                // Creation comes first because the permission probe writes inside this folder.
                if (!Directory.Exists(fullPath))
                    Directory.CreateDirectory(fullPath);
            }
            catch
            {
                p_validationMessage = Common.Message.ERROR_SELECTED_TEMP_PATH;
                return false;
            }

            if (!HasReadWritePermission(fullPath))
            {
                p_validationMessage = Common.Message.SELECT_FILEPATH_EMPTY_NEW;
                return false;
            }

            // The disk check writes its own GB-sized message into the out parameter.
            if (!HasEnoughDiskSpace(fullPath, m_requiredIndexBytes, out p_validationMessage))
                return false;

            return true;
        }

        private static string NormalizeIndexRootPath(string p_selectedPath)
        {
            // Example: "D:\Data\" becomes "D:\Data\TORTEZAIndexing", while "D:\Data\cdtindexing" is
            // returned as it is, because the comparison ignores case.
            var selectedPath = p_selectedPath.Trim().TrimEnd(Path.DirectorySeparatorChar);
            if (selectedPath.EndsWith("TORTEZAIndexing", StringComparison.OrdinalIgnoreCase))
                return selectedPath;

            return Path.Combine(selectedPath, "TORTEZAIndexing");
        }

        /// <summary>
        /// Proves access by using it. It makes a uniquely named subfolder, writes a marker file,
        /// reads the file back and compares the text exactly. Any exception or a mismatch gives
        /// false.
        /// </summary>
        private static bool HasReadWritePermission(string p_folderPath)
        {
            string testFolder = null;
            string testFile = null;

            try
            {
                // A fresh GUID in the name keeps the probe clear of existing folders with the same
                // name.
                testFolder = Path.Combine(p_folderPath, "perm_test_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(testFolder);
                testFile = Path.Combine(testFolder, "access.tmp");
                File.WriteAllText(testFile, "rw_test");

                var testContent = File.ReadAllText(testFile);
                if (!string.Equals("rw_test", testContent, StringComparison.Ordinal))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Runs on every exit, including after return true. Its own errors are swallowed,
                // so cleanup never changes the result.
                try
                {
                    if (!string.IsNullOrEmpty(testFile) && File.Exists(testFile))
                        File.Delete(testFile);

                    if (!string.IsNullOrEmpty(testFolder) && Directory.Exists(testFolder))
                        Directory.Delete(testFolder, true);
                }
                catch
                {
                }
            }
        }

        private static bool HasEnoughDiskSpace(string p_folderPath, long p_requiredIndexBytes, out string p_validationMessage)
        {
            p_validationMessage = string.Empty;

            // A requirement of zero or less means no limit, so the drive is never queried.
            if (p_requiredIndexBytes <= 0)
                return true;

            // GetFullPath resolves a relative path against the current directory first; for
            // example, D:\Data\Index yields the root D:\.
            var root = Path.GetPathRoot(Path.GetFullPath(p_folderPath));
            if (string.IsNullOrEmpty(root))
            {
                p_validationMessage = Common.Message.ERROR_SELECTED_TEMP_PATH;
                return false;
            }

            decimal freeSpaceBytes;
            try
            {
                freeSpaceBytes = new DriveInfo(root).AvailableFreeSpace;
            }
            catch (ArgumentException)
            {
                // A network share root such as \\server\share\ is no drive, so its free space
                // cannot be read here and the check is skipped.
                return true;
            }

            // Both sides are decimal so the GB division below keeps its fractions.
            var requiredBytes = (decimal)p_requiredIndexBytes;

            if (freeSpaceBytes < requiredBytes)
            {
                // Divides by 2^30. For example, 5368709120 required and 2147483648 free show as
                // 5.00 and 2.00 GB.
                var requiredGb = requiredBytes / 1073741824m;
                var freeSpaceGb = freeSpaceBytes / 1073741824m;

                var message = ClassObjects.ResourceStrManager.GetString("INDEX_INSUFFICIENT_FREE_SPACE", Strings.AppLanguage);

                // The fallback is used when the resource lookup is blank; a localized string must
                // keep both {0} and {1} placeholders.
                if (string.IsNullOrWhiteSpace(message))
                    message = "Insufficient free space for indexing. Required space: {0:0.00} GB, Available space: {1:0.00} GB.";

                p_validationMessage = string.Format(message, requiredGb, freeSpaceGb);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs after InitializeComponent, so these resource strings replace the designer's English
        /// captions.
        /// </summary>
        private void InitializeIndexPathPromptFormControlLabelsFromResourceFile()
        {
            Text = ClassObjects.ResourceStrManager.GetString("INDEX_TITLE", Strings.AppLanguage);
            sysLabel2.Text = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_PATH", Strings.AppLanguage);
            sysButtonSelectFolder.Text = ClassObjects.ResourceStrManager.GetString("INDEX_PATH_ACTION_BROWSE", Strings.AppLanguage);
            sysButton_Cancel.Text = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Strings.AppLanguage);
            sysButton_Close.Text = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_OK", Strings.AppLanguage);
        }
    }
}
