/*
 * Tests the ICS and MBOX export writers, each created by WriterManager from a DLL in the base
 * directory and a factory name, then driven through IWriter.AddItem. The helpers give each test a
 * new temp folder, a writer in CREATE mode bound to a path, a fixed appointment or mail, and
 * CreateParams. Each test then reads the written file back and checks exact iCalendar or mbox
 * text, CRLF line ends included. The MBOX tests call Release before reading the file, and the
 * success count is checked only after that.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ICS (032) and MBOX (034) export writers, each loaded by DLL path and factory name
    /// through WriterManager as the program does.
    /// </summary>
    public class CalendarMboxWritersTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each call makes a distinct empty
        /// folder and the "(1)" name checks only see files their own test wrote.
        /// </summary>
        private static string NewFolder()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "cm_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strFolder);
            return l_strFolder;
        }

        /// <summary>
        /// The factory receives a one-element argument array holding the parameters. The null check
        /// sits before the cast, so a writer that cannot be created fails here and not at its first
        /// call.
        /// </summary>
        private static IWriter Load(string p_strDll, string p_strFactory, string p_strPath)
        {
            CreateWriterParams l_objParams = new CreateWriterParams();
            l_objParams.objMode = Mode.CREATE;
            l_objParams.p_strPath = p_strPath;
            object l_objWriter = new TORTEZA.WriterManager.WriterManager().GetWriter(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p_strDll), p_strFactory, new object[] { l_objParams });
            Assert.NotNull(l_objWriter);
            return (IWriter)l_objWriter;
        }

        /// <summary>
        /// Start and End are UTC, so the writer prints 093000Z and 100000Z on any machine. The zone
        /// name and the +0530 offsets feed the VTIMEZONE block and the TZID parameters asserted
        /// below.
        /// </summary>
        private static AppointmentItem Appointment(string p_strSubject)
        {
            AppointmentItem l_objApp = new AppointmentItem();
            l_objApp.Subject = p_strSubject;
            l_objApp.Start = new DateTime(2024, 3, 4, 9, 30, 0, DateTimeKind.Utc);
            l_objApp.End = new DateTime(2024, 3, 4, 10, 0, 0, DateTimeKind.Utc);
            l_objApp.TimeZone = l_objApp.StartTimeZone = l_objApp.EndTimeZone = "India Standard Time";
            l_objApp.StartTimeZoneOffset = l_objApp.EndTimeZoneOffset = "+0530";
            return l_objApp;
        }

        /// <summary>
        /// p_strDays is a semicolon-separated list of day numbers. The asserts show "1;3;" becomes
        /// BYDAY=MO,WE and "5;" becomes FR. p_blnEndBy decides whether the rule carries UNTIL (31
        /// March) or INTERVAL=2.
        /// </summary>
        private static void Weekly(AppointmentItem p_objApp, bool p_blnEndBy, string p_strDays)
        {
            p_objApp.IsRecurring = true;
            p_objApp.RecurrenceObject = new Recurrence();
            p_objApp.RecurrenceObject.RecurrencePattern = RecType.Weekly;
            p_objApp.RecurrenceObject.RecurrenceEndDate = new DateTime(2024, 3, 31);
            p_objApp.RecurrenceObject.WeeklyRecurrence = new Weekly { EndBy = p_blnEndBy, Interval = 2, WeekDays = p_strDays };
        }

        /// <summary>
        /// Pass a null name for the single-file MBOX export, where the file is named after the
        /// folder instead.
        /// </summary>
        private static CreateParams Params(GenericMessageItem p_objItem, string p_strFolder, string p_strName)
        {
            CreateParams l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = p_objItem;
            l_objParams.DestinationFolderPath = p_strFolder;
            l_objParams.DestinationFileNameWithoutExtension = p_strName;
            l_objParams.ShortFolderPath = p_strFolder;
            return l_objParams;
        }

        [Fact]
        public void ICS_WritesWeeklyAppointment()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.ICSWriter.dll", "ICSWriterFactory", l_strFolder);
            AppointmentItem l_objApp = Appointment("Weekly sync");
            Weekly(l_objApp, true, "1;3;");
            l_objApp.Location = "Room 4";
            l_objApp.Organizer = "boss@example.com";
            l_objApp.To = "a@example.com;b@example.com";
            l_objApp.Body = "Agenda\r\nNotes";
            l_objApp.ReminderMinutesBeforeStart = 15;
            l_objApp.BusyStatus = 1;
            Assert.True(l_objWriter.AddItem(new Folder(), Params(l_objApp, l_strFolder, "Weekly/sync")));

            // Invalid file-name characters become '_'; the writer joins its paths with '\'.
            string l_strText = File.ReadAllText(l_strFolder + "\\Weekly_sync.ics");
            Assert.StartsWith("BEGIN:VCALENDAR\r\n", l_strText);
            // The standard part starts at 16010101T000000, and both TZOFFSETFROM and TZOFFSETTO
            // come from the +0530 offsets.
            Assert.Contains("BEGIN:VTIMEZONE\r\nTZID:India Standard Time\r\nBEGIN:STANDARD\r\nDTSTART:16010101T000000\r\nTZOFFSETFROM:+0530\r\nTZOFFSETTO:+0530\r\n", l_strText);
            Assert.Contains("SUMMARY;LANGUAGE=en-us:Weekly sync\r\n", l_strText);
            Assert.Contains("ATTENDEE;CN=a@example.com;RSVP=TRUE:mailto:a@example.com\r\nATTENDEE;CN=b@example.com;", l_strText);
            // Sensitivity 0 (normal) is public.
            Assert.Contains("\r\nCLASS:PUBLIC\r\n", l_strText);
            // The body's CRLF is written as the literal escaped text \r\n, and a bare "\n" comes
            // before the line's CRLF.
            Assert.Contains("DESCRIPTION:Agenda\\r\\nNotes\n\r\n", l_strText);
            // The times keep their Z suffix while also naming the zone, and DTEND is compared byte
            // for byte as written.
            Assert.Contains("DTEND;TZID= \"India Standard Time\":20240304T100000Z\r\n", l_strText);
            Assert.Contains("DTSTART;TZID=\"India Standard Time\":20240304T093000Z\r\n", l_strText);
            Assert.Contains("LOCATION:Room 4\r\nORGANIZER;CN=boss@example.com;RSVP=TRUE:mailto:boss@example.com\r\n", l_strText);
            // With an end date the weekly rule carries UNTIL and no INTERVAL.
            Assert.Contains("\r\nRRULE:FREQ=WEEKLY;UNTIL=20240331T000000Z;BYDAY=MO,WE;\r\n", l_strText);
            // A 15-minute reminder becomes the negative duration -PT15M.
            Assert.Contains("BEGIN:VALARM\r\nTRIGGER:-PT15M\r\n", l_strText);
            // BusyStatus 1 maps to BUSY.
            Assert.Contains("X-MICROSOFT-CDO-BUSYSTATUS:BUSY\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n", l_strText);
        }

        [Fact]
        public void ICS_SingleFile_AllDayOpenWeeklyAndTakenName()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.ICSWriter.dll", "ICSWriterFactory", l_strFolder);
            Folder l_objFolder = new Folder();
            // With ExportIntoSingleICS set, the file is named after this mailbox name (Box.ics),
            // and the "x" file name passed below is not used.
            l_objFolder.m_strMailboxName = "Box";

            AppointmentItem l_objAllDay = Appointment("Holiday");
            l_objAllDay.AllDayEvent = true;
            // An all-day event is written as VALUE=DATE dates, 20240304 to 20240305. DTSTAMP is
            // the start time without a Z.
            l_objAllDay.End = new DateTime(2024, 3, 5);
            AppointmentItem l_objOpen = Appointment("Standup");
            Weekly(l_objOpen, false, "5;");
            // Sensitivity 2 maps to CLASS:PRIVATE, as the assert below checks.
            l_objOpen.Sensitivity = 2;
            foreach (AppointmentItem l_objApp in new[] { l_objAllDay, l_objOpen })
            {
                CreateParams l_objParams = Params(l_objApp, l_strFolder, "x");
                l_objParams.ExportIntoSingleICS = true;
                Assert.True(l_objWriter.AddItem(l_objFolder, l_objParams));
            }
            string l_strText = File.ReadAllText(l_strFolder + "\\Box.ics");
            // Both events sit in one calendar.
            Assert.Single(Regex.Matches(l_strText, "BEGIN:VCALENDAR"));
            // Both events share one VCALENDAR, so the writer must append to the existing file
            // rather than start a new calendar.
            Assert.Equal(2, Regex.Matches(l_strText, "BEGIN:VEVENT").Count);
            Assert.Contains("DTEND;VALUE=DATE:20240305\r\nDTSTAMP:20240304T093000\r\nDTSTART;VALUE=DATE:20240304\r\n", l_strText);
            // Without an end date the weekly rule carries INTERVAL instead of UNTIL.
            Assert.Contains("RRULE:FREQ=WEEKLY;INTERVAL=2;BYDAY=FR;\r\n", l_strText);
            Assert.Contains("\r\nCLASS:PRIVATE\r\n", l_strText);
            // The non-recurring event gets no rule line, not a lone ";".
            Assert.DoesNotContain("\r\n;\r\n", l_strText);

            // A second separate file of the same name gets "(1)".
            Assert.True(l_objWriter.AddItem(l_objFolder, Params(Appointment("A"), l_strFolder, "Same")));
            // "Same.ics" already exists after A, so B goes to Same(1).ics.
            Assert.True(l_objWriter.AddItem(l_objFolder, Params(Appointment("B"), l_strFolder, "Same")));
            Assert.Contains("SUMMARY;LANGUAGE=en-us:B\r\n", File.ReadAllText(l_strFolder + "\\Same(1).ics"));
        }

        [Fact]
        public void ICS_SingleFile_KeepsEventsOfFileWithoutEndMarker()
        {
            string l_strFolder = NewFolder();
            // This existing Box.ics has no END:VCALENDAR. The new event is appended, and the old
            // event stays at the top of the file.
            File.WriteAllText(l_strFolder + "\\Box.ics", "BEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\nSUMMARY:Old\r\nEND:VEVENT\r\n");
            IWriter l_objWriter = Load("TORTEZA.ICSWriter.dll", "ICSWriterFactory", l_strFolder);
            Folder l_objFolder = new Folder();
            l_objFolder.m_strMailboxName = "Box";
            CreateParams l_objParams = Params(Appointment("New"), l_strFolder, "x");
            l_objParams.ExportIntoSingleICS = true;
            Assert.True(l_objWriter.AddItem(l_objFolder, l_objParams));
            string l_strText = File.ReadAllText(l_strFolder + "\\Box.ics");
            Assert.StartsWith("BEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\nSUMMARY:Old\r\n", l_strText);
            Assert.Contains("SUMMARY;LANGUAGE=en-us:New\r\n", l_strText);
        }

        [Fact]
        public void ICS_CustomName_TakenGoesInsideFolder()
        {
            string l_strFolder = NewFolder();
            AppointmentItem l_objApp = Appointment("Named");
            // The first call writes Plan.ics. The second finds that name taken and returns the
            // path it wrote instead, Plan(1).ics in the same folder.
            new TORTEZA.ICSWriter.ConvertToICS(l_objApp, "Plan").str_CreateICSText(l_strFolder);
            Assert.Equal(l_strFolder + "\\Plan(1).ics", new TORTEZA.ICSWriter.ConvertToICS(l_objApp, "Plan").str_CreateICSText(l_strFolder));
            Assert.Contains("SUMMARY;LANGUAGE=en-us:Named\r\n", File.ReadAllText(l_strFolder + "\\Plan(1).ics"));
        }

        [Fact]
        public void ICS_NonAppointment_RaisesFailure()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.ICSWriter.dll", "ICSWriterFactory", l_strFolder);
            int l_iFailures = 0;
            // The handler counts failures, so the assert can show the event fired exactly once.
            l_objWriter.OnExportFailure += delegate (ItemInfo p_objInfo) { l_iFailures++; };
            // A Mail is not an appointment, so AddItem returns false and raises OnExportFailure.
            Assert.False(l_objWriter.AddItem(new Folder(), Params(new Mail(), l_strFolder, "m")));
            Assert.Equal(1, l_iFailures);
        }

        /// <summary>
        /// An attachment whose type derives from Attachment.
        /// </summary>
        private class LinkedAttachment : Attachment
        {
        }

        [Fact]
        public void ICS_DerivedAttachment_IsWritten()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.ICSWriter.dll", "ICSWriterFactory", l_strFolder);
            AppointmentItem l_objApp = Appointment("Review");
            LinkedAttachment l_objAttachment = new LinkedAttachment();
            l_objAttachment.FileName = "notes.txt";
            // The bytes 1, 2 and 3 are base64-encoded as "AQID": 000000 010000 001000 000011 gives
            // A, Q, I, D.
            l_objAttachment.AsArray = new byte[] { 1, 2, 3 };
            l_objApp.Attachments = new System.Collections.ArrayList { l_objAttachment };
            Assert.True(l_objWriter.AddItem(new Folder(), Params(l_objApp, l_strFolder, "Review")));

            string l_strText = File.ReadAllText(l_strFolder + "\\Review.ics");
            Assert.Contains("ATTACH;ENCODING=BASE64;VALUE=BINARY;X-FILENAME=\"notes.txt\":AQID\r\n", l_strText);
        }

        [Fact]
        public void ICS_OwnFileAndBytes_EndDailyRuleLine()
        {
            string l_strFolder = NewFolder();
            AppointmentItem l_objApp = Appointment("Daily");
            l_objApp.IsRecurring = true;
            l_objApp.RecurrenceObject = new Recurrence();
            l_objApp.RecurrenceObject.RecurrencePattern = RecType.Daily;
            l_objApp.RecurrenceObject.DailyRecurrence = new Daily { Interval = 1 };

            // CreateIcsFile writes the file from the folder-plus-name path and stores the written
            // path in ICSPath, which the next line reads.
            new TORTEZA.SysReader2Helper.SysReader2CommanMethods().CreateIcsFile(ref l_objApp, Path.Combine(l_strFolder, "Daily"));
            string l_strText = File.ReadAllText(l_objApp.ICSPath);
            Assert.Contains("\r\nRRULE:FREQ=DAILY;INTERVAL=1;\r\nTRANSP:OPAQUE\r\n", l_strText);

            // mainitem returns the same text as bytes. Decoded as UTF-8, its daily rule line must
            // also end with CRLF before TRANSP.
            byte[] l_arrBytes = new TORTEZA.ICSWriter.ConvertToICS(l_objApp).mainitem(l_objApp);
            Assert.Contains("\r\nRRULE:FREQ=DAILY;INTERVAL=1;\r\nTRANSP:OPAQUE\r\n", System.Text.Encoding.UTF8.GetString(l_arrBytes));
        }

        private static Folder MboxFolder()
        {
            // The single MBOX file is read back as Box.mbox, named after this folder's "Box".
            Folder l_objFolder = new Folder(new FolderID("R1", "M1", "F1"), "Box", null, "Inbox");
            l_objFolder.m_folderPath = "\\Inbox";
            return l_objFolder;
        }

        private static Mail MailItem(string p_strSubject, string p_strBody)
        {
            Mail l_objMail = new Mail();
            l_objMail.m_objIPMClassType = IPMClassType.EMAIL;
            l_objMail.SenderEmailAddress = "alice@example.com";
            l_objMail.To = "bob@example.com";
            l_objMail.Subject = p_strSubject;
            l_objMail.Body = p_strBody;
            // The unspecified-kind received date prints as "Tue Jan 2 10:00:00 2024" in the mail's
            // opening From line.
            l_objMail.ReceivedDateTime = new DateTime(2024, 1, 2, 10, 0, 0);
            return l_objMail;
        }

        private static string WriteMbox(string p_strFolder, params Mail[] p_arrMails)
        {
            // The path given to the writer is out.mbox, but with ExportIntoSingleMBOX the mails
            // land in Box.mbox, which is the file read at the end.
            IWriter l_objWriter = Load("TORTEZA.MboxWriter.dll", "MboxWriterFactory", Path.Combine(p_strFolder, "out.mbox"));
            int l_iSuccess = 0;
            l_objWriter.OnExportSuccess += delegate (ItemInfo p_objInfo) { l_iSuccess++; };
            foreach (Mail l_objMail in p_arrMails)
            {
                CreateParams l_objParams = Params(l_objMail, p_strFolder, null);
                l_objParams.ExportIntoSingleMBOX = true;
                Assert.True(l_objWriter.AddItem(MboxFolder(), l_objParams));
            }
            // Release comes before the success count is checked and before the file is read, so
            // every mail is reported and written by then.
            l_objWriter.Release();
            Assert.Equal(p_arrMails.Length, l_iSuccess);
            return File.ReadAllText(Path.Combine(p_strFolder, "Box.mbox"));
        }

        [Fact]
        public void Mbox_WritesTwoMails_SeparatedAndFromEscaped()
        {
            string l_strText = WriteMbox(NewFolder(), MailItem("First", "Hi\r\nFrom the start\r\nBye"), MailItem("Second", "Plain"));
            // Each mail opens with its own "From sender date" line, taken from the received date.
            Assert.StartsWith("From alice@example.com Tue Jan 2 10:00:00 2024\r\n", l_strText);
            // Only lines starting with "From " are counted. The escaped body line starts with a
            // space, so only the two separators match.
            Assert.Equal(2, Regex.Matches(l_strText, "^From ", RegexOptions.Multiline).Count);
            Assert.Contains("Subject: First", l_strText);
            Assert.Contains("Subject: Second", l_strText);
            // A body line starting with "From " is shifted by a space.
            Assert.Contains("\n From the start", l_strText);
            // A blank line (CRLF CRLF) comes before the second mail's From line.
            Assert.Contains("\r\n\r\nFrom alice@example.com ", l_strText);
        }

        [Fact]
        public void Mbox_MailFromEmlPath_UsesFileHeaders()
        {
            string l_strFolder = NewFolder();
            string l_strEml = Path.Combine(l_strFolder, "in.eml");
            File.WriteAllText(l_strEml, "From: Carol <carol@example.com>\r\nTo: bob@example.com\r\nSubject: Saved\r\n" +
                "Date: Fri, 15 Mar 2024 08:05:09 +0000\r\nContent-Type: text/plain\r\n\r\nLine one\r\nFrom here\r\n");
            Mail l_objMail = MailItem("ignored", "ignored");
            // When an EML path is set, the file's headers and body replace the item's own
            // "ignored" subject and body.
            l_objMail.m_strEMLFilePath = l_strEml;
            string l_strText = WriteMbox(l_strFolder, l_objMail);
            // The EML date is UTC, and the From line shows it in local time, so the expected text
            // is built from LocalDateTime. Day has no leading zero and TimeOfDay prints hh:mm:ss.
            DateTime l_dtLocal = new DateTimeOffset(2024, 3, 15, 8, 5, 9, TimeSpan.Zero).LocalDateTime;
            Assert.StartsWith("From carol@example.com " + l_dtLocal.DayOfWeek.ToString().Substring(0, 3) + " Mar " + l_dtLocal.Day + " " + l_dtLocal.TimeOfDay + " 2024\r\n", l_strText);
            Assert.Contains("Subject: Saved", l_strText);
            Assert.Contains("\n From here", l_strText);
        }

        [Fact]
        public void Mbox_NoFolder_Fails()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.MboxWriter.dll", "MboxWriterFactory", Path.Combine(l_strFolder, "out.mbox"));
            // With a null folder, AddItem returns false and no file is created in the folder.
            Assert.False(l_objWriter.AddItem(null, Params(MailItem("x", "y"), l_strFolder, null)));
            Assert.Empty(Directory.GetFiles(l_strFolder));
        }
    }
}
