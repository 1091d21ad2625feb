/*
 * Converts the messaging layer's contact and appointment items into Microsoft Graph Contact and
 * Event objects, as part of the Office365Engine class. ConvertContactToGraphContact copies fields
 * one at a time. It skips most empty strings and turns each timestamp into a zero-offset
 * DateTimeOffset. ConvertCalendarToGraphCalendar builds an Event, calls GetAttendees for the
 * required attendees and calls setRecurrenceForAppointment for the recurrence. That method fills a
 * PatternedRecurrence passed by ref to SetDaysOfTheWeek, SetWeekIndex and SetMonthlyDaysOfTheWeek.
 * The two converters and the attendee and recurrence methods catch their own exceptions, log them
 * through m_objLogFile and return what they built so far, so callers get partial or null results
 * instead of exceptions.
 */
using System;
using System.Collections.Generic;
using Microsoft.Graph;

namespace Office365EWSWriter
{
    public partial class Office365Engine
    {
        #region Graph API

        /// <summary>
        /// Builds a Graph Contact from a messaging-layer contact. Most string fields are copied
        /// only when non-empty, so an empty source value leaves the Graph property null instead of
        /// an empty string. The catch block logs and then falls through to the return. A failure
        /// partway through therefore yields a contact that holds only the fields set before that
        /// point, and callers should not assume a complete object.
        /// </summary>
        internal Microsoft.Graph.Contact ConvertContactToGraphContact(TORTEZA.SysMessagingItems.ContactItem sourceContact)
        {
            // Declared outside the try so that the catch path can still return whatever was built.
            Microsoft.Graph.Contact contact = null;
            try
            {
                contact = new Microsoft.Graph.Contact();

                if (!string.IsNullOrEmpty(sourceContact.FirstName))
                    contact.GivenName = sourceContact.FirstName;
                if (!string.IsNullOrEmpty(sourceContact.AssistantName))
                    contact.AssistantName = sourceContact.AssistantName;
                if (!string.IsNullOrEmpty(sourceContact.LastName))
                    contact.Surname = sourceContact.LastName;
                // DisplayName comes from the first name alone, not from first plus last name, so a
                // contact with only a last name gets no display name.
                if (!string.IsNullOrEmpty(sourceContact.FirstName))
                    contact.DisplayName = sourceContact.FirstName;
                // A null Contact_ID object throws at this read, which ends the conversion through
                // the catch below with only the names above filled in.
                if (!string.IsNullOrEmpty(sourceContact.Contact_ID.strContactID))
                    contact.Id = sourceContact.Contact_ID.strContactID;

                // This is only a null check, so an empty IM address still produces a one-element
                // list that holds an empty string.
                if (sourceContact.IMAddress != null)
                {
                    contact.ImAddresses = new List<string>() { sourceContact.IMAddress };
                }
                if (!string.IsNullOrEmpty(sourceContact.Notes))
                    contact.PersonalNotes = sourceContact.Notes;
                var birthday = sourceContact.Birthday;
                if (birthday < System.DateTime.MinValue || birthday > System.DateTime.MaxValue)
                {
                    contact.Birthday = DateTimeOffset.MinValue;
                }
                else
                {
                    // A zero-offset DateTimeOffset cannot be built from a Local DateTime unless
                    // the machine runs at UTC, so Local values are converted first. Unspecified
                    // values are not converted, and their clock time is taken as UTC unchanged: an
                    // Unspecified 09:00 becomes 09:00+00:00.
                    if (birthday.Kind == DateTimeKind.Local)
                    {
                        birthday = birthday.ToUniversalTime();
                    }
                    contact.Birthday = new DateTimeOffset(birthday, TimeSpan.Zero);
                }
                // The address object is created whenever BusinessAddress is non-null, but its
                // parts come from the separate BusinessAddress* properties, each copied as is,
                // including null.
                if (sourceContact.BusinessAddress != null)
                {
                    contact.BusinessAddress = new PhysicalAddress();
                    contact.BusinessAddress.PostalCode = sourceContact.BusinessAddressPostalCode;
                    contact.BusinessAddress.City = sourceContact.BusinessAddressCity;
                    contact.BusinessAddress.CountryOrRegion = sourceContact.BusinessAddressCountry;
                    contact.BusinessAddress.State = sourceContact.BusinessAddressState;
                    contact.BusinessAddress.Street = sourceContact.BusinessAddressStreet;
                }
                // Only a null check here, so an empty home page string is passed through, unlike
                // the fields tested with IsNullOrEmpty.
                if (sourceContact.BusinessHomePage != null)
                    contact.BusinessHomePage = sourceContact.BusinessHomePage;
                // When the first business number exists, both numbers go into the list as they
                // are, so a missing second number gives a two-entry list whose second entry is
                // null.
                if (sourceContact.BusinessTelephoneNumber != null)
                    contact.BusinessPhones = new List<string>() { sourceContact.BusinessTelephoneNumber, sourceContact.Business2TelephoneNumber };

                // The single category string is wrapped into a one-element list and is not split
                // into separate categories; Children is handled the same way.
                if (sourceContact.Categories != null)
                    contact.Categories = new List<string>() { sourceContact.Categories };
                if (sourceContact.Children != null)
                    contact.Children = new List<string>() { sourceContact.Children };
                if (!string.IsNullOrEmpty(sourceContact.CompanyName))
                    contact.CompanyName = sourceContact.CompanyName;

                var creationTime = sourceContact.CreationTime;
                if (creationTime < System.DateTime.MinValue || creationTime > System.DateTime.MaxValue)
                {
                    contact.CreatedDateTime = DateTimeOffset.MinValue;
                }
                else
                {
                    // As with the birthday, a Local creation time is converted to UTC first so the
                    // constructor does not throw in a non-UTC zone.
                    if (creationTime.Kind == DateTimeKind.Local)
                    {
                        creationTime = creationTime.ToUniversalTime();
                    }
                    contact.CreatedDateTime = new DateTimeOffset(creationTime, TimeSpan.Zero);
                }
                if (!string.IsNullOrEmpty(sourceContact.Department))
                    contact.Department = sourceContact.Department;
                // Entries carry only the address, with no display name, in the order Email1 then
                // Email2; with only Email2 set the list has one entry.
                if (sourceContact.Email1Address != null || sourceContact.Email2Address != null)
                {
                    List<EmailAddress> emails = new List<EmailAddress>();
                    if (sourceContact.Email1Address != null)
                    {
                        emails.Add(new EmailAddress
                        {
                            Address = sourceContact.Email1Address
                        });
                    }
                    if (sourceContact.Email2Address != null)
                    {
                        emails.Add(new EmailAddress
                        {
                            Address = sourceContact.Email2Address
                        });
                    }
                    contact.EmailAddresses = emails;
                }
                if (!string.IsNullOrEmpty(sourceContact.FileAs))
                    contact.FileAs = sourceContact.FileAs;
                if (!string.IsNullOrEmpty(sourceContact.Suffix))
                    contact.Generation = sourceContact.Suffix;
                // Same pattern as the business address: the object is created on a non-null
                // HomeAddress and filled from the separate HomeAddress* parts.
                if (sourceContact.HomeAddress != null)
                {
                    contact.HomeAddress = new PhysicalAddress();
                    contact.HomeAddress.PostalCode = sourceContact.HomeAddressPostalCode;
                    contact.HomeAddress.City = sourceContact.HomeAddressCity;
                    contact.HomeAddress.CountryOrRegion = sourceContact.HomeAddressCountry;
                    contact.HomeAddress.State = sourceContact.HomeAddressState;
                    contact.HomeAddress.Street = sourceContact.HomeAddressStreet;
                }
                // HomePhones becomes a one-element list because only one home number is read from
                // the source.
                if (!string.IsNullOrEmpty(sourceContact.HomeTelephoneNumber))
                    contact.HomePhones = new List<string>() { sourceContact.HomeTelephoneNumber };
                if (!string.IsNullOrEmpty(sourceContact.Initials))
                    contact.Initials = sourceContact.Initials;
                if (!string.IsNullOrEmpty(sourceContact.JobTitle))
                    contact.JobTitle = sourceContact.JobTitle;

                var lastModificationtime = sourceContact.LastModificationTime;
                if (lastModificationtime < System.DateTime.MinValue || lastModificationtime > System.DateTime.MaxValue)
                {
                    contact.LastModifiedDateTime = DateTimeOffset.MinValue;
                }
                else
                {
                    // Same Local-to-UTC step as for the birthday and creation time, so every
                    // timestamp on the contact carries a zero offset.
                    if (lastModificationtime.Kind == DateTimeKind.Local)
                    {
                        lastModificationtime = lastModificationtime.ToUniversalTime();
                    }
                    contact.LastModifiedDateTime = new DateTimeOffset(lastModificationtime, TimeSpan.Zero);
                }
                if (!string.IsNullOrEmpty(sourceContact.ManagerName))
                    contact.Manager = sourceContact.ManagerName;
                if (!string.IsNullOrEmpty(sourceContact.MiddleName))
                    contact.MiddleName = sourceContact.MiddleName;
                if (!string.IsNullOrEmpty(sourceContact.MobileTelephoneNumber))
                    contact.MobilePhone = sourceContact.MobileTelephoneNumber;
                if (!string.IsNullOrEmpty(sourceContact.NickName))
                    contact.NickName = sourceContact.NickName;
                if (!string.IsNullOrEmpty(sourceContact.OfficeLocation))
                    contact.OfficeLocation = sourceContact.OfficeLocation;
                // Built like the business and home addresses, from the OtherAddress* parts.
                if (sourceContact.OtherAddress != null)
                {
                    contact.OtherAddress = new PhysicalAddress();
                    contact.OtherAddress.PostalCode = sourceContact.OtherAddressPostalCode;
                    contact.OtherAddress.City = sourceContact.OtherAddressCity;
                    contact.OtherAddress.CountryOrRegion = sourceContact.OtherAddressCountry;
                    contact.OtherAddress.State = sourceContact.OtherAddressState;
                    contact.OtherAddress.Street = sourceContact.OtherAddressStreet;
                }
                if (!string.IsNullOrEmpty(sourceContact.Profession))
                    contact.Profession = sourceContact.Profession;
                // A new random Id is generated on every call, so converting the same source
                // contact twice gives two different photo ids; no photo content is set here.
                contact.Photo = new ProfilePhoto();
                contact.Photo.Id = Guid.NewGuid().ToString();
                if (!string.IsNullOrEmpty(sourceContact.Spouse))
                    contact.SpouseName = sourceContact.Spouse;
                if (!string.IsNullOrEmpty(sourceContact.Title))
                    contact.Title = sourceContact.Title;
                if (!string.IsNullOrEmpty(sourceContact.YomiCompanyName))
                    contact.YomiCompanyName = sourceContact.YomiCompanyName;
                if (!string.IsNullOrEmpty(sourceContact.YomiFirstName))
                    contact.YomiGivenName = sourceContact.YomiFirstName;
                if (!string.IsNullOrEmpty(sourceContact.YomiLastName))
                    contact.YomiSurname = sourceContact.YomiLastName;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", "ConvertContactToGraphContact", ex);
            }
            return contact;
        }

