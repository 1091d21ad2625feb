/*
 * Copies a parsed card contact onto a messaging contact item, field by field.
 * AssignContactProperty casts both arguments, gives the item fresh empty lists, and hands off to
 * assignContact. assignContact copies the name, work and date fields, then runs GsuitProperties,
 * PhoneDetails, SkypeDetails, iCloudDetails and ContactDetails in that order on the same item.
 * Where two steps write the same item field, such as JobTitle, PreferredByName, TelexNumber or the
 * contact type, the later step wins. PhoneDetails and ContactDetails also read the static
 * CardContactManager.vCardMapiContact, which must either be null or describe the current card when
 * the call is made.
 */
using System;
using System.Collections;

namespace PrinoVex.Core.CardContact
{
	public class AssignProperties
	{
		/// <summary>
		/// Class label passed to every LogError call, together with the name of the method that
		/// failed.
		/// </summary>
		private string CLASS_NAME = "AssignProperties";

		/// <summary>
		/// One logger shared by every instance, created once by the static constructor at the end
		/// of the class; every catch block in this class writes to it.
		/// </summary>
		private static Logger.ExceptionLogger m_objLogFile;

		public ArrayList m_ContactList = null;

		/// <summary>
		/// Working attachment object; ContactDetails replaces it with a new instance for each photo
		/// before adding it to the item.
		/// </summary>
		private TORTEZA.SysMessagingItems.Attachment objSysMessaging = null;

		public AssignProperties()
		{
			this.m_ContactList = new ArrayList();
		}

		/// <summary>
		/// Fills p_objContact from p_objCardContact and returns that same item instance, not a
		/// copy. The first argument must be a CardContact and the second a ContactItem. A wrong
		/// second type throws from the cast above the try and reaches the caller. A wrong first
		/// type is caught and logged, and the item comes back with only its lists reset. A null
		/// item passes the cast but fails at the first list assignment; that failure is logged and
		/// null is returned.
		/// </summary>
		public TORTEZA.SysMessagingItems.ContactItem AssignContactProperty(object p_objCardContact, object p_objContact)
		{
			string m_strModuleName = "AssignContactProperty";
			TORTEZA.SysMessagingItems.ContactItem m_ObjConatctItem = (TORTEZA.SysMessagingItems.ContactItem)p_objContact;
			try
			{
				CardContact m_objCardContact = (CardContact)p_objCardContact;
				// Every list on the item is replaced here, so entries left on a reused item are
				// dropped; later stages call Add on these lists and rely on them being non-null.
				m_ObjConatctItem.Attachments = new ArrayList();
				this.objSysMessaging = new TORTEZA.SysMessagingItems.Attachment();
				m_ObjConatctItem.URLList = new ArrayList();
				m_ObjConatctItem.AdresssList = new ArrayList();
				m_ObjConatctItem.ContactList = new ArrayList();
				m_ObjConatctItem.EmailList = new ArrayList();
				m_ObjConatctItem.XSOCIALPROFILE = new ArrayList();
				// The item is filled in place, so the return below hands back whatever was set
				// before any exception.
				this.assignContact(m_objCardContact, m_ObjConatctItem);
			}
			catch (Exception ex)
			{
				AssignProperties.m_objLogFile.LogError(this.CLASS_NAME, m_strModuleName, ex);
			}
			return m_ObjConatctItem;
		}

