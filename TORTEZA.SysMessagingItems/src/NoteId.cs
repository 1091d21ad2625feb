/*
 * Identifies a note by a folder and a note id, and converts it to and from an underscore-joined
 * unique string. The last part of that string is the note id, and the parts before it are the
 * folder's unique id.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public class NoteID: GenericItemID
	{
		public string strNoteID;
							
		public NoteID()
		{
				}
		
		//constructor overloaded with NoteID object
		public NoteID(NoteID p_objNoteID)
		{
				// The argument and its folder are used without a check, so both must be non-null.
				m_objFolderID = new FolderID(p_objNoteID.m_objFolderID);
				m_objFolderID.m_FolderType = p_objNoteID.m_objFolderID.m_FolderType;
				// m_strGenericID and strNoteID are assigned together here, in the other
				// constructors and in GetNoteIDObject, and must be kept equal.
				m_strGenericID = strNoteID = p_objNoteID.strNoteID;
				
		}
		
		//constructor overloaded with NoteID Strings
		public NoteID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strNoteID)
		{
			m_objFolderID = new FolderID(p_strReaderID,p_strMailboxID,p_strFolderID);
			m_objFolderID.m_FolderType = (int)FolderType.NOTES;;
			m_strGenericID= strNoteID = p_strNoteID;
		
		}
		
		public NoteID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strNoteID, FolderType p_objFolderType)
		{
			m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			m_objFolderID.m_FolderType = (int)p_objFolderType;
			m_strGenericID = strNoteID = p_strNoteID;
		}
		public string GetUniqueID()
		{
			string strUniqueID=string.Empty;
			strUniqueID = m_objFolderID.GetUniqueFolderID() + "_" + strNoteID;
			return strUniqueID;
		}
		public static NoteID GetNoteIDObject(string p_strUniqueID)
		{
			NoteID objNoteID= null;
			char chrSplitter='_';
			string strFolderID = string.Empty;
			if(p_strUniqueID.Contains(chrSplitter.ToString()) == true)
			{
				string [] arr = p_strUniqueID.Split(chrSplitter);
				if(arr.Length == 5)
				{
					objNoteID = new NoteID();
					// Example: "a_b_c_d_n" has five parts, so the folder string is "a_b_c_d" and
					// the note id is "n". A null argument throws in Contains. Input with no
					// underscore, or with any other part count, returns null.
					strFolderID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(chrSplitter));
					objNoteID.m_objFolderID = FolderID.GetFolderObject(strFolderID);
					
					objNoteID.m_strGenericID = objNoteID.strNoteID = arr[arr.Length - 1];
				}
			}
			return objNoteID;
		}
	} //end of NoteID
}
