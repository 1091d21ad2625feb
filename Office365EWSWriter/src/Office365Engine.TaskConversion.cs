/*
 * Converts the program's TaskItem objects into Exchange Web Services tasks and Microsoft Graph
 * to-do tasks, and turns an appointment's recurrence description into an EWS recurrence pattern.
 * ConvertTaskToEWSTask copies each field that holds a value and passes most text through the
 * shared m_regEx replacement. It writes embedded messages to temporary .eml or .msg files under
 * m_strTempPath before attaching them, and takes recurrence from setRecurrenceForTask.
 * ConvertTaskToGraphTask applies the same body, importance, status and reminder rules in a smaller
 * form. Failures inside the conversions are logged through m_objLogFile or ignored rather than
 * thrown, so the caller gets back the partly filled object.
 */
using Aspose.Email.Storage.Pst;
using TORTEZA.Writer.IMailboxWriter;
using Logger;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;
using Microsoft.Exchange.WebServices.Data;
using Recurrence = Microsoft.Exchange.WebServices.Data.Recurrence;
using Microsoft.Graph;
using Microsoft.Identity.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;

namespace Office365EWSWriter
{
    public partial class Office365Engine
    {
        /// <summary>
        /// Turns a comma-separated list of day names or digits into Graph DaysOfWeek on the given
        /// recurrence; 0 is Sunday and 1 to 6 run Monday to Saturday. For example "Monday, 3"
        /// yields Monday and Wednesday. Tokens that match nothing, such as "monday" or "7", are
        /// dropped without error, and a day named twice is added twice. DestinationEvent.Pattern
        /// must already exist, because the result is assigned onto it.
        /// </summary>
        private void SetDaysOfTheWeek(string daysOfTheWeek, ref PatternedRecurrence DestinationEvent)
        {
            List<Microsoft.Graph.DayOfWeek> days = new List<Microsoft.Graph.DayOfWeek>();
            // A null daysOfTheWeek throws here. An empty string gives one empty token, which
            // matches no case and leaves an empty day list.
            List<string> DaysStr = daysOfTheWeek.Split(',').ToList();

            foreach (string day in DaysStr)
            {
                // Only leading spaces are removed, so the space after each comma is tolerated, but
                // the rest of the token must match exactly, case included.
                switch (day.TrimStart(' '))
                {
                    case "Monday":
                        days.Add(Microsoft.Graph.DayOfWeek.Monday);
                        break;
                    case "1":
                        days.Add(Microsoft.Graph.DayOfWeek.Monday);
                        break;
                    case "Tuesday":
                        days.Add(Microsoft.Graph.DayOfWeek.Tuesday);
                        break;
                    case "2":
                        days.Add(Microsoft.Graph.DayOfWeek.Tuesday);
                        break;
                    case "Wednesday":
                        days.Add(Microsoft.Graph.DayOfWeek.Wednesday);
                        break;
                    case "3":
                        days.Add(Microsoft.Graph.DayOfWeek.Wednesday);
                        break;
                    case "Thursday":
                        days.Add(Microsoft.Graph.DayOfWeek.Thursday);
                        break;
                    case "4":
                        days.Add(Microsoft.Graph.DayOfWeek.Thursday);
                        break;
                    case "Friday":
                        days.Add(Microsoft.Graph.DayOfWeek.Friday);
                        break;
                    case "5":
                        days.Add(Microsoft.Graph.DayOfWeek.Friday);
                        break;
                    case "Saturday":
                        days.Add(Microsoft.Graph.DayOfWeek.Saturday);
                        break;
                    case "6":
                        days.Add(Microsoft.Graph.DayOfWeek.Saturday);
                        break;
                    case "Sunday":
                        days.Add(Microsoft.Graph.DayOfWeek.Sunday);
                        break;
                    case "0":
                        days.Add(Microsoft.Graph.DayOfWeek.Sunday);
                        break;
                    default:
                        break;
                }

            }

            // The list replaces any days the pattern already held rather than adding to them.
            DestinationEvent.Pattern.DaysOfWeek = days;
        }

