/*
 * Runs an add-file dialog view: fills its labels from a shared localized resource manager, lets
 * the user pick a file through an OpenFileDialog, and writes the chosen path and a cancel flag
 * back onto the view. The dialog's filter depends on the scan file type held in
 * PropertiesMaintainer. Each handler catches and logs its own exceptions, so a failure reaches the
 * view only as state left unchanged.
 */
namespace RalneLio.Tools.OutlookComponent
{
    using static RalneLio.Tools.OutlookComponent.Common;
    using Logger;
    using System;
    using System.Windows.Forms;

    internal class AddFileViewWithoutModePresenter
    {
        private const string CLASS_NAME = "AddFilePresenter";
        private AddFileViewWithoutMode m_AddFileObj;
        /// <summary>
        /// Static, so all instances share one logger. Each constructor replaces it, and it stays
        /// null until the first presenter is built.
        /// </summary>
        private static Logger.ExceptionLogger m_LogObj;
        internal string SelectedFilePath;

        /// <summary>
        /// Keeps the view that every handler reads from and writes to, and creates the shared
        /// logger.
        /// </summary>
        public AddFileViewWithoutModePresenter(AddFileViewWithoutMode p_AddFile)
        {
            m_AddFileObj = p_AddFile;
            m_LogObj = new ExceptionLogger("AddFilePresenter");
        }

        /// <summary>
        /// Sets the view's header, label, radio button and button texts for Strings.AppLanguage. If
        /// any lookup throws, the texts already set stay and the rest keep their current values.
        /// </summary>
        internal void InitializeControlLabelsFromResourceFile()
        {
            try
            {
                // The resource manager lives in ClassObjects and is shared with other presenters.
                // Whichever runs first creates it from the namespace plus ".OutlookComponent" in
                // the OutlookStyleUIView assembly.
                if (ClassObjects.ResourceStrManager == null)
                    ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                m_AddFileObj.LabelHeaderText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_HEADER", Strings.AppLanguage);
                m_AddFileObj.LabelSelectFileText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE", Strings.AppLanguage);
                m_AddFileObj.LabelScanModeText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_SCAN_MODE", Strings.AppLanguage);
                m_AddFileObj.RadioButton_QuickText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_QUICK", Strings.AppLanguage);
                m_AddFileObj.RadioButton_AdvanceText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_ADVANCED", Strings.AppLanguage);
                m_AddFileObj.BtnAddFileText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_BUTTON_ADDFILE", Strings.AppLanguage);
                m_AddFileObj.BtnBrowseText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Strings.AppLanguage);
                m_AddFileObj.BtnCancelText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Strings.AppLanguage);
            }
            catch (Exception exception)
            {
                m_LogObj.LogError("AddFilePresenter", "InitializeControlLabelsFromResourceFile", exception);
            }
        }

        internal void btnBrowse_Click()
        {
            try
            {
                this.Browse();
            }
            catch (Exception exception)
            {
                m_LogObj.LogError("AddFilePresenter", "btnBrowse_Click", exception);
            }
        }

        /// <summary>
        /// Only marks the view as canceled; closing the dialog is left to whoever reads
        /// AddFileCanceled.
        /// </summary>
        internal void btnCancel_Click()
        {
            try
            {
                this.m_AddFileObj.AddFileCanceled = true;
            }
            catch (Exception exception)
            {
                m_LogObj.LogError("AddFilePresenter", "btnCancel_Click", exception);
            }
        }

        /// <summary>
        /// Clears the cancel flag so a reader of the view treats the selected path as confirmed.
        /// </summary>
        internal void btnAddFile_Click()
        {
            try
            {
                this.m_AddFileObj.AddFileCanceled = false;
            }
            catch (Exception exception)
            {
                m_LogObj.LogError("AddFilePresenter", "btnAddFile_Click", exception);
            }
        }

        /// <summary>
        /// Picks a filter, shows the dialog, and stores the chosen file on the view. If the user
        /// cancels, the view's previous path stays.
        /// </summary>
        private void Browse()
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                try
                {
                    // Compares case-insensitively against the FileType enum names. For example, a
                    // setting of "pst" or "PST" both select PSTFilter. The first match wins.
                    if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.PST.ToString().ToLower()))
                    {
                        dialog.Filter = Properties.Resources.PSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OST.ToString().ToLower()))
                    {
                        dialog.Filter = Properties.Resources.OSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OLM.ToString().ToLower()))
                    {
                        dialog.Filter = Properties.Resources.OLMFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.EDB.ToString().ToLower()))
                    {
                        dialog.Filter = Properties.Resources.EDBFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.TBB.ToString().ToLower()))
                    {
                        // A TBB scan type selects the BATFilter resource.
                        dialog.Filter = Properties.Resources.BATFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.MBX.ToString().ToLower()))
                    {
                        dialog.Filter = Properties.Resources.MBOXFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.IMM.ToString().ToLower()))
                    {
                        dialog.Filter = Properties.Resources.INCREDIMAILFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.NSF.ToString().ToLower()))
                    {
                        dialog.Filter = Properties.Resources.LotusNotesFilter;
                    }
                    else
                    {
                        // Any scan type not listed gets an empty filter.
                        dialog.Filter = "";
                    }
                }
                catch (Exception)
                {
                    // Any failure while choosing, such as a null scan-type setting making ToLower
                    // throw, falls back to "*.*".
                    dialog.Filter = "*.*";
                }
                // The path is written only when the user confirms with OK and a non-empty file
                // name.
                if ((DialogResult.OK == dialog.ShowDialog()) && (dialog.FileName != string.Empty))
                {
                    m_AddFileObj.SelectedFilePath = dialog.FileName;
                }
                dialog.Dispose();
            }
            catch (Exception exception)
            {
                m_LogObj.LogError("AddFilePresenter", "Browse", exception);
            }
        }
    }
}
