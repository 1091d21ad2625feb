// Stand-in for Aspose.Email (Attachment, AttachmentCollection): attachments of a MIME message,
// decoded by MimeKit.
using System.Collections.Generic;
using System.IO;

namespace Aspose.Email
{
    /// <summary>
    /// One attachment: file name, media type and decoded content.
    /// </summary>
    public class Attachment
    {
        private readonly byte[] m_content;

        internal Attachment(MimeKit.MimeEntity p_entity)
        {
            using (MemoryStream l_stream = new MemoryStream())
            {
                if (p_entity is MimeKit.MessagePart l_messagePart)
                {
                    l_messagePart.Message.WriteTo(l_stream);
                    this.Name = (p_entity.ContentDisposition != null ? p_entity.ContentDisposition.FileName : null) ?? p_entity.ContentType.Name ?? (l_messagePart.Message.Subject ?? "message") + ".eml";
                }
                else
                {
                    MimeKit.MimePart l_part = (MimeKit.MimePart)p_entity;
                    if (l_part.Content != null)
                        l_part.Content.DecodeTo(l_stream);
                    this.Name = l_part.FileName;
                }
                m_content = l_stream.ToArray();
            }
            this.ContentType = new System.Net.Mime.ContentType(p_entity.ContentType.MimeType);
            if (!string.IsNullOrEmpty(this.Name))
                this.ContentType.Name = this.Name;
            this.ContentId = p_entity.ContentId;
            this.IsInline = p_entity.ContentDisposition == null || !p_entity.ContentDisposition.IsAttachment;
        }

        public string Name { get; set; }

        public System.Net.Mime.ContentType ContentType { get; private set; }

        /// <summary>
        /// A new stream over the decoded content.
        /// </summary>
        public Stream ContentStream
        {
            get { return new MemoryStream(m_content, false); }
        }

        internal byte[] Content
        {
            get { return m_content; }
        }

        internal string ContentId { get; private set; }

        internal bool IsInline { get; private set; }
    }

    /// <summary>
    /// The attachments of a message.
    /// </summary>
    public class AttachmentCollection : List<Attachment>
    {
    }
}
