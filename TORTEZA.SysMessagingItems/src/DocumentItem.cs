/*
 * Holds the details of one stored document as a serializable GenericMessageItem: its DocumentID,
 * name, source path, folder path, size, hash strings, tags, privilege flag, metadata, category and
 * extra property data. Clone copies another DocumentItem into this one, building new id, tag list
 * and metadata objects so the copy does not share them with the source. DocumentChunk is a
 * separate plain carrier for one byte range of a file being transferred, with its paths, offsets,
 * data and an end-of-file flag.
 */
using System;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// This call stores the Document information.
	/// </summary>
	[Serializable]
	public class DocumentItem : GenericMessageItem
	{
		/// <summary>
		/// Document Unique ID
		/// </summary>
		private DocumentID m_docId;

		/// <summary>
		/// Document name
		/// i.e. "ABC.txt"
		/// </summary>
		private string m_DocName;

		/// <summary>
		/// Source Document Path
		/// </summary>
		private string m_DocPath;

        /// <summary>
        /// Folder path
        /// </summary>
        private string m_FolderPath;

		/// <summary>
		/// Document File Size
		/// </summary>
		private long m_DocSize;

        /// <summary>
        /// MD5 Hash
        /// </summary>
        private string m_MD5;

        /// <summary>
        /// SHA1 Hash 
        /// </summary>
        private string m_SHA1;

		/// <summary>
		/// Tag list.
		/// </summary>
		public List<string> m_TagList;

		/// <summary>
		/// Is the document marked as privileged.
		/// </summary>
		private bool m_IsMarkAsPrivilage;

        /// <summary>
        /// File Meta Data Key-value pairs
        /// </summary>
        private MetaDataProperties m_MetaDataProperties;

        /// <summary>
        /// Category
        /// </summary>
        private string m_category;

        /// <summary>
        /// Hidden from debugger views, left null by the constructor, and not touched by Clone, so a
        /// cloned item keeps whatever value it had before.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ProeprtyData m_propertyData;
        
        /// <summary>
		/// Constructor
		/// </summary>
		public DocumentItem()
		{
			// The id and metadata start null and the strings start empty. The hashes, the tag list
			// and the property data are left at their default of null, so readers must check for
			// null before using them.
			m_docId = null;
			m_DocName = "";
			m_DocPath = "";
            m_FolderPath = "";
			m_DocSize = 0;
			m_IsMarkAsPrivilage = false;
            m_MetaDataProperties = null;
            m_category = string.Empty;
        }

        /// <summary>
        /// Document Unique ID
        /// </summary>
        public DocumentID Doc_ID
        {
            get
            {
                return m_docId;
            }
            set
            {
                m_docId = value;
            }
        }

        /// <summary>
        /// File Name
        /// </summary>
        public string FileName
        {
            get
            {
                return m_DocName;
            }
            set
            {
                m_DocName = value;
            }
        }

        /// <summary>
        /// Folder Path
        /// </summary>
        public string FolderPath
        {
            get
            {
                return m_FolderPath;
            }
            set
            {
                m_FolderPath = value;
            }
        }

        /// <summary>
        /// FilePath
        /// </summary>
        public string FilePath
        {
            get
            {
                return m_DocPath;
            }
            set
            {
                m_DocPath = value;
            }
        }

        /// <summary>
        /// File Size
        /// </summary>
        public long FileSize
        {
            get
            {
                return m_DocSize;
            }
            set
            {
                m_DocSize = value;
            }
        }

        /// <summary>
        /// The hash strings are stored as given; nothing in this class computes them or checks them
        /// against the file.
        /// </summary>
        public string MD5
        {
            get
            {
                return m_MD5;
            }
            set
            {
                m_MD5 = value;
            }
        }

        public string SHA1
        {
            get
            {
                return m_SHA1;
            }
            set
            {
                m_SHA1 = value;
            }
        }

        /// <summary>
        /// Is Documnet Mark As Privilage
        /// </summary>
        public bool IsMarkAsPrivilage
        {
            get
            {
                return m_IsMarkAsPrivilage;
            }
            set
            {
                m_IsMarkAsPrivilage = value;
            }

        }

        /// <summary>
        /// Documnet Meta-data
        /// </summary>
        public MetaDataProperties MetaData
        {
            get
            {
                return m_MetaDataProperties;
            }
            set
            {
                m_MetaDataProperties = value;
            }
        }

        /// <summary>
        /// Document File Category
        /// </summary>
        public string Category
        {
            get { return m_category; }
            set { m_category = value; }
        }

		public ProeprtyData Propertydata { get => m_propertyData; set => m_propertyData = value; }

        /// <summary>
        /// Clone Method Implementation
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public override bool Clone(object source)
        {
            // Returns true when every field was copied and false on any exception, including a
            // source of the wrong type.
            try
            {
                if (source is DocumentItem)
                {
                    DocumentItem objSource = source as DocumentItem;
                    // The copy constructor builds a separate DocumentID and FolderID, so later
                    // edits to either item's id do not reach the other. A source with a null
                    // Doc_ID throws here, before anything has been assigned, so Clone returns
                    // false with this item unchanged.
                    this.Doc_ID = new DocumentID(objSource.Doc_ID);
                    this.FileName = objSource.FileName;
                    this.FileSize = objSource.FileSize;
                    this.FolderPath = ((DocumentItem)source).FolderPath;
                    this.IsDeleted = objSource.IsDeleted;
                    // FilePath is not copied through its property above; its value reaches this
                    // item only through this field assignment.
                    this.m_DocName = objSource.m_DocName;
                    this.m_DocPath = objSource.m_DocPath;
                    this.MD5 = objSource.MD5;
                    this.SHA1 = objSource.SHA1;
                    this.Category = objSource.Category;
                    this.IsMarkAsPrivilage = objSource.IsMarkAsPrivilage;
                    // A new list is made so tags added to either item later stay separate; a null
                    // source list stays null.
                    this.m_TagList = objSource.m_TagList == null ? null : new List<string>(objSource.m_TagList);
    	            this.m_objIPMClassType=objSource.m_objIPMClassType;
                    // A fresh MetaDataProperties is filled from the source's through its own
                    // Clone, instead of sharing the source object.
                    this.m_MetaDataProperties = new MetaDataProperties();
                    m_MetaDataProperties.Clone(objSource.m_MetaDataProperties);
                    return true;
                }
                else
                {
                    // The wrong-type case ends in the catch below, so callers see false instead of
                    // an exception.
                    throw new Exception("source type is document type");
                }
            }
            catch (Exception)
            {
                // Fields assigned before the failure keep their new values. For example, if the
                // metadata clone throws, the name, paths, hashes and tags have already been copied
                // into this item.
                return false;
            }
        }
	}

	/// <summary>
	/// This is the class to represent a chunk of a document being transferred.
	/// </summary>
	[Serializable]
	public class DocumentChunk
	{
		public FolderID FolderID;
		public string SourcePath;
		public string DestinationPath;
		public string TempFilePath;
		public DocumentID DocumentID;
		public string FileID;
		public long StartOffset;
		public long EndOffset;
		/// <summary>
		/// Nullable, but the constructor sets it to 0, so it is null only when a caller assigns
		/// null.
		/// </summary>
		public long? SourceFileSize;
		public bool IsEOF;
		public byte[] FileData;
		public int ChunkIndex;
		/// <summary>
		/// Sets every field explicitly. References start null, offsets and index start at 0, and
		/// IsEOF starts false.
		/// </summary>
		public DocumentChunk()
		{
			FolderID = null;
			SourcePath = null;
			DestinationPath = null;
			TempFilePath = null;
			DocumentID = null;
			FileID = null;
			StartOffset = 0;
			EndOffset = 0;
			SourceFileSize = 0;
			IsEOF = false;
			FileData = null;
			ChunkIndex = 0;
		}
	}
}
