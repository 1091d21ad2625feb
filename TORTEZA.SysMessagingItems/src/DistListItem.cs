/*
 * Holds one distribution-list item as a flat set of serializable fields. Each field is exposed
 * through a get/set property that reads or writes it with no checks. Clone fills this instance
 * from another DistListItem, copying values one at a time and giving this item its own shallow
 * copies of the non-null ArrayList fields. Dispose first runs the base disposal and then drops
 * most string and list references. MessageClass is the one property here that goes to a base-class
 * field, m_IPMClass, instead of a field declared in this class. The constructor here sets only
 * Importance; every other value comes from setters, Clone or deserialization.
 */
using System;
using TORTEZA.SysMessagingItems;
using System.Collections;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Distribution-list item. Every field is serialized, so adding, removing or retyping a field
    /// changes the stored layout that existing archives were written with.
    /// </summary>
    [Serializable]
    public class DistListItem : GenericMessageItem
    {
        #region [Members]

        #region [Private Members]
        /// <summary>
        /// Reserved value. It is stored and copied by Clone but never read by this class.
        /// </summary>
        private int m__Reserved4;
        /// <summary>
        /// Like the other reserved value, this is only stored, exposed through _Reserved5 and
        /// copied by Clone. No code in this class reads it for any decision.
        /// </summary>
        private int m__Reserved5;
        private bool m_AlternateRecipientAllowed;
        private bool m_AutoForwarded;
        private string m_BCC;
        /// <summary>
        /// Its property is named sourceFileName, in lower camel case unlike the others. Clone reads
        /// this field directly from the source instead of through that property, which gives the
        /// same value.
        /// </summary>
        private string m_sourceFileName;
        private string m_BillingInformation;
        /// <summary>
        /// Body, HTMLBody and RTFBody are three independent fields. Setting one does not fill or
        /// clear the others, and BodyFormat is stored beside them without being checked against
        /// which body is present.
        /// </summary>
        private string m_Body;
        private int m_BodyFormat;
        private string m_Categories;
        private string m_CC;
        /// <summary>
        /// A plain int that callers supply. Nothing in this class computes it from the item's
        /// contents, so changing Body, Subject or any other field leaves it as it was.
        /// </summary>
        private int m_CheckSum;
        private string m_Companies;
        private string m_Contacts;
        private string m_ConversationIndex;
        private string m_ConversationTopic;
        private DateTime m_CreationTime;
        private DateTime m_DeferredDeliveryTime;
        private bool m_DeleteAfterSubmit;
        /// <summary>
        /// The list identifier is set through DistList_ID, or copied by Clone.
        /// </summary>
        private DistributionListID m_DistListID;
        private string m_DLName;
        private bool m_DownloadPictures;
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
        private DateTime m_LastModificationTime;
        /// <summary>
        /// MemberCount is set separately from Members. Nothing here keeps the two in step, so
        /// callers must update both together.
        /// </summary>
        private int m_MemberCount;
        /// <summary>
        /// Members and OneOffMembers are untyped ArrayLists. Clone copies the list objects, but the
        /// elements inside them stay shared with the source.
        /// </summary>
        private ArrayList m_Members;
        /// <summary>
        /// Written only by Clone and cleared only by Dispose. No property of this class returns it,
        /// so its value can only be seen through the serialized state, where it is stored like any
        /// other private field.
        /// </summary>
        private string m_MessageClass;
        private string m_Mileage;
        private bool m_Modified;
        private bool m_NoAging;
        private ArrayList m_OneOffMembers;
        private bool m_OriginatorDeliveryReportRequested;
        private int m_OutlookInternalVersion;
        private string m_OutlookVersion;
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
        private string m_RTFBody;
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
        /// Stored as given. It is not recomputed from the body strings, the member lists or the
        /// attachments when those change.
        /// </summary>
        private int m_Size;
        private string m_Subject;
        private bool m_Submitted;
        private string m_To;
        private bool m_UnRead;
        private string m_VotingOptions;
        private string m_VotingResponse;
        private int m_ReminderMinutesBeforeStart;
        private bool m_Private;
        private int m_TaskMode;
        private string m_FileAs;
        private int m_ABPArrayType;
        private bool m_Journal;
        private int m_FileUnderId;
        private string m_IMAddress;
        private string m_ReferredBy;
        private string m_Department;
        private string m_AddressCountryCode;
        private string m_BusinessCity;
        private string m_BusinessCountry;
        private string m_BusinessState;
        private string m_Company;
        private string m_DepartmentName;
        private string m_DisplayNamePrefix;
        private string m_Keyword2;
        private string m_Language;
        private string m_Location;
        /// <summary>
        /// Kept apart from m_Importance. The constructor sets only Importance, so Priority starts
        /// at zero on a new item.
        /// </summary>
        private int m_Priority;
        private bool m_ReplyRequested;
        private bool m_ResponseRequested;
        private string m_SubjectPrefix;
        private string m_Title;
        /// <summary>
        /// The hash strings are stored as given. This class never computes or checks them.
        /// </summary>
        private string m_MD5;
        private string m_SHA1;
        private string m_SHA256;
        #endregion [Private Members]

        #region [Public Members]
        /// <summary>
        /// Each property below reads or writes exactly one backing field, with no validation,
        /// conversion or change notification. An assignment replaces the stored value or reference
        /// as is, including null.
        /// </summary>
        public DistributionListID DistList_ID
        {
            set { m_DistListID = value; }
            get { return m_DistListID; }
        }
        /// <summary>
        /// This path string has no link to m_DistListID. Changing one does not update the other.
        /// </summary>
        public string FolderPath
        {
            set { m_FolderPath = value; }
            get { return m_FolderPath; }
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
        public int CheckSum
        {
            set { m_CheckSum = value; }
            get { return m_CheckSum; }
        }
        public string Companies
        {
            set { m_Companies = value; }
            get { return m_Companies; }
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
        public string DLName
        {
            set { m_DLName = value; }
            get { return m_DLName; }
        }
        public bool DownloadPictures
        {
            set { m_DownloadPictures = value; }
            get { return m_DownloadPictures; }
        }
        /// <summary>
        /// EntryID, SenderEntryID, ReceivedByEntryID and the other entry-identifier strings are
        /// kept as opaque text. Nothing in this class parses, compares or checks them.
        /// </summary>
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
        /// <summary>
        /// Flags, FlagIcon and FlagStatus are separate integers, and FlagDueBy and FlagRequest are
        /// separate again. Setting one does not change any of the others.
        /// </summary>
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
        public int Importance
        {
            set { m_Importance = value; }
            get { return m_Importance; }
        }
        /// <summary>
        /// Stored as an int only. This class does not use it when any body string is set or read.
        /// </summary>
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
        /// <summary>
        /// For example, setting Members to a list of three entries on a new item leaves MemberCount
        /// at 0 until the caller also sets it to 3.
        /// </summary>
        public int MemberCount
        {
            set { m_MemberCount = value; }
            get { return m_MemberCount; }
        }
        /// <summary>
        /// The getter returns the stored list itself, not a copy, so a caller that adds or removes
        /// entries changes this item directly, and MemberCount does not follow.
        /// </summary>
        public ArrayList Members
        {
            set { m_Members = value; }
            get { return m_Members; }
        }
        /// <summary>
        /// This property reads and writes the base-class m_IPMClass field, not the m_MessageClass
        /// field declared in this class.
        /// </summary>
        public string MessageClass
        {
            // Assigning here changes the value held in the base-class field m_IPMClass, so any
            // base-class code that reads that field sees the new class at once.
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
        /// <summary>
        /// Like Members, the getter hands out the stored list and not a copy. Edits made through it
        /// land in this item.
        /// </summary>
        public ArrayList OneOffMembers
        {
            set { m_OneOffMembers = value; }
            get { return m_OneOffMembers; }
        }
        public bool OriginatorDeliveryReportRequested
        {
            set { m_OriginatorDeliveryReportRequested = value; }
            get { return m_OriginatorDeliveryReportRequested; }
        }
        /// <summary>
        /// Kept apart from the OutlookVersion string. Neither value is derived from or checked
        /// against the other.
        /// </summary>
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
        /// <summary>
        /// ReminderSet, ReminderTime, ReminderMinutesBeforeStart and the other reminder values are
        /// stored independently. Nothing here derives ReminderTime from the minutes value or clears
        /// it when ReminderSet is false.
        /// </summary>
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
        public bool Sent
        {
            set { m_Sent = value; }
            get { return m_Sent; }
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
        public int TaskMode
        {
            set { m_TaskMode = value; }
            get { return m_TaskMode; }
        }
        public string FileAs
        {
            set { m_FileAs = value; }
            get { return m_FileAs; }
        }
        public int ABPArrayType
        {
            set { m_ABPArrayType = value; }
            get { return m_ABPArrayType; }
        }
        public bool Journal
        {
            set { m_Journal = value; }
            get { return m_Journal; }
        }
        public int FileUnderId
        {
            set { m_FileUnderId = value; }
            get { return m_FileUnderId; }
        }
        public string IMAddress
        {
            set { m_IMAddress = value; }
            get { return m_IMAddress; }
        }
        public string ReferredBy
        {
            set { m_ReferredBy = value; }
            get { return m_ReferredBy; }
        }
        public string Department
        {
            set { m_Department = value; }
            get { return m_Department; }
        }
        public string AddressCountryCode
        {
            set { m_AddressCountryCode = value; }
            get { return m_AddressCountryCode; }
        }
        public string BusinessCity
        {
            set { m_BusinessCity = value; }
            get { return m_BusinessCity; }
        }
        public string BusinessCountry
        {
            set { m_BusinessCountry = value; }
            get { return m_BusinessCountry; }
        }
        public string BusinessState
        {
            set { m_BusinessState = value; }
            get { return m_BusinessState; }
        }
        public string Company
        {
            set { m_Company = value; }
            get { return m_Company; }
        }
        public string DepartmentName
        {
            set { m_DepartmentName = value; }
            get { return m_DepartmentName; }
        }
        public string DisplayNamePrefix
        {
            set { m_DisplayNamePrefix = value; }
            get { return m_DisplayNamePrefix; }
        }
        public string Keyword2
        {
            set { m_Keyword2 = value; }
            get { return m_Keyword2; }
        }
        public string Language
        {
            set { m_Language = value; }
            get { return m_Language; }
        }
        public string Location
        {
            set { m_Location = value; }
            get { return m_Location; }
        }
        public int Priority
        {
            set { m_Priority = value; }
            get { return m_Priority; }
        }
        public bool ReplyRequested
        {
            set { m_ReplyRequested = value; }
            get { return m_ReplyRequested; }
        }
        public bool ResponseRequested
        {
            set { m_ResponseRequested = value; }
            get { return m_ResponseRequested; }
        }
        public string SubjectPrefix
        {
            set { m_SubjectPrefix = value; }
            get { return m_SubjectPrefix; }
        }
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        public string MD5
        {
            set { m_MD5 = value; }
            get { return m_MD5; }
        }
        public string SHA1
        {
            set { m_SHA1 = value; }
            get { return m_SHA1; }
        }
        public string SHA256
        {
            set { m_SHA256 = value; }
            get { return m_SHA256; }
        }
        #endregion [Public Members]

        #endregion [Members]

        #region [Functions]
        /// <summary>
        /// Copies every field of another DistListItem into this one and returns true. A null source
        /// returns false and leaves this object unchanged. A source of any other type throws
        /// InvalidCastException from the cast.
        /// </summary>
        public override bool Clone(Object source)
        {
            try
            {
                // The cast comes before the null check. A null source still casts without error to
                // a null reference and then reaches the check below.
                DistListItem objDistributionList = (DistListItem)source;
                // Passing this item as its own source also returns true. Each value is copied onto
                // itself, and each non-null list is replaced by a new shallow copy of itself.
                if (objDistributionList == null)
                    return false;
                // The base-class type marker is copied first so that this item reports the same
                // item type as the source.
                m_objIPMClassType = objDistributionList.m_objIPMClassType;
                // From here on the source is read mostly through its public properties. Each one
                // returns its backing field unchanged, so the result is a field-for-field copy.
                m__Reserved4 = objDistributionList._Reserved4;
                m__Reserved5 = objDistributionList._Reserved5;
                m_AlternateRecipientAllowed = objDistributionList.AlternateRecipientAllowed;
                // The attachment list is copied only when the source has one. Otherwise this item
                // keeps the attachment list it already had.
                if (objDistributionList.m_Attachments != null)
                    m_Attachments = (ArrayList)objDistributionList.m_Attachments.Clone();
                m_AutoForwarded = objDistributionList.AutoForwarded;
                m_BCC = objDistributionList.BCC;
                m_sourceFileName = objDistributionList.m_sourceFileName;
                m_BillingInformation = objDistributionList.BillingInformation;
                m_Body = objDistributionList.Body;
                m_BodyFormat = objDistributionList.BodyFormat;
                m_Categories = objDistributionList.Categories;
                m_CC = objDistributionList.CC;
                m_CheckSum = objDistributionList.CheckSum;
                m_Companies = objDistributionList.Companies;
                m_Contacts = objDistributionList.Contacts;
                m_ConversationIndex = objDistributionList.ConversationIndex;
                m_ConversationTopic = objDistributionList.ConversationTopic;
                m_CreationTime = objDistributionList.CreationTime;
                m_DeferredDeliveryTime = objDistributionList.DeferredDeliveryTime;
                m_DeleteAfterSubmit = objDistributionList.DeleteAfterSubmit;
                // Clone assigns whatever DistList_ID returns, so a null identifier on the source
                // becomes null here too. The list fields behave differently: when the source's
                // list is null, they keep this item's old value.
                m_DistListID = objDistributionList.DistList_ID;
                m_FolderPath = objDistributionList.FolderPath;
                m_DLName = objDistributionList.DLName;
                m_DownloadPictures = objDistributionList.DownloadPictures;
                m_EntryID = objDistributionList.EntryID;
                m_ExpiryTime = objDistributionList.ExpiryTime;
                m_Flags = objDistributionList.Flags;
                m_FlagDueBy = objDistributionList.FlagDueBy;
                m_FlagIcon = objDistributionList.FlagIcon;
                m_FlagRequest = objDistributionList.FlagRequest;
                m_FlagStatus = objDistributionList.FlagStatus;
                m_HidePaperClip = objDistributionList.HidePaperClip;
                m_HTMLBody = objDistributionList.HTMLBody;
                m_Importance = objDistributionList.Importance;
                m_InternetCodepage = objDistributionList.InternetCodepage;
                m_LastModificationTime = objDistributionList.LastModificationTime;
                // The count is copied as a number and is not recomputed from the member list
                // below.
                m_MemberCount = objDistributionList.MemberCount;
                // When the source has no member list, the existing m_Members of this item is kept
                // rather than cleared.
                if (objDistributionList.Members != null)
                    m_Members = (ArrayList)objDistributionList.Members.Clone();
                // This reads through the MessageClass property, which returns the base field
                // m_IPMClass, and stores the result in the local m_MessageClass field.
                m_MessageClass = objDistributionList.MessageClass;
                // This second assignment goes through the setter into the base field m_IPMClass.
                // Since m_objIPMClassType was already copied above, both base-class values now
                // match the source.
                MessageClass = objDistributionList.MessageClass;
                m_Mileage = objDistributionList.Mileage;
                m_Modified = objDistributionList.Modified;
                m_NoAging = objDistributionList.NoAging;
                // When the source has no one-off list, this item's existing list is left in place.
                if (objDistributionList.OneOffMembers != null)
                    m_OneOffMembers = (ArrayList)objDistributionList.OneOffMembers.Clone();
                m_OriginatorDeliveryReportRequested = objDistributionList.OriginatorDeliveryReportRequested;
                m_OutlookInternalVersion = objDistributionList.OutlookInternalVersion;
                m_OutlookVersion = objDistributionList.OutlookVersion;
                m_ReadReceiptRequested = objDistributionList.ReadReceiptRequested;
                m_ReceivedByEntryID = objDistributionList.ReceivedByEntryID;
                m_ReceivedByName = objDistributionList.ReceivedByName;
                m_ReceivedOnBehalfOfEntryID = objDistributionList.ReceivedOnBehalfOfEntryID;
                m_ReceivedOnBehalfOfName = objDistributionList.ReceivedOnBehalfOfName;
                // The source's ReceivedTime property maps to m_ReceivedDateTime. The property and
                // the field have different names.
                m_ReceivedDateTime = objDistributionList.ReceivedTime;
                m_RecipientReassignmentProhibited = objDistributionList.RecipientReassignmentProhibited;
                m_ReminderOverrideDefault = objDistributionList.ReminderOverrideDefault;
                m_ReminderPlaySound = objDistributionList.ReminderPlaySound;
                m_ReminderSet = objDistributionList.ReminderSet;
                m_ReminderSoundFile = objDistributionList.ReminderSoundFile;
                m_ReminderTime = objDistributionList.ReminderTime;
                m_ReplyRecipientNames = objDistributionList.ReplyRecipientNames;
                m_RTFBody = objDistributionList.RTFBody;
                m_SenderEmailAddress = objDistributionList.SenderEmailAddress;
                m_SenderEmailType = objDistributionList.SenderEmailType;
                m_SenderEntryID = objDistributionList.SenderEntryID;
                m_SenderName = objDistributionList.SenderName;
                m_Sensitivity = objDistributionList.Sensitivity;
                m_Sent = objDistributionList.Sent;
                m_SentOn = objDistributionList.SentOn;
                m_SentOnBehalfOfEmailAddress = objDistributionList.SentOnBehalfOfEmailAddress;
                m_SentOnBehalfOfEmailType = objDistributionList.SentOnBehalfOfEmailType;
                m_SentOnBehalfOfEntryID = objDistributionList.SentOnBehalfOfEntryID;
                m_SentOnBehalfOfName = objDistributionList.SentOnBehalfOfName;
                m_Size = objDistributionList.Size;
                m_Subject = objDistributionList.Subject;
                m_Submitted = objDistributionList.Submitted;
                m_To = objDistributionList.To;
                m_UnRead = objDistributionList.UnRead;
                m_VotingOptions = objDistributionList.VotingOptions;
                m_VotingResponse = objDistributionList.VotingResponse;
                m_ReminderMinutesBeforeStart = objDistributionList.ReminderMinutesBeforeStart;
                m_Private = objDistributionList.Private;
                m_TaskMode = objDistributionList.TaskMode;
                m_FileAs = objDistributionList.FileAs;
                m_ABPArrayType = objDistributionList.ABPArrayType;
                m_Journal = objDistributionList.Journal;
                m_FileUnderId = objDistributionList.FileUnderId;
                m_IMAddress = objDistributionList.IMAddress;
                m_ReferredBy = objDistributionList.ReferredBy;
                m_Department = objDistributionList.Department;
                m_AddressCountryCode = objDistributionList.AddressCountryCode;
                m_BusinessCity = objDistributionList.BusinessCity;
                m_BusinessCountry = objDistributionList.BusinessCountry;
                m_BusinessState = objDistributionList.BusinessState;
                m_Company = objDistributionList.Company;
                m_DepartmentName = objDistributionList.DepartmentName;
                m_DisplayNamePrefix = objDistributionList.DisplayNamePrefix;
                m_Keyword2 = objDistributionList.Keyword2;
                m_Language = objDistributionList.Language;
                m_Location = objDistributionList.Location;
                m_Priority = objDistributionList.Priority;
                m_ReplyRequested = objDistributionList.ReplyRequested;
                m_ResponseRequested = objDistributionList.ResponseRequested;
                m_SubjectPrefix = objDistributionList.SubjectPrefix;
                // MD5, SHA1 and SHA256 are not among these assignments, so this item keeps
                // whatever hash strings it had before the call.
                m_Title = objDistributionList.Title;
                // Only reached after every assignment has run. Any exception on the way is passed
                // back to the caller, so the item may then be only partly copied.
                return true;
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again, so the caller sees InvalidCastException or
                // any other failure instead of a false result. False is returned only for a null
                // source.
                throw ex;
            }
        }
        /// <summary>
        /// The base class is disposed first, and then every reference field of this class is set to
        /// null. Value-type fields such as dates, flags and counts keep their values, so the object
        /// can still be read after disposal.
        /// </summary>
        public override void Dispose()
        {
            // Nothing here marks the item as disposed, so Clone or the property setters can fill
            // it again afterwards. This method does not touch the base-class fields that Clone
            // uses, m_Attachments, m_IPMClass and m_objIPMClassType; any clearing of those is left
            // to the base disposal.
            base.Dispose();
            if (this != null)
            {
                // m_DistListID, m_FolderPath, m_MD5, m_SHA1 and m_SHA256 are not in this list.
                // They remain set after disposal, together with the value-type fields.
                m_BCC = null;
                m_sourceFileName = null;
                m_BillingInformation = null;
                m_Body = null;
                m_Categories = null;
                m_CC = null;
                m_Companies = null;
                m_Contacts = null;
                m_ConversationIndex = null;
                m_ConversationTopic = null;
                m_DLName = null;
                m_EntryID = null;
                m_FlagRequest = null;
                m_HTMLBody = null;
                // Only the references to the member lists are dropped. The lists themselves are
                // not cleared, so a Clone taken earlier still sees the same elements.
                m_Members = null;
                // Only this class's m_MessageClass field is set to null. The MessageClass property
                // keeps returning the base-class value.
                m_MessageClass = null;
                m_Mileage = null;
                // As with m_Members, only this item's reference is dropped. An earlier Clone of
                // this item keeps its own list copy, with the same elements.
                m_OneOffMembers = null;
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
                m_VotingOptions = null;
                m_VotingResponse = null;
                m_FileAs = null;
                m_IMAddress = null;
                m_ReferredBy = null;
                m_Department = null;
                m_AddressCountryCode = null;
                m_BusinessCity = null;
                m_BusinessCountry = null;
                m_BusinessState = null;
                m_Company = null;
                m_DepartmentName = null;
                m_DisplayNamePrefix = null;
                m_Keyword2 = null;
                m_Language = null;
                m_Location = null;
                m_SubjectPrefix = null;
                m_Title = null;
            }
        }
        #endregion [Functions]

        #region [Constructor]
        /// <summary>
        /// A new item starts with Importance 1. Every other field starts at its type's default:
        /// null, zero, false or DateTime.MinValue.
        /// </summary>
        public DistListItem()
        {
            // Members and OneOffMembers stay null here, so code that adds to them must assign a
            // list first. MemberCount starts at 0, and Priority, Sensitivity and the flag values
            // start at zero as well.
            m_Importance = (int)DBAttributes.SYS_IMPORTANCE.NORMAL;
        }
        #endregion [Constructor]
    }
}
