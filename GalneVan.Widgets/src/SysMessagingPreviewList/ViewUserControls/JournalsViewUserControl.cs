/*
 * Shows journal items in a virtual-mode grid whose first column holds a per-row tick, with a
 * tri-state header box floated over that column's header to show how many rows are ticked. Callers
 * build the columns from a DataTable in the constructor and then feed rows through
 * AssignDataTable. The grid's m_dtCacheSource table is the store that every handler reads and
 * writes the "Select All" ticks in. Clicks and keys on the tick column, the "check" shortcut and
 * added rows re-derive the header box from row counts, raising evt_TopCkBoxChecked on some
 * transitions, while ProcessChkedChange stops a box change made from code from being pushed back
 * into every row. Opening a row raises eGetJournalObject with its "Tag" value, and the Export
 * button and right click pass that value on through their own events.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using TORTEZA.SysMessagingItems;


namespace GalneVan.Widgets.SysMessagingPreviewList.ViewUserControls
{
    /// <summary>
    /// Holds one rule in many places: the header box is Checked when every cached row's "Select
    /// All" is true, Unchecked when none is, and Indeterminate otherwise. Each site applies it by
    /// comparing the grid's RowCount with a Select count on the cache table, so a change to the
    /// rule has to be repeated at each of them.
    /// </summary>
    public class JournalsViewUserControl : GalneVan.Tools.SysMVPCommon.MVPUserControlView
    {

        /// <summary>
        /// The header tick box. It is created in the Load handler only when the "Select All" column
        /// is visible and stays null otherwise; AssignDataTable and the two clear methods check for
        /// that.
        /// </summary>
        CheckBox m_CkBox;
        /// <summary>
        /// The tick value that new rows take in RowsAdded. CheckCkBox and StoreCkBoxValue set it,
        /// so it can differ from the box's current state.
        /// </summary>
        bool CKBoxValue;
        /// <summary>
        /// When false, the next m_CkBox_CheckedChanged only sets it back to true and leaves the
        /// rows alone. Code lowers it right before setting CheckState, so that a box state derived
        /// from the rows is not written back into them.
        /// </summary>
        bool ProcessChkedChange;
        /// <summary>
        /// The source table given to the second constructor. CellPainting looks up header images in
        /// its columns by grid column index, so the grid's columns must keep this table's order.
        /// </summary>
        DataTable m_DataTable;
        private Common m_objCommon;

        public bool HeaderCheckDisable = false;
        public bool HeaderCheckboxVal = false;
        /// <summary>
        /// The row last opened by CellClick or hit by a mouse click, and -1 after a click outside
        /// the rows. Export and right click send this row's "Tag". It starts at 0.
        /// </summary>
        int RowIndex = 0;
        /// <summary>
        /// The column of the last mouse click on a data row. CellClick does not update it, so after
        /// keyboard moves it still names the column last clicked.
        /// </summary>
        int ColumnIndex = 0;

        bool m_bIsExportSelected = false;
        public delegate void GetJournalObject(object p_JournalObj);
        /// <summary>
        /// Raised with the opened row's "Tag" value. CellClick casts that value to GenericItemID to
        /// tell rows apart.
        /// </summary>
        public event GetJournalObject eGetJournalObject;

        public delegate void del_TopCkBoxChecked(bool p_Checked);
        /// <summary>
        /// Carries true when the rows become all ticked, or in some paths go from none ticked to
        /// some, and false when they become all unticked. After a click on the box it carries the
        /// box's Checked value.
        /// </summary>
        public event del_TopCkBoxChecked evt_TopCkBoxChecked;

        public delegate void del_RightClick(object p_MailId, int RowIndex, int ColumnIndex);
        /// <summary>
        /// Right-click report: the row's "Tag" value, with the clicked row and column.
        /// </summary>
        public event del_RightClick evt_RightClick;

        public delegate void del_Export_From_Grid(object p_JournalId,int RowIndex,int ColumnIndex);
        /// <summary>
        /// Raised by the Export button with the "Tag" of row RowIndex, plus RowIndex and
        /// ColumnIndex.
        /// </summary>
        public event del_Export_From_Grid eve_del_Export_From_Grid;

        /// <summary>
        /// Delegate types for Control.Invoke, which let the public methods run themselves again on
        /// the grid's UI thread with the same argument.
        /// </summary>
        private delegate void m_AssignDataTable(DataTable p_Dt);
        private delegate void m_Clear();
        private delegate void m_Refresh();

        /// <summary>
        /// The item last opened. CellClick compares its GenericItemID with the clicked row's, so
        /// clicking the open row again does not raise eGetJournalObject a second time.
        /// </summary>
        object f_JournalObject = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private System.Windows.Forms.Panel panel_Section;
        private System.Windows.Forms.Label label_SectionName;
        private System.Windows.Forms.PictureBox pictureBox_SectionIcon;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridViewJournals;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel1;
        private GalneVan.Tools.SysButton.SysButton sysBtnExport;


        /// <summary>
        /// Builds no grid columns and leaves m_DataTable null. Column setup and header image
        /// painting come only through the DataTable constructor.
        /// </summary>
        public JournalsViewUserControl()
        {
            
            InitializeComponent();
            CKBoxValue = false;
            ProcessChkedChange = true;
            m_DataTable = null;
            m_objCommon = new Common();
        }

        /// <summary>
        /// Creates one grid column per table column, in table order, so grid column i matches table
        /// column i. CellPainting and the fixed indexes in OnLanguageChanged depend on that.
        /// </summary>
        public JournalsViewUserControl(DataTable p_DataTable)
        {
            InitializeComponent();
            CKBoxValue = false;
            ProcessChkedChange = true;
            m_DataTable = null;
            m_objCommon = new Common();

            m_DataTable = p_DataTable;

            // bool columns become tick-box cells, Image or Bitmap columns become image cells, and
            // every other type is shown as text.
            DataGridViewColumn dc = null;
            foreach (DataColumn dataColumn in p_DataTable.Columns)
            {
                if (dataColumn.DataType == typeof(bool))
                    dc = new DataGridViewCheckBoxColumn();
                else if ((dataColumn.DataType == typeof(Image)) || (dataColumn.DataType == typeof(Bitmap)))
                {                
                    dc = new DataGridViewImageColumn();
                    // A null NullValue makes empty image cells draw nothing instead of the image
                    // column's default error image.
                    dc.DefaultCellStyle.NullValue = null;
                }
                else
                    dc = new DataGridViewTextBoxColumn();

                // The tick column and Bitmap icon columns get a fixed 20-pixel, headerless,
                // centred, non-resizable layout. A Bitmap column's header picture is drawn in
                // CellPainting instead of text.
                if ((dataColumn.ColumnName == "Select All") || (dataColumn.DataType == typeof(Bitmap)))
                {
                    dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dc.Name = dataColumn.ColumnName;
                    dc.HeaderText = "";
                    dc.Width = 20;
                    dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dc.Resizable = DataGridViewTriState.False;
                }
                else
                    dc.Name = dataColumn.ColumnName;

                // This will handle the Hidden property at the Column level.
                if (Convert.ToBoolean(dataColumn.ExtendedProperties["Hidden"]))
                    dc.Visible = false;
                // Hidden columns are still added, so grid indexes stay aligned with the table's. A
                // missing "Hidden" entry converts to false and leaves the column visible.
                sysDataGridViewJournals.Columns.Add(dc);
            }
        }

        /// <summary>
        /// Loads rows into the grid's virtual source. The header box is enabled only for a non-null
        /// table; a null table leaves it as the clear methods left it.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "SysManager costrol(SysCommonManager), all events are mapping on this, not handling this exception here always Status strip control is not null because of this intension not putting the code is corresponding of IsDesignMode")]
        public void AssignDataTable(DataTable p_DataTable)
        {
            try
            {
                // When called off the UI thread, Invoke runs this method again on the grid's
                // thread and waits for it, and this call then returns at once.
                if (this.sysDataGridViewJournals.InvokeRequired)
                {
                    this.sysDataGridViewJournals.Invoke(new m_AssignDataTable(AssignDataTable), new object[] { p_DataTable });
                    return;
                    
                }

                #region Performance Enhancement
                sysDataGridViewJournals.SetVirtualDataSource(p_DataTable);
                if(p_DataTable != null)
                    if (m_CkBox != null)
                        m_CkBox.Enabled = true;
                #endregion Performance Enhancement
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "AssignDataTable", ex);
            }
        }

        #region Performance Enhancement
        /// <summary>
        /// Handles two cases. Shift with Up or Down adds ticks to every selected row and stops
        /// there. Any other key resets the Export button and, for Up, re-derives the header box
        /// from the row at RowIndex.
        /// </summary>
        private void sysDataGridViewJournals_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Modifiers == Keys.Shift) && ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Up)))
                {
                    DataGridViewSelectedRowCollection selectedRow = this.sysDataGridViewJournals.SelectedRows;
                    if (this.sysDataGridViewJournals.SelectedRows.Count >= 1)
                    {
                        for (int i = 0; i < this.sysDataGridViewJournals.SelectedRows.Count; i++)
                        {
                            if(sysDataGridViewJournals.CurrentCell != null)
                            {
                                // Column 0 is read as the tick column, and its text must parse as
                                // True or False. Rows that are already ticked are left alone, so a
                                // Shift move only adds ticks.
                                if (bool.Parse(sysDataGridViewJournals[0, sysDataGridViewJournals.SelectedRows[i].Index].Value.ToString()) == true)
                                {

                                }
                                else if (bool.Parse(sysDataGridViewJournals[0, sysDataGridViewJournals.SelectedRows[i].Index].Value.ToString()) == false)
                                {
                                    // The tick is written to the cache table, which the virtual
                                    // grid shows after the Refresh below.
                                    this.sysDataGridViewJournals.m_dtCacheSource.Rows[sysDataGridViewJournals.SelectedRows[i].Index]["Select All"] = true;
                                    // The header box becomes Checked only when the row count
                                    // matches the number of rows whose "Select All" is true. For
                                    // example, with 5 rows and 5 ticked rows, the box is ticked and
                                    // subscribers get true.
                                    if (this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = true").Length)
                                    {
                                        if (m_CkBox.CheckState == CheckState.Unchecked || m_CkBox.CheckState == CheckState.Indeterminate)
                                        {
                                            // Clearing ProcessChkedChange before the CheckState
                                            // assignment keeps CheckedChanged from rewriting every
                                            // row's "Select All" value. The flag is set back to
                                            // true when CheckedChanged or CheckStateChanged runs.
                                            ProcessChkedChange = false;
                                            m_CkBox.CheckState = CheckState.Checked;
                                            evt_TopCkBoxChecked(true);
                                        }
                                    }
                                    else
                                    {
                                        // From Checked or Unchecked the box moves to
                                        // Indeterminate; this path notifies no subscriber.
                                        if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Unchecked)
                                        {
                                            ProcessChkedChange = false;
                                            m_CkBox.CheckState = CheckState.Indeterminate;
                                        }
                                    }
                                }



                                // Refresh runs once per selected row so the cache changes appear.
                                this.sysDataGridViewJournals.Refresh();
                            }
                        }
                        // Returning here skips the Export and Up handling for Shift moves.
                        return;
                    }
                }

                // The Export button is enabled only while RowIndex holds a non-negative row, which
                // was last set by a mouse click or by the row opened.
                this.sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;
                if (RowIndex >= 0)
                    this.sysBtnExport.Enabled = true;

                if (e.KeyCode == Keys.Up)
                {
                    // ColumnIndex comes from the last mouse click and RowIndex from the row opened,
                    // which the key has moved to. So Up re-evaluates the header box against that
                    // row when the last click was in the tick column.
                    if (ColumnIndex == this.sysDataGridViewJournals.Columns["Select All"].Index)
                    {
                        if (Convert.ToBoolean(this.sysDataGridViewJournals[ColumnIndex, RowIndex].Value))
                        {
                            if ((this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = true").Length))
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
                                    // Going from none ticked to some ticked reports true. Leaving
                                    // Checked for Indeterminate reports nothing.
                                    if (m_CkBox.CheckState == CheckState.Unchecked)
                                        evt_TopCkBoxChecked(true);
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }

                            }
                        }
                        else if (!Convert.ToBoolean(this.sysDataGridViewJournals[ColumnIndex, RowIndex].Value))
                        {
                            // Mirrors the ticked case by counting false rows: all unticked gives
                            // Unchecked and reports false, and anything else gives Indeterminate.
                            if ((this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = false").Length))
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
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "sysDataGridViewMails_KeyDown", ex);
            }
        }


        /// <summary>
        /// Marshals to the UI thread the same way AssignDataTable does, then asks the grid to
        /// update its view from its virtual source.
        /// </summary>
        public void UpdateJournalsViewUserCtrl()
        {
            try
            {
                if (this.sysDataGridViewJournals.InvokeRequired)
                {
                    this.sysDataGridViewJournals.Invoke(new m_Refresh(UpdateJournalsViewUserCtrl));
                    return;

                }
                sysDataGridViewJournals.UpdateSysGridView();
            }
            catch(Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "Refresh", ex);
            }
        }
        #endregion Performance Enhancement

        /// <summary>
        /// Stores the value for future rows and sets the box. If Checked changes, CheckedChanged
        /// runs and, with the flag raised, rewrites every cached row to match. From Indeterminate,
        /// true leaves the box Indeterminate, because Checked is already true.
        /// </summary>
        public void CheckCkBox(bool p_Check)
        {
            try
            {
                CKBoxValue = p_Check;
                m_CkBox.Checked = p_Check;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "CheckCkBox", ex);
            }
        }

        public void UpdateCurrentFolderName(string p_folderName)
        {
            try
            {
                this.label_SectionName.Text = p_folderName;
            }
            catch (Exception ce)
            {
                MainUserControl.LogError("JournalsViewUserControl", "UpdateCurrentFolderName", ce);
            }
        }

        /// <summary>
        /// To Process Shortcut Keys(Left,Right,UP,Down,Esc)
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The shortcut map is reloaded on every key, so changes to it take effect on the next
            // press. It is keyed by the key code with modifiers, as an int, and gives an action
            // name.
            m_objCommon.m_strShortcutKeys = ResourceFetcher.LocalManager.m_dictShortcutKeys;
            // An unmapped key keeps this empty name and reaches the default case.
            string strEventTypes = "";
            try
            {
                if (m_objCommon.m_strShortcutKeys.ContainsKey((int)keyData))
                {
                    m_objCommon.m_strShortcutKeys.TryGetValue((int)keyData, out strEventTypes);
                }
                switch (strEventTypes)
                {
                    case "down":
                        // Simulates a click one row down and one column right of the current cell.
                        // A null CurrentCell throws here, and the empty catch below drops it.
                        sysDataGridViewJournals_CellClick(sysDataGridViewJournals, new DataGridViewCellEventArgs(sysDataGridViewJournals.CurrentCell.ColumnIndex + 1, sysDataGridViewJournals.CurrentCell.RowIndex + 1));
                        break;
                    case "up":
                        // Does the same for the row above. From row 0 it passes -1, which
                        // CellClick treats as a header click and ignores when a single row is
                        // selected.
                        sysDataGridViewJournals_CellClick(sysDataGridViewJournals, new DataGridViewCellEventArgs(sysDataGridViewJournals.CurrentCell.ColumnIndex - 1, sysDataGridViewJournals.CurrentCell.RowIndex - 1));
                        break;
                    case "check":
                        if (sysDataGridViewJournals.CurrentCell != null)
                        {
                            // "check" toggles the current row: an unticked row is ticked here, and
                            // a ticked row is unticked in the branch below. The header box is
                            // then re-derived from the row counts.
                            if (bool.Parse(sysDataGridViewJournals[0, sysDataGridViewJournals.CurrentCell.RowIndex].Value.ToString()) == false)
                            {
                                // The current row's index selects both the grid cell read above
                                // and the cache row written here.
                                this.sysDataGridViewJournals.m_dtCacheSource.Rows[sysDataGridViewJournals.CurrentCell.RowIndex]["Select All"] = true;
                                if (this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = true").Length)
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
                            else if (bool.Parse(sysDataGridViewJournals[0, sysDataGridViewJournals.CurrentCell.RowIndex].Value.ToString()) == true)
                            {
                                this.sysDataGridViewJournals.m_dtCacheSource.Rows[sysDataGridViewJournals.CurrentCell.RowIndex]["Select All"] = false;
                                // Counts unticked rows; a count equal to RowCount means the last
                                // tick has just been removed.
                                if (this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = false").Length)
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



                            // One Refresh redraws the changed tick.
                            this.sysDataGridViewJournals.Refresh();
                        }
                     
                        break;
                    case "checkall":                        
                        // This cycles the header box: Indeterminate goes to Checked, Unchecked
                        // goes to Checked, and Checked goes to Unchecked. The rows follow the box
                        // here, as from Indeterminate Checked stays true and no CheckedChanged
                        // comes. The simulated click then normalises the state and notifies
                        // subscribers.
                        m_CkBox.CheckState = m_CkBox.CheckState == CheckState.Indeterminate ? CheckState.Checked : (m_CkBox.CheckState == CheckState.Unchecked) ? CheckState.Checked : CheckState.Unchecked;
                        m_CkBox_CheckedChanged(m_CkBox, EventArgs.Empty);
                        // The box is never Indeterminate after the cycle, so this call only
                        // reports its Checked value through evt_TopCkBoxChecked.
                        m_CkBox_MouseClick(m_CkBox, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        // The white selection colours last until CellClick next restores the
                        // Highlight colours.
                        this.sysDataGridViewJournals.DefaultCellStyle.SelectionBackColor = Color.White;
                        this.sysDataGridViewJournals.DefaultCellStyle.SelectionForeColor = Color.Black;
                            break;
                    default:
                        base.ProcessCmdKey(ref msg, keyData);
                        break;                    
                }
            }
            catch(Exception)
            {
            }

            // Every path returns false, so the key is still passed on for normal handling after
            // any action above, arrow keys included. The base result in the default case is
            // discarded.
            return false;
        }


        #region Performance Enhancement 
        /// <summary>
        /// Empties the grid's rows and also resets the grid's own store through ClearSysGridView,
        /// which ClearJournalsViewUserCtrl does not call. Both disable the header box until
        /// AssignDataTable receives a non-null table.
        /// </summary>
        public void ClearCatchedGridValue()
        {
            try
            {
                if (this.sysDataGridViewJournals.InvokeRequired)
                {
                    this.sysDataGridViewJournals.Invoke(new m_Clear(ClearCatchedGridValue));
                    return;

                }
                sysDataGridViewJournals.Rows.Clear();
                sysDataGridViewJournals.ClearSysGridView();
                if (m_CkBox != null)
                    m_CkBox.Enabled = false;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "ClearJournalsViewUserCtrl", ex);
            }
        }
        #endregion Performance Enhancement

        #region Performance Enhancement
        /// <summary>
        /// Removes the displayed rows without calling ClearSysGridView, and disables the header
        /// box.
        /// </summary>
        public void ClearJournalsViewUserCtrl()
        {
            try
            {
                if (this.sysDataGridViewJournals.InvokeRequired)
                {
                    this.sysDataGridViewJournals.Invoke(new m_Clear(ClearJournalsViewUserCtrl));
                    return;

                }
                sysDataGridViewJournals.Rows.Clear();
                if (m_CkBox != null)
                    m_CkBox.Enabled = false;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "ClearJournalsViewUserCtrl", ex);
            }
        }
        #endregion Performance Enhancement

        /// <summary>
        /// Sets the value that future rows get in RowsAdded, without touching the box or existing
        /// rows, unlike CheckCkBox.
        /// </summary>
        public void StoreCkBoxValue(bool p_Check)
        {
            try
            {
                CKBoxValue = p_Check;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "CheckCkBox", ex);
            }
        }

        /// <summary>
        /// Serves real clicks, the up and down shortcuts, and the first added row. With more than
        /// one row selected it only adds ticks. With one row selected it re-derives the header box
        /// after a click on the tick column, opens the clicked row and records it in RowIndex.
        /// </summary>
        private void sysDataGridViewJournals_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Restores the selection colours that the "checkall" shortcut turned white.
            this.sysDataGridViewJournals.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.sysDataGridViewJournals.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewSelectedRowCollection selectedRow = this.sysDataGridViewJournals.SelectedRows;
            // More than one selected row takes the multi-row path, which opens no row.
            if (this.sysDataGridViewJournals.SelectedRows.Count > 1)
            {
                for (int i = 0; i < this.sysDataGridViewJournals.SelectedRows.Count; i++)
                {
                    if (sysDataGridViewJournals.CurrentCell != null)
                    {
                        // Uses the same tick-extending logic as Shift with an arrow key in
                        // KeyDown: only unticked rows change.
                        if (bool.Parse(sysDataGridViewJournals[0, sysDataGridViewJournals.SelectedRows[i].Index].Value.ToString()) == true)
                        {

                        }
                        else if (bool.Parse(sysDataGridViewJournals[0, sysDataGridViewJournals.SelectedRows[i].Index].Value.ToString()) == false)
                        {
                            this.sysDataGridViewJournals.m_dtCacheSource.Rows[sysDataGridViewJournals.SelectedRows[i].Index]["Select All"] = true;
                            if (this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = true").Length)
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
                        this.sysDataGridViewJournals.Refresh();
                    }
                }
            }
            else
            {


                #region Performance Enhancement
                try
                {

                    // Header-row clicks, and the -1 row from the up shortcut at the top, stop
                    // here.
                    if (e.RowIndex == -1)
                        return;
                    int Row = e.RowIndex;
                    int Column = e.ColumnIndex;
                    if (Column == this.sysDataGridViewJournals.Columns["Select All"].Index)
                    {
                        // Reads the tick as it stands when the handler runs; this handler does not
                        // change it.
                        if (Convert.ToBoolean(this.sysDataGridViewJournals[Column, Row].Value) == true)
                        {
                            if ((this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = true").Length))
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
                                if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Unchecked)
                                {
                                    // Only the move from none ticked raises true; Checked to
                                    // Indeterminate stays silent.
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
                        else if (!Convert.ToBoolean(this.sysDataGridViewJournals[Column, Row].Value) == true)
                            if ((this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = false").Length))
                            {
                                // With every row unticked, the box drops to Unchecked and
                                // subscribers get false.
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
                    if (f_JournalObject != null)
                    {
                        // Both sides are cast to GenericItemID, and the event fires only when
                        // their generic IDs differ.
                        if (((TORTEZA.SysMessagingItems.GenericItemID)f_JournalObject).m_strGenericID != ((TORTEZA.SysMessagingItems.GenericItemID)sysDataGridViewJournals.Rows[e.RowIndex].Cells["Tag"].Value).m_strGenericID)
                        {                            
                            f_JournalObject = sysDataGridViewJournals.Rows[e.RowIndex].Cells["Tag"].Value;
                            eGetJournalObject(f_JournalObject);
                        }
                    }
                    else
                    {                        
                        // On the first open there is no earlier item to compare with.
                        f_JournalObject = sysDataGridViewJournals.Rows[e.RowIndex].Cells["Tag"].Value;
                        eGetJournalObject(f_JournalObject);
                    }
                    // The row opened (by a click, an arrow key or a new folder's first row) is the
                    // one that Export Selected exports.
                    RowIndex = e.RowIndex;
                    // Focus goes back to the grid, also when this runs from a shortcut or from
                    // RowsAdded.
                    sysDataGridViewJournals.Focus();
                }

                catch (Exception ex)
                {
                    MainUserControl.LogError("JournalsViewUserControl", "sysDataGridViewJournals_CellClick", ex);
                }
                #endregion Performance Enhancement
            }
        }

        /// <summary>
        /// This method is called when the language is changed
        /// </summary>
        /// <param name="Langauge">Type of language</param>
        public void OnLanguageChanged(String Langauge)
        {
            string strMethodName = "OnLanguageChanged";
            try
            {
                #region Performance Enhancement
                ResourceMapper.SelectedLanguage = Langauge;
                // The headers use fixed indexes 4 to 6, so the table given to the constructor must
                // hold the subject, start and duration columns at those positions.
                sysDataGridViewJournals.Columns[4].HeaderText = ResourceFetcher.GetString("MAILLIST_PROPERTY_SUBJECT");
                sysDataGridViewJournals.Columns[5].HeaderText = ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_START");
                sysDataGridViewJournals.Columns[6].HeaderText = ResourceFetcher.GetString("JOURNALSGEID_DURATIONTEXT");
                sysBtnExport.Text = ResourceFetcher.GetString("EXPORTSELECTEDBTNTEXT");
                #endregion Performance Enhancement
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl",strMethodName , ex);
            }
        }

        private void JournalsViewUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                // The header box exists only when the tick column is visible; with that column
                // hidden, m_CkBox stays null.
                if (sysDataGridViewJournals.Columns["Select All"].Visible)
                {
                    m_CkBox = new CheckBox();
                    #region Performance Enhancement
                    // This is the display rectangle of column 0's header cell (row -1), the column
                    // the constructor makes 20 pixels wide for the tick.
                    Rectangle rect = sysDataGridViewJournals.GetCellDisplayRectangle(0, -1, true);
                    m_CkBox.Size = new Size(16, 16);
                    m_CkBox.BackColor = Color.Transparent;
                    // Centres the 16-pixel box in that cell, one pixel to the right. For a 20 by
                    // 24 header, x = 10 - 8 + 1 = 3 and y = 12 - 8 = 4.
                    Point point = new Point(
                                            rect.Width / 2 - m_CkBox.Width / 2 + 1, rect.Height / 2 - m_CkBox.Height / 2
                                           );

                    m_CkBox.Location = point;
                    m_CkBox.CheckedChanged += new EventHandler(m_CkBox_CheckedChanged);
                    // Between Checked and Indeterminate no CheckedChanged comes to take the lowered
                    // flag, so every state change raises it again, as in the mail list.
                    m_CkBox.CheckStateChanged += delegate { ProcessChkedChange = true; };
                    // A click ticks an unticked box and clears any other. The box's own cycle can take
                    // a partly ticked box to Checked, which raises no CheckedChanged and so would leave
                    // the rows as they are under a ticked box.
                    m_CkBox.AutoCheck = false;
                    m_CkBox.Click += delegate { m_CkBox.CheckState = m_CkBox.CheckState == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked; };
                    // MouseClick is raised after Click, so it reports the state the Click handler
                    // has just set.
                    m_CkBox.MouseClick += new MouseEventHandler(m_CkBox_MouseClick);

                    // As a child of the grid, the box sits over the header. It stays disabled
                    // until AssignDataTable receives a non-null table.
                    sysDataGridViewJournals.Controls.Add(m_CkBox);
                    m_CkBox.Enabled = false;
                    #endregion Performance Enhancement
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "JournalsViewUserControl_Load", ex);
            }
        }

        /// <summary>
        /// Reports the box's Checked value to subscribers. A box left Indeterminate is set to
        /// Unchecked first; with the flag raised, that change unticks every row through
        /// CheckedChanged, and the report is false.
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
                MainUserControl.LogError("JournalsViewUserControl", "m_CkBox_MouseClick", ex);
            }
        }

        /// <summary>
        /// Pushes the box's state into every cached row. When ProcessChkedChange was lowered, it
        /// only raises the flag again and returns.
        /// </summary>
        private void m_CkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProcessChkedChange == false)
                {
                    ProcessChkedChange = true;
                    return;
                }


                // Only Checked ticks the rows, and Unchecked and Indeterminate both untick all of
                // them. That is why code lowers the flag before moving the box to Indeterminate.
                if (m_CkBox.CheckState == CheckState.Checked)
                {
                    #region Performance Enhancement
                    // Before any data there is no cache, and nothing is changed.
                    if (sysDataGridViewJournals.m_dtCacheSource != null)
                    {
                        for (int i = 0; i < sysDataGridViewJournals.m_dtCacheSource.Rows.Count; i++)
                            sysDataGridViewJournals.m_dtCacheSource.Rows[i]["Select All"] = true;
                    }
                    #endregion Performance Enhancement
                }
                else
                {
                    #region Performance Enhancement
                    if (sysDataGridViewJournals.m_dtCacheSource != null)
                    {
                        for (int i = 0; i < sysDataGridViewJournals.m_dtCacheSource.Rows.Count; i++)
                            sysDataGridViewJournals.m_dtCacheSource.Rows[i]["Select All"] = false;
                    }
                    #endregion Performance Enhancement
                }

                this.sysDataGridViewJournals.Refresh();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "m_CkBox_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Paints a picture instead of text in the header of each Bitmap-typed column. The picture
        /// comes from that table column's "Image" extended property and is stretched to the cell,
        /// and Handled stops the default header painting. Other cells paint as usual.
        /// </summary>
        private void sysDataGridViewJournals_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (sysDataGridViewJournals != null)
                {
                    // The grid column index is used to index m_DataTable's columns, which relies
                    // on the one-to-one order set by the constructor.
                    if ((e.RowIndex == -1) && m_DataTable.Columns[e.ColumnIndex].DataType == typeof(Bitmap))
                    {
                        Image imgExtendedProperty;
                        #region Performance Enhancement
                        imgExtendedProperty = (Image)m_DataTable.Columns[e.ColumnIndex].ExtendedProperties["Image"]; ;
                        e.Graphics.DrawImage(imgExtendedProperty, e.CellBounds);
                        e.Handled = true;
                        #endregion Performance Enhancement
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "sysDataGridViewJournals_CellPainting", ex);
            }
        }

        private void sysDataGridViewJournals_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            

        }
        /// <summary>
        /// Sets the header box and the new rows' ticks from CKBoxValue, opens the first row when
        /// row 0 arrives, and colours deleted rows red.
        /// </summary>
        private void sysDataGridViewJournals_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            try
            {

                // For a batch of several rows, the box is derived from row counts instead of each
                // new row's tick being set.
                if (e.RowCount > 1)
                {
                    // Failures in this block are dropped, so the first-row open and the red
                    // colouring below still run.
                    try
                    {
                        if (CKBoxValue)
                        {
                            if (this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                // Setting Checked and then calling CheckedChanged directly ticks
                                // every cached row, even when the box was already Checked and
                                // raised no event.
                                m_CkBox.CheckState = CheckState.Checked;
                                m_CkBox_CheckedChanged(sender, e);
                            }
                            else
                            {
                                // When some rows are unticked, the box shows Indeterminate and the
                                // lowered flag keeps the rows as they are.
                                ProcessChkedChange = false;
                                m_CkBox.CheckState = CheckState.Indeterminate;
                            }
                        }
                        else
                        {
                            // Moving to Unchecked from Checked or Indeterminate raises
                            // CheckedChanged, which unticks every row unless the flag is lowered.
                            m_CkBox.CheckState = CheckState.Unchecked;

                            // When every row is already unticked, the direct call writes false
                            // into all of them again and redraws.
                            if (this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = false").Length)
                                m_CkBox_CheckedChanged(sender, e);
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        #region Performance Enhancement
                        // A partly ticked box is set from code here, so its CheckedChanged must not
                        // rewrite the ticks of every row; CheckStateChanged raises the flag again.
                        if (m_CkBox.CheckState == CheckState.Indeterminate)
                            ProcessChkedChange = false;
                        // For a single row, the box and the new row's tick follow CKBoxValue. From
                        // Indeterminate with CKBoxValue false, Checked goes from true to false,
                        // and CheckedChanged sees the lowered flag, so the other rows keep their
                        // ticks.
                        m_CkBox.Checked = CKBoxValue;
                        if (CKBoxValue)
                            m_CkBox.CheckState = CheckState.Checked;
                        else
                            m_CkBox.CheckState = CheckState.Unchecked;
                        // Only the added row's tick is written, by its index in the cache table.
                        this.sysDataGridViewJournals.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = CKBoxValue;
                        // Rows whose "Deleted" column is true get a red background, while the loop
                        // below turns the text red for rows whose "m_IsDeleted" column is true.
                        if ((bool)sysDataGridViewJournals.m_dtCacheSource.Rows[e.RowIndex]["Deleted"] == true)
                            this.sysDataGridViewJournals.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
                        #endregion Performance Enhancement
                    }
                    catch
                    {
                    }
                }

                // When row 0 arrives, a simulated click on column 1 opens it. Column 1 keeps
                // CellClick's tick-column branch out of the way while the tick column is column 0.
                if (e.RowIndex == 0)
                {
                    sysDataGridViewJournals_CellClick(sender, new DataGridViewCellEventArgs(1, e.RowIndex));
                }


                #region Performance Enhancement
                // Covers every row of the added range; for example, RowIndex 10 with RowCount 5
                // colours rows 10 to 14.
                for (int iRow = e.RowIndex; iRow < e.RowIndex + e.RowCount; iRow++)
                if ((bool)sysDataGridViewJournals.m_dtCacheSource.Rows[iRow]["m_IsDeleted"] == true)
                {
                    foreach (DataGridViewCell Cells in this.sysDataGridViewJournals.Rows[iRow].Cells)
                    {
                        Cells.Style.ForeColor = Color.Red;
                    }
                }
                #endregion Performance Enhancement
            }
            catch(Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "sysDataGridViewJournals_RowsAdded", ex);

            }
            
         
        }

        /// <summary>
        /// Records the clicked cell for Export and right click, and re-derives the header box after
        /// a left click on the tick column.
        /// </summary>
        private void sysDataGridViewJournals_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                
                // The Export button is re-enabled only for a hit on a data row. A click on a
                // header or on empty space leaves it disabled and sets RowIndex to -1.
                this.sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;
                RowIndex = this.sysDataGridViewJournals.HitTest(e.X, e.Y).RowIndex;
                if (RowIndex < 0)
                    return;
                // ColumnIndex is read only for hits on data rows, so after any other click it
                // keeps its old value.
                ColumnIndex = this.sysDataGridViewJournals.HitTest(e.X, e.Y).ColumnIndex;
                if (RowIndex >= 0)
                    this.sysBtnExport.Enabled = true;

                if (e.Button == MouseButtons.Right)
                {
                    #region Performance Enhancement
                    // Only the first entry of SelectedRows is deselected before the clicked row is
                    // selected. A right click therefore moves a single selection onto the clicked
                    // row.
                    this.sysDataGridViewJournals.SelectedRows[0].Selected = false;
                    this.sysDataGridViewJournals.Rows[RowIndex].Selected = true;
                    if (evt_RightClick != null)
                        evt_RightClick(this.sysDataGridViewJournals["Tag", RowIndex].Value, RowIndex, ColumnIndex);
                    #endregion Performance Enhancement
                }
                else if (e.Button == MouseButtons.Left)
                {
                    if (ColumnIndex == this.sysDataGridViewJournals.Columns["Select All"].Index)
                    {
                        // Uses the same header rule as the other sites: a ticked row checks for
                        // all ticked, and an unticked row checks for all unticked.
                        if (Convert.ToBoolean(this.sysDataGridViewJournals[ColumnIndex, RowIndex].Value))
                        {
                            if ((this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = true").Length))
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
                                    if (m_CkBox.CheckState == CheckState.Unchecked)
                                        evt_TopCkBoxChecked(true);
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }

                            }
                        }
                        else if (!Convert.ToBoolean(this.sysDataGridViewJournals[ColumnIndex, RowIndex].Value))
                        {
                            if ((this.sysDataGridViewJournals.RowCount == this.sysDataGridViewJournals.m_dtCacheSource.Select("[Select All] = false").Length))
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
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "sysDataGridViewJournals_MouseClick", ex);
            }
        }
        /// <summary>
        /// On a header click, with sorting enabled on the grid, reports whichever item is in row 0
        /// at that moment as opened. f_JournalObject is not updated, so a later click on that row
        /// raises eGetJournalObject again.
        /// </summary>
        private void sysDataGridViewJournals_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            try
            {
                object objJournalsObj = sysDataGridViewJournals.Rows[0].Cells["Tag"].Value;
                if ((objJournalsObj != null) && (eGetJournalObject != null))
                    eGetJournalObject(objJournalsObj);               
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "sysDataGridViewJournals_ColumnHeaderMouseClick", ex);
            }
        }

        
        public void HeaderCheckBox_CheckedChanged(bool CheckBoxVal)
        {
        }



        #region Performance Enhancement
        /// <summary>
        /// Disposes the table passed to the constructor and the grid. Dispose calls this whatever
        /// the disposing flag is.
        /// </summary>
        protected void DisposeMembers()
        {
            try
            {
                if (m_DataTable != null)
                    m_DataTable.Dispose();

                if (sysDataGridViewJournals != null)
                    sysDataGridViewJournals.Dispose();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "  DisposeMembers", ex);
            }
        }
        #endregion Performance Enhancement

        /// <summary>
        /// Exports the row at RowIndex, the row last opened or clicked. The button is disabled
        /// whenever RowIndex is below zero, and a data-row click or a non-Shift key enables it
        /// again.
        /// </summary>
        private void sysBtnExport_Click(object sender, EventArgs e)
        {
            string strMethod = "sysBtnExport_Click";
            #region Performance Enhancement
            #region Try To Export
            try
            {
                if (eve_del_Export_From_Grid != null)
                    eve_del_Export_From_Grid(this.sysDataGridViewJournals["Tag", RowIndex].Value, RowIndex, ColumnIndex);

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", strMethod, ex);
            }
            #endregion Try To Export
            #endregion Performance Enhancement
        }
        /// <summary>
        /// DisposeMembers runs before base.Dispose, and its errors are logged so that the base
        /// class still runs.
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
            catch (Exception ex)
            {
                MainUserControl.LogError("JournalsViewUserControl", "  Dispose", ex);
            }
            base.Dispose(disposing);
            
        }

        /// <summary>
        /// Builds a two-row layout: a 26-pixel title strip with the icon, folder label and Export
        /// button, and below it a filling grid that is read-only, full-row-select and in virtual
        /// mode, with the handlers above wired to it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Section = new System.Windows.Forms.Panel();
            this.sysTableLayoutPanel1 = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.label_SectionName = new System.Windows.Forms.Label();
            this.pictureBox_SectionIcon = new System.Windows.Forms.PictureBox();
            this.sysBtnExport = new GalneVan.Tools.SysButton.SysButton();
            this.sysDataGridViewJournals = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.panel_Section.SuspendLayout();
            this.sysTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewJournals)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Section, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.sysDataGridViewJournals, 0, 1);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 2;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(448, 377);
            this.tableLayoutPanel_Main.TabIndex = 1;
            // 
            // panel_Section
            // 
            this.panel_Section.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.panel_Section.Controls.Add(this.sysTableLayoutPanel1);
            this.panel_Section.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Section.Location = new System.Drawing.Point(0, 0);
            this.panel_Section.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Section.Name = "panel_Section";
            this.panel_Section.Size = new System.Drawing.Size(448, 26);
            this.panel_Section.TabIndex = 0;
            // 
            // sysTableLayoutPanel1
            // 
            this.sysTableLayoutPanel1.ColumnCount = 3;
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.8156F));
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.1844F));
            this.sysTableLayoutPanel1.Controls.Add(this.label_SectionName, 0, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.pictureBox_SectionIcon, 0, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.sysBtnExport, 2, 0);
            this.sysTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel1.Name = "sysTableLayoutPanel1";
            this.sysTableLayoutPanel1.RowCount = 1;
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel1.Size = new System.Drawing.Size(448, 26);
            this.sysTableLayoutPanel1.TabIndex = 2;
            // 
            // label_SectionName
            // 
            this.label_SectionName.AutoSize = true;
            this.label_SectionName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SectionName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(80)))), ((int)(((byte)(138)))));
            this.label_SectionName.Location = new System.Drawing.Point(23, 0);
            this.label_SectionName.Name = "label_SectionName";
            this.label_SectionName.Size = new System.Drawing.Size(67, 21);
            this.label_SectionName.TabIndex = 1;
            this.label_SectionName.Text = "Journal";
            this.label_SectionName.UseMnemonic = false;
            // 
            // pictureBox_SectionIcon
            // 
            this.pictureBox_SectionIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_SectionIcon.Image = GalneVan.Widgets.SysMessagingPreviewList.Properties.Resources.journal;
            this.pictureBox_SectionIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_SectionIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_SectionIcon.Name = "pictureBox_SectionIcon";
            this.pictureBox_SectionIcon.Size = new System.Drawing.Size(20, 26);
            this.pictureBox_SectionIcon.TabIndex = 0;
            this.pictureBox_SectionIcon.TabStop = false;
            // 
            // sysBtnExport
            // 
            this.sysBtnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysBtnExport.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.sysBtnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.sysBtnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Peru;
            this.sysBtnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnExport.Image = GalneVan.Widgets.SysMessagingPreviewList.Properties.Resources.file_convert;
            this.sysBtnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysBtnExport.Location = new System.Drawing.Point(387, 0);
            this.sysBtnExport.Margin = new System.Windows.Forms.Padding(0);
            this.sysBtnExport.Name = "sysBtnExport";
            this.sysBtnExport.Size = new System.Drawing.Size(61, 26);
            this.sysBtnExport.TabIndex = 2;
            this.sysBtnExport.Text = "Export Selected";
            this.sysBtnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sysBtnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.sysBtnExport.UseVisualStyleBackColor = true;
            this.sysBtnExport.Click += new System.EventHandler(this.sysBtnExport_Click);
            // 
            // sysDataGridViewJournals
            // 
            this.sysDataGridViewJournals.AllowSort = true;
            this.sysDataGridViewJournals.AllowToolTipText = true;
            this.sysDataGridViewJournals.AllowUserToAddRows = false;
            this.sysDataGridViewJournals.AllowUserToDeleteRows = false;
            this.sysDataGridViewJournals.AllowUserToResizeRows = false;
            this.sysDataGridViewJournals.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridViewJournals.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridViewJournals.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sysDataGridViewJournals.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridViewJournals.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDataGridViewJournals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridViewJournals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridViewJournals.EnableHeadersVisualStyles = false;
            this.sysDataGridViewJournals.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.sysDataGridViewJournals.Location = new System.Drawing.Point(0, 26);
            this.sysDataGridViewJournals.Margin = new System.Windows.Forms.Padding(0);
            this.sysDataGridViewJournals.Name = "sysDataGridViewJournals";
            this.sysDataGridViewJournals.PagingSize = 0;
            this.sysDataGridViewJournals.ReadOnly = true;
            this.sysDataGridViewJournals.RowHeadersVisible = false;
            this.sysDataGridViewJournals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridViewJournals.Size = new System.Drawing.Size(448, 351);
            this.sysDataGridViewJournals.TabIndex = 1;
            this.sysDataGridViewJournals.VirtualMode = true;
            this.sysDataGridViewJournals.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewJournals_CellClick);
            this.sysDataGridViewJournals.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.sysDataGridViewJournals_CellPainting);
            this.sysDataGridViewJournals.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.sysDataGridViewJournals_ColumnHeaderMouseClick);
            this.sysDataGridViewJournals.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewJournals_RowEnter);
            this.sysDataGridViewJournals.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.sysDataGridViewJournals_RowsAdded);
            this.sysDataGridViewJournals.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sysDataGridViewJournals_MouseClick);
            this.sysDataGridViewJournals.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sysDataGridViewJournals_KeyDown);
            // 
            // JournalsViewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "JournalsViewUserControl";
            this.Size = new System.Drawing.Size(448, 377);
            this.Load += new System.EventHandler(this.JournalsViewUserControl_Load);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.panel_Section.ResumeLayout(false);
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewJournals)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
