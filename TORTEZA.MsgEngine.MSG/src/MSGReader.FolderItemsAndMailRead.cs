/*
 * Loads .msg files from a directory and turns them into the reader's mail, appointment, contact,
 * note, task and journal items. It then raises a found event per item and a completion event per
 * folder carrying an item count. GetFolderItem either scans a folder given as a MessageId, sending
 * each file by its message class to the matching builder, or, for any other folder id, replays the
 * file paths already recorded in m_ScannedFolders through the path-based getMailObj overload via
 * GetScannedFolderItems. Both getMailObj overloads try Aspose's MapiMessage first and fall back to
 * parsing the file bytes as MIME text with Chilkat. In detail mode they then write an EML copy to
 * a temporary folder, and they apply the optional email filter before calling mailFoundHandler. In
 * Folder Explorer view, the first overload records each built mail's path in the folder entry's
 * MailList, and that list is what the replay path later reads back.
 */
using System;
using System.Linq;
using System.Text;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using System.IO;
using System.Reflection;
using TORTEZA.MailExaminerCommon;
using Aspose.Email;
using Aspose.Email.Mapi;
using TORTEZA.SysReader2Helper;
using CalendarItem = TORTEZA.SysMessagingItems.AppointmentItem;

using System.Data;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using Chilkat;

namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : IReader2, ICloneable
    {
        /// <summary>
        /// Processes one folder and reports how many items it produced through
        /// folderItemsCompletionHandler. Items themselves reach listeners through the builders' own
        /// events. Errors are logged, never rethrown, except for the cast just below.
        /// </summary>
        public void GetFolderItem(object p_objFolderID)
        {
            // This cast sits outside the try, so a non-FolderID argument throws
            // InvalidCastException to the caller instead of being logged.
            SysMessagingItems.FolderID objFolderId = (SysMessagingItems.FolderID)p_objFolderID;
            m_strFolderId = objFolderId;

            Folder objFolder = null;
            global::TORTEZA.SysMessagingItems.JournalItem objJournal = null;
            global::TORTEZA.SysMessagingItems.TaskItem objTask = null;
            global::TORTEZA.SysMessagingItems.NoteItem objNote = null;
            global::TORTEZA.SysMessagingItems.AppointmentItem objCalendar = null;
            global::TORTEZA.SysMessagingItems.ContactItem objContact = null;
            global::TORTEZA.SysMessagingItems.Mail objMail = null;
            FolderEntry objFolderEntry = null;
            String[] strMsgFiles = null;

            // The loop compares this field with the folder's id after every file. If it changes
            // while the scan runs, the loop stops and reports a count of zero.
            m_strCurrentFolderID = objFolderId.m_strFolderID;
            // Clears a stop request left over from an earlier run. The scan loop itself checks
            // m_bStopProcess, not this flag.
            if (this.m_StopFlag)
            {
                this.m_StopFlag = false;
            }
            // Counts items built in this call and is sent in the completion event. Oversized files
            // and files that throw before the count step add nothing.
            uint ulFolderItemsCnt = 0;
            try
            {
                // Only a MessageId carries a directory path, so only it triggers a disk scan. Any
                // other FolderID is answered from the paths cached by an earlier scan.
                if (objFolderId is global::TORTEZA.SysMessagingItems.MessageId)
                {
                    global::TORTEZA.SysMessagingItems.MessageId dirFolderID = objFolderId as global::TORTEZA.SysMessagingItems.MessageId;
                    // The entry is stored under this unique key, while the outer check below tests
                    // the raw folder id string. The inner ContainsKey keeps Add from throwing on a
                    // duplicate key.
                    string strFilderkey = objFolderId.GetUniqueFolderID();
                    // The mailbox is named after the last path segment, so "D:\\Export\\Inbox"
                    // gives "Inbox". A path ending in a separator gives an empty name.
                    m_Mailbox = new global::TORTEZA.SysMessagingItems.Mailbox(objFolderId.m_objMailboxId, Path.GetFileName(dirFolderID.m_strFolderPath));

                    if (null != this.m_ScannedFolders && !m_ScannedFolders.ContainsKey(dirFolderID.m_strFolderID))
                    {
                        objFolderEntry = new FolderEntry();
                        objFolderEntry.FolderPath = dirFolderID.m_strFolderPath;
                        // The second getMailObj overload reads this field to name its mailbox, so
                        // it must be set before cached mails are replayed.
                        this.m_strMSGFolderPathForMSG = objFolderEntry.FolderPath;
                        // Only the Folder Explorer view gets a Folder object and folderEntryPath.
                        // GetScannedFolderItems later passes folderEntryPath as the folder path of
                        // every replayed mail.
                        if (this.m_strViewType.Equals("Folder Explorer") == true)
                        {

                            global::TORTEZA.SysMessagingItems.Folder objExplorerFolder = new global::TORTEZA.SysMessagingItems.Folder(objFolderId, objFolderId.m_objMailboxId.m_strMailboxID, objFolderId.m_objMailboxId.m_strMailboxID, dirFolderID.m_strFolderPath);
                            objFolderEntry.folder = objExplorerFolder;
                            objFolderEntry.folderEntryPath = objExplorerFolder.m_folderPath;
                        }
                        if (!m_ScannedFolders.ContainsKey(strFilderkey))
                            m_ScannedFolders.Add(strFilderkey, objFolderEntry);
                    }

                    string strFolderPath = dirFolderID.m_strFolderPath;
                    // If the directory does not exist, nothing is scanned and no completion event
                    // is raised.
                    if (Directory.Exists(strFolderPath) == true)
                    {
                        // GetFiles with a pattern searches only the top directory. Because the
                        // extension has three characters, .NET also matches extensions that begin
                        // with "msg".
                        strMsgFiles = Directory.GetFiles(strFolderPath, "*.msg");
                        // m_bStopProcess is cleared here and re-read before each file, so a stop
                        // set during the scan ends the loop at the next file.
                        m_bIsProgress = true;
                        m_bStopProcess = false;
                        for (int i = 0; i < strMsgFiles.Length; i++)
                        {
                            try
                            {
                                try
                                {
                                    System.IO.FileInfo objMsgFileInfo = new System.IO.FileInfo(strMsgFiles[i]);
                                    // The limit is 104857600 bytes, which is 100 × 1024 × 1024.
                                    // Larger files are skipped without being loaded or counted. If
                                    // reading the size throws, the empty catch lets the file be
                                    // processed anyway.
                                    if (objMsgFileInfo.Length > 104857600)
                                    {
                                        objMsgFileInfo = null;
                                        continue;
                                    }
                                }
                                catch (Exception)
                                { }
                                // Breaking here still reaches the completion event below, unless
                                // m_bIsInterupt is set, with the count reached so far.
                                if (m_bStopProcess)
                                {
                                    break;
                                }
                                // This load only decides the item kind. Each builder reloads the
                                // file from its path.
                                MapiMessage objMsg = null;
                                try
                                {
                                    objMsg = MapiMessage.Load(strMsgFiles[i]);
                                }
                                catch
                                {
                                    // A file that MapiMessage rejects is read as a MIME message
                                    // and converted. If that also throws, the per-file catch logs
                                    // it and the file is skipped.
                                    objMsg = MapiMessage.FromMailMessage(Aspose.Email.MailMessage.Load(strMsgFiles[i]));
                                }

                                // The message class is compared as an exact, case-sensitive
                                // string. A class such as "IPM.Note.SMIME" matches none of these
                                // and falls to the final else, where it is built as a mail.
                                if (objMsg.MessageClass == "IPM.Note")
                                {
                                    objMail = getMailObj(strMsgFiles[i], objFolderId.m_strFolderID, true);
                                }
                                else if (objMsg.MessageClass == "IPM.Appointment")
                                {
                                    objCalendar = getAppointmentObj(strMsgFiles[i], objFolderId.m_strFolderID, true);
                                    // These attachment folder fields keep the directory of the
                                    // most recent file of each kind handled by this reader.
                                    this.f_CalendaeAttachmentFolderPath = Path.GetDirectoryName(strMsgFiles[i]);
                                }
                                else if (objMsg.MessageClass == "IPM.Contact")
                                {
                                    objContact = getContactObj(strMsgFiles[i], objFolderId.m_strFolderID, true);
                                    this.f_ContactAttachmentFolderPath = Path.GetDirectoryName(strMsgFiles[i]);
                                }
                                else if (objMsg.MessageClass == "IPM.StickyNote")
                                {
                                    objNote = getNoteObj(strMsgFiles[i], objFolderId.m_strFolderID, true);
                                }
                                else if (objMsg.MessageClass == "IPM.Task")
                                {
                                    objTask = getTaskObj(strMsgFiles[i], objFolderId.m_strFolderID, true);
                                    this.f_TaskAttachmentFolderPath = Path.GetDirectoryName(strMsgFiles[i]);
                                }
                                else if (objMsg.MessageClass == "IPM.Activity")
                                {
                                    objJournal = getJournalObj(strMsgFiles[i], objFolderId.m_strFolderID, true);
                                    this.f_JournalAttachmentFolderPath = Path.GetDirectoryName(strMsgFiles[i]);
                                }
                                else
                                {
                                    objMail = getMailObj(strMsgFiles[i], objFolderId.m_strFolderID, true);
                                }
                                // This runs after the builder, so the item for the current file
                                // has already been raised before a folder switch is noticed.
                                if (!this.m_strCurrentFolderID.Equals(objFolderId.m_strFolderID.ToString()))
                                {
                                    ulFolderItemsCnt = 0;
                                    break;
                                }
                                if (objMail != null || objCalendar != null || objContact != null || objNote != null || objJournal != null || objTask != null)
                                {
                                    ulFolderItemsCnt++;
                                }

                            }

                            catch (Exception objErr)
                            {
                                // A failing file is logged and the loop moves on to the next file.
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderItems=> Foreach", objErr.Message);
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderItems", objErr.StackTrace);
                            }
                        }
                        // An interrupted scan reports nothing. A scan stopped through
                        // m_bStopProcess still reports its partial count.
                        if (folderItemsCompletionHandler != null && !m_bIsInterupt)
                        {
                            TORTEZA.MailExaminerCommon.ClsFolderCompletion objFolderCompletion = new TORTEZA.MailExaminerCommon.ClsFolderCompletion();
                            objFolderCompletion.m_objFolderID = objFolderId;
                            objFolderCompletion.m_uiFolderItemsCnt = ulFolderItemsCnt;
                            folderItemsCompletionHandler(objFolderCompletion);
                        }
                    }
                }
                else
                {
                    // The replay path feeds each stored mail back through getMailObj. The
                    // completion event that follows carries the number of replayed entries.
                    int IFolderMailcoutn = GetScannedFolderItems(objFolderId);
                    // The replay count is the number of cached entries visited, as returned by
                    // GetScannedFolderItems.
                    ulFolderItemsCnt = (uint)IFolderMailcoutn;
                    // Unlike the scan branch, this event does not check m_bIsInterupt.
                    if (folderItemsCompletionHandler != null)
                    {
                        global::TORTEZA.MailExaminerCommon.ClsFolderCompletion objFolderCompletion = new global::TORTEZA.MailExaminerCommon.ClsFolderCompletion();
                        objFolderCompletion.m_objFolderID = objFolderId;
                        objFolderCompletion.m_uiFolderItemsCnt = ulFolderItemsCnt;
                        folderItemsCompletionHandler(objFolderCompletion);
                    }
                }

            }
            catch (Exception exc)
            {
                // Failures outside the per-file loop land here, and no completion event is raised
                // for them.
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderItems", exc.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetFolderItems", exc.StackTrace);
            }
            finally
            {
                if (objFolder != null)
                    objFolder = null;
                if (objMail != null)
                    objMail = null;
                if (objContact != null)
                    objContact = null;
                if (objJournal != null)
                    objJournal = null;
                if (objCalendar != null)
                    objCalendar = null;
                if (objNote != null)
                    objNote = null;
                if (objTask != null)
                    objTask = null;
                if (objFolderEntry != null)
                    objFolderEntry = null;

                // A full collection is forced after each folder, so every GetFolderItem call pays
                // for one.
                GC.Collect();
            }
        }

        /// <summary>
        /// Replays the mails cached for a folder by looking up its entry under GetUniqueFolderID
        /// and passing each stored path to the second getMailObj overload with the found event
        /// enabled. A folder that was never scanned throws KeyNotFoundException, which is logged,
        /// and 0 is returned.
        /// </summary>
        private int GetScannedFolderItems(SysMessagingItems.FolderID p_objFolderId)
        {
            m_objMSGAnalyserReaderLogger.LogInformation("In GetScannedFolderItems methods");
            String strFolderKey = null;
            global::TORTEZA.SysMessagingItems.MailID objMailID = null;
            int iMailCounter = 0;

            try
            {
                strFolderKey = p_objFolderId.GetUniqueFolderID();
                // MailList maps a mail's unique id to the .msg file path it was read from. The
                // first getMailObj overload fills it in Folder Explorer view.
                foreach (string strKey in m_ScannedFolders[strFolderKey].MailList.Keys)
                {
                    // Rebuilds a MailID from the stored unique-id key, so the replayed mail gets
                    // the id it was registered under.
                    objMailID = global::TORTEZA.SysMessagingItems.MailID.GetMailIDObject(strKey);

                    // pIsGetAttachment is false here, so the overload runs its hashing and filter
                    // step and raises mailFoundHandler.
                    getMailObj(objMailID, m_ScannedFolders[strFolderKey].folderEntryPath, m_ScannedFolders[strFolderKey].MailList[strKey], true, false, false, 0);
                    // getMailObj reports failure by returning null, not by throwing, so this
                    // counts keys visited rather than mails built.
                    iMailCounter++;
                }
            }
            catch (Exception objErr)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "GetScannedFolderItems", objErr);
            }
            finally
            {
                objMailID = null;
                strFolderKey = null;
            }
            m_objMSGAnalyserReaderLogger.LogInformation("Out GetScannedFolderItems methods");
            return iMailCounter;
        }

        /// <summary>
        /// Builds a Mail from a .msg path during a folder scan. The mail id is the file name and
        /// m_strFolderPath is the caller's folder id string. If Chilkat parsing returns false, the
        /// result holds only the folder id and mail id. It returns null only when both parsers
        /// throw or an unexpected error occurs later.
        /// </summary>
        public SysMessagingItems.Mail getMailObj(string p_strMsgFilePath, string p_folderId, bool p_RaiseMailFoundEvent)
        {
            Mail objMail = null;
            MapiMessage msg = null;
            Aspose.Email.License lc1 = new Aspose.Email.License();
            byte[] bFileData = null;
            bool bMailFound = false;
            bool msgResult = false;
            bool bIsMDBMail = false;
            SysReader2Helper.SysReader2CommanMethods objReader2CommanMethods = null;
            try
            {
                try
                {
                    try
                    {
                        try
                        {
                            // A file MapiMessage cannot open is retried as a MIME message and
                            // converted to a MapiMessage.
                            msg = MapiMessage.Load(p_strMsgFilePath);
                        }
                        catch
                        {
                            msg = MapiMessage.FromMailMessage(Aspose.Email.MailMessage.Load(p_strMsgFilePath));
                        }
                        if (msg != null)
                        {
                            objMail = new global::TORTEZA.SysMessagingItems.Mail();
                            objMail.m_strFolderPath = p_folderId;
                            objMail.m_objMailID = new MailID();
                            // The id is the bare file name, so "D:\\Export\\Inbox\\a1.msg" gets
                            // the id "a1.msg".
                            objMail.m_objMailID.m_strMailID = Path.GetFileName(p_strMsgFilePath);

                            // When the read flag is not among the stored flags, the item is
                            // marked unread.
                            if ((msg.Flags & MapiMessageFlags.MSGFLAG_READ) == 0)
                            {
                                objMail.UnRead = true;
                            }
                            // The false, false and 0 arguments mean no attachment filtering and no
                            // single-attachment fetch.
                            setMailProperty(ref objMail, msg, false, false, 0);
                            // FolderPath holds the file's directory, while m_strFolderPath above
                            // keeps the folder id.
                            objMail.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                        }
                    }
                    catch (Exception objec)
                    {
                        // Any exception while loading or mapping with Aspose discards the partial
                        // mail and retries with Chilkat. The bytes are decoded as UTF-8 and parsed
                        // as MIME, so this path only yields content when the file holds MIME text.
                        objMail = null;
                        if (msg != null)
                        {
                            msg.Dispose();
                            msg = null;
                        }
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObjAsp failed", objec.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObjAsp failed for MSG :" , p_strMsgFilePath);
                        System.GC.Collect();
                        Chilkat.Email chlktEmail = null;
                        string szMail = string.Empty;
                        try
                        {
                            bFileData = System.IO.File.ReadAllBytes(p_strMsgFilePath);
                            if (bFileData != null)
                            {
                                szMail = System.Text.Encoding.UTF8.GetString(bFileData);
                                bFileData = null;
                                chlktEmail = new Email();
                                objMail = new global::TORTEZA.SysMessagingItems.Mail();
                                objMail.m_strFolderPath = p_folderId;
                                objMail.m_objMailID = new MailID();
                                objMail.m_objMailID.m_strMailID = Path.GetFileName(p_strMsgFilePath);
                                msgResult = chlktEmail.SetFromMimeText(szMail);
                                if (msgResult == true)
                                {
                                    szMail = null;
                                    setMailPropertyByChilkatMail(ref objMail, chlktEmail, false, false, 0);
                                }
                            }
                        }
                        catch
                        {
                            // This logs the original Aspose exception, not the exception Chilkat
                            // raised.
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", objec.Message);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", objec.StackTrace);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObjChlkt failed for MSG :", p_strMsgFilePath);
                        }
                        bFileData = null;
                        chlktEmail = null;
                        szMail = null;
                    }
                }
                finally
                {
                    // Disposes the MapiMessage on the success path. The catch above already
                    // disposed it on failure.
                    if (msg != null)
                    {
                        msg.Dispose();
                        msg = null;
                    }
                    GC.Collect();
                }
                // Detail mode also records the file size and writes an EML copy. The long length
                // is cast to int, which wraps in an unchecked context for files of 2 GiB or more.
                if (null != objMail && (m_enumMode.Equals(Mode.DetailMode)))
                {
                    System.IO.FileInfo objFileInfo = null;
                    try
                    {
                        objFileInfo = new System.IO.FileInfo(p_strMsgFilePath);
                        objMail.Size = (int)objFileInfo.Length;
                        if (!Directory.Exists(MessageClass.TempMailPath))
                            Directory.CreateDirectory(MessageClass.TempMailPath);
                        // A new GUID per call keeps EML copies from overwriting one another in the
                        // shared temp folder. Conversion errors are swallowed, and the mail is
                        // returned without an EML file.
                        objMail.m_strEMLFilePath = MessageClass.TempMailPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                        new MailManipulator().convertEmailItemToEml(ref objMail, objMail.m_strEMLFilePath, MessageClass.TempMailPath);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        objFileInfo = null;
                    }
                }

                #region Added for folder explorer

                if (null != objMail)
                {
                    // Registers this file's path under the mail's unique id so a later replay can
                    // reload it. This happens only when GetFolderItem has already created the
                    // folder entry, and an id already present is left unchanged.
                    if (this.m_strViewType.Equals("Folder Explorer") == true)
                    {
                        string strID = objMail.m_objMail_ID.GetUniqueID();
                        if (m_ScannedFolders.ContainsKey(objMail.m_objMailID.m_objFolderID.GetUniqueFolderID()))
                        {
                            if (!m_ScannedFolders[objMail.m_objMailID.m_objFolderID.GetUniqueFolderID()].MailList.ContainsKey(strID))
                                m_ScannedFolders[objMail.m_objMailID.m_objFolderID.GetUniqueFolderID()].MailList.Add(strID, p_strMsgFilePath);
                        }
                    }
                }


                #endregion
                try
                {
                    // A missing FileName falls back to the file name without its extension, so
                    // "...\\Report.msg" gives "Report". A null objMail throws here, and the empty
                    // catch absorbs it.
                    if (string.IsNullOrEmpty(objMail.FileName))
                        objMail.FileName = Path.GetFileNameWithoutExtension(p_strMsgFilePath);
                }
                catch (Exception)
                {
                }
                // With an email filter active, applyFilter sets bIsMDBMail and only matching mails
                // raise the event. Without the filter flag, every built mail raises it. The mail
                // is returned either way.
                if (null != m_objGetParams && null != m_objGetParams.ObjectFilter && null != objMail)
                {
                    try
                    {
                        if (null != m_objGetParams && null != m_objGetParams.ObjectFilter && m_objGetParams.ObjectFilter.bIsEmailFilter)
                        {
                            objReader2CommanMethods = new SysReader2CommanMethods();
                            objReader2CommanMethods.applyFilter(ref bIsMDBMail, m_objGetParams, objMail, MailItemType.PST);
                            if (bIsMDBMail)
                            {
                                // The event fires only when a handler exists and the caller asked
                                // for it. GetFolderItem passes true.
                                if (null != mailFoundHandler & p_RaiseMailFoundEvent)
                                {
                                    mailFoundHandler(objMail);
                                }
                                bMailFound = true;
                            }

                        }
                        else
                        {
                            if (null != mailFoundHandler & p_RaiseMailFoundEvent)
                            {
                                mailFoundHandler(objMail);
                            }
                            bMailFound = true;
                        }
                    }
                    catch (Exception Err)
                    {
                        // Handler and filter exceptions are logged at information level, and the
                        // mail is still returned.
                        this.m_objMSGAnalyserReaderLogger.LogInformation(Err.Message);
                        this.m_objMSGAnalyserReaderLogger.LogInformation(Err.StackTrace);
                    }
                }
                else
                {
                    if (null != mailFoundHandler & p_RaiseMailFoundEvent)
                    {
                        try
                        {
                            mailFoundHandler(objMail);
                        }
                        catch (Exception Err)
                        {
                            this.m_objMSGAnalyserReaderLogger.LogInformation(Err.Message);
                            this.m_objMSGAnalyserReaderLogger.LogInformation(Err.StackTrace);
                        }
                    }
                    bMailFound = true;
                }
            }
            catch (Exception exc)
            {
                this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", exc.Message);
                this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", exc.StackTrace);
            }
            finally
            {

                if (bFileData != null)
                    bFileData = null;
                System.GC.Collect();

            }


            // The filter decides only whether the event fires, not what is returned, so callers
            // receive mails the filter rejected.
            return objMail;
        }


        /// <summary>
        /// Checks a license key file that sits in the same directory as the executing assembly. It
        /// returns false when the check fails or throws.
        /// </summary>
        private bool ValidateLic()
        {
            FileProtection objFileProtection = new FileProtection();
            String strKeyFilePath = null;
            String strResourcePath = null;
            bool bValidLic = false;
            try
            {
                String str_ApplicationPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                // The key file path is the assembly directory, the platform separator and the
                // fixed file name.
                strKeyFilePath = str_ApplicationPath + Path.DirectorySeparatorChar + "unis000.dat";
                bValidLic = objFileProtection.IsValidAsposeLicense(strKeyFilePath);
            }
            catch (Exception exc)
            {
                this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ====> ValidateLic ===>Invalid lic. ", exc.Message);
                this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", " ====> ValidateLic ===> ", exc.StackTrace);
            }
            return bValidLic;
        }

        /// <summary>
        /// Rebuilds a cached mail from its stored path with a caller-supplied MailID, optionally
        /// restricted by attachment arguments. When m_ScamParams carries an email filter, mails
        /// without a delivery date or outside the filter's date range return null early. When
        /// pIsGetAttachment is false, it also hashes the mail, applies the email filter and raises
        /// mailFoundHandler.
        /// </summary>
        public Mail getMailObj(MailID mailId, String FolderPath, string p_strMsgFilePath, bool p_RaiseMailFoundEvent, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pAttachmentnumber)
        {
            this.m_objMSGAnalyserReaderLogger.LogInformation("---in getMailObj");
            Mail objMail = null;
            MapiMessage msg = null;
            Aspose.Email.License lc1 = new Aspose.Email.License();
            byte[] bFileData = null;
            MailManipulator objMailManipulator = null;
            string szMailString = null;
            bool bMailFound = false;
            bool msgResult = false;
            bool bIsMDBMail = false;
            string tempPath = null;
            SysReader2Helper.SysReader2CommanMethods objReader2CommanMethods = null;
            try
            {
                try
                {
                    // The mailbox is named from m_strMSGFolderPathForMSG, which GetFolderItem
                    // sets, so its name reflects the last folder scanned rather than this file's
                    // folder.
                    String strParentFolderName = Path.GetFileName(m_strMSGFolderPathForMSG);
                    m_Mailbox = new SysMessagingItems.Mailbox(m_mailBoxId, strParentFolderName);
                    try
                    {
                        // Paths over 259 characters are copied to the temp folder first, which
                        // keeps the loaded path within the classic 260-character MAX_PATH limit
                        // that includes the terminator. The copy is named by the mail's generic
                        // id.
                        if (p_strMsgFilePath.Length > 259)
                        {
                            try
                            {
                                tempPath = MessageClass.TempMailPath + "\\" + mailId.m_strGenericID + ".msg";
                                // File.Copy without overwrite fails if a file with that name is
                                // already in the temp folder. A failed copy or load leaves msg
                                // null, so reading msg.Flags below throws and the Chilkat fallback
                                // runs on the original path.
                                System.IO.File.Copy(p_strMsgFilePath, tempPath);
                                msg = MapiMessage.Load(tempPath);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                            msg = MapiMessage.Load(p_strMsgFilePath);

                        objMail = new global::TORTEZA.SysMessagingItems.Mail();
                        if ((msg.Flags & MapiMessageFlags.MSGFLAG_READ) == 0)
                        {
                            objMail.UnRead = true;
                        }
                        // The date check compares dates only, so the time of day is ignored and
                        // both range ends are inclusive. A mail delivered any time on the last day
                        // of the range still passes.
                        if (this.m_ScamParams != null)
                        {
                            if (this.m_ScamParams.m_objGetParams != null && null != this.m_ScamParams.m_objGetParams.ObjectFilter && this.m_ScamParams.m_objGetParams.ObjectFilter.bIsEmailFilter)
                            {
                                // A delivery time whose date equals DateTime.MinValue's date is
                                // treated as having no date, and such mails are always excluded
                                // while this filter is active.
                                if (msg.DeliveryTime.Date == DateTime.MinValue.Date)
                                {
                                    objMail = null;
                                    // Returning here still runs both enclosing finally blocks, so
                                    // the temp copy is deleted and msg is disposed.
                                    return null;
                                }
                                else if (!(msg.DeliveryTime.Date >= this.m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailFrom.Date && msg.DeliveryTime.Date <= this.m_ScamParams.m_objGetParams.ObjectFilter.ObjDateMailTo.Date))
                                {
                                    objMail = null;
                                    return null;
                                }
                            }
                        }

                        if (msg != null)
                        {
                            objMail.m_objMailID = mailId;
                            setMailProperty(ref objMail, msg, p_IsApplyAttachmentFilter, pIsGetAttachment, pAttachmentnumber);
                            // Both folder fields take the file's directory here. The hashing step
                            // below may overwrite them according to the view type.
                            objMail.m_strFolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                            objMail.FolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                        }
                    }
                    catch (Exception objec)
                    {
                        // The fallback uses the caller's FolderPath and mailId, and decodes the
                        // file bytes as UTF-8 for MIME parsing as in the scan overload.
                        objMail = null;
                        if (msg != null)
                        {
                            msg.Dispose();
                            msg = null;
                        }
                        this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObjAsp failed", objec.Message);
                        this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObjAsp failed for msg: GOING FOR SECOND API LOAD",  p_strMsgFilePath);
                        
                        System.GC.Collect();
                        Chilkat.Email chlktEmail = null;
                        try
                        {
                            bFileData = System.IO.File.ReadAllBytes(p_strMsgFilePath);
                            if (bFileData != null)
                            {
                                szMailString = System.Text.Encoding.UTF8.GetString(bFileData);
                                chlktEmail = new Email();
                                objMail = new global::TORTEZA.SysMessagingItems.Mail();
                                objMail.m_strFolderPath = FolderPath;
                                objMail.m_objMailID = mailId;
                                msgResult = chlktEmail.SetFromMimeText(szMailString);
                                if (msgResult == true)
                                {
                                    setMailPropertyByChilkatMail(ref objMail, chlktEmail, p_IsApplyAttachmentFilter, pIsGetAttachment, pAttachmentnumber);
                                }
                            }
                        }
                        catch (Exception objErr)
                        {
                            this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", "chkt failed");
                            this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObjchkt failed for msg: ", p_strMsgFilePath);
                            this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", objErr.Message);
                            this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", objErr.StackTrace);
                        }
                        finally
                        {
                            chlktEmail = null;
                            szMailString = null;
                            bFileData = null;
                        }
                    }
                }
                finally
                {
                    // The temp copy exists only for long paths. It is deleted whether or not
                    // loading succeeded, and a failed delete is ignored.
                    if (tempPath != null)
                    {
                        if (System.IO.File.Exists(tempPath))
                        {
                            try
                            {
                                System.IO.File.Delete(tempPath);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    if (msg != null)
                    {
                        msg.Dispose();
                        msg = null;
                    }
                    GC.Collect();
                }
                // AbsoluteFilePath keeps the original path, not the temp copy. The size cast and
                // per-call GUID naming of the EML copy follow the scan overload.
                if (null != objMail && (m_enumMode.Equals(Mode.DetailMode)))
                {
                    objMail.AbsoluteFilePath = p_strMsgFilePath;
                    System.IO.FileInfo objFileInfo = null;
                    MailManipulator objMailManp = null;
                    try
                    {
                        objFileInfo = new System.IO.FileInfo(p_strMsgFilePath);
                        objMail.Size = (int)objFileInfo.Length;
                        if (!Directory.Exists(MessageClass.TempMailPath))
                            Directory.CreateDirectory(MessageClass.TempMailPath);
                        objMail.m_strEMLFilePath = MessageClass.TempMailPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                        objMailManp = new MailManipulator();
                        objMailManp.convertEmailItemToEml(ref objMail, objMail.m_strEMLFilePath, MessageClass.TempMailPath);
                        objMailManp.m_objMail = null;
                        objMailManp = null;
                    }
                    catch (Exception ae)
                    {
                        this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", ae.Message);
                    }
                    finally
                    {
                        objMailManp = null;
                    }
                    objFileInfo = null;
                }

                #region Hashing and filter

                // Fetching a single attachment skips hashing, filtering and the found event. A
                // null objMail reaching this block throws, the outer catch logs it, and null is
                // returned.
                if (!pIsGetAttachment)
                {

                    objMailManipulator = new MailManipulator();
                    // In Folder Explorer view only m_strFolderPath changes to the file's
                    // directory. Other views put the caller's FolderPath into both folder fields.
                    if (!String.IsNullOrEmpty(this.m_strViewType) && this.m_strViewType.Equals("Folder Explorer"))
                    {
                        objMail.m_strFolderPath = Path.GetDirectoryName(p_strMsgFilePath);
                    }
                    else
                    {
                        objMail.m_strFolderPath = FolderPath;
                        objMail.FolderPath = FolderPath;
                    }
                    objMail.m_objMailID = mailId;
                    // The hash is taken only after the id and folder path have been given their
                    // final values for this call.
                    objMail.MD5 = objMailManipulator.GetMD5Value(objMail);
                    objMailManipulator = null;

                    try
                    {
                        // A FileName that still contains ".msg" is also replaced, so "Report.msg"
                        // read from "...\\Report.msg" becomes "Report".
                        if (string.IsNullOrEmpty(objMail.FileName) || objMail.FileName.Contains(".msg"))
                            objMail.FileName = Path.GetFileNameWithoutExtension(p_strMsgFilePath);
                    }
                    catch (Exception ae)
                    {
                    }
                    // This filter and event step matches the scan overload. Mails the filter
                    // rejects are still returned, just without raising mailFoundHandler.
                    if (null != m_objGetParams && null != m_objGetParams.ObjectFilter && null != objMail)
                    {
                        try
                        {
                            if (null != m_objGetParams && null != m_objGetParams.ObjectFilter && m_objGetParams.ObjectFilter.bIsEmailFilter)
                            {
                                objReader2CommanMethods = new SysReader2CommanMethods();
                                objReader2CommanMethods.applyFilter(ref bIsMDBMail, m_objGetParams, objMail, MailItemType.PST);
                                if (bIsMDBMail)
                                {
                                    if (null != mailFoundHandler & p_RaiseMailFoundEvent)
                                    {
                                        mailFoundHandler(objMail);
                                    }
                                    bMailFound = true;
                                }

                            }
                            else
                            {
                                if (null != mailFoundHandler & p_RaiseMailFoundEvent)
                                {
                                    mailFoundHandler(objMail);
                                }
                                bMailFound = true;
                            }
                        }
                        catch (Exception Err)
                        {
                            this.m_objMSGAnalyserReaderLogger.LogInformation(Err.Message);
                            this.m_objMSGAnalyserReaderLogger.LogInformation(Err.StackTrace);
                        }

                    }
                    else
                    {
                        if (null != mailFoundHandler & p_RaiseMailFoundEvent)
                        {
                            try
                            {
                                mailFoundHandler(objMail);
                            }
                            catch (Exception Err)
                            {
                                this.m_objMSGAnalyserReaderLogger.LogInformation(Err.Message);
                                this.m_objMSGAnalyserReaderLogger.LogInformation(Err.StackTrace);
                            }
                        }
                        bMailFound = true;
                    }
                }
                #endregion
            }
            catch (Exception exc)
            {
                this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", exc.Message);
                this.m_objMSGAnalyserReaderLogger.LogError("MSGReader", "getMailObj", exc.StackTrace);
            }
            finally
            {

                if (bFileData != null)
                    bFileData = null;
                System.GC.Collect();

            }
            this.m_objMSGAnalyserReaderLogger.LogInformation("---out getMailObj");
            // Returns null for date-filtered mails or when both loaders throw. Otherwise it
            // returns the built mail whether or not the filter passed it.
            return objMail;
        }


    }
}
