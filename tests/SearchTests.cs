using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalneVan.Tools.SysDataGridView;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The EML viewer's search: two files added as Add File does (ScanFile, internal) are indexed
    /// through IndexerManager and the index engine, and Enter in a box of the search view lists
    /// the mails that hold the word.
    /// </summary>
    public class SearchTests
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        [Fact]
        public void AddFiles_SearchAWord_ListsOnlyTheMailThatHoldsIt()
        {
            string l_strWord = "w" + Guid.NewGuid().ToString("N");
            string l_strFolder = Path.Combine(Path.GetTempPath(), "st_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strFolder);
            string[] l_Mails = { "Budget", "Picnic" };
            foreach (string l_strSubject in l_Mails)
            {
                File.WriteAllText(Path.Combine(l_strFolder, l_strSubject + ".eml"), "From: Carol <carol@example.com>\r\nTo: Dan <dan@example.com>\r\nSubject: "
                    + l_strSubject + "\r\nDate: Tue, 4 Jun 2024 09:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\nSee "
                    + (l_strSubject == "Budget" ? l_strWord : "you") + " soon.\r\n");
            }
            Type l_WindowType = typeof(RalneLio.Tools.OutlookComponent.OutlookStyleUIView);
            // The programs switch indexing on for a quick scan in their App.config.
            l_WindowType.Assembly.GetType("RalneLio.Tools.OutlookComponent.Common+MessageClass").GetField("DoIndexing", ANY).SetValue(null, true);

            using (EMLViewer.EMLViewerPro l_Window = new EMLViewer.EMLViewerPro("DEMO", "100"))
            {
                IntPtr l_Handle = l_Window.Handle;
                foreach (string l_strSubject in l_Mails)
                {
                    l_WindowType.GetMethod("ScanFile", ANY).Invoke(l_Window, new object[] { Path.Combine(l_strFolder, l_strSubject + ".eml") });
                }
                // The search view's filter rows come from XML\IndexAttribute.xml beside the starting
                // program, which the test host is not: its Enter is raised as a box of it raises it.
                Control l_SearchView = l_Window.Controls.Find("FilterUserControl", true)[0];
                Delegate l_EnterKeyPressed = (Delegate)l_SearchView.GetType().GetField("OnEnterKeyPressed", ANY).GetValue(l_SearchView);
                TextBox l_Box = new TextBox();
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridViewMails", true)[0];

                // The files are read and indexed on their own threads: Enter is pressed until the mail is found.
                Action<string, string> l_SearchUntilFound = (l_strText, l_strSubject) =>
                {
                    l_Box.Text = l_strText;
                    for (int i = 0; i < 300 && (l_Grid.m_dtCacheSource == null
                        || !l_Grid.m_dtCacheSource.Rows.Cast<System.Data.DataRow>().Any(r => l_strSubject.Equals(r["Subject"]))); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        l_EnterKeyPressed.DynamicInvoke(l_Box, new KeyPressEventArgs('\r'));
                    }
                };
                l_SearchUntilFound(l_strWord, "Budget");
                Assert.Single(l_Grid.m_dtCacheSource.Rows);
                Assert.Equal("Budget", l_Grid.m_dtCacheSource.Rows[0]["Subject"]);

                // The list opens the first mail found in the preview, also when it held a mail before.
                l_SearchUntilFound("Picnic", "Picnic");
                Control l_Header = l_Window.Controls.Find("MailViewUserControl", true)[0].Controls.Find("panelHeader", true)[0];
                Assert.Contains(l_Header.Controls.Cast<Control>(), c => c.Text == "Subject: Picnic");

                l_Box.Text = "zebra";
                l_EnterKeyPressed.DynamicInvoke(l_Box, new KeyPressEventArgs('\r'));
                Assert.Empty(l_Grid.m_dtCacheSource.Rows);
            }
        }

        /// <summary>
        /// The Search command shows the search view above the mail list, not over its first rows.
        /// </summary>
        [Fact]
        public void SearchCommand_ShowsTheSearchViewAboveTheMailList()
        {
            using (EMLViewer.EMLViewerPro l_Window = new EMLViewer.EMLViewerPro("DEMO", "100"))
            {
                IntPtr l_Handle = l_Window.Handle;
                Type l_WindowType = typeof(RalneLio.Tools.OutlookComponent.OutlookStyleUIView);
                // The mail views, as the window shows them when it opens; then Search.
                l_WindowType.GetMethod("exNavigationPanel_Click", ANY).Invoke(l_Window, new object[] { null, EventArgs.Empty });
                l_WindowType.GetMethod("sysBtnSearch_Click", ANY).Invoke(l_Window, new object[] { null, EventArgs.Empty });

                Control l_SearchView = l_Window.Controls.Find("FilterUserControl", true)[0];
                Control l_List = l_Window.Controls.Find("MailsViewUserControl", true)[0];
                Assert.True(l_List.Top >= l_SearchView.Bottom, l_List.Top + " < " + l_SearchView.Bottom);
            }
        }
    }
}
