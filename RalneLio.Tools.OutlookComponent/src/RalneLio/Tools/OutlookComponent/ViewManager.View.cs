using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using GalneVan.Widgets.SysMessagingPreviewList;
using GalneVan.Widgets.SysMessagingPreviewList.TabControls;
using GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;

namespace RalneLio.Tools.OutlookComponent
{
    internal static partial class ViewManager
    {
        /// <summary>
        /// The main window that the reader events fill; the window sets it when it is created.
        /// </summary>
        internal static OutlookStyleUIView OutlookStyleUIObj;

        /// <summary>
        /// Set when an item is handed to a preview view; ShowFolderItems reads it.
        /// </summary>
        private static bool m_blItemShown;

        /// <summary>
        /// The image of an empty image cell.
        /// </summary>
        private static readonly System.Drawing.Bitmap m_BlankImage = new System.Drawing.Bitmap(1, 1);

        /// <summary>
        /// Item types in the order a folder's tables are looked up, with the list view and the
        /// preview view that show each.
        /// </summary>
        private static readonly string[,] m_ItemTypeViews = new string[,]
        {
            { Common.ItemType.Mail, Common.ViewsList.MailsViewUserControl, Common.ViewsList.MailViewUserControl },
            { Common.ItemType.Contact, Common.ViewsList.ContactsViewUserControl, Common.ViewsList.ContactViewUserControl },
            { Common.ItemType.Calendar, Common.ViewsList.CalendarsViewUserControl, Common.ViewsList.MailViewUserControl },
            { Common.ItemType.Task, Common.ViewsList.TasksViewUserControl, Common.ViewsList.TaskViewUserControl },
            { Common.ItemType.Note, Common.ViewsList.NotesViewUserControl, Common.ViewsList.MailViewUserControl },
            { Common.ItemType.Journal, Common.ViewsList.JournalsViewUserControl, Common.ViewsList.MailViewUserControl }
        };

