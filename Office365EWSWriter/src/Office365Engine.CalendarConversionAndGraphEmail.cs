/*
 * Converts source messaging items into Exchange objects: an EWS Appointment built from an
 * AppointmentItem, and a Microsoft Graph Message built from a Mail whose EML file is parsed with
 * Aspose.Email. Both methods draw on class state shared across the partial class: m_regEx with
 * m_replacementString for text substitution, m_strTempPath for scratch files and m_objLogFile for
 * error logging. Each conversion is best-effort. A failing step is either swallowed or logged, and
 * the object built so far is still returned, so callers can receive a partially filled item. The
 * appointment path needs an ExchangeService to bind the new appointment. The Graph path needs the
 * source Mail's m_strEMLFilePath to point to a readable EML file.
 */
namespace Office365EWSWriter
{
    ////Office 365 SDK Reference

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http.Headers;

    ////Office 365 Writer reference
    using TORTEZA.ADExchangeManager;
    using TORTEZA.SysMessagingItems;
    using Logger;
    using TORTEZA.Writer;
    using TORTEZA.MailExaminerCommon;
    using TORTEZA.Writer.IMailboxWriter;
    using TORTEZA.MessagingHelper;

    using Microsoft.Exchange.WebServices.Data;
    using Recurrence = Microsoft.Exchange.WebServices.Data.Recurrence;

    using Microsoft.Identity.Client;
    using Microsoft.Graph;
    using Aspose.Email;
    using TORTEZA.Writer.SysWriterCommon;
    using System.Net.Http;

