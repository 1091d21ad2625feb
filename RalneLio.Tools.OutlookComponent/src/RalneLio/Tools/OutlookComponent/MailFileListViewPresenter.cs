using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using RalneLio.Tools.OutlookComponent.Properties;

using GalneVan.Tools;
using GalneVan.Tools.SysMVPCommon;
using TORTEZA.FileSystemItems;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Storage;

using GalneVan.Tools.SysDataGridView;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Defines the custom type of presenter class used for the view Mail Files in the Outlook component
    /// </summary>
    public class MailFileListViewPresenter
    {
        #region Local Variables        

        private MailFileListView m_objMailFileListView = null;
        private Logger.ExceptionLogger LogObj = null;
        private BackgroundWorker m_objScanBakGrndWorkr;                
        private ScanProgressView m_objScanProgressView = null;

        // Used to wait until the current scan or extraction is completed.
        // Initialized in the scan and extract methods.
        private AutoResetEvent m_objResetEvent = null;

        // This will be set to true if the stop button is clicked on the 
        // progress view
        private Boolean m_blStopClicked = false;
        
        #endregion
            
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MailFileListViewPresenter()
        {
            LogObj = new Logger.ExceptionLogger ("MailFileListViewPresenter");
        }

        /// <summary>
        /// Overloaded Constructor 
        /// </summary>
        /// <param name="p_objMailFileListView">Reference to the View class</param>
        public MailFileListViewPresenter(MailFileListView p_objMailFileListView)
        {
            m_objMailFileListView = p_objMailFileListView;
            LogObj = new Logger.ExceptionLogger("MailFileListViewPresenter");
        }

        #endregion

        #region Methods

        /// <summary>
        /// The method used for scanning the mail files taken as input
        /// </summary>
        /// <param name="p_objSourceFileToMailFileMap">Source file to mail files hashtable</param>
        internal void ProcessScan (Hashtable p_objSourceFileToMailFileMap)
        {
            ReaderScanParam objReaderScanParam = null;
            ObjectConverter objConverter = null;
            string strSaveFileExt = null;
            
            try
            {
                m_blStopClicked = false;
                // Used AutoResetEvent object is used to synchronize the background thread
                // with the main thread, because the scan files will be called in background
                // thread and the next scan operation should wait until the previous one
                // is completed.
                m_objResetEvent = new AutoResetEvent(false);
                // Need to save the existing file extensions
                // because some of the files like Lotus files
                // may change it.
                strSaveFileExt = Common.Strings.ScanFileExt;

                // Each source path's mail files are scanned one at a time. The next file starts
                // only after the previous worker has completed and signalled the event.
                foreach (string strSourceFilePath in p_objSourceFileToMailFileMap.Keys)
                {
                    if (m_blStopClicked == true)
                    {
                        // The outer stop check breaks rather than returns, so it still reaches the
                        // completion alert, reset and extension restore below.
                        ViewManager.ResetAll();
                        // DoWork overwrites the shared scan extension for each file, so the value
                        // saved on entry is put back on every way out.
                        Common.Strings.ScanFileExt = strSaveFileExt;
                        break;
                    }
                    // One parameter object serves every mail file of this source path. Only the
                    // source path goes into it; the mail file itself travels through
                    // ViewManager.m_CmdArgs.
                    objReaderScanParam = new ReaderScanParam();                    

                    objReaderScanParam.FILE_PATH = strSourceFilePath as String;

                    objConverter = new ObjectConverter();

                    List<object> lstMailFiles = (List<object>)p_objSourceFileToMailFileMap[strSourceFilePath];

                    // Each element must be a SysFile. Any other element type throws
                    // InvalidCastException here, which ends the whole scan in the catch.
                    foreach (SysFile objMailFile in lstMailFiles)                    
                    {
                        // The inner stop check returns, so the completion alert is not shown.
                        if (m_blStopClicked == true)
                        {
                            ViewManager.ResetAll();
                            Common.Strings.ScanFileExt = strSaveFileExt;
                            return;
                        }
                        // DoWork reads the file back from this string, so it must be set before
                        // RunWorkerAsync and must not change until that worker completes.
                        ViewManager.m_CmdArgs = objConverter.ObjectToString(strSourceFilePath, objMailFile);

                        // The worker is built once and reused. RunWorkerAsync on a worker that is
                        // still busy throws, and reuse depends on WaitOne below returning only
                        // after completion.
                        InitBgWrker();
                        InitProgressView(objMailFile);

                        // The worker starts before the dialog opens. ShowDialog blocks this thread
                        // but pumps messages, so ProgressChanged and RunWorkerCompleted still run
                        // on the UI thread, and the completed handler closes the dialog.
                        m_objScanBakGrndWorkr.RunWorkerAsync(objReaderScanParam);

                        m_objScanProgressView.ShowDialog();
                        // RunWorkerCompleted has already called Set by the time the dialog closes.
                        // The AutoResetEvent stays signalled, so this returns at once and resets
                        // for the next file.
                        m_objResetEvent.WaitOne();
                    }
                }

                // After scanning all the files, execute logic to post data to the grid
                SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SCAN_COMPLETE, Choice.OK, IconType.Information);

                ViewManager.ResetAll();
                Common.Strings.ScanFileExt = strSaveFileExt;
            }
            catch (Exception err)
            {
                LogObj.LogError("MailFileListViewPresenter", "ProcessScan", err);
            }
        }       
        
        /// <summary>
        /// The method sets the progress in the Progress View
        /// </summary>
        /// <param name="p_intPercentage">The percentage value to set</param>
        internal void SetProgressChange(int p_intPercentage)
        {
            try
            {
                // Progress arriving before the first scan has built the worker is dropped.
                // Exceptions are swallowed so that progress reporting never stops the scan.
                if (m_objScanBakGrndWorkr != null)
                {
                    m_objScanBakGrndWorkr.ReportProgress(p_intPercentage);
                }
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        ///  Export the grid data to CSV file
        /// </summary>
        /// <param name="p_objGrid">The grid holding the mail files</param>
        /// <param name="p_strFilePath">The CSV file to write</param>
        internal void SaveMailFilesReport(SysDataGridView p_objGrid, String p_strFilePath)
        {
            // Used for writing the csv file
            StreamWriter objSw = null;
            String strFileName = null;
            String strCategory = null;
            String strMailFileName = null;
            String strFileSize = null;
            
            try
            {
                // The file is created or overwritten. A failure part way through leaves the rows
                // written so far, and the error is logged without the saved alert.
                objSw = new StreamWriter(p_strFilePath);
                // Grid column 0 is not exported. Columns 1 to 4 give the header, in the same order
                // as the row values written below.
                objSw.WriteLine(p_objGrid.Columns[1].HeaderText + "," +
                                    p_objGrid.Columns[2].HeaderText + "," +
                                    p_objGrid.Columns[3].HeaderText + "," +
                                    p_objGrid.Columns[4].HeaderText);

                // Every row in the cache table is exported, not only the visible or selected rows.
                for (int i = 0; i < p_objGrid.m_dtCacheSource.Rows.Count; i++)
                {
                    // These casts require string cells. AddRow stores the size as text, and a
                    // DBNull cell throws and ends the export.
                    strMailFileName = (String)p_objGrid.m_dtCacheSource.Rows[i]["EMail File name"];
                    strCategory = (String)p_objGrid.m_dtCacheSource.Rows[i]["Category"];
                    strFileName = (String)p_objGrid.m_dtCacheSource.Rows[i]["File Name"];
                    strFileSize = (String)p_objGrid.m_dtCacheSource.Rows[i]["File Size(MB)"];
                    

                    // Values are joined with commas and written without quoting.
                    objSw.WriteLine(strMailFileName + "," +
                                    strCategory + "," +
                                    strFileName + "," + 
                                    strFileSize);

                }

                SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SCAN_REPORT_SAVED, Choice.OK, IconType.Information);

            }
            catch (Exception Err)
            {
                LogObj.LogError("MailFileListViewPresenter", "SaveMailFilesReport", Err);
            }
            finally
            {
                if (objSw != null)
                {
                    objSw.Close();
                    objSw = null;
                }
            }
        }

        /// <summary>
        /// The method for adding a row in datatable
        /// </summary>
        /// <param name="p_objData">The datatable to operate on</param>
        /// <param name="p_objFile">The row value to insert into the table</param>
        /// <param name="p_strSourceFilePath">The source file holding the mail file</param>
        internal void AddRow(ref DataTable p_objData, SysFile p_objFile, String p_strSourceFilePath)
        {
            // On any failure the error is logged and no row is added. The caller's table is left
            // as it was.
            DataRow objRow = null;

            try
            {
                objRow = p_objData.NewRow();
                
                objRow["Select All"] = false;
                objRow["EMail File name"] = p_objFile.Name;
                // The category is the text after the last dot, upper-cased: "archive.pst" gives
                // "PST". With no dot, LastIndexOf returns -1, so the whole name is used: "mailbox"
                // gives "MAILBOX".
                objRow["Category"] = p_objFile.Name.Substring(p_objFile.Name.LastIndexOf(".") + 1).ToUpper();
                objRow["File Name"] = p_strSourceFilePath;
                // Integer division truncates: 5,767,168 bytes gives "5", and anything under 1 MB
                // gives "0".
                objRow["File Size(MB)"] = (p_objFile.SizeOnDisk / 1024 / 1024).ToString();
                objRow["Deleted"] = p_objFile.Deleted;

                p_objData.Rows.Add(objRow);
            }
            catch (Exception err)
            {
                LogObj.LogError("MailFileListViewPresenter", "AddRow", err);
            }
        }     

        internal void ReadLabelsFromResourceFile()
        {
            try
            {
                // This replaces the shared resource manager used elsewhere through
                // Common.ClassObjects. The resource base name is this namespace followed by
                // ".OutlookComponent".
                Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace+".OutlookComponent", typeof(MailFileListView).Assembly);
                // This needs the view passed to the overloaded constructor. With the default
                // constructor the view is null, and the first assignment throws into the catch.
                m_objMailFileListView.BtnCancelText = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_BUTTON_CANCEL", Common.Strings.AppLanguage);
                m_objMailFileListView.FormText = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_TITLE", Common.Strings.AppLanguage);
                m_objMailFileListView.LblDeleted = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_LABEL_DELETED", Common.Strings.AppLanguage);
                m_objMailFileListView.BtnSaveText = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_BUTTON_SAVE", Common.Strings.AppLanguage);
                m_objMailFileListView.BtnScanText = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_BUTTON_SCAN", Common.Strings.AppLanguage);
                m_objMailFileListView.LblTitle = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_LABEL_TITLE", Common.Strings.AppLanguage);
                m_objMailFileListView.LabelExtractingText = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_LABEL_EXTRACTING", Common.Strings.AppLanguage);
                m_objMailFileListView.BtnScanToolTipText = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_TOOLTIP_SCAN", Common.Strings.AppLanguage);
                m_objMailFileListView.BtnSaveToolTipText = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_TOOLTIP_SAVE", Common.Strings.AppLanguage);
                m_objMailFileListView.ExtractText = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_BUTTON_EXTRACT", Common.Strings.AppLanguage);
                m_objMailFileListView.ExtractToolTip = Common.ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_EXTRACT_TOOLTIP", Common.Strings.AppLanguage);

            }
            catch (Exception oErr)
            {
                LogObj.LogError("MailFileListViewPresenter", "ReadLabelsFromResourceFile", oErr);
            }
        }
        #endregion

        #region Private Methods

        private void InitBgWrker()
        {
            try
            {
                // Handlers are attached only when the worker is first created, so each event fires
                // once per file however many scans run.
                if (m_objScanBakGrndWorkr == null)
                {
                    m_objScanBakGrndWorkr = new BackgroundWorker();
                    m_objScanBakGrndWorkr.WorkerReportsProgress = true;
                    m_objScanBakGrndWorkr.DoWork += new DoWorkEventHandler(m_objScanBakGrndWorkr_DoWork);
                    m_objScanBakGrndWorkr.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objScanBakGrndWorkr_RunWorkerCompleted);
                    m_objScanBakGrndWorkr.ProgressChanged += new ProgressChangedEventHandler(m_objScanBakGrndWorkr_ProgressChanged);
                }
            }
            catch (Exception err)
            {                
                // Rethrowing with "throw err" resets the stack trace to this line.
                throw err;
            }
        }

        /// <summary>
        /// Creates the progress view for the file being scanned
        /// </summary>
        /// <param name="p_objFile">The file being scanned</param>
        private void InitProgressView(SysFile p_objFile)
        {
            if (p_objFile == null || p_objFile.Name == null)
            {
                // No view is created here, so m_objScanProgressView keeps whatever value it had
                // before.
                return;
            }

            try
            {
                m_objScanProgressView = new ScanProgressView(p_objFile.Name);
                m_objScanProgressView.FilePath = p_objFile.Name;
                m_objScanProgressView.LabelFileCreated = p_objFile.Created.ToString();
                // The size is shown in KB and truncated: 1536 bytes gives "1".
                m_objScanProgressView.LabelSize = (p_objFile.SizeOnDisk / 1024).ToString();
                // Each new view is subscribed separately, because a view is created per file.
                m_objScanProgressView.eStopScanBtnClicked += new ScanProgressView.StopScanBtnClicked(m_objScanProgressView_eStopScanBtnClicked);
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// Stops the current operation when the stop button is clicked on the progress view
        /// </summary>
        /// <param name="p_FilePath">The file being processed</param>
        private void m_objScanProgressView_eStopScanBtnClicked(string p_FilePath)
        {
            // This flag is polled between files in both processing loops and between chunks in
            // SaveFile.
            m_blStopClicked = true;
            // ViewManager.StopScan is told to stop the scan of the named file.
            ViewManager.StopScan(p_FilePath);
        }

        /// <summary>
        /// Creates the progress view for the file being processed, with the given header text
        /// </summary>
        /// <param name="p_objFile">The file being processed</param>
        /// <param name="p_strHeaderText">The header text of the progress view</param>
        private void InitProgressView(SysFile p_objFile, String p_strHeaderText)
        {
            if (p_objFile == null || p_objFile.Name == null || p_strHeaderText == null)
            {
                return;
            }

            try
            {
                m_objScanProgressView = new ScanProgressView(p_objFile.Name);
                // Unlike the scan overload, FilePath is not set here.
                m_objScanProgressView.LabelFileCreated = p_objFile.Created.ToString();
                m_objScanProgressView.LabelSize = (p_objFile.SizeOnDisk / 1024).ToString();
                m_objScanProgressView.LabelHeaderText = p_strHeaderText;
                m_objScanProgressView.eStopScanBtnClicked += new ScanProgressView.StopScanBtnClicked(m_objScanProgressView_eStopScanBtnClicked);
            }
            catch
            {
                // do nothing
            }
        }

        private void m_objScanBakGrndWorkr_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Progress can arrive after the view has been closed and disposed, so updates are
                // applied only to a live view.
                if (m_objScanProgressView != null && !m_objScanProgressView.IsDisposed)
                {
                    m_objScanProgressView.LabelProgressPercent = Convert.ToString(e.ProgressPercentage) + "%";
                }
            }
            catch
            {
                ; // do nothing

            }
        }

        private void m_objScanBakGrndWorkr_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Closing the dialog lets ShowDialog in ProcessScan return. Set below then
                // releases its WaitOne.
                m_objScanProgressView.Close();
                m_objScanProgressView = null;
                // DoWork switches the reader type to EDB for the scan, and it is switched back
                // here after each file.
                PropertiesMaintainer.m_ReaderType = ReaderType.Storage;

                m_objResetEvent.Set();
            }
            catch (Exception err)
            {
                LogObj.LogError("MailFileListViewPresenter", "m_objScanBakGrndWorkr_RunWorkerCompleted", err);
            }
        }

        private void m_objScanBakGrndWorkr_DoWork(object sender, DoWorkEventArgs e)
        {
            ReaderScanParam objReaderScanParam = null;
            SysFile objMailFile = null;

            try
            {               
                objReaderScanParam = e.Argument as ReaderScanParam;
                // This rebuilds the mail file from the string set in ProcessScan just before the
                // worker started.
                objMailFile = (SysFile)(new ObjectConverter().StringToObject(ViewManager.m_CmdArgs));
                // Any mail file is scanned: a file that is not an EDBFile gives null here instead
                // of throwing.
                var edbFile = objMailFile as EDBFile;

                PropertiesMaintainer.m_ReaderType = ReaderType.EDB;

                if (objMailFile!=null && !string.IsNullOrEmpty(objMailFile.Name))
                    Common.Strings.ScanFileExt = objMailFile.Name.Substring(objMailFile.Name.LastIndexOf("."));

                Common.Strings.ReaderName = string.Empty;
                if (objReaderScanParam != null)
                {
                    ViewManager.Scan(objReaderScanParam);
                }
                
            }
            catch (Exception err)
            {
                LogObj.LogError("MailFileListViewPresenter", "ScanBakGrndWorkr_DoWork", err);
            }
        }

        /// <summary>
        /// Extracts the selected mail files to the destination folder
        /// </summary>
        /// <param name="p_objFilesToExtract">Source file to mail files hashtable</param>
        /// <param name="p_strDestPath">The destination folder</param>
        internal void ProcessExtractFiles(Hashtable p_objFilesToExtract, String p_strDestPath)
        {
            BackgroundWorker objExtractWorker = null;
            FileExtractParams objExtractionParams = null;

            try
            {
                // Unlike ProcessScan, this builds a fresh worker on every call. Its handlers are
                // attached only to this instance.
                m_blStopClicked = false;
                // Used AutoResetEvent object is used to synchronize the background thread
                // with the main thread, because the scan files will be called in background
                // thread and the next scan operation should wait until the previous one
                // is completed.
                m_objResetEvent = new AutoResetEvent(false);
                objExtractionParams = new FileExtractParams();

                objExtractWorker = new BackgroundWorker();
                objExtractWorker.WorkerReportsProgress = true;
                objExtractWorker.DoWork += new DoWorkEventHandler(f_objExtractWorker_DoWork);
                objExtractWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(f_objExtractWorker_RunWorkerCompleted);
                objExtractWorker.ProgressChanged += new ProgressChangedEventHandler(f_objExtractWorker_ProgressChanged);

                // A single parameter object is reused for every file. It is changed only after
                // WaitOne confirms that the previous copy has finished.
                objExtractionParams.DestPath = p_strDestPath;
                // The list view stays hidden during extraction and is shown again on stop or
                // completion.
                m_objMailFileListView.Visible = false;

                foreach (String strSourceFilePath in p_objFilesToExtract.Keys)
                {
                    // The outer stop check breaks, so the completion alert below is still shown.
                    if(m_blStopClicked == true)
                    {
                        m_objMailFileListView.Visible = true;
                        break;
                    }

                    List<object> lstMailFiles = (List<object>)p_objFilesToExtract[strSourceFilePath];

                    foreach (SysFile objMailFile in lstMailFiles)
                    {
                        if (m_blStopClicked == true)
                        {
                            // The inner stop check closes the current view, sets the event and
                            // returns without the completion alert.
                            m_objScanProgressView.Close();
                            m_objResetEvent.Set();
                            m_objMailFileListView.Visible = true;
                            return;
                        }

                        InitProgressView(objMailFile, Common.Strings.ExtractHeaderText);

                        objExtractionParams.FileObj = objMailFile;
                        objExtractionParams.SourceFilePath = strSourceFilePath;

                        objExtractWorker.RunWorkerAsync(objExtractionParams);

                        m_objScanProgressView.ShowDialog();
                        // Each file's copy must finish before the next is started on the same
                        // worker.
                        m_objResetEvent.WaitOne();
                    }
                }

                SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.MAILFILELISTVIEW_MSG_EXTRACT_COMPLETE, Choice.OK, IconType.Information);

                m_objMailFileListView.Visible = true;

            }
            catch (Exception err)
            {
                LogObj.LogError("MailFileListViewPresenter", "ProcessExtractFiles", err);
            }
        }

        private void f_objExtractWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (m_objScanProgressView != null && !m_objScanProgressView.IsDisposed)
            {
                m_objScanProgressView.LabelProgressPercent = e.ProgressPercentage.ToString() + "%";
            }        
        }

        private void f_objExtractWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_objScanProgressView != null && !m_objScanProgressView.IsDisposed)
            {
                m_objScanProgressView.Close();
            }
            // Since the next file should be extracted after this one is completed
            // non blocking technique should be used here, which can be done with
            // AutoResetEvent object with the WaitOne() and Set() methods are used
            m_objResetEvent.Set();
        }

        private void f_objExtractWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            FileExtractParams objParams = null;
            String strFilePath = null;
            SysFile objFile = null;
            BackgroundWorker objCurrentWorker = null;

            try
            {
                objCurrentWorker = sender as BackgroundWorker;

                objParams = e.Argument as FileExtractParams;
                
                // Files without a FileID are skipped silently. The worker still completes, so the
                // loop moves on.
                if (objParams != null && objParams.FileObj != null)
                {
                    objFile = objParams.FileObj;

                    strFilePath = objParams.SourceFilePath;

                    if (objFile != null && objFile.FileID != null)
                    {
                        SaveFile(objParams.DestPath, strFilePath, objFile, objCurrentWorker);                        
                    }
                }
            }
            catch (Exception err)
            {
                LogObj.LogError("MailFileListViewPresenter", "f_objExtractWorker_DoWork", err);
            }
        }
                
        /// <summary>
        /// Implementation to save single file
        /// </summary>
        /// <param name="p_strDestPath">The location where file has to be saved</param>
        /// <param name="p_strSourcePath">The source file holding the file</param>
        /// <param name="p_objFile">The file to save</param>
        /// <param name="p_objCurrentWorker">The worker used to report progress</param>
        private void SaveFile(String p_strDestPath, String p_strSourcePath, SysFile p_objFile, BackgroundWorker p_objCurrentWorker)
        {
            FileStream objDestFileStm = null;
            FileStream objSourceFileStm = null;
            
            Byte[] bytBuffer = null;
            int intReadTillNow = 0;    
            int intReadNow = 0;
            int intReadAtOnce = 0;
            int intProgress = 0;
            String strDestPath = null;

            // Used for reading the VMDK file            
            VMDKStreamReader.VMDKStreamReader objVMDKRdr = null;            

            try
            {
                // Data is copied in chunks of 65,535 bytes.
                intReadAtOnce = UInt16.MaxValue;
                strDestPath = GetFinalDestPath(p_strDestPath, p_objFile.Name);

                // Used for saving the file to the destination
                objDestFileStm = new FileStream(strDestPath, FileMode.Append, FileAccess.Write);

                if (!p_strSourcePath.EndsWith(Resources.VMDKExt, StringComparison.OrdinalIgnoreCase))
                {
                    // Used for reading the source file
                    objSourceFileStm = new FileStream(p_strSourcePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
                else
                {
                    // The VMDK reader is given the folder that holds the source path, not the path
                    // itself.
                    objVMDKRdr = new VMDKStreamReader.VMDKStreamReader(Path.GetDirectoryName(p_strSourcePath));
                }

                while (intReadTillNow < p_objFile.ActualSize)
                {
                    // A stop between chunks leaves a partial file at the destination.
                    if (m_blStopClicked)
                        break;
                    
                    // Need to adjust the buffer size depending upon the remaining bytes to read
                    if ((p_objFile.ActualSize - intReadTillNow) < intReadAtOnce)
                    {
                        // Only the last chunk shrinks. An ActualSize of 150,000 is copied as
                        // 65,535, 65,535 and 18,930 bytes.
                        intReadAtOnce = (int)p_objFile.ActualSize - intReadTillNow;
                    }

                    if (p_strSourcePath.EndsWith(Resources.VMDKExt, StringComparison.OrdinalIgnoreCase))
                    {
                        ReadVMDKData(ref bytBuffer, intReadTillNow, intReadAtOnce, objVMDKRdr, p_objFile);
                    }
                    else
                    {
                        ReadData(ref bytBuffer, intReadTillNow, intReadAtOnce, objSourceFileStm, p_objFile);
                    }

                    if (bytBuffer != null)
                        intReadNow = bytBuffer.Length;
                    else
                        intReadNow = 0;

                    objDestFileStm.Write(bytBuffer, 0, bytBuffer.Length);

                    intReadTillNow += intReadNow;

                    // The multiplication is done in long. In int, 30,000,000 × 100 would overflow.
                    intProgress = (int)((intReadTillNow * 100L) / p_objFile.ActualSize);

                    p_objCurrentWorker.ReportProgress(intProgress);

                }

            }
            catch (Exception err)
            {
                LogObj.LogError("MailFileListViewPresenter", "SaveFile", err);

            }
            finally
            {
                if (objDestFileStm != null)
                {
                    objDestFileStm.Close();
                    objDestFileStm = null;
                }
                if (objSourceFileStm != null)
                {
                    objSourceFileStm.Close();
                    objSourceFileStm = null;
                }
            }
        }

        private string GetFinalDestPath(string p_strDestPath, string p_strFileName)
        {
            string strFilePath = null;
            string strFilePathWithoutNumber = null;
            int counter = 0;
            string fileName = null;
            string ext = null;

            fileName = Path.GetFileNameWithoutExtension(p_strDestPath + Path.DirectorySeparatorChar + p_strFileName);

            // TrimEnd removes trailing backslashes, so a trailing separator is not doubled.
            strFilePath = p_strDestPath.TrimEnd('\\') + Path.DirectorySeparatorChar + fileName;

            ext = Path.GetExtension(p_strDestPath + Path.DirectorySeparatorChar + p_strFileName);

            strFilePathWithoutNumber = strFilePath;
            //Check whether source file exist if so change the file name to windows mode
            while (File.Exists(strFilePathWithoutNumber + ext))
            {
                strFilePathWithoutNumber = strFilePath;
                strFilePathWithoutNumber = strFilePathWithoutNumber + (++counter);
            }
            if (counter != 0)
            {
                strFilePath = strFilePathWithoutNumber;
            }

            strFilePath = strFilePath + ext;
            return strFilePath;
        }

        /// <summary>
        /// The method used for reading the file data from the source file
        /// </summary>
        /// <param name="p_btBuffer">The buffer that receives the data</param>
        /// <param name="p_lFileOffset">The offset inside the file</param>
        /// <param name="p_intSize">The number of bytes to read</param>
        /// <param name="p_objSourceFileStm">The source file stream</param>
        /// <param name="p_objFile">The file being read</param>
        private void ReadData(ref Byte[] p_btBuffer, long p_lFileOffset, int p_intSize, FileStream p_objSourceFileStm, SysFile p_objFile)
        {
            long lngBufLen = 0;
            long lngAdjustedOffset = 0;
            long lngTotOffSize = 0;
            long lngFileOffset = 0;

            Byte[] btBuffer = null;

            try
            {
                btBuffer = new Byte[p_intSize];

                lngFileOffset = p_lFileOffset;
                // The output buffer is allocated before any read. If a read fails, the caller
                // still gets a zero-filled buffer of the requested size.
                p_btBuffer = new Byte[p_intSize];

                // The file lies in the source as fragments, with Offsets[i] and Sizes[i] giving
                // each one's position and length. Logical offsets are mapped by walking the
                // fragments in order.
                for (int iIterator = 0; iIterator < p_objFile.Sizes.Count; iIterator++)
                {
                    lngTotOffSize += p_objFile.Sizes[iIterator];

                    if (p_lFileOffset < lngTotOffSize)
                    {
                        if (lngBufLen == 0)
                        {
                            // lngFileOffset is now relative to this fragment. For example, with
                            // Sizes {1000, 5000}, Offsets {8192, 40960} and a logical offset of
                            // 1500, the result is 40960 + 500 = 41460.
                            lngAdjustedOffset = p_objFile.Offsets[iIterator] + (lngFileOffset);

                        }
                        else
                        {
                            lngAdjustedOffset = p_objFile.Offsets[iIterator] + (lngFileOffset - lngBufLen);
                        }

                        // Total Bytes available for a given offset
                        int intBytesAvailable = (int)(p_objFile.Sizes[iIterator] - lngFileOffset);

                        if (p_intSize <= p_objFile.Sizes[iIterator] && p_intSize <= intBytesAvailable)
                        {
                            p_objSourceFileStm.Seek(lngAdjustedOffset, SeekOrigin.Begin);
                            p_objSourceFileStm.Read(p_btBuffer, 0, p_intSize);

                            break;
                        }
                        else
                        {
                            // The request runs past this fragment. The rest of this fragment is
                            // read first, then the following fragments are read from their starts.
                            p_objSourceFileStm.Seek(lngAdjustedOffset, SeekOrigin.Begin);
                            Byte[] btChunk = new Byte[intBytesAvailable];
                            p_objSourceFileStm.Read(btChunk, 0, intBytesAvailable);
                            Array.Copy(btChunk, btBuffer, btChunk.Length);

                            long lngReadBytes = btChunk.Length;

                            long lngRemBytes = p_intSize - lngReadBytes;

                            int iLoop = 1;
                            while (lngRemBytes > 0)
                            {
                                // A request longer than the remaining fragments indexes past the
                                // end and throws. The error is logged and the buffer stays
                                // zero-filled.
                                if (lngRemBytes <= p_objFile.Sizes[iIterator + iLoop])
                                {
                                    p_objSourceFileStm.Seek(p_objFile.Offsets[iIterator + iLoop], SeekOrigin.Begin);
                                    btChunk = new Byte[lngRemBytes];
                                    p_objSourceFileStm.Read(btChunk, 0, (int)lngRemBytes);
                                    Array.Copy(btChunk, 0, btBuffer, (int)lngReadBytes, (int)lngRemBytes);

                                    break;
                                }
                                else
                                {
                                    p_objSourceFileStm.Seek(p_objFile.Offsets[iIterator + iLoop], SeekOrigin.Begin);
                                    btChunk = new Byte[(int)p_objFile.Sizes[iIterator + iLoop]];
                                    p_objSourceFileStm.Read(btChunk, 0, (int)p_objFile.Sizes[iIterator + iLoop]);
                                    Array.Copy(btChunk, 0, btBuffer, (int)lngReadBytes, btChunk.Length);

                                    lngReadBytes += btChunk.Length;
                                    lngRemBytes = p_intSize - (int)lngReadBytes;

                                    iLoop += 1;
                                }

                            }

                            Array.Copy(btBuffer, p_btBuffer, btBuffer.Length);
                            break;
                        }
                    }
                    // Subtracting each skipped fragment's size makes lngFileOffset relative to the
                    // next fragment.
                    lngFileOffset = lngFileOffset - p_objFile.Sizes[iIterator];
                }
            }
            catch (Exception err)
            {
                LogObj.LogError("MailFileListViewPresenter", "ReadData", err);
            }
        }

        /// <summary>
        /// This method is used to read the VMDK
        /// </summary>
        /// <param name="p_btBuffer">The buffer that receives the data</param>
        /// <param name="p_lFileOffset">The offset inside the file</param>
        /// <param name="p_intSize">The number of bytes to read</param>
        /// <param name="p_objVMDKReader">The VMDK reader</param>
        /// <param name="objFile">The file being read</param>
        private void ReadVMDKData(ref Byte[] p_btBuffer, long p_lFileOffset, int p_intSize, VMDKStreamReader.VMDKStreamReader p_objVMDKReader, SysFile objFile)
        {
            try
            {
                if (p_objVMDKReader != null)
                {
                    // Only the first fragment's offset is used, so inside a VMDK the file is read
                    // as one contiguous run.
                    p_objVMDKReader.Read(out p_btBuffer, p_lFileOffset + objFile.Offsets[0], p_intSize);
                }
            }
            catch (Exception err)
            {
                LogObj.LogError("MailFileListViewPresenter", "ReadVMDKData", err);

            }
        }

        /// <summary>
        /// Gets the storage reader holding the given file node
        /// </summary>
        /// <param name="p_lngFileNodeNum">The file node number</param>
        /// <returns>The reader, or null if none is found</returns>
        private IStorageReader GetReader(long p_lngFileNodeNum)
        {
            ArrayList alFileNodes = null;
            IStorageReader objStrRdr = null;
            long lngFileNodeNum = 0;

            lngFileNodeNum = p_lngFileNodeNum;
            // Get the reader
            foreach (String strStrName in ViewManager.m_ReaderIDToFilesMap.Keys)
            {
                alFileNodes = ViewManager.m_ReaderIDToFilesMap[strStrName];
                if (alFileNodes != null && alFileNodes.Count > 0)
                {
                    // ArrayList.Contains compares with Equals on boxed values. The list entries
                    // must be boxed longs to match.
                    if (alFileNodes.Contains(lngFileNodeNum))
                    {
                        objStrRdr = (IStorageReader)ViewManager.m_ReaderId_ReaderObj[strStrName];
                        break;
                    }
                }
            }

            return objStrRdr;
        }
        #endregion

    }
}
