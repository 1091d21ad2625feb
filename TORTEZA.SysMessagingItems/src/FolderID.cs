/*
 * Identifies a folder by reader ID, mailbox ID, folder ID and a numeric folder type, and converts
 * that identity to and from an underscore-joined string. GetUniqueFolderID writes the four-part
 * form and GetFolderObject parses it back. GetObjectIdAndTheType parses a five-part item string:
 * it cuts off the item ID, rebuilds the folder through GetFolderObject and picks the matching item
 * ID class from the type code. JournalID, TaskID and the other item ID classes build their strings
 * by appending to GetUniqueFolderID, so the folder and item formats have to change together.
 */
using System;
using System.Text;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// This structure holds all the essential folder details.On the basis of this structure objects for a folder
    /// can be recreted.
    /// </summary>

    [Serializable]
    public class FolderID
    {
        #region Data members

        /// <summary>
        /// Supplies the reader and mailbox parts of the unique string, and Equals compares it.
        /// </summary>
        public MailboxID m_objMailboxId;
        public string m_strFolderID;
        /// <summary>
        /// Only the constructor that takes it sets this field. GetUniqueFolderID builds its string
        /// afresh without reading it, and GetFolderObject leaves it null.
        /// </summary>
        public string m_strUniqueFolderID;
        /// <summary>
        /// Holds the integer value of a FolderType. Every constructor starts it at Root, and it
        /// becomes the last part of GetUniqueFolderID's string.
        /// </summary>
        public int m_FolderType;
        /// <summary>
        /// Starts as "Not Indexed" in every constructor; nothing in this class changes it later.
        /// </summary>
        public string IndexStatus;

        #endregion

       

        #region Constructors
        public FolderID()
        {
            m_FolderType = (int)FolderType.Root;
            IndexStatus = "Not Indexed";
        }

        /// <summary>
        /// Copies the mailbox, through MailboxID's copying constructor, and the folder ID, but not
        /// the type or unique folder ID, so the copy's type is Root. The JournalID and TaskID copy
        /// constructors set the type themselves after calling this.
        /// </summary>
        public FolderID(FolderID p_objFolderID)
        {
            m_FolderType = (int)FolderType.Root;
            IndexStatus = "Not Indexed";
            m_objMailboxId = new MailboxID(p_objFolderID.m_objMailboxId);
            m_strFolderID = p_objFolderID.m_strFolderID;
        }

        public FolderID(string p_strReaderID, string p_strMailboxID, string p_strFolderID)
        {
            m_FolderType = (int)FolderType.Root;
            IndexStatus = "Not Indexed";
            m_objMailboxId = new MailboxID(p_strReaderID, p_strMailboxID);
            m_strFolderID = p_strFolderID;
        }

        /// <summary>
        /// The Root assignment is overwritten on the last line, so the type passed in is the one
        /// kept.
        /// </summary>
        public FolderID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, FolderType p_strFolderType)
        {
            m_FolderType = (int)FolderType.Root;
            IndexStatus = "Not Indexed";
            m_objMailboxId = new MailboxID(p_strReaderID, p_strMailboxID);
            m_strFolderID = p_strFolderID;
            m_FolderType = (int)p_strFolderType;
        }
        public FolderID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strUniqueFolderID)
        {
            m_FolderType = (int)FolderType.Root;
            IndexStatus = "Not Indexed";
            m_objMailboxId = new MailboxID(p_strReaderID, p_strMailboxID);
            m_strFolderID = p_strFolderID;
            m_strUniqueFolderID = p_strUniqueFolderID;
        }

        #endregion Constructors

        #region Overrided Functions
        /// <summary>
        /// Two FolderIDs match when their mailbox IDs are equal and their folder ID strings are
        /// equal; type, unique ID and index status are ignored. Because the exact runtime type is
        /// checked, an instance of a derived class never equals a FolderID.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(FolderID))
                return false;

            FolderID objFolderID = (FolderID)obj;

            if (m_objMailboxId.Equals(objFolderID.m_objMailboxId) && objFolderID.m_strFolderID.Equals(m_strFolderID))
                return true;
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Builds reader_mailbox_folder_type. For example, reader R1, mailbox M1 and folder F1 give
        /// R1_M1_F1_ followed by the type's integer. An underscore inside any part adds an extra
        /// piece, and the exact part-count checks in GetFolderObject and the item ID parsers then
        /// return null for the string.
        /// </summary>
        public string GetUniqueFolderID()
        {
            StringBuilder strBuilder = new StringBuilder(m_objMailboxId.m_strReaderID);
            strBuilder.Append("_");
            strBuilder.Append(m_objMailboxId.m_strMailboxID);
            strBuilder.Append("_");
            strBuilder.Append(m_strFolderID);
            strBuilder.Append("_");
            strBuilder.Append(m_FolderType.ToString());

            return strBuilder.ToString();
        }
       

        /// <summary>
        /// This function returns Folder ID object.
        /// </summary>

        #region GetFolderObject(string p_str)

        public static FolderID GetFolderObject(string p_str)
        {
            FolderID objFolderID = null;
            string[] strArr = null;

            char chrSeperator = '_';
            int intFolderType = 0;

            // Null or empty input returns null before any splitting.
            if (string.IsNullOrEmpty( p_str))
                return null;

            strArr = p_str.Split(chrSeperator);
            // Exactly four parts are accepted; any other count returns null. For example,
            // "R1_M1_F1_<n>" splits into reader R1, mailbox M1, folder F1 and the type text <n>.
            if ( strArr.Length == 4)
            {
                objFolderID = new FolderID(strArr[0], strArr[1], strArr[2]);
                // Non-numeric type text makes Convert.ToInt32 throw FormatException, and this
                // method does not catch it.
                intFolderType = Convert.ToInt32(strArr[3]);
                // Only the listed types are copied onto the result; any other number leaves the
                // type at Root from the constructor.
                switch (intFolderType)
                {
                    case (int)FolderType.Appointment:
                        objFolderID.m_FolderType = (int)FolderType.Appointment;
                        break;
                    case (int)FolderType.Journal:
                        objFolderID.m_FolderType = (int)FolderType.Journal;
                        break;
                    case (int)FolderType.Mail:
                        objFolderID.m_FolderType = (int)FolderType.Mail;
                        break;
                    case (int)FolderType.Notes:
                        objFolderID.m_FolderType = (int)FolderType.Notes;
                        break;
                    case (int)FolderType.Task:
                        objFolderID.m_FolderType = (int)FolderType.Task;
                        break;
                    case (int)FolderType.Contact:
                        objFolderID.m_FolderType = (int)FolderType.Contact;
                        break;
                    case (int)FolderType.DistributionList:
                        objFolderID.m_FolderType = (int)FolderType.DistributionList;
                        break;

                    // OTHERS is stored as Appointment, so GetUniqueFolderID on the result writes
                    // the Appointment code, not the code that was parsed.
                    case (int)FolderType.OTHERS:
                        objFolderID.m_FolderType = (int)FolderType.Appointment;
                        break;

                }
            }
            return objFolderID;
        }
        #endregion GetFolderObject(string p_str)

        #region GetObjectIdAndTheType
        /// <summary>
        /// Parses a five-part item string, reader_mailbox_folder_type_item, into the item ID class
        /// that matches the type code, and reports the item kind through p_oItemType. The first
        /// four parts are rebuilt into a folder with GetFolderObject, and the last part becomes the
        /// item's own ID. Malformed input of any kind, including null, ends in a null return rather
        /// than an exception.
        /// </summary>
        public static GenericItemID GetObjectIdAndTheType(string p_strUniqueID, out IPMClassType p_oItemType)
        {
            GenericItemID objGenericItemID = null;
            char chrSeperator = '_';
            String strTempUniqueID = string.Empty;
            string strTempObjectType = null;

            // Mail items also report NOTE, so callers have to test the returned ID for null to
            // tell a parsed mail ID from a failure.
            p_oItemType = IPMClassType.NOTE;

            try
            {
                if (p_strUniqueID.Contains(chrSeperator.ToString()))
                {
                    string[] strArr = p_strUniqueID.Split(chrSeperator);
                    // Exactly five parts are required; any other count falls through to a null
                    // return.
                    if (strArr.Length == 5)
                    {
                        // For example, "R1_M1_F1_<n>_X7" gives strTempUniqueID "R1_M1_F1_<n>" here
                        // and the type text <n> on the next line, while X7, the last element of
                        // strArr, is the item ID.
                        strTempUniqueID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(chrSeperator));
                        strTempObjectType = strTempUniqueID.Substring(strTempUniqueID.LastIndexOf(chrSeperator) + 1);
                        // These codes do not fully line up with GetFolderObject's mapping; for
                        // example, 9 yields an Appointment folder there but no item here. Keep both
                        // tables in mind when changing either one.
                        switch (Convert.ToInt32(strTempObjectType))
                        {
                            // Appointment
                            case (int)FolderType.Appointment:
                                // Each case follows the same pattern: set the item kind, attach
                                // the folder parsed from the first four parts, and take the item
                                // ID from the fifth.
                                p_oItemType = IPMClassType.APPOINTMENT;
                                AppointmentID objAppointmentID = new AppointmentID();
                                objAppointmentID.m_objFolderID = FolderID.GetFolderObject(strTempUniqueID);
                                objAppointmentID.strCalendarID = strArr[strArr.Length - 1];
                                objGenericItemID = objAppointmentID;
                                objAppointmentID = null;
                                break;
                            //Journal
                            case (int)FolderType.Journal:
                                p_oItemType = IPMClassType.JOURNAL;
                                JournalID objJournalID = new JournalID();
                                objJournalID.m_objFolderID = FolderID.GetFolderObject(strTempUniqueID);
                                // Only strJournalID is assigned here. JournalID.GetJournalIDObject
                                // and TaskID.GetTaskIDObject also copy the ID into m_strGenericID,
                                // so the objects built by those parsers and by this method differ
                                // in that field.
                                objJournalID.strJournalID = strArr[strArr.Length - 1];
                                objGenericItemID = objJournalID;
                                objJournalID = null;
                                break;

                            case (int)FolderType.Mail:
                                // Mail
                                p_oItemType = IPMClassType.NOTE;
                                MailID objMailID = new MailID();
                                objMailID.m_objFolderID = FolderID.GetFolderObject(strTempUniqueID);
                                objMailID.m_strMailID = strArr[strArr.Length - 1];
                                objGenericItemID = objMailID;
                                objMailID = null;
                                break;

                            //Notes
                            case (int)FolderType.Notes:
                                p_oItemType = IPMClassType.STICKYNOTE;
                                NoteID objNoteID = new NoteID();
                                objNoteID.m_objFolderID = FolderID.GetFolderObject(strTempUniqueID);
                                objNoteID.strNoteID = strArr[strArr.Length - 1];
                                objGenericItemID = objNoteID;
                                objNoteID = null;
                                break;

                            //Task
                            case (int)FolderType.Task:
                                p_oItemType = IPMClassType.TASK;
                                TaskID objTaskID = new TaskID();
                                objTaskID.m_objFolderID = FolderID.GetFolderObject(strTempUniqueID);
                                objTaskID.strTaskID = strArr[strArr.Length - 1];
                                objGenericItemID = objTaskID;
                                objTaskID = null;
                                break;

                            //Contacts
                            case (int)FolderType.Contact:
                                p_oItemType = IPMClassType.CONTACT;
                                ContactID objContactID = new ContactID();
                                objContactID.m_objFolderID = FolderID.GetFolderObject(strTempUniqueID);
                                objContactID.strContactID = strArr[strArr.Length - 1];
                                objGenericItemID = objContactID;
                                objContactID = null;
                                break;
                            // Group
                            case (int)FolderType.DistributionList:
                                p_oItemType = IPMClassType.DISTRIBUTIONLIST;
                                DistributionListID objDistrListID = new DistributionListID();
                                objDistrListID.m_objFolderID = FolderID.GetFolderObject(strTempUniqueID);
                                objDistrListID.strDistributionListID = strArr[strArr.Length - 1];
                                objGenericItemID = objDistrListID;
                                objDistrListID  = null;
                                break;
                            // OTHERS and unknown codes produce no item: the method returns null
                            // with p_oItemType still NOTE.
                            case (int)FolderType.OTHERS:
                                break;
                            default:
                                break;
                        }

                    }
                }

            }
            catch (Exception)
            {
                // Any exception, such as a FormatException from a non-numeric type code or the
                // failure caused by a null argument, is swallowed here and null is returned.
                strTempObjectType = null;
                strTempUniqueID = null;
            }
            return objGenericItemID;
        }
        #endregion
    }
}
