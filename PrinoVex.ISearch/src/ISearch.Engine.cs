using System.Collections.Generic;

namespace PrinoVex.ISearch
{
    /// <summary>
    /// The members of the contract that 045's SearchManager calls on the index engine it loads by
    /// name ("PrinoVex.ISearch.HybridIndex" from PrinoVex.ISearch.EMLSearch.dll), which overrides
    /// them; the base answers NotSupportedException.
    /// </summary>
    public abstract partial class ISearch
    {
        /// <summary>
        /// The parts of a search filter dictionary.
        /// </summary>
        public enum SearchFilterItem
        {
            SearchFilterItemFilter, SearchFilterItemMessageType, SearchFilterItemFolder, SearchFilterItemReader,
            ReaderID, FolderID
        }

        /// <summary>
        /// How the words of a search are joined.
        /// </summary>
        public enum SearchMode
        {
            GeneralSearch, ALLWORDS, ANYWORDS, EXACT, NOT, SUBJECT, REGENX
        }

        /// <summary>
        /// The kind of an indexed item.
        /// </summary>
        public enum ItemType
        {
            Email, Contact, Calendar
        }

        public delegate void GetPhysicalAttachData(string EmailPath, string[] AttachID, string[] AttachPath);
        public delegate object GetIndexAttachmentData(object SelectedAttachmentTag);
        public delegate void PauseIndex();
        public delegate void ResumeIndex();
        public delegate void IndexComplete(string f_ID, string f_FilePath);
        public delegate void ReadytToIndex();

        public event GetPhysicalAttachData eventGetPhysicalAttachData;
        public event GetIndexAttachmentData EventGetIndexAttachmentData;
        public event PauseIndex eventPauseIndex;
        public event ResumeIndex eventResumeIndex;
        public event IndexComplete eventIndexComplete;
        public event ReadytToIndex eventReadytToIndex;

        /// <summary>
        /// Folder of the index files.
        /// </summary>
        public string IndexFolder;

        /// <summary>
        /// Items handed to the index writer and not yet written.
        /// </summary>
        public int WorkerCount;

        public virtual bool Init(string p_IndexFolderPath) { throw new System.NotSupportedException(); }
        public virtual bool CreateIndex(out WorkerCounter f_objWorkerCount, ulong p_Workers) { throw new System.NotSupportedException(); }
        public virtual bool CreatePSTIndex(string p_FilePath, out WorkerCounter f_objWorkerCount, ulong p_Workers) { throw new System.NotSupportedException(); }
        public virtual void CloseIndex() { throw new System.NotSupportedException(); }
        public virtual void CloseMergeIndex() { throw new System.NotSupportedException(); }
        public virtual void MergeCustomIndex(string p_FilePath) { throw new System.NotSupportedException(); }
        public virtual List<Result> GetResults(GetResultsParams p_Params) { throw new System.NotSupportedException(); }
        public virtual Dictionary<SearchFilterItem, Filter[]> GetClassicSearchFilters(string p_Keyword, string[] p_ReaderIds, MessagingItemType p_ItemType) { throw new System.NotSupportedException(); }
        public virtual Dictionary<SearchFilterItem, Filter[]> GetContactSearchFilters(string p_Keyword) { throw new System.NotSupportedException(); }
        public virtual SearchReturnTypeParams ClassicSearch(Dictionary<SearchFilterItem, Filter[]> p_Filter, MessagingItemType p_ItemType, SearchMode p_Mode) { throw new System.NotSupportedException(); }
        public virtual SearchReturnTypeParams ContactSearch(Dictionary<SearchFilterItem, Filter[]> p_Filter, MessagingItemType p_ItemType, SearchMode p_Mode, uint p_Page) { throw new System.NotSupportedException(); }
        public virtual void PhysicalAttach(string p_EmailPath, string[] p_AttachIDs, string[] p_AttachPaths) { throw new System.NotSupportedException(); }
    }
}
