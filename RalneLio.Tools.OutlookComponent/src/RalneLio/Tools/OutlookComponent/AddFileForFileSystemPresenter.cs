using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Logger;
using SYSLocalLibrary;
using static RalneLio.Tools.OutlookComponent.Common;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Presenter of AddFileForFileSystem: picks a VHD or VMDK disk image, or finds them on the fixed
    /// drives (all or the one chosen) on a background thread, and hands the chosen images to the main
    /// window to be read.
    /// </summary>
    internal class AddFileForFileSystemPresenter
    {
        #region Variables
        private const string CLASS_NAME = "AddFileForFileSystemPresenter";
        private const string SEARCH_TEXT = "Search";
        private const string SCAN_TEXT = "Scan";

        private AddFileForFileSystem m_objAddFileView;
        private ExceptionLogger LogObj;
        private Thread m_objSearchThread;

        /// <summary>
        /// Set by the view (Stop, Cancel, a changed option); the running search ends at its next check.
        /// </summary>
        internal volatile bool m_blStopClicked = false;

        internal delegate void FileFound(string p_strFilePath);

        /// <summary>
        /// Raised on the search thread for each image found.
        /// </summary>
        internal event FileFound eFileFound;

        private delegate void Del_SearchFinished();
        #endregion

        internal AddFileForFileSystemPresenter(AddFileForFileSystem p_objAddFileView)
        {
            m_objAddFileView = p_objAddFileView;
            LogObj = Classes.OutlookCompCommonStructures.GetInstance().GetLoggerInstance();
        }

        #region Labels
        /// <summary>
        /// A string of the component's resources; null when they hold none under that name.
        /// </summary>
        internal string GetResourceString(string p_strKey)
        {
            if (ClassObjects.ResourceStrManager == null)
            {
                ClassObjects.ResourceStrManager = new ClassResourceManager(GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
            }
            return ClassObjects.ResourceStrManager.GetString(p_strKey, Strings.AppLanguage);
        }

        /// <summary>
        /// Texts of the resources; a label whose text the resources lack keeps the designer's.
        /// </summary>
        internal void ReadLabelsFromResourceFile()
        {
            try
            {
                string l_strText = GetResourceString("ADD_FILE_FOR_FILE_SYSTEM_BTN_CANCEL");
                if (!string.IsNullOrEmpty(l_strText))
                {
                    m_objAddFileView.BtnCancelText = l_strText;
                }
                l_strText = GetResourceString("COMMON_ACTION_BROWSE");
                if (!string.IsNullOrEmpty(l_strText))
                {
                    m_objAddFileView.BtnBrowseText = l_strText;
                }
                m_objAddFileView.FormText = Strings.Product;
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "ReadLabelsFromResourceFile", ex);
            }
        }
        #endregion

        #region Options
        /// <summary>
        /// Lists the fixed drives that are ready and selects the first.
        /// </summary>
        internal void AddFixedDrivesToComboBox(ref ComboBox p_objComboBox)
        {
            try
            {
                p_objComboBox.Items.Clear();
                foreach (DriveInfo l_objDrive in DriveInfo.GetDrives())
                {
                    if (l_objDrive.DriveType == DriveType.Fixed && l_objDrive.IsReady)
                    {
                        p_objComboBox.Items.Add(l_objDrive.Name);
                    }
                }
                if (p_objComboBox.Items.Count > 0)
                {
                    p_objComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "AddFixedDrivesToComboBox", ex);
            }
        }

        /// <summary>
        /// Another image type: what was found or chosen for the former one is dropped.
        /// </summary>
        internal void ProcessImageChange(bool p_blVmdkChecked)
        {
            Strings.ScanFileExt = p_blVmdkChecked ? Properties.Resources.VMDKExt : Properties.Resources.VHDExt;
            m_objAddFileView.TextBoxSelectedFilePathText = string.Empty;
            m_objAddFileView.ClearGrid();
        }

        /// <summary>
        /// Find mode searches the drives (the Scan button becomes Search); else one file is chosen.
        /// </summary>
        internal void ProcessInputChange(bool p_blFindMode)
        {
            m_objAddFileView.GroupBoxFindOptionsEnabled = p_blFindMode;
            m_objAddFileView.ComboBoxDriveLstEnabled = p_blFindMode && !m_objAddFileView.RadioButtonAllDriveSearchChecked;
            m_objAddFileView.DataGridViewFilesListEnabled = p_blFindMode;
            m_objAddFileView.BtnBrowseEnabled = !p_blFindMode;
            m_objAddFileView.TextBoxSelectedFilePathEnabled = !p_blFindMode;
            m_objAddFileView.BtnScanText = p_blFindMode ? SEARCH_TEXT : SCAN_TEXT;
        }

        /// <summary>
        /// The drive list is used only for a selected-drive search.
        /// </summary>
        internal void ProcessSearchChange(bool p_blSelectedDrive)
        {
            m_objAddFileView.ComboBoxDriveLstEnabled = p_blSelectedDrive;
            m_objAddFileView.ClearGrid();
            m_objAddFileView.BtnScanText = SEARCH_TEXT;
        }

        /// <summary>
        /// Another drive: the former results go, and the next click searches again.
        /// </summary>
        internal void ProcessCBxIndexChange()
        {
            m_objAddFileView.ClearGrid();
            m_objAddFileView.BtnScanText = SEARCH_TEXT;
        }

        /// <summary>
        /// A row of a found image: ticked, its name, path and size in MB.
        /// </summary>
        internal void AddRow(ref DataTable p_dtFiles, string p_strFilePath)
        {
            try
            {
                DataRow l_Row = p_dtFiles.NewRow();
                l_Row["Select All"] = true;
                l_Row["File Name"] = Path.GetFileName(p_strFilePath);
                l_Row["File Path"] = p_strFilePath;
                l_Row["File Size(MB)"] = (new FileInfo(p_strFilePath).Length / (1024.0 * 1024.0)).ToString("0.00");
                p_dtFiles.Rows.Add(l_Row);
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "AddRow", ex);
            }
        }
        #endregion

        #region Search and scan
        /// <summary>
        /// Searches all fixed drives, or p_strDrive when a selected-drive search is chosen, for files
        /// of Strings.ScanFileExt on a background thread; each one found raises eFileFound.
        /// </summary>
        internal void ProcessSearch(string p_strDrive)
        {
            try
            {
                m_objAddFileView.ClearGrid();
                m_objAddFileView.PictureBoxProcessingVisible = true;
                m_blStopClicked = false;
                List<string> l_lstRoots = new List<string>();
                if (m_objAddFileView.RadioButtonAllDriveSearchChecked)
                {
                    foreach (DriveInfo l_objDrive in DriveInfo.GetDrives())
                    {
                        if (l_objDrive.DriveType == DriveType.Fixed && l_objDrive.IsReady)
                        {
                            l_lstRoots.Add(l_objDrive.RootDirectory.FullName);
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(p_strDrive))
                {
                    l_lstRoots.Add(p_strDrive);
                }
                string l_strExt = Strings.ScanFileExt;
                m_objSearchThread = new Thread(delegate () { SearchDrives(l_lstRoots, l_strExt); });
                m_objSearchThread.IsBackground = true;
                m_objSearchThread.Start();
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "ProcessSearch", ex);
            }
        }

        private void SearchDrives(List<string> p_lstRoots, string p_strExt)
        {
            Stack<string> l_stkFolders = new Stack<string>(p_lstRoots);
            while (l_stkFolders.Count > 0 && !m_blStopClicked)
            {
                string l_strFolder = l_stkFolders.Pop();
                try
                {
                    foreach (string l_strFile in Directory.GetFiles(l_strFolder))
                    {
                        if (m_blStopClicked)
                        {
                            break;
                        }
                        if (Path.GetExtension(l_strFile).Equals(p_strExt, StringComparison.OrdinalIgnoreCase) && eFileFound != null)
                        {
                            eFileFound(l_strFile);
                        }
                    }
                    foreach (string l_strSubFolder in Directory.GetDirectories(l_strFolder))
                    {
                        l_stkFolders.Push(l_strSubFolder);
                    }
                }
                catch (Exception)
                {
                    // A folder that cannot be read (access denied, gone) is skipped.
                }
            }
            try
            {
                if (!m_objAddFileView.IsDisposed)
                {
                    m_objAddFileView.Invoke(new Del_SearchFinished(SearchFinished));
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "SearchDrives", ex);
            }
        }

        /// <summary>
        /// Unlocks the options that the search locked; the button searches again.
        /// </summary>
        private void SearchFinished()
        {
            m_objAddFileView.PictureBoxProcessingVisible = false;
            m_objAddFileView.BtnScanText = SEARCH_TEXT;
            m_objAddFileView.RadioButtonAllDriveSearchEnabled = true;
            m_objAddFileView.RadioButtonDriveSearchEnabled = true;
            m_objAddFileView.ComboBoxDriveLstEnabled = !m_objAddFileView.RadioButtonAllDriveSearchChecked;
            m_objAddFileView.GroupBoxInputImageEnabled = true;
            m_objAddFileView.GroupBoxSelectInputEnabled = true;
        }

        /// <summary>
        /// Hands each chosen image to the main window, which adds it to the folder tree and reads it,
        /// and closes the dialog.
        /// </summary>
        internal void ProcessScan(List<string> p_lstFilesToScan)
        {
            try
            {
                m_blStopClicked = true;
                foreach (string l_strFilePath in p_lstFilesToScan)
                {
                    if (ViewManager.OutlookStyleUIObj != null)
                    {
                        ViewManager.OutlookStyleUIObj.ScanFile(l_strFilePath);
                    }
                }
                p_lstFilesToScan.Clear();
                m_objAddFileView.Close();
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "ProcessScan", ex);
            }
        }
        #endregion
    }
}
