using System.Collections;
using System.Collections.Generic;

namespace PrinoVex.ISearch
{
    /// <summary>
    /// The search engine contract: an engine indexes items and answers searches over the index;
    /// the strategies of the search UI implement it over other stores.
    /// </summary>
    public abstract partial class ISearch
    {
        public enum MessagingItemType
        {
            MAIL, CONTACTITEM, ATTACHMENT, NONE, EmailItem, CAlendarItem, ContactItem
        }

        /// <summary>
        /// How a filter joins the next one; First filters (joining none) are put at the end of a query.
        /// </summary>
        public enum Conjuntions
        {
            And, Or, Not, First
        }

        public enum SearchType
        {
            Text, DateTime
        }

        /// <summary>
        /// One condition: the field (Operand1), the value or lower bound (Operand2) and the upper
        /// bound of a date range (Operand3).
        /// </summary>
        public class Filter
        {
            public string Operand1;
            public string Operand2;
            public string Operand3;
            public Conjuntions Conjuntion;
            public SearchType Type;
        }

        /// <summary>
        /// An attachment handed in for indexing with its item.
        /// </summary>
        public class AttachField
        {
            public object AttachID;
            public string AttachName;
            public string AttachExt;
        }

        /// <summary>
        /// One hit of a search: the stored field values of the item, by field name.
        /// </summary>
        public class Result
        {
            public Hashtable Fields;
        }

        public abstract void CreateIndex(string IndexPath, string ID, string FilePath, out WorkerCounter f_objWorkerCount, string FolderID);
        public abstract void Index(string FilePath, Hashtable Fields, Hashtable DateFields, object Id, AttachField[] AttachmentObj, WorkerCounter f_objWorkerCount, string FolderID);
        public abstract void Index(IndexParams p_IndexParams);
        public abstract void CloseIndex(WorkerCounter f_objWorkerCount, string FolderID, string filePath);
        public abstract SearchReturnTypeParams Search(SearchParams p_SearchParams);
        public abstract List<Result> GetResult(GetResultsParams p_GetResultParams);
        public abstract string GetHighlightedToken(string Body, MessagingItemType ItemType);
        public abstract void StopSearch();
        public abstract void ResetSearch();
    }

    /// <summary>
    /// Counts the items an index writer still has to take, so it is closed only when all are in.
    /// </summary>
    public partial class WorkerCounter
    {
    }

    /// <summary>
    /// One item to index.
    /// </summary>
    public partial class IndexParams
    {
    }

    /// <summary>
    /// The conditions of one search.
    /// </summary>
    public class SearchParams
    {
    }

    /// <summary>
    /// What a search gives back: the number of hits, to be fetched with GetResults.
    /// </summary>
    public class SearchReturnTypeParams
    {
        public int TotalCount;
    }

    /// <summary>
    /// Which results of the last search to fetch: Count hits from StartIndex on.
    /// </summary>
    public class GetResultsParams
    {
        public int StartIndex;
        public int Count;
    }
}
