// Stand-in for the Chilkat mail library's Email class (no registry serves Chilkat).
// Only the members that the suite calls; MimeKit parses, builds and writes the MIME.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using MimeKit.Utils;

namespace Chilkat
{
    /// <summary>
    /// An e-mail held as a MIME message. A loaded message is split into its plain and HTML
    /// bodies, its related items (inline parts of a multipart/related), its attachments and its
    /// attached messages (message/rfc822 parts); the MIME is built again from these only after
    /// something of the body was changed, else the loaded message is written as it is.
    /// </summary>
    public class Email : IDisposable
    {
        private MimeMessage m_objMessage;
        private string m_strPlainBody;
        private string m_strHtmlBody;
        private string m_strCharset;
        private List<MimePart> m_lstAttachments = new List<MimePart>();
        private List<MimePart> m_lstRelated = new List<MimePart>();
        private List<MessagePart> m_lstMessages = new List<MessagePart>();
        private bool m_bBodyChanged;
        private long m_lSourceSize = -1;

        /// <summary>Creates an empty mail.</summary>
        public Email()
        {
            Split(new MimeMessage());
            m_bBodyChanged = true;
        }

        private Email(MimeMessage p_objMessage)
        {
            Split(p_objMessage);
        }

        /// <summary>Text of the last failure of a load or save.</summary>
        public string LastErrorText { get; private set; } = string.Empty;

        #region Load and save

        /// <summary>Loads an .eml file. False if it cannot be read or parsed.</summary>
        public bool LoadEml(string p_strPath)
        {
            try
            {
                Split(MimeMessage.Load(p_strPath));
                m_lSourceSize = new FileInfo(p_strPath).Length;
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return false;
            }
        }

        /// <summary>Parses the MIME text of a mail.</summary>
        public bool SetFromMimeText(string p_strMime)
        {
            if (p_strMime == null)
                return false;
            return SetFromMimeBytes(Encoding.UTF8.GetBytes(p_strMime));
        }

        /// <summary>Parses the MIME bytes of a mail.</summary>
        public bool SetFromMimeBytes(byte[] p_arrMime)
        {
            try
            {
                using (MemoryStream l_stream = new MemoryStream(p_arrMime))
                    Split(MimeMessage.Load(l_stream));
                m_lSourceSize = p_arrMime.Length;
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return false;
            }
        }

        /// <summary>Writes the mail as an .eml file, with CRLF line ends as GetMime gives them.</summary>
        public bool SaveEml(string p_strPath)
        {
            try
            {
                File.WriteAllBytes(p_strPath, GetMimeBytes());
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return false;
            }
        }

        /// <summary>The whole MIME text of the mail.</summary>
        public string GetMime()
        {
            // 7-bit only: a body's 8-bit bytes in its own charset (ISO-8859-1 ...) are no UTF-8 text,
            // nor are a header's (a raw ISO-8859-1 name or subject), which is encoded again (RFC 2047).
            Build().Prepare(EncodingConstraint.SevenBit);
            foreach (Header l_objHeader in m_objMessage.Headers.Where(h => h.RawValue.Any(c => c > 127)).ToList())
                l_objHeader.Value = l_objHeader.Value;
            return Encoding.UTF8.GetString(GetMimeBytes());
        }

        /// <summary>Size of the mail's MIME in bytes.</summary>
        public int Size
        {
            get
            {
                if (m_lSourceSize < 0)
                    m_lSourceSize = GetMimeBytes().Length;
                return (int)m_lSourceSize;
            }
        }

        /// <summary>Releases the message.</summary>
        public void Dispose()
        {
            m_objMessage = null;
            m_lstAttachments.Clear();
            m_lstRelated.Clear();
            m_lstMessages.Clear();
        }

        #endregion

        #region Headers

        /// <summary>Subject; empty when the mail has none.</summary>
        public string Subject
        {
            get { return m_objMessage.Subject ?? string.Empty; }
            set { m_objMessage.Subject = value; Touch(false); }
        }

