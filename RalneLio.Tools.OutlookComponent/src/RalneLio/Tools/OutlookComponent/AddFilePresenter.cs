using System;
using System.IO;
using System.Windows.Forms;

using Logger;
using SYSLocalLibrary;
using RalneLio.Tools.OutlookComponent.Properties;
using static RalneLio.Tools.OutlookComponent.Common;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Class For Controlling the Add File Presenter
    /// </summary>
    class AddFilePresenter
    {
        #region [ Constants ]

        private const string CLASS_NAME = "AddFilePresenter";
        #endregion [ Constants ]

        #region [ Variable Declarations ]

        /// <summary>
        /// private variable for Add File dialog object
        /// </summary>
        private AddFileView m_AddFileObj;

        /// <summary>
        /// private variable for Class logger
        /// </summary>
        private static ExceptionLogger m_LogObj;

        #endregion [ Variable Declarations ]

        #region [ Internal Variables ]

        /// <summary>
        /// Contains the Selected File path
        /// </summary>
        internal string SelectedFilePath;
        
        #endregion [ Internal Variables ]

        #region [ Constructor ]

        /// <summary>
        /// Constructor of AddFilePresenter Class
        /// </summary>
        /// <param name="p_AddFile">Add File Dialog</param>
        public AddFilePresenter(AddFileView p_AddFile)
        {
            m_AddFileObj = p_AddFile;
            // The logger is static, so each new presenter replaces the one shared by all
            // instances.
            m_LogObj = new ExceptionLogger(CLASS_NAME);
        }
        #endregion [ Constructor ]

        #region [ Internal methods ]

        /// <summary>
        /// Function to Initialize the Dialog Control Labels for Via Resource File 
        /// </summary>
        /// <returns>void</returns>
        internal void InitializeControlLabelsFromResourceFile()
        {
            try
            {
                // Creates the shared resource manager only if no other presenter has done so. Here
                // the base name becomes "RalneLio.Tools.OutlookComponent.OutlookComponent".
                if (ClassObjects.ResourceStrManager == null)
                {
                    ClassObjects.ResourceStrManager =
                        new ClassResourceManager(GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }

                m_AddFileObj.LabelHeaderText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_HEADER", Strings.AppLanguage);

                m_AddFileObj.LabelSelectFileText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE", Strings.AppLanguage);

                m_AddFileObj.LabelScanModeText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_SCAN_MODE", Strings.AppLanguage);

                m_AddFileObj.RadioButton_QuickText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_QUICK", Strings.AppLanguage);

                m_AddFileObj.RadioButton_AdvanceText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_ADVANCED", Strings.AppLanguage);

                m_AddFileObj.BtnAddFileText = ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_BUTTON_ADDFILE", Strings.AppLanguage);

                m_AddFileObj.BtnBrowseText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Strings.AppLanguage);

                m_AddFileObj.BtnCancelText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Strings.AppLanguage);
            }
            catch (Exception oEx)
            {
                m_LogObj.LogError(CLASS_NAME, "InitializeControlLabelsFromResourceFile", oEx);
            }
        }

        /// <summary>
        /// Function to Handle the Browse button click action 
        /// </summary>
        /// <returns>void</returns>
        internal void btnBrowse_Click()
        {
            try
            {
                Browse();
            }
            catch (Exception oEx)
            {
                m_LogObj.LogError(CLASS_NAME, "btnBrowse_Click", oEx);
            }
        }

        /// <summary>
        /// Function to Handle the Cancel button click event
        /// </summary>
        /// <returns>void</returns>
        internal void btnCancel_Click()
        {
            try
            {
                // Sets the flag to denote that the dialog is canceled
                m_AddFileObj.AddFileCanceled = true;
            }
            catch (Exception oEx)
            {
                m_LogObj.LogError(CLASS_NAME, "btnCancel_Click", oEx);
            }
        }

        /// <summary>
        /// Function to Handle the Add File button click event
        /// </summary>
        /// <returns>void</returns>
        internal void btnAddFile_Click()
        {
            try
            {
                // Sets the flag to denote that the dialog is not canceled
                m_AddFileObj.AddFileCanceled = false;
            }
            catch (Exception oEx)
            {
                m_LogObj.LogError(CLASS_NAME, "btnAddFile_Click", oEx);
            }

        }

        #endregion [ Internal methods ]

        #region [ Private Methods ]

        /// <summary>
        /// This method is to browse for the a database file to be scanned by the recovery tool, when the user clicks on the "Browse" button.
        /// </summary>
        private void Browse()
        {
            try
            {
                OpenFileDialog oOpenFile = new OpenFileDialog();
                try
                {
                    // Both sides are lowered, so "pst", "PST" and "Pst" all match FileType.PST. A
                    // null setting throws here; the empty catch below swallows it and the dialog
                    // opens without a filter.
                    if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.PST.ToString().ToLower()))
                    {
                        oOpenFile.Filter = Resources.PSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OST.ToString().ToLower()))
                    {
                        oOpenFile.Filter = Resources.OSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OLM.ToString().ToLower()))
                    {
                        oOpenFile.Filter = Resources.OLMFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.EDB.ToString().ToLower()))
                    {
                        oOpenFile.Filter = Resources.EDBFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.TBB.ToString().ToLower()))
                    {
                        // TBB takes the BATFilter resource, so filter and enum names do not always
                        // match.
                        oOpenFile.Filter = Resources.BATFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.MBX.ToString().ToLower()))
                    {
                        oOpenFile.Filter = Resources.MBOXFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.IMM.ToString().ToLower()))
                    {
                        oOpenFile.Filter = Resources.INCREDIMAILFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.NSF.ToString().ToLower()))
                    {
                        oOpenFile.Filter = Resources.LotusNotesFilter;
                    }
                    else
                    {
                        // Any other value, including NONE, gets an empty filter, so every file is
                        // listed.
                        oOpenFile.Filter = "";
                    }
                }
                catch (Exception)
                {
                }
                if (DialogResult.OK == oOpenFile.ShowDialog())
                {
                    // Only a non-empty choice overwrites the view's path, so canceling keeps the
                    // earlier selection.
                    if (oOpenFile.FileName != string.Empty)
                    {
                        m_AddFileObj.SelectedFilePath = oOpenFile.FileName;
                    }
                }
                // Reached after either dialog result when nothing has thrown.
                oOpenFile.Dispose();
            }
            catch (Exception oEx)
            {
                m_LogObj.LogError(CLASS_NAME, "Browse", oEx);
            }
        }
        #endregion [ Private Methods ]
    }
}
