/*
 * Converts contact and distribution-list items from the source messaging model into EWS Contact
 * and ContactGroup objects bound to the ExchangeService passed in; neither method saves anything
 * to the server, each only builds and returns the object. Before it is assigned, almost every text
 * value is passed through the shared m_regEx, which replaces its matches with m_replacementString.
 * Phone numbers are the exception and are copied unchanged. Bodies are taken from HTML first, then
 * from RTF (converted to HTML, or reduced to plain text if that conversion yields nothing), then
 * from the plain-text body. Embedded messages are written to temporary files under m_strTempPath,
 * read back as bytes and attached. Errors are logged through m_objLogFile, and the object built up
 * to that point is still returned.
 */
using System;
using System.IO;
using System.Resources;
using Microsoft.Exchange.WebServices.Data;

using Office365EWSWriter;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using Logger;
using System.Windows.Forms;

namespace Office365EWSWriter
{
    public partial class Office365Engine
    {
        #region conversion

        /// <summary>
        /// Builds a new EWS Contact from the source contact, field by field. A source field that is
        /// empty or null is left unset on the contact, with a few exceptions. The three physical
        /// addresses are always assigned, Importance always gets a value, and the COC region
        /// rebuilds Children. Attachment failures are handled one attachment at a time, so a bad
        /// attachment does not stop the remaining ones from being added.
        /// </summary>
        internal Contact ConvertContactToEWSContact(TORTEZA.SysMessagingItems.ContactItem f_sysContactItem, ExchangeService p_objExchangeService)
        {
            // Used as the method label in both error-log calls below, so log entries can be traced
            // to this conversion.
            string ProcName = "ConvertContactToEWSContact";
            // The contact is created before the try block, so the caller always gets a non-null
            // Contact bound to the service, even when the input is null or a later step throws.
            Contact contact = new Contact(p_objExchangeService);

            try
            {
                // A null source item skips every step and returns the empty contact created above.
                if (f_sysContactItem != null)
                {
                    #region Contact Conversion


                    // Any exception while choosing or converting the body is swallowed here. The
                    // contact is then left without a body, but conversion of addresses, names and
                    // attachments still continues. HTMLBody is checked only for null, so an empty
                    // but non-null HTMLBody still wins and the RTF and plain bodies are ignored.
                    try
                    {
                        // Set customized messagebody
                        if (f_sysContactItem.HTMLBody != null)
                            contact.Body = (MessageBody)m_regEx.Replace(f_sysContactItem.HTMLBody, m_replacementString);
                        else if (f_sysContactItem.RTFBody != null)
                        {
                            // RTF is first turned into HTML by the helper, so the contact keeps
                            // its formatting where possible.
                            TORTEZA.MessagingHelper.MailManipulator l_MailManipulator = new TORTEZA.MessagingHelper.MailManipulator();
                            string l_strBodyHTML = l_MailManipulator.Convert_RTF_to_HTML_UsingAspose(f_sysContactItem.RTFBody);
                            // An empty conversion result falls back to plain-text extraction
                            // instead of storing an empty HTML body.
                            if (!string.IsNullOrEmpty(l_strBodyHTML))
                            {
                                // The RTF-derived HTML body is marked as HTML explicitly after the
                                // replacement has been applied.
                                contact.Body = (MessageBody)m_regEx.Replace(l_strBodyHTML, m_replacementString);
                                contact.Body.BodyType = BodyType.HTML;
                            }
                            else
                            {
                                // A Windows Forms RichTextBox parses the RTF, and its Text
                                // property gives the plain text without markup. The replacement is
                                // applied to the raw RTF before parsing, not to the extracted
                                // text.
                                System.Windows.Forms.RichTextBox rtBox = new System.Windows.Forms.RichTextBox();
                                rtBox.Rtf = m_regEx.Replace(f_sysContactItem.RTFBody, m_replacementString);
                                contact.Body = rtBox.Text;
                                rtBox.Dispose();
                            }
                        }
                        else
                        {
                            // The plain-text body is used only when it is non-empty, so a contact
                            // with no body in any format ends up with no Body set.
                            if (f_sysContactItem.Body != null && f_sysContactItem.Body != "")
                            {
                                contact.Body = (MessageBody)m_regEx.Replace(f_sysContactItem.Body, m_replacementString);
                                contact.Body.BodyType = BodyType.Text;
                            }
                        }
                    }
                    catch (Exception) { }




                    //OL Desktop Properties
                    PhysicalAddressEntry BusinessAddresses = new PhysicalAddressEntry();
                    // The business address is assembled in a local entry from each non-empty
                    // source part, and only then attached to the contact. Home and Other below
                    // follow the same pattern.
                    if (!string.IsNullOrEmpty(f_sysContactItem.BusinessAddressCity))
                        BusinessAddresses.City = m_regEx.Replace(f_sysContactItem.BusinessAddressCity, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.BusinessAddressState))
                        BusinessAddresses.State = m_regEx.Replace(f_sysContactItem.BusinessAddressState, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.BusinessAddressStreet))
                        BusinessAddresses.Street = m_regEx.Replace(f_sysContactItem.BusinessAddressStreet, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.BusinessAddressPostalCode))
                        BusinessAddresses.PostalCode = m_regEx.Replace(f_sysContactItem.BusinessAddressPostalCode, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.BusinessAddressCountry))
                        BusinessAddresses.CountryOrRegion = m_regEx.Replace(f_sysContactItem.BusinessAddressCountry, m_replacementString);

