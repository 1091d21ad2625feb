using System;
using System.IO;
using System.Linq;
using System.Text;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessaging.ReaderManager;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A mail read by a reader made by the reader manager is written by a writer loaded through
    /// WriterManager, as an export does.
    /// </summary>
    public class ReaderToWriterTests
    {
        [Fact]
        public void EmlReadThroughTheManager_IsWrittenByTheMboxWriter()
        {
            string l_text = Encoding.UTF8.GetString(WriteMbox(Encoding.ASCII.GetBytes("From: ann@example.com\r\nTo: bob@example.com\r\nSubject: Carried over\r\n" +
                "Date: Tue, 02 Jan 2024 10:00:00 +0000\r\nContent-Type: text/plain\r\n\r\nBody to keep\r\n"), false));
            Assert.Contains("Subject: Carried over", l_text);
            Assert.Contains("Body to keep", l_text);
        }

        /// <summary>
        /// A body and a subject in ISO-8859-1 (raw 8-bit bytes) keep their accented letters in the MBOX:
        /// the writer takes the mail's MIME as text, which held their 8-bit Latin-1 bytes read as UTF-8
        /// (each lost as U+FFFD).
        /// </summary>
        [Fact]
        public void Latin1BodyAndSubject_KeepTheirLettersInTheMbox()
        {
            byte[] l_mbox = WriteMbox(Encoding.GetEncoding("iso-8859-1").GetBytes("From: ann@example.com\r\nSubject: Caf\u00e9\r\n" +
                "Date: Tue, 02 Jan 2024 10:00:00 +0000\r\nContent-Type: text/plain; charset=iso-8859-1\r\nContent-Transfer-Encoding: 8bit\r\n\r\nFr\u00e9d\u00e9ric\r\n"), true);
            MimeKit.MimeMessage l_message = new MimeKit.MimeParser(new MemoryStream(l_mbox), MimeKit.MimeFormat.Mbox).ParseMessage();
            Assert.Contains("Fr\u00e9d\u00e9ric", l_message.TextBody);
            Assert.Equal("Caf\u00e9", l_message.Subject);
        }

        /// <summary>
        /// A mail with a plain and an HTML body has the "From " lines of each shifted: only the HTML one was,
        /// so a plain line starting with "From " began a second mail in the MBOX.
        /// </summary>
        [Fact]
        public void AlternativeBodies_FromLinesOfBothAreShifted()
        {
            string l_text = Encoding.UTF8.GetString(WriteMbox(Encoding.ASCII.GetBytes("From: ann@example.com\r\nSubject: Alt\r\nDate: Tue, 02 Jan 2024 10:00:00 +0000\r\n" +
                "Content-Type: multipart/alternative; boundary=\"b\"\r\n\r\n--b\r\nContent-Type: text/plain\r\n\r\nHi\r\nFrom here on\r\n" +
                "--b\r\nContent-Type: text/html\r\n\r\n<p>Hi</p>\r\n--b--\r\n"), true));
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(l_text, "^From ", System.Text.RegularExpressions.RegexOptions.Multiline));
        }

        /// <summary>
        /// A mail without a sender opens with "From ???@???.com", the address the writer makes for it; the
        /// separator line took the empty address, leaving "From  Tue ...".
        /// </summary>
        [Fact]
        public void MailWithoutSender_SeparatorNamesTheStandInAddress()
        {
            Assert.StartsWith("From ???@???.com ", Encoding.UTF8.GetString(WriteMbox(Encoding.ASCII.GetBytes(
                "To: bob@example.com\r\nSubject: No sender\r\nDate: Tue, 02 Jan 2024 10:00:00 +0000\r\nContent-Type: text/plain\r\n\r\nBody\r\n"), true)));
        }

        /// <summary>
        /// A mail of LF lines (as an .mbox on Linux gives them) is followed by one empty line: the writer strips
        /// the CRLF that ends the library's MIME before adding its own, and took LF lines, so two followed it
        /// and the mail read back from the MBOX grew an empty line.
        /// </summary>
        [Fact]
        public void LfMail_IsFollowedByOneEmptyLine()
        {
            Assert.EndsWith("\r\n\r\nBody\r\n\r\n", Encoding.UTF8.GetString(WriteMbox(Encoding.ASCII.GetBytes("From: ann@example.com\nSubject: Lf\n" +
                "Date: Tue, 02 Jan 2024 10:00:00 +0000\nContent-Type: text/plain\n\nBody\n"), true)));
        }

        /// <summary>
        /// An inline image of the HTML body stays one part: the writer attached it again beside the one
        /// that the mail keeps among its related items, so it showed twice when added back.
        /// </summary>
        [Fact]
        public void InlineImage_IsWrittenOnce()
        {
            byte[] l_mbox = WriteMbox(Encoding.ASCII.GetBytes("From: ann@example.com\r\nSubject: Pic\r\nDate: Tue, 02 Jan 2024 10:00:00 +0000\r\n" +
                "Content-Type: multipart/related; boundary=\"r\"\r\n\r\n--r\r\nContent-Type: text/html\r\n\r\n<img src=\"cid:i1\">\r\n--r\r\n" +
                "Content-Type: image/png; name=\"pic.png\"\r\nContent-ID: <i1>\r\nContent-Transfer-Encoding: base64\r\n\r\nYWJj\r\n--r--\r\n"), true);
            Assert.Single(new MimeKit.MimeParser(new MemoryStream(l_mbox), MimeKit.MimeFormat.Mbox).ParseMessage().BodyParts, p => p.ContentType.Name == "pic.png");
        }

        /// <summary>
        /// An attached mail keeps its name: the readers name it with its extension (".eml"), to which the
        /// writer added the extension again ("Inner.eml.eml").
        /// </summary>
        [Fact]
        public void AttachedMail_KeepsItsName()
        {
            byte[] l_mbox = WriteMbox(Encoding.ASCII.GetBytes("From: ann@example.com\r\nSubject: Fwd\r\nDate: Tue, 02 Jan 2024 10:00:00 +0000\r\n" +
                "Content-Type: multipart/mixed; boundary=\"m\"\r\n\r\n--m\r\nContent-Type: text/plain\r\n\r\nSee it\r\n--m\r\nContent-Type: message/rfc822\r\n\r\n" +
                "From: cy@example.com\r\nSubject: Inner\r\nContent-Type: text/plain\r\n\r\nInner body\r\n--m--\r\n"), true);
            Assert.Equal("Inner.eml", Assert.Single(new MimeKit.MimeParser(new MemoryStream(l_mbox), MimeKit.MimeFormat.Mbox).ParseMessage().BodyParts.OfType<MimeKit.MessagePart>()).ContentDisposition.FileName);
        }

        /// <summary>
        /// Reads the mail p_eml through the reader manager and writes it with the MBOX writer loaded
        /// through WriterManager, as an export does (with p_asRead, carrying its file as a mail read
        /// again by its id does); returns the bytes of the .mbox written.
        /// </summary>
        private static byte[] WriteMbox(byte[] p_eml, bool p_asRead)
        {
            string l_dir = Path.Combine(Path.GetTempPath(), "rw_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_dir);
            string l_eml = Path.Combine(l_dir, "in.eml");
            File.WriteAllBytes(l_eml, p_eml);
            ReaderManager l_manager = new ReaderManager();
            Folder l_folder = null;
            Mail l_mail = null;
            l_manager.eGetFolder += o => l_folder = (Folder)o;
            l_manager.eGetMail += o => l_mail = (Mail)o;
            Assert.True(l_manager.CreateReader(l_eml, l_dir).Scan(new ScanParams()));
            if (p_asRead)
                l_mail.m_strEMLFilePath = l_eml;

            string l_out = Path.Combine(l_dir, "out");
            Directory.CreateDirectory(l_out);
            CreateWriterParams l_writerParams = new CreateWriterParams { objMode = TORTEZA.Writer.SysWriterCommon.Mode.CREATE, p_strPath = l_out };
            IWriter l_writer = (IWriter)new TORTEZA.WriterManager.WriterManager().GetWriter(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TORTEZA.MboxWriter.dll"), "MboxWriterFactory", new object[] { l_writerParams });
            CreateParams l_params = new CreateParams { objGenericMsgItem = l_mail, DestinationFolderPath = l_out, ShortFolderPath = l_out, ExportIntoSingleMBOX = true };
            Assert.True(l_writer.AddItem(l_folder, l_params));
            l_writer.Release();
            return File.ReadAllBytes(Assert.Single(Directory.GetFiles(l_out, "*.mbox")));
        }
    }
}