        /// <summary>Sender as "Name &lt;address&gt;".</summary>
        public string From
        {
            get { return Format(m_objMessage.From.Mailboxes.FirstOrDefault()) ?? string.Empty; }
        }

        /// <summary>Sender's address. Setting it keeps the sender's name.</summary>
        public string FromAddress
        {
            get
            {
                MailboxAddress l_objFrom = m_objMessage.From.Mailboxes.FirstOrDefault();
                return l_objFrom == null ? string.Empty : l_objFrom.Address;
            }
            set
            {
                MailboxAddress l_objParsed = null;
                string l_strName = FromName;
                if (!string.IsNullOrEmpty(value) && MailboxAddress.TryParse(value, out l_objParsed))
                {
                    if (!string.IsNullOrEmpty(l_objParsed.Name))
                        l_strName = l_objParsed.Name;
                    m_objMessage.From.Clear();
                    m_objMessage.From.Add(new MailboxAddress(l_strName, l_objParsed.Address));
                }
                else
                {
                    m_objMessage.From.Clear();
                    m_objMessage.From.Add(new MailboxAddress(l_strName, value ?? string.Empty));
                }
                Touch(false);
            }
        }

        /// <summary>Sender's display name.</summary>
        public string FromName
        {
            get
            {
                MailboxAddress l_objFrom = m_objMessage.From.Mailboxes.FirstOrDefault();
                return l_objFrom == null ? string.Empty : (l_objFrom.Name ?? string.Empty);
            }
        }

        /// <summary>Reply-To addresses, comma separated.</summary>
        public string ReplyTo
        {
            get { return string.Join(", ", m_objMessage.ReplyTo.Mailboxes.Select(Format)); }
        }

        /// <summary>The header block of the mail as text.</summary>
        public string Header
        {
            get
            {
                using (MemoryStream l_stream = new MemoryStream())
                {
                    // MimeKit keeps the top-level Content-* headers on the body part.
                    MimeMessage l_objMessage = Build();
                    HeaderList l_lstHeaders = new HeaderList();
                    foreach (Header l_objHeader in l_objMessage.Body == null ? l_objMessage.Headers : l_objMessage.Headers.Concat(l_objMessage.Body.Headers))
                        l_lstHeaders.Add(l_objHeader);
                    l_lstHeaders.WriteTo(l_stream);
                    return Encoding.UTF8.GetString(l_stream.ToArray());
                }
            }
        }

        /// <summary>Date of the mail in local time.</summary>
        public DateTime LocalDate
        {
            get { return m_objMessage.Date == DateTimeOffset.MinValue ? DateTime.MinValue : m_objMessage.Date.LocalDateTime; }
            set { SetDate(value); }
        }

        /// <summary>Date of the mail in UTC.</summary>
        public DateTime EmailDate
        {
            get { return m_objMessage.Date == DateTimeOffset.MinValue ? DateTime.MinValue : m_objMessage.Date.UtcDateTime; }
            set { SetDate(value); }
        }

        /// <summary>Charset of the body text; the bodies are written in it after a change.</summary>
        public string Charset
        {
            get { return m_strCharset ?? string.Empty; }
            set { m_strCharset = value; Touch(true); }
        }

        /// <summary>Number of header fields.</summary>
        public int NumHeaderFields
        {
            get { return m_objMessage.Headers.Count; }
        }

        /// <summary>Name of the header field at an index.</summary>
        public string GetHeaderFieldName(int p_iIndex)
        {
            if (p_iIndex < 0 || p_iIndex >= m_objMessage.Headers.Count)
                return null;
            return m_objMessage.Headers[p_iIndex].Field;
        }

        /// <summary>Value of the first header field of that name; empty when there is none.</summary>
        public string GetHeaderField(string p_strName)
        {
            return m_objMessage.Headers[p_strName] ?? string.Empty;
        }

        /// <summary>Sets a header field, replacing one of the same name.</summary>
        public void AddHeaderField(string p_strName, string p_strValue)
        {
            m_objMessage.Headers[p_strName] = p_strValue;
            Touch(false);
        }

