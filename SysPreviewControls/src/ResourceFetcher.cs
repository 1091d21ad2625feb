/*
 * Gives each caption by its resource name, looking it up on every read in the language chosen at
 * that moment. Nothing is cached, so a view that sets its labels again after the language changes
 * gets the new text. The nested classes only group the names by the view that shows them, and each
 * property reads the name equal to its own identifier. When a name has no text in the table, the
 * caller gets the name itself as the caption.
 */
namespace SysPreviewControls
{
    using SYSLocalLibrary;
    using SelriVel.UI.MailPreview;

    /// <summary>
    /// Reads the captions of the preview controls from the SysPreviewControls string table, in
    /// the language that ResourceMapper.SelectedLanguage names. A name with no text gives the name
    /// itself.
    /// </summary>
    internal static class ResourceFetcher
    {
        /// <summary>
        /// Built once, the first time any member of ResourceFetcher is used, from the
        /// SysPreviewControls string table in this assembly. If building it throws, the runtime
        /// wraps the error in a TypeInitializationException, and every later use of the class fails
        /// the same way.
        /// </summary>
        private static ClassResourceManager m_objLocalManager = new ClassResourceManager("SysPreviewControls.SysPreviewControls", typeof(ResourceFetcher).Assembly);

        /// <summary>
        /// Every property below calls this method, so the lookup and the fallback rule live only
        /// here.
        /// </summary>
        internal static string GetString(string p_strName)
        {
            // SelectedLanguage is read again on each call rather than stored, so a switch of
            // language shows on the next lookup and needs no reset here.
            string l_strText = m_objLocalManager.GetString(p_strName, ResourceMapper.SelectedLanguage);
            // Both a missing entry (null) and an empty entry fall back to the name, so a label
            // never goes blank; for example a missing "CONTACT_NAME" shows "CONTACT_NAME".
            if (string.IsNullOrEmpty(l_strText))
                return p_strName;
            return l_strText;
        }

        /// <summary>
        /// The quoted string is the key in the resource table and must match the entry exactly as
        /// written, so it can't be renamed apart from that entry. These eight names come in the
        /// same order as the addresses in GsuitContactView.GetValues.
        /// </summary>
        internal static string GoogleTalk { get { return GetString("GoogleTalk"); } }
        internal static string AIM { get { return GetString("AIM"); } }
        internal static string Yahoo { get { return GetString("Yahoo"); } }
        internal static string Skype { get { return GetString("Skype"); } }
        internal static string QQ { get { return GetString("QQ"); } }
        internal static string MSN { get { return GetString("MSN"); } }
        internal static string ICQ { get { return GetString("ICQ"); } }
        internal static string Jabber { get { return GetString("Jabber"); } }

        /// <summary>
        /// Captions of the contact view.
        /// </summary>
        internal static class ContactProperty
        {
            /// <summary>
            /// Keys are passed exactly as written, including their spelling, because the table
            /// entries use those same strings.
            /// </summary>
            internal static string CONTACT_PERSONAL_LABLE { get { return GetString("CONTACT_PERSONAL_LABLE"); } }
            internal static string CONTACT_CONTACT_LABLE { get { return GetString("CONTACT_CONTACT_LABLE"); } }
            internal static string CONTACT_ADDRESS_LABLE { get { return GetString("CONTACT_ADDRESS_LABLE"); } }
            internal static string CONTACT_EMAILS_LABLE { get { return GetString("CONTACT_EMAILS_LABLE"); } }
            internal static string CONTACT_NOTE_LABLE { get { return GetString("CONTACT_NOTE_LABLE"); } }
            internal static string CONTACT_NAME { get { return GetString("CONTACT_NAME"); } }
            internal static string CONTACT_NICKNAME { get { return GetString("CONTACT_NICKNAME"); } }
            internal static string CONTACT_BIRTH { get { return GetString("CONTACT_BIRTH"); } }
            internal static string CONTACT_SPOUSE { get { return GetString("CONTACT_SPOUSE"); } }
            internal static string CONTACT_ANNIVERSARY { get { return GetString("CONTACT_ANNIVERSARY"); } }
            internal static string CONTACT_HOME_ADDR { get { return GetString("CONTACT_HOME_ADDR"); } }
            internal static string CONTACT_BUSINESS_ADDR { get { return GetString("CONTACT_BUSINESS_ADDR"); } }
            internal static string CONTACT_OTHER { get { return GetString("CONTACT_OTHER"); } }
            internal static string CONTACT_PRIMARY_PHONE { get { return GetString("CONTACT_PRIMARY_PHONE"); } }
            internal static string CONTACT_CELL_PHONE { get { return GetString("CONTACT_CELL_PHONE"); } }
            internal static string CONTACT_PAGER_PHONE { get { return GetString("CONTACT_PAGER_PHONE"); } }
            internal static string CONTACT_HOME_PHONE { get { return GetString("CONTACT_HOME_PHONE"); } }
            internal static string CONTACT_BUSINESSS_PHONE { get { return GetString("CONTACT_BUSINESSS_PHONE"); } }
            internal static string Home_Fax { get { return GetString("Home_Fax"); } }
            internal static string Work_Fax { get { return GetString("Work_Fax"); } }
            internal static string IPhone { get { return GetString("IPhone"); } }
            internal static string Main { get { return GetString("Main"); } }
            internal static string OtherContacts { get { return GetString("OtherContacts"); } }
        }

