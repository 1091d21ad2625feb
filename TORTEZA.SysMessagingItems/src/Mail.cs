/*
 * Holds the properties of one mail item as private fields behind plain get/set properties, along
 * with path, ID and attachment data, and is marked serializable. Clone(object) overwrites this
 * instance field by field from another Mail. It takes copies of the attachment and recipient
 * collections through their Clone methods but shares most other references, such as the ID
 * objects, byte arrays and the custom properties table. The private generic Clone instead builds a
 * fully independent copy through a binary serialization round trip. Dispose calls the base
 * Dispose, then sets many properties to null and empties the tag lists, while the constructor sets
 * Importance and a few starting values.
 */
namespace TORTEZA.SysMessagingItems
{
	using System;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using Microsoft.Win32;
	using System.Security.Cryptography;

	using System.Security.AccessControl;
	using Logger;
    


	/// <summary>
	/// The attribute lets BinaryFormatter serialize every instance field, public or private, which
	/// the generic Clone below relies on; any object held in those fields, such as the ID objects
	/// or the header dictionary contents, must also be serializable or serialization throws.
	/// </summary>
	[Serializable]
	public class Mail : GenericMessageItem
	{
        /// <summary>
        /// Attachment path and embedded file name; Clone copies both fields directly, and Dispose
        /// sets them to null through Attachment_Path and EmbededFileName.
        /// </summary>
        private string m_strAttachmentPath = null;
        private string m_strEmbededFileName = null;
        /// <summary>
        /// Public field that the m_objMail_ID property also wraps, so both routes reach the same
        /// MailID. Each new Mail gets its own MailID from this initializer, but Clone assigns the
        /// source's reference, after which both instances share one MailID object.
        /// </summary>
        public  MailID				 m_objMailID = new MailID();
		
		/// <summary>
		/// These public path fields can be set directly without any property; Clone copies them,
		/// Dispose sets them to null, and FolderPath reads and writes m_strFolderPath.
		/// </summary>
		public string m_strEMLFilePath = null;
		public  string                   sourceFileName = null;
		public  string                   m_strFolderPath;
        /// <summary>
        /// Starts as a new AttachmentID per instance; Clone replaces it with the source's reference
        /// and Dispose sets it to null through Attachment_ID.
        /// </summary>
        private AttachmentID			m_objAttachmentID = new AttachmentID();

		/// <summary>
		/// Starts at 0x102 while m__Reserved5 starts at 0; both are exposed unchanged through
		/// _Reserved4 and _Reserved5 and copied by Clone.
		/// </summary>
		private int	m__Reserved4 = 0x102;
		private int	m__Reserved5 = 0;

		private bool m_AlternateRecipientAllowed;
		private bool m_AutoForwarded;
		private string m_BCC;
		private string m_BillingInformation;
		private string m_Body;
		private string m_BodyPrefix;
		private int m_BodyFormat;
		private string m_Categories;
		private string m_CC;
		private string m_Companies;
		private string m_Contacts;			
		private string m_ConversationIndex;
		private string m_ConversationTopic;
		/// <summary>
		/// The constructor never sets the DateTime fields, so on a new Mail they hold
		/// DateTime.MinValue until a caller assigns them; Dispose leaves them and the other
		/// value-type fields as they are.
		/// </summary>
		private DateTime m_CreationTime;

		private DateTime m_DeferredDeliveryTime;
		private bool m_DeleteAfterSubmit;
		private bool m_DownloadPictures;
		private string m_EntryID;
		private DateTime m_ExpiryTime;
		private int m_Flags;
		private DateTime m_FlagDueBy;
		/// <summary>
		/// The only nullable date, so an unset start can be told apart from a real value.
		/// </summary>
		private DateTime? m_FlagStartBy;
		private int m_FlagIcon;
		private string m_FlagRequest;
		private int m_FlagStatus;
		private bool m_HidePaperClip;
		private string m_HTMLBody;
		/// <summary>
		/// Raw HTML body bytes kept apart from m_HTMLBody; setting either property never updates
		/// the other, and nothing in this class keeps them in step.
		/// </summary>
		private byte[] m_bytArrHtmlBody;
		private int m_Importance;
		private int m_InternetCodepage;
		private DateTime m_LastModificationTime;

		/// <summary>
		/// Hash strings are stored exactly as callers supply them; no code in this class computes
		/// or checks them.
		/// </summary>
		private string m_MD5;	
		private string m_SHA1;
		private string m_SHA256;
		
