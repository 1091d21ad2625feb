/*
 * Tests the contact writers by loading each one the way the program does: Load passes a DLL path,
 * a factory name and a CreateWriterParams (folder and FileFormat) to WriterManager. Contact()
 * supplies a sample contact, Params wraps an item for AddItem, and the test then reads the written
 * file back and compares exact text. Failures are seen through AddItem's false return and the
 * OnExportFailure event, and renames through onExportFileNameChanged. Each test starts in its own
 * folder from NewFolder, so file numbering such as "(1)" depends only on writes made within that
 * test.
 */
using System;
using System.IO;
using System.Linq;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The contact export writers (036 Google CSV, 042 Yahoo CSV, 047 vCard), each loaded by DLL
    /// path and factory name through WriterManager as the program does.
    /// </summary>
    public class ContactWritersTests
    {
        private static string NewFolder()
        {
            // Returns only a path; the folder is not created here. A test that needs it to exist
            // first calls Directory.CreateDirectory itself.
            return Path.Combine(Path.GetTempPath(), "cw_" + Guid.NewGuid().ToString("N"));
        }

        private static IWriter Load(string p_strDll, string p_strFactory, string p_strFolder, int p_iFormat = 0)
        {
            CreateWriterParams l_objParams = new CreateWriterParams();
            l_objParams.p_strPath = p_strFolder;
            // Zero suits the CSV writers. For the vCard writer the tests expect 2, 3 and 4 to give
            // VERSION:2.1, 3.0 and 4.0.
            l_objParams.FileFormat = p_iFormat;
            // The DLL is resolved against the test's base directory. GetWriter returns an object,
            // so it is checked for null before the cast; otherwise a missing DLL or factory would
            // only fail later at AddItem.
            object l_objWriter = new TORTEZA.WriterManager.WriterManager().GetWriter(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p_strDll), p_strFactory, new object[] { l_objParams });
            Assert.NotNull(l_objWriter);
            return (IWriter)l_objWriter;
        }

        /// <summary>
        /// Each call builds a new instance, so a test can change fields without affecting the
        /// contacts used elsewhere.
        /// </summary>
        private static ContactItem Contact()
        {
            ContactItem l_objContact = new ContactItem();
            l_objContact.FirstName = "John";
            l_objContact.LastName = "Smith";
            l_objContact.FullName = "John Smith";
            l_objContact.Email1Address = "john@example.com";
            l_objContact.Email2Address = "js@work.example";
            l_objContact.HomeTelephoneNumber = "+1 555 0100";
            l_objContact.MobileTelephoneNumber = "+1 555 0199";
            l_objContact.HomeAddressStreet = "1 Main St";
            l_objContact.HomeAddressCity = "Springfield";
            l_objContact.HomeAddressPostalCode = "62701";
            return l_objContact;
        }

        private static CreateParams Params(GenericMessageItem p_objItem, string p_strFolder)
        {
            CreateParams l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = p_objItem;
            l_objParams.DestinationFolderPath = p_strFolder;
            return l_objParams;
        }

        [Fact]
        public void GoogleCSV_WritesContactRows_QuotesFields_NumbersSecondFile()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.GoogleCSV.dll", "GoogleCSVWriterFactory", l_strFolder);
            ContactItem l_objTricky = Contact();
            // A comma and embedded quotes in the name, plus a CRLF in the notes, exercise the CSV
            // quoting rules.
            l_objTricky.FullName = "Smith, \"JJ\"";
            l_objTricky.Notes = "line1\r\nline2";
            Assert.True(l_objWriter.AddItem(null, Params(Contact(), l_strFolder)));
            Assert.True(l_objWriter.AddItem(null, Params(l_objTricky, l_strFolder)));
            string l_strText = File.ReadAllText(Path.Combine(l_strFolder, "GoogleContacts.csv"));
            Assert.StartsWith("Name,Given Name,Additional Name,Family Name,", l_strText);
            // The leading CRLF makes sure this is a whole record after the header. Each value is
            // preceded by its type label column, such as Home, Work or Mobile.
            Assert.Contains("\r\nJohn Smith,John,,Smith,,,,,,Home,john@example.com,Work,js@work.example,,,Home,+1 555 0100,,,Mobile,+1 555 0199,,,Home,,1 Main St,Springfield,,,62701,", l_strText);
            // A quoted field doubles its inner quotes, so Smith, "JJ" becomes "Smith, ""JJ""". The
            // notes keep their CRLF inside quotes.
            Assert.Contains("\r\n\"Smith, \"\"JJ\"\"\",John,,Smith,,,,,\"line1\r\nline2\",", l_strText);

            // A fresh writer finds GoogleContacts.csv already taken, so it writes
            // GoogleContacts(1).csv. Header plus one row gives 2 lines.
            Assert.True(Load("TORTEZA.GoogleCSV.dll", "GoogleCSVWriterFactory", l_strFolder).AddItem(null, Params(Contact(), l_strFolder)));
            Assert.Equal(2, File.ReadAllLines(Path.Combine(l_strFolder, "GoogleContacts(1).csv")).Length);
        }

        [Fact]
        public void GoogleCSV_NonContact_FailsWithoutFile()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.GoogleCSV.dll", "GoogleCSVWriterFactory", l_strFolder);
            ItemInfo l_objFailed = null;
            l_objWriter.OnExportFailure += p_objInfo => l_objFailed = p_objInfo;
            Assert.False(l_objWriter.AddItem(null, Params(new NoteItem(), l_strFolder)));
            Assert.NotNull(l_objFailed);
            // The file is expected only after a contact is accepted, not when the writer loads.
            Assert.False(File.Exists(Path.Combine(l_strFolder, "GoogleContacts.csv")));
        }

        [Fact]
        public void YahooCSV_WritesHeaderAndRow_CommasInNamesBecomeSlashes()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.YahooCSVWriter.dll", "YahooCSVWriterFactory", l_strFolder);
            ContactItem l_objContact = Contact();
            // The writer is expected to turn each comma in a value into a slash, so "Smith, Jr"
            // becomes "Smith/ Jr".
            l_objContact.LastName = "Smith, Jr";
            l_objContact.EmailList = new System.Collections.ArrayList { "john@example.com", "js@work.example" };
            l_objContact.HomeAddress = "1 Main St, Springfield";
            Assert.False(l_objWriter.AddItem(null, Params(new NoteItem(), l_strFolder)));
            Assert.True(l_objWriter.AddItem(null, Params(l_objContact, l_strFolder)));
            // The writer joins folder and name with a backslash, as on Windows.
            string[] l_arrLines = File.ReadAllLines(l_strFolder + "\\YahooContacts.csv");
            Assert.Equal(2, l_arrLines.Length);
            Assert.StartsWith("Version,Title,First Name,Middle Name,Last Name,", l_arrLines[0]);
            // The contact has no version: its Version column stays empty and the first name is the third column.
            Assert.StartsWith(",,\"John\",,\"Smith/ Jr\",,\"John Smith\",", l_arrLines[1]);
            Assert.Contains("\"+1 555 0100\"", l_arrLines[1]);
            Assert.Contains("\"+1 555 0199\"", l_arrLines[1]);
            // EmailList entries are joined with "; " and end with a trailing ";".
            Assert.Contains(",\"john@example.com; js@work.example;\",,,\"1 Main St/ Springfield\",", l_arrLines[1]);
        }

        [Fact]
        public void YahooCSV_IntoAnExistingFolder_WritesTheRow()
        {
            string l_strFolder = NewFolder();
            // Checks that a folder which already exists does not stop the writer from creating its
            // file.
            Directory.CreateDirectory(l_strFolder);
            Assert.True(Load("TORTEZA.YahooCSVWriter.dll", "YahooCSVWriterFactory", l_strFolder).AddItem(null, Params(Contact(), l_strFolder)));
            Assert.Equal(2, File.ReadAllLines(l_strFolder + "\\YahooContacts.csv").Length);
        }

        /// <summary>
        /// A row that cannot be written, here because the destination folder went away after the
        /// first contact, is reported as not exported, not as the earlier contact's success.
        /// </summary>
        [Fact]
        public void YahooCSV_RowThatCannotBeWritten_AfterAnEarlierContact_ReportsFailure()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.YahooCSVWriter.dll", "YahooCSVWriterFactory", l_strFolder);
            Assert.True(l_objWriter.AddItem(null, Params(Contact(), l_strFolder)));
            // Removing the folder makes the next row's write fail. The false result shows AddItem
            // reports this row's outcome.
            Directory.Delete(l_strFolder, true);
            Assert.False(l_objWriter.AddItem(null, Params(Contact(), l_strFolder)));
        }

        [Fact]
        public void Vcard_WritesOneFilePerContact_SameNameGetsNumbered()
        {
            string l_strFolder = NewFolder();
            // Format 3 gives vCard 3.0 output, one file per contact named by FullName.
            IWriter l_objWriter = Load("TORTEZA.VcardWriter.dll", "VcardWriterFactory", l_strFolder, 3);
            ExportFileInfo l_objRenamed = null;
            l_objWriter.onExportFileNameChanged += p_objInfo => l_objRenamed = p_objInfo;
            Assert.True(l_objWriter.AddItem(null, Params(Contact(), l_strFolder)));
            // The first card takes its own name, so no rename is reported.
            Assert.Null(l_objRenamed);
            Assert.True(l_objWriter.AddItem(null, Params(Contact(), l_strFolder)));
            // The second card of the same name becomes "John Smith(1).vcf", and the event carries
            // the full path.
            Assert.Equal(Path.Combine(l_strFolder, "John Smith(1).vcf"), l_objRenamed.ChangedFileName);
            // The N field is Family;Given followed by empty parts, the first email carries PREF,
            // and every line ends in CRLF.
            Assert.Equal("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Smith;John;;;\r\nFN:John Smith\r\n"
                + "EMAIL;TYPE=INTERNET,PREF:john@example.com\r\nEMAIL;TYPE=INTERNET:js@work.example\r\n"
                + "TEL;TYPE=HOME,VOICE:+1 555 0100\r\nTEL;TYPE=CELL,VOICE:+1 555 0199\r\n"
                + "ADR;TYPE=HOME:;;1 Main St;Springfield;;62701;\r\nEND:VCARD\r\n",
                File.ReadAllText(Path.Combine(l_strFolder, "John Smith.vcf")));
        }

        [Fact]
        public void Vcard_VersionsEscapeFoldAndEncodeAsEachRequires()
        {
            string l_strFolder = NewFolder();
            ContactItem l_objContact = Contact();
            l_objContact.CompanyName = "Acme; Inc, Ltd";
            // The é tests UTF-8 handling, the newline tests escaping, and the 100 x's force a line
            // past the length limit.
            l_objContact.Notes = "Caf\u00e9 note\n" + new string('x', 100);
            CreateParams l_objParams = Params(l_objContact, l_strFolder);
            // All cards go into one Contacts.vcf instead of one file per contact.
            l_objParams.ExportInToSingleVcard = true;

            Assert.True(Load("TORTEZA.VcardWriter.dll", "VcardWriterFactory", l_strFolder, 3).AddItem(null, l_objParams));
            string l_strV3 = File.ReadAllText(Path.Combine(l_strFolder, "Contacts.vcf"));
            Assert.Contains("\r\nORG:Acme\\; Inc\\, Ltd\r\n", l_strV3);
            // Every physical line must fit in 75 UTF-8 bytes, so the long note has to be folded.
            Assert.True(l_strV3.Split(new[] { "\r\n" }, StringSplitOptions.None).All(l => System.Text.Encoding.UTF8.GetByteCount(l) <= 75));
            // Removing CRLF plus a space unfolds the lines; the note's newline should then appear
            // as the two characters \n.
            Assert.Contains("\r\nNOTE:Caf\u00e9 note\\n" + new string('x', 100), l_strV3.Replace("\r\n ", ""));

            IWriter l_objV21 = Load("TORTEZA.VcardWriter.dll", "VcardWriterFactory", l_strFolder, 2);
            Assert.True(l_objV21.AddItem(null, l_objParams));
            Assert.True(l_objV21.AddItem(null, l_objParams));
            // Contacts.vcf already exists from the 3.0 run, so this writer uses "(1)". Both of its
            // AddItem calls append to the same file.
            string l_strV21 = File.ReadAllText(Path.Combine(l_strFolder, "Contacts(1).vcf"));
            // Splitting on the marker gives one more piece than the number of occurrences, so 2
            // cards give 3 pieces.
            Assert.Equal(2, l_strV21.Split(new[] { "BEGIN:VCARD" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("VERSION:2.1\r\nN:Smith;John;;;\r\n", l_strV21);
            // Version 2.1 escapes the semicolon but keeps the comma as it is, unlike 3.0.
            Assert.Contains("\r\nORG:Acme\\; Inc, Ltd\r\n", l_strV21);
            Assert.Contains("\r\nEMAIL;INTERNET;PREF:john@example.com\r\n", l_strV21);
            // Quoted-printable writes é as its UTF-8 bytes =C3=A9 and the newline as =0A.
            Assert.Contains("\r\nNOTE;CHARSET=UTF-8;ENCODING=QUOTED-PRINTABLE:Caf=C3=A9 note=0Axxx", l_strV21);
            // A trailing "=" marks a soft line break inside the long quoted-printable value.
            Assert.Contains("=\r\nxxx", l_strV21);

            Assert.True(Load("TORTEZA.VcardWriter.dll", "VcardWriterFactory", l_strFolder, 4).AddItem(null, l_objParams));
            // Contacts.vcf and Contacts(1).vcf are taken, so version 4.0 writes Contacts(2).vcf.
            string l_strV4 = File.ReadAllText(Path.Combine(l_strFolder, "Contacts(2).vcf"));
            Assert.Contains("VERSION:4.0\r\n", l_strV4);
            Assert.Contains("\r\nEMAIL;PREF=1:john@example.com\r\n", l_strV4);
            // Version 4.0 writes the number as a tel URI, with its spaces turned into hyphens: "+1
            // 555 0100" becomes "tel:+1-555-0100".
            Assert.Contains("\r\nTEL;TYPE=home,voice;VALUE=uri:tel:+1-555-0100\r\n", l_strV4);
        }

        /// <summary>
        /// The HTML writer's contact page escapes markup in the subject and values once, and writes
        /// the rest of a value (quotes) as it is.
        /// </summary>
        [Fact]
        public void Html_ContactPage_EscapesMarkupInValues()
        {
            string l_strFolder = NewFolder();
            Directory.CreateDirectory(l_strFolder);
            ContactItem l_objContact = Contact();
            l_objContact.Subject = "<b>John</b>";
            l_objContact.CompanyName = "O'Brien & \"Sons\" <Ltd>";
            CreateParams l_objParams = Params(l_objContact, l_strFolder);
            l_objParams.TempStorageFolderPath = l_strFolder;
            l_objParams.DestinationFileNameWithoutExtension = "contact";
            // The HTML writer is loaded from an executable through the same WriterManager path.
            // Its output file name comes from DestinationFileNameWithoutExtension.
            Assert.True(Load("HtmlWriter2.exe", "HTMLWriter2Factory", l_strFolder).AddItem(null, l_objParams));
            string l_strHtml = File.ReadAllText(l_strFolder + "\\contact.html");
            Assert.Contains("<h1 align ='center'>&lt;b&gt;John&lt;/b&gt;</h1>", l_strHtml);
            // The ampersand is encoded exactly once, while the quotes and the apostrophe stay
            // literal.
            Assert.Contains(">O'Brien &amp; \"Sons\" &lt;Ltd&gt;<", l_strHtml);
        }

        [Fact]
        public void Vcard_NonContact_RaisesFailure()
        {
            string l_strFolder = NewFolder();
            IWriter l_objWriter = Load("TORTEZA.VcardWriter.dll", "VcardWriterFactory", l_strFolder, 3);
            ItemInfo l_objFailed = null;
            l_objWriter.OnExportFailure += p_objInfo => l_objFailed = p_objInfo;
            // An appointment is rejected the same way a note is, and the failure info carries this
            // exact message.
            Assert.False(l_objWriter.AddItem(null, Params(new AppointmentItem(), l_strFolder)));
            Assert.Equal("Item is not a contact", l_objFailed.ErrorMsg);
        }
    }
}
