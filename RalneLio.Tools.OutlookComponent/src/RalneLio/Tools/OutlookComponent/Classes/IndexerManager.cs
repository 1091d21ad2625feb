/*
 * Turns mail and calendar items from readers into full-text index documents, and passes reader,
 * writer and search events on to subscribers. Non-null items given to GetMail or GetCalendar are
 * cloned into m_IndexingQueue. A thread from StartDequeueThread runs
 * DequeueGenrericItemForIndexing, which opens a per-folder index through the one SearchManager and
 * then handles each item in turn: it fills the item's field table by reflection, saves its
 * attachments to disk and passes it to SearchManager.Index. When the folder is done, the worker
 * closes the index. The per-folder flag in m_FolderHT is shared state: the worker polls it, and
 * ViewManager_eScanComplete or FolderItemsCompleted set it false to end the run. The constructor
 * must run first, because it fixes the case storage folder and the static index root that
 * indexing, Search and the index-existence checks all read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Common = RalneLio.Tools.OutlookComponent.Common;
using MessageClass = RalneLio.Tools.OutlookComponent.Common.MessageClass;
using System.Threading;
using PrinoVex.ISearch;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using sysmsg = TORTEZA.SysMessagingItems;
using System.Reflection;
using System.Xml;
using Logger;
using System.Configuration;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    /// <summary>
    /// One instance owns one SearchManager for its whole lifetime. Every worker thread started by
    /// StartDequeueThread uses that SearchManager together with the same m_IndexingQueue,
    /// m_FolderHT and static index paths, so two workers running at once share all of them.
    /// </summary>
    public class IndexerManager
    {
        #region Events

        #region Starting Index
        //Event on click of the folder indexing stared.
        public event IndexingThreadRunning eIndexingThreadRunning;
        /// <summary>
        /// Raised with true when indexing of a folder starts. It is raised with false, plus the
        /// folder ID and file path, when the SearchManager reports its index complete. For the
        /// advance-scan folder, the true call waits until the first queued item has been taken.
        /// </summary>
        public delegate void IndexingThreadRunning(bool p_isRunning, string p_folderID, string p_filePath );
        #endregion

        //Event to put indexing completion message as we get
        //the completetion event from the backround worker thread.
        public event IndexComplete eIndexComplete;
        /// <summary>
        /// Raised with true from the finally block of DequeueGenrericItemForIndexing after
        /// CloseIndex returns, whether the run ended normally or through an exception.
        /// </summary>
        public delegate void IndexComplete(bool f_IndexCmpl);

        /// <summary>
        /// Raised by GetMailbox with the very object it was given; no copy is made.
        /// </summary>
        public event Mailbox_Found eGetMailbox;
        public delegate void Mailbox_Found(object p_obj);

        public event Folder_Found  eGetFolder;
        public delegate void Folder_Found (object p_obj);
        
        public event Mail_Found eGetMail;
        public delegate void Mail_Found(object p_obj);

        public event Calendar_Found eGetCalendar;
        public delegate void Calendar_Found(object p_obj);

        public event Contact_Found eGetContact;
        public delegate void Contact_Found(object p_obj);

        /// <summary>
        /// Raised by GetTask; a handler exception is caught and logged there rather than passed
        /// back to the caller.
        /// </summary>
        public event Task_Found eGetTask;
        public delegate void Task_Found(object p_obj);

        /// <summary>
        /// Raised by m_objReaderManager_eGetJournal with the item passed through unchanged.
        /// </summary>
        public event Journal_Found eGetJournal;
        public delegate void Journal_Found(object p_obj);

        public event Note_Found eGetNote;
        public delegate void Note_Found(object p_obj);

        public event Attachment_Found eGetAttachment;
        public delegate void Attachment_Found(object p_obj);

        /// <summary>
        /// Typed by TORTEZA.Reader.UpdatePercentage rather than the UpdatePercent delegate below.
        /// m_objReaderManager_eGetPercentage raises it for every value before checking for 100.
        /// </summary>
        public event TORTEZA.Reader.UpdatePercentage eGetPercentage;
        public delegate void UpdatePercent(int p_iPercentage);

        public event UpdateDequeForIndexPercent eventUpdateDequeForIndexPercent;
        public delegate void UpdateDequeForIndexPercent(int p_iPercentage);

        public event DequeCompleteNotify eventDequeCompleteNotify;
        public delegate void DequeCompleteNotify();
        
        /// <summary>
        /// Raised from FolderItemsCompleted once the number of completed folders equals the number
        /// of entries in m_ObjDicExpMails. It carries the failed, successful and total export
        /// counters.
        /// </summary>
        public event ExportComplete eExportComplete;
        public delegate void ExportComplete(TORTEZA.MailExaminerCommon.WriterExportInfo p_objWriterExpInfo);

        //Event raised Everytime , with the export status(i.e status bar updation details)
        public event ExportStatus eExportStatus;
        public delegate void ExportStatus(TORTEZA.MailExaminerCommon.WriterExportInfo p_objWriterExpInfo);

        /// <summary>
        /// Raised by FolderItemsCompleted after the folder's flag has been cleared (when present)
        /// and myIndexAutoResetEvent set, so handlers run after the worker has been told to finish
        /// that folder.
        /// </summary>
        public event Folder_Items_Completed eFolderItemsCompleted;
        public delegate void Folder_Items_Completed(TORTEZA.MailExaminerCommon.ClsFolderCompletion p_ClsFolderCompletion);

        /// <summary>
        /// Raised by m_objWriterManager_eDriveFullInfo when the writer reports a full drive.
        /// </summary>
        public event ExportDriveFullInfo eDriveFullInfo;
        public delegate void ExportDriveFullInfo();

        /// <summary>
        /// Re-raises SearchManager.eventPauseIndex; the subscription is made in
        /// RegisterSearchManagerEvent at the start of each indexing run.
        /// </summary>
        public event ExaminerPauseIndex eventExaminerPauseIndex;
        public delegate void ExaminerPauseIndex();

        /// <summary>
        /// Re-raises SearchManager.eventResumeIndex; it is subscribed alongside the pause handler.
        /// </summary>
        public event ExaminerResumeIndex eventExaminerResumeIndex;
        public delegate void ExaminerResumeIndex();

        /// <summary>
        /// Raised by Search when CheckIndexingDone, or in folder-explorer mode
        /// CheckIndexingDoneForFolder, finds a missing index folder, so subscribers can start
        /// indexing. The search itself still runs against whatever index exists.
        /// </summary>
        public event IndexItems eIndexItems;
        public delegate void IndexItems();
        #endregion
        #region Public Variables
        /// <summary>
        /// Reset to false at the start of each DequeueGenrericItemForIndexing run. It is set true
        /// the first time an item is taken for the advance-scan folder, so that folder's start
        /// event fires once per run.
        /// </summary>
        private bool m_raiseIndexingEventOnceForAdvScan;

        /// <summary>
        /// Set by ViewManager_eScanComplete, by FolderItemsCompleted, and when the reader reports
        /// 100 percent. As an auto-reset event, each Set releases at most one waiter.
        /// </summary>
        private AutoResetEvent myIndexAutoResetEvent;
        /// <summary>
        /// Set by m_objSearchManager_eventReadytToIndex when the search library reports it can
        /// accept items.
        /// </summary>
        private AutoResetEvent ResetEvent_EnqueueMail;
        /// <summary>
        /// Static so that SearchManager, which has no logger of its own, can log through
        /// IndexerManager.m_objLogFile. It is assigned in the constructor, so it stays null until
        /// the first IndexerManager is built.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile = null;
        /// <summary>
        /// Maps a folder ID to a bool that is true while a worker is indexing that folder.
        /// DequeueGenrericItemForIndexing sets it true and polls it; ViewManager_eScanComplete and
        /// FolderItemsCompleted set it false, which ends the worker's loop.
        /// </summary>
        private Hashtable m_FolderHT;
        private Hashtable m_ReaderScanMapping;

        TORTEZA.WriterManager.WriterManager m_objWriterManager;
        
        private OutlookCompCommonStructures m_objCommonStruct;
        /// <summary>
        /// Incremented by GetMail for each mail placed on the export queue.
        /// </summary>
        internal uint m_uintTotalMailCnt;
        internal uint m_uintTotalAttachmentCnt;        
        /// <summary>
        /// Keyed by unique folder ID; each ExportValue lists the item IDs to export from that
        /// folder, and an empty list means every item. Its Count is also the number of folder
        /// completions FolderItemsCompleted waits for before raising eExportComplete.
        /// </summary>
        private Dictionary<string, Common.ExportValue> m_ObjDicExpMails;

        /// <summary>
        /// Incremented once per FolderItemsCompleted call and compared with m_ObjDicExpMails.Count.
        /// </summary>
        private int m_intCurrentFolderCompleteCount;
        private HashCodeCalculator objHashCodeCalculator;

        //following var is used to stop export on request.
        private bool m_blMailExportStarted; 
        /// <summary>
        /// When set, the next null-item call to GetMail or GetCalendar clears it and returns
        /// without queuing anything.
        /// </summary>
        private bool m_blStopExport;
        
        internal object m_lockDequeObj;
        private uint m_uintExpItemCnt;
        private uint m_uintFailedExpCnt;
        private uint m_uintSuccessExpCnt;

        /// <summary>
        /// Producer-consumer hand-off: GetMail and GetCalendar add cloned items, and
        /// DequeueGenrericItemForIndexing takes them. Once CompleteAdding has been called and the
        /// collection is empty, IsCompleted ends the worker's inner loop. From then on Add throws,
        /// which GetMail and GetCalendar catch and log.
        /// </summary>
        internal BlockingCollection<TORTEZA.SysMessagingItems.GenericMessageItem> m_IndexingQueue;
        /// <summary>
        /// Export queue filled by GetMail and GetCalendar; each enqueue sets
        /// m_objMailManualResetEvt to wake the consumer.
        /// </summary>
        internal Queue m_objMailsQueue;
        internal Queue m_objAttachmentsQueue;
        internal ManualResetEvent m_objMailManualResetEvt;
        internal ManualResetEvent m_objAttachResetEvent;
        /// <summary>
        /// Back-pressure for the export queue. A producer that pushes it above 50 items blocks on
        /// this event and resets it after waking, so the next overflow blocks again.
        /// </summary>
        internal ManualResetEvent m_objExportPauseEvent;
        internal ManualResetEvent m_objEnqueqePauseEvent;
        
        //Indexing 
        public static string m_IndexFolderPath = "";
        string m_IndexDllPath = "";
        /// <summary>
        /// Index folder passed to Search. Each worker run sets it to the root index path, and
        /// Search also resets it to the root when ViewManager.m_FileLoaded is true. While it is
        /// empty, Search returns null without searching.
        /// </summary>
        string m_IndexSearchFolderPath;
        /// <summary>
        /// Path of the XML listing which item fields to index under each tag. It is read from
        /// UserInput in the constructor and passed to GetListOfFieldsForIndexing for every item.
        /// </summary>
        public string m_IndexingFieldsXmlFilePath;
        SearchManager m_objSearchManager;
        /// <summary>
        /// Media folder for saved attachment files. GetAttachDir computes it from the first
        /// attachment's reader ID and keeps it, so later attachments of any reader go to the same
        /// folder for this instance's lifetime.
        /// </summary>
        private string AttachFolderPath;

        /// <summary>
        /// Set by CreateAppStoragePathAccordingToCase to &lt;case folder&gt;\TORTEZAIndexing. It is
        /// the root for every index folder and for the existence checks in CheckIndexingDone and
        /// CheckIndexingDoneForFolder. The static m_IndexFolderPath above starts equal to it and is
        /// later overwritten per run by DequeueGenrericItemForIndexing and CreateSearchInstance.
        /// </summary>
        public static string m_RootIndexFolderPath = null;
        #endregion
        #region CTOR

        /// <summary>
        /// Construction order matters. The logger is fetched first because every catch below uses
        /// it. CreateAppDirectory must set str_AppDestinationPath before
        /// CreateAppStoragePathAccordingToCase appends the case folder to it. An exception skips
        /// the remaining steps, leaving later fields such as the two reset events null.
        /// </summary>
        public IndexerManager()
        {
            m_IndexDllPath = "";
            try
            {
                #region UI and Setting previous data

                m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
                m_objLogFile = m_objCommonStruct.GetLoggerInstance();
                m_FolderHT = new Hashtable();
                m_ReaderScanMapping = new Hashtable();
                objHashCodeCalculator = new HashCodeCalculator();

                #endregion
                m_IndexingFieldsXmlFilePath = UserInput.str_IndexingFieldsXmlFilePath;
                m_objSearchManager = new SearchManager();
                // ViewManager.eScanComplete is static, so each new IndexerManager adds its own
                // handler and earlier instances keep receiving scan completions.
                ViewManager.eScanComplete += new ViewManager.Scan_Complete(ViewManager_eScanComplete);


                // A false result is only logged; the case folder is still built from whatever
                // str_AppDestinationPath already holds.
                if (!CreateAppDirectory())
                {
                    m_objLogFile.LogInformation("IndexerManager" + "MailExaminerManager" + "Directory Not Created");
                }
                CreateAppStoragePathAccordingToCase();

                myIndexAutoResetEvent = new AutoResetEvent(false);
                ResetEvent_EnqueueMail = new AutoResetEvent(false);
                // Each setting is parsed only when present. TryParse writes the type's default on
                // failure, so a present but unparsable value sets DoIndexing or CalculateMd5Value
                // to false and FileSize to 0, replacing any earlier value.
                if (ConfigurationManager.AppSettings[MessageClass.ConfigAttributes.DO_INDEXING_FOR_QUICK_SCAN] != null)
                {
                    bool.TryParse(ConfigurationManager.AppSettings
                        [MessageClass.ConfigAttributes.DO_INDEXING_FOR_QUICK_SCAN], out MessageClass.DoIndexing);
                }

                if (ConfigurationManager.AppSettings[MessageClass.ConfigAttributes.MAX_CSV_FILESIZE_IN_MB] != null)
                {
                    int.TryParse(ConfigurationManager.AppSettings
                        [MessageClass.ConfigAttributes.MAX_CSV_FILESIZE_IN_MB], out MessageClass.FileSize);
                }

                if (ConfigurationManager.AppSettings[MessageClass.ConfigAttributes.CALCULATE_MD5_VALUE] != null)
                {
                    bool.TryParse(ConfigurationManager.AppSettings
                        [MessageClass.ConfigAttributes.CALCULATE_MD5_VALUE], out MessageClass.CalculateMd5Value);
                }
            }
            catch (Exception e)
            {
                m_objLogFile.LogError("IndexerManager", "MailExaminerManager", e);
            }
        }

        #endregion

        /// <summary>
        /// raised by viewmanger,when is completed the scanning. Resetting folderHT bool for the Scan folder
        /// </summary>
        /// <param name="p_FolderID"></param>
        private void ViewManager_eScanComplete(string p_FolderID)
        {
            try
            {
                // The Hashtable indexer adds the key when it is missing, so a scan completion for
                // a folder no worker has seen records it as inactive. For an active folder, it
                // makes the worker leave its polling loop and drain what is left in the queue.
                m_FolderHT[p_FolderID] = false;
                myIndexAutoResetEvent.Set();
                m_objLogFile.LogInformation("Set the FolderID = false");
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "ViewManager_eScanComplete", ex);
            }
        }

        /// <summary>
        /// Returns true once the storage folder exists, and false only when an exception was
        /// logged. The base path comes from the indexing-storage XML; when that is empty,
        /// CommonApplicationData\BRASATRO is used and written back so later runs read the same
        /// value.
        /// </summary>
        public bool CreateAppDirectory()
        {
            try
            {
                string strPath = OutlookStyleUIView.getIndexingStoragePathFromXML();
                if (strPath == "")
                {
                    strPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BRASATRO");
                    OutlookStyleUIView.updateIndexingStoragePathFromXML(strPath);
                }

                if (!System.IO.Directory.Exists(strPath))
                {
                    System.IO.Directory.CreateDirectory(strPath);
                }

                // Trailing backslashes are trimmed first, so a base path with or without one gives
                // the same result. For example, C:\Data\ and C:\Data both become C:\Data\<storage
                // folder name>.
                strPath = strPath.TrimEnd(new char[] { '\\' }) + "\\" + Common.SearchConstants.str_StorageFolderName;

                // Only the branch for an already existing folder also sets the database and log
                // paths; a newly created folder sets just the two destination paths.
                if (!System.IO.Directory.Exists(strPath))
                {
                    System.IO.Directory.CreateDirectory(strPath);
                    Common.SearchConstants.str_AppDestinationPath = strPath;
                    Common.SearchConstants.str_AppDestPathWithoutCase = Common.SearchConstants.str_AppDestinationPath;
                    return true;
                }
                else
                {
                    Common.SearchConstants.str_AppDestinationPath = strPath;
                    Common.SearchConstants.str_AppDestPathWithoutCase = strPath;
                    Common.SearchConstants.str_DataBasePath = Common.SearchConstants.str_AppDestinationPath + "\\" + Common.SearchConstants.str_DataBaseName;
                    Common.SearchConstants.str_LogDBPath = Common.SearchConstants.str_AppDestinationPath + "\\" + Common.SearchConstants.str_LogDBName;
                }

                return true;
            }

            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "CreateAppDirectory", ex);
                return false;
            }
        }

        /// <summary>
        /// Decrypts the storage-reader XML and returns the Path attribute of elements named
        /// UserInput.AppStoragePath, compared case-insensitively. A missing file or empty XML gives
        /// an empty string. An exception returns whatever path was found before it.
        /// </summary>
        internal string getAppStoragePathFromXML()
        {
            string strPath = string.Empty;
            XmlNodeList appStorageNodes = null;
            try
            {
                if (File.Exists(UserInput.StorageReaderXmlFilePath))
                {
                    TORTEZA.MailExaminerCommon.FileProtection objFileProtection = new TORTEZA.MailExaminerCommon.FileProtection();
                    string strXmlString = objFileProtection.DecryptXMLFile(UserInput.StorageReaderXmlFilePath);
                    if (!string.IsNullOrEmpty(strXmlString.ToString()))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external DTDs or entities
                        // referenced by the decrypted text.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(strXmlString);
                        appStorageNodes = xmlDoc.GetElementsByTagName(UserInput.AppStoragePath);
                        if (appStorageNodes != null && appStorageNodes.Count > 0)
                        {
                            // The loop does not stop at the first match, so when several elements
                            // carry a path the last one wins.
                            foreach (XmlNode objappStorage in appStorageNodes)
                            {
                                if (objappStorage != null
                                    && objappStorage.Name.ToLower() == UserInput.AppStoragePath.ToLower()
                                    && objappStorage.Attributes[UserInput.RdrWriXMlAttributes.Path] != null)
                                {
                                    strPath = objappStorage.Attributes[UserInput.RdrWriXMlAttributes.Path].Value;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return strPath;
        }

        /// <summary>
        /// Appends "Case_" plus the current case ID to str_AppDestinationPath and makes the index
        /// root below it. For case 7 that gives ...\Case_7 and ...\Case_7\TORTEZAIndexing. It
        /// overwrites str_AppDestinationPath with the case folder, so a second call nests another
        /// Case_7 inside the first.
        /// </summary>
        public static void CreateAppStoragePathAccordingToCase()
        {
            try
            {
                // On Windows the created folder gets an access rule granting the current user full
                // control, inherited by every subfolder and file created under it; rules from the
                // parent are not inherited. Elsewhere Mono gives no user SID and applies no rule.
                System.Security.AccessControl.DirectorySecurity Dir_security = new System.Security.AccessControl.DirectorySecurity();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    Dir_security.SetAccessRuleProtection(true, false);
                    Dir_security.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(System.Security.Principal.WindowsIdentity.GetCurrent().User, System.Security.AccessControl.FileSystemRights.FullControl,
                    System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
                }

                string strFolderName = "Case_" + Common.SearchConstants.i_CurrentCaseID.ToString();
                string LocalAppStoragePath = Common.SearchConstants.str_AppDestinationPath;
                LocalAppStoragePath = LocalAppStoragePath.TrimEnd(new char[] { '\\' });
                LocalAppStoragePath = Common.SearchConstants.str_AppDestinationPath + "\\" + strFolderName;
                System.IO.Directory.CreateDirectory(LocalAppStoragePath, Dir_security);
                Common.SearchConstants.str_AppDestinationPath = LocalAppStoragePath;
                // Only the path of the index root is recorded here. The folder itself appears when
                // CreateSearchInstance creates an index folder at or below it.
                m_RootIndexFolderPath = Path.Combine(LocalAppStoragePath, "TORTEZAIndexing");
                Common.SearchConstants.str_RootIndexPath = m_RootIndexFolderPath;

                if (!System.IO.Directory.Exists(LocalAppStoragePath))
                {
                    System.IO.Directory.CreateDirectory(LocalAppStoragePath, Dir_security);
                }
                // Resets the working index folder to the root; each worker run later narrows it to
                // a per-folder path.
                m_IndexFolderPath = m_RootIndexFolderPath;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "CreateAppStoragePathAccordingToCase", ex);
            }
        }

        /// <summary>
        /// Casts the tag to AttachmentID, so any other tag type throws InvalidCastException back to
        /// the search manager that raised the event.
        /// </summary>
        private object m_objSearchManager_EventGetIndexAttachmentData(object SelectedAttachmentTag)
        {
            return ViewManager.GetSearchAttachment((sysmsg.AttachmentID)SelectedAttachmentTag);
        }

        #region EVENTS

        /// <summary>
        /// Forwards the task to eGetTask; a handler exception is caught and logged.
        /// </summary>
        public void GetTask(sysmsg.TaskItem p_obj)
        {
            string strMessage = "m_objReaderManager_eGetTask";
            try
            {
                if ((eGetTask != null))
                {
                    eGetTask(p_obj);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessage, ex);
            }
        }
        public void GetNote(sysmsg.NoteItem p_obj)
        {
        }
        private void m_objReaderManager_eGetJournal(object p_obj)
        {
            string strMessage = "m_objReaderManager_eGetJournal";
            try
            {
                if ((eGetJournal != null))
                {
                    eGetJournal(p_obj);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessage, ex);
            }
        }

        /// <summary>
        /// event fired by searchmgr,on indexing is started and completed
        /// </summary>
        /// 
        private void m_objSearchManager_eventIndexComplete(string f_ID, string f_FilePath)
        {
            // Reports the end of indexing as eIndexingThreadRunning(false, ...), so UI code
            // tracking running state sees both edges on the same event.
            if ((eIndexingThreadRunning != null))
            {
                eIndexingThreadRunning(false, f_ID, f_FilePath);
            }
        }

        public void ResumeDriveWaitOne()
        {
        }

        private void m_objWriterManager_eDriveFullInfo()
        {
            string strMessage = "m_objWriterManager_eDriveFullInfo()";
            try
            {
                if ((eDriveFullInfo != null))
                {
                    eDriveFullInfo();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessage, ex);
            }
        }

        public void FolderItemsCompleted(TORTEZA.MailExaminerCommon.ClsFolderCompletion p_ClsFolderCompletion)
        {
            try
            {
                // The folder ID's unique-ID string is the key m_FolderHT uses. It must match the
                // ID the worker was started with for that worker to stop.
                string f_strFolderID=((sysmsg.FolderID)p_ClsFolderCompletion.m_objFolderID).GetUniqueFolderID();
                
                // Unlike ViewManager_eScanComplete, this clears the flag only for a folder already
                // known, so an unrelated folder leaves no entry behind.
                if (m_FolderHT.Contains(f_strFolderID))
                {
                    m_FolderHT[f_strFolderID] = false;
                }
                myIndexAutoResetEvent.Set();

                if ((eFolderItemsCompleted != null))
                {
                    eFolderItemsCompleted(p_ClsFolderCompletion);
                }
                // Example: with three folders in m_ObjDicExpMails, the third call brings the
                // counter to 3 and raises eExportComplete with the current counters.
                m_intCurrentFolderCompleteCount = m_intCurrentFolderCompleteCount + 1;
                //Export Complete Event when all the folder level items are completed.
                try
                {
                    // The inner try keeps a failure while raising export completion from being
                    // logged as a failure of the folder forwarding already done above.
                    if (m_ObjDicExpMails != null && m_ObjDicExpMails.Count == m_intCurrentFolderCompleteCount)
                    {
                        TORTEZA.MailExaminerCommon.WriterExportInfo objWriterExpInfo = new TORTEZA.MailExaminerCommon.WriterExportInfo();
                        objWriterExpInfo.FailedExpCnt = m_uintFailedExpCnt;
                        objWriterExpInfo.SuccessExpCnt = m_uintSuccessExpCnt;
                        objWriterExpInfo.TotalExportCnt = m_uintExpItemCnt;
                        eExportComplete(objWriterExpInfo);
                        objWriterExpInfo = null;
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("IndexerManager", "m_objReaderManager_eFolderItemsCompleted[ExportComplete Event] ::", ex);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "m_objReaderManager_eFolderItemsCompleted", ex);
            }
        }
       
        /// <summary>
        /// Forwards reader progress to eGetPercentage. Reaching 100 percent also sets
        /// myIndexAutoResetEvent, the same signal a folder or scan completion gives.
        /// </summary>
        private void m_objReaderManager_eGetPercentage(int p_iPercentatge)
        {
            try
            {
                if (eGetPercentage != null)
                {
                    eGetPercentage(p_iPercentatge);
                }
                if (p_iPercentatge == 100)
                {
                    myIndexAutoResetEvent.Set();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "m_objReaderManager_eGetPercentage", ex);
            }
        }
        public void GetMailbox(object p_obj)
        {
            if ((eGetMailbox != null))
            {
                eGetMailbox(p_obj);
            }
        }
        /// <summary>
        /// Has two paths. A non-null item is copied into a new Mail and added to m_IndexingQueue,
        /// so the reader may reuse or release its own object once this returns. A null argument
        /// takes the export branch, which checks the stop flag and m_ObjDicExpMails.
        /// </summary>
        internal void GetMail(object p_obj)
        {
            string strKey = null;
            sysmsg.Mail objMail = new sysmsg.Mail();
            try
            {
                if (p_obj != null)
                {
                    ((sysmsg.GenericMessageItem)objMail).Clone(p_obj);
                    // Add runs on the caller's thread. Once CompleteAdding has been called it
                    // throws InvalidOperationException, which the catch below logs.
                    m_IndexingQueue.Add(objMail);
                    p_obj = null;
                }
                else
                {

                    // A pending stop request is consumed by exactly one call: the flag is cleared
                    // and nothing is queued.
                    if (m_blStopExport)
                    {
                        m_blStopExport = false;
                        return;
                    }
                    if (m_ObjDicExpMails != null)
                    {
                        strKey = (((sysmsg.Mail)p_obj).m_objMail_ID).m_objFolderID.GetUniqueFolderID();
                        if (m_ObjDicExpMails.ContainsKey(strKey))
                        {
                            Common.ExportValue m_ObjExportValue = m_ObjDicExpMails[strKey];
                            // An empty MailIdList selects every item of the folder; otherwise only
                            // the listed IDs are exported.
                            if (m_ObjExportValue.MailIdList.Contains(((sysmsg.Mail)p_obj).m_objMail_ID) || m_ObjExportValue.MailIdList.Count == 0)
                            {
                                m_objMailsQueue.Enqueue((sysmsg.Mail)p_obj);
                                m_objMailManualResetEvt.Set();
                                m_uintTotalMailCnt++;

                                // Do not allow items more than 50 in queue at a time
                                if (m_objMailsQueue.Count > 50)
                                {
                                    // Example: the 51st queued item makes Count 51, so this thread
                                    // blocks until the export consumer sets the pause event, then
                                    // resets it for the next overflow.
                                    m_objExportPauseEvent.WaitOne();
                                    m_objExportPauseEvent.Reset();
                                }
                            }
                        }
                    }
                    if (m_blMailExportStarted == false && m_blStopExport)
                    {
                        m_blStopExport = false;
                    }
                }
                return;
            }

            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "m_objReaderManager_eGetMail", ex);
                return;

            }
            finally
            {
                if ((objMail != null))
                {
                    objMail = null;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when MD5 calculation is turned off by the CALCULATE_MD5_VALUE
        /// setting read in the constructor, or when hashing throws. A new HashCodeCalculator is
        /// made per call rather than using objHashCodeCalculator.
        /// </summary>
        public string GetMD5Value(TORTEZA.SysMessagingItems.Mail p_objMailItem)
        {
            string CAllIDMethodName = "GetMD5Value";
            string strMD5Hash = string.Empty;
            try
            {
                if (MessageClass.CalculateMd5Value)
                {
                    HashCodeCalculator objHashCodeCalc = new HashCodeCalculator();
                    strMD5Hash = objHashCodeCalc.getMailHashCode(p_objMailItem);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", CAllIDMethodName, ex);
            }
            return strMD5Hash;
        }

        #endregion

        #region Indexing

        /// <summary>
        /// Worker body, run on a thread from StartDequeueThread with a FolderClickDequeueThread. It
        /// marks the folder active, picks the index folder, loads the search DLL and opens the
        /// index. It then takes items from m_IndexingQueue and indexes each through DequeueItem
        /// until the folder's flag turns false, and drains whatever remains. Finally it closes the
        /// index and raises eIndexComplete.
        /// </summary>
        internal void DequeueGenrericItemForIndexing(object f_DequeueThObj)
        {
            bool f_blnFolderActive = true;
            Object ItemObj = null;
            string f_strFolderID = "";
            TORTEZA.SysMessagingItems.FolderID objFolderId = null;
            string p_FolderPath = string.Empty;
            string AttachmentFilePath = string.Empty;
            WorkerCounter objWorkerCount = null;
            // Cleared again in the finally block, but only when m_objSearchManager is non-null.
            Common.EnqueIndexItems = true;
            FolderClickDequeueThread objFolderThd = (FolderClickDequeueThread)f_DequeueThObj;
            // The folder is marked active before any other work. This overwrites a stale false
            // flag from an earlier run, and a completion that arrives while the index is being
            // opened is still seen by the loop below.
            if (m_FolderHT.Contains(objFolderThd.m_FolderID))
            {
                m_FolderHT[objFolderThd.m_FolderID] = true;
            }
            else
            {
                m_FolderHT.Add(objFolderThd.m_FolderID, true);
            }
            m_raiseIndexingEventOnceForAdvScan = false;

            try
            {
                // Folder-explorer mode indexes into the root itself; otherwise each folder gets
                // its own subfolder. For example, root ...\Case_7\TORTEZAIndexing and folder F1
                // give ...\Case_7\TORTEZAIndexing\F1.
                if (ViewManager.IsFolderExplorer)
                {
                    m_IndexFolderPath = m_RootIndexFolderPath;
                }
                else
                {
                    m_IndexFolderPath = Path.Combine(m_RootIndexFolderPath, objFolderThd.m_FolderID);
                }
                m_IndexSearchFolderPath = m_RootIndexFolderPath;
                objFolderThd = (FolderClickDequeueThread)f_DequeueThObj;
                objFolderId = TORTEZA.SysMessagingItems.FolderID.GetFolderObject(objFolderThd.m_FolderID);
                // When the ID does not resolve to a FolderID, the index goes straight into
                // m_IndexFolderPath and a Media\1 folder is made there for attachments. Otherwise
                // the reader and folder IDs are appended: outside folder-explorer mode, reader R1
                // and folder F1 give root\F1\R1\F1, and AttachmentFilePath stays empty.
                if (objFolderId == null)
                {
                    p_FolderPath = m_IndexFolderPath;
                    AttachmentFilePath = Path.Combine(p_FolderPath, "Media");
                    AttachmentFilePath = Path.Combine(AttachmentFilePath, "1");
                    if (!System.IO.Directory.Exists(AttachmentFilePath))
                        System.IO.Directory.CreateDirectory(AttachmentFilePath);
                }
                else
                {

                    string strReaderID = objFolderId.m_objMailboxId.m_strReaderID;
                    p_FolderPath = m_IndexFolderPath + "\\" + strReaderID + "\\" + objFolderThd.m_FolderID;
                }
                f_strFolderID = objFolderThd.m_FolderID;
                // The indexer DLL is expected beside the running assembly.
                m_IndexDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PrinoVex.ISearch.EMLSearch.dll";

                // CreateSearchInstance logs its own failures instead of throwing, so the run goes
                // on to CreateIndex even when loading failed. An error there reaches the outer
                // catch, and the finally block still runs.
                CreateSearchInstance(m_IndexDllPath, p_FolderPath);
                RegisterSearchManagerEvent();
                #region Indexing

                // objWorkerCount comes back from the search library. It travels with every item
                // and is handed to CloseIndex, which drains it.
                m_objSearchManager.CreateIndex(p_FolderPath, objFolderThd.m_FolderID, objFolderThd.m_FilePath, out objWorkerCount);
                // Ordinary folders announce the start at once; the advance-scan folder waits for
                // its first item inside the loop.
                if (objFolderThd.m_FolderID.ToUpper() != MessageClass.FolderIdAdvanceScan.ToUpper() && eIndexingThreadRunning != null)
                {
                    eIndexingThreadRunning(true, objFolderThd.m_FolderID, objFolderThd.m_FilePath);
                }

                if (m_FolderHT.Contains(f_strFolderID))
                {
                    f_blnFolderActive =(bool) m_FolderHT[f_strFolderID];
                }
                // The outer loop re-reads the folder flag on every pass. With an empty queue it
                // keeps polling until ViewManager_eScanComplete or FolderItemsCompleted sets the
                // flag false.
                while (f_blnFolderActive)
                {
                    try
                    {
                        if (m_FolderHT.Contains(f_strFolderID))
                        {
                            f_blnFolderActive = (bool)m_FolderHT[f_strFolderID];
                        }
                        do
                        {
                            try
                            {
                                Common.IndexingRunning = true;

                                // IsCompleted is true only after CompleteAdding and once the queue
                                // is empty; the break leaves just the inner loop.
                                if (m_IndexingQueue.IsCompleted)
                                {
                                    break;
                                }

                                if (m_IndexingQueue.Count > 0)
                                {
                                    if (!m_raiseIndexingEventOnceForAdvScan
                                        && objFolderThd.m_FolderID.ToUpper() == MessageClass.FolderIdAdvanceScan.ToUpper())
                                    {
                                        m_raiseIndexingEventOnceForAdvScan = true;
                                        if (eIndexingThreadRunning != null)
                                        {
                                            eIndexingThreadRunning(true, objFolderThd.m_FolderID, objFolderThd.m_FilePath);
                                        }
                                    }
                                    // Take blocks if the queue was emptied between the Count check
                                    // and this call.
                                    ItemObj = m_IndexingQueue.Take();

                                    if (ItemObj != null)
                                    {
                                        DequeueItem(ItemObj, objWorkerCount, objFolderThd.m_FolderID, AttachmentFilePath);
                                    }
                                    ItemObj = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.LogError("IndexerManager", "DequeueGenrericItemForIndexing", ex);
                            }
                            // Re-reading the flag after each item lets a completion signal end the
                            // inner loop even with items still queued; those items are handled by
                            // the drain below.
                            if (m_FolderHT.Contains(f_strFolderID))
                            {
                                f_blnFolderActive = (bool)m_FolderHT[f_strFolderID];
                            }
                        } while (m_IndexingQueue.Count > 0 && f_blnFolderActive);


                        if (!f_blnFolderActive)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("IndexerManager", "DequeueGenrericItemForIndexing", ex);
                    }

                }

                // Items queued before the completion signal are still indexed here, whatever the
                // flag says.
                if (m_IndexingQueue != null && m_IndexingQueue.Count > 0)
                {
                    while (m_IndexingQueue.Count > 0)
                    {
                        Common.IndexingRunning = true;

                        ItemObj = m_IndexingQueue.Take();
                        DequeueItem(ItemObj, objWorkerCount, objFolderThd.m_FolderID, AttachmentFilePath);
                        ItemObj = null;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged here, not the exception message.
                m_objLogFile.LogError("IndexerManager", "DequeueGenrericItemForIndexing", ex.StackTrace);
            }
            finally
            {
                // The close-out runs even after an exception. When objWorkerCount is set,
                // CloseIndex waits for the workers and sleeps at least 30 seconds, so
                // eIndexComplete and the cleared flags follow that delay.
                if (m_objSearchManager != null)
                {
                    m_objLogFile.LogError("################ Indexing End here", DateTime.Now.ToString(), " ####################");
                    if ((objWorkerCount != null))
                    {
                        // Copies the global stop request into the counter before the index is
                        // closed.
                        objWorkerCount.StopIndex = ViewManager.m_IndexStop;
                    }
                    m_objSearchManager.CloseIndex(objWorkerCount, objFolderThd.m_FolderID,  objFolderThd.m_FilePath);

                    if ((eIndexComplete != null))
                    {
                        eIndexComplete(true);  //Progress bar End
                    }

                    Common.IndexingRunning = false;
                    Common.EnqueIndexItems = false;
                    // Temporary files are removed after every run, including failed ones.
                    ClearTempFolder();
                }

                objWorkerCount = null;

                if (objFolderThd != null)
                {
                    objFolderThd = null;
                }
                if (objFolderId != null)
                {
                    objFolderId = null;
                }
            }
        }

        /// <summary>
        /// Each worker run on this long-lived SearchManager calls this method again. For the pause,
        /// resume, completion and attachment-data handlers, removing before adding keeps a single
        /// subscription each.
        /// </summary>
        private void RegisterSearchManagerEvent()
        {
            try
            {
                m_objSearchManager.eventPauseIndex -= m_objSearchManager_eventPauseIndex;
                m_objSearchManager.eventResumeIndex -= m_objSearchManager_eventResumeIndex;
                m_objSearchManager.eventIndexComplete -= m_objSearchManager_eventIndexComplete;
                m_objSearchManager.EventGetIndexAttachmentData -= m_objSearchManager_EventGetIndexAttachmentData;
                m_objSearchManager.EventGetIndexAttachmentData += m_objSearchManager_EventGetIndexAttachmentData;
                m_objSearchManager.eventPauseIndex += m_objSearchManager_eventPauseIndex;
                m_objSearchManager.eventResumeIndex += m_objSearchManager_eventResumeIndex;
                m_objSearchManager.eventIndexComplete += m_objSearchManager_eventIndexComplete;
                m_objSearchManager.eventReadytToIndex += m_objSearchManager_eventReadytToIndex;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "RegisterSearchManagerEvent", ex);
            }

        }

        private void m_objSearchManager_eventReadytToIndex()
        {
            string strMessage = "m_objSearchManager_eventReadytToIndex";
            try
            {
                ResetEvent_EnqueueMail.Set();
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessage, ex);
            }
        }

        /// <summary>
        /// Each file is deleted on its own and failures are ignored, so one locked file does not
        /// stop the rest. The recursive directory delete that follows logs its own failure, for
        /// example when a locked file remained.
        /// </summary>
        public void ClearTempFolder()
        {
            try
            {
                if (Directory.Exists(UserInput.DynamicDllPath + "\\TempFolder"))
                {
                    string[] tempFiles = Directory.GetFiles(UserInput.DynamicDllPath + "\\TempFolder");
                    for (int i = 0; i < tempFiles.Length; i++)
                    {
                        try
                        {
                            File.Delete(tempFiles[i]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                if (Directory.Exists(UserInput.DynamicDllPath + "\\TempFolder"))
                {
                    Directory.Delete(UserInput.DynamicDllPath + "\\TempFolder", true);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "ClearTempFiles", ex);
            }
        }

        private void m_objSearchManager_eventResumeIndex()
        {
            if ((eventExaminerResumeIndex != null))
            {
                eventExaminerResumeIndex();
            }
        }

        private void m_objSearchManager_eventPauseIndex()
        {
            if ((eventExaminerPauseIndex != null))
            {
                eventExaminerPauseIndex();
            }
        }

        internal void DequeueItem(object p_obj, WorkerCounter objWorkerCount, string f_FolderID, string P_FolderPath)
        {
            string strMessageID = "DequeueItem";
            try
            {
                sysmsg.IPMClassType objClassType = ((sysmsg.GenericMessageItem)p_obj).m_objIPMClassType;
                // Only appointments and mails are indexed; every other class type falls through
                // the switch and is dropped without a log entry.
                switch (objClassType)
                {
                    case sysmsg.IPMClassType.Appointment:
                        DequeueCalendar(p_obj, objWorkerCount, f_FolderID);
                        break;
                    case sysmsg.IPMClassType.Mail:
                        DequeueMail(p_obj, objWorkerCount, f_FolderID, P_FolderPath);
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessageID, ex);
            }
        }

        /// <summary>
        /// Builds the index document for one appointment. Field names come from the "CalendarField"
        /// tag of the fields XML and values are filled in by reflection. The ICS file path and the
        /// attachment descriptions go into IndexParams. Unlike DequeueMail, no attachment folder
        /// path is set and the ICS file is kept.
        /// </summary>
        internal void DequeueCalendar(object p_obj, WorkerCounter objWorkerCount, string f_FolderID)
        {
            string strMessageID = "DequeueCalendar";
            TORTEZA.SysMessagingItems.AppointmentItem objAppointment = null;
            Hashtable objListOfFieldsForIndexing = null;
            Hashtable objListOfDateTimeFieldsForIndexing = null;
            List<string> objSearchableFields = null;
            try
            {
                objAppointment = (TORTEZA.SysMessagingItems.AppointmentItem)p_obj;
                if ((objAppointment != null))
                {
                    objListOfFieldsForIndexing = m_objSearchManager.GetListOfFieldsForIndexing(m_IndexingFieldsXmlFilePath, "CalendarField", out objListOfDateTimeFieldsForIndexing, out objSearchableFields);
                    FillHashTableWithIndexingFieldsValues(ref objListOfFieldsForIndexing, ref objListOfDateTimeFieldsForIndexing, objAppointment);
                    IndexParams objIndexParams = new IndexParams();
                    objIndexParams.FilePath = objAppointment.ICSPath;
                    objIndexParams.Id = objAppointment.Appointment_ID;
                    objIndexParams.Fields = objListOfFieldsForIndexing;
                    objIndexParams.DateFields = objListOfDateTimeFieldsForIndexing;
                    // getAttachIndexObj also writes each attachment to disk and clears its
                    // in-memory content before returning the descriptions.
                    objIndexParams.AttachmentObj = getAttachIndexObj(((TORTEZA.SysMessagingItems.GenericMessageItem)objAppointment).Attachments);
                    objIndexParams.objWorkerCount = objWorkerCount;
                    objIndexParams.FolderID = f_FolderID;
                    objIndexParams.SearchableFieldNames = objSearchableFields;
                    objIndexParams.ConcatAllSearchableFieldsIntoNewField = true;
                    objIndexParams.IsDeleteAttachFile = false;
                    objIndexParams.IsCreate_Unsupported_Attach = true;
                    m_objSearchManager.Index(objIndexParams);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessageID, ex);
            }
            // The item's attachment list is dropped once the document has been handed on, so the
            // item no longer holds it.
            if (((sysmsg.GenericMessageItem)objAppointment).Attachments != null)
            {
                ((sysmsg.GenericMessageItem)objAppointment).Attachments = null;
            }

            objAppointment = null;
            p_obj = null;
            objWorkerCount = null;
            objSearchableFields = null;
        }

        /// <summary>
        /// to dequeue mails
        /// </summary>
        /// <param name="p_obj"></param>
        internal void DequeueMail(object p_obj, WorkerCounter objWorkerCount, string f_FolderID, string P_FolderPath)
        {
            // Follows the same steps as DequeueCalendar, using the "Index" tag and the EML path;
            // attachment files are described with P_FolderPath as their folder.
            string strMessageID = "DequeueMail";
            TORTEZA.SysMessagingItems.Mail objMail = null;
            Hashtable objListOfFieldsForIndexing = null;
            Hashtable objListOfDateTimeFieldsForIndexing = null;

            List<string> objSearchableFields = null;

            try
            {
                objMail = (TORTEZA.SysMessagingItems.Mail)p_obj;
                if ((objMail != null))
                {
                    // SearchManager.GetListOfFieldsForIndexing returns the same table it hands out
                    // through its TagValue parameter. The two tables here are therefore one
                    // instance, filled twice, and Fields and DateFields carry the same table.
                    objListOfFieldsForIndexing = m_objSearchManager.GetListOfFieldsForIndexing(m_IndexingFieldsXmlFilePath, "Index", out objListOfDateTimeFieldsForIndexing, out objSearchableFields);
                    FillHashTableWithIndexingFieldsValues(ref objListOfFieldsForIndexing, ref objListOfDateTimeFieldsForIndexing, objMail);

                    IndexParams objIndexParams = new IndexParams();
                    objIndexParams.FilePath = objMail.m_strEMLFilePath;
                    objIndexParams.Id = objMail.m_objMailID;
                    objIndexParams.Fields = objListOfFieldsForIndexing;
                    objIndexParams.DateFields = objListOfDateTimeFieldsForIndexing;
                    objIndexParams.AttachmentObj = getAttachIndexObj(((TORTEZA.SysMessagingItems.GenericMessageItem)objMail).Attachments);
                    objIndexParams.objWorkerCount = objWorkerCount;
                    objIndexParams.FolderID = f_FolderID;
                    objIndexParams.SearchableFieldNames = objSearchableFields;
                    objIndexParams.ConcatAllSearchableFieldsIntoNewField = true;
                    objIndexParams.AttachFolderPath = P_FolderPath;
                    objIndexParams.IsDeleteAttachFile = false;
                    objIndexParams.IsCreate_Unsupported_Attach = true;
                    m_objSearchManager.Index(objIndexParams);
                    
                    //Once indexed, delete the eml file.
                    if (File.Exists(objMail.m_strEMLFilePath))
                    {
                        // The EML file is removed as soon as Index returns, so a mail's file stays
                        // on disk only until it has been handed to the search manager.
                        File.Delete(objMail.m_strEMLFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessageID, ex);
            }
            finally
            {
                // Runs even when indexing failed, so the attachment list is always released.
                if (((sysmsg.GenericMessageItem)objMail).Attachments != null)
                {
                    ((sysmsg.GenericMessageItem)objMail).Attachments = null;
                }

                objMail = null;
                p_obj = null;
                objWorkerCount = null;
                objListOfFieldsForIndexing = null;
                objListOfDateTimeFieldsForIndexing = null;
            }
        }

        /// <summary>
        /// Keys are copied to an array first, so the table is not changed while its Keys collection
        /// is being enumerated. The same table comes back with every key kept and every value null;
        /// null input returns null.
        /// </summary>
        private Hashtable hashValueNuller(Hashtable theHash)
        {

            try
            {
                if (theHash != null)
                {
                    if (theHash.Count > 0)
                    {
                        object[] keys = new object[theHash.Keys.Count];
                        theHash.Keys.CopyTo(keys, 0);
                        foreach (object theKey in keys)
                        {
                            theHash[theKey] = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "hashValueNuller", ex);
            }
            return theHash;
        }

        /// <summary>
        /// Returns false when the manager is missing (logged) or when it has not yet created its
        /// ISearch object.
        /// </summary>
        public bool IsSearchObjectInstantiated()
        {
            bool blnIsInstantiated = false;
            try
            {
                if (m_objSearchManager != null)
                {
                    blnIsInstantiated = m_objSearchManager.IsSearchObjectInstantiated();
                }
                else
                {
                    throw new Exception("SearchManager object is null.");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "IsSearchObjectInstantiated", ex);
            }
            return blnIsInstantiated;
        }

        /// <summary>
        /// Makes a deep copy by a BinaryFormatter round trip. The serializable check looks at T,
        /// not at the runtime type of source. A null source returns default(T), and a serialization
        /// failure is logged and also returns default(T).
        /// </summary>
        private T Clone<T>(T source)
        {
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            // Don't serialize a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null))
            {
                return default(T);
            }

            IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            // The using block disposes the stream on every path, including the return inside the
            // try.
            using (stream)
            {
                try
                {
                    formatter.Serialize(stream, source);
                    stream.Seek(0, SeekOrigin.Begin);
                    return (T)formatter.Deserialize(stream);
                }
                catch (Exception e)
                {
                    m_objLogFile.LogError("IndexerManager", "Clone", e);
                }
                finally
                {
                    if ((stream != null))
                    {
                        stream = null;
                    }
                    if ((formatter != null))
                    {
                        formatter = null;
                    }
                }
            }
            return default(T);

        }

        /// <summary>
        /// Loads the mail's EML and adds a header to each non-null attachment at index i. The
        /// header is named Attachment&lt;i&gt; and holds the attachment's composite ID, e.g.
        /// Attachment0 = R1_M1_F1_G1_A1. The file is saved back only when there is at least one
        /// attachment, and a failure on one attachment is logged while the loop goes on.
        /// </summary>
        private void AddAttachmentIdsToEml(TORTEZA.SysMessagingItems.Mail p_objMail)
        {
            TORTEZA.SysMessagingItems.Attachment objAttch = null;

            string strAttchmntId = string.Empty;

            Chilkat.Email m_MimeMsg = null;

            try
            {
                m_MimeMsg = new Chilkat.Email();

                // When the EML cannot be loaded or the mail has no attachment list, nothing is
                // changed or saved.
                if ((m_MimeMsg.LoadEml(p_objMail.m_strEMLFilePath) == true
                    && ((TORTEZA.SysMessagingItems.GenericMessageItem)p_objMail).Attachments != null))
                {
                    for (int i = 0; i < ((TORTEZA.SysMessagingItems.GenericMessageItem)p_objMail).Attachments.Count; i++)
                    {
                        try
                        {
                            if (((TORTEZA.SysMessagingItems.GenericMessageItem)p_objMail).Attachments[i] != null)
                            {
                                objAttch = (TORTEZA.SysMessagingItems.Attachment)((TORTEZA.SysMessagingItems.GenericMessageItem)p_objMail).Attachments[i];
                                strAttchmntId = ConvertAttachmentIDToString(objAttch.Attachment_ID);

                                m_MimeMsg.AddAttachmentHeader(i, "Attachment" + i, strAttchmntId);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.LogError("IndexerManager", "AddAttachmentIdsToEml", "for", ex);
                        }
                    }
                    if(((TORTEZA.SysMessagingItems.GenericMessageItem)p_objMail).Attachments.Count > 0)
                        m_MimeMsg.SaveEml(p_objMail.m_strEMLFilePath);

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "AddAttachmentIdsToEml", ex);
            }
            finally
            {
                if ((objAttch != null))
                {
                    objAttch = null;
                }
                if ((m_MimeMsg != null))
                {
                    m_MimeMsg = null;
                }

                if ((p_objMail != null))
                {
                    p_objMail = null;
                }
            }
        }

        /// <summary>
        /// Joins the reader, mailbox, folder, item and attachment IDs with underscores, e.g.
        /// R1_M1_F1_G1_A1. Any null link in the chain throws, and the result is then an empty
        /// string rather than a partial ID.
        /// </summary>
        private string ConvertAttachmentIDToString(TORTEZA.SysMessagingItems.AttachmentID p_objAttachmentID)
        {
            string strAttachmentID = "";
            try
            {
                strAttachmentID = strAttachmentID + p_objAttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strReaderID + "_";
                strAttachmentID = strAttachmentID + p_objAttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strMailboxID + "_";
                strAttachmentID = strAttachmentID + p_objAttachmentID.m_objItemID.m_objFolderID.m_strFolderID + "_";
                strAttachmentID = strAttachmentID + p_objAttachmentID.m_objItemID.m_strGenericID + "_";
                strAttachmentID = strAttachmentID + p_objAttachmentID.m_strAttachmentID;
            }
            catch (Exception)
            {
                strAttachmentID = "";
            }
            return strAttachmentID;
        }

        /// <summary>
        /// Replaces each value in the two tables with the item's value for the field named by its
        /// key, read through GetPropertyValue. A failure on one key is logged and leaves that key's
        /// old value, which is null for a table from GetListOfFieldsForIndexing. A null item is
        /// logged and both tables stay untouched.
        /// </summary>
        internal void FillHashTableWithIndexingFieldsValues(ref Hashtable objListOfFieldsForIndexing, ref Hashtable objListOfDateTimeFieldsForIndexing, object ItemObj)
        {
            try
            {
                if ((ItemObj == null))
                {
                    throw new Exception("MailObject is null.");
                }
                if ((objListOfFieldsForIndexing != null))
                {
                    if (objListOfFieldsForIndexing.Count > 0)
                    {
                        // Keys are copied before assigning, so the writes do not disturb
                        // enumeration of the Keys collection.
                        string[] keys = new string[objListOfFieldsForIndexing.Keys.Count];
                        objListOfFieldsForIndexing.Keys.CopyTo(keys, 0);
                        for (int i = 0; i < keys.Length; i++)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(keys[i]))
                                {
                                    objListOfFieldsForIndexing[keys[i]] = GetPropertyValue(ItemObj, keys[i]);
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.LogError("IndexerManager", "FillHashTableWithIndexingFieldsValues", "while getting field values->for", ex);
                            }
                        }
                        keys = null;
                    }
                }
                if ((objListOfDateTimeFieldsForIndexing != null))
                {
                    if (objListOfDateTimeFieldsForIndexing.Count > 0)
                    {
                        string[] keys = new string[objListOfDateTimeFieldsForIndexing.Keys.Count];
                        objListOfDateTimeFieldsForIndexing.Keys.CopyTo(keys, 0);
                        for (int i = 0; i < keys.Length; i++)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(keys[i]))
                                {
                                    objListOfDateTimeFieldsForIndexing[keys[i]] = GetPropertyValue(ItemObj, keys[i]);
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.LogError("IndexerManager", "FillHashTableWithIndexingFieldsValues", "while getting dataTime field values->for", ex);
                            }
                        }
                        keys = null;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "FillHashTableWithIndexingFieldsValues", ex);
            }
            finally
            {
                ItemObj = null;
            }
        }

        /// <summary>
        /// gets value of a property. 
        /// </summary>
        /// <param name="objectToCheck"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public Object GetPropertyValue(Object objectToCheck, string propertyName)
        {
            string strMessageID = "GetPropertyValue";
            Object objValue = null;
            try
            {
                // ItemType, compared case-insensitively, is answered with the ISearch item-type
                // constant for the class; any other name goes to the class-specific getter. Class
                // types other than mail, contact and appointment give null.
                switch (((TORTEZA.SysMessagingItems.GenericMessageItem)objectToCheck).m_objIPMClassType)
                {
                    case TORTEZA.SysMessagingItems.IPMClassType.Mail:
                        if (propertyName.ToLower() == "ItemType".ToLower())
                        {
                            objValue = ISearch.ItemType.Email;
                        }
                        else
                        {
                            objValue = GetMailPropertyValue(objectToCheck, propertyName);
                        }
                        break;
                    case TORTEZA.SysMessagingItems.IPMClassType.Contact:
                        if (propertyName.ToLower() == "ItemType".ToLower())
                        {
                            objValue = ISearch.ItemType.Contact;
                        }
                        else
                        {
                            objValue = GetContactPropertyValue(objectToCheck, propertyName);
                        }
                        break;
                    case TORTEZA.SysMessagingItems.IPMClassType.Appointment:
                        if (propertyName.ToLower() == "ItemType".ToLower())
                        {
                            objValue = ISearch.ItemType.Calendar;
                        }
                        else
                        {
                            objValue = GetCalendarPropertyValue(objectToCheck, propertyName);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessageID, ex);
            }
            return objValue;
        }

        /// <summary>
        /// Method to get the mail property values.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>

        public Object GetMailPropertyValue(Object objectToCheck, string propertyName)
        {
            // The special names below are matched case-insensitively. Any other name is read as a
            // public property by reflection and gives null if the mail type has no such property.
            Object objValue = null;
            TORTEZA.SysMessagingItems.Mail m_objMail = null;
            TORTEZA.SysMessagingItems.MailID objMessageID = null;
            TORTEZA.SysMessagingItems.FolderID objFolderID = null;
            TORTEZA.SysMessagingItems.MailboxID objMailboxId = null;
            try
            {
                m_objMail = (TORTEZA.SysMessagingItems.Mail)objectToCheck;

                // Folder and mail IDs are indexed as their unique-ID strings, not as objects.
                if (propertyName.ToLower() == "m_strFolderID".ToLower())
                {
                    objMessageID = m_objMail.m_objMailID;
                    objFolderID = objMessageID.m_objFolderID;
                    objValue = objFolderID.GetUniqueFolderID();
                }
                else if (propertyName.ToLower() == "m_strMailboxID".ToLower())
                {
                    objMailboxId = m_objMail.m_objMailID.m_objFolderID.m_objMailboxId;
                    //instead of m_objMail,this objMailboxId is used.because the Name of member is same.
                    objValue = GetFieldValue(objMailboxId, propertyName);
                }
                else if (propertyName.ToLower() == "m_strReaderID".ToLower())
                {
                    // The reader ID is likewise a public field of MailboxID, read by its name.
                    objMailboxId = m_objMail.m_objMailID.m_objFolderID.m_objMailboxId;
                    objValue = GetFieldValue(objMailboxId, propertyName);
                }
                else if (propertyName.ToLower() == "m_strMailID".ToLower())
                {
                    objMessageID = m_objMail.m_objMailID;
                    objValue = objMessageID.GetUniqueID();
                }
                else if (propertyName.ToLower() == "Body".ToLower())
                {
                    // The body is the first non-empty result of, in order: HTMLBody converted to
                    // text; the byte-array HTML body decoded and converted; RTFBody converted;
                    // plain Body; then BodyPrefix converted as HTML.
                    string bodyHTMLVal = "";

                    if (!string.IsNullOrEmpty(m_objMail.HTMLBody))
                    {
                        bodyHTMLVal = m_objMail.HTMLBody;
                        bodyHTMLVal = GetPlainTextFromHtml(bodyHTMLVal);
                    }
                    if (string.IsNullOrEmpty(bodyHTMLVal))
                    {
                        bodyHTMLVal = GetHtmlBodyFromByteArr(m_objMail);
                        bodyHTMLVal = GetPlainTextFromHtml(bodyHTMLVal);
                    }

                    if (string.IsNullOrEmpty(bodyHTMLVal))
                    {
                        bodyHTMLVal = m_objMail.RTFBody;
                        bodyHTMLVal = GetPlainTextFromRtfScript(bodyHTMLVal);
                    }

                    //Get Body
                    if (string.IsNullOrEmpty(bodyHTMLVal))
                    {
                        bodyHTMLVal = m_objMail.Body;
                    }
                    if (string.IsNullOrEmpty(bodyHTMLVal))
                    {
                        bodyHTMLVal = m_objMail.BodyPrefix;
                        bodyHTMLVal = GetPlainTextFromHtml(bodyHTMLVal);
                    }
                    objValue = bodyHTMLVal;
                }
                else
                {
                    // GetProperty matches the exact name, so for this fallback the case of the
                    // configured field must match the property's declaration.
                    Type t = (objectToCheck).GetType();
                    if (t.GetProperty(propertyName) != null)
                    {
                        objValue = t.GetProperty(propertyName).GetValue(objectToCheck, null);
                    }

                }
                // SenderEmailAddress is read again after the general branch and replaced by
                // SenderName when empty, so a mail without an address can still be found by its
                // sender.
                if (propertyName.ToLower() == "SenderEmailAddress".ToLower())
                {
                    Type t = (objectToCheck).GetType();
                    objValue = t.GetProperty(propertyName).GetValue(objectToCheck, null);
                    if (objValue == null || objValue.ToString() == "")
                    {
                        objValue = t.GetProperty("SenderName").GetValue(objectToCheck, null);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "GetMailPropertyValue", ex);
            }
            finally
            {
                if ((m_objMail != null))
                {
                    m_objMail = null;
                }
                if ((objMessageID != null))
                {
                    objMessageID = null;
                }
                if ((objMailboxId != null))
                {
                    objMailboxId = null;
                }
                if ((objFolderID != null))
                {
                    objFolderID = null;
                }
            }
            return objValue;
        }

        /// <summary>
        /// Method to get the plain text out of html string.
        /// </summary>
        /// <param name="HtmlString"></param>
        /// <returns></returns>
        private string GetPlainTextFromHtml(string HtmlString)
        {
            // Converts HTML to text with an MSHTML document: the markup is written in and
            // body.outerText read back. Null or empty input, or any failure, returns null. Both
            // COM objects are closed in the finally block.
            string strMessage = "GetPlainTextFromHtml";
            string strHtmlTxt = null;
            mshtml.HTMLDocument Document = null;
            mshtml.IHTMLDocument2 DocumentClass = null;
            try
            {
                //Creating MSHTML Object to read the Html Data
                //that is extracted from the text
                if (!string.IsNullOrEmpty(HtmlString))
                {
                    Document = new mshtml.HTMLDocumentClass();
                    DocumentClass = (mshtml.IHTMLDocument2)Document;


                    //Writing Html text to the MSHTML Object
                    DocumentClass.write(HtmlString);
                    //Getting Plain Text from MSHTML Object
                    strHtmlTxt = DocumentClass.body.outerText;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessage, ex);
            }
            finally
            {
                if ((DocumentClass != null))
                {
                    DocumentClass.close();
                    DocumentClass = null;
                }
                if ((Document != null))
                {
                    Document.close();
                    Document = null;
                }
                if ((HtmlString != null))
                {
                    HtmlString = null;
                }
                if ((strMessage != null))
                {
                    strMessage = null;
                }
            }

            return strHtmlTxt;
        }

        private string GetPlainTextFromRtfScript(string RtfScript)
        {
            string strPlainText = null;
            try
            {
                if (!string.IsNullOrEmpty(RtfScript))
                {
                    // Loading RTF into a RichTextBox and reading Text strips the formatting; the
                    // control is disposed by the using block. Invalid RTF throws, is logged, and
                    // null is returned.
                    using (RichTextBox rtbHtmlTxt = new RichTextBox())
                    {
                        //Converting Rtf Document to Plain Text
                        rtbHtmlTxt.Rtf = RtfScript;
                        //Getting Plain Text
                        strPlainText = rtbHtmlTxt.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "GetPlainTextFromRtfScript", ex);
            }
            finally
            {
                if ((RtfScript != null))
                {
                    RtfScript = null;
                }
            }
            return strPlainText;
        }

        internal static string GetHtmlBodyFromByteArr(TORTEZA.SysMessagingItems.Mail objMail)
        {
            // Decodes the raw HTML body bytes. The bytes are first read as UTF-8 only to find a
            // charset= declaration. The encoding then used is the mail's InternetCodepage when it
            // is not -1; otherwise UTF-8 when the charset contains "unicode" or is blank;
            // otherwise the named charset. An unknown name makes GetEncoding throw, which is
            // logged and returns null.
            string strBodyInHTML = null;
            string strCharSet = "";
            try
            {
                if ((objMail != null))
                {
                    // A null mail or an empty byte array returns null without decoding.
                    if (objMail.ByteArrHtmlBody != null && objMail.ByteArrHtmlBody.Length > 0)
                    {
                        var strByteBodyInHTML = new System.Text.UTF8Encoding().GetString(objMail.ByteArrHtmlBody);
                        string charsetvar = "charset=";

                        int firstIndex = strByteBodyInHTML.IndexOf(charsetvar, StringComparison.OrdinalIgnoreCase);
                        int lastindex = -1;
                        int length = 0;
                        System.Text.Encoding m_Encoding = null;

                        if (firstIndex != -1)
                        {
                            // The value runs from just after charset= up to the next double quote,
                            // else the next semicolon, else the next space, each searched from one
                            // character past the start. Example: in charset=iso-8859-1" /> the
                            // quote ends the value, giving iso-8859-1.
                            firstIndex = firstIndex + charsetvar.Length;

                            lastindex = strByteBodyInHTML.IndexOf("\"", firstIndex + 1);

                            if (lastindex == -1)
                            {
                                lastindex = strByteBodyInHTML.IndexOf(";", firstIndex + 1);
                            }

                            if (lastindex == -1)
                            {
                                lastindex = strByteBodyInHTML.IndexOf(" ", firstIndex + 1);
                            }

                            // length stays 0 when no terminator follows. strCharSet then stays
                            // empty, and UTF-8 is used unless the mail has a codepage.
                            if (lastindex != -1 && lastindex > firstIndex)
                            {
                                length = lastindex - firstIndex;
                            }

                            if (length > 0)
                                strCharSet = strByteBodyInHTML.Substring(firstIndex, length);
                        }


                        if (objMail.InternetCodepage != -1)
                        {
                            m_Encoding = System.Text.Encoding.GetEncoding(objMail.InternetCodepage);
                        }
                        else if (strCharSet.Contains("unicode") || strCharSet.Trim() == "")
                        {
                            m_Encoding = System.Text.Encoding.GetEncoding("utf-8");
                        }
                        else
                        {
                            m_Encoding = System.Text.Encoding.GetEncoding(strCharSet);
                        }

                        // An empty decoded result leaves the return value null.
                        if (!string.IsNullOrEmpty(m_Encoding.GetString(objMail.ByteArrHtmlBody)))
                        {
                            strBodyInHTML = m_Encoding.GetString(objMail.ByteArrHtmlBody);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "GetHtmlBodyFromByteArr", ex);
            }
            return strBodyInHTML;
        }

        /// <summary>
        /// returns value of a field.
        /// </summary>
        /// <param name="objectToCheck"></param>
        /// <param name="PropertyName"></param>
        /// <returns></returns>
        internal Object GetFieldValue(Object objectToCheck, string PropertyName)
        {
            // Reads a public instance field by its exact, case-sensitive name and returns null
            // when there is none. A null object throws, is logged, and also returns null.
            Object objValue = null;
            try
            {
                Type t = (objectToCheck).GetType();
                if ((t.GetField(PropertyName) != null))
                {
                    objValue = t.GetField(PropertyName).GetValue(objectToCheck);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "GetFieldValue", ex);
            }
            return objValue;
        }

        /// <summary>
        /// Each call starts a new foreground thread, so the process does not exit until that worker
        /// finishes. Calls for different folders run workers side by side on the same queue and
        /// SearchManager.
        /// </summary>
        internal void StartDequeueThread(string f_strFolderID, string p_filePath)
        {
            try
            {
                FolderClickDequeueThread objFolder = new FolderClickDequeueThread();
                objFolder.m_FolderID = f_strFolderID;
                objFolder.m_FilePath = p_filePath;
                System.Threading.Thread objDequeueThread = new System.Threading.Thread(
                    new System.Threading.ParameterizedThreadStart(DequeueGenrericItemForIndexing));
                objDequeueThread.Start(objFolder);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "StartDequeueThread", ex);
            }
        }
        #endregion

        #region public methods

        public System.Collections.ArrayList GetAllSupportedDestinationTypes()
        {
            return null;
        }

        public System.Collections.ArrayList GetNamingConventions()
        {
            return null;
        }

        /// <summary>
        /// Creates the index folder if needed, records both paths in the shared fields, then has
        /// the search manager load the DLL and hook the ISearch events. Errors, including the
        /// exception CreateInstance rethrows, are logged here and not passed on.
        /// </summary>
        public void CreateSearchInstance(string DllPath, string IndexFolderPath)
        {
            try
            {
                if (m_objSearchManager != null)
                {
                    if (!System.IO.Directory.Exists(IndexFolderPath))
                    {
                        System.IO.Directory.CreateDirectory(IndexFolderPath);
                    }
                    m_IndexFolderPath = IndexFolderPath;
                    m_IndexDllPath = DllPath;

                    m_objSearchManager.CreateInstance(DllPath, IndexFolderPath);
                    m_objSearchManager.RegisterEvent();
                }
                else
                {
                    throw new Exception("search manager object is null.");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "CreateSearchInstance", ex);
            }
        }

        public void StopSearch()
        {
            // SearchManager.StopSearch also sets ViewManager.m_IndexStop. That ends CloseIndex's
            // wait for workers and makes later CreateInstance calls fail.
            try
            {
                if (m_objSearchManager != null)
                {
                    m_objSearchManager.StopSearch();
                }
                else
                {
                    throw new Exception("SearchManager object is null.");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "StopSearch", ex);
            }
        }


        /// <summary>
        /// Returns true only when every reader ID has a folder directly under the root index path;
        /// for example, R1 and R2 need root\R1 and root\R2. A null list or an unset root gives
        /// false, and an empty list gives true because nothing is checked.
        /// </summary>
        internal bool CheckIndexingDone(List<string> p_objReaderIds)
        {
            bool blnResult = false;
            if (p_objReaderIds == null || string.IsNullOrEmpty(m_RootIndexFolderPath))
            {
                return blnResult;
            }
            foreach (string readerId in p_objReaderIds)
            {
                string strChkFolder = m_RootIndexFolderPath + System.IO.Path.DirectorySeparatorChar + readerId;
                if (!System.IO.Directory.Exists(strChkFolder))
                {
                    return blnResult;
                }
            }
            blnResult = true;
            return blnResult;
        }

        /// <summary>
        /// Returns null when the search manager throws, including when no ISearch object exists
        /// yet.
        /// </summary>
        public List<ISearch.Result> GetSearchResults(GetResultsParams objParams)
        {
            List<ISearch.Result> objResult = null;
            try
            {
                objResult = m_objSearchManager.GetSearchResults(objParams);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "GetSearchResults", ex);
            }
            return objResult;
        }

        /// <summary>
        /// Method to Call crawler's Search method.
        /// </summary>
        /// <param name="p_Filter"></param>
        /// <param name="p_ItemType"></param>
        /// <param name="p_SearchMode"></param>
        /// <returns></returns>
        public SearchReturnTypeParams Search(Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> p_Filter,
                                                    ISearch.MessagingItemType p_ItemType, ISearch.SearchMode p_SearchMode)
        {
            // Reader IDs are collected from the Operand2 values of the ReaderID filters, skipping
            // nulls and duplicates. A filter dictionary without a ReaderID entry throws
            // KeyNotFoundException, which is logged, and null is returned.
            SearchReturnTypeParams objResult = null;
            ISearch.Filter[] m_SearchFilter = null;
            List<string> lstFilterReaderIdlist = null;

            try
            {
                m_SearchFilter = p_Filter[ISearch.SearchFilterItem.ReaderID];
                lstFilterReaderIdlist = new List<string>();
                for (int i = 0; i < m_SearchFilter.Length; i++)
                {
                    if (m_SearchFilter[i] != null)
                    {
                        if ((m_SearchFilter[i].Operand2 != null) && !lstFilterReaderIdlist.Contains(m_SearchFilter[i].Operand2))
                        {
                            lstFilterReaderIdlist.Add(m_SearchFilter[i].Operand2);
                        }
                    }
                }

                if (ViewManager.m_FileLoaded)
                {
                    m_IndexSearchFolderPath = m_RootIndexFolderPath;
                }
                // A missing index only raises eIndexItems; the search below still runs on whatever
                // the index folder holds.
                if (!CheckIndexingDone(lstFilterReaderIdlist))
                {
                    if (eIndexItems != null)
                    {
                        eIndexItems();
                    }
                }
                else if (PropertiesMaintainer.m_ControlToLoadInOutlookComponent == GalneVan.Tools.SysMVPCommon.ControlToLoadInOutlookComponent.FolderExplorer)
                {
                    // In folder-explorer mode, reader folders alone are not enough; each requested
                    // folder must also exist below them.
                    if (!CheckIndexingDoneForFolder(lstFilterReaderIdlist, p_Filter))
                    {
                        if (eIndexItems != null)
                        {
                            eIndexItems();
                        }
                    }
                }
                // With no search folder set yet, nothing is searched and null is returned.
                if (!String.IsNullOrEmpty(m_IndexSearchFolderPath))
                {
                    if (m_objSearchManager != null)
                    {
                        objResult = m_objSearchManager.Search(p_Filter, m_IndexSearchFolderPath, p_ItemType, p_SearchMode);
                    }
                    else
                    {
                        throw new Exception("SearchManager object is null.");
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "Search", ex);
            }
            return objResult;
        }

        /// <summary>
        /// Checks root\&lt;reader&gt;\&lt;folder&gt; for every pair of reader ID and FolderID
        /// filter value; readers R1 and R2 with folder F1 need root\R1\F1 and root\R2\F1. The
        /// FolderID filter must be present and non-empty; otherwise reading its first entry throws
        /// before any check, and Search's catch logs it.
        /// </summary>
        private bool CheckIndexingDoneForFolder(List<string> f_objReaderID, Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> p_Filter)
        {
            ISearch.Filter[] m_SearchFilter = null;
            p_Filter.TryGetValue(ISearch.SearchFilterItem.FolderID, out m_SearchFilter);
            string f_strFolderID = m_SearchFilter[0].Operand2.ToString();
            bool blnResult = false;
            if (f_objReaderID == null || string.IsNullOrEmpty(m_RootIndexFolderPath))
            {
                return blnResult;
            }
            foreach (string readerId in f_objReaderID)
            {
                foreach (ISearch.Filter filterItem in m_SearchFilter)
                {
                    f_strFolderID = filterItem.Operand2.ToString();
                    string strChkFolder = m_RootIndexFolderPath + System.IO.Path.DirectorySeparatorChar + readerId + System.IO.Path.DirectorySeparatorChar + f_strFolderID;
                    if (!System.IO.Directory.Exists(strChkFolder))
                    {
                        return blnResult;
                    }
                }
            }
            blnResult = true;
            return blnResult;
        }

        /// <summary>
        /// Returns null when the search manager throws; Search given a null dictionary then logs
        /// the failure and also returns null.
        /// </summary>
        public Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> getFilters(string keyword, ArrayList readerId, ISearch.MessagingItemType p_oItemType)
        {
            string strMessage = "getFilters";
            Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> objFilterColln = null;
            try
            {
                objFilterColln = m_objSearchManager.getFilters(keyword, readerId, p_oItemType);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessage, ex);
            }
            return objFilterColln;
        }

        #endregion

        /// <summary>
        /// create the incremental extension in the 
        /// storage folder, if the folder already exists.
        /// </summary>
        /// <param name="OriginalFileStoragePath"></param>
        /// <param name="FileName"></param>
        /// <param name="Extension"></param>
        /// <param name="OriginalFileName"></param>
        /// <param name="SequenceNumber"></param>
        private void ChkFileOrFolderExist(string OriginalFileStoragePath, ref string FileName, string Extension, string OriginalFileName, ref int SequenceNumber)
        {
            // Finds a free name by appending (n) until neither a file nor a directory of that name
            // exists, carrying n in SequenceNumber. Example: with Report.eml present and n at 0,
            // FileName becomes Report(1); if Report(1).eml also exists, it becomes Report(2).
            while (File.Exists(OriginalFileStoragePath.TrimEnd(new char[] { '\\' }) + "\\" + FileName + Extension))
            {
                SequenceNumber = SequenceNumber + 1;
                FileName = OriginalFileName + "(" + SequenceNumber.ToString() + ")";
                while (Directory.Exists(OriginalFileStoragePath.TrimEnd(new char[] { '\\' }) + "\\" + FileName + Extension))
                {
                    SequenceNumber = SequenceNumber + 1;
                    FileName = OriginalFileName + "(" + SequenceNumber.ToString() + ")";
                    ChkFileOrFolderExist(OriginalFileStoragePath, ref FileName, Extension, OriginalFileName, ref SequenceNumber);
                }
            }
            while (Directory.Exists(OriginalFileStoragePath.TrimEnd(new char[] { '\\' }) + "\\" + FileName + Extension))
            {
                SequenceNumber = SequenceNumber + 1;
                FileName = OriginalFileName + "(" + SequenceNumber.ToString() + ")";
                ChkFileOrFolderExist(OriginalFileStoragePath, ref FileName, Extension, OriginalFileName, ref SequenceNumber);
            }
        }

        /// <summary>
        /// The table SearchManager returns is the same instance as p_DateTimeFields, so nothing is
        /// lost by not keeping it.
        /// </summary>
        internal void GetListOfFieldsForIndexing(string p_TageName, out Hashtable p_DateTimeFields, out List<string> p_SearchableField)
        {
            m_objSearchManager.GetListOfFieldsForIndexing(m_IndexingFieldsXmlFilePath, p_TageName, out p_DateTimeFields, out p_SearchableField);
        }

        internal string GetHighlightToken(string p_body, ISearch.MessagingItemType p_MessagingItemType)
        {
            return m_objSearchManager.GetHighlightToken(p_body, p_MessagingItemType);
        }

        internal void GetCalendar(object p_obj)
        {
            // Takes the same two paths as GetMail: a non-null appointment is cloned and queued for
            // indexing, and a null argument runs the export branch. Unlike GetMail, the export
            // branch here does not increment m_uintTotalMailCnt.
            string strKey = null;
            sysmsg.AppointmentItem objCalendar = new sysmsg.AppointmentItem();
            try
            {
                if (p_obj != null)
                {
                    // create a copy of the appointment item before it goes to the indexing queue
                    ((sysmsg.GenericMessageItem)objCalendar).Clone(p_obj);
                    // For BodyFormat 2, the RTF body is turned into plain text in Body and the
                    // format set to 0 before queuing, so indexing sees plain text.
                    if(objCalendar.BodyFormat==2)
                    {
                        objCalendar.Body = GetPlainTextFromRtfScript(objCalendar.RTFBody);
                        objCalendar.BodyFormat = 0;
                    }
                    m_IndexingQueue.Add(objCalendar);
                    p_obj = null;
                }
                else
                {

                    if (m_blStopExport)
                    {
                        m_blStopExport = false;
                        return;
                    }
                    if (m_ObjDicExpMails != null)
                    {
                        strKey = ((((sysmsg.AppointmentItem)p_obj).Appointment_ID).m_objFolderID.GetUniqueFolderID());
                        if (m_ObjDicExpMails.ContainsKey(strKey))
                        {
                            Common.ExportValue m_ObjExportValue = m_ObjDicExpMails[strKey];
                            if (m_ObjExportValue.MailIdList.Contains(((sysmsg.AppointmentItem)p_obj).Appointment_ID) || m_ObjExportValue.MailIdList.Count == 0)
                            {
                                m_objMailsQueue.Enqueue((sysmsg.AppointmentItem)p_obj);
                                m_objMailManualResetEvt.Set();
                                // Do not allow items more than 50 in queue at a time
                                if (m_objMailsQueue.Count > 50)
                                {
                                        m_objExportPauseEvent.WaitOne();
                                        m_objExportPauseEvent.Reset();
                                }
                            }
                        }
                    }
                    if (m_blMailExportStarted == false && m_blStopExport)
                    {
                        m_blStopExport = false;
                    }
                }
                return;
            }

            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "m_objReaderManager_eGetMail", ex);
                return;

            }
            finally
            {
                if ((objCalendar != null))
                {
                    objCalendar = null;
                }
            }
        }

        private string getMailIDStr(sysmsg.MailID objMailID)
        {
            // Builds reader_mailbox_folder_mail from the ID's public fields, e.g. R1_M1_F1_42. A
            // missing field yields an empty segment, because null concatenates as an empty string.
            string strMsgMethod = "getMailIDStr";
            string strMailIDKey = "";
            TORTEZA.SysMessagingItems.FolderID objFolderId = null;
            TORTEZA.SysMessagingItems.MailboxID objMailboxId = null;
            object objMailIDValue = null;
            object objReaderID = null;
            object objMailboxID = null;
            object objFolderID = null;

            try
            {
                objFolderId = objMailID.m_objFolderID;
                objMailboxId = objMailID.m_objFolderID.m_objMailboxId;
                objMailIDValue = GetFieldValue(objMailID, "m_strMailID");
                objReaderID = GetFieldValue(objMailboxId, "m_strReaderID");
                objMailboxID = GetFieldValue(objMailboxId, "m_strMailboxID");
                objFolderID = GetFieldValue(objFolderId, "m_strFolderID");

                strMailIDKey = objReaderID + "_" + objMailboxID + "_" + objFolderID + "_" + objMailIDValue;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMsgMethod, ex);
            }
            finally
            {
                objMailID = null;
                objFolderId = null;
                objFolderID = null;
                objMailIDValue = null;
                objMailboxID = null;
                objReaderID = null;
                objMailboxId = null;
            }
            return strMailIDKey;
        }

        /// <summary>
        /// returns value of a calendar property.
        /// extented custom properties needs to be added first.
        /// </summary>
        /// <param name="p_objToCheck"></param>
        /// <param name="p_propertyName"></param>
        /// <returns></returns>
        public Object GetCalendarPropertyValue(Object p_objToCheck, string p_propertyName)
        {
            Object objValue = null;
            try
            {
                // The special names mirror GetMailPropertyValue. strCalendarID builds the same
                // four-part reader_mailbox_folder_item key that getMailIDStr builds for mails.
                TORTEZA.SysMessagingItems.AppointmentItem objcalendar = (TORTEZA.SysMessagingItems.AppointmentItem)p_objToCheck;
                TORTEZA.SysMessagingItems.AppointmentID objAppID = objcalendar.Appointment_ID;
                TORTEZA.SysMessagingItems.FolderID objFolderID = objAppID.m_objFolderID;
                TORTEZA.SysMessagingItems.MailboxID objMailboxId = objcalendar.Appointment_ID.m_objFolderID.m_objMailboxId;

                if (p_propertyName.ToLower() == "m_strFolderID".ToLower())
                {
                    objValue = objFolderID.GetUniqueFolderID();
                }
                else if (p_propertyName.ToLower() == "m_strMailboxID".ToLower())
                {
                    objValue = GetFieldValue(objMailboxId, p_propertyName);
                }
                else if (p_propertyName.ToLower() == "m_strReaderID".ToLower())
                {
                    objValue = GetFieldValue(objMailboxId, p_propertyName);
                }
                else if (p_propertyName.ToLower() == "strCalendarID".ToLower())
                {
                    object objCalendarID = GetFieldValue(objAppID, p_propertyName);
                    object objReaderID = GetFieldValue(objMailboxId, "m_strReaderID");
                    object objMailboxID = GetFieldValue(objMailboxId, "m_strMailboxID");
                    object objfldID = GetFieldValue(objFolderID, "m_strFolderID");
                    objValue = objReaderID + "_" + objMailboxID + "_" + objfldID + "_" + objCalendarID;
                }
                else if (p_propertyName.ToLower() == "C_Body".ToLower())
                {
                    // Unlike the mail body, nothing here is converted: when Body is empty, raw RTF
                    // or HTML markup is returned.
                    string strBody = objcalendar.Body;
                    if (string.IsNullOrEmpty(strBody))
                    {
                        strBody = objcalendar.RTFBody;
                    }
                    if (string.IsNullOrEmpty(strBody))
                    {
                        strBody = objcalendar.HTMLBody;
                    }
                    objValue = strBody;
                }
                else if (p_propertyName.ToLower() == "C_SUBJECT".ToLower())
                {
                    objValue = objcalendar.Subject;
                }
                else if (p_propertyName == "C_MD5")
                {
                    // C_MD5 is compared case-sensitively, unlike the other names; a hashing
                    // failure gives an empty string rather than null.
                    string getCalHashCode = string.Empty;
                    try
                    {
                        HashCodeCalculator objHashCodeCalc = new HashCodeCalculator();
                        getCalHashCode = objHashCodeCalc.getCalenderHashCode(objcalendar);
                    }
                    catch (Exception)
                    {

                    }
                    objValue = getCalHashCode;
                }
                else
                {
                    Type t = (p_objToCheck).GetType();
                    if (t.GetProperty(p_propertyName) != null)
                    {
                        objValue = t.GetProperty(p_propertyName).GetValue(p_objToCheck, null);
                    }

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "GetCalendarPropertyValue", ex);
            }
            return objValue;
        }

        /// <summary>
        /// returns value of a contact property.
        /// extented custom properties needs to be added first.
        /// </summary>
        /// <param name="objectToCheck"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public Object GetContactPropertyValue(Object objectToCheck, string propertyName)
        {
            Object objValue = null;
            try
            {
                // Follows the same layout as GetCalendarPropertyValue, with strContactID and Body
                // as special names. FullName and EmailAddress are then overridden after the
                // general branch.
                TORTEZA.SysMessagingItems.ContactItem objContact = (TORTEZA.SysMessagingItems.ContactItem)objectToCheck;
                TORTEZA.SysMessagingItems.ContactID objContactID = objContact.Contact_ID;
                TORTEZA.SysMessagingItems.FolderID objFolderID = objContactID.m_objFolderID;
                TORTEZA.SysMessagingItems.MailboxID objMailboxId = objContact.Contact_ID.m_objFolderID.m_objMailboxId;

                if (propertyName.ToLower() == "m_strFolderID".ToLower())
                {
                    objValue = objFolderID.GetUniqueFolderID();
                }
                else if (propertyName.ToLower() == "m_strMailboxID".ToLower())
                {
                    objValue = GetFieldValue(objMailboxId, propertyName);
                }
                else if (propertyName.ToLower() == "m_strReaderID".ToLower())
                {
                    objValue = GetFieldValue(objMailboxId, propertyName);
                }
                else if (propertyName.ToLower() == "strContactID".ToLower())
                {
                    object objcontactID = GetFieldValue(objContactID, propertyName);
                    object objReaderID = GetFieldValue(objMailboxId, "m_strReaderID");
                    object objMailboxID = GetFieldValue(objMailboxId, "m_strMailboxID");
                    object objfldID = GetFieldValue(objFolderID, "m_strFolderID");
                    objValue = objReaderID + "_" + objMailboxID + "_" + objfldID + "_" + objcontactID;
                }
                else if (propertyName.ToLower() == "Body".ToLower())
                {
                    string strBody = objContact.Body;
                    if (string.IsNullOrEmpty(strBody))
                    {
                        strBody = objContact.RTFBody;
                    }
                    if (string.IsNullOrEmpty(strBody))
                    {
                        strBody = objContact.HTMLBody;
                    }
                    objValue = strBody;
                }
                else
                {
                    Type t = (objectToCheck).GetType();
                    if (t.GetProperty(propertyName) != null)
                    {
                        objValue = t.GetProperty(propertyName).GetValue(objectToCheck, null);
                    }

                }
                if (propertyName.ToLower() == "FullName".ToLower())
                {
                    // An empty FullName is rebuilt from the title as is, then first, middle and
                    // last name and suffix, each prefixed with a space when non-empty. With no
                    // title, first name Ann and last name Lee, this gives " Ann Lee" with a
                    // leading space.
                    if (string.IsNullOrEmpty(objContact.FullName))
                    {
                        string tempFullName = "";
                        if(!string.IsNullOrEmpty(objContact.Title))
                            tempFullName = tempFullName+ objContact.Title;
                        if (!string.IsNullOrEmpty(objContact.FirstName))
                            tempFullName =tempFullName + " " + objContact.FirstName;
                        if (!string.IsNullOrEmpty(objContact.MiddleName))
                            tempFullName = tempFullName + " " + objContact.MiddleName;
                        if (!string.IsNullOrEmpty(objContact.LastName))
                            tempFullName = tempFullName + " " + objContact.LastName;
                        if (!string.IsNullOrEmpty(objContact.Suffix))
                            tempFullName = tempFullName + " " + objContact.Suffix;
                        objValue = tempFullName;
                    }
                    else
                    {
                        objValue = objContact.FullName;
                    }
                }
                if (propertyName.ToLower() == "EmailAddress".ToLower())
                {
                    // All three addresses and display names are joined with spaces into one
                    // searchable string; address A with display name B gives "A B".
                    string tempEmailInfo = "";
                    if (!string.IsNullOrEmpty(objContact.Email1Address))
                        tempEmailInfo = tempEmailInfo + objContact.Email1Address;
                    if (!string.IsNullOrEmpty(objContact.Email1DisplayName))
                        tempEmailInfo = tempEmailInfo + " " + objContact.Email1DisplayName;
                    if (!string.IsNullOrEmpty(objContact.Email2Address))
                        tempEmailInfo = tempEmailInfo + " " + objContact.Email2Address;
                    if (!string.IsNullOrEmpty(objContact.Email2DisplayName))
                        tempEmailInfo = tempEmailInfo + " " + objContact.Email2DisplayName;
                    if (!string.IsNullOrEmpty(objContact.Email3Address))
                        tempEmailInfo = tempEmailInfo + " " + objContact.Email3Address;
                    if (!string.IsNullOrEmpty(objContact.Email3DisplayName))
                        tempEmailInfo = tempEmailInfo + " " + objContact.Email3DisplayName;
                    objValue = tempEmailInfo;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "GetPropertyValue", ex);
            }
            return objValue;
        }

        /// <summary>
        /// Builds the same descriptions as getAttachIndexObj, but without saving the attachment
        /// files to disk.
        /// </summary>
        private ISearch.AttachField[] getAttachIndexObjold(System.Collections.ArrayList AttachmentObj)
        {
            ISearch.AttachField[] AttachInfoArray = null;
            TORTEZA.SysMessagingItems.Attachment ObjAttachment = null;
            string strMessageID = "getAttachIndexObj";

            string sAttachName = "";
            string ExtensionValue = "";
            TORTEZA.SysMessagingItems.Mail m_objMail = null;
            try
            {
                if (AttachmentObj != null && AttachmentObj.Count > 0)
                {
                    AttachInfoArray = new ISearch.AttachField[AttachmentObj.Count];
                    for (int i = 0; i < AttachmentObj.Count; i++)
                    {
                        ObjAttachment = null;
                        Type tmpObjType = null;
                        ObjAttachment = (TORTEZA.SysMessagingItems.Attachment)AttachmentObj[i];

                        sAttachName = ObjAttachment.FileName;
                        if (ObjAttachment.IsEmbeded == true && ObjAttachment.EmbeddedMessage != null)
                        {
                            tmpObjType = (ObjAttachment.EmbeddedMessage).GetType();
                            if (tmpObjType.Name == "Mail")
                            {
                                sAttachName = InitializeFileName(sAttachName, true);
                                if (string.IsNullOrEmpty(sAttachName))
                                {
                                    m_objMail = (TORTEZA.SysMessagingItems.Mail)ObjAttachment.EmbeddedMessage;

                                    sAttachName = m_objMail.Subject;
                                    sAttachName = InitializeFileName(sAttachName, false);
                                    m_objMail = null;
                                }
                            }
                        }
                        if (tmpObjType == null || tmpObjType.Name == "Mail")
                        {
                            ExtensionValue = GetExtensionForEmbededFile(ObjAttachment.IsEmbeded, ObjAttachment.Extension);

                            AttachInfoArray[i] = new ISearch.AttachField();
                            AttachInfoArray[i].AttachID = ObjAttachment.Attachment_ID;
                            AttachInfoArray[i].AttachName = sAttachName;
                            AttachInfoArray[i].AttachExt = ExtensionValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessageID, ex);
            }
            finally
            {
                if (ObjAttachment != null)
                {
                    ObjAttachment = null;
                }
                if (AttachmentObj != null)
                {
                    AttachmentObj = null;
                }
                if ((m_objMail != null))
                {
                    m_objMail = null;
                }
            }
            return AttachInfoArray;
        }

        /// <summary>
        /// Describes each attachment for the index and saves it to disk first. The array has one
        /// slot per attachment, and embedded items that are not Mail leave their slot null. An
        /// embedded mail is named from its file name forced to .eml, or from its subject when that
        /// name comes back empty.
        /// </summary>
        private ISearch.AttachField[] getAttachIndexObj(System.Collections.ArrayList AttachmentObj)
        {
            ISearch.AttachField[] AttachInfoArray = null;
            string strMessageID = "getAttachIndexObj";
            string sAttachName = "";
            string ExtensionValue = "";

            try
            {
                if (AttachmentObj != null && AttachmentObj.Count > 0)
                {
                    AttachInfoArray = new ISearch.AttachField[AttachmentObj.Count];
                    for (int i = 0; i < AttachmentObj.Count; i++)
                    {
                        TORTEZA.SysMessagingItems.Attachment ObjAttachment = null;
                        Type tmpObjType = null;
                        ObjAttachment = (TORTEZA.SysMessagingItems.Attachment)AttachmentObj[i];

                        sAttachName = ObjAttachment.FileName;
                        if (ObjAttachment.IsEmbeded == true && ObjAttachment.EmbeddedMessage != null)
                        {
                            tmpObjType = (ObjAttachment.EmbeddedMessage).GetType();
                            if (tmpObjType.Name == "Mail")
                            {
                                sAttachName = InitializeFileName(sAttachName, true);
                                if (string.IsNullOrEmpty(sAttachName))
                                {
                                    TORTEZA.SysMessagingItems.Mail m_objMail = (TORTEZA.SysMessagingItems.Mail)ObjAttachment.EmbeddedMessage;
                                    sAttachName = m_objMail.Subject;
                                    sAttachName = InitializeFileName(sAttachName, false);
                                }
                            }
                        }
                        // Entries are made for non-embedded attachments, embedded ones with no
                        // message object, and embedded mails.
                        if (tmpObjType == null || tmpObjType.Name == "Mail")
                        {
                            // Saving first sets Attachment_Path and clears the attachment's
                            // in-memory bytes and embedded message.
                            SaveAttachmentsOnHDD(ObjAttachment);

                            ExtensionValue = GetExtensionForEmbededFile(ObjAttachment.IsEmbeded, ObjAttachment.Extension);
                            AttachInfoArray[i] = new ISearch.AttachField();
                            AttachInfoArray[i].AttachID = ObjAttachment.Attachment_ID;
                            AttachInfoArray[i].AttachName = sAttachName;
                            AttachInfoArray[i].AttachExt = ExtensionValue;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessageID, ex);
            }
            return AttachInfoArray;
        }

        /// <summary>
        /// Writes one attachment under GetAttachDir with a new GUID file name, so names do not
        /// collide. An embedded Mail becomes an EML file; other attachments are written from
        /// AsArray with their original extension. The path and file dates are recorded only if the
        /// file exists afterwards.
        /// </summary>
        private void SaveAttachmentsOnHDD(TORTEZA.SysMessagingItems.Attachment attachment)
        {
            string strMessageID = "SaveAttachmentsOnHDD";

            try
            {
                if (attachment != null)
                {
                    string fileFolderPath = GetAttachDir(attachment.Attachment_ID);
                    string filePath = "";
                    string ext = "";

                    try
                    {
                        if (attachment.IsEmbeded)
                        {
                            TORTEZA.MessagingHelper.MailManipulator objManip = new TORTEZA.MessagingHelper.MailManipulator();
                            // An embedded mail is converted to EML by MailManipulator; other
                            // embedded content is only logged, so no file is made for it.
                            string FileName = Guid.NewGuid().ToString() + ".eml";
                            filePath = System.IO.Path.Combine(fileFolderPath, FileName);

                            if (attachment.EmbeddedMessage is TORTEZA.SysMessagingItems.Mail)
                            {
                                TORTEZA.SysMessagingItems.Mail msg = (TORTEZA.SysMessagingItems.Mail)attachment.EmbeddedMessage;
                                objManip.convertEmailItemToEml(ref msg, filePath, fileFolderPath);
                            }
                            else
                            {
                                m_objLogFile.LogError("IndexerManager", " SaveAttachmentsOnHDD While() -> ",
                                    "Embedded Msg is not a MAIL. Save failed " + attachment.FileName);
                            }
                        }
                        else
                        {
                            try
                            {
                                ext = Path.GetExtension(attachment.FileName);
                            }
                            catch (Exception ex1)
                            {

                                m_objLogFile.LogError("IndexerManager", strMessageID, "While Getting extention");
                                m_objLogFile.LogError("IndexerManager", strMessageID, ex1);
                            }

                            string FileName = Guid.NewGuid().ToString() + ext;
                            filePath = System.IO.Path.Combine(fileFolderPath, FileName);
                            WriteFile(filePath, attachment.AsArray);
                        }

                        // If no file was written, Attachment_Path keeps its previous value and the
                        // metadata dates are not copied.
                        if (File.Exists(filePath))
                        {
                            attachment.Attachment_Path = filePath;
                            if (attachment.FileMetaDataProperties != null)
                            {
                                attachment.FileMetaDataProperties.CreationDate = attachment.CreationTime;
                                attachment.FileMetaDataProperties.LastModifiedDate = attachment.LastModificationTime;
                                attachment.FileMetaDataProperties.LastAccessTimeDate = attachment.LastModificationTime;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("IndexerManager", " SaveAttachmentsOnHDD While() -> ", ex.StackTrace + ex.Message);
                    }
                    finally
                    {
                        // The content is dropped in every case, so after this call the
                        // attachment's data exists only in the saved file, if one was written.
                        attachment.EmbeddedMessage = null;
                        attachment.AsArray = null;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessageID, ex);
            }
        }

        private string GetAttachDir(TORTEZA.SysMessagingItems.AttachmentID id)
        {
            string strMethodName = "GetAttachDir";
            try
            {
                // Computed once per instance: the id argument is read only on the first call, and
                // later calls return the cached folder whatever their reader ID.
                if (AttachFolderPath == null)
                {
                    //to save the attachment file in the index root path based on readerid.
                    string p_FolderPath = Path.Combine(m_IndexFolderPath, id.m_objItemID.m_objFolderID.m_objMailboxId.m_strReaderID);
                    {
                        AttachFolderPath = Path.Combine(p_FolderPath, "Media");
                        AttachFolderPath = Path.Combine(AttachFolderPath, "1");
                        if (!Directory.Exists(AttachFolderPath))
                            Directory.CreateDirectory(AttachFolderPath);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMethodName, ex);
            }
            return AttachFolderPath;
        }

        /// <summary>
        /// File.OpenWrite opens without truncating, and the GUID names used by SaveAttachmentsOnHDD
        /// mean the file does not exist beforehand. A null array throws after the file is created,
        /// leaving an empty file that the caller then sees as existing.
        /// </summary>
        private void WriteFile(string filePath, byte[] AttachArray)
        {
            string strMessageID = "WriteFile";
            try
            {

                using (BinaryWriter bw = new BinaryWriter(System.IO.File.OpenWrite(filePath)))
                {
                    bw.Write(AttachArray);
                    bw.Flush();
                    bw.Close();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", strMessageID, ex);
            }
        }

        /// <summary>
        /// Cleans the name and makes it end in .eml. With the extension check, Report.msg becomes
        /// Report.eml, and a name without an extension gets .eml appended. Without the check, .eml
        /// is appended as is, so a subject like Q3.final becomes Q3.final.eml. Null or empty input
        /// is returned unchanged.
        /// </summary>
        private static string InitializeFileName(string FileName, bool CheckForExtensionInFileName)
        {
            try
            {
                if (!string.IsNullOrEmpty(FileName))
                {
                    FileName = RemoveInvalidCharsFromFileName(FileName);
                    // Trailing NUL characters are trimmed after the invalid characters are
                    // replaced.
                    FileName = FileName.TrimEnd(new char[] { '\0' });
                    string fileExtension = null;
                    if (CheckForExtensionInFileName)
                    {
                        fileExtension = System.IO.Path.GetExtension(FileName);
                        if (!string.IsNullOrEmpty(fileExtension))
                        {
                            FileName = System.IO.Path.GetFileNameWithoutExtension(FileName);
                            FileName = FileName + ".eml";
                        }
                        else
                            fileExtension = null;
                    }
                    if (string.IsNullOrEmpty(fileExtension))
                    {
                        FileName = FileName + ".eml";
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "InitializeFileName", ex);
            }
            return FileName;
        }

        /// <summary>
        /// Embedded items with no extension are treated as .eml; any other extension, and every
        /// non-embedded item, keeps what it has.
        /// </summary>
        private static string GetExtensionForEmbededFile(bool Embeded, string Extension)
        {
            try
            {
                if (Embeded && string.IsNullOrEmpty(Extension))
                {
                    Extension = ".eml";
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "GetExtensionForEmbededFile", ex);
            }
            return Extension;
        }

        /// <summary>
        /// Replaces each character not allowed in file names with an underscore and cuts the result
        /// to 250 characters, so a:b?c becomes a_b_c. A null name throws, is logged, and null is
        /// returned.
        /// </summary>
        public static string RemoveInvalidCharsFromFileName(string filename)
        {
            string tempFileName = filename;
            try
            {
                foreach (char invalidFileNameChar in System.IO.Path.GetInvalidFileNameChars())
                {
                    tempFileName = tempFileName.Replace(invalidFileNameChar, '_');
                }
                // a very long name makes saving fail
                if (tempFileName.Length > 250)
                {
                    tempFileName = tempFileName.Substring(0, 250);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("IndexerManager", "RemoveInvalidCharsFromFileName", ex);
            }
            return tempFileName;
        }
    }
}