		private string m_Mileage;
		private bool m_Modified;
		private bool m_NoAging;
		private bool m_OriginatorDeliveryReportRequested;
		private int m_OutlookInternalVersion;
		private string m_OutlookVersion;
		private string m_Parent;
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
		private DateTime m_ReplyTime;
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

		private int m_Size;
		private string m_Subject;
		private string m_Submitted;
		private string m_To;
		private bool m_UnRead;
		private DateTime m_FlagCompleted;
		private string m_VotingOptions;
		private string m_VotingResponse;
		private string m_InetAcctID; 
		private string m_InetAcctName;
		private string m_RemoteEID;
		private string m_XMailer;
		private string m_NextSendAcct;
		
		private string m_PrimarySentAcct;
		private string m_TransportMessageHeader;
		private string m_InternetMessageID;
		private string m_ListUnsubscribe;
		/// <summary>
		/// Both tag lists start null from the constructor, so a caller has to create a list before
		/// adding to it; Clone does not copy them, and Dispose empties them in place rather than
		/// nulling them.
		/// </summary>
		public  List<string> m_TagList;
		public  List<string> m_TagDescription;

        private string m_SwappedToDOData;

        public string Attachment_Path
        {
            set
            {
                m_strAttachmentPath = value;
            }
            get
            {
                return m_strAttachmentPath;
            }
        }

        public string SwappedToDOData
        {
            get
            {
                return m_SwappedToDOData;
            }

            set
            {
                m_SwappedToDOData = value;
            }
        }

        public string EmbededFileName
        {
            set
            {
                m_strEmbededFileName = value;
            }
            get
            {
                return m_strEmbededFileName;
            }
        }

        public AttachmentID Attachment_ID
        {
            set
            {
                m_objAttachmentID = value;
            }
            get
            {
                return m_objAttachmentID;
            }
        }

        /// <summary>
        /// Property with an m_ prefix that wraps the public m_objMailID field; Clone and Dispose
        /// both go through it.
        /// </summary>
        public MailID m_objMail_ID
        {
            set
            {
                m_objMailID = value;
            }
            get
            {
                return m_objMailID;
            }
        }

        public int _Reserved4
		{
			set
			{
				m__Reserved4 = value;
			}
			get
			{
				return m__Reserved4;
			}
		}

		public int _Reserved5
		{
			set
			{
				m__Reserved5 = value;
			}
			get
			{
				return m__Reserved5;
			}
		}

		public bool AlternateRecipientAllowed
		{
			set
			{
				m_AlternateRecipientAllowed = value;
			}
			get
			{
				return(m_AlternateRecipientAllowed);
			}
		}

		public bool AutoForwarded
		{
			set
			{
				m_AutoForwarded = value;
			}
			get
			{
				return(m_AutoForwarded);
			}
		}
		
		public DateTime FlagCompleted
		{
			set
			{
				m_FlagCompleted = value;
			}
			get
			{
				return(m_FlagCompleted);
			}
		}

		public string BCC
		{
			set
			{
				m_BCC = value;
			}
			get
			{
				return(m_BCC);
			}
		}

		public string BillingInformation
		{
			set
			{
				m_BillingInformation = value;
			}
			get
			{
				return(m_BillingInformation);
			}
		}

		public string Body
		{
			set
			{
				m_Body = value;
			}
			get
			{
				return(m_Body);
			}
		}

		public string BodyPrefix
		{
			set
			{
				m_BodyPrefix = value;
			}
			get
			{
				return(m_BodyPrefix);
			}
		}

		public int BodyFormat
		{
			set
			{
				m_BodyFormat = value;
			}
			get
			{
				return(m_BodyFormat);
			}
		}
	
		public string Categories
		{
			set
			{
				m_Categories = value;
			}
			get
			{
				return(m_Categories);
			}
		}

		public string CC
		{
			set
			{
				m_CC = value;
			}
			get
			{
				return(m_CC);
			}
		}

		public string Companies
		{
			set
			{
				m_Companies = value;
			}
			get
			{
				return(m_Companies);
			}
		}

		public string Contacts
		{
			set
			{
				m_Contacts = value;
			}
			get
			{
				return(m_Contacts);
			}
		}

		public string ConversationIndex
		{
			set
			{
				m_ConversationIndex = value;
			}
			get
			{
				return(m_ConversationIndex);
			}
		}

		public string ConversationTopic
		{
			set
			{
				m_ConversationTopic = value;
			}
			get
			{
				return(m_ConversationTopic);
			}
		}

		public DateTime CreationTime
		{
			set
			{
				m_CreationTime = value;
			}
			get
			{
				return(m_CreationTime);
			}
		}