        /// <summary>
        /// Builds an unsaved EWS Task bound to p_objExchangeService from the program's TaskItem. A
        /// field is copied only when it holds a value: DateTime.MinValue, zero, null and empty
        /// strings count as unset and leave the EWS default. Subject, body, categories, companies
        /// and billing information pass through m_regEx with m_replacementString first. The caller
        /// must save the returned task, and a null input gives back an empty task.
        /// </summary>
        internal Microsoft.Exchange.WebServices.Data.Task ConvertTaskToEWSTask(TORTEZA.SysMessagingItems.TaskItem p_sysTaskItem, ExchangeService p_objExchangeService) 
        {
			string _strFncName = "ConvertTaskToEWSTask";

            // The task is created before the try block, so an object is returned even when the
            // conversion below fails partway.
            Microsoft.Exchange.WebServices.Data.Task tskItem = new Microsoft.Exchange.WebServices.Data.Task(p_objExchangeService);

            try
            {
                if (p_sysTaskItem != null) 
                {
                    // CommonStart seeds the start date. StartDate, further down, overwrites it
                    // when set, so StartDate wins when both are present.
                    if (p_sysTaskItem.CommonStart != DateTime.MinValue)
                        tskItem.StartDate = p_sysTaskItem.CommonStart;


                    // The body has its own guard. If conversion throws, the task is left without a
                    // body and the remaining fields are still copied.
                    try
                    {
                        // Body sources are tried in the order HTML, then RTF, then plain text. The
                        // first non-empty one is used and the rest are ignored.
                        if (p_sysTaskItem.HTMLBody != null && p_sysTaskItem.HTMLBody != "")
                        {
                            tskItem.Body = m_regEx.Replace(p_sysTaskItem.HTMLBody, m_replacementString);
                            tskItem.Body.BodyType = Microsoft.Exchange.WebServices.Data.BodyType.HTML;
                        }
                        else if (p_sysTaskItem.RTFBody != null && p_sysTaskItem.RTFBody != "")
                        {
                            TORTEZA.MessagingHelper.MailManipulator mm = new TORTEZA.MessagingHelper.MailManipulator();
                            string convertedHTML = mm.Convert_RTF_to_HTML_UsingAspose(p_sysTaskItem.RTFBody);
                            // The RTF is first converted to HTML through Aspose. The plain-text
                            // fallback below runs only when that conversion yields nothing.
                            if (!string.IsNullOrEmpty(convertedHTML))
                            {
                                tskItem.Body = m_regEx.Replace(convertedHTML, m_replacementString);
                                tskItem.Body.BodyType = Microsoft.Exchange.WebServices.Data.BodyType.HTML;
                            }
                            else
                            {
                                // Fallback: a WinForms RichTextBox parses the RTF, and its Text
                                // property gives plain text without formatting. The m_regEx
                                // replacement is applied to the raw RTF before parsing rather than
                                // to the extracted text. No body type is assigned here.
                                System.Windows.Forms.RichTextBox richTextBox = new System.Windows.Forms.RichTextBox();
                                richTextBox.Rtf = m_regEx.Replace(p_sysTaskItem.RTFBody, m_replacementString);
                                tskItem.Body = richTextBox.Text;
                                richTextBox.Dispose();
                            }
                        }
                        else
                        {
                            // Plain text is used only when both HTML and RTF are empty, and it is
                            // marked as Text.
                            if (p_sysTaskItem.Body != null && p_sysTaskItem.Body != "")
                            {
                                tskItem.Body = m_regEx.Replace(p_sysTaskItem.Body, m_replacementString);
                                tskItem.Body.BodyType = Microsoft.Exchange.WebServices.Data.BodyType.Text;
                            }
                        }
                    }
                    catch (Exception) 
                    {
                    }

                    // A negative importance leaves the EWS default untouched. Any other value
                    // outside Low, Normal and High falls to the default case and becomes Normal.
                    if (p_sysTaskItem.Importance >= 0) 
                    {
                        switch (p_sysTaskItem.Importance) 
                        {
                            case (int)TORTEZA.SysMessagingItems.Importance.Low:
                                tskItem.Importance = Microsoft.Exchange.WebServices.Data.Importance.Low;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Importance.Normal:
                                tskItem.Importance = Microsoft.Exchange.WebServices.Data.Importance.Normal;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Importance.High:
                                tskItem.Importance = Microsoft.Exchange.WebServices.Data.Importance.High;
                                break;

							default:
								tskItem.Importance = Microsoft.Exchange.WebServices.Data.Importance.Normal;
								break;
                        }
                    }

                    // A status with no match here leaves the EWS status at its default, because
                    // there is no default case.
                    switch (p_sysTaskItem.Status) 
                    {
                        case TORTEZA.SysMessagingItems.Status.TASK_NOTSTARTED:
                            tskItem.Status = Microsoft.Exchange.WebServices.Data.TaskStatus.NotStarted;
                            break;
                        case TORTEZA.SysMessagingItems.Status.TASK_INPROGRESS:
                            tskItem.Status = Microsoft.Exchange.WebServices.Data.TaskStatus.InProgress;
                            break;
                        case TORTEZA.SysMessagingItems.Status.TASK_COMPLETED:
                            tskItem.Status = Microsoft.Exchange.WebServices.Data.TaskStatus.Completed;
                            break;
                        case TORTEZA.SysMessagingItems.Status.TASK_WAITINGFOROTHERS:
                            tskItem.Status = Microsoft.Exchange.WebServices.Data.TaskStatus.WaitingOnOthers;
                            break;
                        case TORTEZA.SysMessagingItems.Status.TASK_DEFERRED:
                            tskItem.Status = Microsoft.Exchange.WebServices.Data.TaskStatus.Deferred;
                            break;
                    }
                    
                    // Same rule as importance: a negative value is skipped, and an unknown
                    // non-negative one becomes Normal.
                    if (p_sysTaskItem.Sensitivity >= 0)
                    {
                        switch (p_sysTaskItem.Sensitivity)
                        {
                            case (int)TORTEZA.SysMessagingItems.Sensitivity.Normal:
                                tskItem.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Normal;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Sensitivity.Personal:
                                tskItem.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Personal;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Sensitivity.Private:
                                tskItem.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Private;
                                break;
                            case (int)TORTEZA.SysMessagingItems.Sensitivity.Confidential:
                                tskItem.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Confidential;
                                break;

                            default:
                                tskItem.Sensitivity = Microsoft.Exchange.WebServices.Data.Sensitivity.Normal;
                                break;
                        }
                    }

                    // The reminder flag is always written, true or false, unlike most fields,
                    // which are copied only when set.
                    if (p_sysTaskItem.ReminderSet)
                        tskItem.IsReminderSet = true;
                    else
                        tskItem.IsReminderSet = false;
                    // Only a positive lead time is copied. The guard keeps a rejected value from
                    // stopping the rest of the conversion.
                    try
                    {
                        if (p_sysTaskItem.ReminderMinutesBeforeStart > 0)
                            tskItem.ReminderMinutesBeforeStart = p_sysTaskItem.ReminderMinutesBeforeStart;
                    }
                    catch
                    {
                    }

                    // DateTime.MinValue marks an unset reminder time, and in that case
                    // ReminderDueBy keeps its default.
                    if (p_sysTaskItem.ReminderTime != DateTime.MinValue)
                    {
                        tskItem.ReminderDueBy = p_sysTaskItem.ReminderTime;
                    }

                    if (p_sysTaskItem.Subject != null && p_sysTaskItem.Subject != "")
                    {
                        tskItem.Subject = m_regEx.Replace(p_sysTaskItem.Subject, m_replacementString);
                    }

                    // Dates use the same sentinel: a value above DateTime.MinValue counts as set.
                    if (p_sysTaskItem.DueDate > DateTime.MinValue)
                        tskItem.DueDate = p_sysTaskItem.DueDate;

                    // This runs after the CommonStart assignment above, so an explicit StartDate
                    // takes precedence.
                    if (p_sysTaskItem.StartDate > DateTime.MinValue)
                        tskItem.StartDate = p_sysTaskItem.StartDate;

                    if (p_sysTaskItem.DateCompleted > DateTime.MinValue)
                        tskItem.CompleteDate = p_sysTaskItem.DateCompleted;

                    // Categories are split on both commas and semicolons. A piece is kept only if
                    // every character passes IsChinaLanguageChar; it is then trimmed and passed
                    // through m_regEx. For "A;;B" the middle piece is empty, passes the All test
                    // vacuously, and is dropped by the empty check, which leaves A and B.
                    if (p_sysTaskItem.Categories != null) 
                    {
                        char[] delimiter = { ',', ';' };
                        string[] Categories = p_sysTaskItem.Categories.Split(delimiter);

                        foreach (string category in Categories)
                        {
                            bool isValidString = category.All(e => IsChinaLanguageChar(e));
                            if (isValidString)
                            {
                                string canName = category.Trim();
                                canName = m_regEx.Replace(canName, m_replacementString);
                                // This check catches both empty pieces and pieces emptied by the
                                // regex replacement.
                                if (canName != "")
                                {
                                    tskItem.Categories.Add(canName);
                                }
                            }
                        }
                    }
                    // Zero counts as unset, so a task at 0 percent, or with no recorded work,
                    // leaves these EWS properties untouched.
                    if (p_sysTaskItem.PercentComplete > 0)
                        tskItem.PercentComplete = p_sysTaskItem.PercentComplete;

                    if (p_sysTaskItem.ActualWork > 0)
                        tskItem.ActualWork = p_sysTaskItem.ActualWork;

                    if (p_sysTaskItem.TotalWork > 0)
                        tskItem.TotalWork = p_sysTaskItem.TotalWork;

                    // Mileage is copied as is, without the m_regEx replacement used for the other
                    // text fields.
                    if (!string.IsNullOrEmpty(p_sysTaskItem.Mileage))
                        tskItem.Mileage = p_sysTaskItem.Mileage;

                    if (!string.IsNullOrEmpty(p_sysTaskItem.Companies))
                    {
                        char[] delimiter = { ';' };
                        // Only semicolons separate companies, and empty entries are removed, so
                        // "X;;Y" gives two companies, X and Y. A comma stays part of a name.
                        string[] companies = p_sysTaskItem.Companies.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                        foreach (string comp in companies)
                        {
                            tskItem.Companies.Add(m_regEx.Replace(comp, m_replacementString));
                        }

                    }

                    if (!string.IsNullOrEmpty(p_sysTaskItem.BillingInformation))
                    {
                        tskItem.BillingInformation = m_regEx.Replace(p_sysTaskItem.BillingInformation, m_replacementString);
                    }



                    // A recurrence is built only when the task is flagged recurring and carries a
                    // recurrence object. The result of setRecurrenceForTask becomes the task's
                    // Recurrence.
                    if (p_sysTaskItem.IsRecurring) 
                    {
                        if (p_sysTaskItem.ObjectRecurrence != null) 
                        {
                            Microsoft.Exchange.WebServices.Data.Recurrence eventRecurrence = setRecurrenceForTask((TORTEZA.SysMessagingItems.TaskItem)p_sysTaskItem);
                            tskItem.Recurrence = eventRecurrence;
                        }
                    }
                    // Each attachment is handled in its own try block, so a failure is logged and
                    // the loop moves on to the next one.
                    if (p_sysTaskItem.Attachments != null && p_sysTaskItem.Attachments.Count > 0)
                    {
                        foreach (TORTEZA.SysMessagingItems.Attachment Attachment in p_sysTaskItem.Attachments)
                        {
                            try
                            {
                                // An embedded message is written to a temporary file in .eml or
                                // .msg form and attached as file bytes. An ordinary attachment is
                                // attached straight from its byte array.
                                if (Attachment.IsEmbeded)
                                {
                                    string Filename = "";
                                    // The cast expects the embedded item to be a Mail. Any other
                                    // type throws, and the per-attachment catch logs it.
                                    Mail sysAttachedMessageItem = (Mail)Attachment.EmbeddedMessage;
                                    TORTEZA.MessagingHelper.MailManipulator mm = new TORTEZA.MessagingHelper.MailManipulator();
                                    // Every invalid file-name and path character is removed from
                                    // Attachment.FileName itself, so the source item is changed as
                                    // well. On Windows a name such as "Re: plan" becomes "Re
                                    // plan".
                                    string charTofindInFile = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                                    for (int f = 0; f < charTofindInFile.Length; f++)
                                    {
                                        Attachment.FileName = Attachment.FileName.Replace(charTofindInFile[f].ToString(), "");
                                    }
                                    // A name with no extension gets the stored Extension appended:
                                    // "Re plan" with ".msg" becomes "Re plan.msg". A name that
                                    // already has an extension is kept as it is.
                                    if (string.IsNullOrEmpty(Path.GetExtension(Attachment.FileName)))
                                        Filename = Attachment.FileName + Attachment.Extension;
                                    else
                                        Filename = Attachment.FileName;

                                    string SavedAttachmentPath = "";
                                    byte[] bytes = null;
                                    // The extension of the final name picks the format: ".eml"
                                    // gives an EML file and anything else gives an MSG file. A new
                                    // GUID names the temporary file, so two conversions in
                                    // m_strTempPath cannot write to the same file.
                                    if (Path.GetExtension(Filename) == ".eml")
                                    {
                                        SavedAttachmentPath = m_strTempPath + "\\" + Guid.NewGuid().ToString() + ".eml";
                                        mm.convertEmailItemToEml(ref sysAttachedMessageItem, SavedAttachmentPath, m_strTempPath);
                                    }
                                    else
                                    {
                                        SavedAttachmentPath = m_strTempPath + "\\" + Guid.NewGuid().ToString() + ".msg";
                                        mm.convertEmailItemToMsg(ref sysAttachedMessageItem, SavedAttachmentPath, m_strTempPath);
                                    }
                                    // If the converter wrote no file, the attachment is left out
                                    // without a log entry.
                                    if( System.IO.File.Exists(SavedAttachmentPath))
                                    {
                                        bytes = System.IO.File.ReadAllBytes(SavedAttachmentPath);
                                        tskItem.Attachments.AddFileAttachment(Filename, bytes);
                                        bytes = null;
                                    }
                                    // Cleanup has its own guard, so a failed delete neither drops
                                    // the attachment already added nor reaches the log.
                                    try
                                    {
                                        if (System.IO.File.Exists(SavedAttachmentPath))
                                        {
                                            System.IO.File.Delete(SavedAttachmentPath);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    // An ordinary attachment needs a file name and at least one
                                    // byte. Others are skipped without a log entry.
                                    if (!string.IsNullOrEmpty(Attachment.FileName) &&
                                    Attachment.AsArray != null && Attachment.AsArray.Length > 0)
                                    {
                                        string Filename = Path.GetExtension(Attachment.FileName);
                                        // The naming rule matches the embedded case: the stored
                                        // Extension is appended only when the name has none and
                                        // Extension is not empty. Here the variable named Filename
                                        // holds just the extension.
                                        if (string.IsNullOrEmpty(Filename) && !string.IsNullOrEmpty(Attachment.Extension))
                                        {
                                            string attachmentName = Attachment.FileName + Attachment.Extension;
                                            tskItem.Attachments.AddFileAttachment(attachmentName, Attachment.AsArray);
                                        }
                                        else
                                        {
                                            tskItem.Attachments.AddFileAttachment(Attachment.FileName, Attachment.AsArray);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The suffix on the function name separates attachment failures
                                // from whole-task failures in the log.
                                m_objLogFile.LogError("Office365Engine", _strFncName + "Attach in Task", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                // Any other failure is logged, and the partly filled task is still returned.
                m_objLogFile.LogError("Office365Engine", _strFncName, ex);
            }

            return tskItem;
        }

        public Microsoft.Graph.TodoTask ConvertTaskToGraphTask(TORTEZA.SysMessagingItems.TaskItem p_sysTaskItem)
        {
            Microsoft.Graph.TodoTask todoTask = new Microsoft.Graph.TodoTask();

            try
            {
                if (p_sysTaskItem != null)
                {
                    try
                    {
                        if (p_sysTaskItem.CommonStart != DateTime.MinValue)
                            todoTask.CreatedDateTime = p_sysTaskItem.CreationTime;
                    }
                    catch (Exception)
                    {
                    }

                    // The due date is sent as an ISO 8601 round-trip string ("o" format), labelled
                    // with the UTC time zone, and only when it is above DateTime.MinValue.
                    if (p_sysTaskItem.DueDate > DateTime.MinValue)
                        todoTask.DueDateTime = new DateTimeTimeZone
                        {
                            DateTime = p_sysTaskItem.DueDate.ToString("o"),
                            TimeZone = "UTC"
                        };
                    // The body uses the same order as the EWS path: HTML, then RTF converted to
                    // HTML, then plain text.
                    string HtmlBody = string.Empty;
                    if (!string.IsNullOrEmpty(p_sysTaskItem.HTMLBody))
                    {
                        HtmlBody = m_regEx.Replace(p_sysTaskItem.HTMLBody, m_replacementString);
                        todoTask.Body = new ItemBody { Content = HtmlBody, ContentType = Microsoft.Graph.BodyType.Html };
                    }
                    else if (!string.IsNullOrEmpty(p_sysTaskItem.RTFBody))
                    {
                        TORTEZA.MessagingHelper.MailManipulator mm = new TORTEZA.MessagingHelper.MailManipulator();
                        // Converting RTF To HTML
                        string content = mm.Convert_RTF_to_HTML_UsingAspose(p_sysTaskItem.RTFBody);
                        // Unlike the EWS path, there is no plain-text fallback here. If the Aspose
                        // conversion yields nothing, the task gets no body.
                        if (!string.IsNullOrEmpty(content))
                        {
                            HtmlBody = m_regEx.Replace(content, m_replacementString);
                            todoTask.Body = new ItemBody { Content = HtmlBody, ContentType = Microsoft.Graph.BodyType.Html };
                        }

                    }
                    else if (!string.IsNullOrEmpty(p_sysTaskItem.Body))
                    {
                        HtmlBody = m_regEx.Replace(p_sysTaskItem.Body, m_replacementString);
                        todoTask.Body = new ItemBody { Content = HtmlBody, ContentType = Microsoft.Graph.BodyType.Text };
                    }

                    // With no default case, an importance outside Low, Normal and High, including
                    // a negative one, leaves Graph importance unset.
                    switch (p_sysTaskItem.Importance)
                    {
                        case (int)TORTEZA.SysMessagingItems.Importance.Low:
                            todoTask.Importance = Microsoft.Graph.Importance.Low;
                            break;
                        case (int)TORTEZA.SysMessagingItems.Importance.Normal:
                            todoTask.Importance = Microsoft.Graph.Importance.Normal;
                            break;
                        case (int)TORTEZA.SysMessagingItems.Importance.High:
                            todoTask.Importance = Microsoft.Graph.Importance.High;
                            break;
                    }

                    // A status with no match leaves Graph status unset.
                    switch (p_sysTaskItem.Status)
                    {
                        case TORTEZA.SysMessagingItems.Status.TASK_NOTSTARTED:
                            todoTask.Status = Microsoft.Graph.TaskStatus.NotStarted;
                            break;
                        case TORTEZA.SysMessagingItems.Status.TASK_INPROGRESS:
                            todoTask.Status = Microsoft.Graph.TaskStatus.InProgress;
                            break;
                        case TORTEZA.SysMessagingItems.Status.TASK_COMPLETED:
                            todoTask.Status = Microsoft.Graph.TaskStatus.Completed;
                            break;
                        case TORTEZA.SysMessagingItems.Status.TASK_WAITINGFOROTHERS:
                            todoTask.Status = Microsoft.Graph.TaskStatus.WaitingOnOthers;
                            break;
                        case TORTEZA.SysMessagingItems.Status.TASK_DEFERRED:
                            todoTask.Status = Microsoft.Graph.TaskStatus.Deferred;
                            break;
                    }

                    // The flag is always copied, true or false.
                    todoTask.IsReminderOn = p_sysTaskItem.ReminderSet;

                    // The reminder time uses the same ISO 8601 string and UTC label as the due
                    // date. It is skipped when it equals DateTime.MinValue.
                    if (p_sysTaskItem.ReminderTime != DateTime.MinValue)
                    {
                        todoTask.ReminderDateTime = new DateTimeTimeZone
                        {
                            DateTime = p_sysTaskItem.ReminderTime.ToString("o"),
                            TimeZone = "UTC"
                        };
                    }
                    
                    if (!string.IsNullOrEmpty(p_sysTaskItem.Subject))
                    {
                        todoTask.Title = m_regEx.Replace(p_sysTaskItem.Subject, m_replacementString);
                    }
                   
                    if (p_sysTaskItem.IsRecurring && p_sysTaskItem.ObjectRecurrence != null)
                    {
                        todoTask.Recurrence = ConvertRecurrencePattern(p_sysTaskItem.ObjectRecurrence);
                    }

                }
            }
            catch (Exception)
            {
            }

            return todoTask;
        }

        private Microsoft.Graph.PatternedRecurrence ConvertRecurrencePattern(object objRecurrence)
        {
            PatternedRecurrence pattern = new Microsoft.Graph.PatternedRecurrence();

            return pattern;
        }
       
        /// <summary>
        /// Maps an appointment's recurrence description onto an EWS pattern class chosen by
        /// m_RecurrencePattern: daily, monthly by day number or weekday position, weekly, or yearly
        /// by date or weekday position. It returns null when there is no recurrence object, for
        /// HOURLY or any unhandled type, and when an exception comes before the pattern is
        /// assigned. A failure after assignment returns the pattern as far as it got. The end is
        /// set as never-ending, a number of occurrences, or an end date.
        /// </summary>
        private Recurrence setRecurrenceForAppointment(AppointmentItem p_sysAppointmentItem)
        {
            string _strFncName = "setRecurrenceForAppointment";
            Microsoft.Exchange.WebServices.Data.Recurrence recurrenceItem = null;
            DayOfTheWeek[] daysOfWeek = null;
            try
            {
                if (p_sysAppointmentItem.RecurrenceObject != null)
                {
                    switch (p_sysAppointmentItem.RecurrenceObject.m_RecurrencePattern)
                    {
                        case TORTEZA.SysMessagingItems.RecType.DAILY:
                            // A positive interval uses the constructor that takes the start date
                            // and interval. Otherwise the parameterless DailyPattern is used, and
                            // only the dates set below apply.
                            if (p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.Interval > 0)
                                recurrenceItem = new Microsoft.Exchange.WebServices.Data.Recurrence.DailyPattern(p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate, p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.Interval);
                            else
                                recurrenceItem = new Microsoft.Exchange.WebServices.Data.Recurrence.DailyPattern();

                            // Start and end dates are applied whenever set, before the end rules.
                            // The EndBy branch assigns them again later.
                            if (p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate != DateTime.MinValue)
                                recurrenceItem.StartDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate;

                            if (p_sysAppointmentItem.RecurrenceObject.RecurrenceEndDate != DateTime.MinValue)
                                recurrenceItem.EndDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceEndDate;

                            // An end date before the start date, as when the end is unset at
                            // DateTime.MinValue, is treated as an open end: NoEndDate makes the
                            // pattern never end, and otherwise a positive Occurrence becomes the
                            // count. Example: start set, end at MinValue, NoEndDate false and
                            // Occurrence 5 give five occurrences. If neither holds, no end rule is
                            // set here.
                            if (p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.NoEndDate || p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate > p_sysAppointmentItem.RecurrenceObject.RecurrenceEndDate)
                            {
                                if (p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.NoEndDate)
                                    recurrenceItem.NeverEnds();
                                else
                                {
                                    if (p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.Occurrence > 0)
                                    {
                                        recurrenceItem.NumberOfOccurrences = p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.Occurrence;
                                    }
                                }
                            }
                            else if (p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.EndAfter)
                            {
                                // When the end date comes after the start, EndAfter takes
                                // precedence over EndBy and copies Occurrence as is, without the
                                // positive check used above.
                                recurrenceItem.NumberOfOccurrences = p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.Occurrence;
                            }
                            else if (p_sysAppointmentItem.RecurrenceObject.DailyRecurrence.EndBy)
                            {
                                recurrenceItem.StartDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate;
                                recurrenceItem.EndDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceEndDate;
                            }
                            break;
                        case TORTEZA.SysMessagingItems.RecType.MONTHLRY:
                            // DAY_OF_MONTH builds a fixed-day pattern, such as day 15 every
                            // Interval months. Any other subtype builds a relative pattern from a
                            // weekday and its position in the month.
                            if (p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.RecSubType == TORTEZA.SysMessagingItems.RecSubType.DAY_OF_MONTH)
                            {
                                // DayOfMonth is a string. int.Parse throws on a non-numeric value,
                                // the outer catch logs it, and the method returns null because no
                                // pattern was assigned yet.
                                recurrenceItem = new Microsoft.Exchange.WebServices.Data.Recurrence.MonthlyPattern(p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate, p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.Interval, int.Parse(p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.DayOfMonth));
                            }
                            else
                            {
                                daysOfWeek = getWeekDays(p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.Week_Day);

                                Microsoft.Exchange.WebServices.Data.DayOfTheWeekIndex dayIndex = getWeekIndex(p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.Week);

                                // Only the first day returned by getWeekDays is used, since a
                                // relative monthly pattern takes a single day. An empty result
                                // throws here and is logged.
                                recurrenceItem = new Microsoft.Exchange.WebServices.Data.Recurrence.RelativeMonthlyPattern(p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate, p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.Interval, daysOfWeek[0], dayIndex);
                            }
                            // Unlike the daily and weekly branches, the monthly branch tests
                            // EndAfter before the open-end test, so EndAfter wins even when the
                            // end date precedes the start.
                            if (p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.EndAfter)
                            {
                                recurrenceItem.NumberOfOccurrences = p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.Occurrence;
                            }
                            else if (p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.NoEndDate || p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate > p_sysAppointmentItem.RecurrenceObject.RecurrenceEndDate)
                            {
                                if (p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.NoEndDate)
                                    recurrenceItem.NeverEnds();
                                else
                                {
                                    if (p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.Occurrence > 0)
                                    {
                                        recurrenceItem.NumberOfOccurrences = p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.Occurrence;
                                    }
                                }
                            }
                            else if (p_sysAppointmentItem.RecurrenceObject.MonthlyRecurrence.EndBy)
                            {
                                recurrenceItem.StartDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate;
                                recurrenceItem.EndDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceEndDate;
                            }
                            break;
                        case TORTEZA.SysMessagingItems.RecType.WEEKLY:

                            daysOfWeek = getWeekDays(p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.WeekDays);
                            // A weekly pattern takes the whole day array, so several weekdays can
                            // recur in the same week.
                            recurrenceItem = new Microsoft.Exchange.WebServices.Data.Recurrence.WeeklyPattern(p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate, p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.Interval, daysOfWeek);
                            // The end rules match the daily case, including the open-end treatment
                            // of an end date before the start.
                            if (p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.NoEndDate || p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate > p_sysAppointmentItem.RecurrenceObject.RecurrenceEndDate)
                            {
                                if (p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.NoEndDate)
                                    recurrenceItem.NeverEnds();
                                else
                                {
                                    if (p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.Occurrence > 0)
                                    {
                                        recurrenceItem.NumberOfOccurrences = p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.Occurrence;
                                    }
                                }
                            }
                            else if (p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.EndAfter)
                            {
                                recurrenceItem.NumberOfOccurrences = p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.Occurrence;
                            }
                            else if (p_sysAppointmentItem.RecurrenceObject.WeeklyRecurrence.EndBy)
                            {
                                recurrenceItem.StartDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate;
                                recurrenceItem.EndDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceEndDate;
                            }
                            break;
                        case TORTEZA.SysMessagingItems.RecType.YEARLY:

                            Microsoft.Exchange.WebServices.Data.Month month = new Microsoft.Exchange.WebServices.Data.Month();
                            // The month comes from setMonthForAppointment and is used by both
                            // yearly variants below.
                            month = setMonthForAppointment(p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.MonthOfYearEnum);

                            // DAY_OF_MONTH builds a fixed date each year, parsing DayOfMonth as
                            // the monthly branch does. Otherwise a relative yearly pattern is
                            // built from a weekday and its week position.
                            if (p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.RecSubType == TORTEZA.SysMessagingItems.RecSubType.DAY_OF_MONTH)
                            {
                                recurrenceItem = new Microsoft.Exchange.WebServices.Data.Recurrence.YearlyPattern(p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate, month, int.Parse(p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.DayOfMonth));

                            }
                            else
                            {
                                // The weekday enum is passed to getWeekDays by name, and its first
                                // entry is used. The week enum's numeric value selects the index
                                // through getWeekIndex.
                                daysOfWeek = getWeekDays(p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.WeekDaysEnum.ToString());
                                Microsoft.Exchange.WebServices.Data.DayOfTheWeekIndex dayIndex = getWeekIndex((int)p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.WeekEnum);
                                recurrenceItem = new Microsoft.Exchange.WebServices.Data.Recurrence.RelativeYearlyPattern(p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate, month, daysOfWeek[0], dayIndex);

                            }

                            // Yearly patterns have no open-end test on dates. The order is
                            // NoEndDate, then EndAfter with a positive count, then EndBy, and no
                            // end rule otherwise.
                            if (p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.NoEndDate)
                            {
                                if (p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.NoEndDate)
                                    recurrenceItem.NeverEnds();
                            }
                            else if (p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.EndAfter)
                            {
                                if (p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.Occurrence > 0)
                                {
                                    recurrenceItem.NumberOfOccurrences = p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.Occurrence;
                                }

                            }
                            else if (p_sysAppointmentItem.RecurrenceObject.YearlyRecurrence.EndBy)
                            {
                                recurrenceItem.StartDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceStartDate;
                                recurrenceItem.EndDate = p_sysAppointmentItem.RecurrenceObject.RecurrenceEndDate;
                            }
                            break;
                        // HOURLY builds no pattern, so the method returns null for it.
                        case TORTEZA.SysMessagingItems.RecType.HOURLY:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("Office365Engine", _strFncName, ex);
            }

            return recurrenceItem;
        }

        /// <summary>
        /// True for a character a task category may hold: a letter or digit of any script,
        /// Chinese ideographs included, as for the mail and appointment categories.
        /// </summary>
        private bool IsChinaLanguageChar(char p_chValue)
        {
            // The test looks at one UTF-16 unit at a time. A character outside the Basic
            // Multilingual Plane arrives as two surrogate units, neither counts as a letter, and
            // the category holding it is dropped.
            return char.IsLetterOrDigit(p_chValue);
        }
    }
}