		/// <summary>
		/// Sets the item's type markers, then copies each card value that is not null. Empty
		/// strings are copied here, unlike the messenger IDs. An exception anywhere in this body
		/// skips every step after it, including the five helper calls; each helper also has its own
		/// handler, so a failure inside one does not stop the next.
		/// </summary>
		private void assignContact(CardContact objCardContact, TORTEZA.SysMessagingItems.ContactItem f_ObjConatctItem)
		{
			string m_strModuleName = "assignContact";
			try
			{
				f_ObjConatctItem.m_enumContactType = TORTEZA.SysMessagingItems.ContactItem.ContactType.General;
				f_ObjConatctItem.IPMClass = "CONTACT";
				f_ObjConatctItem.m_objIPMClassType = TORTEZA.SysMessagingItems.IPMClassType.CONTACT;
				// The card itself is changed here: a "2.1" version becomes "3.0" before it is
				// copied. Any other value, null included, is copied unchanged.
				if (objCardContact.Version != null && objCardContact.Version.Equals("2.1"))
				{
					objCardContact.Version = "3.0";
				}
				f_ObjConatctItem.OutlookVersion = objCardContact.Version;
				if (objCardContact.GivenName != null)
				{
					f_ObjConatctItem.FirstName = objCardContact.GivenName;
				}
				if (objCardContact.FamilyName != null)
				{
					f_ObjConatctItem.LastName = objCardContact.FamilyName;
				}
				if (objCardContact.AdditionalNames != null)
				{
					f_ObjConatctItem.MiddleName = objCardContact.AdditionalNames;
				}
				if (objCardContact.NamePrefix != null)
				{
					f_ObjConatctItem.Title = objCardContact.NamePrefix;
				}
				if (objCardContact.NameSuffix != null)
				{
					f_ObjConatctItem.Suffix = objCardContact.NameSuffix;
				}
				if (objCardContact.FormattedName != null)
				{
					f_ObjConatctItem.FullName = objCardContact.FormattedName;
				}
				// Role supplies JobTitle first, and a non-empty Title replaces it. For example,
				// Role "Lead" with Title "" gives "Lead", and with Title "Manager" gives
				// "Manager".
				if (objCardContact.Role != null)
				{
					f_ObjConatctItem.JobTitle = objCardContact.Role;
				}
				if (!string.IsNullOrEmpty(objCardContact.Title))
				{
					f_ObjConatctItem.JobTitle = objCardContact.Title;
				}
				if (objCardContact.Organization != null)
				{
					f_ObjConatctItem.CompanyName = objCardContact.Organization;
				}
				if (objCardContact.X_ASSISTANT != null)
				{
					f_ObjConatctItem.AssistantName = objCardContact.X_ASSISTANT;
				}
				if (objCardContact.X_SPOUSE != null)
				{
					f_ObjConatctItem.Spouse = objCardContact.X_SPOUSE;
				}
				if (objCardContact.NameSuffix != null)
				{
					f_ObjConatctItem.Suffix = objCardContact.NameSuffix;
				}
				// NamePrefix also goes to PreferredByName. PhoneDetails later replaces it with the
				// first Preferred phone number if the card has one.
				if (objCardContact.NamePrefix != null)
				{
					f_ObjConatctItem.PreferredByName = objCardContact.NamePrefix;
				}
				if (objCardContact.UniqueId != null)
				{
					f_ObjConatctItem.UID = objCardContact.UniqueId;
				}
				if (objCardContact.PHOTOURL != null)
				{
					f_ObjConatctItem.PHOTOURL = objCardContact.PHOTOURL;
				}
				// Order matters for m_enumContactType. It is set to General above, then possibly
				// to Gsuit here, then to Skype in SkypeDetails, then to Icloud in iCloudDetails.
				// The last one that applies wins, so a card with both a Skype username and a
				// ProductId ends up as Icloud.
				AssignProperties.GsuitProperties(objCardContact, f_ObjConatctItem);
				if (objCardContact.X_MANAGER != null)
				{
					f_ObjConatctItem.ManagerName = objCardContact.X_MANAGER;
				}
				if (objCardContact.KIND != null)
				{
					f_ObjConatctItem.XKIND = objCardContact.KIND;
				}
				if (objCardContact.X_FBURL != null)
				{
					f_ObjConatctItem.InternetFreeBusyAddress = objCardContact.X_FBURL;
				}
				if (objCardContact.POSTAL_ADDRESS != null)
				{
					f_ObjConatctItem.XMS_OL_DEFAULT_POSTAL_ADDRESS = objCardContact.POSTAL_ADDRESS;
				}
				if (objCardContact.Gsuit_ms_ol_design != null)
				{
					f_ObjConatctItem.XMS_OL_DESIGN = objCardContact.Gsuit_ms_ol_design;
				}
				if (objCardContact.MEMBER != null)
				{
					f_ObjConatctItem.XMEMBER = objCardContact.MEMBER;
				}
				// The same Role value that may have become JobTitle is also kept in XROLE,
				// whatever Title holds.
				if (objCardContact.Role != null)
				{
					f_ObjConatctItem.XROLE = objCardContact.Role;
				}
				// DateTime.MinValue means no anniversary, so a card whose ABDATE was never set
				// leaves the item's Anniversary unchanged.
				bool noAnniversary = objCardContact.ABDATE == DateTime.MinValue;
				DateTime dateTime;
				if (!noAnniversary)
				{
					dateTime = objCardContact.ABDATE;
					f_ObjConatctItem.Anniversary = dateTime;
				}
				if (objCardContact.Organization != null)
				{
					f_ObjConatctItem.YomiCompanyName = objCardContact.Organization;
				}
				DateTime? revisionDate = objCardContact.RevisionDate;
				bool hasRevision;
				// XREV is set only when RevisionDate has a value other than DateTime.MinValue. A
				// null date and MinValue both count as no revision.
				if (revisionDate.HasValue)
				{
					revisionDate = objCardContact.RevisionDate;
					dateTime = DateTime.MinValue;
					hasRevision = (revisionDate.HasValue ? (revisionDate.GetValueOrDefault() != dateTime) : true);
				}
				else
				{
					hasRevision = false;
				}
				if (hasRevision)
				{
					TORTEZA.SysMessagingItems.ContactItem objConatctItem = f_ObjConatctItem;
					revisionDate = objCardContact.RevisionDate;
					dateTime = revisionDate.Value;
					objConatctItem.XREV = dateTime;
				}
				// Unlike the revision date, any BirthDate value is copied, MinValue included; only
				// a null date is skipped.
				revisionDate = objCardContact.BirthDate;
				if (revisionDate.HasValue)
				{
					TORTEZA.SysMessagingItems.ContactItem objBirthdayItem = f_ObjConatctItem;
					revisionDate = objCardContact.BirthDate;
					dateTime = revisionDate.Value;
					objBirthdayItem.Birthday = dateTime;
				}
				// Each nickname overwrites the previous one, so NickName ends up holding the last
				// nickname in the list. An empty list leaves NickName unchanged.
				for (int i = 0; i < objCardContact.Nicknames.Count; i++)
				{
					f_ObjConatctItem.NickName = objCardContact.Nicknames[i];
				}
				// ContactDetails runs after PhoneDetails, so a Telex email address replaces the
				// Voice number that PhoneDetails stored in TelexNumber.
				this.PhoneDetails(objCardContact, f_ObjConatctItem);
				this.SkypeDetails(objCardContact, f_ObjConatctItem);
				this.iCloudDetails(objCardContact, f_ObjConatctItem);
				this.ContactDetails(objCardContact, f_ObjConatctItem);
			}
			catch (Exception ex)
			{
				AssignProperties.m_objLogFile.LogError(this.CLASS_NAME, m_strModuleName, ex);
			}
		}

