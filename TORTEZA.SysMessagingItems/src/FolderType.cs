using TORTEZA.SysMessagingItems;
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public enum FolderType
	{
		/// <summary>
		/// The value 2 is skipped, so JOURNAL is 3, TASK 6 and DOCUMENT 10.
		/// </summary>
		All = 0,
		APPOINTMENT,
		JOURNAL = 3,
		NOTE,
		STICKYNOTE,
		TASK,
		CONTACT,
		CONTACTGROUP,
		OTHERS,
		DOCUMENT,
		/// <summary>
		/// The names below are the same kinds of folder as the readers, IDs and views call them
		/// (Root and Mail are mail folders, Notes sticky notes, DL contact groups). A value with
		/// several names may print as any of them.
		/// </summary>
		Appointment = APPOINTMENT,
		Calendar = APPOINTMENT,
		Journal = JOURNAL,
		Journals = JOURNAL,
		Mail = NOTE,
		MAIL = NOTE,
		IPF_NOTE = NOTE,
		Folder_OtherMail = NOTE,
		Root = NOTE,
		Inbox = NOTE,
		INBOX = NOTE,
		Notes = STICKYNOTE,
		NOTES = STICKYNOTE,
		Task = TASK,
		Tasks = TASK,
		TASKS = TASK,
		Contact = CONTACT,
		STVCard = CONTACT,
		DistributionList = CONTACTGROUP,
		DL = CONTACTGROUP,
		DISTRIBUTIONLIST = CONTACTGROUP,
		Doc = DOCUMENT,
		/// <summary>
		/// Folders of their own kind.
		/// </summary>
		OUTBOX = 11,
		SENT,
		JUNK,
		DELETED,
		DRAFTS,
		GALContacts,
		Mailbox,
		Pst,
		MSGFolder,
		JunkEmail = JUNK
	}
}
