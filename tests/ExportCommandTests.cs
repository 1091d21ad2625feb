using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's Export command: a scanned .eml file's folder is checked and exported through
    /// the export dialog; ViewManager finds the writer in XML\Writer.xml and loads it through
    /// WriterManager. The members are internal, so they are reached as the windows call them.
    /// </summary>
    public class ExportCommandTests
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The main window's Export button opens the export dialog; a user picks HTML, types a folder
        /// of this machine ("/tmp/..." on Linux) and presses the dialog's Export. The mail is written
        /// under the typed folder.
        /// </summary>
        [Fact]
        public void ExportDialog_FolderOfThisMachine_WritesUnderIt()
        {
            string l_strEml = WriteMail("From: Alice <alice@example.com>\r\nTo: Bob <bob@example.com>\r\nSubject: Dialog export check\r\n"
                + "Date: Mon, 3 Jun 2024 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\nHello.\r\n");
            string l_strFolder = Path.GetDirectoryName(l_strEml);

            RunExportDialog(l_strEml, l_strFolder, "HTML", delegate { return Directory.GetFiles(l_strFolder, "*.html", SearchOption.AllDirectories).Length > 0; });

            string[] l_Html = Directory.GetFiles(l_strFolder, "*.html", SearchOption.AllDirectories);
            Assert.NotEmpty(l_Html);
            Assert.Contains("Dialog export check", File.ReadAllText(l_Html[0]));
        }

        /// <summary>
        /// HTML breaks a plain body's lines as they are in the mail.
        /// </summary>
        [Fact]
        public void ExportDialog_Html_KeepsThePlainBodysLines()
        {
            string l_strEml = WriteMail("From: Alice <alice@example.com>\r\nSubject: Two lines\r\nContent-Type: text/plain\r\n\r\nFirst line.\r\nSecond line.\r\n");
            string l_strFolder = Path.GetDirectoryName(l_strEml);

            RunExportDialog(l_strEml, l_strFolder, "HTML", delegate { return Directory.GetFiles(l_strFolder, "*.html", SearchOption.AllDirectories).Length > 0; });

            Assert.Contains("First line.<br>Second line.", File.ReadAllText(Directory.GetFiles(l_strFolder, "*.html", SearchOption.AllDirectories).Single()));
        }

        /// <summary>
        /// CSV names an attached mail by the file name the mail gives it, under which the export saves
        /// the attached mail's bytes; TXT saves the attached mail too.
        /// </summary>
        [Fact]
        public void ExportDialog_Csv_NamesTheAttachedMailAsSaved()
        {
            string l_strEml = WriteMail("From: Alice <alice@example.com>\r\nSubject: Forward\r\nContent-Type: multipart/mixed; boundary=\"b\"\r\n\r\n"
                + "--b\r\nContent-Type: text/plain\r\n\r\nSee below.\r\n--b\r\nContent-Type: message/rfc822\r\nContent-Disposition: attachment; filename=\"Inner.eml\"\r\n\r\n"
                + "From: Carol <carol@example.com>\r\nSubject: Inner subject\r\n\r\nInner body.\r\n--b--\r\n");
            string l_strFolder = Path.GetDirectoryName(l_strEml);

            RunExportDialog(l_strEml, l_strFolder, "CSV", delegate (string p_strAlerts) { return p_strAlerts.Contains("exported"); });

            // Saved as the mail holds it, with its CRLF line ends (they were written as the machine's LF).
            Assert.Equal("From: Carol <carol@example.com>\r\nSubject: Inner subject\r\n\r\nInner body.",
                File.ReadAllText(Assert.Single(Directory.GetFiles(l_strFolder, "Inner.eml", SearchOption.AllDirectories))));
            Assert.Contains("\\Inner.eml", File.ReadAllText(Directory.GetFiles(l_strFolder, "*_Mails.csv", SearchOption.AllDirectories).Single()));

            // TXT saves the attached mail as the reader names it (by its subject), also with CRLF line ends.
            l_strFolder = Path.GetDirectoryName(WriteMail(File.ReadAllText(l_strEml)));
            RunExportDialog(Path.Combine(l_strFolder, "note.eml"), l_strFolder, "TXT", delegate (string p_strAlerts) { return p_strAlerts.Contains("exported"); });
            Assert.Contains("Subject: Inner subject\r\n", File.ReadAllText(Assert.Single(Directory.GetFiles(l_strFolder, "Inner subject.eml", SearchOption.AllDirectories))));
        }

        /// <summary>
        /// A naming convention chosen in the export's Advanced Settings names the written file, and
        /// only in the formats that have one.
        /// </summary>
        [Fact]
        public void ExportDialog_NamingConventionChosen_NamesTheFileByIt()
        {
            string l_strEml = WriteMail("From: Alice <alice@example.com>\r\nSubject: Named export\r\n"
                + "Date: Mon, 3 Jun 2024 12:00:00 +0000\r\nContent-Type: text/plain\r\n\r\nHello.\r\n");
            string l_strFolder = Path.GetDirectoryName(l_strEml);
            // The convention as Advanced Settings saves it in HTML's settings node, which the options read.
            string l_strSettings = Path.Combine(Path.GetDirectoryName(typeof(ExportModule.ExportSettings).Assembly.Location), "XML", "BasicExportSettings2.xml");
            string l_strOriginal = File.ReadAllText(l_strSettings);
            System.Xml.XmlDocument l_Doc = new System.Xml.XmlDocument();
            l_Doc.Load(l_strSettings);
            l_Doc.SelectSingleNode("//HTMLSettings/Control[@name='NamingConvention']").Attributes["value"].Value = "Date_YYYY_MM_DD_Subject";
            l_Doc.Save(l_strSettings);
            // vCard has no naming convention of its own: a card exported with HTML's convention set is named by its name.
            string l_strVcf = WriteMail("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Smith;Anna;;;\r\nFN:Anna Smith\r\nEND:VCARD\r\n", "card.vcf");
            try
            {
                RunExportDialog(l_strEml, l_strFolder, "HTML", delegate { return Directory.GetFiles(l_strFolder, "*.html", SearchOption.AllDirectories).Length > 0; });
                RunExportDialog(l_strVcf, Path.GetDirectoryName(l_strVcf), "vCard", delegate (string p_strAlerts) { return p_strAlerts.Contains("exported"); });
            }
            finally
            {
                File.WriteAllText(l_strSettings, l_strOriginal);
            }

            Assert.Equal("2024-06-03_Named export.html", Path.GetFileName(Directory.GetFiles(l_strFolder, "*.html", SearchOption.AllDirectories).Single()));
            Assert.Equal("Anna Smith.vcf", Path.GetFileName(Directory.GetFiles(Path.GetDirectoryName(l_strVcf), "*.vcf", SearchOption.AllDirectories).Single(f => f != l_strVcf)));
        }

        /// <summary>
        /// DOCUMENT, with the DOCX choice the dialog opens with, writes each mail as a .docx, its
        /// attachments in a folder named as the document: two mails of one subject keep both.
        /// </summary>
        [Fact]
        public void ExportDialog_Document_WritesDocx()
        {
            string l_strMail = "From: Alice <alice@example.com>\nSubject: Word export check\nContent-Type: multipart/mixed; boundary=\"B\"\n\n"
                + "--B\nContent-Type: text/plain\n\nHello.\n--B\nContent-Type: text/plain; name=\"a.txt\"\nContent-Disposition: attachment; filename=\"a.txt\"\n\n{0}\n--B--\n\n";
            string l_strMbox = WriteMail("From - Thu Jun 06 08:00:00 2024\n" + string.Format(l_strMail, "First") + "From - Fri Jun 07 08:00:00 2024\n" + string.Format(l_strMail, "Second"), "box.mbox");
            string l_strFolder = Path.GetDirectoryName(l_strMbox);

            RunExportDialog(l_strMbox, l_strFolder, "DOCUMENT", delegate (string p_strAlerts) { return p_strAlerts.Contains("exported"); });

            string[] l_Docx = Directory.GetFiles(l_strFolder, "*.docx", SearchOption.AllDirectories);
            Assert.Equal(2, l_Docx.Length);
            using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument l_Doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(l_Docx[0], false))
                Assert.Contains("Word export check", l_Doc.MainDocumentPart.Document.Body.InnerText);
            string[] l_Attached = Directory.GetFiles(l_strFolder, "a.txt", SearchOption.AllDirectories).Select(f => File.ReadAllText(f).Trim()).OrderBy(t => t).ToArray();
            Assert.Equal(new[] { "First", "Second" }, l_Attached);
        }

        /// <summary>
        /// PRINT prints the mail through a PDF in the temporary folder; with no printer the print call
        /// fails, so the export ends with a failure.
        /// </summary>
        [Fact]
        public void ExportDialog_Print_ReportsAFailedPrint()
        {
            string l_strEml = WriteMail("From: Alice <alice@example.com>\r\nSubject: Print check\r\nContent-Type: text/plain\r\n\r\nHello.\r\n");

            string l_strAlerts = RunExportDialog(l_strEml, Path.GetDirectoryName(l_strEml), "PRINT", delegate (string p_strAlerts) { return p_strAlerts.Contains("exported"); });

            Assert.Contains("Item(s) was not exported successfully.", l_strAlerts);
        }

        /// <summary>
        /// PDF writes the text of a mail that has an HTML body only.
        /// </summary>
        [Fact]
        public void ExportDialog_Pdf_WritesTheHtmlBodysText()
        {
            string l_strEml = WriteMail("From: Alice <alice@example.com>\r\nSubject: Pdf export check\r\nContent-Type: text/html\r\n\r\n<p>Hello from <b>HTML</b>.</p>\r\n");
            string l_strFolder = Path.GetDirectoryName(l_strEml);
            Func<string> l_Pdf = delegate
            {
                string[] l_Files = Directory.GetFiles(l_strFolder, "*.pdf", SearchOption.AllDirectories);
                return l_Files.Length > 0 ? File.ReadAllText(l_Files[0]) : string.Empty;
            };

            RunExportDialog(l_strEml, l_strFolder, "PDF", delegate { return l_Pdf().Contains("%%EOF"); });

            Assert.Contains("(Hello from HTML.", l_Pdf());
        }

        /// <summary>
        /// PDF numbers a file whose name is taken, as the other formats do: two mails of one subject
        /// give two PDFs.
        /// </summary>
        [Fact]
        public void ExportDialog_Pdf_TwoMailsOfOneSubject_WritesBoth()
        {
            string l_strMbox = WriteMail("From - Thu Jun 06 08:00:00 2024\nFrom: Eve <eve@example.com>\nSubject: Same\n\nFirst.\n\n"
                + "From - Fri Jun 07 08:00:00 2024\nFrom: Frank <frank@example.com>\nSubject: Same\n\nSecond.\n", "box.mbox");
            string l_strFolder = Path.GetDirectoryName(l_strMbox);

            RunExportDialog(l_strMbox, l_strFolder, "PDF", delegate (string p_strAlerts) { return p_strAlerts.Contains("exported"); });

            Assert.Equal(2, Directory.GetFiles(l_strFolder, "Same*.pdf", SearchOption.AllDirectories).Length);
        }

        /// <summary>
        /// MHT writes a contact of a .vcf file (the writer builds it through an .eml in the temporary folder);
        /// a field's text shows as written, its angle brackets encoded once.
        /// </summary>
        [Fact]
        public void ExportDialog_Mht_WritesAContact()
        {
            string l_strVcf = WriteMail("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Smith;Anna;;;\r\nFN:Anna Smith\r\nTEL;TYPE=HOME:+1 555 0100\r\nNOTE:Press <Enter> to confirm\r\nEND:VCARD\r\n", "card.vcf");
            string l_strFolder = Path.GetDirectoryName(l_strVcf);

            string l_strAlerts = RunExportDialog(l_strVcf, l_strFolder, "MHT", delegate (string p_strAlerts) { return p_strAlerts.Contains("exported"); });

            Assert.Contains("Item(s) is exported successfully.", l_strAlerts);
            string l_strMht = Directory.GetFiles(l_strFolder, "*.mht", SearchOption.AllDirectories).Single();
            Assert.Equal("Anna Smith.mht", Path.GetFileName(l_strMht));
            Assert.Contains("<td>Press &lt;Enter&gt; to confirm</td>", MimeKit.MimeMessage.Load(l_strMht).HtmlBody);
        }

        /// <summary>
        /// MHT saves a card's photo beside the contact's .mht under the photo's name.
        /// </summary>
        [Fact]
        public void ExportDialog_Mht_SavesTheContactsPhotoUnderItsName()
        {
            string l_strVcf = WriteMail("BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Anna Smith\r\nPHOTO;ENCODING=b;TYPE=JPEG:/9j/4A==\r\nEND:VCARD\r\n", "card.vcf");
            string l_strFolder = Path.GetDirectoryName(l_strVcf);

            RunExportDialog(l_strVcf, l_strFolder, "MHT", delegate (string p_strAlerts) { return p_strAlerts.Contains("exported"); });

            Assert.Equal("ContactImage.jpeg", Path.GetFileName(Directory.GetFiles(l_strFolder, "*.jpeg", SearchOption.AllDirectories).Single()));
        }

        /// <summary>
        /// A typed folder that does not exist is named back to the user, and nothing is exported.
        /// </summary>
        [Fact]
        public void ExportDialog_FolderThatDoesNotExist_IsNamedInTheMessage()
        {
            string l_strEml = WriteMail("From: Alice <alice@example.com>\r\nSubject: Missing folder\r\nContent-Type: text/plain\r\n\r\nHello.\r\n");
            string l_strFolder = Path.GetDirectoryName(l_strEml);
            string l_strMissing = Path.Combine(l_strFolder, "missing");

            string l_strAlerts = RunExportDialog(l_strEml, l_strMissing, "HTML", null);

            Assert.Contains("\"" + l_strMissing + "\"", l_strAlerts);
            Assert.False(Directory.Exists(l_strMissing));
        }

        /// <summary>
        /// The export options, opened as the main window opens them, read their title on showing from
        /// the settings' Header node, whose images lie beside the assembly.
        /// </summary>
        [Fact]
        public void ExportOptions_Title_IsReadFromTheHeader()
        {
            using (ExportModule.ExportOptionView l_Options = new ExportModule.ExportOptionView(true, false))
            {
                l_Options.Show();
                Assert.Equal("Export Options", l_Options.Controls.Find("sysLblTitle", true)[0].Text);
            }
        }

        /// <summary>
        /// DOCUMENT's Word choices (DOCX, DOC, RTF) each lie within the width of their group box, so each can be picked.
        /// </summary>
        [Fact]
        public void ExportOptions_Document_ShowsEachWordChoice()
        {
            using (ExportModule.ExportOptionView l_Options = new ExportModule.ExportOptionView(true, false))
            {
                l_Options.Show();
                Control l_Box = l_Options.Controls.Find("groupBox1", true)[0];
                foreach (RadioButton l_Choice in l_Box.Controls.OfType<RadioButton>())
                    Assert.True(l_Choice.Right <= l_Box.ClientSize.Width, l_Choice.Text);
            }
        }

        /// <summary>
        /// The paper preferences' font colour stays as it was when the colour picker is cancelled.
        /// </summary>
        [Fact]
        public void PaperPreference_ColourPickerCancelled_KeepsTheFontColour()
        {
            ExportModule.Classes.Commons.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager("ExportModule.ExportModule", typeof(ExportModule.ExportOptionView).Assembly);
            using (ExportModule.UserControls.PaperPreference l_Paper = new ExportModule.UserControls.PaperPreference())
            using (Timer l_Timer = new Timer())
            {
                Control l_Label = l_Paper.Controls.Find("sysLblFontColor", true)[0];
                l_Label.Text = "Red";
                l_Timer.Interval = 200;
                l_Timer.Tick += delegate
                {
                    foreach (Form l_Form in Application.OpenForms.Cast<Form>().ToArray())
                        l_Form.DialogResult = DialogResult.Cancel;
                };
                l_Timer.Start();
                typeof(ExportModule.UserControls.PaperPreference).GetMethod("cmbx_pdf_fontcolor_Click", ANY).Invoke(l_Paper, new object[] { null, EventArgs.Empty });
                Assert.Equal("Red", l_Label.Text);
            }
        }

        /// <summary>
        /// Validate checks the live-exchange user with the credentials set at the time: after the
        /// export settings replace them, a second Validate uses the new ones (the address taken
        /// into the mailbox table is the new credentials').
        /// </summary>
        [Fact]
        public void UserValidation_SecondValidate_UsesTheCurrentCredentials()
        {
            // The export options' captions, as the options window sets them before its controls.
            ExportModule.Classes.Commons.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager("ExportModule.ExportModule", typeof(ExportModule.ExportOptionView).Assembly);
            ExportModule.Settings.ExportAs l_Was = ExportModule.ExportOptionView.ExpAs;
            System.Data.DataTable l_Table = new System.Data.DataTable();
            l_Table.Columns.Add("User SMTP Address");
            l_Table.Rows.Add("");
            ExportModule.Settings.GeneralSettings.m_dtMailboxInfo = l_Table;
            ExportModule.ExportOptionView.ExpAs = ExportModule.Settings.ExportAs.EXCHANGE;
            try
            {
                using (ExportModule.UserControls.UserValidationControl l_Control = new ExportModule.UserControls.UserValidationControl())
                {
                    l_Control.Controls.Find("sysTextBoxSamActName", true)[0].Text = "bob";
                    l_Control.Controls.Find("sysTxtPass", true)[0].Text = "secret";
                    foreach (string l_strAddress in new[] { "first@example.com", "second@example.com" })
                    {
                        ExportModule.Settings.GeneralSettings.m_objExchangeUserCredentials = new TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials();
                        ExportModule.Settings.GeneralSettings.m_objExchangeUserCredentials.ExchangeActDirIP = "127.0.0.1";
                        ExportModule.Settings.GeneralSettings.m_objExchangeUserCredentials.UserSMTPAdd = l_strAddress;
                        l_Control.GetType().GetMethod("sysBtnValidate_Click", ANY).Invoke(l_Control, new object[] { null, EventArgs.Empty });
                        Assert.Equal(l_strAddress, l_Table.Rows[0]["User SMTP Address"]);
                    }
                }
            }
            finally
            {
                ExportModule.ExportOptionView.ExpAs = l_Was;
                ExportModule.Settings.GeneralSettings.m_objExchangeUserCredentials = null;
            }
        }

        /// <summary>
        /// Writes a mail of p_strText as note.eml (or a file named p_strName) in a new folder of its own.
        /// </summary>
        private static string WriteMail(string p_strText, string p_strName = "note.eml")
        {
            string l_strEml = Path.Combine(Path.GetTempPath(), "exp_" + Guid.NewGuid().ToString("N"), p_strName);
            Directory.CreateDirectory(Path.GetDirectoryName(l_strEml));
            File.WriteAllText(l_strEml, p_strText);
            return l_strEml;
        }

        /// <summary>
        /// Scans p_strEml in the window and checks its folder in the folder tree.
        /// </summary>
        private static TreeView ScanAndCheck(OutlookStyleUIView p_Window, string p_strEml)
        {
            IntPtr l_Handle = p_Window.Handle;
            Type l_WindowType = typeof(OutlookStyleUIView);
            l_WindowType.GetMethod("ScanFile", ANY).Invoke(p_Window, new object[] { p_strEml });

            // The reader fills the folder tree through BeginInvoke; the end of the scan clears the status text.
            TreeView l_Tree = (TreeView)l_WindowType.GetField("sysTreeView_FolderList", ANY).GetValue(p_Window);
            ToolStripItem l_Status = (ToolStripItem)l_WindowType.GetField("toolStripStatusLabel_Status", ANY).GetValue(p_Window);
            TreeNode l_Folder = null;
            for (int i = 0; i < 300 && (l_Folder == null || l_Status.Text != ""); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                l_Folder = l_Tree.Nodes.Count > 0 && l_Tree.Nodes[0].Nodes.Count > 0 && l_Tree.Nodes[0].Nodes[0].Nodes.Count > 0 ? l_Tree.Nodes[0].Nodes[0].Nodes[0] : null;
            }
            Assert.NotNull(l_Folder);
            l_Folder.Checked = true;
            return l_Tree;
        }

        /// <summary>
        /// Presses the window's Export button. In the dialog that opens, the folder is checked,
        /// p_strFormat is picked, p_strDest is typed into the destination box, which is then left, and the
        /// dialog's Export is pressed; a dialog still open afterwards is cancelled. Every alert shown
        /// is closed, its text kept. Returns once p_Done holds for the alerts' texts (or after the dialog, with none).
        /// </summary>
        internal static string RunExportDialog(string p_strEml, string p_strDest, string p_strFormat, Func<string, bool> p_Done)
        {
            string l_strAlerts = string.Empty;
            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            using (Timer l_Timer = new Timer())
            {
                ScanAndCheck(l_Window, p_strEml);
                int l_iTicks = 0;
                l_Timer.Interval = 200;
                l_Timer.Tick += delegate
                {
                    foreach (Form l_Form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (l_Form.GetType().Name == "AlertForm")
                        {
                            l_strAlerts += string.Join("\n", l_Form.Controls.Cast<Control>().Select(c => c.Text)) + "\n";
                            l_Form.Close();
                        }
                        else if (l_Form is ExportModule.ExportOptionView && l_iTicks++ == 0)
                        {
                            Type l_DlgType = l_Form.GetType();
                            foreach (TreeNode l_Node in ((TreeView)l_DlgType.GetField("sysTreeView_ExportList", ANY).GetValue(l_Form)).Nodes)
                                CheckAll(l_Node);
                            DataGridView l_Grid = (DataGridView)l_DlgType.GetField("sysDataGridViewExportOptionHolder", ANY).GetValue(l_Form);
                            int l_iRow = l_Grid.Rows.Cast<DataGridViewRow>().First(r => p_strFormat.Equals(r.Cells["Export Type Name"].Value)).Index;
                            l_DlgType.GetMethod("sysDataGridViewExportOptionHolder_CellMouseClick", ANY).Invoke(l_Form,
                                new object[] { l_Grid, new DataGridViewCellMouseEventArgs(1, l_iRow, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                            TextBox l_Box = (TextBox)l_DlgType.GetField("txtbxDestinationPath", ANY).GetValue(l_Form);
                            l_Box.Text = p_strDest;
                            typeof(Control).GetMethod("OnValidated", ANY).Invoke(l_Box, new object[] { EventArgs.Empty });
                            // Pressed once the tick has returned, so the alerts it may open are closed by later ticks.
                            l_Form.BeginInvoke(new Action(((Button)l_DlgType.GetField("sysBtnExport", ANY).GetValue(l_Form)).PerformClick));
                        }
                        else if (l_Form is ExportModule.ExportOptionView && l_iTicks++ > 5)
                        {
                            l_Form.BeginInvoke(new Action(((Button)l_Form.GetType().GetField("sysBtnCancle", ANY).GetValue(l_Form)).PerformClick));
                        }
                    }
                };
                l_Timer.Start();
                typeof(OutlookStyleUIView).GetMethod("sysBtnExport_Click", ANY).Invoke(l_Window, new object[] { null, EventArgs.Empty });
                for (int i = 0; i < 300 && p_Done != null && !p_Done(l_strAlerts); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            }
            return l_strAlerts;
        }

        private static void CheckAll(TreeNode p_Node)
        {
            p_Node.Checked = true;
            foreach (TreeNode l_Child in p_Node.Nodes)
                CheckAll(l_Child);
        }
    }
}
