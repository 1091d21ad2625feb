/*
 * Turns exported items into HTML files through one converter per item type. The constructor makes
 * the six converters once and subscribes the manager's own raisers to each one's drive-full and
 * file-name-changed events, so the host hears them through this manager. AddItem runs Add, which
 * picks the converter by the item's runtime type and fills an ItemInfo, and then raises either the
 * success or the failure event with it; the CreateParams overload of AddFolderItems repeats
 * AddItem for each entry. AddFolder only builds folders under the root given at construction and
 * writes no items.
 */
using System;
using System.IO;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace HtmlWriter2
{
    /// <summary>
    /// Writer that turns each supported item into an HTML file under the destination folder. It
    /// routes every item to the converter for its type and forwards every converter's drive-full
    /// and file-name-changed signals to the host.
    /// </summary>
    public class HtmlManager : HtmlWriter2
    {
        #region Private Variable

        private MailToHtml m_objMailToHtml;
        private CalendarToHtml m_objCalendarToHtml;
        private ContactsToHtml m_objContactsToHtml;
        private JournalToHtml m_objJournalToHtml;
        private TaskToHtml m_objTaskToHtml;
        private StickyNoteToHtml m_objStickyNoteToHtml;
        /// <summary>
        /// Made once per instance, so every GetWriterID call on the same manager returns the same
        /// id.
        /// </summary>
        private System.Guid m_guid;
        /// <summary>
        /// Read only by AddFolder. When it is null, as HTMLWriter passes, TrimEnd throws there, and
        /// AddFolder logs that and returns false.
        /// </summary>
        private string m_DestinationFolderPath;

        #endregion

        #region Constructor

        /// <summary>
        /// DestinationFolderPath is the root for the folder tree that AddFolder builds.
        /// </summary>
        public HtmlManager(string DestinationFolderPath)
        {
            m_DestinationFolderPath = DestinationFolderPath;
            m_guid = System.Guid.NewGuid();

            m_objMailToHtml = new MailToHtml();
            // Without these subscriptions a converter's drive-full and name-change signals would
            // not reach this manager's subscribers.
            m_objMailToHtml.eDriveFullInfo += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objMailToHtml.onExportFileNameChanged += new MailToHtml.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objCalendarToHtml = new CalendarToHtml();
            m_objCalendarToHtml.eDriveFullInfo += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objCalendarToHtml.onExportFileNameChanged += new CalendarToHtml.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objContactsToHtml = new ContactsToHtml();
            m_objContactsToHtml.eDriveFullInfo += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objContactsToHtml.onExportFileNameChanged += new ContactsToHtml.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objJournalToHtml = new JournalToHtml();
            m_objJournalToHtml.eDriveFullInfo += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objJournalToHtml.onExportFileNameChanged += new JournalToHtml.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objTaskToHtml = new TaskToHtml();
            m_objTaskToHtml.eDriveFullInfo += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objTaskToHtml.onExportFileNameChanged += new TaskToHtml.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objStickyNoteToHtml = new StickyNoteToHtml();
            m_objStickyNoteToHtml.eDriveFullInfo += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objStickyNoteToHtml.onExportFileNameChanged += new StickyNoteToHtml.ExportFileNameChanged(RaiseOnFileNameChanged);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the folder tree of p_objFolder.m_folderPath under the destination root, one
        /// level at a time, each name cleaned of characters invalid in a file name.
        /// </summary>
        public override bool AddFolder(Folder p_objFolder)
        {
            bool l_bCreated = false;
            try
            {
                if (p_objFolder == null)
                {
                    Message.ObjLogger.Error("HtmlManager->AddFolder :: " + Message.ErrMsg_FoderObject_Is_Null);
                    return false;
                }
                if (string.IsNullOrEmpty(p_objFolder.m_folderPath))
                {
                    Message.ObjLogger.Error("HtmlManager->AddFolder :: " + Message.ErrMsg_FolderPath_Is_Null);
                    return false;
                }
                // Trimming avoids a doubled separator. Example: root "D:\Out\" and folder path
                // "\Inbox\Sub\" give "D:\Out\Inbox", then "D:\Out\Inbox\Sub", each created if
                // missing.
                string l_strPath = m_DestinationFolderPath.TrimEnd('\\');
                // Trimming the outer backslashes keeps Split from yielding an empty first or last
                // name.
                foreach (string l_strName in p_objFolder.m_folderPath.Trim('\\').Split('\\'))
                {
                    // Each name is cleaned on its own, so the separators added here survive the
                    // cleaning.
                    l_strPath = l_strPath + "\\" + m_objStickyNoteToHtml.RemoveInvalidCharsFromFileName(l_strName);
                    if (!Directory.Exists(l_strPath))
                        Directory.CreateDirectory(l_strPath);
                }
                l_bCreated = true;
            }
            catch (Exception ex)
            {
                // Folders created before the failing level stay on disk.
                Message.ObjLogger.Error("HtmlManager->AddFolder :: " + Message.ErrMsg_FolderCreation_Failed + " " + ex.Message);
            }
            return l_bCreated;
        }

        /// <summary>
        /// Raw items without create parameters are not exported by this writer.
        /// </summary>
        public override bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            // Always false, and no success or failure event is raised for these items.
            return false;
        }

        /// <summary>
        /// Exports one item and reports it to the host as either a success or a failure.
        /// </summary>
        public override bool AddItem(Folder p_objFolder, CreateParams p_Params)
        {
            // Created before the try so a failure report can still be sent when Add throws; any
            // fields Add filled before the exception stay in it.
            ItemInfo l_objInfo = new ItemInfo();
            bool l_bCreated = false;
            try
            {
                // An exception is logged with its stack trace and then handled as a failed export.
                l_bCreated = Add(p_Params, l_objInfo);
            }
            catch (Exception ex)
            {
                Message.ObjLogger.Error("HtmlManager->AddItem :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            if (l_bCreated)
                RaiseOnExportSuccess(l_objInfo);
            else
            {
                // The same message is used for every cause, including a thrown exception and an
                // item type with no converter.
                l_objInfo.ErrorMsg = "Fail To Export";
                RaiseOnExportFailure(l_objInfo);
            }
            return l_bCreated;
        }

        /// <summary>
        /// Exports each entry through AddItem; false if any of them failed.
        /// </summary>
        public override bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams)
        {
            // Starts true, so an empty array gives true; every entry is tried even after one
            // fails.
            bool l_bCreated = true;
            foreach (CreateParams l_objParams in p_objParams)
            {
                if (!AddItem(p_objFolder, l_objParams))
                    l_bCreated = false;
            }
            return l_bCreated;
        }

        public override Guid GetWriterID()
        {
            return m_guid;
        }

        public override void Release()
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Dispatches on the item's type to its converter and fills the report with the subject,
        /// item kind, saved path and reader id. A type with no converter is not exported.
        /// </summary>
        private bool Add(CreateParams p_Params, ItemInfo p_objInfo)
        {
            string l_strSavedPath = null;
            bool l_bNameChanged = false;
            bool l_bCreated = false;
            GenericMessageItem l_objItem = p_Params.objGenericMsgItem;
            // Mail is reported with ItemType.OTHERS; its EmlPath is the .eml path that
            // WriterFileProcessor sets on it, which that method leaves unset for .msg input.
            if (l_objItem is Mail)
            {
                Mail l_objMail = (Mail)l_objItem;
                // Each converter returns the saved path and whether it had to change the file name
                // through its out arguments.
                l_bCreated = m_objMailToHtml.SaveMail(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = l_objMail.Subject;
                p_objInfo.Type = ItemType.OTHERS;
                p_objInfo.EmlPath = l_objMail.m_strEMLFilePath;
                // The reader id is copied only when the whole chain of ids is present; otherwise
                // ReaderID keeps its default.
                if (l_objMail.m_objMail_ID != null && l_objMail.m_objMail_ID.m_objFolderID != null && l_objMail.m_objMail_ID.m_objFolderID.m_objMailboxId != null)
                    p_objInfo.ReaderID = l_objMail.m_objMail_ID.m_objFolderID.m_objMailboxId.m_strReaderID;
            }
            else if (l_objItem is AppointmentItem)
            {
                l_bCreated = m_objCalendarToHtml.SaveCalendar(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = ((AppointmentItem)l_objItem).Subject;
                p_objInfo.Type = ItemType.APPOINTMENT;
            }
            else if (l_objItem is ContactItem)
            {
                l_bCreated = m_objContactsToHtml.SaveContact(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                // A contact is reported under its destination file name rather than a subject.
                p_objInfo.Subject = p_Params.DestinationFileNameWithoutExtension;
                p_objInfo.Type = ItemType.CONTACT;
            }
            else if (l_objItem is JournalItem)
            {
                l_bCreated = m_objJournalToHtml.SaveJournal(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = ((JournalItem)l_objItem).Subject;
                p_objInfo.Type = ItemType.JOURNAL;
            }
            else if (l_objItem is TaskItem)
            {
                l_bCreated = m_objTaskToHtml.SaveTask(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = ((TaskItem)l_objItem).Subject;
                p_objInfo.Type = ItemType.TASK;
            }
            else if (l_objItem is NoteItem)
            {
                l_bCreated = m_objStickyNoteToHtml.SaveNote(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = ((NoteItem)l_objItem).Subject;
                p_objInfo.Type = ItemType.STICKYNOTE;
            }
            // Runs for every type; for a type with no converter the path stays null, the flag
            // false and the result false, which AddItem reports as a failure.
            p_objInfo.SavedFilePath = l_strSavedPath;
            p_objInfo.FileNameChanged = l_bNameChanged;
            return l_bCreated;
        }

        #endregion
    }
}
