/*
 * Tests MailManipulator's mapping of EML files, MIME bytes and MSG files into Mail objects, its
 * hash and text helpers, and the scan-selection, date-filter and time-zone helpers of
 * SysReader2CommanMethods. Each test instance makes its own temporary folder in the constructor
 * and deletes it in Dispose, so the tests share no files. WriteEml writes a two-part message, and
 * AssertMail checks its subject, sender, body and single attachment on whichever Mail a mapping
 * produced. Some tests check the returned bool, and others read the manipulator's m_objMail after
 * the call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace Tests
{
    public class MessagingHelperTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets a distinct
        /// folder name with no separators in it.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "mh" + Guid.NewGuid().ToString("N"));

        public MessagingHelperTests() { Directory.CreateDirectory(m_strDir); }

        /// <summary>
        /// The delete is recursive because the folder holds the written messages and any
        /// attachments the mapping saved there.
        /// </summary>
        public void Dispose() { Directory.Delete(m_strDir, true); }

        private string WriteEml()
        {
            string path = Path.Combine(m_strDir, "in.eml");
            // Boundary b1 splits the message into a plain-text body "See attached." and an
            // attachment part a.txt holding "abc". The To header carries two recipients, one with
            // a display name.
            File.WriteAllText(path, "From: Ann Lee <ann@example.com>\r\nTo: bob@example.com, Cy <cy@example.com>\r\n" +
                "Subject: Quarterly report\r\nDate: Tue, 02 Jan 2024 10:00:00 +0000\r\nMIME-Version: 1.0\r\n" +
                "Content-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n--b1\r\nContent-Type: text/plain\r\n\r\nSee attached.\r\n" +
                "--b1\r\nContent-Type: text/plain; name=\"a.txt\"\r\nContent-Disposition: attachment; filename=\"a.txt\"\r\n\r\nabc\r\n--b1--\r\n");
            return path;
        }

        private static void AssertMail(Mail mail, string sender)
        {
            Assert.Equal("Quarterly report", mail.Subject);
            Assert.Equal(sender, mail.SenderEmailAddress);
            Assert.Contains("See attached.", mail.Body);
            // Assert.Single fails unless there is exactly one attachment, so the body part must
            // not be counted as an attachment.
            Attachment att = (Attachment)Assert.Single(mail.Attachments);
            Assert.Equal("a.txt", att.FileName);
            // TrimEnd lets the check pass even if the CRLF before the closing boundary is kept in
            // the attachment bytes.
            Assert.Equal("abc", Encoding.ASCII.GetString(att.AsArray).TrimEnd());
        }

        [Fact]
        public void Eml_IsMappedWithRecipientsAndAttachmentSavedToFolder()
        {
            MailManipulator manipulator = new MailManipulator();
            Assert.True(manipulator.MailHeaderPropertiesMappingUsingChilkat(WriteEml(), m_strDir, m_strDir));
            AssertMail(manipulator.m_objMail, "ann@example.com");
            // Recipients are joined with ';', so the two addresses in To split into exactly two
            // pieces.
            Assert.Equal(2, manipulator.m_objMail.To.Split(';').Length);
            // The attachment is saved under its own file name directly in the folder passed to the
            // mapping.
            Assert.True(File.Exists(Path.Combine(m_strDir, "a.txt")));
        }

        [Fact]
        public void Eml_MissingFileOrEmptyContent_IsNotReportedAsMapped()
        {
            MailManipulator manipulator = new MailManipulator();
            // A missing file, an empty file and an empty byte array each return false. The byte
            // overload given the real message returns true.
            Assert.False(manipulator.MailHeaderPropertiesMappingUsingChilkat(Path.Combine(m_strDir, "none.eml"), m_strDir, m_strDir));
            File.WriteAllText(Path.Combine(m_strDir, "empty.eml"), "");
            Assert.False(manipulator.MailHeaderPropertiesMappingUsingChilkat(Path.Combine(m_strDir, "empty.eml"), m_strDir, m_strDir));
            Assert.False(manipulator.MailHeaderPropertiesMappingUsingChilkat(new byte[0], m_strDir, m_strDir));
            Assert.True(manipulator.MailHeaderPropertiesMappingUsingChilkat(File.ReadAllBytes(WriteEml()), m_strDir, m_strDir));
        }

        [Fact]
        public void MimeBytes_KeepEightBitUtf8Text()
        {
            MailManipulator manipulator = new MailManipulator();
            // These are raw UTF-8 bytes sent with 8bit transfer encoding and an unencoded
            // non-ASCII Subject, so both header and body must be decoded as UTF-8.
            byte[] mime = Encoding.UTF8.GetBytes("From: ann@example.com\r\nSubject: Grüße\r\nMIME-Version: 1.0\r\n" +
                "Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: 8bit\r\n\r\nCafé à Zürich\r\n");
            Assert.True(manipulator.MailHeaderPropertiesMappingUsingChilkat(mime, m_strDir, m_strDir));
            Assert.Equal("Grüße", manipulator.m_objMail.Subject);
            Assert.Contains("Café à Zürich", manipulator.m_objMail.Body);
        }

        [Fact]
        public void EmbeddedData_WithoutMail_IsFalse()
        {
            // GetDataForEmbeded is non-public, so it is reached by reflection; with a null second
            // argument it must return false.
            System.Reflection.MethodInfo method = typeof(MailManipulator).GetMethod("GetDataForEmbeded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Assert.False((bool)method.Invoke(new MailManipulator(), new object[] { new Attachment { FileSize = 10 }, null, m_strDir }));
        }

        [Fact]
        public void Msg_IsMappedWithBodyAndAttachment()
        {
            string path = Path.Combine(m_strDir, "in.msg");
            // Aspose converts the EML into a MAPI message saved as .msg, so the MSG path is
            // checked against the same content as the EML tests.
            using (Aspose.Email.Mapi.MapiMessage msg = Aspose.Email.Mapi.MapiMessage.FromMailMessage(Aspose.Email.MailMessage.Load(WriteEml())))
                msg.Save(path);
            MailManipulator manipulator = new MailManipulator();
            Mail mail = null;
            // The Mail is handed back through the ref parameter, not through m_objMail.
            Assert.True(manipulator.MailHeaderPropertyMapping_MSG(path, m_strDir, m_strDir, null, ref mail));
            AssertMail(mail, "ann@example.com");
            Assert.False(manipulator.MailHeaderPropertyMapping_MSG(Path.Combine(m_strDir, "none.msg"), m_strDir, m_strDir, null, ref mail));
        }

        [Fact]
        public void Eml_ExcludeAllFilter_KeepsAttachmentWithoutBytes()
        {
            MailManipulator manipulator = new MailManipulator();
            TORTEZA.MailExaminerCommon.AttachFilterOptions filter = new TORTEZA.MailExaminerCommon.AttachFilterOptions();
            filter.ExcludeAll = true;
            manipulator.MailHeaderPropertiesMapping(WriteEml(), m_strDir, m_strDir, filter);
            // With ExcludeAll the attachment still appears in the list, but its content is never
            // loaded, so AsArray stays null.
            Assert.Null(((Attachment)Assert.Single(manipulator.m_objMail.Attachments)).AsArray);
        }

        [Fact]
        public void Hashes_OfFileAndMail()
        {
            string path = Path.Combine(m_strDir, "abc.bin");
            File.WriteAllText(path, "abc");
            MailManipulator manipulator = new MailManipulator();
            // These are the standard MD5 and SHA-1 digests of "abc", written as upper-case hex
            // with no separators.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", manipulator.getHash(path, enum_hash.MD5));
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", manipulator.GetAllHashOfGivenFile(path)[enum_hash.SHA1]);
            // A missing file gives an empty string rather than an exception.
            Assert.Equal(string.Empty, manipulator.getHash(Path.Combine(m_strDir, "none"), enum_hash.MD5));

            Mail a = new Mail { Subject = "S", SenderEmailAddress = "x@y.z", Body = "b" };
            Mail b = new Mail { Subject = "S", SenderEmailAddress = "x@y.z", Body = "other" };
            // " S " hashes the same as "S", so the subject is trimmed before hashing.
            Assert.Equal(manipulator.GetMD5Value(a), manipulator.GetMD5Value(new Mail { Subject = " S ", SenderEmailAddress = "x@y.z", Body = "b" }));
            Assert.NotEqual(manipulator.GetMD5Value(a), manipulator.GetMD5Value(b));
            // With a property list only the listed properties count.
            MailManipulator bySubject = new MailManipulator(new List<string> { "Subject" });
            // Mails a and b differ only in Body, so with only Subject listed their hashes match.
            Assert.Equal(bySubject.GetMD5Value(a), bySubject.GetMD5Value(b));
        }

        [Fact]
        public void StripHtml_AndFileNames()
        {
            MailManipulator manipulator = new MailManipulator();
            // The head and its title text are dropped, paragraph and break tags become carriage
            // returns, and &copy; becomes "(c)".
            Assert.Equal("\r\rab\rc (c)", manipulator.StripHTML("<head><title>t</title></head><p>a</p>b<br>c &copy;"));
            Assert.Equal("a_b", manipulator.RemoveInvalidCharsFromFileName("a/b"));
            // A file that does not exist reports a size of -1.
            Assert.Equal(-1, manipulator.GetFileSize(Path.Combine(m_strDir, "none")));
        }
        [Fact]
        public void Reader2Helper_ScanSelectionFilterAndTimeZone()
        {
            TORTEZA.SysReader2Helper.SysReader2CommanMethods helper = new TORTEZA.SysReader2Helper.SysReader2CommanMethods();
            TORTEZA.SysReader2Helper.scanObject scan = null;
            // A null selection defaults to mails only, while a selection with only bCkhTask set
            // gives tasks only.
            helper.GetScanObject(null, ref scan);
            Assert.True(scan.m_bMail && !scan.m_bTask);
            helper.GetScanObject(new TORTEZA.MailExaminerCommon.CheckItemType { bCkhTask = true }, ref scan);
            Assert.True(scan.m_bTask && !scan.m_bMail);

            // A mail is filtered on its sent time, both bounds inclusive.
            TORTEZA.MailExaminerCommon.GetParams getParams = new TORTEZA.MailExaminerCommon.GetParams();
            getParams.ObjectFilter = new TORTEZA.MailExaminerCommon.ObjectFilterOptions { ObjDateMailFrom = new DateTime(2024, 1, 1), ObjDateMailTo = new DateTime(2024, 1, 31) };
            bool inRange = false;
            // A SentOn of 31 January equals the upper bound and passes; 1 February fails. inRange
            // is overwritten by each call.
            helper.applyFilter(ref inRange, getParams, new Mail { SentOn = new DateTime(2024, 1, 31) }, TORTEZA.SysReader2Helper.MailItemType.Note);
            Assert.True(inRange);
            helper.applyFilter(ref inRange, getParams, new Mail { SentOn = new DateTime(2024, 2, 1) }, TORTEZA.SysReader2Helper.MailItemType.Note);
            Assert.False(inRange);
            // No calendar range: every appointment passes.
            helper.applyFilter(ref inRange, getParams, new AppointmentItem(), TORTEZA.SysReader2Helper.MailItemType.Appointment);
            Assert.True(inRange);

            AppointmentItem appointment = new AppointmentItem { TimeZone = "(UTC+05:30) Chennai" };
            // From "(UTC+05:30) Chennai", the text after ')' becomes StartTimeZone, keeping its
            // leading space. The offset loses its colon, giving "+0530".
            helper.setTimeZone(ref appointment);
            Assert.Equal(" Chennai", appointment.StartTimeZone);
            Assert.Equal("+0530", appointment.StartTimeZoneOffset);
        }
    }
}
