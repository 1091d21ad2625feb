/*
 * Drives an add-file dialog. It fills the view's labels from localized resources and opens file
 * pickers for a source mail store file and its companion .stm file. It records the user's choice
 * by setting the view's AddFileCanceled flag. Every result is written into the view passed to the
 * constructor, so that view must be supplied before any other method runs. Each public entry point
 * catches its own exceptions and logs them instead of rethrowing, so a failure leaves the view
 * partly updated rather than crashing the dialog.
 */
namespace RalneLio.Tools.OutlookComponent
{
    #region References
    using System;
    using System.IO;
    using System.Windows.Forms;

    using Logger;

    using SYSLocalLibrary;

    #endregion

    class AddFileViewWithSTMWithoutModePresenter
    {
        #region Private Properties
        private const string CLASS_NAME = "AddFileViewWithSTMWithoutModePresenter";

        private AddFileViewWithSTMWithoutMode m_AddFileObj = null;

        /// <summary>
        /// Static, so each new presenter replaces the logger used by every instance; the
        /// constructor must run before any method here can log.
        /// </summary>
        private static ExceptionLogger m_LogObj = null;
        #endregion

        internal string SelectedFilePath;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of this class
        /// </summary>
        /// <param name="p_AddFile">Add file view reference</param>
        public AddFileViewWithSTMWithoutModePresenter(AddFileViewWithSTMWithoutMode p_AddFile)
        {
            m_AddFileObj = p_AddFile;
            m_LogObj = new ExceptionLogger(CLASS_NAME);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This method initializes all labels using localized values
        /// </summary>
        internal void InitializeControlLabelsFromResourceFile()
        {

            try
            {
                // The resource manager is created lazily and shared through Common.ClassObjects,
                // so the first presenter creates it and later ones reuse it. Its base name is this
                // namespace plus ".OutlookComponent", resolved in the assembly that holds
                // OutlookStyleUIView.
                if (null == Common.ClassObjects.ResourceStrManager)
                    Common.ClassObjects.ResourceStrManager = new ClassResourceManager(GetType().Namespace + @".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                
                m_AddFileObj.LabelHeaderText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_HEADER", Common.Strings.AppLanguage);
                m_AddFileObj.LabelSelectEDBFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_EDB_SELECT_FILE", Common.Strings.AppLanguage);
                m_AddFileObj.LabelScanModeText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_SCAN_MODE", Common.Strings.AppLanguage);

                m_AddFileObj.RadioButton_QuickText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_QUICK", Common.Strings.AppLanguage);
                m_AddFileObj.RadioButton_AdvanceText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_ADVANCED", Common.Strings.AppLanguage);

                m_AddFileObj.BtnAddFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_BUTTON_ADDFILE", Common.Strings.AppLanguage);
                m_AddFileObj.BtnBrowseEDBText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Common.Strings.AppLanguage);
                m_AddFileObj.BtnCancelText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);
                 
                m_AddFileObj.LabelSelectSTMFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE_STM", Common.Strings.AppLanguage);
                m_AddFileObj.BtnBrowseSTMText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE_STM", Common.Strings.AppLanguage);
                m_AddFileObj.LabelSelectSTMFileDescText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE_DESC_STM", Common.Strings.AppLanguage);

                // The scan-mode description comes from a fixed message rather than the resource
                // manager, so it starts as the quick-scan text whatever the language.
                m_AddFileObj.LabelScanModeDescriptionText = Common.Message.QUICKSCANMODEDESC;
            }
            catch (Exception Ex)
            {
                // An exception stops the remaining assignments, so every label after the failing
                // one keeps whatever text it already had.
                m_LogObj.LogError(CLASS_NAME, "InitializeControlLabelsFromResourceFile", Ex);
            }
        }

        /// <summary>
        /// Event for Browse button of AddFileUI 
        /// </summary>
        internal void btnBrowse_Click()
        {
            try
            {
                // Browse catches and logs its own errors, so this handler rarely sees an
                // exception.
                Browse();
            }
            catch (Exception Ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnBrowse_Click", Ex);
            }
        }

        /// <summary>
        /// Event for Cancel button of AddFileUI 
        /// </summary>
        internal void btnCancel_Click()
        {
            try
            {
                // Only the flag is set here; closing the form is not done in this method.
                m_AddFileObj.AddFileCanceled = true;
            }
            catch (Exception Ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnCancel_Click", Ex);
            }
        }

