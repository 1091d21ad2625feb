// Stand-in for the MailBee mail library's attachment classes (no registry serves MailBee).
// Only the members that the suite calls; MimeKit decodes the parts.
using System;
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace MailBee.Mime
{
    /// <summary>One non-body part of a mail: a file, an inline item or an attached message.</summary>
    public class Attachment
    {
        private readonly MimeEntity m_objEntity;

        internal Attachment(MimeEntity p_objEntity)
        {
            m_objEntity = p_objEntity;
        }

        /// <summary>File name from Content-Disposition, else the Content-Type name; empty when none.</summary>
        public string Filename
        {
            get
            {
                string l_strName = m_objEntity.ContentDisposition == null ? null : m_objEntity.ContentDisposition.FileName;
                return string.IsNullOrEmpty(l_strName) ? Name : l_strName;
            }
        }

        /// <summary>Name parameter of the Content-Type; empty when none.</summary>
        public string Name { get { return m_objEntity.ContentType.Name ?? string.Empty; } }

        /// <summary>Content-ID without angle brackets; empty when none.</summary>
        public string ContentID { get { return m_objEntity.ContentId ?? string.Empty; } }

        /// <summary>MIME type such as "image/png".</summary>
        public string ContentType { get { return m_objEntity.ContentType.MimeType; } }

        /// <summary>True for a message/rfc822 part.</summary>
        public bool IsMessageInside { get { return m_objEntity is MessagePart; } }

        /// <summary>True when the part is marked inline.</summary>
        public bool IsInline
        {
            get { return m_objEntity.ContentDisposition != null && !m_objEntity.ContentDisposition.IsAttachment; }
        }

        /// <summary>True when the part carries a file name.</summary>
        public bool IsFile { get { return !string.IsNullOrEmpty(Filename); } }

        /// <summary>Size of the decoded content in bytes.</summary>
        public int Size { get { return GetData().Length; } }

        /// <summary>The decoded content (a whole MIME message for an attached message).</summary>
        public byte[] GetData()
        {
            using (MemoryStream l_stream = new MemoryStream())
            {
                if (m_objEntity is MessagePart)
                    ((MessagePart)m_objEntity).Message.WriteTo(new FormatOptions { NewLineFormat = NewLineFormat.Dos }, l_stream);
                else if (((MimePart)m_objEntity).Content != null)
                    ((MimePart)m_objEntity).Content.DecodeTo(l_stream);
                return l_stream.ToArray();
            }
        }

        /// <summary>Writes the content to a file. False when the file exists and may not be overwritten, or on failure.</summary>
        public bool Save(string p_strPath, bool p_bOverwrite)
        {
            try
            {
                if (!p_bOverwrite && File.Exists(p_strPath))
                    return false;
                File.WriteAllBytes(p_strPath, GetData());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>The attachments of a mail, by index.</summary>
    public class AttachmentCollection
    {
        private readonly List<Attachment> m_lstItems;

        internal AttachmentCollection(List<Attachment> p_lstItems)
        {
            m_lstItems = p_lstItems;
        }

        public int Count { get { return m_lstItems.Count; } }

        public Attachment this[int p_iIndex] { get { return m_lstItems[p_iIndex]; } }
    }

    /// <summary>A text part of a mail's body.</summary>
    public class TextBodyPart
    {
        internal TextBodyPart(string p_strText)
        {
            Text = p_strText;
        }

        public string Text { get; private set; }
    }
}
