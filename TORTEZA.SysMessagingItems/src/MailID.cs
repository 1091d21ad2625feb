/*
 * Identifies one mail by pairing a FolderID with a mail id string, which is also stored as the
 * base GenericItemID's m_strGenericID. It converts to and from one underscore-joined key:
 * GetUniqueID appends the mail id to the folder's unique key, and GetMailIDObject splits such a
 * key back.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// MailID specifies a unique mail. It consists of MailboxID, FolderID and GenericItemId.
    /// </summary>
    [Serializable]
    public class MailID : GenericItemID
    {

        public string m_strMailID;

        public MailID()
        {
            
        }
        /// <summary>
        /// Throws NullReferenceException if the argument or its FolderID is null. After
        /// construction, the FolderID's mailbox, folder id and folder type are overwritten from the
        /// source's FolderID.
        /// </summary>
        public MailID(MailID p_objMailID)
        {
            this.m_objFolderID = new FolderID(p_objMailID.m_objFolderID.m_objMailboxId.m_strReaderID, p_objMailID.m_strMailID, p_objMailID.m_objFolderID.m_strFolderID);
            this.m_objFolderID.m_objMailboxId = p_objMailID.m_objFolderID.m_objMailboxId;
            this.m_objFolderID.m_strFolderID = p_objMailID.m_objFolderID.m_strFolderID;
            this.m_objFolderID.m_FolderType = p_objMailID.m_objFolderID.m_FolderType;
            this.m_strGenericID = this.m_strMailID = p_objMailID.m_strMailID;
        }
        public MailID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strMailID)
        {
            // Defaults the folder type to Folder_OtherMail. The next overload lets callers choose
            // it.
            this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            this.m_objFolderID.m_FolderType = (int)FolderType.Folder_OtherMail;
            this.m_strGenericID = this.m_strMailID = p_strMailID;
        }
        public MailID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strMailID, FolderType p_objFolderType)
        {
            this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            this.m_objFolderID.m_FolderType = (int)p_objFolderType;
            this.m_strGenericID = this.m_strMailID = p_strMailID;
        }

        public override bool Equals(object obj)
        {
            // Requires the exact MailID runtime type, so a subclass instance never compares equal.
            if ((null == obj) || (obj.GetType() != typeof(MailID)))
            {
                return false;
            }
            else
            {
                MailID objptrMailIDCopy = (MailID)obj;
                if ((this.m_objFolderID.Equals(objptrMailIDCopy.m_objFolderID))
                    && (string.Equals(objptrMailIDCopy.m_strMailID, this.m_strMailID)))
                {
                    return true;

                }
                else
                    return false;
            }

        }
        public string GetUniqueID()
        {
            string strUniqueID = string.Empty;
            strUniqueID = this.m_objFolderID.GetUniqueFolderID() + "_" + this.m_strMailID;
            return strUniqueID;
        }
        public static MailID GetMailIDObject(string p_strUniqueID)
        {
            MailID objMailID = null;
            Char c = '_';
            string strFolderUniqueID = string.Empty;
            // A null key throws at Contains. The key must split into exactly five parts:
            // "a_b_c_d_42" yields folder key "a_b_c_d" and mail id "42", while "a_b_42" returns
            // null. An underscore inside the mail id breaks the round trip.
            if (p_strUniqueID.Contains(c.ToString()) == true)
            {
                string[] strArrID = p_strUniqueID.Split(c);
                if (strArrID.Length == 5)
                {
                    objMailID = new MailID();
                    strFolderUniqueID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(c));
                    objMailID.m_objFolderID = FolderID.GetFolderObject(strFolderUniqueID);
                    objMailID.m_strGenericID = strArrID[strArrID.Length - 1];
                    objMailID.m_strMailID = strArrID[strArrID.Length - 1];
                }
            }
            return objMailID;
        }
    }
}
