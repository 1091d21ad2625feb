/*
 * Takes each item a reader reports and either exports it, while an export runs, or files it as a
 * row of a table kept per shortened folder id and item type. GetFolderItemsTable later finds those
 * tables by building the same key from a FolderID, so both sides must shorten the unique folder id
 * the same way. Items with no matching reader and folder, or of a type not handled here, are
 * dropped. The table dictionaries are read and written here only under lockDtaTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TORTEZA.SysMessagingItems;

namespace RalneLio.Tools.OutlookComponent
{
    internal static partial class ViewManager
    {
        /// <summary>
        /// An item found by a reader (eGetMail, eGetCalendar, eGetContact...). While an export runs
        /// it is exported into its folder; otherwise it becomes a row of its folder's item table:
        /// m_FoldId_Dt_Dict by folder and type ("..._Mail", "..._Contact"...) and m_ReaderId_Dict by
        /// reader and folder (the table of the folder's first item type).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void p_IReaderObj_eGetItem(object p_obj)
        {
            try
            {
                GenericMessageItem l_Item = p_obj as GenericMessageItem;
                string l_strReaderId, l_strUniqueFolderID;
                // An item whose id maps to no reader and folder is dropped, as is anything that is
                // not a GenericMessageItem.
                if (l_Item == null || !getReaderAndUniqueFolderId(GetItemId(l_Item), out l_strReaderId, out l_strUniqueFolderID))
                {
                    return;
                }
                // Same shortening as ExportFolders and GetAllFolderItemCount: "A_B_C" becomes "A_B".
                l_strUniqueFolderID = l_strUniqueFolderID.Remove(l_strUniqueFolderID.LastIndexOf('_'));

                // During an export the item is never added to a table; it is exported only if the
                // export has not been stopped and its folder is found in the tree, otherwise it is
                // dropped.
                if (ExportFlag)
                {
                    if (m_ExpInfoObj != null && !m_ExpStopFlag)
                    {
                        string l_strFoldPath;
                        // The folder is looked up in the main window's tree by the shortened id
                        // and the file path of the item's reader; the returned path is not used.
                        Folder l_FolderObj = (Folder)OutlookStyleUIObj.GetFolderFromFolderListTreeView(l_strUniqueFolderID, m_ReaderId_FilePath[l_strReaderId], out l_strFoldPath);
                        if (l_FolderObj != null)
                        {
                            ExportItem(p_obj, l_FolderObj, m_ExpInfoObj);
                        }
                    }
                    return;
                }

                string l_strType;
                string l_strView;
                if (l_Item is Mail)
                {
                    l_strType = Common.ItemType.Mail;
                    l_strView = Common.ViewsList.MailsViewUserControl;
                }
                else if (l_Item is AppointmentItem)
                {
                    l_strType = Common.ItemType.Calendar;
                    l_strView = Common.ViewsList.CalendarsViewUserControl;
                }
                else if (l_Item is ContactItem || l_Item is DistListItem)
                {
                    // Distribution lists share the contact type, so they land in the same table
                    // and list view as contacts.
                    l_strType = Common.ItemType.Contact;
                    l_strView = Common.ViewsList.ContactsViewUserControl;
                }
                else if (l_Item is NoteItem)
                {
                    l_strType = Common.ItemType.Note;
                    l_strView = Common.ViewsList.NotesViewUserControl;
                }
                else if (l_Item is TaskItem)
                {
                    l_strType = Common.ItemType.Task;
                    l_strView = Common.ViewsList.TasksViewUserControl;
                }
                else if (l_Item is JournalItem)
                {
                    l_strType = Common.ItemType.Journal;
                    l_strView = Common.ViewsList.JournalsViewUserControl;
                }
                else
                {
                    return;
                }

                lock (lockDtaTable)
                {
                    // Example: a unique folder id "A_B_C" was shortened to "A_B" above, so a mail
                    // goes under "A_B" + "_" + the mail type name.
                    string l_strKey = l_strUniqueFolderID + "_" + l_strType;
                    DataTable l_DataTable;
                    if (!m_FoldId_Dt_Dict.TryGetValue(l_strKey, out l_DataTable))
                    {
                        // A folder's table for a type is created at its first item of that type,
                        // with the columns of that type's list view.
                        l_DataTable = UserInput.GetDataTable(l_strView);
                        m_FoldId_Dt_Dict[l_strKey] = l_DataTable;
                    }
                    if (!m_ReaderId_Dict.ContainsKey(l_strReaderId))
                    {
                        m_ReaderId_Dict[l_strReaderId] = new Dictionary<string, DataTable>();
                    }
                    // Only the first table registered for a reader and folder is kept; if a
                    // folder's first item is a contact, its later mails do not replace that entry.
                    if (!m_ReaderId_Dict[l_strReaderId].ContainsKey(l_strUniqueFolderID))
                    {
                        m_ReaderId_Dict[l_strReaderId][l_strUniqueFolderID] = l_DataTable;
                    }
                    // Contacts and distribution lists are written with the contact row layout;
                    // every other type uses the mail row layout.
                    if (l_strType == Common.ItemType.Contact)
                    {
                        AssignRowToContactDT(l_DataTable, l_Item);
                    }
                    else
                    {
                        AssignRowToMailDT(l_DataTable, l_Item);
                    }
                }
            }
            catch (Exception f_ex)
            {
                // The exception is logged and not rethrown, so it does not reach the reader that
                // raised the event.
                LogObj.LogError(CLASS_NAME, "p_IReaderObj_eGetItem", f_ex);
            }
        }

        /// <summary>
        /// The id of an item (MailID, ContactID, AppointmentID...).
        /// </summary>
        private static object GetItemId(GenericMessageItem p_Item)
        {
            if (p_Item is Mail) return ((Mail)p_Item).m_objMail_ID;
            if (p_Item is AppointmentItem) return ((AppointmentItem)p_Item).Appointment_ID;
            if (p_Item is ContactItem) return ((ContactItem)p_Item).Contact_ID;
            if (p_Item is DistListItem) return ((DistListItem)p_Item).DistList_ID;
            if (p_Item is NoteItem) return ((NoteItem)p_Item).Note_ID;
            if (p_Item is TaskItem) return ((TaskItem)p_Item).Task_ID;
            if (p_Item is JournalItem) return ((JournalItem)p_Item).Journal_ID;
            // Null for any other item type; the id types match those ReadItem reads back.
            return null;
        }

        /// <summary>
        /// The item table of a folder (by its FolderID) for one item type ("Mail", "Contact"...);
        /// null when the folder has no item of that type.
        /// </summary>
        internal static DataTable GetFolderItemsTable(FolderID p_FolderID, string p_strItemType)
        {
            try
            {
                string l_strFolderID = p_FolderID.GetUniqueFolderID();
                // Example: unique id "A_B_C" with type "Mail" gives "A_B_Mail", the key
                // p_IReaderObj_eGetItem builds; an id without '_' makes Remove throw, which is
                // logged and yields null.
                l_strFolderID = l_strFolderID.Remove(l_strFolderID.LastIndexOf('_')) + "_" + p_strItemType;
                lock (lockDtaTable)
                {
                    DataTable l_DataTable;
                    // A missing key gives null, which ShowFolderItems takes as the folder having
                    // no items of this type and moves on to the next type.
                    return m_FoldId_Dt_Dict.TryGetValue(l_strFolderID, out l_DataTable) ? l_DataTable : null;
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "GetFolderItemsTable", f_ex);
            }
            // Reached only after an exception.
            return null;
        }
    }
}
