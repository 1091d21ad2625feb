/*
 * Identifies a journal item by the FolderID that contains it plus the journal's own ID, and
 * converts it to and from a five-part underscore string. GetUniqueID appends the journal ID to the
 * folder's unique string. GetJournalIDObject cuts that last part off again and hands the rest to
 * FolderID.GetFolderObject.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class JournalID : GenericItemID
    {
        public string strJournalID;

        public JournalID() {        }

        /// <summary>
        /// FolderID's copying constructor resets the type to Root, so the source's type is copied
        /// on the next line. The journal ID is stored both in strJournalID and in the inherited
        /// m_strGenericID.
        /// </summary>
        public JournalID(JournalID p_objJournalID)
        {
            m_objFolderID = new FolderID(p_objJournalID.m_objFolderID);
            m_objFolderID.m_FolderType = p_objJournalID.m_objFolderID.m_FolderType;
            m_strGenericID = strJournalID = p_objJournalID.strJournalID;
        }

        /// <summary>
        /// The folder type is fixed at Journal here; the five-argument overload takes the type from
        /// the caller.
        /// </summary>
        public JournalID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strJournalID)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)FolderType.Journal;
            m_strGenericID =  strJournalID= p_strJournalID;
        }

        public JournalID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strJournalID,FolderType p_objFolderType)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)p_objFolderType;
            m_strGenericID = strJournalID= p_strJournalID;
        }

        /// <summary>
        /// For example, folder string R1_M1_F1_&lt;n&gt; and journal ID J9 give
        /// R1_M1_F1_&lt;n&gt;_J9.
        /// </summary>
        public string GetUniqueID()
        {
            string strUniqueID = string.Empty;

            strUniqueID = m_objFolderID.GetUniqueFolderID()  + "_"  + strJournalID;

            return strUniqueID;
        }
        /// <summary>
        /// This function returns Journal ID object.
        /// </summary>

        #region GetJournalIDObject(string p_strUniqueID)

        public static JournalID GetJournalIDObject(string p_strUniqueID)
        {

            JournalID objJournalID = null;
            char chrSeperator = '_';

            String strTempUniqueID = string.Empty;

            // A null argument throws NullReferenceException here, and nothing in this method
            // catches it. A non-numeric type part throws FormatException from GetFolderObject, and
            // the type code is not checked to be Journal.
            if (p_strUniqueID.Contains(chrSeperator.ToString()))
            {

                string[] strArr = p_strUniqueID.Split(chrSeperator);

                if (strArr.Length == 5)
                {
                    objJournalID = new JournalID();
                    strTempUniqueID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(chrSeperator));
                    objJournalID.m_objFolderID = FolderID.GetFolderObject(strTempUniqueID);

                    objJournalID.m_strGenericID = objJournalID.strJournalID = strArr[strArr.Length - 1];
                }

            }
            return objJournalID;
        }

        #endregion GetJournalIDObject(string p_strUniqueID)

    }
}
