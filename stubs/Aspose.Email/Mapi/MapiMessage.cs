// Stand-in for Aspose.Email (Mapi.MapiMessage, MapiMessageItemBase, BodyContentType,
// MapiMessageFlags): a MAPI message. An .msg file is read and written with OpenMcdf (MsgFile);
// compressed RTF bodies are decompressed by MsgReader and RTF is turned into HTML by RtfPipe;
// a MIME message is taken over from MimeKit (FromMailMessage).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Mime;
using OpenMcdf;
using CfbStorage = OpenMcdf.Storage;

namespace Aspose.Email.Mapi
{
    /// <summary>
    /// The body formats. The values are those of PR_NATIVE_BODY_INFO (1 plain text, 2 RTF,
    /// 3 HTML), which is also how the mail items of this suite number BodyFormat.
    /// </summary>
    public enum BodyContentType
    {
        PlainText = 1,
        Rtf = 2,
        Html = 3
    }

    /// <summary>
    /// PR_MESSAGE_FLAGS bits; a message without MSGFLAG_READ is unread.
    /// </summary>
    [Flags]
    public enum MapiMessageFlags
    {
        None = 0,
        /// <summary>
        /// Only the read bit is named in this stub, unlike Aspose.Email, whose MapiMessageFlags
        /// also names other bits such as MSGFLAG_UNSENT and MSGFLAG_HASATTACH. Flags still carries
        /// those bits as unnamed values: FromMailMessage sets 0x08 for a draft and 0x10 when there
        /// are attachments.
        /// </summary>
        MSGFLAG_READ = 0x01
    }

    /// <summary>
    /// Properties that every kind of MAPI item (mail, appointment, task, journal...) has.
    /// </summary>
    public abstract class MapiMessageItemBase : MapiPropertyContainer, IDisposable
    {
        internal const long PR_SUBJECT_W = 0x0037001F;
        internal const long PR_BODY_W = 0x1000001F;
        internal const long PR_RTF_COMPRESSED = 0x10090102;
        internal const long PR_HTML = 0x10130102;
        internal const long PR_NATIVE_BODY_INFO = 0x10160003;
        internal const long PR_INTERNET_CPID = 0x3FDE0003;
        internal const long PidLidCompanies = 0x8539;

        private readonly MapiRecipientCollection m_recipients = new MapiRecipientCollection();
        private readonly MapiAttachmentCollection m_attachments = new MapiAttachmentCollection();
        private readonly MapiPropertyCollection m_namedProperties = new MapiPropertyCollection();
        private string m_strRtf;

        public string Subject
        {
            get { return base.GetPropertyString(PR_SUBJECT_W); }
        }

        public string Body
        {
            get { return base.GetPropertyString(PR_BODY_W); }
        }

        /// <summary>
        /// PR_HTML, else the RTF body turned into HTML by RtfPipe (which gives back the original
        /// HTML of an RTF body that encapsulates HTML).
        /// </summary>
        public string BodyHtml
        {
            get
            {
                byte[] l_html = base.GetPropertyBytes(PR_HTML);
                if (l_html != null)
                {
                    Encoding l_encoding = Encoding.UTF8;
                    int? l_codePage = base.GetPropertyInt32(PR_INTERNET_CPID);
                    try
                    {
                        if (l_codePage.HasValue)
                            l_encoding = Encoding.GetEncoding(l_codePage.Value);
                    }
                    catch (Exception)
                    {
                    }
                    return l_encoding.GetString(l_html).TrimEnd('\0');
                }
                string l_strRtf = this.BodyRtf;
                return string.IsNullOrEmpty(l_strRtf) ? null : RtfPipe.Rtf.ToHtml(l_strRtf);
            }
        }

