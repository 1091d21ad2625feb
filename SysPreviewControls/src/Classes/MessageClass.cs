/*
 * Holds shared settings for the preview controls: string keys for attachment columns, attachment
 * category and task labels, XML file paths beside the running assembly, display values, and the
 * set of file extensions that can be previewed. Everything is static, so all callers see the same
 * values. The fields are not const or readonly, so a reassignment anywhere changes them for every
 * user. The extension lookup stays null until AddSupportedExtension runs, so that call must come
 * before any read of it. Path fields are computed once, when their class is first touched.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using System.IO;
using Logger;

namespace SysPreviewControls.Classes
{
    class MessageClass
    {
        // constants ------------------------------

        internal class constants
        {
            /// <summary>
            /// Each value is a string key read at run time because these are static fields rather
            /// than const, so editing a value here reaches callers without recompiling them.
            /// </summary>
            internal class AttachmentsDTCols
            {
                internal static string SOURCE_FILE_NAME = "SourceFileName";
                internal static string SELECT_ALL = "SelectAll";
                internal static string SELECT = "Select";
                internal static string ATTACHMENT_NAME = "Name";
                internal static string FOLDER_PATH = "FolderPath";
                internal static string DATE_TIME = "Sent Time";
                internal static string ATTACHMENT_ID_CLASS_OBJECT = "AttachmentIDClassObject";
                internal static string EXTENSION = "Extension";
                internal static string MAIL_SUBJECT = "AttachSubject";
                internal static string COMPLETE_MAIl_ID = "AttachCompleteMailID";
                internal static string ATTACHMENT_ICON = "AttachmentIcon";
                internal static string Mail_ID_CLASS_OBJECT = "MailIDClassObject";
                internal static string REVIEW_STATUS = "AttachReviewStatus";
                internal static string COMMENTS = "AttachComments";
                internal static string IMPORTANCE = "AttachIsImportant";
                internal static string ATTACHMENT_SIZE = "Size";
                internal static string EMBEDED_ATTACHMENT = "EmbededAttachment";

                /// <summary>
                /// Declaration order fixes the underlying values: TextBox is 0, Checkbox 1 and
                /// Image 2, so reordering changes any integer stored or compared for these members.
                /// </summary>
                internal enum ColumnType
                {
                    TextBox,
                    Checkbox,
                    Image
                }
            }
        }

        internal class Attachment
        {
            internal static string TAG_NAME = "Attachment";
            internal static string Extension = "Extension";
            internal static string Category = "Category";
            internal static string XML_File_NAME = "Attachment.xml";
            /// <summary>
            /// Static initializers run in textual order, so XML_File_NAME is already set when this
            /// path is built from the assembly's directory, an XML subfolder and that name. If this
            /// line moved above XML_File_NAME, the name would still be null and the path would end
            /// at the folder. Reassigning XML_File_NAME later does not change this path. The
            /// backslash separator makes it a Windows-style path.
            /// </summary>
            internal static string XML_File_PATH = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\XML\" + XML_File_NAME;
            internal static string CATEGORY_WORD = "Word";
            internal static string CATEGORY_EXCEL = "Excel";
            internal static string CATEGORY_POWERPOINT = "PowerPoint";
            internal static string CATEGORY_ACCESS = "Access";
            internal static string CATEGORY_IMAGES = "Images";
            internal static string CATEGORY_COMPRESSED = "Compressed";
            internal static string CATEGORY_PDF = "PDF";
            internal static string CATEGORY_XML = "XML";
            internal static string CATEGORY_TEXT_DOCUMENT = "Text Document";
            internal static string CATEGORY_EMAILS = "Emails";
            internal static string CATEGORY_EXECUTABLE = "Executable";
        }

        internal class Task
        {
            /// <summary>
            /// Plain string values; default string equality against them is ordinal and
            /// case-sensitive, so "not started" would not match TASK_STATUS_NOT_STARTED.
            /// </summary>
            internal static string TASK_STATUS_NOT_STARTED = "Not Started"; 
            internal static string TASK_STATUS_IN_PROGRESS = "In Progress"; 
            internal static string TASK_STATUS_COMPLETED = "Completed"; 
            internal static string TASK_STATUS_WAITING = "Waiting for someone else"; 
            internal static string TASK_STATUS_DEFERRED = "Deferred"; 
                                                                                
            internal static string TASK_PRIORITY_HIGH = "High"; 
            internal static string TASK_PRIORITY_NORMAL = "Normal"; 
            internal static string TASK_PRIORITY_LOW = "Low"; 
 
        } 
        //---------------------------------------------

        internal static Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("");
        /// <summary>
        /// These paths start empty and nothing in this class assigns them, so they hold a usable
        /// value only after other code sets them.
        /// </summary>
        public static string str_AppFilePreviewPath = string.Empty;
        public static string str_AppDestinationPath = string.Empty;
        public static string str_DSOFramerDllPath = string.Empty;
        public static string str_Image_NoPreviewAvailableFilePath = string.Empty;
        /// <summary>
        /// Null until AddSupportedExtension fills it; each key and its value are the same
        /// uppercase, dot-prefixed extension.
        /// </summary>
        public static ListDictionary m_objSupportedPrevieFileExtention = null;

        public static Color m_tabPageBackColor = Color.FromArgb(190, 218, 255);


        internal static string ICON_XML_File_NAME = "AttachmentCategoryIconMapping.xml";
        /// <summary>
        /// Built like XML_File_PATH; ICON_XML_File_NAME is declared first, so it is initialized
        /// before this concatenation runs.
        /// </summary>
        internal static string m_AttachIconPathXML = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\XML\" + ICON_XML_File_NAME;

        public static string CompanyName = "PrinoVex";
        public static string ProductName = "PrinoVex MailXaminer";
        public static string ProductVersion = "v1.0";

        public static int DefaultContactCount = 40;     //# Used to define maximum Contact count to be shown in one page.
        public static int PageSize = 10;                //# Used to define page size.

        /// <summary>
        /// Creates a fresh ListDictionary on every call, so calling again resets the lookup instead
        /// of failing on keys that already exist. The default ListDictionary comparison is
        /// case-sensitive, so to find "report.pdf" a caller must turn its extension into ".PDF"
        /// first. Lookups walk the entries linearly in insertion order.
        /// </summary>
        internal static void AddSupportedExtension()
        {
            m_objSupportedPrevieFileExtention = new ListDictionary();
            // Add throws on a duplicate key, and the empty catch then ends the filling quietly.
            // The entries added so far stay in the lookup and those after the failing line are
            // absent.
            try
            {
                m_objSupportedPrevieFileExtention.Add(".TXT", ".TXT");
                m_objSupportedPrevieFileExtention.Add(".INI", ".INI");
                m_objSupportedPrevieFileExtention.Add(".XML", ".XML");
                m_objSupportedPrevieFileExtention.Add(".CONFIG", ".CONFIG");
                m_objSupportedPrevieFileExtention.Add(".LOG", ".LOG");
                m_objSupportedPrevieFileExtention.Add(".RTF", ".RTF");
                m_objSupportedPrevieFileExtention.Add(".H", ".H");
                m_objSupportedPrevieFileExtention.Add(".C", ".C");
                m_objSupportedPrevieFileExtention.Add(".PHP", ".PHP");
                m_objSupportedPrevieFileExtention.Add(".CPP", ".CPP");
                m_objSupportedPrevieFileExtention.Add(".JSP", ".JSP");
                m_objSupportedPrevieFileExtention.Add(".ASPX", ".ASPX");
                m_objSupportedPrevieFileExtention.Add(".ASP", ".ASP");
                m_objSupportedPrevieFileExtention.Add(".CS", ".CS");
                m_objSupportedPrevieFileExtention.Add(".VB", ".VB");
                m_objSupportedPrevieFileExtention.Add(".IDL", ".IDL");
                m_objSupportedPrevieFileExtention.Add(".JAVA", ".JAVA");
                m_objSupportedPrevieFileExtention.Add(".PDF", ".PDF");
                m_objSupportedPrevieFileExtention.Add(".CSS", ".CSS");
                m_objSupportedPrevieFileExtention.Add(".HTML", ".HTML");
                m_objSupportedPrevieFileExtention.Add(".HTM", ".HTM");
                m_objSupportedPrevieFileExtention.Add(".HTA", ".HTA");
                m_objSupportedPrevieFileExtention.Add(".JS", ".JS");
                m_objSupportedPrevieFileExtention.Add(".PNG", ".PNG");
                m_objSupportedPrevieFileExtention.Add(".ICO", ".ICO");
                m_objSupportedPrevieFileExtention.Add(".INF", ".INF");
                m_objSupportedPrevieFileExtention.Add(".GIF", ".GIF");
                m_objSupportedPrevieFileExtention.Add(".JPG", ".JPG");
                m_objSupportedPrevieFileExtention.Add(".BMP", ".BMP");
                m_objSupportedPrevieFileExtention.Add(".JPEG", ".JPEG");
                m_objSupportedPrevieFileExtention.Add(".EML", ".EML");
                m_objSupportedPrevieFileExtention.Add(".PPT", ".PPT");   //#Powerpoint
                m_objSupportedPrevieFileExtention.Add(".PPTX", ".PPTX"); //#Powerpoint
                m_objSupportedPrevieFileExtention.Add(".DOCX", ".DOCX"); //#Word
                m_objSupportedPrevieFileExtention.Add(".DOC", ".DOC");   //#Word
                m_objSupportedPrevieFileExtention.Add(".XLSX", ".XLSX"); //#Excel
                m_objSupportedPrevieFileExtention.Add(".CSV", ".CSV");   //#Excel
                m_objSupportedPrevieFileExtention.Add(".XLS", ".XLS");   //#Excel
            }
            catch (Exception)
            {
            }
        }

        //Task,CALENDAR,NOTE name spaces
        internal static string TaskItemNameSpace = "TORTEZA.SysMessagingItems.TaskItem";
        /// <summary>
        /// Like TaskItemNameSpace above, these are fully qualified type names kept as plain
        /// strings, so the compiler does not check them against any type.
        /// </summary>
        internal static string CalendarItemNameSpace = "TORTEZA.SysMessagingItems.AppointmentItem";
        internal static string NoteItemNameSpace = "TORTEZA.SysMessagingItems.NoteItem";
    }

    /// <summary>
    /// Public, unlike the classes above, so it is usable outside this assembly. Values run from 0
    /// for SUBJECT to 6 for FOLDER_PATH in declaration order, so inserting a member shifts every
    /// later value.
    /// </summary>
    public enum CalendarAttributeName
    {
        SUBJECT,
        START,
        END,
        LOCATION,
        BODY,
        RECURRENCE,
        FOLDER_PATH
    }
}