        #endregion

        #region Recipients

        public int NumTo { get { return m_objMessage.To.Mailboxes.Count(); } }

        /// <summary>True when the mail asks for a read receipt (a Disposition-Notification-To header).</summary>
        public bool ReturnReceipt { get { return m_objMessage.Headers.Contains("Disposition-Notification-To"); } }

        public int NumCC { get { return m_objMessage.Cc.Mailboxes.Count(); } }

        public int NumBcc { get { return m_objMessage.Bcc.Mailboxes.Count(); } }

        /// <summary>To recipient at an index as "Name &lt;address&gt;"; null past the end.</summary>
        public string GetTo(int p_iIndex) { return Format(m_objMessage.To.Mailboxes.ElementAtOrDefault(p_iIndex)); }

        /// <summary>CC recipient at an index; null past the end.</summary>
        public string GetCC(int p_iIndex) { return Format(m_objMessage.Cc.Mailboxes.ElementAtOrDefault(p_iIndex)); }

        /// <summary>BCC recipient at an index; null past the end.</summary>
        public string GetBcc(int p_iIndex) { return Format(m_objMessage.Bcc.Mailboxes.ElementAtOrDefault(p_iIndex)); }

        /// <summary>Adds recipients from a list separated by commas or semicolons.</summary>
        public bool AddMultipleTo(string p_strList) { return AddList(m_objMessage.To, p_strList); }

        public bool AddMultipleCC(string p_strList) { return AddList(m_objMessage.Cc, p_strList); }

        public bool AddMultipleBcc(string p_strList) { return AddList(m_objMessage.Bcc, p_strList); }

        #endregion

        #region Bodies

        /// <summary>The plain text body, or the HTML body when there is no plain one. Setting it sets the plain body.</summary>
        public string Body
        {
            get { return m_strPlainBody ?? m_strHtmlBody ?? string.Empty; }
            set { m_strPlainBody = value; Touch(true); }
        }

        public bool HasHtmlBody() { return m_strHtmlBody != null; }

        public bool HasPlainTextBody() { return m_strPlainBody != null; }

        public string GetHtmlBody() { return m_strHtmlBody ?? string.Empty; }

        public string GetPlainTextBody() { return m_strPlainBody ?? string.Empty; }

        /// <summary>Sets the HTML body, keeping the plain one as its alternative.</summary>
        public void SetHtmlBody(string p_strHtml)
        {
            m_strHtmlBody = p_strHtml;
            Touch(true);
        }

        /// <summary>Adds (or replaces) the HTML alternative of the body.</summary>
        public bool AddHtmlAlternativeBody(string p_strHtml)
        {
            SetHtmlBody(p_strHtml);
            return true;
        }

        #endregion

        #region Attachments

        public int NumAttachments { get { return m_lstAttachments.Count; } }

        /// <summary>File name of an attachment, without any path; empty when it has none.</summary>
        public string GetAttachmentFilename(int p_iIndex)
        {
            return p_iIndex < 0 || p_iIndex >= m_lstAttachments.Count ? null : (PartName(m_lstAttachments[p_iIndex]) ?? string.Empty);
        }

        public byte[] GetAttachmentData(int p_iIndex)
        {
            return p_iIndex < 0 || p_iIndex >= m_lstAttachments.Count ? null : Decode(m_lstAttachments[p_iIndex]);
        }

        public int GetAttachmentSize(int p_iIndex)
        {
            byte[] l_arrData = GetAttachmentData(p_iIndex);
            return l_arrData == null ? -1 : l_arrData.Length;
        }

        public string GetAttachmentContentID(int p_iIndex)
        {
            return p_iIndex < 0 || p_iIndex >= m_lstAttachments.Count ? null : (m_lstAttachments[p_iIndex].ContentId ?? string.Empty);
        }

        /// <summary>Attaches a file from disk.</summary>
        public bool AddFileAttachment(string p_strPath)
        {
            try
            {
                return AddDataAttachment(StripPath(p_strPath), File.ReadAllBytes(p_strPath));
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return false;
            }
        }

