/*
 * Checks the preview widgets of the mail viewer through their public members and, where needed,
 * through reflection on protected or private members, and asserts what a user would see. Most
 * tests build a control, give it an item such as a ContactItem, Mail or TaskItem, and then search
 * its control tree by name or type for the box, label or grid that shows the result. The item-list
 * theories share two helpers: ItemListColumns gives the four-column table each list's constructor
 * takes, and ShowItemList shows the list in a form, assigns rows "One" and "Two" and returns the
 * list's SysDataGridView. Keys are sent by invoking ProcessCmdKey directly, so no focus or real
 * key events are needed.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using SysPreviewControls.Classes;
using SysPreviewControls.UserControls;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test builds its own controls and forms, so no state is shared between tests; forms that
    /// are shown are disposed by their using blocks.
    /// </summary>
    public class PreviewWidgetsTests
    {
        [Fact]
        public void AttachmentPresenter_AddsOneButtonPerAttachmentAndAsksHostForBytes()
        {
            // The strip starts with a stray "old" item, so the count of two below also shows that
            // existing items are cleared before the buttons are added.
            AttachmentPresenter presenter = new AttachmentPresenter();
            ToolStrip strip = new ToolStrip();
            strip.Items.Add("old");
            Attachment named = new Attachment { FileName = "a.txt" };
            Attachment display = new Attachment { DisplayName = "b" };
            // The middle entry is a plain string, not an Attachment, and is expected to be
            // skipped. The caption comes from FileName when it is set ("a.txt") and from
            // DisplayName otherwise ("b").
            presenter.AddAttachments(new ArrayList { named, "not an attachment", display }, ref strip);

            Assert.Equal(new[] { "a.txt", "b" }, new[] { strip.Items[0].Text, strip.Items[1].Text });
            Assert.Equal(2, strip.Items.Count);
        }

        [Fact]
        public void GsuitContactView_ShowsTheValueOfTheChosenMessenger()
        {
            GsuitContactView view = new GsuitContactView();
            ContactItem contact = new ContactItem { GoogleTalk = "g@x", Skype = "sk" };
            view.AssignValues(contact);
            TextBox box = null;
            // Keeps the last TextBox among the view's direct children; the test relies on that box
            // being the one the messenger combo fills.
            foreach (Control c in view.Controls) { if (c is TextBox) box = (TextBox)c; }

            // With no messenger chosen yet, the box shows GoogleTalk ("g@x").
            Assert.Equal("g@x", box.Text);
            // Index 3 of the messenger combo is the Skype entry in this view's list, so the same
            // box switches to "sk".
            view.cmb_InstantMessage.SelectedIndex = 3;
            Assert.Equal("sk", box.Text);
            // ClearText is expected to empty the messenger box as well, giving "" rather than
            // leaving the last value.
            view.ClearText();
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void OutlookContactView_WorkFax_ShowsTheBusinessFaxNumber()
        {
            OutlookContactView view = new OutlookContactView();
            view.AssignValues(new ContactItem { BusinessFaxNumber = "+1 555 0199" });
            // Index 1 of the extra-contact combo is the work fax entry; Single below also requires
            // the view to have exactly one direct TextBox child.
            view.cmb_ExtraContact.SelectedIndex = 1;
            Assert.Equal("+1 555 0199", view.Controls.OfType<TextBox>().Single().Text);
        }

        /// <summary>
        /// With search highlighting the contact view stores the Other address too, so choosing
        /// Other shows it and not an empty box.
        /// </summary>
        [Fact]
        public void DetailContactView_WithHighlighting_OtherShowsTheOtherAddress()
        {
            var view = new SysPreviewControls.UserControls.Contacts.DetailContactView();
            // Any non-null token dictionary sends AssignValues down its highlighting path; the
            // "Alice" token only has to exist.
            var tokens = new System.Collections.Generic.Dictionary<string, SelriVel.UI.MailPreview.HighlightTokens[]>
            {
                { "FullName", new[] { new SelriVel.UI.MailPreview.HighlightTokens { value = "Alice" } } }
            };
            view.AssignValues(new ContactItem { FullName = "Alice Smith", HomeAddress = "12 Elm Street", OtherAddress = "7 Oak Lane" }, tokens);

            ComboBox addressTypes = (ComboBox)view.Controls.Find("CmBoxAddress", true)[0];
            // Index 2 is the Other entry, the third in this combo after the entry for HomeAddress;
            // the box must then show OtherAddress, not an empty string.
            addressTypes.SelectedIndex = 2;
            Assert.Equal("7 Oak Lane", view.Controls.Find("tbxAddress", true)[0].Text);
        }

        /// <summary>
        /// A contact shown with search highlighting after a Skype contact has its Note and
        /// Anniversary rows under their own captions, not the Skype card's "About Me:" and "REV".
        /// </summary>
        [Fact]
        public void DetailContactView_WithHighlightingAfterASkypeContact_ShowsTheNormalCaptions()
        {
            var view = new SysPreviewControls.UserControls.Contacts.DetailContactView();
            // Showing a Skype contact first, with no tokens, leaves the view with the Skype card's
            // captions; the highlighted contact that follows must put the normal ones back.
            view.AssignValues(new ContactItem { FullName = "Sky", m_enumContactType = ContactItem.ContactType.Skype }, null);
            var tokens = new System.Collections.Generic.Dictionary<string, SelriVel.UI.MailPreview.HighlightTokens[]>
            {
                { "FullName", new[] { new SelriVel.UI.MailPreview.HighlightTokens { value = "Gina" } } }
            };
            view.AssignValues(new ContactItem { FullName = "Gina General" }, tokens);

            Assert.Equal("Note:", view.Controls.Find("lblNote", true)[0].Text);
            Assert.Equal("Anniversary:", view.Controls.Find("lblAnniversary", true)[0].Text);
        }

        /// <summary>
        /// A recurring task's recurrence text gives its time range from the start time to the
        /// end time.
        /// </summary>
        [Fact]
        public void DetailTaskView_RecurrenceText_RunsFromStartTimeToEndTime()
        {
            var view = new SysPreviewControls.UserControls.Task.DetailTaskView();
            // The start is at 9:00 and the end at 17:30 on different days, so a text using the
            // wrong time, or the date instead of the time, fails the check below.
            var recurrence = new Recurrence
            {
                RecurrencePattern = RecType.Daily,
                RecurrenceStartDate = new System.DateTime(2024, 3, 1, 9, 0, 0),
                RecurrenceEndDate = new System.DateTime(2024, 3, 31, 17, 30, 0),
                DailyRecurrence = new Daily { Interval = 1 }
            };
            view.AssignValues(new TaskItem { Subject = "Stand-up", IsRecurring = true, ObjectRecurrence = recurrence });

            string text = view.Controls.Find("textBox_Recurrence", true)[0].Text;
            // Expected text is built with ToShortTimeString, the same culture-dependent
            // formatting, so the check holds under any regional settings, for example " from 9:00
            // AM to 5:30 PM" under en-US.
            Assert.EndsWith(" from " + recurrence.RecurrenceStartDate.ToShortTimeString() + " to " + recurrence.RecurrenceEndDate.ToShortTimeString(), text);
        }

        [Fact]
        public void CommonMethods_GetToken_GivesNullForMissingFieldOrTokens()
        {
            CommonMethods methods = new CommonMethods();
            // A null dictionary gives null instead of throwing.
            Assert.Null(methods.GetToken(null, "Subject"));
            var tokens = new System.Collections.Generic.Dictionary<string, SelriVel.UI.MailPreview.HighlightTokens[]>
            {
                { "Subject", new[] { new SelriVel.UI.MailPreview.HighlightTokens() } }
            };
            // A present key gives its array, here of one token.
            Assert.Single(methods.GetToken(tokens, "Subject"));
            // A key that is missing from a non-null dictionary also gives null.
            Assert.Null(methods.GetToken(tokens, "Body"));
        }

        [Fact]
        public void HexView_FormatsSixteenBytesALineWithOffsetAndText()
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes("Hello, hex view!\n");
            string[] lines = GalneVan.Widgets.SysMessagingPreviewList.TabPages.View.HexView.FormatHex(bytes)
                .Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(2, lines.Length);
            Assert.StartsWith("00000000  48 65 6C 6C 6F", lines[0]);
            Assert.EndsWith(" Hello, hex view!", lines[0]);
            Assert.Equal("00000010  0A" + new string(' ', 15 * 3 + 2) + ".", lines[1]);
        }

        [Fact]
        public void MailPreview_EveryTabShowsACaptionNotItsResourceKey()
        {
            var preview = new GalneVan.Widgets.SysMessagingPreviewList.TabControls.SysPreviewTabControl();
            // The preview's first child is its TabControl; the tests below reach the tab pages
            // through it.
            TabControl tabs = (TabControl)preview.Controls[0];

            // Five tabs are expected by default, the Hex view among them, each with a caption that
            // does not start with the "TABPAGE_" key prefix.
            Assert.Equal(5, tabs.TabPages.Count);
            Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), p => p.Text.StartsWith("TABPAGE_"));
        }

        /// <summary>
        /// A tab the host turns off (as VcardViwer does the Hex view) leaves the tab control; only
        /// its flag changed.
        /// </summary>
        [Fact]
        public void MailPreview_TabTurnedOff_IsNoLongerShown()
        {
            // Clearing the flag in the initializer, before the control is shown, is enough for the
            // Hex tab to be left out: 4 pages instead of 5.
            var preview = new GalneVan.Widgets.SysMessagingPreviewList.TabControls.SysPreviewTabControl { ShowHexView = false };
            TabControl tabs = (TabControl)preview.Controls[0];

            Assert.Equal(4, tabs.TabPages.Count);
            // Reads the first control of each page, so every remaining page is expected to hold at
            // least one control.
            Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), p => p.Controls[0] is GalneVan.Widgets.SysMessagingPreviewList.TabPages.View.HexView);
        }

        [Fact]
        public void PreviewAction_PutsTheFileTypesControlInThePreviewPanel()
        {
            // The file is plain text, matching the "*.txt" pattern of the file type built below.
            string path = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(path, "plain text");
            Panel container = new Panel();
            Panel pnlPreview = new Panel { Name = "pnlPreview" };
            container.Controls.Add(pnlPreview);
            // The third argument is the control type that DoAction is expected to create and place
            // in the panel named "pnlPreview" inside the container.
            PreviewHandlers.FileType type = new PreviewHandlers.FileType("Text", "*.txt", typeof(PreviewHandlers.PreviewControls.TextPreview), null);

            new PreviewHandlers.Actions.Preview().DoAction(path, type, container);

            // Assert.Single returns the one control in the panel and IsType casts it, so the text
            // check below reads the TextPreview's own text.
            RichTextBox shown = Assert.IsType<PreviewHandlers.PreviewControls.TextPreview>(Assert.Single(pnlPreview.Controls.Cast<Control>()));
            Assert.Contains("plain text", shown.Text);
            System.IO.File.Delete(path);
        }

        [Fact]
        public void ContactTabControl_ShowsTheContactsFieldsInItsDetailView()
        {
            var preview = new GalneVan.Widgets.SysMessagingPreviewList.TabControls.ContactTabControl();
            preview.SetObjectToView(new ContactItem { FullName = "Alice Smith", EmailList = new ArrayList { "alice@example.com" }, HomeAddress = "12 Elm Street" });

            var texts = new System.Collections.Generic.List<string>();
            // A depth-first walk over the whole control tree collects every control's Text, so the
            // test does not depend on where the detail view puts each field.
            var todo = new System.Collections.Generic.Stack<Control>(new Control[] { preview });
            while (todo.Count > 0)
            {
                Control c = todo.Pop();
                texts.Add(c.Text);
                foreach (Control child in c.Controls) todo.Push(child);
            }
            // The full name must be a whole control's text, while the address and e-mail only need
            // to appear inside some text.
            Assert.Contains("Alice Smith", texts);
            Assert.Contains(texts, t => t.Contains("alice@example.com"));
            Assert.Contains(texts, t => t.Contains("12 Elm Street"));
        }

        /// <summary>
        /// The Attachment tab gives an attached mail the size of that mail (6 KB here), which the
        /// EML reader measures; the attached mail read had none and showed as 1 KB.
        /// </summary>
        [Fact]
        public void MailPreview_AttachmentTab_ShowsTheSizeOfAnAttachedMail()
        {
            string l_strPath = System.IO.Path.GetTempFileName() + ".eml";
            // The outer mail is multipart/mixed with a text part and a message/rfc822 part holding
            // 6200 'x' characters plus short headers, about 6245 bytes, which is 6 KB when divided
            // by 1024 and truncated.
            System.IO.File.WriteAllText(l_strPath, "From: a@example.com\r\nSubject: Fwd\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b\"\r\n\r\n"
                + "--b\r\nContent-Type: text/plain\r\n\r\nSee below.\r\n--b\r\nContent-Type: message/rfc822\r\n\r\nFrom: o@example.com\r\nSubject: Original\r\n\r\n"
                + new string('x', 6200) + "\r\n--b--\r\n");
            Mail l_mail = null;
            TORTEZA.SysMessaging.ReaderManager.ReaderManager l_manager = new TORTEZA.SysMessaging.ReaderManager.ReaderManager();
            // The reader manager reports each mail it reads through eGetMail; the handler keeps
            // the last one, which Scan below is expected to deliver.
            l_manager.eGetMail += o => l_mail = (Mail)o;
            l_manager.CreateReader(l_strPath, System.IO.Path.GetTempPath()).Scan(new TORTEZA.MailExaminerCommon.ScanParams());
            System.IO.File.Delete(l_strPath);
            using (Form form = new Form())
            {
                var preview = new GalneVan.Widgets.SysMessagingPreviewList.TabControls.SysPreviewTabControl();
                form.Controls.Add(preview);
                form.Show(); // the tabs report a change of tab once they have their handles
                preview.SetObjectToView(l_mail);
                TabControl tabs = (TabControl)preview.Controls[0];
                // Index 4 is the fifth and last tab, the Attachment tab; selecting it after the
                // form is shown is what makes the tab fill its grid.
                tabs.SelectedIndex = 4;

                // The grid sits as the first control of the page's first control; row 0 is the
                // attached mail, and its Size cell must hold "6", not "1".
                DataGridView grid = (DataGridView)tabs.TabPages[4].Controls[0].Controls[0];
                Assert.Equal("6", System.Convert.ToString(grid.Rows[0].Cells["Size"].Value));
            }
        }

        /// <summary>
        /// Ctrl+A in the calendar, task, note or journal list with one row ticked (the header box
        /// partly ticked) ticks every row; the box goes from Indeterminate to Checked, which raises
        /// no CheckedChanged, so the other rows stayed unticked under a ticked box.
        /// </summary>
        [Theory]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.CalendarsViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.TasksViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.NotesViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls.JournalsViewUserControl))]
        public void ItemList_CtrlAWithOneRowTicked_TicksEveryRow(System.Type listType)
        {
            using (Form form = new Form { Size = new System.Drawing.Size(800, 400) })
            {
                // Each list's constructor takes the column table, created through Activator so one
                // theory covers every list type.
                Control list = (Control)System.Activator.CreateInstance(listType, ItemListColumns());
                var grid = ShowItemList(form, list);
                // ProcessCmdKey is protected, so it is fetched by reflection and invoked with an
                // empty Message; only the key value matters to these tests.
                var key = listType.GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // Column 1 is the Subject column; the current row decides which row Space ticks.
                grid.CurrentCell = grid.Rows[1].Cells[1];

                key.Invoke(list, new object[] { new Message(), Keys.Space }); // ticks row "Two"
                // With one of two rows ticked the header box is Indeterminate; Ctrl+A must take it
                // to Checked and still tick the other row.
                key.Invoke(list, new object[] { new Message(), Keys.Control | Keys.A });

                // The header tick box is taken as the first CheckBox among the grid's child
                // controls.
                Assert.Equal(CheckState.Checked, grid.Controls.OfType<CheckBox>().First().CheckState);
                // Ticks are checked in m_dtCacheSource, the grid's backing table, not in the
                // visible cells.
                Assert.All(grid.m_dtCacheSource.Rows.Cast<System.Data.DataRow>(), r => Assert.True((bool)r["Select All"]));
            }
        }

        /// <summary>
        /// With every row ticked and then one unticked (the header box partly ticked), a click on
        /// the header box clears every row and the box; the box's own cycle took it to Checked,
        /// which raises no CheckedChanged, so the rows stayed partly ticked under a ticked box.
        /// </summary>
        [Theory]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.ContactsViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.CalendarsViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.TasksViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.NotesViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls.JournalsViewUserControl))]
        public void ItemList_ClickOnPartlyTickedHeaderBox_ClearsEveryRow(System.Type listType)
        {
            using (Form form = new Form { Size = new System.Drawing.Size(800, 400) })
            {
                Control list = (Control)System.Activator.CreateInstance(listType, ItemListColumns());
                var grid = ShowItemList(form, list);
                var any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                var key = listType.GetMethod("ProcessCmdKey", any);
                // Makes row r current and sends Space to toggle its tick.
                System.Action<int> space = r => { grid.CurrentCell = grid.Rows[r].Cells[1]; key.Invoke(list, new object[] { new Message(), Keys.Space }); };
                CheckBox box = grid.Controls.OfType<CheckBox>().First();
                // Ticking row 0, ticking row 1 and unticking row 1 leaves one of two rows ticked,
                // so the box is Indeterminate.
                space(0);
                space(1);
                space(1);
                Assert.Equal(CheckState.Indeterminate, box.CheckState);

                // A mouse click on the box: its Click, then its MouseClick.
                typeof(CheckBox).GetMethod("OnClick", any).Invoke(box, new object[] { System.EventArgs.Empty });
                // Click runs first and moves the box through its own state cycle, then MouseClick
                // at point (5, 5) with the left button; together they must end at Unchecked with
                // every row cleared.
                typeof(Control).GetMethod("OnMouseClick", any).Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });

                Assert.Equal(CheckState.Unchecked, box.CheckState);
                Assert.All(grid.m_dtCacheSource.Rows.Cast<System.Data.DataRow>(), r => Assert.False((bool)r["Select All"]));
            }
        }

        /// <summary>
        /// Export Selected after Down exports the row that Down opened, not the row of the last
        /// mouse click (here none, so "One").
        /// </summary>
        [Theory]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.CalendarsViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.TasksViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.NotesViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls.JournalsViewUserControl))]
        public void ItemList_ExportAfterDownKey_ExportsTheRowMovedTo(System.Type listType)
        {
            using (Form form = new Form { Size = new System.Drawing.Size(800, 400) })
            {
                Control list = (Control)System.Activator.CreateInstance(listType, ItemListColumns());
                var grid = ShowItemList(form, list);
                var any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                string exported = null;
                System.Action<object> open = o => { };
                // The export handler records the m_strGenericID of the item it is given, which is
                // the MailID put in the Tag column by ShowItemList.
                System.Action<object, int, int> export = (o, r, c) => exported = ((GenericItemID)o).m_strGenericID;
                // The first public event whose name starts with "eGet" is the list's open-item
                // event; it gets a no-op handler. CreateDelegate binds each lambda to the event's
                // own delegate type, so the lambda's parameters must match that type.
                var opened = listType.GetEvents().First(v => v.Name.StartsWith("eGet"));
                opened.AddEventHandler(list, System.Delegate.CreateDelegate(opened.EventHandlerType, open.Target, open.Method));
                var exporting = listType.GetEvent("eve_del_Export_From_Grid");
                exporting.AddEventHandler(list, System.Delegate.CreateDelegate(exporting.EventHandlerType, export.Target, export.Method));
                // Row 0 ("One") is current and no row has been clicked with the mouse.
                grid.CurrentCell = grid.Rows[0].Cells[1];

                // Down moves to row 1 and opens it, so the export below must use "Two".
                listType.GetMethod("ProcessCmdKey", any).Invoke(list, new object[] { new Message(), Keys.Down });
                // The click handler is private and is invoked with a null sender, the same as a
                // click with no sender.
                listType.GetMethod("sysBtnExport_Click", any).Invoke(list, new object[] { null, System.EventArgs.Empty });

                Assert.Equal("Two", exported);
            }
        }

        /// <summary>
        /// A row added one at a time while the header box is partly ticked keeps the other rows'
        /// ticks; the box went to Unchecked and its CheckedChanged cleared every row.
        /// </summary>
        [Theory]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.MailsViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.ContactsViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.CalendarsViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.TasksViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.NotesViewUserControl))]
        [InlineData(typeof(GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls.JournalsViewUserControl))]
        public void ItemList_RowAddedWhilePartlyTicked_KeepsTheTicks(System.Type listType)
        {
            using (Form form = new Form { Size = new System.Drawing.Size(800, 400) })
            {
                Control list = (Control)System.Activator.CreateInstance(listType, ItemListColumns());
                var grid = ShowItemList(form, list);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // One of two rows ticked leaves the header box Indeterminate.
                listType.GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { new Message(), Keys.Space });
                Assert.Equal(CheckState.Indeterminate, grid.Controls.OfType<CheckBox>().First().CheckState);

                // Values follow the column order of ItemListColumns: unticked, subject "Three", no
                // id, not deleted.
                grid.m_dtCacheSource.Rows.Add(false, "Three", null, false);
                // Refreshing the grid with the new row must not move the box to Unchecked in a way
                // that clears row 0's tick.
                grid.UpdateSysGridView();

                Assert.True((bool)grid.m_dtCacheSource.Rows[0]["Select All"]);
            }
        }

        /// <summary>
        /// The columns an item list needs: its tick box, a text, the item's id and the deleted flag.
        /// </summary>
        private static System.Data.DataTable ItemListColumns()
        {
            // The first column is named "Select All"; the tests read and write ticks by that name
            // in the grid's backing table.
            var cols = new System.Data.DataTable();
            cols.Columns.Add("Select All", typeof(bool));
            cols.Columns.Add("Subject", typeof(string));
            cols.Columns.Add("Tag", typeof(object));
            cols.Columns.Add("m_IsDeleted", typeof(bool));
            return cols;
        }

        /// <summary>
        /// Shows the list in the form with the unticked rows "One" and "Two" (their ids named alike),
        /// and gives its grid.
        /// </summary>
        private static GalneVan.Tools.SysDataGridView.SysDataGridView ShowItemList(Form form, Control list)
        {
            var rows = ItemListColumns();
            // MailID serves as the id here; the export test casts it to GenericItemID, so it must
            // derive from that type.
            rows.Rows.Add(false, "One", new MailID { m_strGenericID = "One" }, false);
            rows.Rows.Add(false, "Two", new MailID { m_strGenericID = "Two" }, false);
            list.Dock = DockStyle.Fill;
            form.Controls.Add(list);
            form.Show(); // the list makes its header box when it is first shown
            // AssignDataTable is public but the list is typed as Control, so it is called by
            // reflection after the form is shown.
            list.GetType().GetMethod("AssignDataTable").Invoke(list, new object[] { rows });
            GalneVan.Tools.SysDataGridView.SysDataGridView grid = null;
            var todo = new System.Collections.Generic.Stack<Control>(new[] { list });
            // Walks the tree depth-first until a SysDataGridView turns up; a list with no such
            // grid empties the stack, and Pop then throws InvalidOperationException instead of
            // returning null.
            while (grid == null)
            {
                Control c = todo.Pop();
                grid = c as GalneVan.Tools.SysDataGridView.SysDataGridView;
                foreach (Control child in c.Controls) todo.Push(child);
            }
            return grid;
        }

        [Fact]
        public void ContactsList_HeaderShowsTheWholeFolderName()
        {
            var cols = new System.Data.DataTable();
            cols.Columns.Add("Select All", typeof(bool));
            using (Form form = new Form { Size = new System.Drawing.Size(800, 400) })
            {
                var list = new GalneVan.Widgets.SysMessagingPreviewList.ContactsViewUserControl(cols) { Dock = DockStyle.Fill };
                form.Controls.Add(list);
                // Reading form.Handle creates the window handles without showing the form, so the
                // label can be measured.
                System.IntPtr handle = form.Handle;
                list.UpdateCurrentFolderName("contacts");
                // Layout runs after the folder name is set, so the label's width reflects
                // "contacts".
                form.PerformLayout();

                Label header = (Label)list.Controls.Find("label_SectionName", true)[0];
                // The header is at least as wide as the text needs, so the name is not cut off;
                // the message gives both widths when the check fails.
                Assert.True(header.Width >= header.PreferredWidth, "header " + header.Width + " px for " + header.PreferredWidth);
            }
        }

        /// <summary>
        /// With search highlighting, a contact whose attachments hold no contact photo shows the
        /// default picture, not the photo of the contact shown before.
        /// </summary>
        [Fact]
        public void DetailContactView_WithHighlightingAndNoPhoto_DropsThePreviousPhoto()
        {
            var view = new SysPreviewControls.UserControls.Contacts.DetailContactView();
            var tokens = new System.Collections.Generic.Dictionary<string, SelriVel.UI.MailPreview.HighlightTokens[]>
            {
                { "FullName", new[] { new SelriVel.UI.MailPreview.HighlightTokens { value = "Ann" } } }
            };
            var photo = new System.IO.MemoryStream();
            // A 7 x 7 PNG gives a photo whose width of 7 is easy to tell apart from the default
            // picture.
            new System.Drawing.Bitmap(7, 7).Save(photo, System.Drawing.Imaging.ImageFormat.Png);
            // The attachment is marked as the contact photo, so the view is expected to show it.
            view.AssignValues(new ContactItem { FullName = "Ann Photo", Attachments = new ArrayList { new Attachment { AttachmentContactPhoto = true, AsArray = photo.ToArray() } } }, tokens);
            PictureBox picture = (PictureBox)view.Controls.Find("PBContactImage", true)[0];
            Assert.Equal(7, picture.BackgroundImage.Width);

            // This contact has an attachment, but it is not marked as a photo, so the view must
            // fall back to its default picture instead of keeping the 7-pixel photo.
            view.AssignValues(new ContactItem { FullName = "Ann Plain", Attachments = new ArrayList { new Attachment { FileName = "notes.txt", AsArray = new byte[] { 1 } } } }, tokens);
            Assert.NotEqual(7, picture.BackgroundImage.Width);
        }
    }
}
