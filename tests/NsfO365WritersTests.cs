using System;
using System.IO;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Lotus Notes NSF (043) and Office 365 (044) writers, loaded through WriterManager as the
    /// program does. No Notes client or Office 365 licence is here, so their error paths run.
    /// </summary>
    public class NsfO365WritersTests
    {
        [Fact]
        public void NsfWriter_WithoutNotesHost_GivesNoWriterAndNoFile()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "nsf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strFolder);
            NSFWriterParams l_objParams = new NSFWriterParams();
            l_objParams.objMode = Mode.SingleNSF;
            l_objParams.p_strPath = Path.Combine(l_strFolder, "Box");
            string l_strDll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TORTEZA.NSFWriter.dll");
            Assert.True(File.Exists(l_strDll));

            object l_objWriter = new TORTEZA.WriterManager.WriterManager().GetWriter(l_strDll, "NSFWriterFactory", new object[] { l_objParams });

            Assert.Null(l_objWriter);
            Assert.Empty(Directory.GetFileSystemEntries(l_strFolder));
        }

        /// <summary>
        /// A journal written once the size limit is reached goes to the next free journal file,
        /// "Box_Journal(1).nsf" beside an existing "Box_Journal.nsf", and the mail path stays.
        /// </summary>
        [Fact]
        public void NsfWriter_JournalOverLimit_TakesNextJournalFileAndKeepsMailPath()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "nsf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strFolder);
            string l_strMail = Path.Combine(l_strFolder, "Box");
            File.WriteAllText(l_strFolder + @"\Box_Journal.nsf", "");
            FakeNotes l_objNotes = new FakeNotes();
            object l_objWriter = NsfWriter(l_strMail, l_objNotes);
            try
            {
                NsfCall(l_objWriter, "createJournalNSF", true);
            }
            finally
            {
                NsfWriter(null, null);
                File.Delete(l_strFolder + @"\Box_Journal.nsf");
                Directory.Delete(l_strFolder, true);
            }

            Assert.Equal(l_strFolder + @"\Box_Journal(1).nsf", l_objNotes.CopiedTo);
            Assert.Equal(l_strMail, l_objWriter.GetType().GetField("m_DestionationPath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_objWriter));
        }

        /// <summary>
        /// A template that cannot be copied to the destination gives no database, so nothing is
        /// written into the mail, names or journal template itself.
        /// </summary>
        [Fact]
        public void NsfWriter_TemplateCopyFails_GivesNoDatabase()
        {
            FakeNotes l_objNotes = new FakeNotes();
            l_objNotes.Fail = true;
            object l_objWriter = NsfWriter(Path.Combine(Path.GetTempPath(), "nsf_" + Guid.NewGuid().ToString("N"), "Box"), l_objNotes);
            try
            {
                Assert.Null(NsfCall(l_objWriter, "createJournalNSF", false));
                Assert.Null(NsfCall(l_objWriter, "createNameNSF", false));
                Assert.Null(NsfCall(l_objWriter, "createNSF", false));
                Assert.Null(NsfCall(l_objWriter, "createNSF", false, Mode.SingleNSF));
            }
            finally
            {
                NsfWriter(null, null);
            }
        }

        /// <summary>
        /// A mail that is not written is reported so: an unread mail whose save fails, and a mail
        /// with its EML file given to a writer in HTML mode, which writes no EML file.
        /// </summary>
        [Fact]
        public void NsfWriter_MailNotWritten_ReportsFalse()
        {
            object l_objWriter = NsfWriter(Path.Combine(Path.GetTempPath(), "Box"), null);
            TORTEZA.SysMessagingItems.Mail l_objMail = new TORTEZA.SysMessagingItems.Mail();
            l_objMail.Subject = "Hello";
            l_objMail.UnRead = true;
            FakeDoc l_objDoc = new FakeDoc();
            l_objDoc.Fail = true;

            Assert.False((bool)NsfCall(l_objWriter, "assigningPropertiesToMailDoc", l_objDoc, l_objMail, "Inbox", "Inbox"));

            l_objWriter.GetType().GetField("m_IsHTML", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(l_objWriter, true);
            Assert.False((bool)NsfCall(l_objWriter, "writeEMLtoNSF", l_objMail, "Hello.eml", "Inbox"));
        }

        /// <summary>
        /// A single appointment is not marked as repeating; a monthly one by weekday gets its
        /// week and day ("2.1"), and one by date its day of the month.
        /// </summary>
        [Fact]
        public void NsfWriter_Appointments_GetTheirRepeatPattern()
        {
            object l_objWriter = NsfWriter(Path.Combine(Path.GetTempPath(), "Box"), null);
            FakeDoc l_objDoc = new FakeDoc();
            NsfCall(l_objWriter, "setReccurringEntries", l_objDoc, new TORTEZA.SysMessagingItems.AppointmentItem());
            Assert.False(l_objDoc.Items.ContainsKey("Repeats"));

            TORTEZA.SysMessagingItems.AppointmentItem l_objApp = new TORTEZA.SysMessagingItems.AppointmentItem();
            l_objApp.RecurrenceObject = new TORTEZA.SysMessagingItems.Recurrence();
            l_objApp.RecurrenceObject.RecurrencePattern = TORTEZA.SysMessagingItems.RecType.Monthly;
            l_objApp.RecurrenceObject.MonthlyRecurrence = new TORTEZA.SysMessagingItems.Monthly();
            l_objApp.RecurrenceObject.MonthlyRecurrence.RecSubType = TORTEZA.SysMessagingItems.RecSubType.Week;
            l_objApp.RecurrenceObject.MonthlyRecurrence.Week_Day = "2.1";
            l_objApp.RecurrenceObject.MonthlyRecurrence.DayOfMonth = "15";
            NsfCall(l_objWriter, "setReccurringEntries", l_objDoc, l_objApp);
            Assert.Equal("1", l_objDoc.Items["Repeats"]);
            Assert.Equal("MP", l_objDoc.Items["RepeatUnit"]);
            Assert.Equal("2.1", l_objDoc.Items["RepeatAdjust"]);

            l_objApp.RecurrenceObject.MonthlyRecurrence.RecSubType = TORTEZA.SysMessagingItems.RecSubType.Day;
            NsfCall(l_objWriter, "setReccurringEntries", l_objDoc, l_objApp);
            Assert.Equal("MD", l_objDoc.Items["RepeatUnit"]);
            Assert.Equal("15", l_objDoc.Items["RepeatAdjust"]);
        }

        /// <summary>A Notes document that keeps the last value of each item; a failing one cannot be saved.</summary>
        private class FakeDoc : Domino.NotesDocument
        {
            public bool Fail;
            public System.Collections.Generic.Dictionary<string, object> Items = new System.Collections.Generic.Dictionary<string, object>();
            public object AppendItemValue(string ItemName, object Value) { Items[ItemName] = Value; return null; }
            public Domino.NotesRichTextItem CreateRichTextItem(string Name) { return null; }
            public Domino.NotesMIMEEntity CreateMIMEEntity(string ItemName) { return null; }
            public bool ComputeWithForm(bool DoDataTypes, bool RaiseError) { return true; }
            public bool Save(bool Force, bool MakeResponse, bool MarkRead) { if (Fail) throw new System.Runtime.InteropServices.COMException("save failed"); return true; }
            public void PutInFolder(string Folder) { }
        }

        /// <summary>The NSF writer, unbuilt, with its mail path and base name set and the given Notes session.</summary>
        private static object NsfWriter(string p_strMail, FakeNotes p_objNotes)
        {
            Type l_objType = typeof(TORTEZA.NSFWriter.NSFWriterFactory).Assembly.GetType("TORTEZA.NSFWriter.LN8_5Writer");
            object l_objWriter = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(l_objType);
            System.Reflection.BindingFlags l_flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            l_objType.GetField("m_DestionationPath", l_flags).SetValue(l_objWriter, p_strMail);
            l_objType.GetField("m_NSFFile", l_flags).SetValue(l_objWriter, "Box");
            l_objType.GetField("m_LotusNotesSession", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, p_objNotes);
            return l_objWriter;
        }

        private static object NsfCall(object p_objWriter, string p_strMethod, params object[] p_objArgs)
        {
            return Array.Find(p_objWriter.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), m => m.Name == p_strMethod && m.GetParameters().Length == p_objArgs.Length).Invoke(p_objWriter, p_objArgs);
        }

        /// <summary>
        /// The Office 365 writer (044): its constructor's licence check refuses, so the factory
        /// gives no writer, even with impersonation and an admin name, where a built writer would
        /// be handed back whatever the sign-in gave.
        /// </summary>
        [Fact]
        public void O365Writer_LicenceRefused_GivesNoWriter()
        {
            ExchangeUserCredentials l_objUser = new ExchangeUserCredentials();
            l_objUser.SamAccountName = "user@example.com";
            l_objUser.UserAdmin = new Credentials("admin@example.com", "pw");
            CreateMailboxWriterParams l_objParams = new CreateMailboxWriterParams();
            l_objParams.tempPath = Path.GetTempPath();
            l_objParams.userInfo = l_objUser;
            l_objParams.ISOffice365UserImpersonation = true;
            string l_strDll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Office365EWSWriter.dll");
            Assert.True(File.Exists(l_strDll));

            object l_objWriter = new TORTEZA.WriterManager.WriterManager().GetWriter(l_strDll, "Office365EWSFactory", new object[] { l_objParams });

            Assert.Null(l_objWriter);
        }

        /// <summary>
        /// The Office 365 writer's engine, which the writer hands each item: a mail save that
        /// cannot reach the service is logged and reported false, so the writer raises the failure.
        /// </summary>
        [Fact]
        public void O365Engine_MailSaveUnreachable_ReportsFalse()
        {
            Office365EWSWriter.Office365Engine l_objEngine = new Office365EWSWriter.Office365Engine();

            object l_objSaved = EngineCall(l_objEngine, "SaveMailUsingGraph", new Microsoft.Graph.Message(), new Microsoft.Exchange.WebServices.Data.FolderId("inbox"), GraphUser());

            Assert.False((bool)l_objSaved);
        }

        /// <summary>
        /// An all-day event over three days, converted and saved, keeps its three days,
        /// from midnight to midnight.
        /// </summary>
        [Fact]
        public void O365Engine_AllDayEventOverDays_KeepsItsEnd()
        {
            Office365EWSWriter.Office365Engine l_objEngine = new Office365EWSWriter.Office365Engine();
            TORTEZA.SysMessagingItems.AppointmentItem l_objApp = new TORTEZA.SysMessagingItems.AppointmentItem();
            l_objApp.Subject = "Holiday";
            l_objApp.AllDayEvent = true;
            l_objApp.Start = new DateTime(2024, 3, 4, 0, 0, 0, DateTimeKind.Utc);
            l_objApp.End = new DateTime(2024, 3, 7, 0, 0, 0, DateTimeKind.Utc);
            Microsoft.Graph.Event l_objEvent = (Microsoft.Graph.Event)EngineCall(l_objEngine, "ConvertCalendarToGraphCalendar", l_objApp);

            Assert.False((bool)EngineCall(l_objEngine, "SaveCalendarUsingGraph", l_objEvent, new Microsoft.Exchange.WebServices.Data.FolderId("calendar"), GraphUser()));

            Assert.EndsWith("T00:00:00", l_objEvent.Start.DateTime);
            Assert.EndsWith("T00:00:00", l_objEvent.End.DateTime);
            Assert.Equal(TimeSpan.FromDays(3), DateTime.Parse(l_objEvent.End.DateTime) - DateTime.Parse(l_objEvent.Start.DateTime));
        }

        /// <summary>
        /// A mail with its EML file whose HTML declares its charset the XHTML way, closed by " />":
        /// the body is decoded with that charset and the categories are carried over.
        /// </summary>
        [Fact]
        public void O365Engine_EmlMailCharsetClosedBySlash_KeepsBodyAndCategories()
        {
            Office365EWSWriter.Office365Engine l_objEngine = new Office365EWSWriter.Office365Engine();
            string l_strEml = Path.Combine(Path.GetTempPath(), "o365_" + Guid.NewGuid().ToString("N") + ".eml");
            File.WriteAllText(l_strEml, "Subject: Greetings\r\n\r\nGreetings\r\n");
            TORTEZA.SysMessagingItems.Mail l_objMail = new TORTEZA.SysMessagingItems.Mail();
            l_objMail.m_strEMLFilePath = l_strEml;
            l_objMail.Subject = "Greetings";
            l_objMail.InternetCodepage = 28591;
            l_objMail.ByteArrHtmlBody = System.Text.Encoding.UTF8.GetBytes("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /></head><body>Gr\u00FC\u00DFe</body></html>");
            l_objMail.Categories = "Red";

            Microsoft.Exchange.WebServices.Data.EmailMessage l_objMessage = (Microsoft.Exchange.WebServices.Data.EmailMessage)EngineCall(l_objEngine, "ConvertGenericEmailToEWSEmail", l_objMail, new Microsoft.Exchange.WebServices.Data.ExchangeService(Microsoft.Exchange.WebServices.Data.ExchangeVersion.Exchange2013));
            File.Delete(l_strEml);

            Assert.NotNull(l_objMessage.Body);
            Assert.Contains("<body>Gr\u00FC\u00DFe</body>", l_objMessage.Body.Text);
            Assert.Equal(new[] { "Red" }, l_objMessage.Categories);
        }

        /// <summary>A Notes session whose databases record where they are copied to.</summary>
        private class FakeNotes : Domino.NotesSession, Domino.NotesDatabase
        {
            public string CopiedTo;
            public bool Fail;
            public string FilePath { get { return CopiedTo; } }
            public string Title { get; set; }
            public void Initialize(string Password) { }
            public string GetEnvironmentString(string Name, bool IsSystem) { return ""; }
            public Domino.NotesDatabase GetDatabase(string Server, string DbFile, bool CreateOnFail) { return this; }
            public Domino.NotesStream CreateStream() { return null; }
            public Domino.NotesDatabase CreateCopy(string Server, string DbFile, int MaxSize) { if (Fail) throw new System.Runtime.InteropServices.COMException("copy failed"); CopiedTo = DbFile; return this; }
            public Domino.NotesDocument CreateDocument() { return null; }
            public Domino.NotesView GetView(string Name) { return null; }
            public void EnableFolder(string Folder) { }
        }

        private static Microsoft.Graph.IUserRequestBuilder GraphUser()
        {
            return new Microsoft.Graph.GraphServiceClient("https://graph.microsoft.com/v1.0", null).Users["user@example.com"];
        }

        private static object EngineCall(Office365EWSWriter.Office365Engine p_objEngine, string p_strMethod, params object[] p_objArgs)
        {
            return typeof(Office365EWSWriter.Office365Engine).GetMethod(p_strMethod, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(p_objEngine, p_objArgs);
        }

        /// <summary>
        /// A calendar folder under another calendar folder is added to the user's calendars: the
        /// parent's id is a calendar's, which names no calendar group to add it under.
        /// </summary>
        [Fact]
        public void O365Writer_CalendarUnderCalendar_IsAddedToTheUsersCalendars()
        {
            System.Collections.Generic.List<string> l_lstPosts = new System.Collections.Generic.List<string>();
            Microsoft.Graph.GraphServiceClient l_objClient = new Microsoft.Graph.GraphServiceClient("https://graph.microsoft.com/v1.0", new Microsoft.Graph.DelegateAuthenticationProvider(r =>
            {
                if (r.Method == System.Net.Http.HttpMethod.Post) lock (l_lstPosts) l_lstPosts.Add(r.RequestUri.AbsolutePath);
                return System.Threading.Tasks.Task.FromResult(0);
            }));
            Type l_objType = typeof(Office365EWSWriter.Office365EWSWriter);
            Office365EWSWriter.Office365EWSWriter l_objWriter = (Office365EWSWriter.Office365EWSWriter)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(l_objType);
            System.Reflection.BindingFlags l_flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            l_objType.GetField("UserService", l_flags).SetValue(l_objWriter, l_objClient.Users["user@example.com"]);
            l_objType.GetField("m_objFolderColl", l_flags).SetValue(l_objWriter, new System.Collections.Generic.Dictionary<string, Microsoft.Exchange.WebServices.Data.FolderId> { { @"\Calendar", new Microsoft.Exchange.WebServices.Data.FolderId("cal-1") } });

            l_objWriter.AddFolder(new TORTEZA.SysMessagingItems.Folder { m_folderPath = @"Calendar\Trips", m_FolderType = TORTEZA.SysMessagingItems.FolderType.APPOINTMENT });

            Assert.NotEmpty(l_lstPosts);
            Assert.All(l_lstPosts, p => Assert.Equal("/v1.0/users/user@example.com/calendars", p));
        }
    }
}
