/*
 * Exports messaging items as plain text files. TxtWriterFactory constructs it with a destination
 * root. AddFolder builds the matching folder tree under that root. AddItem and AddFolderItems pass
 * each CreateParams to Add, which picks a converter by the item's runtime type. The six converters
 * are built once in the constructor and share one Helper, so their event wiring lasts as long as
 * the writer. Each outcome reaches the host through the base class's success or failure event,
 * carrying an ItemInfo that Add fills in.
 */
using System;
using System.IO;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace TxtWriter
{
    /// <summary>
    /// Writer that turns each supported item into a .txt file under the destination folder. It
    /// routes every item to the converter for its type and forwards every converter's drive-full
    /// and file-name-changed signals to the host.
    /// </summary>
    public class TxtManager : TxtWriter
    {
        #region Private Variable

        /// <summary>
        /// Only one Helper exists per writer, and every converter receives it in its constructor,
        /// so it must be created before them.
        /// </summary>
        private Helper m_objHelper;
        private EmailTxt m_objEmailTxt;
        private AppointmentTxt m_objAppointmentTxt;
        private ContactTxt m_objContactTxt;
        private JournalTxt m_objJournalTxt;
        private TaskTxt m_objTaskTxt;
        private StickyNotesTxt m_objStickyNotesTxt;
        /// <summary>
        /// Generated once per instance in the constructor and returned unchanged by GetWriterID, so
        /// two TxtManager objects never report the same id.
        /// </summary>
        private System.Guid m_guid;
        private string m_DestinationFolderPath;

        #endregion

        #region Constructor

        /// <summary>
        /// DestinationFolderPath is the root for the folder tree that AddFolder builds.
        /// </summary>
        public TxtManager(string DestinationFolderPath)
        {
            m_DestinationFolderPath = DestinationFolderPath;
            m_guid = System.Guid.NewGuid();
            m_objHelper = new Helper();

            // Each converter's drive-full and name-changed events are routed to the base class
            // raisers, so a host that subscribes once to this writer hears them for every item
            // kind.
            m_objEmailTxt = new EmailTxt(m_objHelper);
            m_objEmailTxt.eExportDriveFull += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objEmailTxt.eExportFileNameChanged += new EmailTxt.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objAppointmentTxt = new AppointmentTxt(m_objHelper);
            m_objAppointmentTxt.eExportDriveFull += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objAppointmentTxt.eExportFileNameChanged += new AppointmentTxt.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objContactTxt = new ContactTxt(m_objHelper);
            m_objContactTxt.eExportDriveFull += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objContactTxt.eExportFileNameChanged += new ContactTxt.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objJournalTxt = new JournalTxt(m_objHelper);
            m_objJournalTxt.eExportDriveFull += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objJournalTxt.eExportFileNameChanged += new JournalTxt.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objTaskTxt = new TaskTxt(m_objHelper);
            m_objTaskTxt.eExportDriveFull += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objTaskTxt.eExportFileNameChanged += new TaskTxt.ExportFileNameChanged(RaiseOnFileNameChanged);

            m_objStickyNotesTxt = new StickyNotesTxt(m_objHelper);
            m_objStickyNotesTxt.eExportDriveFull += new ExportDriveFull(RaiseOnExportDriveFull);
            m_objStickyNotesTxt.eExportFileNameChanged += new StickyNotesTxt.ExportFileNameChanged(RaiseOnFileNameChanged);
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
                // Both guards return false before any path work, and they raise no failure event;
                // AddFolder only logs.
                if (p_objFolder == null)
                {
                    Message.m_objLogger.Error("TxtManager->AddFolder :: " + Message.Folder_Object_Is_Null);
                    return false;
                }
                if (string.IsNullOrEmpty(p_objFolder.m_folderPath))
                {
                    Message.m_objLogger.Error("TxtManager->AddFolder :: " + Message.ErrMsg_FolderPath_Is_Null);
                    return false;
                }
                // Joining uses a single backslash, so separators are trimmed from both sides
                // first. For example, a root of C:\Out\ and a folder path of \Inbox\Sub\ give
                // C:\Out\Inbox and then C:\Out\Inbox\Sub, with no doubled separators.
                string l_strPath = m_DestinationFolderPath.TrimEnd('\\');
                foreach (string l_strName in p_objFolder.m_folderPath.Trim('\\').Split('\\'))
                {
                    // Cleaning is done per segment after the split, so the backslashes that mark
                    // the levels are never replaced. Other invalid characters in a name, such as
                    // ':', become '_'.
                    l_strPath = l_strPath + "\\" + m_objHelper.RemoveInvalidCharsFromFileName(l_strName);
                    // Levels that already exist are skipped, so calling AddFolder again for the
                    // same folder still succeeds.
                    if (!Directory.Exists(l_strPath))
                        Directory.CreateDirectory(l_strPath);
                }
                // Reached only after every level exists. If an exception occurs part way, the
                // levels already made are left in place and false is returned.
                l_bCreated = true;
            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error("TxtManager->AddFolder :: " + Message.ErrMsg_FolderCreation_Failed + " " + ex.Message);
            }
            return l_bCreated;
        }

        /// <summary>
        /// Raw items without create parameters are not exported by this writer.
        /// </summary>
        public override bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            // Ignores its arguments, creates nothing and raises no success or failure event for
            // these items.
            return false;
        }

        /// <summary>
        /// Exports one item and reports it to the host as either a success or a failure.
        /// </summary>
        public override bool AddItem(Folder p_objFolder, CreateParams p_Params)
        {
            // Created before the try, so a failure report still has an info object when Add
            // throws. Any fields Add set before the exception are kept.
            ItemInfo l_objInfo = new ItemInfo();
            bool l_bCreated = false;
            try
            {
                l_bCreated = Add(p_Params, l_objInfo);
            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error("TxtManager->AddItem :: " + ex.Message);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            // A false result from Add and an exception both land in the else branch, and both are
            // reported with the same fixed "Fail To Export" message.
            if (l_bCreated)
                RaiseOnExportSuccess(l_objInfo);
            else
            {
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
            // Starts true and is only ever cleared, so every entry is still attempted after a
            // failure. An empty array gives true, and a null array throws from the foreach, since
            // this loop has no try.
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
        /// item kind and saved path. A type with no converter is not exported.
        /// </summary>
        private bool Add(CreateParams p_Params, ItemInfo p_objInfo)
        {
            // For an item that matches none of the six types, these defaults stand: nothing is
            // saved, no subject or type is set and the saved path stays null, so AddItem reports a
            // failure.
            string l_strSavedPath = null;
            bool l_bNameChanged = false;
            bool l_bCreated = false;
            GenericMessageItem l_objItem = p_Params.objGenericMsgItem;
            if (l_objItem is Mail)
            {
                // Only mail also records the path of its source EML file in the report.
                l_bCreated = m_objEmailTxt.SaveMail(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = ((Mail)l_objItem).Subject;
                p_objInfo.Type = ItemType.EMAIL;
                p_objInfo.EmlPath = ((Mail)l_objItem).m_strEMLFilePath;
            }
            else if (l_objItem is AppointmentItem)
            {
                l_bCreated = m_objAppointmentTxt.SaveCalendar(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = ((AppointmentItem)l_objItem).Subject;
                p_objInfo.Type = ItemType.APPOINTMENT;
            }
            else if (l_objItem is ContactItem)
            {
                l_bCreated = m_objContactTxt.SaveContact(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                // Contacts take their subject from the destination file name rather than from the
                // item, unlike the other kinds.
                p_objInfo.Subject = p_Params.DestinationFileNameWithoutExtension;
                p_objInfo.Type = ItemType.CONTACT;
            }
            else if (l_objItem is JournalItem)
            {
                l_bCreated = m_objJournalTxt.SaveJournal(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = ((JournalItem)l_objItem).Subject;
                p_objInfo.Type = ItemType.JOURNAL;
            }
            else if (l_objItem is TaskItem)
            {
                l_bCreated = m_objTaskTxt.SaveTask(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = ((TaskItem)l_objItem).Subject;
                p_objInfo.Type = ItemType.TASK;
            }
            else if (l_objItem is NoteItem)
            {
                l_bCreated = m_objStickyNotesTxt.SaveNote(p_Params, out l_strSavedPath, out l_bNameChanged, true);
                p_objInfo.Subject = ((NoteItem)l_objItem).Subject;
                p_objInfo.Type = ItemType.STICKYNOTE;
            }
            // The saved path and the name-changed flag are copied from the converter's out values
            // even when the save returned false.
            p_objInfo.SavedFilePath = l_strSavedPath;
            p_objInfo.FileNameChanged = l_bNameChanged;
            return l_bCreated;
        }

        #endregion
    }
}
