/*
 * Shows a folder's notes in a virtual-mode grid under a header strip that holds a section label
 * and an export button, and keeps a tick box drawn over the "Select All" column header in step
 * with the per-row ticks. The second constructor builds the grid columns from a schema table,
 * AssignDataTable hands the grid its data, and the clear methods empty it, each moving to the UI
 * thread first. Row ticks live in the grid's m_dtCacheSource table: a header box change rewrites
 * every row there, while clicks, keys and added rows recount that table to move the box between
 * Checked, Indeterminate and Unchecked. Clicks and keys also raise events for the owner: the note
 * to preview, right-clicks, exports and header tick changes. ProcessChkedChange is the shared flag
 * that lets code set the header box without its CheckedChanged handler rewriting every row.
 */
using TORTEZA.SysMessagingItems;
using GalneVan.Tools.SysMVPCommon;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// Notes list view. The handlers expect a "Select All" bool column at grid index 0 and a "Tag"
    /// column holding GenericItemID values, reading the first by position and the second by name.
    /// </summary>
    public class NotesViewUserControl : MVPUserControlView
    {
        /// <summary>
        /// Tick box laid over the Select All header. The Load handler creates it only when that
        /// column is visible, so otherwise it stays null, and the methods that use it without a
        /// check throw into their catch blocks.
        /// </summary>
        private CheckBox m_CkBox;

       /// <summary>
       /// Handler shapes for the public events: the note to preview, an export or right-click
       /// carrying the row's Tag value and its cell position, and the header tick state.
       /// </summary>
       public delegate void GetNoteObject(object p_NotesObj);
       public delegate void del_Export_From_Grid(object p_NoteId, int RowIndex, int ColumnIndex);
       public delegate void del_RightClick(object p_MailId, int RowIndex, int ColumnIndex);
       public delegate void del_TopCkBoxChecked(bool p_Checked);
        
        /// <summary>
        /// Raised with a row's Tag value when CellClick opens a different note, and with the first
        /// row's Tag after a header click.
        /// </summary>
        public event GetNoteObject eGetNoteObject;

        /// <summary>
        /// Raised with true when the first tick appears among unticked rows or when every row
        /// becomes ticked, with false when every row becomes unticked, and with the box's Checked
        /// value after a header box click.
        /// </summary>
        public event del_TopCkBoxChecked evt_TopCkBoxChecked;

        /// <summary>
        /// Raised on a right-click over a row, after that row has been selected.
        /// </summary>
        public event del_RightClick evt_RightClick;

        /// <summary>
        /// Raised by the export button for the row at RowIndex.
        /// </summary>
        public event del_Export_From_Grid eve_del_Export_From_Grid;


        /// <summary>
        /// Delegate types used only to marshal AssignDataTable, the clear methods and the refresh
        /// back onto the grid's UI thread through Invoke.
        /// </summary>
        private delegate void m_AssignDataTable(DataTable p_Dt);
      
        private delegate void m_Clear();

        private delegate void m_Refresh();

        /// <summary>
        /// Tick state that newly added rows take, and that RowsAdded uses to set the header box.
        /// CheckCkBox and StoreCkBoxValue write it.
        /// </summary>
        bool CKBoxValue = false;
        /// <summary>
        /// When false, the next CheckedChanged of the header box only sets it back to true and
        /// skips the pass that writes every row's tick. Code lowers it just before setting the
        /// box's CheckState itself.
        /// </summary>
        bool ProcessChkedChange = true;
       
        /// <summary>
        /// Schema table from the second constructor. CellPainting reads header images from its
        /// columns and DisposeMembers disposes it, so the control owns the table it is given.
        /// </summary>
        private DataTable m_DataTable = null;

        /// <summary>
        /// Holds the shortcut-key map, which ProcessCmdKey re-reads on every key press.
        /// </summary>
        private Common m_objCommon;
        public bool HeaderCheckDisable;
        public bool HeaderCheckboxVal;
        /// <summary>
        /// Row of the last mouse click or CellClick. The export button and the Up-key sync act on
        /// this row. It starts at 0.
        /// </summary>
        private int RowIndex;
        /// <summary>
        /// Column of the last mouse click; only the MouseClick handler sets it.
        /// </summary>
        private int ColumnIndex;
        private bool m_bIsExportSelected;
        /// <summary>
        /// Tag value of the note last raised through eGetNoteObject. It is used to avoid raising
        /// the same note again.
        /// </summary>
        private object f_NotesObj;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridViewNotes;
        private System.Windows.Forms.Panel panel_Section;
        private System.Windows.Forms.Label label_SectionName;
        private System.Windows.Forms.PictureBox pictureBox_SectionIcon;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel1;
        private GalneVan.Tools.SysButton.SysButton sysBtnExport;


        /// <summary>
        /// Builds the designer layout only: the grid gets no columns here and m_DataTable stays
        /// null.
        /// </summary>
        public NotesViewUserControl()
        {
            m_objCommon = new Common();
            RowIndex = 0;
            ColumnIndex = 0;
            m_bIsExportSelected = false;
            f_NotesObj = null;
            InitializeComponent();
        }

        /// <summary>
        /// Adds one grid column per schema column in the schema's order, so grid and schema column
        /// indices match. CellPainting and the fixed indices in OnLanguageChanged rely on that
        /// match.
        /// </summary>
        public NotesViewUserControl(DataTable p_ColsDataTable)
        {
            m_objCommon = new Common();
            RowIndex = 0;
            ColumnIndex = 0;
            m_bIsExportSelected = false;
            f_NotesObj = null;
            InitializeComponent();
            m_DataTable = p_ColsDataTable;

            DataGridViewColumn dgvc = null;
            foreach (DataColumn col in p_ColsDataTable.Columns)
            {
                // Bool columns get tick cells, Image or Bitmap columns get picture cells, and
                // every other type gets text cells.
                if (col.DataType == typeof(bool))
                    dgvc = new DataGridViewCheckBoxColumn();
                else if (col.DataType == typeof(System.Drawing.Image) || col.DataType == typeof(System.Drawing.Bitmap))
                {
                    dgvc = new DataGridViewImageColumn();
                    // A null NullValue makes an empty image cell draw nothing instead of the
                    // grid's default missing-image picture.
                    dgvc.DefaultCellStyle.NullValue = null;
                }
                else
                    dgvc = new DataGridViewTextBoxColumn();
                
                // The tick column and Bitmap columns become fixed 20-pixel columns with a blank
                // header. CellPainting draws a Bitmap column's header picture in place of text.
                if (col.ColumnName == "Select All" || col.DataType == typeof(System.Drawing.Bitmap))
                {
                    dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgvc.Name = col.ColumnName;
                    dgvc.HeaderText = "";
                    dgvc.Width = 20;
                    dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvc.Resizable = DataGridViewTriState.False;
                }
                else
                {
                    dgvc.Name = col.ColumnName;
                }

                // A column without a "Hidden" extended property gives null here, which converts to
                // false, so the column stays visible. Hiding Select All also stops the Load
                // handler from creating the header box.
                if (Convert.ToBoolean(col.ExtendedProperties["Hidden"]))
                    dgvc.Visible = false;

                sysDataGridViewNotes.Columns.Add(dgvc);
            }
        }


        /// <summary>
        /// Gives the grid its rows through SetVirtualDataSource, and enables the header box only
        /// when a table was passed.
        /// </summary>
        public void AssignDataTable(DataTable p_DataTable)
        {
            try
            {
                // A call from another thread re-enters this method on the grid's thread through
                // Invoke and waits for it. The return keeps the original call from running the
                // body a second time.
                if (sysDataGridViewNotes.InvokeRequired)
                {
                    sysDataGridViewNotes.Invoke(new m_AssignDataTable(AssignDataTable), new object[] { p_DataTable });
                    return;
                }

                sysDataGridViewNotes.SetVirtualDataSource(p_DataTable);
                if (p_DataTable != null && m_CkBox != null)
                    m_CkBox.Enabled = true;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "AssignDataTable", ex);
            }
        }


        /// <summary>
        /// Sets the selected language, then relabels grid columns 2, 3 and 4 and the export button.
        /// The fixed indices assume the schema orders its columns that way; with fewer than five
        /// columns the lookup throws into the catch and the button text is left unchanged.
        /// </summary>
        public void OnLanguageChanged(string Langauge)
        {
            string sMethodName = "OnLanguageChanged";
            try
            {
                ResourceMapper.SelectedLanguage = Langauge;
                sysDataGridViewNotes.Columns[2].HeaderText = ResourceFetcher.GetString("NOTES_SUBJECT");
                sysDataGridViewNotes.Columns[3].HeaderText = ResourceFetcher.GetString("NOTES_CREATED");
                sysDataGridViewNotes.Columns[4].HeaderText = ResourceFetcher.GetString("NOTES_CATEGORIES");

                sysBtnExport.Text = ResourceFetcher.GetString("EXPORTSELECTEDBTNTEXT");
              
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", sMethodName, ex);
            }
        }

        /// <summary>
        /// Runs the grid's UpdateSysGridView on its UI thread, using the same Invoke re-entry as
        /// AssignDataTable.
        /// </summary>
        public void UpdateNotesViewUserCtrl()
        {
            try
            {
                if (sysDataGridViewNotes.InvokeRequired)
                {
                    sysDataGridViewNotes.Invoke(new m_Refresh(UpdateNotesViewUserCtrl));
                    return;
                }

                sysDataGridViewNotes.UpdateSysGridView();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "Refresh", ex);
            }
        }


        /// <summary>
        /// Stores the tick state for later rows and sets the header box to match. When the flag is
        /// up, a change between unticked and ticked goes through CheckedChanged and rewrites every
        /// row's tick. If the box was never created, the value is still stored and the error is
        /// logged.
        /// </summary>
        public void CheckCkBox(bool p_Check)
        {
            try
            {
                CKBoxValue = p_Check;
                m_CkBox.Checked = p_Check;
            }
            catch (Exception e)
            {
                MainUserControl.LogError("NotesViewUserControl", "CheckCkBox", e);
            }
        }

        /// <summary>
        /// The label has UseMnemonic off, so an ampersand in a folder name is shown as typed.
        /// </summary>
        public void UpdateCurrentFolderName(string p_folderName)
        {
            try
            {
                label_SectionName.Text = p_folderName;
            }
            catch (Exception e)
            {
                MainUserControl.LogError("NotesViewUserControl", "UpdateCurrentFolderName", e);
            }
        }



        /// <summary>
        /// Empties both the grid's rows and its SysDataGridView cache, and disables the header box
        /// until AssignDataTable supplies new data. ClearNotesViewUserCtrl empties only the rows.
        /// </summary>
        public void ClearCatchedGridValue()
        {
            try
            {
                if (sysDataGridViewNotes.InvokeRequired)
                {
                    sysDataGridViewNotes.Invoke(new m_Clear(ClearCatchedGridValue));
                    return;
                }
                sysDataGridViewNotes.Rows.Clear();

                sysDataGridViewNotes.ClearSysGridView();

                if (m_CkBox != null)
                    m_CkBox.Enabled = false;

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "ClearNotesViewUserCtrl", ex);
            }
        }

        /// <summary>
        /// Maps the key through the shortcut dictionary to a command name; a key with no entry
        /// keeps an empty name and reaches the default case. The method returns false in every
        /// case, so the key is never marked handled and normal key processing still follows.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            m_objCommon.m_strShortcutKeys = ResourceFetcher.LocalManager.m_dictShortcutKeys;
            string sshortcutkey = "";
           
            try
            {

                if (m_objCommon.m_strShortcutKeys.ContainsKey((int)keyData))
                {
                    m_objCommon.m_strShortcutKeys.TryGetValue((int)keyData, out sshortcutkey);

                }
                switch (sshortcutkey)
                {
                    // Simulates a click one row down and one column right. With no current cell
                    // this throws and the silent catch below swallows it. On the last row, the row
                    // index runs past the grid and CellClick's lookup throws into its own catch.
                    case "down":
                        sysDataGridViewNotes_CellClick(sysDataGridViewNotes, new DataGridViewCellEventArgs(sysDataGridViewNotes.CurrentCell.ColumnIndex + 1, sysDataGridViewNotes.CurrentCell.RowIndex + 1));
                        break;
                    // On row 0 the simulated row index is -1, and CellClick's single-selection
                    // path returns on it.
                    case "up":
                        sysDataGridViewNotes_CellClick(sysDataGridViewNotes, new DataGridViewCellEventArgs(sysDataGridViewNotes.CurrentCell.ColumnIndex - 1, sysDataGridViewNotes.CurrentCell.RowIndex - 1));
                        break;
                    // Flips the current row's tick in the cache, then recounts ticked rows to move
                    // the header box. Example: with 5 rows and 4 ticked, ticking the fifth gives 5
                    // true matches, which equals RowCount, so the box goes Checked and
                    // evt_TopCkBoxChecked(true) is raised.
                    case "check":
                        if (sysDataGridViewNotes.CurrentCell != null)
                        {
                            // Column 0 is read as the tick, and its text must parse as a bool; a
                            // null cell throws into the silent catch.
                            if (!Boolean.Parse(sysDataGridViewNotes[0, sysDataGridViewNotes.CurrentCell.RowIndex].Value.ToString()))
                            {
                                // The cache row is found by grid row index, so the cache's row
                                // order has to match the grid's.
                                sysDataGridViewNotes.m_dtCacheSource.Rows[sysDataGridViewNotes.CurrentCell.RowIndex]["Select All"] = true;
                                if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = true").Length)
                                {
                                    if (m_CkBox.CheckState == CheckState.Unchecked || m_CkBox.CheckState == CheckState.Indeterminate)
                                    {
                                        // Lowered so that the CheckedChanged this assignment may
                                        // raise does not rewrite every row.
                                        ProcessChkedChange = false;
                                        m_CkBox.CheckState = CheckState.Checked;
                                        if (evt_TopCkBoxChecked != null)
                                            evt_TopCkBoxChecked(true);
                                    }
                                }
                                else
                                {
                                    if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Unchecked)
                                    {
                                        // Only a move from no ticks to some raises the event.
                                        // Checked to Indeterminate stays silent.
                                        if (m_CkBox.CheckState == CheckState.Unchecked)
                                        {
                                            if (evt_TopCkBoxChecked != null)
                                                evt_TopCkBoxChecked(true);
                                        }
                                        ProcessChkedChange = false;
                                        m_CkBox.CheckState = CheckState.Indeterminate;
                                    }
                                }
                            }
                            else if (Boolean.Parse(sysDataGridViewNotes[0, sysDataGridViewNotes.CurrentCell.RowIndex].Value.ToString()))
                            {
                                sysDataGridViewNotes.m_dtCacheSource.Rows[sysDataGridViewNotes.CurrentCell.RowIndex]["Select All"] = false;
                                // Every row counting as false here means the tick just cleared was
                                // the last one.
                                if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = false").Length)
                                {
                                    if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Indeterminate)
                                    {
                                        ProcessChkedChange = false;
                                        m_CkBox.CheckState = CheckState.Unchecked;
                                        evt_TopCkBoxChecked(false);
                                    }
                                }
                                else
                                {
                                    if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Unchecked))
                                    {
                                        ProcessChkedChange = false;
                                        m_CkBox.CheckState = CheckState.Indeterminate;
                                    }
                                }
                            }
                            // Repaints so the virtual cells show the changed tick.
                            sysDataGridViewNotes.Refresh();
                        }
                        break;
                    // Keyboard header toggle: a partly ticked or unticked box goes to Checked, and
                    // a Checked box goes to Unchecked.
                    case "checkall":
                        if (m_CkBox.CheckState == CheckState.Indeterminate)
                        {
                            m_CkBox.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            bool bCheck = (m_CkBox.CheckState == CheckState.Unchecked) ? true : false;
                            if (bCheck)
                                m_CkBox.CheckState = CheckState.Checked;
                            else
                                m_CkBox.CheckState = CheckState.Unchecked;
                        }
                        // The rows follow the box here, as from Indeterminate Checked stays true
                        // and no CheckedChanged comes.
                        this.m_CkBox_CheckedChanged(m_CkBox, EventArgs.Empty);
                        // Reuses the header box's mouse handler to raise evt_TopCkBoxChecked with
                        // the new Checked value.
                        this.m_CkBox_MouseClick(m_CkBox, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        // Selected rows are drawn black on white, which hides the usual highlight
                        // until CellClick sets the highlight colours back.
                        sysDataGridViewNotes.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
                        sysDataGridViewNotes.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                        break;
                    default:
                        // Keys with no shortcut entry get the base handling, though its result is
                        // not passed on.
                        base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            catch (Exception)
            {
                /* Nothing should run here!! */
            }
            return false;

        }


        /// <summary>
        /// Empties the grid's rows and disables the header box, but leaves the SysDataGridView
        /// cache that ClearCatchedGridValue also clears.
        /// </summary>
        public void ClearNotesViewUserCtrl()
        {
            try
            {
                if (sysDataGridViewNotes.InvokeRequired)
                {
                    sysDataGridViewNotes.Invoke(new m_Clear(ClearNotesViewUserCtrl));
                    return;
                }
                sysDataGridViewNotes.Rows.Clear();

                if (m_CkBox != null)
                    m_CkBox.Enabled = false;

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "ClearNotesViewUserCtrl", ex);
            }
        }

        /// <summary>
        /// Stores the tick state for later added rows without touching the header box.
        /// </summary>
        public void StoreCkBoxValue(bool p_Check)
        {
            try
            {
                CKBoxValue = p_Check;
            }
            catch (Exception e)
            {
                MainUserControl.LogError("NotesViewUserControl", "CheckCkBox", e);
            }
        }
        /// <summary>
        /// Handles a cell click; ProcessCmdKey and RowsAdded also call it with made-up arguments.
        /// With more than one row selected it only ticks rows. With one row it syncs the header box
        /// to the clicked tick cell and opens the row's note.
        /// </summary>
        private void sysDataGridViewNotes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Restores the highlight colours that the checkall shortcut replaced.
            sysDataGridViewNotes.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            sysDataGridViewNotes.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;

            DataGridViewSelectedRowCollection selectedRows = sysDataGridViewNotes.SelectedRows;

            // Multi-row path: ticks each unticked selected row in the cache and syncs the header
            // box after each one. It never clears a tick, ignores the event arguments, opens no
            // note and leaves RowIndex as it was.
            if (sysDataGridViewNotes.SelectedRows.Count > 1)
            {
                for (int i = 0; i < sysDataGridViewNotes.SelectedRows.Count; i++)
                {
                    if (sysDataGridViewNotes.CurrentCell != null)
                    {
                        // Rows that are already ticked are left as they are.
                        if (Boolean.Parse(sysDataGridViewNotes[0, sysDataGridViewNotes.SelectedRows[i].Index].Value.ToString()))
                        {

                        }
                        else if (!Boolean.Parse(sysDataGridViewNotes[0, sysDataGridViewNotes.SelectedRows[i].Index].Value.ToString()))
                        {

                            sysDataGridViewNotes.m_dtCacheSource.Rows[sysDataGridViewNotes.SelectedRows[i].Index]["Select All"] = true;
                            if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if (m_CkBox.CheckState == CheckState.Unchecked || m_CkBox.CheckState == CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Checked;
                                    evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Unchecked))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                        sysDataGridViewNotes.Refresh();
                    }
                }
            }

            else
            {
                try
                {
                    // -1 comes from a header click or from the up shortcut on the first row.
                    if (e.RowIndex == -1)
                        return;

                    int rowIndex = e.RowIndex;
                    int colIndex = e.ColumnIndex;

                    // Reads the tick the cell already shows. This method does not change it; it
                    // only brings the header box in line. Example: with 3 rows where the clicked
                    // one is now unticked and the other two are ticked, 1 of 3 counts as false, so
                    // a Checked box turns Indeterminate and no event is raised.
                    if (colIndex == sysDataGridViewNotes.Columns["Select All"].Index)
                    {
                        if (Convert.ToBoolean(sysDataGridViewNotes[colIndex, rowIndex].Value))
                        {
                            if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if ((m_CkBox.CheckState == CheckState.Unchecked) || (m_CkBox.CheckState == CheckState.Indeterminate))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Checked;
                                    if (evt_TopCkBoxChecked != null)
                                        evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Unchecked))
                                {
                                    // A move from no ticks to some raises
                                    // evt_TopCkBoxChecked(true) before the box turns
                                    // Indeterminate.
                                    if (m_CkBox.CheckState == CheckState.Unchecked)
                                    {
                                        if (evt_TopCkBoxChecked != null)
                                            evt_TopCkBoxChecked(true);
                                    }
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                        else if (!Convert.ToBoolean(sysDataGridViewNotes[colIndex, rowIndex].Value))
                        {
                            if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = false").Length)
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Indeterminate))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Unchecked;
                                    evt_TopCkBoxChecked(false);
                                }
                            }
                            else
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Unchecked))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                    }

                    // The Tag cell must hold a GenericItemID. The note is raised only when its
                    // m_strGenericID differs from the last one raised, so clicking the open note
                    // again raises nothing.
                    if (f_NotesObj != null)
                    {
                        if (((GenericItemID)f_NotesObj).m_strGenericID != ((GenericItemID)sysDataGridViewNotes.Rows[e.RowIndex].Cells["Tag"].Value).m_strGenericID)
                        {
                            f_NotesObj = sysDataGridViewNotes.Rows[e.RowIndex].Cells["Tag"].Value;
                            eGetNoteObject(f_NotesObj);
                        }
                    }
                    else
                    {
                        f_NotesObj = sysDataGridViewNotes.Rows[e.RowIndex].Cells["Tag"].Value;
                        eGetNoteObject(f_NotesObj);
                    }
                    // The row opened (by a click, an arrow key or a new folder's first row) is the
                    // one that Export Selected exports.
                    RowIndex = e.RowIndex;
                    sysDataGridViewNotes.Focus();
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError("NotesViewUserControl", "sysDataGridViewMails_CellClick", ex);
                }
            }
        }

        /// <summary>
        /// Creates the header tick box only when the Select All column is visible, and places it
        /// over column 0's header, so Select All is expected to be the first column. The box starts
        /// disabled until AssignDataTable passes a table.
        /// </summary>
        private void NotesViewUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                if (!sysDataGridViewNotes.Columns["Select All"].Visible)
                    return;

                m_CkBox = new CheckBox();

                //Get the column header cell bounds
                Rectangle rect = sysDataGridViewNotes.GetCellDisplayRectangle(0, -1, true);

                m_CkBox.Size = new Size(16, 16);

                m_CkBox.BackColor = Color.Transparent;

                //Change the location of the CheckBox to make it stay on the header

                Point p = new Point(
                    rect.Width / 2 - m_CkBox.Width / 2 + 1,
                    rect.Height / 2 - m_CkBox.Height / 2);

                m_CkBox.Location = p;

                m_CkBox.CheckedChanged += new EventHandler(m_CkBox_CheckedChanged);
                // Between Checked and Indeterminate no CheckedChanged comes to take the lowered
                // flag, so every state change raises it again, as in the mail list.
                m_CkBox.CheckStateChanged += delegate { ProcessChkedChange = true; };
                // A click ticks an unticked box and clears any other. The box's own cycle can take
                // a partly ticked box to Checked, which raises no CheckedChanged and so would leave
                // the rows as they are under a ticked box.
                m_CkBox.AutoCheck = false;
                m_CkBox.Click += delegate { m_CkBox.CheckState = m_CkBox.CheckState == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked; };
                m_CkBox.MouseClick += new MouseEventHandler(m_CkBox_MouseClick);
                // The box is added as a child of the grid, so its Location is in grid coordinates.
                sysDataGridViewNotes.Controls.Add(m_CkBox);
                m_CkBox.Enabled = false;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "JournalsViewUserControl_Load", ex);
            }
        }

        /// <summary>
        /// Clears a partly ticked box first, which unticks every row through CheckedChanged when
        /// the flag is up, then reports the box's Checked value.
        /// </summary>
        private void m_CkBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_CkBox.CheckState == CheckState.Indeterminate)
                    m_CkBox.CheckState = CheckState.Unchecked;
                if (evt_TopCkBoxChecked != null)
                    evt_TopCkBoxChecked(m_CkBox.Checked);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "m_CkBox_MouseClick", ex);
            }
        }

        /// <summary>
        /// Writes the header box state into every cache row: true when Checked and false otherwise.
        /// With a lowered flag the call does nothing but raise the flag again. With no cache table,
        /// no rows are written but the grid still repaints.
        /// </summary>
        private void m_CkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!ProcessChkedChange)
                {
                    ProcessChkedChange = true;
                    return;
                }

                if (m_CkBox.CheckState == CheckState.Checked)
                {
                    if (sysDataGridViewNotes.m_dtCacheSource != null)
                    {
                        for (int i = 0; i < sysDataGridViewNotes.m_dtCacheSource.Rows.Count; i++)
                            sysDataGridViewNotes.m_dtCacheSource.Rows[i]["Select All"] = true;
                    }
                }
                else
                {
                    if (sysDataGridViewNotes.m_dtCacheSource != null)
                    {
                        for (int i = 0; i < sysDataGridViewNotes.m_dtCacheSource.Rows.Count; i++)
                            sysDataGridViewNotes.m_dtCacheSource.Rows[i]["Select All"] = false;
                    }
                }

                sysDataGridViewNotes.Refresh();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "m_CkBox_CheckedChanged", ex);
            }

        }

        private void sysDataGridViewNotes_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }
        public void HeaderCheckBox_CheckedChanged(bool CheckBoxVal)
        {

        }

        /// <summary>
        /// Runs when the grid gains rows. A batch of more than one row sets the header box from
        /// CKBoxValue and the cache counts; a single row takes CKBoxValue as its tick and sets the
        /// box to match. It then opens a note when the batch starts at row 0, and colours rows
        /// marked m_IsDeleted red.
        /// </summary>
        private void sysDataGridViewNotes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (e.RowCount > 1)
                {
                    // Errors while setting the box, such as a missing header box, are swallowed
                    // here, so the note opening and red colouring below still run.
                    try
                    {
                        // Ticked mode: when every row already counts as ticked, the box goes
                        // Checked and the explicit call writes all rows, because setting a box
                        // that is already Checked raises no CheckedChanged. Otherwise the box
                        // shows Indeterminate.
                        if (CKBoxValue)
                        {
                            if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                m_CkBox.CheckState = CheckState.Checked;
                                this.m_CkBox_CheckedChanged(sender, e);
                            }
                            else
                            {
                                ProcessChkedChange = false;
                                m_CkBox.CheckState = CheckState.Indeterminate;
                            }

                        }
                        else
                        {
                            // Unticked mode: moving to Unchecked from Checked or Indeterminate
                            // fires CheckedChanged and clears every row's tick. The explicit call
                            // repeats that pass when every row already counts as false.
                            m_CkBox.CheckState = CheckState.Unchecked;
                            if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = false").Length)
                                this.m_CkBox_CheckedChanged(sender, e);
                        }

                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        // A partly ticked box is set from code here, so its CheckedChanged must not
                        // rewrite the ticks of every row; CheckStateChanged raises the flag again.
                        if (m_CkBox.CheckState == CheckState.Indeterminate)
                            ProcessChkedChange = false;
                        m_CkBox.Checked = CKBoxValue;
                        if (CKBoxValue)
                            m_CkBox.CheckState = CheckState.Checked;
                        else
                            m_CkBox.CheckState = CheckState.Unchecked;

                        // The single added row takes the stored tick in the cache.
                        sysDataGridViewNotes.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = CKBoxValue;
                    }
                    catch { }
                }

                // For a batch that starts at row 0, the made-up click on column 1 stays off the
                // Select All column, so with one row selected CellClick only opens row 0's note.
                if (e.RowIndex == 0)
                {
                    sysDataGridViewNotes_CellClick(sender, new DataGridViewCellEventArgs(1, e.RowIndex));

                }

                // Each added row whose cache entry has m_IsDeleted set is drawn in red. That
                // column must hold a bool: the cast throws on anything else, and the outer catch
                // then logs the error and the remaining rows are skipped.
                for (int iRow = e.RowIndex; iRow < e.RowIndex + e.RowCount; iRow++)
                if ((bool)sysDataGridViewNotes.m_dtCacheSource.Rows[iRow]["m_IsDeleted"])
                {
                    foreach (DataGridViewCell cell in sysDataGridViewNotes.Rows[iRow].Cells)
                    {
                        cell.Style.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "sysDataGridViewNotes_RowsAdded", ex);
            }
        }

        /// <summary>
        /// Shift with Up or Down ticks every unticked selected row, as the multi-row CellClick
        /// does, and returns. Any other key disables export and re-enables it while RowIndex is not
        /// negative. Up also re-syncs the header box from the cell at the stored RowIndex and
        /// ColumnIndex, which belong to the last click, not to the row the key moves to.
        /// </summary>
        private void sysDataGridViewNotes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Modifiers == Keys.Shift && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
                {
                    DataGridViewSelectedRowCollection selectedRows = sysDataGridViewNotes.SelectedRows;

                    if (sysDataGridViewNotes.SelectedRows.Count >= 1)
                    {
                        for (int i = 0; i < sysDataGridViewNotes.SelectedRows.Count; i++)
                        {
                            if (sysDataGridViewNotes.CurrentCell != null)
                            {
                                if (Boolean.Parse(sysDataGridViewNotes[0, sysDataGridViewNotes.SelectedRows[i].Index].Value.ToString()))
                                {

                                }
                                else if (!Boolean.Parse(sysDataGridViewNotes[0, sysDataGridViewNotes.SelectedRows[i].Index].Value.ToString()))
                                {
                                    sysDataGridViewNotes.m_dtCacheSource.Rows[sysDataGridViewNotes.SelectedRows[i].Index]["Select All"] = true;
                                    if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = true").Length)
                                    {
                                        if (m_CkBox.CheckState == CheckState.Unchecked || m_CkBox.CheckState == CheckState.Indeterminate)
                                        {
                                            ProcessChkedChange = false;
                                            m_CkBox.CheckState = CheckState.Checked;
                                            evt_TopCkBoxChecked(true);
                                        }
                                    }
                                    else
                                    {
                                        if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Unchecked))
                                        {
                                            ProcessChkedChange = false;
                                            m_CkBox.CheckState = CheckState.Indeterminate;
                                        }
                                    }
                                }
                                sysDataGridViewNotes.Refresh();
                            }
                        }

                        return;
                    }
                }

                sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;
                if (RowIndex >= 0)
                    sysBtnExport.Enabled = true;

                if (e.KeyCode == Keys.Up)
                {
                    if (ColumnIndex == sysDataGridViewNotes.Columns["Select All"].Index)
                    {
                        if (Convert.ToBoolean(sysDataGridViewNotes[ColumnIndex, RowIndex].Value))
                        {
                            if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if ((m_CkBox.CheckState == CheckState.Unchecked) || (m_CkBox.CheckState == CheckState.Indeterminate))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Checked;
                                    evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Unchecked))
                                {
                                    if (m_CkBox.CheckState == CheckState.Unchecked)
                                        evt_TopCkBoxChecked(true);
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                        else if (!Convert.ToBoolean(sysDataGridViewNotes[ColumnIndex, RowIndex].Value))
                        {
                            if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = false").Length)
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Indeterminate))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Unchecked;
                                    evt_TopCkBoxChecked(false);
                                }
                            }
                            else
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Unchecked))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "sysDataGridViewMails_KeyDown", ex);
            }

        }


        /// <summary>
        /// Records the hit cell in RowIndex and ColumnIndex. A click off the rows gives -1, which
        /// leaves export disabled and ends here. A right-click selects the hit row and raises
        /// evt_RightClick; a left-click on the tick column syncs the header box as CellClick does.
        /// </summary>
        private void sysDataGridViewNotes_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;
                RowIndex = sysDataGridViewNotes.HitTest(e.X, e.Y).RowIndex;
                if (RowIndex < 0)
                    return;

                ColumnIndex = sysDataGridViewNotes.HitTest(e.X, e.Y).ColumnIndex;


                if (RowIndex >= 0)
                    sysBtnExport.Enabled = true;

                if (e.Button == MouseButtons.Right)
                {
                    // Only the first selected row is deselected, so with several rows selected the
                    // others stay selected alongside the hit row.
                    sysDataGridViewNotes.SelectedRows[0].Selected = false;
                    sysDataGridViewNotes.Rows[RowIndex].Selected = true;
                    if (evt_RightClick != null)
                        evt_RightClick(sysDataGridViewNotes["Tag", RowIndex].Value, RowIndex, ColumnIndex);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    if (ColumnIndex == sysDataGridViewNotes.Columns["Select All"].Index)
                    {
                        if (Convert.ToBoolean(sysDataGridViewNotes[ColumnIndex, RowIndex].Value))
                        {
                            if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if ((m_CkBox.CheckState == CheckState.Unchecked) || (m_CkBox.CheckState == CheckState.Indeterminate))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Checked;
                                    evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Unchecked))
                                {
                                    if (m_CkBox.CheckState == CheckState.Unchecked)
                                        evt_TopCkBoxChecked(true);
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                        else if (!Convert.ToBoolean(sysDataGridViewNotes[ColumnIndex, RowIndex].Value))
                        {
                            if (sysDataGridViewNotes.RowCount == sysDataGridViewNotes.m_dtCacheSource.Select("[Select All] = false").Length)
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Indeterminate))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Unchecked;
                                    evt_TopCkBoxChecked(false);
                                }
                            }
                            else
                            {
                                if ((m_CkBox.CheckState == CheckState.Checked) || (m_CkBox.CheckState == CheckState.Unchecked))
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "sysDataGridViewNotes_MouseClick", ex);
            }
        }

        /// <summary>
        /// Draws each Bitmap column's header from the image in its schema column's "Image" extended
        /// property, scaled to the header bounds. Marking the cell handled stops the default header
        /// painting.
        /// </summary>
        private void sysDataGridViewNotes_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (sysDataGridViewNotes != null)
                {
                    if (e.RowIndex == -1 && m_DataTable.Columns[e.ColumnIndex].DataType == typeof(System.Drawing.Bitmap))
                    {
                        e.Graphics.DrawImage((System.Drawing.Image)m_DataTable.Columns[e.ColumnIndex].ExtendedProperties["Image"], e.CellBounds);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "sysDataGridViewContacts_CellPainting", ex);
            }  
        }

        /// <summary>
        /// After a header click, which can re-sort the rows, the note now in row 0 is raised for
        /// preview, and f_NotesObj is left as it was. With no rows, Rows[0] throws and the error is
        /// logged.
        /// </summary>
        private void sysDataGridViewNotes_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                object objFirstNoteID = sysDataGridViewNotes.Rows[0].Cells["Tag"].Value;
                if (objFirstNoteID != null && eGetNoteObject != null)
                    eGetNoteObject(objFirstNoteID);

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", "sysDataGridViewNotes_ColumnHeaderMouseClick", ex);
            }
        }

        #region Dispose members

        /// <summary>
        /// Disposes the schema table and the grid. Dispose calls this whatever its disposing flag
        /// is.
        /// </summary>
        protected void DisposeMembers()
        {
            try
            {
                if (m_DataTable != null)
                    m_DataTable.Dispose();

                if (sysDataGridViewNotes != null)
                    sysDataGridViewNotes.Dispose();
            }
            catch (Exception e)
            {
                MainUserControl.LogError("NotesViewUserControl", "  DisposeMembers", e);
            }
        }

        #endregion

        /// <summary>
        /// Raises the export event for the row at RowIndex with that row's Tag value. RowIndex
        /// starts at 0, so before any click it refers to the first row.
        /// </summary>
        private void sysBtnExport_Click(object sender, EventArgs e)
        {
            string sMethodName = "sysBtnExport_Click";
            try
            {
                if (eve_del_Export_From_Grid != null)
                    eve_del_Export_From_Grid(sysDataGridViewNotes["Tag", RowIndex].Value, RowIndex, ColumnIndex);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("NotesViewUserControl", sMethodName, ex);
            }
        }

        /// <summary>
        /// Disposes the designer components only when disposing, but runs DisposeMembers on every
        /// call, then hands off to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {            
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                DisposeMembers();
            }
            catch (Exception e)
            {
                MainUserControl.LogError("NotesViewUserControl", "  Dispose", e);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 26-pixel header strip with the section icon, the folder label and
        /// the export button sits above a fill-docked grid. The grid is virtual, read-only, selects
        /// full rows and has no row headers. The grid handlers and the Load handler are wired at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_Main = new global::System.Windows.Forms.TableLayoutPanel();
            this.panel_Section = new global::System.Windows.Forms.Panel();
            this.sysTableLayoutPanel1 = new global::GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysBtnExport = new global::GalneVan.Tools.SysButton.SysButton();
            this.pictureBox_SectionIcon = new global::System.Windows.Forms.PictureBox();
            this.label_SectionName = new global::System.Windows.Forms.Label();
            this.sysDataGridViewNotes = new global::GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.panel_Section.SuspendLayout();
            this.sysTableLayoutPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sysDataGridViewNotes)).BeginInit();
            base.SuspendLayout();
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Section, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.sysDataGridViewNotes, 0, 1);
            this.tableLayoutPanel_Main.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new global::System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Margin = new global::System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 2;
            this.tableLayoutPanel_Main.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 26f));
            this.tableLayoutPanel_Main.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel_Main.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel_Main.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel_Main.Size = new global::System.Drawing.Size(448, 377);
            this.tableLayoutPanel_Main.TabIndex = 1;
            this.panel_Section.BackColor = global::System.Drawing.Color.FromArgb(219, 234, 253);
            this.panel_Section.Controls.Add(this.sysTableLayoutPanel1);
            this.panel_Section.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel_Section.Location = new global::System.Drawing.Point(0, 0);
            this.panel_Section.Margin = new global::System.Windows.Forms.Padding(0);
            this.panel_Section.Name = "panel_Section";
            this.panel_Section.Size = new global::System.Drawing.Size(448, 26);
            this.panel_Section.TabIndex = 0;
            this.sysTableLayoutPanel1.ColumnCount = 3;
            this.sysTableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 23f));
            this.sysTableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 78.8156f));
            this.sysTableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20.1844f));
            this.sysTableLayoutPanel1.Controls.Add(this.label_SectionName, 1, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.pictureBox_SectionIcon, 0, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.sysBtnExport, 2, 0);
            this.sysTableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel1.Name = "sysTableLayoutPanel1";
            this.sysTableLayoutPanel1.RowCount = 1;
            this.sysTableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            this.sysTableLayoutPanel1.Size = new global::System.Drawing.Size(448, 26);
            this.sysTableLayoutPanel1.TabIndex = 2;
            this.sysBtnExport.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.sysBtnExport.FlatAppearance.BorderColor = global::System.Drawing.Color.LightSteelBlue;
            this.sysBtnExport.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(64, 0, 64);
            this.sysBtnExport.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Peru;
            this.sysBtnExport.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnExport.Image = (global::System.Drawing.Image)global::GalneVan.Widgets.SysMessagingPreviewList.Properties.Resources.file_convert;
            this.sysBtnExport.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.sysBtnExport.Location = new global::System.Drawing.Point(387, 0);
            this.sysBtnExport.Margin = new global::System.Windows.Forms.Padding(0);
            this.sysBtnExport.Name = "sysBtnExport";
            this.sysBtnExport.Size = new global::System.Drawing.Size(61, 26);
            this.sysBtnExport.TabIndex = 2;
            this.sysBtnExport.Text = "Export Selected";
            this.sysBtnExport.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.sysBtnExport.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.sysBtnExport.UseVisualStyleBackColor = true;
            this.sysBtnExport.Click += new global::System.EventHandler(sysBtnExport_Click);
            this.pictureBox_SectionIcon.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_SectionIcon.Image = (global::System.Drawing.Image)global::GalneVan.Widgets.SysMessagingPreviewList.Properties.Resources.notes;
            this.pictureBox_SectionIcon.Location = new global::System.Drawing.Point(0, 0);
            this.pictureBox_SectionIcon.Margin = new global::System.Windows.Forms.Padding(0);
            this.pictureBox_SectionIcon.Name = "pictureBox_SectionIcon";
            this.pictureBox_SectionIcon.Size = new global::System.Drawing.Size(23, 26);
            this.pictureBox_SectionIcon.TabIndex = 0;
            this.pictureBox_SectionIcon.TabStop = false;
            this.label_SectionName.AutoSize = true;
            this.label_SectionName.Font = new global::System.Drawing.Font("Segoe UI", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, (byte)0);
            this.label_SectionName.ForeColor = global::System.Drawing.Color.FromArgb(61, 80, 138);
            this.label_SectionName.Location = new global::System.Drawing.Point(26, 0);
            this.label_SectionName.Name = "label_SectionName";
            this.label_SectionName.Size = new global::System.Drawing.Size(55, 21);
            this.label_SectionName.TabIndex = 1;
            this.label_SectionName.Text = "Notes";
            this.label_SectionName.UseMnemonic = false;
            this.sysDataGridViewNotes.AllowSort = true;
            this.sysDataGridViewNotes.AllowToolTipText = true;
            this.sysDataGridViewNotes.AllowUserToAddRows = false;
            this.sysDataGridViewNotes.AllowUserToDeleteRows = false;
            this.sysDataGridViewNotes.AllowUserToResizeRows = false;
            this.sysDataGridViewNotes.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridViewNotes.BackgroundColor = global::System.Drawing.Color.White;
            this.sysDataGridViewNotes.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.sysDataGridViewNotes.CellBorderStyle = global::System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            DataGridViewCellStyle dataGridViewCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = global::System.Drawing.Color.FromArgb(219, 234, 253);
            dataGridViewCellStyle.Font = new global::System.Drawing.Font("Segoe UI", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle.ForeColor = global::System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridViewNotes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.sysDataGridViewNotes.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridViewNotes.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridViewNotes.EnableHeadersVisualStyles = false;
            this.sysDataGridViewNotes.GridColor = global::System.Drawing.Color.FromArgb(190, 218, 255);
            this.sysDataGridViewNotes.Location = new global::System.Drawing.Point(0, 26);
            this.sysDataGridViewNotes.Margin = new global::System.Windows.Forms.Padding(0);
            this.sysDataGridViewNotes.Name = "sysDataGridViewNotes";
            this.sysDataGridViewNotes.PagingSize = 0;
            this.sysDataGridViewNotes.ReadOnly = true;
            this.sysDataGridViewNotes.RowHeadersVisible = false;
            this.sysDataGridViewNotes.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridViewNotes.Size = new global::System.Drawing.Size(448, 351);
            this.sysDataGridViewNotes.TabIndex = 1;
            this.sysDataGridViewNotes.VirtualMode = true;
            this.sysDataGridViewNotes.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(sysDataGridViewNotes_CellClick);
            this.sysDataGridViewNotes.CellPainting += new global::System.Windows.Forms.DataGridViewCellPaintingEventHandler(sysDataGridViewNotes_CellPainting);
            this.sysDataGridViewNotes.ColumnHeaderMouseClick += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(sysDataGridViewNotes_ColumnHeaderMouseClick);
            this.sysDataGridViewNotes.RowEnter += new global::System.Windows.Forms.DataGridViewCellEventHandler(sysDataGridViewNotes_RowEnter);
            this.sysDataGridViewNotes.RowsAdded += new global::System.Windows.Forms.DataGridViewRowsAddedEventHandler(sysDataGridViewNotes_RowsAdded);
            this.sysDataGridViewNotes.MouseClick += new global::System.Windows.Forms.MouseEventHandler(sysDataGridViewNotes_MouseClick);
            this.sysDataGridViewNotes.KeyDown += new global::System.Windows.Forms.KeyEventHandler(sysDataGridViewNotes_KeyDown);
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel_Main);
            this.Font = new global::System.Drawing.Font("Segoe UI", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)0);
            base.Margin = new global::System.Windows.Forms.Padding(0);
            base.Name = "NotesViewUserControl";
            base.Size = new global::System.Drawing.Size(448, 377);
            this.Load += new global::System.EventHandler(NotesViewUserControl_Load);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.panel_Section.ResumeLayout(false);
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysTableLayoutPanel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sysDataGridViewNotes)).EndInit();
            base.ResumeLayout(false);
        }
    }

}
