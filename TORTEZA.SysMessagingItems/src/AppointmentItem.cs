/*
 * Holds the values of one appointment as private fields on top of GenericMessageItem, and exposes
 * each value through a get/set property that stores whatever it is given. Clone fills an existing
 * item from another AppointmentItem. Almost every field is copied by plain assignment, so strings
 * and most objects end up shared. The attachment list gets a new ArrayList of the same entries,
 * and the Recurrence object is deep-copied through CopyRecurrence, an in-memory BinaryFormatter
 * round trip. Dispose lets the base class release its data first, then disposes this item's
 * Recurrence and nulls most reference fields declared here. The expected order is construction,
 * then filling by a caller or by Clone, then Dispose; after Dispose, numeric, flag and date fields
 * still hold their last values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Marked serializable so whole items can be written out and read back; every field, including
    /// the base class's fields and the Recurrence and AppointmentID objects it holds, must also be
    /// serializable or serializing an item will fail.
    /// </summary>
    [Serializable]
    public class AppointmentItem : GenericMessageItem
    {
        /// <summary>
        /// Fields are plain storage with no checks. Start, End, Duration and the UTC and
        /// per-time-zone variants are stored independently, so nothing here keeps them consistent
        /// with one another.
        /// </summary>
        private AppointmentID m_Appointment;
        /// <summary>
        /// Two int slots named _Reserved4 and _Reserved5. Within this class they are only exposed
        /// through their properties and copied by Clone, and Dispose leaves them as they are.
        /// </summary>
        private int m__Reserved4;
        private int m__Reserved5;
        private bool m_AllDayEvent;
        private bool m_AlternateRecipientAllowed;
        private bool m_AutoForwarded;
        private string m_BCC;
        /// <summary>
        /// Exposed through the lowercase property sourceFileName. Clone reads the source's field
        /// directly instead of that property, which returns the same value, and Dispose nulls it as
        /// its last step.
        /// </summary>
        private string m_sourceFileName;
        private string m_BillingInformation;
        private string m_Body;
        private int m_BodyFormat;
        private int m_BusyStatus;
        private string m_Categories;
        private string m_CC;
        private string m_Companies;
        private bool m_ConferenceServerAllowExternal;
        private string m_ConferenceServerPassword;
        private string m_Contacts;
        private string m_ConversationIndex;
        private string m_ConversationTopic;
        private DateTime m_CreationTime;
        private DateTime m_DeferredDeliveryTime;
        private bool m_DeleteAfterSubmit;
        private bool m_DownloadPictures;
        private int m_Duration;
        private DateTime m_End;
        private DateTime m_EndInEndTimeZone;
        private DateTime m_EndUTC;
        private string m_EntryID;
        private DateTime m_ExpiryTime;
        private int m_Flags;
        private DateTime m_FlagDueBy;
        private int m_FlagIcon;
        private string m_FlagRequest;
        private int m_FlagStatus;
        /// <summary>
        /// Backs the FolderPath property. The field and property names differ, so a search for one
        /// will not find the other. Clone copies it and Dispose nulls it.
        /// </summary>
        private string m_strFolderPath;
        private bool m_ForceUpdateToAllAttendees;
        private string m_GlobalAppointmentID;
        private bool m_HidePaperClip;
        private string m_HTMLBody;
        private int m_Importance;
        private int m_InternetCodepage;
        private bool m_IsOnlineMeeting;
        private bool m_IsPrivate;
        private bool m_IsRecurring;
        /// <summary>
        /// The only field Clone copies deeply. Dispose calls Dispose on this object but does not
        /// null the field, so RecurrenceObject keeps returning the disposed object afterwards.
        /// </summary>
        private Recurrence m_objRecurrence;
        private DateTime m_LastModificationTime;
        private string m_Location;
        private int m_MeetingStatus;
        private string m_MeetingWorkspaceURL;
        private string m_Mileage;
        private bool m_Modified;
        private bool m_NetMeetingAutoStart;
        private string m_NetMeetingDocPathName;
        private string m_NetMeetingOrganizerAlias;
        private string m_NetMeetingServer;
        private int m_NetMeetingType;
        private string m_NetShowURL;
        private bool m_NoAging;
        private string m_OptionalAttendees;
        private string m_Organizer;
        private bool m_OriginatorDeliveryReportRequested;
        private int m_OutlookInternalVersion;
        private string m_OutlookVersion;
        /// <summary>
        /// Backs ICSPath. Clone reads the source's field directly, which gives the same value as
        /// reading ICSPath.
        /// </summary>
        private string m_strPath;
        private string m_EndTimeZone;
        private bool m_ReadReceiptRequested;
        private string m_ReceivedByEntryID;
        private string m_ReceivedByName;
        private string m_ReceivedOnBehalfOfEntryID;
        private string m_ReceivedOnBehalfOfName;
        private DateTime m_ReceivedDateTime;
        private bool m_RecipientReassignmentProhibited;
        /// <summary>
        /// Recurrence data is held several ways on this class: the Recurrence object,
        /// m_RecurrenceState, m_RecurrenceString, the m_RecurrenceType int and the m_IsRecurring
        /// flag. Nothing here derives any of them from the others, so a caller that changes one
        /// must update the rest itself.
        /// </summary>
        private string m_RecurrenceState;
        private string m_RecurrenceString;
        private int m_ReminderMinutesBeforeStart;
        private bool m_ReminderOverrideDefault;
        private bool m_ReminderPlaySound;
        private bool m_ReminderSet;
        private string m_ReminderSoundFile;
        private DateTime m_ReminderTime;
        private string m_ReplyRecipientNames;
        private DateTime m_ReplyTime;
        private string m_RequiredAttendees;
        private string m_Resources;
        private bool m_ResponseRequested;
        private int m_ResponseStatus;
        private string m_RTFBody;
        private bool m_SendAsICal;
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
        private int m_Size;
        private DateTime m_Start;
        private DateTime m_StartInStartTimeZone;
        private string m_StartTimeZoneOffset;
        private string m_EndTimeZoneOffset;
        private DateTime m_StartUTC;
        private string m_Subject;
        private bool m_Submitted;
        private string m_To;
        private bool m_UnRead;
        private string m_VotingOptions;
        private string m_VotingResponse;
        private bool m_MeetingRequestWasSent;
        private int m_ApptColor;
        private int m_IntendedBusyStatus;
        private int m_ApptCounterProposalDuration;
        private int m_ApptAuxFlags;
        private bool m_ApptCounterProposal;
        private int m_ApptProposalNum;
        private bool m_AllowNewTimeProposal;
        private int m_RecurrenceType;
        private string m_TimeZone;
        private string m_StartTimeZone;
        private int m_ApptUnsendableRecips;
        private int m_AutoStartWhen;
        private int m_AppointmentSequenceNumber;
        private DateTime m_CommonStart;
        private DateTime m_CommonEnd;
        private int m_TaskMode;
        private bool m_ReplyRequested;
        /// <summary>
        /// Assigned by Clone from the source's AppoinmentType property and never cleared by
        /// Dispose.
        /// </summary>
        private AppoinmentType m_objAppoinmentType;
        private DateTime m_ClipStart;
        private DateTime m_ClipEnd;
        /// <summary>
        /// The three hash strings are stored as given; nothing in this class computes them from the
        /// body or the attachments. Clone copies all three and Dispose nulls none of them, so they
        /// outlive Dispose.
        /// </summary>
        private string m_MD5;
        private string m_SHA1;
        private string m_SHA256;
        /// <summary>
        /// Public field rather than property; it is not touched by Clone or Dispose, so a copied
        /// item keeps its own tag list.
        /// </summary>
        public List<string> m_TagList;
        /// <summary>
        /// Starts false, is copied by Clone and is left alone by Dispose, like every bool declared
        /// here.
        /// </summary>
        private bool m_IsMarkAsPrivilage;
        /// <summary>
        /// Every property below is a direct pass-through to its field: no validation, no change
        /// notification, and null strings are stored as given.
        /// </summary>
        public AppointmentID Appointment_ID { get { return m_Appointment; } set { m_Appointment = value; } }
        public int _Reserved4 { get { return m__Reserved4; } set { m__Reserved4 = value; } }
        public int _Reserved5 { get { return m__Reserved5; } set { m__Reserved5 = value; } }
        public bool AllDayEvent { get { return m_AllDayEvent; } set { m_AllDayEvent = value; } }
        public bool AlternateRecipientAllowed { get { return m_AlternateRecipientAllowed; } set { m_AlternateRecipientAllowed = value; } }
        public bool AutoForwarded { get { return m_AutoForwarded; } set { m_AutoForwarded = value; } }
        /// <summary>
        /// BCC, CC and To, like RequiredAttendees and OptionalAttendees, are single strings kept
        /// apart from the base class's Recipients list. Setting one never adds to or removes from
        /// the other, so the two can disagree.
        /// </summary>
        public string BCC { get { return m_BCC; } set { m_BCC = value; } }
        public string sourceFileName { get { return m_sourceFileName; } set { m_sourceFileName = value; } }

        public string BillingInformation { get { return m_BillingInformation; } set { m_BillingInformation = value; } }
        public string Body { get { return m_Body; } set { m_Body = value; } }
        public int BodyFormat { get { return m_BodyFormat; } set { m_BodyFormat = value; } }
        public string Categories { get { return m_Categories; } set { m_Categories = value; } }
        public string CC { get { return m_CC; } set { m_CC = value; } }
        public string Companies { get { return m_Companies; } set { m_Companies = value; } }
        public bool ConferenceServerAllowExternal { get { return m_ConferenceServerAllowExternal; } set { m_ConferenceServerAllowExternal = value; } }
        public string ConferenceServerPassword { get { return m_ConferenceServerPassword; } set { m_ConferenceServerPassword = value; } }
        public string Contacts { get { return m_Contacts; } set { m_Contacts = value; } }
        public string ConversationIndex { get { return m_ConversationIndex; } set { m_ConversationIndex = value; } }
        public string ConversationTopic { get { return m_ConversationTopic; } set { m_ConversationTopic = value; } }
        public DateTime CreationTime { get { return m_CreationTime; } set { m_CreationTime = value; } }
        public DateTime DeferredDeliveryTime { get { return m_DeferredDeliveryTime; } set { m_DeferredDeliveryTime = value; } }
        public bool DeleteAfterSubmit { get { return m_DeleteAfterSubmit; } set { m_DeleteAfterSubmit = value; } }
        public bool DownloadPictures { get { return m_DownloadPictures; } set { m_DownloadPictures = value; } }
        public int Duration { get { return m_Duration; } set { m_Duration = value; } }
        public DateTime End { get { return m_End; } set { m_End = value; } }
        public DateTime EndInEndTimeZone { get { return m_EndInEndTimeZone; } set { m_EndInEndTimeZone = value; } }
        public DateTime EndUTC { get { return m_EndUTC; } set { m_EndUTC = value; } }
        public string EntryID { get { return m_EntryID; } set { m_EntryID = value; } }
        public DateTime ExpiryTime { get { return m_ExpiryTime; } set { m_ExpiryTime = value; } }
        public int Flags { get { return m_Flags; } set { m_Flags = value; } }
        public DateTime FlagDueBy { get { return m_FlagDueBy; } set { m_FlagDueBy = value; } }
        public int FlagIcon { get { return m_FlagIcon; } set { m_FlagIcon = value; } }
        public string FlagRequest { get { return m_FlagRequest; } set { m_FlagRequest = value; } }
        public int FlagStatus { get { return m_FlagStatus; } set { m_FlagStatus = value; } }
        public string FolderPath { get { return m_strFolderPath; } set { m_strFolderPath = value; } }
        public bool ForceUpdateToAllAttendees { get { return m_ForceUpdateToAllAttendees; } set { m_ForceUpdateToAllAttendees = value; } }
        public string GlobalAppointmentID { get { return m_GlobalAppointmentID; } set { m_GlobalAppointmentID = value; } }
        public bool HidePaperClip { get { return m_HidePaperClip; } set { m_HidePaperClip = value; } }
        public string HTMLBody { get { return m_HTMLBody; } set { m_HTMLBody = value; } }
        public int Importance { get { return m_Importance; } set { m_Importance = value; } }
        public int InternetCodepage { get { return m_InternetCodepage; } set { m_InternetCodepage = value; } }
        public bool IsOnlineMeeting { get { return m_IsOnlineMeeting; } set { m_IsOnlineMeeting = value; } }
        /// <summary>
        /// Only a flag. Setting it to true does not create a RecurrenceObject or set
        /// RecurrenceType, and setting it to false leaves both in place.
        /// </summary>
        public bool IsRecurring { get { return m_IsRecurring; } set { m_IsRecurring = value; } }
        public bool IsPrivate { get { return m_IsPrivate; } set { m_IsPrivate = value; } }
        /// <summary>
        /// Clone gives the copy its own Recurrence instance, duplicated from the source's.
        /// </summary>
        public Recurrence RecurrenceObject { get { return m_objRecurrence; } set { m_objRecurrence = value; } }
        /// <summary>
        /// Not refreshed when other properties change. Like Modified, it changes only when a caller
        /// sets it or Clone copies it.
        /// </summary>
        public DateTime LastModificationTime { get { return m_LastModificationTime; } set { m_LastModificationTime = value; } }

        public string Location { get { return m_Location; } set { m_Location = value; } }

        public string MeetingWorkspaceURL { get { return m_MeetingWorkspaceURL; } set { m_MeetingWorkspaceURL = value; } }
        /// <summary>
        /// Reads and writes the base class's m_IPMClass, which Clone does not copy; only the base
        /// class's m_objIPMClassType is carried over.
        /// </summary>
        public string MessageClass { get { return m_IPMClass; } set { m_IPMClass = value; } }

        public string Mileage { get { return m_Mileage; } set { m_Mileage = value; } }

        public bool Modified { get { return m_Modified; } set { m_Modified = value; } }

        public bool NetMeetingAutoStart { get { return m_NetMeetingAutoStart; } set { m_NetMeetingAutoStart = value; } }
        public string NetMeetingDocPathName { get { return m_NetMeetingDocPathName; } set { m_NetMeetingDocPathName = value; } }
        public string NetMeetingOrganizerAlias { get { return m_NetMeetingOrganizerAlias; } set { m_NetMeetingOrganizerAlias = value; } }
        public string NetMeetingServer { get { return m_NetMeetingServer; } set { m_NetMeetingServer = value; } }
        public string NetShowURL { get { return m_NetShowURL; } set { m_NetShowURL = value; } }
        public bool NoAging { get { return m_NoAging; } set { m_NoAging = value; } }
        public string OptionalAttendees { get { return m_OptionalAttendees; } set { m_OptionalAttendees = value; } }
        public string Organizer { get { return m_Organizer; } set { m_Organizer = value; } }
        public bool OriginatorDeliveryReportRequested { get { return m_OriginatorDeliveryReportRequested; } set { m_OriginatorDeliveryReportRequested = value; } }
        public int OutlookInternalVersion { get { return m_OutlookInternalVersion; } set { m_OutlookInternalVersion = value; } }
        public string OutlookVersion { get { return m_OutlookVersion; } set { m_OutlookVersion = value; } }
        /// <summary>
        /// Backed by m_strPath, and Dispose clears it along with the other strings.
        /// </summary>
        public string ICSPath { get { return m_strPath; } set { m_strPath = value; } }
        public string RecurrenceString { get { return m_RecurrenceString; } set { m_RecurrenceString = value; } }
        public bool ReadReceiptRequested { get { return m_ReadReceiptRequested; } set { m_ReadReceiptRequested = value; } }
        public string ReceivedByEntryID { get { return m_ReceivedByEntryID; } set { m_ReceivedByEntryID = value; } }
        public string ReceivedByName { get { return m_ReceivedByName; } set { m_ReceivedByName = value; } }
        public string ReceivedOnBehalfOfEntryID { get { return m_ReceivedOnBehalfOfEntryID; } set { m_ReceivedOnBehalfOfEntryID = value; } }
        public string ReceivedOnBehalfOfName { get { return m_ReceivedOnBehalfOfName; } set { m_ReceivedOnBehalfOfName = value; } }
        /// <summary>
        /// Named ReceivedTime, although its field is m_ReceivedDateTime; Clone copies the value
        /// through this property.
        /// </summary>
        public DateTime ReceivedTime { get { return m_ReceivedDateTime; } set { m_ReceivedDateTime = value; } }
        /// <summary>
        /// Exposes the base class's list directly, so callers can change this item's recipients
        /// through it. Clone does not copy this list.
        /// </summary>
        public ArrayList Recipients { get { return m_Recipients; } set { m_Recipients = value; } }
        public bool RecipientReassignmentProhibited { get { return m_RecipientReassignmentProhibited; } set { m_RecipientReassignmentProhibited = value; } }
        /// <summary>
        /// Stored apart from ReminderTime and ReminderSet. Nothing here recomputes ReminderTime
        /// from Start and this value, so a caller that changes one must set the others.
        /// </summary>
        public int ReminderMinutesBeforeStart { get { return m_ReminderMinutesBeforeStart; } set { m_ReminderMinutesBeforeStart = value; } }
        public bool ReminderOverrideDefault { get { return m_ReminderOverrideDefault; } set { m_ReminderOverrideDefault = value; } }
        public bool ReminderPlaySound { get { return m_ReminderPlaySound; } set { m_ReminderPlaySound = value; } }
        public bool ReminderSet { get { return m_ReminderSet; } set { m_ReminderSet = value; } }
        public string ReminderSoundFile { get { return m_ReminderSoundFile; } set { m_ReminderSoundFile = value; } }
        public DateTime ReminderTime { get { return m_ReminderTime; } set { m_ReminderTime = value; } }
        public string ReplyRecipientNames { get { return m_ReplyRecipientNames; } set { m_ReplyRecipientNames = value; } }
        public DateTime ReplyTime { get { return m_ReplyTime; } set { m_ReplyTime = value; } }
        public string RequiredAttendees { get { return m_RequiredAttendees; } set { m_RequiredAttendees = value; } }
        public string Resources { get { return m_Resources; } set { m_Resources = value; } }
        public bool ResponseRequested { get { return m_ResponseRequested; } set { m_ResponseRequested = value; } }

        public string RTFBody { get { return m_RTFBody; } set { m_RTFBody = value; } }
        public bool SendAsICal { get { return m_SendAsICal; } set { m_SendAsICal = value; } }
        public string SenderEmailAddress { get { return m_SenderEmailAddress; } set { m_SenderEmailAddress = value; } }
        public string SenderEmailType { get { return m_SenderEmailType; } set { m_SenderEmailType = value; } }
        public string SenderEntryID { get { return m_SenderEntryID; } set { m_SenderEntryID = value; } }
        public string SenderName { get { return m_SenderName; } set { m_SenderName = value; } }
        public int Sensitivity { get { return m_Sensitivity; } set { m_Sensitivity = value; } }
        public bool Sent { get { return m_Sent; } set { m_Sent = value; } }
        public DateTime SentOn { get { return m_SentOn; } set { m_SentOn = value; } }
        public string SentOnBehalfOfEmailAddress { get { return m_SentOnBehalfOfEmailAddress; } set { m_SentOnBehalfOfEmailAddress = value; } }
        public string SentOnBehalfOfEmailType { get { return m_SentOnBehalfOfEmailType; } set { m_SentOnBehalfOfEmailType = value; } }
        public string SentOnBehalfOfEntryID { get { return m_SentOnBehalfOfEntryID; } set { m_SentOnBehalfOfEntryID = value; } }
        public string SentOnBehalfOfName { get { return m_SentOnBehalfOfName; } set { m_SentOnBehalfOfName = value; } }
        /// <summary>
        /// A stored number only. Nothing here measures the body or the attachments to fill it in.
        /// </summary>
        public int Size { get { return m_Size; } set { m_Size = value; } }
        public DateTime Start { get { return m_Start; } set { m_Start = value; } }
        public DateTime StartInStartTimeZone { get { return m_StartInStartTimeZone; } set { m_StartInStartTimeZone = value; } }
        public DateTime StartUTC { get { return m_StartUTC; } set { m_StartUTC = value; } }
        public string Subject { get { return m_Subject; } set { m_Subject = value; } }
        public bool Submitted { get { return m_Submitted; } set { m_Submitted = value; } }
        public string To { get { return m_To; } set { m_To = value; } }
        public bool UnRead { get { return m_UnRead; } set { m_UnRead = value; } }
        public string VotingOptions { get { return m_VotingOptions; } set { m_VotingOptions = value; } }
        public string VotingResponse { get { return m_VotingResponse; } set { m_VotingResponse = value; } }
        /// <summary>
        /// These status and type values are raw ints with no enum or range check. Any int,
        /// including a negative one, is kept exactly as given, and their meanings are left to the
        /// code that reads and writes them.
        /// </summary>
        public int BusyStatus { get { return m_BusyStatus; } set { m_BusyStatus = value; } }
        public int MeetingStatus { get { return m_MeetingStatus; } set { m_MeetingStatus = value; } }
        public int NetMeetingType { get { return m_NetMeetingType; } set { m_NetMeetingType = value; } }
        public int ResponseStatus { get { return m_ResponseStatus; } set { m_ResponseStatus = value; } }
        public bool MeetingRequestWasSent { get { return m_MeetingRequestWasSent; } set { m_MeetingRequestWasSent = value; } }
        public int ApptColor { get { return m_ApptColor; } set { m_ApptColor = value; } }
        public int IntendedBusyStatus { get { return m_IntendedBusyStatus; } set { m_IntendedBusyStatus = value; } }
        public int ApptCounterProposalDuration { get { return m_ApptCounterProposalDuration; } set { m_ApptCounterProposalDuration = value; } }
        public int ApptAuxFlags { get { return m_ApptAuxFlags; } set { m_ApptAuxFlags = value; } }
        public bool ApptCounterProposal { get { return m_ApptCounterProposal; } set { m_ApptCounterProposal = value; } }
        public int ApptProposalNum { get { return m_ApptProposalNum; } set { m_ApptProposalNum = value; } }
        public bool AllowNewTimeProposal { get { return m_AllowNewTimeProposal; } set { m_AllowNewTimeProposal = value; } }
        public int RecurrenceType { get { return m_RecurrenceType; } set { m_RecurrenceType = value; } }
        public string RecurrenceState { get { return m_RecurrenceState; } set { m_RecurrenceState = value; } }
        /// <summary>
        /// The time-zone names and the two offset strings are free text here. Nothing parses them
        /// or applies them to Start, End or their UTC and per-zone variants, so changing a zone
        /// does not move any stored time.
        /// </summary>
        public string TimeZone { get { return m_TimeZone; } set { m_TimeZone = value; } }
        public string StartTimeZone { get { return m_StartTimeZone; } set { m_StartTimeZone = value; } }
        public string EndTimeZone { get { return m_EndTimeZone; } set { m_EndTimeZone = value; } }
        public string StartTimeZoneOffset { get { return m_StartTimeZoneOffset; } set { m_StartTimeZoneOffset = value; } }
        public string EndTimeZoneOffset { get { return m_EndTimeZoneOffset; } set { m_EndTimeZoneOffset = value; } }
        public int ApptUnsendableRecips { get { return m_ApptUnsendableRecips; } set { m_ApptUnsendableRecips = value; } }
        public int AutoStartWhen { get { return m_AutoStartWhen; } set { m_AutoStartWhen = value; } }
        public int AppointmentSequenceNumber { get { return m_AppointmentSequenceNumber; } set { m_AppointmentSequenceNumber = value; } }
        public DateTime CommonStart { get { return m_CommonStart; } set { m_CommonStart = value; } }
        public DateTime CommonEnd { get { return m_CommonEnd; } set { m_CommonEnd = value; } }
        public int TaskMode { get { return m_TaskMode; } set { m_TaskMode = value; } }
        public bool ReplyRequested { get { return m_ReplyRequested; } set { m_ReplyRequested = value; } }
        /// <summary>
        /// The property shares the spelling AppoinmentType with its type, which C# permits; Clone
        /// reads the value through this property.
        /// </summary>
        public AppoinmentType AppoinmentType { get { return m_objAppoinmentType; } set { m_objAppoinmentType = value; } }
        /// <summary>
        /// ClipStart/ClipEnd and CommonStart/CommonEnd are more independent DateTime pairs. None of
        /// them is checked against Start or End, and an end earlier than its start is accepted.
        /// </summary>
        public DateTime ClipStart { get { return m_ClipStart; } set { m_ClipStart = value; } }
        public DateTime ClipEnd { get { return m_ClipEnd; } set { m_ClipEnd = value; } }
        // For storing hash values.
        public string MD5 { get { return m_MD5; } set { m_MD5 = value; } }
        public string SHA1 { get { return m_SHA1; } set { m_SHA1 = value; } }
        public string SHA256 { get { return m_SHA256; } set { m_SHA256 = value; } }
        public bool IsMarkAsPrivilage { get { return m_IsMarkAsPrivilage; } set { m_IsMarkAsPrivilage = value; } }
        /// <summary>
        /// Copies values from another AppointmentItem into this one and returns true. A null source
        /// returns false and leaves this item unchanged. A non-null source of another type makes
        /// the cast throw InvalidCastException, which is rethrown to the caller.
        /// </summary>
        public override bool Clone(Object source)
        {
            // The catch passes every exception on, so a failure partway through leaves this item
            // partly copied. For example, if CopyRecurrence throws, every field assigned before
            // that call already holds the source's value, while every field after it keeps this
            // item's old value.
            try
            {
                // A direct cast, not "as", so a null source gets past it and is caught by the
                // check on the next line.
                AppointmentItem cItem = (AppointmentItem)source;
                if (cItem == null) return false;
                // The order of assignments does not matter: each one reads only from the source
                // item and writes only to this item.
                m_objIPMClassType = cItem.m_objIPMClassType;
                // The AppointmentID reference is shared, not duplicated, so changes made through
                // one item are visible through the other.
                m_Appointment = cItem.Appointment_ID;
                m__Reserved4 = cItem.m__Reserved4;
                m__Reserved5 = cItem.m__Reserved5;
                m_AllDayEvent = cItem.AllDayEvent;
                m_AlternateRecipientAllowed = cItem.AlternateRecipientAllowed;
                // ArrayList.Clone gives a new list that holds the same attachment objects. When
                // the source has no attachment list, this item keeps whatever list it already had.
                if (cItem.m_Attachments != null) Attachments = (ArrayList)cItem.m_Attachments.Clone();
                m_AutoForwarded = cItem.AutoForwarded;
                m_BCC = cItem.BCC;
                m_sourceFileName = cItem.m_sourceFileName;
                m_BillingInformation = cItem.BillingInformation;
                // Body, HTMLBody and RTFBody are copied independently, and Clone does not check
                // that they describe the same text.
                m_Body = cItem.Body;
                m_BodyFormat = cItem.BodyFormat;
                m_BusyStatus = cItem.BusyStatus;
                m_Categories = cItem.Categories;
                m_CC = cItem.CC;
                m_Companies = cItem.Companies;
                m_ConferenceServerAllowExternal = cItem.ConferenceServerAllowExternal;
                m_ConferenceServerPassword = cItem.ConferenceServerPassword;
                m_Contacts = cItem.Contacts;
                m_ConversationIndex = cItem.ConversationIndex;
                m_ConversationTopic = cItem.ConversationTopic;
                m_CreationTime = cItem.CreationTime;
                m_DeferredDeliveryTime = cItem.DeferredDeliveryTime;
                m_DeleteAfterSubmit = cItem.DeleteAfterSubmit;
                m_DownloadPictures = cItem.DownloadPictures;
                m_Duration = cItem.Duration;
                m_End = cItem.End;
                m_EndInEndTimeZone = cItem.EndInEndTimeZone;
                m_EndUTC = cItem.EndUTC;
                m_EntryID = cItem.EntryID;
                m_ExpiryTime = cItem.ExpiryTime;
                m_Flags = cItem.Flags;
                m_FlagDueBy = cItem.FlagDueBy;
                m_FlagIcon = cItem.FlagIcon;
                m_FlagRequest = cItem.FlagRequest;
                m_FlagStatus = cItem.FlagStatus;
                m_strFolderPath = cItem.FolderPath;
                m_ForceUpdateToAllAttendees = cItem.ForceUpdateToAllAttendees;
                m_GlobalAppointmentID = cItem.GlobalAppointmentID;
                m_HidePaperClip = cItem.HidePaperClip;
                m_HTMLBody = cItem.HTMLBody;
                m_Importance = cItem.Importance;
                m_InternetCodepage = cItem.InternetCodepage;
                m_IsOnlineMeeting = cItem.IsOnlineMeeting;
                m_IsPrivate = cItem.IsPrivate;
                m_IsRecurring = cItem.IsRecurring;
                // The Recurrence object is duplicated, so disposing either item afterwards
                // leaves the other item's recurrence data intact.
                m_objRecurrence = CopyRecurrence(cItem.m_objRecurrence);
                m_LastModificationTime = cItem.LastModificationTime;
                m_Location = cItem.Location;
                m_MeetingStatus = cItem.MeetingStatus;
                m_MeetingWorkspaceURL = cItem.MeetingWorkspaceURL;
                m_Mileage = cItem.Mileage;
                m_Modified = cItem.Modified;
                m_NetMeetingAutoStart = cItem.NetMeetingAutoStart;
                m_NetMeetingDocPathName = cItem.NetMeetingDocPathName;
                m_NetMeetingOrganizerAlias = cItem.NetMeetingOrganizerAlias;
                m_NetMeetingServer = cItem.NetMeetingServer;
                m_NetMeetingType = cItem.NetMeetingType;
                m_NetShowURL = cItem.NetShowURL;
                m_NoAging = cItem.NoAging;
                m_OptionalAttendees = cItem.OptionalAttendees;
                m_Organizer = cItem.Organizer;
                m_OriginatorDeliveryReportRequested = cItem.OriginatorDeliveryReportRequested;
                m_OutlookInternalVersion = cItem.OutlookInternalVersion;
                m_OutlookVersion = cItem.OutlookVersion;
                m_strPath = cItem.m_strPath;
                m_EndTimeZone = cItem.EndTimeZone;
                m_ReadReceiptRequested = cItem.ReadReceiptRequested;
                m_ReceivedByEntryID = cItem.ReceivedByEntryID;
                m_ReceivedByName = cItem.ReceivedByName;
                m_ReceivedOnBehalfOfEntryID = cItem.ReceivedOnBehalfOfEntryID;
                m_ReceivedOnBehalfOfName = cItem.ReceivedOnBehalfOfName;
                m_ReceivedDateTime = cItem.ReceivedTime;
                m_RecipientReassignmentProhibited = cItem.RecipientReassignmentProhibited;
                m_RecurrenceState = cItem.RecurrenceState;
                m_RecurrenceString = cItem.RecurrenceString;
                m_ReminderMinutesBeforeStart = cItem.ReminderMinutesBeforeStart;
                m_ReminderOverrideDefault = cItem.ReminderOverrideDefault;
                m_ReminderPlaySound = cItem.ReminderPlaySound;
                m_ReminderSet = cItem.ReminderSet;
                m_ReminderSoundFile = cItem.ReminderSoundFile;
                m_ReminderTime = cItem.ReminderTime;
                m_ReplyRecipientNames = cItem.ReplyRecipientNames;
                m_ReplyTime = cItem.ReplyTime;
                m_RequiredAttendees = cItem.RequiredAttendees;
                m_Resources = cItem.Resources;
                m_ResponseRequested = cItem.ResponseRequested;
                m_ResponseStatus = cItem.ResponseStatus;
                m_RTFBody = cItem.RTFBody;
                m_SendAsICal = cItem.SendAsICal;
                m_SenderEmailAddress = cItem.SenderEmailAddress;
                m_SenderEmailType = cItem.SenderEmailType;
                m_SenderEntryID = cItem.SenderEntryID;
                m_SenderName = cItem.SenderName;
                m_Sensitivity = cItem.Sensitivity;
                m_Sent = cItem.Sent;
                m_SentOn = cItem.SentOn;
                m_SentOnBehalfOfEmailAddress = cItem.SentOnBehalfOfEmailAddress;
                m_SentOnBehalfOfEmailType = cItem.SentOnBehalfOfEmailType;
                m_SentOnBehalfOfEntryID = cItem.SentOnBehalfOfEntryID;
                m_SentOnBehalfOfName = cItem.SentOnBehalfOfName;
                m_Size = cItem.Size;
                m_Start = cItem.Start;
                m_StartInStartTimeZone = cItem.StartInStartTimeZone;
                m_StartTimeZoneOffset = cItem.StartTimeZoneOffset;
                m_EndTimeZoneOffset=cItem.EndTimeZoneOffset;
                m_StartUTC = cItem.StartUTC;
                m_Subject = cItem.Subject;
                m_Submitted = cItem.Submitted;
                m_To = cItem.To;
                m_UnRead = cItem.UnRead;
                m_VotingOptions = cItem.VotingOptions;
                m_VotingResponse = cItem.VotingResponse;
                m_MeetingRequestWasSent = cItem.MeetingRequestWasSent;
                m_ApptColor = cItem.ApptColor;
                m_IntendedBusyStatus = cItem.IntendedBusyStatus;
                m_ApptCounterProposalDuration = cItem.ApptCounterProposalDuration;
                m_ApptAuxFlags = cItem.ApptAuxFlags;
                m_ApptCounterProposal = cItem.ApptCounterProposal;
                m_ApptProposalNum = cItem.ApptProposalNum;
                m_AllowNewTimeProposal = cItem.AllowNewTimeProposal;
                m_RecurrenceType = cItem.RecurrenceType;
                m_TimeZone = cItem.TimeZone;
                m_StartTimeZone = cItem.StartTimeZone;
                m_ApptUnsendableRecips = cItem.ApptUnsendableRecips;
                m_AutoStartWhen = cItem.AutoStartWhen;
                m_AppointmentSequenceNumber = cItem.AppointmentSequenceNumber;
                m_CommonStart = cItem.CommonStart;
                m_CommonEnd = cItem.CommonEnd;
                m_TaskMode = cItem.TaskMode;
                m_ReplyRequested = cItem.ReplyRequested;
                m_objAppoinmentType = cItem.AppoinmentType;
                m_ClipStart = cItem.ClipStart;
                m_ClipEnd = cItem.ClipEnd;
                // The hash strings are copied through their properties. Like the rest of Clone,
                // this is plain assignment, so the strings are shared.
                this.MD5 = cItem.MD5;
                this.SHA1 = cItem.SHA1;
                this.SHA256 = cItem.SHA256;
                // The deleted flag comes from the base class. m_TagList and the recipient list are
                // not copied and keep this item's values.
                m_IsDeleted = cItem.IsDeleted;
                m_IsMarkAsPrivilage = cItem.IsMarkAsPrivilage;

                // Example: cloning a source with Subject "Review" and an attachment list of two
                // entries gives this item Subject "Review" and a new ArrayList holding those same
                // two entries. Adding a third attachment to this item's list then leaves the
                // source's list at two, while editing one of the shared attachment objects shows
                // through both items.
                return true;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Deep-copies a Recurrence by writing it to an in-memory stream and reading a new object
        /// graph back, so the copy and the source share no objects. Null in gives null out. It is
        /// internal static and uses no instance state, so other types in this assembly can call it
        /// directly.
        /// </summary>
        internal static Recurrence CopyRecurrence(Recurrence source)
        {
            // A source item without a recurrence gives the clone none as well. Clone then replaces
            // this item's previous Recurrence reference with null without disposing it.
            if (source == null) return null;
            // The using block disposes the MemoryStream when it exits, including when Serialize or
            // Deserialize throws. The returned object does not depend on the stream afterwards.
            using (MemoryStream stream = new MemoryStream())
            {
                // A new formatter is created on every call and kept in a local, so concurrent
                // calls never share one.
                BinaryFormatter formatter = new BinaryFormatter();
                // Writes the whole object graph reachable from source. A member whose type is not
                // marked [Serializable] makes this throw SerializationException, which Clone
                // passes on to its own caller.
                formatter.Serialize(stream, source);
                // Rewinds to the start of the written data. Without this, Deserialize would begin
                // reading at the end of the stream and fail.
                stream.Position = 0;
                // The cast back is needed because Deserialize returns object. Its result is a new
                // Recurrence whose nested objects are new as well.
                return (Recurrence)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Resources being released. (Calendar Items properties)
        /// </summary>
        public override void Dispose()
        {
            // The base class releases its own data first; the fields declared here are cleared
            // afterwards.
            base.Dispose();
            if (this != null)
            {
                // This disposes this item's own Recurrence object; Clone does not share it.
                if (this.m_objRecurrence != null) this.m_objRecurrence.Dispose();
                // Only reference fields are nulled. Numbers, flags and DateTime values keep their
                // last values after Dispose.
                this.m_Appointment = null;
                // Assigning null can be repeated without effect, so these lines change nothing new
                // when Dispose is called a second time.
                this.m_BCC = null;
                this.m_BillingInformation = null;
                this.m_Body = null;
                this.m_Categories = null;
                this.m_CC = null;
                this.m_Companies = null;
                this.m_ConferenceServerPassword = null;
                this.m_Contacts = null;
                this.m_ConversationIndex = null;
                this.m_ConversationTopic = null;
                this.m_EntryID = null;
                this.m_FlagRequest = null;
                this.m_strFolderPath = null;
                this.m_GlobalAppointmentID = null;
                this.m_HTMLBody = null;
                this.m_Location = null;
                this.m_MeetingWorkspaceURL = null;
                this.m_Mileage = null;
                this.m_NetMeetingDocPathName = null;
                this.m_NetMeetingOrganizerAlias = null;
                this.m_NetMeetingServer = null;
                this.m_NetShowURL = null;
                this.m_OptionalAttendees = null;
                this.m_Organizer = null;
                this.m_OutlookVersion = null;
                this.m_strPath = null;
                this.m_EndTimeZone = null;
                this.m_ReceivedByEntryID = null;
                this.m_ReceivedByName = null;
                this.m_ReceivedOnBehalfOfEntryID = null;
                this.m_ReceivedOnBehalfOfName = null;
                // m_RecurrenceState is nulled here but m_RecurrenceString is not, so
                // RecurrenceString still returns its text after Dispose.
                this.m_RecurrenceState = null;
                this.m_ReminderSoundFile = null;
                this.m_ReplyRecipientNames = null;
                this.m_RequiredAttendees = null;
                this.m_Resources = null;
                this.m_RTFBody = null;
                this.m_SenderEmailAddress = null;
                this.m_SenderEmailType = null;
                this.m_SenderEntryID = null;
                this.m_SenderName = null;
                this.m_SentOnBehalfOfEmailAddress = null;
                this.m_SentOnBehalfOfEmailType = null;
                this.m_SentOnBehalfOfEntryID = null;
                this.m_SentOnBehalfOfName = null;
                this.m_StartTimeZoneOffset = null;
                this.m_EndTimeZoneOffset=null;
                this.m_Subject = null;
                this.m_To = null;
                this.m_VotingOptions = null;
                this.m_VotingResponse = null;
                this.m_TimeZone = null;
                this.m_StartTimeZone = null;
                // This is the last assignment. After it, the hash strings, m_TagList,
                // m_objAppoinmentType, m_RecurrenceString and the disposed Recurrence reference
                // still hold their values.
                this.m_sourceFileName = null;
            }
        }

        /// <summary>
        /// All other numeric fields start at 0, flags at false, DateTime fields at
        /// DateTime.MinValue, and strings and objects at null, until a reader fills them in.
        /// </summary>
        public AppointmentItem()
        {
            // Importance is the only field with a non-default starting value; it starts at the
            // NORMAL value from DBAttributes.SYS_IMPORTANCE.
            m_Importance = (int)DBAttributes.SYS_IMPORTANCE.NORMAL;
            // This matches the bool default, so the assignment does not change the starting state.
            m_IsMarkAsPrivilage = false;
        }
    }
}
