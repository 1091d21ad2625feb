/*
 * Backs the add-file form variant that offers a scan mode. It loads the form's captions, including
 * the mode label, the quick and advanced radio buttons and the quick-scan description, from a
 * shared resource manager. It also opens a file dialog whose filter follows the configured scan
 * filter type, and it writes the chosen path and the cancel or confirm outcome into the view. The
 * form invokes the internal handlers, and results exist only in the view's properties. Each
 * handler catches its exceptions and logs them under the tag "AddFilePresenter".
 */
using System;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent.Classes;
using Logger;
using RalneLio.Tools.OutlookComponent.Properties;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Performs ADD File Functionalities without Default Quick
    /// </summary>
    internal class AddFileViewWithModePresenter
    {
        #region Local Variable Declaration

        private AddFileViewWithMode m_AddFileObj;
        /// <summary>
        /// Static, so every presenter instance shares one logger reference, and each construction
        /// reassigns it from the common-structures singleton.
        /// </summary>
        private static ExceptionLogger m_LogObj;
        private OutlookCompCommonStructures m_objCommonStruct;
        internal string SelectedFilePath;

        #endregion

        #region Constructor

        /// <summary>
        /// AddFileViewWithModePresenter Constructor
        /// </summary>
        /// <param name="p_AddFile">Add file view handled by this presenter</param>
        public AddFileViewWithModePresenter(AddFileViewWithMode p_AddFile)
        {
            m_AddFileObj = p_AddFile;
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            // The logger comes from the same singleton the rest of the component uses.
            m_LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        #endregion

        #region Internal Functions

        /// <summary>
        /// Initializes the Property Values.
        /// </summary>
        internal void InitializeControlLabelsFromResourceFile()
        {
            try
            {
                // The resource manager is created lazily in a shared static slot, so whichever
                // add-file form initializes first builds it. The base name is this namespace plus
                // ".OutlookComponent", resolved in the assembly that contains OutlookStyleUIView.
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + "" + "." + "OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }

                m_AddFileObj.LabelHeaderText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_HEADER", Common.Strings.AppLanguage);
                m_AddFileObj.LabelSelectFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE", Common.Strings.AppLanguage);
                // Beyond the captions shared with the default-quick form, this variant also sets
                // the scan-mode label and both radio button texts. Each is looked up by key in the
                // current AppLanguage.
                m_AddFileObj.LabelScanModeText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_SCAN_MODE", Common.Strings.AppLanguage);
                m_AddFileObj.RadioButton_QuickText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_QUICK", Common.Strings.AppLanguage);
                m_AddFileObj.RadioButton_AdvanceText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_ADVANCED", Common.Strings.AppLanguage);

                m_AddFileObj.BtnAddFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_BUTTON_ADDFILE", Common.Strings.AppLanguage);
                m_AddFileObj.BtnBrowseText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Common.Strings.AppLanguage);
                m_AddFileObj.BtnCancelText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);

                // At initialization, the description box always gets the quick-scan text. This
                // presenter has no code that changes it when the mode selection changes.
                m_AddFileObj.sysScanDescription.Text = Common.Message.QUICKSCANMODEDESC;
            }
            catch (Exception exObj)
            {
                m_LogObj.LogError("AddFilePresenter", "InitializeControlLabelsFromResourceFile", exObj);
            }
        }

        /// <summary>
        /// Entry point for the Browse button. It delegates to Browse and logs anything that escapes
        /// it.
        /// </summary>
        internal void btnBrowse_Click()
        {
            try
            {
                Browse();
            }
            catch (Exception exObj)
            {
                m_LogObj.LogError("AddFilePresenter", "btnBrowse_Click", exObj);
            }
        }

        /// <summary>
        /// btnCancel_Click Event 
        /// Marks the add file action as canceled
        /// </summary>
        internal void btnCancel_Click()
        {
            try
            {
                // Only the flag is set here. The form is not closed, and the view's
                // SelectedFilePath is not cleared, so a path browsed earlier survives a cancel.
                m_AddFileObj.AddFileCanceled = true;
            }
            catch (Exception exObj)
            {
                m_LogObj.LogError("AddFilePresenter", "btnCancel_Click", exObj);
            }
        }

        /// <summary>
        /// btnAddFile_Click Event
        /// Marks the add file action as confirmed
        /// </summary>
        internal void btnAddFile_Click()
        {
            try
            {
                // Confirming sets the flag without checking whether a path was ever chosen.
                m_AddFileObj.AddFileCanceled = false;
            }
            catch (Exception exObj)
            {
                m_LogObj.LogError("AddFilePresenter", "btnAddFile_Click", exObj);
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Shows file selecttion dialog
        /// </summary>
        private void Browse()
        {
            // Declared before the try so the finally block can see it.
            OpenFileDialog fileSelectDialogue = null;
            try
            {
                fileSelectDialogue = new OpenFileDialog();
                // Filter selection has its own try block. If m_strAddFileScanFilter is null,
                // ToLower throws, the error is logged, and execution continues to show the dialog
                // with no Filter set, so browsing still works.
                try
                {
                    // A case-insensitive match against nine FileType names; "msg" or "MSG" both
                    // select MSGFilter. This variant recognizes MSG, which the default-quick
                    // presenter does not.
                    if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.PST.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.PSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OST.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.OSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.MSG.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.MSGFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OLM.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.OLMFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.EDB.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.EDBFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.TBB.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.BATFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.MBOX.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.MBOXFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.IMM.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.INCREDIMAILFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.NSF.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.LotusNotesFilter;
                    }
                    else
                    {
                        // Any unrecognized filter string sets Filter to empty, so the dialog lists
                        // files of every type instead of restricting by extension.
                        fileSelectDialogue.Filter = "";
                    }

                }
                catch (Exception exObj)
                {
                    m_LogObj.LogError("AddFilePresenter", "Browse", exObj);
                }

                // The path is copied to the view only when the user pressed OK and a non-empty
                // file name came back. On cancel, the view keeps whatever SelectedFilePath it
                // already had.
                if (DialogResult.OK == fileSelectDialogue.ShowDialog()
                    && fileSelectDialogue.FileName != string.Empty)
                {
                    m_AddFileObj.SelectedFilePath = fileSelectDialogue.FileName;
                }
                // The dialog is disposed here on the normal path; the finally block only drops the
                // reference.
                fileSelectDialogue.Dispose();
            }
            catch (Exception exObj)
            {
                m_LogObj.LogError("AddFilePresenter", "Browse", exObj);
            }
            finally
            {
                if (fileSelectDialogue != null)
                {
                    fileSelectDialogue = null;
                }
            }
        }

        #endregion
    }
}
