namespace RalneLio.Tools.OutlookComponent
{
    internal partial class Common
    {
        /// <summary>
        /// Set while the indexer's dequeue thread takes items.
        /// </summary>
        internal static bool IndexingRunning;
        /// <summary>
        /// Set while items of a folder are queued for indexing.
        /// </summary>
        internal static bool EnqueIndexItems;

        internal partial class Strings
        {
            /// <summary>
            /// Title of the progress view of the extraction of mail files.
            /// </summary>
            internal static string ExtractHeaderText
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_LABEL_EXTRACTING", AppLanguage);
                }
            }
        }

        internal partial class Message
        {
            internal static string MAILFILELISTVIEW_MSG_EXTRACT_COMPLETE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_MSG_EXTRACT_COMPLETE", Strings.AppLanguage);
                }
            }
        }

        /// <summary>
        /// Indexing settings, read from the program's appSettings by IndexerManager.
        /// </summary>
        internal class MessageClass
        {
            /// <summary>
            /// appSettings keys.
            /// </summary>
            internal class ConfigAttributes
            {
                internal const string DO_INDEXING_FOR_QUICK_SCAN = "DO_INDEXING_FOR_QUICK_SCAN";
                internal const string MAX_CSV_FILESIZE_IN_MB = "MAX_CSV_FILESIZE_IN_MB";
                internal const string CALCULATE_MD5_VALUE = "CALCULATE_MD5_VALUE";
            }

            internal static bool DoIndexing;
            /// <summary>
            /// Largest CSV file, in MB.
            /// </summary>
            internal static int FileSize;
            internal static bool CalculateMd5Value;
            /// <summary>
            /// Folder id under which the items of an advanced scan are indexed.
            /// </summary>
            internal static string FolderIdAdvanceScan = "AdvanceScan";
        }

        /// <summary>
        /// Field names and settings of the search filters (the same field names as 039's search UI).
        /// </summary>
        internal class SearchMessage
        {
            internal static string m_FiltersXMLFileName = UserInput.str_IndexingFieldsXmlFilePath;
            /// <summary>
            /// Whether contacts are searched too.
            /// </summary>
            internal static bool ShowContacts;
            internal static string ITEMTYPE = "ItemType";
            internal static string ATTACHMENT = "ATTACHMENT";
            internal static string FOLDER_ID = "m_strFolderID";
        }

        /// <summary>
        /// Folders and files of the search index storage; IndexerManager sets the paths.
        /// </summary>
        internal class SearchConstants
        {
            internal static string str_StorageFolderName = UserInput.AppDirname;
            internal static string str_AppDestinationPath = string.Empty;
            internal static string str_AppDestPathWithoutCase = string.Empty;
            internal static string str_DataBaseName = "Search.db";
            internal static string str_DataBasePath = string.Empty;
            internal static string str_LogDBName = "SearchLog.db";
            internal static string str_LogDBPath = string.Empty;
            internal static string str_RootIndexPath = string.Empty;
            internal static int i_CurrentCaseID;
        }
    }
}
