/*
 * Builds Outlook search filter strings from UI filters and runs folder searches through the
 * Outlook interop API, reporting the end of a search through the Finish event. SearchStrategy is
 * the abstract base. It holds the Outlook application and namespace, the list of live Search
 * objects and the stop flags. It turns a QueryBuilderClass into one DASL string and one JET
 * string, and StopSearch halts every listed search before raising Finish.
 * Outlook2003SearchStrategy overrides StartFastSearch to let the user pick a folder and then raise
 * Finish, and has a handler that walks a completed advanced search's results. The indexing and
 * result members of ISearch throw NotSupportedException.
 */
namespace SelriVel.Search.FastSearch
{
    using Microsoft.Office.Interop.Outlook;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using PrinoVex.ISearch;
    using System.Runtime.CompilerServices;
    using Logger;
    using RalneLio.Tools.OutlookComponent.Classes;

    /// <summary>
    /// Concrete strategies override StartFastSearch and the ISearch members, while stopping, query
    /// building and event raising live here. The static fields are shared by every instance of
    /// every subclass.
    /// </summary>
    public abstract class SearchStrategy : ISearch
    {
        internal OutlookToSysMessagingItemConverter m_objOutlookToSysMessagingItemConverter;
        /// <summary>
        /// Static; Outlook2003SearchStrategy declares its own logger with the same name, which
        /// hides this one inside that class.
        /// </summary>
        internal static ExceptionLogger m_objLoggerObject = null;
        /// <summary>
        /// Set by StopSearch both when stopping succeeds and when it fails; volatile so a thread
        /// polling it sees the write without taking a lock.
        /// </summary>
        internal volatile bool m_objSearchStopped;
        /// <summary>
        /// Static, so one count is shared across all strategy instances; StopSearch resets it to
        /// zero.
        /// </summary>
        internal static int m_FolderCountStillToProcess = 0;
        internal volatile bool m_objWrongFilteres;
        internal Microsoft.Office.Interop.Outlook.Application m_objOutlookApplication;
        internal Microsoft.Office.Interop.Outlook.NameSpace m_objOutlookNamespace;
        internal volatile string m_objCurrentSearchStoreID;
        /// <summary>
        /// Running Outlook Search objects. StopSearch casts each entry to Search in its foreach and
        /// calls Stop on it, then empties the list.
        /// </summary>
        internal volatile ArrayList m_objArrayListSearchOjects;
        internal Dictionary<string, string> m_objDictionarySearchID_StoreId;
        internal Dictionary<string, string> m_objDictionaryStoreId_ReaderID;
        internal object m_objLock;
        /// <summary>
        /// Static and created unsignaled; as an AutoResetEvent, each Set releases a single waiter
        /// and then resets itself.
        /// </summary>
        internal static AutoResetEvent m_StopMainResetEvent = new AutoResetEvent(false);

        public event ExplorationFinishEventHandler Finish;

        public event ExplorationProgressEventHandler Progess;

