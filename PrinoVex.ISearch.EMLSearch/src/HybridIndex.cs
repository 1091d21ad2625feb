using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Analysis.TokenAttributes;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;

namespace PrinoVex.ISearch
{
    /// <summary>
    /// The index engine that 045's SearchManager loads by name from PrinoVex.ISearch.EMLSearch.dll.
    /// It writes the items handed in through its worker counter to a Lucene.Net index in
    /// IndexFolder (the searchable fields analysed, the others as exact values, all stored) and
    /// answers the classic search over every index below IndexFolder.
    /// </summary>
    public class HybridIndex : ISearch
    {
        /// <summary>
        /// Field holding all searchable fields of an item joined (ConcatAllSearchableFieldsIntoNewField),
        /// which the classic keyword search looks in.
        /// </summary>
        public const string ALL_SEARCHABLE_FIELDS = "AllSearchableFields";
        /// <summary>
        /// Field of the reader id, which the classic search filters the readers on.
        /// </summary>
        public const string READER_ID_FIELD = "m_strReaderID";

        private const LuceneVersion LUCENE_VERSION = LuceneVersion.LUCENE_48;
        /// <summary>
        /// Splits and lower-cases the words, dropping none: a box's word is found however common.
        /// </summary>
        private readonly Analyzer m_Analyzer = new StandardAnalyzer(LUCENE_VERSION, Lucene.Net.Analysis.Util.CharArraySet.EMPTY_SET);
        /// <summary>
        /// The open writer of each index folder and how many engines use it: the dequeue threads of
        /// files whose readers share an id index into one folder at once, and their close calls
        /// may reach another engine than the one that opened it (SearchManager keeps the last one).
        /// The writer is closed by the last close.
        /// </summary>
        private static readonly Dictionary<string, IndexWriter> s_Writers = new Dictionary<string, IndexWriter>();
        private static readonly Dictionary<string, int> s_WriterUsers = new Dictionary<string, int>();
        private static readonly object s_lockWriter = new object();
        private string m_strWriterFolder;
        private WorkerCounter m_WorkerCounter;
        private bool m_blChanged;
        private List<Result> m_Results = new List<Result>();

        public override bool Init(string p_IndexFolderPath)
        {
            IndexFolder = p_IndexFolderPath;
            return !string.IsNullOrEmpty(p_IndexFolderPath);
        }

        /// <summary>
        /// Opens the index of IndexFolder for writing and starts the worker that hands the items
        /// queued in the returned counter to it; each time the queue is empty what was written is
        /// committed, so a search sees it before the index is closed.
        /// </summary>
        public override bool CreateIndex(out WorkerCounter f_objWorkerCount, ulong p_Workers)
        {
            string l_strFolder = GetLocalPath(IndexFolder);
            lock (s_lockWriter)
            {
                if (!s_Writers.ContainsKey(l_strFolder))
                {
                    IndexWriterConfig l_Config = new IndexWriterConfig(LUCENE_VERSION, m_Analyzer);
                    l_Config.OpenMode = OpenMode.CREATE_OR_APPEND;
                    s_Writers[l_strFolder] = new IndexWriter(FSDirectory.Open(l_strFolder), l_Config);
                    s_WriterUsers[l_strFolder] = 0;
                }
                s_WriterUsers[l_strFolder]++;
                m_strWriterFolder = l_strFolder;
            }
            WorkerCounter l_WorkerCounter = new WorkerCounter();
            l_WorkerCounter.IndexWriter = Index;
            m_WorkerCounter = l_WorkerCounter;
            Thread l_Worker = new Thread(delegate ()
            {
                while (GetWriter(l_strFolder) != null)
                {
                    if (l_WorkerCounter.PopItem() == 0)
                    {
                        Commit();
                        Thread.Sleep(50);
                    }
                }
            });
            l_Worker.IsBackground = true;
            l_Worker.Start();
            f_objWorkerCount = l_WorkerCounter;
            return true;
        }

        public override void CreateIndex(string IndexPath, string ID, string FilePath, out WorkerCounter f_objWorkerCount, string FolderID)
        {
            IndexFolder = IndexPath;
            CreateIndex(out f_objWorkerCount, 1);
        }

