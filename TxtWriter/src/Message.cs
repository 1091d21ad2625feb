/*
 * Shared settings for the text writers: one log4net logger, the extensions passed to body
 * conversion, the short-folder subfolder name and error message keys.
 */
namespace TxtWriter
{
    using log4net;
    using TORTEZA.MessagingHelper;

    static class Message 
    {
        internal static ILog m_objLogger = LogManager.GetLogger("Message");

        internal static string FileExtension = ".txt";
        internal static string HtmlFileExtension = ".html";
        internal static string RtfFileExtension = ".rtf";
        /// <summary>
        /// Subfolder created under ShortFolderPath to hold files whose path exceeds 242 characters.
        /// </summary>
        internal static string IssueFileFolderName = "BRASATRO";

        internal static string Folder_Object_Is_Null = "Folder_Object_Is_Null";
        internal static string ErrMsg_FolderPath_Is_Null = "ErrMsg_FolderPath_Is_Null";
        internal static string ErrMsg_FolderCreation_Failed = "ErrMsg_FolderCreation_Failed";
    }
}
