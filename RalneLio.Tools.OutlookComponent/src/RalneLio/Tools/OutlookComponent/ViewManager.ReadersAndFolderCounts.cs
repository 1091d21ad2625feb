/*
 * Part of the static ViewManager class, holding delegate types and helper methods that work on
 * dictionaries shared across the class: readers keyed by id and by file path, cached item tables
 * keyed by folder id, and views keyed by name. Readers can be reset together, a folder's items of
 * one type can be counted from its cached table, a view's current folder name can be updated, and
 * the reader for the selected file can be passed to DatabaseManager. Every method catches any
 * exception and logs it through LogObj.LogError instead of rethrowing, so a failure leaves the
 * caller with a zero count or no change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using static RalneLio.Tools.OutlookComponent.Common;
using Logger;
using RalneLio.Tools.OutlookComponent.Classes;
using GalneVan.Tools.SysMVPCommon;
using GalneVan.Widgets.SysMessagingPreviewList;
using GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// clss managees all views
    /// </summary>
    internal static partial class ViewManager
    {
        #region Private members
        /// <summary>
        /// Delegate signatures declared for the class; none of them is invoked by the methods in
        /// this part.
        /// </summary>
        private delegate object m_GetFolderFromTreeView(FolderID p_FolderIDObj, string
            p_FilePath);
        private delegate void m_AddNodeDel(NodeInfo p_NodeInfoObj);

        private delegate void m_RefreshUsrCtrl();
        private delegate void m_SetProgressDel(int p_Percent);
        private delegate void SetStatus(string p_Status);
        private delegate void SetFolderItemCount(FolderID f_FoldID, string p_filePath,
            uint f_ItemCnt);
        private delegate void SetObjectToView(object p_Mail);
        private delegate void LoadView(ViewAttributes p_ViewAttr, IView p_IView);
        #endregion

        #region Internal methods

        [System.Runtime.CompilerServices.
             MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetAllReaders()
        {
            try
            {
                // The catch sits outside the loop, so if one reader's Reset throws, the readers
                // after it in the dictionary are not reset.
                foreach (IReader2 l_reader in m_ReaderId_ReaderObj.Values)
                {
                    l_reader.Reset();
                }
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "ResetAllReaders", e);
            }
        }

        [System.Runtime.CompilerServices.
             MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAllFolderItemCount(FolderID p_FoldId, string p_ItemType)
        {
            // Stays 0 for an unknown item type, for a folder with no cached table, or when an
            // exception is caught.
            int itemCount = 0;
            try
            {
                string l_ReaderId = p_FoldId.m_objMailboxId.m_strReaderID;
                string l_FoldId = p_FoldId.GetUniqueFolderID();
                // Drops the last underscore and everything after it, and a type suffix is then
                // added to form the cache key. For example, "A_B_Mail" becomes "A_B", and for
                // "Calendar" the key is "A_B_Calendar". An id with no underscore makes LastIndexOf
                // return -1, so Remove throws, the error is logged and 0 is returned.
                l_FoldId = l_FoldId.Remove(l_FoldId.LastIndexOf('_'));
                DataTable rowsDt = null;
                // The match is exact and case-sensitive, so p_ItemType must be one of the six
                // names below. Any other value skips every case and returns 0.
                switch (p_ItemType)
                {
                    case "Mail":
                        l_FoldId = l_FoldId + "_Mail";
                        if (m_FoldId_Dt_Dict.ContainsKey(l_FoldId))
                        {
                            rowsDt = m_FoldId_Dt_Dict[l_FoldId];
                            // DataTable.Select applies the filter expression, and only rows whose
                            // type column equals 'Mail' are counted, even if the cached table
                            // holds rows of other types.
                            itemCount = rowsDt.Select(UserInput.MailsDtColumns.Type + "='Mail'")
                                .Length;
                        }
                        break;
                    case "Calendar":
                        l_FoldId = l_FoldId + "_Calendar";
                        if (m_FoldId_Dt_Dict.ContainsKey(l_FoldId))
                        {
                            rowsDt = m_FoldId_Dt_Dict[l_FoldId];
                            itemCount = rowsDt.Select(UserInput.CalendarDtColumns.Type + "='" +
                                "Calendar" + "'").Length;
                        }
                        break;
                    case "Contact":
                        l_FoldId = l_FoldId + "_Contact";
                        if (m_FoldId_Dt_Dict.ContainsKey(l_FoldId))
                        {
                            rowsDt = m_FoldId_Dt_Dict[l_FoldId];
                            // Contact counts include both contacts and distribution lists, because
                            // the filter accepts either type value.
                            itemCount = rowsDt.Select(UserInput.ContactDtColumns.Type + "='" +
                                "Contact" + "' OR " + UserInput.ContactDtColumns.Type + "='" +
                                "DistList" + "'").Length;
                        }
                        break;
                    case "Journal":
                        l_FoldId = l_FoldId + "_Journal";
                        if (m_FoldId_Dt_Dict.ContainsKey(l_FoldId))
                        {
                            rowsDt = m_FoldId_Dt_Dict[l_FoldId];
                            itemCount = rowsDt.Select(UserInput.JournalsDtColumns.Type + "='" +
                                "Journal" + "'").Length;
                        }
                        break;
                    case "Note":
                        l_FoldId = l_FoldId + "_Note";
                        if (m_FoldId_Dt_Dict.ContainsKey(l_FoldId))
                        {
                            rowsDt = m_FoldId_Dt_Dict[l_FoldId];
                            itemCount = rowsDt.Select(UserInput.NotesDtColumns.Type + "='" +
                                "Note" + "'").Length;
                        }
                        break;
                    case "Task":
                        l_FoldId = l_FoldId + "_Task";
                        if (m_FoldId_Dt_Dict.ContainsKey(l_FoldId))
                        {
                            rowsDt = m_FoldId_Dt_Dict[l_FoldId];
                            itemCount = rowsDt.Select(UserInput.TasksDtColumns.Type +
                                "='Task'").Length;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the label "AllFolderItemCount" rather than the method's
                // full name, so search the logs for that label.
                LogObj.LogError(CLASS_NAME, "AllFolderItemCount", ex);
            }
            return itemCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdtateCurrentFolderName(string p_strView, string
            p_currentFolderName)
        {
            try
            {
                // p_strView serves both as the key into ViewDict and as the choice of control type
                // to cast to. A name not listed here does nothing. A listed name missing from
                // ViewDict throws on lookup, and a stored view of another type throws on the cast;
                // both are logged.
                switch (p_strView)
                {
                    case "MailsViewUserControl":
                        MailsViewUserControl mailsViewContrl =
                            (MailsViewUserControl)ViewDict[p_strView];
                        mailsViewContrl.UpdateCurrentFolderName(p_currentFolderName);
                        break;
                    case "CalendarsViewUserControl":
                        CalendarsViewUserControl calendarsViewContrl =
                            (CalendarsViewUserControl)ViewDict[p_strView];
                        calendarsViewContrl.UpdateCurrentFolderName(p_currentFolderName);
                        break;
                    case "ContactsViewUserControl":
                        ContactsViewUserControl contactsViewContrl =
                            (ContactsViewUserControl)ViewDict[p_strView];
                        contactsViewContrl.UpdateCurrentFolderName(p_currentFolderName);
                        break;
                    case "TasksViewUserControl":
                        TasksViewUserControl tasksViewContrl =
                            (TasksViewUserControl)ViewDict[p_strView];
                        tasksViewContrl.UpdateCurrentFolderName(p_currentFolderName);
                        break;
                    case "NotesViewUserControl":
                        NotesViewUserControl notesViewContrl =
                            (NotesViewUserControl)ViewDict[p_strView];
                        notesViewContrl.UpdateCurrentFolderName(p_currentFolderName);
                        break;
                    case "JournalsViewUserControl":
                        JournalsViewUserControl journalViewContrl =
                            (JournalsViewUserControl)ViewDict[p_strView];
                        journalViewContrl.UpdateCurrentFolderName(p_currentFolderName);
                        break;
                }
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "UpdtateCurrentFolderName", e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveScan()
        {
            try
            {
                // m_SelectedFilePath must already name a file with a registered reader. Otherwise
                // nothing is saved and no error is logged.
                if (m_FilePath_ReaderObj.ContainsKey(m_SelectedFilePath))
                {
                    IReader2 reader = m_FilePath_ReaderObj[m_SelectedFilePath];
                    // The reader is stored together with the selected file path, so the same path
                    // is the one DatabaseManager receives.
                    DatabaseManager.AddReaderToDatabase(reader, m_SelectedFilePath);
                }
            }
            catch (Exception e)
            {
                // Failures are logged with the label "serializeReader", not the method name
                // SaveScan.
                LogObj.LogError(CLASS_NAME, "serializeReader", e);
            }
        }
        #endregion
    }
}