        /// <summary>
        /// The RTF body. A compressed RTF body of a loaded message is decompressed by MsgReader,
        /// which reads the message as this stand-in writes it.
        /// </summary>
        public string BodyRtf
        {
            get
            {
                if (m_strRtf == null && base.Properties.ContainsKey(PR_RTF_COMPRESSED) && this is MapiMessage l_message)
                {
                    using (MemoryStream l_stream = new MemoryStream())
                    {
                        l_message.Save(l_stream);
                        l_stream.Position = 0;
                        using (MsgReader.Outlook.Storage.Message l_reader = new MsgReader.Outlook.Storage.Message(l_stream, FileAccess.Read))
                        {
                            m_strRtf = l_reader.BodyRtf;
                        }
                    }
                }
                return m_strRtf;
            }
            internal set { m_strRtf = value; }
        }

        /// <summary>
        /// PR_NATIVE_BODY_INFO; without it Html for an HTML body, the kind of an RTF body (an RTF
        /// body made from HTML or text counts as that), else PlainText.
        /// </summary>
        public BodyContentType BodyType
        {
            get
            {
                int? l_native = base.GetPropertyInt32(PR_NATIVE_BODY_INFO);
                if (l_native.HasValue && l_native.Value >= 1 && l_native.Value <= 3)
                    return (BodyContentType)l_native.Value;
                if (base.Properties.ContainsKey(PR_HTML))
                    return BodyContentType.Html;
                string l_strRtf = this.BodyRtf;
                if (!string.IsNullOrEmpty(l_strRtf))
                {
                    if (l_strRtf.Contains("\\fromhtml"))
                        return BodyContentType.Html;
                    if (l_strRtf.Contains("\\fromtext"))
                        return BodyContentType.PlainText;
                    return BodyContentType.Rtf;
                }
                return BodyContentType.PlainText;
            }
        }

        /// <summary>
        /// The named property "Keywords" of PS_PUBLIC_STRINGS; null if absent.
        /// </summary>
        public string[] Categories
        {
            get
            {
                MapiNamedProperty l_property = this.FindNamed(MapiNamedProperty.PS_PUBLIC_STRINGS, -1, "Keywords");
                return l_property == null ? null : l_property.GetStrings();
            }
        }

        /// <summary>
        /// PidLidCompanies; null if absent.
        /// </summary>
        public string[] Companies
        {
            get
            {
                MapiNamedProperty l_property = this.FindNamed(MapiNamedProperty.PSETID_Common, PidLidCompanies, null);
                return l_property == null ? null : l_property.GetStrings();
            }
        }

        public MapiRecipientCollection Recipients
        {
            get { return m_recipients; }
        }

        public MapiAttachmentCollection Attachments
        {
            get { return m_attachments; }
        }

        /// <summary>
        /// The named properties (ids from 0x8000) by tag.
        /// </summary>
        public MapiPropertyCollection NamedProperties
        {
            get { return m_namedProperties; }
        }

        private MapiNamedProperty FindNamed(Guid p_propertySet, long p_lid, string p_strName)
        {
            foreach (MapiProperty l_property in m_namedProperties.Values)
            {
                MapiNamedProperty l_named = (MapiNamedProperty)l_property;
                if (l_named.PropertySet == p_propertySet && l_named.Lid == p_lid && l_named.Name == p_strName)
                    return l_named;
            }
            return null;
        }

        public void Dispose()
        {
            base.Properties.Clear();
            m_namedProperties.Clear();
            m_recipients.Clear();
            m_attachments.Clear();
            m_strRtf = null;
        }
    }

