/*
 * Shared values for the export dialogs: a flag for saved Exchange or Office 365 settings, the path
 * of the Exchange versions XML, fixed strings used to build names, log entries and resource keys,
 * and localized messages. The constants are fixed text. The Message properties look up their text
 * by key in Strings.AppLanguage at each read.
 */
namespace RalneLio.Tools.OutlookComponent
{
    internal partial class Common
    {
        /// <summary>
        /// Set when the Exchange or Office 365 settings dialog has saved its settings.
        /// </summary>
        internal static bool m_bIsSettingsSave = false;

        /// <summary>
        /// Files the export settings dialogs read.
        /// </summary>
        internal partial class Writer
        {
            /// <summary>
            /// Built once, when the Writer type is first used, from UserInput.DynamicDllPath; a
            /// later change to that path is not reflected here. For example, "C:\App" gives
            /// "C:\App\XML\ExchangeVersions.xml".
            /// </summary>
            internal static string EXCHANGE_VERSIONS_XML_FILE_NAME = UserInput.DynamicDllPath + "\\XML\\ExchangeVersions.xml";
        }

        internal partial class Strings
        {
            /// <summary>
            /// Separators for assembling names and CSV text; for example, Dot followed by csv gives
            /// ".csv", the extension that closes the scan report name.
            /// </summary>
            internal const string Underscore = "_";
            internal const string Dot = ".";
            internal const string Comma = ",";
            internal const string space = " ";
            /// <summary>
            /// Holds the extension without its dot, so callers must add Dot themselves.
            /// </summary>
            internal const string csv = "csv";
            /// <summary>
            /// Name stem of the saved scan report, followed by a time stamp and ".csv".
            /// </summary>
            internal const string ScanReportFileName = "PrinoVex_ScanReport_";
            // Class and method names for the log.
            internal const string ExportReportPresenter = "ExportReportPresenter";
            internal const string Init = "Init";
            internal const string InitialiseControlLabelsFromResource = "InitialiseControlLabelsFromResource";
            internal const string SetControlTextFromResource = "SetControlTextFromResource";
            /// <summary>
            /// Each log name matches the method name it labels, so a log entry points to the method
            /// that failed.
            /// </summary>
            internal const string buttonSaveExport_Click = "buttonSaveExport_Click";
            // Resource keys of the export report.
            internal const string EXPORTREPORT_BUTTON_BACK = "EXPORTREPORT_BUTTON_BACK";
            internal const string EXPORTREPORT_BUTTON_CANCEL = "EXPORTREPORT_BUTTON_CANCEL";
            internal const string EXPORTREPORT_BUTTON_SAVE = "EXPORTREPORT_BUTTON_SAVE";
            internal const string EXPORTREPORT_EXCHANGE_HEADERTEXT = "EXPORTREPORT_EXCHANGE_HEADERTEXT";
            internal const string EXPORTREPORT_LABEL_HEADER = "EXPORTREPORT_LABEL_HEADER";
            internal const string EXPORTREPORT_OTHERS_HEADERTEXT = "EXPORTREPORT_OTHERS_HEADERTEXT";
            internal const string EXPORTREPORT_PST_HEADERTEXT = "EXPORTREPORT_PST_HEADERTEXT";
            internal const string EXPORTREPORT_SOURCE_HEADERTEXT = "EXPORTREPORT_SOURCE_HEADERTEXT";
            /// <summary>
            /// The source header has three variants: changed file, folder view and original file,
            /// each with its own key.
            /// </summary>
            internal const string EXPORTREPORT_SOURCE_HEADERTEXT_CHANGEDFILE = "EXPORTREPORT_SOURCE_HEADERTEXT_CHANGEDFILE";
            internal const string EXPORTREPORT_SOURCE_HEADERTEXT_FOLDERVIEW = "EXPORTREPORT_SOURCE_HEADERTEXT_FOLDERVIEW";
            internal const string EXPORTREPORT_SOURCE_HEADERTEXT_ORIGINALFILE = "EXPORTREPORT_SOURCE_HEADERTEXT_ORIGINALFILE";
            internal const string EXPORTREPORT_SOURCE_NOTE_TEXT = "EXPORTREPORT_SOURCE_NOTE_TEXT";
            /// <summary>
            /// These two keys hold the tab texts of the changed file name report and the export
            /// report.
            /// </summary>
            internal const string EXPORTREPORT_SOURCE_TABCHANGEDFILENAMEREPORT_TEXT = "EXPORTREPORT_SOURCE_TABCHANGEDFILENAMEREPORT_TEXT";
            internal const string EXPORTREPORT_SOURCE_TABEXPORTREPORT_TEXT = "EXPORTREPORT_SOURCE_TABEXPORTREPORT_TEXT";
        }

        internal partial class Message
        {
            /// <summary>
            /// Like all properties in this class, it returns a freshly looked-up string on each
            /// read, in the current application language.
            /// </summary>
            internal static string EXCHANGE_INVALID_SETTINGS
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("EXCHANGE_INVALID_SETTINGS", Strings.AppLanguage);
                }
            }

            internal static string MAILFILELISTVIEW_MSG_LIST_EMPTY
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("MAILFILELISTVIEW_MSG_LIST_EMPTY", Strings.AppLanguage);
                }
            }

            /// <summary>
            /// Shown after the scan report CSV has been written; the text comes from the resource,
            /// not from the file name.
            /// </summary>
            internal static string SCAN_REPORT_SAVED
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SCAN_REPORT_SAVED", Strings.AppLanguage);
                }
            }

            /// <summary>
            /// A general saved-successfully text under its own key, separate from
            /// SCAN_REPORT_SAVED.
            /// </summary>
            internal static string UTL_MSG_SAVED_SUCCESSFULLY
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("UTL_MSG_SAVED_SUCCESSFULLY", Strings.AppLanguage);
                }
            }
        }
    }
}
