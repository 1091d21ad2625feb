// Stand-in for Aspose.Email (Mapi.MapiAttachment, MapiAttachmentCollection): an attachment of a
// MAPI message, read from and written to a .msg attachment storage (see MsgFile).
using System.Collections.Generic;
using System.IO;

namespace Aspose.Email.Mapi
{
    /// <summary>
    /// One attachment: a file (PR_ATTACH_DATA_BIN) or an attached message (ObjectData).
    /// </summary>
    public class MapiAttachment : MapiPropertyContainer
    {
        internal const long PR_ATTACH_DATA_BIN = 0x37010102;
        internal const long PR_ATTACH_EXTENSION_W = 0x3703001F;
        internal const long PR_ATTACH_FILENAME_W = 0x3704001F;
        internal const long PR_ATTACH_LONG_FILENAME_W = 0x3707001F;
        internal const long PR_RENDERING_POSITION = 0x370B0003;
        internal const long PR_ATTACH_MIME_TAG_W = 0x370E001F;
        internal const long PR_ATTACH_NUM = 0x0E210003;
        internal const int ATTACH_BY_VALUE = 1;
        internal const int ATTACH_EMBEDDED_MSG = 5;
        internal const int ATT_MHTML_REF = 4;

        internal MapiAttachment()
        {
        }

        /// <summary>
        /// The attached message when PR_ATTACH_METHOD is 5, else null.
        /// </summary>
        internal MapiMessage ObjectData { get; set; }

        /// <summary>
        /// The long file name, else the short one.
        /// </summary>
        public string FileName
        {
            get { return this.LongFileName ?? base.GetPropertyString(PR_ATTACH_FILENAME_W); }
        }

        public string LongFileName
        {
            get { return base.GetPropertyString(PR_ATTACH_LONG_FILENAME_W); }
        }

        public string DisplayName
        {
            get { return base.GetPropertyString(MapiRecipient.PR_DISPLAY_NAME_W); }
        }

        public string Extension
        {
            get { return base.GetPropertyString(PR_ATTACH_EXTENSION_W); }
        }

        public byte[] BinaryData
        {
            get { return base.GetPropertyBytes(PR_ATTACH_DATA_BIN); }
        }

        /// <summary>
        /// Writes the attachment to a file: its content, or an attached message as an .msg file.
        /// </summary>
        public void Save(string p_strFilePath)
        {
            if (this.ObjectData != null)
                this.ObjectData.Save(p_strFilePath);
            else
                File.WriteAllBytes(p_strFilePath, this.BinaryData ?? new byte[0]);
        }
    }

    /// <summary>
    /// The attachments of a message.
    /// </summary>
    public class MapiAttachmentCollection : List<MapiAttachment>
    {
    }
}
