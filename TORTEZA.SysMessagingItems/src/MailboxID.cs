/*
 * Identifies a mailbox by reader id and mailbox id, with value equality over both fields.
 * GetUniqueID joins them as reader_mailbox. GetMailboxObject reverses this and returns null for
 * null or empty input, or when splitting on '_' does not give exactly two parts. So "r1_m1"
 * round-trips, but "r1_m_1" does not.
 */
using System;


namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// MailboxID specifies a unique mailbox. It consists of ReaderId and MailboxId.
    /// </summary>
    [Serializable]
	public class MailboxID
	{
		
		public string m_strReaderID;
		
		public string m_strMailboxID;

        public MailboxID()
		{
            m_strReaderID = null;
            m_strMailboxID = null;
        }
        /// <summary>
        /// Copies both strings, so the new instance compares equal to the source. A null argument
        /// throws NullReferenceException.
        /// </summary>
        public MailboxID(MailboxID p_objMailboxID)
        {
            m_strReaderID = p_objMailboxID.m_strReaderID;
            m_strMailboxID = p_objMailboxID.m_strMailboxID;            
        }
        public MailboxID(string p_strReaderID, string p_strMailboxID)
        {
            m_strReaderID = p_strReaderID;
            m_strMailboxID = p_strMailboxID;
        }
        public override bool Equals(object obj)
        {
            // Only an exact MailboxID matches. Both ids are compared with string.Equals, so two
            // null ids count as equal.
            if ((null == obj) || (obj.GetType() != typeof(MailboxID)))
            {
                return false;
            }
            else
            {
                MailboxID objOther = (MailboxID)obj;
                if (string.Equals(objOther.m_strMailboxID, m_strMailboxID) && string.Equals(objOther.m_strReaderID, m_strReaderID))
                    return true;
                else
                    return false;
            }

        }        
        public string GetUniqueID()
        {
            string strUniqueID = string.Empty;
            strUniqueID = m_strReaderID + "_" + m_strMailboxID;
            return strUniqueID;
        }
        public static MailboxID GetMailboxObject(string p_str)
        {
            MailboxID objMailboxID = null;
            string[] strArrID = null;
            Char c = '_';
            if (string.IsNullOrEmpty(p_str))
                return null;
            strArrID = p_str.Split(c);
            if (strArrID.Length == 2)
            {
                objMailboxID = new MailboxID(strArrID[0], strArrID[1]);
            }
            return objMailboxID;
        }
    }
}