		public DateTime DeferredDeliveryTime
		{
			set
			{
				m_DeferredDeliveryTime = value;
			}
			get
			{
				return(m_DeferredDeliveryTime);
			}
		}			
	      			
		public bool DeleteAfterSubmit
		{
			set
			{
				m_DeleteAfterSubmit = value;
			}
			get
			{
				return(m_DeleteAfterSubmit);
			}
		}

		public bool DownloadPictures
		{
			set
			{
				m_DownloadPictures = value;
			}
			get
			{
				return(m_DownloadPictures);
			}
		}
		
		public string EntryID
		{
			set
			{
				m_EntryID = value;
			}
			get
			{
				return(m_EntryID);
			}
		}
			
		public DateTime ExpiryTime
		{
			set
			{
				m_ExpiryTime = value;
			}
			get
			{
				return(m_ExpiryTime);
			}
		}

		public int Flags
		{
			set
			{
				m_Flags = value;
			}
			get
			{
				return(m_Flags);
			}
		}

		public DateTime FlagDueBy
		{
			set
			{
				m_FlagDueBy = value;
			}
			get
			{
				return(m_FlagDueBy);
			}
		}

        public DateTime? FlagStartBy
        {
            set
            {
                m_FlagStartBy = value;
            }
            get
            {
                return (m_FlagStartBy);
            }
        }

		public int FlagIcon
		{
			set
			{
				m_FlagIcon = value;
			}
			get
			{
				return(m_FlagIcon);
			}
		}

		public string  FlagRequest
		{
			set
			{
				m_FlagRequest = value;
			}
			get
			{
				return(m_FlagRequest);
			}
		}

		public int FlagStatus
		{
			set
			{
				m_FlagStatus = value;
			}
			get
			{
				return(m_FlagStatus);
			}
		}
	
		public bool HidePaperClip
		{
			set
			{
				m_HidePaperClip = value;
			}
			get
			{
				return(m_HidePaperClip);
			}
		}

		public string HTMLBody
		{
			set
			{
				m_HTMLBody = value;
			}
			get
			{
				return(m_HTMLBody);
			}
		}

		public byte[] ByteArrHtmlBody
		{
			set
			{
				m_bytArrHtmlBody = value;
			}
			get
			{
				return(m_bytArrHtmlBody);
			}
		}

		public int Importance
		{
			set
			{
				m_Importance = value;
			}
			get
			{
				return(m_Importance);
			}
		}

		public int InternetCodepage
		{
			set
			{
				m_InternetCodepage = value;
			}
			get
			{
				return(m_InternetCodepage);
			}
		}

		public DateTime LastModificationTime
		{
			set
			{
				m_LastModificationTime = value;
			}
			get
			{
				return(m_LastModificationTime);
			}
		}

		public string MD5
		{
			set
			{
				m_MD5 = value;
			}
			get
			{
				return(m_MD5);
			}
		}

		public string SHA1
		{
			set
			{
				m_SHA1 = value;
			}
			get
			{
				return(m_SHA1);
			}
		}

		public string SHA256
		{
			set
			{
				m_SHA256 = value;
			}
			get
			{
				return(m_SHA256);
			}
		}

		/// <summary>
		/// Backed by m_IPMClass, an inherited field that Clone copies directly rather than through
		/// this property.
		/// </summary>
		public string MessageClass
		{
			set
			{
				m_IPMClass = value;
			}
			get
			{
				return(m_IPMClass);
			}
		}

		public string Mileage
		{
			set
			{
				m_Mileage = value;
			}
			get
			{
				return(m_Mileage);
			}
		}

		public bool Modified
		{
			set
			{
				m_Modified = value;
			}
			get
			{
				return(m_Modified);
			}
		}

		public bool NoAging
		{
			set
			{
				m_NoAging = value;
			}
			get
			{
				return(m_NoAging);
			}
		}
		
		public bool OriginatorDeliveryReportRequested
		{
			set
			{
				m_OriginatorDeliveryReportRequested = value;
			}
			get
			{
				return(m_OriginatorDeliveryReportRequested);
			}
		}

		public int OutlookInternalVersion
		{
			set
			{
				m_OutlookInternalVersion = value;
			}
			get
			{
				return(m_OutlookInternalVersion);
			}
		}

		public string OutlookVersion
		{
			set
			{
				m_OutlookVersion = value;
			}
			get
			{
				return(m_OutlookVersion);
			}
		}
		
		public string Parent
		{
			set
			{
				m_Parent = value;
			}
			get
			{
				return(m_Parent);
			}
		}
        private bool m_IsMarkAsPrivilage;
        public bool IsMarkAsPrivilage {
            get {
                return m_IsMarkAsPrivilage;
            }
            set {
                m_IsMarkAsPrivilage = value;
            }
        }
        

