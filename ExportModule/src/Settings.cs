/*
 * Holds the export module's shared state as static members of one static class: localized message
 * texts, names of XML tags and attributes, product flags, the user's export choices, and defaults
 * for PDF and vCard output. Each Message field is looked up through ResourceStrManager when that
 * nested class is first used, and InitializeMessageFromResourseFile looks up the same keys again
 * with the current Strings.AppLanguage. XMLDoc builds the settings file path from the folder of
 * the running assembly. GeneralSettings starts with fixed defaults, and any code with access can
 * read or overwrite them. MailBoxReaderMap cleans a mailbox name as it stores it, and ExportAs
 * gives each export format a fixed integer.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Data;
using TORTEZA.Writer.SysWriterCommon;
using static ExportModule.Classes.Commons.ClassObjects;
using static ExportModule.Classes.Commons;

using System;
using System.Windows.Forms;
using System.Xml;
namespace ExportModule
{
    /// <summary>
    /// Every member is static or a nested type, so all callers in the process share one copy of
    /// every value held here.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Rebuilds every Message text from the resource manager using the current
        /// Strings.AppLanguage, so it should run after the language has been set or changed.
        /// Without it, the texts keep the language that was in effect when Message was first
        /// touched.
        /// </summary>
        public static void InitializeMessageFromResourseFile()
        {
            // The first write to a Message field triggers that class's static initializers, which
            // fetch every key once. The assignments that follow then replace those values with a
            // fresh lookup.
            Message.m_strPathNotExist = ResourceStrManager.GetString("MESSAGE_M_STRPATHNOTEXIST ", Strings.AppLanguage);
            Message.m_strPathNotExist = ResourceStrManager.GetString("MESSAGE_M_STRPATHNOTEXIST ", Strings.AppLanguage);
            Message.m_strErrorDestination = ResourceStrManager.GetString("MESSAGE_M_STRERRORDESTINATION", Strings.AppLanguage);
            Message.m_strErrorDestAccess = ResourceStrManager.GetString("MESSAGE_M_STRERRORDESTACCESS", Strings.AppLanguage);
            Message.m_strSettingsSaveSuccessfully = ResourceStrManager.GetString("MESSAGE_M_STRSETTINGSSAVESUCCESSFULLY", Strings.AppLanguage);
            Message.m_InvalidUser = ResourceStrManager.GetString("MESSAGE_ M_INVALIDUSER", Strings.AppLanguage);
            Message.m_strErrorExchangeSettings = ResourceStrManager.GetString("MESSAGE_M_STRERROREXCHANGESETTINGS", Strings.AppLanguage);
            Message.m_strErrorO365Settings = ResourceStrManager.GetString("MESSAGE_M_STRERRORO365SETTINGS", Strings.AppLanguage);
            Message.m_strInvalidSettings = ResourceStrManager.GetString("MESSAGE_M_STRINVALIDSETTINGS", Strings.AppLanguage);
            Message.m_SelectFolderForExport = ResourceStrManager.GetString("MESSAGE_M_SELECTFOLDERFOREXPORT", Strings.AppLanguage);
            Message.m_SPLIT_PST_COUNT_CHECK = ResourceStrManager.GetString("MESSAGE_M_SPLIT_PST_COUNT_CHECK", Strings.AppLanguage);
            Message.m_MailboxNotFound = ResourceStrManager.GetString("MESSAGE_M_MAILBOXNOTFOUND", Strings.AppLanguage);
            Message.m_GenerateCSV = ResourceStrManager.GetString("MESSAGE_M_GENERATECSV", Strings.AppLanguage);
            Message.m_MailboxNameInvalid = ResourceStrManager.GetString("MESSAGE_M_MAILBOXNAMEINVALID", Strings.AppLanguage);
            Message.m_strMailboxNameNotValid = ResourceStrManager.GetString("MESSAGE_M_STRMAILBOXNAMENOTVALID", Strings.AppLanguage);
            Message.m_strCsvFileError = ResourceStrManager.GetString("MESSAGE_M_STRCSVFILEERROR", Strings.AppLanguage);
            Message.m_strNoAccess = ResourceStrManager.GetString("MESSAGE_M_STRNOACCESS", Strings.AppLanguage);
            Message.m_FolderForExport = ResourceStrManager.GetString("MESSAGE_M_FOLDERFOREXPORT", Strings.AppLanguage);
            Message.m_OutlookConfigure = ResourceStrManager.GetString("MESSAGE_M_OUTLOOKCONFIGURE", Strings.AppLanguage);
            Message.m_InvalidServerVersion = ResourceStrManager.GetString("MESSAGE_M_INVALIDSERVERVERSION ", Strings.AppLanguage);
            Message.m_strCredentialError = ResourceStrManager.GetString("MESSAGE_M_STRCREDENTIALERROR", Strings.AppLanguage);
            Message.m_strAccountError1 = ResourceStrManager.GetString("MESSAGE_M_STRACCOUNTERROR1", Strings.AppLanguage);
            Message.m_strInvalidPath = ResourceStrManager.GetString("MESSAGE_M_STRINVALIDPATH", Strings.AppLanguage);
            // The date-range texts use resource keys that match their field names exactly, unlike
            // the MESSAGE_M_ keys above them.
            Message.SELECTED_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE = ResourceStrManager.GetString("SELECTED_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE", Strings.AppLanguage);
            Message.SELECTED_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE = ResourceStrManager.GetString("SELECTED_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE", Strings.AppLanguage);
            Message.START_DATE_SHOULD_NOT_BE_GREATER_THAN_END_DATE_PLEASE_SELECT_PROPER_DATE_RANGE = ResourceStrManager.GetString("START_DATE_SHOULD_NOT_BE_GREATER_THAN_END_DATE_PLEASE_SELECT_PROPER_DATE_RANGE", Strings.AppLanguage);
            Message.START_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE = ResourceStrManager.GetString("START_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE", Strings.AppLanguage);
            Message.EXPORTOPTIONVIEW_SYSCHKBXMAINTAINFOLDERHIRARCHY = ResourceStrManager.GetString("EXPORTOPTIONVIEW_SYSCHKBXMAINTAINFOLDERHIRARCHY", Strings.AppLanguage);
            Message.EXPORTOPTIONVIEW_SYSTEM_FOLDER = ResourceStrManager.GetString("EXPORTOPTIONVIEW_SYSTEM_FOLDER", Strings.AppLanguage);
        }

        /// <summary>
        /// Groups the location of the basic export settings XML file with the tag and attribute
        /// names used to read it. Code that parses that file can then refer to one shared constant
        /// per name.
        /// </summary>
        internal class XMLDoc
        {
           
            /// <summary>
            /// Evaluated once, when XMLDoc is first used. The file name is appended to the
            /// directory of the running assembly, so a DLL loaded from folder D gives
            /// D\XML\BasicExportSettings2.xml. The result does not depend on the process's current
            /// working directory.
            /// </summary>
            internal static string m_strBasicExportSettings = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\XML\\BasicExportSettings2.xml";

            /// <summary>
            /// These values are compared against element and attribute names in the XML.
            /// XmlDocument matching is case-sensitive, so "displayname", "DisplayValue" and
            /// "DisplyValue" are three distinct names.
            /// </summary>
            internal static string m_strTagBasicExportSettings_Header = "Header";
            internal static string m_strTagBasicExportSettings_Footer = "Footer";
            internal static string m_strTagBasicExportSettings_CommonTabs = "ExportTabSettings";
            internal static string m_strTagBasicExportSettings_ExportTypes = "ExportType";
            internal static string m_strVisibility = "visibility";
            internal static string m_strAttribName = "name";
            internal static string m_strAttribDisplayName = "displayname";
            internal static string m_strAttribDisplayValue = "DisplayValue";
            internal static string m_strAttribFont = "Font";
            internal static string m_strAttribBackColor = "BackColor";
            internal static string m_strAttribForeColor = "ForeColor";
            internal static string m_strAttribValue = "value";
            internal static string m_strAttribColorName = "ColorName";
            internal static string m_strSameDates = "SameDates";
            internal static string m_strAttribDisplyValue = "DisplyValue";
            internal static string m_strAttribSetting = "Settings";
            internal static string m_strExportType = "ExportType";
            internal static string m_strAttribDiscription = "description";
            internal static string m_strGeneralSettings = "General";
            /// <summary>
            /// Starts as null; code that reads it has to load or assign a document first.
            /// </summary>
            internal static XmlDocument m_xmlDoc = null;
            internal static string m_ExportOptionVisibility = "ExportOptionUI";

            /// <summary>
            /// The members have no explicit numbers, so they run from None = 0 to Zoom = 4 in the
            /// order declared.
            /// </summary>
            public enum ImageStyle
            {
                None,
                Tile,
                Center,
                Stretch,
                Zoom
            }
        }

        internal class UserControls
        {
           
        }

        /// <summary>
        /// Every field starts out holding the localized text fetched by its initializer the first
        /// time any member of this class is accessed. InitializeMessageFromResourseFile can later
        /// overwrite each field with a fresh lookup.
        /// </summary>
        internal class Message
        {
            /// <summary>
            /// Unlike most fields here, this one is public. It is also assigned twice in a row at
            /// the start of InitializeMessageFromResourseFile.
            /// </summary>
            public static string m_strPathNotExist = ResourceStrManager.GetString("MESSAGE_M_STRPATHNOTEXIST ", Strings.AppLanguage);
            internal static string m_strErrorDestination = ResourceStrManager.GetString("MESSAGE_M_STRERRORDESTINATION", Strings.AppLanguage);
            internal static string m_strErrorDestAccess = ResourceStrManager.GetString("MESSAGE_M_STRERRORDESTACCESS", Strings.AppLanguage);
            internal static string m_strSettingsSaveSuccessfully = ResourceStrManager.GetString("MESSAGE_M_STRSETTINGSSAVESUCCESSFULLY", Strings.AppLanguage);
            internal static string m_InvalidUser = ResourceStrManager.GetString("MESSAGE_ M_INVALIDUSER", Strings.AppLanguage);
            internal static string m_strErrorExchangeSettings = ResourceStrManager.GetString("MESSAGE_M_STRERROREXCHANGESETTINGS", Strings.AppLanguage);
            internal static string m_strErrorO365Settings = ResourceStrManager.GetString("MESSAGE_M_STRERRORO365SETTINGS", Strings.AppLanguage);
            internal static string m_strInvalidSettings = ResourceStrManager.GetString("MESSAGE_M_STRINVALIDSETTINGS", Strings.AppLanguage);

            internal static string m_SelectFolderForExport = ResourceStrManager.GetString("MESSAGE_M_SELECTFOLDERFOREXPORT", Strings.AppLanguage);
            internal static string m_SPLIT_PST_COUNT_CHECK = ResourceStrManager.GetString("MESSAGE_M_SPLIT_PST_COUNT_CHECK", Strings.AppLanguage);
            internal static string m_MailboxNotFound = ResourceStrManager.GetString("MESSAGE_M_MAILBOXNOTFOUND", Strings.AppLanguage);
            internal static string m_GenerateCSV = ResourceStrManager.GetString("MESSAGE_M_GENERATECSV", Strings.AppLanguage);
            internal static string m_MailboxNameInvalid = ResourceStrManager.GetString("MESSAGE_M_MAILBOXNAMEINVALID", Strings.AppLanguage);

            internal static string m_strMailboxNameNotValid = ResourceStrManager.GetString("MESSAGE_M_STRMAILBOXNAMENOTVALID", Strings.AppLanguage);
            internal static string m_strCsvFileError = ResourceStrManager.GetString("MESSAGE_M_STRCSVFILEERROR", Strings.AppLanguage);
            internal static string m_strNoAccess = ResourceStrManager.GetString("MESSAGE_M_STRNOACCESS", Strings.AppLanguage);

            internal static string m_FolderForExport = ResourceStrManager.GetString("MESSAGE_M_FOLDERFOREXPORT", Strings.AppLanguage);
            internal static string m_OutlookConfigure = ResourceStrManager.GetString("MESSAGE_M_OUTLOOKCONFIGURE", Strings.AppLanguage);
            internal static string m_InvalidServerVersion = ResourceStrManager.GetString("MESSAGE_M_INVALIDSERVERVERSION ", Strings.AppLanguage);
            internal static string m_strCredentialError = ResourceStrManager.GetString("MESSAGE_M_STRCREDENTIALERROR", Strings.AppLanguage);
            internal static string m_strAccountError1 = ResourceStrManager.GetString("MESSAGE_M_STRACCOUNTERROR1", Strings.AppLanguage);
            internal static string m_strInvalidPath = ResourceStrManager.GetString("MESSAGE_M_STRINVALIDPATH", Strings.AppLanguage);

            public static string SELECTED_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE = ResourceStrManager.GetString("SELECTED_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE", Strings.AppLanguage);
            public static string SELECTED_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE = ResourceStrManager.GetString("SELECTED_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE", Strings.AppLanguage);
            public static string START_DATE_SHOULD_NOT_BE_GREATER_THAN_END_DATE_PLEASE_SELECT_PROPER_DATE_RANGE = ResourceStrManager.GetString("START_DATE_SHOULD_NOT_BE_GREATER_THAN_END_DATE_PLEASE_SELECT_PROPER_DATE_RANGE", Strings.AppLanguage);
            public static string START_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE = ResourceStrManager.GetString("START_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE", Strings.AppLanguage);
            public static string EXPORTOPTIONVIEW_SYSCHKBXMAINTAINFOLDERHIRARCHY = ResourceStrManager.GetString("EXPORTOPTIONVIEW_SYSCHKBXMAINTAINFOLDERHIRARCHY", Strings.AppLanguage);
            public static string EXPORTOPTIONVIEW_SYSTEM_FOLDER = ResourceStrManager.GetString("EXPORTOPTIONVIEW_SYSTEM_FOLDER", Strings.AppLanguage);
        }
       
        /// <summary>
        /// Mutable static flags and limits shared across the module. Each bool starts as false
        /// until code sets it.
        /// </summary>
        internal class Constant
        {
            internal static string m_Product = "Export Module";
            internal static bool m_IsExchangeSettingsInvalid = false;

            internal static bool m_IsCSVOptonSelected = false;
            internal static bool m_IsInvalidSettings = false;
           
            internal static bool m_boolStopValidation=false;
            public static string m_strExchangeMailBoxCSVFilePath { get; set; }
            /// <summary>
            /// The value is larger than int.MaxValue (2,147,483,647), so it needs a long and must
            /// not be narrowed to int.
            /// </summary>
            internal static long MAX_SPLIT_LIMIT = 48318382080;
        }

        /// <summary>
        /// Stores the export options chosen by the user as public statics. Every part of the module
        /// reads and writes this same copy, and values persist until they are overwritten or the
        /// process ends.
        /// </summary>
        public class GeneralSettings
        {
            /// <summary>
            /// The string fields start as "", except strDelimiter and
            /// m_DestinationLocForCreateSinglePDF, which have no initializer and start as null.
            /// </summary>
            public static string m_strDestinationFolderPath = "";
            public static string m_strSelectedExportType = "";
            public static string m_strExpAsSubType = "";
            /// <summary>
            /// Bool fields without an initializer start as false, and the DateTime fields start as
            /// DateTime.MinValue.
            /// </summary>
            public static bool m_bUseOutlook;
            public static bool m_bSkipSystemFolder;
            public static bool m_bMaintainFolderHirarchy;
            public static bool m_bRemoveEmptyFolders;

            public static bool m_strExchEnterMailbox;
            public static bool m_strExchUseCSV;
            public static string m_strExchCSVFilePath = "";
           
            /// <summary>
            /// Both credential objects stay null until assigned, so readers must check for null
            /// before using them.
            /// </summary>
            public static ExchangeUserCredentials m_objExchangeUserCredentials = null;
            public static ExchangeUserCredentials m_objO365UserCredentials = null;
            public static bool m_bApplyDateFilter;
            public static DateTime m_FromDate;
            public static DateTime m_ToDate;
            public static bool m_bApplyCategories;
            /// <summary>
            /// The split-limit longs default to 0. Per the comment on the ICS limit, a limit is
            /// used only when its matching apply flag is set.
            /// </summary>
            public static bool m_bApplySplitLimit;
            public static TreeView m_TreeNodeView;
            public static long m_lngPSTSplitLimit;
            /// <summary>
            /// Split limit of an ICS export, read only when m_bApplySplitICSLimit is set.
            /// </summary>
            public static long m_lngICSSplitLimit;
            public static bool m_bApplySplitICSLimit;

            /// <summary>
            /// All six item-type flags default to true, so every item type is exported unless a
            /// flag is cleared.
            /// </summary>
            public static bool ExportMails = true;
            public static bool ExportCalenders = true;
            public static bool ExportContacts = true;
            public static bool ExportTask = true;
            public static bool ExportNotes = true;
            public static bool ExportJournals = true;
            public static string m_strNamingConvention = "";
            public static string m_strAttachmentPreference = "";
            public static bool m_bSavePermanentlyDeletedItems = false;
            public static bool m_bChkBxSaveDeleteditemsEnable = false;
            public static string m_strPageHeaderText = "";
            public static string m_strPageFooterText = "";
					 

            public static bool ExportToExchangServer2003 = false;
            /// <summary>
            /// Starts as an empty table with no columns or rows; columns must be added before rows
            /// can be filled in.
            /// </summary>
            public static DataTable m_dtMailboxInfo = new DataTable();
            public static string m_strSamAccountName = "";
            public static bool m_bIsMailboxNameInvalid = false;

            public static bool m_UseImpersonationO365 = false;
            public static bool m_useImpersonationExch = false;
            /// <summary>
            /// Keys use the default string comparer, so lookups are case-sensitive: "Sales" and
            /// "sales" would be two separate entries.
            /// </summary>
            public static Dictionary<string, object> m_dictMbName_O365Object = new Dictionary<string, object>();
            public static bool m_bIsvalidAdminCredentials = false;
            public static bool m_IsDemoVersion = false;
            public static bool m_bSingleLevel = false;
            public static bool m_bAsItIs=false;
            public static bool m_bAsSaveOnPin = false;
            public static bool m_bAsSaveOnAppend = false;
            public static bool m_bAsSaveOnDisk = false;
            public static bool m_ExportInToSinglePDF = false;
            public static bool m_bCreateFolderforAttach = false;
            public static string m_strAttachmentNamingConvention = string.Empty;

            /// <summary>
            /// The filter flag starts as false while every per-extension flag below starts as true,
            /// so by default every attachment type is allowed.
            /// </summary>
            public static bool m_bApplyAttachmentFilter;
            public static bool AttachmentPdf = true;
            public static bool AttachmentXls = true;
            public static bool AttachmentXlsx = true;
            public static bool AttachmentDoc = true;
            public static bool AttachmentDocx = true;
            public static bool AttachmentRtf = true;
            public static bool AttachmentHtml = true;
            public static bool AttachmentHtm = true;
            public static bool AttachmentEml = true;
            public static bool AttachmentJpg = true;
            public static bool AttachmentJpeg = true;
            public static bool AttachmentGif = true;
            public static bool AttachmentPng = true;
            public static bool AttachmentBmp = true;
            public static bool AttachmentTif = true;
            public static bool AttachmentTiff= true;
            public static bool AttachmentDib= true;
            public static bool AttachmentPpt = true;
            public static bool AttachmentPptx = true;
            public static bool AttachmentText = true;
            public static bool AttachmentAccdb = true;
            public static bool AttachmentMdb = true;
            public static bool AttachmentMsg = true;
            public static bool AttachmentCsv = true;

            public static bool m_bInternetMessageHeader = false;
            public static bool m_boolSearchInSubdomain = false;
            public static string m_ProductName = "";
            public static bool m_ExportInToSingleVcard = false;
            /// <summary>
            /// A non-generic Hashtable, so values come back as object and must be cast. Its keys
            /// are also compared case-sensitively by default.
            /// </summary>
            public static  Hashtable m_mailboxName_ReaderID_MapHash= new Hashtable();

            /// <summary>
            /// Two separate, unsynchronized lists; nothing here keeps their lengths or order
            /// matched.
            /// </summary>
            public static List<DateTime> FromDateRange = new List<DateTime>();
            public static List<DateTime> ToDateRange = new List<DateTime>();
            /// <summary>
            /// m_fontSize starts at 0 until a value is assigned.
            /// </summary>
            public static int m_fontSize;
            public static string m_strFontColor = "";
            public static string m_strFontFamily = "";
            public static string strDelimiter;
            public static string m_DestinationLocForCreateSinglePDF;
            public static bool m_bRemoveRepliedEmailText;
            public static bool m_ExportMessageHeadersOnly = false;
            public static string m_strNamingConventionForCalendars = "";
        }




        /// <summary>
        /// Default PDF page settings. Margins are stored as text such as "2.0", so callers must
        /// parse them before using them as numbers.
        /// </summary>
        internal class DefalutPDFSettings
        {
            internal static bool f_usePDFBatesNumbering = false;
            /// <summary>
            /// An instance is created when this class is first used, so it is non-null even while
            /// f_usePDFBatesNumbering is false.
            /// </summary>
            internal static PdfBatesNum f_objPDFBatesNum = new PdfBatesNum();
            internal static string PaperSize = "Letter";
            internal static string TopMargin = "2.0";
            internal static string BottomMargin = "2.0";
            internal static string LeftMargin = "2.0";
            internal static string RightMargin = "2.0";
            internal static string PaperOrientation = "Landscape";
        }

        /// <summary>
        /// All three version flags start as false, so no vCard version is preselected.
        /// </summary>
        public class DefalutVcardSettings
        {
            public static bool Vcard2_1 = false;
            public static bool Vcard3_0 = false;
            public static bool Vcard4_0 = false;
        }

        /// <summary>
        /// Types used to tag tree nodes with the source, folder or mailbox they stand for.
        /// </summary>
        internal class Common
        {
            /// <summary>
            /// Per-node data for the tree. Fldr is typed as object, so readers must cast it back to
            /// its real type, and the bools start as false.
            /// </summary>
            internal class NodeInfo
            {
                internal object Fldr;
                internal NodeType Nodetype;
                internal string FilePath;
                internal string ParentNodePath;
                internal bool IsCntUpdated;
                internal string NodeText;
                internal bool Processed;
                internal string FolderPath;
                internal bool FolderComplete;
            }
            /// <summary>
            /// A smaller tag that pairs an arbitrary object with its file path and kind of node.
            /// </summary>
            internal class NodeTag
            {
                internal Object Tag;
                internal string FilePath;
                internal NodeType NodeType;
            }
           
            /// <summary>
            /// No explicit numbers, so the values are VMFileNode = 0, FileNode = 1, Mailbox = 2 and
            /// Folder = 3.
            /// </summary>
            internal enum NodeType
            {
                VMFileNode,
                FileNode,
                Mailbox,
                Folder
            }

          
        }
        /// <summary>
        /// Links a source file path and a mailbox name to a reader or mailbox identifier.
        /// </summary>
        internal class MailBoxReaderMap
        {

            internal string FilePath;
            internal string MailboxName;
            internal string Reader_MailboxID;

            /// <summary>
            /// A null p_MailboxName throws at the first Contains call. The other two arguments are
            /// stored exactly as given.
            /// </summary>
            internal MailBoxReaderMap(string p_FilePath, string p_MailboxName, string p_ReaderIdMailboxId)
            {
                // Commas become underscores and double quotes are then removed. For example,
                // Sales, "East" is stored as Sales_ East, so the name holds neither character.
                if (p_MailboxName.Contains(",")) p_MailboxName=p_MailboxName.Replace(',', '_');
                if (p_MailboxName.Contains("\"")) p_MailboxName=p_MailboxName.Replace("\"", "");
        MailboxName = p_MailboxName;
                FilePath = p_FilePath;
                Reader_MailboxID = p_ReaderIdMailboxId;
            }

        }

        /// <summary>
        /// Each format has an explicit integer, so casting to or from int gives the same result
        /// wherever the value is stored or compared.
        /// </summary>
        public enum ExportAs
        {
             /// <summary>
             /// Numbered from 0 to 22 in declaration order.
             /// </summary>
             HTML = 0,
            PST = 1,
            MSG = 2,
            EML = 3,
            EMLX = 4,
            PDF = 5,
            EXCHANGE = 6,
            SingleVCard = 7,
            vCard = 8,
            Office365 = 9,
            PRINT = 10,
            Wab = 11,
            GoogleCSV = 12,
            YahooCSV = 13,
            CSV = 14,
            MBOX = 15,
            NSF = 16,
            ICS = 17,
            TXT = 18,
            MHT = 19,
            DOCUMENT=20,
            DOCUMNET_RTF_Type = 21,
            DOCUMNET_DOC_Type = 22,
            /// <summary>
            /// None is -1, outside the 0 to 22 range, so it cannot be confused with a real format.
            /// </summary>
            None = -1
        }
    }
}
