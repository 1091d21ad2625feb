/*
 * Holds every property of one mail note item as a plain private field behind a get/set accessor,
 * on top of GenericMessageItem, which supplies the message class, its class type and the
 * attachment list. No accessor validates or converts anything, so whatever a loader writes is
 * exactly what later readers see. Clone copies another NoteItem's state into an existing instance,
 * and Dispose clears the reference fields after the base class has done its own cleanup. The
 * constructor sets importance to the normal level, and every other field starts at its type
 * default.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// A note item: a flat record of message, sender, recipient, reminder, flag, layout and hash
	/// values. Because of the Serializable attribute, the runtime's formatter-based serialization
	/// includes all instance fields, private ones too, so renaming or retyping a field changes the
	/// serialized form. Callers create an instance, fill it through the setters or through Clone,
	/// and release its references through Dispose.
	/// </summary>
	[Serializable]
    public class NoteItem : GenericMessageItem
	{
		/// <summary>
		/// Every field is initialised to default: null for the strings and for m_Note_ID, 0 for the
		/// ints, false for the bools and DateTime.MinValue for the DateTime fields. A DateTime that
		/// was never set is therefore indistinguishable from one set to DateTime.MinValue.
		/// </summary>
		private       NoteID          m_Note_ID                   = default;
		/// <summary>
		/// Backing stores for _Reserved4 and _Reserved5; within this class only their accessors and
		/// Clone touch them.
		/// </summary>
		private       int             m__Reserved4                = default;
		private       int             m__Reserved5                = default;
		private       bool            m_AlternateRecipientAllowed = default;
		private       bool            m_AutoForwarded             = default;
		private       string          m_BCC                       = default;
        /// <summary>
        /// Declared apart from the alphabetical block below; Clone reads it straight from the
        /// source field, and Dispose sets it back to null.
        /// </summary>
        private       string          m_sourceFileName            = default;


		private       string          m_BillingInformation        = default;
		private       string          m_Body                      = default;
		/// <summary>
		/// Kept as a raw int; no value is checked or mapped to a named format here, so any integer
		/// is accepted.
		/// </summary>
		private       int             m_BodyFormat                = default;
		private       string          m_Categories                = default;
		private       string          m_CC                        = default;
		private       int             m_Color                     = default;
		private       string          m_Companies                 = default;
		private       string          m_Contacts                  = default;
		private       string          m_ConversationIndex         = default;
		private       string          m_ConversationTopic         = default;
		private       System.DateTime m_CreationTime              = default;
		private       System.DateTime m_DeferredDeliveryTime      = default;
		private       bool            m_DeleteAfterSubmit         = default;
		private       bool            m_DownloadPictures          = default;
		private       string          m_EntryID                   = default;
		private       System.DateTime m_ExpiryTime                = default;
		private       int             m_Flags                     = default;
		private       System.DateTime m_FlagDueBy                 = default;
		private       int             m_FlagIcon                  = default;
		private       string          m_FlagRequest               = default;
		private       int             m_FlagStatus                = default;
		private       string          m_FolderPath                = default;
		private       int             m_Height                    = default;
		private       bool            m_HidePaperClip             = default;
		private       string          m_HTMLBody                  = default;
		/// <summary>
		/// The only field the constructor changes from its default; it is set to the normal
		/// importance level there.
		/// </summary>
		private       int             m_Importance                = default;
		private       int             m_InternetCodepage          = default;
		private       System.DateTime m_LastModificationTime      = default;
		private       int             m_Left                      = default;
		private       string          m_Mileage                   = default;
		private       bool            m_Modified                  = default;
		private       bool            m_NoAging                   = default;
		private       bool            m_OriginatorDeliveryReportRequested = default;
		private       int             m_OutlookInternalVersion    = default;
		private       string          m_OutlookVersion            = default;
		private       bool            m_ReadReceiptRequested      = default;
		private       string          m_ReceivedByEntryID         = default;
		private       string          m_ReceivedByName            = default;
		private       string          m_ReceivedOnBehalfOfEntryID = default;
		private       string          m_ReceivedOnBehalfOfName    = default;
		/// <summary>
		/// Exposed through the ReceivedTime property, whose name differs from this field's name.
		/// </summary>
		private       System.DateTime m_ReceivedDateTime = default;
		private       bool            m_RecipientReassignmentProhibited = default;
		private       bool            m_ReminderOverrideDefault   = default;
		private       bool            m_ReminderPlaySound         = default;
		private       bool            m_ReminderSet               = default;
		private       string          m_ReminderSoundFile         = default;
		private       System.DateTime m_ReminderTime              = default;
		private       string          m_ReplyRecipientNames       = default;
		private       string          m_RTFBody                   = default;
		private       string          m_SenderEmailAddress        = default;
		private       string          m_SenderEmailType           = default;
		private       string          m_SenderEntryID             = default;
		private       string          m_SenderName                = default;
		private       int             m_Sensitivity               = default;
		private       bool            m_Sent                      = default;
		private       System.DateTime m_SentOn                    = default;
		private       string          m_SentOnBehalfOfEmailAddress = default;
		private       string          m_SentOnBehalfOfEmailType   = default;
		private       string          m_SentOnBehalfOfEntryID     = default;
		private       string          m_SentOnBehalfOfName        = default;
		private       int             m_Size                      = default;
		private       string          m_Subject                   = default;
		private       bool            m_Submitted                 = default;
		private       string          m_To                        = default;
		private       int             m_Top                       = default;
		private       bool            m_UnRead                    = default;
		private       string          m_VotingOptions             = default;
		private       string          m_VotingResponse            = default;
		private       int             m_Width                     = default;
		private       int             m_TaskMode                  = default;
		private       int             m_Priority                  = default;
		private       bool            m_HasAttachment             = default;
		/// <summary>
		/// Hash strings are stored as given and never computed in this class; MD5, SHA1 and SHA256
		/// expose them, and Clone copies them.
		/// </summary>
		private       string          md5                         = default;
		private       string          sha1                        = default;
		private       string          sha256                      = default;


		/// <summary>
		/// Identifier object of the note; Dispose sets it to null, so after disposal this getter
		/// returns null.
		/// </summary>
		public NoteID Note_ID
		{
			get { return m_Note_ID; }
			set { m_Note_ID = value; }
		}
		/// <summary>
		/// Reserved
		/// </summary>
		public int _Reserved4
		{
			get { return m__Reserved4; }
			set { m__Reserved4 = value; }
		}
		/// <summary>
		/// Reserved
		/// </summary>
		public int _Reserved5
		{
			get { return m__Reserved5; }
			set { m__Reserved5 = value; }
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
        /// Lower-case property over m_sourceFileName; like the other accessors it stores the value
        /// unchanged, null included.
        /// </summary>
        public String sourceFileName
        {
            get
            {
                return this.m_sourceFileName;
            }

            set
            {
                this.m_sourceFileName = value;
            }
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
		public int BodyFormat
		{
			get { return m_BodyFormat; }
			set { m_BodyFormat = value; }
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

		public int Color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}
		public string Companies
		{
			get { return m_Companies; }
			set { m_Companies = value; }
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
		public DateTime DeferredDeliveryTime
		{
			get { return m_DeferredDeliveryTime; }
			set { m_DeferredDeliveryTime = value; }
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
		/// <summary>
		/// Raw int with no bit meaning defined or checked here; combining or testing flags is left
		/// to callers.
		/// </summary>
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
		public int Height
		{
			get { return m_Height; }
			set { m_Height = value; }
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
		public DateTime LastModificationTime
		{
			get { return m_LastModificationTime; }
			set { m_LastModificationTime = value; }
		}
		public int Left
		{
			get { return m_Left; }
			set { m_Left = value; }
		}
		/// <summary>
		/// Maps to m_IPMClass, which is inherited from GenericMessageItem and not declared in this
		/// class; this class's Clone does not assign m_IPMClass.
		/// </summary>
		public string MessageClass
		{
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
		/// Reads and writes m_ReceivedDateTime; the property name and the field name differ.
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
		public string RTFBody
		{
			get { return m_RTFBody; }
			set { m_RTFBody = value; }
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
		public string To
		{
			get { return m_To; }
			set { m_To = value; }
		}
		public int Top
		{
			get { return m_Top; }
			set { m_Top = value; }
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
		public int Width
		{
			get { return m_Width; }
			set { m_Width = value; }
		}
		public int TaskMode
		{
			get { return m_TaskMode; }
			set { m_TaskMode = value; }
		}
		public int Priority
		{
			get { return m_Priority; }
			set { m_Priority = value; }
		}
		public bool HasAttachment
		{
			get { return m_HasAttachment; }
			set { m_HasAttachment = value; }
		}

		/// <summary>
		/// Returns whatever string was last set, or null when none was; no hashing happens on get
		/// or set.
		/// </summary>
		public string MD5
		{
			get { return this.md5; }
			set { this.md5 = value; }
		}
		public string SHA1
		{
			get { return this.sha1; }
			set { this.sha1 = value; }
		}
		public string SHA256
		{
			get { return this.sha256; }
			set { this.sha256 = value; }
		}


		/// <summary>
		/// Copies the state of source into this existing instance and returns true, or returns
		/// false when source is null. Values come in one assignment per field, so a new field added
		/// to the class is not cloned until a line is added here. Strings are immutable, so sharing
		/// their references between the two objects is harmless; the attachment list gets its own
		/// copy below.
		/// </summary>
		public override bool Clone(object source)
		{
			try
			{
				// A null source casts to null and is caught by the check below; an object of any
				// other type throws InvalidCastException here, before any field of this instance
				// is changed.
				NoteItem objNote = (NoteItem)source;
				if (objNote == null)
					return false;
				// Inherited field, copied directly from the source object.
				m_objIPMClassType = objNote.m_objIPMClassType;
				m_Note_ID = objNote.Note_ID;
				m__Reserved4 = objNote.m__Reserved4;
				m__Reserved5 = objNote.m__Reserved5;
				m_AlternateRecipientAllowed = objNote.AlternateRecipientAllowed;
				// ArrayList.Clone makes a shallow copy: the new list is separate, but its elements
				// are the same objects as in the source. When the source list is null, this
				// instance keeps whatever attachment list it already had.
				if (objNote.m_Attachments != null)
					m_Attachments = (ArrayList)objNote.m_Attachments.Clone();
				m_AutoForwarded = objNote.AutoForwarded;
				m_BCC = objNote.BCC;
				// Reads the field directly, while most lines below read through the public
				// getters; since every getter here returns its field unchanged, both routes give
				// the same value.
				this.m_sourceFileName = objNote.m_sourceFileName;
				m_BillingInformation = objNote.BillingInformation;
				m_Body = objNote.Body;
				m_BodyFormat = objNote.BodyFormat;
				m_Categories = objNote.Categories;
				m_CC = objNote.CC;
				m_Color = objNote.Color;
				m_Companies = objNote.Companies;
				m_Contacts = objNote.Contacts;
				m_ConversationIndex = objNote.ConversationIndex;
				m_ConversationTopic = objNote.ConversationTopic;
				m_CreationTime = objNote.CreationTime;
				m_DeferredDeliveryTime = objNote.DeferredDeliveryTime;
				m_DeleteAfterSubmit = objNote.DeleteAfterSubmit;
				m_DownloadPictures = objNote.DownloadPictures;
				m_EntryID = objNote.EntryID;
				m_ExpiryTime = objNote.ExpiryTime;
				m_Flags = objNote.Flags;
				m_FlagDueBy = objNote.FlagDueBy;
				m_FlagIcon = objNote.FlagIcon;
				m_FlagRequest = objNote.FlagRequest;
				m_FlagStatus = objNote.FlagStatus;
				m_FolderPath = objNote.FolderPath;
				m_Height = objNote.Height;
				m_HidePaperClip = objNote.HidePaperClip;
				m_HTMLBody = objNote.HTMLBody;
				m_Importance = objNote.Importance;
				m_InternetCodepage = objNote.InternetCodepage;
				m_LastModificationTime = objNote.LastModificationTime;
				m_Left = objNote.Left;
				m_Mileage = objNote.Mileage;
				m_Modified = objNote.Modified;
				m_NoAging = objNote.NoAging;
				m_OriginatorDeliveryReportRequested = objNote.OriginatorDeliveryReportRequested;
				m_OutlookInternalVersion = objNote.OutlookInternalVersion;
				m_OutlookVersion = objNote.OutlookVersion;
				m_ReadReceiptRequested = objNote.ReadReceiptRequested;
				m_ReceivedByEntryID = objNote.ReceivedByEntryID;
				m_ReceivedByName = objNote.ReceivedByName;
				m_ReceivedOnBehalfOfEntryID = objNote.ReceivedOnBehalfOfEntryID;
				m_ReceivedOnBehalfOfName = objNote.ReceivedOnBehalfOfName;
				// The source value comes through ReceivedTime and lands in m_ReceivedDateTime.
				m_ReceivedDateTime = objNote.ReceivedTime;
				m_RecipientReassignmentProhibited = objNote.RecipientReassignmentProhibited;
				m_ReminderOverrideDefault = objNote.ReminderOverrideDefault;
				m_ReminderPlaySound = objNote.ReminderPlaySound;
				m_ReminderSet = objNote.ReminderSet;
				m_ReminderSoundFile = objNote.ReminderSoundFile;
				m_ReminderTime = objNote.ReminderTime;
				m_ReplyRecipientNames = objNote.ReplyRecipientNames;
				m_RTFBody = objNote.RTFBody;
				m_SenderEmailAddress = objNote.SenderEmailAddress;
				m_SenderEmailType = objNote.SenderEmailType;
				m_SenderEntryID = objNote.SenderEntryID;
				m_SenderName = objNote.SenderName;
				m_Sensitivity = objNote.Sensitivity;
				m_Sent = objNote.Sent;
				m_SentOn = objNote.SentOn;
				m_SentOnBehalfOfEmailAddress = objNote.SentOnBehalfOfEmailAddress;
				m_SentOnBehalfOfEmailType = objNote.SentOnBehalfOfEmailType;
				m_SentOnBehalfOfEntryID = objNote.SentOnBehalfOfEntryID;
				m_SentOnBehalfOfName = objNote.SentOnBehalfOfName;
				m_Size = objNote.Size;
				m_Subject = objNote.Subject;
				m_Submitted = objNote.Submitted;
				m_To = objNote.To;
				m_Top = objNote.Top;
				m_UnRead = objNote.UnRead;
				m_VotingOptions = objNote.VotingOptions;
				m_VotingResponse = objNote.VotingResponse;
				m_Width = objNote.Width;
				m_TaskMode = objNote.TaskMode;
				m_Priority = objNote.Priority;
				m_HasAttachment = objNote.HasAttachment;
				// The three hash strings are read from the source's fields, not through MD5, SHA1
				// and SHA256.
				this.md5 = objNote.md5;
				this.sha1 = objNote.sha1;
				this.sha256 = objNote.sha256;
				// Reached only after every assignment above has run, so true means the full set of
				// fields was copied.
				return true;
			}
			catch (Exception exc)
			{
				// Any exception raised in the body, including a failed cast, goes on to the
				// caller, so Clone reports failure by throwing and uses false only for a null
				// source.
				throw exc;
			}
		}

		/// <summary>
		/// Calls the base Dispose first, then sets the note identifier and the string fields listed
		/// below to null. The int, bool and DateTime fields, and the three hash strings, keep their
		/// values afterwards. The property setters still work after Dispose, so an instance can be
		/// refilled, for example through Clone.
		/// </summary>
		public override void Dispose()
		{
			// The base cleanup runs before this class clears its own fields, so the base Dispose
			// still sees them intact.
			base.Dispose();
			if (this != null)
			{
				// After this, the Note_ID getter returns null; code that reads it after disposal
				// must allow for null.
				m_Note_ID = null;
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
				m_EntryID = null;
				m_FlagRequest = null;
				m_FolderPath = null;
				m_HTMLBody = null;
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
				m_VotingOptions = null;
				m_VotingResponse = null;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public NoteItem() : base()
		{
			// The DBAttributes.SYS_IMPORTANCE.NORMAL enum value is cast to int because
			// m_Importance is stored as int; a later Clone overwrites it with the source's
			// importance.
			m_Importance = (int)DBAttributes.SYS_IMPORTANCE.NORMAL;
		}
    }

}
