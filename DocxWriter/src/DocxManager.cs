/*
 * Exports mail items to word-processing documents through a MailToDocxConverter, rebuilds the
 * source folder tree under a destination folder, and reports each item's outcome through the base
 * writer's events. The constructor that takes a path and document type forwards converter and
 * Methods notifications to the base class's raise helpers. It then checks a license file and, only
 * if that passes, starts worker threads. Items reach SaveMail in two ways: AddItem and
 * AddFolderItems convert on the calling thread, while EnqueMail puts a CreateParams on the shared
 * queue, which the workers drain one item at a time under m_QueueLock. Release blocks until that
 * queue is empty and no worker is converting.
 */
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace DocxWriter
{
    /// <summary>
    /// The concrete writer that DocxWriterFactory returns; all conversion funnels through SaveMail,
    /// whichever entry point is used.
    /// </summary>
    class DocxManager : DocxWriter
    {
        /// <summary>
        /// Does the actual conversion in SaveMail, and its drive-full and file-name events are
        /// forwarded by the handlers below; it stays null in the parameterless and
        /// CreateWriterParams constructors.
        /// </summary>
        private MailToDocxConverter m_objMailToDocConverter;
        private MailToRtfConverter m_objMailToRtfConverter;

        /// <summary>
        /// Shared by EnqueMail and the DequeMails workers; it is created by StartDequeu, so it
        /// stays null until that runs.
        /// </summary>
        private Queue m_MailQueue;
        /// <summary>
        /// Guards enqueue and dequeue, and is held for the whole SaveMail call in DequeMails, so at
        /// most one queued item converts at a time.
        /// </summary>
        private object m_QueueLock;

        bool m_iscompleted;
        int m_MaxCount;
        /// <summary>
        /// Root under which AddFolder rebuilds the source folder tree; when it is null, AddFolder's
        /// TrimEnd throws and its inner catch only logs.
        /// </summary>
        String m_DestinationFolderPath = null;

        /// <summary>
        /// Passed unchanged to the converter's SaveMail; the factory fills it from the writer
        /// subtype's ToString().
        /// </summary>
        public string m_DocumentType = String.Empty;

        /// <summary>
        /// Provides name cleaning and folder creation to AddFolder and is only created in the path
        /// constructor.
        /// </summary>
        Methods m_objMethods = null;

        static string Temp_Directory = string.Empty;

        System.Guid m_guid;

        #region Constructors
        /// <summary>
        /// Sets defaults only: no converter, no Methods object and no workers, so m_MailQueue stays
        /// null and Release returns through its catch.
        /// </summary>
        public DocxManager()
        {
            m_objMailToDocConverter = null;
            m_objMailToRtfConverter = null;
            m_MailQueue = null;
            m_QueueLock = new object();
            m_iscompleted = false;
            m_MaxCount = 3;
            m_DestinationFolderPath = null;
            m_DocumentType = String.Empty;
            m_objMethods = null;
            queueitmems = new Queue();
        }

        public DocxManager(String DestinationFolderPath, String p_ExportDcoumentType)
        {
            m_objMailToDocConverter = null;
            m_objMailToRtfConverter = null;
            m_MailQueue = null;
            m_QueueLock = new object();
            m_iscompleted = false;
            m_MaxCount = 3;
            m_DestinationFolderPath = null;
            m_DocumentType = String.Empty;
            m_objMethods = null;
            queueitmems = new Queue();
            try
            {
                m_DestinationFolderPath = DestinationFolderPath;
                m_DocumentType = p_ExportDcoumentType;

                m_objMethods = new Methods();
                // Methods' notifications are re-raised through the same base-class helpers as the
                // converter's, so this writer's subscribers receive both.
                m_objMethods.eDriveFullInfo += new Methods.ExportDriveFullInfo(m_objMethods_eDriveFullInfo);
                m_objMethods.onExportFileNameChanged += new Methods.ExportFileNameChanged(m_objMethods_onExportFileNameChanged);

                m_objMailToDocConverter = new MailToDocxConverter();
                m_objMailToDocConverter.eDriveFullInfo += new MailToDocxConverter.ExportDriveFullInfo(m_objMailToDocxConverter_eDriveFullInfo);
                m_objMailToDocConverter.onExportFileNameChanged += new MailToDocxConverter.ExportFileNameChanged(m_objMailToDocxConverter_onExportFileNameChanged);
                m_guid = Guid.NewGuid();
                // A failed check throws to the catch below, which logs and returns normally, so
                // StartDequeu is skipped and m_MailQueue stays null while the object still reaches
                // the caller.
                if(!IsAsposeLicenseValid())
                {
                    throw new Exception();
                }
                StartDequeu();
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("DOCManager->DocxManager :: " + exp.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exp.StackTrace);
            }
        }

        /// <summary>
        /// Same check as IsAsposeLicenseValid but through FileProtection; the license file is
        /// looked up in the application's startup folder, and any exception is logged and reported
        /// as false.
        /// </summary>
        public bool isValidateLicense()
        {
            FileProtection objFileProtection = new FileProtection();
            string licpath = null;
            string name = null;
            bool licEnabled = false;


            try
            {
                licpath = System.Windows.Forms.Application.StartupPath + @"\unis000.dat";

                licEnabled = objFileProtection.IsValidAsposeLicense(licpath);
                

            }
            catch (Exception be)
            {
                MessageClass.ObjLogger.Error("DOCManager ===>  ValidateLic  :: " + be.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + be.StackTrace);
            }

            return licEnabled;
        }

        /// <summary>
        /// Starts m_MaxCount + 1 background threads that poll the queue forever; none has a stop
        /// signal, so they keep running after Release returns until the process exits.
        /// </summary>
        internal void StartDequeu()
        {
            try
            {
                m_MailQueue = new Queue();

                // The bound is inclusive, so with m_MaxCount = 3 the loop starts four threads
                // named "0" to "3".
                for (int i = 0; i <= m_MaxCount; i++)
                {
                    Thread thread = new Thread(new ThreadStart(DequeMails));
                    thread.Name = i.ToString();
                    // Marked as background threads so that these endless loops do not keep the
                    // process from exiting.
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception exp)
            {
            }
        }

        #endregion

        #region EventHandelers

        /// <summary>
        /// Forwards the converter's notice of a changed export file name to this writer's
        /// onExportFileNameChanged subscribers.
        /// </summary>
        private void m_objMailToDocxConverter_onExportFileNameChanged(ExportFileInfo p_objExportFileInfo)
        {
            RaiseOnFileNameChanged(p_objExportFileInfo);
        }

        private void m_objJournalToDocxConverter_onExportFileNameChanged(ExportFileInfo p_objExportFileInfo)
        {
            RaiseOnFileNameChanged(p_objExportFileInfo);
        }

        private void m_objTaskToDocxConverter_onExportFileNameChanged(ExportFileInfo p_objExportFileInfo)
        {
            RaiseOnFileNameChanged(p_objExportFileInfo);
        }

        private void m_objStickyNoteToDocxConverter_onExportFileNameChanged(ExportFileInfo p_objExportFileInfo)
        {
            RaiseOnFileNameChanged(p_objExportFileInfo);
        }

        private void m_objMethods_onExportFileNameChanged(ExportFileInfo p_exportFileNameChangedInfo)
        {
            RaiseOnFileNameChanged(p_exportFileNameChangedInfo);
        }

        /// <summary>
        /// Re-raises the drive-full notice from Methods as OnExportDriveFull.
        /// </summary>
        private void m_objMethods_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        private void m_objCalToDocxConverter_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        private void m_objStickyNoteToDocxConverter_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        private void m_objJournalItem_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        private void m_objTaskToDocxConverter_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        private void m_objContactToDocxConverter_eDriveFullInfo()
        {
            RaiseOnExportDriveFull();
        }

        /// <summary>
        /// Unlike the other forwarders, this one swallows an exception thrown by an
        /// OnExportDriveFull subscriber instead of letting it reach the converter that raised the
        /// event.
        /// </summary>
        private void m_objMailToDocxConverter_eDriveFullInfo()
        {
            try
            {
                RaiseOnExportDriveFull();
            }
            catch (Exception exp)
            {
            }
        }
        #endregion

        /// <summary>
        /// Recreates p_objFolder's path one level at a time under m_DestinationFolderPath, with
        /// each level nested in the path returned for the previous one; returns false for a null
        /// folder or an empty path.
        /// </summary>
        public override bool AddFolder(Folder p_objFolder)
        {
            string METHOD_NAME = "AddFolder";
            bool blnSuccess = false;
            string[] _arrFolderNames = null;
            string _strFolderPath = null;
            try
            {
                if (p_objFolder == null)
                {
                    MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " +
                        MessageClass.ErrMsg_FoderObject_Is_Null);
                }
                else
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(p_objFolder.m_folderPath))
                        {
                            // Leading and trailing backslashes are removed before splitting, so
                            // "\Inbox\Work\" yields ["Inbox", "Work"] with no empty names.
                            _strFolderPath = p_objFolder.m_folderPath.Trim(new char[] { '\\' });

                            _arrFolderNames = _strFolderPath.Split(new char[] { '\\' });

                            string _TempPath = m_DestinationFolderPath;
                            // "D:\Out\" becomes "D:\Out"; with the names above, the loop then
                            // passes "D:\Out" with "Inbox", and then the path returned for that
                            // with "Work".
                            _TempPath = _TempPath.TrimEnd(new char[] { '\\' });

                            string[] _DestFolderPath = _TempPath.Split(new char[] { '\\' });
                            // A trimmed destination with no backslash, such as "D:" or "D:\", splits into one part;
                            // a separator is added so the first folder is created under the drive
                            // root and not relative to the drive's current directory.
                            if (_DestFolderPath.Length == 1)
                            {
                                _TempPath = _TempPath + Path.DirectorySeparatorChar;
                            }

                            for (int iIndex = 0; iIndex < (_arrFolderNames.Length); iIndex++)
                            {
                                try
                                {
                                    // Each segment is cleaned separately, after the split, so the
                                    // backslashes that separate levels never reach
                                    // RemoveInvalidCharsFromFileName.
                                    string _strFolderName = m_objMethods.RemoveInvalidCharsFromFileName(_arrFolderNames[iIndex]);
                                    // The returned path becomes the parent of the next level;
                                    // blnSuccess is overwritten on every pass, so only the last
                                    // level decides the return value.
                                    _TempPath = m_objMethods.CreateFolder(_TempPath, _strFolderName, out blnSuccess);
                                }
                                catch (Exception exp)
                                {
                                    MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " +
                                        MessageClass.ErrMsg_FolderCreation_Failed);
                                    // After a failure _TempPath keeps its previous value, so the
                                    // remaining levels are created under the last level that
                                    // succeeded.
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " +
                                MessageClass.ErrMsg_FolderPath_Is_Null);
                        }
                    }
                    catch (Exception exp)
                    {
                        MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " + exp.Message);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " + exp.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exp.StackTrace);
            }
            finally
            {
                p_objFolder = null;
                _arrFolderNames = null;
                _strFolderPath = null;
            }
            return blnSuccess;
        }

        /// <summary>
        /// Converts one item on the calling thread instead of going through the queue, and returns
        /// SaveMail's result.
        /// </summary>
        public override bool AddItem(Folder p_objFolder, CreateParams p_Params)
        {
            bool blnSuccess = false;
            ItemInfo f_Info = new ItemInfo();
            bool blnItemCreated = false;

            try
            {

                try
                {
                    // A folder that cannot be created is only logged, and the save below is still
                    // attempted.
                    if (!Directory.Exists(p_Params.DestinationFolderPath))
                        Directory.CreateDirectory(p_Params.DestinationFolderPath);
                }
                catch (Exception exp)
                {
                    MessageClass.ObjLogger.Error("DOCManager->AddItem :: Temp path no created");
                }
                blnItemCreated = Add(p_Params, ref blnItemCreated, ref blnSuccess, ref f_Info);

                p_objFolder = null;
                p_Params = null;
                f_Info = null;
            }
            catch (Exception exp)
            {

            }
            return blnItemCreated;
        }
        
        /// <summary>
        /// Blocks the caller, polling once a second, while more than four items are waiting, then
        /// adds p_Params under the lock for a DequeMails worker; if the queue is null, the Count
        /// read throws into the empty catch and the item is dropped.
        /// </summary>
        internal void EnqueMail(CreateParams p_Params)
        {
            try
            {
                if (m_MailQueue.Count > 4)
                {
                    while (m_MailQueue.Count > 4)
                    {
                        Thread.Sleep(1000);
                    }
                }
                lock (m_QueueLock)
                {
                    m_MailQueue.Enqueue(p_Params);
                }
            }
            catch (Exception exp) { }
        }

        /// <summary>
        /// Worker loop started by StartDequeu: each pass takes at most one item and converts it
        /// while still holding m_QueueLock, so other workers and EnqueMail's enqueue wait for the
        /// whole conversion; exceptions are logged and the loop goes on.
        /// </summary>
        internal void DequeMails()
        {
            string METHOD_NAME = "DequeMails";
            bool continueLoop = true;
            while (continueLoop)
            {
                try
                {
                    // The sleep before each check limits each idle worker to one poll a second, so
                    // a newly queued item can wait about a second before it is picked up.
                    Thread.Sleep(1000);

                    CreateParams _objCreateParam = new CreateParams();
                    lock (m_QueueLock)
                    {
                        if (m_MailQueue != null && (m_MailQueue.Count > 0))
                        {
                             try
                                {
                                    _objCreateParam = (CreateParams)m_MailQueue.Dequeue();

                                    SaveMail(_objCreateParam);
                                }
                                catch (Exception exp)
                                {
                                    MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " + exp.Message);
                                    MessageClass.ObjLogger.Error("StackTrace :: " + exp.StackTrace);
                                }
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " + exp.Message);
                    MessageClass.ObjLogger.Error("StackTrace :: " + exp.StackTrace);
                }
            }
        }

        /// <summary>
        /// Converts one item through m_objMailToDocConverter, builds an ItemInfo from the Mail, and
        /// raises OnExportSuccess or OnExportFailure on the calling thread, which for queued items
        /// is a worker thread; returns the converter's result.
        /// </summary>
        internal bool SaveMail(CreateParams p_Params)
        {
            string METHOD_NAME = "SaveMail";
            bool blnSuccess = false;
            string strSavedFilePath = null;
            bool blnIsMessageModified;
            // DiskFullContinue is read once here, so changing it during the conversion does not
            // affect this item.
            bool blnContinue = DiskFullContinue;
            ItemInfo f_InfoObj = null;
			bool bIsSuccess = true;
            Mail f_Mail = null;
            try
            {
                string strorgfilepath = null;
                // OriginalFilePath stays null unless both the folder and the file name are
                // present; for folder "C:\Exp\" and name "msg1" it becomes "C:\Exp\msg1" followed
                // by MessageClass.FileExtension.
                if ((p_Params != null) && !string.IsNullOrEmpty(p_Params.DestinationFolderPath) && !string.IsNullOrEmpty(p_Params.DestinationFileNameWithoutExtension))
                {
                    strorgfilepath = p_Params.DestinationFolderPath.TrimEnd(new char[] { '\\' }) + '\\' + p_Params.DestinationFileNameWithoutExtension + MessageClass.FileExtension;
                }

                blnSuccess = m_objMailToDocConverter.SaveMail(p_Params, out strSavedFilePath,
                                                            out blnIsMessageModified, m_DocumentType, blnContinue);

                if (!blnSuccess && (DiskFullContinue))
                {
                    if (!blnSuccess)
                    {
                        bIsSuccess = false;
                    }
                }

                // An item that is not a Mail throws here; the catch logs it and raises neither
                // export event, but the converter's result is still returned.
                f_Mail = (Mail)p_Params.objGenericMsgItem;
                f_InfoObj = new ItemInfo();
                f_InfoObj.Subject = f_Mail.Subject;
                f_InfoObj.Type = ItemType.Mail;
                f_InfoObj.EmlPath = f_Mail.m_strEMLFilePath;
                f_InfoObj.SavedFilePath = strSavedFilePath;
                f_InfoObj.OriginalFilePath = strorgfilepath;
                f_InfoObj.ReaderID = f_Mail.m_objMail_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
                f_InfoObj.MD5 = f_Mail.MD5;
                f_InfoObj.SHA1 = f_Mail.SHA1;
                f_InfoObj.FolderPath = f_Mail.FolderPath;
                f_InfoObj.ExportedEntryID = f_Mail.m_objMailID.GetUniqueID();

                if (blnSuccess)
                {
                    //Export Success.
                    RaiseOnExportSuccess(f_InfoObj);
                }
                else
                {
                    //Export failed;
                    f_InfoObj.ErrorMsg = "Fail To Export";
                    RaiseOnExportFailure(f_InfoObj);
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " + exp.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exp.StackTrace);
            }

            return blnSuccess;
        }

        /// <summary>
        /// Stores SaveMail's result in itemCreated and also returns it; if SaveMail throws,
        /// itemCreated keeps its incoming value.
        /// </summary>
        private bool Add(CreateParams p_Params, ref bool itemCreated, ref bool created, ref ItemInfo f_InfoObj)
        {
            string METHOD_NAME = "Add";

            try
            {
                itemCreated = SaveMail(p_Params);
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME +
                                                              " EnqueMail:: " + exp.Message);                
                MessageClass.ObjLogger.Error("StackTrace :: " + exp.StackTrace);                
            }
            return itemCreated;
        }

        /// <summary>
        /// Does nothing and returns false.
        /// </summary>
        public override bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            return false;
        }

        /// <summary>
        /// Converts each entry synchronously, in order; the return value stays true even when items
        /// fail, because only the outer catch, for example when p_Params itself is null, sets it to
        /// false.
        /// </summary>
        public override bool AddFolderItems(Folder p_objFolder, CreateParams[] p_Params)
        {
            string METHOD_NAME = "AddFolderItems";
            string strErrMsg = string.Empty;
            bool blnSuccess = true;
            ItemInfo f_Info = null;
            bool blnItemCreated = false;

            try
            {
                for (int iIndex = 0; iIndex < (p_Params.Length); ++iIndex)
                {
                    bool blnReported = false;
                    try
                    {
                        f_Info = new ItemInfo();
                        blnItemCreated = false;
                        // An entry with an item is reported by SaveMail; one without an item is
                        // skipped and reported by the finally block as a failure.
                        if (p_Params[iIndex].objGenericMsgItem != null)
                        {
                            blnReported = true;
                            Add(p_Params[iIndex], ref blnItemCreated, ref blnSuccess, ref f_Info);
                        }
                    }
                    catch (Exception exp)
                    {
                        MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " + exp.Message);
                        MessageClass.ObjLogger.Error("StackTrace :: " + exp.StackTrace);
                    }
                    finally
                    {
                        // A null entry throws at the objGenericMsgItem check; the catch logs it,
                        // and this block then reports a failure with the empty ItemInfo made for
                        // that entry.
                        if (!blnReported)
                        {
                            //If created.
                            if (blnItemCreated)
                            {
                                RaiseOnExportSuccess(f_Info);
                            }
                            else
                            {
                                //Export failed;
                                f_Info.ErrorMsg = "Fail To Export";
                                RaiseOnExportFailure(f_Info);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                blnSuccess = false;
                MessageClass.ObjLogger.Error("DOCManager->" + METHOD_NAME + " :: " + exp.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exp.StackTrace);
            }
            finally
            {
                p_objFolder = null;
                p_Params = null;
            }
            return blnSuccess;
        }

        /// <summary>
        /// Returns a default-constructed Guid instead of m_guid, so all DocxManager instances
        /// report the same value.
        /// </summary>
        public override System.Guid GetWriterID()
        {
            return new System.Guid();
        }

        /// <summary>
        /// Waits until the queue is empty and any item already dequeued has finished converting;
        /// the wait never ends if workers were not started while items remain.
        /// </summary>
        public override void Release()
        {
            string METHOD_NAME = "Release(): ";
            
            try
            {
                // If StartDequeu never ran, m_MailQueue is null, so reading Count throws into the
                // empty catch and Release returns at once.
                while (m_MailQueue.Count > 0)
                {
                    Thread.Sleep(1000);
                }
                // Acquiring the lock blocks while a worker is still inside SaveMail, because
                // DequeMails keeps the lock held for the whole conversion.
                lock (m_QueueLock)
                {
                }
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Deletes target_dir bottom-up: files first, then each subfolder recursively, then the
        /// folder itself once it is empty.
        /// </summary>
        public static void DeleteDirectory(string target_dir)
        {
            try
            {
                string[] files = Directory.GetFiles(target_dir);
                string[] dirs = Directory.GetDirectories(target_dir);

                foreach (string file in files)
                {
                    // Attributes are reset to Normal first because File.Delete throws on a
                    // read-only file.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }

                foreach (string dir in dirs)
                {
                    DeleteDirectory(dir);
                }

                // This delete is non-recursive, so it succeeds only if the steps above emptied the
                // folder and throws otherwise.
                Directory.Delete(target_dir, false);
            }
            catch (Exception ex)
            {
                // On any failure the thread yields and the whole tree is deleted recursively; an
                // exception from this second attempt is not caught and reaches the caller.
                Thread.Sleep(0);
                Directory.Delete(target_dir, true);
            }
        }

        /// <summary>
        /// Sets defaults only, like the parameterless constructor: no converter, no Methods object
        /// and no workers, so m_MailQueue stays null.
        /// </summary>
        public DocxManager(CreateWriterParams p_objCreateParam)
        {
            m_objMailToDocConverter = null;
            m_objMailToRtfConverter = null;
            m_MailQueue = null;
            m_QueueLock = new object();
            m_iscompleted = false;
            m_MaxCount = 3;
            m_DestinationFolderPath = null;
            m_DocumentType = String.Empty;
            m_objMethods = null;
            queueitmems = new Queue();
        }

        Queue queueitmems;

        TORTEZA.Writer.SysWriterCommon.CreateWriterParams p_objCreateParam;

        /// <summary>
        /// Called by the path constructor; reads the license file from the application's startup
        /// folder through FileProtectionAsposePDF and returns false if the check throws.
        /// </summary>
        internal static bool IsAsposeLicenseValid()
        {
            FileProtectionAsposePDF objFileProtection = new FileProtectionAsposePDF();
            string licpath = null;
            string name = null;
            bool licEnabled = false;


            try
            {
                licpath = System.Windows.Forms.Application.StartupPath + @"\unis000.dat";

                licEnabled = objFileProtection.IsValidAsposeLicense(licpath);


            }
            catch (Exception be)
            {
                MessageClass.ObjLogger.Error("DOCManager ===>  ValidateLic  :: " + be.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + be.StackTrace);
            }

            return licEnabled;
        }
    }
}
