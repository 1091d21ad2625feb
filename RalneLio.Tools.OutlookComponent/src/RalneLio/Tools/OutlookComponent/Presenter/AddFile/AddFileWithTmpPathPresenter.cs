/*
 * Drives a dialog for adding a mail store file with a temporary folder. It fills the view's labels
 * from the shared resource manager and shows a file picker filtered by the scan type. On
 * confirmation it writes the temp path into the storage reader XML file. The view is passed in and
 * changed only through its properties, while the logger comes from the OutlookCompCommonStructures
 * singleton. The view reads its AddFileCanceled flag afterwards to learn whether the user
 * cancelled or confirmed. Each entry point catches and logs its own exceptions instead of
 * throwing.
 */
using System;
using System.Windows.Forms;
using Logger;
using RalneLio.Tools.OutlookComponent.Classes;
using System.Xml;
using System.IO;
using TORTEZA.MailExaminerCommon;
using RalneLio.Tools.OutlookComponent.Properties;

namespace RalneLio.Tools.OutlookComponent.Presenter.AddFile
{
    class AddFileWithTmpPathPresenter
    {
        #region Private Members

        /// <summary>
        /// The view this presenter reads from and writes to; label text, the chosen file path, the
        /// temp path and the cancel flag all go through it.
        /// </summary>
        private AddFileViewWithTempPath m_AddFileObj = null;
        /// <summary>
        /// Static, so each new presenter reassigns it, always to the one logger owned by the
        /// singleton.
        /// </summary>
        private static ExceptionLogger m_LogObj = null;
        private OutlookCompCommonStructures m_objCommonStruct = null;