		/// <summary>
		/// Copies messenger IDs. Null and empty strings are both ignored. A Google Talk ID also
		/// marks the contact as Gsuit.
		/// </summary>
		private static void GsuitProperties(CardContact objCardContact, TORTEZA.SysMessagingItems.ContactItem f_ObjConatctItem)
		{
			// This method has no handler of its own. Any exception here reaches the catch in
			// assignContact and skips every step after the call.
			if (objCardContact.Gsuit_gtalk != null && objCardContact.Gsuit_gtalk != "")
			{
				f_ObjConatctItem.m_enumContactType = TORTEZA.SysMessagingItems.ContactItem.ContactType.Gsuit;
				f_ObjConatctItem.GoogleTalk = objCardContact.Gsuit_gtalk;
			}
			if (objCardContact.XYAHOO != null && objCardContact.XYAHOO != "")
			{
				f_ObjConatctItem.Yahoo = objCardContact.XYAHOO;
			}
			// XSKYPE fills the Skype field; the Skype user name is a separate value that
			// SkypeDetails copies to XSKYPE_USERNAME.
			if (objCardContact.XSKYPE != null && objCardContact.XSKYPE != "")
			{
				f_ObjConatctItem.Skype = objCardContact.XSKYPE;
			}
			if (objCardContact.XQQ != null && objCardContact.XQQ != "")
			{
				f_ObjConatctItem.QQ = objCardContact.XQQ;
			}
			if (objCardContact.XMSN != null && objCardContact.XMSN != "")
			{
				f_ObjConatctItem.MSN = objCardContact.XMSN;
			}
			if (objCardContact.XICQ != null && objCardContact.XICQ != "")
			{
				f_ObjConatctItem.ICQ = objCardContact.XICQ;
			}
			if (objCardContact.XJABBER != null && objCardContact.XJABBER != "")
			{
				f_ObjConatctItem.JabberID = objCardContact.XJABBER;
			}
		}

		/// <summary>
		/// Copies vendor and phonetic fields. A non-empty ProductId marks the contact as Icloud,
		/// which overrides any earlier type. Social profiles are appended to the list created in
		/// AssignContactProperty.
		/// </summary>
		private void iCloudDetails(CardContact objCardContact, TORTEZA.SysMessagingItems.ContactItem f_ObjConatctItem)
		{
			string m_strModuleName = "iCloudDetails";
			try
			{
				if (objCardContact.ProductId != null && objCardContact.ProductId != "")
				{
					f_ObjConatctItem.m_enumContactType = TORTEZA.SysMessagingItems.ContactItem.ContactType.Icloud;
					f_ObjConatctItem.XPRODID = objCardContact.ProductId;
				}
				if (objCardContact.X_IMPP != null)
				{
					f_ObjConatctItem.XIMPP = objCardContact.X_IMPP;
				}
				if (objCardContact.PHONETIC_ORG != null)
				{
					// The phonetic organization goes to Fax1OriginalDisplayName. YomiCompanyName
					// was already set from Organization in assignContact.
					f_ObjConatctItem.Fax1OriginalDisplayName = objCardContact.PHONETIC_ORG;
				}
				if (objCardContact.PHONETIC_FIRST_NAME != null)
				{
					f_ObjConatctItem.YomiFirstName = objCardContact.PHONETIC_FIRST_NAME;
				}
				if (objCardContact.PHONETIC_LAST_NAME != null)
				{
					f_ObjConatctItem.YomiLastName = objCardContact.PHONETIC_LAST_NAME;
				}
				// Relies on AssignContactProperty having already created XSOCIALPROFILE; entries
				// are appended in card order, duplicates included.
				if (objCardContact.SOCIALPROFILE.Count != 0)
				{
					for (int i = 0; i < objCardContact.SOCIALPROFILE.Count; i++)
					{
						f_ObjConatctItem.XSOCIALPROFILE.Add(objCardContact.SOCIALPROFILE[i]);
					}
				}
				if (objCardContact.AIM != null)
				{
					f_ObjConatctItem.AIM = objCardContact.AIM;
				}
				if (objCardContact.FACEBOOK != null)
				{
					f_ObjConatctItem.FaceBook = objCardContact.FACEBOOK;
				}
				if (objCardContact.GADUGADU != null)
				{
					f_ObjConatctItem.GaduGadu = objCardContact.GADUGADU;
				}
			}
			catch (Exception ex)
			{
				AssignProperties.m_objLogFile.LogError(this.CLASS_NAME, m_strModuleName, ex);
			}
		}

