using log4net;

namespace DocxWriter
{
    /// <summary>
    /// Process-wide settings read by the DOCX export code; every member is a mutable static field.
    /// </summary>
    internal static class MessageClass
    {
        internal static ILog ObjLogger;
        internal static string IssueFileFolderName;
        internal static string IssueFilePath;
        internal static string FileExtension;
        internal static string ErrMsg_FoderObject_Is_Null;
        internal static string ErrMsg_FolderPath_Is_Null;
        internal static string ErrMsg_FolderCreation_Failed;

        static MessageClass()
        {
            ObjLogger = LogManager.GetLogger("");
            IssueFileFolderName = "CDTPL";
            IssueFilePath = null;
            // Includes the leading dot, so it can be appended directly to a base file name.
            FileExtension = ".docx";
            ErrMsg_FoderObject_Is_Null = "Folder object is null.";
            ErrMsg_FolderPath_Is_Null = "Folder path is null.";
            ErrMsg_FolderCreation_Failed = "Error while creating folder";
        }
    }
}
