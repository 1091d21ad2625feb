/*
 * A calendar item list is shown as a grid with a header tick box kept in step with a per-row
 * "Select All" tick. The schema constructor builds one grid column per column of a schema table. A
 * presenter then fills the grid through AssignDataTable, and the click, key and RowsAdded handlers
 * read and write the ticks in the grid's m_dtCacheSource by row index. Shared fields carry state
 * between handlers: ProcessChkedChange suppresses one CheckedChanged, CKBoxValue seeds newly added
 * rows, and RowIndex/ColumnIndex record the last clicked or opened cell for export and key
 * handling. The header box is created in Load and stays disabled until a table is assigned.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysMVPCommon;
using TORTEZA.SysMessagingItems;


namespace GalneVan.Widgets.SysMessagingPreviewList
{
    public partial class CalendarsViewUserControl : MVPUserControlView
    {        
        #region Delegates

        /// <summary>
        /// Raised with a row's "Tag" cell value when a row is opened by CellClick, and with the
        /// first row's Tag after a column header click.
        /// </summary>
        public delegate void GetCalendarObject(Object p_CalendarObj);
        /// <summary>
        /// CellClick invokes this without a null check, so a subscriber is expected before rows are
        /// shown.
        /// </summary>
        public event GetCalendarObject eGetCalendarObject;
        
        /// <summary>
        /// Delegate for Header check event
        /// </summary>
        /// <param name="p_Checked"></param>
        public delegate void del_TopCkBoxChecked(bool p_Checked);

        /// <summary>
        /// Event for Header check event
        /// </summary>
        /// <param name="p_Checked"></param>
        public event del_TopCkBoxChecked evt_TopCkBoxChecked;
        /// <summary>
        /// Raised on a right mouse click over a row, with that row's "Tag" value and the hit-tested
        /// row and column.
        /// </summary>
        public delegate void del_RightClick(object p_MailId,int RowIndex,int ColumnIndex);

        /// <summary>
        /// Raised only when at least one handler is attached; the right-click still moves the
        /// selection without one.
        /// </summary>
        public event del_RightClick evt_RightClick;
        //export from grid
        public delegate void del_Export_From_Grid(object p_CalId, int RowIndex, int ColumnIndex);

        /// <summary>
        /// Raised by the Export button with the "Tag" value of the row held in RowIndex, together
        /// with RowIndex and ColumnIndex.
        /// </summary>
        public event del_Export_From_Grid eve_del_Export_From_Grid;

        /// <summary>
        /// Header tick box placed over the header of column 0. It is created in Load only when the
        /// "Select All" column is visible, so it can stay null; AssignDataTable and the clear
        /// methods test for null.
        /// </summary>
        private CheckBox m_CkBox=null;
        /// <summary>
        /// CKBoxValue is the header value last given through CheckCkBox or StoreCkBoxValue, and
        /// RowsAdded copies it to new rows. ProcessChkedChange, when false, makes the next
        /// CheckedChanged only reset it, so a state set from code does not rewrite every row.
        /// </summary>
        bool CKBoxValue = false,
            ProcessChkedChange = true;
        /// <summary>
        /// Schema table from the constructor. CellPainting indexes its columns by grid column
        /// index, which holds because the constructor adds grid columns in the same order.
        /// DisposeMembers disposes it.
        /// </summary>
        DataTable m_DataTable=null;
        /// <summary>
        /// Holds the shortcut key map, which ProcessCmdKey reloads on every key.
        /// </summary>
        Common m_objCommon=new Common();
        public bool HeaderCheckDisable;
        public bool HeaderCheckboxVal;
        /// <summary>
        /// RowIndex is set by a mouse hit test, which gives -1 outside the rows, and by CellClick
        /// when a row is opened. ColumnIndex is set only by a mouse click on a row. Both start at
        /// 0.
        /// </summary>
        int RowIndex=0, ColumnIndex=0;

        private bool m_bIsExportSelected = false;

        /// <summary>
        /// Tag of the row last opened. CellClick compares its m_strGenericID so that reopening the
        /// same item does not raise eGetCalendarObject again.
        /// </summary>
        private object f_CalendarObj = null;

        #endregion
        #region Constructors

        /// <summary>
        /// Only the designer layout is built here and no grid columns are added. Load and the
        /// handlers look up the "Select All" and "Tag" columns, so the schema constructor is the
        /// one used for real data.
        /// </summary>
        public CalendarsViewUserControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the grid columns from the schema table's DataColumns in order. Bool columns
        /// become check-box columns, Image or Bitmap columns become image columns, and the rest
        /// become text columns.
        /// </summary>
        public CalendarsViewUserControl(DataTable p_ColsDataTable)
        {
            this.InitializeComponent();
            m_DataTable = p_ColsDataTable;
            DataGridViewColumn col = null;
            foreach (DataColumn dataCol in p_ColsDataTable.Columns)
            {
                if (dataCol.DataType == typeof(bool))
                    col = new DataGridViewCheckBoxColumn();
                else if (dataCol.DataType == typeof(System.Drawing.Image) || dataCol.DataType == typeof(System.Drawing.Bitmap))
                {
                    col = new DataGridViewImageColumn();
                    // With a null NullValue, an empty image cell draws nothing instead of the
                    // image column's default placeholder image.
                    col.DefaultCellStyle.NullValue = null;
                }
                else
                    col = new DataGridViewTextBoxColumn();
                // The tick column and any Bitmap column get a fixed 20-pixel, centred,
                // non-resizable cell with empty header text. The Bitmap header is drawn by
                // CellPainting and the tick header holds m_CkBox. The handlers read ticks from
                // column 0, so "Select All" is expected to be the first schema column.
                if (dataCol.ColumnName == "Select All" || dataCol.DataType == typeof(System.Drawing.Bitmap))
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    col.Name = dataCol.ColumnName;
                    col.HeaderText = "";
                    col.Width = 20;
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    col.Resizable = DataGridViewTriState.False;
                }
                else
                    col.Name = dataCol.ColumnName;
                // Typing the column after the DataColumn keeps formatting and check-box cells
                // working on the real type, for example bool for the tick column.
                col.ValueType = dataCol.DataType;
                // Convert.ToBoolean gives false for a missing (null) "Hidden" property, so columns
                // are visible unless the schema marks them otherwise.
                if (Convert.ToBoolean(dataCol.ExtendedProperties["Hidden"]))
                    col.Visible = false;
                this.sysDataGridViewCalendar.Columns.Add(col);
            }

        }
        #endregion

        #region MVP implementations

        /// <summary>
        /// Runs on the UI thread: a call from another thread re-posts itself through Invoke with
        /// the same table and returns. A null table is still passed to the grid, but it leaves the
        /// header box disabled.
        /// </summary>
        public void AssignDataTable(DataTable p_DataTable)
        {
            try
            {
                if (this.sysDataGridViewCalendar.InvokeRequired)
                {
                    this.sysDataGridViewCalendar.Invoke(new m_AssignDataTable(this.AssignDataTable), new object[] { p_DataTable });
                    return;
                }
                this.sysDataGridViewCalendar.SetVirtualDataSource(p_DataTable);

                // The header box is enabled only once data exists and Load has created it;
                // ClearCatchedGridValue and ClearCalendarViewUserCtrl disable it again.
                if (p_DataTable != null && m_CkBox != null)
                    this.m_CkBox.Enabled = true;
            }

            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "AssignDataTable", ex);
            }

        }

        /// <summary>
        /// Function to check the header
        /// </summary>
        /// <param name="p_Check"></param>
        public void CheckCkBox(bool p_Check)
        {
            // CKBoxValue is assigned before the box, so it is kept even when m_CkBox is still null
            // and the next line fails into the log.
            try
            {
                // Setting Checked raises CheckedChanged only when Checked flips, and that then
                // rewrites every row's tick. A partly ticked box already reads Checked as true, so
                // CheckCkBox(true) leaves it partly ticked and the rows unchanged.
                this.CKBoxValue = p_Check;
                this.m_CkBox.Checked = p_Check;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "CheckCkBox", ex);
            }
        }

        /// <summary>
        /// Sets the caption label directly without Invoke, so callers must already be on the UI
        /// thread.
        /// </summary>
        public void UpdateCurrentFolderName(string p_folderName)
        {
            try
            {
                this.label_SectionName.Text = p_folderName;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "UpdateCurrentFolderName", ex);
            }
        }

        /// <summary>
        /// Asks the grid to redraw from its source, marshalled to the UI thread like
        /// AssignDataTable.
        /// </summary>
        public void UpdateCalendarsViewUserCtrl()
        {
            try
            {
                if (sysDataGridViewCalendar.InvokeRequired)
                {
                    sysDataGridViewCalendar.Invoke(new m_Refresh(this.UpdateCalendarsViewUserCtrl));
                    return;
                }
                sysDataGridViewCalendar.UpdateSysGridView();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "Refresh", ex);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Function for header checkchanged
        /// </summary>
        /// <param name="CheckBoxVal"></param>
        public void HeaderCheckBox_CheckedChanged(bool CheckBoxVal)
        {
        }

        /// <summary>
        /// Maps the pressed key to a named action through the shortcut table. Modifiers are part of
        /// the key, so Ctrl+A looks up (int)(Keys.Control | Keys.A) = 131137. The method always
        /// returns false, so the key also goes on to normal processing, such as the grid's own
        /// arrow navigation and KeyDown. Any exception is swallowed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The map is reloaded on each key, so a shortcut change made elsewhere takes effect at
            // once.
            m_objCommon.m_strShortcutKeys = ResourceFetcher.LocalManager.m_dictShortcutKeys;
            string strKey = "";
            try
            {
                // For an unmapped key strKey stays "", and the default case hands the key to the
                // base class.
                if (m_objCommon.m_strShortcutKeys.ContainsKey((int)keyData))
                {
                    m_objCommon.m_strShortcutKeys.TryGetValue((int)keyData, out strKey);
                }

                switch (strKey)
                {
                    case "down":
                        // Opens the row below by faking a cell click one row and one column
                        // further on. From cell (1, 4), row 5 is opened through column 2, which
                        // keeps it out of the tick branch.
                        sysDataGridViewCalendar_CellClick(this.sysDataGridViewCalendar, new DataGridViewCellEventArgs(this.sysDataGridViewCalendar.CurrentCell.ColumnIndex + 1, this.sysDataGridViewCalendar.CurrentCell.RowIndex + 1));
                        break;
                    case "up":
                        // Moves one row and one column back. From column 1 this lands on column 0,
                        // so when "Select All" is column 0, CellClick also resyncs the header for
                        // the row above.
                        sysDataGridViewCalendar_CellClick(this.sysDataGridViewCalendar, new DataGridViewCellEventArgs(this.sysDataGridViewCalendar.CurrentCell.ColumnIndex - 1, this.sysDataGridViewCalendar.CurrentCell.RowIndex - 1));
                        break;
                    // Toggles the tick of the current row and then recomputes the header from
                    // counts over the cache. All rows ticked gives Checked and raises true, none
                    // ticked gives Unchecked and raises false, and a mix gives Indeterminate. The
                    // grid row index is used as the cache row index.
                    case "check":
                        {
                            if (this.sysDataGridViewCalendar.CurrentCell != null)
                            {
                                // The value is parsed from its string form, so a null cell throws
                                // and the outer catch silently drops the key.
                                if (bool.Parse(this.sysDataGridViewCalendar[0, this.sysDataGridViewCalendar.CurrentCell.RowIndex].Value.ToString()) == false)
                                {
                                    this.sysDataGridViewCalendar.m_dtCacheSource.Rows[this.sysDataGridViewCalendar.CurrentCell.RowIndex]["Select All"] = true;

                                    // Example: with 5 rows and 4 ticked, ticking the fifth makes
                                    // Select return 5, which equals RowCount, so the header
                                    // becomes Checked.
                                    if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = true").Length)
                                    {
                                        if (m_CkBox.CheckState == CheckState.Unchecked || m_CkBox.CheckState == CheckState.Indeterminate)
                                        {
                                            ProcessChkedChange = false;
                                            m_CkBox.CheckState = CheckState.Checked;
                                            if (evt_TopCkBoxChecked != null)
                                                evt_TopCkBoxChecked(true);
                                        }
                                    }
                                    else
                                    {
                                        // Moving from Unchecked to partly ticked raises true, so
                                        // listeners learn that something is now selected. From
                                        // Checked no event is raised, because a selection still
                                        // exists.
                                        if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Unchecked)
                                        {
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
                                else
                                {
                                    if (bool.Parse(this.sysDataGridViewCalendar[0, this.sysDataGridViewCalendar.CurrentCell.RowIndex].Value.ToString()))
                                    {
                                        this.sysDataGridViewCalendar.m_dtCacheSource.Rows[this.sysDataGridViewCalendar.CurrentCell.RowIndex]["Select All"] = false;

                                        // Unticking the last ticked row turns the header Unchecked
                                        // and raises false; otherwise the header only drops to
                                        // partly ticked.
                                        if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = false").Length)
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
                                            if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Unchecked)
                                            {
                                                ProcessChkedChange = false;
                                                m_CkBox.CheckState = CheckState.Indeterminate;
                                            }
                                        }
                                    }
                                }
                                // The grid is virtual, so redrawing makes the cells reread the
                                // changed cache.
                                this.sysDataGridViewCalendar.Refresh();
                            }
                            break;
                        }
                    case "checkall":
                        {
                            if (this.m_CkBox.CheckState == CheckState.Indeterminate)
                                this.m_CkBox.CheckState = CheckState.Checked;
                            else
                            {
                                if (this.m_CkBox.CheckState == CheckState.Checked)
                                    this.m_CkBox.CheckState = CheckState.Unchecked;
                                else
                                    this.m_CkBox.CheckState = CheckState.Checked;
                            }
                            // The state is cycled first, Indeterminate to Checked, Checked to
                            // Unchecked and Unchecked to Checked, and the rows follow it here, as
                            // from Indeterminate Checked stays true and no CheckedChanged comes.
                            // The click handler is then called directly, so evt_TopCkBoxChecked is
                            // raised just as it would be for a mouse click.
                            this.m_CkBox_CheckedChanged(this.m_CkBox, EventArgs.Empty);
                            // This reports the cycled state to listeners. Its Indeterminate reset
                            // has no effect here, since the cycle never leaves the box partly
                            // ticked.
                            this.m_CkBox_MouseClick(this.m_CkBox, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                            // White and black selection colours stop the current row looking
                            // highlighted after a check-all. CellClick puts the system highlight
                            // colours back.
                            this.sysDataGridViewCalendar.DefaultCellStyle.SelectionBackColor = Color.White;
                            this.sysDataGridViewCalendar.DefaultCellStyle.SelectionForeColor = Color.Black;

                            break;
                        }
                    default:
                        {
                            // The base result is ignored; the method still returns false below.
                            base.ProcessCmdKey(ref msg, keyData);
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
            // Returning false reports every key as unhandled, including mapped shortcuts.
            return false;
        }

        /// <summary>
        /// Function to empty the CatchedGrid
        /// </summary>
        public void ClearCatchedGridValue()
        {
            try
            {
                if (this.sysDataGridViewCalendar.InvokeRequired)
                {
                    this.sysDataGridViewCalendar.Invoke(new m_Clear(this.ClearCatchedGridValue));
                    return;
                }
                // Clears the grid rows and then the grid's own cached state.
                // ClearCalendarViewUserCtrl below clears only the rows. Both disable the header
                // box until new data is assigned.
                this.sysDataGridViewCalendar.Rows.Clear();
                this.sysDataGridViewCalendar.ClearSysGridView();

                if (this.m_CkBox != null)
                    this.m_CkBox.Enabled = false;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "ClearCalendarViewUserCtrl", ex);
            }
        }

        /// <summary>
        /// A lighter clear than ClearCatchedGridValue: the rows go, but the grid's cache is not
        /// cleared.
        /// </summary>
        public void ClearCalendarViewUserCtrl()
        {
            try
            {
                if (this.sysDataGridViewCalendar.InvokeRequired)
                {
                    this.sysDataGridViewCalendar.Invoke(new m_Clear(this.ClearCalendarViewUserCtrl));
                    return;
                }
                this.sysDataGridViewCalendar.Rows.Clear();

                if (this.m_CkBox != null)
                    this.m_CkBox.Enabled = false;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "ClearCalendarViewUserCtrl", ex);
            }
        }

        /// <summary>
        /// Stores the header value for rows added later without touching the box, so the current
        /// ticks stay as they are, unlike CheckCkBox.
        /// </summary>
        public void StoreCkBoxValue(bool p_Check)
        {
            try
            {
                this.CKBoxValue = p_Check;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "CheckCkBox", ex);
            }
        }

        #endregion

        #region local delegates
        /// <summary>
        /// Parameterless and table-taking signatures used by the Invoke calls to re-run the public
        /// methods on the UI thread.
        /// </summary>
        private delegate void m_Clear();
        private delegate void m_AssignDataTable(DataTable p_Dt);
        private delegate void m_Refresh();
        #endregion


        /// <summary>
        /// Handles a cell click, which is also faked by the arrow shortcuts and by RowsAdded for
        /// the first row. With more than one row selected, it ticks every selected row and syncs
        /// the header, but opens no item. Otherwise it syncs the header for a tick-column click and
        /// opens the clicked row.
        /// </summary>
        private void sysDataGridViewCalendar_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Restores the system highlight colours that a check-all set to white and black.
            sysDataGridViewCalendar.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            sysDataGridViewCalendar.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;

            if (this.sysDataGridViewCalendar.SelectedRows.Count > 1)
            {
                for (int index = 0; index < this.sysDataGridViewCalendar.SelectedRows.Count; index++)
                {
                    if (this.sysDataGridViewCalendar.CurrentCell != null)
                    {
                        // Rows already ticked are left alone, so a multi-row click only adds ticks
                        // and never removes them.
                        if (bool.Parse(this.sysDataGridViewCalendar[0, this.sysDataGridViewCalendar.SelectedRows[index].Index].Value.ToString()))
                        {
                        }
                        else
                        {
                            if (!bool.Parse(this.sysDataGridViewCalendar[0, this.sysDataGridViewCalendar.SelectedRows[index].Index].Value.ToString()))
                            {
                                this.sysDataGridViewCalendar.m_dtCacheSource.Rows[this.sysDataGridViewCalendar.SelectedRows[index].Index]["Select All"] = true;

                                // The header is recomputed after each row is ticked, so it ends
                                // Checked only once the last untiked row in the cache is covered.
                                if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = true").Length)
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
                                    if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Unchecked)
                                    {
                                        ProcessChkedChange = false;
                                        m_CkBox.CheckState = CheckState.Indeterminate;
                                    }
                                }
                            }
                        }
                        this.sysDataGridViewCalendar.Refresh();
                    }
                }
            }
            else
            {
                try
                {
                    // A click on the header row has row index -1 and opens nothing.
                    if (e.RowIndex == -1)
                        return;

                    int iRowIndex = e.RowIndex;
                    int iColIndex = e.ColumnIndex;

                    // The tick value is read as it is now and the header is recomputed from
                    // counts. Example: with ticks [true, false, false] and a click on the ticked
                    // row, the count of 1 is not 3, so the header becomes partly ticked, raising
                    // true first if it was Unchecked.
                    if (iColIndex == this.sysDataGridViewCalendar.Columns["Select All"].Index)
                    {
                        if (Convert.ToBoolean(this.sysDataGridViewCalendar[iColIndex, iRowIndex].Value))
                        {
                            if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if (this.m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked || this.m_CkBox.CheckState == System.Windows.Forms.CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = System.Windows.Forms.CheckState.Checked;
                                    if (evt_TopCkBoxChecked != null)
                                        evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Checked || m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
                                {
                                    if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
                                    {
                                        if (evt_TopCkBoxChecked != null)
                                            evt_TopCkBoxChecked(true);
                                    }

                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                                }
                            }
                        }
                        // A separate test rather than else: exactly one of the two blocks runs for
                        // the clicked row's value.
                        if (!Convert.ToBoolean(this.sysDataGridViewCalendar[iColIndex, iRowIndex].Value))
                        {
                            if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = false").Length)
                            {
                                if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Checked || m_CkBox.CheckState == System.Windows.Forms.CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
                                    evt_TopCkBoxChecked(false);
                                }
                            }
                            else
                            {
                                if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Checked || m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                                }
                            }
                        }
                    }

                    // Tag values are cast to GenericItemID and compared by m_strGenericID, so
                    // clicking the open item again raises nothing. The first open always raises.
                    if (f_CalendarObj != null)
                    {
                        if (((GenericItemID)f_CalendarObj).m_strGenericID != ((GenericItemID)this.sysDataGridViewCalendar.Rows[e.RowIndex].Cells["Tag"].Value).m_strGenericID)
                        {
                            f_CalendarObj = this.sysDataGridViewCalendar.Rows[e.RowIndex].Cells["Tag"].Value;
                            this.eGetCalendarObject(f_CalendarObj);
                        }
                    }
                    else
                    {
                        f_CalendarObj = this.sysDataGridViewCalendar.Rows[e.RowIndex].Cells["Tag"].Value;
                        this.eGetCalendarObject(f_CalendarObj);
                    }
                    // The row opened (by a click, an arrow key or a new folder's first row) is the
                    // one that Export Selected exports.
                    this.RowIndex = e.RowIndex;

                    // Focus goes back to the grid, so keys after a faked click still reach this
                    // control's shortcut handling.
                    sysDataGridViewCalendar.Focus();
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError("CalendarsViewUserControl", "sysDataGridViewMails_CellClick", ex);
                }
            }
        }

        /// <summary>
        /// Shift with Up or Down ticks every selected row, as a multi-row click does, and returns.
        /// Other keys reset the export button from RowIndex. Up also resyncs the header when the
        /// last mouse click was in the tick column.
        /// </summary>
        private void sysDataGridViewCalendar_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Modifiers == Keys.Shift) && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
                {
                    // Even one selected row takes this path, so Shift+arrow never reaches the
                    // export button reset below.
                    if (this.sysDataGridViewCalendar.SelectedRows.Count >= 1)
                    {
                        for (int index = 0; index < this.sysDataGridViewCalendar.SelectedRows.Count; index++)
                        {
                            if (this.sysDataGridViewCalendar.CurrentCell != null)
                            {
                                if (bool.Parse(this.sysDataGridViewCalendar[0, this.sysDataGridViewCalendar.SelectedRows[index].Index].Value.ToString()))
                                {
                                }
                                else
                                {
                                    if (!bool.Parse(this.sysDataGridViewCalendar[0, this.sysDataGridViewCalendar.SelectedRows[index].Index].Value.ToString()))
                                    {
                                        this.sysDataGridViewCalendar.m_dtCacheSource.Rows[this.sysDataGridViewCalendar.SelectedRows[index].Index]["Select All"] = true;

                                        if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = true").Length)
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
                                            if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Unchecked)
                                            {
                                                ProcessChkedChange = false;
                                                m_CkBox.CheckState = CheckState.Indeterminate;
                                            }
                                        }
                                    }
                                }
                                this.sysDataGridViewCalendar.Refresh();
                            }
                        }
                        return;
                    }
                }

                // The export button is disabled first and re-enabled only when a row from an
                // earlier mouse click or the row opened is recorded. RowIndex follows the row an
                // arrow key opens.
                this.sysBtnExport.Enabled = false;
                this.m_bIsExportSelected = false;

                if (this.RowIndex >= 0)
                    this.sysBtnExport.Enabled = true;

                if (e.KeyCode == Keys.Up)
                {
                    // ColumnIndex here is the value stored by the last mouse click and RowIndex the
                    // row opened, which the key has moved to. The Up key therefore resyncs the
                    // header for that row when the last click was in the tick column.
                    if (ColumnIndex == this.sysDataGridViewCalendar.Columns["Select All"].Index)
                    {
                        // The cell read is at the last clicked column and the opened row, so both
                        // indexes must be valid grid positions; a bad index lands in the log.
                        if (Convert.ToBoolean(this.sysDataGridViewCalendar[ColumnIndex, RowIndex].Value))
                        {
                            if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if (this.m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked || this.m_CkBox.CheckState == System.Windows.Forms.CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = System.Windows.Forms.CheckState.Checked;
                                    evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Checked || m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
                                {
                                    if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
                                        evt_TopCkBoxChecked(true);

                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                                }
                            }
                        }
                        if (!Convert.ToBoolean(this.sysDataGridViewCalendar[ColumnIndex, RowIndex].Value))
                        {
                            if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = false").Length)
                            {
                                if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Checked || m_CkBox.CheckState == System.Windows.Forms.CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
                                    evt_TopCkBoxChecked(false);
                                }
                            }
                            else
                            {
                                if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Checked || m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                                }
                            }
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "sysDataGridViewMails_KeyDown", ex);
            }
        }


        /// <summary>
        /// Creates the header tick box only when the tick column is visible; otherwise m_CkBox
        /// stays null for the life of the control.
        /// </summary>
        private void CalendarsViewUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                if (!sysDataGridViewCalendar.Columns["Select All"].Visible)
                    return;

                m_CkBox = new CheckBox();

                // Column 0's header cell gives the area in which the box is centred.
                Rectangle Rec = sysDataGridViewCalendar.GetCellDisplayRectangle(0, -1, true);
                m_CkBox.Size = new Size(16, 16);
                m_CkBox.BackColor = Color.Transparent;
                // Centres the 16-pixel box in that cell. A 20 by 24 header gives x = 10 - 8 + 1 =
                // 3 and y = 12 - 8 = 4.
                Point _point = new Point(Rec.Width / 2 - m_CkBox.Width / 2 + 1, Rec.Height / 2 - m_CkBox.Height / 2);
                m_CkBox.Location = _point;
                m_CkBox.CheckedChanged += new EventHandler(m_CkBox_CheckedChanged);
                // Between Checked and Indeterminate no CheckedChanged comes to take the lowered
                // flag, so every state change raises it again, as in the mail list.
                m_CkBox.CheckStateChanged += delegate { ProcessChkedChange = true; };
                // A click ticks an unticked box and clears any other. The box's own cycle can take
                // a partly ticked box to Checked, which raises no CheckedChanged and so would leave
                // the rows as they are under a ticked box.
                m_CkBox.AutoCheck = false;
                m_CkBox.Click += delegate { m_CkBox.CheckState = m_CkBox.CheckState == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked; };
                // WinForms raises Click before MouseClick, so the handler sees the state already
                // toggled by the Click delegate above.
                m_CkBox.MouseClick += new MouseEventHandler(m_CkBox_MouseClick);
                // The box is a child of the grid so that it sits over the header; it is disabled
                // until AssignDataTable supplies data.
                sysDataGridViewCalendar.Controls.Add(m_CkBox);
                m_CkBox.Enabled = false;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "CalendarsViewUserControl_Load", ex);
            }
        }

        /// <summary>
        /// After a click the box is Checked or Unchecked, and listeners get that value. A partly
        /// ticked box is first turned Unchecked. Because that flips Checked, CheckedChanged also
        /// unticks every row.
        /// </summary>
        private void m_CkBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.m_CkBox.CheckState == CheckState.Indeterminate)
                    this.m_CkBox.CheckState = CheckState.Unchecked;

                // Checked reads true for a partly ticked box, which is why the reset above comes
                // first.
                if (evt_TopCkBoxChecked != null)
                    evt_TopCkBoxChecked(m_CkBox.Checked);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "m_CkBox_MouseClick", ex);
            }
        }

        private void m_CkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // ProcessChkedChange is a one-shot suppression flag. Code that sets CheckState
                // programmatically sets it to false first, so the CheckedChanged that follows only
                // resets the flag and leaves the row values alone. If the new state does not
                // change Checked, no CheckedChanged fires; CheckStateChanged then raises the flag.
                if (!ProcessChkedChange)
                {
                    ProcessChkedChange = true;
                    return;
                }

                // Checked ticks every cached row. Any other state unticks them all, which covers
                // the direct calls that RowsAdded and the check-all shortcut make.
                if (this.m_CkBox.CheckState == CheckState.Checked)
                {
                    // Without a cache no rows change, but the grid is still refreshed.
                    if (this.sysDataGridViewCalendar.m_dtCacheSource != null)
                    { 
                        for (int index = 0; index < this.sysDataGridViewCalendar.m_dtCacheSource.Rows.Count; index++)
                            this.sysDataGridViewCalendar.m_dtCacheSource.Rows[index]["Select All"] = true;
                    }
                }
                else
                {
                    if (this.sysDataGridViewCalendar.m_dtCacheSource != null)
                    {
                        for (int index = 0; index < this.sysDataGridViewCalendar.m_dtCacheSource.Rows.Count; index++)
                            this.sysDataGridViewCalendar.m_dtCacheSource.Rows[index]["Select All"] = false;
                    }
                }
                // The virtual grid then redraws the new tick values.
                this.sysDataGridViewCalendar.Refresh();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "m_CkBox_CheckedChanged", ex);
            }
        }

        //Image drawing on header.
        private void sysDataGridViewCalendar_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (this.sysDataGridViewCalendar != null)
                {
                    // Only the header cell of a column that the schema types as Bitmap is drawn
                    // here. The schema column's "Image" extended property is stretched over the
                    // cell, and Handled skips the default header drawing.
                    if (e.RowIndex == -1 && m_DataTable.Columns[e.ColumnIndex].DataType == typeof(System.Drawing.Bitmap))
                    {
                        e.Graphics.DrawImage((Image)m_DataTable.Columns[e.ColumnIndex].ExtendedProperties["Image"], e.CellBounds);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "sysDataGridViewCalendar_CellPainting", ex);
            }
        }

        void sysDataGridViewCalendar_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Brings the header box and the new rows' ticks in line with CKBoxValue. The first row
        /// added is opened automatically, and rows flagged m_IsDeleted get red text. Failures in
        /// the header part are swallowed so the later steps still run.
        /// </summary>
        private void sysDataGridViewCalendar_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                //Header Checkbox
                if (e.RowCount > 1)
                {
                    try
                    {

                        // A batch of rows follows the stored header value: Checked if every cached
                        // row is ticked, partly ticked if not, and Unchecked when the stored value
                        // is false.
                        if (CKBoxValue)
                        {
                            // Setting Checked from Unchecked already raises CheckedChanged, which
                            // ticks every row; the direct call then repeats that.
                            if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                m_CkBox.CheckState = CheckState.Checked;
                                m_CkBox_CheckedChanged(sender, e);
                            }
                            else
                            {
                                // The flag is lowered so the partly ticked state does not rewrite
                                // the rows.
                                ProcessChkedChange = false;
                                m_CkBox.CheckState = CheckState.Indeterminate;
                            }
                        }
                        else
                        {
                            // From a ticked state this raises CheckedChanged, which unticks every
                            // cached row.
                            m_CkBox.CheckState = CheckState.Unchecked;
                            if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = false").Length)
                                m_CkBox_CheckedChanged(sender, e);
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
                        // The CheckState lines that follow also cover a partly ticked box, where
                        // setting Checked to true changes nothing.
                        m_CkBox.Checked = this.CKBoxValue;
                        if (CKBoxValue)
                            m_CkBox.CheckState = CheckState.Checked;
                        else
                            m_CkBox.CheckState = CheckState.Unchecked;

                        // Only the single new row takes the stored value, found by its index in
                        // the cache.
                        this.sysDataGridViewCalendar.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = CKBoxValue;
                    }
                    catch { }
                }

                //If this is the first item in the list
                if (e.RowIndex == 0)
                {
                    // Column 1 is passed so the tick branch is skipped. The click restores the
                    // highlight colours, opens the first row, and sets RowIndex to 0.
                    sysDataGridViewCalendar_CellClick(sender, new DataGridViewCellEventArgs(1, e.RowIndex));
                }

                //Paint the deleted rows with red font color
                for (int iRow = e.RowIndex; iRow < e.RowIndex + e.RowCount; iRow++)
                if ((bool)this.sysDataGridViewCalendar.m_dtCacheSource.Rows[iRow]["m_IsDeleted"])
                {
                    // Every cell in a deleted row gets a red foreground, so the row stands out
                    // whatever column is shown.
                    foreach (DataGridViewCell objCell in this.sysDataGridViewCalendar.Rows[iRow].Cells)
                    {
                        objCell.Style.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "sysDataGridViewCalendar_RowsAdded", ex);
            }
        }

        /// <summary>
        /// Records the clicked cell for export and key handling. Right-click selects the row and
        /// raises evt_RightClick. A left click in the tick column recomputes the header from
        /// counts, as CellClick does.
        /// </summary>
        private void sysDataGridViewCalendar_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.sysBtnExport.Enabled = false;
                this.m_bIsExportSelected = false;

                // A click outside the rows, such as on empty grid space, gives -1. RowIndex keeps
                // that value and the export button stays disabled.
                RowIndex = sysDataGridViewCalendar.HitTest(e.X, e.Y).RowIndex;

                if (RowIndex < 0)
                    return;

                // ColumnIndex changes only when a row is hit, so it can lag behind RowIndex after
                // a key opens another row.
                ColumnIndex = sysDataGridViewCalendar.HitTest(e.X, e.Y).ColumnIndex;

                if (this.RowIndex >= 0)
                    this.sysBtnExport.Enabled = true;

                if (e.Button == MouseButtons.Right)
                {
                    // The right-clicked row becomes selected before the event is raised, so
                    // listeners see it as the current selection.
                    this.sysDataGridViewCalendar.SelectedRows[0].Selected = false;
                    this.sysDataGridViewCalendar.Rows[RowIndex].Selected = true;
                    if (evt_RightClick != null)
                        evt_RightClick(this.sysDataGridViewCalendar["Tag", RowIndex].Value, this.RowIndex, this.ColumnIndex);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // Uses the same counting rules as CellClick: all ticked gives Checked and
                    // raises true, none gives Unchecked and raises false, and a mix gives partly
                    // ticked.
                    if (ColumnIndex == this.sysDataGridViewCalendar.Columns["Select All"].Index)
                    {
                        if (Convert.ToBoolean(this.sysDataGridViewCalendar[ColumnIndex, RowIndex].Value))
                        {
                            if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if (this.m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked || this.m_CkBox.CheckState == System.Windows.Forms.CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = System.Windows.Forms.CheckState.Checked;
                                    evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Checked || m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
                                {
                                    if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
                                        evt_TopCkBoxChecked(true);

                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                                }
                            }
                        }

                        if (!Convert.ToBoolean(this.sysDataGridViewCalendar[ColumnIndex, RowIndex].Value))
                        {
                            if (this.sysDataGridViewCalendar.RowCount == this.sysDataGridViewCalendar.m_dtCacheSource.Select("[Select All] = false").Length)
                            {
                                if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Checked || m_CkBox.CheckState == System.Windows.Forms.CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
                                    evt_TopCkBoxChecked(false);
                                }
                            }
                            else
                            {
                                if (m_CkBox.CheckState == System.Windows.Forms.CheckState.Checked || m_CkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
                                {
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "sysDataGridViewCalendar_MouseClick", ex);
            }
        }

        /// <summary>
        /// After any column header click, including one that sorts, the first row's item is passed
        /// to listeners. f_CalendarObj and RowIndex are left unchanged, and with no rows the
        /// Rows[0] lookup goes to the log.
        /// </summary>
        private void sysDataGridViewCalendar_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                object objFirstCalendarID = this.sysDataGridViewCalendar.Rows[0].Cells["Tag"].Value;
                if (objFirstCalendarID != null && this.eGetCalendarObject != null)
                    this.eGetCalendarObject(objFirstCalendarID);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "sysDataGridViewCalendar_ColumnHeaderMouseClick", ex);
            }
        }

        /// <summary>
        /// Called from Dispose whether or not disposing is true. It disposes the schema table and
        /// the grid, and logs any failure.
        /// </summary>
        protected void DisposeMembers()
        {
            try
            {
                if (m_DataTable != null)
                    m_DataTable.Dispose();

                if (this.sysDataGridViewCalendar != null)
                    this.sysDataGridViewCalendar.Dispose();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "  DisposeMembers", ex);
            }
        }

        private void sysBtnExport_Click(object sender, EventArgs e)
        {
            string strMethodName = "sysBtnExport_Click";
            try
            {
                // This exports the item of the row last opened or right-clicked, not every
                // checked row. RowIndex starts at 0, so before any click it refers to row 0.
                if (eve_del_Export_From_Grid != null)
                    eve_del_Export_From_Grid(this.sysDataGridViewCalendar["Tag", RowIndex].Value, this.RowIndex, this.ColumnIndex);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", strMethodName, ex);
            }
        }


        /// <summary>
        /// Sets the selected language before fetching texts, so each lookup uses the new language.
        /// Column headers are relabelled by fixed positions 3, 4, 5, 6 and 8, so the schema table
        /// must keep its columns in that order; the other columns keep their names.
        /// </summary>
        public void OnLanguageChanged(string Langauge)
        {
            string strMethodName = "OnLanguageChanged";
            try
            {
                ResourceMapper.SelectedLanguage = Langauge;
                this.sysDataGridViewCalendar.Columns[3].HeaderText = ResourceFetcher.GetString("CALENDAR_DGV_SUBJECT");
                this.sysDataGridViewCalendar.Columns[4].HeaderText = ResourceFetcher.GetString("CALENDAR_DGV_LOCATION");
                this.sysDataGridViewCalendar.Columns[5].HeaderText = ResourceFetcher.GetString("CALENDAR_DGV_START");
                this.sysDataGridViewCalendar.Columns[6].HeaderText = ResourceFetcher.GetString("CALENDAR_DGV_END");
                this.sysDataGridViewCalendar.Columns[8].HeaderText = ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_CATEGORIES");
                this.sysBtnExport.Text = ResourceFetcher.GetString("EXPORTSELECTEDBTNTEXT");
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", strMethodName, ex);
            }

        }
    }
}