		/// <summary>
		/// Copies the Skype-specific fields. Only the user name treats an empty string as absent;
		/// the other string fields are copied whenever they are not null.
		/// </summary>
		private void SkypeDetails(CardContact objCardContact, TORTEZA.SysMessagingItems.ContactItem f_ObjConatctItem)
		{
			string m_strModuleName = "SkypeDetails";
			try
			{
				if (objCardContact.Skype_username != null && objCardContact.Skype_username != "")
				{
					f_ObjConatctItem.m_enumContactType = TORTEZA.SysMessagingItems.ContactItem.ContactType.Skype;
					f_ObjConatctItem.XSKYPE_USERNAME = objCardContact.Skype_username;
				}
				if (objCardContact.Skype_language != null)
				{
					f_ObjConatctItem.Language = objCardContact.Skype_language;
				}
				if (objCardContact.Skype_city != null)
				{
					f_ObjConatctItem.XSKYPE_CITY = objCardContact.Skype_city;
				}
				if (objCardContact.Skype_country != null)
				{
					f_ObjConatctItem.XSKYPE_COUNTRY = objCardContact.Skype_country;
				}
				if (objCardContact.Skype_Mood != null)
				{
					f_ObjConatctItem.XSKYPE_MOOD = objCardContact.Skype_Mood;
				}
				// Zero is treated as absent, so a card with exactly zero buddies leaves the item's
				// count unchanged.
				if (objCardContact.Skype_numbers_of_buddies != 0)
				{
					f_ObjConatctItem.XSKYPE_NUMBER_OF_BUDDIES = objCardContact.Skype_numbers_of_buddies;
				}
				if (objCardContact.Skype_authcertificat != null)
				{
					f_ObjConatctItem.XSKYPE_AUTHCERTIFICATE = objCardContact.Skype_authcertificat;
				}
				if (objCardContact.Skype_profile != null)
				{
					f_ObjConatctItem.XSKYPE_PROFILE = objCardContact.Skype_profile;
				}
				// "1" maps to Male, and any other non-empty value maps to Female; for example,
				// both "0" and "2" give Female.
				if (objCardContact.Skype_sex != null && objCardContact.Skype_sex != "")
				{
					if (objCardContact.Skype_sex.Equals("1"))
					{
						f_ObjConatctItem.XSKYPE_SEX = "Male";
					}
					else
					{
						f_ObjConatctItem.XSKYPE_SEX = "Female";
					}
				}
				if (objCardContact.TimeZone != null)
				{
					f_ObjConatctItem.XTimeZone = objCardContact.TimeZone;
				}
			}
			catch (Exception ex)
			{
				AssignProperties.m_objLogFile.LogError(this.CLASS_NAME, m_strModuleName, ex);
			}
		}

