/*
 * Identifies a folder with an added folder path, built either by copying another instance or from
 * reader, mailbox and folder id strings. GetFolderObject parses a four-part, underscore-joined
 * string back into a plain FolderID, so the folder path does not survive that round trip.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public class MessageId : FolderID   
	{
		public string m_strFolderPath;
		public MessageId()
		{
		}

		// constructor overloaded with folder object
		public MessageId(MessageId p_objFolderID)
		{
			// A null source leaves every field at its default value instead of throwing.
			if(p_objFolderID == null)
				return;
			m_objMailboxId = new MailboxID(p_objFolderID.m_objMailboxId);
			m_strFolderID = p_objFolderID.m_strFolderID;
			m_FolderType = p_objFolderID.m_FolderType;
			m_strFolderPath = p_objFolderID.m_strFolderPath;
		}

		// constructor overloaded with folder id
		public MessageId(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strFolderPath)
		{
			// m_FolderType is not assigned in this overload, so it keeps whatever value the base
			// constructor gave it.
			m_objMailboxId = new MailboxID(p_strReaderID,p_strMailboxID);	
			m_strFolderID  = p_strFolderID; 
			m_strFolderPath = p_strFolderPath;
		}

		public MessageId(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strFolderPath, FolderType p_strFolderType)
		{
			m_objMailboxId = new MailboxID(p_strReaderID,p_strMailboxID);	
			m_strFolderID  = p_strFolderID; 
			m_FolderType = (int)p_strFolderType;
			m_strFolderPath = p_strFolderPath;
		}

		public static FolderID GetFolderObject(string p_str)
		{
			FolderID objFolderID = null;
			string[] lstrings=null;
			Char chrCharSeperator = '_';
			int iFolderType = 0;
			if(string.IsNullOrEmpty(p_str))
				return null;

			// Example: "r_m_f_2" splits into four parts and yields FolderID("r","m","f"), with
			// type 2 if 2 is one of the listed cases. An underscore inside any part changes the
			// count, and the method then returns null.
			lstrings = p_str.Split(chrCharSeperator);
			if(lstrings.Length==4)
			{
				objFolderID = new FolderID(lstrings[0],lstrings[1],lstrings[2]);
				// Convert.ToInt32 throws FormatException when the last part is not an integer.
				iFolderType = Convert.ToInt32(lstrings[3]);
				
				// A number that matches none of the cases leaves m_FolderType as the FolderID
				// constructor set it.
				switch(iFolderType)
				{
					case (int)FolderType.INBOX:
						objFolderID.m_FolderType = (int)FolderType.INBOX;
						break;

					case (int)FolderType.OUTBOX:
						objFolderID.m_FolderType = (int)FolderType.OUTBOX;
						break;

					case (int)FolderType.SENT:
						objFolderID.m_FolderType = (int)FolderType.SENT;
						break;

					case (int)FolderType.NOTES :
						objFolderID.m_FolderType = (int)FolderType.NOTES;
						break;

					case (int)FolderType.TASKS :
						objFolderID.m_FolderType = (int)FolderType.TASKS;
						break;

					case (int)FolderType.JUNK :
						objFolderID.m_FolderType = (int)FolderType.JUNK;
						break;

					case (int)FolderType.DELETED :
						objFolderID.m_FolderType = (int)FolderType.DELETED;
						break;

					case (int)FolderType.DRAFTS :
						objFolderID.m_FolderType = (int)FolderType.DRAFTS;
						break;
				}
			}
			return objFolderID;
		}
	} //end of MessageId
}
