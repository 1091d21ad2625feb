/*
 * Drives the vCard reader over temporary .vcf files and the CSV writer over the items it yields or
 * that the tests build, then checks the fields read or the lines written. The constructor makes a
 * fresh temporary folder for each test, and Dispose deletes it with all its contents. Scan writes
 * card text into that folder, creates a reader through its factory, and collects contacts plus the
 * reported mailbox and folder through the reader's events. Export runs the writer from
 * LoadCsvWriter over the items and reads back the single CSV found under the folder. One test
 * feeds a read card into the contact preview control.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PrinoVex.Core.CardContact;
using SysPreviewControls.UserControls;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 040 vCard reader (CardContactManager made by CardContactFactoryClass), 031 CSV writer, and 018 contact preview of a card read.
    /// </summary>
    public class VcardCsvTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own GUID-named folder
        /// and files from one test never reach another's Directory.GetFiles.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "vc" + Guid.NewGuid().ToString("N"));

        public VcardCsvTests() { Directory.CreateDirectory(m_strDir); }

        public void Dispose() { Directory.Delete(m_strDir, true); }

        /// <summary>
        /// A version 2.1 card. Its N value is quoted-printable UTF-8 in the order
        /// last;first;middle;title, its TEL and ADR types are bare words, and its NOTE has an
        /// encoded CRLF plus a soft "=" line break that joins the next line.
        /// </summary>
        private const string Card21 =
            "BEGIN:VCARD\r\nVERSION:2.1\r\nN;CHARSET=UTF-8;ENCODING=QUOTED-PRINTABLE:M=C3=BCller;J=C3=BCrgen;;Dr.;\r\nFN:Juergen\r\n" +
            "TEL;WORK;VOICE:+49 30 1234\r\nTEL;CELL:+49 170 5555\r\nEMAIL;PREF;INTERNET:jm@example.de\r\n" +
            "ADR;HOME:;;Hauptstr. 1;Berlin;;10115;Germany\r\n" +
            "NOTE;ENCODING=QUOTED-PRINTABLE;CHARSET=UTF-8:First line=0D=0A=\r\nsecond line\r\nEND:VCARD\r\n";

        /// <summary>
        /// A version 3.0 card with an escaped comma in ORG, an EMAIL folded onto a line that starts
        /// with a space, a BDAY date, and a URL in an "item1." group whose colon is escaped.
        /// </summary>
        private const string Card30 =
            "BEGIN:VCARD\r\nVERSION:3.0\r\nN:Smith;Anna;;;\r\nFN:Anna Smith\r\nORG:Acme\\, Inc.;Sales\r\n" +
            "TEL;TYPE=HOME,VOICE:+1 555 0100\r\nEMAIL;TYPE=INTERNET:anna@exa\r\n mple.com\r\nBDAY:1980-05-17\r\n" +
            "item1.URL:http\\://example.com/anna\r\nitem1.X-ABLabel:_$!<HomePage>!$_\r\nEND:VCARD\r\n";

        /// <summary>
        /// Every call writes the same contacts.vcf, so within one test each scan replaces the
        /// previous file. The test's folder is also the destination path.
        /// </summary>
        private List<ContactItem> Scan(string p_strText, out bool p_scanned, List<object> p_reported)
        {
            string l_strPath = Path.Combine(m_strDir, "contacts.vcf");
            File.WriteAllText(l_strPath, p_strText);
            CreateParam l_params = new CreateParam();
            l_params.m_strSourcePath = l_strPath;
            l_params.m_strDestinationPath = m_strDir;
            l_params.m_strFileType = "VCF";
            // The factory builds the reader from the source path and file type "VCF". The reader
            // reports what it finds only through the events wired below.
            IReader2 l_reader = new CardContactFactoryClass().CreateInstance(l_params, TORTEZA.Reader.Message.CHECK);
            List<ContactItem> l_contacts = new List<ContactItem>();
            // Contacts are collected in the order the reader raises them, which the tests index as
            // card order.
            l_reader.eventContactFound += c => l_contacts.Add(c);
            // The mailbox and folder events feed one list, so index 0 is the mailbox and index 1
            // the folder when both fire in that order.
            l_reader.eGetMailbox += o => p_reported.Add(o);
            l_reader.eGetFolder += o => p_reported.Add(o);
            p_scanned = l_reader.Scan(new ScanParams());
            return l_contacts;
        }

        [Fact]
        public void VcardReader_ReadsTwoContacts_OfVersions21And30()
        {
            bool l_scanned;
            List<object> l_reported = new List<object>();
            List<ContactItem> l_contacts = Scan(Card21 + Card30, out l_scanned, l_reported);

            Assert.True(l_scanned);
            // The mailbox is named after the file without its extension.
            Assert.Equal("contacts", Assert.IsType<Mailbox>(l_reported[0]).m_strMailboxName);
            Assert.Equal(FolderType.STVCard, Assert.IsType<Folder>(l_reported[1]).m_FolderType);
            Assert.Equal(2, l_contacts.Count);
            ContactItem l_first = l_contacts[0];
            // The quoted-printable bytes are decoded as UTF-8 before the N parts are split.
            Assert.Equal("Jürgen", l_first.FirstName);
            Assert.Equal("Müller", l_first.LastName);
            Assert.Equal("Dr.", l_first.Title);
            Assert.Equal("+49 30 1234", l_first.BusinessTelephoneNumber);
            Assert.Equal("+49 170 5555", l_first.MobileTelephoneNumber);
            Assert.Equal("jm@example.de", l_first.Email1Address);
            Assert.Equal("Berlin", l_first.HomeAddressCity);
            // The combined address is street, city, country, postal code, a different order from
            // the ADR parts, with the empty parts left out.
            Assert.Equal("Hauptstr. 1,Berlin,Germany,10115", l_first.HomeAddress);
            // The encoded CRLF becomes a real line break, and the soft break joins "second line"
            // with no break of its own.
            Assert.Equal("First line\r\nsecond line", l_first.Notes);
            ContactItem l_second = l_contacts[1];
            Assert.Equal("Anna Smith", l_second.FullName);
            // The escaped comma is unescaped, and only the part before ";" becomes the company.
            Assert.Equal("Acme, Inc.", l_second.CompanyName);
            Assert.Equal("+1 555 0100", l_second.HomeTelephoneNumber);
            // The folded EMAIL line is rejoined by dropping the line break and the one leading
            // space.
            Assert.Equal("anna@example.com", l_second.Email1Address);
            Assert.Equal(new DateTime(1980, 5, 17), l_second.Birthday);
            // A URL in a group (item1., as Google and iPhone cards give it) is the contact's web page too.
            Assert.Equal("http://example.com/anna", l_second.WebPage);
        }

        /// <summary>
        /// The 4.0 card and the 2.1 card here use bare LF line ends, unlike the CRLF cards above.
        /// </summary>
        [Fact]
        public void VcardReader_VersionsAndFolding()
        {
            // 2.1 is reported as 3.0; 4.0 stays, with its TYPE="..." lists, PREF=1, data: photo and tab folding.
            string l_str40 = "BEGIN:VCARD\nVERSION:4.0\nFN:Bo\nTEL;TYPE=\"work,voice\";PREF=1:tel:+1-555-0111\nTEL;TYPE=work:+1-555-0112\n" +
                "NOTE:one\n\ttwo\nPHOTO:data:image/jpeg;base64,/9j/\n 4A==\nEND:VCARD\n";
            bool l_scanned;
            List<ContactItem> l_contacts = Scan(l_str40 + Card21.Replace("\r\n", "\n"), out l_scanned, new List<object>());

            // Index 1 is the 2.1 card, since it follows the 4.0 card in the file.
            Assert.Equal("3.0", l_contacts[1].OutlookVersion);
            Assert.Equal("4.0", l_contacts[0].OutlookVersion);
            // The quoted TYPE list still marks the number as work, and the "tel:" prefix is
            // removed. The later work number does not replace the first.
            Assert.Equal("+1-555-0111", l_contacts[0].BusinessTelephoneNumber);
            Assert.Equal("+1-555-0111", l_contacts[0].PreferredByName);
            // The first card's primary number (the preview's Primary), from its PREF=1 number without "tel:".
            Assert.Equal("+1-555-0111", l_contacts[0].PrimaryTelephoneNumber);
            // A line starting with a tab is a continuation too: the break and the tab are dropped,
            // so the words join with no space.
            Assert.Equal("onetwo", l_contacts[0].Notes);
            // The photo's base64 spans a folded line and is joined before decoding. The four bytes
            // checked are the decoded joined text.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 }, ((Attachment)l_contacts[0].Attachments[0]).AsArray);
        }

        /// <summary>A card with two photos gives two attachments, each with its own bytes.</summary>
        [Fact]
        public void VcardReader_TwoPhotos_EachKeepsItsBytes()
        {
            bool l_scanned;
            ContactItem l_contact = Scan("BEGIN:VCARD\nVERSION:4.0\nFN:Bo\nPHOTO:data:image/jpeg;base64,/9j/4A==\n" +
                "PHOTO:data:image/png;base64,iVBORw==\nEND:VCARD\n", out l_scanned, new List<object>())[0];
            // Attachments follow the order of the PHOTO lines, and the second decode must not
            // reuse the first's bytes.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 }, ((Attachment)l_contact.Attachments[0]).AsArray);
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, ((Attachment)l_contact.Attachments[1]).AsArray);
        }

        [Fact]
        public void VcardReader_EachContactKeepsItsOwnJobTitle()
        {
            bool l_scanned;
            // Three cards: an escaped comma in the first title, a plain second, and no TITLE in
            // the third.
            List<ContactItem> l_contacts = Scan("BEGIN:VCARD\nVERSION:3.0\nFN:A\nTITLE:Boss\\, Sales\nEND:VCARD\n" +
                "BEGIN:VCARD\nVERSION:3.0\nFN:B\nTITLE:Engineer\nEND:VCARD\nBEGIN:VCARD\nVERSION:3.0\nFN:C\nEND:VCARD\n", out l_scanned, new List<object>());
            // The third contact's title is "" rather than null, and not "Engineer" left over from
            // the previous card.
            Assert.Equal(new[] { "Boss, Sales", "Engineer", "" }, l_contacts.ConvertAll(c => c.JobTitle).ToArray());
        }

        /// <summary>
        /// A card with a PRODID (an iCloud one) shows its assistant number, as the reader puts
        /// it, under Assistant in the contact preview's extra properties.
        /// </summary>
        [Fact]
        public void ContactTabControl_ICloudCard_ShowsTheAssistantNumber()
        {
            bool l_scanned;
            ContactItem l_contact = Scan("BEGIN:VCARD\r\nVERSION:3.0\r\nPRODID:-//Apple Inc.//iPhone OS 17.0//EN\r\nFN:Ada Apple\r\n"
                + "TEL;TYPE=ASSISTANT:+1 555 0201\r\nEND:VCARD\r\n", out l_scanned, new List<object>())[0];
            // SetObjectToView picks the view that the preview shows for this contact.
            var preview = new GalneVan.Widgets.SysMessagingPreviewList.TabControls.ContactTabControl();
            preview.SetObjectToView(l_contact);

            // This is a depth-first walk over the preview's control tree that stops at the first
            // iCloudContactView it finds.
            var todo = new Stack<System.Windows.Forms.Control>(new System.Windows.Forms.Control[] { preview });
            iCloudContactView view = null;
            while (todo.Count > 0 && view == null)
            {
                System.Windows.Forms.Control c = todo.Pop();
                view = c as iCloudContactView;
                foreach (System.Windows.Forms.Control child in c.Controls) todo.Push(child);
            }
            // Choosing "Assistant" in the extra properties list fills the view's only TextBox.
            // Single fails if the view holds none or more than one.
            view.cmb_ExtraProperties.SelectedItem = "Assistant";
            Assert.Equal("+1 555 0201", view.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text);
        }

        [Fact]
        public void VcardReader_EmptyFile_ScanFailsAndReportsNothing()
        {
            // An empty file gives no contacts, a false result, and no mailbox or folder event.
            bool l_scanned;
            List<object> l_reported = new List<object>();
            Assert.Empty(Scan(string.Empty, out l_scanned, l_reported));
            Assert.False(l_scanned);
            Assert.Empty(l_reported);
        }

        /// <summary>Loads the CSV writer DLL by path and factory name, as 045's ViewManager does.</summary>
        private IWriter LoadCsvWriter(string p_strFactory, Dictionary<string, CSVParams> p_headers = null)
        {
            // The trailing separator keeps the path in the directory form passed to the writer.
            // csv_headers stays null unless a test supplies per-type columns.
            CreateWriterParams l_params = new CreateWriterParams();
            l_params.p_strPath = m_strDir + Path.DirectorySeparatorChar;
            l_params.csv_headers = p_headers;
            // GetWriter loads CSVWriter.dll from the test's base directory and looks up the named
            // factory, passing the params. An unknown name gives null, and the cast keeps that
            // null, as the last test checks.
            object l_writer = new TORTEZA.WriterManager.WriterManager().GetWriter(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CSVWriter.dll"), p_strFactory, new object[] { l_params });
            return (IWriter)l_writer;
        }

        private string[] Export(IEnumerable<GenericMessageItem> p_items, string p_strPattern, Folder p_folder = null, string p_strFileName = null)
        {
            // One writer takes every item, so items of one kind land in one file.
            IWriter l_writer = LoadCsvWriter("CSVWriterFactory");
            Folder l_folder = p_folder ?? new Folder();
            // Without a given folder, a new one with path "Box" is used. A reader's folder is
            // passed as is.
            if (p_folder == null)
                l_folder.m_folderPath = "Box";
            foreach (GenericMessageItem l_item in p_items)
            {
                CreateParams l_params = new CreateParams();
                l_params.objGenericMsgItem = l_item;
                l_params.DestinationFolderPath = m_strDir;
                l_params.TempStorageFolderPath = m_strDir;
                l_params.DestinationFileNameWithoutExtension = p_strFileName;
                // Each item must be accepted. An AddItem that returns false fails the test here.
                Assert.True(l_writer.AddItem(l_folder, l_params));
            }
            // The file is read only after Release. Assert.Single then needs exactly one file
            // matching the pattern anywhere under the folder.
            l_writer.Release();
            return File.ReadAllLines(Assert.Single(Directory.GetFiles(m_strDir, p_strPattern, SearchOption.AllDirectories)));
        }

        private string[] ExportContacts(List<ContactItem> p_contacts)
        {
            // The cast to GenericMessageItem lets contacts go through the same Export as mails and
            // lists.
            return Export(p_contacts.ConvertAll(c => (GenericMessageItem)c), "*_Contacts.csv");
        }

        [Fact]
        public void CsvWriter_WritesMailFromItsEmlFile()
        {
            // The writer reads sender, recipients and date from the EML file that the mail points
            // to. Only the subject and id are set on the object.
            string l_strEml = Path.Combine(m_strDir, "m.eml");
            File.WriteAllText(l_strEml, "From: Alice <alice@example.com>\r\nTo: bob@example.com, carol@example.com\r\nSubject: Budget, Q3\r\n" +
                "Date: Tue, 02 Jan 2024 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\nHello\r\n");
            Mail l_mail = new Mail();
            l_mail.m_objIPMClassType = IPMClassType.EMAIL;
            l_mail.m_strEMLFilePath = l_strEml;
            l_mail.Subject = "Budget, Q3";
            l_mail.m_objMailID = new MailID("R", "M", "F", "1");
            string[] l_lines = Export(new GenericMessageItem[] { l_mail }, "*_Mails.csv");

            // Every line ends with a comma after its last column, header included.
            Assert.Equal("Subject,From,To,Cc,Bcc,Sent On,Received,Importance,Size (KB),Attachments,", l_lines[0]);
            // Values containing a comma are quoted, and the sender is written as its address
            // without the display name.
            Assert.StartsWith("\"Budget, Q3\",alice@example.com,\"bob@example.com, carol@example.com\",", l_lines[1]);
        }

        /// <summary>A mail's attachment is saved where its Attachments column says: in a folder named as the mail's file, here by a naming convention other than the subject.</summary>
        [Fact]
        public void CsvWriter_SavesAttachmentWhereItsColumnNamesIt()
        {
            // A multipart mail with a text body and one text attachment named a.txt.
            string l_strEml = Path.Combine(m_strDir, "m.eml");
            File.WriteAllText(l_strEml, "From: alice@example.com\r\nSubject: Report\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"B\"\r\n\r\n"
                + "--B\r\nContent-Type: text/plain\r\n\r\nSee file.\r\n--B\r\nContent-Type: text/plain; name=\"a.txt\"\r\nContent-Disposition: attachment; filename=\"a.txt\"\r\n\r\nData\r\n--B--\r\n");
            Mail l_mail = new Mail();
            l_mail.m_objIPMClassType = IPMClassType.EMAIL;
            l_mail.m_strEMLFilePath = l_strEml;
            l_mail.Subject = "Report";
            l_mail.m_objMailID = new MailID("R", "M", "F", "1");

            // DestinationFileNameWithoutExtension gives the name of the attachment folder, and the
            // CSV cell holds the path into it.
            Assert.Contains("\\2024-01-02_Report\\a.txt", string.Join("\n", Export(new GenericMessageItem[] { l_mail }, "*_Mails.csv", null, "2024-01-02_Report")));
            Assert.True(File.Exists(Path.Combine(m_strDir, "2024-01-02_Report", "a.txt")));
        }

        /// <summary>An appointment is written to its folder's calendar CSV, under the calendar columns.</summary>
        [Fact]
        public void CsvWriter_WritesAnAppointment()
        {
            AppointmentItem l_appointment = new AppointmentItem();
            l_appointment.m_objIPMClassType = IPMClassType.APPOINTMENT;
            l_appointment.Subject = "Budget review";
            l_appointment.Location = "Room 1";
            l_appointment.Appointment_ID = new AppointmentID("R", "M", "F", "1");
            string[] l_lines = Export(new GenericMessageItem[] { l_appointment }, "*_Calendars.csv");

            // One header line and one row: the appointment is the calendar file's only entry.
            Assert.Equal(2, l_lines.Length);
            Assert.Equal("Subject,Location,Start,End,Organizer,Attendees,Show Time As,Importance,Recurrence,Description,", l_lines[0]);
            Assert.StartsWith("Budget review,Room 1,", l_lines[1]);
        }

        /// <summary>A distribution list is written to its folder's group CSV, a row for each member.</summary>
        [Fact]
        public void CsvWriter_WritesADistributionListToItsGroupFile()
        {
            // A list with a single member, so the group file holds a header and exactly one row.
            DistListItem l_list = new DistListItem();
            l_list.m_objIPMClassType = IPMClassType.DISTRIBUTIONLIST;
            l_list.DLName = "Team";
            DistListEntry l_member = new DistListEntry();
            l_member.Name = "Anna";
            l_member.EmailID = "anna@example.com";
            l_list.Members = new System.Collections.ArrayList { l_member };
            Assert.Equal(new[] { "Group Name,Contact Name,E-mail,", "Team,Anna,anna@example.com," },
                Export(new GenericMessageItem[] { l_list }, "*_Groups.csv"));
        }

        [Fact]
        public void CsvWriter_WritesContactsThatTheVcardReaderRead()
        {
            bool l_scanned;
            // Both cards from one scan go into one contacts file: a header plus a row for each
            // card.
            string[] l_lines = ExportContacts(Scan(Card21 + Card30, out l_scanned, new List<object>()));

            Assert.Equal(3, l_lines.Length);
            Assert.StartsWith("Full Name,First Name,Last Name,Company,", l_lines[0]);
            Assert.Contains("Jürgen,Müller,", l_lines[1]);
            Assert.Contains("jm@example.de", l_lines[1]);
            // The note's line break is written as a space, so the cell stays on one line.
            Assert.Contains(",First line second line,", l_lines[1]);
            // The comma in "Acme, Inc." makes the writer quote the company cell.
            Assert.StartsWith("Anna Smith,Anna,Smith,\"Acme, Inc.\",", l_lines[2]);
            Assert.Contains("+1 555 0100", l_lines[2]);
        }

        /// <summary>A card with four addresses has its first one in the CSV's E-mail column (Email1), not its fourth.</summary>
        [Fact]
        public void CsvWriter_CardWithFourEmails_WritesTheFirstAsItsEmail()
        {
            bool l_scanned;
            string[] l_lines = ExportContacts(Scan("BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Four Mails\r\nEMAIL:a@x.com\r\nEMAIL:b@x.com\r\n"
                + "EMAIL:c@x.com\r\nEMAIL:d@x.com\r\nEND:VCARD\r\n", out l_scanned, new List<object>()));
            Assert.StartsWith("Four Mails,,,,,a@x.com,", l_lines[1]);
        }

        [Fact]
        public void CsvWriter_WritesIntoTheVcardReadersFolder_UnderTheDestination()
        {
            bool l_scanned;
            List<object> l_reported = new List<object>();
            // l_reported[1] is the Folder the reader reported, used below as the export folder
            // instead of "Box".
            List<ContactItem> l_contacts = Scan(Card30, out l_scanned, l_reported);
            string[] l_lines = Export(l_contacts.ConvertAll(c => (GenericMessageItem)c), "*_Contacts.csv", (Folder)l_reported[1]);
            Assert.StartsWith("Anna Smith,", l_lines[1]);
        }

        [Fact]
        public void CsvWriter_QuotesCommasQuotesAndNewlines()
        {
            // Three quoting cases: quotes only, a line break, and a comma plus quotes.
            ContactItem l_contact = new ContactItem();
            l_contact.m_objIPMClassType = IPMClassType.CONTACT;
            l_contact.FullName = "Say \"hi\"";
            l_contact.FirstName = "Line\r\nbreak";
            l_contact.LastName = "Doe, \"JD\"";
            string l_strRow = ExportContacts(new List<ContactItem> { l_contact })[1];
            // Quotes are doubled, but the cell is wrapped in quotes only when it holds a comma.
            // The line break becomes a space.
            Assert.StartsWith("Say \"\"hi\"\",Line break,\"Doe, \"\"JD\"\"\",", l_strRow);
        }

        /// <summary>A messenger record, exported under the columns its caller gives for its type.</summary>
        public class ChatLine : GenericEntity
        {
            /// <summary>
            /// Public properties named in the caller's header map become columns in this order.
            /// </summary>
            public string Sender { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// A chat, call or text record is written under the caller's headers for its type, and
        /// reported as exported.
        /// </summary>
        [Fact]
        public void CsvWriter_WritesAGenericRecordUnderTheCallersHeaders()
        {
            CSVParams l_header = new CSVParams();
            l_header.properties = new Dictionary<string, string> { { "Sender", "From" }, { "Text", "Message" } };
            // Headers are keyed by the item type's full name, and each maps a property name to its
            // column title.
            IWriter l_writer = LoadCsvWriter("CSVWriterFactory", new Dictionary<string, CSVParams> { { typeof(ChatLine).FullName, l_header } });
            ItemInfo l_failed = null;
            l_writer.OnExportFailure += p_info => l_failed = p_info;
            CreateParams l_params = new CreateParams();
            // A generic record goes in objGenericItem, not objGenericMsgItem, and no destination
            // path is set, so the file is searched for anywhere under the folder.
            l_params.objGenericItem = new ChatLine { Sender = "Ann", Text = "Hi, Bob" };
            l_params.TempStorageFolderPath = m_strDir;

            Assert.True(l_writer.AddItem(new Folder(), l_params));
            Assert.Null(l_failed);
            l_writer.Release();
            // Only the mapped properties are written, under their titles, and the comma in "Hi,
            // Bob" gets the cell quoted.
            Assert.Equal(new[] { "From,Message,", "Ann,\"Hi, Bob\"," },
                File.ReadAllLines(Assert.Single(Directory.GetFiles(m_strDir, "*.csv", SearchOption.AllDirectories))));
        }

        /// <summary>
        /// A row that cannot be written, here because another program holds the CSV open, is
        /// reported as a failure, not as exported.
        /// </summary>
        [Fact]
        public void CsvWriter_RowThatCannotBeWritten_ReportsFailure()
        {
            IWriter l_writer = LoadCsvWriter("CSVWriterFactory");
            ItemInfo l_failed = null;
            l_writer.OnExportFailure += p_info => l_failed = p_info;
            Folder l_folder = new Folder();
            l_folder.m_folderPath = "Box";
            ContactItem l_contact = new ContactItem();
            l_contact.m_objIPMClassType = IPMClassType.CONTACT;
            l_contact.FullName = "Anna Smith";
            CreateParams l_params = new CreateParams();
            l_params.objGenericMsgItem = l_contact;
            l_params.DestinationFolderPath = m_strDir;
            l_params.TempStorageFolderPath = m_strDir;
            // The first row creates the contacts file and succeeds.
            Assert.True(l_writer.AddItem(l_folder, l_params));
            Assert.Null(l_failed);

            string l_strFile = Assert.Single(Directory.GetFiles(m_strDir, "*_Contacts.csv", SearchOption.AllDirectories));
            // FileShare.None keeps any other open of the file from succeeding while this stream is
            // alive.
            using (new FileStream(l_strFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // With the file locked, AddItem returns false and raises OnExportFailure.
                Assert.False(l_writer.AddItem(l_folder, l_params));
            }
            Assert.NotNull(l_failed);
            // The failed row adds nothing, so the file still holds only the header and the first
            // row.
            Assert.Equal(2, File.ReadAllLines(l_strFile).Length);
        }

        [Fact]
        public void CsvWriter_UnknownFactoryClass_GivesNoWriter()
        {
            // An unknown factory class name yields null from LoadCsvWriter, not an exception.
            Assert.Null(LoadCsvWriter("NoSuchFactory"));
        }
    }
}