		/// <summary>
		/// Fills the item's phone fields from the card's dedicated number fields, then from its
		/// typed phone list, then from vCardMapiContact, and finally lists all Voice numbers. A
		/// later source replaces an earlier one for the same field.
		/// </summary>
		private void PhoneDetails(CardContact objCardContact, TORTEZA.SysMessagingItems.ContactItem f_ObjConatctItem)
		{
			string m_strModuleName = "PhoneDetails";
			try
			{
				// Null and empty values are both skipped here, so an empty card field never clears
				// a number already on the item.
				if (objCardContact.IPHONE != null && objCardContact.IPHONE != "")
				{
					f_ObjConatctItem.XIPhone = objCardContact.IPHONE;
				}
				if (objCardContact.MAIN != null && objCardContact.MAIN != "")
				{
					f_ObjConatctItem.XMainPhone = objCardContact.MAIN;
				}
				// GetFirstChoice is called twice for each type: once to test for null and once to
				// read FullNumber. A null result leaves that item field unchanged.
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Work) != null)
				{
					f_ObjConatctItem.BusinessTelephoneNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Work).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Car) != null)
				{
					f_ObjConatctItem.CarTelephoneNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Car).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Home) != null)
				{
					f_ObjConatctItem.HomeTelephoneNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Home).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Fax) != null)
				{
					f_ObjConatctItem.OtherFaxNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Fax).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.ISDN) != null)
				{
					f_ObjConatctItem.ISDNNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.ISDN).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Preferred) != null)
				{
					// This replaces the NamePrefix value that assignContact stored in
					// PreferredByName.
					f_ObjConatctItem.PreferredByName = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Preferred).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Other) != null)
				{
					f_ObjConatctItem.OtherTelephoneNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Other).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Pager) != null)
				{
					f_ObjConatctItem.PagerNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Pager).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Voice) != null)
				{
					// The Voice number lands in TelexNumber. A Telex email address found later in
					// ContactDetails replaces it.
					f_ObjConatctItem.TelexNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Voice).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.WorkFax) != null)
				{
					f_ObjConatctItem.BusinessFaxNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.WorkFax).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.HomeFax) != null)
				{
					f_ObjConatctItem.HomeFaxNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.HomeFax).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Cellular) != null)
				{
					f_ObjConatctItem.MobileTelephoneNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.Cellular).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.HomeVoice) != null)
				{
					f_ObjConatctItem.Home2TelephoneNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.HomeVoice).FullNumber;
				}
				if (objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.WorkVoice) != null)
				{
					f_ObjConatctItem.Business2TelephoneNumber = objCardContact.Phones.GetFirstChoice(CardContactPhoneTypes.WorkVoice).FullNumber;
				}
				if (objCardContact.ASSISTANTNUMBER != null && objCardContact.ASSISTANTNUMBER != "")
				{
					f_ObjConatctItem.AssistantTelephoneNumber = objCardContact.ASSISTANTNUMBER;
				}
				if (objCardContact.COMPANYNUMBER != null && objCardContact.COMPANYNUMBER != "")
				{
					f_ObjConatctItem.CompanyMainTelephoneNumber = objCardContact.COMPANYNUMBER;
				}
				if (objCardContact.CALLBACKNUMBER != null && objCardContact.CALLBACKNUMBER != "")
				{
					f_ObjConatctItem.CallbackTelephoneNumber = objCardContact.CALLBACKNUMBER;
				}
				if (objCardContact.RADIONUMBER != null && objCardContact.RADIONUMBER != "")
				{
					f_ObjConatctItem.RadioTelephoneNumber = objCardContact.RADIONUMBER;
				}
				if (objCardContact.TTYTDD != null && objCardContact.TTYTDD != "")
				{
					f_ObjConatctItem.TTYTDDTelephoneNumber = objCardContact.TTYTDD;
				}
				// Values from CardContactManager.vCardMapiContact are applied after the card's own
				// values, so a non-empty one there wins. For example, its Title replaces the
				// Role-based JobTitle set earlier (not the card's own TITLE, read decoded and
				// unescaped), and its Home2 and Business2 numbers replace the HomeVoice and
				// WorkVoice numbers.
				if (CardContactManager.vCardMapiContact != null)
				{
					if (!string.IsNullOrEmpty(CardContactManager.vCardMapiContact.Telephones.Home2TelephoneNumber))
					{
						f_ObjConatctItem.Home2TelephoneNumber = CardContactManager.vCardMapiContact.Telephones.Home2TelephoneNumber;
					}
					if (!string.IsNullOrEmpty(CardContactManager.vCardMapiContact.Telephones.PrimaryTelephoneNumber))
					{
						f_ObjConatctItem.PrimaryTelephoneNumber = CardContactManager.vCardMapiContact.Telephones.PrimaryTelephoneNumber;
					}
					if (!string.IsNullOrEmpty(CardContactManager.vCardMapiContact.Telephones.Business2TelephoneNumber))
					{
						f_ObjConatctItem.Business2TelephoneNumber = CardContactManager.vCardMapiContact.Telephones.Business2TelephoneNumber;
					}
					if (!string.IsNullOrEmpty(CardContactManager.vCardMapiContact.PersonalInfo.InstantMessagingAddress))
					{
						f_ObjConatctItem.IMAddress = CardContactManager.vCardMapiContact.PersonalInfo.InstantMessagingAddress;
					}
					if (string.IsNullOrEmpty(objCardContact.Title) && !string.IsNullOrEmpty(CardContactManager.vCardMapiContact.ProfessionalInfo.Title))
					{
						f_ObjConatctItem.JobTitle = CardContactManager.vCardMapiContact.ProfessionalInfo.Title;
					}
				}
				// Every Voice phone is appended in card order, duplicates included; a card with no
				// Voice phones leaves ContactList empty.
				for (int i = 0; i < objCardContact.Phones.Count; i++)
				{
					if (objCardContact.Phones[i].PhoneType.Equals(CardContactPhoneTypes.Voice))
					{
						f_ObjConatctItem.ContactList.Add(objCardContact.Phones[i].FullNumber);
					}
				}
			}
			catch (Exception ex)
			{
				AssignProperties.m_objLogFile.LogError(this.CLASS_NAME, m_strModuleName, ex);
			}
		}

		/// <summary>
		/// Fills the address, email, photo, note and web fields. Each delivery address is sorted
		/// into home, work or other; the card's extra address list, emails, photos, notes and
		/// websites follow in that order.
		/// </summary>
		private void ContactDetails(CardContact objCardContact, TORTEZA.SysMessagingItems.ContactItem f_ObjConatctItem)
		{
			string m_strModuleName = "ContactDetails";
			try
			{
				// Addresses are tested in a fixed order: IsHome, then IsWork, then Default or
				// Postal type. An address flagged both home and work is stored as home only. A
				// later home or work address replaces an earlier one of the same kind.
				for (int i = 0; i < objCardContact.DeliveryAddresses.Count; i++)
				{
					if (objCardContact.DeliveryAddresses[i].IsHome)
					{
						// Each non-empty part is followed by a comma, and the postal code has
						// none. Street "S", City "C", Country "N" and PostalCode "P" give
						// "S,C,N,P"; with PostalCode empty the result is "S,C,N,". If every part
						// is empty the string stays null.
						string strFullAddress = null;
						if (objCardContact.DeliveryAddresses[i].Street != null && objCardContact.DeliveryAddresses[i].Street != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Street + ",";
						}
						if (objCardContact.DeliveryAddresses[i].City != null && objCardContact.DeliveryAddresses[i].City != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].City + ",";
						}
						if (objCardContact.DeliveryAddresses[i].Region != null && objCardContact.DeliveryAddresses[i].Region != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Region + ",";
						}
						if (objCardContact.DeliveryAddresses[i].Country != null && objCardContact.DeliveryAddresses[i].Country != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Country + ",";
						}
						if (objCardContact.DeliveryAddresses[i].PostalCode != null && objCardContact.DeliveryAddresses[i].PostalCode != "")
						{
							strFullAddress += objCardContact.DeliveryAddresses[i].PostalCode;
						}
						// MailingAddress takes the joined string only when vCardMapiContact marks
						// its home address as the mailing address. Among all addresses processed,
						// the last one that qualifies sets it.
						if (CardContactManager.vCardMapiContact != null && CardContactManager.vCardMapiContact.PhysicalAddresses.HomeAddress.IsMailingAddress)
						{
							f_ObjConatctItem.MailingAddress = strFullAddress;
						}
						f_ObjConatctItem.HomeAddress = strFullAddress;
						// The separate parts are copied raw, nulls and empties included, unlike
						// the joined string above.
						f_ObjConatctItem.HomeAddressCity = objCardContact.DeliveryAddresses[i].City;
						f_ObjConatctItem.HomeAddressCountry = objCardContact.DeliveryAddresses[i].Country;
						f_ObjConatctItem.HomeAddressStreet = objCardContact.DeliveryAddresses[i].Street;
						f_ObjConatctItem.HomeAddressState = objCardContact.DeliveryAddresses[i].Region;
						f_ObjConatctItem.HomeAddressPostalCode = objCardContact.DeliveryAddresses[i].PostalCode;
					}
					else if (objCardContact.DeliveryAddresses[i].IsWork)
					{
						string strFullAddress = null;
						if (objCardContact.DeliveryAddresses[i].Street != null && objCardContact.DeliveryAddresses[i].Street != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Street + ",";
						}
						if (objCardContact.DeliveryAddresses[i].City != null && objCardContact.DeliveryAddresses[i].City != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].City + ",";
						}
						if (objCardContact.DeliveryAddresses[i].Region != null && objCardContact.DeliveryAddresses[i].Region != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Region + ",";
						}
						if (objCardContact.DeliveryAddresses[i].Country != null && objCardContact.DeliveryAddresses[i].Country != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Country + ",";
						}
						if (objCardContact.DeliveryAddresses[i].PostalCode != null && objCardContact.DeliveryAddresses[i].PostalCode != "")
						{
							strFullAddress += objCardContact.DeliveryAddresses[i].PostalCode;
						}
						f_ObjConatctItem.BusinessAddress = strFullAddress;
						f_ObjConatctItem.BusinessAddressCity = objCardContact.DeliveryAddresses[i].City;
						f_ObjConatctItem.BusinessAddressCountry = objCardContact.DeliveryAddresses[i].Country;
						f_ObjConatctItem.BusinessAddressStreet = objCardContact.DeliveryAddresses[i].Street;
						f_ObjConatctItem.BusinessAddressState = objCardContact.DeliveryAddresses[i].Region;
						f_ObjConatctItem.BusinessAddressPostalCode = objCardContact.DeliveryAddresses[i].PostalCode;
						// The same mailing rule as for home, keyed to the work address flag in
						// vCardMapiContact.
						if (CardContactManager.vCardMapiContact != null && CardContactManager.vCardMapiContact.PhysicalAddresses.WorkAddress.IsMailingAddress)
						{
							f_ObjConatctItem.MailingAddress = strFullAddress;
						}
					}
					else if (objCardContact.DeliveryAddresses[i].AddressType.Equals(CardContactDeliveryAddressTypes.Default) && f_ObjConatctItem.OtherAddress == null)
					{
						string strFullAddress = null;
						if (objCardContact.DeliveryAddresses[i].Street != null && objCardContact.DeliveryAddresses[i].Street != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Street + ",";
						}
						if (objCardContact.DeliveryAddresses[i].City != null && objCardContact.DeliveryAddresses[i].City != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].City + ",";
						}
						if (objCardContact.DeliveryAddresses[i].Region != null && objCardContact.DeliveryAddresses[i].Region != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Region + ",";
						}
						if (objCardContact.DeliveryAddresses[i].Country != null && objCardContact.DeliveryAddresses[i].Country != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Country + ",";
						}
						if (objCardContact.DeliveryAddresses[i].PostalCode != null && objCardContact.DeliveryAddresses[i].PostalCode != "")
						{
							strFullAddress += objCardContact.DeliveryAddresses[i].PostalCode;
						}
						f_ObjConatctItem.OtherAddress = strFullAddress;
						f_ObjConatctItem.OtherAddressCity = objCardContact.DeliveryAddresses[i].City;
						f_ObjConatctItem.OtherAddressCountry = objCardContact.DeliveryAddresses[i].Country;
						f_ObjConatctItem.OtherAddressStreet = objCardContact.DeliveryAddresses[i].Street;
						f_ObjConatctItem.OtherAddressState = objCardContact.DeliveryAddresses[i].Region;
						f_ObjConatctItem.OtherAddressPostalCode = objCardContact.DeliveryAddresses[i].PostalCode;
						// Default and Postal addresses both check the OtherAddress flag of
						// vCardMapiContact.
						if (CardContactManager.vCardMapiContact != null && CardContactManager.vCardMapiContact.PhysicalAddresses.OtherAddress.IsMailingAddress)
						{
							f_ObjConatctItem.MailingAddress = strFullAddress;
						}
					}
					else if (objCardContact.DeliveryAddresses[i].AddressType.Equals(CardContactDeliveryAddressTypes.Postal) && f_ObjConatctItem.OtherAddress == null)
					{
						string strFullAddress = null;
						if (objCardContact.DeliveryAddresses[i].Street != null && objCardContact.DeliveryAddresses[i].Street != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Street + ",";
						}
						if (objCardContact.DeliveryAddresses[i].City != null && objCardContact.DeliveryAddresses[i].City != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].City + ",";
						}
						if (objCardContact.DeliveryAddresses[i].Region != null && objCardContact.DeliveryAddresses[i].Region != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Region + ",";
						}
						if (objCardContact.DeliveryAddresses[i].Country != null && objCardContact.DeliveryAddresses[i].Country != "")
						{
							strFullAddress = strFullAddress + objCardContact.DeliveryAddresses[i].Country + ",";
						}
						if (objCardContact.DeliveryAddresses[i].PostalCode != null && objCardContact.DeliveryAddresses[i].PostalCode != "")
						{
							strFullAddress += objCardContact.DeliveryAddresses[i].PostalCode;
						}
						f_ObjConatctItem.OtherAddress = strFullAddress;
						f_ObjConatctItem.OtherAddressCity = objCardContact.DeliveryAddresses[i].City;
						f_ObjConatctItem.OtherAddressCountry = objCardContact.DeliveryAddresses[i].Country;
						f_ObjConatctItem.OtherAddressStreet = objCardContact.DeliveryAddresses[i].Street;
						f_ObjConatctItem.OtherAddressState = objCardContact.DeliveryAddresses[i].Region;
						f_ObjConatctItem.OtherAddressPostalCode = objCardContact.DeliveryAddresses[i].PostalCode;
						if (CardContactManager.vCardMapiContact != null && CardContactManager.vCardMapiContact.PhysicalAddresses.OtherAddress.IsMailingAddress)
						{
							f_ObjConatctItem.MailingAddress = strFullAddress;
						}
					}
				}
				// Copying starts at index 1, so the first entry is never added; a list with a
				// single entry adds nothing.
				if (objCardContact.ADDLIST.Count != 0)
				{
					for (int i = 1; i < objCardContact.ADDLIST.Count; i++)
					{
						f_ObjConatctItem.AdresssList.Add(objCardContact.ADDLIST[i]);
					}
				}
				// First pass: every non-Telex address goes to EmailList in card order, including
				// those that also fill the Email1 to Email3 slots below.
				for (int i = 0; i < objCardContact.EmailAddresses.Count; i++)
				{
					if (!objCardContact.EmailAddresses[i].EmailType.Equals(CardContactEmailAddressType.Telex))
					{
						f_ObjConatctItem.EmailList.Add(objCardContact.EmailAddresses[i].Address);
					}
				}
				// Second pass: i is advanced inside the body, so one iteration fills Email1,
				// Email2 and Email3 from consecutive entries. For example, with entries [A, B, C,
				// D] that are all non-Telex, the first iteration sets Email1=A, Email2=B and
				// Email3=C; D, found with Email1 already set, stays in EmailList only.
				for (int i = 0; i < objCardContact.EmailAddresses.Count; i++)
				{
					if (!objCardContact.EmailAddresses[i].EmailType.Equals(CardContactEmailAddressType.Telex) && f_ObjConatctItem.Email1Address == null)
					{
						f_ObjConatctItem.Email1Address = objCardContact.EmailAddresses[i].Address;
						// The type is stored as the enum member name produced by ToString.
						f_ObjConatctItem.Email1AddressType = objCardContact.EmailAddresses[i].EmailType.ToString();
						f_ObjConatctItem.Email1DisplayName = objCardContact.EmailAddresses[i].Address;
						// A Telex entry met by this advance is passed over without reaching the
						// Telex branch. With [A, T, B], where only T is Telex, Email1 is A, Email2
						// stays null, Email3 is B, and T never sets TelexNumber.
						if (++i < objCardContact.EmailAddresses.Count && !objCardContact.EmailAddresses[i].EmailType.Equals(CardContactEmailAddressType.Telex))
						{
							f_ObjConatctItem.Email2Address = objCardContact.EmailAddresses[i].Address;
							f_ObjConatctItem.Email2AddressType = objCardContact.EmailAddresses[i].EmailType.ToString();
							f_ObjConatctItem.Email2DisplayName = objCardContact.EmailAddresses[i].Address;
						}
						if (++i < objCardContact.EmailAddresses.Count && !objCardContact.EmailAddresses[i].EmailType.Equals(CardContactEmailAddressType.Telex))
						{
							f_ObjConatctItem.Email3Address = objCardContact.EmailAddresses[i].Address;
							f_ObjConatctItem.Email3AddressType = objCardContact.EmailAddresses[i].EmailType.ToString();
							f_ObjConatctItem.Email3DisplayName = objCardContact.EmailAddresses[i].Address;
						}
					}
					else if (objCardContact.EmailAddresses[i].EmailType.Equals(CardContactEmailAddressType.Telex))
					{
						// Only Telex entries reach this branch; a non-Telex entry met after Email1
						// is set matches neither branch. The last Telex entry handled wins.
						f_ObjConatctItem.TelexNumber = objCardContact.EmailAddresses[i].Address;
					}
				}
				for (int i = 0; i < objCardContact.Photos.Count; i++)
				{
					// Each photo gets its own objSysMessaging instance, which is filled and
					// added to Attachments.
					this.objSysMessaging = new TORTEZA.SysMessagingItems.Attachment();
					// The name and extension are always those of a JPEG file, whatever format the
					// photo bytes are in.
					this.objSysMessaging.AttachmentContactPhoto = true;
					this.objSysMessaging.Extension = ".jpeg";
					this.objSysMessaging.FileName = "ContactImage.jpeg";
					this.objSysMessaging.DisplayName = "ContactImage.jpeg";
					this.objSysMessaging.AsArray = objCardContact.Photos[i].GetBytes();
					this.objSysMessaging.Attachment_Path = "ContactImage.jpeg";
					TORTEZA.SysMessagingItems.AttachmentID objidAttachmentInfo = new TORTEZA.SysMessagingItems.AttachmentID();
					// A new GUID per photo means the attachment IDs differ on every run, even for
					// the same card.
					Guid guid = Guid.NewGuid();
					string AttachmentID = guid.ToString();
					objidAttachmentInfo.m_strAttachmentID = AttachmentID;
					// Links the attachment to whatever Contact_ID the item holds at this point;
					// nothing in this class sets that value.
					objidAttachmentInfo.m_objItemID = f_ObjConatctItem.Contact_ID;
					objidAttachmentInfo.m_objItemType = TORTEZA.SysMessagingItems.IPMClassType.CONTACT;
					this.objSysMessaging.Attachment_ID = objidAttachmentInfo;
					f_ObjConatctItem.Attachments.Add(this.objSysMessaging);
				}
				// Each note overwrites the last one, so Notes ends up holding only the final
				// note's text; Body holds it too, as the CSV, Yahoo CSV and HTML writers read it.
				for (int i = 0; i < objCardContact.Notes.Count; i++)
				{
					f_ObjConatctItem.Notes = objCardContact.Notes[i].Text;
					f_ObjConatctItem.Body = objCardContact.Notes[i].Text;
				}
				// WebPage ends up holding the last website, while URLList receives every URL in
				// card order.
				for (int i = 0; i < objCardContact.Websites.Count; i++)
				{
					f_ObjConatctItem.WebPage = objCardContact.Websites[i].Url;
					f_ObjConatctItem.URLList.Add(objCardContact.Websites[i].Url);
				}
			}
			catch (Exception ex)
			{
				AssignProperties.m_objLogFile.LogError(this.CLASS_NAME, m_strModuleName, ex);
			}
		}

		/// <summary>
		/// Runs once, before the first use of the class, so the shared logger exists before any
		/// catch block uses it. If this constructor throws, the type cannot be used and later
		/// accesses fail with TypeInitializationException.
		/// </summary>
		static AssignProperties()
		{
			AssignProperties.m_objLogFile = new Logger.ExceptionLogger("AssignProperties");
		}
	}
}
