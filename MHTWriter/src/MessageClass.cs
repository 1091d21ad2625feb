/*
 * Holds the MHT writer's shared settings as internal static fields: a log4net logger, folder and
 * file names, XML file and attribute names, reference markers and the text of error messages. A
 * static constructor assigns each field before any member is first read, so callers need no setup
 * call. The fields are writable rather than readonly, so any code in the assembly can replace a
 * value, and every later reader sees the change.
 */
using log4net;

namespace MHTWriter
{
    /// <summary>
    /// Static and internal, so there is one shared copy per application domain, visible only inside
    /// this assembly.
    /// </summary>
    internal static class MessageClass
    {
        /// <summary>
        /// One logger instance, created in the static constructor and shared by every caller.
        /// </summary>
        internal static ILog ObjLogger;
        internal static string TempEmlFolderName;
        /// <summary>
        /// Five XML file names, one per item type: calendar, contact, task, journal and sticky
        /// note.
        /// </summary>
        internal static string CalendarPropertiesXmlFileName;
        internal static string ContactPropertiesXmlFileName;
        internal static string TaskPropertiesXmlFileName;
        internal static string JournalPropertiesXmlFileName;
        internal static string StickyNotePropertiesXmlFileName;
        /// <summary>
        /// Attribute names are kept as strings in one place, so changing one here changes the name
        /// every use of these fields looks for.
        /// </summary>
        internal static string Attribute_Name;
        internal static string Attribute_DisplayName;
        internal static string Attribute_ShowInPDF;
        internal static string IssueFileFolderName;
        /// <summary>
        /// Unlike the other fields, this starts as null, so any reader must allow for null until
        /// some code assigns a path.
        /// </summary>
        internal static string IssueFilePath;

        /// <summary>
        /// The extension includes its leading dot, so it can be appended directly; for example, a
        /// base name of report becomes report.mht.
        /// </summary>
        internal static string FileExtension;
        internal static string NoName;
        /// <summary>
        /// cid: is the URL scheme HTML uses to point at a MIME part by its Content-ID, and this
        /// value keeps the trailing colon; the next field is a different marker that ends in a
        /// dash.
        /// </summary>
        internal static string CID;
        internal static string ChilkatCID;
        internal static string ValueNotSet;
        /// <summary>
        /// Error message texts: most end with a period, but a few do not, so code that appends text
        /// after them should not assume one.
        /// </summary>
        internal static string ErrMsg_HtmlFormat_Is_Null;
        internal static string ErrMsg_DestinationFolderPath_Is_Null;
        internal static string ErrMsg_DestFileName_Is_Null;
        internal static string ErrMsg_AppointmentObj_Is_Null;
        internal static string ErrMsg_TempStoragePath_Is_Null;
        internal static string ErrMsg_ContactItemObj_Is_Null;
        internal static string ErrMsg_GenericMsgClassObj_Is_Null;
        internal static string ErrMsg_UnableToSaveHtmlFormat_To_File;
        internal static string ErrMsg_UnableToCreateEmlFolder;
        internal static string ErrMsg_UnableToCreateEmlFile;
        internal static string ErrMsg_UnableToExportFile;
        internal static string ErrMsg_SourceFileDoesNotExists;
        internal static string ErrMsg_CalendarToPDFObject_Is_Null;
        internal static string ErrMsg_ContactToPDFObject_Is_Null;
        internal static string ErrMsg_TaskToPDFObject_Is_Null;
        internal static string ErrMSG_JournalToPDFObject_Is_Null;
        internal static string ErrMSG_StickyNoteToPDFObject_Is_Null;
        internal static string ErrMsg_UnableToFindXMLFile;
        internal static string ErrMsg_FilePath_Is_Long;
        internal static string ErrMsg_MailToPDFObject_Is_Null;
        internal static string ErrMsg_FolderObject_Is_Null;
        internal static string ErrMsg_FolderPath_Is_Null;
        internal static string ErrMsg_FolderCreation_Failed;

        /// <summary>
        /// Runs once, before the first access to any member; if it threw, every later access to the
        /// type would raise TypeInitializationException for the rest of the application domain.
        /// </summary>
        static MessageClass()
        {
            ObjLogger = LogManager.GetLogger("");
            TempEmlFolderName = "PrinoVexEmlFiles";
            CalendarPropertiesXmlFileName = "CalendarProperties.xml";
            ContactPropertiesXmlFileName = "ContactProperties.xml";
            TaskPropertiesXmlFileName = "TaskProperties.xml";
            JournalPropertiesXmlFileName = "JournalProperties.xml";
            StickyNotePropertiesXmlFileName = "StickyNoteProperties.xml";
            Attribute_Name = "Name";
            Attribute_DisplayName = "DisplayName";
            Attribute_ShowInPDF = "ShowInPDF";
            IssueFileFolderName = "CDTPL";
            // Assigned explicitly, although null is already the default value of a static string
            // field.
            IssueFilePath = null;
            FileExtension = ".mht";
            NoName = "NoName.eml";
            CID = "cid:";
            ChilkatCID = "CID-";
            ValueNotSet = "NA";
            ErrMsg_HtmlFormat_Is_Null = "Html format is null.";
            ErrMsg_DestinationFolderPath_Is_Null = "DestinationFolderPath is null.";
            ErrMsg_DestFileName_Is_Null = "DestinationFileName is null.";
            ErrMsg_AppointmentObj_Is_Null = "AppointmentItem object is null.";
            ErrMsg_TempStoragePath_Is_Null = "Temp storage path is null.";
            ErrMsg_ContactItemObj_Is_Null = "ContactItem object is null.";
            ErrMsg_GenericMsgClassObj_Is_Null = "Generic msg class object is null.";
            ErrMsg_UnableToSaveHtmlFormat_To_File = "Unable to save html format to file";
            ErrMsg_UnableToCreateEmlFolder = "Unable to create eml folder.";
            ErrMsg_UnableToCreateEmlFile = "Unable to create eml file.";
            ErrMsg_UnableToExportFile = "Unable to export file";
            ErrMsg_SourceFileDoesNotExists = "Source file does not exists";
            ErrMsg_CalendarToPDFObject_Is_Null = "Calendar to odf object is null.";
            ErrMsg_ContactToPDFObject_Is_Null = "Contact to pdf object is null.";
            ErrMsg_TaskToPDFObject_Is_Null = "Task to pdf object is null.";
            ErrMSG_JournalToPDFObject_Is_Null = "Journal to pdf object is null.";
            ErrMSG_StickyNoteToPDFObject_Is_Null = "Sticky note to pdf object is null.";
            ErrMsg_UnableToFindXMLFile = "Unable to find xml file";
            ErrMsg_FilePath_Is_Long = "FilePath is long. ShortFolderPath not specified.";
            ErrMsg_MailToPDFObject_Is_Null = "Mail to pdf object is null";
            ErrMsg_FolderObject_Is_Null = "Folder object is null.";
            ErrMsg_FolderPath_Is_Null = "Folder path is null.";
            ErrMsg_FolderCreation_Failed = "Error while creating folder";
        }
    }
}
