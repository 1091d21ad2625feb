using System;
using System.Collections;
using Logger;
namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// A single MAPI contact from an Outlook mapi store (.PST, .OST or Exchange server)
	/// </summary>
	[Serializable]
	public class ContactItem : GenericMessageItem
	{
        /// <summary>
        /// Records which source kind the contact came from. It is not copied by Clone and not reset
        /// by Dispose.
        /// </summary>
        public ContactType m_enumContactType;
        /// <summary>
        /// The numeric values are fixed explicitly, so code that stores or compares them as
        /// integers stays stable if members are reordered.
        /// </summary>
        public enum ContactType
        {
            General = 0,
            Skype = 1,
            Gsuit = 2,
            Icloud = 3
        }
        #region --- Class Variables -------------------------------------------------------------
        private ContactID	m_ContactID;
		private Int32	m__Reserved4;
		private Int32	m__Reserved5;
		private bool	m_AlternateRecipientAllowed;
		private DateTime	m_Anniversary;
		private string	m_AssistantName;
		private string	m_AssistantTelephoneNumber;
		private bool	m_AutoForwarded;
		private string	m_BCC;
		private string m_sourceFileName;
		private string	m_BillingInformation;
		private DateTime	m_Birthday;
		private string m_Body;
		private Int32	m_BodyFormat;
		private string	m_Business2TelephoneNumber;
		private string m_BusinessAddress;
		private string	m_BusinessAddressCity;
		private string	m_BusinessAddressCountry;
		private string	m_BusinessAddressPostalCode;
		private string	m_BusinessAddressPostOfficeBox;
		private string	m_BusinessAddressState;
		private string	m_BusinessAddressStreet;
		private string	m_BusinessFaxNumber;
		private string	m_BusinessHomePage;
		private string	m_BusinessTelephoneNumber;
		private string	m_CallbackTelephoneNumber;
		private string	m_CarTelephoneNumber;
		private string m_Categories;
		private string	m_CC;
		private string	m_Children;
		private string	m_Companies;
		private string	m_CompanyAndFullName;
		private string	m_CompanyLastFirstNoSpace;
		private string	m_CompanyLastFirstSpaceOnly;
		private string	m_CompanyMainTelephoneNumber;
		private string m_CompanyName;
		private string	m_ComputerNetworkName;
		private string	m_Contacts;
		private string	m_ContactAccount;
		private string	m_ConversationIndex;
		private string	m_ConversationTopic;
		private DateTime	m_CreationTime;
		private string	m_CustomerID;
		private string	m_ContactItemData;
		private DateTime	m_DeferredDeliveryTime;
		private bool	m_DeleteAfterSubmit;
		private string	m_Department;
		private bool	m_DownloadPictures;
		private string	m_Email1Address;
		private string	m_Email1AddressDescription;
		private string	m_Email1AddressType;
		private string	m_Email1DisplayName;
		private string	m_Email1EntryID;
		private string	m_Email2Address;
		private string	m_Email2AddressType;
		private string	m_Email2DisplayName;
		private string	m_Email2EntryID;
		private string	m_Email3Address;
		private string	m_Email3AddressType;
		private string	m_Email3DisplayName;
		private string	m_Email3EntryID;
		private string	m_EntryID;
		private DateTime	m_ExpiryTime;
		private DateTime m_TaskStartTime;
		private string	m_FileAs;
		private Int64	m_FileUnderId;
		private string	m_FirstName;
		private Int32	m_Flags;
		private DateTime	m_FlagDueBy;
		private Int32	m_FlagIcon;
		private string	m_FlagRequest;
		private Int32	m_FlagStatus;
		private string	m_FolderPath;
		private string	m_FTPSite;
		private string	m_FullName;
		private string	m_FullNameAndCompany;
		private Int32	m_Gender;
		private string	m_GovernmentIDNumber;
		private bool	m_HasPicture;
		private bool	m_HidePaperClip;
		private string	m_Hobby;
		private string	m_Home2TelephoneNumber;
		private string	m_HomeAddress;
		private string	m_HomeAddressCity;
		private string	m_HomeAddressCountry;
		private string	m_HomeAddressPostalCode;
		private string	m_HomeAddressPostOfficeBox;
		private string	m_HomeAddressState;
		private string	m_HomeAddressStreet;
		private string	m_HomeFaxNumber;
		private string	m_HomeTelephoneNumber;
		private string	m_HTMLBody;
		private string	m_IMAddress;
		private bool	m_IsRecurring;
		private Int32	m_TaskState;
		private Int32	m_Importance;
		private string	m_Initials;
		private Int32	m_InternetCodepage;
		private string	m_InternetFreeBusyAddress;
		private string	m_ISDNNumber;
		private string	m_JobTitle;
		private bool	m_Journal;
		private string	m_Language;
		private string	m_LastFirstAndSuffix;
		private string	m_LastFirstNoSpace;
		private string	m_LastFirstNoSpaceAndSuffix;
		private string	m_LastFirstNoSpaceCompany;
		private string	m_LastFirstSpaceOnly;
		private string	m_LastFirstSpaceOnlyCompany;
		private DateTime	m_LastModificationTime;
		private string	m_LastName;
		private string	m_LastNameAndFirstName;
		private string	m_MailingAddress;
		private string	m_MailingAddressCity;
		private string	m_MailingAddressCountry;
		private string	m_MailingAddressPostalCode;
		private string	m_MailingAddressPostOfficeBox;
		private string	m_MailingAddressState;
		private string	m_MailingAddressStreet;
		private string	m_ManagerName;
		private string	m_MiddleName;
		private string	m_Mileage;
		private string	m_MobileTelephoneNumber;
		private bool	m_Modified;
		private string	m_NetMeetingAlias;
		private string	m_NetMeetingServer;
		private string	m_NickName;
		private bool	m_NoAging;
		private string	m_OfficeLocation;
		private string	m_OrganizationalIDNumber;
		private bool	m_OriginatorDeliveryReportRequested;
		private string	m_OtherAddress;
		private string	m_OtherAddressCity;
		private string	m_OtherAddressCountry;
		private string	m_OtherAddressPostalCode;
		private string	m_OtherAddressPostOfficeBox;
		private string	m_OtherAddressState;
		private string	m_OtherAddressStreet;
		private string	m_OtherFaxNumber;
		private string	m_OtherTelephoneNumber;
		private Int32	m_OutlookInternalVersion;
		private string	m_OutlookVersion;
		private string	m_PagerNumber;
		private string	m_strPath;
		private string	m_PersonalHomePage;
		private string	m_PrimaryTelephoneNumber;
		private string	m_Profession;
		private string	m_RadioTelephoneNumber;
		private bool	m_ReadReceiptRequested;
		private string	m_ReceivedByEntryID;
		private string	m_ReceivedByName;
		private string	m_ReceivedOnBehalfOfEntryID;
		private string	m_ReceivedOnBehalfOfName;
		private DateTime	m_ReceivedDateTime;
		private bool	m_RecipientReassignmentProhibited;
		private string	m_ReferredBy;
		private bool	m_ReminderOverrideDefault;
		private bool	m_ReminderPlaySound;
		private bool	m_ReminderSet;
		private string	m_ReminderSoundFile;
		private DateTime	m_ReminderTime;
		private string	m_ReplyRecipientNames;
		private string	m_RTFBody;
		private string	m_School;
		private Int32	m_SelectedMailingAddress;
		private string	m_SenderEmailAddress;
		private string	m_SenderEmailType;
		private string	m_SenderEntryID;
		private string	m_SenderName;
		private Int32	m_Sensitivity;
		private bool	m_Sent;
		private DateTime	m_SentOn;
		private string	m_SentOnBehalfOfEmailAddress;
		private string	m_SentOnBehalfOfEmailType;
		private string	m_SentOnBehalfOfEntryID;
		private string	m_SentOnBehalfOfName;
		private Int32	m_Size;
		private string	m_Spouse;
		private string	m_Subject;
		private bool	m_Submitted;
		private bool	m_TeamTask;
		private string	m_Suffix;
		private string	m_TelexNumber;
		private string	m_Title;
		private string	m_To;
		private string	m_TTYTDDTelephoneNumber;
		private bool	m_UnRead;
		private string	m_User1;
		private string	m_User2;
		private string	m_User3;
		private string	m_User4;
		private string	m_UserCertificate;
		private string	m_UserDefined;
		private ArrayList	m_UserProperties;
		private string	m_VotingOptions;
		private string	m_VotingResponse;
		private string	m_WebPage;
		private string	m_YomiCompanyName;
		private string	m_YomiFirstName;
		private string	m_YomiLastName;
		private bool	m_ReplyRequested;
		private bool	m_ResponseRequested;
		private Int64	m_ReminderMinutesBeforeStart;
		private Int64	m_TaskMode;
		private string m_Fax2EmailAddress;
		private string m_Fax3EmailAddress;
		private string m_Fax1EmailAddress;
		private string m_Fax2AddrType;
		private string m_Fax3AddrType;
		private string m_Fax1AddrType;
		private string m_Fax2OriginalDisplayName;
		private string m_Fax3OriginalDisplayName;
		private string m_Fax1OriginalDisplayName;
		private string m_ReferredBy2;
		private string m_WorkAddressCountryCode;
		private string m_HomeAddressCountryCode;
		private string m_OtherAddressCountryCode;
		private string m_AddressCountryCode;
		private string m_Location;
		private string m_PreferredByName;
        private Int64 m_ContactCharSet;
        private Int64 m_ConfDefServerIndex;
        private string m_ConfServerNames;
        private byte[] m_CustomFormDiscription;
        private byte[] m_PageDirective;
        private string md5;
        private string sha1;
        private string sha256;
        private string m_Custom1;
        private string m_Custom2;
        private string m_Custom3;
        private string m_Custom4;
        private string m_GoogleTalk;
        private string m_AIM;
        private string m_Yahoo;
        private string m_Skype;
        private string m_QQ;
        private string m_MSN;
        private string m_ICQ;
        private string m_JabberID;
        private string m_IRCNick;
        private string m_Notes;
        private string m_Prodid;
        private string m_Fburl;
        private string m_Kind;
        private string m_Member;
        private string m_Impp;
        private ArrayList m_SocialProfile;
        private string m_SkypeUsername;
        private string m_SkypeCountry;
        private string m_SkypeCity;
        private string m_SkypeMood;
        private Int32 m_SkypeNumberOfBuddies;
        private string m_SkypeProfile;
        private string m_SkypeSex;
        private string m_SkypeAuthcertificate;
        private string m_MsOlDesign;
        private string m_MsPostalAddress;
        private string m_IPhone;
        private string m_MainPhone;
        private string m_TimeZone;
        private DateTime m_REV;
        private string m_Role;
        private string m_UID;
        private string m_PhotoURL;
        private ArrayList m_Addresslist;
        private ArrayList m_URLList;
        private ArrayList m_ContactList;
        private ArrayList m_Emaillist;
        /// <summary>
        /// These hold the numbers exposed as XAssistantNumber, XCompany, XCallBack and XRadio. They
        /// are separate from the AssistantTelephoneNumber, CompanyMainTelephoneNumber,
        /// CallbackTelephoneNumber and RadioTelephoneNumber fields.
        /// </summary>
        private string AssistantNumber, CompanyNumber, CallBackNNumber, RadioNumber;
        string WorkFax;
        private string m_Facebook,m_Gadugadu;
		#endregion

		#region --- Public methods --------------------------------------------------------------
		public ContactID Contact_ID
		{
			get{ return m_ContactID;}
			set{m_ContactID = value;}
		}
		public Int32 _Reserved4
		{
			get{ return m__Reserved4;}
			set{m__Reserved4 = value;}
		}
		/// <summary>
		/// Do not use. A Microsoft Exchange reserved item number.
		/// </summary>
		public Int32 _Reserved5
		{
			get{ return m__Reserved5;}
			set{m__Reserved5 = value;}
		}
		/// <summary>
		/// Specifies whether the message can be delivered to an alternate recipient (True) or not (False).
		/// </summary>
		public bool	AlternateRecipientAllowed
		{
			get{ return m_AlternateRecipientAllowed;}
			set{m_AlternateRecipientAllowed = value;}
		}
		/// <summary>
		/// Returns or sets the anniversary date for the contact.
		/// </summary>
		public DateTime	Anniversary
		{
			get{ return m_Anniversary;}
			set{m_Anniversary = value;}
		}
		public string	PreferredByName
		{
			get{ return m_PreferredByName;}
			set{m_PreferredByName = value;}
		}
		/// <summary>
		/// Returns or sets the contact's assistant's name.
		/// </summary>
		public string	AssistantName
		{
			get{ return m_AssistantName;}
			set{m_AssistantName = value;}
		}
		/// <summary>
		/// Returns or sets the contact's assistant's telephone number.
		/// </summary>
		public string	AssistantTelephoneNumber
		{
			get{ return m_AssistantTelephoneNumber;}
			set{m_AssistantTelephoneNumber = value;}
		}
		/// <summary>
		/// Specifies whether the item has been AutoForwarded.
		/// </summary>
		public bool	AutoForwarded
		{
			get{ return m_AutoForwarded;}
			set{m_AutoForwarded = value;}
		}
		/// <summary>
		/// Returns a semicolon-delimited string containing the display names of the BCC recipients for the message.
		/// </summary>
		public string	BCC
		{
			get{ return m_BCC;}
			set{m_BCC = value;}
		}
		/// <summary>
		/// Returns the full path and file name of the file from which the contact was created, if MAPIFolder is created from Business or Personal Information Exchange (.bin) file format.
		/// </summary>
		public string	sourceFileName
		{
			get{ return m_sourceFileName;}
			set{m_sourceFileName = value;}
		}
		/// <summary>
		/// Gets or sets the contact's billing information.
		/// </summary>
		public string	BillingInformation
		{
			get{ return m_BillingInformation;}
			set{m_BillingInformation = value;}
		}
		/// <summary>
		/// Gets or sets the contact's birthday.
		/// </summary>
		public DateTime	Birthday
		{
			get{ return m_Birthday;}
			set{m_Birthday = value;}
		}
		/// <summary>
		/// Gets or sets the message text.
		/// </summary>
		public string		Body
		{
			get{ return m_Body;}
			set{m_Body = value;}
		}
		/// <summary>
		/// Gets or sets the format of the message body.
		/// 0.  olFormatUnspecified
		/// 1.  olFormatPlain        Body formatted in plain text 
		/// 2.  olFormatHTML         Body formatted in HTML 
		/// 3.  olFormatRichText     Body formatted in rich text format (RTF). 
		/// </summary>
		public Int32	BodyFormat
		{
			get{ return m_BodyFormat;}
			set{m_BodyFormat = value;}
		}
		/// <summary>
		/// Gets or sets the first alternate telephone number for the contact.
		/// </summary>
		public string	Business2TelephoneNumber
		{
			get{ return m_Business2TelephoneNumber;}
			set{m_Business2TelephoneNumber = value;}
		}
		/// <summary>
		/// Gets or sets the street portion of the business address for the contact.
		/// </summary>
		public string	BusinessAddress
		{
			get{ return m_BusinessAddress;}
			set{m_BusinessAddress = value;}
		}
		/// <summary>
		/// Gets or sets the city in which the contact's business is located.
		/// </summary>
		public string	BusinessAddressCity
		{
			get{ return m_BusinessAddressCity;}
			set{m_BusinessAddressCity = value;}
		}
		/// <summary>
		/// Gets or sets the country in which the contact does business.
		/// </summary>
		public string	BusinessAddressCountry
		{
			get{ return m_BusinessAddressCountry;}
			set{m_BusinessAddressCountry = value;}
		}
		/// <summary>
		/// Gets or sets the postal code for the business address for the contact.
		/// </summary>
		public string	BusinessAddressPostalCode
		{
			get{ return m_BusinessAddressPostalCode;}
			set{m_BusinessAddressPostalCode = value;}
		}
		/// <summary>
		/// Gets or sets the post office box number for the contact's business address.
		/// </summary>
		public string	BusinessAddressPostOfficeBox
		{
			get{ return m_BusinessAddressPostOfficeBox;}
			set{m_BusinessAddressPostOfficeBox = value;}
		}
		/// <summary>
		/// Gets or sets the state or province in which the contact's business is located.
		/// </summary>
		public string	BusinessAddressState
		{
			get{ return m_BusinessAddressState;}
			set{m_BusinessAddressState = value;}
		}
		public string	BusinessAddressStreet
		{
			get{ return m_BusinessAddressStreet;}
			set{m_BusinessAddressStreet = value;}
		}
		/// <summary>
		/// Gets or sets the business fax number for the contact.
		/// </summary>
		public string	BusinessFaxNumber
		{
			get{ return m_BusinessFaxNumber;}
			set{m_BusinessFaxNumber = value;}
		}
		/// <summary>
		/// Gets or sets the URL of the contact's business page.
		/// </summary>
		public string	BusinessHomePage
		{
			get{ return m_BusinessHomePage;}
			set{m_BusinessHomePage = value;}
		}
		/// <summary>
		/// Gets or sets the contact's business telephone number.
		/// </summary>
		public string	BusinessTelephoneNumber
		{
			get{ return m_BusinessTelephoneNumber;}
			set{m_BusinessTelephoneNumber = value;}
		}
		/// <summary>
		/// Gets or sets the telephone number that is the primary callback number for the contact
		/// </summary>
		public string	CallbackTelephoneNumber
		{
			get{ return m_CallbackTelephoneNumber;}
			set{m_CallbackTelephoneNumber = value;}
		}
		/// <summary>
		/// Gets or sets the contact's car telephone number.
		/// </summary>
		public string	CarTelephoneNumber
		{
			get{ return m_CarTelephoneNumber;}
			set{m_CarTelephoneNumber = value;}
		}
		/// <summary>
		/// The categories asssigned to the item in an Outlook Mapi store
		/// </summary>
		public string 	Categories
		{
			get{ return m_Categories;}
			set{m_Categories = value;}
		}
		/// <summary>
		/// Returns a semicolon-delimited string containing the display names of the CC recipients for the message.
		/// </summary>
		public string 	CC
		{
			get{ return m_CC;}
			set{m_CC = value;}
		}
		/// <summary>
		/// Returns or sets a comma-delimited list of the names of the contact's children.
		/// </summary>
		public string	Children
		{
			get{ return m_Children;}
			set{m_Children = value;}
		}
		/// <summary>
		/// Returns or sets a comma-delimited list of the contact's companies.
		/// </summary>
		public string	Companies
		{
			get{ return m_Companies;}
			set{m_Companies = value;}
		}
		/// <summary>
		/// Returns the company and file as fields of the contact.
		/// </summary>
		public string 		CompanyAndFullName
		{
			get{ return m_CompanyAndFullName;}
			set{m_CompanyAndFullName = value;}
		}
		/// <summary>
		/// Returns the company and last names separated without a space as a string.
		/// </summary>
		public string	CompanyLastFirstNoSpace
		{
			get{ return m_CompanyLastFirstNoSpace;}
			set{m_CompanyLastFirstNoSpace = value;}
		}
		/// <summary>
		/// Returns the company and last names separated with a space as a string.
		/// </summary>
		public string	CompanyLastFirstSpaceOnly
		{
			get{ return m_CompanyLastFirstSpaceOnly;}
			set{m_CompanyLastFirstSpaceOnly = value;}
		}
		/// <summary>
		/// Gets or sets the contact's company's main telephone number.
		/// </summary>
		public string	CompanyMainTelephoneNumber
		{
			get{ return m_CompanyMainTelephoneNumber;}
			set{m_CompanyMainTelephoneNumber = value;}
		}
		public string 	CompanyName
		{
			get{ return m_CompanyName;}
			set{m_CompanyName = value;}
		}
		/// <summary>
		/// Gets or sets the name of the computer network address for the contact.
		/// </summary>
		public string	ComputerNetworkName
		{
			get{ return m_ComputerNetworkName;}
			set{m_ComputerNetworkName = value;}
		}
		/// <summary>
		/// Gets the full names of the contacts referenced by this distribution list
		/// </summary>
		public string 		Contacts
		{
			get{ return m_Contacts;}
			set{m_Contacts = value;}
		}
		public string 		ContactAccount
		{
			get{ return m_ContactAccount;}
			set{m_ContactAccount = value;}
		}
		/// <summary>
		/// Returns a unique identifier for the parent thread, or conversation, of the contact item.
		/// </summary>
		public string	ConversationIndex
		{
			get{ return m_ConversationIndex;}
			set{m_ConversationIndex = value;}
		}
		/// <summary>
		/// Gets or sets an item's conversation topic
		/// </summary>
		public string 		ConversationTopic
		{
			get{ return m_ConversationTopic;}
			set{m_ConversationTopic = value;}
		}
		/// <summary>
		/// The date and time this mapi object was created
		/// </summary>
		public DateTime	CreationTime
		{
			get{ return m_CreationTime;}
			set{m_CreationTime = value;}
		}
		/// <summary>
		/// Gets or sets a string identifying the item. 
		/// </summary>
		public string	CustomerID
		{
			get{ return m_CustomerID;}
			set{m_CustomerID = value;}
		}
		/// <summary>
		/// Returns item details.
		/// </summary>
		public string	ContactItemData
		{
			get{ return m_ContactItemData;}
			set{m_ContactItemData = value;}
		}
		/// <summary>
		/// Gets the time after which the task needs to be completed.
		/// </summary>
		public DateTime	DeferredDeliveryTime
		{
			get{ return m_DeferredDeliveryTime;}
			set{m_DeferredDeliveryTime = value;}
		}
		/// <summary>
		/// Indicates whether a copy of the sent item should be saved after sending.
		/// </summary>
		public bool 		DeleteAfterSubmit
		{
			get{ return m_DeleteAfterSubmit;}
			set{m_DeleteAfterSubmit = value;}
		}
		/// <summary>
		/// The contact's department.
		/// </summary>
		public string 			Department
		{
			get{ return m_Department;}
			set{m_Department = value;}
		}
		public bool	DownloadPictures
		{
			get{ return m_DownloadPictures;}
			set{m_DownloadPictures = value;}
		}
		public bool	TeamTask
		{
			get{ return m_TeamTask;}
			set{m_TeamTask = value;}
		}
		/// <summary>
		/// Gets or sets the first e-mail address for the contact. (1)
		/// </summary>
		public string		Email1Address
		{
			get{ return m_Email1Address;}
			set{m_Email1Address = value;}
		}
		public string 		Email1AddressDescription
		{
			get{ return m_Email1AddressDescription;}
			set{m_Email1AddressDescription = value;}
		}
		/// <summary>
		/// Gets or sets the first e-mail address type for the contact. (1)
		/// </summary>
		public string 		Email1AddressType
		{
			get{ return m_Email1AddressType;}
			set{m_Email1AddressType = value;}
		}
		public string 		Email1DisplayName
		{
			get{ return m_Email1DisplayName;}
			set{m_Email1DisplayName = value;}
		}
		public string 		Email1EntryID
		{
			get{ return m_Email1EntryID;}
			set{m_Email1EntryID = value;}
		}
		/// <summary>
		/// Gets or sets the second e-mail address for the contact. (2)
		/// </summary>
		public string		Email2Address
		{
			get{ return m_Email2Address;}
			set{m_Email2Address = value;}
		}
		/// <summary>
		/// Gets or sets the second e-mail address type for the contact. (2)
		/// </summary>
		public string 		Email2AddressType
		{
			get{ return m_Email2AddressType;}
			set{m_Email2AddressType = value;}
		}
		public string 		Email2DisplayName
		{
			get{ return m_Email2DisplayName;}
			set{m_Email2DisplayName = value;}
		}
		public string 		Email2EntryID
		{
			get{ return m_Email2EntryID;}
			set{m_Email2EntryID = value;}
		}
		/// <summary>
		/// Gets or sets the third e-mail address for the contact. (3)
		/// </summary>
		public string		Email3Address
		{
			get{ return m_Email3Address;}
			set{m_Email3Address = value;}
		}
		/// <summary>
		/// Gets or sets the third e-mail address type for the contact. (3)
		/// </summary>
		public string 		Email3AddressType
		{
			get{ return m_Email3AddressType;}
			set{m_Email3AddressType = value;}
		}
		public string 		Email3DisplayName
		{
			get{ return m_Email3DisplayName;}
			set{m_Email3DisplayName = value;}
		}
		public string 		Email3EntryID
		{
			get{ return m_Email3EntryID;}
			set{m_Email3EntryID = value;}
		}
		public string 		EntryID
		{
			get{ return m_EntryID;}
			set{m_EntryID = value;}
		}
		/// <summary>
		/// Gets the time at which the unread contact expires (becomes read).
		/// </summary>
		public DateTime	ExpiryTime
		{
			get{ return m_ExpiryTime;}
			set{m_ExpiryTime = value;}
		}
		/// <summary>
		/// Gets or sets how the contact's full name is used for sorting or outlining the item.
		/// </summary>
		public string		FileAs
		{
			get{ return m_FileAs;}
			set{m_FileAs = value;}
		}
		public Int64	FileUnderId
		{
			get{ return m_FileUnderId;}
			set{m_FileUnderId = value;}
		}
		/// <summary>
		/// Gets or sets the contact's first name.
		/// </summary>
		public string		FirstName
		{
			get{ return m_FirstName;}
			set{m_FirstName = value;}
		}
		public DateTime	TaskStartTime
		{
			get{ return m_TaskStartTime;}
			set{m_TaskStartTime = value;}
		}
		public Int32	Flags
		{
			get{ return m_Flags;}
			set{m_Flags = value;}
		}

		/// <summary>
		/// Returns or sets the date by which a follow-up action should have been taken for the contact.
		/// </summary>
		public DateTime 	FlagDueBy
		{
			get{ return m_FlagDueBy;}
			set{m_FlagDueBy = value;}
		}
		public Int32 	FlagIcon
		{
			get{ return m_FlagIcon;}
			set{m_FlagIcon = value;}
		}
		public string 	FlagRequest
		{
			get{ return m_FlagRequest;}
			set{m_FlagRequest = value;}
		}
		public Int32 FlagStatus
		{
			get{ return m_FlagStatus;}
			set{m_FlagStatus = value;}
		}
		/// <summary>
		/// Gets the path to the contact's mapiFolder in the message store.
		/// </summary>
		public string 	FoldePath
		{
			get{ return m_FolderPath;}
			set{m_FolderPath = value;}
		}
		/// <summary>
		/// Gets or sets the URL for the contact's FTP site.
		/// </summary>
		public string		FTPSite
		{
			get{ return m_FTPSite;}
			set{m_FTPSite = value;}
		}
		/// <summary>
		/// Gets or sets the contact's full name.
		/// </summary>
		public string		FullName
		{
			get{ return m_FullName;}
			set{m_FullName = value;}
		}
		/// <summary>
		/// Gets or sets the contact's full name followed by his or her company, job title, and department.
		/// </summary>
		public string 	FullNameAndCompany
		{
			get{ return m_FullNameAndCompany;}
			set{m_FullNameAndCompany = value;}
		}
		/// <summary>
		/// enum olGender
		/// </summary>
		public Int32	Gender
		{
			get{ return m_Gender;}
			set{m_Gender = value;}
		}
		/// <summary>
		/// Gets or sets the contact's government ID number.
		/// </summary>
		public string		GovernmentIDNumber
		{
			get{ return m_GovernmentIDNumber;}
			set{m_GovernmentIDNumber = value;}
		}
		/// <summary>
		/// Returns True if the contact has a picture assigned to it.
		/// </summary>
		public bool	HasPicture
		{
			get{ return m_HasPicture;}
			set{m_HasPicture = value;}
		}
		/// <summary>
		/// Hides the attachment icon of a item that has at least one item attached to it.
		/// </summary>
		public bool	HidePaperClip
		{
			get{ return m_HidePaperClip;}
			set{m_HidePaperClip = value;}
		}
		/// <summary>
		/// Gets or sets the contact's hobby.
		/// </summary>
		public string		Hobby
		{
			get{ return m_Hobby;}
			set{m_Hobby = value;}
		}
		/// <summary>
		/// Returns or sets a string value specifying the second home telephone number for the contact.
		/// </summary>
		public string	Home2TelephoneNumber
		{
			get{ return m_Home2TelephoneNumber;}
			set{m_Home2TelephoneNumber = value;}
		}
		/// <summary>
		/// Returns or sets the street portion of the home address for the contact.
		/// </summary>
		public string	HomeAddress
		{
			get{ return m_HomeAddress;}
			set{m_HomeAddress = value;}
		}
		/// <summary>
		/// Gets or sets the city in which the contact's home is located.
		/// </summary>
		public string	HomeAddressCity
		{
			get{ return m_HomeAddressCity;}
			set{m_HomeAddressCity = value;}
		}
		/// <summary>
		/// Gets or sets the country in which the contact's home is located.
		/// </summary>
		public string	HomeAddressCountry
		{
			get{ return m_HomeAddressCountry;}
			set{m_HomeAddressCountry = value;}
		}
		/// <summary>
		/// Gets or sets the postal code for the home address for the contact.
		/// </summary>
		public string	HomeAddressPostalCode
		{
			get{ return m_HomeAddressPostalCode;}
			set{m_HomeAddressPostalCode = value;}
		}
		/// <summary>
		/// Gets or sets the post office box number for the contact's home address.
		/// </summary>
		public string	HomeAddressPostOfficeBox
		{
			get{ return m_HomeAddressPostOfficeBox;}
			set{m_HomeAddressPostOfficeBox = value;}
		}
		/// <summary>
		/// Gets or sets the state or province in which the contact's home is located.
		/// </summary>
		public string	HomeAddressState
		{
			get{ return m_HomeAddressState;}
			set{m_HomeAddressState = value;}
		}
		public string	HomeAddressStreet
		{
			get{ return m_HomeAddressStreet;}
			set{m_HomeAddressStreet = value;}
		}
		/// <summary>
		/// Gets or sets the contact's personal fax number.
		/// </summary>
		public string		HomeFaxNumber
		{
			get{ return m_HomeFaxNumber;}
			set{m_HomeFaxNumber = value;}
		}
		/// <summary>
		/// Gets or sets the contact's personal telephone number. If the item has the default message class, this property is read-only.
		/// </summary>
		public string		HomeTelephoneNumber
		{
			get{ return m_HomeTelephoneNumber;}
			set{m_HomeTelephoneNumber = value;}
		}
		public string		HTMLBody
		{
			get{ return m_HTMLBody;}
			set{m_HTMLBody = value;}
		}
		/// <summary>
		/// Returns or sets the contact's instant messaging (IM) internet address.
		/// </summary>
		public string	IMAddress
		{
			get{ return m_IMAddress;}
			set{m_IMAddress = value;}
		}
		public string	WORKFAX
		{
			get{ return WorkFax;}
			set{WorkFax = value;}
		}
		public bool 	IsRecurring
		{
			get{ return m_IsRecurring;}
			set{m_IsRecurring = value;}
		}
		/// <summary>
		/// Returns or sets the task status. 
		/// olTaskNotStarted (0) Task hasn't been started yet (default).
		/// olTaskInProgress (1) Task is currently in progress. 
		/// olTaskComplete(2)    Task is complete. 
		/// olTaskWaiting (3)    Waiting on someone else.  
		/// olTaskDeferred (4)   Task is deferred.  
		/// </summary>
		public Int32	TaskState
		{
			get{ return m_TaskState;}
			set{m_TaskState = value;}
		}
		/// <summary>
		/// Gets or sets the Outlook item's importance.
		/// </summary>
		public Int32	Importance
		{
			get{ return m_Importance;}
			set{m_Importance = value;}
		}
		/// <summary>
		/// Gets or sets the contact's initials.
		/// </summary>
		public string		Initials
		{
			get{ return m_Initials;}
			set{m_Initials = value;}
		}
		/// <summary>
		/// Gets or sets the Internet code page under which the item's data should be rendered.
		/// </summary>
		public Int32	InternetCodepage
		{
			get{ return m_InternetCodepage;}
			set{m_InternetCodepage = value;}
		}
		public string		InternetFreeBusyAddress
		{
			get{ return m_InternetFreeBusyAddress;}
			set{m_InternetFreeBusyAddress = value;}
		}
		/// <summary>
		/// Gets or sets an ISDN (Integrated Services Digital Network) number for the contact.
		/// </summary>
		public string		ISDNNumber
		{
			get{ return m_ISDNNumber;}
			set{m_ISDNNumber = value;}
		}
		/// <summary>
		/// Returns or sets the contact's job title.
		/// </summary>
		public string 	JobTitle
		{
			get{ return m_JobTitle;}
			set{m_JobTitle = value;}
		}
		/// <summary>
		/// Returns or sets a value indicating whether a journal entry should be created automatically for the contact.
		/// </summary>
		public bool		Journal
		{
			get{ return m_Journal;}
			set{m_Journal = value;}
		}
		/// <summary>
		/// Gets or sets the primary language for the contact.
		/// </summary>
		public string		Language
		{
			get{ return m_Language;}
			set{m_Language = value;}
		}
		/// <summary>
		/// Gets or sets the last, first name and suffix of the contact.
		/// </summary>
		public string		LastFirstAndSuffix
		{
			get{ return m_LastFirstAndSuffix;}
			set{m_LastFirstAndSuffix = value;}
		}
		/// <summary>
		/// Returns or sets the last and first name of a contact separated without a space.
		/// </summary>
		public string 	LastFirstNoSpace
		{
			get{ return m_LastFirstNoSpace;}
			set{m_LastFirstNoSpace = value;}
		}
		/// <summary>
		/// Gets or sets the last, first name and suffix of the contact separated without a space,
		/// </summary>
		public string	LastFirstNoSpaceAndSuffix
		{
			get{ return m_LastFirstNoSpaceAndSuffix;}
			set{m_LastFirstNoSpaceAndSuffix = value;}
		}
		/// <summary>
		/// Gets or sets the company, last and first name of the contact, separated without a space.
		/// </summary>
		public string		LastFirstNoSpaceCompany
		{
			get{ return m_LastFirstNoSpaceCompany;}
			set{m_LastFirstNoSpaceCompany = value;}
		}
		/// <summary>
		/// Returns or sets the last and first name of a contact separated with a space.
		/// </summary>
		public string 	LastFirstSpaceOnly
		{
			get{ return m_LastFirstSpaceOnly;}
			set{m_LastFirstSpaceOnly = value;}
		}
		/// <summary>
		/// Returns or sets the last and first name of a contact separated with a space and the contact's company.
		/// </summary>
		public string 	LastFirstSpaceOnlyCompany
		{
			get{ return m_LastFirstSpaceOnlyCompany;}
			set{m_LastFirstSpaceOnlyCompany = value;}
		}
		/// <summary>
		/// Gets the date and time when the contact was last modified.
		/// </summary>
		public DateTime	LastModificationTime
		{
			get{ return m_LastModificationTime;}
			set{m_LastModificationTime = value;}
		}
		/// <summary>
		/// Gets or sets the contact's last name.
		/// </summary>
		public string		LastName
		{
			get{ return m_LastName;}
			set{m_LastName = value;}
		}
		/// <summary>
		/// Gets or sets the last name and first name of the contact separated with a space
		/// </summary>
		public string		LastNameAndFirstName
		{
			get{ return m_LastNameAndFirstName;}
			set{m_LastNameAndFirstName = value;}
		}
		/// <summary>
		/// Gets or sets the street portion of the alternate address for the contact.
		/// </summary>
		public string		MailingAddress
		{
			get{ return m_MailingAddress;}
			set{m_MailingAddress = value;}
		}
		/// <summary>
		/// Gets or sets the city in which the contact's mailing address is located.
		/// </summary>
		public string		MailingAddressCity
		{
			get{ return m_MailingAddressCity;}
			set{m_MailingAddressCity = value;}
		}
		/// <summary>
		/// Gets or sets the country in which the contact's mailing address is located.
		/// </summary>
		public string		MailingAddressCountry
		{
			get{ return m_MailingAddressCountry;}
			set{m_MailingAddressCountry = value;}
		}
		/// <summary>
		/// Gets or sets the contact's alternate postal code.
		/// </summary>
		public string		MailingAddressPostalCode
		{
			get{ return m_MailingAddressPostalCode;}
			set{m_MailingAddressPostalCode = value;}
		}
		/// <summary>
		/// Gets or sets the post office box number for the contact's alternate address.
		/// </summary>
		public string		MailingAddressPostOfficeBox
		{
			get{ return m_MailingAddressPostOfficeBox;}
			set{m_MailingAddressPostOfficeBox = value;}
		}
		/// <summary>
		/// Gets or sets the state or province in which the contact's alternate address is located.
		/// </summary>
		public string	MailingAddressState
		{
			get{ return m_MailingAddressState;}
			set{m_MailingAddressState = value;}
		}
		public string	MailingAddressStreet
		{
			get{ return m_MailingAddressStreet;}
			set{m_MailingAddressStreet = value;}
		}
		/// <summary>
		/// Gets or sets the name of the contact's manager.
		/// </summary>
		public string		ManagerName
		{
			get{ return m_ManagerName;}
			set{m_ManagerName = value;}
		}
		/// <summary>
		/// Reads and writes m_IPMClass, which is declared in the base class, so this contact has no
		/// separate copy of its message class.
		/// </summary>
		public string MessageClass
		{
			get{ return m_IPMClass;}
			set{m_IPMClass = value;}
		}
		/// <summary>
		/// Gets or sets the contact's middle name.
		/// </summary>
		public string 	MiddleName
		{
			get{ return m_MiddleName;}
			set{m_MiddleName = value;}
		}
		/// <summary>
		/// Gets or sets the mileage for contact.
		/// </summary>
		public string		Mileage
		{
			get{ return m_Mileage;}
			set{m_Mileage = value;}
		}
		/// <summary>
		/// Gets or sets the contact's mobile or cellular telephone number.
		/// </summary>
		public string		MobileTelephoneNumber
		{
			get{ return m_MobileTelephoneNumber;}
			set{m_MobileTelephoneNumber = value;}
		}
		/// <summary>
		/// Indicates that the Outlook item has been modified since it was opened.
		/// </summary>
		public bool		Modified
		{
			get{ return m_Modified;}
			set{m_Modified = value;}
		}
		public string		NetMeetingAlias
		{
			get{ return m_NetMeetingAlias;}
			set{m_NetMeetingAlias = value;}
		}
		public string		NetMeetingServer
		{
			get{ return m_NetMeetingServer;}
			set{m_NetMeetingServer = value;}
		}
		/// <summary>
		/// Gets or sets the contact's nickname.
		/// </summary>
		public string		NickName
		{
			get{ return m_NickName;}
			set{m_NickName = value;}
		}
		/// <summary>
		/// Returns or sets a value indicating whether the contact should be exempted from the aging process (True).
		/// </summary>
		public bool		NoAging
		{
			get{ return m_NoAging;}
			set{m_NoAging = value;}
		}
		/// <summary>
		/// Gets or sets the location of the contact's office.
		/// </summary>
		public string		OfficeLocation
		{
			get{ return m_OfficeLocation;}
			set{m_OfficeLocation = value;}
		}
		public string 		OrganizationalIDNumber
		{
			get{ return m_OrganizationalIDNumber;}
			set{m_OrganizationalIDNumber = value;}
		}
		/// <summary>
		/// Returns or sets a value indicating whether the sender wants a delivery receipt notification (False).
		/// </summary>
		public bool		OriginatorDeliveryReportRequested
		{
			get{ return m_OriginatorDeliveryReportRequested;}
			set{m_OriginatorDeliveryReportRequested = value;}
		}
		/// <summary>
		/// Gets or sets the street portion of the other address for the contact.
		/// </summary>
		public string		OtherAddress
		{
			get{ return m_OtherAddress;}
			set{m_OtherAddress = value;}
		}
		/// <summary>
		/// Gets or sets the city in which the contact's other address is located.
		/// </summary>
		public string		OtherAddressCity
		{
			get{ return m_OtherAddressCity;}
			set{m_OtherAddressCity = value;}
		}
		/// <summary>
		/// Gets or sets the country in which the contact's other address is located.
		/// </summary>
		public string		OtherAddressCountry
		{
			get{ return m_OtherAddressCountry;}
			set{m_OtherAddressCountry = value;}
		}
		/// <summary>
		/// Gets or sets the contact's other postal code.
		/// </summary>
		public string		OtherAddressPostalCode
		{
			get{ return m_OtherAddressPostalCode;}
			set{m_OtherAddressPostalCode = value;}
		}
		/// <summary>
		/// Gets or sets the post office box number for the contact's other address.
		/// </summary>
		public string		OtherAddressPostOfficeBox
		{
			get{ return m_OtherAddressPostOfficeBox;}
			set{m_OtherAddressPostOfficeBox = value;}
		}
		/// <summary>
		/// Gets or sets the state or province in which the contact's other address is located.
		/// </summary>
		public string	OtherAddressState
		{
			get{ return m_OtherAddressState;}
			set{m_OtherAddressState = value;}
		}
		public string	OtherAddressStreet
		{
			get{ return m_OtherAddressStreet;}
			set{m_OtherAddressStreet = value;}
		}
		/// <summary>
		/// Gets or sets the contact's other fax number.
		/// </summary>
		public string		OtherFaxNumber
		{
			get{ return m_OtherFaxNumber;}
			set{m_OtherFaxNumber = value;}
		}
		/// <summary>
		/// Gets or sets the contact's other telephone.
		/// </summary>
		public string		OtherTelephoneNumber
		{
			get{ return m_OtherTelephoneNumber;}
			set{m_OtherTelephoneNumber = value;}
		}
		public Int32	OutlookInternalVersion
		{
			get{ return m_OutlookInternalVersion;}
			set{m_OutlookInternalVersion = value;}
		}
		public string 		OutlookVersion
		{
			get{ return m_OutlookVersion;}
			set{m_OutlookVersion = value;}
		}
		/// <summary>
		/// Gets or sets the contact's pager number.
		/// </summary>
		public string		PagerNumber
		{
			get{ return m_PagerNumber;}
			set{m_PagerNumber = value;}
		}
		/// <summary>
		/// Full path and file name to the vcard file the Outlook extracted this contact from.
		/// </summary>
		public string		VCardPath
		{
			get{ return m_strPath;}
			set{m_strPath = value;}
		}
		/// <summary>
		/// Gets or sets the URL of the contact's home page.
		/// </summary>
		public string		PersonalHomePage
		{
			get{ return m_PersonalHomePage;}
			set{m_PersonalHomePage = value;}
		}
		/// <summary>
		/// Gets or sets the contact's primary telephone number.
		/// </summary>
		public string		PrimaryTelephoneNumber
		{
			get{ return m_PrimaryTelephoneNumber;}
			set{m_PrimaryTelephoneNumber = value;}
		}
		/// <summary>
		/// Gets or sets the contact's profession.
		/// </summary>
		public string		Profession
		{
			get{ return m_Profession;}
			set{m_Profession = value;}
		}
		/// <summary>
		/// Gets or sets the contacts's radio telephone number.
		/// </summary>
		public string		RadioTelephoneNumber
		{
			get{ return m_RadioTelephoneNumber;}
			set{m_RadioTelephoneNumber = value;}
		}
		/// <summary>
		/// Returns or sets a value indicating whether the sender wants a read receipt (True).
		/// </summary>
		public bool		ReadReceiptRequested
		{
			get{ return m_ReadReceiptRequested;}
			set{m_ReadReceiptRequested = value;}
		}
		/// <summary>
		/// Returns the account ID of the intended recipient for the delegate.
		/// </summary>
		public string		ReceivedByEntryID
		{
			get{ return m_ReceivedByEntryID;}
			set{m_ReceivedByEntryID = value;}
		}
		/// <summary>
		/// Returns the display name of the intended recipient when a delegate receives a mail message for a principal, whether the delegate was granted send-on-behalf-of permissions or full-delegate permissions. Read-only.
		/// </summary>
		public string		ReceivedByName
		{
			get{ return m_ReceivedByName;}
			set{m_ReceivedByName = value;}
		}
		/// <summary>
		/// Gets the entry ID of the person who was delegated the task.
		/// </summary>
		public string		ReceivedOnBehalfOfEntryID
		{
			get{ return m_ReceivedOnBehalfOfEntryID;}
			set{m_ReceivedOnBehalfOfEntryID = value;}
		}
		/// <summary>
		/// Indicates whether an #ct item is correctly pointing to a delegate. 
		/// </summary>
		public string		ReceivedOnBehalfOfName
		{
			get{ return m_ReceivedOnBehalfOfName;}
			set{m_ReceivedOnBehalfOfName = value;}
		}
		/// <summary>
		/// Gets the date and time an item was delivered to its recipient's mailbox. 
		/// </summary>
		public DateTime	ReceivedTime
		{
			get{ return m_ReceivedDateTime;}
			set{m_ReceivedDateTime = value;}
		}
		/// <summary>
		/// Specifies whether the message recipients are allowed to reassign the Outlook item (False).
		/// </summary>
		public bool	RecipientReassignmentProhibited
		{
			get{ return m_RecipientReassignmentProhibited;}
			set{m_RecipientReassignmentProhibited = value;}
		}
		/// <summary>
		/// Gets or sets the name of the person who referred the contact.
		/// </summary>
		public string		ReferredBy
		{
			get{ return m_ReferredBy;}
			set{m_ReferredBy = value;}
		}
		public bool		ReminderOverrideDefault
		{
			get{ return m_ReminderOverrideDefault;}
			set{m_ReminderOverrideDefault = value;}
		}
		/// <summary>
		/// Indicates whether the reminder for the task should play a sound when the task reminder is displayed. 
		/// Read/write Boolean.
		/// </summary>
		public bool		ReminderPlaySound
		{
			get{ return m_ReminderPlaySound;}
			set{m_ReminderPlaySound = value;}
		}
		/// <summary>
		/// Returns or sets a Boolean value indicating whether a reminder should be displayed for the contact.
		/// </summary>
		public bool		ReminderSet
		{
			get{ return m_ReminderSet;}
			set{m_ReminderSet = value;}
		}
		/// <summary>
		/// Retrieves or sets the sound file associated with the reminder.
		/// </summary>
		public string		ReminderSoundFile
		{
			get{ return m_ReminderSoundFile;}
			set{m_ReminderSoundFile = value;}
		}
		/// <summary>
		/// Gets or sets the time at which a reminder should be displayed for the contact.
		/// </summary>
		public DateTime	ReminderTime
		{
			get{ return m_ReminderTime;}
			set{m_ReminderTime = value;}
		}
		/// <summary>
		/// Returns a semicolon-delimited list of display names for all the intended recipients of a reply to a Outlook item.
		/// </summary>
		public string	ReplyRecipientNames
		{
			get{ return m_ReplyRecipientNames;}
			set{m_ReplyRecipientNames = value;}
		}
		/// <summary>
		/// Gets or sets the message text of this contactItem.
		/// </summary>
		public string		RTFBody
		{
			get{ return m_RTFBody;}
			set{m_RTFBody = value;}
		}
		/// <summary>
		/// Gets or sets the name of the school that the contact attends.
		/// </summary>
		public string		School
		{
			get{ return m_School;}
			set{m_School = value;}
		}
		/// <summary>
		/// Returns a selected mailing address for the contact.
		/// </summary>
		public Int32	SelectedMailingAddress
		{
			get{ return m_SelectedMailingAddress;}
			set{m_SelectedMailingAddress = value;}
		}
		public Int64	ReminderMinutesBeforeStart
		{
			get{ return m_ReminderMinutesBeforeStart;}
			set{m_ReminderMinutesBeforeStart = value;}
		}
		public Int64	TaskMode
		{
			get{ return m_TaskMode;}
			set{m_TaskMode = value;}
		}
		public string		SenderEmailAddress
		{
			get{ return m_SenderEmailAddress;}
			set{m_SenderEmailAddress = value;}
		}
		public string		SenderEmailType
		{
			get{ return m_SenderEmailType;}
			set{m_SenderEmailType = value;}
		}
		public string		SenderEntryID
		{
			get{ return m_SenderEntryID;}
			set{m_SenderEntryID = value;}
		}
		/// <summary>
		/// Gets the display name of the sender of the contact.
		/// </summary>
		public string		SenderName
		{
			get{ return m_SenderName;}
			set{m_SenderName = value;}
		}
		/// <summary>
		/// Indicates the sensitivity of the customer item.
		/// </summary>
		public Int32 	Sensitivity
		{
			get{ return m_Sensitivity;}
			set{m_Sensitivity = value;}
		}
		public bool 		Sent
		{
			get{ return m_Sent;}
			set{m_Sent = value;}
		}
		/// <summary>
		/// Returns when the item seen sent.
		/// </summary>
		public DateTime	SentOn
		{
			get{ return m_SentOn;}
			set{m_SentOn = value;}
		}
		public string	SentOnBehalfOfEmailAddress
		{
			get{ return m_SentOnBehalfOfEmailAddress;}
			set{m_SentOnBehalfOfEmailAddress = value;}
		}
		public string	SentOnBehalfOfEmailType
		{
			get{ return m_SentOnBehalfOfEmailType;}
			set{m_SentOnBehalfOfEmailType = value;}
		}
		public string	SentOnBehalfOfEntryID
		{
			get{ return m_SentOnBehalfOfEntryID;}
			set{m_SentOnBehalfOfEntryID = value;}
		}
		public string	SentOnBehalfOfName
		{
			get{ return m_SentOnBehalfOfName;}
			set{m_SentOnBehalfOfName = value;}
		}
		/// <summary>
		/// Returns the size in bytes of a Outlook item.
		/// </summary>
		public Int32	Size
		{
			get{ return m_Size;}
			set{m_Size = value;}
		}
		/// <summary>
		/// Gets or sets the contact's spouse.
		/// </summary>
		public string		Spouse
		{
			get{ return m_Spouse;}
			set{m_Spouse = value;}
		}
		/// <summary>
		/// Gets or sets the text in the subject header field for this item.
		/// </summary>
		public string		Subject
		{
			get{ return m_Subject;}
			set{m_Subject = value;}
		}
		/// <summary>
		/// Indicates whether the Outlook item has been submitted.
		/// </summary>
		public bool 		Submitted
		{
			get{ return m_Submitted;}
			set{m_Submitted = value;}
		}
		/// <summary>
		/// Gets or sets the contact's suffix.
		/// </summary>
		public string		Suffix
		{
			get{ return m_Suffix;}
			set{m_Suffix = value;}
		}
		/// <summary>
		/// Gets or sets the contact's telex number.
		/// </summary>
		public string		TelexNumber
		{
			get{ return m_TelexNumber;}
			set{m_TelexNumber = value;}
		}
		/// <summary>
		/// Gets or sets the contact's title.
		/// </summary>
		public string		Title
		{
			get{ return m_Title;}
			set{m_Title = value;}
		}
		/// <summary>
		/// Returns a semicolon-delimited string containing the display names of the primary recipients for the message.
		/// </summary>
		public string 	To
		{
			get{ return m_To;}
			set{m_To = value;}
		}
		/// <summary>
		/// Gets or sets the contact's TTY/TDD (Telecommunications Device for the Deaf) telephone number.
		/// </summary>
		public string		TTYTDDTelephoneNumber
		{
			get{ return m_TTYTDDTelephoneNumber;}
			set{m_TTYTDDTelephoneNumber = value;}
		}
		/// <summary>
		/// Indicates whether the Outlook item is marked as having been read. 
		/// </summary>
		public bool		UnRead
		{
			get{ return m_UnRead;}
			set{m_UnRead = value;}
		}
		/// <summary>
		/// Gets the user-defined field 1 for the contact.
		/// </summary>
		public string		User1
		{
			get{ return m_User1;}
			set{m_User1 = value;}
		}
		/// <summary>
		/// Gets the user-defined field 2 for the contact.
		/// </summary>
		public string		User2
		{
			get{ return m_User2;}
			set{m_User2 = value;}
		}
		/// <summary>
		/// Gets the user-defined field 3 for the contact.
		/// </summary>
		public string		User3
		{
			get{ return m_User3;}
			set{m_User3 = value;}
		}
		/// <summary>
		/// Gets the user-defined field 4 for the contact.
		/// </summary>
		public string		User4
		{
			get{ return m_User4;}
			set{m_User4 = value;}
		}
		public string		UserCertificate
		{
			get{ return m_UserCertificate;}
			set{m_UserCertificate = value;}
		}
		/// <summary>
		/// Gets or sets the contact's optional user-defined text.
		/// </summary>
		public string		UserDefined
		{
			get{ return m_UserDefined;}
			set{m_UserDefined = value;}
		}
		/// <summary>
		/// Gets a list of user-defined properties for the contact
		/// </summary>
		public ArrayList	UserProperties
		{
			get{ return m_UserProperties;}
			set{m_UserProperties = value;}
		}
		/// <summary>
		/// Gets or sets a semicolon-delimited set of button names to be displayed for the item as custom voting buttons. 
		/// </summary>
		public string		VotingOptions
		{
			get{ return m_VotingOptions;}
			set{m_VotingOptions = value;}
		}
		/// <summary>
		/// Gets or sets the first selected voting option. 
		/// </summary>
		public string		VotingResponse
		{
			get{ return m_VotingResponse;}
			set{m_VotingResponse = value;}
		}
		/// <summary>
		/// Gets or sets the URL for the contact's Web page.
		/// </summary>
		public string		WebPage
		{
			get{ return m_WebPage;}
			set{m_WebPage = value;}
		}
		/// <summary>
		/// Gets or sets the contact's company name phonetically written.
		/// </summary>
		public string		YomiCompanyName
		{
			get{ return m_YomiCompanyName;}
			set{m_YomiCompanyName = value;}
		}
		/// <summary>
		/// Gets or sets the contact's first name phonetically written.
		/// </summary>
		public string		YomiFirstName
		{
			get{ return m_YomiFirstName;}
			set{m_YomiFirstName = value;}
		}
		/// <summary>
		/// Gets or sets the contact's last name phonetically written.
		/// </summary>
		public string		YomiLastName
		{
			get{ return m_YomiLastName;}
			set{m_YomiLastName = value;}
		}
		public bool		ReplyRequested
		{
			get{ return m_ReplyRequested;}
			set{m_ReplyRequested = value;}
		}
		public bool		ResponseRequested
		{
			get{ return m_ResponseRequested;}
			set{m_ResponseRequested = value;}
		}
		public string Fax2EmailAddress
		{
			get{ return m_Fax2EmailAddress;}
			set{m_Fax2EmailAddress = value;}
		}
		public string Fax3EmailAddress
		{
			get{ return m_Fax3EmailAddress;}
			set{m_Fax3EmailAddress = value;}
		}
		public string Fax1EmailAddress
		{
			get{ return m_Fax1EmailAddress;}
			set{m_Fax1EmailAddress = value;}
		}
		public string Fax2AddrType
		{
			get{ return m_Fax2AddrType;}
			set{m_Fax2AddrType = value;}
		}
		public string Fax3AddrType
		{
			get{ return m_Fax3AddrType;}
			set{m_Fax3AddrType = value;}
		}
		public string Fax1AddrType
		{
			get{ return m_Fax1AddrType;}
			set{m_Fax1AddrType = value;}
		}
		public string Fax2OriginalDisplayName
		{
			get{ return m_Fax2OriginalDisplayName;}
			set{m_Fax2OriginalDisplayName = value;}
		}
		public string Fax3OriginalDisplayName
		{
			get{ return m_Fax3OriginalDisplayName;}
			set{m_Fax3OriginalDisplayName = value;}
		}
		public string Fax1OriginalDisplayName
		{
			get{ return m_Fax1OriginalDisplayName;}
			set{m_Fax1OriginalDisplayName = value;}
		}
		public string ReferredBy2
		{
			get{ return m_ReferredBy2;}
			set{m_ReferredBy2 = value;}
		}
		public string WorkAddressCountryCode
		{
			get{ return m_WorkAddressCountryCode;}
			set{m_WorkAddressCountryCode = value;}
		}
		public string HomeAddressCountryCode
		{
			get{ return m_HomeAddressCountryCode;}
			set{m_HomeAddressCountryCode = value;}
		}
		public string OtherAddressCountryCode
		{
			get{ return m_OtherAddressCountryCode;}
			set{m_OtherAddressCountryCode = value;}
		}
		public string AddressCountryCode
		{
			get{ return m_AddressCountryCode;}
			set{m_AddressCountryCode = value;}
		}
		public string Location
		{
			get{ return m_Location;}
			set{m_Location = value;}
		}
		public Int64 ContactCharSet
		{
			get{ return m_ContactCharSet;}
			set{m_ContactCharSet = value;}
		}
		public Int64 ConfDefServerIndex
		{
			get{ return m_ConfDefServerIndex;}
			set{m_ConfDefServerIndex = value;}
		}
		public string ConfServerNames
		{
			get{ return m_ConfServerNames;}
			set{m_ConfServerNames = value;}
		}
		public byte[] CustomFormDiscription
		{
			get{ return m_CustomFormDiscription;}
			set{m_CustomFormDiscription = value;}
		}
		public byte[] PageDirective
		{
			get{ return m_PageDirective;}
			set{m_PageDirective = value;}
		}
		public string MD5
		{
			get{ return md5;}
			set{md5 = value;}
		}
		public string SHA1
		{
			get{ return sha1;}
			set{sha1 = value;}
		}
		public string SHA256
		{
			get{ return sha256;}
			set{sha256 = value;}
		}
		public string Custom1
		{
			get{ return m_Custom1;}
			set{m_Custom1 = value;}
		}
		public string Custom2
		{
			get{ return m_Custom2;}
			set{m_Custom2 = value;}
		}
		public string Custom3
		{
			get{ return m_Custom3;}
			set{m_Custom3 = value;}
		}
		public string Custom4
		{
			get{ return m_Custom4;}
			set{m_Custom4 = value;}
		}
		public string GoogleTalk
		{
			get{ return m_GoogleTalk;}
			set{m_GoogleTalk = value;}
		}
		public string AIM
		{
			get{ return m_AIM;}
			set{m_AIM = value;}
		}
		public string Yahoo
		{
			get{ return m_Yahoo;}
			set{m_Yahoo = value;}
		}
		public string Skype
		{
			get{ return m_Skype;}
			set{m_Skype = value;}
		}
		public string QQ
		{
			get{ return m_QQ;}
			set{m_QQ = value;}
		}
		public string MSN
		{
			get{ return m_MSN;}
			set{m_MSN = value;}
		}
		public string ICQ
		{
			get{ return m_ICQ;}
			set{m_ICQ = value;}
		}
		public string JabberID
		{
			get{ return m_JabberID;}
			set{m_JabberID = value;}
		}
		public string FaceBook
		{
			get{ return m_Facebook;}
			set{m_Facebook = value;}
		}
		public string GaduGadu
		{
			get{ return m_Gadugadu;}
			set{m_Gadugadu = value;}
		}
		public string IRCNick
		{
			get{ return m_IRCNick;}
			set{m_IRCNick = value;}
		}
		public string Notes
		{
			get{ return m_Notes;}
			set{m_Notes = value;}
		}
		public string XFBURL
		{
			get{ return m_Fburl;}
			set{m_Fburl = value;}
		}
		public string XKIND
		{
			get{ return m_Kind;}
			set{m_Kind = value;}
		}
		public string XMEMBER
		{
			get{ return m_Member;}
			set{m_Member = value;}
		}
		public DateTime XREV
		{
			get{ return m_REV;}
			set{m_REV = value;}
		}
		public string XTimeZone
		{
			get{ return m_TimeZone;}
			set{m_TimeZone = value;}
		}
		public string XROLE
		{
			get{ return m_Role;}
			set{m_Role = value;}
		}
		public string XPRODID
		{
			get{ return m_Prodid;}
			set{m_Prodid = value;}
		}
		public string XSKYPE_AUTHCERTIFICATE
		{
			get{ return m_SkypeAuthcertificate;}
			set{m_SkypeAuthcertificate = value;}
		}
		public string XSKYPE_CITY
		{
			get{ return m_SkypeCity;}
			set{m_SkypeCity = value;}
		}
		public string XSKYPE_COUNTRY
		{
			get{ return m_SkypeCountry;}
			set{m_SkypeCountry = value;}
		}
		public string XSKYPE_MOOD
		{
			get{ return m_SkypeMood;}
			set{m_SkypeMood = value;}
		}
		/// <summary>
		/// Exposed as int over an Int32 field, while the other counters here use Int64.
		/// </summary>
		public int XSKYPE_NUMBER_OF_BUDDIES
		{
			get{ return m_SkypeNumberOfBuddies;}
			set{m_SkypeNumberOfBuddies = value;}
		}
		public string XSKYPE_PROFILE
		{
			get{ return m_SkypeProfile;}
			set{m_SkypeProfile = value;}
		}
		public string XSKYPE_SEX
		{
			get{ return m_SkypeSex;}
			set{m_SkypeSex = value;}
		}
		public string XSKYPE_USERNAME
		{
			get{ return m_SkypeUsername;}
			set{m_SkypeUsername = value;}
		}
		public string XIMPP
		{
			get{ return m_Impp;}
			set{m_Impp = value;}
		}
		public ArrayList XSOCIALPROFILE
		{
			get{ return m_SocialProfile;}
			set{m_SocialProfile = value;}
		}
		public string XIPhone
		{
			get{ return m_IPhone;}
			set{m_IPhone = value;}
		}
		public string XMainPhone
		{
			get{ return m_MainPhone;}
			set{m_MainPhone = value;}
		}
		public string XMS_OL_DESIGN
		{
			get{ return m_MsOlDesign;}
			set{m_MsOlDesign = value;}
		}
		public string XMS_OL_DEFAULT_POSTAL_ADDRESS
		{
			get{ return m_MsPostalAddress;}
			set{m_MsPostalAddress = value;}
		}
		public string UID
		{
			get{ return m_UID;}
			set{m_UID = value;}
		}
		public string PHOTOURL
		{
			get{ return m_PhotoURL;}
			set{m_PhotoURL = value;}
		}
		public string XAssistantNumber
		{
			get{ return AssistantNumber;}
			set{AssistantNumber = value;}
		}
		public string XCompany
		{
			get{ return CompanyNumber;}
			set{CompanyNumber = value;}
		}
		public string XCallBack
		{
			get{ return CallBackNNumber;}
			set{CallBackNNumber = value;}
		}
		public string XRadio
		{
			get{ return RadioNumber;}
			set{RadioNumber = value;}
		}
		public ArrayList AdresssList
		{
			get{ return m_Addresslist;} 
			set{m_Addresslist = value;}
		}
		public ArrayList URLList
		{
			get{ return m_URLList;}
			set{m_URLList = value;}
		}
		public ArrayList ContactList
		{
			get{ return m_ContactList;}
			set{m_ContactList = value;}
		}
		public ArrayList EmailList
		{
			get{ return m_Emaillist;}
			set{m_Emaillist = value;}
		}
		#endregion
		#region --- Public overrides -------------------------------------------------------------
		/// <summary>
		/// Copies every contact field from another ContactItem into this one, overwriting this
		/// instance's values. It returns false only when source is null, because a null reference
		/// passes the cast. A non-null source of another type makes the cast throw
		/// InvalidCastException, which the catch block rethrows.
		/// </summary>
		public override bool Clone(object source)
		{
			try
			{
				// The cast runs before the null check, so the null test below sees only a null
				// reference or a real ContactItem.
				ContactItem objContact = (ContactItem)source;
				if(objContact == null)
               return false;
				this.m_ContactID = objContact.Contact_ID;
				this.m__Reserved4 = objContact.m__Reserved4;
				this.m__Reserved5 = objContact.m__Reserved5;
				this.m_AlternateRecipientAllowed = objContact.AlternateRecipientAllowed;
				this.m_Anniversary = objContact.Anniversary;
				this.m_AssistantName = objContact.AssistantName;
				this.m_AssistantTelephoneNumber = objContact.AssistantTelephoneNumber;
				// The IPM class type and attachments live in the base class, so they are copied
				// here alongside the contact fields.
				this.m_objIPMClassType= objContact.m_objIPMClassType;
				// When the source has no attachment list, this instance keeps its own list rather
				// than taking null.
				if(objContact.m_Attachments!=null)
					this.m_Attachments = (ArrayList)objContact.m_Attachments.Clone();
				this.m_AutoForwarded = objContact.AutoForwarded;
				this.m_BCC = objContact.BCC;
				this.m_sourceFileName=objContact.m_sourceFileName;
				this.m_BillingInformation = objContact.BillingInformation;
				this.m_Birthday = objContact.Birthday;
				this.m_Body = objContact.Body;
				this.m_BodyFormat = objContact.BodyFormat;
				this.m_Business2TelephoneNumber = objContact.Business2TelephoneNumber;
				this.m_BusinessAddress = objContact.BusinessAddress;
				this.m_BusinessAddressCity = objContact.BusinessAddressCity;
				this.m_BusinessAddressCountry = objContact.BusinessAddressCountry;
				this.m_BusinessAddressPostalCode = objContact.BusinessAddressPostalCode;
				this.m_BusinessAddressPostOfficeBox = objContact.BusinessAddressPostOfficeBox;
				this.m_BusinessAddressState = objContact.BusinessAddressState;
				this.m_BusinessAddressStreet = objContact.BusinessAddressStreet;
				this.m_BusinessFaxNumber = objContact.BusinessFaxNumber;
				this.m_BusinessHomePage = objContact.BusinessHomePage;
				this.m_BusinessTelephoneNumber = objContact.BusinessTelephoneNumber;
				this.m_CallbackTelephoneNumber = objContact.CallbackTelephoneNumber;
				this.m_CarTelephoneNumber = objContact.CarTelephoneNumber;
				this.m_Categories = objContact.Categories;
				this.m_CC = objContact.CC;
				this.m_Children = objContact.Children;
				this.m_Companies = objContact.Companies;
				this.m_CompanyAndFullName = objContact.CompanyAndFullName;
				this.m_CompanyLastFirstNoSpace = objContact.CompanyLastFirstNoSpace;
				this.m_CompanyLastFirstSpaceOnly = objContact.CompanyLastFirstSpaceOnly;
				this.m_CompanyMainTelephoneNumber = objContact.CompanyMainTelephoneNumber;
				this.m_CompanyName = objContact.CompanyName;
				this.m_ComputerNetworkName = objContact.ComputerNetworkName;
				this.m_Contacts = objContact.m_Contacts;
				this.m_ContactAccount = objContact.ContactAccount;
				this.m_ConversationIndex = objContact.ConversationIndex;
				this.m_ConversationTopic = objContact.ConversationTopic;
				this.m_CreationTime = objContact.CreationTime;
				this.m_CustomerID = objContact.CustomerID;
				this.m_ContactItemData = objContact.m_ContactItemData;
				this.m_DeferredDeliveryTime = objContact.DeferredDeliveryTime;
				this.m_DeleteAfterSubmit = objContact.DeleteAfterSubmit;
				this.m_Department = objContact.Department;
				this.m_DownloadPictures = objContact.DownloadPictures;
				this.m_Email1Address = objContact.Email1Address;
				this.m_Email1AddressDescription = objContact.m_Email1AddressDescription;
				this.m_Email1AddressType = objContact.Email1AddressType;
				this.m_Email1DisplayName = objContact.Email1DisplayName;
				this.m_Email1EntryID = objContact.Email1EntryID;
				this.m_Email2Address = objContact.Email2Address;
				this.m_Email2AddressType = objContact.Email2AddressType;
				this.m_Email2DisplayName = objContact.Email2DisplayName;
				this.m_Email2EntryID = objContact.Email2EntryID;
				this.m_Email3Address = objContact.Email3Address;
				this.m_Email3AddressType = objContact.Email3AddressType;
				this.m_Email3DisplayName = objContact.Email3DisplayName;
				this.m_Email3EntryID = objContact.Email3EntryID;
				this.m_EntryID = objContact.EntryID;
				this.m_ExpiryTime = objContact.ExpiryTime;
				this.m_FileAs = objContact.FileAs;
				this.m_FileUnderId = objContact.FileUnderId;
				this.m_FirstName = objContact.FirstName;
				this.m_Flags = objContact.Flags;
				this.m_FlagDueBy = objContact.FlagDueBy;
				this.m_FlagIcon = objContact.FlagIcon;
				this.m_FlagRequest = objContact.FlagRequest;
				this.m_FlagStatus = objContact.FlagStatus;
				// The property is spelled FoldePath, but it returns m_FolderPath.
				this.m_FolderPath = objContact.FoldePath;
				this.m_FTPSite = objContact.FTPSite;
				this.m_FullName = objContact.FullName;
				this.m_FullNameAndCompany = objContact.FullNameAndCompany;
				this.m_Gender = objContact.Gender;
				this.m_GovernmentIDNumber = objContact.GovernmentIDNumber;
				this.m_HasPicture = objContact.HasPicture;
				this.m_HidePaperClip = objContact.HidePaperClip;
				this.m_Hobby = objContact.Hobby;
				this.m_Home2TelephoneNumber = objContact.Home2TelephoneNumber;
				this.m_HomeAddress = objContact.HomeAddress;
				this.m_HomeAddressCity = objContact.HomeAddressCity;
				this.m_HomeAddressCountry = objContact.HomeAddressCountry;
				this.m_HomeAddressPostalCode = objContact.HomeAddressPostalCode;
				this.m_HomeAddressPostOfficeBox = objContact.HomeAddressPostOfficeBox;
				this.m_HomeAddressState = objContact.HomeAddressState;
				this.m_HomeAddressStreet = objContact.HomeAddressStreet;
				this.m_HomeFaxNumber = objContact.HomeFaxNumber;
				this.m_HomeTelephoneNumber = objContact.HomeTelephoneNumber;
				this.m_HTMLBody = objContact.HTMLBody;
				this.m_IMAddress = objContact.IMAddress;
				this.m_IsRecurring = objContact.IsRecurring;
				this.m_Importance = objContact.Importance;
				this.m_Initials = objContact.Initials;
				this.m_InternetCodepage = objContact.InternetCodepage;
				this.m_InternetFreeBusyAddress = objContact.InternetFreeBusyAddress;
				this.m_ISDNNumber = objContact.ISDNNumber;
				this.m_JobTitle = objContact.JobTitle;
				this.m_Journal = objContact.Journal;
				this.m_Language = objContact.Language;
				this.m_LastFirstAndSuffix = objContact.LastFirstAndSuffix;
				this.m_LastFirstNoSpace = objContact.LastFirstNoSpace;
				this.m_LastFirstNoSpaceAndSuffix = objContact.LastFirstNoSpaceAndSuffix;
				this.m_LastFirstNoSpaceCompany = objContact.LastFirstNoSpaceCompany;
				this.m_LastFirstSpaceOnly = objContact.LastFirstSpaceOnly;
				this.m_LastFirstSpaceOnlyCompany = objContact.LastFirstSpaceOnlyCompany;
				this.m_LastModificationTime = objContact.LastModificationTime;
				this.m_LastName = objContact.LastName;
				this.m_LastNameAndFirstName = objContact.LastNameAndFirstName;
				this.m_MailingAddress = objContact.MailingAddress;
				this.m_MailingAddressCity = objContact.MailingAddressCity;
				this.m_MailingAddressCountry = objContact.MailingAddressCountry;
				this.m_MailingAddressPostalCode = objContact.MailingAddressPostalCode;
				this.m_MailingAddressPostOfficeBox = objContact.MailingAddressPostOfficeBox;
				this.m_MailingAddressState = objContact.MailingAddressState;
				this.m_MailingAddressStreet = objContact.MailingAddressStreet;
				this.m_ManagerName = objContact.ManagerName;
				this.m_MiddleName = objContact.MiddleName;
				this.m_Mileage = objContact.Mileage;
				this.m_MobileTelephoneNumber = objContact.MobileTelephoneNumber;
				this.m_Modified = objContact.Modified;
				this.m_NetMeetingAlias = objContact.NetMeetingAlias;
				this.m_NetMeetingServer = objContact.NetMeetingServer;
				this.m_NickName = objContact.NickName;
				this.m_NoAging = objContact.NoAging;
				this.m_OfficeLocation = objContact.OfficeLocation;
				this.m_OrganizationalIDNumber = objContact.OrganizationalIDNumber;
				this.m_OriginatorDeliveryReportRequested = objContact.OriginatorDeliveryReportRequested;
				this.m_OtherAddress = objContact.OtherAddress;
				this.m_OtherAddressCity = objContact.OtherAddressCity;
				this.m_OtherAddressCountry = objContact.OtherAddressCountry;
				this.m_OtherAddressPostalCode = objContact.OtherAddressPostalCode;
				this.m_OtherAddressPostOfficeBox = objContact.OtherAddressPostOfficeBox;
				this.m_OtherAddressState = objContact.OtherAddressState;
				this.m_OtherAddressStreet = objContact.OtherAddressStreet;
				this.m_OtherFaxNumber = objContact.OtherFaxNumber;
				this.m_OtherTelephoneNumber = objContact.OtherTelephoneNumber;
				this.m_OutlookInternalVersion = objContact.OutlookInternalVersion;
				this.m_OutlookVersion = objContact.OutlookVersion;
				this.m_PagerNumber = objContact.PagerNumber;
				this.m_strPath=objContact.m_strPath;
				this.m_PersonalHomePage = objContact.PersonalHomePage;
				this.m_PrimaryTelephoneNumber = objContact.PrimaryTelephoneNumber;
				this.m_Profession = objContact.Profession;
				this.m_RadioTelephoneNumber = objContact.RadioTelephoneNumber;
				this.m_ReadReceiptRequested = objContact.ReadReceiptRequested;
				this.m_ReceivedByEntryID = objContact.ReceivedByEntryID;
				this.m_ReceivedByName = objContact.ReceivedByName;
				this.m_ReceivedOnBehalfOfEntryID = objContact.ReceivedOnBehalfOfEntryID;
				this.m_ReceivedOnBehalfOfName = objContact.ReceivedOnBehalfOfName;
				this.m_ReceivedDateTime = objContact.ReceivedTime;
				this.m_RecipientReassignmentProhibited = objContact.RecipientReassignmentProhibited;
				this.m_ReferredBy = objContact.ReferredBy;
				this.m_ReminderOverrideDefault = objContact.ReminderOverrideDefault;
				this.m_ReminderPlaySound = objContact.ReminderPlaySound;
				this.m_ReminderSet = objContact.ReminderSet;
				this.m_ReminderSoundFile = objContact.ReminderSoundFile;
				this.m_ReminderTime = objContact.ReminderTime;
				this.m_ReplyRecipientNames = objContact.ReplyRecipientNames;
				this.m_RTFBody = objContact.RTFBody;
				this.m_School = objContact.School;
				this.m_SelectedMailingAddress = objContact.SelectedMailingAddress;
				this.m_SenderEmailAddress = objContact.SenderEmailAddress;
				this.m_SenderEmailType = objContact.SenderEmailType;
				this.m_SenderEntryID = objContact.SenderEntryID;
				this.m_SenderName = objContact.SenderName;
				this.m_Sensitivity = objContact.Sensitivity;
				this.m_Sent = objContact.Sent;
				this.m_SentOn = objContact.SentOn;
				this.m_SentOnBehalfOfEmailAddress = objContact.SentOnBehalfOfEmailAddress;
				this.m_SentOnBehalfOfEmailType = objContact.SentOnBehalfOfEmailType;
				this.m_SentOnBehalfOfEntryID = objContact.SentOnBehalfOfEntryID;
				this.m_SentOnBehalfOfName = objContact.SentOnBehalfOfName;
				this.m_Size = objContact.Size;
				this.m_Spouse = objContact.Spouse;
				this.m_Subject = objContact.Subject;
				this.m_Submitted = objContact.Submitted;
				this.m_Suffix = objContact.Suffix;
				this.m_TelexNumber = objContact.TelexNumber;
				this.m_Title = objContact.Title;
				this.m_To = objContact.To;
				this.m_TTYTDDTelephoneNumber = objContact.TTYTDDTelephoneNumber;
				this.m_UnRead = objContact.UnRead;
				this.m_User1 = objContact.User1;
				this.m_User2 = objContact.User2;
				this.m_User3 = objContact.User3;
				this.m_User4 = objContact.User4;
				this.m_UserCertificate = objContact.UserCertificate;
				this.m_UserDefined = objContact.UserDefined;
				// Only the reference is copied, so both contacts share one UserProperties list,
				// and a change through either is seen by both.
				this.m_UserProperties = objContact.UserProperties;
				this.m_VotingOptions = objContact.VotingOptions;
				this.m_VotingResponse = objContact.VotingResponse;
				this.m_WebPage = objContact.WebPage;
				this.m_YomiCompanyName = objContact.YomiCompanyName;
				this.m_YomiFirstName = objContact.YomiFirstName;
				this.m_YomiLastName = objContact.YomiLastName;
				this.m_ReplyRequested = objContact.ReplyRequested;
				this.m_ResponseRequested = objContact.ResponseRequested;
				this.m_ReminderMinutesBeforeStart = objContact.ReminderMinutesBeforeStart;
				this.m_TaskMode = objContact.TaskMode;
				this.m_Fax2EmailAddress = objContact.Fax2EmailAddress;
				this.m_Fax3EmailAddress = objContact.Fax3EmailAddress;
				this.m_Fax1EmailAddress = objContact.Fax1EmailAddress;
				this.m_Fax2AddrType = objContact.Fax2AddrType;
				this.m_Fax3AddrType = objContact.Fax3AddrType;
				this.m_Fax1AddrType = objContact.Fax1AddrType;
				this.m_Fax2OriginalDisplayName = objContact.Fax2OriginalDisplayName;
				this.m_Fax3OriginalDisplayName = objContact.Fax3OriginalDisplayName;
				this.m_Fax1OriginalDisplayName = objContact.Fax1OriginalDisplayName;
				this.m_ReferredBy2 = objContact.ReferredBy2;
				this.m_WorkAddressCountryCode = objContact.WorkAddressCountryCode;
				this.m_HomeAddressCountryCode = objContact.HomeAddressCountryCode;
				this.m_OtherAddressCountryCode = objContact.OtherAddressCountryCode;
				this.m_AddressCountryCode = objContact.AddressCountryCode;
				this.m_Location = objContact.Location;
				this.m_ContactCharSet = objContact.ContactCharSet;
				this.m_ConfDefServerIndex = objContact.ConfDefServerIndex;
				this.m_ConfServerNames = objContact.ConfServerNames;
				this.m_SkypeAuthcertificate		 = objContact.XSKYPE_AUTHCERTIFICATE;
				this.m_SkypeCity		 = objContact.XSKYPE_CITY;
				this.m_SkypeCountry		 = objContact.XSKYPE_COUNTRY;
				this.m_SkypeMood		 = objContact.XSKYPE_MOOD;
				this.m_SkypeNumberOfBuddies		 = objContact.XSKYPE_NUMBER_OF_BUDDIES;
				this.m_SkypeProfile	 = objContact.XSKYPE_PROFILE;
				this.m_SkypeSex		 = objContact.XSKYPE_SEX;
				this.m_SkypeUsername		 = objContact.XSKYPE_USERNAME;
				// The social-profile list, and the address, contact, e-mail and URL lists below,
				// are shared by reference in the same way.
				this.m_SocialProfile		 = objContact.XSOCIALPROFILE;
				this.m_REV = objContact.XREV;
				this.m_Role		 = objContact.XROLE;
				this.m_MsOlDesign		 = objContact.XMS_OL_DESIGN;
				this.m_MsPostalAddress	 = objContact.XMS_OL_DEFAULT_POSTAL_ADDRESS;
				this.m_Impp	 = objContact.XIMPP;
				this.m_IPhone		 = objContact.XIPhone;
				this.m_MainPhone		 = objContact.XMainPhone;
				this.m_Prodid		 = objContact.XPRODID;
				this.m_Kind		 = objContact.XKIND;
				this.m_Member		 = objContact.XMEMBER;
				this.m_Fburl		 = objContact.XFBURL;
				this.m_TimeZone		 = objContact.XTimeZone;
				this.m_UID = objContact.UID;
				this.m_PhotoURL = objContact.PHOTOURL;
				// The property is spelled AdresssList, but it returns m_Addresslist.
				this.m_Addresslist = objContact.AdresssList;
				this.m_ContactList = objContact.ContactList;
				this.m_Emaillist = objContact.EmailList;
				this.m_URLList = objContact.URLList;
				this.AssistantNumber=objContact.XAssistantNumber;
				this.CompanyNumber=objContact.XCompany;
				this.CallBackNNumber=objContact.XCallBack;
				this.RadioNumber=objContact.XRadio;
				this.WorkFax=objContact.WORKFAX;
			    this.m_Gadugadu=objContact.GaduGadu;
                this.m_Facebook = objContact.FaceBook;

				this.m_TaskState = objContact.TaskState;
				this.m_TaskStartTime = objContact.TaskStartTime;
				this.m_TeamTask = objContact.TeamTask;
				this.m_CustomFormDiscription = objContact.CustomFormDiscription;
				this.m_PageDirective = objContact.PageDirective;
				this.md5 = objContact.MD5;
				this.sha1 = objContact.SHA1;
				this.sha256 = objContact.SHA256;
				this.m_Custom1 = objContact.Custom1;
				this.m_Custom2 = objContact.Custom2;
				this.m_Custom3 = objContact.Custom3;
				this.m_Custom4 = objContact.Custom4;
				this.m_GoogleTalk = objContact.GoogleTalk;
				this.m_AIM = objContact.AIM;
				this.m_Yahoo = objContact.Yahoo;
				this.m_Skype = objContact.Skype;
				this.m_QQ = objContact.QQ;
				this.m_MSN = objContact.MSN;
				this.m_ICQ = objContact.ICQ;
				this.m_JabberID = objContact.JabberID;
				this.m_IRCNick = objContact.IRCNick;
				this.m_Notes = objContact.Notes;

				// Fields not assigned above, such as m_enumContactType, keep their current values
				// in this instance.
				return true;
			}
			catch(Exception ex)
			{
				// Rethrowing with "throw ex" resets the exception's stack trace to this line.
				throw ex;
			}
		}
		/// <summary>
		/// Runs the base class cleanup first, then clears this class's reference fields so the data
		/// they hold can be reclaimed.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			// The test on "this" is always true inside an instance method, so the block always
			// runs.
			if(this!=null)
			{
				// Only the reference is cleared. Another contact that shares this list through
				// Clone keeps it.
				m_UserProperties = null;
				m_ContactID = null;
				m_AssistantName = null;
				m_AssistantTelephoneNumber = null;
				m_BCC = null;
				m_BillingInformation = null;
				m_Body = null;
				m_Business2TelephoneNumber = null;
				m_BusinessAddress = null;
				m_BusinessAddressCity = null;
				m_BusinessAddressCountry = null;
				m_BusinessAddressPostalCode = null;
				m_BusinessAddressPostOfficeBox = null;
				m_BusinessAddressState = null;
				m_BusinessAddressStreet = null;
				m_BusinessFaxNumber = null;
				m_BusinessHomePage = null;
				m_BusinessTelephoneNumber = null;
				m_CallbackTelephoneNumber = null;
				m_CarTelephoneNumber = null;
				m_Categories = null;
				m_CC = null;
				m_Children = null;
				m_Companies = null;
				m_CompanyAndFullName = null;
				m_CompanyLastFirstNoSpace = null;
				m_CompanyLastFirstSpaceOnly = null;
				m_CompanyMainTelephoneNumber = null;
				m_CompanyName = null;
				m_ComputerNetworkName = null;
				m_Contacts = null;
				m_ContactAccount = null;
				m_ConversationIndex = null;
				m_ConversationTopic = null;
				m_CustomerID = null;
				m_ContactItemData = null;
				m_Department = null;
				m_Email1Address = null;
				m_Email1AddressType = null;
				m_Email1DisplayName = null;
				m_Email1EntryID = null;
				m_Email2Address = null;
				m_Email2AddressType = null;
				m_Email2DisplayName = null;
				m_Email2EntryID = null;
				m_Email3Address = null;
				m_Email3AddressType = null;
				m_Email3DisplayName = null;
				m_Email3EntryID = null;
				m_EntryID = null;
				m_FileAs = null;
				m_FirstName = null;
				m_FlagRequest = null;
				m_FolderPath = null;
				m_FTPSite = null;
				m_FullName = null;
				m_FullNameAndCompany = null;
				m_GovernmentIDNumber = null;
				m_Hobby = null;
				m_Home2TelephoneNumber = null;
				m_HomeAddress = null;
				m_HomeAddressCity = null;
				m_HomeAddressCountry = null;
				m_HomeAddressPostalCode = null;
				m_HomeAddressPostOfficeBox = null;
				m_HomeAddressState = null;
				m_HomeAddressStreet = null;
				m_HomeFaxNumber = null;
				m_HomeTelephoneNumber = null;
				m_HTMLBody = null;
				m_IMAddress = null;
				m_Initials = null;
				m_InternetFreeBusyAddress = null;
				m_ISDNNumber = null;
				m_JobTitle = null;
				m_Language = null;
				m_LastFirstAndSuffix = null;
				m_LastFirstNoSpace = null;
				m_LastFirstNoSpaceAndSuffix = null;
				m_LastFirstNoSpaceCompany = null;
				m_LastFirstSpaceOnly = null;
				m_LastFirstSpaceOnlyCompany = null;
				m_LastName = null;
				m_LastNameAndFirstName = null;
				m_MailingAddress = null;
				m_MailingAddressCity = null;
				m_MailingAddressCountry = null;
				m_MailingAddressPostalCode = null;
				m_MailingAddressPostOfficeBox = null;
				m_MailingAddressState = null;
				m_MailingAddressStreet = null;
				m_ManagerName = null;
				m_MiddleName = null;
				m_Mileage = null;
				m_MobileTelephoneNumber = null;
				m_NetMeetingAlias = null;
				m_NetMeetingServer = null;
				m_NickName = null;
				m_OfficeLocation = null;
				m_OrganizationalIDNumber = null;
				m_OtherAddress = null;
				m_OtherAddressCity = null;
				m_OtherAddressCountry = null;
				m_OtherAddressPostalCode = null;
				m_OtherAddressPostOfficeBox = null;
				m_OtherAddressState = null;
				m_OtherAddressStreet = null;
				m_OtherFaxNumber = null;
				m_OtherTelephoneNumber = null;
				m_OutlookVersion = null;
				m_PagerNumber = null;
				m_strPath = null;
				m_PersonalHomePage = null;
				m_PrimaryTelephoneNumber = null;
				m_Profession = null;
				m_RadioTelephoneNumber = null;
				m_ReceivedByEntryID = null;
				m_ReceivedByName = null;
				m_ReceivedOnBehalfOfEntryID = null;
				m_ReceivedOnBehalfOfName = null;
				m_ReferredBy = null;
				m_ReminderSoundFile = null;
				m_ReplyRecipientNames = null;
				m_RTFBody = null;
				m_School = null;
				m_SenderEmailAddress = null;
				m_SenderEmailType = null;
				m_SenderEntryID = null;
				m_SenderName = null;
				m_SentOnBehalfOfEmailAddress = null;
				m_SentOnBehalfOfEmailType = null;
				m_SentOnBehalfOfEntryID = null;
				m_SentOnBehalfOfName = null;
				m_Spouse = null;
				m_Subject = null;
				m_Suffix = null;
				m_TelexNumber = null;
				m_Title = null;
				m_To = null;
				m_TTYTDDTelephoneNumber = null;
				m_User1 = null;
				m_User2 = null;
				m_User3 = null;
				m_User4 = null;
				m_UserCertificate = null;
				m_UserDefined = null;
				m_VotingOptions = null;
				m_VotingResponse = null;
				m_WebPage = null;
				m_YomiCompanyName = null;
				m_YomiFirstName = null;
				m_YomiLastName = null;
				m_Fax2EmailAddress = null;
				m_Fax3EmailAddress = null;
				m_Fax1EmailAddress = null;
				m_Fax2AddrType = null;
				m_Fax3AddrType = null;
				m_Fax1AddrType = null;
				m_Fax2OriginalDisplayName = null;
				m_Fax3OriginalDisplayName = null;
				m_Fax1OriginalDisplayName = null;
				m_ReferredBy2 = null;
				m_WorkAddressCountryCode = null;
				m_HomeAddressCountryCode = null;
				m_OtherAddressCountryCode = null;
				m_AddressCountryCode = null;
				m_Location = null;
				m_ConfServerNames = null;
				m_Custom1 = null;
				m_Custom2 = null;
				m_Custom3 = null;
				m_Custom4 = null;
				m_GoogleTalk = null;
				m_AIM = null;
				m_Yahoo = null;
				m_Skype = null;
				m_QQ = null;
				m_MSN = null;
				m_ICQ = null;
				m_JabberID = null;
				m_IRCNick = null;
				m_Notes = null;
				m_SkypeUsername = null;
				m_SkypeAuthcertificate = null;
				m_SocialProfile = null;
				m_TimeZone = null;
				m_Role = null;
				m_SkypeCity = null;
				// XREV is a DateTime, so it is reset to MinValue instead of null. Most other
				// value-type fields, such as the flags, sizes and dates, keep their values after
				// Dispose.
				m_REV = DateTime.MinValue;
				m_SkypeCountry = null;
				m_Kind = null;
				m_SkypeMood = null;
				m_Member = null;
				// The buddy count is reset to zero, unlike the other integer fields, which keep
				// their values.
				m_SkypeNumberOfBuddies =0;
				m_Fburl = null;
				m_SkypeProfile = null;
				m_Impp = null;
				m_SkypeSex = null;
				m_IPhone = null;
				m_MainPhone = null;
				m_MsOlDesign = null;
				m_MsPostalAddress = null;
				m_PhotoURL = null;
				m_UID = null;
				m_URLList = null;
				m_Emaillist = null;
				m_ContactList = null;
				m_Addresslist = null;
				AssistantNumber=null;
				CompanyNumber=null;
				CallBackNNumber=null;
				RadioNumber=null;
				WorkFax=null;
				this.m_Facebook = null;
				this.m_Gadugadu=null;
			    this.m_sourceFileName=null;
				
			}
		}
		#endregion
		#region --- Constructor and Destructor --------------------------------------------------
		/// <summary>
		/// A new contact starts with TaskState 0 and Importance 1. Every other field holds its
		/// type's default until it is set or copied in by Clone.
		/// </summary>
		public ContactItem() : base()
		{
			m_TaskState = 0;
			// Importance is stored as a plain Int32 code, and 1 is the value a contact has before
			// anything sets it.
			m_Importance = (int)DBAttributes.SYS_IMPORTANCE.NORMAL;
		}
		#endregion
	}
}