        /// <summary>
        /// Writes one item: each field value (a date as a sortable date string) is stored; the
        /// searchable fields are analysed and, when asked, joined into ALL_SEARCHABLE_FIELDS, the
        /// others are kept as exact values.
        /// </summary>
        public override void Index(IndexParams p_IndexParams)
        {
            Document l_Document = new Document();
            System.Text.StringBuilder l_AllText = new System.Text.StringBuilder();
            List<string> l_Searchable = p_IndexParams.SearchableFieldNames ?? new List<string>();
            foreach (Hashtable l_Fields in new Hashtable[] { p_IndexParams.Fields, p_IndexParams.DateFields })
            {
                // The two tables may be one instance: a field already added is skipped below.
                if (l_Fields == null)
                {
                    continue;
                }
                foreach (DictionaryEntry l_Field in l_Fields)
                {
                    string l_strName = Convert.ToString(l_Field.Key);
                    if (l_Field.Value == null || l_Document.GetField(l_strName) != null)
                    {
                        continue;
                    }
                    string l_strValue = l_Field.Value is DateTime ? DateTools.DateToString((DateTime)l_Field.Value, DateResolution.SECOND) : l_Field.Value.ToString();
                    if (l_Searchable.Contains(l_strName))
                    {
                        l_Document.Add(new TextField(l_strName, l_strValue, Field.Store.YES));
                        l_AllText.Append(l_strValue).Append('\n');
                    }
                    else
                    {
                        l_Document.Add(new StringField(l_strName, l_strValue, Field.Store.YES));
                    }
                }
            }
            if (p_IndexParams.ConcatAllSearchableFieldsIntoNewField)
            {
                l_Document.Add(new TextField(ALL_SEARCHABLE_FIELDS, l_AllText.ToString(), Field.Store.NO));
            }
            lock (s_lockWriter)
            {
                IndexWriter l_Writer = GetWriter(m_strWriterFolder);
                if (l_Writer != null)
                {
                    l_Writer.AddDocument(l_Document);
                    m_blChanged = true;
                }
            }
        }

        public override void Index(string FilePath, Hashtable Fields, Hashtable DateFields, object Id, AttachField[] AttachmentObj, WorkerCounter f_objWorkerCount, string FolderID)
        {
            IndexParams l_IndexParams = new IndexParams();
            l_IndexParams.FilePath = FilePath;
            l_IndexParams.Fields = Fields;
            l_IndexParams.DateFields = DateFields;
            l_IndexParams.Id = Id;
            l_IndexParams.AttachmentObj = AttachmentObj;
            l_IndexParams.objWorkerCount = f_objWorkerCount;
            l_IndexParams.FolderID = FolderID;
            l_IndexParams.AddDocument(l_IndexParams);
        }

        private static IndexWriter GetWriter(string p_strFolder)
        {
            lock (s_lockWriter)
            {
                IndexWriter l_Writer;
                return p_strFolder != null && s_Writers.TryGetValue(p_strFolder, out l_Writer) ? l_Writer : null;
            }
        }

        private void Commit()
        {
            lock (s_lockWriter)
            {
                IndexWriter l_Writer = GetWriter(m_strWriterFolder);
                if (l_Writer != null && m_blChanged)
                {
                    l_Writer.Commit();
                    m_blChanged = false;
                }
            }
        }

        /// <summary>
        /// Ends one use of the index writer; the last one commits and closes it, and the workers end
        /// with it.
        /// </summary>
        public override void CloseIndex()
        {
            lock (s_lockWriter)
            {
                IndexWriter l_Writer = GetWriter(m_strWriterFolder);
                if (l_Writer != null && --s_WriterUsers[m_strWriterFolder] <= 0)
                {
                    l_Writer.Dispose();
                    s_Writers.Remove(m_strWriterFolder);
                }
            }
        }

        public override void CloseIndex(WorkerCounter f_objWorkerCount, string FolderID, string filePath)
        {
            CloseIndex();
        }

        public override void StopSearch()
        {
            if (m_WorkerCounter != null)
            {
                m_WorkerCounter.StopIndex = true;
            }
        }

        public override void ResetSearch()
        {
            m_Results = new List<Result>();
        }

