/*
 * Serializable holder pairing a MailboxID with a mailbox name and public-store flag; the
 * parameterless constructor starts the name empty, not null.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class Mailbox
    {
        public string  m_strMailboxName;
        public MailboxID m_objMailboxID;
        public bool m_isPublicStore;

        public Mailbox()
        {
            m_strMailboxName = string.Empty;
        }

        public Mailbox(MailboxID p_objMailboxID, string p_strMailboxName)
        {
            m_objMailboxID = p_objMailboxID;
            m_strMailboxName = p_strMailboxName;
        }
    }
}