        /// <summary>
        /// Creates the item list views (in p_ListContainer) and the preview views (in
        /// p_PreviewContainer), hidden, and registers them in ViewDict by their names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadViews(Control p_ListContainer, Control p_PreviewContainer)
        {
            try
            {
                MailsViewUserControl l_MailsView = new MailsViewUserControl(GetColumnsTable(Common.ViewsList.MailsViewUserControl));
                l_MailsView.eGetMailObject += delegate (object p_Id) { ShowItem(p_Id, Common.ViewsList.MailViewUserControl); };
                l_MailsView.eve_del_Export_From_Grid += delegate (object p_Id, int p_iRow, int p_iColumn) { ExportFromList(p_Id); };
                l_MailsView.evt_TopCkBoxChecked += delegate (bool p_Checked) { StoreCkBoxValue(Common.ViewsList.MailsViewUserControl, p_Checked); };
                ContactsViewUserControl l_ContactsView = new ContactsViewUserControl(GetColumnsTable(Common.ViewsList.ContactsViewUserControl));
                l_ContactsView.eGetContactObject += delegate (object p_Id) { ShowItem(p_Id, Common.ViewsList.ContactViewUserControl); };
                l_ContactsView.eve_del_Export_From_Grid += delegate (object p_Id, int p_iRow, int p_iColumn) { ExportFromList(p_Id); };
                l_ContactsView.evt_TopCkBoxChecked += delegate (bool p_Checked) { StoreCkBoxValue(Common.ViewsList.ContactsViewUserControl, p_Checked); };
                CalendarsViewUserControl l_CalendarsView = new CalendarsViewUserControl(GetColumnsTable(Common.ViewsList.CalendarsViewUserControl));
                l_CalendarsView.eGetCalendarObject += delegate (object p_Id) { ShowItem(p_Id, Common.ViewsList.MailViewUserControl); };
                l_CalendarsView.eve_del_Export_From_Grid += delegate (object p_Id, int p_iRow, int p_iColumn) { ExportFromList(p_Id); };
                l_CalendarsView.evt_TopCkBoxChecked += delegate (bool p_Checked) { StoreCkBoxValue(Common.ViewsList.CalendarsViewUserControl, p_Checked); };
                TasksViewUserControl l_TasksView = new TasksViewUserControl(GetColumnsTable(Common.ViewsList.TasksViewUserControl));
                l_TasksView.eGetTaskObject += delegate (object p_Id) { ShowItem(p_Id, Common.ViewsList.TaskViewUserControl); };
                l_TasksView.eve_del_Export_From_Grid += delegate (object p_Id, int p_iRow, int p_iColumn) { ExportFromList(p_Id); };
                l_TasksView.evt_TopCkBoxChecked += delegate (bool p_Checked) { StoreCkBoxValue(Common.ViewsList.TasksViewUserControl, p_Checked); };
                NotesViewUserControl l_NotesView = new NotesViewUserControl(GetColumnsTable(Common.ViewsList.NotesViewUserControl));
                l_NotesView.eGetNoteObject += delegate (object p_Id) { ShowItem(p_Id, Common.ViewsList.MailViewUserControl); };
                l_NotesView.eve_del_Export_From_Grid += delegate (object p_Id, int p_iRow, int p_iColumn) { ExportFromList(p_Id); };
                l_NotesView.evt_TopCkBoxChecked += delegate (bool p_Checked) { StoreCkBoxValue(Common.ViewsList.NotesViewUserControl, p_Checked); };
                JournalsViewUserControl l_JournalsView = new JournalsViewUserControl(GetColumnsTable(Common.ViewsList.JournalsViewUserControl));
                l_JournalsView.eGetJournalObject += delegate (object p_Id) { ShowItem(p_Id, Common.ViewsList.MailViewUserControl); };
                l_JournalsView.eve_del_Export_From_Grid += delegate (object p_Id, int p_iRow, int p_iColumn) { ExportFromList(p_Id); };
                l_JournalsView.evt_TopCkBoxChecked += delegate (bool p_Checked) { StoreCkBoxValue(Common.ViewsList.JournalsViewUserControl, p_Checked); };

                TaskTabControl l_TaskTabControl = new TaskTabControl();
                l_TaskTabControl.TabsVisibility = new SysPreviewTabControl.TabsVisibilityDetails();
                l_TaskTabControl.TabsVisibility.ContactView = true;
                l_TaskTabControl.TabsVisibility.AttachmentView = true;

                AddView(p_ListContainer, Common.ViewsList.MailsViewUserControl, l_MailsView);
                AddView(p_ListContainer, Common.ViewsList.ContactsViewUserControl, l_ContactsView);
                AddView(p_ListContainer, Common.ViewsList.CalendarsViewUserControl, l_CalendarsView);
                AddView(p_ListContainer, Common.ViewsList.TasksViewUserControl, l_TasksView);
                AddView(p_ListContainer, Common.ViewsList.NotesViewUserControl, l_NotesView);
                AddView(p_ListContainer, Common.ViewsList.JournalsViewUserControl, l_JournalsView);
                AddView(p_PreviewContainer, Common.ViewsList.MailViewUserControl, new SysPreviewTabControl());
                AddView(p_PreviewContainer, Common.ViewsList.ContactViewUserControl, new ContactTabControl());
                AddView(p_PreviewContainer, Common.ViewsList.TaskViewUserControl, l_TaskTabControl);
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "LoadViews", f_ex);
            }
        }

        /// <summary>
        /// Export Selected of a list view: the window's export options export the items checked in
        /// the list, handed on as their ids, or, when none is, the item of the row that the list
        /// hands on (p_ItemId). The list shows the folder table of p_ItemId, or, for a mail while it
        /// shows the search's hits, their copies of the folders' rows.
        /// </summary>
        private static void ExportFromList(object p_ItemId)
        {
            DataTable l_Shown = p_ItemId is MailID ? m_SearchHits : null;
            if (l_Shown == null)
                IsItemsSelected(p_ItemId, out l_Shown);
            ArrayList l_Ticked = new ArrayList();
            foreach (DataRow l_Row in l_Shown == null ? new DataRow[0] : l_Shown.Select("[Select All] = true"))
            {
                l_Ticked.Add(l_Row[UserInput.MailsDtColumns.Tag]);
            }
            if (l_Ticked.Count > 0)
                OutlookStyleUIObj.ShowExportOptions(Common.ExportType.ExpAllSelectedItems, l_Ticked);
            else
                OutlookStyleUIObj.ShowExportOptions(Common.ExportType.ExpCurrentItem, p_ItemId);
        }

