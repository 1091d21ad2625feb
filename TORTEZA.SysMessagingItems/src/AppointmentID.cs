/*
 * Identifies one calendar item by pairing a FolderID with a calendar ID string, and turns that
 * pair into an underscore-joined unique string and back. Every constructor and the parser give
 * m_strGenericID and strCalendarID the same value, so the base ID and the calendar ID stay in
 * step.
 */
using System;
using System.Linq;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class AppointmentID : GenericItemID
    {
        public string strCalendarID;
        public AppointmentID()
        {
        }
        /// <summary>
        /// Throws a NullReferenceException if the source or its m_objFolderID is null, because both
        /// are dereferenced before anything is assigned.
        /// </summary>
        public AppointmentID(AppointmentID p_objAppointmentID)
        {
            m_objFolderID = new FolderID(p_objAppointmentID.m_objFolderID);
            m_objFolderID.m_FolderType = p_objAppointmentID.m_objFolderID.m_FolderType;
            m_strGenericID = strCalendarID = p_objAppointmentID.strCalendarID;
        }
        /// <summary>
        /// The folder type defaults to Appointment here; the overload below accepts any FolderType.
        /// </summary>
        public AppointmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strCalendarID)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)FolderType.Appointment;
            m_strGenericID = strCalendarID = p_strCalendarID;
        }
        public AppointmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strCalendarID, FolderType p_objFolderType)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)p_objFolderType;
            m_strGenericID = strCalendarID = p_strCalendarID;
        }
        public string GetUniqueID()
        {
            string l_UID = string.Empty;

            // For example, folder unique ID "a_b_c_d" and calendar ID "e" give "a_b_c_d_e".
            l_UID = m_objFolderID.GetUniqueFolderID() + "_" + strCalendarID;

            return l_UID;
        }
        /// <summary>
        /// Returns null unless the string splits on '_' into exactly five parts, so a calendar ID
        /// that itself contains '_' cannot be parsed back. The text before the last '_' goes to
        /// FolderID.GetFolderObject, and the last part becomes the ID. For example, "a_b_c_d_e"
        /// gives folder "a_b_c_d" and ID "e". A null argument throws at Contains.
        /// </summary>
        public static AppointmentID GetAppointmentIDObject(string p_strUniqueID)
        {
            AppointmentID l_objCalendarID = null;
            char l_K = '_';
            string l_TempString = string.Empty;
            if (p_strUniqueID.Contains(l_K.ToString()))
            {
                string[] l_comp = p_strUniqueID.Split(new char[] { l_K });
                if (l_comp.Length == 5)
                {
                    l_objCalendarID = new AppointmentID();
                    l_TempString = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(l_K));
                    l_objCalendarID.m_objFolderID = FolderID.GetFolderObject(l_TempString);
                    l_objCalendarID.m_strGenericID = l_objCalendarID.strCalendarID = l_comp[l_comp.Length - 1];
                }
            }
            return l_objCalendarID;
        }
        public override bool Equals(object obj)
        {
            // The type must match exactly, so an instance of a subclass never equals an
            // AppointmentID.
            if (obj == null || !obj.GetType().Equals(typeof(AppointmentID)))
                return false;
            else
            {
                AppointmentID l_obj = (AppointmentID)obj;
                if (m_objFolderID.Equals(l_obj.m_objFolderID) && (l_obj.strCalendarID.Equals(this.strCalendarID)))
                {
                    return true;
                }
                else
                    return false;
            }
        }
    }
}