                    // The business home page is a contact property rather than an address part; it
                    // is set in this block only because it sits next to the business fields.
                    if (!string.IsNullOrEmpty(f_sysContactItem.BusinessHomePage))
                        contact.BusinessHomePage = m_regEx.Replace(f_sysContactItem.BusinessHomePage, m_replacementString);

                    // The entry is assigned even when every part was empty, so the Business key is
                    // always present on the resulting contact.
                    contact.PhysicalAddresses[PhysicalAddressKey.Business] = BusinessAddresses;


                    PhysicalAddressEntry HomeAddresses = new PhysicalAddressEntry();
                    if (!string.IsNullOrEmpty(f_sysContactItem.HomeAddressCity))
                        HomeAddresses.City = m_regEx.Replace(f_sysContactItem.HomeAddressCity, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.HomeAddressState))
                        HomeAddresses.State = m_regEx.Replace(f_sysContactItem.HomeAddressState, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.HomeAddressStreet))
                        HomeAddresses.Street = m_regEx.Replace(f_sysContactItem.HomeAddressStreet, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.HomeAddressPostalCode))
                        HomeAddresses.PostalCode = m_regEx.Replace(f_sysContactItem.HomeAddressPostalCode, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.HomeAddressCountry))
                        HomeAddresses.CountryOrRegion = m_regEx.Replace(f_sysContactItem.HomeAddressCountry, m_replacementString);

                    // As with Business, the Home key is assigned even when no home parts were
                    // filled in.
                    contact.PhysicalAddresses[PhysicalAddressKey.Home] = HomeAddresses;

                    PhysicalAddressEntry OtherAddresses = new PhysicalAddressEntry();
                    if (!string.IsNullOrEmpty(f_sysContactItem.OtherAddressCity))
                        OtherAddresses.City = m_regEx.Replace(f_sysContactItem.OtherAddressCity, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.OtherAddressState))
                        OtherAddresses.State = m_regEx.Replace(f_sysContactItem.OtherAddressState, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.OtherAddressStreet))
                        OtherAddresses.Street = m_regEx.Replace(f_sysContactItem.OtherAddressStreet, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.OtherAddressPostalCode))
                        OtherAddresses.PostalCode = m_regEx.Replace(f_sysContactItem.OtherAddressPostalCode, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.OtherAddressCountry))
                        OtherAddresses.CountryOrRegion = m_regEx.Replace(f_sysContactItem.OtherAddressCountry, m_replacementString);

                    // Other is likewise always assigned, which gives all three address keys an
                    // entry on every converted contact.
                    contact.PhysicalAddresses[PhysicalAddressKey.Other] = OtherAddresses;

                    // The source stores importance as an int. It is matched against the source
                    // enum's values and mapped to the EWS Importance value. Any value outside
                    // High, Low and Normal becomes Normal, so Importance is always set.
                    switch (f_sysContactItem.Importance)
                    {
                        case (int)TORTEZA.SysMessagingItems.Importance.High:
                            contact.Importance = Importance.High;
                            break;
                        case (int)TORTEZA.SysMessagingItems.Importance.Low:
                            contact.Importance = Importance.Low;
                            break;
                        case (int)TORTEZA.SysMessagingItems.Importance.Normal:
                            ((Item)contact).Importance = Importance.Normal;
                            break;
                        default:
                            ((Item)contact).Importance = Importance.Normal;
                            break;

                    }

                    // Only the first IM slot is filled; the source carries a single IM address.
                    if (!string.IsNullOrEmpty(f_sysContactItem.IMAddress))
                    {
                        contact.ImAddresses[ImAddressKey.ImAddress1] = m_regEx.Replace(f_sysContactItem.IMAddress, m_replacementString);
                    }

                    #region Title
                    // JobTitle and Manager are copied only when present, after the replacement is
                    // applied.
                    if (!string.IsNullOrEmpty(f_sysContactItem.JobTitle))
                        contact.JobTitle = m_regEx.Replace(f_sysContactItem.JobTitle, m_replacementString);
                    if (!string.IsNullOrEmpty(f_sysContactItem.ManagerName))
                        contact.Manager = m_regEx.Replace(f_sysContactItem.ManagerName, m_replacementString);

                    // Suffix has no strongly typed setter here, so it is written as a MAPI
                    // extended property identified by tag and string type.
                    if (!string.IsNullOrEmpty(f_sysContactItem.Suffix))
                    {
                        //OL Desktop Suffix
                        ExtendedPropertyDefinition suffixProperty = new ExtendedPropertyDefinition(0x3A05, MapiPropertyType.String);
                        ((Item)contact).SetExtendedProperty(suffixProperty, m_regEx.Replace(f_sysContactItem.Suffix, m_replacementString));
                    }




                    #endregion Title

                    // Name parts are copied one by one, and an empty source part leaves the
                    // matching EWS property unset.
                    if (!string.IsNullOrEmpty(f_sysContactItem.FirstName))
                    {
                        //OL IPM.Contact
                        contact.GivenName = m_regEx.Replace(f_sysContactItem.FirstName, m_replacementString);
                    }

                    if (!string.IsNullOrEmpty(f_sysContactItem.LastName))
                    {
                        //OL IPM.Contact
                        contact.Surname = m_regEx.Replace(f_sysContactItem.LastName, m_replacementString);
                    }

                    if (!string.IsNullOrEmpty(f_sysContactItem.MiddleName))
                    {
                        //OL IPM.Contact
                        contact.MiddleName = m_regEx.Replace(f_sysContactItem.MiddleName, m_replacementString);
                    }

                    if (!string.IsNullOrEmpty(f_sysContactItem.NickName))
                    {
                        //OL IPM.Contact
                        contact.NickName = m_regEx.Replace(f_sysContactItem.NickName, m_replacementString);
                    }

                    if (!string.IsNullOrEmpty(f_sysContactItem.FileAs))
                    {
                        //OL IPM.Contact
                        contact.FileAs = m_regEx.Replace(f_sysContactItem.FileAs, m_replacementString);
                    }

                    if (!string.IsNullOrEmpty(f_sysContactItem.Department))
                    {
                        //OL IPM.Contact
                        contact.Department = m_regEx.Replace(f_sysContactItem.Department, m_replacementString);
                    }

                    if (!string.IsNullOrEmpty(f_sysContactItem.ManagerName))
                    {
                        //OL IPM.Contact
                        contact.Manager = m_regEx.Replace(f_sysContactItem.ManagerName, m_replacementString);
                    }



                    if (!string.IsNullOrEmpty(f_sysContactItem.Spouse))
                    {
                        //OL IPM.Contact
                        contact.SpouseName = m_regEx.Replace(f_sysContactItem.Spouse, m_replacementString);
                    }

                    // The whole Children string is added here as one entry. The COC region below
                    // clears this list and re-adds each separated name, so the final Children list
                    // comes from that split.
                    if (!string.IsNullOrEmpty(f_sysContactItem.Children))
                    {
                        //OL IPM.Contact
                        if (f_sysContactItem.Children != null)
                        {
                            contact.Children.Add(m_regEx.Replace(f_sysContactItem.Children, m_replacementString));
                        }
                    }

                    if (!string.IsNullOrEmpty(f_sysContactItem.OfficeLocation))
                    {
                        //OL IPM.Contact
                        contact.OfficeLocation = m_regEx.Replace(f_sysContactItem.OfficeLocation, m_replacementString);
                    }

                    // The properties from here to Title are written as extended properties, either
                    // by bare tag or by a property set plus an id, because the typed Contact API
                    // is not used for them.
                    if (!string.IsNullOrEmpty(f_sysContactItem.Hobby))
                    {
                        //OL IPM.Contact
                        //PidTagHobbies
                        ExtendedPropertyDefinition hobbyProperty = new ExtendedPropertyDefinition(0x3A43, MapiPropertyType.String);
                        ((Item)contact).SetExtendedProperty(hobbyProperty, m_regEx.Replace(f_sysContactItem.Hobby, m_replacementString));
                    }

                    // Location is written into the Appointment named-property set with the given
                    // id, not as a bare tag.
                    if (!string.IsNullOrEmpty(f_sysContactItem.Location))
                    {
                        //OL IPM.Contact
                        //PidLidLocation
                        ExtendedPropertyDefinition locationProperty = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.Appointment, 0x8208, MapiPropertyType.String);
                        ((Item)contact).SetExtendedProperty(locationProperty, m_regEx.Replace(f_sysContactItem.Location, m_replacementString));

                    }

                    // School uses the Address named-property set with its own id.
                    if (!string.IsNullOrEmpty(f_sysContactItem.School))
                    {
                        //OL IPM.Contact
                        ExtendedPropertyDefinition schoolProperty = new ExtendedPropertyDefinition(DefaultExtendedPropertySet.Address, 0x80E9, MapiPropertyType.String);
                        ((Item)contact).SetExtendedProperty(schoolProperty, m_regEx.Replace(f_sysContactItem.School, m_replacementString));
                    }


                    if (!string.IsNullOrEmpty(f_sysContactItem.PersonalHomePage))
                    {
                        //OL IPM.Contact
                        //PidTagPersonalHomePage
                        ExtendedPropertyDefinition homePageProperty = new ExtendedPropertyDefinition(0x3A50, MapiPropertyType.String);
                        ((Item)contact).SetExtendedProperty(homePageProperty, m_regEx.Replace(f_sysContactItem.PersonalHomePage, m_replacementString));
                    }

                    if (!string.IsNullOrEmpty(f_sysContactItem.Title))
                    {
                        //OL IPM.Contact
                        //PidTagDisplayNamePrefix
                        ExtendedPropertyDefinition titleProperty = new ExtendedPropertyDefinition(0x3A45, MapiPropertyType.String);
                        ((Item)contact).SetExtendedProperty(titleProperty, m_regEx.Replace(f_sysContactItem.Title, m_replacementString));
                    }

                    // Profession has a typed setter, so no extended property is needed.
                    if (!string.IsNullOrEmpty(f_sysContactItem.Profession))
                    {
                        //OL IPM.Contact
                        contact.Profession = m_regEx.Replace(f_sysContactItem.Profession, m_replacementString);
                    }

                    // DateTime.MaxValue and DateTime.MinValue serve as 'no birthday' markers, and
                    // the birthday is set only for other values.
                    if (f_sysContactItem.Birthday != DateTime.MaxValue && f_sysContactItem.Birthday != DateTime.MinValue)
                    {
                        try
                        {
                            // The date is shifted forward by the difference between its local time
                            // and its UTC time. For example, at UTC+5:30 a birthday of 1990-05-10
                            // 00:00 converts to 1990-05-09 18:30 UTC. The span is +5:30, so
                            // 1990-05-10 05:30 is stored. A value whose Kind is Utc gives a zero
                            // span and is stored unchanged.
                            DateTime birthdayUtc = f_sysContactItem.Birthday.ToUniversalTime();
                            TimeSpan timeSpan = f_sysContactItem.Birthday.Subtract(birthdayUtc);
                            // The empty catch absorbs out-of-range results from Add near the
                            // DateTime limits; in that case Birthday stays unset.
                            contact.Birthday = (f_sysContactItem.Birthday).Add(timeSpan);
                        }
                        catch
                        {
                        }
                    }

                    // Anniversary uses the same sentinel checks and the same local-offset shift as
                    // Birthday.
                    if (f_sysContactItem.Anniversary != DateTime.MaxValue && f_sysContactItem.Anniversary != DateTime.MinValue)
                    {
                        try
                        {
                            DateTime anniversaryUtc = f_sysContactItem.Anniversary.ToUniversalTime();
                            TimeSpan timeSpan = f_sysContactItem.Anniversary.Subtract(anniversaryUtc);
                            // As with Birthday, a failure in the shift leaves WeddingAnniversary
                            // unset and is not logged.
                            contact.WeddingAnniversary = (f_sysContactItem.Anniversary).Add(timeSpan);
                        }
                        catch
                        {
                        }
                    }

                    #region Contact Number Propterities

                    //orig: cdoTelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.AssistantTelephoneNumber))
                        contact.PhoneNumbers[PhoneNumberKey.AssistantPhone] = f_sysContactItem.AssistantTelephoneNumber;

                    //orig: cdoBusinessFax
                    if (!string.IsNullOrEmpty(f_sysContactItem.BusinessFaxNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.BusinessFax] = f_sysContactItem.BusinessFaxNumber;

                    //orig: cdoBusinessTelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.BusinessTelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.BusinessPhone] = f_sysContactItem.BusinessTelephoneNumber;

                    //orig: cdoBusiness2TelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.Business2TelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.BusinessPhone2] = f_sysContactItem.Business2TelephoneNumber;

                    //orig: cdoCallbackTelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.CallbackTelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.Callback] = f_sysContactItem.CallbackTelephoneNumber;

                    //orig: cdoCarTelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.CarTelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.CarPhone] = f_sysContactItem.CarTelephoneNumber;

                    //orig: cdoCompanyMainTelephone
                    if (!string.IsNullOrEmpty(f_sysContactItem.CompanyMainTelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.CompanyMainPhone] = f_sysContactItem.CompanyMainTelephoneNumber;

                    //orig: cdoHomeFax
                    if (!string.IsNullOrEmpty(f_sysContactItem.HomeFaxNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.HomeFax] = f_sysContactItem.HomeFaxNumber;

                    //orig: cdoHomeTelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.HomeTelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.HomePhone] = f_sysContactItem.HomeTelephoneNumber;

                    //orig: cdoHome2TelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.Home2TelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.HomePhone2] = f_sysContactItem.Home2TelephoneNumber;

                    //orig: cdoISDNNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.ISDNNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.Isdn] = f_sysContactItem.ISDNNumber;

                    //orig: cdoMobileTelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.MobileTelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.MobilePhone] = f_sysContactItem.MobileTelephoneNumber;

                    // Like every number in this region, the fax number is copied verbatim, without
                    // the m_regEx replacement. Each number is written only when non-empty, so
                    // empty source numbers leave their phone keys absent.
                    if (!string.IsNullOrEmpty(f_sysContactItem.OtherFaxNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.OtherFax] = f_sysContactItem.OtherFaxNumber;

                    //orig: cdoOtherTelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.OtherTelephoneNumber))
                        contact.PhoneNumbers[PhoneNumberKey.OtherTelephone] = f_sysContactItem.OtherTelephoneNumber;

                    //orig: cdoPagerNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.PagerNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.Pager] = f_sysContactItem.PagerNumber;

                    //orig: cdoPrimaryTelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.PrimaryTelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.PrimaryPhone] = f_sysContactItem.PrimaryTelephoneNumber;

                    //orig: cdoRadioTelephoneNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.RadioTelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.RadioPhone] = f_sysContactItem.RadioTelephoneNumber;

                    //orig: cdoTelexNumber
                    if (!string.IsNullOrEmpty(f_sysContactItem.TelexNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.Telex] = f_sysContactItem.TelexNumber;

                    // This is the last of the phone keys. Each source number maps to exactly one
                    // PhoneNumberKey.
                    if (!string.IsNullOrEmpty(f_sysContactItem.TTYTDDTelephoneNumber)) 
                        contact.PhoneNumbers[PhoneNumberKey.TtyTddPhone] = f_sysContactItem.TTYTDDTelephoneNumber;

                    #endregion

                    // AssistantName and CompanyName return to the replacement-filtered pattern
                    // used for text fields.
                    if (!string.IsNullOrEmpty(f_sysContactItem.AssistantName))
                        contact.AssistantName = m_regEx.Replace(f_sysContactItem.AssistantName, m_replacementString);

                    if (!string.IsNullOrEmpty(f_sysContactItem.CompanyName))
                    {
                        //OL IPM.Contact
                        contact.CompanyName = m_regEx.Replace(f_sysContactItem.CompanyName, m_replacementString);
                    }
                   

                    #region SMTP Properties

                    // Each email slot builds an EmailAddress from the address and display name,
                    // then stores it only if an address was set. A display name with no address,
                    // such as Name "Ann" and Address empty, is dropped and the slot stays empty.
                    EmailAddress SMTPAddress1 = new EmailAddress();
                    if (!string.IsNullOrEmpty(f_sysContactItem.Email1Address))
                    {
                        SMTPAddress1.Address = m_regEx.Replace(f_sysContactItem.Email1Address, m_replacementString);
                    }
                    if (!string.IsNullOrEmpty(f_sysContactItem.Email1DisplayName))
                    {
                        SMTPAddress1.Name = m_regEx.Replace(f_sysContactItem.Email1DisplayName, m_replacementString);
                    }
                    // The null test can never fail because the object was just constructed; the
                    // address test is what decides whether the slot is filled.
                    if (SMTPAddress1 != null && !string.IsNullOrEmpty(SMTPAddress1.Address))
                        contact.EmailAddresses[EmailAddressKey.EmailAddress1] = SMTPAddress1;

                    EmailAddress SMTPAddress2 = new EmailAddress();
                    if (!string.IsNullOrEmpty(f_sysContactItem.Email2Address))
                    {
                        SMTPAddress2.Address = m_regEx.Replace(f_sysContactItem.Email2Address, m_replacementString);
                    }
                    if (!string.IsNullOrEmpty(f_sysContactItem.Email2DisplayName))
                    {
                        SMTPAddress2.Name = m_regEx.Replace(f_sysContactItem.Email2DisplayName, m_replacementString);
                    }
                    // Slot two follows the same rule: address required, name optional.
                    if (SMTPAddress2 != null && !string.IsNullOrEmpty(SMTPAddress2.Address))
                        contact.EmailAddresses[EmailAddressKey.EmailAddress2] = SMTPAddress2;

                    EmailAddress SMTPAddress3 = new EmailAddress();
                    if (!string.IsNullOrEmpty(f_sysContactItem.Email3Address))
                    {
                        SMTPAddress3.Address = m_regEx.Replace(f_sysContactItem.Email3Address, m_replacementString);
                    }
                    if (!string.IsNullOrEmpty(f_sysContactItem.Email3DisplayName))
                    {
                        SMTPAddress3.Name = m_regEx.Replace(f_sysContactItem.Email3DisplayName, m_replacementString);
                    }
                    // Slot three follows the same rule, so at most three email addresses are
                    // carried over.
                    if (SMTPAddress3 != null && !string.IsNullOrEmpty(SMTPAddress3.Address))
                        contact.EmailAddresses[EmailAddressKey.EmailAddress3] = SMTPAddress3;

                    #endregion

                    #region COC
                    // Children are split on ';' and ','. Empty pieces are removed, but pieces are
                    // not trimmed. For example, "Ann; Bob,,Cy" becomes "Ann", " Bob" and "Cy",
                    // each passed through the replacement.
                    if (!string.IsNullOrEmpty(f_sysContactItem.Children))
                    {
                        char[] seperator = new[] { ';', ',' };
                        string[] strChildrenList;
                        strChildrenList = f_sysContactItem.Children.Split(seperator, StringSplitOptions.RemoveEmptyEntries);
                        // Clearing first removes the single whole-string entry added earlier, so
                        // names are not listed twice.
                        contact.Children.Clear();
                        foreach (string strChild in strChildrenList)
                        {
                            contact.Children.Add(m_regEx.Replace(strChild, m_replacementString));
                        }
                    }

                    // Companies use the same separators and empty-piece removal. No Clear is
                    // needed because nothing adds to Companies before this point.
                    if (!string.IsNullOrEmpty(f_sysContactItem.Companies))
                    {
                        char[] seperator = new[] { ';', ',' };
                        string[] strCompanyList;
                        strCompanyList = f_sysContactItem.Companies.Split(seperator, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string strCompany in strCompanyList)
                        {
                            contact.Companies.Add(m_regEx.Replace(strCompany, m_replacementString));
                        }
                    }
                    #endregion

                    #endregion Contact Conversion

                    #region Attachments
                    // Each attachment has its own try block, so one failing attachment is logged
                    // and the loop moves on to the next.
                    if (f_sysContactItem.Attachments != null && f_sysContactItem.Attachments.Count > 0)
                    {
                        foreach (TORTEZA.SysMessagingItems.Attachment attachment in f_sysContactItem.Attachments)
                        {
                            try
                            {
                                // An embedded message is re-serialized to a file and attached as
                                // bytes. Other attachments are attached directly from their stored
                                // bytes, or become the contact photo.
                                if (attachment.IsEmbeded)
                                {
                                    string l_strFileName = "";
                                   
                                    // The embedded message is cast to Mail. Any other embedded
                                    // type throws here and is logged by the per-attachment catch.
                                    TORTEZA.SysMessagingItems.Mail l_attachmentMailItem = (TORTEZA.SysMessagingItems.Mail)attachment.EmbeddedMessage;
                                    TORTEZA.MessagingHelper.MailManipulator l_objMailManipulator = new TORTEZA.MessagingHelper.MailManipulator();
                                    // Every character that is invalid in a file name or path is
                                    // stripped from attachment.FileName. This changes the source
                                    // attachment itself, not only a local copy of the name.
                                    string strIllegalChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                                    foreach (char c in strIllegalChars)
                                    {
                                        attachment.FileName = attachment.FileName.Replace(c.ToString(), "");
                                    }
                                    // The stored Extension is appended only when the cleaned name
                                    // has none. "Re: Plan" with ".msg" becomes "Re Plan.msg".
                                    // "Report v1.2" already counts as having the extension ".2",
                                    // so nothing is appended.
                                    if (string.IsNullOrEmpty(Path.GetExtension(attachment.FileName)))
                                        l_strFileName = attachment.FileName + (attachment.Extension);
                                    else
                                        l_strFileName = attachment.FileName;
                                    string l_strAttachmentFilename = "";
                                    // Only a name ending in ".eml" is serialized as EML; any other
                                    // extension, including none, produces a .msg file.
                                    if (Path.GetExtension(l_strFileName) == ".eml")
                                    {
                                        // A fresh GUID keeps temporary names unique in
                                        // m_strTempPath, so concurrent or repeated attachments
                                        // cannot overwrite each other.
                                        l_strAttachmentFilename = m_strTempPath + "\\" + System.Guid.NewGuid() + ".eml";
                                        l_objMailManipulator.convertEmailItemToEml(ref l_attachmentMailItem, l_strAttachmentFilename, m_strTempPath);
                                    }
                                    else
                                    {
                                        l_strAttachmentFilename = m_strTempPath + "\\" + System.Guid.NewGuid() + ".msg";
                                        l_objMailManipulator.convertEmailItemToMsg(ref l_attachmentMailItem, l_strAttachmentFilename, m_strTempPath);
                                    }

                                    Byte[] l_byteArray = null;
                                    // If the helper produced no file, nothing is attached and no
                                    // error is raised; the attachment is silently skipped.
                                    if (File.Exists(l_strAttachmentFilename))
                                    {
                                        l_byteArray = System.IO.File.ReadAllBytes(l_strAttachmentFilename);
                                        // The attachment carries the cleaned display name, not the
                                        // GUID-based temporary name.
                                        contact.Attachments.AddFileAttachment(l_strFileName, l_byteArray);
                                        l_byteArray = null;
                                    }

                                    // The temporary file is removed after attaching, and a failed
                                    // delete is ignored so it cannot block the remaining
                                    // attachments.
                                    try
                                    {
                                        if (File.Exists(l_strAttachmentFilename))
                                        {
                                            File.Delete(l_strAttachmentFilename);
                                        }
                                    }
                                    catch (Exception oErr) { }
                                }
                                else
                                {
                                    //OL Desktop Export Logic
                                    //https://msdn.microsoft.com/en-us/library/office/aa187972(v=office.11).aspx
                                    if (attachment.AttachmentContactPhoto == true)
                                    {
                                        // A contact-photo attachment becomes the contact picture,
                                        // and continue skips adding it again as an ordinary file
                                        // attachment.
                                        contact.SetContactPicture(attachment.AsArray);
                                        continue;
                                    }
                                    string l_strFileName = Path.GetExtension(attachment.FileName);
                                    //Attachment file name without extension gets the stored extension appended
                                    if (string.IsNullOrEmpty(Path.GetExtension(attachment.FileName)) && !string.IsNullOrEmpty(attachment.Extension))
                                    {
                                        // As with embedded messages, the stored extension is
                                        // appended only when the file name has none and a stored
                                        // extension exists.
                                        string l_strAttachmentFilename = attachment.FileName + attachment.Extension;
                                        contact.Attachments.AddFileAttachment(l_strAttachmentFilename, attachment.AsArray);
                                    }
                                    else
                                    {
                                        // Otherwise the name is used exactly as stored, including
                                        // any characters the embedded branch would have removed.
                                        contact.Attachments.AddFileAttachment(attachment.FileName, attachment.AsArray);
                                    }
                                }


                            }
                            catch (Exception Err)
                            {
                                // The log label appends a suffix to ProcName, so attachment errors
                                // can be told apart from whole-item errors.
                                m_objLogFile.LogError("Office365Engine", ProcName + "Attach in Contact" , Err);
                            }
                        }

                    }
                    #endregion Attachments
                }

            }
            catch (Exception Err)
            {
                // Any failure outside the body and attachment blocks stops further field mapping.
                // The error is logged and the partly filled contact is still returned.
                m_objLogFile.LogError("Office365Engine", ProcName, Err);
            }

            // The contact is returned unsaved; it is bound to the given service but not created on
            // the server.
            return contact;
        }

        

        /// <summary>
        /// Builds an EWS ContactGroup from the source distribution list. It sets the display name,
        /// body, subject, members and categories, and applies the same replacement to text values.
        /// Errors are logged, and the partly built group is returned.
        /// </summary>
        internal ContactGroup ConvertDistListToEWSContactGroup(TORTEZA.SysMessagingItems.DistListItem p_sysDistListItem, ExchangeService p_objExchangeService)
        {
            string ProcName = "ConvertContactToEWSContact";
            // The group is created up front, so a null input or an exception still returns a
            // non-null group bound to the service.
            ContactGroup contactGroup = new ContactGroup(p_objExchangeService);

            try
            {
                if (p_sysDistListItem != null)
                {
                    // An empty DLName leaves DisplayName unset.
                    if (!string.IsNullOrEmpty(p_sysDistListItem.DLName))
                    {
                        contactGroup.DisplayName = m_regEx.Replace(p_sysDistListItem.DLName, m_replacementString);
                    }

                    // Unlike the contact conversion, this HTML branch requires a non-empty body
                    // and sets BodyType explicitly. The same order applies: HTML first, then RTF,
                    // then plain text.
                    if (p_sysDistListItem.HTMLBody != null && p_sysDistListItem.HTMLBody != "")
                    {
                        contactGroup.Body = (MessageBody)m_regEx.Replace(p_sysDistListItem.HTMLBody, m_replacementString);
                        ((Item)contactGroup).Body.BodyType = BodyType.HTML;
                    }
                    else if (p_sysDistListItem.RTFBody != null && p_sysDistListItem.RTFBody != "")
                    {
                        TORTEZA.MessagingHelper.MailManipulator l_mailManipulator = new TORTEZA.MessagingHelper.MailManipulator();
                        string l_strBodyText = l_mailManipulator.Convert_RTF_to_HTML_UsingAspose(p_sysDistListItem.RTFBody);
                        if (!string.IsNullOrEmpty(l_strBodyText))
                        {
                            contactGroup.Body = (MessageBody)m_regEx.Replace(l_strBodyText, m_replacementString);
                            ((Item)contactGroup).Body.BodyType = BodyType.HTML;
                        }
                        else
                        {
                            // When the RTF-to-HTML conversion returns nothing, the RichTextBox
                            // extracts plain text from the filtered RTF.
                            System.Windows.Forms.RichTextBox rtBox = new System.Windows.Forms.RichTextBox();
                            rtBox.Rtf = m_regEx.Replace(p_sysDistListItem.RTFBody, m_replacementString);
                            ((Item)contactGroup).Body = rtBox.Text;
                            rtBox.Dispose();
                        }
                    }
                    else
                    {
                        if (p_sysDistListItem.Body != null && p_sysDistListItem.Body != "")
                        {
                            contactGroup.Body = (MessageBody)m_regEx.Replace(p_sysDistListItem.Body, m_replacementString);
                            ((Item)contactGroup).Body.BodyType = BodyType.Text;
                        }
                    }
                    // Errors while setting the subject are swallowed, so they cannot stop member
                    // and category conversion.
                    try
                    {
                        if (p_sysDistListItem.Subject != null && p_sysDistListItem.Subject != "")
                        {
                            ((Item)contactGroup).Subject = p_sysDistListItem.DLName;
                        }
                    }
                    catch (Exception ex) { }

                    // A null Members collection leaves the group with no members.
                    if (p_sysDistListItem.Members != null)
                    {
                        foreach (TORTEZA.SysMessagingItems.DistListEntry l_objDistListEntry in p_sysDistListItem.Members)
                        {
                            GroupMember l_objGroupMember = null;
                            // Only entries with both a name and an email become members. An entry
                            // with a name but no email, or an email but no name, is skipped
                            // without logging.
                            if (!string.IsNullOrEmpty(l_objDistListEntry.Name) && !string.IsNullOrEmpty(l_objDistListEntry.EmailID))
                            {
                                l_objGroupMember = new GroupMember(m_regEx.Replace(l_objDistListEntry.Name, m_replacementString), 
                                        m_regEx.Replace(l_objDistListEntry.EmailID, m_replacementString));
                                contactGroup.Members.Add(l_objGroupMember);
                            }
                        }
                    }

                    // Commas are first turned into semicolons, so both separators are handled by
                    // one split. This rewrites the Categories string on the source item.
                    if (p_sysDistListItem.Categories != null)
                    {
                        //Office2010 same as cdo, no parser needed
                        if (p_sysDistListItem.Categories.Contains(',')) p_sysDistListItem.Categories = p_sysDistListItem.Categories.Replace(',', ';');
                        // "Work, VIP;;Home" becomes "Work; VIP;;Home" and then "Work", " VIP", ""
                        // and "Home". The empty piece is skipped and the rest are trimmed.
                        string[] l_strCategories = p_sysDistListItem.Categories.Split(';');
                        foreach (string l_strCategory in l_strCategories)
                        {
                            if (!string.IsNullOrEmpty(l_strCategory))
                            {
                                // Trimming happens after the empty check, so leading and trailing
                                // spaces around a separator do not end up in the category name.
                                string _strCategory = l_strCategory.Trim();
                                ((Item)contactGroup).Categories.Add(m_regEx.Replace(_strCategory, m_replacementString));
                            }
                        }
                    }
                }

            }
            catch (Exception Err)
            {
                // Any other failure is logged and stops further mapping; the group built so far is
                // returned.
                m_objLogFile.LogError("Office365Engine", ProcName, Err);
            }

            // The group is returned unsaved, bound to the given service.
            return contactGroup;
        }


        #endregion conversion

    }//class
}//namespace