        public bool ReadReceiptRequested
		{
			set
			{
				m_ReadReceiptRequested = value;
			}
			get
			{
				return(m_ReadReceiptRequested);
			}
		}
		
		public string ReceivedByEntryID
		{
			set
			{
				m_ReceivedByEntryID = value;
			}
			get
			{
				return(m_ReceivedByEntryID);
			}
		}

		public string ReceivedByName
		{
			set
			{
				m_ReceivedByName = value;
			}
			get
			{
				return(m_ReceivedByName);
			}
		}

		public string ReceivedOnBehalfOfEntryID
		{
			set
			{
				m_ReceivedOnBehalfOfEntryID = value;
			}
			get
			{
				return(m_ReceivedOnBehalfOfEntryID);
			}
		}

		public string ReceivedOnBehalfOfName
		{
			set
			{
				m_ReceivedOnBehalfOfName = value;
			}
			get
			{
				return(m_ReceivedOnBehalfOfName);
			}
		}

		public DateTime ReceivedDateTime
		{
			set
			{
				m_ReceivedDateTime = value;
			}
			get
			{
				return(m_ReceivedDateTime);
			}
		}

		public bool RecipientReassignmentProhibited
		{
			set
			{
				m_RecipientReassignmentProhibited = value;
			}
			get
			{
				return(m_RecipientReassignmentProhibited);
			}
		}
		
		/// <summary>
		/// Hands out the ArrayList itself, so callers that add or remove entries change this Mail's
		/// list directly; Clone gives the target a shallow copy of it.
		/// </summary>
		public ArrayList Recipients
		{
			set
			{
				m_Recipients = value;
			}
			get
			{
				return(m_Recipients);
			}
		}

		public bool ReminderOverrideDefault
		{
			set
			{
				m_ReminderOverrideDefault = value;
			}
			get
			{
				return(m_ReminderOverrideDefault);
			}
		}
			
		public bool ReminderPlaySound
		{
			set
			{
				m_ReminderPlaySound = value;
			}
			get
			{
				return(m_ReminderPlaySound);
			}
		}
			
		public bool ReminderSet
		{
			set
			{
				m_ReminderSet = value;
			}
			get
			{
				return(m_ReminderSet);
			}
		}

		public string  ReminderSoundFile
		{
			set
			{
				m_ReminderSoundFile = value;
			}
			get
			{
				return(m_ReminderSoundFile);
			}
		}

		public DateTime ReminderTime
		{
			set
			{
				m_ReminderTime = value;
			}
			get
			{
				return(m_ReminderTime);
			}
		}

		public DateTime ReplyTime
		{
			set
			{
				m_ReplyTime = value;
			}
			get
			{
				return(m_ReplyTime);
			}
		}

		public string ReplyRecipientNames
		{
			set
			{
				m_ReplyRecipientNames = value;
			}
			get
			{
				return(m_ReplyRecipientNames);
			}
		}

		/// <summary>
		/// Reads and writes the same field as ReplyRecipientNames, so setting ReplyTo replaces
		/// ReplyRecipientNames and the reverse.
		/// </summary>
		public string ReplyTo
		{
			set
			{
				m_ReplyRecipientNames = value;
			}
			get
			{
				return(m_ReplyRecipientNames);
			}
		}

		public string RTFBody
		{
			set
			{
				m_RTFBody = value;
			}
			get
			{
				return(m_RTFBody);
			}
		}

		public string SenderEmailAddress
		{
			set
			{
				m_SenderEmailAddress = value;
			}
			get
			{
				return(m_SenderEmailAddress);
			}
		}

		public string SenderEmailType
		{
			set
			{
				m_SenderEmailType = value;
			}
			get
			{
				return(m_SenderEmailType);
			}
		}

		public string SenderEntryID
		{
			set
			{
				m_SenderEntryID = value;
			}
			get
			{
				return(m_SenderEntryID);
			}
		}

		public string SenderName
		{
			set
			{
				m_SenderName = value;
			}
			get
			{
				return(m_SenderName);
			}
		}
	
		public int Sensitivity
		{
			set
			{
				m_Sensitivity = value;
			}
			get
			{
				return(m_Sensitivity);
			}
		}

		public bool Sent
		{
			set
			{
				m_Sent = value;
			}
			get
			{
				return(m_Sent);
			}
		}
	
		public DateTime SentOn
		{
			set
			{
				m_SentOn = value;
			}
			get
			{
				return(m_SentOn);
			}
		}
	
