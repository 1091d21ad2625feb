/*
 * Builds, in code, a two-column grid of caption labels and read-only text boxes for one journal
 * entry, with an attachment strip and a body box below. The host calls AssignValues with an item
 * to fill it, ClearValues to empty it, and ChangeLanguage to caption it again. A click on an
 * attachment button goes through AttachmentPresenter, which asks this view for the bytes; the view
 * passes the request on to its own event, so the host that subscribes supplies the data. Errors
 * are logged, not thrown, so the view stays usable after a failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Tools.SysMVPCommon;
using Logger;
using SysPreviewControls.Classes;
using TORTEZA.SysMessagingItems;

namespace SysPreviewControls.UserControls.Journal
{
    /// <summary>
    /// Read-only preview of one journal entry: subject, entry type, start, duration, contacts and
    /// companies, the body and the attachments.
    /// </summary>
    public class DetailJournalView : MVPUserControlView
    {
        /// <summary>
        /// Has the same signature as AttachmentPresenter.GetAttachmentData, so a request can be
        /// passed on unchanged.
        /// </summary>
        public delegate byte[] GetAttachmentData(object SelectedAttachmentID);

        /// <summary>
        /// With no subscriber, attachment buttons still show, but clicking one saves nothing.
        /// </summary>
        public event GetAttachmentData EventGetSelectedAttachmentData;

        private ExceptionLogger m_objLogFile = new ExceptionLogger("DetailJournalView");

        private AttachmentPresenter m_objAttachmentPresenter;

        /// <summary>
        /// With ColumnCount 2 the grid places controls left to right in the order they are added,
        /// so each AddRow pair fills one row: label in column 0, text box in column 1.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_Main;
        private Label lblSubject, lblEntryType, lblStart, lblDuration, lblContacts, lblCompany;
        private TextBox tbxSubject, tbxEntryType, tbxStart, tbxDuration, tbxContacts, tbxCompany;
        private RichTextBox richTextBox_Body;
        private ToolStrip toolStrip_Attachments;

        public DetailJournalView()
        {
            tableLayoutPanel_Main = new TableLayoutPanel();
            tableLayoutPanel_Main.Dock = DockStyle.Fill;
            tableLayoutPanel_Main.ColumnCount = 2;
            // Column 0 fits its widest caption and column 1 takes all the width left over.
            tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The order of these calls sets the order of the rows on screen.
            AddRow(out lblSubject, out tbxSubject);
            AddRow(out lblEntryType, out tbxEntryType);
            AddRow(out lblStart, out tbxStart);
            AddRow(out lblDuration, out tbxDuration);
            AddRow(out lblContacts, out tbxContacts);
            AddRow(out lblCompany, out tbxCompany);

            toolStrip_Attachments = new ToolStrip();
            toolStrip_Attachments.Dock = DockStyle.Fill;
            toolStrip_Attachments.GripStyle = ToolStripGripStyle.Hidden;
            // Flow layout wraps the attachment buttons onto more lines rather than hiding the ones
            // that don't fit.
            toolStrip_Attachments.LayoutStyle = ToolStripLayoutStyle.Flow;
            toolStrip_Attachments.Renderer = new MySystemRenderer();
            tableLayoutPanel_Main.Controls.Add(toolStrip_Attachments);
            // Spanning both columns lets the strip use the full width below the field rows.
            tableLayoutPanel_Main.SetColumnSpan(toolStrip_Attachments, 2);

            richTextBox_Body = new RichTextBox();
            richTextBox_Body.ReadOnly = true;
            richTextBox_Body.Dock = DockStyle.Fill;
            tableLayoutPanel_Main.Controls.Add(richTextBox_Body);
            tableLayoutPanel_Main.SetColumnSpan(richTextBox_Body, 2);
            tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            base.Controls.Add(tableLayoutPanel_Main);

            m_objAttachmentPresenter = new AttachmentPresenter();
            m_objAttachmentPresenter.EventGetSelectedAttachmentData += new AttachmentPresenter.GetAttachmentData(m_objAttachmentPresenter_EventGetSelectedAttachmentData);
            // Must run after every AddRow call, because it writes to the labels those calls
            // create.
            ChangeLanguage();
        }

        /// <summary>
        /// Adds one AutoSize row style for each label and box pair, so each field row is as tall as
        /// its content.
        /// </summary>
        private void AddRow(out Label p_objLabel, out TextBox p_objTextBox)
        {
            p_objLabel = new Label();
            p_objLabel.AutoSize = true;
            p_objLabel.Anchor = AnchorStyles.Left;
            p_objTextBox = new TextBox();
            p_objTextBox.ReadOnly = true;
            p_objTextBox.BorderStyle = BorderStyle.None;
            p_objTextBox.Dock = DockStyle.Fill;
            tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel_Main.Controls.Add(p_objLabel);
            tableLayoutPanel_Main.Controls.Add(p_objTextBox);
        }

        /// <summary>
        /// Returns null when no host handler is attached or when the handler throws;
        /// AttachmentPresenter then skips the save dialog.
        /// </summary>
        private byte[] m_objAttachmentPresenter_EventGetSelectedAttachmentData(object SelectedAttachmentID)
        {
            byte[] l_arrBytes = null;
            try
            {
                if (EventGetSelectedAttachmentData != null)
                    l_arrBytes = EventGetSelectedAttachmentData(SelectedAttachmentID);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailJournalView", "m_objAttachmentPresenter_EventGetSelectedAttachmentData", ex);
            }
            return l_arrBytes;
        }

        /// <summary>
        /// Shows p_objJournalItem; any other object leaves the view as it is.
        /// </summary>
        public void AssignValues(object p_objJournalItem)
        {
            // Uses as rather than a cast, so a wrong type becomes null and returns early without
            // throwing.
            JournalItem l_objJournal = p_objJournalItem as JournalItem;
            try
            {
                if (l_objJournal == null)
                    return;
                tbxSubject.Text = l_objJournal.Subject;
                tbxEntryType.Text = l_objJournal.Type;
                // DateTime.MinValue marks an unset start; in that case the box keeps its earlier
                // text, and only ClearValues empties it.
                if (l_objJournal.Start != DateTime.MinValue)
                    tbxStart.Text = l_objJournal.Start.ToString();
                // For example, a Duration of 30 gives "30 min".
                tbxDuration.Text = l_objJournal.Duration.ToString() + " min";
                tbxContacts.Text = l_objJournal.ContactNames;
                tbxCompany.Text = l_objJournal.Companies;
                // The plain body wins; the HTML body is stripped only when the plain one is empty,
                // and with both empty the box keeps its earlier text.
                if (!string.IsNullOrEmpty(l_objJournal.Body))
                    richTextBox_Body.Text = l_objJournal.Body;
                else if (!string.IsNullOrEmpty(l_objJournal.HTMLBody))
                    richTextBox_Body.Text = new CommonMethods().StripHTML(l_objJournal.HTMLBody);
                // AddAttachments clears the strip before adding buttons, so earlier attachments
                // don't pile up.
                m_objAttachmentPresenter.AddAttachments(l_objJournal.Attachments, ref toolStrip_Attachments);
            }
            catch (Exception ex)
            {
                // A failure partway leaves the fields set before it in place.
                m_objLogFile.LogError("DetailJournalView", "AssignValues", ex);
            }
        }

        /// <summary>
        /// Empties only the values; the captions stay, and ChangeLanguage alone changes them.
        /// </summary>
        public void ClearValues()
        {
            tbxSubject.Clear();
            tbxEntryType.Clear();
            tbxStart.Clear();
            tbxDuration.Clear();
            tbxContacts.Clear();
            tbxCompany.Clear();
            richTextBox_Body.Clear();
            toolStrip_Attachments.Items.Clear();
        }

        /// <summary>
        /// Takes the captions of the language now chosen.
        /// </summary>
        public void ChangeLanguage()
        {
            // Each caption is looked up again now, so calling this after a language switch shows
            // the new text.
            lblSubject.Text = ResourceFetcher.JournalProperty.JOURNAL_HEADER_SUBJECT;
            lblEntryType.Text = ResourceFetcher.JournalProperty.JOURNAL_HEADER_ENTRY_TYPE;
            lblStart.Text = ResourceFetcher.JournalProperty.JOURNAL_HEADER_START;
            lblDuration.Text = ResourceFetcher.JournalProperty.JOURNAL_HEADER_DURATION;
            lblContacts.Text = ResourceFetcher.JournalProperty.JOURNAL_HEADER_CONTACTS;
            lblCompany.Text = ResourceFetcher.JournalProperty.JOURNAL_HEADER_COMPANY;
        }
    }
}