        #endregion        
        /// <summary>
        /// Parameterised constructor
        /// </summary>
        /// <param name="p_obj">UI object</param>
        public AddFileWithTmpPathPresenter(AddFileViewWithTempPath p_obj)
        {
            m_AddFileObj = p_obj;
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            m_LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        /// <summary>
        /// This method will Initialize all controls
        /// </summary>
        internal void InitializeControlLabelsFromResourceFile()
        {
            try
            {
                // The resource manager is shared across presenters and created by whichever
                // presenter runs first. Its base name is this namespace plus ".OutlookComponent",
                // and it loads from the assembly holding OutlookStyleUIView.
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".OutlookComponent",
                       typeof(OutlookStyleUIView).Assembly);
                }
                
                // Each caption is looked up by key in the current application language. If a
                // lookup throws, the catch below logs it and the remaining labels keep their
                // previous text.
                m_AddFileObj.LabelHeaderText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_HEADER", Common.Strings.AppLanguage);
                m_AddFileObj.LabelSelectFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE", Common.Strings.AppLanguage);
                m_AddFileObj.BtnAddFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_BUTTON_ADDFILE", Common.Strings.AppLanguage);
                m_AddFileObj.BtnBrowseText = Common.ClassObjects.ResourceStrManager.GetString("ADD_FILE_SRCH_OPTION_SYSBTN_BROWSE", Common.Strings.AppLanguage);                
                m_AddFileObj.BtnCancelText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);
                m_AddFileObj.LabelScanModeText = Common.ClassObjects.ResourceStrManager.GetString("LBL_ADVANCE_SCAN", Common.Strings.AppLanguage); 
                m_AddFileObj.GrpBxSelectPathText = Common.ClassObjects.ResourceStrManager.GetString("GRPBX_SELECT_PATH", Common.Strings.AppLanguage); 
                m_AddFileObj.LabelTmpFolderText = Common.ClassObjects.ResourceStrManager.GetString("LBL_TMP_PATH", Common.Strings.AppLanguage); 

            }
            catch (Exception expObj)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "InitializeControlLabelsFromResourceFile", expObj);
            }
        }

        /// <summary>
        /// This method will handle button browse click event
        /// </summary>
        internal void btnBrowse_Click()
        {
            try
            {
                Browse();
            }
            catch (Exception expObj)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "btnBrowse_Click", expObj);
            }
        }

        /// <summary>
        /// This method will handle button cancel click event
        /// </summary>
        internal void btnCancel_Click()
        {
            try
            {
                // The view reads this flag to tell a cancel apart from a confirmed add.
                m_AddFileObj.AddFileCanceled = true;
            }
            catch (Exception expObj)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "btnCancel_Click", expObj);
            }
        }

        /// <summary>
        /// This method will handle button click event
        /// </summary>
        internal void btnAddFile_Click()
        {
            try
            {

                // The flag is cleared first, so the dialog reports a confirmed add even if the XML
                // update below fails; the update's boolean result is not checked here.
                m_AddFileObj.AddFileCanceled = false;

               updateAppStoragePathFromXML(m_AddFileObj.txtbxTmpPath.Text);                
            }
            catch (Exception expObj)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "btnAddFile_Click", expObj);
            }
        }

        /// <summary>
        /// Sets the Path attribute of the AppStoragePath element in the storage reader XML to
        /// p_UpatedPath, reading the file through FileProtection.DecryptXMLFile. It returns true
        /// only when at least one matching element with a Path attribute was found and the file was
        /// saved. It returns false when the file is missing, decrypts to an empty string or has no
        /// such element. It also returns false when any step throws, and then only the stack trace
        /// is logged.
        /// </summary>
        internal bool updateAppStoragePathFromXML(string p_UpatedPath)
        {

            bool returnValue = false;
            XmlNodeList nodeList = null;
            XmlDocument xmldoc = null;
           
            try
            {
                FileInfo objFile = new FileInfo(UserInput.StorageReaderXmlFilePath);
                // Attributes are reset to Normal first so a hidden or read-only file can be
                // overwritten. FileInfo throws here when the file does not exist, which lands in
                // the catch and yields false before the existence check below is reached.
                objFile.Attributes = FileAttributes.Normal;

                if (File.Exists(UserInput.StorageReaderXmlFilePath))
                {

                    string XMLAsString = new FileProtection().DecryptXMLFile(UserInput.StorageReaderXmlFilePath);
                    if (string.IsNullOrEmpty(XMLAsString.ToString())==false)
                    {
                        xmldoc = new XmlDocument();
                        xmldoc.LoadXml(XMLAsString);
                        nodeList = xmldoc.GetElementsByTagName(UserInput.AppStoragePath);
                        if (nodeList != null && nodeList.Count > 0)
                        {                           
                            foreach (XmlNode node in nodeList)
                            {
                                // The tag name is compared again without regard to case, and nodes
                                // without a Path attribute are skipped.
                                if (node != null && node.Name.ToLower() == UserInput.AppStoragePath.ToLower() && node.Attributes[UserInput.RdrWriXMlAttributes.Path] != null)
                                {
                                    node.Attributes[UserInput.RdrWriXMlAttributes.Path].Value = p_UpatedPath;
                                    // The whole document is saved once per matching node, so two
                                    // matches mean two writes of the same file.
                                    xmldoc.Save(UserInput.StorageReaderXmlFilePath);
                                    returnValue = true;
                                    // The file is hidden again only after a successful save; when
                                    // no node matches, it stays with Normal attributes.
                                    objFile.Attributes = FileAttributes.Hidden;
                                }
                            }

                        }
                    }
                }
            }
            catch(Exception ex)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "updateAppStoragePathFromXML", ex.StackTrace);
            }

            return returnValue;
        }
        #region Private Methods

        /// <summary>
        /// This method will show My Computer file browser
        /// </summary>
        private void Browse()
        {
            // Declared outside the try so the finally block can dispose it on every path,
            // including the early return and an exception.
            OpenFileDialog objOpenFileDialog = null;

            try
            {
                objOpenFileDialog = new OpenFileDialog();
                // The scan filter name is compared with each FileType name, ignoring case, to pick
                // the dialog filter, and TBB maps to Resources.BATFilter. A null or unmatched
                // value leaves the dialog's filter empty, so all files are listed.
                if (PropertiesMaintainer.m_strAddFileScanFilter != null)
                {
                    if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.PST.ToString().ToLower()))
                    {
                        objOpenFileDialog.Filter = Resources.PSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OST.ToString().ToLower()))
                    {
                        objOpenFileDialog.Filter = Resources.OSTFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.OLM.ToString().ToLower()))
                    {
                        objOpenFileDialog.Filter = Resources.OLMFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.EDB.ToString().ToLower()))
                    {
                        objOpenFileDialog.Filter = Resources.EDBFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.TBB.ToString().ToLower()))
                    {
                        objOpenFileDialog.Filter = Resources.BATFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.MBOX.ToString().ToLower()))
                    {
                        objOpenFileDialog.Filter = Resources.MBOXFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.IMM.ToString().ToLower()))
                    {
                        objOpenFileDialog.Filter = Resources.INCREDIMAILFilter;
                    }
                    else if (PropertiesMaintainer.m_strAddFileScanFilter.ToLower().Equals(FileType.NSF.ToString().ToLower()))
                    {
                        objOpenFileDialog.Filter = Resources.LotusNotesFilter;
                    }
                }
                // SelectedFilePath changes only when the user confirms with a non-empty file name;
                // cancelling keeps the previous selection.
                if (DialogResult.OK == objOpenFileDialog.ShowDialog() && objOpenFileDialog.FileName != string.Empty)
                {
                    m_AddFileObj.SelectedFilePath = objOpenFileDialog.FileName;
                }
                
                return;
            }
            catch (Exception expObj)
            {
                m_LogObj.LogError("AddFileViewWithDefaultQuickPresenter", "Browse", expObj);
            }
            finally
            {
                if (objOpenFileDialog != null)
                {
                    objOpenFileDialog.Dispose();
                    objOpenFileDialog = null;
                }
            }
        }

        #endregion

    }
}
