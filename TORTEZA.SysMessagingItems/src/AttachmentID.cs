/*
 * Identifies an attachment by three parts: the ID object of the item that owns it, the
 * attachment's own ID string and the item's class type. The constructors pick the ID class for the
 * owning item from the class type. GetUniqueID flattens all three parts into one
 * underscore-separated string, and GetAttachmentIDObject splits that string back into a new
 * instance. GetUniqueID_old and GetAttachmentIDObject_old handle a shorter string without the type
 * number, taking the type from the folder instead. The parsers accept only strings that split into
 * exactly seven parts, or six for the shorter form.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public class AttachmentID
	{
		/// <summary>
		/// Public, and read directly by the parsers and constructors. It must hold the ID subclass
		/// that matches m_objItemType (AppointmentID for both APPOINTMENT and MEETING), or the
		/// casts in GetUniqueID throw InvalidCastException.
		/// </summary>
		public GenericItemID m_objItemID = null;
		public string m_strAttachmentID = null;
		/// <summary>
		/// Defaults to NOTE, so a default-constructed instance with no item ID set throws
		/// NullReferenceException in GetUniqueID when it calls through the null MailID.
		/// </summary>
		public IPMClassType m_objItemType = IPMClassType.NOTE;

		public AttachmentID()
		{
			m_objItemID = null;
			m_objItemType = IPMClassType.NOTE;
		}

		/// <summary>
		/// Copies all three fields, but the item ID object is shared with the source rather than
		/// duplicated. A null argument throws NullReferenceException.
		/// </summary>
		public AttachmentID(AttachmentID p_objAttachmentID)
		{
			m_objItemID = null;
			m_objItemType = IPMClassType.NOTE;
			if (p_objAttachmentID.m_objItemID != null)
				m_objItemID = p_objAttachmentID.m_objItemID;

			m_strAttachmentID = p_objAttachmentID.m_strAttachmentID;
			m_objItemType = p_objAttachmentID.m_objItemType;
		}

		/// <summary>
		/// Always builds a MailID in a NOTE folder, so the item type stays NOTE.
		/// </summary>
		public AttachmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID,
			string p_strMailID, string p_strAttachmentID)
		{
			m_objItemID   = null;
			m_objItemType = IPMClassType.NOTE;

			m_objItemID = new MailID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID,FolderType.NOTE);
			m_strAttachmentID = p_strAttachmentID;
		}

		/// <summary>
		/// Builds the item ID subclass that matches p_objMsgType. For a type with no case here, the
		/// item ID stays null while the type is still stored. GetUniqueID then returns an empty
		/// string, because it has no case for that type either.
		/// </summary>
		public AttachmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID,
			string p_strMailID, string p_strAttachmentID, IPMClassType p_objMsgType)
		{
			m_objItemID   = null;
			m_objItemType = IPMClassType.NOTE;

			switch (p_objMsgType) 
			{
				case IPMClassType.NOTE:
					m_objItemID = new MailID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID);
					break;
				case IPMClassType.CONTACT:
					m_objItemID = new ContactID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID);
					break;
				case IPMClassType.APPOINTMENT:
					m_objItemID = new AppointmentID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID);
					break;
				case IPMClassType.JOURNAL:
					m_objItemID = new JournalID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID);
					break;
				case IPMClassType.STICKYNOTE:
					m_objItemID = new NoteID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID);
					break;
				case IPMClassType.TASK:
					m_objItemID = new TaskID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID);
					break;
				case IPMClassType.DISTRIBUTIONLIST:
					m_objItemID = new DistributionListID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID);
					break;
				// A meeting is identified by an AppointmentID, but m_objItemType keeps MEETING.
				// GetUniqueID writes it with the MEETING type number.
				case IPMClassType.MEETING:
					m_objItemID = new AppointmentID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID);
					break;
			}
			m_objItemType = p_objMsgType;
			m_strAttachmentID = p_strAttachmentID;
		}

		/// <summary>
		/// Uses the same type-to-class mapping as the constructor above, but also passes
		/// p_objFolderType to each item ID constructor.
		/// </summary>
		public AttachmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID,
			string p_strMailID, string p_strAttachmentID, IPMClassType p_objMsgType, FolderType p_objFolderType)
		{
			m_objItemID   = null;
			m_objItemType = IPMClassType.NOTE;

			switch (p_objMsgType) 
			{
				case IPMClassType.NOTE:
					m_objItemID = new MailID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID,p_objFolderType);
					break;
				case IPMClassType.CONTACT:
					m_objItemID = new ContactID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID,p_objFolderType);
					break;
				case IPMClassType.APPOINTMENT:
					m_objItemID = new AppointmentID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID,p_objFolderType);
					break;
				case IPMClassType.JOURNAL:
					m_objItemID = new JournalID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID,p_objFolderType);
					break;
				case IPMClassType.STICKYNOTE:
					m_objItemID = new NoteID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID,p_objFolderType);
					break;
				case IPMClassType.TASK:
					m_objItemID = new TaskID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID,p_objFolderType);
					break;
				case IPMClassType.DISTRIBUTIONLIST:
					m_objItemID = new DistributionListID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID,p_objFolderType);
					break;
				case IPMClassType.MEETING:
					m_objItemID = new AppointmentID(p_strReaderID,p_strMailboxID,p_strFolderID,p_strMailID,p_objFolderType);
					break;
			}
			m_objItemType = p_objMsgType;
			m_strAttachmentID = p_strAttachmentID;
		}

        #region Unique ID to Attachment
		/// <summary>
		/// Joins, with underscores, the owning item's unique ID, the class type's numeric value and
		/// the attachment ID. GetAttachmentIDObject reads the type number back from the
		/// second-to-last part to choose which ID class to rebuild.
		/// </summary>
		public string GetUniqueID()
		{
			string strUniqueID = string.Empty;
			switch (m_objItemType)
			{
				case IPMClassType.NOTE:
					strUniqueID = ((MailID)m_objItemID).GetUniqueID() +"_" +((int)m_objItemType).ToString() +"_" + m_strAttachmentID;
					break;
				case IPMClassType.CONTACT:
					strUniqueID = ((ContactID)m_objItemID).GetUniqueID() +"_" +((int)m_objItemType).ToString()+"_" + m_strAttachmentID;
					break;
				case IPMClassType.APPOINTMENT:
					strUniqueID = ((AppointmentID)m_objItemID).GetUniqueID() +"_" +((int)m_objItemType).ToString()+"_" + m_strAttachmentID;
					break;
				case IPMClassType.JOURNAL:
					strUniqueID = ((JournalID)m_objItemID).GetUniqueID() +"_" +((int)m_objItemType).ToString()+"_" + m_strAttachmentID;
					break;
				case IPMClassType.STICKYNOTE:
					strUniqueID = ((NoteID)m_objItemID).GetUniqueID() +"_" +((int)m_objItemType).ToString()+"_" + m_strAttachmentID;
					break;
				case IPMClassType.TASK:
					strUniqueID = ((TaskID)m_objItemID).GetUniqueID() +"_" +((int)m_objItemType).ToString()+"_" + m_strAttachmentID;
					break;
				case IPMClassType.MEETING:
					strUniqueID = ((AppointmentID)m_objItemID).GetUniqueID() +"_" +((int)m_objItemType).ToString()+"_" + m_strAttachmentID;
					break;
				case IPMClassType.DISTRIBUTIONLIST:
					strUniqueID = ((DistributionListID)m_objItemID).GetUniqueID() +"_" +((int)m_objItemType).ToString()+"_" + m_strAttachmentID;
					break;
			}
			return strUniqueID;		
		}
		/// <summary>
		/// Rebuilds an AttachmentID from a GetUniqueID string. It returns null when the string has
		/// no underscore or does not split into exactly seven parts. A null string throws
		/// NullReferenceException, and a non-numeric type part throws FormatException; neither is
		/// caught.
		/// </summary>
		public static AttachmentID GetAttachmentIDObject(string p_strUniqueID)
		{
			AttachmentID objAttachmentID = null;
			char chDelimitter = '_';
			string strAttachFolderID = string.Empty;
			string strFolderID				= null;
			FolderID	objFolderID				= null;
			string strReaderType = null;
			string strMailID = null;
			if(p_strUniqueID.Contains(chDelimitter.ToString()))
			{
				string[] arrIDs = p_strUniqueID.Split(chDelimitter);

				if(arrIDs.Length == 7)  
				{
					strReaderType = arrIDs[arrIDs.Length - 2];
					objAttachmentID = new AttachmentID();
					// Worked example for A_B_C_D_E_T_X: strMailID is A_B_C_D_E_T,
					// strAttachFolderID is A_B_C_D_E (the owning item's unique ID, which the
					// switch parses), and strFolderID is A_B_C_D. The cut index comes from
					// strAttachFolderID but is applied to strMailID, which gives the same result
					// because one is a prefix of the other.
					strMailID = p_strUniqueID.Substring(0,p_strUniqueID.LastIndexOf(chDelimitter));
					strAttachFolderID = strMailID.Substring(0,strMailID.LastIndexOf(chDelimitter));
					strFolderID = strMailID.Substring(0,strAttachFolderID.LastIndexOf(chDelimitter));
					objFolderID = FolderID.GetFolderObject(strFolderID);
					// A type number with no case leaves the instance with a null item ID and the
					// default NOTE type. The attachment ID below is still set, and the object is
					// still returned.
					switch(System.Convert.ToInt32(strReaderType))
					{
						case ((int)IPMClassType.NOTE):
							objAttachmentID.m_objItemID = MailID.GetMailIDObject(strAttachFolderID);
							objAttachmentID.m_objItemType = IPMClassType.NOTE;
							break;
						case ((int)IPMClassType.CONTACT):
							objAttachmentID.m_objItemID = ContactID.GetContactIDObject(strAttachFolderID);
							objAttachmentID.m_objItemType = IPMClassType.CONTACT;
							break;
						case ((int)IPMClassType.APPOINTMENT):
							objAttachmentID.m_objItemID = AppointmentID.GetAppointmentIDObject(strAttachFolderID);
							objAttachmentID.m_objItemType = IPMClassType.APPOINTMENT;
							break;
						case ((int)IPMClassType.JOURNAL):
							objAttachmentID.m_objItemID = JournalID.GetJournalIDObject(strAttachFolderID);
							objAttachmentID.m_objItemType = IPMClassType.JOURNAL;
							break;
						case ((int)IPMClassType.STICKYNOTE):
							objAttachmentID.m_objItemID = NoteID.GetNoteIDObject(strAttachFolderID);
							objAttachmentID.m_objItemType = IPMClassType.STICKYNOTE;
							break;
						case ((int)IPMClassType.TASK):
							objAttachmentID.m_objItemID = TaskID.GetTaskIDObject(strAttachFolderID);
							objAttachmentID.m_objItemType = IPMClassType.TASK;
							break;
						case ((int)IPMClassType.MEETING):
							objAttachmentID.m_objItemID = AppointmentID.GetAppointmentIDObject(strAttachFolderID);
							objAttachmentID.m_objItemType = IPMClassType.MEETING;
							break;
						case ((int)IPMClassType.DISTRIBUTIONLIST):
							objAttachmentID.m_objItemID = DistributionListID.GetDistributionIDObject(strAttachFolderID);
							objAttachmentID.m_objItemType = IPMClassType.DISTRIBUTIONLIST;
							break;	
					}
					// The last part is always the attachment ID, so an attachment ID containing an
					// underscore changes the part count and the string is rejected or split
					// differently.
					objAttachmentID.m_strAttachmentID = arrIDs[arrIDs.Length - 1];
				}
			}
			return objAttachmentID;
		}
		/// <summary>
		/// Shorter form holding only the item unique ID and the attachment ID. It has no MEETING
		/// case, so a meeting's attachment yields an empty string.
		/// </summary>
		public string GetUniqueID_old()
		{
			string strUniqueID = string.Empty;
			switch (m_objItemType)
			{
				case IPMClassType.NOTE:
					strUniqueID = ((MailID)m_objItemID).GetUniqueID() +"_" + m_strAttachmentID;
					break;
				case IPMClassType.CONTACT:
					strUniqueID = ((ContactID)m_objItemID).GetUniqueID() +"_" + m_strAttachmentID;
					break;
				case IPMClassType.APPOINTMENT:
					strUniqueID = ((AppointmentID)m_objItemID).GetUniqueID() +"_" + m_strAttachmentID;
					break;
				case IPMClassType.JOURNAL:
					strUniqueID = ((JournalID)m_objItemID).GetUniqueID() +"_" + m_strAttachmentID;
					break;
				case IPMClassType.STICKYNOTE:
					strUniqueID = ((NoteID)m_objItemID).GetUniqueID() +"_" + m_strAttachmentID;
					break;
				case IPMClassType.TASK:
					strUniqueID = ((TaskID)m_objItemID).GetUniqueID() +"_" + m_strAttachmentID;
					break;
				case IPMClassType.DISTRIBUTIONLIST:
					strUniqueID = ((DistributionListID)m_objItemID).GetUniqueID() +"_" + m_strAttachmentID;
					break;
			}
			return strUniqueID;		
		}
		/// <summary>
		/// Parses the shorter six-part string. With no type number in it, the first four parts are
		/// parsed as a FolderID, and its m_FolderType is matched against FolderType values to
		/// choose the item ID class. No branch maps to MEETING, and an unmatched folder type leaves
		/// the item ID null with type NOTE.
		/// </summary>
		public static AttachmentID GetAttachmentIDObject_old(string p_strUniqueID)
		{
			AttachmentID objAttachmentID = null;
			char chDelimitter = '_';
			string strMailID = string.Empty;
			string strFolderID				= null;
			FolderID	objFolderID				= null;
			if(p_strUniqueID.Contains(chDelimitter.ToString()))
			{
				string[] arrIDs = p_strUniqueID.Split(chDelimitter);

				if(arrIDs.Length == 6)  
				{
					objAttachmentID = new AttachmentID();
					// For A_B_C_D_E_X, strMailID is A_B_C_D_E (the item's unique ID) and
					// strFolderID is A_B_C_D.
					strMailID = p_strUniqueID.Substring(0,p_strUniqueID.LastIndexOf(chDelimitter));
					strFolderID = strMailID.Substring(0,strMailID.LastIndexOf(chDelimitter));
					objFolderID = FolderID.GetFolderObject(strFolderID);
					switch(objFolderID.m_FolderType)
					{
						case ((int)FolderType.NOTE):
							objAttachmentID.m_objItemID = MailID.GetMailIDObject(strMailID);
							objAttachmentID.m_objItemType = IPMClassType.NOTE;
							break;
						case ((int)FolderType.CONTACT):
							objAttachmentID.m_objItemID = ContactID.GetContactIDObject(strMailID);
							objAttachmentID.m_objItemType = IPMClassType.CONTACT;
							break;
						case ((int)FolderType.APPOINTMENT):
							objAttachmentID.m_objItemID = AppointmentID.GetAppointmentIDObject(strMailID);
							objAttachmentID.m_objItemType = IPMClassType.APPOINTMENT;
							break;
						case ((int)FolderType.JOURNAL):
							objAttachmentID.m_objItemID = JournalID.GetJournalIDObject(strMailID);
							objAttachmentID.m_objItemType = IPMClassType.JOURNAL;
							break;
						case ((int)FolderType.STICKYNOTE):
							objAttachmentID.m_objItemID = NoteID.GetNoteIDObject(strMailID);
							objAttachmentID.m_objItemType = IPMClassType.STICKYNOTE;
							break;
						case ((int)FolderType.TASK):
							objAttachmentID.m_objItemID = TaskID.GetTaskIDObject(strMailID);
							objAttachmentID.m_objItemType = IPMClassType.TASK;
							break;
						case ((int)FolderType.DISTRIBUTIONLIST):
							objAttachmentID.m_objItemID = DistributionListID.GetDistributionIDObject(strMailID);
							objAttachmentID.m_objItemType = IPMClassType.DISTRIBUTIONLIST;
							break;	
					}
					objAttachmentID.m_strAttachmentID = arrIDs[arrIDs.Length - 1];
				}
			}
			return objAttachmentID;
		}
		#endregion		

	}
}