		public string SentOnBehalfOfEmailAddress
		{
			set
			{
				m_SentOnBehalfOfEmailAddress = value;
			}
			get
			{
				return(m_SentOnBehalfOfEmailAddress);
			}
		}

		public string SentOnBehalfOfEmailType
		{
			set
			{
				m_SentOnBehalfOfEmailType = value;
			}
			get
			{
				return(m_SentOnBehalfOfEmailType);
			}
		}

		public string SentOnBehalfOfEntryID
		{
			set
			{
				m_SentOnBehalfOfEntryID = value;
			}
			get
			{
				return(m_SentOnBehalfOfEntryID);
			}
		}

		public string SentOnBehalfOfName
		{
			set
			{
				m_SentOnBehalfOfName = value;
			}
			get
			{
				return(m_SentOnBehalfOfName);
			}
		}

		public int Size
		{
			set
			{
				m_Size = value;
			}
			get
			{
				return(m_Size);
			}
		}

		public string Subject
		{
			set
			{
				m_Subject = value;
			}
			get
			{
				return(m_Subject);
			}
		}

		public string Submitted
		{
			set
			{
				m_Submitted = value;
			}
			get
			{
				return(m_Submitted);
			}
		}

		public string To
		{
			set
			{
				m_To = value;
			}
			get
			{
				return(m_To);
			}
		}

		public bool UnRead
		{
			set
			{
				m_UnRead = value;
			}
			get
			{
				return(m_UnRead);
			}
		}	
		
		public string VotingOptions
		{
			set
			{
				m_VotingOptions = value;
			}
			get
			{
				return(m_VotingOptions);
			}
		}
	
		public string VotingResponse
		{
			set
			{
				m_VotingResponse = value;
			}
			get
			{
				return(m_VotingResponse);
			}
		}

		public string InetAcctID
		{
			set
			{
				m_InetAcctID = value;
			}
			get
			{
				return(m_InetAcctID);
			}
		}

		public string InetAcctName
		{
			set
			{
				m_InetAcctName = value;
			}
			get
			{
				return(m_InetAcctName);
			}
		}

		public string RemoteEID
		{
			set
			{
				m_RemoteEID = value;
			}
			get
			{
				return(m_RemoteEID);
			}
		}
		
		public string XMailer
		{
			set
			{
				m_XMailer = value;
			}
			get
			{
				return(m_XMailer);
			}
		}

		public string NextSendAcct
		{
			set
			{
				m_NextSendAcct = value;
			}
			get
			{
				return(m_NextSendAcct);
			}
		}

		public string PrimarySentAcct
		{
			set
			{
				m_PrimarySentAcct = value;
			}
			get
			{
				return(m_PrimarySentAcct);
			}
		}

		public string TransportMessageHeader
		{
			set
			{
				m_TransportMessageHeader = value;
			}
			get
			{
				return(m_TransportMessageHeader);
			}
		}

		public string InternetMessageID
		{
			set
			{
				m_InternetMessageID = value;
			}
			get
			{
				return(m_InternetMessageID);
			}
		}

		public string ListUnsubscribe
		{
			set
			{
				m_ListUnsubscribe = value;
			}
			get
			{
				return(m_ListUnsubscribe);
			}
		}
		
		public string FolderPath
		{
			set
			{
				m_strFolderPath = value;
			}
			get
			{
				return(m_strFolderPath);
			}
		}

		public string AttachmentNames
		{
			set
			{
				m_AttachmentNames = value;
			}
			get
			{
				return(m_AttachmentNames);
			}
		}

		/// <summary>
		/// Stores the byte array reference as given, with no copy, so later changes a caller makes
		/// to the array are visible through this property.
		/// </summary>
		public byte[] MimeContent
		{
			set
			{
				m_MimeContent = value;
			}
			get
			{
				return(m_MimeContent);
			}
		}

		/// <summary>
		/// Declaring these after their properties changes nothing: all field initializers run
		/// before the constructor body, which then sets m_strSourceFileName to an empty string.
		/// </summary>
		private string m_AttachmentNames = null;
		private byte[] m_MimeContent = null;
		private string m_strSourceFileName = null;
		
