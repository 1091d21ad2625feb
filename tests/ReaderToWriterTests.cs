using System;
using System.IO;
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
            string l_dir = Path.Combine(Path.GetTempPath(), "rw_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_dir);
            string l_eml = Path.Combine(l_dir, "in.eml");
            File.WriteAllText(l_eml, "From: ann@example.com\r\nTo: bob@example.com\r\nSubject: Carried over\r\n" +
                "Date: Tue, 02 Jan 2024 10:00:00 +0000\r\nContent-Type: text/plain\r\n\r\nBody to keep\r\n");
            ReaderManager l_manager = new ReaderManager();
            Folder l_folder = null;
            Mail l_mail = null;
            l_manager.eGetFolder += o => l_folder = (Folder)o;
            l_manager.eGetMail += o => l_mail = (Mail)o;
            Assert.True(l_manager.CreateReader(l_eml, l_dir).Scan(new ScanParams()));

            string l_out = Path.Combine(l_dir, "out");
            Directory.CreateDirectory(l_out);
            CreateWriterParams l_writerParams = new CreateWriterParams { objMode = TORTEZA.Writer.SysWriterCommon.Mode.CREATE, p_strPath = l_out };
            IWriter l_writer = (IWriter)new TORTEZA.WriterManager.WriterManager().GetWriter(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TORTEZA.MboxWriter.dll"), "MboxWriterFactory", new object[] { l_writerParams });
            CreateParams l_params = new CreateParams { objGenericMsgItem = l_mail, DestinationFolderPath = l_out, ShortFolderPath = l_out, ExportIntoSingleMBOX = true };
            Assert.True(l_writer.AddItem(l_folder, l_params));
            l_writer.Release();
            string l_text = File.ReadAllText(Assert.Single(Directory.GetFiles(l_out, "*.mbox")));
            Assert.Contains("Subject: Carried over", l_text);
            Assert.Contains("Body to keep", l_text);
        }
    }
}