        /// <summary>
        /// The classic search of a keyword: the keyword in the joined searchable fields, in the
        /// items of the given readers.
        /// </summary>
        public override Dictionary<SearchFilterItem, Filter[]> GetClassicSearchFilters(string p_Keyword, string[] p_ReaderIds, MessagingItemType p_ItemType)
        {
            Dictionary<SearchFilterItem, Filter[]> l_Filters = new Dictionary<SearchFilterItem, Filter[]>();
            Filter l_Keyword = new Filter();
            l_Keyword.Operand1 = ALL_SEARCHABLE_FIELDS;
            l_Keyword.Operand2 = p_Keyword;
            l_Keyword.Conjuntion = Conjuntions.And;
            l_Filters[SearchFilterItem.SearchFilterItemFilter] = new Filter[] { l_Keyword };
            List<Filter> l_Readers = new List<Filter>();
            foreach (string l_strReaderId in p_ReaderIds ?? new string[0])
            {
                Filter l_Reader = new Filter();
                l_Reader.Operand1 = READER_ID_FIELD;
                l_Reader.Operand2 = l_strReaderId;
                l_Reader.Conjuntion = Conjuntions.Or;
                l_Readers.Add(l_Reader);
            }
            l_Filters[SearchFilterItem.ReaderID] = l_Readers.ToArray();
            return l_Filters;
        }

        /// <summary>
        /// Searches every index below IndexFolder. The filters of SearchFilterItemFilter are each
        /// answered on their own field (a DateTime filter by its date range) and joined as 039's
        /// search strategy joins the search view's rows: a filter's conjunction joins it to the
        /// next one (And, Or, Not: and not); the First ones (rows set to NONE) come last, a First
        /// one before another joining it by And. The filters of each other part (readers, folders,
        /// item type) are exact values of which one must match; a reader's id also begins the
        /// folder ids of its items, which 045's KeywordQueryBuilder filters it on. The hits are
        /// kept for GetResults.
        /// </summary>
        public override SearchReturnTypeParams ClassicSearch(Dictionary<SearchFilterItem, Filter[]> p_Filter, MessagingItemType p_ItemType, SearchMode p_Mode)
        {
            BooleanQuery l_Query = new BooleanQuery();
            foreach (KeyValuePair<SearchFilterItem, Filter[]> l_Part in p_Filter)
            {
                BooleanQuery l_PartQuery = new BooleanQuery();
                List<Filter> l_Filters = new List<Filter>();
                foreach (Filter l_Filter in l_Part.Value)
                {
                    if (l_Filter == null || string.IsNullOrEmpty(l_Filter.Operand1) || l_Filter.Operand2 == null)
                    {
                        continue;
                    }
                    if (l_Part.Key == SearchFilterItem.SearchFilterItemFilter)
                    {
                        l_Filters.Add(l_Filter);
                    }
                    else if (l_Part.Key == SearchFilterItem.ReaderID)
                    {
                        l_PartQuery.Add(new PrefixQuery(new Term(l_Filter.Operand1, l_Filter.Operand2)), Occur.SHOULD);
                    }
                    else
                    {
                        l_PartQuery.Add(new TermQuery(new Term(l_Filter.Operand1, l_Filter.Operand2)), Occur.SHOULD);
                    }
                }
                Query l_Joined = null;
                Conjuntions l_Conjuntion = Conjuntions.And;
                foreach (Filter l_Filter in l_Filters.OrderBy(f => f.Conjuntion == Conjuntions.First))
                {
                    Query l_FilterQuery = l_Filter.Type == SearchType.DateTime ? GetDateQuery(l_Filter) : GetTextQuery(l_Filter.Operand1, l_Filter.Operand2, p_Mode);
                    if (l_Joined != null)
                    {
                        BooleanQuery l_Both = new BooleanQuery();
                        l_Both.Add(l_Joined, l_Conjuntion == Conjuntions.Or ? Occur.SHOULD : Occur.MUST);
                        l_Both.Add(l_FilterQuery, l_Conjuntion == Conjuntions.Or ? Occur.SHOULD : (l_Conjuntion == Conjuntions.Not ? Occur.MUST_NOT : Occur.MUST));
                        l_FilterQuery = l_Both;
                    }
                    l_Joined = l_FilterQuery;
                    l_Conjuntion = l_Filter.Conjuntion;
                }
                if (l_Joined != null)
                {
                    l_PartQuery.Add(l_Joined, Occur.MUST);
                }
                if (l_PartQuery.Clauses.Count > 0)
                {
                    l_Query.Add(l_PartQuery, Occur.MUST);
                }
            }

            List<Result> l_Results = new List<Result>();
            List<IndexReader> l_Readers = new List<IndexReader>();
            string l_strRoot = GetLocalPath(IndexFolder);
            if (l_Query.Clauses.Count > 0 && System.IO.Directory.Exists(l_strRoot))
            {
                List<string> l_Folders = new List<string>(System.IO.Directory.GetDirectories(l_strRoot, "*", SearchOption.AllDirectories));
                l_Folders.Add(l_strRoot);
                foreach (string l_strFolder in l_Folders)
                {
                    FSDirectory l_Directory = FSDirectory.Open(l_strFolder);
                    if (DirectoryReader.IndexExists(l_Directory))
                    {
                        l_Readers.Add(DirectoryReader.Open(l_Directory));
                    }
                }
            }
            if (l_Readers.Count > 0)
            {
                using (MultiReader l_Reader = new MultiReader(l_Readers.ToArray(), true))
                {
                    IndexSearcher l_Searcher = new IndexSearcher(l_Reader);
                    foreach (ScoreDoc l_Hit in l_Searcher.Search(l_Query, Math.Max(1, l_Reader.MaxDoc)).ScoreDocs)
                    {
                        Result l_Result = new Result();
                        l_Result.Fields = new Hashtable();
                        foreach (IIndexableField l_Field in l_Searcher.Doc(l_Hit.Doc).Fields)
                        {
                            l_Result.Fields[l_Field.Name] = l_Field.GetStringValue();
                        }
                        l_Results.Add(l_Result);
                    }
                }
            }
            m_Results = l_Results;
            SearchReturnTypeParams l_Return = new SearchReturnTypeParams();
            l_Return.TotalCount = l_Results.Count;
            return l_Return;
        }

