/*
 * Adds .eml and .mbox files to the viewer's window by invoking its non-public ScanFile through
 * reflection, then checks what the folder tree, the mail grid and the preview show. The scans run
 * on their own threads, so each test polls: it pumps messages with Application.DoEvents and sleeps
 * 100 ms for at most 300 passes, which is about 30 seconds. On every tenth pass it selects a
 * file's folder node again. That node is found at Nodes[file].Nodes[0].Nodes[0], two levels under
 * the file's top node. The results are read from the grid's m_dtCacheSource rows and from the
 * texts of the controls in the preview header.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.View;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Two .eml files added one after the other in the EML viewer (ScanFile, as Add File does): the
    /// first file's mail is still read by its own reader, so its preview shows its header and its
    /// HexView the bytes it was read from.
    /// </summary>
    public class TwoFilesTests
    {
        /// <summary>
        /// Static is left out because every member reached this way is an instance member:
        /// ScanFile, sysTreeView_FolderList and sysDataGridViewMails_CellClick.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        [Fact]
        public void SecondFileAdded_FirstFilesMail_PreviewsItsHeaderAndBytes()
        {
            string l_strDir = Path.Combine(Path.GetTempPath(), "two_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strDir);
            foreach (string l_strName in new[] { "one", "two" })
            {
                File.WriteAllText(Path.Combine(l_strDir, l_strName + ".eml"), "From: Carol <carol@example.com>\r\nTo: dan@example.com\r\nSubject: Mail "
                    + l_strName + "\r\nDate: Tue, 4 Jun 2024 09:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\nHi.\r\n");
            }

            using (EMLViewer.EMLViewerPro l_Window = new EMLViewer.EMLViewerPro("DEMO", "100"))
            {
                // Reading Handle creates the window's handle before any scan starts; the value
                // itself is not used.
                IntPtr l_Handle = l_Window.Handle;
                Type l_WindowType = typeof(RalneLio.Tools.OutlookComponent.OutlookStyleUIView);
                // The files are scanned in this order, so tree node 0 belongs to one.eml and node
                // 1 to two.eml.
                l_WindowType.GetMethod("ScanFile", ANY).Invoke(l_Window, new object[] { Path.Combine(l_strDir, "one.eml") });
                l_WindowType.GetMethod("ScanFile", ANY).Invoke(l_Window, new object[] { Path.Combine(l_strDir, "two.eml") });
                TreeView l_Tree = (TreeView)l_WindowType.GetField("sysTreeView_FolderList", ANY).GetValue(l_Window);
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridViewMails", true)[0];
                Control l_Header = l_Window.Controls.Find("MailViewUserControl", true)[0].Controls.Find("panelHeader", true)[0];

                // The scans run on their own threads: once both files are in the tree, the first
                // file's folder is clicked until its mail is previewed.
                for (int i = 0; i < 300 && !l_Header.Controls.Cast<Control>().Any(c => c.Text == "Subject: Mail one"); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    // The wait is for the second file's folder level to exist, so both files are
                    // in the tree before the first file's folder is clicked.
                    if (l_Tree.Nodes.Count == 2 && l_Tree.Nodes[1].Nodes.Count > 0 && l_Tree.Nodes[1].Nodes[0].Nodes.Count > 0 && i % 10 == 0)
                    {
                        // Setting null first makes the next assignment a real change of selection
                        // even when the same node is already selected, so the folder is opened
                        // again.
                        l_Tree.SelectedNode = null;
                        l_Tree.SelectedNode = l_Tree.Nodes[0].Nodes[0].Nodes[0];
                    }
                }

                // Row 0 of the cached grid rows must be the first file's mail, not the mail added
                // later.
                Assert.Equal("Mail one", l_Grid.m_dtCacheSource.Rows[0]["Subject"]);
                Assert.Contains(l_Header.Controls.Cast<Control>(), c => c.Text == "Subject: Mail one");
                TabControl l_Tabs = (TabControl)l_Window.Controls.Find("MailViewUserControl", true)[0].Controls.Find("m_tabControl", true)[0];
                // Under Mono the tab control raises its tab change (which loads the tab) once it has a handle.
                l_Handle = l_Tabs.Handle;
                // Single throws unless exactly one tab is titled HexView.
                l_Tabs.SelectedTab = l_Tabs.TabPages.Cast<TabPage>().Single(p => p.Text == "HexView");
                Application.DoEvents();
                // The whole text of txtHex must equal FormatHex over one.eml's bytes as written,
                // which proves the hex view read the first file and not two.eml.
                Assert.Equal(HexView.FormatHex(File.ReadAllBytes(Path.Combine(l_strDir, "one.eml"))), l_Tabs.SelectedTab.Controls.Find("txtHex", true)[0].Text);
            }
        }

        /// <summary>
        /// A mail clicked in a folder, then another file's folder opened, then the first folder again:
        /// a click on that mail previews it, not the folder's first mail that the window showed.
        /// </summary>
        [Fact]
        public void FolderOpenedAgain_MailClickedBefore_PreviewsWhenClicked()
        {
            string l_strDir = Path.Combine(Path.GetTempPath(), "again_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strDir);
            foreach (string l_strName in new[] { "a", "b" })
            {
                // a.mbox holds two mails, First and Second, and b.mbox holds one mail, Other, each
                // opened by a "From " separator line with LF endings.
                File.WriteAllText(Path.Combine(l_strDir, l_strName + ".mbox"), string.Concat((l_strName == "a" ? new[] { "First", "Second" } : new[] { "Other" }).Select(s =>
                    "From x@example.com Mon Jun  3 10:00:00 2024\nFrom: X <x@example.com>\nSubject: " + s + "\nMIME-Version: 1.0\nContent-Type: text/plain\n\nHi.\n\n")));
            }

            using (RalneLio.Tools.OutlookComponent.OutlookStyleUIView l_Window = new RalneLio.Tools.OutlookComponent.OutlookStyleUIView())
            {
                IntPtr l_Handle = l_Window.Handle;
                Type l_WindowType = typeof(RalneLio.Tools.OutlookComponent.OutlookStyleUIView);
                l_WindowType.GetMethod("ScanFile", ANY).Invoke(l_Window, new object[] { Path.Combine(l_strDir, "a.mbox") });
                l_WindowType.GetMethod("ScanFile", ANY).Invoke(l_Window, new object[] { Path.Combine(l_strDir, "b.mbox") });
                TreeView l_Tree = (TreeView)l_WindowType.GetField("sysTreeView_FolderList", ANY).GetValue(l_Window);
                Control l_List = l_Window.Controls.Find("MailsViewUserControl", true)[0];
                SysDataGridView l_Grid = (SysDataGridView)l_List.Controls.Find("sysDataGridViewMails", true)[0];
                Control l_Header = l_Window.Controls.Find("MailViewUserControl", true)[0].Controls.Find("panelHeader", true)[0];
                // Polls until the grid holds p_iRows cached rows, clicking file p_iFile's folder
                // every tenth pass. The last DoEvents drains pending messages before the test
                // clicks. For example, (0, 2) waits for a.mbox's two mails and (1, 1) for b.mbox's
                // one.
                Action<int, int> l_OpenFolder = delegate (int p_iFile, int p_iRows)
                {
                    for (int i = 0; i < 300 && (l_Grid.m_dtCacheSource == null || l_Grid.m_dtCacheSource.Rows.Count != p_iRows); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        if (l_Tree.Nodes.Count == 2 && l_Tree.Nodes[p_iFile].Nodes.Count > 0 && l_Tree.Nodes[p_iFile].Nodes[0].Nodes.Count > 0 && i % 10 == 0)
                        {
                            l_Tree.SelectedNode = null;
                            l_Tree.SelectedNode = l_Tree.Nodes[p_iFile].Nodes[0].Nodes[0];
                        }
                    }
                    Application.DoEvents();
                };
                MethodInfo l_Click = l_List.GetType().GetMethod("sysDataGridViewMails_CellClick", ANY);

                l_OpenFolder(0, 2);
                // Clicks row 1, the second mail (Second), so the folder has a clicked mail before
                // another file's folder is opened.
                l_Click.Invoke(l_List, new object[] { l_Grid, new DataGridViewCellEventArgs(4, 1) });
                l_OpenFolder(1, 1);
                l_OpenFolder(0, 2);
                // After a.mbox's folder is opened again, the preview shows the folder's first
                // mail, First.
                Assert.Contains(l_Header.Controls.Cast<Control>(), c => c.Text == "Subject: First");
                l_Click.Invoke(l_List, new object[] { l_Grid, new DataGridViewCellEventArgs(4, 1) });
                // The same click on row 1 must now preview Second, not keep showing First.
                Assert.Contains(l_Header.Controls.Cast<Control>(), c => c.Text == "Subject: Second");
            }
        }
    }
}
