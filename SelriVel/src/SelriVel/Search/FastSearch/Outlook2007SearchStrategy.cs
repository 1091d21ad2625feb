/*
 * Runs a fast search over Outlook message stores, turns matching mail items into the program's
 * generic message items, and fetches single items and attachments by ID. StartFastSearch resets
 * the shared state and starts one thread per store whose file path is registered. Each thread
 * walks its folder tree depth-first and calls StartSearch for every folder. StartSearch may run a
 * synchronous table pass (ProcessJetQuerry) and may start an asynchronous advanced search, whose
 * results the completion handler converts. Found mail items and the final completion are reported
 * through OnFinish. The passes share m_FolderCountStillToProcess, the search-ID and store-ID
 * dictionaries, the list of running Search objects and the stop flag, and the count returning to
 * zero marks the end of the whole search.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using PrinoVex.ISearch;
using TORTEZA_SysMessaginItems = TORTEZA.SysMessagingItems;
using System.Linq;
using TORTEZA.SysMessagingItems;
using GalneVan;
using System.IO;
using TORTEZA.MailExaminerCommon;
using RalneLio.Tools.OutlookComponent.Classes;

namespace SelriVel.Search.FastSearch
{
    /// <summary>
    /// Implements only the fast-search, item-lookup and attachment parts of SearchStrategy; the
    /// indexing and regular search overrides at the end throw NotSupportedException.
    /// </summary>
    class Outlook2007SearchStrategy : SearchStrategy
    {
        public Outlook2007SearchStrategy()
        {
            // The logger and the converter are created once here and shared by every search thread
            // and event handler of this instance. In this class the Outlook application and
            // namespace fields are assigned in StartSearch and in the reconnect branch of
            // GetItemFromUniqueID, not here.
            m_objLoggerObject = Common.CreateLogger.GetInstance();
            m_objOutlookToSysMessagingItemConverter = new OutlookToSysMessagingItemConverter();
        }

        #region Override Functions

        /// <summary>
        /// Resolves an ID object back to an item: a MailID yields the converted generic message
        /// item, an AttachmentID yields the attachment with its content via GetAttachment, and any
        /// other type yields null. The type tests use exact GetType equality, so an object of a
        /// subclass of either ID type also yields null. The loop exists only for the retry path in
        /// the catch block; every other outcome leaves through the break below.
        /// </summary>
        public override object GetItemFromUniqueID(object p_objectID)
        {
            object f_objResultItem = null;
            MailID p_objMailID = null;
            AttachmentID p_objAttachmentID = null;
            GenericMessageItem p_objMessageItem = null;
            GetParams p_objGetParams = null;
            while (true)
            {
                try
                {
                    // The same exclude-all attachment filter is built in StartFastSearch and in
                    // the completion handler, so a lookup converts a mail with the same attachment
                    // options the search used.
                    p_objGetParams = new GetParams();
                    p_objGetParams.AttachFilter = new AttachFilterOptions();
                    p_objGetParams.AttachFilter.ExcludeAll = true;
                    if (p_objectID.GetType() == typeof(MailID))
                    {
                        p_objMailID = (MailID)p_objectID;
                        if (m_objOutlookToSysMessagingItemConverter != null)
                            f_objResultItem = m_objOutlookToSysMessagingItemConverter.GetSysMessagingGenericItemFromOutlookItem(p_objGetParams, m_objOutlookNamespace.GetItemFromID(p_objMailID.m_strMailID, p_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID), p_objMailID.m_objFolderID);
                    }
                    if (p_objectID.GetType() == typeof(AttachmentID))
                    {
                        p_objAttachmentID = (AttachmentID)p_objectID;
                        if (m_objOutlookToSysMessagingItemConverter != null)
                        {
                            // GetAttachment catches and logs its own failures and returns null, so
                            // those failures never reach the COM catch below and are not retried.
                            f_objResultItem = GetAttachment(p_objAttachmentID);
                        }
                    }
                }
                catch (COMException exc)
                {
                    // For this one COM error code, both COM wrappers are released, a new
                    // application instance and MAPI namespace are stored in the shared fields, and
                    // continue repeats the whole lookup for as long as the same code comes back.
                    // Other COM errors are logged and null is returned, while non-COM exceptions
                    // propagate to the caller.
                    if (exc.ErrorCode == -2147023174)
                    {
                        if (null != m_objOutlookApplication)
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_objOutlookApplication);
                        if (null != m_objOutlookNamespace)
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_objOutlookNamespace);
                        m_objOutlookApplication = new ApplicationClass();
                        m_objOutlookNamespace = m_objOutlookApplication.GetNamespace("Mapi");
                        continue;
                    }
                    else
                        m_objLoggerObject.LogError("Outlook2007SearchStrategy", "GetItemFromUniqueID()", exc.Message + "-STACK TRACE-" + exc.StackTrace);
                }
                finally
                {
                    if (null != p_objMailID)
                        p_objMailID = null;
                    if (null != p_objAttachmentID)
                        p_objAttachmentID = null;
                    if (null != p_objMessageItem)
                        p_objMessageItem = null;
                    if (null != p_objGetParams)
                        p_objGetParams = null;
                }
                // Reached after a successful or logged attempt; the continue in the catch skips
                // it, though the finally block still runs first.
                break;
            }
            return f_objResultItem;
        }

        #region Attachments

        /// <summary>
        /// Copies the name, size and extension from the Outlook attachment. It loads the content by
        /// saving the attachment to a file in the configured destination folder, reading the bytes
        /// back into AsArray and deleting the file. The method owns the passed COM attachment and
        /// releases it in finally on every path. Failures are logged here and rethrown, so
        /// GetAttachment logs them a second time and returns null.
        /// </summary>
        private TORTEZA_SysMessaginItems.Attachment GetSysAttachmentFromOutlookAttachmentObject(Microsoft.Office.Interop.Outlook.Attachment f_objAttachment)
        {
            TORTEZA_SysMessaginItems.Attachment f_objSysMessageAttachment = null;
            try
            {
                f_objSysMessageAttachment = new TORTEZA.SysMessagingItems.Attachment();
                // The destination folder is created on first use, so a missing folder does not
                // make SaveAsFile fail.
                if (!Directory.Exists(Common.m_objFastSearchInputParams.m_strAppDestinationPath))
                    Directory.CreateDirectory(Common.m_objFastSearchInputParams.m_strAppDestinationPath);
                // Example: an attachment named "report.pdf" is saved as
                // "<destination>\report.pdf". Two attachments with the same name reuse the same
                // path, which works for calls made in sequence because on success each file is
                // deleted before this method returns.
                string p_strTempFilePath = Common.m_objFastSearchInputParams.m_strAppDestinationPath + "\\" + GetTempFileNameForAttachment(f_objAttachment.FileName);
                f_objSysMessageAttachment.FileName = f_objAttachment.FileName;
                f_objSysMessageAttachment.FileSize = f_objAttachment.Size;
                // Path.GetExtension keeps the dot, so "report.pdf" gives ".pdf" and a name without
                // an extension gives an empty string.
                f_objSysMessageAttachment.Extension = Path.GetExtension(f_objAttachment.FileName.ToString());
                f_objAttachment.SaveAsFile(p_strTempFilePath);
                // The whole attachment is held in memory as a byte array; on success the file on
                // disk exists only between SaveAsFile and File.Delete.
                f_objSysMessageAttachment.AsArray = File.ReadAllBytes(p_strTempFilePath);
                File.Delete(p_strTempFilePath);
            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", "GetSysAttachmentFromOutlookAttachmentObject()", exc.Message + exc.StackTrace);
                // Rethrowing is what lets GetAttachment see the failure; the finally block still
                // releases the attachment before the exception leaves.
                throw exc;
            }
            finally
            {
                if (!(null == f_objAttachment))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(f_objAttachment);
                }
            }
            return f_objSysMessageAttachment;
        }

        /// <summary>
        /// Reduces an attachment file name to its last path segment, so the temporary file is
        /// written directly inside the destination folder. Example: ..\sub\a.txt becomes a.txt, and
        /// null becomes an empty string. The trimmed check rejects names that are empty, blank or
        /// only dots: " . " trims to "." and then to "", which throws ArgumentException. The
        /// trimming applies only to the check, so "a." is accepted and returned unchanged.
        /// </summary>
        private static string GetTempFileNameForAttachment(string p_strFileName)
        {
            string p_strName = Path.GetFileName(p_strFileName ?? string.Empty);
            if (string.IsNullOrEmpty(p_strName.Trim().Trim('.')))
                throw new ArgumentException("Attachment file name is not a valid file name.");
            return p_strName;
        }

        /// <summary>
        /// Opens the item that owns the attachment and converts one of its attachments. The switch
        /// on m_objItemType picks both the Outlook item interface and the ID class that m_objItemID
        /// is cast to, so the two must agree. A mismatch throws InvalidCastException, which the
        /// catch logs before returning null. Whatever item and attachment wrappers were assigned
        /// are released in finally.
        /// </summary>
        public TORTEZA_SysMessaginItems.Attachment GetAttachment(AttachmentID p_objAttachmentID)
        {
            Microsoft.Office.Interop.Outlook.MailItem p_objMailItem = null;
            Microsoft.Office.Interop.Outlook.AppointmentItem p_objAppointmentItem = null;
            Microsoft.Office.Interop.Outlook.ContactItem p_objContactItem = null;
            Microsoft.Office.Interop.Outlook.JournalItem p_objJournalItem = null;
            Microsoft.Office.Interop.Outlook.TaskItem p_objTaskItem = null;
            Microsoft.Office.Interop.Outlook.Attachment p_objOutlookAttachment = null;
            Microsoft.Office.Interop.Outlook.MeetingItem p_objMeetingItem = null;
            TORTEZA_SysMessaginItems.Attachment p_objSysMessageAttachment = null;
            try
            {
                switch (p_objAttachmentID.m_objItemType)
                {
                    case IPMClassType.Appointment:
                        p_objAppointmentItem = (Microsoft.Office.Interop.Outlook.AppointmentItem)m_objOutlookNamespace.GetItemFromID(((AppointmentID)p_objAttachmentID.m_objItemID).strCalendarID.ToString(), p_objAttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strMailboxID);
                        // m_strAttachmentID is handed to the Attachments indexer as a string, as
                        // in every branch.
                        p_objOutlookAttachment = p_objAppointmentItem.Attachments[p_objAttachmentID.m_strAttachmentID];
                        p_objSysMessageAttachment = GetSysAttachmentFromOutlookAttachmentObject(p_objOutlookAttachment);
                        break;
                    // Meeting requests are looked up through the calendar ID of an AppointmentID
                    // but opened as MeetingItem.
                    case IPMClassType.MeetingRequest:
                        p_objMeetingItem = (Microsoft.Office.Interop.Outlook.MeetingItem)m_objOutlookNamespace.GetItemFromID(((AppointmentID)p_objAttachmentID.m_objItemID).strCalendarID.ToString(), p_objAttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strMailboxID);
                        p_objOutlookAttachment = p_objMeetingItem.Attachments[p_objAttachmentID.m_strAttachmentID];
                        p_objSysMessageAttachment = GetSysAttachmentFromOutlookAttachmentObject(p_objOutlookAttachment);
                        break;
                    case IPMClassType.Contact:
                        p_objContactItem = (Microsoft.Office.Interop.Outlook.ContactItem)m_objOutlookNamespace.GetItemFromID(((ContactID)p_objAttachmentID.m_objItemID).strContactID.ToString(), p_objAttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strMailboxID);
                        p_objOutlookAttachment = p_objContactItem.Attachments[p_objAttachmentID.m_strAttachmentID];
                        p_objSysMessageAttachment = GetSysAttachmentFromOutlookAttachmentObject(p_objOutlookAttachment);
                        break;
                    // Distribution lists, notes below and any item type not listed open nothing
                    // and return null.
                    case IPMClassType.DistributionList:
                        break;
                    case IPMClassType.Journal:
                        p_objJournalItem = (Microsoft.Office.Interop.Outlook.JournalItem)m_objOutlookNamespace.GetItemFromID(((JournalID)p_objAttachmentID.m_objItemID).strJournalID.ToString(), p_objAttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strMailboxID);
                        p_objOutlookAttachment = p_objJournalItem.Attachments[p_objAttachmentID.m_strAttachmentID];
                        p_objSysMessageAttachment = GetSysAttachmentFromOutlookAttachmentObject(p_objOutlookAttachment);
                        break;
                    case IPMClassType.Mail:
                        p_objMailItem = (Microsoft.Office.Interop.Outlook.MailItem)m_objOutlookNamespace.GetItemFromID(((MailID)p_objAttachmentID.m_objItemID).m_strMailID.ToString(), p_objAttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strMailboxID);
                        p_objOutlookAttachment = p_objMailItem.Attachments[p_objAttachmentID.m_strAttachmentID];
                        p_objSysMessageAttachment = GetSysAttachmentFromOutlookAttachmentObject(p_objOutlookAttachment);
                        break;
                    // Positive meeting responses use a MailID and are cast to MailItem, exactly
                    // like the Mail case.
                    case IPMClassType.MeetingResponsePositive:
                        p_objMailItem = (Microsoft.Office.Interop.Outlook.MailItem)m_objOutlookNamespace.GetItemFromID(((MailID)p_objAttachmentID.m_objItemID).m_strMailID.ToString(), p_objAttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strMailboxID);
                        p_objOutlookAttachment = p_objMailItem.Attachments[p_objAttachmentID.m_strAttachmentID];
                        p_objSysMessageAttachment = GetSysAttachmentFromOutlookAttachmentObject(p_objOutlookAttachment);
                        break;
                    case IPMClassType.Note:
                        break;
                    case IPMClassType.Task:
                        p_objTaskItem = (Microsoft.Office.Interop.Outlook.TaskItem)m_objOutlookNamespace.GetItemFromID(((TaskID)p_objAttachmentID.m_objItemID).strTaskID.ToString(), p_objAttachmentID.m_objItemID.m_objFolderID.m_objMailboxId.m_strMailboxID);
                        p_objOutlookAttachment = p_objTaskItem.Attachments[p_objAttachmentID.m_strAttachmentID];
                        p_objSysMessageAttachment = GetSysAttachmentFromOutlookAttachmentObject(p_objOutlookAttachment);
                        break;
                }
            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", "GetAttachment()", exc.Message + exc.StackTrace);
            }
            finally
            {
                if (!(null == p_objMailItem))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objMailItem);
                }
                if (!(null == p_objAppointmentItem))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objAppointmentItem);
                }
                if (!(null == p_objContactItem))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objContactItem);
                }
                if (!(null == p_objJournalItem))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objJournalItem);
                }
                if (!(null == p_objTaskItem))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objTaskItem);
                }
                if (!(null == p_objOutlookAttachment))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objOutlookAttachment);
                }
                if (!(null == p_objMeetingItem))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objMeetingItem);
                }
            }
            return p_objSysMessageAttachment;
        }
        #endregion

        #region Search functionality
        /// <summary>
        /// Function to start search after all mail stores are loaded in shared namespace
        /// </summary>
        public void StartSearch(object p_objThreadStart)
        {
            // Runs one folder's search from a SearchInputInformationParams passed as object. It
            // copies the application and namespace into the shared fields, so each call overwrites
            // them for all threads. The query builder is split into an advanced-search filter and
            // a table filter. The table pass runs first and synchronously; the advanced search is
            // then started and finishes later in the completion handler. The method also settles
            // this folder's share of m_FolderCountStillToProcess when no pass starts.
            object f_objLOck = new object();
            System.Threading.Monitor.TryEnter(f_objLOck);
            string p_strSearchFolder = "";
            Microsoft.Office.Interop.Outlook.Search p_objSearch = null;
            ExplorationFinishEventArgs p_ExplorationFinishEventArgs = null;
            try
            {
                SearchInputInformationParams p_SearchInputInformationParams = (SearchInputInformationParams)p_objThreadStart;
                p_ExplorationFinishEventArgs = new ExplorationFinishEventArgs();
                m_objCurrentSearchStoreID = null;
                m_objOutlookApplication = p_SearchInputInformationParams.m_objOutlookApp;
                m_objOutlookNamespace = p_SearchInputInformationParams.m_objOutlookNamespace;
                // The scope passed to AdvancedSearch is the folder's full path enclosed in single
                // quotes.
                p_strSearchFolder = "'" + p_SearchInputInformationParams.m_objMapiSearchFolder.FullFolderPath + "'";
                m_objCurrentSearchStoreID = p_SearchInputInformationParams.m_strPSTStoreUniqueId;
                string strJetQuerry = null;
                string strSearchQuerry = null;
                ProcessQueryBuilderToFindSearchQuery(p_SearchInputInformationParams.m_objQueryBuilder, out strSearchQuerry, out strJetQuerry);
                // A filter that is empty, or is just "and" after trimming and lowercasing, starts
                // no advanced search; " AND " therefore counts as no filter. This flag and the one
                // for the table pass decide how the outstanding count is settled below.
                bool p_bAdvancedSearch = !string.IsNullOrEmpty(strSearchQuerry) && !strSearchQuerry.Trim().ToLower().Equals("and");
                bool p_bJetPass = false;
                if (!(string.IsNullOrEmpty(strJetQuerry)))
                {
                    try
                    {
                        string p_strReaderId = null;
                        bool p_bHasReader;
                        // Both dictionaries are guarded by the one lock on
                        // m_objDictionarySearchID_StoreId, the same lock that
                        // ProcessFolderForSearchRecursively and the completion handler take when
                        // they touch either of them.
                        lock (m_objDictionarySearchID_StoreId)
                            p_bHasReader = m_objDictionaryStoreId_ReaderID.TryGetValue(p_SearchInputInformationParams.m_objMapiSearchFolder.StoreID, out p_strReaderId);
                        // The table pass runs only when a reader ID was registered for this
                        // folder's store ID; without one, the table filter is ignored.
                        if (p_bHasReader)
                        {
                            Outlook2007SearchStrategy.ThradInfoHolder p_JetThreadInfo = new ThradInfoHolder();
                            p_JetThreadInfo.f_stringJetQuerry = strJetQuerry;
                            p_JetThreadInfo.f_SearchInputInformation = p_SearchInputInformationParams;
                            p_JetThreadInfo.f_ReaderId = p_strReaderId;
                            p_JetThreadInfo.f_GetParams = p_SearchInputInformationParams.m_objGetParams;
                            // Count trace for a folder with both passes:
                            // ProcessFolderForSearchRecursively raised it by 1, the increment
                            // below adds 1 more, ProcessJetQuerry takes 1 off, and the completion
                            // handler takes the last 1 off.
                            p_bJetPass = true;
                            // When an advanced search follows, the table pass holds its own count
                            // so the folder is still outstanding until that search completes.
                            if (p_bAdvancedSearch)
                                Interlocked.Increment(ref m_FolderCountStillToProcess);
                            // Called directly, not on a new thread, so the whole table is read
                            // before the advanced search below is started and before this folder's
                            // children are visited.
                            ProcessJetQuerry(p_JetThreadInfo);
                        }
                    }
                    catch (System.Exception exc)
                    {
                        m_objLoggerObject.LogError("Outlook2007SearchStrategy", " StartFastSearch()", exc.Message + "-STACK TRACE-" + exc.StackTrace);
                    }
                }
                if (!(string.IsNullOrEmpty(strSearchQuerry)))
                {
                    if (!strSearchQuerry.Trim().ToLower().Equals("and"))
                    {
                        try
                        {
                            // Subfolders are not searched by AdvancedSearch (the third argument is
                            // false) because the recursion starts a separate search for each
                            // subfolder. The Tag is the folder's fresh GUID, which the completion
                            // handler looks up in m_objDictionarySearchID_StoreId to find the
                            // store and reader. The Search object stays in the list until its
                            // completion removes it.
                            p_objSearch = (Microsoft.Office.Interop.Outlook.Search)m_objOutlookApplication.AdvancedSearch(p_strSearchFolder, strSearchQuerry, false, p_SearchInputInformationParams.m_objSearchObjectUniqueID);
                            lock (m_objArrayListSearchOjects)
                                m_objArrayListSearchOjects.Add(p_objSearch);
                        }
                        catch (System.Exception exc)
                        {
                            m_objLoggerObject.LogError("Outlook2007SearchStrategy", " StartFastSearch()", exc.Message + "-STACK TRACE-" + exc.StackTrace + "Unable To Search Folder" + p_strSearchFolder + "\n");
                            // A search that fails to start never reaches the completion handler,
                            // so its count is taken off here; this decrement does not test for
                            // zero and raises no completion event itself.
                            Interlocked.Decrement(ref m_FolderCountStillToProcess);
                        }
                    }
                }
                // A folder for which no pass starts never lowers the count elsewhere, so it is
                // taken off the outstanding count here.
                if (!p_bAdvancedSearch && !p_bJetPass)
                {
                    long p_lStillToProcess = Interlocked.Decrement(ref m_FolderCountStillToProcess);
                    // Fewer than 20 outstanding folders releases a walking thread that was held at
                    // 50 in ProcessFolderForSearchRecursively.
                    if (p_lStillToProcess < 20)
                        m_StopMainResetEvent.Set();
                    // The test is true for zero or below, so the folder that brings the count to
                    // zero reports the end of the whole search.
                    if (!(p_lStillToProcess > 0))
                    {
                        p_ExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                        p_ExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                        OnFinish(p_ExplorationFinishEventArgs);
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Any failure here, such as a bad cast of the parameters or an error while
                // splitting the query, marks the filters as wrong and reports completion at once,
                // whatever the count says.
                if (!(m_objWrongFilteres))
                {
                    m_objWrongFilteres = true;
                }
                p_ExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                p_ExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                OnFinish(p_ExplorationFinishEventArgs);
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", " StartFastSearch()", exc.Message + "-STACK TRACE-" + exc.StackTrace);
            }
            finally
            {
                System.Threading.Monitor.Exit(f_objLOck);
            }
        }

        /// <summary>
        /// Carries the table filter, the folder's search parameters and the reader ID to
        /// ProcessJetQuerry, which casts the object fields back and calls ToString on the query and
        /// the reader ID.
        /// </summary>
        private class ThradInfoHolder
        {
            public object f_stringJetQuerry;
            public object f_SearchInputInformation;
            public object f_ReaderId;
            public GetParams f_GetParams;
        }

        /// <summary>
        /// Function to process the first query received to JET ENGINE
        /// </summary>
        private void ProcessJetQuerry(object f_objThreadInfo)
        {
            #region Variables Actual
            // Reads the folder's contents as an Outlook Table filtered by the table query. For
            // each row, the first column is used as the entry ID to open the item from the
            // folder's store. Only mail items are converted, with a FolderID built from the reader
            // ID, store ID and folder entry ID, and only those with at least one attachment are
            // reported through OnFinish. After the table ends, the folder is taken off the
            // outstanding count once, and a count of zero reports the end of the search.
            string p_strMethodName = "ProcessJetQuerry";
            string p_strJetQuerry = string.Empty;
            SearchInputInformationParams informationParams = null;
            string f_strReader = null;
            ExplorationFinishEventArgs p_objExplorationFinishEventArgs = null;
            TORTEZA_SysMessaginItems.GenericMessageItem f_objGenericMessageItem = null;
            TORTEZA_SysMessaginItems.FolderID f_FolderId = null; ;
            object objItem = null;
            Microsoft.Office.Interop.Outlook.Table p_objItemTable = null;
            bool p_bFolderCounted = false;
            object f_ObjLockForProcessJetQuerry = new object();
            System.Threading.Monitor.TryEnter(f_ObjLockForProcessJetQuerry);
            #endregion
            try
            {
                #region Variable Initialization
                // A null holder does nothing at all and leaves the outstanding count untouched.
                if (!(null == f_objThreadInfo))
                {
                    p_strJetQuerry = ((Outlook2007SearchStrategy.ThradInfoHolder)(f_objThreadInfo)).f_stringJetQuerry.ToString();
                    informationParams = (SearchInputInformationParams)((Outlook2007SearchStrategy.ThradInfoHolder)(f_objThreadInfo)).f_SearchInputInformation;
                    f_strReader = ((Outlook2007SearchStrategy.ThradInfoHolder)f_objThreadInfo).f_ReaderId.ToString();
                    p_objExplorationFinishEventArgs = new ExplorationFinishEventArgs();
                    #endregion

                    // A stopped search calls StopSearch and reports completion, then returns
                    // without lowering the count.
                    if (m_objSearchStopped)
                    {
                        StopSearch();
                        p_objExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                        p_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                        OnFinish(p_objExplorationFinishEventArgs);
                        return;
                    }

                    f_FolderId = null;
                    p_objItemTable = null;
                    f_FolderId = new TORTEZA_SysMessaginItems.FolderID(f_strReader, informationParams.m_objMapiSearchFolder.StoreID.ToString(), informationParams.m_objMapiSearchFolder.EntryID.ToString());
                    try
                    {
                        // olUserItems limits the table to the folder's ordinary items, leaving out
                        // its hidden items.
                        p_objItemTable = informationParams.m_objMapiSearchFolder.GetTable(p_strJetQuerry, Microsoft.Office.Interop.Outlook.OlTableContents.olUserItems);
                    }
                    catch (System.Runtime.InteropServices.COMException exc)
                    {
                        // When GetTable fails, completion is reported here, the table stays null
                        // so the row loop is skipped, and the count is still lowered below.
                        m_objLoggerObject.LogError("Outlook2007SearchStrategy", p_strMethodName, exc.Message + "-STACK TRACE-" + exc.StackTrace);
                        p_objExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                        p_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                        OnFinish(p_objExplorationFinishEventArgs);
                    }


                    while (null != p_objItemTable && !(p_objItemTable.EndOfTable))
                    {
                        try
                        {
                            if (m_objSearchStopped)
                            {
                                StopSearch();
                                p_objExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                                p_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                                OnFinish(p_objExplorationFinishEventArgs);
                                break;
                            }
                            // GetNextRow moves the cursor forward, which eventually makes
                            // EndOfTable true; the Row indexer is 1-based, so index 1 is the first
                            // column.
                            Microsoft.Office.Interop.Outlook.Row f_objItemRow = p_objItemTable.GetNextRow();
                            try
                            {
                                object p_objFoundItem = m_objOutlookNamespace.GetItemFromID(f_objItemRow[1].ToString(), informationParams.m_objMapiSearchFolder.StoreID);
                                // Items that are not MailItem, and rows whose item cannot be
                                // opened, are skipped by continue, which goes straight to the next
                                // EndOfTable check.
                                if (p_objFoundItem is MailItem)
                                {
                                    objItem = (MailItem)p_objFoundItem;
                                }
                                else
                                    continue;
                            }
                            catch (System.Exception exc)
                            {
                                continue;
                            }
                            if (objItem != null)
                            {
                                f_objGenericMessageItem = m_objOutlookToSysMessagingItemConverter.GetSysMessagingGenericItemFromOutlookItem(informationParams.m_objGetParams, objItem, f_FolderId);
                                // Mail without attachments is dropped here, so this pass yields
                                // only mails that carry attachments; the attachment count comes
                                // from the item converted with the search's GetParams.
                                if (f_objGenericMessageItem.Attachments.Count > 0)
                                {
                                    p_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = f_objGenericMessageItem;
                                    // The same event args object is reused for every row and for
                                    // the completion report, so each OnFinish call sees only the
                                    // item set just before it.
                                    OnFinish(p_objExplorationFinishEventArgs);
                                }

                                if (null != objItem)
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objItem);
                            }
                        }
                        catch (COMException exc)
                        {
                            m_objLoggerObject.LogError("Outlook2007SearchStrategy", p_strMethodName, exc.Message + "-STACK TRACE-" + exc.StackTrace);
                            continue;
                        }
                    }
                    // Set before the decrement so the outer catch does not lower the count a
                    // second time if anything after this point throws.
                    p_bFolderCounted = true;
                    // Example: with both passes started, this decrement takes the count from 2 to
                    // 1 and reports nothing, so only the completion handler's decrement can then
                    // reach zero.
                    if (Interlocked.Decrement(ref m_FolderCountStillToProcess) == 0)
                    {
                        p_objExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                        p_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                        OnFinish(p_objExplorationFinishEventArgs);
                    }
                }
            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", p_strMethodName, exc.Message + "-STACK TRACE-" + exc.StackTrace);
                // A failure before the table was finished still takes this folder's table-pass
                // share off the count, and reports the end if that share was the last one.
                if (!p_bFolderCounted && Interlocked.Decrement(ref m_FolderCountStillToProcess) == 0)
                {
                    ExplorationFinishEventArgs p_objEndArgs = new ExplorationFinishEventArgs();
                    p_objEndArgs.SEARCH_COMPLETED = true;
                    p_objEndArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                    OnFinish(p_objEndArgs);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(f_ObjLockForProcessJetQuerry);
                if (null != p_strJetQuerry)
                    p_strJetQuerry = null;
                if (null != informationParams)
                    informationParams = null;
                if (null != f_strReader)
                    f_strReader = null;
                if (null != p_objExplorationFinishEventArgs)
                    p_objExplorationFinishEventArgs = null;
                if (null != f_objGenericMessageItem)
                    f_objGenericMessageItem = null;
                if (null != f_FolderId)
                    f_FolderId = null;
                if (null != objItem)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objItem);
                if (null != p_objItemTable)
                    p_objItemTable = null;
            }
        }

        /// <summary>
        /// Carries everything one store thread needs to StartProcessingForSearchInThread; the
        /// fields are typed object and are cast back there.
        /// </summary>
        private class ThradSearchInfoHolder
        {
            public object f_objOutlookApp;
            public object f_objOutlookNamespace;
            public object f_objQueryBuilder;
            public object f_ReaderId_FilePath;
            public object f_objGetparams;
            public object f_objStore;
        }

        /// <summary>
        /// Starts the whole fast search and returns once the store threads have been started, not
        /// when the search ends; the end arrives later through OnFinish with SEARCH_COMPLETED set.
        /// The application and namespace are passed by ref because the reconnect path replaces
        /// them, and the caller then holds the new instances.
        /// </summary>
        public override void StartFastSearch(ref Microsoft.Office.Interop.Outlook.Application p_objOutlookApp, ref Microsoft.Office.Interop.Outlook.NameSpace p_objOutlookNamespace, QueryBuilderClass p_objQueryBuilder, Dictionary<string, string> m_ReaderId_FilePath)
        {
            GetParams p_objGetParams = null;
            while (true)
            {
                try
                {
                    object p_objLock = new object();
                    // Resetting the wait handle means a walking thread that reaches 50 outstanding
                    // folders blocks until a finishing pass sets it again.
                    m_StopMainResetEvent.Reset();
                    // The dictionaries and the search list are emptied so that the completion
                    // handler ignores searches whose Tag came from an earlier run.
                    m_objDictionarySearchID_StoreId.Clear();
                    m_objDictionaryStoreId_ReaderID.Clear();
                    m_objArrayListSearchOjects.Clear();
                    m_objSearchStopped = false;
                    m_objWrongFilteres = false;
                    // The count must start at zero here, since each folder raises it by one and
                    // the end is reported when it falls back to zero.
                    m_FolderCountStillToProcess = 0;
                    // One GetParams object is shared by every store thread and every folder search
                    // of this run.
                    p_objGetParams = new GetParams();
                    p_objGetParams.AttachFilter = new AttachFilterOptions();
                    p_objGetParams.AttachFilter.ExcludeAll = true;
                    lock (p_objLock)
                    {
                        foreach (Microsoft.Office.Interop.Outlook.Store p_objStore in p_objOutlookNamespace.Stores)
                        {
                            #region Sub Thread to process Stores
                            // ContainsValue scans the values with ordinal, case-sensitive string
                            // comparison, so a store is searched only if its FilePath matches a
                            // registered path exactly.
                            if ((m_ReaderId_FilePath.ContainsValue(p_objStore.FilePath)))
                            {// exclude OST and RECOVERED PST Stores
                                Outlook2007SearchStrategy.ThradSearchInfoHolder f_objThreadInfo = new ThradSearchInfoHolder();
                                f_objThreadInfo.f_objOutlookApp = p_objOutlookApp;
                                f_objThreadInfo.f_objOutlookNamespace = p_objOutlookNamespace;
                                f_objThreadInfo.f_objQueryBuilder = p_objQueryBuilder;
                                f_objThreadInfo.f_objStore = p_objStore;
                                f_objThreadInfo.f_ReaderId_FilePath = m_ReaderId_FilePath;
                                f_objThreadInfo.f_objGetparams = p_objGetParams;
                                // Each matching store gets its own new thread; these threads are
                                // not marked as background, so they keep the process alive until
                                // their walk ends.
                                Thread p_objProcessingThread = new Thread(new ParameterizedThreadStart(StartProcessingForSearchInThread));
                                p_objProcessingThread.Start(f_objThreadInfo);
                            }
                            #endregion
                        }
                    }
                }
                catch (System.Runtime.InteropServices.COMException exc)
                {
                    // This is the same COM error code as in GetItemFromUniqueID. The connection is
                    // rebuilt through the ref parameters and, on success, the loop resets the
                    // shared state and starts the stores again; if rebuilding fails, the error is
                    // logged and the method ends.
                    if (exc.ErrorCode == -2147023174)
                    {
                        if (RPCServerNotAvailableTryConnectingAgain(ref p_objOutlookApp, ref p_objOutlookNamespace, m_ReaderId_FilePath))
                        {
                            continue;
                        }
                        else
                        {
                            m_objLoggerObject.LogError("Outlook2007SearchStrategy", "StartFastSearch", exc.Message + "-STACK TRACE-" + exc.StackTrace);
                        }
                    }
                    else
                    {
                        m_objLoggerObject.LogError("Outlook2007SearchStrategy", "StartFastSearch", exc.Message + "-STACK TRACE-" + exc.StackTrace);
                    }
                }
                catch (System.Exception exc)
                {
                    m_objLoggerObject.LogError("Outlook2007SearchStrategy", "StartFastSearch", exc.Message + "-STACK TRACE-" + exc.StackTrace);
                    // A wrapper detached from its COM object is recognized by its exact message
                    // text and handled like the connection error above; if reconnecting fails or
                    // the message differs, the loop ends after logging.
                    if (exc.Message.Equals("COM object that has been separated from its underlying RCW cannot be used."))
                    {
                        if (RPCServerNotAvailableTryConnectingAgain(ref p_objOutlookApp, ref p_objOutlookNamespace, m_ReaderId_FilePath))
                        {
                            continue;
                        }
                    }
                }
                finally
                {
                    p_objGetParams = null;
                }
                break;
            }
        }

        /// <summary>
        /// Thread entry for one store. It unpacks the holder, stops early if a stop was requested,
        /// and walks the store from its root folder. Exceptions are caught and logged here because
        /// an unhandled exception on a thread would end the whole process.
        /// </summary>
        private void StartProcessingForSearchInThread(object p_objThreadInfoHolder)
        {
            #region Variables Actual
            Outlook2007SearchStrategy.ThradSearchInfoHolder f_objThreadInformationHolder = null;
            #endregion
            try
            {
                #region Variables Initialization
                f_objThreadInformationHolder = (Outlook2007SearchStrategy.ThradSearchInfoHolder)p_objThreadInfoHolder;
                #endregion
                if (m_objSearchStopped)
                    return;

                ProcessFolderForSearchRecursively((Microsoft.Office.Interop.Outlook.Application)(f_objThreadInformationHolder.f_objOutlookApp), (Microsoft.Office.Interop.Outlook.NameSpace)(f_objThreadInformationHolder.f_objOutlookNamespace), (QueryBuilderClass)(f_objThreadInformationHolder.f_objQueryBuilder), (Dictionary<string, string>)(f_objThreadInformationHolder.f_ReaderId_FilePath), (GetParams)f_objThreadInformationHolder.f_objGetparams, (Microsoft.Office.Interop.Outlook.Store)f_objThreadInformationHolder.f_objStore, ((Microsoft.Office.Interop.Outlook.Store)f_objThreadInformationHolder.f_objStore).GetRootFolder());
            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", "StartProcessingForSearchInThread", exc.Message + "-STACK TRACE-" + exc.StackTrace);
            }
            finally
            {
                if (null != f_objThreadInformationHolder)
                    f_objThreadInformationHolder = null;
            }
        }

        /// <summary>
        /// Visits each folder before its children (depth-first, pre-order). For each folder it
        /// builds fresh search parameters with a new GUID as search ID, registers search ID to
        /// store ID and store ID to reader ID, raises the outstanding count, waits if too many
        /// folders are outstanding, and runs StartSearch. Each child is then handled by a recursive
        /// call on the same thread, with the stop flag checked before each one.
        /// </summary>
        private void ProcessFolderForSearchRecursively(Microsoft.Office.Interop.Outlook.Application p_objOutlookApp, Microsoft.Office.Interop.Outlook.NameSpace p_objOutlookNamespace, QueryBuilderClass p_objQueryBuilder, Dictionary<string, string> m_ReaderId_FilePath, GetParams f_objGetparams, Microsoft.Office.Interop.Outlook.Store f_objStore, Microsoft.Office.Interop.Outlook.MAPIFolder f_objSearchFolder)
        {
            object f_objLock = new object();
            System.Threading.Monitor.TryEnter(f_objLock);
            SearchInputInformationParams p_objSearchInputInformationParams = null;
            string p_strReaderId = null;
            ExplorationFinishEventArgs f_objExplorationFinishEventArgs = null;
            try
            {
                // A null folder returns before the count is raised, so it has no effect on the end
                // of the search.
                if ((null == f_objSearchFolder))
                    return;
                if (m_objSearchStopped)
                {
                    f_objExplorationFinishEventArgs = new ExplorationFinishEventArgs();
                    StopSearch();
                    f_objExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                    f_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                    OnFinish(f_objExplorationFinishEventArgs);
                    return;
                }
                p_objSearchInputInformationParams = new SearchInputInformationParams();
                p_objSearchInputInformationParams.m_objOutlookApp = p_objOutlookApp;
                p_objSearchInputInformationParams.m_objOutlookNamespace = p_objOutlookNamespace;
                p_objSearchInputInformationParams.m_objQueryBuilder = p_objQueryBuilder;
                // The new GUID per folder becomes the Tag of that folder's advanced search and the
                // key that ties its completion back to the store.
                p_objSearchInputInformationParams.m_objSearchObjectUniqueID = Guid.NewGuid().ToString();
                p_objSearchInputInformationParams.m_objGetParams = f_objGetparams;
                p_objSearchInputInformationParams.m_objMapiSearchFolder = f_objSearchFolder;
                p_objSearchInputInformationParams.m_strPSTStoreUniqueId = ((Microsoft.Office.Interop.Outlook.Store)f_objStore).StoreID.ToString();
                // Search IDs are unique per folder, while the store ID entry is added only once
                // per store, so the first reader ID found for a store is the one that all later
                // lookups get.
                lock (m_objDictionarySearchID_StoreId)
                {
                    if (!m_objDictionarySearchID_StoreId.ContainsKey(p_objSearchInputInformationParams.m_objSearchObjectUniqueID))
                        m_objDictionarySearchID_StoreId.Add(p_objSearchInputInformationParams.m_objSearchObjectUniqueID, p_objSearchInputInformationParams.m_strPSTStoreUniqueId);
                    Common.TryGetKey(m_ReaderId_FilePath, ((Microsoft.Office.Interop.Outlook.Store)f_objStore).FilePath, out p_strReaderId);
                    if (!(m_objDictionaryStoreId_ReaderID.ContainsKey(p_objSearchInputInformationParams.m_strPSTStoreUniqueId)))
                        m_objDictionaryStoreId_ReaderID.Add(p_objSearchInputInformationParams.m_strPSTStoreUniqueId, p_strReaderId);
                }
                // Every folder adds one to the outstanding count before its search starts. The
                // count goes down when the last pass of that folder finishes, when starting the
                // advanced search fails, or when no pass starts. When it returns to zero, the end
                // of the whole search is reported.
                Interlocked.Increment(ref m_FolderCountStillToProcess);
                // Example: with 50 folders outstanding, this thread blocks on
                // m_StopMainResetEvent; once passes finish and a finishing pass sees fewer than
                // 20, that pass sets the event and the walk resumes.
                if (m_FolderCountStillToProcess >= 50)
                {
                    m_StopMainResetEvent.WaitOne();
                }
                // Search Folder
                StartSearch(p_objSearchInputInformationParams);

                // A folder without subfolders ends here; otherwise each child gets its own search
                // through the recursive call.
                if (0 == f_objSearchFolder.Folders.Count)
                    return;
                foreach (Microsoft.Office.Interop.Outlook.MAPIFolder p_objMapiFolder in f_objSearchFolder.Folders)
                {
                    if (m_objSearchStopped)
                    {
                        f_objExplorationFinishEventArgs = new ExplorationFinishEventArgs();
                        StopSearch();
                        f_objExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                        f_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                        OnFinish(f_objExplorationFinishEventArgs);
                        // A stop ends the walk of the remaining siblings, and completion is
                        // reported for this level.
                        break;
                    }
                    ProcessFolderForSearchRecursively(p_objOutlookApp, p_objOutlookNamespace, p_objQueryBuilder, m_ReaderId_FilePath, f_objGetparams, f_objStore, p_objMapiFolder);
                }
            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", "ProcessFolderForSearchRecursively", exc.Message + "-STACK TRACE-" + exc.StackTrace);
            }
            finally
            {
                System.Threading.Monitor.Exit(f_objLock);
                if (null != p_objSearchInputInformationParams)
                    p_objSearchInputInformationParams = null;
                if (null != p_strReaderId)
                    p_strReaderId = null;
                if (null != f_objExplorationFinishEventArgs)
                    f_objExplorationFinishEventArgs = null;
            }
        }

        /// <summary>
        /// Rebuilds the Outlook connection in place. It releases the old application and namespace,
        /// creates a new application and MAPI namespace, calls RegisterSerachEvents on the new
        /// application, and adds every registered store file back with AddStore. Returns true only
        /// when all steps succeed. On failure it logs and returns false, and the ref parameters may
        /// be left null or pointing at partly set-up new instances.
        /// </summary>
        private bool RPCServerNotAvailableTryConnectingAgain(ref Microsoft.Office.Interop.Outlook.Application p_objApp, ref Microsoft.Office.Interop.Outlook.NameSpace p_objNamespace, Dictionary<string, string> m_ReaderId_FilePath)
        {
            bool p_bReturn = false;
            try
            {
                if (null != p_objApp)
                    Marshal.ReleaseComObject(p_objApp);
                if (null != p_objNamespace)
                    Marshal.ReleaseComObject(p_objNamespace);
                p_objApp = null;
                p_objNamespace = null;
                p_objApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                p_objNamespace = p_objApp.GetNamespace("Mapi");
                RegisterSerachEvents(p_objApp);
                foreach (string p_strPstPath in m_ReaderId_FilePath.Values)
                {
                    p_objNamespace.AddStore(p_strPstPath);
                }
                p_bReturn = true;
            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", "RPCServerNotAvailableTryConnectingAgain()", exc.Message + exc.StackTrace);
            }
            return p_bReturn;
        }

        #region Event Handler
        /// <summary>
        /// Sets the shared stop flag. The folder walk and the table pass then call StopSearch and
        /// report completion, and the result loop in the completion handler stops reading.
        /// </summary>
        private void f_objOutlookApplication_AdvancedSearchStopped(Microsoft.Office.Interop.Outlook.Search SearchObject)
        {
            try
            {
                m_objSearchStopped = true;
            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", "f_objOutlookApplication_AdvancedSearchStopped()", exc.Message + "-STACK TRACE-" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Handles a finished advanced search. Searches whose Tag was not registered by
        /// ProcessFolderForSearchRecursively since the last StartFastSearch are ignored entirely.
        /// For its own search, the handler finds the store and reader IDs, takes the folder off the
        /// outstanding count, drops the Search from the running list, and reports each MailItem in
        /// the results through OnFinish. If its decrement brought the count to zero, it then
        /// reports the end of the whole search.
        /// </summary>
        private void f_objOutlookApplication_AdvancedSearchComplete(Microsoft.Office.Interop.Outlook.Search SearchObject)
        {
            object f_objLock = new object();
            Microsoft.Office.Interop.Outlook.Search p_objFilteredSearch = null;
            Microsoft.Office.Interop.Outlook.Results p_objSearchResult = null;
            object p_objItemFound = null;
            ExplorationFinishEventArgs p_objExplorationFinishEventArgs = null;
            string p_strStoreId = null;
            string p_strReaderId = null;

            GetParams p_objGetParams = null;
            System.Threading.Monitor.Enter(f_objLock);
            try
            {
                // A stop reports completion but does not return; the result loop further down
                // checks the flag again and stops reading.
                if (m_objSearchStopped)
                {
                    p_objExplorationFinishEventArgs = new ExplorationFinishEventArgs();
                    p_objExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                    p_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                    OnFinish(p_objExplorationFinishEventArgs);
                }
                p_objGetParams = new GetParams();
                p_objGetParams.AttachFilter = new AttachFilterOptions();
                p_objGetParams.AttachFilter.ExcludeAll = true;
                p_objFilteredSearch = SearchObject;
                bool p_bOwnSearch;
                lock (m_objDictionarySearchID_StoreId)
                    p_bOwnSearch = m_objDictionarySearchID_StoreId.ContainsKey(p_objFilteredSearch.Tag);
                if (p_bOwnSearch)
                {
                    lock (m_objDictionarySearchID_StoreId)
                    {
                        if (!(string.IsNullOrEmpty(p_objFilteredSearch.Tag)))
                            m_objDictionarySearchID_StoreId.TryGetValue(p_objFilteredSearch.Tag, out p_strStoreId);
                        if (!(string.IsNullOrEmpty(p_strStoreId)))
                            m_objDictionaryStoreId_ReaderID.TryGetValue(p_strStoreId, out p_strReaderId);
                    }
                    p_objSearchResult = p_objFilteredSearch.Results;
                    // The decremented value is kept so that the end-of-search test uses this
                    // handler's own step. Example: with 2 outstanding it returns 1, so this folder
                    // is not the last one, even if another pass lowers the field to 0 meanwhile.
                    long p_lStillToProcess = Interlocked.Decrement(ref m_FolderCountStillToProcess);
                    lock (m_objArrayListSearchOjects)
                        RemoveSearchObjectFromArrayList(ref m_objArrayListSearchOjects, p_objFilteredSearch);
                    #region FIRST LOOP
                    // Reading Count is retried on this one COM error code with 100 ms pauses. The
                    // first read plus three retries make at most four attempts and 400 ms of
                    // sleeping. Any other COM error, or a fourth failure, leaves the loop.
                    int i = 0;
                    int p_iResultCount;
                    while (true)
                    {
                        try
                        {
                            p_iResultCount = p_objSearchResult.Count;
                            break;
                        }
                        catch (System.Runtime.InteropServices.COMException exc)
                        {
                            if (exc.ErrorCode == -2147219432)
                            {
                                i++;
                                Thread.Sleep(100);
                                if (i <= 3)
                                {
                                    continue;
                                }
                                else break;
                            }
                            else break;
                        }
                    }
                    #endregion

                    #region SECOND LOOP
                    if (p_objSearchResult.Count > 0)
                    {
                        string p_Version = m_objOutlookApplication.Version;
                        int p_iMajorVersion;
                        string[] p_strsplitVerion = p_Version.Split('.');
                        // The major part is the text before the first dot of the application's
                        // Version string; results are read only when it is 10 or more.
                        p_iMajorVersion = System.Convert.ToInt32(p_strsplitVerion[0]);
                        if (p_iMajorVersion >= 10)
                        {
                            // Results is indexed from 1 through Count inclusive; an item that
                            // fails to load is treated as null and skipped.
                            for (int p_iResults = 1; !(p_iResults > p_objSearchResult.Count); p_iResults = p_iResults + 1)
                            {
                                if (m_objSearchStopped)
                                {
                                    break;
                                }
                                try
                                {
                                    p_objItemFound = p_objSearchResult[p_iResults];
                                }
                                catch (System.Runtime.InteropServices.COMException exc)
                                {
                                    p_objItemFound = null;
                                }

                                if (null != p_objItemFound)
                                {
                                    p_objExplorationFinishEventArgs = null;
                                    // Only MailItem results are converted, with the folder ID
                                    // derived from the item and the reader ID found for this
                                    // search's store. Every loaded item, mail or not, is released
                                    // right after use.
                                    if (p_objItemFound is Microsoft.Office.Interop.Outlook.MailItem)
                                    {
                                        p_objExplorationFinishEventArgs = new ExplorationFinishEventArgs();
                                        TORTEZA_SysMessaginItems.FolderID f_FolderID = m_objOutlookToSysMessagingItemConverter.GetFolderIDFromOutlookItem(p_objItemFound, p_strReaderId);
                                        p_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = m_objOutlookToSysMessagingItemConverter.GetSysMessagingGenericItemFromOutlookItem(p_objGetParams, p_objItemFound, f_FolderID);
                                        OnFinish(p_objExplorationFinishEventArgs);
                                    }
                                } if (null != p_objItemFound) System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objItemFound);
                            }
                        }
                    }

                    #region Raise Event if the result folder is the last one to complete
                    // Reads the live field to release a throttled walking thread, while the end
                    // test below uses the value captured at the decrement.
                    if (m_FolderCountStillToProcess < 20)
                    {
                        m_StopMainResetEvent.Set();
                    }
                    if (!(p_lStillToProcess > 0))
                    {
                        p_objExplorationFinishEventArgs = new ExplorationFinishEventArgs();
                        p_objExplorationFinishEventArgs.SEARCH_COMPLETED = true;
                        p_objExplorationFinishEventArgs.GENERIC_SYS_MESSEGING_ITEM = null;
                        OnFinish(p_objExplorationFinishEventArgs);
                    }
                    #endregion
                    #endregion
                }

            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", "f_objOutlookApplication_AdvancedSearchStopped()", exc.Message + "-STACK TRACE-" + exc.StackTrace);
            }
            finally
            {
                // The Results and Search wrappers are released here, including when an exception
                // was logged.
                System.Threading.Monitor.Exit(f_objLock);
                #region Release Outlook Objects
                if (p_objItemFound != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objItemFound);
                if (null != p_objSearchResult)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objSearchResult);
                if (null != p_objFilteredSearch)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(p_objFilteredSearch);
                if (null != p_objExplorationFinishEventArgs)
                    p_objExplorationFinishEventArgs = null;
                if (null != p_strStoreId)
                    p_strStoreId = null;
                if (null != p_strReaderId)
                    p_strReaderId = null;
                if (null != p_objGetParams)
                    p_objGetParams = null;
                #endregion

            }
        }

        /// <summary>
        /// Removes every Search in the list whose Tag equals the given one, so duplicates are all
        /// removed. It iterates a shallow clone because removing from the list being enumerated
        /// would throw. The caller holds the lock on the list. A Search with a null Tag makes
        /// Equals throw, which is logged and ends the removal at that point.
        /// </summary>
        private void RemoveSearchObjectFromArrayList(ref System.Collections.ArrayList m_objArrayListSearchOjects, Microsoft.Office.Interop.Outlook.Search p_SearchObjectForCheck)
        {
            ArrayList p_objRemoveTempArray = null;
            try
            {
                p_objRemoveTempArray = (ArrayList)m_objArrayListSearchOjects.Clone();
                foreach (Microsoft.Office.Interop.Outlook.Search p_objseaerch in p_objRemoveTempArray)
                {
                    if ((p_objseaerch.Tag.Equals(p_SearchObjectForCheck.Tag)))
                    {
                        m_objArrayListSearchOjects.Remove(p_objseaerch);
                    }
                }
            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", "RemoveSearchObjectFromArrayList()", exc.Message + "-STACK TRACE-" + exc.StackTrace);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Reports the search as complete when no Search objects remain in the running list; it
        /// reads the count without taking the list's lock.
        /// </summary>
        private bool CheckSearchStatus()
        {
            bool p_bSearchCompleted = true;
            try
            {
                if (m_objArrayListSearchOjects.Count > 0)
                {
                    p_bSearchCompleted = false;
                }

            }
            catch (System.Exception exc)
            {
                m_objLoggerObject.LogError("Outlook2007SearchStrategy", "CheckSearchStatus()", exc.Message + "-STACK TRACE-" + exc.StackTrace);
            }
            return p_bSearchCompleted;
        }
        #endregion
        #endregion

        #region Dummy Overrides
        /// <summary>
        /// These base-strategy members are not supported here, and calling any of them throws
        /// NotSupportedException, so this strategy serves only fast search and item lookup.
        /// </summary>
        public override void Index(IndexParams p_IndexParams)
        {
            throw new NotSupportedException();
        }

        public override string GetHighlightedToken(string Body, ISearch.MessagingItemType ItemType)
        {
            throw new NotSupportedException();
        }

        public override List<ISearch.Result> GetResult(GetResultsParams p_GetResultParams)
        {
            throw new NotSupportedException();
        }

        public override void ResetSearch()
        {
            throw new NotSupportedException();
        }

        public override SearchReturnTypeParams Search(SearchParams p_SearchParams)
        {
            throw new NotSupportedException();
        }
        #endregion
        #endregion
    }
}
