// Stand-in for Aspose.Email (MailAddress, MailAddressCollection): mailbox addresses of a MIME
// message, taken from MimeKit's InternetAddressList.
using System.Collections.Generic;

namespace Aspose.Email
{
    /// <summary>
    /// One mailbox: display name and address.
    /// </summary>
    public class MailAddress
    {
        public MailAddress(string p_strAddress, string p_strDisplayName)
        {
            this.Address = p_strAddress;
            this.DisplayName = p_strDisplayName;
        }

        public string Address { get; set; }

        public string DisplayName { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(this.DisplayName) ? this.Address : this.DisplayName + " <" + this.Address + ">";
        }
    }

    /// <summary>
    /// A list of mailboxes (To, CC, Bcc, From). Address and DisplayName give the first mailbox,
    /// or null for an empty list.
    /// </summary>
    public class MailAddressCollection : List<MailAddress>
    {
        internal MailAddressCollection(MimeKit.InternetAddressList p_list)
        {
            foreach (MimeKit.MailboxAddress l_mailbox in p_list.Mailboxes)
                base.Add(new MailAddress(l_mailbox.Address, l_mailbox.Name));
        }

        public string Address
        {
            get { return base.Count > 0 ? base[0].Address : null; }
        }

        public string DisplayName
        {
            get { return base.Count > 0 ? base[0].DisplayName : null; }
        }

        public override string ToString()
        {
            return string.Join(", ", base.ConvertAll(p => p.ToString()).ToArray());
        }
    }
}
