/*
 * Converts one MAPI contact message, read through Aspose.Email, into the reader's ContactItem
 * record, covering its identity, contact fields, dates, body and attachments. The single method
 * builds a fresh ContactItem and chooses its IDs from the view type and the folder data already on
 * the caller's contact. It then copies tag-based and named properties and walks the attachment
 * collection. Each fully read attachment is saved to a temporary file to measure its size, and the
 * file is deleted afterwards. Unless filtered out, .eml and .msg attachments are parsed into Mail
 * objects through setMailPropertyByChilkatMail or ReadEmbeddedMSG, and other attachments take
 * their bytes from BinaryData. The method disposes the MapiMessage it is given and finally
 * replaces the caller's contact with the new record.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using Aspose.Email.Mapi;

using TORTEZA;
using TORTEZA.SysMessagingItems;
using TORTEZA.MessagingHelper;
using TORTEZA.Reader;

namespace TORTEZA.MsgEngine
{
    public partial class MSGReader : TORTEZA.Reader.Reader2.IReader2, TORTEZA.Reader.IReader, System.ICloneable
    {
        #region "Private Methods"
        /// <summary>
        /// Fills p_ContactObj from p_asposeMailObj. The incoming contact must already carry a
        /// Contact_ID, and usually its folder ID or FoldePath, because those values are copied into
        /// the IDs of the new record and its attachments. When pIsGetAttachment is true, only the
        /// attachment at index pattachmentNumber is fully read, and the subject, times, categories
        /// and body are skipped. p_IsApplyAttachmentFilter lets the ExcludeAll filter in
        /// m_ScamParams drop attachment contents.
        /// </summary>
        private void setContactProperty(ref ContactItem p_ContactObj, MapiMessage p_asposeMailObj, bool p_IsApplyAttachmentFilter, bool pIsGetAttachment, int pattachmentNumber)
        {
            // Built from scratch and only assigned back to p_ContactObj at the end, so fields on
            // the incoming contact other than its ID data are not carried over.
            ContactItem l_tmpContactObj = null;
            // Holds the attachment being built in the loop; the loop's finally clears this
            // reference after each pass.
            Attachment l_tmpAttachment = null;


            // Every failure inside is logged by the outer catch rather than thrown, so the caller
            // still gets a record back, possibly only partly filled.
            try
            {
                if (l_tmpContactObj == null)
                {
                    l_tmpContactObj = new ContactItem();
                }

                // Three ways to build the contact ID. In the Folder Explorer view with no folder
                // ID on the incoming contact, the reader ID comes from m_mailBoxId, the mailbox
                // from m_strFolderId and the folder part from FoldePath. Anything else that is not
                // a Folder Explorer contact with a non-empty folder ID string takes the last
                // branch. That includes Folder Explorer with an empty folder ID. The same
                // three-way choice is repeated below for attachment and embedded mail IDs.
                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_ContactObj.Contact_ID.m_objFolderID == null)
                {

                    l_tmpContactObj.Contact_ID = new ContactID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, p_ContactObj.FoldePath, p_ContactObj.Contact_ID.strContactID);
                }
                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID))
                {
                    // This case keeps the incoming contact's own mailbox and folder IDs; only the
                    // reader ID comes from m_mailBoxId.
                    l_tmpContactObj.Contact_ID = new ContactID(m_mailBoxId.m_strReaderID, p_ContactObj.Contact_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID, p_ContactObj.Contact_ID.strContactID);

                }
                else
                {
                    // Fallback case: reader and mailbox IDs come from m_Mailbox, while the folder
                    // ID is read from the incoming contact.
                    l_tmpContactObj.Contact_ID = new ContactID(m_Mailbox.m_objMailboxID.m_strReaderID, m_Mailbox.m_objMailboxID.m_strMailboxID, p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID, p_ContactObj.Contact_ID.strContactID);
                }

                // Only non-null values are copied, so the represented sender fields stay at their
                // defaults when the message has none.
                if (p_asposeMailObj.SentRepresentingEmailAddress != null)
                {
                    l_tmpContactObj.SentOnBehalfOfEmailAddress = p_asposeMailObj.SentRepresentingEmailAddress;
                }

                if (p_asposeMailObj.SentRepresentingName != null)
                {
                    l_tmpContactObj.SentOnBehalfOfName = p_asposeMailObj.SentRepresentingName;
                }


                // From here on each field but the e-mail addresses is a direct property read. The
                // record takes whatever GetPropertyString returns for a property that is absent,
                // with no fallback.
                l_tmpContactObj.JobTitle = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_TITLE_W);
                // WebPage and BusinessHomePage both come from the same business home page tag.
                l_tmpContactObj.WebPage = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_HOME_PAGE_W);

                // The e-mail addresses are named properties of the contact, so they are matched
                // by their object-model name rather than read by a fixed tag.
                foreach (MapiNamedProperty l_namedProperty in p_asposeMailObj.NamedProperties.Values)
                {
                    // Each named property is tested against every name. An Oom matching none of
                    // them is ignored, and a name seen twice leaves the later value.
                    if (l_namedProperty.Oom == "Email1Address") l_tmpContactObj.Email1Address = l_namedProperty.GetString();
                    if (l_namedProperty.Oom == "Email1AddressType") l_tmpContactObj.Email1AddressType = l_namedProperty.GetString();
                    if (l_namedProperty.Oom == "Email1DisplayName") l_tmpContactObj.Email1DisplayName = l_namedProperty.GetString();

                    if (l_namedProperty.Oom == "Email2Address") l_tmpContactObj.Email2Address = l_namedProperty.GetString();
                    if (l_namedProperty.Oom == "Email2AddressType") l_tmpContactObj.Email2AddressType = l_namedProperty.GetString();
                    if (l_namedProperty.Oom == "Email2DisplayName") l_tmpContactObj.Email2DisplayName = l_namedProperty.GetString();

                    if (l_namedProperty.Oom == "Email3Address") l_tmpContactObj.Email3Address = l_namedProperty.GetString();
                    if (l_namedProperty.Oom == "Email3AddressType") l_tmpContactObj.Email3AddressType = l_namedProperty.GetString();
                    if (l_namedProperty.Oom == "Email3DisplayName") l_tmpContactObj.Email3DisplayName = l_namedProperty.GetString();
                }

                l_tmpContactObj.BusinessHomePage = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_HOME_PAGE_W);
                // Company and subject are joined with one space, and the space stays when a part
                // is missing: company Acme with subject Jane Doe gives "Acme Jane Doe", and no
                // company gives " Jane Doe".
                l_tmpContactObj.CompanyAndFullName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_COMPANY_NAME_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_SUBJECT_W);


                // The five home address parts are joined with single spaces in street, city,
                // state, postal code, country order. Example: "1 Main St", "Springfield", no
                // state, "12345", "US" gives "1 Main St Springfield  12345 US", with two spaces
                // where the state would be.
                l_tmpContactObj.HomeAddress = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_STREET_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_CITY_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_STATE_OR_PROVINCE_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_POSTAL_CODE_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_COUNTRY_W);

                l_tmpContactObj.HomeAddressStreet = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_STREET_W);

                l_tmpContactObj.HomeAddressCity = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_CITY_W);

                l_tmpContactObj.HomeAddressState = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_STATE_OR_PROVINCE_W);

                l_tmpContactObj.HomeAddressPostalCode = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_POSTAL_CODE_W);

                l_tmpContactObj.HomeAddressCountry = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_ADDRESS_COUNTRY_W);

                // Built from the business address tags with the same joining rule as the home
                // address.
                l_tmpContactObj.BusinessAddress = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_STREET_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_CITY_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_STATE_OR_PROVINCE_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_POSTAL_CODE_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_COUNTRY_W);

                l_tmpContactObj.BusinessAddressStreet = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_STREET_W);

                l_tmpContactObj.BusinessAddressCity = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_CITY_W);

                l_tmpContactObj.BusinessAddressState = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_STATE_OR_PROVINCE_W);

                l_tmpContactObj.BusinessAddressPostalCode = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_POSTAL_CODE_W);

                l_tmpContactObj.BusinessAddressCountry = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_COUNTRY_W);

                // The mailing address fields are all filled from the business address tags, so
                // they match BusinessAddress and its parts.
                l_tmpContactObj.MailingAddress = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_STREET_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_CITY_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_STATE_OR_PROVINCE_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_POSTAL_CODE_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_COUNTRY_W);

                l_tmpContactObj.MailingAddressStreet = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_STREET_W);

                l_tmpContactObj.MailingAddressCity = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_CITY_W);

                l_tmpContactObj.MailingAddressState = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_STATE_OR_PROVINCE_W);

                l_tmpContactObj.MailingAddressPostalCode = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_POSTAL_CODE_W);

                l_tmpContactObj.MailingAddressCountry = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_ADDRESS_COUNTRY_W);

                // The other address uses the same joining rule, from the other address tags.
                l_tmpContactObj.OtherAddress = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_STREET_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_CITY_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_STATE_OR_PROVINCE_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_POSTAL_CODE_W) + " " + p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_COUNTRY_W);

                l_tmpContactObj.OtherAddressStreet = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_STREET_W);

                l_tmpContactObj.OtherAddressCity = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_CITY_W);

                l_tmpContactObj.OtherAddressState = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_STATE_OR_PROVINCE_W);

                l_tmpContactObj.OtherAddressPostalCode = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_POSTAL_CODE_W);

                l_tmpContactObj.OtherAddressCountry = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_ADDRESS_COUNTRY_W);

                l_tmpContactObj.AssistantTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_ASSISTANT_TELEPHONE_NUMBER_W);

                // FullName, and FileAs below, take the subject of the contact message rather than
                // being built from the name parts.
                l_tmpContactObj.FullName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_SUBJECT_W);

                l_tmpContactObj.MobileTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_MOBILE_TELEPHONE_NUMBER_W);

                l_tmpContactObj.CompanyName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_COMPANY_NAME_W);

                l_tmpContactObj.FileAs = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_SUBJECT_W);

                l_tmpContactObj.BusinessTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_TELEPHONE_NUMBER_W);

                l_tmpContactObj.Business2TelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS2_TELEPHONE_NUMBER_W);

                l_tmpContactObj.BusinessFaxNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_BUSINESS_FAX_NUMBER_W);

                l_tmpContactObj.CallbackTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_CALLBACK_TELEPHONE_NUMBER_W);

                l_tmpContactObj.CarTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_CAR_TELEPHONE_NUMBER_W);

                l_tmpContactObj.CompanyMainTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_COMPANY_MAIN_PHONE_NUMBER_W);

                l_tmpContactObj.HomeTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_TELEPHONE_NUMBER_W);

                l_tmpContactObj.Home2TelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME2_TELEPHONE_NUMBER_W);

                l_tmpContactObj.HomeFaxNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_HOME_FAX_NUMBER_W);

                l_tmpContactObj.ISDNNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_ISDN_NUMBER_W);

                l_tmpContactObj.MobileTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_MOBILE_TELEPHONE_NUMBER_W);

                l_tmpContactObj.OtherTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OTHER_TELEPHONE_NUMBER_W);

                // OtherFaxNumber is read from the primary fax tag.
                l_tmpContactObj.OtherFaxNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_PRIMARY_FAX_NUMBER_W);

                l_tmpContactObj.PagerNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_PAGER_TELEPHONE_NUMBER_W);

                l_tmpContactObj.PrimaryTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_PRIMARY_TELEPHONE_NUMBER_W);

                l_tmpContactObj.RadioTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_RADIO_TELEPHONE_NUMBER_W);

                l_tmpContactObj.TelexNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_TELEX_NUMBER_W);

                l_tmpContactObj.TTYTDDTelephoneNumber = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_TTYTDD_PHONE_NUMBER_W);

                l_tmpContactObj.Department = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_DEPARTMENT_NAME_W);

                l_tmpContactObj.ManagerName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_MANAGER_NAME_W);

                l_tmpContactObj.AssistantName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_ASSISTANT_W);

                l_tmpContactObj.OfficeLocation = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_OFFICE_LOCATION_W);

                l_tmpContactObj.Profession = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_PROFESSION_W);

                l_tmpContactObj.NickName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_NICKNAME_W);

                l_tmpContactObj.Spouse = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_SPOUSE_NAME_W);

                // Title holds the display name prefix, and Suffix the generation tag.
                l_tmpContactObj.Title = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_DISPLAY_NAME_PREFIX_W);

                l_tmpContactObj.Suffix = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_GENERATION_W);

                l_tmpContactObj.ContactAccount = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_ACCOUNT_W);

                l_tmpContactObj.ComputerNetworkName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_COMPUTER_NETWORK_NAME_W);

                l_tmpContactObj.LastName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_SURNAME_W);

                l_tmpContactObj.FirstName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_GIVEN_NAME_W);

                l_tmpContactObj.MiddleName = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_MIDDLE_NAME_W);

                // EntryID is read as a string from the active user entry ID tag.
                l_tmpContactObj.EntryID = p_asposeMailObj.GetPropertyString(Aspose.Email.Mapi.MapiPropertyTag.PR_ACTIVE_USER_ENTRYID);

                // When the full item is read, ConversationTopic is set again below from the
                // message's own property.
                l_tmpContactObj.ConversationTopic = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_CONVERSATION_TOPIC_W);

                // MessageClass is copied as stored on the message, with no check that it is a
                // contact class.
                l_tmpContactObj.MessageClass = p_asposeMailObj.GetPropertyString(MapiPropertyTag.PR_MESSAGE_CLASS_W);

                // GetPropertyDateTime returns a nullable value, and Value throws when the property
                // is absent. The empty catch then leaves Birthday at its default. Anniversary
                // below follows the same rule.
                try
                {
                    // The stored time is converted to local time before it is kept.
                    l_tmpContactObj.Birthday = p_asposeMailObj.GetPropertyDateTime(MapiPropertyTag.PR_BIRTHDAY).Value.ToLocalTime();

                }
                catch (Exception l_excp)
                {
                }
                try
                {
                    l_tmpContactObj.Anniversary = p_asposeMailObj.GetPropertyDateTime(MapiPropertyTag.PR_WEDDING_ANNIVERSARY).Value.ToLocalTime();

                }
                catch (Exception l_excp)
                {
                }

                // When only one attachment is wanted, the subject, times, categories and body are
                // skipped, and those fields stay at their defaults.
                if (pIsGetAttachment == false)
                {
                    try
                    {
                        // Subject and topic are set together; a failure in either is logged and
                        // the method goes on.
                        l_tmpContactObj.Subject = p_asposeMailObj.Subject;
                        l_tmpContactObj.ConversationTopic = p_asposeMailObj.ConversationTopic;
                    }
                    catch (Exception excp)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.StackTrace);
                    }

                    try
                    {
                        // Creation and modification times follow the same absent-means-default
                        // rule as the birthday.
                        l_tmpContactObj.CreationTime = p_asposeMailObj.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value.ToLocalTime();

                    }
                    catch (Exception l_excp)
                    {
                    }
                    try
                    {
                        l_tmpContactObj.LastModificationTime = p_asposeMailObj.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value.ToLocalTime();

                    }
                    catch (Exception l_excp)
                    {
                    }


                    // Each of the two submission times stands in for the other when one is unset,
                    // which shows as year 1. Example: a message with a submit time but no delivery
                    // time gets its submit time as ReceivedTime, and SentOn is kept.
                    try
                    {
                        l_tmpContactObj.SentOn = p_asposeMailObj.ClientSubmitTime.ToLocalTime();

                        l_tmpContactObj.ReceivedTime = p_asposeMailObj.DeliveryTime.ToLocalTime();

                        if (l_tmpContactObj.ReceivedTime.Year == 1)
                        {
                            l_tmpContactObj.ReceivedTime = p_asposeMailObj.ClientSubmitTime.ToLocalTime();

                        }
                        // Runs after ReceivedTime has been replaced, but reads DeliveryTime again,
                        // so when both times are unset both fields stay in year 1.
                        if (l_tmpContactObj.SentOn.Year == 1)
                        {
                            l_tmpContactObj.SentOn = p_asposeMailObj.DeliveryTime.ToLocalTime();
                        }


                    }
                    catch (Exception excp)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.StackTrace);
                    }

                    MapiProperty l_Importance = p_asposeMailObj.Properties[MapiPropertyTag.PR_IMPORTANCE];
                    MapiProperty l_Sentivity = p_asposeMailObj.Properties[MapiPropertyTag.PR_SENSITIVITY];

                    // Categories are joined with semicolons and no spaces: Work and VIP give
                    // "Work;VIP". An empty list leaves the joined string null, and a null
                    // Categories property leaves the field untouched.
                    if (p_asposeMailObj.Categories != null)
                    {
                        string l_tempCatagories = null;
                        foreach (string l_tempCatagory in p_asposeMailObj.Categories)
                        {
                            if (l_tempCatagories != null)
                                l_tempCatagories += ";" + l_tempCatagory;
                            else
                                l_tempCatagories = l_tempCatagory;
                        }
                        l_tmpContactObj.Categories = l_tempCatagories;
                    }

                    try
                    {
                        // BodyFormat keeps the numeric value of the Aspose body type. Only the
                        // body field matching that type is filled, so an HTML contact gets no
                        // plain Body here.
                        l_tmpContactObj.BodyFormat = Convert.ToInt32(p_asposeMailObj.BodyType);

                        if (p_asposeMailObj.BodyType == BodyContentType.PlainText)
                        {
                            l_tmpContactObj.Body = p_asposeMailObj.Body;
                        }

                        if (p_asposeMailObj.BodyType == BodyContentType.Html)
                        {
                            l_tmpContactObj.HTMLBody = p_asposeMailObj.BodyHtml;
                        }

                        if (p_asposeMailObj.BodyType == BodyContentType.Rtf)
                        {
                            l_tmpContactObj.RTFBody = p_asposeMailObj.BodyRtf;
                        }
                    }
                    catch (Exception excp)
                    {
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.StackTrace);
                    }
                }


                // AttachmentCount is the raw count of the collection, whether or not every
                // attachment is later read in full.
                l_tmpContactObj.AttachmentCount = p_asposeMailObj.Attachments.Count;

                if (p_asposeMailObj.Attachments != null)
                {
                    // j counts attachments added to the list and becomes the index part of each
                    // attachment ID. l_AttObjIndex is the position in the source collection that
                    // is compared with pattachmentNumber.
                    int j = 0;
                    int l_AttObjIndex = -1;
                    l_tmpContactObj.Attachments = new System.Collections.ArrayList();
                    MapiAttachmentCollection l_attachments = p_asposeMailObj.Attachments;
                    
                    // Declared outside the loop so the cleanup after the loop can dispose whatever
                    // is still held.
                    Chilkat.Email lEmailParser = null;
                    Mail l_tmpMail = null;

                    foreach (MapiAttachment l_oAttachmentS in l_attachments)
                    {

                        try
                        {
                            // A new Attachment is made for every source entry, including those
                            // that only become placeholders.
                            l_tmpAttachment = new Attachment();

                            // Starts at -1, so the first attachment gets index 0.
                            l_AttObjIndex++;

                            // Attachments other than the requested one are added as empty
                            // placeholders, so list positions still match collection indexes.
                            // Example: three attachments with pattachmentNumber 1 give an empty
                            // entry at 0, the full attachment at 1 with ID index "1", and an empty
                            // entry at 2.
                            if (pIsGetAttachment == true && l_AttObjIndex != pattachmentNumber)
                            {
                                j++;

                                l_tmpContactObj.Attachments.Add(l_tmpAttachment);
                                continue;
                            }

                            #region "Setting Attachment Properties"


                            try
                            {

                                // The long file name is preferred, then the short one. When both
                                // are empty, the fallback below names the file "Attachment".
                                if (string.IsNullOrEmpty(l_oAttachmentS.LongFileName) == false) { l_tmpAttachment.FileName = l_oAttachmentS.LongFileName; } else if (string.IsNullOrEmpty(l_oAttachmentS.FileName) == false) { l_tmpAttachment.FileName = l_oAttachmentS.FileName; }
                                if (string.IsNullOrEmpty(l_oAttachmentS.DisplayName) == false) l_tmpAttachment.DisplayName = l_oAttachmentS.DisplayName;
                                if (string.IsNullOrEmpty(l_oAttachmentS.LongFileName) == true && string.IsNullOrEmpty(l_oAttachmentS.FileName) == true) { l_tmpAttachment.FileName = "Attachment"; }
                                // The display name gets the same fallback, independently of the
                                // file name.
                                if (string.IsNullOrEmpty(l_oAttachmentS.DisplayName) == true) l_tmpAttachment.DisplayName = "Attachment";

                                try
                                {
                                    // The content ID is tried under one string tag, then under a
                                    // second when the first gives nothing. Any content ID found
                                    // marks the attachment Hidden.
                                    l_tmpAttachment.ContentID = l_oAttachmentS.GetPropertyString(0x3712001E);
                                    if (string.IsNullOrEmpty(l_tmpAttachment.ContentID)) l_tmpAttachment.ContentID = l_oAttachmentS.GetPropertyString(0x3712001F);
                                    if (string.IsNullOrEmpty(l_tmpAttachment.ContentID) == false) l_tmpAttachment.Hidden = true;
                                }
                                catch (Exception excp)
                                { }

                                //Get metadata Date/Time properties...Start...(e.g.CreationDate,LastAccessTimeDate,LastModifiedDate)
                                try
                                {
                                    // A new metadata object is created even when none of the three
                                    // times is present. Each time is copied only when its property
                                    // has a value, and the modification and creation times are
                                    // also stored on the attachment itself.
                                    l_tmpAttachment.FileMetaDataProperties = new MetaDataProperties();

                                    //PR_LAST_ACCESS_TIME
                                    if (l_oAttachmentS.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME).HasValue)
                                    {
                                        l_tmpAttachment.FileMetaDataProperties.LastAccessTimeDate = l_oAttachmentS.GetPropertyDateTime(MapiPropertyTag.PR_LAST_ACCESS_TIME).Value;
                                    }

                                    //PR_LAST_MODIFICATION_TIME(LastModifiedDate)
                                    if (l_oAttachmentS.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).HasValue)
                                    {
                                        l_tmpAttachment.LastModificationTime = l_oAttachmentS.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value;
                                        l_tmpAttachment.FileMetaDataProperties.LastModifiedDate = l_oAttachmentS.GetPropertyDateTime(MapiPropertyTag.PR_LAST_MODIFICATION_TIME).Value;
                                    }

                                    //PR_CREATION_TIME(CreationDate)
                                    if (l_oAttachmentS.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).HasValue)
                                    {
                                        l_tmpAttachment.CreationTime = l_oAttachmentS.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value;
                                        l_tmpAttachment.FileMetaDataProperties.CreationDate = l_oAttachmentS.GetPropertyDateTime(MapiPropertyTag.PR_CREATION_TIME).Value;
                                    }
                                }
                                catch (Exception excp) { }
                                //Get metadata Date/Time properties...End...
                            }
                            catch (Exception excp) { }
                            try
                            {
                                // The extension falls back to the one in the chosen file name.
                                // Path.GetExtension keeps the dot, so "report.pdf" gives ".pdf",
                                // while the "Attachment" fallback name gives an empty extension.
                                if (string.IsNullOrEmpty(l_oAttachmentS.Extension) == true)
                                {
                                    if (!string.IsNullOrEmpty(l_tmpAttachment.FileName))
                                    {
                                        l_tmpAttachment.Extension = Path.GetExtension(l_tmpAttachment.FileName);
                                    }
                                }
                                else l_tmpAttachment.Extension = l_oAttachmentS.Extension;
                            }
                            catch (Exception excp) { }

                            #endregion

                            #region "Setting Embedded Attachment Properties"
                            // Only the .eml and .msg extensions, in any letter case, are treated
                            // as embedded messages; everything else goes to the plain attachment
                            // branch.
                            if (!String.IsNullOrEmpty(l_tmpAttachment.Extension) && (l_tmpAttachment.Extension.ToLower().Equals(".eml") || l_tmpAttachment.Extension.ToLower().Equals(".msg")))
                            {


                                try
                                {
                                    // Embedded messages are always marked Hidden and flagged
                                    // IsEmbeded.
                                    l_tmpAttachment.Hidden = true;
                                    l_tmpAttachment.IsEmbeded = true;
                                    l_tmpAttachment.FileNameLong = l_oAttachmentS.LongFileName;

                                    if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_ContactObj.Contact_ID.m_objFolderID == null)
                                    {
                                        // The attachment ID follows the same three-way choice as
                                        // the contact ID, with j as its last part. In this case
                                        // the folder part comes from m_strFolderId rather than
                                        // FoldePath.
                                        l_tmpAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_ContactObj.Contact_ID.strContactID, j.ToString());

                                    }
                                    else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID))
                                    {
                                        l_tmpAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_ContactObj.Contact_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID, p_ContactObj.Contact_ID.strContactID, j.ToString());
                                    }
                                    else
                                    {
                                        // In this case the reader part is m_readerId, while the
                                        // contact itself took its reader ID from m_Mailbox.
                                        l_tmpAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID, p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID, l_tmpContactObj.Contact_ID.strContactID, j.ToString());
                                    }
                                    
                                    // The temp file name is a fresh GUID plus the extension, so
                                    // attachments with the same name do not collide. The source
                                    // extension is used first, then the one derived from the file
                                    // name.
                                    if (!string.IsNullOrEmpty(l_oAttachmentS.Extension))
                                    {
                                        l_tmpAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, System.Guid.NewGuid().ToString() + l_oAttachmentS.Extension);
                                    }
                                    else if(!string.IsNullOrEmpty(l_tmpAttachment.Extension)) 
                                    {
                                        l_tmpAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, System.Guid.NewGuid().ToString() + l_tmpAttachment.Extension);
                                    }

                                    // The temp folder is created on demand before the save.
                                    if (!System.IO.Directory.Exists(MessageClass.TempMailPath))
                                    {
                                        System.IO.Directory.CreateDirectory(MessageClass.TempMailPath);
                                    }
                                    // A failed save is retried once after 100 ms. If the retry
                                    // also fails, the first error's message is logged and
                                    // processing goes on.
                                    try
                                    {
                                        l_oAttachmentS.Save(l_tmpAttachment.Attachment_Path);
                                    }
                                    catch(Exception excp)
                                    {
                                        try
                                        {
                                            Thread.Sleep(100);
                                            l_oAttachmentS.Save(l_tmpAttachment.Attachment_Path);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                                        }
                                    }
                                    
                                    // FileSize is the length of the saved temp file, cast to int.
                                    // If no file was saved, FileInfo.Length throws, the catch of
                                    // this embedded block logs it, and the message is not parsed.
                                    l_tmpAttachment.FileSize = (int)(new FileInfo(l_tmpAttachment.Attachment_Path).Length);

                                    // With ExcludeAll set and the filter applied, the embedded
                                    // message is not parsed. Its bytes are also not loaded later,
                                    // although the file was saved to measure its size and is
                                    // deleted below.
                                    if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll == true && p_IsApplyAttachmentFilter == true) l_tmpAttachment.EmbeddedMessage = null;
                                    else
                                    {
                                        if (l_tmpAttachment.Extension.ToLower().Equals(".eml"))
                                        {
                                            // A .eml attachment is parsed by Chilkat from the temp
                                            // file and then mapped into a Mail through
                                            // setMailPropertyByChilkatMail; the parser is disposed
                                            // right after.
                                            lEmailParser = new Chilkat.Email();
                                            l_tmpMail = new Mail();

                                            lEmailParser.LoadEml(l_tmpAttachment.Attachment_Path);

                                            // The mail ID uses the same three-way choice; in the
                                            // last case the mailbox part comes from m_mailBoxId
                                            // rather than m_Mailbox.
                                            if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_ContactObj.Contact_ID.m_objFolderID == null)
                                            {
                                                l_tmpMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_ContactObj.Contact_ID.strContactID);
                                            }
                                            else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID))
                                            {
                                                l_tmpMail.m_objMailID = new MailID(m_mailBoxId.m_strReaderID, p_ContactObj.Contact_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID, p_ContactObj.Contact_ID.strContactID);
                                            }
                                            else
                                            {
                                                l_tmpMail.m_objMailID = new MailID(m_readerId.ToString(), m_mailBoxId.m_strMailboxID, p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID, p_ContactObj.Contact_ID.strContactID);
                                            }

                                            // The fourth argument is false, so the embedded mail
                                            // is read in full, while pattachmentNumber is passed
                                            // through unchanged.
                                            setMailPropertyByChilkatMail(ref l_tmpMail, lEmailParser, p_IsApplyAttachmentFilter, false, pattachmentNumber);


                                            l_tmpAttachment.EmbeddedMessage = l_tmpMail;

                                            if (lEmailParser != null)
                                            {
                                                lEmailParser.Dispose();
                                                lEmailParser = null;
                                            }

                                            if (l_tmpMail != null)
                                            {
                                                // Only the local reference is dropped; the Mail
                                                // object lives on as EmbeddedMessage.
                                                l_tmpMail = null;
                                            }

                                        }
                                        else if (l_tmpAttachment.Extension.ToLower().Equals(".msg"))
                                        {
                                            // This Mail only carries the ID handed to
                                            // ReadEmbeddedMSG; the Mail it returns is what gets
                                            // stored.
                                            Mail msg = new Mail();
                                            // This ID uses the new contact's mailbox and folder.
                                            msg.m_objMail_ID = new MailID(this.m_mailBoxId.m_strReaderID, l_tmpContactObj.Contact_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, l_tmpContactObj.Contact_ID.m_objFolderID.m_strFolderID, p_ContactObj.Contact_ID.strContactID);

                                            // A .msg attachment is read from its temp file by
                                            // ReadEmbeddedMSG, which gets the new record's
                                            // FoldePath and the ID built above.
                                            l_tmpMail = ReadEmbeddedMSG(l_tmpAttachment.Attachment_Path, l_tmpContactObj.FoldePath, msg.m_objMail_ID);

                                            l_tmpAttachment.EmbeddedMessage = l_tmpMail;

                                            if (l_tmpMail != null)
                                            {
                                                l_tmpMail = null;
                                            }
                                        }
                                    }
                                }
                                catch (Exception excp) { m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp); }

                            }
                            else
                            {
                                // For plain attachments the bytes come straight from BinaryData
                                // unless everything is filtered out. When they are filtered,
                                // AsArray stays null.
                                if (m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll == true && p_IsApplyAttachmentFilter == true) l_tmpAttachment.AsArray = null;
                                else l_tmpAttachment.AsArray = l_oAttachmentS.BinaryData;
                               


                                // FileNameLong is copied as is, so it may be null or empty even
                                // when FileName got a fallback.
                                l_tmpAttachment.FileNameLong = l_oAttachmentS.LongFileName;


                                // Same three-way ID choice as for embedded attachments, again with
                                // j as the index part.
                                if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && p_ContactObj.Contact_ID.m_objFolderID == null)
                                {
                                    l_tmpAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, m_strFolderId.m_objMailboxId.m_strMailboxID, m_strFolderId.m_strFolderID, p_ContactObj.Contact_ID.strContactID, j.ToString());

                                }
                                else if (m_strViewType != null && m_strViewType.Equals("Folder Explorer") && !string.IsNullOrEmpty(p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID))
                                {
                                    l_tmpAttachment.Attachment_ID = new AttachmentID(m_mailBoxId.m_strReaderID, p_ContactObj.Contact_ID.m_objFolderID.m_objMailboxId.m_strMailboxID, p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID, p_ContactObj.Contact_ID.strContactID, j.ToString());

                                }
                                else
                                {
                                    // As in the embedded branch, the reader part here is
                                    // m_readerId.
                                    l_tmpAttachment.Attachment_ID = new AttachmentID(m_readerId.ToString(), m_Mailbox.m_objMailboxID.m_strMailboxID, p_ContactObj.Contact_ID.m_objFolderID.m_strFolderID, l_tmpContactObj.Contact_ID.strContactID, j.ToString());
                                }

                                try
                                {
                                    // Without a source extension, the temp file is named by the
                                    // GUID alone.
                                    if (!string.IsNullOrEmpty(l_oAttachmentS.Extension))
                                    {
                                        l_tmpAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, System.Guid.NewGuid().ToString() + l_oAttachmentS.Extension);
                                    }
                                    else
                                    {
                                        l_tmpAttachment.Attachment_Path = Path.Combine(MessageClass.TempMailPath, System.Guid.NewGuid().ToString());
                                    }

                                    try
                                    {
                                        // Same single retry after 100 ms as for embedded
                                        // attachments.
                                        l_oAttachmentS.Save(l_tmpAttachment.Attachment_Path);
                                    }
                                    catch (Exception excp)
                                    {
                                        try
                                        {
                                            Thread.Sleep(100);
                                            l_oAttachmentS.Save(l_tmpAttachment.Attachment_Path);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                                        }
                                    }

                                    // Only attachments still without a content ID are checked.
                                    // When IsInlineAttachment reports the attachment as inline for
                                    // this body type, it is hidden and its content ID is read from
                                    // the second tag.
                                    if (string.IsNullOrEmpty(l_tmpAttachment.ContentID))
                                        if (IsInlineAttachment(l_oAttachmentS, p_asposeMailObj.BodyType))
                                        {
                                            l_tmpAttachment.Hidden = true;
                                            l_tmpAttachment.ContentID = l_oAttachmentS.GetPropertyString(0x3712001F);
                                        }

                                    //Get file size
                                    try
                                    {
                                        // The file is saved once more if it is missing, and the
                                        // size is only set when the file exists, so a failed save
                                        // leaves FileSize at its default.
                                        if (!File.Exists(l_tmpAttachment.Attachment_Path)) l_oAttachmentS.Save(l_tmpAttachment.Attachment_Path);
                                        if (File.Exists(l_tmpAttachment.Attachment_Path)) l_tmpAttachment.FileSize = (int)(new FileInfo(l_tmpAttachment.Attachment_Path).Length);
                                    }
                                    catch (Exception l_oExcp)
                                    {
                                        m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty :: Reading file size failed ", l_oExcp.Message);
                                    }
                                }
                                catch (Exception excp)
                                {
                                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                                }
                            }
                            #endregion
                            try
                            {
                                // This fills the bytes from the temp file whenever they are still
                                // null, unless everything is filtered out. That covers embedded
                                // messages, while an excluded attachment keeps no bytes.
                                if (l_tmpAttachment.AsArray == null && !(m_ScamParams != null && m_ScamParams.m_objGetParams != null && m_ScamParams.m_objGetParams.AttachFilter != null && m_ScamParams.m_objGetParams.AttachFilter.ExcludeAll == true && p_IsApplyAttachmentFilter == true))
                                {
                                    if (File.Exists(l_tmpAttachment.Attachment_Path))
                                    {
                                        // Loads the saved file into memory before the temp file is
                                        // removed below.
                                        l_tmpAttachment.AsArray = File.ReadAllBytes(l_tmpAttachment.Attachment_Path);
                                    }
                                }
                            }
                            catch (Exception l_oExcp)
                            {
                                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty :: Read all bytes failed ", l_oExcp.Message);
                            }
                            // The attachment is added only when every step above returned. An
                            // exception reaching the loop's catch skips the add and leaves j
                            // unchanged, so the next attachment takes that index.
                            l_tmpContactObj.Attachments.Add(l_tmpAttachment);

                            j++;
                            // The temp file is deleted once its bytes are loaded, with one retry
                            // after 100 ms, so AsArray is what keeps the data in memory.
                            try
                            {
                                if (File.Exists(l_tmpAttachment.Attachment_Path))
                                {
                                    File.Delete(l_tmpAttachment.Attachment_Path);
                                }
                            }
                            catch (Exception excp)
                            {
                                try
                                {
                                    Thread.Sleep(100);
                                    if (File.Exists(l_tmpAttachment.Attachment_Path))
                                    {
                                        File.Delete(l_tmpAttachment.Attachment_Path);
                                    }
                                }
                                catch(Exception ex)
                                {
                                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                                }
                            }

                        }
                        catch (Exception excp)
                        {
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                            m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.StackTrace);
                        }
                        finally
                        {
                            // Only the reference is cleared, because the attachment now belongs to
                            // the list.
                            if (l_tmpAttachment != null) l_tmpAttachment = null;
                        }
                    }
                    // After the loop, any Mail or Chilkat parser still referenced is disposed,
                    // although both branches above already clear these references after use.
                    if (l_attachments != null)
                    {
                        l_attachments = null;
                    }

                    if (l_tmpMail != null)
                    {
                        l_tmpMail.Dispose();
                        l_tmpMail = null;
                    }

                    if(lEmailParser != null)
                    {
                         lEmailParser.Dispose();
                         lEmailParser = null;
                    }

                }

                try
                {
                    // The record is tagged with IPMClassType.Contact.
                    l_tmpContactObj.m_objIPMClassType = IPMClassType.Contact;
                }
                catch (Exception excp)
                {
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                    m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.StackTrace);
                }
            }
            catch (Exception excp)
            {
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.Message);
                m_objMSGAnalyserReaderLogger.LogError("MSGReader", "setContactProperty", excp.StackTrace);
            }
            finally
            {
                if (l_tmpAttachment != null)
                {
                    l_tmpAttachment.Dispose();
                    l_tmpAttachment = null;
                }

                // The MapiMessage passed in is disposed here even on failure, so the caller must
                // not use it after this call.
                if (p_asposeMailObj != null)
                {
                    p_asposeMailObj.Dispose();
                    p_asposeMailObj = null;
                }
            }
            // Runs after the try, so the caller gets the new record even when an exception stopped
            // it partway; the old contact object is replaced, not updated.
            p_ContactObj = l_tmpContactObj;
        }
        #endregion
    }
}