        /// <summary>
        /// Captions of the task view.
        /// </summary>
        internal static class TaskOtherProperty
        {
            /// <summary>
            /// Each property in this group makes its own lookup, so reading all ten costs ten table
            /// reads.
            /// </summary>
            internal static string TASK_HEADER_SUBJECT { get { return GetString("TASK_HEADER_SUBJECT"); } }
            internal static string TASK_HEADER_START_DATE { get { return GetString("TASK_HEADER_START_DATE"); } }
            internal static string TASK_HEADER_STATUS { get { return GetString("TASK_HEADER_STATUS"); } }
            internal static string TASK_HEADER_DUE_DATE { get { return GetString("TASK_HEADER_DUE_DATE"); } }
            internal static string TASK_HEADER_PRIORITY { get { return GetString("TASK_HEADER_PRIORITY"); } }
            internal static string TASK_HEADER_PERCENT_COMPLETE { get { return GetString("TASK_HEADER_PERCENT_COMPLETE"); } }
            internal static string TASK_HEADER_REMINDER { get { return GetString("TASK_HEADER_REMINDER"); } }
            internal static string TASK_HEADER_OWNER { get { return GetString("TASK_HEADER_OWNER"); } }
            internal static string TASK_HEADER_RECURRENCE { get { return GetString("TASK_HEADER_RECURRENCE"); } }
            internal static string TASK_HEADER_ATTACHMENTS { get { return GetString("TASK_HEADER_ATTACHMENTS"); } }
        }

        /// <summary>
        /// Captions of the calendar view.
        /// </summary>
        internal static class CalendarOtherProperty
        {
            /// <summary>
            /// Same pattern as the other groups: key equals property name, and a missing entry
            /// shows the key.
            /// </summary>
            internal static string CALENDAR_HEADER_SUBJECT { get { return GetString("CALENDAR_HEADER_SUBJECT"); } }
            internal static string CALENDAR_HEADER_LOCATION { get { return GetString("CALENDAR_HEADER_LOCATION"); } }
            internal static string CALENDAR_HEADER_START_TIME { get { return GetString("CALENDAR_HEADER_START_TIME"); } }
            internal static string CALENDAR_HEADER_END_TIME { get { return GetString("CALENDAR_HEADER_END_TIME"); } }
            internal static string CALENDAR_HEADER_RECURRENCE { get { return GetString("CALENDAR_HEADER_RECURRENCE"); } }
            internal static string CALENDAR_HEADER_ATTACHMENT { get { return GetString("CALENDAR_HEADER_ATTACHMENT"); } }
            internal static string CALENDAR_HEADER_ALLDAYEVENT { get { return GetString("CALENDAR_HEADER_ALLDAYEVENT"); } }
            internal static string CALENDAR_HEADER_TAG_LIST { get { return GetString("CALENDAR_HEADER_TAG_LIST"); } }
        }
    
        /// <summary>
        /// Captions of the journal view.
        /// </summary>
        internal static class JournalProperty
        {
            /// <summary>
            /// DetailJournalView.ChangeLanguage reads these six captions for its labels.
            /// </summary>
            internal static string JOURNAL_HEADER_SUBJECT { get { return GetString("JOURNAL_HEADER_SUBJECT"); } }
            internal static string JOURNAL_HEADER_ENTRY_TYPE { get { return GetString("JOURNAL_HEADER_ENTRY_TYPE"); } }
            internal static string JOURNAL_HEADER_START { get { return GetString("JOURNAL_HEADER_START"); } }
            internal static string JOURNAL_HEADER_DURATION { get { return GetString("JOURNAL_HEADER_DURATION"); } }
            internal static string JOURNAL_HEADER_CONTACTS { get { return GetString("JOURNAL_HEADER_CONTACTS"); } }
            internal static string JOURNAL_HEADER_COMPANY { get { return GetString("JOURNAL_HEADER_COMPANY"); } }
        }
    }
}
