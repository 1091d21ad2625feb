using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using GalneVan.Widgets.SysMessagingPreviewList;
using PrinoVex.ISearch;
using RalneLio.Tools.OutlookComponent.Classes;
using TORTEZA.Reader;
using TORTEZA.SysMessaging.ReaderManager;
using TORTEZA.SysMessagingItems;

namespace RalneLio.Tools.OutlookComponent
{
    internal static partial class ViewManager
    {
        /// <summary>
        /// Indexes the mails that the readers find and searches the index; the main window creates
        /// it (CreateIndexer).
        /// </summary>
        internal static IndexerManager m_objIndexerManager;
        private static AutoResetEvent m_IndexingStarted = new AutoResetEvent(false);
        /// <summary>
        /// The hits that the mail list shows (copies of the folder tables' rows, ticked in the list);
        /// null once it shows a folder's items.
        /// </summary>
        internal static DataTable m_SearchHits;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CreateIndexer()
        {
            m_objIndexerManager = new IndexerManager();
            m_objIndexerManager.m_IndexingQueue = new BlockingCollection<GenericMessageItem>();
            m_objIndexerManager.eIndexingThreadRunning += delegate (bool p_isRunning, string p_folderID, string p_filePath) { m_IndexingStarted.Set(); };
            m_objIndexerManager.eIndexComplete += delegate (bool f_IndexCmpl) { m_IndexingStarted.Set(); };
        }

        /// <summary>
        /// When a quick scan indexes (DO_INDEXING_FOR_QUICK_SCAN): hands the mails that the reader
        /// of a file finds to the indexer and starts its dequeue thread for the reader id, which the
        /// end of the scan (eScanComplete) ends. Returns once the thread runs, so that the end of
        /// the scan is not taken before it starts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void IndexScan(ReaderManager p_ReaderManager, string p_strReaderId, string p_strFilePath)
        {
            if (m_objIndexerManager == null || !Common.MessageClass.DoIndexing)
            {
                return;
            }
            p_ReaderManager.eGetMail += new MailFound(m_objIndexerManager.GetMail);
            m_IndexingStarted.Reset();
            m_objIndexerManager.StartDequeueThread(p_strReaderId, p_strFilePath);
            m_IndexingStarted.WaitOne();
        }

        /// <summary>
        /// Searches the index with the filters of the search view (039's query builder), limited
        /// to the readers of the loaded files (KeywordQueryBuilder, SearchQuery, Search,
        /// GetSearchResults), and shows the mails found in the mail list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SearchItems(SelriVel.Search.FastSearch.QueryBuilderClass p_objQueryBuilder)
        {
            try
            {
                KeywordQueryBuilder l_Builder = new KeywordQueryBuilder();
                l_Builder.m_globalFilter = string.Empty;
                l_Builder.m_filtersFromUI = p_objQueryBuilder.m_filtersFromUI;
                l_Builder.AddReaderFilter(new ArrayList(m_ReaderId_ReaderObj.Keys));
                Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> l_Filters = new SearchQuery().BuildItemQueryForSearchEngine(l_Builder, MessagingItemType.MAIL);
                SearchReturnTypeParams l_Return = m_objIndexerManager.Search(l_Filters, ISearch.MessagingItemType.EmailItem, ISearch.SearchMode.GeneralSearch);
                GetResultsParams l_Params = new GetResultsParams();
                l_Params.Count = l_Return.TotalCount;
                HashSet<string> l_MailIds = new HashSet<string>();
                foreach (ISearch.Result l_Result in m_objIndexerManager.GetSearchResults(l_Params))
                {
                    l_MailIds.Add(Convert.ToString(l_Result.Fields["m_strMailID"]));
                }

                DataTable l_Hits = UserInput.GetDataTable(Common.ViewsList.MailsViewUserControl);
                lock (lockDtaTable)
                {
                    foreach (KeyValuePair<string, DataTable> l_Table in m_FoldId_Dt_Dict)
                    {
                        foreach (DataRow l_Row in l_Table.Value.Rows)
                        {
                            MailID l_MailID = l_Row[UserInput.MailsDtColumns.Tag] as MailID;
                            if (l_MailID != null && l_MailIds.Contains(l_MailID.GetUniqueID()))
                            {
                                l_Hits.ImportRow(l_Row);
                            }
                        }
                    }
                }
                DisplayView(new string[] { Common.ViewsList.MailsViewUserControl, Common.ViewsList.MailViewUserControl }, true);
                // As for a folder: no hit leaves no mail shown, and the first hit is opened in the preview.
                ShowListItems(Common.ViewsList.MailsViewUserControl, Common.ViewsList.MailViewUserControl, l_Hits);
                m_SearchHits = l_Hits;
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "SearchItems", f_ex);
            }
        }
    }
}
