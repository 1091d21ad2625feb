using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalneVan.Tools.SysDataGridView;
using RalneLio.Tools.OutlookComponent;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The EML viewer's main window: a file added as Add File does (ScanFile, internal) fills the
    /// folder tree, and a click on the folder shows its mail in 004's mail list and its first
    /// mail in the preview.
    /// </summary>
    public class MainWindowTests
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        [Fact]
        public void AddFile_FolderClick_ShowsTheMailInTheMailList()
        {
            string l_strEml = Path.Combine(Path.GetTempPath(), "mw_" + Guid.NewGuid().ToString("N") + ".eml");
            File.WriteAllText(l_strEml, "From: Carol <carol@example.com>\r\nTo: Dan <dan@example.com>\r\nSubject: Window list check\r\n"
                + "Date: Tue, 4 Jun 2024 09:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\nHi.\r\n");

            using (EMLViewer.EMLViewerPro l_Window = new EMLViewer.EMLViewerPro("DEMO", "100"))
            {
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridViewMails", true)[0];
                TreeNode l_Folder = ScanAndClickFolder(l_Window, l_strEml, n => l_Grid.m_dtCacheSource != null && l_Grid.m_dtCacheSource.Rows.Count > 0);

                Assert.Equal(Path.GetFileName(l_strEml), l_Folder.TreeView.Nodes[0].Text);
                Assert.Equal("Window list check", l_Grid.m_dtCacheSource.Rows[0]["Subject"]);
                Assert.Equal("carol@example.com", l_Grid.m_dtCacheSource.Rows[0]["From"]);
                // The list opens its first mail in the preview, whose header then shows it.
                Control l_Header = l_Window.Controls.Find("MailViewUserControl", true)[0].Controls.Find("panelHeader", true)[0];
                Assert.Contains(l_Header.Controls.Cast<Control>(), c => c.Text == "Subject: Window list check");
            }
        }

        /// <summary>
        /// The contacts list names each card (by FN, or by its first and last names) and shows no
        /// missing-image mark.
        /// </summary>
        [Fact]
        public void AddVcf_FolderClick_ListsTheCardsByNameWithNoMissingImageMark()
        {
            string l_strVcf = Path.Combine(Path.GetTempPath(), "mw_" + Guid.NewGuid().ToString("N") + ".vcf");
            File.WriteAllText(l_strVcf, "BEGIN:VCARD\r\nVERSION:3.0\r\nN:Smith;Anna;;;\r\nFN:Anna Smith\r\nEND:VCARD\r\n"
                + "BEGIN:VCARD\r\nVERSION:2.1\r\nN:Brown;Bob;;;\r\nEND:VCARD\r\n");

            using (EMLViewer.EMLViewerPro l_Window = new EMLViewer.EMLViewerPro("DEMO", "100"))
            {
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridViewContacts", true)[0];
                ScanAndClickFolder(l_Window, l_strVcf, n => l_Grid.RowCount > 1);

                Assert.Equal("Anna Smith", l_Grid.m_dtCacheSource.Rows[0]["Name"]);
                // A card without FN is named by its first and last names, a space between them.
                Assert.Equal("Bob Brown", l_Grid.m_dtCacheSource.Rows[1]["Name"]);
                // The contact has no attachment: its attachment cell shows a blank image, which
                // Mono's grid draws as nothing (for none it draws its missing-image mark).
                Assert.IsAssignableFrom<System.Drawing.Image>(l_Grid.Rows[0].Cells["Image"].FormattedValue);
            }
        }

        /// <summary>
        /// The folder's node in the tree shows the number of mails read, from the reader's folder completion.
        /// </summary>
        [Fact]
        public void AddFile_TwoMailMbox_FolderNodeShowsItsCount()
        {
            string l_strMbox = Path.Combine(Path.GetTempPath(), "cnt_" + Guid.NewGuid().ToString("N") + ".mbox");
            File.WriteAllText(l_strMbox, "From x@example.com Mon Jun  3 10:00:00 2024\nFrom: X <x@example.com>\nSubject: One\n\nHi.\n\n"
                + "From x@example.com Mon Jun  3 11:00:00 2024\nFrom: X <x@example.com>\nSubject: Two\n\nHi.\n\n");
            string l_strName = Path.GetFileNameWithoutExtension(l_strMbox);

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                TreeNode l_Folder = ScanAndClickFolder(l_Window, l_strMbox, n => n.Text != l_strName);

                Assert.Equal(l_strName + " (2)", l_Folder.Text);
            }
        }

        /// <summary>
        /// The mail list's ticks: a click on the header box ticks every row (Mono's own three-state
        /// cycle went from Unchecked to Indeterminate, which the box's handlers turned into
        /// Unchecked) and a second clears them; unticking the last ticked row opens that row's mail
        /// in the preview (the list tells the window that its header box is cleared, which threw
        /// while nothing took the news).
        /// </summary>
        [Fact]
        public void MailList_HeaderBoxAndRowTicks()
        {
            string l_strMbox = Path.Combine(Path.GetTempPath(), "hdr_" + Guid.NewGuid().ToString("N") + ".mbox");
            File.WriteAllText(l_strMbox, "From x@example.com Mon Jun  3 10:00:00 2024\nFrom: X <x@example.com>\nSubject: One\n\nHi.\n\n"
                + "From x@example.com Mon Jun  3 11:00:00 2024\nFrom: X <x@example.com>\nSubject: Two\n\nHi.\n\n");

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                l_Window.Show(); // the list makes its header box when it is first shown
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridViewMails", true)[0];
                ScanAndClickFolder(l_Window, l_strMbox, n => l_Grid.RowCount == 2);
                CheckBox l_Box = l_Grid.Controls.OfType<CheckBox>().First();

                // A mouse click on the box: its Click, then its MouseClick.
                Action l_ClickBox = () =>
                {
                    typeof(CheckBox).GetMethod("OnClick", ANY).Invoke(l_Box, new object[] { EventArgs.Empty });
                    typeof(Control).GetMethod("OnMouseClick", ANY).Invoke(l_Box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                };
                l_ClickBox();
                Assert.All(l_Grid.m_dtCacheSource.Rows.Cast<System.Data.DataRow>(), r => Assert.True((bool)r["Select All"]));
                l_ClickBox();
                Assert.All(l_Grid.m_dtCacheSource.Rows.Cast<System.Data.DataRow>(), r => Assert.False((bool)r["Select All"]));

                // Row "Two" ticked, row "One" clicked, then row "Two" unticked.
                Control l_List = l_Window.Controls.Find("MailsViewUserControl", true)[0];
                MethodInfo l_CellClick = l_List.GetType().GetMethod("sysDataGridViewMails_CellClick", ANY);
                int l_iBox = l_Grid.Columns["Select All"].Index;
                l_Grid.m_dtCacheSource.Rows[1]["Select All"] = true;
                l_CellClick.Invoke(l_List, new object[] { l_Grid, new DataGridViewCellEventArgs(l_iBox, 1) });
                l_CellClick.Invoke(l_List, new object[] { l_Grid, new DataGridViewCellEventArgs(l_iBox + 3, 0) });
                l_Grid.m_dtCacheSource.Rows[1]["Select All"] = false;
                l_CellClick.Invoke(l_List, new object[] { l_Grid, new DataGridViewCellEventArgs(l_iBox, 1) });

                Control l_Header = l_Window.Controls.Find("MailViewUserControl", true)[0].Controls.Find("panelHeader", true)[0];
                Assert.Contains(l_Header.Controls.Cast<Control>(), c => c.Text == "Subject: Two");
            }
        }

        /// <summary>
        /// The mail and contacts lists' keys: Space ticks or unticks the current row and the header
        /// box follows (ticked when every row is, cleared when none is; the key judged the rows as
        /// after a click, so the box stayed partly ticked); Ctrl+A with one row ticked ticks every
        /// row (the box went from Indeterminate to Checked, which raises no CheckedChanged).
        /// </summary>
        [Theory]
        [InlineData(".mbox", "From x@example.com Mon Jun  3 10:00:00 2024\nFrom: X <x@example.com>\nSubject: One\n\nHi.\n\n"
            + "From x@example.com Mon Jun  3 11:00:00 2024\nFrom: X <x@example.com>\nSubject: Two\n\nHi.\n\n", "Mails")]
        [InlineData(".vcf", "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:One\r\nEND:VCARD\r\nBEGIN:VCARD\r\nVERSION:3.0\r\nFN:Two\r\nEND:VCARD\r\n", "Contacts")]
        public void List_SpaceAndCtrlA_TickRowsAndHeaderBox(string p_strExt, string p_strText, string p_strKind)
        {
            string l_strFile = Path.Combine(Path.GetTempPath(), "keys_" + Guid.NewGuid().ToString("N") + p_strExt);
            File.WriteAllText(l_strFile, p_strText);

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                l_Window.Show(); // the list makes its header box when it is first shown
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridView" + p_strKind, true)[0];
                ScanAndClickFolder(l_Window, l_strFile, n => l_Grid.RowCount == 2);
                Control l_List = l_Window.Controls.Find(p_strKind + "ViewUserControl", true)[0];
                MethodInfo l_Key = l_List.GetType().GetMethod("ProcessCmdKey", ANY);
                CheckBox l_Box = l_Grid.Controls.OfType<CheckBox>().First();
                Action<int> l_Space = r => { l_Grid.CurrentCell = l_Grid.Rows[r].Cells[3]; l_Key.Invoke(l_List, new object[] { new Message(), Keys.Space }); };

                l_Space(0);
                l_Space(1);
                Assert.Equal(CheckState.Checked, l_Box.CheckState);
                l_Space(1);
                l_Space(0);
                Assert.Equal(CheckState.Unchecked, l_Box.CheckState);

                l_Space(1);
                l_Key.Invoke(l_List, new object[] { new Message(), Keys.Control | Keys.A });
                Assert.All(l_Grid.m_dtCacheSource.Rows.Cast<System.Data.DataRow>(), r => Assert.True((bool)r["Select All"]));

                // Row "Two" unticked and ticked again (the box partly ticked, then ticked); a click
                // on the box then clears every row (the flag that skips one change stayed set).
                l_Space(1);
                l_Space(1);
                typeof(CheckBox).GetMethod("OnClick", ANY).Invoke(l_Box, new object[] { EventArgs.Empty });
                typeof(Control).GetMethod("OnMouseClick", ANY).Invoke(l_Box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.All(l_Grid.m_dtCacheSource.Rows.Cast<System.Data.DataRow>(), r => Assert.False((bool)r["Select All"]));

                // Shift+Down over both rows ticks them, and the box is ticked (it was partly ticked).
                l_Grid.Rows[0].Selected = l_Grid.Rows[1].Selected = true;
                l_List.GetType().GetMethod("sysDataGridView" + p_strKind + "_KeyDown", ANY).Invoke(l_List, new object[] { l_Grid, new KeyEventArgs(Keys.Shift | Keys.Down) });
                Assert.Equal(CheckState.Checked, l_Box.CheckState);
            }
        }

        /// <summary>
        /// A sort shows the item now first, and selects its row (the selection stayed on the row
        /// selected before, which now held another item); a click on the item shown before it shows
        /// that one again (the list still took it for the shown one and reported nothing).
        /// </summary>
        [Theory]
        [InlineData(".vcf", "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Zed Zeta\r\nEND:VCARD\r\nBEGIN:VCARD\r\nVERSION:3.0\r\nFN:Amy Alpha\r\nEND:VCARD\r\n",
            "sysDataGridViewContacts", "Name", "tbxName")]
        [InlineData(".mbox", "From x@example.com Mon Jun  3 10:00:00 2024\nFrom: X <x@example.com>\nSubject: Zed Zeta\n\nHi.\n\n"
            + "From x@example.com Mon Jun  3 11:00:00 2024\nFrom: X <x@example.com>\nSubject: Amy Alpha\n\nHi.\n\n",
            "sysDataGridViewMails", "Subject", "panelHeader")]
        public void List_ClickAfterSort_ShowsTheClickedItem(string p_strExt, string p_strText, string p_strGrid, string p_strColumn, string p_strPreview)
        {
            string l_strFile = Path.Combine(Path.GetTempPath(), "srt_" + Guid.NewGuid().ToString("N") + p_strExt);
            File.WriteAllText(l_strFile, p_strText);

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find(p_strGrid, true)[0];
                Func<string> l_Shown = () => string.Join("|", l_Window.Controls.Find(p_strPreview, true)
                    .SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).Select(c => c.Text));
                ScanAndClickFolder(l_Window, l_strFile, n => l_Grid.RowCount == 2 && l_Shown().Contains("Zed Zeta"));
                int l_iColumn = l_Grid.Columns[p_strColumn].Index;
                l_Grid.CurrentCell = l_Grid.Rows[0].Cells[l_iColumn];

                // A click on the header sorts Amy first and shows her; then Zed's row is clicked.
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", ANY).Invoke(l_Grid, new object[] { new DataGridViewCellMouseEventArgs(l_iColumn, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                for (int i = 0; i < 100 && !l_Shown().Contains("Amy Alpha"); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal(0, l_Grid.CurrentCell.RowIndex);
                Assert.True(l_Grid.Rows[0].Selected);
                typeof(DataGridView).GetMethod("OnCellClick", ANY).Invoke(l_Grid, new object[] { new DataGridViewCellEventArgs(l_iColumn, 1) });
                for (int i = 0; i < 100 && !l_Shown().Contains("Zed Zeta"); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }

                Assert.Equal("Zed Zeta", l_Grid.m_dtCacheSource.Rows[1][p_strColumn]);
                Assert.Contains("Zed Zeta", l_Shown());
            }
        }

        /// <summary>
        /// A click on the mail list's Size header sorts the mails by their size in KB as numbers
        /// (2, 3, 12); the sizes were sorted as text, which put 12 before 2.
        /// </summary>
        [Fact]
        public void MailList_SortBySize_SortsByNumber()
        {
            string l_strMbox = Path.Combine(Path.GetTempPath(), "siz_" + Guid.NewGuid().ToString("N") + ".mbox");
            File.WriteAllText(l_strMbox, string.Concat(new[] { 2, 12, 3 }.Select(k => "From x@example.com Mon Jun  3 10:00:00 2024\nFrom: X <x@example.com>\nSubject: "
                + k + " KB\n\n" + string.Concat(Enumerable.Repeat(new string('y', 99) + "\n", k * 11)) + "\n")));

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridViewMails", true)[0];
                ScanAndClickFolder(l_Window, l_strMbox, n => l_Grid.RowCount == 3);

                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", ANY).Invoke(l_Grid, new object[] { new DataGridViewCellMouseEventArgs(l_Grid.Columns["Size"].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });

                Assert.Equal(new[] { "2", "3", "12" }, l_Grid.m_dtCacheSource.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r["Size"])));
            }
        }

        /// <summary>
        /// A contact clicked after a Skype card, whose preview captions its Note and Anniversary
        /// rows "About Me:" and "REV", shows them under their own captions again.
        /// </summary>
        [Fact]
        public void ContactPreview_AfterASkypeCard_ShowsTheNormalCaptions()
        {
            string l_strVcf = Path.Combine(Path.GetTempPath(), "sky_" + Guid.NewGuid().ToString("N") + ".vcf");
            File.WriteAllText(l_strVcf, "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Sky Walker\r\nX-SKYPE-USERNAME:skyw\r\nEND:VCARD\r\n"
                + "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Gina General\r\nNOTE:plain\r\nEND:VCARD\r\n");

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridViewContacts", true)[0];
                Func<string, Control> l_Find = n => l_Window.Controls.Find(n, true)[0];
                ScanAndClickFolder(l_Window, l_strVcf, n => l_Grid.RowCount == 2 && l_Find("tbxName").Text == "Sky Walker");
                Control l_Name = l_Find("tbxName"), l_Anniversary = l_Find("lblAnniversary");
                Assert.Equal("REV", l_Anniversary.Text);

                typeof(DataGridView).GetMethod("OnCellClick", ANY).Invoke(l_Grid, new object[] { new DataGridViewCellEventArgs(3, 1) });
                for (int i = 0; i < 100 && l_Name.Text != "Gina General"; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }

                Assert.Equal("Gina General", l_Name.Text);
                Assert.Equal("Anniversary:", l_Anniversary.Text);
                Assert.Equal("Note:", l_Find("lblNote").Text);
            }
        }

        /// <summary>
        /// A file added after an ended scan starts the progress bar again from zero; it stayed full
        /// (as the end of the earlier scan left it) while the new file was read.
        /// </summary>
        [Fact]
        public void AddFile_AfterAnEndedScan_ProgressBarStartsFromZero()
        {
            string l_strMbox = Path.Combine(Path.GetTempPath(), "prg_" + Guid.NewGuid().ToString("N") + ".mbox");
            File.WriteAllText(l_strMbox, "From x@example.com Mon Jun  3 10:00:00 2024\nFrom: X <x@example.com>\nSubject: One\n\nHi.\n\n");

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                IntPtr l_Handle = l_Window.Handle;
                ToolStripProgressBar l_Bar = (ToolStripProgressBar)typeof(OutlookStyleUIView).GetField("toolStripProgressBar_Scan", ANY).GetValue(l_Window);
                TreeView l_Tree = (TreeView)typeof(OutlookStyleUIView).GetField("sysTreeView_FolderList", ANY).GetValue(l_Window);
                typeof(OutlookStyleUIView).GetMethod("SetScanProgress", ANY).Invoke(l_Window, new object[] { 100 }); // an earlier scan ended
                typeof(OutlookStyleUIView).GetMethod("ScanFile", ANY).Invoke(l_Window, new object[] { l_strMbox });
                int l_iAtStart = l_Bar.Value; // the scan's own progress comes through the message loop, not yet run
                // The scan is let end (its folder shows its count and the bar is full again).
                for (int i = 0; i < 300 && !(l_Bar.Value == 100 && l_Tree.Nodes[0].Nodes.Count > 0 && l_Tree.Nodes[0].Nodes[0].Nodes.Count > 0 && l_Tree.Nodes[0].Nodes[0].Nodes[0].Text.EndsWith(")")); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                Assert.Equal(0, l_iAtStart);
            }
        }

        /// <summary>
        /// Scans p_strFile in the window and clicks its folder until p_Done holds for it; the scan
        /// runs on its own thread.
        /// </summary>
        internal static TreeNode ScanAndClickFolder(OutlookStyleUIView p_Window, string p_strFile, Func<TreeNode, bool> p_Done)
        {
            IntPtr l_Handle = p_Window.Handle;
            typeof(OutlookStyleUIView).GetMethod("ScanFile", ANY).Invoke(p_Window, new object[] { p_strFile });
            TreeView l_Tree = (TreeView)typeof(OutlookStyleUIView).GetField("sysTreeView_FolderList", ANY).GetValue(p_Window);
            TreeNode l_Folder = null;
            for (int i = 0; i < 300 && (l_Folder == null || !p_Done(l_Folder)); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                l_Folder = l_Tree.Nodes.Count > 0 && l_Tree.Nodes[0].Nodes.Count > 0 && l_Tree.Nodes[0].Nodes[0].Nodes.Count > 0 ? l_Tree.Nodes[0].Nodes[0].Nodes[0] : null;
                if (l_Folder != null)
                {
                    l_Tree.SelectedNode = null;
                    l_Tree.SelectedNode = l_Folder;
                }
            }
            return l_Folder;
        }
    }
}