    /// <summary>
    /// A MAPI message (mail, appointment, contact, task, note, journal...), as an .msg file holds
    /// it.
    /// </summary>
    public class MapiMessage : MapiMessageItemBase
    {
        internal const long PR_MESSAGE_CLASS_W = 0x001A001F;
        internal const long PR_IMPORTANCE = 0x00170003;
        internal const long PR_CLIENT_SUBMIT_TIME = 0x00390040;
        internal const long PR_SENT_REPRESENTING_NAME_W = 0x0042001F;
        internal const long PR_SENT_REPRESENTING_ADDRTYPE_W = 0x0064001F;
        internal const long PR_SENT_REPRESENTING_EMAIL_ADDRESS_W = 0x0065001F;
        internal const long PR_CONVERSATION_TOPIC_W = 0x0070001F;
        internal const long PR_TRANSPORT_MESSAGE_HEADERS_W = 0x007D001F;
        internal const long PR_SENDER_NAME_W = 0x0C1A001F;
        internal const long PR_SENDER_ADDRTYPE_W = 0x0C1E001F;
        internal const long PR_SENDER_EMAIL_ADDRESS_W = 0x0C1F001F;
        internal const long PR_DISPLAY_BCC_W = 0x0E02001F;
        internal const long PR_DISPLAY_CC_W = 0x0E03001F;
        internal const long PR_DISPLAY_TO_W = 0x0E04001F;
        internal const long PR_MESSAGE_DELIVERY_TIME = 0x0E060040;
        internal const long PR_MESSAGE_FLAGS = 0x0E070003;
        internal const long PR_INTERNET_MESSAGE_ID_W = 0x1035001F;
        internal const long PR_STORE_SUPPORT_MASK = 0x340D0003;
        internal const long PR_SENDER_SMTP_ADDRESS_W = 0x5D01001F;
        internal const int MSGFLAG_READ = 0x01;
        internal const int MSGFLAG_UNSENT = 0x08;
        internal const int MSGFLAG_HASATTACH = 0x10;
        internal const int STORE_UNICODE_OK = 0x00040000;

        /// <summary>
        /// A new, empty mail (IPM.Note).
        /// </summary>
        public MapiMessage()
        {
            base.SetString(PR_MESSAGE_CLASS_W, "IPM.Note");
            base.SetInt32(PR_STORE_SUPPORT_MASK, STORE_UNICODE_OK);
        }

        private MapiMessage(bool p_empty)
        {
        }

        #region Loading and saving

        /// <summary>
        /// Reads an .msg file.
        /// </summary>
        public static MapiMessage Load(string p_strFilePath)
        {
            using (MemoryStream l_stream = new MemoryStream(File.ReadAllBytes(p_strFilePath)))
            using (RootStorage l_root = RootStorage.Open(l_stream, StorageModeFlags.LeaveOpen))
            {
                return ReadMessage(l_root, 32, MsgFile.ReadNameIds(l_root));
            }
        }

        private static MapiMessage ReadMessage(CfbStorage p_storage, int p_headerSize, Dictionary<int, MsgFile.NameId> p_nameIds)
        {
            MapiMessage l_message = new MapiMessage(true);
            MsgFile.ReadProperties(p_storage, p_headerSize, l_message, p_nameIds, l_message.NamedProperties, null);
            Encoding l_ansi = MsgFile.GetAnsiEncoding(l_message);
            List<EntryInfo> l_entries = new List<EntryInfo>(p_storage.EnumerateEntries());
            l_entries.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
            foreach (EntryInfo l_entry in l_entries)
            {
                if (l_entry.Type != EntryType.Storage)
                    continue;
                if (l_entry.Name.StartsWith(MsgFile.RECIP_PREFIX, StringComparison.OrdinalIgnoreCase))
                {
                    MapiRecipient l_recipient = new MapiRecipient();
                    MsgFile.ReadProperties(p_storage.OpenStorage(l_entry.Name), 8, l_recipient, p_nameIds, null, l_ansi);
                    l_message.Recipients.Add(l_recipient);
                }
                else if (l_entry.Name.StartsWith(MsgFile.ATTACH_PREFIX, StringComparison.OrdinalIgnoreCase))
                {
                    CfbStorage l_attachStorage = p_storage.OpenStorage(l_entry.Name);
                    MapiAttachment l_attachment = new MapiAttachment();
                    MsgFile.ReadProperties(l_attachStorage, 8, l_attachment, p_nameIds, null, l_ansi);
                    CfbStorage l_object;
                    if (l_attachStorage.TryOpenStorage(MsgFile.SUBSTG_PREFIX + MsgFile.PR_ATTACH_DATA_OBJ.ToString("X8"), out l_object))
                        l_attachment.ObjectData = ReadMessage(l_object, 24, p_nameIds);
                    l_message.Attachments.Add(l_attachment);
                }
            }
            foreach (MapiProperty l_property in l_message.Properties.Values)
                l_property.AnsiEncoding = l_ansi;
            return l_message;
        }

