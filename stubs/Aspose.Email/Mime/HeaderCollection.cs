// Stand-in for Aspose.Email (Mime.HeaderCollection): header fields of a MIME message, read by
// MimeKit (see MailMessage) or parsed by MimeKit from a MAPI message's transport headers.
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace Aspose.Email.Mime
{
    /// <summary>
    /// Header fields by name; a name given more than once keeps all its values in order.
    /// </summary>
    public class HeaderCollection : NameValueCollection
    {
        internal HeaderCollection()
            : base(System.StringComparer.OrdinalIgnoreCase)
        {
        }

        internal HeaderCollection(MimeKit.HeaderList p_headers)
            : this()
        {
            foreach (MimeKit.Header l_header in p_headers)
                base.Add(l_header.Field, l_header.Value);
        }

        /// <summary>
        /// Parses a block of header lines (for example PR_TRANSPORT_MESSAGE_HEADERS) with MimeKit.
        /// </summary>
        internal static HeaderCollection Parse(string p_strHeaders)
        {
            if (string.IsNullOrEmpty(p_strHeaders))
                return new HeaderCollection();
            using (MemoryStream l_stream = new MemoryStream(Encoding.UTF8.GetBytes(p_strHeaders.TrimEnd() + "\r\n\r\n")))
            {
                return new HeaderCollection(MimeKit.HeaderList.Load(l_stream));
            }
        }

        /// <summary>
        /// The header lines as "Name: value", one a line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder l_sb = new StringBuilder();
            foreach (string l_key in base.AllKeys)
                foreach (string l_value in base.GetValues(l_key))
                    l_sb.Append(l_key).Append(": ").Append(l_value).Append("\r\n");
            return l_sb.ToString();
        }
    }
}
