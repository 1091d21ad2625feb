/*
 * Tests for the DOCX writer and the printer writer, each loaded by assembly file and factory name
 * through WriterManager. Every test makes its own temporary folder. ReadMail drops the shared EML
 * into an Inbox subfolder, scans it, and returns the scanned Mail with its export copy written.
 * Load turns the factory's result into an IWriter. Results come back both from AddItem's return
 * value and from the OnExportSuccess and OnExportFailure events, so the tests hook the events
 * before calling AddItem.
 */
using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using TORTEZA.MailExaminerCommon;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessaging.ReaderManager;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The DOCX writer (001) and the mail printer (016), loaded through WriterManager as the
    /// program does. The DOCX writer builds Windows paths ("folder\name.docx"); the tests look
    /// the files up the same way. No printer is installed here.
    /// </summary>
    public class DocxPrinterWritersTests
    {
        /// <summary>
        /// The mail is multipart/mixed with boundary b1. It has one plain body part, "Numbers
        /// attached.", and one attachment, notes.txt, whose body is "attachment body". Tests that
        /// need more parts replace the closing "--b1--" to insert them before it.
        /// </summary>
        private const string EML = "From: Alice Example <alice@example.com>\r\nTo: Bob <bob@example.com>\r\nSubject: Quarterly report\r\n"
            + "Date: Mon, 2 Mar 2026 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n"
            + "--b1\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nNumbers attached.\r\n"
            + "--b1\r\nContent-Type: text/plain; name=\"notes.txt\"\r\nContent-Disposition: attachment; filename=\"notes.txt\"\r\n\r\nattachment body\r\n--b1--\r\n";

        /// <summary>Scans the mail with the reader the manager makes, then writes its EML copy as
        /// the EML reader does in export mode; the writers read attachments from that copy.</summary>
        private static Mail ReadMail(string p_strFolder, string p_strEml = EML)
        {
            // The reader is created on this Inbox folder, so mail.eml must be written there first.
            string l_strInbox = Path.Combine(p_strFolder, "Inbox");
            Directory.CreateDirectory(l_strInbox);
            File.WriteAllText(Path.Combine(l_strInbox, "mail.eml"), p_strEml);
            ReaderManager l_objManager = new ReaderManager();
            Mail l_objMail = null;
            // The handler keeps whichever Mail was raised last. Scan has to raise eGetMail at
            // least once before the mail's path is set below.
            l_objManager.eGetMail += o => l_objMail = (Mail)o;
            Assert.True(l_objManager.CreateReader(l_strInbox, Path.Combine(p_strFolder, "read")).Scan(new ScanParams()));
            // The path is set before the conversion because convertEmailItemToEml receives the
            // same path and the mail by ref.
            l_objMail.m_strEMLFilePath = Path.Combine(p_strFolder, "export.eml");
            Assert.True(new MailManipulator().convertEmailItemToEml(ref l_objMail, l_objMail.m_strEMLFilePath, p_strFolder));
            return l_objMail;
        }

        private static IWriter Load(string p_strDll, string p_strFactory, CreateWriterParams p_objParams)
        {
            // The assembly is looked up beside the test binaries, so the writer builds must be
            // copied there. The params array is handed to the factory.
            object l_objWriter = new TORTEZA.WriterManager.WriterManager().GetWriter(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p_strDll), p_strFactory, new object[] { p_objParams });
            Assert.NotNull(l_objWriter);
            return (IWriter)l_objWriter;
        }

        [Fact]
        public void DocxWriter_WritesMailAndAttachment_A4Layout_FailsWithoutName()
        {
            // The GUID in "N" format (32 hex digits, no hyphens) keeps each run's folder unique.
            string l_strFolder = Path.Combine(Path.GetTempPath(), "dx_" + Guid.NewGuid().ToString("N"));
            Mail l_objMail = ReadMail(l_strFolder);
            CreateWriterParams l_objWriterParams = new CreateWriterParams();
            l_objWriterParams.p_strPath = l_strFolder;
            l_objWriterParams.objWriterSubTypes = WriterSubTypes.DOCUMNET_DOCX_Type;
            IWriter l_objWriter = Load("DocxWriter.dll", "DocxWriterFactory", l_objWriterParams);
            ItemInfo l_objSuccess = null, l_objFailure = null;
            // Both handlers keep the last ItemInfo reported, so a later AddItem on the same writer
            // overwrites them.
            l_objWriter.OnExportSuccess += p => l_objSuccess = p;
            l_objWriter.OnExportFailure += p => l_objFailure = p;

            CreateParams l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = l_objMail;
            l_objParams.DestinationFolderPath = l_strFolder;
            l_objParams.DestinationFileNameWithoutExtension = "report";
            // This temporary folder is named but not created here.
            l_objParams.TempStorageFolderPath = Path.Combine(l_strFolder, "tmp");
            Assert.True(l_objWriter.AddItem(null, l_objParams));
            using (WordprocessingDocument l_objDoc = WordprocessingDocument.Open(l_strFolder + "\\report.docx", false))
            {
                string l_strText = l_objDoc.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("Quarterly report", l_strText);
                Assert.Contains("Alice Example", l_strText);
                Assert.Contains("Numbers attached.", l_strText);
                // Every section is laid out on A4 portrait with 4 mm margins.
                DocumentFormat.OpenXml.Wordprocessing.SectionProperties l_objSection = l_objDoc.MainDocumentPart.Document.Body.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.SectionProperties>();
                // Page sizes are in twentieths of a point: 11906 / 1440 inches is about 8.27
                // inches, which is 210 mm, the A4 width.
                Assert.Equal(11906U, l_objSection.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.PageSize>().Width.Value);
                // 226 / 1440 inches is about 0.157 inches, which is about 4 mm.
                Assert.Equal(226, l_objSection.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.PageMargin>().Top.Value);
            }
            // The attachment goes into a folder named after the document ("report"). Trim drops
            // the CRLF that ends the part.
            Assert.Equal("attachment body", File.ReadAllText(l_strFolder + "\\report\\notes.txt").Trim());
            Assert.Equal(l_strFolder + "\\report.docx", l_objSuccess.SavedFilePath);

            // The same writer and params are reused with only the name cleared, so the failure
            // comes from the missing name alone.
            l_objParams.DestinationFileNameWithoutExtension = null;
            Assert.False(l_objWriter.AddItem(null, l_objParams));
            Assert.Equal("Fail To Export", l_objFailure.ErrorMsg);
            // Release is called only after both AddItem calls are done.
            l_objWriter.Release();
        }

        /// <summary>Two attachments of one name are both written, the second numbered.</summary>
        [Fact]
        public void DocxWriter_KeepsAttachmentsOfTheSameName()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "dn_" + Guid.NewGuid().ToString("N"));
            // The second notes.txt part is inserted before the closing boundary, so both
            // attachments carry one file name.
            Mail l_objMail = ReadMail(l_strFolder, EML.Replace("--b1--", "--b1\r\nContent-Type: text/plain; name=\"notes.txt\"\r\n"
                + "Content-Disposition: attachment; filename=\"notes.txt\"\r\n\r\nsecond body\r\n--b1--"));
            CreateWriterParams l_objWriterParams = new CreateWriterParams();
            l_objWriterParams.p_strPath = l_strFolder;
            l_objWriterParams.objWriterSubTypes = WriterSubTypes.DOCUMNET_DOCX_Type;
            CreateParams l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = l_objMail;
            l_objParams.DestinationFolderPath = l_strFolder;
            l_objParams.DestinationFileNameWithoutExtension = "report";
            Assert.True(Load("DocxWriter.dll", "DocxWriterFactory", l_objWriterParams).AddItem(null, l_objParams));
            Assert.Equal("attachment body", File.ReadAllText(l_strFolder + "\\report\\notes.txt").Trim());
            // The second copy gets "(1)" before its extension instead of overwriting the first.
            Assert.Equal("second body", File.ReadAllText(l_strFolder + "\\report\\notes(1).txt").Trim());
        }

        /// <summary>
        /// The export as the window runs it, with no temporary folder: after an HTML export, a
        /// document export writes the document alone, no HTML page beside it.
        /// </summary>
        [Fact]
        public void DocxWriter_AfterAnHtmlExport_WritesNoHtmlPage()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "dh_" + Guid.NewGuid().ToString("N"));
            Mail l_objMail = ReadMail(l_strFolder);
            CreateParams l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = l_objMail;
            // The HTML export goes to its own "html" subfolder, apart from the document's "doc"
            // folder. Neither CreateParams sets TempStorageFolderPath.
            l_objParams.DestinationFolderPath = Path.Combine(l_strFolder, "html");
            l_objParams.DestinationFileNameWithoutExtension = "report";
            Directory.CreateDirectory(l_objParams.DestinationFolderPath);
            // The HTML writer is loaded from HtmlWriter2.exe with empty writer params.
            Assert.True(Load("HtmlWriter2.exe", "HTMLWriter2Factory", new CreateWriterParams()).AddItem(null, l_objParams));

            CreateWriterParams l_objWriterParams = new CreateWriterParams();
            l_objWriterParams.p_strPath = Path.Combine(l_strFolder, "doc");
            l_objWriterParams.objWriterSubTypes = WriterSubTypes.DOCUMNET_DOCX_Type;
            // A fresh CreateParams is used, so nothing carries over from the HTML call except the
            // shared Mail object.
            l_objParams = new CreateParams();
            l_objParams.objGenericMsgItem = l_objMail;
            l_objParams.DestinationFolderPath = l_objWriterParams.p_strPath;
            l_objParams.DestinationFileNameWithoutExtension = "report";
            Directory.CreateDirectory(l_objParams.DestinationFolderPath);
            Assert.True(Load("DocxWriter.dll", "DocxWriterFactory", l_objWriterParams).AddItem(null, l_objParams));
            Assert.Single(Directory.GetFiles(l_objParams.DestinationFolderPath, "report.docx"));
            // Only the "doc" folder is searched, so the HTML written under "html" does not count.
            Assert.Empty(Directory.GetFiles(l_objParams.DestinationFolderPath, "*.html"));
        }

        [Fact]
        public void Printer_PrintsMailWithoutLeavingTempFiles_FailsForUnprintableItem()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "pr_" + Guid.NewGuid().ToString("N"));
            Mail l_objMail = ReadMail(l_strFolder);
            string l_strTemp = Path.Combine(l_strFolder, "tmp");
            // The folder must exist here, because Directory.GetFiles below throws on a folder that
            // is missing.
            Directory.CreateDirectory(l_strTemp);
            IWriter l_objWriter = Load("PrinterWriter.dll", "PrinterWriterFactory", new CreateWriterParams());
            ItemInfo l_objSuccess = null;
            // A flag is enough here because the test checks only whether the failure event fired.
            bool l_blnFailed = false;
            l_objWriter.OnExportSuccess += p => l_objSuccess = p;
            l_objWriter.OnExportFailure += p => l_blnFailed = true;

            CreateParamsForPrinter l_objParams = new CreateParamsForPrinter();
            l_objParams.objGenericMsgItem = l_objMail;
            l_objParams.TempStorageFolderPath = l_strTemp;
            l_objParams.pdfPageDetails = new PDFSettings();
            // The PDF settings are left at their defaults, with one copy.
            l_objParams.NumberOfCopies = 1;
            // With no printer the print call fails inside PrintFile, so the item is reported as not
            // printed; the PDF it wrote is removed.
            Assert.False(l_objWriter.AddItem(null, l_objParams));
            Assert.Null(l_objSuccess);
            Assert.True(l_blnFailed);
            // GetFiles is not recursive: this checks files directly in the temporary folder, not
            // in any subfolders.
            Assert.Empty(Directory.GetFiles(l_strTemp));

            // The flag is reset so the next assertion reflects only the second AddItem.
            l_blnFailed = false;
            // A DocumentItem in place of a Mail is expected to be rejected and to raise the
            // failure event.
            l_objParams.objGenericMsgItem = new DocumentItem();
            Assert.False(l_objWriter.AddItem(null, l_objParams));
            Assert.True(l_blnFailed);
            l_objWriter.Release();
        }
    }
}
