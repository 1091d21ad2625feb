/*
 * Turns fixed resource keys into localized text for the preview widgets. ResourceMapper holds the
 * key strings and the shared SelectedLanguage, which starts as "en-US". ResourceFetcher builds one
 * static LocalManager and passes every key, together with SelectedLanguage, to it. GetString
 * passes a key straight through. GetStringValue first treats its argument as the name of a public
 * ResourceMapper field and reads that field's value by reflection to use as the key; if nothing is
 * found, it tries the argument itself as the key and finally returns the argument as the text. The
 * nested classes expose read-only properties whose getters each call GetString with one fixed key,
 * so the text is fetched again on every read and follows later changes to SelectedLanguage.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// Resource Mapper to Auto get the resource as per name
    /// </summary>
    [global::System.Reflection.Obfuscation] 
    public class ResourceMapper
    {
        /// <summary>
        /// Static backing field, so one language is shared by every caller in the process. The
        /// static constructor sets it to "en-US", and it keeps that value until something assigns
        /// SelectedLanguage.
        /// </summary>
        private static string str_SelectedLanguage;
        /// <summary>
        /// Culture name passed as the second argument of every LocalManager.GetString call in
        /// ResourceFetcher. It is read at each lookup, so assigning it affects only strings fetched
        /// afterwards; text that was fetched earlier keeps the old language.
        /// </summary>
        public static string SelectedLanguage
        {
            set { str_SelectedLanguage = value; }
            get { return str_SelectedLanguage; }
        }

        #region TabPages
        /// <summary>
        /// Each constant's value is the resource key, and it need not equal the constant's name.
        /// For example, GetStringValue("TABPAGE_M_NORMALVIEW") finds this field and looks up the
        /// key "TABPAGE_NORMALVIEW", while GetString takes the key itself.
        /// </summary>
        public const string TABPAGE_M_NORMALVIEW = "TABPAGE_NORMALVIEW";
        public const string TABPAGE_M_NORMALMAILVIEW = "TABPAGE_NORMALMAILVIEW";
        public const string TABPAGE_M_HEXVIEW = "TABPAGE_HEXVIEW";
        /// <summary>
        /// Unlike most tab page constants here, this name and its value match exactly, so passing
        /// either one to GetStringValue reaches the same key.
        /// </summary>
        public const string TABPAGE_M_PROPERTIES = "TABPAGE_M_PROPERTIES";
        public const string TABPAGE_M_MAILPROPERTIESVIEW = "TABPAGE_PROPERTIESVIEW";
        public const string TABPAGE_M_MESSAGEHEADERVIEW = "TABPAGE_MESSAGEHEADERVIEW";
        public const string TABPAGE_M_MIMEVIEW = "TABPAGE_MIMEVIEW";
        public const string TABPAGE_M_HTMLVIEW = "TABPAGE_HTMLVIEW";
        public const string TABPAGE_M_RTFVIEW = "TABPAGE_RTFVIEW";
        /// <summary>
        /// Name and value match here, so GetStringValue finds the same key whether it is given the
        /// field name or the key.
        /// </summary>
        public const string TABPAGE_M_EMAILHOPVIEW = "TABPAGE_M_EMAILHOPVIEW";
        public const string TABPAGE_M_NORMALATTACHMENTVIEW = "TABPAGE_NORMALATTACHMENTVIEW";
        public const string TABPAGE_M_COMMENTSVIEW = "TABPAGE_COMMENTVIEW";
        /// <summary>
        /// The value, "TABPAGE_ATTACHMENTSPROP", shares little with the constant's name. A caller
        /// that passes the name to GetString, rather than to GetStringValue, looks up a different
        /// key.
        /// </summary>
        public const string TABPAGE_M_ATTACHMENTPROPERTIESVIEW = "TABPAGE_ATTACHMENTSPROP";
        public const string TABPAGE_M_MAILPROP = "TABPAGE_MAILPROP";
        public const string TABPAGE_M_MAIL = "TABPAGE_MAIL";
        /// <summary>
        /// GetStringValue("TABPAGE_M_ATTACHMENTVIEW") resolves to the key "TABPAGE_ATTACHMENTS". If
        /// that key has no entry, the name "TABPAGE_M_ATTACHMENTVIEW" is tried next, and that name
        /// is returned as the text if it also has no entry.
        /// </summary>
        public const string TABPAGE_M_ATTACHMENTVIEW = "TABPAGE_ATTACHMENTS";
        public const string TABPAGE_M_NORMALCONTACTVIEW = "TABPAGE_M_NORMALCONTACTVIEW";
        public const string TABPAGE_M_OBJCONTACTPROPERTYVIEW = "TABPAGE_M_OBJCONTACTPROPERTYVIEW";
        public const string TABPAGE_M_HIERARCHICALVIEW = "TABPAGE_M_HIERARCHICALVIEW";
        /// <summary>
        /// Holds the key for the mail importance tab; its value drops the "M_" that the constant's
        /// name carries.
        /// </summary>
        public const string TABPAGE_M_MAILIMPORTANCEVIEW = "TABPAGE_MAILIMPORTANCEVIEW";

        #endregion

        #region MAILLIST_PROPERTIES
        /// <summary>
        /// Property keys for the mail list. Each value equals its constant's name, so these keys
        /// resolve the same way through GetString and through GetStringValue.
        /// </summary>
        public const string MAILLIST_PROPERTY_ADDRESSTYPE = "MAILLIST_PROPERTY_ADDRESSTYPE";
        public const string MAILLIST_PROPERTY_BODY = "MAILLIST_PROPERTY_BODY";
        public const string MAILLIST_PROPERTY = "MAILLIST_PROPERTY";
        public const string MAILLIST_PROPERTY_DELETED = "MAILLIST_PROPERTY_DELETED";
        public const string MAILLIST_PROPERTY_EMAIL = "MAILLIST_PROPERTY_EMAIL";
        public const string MAILLIST_PROPERTY_ENCRYPTED = "MAILLIST_PROPERTY_ENCRYPTED";
        public const string MAILLIST_PROPERTY_FROM = "MAILLIST_PROPERTY_FROM";
        public const string MAILLIST_PROPERTY_HTML = "MAILLIST_PROPERTY_HTML";
        /// <summary>
        /// The key string is spelled "IMPOERTANCE", while the matching description constant below
        /// uses "IMPORTANCE". A resource entry has to carry each spelling exactly as written for
        /// the lookup to find it.
        /// </summary>
        public const string MAILLIST_PROPERTY_IMPOERTANCE = "MAILLIST_PROPERTY_IMPOERTANCE";
        public const string MAILLIST_PROPERTY_MSGCLASS = "MAILLIST_PROPERTY_MSGCLASS";
        public const string MAILLIST_PROPERTY_MSGHEADERID = "MAILLIST_PROPERTY_MSGHEADERID";
        public const string MAILLIST_PROPERTY_MSGSIZE = "MAILLIST_PROPERTY_MSGSIZE";
        public const string MAILLIST_PROPERTY_NAME = "MAILLIST_PROPERTY_NAME";
        public const string MAILLIST_PROPERTY_READ = "MAILLIST_PROPERTY_READ";
        public const string MAILLIST_PROPERTY_RECEIVED = "MAILLIST_PROPERTY_RECEIVED";
        public const string MAILLIST_PROPERTY_RTF = "MAILLIST_PROPERTY_RTF";
        public const string MAILLIST_PROPERTY_SENT = "MAILLIST_PROPERTY_SENT";
        public const string MAILLIST_PROPERTY_SUBJECT = "MAILLIST_PROPERTY_SUBJECT";
        public const string MAILLIST_PROPERTY_TO = "MAILLIST_PROPERTY_TO";
        public const string MAILLIST_PROPERTY_HASATTACHMENT = "MAILLIST_PROPERTY_HASATTACHMENT";
        public const string MAILLIST_PROPERTY_MD5 = "MAILLIST_PROPERTY_MD5";
        public const string MAILLIST_PROPERTY_SHA1 = "MAILLIST_PROPERTY_SHA1";

        /// <summary>
        /// Category keys. As with the property keys above, each value repeats its constant's name.
        /// </summary>
        public const string MAILLIST_PROPERTYCATEGORY_ADDITIONAL_INFO = "MAILLIST_PROPERTYCATEGORY_ADDITIONAL_INFO";
        public const string MAILLIST_PROPERTYCATEGORY_BODYDETAIL = "MAILLIST_PROPERTYCATEGORY_BODYDETAIL";
        public const string MAILLIST_PROPERTYCATEGORY_DATES = "MAILLIST_PROPERTYCATEGORY_DATES";
        public const string MAILLIST_PROPERTYCATEGORY_MSGFLAG = "MAILLIST_PROPERTYCATEGORY_MSGFLAG";
        public const string MAILLIST_PROPERTYCATEGORY_REPRESENTSENDER = "MAILLIST_PROPERTYCATEGORY_REPRESENTSENDER";
        public const string MAILLIST_PROPERTYCATEGORY_SENDERDETAIL = "MAILLIST_PROPERTYCATEGORY_SENDERDETAIL";
        public const string MAILLIST_PROPERTYCATEGORY_SUBJECT = "MAILLIST_PROPERTYCATEGORY_SUBJECT";
        public const string MAILLIST_PROPERTYCATEGORY_RECEPIENTS = "MAILLIST_PROPERTYCATEGORY_RECEPIENTS";

        /// <summary>
        /// Description keys, one for each property key above. The value again equals the name.
        /// </summary>
        public const string MAILLIST_PROPERTYDESCRIPTION_ADDRESSTYPE = "MAILLIST_PROPERTYDESCRIPTION_ADDRESSTYPE";
        public const string MAILLIST_PROPERTYDESCRIPTION_BODY = "MAILLIST_PROPERTYDESCRIPTION_BODY";
        public const string MAILLIST_PROPERTYDESCRIPTION_DELETED = "MAILLIST_PROPERTYDESCRIPTION_DELETED";
        public const string MAILLIST_PROPERTYDESCRIPTION_EMAIL = "MAILLIST_PROPERTYDESCRIPTION_EMAIL";
        public const string MAILLIST_PROPERTYDESCRIPTION_ENCRYPTED = "MAILLIST_PROPERTYDESCRIPTION_ENCRYPTED";
        public const string MAILLIST_PROPERTYDESCRIPTION_FROM = "MAILLIST_PROPERTYDESCRIPTION_FROM";
        public const string MAILLIST_PROPERTYDESCRIPTION_HASATTACHMENT = "MAILLIST_PROPERTYDESCRIPTION_HASATTACHMENT";
        public const string MAILLIST_PROPERTYDESCRIPTION_HTML = "MAILLIST_PROPERTYDESCRIPTION_HTML";
        /// <summary>
        /// Spelled "IMPORTANCE", so this key differs from MAILLIST_PROPERTY_IMPOERTANCE by more
        /// than the "DESCRIPTION" part.
        /// </summary>
        public const string MAILLIST_PROPERTYDESCRIPTION_IMPORTANCE = "MAILLIST_PROPERTYDESCRIPTION_IMPORTANCE";
        public const string MAILLIST_PROPERTYDESCRIPTION_MSGCLASS = "MAILLIST_PROPERTYDESCRIPTION_MSGCLASS";
        public const string MAILLIST_PROPERTYDESCRIPTION_MSGHEADERID = "MAILLIST_PROPERTYDESCRIPTION_MSGHEADERID";
        public const string MAILLIST_PROPERTYDESCRIPTION_MSGSIZE = "MAILLIST_PROPERTYDESCRIPTION_MSGSIZE";
        public const string MAILLIST_PROPERTYDESCRIPTION_MD5 = "MAILLIST_PROPERTYDESCRIPTION_MD5";
        public const string MAILLIST_PROPERTYDESCRIPTION_SHA1 = "MAILLIST_PROPERTYDESCRIPTION_SHA1";
        public const string MAILLIST_PROPERTYDESCRIPTION_NAME = "MAILLIST_PROPERTYDESCRIPTION_NAME";
        public const string MAILLIST_PROPERTYDESCRIPTION_READ = "MAILLIST_PROPERTYDESCRIPTION_READ";
        public const string MAILLIST_PROPERTYDESCRIPTION_RECEIVED = "MAILLIST_PROPERTYDESCRIPTION_RECEIVED";
        public const string MAILLIST_PROPERTYDESCRIPTION_RTF = "MAILLIST_PROPERTYDESCRIPTION_RTF";
        public const string MAILLIST_PROPERTYDESCRIPTION_SENT = "MAILLIST_PROPERTYDESCRIPTION_SENT";
        public const string MAILLIST_PROPERTYDESCRIPTION_SUBJECT = "MAILLIST_PROPERTYDESCRIPTION_SUBJECT";
        public const string MAILLIST_PROPERTYDESCRIPTION_TO = "MAILLIST_PROPERTYDESCRIPTION_TO";

        #endregion

        #region COMMENTS UTIL_MSG

        /// <summary>
        /// Key for the submit button text of the comments view.
        /// </summary>
        public const string COMMENTSVIEW_BTNSUBMIT = "COMMENTSVIEW_BTNSUBMIT";
        /// <summary>
        /// Read by ResourceFetcher.UTIL_MSG, which passes this value to GetString.
        /// </summary>
        public const string UTIL_MSG_PLEASE_ADD_COMMENTS = "UTIL_MSG_PLEASE_ADD_COMMENTS";

        #endregion UTIL_MSG

        #region BaseGridColDispNames
        /// <summary>
        /// The value is the constant's own name. ResourceFetcher has a nested class with the same
        /// name; the two live in different types, so they do not clash.
        /// </summary>
        public const string AttachmentsGridColDispNames = "AttachmentsGridColDispNames";
        #region AttachmentsGridColDispNames

        /// <summary>
        /// Attachments Grid Columns
        /// </summary>
        public const string CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_NAME = "CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_NAME";

        /// <summary>
        /// Attachments Grid Columns
        /// </summary>
        public const string CS_ATTACHMENTGRIDCOLDISPNAME_FOLDER_PATH = "CS_ATTACHMENTGRIDCOLDISPNAME_FOLDER_PATH";

        /// <summary>
        /// Attachments Grid Columns
        /// </summary>
        public const string CS_ATTACHMENTGRIDCOLDISPNAME_MAIL_SUBJECT = "CS_ATTACHMENTGRIDCOLDISPNAME_MAIL_SUBJECT";

        /// <summary>
        /// Attachments Grid Columns
        /// </summary>
        public const string CS_ATTACHMENTGRIDCOLDISPNAME_SOURCE_FILE_NAME = "CS_ATTACHMENTGRIDCOLDISPNAME_SOURCE_FILE_NAME";

        /// <summary>
        /// Attachments Grid Columns
        /// </summary>
        public const string CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_SIZE = "CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_SIZE";

        /// <summary>
        /// Attachments Grid Columns
        /// </summary>
        public const string CS_ATTACHMENTGRIDCOLDISPNAME_DATE_TIME = "CS_ATTACHMENTGRIDCOLDISPNAME_DATE_TIME";

        /// <summary>
        /// Attachments Grid Columns
        /// </summary>
        public const string CS_ATTACHMENTGRIDCOLDISPNAME_REVIEW_STATUS = "CS_ATTACHMENTGRIDCOLDISPNAME_REVIEW_STATUS";

        /// <summary>
        /// Attachments Grid Columns
        /// </summary>
        public const string CS_ATTACHMENTGRIDCOLDISPNAME_COMMENTS = "CS_ATTACHMENTGRIDCOLDISPNAME_COMMENTS";

        /// <summary>
        /// Attachments Grid Columns
        /// </summary>
        public const string CS_ATTACHMENTGRIDCOLDISPNAME_IMPORTANCE = "CS_ATTACHMENTGRIDCOLDISPNAME_IMPORTANCE";

        #endregion
        #endregion BaseGridColDispNames

        #region User Control Constants
        /// <summary>
        /// EmailHopGridColDispNames
        /// </summary>
        public const string EmailHopGridColDispNames = "EmailHopGridColDispNames";
        #region EmailHopGridColDispNames

        /// <summary>
        /// FROM resource string
        /// </summary>
        public const string USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_FROM = "USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_FROM";

        /// <summary>
        /// Hop Image resource string
        /// </summary>
        public const string USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_HOPIMAGE = "USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_HOPIMAGE";

        /// <summary>
        /// Image resource string
        /// </summary>
        public const string USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_IMAGEARROW = "USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_IMAGEARROW";

        /// <summary>
        /// Server Resource String
        /// </summary>
        public const string USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_SERVER2 = "USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_SERVER2";

        /// <summary>
        /// Time Resource String
        /// </summary>
        public const string USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_TIME = "USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_TIME";

        /// <summary>
        /// To Resource String
        /// </summary>
        public const string USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_TO = "USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_TO";

        #endregion
        #endregion User Control Constants

        #region User Control Constants
        #region MailImportanceGridColDispNames

        /// <summary>
        /// ReviewerName resource string
        /// </summary>
        public const string USERCONTROL_MAILIMPORTANCE_GRIDCOLDISPNAME_REVIEWER_NAME = "USERCONTROL_MAILIMPORTANCE_GRIDCOLDISPNAME_REVIEWER_NAME";

        /// <summary>
        /// Votes resource string
        /// </summary>
        public const string USERCONTROL_MAILIMPORTANCE_GRIDCOLDISPNAME_VOTES = "USERCONTROL_MAILIMPORTANCE_GRIDCOLDISPNAME_VOTES";

        #endregion
        #endregion User Control Constants
        #region Contact TabPages

        /// <summary>
        /// Contact tab page keys. Unlike most TABPAGE_M_ constants above, each value equals its
        /// name.
        /// </summary>
        public const string TABPAGE_NORMALCONTACTVIEW1 = "TABPAGE_NORMALCONTACTVIEW1";
        public const string TABPAGE_M_CONTACTPROPERTYVIEW = "TABPAGE_M_CONTACTPROPERTYVIEW";
        public const string TABPAGE_M_OBJATTACHMENTVIEW = "TABPAGE_M_OBJATTACHMENTVIEW";
        #endregion
        /// <summary>
        /// A static field rather than a const, so its value is set at run time by the static
        /// constructor, and any code can reassign it. GetField still finds it because it is public,
        /// and CalendarGridColDispNames.PREVIEW_NOT_SUPPORTED reads it on each call.
        /// </summary>
        public static string PREVIEW_NOT_SUPPORTED;

        /// <summary>
        /// Runs once, before the first access to SelectedLanguage or PREVIEW_NOT_SUPPORTED or the
        /// first instance creation. Reading a const does not run it, because const values are
        /// compiled into the caller.
        /// </summary>
        static ResourceMapper()
        {
            // Writes the field directly, which has the same effect as assigning SelectedLanguage.
            str_SelectedLanguage = "en-US";

            // For Preview for not support files
            PREVIEW_NOT_SUPPORTED = "PREVIEW_NOT_SUPPORTED";
        }

        /// <summary>
        /// tryGetFieldValue creates an instance of this class to pass to FieldInfo.GetValue. For
        /// the const and static fields declared here, reflection ignores that instance.
        /// </summary>
        public ResourceMapper() { }
    }
}

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// ResourceFetcher to get the appropriate resource as per the class and property name
    /// </summary>
    public class ResourceFetcher
    {
        /// <summary>
        /// Set to "ResourceFetcher" by the instance constructor; the static members never read it.
        /// </summary>
        string CLASS_NAME;
        /// <summary>
        /// Created once by the static constructor, and every lookup in this class goes through it.
        /// Because it is public and writable, any code that assigns it changes where all later
        /// strings come from.
        /// </summary>
        public static SYSLocalLibrary.ClassResourceManager LocalManager;

        #region Get Resource Specific

        /// <summary>
        /// Get the String Value for the specified Key
        /// </summary>
        /// <param name="p_name">name of the key</param>
        /// <returns></returns>
        public static string GetString(string p_name)
        {
            // No fallback is applied here. Whatever LocalManager returns for the key in the
            // current SelectedLanguage reaches the caller unchanged, and every property in the
            // nested classes below takes this path.
            string strLocalizedValue = string.Empty;

            strLocalizedValue = LocalManager.GetString(p_name, ResourceMapper.SelectedLanguage);

            return strLocalizedValue;
        }

        /// <summary>
        /// Get the String Value for the specified Key
        /// </summary>
        /// <param name="p_name">name of the key</param>
        /// <returns></returns>
        public static string GetStringValue(string p_name)
        {
            // First attempt: p_name is treated as the name of a public ResourceMapper field, and
            // the field's value is used as the key. For example, "TABPAGE_M_HEXVIEW" becomes the
            // key "TABPAGE_HEXVIEW". When p_name names no field, tryGetFieldValue yields an empty
            // key.
            string strLocalizedValue = LocalManager.GetString(tryGetFieldValue(p_name), ResourceMapper.SelectedLanguage);

            // If Local value is not found then get the value using P_name
            if (string.IsNullOrEmpty(strLocalizedValue))
            {
                // Covers callers that pass a resource key directly instead of a ResourceMapper
                // field name, such as "JOURNAL_LABEL", which is not a field there and so produced
                // nothing in the first attempt.
                strLocalizedValue = LocalManager.GetString(p_name, ResourceMapper.SelectedLanguage);
            }

            // If the localized value is not found then return back the p_name
            if (string.IsNullOrEmpty(strLocalizedValue))
                return p_name;
            else
                return strLocalizedValue;
        }

        /// <summary>
        /// Gets the field from the Resource Mapper by using the field name
        /// </summary>
        /// <param name="p_fieldName">Class name of the resource string</param>
        /// <returns>returns a string value </returns>
        protected static string tryGetFieldValue(string p_fieldName)
        {
            ResourceMapper objResourceMapper = null;
            // Starts empty and stays empty when no field matches or an exception is caught, which
            // tells GetStringValue to fall back to p_name.
            string strValue = string.Empty;
            try
            {
                // FieldInfo.GetValue takes an object argument, so an instance is created for it.
                // Creating the instance also runs the static constructor, so PREVIEW_NOT_SUPPORTED
                // already holds its key before it is read.
                objResourceMapper = new ResourceMapper();

                // With no BindingFlags, GetField searches only public instance and static fields
                // and matches the name exactly. Private str_SelectedLanguage and the
                // SelectedLanguage property are therefore never found, and a null name makes this
                // call throw.
                FieldInfo fiFieldInfo = objResourceMapper.GetType().GetField(p_fieldName);

                // A null FieldInfo means p_name is not a public field of ResourceMapper, as with
                // "JOURNAL_LABEL"; in that case strValue stays empty.
                if (null != fiFieldInfo && string.Equals(p_fieldName, fiFieldInfo.Name, StringComparison.OrdinalIgnoreCase))
                {
                    // For a const, GetValue returns its literal value. Convert.ToString turns a
                    // null field value into an empty string, so an unset static field also ends in
                    // the fallback path.
                    strValue = Convert.ToString(fiFieldInfo.GetValue(objResourceMapper));
                }
            }
            catch (Exception exp)
            {
                // An exception, such as the ArgumentNullException GetField throws for a null name,
                // is passed to MainUserControl.LogError with "ResourceFetcher" and the method
                // name. The method then still returns the empty strValue instead of throwing.
                MainUserControl.LogError(MethodInfo.GetCurrentMethod().DeclaringType.Name, "tryGetFieldValue", exp);
            }
            finally
            {
                objResourceMapper = null;
            }

            // Returns either the field's value or an empty string. It never returns null, because
            // strValue starts empty and Convert.ToString yields an empty string for a null value.
            return strValue;
        }

        /// <summary>
        /// Runs before the first use of any static member, which includes every nested property
        /// here, since each one calls GetString. If building LocalManager throws, the type cannot
        /// be initialized, and every later access to ResourceFetcher throws
        /// TypeInitializationException.
        /// </summary>
        static ResourceFetcher()
        {
            // The base name is the namespace written twice:
            // "GalneVan.Widgets.SysMessagingPreviewList.GalneVan.Widgets.SysMessagingPreviewList". It is looked up in the assembly
            // that contains ResourceFetcher. Moving this class to another namespace or assembly
            // changes where every string is read from.
            LocalManager = new SYSLocalLibrary.ClassResourceManager(
                typeof(ResourceFetcher).Namespace + "." + typeof(ResourceFetcher).Namespace,
                typeof(ResourceFetcher).Assembly);
        }

        /// <summary>
        /// Only sets CLASS_NAME. All lookups are static, so none of them needs an instance.
        /// </summary>
        public ResourceFetcher()
        {
            CLASS_NAME = "ResourceFetcher";
        }
        #endregion Get Resource Specific

        #region Util_MSgs
        /// <summary>
        /// The getter looks up the key again on every read, so reading it after SelectedLanguage
        /// changes gives the new language's text.
        /// </summary>
        internal class UTIL_MSG
        {
            internal static string UTIL_MSG_PLEASE_ADD_COMMENTS
            {
                get { return GetString(ResourceMapper.UTIL_MSG_PLEASE_ADD_COMMENTS); }
            }
        }

        #endregion Util_MSgs

        #region OtherProperty

        #region Calendar
        /// <summary>
        /// Declares no members.
        /// </summary>
        internal class CalendarOtherProperty
        {
        }
        #endregion Calendar

        #region Journal
        /// <summary>
        /// The keys are string literals here rather than ResourceMapper constants, so renaming a
        /// resource entry means changing the literal in this class.
        /// </summary>
        internal class JournalOtherProperty
        {
            internal static string JOURNAL_LABEL
            {
                get { return GetString("JOURNAL_LABEL"); }
            }

            internal static string JOURNAL_HEADER_SUBJECT
            {
                get { return GetString("JOURNAL_HEADER_SUBJECT"); }
            }

            internal static string JOURNAL_HEADER_CATEGORY
            {
                get { return GetString("JOURNAL_HEADER_CATEGORY"); }
            }

            internal static string JOURNAL_HEADER_ENTRY
            {
                get { return GetString("JOURNAL_HEADER_ENTRY"); }
            }

            internal static string JOURNAL_HEADER_START
            {
                get { return GetString("JOURNAL_HEADER_START"); }
            }

            internal static string JOURNAL_HEADER_CONTACT
            {
                get { return GetString("JOURNAL_HEADER_CONTACT"); }
            }

            internal static string JOURNAL_HEADER_ATTACH
            {
                get { return GetString("JOURNAL_HEADER_ATTACH"); }
            }

            internal static string JOURNAL_HEADER_COMPANY
            {
                get { return GetString("JOURNAL_HEADER_COMPANY"); }
            }

            internal static string JOURNAL_HEADER_DURATION
            {
                get { return GetString("JOURNAL_HEADER_DURATION"); }
            }
        }
        #endregion Journal

        #region Task
        /// <summary>
        /// Each getter passes a literal "TASK_HEADER_*" key to GetString. No field of
        /// ResourceMapper is involved, and there is no fallback to the key text.
        /// </summary>
        internal class TaskOtherProperty
        {
            internal static string TASK_HEADER_SUBJECT
            {
                get { return GetString("TASK_HEADER_SUBJECT"); }
            }

            internal static string TASK_HEADER_START_DATE
            {
                get { return GetString("TASK_HEADER_START_DATE"); }
            }

            internal static string TASK_HEADER_STATUS
            {
                get { return GetString("TASK_HEADER_STATUS"); }
            }

            internal static string TASK_HEADER_DUE_DATE
            {
                get { return GetString("TASK_HEADER_DUE_DATE"); }
            }

            internal static string TASK_HEADER_PRIORITY
            {
                get { return GetString("TASK_HEADER_PRIORITY"); }
            }

            internal static string TASK_HEADER_PERCENT_COMPLETE
            {
                get { return GetString("TASK_HEADER_PERCENT_COMPLETE"); }
            }

            internal static string TASK_HEADER_REMINDER
            {
                get { return GetString("TASK_HEADER_REMINDER"); }
            }

            internal static string TASK_HEADER_OWNER
            {
                get { return GetString("TASK_HEADER_OWNER"); }
            }

            internal static string TASK_HEADER_RECURRENCE
            {
                get { return GetString("TASK_HEADER_RECURRENCE"); }
            }

            internal static string TASK_HEADER_ATTACHMENTS
            {
                get { return GetString("TASK_HEADER_ATTACHMENTS"); }
            }
        }
        #endregion Task

        #region Contact
        internal class ContactOtherProperty
        {
            /// <summary>
            /// The property name differs from its key: it reads "CONTACT_HEADER_LABEL_CONTACTS",
            /// not "CONTACT_LABEL".
            /// </summary>
            internal static string CONTACT_LABEL
            {
                get { return GetString("CONTACT_HEADER_LABEL_CONTACTS"); }
            }

            internal static string CONTACT_SWITCHBTN_TOOLTIP
            {
                get { return GetString("CONTACT_SWITCHBTN_TOOLTIP"); }
            }

            internal static string CONTACT_VIEWS
            {
                get { return GetString("CONTACT_VIEWS"); }
            }

            internal static string CONTACT_BUSINESS_VIEW
            {
                get { return GetString("CONTACT_BUSINESS_VIEW"); }
            }

            internal static string CONTACT_LIST_VIEW
            {
                get { return GetString("CONTACT_LIST_VIEW"); }
            }
        }
        #endregion Contact


        #endregion OtherProperty

        #region Resources For PreviewSettings
        /// <summary>
        /// Each getter reads its key through a ResourceMapper constant. Because const values are
        /// compiled into this assembly, changing a constant there means rebuilding this code as
        /// well.
        /// </summary>
        internal class EmailHopGridColDispNames
        {
            /// <summary>
            /// FROM
            /// </summary>
            internal static string FROM
            {
                // For example, this passes "USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_FROM" with the
                // current SelectedLanguage to LocalManager.
                get { return GetString(ResourceMapper.USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_FROM); }
            }

            /// <summary>
            /// Hop Image
            /// </summary>
            internal static string HOPIMAGE
            {
                get { return GetString(ResourceMapper.USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_HOPIMAGE); }
            }

            /// <summary>
            /// Image
            /// </summary>
            internal static string IMAGEARROW
            {
                get { return GetString(ResourceMapper.USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_IMAGEARROW); }
            }

            /// <summary>
            /// Server
            /// </summary>
            internal static string SERVER2
            {
                get { return GetString(ResourceMapper.USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_SERVER2); }
            }

            /// <summary>
            /// Time
            /// </summary>
            internal static string TIME
            {
                get { return GetString(ResourceMapper.USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_TIME); }
            }

            /// <summary>
            /// To
            /// </summary>
            internal static string TO
            {
                get { return GetString(ResourceMapper.USERCONTROL_EMAILHOP_GRIDCOLDISPNAME_TO); }
            }
        }

        /// <summary>
        /// Mail Importance Grid Column names
        /// </summary>
        internal class MailImportanceGridColDispNames
        {
            /// <summary>
            /// REVIEWER_NAME
            /// </summary>
            internal static string REVIEWER_NAME
            {
                // Reads the key defined by the matching ResourceMapper constant.
                get { return GetString(ResourceMapper.USERCONTROL_MAILIMPORTANCE_GRIDCOLDISPNAME_REVIEWER_NAME); }
            }

            /// <summary>
            /// Votes
            /// </summary>
            internal static string VOTES
            {
                get { return GetString(ResourceMapper.USERCONTROL_MAILIMPORTANCE_GRIDCOLDISPNAME_VOTES); }
            }
        }
        /// <summary>
        /// Base Grid Columns
        /// </summary>
        internal class AttachmentsGridColDispNames
        {
            /// <summary>
            /// CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_NAME
            /// </summary>
            internal static string ATTACHMENT_NAME
            {
                // The property names here are shorter than the constants they read; for example,
                // ATTACHMENT_NAME reads CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_NAME.
                get { return GetString(ResourceMapper.CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_NAME); }
            }

            /// <summary>
            /// CS_ATTACHMENTGRIDCOLDISPNAME_FOLDER_PATH
            /// </summary>
            internal static string FOLDER_PATH
            {
                get { return GetString(ResourceMapper.CS_ATTACHMENTGRIDCOLDISPNAME_FOLDER_PATH); }
            }

            /// <summary>
            /// CS_ATTACHMENTGRIDCOLDISPNAME_MAIL_SUBJECT
            /// </summary>
            internal static string MAIL_SUBJECT
            {
                get { return GetString(ResourceMapper.CS_ATTACHMENTGRIDCOLDISPNAME_MAIL_SUBJECT); }
            }

            /// <summary>
            /// CS_ATTACHMENTGRIDCOLDISPNAME_SOURCE_FILE_NAME
            /// </summary>
            internal static string SOURCE_FILE_NAME
            {
                get { return GetString(ResourceMapper.CS_ATTACHMENTGRIDCOLDISPNAME_SOURCE_FILE_NAME); }
            }

            /// <summary>
            /// CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_SIZE
            /// </summary>
            internal static string ATTACHMENT_SIZE
            {
                get { return GetString(ResourceMapper.CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_SIZE); }
            }

            /// <summary>
            /// CS_ATTACHMENTGRIDCOLDISPNAME_DATE_TIME
            /// </summary>
            internal static string DATE_TIME
            {
                get { return GetString(ResourceMapper.CS_ATTACHMENTGRIDCOLDISPNAME_DATE_TIME); }
            }

            /// <summary>
            /// CS_ATTACHMENTGRIDCOLDISPNAME_REVIEW_STATUS
            /// </summary>
            internal static string REVIEW_STATUS
            {
                get { return GetString(ResourceMapper.CS_ATTACHMENTGRIDCOLDISPNAME_REVIEW_STATUS); }
            }

            /// <summary>
            /// CS_ATTACHMENTGRIDCOLDISPNAME_COMMENTS
            /// </summary>
            internal static string COMMENTS
            {
                get { return GetString(ResourceMapper.CS_ATTACHMENTGRIDCOLDISPNAME_COMMENTS); }
            }

            /// <summary>
            /// CS_ATTACHMENTGRIDCOLDISPNAME_IMPORTANCE
            /// </summary>
            internal static string IMPORTANCE
            {
                get { return GetString(ResourceMapper.CS_ATTACHMENTGRIDCOLDISPNAME_IMPORTANCE); }
            }
        }

        /// <summary>
        /// Contact Grid Columns
        /// </summary>
        internal class ContactGridColDispNames
        {
            /// <summary>
            /// These keys use a mixed-case prefix, "CS_ContactGridColDispNames_". They are passed
            /// to LocalManager exactly as written.
            /// </summary>
            internal static string FULLNAME
            {
                get { return GetString("CS_ContactGridColDispNames_FULLNAME"); }
            }

            internal static string COMPANY
            {
                get { return GetString("CS_ContactGridColDispNames_COMPANY"); }
            }

            internal static string CONTACTID
            {
                get { return GetString("CS_ContactGridColDispNames_CONTACTID"); }
            }

            internal static string DESIGNATION
            {
                get { return GetString("CS_ContactGridColDispNames_DESIGNATION"); }
            }

            internal static string EMAILADDRESS1
            {
                get { return GetString("CS_ContactGridColDispNames_EMAILADDRESS1"); }
            }
            internal static string EMAILADDRESS2
            {
                get { return GetString("CS_ContactGridColDispNames_EMAILADDRESS2"); }
            }
            internal static string EMAILADDRESS3
            {
                get { return GetString("CS_ContactGridColDispNames_EMAILADDRESS3"); }
            }
            internal static string HOMEPHONE1
            {
                get { return GetString("CS_ContactGridColDispNames_HOMEPHONE1"); }
            }
            internal static string BUSINESSPHONE1
            {
               get { return GetString("CS_ContactGridColDispNames_BUSINESSPHONE1"); }

         }

            /// <summary>
            /// As with the other contact columns, this reads a literal key; no ResourceMapper
            /// constant is involved.
            /// </summary>
            internal static string MOBILEPHONE1
            {
                get { return GetString("CS_ContactGridColDispNames_MOBILEPHONE1"); }

            }
        }

        internal class JournalGridColDispNames
        {
            /// <summary>
            /// The keys follow the "JOURNAL_DGV_*" pattern. The property name does not always match
            /// its key: CONTACTNAME reads "JOURNAL_DGV_CONTACTNAMES".
            /// </summary>
            internal static string ENTRYTYPE
            {
                get { return GetString("JOURNAL_DGV_ENTRYTYPE"); }
            }
            internal static string COMPANY
            {
                get { return GetString("JOURNAL_DGV_COMPANY"); }
            }
            internal static string JOURNALID
            {
                get { return GetString("JOURNAL_DGV_JOURNALID"); }
            }

            internal static string DURATION
            {
                get { return GetString("JOURNAL_DGV_DURATION"); }
            }

            internal static string START
            {
                get { return GetString("JOURNAL_DGV_START"); }
            }

            internal static string CATEGORY
            {
                get { return GetString("JOURNAL_DGV_CATEGORY"); }
            }

            internal static string SUBJECT
            {
                get { return GetString("JOURNAL_DGV_SUBJECT"); }
            }

            internal static string CONTACTNAME
            {
                // The key ends in "CONTACTNAMES" (plural), while the property name is singular.
                get { return GetString("JOURNAL_DGV_CONTACTNAMES"); }
            }

            internal static string CHECKITEM
            {
                get { return GetString("JOURNAL_DGV_CHECKITEM"); }
            }

            internal static string ISATTACH
            {
                get { return GetString("JOURNAL_DGV_ISATTACH"); }
            }
        }

        /// <summary>
        /// Unlike the other properties here, PREVIEW_NOT_SUPPORTED takes its key from a
        /// ResourceMapper static field; the rest use "CALENDAR_DGV_*" literals.
        /// </summary>
        internal class CalendarGridColDispNames
        {
            internal static string SUBJECT
            {
                get { return GetString("CALENDAR_DGV_SUBJECT"); }
            }

            internal static string PREVIEW_NOT_SUPPORTED
            {
                // Reading ResourceMapper.PREVIEW_NOT_SUPPORTED triggers ResourceMapper's static
                // constructor, so the field holds "PREVIEW_NOT_SUPPORTED" unless other code has
                // reassigned it.
                get { return GetString(ResourceMapper.PREVIEW_NOT_SUPPORTED); }
            }

            internal static string LOCATION
            {
                get { return GetString("CALENDAR_DGV_LOCATION"); }
            }

            internal static string START
            {
                get { return GetString("CALENDAR_DGV_START"); }
            }

            internal static string END
            {
                get { return GetString("CALENDAR_DGV_END"); }
            }

            internal static string RECPATTERN
            {
                get { return GetString("CALENDAR_DGV_RECPATTERN"); }
            }

            internal static string CATEGORY
            {
                get { return GetString("CALENDAR_DGV_CATEGORY"); }
            }
        }
        #endregion
    }
}