        /// <summary>
        /// Builds a Graph Event from an appointment. Attendees come from GetAttendees and the
        /// recurrence from setRecurrenceForAppointment, and both log their own errors instead of
        /// throwing. Any other exception is logged here and the partly built DestinationEvent is
        /// returned, so every field after the failing step stays unset.
        /// </summary>
        internal Microsoft.Graph.Event ConvertCalendarToGraphCalendar(TORTEZA.SysMessagingItems.AppointmentItem CalendarEvent)
        {
            Microsoft.Graph.Event objEvent = new Microsoft.Graph.Event();
            string methodName = "ConvertCalendarToGraphCalendar";
            Microsoft.Graph.Event DestinationEvent = null;
            try
            {
                DestinationEvent = new Microsoft.Graph.Event();
                DestinationEvent.Subject = CalendarEvent.Subject;
                if (CalendarEvent.Location != null)
                {
                    DestinationEvent.Location = new Microsoft.Graph.Location();
                    DestinationEvent.Location.DisplayName = CalendarEvent.Location;
                }
                // IsOrganizer is set to true whenever an organizer address is present. The
                // organizer's display name comes from SenderName, not from the organizer field.
                string sOrganizer = CalendarEvent.Organizer;
                if (sOrganizer != null)
                {
                    DestinationEvent.Organizer = new Microsoft.Graph.Recipient();
                    DestinationEvent.Organizer.EmailAddress = new Microsoft.Graph.EmailAddress();
                    DestinationEvent.Organizer.EmailAddress.Name = CalendarEvent.SenderName;
                    DestinationEvent.Organizer.EmailAddress.Address = sOrganizer;

                    DestinationEvent.IsOrganizer = true;
                }
                DestinationEvent.IsAllDay = CalendarEvent.AllDayEvent;

                // GetAttendees always returns a list object, so Attendees is never null here; it
                // is empty when the appointment has no required attendees.
                DestinationEvent.Attendees = GetAttendees(CalendarEvent);

                // Body precedence is plain text, then HTML, then RTF, and only the first non-empty
                // one is used. RTF content is passed unchanged under the Html content type.
                if (!(string.IsNullOrEmpty(CalendarEvent.Body)) || !(string.IsNullOrEmpty(CalendarEvent.HTMLBody)) || !(string.IsNullOrEmpty(CalendarEvent.RTFBody)))
                {
                    DestinationEvent.Body = new Microsoft.Graph.ItemBody();
                    if (!string.IsNullOrEmpty(CalendarEvent.Body))
                    {
                        DestinationEvent.Body.ContentType = Microsoft.Graph.BodyType.Text;
                        DestinationEvent.Body.Content = CalendarEvent.Body;

                    }
                    else if (!string.IsNullOrEmpty(CalendarEvent.HTMLBody))
                    {
                        DestinationEvent.Body.ContentType = Microsoft.Graph.BodyType.Html;
                        DestinationEvent.Body.Content = CalendarEvent.HTMLBody;
                    }
                    else if (!string.IsNullOrEmpty(CalendarEvent.RTFBody))
                    {
                        DestinationEvent.Body.ContentType = Microsoft.Graph.BodyType.Html;
                        DestinationEvent.Body.Content = CalendarEvent.RTFBody;
                    }
                }
                // The DateTimeOffset(DateTime) constructor applies the local offset to Local and
                // Unspecified values. It throws when the result falls outside the DateTimeOffset
                // range, such as DateTime.MinValue in a zone east of UTC. The empty catch then
                // leaves the fields unset, and because both share one try, a failure on the
                // creation time also skips the last-modified time.
                try
                {
                    DestinationEvent.CreatedDateTime = new DateTimeOffset(CalendarEvent.CreationTime);
                    DestinationEvent.LastModifiedDateTime = new DateTimeOffset(CalendarEvent.LastModificationTime);
                }
                catch
                {
                }

                DestinationEvent.Start = new Microsoft.Graph.DateTimeTimeZone();
                DestinationEvent.End = new Microsoft.Graph.DateTimeTimeZone();
                // The custom format copies T and Z as literal characters, so a 14:30 start yields
                // a string ending in T14:30:00Z. The Z is appended whatever the DateTime's Kind
                // is.
                DestinationEvent.Start.DateTime = CalendarEvent.Start.ToString("yyyy-MM-ddTHH:mm:ssZ");
                // A missing start time zone falls back to UTC, matching the Z suffix written into
                // the date string above; the end time below gets the same fallback.
                if (CalendarEvent.StartTimeZone != null)
                    DestinationEvent.Start.TimeZone = CalendarEvent.StartTimeZone;
                else
                    DestinationEvent.Start.TimeZone = "UTC";

                DestinationEvent.End.DateTime = CalendarEvent.End.ToString("yyyy-MM-ddTHH:mm:ssZ");
                DestinationEvent.End.TimeZone = CalendarEvent.EndTimeZone;
                if (CalendarEvent.EndTimeZone != null)
                    DestinationEvent.End.TimeZone = CalendarEvent.EndTimeZone;
                else
                    DestinationEvent.End.TimeZone = "UTC";
                // Only the four names tested below are carried over, always in the order Business,
                // Blue, Orange, Personal whatever their source order. Any other category is
                // dropped, and a non-null source with none of them gives an empty list.
                if (CalendarEvent.Categories != null)
                {
                    List<string> lstCat = new List<string>();
                    if (CalendarEvent.Categories.Contains("Business"))
                    {
                        lstCat.Add("Business");
                    }
                    if (CalendarEvent.Categories.Contains("Blue"))
                    {
                        lstCat.Add("Blue");
                    }
                    if (CalendarEvent.Categories.Contains("Orange"))
                    {
                        lstCat.Add("Orange");
                    }
                    if (CalendarEvent.Categories.Contains("Personal"))
                    {
                        lstCat.Add("Personal");
                    }
                    DestinationEvent.Categories = lstCat;
                }
                // Source values are compared as ints against the cast enum members; any value
                // outside the three handled cases leaves Sensitivity null.
                switch (CalendarEvent.Sensitivity)
                {
                    case (int)TORTEZA.SysMessagingItems.Sensitivity.Private:
                        DestinationEvent.Sensitivity = Microsoft.Graph.Sensitivity.Private;
                        break;
                    case (int)TORTEZA.SysMessagingItems.Sensitivity.Normal:
                        DestinationEvent.Sensitivity = Microsoft.Graph.Sensitivity.Normal;
                        break;
                    case (int)TORTEZA.SysMessagingItems.Sensitivity.Personal:
                        DestinationEvent.Sensitivity = Microsoft.Graph.Sensitivity.Personal;
                        break;
                   
                }
                // BusyStatus uses numeric codes: 0 Free, 1 Tentative, 2 Busy and 3 Oof. The value
                // 4 maps to WorkingElsewhere through its string form in the default branch, and
                // any other value leaves ShowAs null.
                switch (CalendarEvent.BusyStatus)
                {
                    case 2:
                        DestinationEvent.ShowAs = Microsoft.Graph.FreeBusyStatus.Busy;
                        break;
                    case 0:
                        DestinationEvent.ShowAs = Microsoft.Graph.FreeBusyStatus.Free;
                        break;
                    case 3:
                        DestinationEvent.ShowAs = Microsoft.Graph.FreeBusyStatus.Oof;
                        break;
                    case 1:
                        DestinationEvent.ShowAs = Microsoft.Graph.FreeBusyStatus.Tentative;
                        break;
                    default:
                        if (CalendarEvent.BusyStatus.ToString() == "4")
                            DestinationEvent.ShowAs = Microsoft.Graph.FreeBusyStatus.WorkingElsewhere;
                        break;
                }
                // Minutes are copied when the reminder is on or when the lead time is positive, so
                // a switched-off reminder with 15 minutes still carries 15 while IsReminderOn is
                // false.
                DestinationEvent.IsReminderOn = CalendarEvent.ReminderSet;
                if (CalendarEvent.ReminderSet || CalendarEvent.ReminderMinutesBeforeStart > 0)
                {
                    DestinationEvent.ReminderMinutesBeforeStart = CalendarEvent.ReminderMinutesBeforeStart;
                }
                // HasAttachments follows the source count, even if every entry is later skipped
                // for lacking content.
                if (CalendarEvent.Attachments != null && CalendarEvent.Attachments.Count > 0) DestinationEvent.HasAttachments = true;
                // Null when the appointment has no recurrence or has a pattern type without a
                // branch, leaving Recurrence null on the event.
                DestinationEvent.Recurrence = setRecurrenceForAppointment(CalendarEvent, true);
                if (CalendarEvent.Attachments != null && CalendarEvent.Attachments.Count > 0)
                {
                    if (objEvent.Attachments == null)
                    {
                        // Kept attachments go into a new collection page on the event. Null
                        // entries and entries without a byte array are skipped, and each kept one
                        // becomes a non-inline file attachment named after the source file.
                        DestinationEvent.Attachments = new EventAttachmentsCollectionPage();
                    }
                    foreach (TORTEZA.SysMessagingItems.Attachment itemAttachment in CalendarEvent.Attachments)
                    {
                        if (itemAttachment != null && itemAttachment.AsArray != null)
                        {
                            FileAttachment attachment = new Microsoft.Graph.FileAttachment
                            {
                                Name = itemAttachment.FileName,
                                ContentBytes = itemAttachment.AsArray,
                                IsInline = false
                            };
                            DestinationEvent.Attachments.Add(attachment);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", methodName, ex);
            }
            return DestinationEvent;
        }
        /// <summary>
        /// Turns the semicolon-separated RequiredAttendees string into Graph attendees of type
        /// Required; no other attendee field is read. Pieces are used without trimming, so "A; B;"
        /// yields three attendees with the addresses "A", " B" and an empty string. Returns an
        /// empty list when RequiredAttendees is null, and whatever was collected before an
        /// exception.
        /// </summary>
        private List<Microsoft.Graph.Attendee> GetAttendees(TORTEZA.SysMessagingItems.AppointmentItem CalendarEvent)
        {
            string methodName = "GetAttendees";
            List<Microsoft.Graph.Attendee> lstAttendees = new List<Microsoft.Graph.Attendee>();
            try
            {
                if (CalendarEvent.RequiredAttendees != null)
                {
                    var sReqAttendees = CalendarEvent.RequiredAttendees.Split(';');
                    foreach (string sReqAttendee in sReqAttendees)
                    {
                        Microsoft.Graph.Attendee reqAttendee = new Microsoft.Graph.Attendee();
                        reqAttendee.EmailAddress = new EmailAddress();
                        reqAttendee.EmailAddress.Address = sReqAttendee;
                        reqAttendee.Type = AttendeeType.Required;
                        Microsoft.Graph.ResponseStatus responseStatus = null;
                        // Every attendee gets the same status, taken from the appointment's own
                        // ResponseStatus: 1 Accepted, 2 Declined, 3 TentativelyAccepted and
                        // anything else None.
                        switch (CalendarEvent.ResponseStatus)
                        {
                            case 1:
                                responseStatus = new Microsoft.Graph.ResponseStatus { Response = ResponseType.Accepted };
                                break;
                            case 2:
                                responseStatus = new Microsoft.Graph.ResponseStatus { Response = ResponseType.Declined };
                                break;
                            case 3:
                                responseStatus = new Microsoft.Graph.ResponseStatus { Response = ResponseType.TentativelyAccepted };
                                break;
                            default:
                                responseStatus = new ResponseStatus { Response = ResponseType.None };
                                break;
                        }
                        if (responseStatus != null)
                            reqAttendee.Status = responseStatus;
                        lstAttendees.Add(reqAttendee);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", methodName, ex);
            }
            return lstAttendees;
        }
        /// <summary>
        /// Maps the appointment's RecurrenceObject to a Graph PatternedRecurrence. Daily, Weekly,
        /// MonthNth and YearNth each build a new pattern and pass day and week-index values to the
        /// helpers as ToString text. Yearly, any other type, and an appointment without a
        /// RecurrenceObject all return null. Only Pattern is filled; no Range is set here.
        /// </summary>
        private Microsoft.Graph.PatternedRecurrence setRecurrenceForAppointment(TORTEZA.SysMessagingItems.AppointmentItem p_sysAppointmentItem, bool IsGraph)
        {
            string methodName = "setRecurrenceForAppointment";
            Microsoft.Graph.PatternedRecurrence m_objPatternedRec = null;
            try
            {
                if (p_sysAppointmentItem.RecurrenceObject != null)
                {
                    Microsoft.Exchange.WebServices.Data.Month m_enmRecMonthOfYear;
                    switch (p_sysAppointmentItem.RecurrenceObject.m_RecurrencePattern)
                    {
                        case TORTEZA.SysMessagingItems.RecType.Daily:
                            m_objPatternedRec = new Microsoft.Graph.PatternedRecurrence { Pattern = new Microsoft.Graph.RecurrencePattern() };
                            m_objPatternedRec.Pattern.Type = RecurrencePatternType.Daily;
                            m_objPatternedRec.Pattern.Interval = p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.Interval;
                            // The daily pattern passes its WeekDaysInNumber value as text.
                            // FirstDayOfWeek is fixed to Sunday for both daily and weekly
                            // patterns.
                            SetDaysOfTheWeek(p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.WeekDaysInNumber.ToString(), ref m_objPatternedRec);
                            m_objPatternedRec.Pattern.FirstDayOfWeek = Microsoft.Graph.DayOfWeek.Sunday;
                            break;
                        case TORTEZA.SysMessagingItems.RecType.MonthNth:
                            m_objPatternedRec = new Microsoft.Graph.PatternedRecurrence { Pattern = new Microsoft.Graph.RecurrencePattern() };
                            m_objPatternedRec.Pattern.Type = RecurrencePatternType.RelativeMonthly;
                            m_objPatternedRec.Pattern.Interval = p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.Interval;
                            // A relative monthly pattern needs both the day set, read from
                            // Week_Day, and the occurrence within the month, read from
                            // WeekDaysInNumber. Week_Day "Tuesday" with WeekDaysInNumber 2 gives
                            // the second Tuesday.
                            SetMonthlyDaysOfTheWeek(p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.Week_Day.ToString(), ref m_objPatternedRec);
                            SetWeekIndex(p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.WeekDaysInNumber.ToString(), ref m_objPatternedRec);
                            break;
                        case TORTEZA.SysMessagingItems.RecType.Weekly:
                            m_objPatternedRec = new Microsoft.Graph.PatternedRecurrence { Pattern = new Microsoft.Graph.RecurrencePattern() };
                            m_objPatternedRec.Pattern.Type = RecurrencePatternType.Weekly;
                            m_objPatternedRec.Pattern.Interval = p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.Interval;
                            SetDaysOfTheWeek(p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.WeekDays.ToString(), ref m_objPatternedRec);
                            m_objPatternedRec.Pattern.FirstDayOfWeek = Microsoft.Graph.DayOfWeek.Sunday;
                            break;
                        case TORTEZA.SysMessagingItems.RecType.YearNth:
                            m_enmRecMonthOfYear = setMonthForAppointment(p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.MonthOfYearEnum);
                            m_objPatternedRec = new Microsoft.Graph.PatternedRecurrence { Pattern = new Microsoft.Graph.RecurrencePattern() };
                            m_objPatternedRec.Pattern.Type = RecurrencePatternType.RelativeYearly;
                            m_objPatternedRec.Pattern.Interval = p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.Interval;
                            // The relative yearly pattern reuses the monthly day and week-index
                            // helpers and then adds the month as the integer value of
                            // MonthOfYearEnum.
                            SetMonthlyDaysOfTheWeek(p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.WeekDaysEnum.ToString(), ref m_objPatternedRec);
                            SetWeekIndex(p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.WeekDaysInNumber.ToString(), ref m_objPatternedRec);
                            m_objPatternedRec.Pattern.Month = (int)p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.MonthOfYearEnum;
                            break;
                        case TORTEZA.SysMessagingItems.RecType.Yearly:
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", methodName, ex);
            }
            return m_objPatternedRec;
        }
        /// <summary>
        /// Accepts either the week-index name or its digit, as produced by ToString on an enum or a
        /// number. Fifth, 5 and Last all map to Last. Any other text, including "0" or different
        /// casing, leaves Pattern.Index unchanged.
        /// </summary>
        private void SetWeekIndex(string dayOfTheWeekIndex, ref Microsoft.Graph.PatternedRecurrence DestinationEvent)
        {
            switch (dayOfTheWeekIndex.ToString())
            {
                case "First":
                case "1":
                    DestinationEvent.Pattern.Index = WeekIndex.First;
                    break;
                case "Second":
                case "2":
                    DestinationEvent.Pattern.Index = WeekIndex.Second;
                    break;
                case "Third":
                case "3":
                    DestinationEvent.Pattern.Index = WeekIndex.Third;
                    break;
                case "Fourth":
                case "4":
                    DestinationEvent.Pattern.Index = WeekIndex.Fourth;
                    break;
                case "Last":
                case "Fifth":
                case "5":
                    DestinationEvent.Pattern.Index = WeekIndex.Last;
                    break;

            }
        }
        /// <summary>
        /// Builds the DaysOfWeek list from comma-separated day names or numeric day flags and
        /// replaces the pattern's existing list with it. Numbers are bit values from Sunday 1
        /// doubling up to Saturday 64, plus three combinations: 127 is all seven days
        /// (1+2+4+8+16+32+64), 62 is Monday to Friday (2+4+8+16+32) and 65 is Saturday and Sunday
        /// (1+64). Any other sum, such as 6 for Monday with Tuesday, matches no case and adds
        /// nothing, and repeated days are not removed.
        /// </summary>
        private void SetMonthlyDaysOfTheWeek(string daysOfTheWeek, ref Microsoft.Graph.PatternedRecurrence DestinationEvent)
        {
            List<Microsoft.Graph.DayOfWeek> lstdayOfTheWeek = new List<Microsoft.Graph.DayOfWeek>();
            var sRecDays = daysOfTheWeek.Split(',');
            if (sRecDays.Length == 0)
                sRecDays = daysOfTheWeek.Split(';');
            foreach (string sRecDay in sRecDays)
            {
                // Only leading spaces are trimmed, so "Monday, Friday" parses both days, while an
                // item with a trailing space or different casing matches nothing.
                switch (sRecDay.TrimStart(' '))
                {
                    case "Monday":
                    case "2":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Monday);
                        break;
                    case "Tuesday":
                    case "4":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Tuesday);
                        break;
                    case "Wednesday":
                    case "8":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Wednesday);
                        break;
                    case "Thursday":
                    case "16":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Thursday);
                        break;
                    case "Friday":
                    case "32":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Friday);
                        break;
                    case "Saturday":
                    case "64":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Saturday);
                        break;
                    case "Sunday":
                    case "1":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Sunday);
                        break;
                    case "Day":
                    case "127":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Monday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Tuesday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Wednesday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Thursday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Friday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Saturday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Sunday);
                        break;
                    case "Weekday":
                    case "62":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Monday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Friday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Thursday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Tuesday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Wednesday);
                        break;
                    case "WeekendDay":
                    case "65":
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Saturday);
                        lstdayOfTheWeek.Add(Microsoft.Graph.DayOfWeek.Sunday);
                        break;

                }
            }

            // Input with no recognised item leaves the pattern with an empty day list, not a null
            // one.
            DestinationEvent.Pattern.DaysOfWeek = lstdayOfTheWeek;
        }
        #endregion
    }
}