    public partial class Office365Engine
    {
        /// <summary>
        /// Builds an unsaved EWS Appointment from the source item in a fixed order: body, start and
        /// end, recurrence, attachments, subject and location, reminder, time zones, busy status,
        /// importance, categories, sensitivity, response flag, follow-up flag, then attendees. Each
        /// property is written only when the source value is present or in range, so unset values
        /// keep the EWS defaults. Free text passes through m_regEx before it is assigned. If a step
        /// throws, the error is logged and the partly built appointment is returned.
        /// </summary>
        internal Appointment ConvertCalendarTOEWSCalendar(AppointmentItem p_sysAppointmentItem, ExchangeService p_objExchangeService)
        {
            string strMethodName = "ConvertCalendarTOEWSCalendar";
            // The appointment is created before the try block so there is always an object to
            // return, even when a later step throws. It is bound to p_objExchangeService but is
            // not saved here.
            Microsoft.Exchange.WebServices.Data.Appointment p_Appointment = new Microsoft.Exchange.WebServices.Data.Appointment(p_objExchangeService);
            char[] seperator = { ';' };

            try
            {
                if (p_sysAppointmentItem != null)
                {
                    try
                    {
                        // Only one body source is used, chosen in the order HTML, then RTF, then
                        // plain text. The first non-empty one wins, and the others are ignored.
                        if (p_sysAppointmentItem.HTMLBody != null && p_sysAppointmentItem.HTMLBody != "")
                        {
                            p_Appointment.Body = m_regEx.Replace(p_sysAppointmentItem.HTMLBody, m_replacementString);
                            p_Appointment.Body.BodyType = Microsoft.Exchange.WebServices.Data.BodyType.HTML;
                        }
                        else if (p_sysAppointmentItem.RTFBody != null && p_sysAppointmentItem.RTFBody != "")
                        {
                            // RTF is first converted to HTML through Aspose so that formatting
                            // survives. The regex substitution runs on the resulting HTML rather
                            // than on the raw RTF.
                            MailManipulator objMailManipulator = new MailManipulator();
                            string strHTMLBody = objMailManipulator.Convert_RTF_to_HTML_UsingAspose(p_sysAppointmentItem.RTFBody);

                            if (!string.IsNullOrEmpty(strHTMLBody))
                            {
                                p_Appointment.Body = m_regEx.Replace(strHTMLBody, m_replacementString);
                                p_Appointment.Body.BodyType = Microsoft.Exchange.WebServices.Data.BodyType.HTML;
                            }
                            else
                            {
                                // This fallback runs when the Aspose conversion yields nothing.
                                // RichTextBox parses the substituted RTF and only its plain text
                                // is kept, so formatting is lost. The control is disposed once the
                                // text has been read.
                                System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();
                                rtb.Rtf = m_regEx.Replace(p_sysAppointmentItem.RTFBody, m_replacementString);

                                p_Appointment.Body = rtb.Text;
                                rtb.Dispose();
                            }
                        }
                        else
                        {
                            if (p_sysAppointmentItem.Body != null && p_sysAppointmentItem.Body != "")
                            {
                                p_Appointment.Body = m_regEx.Replace(p_sysAppointmentItem.Body, m_replacementString);
                                p_Appointment.Body.BodyType = Microsoft.Exchange.WebServices.Data.BodyType.Text;
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    // Any failure during body conversion was ignored by the empty catch above, and
                    // the appointment continues without a body. Start is copied only when it lies
                    // strictly between DateTime.MinValue and MaxValue, which serve as unset
                    // markers.
                    if (p_sysAppointmentItem.Start > DateTime.MinValue && p_sysAppointmentItem.Start < DateTime.MaxValue)
                    {
                        if (p_sysAppointmentItem.AllDayEvent)
                        {
                            // For all-day events the time of day is subtracted so the start falls
                            // on midnight, e.g. 14:30:15 becomes 00:00:00 on the same day. The
                            // truncated value is also written back into the source item's Start.
                            TimeSpan ts = new TimeSpan(p_sysAppointmentItem.Start.Hour, p_sysAppointmentItem.Start.Minute, p_sysAppointmentItem.Start.Second);
                            p_sysAppointmentItem.Start = p_sysAppointmentItem.Start.Subtract(ts);
                            p_Appointment.Start = p_sysAppointmentItem.Start;
                        }
                        else
                            p_Appointment.Start = p_sysAppointmentItem.Start;
                    }

                    if (p_sysAppointmentItem.End > DateTime.MinValue && p_sysAppointmentItem.End < DateTime.MaxValue)
                    {
                        if (p_sysAppointmentItem.AllDayEvent)
                        {
                            // For all-day events the end is truncated to its date, e.g. an end at
                            // 09:15 becomes 00:00 on that same day. It is not moved forward to the
                            // next day.
                            p_Appointment.End = p_sysAppointmentItem.End.Date;
                        }
                        else
                            p_Appointment.End = p_sysAppointmentItem.End;
                    }

                    if (p_sysAppointmentItem.IsRecurring)
                    {
                        // The pattern is built by setRecurrenceForAppointment. A null result
                        // leaves the appointment without recurrence instead of failing the
                        // conversion.
                        Recurrence recurrencePattern = setRecurrenceForAppointment(p_sysAppointmentItem);
                        if (recurrencePattern != null)
                            p_Appointment.Recurrence = recurrencePattern;
                    }


                    // Each attachment is handled inside its own try block. A failure is logged
                    // with the method name plus an "Attach in Calender" suffix, and the loop moves
                    // on to the next attachment.
                    if (p_sysAppointmentItem.Attachments != null && p_sysAppointmentItem.Attachments.Count > 0)
                    {
                        foreach (TORTEZA.SysMessagingItems.Attachment objAttachment in p_sysAppointmentItem.Attachments)
                        {
                            try
                            {
                                if (objAttachment.IsEmbeded)
                                {
                                    string strFileName = "";
                                    Mail l_EmbeddedMail = (Mail)objAttachment.EmbeddedMessage;
                                    MailManipulator objMailManipulator = new MailManipulator();
                                    /// Strip off the invalid file name and patch name characters
                                    string strInvalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                                    byte[] ByteArray;
                                    // Every character that is invalid in a file name or path is
                                    // removed from FileName. This changes the source attachment
                                    // object itself, not a copy of its name.
                                    foreach (char c in strInvalidChars)
                                    {
                                        objAttachment.FileName = objAttachment.FileName.Replace(c.ToString(), "");
                                    }

                                    // If the cleaned name has no extension, the Extension property
                                    // is appended, e.g. "Minutes" plus ".msg" gives "Minutes.msg".
                                    if (string.IsNullOrEmpty(Path.GetExtension(objAttachment.FileName)))
                                        strFileName = objAttachment.FileName + objAttachment.Extension;
                                    else
                                        strFileName = objAttachment.FileName;

                                    var l_strEMLFileName = "";
                                    ByteArray = null;
                                    // The output format depends on the extension, compared
                                    // case-sensitively. Only exactly ".eml" produces an EML file;
                                    // anything else, including ".EML", produces MSG. A GUID file
                                    // name inside m_strTempPath keeps concurrent temp files apart.
                                    if (Path.GetExtension(strFileName) == ".eml")
                                    {
                                        l_strEMLFileName = m_strTempPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                                        objMailManipulator.convertEmailItemToEml(ref l_EmbeddedMail, l_strEMLFileName, m_strTempPath);
                                    }
                                    else
                                    {
                                        l_strEMLFileName = m_strTempPath + "\\" + Guid.NewGuid().ToString() + ".msg";
                                        objMailManipulator.convertEmailItemToMsg(ref l_EmbeddedMail, l_strEMLFileName, m_strTempPath);
                                    }
                                    // The bytes are attached only if the converter actually
                                    // created the file. Otherwise the embedded message is left out
                                    // without any log entry. ByteArray is cleared afterwards to
                                    // release the buffer.
                                    if (System.IO.File.Exists(l_strEMLFileName))
                                    {
                                        ByteArray = System.IO.File.ReadAllBytes(l_strEMLFileName);
                                        p_Appointment.Attachments.AddFileAttachment(strFileName, ByteArray);
                                        ByteArray = null;
                                    }
                                    // The temp file is deleted once its bytes are attached.
                                    // Deletion errors are ignored, so a locked file never stops
                                    // the conversion.
                                    try
                                    {
                                        if (System.IO.File.Exists(l_strEMLFileName))
                                        {
                                            System.IO.File.Delete(l_strEMLFileName);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                else
                                {
                                    // A plain attachment needs both a non-empty name and a
                                    // non-empty byte array. Attachments that fail either test are
                                    // skipped without a log entry.
                                    if (string.IsNullOrEmpty(objAttachment.FileName) == false && objAttachment.AsArray != null && objAttachment.AsArray.Length > 0)
                                    {
                                        string extension = System.IO.Path.GetExtension(objAttachment.FileName);
                                        // The separate Extension is appended only when the file
                                        // name has no extension and Extension itself is non-empty,
                                        // e.g. "report" plus ".pdf" gives "report.pdf".
                                        if (string.IsNullOrEmpty(extension) && !string.IsNullOrEmpty(objAttachment.Extension))
                                        {
                                            string attachmentNameWithExtension = objAttachment.FileName + objAttachment.Extension;
                                            p_Appointment.Attachments.AddFileAttachment(attachmentNameWithExtension, objAttachment.AsArray);
                                        }
                                        else
                                        {
                                            p_Appointment.Attachments.AddFileAttachment(objAttachment.FileName, objAttachment.AsArray);
                                        }
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                m_objLogFile.LogError("Office365Engine", strMethodName + "Attach in Calender", exc);
                            }
                        }
                    }
                }

                if (p_sysAppointmentItem != null)
                {
                    // Subject and Location are copied only when they are non-empty, after the same
                    // regex substitution used for the body.
                    if (p_sysAppointmentItem.Subject != null && p_sysAppointmentItem.Subject != "")
                    {
                        p_Appointment.Subject = m_regEx.Replace(p_sysAppointmentItem.Subject, m_replacementString);
                    }

                    if (p_sysAppointmentItem.Location != null && p_sysAppointmentItem.Location != "")
                    {
                        p_Appointment.Location = m_regEx.Replace(p_sysAppointmentItem.Location, m_replacementString);
                    }

                    // IsReminderSet is always copied. Minutes and due time are copied only when a
                    // reminder is set, and the due time is skipped when ReminderTime is MinValue
                    // or MaxValue.
                    p_Appointment.IsReminderSet = p_sysAppointmentItem.ReminderSet;

                    if (p_sysAppointmentItem.ReminderSet)
                    {
                        p_Appointment.ReminderMinutesBeforeStart = p_sysAppointmentItem.ReminderMinutesBeforeStart;
                        if (DateTime.MinValue != p_sysAppointmentItem.ReminderTime && DateTime.MaxValue != p_sysAppointmentItem.ReminderTime)
                            p_Appointment.ReminderDueBy = p_sysAppointmentItem.ReminderTime;
                    }

                    // Only the presence of a source time zone is checked. The appointment then
                    // receives the machine's local zone, whatever zone the source value names.
                    if (p_sysAppointmentItem.StartTimeZone != null)
                    {
                        p_Appointment.StartTimeZone = TimeZoneInfo.Local;
                    }

                    if (p_sysAppointmentItem.EndTimeZone != null)
                    {
                        p_Appointment.EndTimeZone = TimeZoneInfo.Local;
                    }

                    // Busy codes 0 to 5 map to Free, Tentative, Busy, OOF, WorkingElsewhere and
                    // NoData. Codes above 5 fall back to Free. A negative code skips the switch
                    // and leaves the EWS default.
                    if (p_sysAppointmentItem.BusyStatus >= 0)
                    {
                        switch (p_sysAppointmentItem.BusyStatus)
                        {
                            case 0:
                                p_Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Free;
                                break;
                            case 1:
                                p_Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Tentative;
                                break;
                            case 2:
                                p_Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Busy;
                                break;
                            case 3:
                                p_Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.OOF;
                                break;
                            case 4:
                                p_Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.WorkingElsewhere;
                                break;
                            case 5:
                                p_Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.NoData;
                                break;
                            default:
                                p_Appointment.LegacyFreeBusyStatus = LegacyFreeBusyStatus.Free;
                                break;
                        }
                    }
                    // Importance values outside 0 to 2 skip the switch entirely and leave the EWS
                    // default. Values inside the range are matched against the source Importance
                    // enum members.
                    if (p_sysAppointmentItem.Importance >= 0 && p_sysAppointmentItem.Importance < 3)
                    {
                        switch (p_sysAppointmentItem.Importance)
                        {
                            case (int)TORTEZA.SysMessagingItems.Importance.High:
                                p_Appointment.Importance = Microsoft.Exchange.WebServices.Data.Importance.High;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Importance.Normal:
                                p_Appointment.Importance = Microsoft.Exchange.WebServices.Data.Importance.Normal;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Importance.Low:
                                p_Appointment.Importance = Microsoft.Exchange.WebServices.Data.Importance.Low;
                                break;
                            default:
                                p_Appointment.Importance = Microsoft.Exchange.WebServices.Data.Importance.Normal;
                                break;
                        }
                    }
                }

                /// Get the Categories and set it for MS-Calender Item
                if (p_sysAppointmentItem.Categories != null)
                {
                    // Categories are split on both ';' and ',', e.g. "Work; Team-A, Q3" gives
                    // "Work", " Team-A" and " Q3".
                    char[] Seperatorchars = { ';', ',' };
                    string[] PST_Categories = p_sysAppointmentItem.Categories.Split(Seperatorchars);
                    foreach (string item in PST_Categories)
                    {
                        // A category is kept only if its trimmed text is made up entirely of
                        // letters or digits. So in the example "Work" and "Q3" are added, while
                        // "Team-A" and "Project X" are dropped. Empty pieces pass All trivially
                        // but are removed by the IsNullOrEmpty check after substitution.
                        bool boolNonSpecialCharacter = item.Trim().All(char.IsLetterOrDigit);
                        if (boolNonSpecialCharacter)
                        {
                            string l_strCategoryTrimmed = item.Trim();
                            l_strCategoryTrimmed = m_regEx.Replace(l_strCategoryTrimmed, m_replacementString);
                            if (!string.IsNullOrEmpty(l_strCategoryTrimmed))
                            {
                                p_Appointment.Categories.Add(l_strCategoryTrimmed);
                            }
                        }
                    }
                }

                if (p_sysAppointmentItem.Sensitivity >= 0)
                {
                    // The source sensitivity is matched against its enum members. Any other
                    // non-negative value falls back to Normal, and a negative value leaves the EWS
                    // default.
                    switch (p_sysAppointmentItem.Sensitivity)
                    {
                        case (int)TORTEZA.SysMessagingItems.Sensitivity.Normal:
                            p_Appointment.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Normal;
                            break;
                        case (int)TORTEZA.SysMessagingItems.Sensitivity.Personal:
                            p_Appointment.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Personal;
                            break;
                        case (int)TORTEZA.SysMessagingItems.Sensitivity.Private:
                            p_Appointment.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Private;
                            break;
                        case (int)TORTEZA.SysMessagingItems.Sensitivity.Confidential:
                            p_Appointment.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Confidential;
                            break;
                        default:
                            p_Appointment.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Normal;
                            break;
                    }
                }

                // Only a true value is copied. When the source value is false, the appointment
                // keeps its default.
                if (p_sysAppointmentItem.ResponseRequested)
                    p_Appointment.IsResponseRequested = true;

                // Codes 0, 1 and 2 map to NotFlagged, Complete and Flagged, and any other
                // non-negative code to NotFlagged. Exceptions from setting the flag are ignored,
                // so the attendee steps still run.
                try
                {
                    if (p_sysAppointmentItem.FlagStatus >= 0)
                    {
                        switch (p_sysAppointmentItem.FlagStatus)
                        {
                            case 0:
                                p_Appointment.Flag.FlagStatus = ItemFlagStatus.NotFlagged;
                                break;
                            case 1:
                                p_Appointment.Flag.FlagStatus = ItemFlagStatus.Complete;
                                break;
                            case 2:
                                p_Appointment.Flag.FlagStatus = ItemFlagStatus.Flagged;
                                break;
                            default:
                                p_Appointment.Flag.FlagStatus = ItemFlagStatus.NotFlagged;
                                break;
                        }

                    }
                }
                catch (Exception exc)
                {
                }

                if (string.IsNullOrEmpty(p_sysAppointmentItem.To) == false)
                {
                    string[] to = p_sysAppointmentItem.To.Split(new char[] { ';' });
                    foreach (string address in to)
                    {
                        if (string.IsNullOrEmpty(address) == false)
                        {
                            p_Appointment.RequiredAttendees.Add(m_regEx.Replace(address.Trim(new char[] { ' ' }), m_replacementString));
                        }
                    }
                }
                else if (string.IsNullOrEmpty(p_sysAppointmentItem.RequiredAttendees) == false)
                {
                    string[] reqAttendees = p_sysAppointmentItem.RequiredAttendees.Split(new char[] { ';' });
                    foreach (string address in reqAttendees)
                    {
                        if (string.IsNullOrEmpty(address) == false)
                        {
                            p_Appointment.RequiredAttendees.Add(m_regEx.Replace(address.Trim(new char[] { ' ' }), m_replacementString));
                        }
                    }
                }

                // CC takes precedence over OptionalAttendees. Each Add has its own try block, so a
                // rejected address is skipped silently and the remaining addresses are still
                // added.
                if (string.IsNullOrEmpty(p_sysAppointmentItem.CC) == false)
                {
                    string[] optAttendees = p_sysAppointmentItem.CC.Split(new char[] { ';' });
                    foreach (string address in optAttendees)
                    {
                        if (string.IsNullOrEmpty(address) == false)
                        {
                            try
                            {
                                p_Appointment.OptionalAttendees.Add(m_regEx.Replace(address.Trim(new char[] { ' ' }), m_replacementString));
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else if (string.IsNullOrEmpty(p_sysAppointmentItem.OptionalAttendees) == false)
                {
                    string[] optAttendees = p_sysAppointmentItem.OptionalAttendees.Split(new char[] { ';' });
                    foreach (string address in optAttendees)
                    {
                        if (string.IsNullOrEmpty(address) == false)
                        {
                            try
                            {
                                p_Appointment.OptionalAttendees.Add(m_regEx.Replace(address.Trim(new char[] { ' ' }), m_replacementString));
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                // The BCC field is mapped to the appointment's Resources, with the source
                // Resources field as the fallback when BCC is empty. Each address is handled on
                // its own, as for optional attendees.
                if (string.IsNullOrEmpty(p_sysAppointmentItem.BCC) == false)
                {
                    string[] Resources = p_sysAppointmentItem.BCC.Split(new char[] { ';' });
                    foreach (string address in Resources)
                    {
                        if (string.IsNullOrEmpty(address) == false)
                        {
                            try
                            {
                                p_Appointment.Resources.Add(m_regEx.Replace(address.Trim(new char[] { ' ' }), m_replacementString));
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else if (string.IsNullOrEmpty(p_sysAppointmentItem.Resources) == false)
                {
                    string[] Resources = p_sysAppointmentItem.Resources.Split(new char[] { ';' });
                    foreach (string address in Resources)
                    {
                        if (string.IsNullOrEmpty(address) == false)
                        {
                            try
                            {
                                p_Appointment.Resources.Add(m_regEx.Replace(address.Trim(new char[] { ' ' }), m_replacementString));
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and the appointment is still returned with whatever was
                // set before the failure.
                m_objLogFile.LogError("Office365Engine", strMethodName, exc);
            }
            return p_Appointment;
        }

        /// <summary>
        /// Builds a Graph Message by loading the EML file at SourceEmailItem.m_strEMLFilePath with
        /// Aspose. Recipients, body, draft state and most attachments come from the parsed message.
        /// Subject, read state, timestamps, importance and any extra attachments come from the
        /// source Mail object. Errors are logged and the message built so far is returned.
        /// </summary>
        private Microsoft.Graph.Message GetGraphEmail(Mail SourceEmailItem, ExchangeService p_objExchangeService)
        {
            char[] seperator = { ';', ',' };

            Microsoft.Graph.Message message = null;
            MailMessage l_InboundEmail = null;
            string strMethodName = "GetGraphEmail";

            try
            {
                // The message is created before the EML is loaded, so a load failure returns an
                // empty Message rather than null.
                message = new Microsoft.Graph.Message();
                l_InboundEmail = Aspose.Email.MailMessage.Load(SourceEmailItem.m_strEMLFilePath);

                // The gate checks the source item's To field, but the recipient list is built from
                // the parsed message's To addresses. Each recipient carries the address and
                // display name.
                if (SourceEmailItem.To != null)
                {
                    message.ToRecipients = new List<Microsoft.Graph.Recipient>();
                    var attendeesTO = new List<Microsoft.Graph.Recipient>();
                    foreach (Aspose.Email.MailAddress mailAddress in l_InboundEmail.To)
                    {
                        Microsoft.Graph.Recipient attendeeTo = new Microsoft.Graph.Recipient
                        {
                            EmailAddress = new Microsoft.Graph.EmailAddress
                            {
                                Address = mailAddress.Address,
                                Name = mailAddress.DisplayName,
                                ODataType = null
                            }
                        };
                        attendeesTO.Add(attendeeTo);
                    }
                    message.ToRecipients = attendeesTO;
                }

                // The sender is taken only from the parsed message, and only when it reports at
                // least one address.
                if (l_InboundEmail.From != null && l_InboundEmail.From.Count > 0)
                {
                    message.From = new Microsoft.Graph.Recipient
                    {
                        EmailAddress = new Microsoft.Graph.EmailAddress
                        {
                            Address = l_InboundEmail.From.Address,
                            Name = l_InboundEmail.From.DisplayName,
                        }
                    };
                }

                if (l_InboundEmail.Body != null)
                {
                    // The content type starts as Text. Plain-text bodies copy Body, while HTML and
                    // RTF bodies copy Aspose's HtmlBody and switch the type to Html. Any other
                    // body type leaves Content unset.
                    message.Body = new Microsoft.Graph.ItemBody();
                    message.Body.ContentType = Microsoft.Graph.BodyType.Text;
                    if (l_InboundEmail.BodyType == Aspose.Email.Mapi.BodyContentType.PlainText)
                    {
                        message.Body.Content = l_InboundEmail.Body;
                        message.Body.ContentType = Microsoft.Graph.BodyType.Text;
                        message.Body.ODataType = null;
                    }
                    else if (l_InboundEmail.BodyType == Aspose.Email.Mapi.BodyContentType.Html || l_InboundEmail.BodyType == Aspose.Email.Mapi.BodyContentType.Rtf)
                    {
                        message.Body.Content = l_InboundEmail.HtmlBody;
                        message.Body.ContentType = Microsoft.Graph.BodyType.Html;
                        message.Body.ODataType = null;
                    }
                }

                // The check looks at the parsed message's subject, but the value assigned comes
                // from the source item.
                if (string.IsNullOrEmpty(l_InboundEmail.Subject) == false)
                    message.Subject = SourceEmailItem.Subject;

                // The draft state comes from the parsed EML, and read state is the inverse of the
                // source item's UnRead flag.
                message.IsDraft = l_InboundEmail.IsDraft;
                message.IsRead = !SourceEmailItem.UnRead;

                // ToUniversalTime treats values of Unspecified kind as local time before
                // converting them to UTC.
                message.SentDateTime = SourceEmailItem.SentOn.ToUniversalTime();
                message.ReceivedDateTime = SourceEmailItem.ReceivedDateTime.ToUniversalTime();
                message.CreatedDateTime = SourceEmailItem.CreationTime.ToUniversalTime();

                Microsoft.Graph.MessageSingleValueExtendedPropertiesCollectionPage extendedProperties = new MessageSingleValueExtendedPropertiesCollectionPage();
                // Both extended properties receive the UTC sent time formatted as
                // yyyy-MM-ddTHH:mm:ssZ. This collection is later extended for non-draft messages.
                extendedProperties.Add(new Microsoft.Graph.SingleValueLegacyExtendedProperty { Id = "SystemTime 0x0039", Value = SourceEmailItem.SentOn.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ") });
                extendedProperties.Add(new Microsoft.Graph.SingleValueLegacyExtendedProperty { Id = "SystemTime 0x0E06", Value = SourceEmailItem.SentOn.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ") });

                message.SingleValueExtendedProperties = extendedProperties;

                // There is no default case, so importance values other than the three listed leave
                // the Graph importance unset.
                switch (SourceEmailItem.Importance)
                {
                    case (int)TORTEZA.SysMessagingItems.Importance.Low:
                        message.Importance = Microsoft.Graph.Importance.Low;
                        break;
                    case (int)TORTEZA.SysMessagingItems.Importance.Normal:
                        message.Importance = Microsoft.Graph.Importance.Normal;
                        break;
                    case (int)TORTEZA.SysMessagingItems.Importance.High:
                        message.Importance = Microsoft.Graph.Importance.High;
                        break;
                }

                // Attachments are handled only when the parsed message has at least one. Otherwise
                // no attachments, including the source item's own, are added.
                if (l_InboundEmail.Attachments.Count > 0)
                {
                    Microsoft.Graph.MessageAttachmentsCollectionPage Attachments = new MessageAttachmentsCollectionPage();
                    foreach (Aspose.Email.Attachment attachment in l_InboundEmail.Attachments)
                    {
                        byte[] bytes;
                        // Each content stream is copied into memory, so ContentBytes and Size come
                        // from the same buffer. The MIME type is taken from the attachment's
                        // ContentType.
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                        {
                            attachment.ContentStream.CopyTo(ms);
                            bytes = ms.ToArray();
                        }
                        Microsoft.Graph.FileAttachment fileAttachment = new Microsoft.Graph.FileAttachment()
                        {
                            ContentType = attachment.ContentType.MediaType,
                            ContentBytes = bytes,
                            Name = attachment.Name,
                            Size = bytes.Length
                        };
                        Attachments.Add(fileAttachment);
                    }

                    try
                    {
                        /// if additional attachments present in Message item
                        if (SourceEmailItem.Attachments.Count > l_InboundEmail.Attachments.Count())
                        {
                            // Source attachments are considered only when the source item lists
                            // more of them than Aspose parsed. One is added only if no parsed
                            // attachment has the same name, ignoring case: parsed "A.pdf" with
                            // source "a.PDF" and "b.txt" adds only "b.txt". These additions carry
                            // no content type, and errors here are ignored so the parsed
                            // attachments are kept.
                            foreach (TORTEZA.SysMessagingItems.Attachment attachment in SourceEmailItem.Attachments)
                            {
                                bool attachmentExists = l_InboundEmail.Attachments.Any(existingAttach => existingAttach.Name.ToUpper() == attachment.FileName.ToUpper());
                                if (!attachmentExists)
                                {
                                    Microsoft.Graph.FileAttachment fileAttachment = new Microsoft.Graph.FileAttachment()
                                    {
                                        ContentBytes = attachment.AsArray
                                    };
                                    fileAttachment.Name = attachment.FileName;
                                    fileAttachment.Size = attachment.AsArray.Length;
                                    Attachments.Add(fileAttachment);
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {

                    }

                    // The collection is assigned after both passes, so it holds the parsed
                    // attachments followed by any extra source attachments.
                    message.Attachments = Attachments;
                }

                /// The attendee parameter is the Bcc recipients field of the Mail message item that you want to send
                if (l_InboundEmail.Bcc.Count > 0)
                {
                    // BCC recipients are built from the parsed message and assigned only when
                    // there is at least one. The CC list below follows the same rule.
                    var attendeesBCC = new List<Microsoft.Graph.Recipient>();
                    foreach (Aspose.Email.MailAddress mailAddress in l_InboundEmail.Bcc)
                    {
                        Microsoft.Graph.Recipient attendeeBCC = new Microsoft.Graph.Recipient
                        {
                            EmailAddress = new Microsoft.Graph.EmailAddress
                            {
                                Address = mailAddress.Address,
                                Name = mailAddress.DisplayName,
                                ODataType = null
                            }
                        };
                        attendeesBCC.Add(attendeeBCC);
                    }
                    message.BccRecipients = attendeesBCC;
                }

                /// The attendee parameter identifies the CC recipient field of the Mail message item that you want to send
                if (l_InboundEmail.CC.Count > 0)
                {
                    // CC recipients carry address and display name from the parsed message, in the
                    // order Aspose returns them.
                    var attendeesCC = new List<Microsoft.Graph.Recipient>();
                    /// loop all the CC
                    foreach (Aspose.Email.MailAddress mailAddress in l_InboundEmail.CC)
                    {
                        Microsoft.Graph.Recipient attendeeCC = new Microsoft.Graph.Recipient
                        {
                            EmailAddress = new Microsoft.Graph.EmailAddress
                            {
                                Address = mailAddress.Address,
                                Name = mailAddress.DisplayName
                            }
                        };
                        attendeesCC.Add(attendeeCC);
                    }
                    message.CcRecipients = attendeesCC;
                }

                /// Set the message flags property (0x0E07) for items that are not drafts
                if (message.IsDraft == false)
                {
                    // Non-draft messages get one extra extended property with the id and value
                    // shown. It is appended to the collection created earlier, and the null check
                    // creates that collection if none exists. Since IsDraft comes from the parsed
                    // EML, the EML's draft state decides whether this is added.
                    var CC_CHANGE_NUMBER_ID = new List<Microsoft.Graph.SingleValueLegacyExtendedProperty> {
           new Microsoft.Graph.SingleValueLegacyExtendedProperty
                    {
                         Id = "Integer 0x0E07",
                         Value = "4"
                    }
                                };
                    if (message.SingleValueExtendedProperties == null)
                    {
                        message.SingleValueExtendedProperties = new Microsoft.Graph.MessageSingleValueExtendedPropertiesCollectionPage();
                    }
                    foreach (Microsoft.Graph.SingleValueLegacyExtendedProperty ccProperty in CC_CHANGE_NUMBER_ID)
                    {
                        message.SingleValueExtendedProperties.Add(ccProperty);
                    }
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and the partly filled message is returned, so callers
                // can receive a message without recipients, body or attachments.
                m_objLogFile.LogError("Office365Engine", strMethodName, exc);
            }
            return message;
        }
    }
}