        /// <summary>
        /// The column table that a list view copies its grid columns from; the item id (Tag), type
        /// and deleted flag columns are hidden, and the headers of the two image columns show the
        /// mail and attachment images.
        /// </summary>
        private static DataTable GetColumnsTable(string p_strView)
        {
            DataTable l_DataTable = UserInput.GetDataTable(p_strView);
            l_DataTable.Columns[UserInput.MailsDtColumns.Tag].ExtendedProperties["Hidden"] = true;
            l_DataTable.Columns[UserInput.MailsDtColumns.Type].ExtendedProperties["Hidden"] = true;
            l_DataTable.Columns["m_IsDeleted"].ExtendedProperties["Hidden"] = true;
            l_DataTable.Columns[UserInput.MailsDtColumns.Icon].ExtendedProperties["Image"] = Common.BitMapReadMailImg;
            l_DataTable.Columns[UserInput.MailsDtColumns.Image].ExtendedProperties["Image"] = Common.BitMapAttachImg;
            return l_DataTable;
        }

        private static void AddView(Control p_Container, string p_strView, Control p_View)
        {
            ShowEmptyImageCellsBlank(p_View);
            p_View.Name = p_strView;
            p_View.Dock = DockStyle.Fill;
            p_View.Visible = false;
            p_Container.Controls.Add(p_View);
            ViewDict[p_strView] = p_View;
        }

        /// <summary>
        /// An empty (DBNull) cell of an image column (an item without attachment) is shown as no
        /// image, a blank one; Mono's grid cannot convert DBNull and stops painting the list, and
        /// draws its missing-image mark for null.
        /// </summary>
        private static void ShowEmptyImageCellsBlank(Control p_Control)
        {
            DataGridView l_Grid = p_Control as DataGridView;
            if (l_Grid != null)
            {
                l_Grid.CellFormatting += delegate (object sender, DataGridViewCellFormattingEventArgs e)
                {
                    if (e.Value is DBNull && e.ColumnIndex >= 0 && l_Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn)
                    {
                        e.Value = m_BlankImage;
                        e.FormattingApplied = true;
                    }
                };
            }
            foreach (Control l_Child in p_Control.Controls)
            {
                ShowEmptyImageCellsBlank(l_Child);
            }
        }

