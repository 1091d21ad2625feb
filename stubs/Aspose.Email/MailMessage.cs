// Stand-in for Aspose.Email (MailMessage, SaveOptions): the library is not served by any registry.
// A MIME message is parsed and written by MimeKit; MHTML output is a MimeKit multipart/related
// document holding the message's header block and body as HTML.
using System;
using System.IO;
using System.Net;
using System.Text;
using Aspose.Email.Mapi;
using Aspose.Email.Mime;

namespace Aspose.Email
{
    /// <summary>
    /// Output format for <see cref="MailMessage.Save(string, SaveOptions)"/>.
    /// </summary>
    public class SaveOptions
    {
        private SaveOptions()
        {
        }

        /// <summary>
        /// MHTML: the message shown as a web page (header fields, then the body) with its inline
        /// resources.
        /// </summary>
        public static SaveOptions DefaultMhtml { get; } = new SaveOptions();
    }

    /// <summary>
    /// A MIME (.eml) message.
    /// </summary>
    public class MailMessage : IDisposable
    {
        private MimeKit.MimeMessage m_message;
        private HeaderCollection m_headers;
        private AttachmentCollection m_attachments;

        public MailMessage()
            : this(new MimeKit.MimeMessage())
        {
        }

        private MailMessage(MimeKit.MimeMessage p_message)
        {
            m_message = p_message;
        }

        internal MimeKit.MimeMessage MimeMessage
        {
            get { return m_message; }
        }

        /// <summary>
        /// Loads an .eml file.
        /// </summary>
        public static MailMessage Load(string p_strFilePath)
        {
            return new MailMessage(MimeKit.MimeMessage.Load(p_strFilePath));
        }

        /// <summary>
        /// Writes the message in the given format.
        /// </summary>
        public void Save(string p_strFilePath, SaveOptions p_options)
        {
            MimeKit.MimeMessage l_mht = new MimeKit.MimeMessage();
            l_mht.From.AddRange(m_message.From);
            l_mht.Subject = m_message.Subject ?? string.Empty;
            l_mht.Date = m_message.Date;

            MimeKit.MultipartRelated l_related = new MimeKit.MultipartRelated();
            MimeKit.TextPart l_page = new MimeKit.TextPart("html");
            l_page.SetText(Encoding.UTF8, this.GetHtmlPage());
            l_related.Add(l_page);
            foreach (MimeKit.MimeEntity l_entity in m_message.BodyParts)
            {
                if (l_entity is MimeKit.MimePart l_part && !string.IsNullOrEmpty(l_part.ContentId) && !(l_part is MimeKit.TextPart))
                    l_related.Add(l_part);
            }
            l_mht.Body = l_related;
            l_mht.WriteTo(p_strFilePath);
        }

        /// <summary>
        /// The HTML page of the MHTML output: a table of the header fields and the body.
        /// </summary>
        private string GetHtmlPage()
        {
            StringBuilder l_sb = new StringBuilder();
            l_sb.Append("<html><head><meta charset=\"utf-8\"></head><body><table>");
            AppendRow(l_sb, "From", this.From.ToString());
            if (m_message.Date != DateTimeOffset.MinValue)
                AppendRow(l_sb, "Sent", m_message.Date.LocalDateTime.ToString());
            AppendRow(l_sb, "To", this.To.ToString());
            if (this.CC.Count > 0)
                AppendRow(l_sb, "Cc", this.CC.ToString());
            AppendRow(l_sb, "Subject", this.Subject);
            l_sb.Append("</table><hr>");
            if (m_message.HtmlBody != null)
                l_sb.Append(m_message.HtmlBody);
            else if (m_message.TextBody != null)
                l_sb.Append("<pre>").Append(WebUtility.HtmlEncode(m_message.TextBody)).Append("</pre>");
            l_sb.Append("</body></html>");
            return l_sb.ToString();
        }

        private static void AppendRow(StringBuilder p_sb, string p_strName, string p_strValue)
        {
            p_sb.Append("<tr><td><b>").Append(p_strName).Append(":</b></td><td>").Append(WebUtility.HtmlEncode(p_strValue ?? string.Empty)).Append("</td></tr>");
        }

        public string Subject
        {
            get { return m_message.Subject; }
            set { m_message.Subject = value; }
        }

        public MailAddressCollection From
        {
            get { return new MailAddressCollection(m_message.From); }
        }

        public MailAddressCollection To
        {
            get { return new MailAddressCollection(m_message.To); }
        }

        public MailAddressCollection CC
        {
            get { return new MailAddressCollection(m_message.Cc); }
        }

        public MailAddressCollection Bcc
        {
            get { return new MailAddressCollection(m_message.Bcc); }
        }

        /// <summary>
        /// The plain text body.
        /// </summary>
        public string Body
        {
            get { return m_message.TextBody; }
        }

        public string HtmlBody
        {
            get { return m_message.HtmlBody; }
        }

        /// <summary>
        /// Html when the message has an HTML body, else PlainText.
        /// </summary>
        public BodyContentType BodyType
        {
            get { return m_message.HtmlBody != null ? BodyContentType.Html : BodyContentType.PlainText; }
        }

        /// <summary>
        /// True for an unsent message (X-Unsent: 1, as Outlook writes drafts).
        /// </summary>
        public bool IsDraft
        {
            get { return m_message.Headers["X-Unsent"] == "1"; }
        }

        /// <summary>
        /// From the Importance header, else from X-Priority.
        /// </summary>
        public System.Net.Mail.MailPriority Priority
        {
            get
            {
                if (m_message.Headers.Contains(MimeKit.HeaderId.Importance))
                {
                    if (m_message.Importance == MimeKit.MessageImportance.High)
                        return System.Net.Mail.MailPriority.High;
                    if (m_message.Importance == MimeKit.MessageImportance.Low)
                        return System.Net.Mail.MailPriority.Low;
                    return System.Net.Mail.MailPriority.Normal;
                }
                if (m_message.XPriority == MimeKit.XMessagePriority.Highest || m_message.XPriority == MimeKit.XMessagePriority.High)
                    return System.Net.Mail.MailPriority.High;
                if (m_message.XPriority == MimeKit.XMessagePriority.Lowest || m_message.XPriority == MimeKit.XMessagePriority.Low)
                    return System.Net.Mail.MailPriority.Low;
                return System.Net.Mail.MailPriority.Normal;
            }
        }

        /// <summary>
        /// The top-level header fields. The collection is kept, so removing from it lasts for
        /// this object.
        /// </summary>
        public HeaderCollection Headers
        {
            get
            {
                if (m_headers == null)
                    m_headers = new HeaderCollection(m_message.Headers);
                return m_headers;
            }
        }

        /// <summary>
        /// Every body part that is not the text or HTML body: attachments, inline resources and
        /// attached messages.
        /// </summary>
        public AttachmentCollection Attachments
        {
            get
            {
                if (m_attachments == null)
                {
                    m_attachments = new AttachmentCollection();
                    foreach (MimeKit.MimeEntity l_entity in m_message.BodyParts)
                    {
                        if (l_entity is MimeKit.TextPart l_text && !l_text.IsAttachment && (l_text.IsPlain || l_text.IsHtml))
                            continue;
                        if (l_entity is MimeKit.MimePart || l_entity is MimeKit.MessagePart)
                            m_attachments.Add(new Attachment(l_entity));
                    }
                }
                return m_attachments;
            }
        }

        public void Dispose()
        {
            m_message?.Dispose();
        }
    }
}
