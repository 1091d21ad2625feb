/*
 * Holds one flag per item kind (mail, calendar, contact, task, journal, note, distribution list),
 * and all of them stay false after construction until a caller sets them.
 */
namespace TORTEZA.SysReader2Helper
{
    using System;

    [Serializable]
    public class scanObject
    {
        public bool m_bMail;
        public bool m_bCalendar;
        public bool m_bContact;
        public bool m_bTask;
        public bool m_bJournal;
        public bool m_bNote;
        public bool m_bDistList;
        public scanObject()
        {
            m_bMail = false;
            m_bCalendar = false;
            m_bContact = false;
            m_bTask = false;
            m_bJournal = false;
            m_bNote = false;
            m_bDistList = false;
        }
    }
}
