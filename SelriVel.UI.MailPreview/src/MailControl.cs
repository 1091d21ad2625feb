using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace SelriVel.UI.MailPreview
{
    /// <summary>
    /// Header fields a MailControl shows.
    /// </summary>
    public enum AttributeName
    {
        Subject,
        From,
        To,
        CC,
        BCC,
        EMailPath,
        Date
    }

    /// <summary>
    /// What a MailControl passes when an attachment is chosen: the tag it was added with.
    /// </summary>
    public class Event_Attachment_InputParams
    {
        public object _SelectedAttachmentTag;
    }

    /// <summary>
    /// What the host gives back for a chosen attachment: its bytes, or an item to preview.
    /// </summary>
    public class Event_Attachment_ReturnParams
    {
        public byte[] _Content;
        public object _PreviewObject;
    }

    /// <summary>
    /// Mail preview: header fields above the body (a WebBrowser), with the attachments in a list;
    /// choosing one asks the host for its data and, with MESSAGE_BODY_PREVIEW, shows it in the
    /// body area.
    /// </summary>
    public class MailControl : UserControl
    {
        public enum PreviewAttachment
        {
            MESSAGE_BODY_PREVIEW,
            NONE
        }

        public enum BodyType
        {
            HTMLBody,
            TextBody
        }

        public delegate Event_Attachment_ReturnParams GetPreviewAttacmentData(Event_Attachment_InputParams p_inputParams);
        public delegate byte[] GetAttachmentData(object SelectedAttachmentTag);
        public event GetPreviewAttacmentData EventGetPreviewData;
        public event GetAttachmentData EventGetSelectedAttachmentData;

        /// <summary>
        /// Folder the attachments chosen for preview are written to; the temp folder when empty.
        /// </summary>
        public static string m_strPreViewFolderPath = string.Empty;

        private PreviewAttachment m_showAttachmentPreview = PreviewAttachment.NONE;
        public PreviewAttachment ShowAttachmentPreview
        {
            get { return m_showAttachmentPreview; }
            set { m_showAttachmentPreview = value; }
        }

        protected Panel pnlComboBoxAttachmentsList;
        private ComboBox cmbAttachments;
        private Label lblHeader;
        private WebBrowser webBrowserBody;
        private string[] m_values = new string[Enum.GetValues(typeof(AttributeName)).Length];

        public MailControl()
        {
            this.lblHeader = new Label();
            this.pnlComboBoxAttachmentsList = new Panel();
            this.cmbAttachments = new ComboBox();
            this.webBrowserBody = new WebBrowser();
            this.lblHeader.AutoSize = true;
            this.lblHeader.Dock = DockStyle.Top;
            this.lblHeader.Padding = new Padding(3);
            this.cmbAttachments.Dock = DockStyle.Fill;
            this.cmbAttachments.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAttachments.SelectedIndexChanged += new EventHandler(cmbAttachments_SelectedIndexChanged);
            this.pnlComboBoxAttachmentsList.Controls.Add(this.cmbAttachments);
            this.pnlComboBoxAttachmentsList.Dock = DockStyle.Top;
            this.pnlComboBoxAttachmentsList.Height = 24;
            this.pnlComboBoxAttachmentsList.Visible = false;
            this.webBrowserBody.Dock = DockStyle.Fill;
            this.webBrowserBody.ScriptErrorsSuppressed = true;
            this.Controls.Add(this.webBrowserBody);
            this.Controls.Add(this.pnlComboBoxAttachmentsList);
            this.Controls.Add(this.lblHeader);
        }

        /// <summary>
        /// Sets a header field; p_tokens (the hits to highlight) may be null.
        /// </summary>
        public void AddValue(AttributeName p_name, string p_value, HighlightTokens[] p_tokens)
        {
            m_values[(int)p_name] = p_value;
            string l_text = "";
            foreach (AttributeName l_name in Enum.GetValues(typeof(AttributeName)))
            {
                if (!string.IsNullOrEmpty(m_values[(int)l_name]))
                    l_text += l_name + ": " + m_values[(int)l_name] + "\r\n";
            }
            lblHeader.Text = l_text;
        }

        /// <summary>
        /// Adds an attachment to the list; p_tag comes back in Event_Attachment_InputParams.
        /// </summary>
        public void AddAttachment(string p_name, object p_tag, bool p_isHighlighted, Color p_color)
        {
            cmbAttachments.Items.Add(new AttachmentEntry(p_name, p_tag));
            pnlComboBoxAttachmentsList.Visible = true;
        }

        /// <summary>
        /// Shows the file at p_path (an .mht or .html body) in the body area.
        /// </summary>
        public void AddBody(string p_path)
        {
            webBrowserBody.Navigate(p_path);
        }

        /// <summary>
        /// Shows p_body in the body area; a text body as preformatted text.
        /// </summary>
        public void AddBody(string p_body, BodyType p_type, HighlightTokens[] p_tokens)
        {
            if (p_type == BodyType.TextBody)
                p_body = "<html><body><pre>" + WebUtility.HtmlEncode(p_body ?? "") + "</pre></body></html>";
            webBrowserBody.DocumentText = p_body ?? "";
        }

        private void cmbAttachments_SelectedIndexChanged(object sender, EventArgs e)
        {
            AttachmentEntry l_entry = cmbAttachments.SelectedItem as AttachmentEntry;
            if (l_entry == null)
                return;
            byte[] l_content = null;
            if (EventGetPreviewData != null)
            {
                Event_Attachment_InputParams l_input = new Event_Attachment_InputParams();
                l_input._SelectedAttachmentTag = l_entry.Tag;
                Event_Attachment_ReturnParams l_return = EventGetPreviewData(l_input);
                if (l_return != null)
                    l_content = l_return._Content;
            }
            else if (EventGetSelectedAttachmentData != null)
            {
                l_content = EventGetSelectedAttachmentData(l_entry.Tag);
            }
            if (l_content != null && ShowAttachmentPreview == PreviewAttachment.MESSAGE_BODY_PREVIEW)
            {
                string l_folder = string.IsNullOrEmpty(m_strPreViewFolderPath) ? Path.GetTempPath() : m_strPreViewFolderPath;
                string l_path = Path.Combine(l_folder, Path.GetFileName(l_entry.Name ?? "attachment"));
                File.WriteAllBytes(l_path, l_content);
                AddBody(l_path);
            }
        }

        private class AttachmentEntry
        {
            internal string Name;
            internal object Tag;

            internal AttachmentEntry(string p_name, object p_tag)
            {
                Name = p_name;
                Tag = p_tag;
            }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
