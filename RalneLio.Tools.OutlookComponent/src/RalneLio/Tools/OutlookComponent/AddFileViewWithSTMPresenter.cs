/*
 * Presenter behind an add-file dialog that pairs a mailbox file with an optional .stm file. It
 * fills the view's labels from a resource manager shared through ClassObjects. It records the
 * user's choice in the view's AddFileCanceled flag. It runs two file pickers that write the chosen
 * paths back into the view. Browse picks the main file with a filter chosen from
 * PropertiesMaintainer.m_strAddFileScanFilter and fills the STM path from a same-named .stm file
 * beside it, while BrowseSTM picks the .stm file directly. Every entry point catches exceptions
 * and logs them under the method's name instead of passing them to the caller.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent.Properties;

#region Custom dlls
using SYSLocalLibrary;
using static RalneLio.Tools.OutlookComponent.Common;
using ClassObjects = RalneLio.Tools.OutlookComponent.Common.ClassObjects;
#endregion

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// UI presenter class to manage AddFileViewWithSTM UI
    /// </summary>
    internal class AddFileViewWithSTMPresenter
    {
        #region Private Members
        /// <summary>
        /// Holds Class name - Always class name
        /// </summary>
        private const string CLASS_NAME = "AddFilePresenter";

        /// <summary>
        /// Stores Add file object.
        /// </summary>
        private AddFileViewWithSTM m_AddFileObj;

        /// <summary>
        /// Instance of the Exception logger
        /// </summary>
        private static Logger.ExceptionLogger m_LogObj;

        #endregion
        #region Internal Members
        /// <summary>
        /// Holds selected file path.
        /// </summary>
        internal String SelectedFilePath;
        #endregion
        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public AddFileViewWithSTMPresenter(AddFileViewWithSTM p_AddFile)
        {
            this.m_AddFileObj = p_AddFile;
            // m_LogObj is static, so each new presenter replaces the logger that every instance
            // writes to.
            m_LogObj = new Logger.ExceptionLogger(CLASS_NAME);
        }



        /// <summary>
        /// Intializes controls label from the resource file
        /// </summary>
        internal void InitializeControlLabelsFromResourceFile()
        {
            try
            {
                // The resource manager is created on first use and kept in ClassObjects, so later
                // calls reuse it; its base name is this namespace plus ".OutlookComponent", giving
                // "RalneLio.Tools.OutlookComponent.OutlookComponent", read from the assembly
                // holding OutlookStyleUIView.
                if (ClassObjects.ResourceStrManager == null)
                {
                    ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }

                // Each text is looked up by key in Strings.AppLanguage; if one lookup throws, the
                // catch skips every assignment after it, so those controls keep their earlier
                // text.
                this.m_AddFileObj.LabelHeaderText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_HEADER", Strings.AppLanguage);
                this.m_AddFileObj.LabelSelectEDBFileText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_EDB_SELECT_FILE", Strings.AppLanguage);
                this.m_AddFileObj.LabelScanModeText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_SCAN_MODE", Strings.AppLanguage);
                this.m_AddFileObj.RadioButton_QuickText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_QUICK", Strings.AppLanguage);
                this.m_AddFileObj.RadioButton_AdvanceText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_ADVANCED", Strings.AppLanguage);
                this.m_AddFileObj.BtnAddFileText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_BUTTON_ADDFILE", Strings.AppLanguage);
                this.m_AddFileObj.BtnBrowseEDBText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Strings.AppLanguage);
                this.m_AddFileObj.BtnCancelText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Strings.AppLanguage);
                

                // These three texts belong to the STM-file row of the dialog, which the plain
                // add-file labels above do not cover.
                this.m_AddFileObj.LabelSelectSTMFileText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE_STM", Strings.AppLanguage);
                this.m_AddFileObj.BtnBrowseSTMText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE_STM", Strings.AppLanguage);
                this.m_AddFileObj.LabelSelectSTMFileDescText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE_DESC_STM", Strings.AppLanguage);
                
            }
            catch (Exception exception)
            {
                // The error is logged and swallowed, so the dialog still opens with whatever
                // labels were set.
                m_LogObj.LogError(CLASS_NAME, "InitializeControlLabelsFromResourceFile", exception);
            }
        }

        /// <summary>
        /// Browse button click event
        /// </summary>
        internal void btnBrowse_Click()
        {
            try
            {
                // Browse catches and logs its own failures, and it changes the view's paths only
                // after the user confirms a file.
                Browse();
            }
            catch (Exception exception)
            {
                m_LogObj.LogError(CLASS_NAME, "btnBrowse_Click", exception);
            }
        }

        /// <summary>
        /// Cancel button click event
        /// </summary>
        internal void btnCancel_Click()
        {
            try
            {
                // Cancel and Add differ only in the value written to AddFileCanceled; neither one
                // touches the selected paths.
                m_AddFileObj.AddFileCanceled = true;
            }
            catch (Exception exception)
            {
                m_LogObj.LogError(CLASS_NAME, "btnCancel_Click", exception);
            }
        }

        /// <summary>
        /// Add file button click event
        /// </summary>
        internal void btnAddFile_Click()
        {
            try
            {
                m_AddFileObj.AddFileCanceled = false;
            }
            catch (Exception exception)
            {
                m_LogObj.LogError(CLASS_NAME, "btnAddFile_Click", exception);
            }
        }

        /// <summary>
        /// Browse for Outlook file
        /// </summary>
        private void Browse()
        {
            try
            {
                // The dialog is created before the filter is chosen, so a failure in choosing the
                // filter still leaves a dialog to show.
                System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();
                // If the scan-filter setting is null, ToLower throws here and the catch below sets
                // an empty filter, so the dialog still opens.
                try
                {
                    // Both sides are lowercased, so "pst", "Pst" and "PST" all match FileType.PST;
                    // the first matching branch wins.
                    if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.PST.ToString().ToLower()))
                    {
                        openDialog.Filter = Resources.PSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OST.ToString().ToLower()))
                    {
                        openDialog.Filter = Resources.OSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OLM.ToString().ToLower()))
                    {
                        openDialog.Filter = Resources.OLMFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.EDB.ToString().ToLower()))
                    {
                        openDialog.Filter = Resources.EDBFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.TBB.ToString().ToLower()))
                    {
                        openDialog.Filter = Resources.BATFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.MBX.ToString().ToLower()))
                    {
                        openDialog.Filter = Resources.MBOXFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.IMM.ToString().ToLower()))
                    {
                        openDialog.Filter = Resources.INCREDIMAILFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.NSF.ToString().ToLower()))
                    {
                        openDialog.Filter = Resources.LotusNotesFilter;
                    }
                    else
                    {
                        // Any value that matches none of the listed file types gets an empty
                        // filter.
                        openDialog.Filter = "";
                    }
                }
                catch (Exception)
                {
                    openDialog.Filter = "";
                }
                // The view changes only when the user presses OK and the dialog returns a
                // non-empty name.
                if (DialogResult.OK == openDialog.ShowDialog())
                {
                    if (openDialog.FileName != String.Empty)
                    {
                        // The main path is stored first, so it is kept even when no matching STM
                        // file is found.
                        this.m_AddFileObj.SelectedFilePathEDB = openDialog.FileName;

                        // When the name has no dot, the STM path stays as it was. Otherwise the
                        // text after the last dot is swapped for "stm". For example,
                        // "D:\mail\priv1.edb" becomes "D:\mail\priv1.stm".
                        if (openDialog.FileName.LastIndexOf('.') != -1)
                        {
                            string stmFilePath = openDialog.FileName.Substring(0, openDialog.FileName.LastIndexOf('.')) + ".stm";
                            // If the paired file is missing, the STM path is cleared rather than
                            // kept, so an STM path from an earlier pick is not left beside the new
                            // file.
                            if (File.Exists(stmFilePath))
                            {
                               this.m_AddFileObj.SelectedFilePathSTM = stmFilePath;
                            }
                            else
                            {
                                this.m_AddFileObj.SelectedFilePathSTM = string.Empty;
                            }                            
                        }
                    }
                }
                // The dialog is disposed only after its result and file name have been read.
                openDialog.Dispose();
            }
            catch (Exception exception)
            {
                // A failure in showing the dialog or in checking for the STM file is logged here,
                // and the view keeps whatever paths were already written.
                m_LogObj.LogError(CLASS_NAME, "Browse", exception);
            }
        }

        /// <summary>
        /// Browse for .STM file
        /// </summary>
        internal void BrowseSTM()
        {
            try
            {
                System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();
                // This dialog always offers only .stm files, whatever the scan-filter setting
                // says.
                openDialog.Filter = "EDB STM Files(*.stm)|*.stm";
                if (DialogResult.OK == openDialog.ShowDialog())
                {
                    if (openDialog.FileName != String.Empty)
                    {
                        // Only the STM path is replaced; the main file path chosen through Browse
                        // is left unchanged.
                        this.m_AddFileObj.SelectedFilePathSTM = openDialog.FileName;
                    }
                }
                openDialog.Dispose();
            }
            catch (Exception exception)
            {
                m_LogObj.LogError(CLASS_NAME, "BrowseSTM", exception);
            }
        }


        #endregion

    }
}
