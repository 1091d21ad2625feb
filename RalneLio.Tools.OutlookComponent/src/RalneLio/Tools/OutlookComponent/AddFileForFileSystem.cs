/*
 * Lets the user choose virtual disk image files, either one path typed or browsed in a text box,
 * or many found by a drive search and listed in a checkbox grid, and hands the chosen list to
 * AddFileForFileSystemPresenter for scanning. The constructor builds the presenter, subscribes to
 * its eFileFound event, creates grid columns from a decrypted XML file, creates the backing
 * DataTable m_dtCacheSource and lays a header checkbox over the first column. The presenter reads
 * and writes the controls through the internal properties. The Scan button's text picks what a
 * click does: "Stop" asks to end the search, "Search" starts one, and any other text collects and
 * checks files and calls ProcessScan. The header checkbox and the row checkboxes are kept in step
 * by SetCheckedStatus and the cell-click handler, and each input-change handler raises the
 * presenter's m_blStopClicked flag before passing the new choice on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Data;
using static RalneLio.Tools.OutlookComponent.Common;
using GalneVan.Tools;
using TORTEZA.MailExaminerCommon;

namespace RalneLio.Tools.OutlookComponent
{
    public partial class AddFileForFileSystem : GalneVan.Tools.SysForm.SysForm 
    {
        /// <summary>
        /// Its signature matches m_objAddFileForFSPresenter_eFileFound, so that handler can pass
        /// itself to Invoke and run again on the UI thread with the same path.
        /// </summary>
        private delegate void Del_AddDataRowToGrid(string p_strFilePath);

        #region Variables
        /// <summary>
        /// Created in the constructor with this form as its argument, and kept for the life of the
        /// form; every handler below forwards user choices to it.
        /// </summary>
        AddFileForFileSystemPresenter m_objAddFileForFSPresenter;
        /// <summary>
        /// Taken from the shared common-structures instance; each catch block in this form logs
        /// through it with the form name and the method name.
        /// </summary>
        private Logger.ExceptionLogger LogObj;
        /// <summary>
        /// Obtained through GetInstance in the constructor; here it is used only to fetch the
        /// logger.
        /// </summary>
        private RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures m_objCommonStruct;
        // For Row header checkbox
        CheckBox m_objCheckBox = null;
        // For Files to Scan List
        List<string> m_objFilesToScan = null;
        #endregion

        #region Properties
        /// <summary>
        /// The Scan click handler compares this text case-insensitively with "stop" and "search",
        /// so setting it also chooses what the next click does.
        /// </summary>
        internal string BtnScanText
        {
            set
            {
                sysButtonScan.Text = value;
            }
        }

        internal string FormText
        {
            set
            {
                Text = value;
            }
        }

        internal string BtnBrowseText
        {
            set
            {
                sysButton_Browse.Text = value;
            }
        }

        internal string BtnCancelText
        {
            set
            {
                sysButtonCancel.Text = value;
            }
        }

        internal string LblSelectedFileText
        {
            set
            {
                sysLabelSelectedFile.Text = value;
            }
        }

        internal string RadioButtonVmdkText
        {
            set
            {
                sysRadioButtonVmdk.Text = value;
            }
        }

        internal string RadioButtonVhdText
        {
            set
            {
                sysRadioButtonVhd.Text = value;
            }
        }

        internal string RadioButtonSelectFileText
        {
            set
            {
                sysRadioButtonSelectFile.Text = value;
            }
        }

        internal bool RadioButtonSelectFileEnabled
        {
            set
            {
                sysRadioButtonSelectFile.Enabled = value;
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value changes, so the presenter setting
        /// this also runs sysRadioButtonSelectFile_CheckedChanged, which raises the stop flag and
        /// calls ProcessInputChange.
        /// </summary>
        internal bool RadioButtonSelectFileChecked
        {
            set
            {
                sysRadioButtonSelectFile.Checked = value;
            }
        }

        internal string RadioButtonFindText
        {
            set
            {
                sysRadioButtonFind.Text = value;
            }
        }

        internal bool RadioButtonFindEnabled
        {
            set
            {
                sysRadioButtonFind.Enabled = value;
            }
        }

        internal string RadioButtonAllDriveSearchText
        {
            set
            {
                sysRadioButtonAllDriveSearch.Text = value;
            }
        }

        internal string RadioButtonSelectedDriveSrchText
        {
            set
            {
                sysRadioButtonSelectedDriveSrch.Text = value;
            }
        }

        internal string GroupBoxFindOptionsText
        {
            set
            {
                sysGroupBoxFindOptions.Text = value;
            }
        }

        internal string GroupBoxSelectInputText
        {
            set
            {
                sysGroupBoxSelectInput.Text = value;
            }
        }

        internal bool GroupBoxSelectInputEnabled
        {
            set
            {
                sysGroupBoxSelectInput.Enabled = value;
            }
        }

        internal string GroupBoxInputImageText
        {
            set
            {
                sysGroupBoxInputImage.Text = value;
            }
        }

        internal bool GroupBoxInputImageEnabled
        {
            set
            {
                sysGroupBoxInputImage.Enabled = value;
            }
        }

        internal string LblTitleText
        {
            set
            {
                sysLabel_Title.Text = value;
            }
        }

        internal bool BtnBrowseEnabled
        {
            set
            {
                sysButton_Browse.Enabled = value;
            }
        }

        internal bool TextBoxSelectedFilePathEnabled
        {
            set
            {
                sysTextBoxSelectedFilePath.Enabled = value;
            }
        }

        internal string TextBoxSelectedFilePathText
        {
            set
            {
                sysTextBoxSelectedFilePath.Text = value;
            }
        }

        internal bool GroupBoxFindOptionsEnabled
        {
            set
            {
                sysGroupBoxFindOptions.Enabled = value;
            }
        }

        internal bool ComboBoxDriveLstEnabled
        {
            set
            {
                comboBoxDriveLst.Enabled = value;
            }
        }

        /// <summary>
        /// Read-only; the designer starts All Drive Search checked, and Selected Drive Search is
        /// its alternative in the Search Options group.
        /// </summary>
        internal bool RadioButtonAllDriveSearchChecked
        {
            get
            {
                return sysRadioButtonAllDriveSearch.Checked;
            }
        }

        internal bool RadioButtonAllDriveSearchEnabled
        {
            set
            {
                sysRadioButtonAllDriveSearch.Enabled = value;
            }
        }

        internal bool RadioButtonDriveSearchEnabled
        {
            set
            {
                sysRadioButtonSelectedDriveSrch.Enabled = value;
            }
        }

        internal bool PictureBoxProcessingVisible
        {
            set
            {
                sysPictureBoxProcessing.Visible = value;
            }
        }

        internal bool DataGridViewFilesListEnabled
        {
            set
            {
                sysDataGridViewFilesList.Enabled = value;
            }
        }

        /// <summary>
        /// Counts the grid's rows, while the checkbox logic in this form counts the rows of the
        /// backing table m_dtCacheSource.
        /// </summary>
        internal int DataGridViewFilesListRowCnt
        {
            get
            {
                return sysDataGridViewFilesList.Rows.Count;
            }
        }

        /// <summary>
        /// The designer starts with VMDK checked; ShowFileBrowse, Validate, AddFilesToScan and the
        /// search start all branch on these two radios.
        /// </summary>
        internal bool RadButtonVHDChecked
        {
            get
            {
                return sysRadioButtonVhd.Checked;
            }
        }

        internal bool RadButtonVHDEnabled
        {
            set
            {
                sysRadioButtonVhd.Enabled = value;
            }
        }

        internal bool RadButtonVMDKChecked
        {
            get
            {
                return sysRadioButtonVmdk.Checked;
            }
        }

        internal bool RadButtonVMDKEnabled
        {
            set
            {
                sysRadioButtonVmdk.Enabled = value;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public AddFileForFileSystem()
        {
            // Must run first, because every later step reads or changes controls the designer
            // creates, such as comboBoxDriveLst and the grid.
            InitializeComponent();
            #region Initializations
            m_objCommonStruct = RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures.GetInstance();
            // The logger is fetched before the calls below, whose catch blocks log through it.
            LogObj = m_objCommonStruct.GetLoggerInstance();
            // Starts empty; AddFilesToScan appends to it and Validate removes a path from it when
            // that path fails, but it is not emptied between Scan clicks.
            m_objFilesToScan = new List<string>();
            m_objAddFileForFSPresenter = new AddFileForFileSystemPresenter(this);
            // Subscribing here, before any search can start, means every hit the presenter reports
            // reaches the grid through this handler.
            m_objAddFileForFSPresenter.eFileFound += new AddFileForFileSystemPresenter.FileFound(m_objAddFileForFSPresenter_eFileFound);
            m_objAddFileForFSPresenter.ReadLabelsFromResourceFile();
            // The combo box's SelectedIndexChanged handler acts only when Find is checked, and the
            // designer starts with Scan File checked, so filling the list here starts no new
            // search.
            m_objAddFileForFSPresenter.AddFixedDrivesToComboBox(ref comboBoxDriveLst);
            #endregion
            // Columns come from the XML file; text columns bind by DataPropertyName to table
            // columns of the same name, and the cell-click code reads the cell named "Select All",
            // so the XML must name one column exactly that.
            InitializeGridView();
            InitializeDataTable();
            // Disabled until the first search hit arrives in
            // m_objAddFileForFSPresenter_eFileFound, and disabled again by ClearGrid.
            m_objCheckBox = new CheckBox();
            m_objCheckBox.Enabled = false;
            // CheckedChanged passes the new state to SetCheckedStatus, which copies it to every
            // row; it ignores Indeterminate, the state the cell-click handler uses for a mixed
            // selection.
            m_objCheckBox.CheckedChanged += new EventHandler(m_objCheckBox_CheckedChanged);
            AddCheckBox(ref m_objCheckBox, ref sysDataGridViewFilesList);
            // This runs after ReadXML, so its 25 px width for "Select All" replaces the 40 px that
            // ReadXML set.
            DataBindingComplete(ref sysDataGridViewFilesList);
        }
        #endregion
        #region Events
        /// <summary>
        /// sysRadioButtonVmdk_CheckedChanged
        /// </summary>
        private void sysRadioButtonVmdk_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when VMDK is checked and when it is unchecked, and only
            // VMDK has this handler, so picking VHD also arrives here and ProcessImageChange gets
            // false.
            m_objAddFileForFSPresenter.m_blStopClicked = true;
            sysPictureBoxProcessing.Visible = false;
            m_objAddFileForFSPresenter.ProcessImageChange(this.sysRadioButtonVmdk.Checked);
        }

        /// <summary>
        /// m_objCheckBox_CheckedChanged
        /// </summary>
        private void m_objCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // When the cell-click handler sets a mixed state, this passes Indeterminate, and
            // SetCheckedStatus returns at once, so the rows keep their separate values.
            SetCheckedStatus(m_objCheckBox.CheckState);
        }

        private void sysRadioButtonSelectFile_CheckedChanged(object sender, EventArgs e)
        {
            m_objAddFileForFSPresenter.m_blStopClicked = true;
            sysPictureBoxProcessing.Visible = false;
            // The argument is true when Find is now the choice: only Scan File has a handler, so
            // switching to Find arrives here with Scan File unchecked.
            m_objAddFileForFSPresenter.ProcessInputChange(!(this.sysRadioButtonSelectFile.Checked));
        }

        /// <summary>
        /// Event handler for file found during drive search.
        /// </summary>
        /// <param name="p_strFilePath">File path</param>
        private void m_objAddFileForFSPresenter_eFileFound(string p_strFilePath)
        {
            // Hits can arrive off the UI thread; Invoke runs this same method again on the UI
            // thread and this call returns, so the grid and the checkbox change only on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Del_AddDataRowToGrid(m_objAddFileForFSPresenter_eFileFound), new object[] { p_strFilePath });
                return;
            }
            // The designer starts the grid disabled; the first hit enables it and the header
            // checkbox.
            this.sysDataGridViewFilesList.Enabled = true;
            DataTable dtBindingGridView = null;
            m_objCheckBox.Enabled = true;
            //As Every Time Add check box will be checked, Add CHeckbox too will be checked
            m_objCheckBox.Checked = true;
            // The row goes into the grid's cached table through the presenter's AddRow, and
            // UpdateGrid then redraws the grid from that table.
            dtBindingGridView = sysDataGridViewFilesList.m_dtCacheSource;
            //Add into Data Table
            m_objAddFileForFSPresenter.AddRow(ref dtBindingGridView, p_strFilePath);
            this.UpdateGrid();
        }

       /// <summary>
        /// sysButton_Browse_Click
       /// </summary>
        private void sysButton_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog objFileBroswe = null;
            // The button captioned Add only fills the path text box; nothing goes into
            // m_objFilesToScan until Scan is clicked.
            objFileBroswe = ShowFileBrowse(objFileBroswe);
        }

        /// <summary>
        /// ShowFileBrowse
        /// </summary>
        private OpenFileDialog ShowFileBrowse(OpenFileDialog f_objFileBroswe)
        {
            f_objFileBroswe = new OpenFileDialog();
            // VHD checked gives VHDFilter; any other state, normally VMDK, gives VMDKFilter.
            if (this.sysRadioButtonVhd.Checked)
            {
                f_objFileBroswe.Filter = Properties.Resources.VHDFilter;
            }
            else
            {
                f_objFileBroswe.Filter = Properties.Resources.VMDKFilter;
            }
            f_objFileBroswe.Multiselect = false;
            // On Cancel or close the text box keeps its previous value.
            if (DialogResult.OK == f_objFileBroswe.ShowDialog())
            {
                this.TextBoxSelectedFilePathText = f_objFileBroswe.FileName;
            }
            return f_objFileBroswe;
        }

        /// <summary>
        /// Same pattern for a folder: the chosen directory path, with no new-folder button offered,
        /// goes into the same text box, and a cancelled dialog leaves the text as it was.
        /// </summary>
        private FolderBrowserDialog ShowFolderBrowse(FolderBrowserDialog f_objFolderBrowse)
        {
            f_objFolderBrowse = new FolderBrowserDialog();
            f_objFolderBrowse.ShowNewFolderButton = false;
            f_objFolderBrowse.Description = m_objAddFileForFSPresenter.GetResourceString("ADD_FILE_FOR_FILE_SYSTEM_RBTN_FOLDER_DLG_DESC");
            if (DialogResult.OK == f_objFolderBrowse.ShowDialog())
            {
                this.TextBoxSelectedFilePathText = f_objFolderBrowse.SelectedPath;
            }
            return f_objFolderBrowse;
        }

        private void sysRadioButtonSelectedDriveSrch_CheckedChanged(object sender, EventArgs e)
        {
            m_objAddFileForFSPresenter.m_blStopClicked = true;
            sysPictureBoxProcessing.Visible = false;
            // Only Selected Drive Search has a handler, so ProcessSearchChange gets true when it
            // is chosen and false when All Drive Search is chosen.
            m_objAddFileForFSPresenter.ProcessSearchChange(this.sysRadioButtonSelectedDriveSrch.Checked);
        }

        /// <summary>
        /// addCheckBox
        /// </summary>
        /// <param name="ckBox"></param>
        /// <param name="p_DataGridView"></param>
        private void AddCheckBox(ref CheckBox ckBox, ref GalneVan.Tools.SysDataGridView.SysDataGridView p_DataGridView)
        {
            Rectangle rect = new Rectangle();
            try
            {
                // Get the column header cell bounds
                rect = p_DataGridView.GetCellDisplayRectangle(0, -1, true);
                //Changed the size of the CheckBox to match the header cell
                //Size may be modified according to the requirement - you must exactly set checkbox in header(at least by eye)
                ckBox.Size = new Size(18, 18);
                ckBox.BackColor = Color.Transparent;
                //// Change the location of the CheckBox to make it stay on the header
                ckBox.Location = rect.Location;
                // This replaces the location set on the line above: the box sits 6 px right of and
                // 2 px below the header cell's corner, so a header at (0, 0) puts it at (6, 2).
                ckBox.Location = new Point(rect.Location.X + 6, rect.Location.Y + 2);
                // As a child of the grid, its location is measured from the grid's client area,
                // not the form's.
                p_DataGridView.Controls.Add(ckBox);
            }
            catch (Exception ex)
            {
                // An exception before Controls.Add leaves the checkbox off the grid; the failure
                // is only logged and construction goes on.
                LogObj.LogError(this.Name, "addCheckBox", ex);
            }
        }

        /// <summary>
        /// sysButtonCancel_Click
        /// </summary>
        private void sysButtonCancel_Click(object sender, EventArgs e)
        {
            // The stop flag is raised before the form closes.
            m_objAddFileForFSPresenter.m_blStopClicked = true;
            this.Close();
        }

        /// <summary>
        /// sysButtonScan_Click
        /// </summary>
        private void sysButtonScan_Click(object sender, EventArgs e)
        {
            // The button's text decides the action: "stop" asks to end the running search,
            // "search" starts a search, and any other text, such as Scan, collects the files and
            // hands them on.
            try
            {
                //Actions for Stop button
                if (sysButtonScan.Text.Equals("stop", StringComparison.OrdinalIgnoreCase))
                {
                    // Only Yes raises the stop flag; No leaves the flag and the button text
                    // unchanged.
                    if (DialogResult.Yes == SysUtil.ShowAlert(Strings.Company + " " +
                            Strings.Product, Common.Message.ADD_FILE_FOR_FILE_SYSTEM_MSG_SEARCHSTOP,
                            Choice.YesNo, IconType.Question))
                    {
                        m_objAddFileForFSPresenter.m_blStopClicked = true;
                    }
                }
                //Actions for Search button
                else if (sysButtonScan.Text.Equals("search", StringComparison.OrdinalIgnoreCase))
                {
                    //Changing the label from search to stop
                    sysButtonScan.Text = m_objAddFileForFSPresenter.GetResourceString("ADD_FILE_FOR_FILE_SYSTEM_BTN_STOP");
                    // Search radios, drive list, image type and input type are all locked while
                    // the search runs, so the choices it started with cannot change mid-run.
                    RadioButtonAllDriveSearchEnabled = false;
                    RadioButtonDriveSearchEnabled = false;
                    ComboBoxDriveLstEnabled = false;
                    GroupBoxInputImageEnabled = false;
                    GroupBoxSelectInputEnabled = false;
                    if (sysRadioButtonVhd.Checked)
                    {
                        // In this form Strings.ScanFileExt is set only when a search starts.
                        Strings.ScanFileExt = Properties.Resources.VHDExt;
                    }
                    else if (sysRadioButtonVmdk.Checked)
                    {
                        Strings.ScanFileExt = Properties.Resources.VMDKExt;
                    }

                    // The drive list's text is passed whichever search radio is checked.
                    m_objAddFileForFSPresenter.ProcessSearch(comboBoxDriveLst.Text);

                }
                else if (AddFilesToScan())
                {
                    // AddFilesToScan can return true with an empty list, for example in Find mode
                    // with no row checked, so emptiness is checked again here.
                    if (null == m_objFilesToScan || 0 == m_objFilesToScan.Count)
                    {
                        SysUtil.ShowAlert(Strings.Company + " " +
                            Strings.Product, Common.Message.ADD_FILE_FOR_FILE_SYSTEM_MSG_FILENOTSELECTED,
                            Choice.Ok, IconType.Information);
                        return;
                    }
                    // Validate runs after AddFilesToScan has already appended the text box path,
                    // which is why Validate takes that path out of the list on each failure.
                    if (sysRadioButtonSelectFile.Checked && Validate(sysTextBoxSelectedFilePath.Text))
                    {
                        // The form is hidden, not closed, before ProcessScan runs.
                        Visible = false;
                        m_objAddFileForFSPresenter.ProcessScan(m_objFilesToScan);
                    }
                    else if (sysRadioButtonFind.Checked)// If search button pressed
                    {
                        // Find-mode paths come from the grid rows, so Validate is not called for
                        // them.
                        Visible = false;
                        m_objAddFileForFSPresenter.ProcessScan(m_objFilesToScan);
                    }
                }
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "sysButtonScan_Click", objEx);
                return;
            }
        }

        /// <summary>
        /// Validate
        /// </summary>
        /// <param name="p_strSelectedPath"></param>
        internal bool Validate(string p_strSelectedPath)
        {
            // Returns true only when the path is not empty, names an existing file and ends,
            // case-insensitively, with VHDExt or VMDKExt to match the checked image type; each
            // failure shows its own alert and returns false.
            bool blStatus = false;
            try
            {
                if (string.IsNullOrEmpty(p_strSelectedPath))
                {
                    SysUtil.ShowAlert(Strings.Company + " " +
                             Strings.Product, Common.Message.ADD_FILE_FOR_FILE_SYSTEM_MSG_FILENOTSELECTED,
                             Choice.Ok, IconType.Information);
                    // On an empty path the text box is left as it is; the two failures below also
                    // clear it.
                    if (null != m_objFilesToScan && m_objFilesToScan.Contains(p_strSelectedPath))
                    {
                        m_objFilesToScan.Remove(p_strSelectedPath);
                    }
                    return blStatus;
                }

                if (!File.Exists(p_strSelectedPath))
                {
                    SysUtil.ShowAlert(Strings.Company + " " +
                        Strings.Product, Common.Message.SELECTED_WRONG_FILE_PATH,
                        Choice.Ok, IconType.Information);
                    if (null != m_objFilesToScan && m_objFilesToScan.Contains(p_strSelectedPath))
                    {
                        m_objFilesToScan.Remove(p_strSelectedPath);
                    }
                    sysTextBoxSelectedFilePath.Text = string.Empty;
                    return blStatus;
                }
                else if ((sysRadioButtonVhd.Checked && !(p_strSelectedPath.EndsWith(Properties.Resources.VHDExt, StringComparison.OrdinalIgnoreCase)))
                    || ((sysRadioButtonVmdk.Checked && !(p_strSelectedPath.EndsWith(Properties.Resources.VMDKExt, StringComparison.OrdinalIgnoreCase)))))
                {
                    SysUtil.ShowAlert(Strings.Company + " " +
                        Strings.Product, Common.Message.ADD_FILE_FOR_FILE_SYSTEM_MSG_INVALID_EXT,
                        Choice.Ok, IconType.Information);
                    if (null != m_objFilesToScan && m_objFilesToScan.Contains(p_strSelectedPath))
                    {
                        m_objFilesToScan.Remove(p_strSelectedPath);
                    }
                    sysTextBoxSelectedFilePath.Text = string.Empty;
                    return blStatus;
                }
                blStatus = true;
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "Validate", objEx);
            }
            return blStatus;
        }
        #endregion

        #region Methods

        /// <summary>
        /// AddFilesToScan
        /// </summary>
        private bool AddFilesToScan()
        {
            // Fills m_objFilesToScan from the current input and reports whether Scan may go on;
            // false means an alert was shown or an exception was logged.
            string strFilePath = null;
            string strReaderFilePath = null;
            string strSelectedPath = null;
            bool blIsSourceAdded = false;
            bool blIsFilePresent = false;
            try
            {
                //IF user didnt select any source for the saerch or select file
                if (sysRadioButtonSelectFile.Checked && 0 == sysTextBoxSelectedFilePath.Text.Length)
                {
                    SysUtil.ShowAlert(Strings.Company + " " +
                        Strings.Product, Common.Message.ADD_FILE_FOR_FILE_SYSTEM_MSG_FILENOTSELECTED,
                        Choice.Ok, IconType.Information);
                    return blIsSourceAdded = false;
                }
                else if (sysRadioButtonSelectFile.Checked && 0 != sysTextBoxSelectedFilePath.Text.Length)
                {
                    // In Scan File mode the selected path is compared with each path stored in
                    // ViewManager.m_ReaderId_FilePath, and a match cancels the add and clears the
                    // text box.
                    foreach (string strReaderId in ViewManager.m_ReaderId_FilePath.Keys)
                    {
                        strReaderFilePath = ViewManager.m_ReaderId_FilePath[strReaderId];
                        if (sysRadioButtonVmdk.Checked)
                        {
                            // For VMDK both sides are cut to their folder before comparing, so
                            // D:\vm\a.vmdk stored and D:\vm\b.vmdk selected both become D:\vm and
                            // match; a path with no separator makes Substring throw, which is
                            // logged and returns false.
                            strReaderFilePath = strReaderFilePath.Substring(0, (strReaderFilePath.LastIndexOf(Path.DirectorySeparatorChar)));
                        }
                        if (sysRadioButtonVmdk.Checked)
                        {
                            strSelectedPath = sysTextBoxSelectedFilePath.Text.Substring(0, (sysTextBoxSelectedFilePath.Text.LastIndexOf(Path.DirectorySeparatorChar)));
                        }
                        else
                        {
                            // For VHD the full selected path is compared.
                            strSelectedPath = sysTextBoxSelectedFilePath.Text;
                        }
                        if (strReaderFilePath.Equals(strSelectedPath, StringComparison.OrdinalIgnoreCase))
                        {
                            SysUtil.ShowAlert(Strings.Company + " " +
                                Strings.Product, Common.Message.FILE_ALREADY_ADDED,
                                Choice.Ok, IconType.Information);
                            sysTextBoxSelectedFilePath.Text = string.Empty;
                            return blIsSourceAdded = false;
                        }
                    }
                    //Add single source
                    m_objFilesToScan.Add(sysTextBoxSelectedFilePath.Text);
                    blIsSourceAdded = true;
                }
                else if (sysRadioButtonFind.Checked)// If search button pressed
                {
                    // Find mode: each checked row whose path is not in the ViewManager map and not
                    // already in the list is appended.
                    for (int iRow = 0; iRow < sysDataGridViewFilesList.m_dtCacheSource.Rows.Count; ++iRow)
                    {
                        // Reset for every row, so after the loop this reflects only the last row,
                        // and only if that row is checked.
                        blIsFilePresent = false;
                        // Get 'Select All' value from Data Source
                        bool blIsCheckBoxChecked = (bool)sysDataGridViewFilesList.m_dtCacheSource.Rows[iRow]["Select All"];
                        //Get File path
                        strFilePath = (string)sysDataGridViewFilesList.m_dtCacheSource.Rows[iRow]["File Path"];
                        //check if this row is selected
                        if (true == blIsCheckBoxChecked)
                        {
                            foreach (string strReaderId in ViewManager.m_ReaderId_FilePath.Keys)
                            {
                                strReaderFilePath = ViewManager.m_ReaderId_FilePath[strReaderId];
                                if (strReaderFilePath.Equals(strFilePath, StringComparison.OrdinalIgnoreCase))
                                {
                                    blIsFilePresent = true;
                                    break;
                                }
                            }
                            if (!blIsFilePresent && !m_objFilesToScan.Contains(strFilePath))
                            {
                                m_objFilesToScan.Add(strFilePath);
                            }
                        }
                    }
                    // Example: two rows, both checked and both already stored, leave the list
                    // empty and the flag true, so the alert shows and false is returned; if the
                    // last row is unchecked instead, true comes back with an empty list.
                    if ((null != m_objFilesToScan && 0 == m_objFilesToScan.Count) && blIsFilePresent)
                    {
                        SysUtil.ShowAlert(Strings.Company + " " +
                            Strings.Product, Common.Message.FILE_ALREADY_ADDED,
                            Choice.Ok, IconType.Information);
                        blIsSourceAdded = false;
                    }
                    else
                    {
                        blIsSourceAdded = true;
                    }
                }
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "AddFilesToScan", objEx);
                return blIsSourceAdded = false;
            }
            return blIsSourceAdded;
        }

        /// <summary>
        /// DataBindingComplete
        /// </summary>
        /// <param name="p_dataGrid"></param>
        private void DataBindingComplete(ref GalneVan.Tools.SysDataGridView.SysDataGridView p_dataGrid)
        {
            // Called directly from the constructor; any column named "Select All" is set to 25 px.
            try
            {
                foreach (DataGridViewColumn column in p_dataGrid.Columns)
                {
                    if (column.Name == "Select All")
                    {
                        column.Width = 25; ;
                    }
                }
                p_dataGrid.Refresh();
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "DataBindingComplete", objEx);
            }
        }

        /// <summary>
        /// To add the CheckBox Column
        /// </summary>
        /// <param name="p_strColumnName">Column Name</param>
        /// <param name="p_bVisible">Visible or Not</param>
        private void AddCheckBoxColumn(string p_strColumnName, bool p_bVisible)
        {
            try
            {
                //Creating an Checkbox control  
                DataGridViewCheckBoxColumn objCheckBoxCol = new DataGridViewCheckBoxColumn();
                //Setting the ValueType of the column  
                objCheckBoxCol.ValueType = typeof(bool);
                objCheckBoxCol.Name = p_strColumnName;
                objCheckBoxCol.Visible = p_bVisible;
                // This width is later changed to 40 px in ReadXML and then to 25 px by
                // DataBindingComplete.
                objCheckBoxCol.Width = 10;
                //Setting default Values
                objCheckBoxCol.HeaderText = string.Empty;
                objCheckBoxCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //// Adding the checkbox control to gridview
                sysDataGridViewFilesList.Columns.Add(objCheckBoxCol);
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "AddCheckBoxColumn", objEx);
            }
        }

        /// <summary>
        /// To add the Text Box Columns
        /// </summary>
        /// <param name="p_strColumnName">Column Name</param>
        /// <param name="p_blVisible">Visible or Not</param>
        private void AddTextBoxColumn(string p_strColumnName, bool p_blVisible)
        {
            try
            {

                DataGridViewTextBoxColumn objTextBox = new DataGridViewTextBoxColumn();
                objTextBox.Name = p_strColumnName;
                objTextBox.Visible = p_blVisible;
                // DataPropertyName equals the column name, which pairs the column with the
                // DataTable column of the same name; the header shows that raw name.
                objTextBox.DataPropertyName = p_strColumnName;
                objTextBox.HeaderText = p_strColumnName;
                objTextBox.Name = p_strColumnName;
                sysDataGridViewFilesList.Columns.Add(objTextBox);
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "AddTextBoxColumn", objEx);
            }
        }

        /// <summary>
        /// Each of the four columns is added only if it is missing, so a second call adds no
        /// duplicates; "Select All" is typed bool because the cell-click code and SetCheckedStatus
        /// cast it to bool.
        /// </summary>
        private void InitializeDataTable()
        {
            try
            {
                if (null == sysDataGridViewFilesList.m_dtCacheSource)
                {
                    sysDataGridViewFilesList.m_dtCacheSource = new DataTable();
                }
                if (!(sysDataGridViewFilesList.m_dtCacheSource.Columns.Contains("Select All")))
                {
                    sysDataGridViewFilesList.m_dtCacheSource.Columns.Add("Select All", typeof(bool));
                }
                if (!(sysDataGridViewFilesList.m_dtCacheSource.Columns.Contains("File Name")))
                {
                    sysDataGridViewFilesList.m_dtCacheSource.Columns.Add("File Name", typeof(string));
                }
                if (!(sysDataGridViewFilesList.m_dtCacheSource.Columns.Contains("File Path")))
                {
                    sysDataGridViewFilesList.m_dtCacheSource.Columns.Add("File Path", typeof(string));
                }
                if (!(sysDataGridViewFilesList.m_dtCacheSource.Columns.Contains("File Size(MB)")))
                {
                    sysDataGridViewFilesList.m_dtCacheSource.Columns.Add("File Size(MB)", typeof(string));
                }
                UpdateGrid();
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "InitializeDataTable", objEx);
            }
        }

        /// <summary>
        /// This method reads the XML file from the path mentioned in Preference path and loads it in a GridView
        /// </summary>
        private void InitializeGridView()
        {
            XmlDocument objDocument = null;
            XmlNodeList objNodeList = null;
            string strColName = null;

            // When the configured path is empty or the file does not exist, no grid columns are
            // created here.
            if (!string.IsNullOrEmpty(UserInput.SearchGridXmlFilePath) && File.Exists(UserInput.SearchGridXmlFilePath))
            {
                FileProtection objDecryptFile = new FileProtection();
                // FileProtection returns the decrypted file contents as an XML string, which
                // ReadXML parses.
                string strDecryptedXmlStr = objDecryptFile.DecryptXMLFile(UserInput.SearchGridXmlFilePath);
                ReadXML(ref objDocument, ref objNodeList, ref strColName, strDecryptedXmlStr);
            }
        }

        /// <summary>
        /// ReadXML
        /// </summary>
        private void ReadXML(ref XmlDocument p_Document, ref XmlNodeList p_objNodeList, ref string p_strColName, string p_strDecryptedXmlStr)
        {
            try
            {
                // An empty decrypted string adds no columns.
                if (!string.IsNullOrEmpty(p_strDecryptedXmlStr.ToString()))
                {
                    p_Document = new XmlDocument();
                    p_Document.LoadXml(p_strDecryptedXmlStr);
                    // Each element with the tag UserInput.SearchXMLTagName becomes one column, in
                    // document order, named by its Name attribute; a missing attribute throws,
                    // which stops adding columns and is logged.
                    p_objNodeList = p_Document.GetElementsByTagName(UserInput.SearchXMLTagName);
                    if (null != p_objNodeList && p_objNodeList.Count > 0)
                    {
                        foreach (XmlNode node in p_objNodeList)
                        {
                            if (null != node)
                            {
                                p_strColName = node.Attributes[UserInput.SearchGridAttributes.Name].Value;
                                // The match is exact and case-sensitive; any other name becomes a
                                // text column.
                                if (p_strColName.Equals("Select All"))
                                {
                                    AddCheckBoxColumn(p_strColName, true);
                                }
                                else
                                {
                                    AddTextBoxColumn(p_strColName, true);
                                }
                            }
                        }
                        // If no "Select All" column was defined, the indexer returns null and this
                        // throws; the columns added so far remain.
                        sysDataGridViewFilesList.Columns["Select All"].Width = 40;
                    }
                }
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "ReadXML", objEx);
            }
        }

        /// <summary>
        /// Cell On Click Event - Will Catch the Checked Event and Uncheck the header if it is cell is being unchecked.
        /// </summary>
        private void sysDataGridViewFilesList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int iCheckedCnt = 0;
            int iUnCheckedCnt = 0;
            try
            {
                // The grid is ReadOnly, so a click does not flip the checkbox by itself and the
                // value is toggled here; header clicks (row -1) skip the toggle but still recount.
                if (e.ColumnIndex == 0 && e.RowIndex != -1)
                {
                    bool blValue = (bool)(sysDataGridViewFilesList.Rows[e.RowIndex].Cells["Select All"].Value);
                    sysDataGridViewFilesList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !(blValue);
                }
                // Counts over the backing table: 3 rows with 2 checked gives Indeterminate, with 3
                // checked gives Checked, with none gives Unchecked.
                for (int iRow = 0; iRow < sysDataGridViewFilesList.m_dtCacheSource.Rows.Count; ++iRow)
                {
                    if ((bool)sysDataGridViewFilesList.m_dtCacheSource.Rows[iRow]["Select All"])
                    {
                        ++iCheckedCnt;
                    }
                    else
                    {
                        ++iUnCheckedCnt;
                    }
                }

                #region Checkbox Changes
                // With zero rows both counts equal Count, and this first test wins, so the header
                // becomes Checked.
                if (iCheckedCnt == sysDataGridViewFilesList.m_dtCacheSource.Rows.Count)
                {
                    //As All Th rows are checked, Checkbox should be checked
                    m_objCheckBox.CheckState = CheckState.Checked;
                }
                else if (iUnCheckedCnt == sysDataGridViewFilesList.m_dtCacheSource.Rows.Count)
                {
                    //As All Th rows are UnChecked, Checkbox should be UnChecked
                    m_objCheckBox.CheckState = CheckState.Unchecked;
                }
                else
                {
                    //As some rows are checked and some are unchecked, Checkbox should be Indeterminate
                    m_objCheckBox.CheckState = CheckState.Indeterminate;
                }
                #endregion
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "sysDataGridViewFilesList_CellClick", objEx);
                return;
            }
        }

        /// <summary>
        /// UpdateGrid
        /// </summary>
        internal void UpdateGrid()
        {
            try
            {
                // Called after rows are added or set in bulk, so the virtual-mode grid shows the
                // current table.
                sysDataGridViewFilesList.UpdateSysGridView();
                sysDataGridViewFilesList.Refresh();
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "UpdateGrid", objEx);
            }
        }

        internal void ClearGrid()
        {
            // Disables the header checkbox, the reverse of eFileFound which enables it; its
            // checked state stays as it was.
            sysDataGridViewFilesList.ClearSysGridView();
            m_objCheckBox.Enabled = false;
        }

        /// <summary>
        /// SetCheckedStatus
        /// </summary>
        /// <param name="p_Status"></param>
        internal void SetCheckedStatus(CheckState p_Status)
        {
            bool blStatus = false;
            try
            {
                // Indeterminate means a mixed selection set by the cell-click handler, so no row
                // is rewritten.
                if (CheckState.Indeterminate == p_Status)
                {
                    return;
                }
                if (CheckState.Checked == p_Status)
                {
                    blStatus = true;
                }
                // Every row gets the same value; with no rows the loop and the next block do
                // nothing, and only UpdateGrid runs.
                for (int iRow = 0; iRow < sysDataGridViewFilesList.m_dtCacheSource.Rows.Count; ++iRow)
                {
                    sysDataGridViewFilesList.m_dtCacheSource.Rows[iRow]["Select All"] = blStatus;
                }
                //If grid is not empty Set CheckState accordingly
                if (0 < sysDataGridViewFilesList.m_dtCacheSource.Rows.Count)
                {
                    // When this runs from the checkbox's own CheckedChanged, Checked already
                    // equals blStatus, so the assignment raises no further event.
                    m_objCheckBox.Checked = blStatus;
                }
                UpdateGrid();
            }
            catch (Exception objEx)
            {
                LogObj.LogError(this.Name, "SetCheckedStatus", objEx);
            }
        }

        /// <summary>
        /// Acts only in Find mode; with results on screen the user must confirm a new search, and
        /// answering No keeps the old rows while the list shows the new drive.
        /// </summary>
        private void comboBoxDriveLst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sysRadioButtonFind.Checked)
            {
                if (0 < sysDataGridViewFilesList.Rows.Count)
                {
                    if (DialogResult.Yes == SysUtil.ShowAlert(Strings.Company + " " +
                        Strings.Product, Common.Message.ADD_FILE_FOR_FILE_SYSTEM_MSG_NEW_SEARCH,
                        Choice.YesNo, IconType.Question))
                    {
                        m_objAddFileForFSPresenter.ProcessCBxIndexChange();
                    }
                }
                else
                {
                    m_objAddFileForFSPresenter.ProcessCBxIndexChange();
                }
            }
        }
        #endregion
    }
}