        /// <summary>
        /// Indexing is not offered by this strategy: CloseIndex, CreateIndex and Index all throw
        /// NotSupportedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CloseIndex(WorkerCounter f_objWorkerCount, string FolderID, string filePath)
        {
            throw new NotSupportedException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateIndex(string IndexPath, string ID, string FilePath, out WorkerCounter f_objWorkerCount, string FolderID)
        {
            throw new NotSupportedException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Index(string FilePath, Hashtable Fields, Hashtable DateFields, object Id, ISearch.AttachField[] AttachmentObj, WorkerCounter f_objWorkerCount, string FolderID)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Stops every listed Search, marks the strategy stopped, zeroes the shared folder count,
        /// empties the list and raises Finish with SEARCH_COMPLETED set and no item. Errors from
        /// the Stop calls are swallowed so the reset still runs. If the reset or a Finish handler
        /// throws, the outer catch repeats the reset, and Finish is not raised again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void StopSearch()
        {
            lock (new object())
            {
                ExplorationFinishEventArgs e = null;
                try
                {
                    if (this.m_objArrayListSearchOjects != null)
                    {
                        try
                        {
                            if (this.m_objArrayListSearchOjects.Count > 0)
                            {
                                foreach (Microsoft.Office.Interop.Outlook.Search search in this.m_objArrayListSearchOjects)
                                {
                                    search.Stop();
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    this.m_objSearchStopped = true;
                    m_FolderCountStillToProcess = 0;
                    this.m_objArrayListSearchOjects.Clear();
                    e = new ExplorationFinishEventArgs();
                    e.SEARCH_COMPLETED = true;
                    e.GENERIC_SYS_MESSEGING_ITEM = null;
                    // The args object is passed as the sender because OnFinish casts its sender
                    // back to ExplorationFinishEventArgs.
                    this.OnFinish(e);
                }
                catch (System.Exception)
                {
                    this.m_objSearchStopped = true;
                    m_FolderCountStillToProcess = 0;
                    this.m_objArrayListSearchOjects.Clear();
                }
            }
        }

        /// <summary>
        /// No-op default; subclasses override whichever StartFastSearch form they support.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void StartFastSearch()
        {
        }

        /// <summary>
        /// Does nothing here; Outlook2003SearchStrategy overrides it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void StartFastSearch(ref Microsoft.Office.Interop.Outlook.Application p_objOutlookApp, ref Microsoft.Office.Interop.Outlook.NameSpace p_objOutlookNamespace, QueryBuilderClass p_objQueryBuilder, Dictionary<string, string> m_ReaderId_FilePath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void RegisterSerachEvents(object f_objOutlookApplicationObj)
        {
        }

        /// <summary>
        /// Returns null unless overridden, unlike the object overload below, which throws
        /// NotSupportedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TORTEZA.SysMessagingItems.GenericMessageItem GetItemFromUniqueID(TORTEZA.SysMessagingItems.FolderID p_objFolderId)
        {
            return null;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted query literal, e.g. it's
        /// becomes it''s; null is returned unchanged.
        /// </summary>
        private static string EscapeQueryValue(string p_strValue)
        {
            return p_strValue == null ? p_strValue : p_strValue.Replace("'", "''");
        }

        private static string JoinQueryParts(string p_strQuery, string p_strConjunction, string p_strTail)
        {
            // Drops a conjunction left at the end with nothing after it, and joins the tail with
            // AND when the query does not already end with a conjunction.
            bool dangling = p_strConjunction != null && p_strQuery.EndsWith(p_strConjunction);
            // Example: query "A AND " with conjunction " AND " and an empty tail gives "A". A
            // query without a trailing conjunction comes back as is. Stripping needs a non-null
            // conjunction, which holds because dangling is false when the conjunction is null.
            if (string.IsNullOrEmpty(p_strTail))
            {
                return dangling ? p_strQuery.Substring(0, p_strQuery.Length - p_strConjunction.Length) : p_strQuery;
            }
            // Examples: "A" with tail "B" gives "A AND B". An empty query with tail "B" gives "B".
            // "A OR " with last conjunction " OR " and tail "B" gives "A OR B", because the
            // dangling conjunction is reused instead of adding AND.
            if (p_strQuery.Length > 0 && !dangling)
            {
                return p_strQuery + " AND " + p_strTail;
            }
            return p_strQuery + p_strTail;
        }

        /// <summary>
        /// Walks the MAIL filters stored under FilterType.None in list order and sends each to one
        /// of two outputs. Text fields and the attachment flag go to the DASL string; the
        /// attachment-name and date-range tests go to the JET string. Filters whose conjunction is
        /// First are gathered apart and appended at the end. The others are appended in order, each
        /// followed by its own conjunction unless it is the last filter. Operand1 is upper-cased
        /// before matching, so case does not matter, and unknown names add nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ProcessQueryBuilderToFindSearchQuery(QueryBuilderClass p_objQueryBuilder, out string p_strSearchDASLQuery, out string p_strSearchJETQueryy)
        {
            Dictionary<FilterType, ArrayList> mailFilters = null;
            ArrayList filterList = null;
            string firstDASLQuery = null;
            string firstJETQuery = null;
            string daslConjunction = null;
            string jetConjunction = null;
            // Outputs start empty rather than null so the appends and the EndsWith call in
            // JoinQueryParts work on them. With no UI filters both stay empty, because
            // JoinQueryParts returns an empty query unchanged when the tail is null.
            p_strSearchDASLQuery = "";
            p_strSearchJETQueryy = "";
            try
            {
                if (null != p_objQueryBuilder.m_filtersFromUI)
                {
                    mailFilters = p_objQueryBuilder.m_filtersFromUI[RalneLio.Tools.OutlookComponent.Classes.MessagingItemType.MAIL];
                    // If there is no None entry, filterList stays null and reading Count throws,
                    // sending control to the catch with both outputs still empty.
                    mailFilters.TryGetValue(FilterType.None, out filterList);
                    for (int i = 0; i < filterList.Count; i++)
                    {
                        ISearch.Filter filter = (ISearch.Filter) filterList[i];
                        // Quotes are escaped before any value is spliced into a query. Operand3 is
                        // read only as the upper bound of the date ranges.
                        string operand2 = EscapeQueryValue(filter.Operand2);
                        string operand3 = EscapeQueryValue(filter.Operand3);
                        // These flags record which string the current filter added to, so its
                        // conjunction is appended only to that string.
                        bool addedToJETQuery = false;
                        bool addedToDASLQuery = false;
                        // First filters stay out of the main strings and get no conjunction of
                        // their own; they are joined after the loop.
                        if (filter.Conjuntion.Equals(ISearch.Conjuntions.First))
                        {
                            switch (filter.Operand1.ToUpper())
                            {
                                case "SUBJECT":
                                    firstDASLQuery = firstDASLQuery + "urn:schemas:mailheader:subject LIKE '%" + operand2 + "%'";
                                    break;

                                case "SENDEREMAILADDRESS":
                                    firstDASLQuery = firstDASLQuery + "urn:schemas:httpmail:fromemail LIKE '%" + operand2 + "%'";
                                    break;

                                case "TO":
                                    firstDASLQuery = firstDASLQuery + "urn:schemas:httpmail:displayto LIKE '%" + operand2 + "%'";
                                    break;

                                case "CC":
                                    firstDASLQuery = firstDASLQuery + "urn:schemas:httpmail:displaycc LIKE '%" + operand2 + "%'";
                                    break;

                                case "BCC":
                                    firstDASLQuery = firstDASLQuery + "urn:schemas:httpmail:displaybcc LIKE '%" + operand2 + "%'";
                                    break;

                                case "BODY":
                                    // In this branch BODY matches a prefix (value followed by %),
                                    // while the other text fields, and BODY in the non-First
                                    // branch, match anywhere in the field.
                                    firstDASLQuery = firstDASLQuery + "urn:schemas:httpmail:textdescription LIKE '" + operand2 + "%'";
                                    break;

                                case "HASATTACHMENT":
                                    firstDASLQuery = firstDASLQuery + "urn:schemas:httpmail:hasattachment = 1";
                                    break;

                                case "ATTACHMENT":
                                    // The attachment test is an @SQL-prefixed property-tag test
                                    // using ci_startswith, so it is built into the JET string
                                    // rather than the DASL one.
                                    firstJETQuery = firstJETQuery + "@SQL=\"http://schemas.microsoft.com/mapi/proptag/0x0EA5001E\" ci_startswith '" + operand2 + "'";
                                    break;

                                case "SENTON":
                                    // Dates become an inclusive range: Operand2 X and Operand3 Y
                                    // give [SentOn] >= 'X' AND [SentOn] <= 'Y'.
                                    firstJETQuery = firstJETQuery + "[SentOn] >= '" + operand2 + "' AND [SentOn] <= '" + operand3 + "'";
                                    break;

                                case "LASTMODIFICATIONTIME":
                                    firstJETQuery = firstJETQuery + "[LastModificationTime] >= '" + operand2 + "' AND [LastModificationTime] <= '" + operand3 + "'";
                                    break;

                                case "RECEIVEDDATETIME":
                                    firstJETQuery = firstJETQuery + "[ReceivedTime] >= '" + operand2 + "' AND [ReceivedTime] <= '" + operand3 + "'";
                                    break;
                            }
                        }
                        else
                        {
                            switch (filter.Operand1.ToUpper())
                            {
                                case "SUBJECT":
                                    p_strSearchDASLQuery = p_strSearchDASLQuery + "urn:schemas:mailheader:subject LIKE '%" + operand2 + "%'";
                                    addedToDASLQuery = true;
                                    break;

                                case "SENDEREMAILADDRESS":
                                    p_strSearchDASLQuery = p_strSearchDASLQuery + "urn:schemas:httpmail:fromemail LIKE '%" + operand2 + "%'";
                                    addedToDASLQuery = true;
                                    break;

                                case "TO":
                                    p_strSearchDASLQuery = p_strSearchDASLQuery + "urn:schemas:httpmail:displayto LIKE '%" + operand2 + "%'";
                                    addedToDASLQuery = true;
                                    break;

                                case "CC":
                                    p_strSearchDASLQuery = p_strSearchDASLQuery + "urn:schemas:httpmail:displaycc LIKE '%" + operand2 + "%'";
                                    addedToDASLQuery = true;
                                    break;

                                case "BCC":
                                    p_strSearchDASLQuery = p_strSearchDASLQuery + "urn:schemas:httpmail:displaybcc LIKE '%" + operand2 + "%'";
                                    addedToDASLQuery = true;
                                    break;

                                case "BODY":
                                    p_strSearchDASLQuery = p_strSearchDASLQuery + "urn:schemas:httpmail:textdescription LIKE '%" + operand2 + "%'";
                                    addedToDASLQuery = true;
                                    break;

                                case "HASATTACHMENT":
                                    p_strSearchDASLQuery = p_strSearchDASLQuery + "urn:schemas:httpmail:hasattachment = 1";
                                    addedToDASLQuery = true;
                                    break;

                                case "ATTACHMENT":
                                    p_strSearchJETQueryy = p_strSearchJETQueryy + "@SQL=\"http://schemas.microsoft.com/mapi/proptag/0x0EA5001E\" ci_startswith '" + operand2 + "'";
                                    addedToJETQuery = true;
                                    break;

                                case "SENTON":
                                    p_strSearchJETQueryy = p_strSearchJETQueryy + "[SentOn] >= '" + operand2 + "' AND [SentOn] <= '" + operand3 + "'";
                                    addedToJETQuery = true;
                                    break;

                                case "LASTMODIFICATIONTIME":
                                    p_strSearchJETQueryy = p_strSearchJETQueryy + "[LastModificationTime] >= '" + operand2 + "' AND [LastModificationTime] <= '" + operand3 + "'";
                                    addedToJETQuery = true;
                                    break;

                                case "RECEIVEDDATETIME":
                                    p_strSearchJETQueryy = p_strSearchJETQueryy + "[ReceivedTime] >= '" + operand2 + "' AND [ReceivedTime] <= '" + operand3 + "'";
                                    addedToJETQuery = true;
                                    break;
                            }
                            // No conjunction follows the last filter. Example: filters
                            // Subject(AND), To(OR), Body give "subject-test AND to-test OR
                            // body-test". A conjunction is still appended when only later filters
                            // are First, unknown or JET-only. That leaves it at the end of the
                            // string, where JoinQueryParts strips or reuses it.
                            if (i < (filterList.Count - 1))
                            {
                                if (addedToDASLQuery)
                                {
                                    // daslConjunction keeps only the most recent conjunction,
                                    // which is the one JoinQueryParts compares with the end of the
                                    // string; jetConjunction works the same way.
                                    daslConjunction = " " + filter.Conjuntion + " ";
                                    p_strSearchDASLQuery = p_strSearchDASLQuery + daslConjunction;
                                }
                                if (addedToJETQuery)
                                {
                                    jetConjunction = " " + filter.Conjuntion + " ";
                                    p_strSearchJETQueryy = p_strSearchJETQueryy + jetConjunction;
                                }
                            }
                        }
                    }
                }
                // The First-filter fragments are appended last. When both parts are present, they
                // are joined by a conjunction.
                p_strSearchDASLQuery = JoinQueryParts(p_strSearchDASLQuery, daslConjunction, firstDASLQuery);
                p_strSearchJETQueryy = JoinQueryParts(p_strSearchJETQueryy, jetConjunction, firstJETQuery);
            }
            catch (System.Exception exception)
            {
                // After an exception the outputs keep whatever was built before the throw, and the
                // First fragments are not appended.
                m_objLoggerObject.LogError("SearchStrategy", "ProcessQueryBuilderToFindSearchQuery()", exception.Message + "-STACK TRACE-" + exception.StackTrace);
            }
            finally
            {
                mailFilters = null;
                filterList = null;
                firstDASLQuery = null;
                firstJETQuery = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object GetItemFromUniqueID(object p_objectID)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The sender must be an ExplorationFinishEventArgs, or the cast throws
        /// InvalidCastException. It is cast and passed as both the sender and the args, so the args
        /// created just before are replaced. A null sender reaches handlers as null in both places.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnFinish(object sender)
        {
            if (this.Finish != null)
            {
                ExplorationFinishEventArgs e = new ExplorationFinishEventArgs();
                e = (ExplorationFinishEventArgs) sender;
                this.Finish(sender, e);
            }
        }

        /// <summary>
        /// Handlers receive the caller's sender and a new, empty ExplorationProgressEventArgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnProgress(object sender, string path)
        {
            if (this.Progess != null)
            {
                ExplorationProgressEventArgs e = new ExplorationProgressEventArgs();
                this.Progess(sender, e);
            }
        }

        /// <summary>
        /// Each instance gets empty collections and its own lock object. Static fields are left
        /// alone, so the shared folder count and the reset event keep their values across
        /// instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SearchStrategy()
        {
            this.m_objOutlookToSysMessagingItemConverter = null;
            this.m_objSearchStopped = false;
            this.m_objWrongFilteres = false;
            this.m_objOutlookApplication = null;
            this.m_objOutlookNamespace = null;
            this.m_objCurrentSearchStoreID = string.Empty;
            this.m_objArrayListSearchOjects = new ArrayList();
            this.m_objDictionarySearchID_StoreId = new Dictionary<string, string>();
            this.m_objDictionaryStoreId_ReaderID = new Dictionary<string, string>();
            this.m_objLock = new object();
        }

        public delegate void ExplorationFinishEventHandler(object sender, ExplorationFinishEventArgs e);

        public delegate void ExplorationProgressEventHandler(object sender, ExplorationProgressEventArgs e);
    }

    /// <summary>
    /// Its StartFastSearch asks the user for a folder and then reports Finish. Its handler for
    /// finished advanced searches reads their results through the Outlook Search API.
    /// </summary>
    internal class Outlook2003SearchStrategy : SearchStrategy
    {
        /// <summary>
        /// AdvancedSearchComplete accepts only searches whose Tag equals this value, and it is also
        /// passed as the argument of the late-bound Save call.
        /// </summary>
        private string advancedSearchTag = "";
        /// <summary>
        /// Hides the base logger inside this class and is replaced with
        /// Common.CreateLogger.GetInstance() each time an instance is built.
        /// </summary>
        private static ExceptionLogger m_objLoggerObject = null;
        /// <summary>
        /// Checked between results in AdvancedSearchComplete; it is a separate field from the base
        /// m_objSearchStopped that StopSearch sets.
        /// </summary>
        private volatile bool m_objSearchStoopped = false;
        /// <summary>
        /// Set by StartFastSearch; AdvancedSearchComplete reads its Version string.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Application m_objOutlookApp = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Outlook2003SearchStrategy()
        {
            m_objLoggerObject = Common.CreateLogger.GetInstance();
        }

        /// <summary>
        /// Shows Outlook's folder picker through the session, stores the application and raises
        /// Finish with empty finish args. If the picker returns null, or the pick is not a Folder,
        /// reading FolderPath throws, the error is logged and Finish is not raised. The application
        /// is stored before the path is read, so it is kept even then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void StartFastSearch(ref Microsoft.Office.Interop.Outlook.Application p_objOutlookApp, ref Microsoft.Office.Interop.Outlook.NameSpace p_objOutlookNamespace, QueryBuilderClass p_objQueryBuilder, Dictionary<string, string> m_ReaderId_FilePath)
        {
            string quotedFolderPath = "";
            try
            {
                Folder folder = p_objOutlookNamespace.Session.PickFolder() as Folder;
                MAPIFolder folder2 = folder;
                this.m_objOutlookApp = p_objOutlookApp;
                quotedFolderPath = "'" + folder2.FolderPath + "'";
                // Finish is raised with finish event args as sender, which OnFinish casts to the
                // finish event args.
                this.OnFinish(new ExplorationFinishEventArgs());
            }
            catch (System.Exception exception)
            {
                m_objLoggerObject.LogError("Outlook2003SearchStrategy", " StartFastSearch()", exception.Message + "-STACK TRACE-" + exception.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void f_objOutlookApplication_AdvancedSearchStopped(Microsoft.Office.Interop.Outlook.Search SearchObject)
        {
        }

        /// <summary>
        /// Ignores searches whose Tag differs and searches with no results. Depending on the host's
        /// major version it either saves the search through late binding or walks the results. Each
        /// mail's fields go into a report line and a Mail object. Every exception is swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void f_objOutlookApplication_AdvancedSearchComplete(Microsoft.Office.Interop.Outlook.Search SearchObject)
        {
            Microsoft.Office.Interop.Outlook.Search search = null;
            Microsoft.Office.Interop.Outlook.Results results = null;
            Microsoft.Office.Interop.Outlook.MailItem item = null;
            StringBuilder builder = null;
            try
            {
                search = SearchObject;
                if (search.Tag == this.advancedSearchTag)
                {
                    results = search.Results;
                    if (results.Count > 0)
                    {
                        string[] strArray = this.m_objOutlookApp.Version.Split(new char[] { '.' });
                        int majorVersion = Convert.ToInt32(strArray[0]);
                        if (majorVersion < 10)
                        {
                            // Save is bound at run time through InvokeMember, with the tag as its
                            // single argument.
                            search.GetType().InvokeMember("Save", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, search, new object[] { this.advancedSearchTag });
                        }
                        else
                        {
                            builder = new StringBuilder();
                            builder.AppendLine("Number of items found: " + results.Count.ToString());
                            // Outlook collections are 1-based, so index runs from 1 to Count
                            // inclusive.
                            int index = 1;
                            while (index <= results.Count)
                            {
                                // Checked once per item, so a stop request ends the walk between
                                // two items.
                                if (this.m_objSearchStoopped)
                                {
                                    break;
                                }
                                // Results that are not mail give null from the as-cast and are
                                // skipped, but index still advances past them.
                                item = results[index] as Microsoft.Office.Interop.Outlook.MailItem;
                                if (item != null)
                                {
                                    builder.Append("#" + index.ToString());
                                    builder.Append(" Subject: " + item.Subject);
                                    builder.Append(" \t To: " + item.To);
                                    builder.AppendLine(" \t Importance: " + item.Importance.ToString());
                                    TORTEZA.SysMessagingItems.Mail mail = new TORTEZA.SysMessagingItems.Mail();
                                    mail.CC = item.CC;
                                    mail.BCC = item.BCC;
                                    mail.Subject = item.Subject;
                                    mail.To = item.To;
                                    mail.Body = item.Body;
                                    mail.SenderEmailAddress = item.SenderEmailAddress;
                                    mail.AttachmentCount = item.Attachments.Count;
                                    // Each mail is released once its fields are copied, so the
                                    // walk does not keep references to earlier items.
                                    Marshal.ReleaseComObject(item);
                                }
                                index++;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Covers an exception thrown while an item is being read. Results is released here
                // whenever it was obtained.
                if (item != null)
                {
                    Marshal.ReleaseComObject(item);
                }
                if (results != null)
                {
                    Marshal.ReleaseComObject(results);
                }
            }
        }

        /// <summary>
        /// The search and result members of ISearch are not supported here; each one throws
        /// NotSupportedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Index(IndexParams p_IndexParams)
        {
            throw new NotSupportedException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetHighlightedToken(string Body, ISearch.MessagingItemType ItemType)
        {
            throw new NotSupportedException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<ISearch.Result> GetResult(GetResultsParams p_GetResultParams)
        {
            throw new NotSupportedException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ResetSearch()
        {
            throw new NotSupportedException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SearchReturnTypeParams Search(SearchParams p_SearchParams)
        {
            throw new NotSupportedException();
        }
    }
}
