using System.Collections;
using System.Collections.Generic;

namespace PrinoVex.ISearch
{
    /// <summary>
    /// Hands an item to be indexed to the index writer.
    /// </summary>
    public delegate void AddDocumentDelegate(IndexParams p_IndexParams);

    /// <summary>
    /// Queue between the callers that add items and the index writer of an engine: AddDocument
    /// puts an item in, PopItem hands the next one to the writer that the engine set.
    /// </summary>
    public partial class WorkerCounter
    {
        private readonly Queue<IndexParams> m_Items = new Queue<IndexParams>();

        /// <summary>
        /// Set to drop the items still waiting.
        /// </summary>
        public bool StopIndex;

        /// <summary>
        /// The engine's index writer; items taken while it is null are dropped.
        /// </summary>
        public AddDocumentDelegate IndexWriter;

        public void PushItem(IndexParams p_IndexParams)
        {
            lock (m_Items)
            {
                m_Items.Enqueue(p_IndexParams);
            }
        }

        /// <summary>
        /// Hands the next waiting item to the index writer (none after StopIndex).
        /// </summary>
        /// <returns>The number of items still waiting</returns>
        public uint PopItem()
        {
            IndexParams l_Item = null;
            lock (m_Items)
            {
                if (StopIndex)
                {
                    m_Items.Clear();
                }
                else if (m_Items.Count > 0)
                {
                    l_Item = m_Items.Dequeue();
                }
            }
            if (l_Item != null && IndexWriter != null)
            {
                IndexWriter(l_Item);
            }
            lock (m_Items)
            {
                return (uint)m_Items.Count;
            }
        }
    }

    /// <summary>
    /// One item to index: its file, id, field values and attachments.
    /// </summary>
    public partial class IndexParams
    {
        public string FilePath;
        public object Id;
        public Hashtable Fields;
        public Hashtable DateFields;
        public ISearch.AttachField[] AttachmentObj;
        public WorkerCounter objWorkerCount;
        public string FolderID;
        public List<string> SearchableFieldNames;
        public bool ConcatAllSearchableFieldsIntoNewField;
        public string AttachFolderPath;
        public bool IsDeleteAttachFile;
        public bool IsCreate_Unsupported_Attach;

        /// <summary>
        /// Queues p_IndexParams in its worker counter for the index writer.
        /// </summary>
        public void AddDocument(IndexParams p_IndexParams)
        {
            if (p_IndexParams.objWorkerCount != null)
            {
                p_IndexParams.objWorkerCount.PushItem(p_IndexParams);
            }
        }
    }
}
