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
		/// The readers' names: a mail message is EMAIL, the type the writers and the main window
		/// test; an attachment's item type for a mail stays NOTE, as AttachmentID builds it (MAIL,
		/// the name the preview tabs test it by); a sticky note is STICKYNOTE, and the MSG
		/// reader's journals' attachments are fetched through the journal.
		/// </summary>
		ipmNote = EMAIL,
		ipmMail = EMAIL,
		Mail = EMAIL,
		MAIL = NOTE,
		MSGSCANItemsMail = EMAIL,
		IPM_MESSAGE_EMAIL_MSG = EMAIL,
		Appointment = APPOINTMENT,
		ipmAppointment = APPOINTMENT,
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
		/// <summary>
		/// The NSF writer's names: a mail message and a distribution list.
		/// </summary>
		Email = EMAIL,
		DistList = DISTRIBUTIONLIST,
		Note = STICKYNOTE
	}
}
