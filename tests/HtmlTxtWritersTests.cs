/*
 * Runs the HTML export writer and the mail conversion helpers end to end in temporary folders.
 * Each test writes a small MIME text into a new folder and parses it with MailManipulator into a
 * Mail. That Mail then goes, through CreateParams, to a writer loaded from HtmlWriter2.exe or to
 * the EML and MSG converters, and the asserts read the files these produce. The writer reports
 * each item through its success and failure events, which the tests capture. The console start is
 * driven by calling the private static Main directly, and one test edits an MSG's property stream
 * so that its two times differ.
 */
using System;
using System.IO;
using System.Reflection;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The HTML export writer (020), loaded through WriterManager as the program does, its console
    /// start, and the mail-to-file conversions of 030 that the writers use for embedded mails.
    /// The writers build Windows paths ("folder\name.html"); the tests look the files up the same way.
    /// </summary>
    public class HtmlTxtWritersTests
    {
        /// <summary>
        /// A two-part multipart/mixed mail with a plain body and one text attachment named
        /// notes.txt, so parsing yields exactly one attachment. Other tests build variants of it by
        /// string replacement.
        /// </summary>
        private const string EML = "From: Alice Example <alice@example.com>\r\nTo: Bob <bob@example.com>\r\nSubject: Quarterly report\r\n"
            + "Date: Mon, 2 Mar 2026 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n"
            + "--b1\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nNumbers attached.\r\n"
            + "--b1\r\nContent-Type: text/plain; name=\"notes.txt\"\r\nContent-Disposition: attachment; filename=\"notes.txt\"\r\n\r\nattachment body\r\n--b1--\r\n";

        private static string NewFolder()
        {
            // A GUID without hyphens gives each test its own folder, so parallel runs and leftover
            // files never share paths.
            string l_strFolder = Path.Combine(Path.GetTempPath(), "hw_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strFolder);
            return l_strFolder;
        }

        /// <summary>
        /// Writes the text as mail.eml in the folder and parses it. The assert fails the test at
        /// parse time, which keeps later failures about the writer itself. The Mail is read back
        /// from the manipulator's field after the mapping.
        /// </summary>
        private static Mail ReadMail(string p_strFolder, string p_strText = EML)
        {
            string l_strEml = Path.Combine(p_strFolder, "mail.eml");
            File.WriteAllText(l_strEml, p_strText);
            MailManipulator l_objManipulator = new MailManipulator();
            Assert.True(l_objManipulator.MailHeaderPropertiesMapping(l_strEml, null, p_strFolder, null));
            return l_objManipulator.m_objMail;
        }

        private static IWriter LoadHtmlWriter(string p_strFolder)
        {
            CreateWriterParams l_objParams = new CreateWriterParams();
            l_objParams.p_strPath = p_strFolder;
            // WriterManager gets the executable's path beside the test assembly and a factory
            // name. A null result means no writer was made, which is caught here before the cast.
            object l_objWriter = new TORTEZA.WriterManager.WriterManager().GetWriter(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HtmlWriter2.exe"), "HTMLWriter2Factory", new object[] { l_objParams });
            Assert.NotNull(l_objWriter);
            return (IWriter)l_objWriter;
        }

        [Fact]
        public void HtmlWriter_WritesMailFieldsAndAttachment_FailsOnUnknownItem()
        {
            string l_strFolder = NewFolder();
            Mail l_objMail = ReadMail(l_strFolder);
            Assert.Single(l_objMail.Attachments);
            IWriter l_objWriter = LoadHtmlWriter(l_strFolder);
            ItemInfo l_objSuccess = null, l_objFailure = null;
            // Each handler keeps the last ItemInfo raised, so after an AddItem the matching field
            // holds that call's report.
            l_objWriter.OnExportSuccess += p => l_objSuccess = p;
            l_objWriter.OnExportFailure += p => l_objFailure = p;

            CreateParams l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = l_objMail;
            l_objParams.DestinationFolderPath = l_strFolder;
            l_objParams.DestinationFileNameWithoutExtension = "report";
            Assert.True(l_objWriter.AddItem(null, l_objParams));
            string l_strHtml = File.ReadAllText(l_strFolder + "\\report.html");
            // The From cell holds only the display name, while the To line keeps the address with
            // its angle brackets HTML-escaped.
            Assert.Contains("<b>From:</b> </td><td>Alice Example</td>", l_strHtml);
            Assert.Contains("Bob &lt;bob@example.com&gt;", l_strHtml);
            Assert.Contains("Quarterly report", l_strHtml);
            Assert.Contains("Numbers attached.", l_strHtml);
            Assert.Contains("notes.txt", l_strHtml);
            Assert.Equal("Quarterly report", l_objSuccess.Subject);

            CreateParams l_objUnknown = new CreateParams();
            // A DocumentItem is not a Mail, so AddItem returns false and the failure event carries
            // the fixed message checked below.
            l_objUnknown.objGenericMsgItem = new DocumentItem();
            l_objUnknown.DestinationFolderPath = l_strFolder;
            l_objUnknown.DestinationFileNameWithoutExtension = "doc";
            Assert.False(l_objWriter.AddItem(null, l_objUnknown));
            Assert.Equal("Fail To Export", l_objFailure.ErrorMsg);
        }

        /// <summary>
        /// An inline image of an exported page is shown from the file the export saves beside the page.
        /// </summary>
        [Fact]
        public void HtmlWriter_InlineImage_PointsAtTheSavedFile()
        {
            string l_strFolder = NewFolder();
            // A multipart/related mail whose HTML part refers by cid: to the image part that
            // carries Content-ID logo1.
            Mail l_objMail = ReadMail(l_strFolder, "From: Alice <alice@example.com>\r\nSubject: Logo\r\nMIME-Version: 1.0\r\n"
                + "Content-Type: multipart/related; boundary=\"r1\"\r\n\r\n--r1\r\nContent-Type: text/html\r\n\r\n<p><img src=\"cid:logo1\"></p>\r\n"
                + "--r1\r\nContent-Type: image/png; name=\"logo.png\"\r\nContent-Disposition: inline; filename=\"logo.png\"\r\nContent-ID: <logo1>\r\n"
                + "Content-Transfer-Encoding: base64\r\n\r\niVBORw0KGgo=\r\n--r1--\r\n");
            string l_strHtml = WritePage(l_strFolder, l_objMail);

            // Parts are saved in a folder named after the page, here "page", and the img src
            // becomes that saved copy's file URI.
            Assert.True(File.Exists(Path.Combine(l_strFolder, "page", "logo.png")));
            Assert.Contains("<img src=\"" + new Uri(Path.Combine(l_strFolder, "page", "logo.png")).AbsoluteUri + "\">", l_strHtml);
        }

        /// <summary>
        /// Has the HTML writer write the mail as page.html in the folder, handed the mail with its
        /// EML copy (mail.eml), as the export hands it, which the page is made from.
        /// </summary>
        private static string WritePage(string p_strFolder, Mail p_objMail)
        {
            // Setting the EML path before AddItem has the writer build the page from that file.
            p_objMail.m_strEMLFilePath = Path.Combine(p_strFolder, "mail.eml");
            CreateParams l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = p_objMail;
            l_objParams.DestinationFolderPath = p_strFolder;
            l_objParams.DestinationFileNameWithoutExtension = "page";
            Assert.True(LoadHtmlWriter(p_strFolder).AddItem(null, l_objParams));
            return File.ReadAllText(p_strFolder + "\\page.html");
        }

        /// <summary>
        /// Two attachments of one name are saved as notes.txt and notes(1).txt; each link of the page
        /// opens its own file and the last is named as saved, with no separator before it.
        /// </summary>
        [Fact]
        public void HtmlWriter_TwoAttachmentsOfOneName_EachLinksItsSavedFile()
        {
            string l_strFolder = NewFolder();
            // Replacing the closing boundary adds a second part with the same file name and a
            // different body, then closes again, giving two attachments both named notes.txt.
            Mail l_objMail = ReadMail(l_strFolder, EML.Replace("--b1--", "--b1\r\nContent-Type: text/plain; name=\"notes.txt\"\r\n"
                + "Content-Disposition: attachment; filename=\"notes.txt\"\r\n\r\nsecond body\r\n--b1--"));
            string l_strHtml = WritePage(l_strFolder, l_objMail);
            Assert.Equal("second body", File.ReadAllText(Path.Combine(l_strFolder, "page", "notes(1).txt")).Trim());
            // Each link ends in its saved file's name after a backslash, so notes(1).txt must be
            // the renamed second copy.
            Assert.Contains("\\notes.txt'><font color='blue'><u>notes.txt</u>", l_strHtml);
            Assert.Contains("\\notes(1).txt'><font color='blue'><u>notes(1).txt</u>", l_strHtml);
        }

        /// <summary>
        /// A mail handed without its EML file has each attachment saved once beside the page.
        /// </summary>
        [Fact]
        public void HtmlWriter_MailWithoutEml_SavesEachAttachmentOnce()
        {
            string l_strFolder = NewFolder();
            Mail l_objMail = ReadMail(l_strFolder);
            // With the EML path cleared the writer works from the parsed Mail alone. The report
            // folder must then hold notes.txt exactly once, with no second save.
            l_objMail.m_strEMLFilePath = null;
            CreateParams l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = l_objMail;
            l_objParams.DestinationFolderPath = l_strFolder;
            l_objParams.DestinationFileNameWithoutExtension = "report";
            Assert.True(LoadHtmlWriter(l_strFolder).AddItem(null, l_objParams));

            Assert.Equal(new[] { "notes.txt" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(l_strFolder, "report")), Path.GetFileName));
        }

        [Fact]
        public void HtmlWriterProgram_WritesHtmlBesideFile_MissingFileWritesNothing()
        {
            string l_strFolder = NewFolder();
            File.WriteAllText(Path.Combine(l_strFolder, "mail.eml"), EML);
            // Main is static and non-public and takes the input paths as its arguments. Calling it
            // in process writes the output beside each input.
            MethodInfo l_objMain = Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HtmlWriter2.exe"))
                .GetType("HTMLWriter2.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            l_objMain.Invoke(null, new object[] { new string[] { Path.Combine(l_strFolder, "mail.eml") } });
            Assert.Contains("Quarterly report", File.ReadAllText(l_strFolder + "\\mail.html"));

            // A missing input raises nothing here and leaves no HTML behind.
            l_objMain.Invoke(null, new object[] { new string[] { Path.Combine(l_strFolder, "none.eml") } });
            Assert.False(File.Exists(l_strFolder + "\\none.html"));

            // An .msg shows its Bcc and is dated by its sending (submit time), not its delivery three days on.
            File.WriteAllText(Path.Combine(l_strFolder, "bcc.eml"), EML.Replace("To: Bob", "Bcc: Eve <eve@example.com>\r\nTo: Bob"));
            // An MSG is built through Aspose from the Bcc variant and then reopened as a compound
            // file with OpenMcdf, so its top-level property stream can be edited in place.
            string l_strMsg = Path.Combine(l_strFolder, "sent.msg");
            using (Aspose.Email.Mapi.MapiMessage l_objMsg = Aspose.Email.Mapi.MapiMessage.FromMailMessage(Aspose.Email.MailMessage.Load(Path.Combine(l_strFolder, "bcc.eml"))))
                l_objMsg.Save(l_strMsg);
            using (OpenMcdf.RootStorage l_objRoot = OpenMcdf.RootStorage.Open(l_strMsg, FileMode.Open))
            using (OpenMcdf.CfbStream l_objProps = l_objRoot.OpenStream("__properties_version1.0"))
            {
                byte[] l_arrProps = new byte[l_objProps.Length];
                l_objProps.Read(l_arrProps, 0, l_arrProps.Length);
                // The stream is scanned as 16-byte records after a 32-byte header, with each
                // record's tag in its first four bytes. For a matching tag, the eight bytes at
                // offset 8 are overwritten with a FILETIME for 5 March 10:00 UTC, three days after
                // the Date header's 2 March.
                for (int i = 32; i < l_arrProps.Length; i += 16)
                    if (BitConverter.ToUInt32(l_arrProps, i) == 0x0E060040)
                    {
                        l_objProps.Position = i + 8;
                        l_objProps.Write(BitConverter.GetBytes(new DateTime(2026, 3, 5, 10, 0, 0, DateTimeKind.Utc).ToFileTimeUtc()), 0, 8);
                    }
            }
            l_objMain.Invoke(null, new object[] { new string[] { l_strMsg } });
            string l_strHtml = File.ReadAllText(l_strFolder + "\\sent.html");
            // The Sent row must still show 2 March 10:00 as DateTime.ToString formats it, not the
            // patched 5 March.
            Assert.Contains("<b>Sent:</b> </td><td>" + new DateTime(2026, 3, 2, 10, 0, 0).ToString() + "<", l_strHtml);
            // Bcc shows only the display name, like From.
            Assert.Contains("<b>Bcc:</b> </td><td>Eve<", l_strHtml);
        }

        [Fact]
        public void ConvertEmailItem_WritesEmlAndMsgWithAttachment_FalseWithoutMail()
        {
            string l_strFolder = NewFolder();
            Mail l_objMail = ReadMail(l_strFolder);
            MailManipulator l_objManipulator = new MailManipulator();
            string l_strEml = Path.Combine(l_strFolder, "copy.eml");
            // Converts the parsed mail back to EML, and loading that file with MimeKit checks that
            // the subject, sender address and body survived.
            Assert.True(l_objManipulator.convertEmailItemToEml(ref l_objMail, l_strEml, l_strFolder));
            MimeKit.MimeMessage l_objMime = MimeKit.MimeMessage.Load(l_strEml);
            Assert.Equal("Quarterly report", l_objMime.Subject);
            Assert.Equal("alice@example.com", ((MimeKit.MailboxAddress)l_objMime.From[0]).Address);
            Assert.Contains("Numbers attached.", l_objMime.TextBody);

            string l_strMsg = Path.Combine(l_strFolder, "copy.msg");
            // The MSG is checked by reading it back through the manipulator's own MSG mapping,
            // which fills l_objRead by ref. The attachment must keep both its name and its
            // content.
            Assert.True(l_objManipulator.convertEmailItemToMsg(ref l_objMail, l_strMsg, l_strFolder));
            Mail l_objRead = null;
            Assert.True(l_objManipulator.MailHeaderPropertyMapping_MSG(l_strMsg, null, l_strFolder, null, ref l_objRead));
            Assert.Equal("Quarterly report", l_objRead.Subject);
            Assert.Equal("notes.txt", ((TORTEZA.SysMessagingItems.Attachment)l_objRead.Attachments[0]).FileName);
            Assert.Equal("attachment body", System.Text.Encoding.UTF8.GetString(((TORTEZA.SysMessagingItems.Attachment)l_objRead.Attachments[0]).AsArray).Trim());

            Mail l_objNone = null;
            // A null mail makes the EML conversion return false rather than write a file.
            Assert.False(l_objManipulator.convertEmailItemToEml(ref l_objNone, l_strEml, l_strFolder));
        }
    }
}