        /// <summary>Attaches bytes under a file name; an .eml becomes an attached message.</summary>
        public bool AddDataAttachment(string p_strFileName, byte[] p_arrData)
        {
            MimePart l_objPart = MakePart(p_strFileName, p_arrData ?? new byte[0], true);
            MimeMessage l_objInner = null;
            if (l_objPart.ContentType.IsMimeType("message", "rfc822"))
            {
                try
                {
                    using (MemoryStream l_stream = new MemoryStream(p_arrData))
                        l_objInner = MimeMessage.Load(l_stream);
                }
                catch (FormatException)
                {
                    l_objInner = null;
                }
            }
            if (l_objInner != null)
            {
                MessagePart l_objMessage = new MessagePart();
                l_objMessage.Message = l_objInner;
                l_objMessage.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
                l_objMessage.ContentDisposition.FileName = p_strFileName;
                m_lstMessages.Add(l_objMessage);
            }
            else
                m_lstAttachments.Add(l_objPart);
            Touch(true);
            return true;
        }

        /// <summary>Sets a header field of the attachment at a zero-based index.</summary>
        public void AddAttachmentHeader(int p_iIndex, string p_strName, string p_strValue)
        {
            if (p_iIndex >= 0 && p_iIndex < m_lstAttachments.Count)
            {
                m_lstAttachments[p_iIndex].Headers[p_strName] = p_strValue;
                Touch(false);
            }
        }

        /// <summary>Removes all attachments and attached messages.</summary>
        public void DropAttachments()
        {
            m_lstAttachments.Clear();
            m_lstMessages.Clear();
            Touch(true);
        }

        #endregion

        #region Related items

        public int NumRelatedItems { get { return m_lstRelated.Count; } }

        public string GetRelatedFilename(int p_iIndex)
        {
            if (p_iIndex < 0 || p_iIndex >= m_lstRelated.Count)
                return null;
            MimePart l_objPart = m_lstRelated[p_iIndex];
            string l_strName = PartName(l_objPart);
            if (string.IsNullOrEmpty(l_strName) && l_objPart.ContentLocation != null)
                l_strName = StripPath(l_objPart.ContentLocation.ToString());
            return l_strName ?? string.Empty;
        }

        public byte[] GetRelatedData(int p_iIndex)
        {
            return p_iIndex < 0 || p_iIndex >= m_lstRelated.Count ? null : Decode(m_lstRelated[p_iIndex]);
        }

        public string GetRelatedContentID(int p_iIndex)
        {
            return p_iIndex < 0 || p_iIndex >= m_lstRelated.Count ? null : (m_lstRelated[p_iIndex].ContentId ?? string.Empty);
        }

        /// <summary>Adds bytes as a related item of the HTML body; returns its Content-ID ("CID-...").</summary>
        public string AddRelatedData(string p_strFileName, byte[] p_arrData)
        {
            MimePart l_objPart = MakePart(p_strFileName, p_arrData ?? new byte[0], false);
            l_objPart.ContentId = "CID-" + MimeUtils.GenerateMessageId();
            m_lstRelated.Add(l_objPart);
            Touch(true);
            return l_objPart.ContentId;
        }

        /// <summary>Adds a file as a related item of the HTML body; returns its Content-ID.</summary>
        public string AddRelatedFile(string p_strPath)
        {
            try
            {
                return AddRelatedData(StripPath(p_strPath), File.ReadAllBytes(p_strPath));
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return null;
            }
        }

        #endregion

        #region Attached messages

        public int NumAttachedMessages { get { return m_lstMessages.Count; } }

        /// <summary>The attached message at an index as a mail of its own.</summary>
        public Email GetAttachedMessage(int p_iIndex)
        {
            if (p_iIndex < 0 || p_iIndex >= m_lstMessages.Count || m_lstMessages[p_iIndex].Message == null)
                return null;
            return new Email(m_lstMessages[p_iIndex].Message);
        }

