/*
 * Identifies one contact by pairing a FolderID with a contact ID string, and turns that pair into
 * the unique string "folder unique ID, '_', contact ID" and back. Every constructor and the parser
 * give m_strGenericID and strContactID the same value.
 */
using System;
using System.Linq;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class ContactID:GenericItemID
    {
        public string strContactID;
        /// <summary>
        /// Leaves the folder and both IDs unset; GetContactIDObject fills them in after
        /// construction.
        /// </summary>
        public ContactID()
        {
        }
        public ContactID(ContactID p_objContactID)
        {
            m_objFolderID = new FolderID(p_objContactID.m_objFolderID);
            m_objFolderID.m_FolderType = p_objContactID.m_objFolderID.m_FolderType;
            m_strGenericID = strContactID = p_objContactID.strContactID;
        }
        /// <summary>
        /// The folder type defaults to Contact here; the overload below accepts any FolderType.
        /// </summary>
        public ContactID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strContactID)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)FolderType.Contact;
            m_strGenericID = strContactID = p_strContactID;
        }
        public ContactID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strContactID, FolderType p_objFolderType)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)p_objFolderType;
            m_strGenericID = strContactID = p_strContactID;
        }
        public string GetUniqueID()
        {
            string l_UID = string.Empty;

            l_UID = m_objFolderID.GetUniqueFolderID() + "_" + strContactID;

            return l_UID;
        }
        /// <summary>
        /// Returns null unless splitting on '_' gives exactly five parts, so a contact ID that
        /// contains '_' cannot be parsed back. The text before the last '_' becomes the folder, and
        /// the last part becomes the ID. For example, "a_b_c_d_e" gives folder "a_b_c_d" and ID
        /// "e".
        /// </summary>
        public static ContactID GetContactIDObject(string p_strUniqueID)
        {
            ContactID l_objContactID = null;
            char l_K = '_';
            string l_TempString = string.Empty;
            if (p_strUniqueID.Contains(l_K.ToString()))
            {
                string[] l_comp = p_strUniqueID.Split(new char[] { l_K });
                if (l_comp.Length == 5)
                {
                    l_objContactID = new ContactID();
                    l_TempString = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(l_K));
                    l_objContactID.m_objFolderID = FolderID.GetFolderObject(l_TempString);
                    l_objContactID.m_strGenericID = l_objContactID.strContactID = l_comp[l_comp.Length - 1];
                }
            }
            return l_objContactID;
        }
    }
}
