/*
 * Tests the mail readers on EML, MBOX and Maildir-style files that each test writes into its own
 * temporary directory. Most tests go through Read, which has ReaderManager pick a reader for a
 * path and scan it. The manager's events fill three lists with the mailboxes, folders and mails it
 * reports, and the assertions then inspect those lists. Other tests call the EML factory, the
 * static MBOX splitter or the recurrence parser directly. The constructor and Dispose make and
 * remove the directory, so the order of tests does not matter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using TORTEZA.MailExaminerCommon;
using TORTEZA.MsgEngine;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessaging.ReaderManager;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets a fresh directory and empty
    /// result lists.
    /// </summary>
    public class ReaderTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps tests that run at the same time from sharing files.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "rd" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// These are filled by the event handlers in Read, in the order the reader reports items;
        /// the MBOX test depends on that order.
        /// </summary>
        private readonly List<Mailbox> m_lstMailboxes = new List<Mailbox>();
        private readonly List<Folder> m_lstFolders = new List<Folder>();
        private readonly List<Mail> m_lstMails = new List<Mail>();

        /// <summary>
        /// The "tmp" subfolder is passed to CreateReader as the reader's working path, so it must
        /// exist before any test reads.
        /// </summary>
        public ReaderTests() { Directory.CreateDirectory(Path.Combine(m_strDir, "tmp")); }

        /// <summary>
        /// Deletes recursively, which also removes split files, saved states and reader output.
        /// </summary>
        public void Dispose() { Directory.Delete(m_strDir, true); }

        /// <summary>
        /// Builds a mail with LF line endings and a fixed To and Date. Without an attachment it is
        /// one text/plain part; with one it is multipart/mixed with boundary b1, holding the text
        /// and a base64 part that the tests expect to read back as "abc".
        /// </summary>
        private static string Message(string from, string subject, string body, string attachment = null)
        {
            string head = "From: " + from + "\nTo: bob@example.com\nSubject: " + subject + "\nDate: Tue, 02 Jan 2024 10:00:00 +0000\nMIME-Version: 1.0\n";
            if (attachment == null) return head + "Content-Type: text/plain; charset=utf-8\n\n" + body + "\n";
            return head + "Content-Type: multipart/mixed; boundary=\"b1\"\n\n--b1\nContent-Type: text/plain\n\n" + body +
                "\n--b1\nContent-Type: application/octet-stream; name=\"" + attachment + "\"\nContent-Disposition: attachment; filename=\"" +
                attachment + "\"\nContent-Transfer-Encoding: base64\n\nYWJj\n--b1--\n";
        }

        /// <summary>Creates the reader as 045 would, scans, and keeps what it reports.</summary>
        private bool Read(string path, out IReader2 reader)
        {
            // A new manager is made on each call, but the handlers add to the instance lists, so
            // two Read calls in one test add to the same lists.
            ReaderManager manager = new ReaderManager();
            manager.eGetMailbox += o => m_lstMailboxes.Add((Mailbox)o);
            manager.eGetFolder += o => m_lstFolders.Add((Folder)o);
            manager.eGetMail += o => m_lstMails.Add((Mail)o);
            // CreateReader returns null for a path it cannot read, such as the plain text file in
            // the last test.
            reader = manager.CreateReader(path, Path.Combine(m_strDir, "tmp"));
            // The short-circuit skips Scan when there is no reader, so Read gives false and the
            // out value stays null.
            return reader != null && reader.Scan(new ScanParams());
        }

        /// <summary>
        /// Single throws on zero or several matches, so this also checks that the subject is
        /// unique.
        /// </summary>
        private Mail MailWithSubject(string subject) { return m_lstMails.Single(m => m.Subject == subject); }

        [Fact]
        public void EmlFolder_ReportsFolderAndMails()
        {
            string inbox = Path.Combine(m_strDir, "Inbox");
            Directory.CreateDirectory(inbox);
            File.WriteAllText(Path.Combine(inbox, "a.eml"), Message("Ann Lee <ann@example.com>", "First", "Hello Bob", "a.bin"));
            File.WriteAllText(Path.Combine(inbox, "b.eml"), Message("cy@example.com", "Second", "Bye Bob"));
            IReader2 reader;
            Assert.True(Read(inbox, out reader));
            Assert.IsType<EMLReader>(reader);
            // Both the mailbox and the folder take the directory's name, "Inbox".
            Assert.Equal("Inbox", Assert.Single(m_lstMailboxes).m_strMailboxName);
            Assert.Equal("Inbox", Assert.Single(m_lstFolders).m_strFolderName);
            Assert.Equal(2, m_lstMails.Count);
            Mail first = MailWithSubject("First");
            Assert.Equal("ann@example.com", first.SenderEmailAddress);
            Assert.Contains("Hello Bob", first.Body);
            Attachment att = (Attachment)Assert.Single(first.Attachments);
            Assert.Equal("a.bin", att.FileName);
            Assert.Equal("abc", Encoding.ASCII.GetString(att.AsArray));
            Assert.Contains("Bye Bob", MailWithSubject("Second").Body);
            // Each mail's id carries the id of the folder that was reported for it, linking mails
            // to their folder.
            Assert.Equal(m_lstFolders[0].m_objFolderID.m_strFolderID, first.m_objMailID.m_objFolderID.m_strFolderID);
        }

        [Fact]
        public void EmlFolder_SavedStateLoadsAgain_AndOneHoldingAnotherTypeIsRefused()
        {
            string inbox = Path.Combine(m_strDir, "Inbox");
            Directory.CreateDirectory(inbox);
            File.WriteAllText(Path.Combine(inbox, "a.eml"), Message("ann@example.com", "First", "Hello Bob"));
            IReader2 scanned;
            Assert.True(Read(inbox, out scanned));
            EMLReader reader = (EMLReader)scanned;
            string state = Path.Combine(m_strDir, "state.bin");
            // The saved state is written to a file, and a fresh EMLReader loads it; a matching
            // GUID and folder name show the round trip keeps them.
            Assert.True(reader.Serialize(state));
            EMLReader restored = new EMLReader();
            Assert.True(restored.DeSerialize(state));
            Assert.Equal(reader.m_ReaderGuid, restored.m_ReaderGuid);
            Assert.Equal("Inbox", Assert.Single(restored.m_ScannedFolders.Values).folder.m_strFolderName);

            // Putting a Version into the folder's property makes the next saved state hold a type
            // that DeSerialize refuses, so loading it returns false instead of succeeding.
            reader.m_ScannedFolders.Values.First().folder.m_FolderReaderProp = new Version(1, 2);
            Assert.True(reader.Serialize(state));
            Assert.False(new EMLReader().DeSerialize(state));
        }

        [Fact]
        public void Mbox_ReportsFolderAndThreeMails_AndGetsThemAgain()
        {
            string path = Path.Combine(m_strDir, "Archive.mbox");
            // Each mail starts with a "From " line and ends with an empty line, which the reader
            // uses to split the file.
            File.WriteAllText(path,
                "From ann@example.com Tue Jan  2 10:00:00 2024\n" + Message("Ann Lee <ann@example.com>", "One", "Body one", "r.pdf") + "\n" +
                "From cy@example.com Tue Jan  2 11:00:00 2024\n" + Message("cy@example.com", "Two", "Body two") + "\n" +
                "From dan@example.com Tue Jan  2 12:00:00 2024\n" + Message("dan@example.com", "Three", "Body three") + "\n");
            IReader2 reader;
            Assert.True(Read(path, out reader));
            Assert.IsType<MBOXReader>(reader);
            // The mailbox keeps the file's extension, while the folder name, checked next, drops
            // it.
            Assert.Equal("Archive.mbox", Assert.Single(m_lstMailboxes).m_strMailboxName);
            Folder folder = Assert.Single(m_lstFolders);
            Assert.Equal("Archive", folder.m_strFolderName);
            // Mails come in file order: One, Two, Three.
            Assert.Equal(new[] { "One", "Two", "Three" }, m_lstMails.Select(m => m.Subject));
            Assert.Equal(new[] { "ann@example.com", "cy@example.com", "dan@example.com" }, m_lstMails.Select(m => m.SenderEmailAddress));
            Assert.Contains("Body three", m_lstMails[2].Body);
            Assert.Equal("r.pdf", ((Attachment)Assert.Single(m_lstMails[0].Attachments)).FileName);

            // Clearing the list first means the count below covers only the mails that
            // GetFolderItems reports again.
            m_lstMails.Clear();
            // GetFolderItems returns the count as a uint, hence 3u, and raises eGetMail for each
            // mail again.
            Assert.Equal(3u, reader.GetFolderItems(new GetParams(), folder.m_objFolderID));
            Assert.Equal(3, m_lstMails.Count);
            // A mail id from the second pass fetches the matching mail by itself.
            Assert.Equal("Two", reader.GetMail(new GetParams(), m_lstMails[1].m_objMailID).Subject);
            // A mail's bytes end where its text does: the empty line before the next "From " line (or the
            // end of the file) parts the mails.
            Assert.Equal(new[] { Message("cy@example.com", "Two", "Body two"), Message("dan@example.com", "Three", "Body three") },
                new[] { 1, 2 }.Select(i => Encoding.ASCII.GetString(reader.GetMail(new GetParams(), m_lstMails[i].m_objMailID).MimeContent)));

            // Its saved state loads again, and one holding a type that a state never holds is refused.
            string state = Path.Combine(m_strDir, "mbox.state");
            // The state saved from the scanning reader loads into a new reader made for the same
            // path.
            Assert.True(reader.Serialize(state));
            Assert.True(new ReaderManager().CreateReader(path, Path.Combine(m_strDir, "tmp")).DeSerialize(state));
            // This changes the folder object that the scan reported, and the failed load that
            // follows shows that the saved state includes it.
            folder.m_FolderReaderProp = new Version(1, 2);
            Assert.True(reader.Serialize(state));
            Assert.False(new ReaderManager().CreateReader(path, Path.Combine(m_strDir, "tmp")).DeSerialize(state));
        }

        [Fact]
        public void MboxSplit_StartsAtFromLines_AndUnescapesQuotedFrom()
        {
            string path = Path.Combine(m_strDir, "s.mbox");
            // Only a line starting with "From " begins a mail. "junk before" comes before any such
            // line and is dropped, and "said From me" stays because "From" is not at the start of
            // the line. The second mail uses CRLF, which is kept as is.
            File.WriteAllText(path, "junk before\nFrom a Mon\nSubject: x\n\nline\n>From here\n>>From there\nsaid From me\n" +
                "From b Tue\r\nSubject: y\r\n\r\nlast\r\n");
            List<string> files = MBOXReader.SplitMbox(path, Path.Combine(m_strDir, "split"));
            Assert.Equal(2, files.Count);
            // Each file leaves out its "From " line. Unescaping takes one ">" off a quoted line,
            // so ">From here" becomes "From here" and ">>From there" becomes ">From there".
            Assert.Equal("Subject: x\n\nline\nFrom here\n>From there\nsaid From me\n", File.ReadAllText(files[0]));
            Assert.Equal("Subject: y\r\n\r\nlast\r\n", File.ReadAllText(files[1]));
        }

        [Fact]
        public void EmlFile_DecodesCharsetsAndKeepsInlineAndAttachedParts()
        {
            string path = Path.Combine(m_strDir, "c.eml");
            // The sender and subject are RFC 2047 encoded words in different charsets, and the
            // HTML is quoted-printable Latin-1. The assertions expect all of them to be decoded.
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(
                "From: =?UTF-8?B?SsO8cmdlbg==?= <j@example.com>\nSubject: =?ISO-8859-1?Q?Caf=E9?=\nMIME-Version: 1.0\n" +
                "Content-Type: multipart/mixed; boundary=\"m\"\n\n--m\nContent-Type: multipart/related; boundary=\"r\"\n\n" +
                "--r\nContent-Type: text/html; charset=iso-8859-1\nContent-Transfer-Encoding: quoted-printable\n\n<p>Cr=E8me <img src=\"cid:p1\"></p>\n" +
                "--r\nContent-Type: image/png; name=\"p.png\"\nContent-ID: <p1>\nContent-Transfer-Encoding: base64\n\nYWJj\n--r--\n" +
                "--m\nContent-Type: text/plain; name=\"n.txt\"\nContent-Disposition: attachment; filename=\"n.txt\"\n\nnote\n--m--\n"));
            Assert.True(Read(path, out _));
            Mail mail = Assert.Single(m_lstMails);
            Assert.Equal("Café", mail.Subject);
            Assert.Equal("Jürgen", mail.SenderName);
            Assert.Contains("Crème", mail.HTMLBody);
            Attachment[] atts = mail.Attachments.Cast<Attachment>().ToArray();
            Assert.Equal(2, atts.Length);
            // A part sent as an attachment is visible, while the image that the HTML refers to by
            // cid is marked Hidden.
            Assert.False(atts.Single(a => a.FileName == "n.txt").Hidden);
            Attachment inline = atts.Single(a => a.FileName == "p.png");
            Assert.True(inline.Hidden);
            Assert.Equal("abc", Encoding.ASCII.GetString(inline.AsArray));
        }

        /// <summary>
        /// A nameless part (an invite) loses neither the attachments after it nor a nameless cid
        /// image listed beside it.
        /// </summary>
        [Fact]
        public void EmlFile_KeepsThePartsBesideAPartWithoutName()
        {
            string path = Path.Combine(m_strDir, "i.eml");
            // The text/calendar part has neither a name nor a filename, and the cid image has no
            // name either. The test checks that the PDF after it and the image beside it are both
            // still returned.
            File.WriteAllText(path, "From: a@example.com\nSubject: invite\nMIME-Version: 1.0\nContent-Type: multipart/mixed; boundary=\"m\"\n\n" +
                "--m\nContent-Type: multipart/related; boundary=\"r\"\n\n--r\nContent-Type: text/html\n\n<img src=\"cid:i1\">\n" +
                "--r\nContent-Type: image/png\nContent-ID: <i1>\n\nabc\n--r--\n--m\nContent-Type: text/calendar\n\nBEGIN:VCALENDAR\n" +
                "--m\nContent-Type: application/pdf; name=\"a.pdf\"\nContent-Transfer-Encoding: base64\n\nYWJj\n--m--\n");
            Assert.True(Read(path, out _));
            Attachment[] atts = Assert.Single(m_lstMails).Attachments.Cast<Attachment>().ToArray();
            Assert.Contains("a.pdf", atts.Select(a => a.FileName));
            Assert.Contains("i1", atts.Select(a => a.ContentID));
        }

        /// <summary>Read by its path outside the folder explorer, a mail takes the folder id it is given.</summary>
        [Fact]
        public void EmlFile_ReadByPathOutsideFolderExplorer_KeepsBodyAndAttachment()
        {
            string path = Path.Combine(m_strDir, "p.eml");
            File.WriteAllText(path, Message("ann@example.com", "Path", "Hello Bob", "a.bin"));
            CreateParam param = new CreateParam { m_strSourcePath = path, m_strDestinationPath = m_strDir, m_strFileType = "EML" };
            // getMailObj reads a single file outside any scan and gives it the folder id "f1".
            Mail mail = ((EMLReader)new EMLFactoryClass().CreateInstance(param, TORTEZA.Reader.Message.CHECK)).getMailObj(path, "f1", false);
            Assert.Contains("Hello Bob", mail.Body);
            // The given folder id reaches both the mail's id and its attachment's id.
            Assert.Equal("f1", mail.m_objMailID.m_objFolderID.m_strFolderID);
            Assert.Equal("f1", ((Attachment)Assert.Single(mail.Attachments)).Attachment_ID.m_objItemID.m_objFolderID.m_strFolderID);
        }

        /// <summary>A daily task ending after 5 occurrences every 2 days from 3 June ends on 11 June.</summary>
        [Fact]
        public void DailyTaskEndingAfterOccurrences_EndsOnTheLastOne()
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            // The binary recurrence block is built by hand and passed to setRecuurence as a byte
            // array.
            foreach (short value in new short[] { 0x3004, 0x3004, 0x200A, 0, 0 }) writer.Write(value);
            // 2 * 1440 matches the summary's two-day step, and 5 is the number of occurrences.
            // Occurrences fall on 3, 5, 7, 9 and 11 June, so the recurrence ends on 11 June.
            foreach (int value in new[] { 0, 2 * 1440, 0, 0x2022, 5, 0, 0, 0, 0, 0, 0 }) writer.Write(value);
            TaskItem task = new TaskItem { StartDate = new DateTime(2024, 6, 3) };
            new TORTEZA.SysReader2Helper.SysReader2CommanMethods().setRecuurence(task, stream.ToArray());
            Assert.Equal(new DateTime(2024, 6, 11), task.ObjectRecurrence.RecurrenceEndDate);
        }

        [Fact]
        public void MaildirFolder_ReadsExtensionlessMailFiles()
        {
            string cur = Path.Combine(m_strDir, "md", "cur");
            Directory.CreateDirectory(cur);
            // Maildir-style names have no extension, so the reader has to recognise mail by its
            // content.
            File.WriteAllText(Path.Combine(cur, "1700000000.M1P2.host"), "Date: Tue, 02 Jan 2024 10:00:00 +0000\nFrom: ann@example.com\nSubject: One\n\nhi\n");
            File.WriteAllText(Path.Combine(cur, "1700000001_x"), "Return-Path: <c@example.com>\nFrom: c@example.com\nSubject: Two\n\nho\n");
            // "notes" has no mail headers, and the assertion below expects no mail from it.
            File.WriteAllText(Path.Combine(cur, "notes"), "no mail here\n");
            CreateParam param = new CreateParam { m_strSourcePath = cur, m_strDestinationPath = m_strDir, m_strFileType = "Folder Explorer" };
            EMLReader reader = (EMLReader)new EMLFactoryClass().CreateInstance(param, TORTEZA.Reader.Message.CHECK);
            reader.eGetMail += o => m_lstMails.Add((Mail)o);
            // The message id is built from the reader's own GUID and mailbox id, plus the folder
            // path that is listed.
            reader.GetFolderItems(new GetParams(), new MessageId(reader.m_ReaderGuid.ToString(), reader.M_MailBoxId.m_strMailboxID, "f1", cur));
            // Sorting makes the check independent of the order in which files are listed.
            Assert.Equal(new[] { "One", "Two" }, m_lstMails.Select(m => m.Subject).OrderBy(x => x));
        }

        [Fact]
        public void EmptyOrMissingOrNonMailFile_GivesNoReaderOrFailedScan()
        {
            string empty = Path.Combine(m_strDir, "empty.mbox");
            File.WriteAllText(empty, "");
            // An empty MBOX fails to scan, and a missing file also gives false; neither reports a
            // mailbox or a mail.
            Assert.False(Read(empty, out _));
            Assert.False(Read(Path.Combine(m_strDir, "gone.eml"), out _));
            Assert.Empty(m_lstMailboxes);
            Assert.Empty(m_lstMails);
            string text = Path.Combine(m_strDir, "notes.txt");
            File.WriteAllText(text, "not mail");
            IReader2 reader;
            // A non-mail file gets no reader at all, so reader is null rather than one whose scan
            // failed.
            Assert.False(Read(text, out reader));
            Assert.Null(reader);
        }
    }
}
