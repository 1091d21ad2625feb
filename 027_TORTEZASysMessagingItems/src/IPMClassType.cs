using TORTEZA.SysMessagingItems;

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Numbering starts at 1, so TASK is 6 and DOCUMENT is 10; 0 is undefined.
	/// </summary>
	public enum IPMClassType
	{
		APPOINTMENT = 1,
		CONTACT,
		JOURNAL,
		NOTE,
		STICKYNOTE,
		TASK,
		DISTRIBUTIONLIST,
		OTHERS,
		MEETING,
		DOCUMENT,
		EMAIL,
		/// <summary>
		/// The MSG reader's names: a mail message is NOTE (IPM.Note), a sticky note STICKYNOTE,
		/// and its journals' attachments are fetched through the journal.
		/// </summary>
		ipmNote = NOTE,
		ipmMail = NOTE,
		Mail = NOTE,
		MAIL = NOTE,
		MSGSCANItemsMail = NOTE,
		IPM_MESSAGE_EMAIL_MSG = NOTE,
		Appointment = APPOINTMENT,
		Contact = CONTACT,
		Task = TASK,
		Journal = JOURNAL,
		Attachment = JOURNAL,
		e_CLSNote = STICKYNOTE,
		IPM_POST = EMAIL + 1,
		Configuration,
		/// <summary>
		/// The names of the search UI's Outlook item types: a meeting request, an accepted
		/// meeting response (kept as a mail) and a sticky note.
		/// </summary>
		MeetingResponsePositive,
		MeetingRequest = MEETING,
		DistributionList = DISTRIBUTIONLIST,
		Note = STICKYNOTE
	}
}