        /// <summary>
        /// The words of p_strText as the field's analyser makes them: all must match (a phrase
        /// for EXACT), or any one for ANYWORDS.
        /// </summary>
        private Query GetTextQuery(string p_strField, string p_strText, SearchMode p_Mode)
        {
            PhraseQuery l_Phrase = new PhraseQuery();
            BooleanQuery l_Words = new BooleanQuery();
            using (TokenStream l_Tokens = m_Analyzer.GetTokenStream(p_strField, p_strText))
            {
                ICharTermAttribute l_Term = l_Tokens.AddAttribute<ICharTermAttribute>();
                l_Tokens.Reset();
                while (l_Tokens.IncrementToken())
                {
                    l_Phrase.Add(new Term(p_strField, l_Term.ToString()));
                    l_Words.Add(new TermQuery(new Term(p_strField, l_Term.ToString())), p_Mode == SearchMode.ANYWORDS ? Occur.SHOULD : Occur.MUST);
                }
                l_Tokens.End();
            }
            return p_Mode == SearchMode.EXACT ? (Query)l_Phrase : l_Words;
        }

        /// <summary>
        /// The items whose date field (a sortable date string) lies on the days from Operand2's to
        /// Operand3's, both read as the search view writes them: its pickers show days, and keep
        /// the time of day at which they were made.
        /// </summary>
        private static Query GetDateQuery(Filter p_Filter)
        {
            return TermRangeQuery.NewStringRange(p_Filter.Operand1, DateTools.DateToString(Convert.ToDateTime(p_Filter.Operand2).Date, DateResolution.SECOND),
                DateTools.DateToString(Convert.ToDateTime(p_Filter.Operand3).Date.AddDays(1), DateResolution.SECOND), true, false);
        }

        /// <summary>
        /// p_Params.Count hits of the last search from p_Params.StartIndex on (all the rest for a
        /// Count of 0).
        /// </summary>
        public override List<Result> GetResults(GetResultsParams p_Params)
        {
            List<Result> l_Results = m_Results;
            int l_iStart = Math.Min(Math.Max(0, p_Params.StartIndex), l_Results.Count);
            int l_iCount = p_Params.Count > 0 ? Math.Min(p_Params.Count, l_Results.Count - l_iStart) : l_Results.Count - l_iStart;
            return l_Results.GetRange(l_iStart, l_iCount);
        }

        public override List<Result> GetResult(GetResultsParams p_GetResultParams)
        {
            return GetResults(p_GetResultParams);
        }

        /// <summary>
        /// Not called on the search path: the search of SearchParams is the search strategies'.
        /// </summary>
        public override SearchReturnTypeParams Search(SearchParams p_SearchParams)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not called: no view asks for the highlighted words.
        /// </summary>
        public override string GetHighlightedToken(string Body, MessagingItemType ItemType)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The folder path with the separators of this system (the callers join paths with '\').
        /// </summary>
        private static string GetLocalPath(string p_strPath)
        {
            return p_strPath.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
