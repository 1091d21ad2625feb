using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Widgets.SysMessagingPreviewList;
using RalneLio.Tools.OutlookComponent;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The mail list's Export Selected, as the main window joins it: of a three-mail .mbox, two
    /// mails are checked in the list; the export options open, HTML is chosen with a destination,
    /// and only the two checked mails are written.
    /// </summary>
    public class ExportSelectedTests
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        [Fact]
        public void ExportSelected_TwoCheckedOfThree_WritesTheTwo()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "expsel_" + Guid.NewGuid().ToString("N"));
            string l_strDest = Path.Combine(l_strFolder, "out");
            Directory.CreateDirectory(l_strDest);
            string l_strMbox = Path.Combine(l_strFolder, "three.mbox");
            File.WriteAllText(l_strMbox, string.Concat(new[] { "Alpha", "Beta", "Gamma" }.Select((s, i) =>
                "From a@example.com Mon Jun  " + (i + 1) + " 10:00:00 2024\nFrom: A <a@example.com>\nSubject: " + s + " mail\n"
                + "Date: Mon, " + (i + 1) + " Jun 2024 10:00:00 +0000\nMIME-Version: 1.0\nContent-Type: text/plain\n\n" + s + ".\n\n")));

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                MailsViewUserControl l_List = (MailsViewUserControl)l_Window.Controls.Find("MailsViewUserControl", true)[0];
                SysDataGridView l_Grid = (SysDataGridView)l_List.Controls.Find("sysDataGridViewMails", true)[0];
                MainWindowTests.ScanAndClickFolder(l_Window, l_strMbox, n => l_Grid.m_dtCacheSource != null && l_Grid.m_dtCacheSource.Rows.Count >= 3);
                // The list's check boxes set the row's [Select All].
                l_Grid.m_dtCacheSource.Rows[0]["Select All"] = true;
                l_Grid.m_dtCacheSource.Rows[2]["Select All"] = true;

                PressExportSelected(l_Window, l_List, l_strDest);
            }

            string[] l_Html = Directory.GetFiles(l_strFolder, "*.html", SearchOption.AllDirectories);
            Assert.Equal(2, l_Html.Length);
            Assert.Contains(l_Html, f => File.ReadAllText(f).Contains("Alpha mail"));
            Assert.Contains(l_Html, f => File.ReadAllText(f).Contains("Gamma mail"));
        }

        /// <summary>
        /// With no row ticked, Export Selected exports the item that Down has moved the list to (and
        /// the preview shows), not the row last clicked.
        /// </summary>
        [Theory]
        [InlineData(".mbox", "From a@example.com Mon Jun  3 10:00:00 2024\nFrom: A <a@example.com>\nSubject: Alpha mail\n\nHi.\n\n"
            + "From a@example.com Mon Jun  3 11:00:00 2024\nFrom: A <a@example.com>\nSubject: Beta mail\n\nHi.\n\n"
            + "From a@example.com Mon Jun  3 12:00:00 2024\nFrom: A <a@example.com>\nSubject: Gamma mail\n\nHi.\n\n", "Mails")]
        [InlineData(".vcf", "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Alpha Card\r\nEND:VCARD\r\nBEGIN:VCARD\r\nVERSION:3.0\r\nFN:Beta Card\r\nEND:VCARD\r\n"
            + "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Gamma Card\r\nEND:VCARD\r\n", "Contacts")]
        public void ExportSelected_AfterDownKey_WritesTheItemMovedTo(string p_strExt, string p_strText, string p_strKind)
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "expkey_" + Guid.NewGuid().ToString("N"));
            string l_strDest = Path.Combine(l_strFolder, "out");
            Directory.CreateDirectory(l_strDest);
            string l_strFile = Path.Combine(l_strFolder, "three" + p_strExt);
            File.WriteAllText(l_strFile, p_strText);

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                UserControl l_List = (UserControl)l_Window.Controls.Find(p_strKind + "ViewUserControl", true)[0];
                SysDataGridView l_Grid = (SysDataGridView)l_List.Controls.Find("sysDataGridView" + p_strKind, true)[0];
                MainWindowTests.ScanAndClickFolder(l_Window, l_strFile, n => l_Grid.RowCount == 3);
                l_Grid.CurrentCell = l_Grid.Rows[1].Cells[3];
                l_List.GetType().GetMethod("ProcessCmdKey", ANY).Invoke(l_List, new object[] { new Message(), Keys.Down });

                PressExportSelected(l_Window, l_List, l_strDest);
            }

            string[] l_Html = Directory.GetFiles(l_strFolder, "*.html", SearchOption.AllDirectories);
            Assert.Single(l_Html);
            Assert.Contains("Gamma", File.ReadAllText(l_Html[0]));
        }

        /// <summary>
        /// Presses the list's Export Selected; the export options keep their first format, HTML, get
        /// p_strDest typed in and close as their Export button closes them; the alert that ends the
        /// export is closed. Returns once it is.
        /// </summary>
        internal static void PressExportSelected(Form p_Window, UserControl p_List, string p_strDest)
        {
            bool l_blEnded = false;
            Timer l_Timer = new Timer();
            l_Timer.Interval = 200;
            l_Timer.Tick += delegate
            {
                foreach (Form l_Form in Application.OpenForms.Cast<Form>().Where(f => f != p_Window).ToList())
                {
                    ExportModule.ExportOptionView l_Options = l_Form as ExportModule.ExportOptionView;
                    if (l_Options != null)
                    {
                        l_Options.Controls.Find("txtbxDestinationPath", true)[0].Text = p_strDest;
                        l_Options.ExportCanceled = false;
                    }
                    else
                    {
                        l_blEnded = true;
                        l_Form.Close();
                    }
                }
            };
            l_Timer.Start();
            p_List.GetType().GetMethod("sysBtnExport_Click", ANY).Invoke(p_List, new object[] { null, EventArgs.Empty });
            for (int i = 0; i < 300 && !l_blEnded; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            l_Timer.Dispose();
        }
    }
}
