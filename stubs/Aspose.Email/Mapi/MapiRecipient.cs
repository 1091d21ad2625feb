// Stand-in for Aspose.Email (Mapi.MapiRecipient, MapiRecipientType): a recipient of a MAPI message,
// read from and written to a .msg recipient storage (see MsgFile).
using System.Collections.Generic;

namespace Aspose.Email.Mapi
{
    /// <summary>
    /// Values of PR_RECIPIENT_TYPE.
    /// </summary>
    public enum MapiRecipientType
    {
        MAPI_ORIG = 0,
        MAPI_TO = 1,
        MAPI_CC = 2,
        MAPI_BCC = 3
    }

    /// <summary>
    /// One recipient. EmailAddress is PR_EMAIL_ADDRESS (an X.500 address for an Exchange
    /// recipient), OrganizationEmailAddress is PR_SMTP_ADDRESS.
    /// </summary>
    public class MapiRecipient : MapiPropertyContainer
    {
        internal const long PR_RECIPIENT_TYPE = 0x0C150003;
        internal const long PR_DISPLAY_NAME_W = 0x3001001F;
        internal const long PR_ADDRTYPE_W = 0x3002001F;
        internal const long PR_EMAIL_ADDRESS_W = 0x3003001F;
        internal const long PR_SMTP_ADDRESS_W = 0x39FE001F;

        internal MapiRecipient()
        {
        }

        internal MapiRecipient(string p_strAddress, string p_strDisplayName, MapiRecipientType p_type)
        {
            base.SetInt32(PR_RECIPIENT_TYPE, (int)p_type);
            base.SetString(PR_DISPLAY_NAME_W, string.IsNullOrEmpty(p_strDisplayName) ? p_strAddress : p_strDisplayName);
            base.SetString(PR_ADDRTYPE_W, "SMTP");
            base.SetString(PR_EMAIL_ADDRESS_W, p_strAddress);
            base.SetString(PR_SMTP_ADDRESS_W, p_strAddress);
        }

        public string DisplayName
        {
            get { return base.GetPropertyString(PR_DISPLAY_NAME_W); }
            set { base.SetString(PR_DISPLAY_NAME_W, value); }
        }

        public string EmailAddress
        {
            get { return base.GetPropertyString(PR_EMAIL_ADDRESS_W); }
        }

        public string OrganizationEmailAddress
        {
            get { return base.GetPropertyString(PR_SMTP_ADDRESS_W); }
        }

        public MapiRecipientType RecipientType
        {
            get { return (MapiRecipientType)((base.GetPropertyInt32(PR_RECIPIENT_TYPE) ?? 1) & 0xF); }
        }
    }

    /// <summary>
    /// The recipients of a message.
    /// </summary>
    public class MapiRecipientCollection : List<MapiRecipient>
    {
    }
}
