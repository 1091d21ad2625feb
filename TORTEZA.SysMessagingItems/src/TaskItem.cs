/*
 * Holds the data of one task-style message item and copies or releases it as a unit. Each private
 * field sits behind a public property that reads or writes it with no checks or conversion, so any
 * value a caller sets is kept as given. The constructor sets only the importance. Clone fills an
 * existing item from another TaskItem field by field, including three base-class fields: the IPM
 * class type, the attachment list and, through the MessageClass property, none of m_IPMClass.
 * Dispose runs the base cleanup, disposes the recurrence object and clears most reference fields.
 */
using System;
using System.Collections;

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// The class is marked Serializable, so every field type it holds, including TaskID, Recurrence
	/// and Status, must be serializable too.
	/// </summary>
	[Serializable]
	public class TaskItem : GenericMessageItem
	{
		#region " Variables declarations"
		/// <summary>
		/// Clone assigns this directly from the source, and Dispose sets it to null, so Task_ID
		/// reads null on a disposed item.
		/// </summary>
		private TaskID m_Task_ID;
		/// <summary>
		/// The two reserved ints are only stored, copied by Clone and exposed through their
		/// properties; nothing in this class reads them for any other purpose.
		/// </summary>
		private int m__Reserved4;
		private int m__Reserved5;
		/// <summary>
		/// Three recurrence values live side by side: this object, the string m_Recurrence and the
		/// m_RecurrenceType and m_RecurrenceState pair. No code here derives one from another.
		/// Clone routes this one through AppointmentItem.CopyRecurrence, while the others are plain
		/// assignments.
		/// </summary>
		private TORTEZA.SysMessagingItems.Recurrence m_objRecurrence;
		private int m_ActualWork;
		private bool m_AlternateRecipientAllowed;
		private bool m_AutoForwarded;
		private string m_BCC;
		private string m_sourceFileName;
		private string m_BillingInformation;
		private string m_Body;
		/// <summary>
		/// BodyFormat is a plain int and is not tied to which of Body, HTMLBody or RTFBody holds
		/// text. Clone copies all three bodies and Dispose clears all three on their own.
		/// </summary>
		private int m_BodyFormat;
		private string m_CardData;
		private string m_Categories;
		private string m_CC;
		private string m_Companies;
		/// <summary>
		/// Complete, DateCompleted and PercentComplete are set separately. For example, Complete
		/// can be true while PercentComplete is 40 and DateCompleted is still DateTime.MinValue.
		/// </summary>
		private bool m_Complete;
		private string m_AlarmSendTo;
		private string m_ContactNames;
		private string m_Contacts;
		private string m_ConversationIndex;
		private string m_ConversationTopic;
		/// <summary>
		/// Each DateTime field starts at DateTime.MinValue until set. Dispose does not touch
		/// value-type fields, so a disposed item still reports its dates, flags and counts.
		/// </summary>
		private DateTime m_CreationTime;
		private DateTime m_DateCompleted;
		private DateTime m_DeferredDeliveryTime;
		private int m_DelegationState;
		private string m_Delegator;
		private bool m_DeleteAfterSubmit;
		private bool m_DownloadPictures;
		private DateTime m_DueDate;
		private DateTime m_EndDate;
		private string m_EntryID;
		private DateTime m_ExpiryTime;
		private int m_Flags;
		private DateTime m_FlagDueBy;
		private int m_FlagIcon;
		private string m_FlagRequest;
		private int m_FlagStatus;
		private string m_FolderPath;
		private bool m_HidePaperClip;
		private string m_HTMLBody;
		private int m_Importance;
		private int m_InternetCodepage;
		/// <summary>
		/// IsRecurring is an independent flag. It can be true while ObjectRecurrence is null, or
		/// false while a Recurrence object is present.
		/// </summary>
		private bool m_IsRecurring;
		private DateTime m_LastModificationTime;
		private string m_Mileage;
		private bool m_Modified;
		private bool m_NoAging;
		private int m_Ordinal;
		private bool m_OriginatorDeliveryReportRequested;
		private int m_OutlookInternalVersion;
		private string m_OutlookVersion;
		private string m_Owner;
		private int m_Ownership_;
		/// <summary>
		/// No range is enforced. A value such as 150 or -5 is stored and copied unchanged.
		/// </summary>
		private int m_PercentComplete;
		private bool m_ReadReceiptRequested;
		private string m_ReceivedByEntryID;
		private string m_ReceivedByName;
		private string m_ReceivedOnBehalfOfEntryID;
		private string m_ReceivedOnBehalfOfName;
		private DateTime m_ReceivedDateTime;
		private bool m_RecipientReassignmentProhibited;
		private bool m_ReminderOverrideDefault;
		private bool m_ReminderPlaySound;
		private bool m_ReminderSet;
		private string m_ReminderSoundFile;
		private DateTime m_ReminderTime;
		private string m_ReplyRecipientNames;
		private string m_Role;
		private string m_RTFBody;
		private string m_SchedulePlusPriority;
		private string m_SenderEmailAddress;
		private string m_SenderEmailType;
		private string m_SenderEntryID;
		private string m_SenderName;
		private int m_Sensitivity;
		private bool m_Sent;
		private DateTime m_SentOn;
		private string m_SentOnBehalfOfEmailAddress;
		private string m_SentOnBehalfOfEmailType;
		private string m_SentOnBehalfOfEntryID;
		private string m_SentOnBehalfOfName;
		/// <summary>
		/// Size is only what a caller stores. It is not computed from the bodies or the attachment
		/// list.
		/// </summary>
		private int m_Size;
		private DateTime m_StartDate;
		/// <summary>
		/// Status is copied by plain assignment in Clone and is not reset by Dispose.
		/// </summary>
		private TORTEZA.SysMessagingItems.Status m_Status;
		private string m_StatusOnCompletionRecipients;
		private string m_StatusUpdateRecipients;
		private string m_Subject;
		private bool m_Submitted;
		private bool m_TeamTask;
		private string m_To;
		private int m_TotalWork;
		private bool m_UnRead;
		private string m_VotingOptions;
		private string m_VotingResponse;
		private int m_RecurrenceType;
		private string m_RecurrenceState;
		/// <summary>
		/// The minute offset and ReminderTime are stored apart. Changing StartDate or ReminderTime
		/// leaves this count as it was.
		/// </summary>
		private int m_ReminderMinutesBeforeStart;
		private bool m_Private;
		private DateTime m_CommonStart;
		private DateTime m_CommonEnd;
		private int m_TaskMode;
		private int m_TaskState;
		private bool m_TaskUpdates;
		private bool m_TaskSOC;
		private bool m_TaskNoCompute;
		private bool m_TaskFFixOffline;
		private int m_ChangeCount;
		private int m_Priority;
		private bool m_TaskFCreator;
		private string m_Recurrence;
		private int m_TaskHistory;
		private bool m_TaskDeadOccur;
		private bool m_TaskResetReminder;
		private bool m_TaskAccepted;
		/// <summary>
		/// Hash strings for the item's file. They stay null until a caller sets them.
		/// </summary>
		string md5 = null;
		string sha1 = null;
		string sha256 = null;

		#endregion

		#region "Public Variables and instances"
		public TaskID Task_ID
		{
			get { return m_Task_ID; }
			set { m_Task_ID = value; }
		}
		/// <summary>
		/// Public access lets callers store any int in the reserved slots. Clone carries those
		/// values across unchanged.
		/// </summary>
		public int _Reserved4
		{
			get { return m__Reserved4; }
			set { m__Reserved4 = value; }
		}
		public int _Reserved5
		{
			get { return m__Reserved5; }
			set { m__Reserved5 = value; }
		}

		//Alarm
		public string AlarmSendTo
		{
			// AlarmSendTo is copied by Clone but is not among the strings Dispose sets to null, so
			// it keeps its value after Dispose.
			get { return m_AlarmSendTo; }
			set { m_AlarmSendTo = value; }
		}

		/// <summary>
		/// ObjectRecurrence holds a Recurrence object. The Recurrence property below is a separate
		/// string field, and the two are never kept in step here.
		/// </summary>
		public Recurrence ObjectRecurrence
		{
			get { return m_objRecurrence; }
			set { m_objRecurrence = value; }
		}
		public int ActualWork
		{
			get { return m_ActualWork; }
			set { m_ActualWork = value; }
		}
		public bool AlternateRecipientAllowed
		{
			get { return m_AlternateRecipientAllowed; }
			set { m_AlternateRecipientAllowed = value; }
		}
		public bool AutoForwarded
		{
			get { return m_AutoForwarded; }
			set { m_AutoForwarded = value; }
		}
		public string BCC
		{
			get { return m_BCC; }
			set { m_BCC = value; }
		}

		/// <summary>
		/// The property keeps the lower-case field name. MD5, SHA1 and SHA256 are never computed
		/// from this file name here; callers set all four values themselves.
		/// </summary>
		public string sourceFileName
		{
			get { return m_sourceFileName; }
			set { m_sourceFileName = value; }
		}
		public string BillingInformation
		{
			get { return m_BillingInformation; }
			set { m_BillingInformation = value; }
		}
		public string Body
		{
			get { return m_Body; }
			set { m_Body = value; }
		}
		/// <summary>
		/// Any int is accepted. No code here checks it against the body fields.
		/// </summary>
		public int BodyFormat
		{
			get { return m_BodyFormat; }
			set { m_BodyFormat = value; }
		}
		public string CardData
		{
			get { return m_CardData; }
			set { m_CardData = value; }
		}
		public string Categories
		{
			get { return m_Categories; }
			set { m_Categories = value; }
		}
		public string CC
		{
			get { return m_CC; }
			set { m_CC = value; }
		}
		public string Companies
		{
			get { return m_Companies; }
			set { m_Companies = value; }
		}
		public bool Complete
		{
			get { return m_Complete; }
			set { m_Complete = value; }
		}
		public string ContactNames
		{
			get { return m_ContactNames; }
			set { m_ContactNames = value; }
		}
		public string Contacts
		{
			get { return m_Contacts; }
			set { m_Contacts = value; }
		}
		public string ConversationIndex
		{
			get { return m_ConversationIndex; }
			set { m_ConversationIndex = value; }
		}
		public string ConversationTopic
		{
			get { return m_ConversationTopic; }
			set { m_ConversationTopic = value; }
		}
		public DateTime CreationTime
		{
			get { return m_CreationTime; }
			set { m_CreationTime = value; }
		}
		public DateTime DateCompleted
		{
			get { return m_DateCompleted; }
			set { m_DateCompleted = value; }
		}
		public DateTime DeferredDeliveryTime
		{
			get { return m_DeferredDeliveryTime; }
			set { m_DeferredDeliveryTime = value; }
		}
		public int DelegationState
		{
			get { return m_DelegationState; }
			set { m_DelegationState = value; }
		}
		public string Delegator
		{
			get { return m_Delegator; }
			set { m_Delegator = value; }
		}
		public bool DeleteAfterSubmit
		{
			get { return m_DeleteAfterSubmit; }
			set { m_DeleteAfterSubmit = value; }
		}
		public bool DownloadPictures
		{
			get { return m_DownloadPictures; }
			set { m_DownloadPictures = value; }
		}

		/// <summary>
		/// DueDate, EndDate and CommonEnd are three separate values. Setting one does not change
		/// the others.
		/// </summary>
		public DateTime DueDate
		{
			get { return m_DueDate; }
			set { m_DueDate = value; }
		}

		public DateTime EndDate
		{
			get { return m_EndDate; }
			set { m_EndDate = value; }
		}
		public string EntryID
		{
			get { return m_EntryID; }
			set { m_EntryID = value; }
		}
		public DateTime ExpiryTime
		{
			get { return m_ExpiryTime; }
			set { m_ExpiryTime = value; }
		}
		public int Flags
		{
			get { return m_Flags; }
			set { m_Flags = value; }
		}
		public DateTime FlagDueBy
		{
			get { return m_FlagDueBy; }
			set { m_FlagDueBy = value; }
		}
		public int FlagIcon
		{
			get { return m_FlagIcon; }
			set { m_FlagIcon = value; }
		}
		public string FlagRequest
		{
			get { return m_FlagRequest; }
			set { m_FlagRequest = value; }
		}
		public int FlagStatus
		{
			get { return m_FlagStatus; }
			set { m_FlagStatus = value; }
		}
		public string FolderPath
		{
			get { return m_FolderPath; }
			set { m_FolderPath = value; }
		}
		public bool HidePaperClip
		{
			get { return m_HidePaperClip; }
			set { m_HidePaperClip = value; }
		}
		public string HTMLBody
		{
			get { return m_HTMLBody; }
			set { m_HTMLBody = value; }
		}
		/// <summary>
		/// Stored as a plain int so that any value is accepted. The Importance enum defines only 0
		/// to 2.
		/// </summary>
		public int Importance
		{
			get { return m_Importance; }
			set { m_Importance = value; }
		}
		public int InternetCodepage
		{
			get { return m_InternetCodepage; }
			set { m_InternetCodepage = value; }
		}
		public bool IsRecurring
		{
			get { return m_IsRecurring; }
			set { m_IsRecurring = value; }
		}
		public DateTime LastModificationTime
		{
			get { return m_LastModificationTime; }
			set { m_LastModificationTime = value; }
		}
		/// <summary>
		/// MessageClass reads and writes m_IPMClass, a field declared in the base class rather than
		/// here.
		/// </summary>
		public string MessageClass
		{
			// Clone assigns m_objIPMClassType but not m_IPMClass. After a Clone, MessageClass
			// keeps the value this item already had.
			get { return m_IPMClass; }
			set { m_IPMClass = value; }
		}
		public string Mileage
		{
			get { return m_Mileage; }
			set { m_Mileage = value; }
		}
		public bool Modified
		{
			get { return m_Modified; }
			set { m_Modified = value; }
		}
		public bool NoAging
		{
			get { return m_NoAging; }
			set { m_NoAging = value; }
		}
		public int Ordinal
		{
			get { return m_Ordinal; }
			set { m_Ordinal = value; }
		}

		public bool OriginatorDeliveryReportRequested
		{
			get { return m_OriginatorDeliveryReportRequested; }
			set { m_OriginatorDeliveryReportRequested = value; }
		}
		public int OutlookInternalVersion
		{
			get { return m_OutlookInternalVersion; }
			set { m_OutlookInternalVersion = value; }
		}
		public string OutlookVersion
		{
			get { return m_OutlookVersion; }
			set { m_OutlookVersion = value; }
		}
		public string Owner
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}
		/// <summary>
		/// Ownership is stored in m_Ownership_.
		/// </summary>
		public int Ownership
		{
			get { return m_Ownership_; }
			set { m_Ownership_ = value; }
		}
		/// <summary>
		/// PercentComplete is not clamped to any range, and setting it does not update Complete or
		/// DateCompleted.
		/// </summary>
		public int PercentComplete
		{
			get { return m_PercentComplete; }
			set { m_PercentComplete = value; }
		}
		public bool ReadReceiptRequested
		{
			get { return m_ReadReceiptRequested; }
			set { m_ReadReceiptRequested = value; }
		}
		public string ReceivedByEntryID
		{
			get { return m_ReceivedByEntryID; }
			set { m_ReceivedByEntryID = value; }
		}
		public string ReceivedByName
		{
			get { return m_ReceivedByName; }
			set { m_ReceivedByName = value; }
		}
		public string ReceivedOnBehalfOfEntryID
		{
			get { return m_ReceivedOnBehalfOfEntryID; }
			set { m_ReceivedOnBehalfOfEntryID = value; }
		}
		public string ReceivedOnBehalfOfName
		{
			get { return m_ReceivedOnBehalfOfName; }
			set { m_ReceivedOnBehalfOfName = value; }
		}
		/// <summary>
		/// The property name ReceivedTime differs from its field m_ReceivedDateTime.
		/// </summary>
		public DateTime ReceivedTime
		{
			get { return m_ReceivedDateTime; }
			set { m_ReceivedDateTime = value; }
		}
		public bool RecipientReassignmentProhibited
		{
			get { return m_RecipientReassignmentProhibited; }
			set { m_RecipientReassignmentProhibited = value; }
		}

		public bool ReminderOverrideDefault
		{
			get { return m_ReminderOverrideDefault; }
			set { m_ReminderOverrideDefault = value; }
		}
		public bool ReminderPlaySound
		{
			get { return m_ReminderPlaySound; }
			set { m_ReminderPlaySound = value; }
		}
		public bool ReminderSet
		{
			get { return m_ReminderSet; }
			set { m_ReminderSet = value; }
		}
		public string ReminderSoundFile
		{
			get { return m_ReminderSoundFile; }
			set { m_ReminderSoundFile = value; }
		}
		/// <summary>
		/// ReminderTime is not derived from StartDate and ReminderMinutesBeforeStart. ReminderSet
		/// is also set separately, so a time can be stored with ReminderSet false.
		/// </summary>
		public DateTime ReminderTime
		{
			get { return m_ReminderTime; }
			set { m_ReminderTime = value; }
		}
		public string ReplyRecipientNames
		{
			get { return m_ReplyRecipientNames; }
			set { m_ReplyRecipientNames = value; }
		}
		public string Role
		{
			get { return m_Role; }
			set { m_Role = value; }
		}
		public string RTFBody
		{
			get { return m_RTFBody; }
			set { m_RTFBody = value; }
		}
		public string SchedulePlusPriority
		{
			get { return m_SchedulePlusPriority; }
			set { m_SchedulePlusPriority = value; }
		}
		public string SenderEmailAddress
		{
			get { return m_SenderEmailAddress; }
			set { m_SenderEmailAddress = value; }
		}
		public string SenderEmailType
		{
			get { return m_SenderEmailType; }
			set { m_SenderEmailType = value; }
		}
		public string SenderEntryID
		{
			get { return m_SenderEntryID; }
			set { m_SenderEntryID = value; }
		}
		public string SenderName
		{
			get { return m_SenderName; }
			set { m_SenderName = value; }
		}
		public int Sensitivity
		{
			get { return m_Sensitivity; }
			set { m_Sensitivity = value; }
		}
		public bool Sent
		{
			get { return m_Sent; }
			set { m_Sent = value; }
		}
		public DateTime SentOn
		{
			get { return m_SentOn; }
			set { m_SentOn = value; }
		}
		public string SentOnBehalfOfEmailAddress
		{
			get { return m_SentOnBehalfOfEmailAddress; }
			set { m_SentOnBehalfOfEmailAddress = value; }
		}
		public string SentOnBehalfOfEmailType
		{
			get { return m_SentOnBehalfOfEmailType; }
			set { m_SentOnBehalfOfEmailType = value; }
		}
		public string SentOnBehalfOfEntryID
		{
			get { return m_SentOnBehalfOfEntryID; }
			set { m_SentOnBehalfOfEntryID = value; }
		}
		public string SentOnBehalfOfName
		{
			get { return m_SentOnBehalfOfName; }
			set { m_SentOnBehalfOfName = value; }
		}
		public int Size
		{
			get { return m_Size; }
			set { m_Size = value; }
		}
		/// <summary>
		/// StartDate and CommonStart are stored separately. Neither setter updates the other.
		/// </summary>
		public DateTime StartDate
		{
			get { return m_StartDate; }
			set { m_StartDate = value; }
		}
		public Status Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}
		public string StatusOnCompletionRecipients
		{
			get { return m_StatusOnCompletionRecipients; }
			set { m_StatusOnCompletionRecipients = value; }
		}
		public string StatusUpdateRecipients
		{
			get { return m_StatusUpdateRecipients; }
			set { m_StatusUpdateRecipients = value; }
		}
		public string Subject
		{
			get { return m_Subject; }
			set { m_Subject = value; }
		}
		public bool Submitted
		{
			get { return m_Submitted; }
			set { m_Submitted = value; }
		}
		public bool TeamTask
		{
			get { return m_TeamTask; }
			set { m_TeamTask = value; }
		}
		public string To
		{
			get { return m_To; }
			set { m_To = value; }
		}
		public int TotalWork
		{
			get { return m_TotalWork; }
			set { m_TotalWork = value; }
		}
		public bool UnRead
		{
			get { return m_UnRead; }
			set { m_UnRead = value; }
		}
		public string VotingOptions
		{
			get { return m_VotingOptions; }
			set { m_VotingOptions = value; }
		}
		public string VotingResponse
		{
			get { return m_VotingResponse; }
			set { m_VotingResponse = value; }
		}
		/// <summary>
		/// RecurrenceType is an unchecked int and RecurrenceState is a free string. Neither is read
		/// by ObjectRecurrence or IsRecurring in this class.
		/// </summary>
		public int RecurrenceType
		{
			get { return m_RecurrenceType; }
			set { m_RecurrenceType = value; }
		}
		public string RecurrenceState
		{
			get { return m_RecurrenceState; }
			set { m_RecurrenceState = value; }
		}
		public int ReminderMinutesBeforeStart
		{
			get { return m_ReminderMinutesBeforeStart; }
			set { m_ReminderMinutesBeforeStart = value; }
		}
		public bool Private
		{
			get { return m_Private; }
			set { m_Private = value; }
		}
		public DateTime CommonStart
		{
			get { return m_CommonStart; }
			set { m_CommonStart = value; }
		}
		public DateTime CommonEnd
		{
			get { return m_CommonEnd; }
			set { m_CommonEnd = value; }
		}
		public int TaskMode
		{
			get { return m_TaskMode; }
			set { m_TaskMode = value; }
		}
		public int TaskState
		{
			get { return m_TaskState; }
			set { m_TaskState = value; }
		}
		public bool TaskUpdates
		{
			get { return m_TaskUpdates; }
			set { m_TaskUpdates = value; }
		}
		public bool TaskSOC
		{
			get { return m_TaskSOC; }
			set { m_TaskSOC = value; }
		}
		public bool TaskNoCompute
		{
			get { return m_TaskNoCompute; }
			set { m_TaskNoCompute = value; }
		}
		public bool TaskFFixOffline
		{
			get { return m_TaskFFixOffline; }
			set { m_TaskFFixOffline = value; }
		}
		/// <summary>
		/// ChangeCount changes only when a caller sets it. No setter and no Clone step increments
		/// it.
		/// </summary>
		public int ChangeCount
		{
			get { return m_ChangeCount; }
			set { m_ChangeCount = value; }
		}
		public int Priority
		{
			get { return m_Priority; }
			set { m_Priority = value; }
		}
		public bool TaskFCreator
		{
			get { return m_TaskFCreator; }
			set { m_TaskFCreator = value; }
		}
		/// <summary>
		/// This string property shares its name with the Recurrence type. The Recurrence object
		/// itself is reached through ObjectRecurrence.
		/// </summary>
		public string Recurrence
		{
			get { return m_Recurrence; }
			set { m_Recurrence = value; }
		}
		public int TaskHistory
		{
			get { return m_TaskHistory; }
			set { m_TaskHistory = value; }
		}
		public bool TaskDeadOccur
		{
			get { return m_TaskDeadOccur; }
			set { m_TaskDeadOccur = value; }
		}
		public bool TaskResetReminder
		{
			get { return m_TaskResetReminder; }
			set { m_TaskResetReminder = value; }

		}
		public bool TaskAccepted
		{
			get { return m_TaskAccepted; }
			set { m_TaskAccepted = value; }
		}
		/// <summary>
		/// String and string are the same type. The three hash properties store whatever text is
		/// given, with no format or length check.
		/// </summary>
		public String MD5
		{
			get { return md5; }
			set { md5 = value; }
		}
		public String SHA1
		{
			get { return sha1; }
			set { sha1 = value; }
		}
		public String SHA256
		{
			get { return sha256; }
			set { sha256 = value; }
		}

		#endregion

		#region "Functions"
		/// <summary>
		/// Importance starts at 1, which matches Importance.Normal (Low is 0, High is 2). Every
		/// other field starts at its type's default.
		/// </summary>
		public TaskItem()
		{
			// The cast turns the SYS_IMPORTANCE enum member into the int the field holds. All
			// other fields keep their defaults: null strings and references, 0 ints, false bools
			// and DateTime.MinValue dates.
			m_Importance = (int)DBAttributes.SYS_IMPORTANCE.NORMAL;
		}
		/// <summary>
		/// Copies this task's own fields from another TaskItem and returns true. A null source
		/// returns false. A source of any other type throws from the cast, and the catch passes
		/// that exception on.
		/// </summary>
		public override Boolean Clone(Object source)
		{
			// The try block covers the cast and all copying steps. Any exception inside it reaches
			// the caller through the catch below.
			try
			{
				// The cast runs before any field is assigned. A wrong-typed source therefore
				// throws InvalidCastException and leaves this item unchanged. A null source casts
				// to null and returns false at the next check.
				TaskItem srcObj = (TaskItem)source;
				if (srcObj == null) return (false);
				//Cloning level perticular variables
				m_objIPMClassType = srcObj.m_objIPMClassType;
				// TaskID is assigned by reference, so both items share one TaskID instance.
				m_Task_ID = srcObj.Task_ID;
				// The reserved values are read through their public properties, like most fields
				// in this method. Only a few base-class fields are read directly from srcObj.
				m__Reserved4 = srcObj._Reserved4;
				m__Reserved5 = srcObj._Reserved5;
				// The Recurrence object is duplicated, so disposing either item leaves the other's
				// recurrence data intact.
				m_objRecurrence = AppointmentItem.CopyRecurrence(srcObj.ObjectRecurrence);
				// ActualWork and TotalWork are copied as stored. No relation between them is
				// checked.
				m_ActualWork = srcObj.ActualWork;
				m_AlternateRecipientAllowed = srcObj.AlternateRecipientAllowed;
				// The attachment list is copied only when the source has one. The new ArrayList is
				// a shallow copy, so both lists hold the same attachment objects. When the source
				// has no list, this item keeps whatever list it already had.
				if (srcObj.m_Attachments != null)
					m_Attachments = (ArrayList)srcObj.m_Attachments.Clone();
				// From here on, each assignment copies one field. If CopyRecurrence above throws,
				// the fields from this point on are not copied, while earlier ones already are.
				m_AutoForwarded = srcObj.AutoForwarded;
				m_BCC = srcObj.BCC;
				m_sourceFileName = srcObj.sourceFileName;
				m_BillingInformation = srcObj.BillingInformation;
				m_Body = srcObj.Body;
				m_BodyFormat = srcObj.BodyFormat;
				m_CardData = srcObj.CardData;
				m_Categories = srcObj.Categories;
				m_CC = srcObj.CC;
				m_Companies = srcObj.Companies;
				m_Complete = srcObj.Complete;
				m_ContactNames = srcObj.ContactNames;
				m_Contacts = srcObj.Contacts;
				m_ConversationIndex = srcObj.ConversationIndex;
				m_ConversationTopic = srcObj.ConversationTopic;
				m_CreationTime = srcObj.CreationTime;
				m_DateCompleted = srcObj.DateCompleted;
				m_DeferredDeliveryTime = srcObj.DeferredDeliveryTime;
				m_DelegationState = srcObj.DelegationState;
				m_Delegator = srcObj.Delegator;
				m_DeleteAfterSubmit = srcObj.DeleteAfterSubmit;
				m_DownloadPictures = srcObj.DownloadPictures;
				m_DueDate = srcObj.DueDate;
				m_EndDate = srcObj.EndDate;
				// EntryID, like ConversationIndex and SenderEntryID, is copied as is. After Clone,
				// the two items carry the same identifier strings.
				m_EntryID = srcObj.EntryID;
				m_ExpiryTime = srcObj.ExpiryTime;
				m_Flags = srcObj.Flags;
				m_FlagDueBy = srcObj.FlagDueBy;
				m_FlagIcon = srcObj.FlagIcon;
				m_FlagRequest = srcObj.FlagRequest;
				m_FlagStatus = srcObj.FlagStatus;
				m_FolderPath = srcObj.FolderPath;
				m_HidePaperClip = srcObj.HidePaperClip;
				m_HTMLBody = srcObj.HTMLBody;
				// This overwrites the constructor default of 1 with the source value, even when
				// that value is outside the Importance enum.
				m_Importance = srcObj.Importance;
				m_InternetCodepage = srcObj.InternetCodepage;
				m_IsRecurring = srcObj.IsRecurring;
				m_LastModificationTime = srcObj.LastModificationTime;
				m_Mileage = srcObj.Mileage;
				m_Modified = srcObj.Modified;
				m_NoAging = srcObj.NoAging;
				m_Ordinal = srcObj.Ordinal;
				m_OriginatorDeliveryReportRequested = srcObj.OriginatorDeliveryReportRequested;
				m_OutlookInternalVersion = srcObj.OutlookInternalVersion;
				m_OutlookVersion = srcObj.OutlookVersion;
				m_Owner = srcObj.Owner;
				// The field name ends in an underscore but is exposed as Ownership.
				m_Ownership_ = srcObj.Ownership;
				m_PercentComplete = srcObj.PercentComplete;
				m_ReadReceiptRequested = srcObj.ReadReceiptRequested;
				m_ReceivedByEntryID = srcObj.ReceivedByEntryID;
				m_ReceivedByName = srcObj.ReceivedByName;
				m_ReceivedOnBehalfOfEntryID = srcObj.ReceivedOnBehalfOfEntryID;
				m_ReceivedOnBehalfOfName = srcObj.ReceivedOnBehalfOfName;
				// The backing field m_ReceivedDateTime is exposed as ReceivedTime. This pairing is
				// easy to miss when adding fields.
				m_ReceivedDateTime = srcObj.ReceivedTime;
				m_RecipientReassignmentProhibited = srcObj.RecipientReassignmentProhibited;
				m_ReminderOverrideDefault = srcObj.ReminderOverrideDefault;
				m_ReminderPlaySound = srcObj.ReminderPlaySound;
				m_ReminderSet = srcObj.ReminderSet;
				m_ReminderSoundFile = srcObj.ReminderSoundFile;
				m_ReminderTime = srcObj.ReminderTime;
				m_ReplyRecipientNames = srcObj.ReplyRecipientNames;
				m_Role = srcObj.Role;
				m_RTFBody = srcObj.RTFBody;
				m_SchedulePlusPriority = srcObj.SchedulePlusPriority;
				m_SenderEmailAddress = srcObj.SenderEmailAddress;
				m_SenderEmailType = srcObj.SenderEmailType;
				m_SenderEntryID = srcObj.SenderEntryID;
				m_SenderName = srcObj.SenderName;
				m_Sensitivity = srcObj.Sensitivity;
				m_Sent = srcObj.Sent;
				m_SentOn = srcObj.SentOn;
				m_SentOnBehalfOfEmailAddress = srcObj.SentOnBehalfOfEmailAddress;
				m_SentOnBehalfOfEmailType = srcObj.SentOnBehalfOfEmailType;
				m_SentOnBehalfOfEntryID = srcObj.SentOnBehalfOfEntryID;
				m_SentOnBehalfOfName = srcObj.SentOnBehalfOfName;
				m_Size = srcObj.Size;
				m_StartDate = srcObj.StartDate;
				// Status is taken through the source's property. Whether the two items then share
				// one instance depends on the Status type.
				m_Status = srcObj.Status;
				m_StatusOnCompletionRecipients = srcObj.StatusOnCompletionRecipients;
				m_StatusUpdateRecipients = srcObj.StatusUpdateRecipients;
				m_Subject = srcObj.Subject;
				m_Submitted = srcObj.Submitted;
				m_TeamTask = srcObj.TeamTask;
				m_To = srcObj.To;
				m_TotalWork = srcObj.TotalWork;
				m_UnRead = srcObj.UnRead;
				m_VotingOptions = srcObj.VotingOptions;
				m_VotingResponse = srcObj.VotingResponse;
				m_RecurrenceType = srcObj.RecurrenceType;
				m_RecurrenceState = srcObj.RecurrenceState;
				// The reminder offset is a plain minute count and is copied unchanged; it is not
				// recomputed from StartDate or ReminderTime.
				m_ReminderMinutesBeforeStart = srcObj.ReminderMinutesBeforeStart;
				m_Private = srcObj.Private;
				m_CommonStart = srcObj.CommonStart;
				m_CommonEnd = srcObj.CommonEnd;
				m_TaskMode = srcObj.TaskMode;
				m_TaskState = srcObj.TaskState;
				m_TaskUpdates = srcObj.TaskUpdates;
				m_TaskSOC = srcObj.TaskSOC;
				m_TaskNoCompute = srcObj.TaskNoCompute;
				m_TaskFFixOffline = srcObj.TaskFFixOffline;
				m_ChangeCount = srcObj.ChangeCount;
				m_Priority = srcObj.Priority;
				m_TaskFCreator = srcObj.TaskFCreator;
				m_Recurrence = srcObj.Recurrence;
				m_TaskHistory = srcObj.TaskHistory;
				m_TaskDeadOccur = srcObj.TaskDeadOccur;
				m_TaskResetReminder = srcObj.TaskResetReminder;
				m_TaskAccepted = srcObj.TaskAccepted;
				// AlarmSendTo is copied here, after the task-specific fields, even though its
				// field sits earlier in the class.
				m_AlarmSendTo = srcObj.AlarmSendTo;
				// The hashes are copied as text, not recomputed. They stay paired with
				// sourceFileName, which was copied earlier, so both describe the source's file.
				md5 = srcObj.MD5;
				sha1 = srcObj.SHA1;
				sha256 = srcObj.SHA256;
				// True is returned only after every assignment has run. A false result comes only
				// from a null source; every other failure surfaces as an exception.
				return (true);
			}
			catch (Exception ex)
			{
				// Rethrowing means the caller sees the original exception object. Because Clone
				// returns no value in that case, the item may be left partly copied.
				throw (ex);
			}
		}
		//Dispose of memory which are holding by references.
		public override void Dispose()
		{
			// The base cleanup runs first, before this class clears its own fields.
			base.Dispose();
			if (this != null)
			{
				// The null check covers items whose recurrence was never set. Clone gives each
				// copy its own Recurrence object, so copies keep theirs.
				if (m_objRecurrence != null)
					m_objRecurrence.Dispose();
				// Only reference fields are set to null here. The MD5, SHA1 and SHA256 strings and
				// ObjectRecurrence itself keep their references after this step.
				m_Task_ID = null;
				// From here, each assignment clears one reference field. Setting the strings to
				// null makes properties such as BCC and Subject read null after Dispose, rather
				// than an empty string.
				m_BCC = null;
				m_sourceFileName = null;
				m_BillingInformation = null;
				m_Body = null;
				m_CardData = null;
				m_Categories = null;
				m_CC = null;
				m_Companies = null;
				m_ContactNames = null;
				m_Contacts = null;
				m_ConversationIndex = null;
				m_ConversationTopic = null;
				m_Delegator = null;
				m_EntryID = null;
				m_FlagRequest = null;
				m_FolderPath = null;
				m_HTMLBody = null;
				m_Mileage = null;
				m_OutlookVersion = null;
				m_Owner = null;
				m_ReceivedByEntryID = null;
				m_ReceivedByName = null;
				m_ReceivedOnBehalfOfEntryID = null;
				m_ReceivedOnBehalfOfName = null;
				m_ReminderSoundFile = null;
				m_ReplyRecipientNames = null;
				m_Role = null;
				m_RTFBody = null;
				m_SchedulePlusPriority = null;
				m_SenderEmailAddress = null;
				m_SenderEmailType = null;
				m_SenderEntryID = null;
				m_SenderName = null;
				m_SentOnBehalfOfEmailAddress = null;
				m_SentOnBehalfOfEmailType = null;
				m_SentOnBehalfOfEntryID = null;
				m_SentOnBehalfOfName = null;
				m_StatusOnCompletionRecipients = null;
				m_StatusUpdateRecipients = null;
				m_Subject = null;
				m_To = null;
				m_VotingOptions = null;
				m_VotingResponse = null;
				// This string clear is the last step. Ints, bools, DateTimes, m_Status,
				// m_AlarmSendTo, the hash strings and the disposed ObjectRecurrence all keep their
				// values after Dispose.
				m_Recurrence = null;

			}
		}
	}
	#endregion
}
