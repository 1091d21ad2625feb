/*
 * Shows a list of tasks in a virtual-mode grid with a header check box that ticks every row, and
 * reports the chosen task to the host through events. A schema DataTable passed to the constructor
 * decides the grid's columns. Load puts the header box over the "Select All" column, and
 * AssignDataTable fills the grid and enables the box. Row ticks live in the grid's m_dtCacheSource
 * table. Mouse clicks, arrow and shortcut keys and added rows all recount those ticks to keep the
 * box Checked, Unchecked or Indeterminate, and the ProcessChkedChange flag stops those display
 * changes from rewriting the ticks. The row index stored by the click handlers picks the task that
 * the Export button sends.
 */
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysMVPCommon;
using GalneVan.Tools.SysTableLayout;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// The public update methods may be called from any thread; each marshals itself onto the
    /// grid's UI thread with Invoke before it touches the grid or the box.
    /// </summary>
    public class TasksViewUserControl : MVPUserControlView
    {
        /// <summary>
        /// The header check box. Load creates it only when the "Select All" column is visible, so
        /// it is null before Load and whenever that column is hidden.
        /// </summary>
        private CheckBox m_CkBox;
        /// <summary>
        /// The header value the host last stored through CheckCkBox or StoreCkBoxValue. RowsAdded
        /// copies it into newly added rows and uses it to choose the box state.
        /// </summary>
        private bool CKBoxValue = false;
        /// <summary>
        /// Lowered just before code sets CheckState only to show a state, and raised again by
        /// m_CkBox_CheckedChanged or by the box's CheckStateChanged handler.
        /// </summary>
        private bool ProcessChkedChange = true;
        /// <summary>
        /// The schema table from the column-building constructor. CellPainting reads header images
        /// from it and DisposeMembers disposes it.
        /// </summary>
        private DataTable m_DataTable = null;
        public bool HeaderCheckDisable = false;
        public bool HeaderCheckboxVal = false;
        /// <summary>
        /// The grid row last hit by a mouse click or opened through CellClick; -1 after a click
        /// that hit no row. Export and the Up key read it. It starts at 0.
        /// </summary>
        private int RowIndex = 0;
        /// <summary>
        /// Column of the last mouse click that hit a row; only sysDataGridViewTasks_MouseClick sets
        /// it.
        /// </summary>
        private int ColumnIndex = 0;
        private bool m_bIsExportSelected = false;

        /// <summary>
        /// Raised with the "Tag" cell value of the row being opened, and with the first row's Tag
        /// after a header click.
        /// </summary>
        public delegate void GetTaskObject(object p_TaskObj);
        public event GetTaskObject eGetTaskObject;

        /// <summary>
        /// Raised with the header box's value when the user changes it or when a row tick moves the
        /// box to a new state.
        /// </summary>
        public delegate void del_TopCkBoxChecked(bool p_Checked);
        public event del_TopCkBoxChecked evt_TopCkBoxChecked;

        /// <summary>
        /// Raised on a right click that hits a row, with that row's "Tag" value and the hit row and
        /// column.
        /// </summary>
        public delegate void del_RightClick(object p_MailId, int RowIndex, int ColumnIndex);
        public event del_RightClick evt_RightClick;

        /// <summary>
        /// Raised by the Export button with the "Tag" value of the stored RowIndex row.
        /// </summary>
        public delegate void del_Export_From_Grid(object p_TaskId, int RowIndex, int ColumnIndex);
        public event del_Export_From_Grid eve_del_Export_From_Grid;

        /// <summary>
        /// Lets AssignDataTable pass itself to Invoke when it is called off the UI thread.
        /// </summary>
        private delegate void m_AssignDataTable(DataTable p_Dt);

        private Common m_objCommon = new Common();

        /// <summary>
        /// Tag of the task last reported through eGetTaskObject. CellClick compares its
        /// m_strGenericID with the clicked row's so that clicking the open task again raises
        /// nothing.
        /// </summary>
        private object f_TaskObject = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridViewTasks;
        private System.Windows.Forms.Panel panel_Section;
        private System.Windows.Forms.Label label_SectionName;
        private System.Windows.Forms.PictureBox pictureBox_SectionIcon;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel1;
        private GalneVan.Tools.SysButton.SysButton sysBtnExport;

        #region public methods

        /// <summary>
        /// Builds only the designer layout, so the grid has no columns and m_DataTable stays null.
        /// The handlers that look up "Select All" or the schema table then throw and log.
        /// </summary>
        public TasksViewUserControl()
        {
            InitializeComponent();
        }

        public TasksViewUserControl(DataTable p_ColsDataTable)
        {
            // If any step throws, the empty catch keeps the columns added so far and drops the
            // rest without logging.
            try
            {
                // Must run first: the grid field is null until InitializeComponent creates it, and
                // the loop below adds columns to it.
                InitializeComponent();

                // Only the reference is kept, so the caller's table is shared, and DisposeMembers
                // later disposes it.
                m_DataTable = p_ColsDataTable;
                DataGridViewColumn l_Column = null;
                foreach (DataColumn l_DataColumn in p_ColsDataTable.Columns)
                {
                    // Maps each schema column type to a grid column: bool gives a check box, Image
                    // or Bitmap gives an image cell, and any other type gives text.
                    if (l_DataColumn.DataType == typeof(bool))
                        l_Column = new DataGridViewCheckBoxColumn();
                    else if (l_DataColumn.DataType == typeof(Image) || l_DataColumn.DataType == typeof(Bitmap))
                    {
                        l_Column = new DataGridViewImageColumn();
                        // A null NullValue leaves a cell with no image empty, instead of drawing
                        // the image column's default placeholder.
                        l_Column.DefaultCellStyle.NullValue = null;
                    }
                    else
                        l_Column = new DataGridViewTextBoxColumn();

                    // The tick column and Bitmap columns become fixed 20-pixel icon columns with
                    // no header text. A Bitmap header is drawn later by CellPainting from the
                    // column's "Image" property.
                    if (l_DataColumn.ColumnName == "Select All" ||
                        l_DataColumn.DataType == typeof(System.Drawing.Bitmap))
                    {
                        l_Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        l_Column.Name = l_DataColumn.ColumnName;
                        l_Column.HeaderText = "";
                        l_Column.Width = 20;
                        l_Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        l_Column.Resizable = DataGridViewTriState.False;
                    }
                    else
                        l_Column.Name = l_DataColumn.ColumnName;

                    // Convert.ToBoolean returns false for a missing (null) "Hidden" property, so
                    // columns stay visible unless the property is set true.
                    if (Convert.ToBoolean(l_DataColumn.ExtendedProperties["Hidden"]))
                        l_Column.Visible = false;

                    // Grid columns are added in schema order, so a grid column index equals its
                    // DataColumn index; CellPainting and OnLanguageChanged depend on this.
                    sysDataGridViewTasks.Columns.Add(l_Column);

                }

                sysDataGridViewTasks.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            catch (Exception) { }

        }

        public void AssignDataTable(DataTable p_DataTable)
        {
            try
            {
                if (sysDataGridViewTasks.InvokeRequired)
                {
                    // Invoke is synchronous: a background caller waits until the UI thread has run
                    // this same method with the same table.
                    sysDataGridViewTasks.Invoke(new m_AssignDataTable(AssignDataTable), new object[] { p_DataTable });
                    return;
                }
                sysDataGridViewTasks.SetVirtualDataSource(p_DataTable);
                // Turns on double buffering for the grid after every new data source, to reduce
                // flicker on repaint.
                DoubleBuffered(sysDataGridViewTasks, true);

                // The header box stays disabled until real data arrives. Both clear methods
                // disable it again.
                if (p_DataTable != null && m_CkBox != null)
                    m_CkBox.Enabled = true;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "AssignDataTable", ex);
            }
        }

        public void DoubleBuffered(SysDataGridView dgv, Boolean setting)
        {
            Type dgvType = dgv.GetType();
            // DoubleBuffered is a protected Control property, so it is reached by reflection with
            // NonPublic instance binding and set on this grid instance.
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dgv, setting, null);
        }

        /// <summary>
        /// Stores the host's value and also sets Checked. When that flips Checked and the flag is
        /// up, CheckedChanged writes the value into every cached row. If the box was never created,
        /// the null access is caught and logged.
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
                MainUserControl.LogError("TasksViewUserControl", "CheckCkBox", ex);
            }
        }

        public void UpdateCurrentFolderName(string p_folderName)
        {
            try
            {
                label_SectionName.Text  = p_folderName;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "UpdateCurrentFolderName", ex);
            }
        }

        delegate void m_Refresh();
        public void UpdateTasksViewUserCtrl()
        {
            try
            {
                // UpdateSysGridView is a SysDataGridView method that must run on the grid's
                // thread, so off-thread calls re-enter here through Invoke.
                if (this.sysDataGridViewTasks.InvokeRequired)
                {
                    this.sysDataGridViewTasks.Invoke(new m_Refresh(UpdateTasksViewUserCtrl));
                    return;
                }

                this.sysDataGridViewTasks.UpdateSysGridView();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "Refresh", ex);
            }
        }

        delegate void m_Clear();
        public void ClearCatchedGridValue()
        {
            try
            {
                if (this.sysDataGridViewTasks.InvokeRequired)
                {
                    this.sysDataGridViewTasks.Invoke(new m_Clear(ClearCatchedGridValue));
                    return;
                }
                // Differs from ClearTasksViewUserCtrl only in also emptying the SysGridView cache.
                this.sysDataGridViewTasks.Rows.Clear();

                // To clear all gridview column value which was in SysGridView cache
                this.sysDataGridViewTasks.ClearSysGridView();

                if (m_CkBox != null)
                    m_CkBox.Enabled = false;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "ClearTasksViewUserCtrl", ex);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Reloads the shared shortcut map on every key, so a changed map takes effect at once.
            // Keys are the int value of keyData, values are case names.
            m_objCommon.m_strShortcutKeys = ResourceFetcher.LocalManager.m_dictShortcutKeys;
            string l_CaseName = "";

            try
            {
                // A key missing from the map leaves l_CaseName empty, which goes to the default
                // branch.
                if (m_objCommon.m_strShortcutKeys.ContainsKey((int)keyData))
                {
                    m_objCommon.m_strShortcutKeys.TryGetValue((int)keyData, out l_CaseName);
                }
                switch (l_CaseName)
                {
                    case "down":
                            // The key reaches this method before the grid moves its current cell,
                            // so the target is predicted as one row (and one column) on. For
                            // example, a current cell at column 2, row 5 opens column 3, row 6
                            // through CellClick.
                            sysDataGridViewTasks_CellClick(sysDataGridViewTasks, new DataGridViewCellEventArgs(sysDataGridViewTasks.CurrentCell.ColumnIndex + 1,  sysDataGridViewTasks.CurrentCell.RowIndex + 1));
                        break;

                    case "up":
                            // From row 0 the predicted row is -1, which CellClick treats as a
                            // header click and ignores.
                            sysDataGridViewTasks_CellClick(sysDataGridViewTasks, new DataGridViewCellEventArgs(sysDataGridViewTasks.CurrentCell.ColumnIndex - 1,  sysDataGridViewTasks.CurrentCell.RowIndex - 1));
                        break;

                    case "check":
                        if (sysDataGridViewTasks.CurrentCell != null)
                        {
                            // Reads the tick by column position 0 but writes it by name, so this
                            // assumes "Select All" is the first grid column.
                            if (Boolean.Parse(sysDataGridViewTasks[0, sysDataGridViewTasks.CurrentCell.RowIndex].Value.ToString()) == false)
                            {
                                sysDataGridViewTasks.m_dtCacheSource.Rows[sysDataGridViewTasks.CurrentCell.RowIndex]["Select All"] = true;
                                // Counts ticked rows in the cache. For example, with 4 rows and 3
                                // ticked, ticking the fourth makes 4 equal 4 and the box becomes
                                // Checked; otherwise it shows Indeterminate.
                                if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = true").Length)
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
                                    // A box already Indeterminate is left alone. Going from
                                    // Unchecked raises true because at least one row is now
                                    // ticked.
                                    if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Unchecked)
                                    {
                                        if (m_CkBox.CheckState == CheckState.Unchecked)
                                            if (evt_TopCkBoxChecked != null)
                                                evt_TopCkBoxChecked(true);
                                        ProcessChkedChange = false;
                                        m_CkBox.CheckState = CheckState.Indeterminate;
                                    }
                                }
                            }
                            else
                            {
                                if (Boolean.Parse(sysDataGridViewTasks[0, sysDataGridViewTasks.CurrentCell.RowIndex].Value.ToString()) == true)
                                {
                                    // Unticking is the mirror case: when every row reads false the
                                    // box becomes Unchecked and reports false.
                                    sysDataGridViewTasks.m_dtCacheSource.Rows[sysDataGridViewTasks.CurrentCell.RowIndex]["Select All"] = false;
                                    if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = false").Length)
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
                            // Repaints so the changed cache value shows in the virtual-mode grid.
                            sysDataGridViewTasks.Refresh();
                        }
                        break;

                    case "checkall":
                        // The "checkall" key cycles the header box: Indeterminate or Unchecked
                        // becomes Checked, Checked becomes Unchecked. The rows follow the box
                        // here, as from Indeterminate Checked stays true and no CheckedChanged
                        // comes. The mouse-click handler is then called to notify the host as a
                        // real click would.
                        if (m_CkBox.CheckState == CheckState.Indeterminate)
                            m_CkBox.CheckState = CheckState.Checked;

                        else
                        {
                            if (m_CkBox.CheckState == CheckState.Unchecked)
                                m_CkBox.CheckState = CheckState.Checked;
                            else
                                m_CkBox.CheckState = CheckState.Unchecked;
                        }
                        m_CkBox_CheckedChanged(m_CkBox, EventArgs.Empty);
                        m_CkBox_MouseClick(m_CkBox, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                        // With the box just toggled, the row highlight is drawn white on black.
                        // The next CellClick restores the system highlight colours.
                        sysDataGridViewTasks.DefaultCellStyle.SelectionBackColor = Color.White;
                        sysDataGridViewTasks.DefaultCellStyle.SelectionForeColor = Color.Black;
                        break;

                    default:
                        // The base result is ignored. The method always returns false, so every
                        // key, mapped or not, also goes on to the grid's own handling.
                        base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            catch (Exception)
            {

            }
            // With no current cell, "down" and "up" throw, and the empty catch above drops the
            // error without logging.
            return false;
        }

        /// <summary>
        /// Removes the grid rows and disables the header box but, unlike ClearCatchedGridValue,
        /// keeps the SysGridView cache.
        /// </summary>
        public void ClearTasksViewUserCtrl()
        {
            try
            {
                if (this.sysDataGridViewTasks.InvokeRequired)
                {
                    this.sysDataGridViewTasks.Invoke(new m_Clear(ClearTasksViewUserCtrl));
                    return;
                }
                this.sysDataGridViewTasks.Rows.Clear();
                if (m_CkBox != null)
                    m_CkBox.Enabled = false;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "ClearTasksViewUserCtrl", ex);
            }
        }

        /// <summary>
        /// Stores the header value without touching the box. RowsAdded applies it when the next
        /// rows arrive.
        /// </summary>
        public void StoreCkBoxValue(bool p_Check)
        {
            try
            {
                CKBoxValue = p_Check;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "CheckCkBox", ex);
            }
        }

        #endregion

        #region private methods

        private void sysDataGridViewTasks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Restores the normal selection colours that the "checkall" key blanked.
            sysDataGridViewTasks.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            sysDataGridViewTasks.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            DataGridViewSelectedRowCollection l_SelectedRows = sysDataGridViewTasks.SelectedRows;
            // With several rows selected, each unticked selected row is ticked and the box is
            // updated after each one. No task is opened and RowIndex is not changed.
            if (sysDataGridViewTasks.SelectedRows.Count > 1)
            {
                for (int counter = 0; counter < sysDataGridViewTasks.SelectedRows.Count; counter++)
                {
                    if (sysDataGridViewTasks.CurrentCell != null)
                    {
                        if (Boolean.Parse(sysDataGridViewTasks[0, sysDataGridViewTasks.SelectedRows[counter].Index].Value.ToString()) == true)
                        {
                            // No Action
                        }
                        else
                        {
                            if (Boolean.Parse(sysDataGridViewTasks[0, sysDataGridViewTasks.SelectedRows[counter].Index].Value.ToString()) == false)
                            {
                                sysDataGridViewTasks.m_dtCacheSource.Rows[sysDataGridViewTasks.SelectedRows[counter].Index]["Select All"] = true;
                                if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = true").Length)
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
                        sysDataGridViewTasks.Refresh();
                    }
                }
            }
            else
            {
                try
                {
                    // To handle clicking on the header row
                    if (e.RowIndex == -1)
                        return;

                    // These locals hide the RowIndex and ColumnIndex fields, so the field RowIndex
                    // is set only at the end through this, and the field ColumnIndex is left as it
                    // was.
                    int RowIndex = e.RowIndex;
                    int ColumnIndex = e.ColumnIndex;

                    // Only a click in the tick column recounts the header state. The tick read
                    // here is the cell's value at the time of the event.
                    if (ColumnIndex == this.sysDataGridViewTasks.Columns["Select All"].Index)
                    {
                        if (Convert.ToBoolean(sysDataGridViewTasks[ColumnIndex, RowIndex].Value) == true)
                        {
                            // All rows ticked shows Checked. Some ticked shows Indeterminate, and
                            // from Unchecked that also reports true to the host.
                            if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = true").Length)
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
                                        if (evt_TopCkBoxChecked != null)
                                            evt_TopCkBoxChecked(true);
                                    ProcessChkedChange = false;
                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                        else
                        {
                            // When every row is unticked the box shows Unchecked and reports
                            // false. A partial count leaves the box Indeterminate without raising
                            // the event.
                            if (Convert.ToBoolean(sysDataGridViewTasks[ColumnIndex, RowIndex].Value) == false)
                                if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = false").Length)
                                {
                                    if (m_CkBox.CheckState == CheckState.Checked || m_CkBox.CheckState == CheckState.Indeterminate)
                                    {
                                        ProcessChkedChange = false;
                                        m_CkBox.CheckState = CheckState.Unchecked;
                                        if (evt_TopCkBoxChecked != null)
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
                    // The previous Tag is replaced and reported only when its GenericID differs
                    // from the clicked row's. The first click always reports.
                    if (f_TaskObject != null)
                    {
                        if (((GenericItemID)f_TaskObject).m_strGenericID 
                            != ((GenericItemID)sysDataGridViewTasks.Rows[e.RowIndex].Cells["Tag"].Value).m_strGenericID)
                        {
                            f_TaskObject = sysDataGridViewTasks.Rows[e.RowIndex].Cells["Tag"].Value;
                            eGetTaskObject(f_TaskObject);
                        }
                    }
                    else
                    {
                        f_TaskObject = sysDataGridViewTasks.Rows[e.RowIndex].Cells["Tag"].Value;
                        eGetTaskObject(f_TaskObject);
                    }
                    // The row opened (by a click, an arrow key or a new folder's first row) is the
                    // one that Export Selected exports.
                    this.RowIndex = e.RowIndex;
                    // Returns keyboard focus to the grid, so arrow and shortcut keys act on the
                    // list after the header box or the button had focus.
                    sysDataGridViewTasks.Focus();
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError("TasksViewUserControl", "sysDataGridViewMails_CellClick", ex);
                }
            }
        }

        private void TasksViewUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                // With the tick column hidden no header box is created, and m_CkBox stays null for
                // every later handler.
                if (!this.sysDataGridViewTasks.Columns["Select All"].Visible)
                    return;

                m_CkBox = new CheckBox();
                // Rectangle of column 0's header cell, including the part scrolled out of view.
                // The box is positioned relative to it.
                Rectangle rect = this.sysDataGridViewTasks.GetCellDisplayRectangle(0, -1, true);
                // set checkbox size
                m_CkBox.Size = new Size(16, 16);
                m_CkBox.BackColor = Color.Transparent;
                // get check box position
                Point point = new Point(rect.Width / 2 - m_CkBox.Width / 2 + 1, rect.Height / 2 - m_CkBox.Height / 2);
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
                m_CkBox.MouseClick += new MouseEventHandler(m_CkBox_MouseClick);
                // Added as a child of the grid, so the location above is in grid coordinates and
                // the box sits over the header cell.
                sysDataGridViewTasks.Controls.Add(m_CkBox);
                // Disabled until AssignDataTable supplies data.
                m_CkBox.Enabled = false;

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "TasksViewUserControl_Load", ex);
            }
        }

        private void m_CkBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Indeterminate to Unchecked flips Checked, so with the flag up CheckedChanged
                // unticks every cached row before the host is told false.
                if (m_CkBox.CheckState == CheckState.Indeterminate)
                    m_CkBox.CheckState = CheckState.Unchecked;

                // Reports the box's Checked value. Checked is true for both Checked and
                // Indeterminate states.
                if (evt_TopCkBoxChecked != null)
                    evt_TopCkBoxChecked(m_CkBox.Checked);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "m_CkBox_MouseClick", ex);
            }
        }

        private void sysDataGridViewTasks_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift with Up or Down ticks each selected row that is unticked, updates the box
                // as CellClick does, and returns before the export and Up handling.
                if (e.Modifiers == Keys.Shift && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
                {
                    DataGridViewSelectedRowCollection l_SelectedRows = sysDataGridViewTasks.SelectedRows;
                    if (sysDataGridViewTasks.SelectedRows.Count >= 1)
                    {
                        for (int counter = 0; counter < sysDataGridViewTasks.SelectedRows.Count; counter++)
                        {
                            if (sysDataGridViewTasks.CurrentCell != null)
                            {
                                if (Boolean.Parse(sysDataGridViewTasks[0, sysDataGridViewTasks.SelectedRows[counter].Index].Value.ToString()) == true)
                                {
                                    // No action
                                }
                                else
                                {
                                    if (Boolean.Parse(sysDataGridViewTasks[0, sysDataGridViewTasks.SelectedRows[counter].Index].Value.ToString()) == false)
                                    {
                                        sysDataGridViewTasks.m_dtCacheSource.Rows[sysDataGridViewTasks.SelectedRows[counter].Index]["Select All"] = true;
                                        if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = true").Length)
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
                                sysDataGridViewTasks.Refresh();
                            }
                        }
                        return;
                    }
                }

                // Export becomes available again only when a row was hit or opened last, since
                // RowIndex is updated by mouse clicks and by the row opened.
                this.sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;

                // A key press enables Export whenever the stored RowIndex is a row, including its
                // initial 0 before any click.
                if (RowIndex >= 0)
                    this.sysBtnExport.Enabled = true;

                // Up re-checks the header state using the ColumnIndex stored at the last mouse
                // click and the RowIndex of the row opened, which the key has moved to.
                if (e.KeyCode == Keys.Up)
                {
                        if (ColumnIndex == this.sysDataGridViewTasks.Columns["Select All"].Index)
                        {
                            // Uses the stored indexes, so this runs only when the last mouse click
                            // was in the tick column. The counting rules match those in CellClick.
                            if (Convert.ToBoolean(sysDataGridViewTasks[ColumnIndex, RowIndex].Value) == true)
                            {
                                if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = true").Length)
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
                            else
                            {
                                if (Convert.ToBoolean(sysDataGridViewTasks[ColumnIndex, RowIndex].Value) == false)
                                {
                                    if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = false").Length)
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
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "sysDataGridViewMails_KeyDown", ex);
            }
        }

        private void m_CkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // ProcessChkedChange is a one-shot skip flag: code that sets CheckState for
                // display clears it first, so the next CheckedChanged returns here and re-arms it
                // instead of rewriting every row's "Select All" value. A state change that does
                // not flip Checked (Checked to Indeterminate) raises no CheckedChanged; the
                // CheckStateChanged that follows every change raises the flag again.
                if (!ProcessChkedChange)
                {
                    ProcessChkedChange = true;
                    return;
                }
                // Only a fully Checked box ticks rows. Unchecked and Indeterminate both untick
                // every row in the cache.
                if (m_CkBox.CheckState == CheckState.Checked)
                {
                    if (this.sysDataGridViewTasks.m_dtCacheSource != null)
                    {
                        // Loops over the whole cache table, not just the rows on screen, so rows
                        // scrolled out of view change too.
                        for (int counter = 0; counter < this.sysDataGridViewTasks.m_dtCacheSource.Rows.Count; counter++)
                            this.sysDataGridViewTasks.m_dtCacheSource.Rows[counter]["Select All"] = true;
                    }
                }
                else
                {
                    if (this.sysDataGridViewTasks.m_dtCacheSource != null)
                    {
                        for (int counter = 0; counter < this.sysDataGridViewTasks.m_dtCacheSource.Rows.Count; counter++)
                            this.sysDataGridViewTasks.m_dtCacheSource.Rows[counter]["Select All"] = false;
                    }
                }
                // Repaints the virtual grid so it reads the new cache values.
                this.sysDataGridViewTasks.Refresh();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "m_CkBox_CheckedChanged", ex);
            }
        }

        private void sysDataGridViewTasks_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (sysDataGridViewTasks != null)
                {
                    // Only header cells (row -1) of Bitmap columns are drawn here. The schema
                    // column is found by the grid column index because both use the same order.
                    if (e.RowIndex == -1 && (m_DataTable.Columns[e.ColumnIndex].DataType == typeof(Bitmap)))
                    {
                        // Stretches the column's "Image" extended property over the header cell.
                        // Handled suppresses the default header painting.
                        e.Graphics.DrawImage((Image)m_DataTable.Columns[e.ColumnIndex].ExtendedProperties["Image"], e.CellBounds);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "sysDataGridViewTasks_CellPainting", ex);
            }
        }


        private void sysDataGridViewTasks_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void sysDataGridViewTasks_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // A batch of more than one row sets the box from the stored value and the current
                // tick count. A single new row takes the stored value itself.
                if (e.RowCount > 1)
                {
                    try
                    {
                        if (CKBoxValue == true)
                        {
                            // If the host wanted all rows ticked and all already are, the box
                            // shows Checked and the tick rewrite is run directly; a partial count
                            // shows Indeterminate without a rewrite.
                            if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                m_CkBox.CheckState = CheckState.Checked;
                                m_CkBox_CheckedChanged(sender, e);
                            }
                            else
                            {
                                ProcessChkedChange = false;                     //To bypass checked changed event to store cache
                                m_CkBox.CheckState = CheckState.Indeterminate;
                            }
                        }
                        else
                        {
                                // Setting Unchecked flips Checked when the box was Checked or
                                // Indeterminate, and then CheckedChanged with the flag up unticks
                                // every row.
                                m_CkBox.CheckState = CheckState.Unchecked;

                            // When all rows are unticked, the rewrite is run directly too, which
                            // also repaints the grid.
                            if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = false").Length)
                                m_CkBox_CheckedChanged(sender, e);
                        }
                    }
                    catch 
                    { }
                }
                else
                {
                    try
                    {
                        // A partly ticked box is set from code here, so its CheckedChanged must not
                        // rewrite the ticks of every row; CheckStateChanged raises the flag again.
                        if (m_CkBox.CheckState == CheckState.Indeterminate)
                            ProcessChkedChange = false;
                        // If this flips Checked while the flag is up, CheckedChanged writes
                        // CKBoxValue into every cached row, not only the new one.
                        m_CkBox.Checked = CKBoxValue;
                        if (CKBoxValue)
                            m_CkBox.CheckState = CheckState.Checked;
                        else
                            m_CkBox.CheckState = CheckState.Unchecked;
                        // The new row's tick in the cache is set to the stored header value.
                        // e.RowIndex indexes the cache table directly.
                        sysDataGridViewTasks.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = CKBoxValue;
                    }
                    catch
                    { }
                }
                if (e.RowIndex == 0)
                {
                    // When rows start at index 0, the first row is opened as if clicked at column
                    // 1, which avoids the tick column's header handling.
                    sysDataGridViewTasks_CellClick(sender, new DataGridViewCellEventArgs(1, e.RowIndex));
                }

                for (int l_iRow = e.RowIndex; l_iRow < e.RowIndex + e.RowCount; l_iRow++)
                {
                // Rows whose cache entry has m_IsDeleted true get red text in every cell.
                if ((bool)sysDataGridViewTasks.m_dtCacheSource.Rows[l_iRow]["m_IsDeleted"])
                {
                    foreach (DataGridViewCell l_tempCell in sysDataGridViewTasks.Rows[l_iRow].Cells)
                    {
                        l_tempCell.Style.ForeColor =  Color.Red;
                    }
                }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "sysDataGridViewTasks_RowsAdded", ex);
            }
        }

        private void sysDataGridViewTasks_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Export is disabled first and re-enabled only when the click hits a row, so a
                // click on the header or empty space leaves it off.
                this.sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;

                // HitTest gives -1 for the header or blank area. The field is overwritten even
                // then, which also disables Export.
                RowIndex = sysDataGridViewTasks.HitTest(e.X, e.Y).RowIndex;

                if (RowIndex < 0)
                    return;

                ColumnIndex = sysDataGridViewTasks.HitTest(e.X, e.Y).ColumnIndex;

                if (RowIndex >= 0)
                    this.sysBtnExport.Enabled = true;

                if (e.Button == MouseButtons.Right)
                {
                    // With MultiSelect off, the single selected row is swapped for the
                    // right-clicked one before the host gets that row's Tag. With no selected row,
                    // the index throws and is logged.
                    sysDataGridViewTasks.SelectedRows[0].Selected = false;
                    sysDataGridViewTasks.Rows[RowIndex].Selected = true;
                    if (evt_RightClick != null)
                        evt_RightClick(sysDataGridViewTasks["Tag", RowIndex].Value, RowIndex, ColumnIndex);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // A left click in the tick column recounts the header the same way CellClick
                    // does. The box is changed only when it is not already in the target state, so
                    // running both handlers for one click raises each event once at most.
                    if (ColumnIndex == this.sysDataGridViewTasks.Columns["Select All"].Index)
                    {
                        if (Convert.ToBoolean(sysDataGridViewTasks[ColumnIndex, RowIndex].Value) == true)
                        {
                            if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = true").Length)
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
                        else
                        {
                            if (Convert.ToBoolean(sysDataGridViewTasks[ColumnIndex, RowIndex].Value) == false)
                            {
                                if (sysDataGridViewTasks.RowCount == this.sysDataGridViewTasks.m_dtCacheSource.Select("[Select All] = false").Length)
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

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "sysDataGridViewTasks_MouseClick", ex);
            }
        }

        public void OnLanguageChanged(string Langauge)
        {
            string l_sFN = "OnLanguageChanged";
            try
            {
                // Switches the resource language before the strings below are fetched, so each
                // GetString returns text in the new language.
                ResourceMapper.SelectedLanguage = Langauge;


                // Headers are set by position 3 to 8, so the schema must place those columns
                // there. With fewer columns the index throws, and the remaining headers and the
                // button text keep their old text.
                this.sysDataGridViewTasks.Columns[3].HeaderText = ResourceFetcher.GetString("GRID_COLUMN_TASK_SUBJECT");
                this.sysDataGridViewTasks.Columns[4].HeaderText = ResourceFetcher.GetString("TASK_HEADER_STATUS");
                this.sysDataGridViewTasks.Columns[5].HeaderText = ResourceFetcher.GetString("TASK_HEADER_DUE_DATE");
                this.sysDataGridViewTasks.Columns[6].HeaderText = ResourceFetcher.GetString("CS_ContactGridColDispNames_BUSINESSPHONE");
                this.sysDataGridViewTasks.Columns[7].HeaderText = ResourceFetcher.GetString("CS_ContactGridColDispNames_BUSINESSFAX");
                this.sysDataGridViewTasks.Columns[8].HeaderText = ResourceFetcher.GetString("CS_ContactGridColDispNames_HOMEPHONE");
                this.sysBtnExport.Text = ResourceFetcher.GetString("EXPORTSELECTEDBTNTEXT");
            }
            catch (Exception Ex)
            {
                MainUserControl.LogError("TasksViewUserControl", l_sFN, Ex);
            }
        }

        private void sysDataGridViewTasks_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // After a header click, the host is given the first row's task. With no rows,
                // Rows[0] throws and is logged. f_TaskObject and RowIndex are not updated here.
                object l_objFirstRow = sysDataGridViewTasks.Rows[0].Cells["Tag"].Value;
                if (l_objFirstRow != null && eGetTaskObject != null)
                {
                    eGetTaskObject(l_objFirstRow);
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "sysDataGridViewTasks_ColumnHeaderMouseClick", ex);
            }
        }

        public void HeaderCheckBox_CheckedChanged(bool CheckBoxVal)
        {

        }

        #endregion

        protected void DisposeMembers()
        {
            try
            {
                // Disposes the schema table the caller passed to the constructor, so the caller
                // must not use that table after this control is disposed.
                if (m_DataTable != null)
                    m_DataTable.Dispose();
                if (sysDataGridViewTasks != null)
                    sysDataGridViewTasks.Dispose();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("TasksViewUserControl", "  DisposeMembers", ex);
            }
        }

        /// <summary>
        /// Exports the task in the row last opened or right-clicked. The button is enabled only
        /// after a click hits a row.
        /// </summary>
        private void sysBtnExport_Click(object sender, EventArgs e)
        {
            string l_sFN = "sysBtnExport_Click";
            try
            {
                // Sends the row stored by the last click or opened row, and the last clicked
                // column. Export stays disabled while RowIndex is -1.
                if (eve_del_Export_From_Grid != null)
                    eve_del_Export_From_Grid(sysDataGridViewTasks["Tag", RowIndex].Value, RowIndex, ColumnIndex);
            }
            catch (Exception Ex)
            {
                MainUserControl.LogError("TasksViewUserControl", l_sFN, Ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try
                {
                    // DisposeMembers runs whatever the value of disposing, and its errors are
                    // logged so base.Dispose still runs.
                    DisposeMembers();
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError("TasksViewUserControl", "  Dispose", ex);
                }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out a 26-pixel header strip with icon, folder label and Export button above a
        /// read-only, single-select, full-row grid in virtual mode. It also connects the grid's
        /// click, key, paint and row events and the Load handler to the methods above.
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
            this.sysDataGridViewTasks = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.panel_Section.SuspendLayout();
            this.sysTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Section, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.sysDataGridViewTasks, 0, 1);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 2;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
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
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.8156F));
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.1844F));
            this.sysTableLayoutPanel1.Controls.Add(this.label_SectionName, 1, 0);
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
            this.label_SectionName.Location = new System.Drawing.Point(31, 0);
            this.label_SectionName.Name = "label_SectionName";
            this.label_SectionName.Size = new System.Drawing.Size(51, 21);
            this.label_SectionName.TabIndex = 1;
            this.label_SectionName.Text = "Tasks";
            this.label_SectionName.UseMnemonic = false;
            // 
            // pictureBox_SectionIcon
            // 
            this.pictureBox_SectionIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_SectionIcon.Image = global::GalneVan.Widgets.SysMessagingPreviewList.Properties.Resources.tasks;
            this.pictureBox_SectionIcon.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_SectionIcon.Name = "pictureBox_SectionIcon";
            this.pictureBox_SectionIcon.Size = new System.Drawing.Size(22, 20);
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
            this.sysBtnExport.Image = global::GalneVan.Widgets.SysMessagingPreviewList.Properties.Resources.file_convert;
            this.sysBtnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysBtnExport.Location = new System.Drawing.Point(388, 0);
            this.sysBtnExport.Margin = new System.Windows.Forms.Padding(0);
            this.sysBtnExport.Name = "sysBtnExport";
            this.sysBtnExport.Size = new System.Drawing.Size(60, 26);
            this.sysBtnExport.TabIndex = 2;
            this.sysBtnExport.Text = "Export Selected";
            this.sysBtnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sysBtnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.sysBtnExport.UseVisualStyleBackColor = true;
            this.sysBtnExport.Click += new System.EventHandler(this.sysBtnExport_Click);
            // 
            // sysDataGridViewTasks
            // 
            this.sysDataGridViewTasks.AllowSort = true;
            this.sysDataGridViewTasks.AllowToolTipText = true;
            this.sysDataGridViewTasks.AllowUserToAddRows = false;
            this.sysDataGridViewTasks.AllowUserToDeleteRows = false;
            this.sysDataGridViewTasks.AllowUserToResizeRows = false;
            this.sysDataGridViewTasks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridViewTasks.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridViewTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sysDataGridViewTasks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridViewTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDataGridViewTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridViewTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridViewTasks.EnableHeadersVisualStyles = false;
            this.sysDataGridViewTasks.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.sysDataGridViewTasks.Location = new System.Drawing.Point(0, 26);
            this.sysDataGridViewTasks.Margin = new System.Windows.Forms.Padding(0);
            this.sysDataGridViewTasks.MultiSelect = false;
            this.sysDataGridViewTasks.Name = "sysDataGridViewTasks";
            this.sysDataGridViewTasks.PagingSize = 0;
            this.sysDataGridViewTasks.ReadOnly = true;
            this.sysDataGridViewTasks.RowHeadersVisible = false;
            this.sysDataGridViewTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridViewTasks.Size = new System.Drawing.Size(448, 351);
            this.sysDataGridViewTasks.TabIndex = 1;
            this.sysDataGridViewTasks.VirtualMode = true;
            this.sysDataGridViewTasks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewTasks_CellClick);
            this.sysDataGridViewTasks.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.sysDataGridViewTasks_CellPainting);
            this.sysDataGridViewTasks.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.sysDataGridViewTasks_ColumnHeaderMouseClick);
            this.sysDataGridViewTasks.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewTasks_RowEnter);
            this.sysDataGridViewTasks.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.sysDataGridViewTasks_RowsAdded);
            this.sysDataGridViewTasks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sysDataGridViewTasks_MouseClick);
            this.sysDataGridViewTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sysDataGridViewTasks_KeyDown);
            // 
            // TasksViewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TasksViewUserControl";
            this.Size = new System.Drawing.Size(448, 377);
            this.Load += new System.EventHandler(this.TasksViewUserControl_Load);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.panel_Section.ResumeLayout(false);
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewTasks)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
