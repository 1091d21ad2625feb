/*
 * Backs an add-file form: it fills the form's captions from a shared resource manager, opens a
 * file dialog whose filter comes from the scan filter type held in PropertiesMaintainer, and
 * writes the chosen path and the cancel or confirm outcome back onto the view. The view calls the
 * internal handlers, and the presenter keeps no result of its own; every outcome lands in the
 * view's properties. Each handler catches and logs its own exceptions, so no failure here
 * propagates back to the form.
 */
using System;
using RalneLio.Tools.OutlookComponent.Classes;
using Logger;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent.Properties;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Performs ADD File Functionality Performed With Default Quick
    /// </summary>
    public class AddFileViewWithDefaultQuickPresenter
    {
        #region Local Variable Declaration

        private AddFileViewWithDefaultQuick m_AddFileObj;
        /// <summary>
        /// Static, so every presenter instance shares one logger reference; each constructor call
        /// reassigns it from the common-structures singleton.
        /// </summary>
        private static ExceptionLogger m_LogObj;
        private OutlookCompCommonStructures m_objCommonStruct;
        internal string SelectedFilePath;
        #endregion

        #region Constructor

        /// <summary>
        /// AddFileViewWithDefaultQuickPresenter Constructor
        /// </summary>
        /// <param name="p_obj">Add file view handled by this presenter</param>
        public AddFileViewWithDefaultQuickPresenter(AddFileViewWithDefaultQuick p_obj)
        {
            m_AddFileObj = p_obj;
            // Taken from the shared singleton so this presenter logs through the same logger as
            // the rest of the component.
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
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
                // The resource manager is created lazily and kept in a shared static slot, so the
                // first form to initialize builds it and later forms reuse it. The base name joins
                // this class's namespace with ".OutlookComponent", giving
                // RalneLio.Tools.OutlookComponent.OutlookComponent, and it is resolved in the
                // assembly that holds OutlookStyleUIView.
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + "" + "." + "OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }

                // Each caption is looked up by key in the current AppLanguage. If one lookup
                // throws, the remaining assignments are skipped and those captions stay unchanged;
                // the error is only logged.
                m_AddFileObj.LabelHeaderText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_HEADER", Common.Strings.AppLanguage);
                m_AddFileObj.LabelSelectFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE", Common.Strings.AppLanguage);
                m_AddFileObj.BtnAddFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_BUTTON_ADDFILE", Common.Strings.AppLanguage);
                m_AddFileObj.BtnBrowseText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Common.Strings.AppLanguage);
                m_AddFileObj.BtnCancelText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);
                m_AddFileObj.LabelScanModeText = Common.ClassObjects.ResourceStrManager.GetString("LBL_ADVANCE_SCAN", Common.Strings.AppLanguage);
            }
            catch (Exception exObj)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "InitializeControlLabelsFromResourceFile", exObj);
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
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "btnBrowse_Click", exObj);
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
                // Only the flag is set here. Nothing in this presenter closes the form or clears
                // SelectedFilePath on the view, so a path browsed earlier is still present after a
                // cancel.
                m_AddFileObj.AddFileCanceled = true;
            }
            catch (Exception exObj)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "btnCancel_Click", exObj);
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
                // Confirming sets the flag without checking whether a path has been chosen.
                m_AddFileObj.AddFileCanceled = false;
            }
            catch (Exception exObj)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "btnAddFile_Click", exObj);
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Shows file selecttion dialog
        /// </summary>
        private void Browse()
        {
            // Declared before the try so the finally block can dispose it when the filter lookup
            // or ShowDialog throws.
            OpenFileDialog fileSelectDialogue = null;
            try
            {
                fileSelectDialogue = new OpenFileDialog();
                // A null filter skips all matching, and the dialog opens without a Filter being
                // set. The comparison is case-insensitive because both sides are lowered: "pst"
                // and "PST" both match FileType.PST. A value that matches none of the eight types
                // also leaves Filter unset.
                if (PropertiesMaintainer.m_strAddFileScanFilter != null)
                {
                    if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.PST.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.PSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OST.ToString().ToLower()))
                    {
                        fileSelectDialogue.Filter = Resources.OSTFilter;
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
                }

                // The path is copied to the view only when the user pressed OK and a non-empty
                // file name came back. On cancel, the view's previous SelectedFilePath is left as
                // it was.
                if (DialogResult.OK == fileSelectDialogue.ShowDialog()
                    && fileSelectDialogue.FileName != string.Empty)
                {
                    m_AddFileObj.SelectedFilePath = fileSelectDialogue.FileName;
                }
            }
            catch (Exception exObj)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "Browse", exObj);
            }
            finally
            {
                if (fileSelectDialogue != null)
                {
                    // Disposes the dialog on every path, including after a logged exception.
                    fileSelectDialogue.Dispose();
                    fileSelectDialogue = null;
                }
            }
        }

        #endregion
    }
}