        /// <summary>File name of the attached message; empty when it has none.</summary>
        public string GetAttachedMessageFilename(int p_iIndex)
        {
            return p_iIndex < 0 || p_iIndex >= m_lstMessages.Count ? null : (PartName(m_lstMessages[p_iIndex]) ?? string.Empty);
        }

        #endregion

        #region Parts

        /// <summary>Takes a message apart into bodies, related items, attachments and attached messages.</summary>
        private void Split(MimeMessage p_objMessage)
        {
            m_objMessage = p_objMessage;
            m_strPlainBody = null;
            m_strHtmlBody = null;
            m_strCharset = null;
            m_lstAttachments = new List<MimePart>();
            m_lstRelated = new List<MimePart>();
            m_lstMessages = new List<MessagePart>();
            m_bBodyChanged = false;
            m_lSourceSize = -1;
            if (p_objMessage.Body != null)
                Walk(p_objMessage.Body, false);
        }

        private void Walk(MimeEntity p_objEntity, bool p_bInRelated)
        {
            if (p_objEntity is Multipart)
            {
                MultipartRelated l_objRelated = p_objEntity as MultipartRelated;
                MimeEntity l_objRoot = l_objRelated != null ? l_objRelated.Root : null;
                foreach (MimeEntity l_objChild in (Multipart)p_objEntity)
                    Walk(l_objChild, l_objRelated != null ? l_objChild != l_objRoot : p_bInRelated);
            }
            else if (p_objEntity is MessagePart)
            {
                m_lstMessages.Add((MessagePart)p_objEntity);
            }
            else if (p_objEntity is MimePart)
            {
                MimePart l_objPart = (MimePart)p_objEntity;
                TextPart l_objText = l_objPart as TextPart;
                if (l_objText != null && !l_objPart.IsAttachment && l_objText.IsHtml && m_strHtmlBody == null)
                {
                    m_strHtmlBody = l_objText.Text;
                    m_strCharset = m_strCharset ?? l_objText.ContentType.Charset;
                }
                else if (l_objText != null && !l_objPart.IsAttachment && l_objText.IsPlain && m_strPlainBody == null)
                {
                    // A MIME text's lines end in CRLF, as Chilkat gives them; MimeKit gives them with LF.
                    m_strPlainBody = l_objText.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
                    m_strCharset = m_strCharset ?? l_objText.ContentType.Charset;
                }
                else if (p_bInRelated)
                    m_lstRelated.Add(l_objPart);
                else
                    m_lstAttachments.Add(l_objPart);
            }
        }

        /// <summary>Builds the MIME body again from the parts when the body was changed.</summary>
        private MimeMessage Build()
        {
            if (!m_bBodyChanged)
                return m_objMessage;

            List<MimeEntity> l_lstMixed = new List<MimeEntity>();
            MimeEntity l_objPlain = m_strPlainBody != null ? MakeText("plain", m_strPlainBody) : null;
            MimeEntity l_objHtml = m_strHtmlBody != null ? MakeText("html", m_strHtmlBody) : null;
            if (l_objHtml != null && m_lstRelated.Count > 0)
            {
                MultipartRelated l_objRelated = new MultipartRelated();
                l_objRelated.Add(l_objHtml);
                foreach (MimePart l_objPart in m_lstRelated)
                    l_objRelated.Add(l_objPart);
                l_objHtml = l_objRelated;
            }
            else
                l_lstMixed.AddRange(m_lstRelated);

            MimeEntity l_objBody;
            if (l_objPlain != null && l_objHtml != null)
                l_objBody = new MultipartAlternative { l_objPlain, l_objHtml };
            else
                l_objBody = l_objHtml ?? l_objPlain ?? MakeText("plain", string.Empty);

            l_lstMixed.AddRange(m_lstAttachments);
            l_lstMixed.AddRange(m_lstMessages);
            if (l_lstMixed.Count > 0)
            {
                Multipart l_objMixed = new Multipart("mixed");
                l_objMixed.Add(l_objBody);
                foreach (MimeEntity l_objPart in l_lstMixed)
                    l_objMixed.Add(l_objPart);
                l_objBody = l_objMixed;
            }
            m_objMessage.Body = l_objBody;
            m_bBodyChanged = false;
            return m_objMessage;
        }

