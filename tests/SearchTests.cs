using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Widgets.SysMessagingPreviewList;
using PrinoVex.ISearch;
using SelriVel.Search.FastSearch;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The EML viewer's search: two files added as Add File does (ScanFile, internal) are indexed
    /// through IndexerManager and the index engine, and Enter in a box of the search view lists
    /// the mails that its filled rows find.
    /// </summary>
    public class SearchTests
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// A box's word is looked for in its own field only: the word is in Budget's To and in
        /// Picnic's From; a word as common as "will" too, and the words of an HTML body.
        /// </summary>
        [Fact]
        public void AddFiles_WordInOneFieldsBox_ListsOnlyTheMailsWithItInThatField()
        {
            string l_strWord = "w" + Guid.NewGuid().ToString("N");
            using (EMLViewer.EMLViewerPro l_Window = OpenWithTwoMails(l_strWord))
            {
                Control l_From = Row(l_Window, "SenderEmailAddress").Controls["SearchWord"];
                Control l_To = Row(l_Window, "To").Controls["SearchWord"];
                l_From.Text = l_strWord;
                Assert.Equal(new[] { "Picnic" }, EnterUntil(l_Window, l_From, s => s.Contains("Picnic")));
                l_From.Text = "";
                l_To.Text = l_strWord;
                Assert.Equal(new[] { "Budget" }, EnterUntil(l_Window, l_To, s => s.Contains("Budget")));

                // The list opens the first mail found in the preview, also when it held a mail before.
                l_To.Text = "";
                l_From.Text = l_strWord;
                EnterUntil(l_Window, l_From, s => s.Contains("Picnic"));
                Control l_Header = l_Window.Controls.Find("MailViewUserControl", true)[0].Controls.Find("panelHeader", true)[0];
                Assert.Contains(l_Header.Controls.Cast<Control>(), c => c.Text == "Subject: Picnic");

                // A search that finds none leaves no mail in the preview, as an empty folder does.
                l_From.Text = "zebra";
                Assert.Empty(EnterUntil(l_Window, l_From, s => true));
                Assert.DoesNotContain(l_Header.Controls.Cast<Control>(), c => c.Text == "Subject: Picnic");

                // A common English word is looked for as any other: Picnic is to will@example.com.
                l_From.Text = l_strWord;
                ((ComboBox)l_From.Parent.Controls["Conjunction"]).SelectedIndex = FilterUserControl.m_ConjunctionList.IndexOf("AND");
                l_To.Text = "Will";
                Assert.Equal(new[] { "Picnic" }, EnterUntil(l_Window, l_To, s => s.Length > 0));

                // The words on either side of a break in an HTML body are two words.
                l_To.Text = "";
                Control l_Body = Row(l_Window, "Body").Controls["SearchWord"];
                l_Body.Text = "you soon";
                Assert.Equal(new[] { "Picnic" }, EnterUntil(l_Window, l_Body, s => s.Length > 0));
            }
        }

        /// <summary>
        /// The From row set to OR lists the mails with the word in From or in To; set to AND, the
        /// mails with it in both, which neither is.
        /// </summary>
        [Fact]
        public void AddFiles_RowSetToOrThenAnd_JoinsTheBoxesSo()
        {
            string l_strWord = "w" + Guid.NewGuid().ToString("N");
            using (EMLViewer.EMLViewerPro l_Window = OpenWithTwoMails(l_strWord))
            {
                Control l_FromRow = Row(l_Window, "SenderEmailAddress");
                Row(l_Window, "To").Controls["SearchWord"].Text = l_strWord;
                l_FromRow.Controls["SearchWord"].Text = l_strWord;
                ComboBox l_Conjunction = (ComboBox)l_FromRow.Controls["Conjunction"];
                l_Conjunction.SelectedIndex = FilterUserControl.m_ConjunctionList.IndexOf("OR");
                Assert.Equal(2, EnterUntil(l_Window, l_FromRow.Controls["SearchWord"], s => s.Length == 2).Length);

                l_Conjunction.SelectedIndex = FilterUserControl.m_ConjunctionList.IndexOf("AND");
                Assert.Empty(EnterUntil(l_Window, l_FromRow.Controls["SearchWord"], s => true));
            }
        }

        /// <summary>
        /// Both mails, each from its own file, listed by the search and ticked there: the list's
        /// Export Selected writes both, not only the clicked row's.
        /// </summary>
        [Fact]
        public void SearchList_BothHitsTicked_ExportSelectedWritesBoth()
        {
            string l_strWord = "w" + Guid.NewGuid().ToString("N");
            string l_strDest = Path.Combine(Path.GetTempPath(), "sx_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strDest);
            using (EMLViewer.EMLViewerPro l_Window = OpenWithTwoMails(l_strWord))
            {
                Control l_FromRow = Row(l_Window, "SenderEmailAddress");
                Row(l_Window, "To").Controls["SearchWord"].Text = l_strWord;
                l_FromRow.Controls["SearchWord"].Text = l_strWord;
                ((ComboBox)l_FromRow.Controls["Conjunction"]).SelectedIndex = FilterUserControl.m_ConjunctionList.IndexOf("OR");
                EnterUntil(l_Window, l_FromRow.Controls["SearchWord"], s => s.Length == 2);
                SysDataGridView l_Grid = (SysDataGridView)l_Window.Controls.Find("sysDataGridViewMails", true)[0];
                foreach (DataRow l_Row in l_Grid.m_dtCacheSource.Rows)
                    l_Row["Select All"] = true;

                ExportSelectedTests.PressExportSelected(l_Window, (MailsViewUserControl)l_Window.Controls.Find("MailsViewUserControl", true)[0], l_strDest);
            }
            string[] l_Html = Directory.GetFiles(l_strDest, "*.html", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { "Budget.html", "Picnic.html" }, l_Html);
        }

        /// <summary>
        /// The window with Budget (to p_strWord@example.com) and Picnic (from it, to
        /// will@example.com), both "See you&lt;br&gt;soon." in HTML, added, indexing on as the
        /// programs' App.config sets it, and a From, a To and a Body row in its search view.
        /// </summary>
        private static EMLViewer.EMLViewerPro OpenWithTwoMails(string p_strWord)
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "st_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strFolder);
            Type l_WindowType = typeof(RalneLio.Tools.OutlookComponent.OutlookStyleUIView);
            l_WindowType.Assembly.GetType("RalneLio.Tools.OutlookComponent.Common+MessageClass").GetField("DoIndexing", ANY).SetValue(null, true);
            EMLViewer.EMLViewerPro l_Window = new EMLViewer.EMLViewerPro("DEMO", "100");
            IntPtr l_Handle = l_Window.Handle;
            foreach (string[] l_Mail in new[] { new[] { "Budget", "carol@example.com", p_strWord + "@example.com" }, new[] { "Picnic", p_strWord + "@example.com", "will@example.com" } })
            {
                string l_strFile = Path.Combine(l_strFolder, l_Mail[0] + ".eml");
                File.WriteAllText(l_strFile, "From: <" + l_Mail[1] + ">\r\nTo: <" + l_Mail[2] + ">\r\nSubject: " + l_Mail[0]
                    + "\r\nDate: Tue, 4 Jun 2024 09:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: text/html\r\n\r\n<div>See you<br>soon.</div>\r\n");
                l_WindowType.GetMethod("ScanFile", ANY).Invoke(l_Window, new object[] { l_strFile });
            }
            // The view reads its rows from XML\IndexAttribute.xml beside the starting program, which
            // the test host is not: the rows are added as the view adds a row.
            Control l_View = l_Window.Controls.Find("FilterUserControl", true)[0];
            MethodInfo l_AddRow = l_View.GetType().GetMethod("addFilterControlsToPanel", ANY, null, new[] { typeof(FilterCriteria), typeof(ISearch.Filter) }, null);
            l_AddRow.Invoke(l_View, new object[] { new FilterCriteria { Name = "SenderEmailAddress", Display_name = "From", FieldType = "Text" }, null });
            l_AddRow.Invoke(l_View, new object[] { new FilterCriteria { Name = "To", Display_name = "To", FieldType = "Text" }, null });
            l_AddRow.Invoke(l_View, new object[] { new FilterCriteria { Name = "Body", Display_name = "Body", FieldType = "Text" }, null });
            return l_Window;
        }

        private static Control Row(Control p_Window, string p_strField)
        {
            return p_Window.Controls.Find("FilterUserControl", true)[0].Controls.Find(p_strField, true).OfType<FlowLayoutPanel>().First();
        }

        /// <summary>
        /// Presses Enter in p_Box until the subjects listed satisfy p_Found (the files are read
        /// and indexed on their own threads) and returns them.
        /// </summary>
        private static string[] EnterUntil(Control p_Window, Control p_Box, Func<string[], bool> p_Found)
        {
            SysDataGridView l_Grid = (SysDataGridView)p_Window.Controls.Find("sysDataGridViewMails", true)[0];
            Func<string[]> l_Listed = () => l_Grid.m_dtCacheSource == null ? new string[0] : l_Grid.m_dtCacheSource.Rows.Cast<DataRow>().Select(r => (string)r["Subject"]).ToArray();
            for (int i = 0; i < 300; i++)
            {
                typeof(Control).GetMethod("OnKeyPress", ANY).Invoke(p_Box, new object[] { new KeyPressEventArgs('\r') });
                if (p_Found(l_Listed()))
                {
                    break;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            return l_Listed();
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

        /// <summary>
        /// A row of the search view tells its controls by their tooltips, which its string table
        /// held none of: its field's name, the word box and the remove button showed no tooltip.
        /// </summary>
        [Fact]
        public void SearchRow_ShowsTheToolTipsOfItsControls()
        {
            using (EMLViewer.EMLViewerPro l_Window = new EMLViewer.EMLViewerPro("DEMO", "100"))
            {
                Control l_View = l_Window.Controls.Find("FilterUserControl", true)[0];
                l_View.GetType().GetMethod("addFilterControlsToPanel", ANY, null, new[] { typeof(FilterCriteria), typeof(ISearch.Filter) }, null)
                    .Invoke(l_View, new object[] { new FilterCriteria { Name = "SenderEmailAddress", Display_name = "From", FieldType = "Text" }, null });
                ToolTip l_Tip = (ToolTip)l_View.GetType().GetField("m_objToolTip", ANY).GetValue(l_View);
                Control l_Row = Row(l_Window, "SenderEmailAddress");

                Assert.Equal("Sender of the mail", l_Tip.GetToolTip(l_Row.Controls.OfType<Label>().First()));
                Assert.Equal("Enter the words to search for", l_Tip.GetToolTip(l_Row.Controls["SearchWord"]));
                Assert.Equal("Remove this criterion", l_Tip.GetToolTip(l_Row.Controls["CrossBtnSenderEmailAddress"]));
            }
        }
    }
}
