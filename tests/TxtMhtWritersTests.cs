/*
 * Runs the TXT and MHT writers end to end on a mail read from a small EML file and on a hand-built
 * task. ReadMail turns the EML into a Mail, LoadWriter loads a writer from its DLL through
 * WriterManager, and Params builds the CreateParams for each AddItem call. The tests then open the
 * written text, the attachment folder beside it and the ItemInfo sent to the success and failure
 * events. Each test works in its own new temp folder. The same writer instance is reused, so
 * duplicate names and failures can be seen across calls.
 */
using System;
using System.IO;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The TXT (015) and MHT (011) writers, loaded through WriterManager as the program does. The
    /// writers build Windows paths ("folder\name.txt"); the tests look the files up the same way.
    /// </summary>
    public class TxtMhtWritersTests
    {
        /// <summary>
        /// A multipart mail with a plain-text body and one attachment, notes.txt. The tests check
        /// the subject, sender, body and attachment text written from it.
        /// </summary>
        private const string EML = "From: Alice Example <alice@example.com>\r\nTo: Bob <bob@example.com>\r\nSubject: Quarterly report\r\n"
            + "Date: Mon, 2 Mar 2026 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n"
            + "--b1\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nNumbers attached.\r\n"
            + "--b1\r\nContent-Type: text/plain; name=\"notes.txt\"\r\nContent-Disposition: attachment; filename=\"notes.txt\"\r\n\r\nattachment body\r\n--b1--\r\n";

        /// <summary>
        /// The eGetMail handler must be attached before Scan, because the parsed Mail only arrives
        /// through that event. If it never fires, l_objMail stays null and the next assignment
        /// throws.
        /// </summary>
        private static Mail ReadMail(string p_strFolder)
        {
            string l_strEml = Path.Combine(p_strFolder, "mail.eml");
            File.WriteAllText(l_strEml, EML);
            TORTEZA.SysMessaging.ReaderManager.ReaderManager l_objManager = new TORTEZA.SysMessaging.ReaderManager.ReaderManager();
            Mail l_objMail = null;
            l_objManager.eGetMail += o => l_objMail = (Mail)o;
            // Scan must return true. Otherwise the test fails here instead of later on a null
            // mail.
            Assert.True(l_objManager.CreateReader(l_strEml, p_strFolder).Scan(new TORTEZA.MailExaminerCommon.ScanParams()));
            // The MHT writer works from the source mail file. The MHT test later points this path
            // at a missing file to force a failure.
            l_objMail.m_strEMLFilePath = l_strEml;
            return l_objMail;
        }

        /// <summary>
        /// The writer DLL is looked up beside the test binaries by file name, and the factory class
        /// is looked up by name. The CreateWriterParams path is set to the output folder. A null
        /// result from GetWriter casts to null and fails at the first AddItem.
        /// </summary>
        private static IWriter LoadWriter(string p_strFolder, string p_strDll, string p_strFactory)
        {
            CreateWriterParams l_objParams = new CreateWriterParams();
            l_objParams.p_strPath = p_strFolder;
            return (IWriter)new TORTEZA.WriterManager.WriterManager().GetWriter(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p_strDll), p_strFactory, new object[] { l_objParams });
        }

        /// <summary>
        /// Every item gets the same base name, "report". Calling this twice on one writer is what
        /// makes the writer number the second file.
        /// </summary>
        private static CreateParams Params(GenericMessageItem p_objItem, string p_strFolder)
        {
            CreateParams l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = p_objItem;
            l_objParams.DestinationFolderPath = p_strFolder;
            l_objParams.DestinationFileNameWithoutExtension = "report";
            return l_objParams;
        }

        /// <summary>Where the writers put the attachments of "folder\report.ext".</summary>
        private static string AttachmentPath(string p_strSaved, string p_strName)
        {
            // For "C:\t\report.txt" and "notes.txt" this gives "C:\t\report\notes.txt". The
            // attachments go in a folder named after the saved file, without its extension.
            return Path.GetDirectoryName(p_strSaved) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(p_strSaved) + Path.DirectorySeparatorChar + p_strName;
        }

        private static string NewFolder()
        {
            // The 32-digit GUID makes each test's folder unique, so earlier output cannot trigger
            // the writer's duplicate numbering.
            string l_strFolder = Path.Combine(Path.GetTempPath(), "tm_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strFolder);
            return l_strFolder;
        }

        [Fact]
        public void TxtWriter_WritesMailAndAttachment_NumbersDuplicateName_FailsOnUnknownItem()
        {
            string l_strFolder = NewFolder();
            Mail l_objMail = ReadMail(l_strFolder);
            // This adds a second attachment with the same name as the one parsed from the EML. The
            // writer must keep both files, saving this one as notes(1).txt.
            Attachment l_objSecond = new Attachment();
            l_objSecond.FileName = "notes.txt";
            l_objSecond.AsArray = System.Text.Encoding.ASCII.GetBytes("second body");
            l_objMail.Attachments.Add(l_objSecond);
            IWriter l_objWriter = LoadWriter(l_strFolder, "TxtWriter.dll", "TxtWriterFactory");
            ItemInfo l_objSuccess = null, l_objFailure = null;
            l_objWriter.OnExportSuccess += p => l_objSuccess = p;
            l_objWriter.OnExportFailure += p => l_objFailure = p;

            Assert.True(l_objWriter.AddItem(null, Params(l_objMail, l_strFolder)));
            // The path is joined with a backslash because the writers build Windows paths.
            string l_strText = File.ReadAllText(l_strFolder + "\\report.txt");
            Assert.Contains("Subject:     Quarterly report", l_strText);
            Assert.Contains("alice@example.com (Alice Example)", l_strText);
            Assert.Contains("Attachments: notes.txt", l_strText);
            Assert.Contains("Numbers attached.", l_strText);
            // Trim allows for line-break whitespace carried over from the MIME part around the
            // attachment text.
            Assert.Equal("attachment body", File.ReadAllText(AttachmentPath(l_strFolder + "\\report.txt", "notes.txt")).Trim());
            Assert.Equal("second body", File.ReadAllText(AttachmentPath(l_strFolder + "\\report.txt", "notes(1).txt")));
            // The success event receives an ItemInfo built from the exported item.
            Assert.Equal("Quarterly report", l_objSuccess.Subject);

            // A second item of the same name is numbered; the first file stays.
            Assert.True(l_objWriter.AddItem(null, Params(l_objMail, l_strFolder)));
            // l_objSuccess now holds the second export. Its saved path shows the numbered name,
            // report(1).txt.
            Assert.Equal(l_strFolder + "\\report(1).txt", l_objSuccess.SavedFilePath);
            Assert.Contains("Quarterly report", File.ReadAllText(l_strFolder + "\\report.txt"));

            // DocumentItem is an item type this writer does not export. AddItem returns false and
            // raises the failure event with a fixed message.
            Assert.False(l_objWriter.AddItem(null, Params(new DocumentItem(), l_strFolder)));
            Assert.Equal("Fail To Export", l_objFailure.ErrorMsg);
        }

        /// <summary>A task's two attachments of one name are both kept, the second numbered.</summary>
        [Fact]
        public void TxtWriter_Task_KeepsBothAttachmentsOfOneName()
        {
            string l_strFolder = NewFolder();
            TaskItem l_objTask = new TaskItem();
            l_objTask.Subject = "Plan";
            // TaskItem starts without an attachment list, so one is created before adding to it.
            l_objTask.Attachments = new System.Collections.ArrayList();
            foreach (string l_strText in new[] { "first", "second" })
            {
                Attachment l_objAttachment = new Attachment();
                l_objAttachment.FileName = "a.txt";
                l_objAttachment.AsArray = System.Text.Encoding.ASCII.GetBytes(l_strText);
                l_objTask.Attachments.Add(l_objAttachment);
            }

            // A fresh writer is loaded here, so "report.txt" is free and only the attachment names
            // clash.
            Assert.True(LoadWriter(l_strFolder, "TxtWriter.dll", "TxtWriterFactory").AddItem(null, Params(l_objTask, l_strFolder)));
            Assert.Equal("first", File.ReadAllText(AttachmentPath(l_strFolder + "\\report.txt", "a.txt")));
            Assert.Equal("second", File.ReadAllText(AttachmentPath(l_strFolder + "\\report.txt", "a(1).txt")));
        }

        [Fact]
        public void MhtWriter_WritesMailAndAttachment_FailsWhenSourceMailIsGone()
        {
            string l_strFolder = NewFolder();
            Mail l_objMail = ReadMail(l_strFolder);
            IWriter l_objWriter = LoadWriter(l_strFolder, "MHTWriter.dll", "MHTWriterFactory");
            ItemInfo l_objFailure = null;
            l_objWriter.OnExportFailure += p => l_objFailure = p;

            // The MHT writer reads the mail from m_strEMLFilePath, set in ReadMail.
            Assert.True(l_objWriter.AddItem(null, Params(l_objMail, l_strFolder)));
            string l_strMht = File.ReadAllText(l_strFolder + "\\report.mht");
            Assert.Contains("Quarterly report", l_strMht);
            Assert.Contains("Numbers attached.", l_strMht);
            Assert.Equal("attachment body", File.ReadAllText(AttachmentPath(l_strFolder + "\\report.mht", "notes.txt")).Trim());

            // Without its source mail no archive is made, and the export reports a failure.
            l_objMail.m_strEMLFilePath = Path.Combine(l_strFolder, "gone.eml");
            CreateParams l_objParams = Params(l_objMail, l_strFolder);
            // A separate base name lets the check below look only at this failed export, not at
            // report.mht.
            l_objParams.DestinationFileNameWithoutExtension = "gone";
            Assert.False(l_objWriter.AddItem(null, l_objParams));
            Assert.False(File.Exists(l_strFolder + "\\gone.mht"));
            Assert.Equal("Fail To Export", l_objFailure.ErrorMsg);
        }
    }
}