		/// <summary>
		/// Overwrites this instance with the state of source and returns true, or returns false
		/// without changing anything when source is null. Steps run in order with no rollback, so
		/// an exception part way through, such as from CloneAttachments, leaves this object partly
		/// overwritten and reaches the caller.
		/// </summary>
		public override bool Clone(object source)
		{			
			try 
			{
				// A source that is not a Mail makes this cast throw InvalidCastException, which
				// the catch passes on, so only a null source yields false.
				Mail objMail = (Mail)source;

				if(objMail == null)
                    return(false);

                // _Reserved4 and _Reserved5 go through their properties, which store the values
                // unchanged.
                _Reserved4=objMail._Reserved4; 
				_Reserved5=objMail._Reserved5;
				AlternateRecipientAllowed=objMail.AlternateRecipientAllowed;

				// When the source has no attachment list, this Mail keeps its own list and
				// AttachmentCount; the other null checks below work the same way, so Clone does
				// not clear collections the source lacks.
				if(objMail.m_Attachments!=null)
				{
					Attachment objAttachment = new Attachment();
					// The new Attachment only serves to call CloneAttachments on the source list,
					// and the result becomes this Mail's list.
					this.m_Attachments = objAttachment.CloneAttachments(objMail.m_Attachments);
					// The count comes from the source list, so a source holding 3 attachments sets
					// AttachmentCount to 3.
					AttachmentCount = objMail.m_Attachments.Count;
				}

				AutoForwarded=objMail.AutoForwarded;
				BCC=objMail.BCC;
				BillingInformation=objMail.BillingInformation;
				Body=objMail.Body;
				BodyFormat=objMail.BodyFormat;
				BodyPrefix=objMail.BodyPrefix;
				// Byte arrays are copied by reference here and for MimeContent below, so both
				// Mails share the same array afterwards.
				ByteArrHtmlBody=objMail.ByteArrHtmlBody;
				Categories=objMail.Categories;
				CC=objMail.CC;
				Companies=objMail.Companies;
				Contacts=objMail.Contacts;
				ConversationIndex=objMail.ConversationIndex;
				ConversationTopic=objMail.ConversationTopic;
				CreationTime=objMail.CreationTime;
				DeferredDeliveryTime=objMail.DeferredDeliveryTime;
				DeleteAfterSubmit=objMail.DeleteAfterSubmit;
				DownloadPictures=objMail.DownloadPictures;
				EntryID=objMail.EntryID;
				ExpiryTime=objMail.ExpiryTime;
				FlagDueBy=objMail.FlagDueBy;
				FlagCompleted=objMail.FlagCompleted;
				// FlagStartBy is nullable, so a source with no start value passes null to this
				// Mail.
				FlagStartBy = objMail.FlagStartBy;
                FlagIcon=objMail.FlagIcon;
				FlagRequest=objMail.FlagRequest;
				SwappedToDOData = objMail.SwappedToDOData;
				Flags=objMail.Flags;
				FlagStatus=objMail.FlagStatus;
				HidePaperClip=objMail.HidePaperClip;
				HTMLBody=objMail.HTMLBody;
				Importance=objMail.Importance;
				InetAcctID=objMail.InetAcctID;
				InetAcctName= objMail.InetAcctName;
				InternetCodepage=objMail.InternetCodepage;
				InternetMessageID=objMail.InternetMessageID;
				// These inherited fields are assigned directly rather than through properties.
				m_IPMClass=objMail.m_IPMClass;
				m_IsDeleted=objMail.m_IsDeleted;
				LastModificationTime=objMail.LastModificationTime;
				ListUnsubscribe=objMail.ListUnsubscribe;
				Mileage=objMail.Mileage;
				Modified=objMail.Modified;
				MD5=objMail.MD5;


				// Message attachments and recipients get their own object from Clone, but only
				// when the source has them; m_msgID is assigned directly.
				if(objMail.m_msgAttachments!=null)this.m_msgAttachments = objMail.m_msgAttachments.Clone() ;
                m_msgID = objMail.m_msgID;
				if(objMail.m_msgRecipients!=null)this.m_msgRecipients = objMail.m_msgRecipients.Clone() ;

				NextSendAcct=objMail.NextSendAcct;
				NoAging=objMail.NoAging;
				this.m_objAttachmentID = objMail.m_objAttachmentID;
				// The custom properties table is shared, not copied: after Clone both Mails refer
				// to the same object, so an entry added through one shows up in the other.
				if(objMail.m_objCustomPropertiesHash!=null)
					m_objCustomPropertiesHash = objMail.m_objCustomPropertiesHash;
				this.m_objIPMClassType = objMail.m_objIPMClassType;
				// The MailID, AttachmentID and IPM class type objects are shared by reference in
				// the same way.
				this.m_objMail_ID = objMail.m_objMail_ID;

				OriginatorDeliveryReportRequested=objMail.OriginatorDeliveryReportRequested;
				OutlookInternalVersion=objMail.OutlookInternalVersion;
				OutlookVersion= objMail.OutlookVersion;
				Parent=objMail.Parent;
				IsMarkAsPrivilage=objMail.IsMarkAsPrivilage;
				PrimarySentAcct=objMail.PrimarySentAcct;
				ReadReceiptRequested=objMail.ReadReceiptRequested;
				ReceivedByEntryID=objMail.ReceivedByEntryID;
				ReceivedByName=objMail.ReceivedByName;
				ReceivedDateTime=objMail.ReceivedDateTime;
				ReceivedOnBehalfOfEntryID=objMail.ReceivedOnBehalfOfEntryID;
				ReceivedOnBehalfOfName=objMail.ReceivedOnBehalfOfName;
				RecipientReassignmentProhibited=objMail.RecipientReassignmentProhibited;
				// ArrayList.Clone is shallow: the target gets a new list, so adding or removing
				// entries stays separate, but the recipient objects inside are the same instances.
				if(objMail.m_Recipients!=null)this.m_Recipients = (ArrayList)objMail.m_Recipients.Clone() ;
				ReminderOverrideDefault=objMail.ReminderOverrideDefault;
				ReminderPlaySound=objMail.ReminderPlaySound;
				ReminderSet=objMail.ReminderSet;
				ReminderSoundFile=objMail.ReminderSoundFile;
				ReminderTime=objMail.ReminderTime;
				ReplyTime=objMail.ReplyTime;
				RemoteEID=objMail.RemoteEID;
				// Copying ReplyRecipientNames also carries ReplyTo, since both properties use one
				// field.
				ReplyRecipientNames=objMail.ReplyRecipientNames;
				RTFBody=objMail.RTFBody;
				SenderEmailAddress=objMail.SenderEmailAddress;
				SenderEmailType=objMail.SenderEmailType;
				SenderEntryID=objMail.SenderEntryID;
				SenderName=objMail.SenderName;
				Sensitivity=objMail.Sensitivity;
				Sent=objMail.Sent;
				SentOn=objMail.SentOn;
				SentOnBehalfOfEmailAddress=objMail.SentOnBehalfOfEmailAddress;
				SentOnBehalfOfEmailType=objMail.SentOnBehalfOfEmailType;
				SentOnBehalfOfEntryID=objMail.SentOnBehalfOfEntryID;
				SentOnBehalfOfName=objMail.SentOnBehalfOfName;
				Size=objMail.Size;
				// Path fields are assigned directly; sourceFileName and m_strSourceFileName are
				// separate fields, and both are copied.
				m_strAttachmentPath = objMail.m_strAttachmentPath;				
				m_strEmbededFileName = objMail.m_strEmbededFileName;
				m_strEMLFilePath = objMail.m_strEMLFilePath;
				sourceFileName  = objMail.sourceFileName;
				m_strFolderPath = objMail.m_strFolderPath;
				m_strSourceFileName = objMail.m_strSourceFileName;
				Subject=objMail.Subject;
				Submitted=objMail.Submitted;
				To=objMail.To;
				TransportMessageHeader=objMail.TransportMessageHeader;
				UnRead=objMail.UnRead;
				VotingOptions=objMail.VotingOptions;
				VotingResponse=objMail.VotingResponse;
				XMailer=objMail.XMailer;
				SHA1=objMail.SHA1;
				SHA256=objMail.SHA256;
				this.m_AttachmentNames = objMail.m_AttachmentNames;
				this.MimeContent = objMail.MimeContent;
                // ExtraMailProperties, AbsoluteFilePath and FileName are assigned as references;
                // the tag lists and m_dictInternetHeaderProps are not copied, so this Mail keeps
                // its own.
                this.ExtraMailProperties = objMail.ExtraMailProperties;
                AbsoluteFilePath = objMail.AbsoluteFilePath;
                FileName = objMail.FileName;
                return (true);
			}
			catch(Exception _exception) {throw _exception;}
		}

