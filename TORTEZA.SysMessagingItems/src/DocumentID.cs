using System;
using System.Text;

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// This class stores the document id information.
	/// </summary>
	[Serializable]
	public class DocumentID : GenericItemID
	{
        /// <summary>
        /// Document ID string
        /// </summary>
        public string m_strDocumentID;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DocumentID()
		{ }

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="p_objDocumentID"></param>
		public DocumentID(DocumentID p_objDocumentID)
		{
			m_objFolderID = new FolderID(p_objDocumentID.m_objFolderID);
			// The source folder type is kept, as in the distribution list copy.
			m_objFolderID.m_FolderType = p_objDocumentID.m_objFolderID.m_FolderType;
			m_strGenericID = m_strDocumentID = p_objDocumentID.m_strDocumentID;
		}

		/// <summary>
		/// Parameterized Constructor.
		/// </summary>
		/// <param name="p_strReaderID"></param>
		/// <param name="p_strMailboxID"></param>
		/// <param name="p_strFolderID"></param>
		/// <param name="p_strDocID"></param>
		public DocumentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strDocID)
		{
			m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			m_objFolderID.m_FolderType = (int)TORTEZA.SysMessagingItems.FolderType.Doc;
			m_strGenericID = m_strDocumentID = p_strDocID;
		}

		/// <summary>
		/// Parameterized Constructor.
		/// </summary>
		/// <param name="p_strReaderID"></param>
		/// <param name="p_strMailboxID"></param>
		/// <param name="p_strFolderID"></param>
		/// <param name="p_strDocID"></param>
		/// <param name="p_folderType"></param>
		public DocumentID(string p_strReaderID, string p_strMailboxID,
			string p_strFolderID, string p_strDocID, FolderType p_folderType)
		{
			m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			m_objFolderID.m_FolderType = (int)p_folderType;
			m_strGenericID = m_strDocumentID = p_strDocID;
		}

        /// <summary>
        /// Returns UniqueId, which is combination of Reader, MailBox, folder,
        /// folder type and Document identifiers.
        /// </summary>
        /// <returns></returns>
        public string GetUniqueDocumentId()
        {
            // The parts are joined in the order Reader, Mailbox, Folder, FolderType, Document,
            // which GetDocumentIDObject relies on when splitting by position.
            StringBuilder strBuilder = new StringBuilder(m_objFolderID.m_objMailboxId.m_strReaderID);
            strBuilder.Append("_");
            strBuilder.Append(m_objFolderID.m_objMailboxId.m_strMailboxID);
            strBuilder.Append("_");
            strBuilder.Append(m_objFolderID.m_strFolderID);
            strBuilder.Append("_");
            strBuilder.Append(m_objFolderID.m_FolderType.ToString());
            strBuilder.Append("_");
            // A null document ID throws here.
            strBuilder.Append(m_strDocumentID.ToString());
            return strBuilder.ToString();
        }

        /// <summary>
        /// Constructs document id from unique id
        /// </summary>
        /// <param name="p_strUniqueID"></param>
        /// <returns></returns>
        public static DocumentID GetDocumentIDObject(string p_strUniqueID)
        {
            DocumentID objDocumentID = null;
            char chrDelimitor = '_';
            string strFolderID = string.Empty;
            // A null input throws; input without an underscore returns null.
            if (p_strUniqueID.Contains(chrDelimitor.ToString()))
            {
                string[] strTokenArray = p_strUniqueID.Split(chrDelimitor);

                // Parsing needs exactly five tokens, so an underscore inside any part makes it
                // return null.
                if (strTokenArray.Length == 5)
                {
                    // The folder type token at index 3 is applied when it is a number; otherwise
                    // the constructor's Doc type is kept.
                    objDocumentID = new DocumentID(strTokenArray[0], strTokenArray[1], strTokenArray[2], strTokenArray[4]);
                    int iFolderType;
                    if (int.TryParse(strTokenArray[3], out iFolderType))
                        objDocumentID.m_objFolderID.m_FolderType = iFolderType;
                }
            }
            return objDocumentID;
        }

        /// <summary>
        /// Two document ids are equal when their unique ids are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // GetHashCode is not overridden alongside this, so equal IDs can still hash
            // differently in dictionaries and sets.
            if (obj is DocumentID)
            {
                DocumentID objOther = obj as DocumentID;
                // Comparison is by the full five-part string, so IDs differing only in folder type
                // are not equal.
                if (objOther.GetUniqueDocumentId() == GetUniqueDocumentId())
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

		/// <summary>
		/// Get unique id from document id in the old format
		/// </summary>
		/// <returns></returns>
        public string GetUniqueDocumentId_old()
        {
            // The old format leaves out the mailbox and the folder type, for example "R1_F1_D9".
            StringBuilder strBuilder = new StringBuilder(m_objFolderID.m_objMailboxId.m_strReaderID);
            strBuilder.Append("_");
            strBuilder.Append(m_objFolderID.m_strFolderID);
            strBuilder.Append("_");
            strBuilder.Append(m_strDocumentID.ToString());
            return strBuilder.ToString();
        }

		/// <summary>
		/// Constructs document id from unique id in the old format
		/// </summary>
		/// <param name="p_strUniqueID"></param>
		/// <returns></returns>
		public static DocumentID GetDocumentIDObject_old(string p_strUniqueID)
        {
            DocumentID objDocumentID = null;
            char chrDelimitor = '_';
            string strFolderID = string.Empty;
            if (p_strUniqueID.Contains(chrDelimitor.ToString()))
            {
                string[] strTokenArray = p_strUniqueID.Split(chrDelimitor);

                // The old format must have exactly three tokens.
                if (strTokenArray.Length == 3)
                {
                    objDocumentID = new DocumentID();
					// The mailbox is empty in the old format, so it is filled with an empty
					// string.
					objDocumentID.m_objFolderID = new FolderID(strTokenArray[0],"",strTokenArray[1]);
                    objDocumentID.m_objFolderID.m_FolderType = (int)FolderType.Doc;
                    objDocumentID.m_strGenericID = objDocumentID.m_strDocumentID = strTokenArray[strTokenArray.Length - 1];
                }
            }
            return objDocumentID;
        }
	}
}
