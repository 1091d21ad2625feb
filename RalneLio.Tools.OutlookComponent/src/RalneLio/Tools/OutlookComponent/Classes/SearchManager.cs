/*
 * Wraps an ISearch index engine that CreateInstance loads by reflection from a DLL path, and
 * relays the engine's events to IndexerManager. CreateInstance must succeed before the other
 * members touch m_Search. RegisterEvent then hooks the private handlers, which re-raise the
 * engine's completion, ready, pause and resume events as this class's events. Indexing runs
 * CreateIndex, then Index for each item, then CloseIndex, which drains the worker counter;
 * searching uses getFilters followed by Search or GetSearchResults. ViewManager.m_IndexStop, set
 * by StopSearch, is read by CreateInstance and CloseIndex, so a stop request ends waiting and
 * blocks new instances.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PrinoVex.ISearch;
using System.Reflection;
using MessageClass = RalneLio.Tools.OutlookComponent.Common.MessageClass;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    public partial class SearchManager
    {
        #region "Private members"

        /// <summary>
        /// Null until CreateInstance succeeds and replaced on each call; members that dereference
        /// it throw before then.
        /// </summary>
        ISearch m_Search;
        int m_IndexingCount;
        /// <summary>
        /// Set true by CloseIndex once it has handled a non-null worker counter.
        /// </summary>
        bool m_IndexCompleted;
        #endregion

        #region public methods

        public SearchManager()
        {
            m_IndexingCount = 0;
            m_IndexCompleted = false;
        }

        /// <summary>
        /// Loads the indexer assembly from the given path, creates "PrinoVex.ISearch.HybridIndex"
        /// by name and calls Init on the index folder. Every failure, including the stop request
        /// and a false Init, is logged and rethrown as a plain Exception whose message starts with
        /// "CreateInstance :".
        /// </summary>
        public void CreateInstance(string IndexerDllPath, string IndexFolderPath)
        {
            try
            {
                Assembly asm = Assembly.LoadFile(IndexerDllPath);
                Type type = default(Type);
                object objSearch = default(object);
                // The stop check comes after the assembly is loaded. When it is set, callers see
                // the message "CreateInstance :Indexing Stop.".
                if (ViewManager.m_IndexStop)
                {
                    throw new Exception("Indexing Stop.");
                }

                if ((asm != null))
                {
                    // If the type name is not found, GetType returns null and CreateInstance
                    // throws; that exception is wrapped like any other failure.
                    type = asm.GetType("PrinoVex.ISearch.HybridIndex");
                    objSearch = Activator.CreateInstance(type);
                    m_Search = (ISearch)objSearch;
                }

                if ((m_Search != null))
                {
                    if (!m_Search.Init(IndexFolderPath))
                    {
                        throw new Exception("ISearch:Init false");
                    }
                }

               
            }
            catch (Exception ex)
            {
                IndexerManager.m_objLogFile.LogError("SearchManager", "CreateInstance", ex);
                // Only the message survives; the new exception carries neither the original type
                // nor its stack trace.
                throw new Exception("CreateInstance :" + ex.Message);
             }
        }
        /// <summary>
        /// Needs m_Search from CreateInstance. Each ISearch event is unsubscribed and then
        /// subscribed again, so calling this on every indexing run keeps one subscription per
        /// handler.
        /// </summary>
        public void RegisterEvent()
        {
            ISearch.GetPhysicalAttachData m_GetPhysicalAttachData = m_objSearchManager_eventPhysicalAttach;
            if ((m_GetPhysicalAttachData != null))
            {
                m_Search.eventGetPhysicalAttachData -= m_GetPhysicalAttachData;
                m_Search.eventGetPhysicalAttachData += m_GetPhysicalAttachData;
            }
            ISearch.GetIndexAttachmentData m_GetIndexAttachmentData = m_objSearchManager_EventGetIndexAttachmentData;  
            if ((m_GetIndexAttachmentData != null))
            {
                m_Search.EventGetIndexAttachmentData -= m_GetIndexAttachmentData;
                m_Search.EventGetIndexAttachmentData += m_GetIndexAttachmentData;
            }
            ISearch.PauseIndex m_PauseIndex = m_objSearchManager_PauseIndex;

            if ((m_PauseIndex != null))
            {
                m_Search.eventPauseIndex -= m_PauseIndex;
                m_Search.eventPauseIndex += m_PauseIndex;
            }
            ISearch.ResumeIndex m_ResumeIndex = m_objSearchManager_ResumeIndex;

            if ((m_ResumeIndex != null))
            {
                m_Search.eventResumeIndex -= m_ResumeIndex;
                m_Search.eventResumeIndex += m_ResumeIndex;
            }
            ISearch.IndexComplete m_IndexComplete = m_objSearchManager_eventIndexComplete;

            if ((m_IndexComplete != null))
            {
                m_Search.eventIndexComplete -= m_IndexComplete;
                m_Search.eventIndexComplete += m_IndexComplete;
            }
            ISearch.ReadytToIndex m_ReadytToIndex = m_objSearchManager_eventReadytToIndex;

            if ((m_ReadytToIndex != null))
            {
                m_Search.eventReadytToIndex -= m_ReadytToIndex;
                m_Search.eventReadytToIndex += m_ReadytToIndex;
            }

        }
        public bool IsSearchObjectInstantiated()
        {
            bool blnIsInstantiated = false;
            if (m_Search != null)
            {
                blnIsInstantiated = true;
            }
            else
            {
                blnIsInstantiated = false;
            }
            return blnIsInstantiated;
        }
        public void StopSearch()
        {
            // Without an ISearch object, the stop flag is left untouched.
            if ((m_Search != null))
            {
                m_Search.StopSearch();
                ViewManager.m_IndexStop = true;
            }
        }
        #endregion

        #region "private member methods"
        #region "event handling"
        private void m_objSearchManager_eventPhysicalAttach(string EmailPath, string[] AttachID, string[] AttachPath)
        {
        }
        private object m_objSearchManager_EventGetIndexAttachmentData(object SelectedAttachmentTag)
        {
            return ViewManager.GetSearchAttachment((TORTEZA.SysMessagingItems.AttachmentID)SelectedAttachmentTag);
        }
        #endregion

        #region "Internal member methods"

        /// <summary>
        /// Sets ten workers on the library and points it at the index folder. The advance-scan
        /// folder with a file path builds a PST index from that file, and any other non-null folder
        /// builds a normal index. A null folder ID starts nothing and returns false with a null
        /// counter. The advance-scan test here is case-sensitive, unlike the ToUpper comparisons in
        /// IndexerManager.
        /// </summary>
        public bool CreateIndex(string IndexFolderPath, string P_FolderID, string p_FilePath, out WorkerCounter objWorkerCount)
        {
            objWorkerCount = null;
            m_Search.WorkerCount = 10;
            bool blnStarted = default(bool);
            m_Search.IndexFolder = IndexFolderPath;
            if ((P_FolderID != null))
            {
                if (p_FilePath != null && P_FolderID == MessageClass.FolderIdAdvanceScan)
                {
                    blnStarted = m_Search.CreatePSTIndex(p_FilePath, out objWorkerCount, 10);
                }
                else
                {
                    blnStarted = m_Search.CreateIndex(out objWorkerCount, 10);
                }
            }

            return blnStarted;
        }
        /// <summary>
        /// Overload without a folder ID; it builds a normal index in every case.
        /// </summary>
        public bool CreateIndex(string IndexFolderPath, out WorkerCounter objWorkerCount)
        {
            m_Search.WorkerCount = 10;
            bool blnStarted = default(bool);
            m_Search.IndexFolder = IndexFolderPath;
            blnStarted = m_Search.CreateIndex(out objWorkerCount, 10);
            
            return blnStarted;
        }

        public void Index(IndexParams p_Item)
        {
            // Wraps p_Item.AddDocument in an AddDocumentDelegate and passes it with p_Item to
            // BeginInvoke, so the document is added through that call rather than directly here.
            BeginInvoke(new AddDocumentDelegate(p_Item.AddDocument), p_Item);
        }


        public List<ISearch.Result> GetSearchResults(GetResultsParams objParams)
        {
            List<ISearch.Result> objResult = null;
            if ((m_Search != null))
            {
                objResult = m_Search.GetResults(objParams);
            }
            else
            {
                // A missing ISearch object throws here; IndexerManager.GetSearchResults logs it
                // and returns null.
                throw new Exception("Model is null.");
            }
            return objResult;
        }

        /// <summary>
        /// Returns a table whose keys are the field names listed under TagName and whose values are
        /// all null, ready for FillHashTableWithIndexingFieldsValues; TagValue is the same
        /// instance. A tag listing Subject and Body gives {Subject: null, Body: null}. A duplicate
        /// name makes Add throw, which is logged, and the first entry is kept. The searchable-field
        /// list is read from the SearchableField tag.
        /// </summary>
        public Hashtable GetListOfFieldsForIndexing(string xmlDocument, string TagName, out Hashtable TagValue, out List<string> SearchableField)
        {
            TagValue = null;
            string[] strValue = default(string[]);
            string[] SearchableFieldArray = default(string[]);
            int i = 0;
            try
            {
                strValue = GetFieldForIndexing(xmlDocument, TagName);
                TagValue = new Hashtable();
                if ((strValue != null))
                {
                    for (i = 0; i < strValue.Length; i++)
                    {
                        try
                        {
                            TagValue.Add(strValue[i], null);
                        }
                        catch (Exception ex)
                        {
                            IndexerManager.m_objLogFile.LogError("SearchManager", "GetListOfFieldsForIndexing", ex);
                        }
                    }
                }


                SearchableFieldArray = GetFieldForIndexing(xmlDocument, "SearchableField");
                int SearchableFiledCount = 0;
                SearchableField = new List<string>();
                if ((SearchableFieldArray != null))
                {
                    for (SearchableFiledCount = 0; SearchableFiledCount < SearchableFieldArray.Length; SearchableFiledCount++)
                    {
                        try
                        {
                            SearchableField.Add(SearchableFieldArray[SearchableFiledCount]);
                        }
                        catch (Exception ex)
                        {
                            IndexerManager.m_objLogFile.LogError("SearchManager", "GetListOfFieldsForIndexing", ex);
                        }
                    }
                }
                strValue = null;
            }
            catch (Exception ex)
            {
                // After an outer failure, the searchable list is null while TagValue may already
                // be partly filled.
                SearchableField = null;
                IndexerManager.m_objLogFile.LogError("SearchManager", "GetListOfFieldsForIndexing", ex);
            }
            return TagValue;
        }

        public void CloseIndex(WorkerCounter f_objWorkerCount, string f_FolderID, string p_FilePath)
        {
            // Pops from the worker counter while the library reports workers, stopping when
            // PopItem returns 0 or a stop is requested, then waits 30 seconds before closing. For
            // the advance-scan folder with a file path, the custom index is merged, followed by
            // another 30-second wait and both closes. A null counter does nothing and leaves
            // m_IndexCompleted unchanged.
            if (f_objWorkerCount != null)
            {
                try
                {
                    int r_value = 1;
                    while (m_Search.WorkerCount > 0)
                    {
                        if (r_value == 0)
                        {
                            break;
                        }
                        if (ViewManager.m_IndexStop)
                        {
                            break;
                        }
                        // PopItem's result is cast to int; a 0 ends the loop at the top of the
                        // next pass.
                        r_value = (int)f_objWorkerCount.PopItem();
                    }

                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(30));
                    m_Search.CloseIndex();
                    if (f_FolderID.ToUpper() == MessageClass.FolderIdAdvanceScan.ToUpper() &&
                        p_FilePath != null)
                    {
                        m_Search.MergeCustomIndex(p_FilePath);
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(30));
                        m_Search.CloseIndex();
                        m_Search.CloseMergeIndex();
                    }

                }
                catch (Exception ex)
                {
                    IndexerManager.m_objLogFile.LogError("SearchManager", "CloseIndex", ex);
                }
                m_IndexCompleted = true;
            }
        }
        /// <summary>
        /// Only email and calendar types get filters; other types return null. The reader list must
        /// hold only strings, or ToArray throws InvalidCastException.
        /// </summary>
        public Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> getFilters(string keyword, ArrayList readerId, ISearch.MessagingItemType p_oItemType)
        {
            Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> filters = null;
            string[] readerIdArray = null;
            if ((readerId != null))
            {
                readerIdArray = (string[])readerId.ToArray(typeof(string));
            }

            if (p_oItemType == ISearch.MessagingItemType.EmailItem || p_oItemType == ISearch.MessagingItemType.CAlendarItem)
            {
                filters = m_Search.GetClassicSearchFilters(keyword, readerIdArray, p_oItemType);
            }
                       
            return filters;
        }

        public Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> getContactFilters(string keyword)
        {
            return m_Search.GetContactSearchFilters(keyword);
        }

        public ISearch.Filter[] getClassicSearchFilter(string p_strKeyWord, ArrayList p_readerId, Hashtable p_oFilters)
        {
            return null;
        }
        /// <summary>
        /// Points the library at p_Folder before searching. Email and calendar items use the
        /// classic search, and contacts use the contact search. A null filter or another item type
        /// returns the empty result object created at the start, not null.
        /// </summary>
        public SearchReturnTypeParams Search(Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> p_Filter, string p_Folder, ISearch.MessagingItemType p_ItemType, ISearch.SearchMode objSearchMode )
        {
            SearchReturnTypeParams pObjSearchReturnTypeParams = new SearchReturnTypeParams();
            m_Search.IndexFolder = p_Folder;
            if ((p_Filter != null))
            {
                switch (p_ItemType)
                {
                    case ISearch.MessagingItemType.CAlendarItem:
                    case ISearch.MessagingItemType.EmailItem:
                        pObjSearchReturnTypeParams = m_Search.ClassicSearch(p_Filter, p_ItemType, objSearchMode);
                        break;
                    case ISearch.MessagingItemType.ContactItem:
                        pObjSearchReturnTypeParams = m_Search.ContactSearch(p_Filter, p_ItemType, objSearchMode, 1);
                        break;
                }
            }
            return pObjSearchReturnTypeParams;
        }

        public void PhysicalAttach(string EmailPath, string[] p_ArrAttachID, string[] p_ArrAttachFilePath)
        {
            //attach the physical attachment here in IAttach object
            if ((m_Search != null))
            {
                m_Search.PhysicalAttach(EmailPath, p_ArrAttachID, p_ArrAttachFilePath);
            }
        }
        #endregion
        #endregion

        
        #region "events"

        private void m_objSearchManager_eventIndexComplete(string f_ID = "", string f_FilePath = "")
        {
            // Re-raises the library's completion as eventIndexComplete, which IndexerManager turns
            // into eIndexingThreadRunning(false, ...); a handler exception is logged.
            try
            {
                if ((eventIndexComplete != null))
                {
                    eventIndexComplete(f_ID, f_FilePath);
                }
            }
            catch (Exception ex)
            {
                IndexerManager.m_objLogFile.LogError("SearchManager", "m_objReaderManager_eGetMail", ex);
            }
        }
        private void m_objSearchManager_eventReadytToIndex()
        {
            // Forwarded to IndexerManager, whose handler sets ResetEvent_EnqueueMail.
            try
            {
                if ((eventReadytToIndex != null))
                {
                    eventReadytToIndex();
                }
            }
            catch (Exception ex)
            {
                IndexerManager.m_objLogFile.LogError("SearchManager", "m_objSearchManager_eventReadytToIndex", ex);
            }
        }
        private void m_objSearchManager_ResumeIndex()
        {
            try
            {
                if ((eventResumeIndex != null))
                {
                    eventResumeIndex();
                }
            }
            catch (Exception ex)
            {
                IndexerManager.m_objLogFile.LogError("SearchManager", "m_objReaderManager_eGetMail", ex);
            }
        }
        private void m_objSearchManager_PauseIndex()
        {
            try
            {

                if ((eventPauseIndex != null))
                {
                    eventPauseIndex();
                }
            }
            catch (Exception ex)
            {
                IndexerManager.m_objLogFile.LogError("SearchManager", "m_objReaderManager_eGetMail", ex);
            }
        }
        #endregion


        /// <summary>
        /// Raised from the ISearch events that RegisterEvent hooks; IndexerManager subscribes in
        /// RegisterSearchManagerEvent.
        /// </summary>
        public event IndexComplete eventIndexComplete;
        public delegate void IndexComplete(string f_ID, string f_FilePath);

        public event ReadytToIndex eventReadytToIndex;
        public delegate void ReadytToIndex();

        public event PauseIndex eventPauseIndex;
        public delegate void PauseIndex();

        public event ResumeIndex eventResumeIndex;
        public delegate void ResumeIndex();

        public event GetIndexAttachmentData EventGetIndexAttachmentData;
        public delegate object GetIndexAttachmentData(object SelectedAttachmentTag);
    }
}