        /// <summary>
        /// Writes the message as an .msg file (a compound file that Outlook and MsgReader read).
        /// </summary>
        public void Save(string p_strFilePath)
        {
            using (FileStream l_stream = new FileStream(p_strFilePath, FileMode.Create, FileAccess.ReadWrite))
            {
                this.Save(l_stream);
            }
        }

        internal void Save(Stream p_stream)
        {
            using (RootStorage l_root = RootStorage.Create(p_stream, OpenMcdf.Version.V3, StorageModeFlags.LeaveOpen))
            {
                MsgFile.WriteMessage(l_root, this, true);
                l_root.Flush(true);
            }
        }

        /// <summary>
        /// Takes over a MIME message read by MimeKit: subject, sender, recipients, dates,
        /// bodies, headers and attachments (inline ones keep their Content-ID).
        /// </summary>
        public static MapiMessage FromMailMessage(MailMessage p_mailMessage)
        {
            MimeKit.MimeMessage l_mime = p_mailMessage.MimeMessage;
            MapiMessage l_message = new MapiMessage();
            string l_strSubject = l_mime.Subject ?? string.Empty;
            l_message.SetString(PR_SUBJECT_W, l_strSubject);
            l_message.SetString(PR_CONVERSATION_TOPIC_W, Regex.Replace(l_strSubject, @"^\s*((re|fw|fwd|aw|wg)\s*:\s*)+", string.Empty, RegexOptions.IgnoreCase));
            l_message.SetString(PR_INTERNET_MESSAGE_ID_W, string.IsNullOrEmpty(l_mime.MessageId) ? null : "<" + l_mime.MessageId + ">");
            l_message.SetString(PR_TRANSPORT_MESSAGE_HEADERS_W, p_mailMessage.Headers.ToString());
            if (l_mime.Date != DateTimeOffset.MinValue)
            {
                l_message.SetDateTime(PR_CLIENT_SUBMIT_TIME, l_mime.Date.UtcDateTime);
                l_message.SetDateTime(PR_MESSAGE_DELIVERY_TIME, l_mime.Date.UtcDateTime);
            }
            l_message.SetInt32(PR_IMPORTANCE, p_mailMessage.Priority == System.Net.Mail.MailPriority.High ? 2 : p_mailMessage.Priority == System.Net.Mail.MailPriority.Low ? 0 : 1);

            MailAddressCollection l_from = p_mailMessage.From;
            if (l_from.Count > 0)
            {
                string l_strName = string.IsNullOrEmpty(l_from.DisplayName) ? l_from.Address : l_from.DisplayName;
                l_message.SetString(PR_SENDER_NAME_W, l_strName);
                l_message.SetString(PR_SENDER_ADDRTYPE_W, "SMTP");
                l_message.SetString(PR_SENDER_EMAIL_ADDRESS_W, l_from.Address);
                l_message.SetString(PR_SENDER_SMTP_ADDRESS_W, l_from.Address);
                l_message.SetString(PR_SENT_REPRESENTING_NAME_W, l_strName);
                l_message.SetString(PR_SENT_REPRESENTING_ADDRTYPE_W, "SMTP");
                l_message.SetString(PR_SENT_REPRESENTING_EMAIL_ADDRESS_W, l_from.Address);
            }
            AddRecipients(l_message, p_mailMessage.To, MapiRecipientType.MAPI_TO, PR_DISPLAY_TO_W);
            AddRecipients(l_message, p_mailMessage.CC, MapiRecipientType.MAPI_CC, PR_DISPLAY_CC_W);
            AddRecipients(l_message, p_mailMessage.Bcc, MapiRecipientType.MAPI_BCC, PR_DISPLAY_BCC_W);

            if (l_mime.TextBody != null)
                l_message.SetString(PR_BODY_W, l_mime.TextBody);
            if (l_mime.HtmlBody != null)
            {
                l_message.SetBinary(PR_HTML, Encoding.UTF8.GetBytes(l_mime.HtmlBody));
                l_message.SetInt32(PR_INTERNET_CPID, 65001);
            }
            l_message.SetInt32(PR_NATIVE_BODY_INFO, (int)p_mailMessage.BodyType);

            foreach (Attachment l_source in p_mailMessage.Attachments)
            {
                MapiAttachment l_attachment = new MapiAttachment();
                string l_strName = l_source.Name ?? "attachment";
                l_attachment.SetInt32(MapiAttachment.PR_ATTACH_NUM, l_message.Attachments.Count);
                l_attachment.SetInt32(MapiPropertyTag.PR_ATTACH_METHOD, MapiAttachment.ATTACH_BY_VALUE);
                l_attachment.SetInt32(MapiAttachment.PR_RENDERING_POSITION, -1);
                l_attachment.SetBinary(MapiAttachment.PR_ATTACH_DATA_BIN, l_source.Content);
                l_attachment.SetString(MapiAttachment.PR_ATTACH_LONG_FILENAME_W, l_strName);
                l_attachment.SetString(MapiAttachment.PR_ATTACH_FILENAME_W, l_strName);
                l_attachment.SetString(MapiRecipient.PR_DISPLAY_NAME_W, l_strName);
                l_attachment.SetString(MapiAttachment.PR_ATTACH_EXTENSION_W, Path.GetExtension(l_strName));
                l_attachment.SetString(MapiAttachment.PR_ATTACH_MIME_TAG_W, l_source.ContentType.MediaType);
                if (!string.IsNullOrEmpty(l_source.ContentId))
                {
                    l_attachment.SetString(MapiPropertyTag.PR_ATTACH_CONTENT_ID_W, l_source.ContentId);
                    if (l_source.IsInline)
                        l_attachment.SetInt32(MapiPropertyTag.PR_ATTACH_FLAGS, MapiAttachment.ATT_MHTML_REF);
                }
                l_message.Attachments.Add(l_attachment);
            }
            l_message.SetInt32(PR_MESSAGE_FLAGS, MSGFLAG_READ | (p_mailMessage.IsDraft ? MSGFLAG_UNSENT : 0) | (l_message.Attachments.Count > 0 ? MSGFLAG_HASATTACH : 0));
            return l_message;
        }