		/// <summary>
		/// Returns an independent copy of source by serializing it into memory and reading it back,
		/// so nested objects are duplicated rather than shared. The type parameter is named Mail
		/// and hides the class name inside this method, so Mail below means whatever type the
		/// caller supplies.
		/// </summary>
		private Mail Clone<Mail>(Mail source)
		{
			// IsSerializable checks only the type argument for the serializable attribute; it says
			// nothing about the objects held in its fields, which can still make Serialize throw.
			if (!typeof(Mail).IsSerializable)
			{
				throw new ArgumentException("The type must be serializable.", "source");
			}

			// Don't serialize a null object, simply return the default for that object
			if (Object.ReferenceEquals(source, null))
			{
				// default(Mail) is null when the type argument is a class.
				return default(Mail);
			}

			// BinaryFormatter records the whole object graph, private fields included, and
			// Deserialize rebuilds it from new instances.
			IFormatter formatter = new BinaryFormatter();
			Stream stream = new MemoryStream();
			// The using block disposes the memory stream when the method returns or throws.
			using (stream) 
			{
				try
				{
					// Any object reached from source whose type is not serializable makes this
					// throw SerializationException, which the catch rethrows.
					formatter.Serialize(stream, source);
					// Serialize leaves the position at the end of the stream; without rewinding to
					// 0, Deserialize would find no data and throw.
					stream.Seek(0, SeekOrigin.Begin);
					return (Mail)formatter.Deserialize(stream);
				}
				catch(Exception _exception)	{throw _exception;	}
			}
		}