        /// <summary>
        /// Shows the items of a folder in the list view of their type (the first type the folder
        /// has items of; the mail list when it has none) with the matching preview view.
        /// Returns the name of the list view shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ShowFolderItems(FolderID p_FolderID, string p_strFolderName)
        {
            string l_strListView = Common.ViewsList.MailsViewUserControl;
            try
            {
                DataTable l_DataTable = null;
                int l_iType = 0;
                for (int l_iIndex = 0; l_iIndex < m_ItemTypeViews.GetLength(0) && l_DataTable == null; l_iIndex++)
                {
                    l_DataTable = GetFolderItemsTable(p_FolderID, m_ItemTypeViews[l_iIndex, 0]);
                    l_iType = l_DataTable != null ? l_iIndex : 0;
                }
                if (l_DataTable == null)
                {
                    l_DataTable = UserInput.GetDataTable(l_strListView);
                }
                l_strListView = m_ItemTypeViews[l_iType, 1];
                string l_strPreview = m_ItemTypeViews[l_iType, 2];

                foreach (string l_strView in ViewDict.Keys)
                {
                    if (l_strView != l_strListView && l_strView != l_strPreview)
                    {
                        ViewDict[l_strView].Visible = false;
                    }
                }
                DisplayView(new string[] { l_strListView, l_strPreview }, true);
                m_CurrentlyViewedReadrId = p_FolderID.m_objMailboxId.m_strReaderID;
                if (l_strListView == Common.ViewsList.MailsViewUserControl)
                    m_SearchHits = null;
                ShowListItems(l_strListView, l_strPreview, l_DataTable);
                UpdtateCurrentFolderName(l_strListView, p_strFolderName);
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "ShowFolderItems", f_ex);
            }
            return l_strListView;
        }

        /// <summary>
        /// Empties the preview view and the list view, gives the list the rows of p_DataTable and
        /// shows its first item in the preview.
        /// </summary>
        private static void ShowListItems(string p_strListView, string p_strPreview, DataTable p_DataTable)
        {
            ((SysPreviewTabControl)ViewDict[p_strPreview]).SetObjectToView(null);
            m_blItemShown = false;

            Control l_View = ViewDict[p_strListView];
            lock (lockDtaTable)
            {
                // Emptied first, so that every row of the table is added anew.
                foreach (DataTable l_Table in new DataTable[] { null, p_DataTable })
                {
                    if (l_View is MailsViewUserControl) ((MailsViewUserControl)l_View).AssignDataTable(l_Table);
                    else if (l_View is ContactsViewUserControl) ((ContactsViewUserControl)l_View).AssignDataTable(l_Table);
                    else if (l_View is CalendarsViewUserControl) ((CalendarsViewUserControl)l_View).AssignDataTable(l_Table);
                    else if (l_View is TasksViewUserControl) ((TasksViewUserControl)l_View).AssignDataTable(l_Table);
                    else if (l_View is NotesViewUserControl) ((NotesViewUserControl)l_View).AssignDataTable(l_Table);
                    else if (l_View is JournalsViewUserControl) ((JournalsViewUserControl)l_View).AssignDataTable(l_Table);
                }
            }
            // The list opens its first row itself unless that row is the one it sent last; then
            // the preview is given it here.
            if (!m_blItemShown && p_DataTable.Rows.Count > 0)
            {
                ShowItem(p_DataTable.Rows[0][UserInput.MailsDtColumns.Tag], p_strPreview);
            }
        }

        /// <summary>
        /// Reads the item of an id (MailID, ContactID...) that a list view hands on from the reader
        /// of its file and shows it in the named preview view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ShowItem(object p_ItemId, string p_strPreview)
        {
            try
            {
                GenericItemID l_ItemID = p_ItemId as GenericItemID;
                if (l_ItemID == null)
                {
                    return;
                }
                m_blItemShown = true;
                GenericMessageItem l_Item = ReadItem(l_ItemID);
                ((SysPreviewTabControl)ViewDict[p_strPreview]).SetObjectToView(l_Item);
            }
            catch (Exception f_ex)
            {
                LogObj.LogError(CLASS_NAME, "ShowItem", f_ex);
            }
        }

        /// <summary>
        /// Reads the item of an id (MailID, ContactID...) from the reader of its file; null for an
        /// id of another type.
        /// </summary>
        private static GenericMessageItem ReadItem(GenericItemID p_ItemID)
        {
            IReader2 l_Reader = m_ReaderId_ReaderObj[p_ItemID.m_objFolderID.m_objMailboxId.m_strReaderID];
            GetParams l_GetParams = new GetParams();
            if (p_ItemID is MailID) return l_Reader.GetMail(l_GetParams, (MailID)p_ItemID);
            if (p_ItemID is ContactID) return l_Reader.GetContact(l_GetParams, (ContactID)p_ItemID);
            if (p_ItemID is DistributionListID) return l_Reader.GetDistributionList(l_GetParams, (DistributionListID)p_ItemID);
            if (p_ItemID is AppointmentID) return l_Reader.GetCalendar(l_GetParams, (AppointmentID)p_ItemID);
            if (p_ItemID is TaskID) return l_Reader.GetTask(l_GetParams, (TaskID)p_ItemID);
            if (p_ItemID is NoteID) return l_Reader.GetNote(l_GetParams, (NoteID)p_ItemID);
            if (p_ItemID is JournalID) return l_Reader.GetJournal(l_GetParams, (JournalID)p_ItemID);
            return null;
        }
    }
}
