// Stand-in for the MailBee mail library's MailMessage (no registry serves MailBee).
// Only the members that the suite calls; MimeKit parses the MIME.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace MailBee.Mime
{
    /// <summary>A mail loaded from an .eml file.</summary>
    public class MailMessage : IDisposable
    {
        private MimeMessage m_objMessage = new MimeMessage();
        private TextPart m_objPlain;
        private TextPart m_objHtml;
        private int m_iSize;

        /// <summary>Loads an .eml file. False if it cannot be read or parsed.</summary>
        public bool LoadMessage(string p_strPath)
        {
            try
            {
                m_objMessage = MimeMessage.Load(p_strPath);
                m_iSize = (int)new FileInfo(p_strPath).Length;
            }
            catch (Exception)
            {
                return false;
            }
            m_objPlain = null;
            m_objHtml = null;
            List<Attachment> l_lstAttachments = new List<Attachment>();
            BodyParts = new List<TextBodyPart>();
            foreach (MimeEntity l_objEntity in m_objMessage.BodyParts)
            {
                TextPart l_objText = l_objEntity as TextPart;
                if (l_objText != null && !l_objText.IsAttachment)
                    BodyParts.Add(new TextBodyPart(l_objText.Text));
                if (l_objText != null && !l_objText.IsAttachment && l_objText.IsHtml && m_objHtml == null)
                    m_objHtml = l_objText;
                else if (l_objText != null && !l_objText.IsAttachment && l_objText.IsPlain && m_objPlain == null)
                    m_objPlain = l_objText;
                else
                    l_lstAttachments.Add(new Attachment(l_objEntity));
            }
            Attachments = new AttachmentCollection(l_lstAttachments);
            return true;
        }

        /// <summary>Every part that is not the plain or HTML body, attached messages included.</summary>
        public AttachmentCollection Attachments { get; private set; } = new AttachmentCollection(new List<Attachment>());

        /// <summary>The text parts of the body.</summary>
        public List<TextBodyPart> BodyParts { get; private set; } = new List<TextBodyPart>();

        public string Subject { get { return m_objMessage.Subject ?? string.Empty; } }

        public string BodyPlainText { get { return m_objPlain == null ? string.Empty : m_objPlain.Text; } }

        public string BodyHtmlText { get { return m_objHtml == null ? string.Empty : m_objHtml.Text; } }

        /// <summary>Charset of the body text.</summary>
        public string Charset
        {
            get
            {
                TextPart l_objBody = m_objHtml ?? m_objPlain;
                return l_objBody == null ? string.Empty : (l_objBody.ContentType.Charset ?? string.Empty);
            }
        }

        /// <summary>Sender; null when the mail has none.</summary>
        public EmailAddress From
        {
            get
            {
                MailboxAddress l_objFrom = m_objMessage.From.Mailboxes.FirstOrDefault();
                return l_objFrom == null ? null : new EmailAddress(l_objFrom);
            }
        }

        public EmailAddressCollection To { get { return new EmailAddressCollection(m_objMessage.To); } }

        public EmailAddressCollection Cc { get { return new EmailAddressCollection(m_objMessage.Cc); } }

        public EmailAddressCollection Bcc { get { return new EmailAddressCollection(m_objMessage.Bcc); } }

        public EmailAddressCollection ReplyTo { get { return new EmailAddressCollection(m_objMessage.ReplyTo); } }

        /// <summary>Date the mail was sent (its Date header), else the date it was received.</summary>
        public DateTime Date { get { return DateSent != DateTime.MinValue ? DateSent : DateReceived; } }

        /// <summary>Date header in local time; DateTime.MinValue when missing.</summary>
        public DateTime DateSent
        {
            get { return m_objMessage.Date == DateTimeOffset.MinValue ? DateTime.MinValue : m_objMessage.Date.LocalDateTime; }
        }

        /// <summary>Date of the newest Received header in local time; DateTime.MinValue when missing.</summary>
        public DateTime DateReceived
        {
            get
            {
                string l_strReceived = m_objMessage.Headers[HeaderId.Received];
                DateTimeOffset l_dtValue;
                if (l_strReceived != null && l_strReceived.Contains(";")
                    && MimeKit.Utils.DateUtils.TryParse(l_strReceived.Substring(l_strReceived.LastIndexOf(';') + 1).Trim(), out l_dtValue))
                    return l_dtValue.LocalDateTime;
                return DateTime.MinValue;
            }
        }

        /// <summary>Message-ID without angle brackets.</summary>
        public string MessageID { get { return m_objMessage.MessageId; } }

        /// <summary>The header block as text.</summary>
        public string RawHeader
        {
            get
            {
                using (MemoryStream l_stream = new MemoryStream())
                {
                    m_objMessage.Headers.WriteTo(l_stream);
                    return Encoding.UTF8.GetString(l_stream.ToArray());
                }
            }
        }

        /// <summary>The X-Priority number (1 highest to 5 lowest); 3 when the mail has none.</summary>
        public int Importance
        {
            get
            {
                string l_strPriority = m_objMessage.Headers[HeaderId.XPriority];
                int l_iValue;
                if (!string.IsNullOrEmpty(l_strPriority) && int.TryParse(l_strPriority.Trim().Substring(0, 1), out l_iValue))
                    return l_iValue;
                return 3;
            }
        }

        /// <summary>Size of the loaded file in bytes.</summary>
        public int Size { get { return m_iSize; } }

        public void Dispose()
        {
            m_objMessage = new MimeMessage();
            m_objPlain = null;
            m_objHtml = null;
        }
    }
}
