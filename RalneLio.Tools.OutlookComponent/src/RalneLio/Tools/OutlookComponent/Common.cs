/*
 * Holds shared, process-wide settings and lookup values for a mail viewer and exporter. These
 * include static flags and strings, cached bitmaps, and name constants for panels, views,
 * containers, writers and item kinds. It also holds localized message text and the small data
 * holders and enums that describe tree nodes and export jobs. Nothing here runs on its own: all
 * state is in static or plain fields, so any code in the assembly reads and writes it directly.
 * The Message properties look up text through ClassObjects.ResourceStrManager in the culture named
 * by Strings.AppLanguage, so that manager must be assigned before the first message is read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace RalneLio.Tools.OutlookComponent
{
    internal partial class Common
    {
        /// <summary>
        /// Starts false and, being static, is shared by every caller in the process, so one
        /// assignment changes what every reader sees from then on.
        /// </summary>
        internal static bool IsDemoVersion = false;
        /// <summary>
        /// Has no initializer, so it reads false until some code sets it.
        /// </summary>
        internal static bool IsReleaseBuild;
        /// <summary>
        /// Null until assigned, so readers must allow for null.
        /// </summary>
        internal static string CurrentContext;
        internal partial class ClassObjects
        {
            /// <summary>
            /// Null until assigned; every Message property calls GetString on it, so reading any
            /// message before it is set throws a NullReferenceException.
            /// </summary>
            internal static SYSLocalLibrary.ClassResourceManager ResourceStrManager;
        }
        /// <summary>
        /// Each bitmap is read from the resources once, when Common's static fields are
        /// initialized, and the same instance is returned to every reader afterwards; disposing or
        /// drawing onto one changes it for every control that uses that field.
        /// </summary>
        internal static Bitmap BitMapAttachImg = Properties.Resources.Attachment;
        internal static Bitmap BitMapUnReadMailImg = Properties.Resources.MailUnRead;
        internal static Bitmap BitMapReadMailImg = Properties.Resources.MailRead;
        internal static Bitmap BitMapCalendatImg = Properties.Resources.calendar16;
        internal static Bitmap BitMapContactImg = Properties.Resources.contact16;
        internal static Bitmap BitMapDistListImg = Properties.Resources.DistList;
        internal static Bitmap BitMapNoteImg = Properties.Resources.notes16;
        internal static Bitmap BitMapTaskImg = Properties.Resources.tasks16;
        internal static Bitmap BitMapJournalImg = Properties.Resources.journal16;
        /// <summary>
        /// Holds the enum's default value until assigned, and like the other statics it is shared
        /// by all callers.
        /// </summary>
        internal static TORTEZA.MailExaminerCommon.ScanType Scantype;
        internal partial class Strings
        {
            /// <summary>
            /// Icon key strings kept as static fields rather than constants, so they can be
            /// reassigned at run time; the field RssFeeds holds the text RssFeed, so lookups should
            /// go through the field rather than a typed-out key.
            /// </summary>
            internal class IconKeys
            {
                internal static string RootFolder = "Root-Folder";
                internal static string FileIcon_16 = "FileIcon_16";
                internal static string FolderIcon = "FolderIcon";
                internal static string Inbox = "Inbox";
                internal static string Outbox = "Outbox";
                internal static string SentItems = "SentItems";
                internal static string Drafts = "Drafts";
                internal static string JunkEmail = "JunkEmail";
                internal static string DeletedItems = "DeletedItems";
                internal static string Contacts = "Contacts";
                internal static string Journal = "Journal";
                internal static string Notes = "Notes";
                internal static string Tasks = "Tasks";
                internal static string Calendar = "Calendar";
                internal static string SearchRoot = "SearchRoot";
                internal static string RssFeeds = "RssFeed";
            }
            /// <summary>
            /// Culture name passed to every Message lookup; because each message is read afresh,
            /// changing this changes the language of every message read afterwards.
            /// </summary>
            internal static string AppLanguage = "en-US";
            /// <summary>
            /// This and the following product and path strings start empty and nothing in this
            /// class assigns them, so code that reads them must run after they are set.
            /// </summary>
            internal static string Company = "";
            internal static string Product = "";
            internal static string Version = "";
            internal static string VersionSequence = "";
            internal static string ProductWebsite = "";
            internal static string BuyWebsite = "";
            internal static string ReleaseBuild = "";
            internal static string AppDirPath = "";
            internal static string ScanFileExt = "";
            internal static string ReaderName = "";
            /// <summary>
            /// Text forms of the export file-name patterns, each constant sharing its name and
            /// position with a member of the NamingConvention enum, so one form can be matched to
            /// the other by name; the text joins the parts with plus signs and gives the date
            /// layout in parentheses, for example Date(YYYY-MM-DD)+Subject lists a year-month-day
            /// date, then the subject.
            /// </summary>
            internal struct NamingConventions
            {
                internal const string Subject = "Subject";
                internal const string Subject_Date_DD_MM_YYYY = "Subject+Date(DD-MM-YYYY)";
                internal const string From_Subject_Date_YYYY_MM_DD = "From+Subject+Date(YYYY-MM-DD)";
                internal const string Date_DD_MM_YYYY_From_Subject = "Date(DD-MM-YYYY)+From+Subject";
                internal const string Date_YYYY_MM_DD_From_Subject = "Date(YYYY-MM-DD)+From+Subject";
                internal const string Date_MM_DD_YYYY_Subject_From = "Date(MM-DD-YYYY)+Subject+From";
                internal const string Date_YYYY_MM_DD_Subject = "Date(YYYY-MM-DD)+Subject";
                internal const string AutoIncrement = "AutoIncrement";
            }
        }
        /// <summary>
        /// Control names of the navigation panels, each being the panel kind after the prefix
        /// exNavigationPanel_; note the field Mails holds the singular exNavigationPanel_Mail.
        /// </summary>
        internal class NavigationBarPanels
        {
            internal const string Mails = "exNavigationPanel_Mail";
            internal const string Calendar = "exNavigationPanel_Calendar";
            internal const string Contacts = "exNavigationPanel_Contacts";
            internal const string Tasks = "exNavigationPanel_Tasks";
            internal const string Notes = "exNavigationPanel_Notes";
            internal const string Journal = "exNavigationPanel_Journal";
            internal const string FolderList = "exNavigationPanel_FolderList";
            internal const string Search = "exNavigationPanel_Search";
        }
        /// <summary>
        /// Names of the user controls for the view area; list views and single-item views are
        /// separate entries, such as MailsViewUserControl and MailViewUserControl, so the plural
        /// and singular must not be swapped.
        /// </summary>
        internal class ViewsList
        {
            internal const string OutlookStyleUI = "OutlookStyleUI";
            internal const string MailsViewUserControl = "MailsViewUserControl";
            internal const string MailViewUserControl = "MailViewUserControl";
            internal const string CalendarsViewUserControl = "CalendarsViewUserControl";
            internal const string ContactsViewUserControl = "ContactsViewUserControl";
            internal const string TasksViewUserControl = "TasksViewUserControl";
            internal const string NotesViewUserControl = "NotesViewUserControl";
            internal const string CalendarViewUserControl = "CalendarViewUserControl";
            internal const string ContactViewUserControl = "ContactViewUserControl";
            internal const string TaskViewUserControl = "TaskViewUserControl";
            internal const string NoteViewUserControl = "NoteViewUserControl";
            internal const string JournalsViewUserControl = "JournalsViewUserControl";
            internal const string JournalViewUserControl = "JournalViewUserControl";
            internal const string ConversationViewUserControl = "ConversationViewUserControl";
        }
        /// <summary>
        /// Dotted names of the two panels of one split container, in the form control.Panel1 and
        /// control.Panel2.
        /// </summary>
        internal class ContainerList
        {
            internal const string NonFlickerSplitContainerPanel1 = "nonFlickerSplitContainer.Panel1";
            internal const string NonFlickerSplitContainerPanel2 = "nonFlickerSplitContainer.Panel2";

        }
        internal partial class Message
        {
            /// <summary>
            /// Each property here reads its text on every access instead of caching it, so it
            /// follows the current AppLanguage; the key passed to GetString is the property's own
            /// name.
            /// </summary>
            internal static string STOPPING_EXPORT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("STOPPING_EXPORT", Strings.AppLanguage);
                }
            }

            internal static string FILE_ALREADY_ADDED
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("FILE_ALREADY_ADDED", Strings.AppLanguage);
                }
            }

            internal static string LOAD_PREVIOUSLY_SCANNED_FILE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("LOAD_PREVIOUSLY_SCANNED_FILE", Strings.AppLanguage);
                }
            }

            internal static string SCAN_COMPLETE_SERIALISED
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SCAN_COMPLETE_SERIALISED", Strings.AppLanguage);
                }
            }

            internal static string SCAN_COMPLETE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SCAN_COMPLETE", Strings.AppLanguage);
                }
            }

            internal static string SAVE_INTERRUPTED_SCAN
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SAVE_INTERRUPTED_SCAN", Strings.AppLanguage);
                }
            }

            internal static string FILE_LOAD_SUCCESSFULLY
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("FILE_LOAD_SUCCESSFULLY", Strings.AppLanguage);
                }
            }

            internal static string EXPORT_COMPLETE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("EXPORT_COMPLETE", Strings.AppLanguage);
                }
            }

            internal static string EXPORT_FAILED
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("EXPORT_FAILED", Strings.AppLanguage);
                }
            }

            internal static string SELECT_FILEPATH_EMPTY
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECT_FILEPATH_EMPTY", Strings.AppLanguage);
                }
            }

            internal static string SELECT_FOLDERS_TO_EXPORT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECT_FOLDERS_TO_EXPORT", Strings.AppLanguage);
                }
            }

            internal static string ASK_SCAN_STOP
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ASK_SCAN_STOP", Strings.AppLanguage);
                }
            }

            internal static string ASK_EXPORT_STOP
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ASK_EXPORT_STOP", Strings.AppLanguage);
                }
            }

            internal static string UTIL_MSG_LICENSE_REGISTERED_SUCCESSFULLY
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("UTIL_MSG_LICENSE_REGISTERED_SUCCESSFULLY", Strings.AppLanguage);
                }
            }

            internal static string UTIL_MSG_SELECT_LICENSE_FILE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("UTIL_MSG_SELECT_LICENSE_FILE", Strings.AppLanguage);
                }
            }

            internal static string UTIL_MSG_WILL_GET_LICENSE_AFTER_VERIFICATION
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("UTIL_MSG_WILL_GET_LICENSE_AFTER_VERIFICATION", Strings.AppLanguage);
                }
            }

            internal static string REPORT_SAVED_SUCCESS
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("REPORT_SAVED_SUCCESS", Strings.AppLanguage);
                }
            }

            internal static string UTIL_MSG_UNABLE_TO_SEND_DEMO_LICENSE_FILE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("UTIL_MSG_UNABLE_TO_SEND_DEMO_LICENSE_FILE", Strings.AppLanguage);
                }
            }

            internal static string UTIL_MSG_ENTER_ALL_DETAILS
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("UTIL_MSG_ENTER_ALL_DETAILS", Strings.AppLanguage);
                }
            }

            internal static string UTIL_MSG_CANCEL_CURRENT_ACTIVITY
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("UTIL_MSG_CANCEL_CURRENT_ACTIVITY", Strings.AppLanguage);
                }
            }

            internal static string ASK_EXIT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ASK_EXIT", Strings.AppLanguage);
                }
            }

            internal static string DESTINATION_DRIVE_IS_FULL
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("DESTINATION_DRIVE_IS_FULL", Strings.AppLanguage);
                }
            }

            internal static string SELECT_DESTINATION_EXPORT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECT_DESTINATION_EXPORT", Strings.AppLanguage);
                }
            }

            internal static string ENTER_SAMACTNAME_EXPORT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ENTER_SAMACTNAME_EXPORT", Strings.AppLanguage);
                }
            }
            /// <summary>
            /// Same pattern as the rest: a lookup keyed by the property name in the current
            /// AppLanguage.
            /// </summary>
            internal static string ENTER_EXCHSERVNAME_EXPORT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ENTER_EXCHSERVNAME_EXPORT", Strings.AppLanguage);
                }
            }
            internal static string ENTER_EXCHSERVSAMACTNAMES
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ENTER_EXCHSERVSAMACTNAMES", Strings.AppLanguage);
                }
            }
            internal static string COULD_NOT_RESOLVE_SAMACCNT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("COULD_NOT_RESOLVE_SAMACCNT", Strings.AppLanguage);
                }
            }
            internal static string MAIL_FOLDER_NOT_SELECTED_EXPORT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("MAIL_FOLDER_NOT_SELECTED_EXPORT", Strings.AppLanguage);
                }
            }
            internal static string SELECT_NAME_CONV_EXPORT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECT_NAME_CONV_EXPORT", Strings.AppLanguage);
                }
            }
            internal static string DEMO_VERSION
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("DEMO_VERSION", Strings.AppLanguage);
                }
            }
            internal static string EXPORT_SELECTED_ITEMS
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("EXPORT_SELECTED_ITEMS", Strings.AppLanguage);
                }
            }
            internal static string ITEMS_NOT_SELECTED
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ITEMS_NOT_SELECTED", Strings.AppLanguage);
                }
            }
            internal static string PROVIDE_PROPER_DEST_PST_FILE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("PROVIDE_PROPER_DEST_PST_FILE", Strings.AppLanguage);
                }
            }
            internal static string DEST_DIR_DOES_NOT_EXITS
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("DEST_DIR_DOES_NOT_EXITS", Strings.AppLanguage);
                }
            }
            internal static string SELECT_PROPER_FILE_SCAN
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECT_PROPER_FILE_SCAN", Strings.AppLanguage);
                }
            }
            internal static string CLOSE_FILE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("CLOSE_FILE", Strings.AppLanguage);
                }
            }
            internal static string SELECT_FILE_TO_CLOSE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECT_FILE_TO_CLOSE", Strings.AppLanguage);
                }
            }            
            /// <summary>
            /// Same per-access lookup as the others; no text is cached, so a language change takes
            /// effect on the next read.
            /// </summary>
            internal static string SPLIT_PST_COUNT_CHECK
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SPLIT_PST_COUNT_CHECK", Strings.AppLanguage);
                }
            }
            internal static string SCAN_FAILED
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SCAN_FAILED", Strings.AppLanguage);
                }
            }
            internal static string HIGH_CORRUPTION
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("HIGH_CORRUPTION", Strings.AppLanguage);
                }
            }
            internal static string EXPORTREPORT_CANCEL_CONFIRMATION
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("EXPORTREPORT_CANCEL_CONFIRMATION", Strings.AppLanguage);
                }
            }
            internal static string FILE_ACCESS_ISSUE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("FILE_ACCESS_ISSUE", Strings.AppLanguage);
                }
            }
        }
        /// <summary>
        /// Marked serializable so the node state can be written by a formatter that honours the
        /// attribute; the object held in Fldr must itself be serializable, or serializing the
        /// NodeInfo fails.
        /// </summary>
        [Serializable]
        internal class NodeInfo
        {
            /// <summary>
            /// Typed as object, so readers cast it to the folder type they expect, and a wrong cast
            /// throws at run time.
            /// </summary>
            internal object Fldr;
            internal NodeType Nodetype;
            internal string FilePath;
            /// <summary>
            /// This and the other bool flags below start false, so a fresh NodeInfo reads as not
            /// counted, not processed and not complete.
            /// </summary>
            internal bool IsCntUpdated;
            internal string NodeText;
            internal bool Processed;
            internal string FolderPath;
            internal bool FolderComplete;           
        }
        /// <summary>
        /// A lighter tag than NodeInfo with only the payload, path and kind, and it is not marked
        /// serializable.
        /// </summary>
        internal class NodeTag
        {
            internal object Tag;
            internal string FilePath;
            internal NodeType NodeType;
        }
        /// <summary>
        /// Short writer keys; ExportAs has six members and there is a key here spelled like each of
        /// the first five, but none for Office365.
        /// </summary>
        internal class WriterNames
        {
            internal const string PSTWriter = "PST";
            internal const string MSGWriter = "MSG";
            internal const string EMLWriter = "EML";
            internal const string PDFWriter = "PDF";
            internal const string EXCHANGEWriter = "EXCHANGE";
        }
        /// <summary>
        /// Pairs a node's details with whether it is checked.
        /// </summary>
        internal class CheckFolderInfo
        {
            internal NodeInfo NodeInfo;
            internal bool NodeChecked;
        }
        /// <summary>
        /// Describes one export job; the three destination strings start null, so code reading them
        /// must handle null, and the remaining fields hold their type defaults until set.
        /// </summary>
        internal class ExportInfo
        {
            internal string DestFilePath = null;
            internal string DestFileNameWithOutExt = null;
            internal string DestFolderPath = null;
            internal string ShortFolderPath;
            internal string WriterName;
            internal ExportAs ExpAs;
            internal ExportType ExportType;
            internal NamingConvention NameConv;
            /// <summary>
            /// Typed as object, so readers cast it to what they expect for the chosen ExportType.
            /// </summary>
            internal object ExportItem;
            internal bool IsSplitPSTSelected;
            /// <summary>
            /// A short, so it holds at most 32767.
            /// </summary>
            internal short SplitCount;
            internal string SamAccountName;
            /// <summary>
            /// Null until assigned.
            /// </summary>
            internal DataTable DTExchangeMboxReaderIDMap;
        }
        /// <summary>
        /// Values run from PST at 0 to Office365 at 5.
        /// </summary>
        internal enum ExportAs
        {
            PST,
            MSG,
            EML,
            PDF,
            EXCHANGE,
            Office365
        }
        /// <summary>
        /// Twelve members numbered 0 to 11 in declared order, so ExpAllSelectedItems is the default
        /// of an unset field.
        /// </summary>
        internal enum ExportType
        {
            ExpAllSelectedItems,
            ExpFolders,
            ExpCurrentItem,
            ExpEntireMailBox,
            ExpMailbox,
            ExpMailBoxes,
            ExpMail,
            ExpMails,
            Mails,
            ExpComplStore,
            Full_Mailbox,
            EXPORT
        }
        /// <summary>
        /// Member order matches the constants in Strings.NamingConventions, so Subject is 0, the
        /// default, and AutoIncrement is 7.
        /// </summary>
        internal enum NamingConvention
        {
            Subject,
            Subject_Date_DD_MM_YYYY,
            From_Subject_Date_YYYY_MM_DD,
            Date_DD_MM_YYYY_From_Subject,
            Date_YYYY_MM_DD_From_Subject,
            Date_MM_DD_YYYY_Subject_From,
            Date_YYYY_MM_DD_Subject,
            AutoIncrement
        }
        /// <summary>
        /// Item kind names as plain text constants.
        /// </summary>
        internal class ItemType
        {
            internal const string Mail = "Mail";
            internal const string Calendar = "Calendar";
            internal const string Contact = "Contact";
            internal const string Journal = "Journal";
            internal const string DistList = "DistList";
            internal const string Note = "Note";
            internal const string Task = "Task";
        }
        internal class ExchangeDatatable
        {
            internal const string READERID = "READERID";
            internal const string ELIGIBLEFOREXPORT = "ELIGIBLEFOREXPORT";
        }
        /// <summary>
        /// FileNode is 0, the default, so a NodeInfo or NodeTag whose NodeType was never set reads
        /// as FileNode.
        /// </summary>
        internal enum NodeType
        {
            FileNode,
            Mailbox,
            Folder,
        }
        /// <summary>
        /// Member names read like tree-view control names, and ToString on a member gives exactly
        /// that text, for example sysTreeView_Mails.
        /// </summary>
        internal enum TreeName
        {
            sysTreeView_Mails,
            sysTreeView_Calendar,
            sysTreeView_Contacts,
            sysTreeView_Tasks,
            sysTreeView_Notes,
            sysTreeView_Journal,
            sysTreeView_FolderList
        }

        /// <summary>
        /// Pairs a file path with a mailbox name; the constructor sets both, though the fields stay
        /// writable afterwards.
        /// </summary>
        internal class MailBoxReaderMap
        {
            internal string FilePath;
            internal string MailboxName;

            /// <summary>
            /// Arguments come path first, then mailbox name, so callers must not swap the two
            /// strings.
            /// </summary>
            internal MailBoxReaderMap(string p_FilePath, string p_MailboxName)
            {
                MailboxName = p_MailboxName;
                FilePath = p_FilePath;
            }
        }

        /// <summary>
        /// The items of one folder chosen for export: their ids; none means the whole folder.
        /// </summary>
        internal class ExportValue
        {
            /// <summary>
            /// Created empty with each ExportValue, so it is not null unless reassigned; ArrayList
            /// stores items as object, so ids are cast back when read.
            /// </summary>
            internal System.Collections.ArrayList MailIdList = new System.Collections.ArrayList();
        }
    }
}
