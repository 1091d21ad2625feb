/*
 * Holds one journal message as a serializable record on top of GenericMessageItem: addressing,
 * timestamps, plain, HTML and RTF bodies, flags, reminder and voting data, plus three hash
 * strings. Nearly every property is a plain get/set over one private field with no checks, so
 * values are kept exactly as given, nulls included. Clone fills this instance from another
 * JournalItem, including the base-class message class type and a shallow copy of the attachment
 * list. Dispose runs the base Dispose first and then nulls most reference fields. Because the
 * class is marked [Serializable], its private fields form its serialized shape, so adding or
 * renaming one changes that shape.
 */
using System;
using System.Collections;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// JournalItem class will hold journal item details like sender name, sender addr, eml file name, recipient names, To, CC, BCC, sent date, subject, body, etc.
    /// </summary>
    [Serializable]
    public class JournalItem : GenericMessageItem
    {
        /// <summary>
        /// Identity of the journal item. Clone copies it with a plain assignment and Dispose sets
        /// it to null, so Journal_ID returns null after Dispose.
        /// </summary>
        private JournalID m_Journal_ID;
        /// <summary>
        /// Reserved integers start at 0. Apart from their properties, only Clone touches them.
        /// </summary>
        private int m__Reserved4 = 0;
        private int m__Reserved5 = 0;
        /// <summary>
        /// These boolean initializers only restate the default false. Nothing in this class derives
        /// one flag from another, so each is kept independently of the related fields.
        /// </summary>
        private bool m_AlternateRecipientAllowed = false;
        private bool m_AutoForwarded = false;
        /// <summary>
        /// To, CC and BCC are each held as one string. Nothing here splits, counts or validates the
        /// addresses in them.
        /// </summary>
        private string m_BCC;
        /// <summary>
        /// Clone reads this field straight from the source instead of through the lowercase
        /// sourceFileName property; both give the same value.
        /// </summary>
        private string m_sourceFileName;
        private string m_BillingInformation;
        private string m_Body;
        /// <summary>
        /// Starts at 0 and takes any int the caller sets. It is not tied to which of Body, HTMLBody
        /// or RTFBody holds text.
        /// </summary>
        private int m_BodyFormat = 0;
        private string m_Categories;
        private string m_CC;
        private string m_Companies;
        private string m_Contacts;
        private string m_ContactNames;
        private string m_ConversationIndex;
        private string m_ConversationTopic;
        /// <summary>
        /// DateTime fields with no initializer read as DateTime.MinValue until set. Dispose does
        /// not reset them, so they keep their last values.
        /// </summary>
        private DateTime m_CreationTime;
        private DateTime m_DeferredDeliveryTime;
        private bool m_DeleteAfterSubmit = false;
        private bool m_DocPosted = false;
        private bool m_DocPrinted = false;
        private bool m_DocRouted = false;
        private bool m_DocSaved = false;
        private bool m_DownloadPictures = false;
        /// <summary>
        /// Int fields with no initializer, such as Duration, Flags, Size and Sensitivity, start at
        /// 0. Their setters accept any value, negatives included.
        /// </summary>
        private int m_Duration;
        private DateTime m_End;
        private string m_EntryID;
        private DateTime m_ExpiryTime;
        private int m_Flags;
        private DateTime m_FlagDueBy;
        private int m_FlagIcon;
        private string m_FlagRequest;
        private int m_FlagStatus;
        private string m_FolderPath;
        private bool m_HidePaperClip = false;
        private string m_HTMLBody;
        /// <summary>
        /// Starts at the NORMAL member of DBAttributes.SYS_IMPORTANCE, cast to int. Because the
        /// field and property are plain ints, values outside that enum are stored without
        /// complaint.
        /// </summary>
        private int m_Importance = (int)DBAttributes.SYS_IMPORTANCE.NORMAL;
        private int m_InternetCodepage;
        private DateTime m_LastModificationTime;
        private string m_MessageClass;
        private string m_Mileage;
        private bool m_Modified = false;
        private bool m_NoAging = false;
        private bool m_OriginatorDeliveryReportRequested = false;
        private int m_OutlookInternalVersion;
        private string m_OutlookVersion;
        private bool m_ReadReceiptRequested = false;
        private string m_ReceivedByEntryID;
        private string m_ReceivedByName;
        private string m_ReceivedOnBehalfOfEntryID;
        private string m_ReceivedOnBehalfOfName;
        /// <summary>
        /// Exposed through the ReceivedTime property rather than a property named after the field.
        /// Clone copies it through that property.
        /// </summary>
        private DateTime m_ReceivedDateTime;
        private bool m_RecipientReassignmentProhibited = false;
        private bool m_ReminderOverrideDefault = false;
        private bool m_ReminderPlaySound = false;
        private bool m_ReminderSet = false;
        private string m_ReminderSoundFile;
        private DateTime m_ReminderTime;
        private string m_ReplyRecipientNames;
        private string m_RTFBody;
        private string m_SenderEmailAddress;
        private string m_SenderEmailType;
        private string m_SenderEntryID;
        private string m_SenderName;
        private int m_Sensitivity;
        /// <summary>
        /// No property exposes this flag. Clone copies it field to field from the source instance,
        /// which C# allows inside the same class.
        /// </summary>
        private bool m_Sent = false;
        private DateTime m_SentOn;
        private string m_SentOnBehalfOfEmailAddress;
        private string m_SentOnBehalfOfEmailType;
        private string m_SentOnBehalfOfEntryID;
        private string m_SentOnBehalfOfName;
        private int m_Size;
        private DateTime m_Start;
        private string m_Subject;
        private bool m_Submitted = false;
        private string m_To;
        private string m_Type;
        private bool m_UnRead = false;
        private string m_VotingOptions;
        private string m_VotingResponse;
        private int m_ReminderMinutesBeforeStart;
        private bool m_Private = false;
        private DateTime m_CommonStart;
        private DateTime m_CommonEnd;
        private int m_TaskMode;
        private string m_TypeDescription;
        /// <summary>
        /// Both start at 0 and are copied by Clone. Dispose leaves them as they are.
        /// </summary>
        private int m_LogFlags = 0;
        private int m_Priority = 0;

        /// <summary>
        /// Digest strings supplied by the caller. Nothing in this class computes or checks them.
        /// Clone does not copy them and Dispose does not clear them, so they keep whatever this
        /// instance held.
        /// </summary>
        private string md5, sha1, sha256;

        /// <summary>
        /// Plain accessor over m_Journal_ID. Assigning null is accepted, which is also the state
        /// Dispose leaves behind.
        /// </summary>
        public JournalID Journal_ID
        {
            set { m_Journal_ID = value; }
            get { return m_Journal_ID; }
        }
        public int _Reserved4
        {
            set { m__Reserved4 = value; }
            get { return m__Reserved4; }
        }
        public int _Reserved5
        {
            set { m__Reserved5 = value; }
            get { return m__Reserved5; }
        }
        public bool AlternateRecipientAllowed
        {
            set { m_AlternateRecipientAllowed = value; }
            get { return m_AlternateRecipientAllowed; }
        }
        public bool AutoForwarded
        {
            set { m_AutoForwarded = value; }
            get { return m_AutoForwarded; }
        }
        public string BCC
        {
            set { m_BCC = value; }
            get { return m_BCC; }
        }
        /// <summary>
        /// Plain accessor. A null or empty name is stored as given.
        /// </summary>
        public string sourceFileName
        {
            set { m_sourceFileName = value; }
            get { return m_sourceFileName; }
        }

        public string BillingInformation
        {
            set { m_BillingInformation = value; }
            get { return m_BillingInformation; }
        }
        public string Body
        {
            set { m_Body = value; }
            get { return m_Body; }
        }
        /// <summary>
        /// Body, HTMLBody and RTFBody are separate fields. Setting one does not update the others
        /// or this format value.
        /// </summary>
        public int BodyFormat
        {
            set { m_BodyFormat = value; }
            get { return m_BodyFormat; }
        }
        public string Categories
        {
            set { m_Categories = value; }
            get { return m_Categories; }
        }
        public string CC
        {
            set { m_CC = value; }
            get { return m_CC; }
        }
        public string Companies
        {
            set { m_Companies = value; }
            get { return m_Companies; }
        }
        public string ContactNames
        {
            set { m_ContactNames = value; }
            get { return m_ContactNames; }
        }
        public string Contacts
        {
            set { m_Contacts = value; }
            get { return m_Contacts; }
        }
        public string ConversationIndex
        {
            set { m_ConversationIndex = value; }
            get { return m_ConversationIndex; }
        }
        public string ConversationTopic
        {
            set { m_ConversationTopic = value; }
            get { return m_ConversationTopic; }
        }
        public DateTime CreationTime
        {
            set { m_CreationTime = value; }
            get { return m_CreationTime; }
        }
        public DateTime DeferredDeliveryTime
        {
            set { m_DeferredDeliveryTime = value; }
            get { return m_DeferredDeliveryTime; }
        }
        public bool DeleteAfterSubmit
        {
            set { m_DeleteAfterSubmit = value; }
            get { return m_DeleteAfterSubmit; }
        }
        public bool DocPosted
        {
            set { m_DocPosted = value; }
            get { return m_DocPosted; }
        }
        public bool DocPrinted
        {
            set { m_DocPrinted = value; }
            get { return m_DocPrinted; }
        }
        public bool DocRouted
        {
            set { m_DocRouted = value; }
            get { return m_DocRouted; }
        }
        public bool DocSaved
        {
            set { m_DocSaved = value; }
            get { return m_DocSaved; }
        }
        public bool DownloadPictures
        {
            set { m_DownloadPictures = value; }
            get { return m_DownloadPictures; }
        }
        public int Duration
        {
            set { m_Duration = value; }
            get { return m_Duration; }
        }
        public DateTime End
        {
            set { m_End = value; }
            get { return m_End; }
        }
        public string EntryID
        {
            set { m_EntryID = value; }
            get { return m_EntryID; }
        }
        public DateTime ExpiryTime
        {
            set { m_ExpiryTime = value; }
            get { return m_ExpiryTime; }
        }
        public int Flags
        {
            set { m_Flags = value; }
            get { return m_Flags; }
        }
        public DateTime FlagDueBy
        {
            set { m_FlagDueBy = value; }
            get { return m_FlagDueBy; }
        }
        public int FlagIcon
        {
            set { m_FlagIcon = value; }
            get { return m_FlagIcon; }
        }
        public string FlagRequest
        {
            set { m_FlagRequest = value; }
            get { return m_FlagRequest; }
        }
        public int FlagStatus
        {
            set { m_FlagStatus = value; }
            get { return m_FlagStatus; }
        }
        public string FolderPath
        {
            set { m_FolderPath = value; }
            get { return m_FolderPath; }
        }
        public bool HidePaperClip
        {
            set { m_HidePaperClip = value; }
            get { return m_HidePaperClip; }
        }
        public string HTMLBody
        {
            set { m_HTMLBody = value; }
            get { return m_HTMLBody; }
        }
        /// <summary>
        /// Any int is accepted. The field's NORMAL default only holds until the first assignment or
        /// a Clone.
        /// </summary>
        public int Importance
        {
            set { m_Importance = value; }
            get { return m_Importance; }
        }
        public int InternetCodepage
        {
            set { m_InternetCodepage = value; }
            get { return m_InternetCodepage; }
        }
        public DateTime LastModificationTime
        {
            set { m_LastModificationTime = value; }
            get { return m_LastModificationTime; }
        }
        public string MessageClass
        {
            // The getter and setter use m_IPMClass, not the m_MessageClass field declared in this
            // class. Clone sets both, but Dispose clears only m_MessageClass, so the two can
            // hold different values.
            set { m_IPMClass = value; }
            get { return m_IPMClass; }
        }
        public string Mileage
        {
            set { m_Mileage = value; }
            get { return m_Mileage; }
        }
        public bool Modified
        {
            set { m_Modified = value; }
            get { return m_Modified; }
        }
        public bool NoAging
        {
            set { m_NoAging = value; }
            get { return m_NoAging; }
        }
        public bool OriginatorDeliveryReportRequested
        {
            set { m_OriginatorDeliveryReportRequested = value; }
            get { return m_OriginatorDeliveryReportRequested; }
        }
        public int OutlookInternalVersion
        {
            set { m_OutlookInternalVersion = value; }
            get { return m_OutlookInternalVersion; }
        }
        public string OutlookVersion
        {
            set { m_OutlookVersion = value; }
            get { return m_OutlookVersion; }
        }
        public bool ReadReceiptRequested
        {
            set { m_ReadReceiptRequested = value; }
            get { return m_ReadReceiptRequested; }
        }
        public string ReceivedByEntryID
        {
            set { m_ReceivedByEntryID = value; }
            get { return m_ReceivedByEntryID; }
        }
        public string ReceivedByName
        {
            set { m_ReceivedByName = value; }
            get { return m_ReceivedByName; }
        }
        public string ReceivedOnBehalfOfEntryID
        {
            set { m_ReceivedOnBehalfOfEntryID = value; }
            get { return m_ReceivedOnBehalfOfEntryID; }
        }
        public string ReceivedOnBehalfOfName
        {
            set { m_ReceivedOnBehalfOfName = value; }
            get { return m_ReceivedOnBehalfOfName; }
        }
        /// <summary>
        /// Reads and writes m_ReceivedDateTime. If either name changes, Clone must stay in step,
        /// because it copies this value through the property.
        /// </summary>
        public DateTime ReceivedTime
        {
            set { m_ReceivedDateTime = value; }
            get { return m_ReceivedDateTime; }
        }
        public bool RecipientReassignmentProhibited
        {
            set { m_RecipientReassignmentProhibited = value; }
            get { return m_RecipientReassignmentProhibited; }
        }
        public bool ReminderOverrideDefault
        {
            set { m_ReminderOverrideDefault = value; }
            get { return m_ReminderOverrideDefault; }
        }
        public bool ReminderPlaySound
        {
            set { m_ReminderPlaySound = value; }
            get { return m_ReminderPlaySound; }
        }
        public bool ReminderSet
        {
            set { m_ReminderSet = value; }
            get { return m_ReminderSet; }
        }
        public string ReminderSoundFile
        {
            set { m_ReminderSoundFile = value; }
            get { return m_ReminderSoundFile; }
        }
        public DateTime ReminderTime
        {
            set { m_ReminderTime = value; }
            get { return m_ReminderTime; }
        }
        public string ReplyRecipientNames
        {
            set { m_ReplyRecipientNames = value; }
            get { return m_ReplyRecipientNames; }
        }
        public string RTFBody
        {
            set { m_RTFBody = value; }
            get { return m_RTFBody; }
        }
        public string SenderEmailAddress
        {
            set { m_SenderEmailAddress = value; }
            get { return m_SenderEmailAddress; }
        }
        public string SenderEmailType
        {
            set { m_SenderEmailType = value; }
            get { return m_SenderEmailType; }
        }
        public string SenderEntryID
        {
            set { m_SenderEntryID = value; }
            get { return m_SenderEntryID; }
        }
        public string SenderName
        {
            set { m_SenderName = value; }
            get { return m_SenderName; }
        }
        public int Sensitivity
        {
            set { m_Sensitivity = value; }
            get { return m_Sensitivity; }
        }
        public DateTime SentOn
        {
            set { m_SentOn = value; }
            get { return m_SentOn; }
        }
        public string SentOnBehalfOfEmailAddress
        {
            set { m_SentOnBehalfOfEmailAddress = value; }
            get { return m_SentOnBehalfOfEmailAddress; }
        }
        public string SentOnBehalfOfEmailType
        {
            set { m_SentOnBehalfOfEmailType = value; }
            get { return m_SentOnBehalfOfEmailType; }
        }
        public string SentOnBehalfOfEntryID
        {
            set { m_SentOnBehalfOfEntryID = value; }
            get { return m_SentOnBehalfOfEntryID; }
        }
        public string SentOnBehalfOfName
        {
            set { m_SentOnBehalfOfName = value; }
            get { return m_SentOnBehalfOfName; }
        }
        public int Size
        {
            set { m_Size = value; }
            get { return m_Size; }
        }
        public DateTime Start
        {
            set { m_Start = value; }
            get { return m_Start; }
        }
        public string Subject
        {
            set { m_Subject = value; }
            get { return m_Subject; }
        }
        public bool Submitted
        {
            set { m_Submitted = value; }
            get { return m_Submitted; }
        }
        public string To
        {
            set { m_To = value; }
            get { return m_To; }
        }
        public string Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        public bool UnRead
        {
            set { m_UnRead = value; }
            get { return m_UnRead; }
        }
        public string VotingOptions
        {
            set { m_VotingOptions = value; }
            get { return m_VotingOptions; }
        }
        public string VotingResponse
        {
            set { m_VotingResponse = value; }
            get { return m_VotingResponse; }
        }
        public int ReminderMinutesBeforeStart
        {
            set { m_ReminderMinutesBeforeStart = value; }
            get { return m_ReminderMinutesBeforeStart; }
        }
        public bool Private
        {
            set { m_Private = value; }
            get { return m_Private; }
        }
        public DateTime CommonStart
        {
            set { m_CommonStart = value; }
            get { return m_CommonStart; }
        }
        public DateTime CommonEnd
        {
            set { m_CommonEnd = value; }
            get { return m_CommonEnd; }
        }
        public int TaskMode
        {
            set { m_TaskMode = value; }
            get { return m_TaskMode; }
        }
        public string TypeDescription
        {
            set { m_TypeDescription = value; }
            get { return m_TypeDescription; }
        }
        public int LogFlags
        {
            set { m_LogFlags = value; }
            get { return m_LogFlags; }
        }
        public int Priority
        {
            set { m_Priority = value; }
            get { return m_Priority; }
        }



        /// <summary>
        /// MD5, SHA1 and SHA256 only store and return strings. No hashing happens here, and Clone
        /// does not carry these values over.
        /// </summary>
        public string MD5
        {
            set { md5 = value; }
            get { return md5; }
        }

        public string SHA1
        {
            set { sha1 = value; }
            get { return sha1; }
        }

        public string SHA256
        {
            set { sha256 = value; }
            get { return sha256; }
        }

        /// <summary>
        /// Clones the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public override bool Clone(object source)
        {
            // Any exception thrown while copying reaches the caller. In that case some fields may
            // already hold the source's values.
            try
            {
                // The cast runs before any field is written. A null source casts to null, so the
                // method returns false with this instance unchanged. A source of another type
                // throws InvalidCastException, again before anything changes.
                JournalItem objNewInstance = (JournalItem)source;

                if (objNewInstance == null)
                    return false;

                // Copies the message class type held by the base class, so the clone reports the
                // same type as the source.
                m_objIPMClassType = objNewInstance.m_objIPMClassType; //Copy the Message Class type
                this.m_Journal_ID = objNewInstance.Journal_ID;
                this.m__Reserved4 = objNewInstance._Reserved4;
                this.m__Reserved5 = objNewInstance._Reserved5;
                this.m_AlternateRecipientAllowed = objNewInstance.AlternateRecipientAllowed;
                // ArrayList.Clone is shallow: this instance gets a new list holding the same
                // attachment objects, so changing an attachment object is seen by both items. If
                // the source's list is null, this instance keeps the list it already had, which
                // may differ from the source.
                if (objNewInstance.m_Attachments != null)
                    this.m_Attachments = (ArrayList)objNewInstance.m_Attachments.Clone();
                this.m_AutoForwarded = objNewInstance.AutoForwarded;

                this.m_BCC = objNewInstance.BCC;
                // Read from the field directly; sourceFileName would return the same value.
                this.m_sourceFileName = objNewInstance.m_sourceFileName;
                this.m_BillingInformation = objNewInstance.BillingInformation;
                this.m_Body = objNewInstance.Body;
                this.m_BodyFormat = objNewInstance.BodyFormat;
                this.m_Categories = objNewInstance.Categories;
                this.m_CC = objNewInstance.CC;
                this.m_Companies = objNewInstance.Companies;
                this.m_Contacts = objNewInstance.Contacts;
                this.m_ContactNames = objNewInstance.ContactNames;
                this.m_ConversationIndex = objNewInstance.ConversationIndex;
                this.m_ConversationTopic = objNewInstance.ConversationTopic;
                this.m_CreationTime = objNewInstance.CreationTime;
                this.m_DeferredDeliveryTime = objNewInstance.DeferredDeliveryTime;
                this.m_DeleteAfterSubmit = objNewInstance.DeleteAfterSubmit;
                this.m_DocPosted = objNewInstance.DocPosted;
                this.m_DocPrinted = objNewInstance.DocPrinted;
                this.m_DocRouted = objNewInstance.DocRouted;
                this.m_DocSaved = objNewInstance.DocSaved;
                this.m_DownloadPictures = objNewInstance.DownloadPictures;
                this.m_Duration = objNewInstance.Duration;
                this.m_End = objNewInstance.End;
                this.m_EntryID = objNewInstance.EntryID;
                this.m_ExpiryTime = objNewInstance.ExpiryTime;
                this.m_Flags = objNewInstance.Flags;
                this.m_FlagDueBy = objNewInstance.FlagDueBy;
                this.m_FlagIcon = objNewInstance.FlagIcon;
                this.m_FlagRequest = objNewInstance.FlagRequest;
                this.m_FlagStatus = objNewInstance.FlagStatus;
                this.m_FolderPath = objNewInstance.FolderPath;
                this.m_HidePaperClip = objNewInstance.HidePaperClip;
                this.m_HTMLBody = objNewInstance.HTMLBody;
                this.m_Importance = objNewInstance.Importance;
                this.m_InternetCodepage = objNewInstance.InternetCodepage;
                this.m_LastModificationTime = objNewInstance.LastModificationTime;
                // Both assignments take the source's MessageClass property, which reads the
                // source's m_IPMClass. The source's own m_MessageClass field therefore never
                // reaches the copy.
                this.m_MessageClass = objNewInstance.MessageClass;
                this.MessageClass = objNewInstance.MessageClass;
                this.m_Mileage = objNewInstance.Mileage;
                this.m_Modified = objNewInstance.Modified;
                this.m_NoAging = objNewInstance.NoAging;
                this.m_OriginatorDeliveryReportRequested = objNewInstance.OriginatorDeliveryReportRequested;
                this.m_OutlookInternalVersion = objNewInstance.OutlookInternalVersion;
                this.m_OutlookVersion = objNewInstance.OutlookVersion;
                this.m_ReadReceiptRequested = objNewInstance.ReadReceiptRequested;
                this.m_ReceivedByEntryID = objNewInstance.ReceivedByEntryID;
                this.m_ReceivedByName = objNewInstance.ReceivedByName;
                this.m_ReceivedOnBehalfOfEntryID = objNewInstance.ReceivedOnBehalfOfEntryID;
                this.m_ReceivedOnBehalfOfName = objNewInstance.ReceivedOnBehalfOfName;
                // ReceivedTime is the property over m_ReceivedDateTime, so the pairing here
                // crosses names on purpose.
                this.m_ReceivedDateTime = objNewInstance.ReceivedTime;
                this.m_RecipientReassignmentProhibited = objNewInstance.RecipientReassignmentProhibited;
                this.m_ReminderOverrideDefault = objNewInstance.ReminderOverrideDefault;
                this.m_ReminderPlaySound = objNewInstance.ReminderPlaySound;
                this.m_ReminderSet = objNewInstance.ReminderSet;
                this.m_ReminderSoundFile = objNewInstance.ReminderSoundFile;
                this.m_ReminderTime = objNewInstance.ReminderTime;
                this.m_ReplyRecipientNames = objNewInstance.ReplyRecipientNames;
                this.m_RTFBody = objNewInstance.RTFBody;
                this.m_SenderEmailAddress = objNewInstance.SenderEmailAddress;
                this.m_SenderEmailType = objNewInstance.SenderEmailType;
                this.m_SenderEntryID = objNewInstance.SenderEntryID;
                this.m_SenderName = objNewInstance.SenderName;
                this.m_Sensitivity = objNewInstance.Sensitivity;
                // Taken from the private field, since no Sent property exists.
                this.m_Sent = objNewInstance.m_Sent;
                this.m_SentOn = objNewInstance.SentOn;
                this.m_SentOnBehalfOfEmailAddress = objNewInstance.SentOnBehalfOfEmailAddress;
                this.m_SentOnBehalfOfEmailType = objNewInstance.SentOnBehalfOfEmailType;
                this.m_SentOnBehalfOfEntryID = objNewInstance.SentOnBehalfOfEntryID;
                this.m_SentOnBehalfOfName = objNewInstance.SentOnBehalfOfName;
                this.m_Size = objNewInstance.Size;
                this.m_Start = objNewInstance.Start;
                this.m_Subject = objNewInstance.Subject;
                this.m_Submitted = objNewInstance.Submitted;
                this.m_To = objNewInstance.To;
                this.m_Type = objNewInstance.Type;
                this.m_UnRead = objNewInstance.UnRead;
                this.m_VotingOptions = objNewInstance.VotingOptions;
                this.m_VotingResponse = objNewInstance.VotingResponse;
                this.m_ReminderMinutesBeforeStart = objNewInstance.ReminderMinutesBeforeStart;
                this.m_Private = objNewInstance.Private;
                this.m_CommonStart = objNewInstance.CommonStart;
                this.m_CommonEnd = objNewInstance.CommonEnd;
                this.m_TaskMode = objNewInstance.TaskMode;
                this.m_TypeDescription = objNewInstance.TypeDescription;
                this.m_LogFlags = objNewInstance.LogFlags;
                this.m_Priority = objNewInstance.Priority;

                // Reaching here means every field declared above has been copied except md5, sha1
                // and sha256.
                return true;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Runs the base Dispose first, then drops references held in this class's fields. The
        /// object stays usable afterwards: its getters return null or their last values.
        /// </summary>
        public override void Dispose()
        {
            // The base class is disposed before this class's own fields are cleared, so the base
            // sees them still set.
            base.Dispose();

            if (this != null)
            {
                // Only reference fields are nulled, so Subject, To, Body and the like then return
                // null. Numeric, boolean and DateTime fields keep their values. m_FolderPath and
                // the three hash strings are not cleared either.
                m_Journal_ID = null;
                m_BCC = null;
                m_sourceFileName = null;
                m_BillingInformation = null;
                m_Body = null;
                m_Categories = null;
                m_CC = null;
                m_Companies = null;
                m_Contacts = null;
                m_ContactNames = null;
                m_ConversationIndex = null;
                m_ConversationTopic = null;
                m_EntryID = null;
                m_FlagRequest = null;
                m_HTMLBody = null;
                m_MessageClass = null;
                m_Mileage = null;
                m_OutlookVersion = null;
                m_ReceivedByEntryID = null;
                m_ReceivedByName = null;
                m_ReceivedOnBehalfOfEntryID = null;
                m_ReceivedOnBehalfOfName = null;
                m_ReminderSoundFile = null;
                m_ReplyRecipientNames = null;
                m_RTFBody = null;
                m_SenderEmailAddress = null;
                m_SenderEmailType = null;
                m_SenderEntryID = null;
                m_SenderName = null;
                m_SentOnBehalfOfEmailAddress = null;
                m_SentOnBehalfOfEmailType = null;
                m_SentOnBehalfOfEntryID = null;
                m_SentOnBehalfOfName = null;
                m_Subject = null;
                m_To = null;
                m_Type = null;
                m_VotingOptions = null;
                m_VotingResponse = null;
                m_TypeDescription = null;


            }
        }
    }
}
