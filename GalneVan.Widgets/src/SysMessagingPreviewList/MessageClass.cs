/*
 * Holds process-wide static settings for the message preview widgets: the shared log4net logger,
 * file and image paths, the set of preview extensions, a tab back colour and tab visibility, and
 * string constants for column names, category XML tags, task statuses and priorities. Every field
 * is static and writable, so a change made by any code is seen by all readers in the process.
 * Paths derived from the executing assembly's folder are fixed when the type first initialises,
 * while the empty path strings and null images stay that way until other code assigns them.
 * AddSupportedExtension must run before the extension set is read, since that field starts null.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Reflection;
using log4net;
using Microsoft.Win32;
using GalneVan.Widgets.SysMessagingPreviewList.TabControls;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    class MessageClass
    {
        /// <summary>
        /// Shared logger used by MainUserControl.LogError and LogInfo; MainUserControl.AppLogObject
        /// reads and replaces this same field, and assigning null turns that logging off.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("");
        /// <summary>
        /// These strings start empty, and nothing in this class fills them.
        /// </summary>
        public static string str_AppFilePreviewPath = string.Empty;
        public static string str_AppDestinationPath = string.Empty;
        public static string str_DSOFramerDllPath = string.Empty;
        public static string str_Image_NoPreviewAvailableFilePath = string.Empty;
        public static string str_Image_HomePageFilePath = string.Empty;
        /// <summary>
        /// Null until assigned elsewhere, so readers have to allow for the null case.
        /// </summary>
        public static Bitmap bit_Image_HomePage = null;
        /// <summary>
        /// Null until AddSupportedExtension builds it; each entry uses the same upper-case dotted
        /// extension as both key and value, so only membership carries meaning.
        /// </summary>
        public static ListDictionary m_objSupportedPrevieFileExtention = null;
        /// <summary>
        /// The three-argument FromArgb form yields a fully opaque colour.
        /// </summary>
        public static Color m_tabPageBackColor = Color.FromArgb(190, 218, 255);
        internal static string ICON_XML_File_NAME = "Category.xml";
        /// <summary>
        /// Computed once during type initialisation from the executing assembly's folder; for an
        /// assembly in folder D this gives D\XML\Category.xml, the same file as
        /// Attachment.XML_File_PATH.
        /// </summary>
        internal static string m_AttachIconPathXML = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\XML\\" + ICON_XML_File_NAME;
        /// <summary>
        /// Tag and attribute name strings plus two assembly-relative paths; for folder D the XML
        /// path is D\CommonFiles\MAP\MAPDetails.xml.
        /// </summary>
        internal class MAP
        {
            internal static string TAG_NAME = "MAPDetails";
            internal static string Property = "MAP_Property";
            internal static string key = "key";
            internal static string value = "value";
            internal static string Name = "Name";
            internal static string XML_MAP_File_PATH = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\CommonFiles\\MAP\\MAPDetails.xml";
            /// <summary>
            /// Ends with a backslash so a file name can be appended directly, for example ICON_PATH
            /// + "a.png" gives D\Images\a.png.
            /// </summary>
            internal static string ICON_PATH = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Images\\";
        }

        public static string CompanyName = "PrinoVex";
        public static string ProductName = "PrinoVex MailXaminer";
        public static string ProductVersion = "v1.0";
        internal class constants
        {
            /// <summary>
            /// Column-name strings whose values differ from the field names, for example
            /// ATTACHMENT_NAME is "Name" and DATE_TIME is "Sent Time" with a space, so these exact
            /// values must be used.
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
                /// Without explicit values TextBox is 0, Checkbox 1 and Image 2, so
                /// default(ColumnType) is TextBox.
                /// </summary>
                internal enum ColumnType
                {
                    TextBox,
                    Checkbox,
                    Image
                }
            }

        }

        public static int DefaultContactCount = 40;
        public static int PageSize = 10;
        public static bool IsSatrtImage = false;
        public static bool ShowTagListInContrl = false;
        public static bool ShowMAPContrl = false;

        //TaskItem NameSpace
        internal static string TaskItemNameSpace = "TORTEZA.SysMessagingItems.TaskItem";

        //Control Preview image properties
        internal static Image PreviewImage;
        /// <summary>
        /// Like PreviewImage above, null until some code assigns it.
        /// </summary>
        internal static Image StartImage;

        /// <summary>
        /// Tag and attribute names for the category XML plus category name strings; XML_File_PATH
        /// resolves to the same file as m_AttachIconPathXML.
        /// </summary>
        internal class Attachment
        {
            internal static string TAG_NAME = "Category";
            internal static string Extension = "Extension";
            internal static string DISPLAY_NAME = "DisplayName";
            internal static string ICON = "Icon";
            internal static string Category = "Category";
            internal static string Sub_Category = "SubCategory";

            internal static string XML_File_NAME = "Category.xml";
            internal static string XML_File_PATH = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\XML\\" + XML_File_NAME;

            /// <summary>
            /// Spaces and capitals are part of each value, for example "Text Document".
            /// </summary>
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

        /// <summary>
        /// Replaces any previous set with a fresh ListDictionary before filling it, so a second
        /// call rebuilds the same 42 entries instead of throwing on duplicate keys. ListDictionary
        /// created without a comparer tests keys with their own Equals, which is case-sensitive for
        /// strings, so a lookup must upper-case the extension and keep the dot: ".pdf" misses and
        /// ".PDF" hits. Lookups scan the entries in order.
        /// </summary>
        internal static void AddSupportedExtension()
        {
            m_objSupportedPrevieFileExtention = new ListDictionary();
            // If an Add throws, the entries added before it stay in the set, the remaining ones
            // are skipped, and the error goes to the shared logger.
            try
            {
                m_objSupportedPrevieFileExtention.Add(".TXT", ".TXT");
                m_objSupportedPrevieFileExtention.Add(".TIF", ".TIF");
                m_objSupportedPrevieFileExtention.Add(".INI", ".INI");
                m_objSupportedPrevieFileExtention.Add(".XML", ".XML");
                m_objSupportedPrevieFileExtention.Add(".CONFIG", ".CONFIG");
                m_objSupportedPrevieFileExtention.Add(".AVI", ".AVI");
                m_objSupportedPrevieFileExtention.Add(".VCF", ".VCF");
                m_objSupportedPrevieFileExtention.Add(".ICS", ".ICS");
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
                m_objSupportedPrevieFileExtention.Add(".MSG", ".MSG");
                m_objSupportedPrevieFileExtention.Add(".MP3", ".MP3");
                m_objSupportedPrevieFileExtention.Add(".PDF", ".PDF");
                m_objSupportedPrevieFileExtention.Add(".PPT", ".PPT");
                m_objSupportedPrevieFileExtention.Add(".PPTX", ".PPTX");
                m_objSupportedPrevieFileExtention.Add(".DOCX", ".DOCX");
                m_objSupportedPrevieFileExtention.Add(".DOC", ".DOC");
                m_objSupportedPrevieFileExtention.Add(".XLSX", ".XLSX");
                m_objSupportedPrevieFileExtention.Add(".CSV", ".CSV");
                m_objSupportedPrevieFileExtention.Add(".XLS", ".XLS");
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MessageClass", "AddSupportedExtension", ex);
            }
        }

        /// <summary>
        /// Null until assigned; its type is declared in SysPreviewTabControl.
        /// </summary>
        internal static TabControls.SysPreviewTabControl.TabsVisibilityDetails TabsVisibility = null;

        //TaskItem Constants
        internal class Task
        {
            /// <summary>
            /// Readable status and priority texts; spaces and capitals are part of each value.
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

        /// <summary>
        /// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so this reports the bitness
        /// of the running process, not of the operating system: a 32-bit process on 64-bit Windows
        /// returns false.
        /// </summary>
        internal static bool is64BitBuild()
        {
            bool bResult = false;
            try
            {
                if (IntPtr.Size == 4)
                    bResult = false;
                else
                    bResult = true;
            }
            catch (Exception)
            {

            }
            // Stays false if the size check throws.
            return bResult;
        }

    }
}