        private static void AddRecipients(MapiMessage p_message, MailAddressCollection p_addresses, MapiRecipientType p_type, long p_displayTag)
        {
            List<string> l_names = new List<string>();
            foreach (MailAddress l_address in p_addresses)
            {
                MapiRecipient l_recipient = new MapiRecipient(l_address.Address, l_address.DisplayName, p_type);
                p_message.Recipients.Add(l_recipient);
                l_names.Add(l_recipient.DisplayName);
            }
            p_message.SetString(p_displayTag, string.Join("; ", l_names.ToArray()));
        }

        #endregion

        /// <summary>
        /// Sets the body in the given format. An RTF body is stored as PR_RTF_COMPRESSED in its
        /// uncompressed form ("MELA").
        /// </summary>
        public void SetBodyContent(string p_strContent, BodyContentType p_type)
        {
            if (p_type == BodyContentType.PlainText)
                base.SetString(PR_BODY_W, p_strContent);
            else if (p_type == BodyContentType.Html)
            {
                base.SetBinary(PR_HTML, Encoding.UTF8.GetBytes(p_strContent ?? string.Empty));
                base.SetInt32(PR_INTERNET_CPID, 65001);
            }
            else
            {
                base.BodyRtf = p_strContent;
                byte[] l_rtf = Encoding.Default.GetBytes(p_strContent ?? string.Empty);
                byte[] l_data = new byte[16 + l_rtf.Length];
                BitConverter.GetBytes(l_rtf.Length + 12).CopyTo(l_data, 0);
                BitConverter.GetBytes(l_rtf.Length).CopyTo(l_data, 4);
                BitConverter.GetBytes(0x414C454D).CopyTo(l_data, 8);
                l_rtf.CopyTo(l_data, 16);
                base.SetBinary(PR_RTF_COMPRESSED, l_data);
            }
            base.SetInt32(PR_NATIVE_BODY_INFO, (int)p_type);
        }

