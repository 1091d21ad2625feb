// Stand-in for the MailBee mail library's address classes (no registry serves MailBee).
// Only the members that the suite calls; MimeKit parses the addresses.
using System.Collections.Generic;
using System.Linq;
using MimeKit;

namespace MailBee.Mime
{
    /// <summary>One mailbox: address and display name.</summary>
    public class EmailAddress
    {
        internal EmailAddress(MailboxAddress p_objAddress)
        {
            Email = p_objAddress.Address ?? string.Empty;
            DisplayName = p_objAddress.Name ?? string.Empty;
        }

        public string Email { get; private set; }

        public string DisplayName { get; private set; }

        /// <summary>"Name &lt;address&gt;", or the address alone when there is no name.</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(DisplayName) ? Email : DisplayName + " <" + Email + ">";
        }
    }

    /// <summary>The mailboxes of an address header, by index.</summary>
    public class EmailAddressCollection
    {
        private readonly List<EmailAddress> m_lstItems;

        internal EmailAddressCollection(InternetAddressList p_objList)
        {
            m_lstItems = p_objList.Mailboxes.Select(l_objBox => new EmailAddress(l_objBox)).ToList();
        }

        public int Count { get { return m_lstItems.Count; } }

        public EmailAddress this[int p_iIndex] { get { return m_lstItems[p_iIndex]; } }

        /// <summary>The mailboxes joined by "; ".</summary>
        public override string ToString()
        {
            return string.Join("; ", m_lstItems);
        }
    }
}