        private byte[] GetMimeBytes()
        {
            using (MemoryStream l_stream = new MemoryStream())
            {
                // CRLF line ends, as the library gives its MIME (MimeKit writes the machine's).
                FormatOptions l_objOptions = FormatOptions.Default.Clone();
                l_objOptions.NewLineFormat = NewLineFormat.Dos;
                Build().WriteTo(l_objOptions, l_stream);
                return l_stream.ToArray();
            }
        }

        private TextPart MakeText(string p_strSubtype, string p_strText)
        {
            TextPart l_objText = new TextPart(p_strSubtype);
            Encoding l_objEncoding = Encoding.UTF8;
            if (!string.IsNullOrEmpty(m_strCharset))
            {
                try { l_objEncoding = Encoding.GetEncoding(m_strCharset); }
                catch (ArgumentException) { }
            }
            l_objText.SetText(l_objEncoding, p_strText);
            return l_objText;
        }

        private static MimePart MakePart(string p_strFileName, byte[] p_arrData, bool p_bAttachment)
        {
            MimePart l_objPart = new MimePart(MimeTypes.GetMimeType(p_strFileName ?? string.Empty));
            l_objPart.Content = new MimeContent(new MemoryStream(p_arrData));
            l_objPart.ContentDisposition = new ContentDisposition(p_bAttachment ? ContentDisposition.Attachment : ContentDisposition.Inline);
            l_objPart.ContentTransferEncoding = ContentEncoding.Base64;
            l_objPart.FileName = p_strFileName;
            return l_objPart;
        }

        private static byte[] Decode(MimePart p_objPart)
        {
            if (p_objPart.Content == null)
                return new byte[0];
            using (MemoryStream l_stream = new MemoryStream())
            {
                p_objPart.Content.DecodeTo(l_stream);
                return l_stream.ToArray();
            }
        }

        private static string PartName(MimeEntity p_objEntity)
        {
            string l_strName = null;
            if (p_objEntity.ContentDisposition != null)
                l_strName = p_objEntity.ContentDisposition.FileName;
            if (string.IsNullOrEmpty(l_strName))
                l_strName = p_objEntity.ContentType.Name;
            return l_strName == null ? null : StripPath(l_strName);
        }

        /// <summary>File name without the folders before it, for both kinds of separator.</summary>
        private static string StripPath(string p_strPath)
        {
            return p_strPath.Substring(p_strPath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        private static string Format(MailboxAddress p_objAddress)
        {
            if (p_objAddress == null)
                return null;
            if (string.IsNullOrEmpty(p_objAddress.Name))
                return p_objAddress.Address;
            return p_objAddress.Name + " <" + p_objAddress.Address + ">";
        }

        private bool AddList(InternetAddressList p_objList, string p_strList)
        {
            bool l_bAdded = false;
            foreach (string l_strItem in (p_strList ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                MailboxAddress l_objAddress;
                if (MailboxAddress.TryParse(l_strItem.Trim(), out l_objAddress))
                {
                    p_objList.Add(l_objAddress);
                    l_bAdded = true;
                }
            }
            Touch(false);
            return l_bAdded;
        }

        private void SetDate(DateTime p_dtValue)
        {
            if (p_dtValue == DateTime.MinValue)
                return;
            m_objMessage.Date = new DateTimeOffset(p_dtValue.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(p_dtValue, DateTimeKind.Local) : p_dtValue);
            Touch(false);
        }

        /// <summary>Marks the mail changed: its size is measured again, and its body built again when it changed.</summary>
        private void Touch(bool p_bBody)
        {
            m_lSourceSize = -1;
            if (p_bBody)
                m_bBodyChanged = true;
        }

        #endregion
    }
}