        /// <summary>
        /// Wired up to the ADD File button of AddFileUI on Click
        /// Handles the Add File Event.
        /// </summary>
        internal void btnAddFile_Click()
        {
            try
            {
                // False marks the dialog as confirmed, so the caller can read AddFileCanceled to
                // decide whether to use the selected paths.
                m_AddFileObj.AddFileCanceled = false;
            }
            catch (Exception Ex)
            {
                m_LogObj.LogError(CLASS_NAME, "btnAddFile_Click", Ex);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Browse for an EDB file for filtering and searching data
        /// </summary>
        private void Browse()
        {
            try
            {
                OpenFileDialog _openFileDialog = new OpenFileDialog();

                try
                {
                    // Both sides are lower-cased, so "pst" and "PST" both match FileType.PST. An
                    // unmatched value falls through to an empty filter. A null
                    // m_strAddFileScanFilter throws on ToLower and is caught below.
                    if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.PST.ToString().ToLower()))
                        _openFileDialog.Filter = RalneLio.Tools.OutlookComponent.Properties.Resources.PSTFilter;
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OST.ToString().ToLower()))
                        _openFileDialog.Filter = RalneLio.Tools.OutlookComponent.Properties.Resources.OSTFilter;
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OLM.ToString().ToLower()))
                        _openFileDialog.Filter = RalneLio.Tools.OutlookComponent.Properties.Resources.OLMFilter;
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.EDB.ToString().ToLower()))
                        _openFileDialog.Filter = RalneLio.Tools.OutlookComponent.Properties.Resources.EDBFilter;
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.TBB.ToString().ToLower()))
                        _openFileDialog.Filter = RalneLio.Tools.OutlookComponent.Properties.Resources.BATFilter;
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.MBOX.ToString().ToLower()))
                        _openFileDialog.Filter = RalneLio.Tools.OutlookComponent.Properties.Resources.MBOXFilter;
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.IMM.ToString().ToLower()))
                        _openFileDialog.Filter = RalneLio.Tools.OutlookComponent.Properties.Resources.INCREDIMAILFilter;
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.NSF.ToString().ToLower()))
                        _openFileDialog.Filter = RalneLio.Tools.OutlookComponent.Properties.Resources.LotusNotesFilter;
                    else
                        _openFileDialog.Filter = "";
                }
                catch (Exception)
                {
                    // Any failure while choosing a filter still leaves a usable dialog with no
                    // filter, so browsing goes on.
                    _openFileDialog.Filter = "";
                }

                // The FileName check rejects an OK result that came back with no file name.
                if (System.Windows.Forms.DialogResult.OK == _openFileDialog.ShowDialog()
                && _openFileDialog.FileName != string.Empty)
                {
                    // The main path is stored before the STM lookup, so it is kept even when no
                    // matching .stm is found.
                    m_AddFileObj.SelectedFilePathEDB = _openFileDialog.FileName;

                    //Check for valid .stm file.
                    if (_openFileDialog.FileName.LastIndexOf('.') != -1)
                    {
                        // The extension after the last dot is replaced with ".stm". For example,
                        // "C:\data\priv1.edb" becomes "C:\data\priv1.stm" and "a.b.edb" becomes
                        // "a.b.stm". When the name has no dot, this block is skipped and the
                        // current STM path is left unchanged.
                        string l_stmFILEPATH = _openFileDialog.FileName.Substring(0, _openFileDialog.FileName.LastIndexOf('.')) + ".stm";

                        if (File.Exists(l_stmFILEPATH) == true)
                        {
                            m_AddFileObj.SelectedFilePathSTM = l_stmFILEPATH;
                        }
                        else
                        {
                            // Clearing the path stops an STM path picked for an earlier file from
                            // staying paired with the new one.
                            m_AddFileObj.SelectedFilePathSTM = string.Empty;
                        }
                    }
                }

                _openFileDialog.Dispose();
            }
            catch (Exception Ex)
            {
                m_LogObj.LogError(CLASS_NAME, "Browse", Ex);
            }
        }

        /// <summary>
        /// Lets the user pick the .stm file directly, overriding any path found by Browse.
        /// Cancelling or returning an empty name leaves the current STM path as it was.
        /// </summary>
        internal void BrowseSTM()
        {
            try
            {
                OpenFileDialog _openFileDialog = new OpenFileDialog();
                // The filter string uses the "description|pattern" format, so only files ending in
                // .stm are listed.
                _openFileDialog.Filter = "EDB STM Files(*.stm)|*.stm";

                if (System.Windows.Forms.DialogResult.OK == _openFileDialog.ShowDialog()
                && _openFileDialog.FileName != string.Empty)
                {
                   m_AddFileObj.SelectedFilePathSTM = _openFileDialog.FileName;
                }

                _openFileDialog.Dispose();
            }
            catch (Exception Ex)
            {
                
                m_LogObj.LogError(CLASS_NAME, "BrowseSTM", Ex);
            }
        }


        #endregion
    }
}