        public string MessageClass
        {
            get { return base.GetPropertyString(PR_MESSAGE_CLASS_W); }
        }

        public string ConversationTopic
        {
            get { return base.GetPropertyString(PR_CONVERSATION_TOPIC_W); }
        }

        /// <summary>
        /// PR_CLIENT_SUBMIT_TIME in UTC, DateTime.MinValue if absent.
        /// </summary>
        public DateTime ClientSubmitTime
        {
            get { return base.GetPropertyDateTime(PR_CLIENT_SUBMIT_TIME) ?? DateTime.MinValue; }
        }

        /// <summary>
        /// PR_MESSAGE_DELIVERY_TIME in UTC, DateTime.MinValue if absent.
        /// </summary>
        public DateTime DeliveryTime
        {
            get { return base.GetPropertyDateTime(PR_MESSAGE_DELIVERY_TIME) ?? DateTime.MinValue; }
        }

        public string DisplayTo
        {
            get { return base.GetPropertyString(PR_DISPLAY_TO_W); }
        }

        public string DisplayCc
        {
            get { return base.GetPropertyString(PR_DISPLAY_CC_W); }
        }

        public string DisplayBcc
        {
            get { return base.GetPropertyString(PR_DISPLAY_BCC_W); }
        }

        public string SenderName
        {
            get { return base.GetPropertyString(PR_SENDER_NAME_W); }
        }

        public string SenderEmailAddress
        {
            get { return base.GetPropertyString(PR_SENDER_EMAIL_ADDRESS_W); }
            set { base.SetString(PR_SENDER_EMAIL_ADDRESS_W, value); }
        }

        public string SenderAddressType
        {
            get { return base.GetPropertyString(PR_SENDER_ADDRTYPE_W); }
        }

        /// <summary>
        /// PR_SENDER_SMTP_ADDRESS, else the sender address when its type is SMTP.
        /// </summary>
        public string SenderSmtpAddress
        {
            get
            {
                string l_strSmtp = base.GetPropertyString(PR_SENDER_SMTP_ADDRESS_W);
                if (string.IsNullOrEmpty(l_strSmtp) && string.Equals(this.SenderAddressType, "SMTP", StringComparison.OrdinalIgnoreCase))
                    l_strSmtp = this.SenderEmailAddress;
                return l_strSmtp;
            }
        }

        public string SentRepresentingName
        {
            get { return base.GetPropertyString(PR_SENT_REPRESENTING_NAME_W); }
        }

        public string SentRepresentingEmailAddress
        {
            get { return base.GetPropertyString(PR_SENT_REPRESENTING_EMAIL_ADDRESS_W); }
        }

        public string InternetMessageId
        {
            get { return base.GetPropertyString(PR_INTERNET_MESSAGE_ID_W); }
        }

        public string TransportMessageHeaders
        {
            get { return base.GetPropertyString(PR_TRANSPORT_MESSAGE_HEADERS_W); }
        }

        /// <summary>
        /// The transport headers parsed by MimeKit.
        /// </summary>
        public HeaderCollection Headers
        {
            get { return HeaderCollection.Parse(this.TransportMessageHeaders); }
        }

        public MapiMessageFlags Flags
        {
            get { return (MapiMessageFlags)(base.GetPropertyInt32(PR_MESSAGE_FLAGS) ?? 0); }
        }
    }
}