		/// <summary>
		/// Calls the base Dispose first, then sets many reference properties and the public path
		/// fields to null; value-type fields such as dates, flags and sizes keep their values.
		/// </summary>
		public override void Dispose() 
		{
			base.Dispose();

			if(this != null)
			{
				// After this, Attachment_ID and m_objMail_ID return null, so code reading the IDs
				// of a disposed Mail gets null.
				this.Attachment_ID = null;
				this.Attachment_Path = null;
				this.BCC = null;
				this.BillingInformation = null;
				this.Body = null;
				this.BodyPrefix = null;
				this.ByteArrHtmlBody = null;
				this.Categories = null;
				this.CC = null;
				this.Companies = null;
				this.Contacts = null;
				this.ConversationIndex = null;
				this.ConversationTopic = null;
				this.EmbededFileName = null;
				this.EntryID = null;
				this.FlagRequest = null;
				this.HTMLBody = null;
				this.InetAcctID = null;
				this.InetAcctName = null;
				this.InternetMessageID = null;
				this.IPMClass = null;
				this.ListUnsubscribe = null;
				this.m_objMail_ID = null;
				this.MessageClass = null;
				this.Mileage = null;
				this.NextSendAcct = null;
				this.OutlookVersion = null;
				this.Parent = null;
				this.PrimarySentAcct = null;
				this.ReceivedByEntryID = null;
				this.ReceivedByName = null;
				this.ReceivedOnBehalfOfEntryID = null;
				this.ReceivedOnBehalfOfName = null;
				this.ReminderSoundFile = null;
				this.RemoteEID = null;
				// ReplyRecipientNames and ReplyTo write the same field.
				this.ReplyRecipientNames = null;
				this.ReplyTo = null;
				this.RTFBody = null;
				this.SenderEmailAddress = null;
				this.SenderEmailType = null;
				this.SenderEntryID = null;
				this.SenderName = null;
				this.SentOnBehalfOfEmailAddress = null;
				this.SentOnBehalfOfEmailType = null;
				this.SentOnBehalfOfEntryID = null;
				this.SentOnBehalfOfName = null;
				this.Subject = null;
				this.Submitted = null;
				this.To = null;
				this.TransportMessageHeader = null;
				this.VotingOptions = null;
				this.VotingResponse = null;
				this.XMailer = null;

				this.m_strEMLFilePath = null;
				this.sourceFileName = null;
				this.m_strFolderPath = null;
				this.m_strSourceFileName = null;
                this.AbsoluteFilePath = null;
                this.FileName = null;
                // The tag lists are emptied in place rather than replaced, so any other holder of
                // the same list object sees it emptied too; lists still null from the constructor
                // are skipped.
                if(m_TagList!=null)m_TagList.Clear();
				if(m_TagDescription!=null)m_TagDescription.Clear();
			}
		}

		/// <summary>
		/// Sets the values a new Mail starts with; fields not touched here keep their initializers
		/// or the runtime defaults of null, 0, false and DateTime.MinValue.
		/// </summary>
		public Mail()
		{			
			// Importance starts at the int value of DBAttributes.SYS_IMPORTANCE.NORMAL instead of
			// 0.
			m_Importance = (int)DBAttributes.SYS_IMPORTANCE.NORMAL;
            m_TagList = null;
			m_TagDescription = null;
			m_SwappedToDOData = null;
			m_MimeContent = null;
			// Unlike the public sourceFileName, which starts null, this field starts as an empty
			// string.
			m_strSourceFileName = string.Empty;
            m_IsMarkAsPrivilage = false;

        }

		/// <summary>
		/// Public field with no initializer, so it is null until a caller assigns it; neither Clone
		/// nor Dispose touches it, although the generic Clone serializes it with everything else.
		/// </summary>
		public Dictionary<string,ArrayList> m_dictInternetHeaderProps;
		
	}
			
}		
