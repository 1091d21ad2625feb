/*
 * Shows a folder's mails in a virtual-mode grid with a tri-state header box over the "Select All"
 * column, and reports the opened, right-clicked and exported mail to the host through events. The
 * DataTable constructor builds the grid columns, and AssignDataTable then hands the rows to the
 * grid, whose cached table m_dtCacheSource holds each row's tick. Clicks in the tick column, the
 * "check" shortcut, Shift+arrow, multi-row clicks and the header box all write ticks into that
 * cache. The header state is then worked out again by counting ticked rows against RowCount. The
 * shared flag ProcessChkedChange stops a header state set from code from rewriting every row's
 * tick, and RowIndex and ColumnIndex keep the last clicked or opened cell for export and the Up
 * key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using GalneVan.Tools.SysMVPCommon;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    [NavigationInfo("MailsViewUserControl", "CenterPanel")]
    public partial class MailsViewUserControl : MVPUserControlView
    {
        #region Declarations

        public bool HeaderCheckDisable;
        public bool HeaderCheckboxVal;
        /// <summary>
        /// Tri-state box drawn over the "Select All" header. MailsViewUserControl_Load creates it
        /// only when that column is visible, so otherwise it stays null and only the null-guarded
        /// callers skip it safely.
        /// </summary>
        private CheckBox m_CkBox;
        /// <summary>
        /// Select-all value last handed in by the host through CheckCkBox or StoreCkBoxValue;
        /// RowsAdded applies it to rows as they arrive.
        /// </summary>
        private bool CKBoxValue;
        /// <summary>
        /// When false, the next m_CkBox_CheckedChanged returns without rewriting every cached row's
        /// tick. Code lowers it just before setting the header state itself, and both that handler
        /// and m_CkBox_CheckStateChanged raise it again.
        /// </summary>
        private bool ProcessChkedChange = true;
        /// <summary>
        /// Table given to the DataTable constructor. Its columns line up by index with the grid
        /// columns, which CellPainting relies on to find header images.
        /// </summary>
        private System.Data.DataTable m_DataTable;

        public delegate void GetMailObject(object p_MailObj);
        /// <summary>
        /// Raised with a row's "Tag" cell value when that row is opened as the current mail.
        /// </summary>
        public event GetMailObject eGetMailObject;

        public delegate void del_TopCkBoxChecked(bool p_Checked);
        /// <summary>
        /// Reports the header box value to the host when it changes through a click, a shortcut or
        /// a row tick.
        /// </summary>
        public event del_TopCkBoxChecked evt_TopCkBoxChecked;

        public delegate void del_RightClick(object p_MailId, int RowIndex, int ColumnIndex);
        /// <summary>
        /// Raised after a right click with the row's "Tag" value and the clicked cell.
        /// </summary>
        public event del_RightClick evt_RightClick;

        public delegate void del_Export_From_Grid(object p_MailId, int RowIndex, int ColumnIndex);
        /// <summary>
        /// Raised by the export button with the "Tag" value of the remembered row.
        /// </summary>
        public event del_Export_From_Grid eve_del_Export_From_Grid;

        /// <summary>
        /// Holds the shortcut map, which ProcessCmdKey copies in again on every key.
        /// </summary>
        private Common m_objCommon = new Common();
        /// <summary>
        /// Row of the last mouse click, opened row or header sort; -1 after a click off the rows,
        /// which leaves export disabled.
        /// </summary>
        private int RowIndex;
        /// <summary>
        /// Column of the last mouse click that hit a row; a click off the rows does not reset it.
        /// </summary>
        private int ColumnIndex;
        private bool m_bIsExportSelected;
        private object f_MailObj; //The selected mail object.
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Builds only the designer layout with no columns, so m_DataTable stays null.
        /// </summary>
        public MailsViewUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates one grid column per DataTable column, in the same order, so grid column indexes
        /// match the table's.
        /// </summary>
        public MailsViewUserControl(System.Data.DataTable p_DataTable)
        {
            InitializeComponent();
            System.Windows.Forms.DataGridViewColumn newColumn = null;
            m_DataTable = p_DataTable;
            foreach (System.Data.DataColumn eachColumn in p_DataTable.Columns)
            {
                //1: When initialized, make a copy of the given datatable's columns in the grid. 
                //The call the appropriate DataGridViewColumn constructor (based on the data type of the respective columns) and add them to gird columns 
                if (eachColumn.DataType == typeof(bool))
                {
                    // bool columns, such as the tick column, become check-box columns.
                    newColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                }
                else if (eachColumn.DataType == typeof(System.Drawing.Image) || eachColumn.DataType == typeof(System.Drawing.Bitmap))
                {
                    newColumn = new System.Windows.Forms.DataGridViewImageColumn();
                    //Initialize The Attachment column with no image icon. It will be assined during DataBound method.
                    newColumn.DefaultCellStyle.NullValue = null;
                }
                else
                {
                    newColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                }
                // Both the tick column and every bitmap column become fixed 20-pixel, centred,
                // non-resizable columns with a blank header text; bitmap headers get their picture
                // in CellPainting instead.
                if (eachColumn.ColumnName == "Select All" || eachColumn.DataType == typeof(System.Drawing.Bitmap))
                {
                    newColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                    //Set the "HeaderText" to blank, as the column is utilised by check-box column.
                    newColumn.Name = eachColumn.ColumnName;
                    newColumn.HeaderText = "";
                    newColumn.Width = 20;
                    //Set The Cell Alignment as CenterMiddle
                    newColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    //Set The Column Reszie True or False
                    newColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                }
                else //Initialized the respective label(Header) and name
                {
                    newColumn.Name = eachColumn.ColumnName;
                }
                // A missing "Hidden" property reads as null, which Convert.ToBoolean turns into
                // false, so the column stays visible.
                if (Convert.ToBoolean(eachColumn.ExtendedProperties["Hidden"]))
                {
                    newColumn.Visible = false;
                }
                this.sysDataGridViewMails.Columns.Add(newColumn);

            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the grid's non-public DoubleBuffered property through reflection, as a DataGridView
        /// does not expose it publicly.
        /// </summary>
        public void DoubleBuffered(GalneVan.Tools.SysDataGridView.SysDataGridView dgv, bool setting)
        {
            Type dgvType = dgv.GetType();
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dgv, setting, null);
        }
        private delegate void m_AssignDataTable(System.Data.DataTable p_Dt);
        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself on the grid's
        /// thread and returns, so the grid is only touched from the thread that owns it.
        /// </summary>
        public void AssignDataTable(System.Data.DataTable p_DataTable)
        {
            try
            {
                if (sysDataGridViewMails.InvokeRequired)
                {
                    sysDataGridViewMails.Invoke(new m_AssignDataTable(this.AssignDataTable), p_DataTable);
                    return;
                }
                this.sysDataGridViewMails.SetVirtualDataSource(p_DataTable);
                DoubleBuffered(sysDataGridViewMails, true);

                // The header box is disabled on Load and by both clear methods; a loaded non-null
                // table turns it back on.
                if (p_DataTable != null && this.m_CkBox != null)
                    this.m_CkBox.Enabled = true;
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown, so a caller is never told that the table failed
                // to load.
                MainUserControl.LogError("MailsViewUserControl", "AssignDataTable", ex);
            }
        }

        private delegate void m_Refresh();
        /// <summary>
        /// Has the grid redraw its contents through UpdateSysGridView, marshalled to the UI thread
        /// the same way as AssignDataTable.
        /// </summary>
        public void UpdateMailsViewUserCtrl()
        {
            try
            {
                if (sysDataGridViewMails.InvokeRequired)
                {
                    sysDataGridViewMails.Invoke(new m_Refresh(this.UpdateMailsViewUserCtrl));
                    return;
                }
                this.sysDataGridViewMails.UpdateSysGridView();
            }
            catch (Exception ex) { MainUserControl.LogError("MailsViewUserControl", "Refresh", ex); }
        }

        /// <summary>
        /// Selects only the given row. An index outside Rows throws and is logged, and no row stays
        /// selected because the selection was already cleared.
        /// </summary>
        public void SelectRow(int p_intRowNo)
        {
            try
            {
                this.sysDataGridViewMails.ClearSelection();
                this.sysDataGridViewMails.Rows[p_intRowNo].Selected = true;
            }
            catch (Exception ex) { MainUserControl.LogError("MailsViewUserControl", "SelectRow", ex); }
        }

        public void HeaderCheckBox_CheckedChanged(bool CheckBoxVal)
        {
        }
        #endregion
        /// <summary>
        /// Maps each key to a shortcut name through the shared shortcut dictionary, read again on
        /// every key, and acts on "down", "up", "check" and "checkall". A key with no entry leaves
        /// strShortcut empty, so no case matches.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            this.m_objCommon.m_strShortcutKeys = ResourceFetcher.LocalManager.m_dictShortcutKeys;
            string strShortcut = "";
            try
            {
                if (this.m_objCommon.m_strShortcutKeys.ContainsKey((int)keyData))
                    this.m_objCommon.m_strShortcutKeys.TryGetValue((int)keyData, out strShortcut);
                switch (strShortcut)
                {
                    case "down":
                        // Opens the next row through the click handler, shifting the column by one
                        // as well: from current cell (2, 4) it clicks (3, 5). The handler's
                        // "Select All" branch runs only if the shifted column is that column. Past
                        // the last row, the Rows lookup in the handler throws and is logged.
                        sysDataGridViewMails_CellClick(sysDataGridViewMails, new DataGridViewCellEventArgs(sysDataGridViewMails.CurrentCell.ColumnIndex + 1, sysDataGridViewMails.CurrentCell.RowIndex + 1));
                        break;
                    case "up":
                        // From row 0 this passes row -1, which the click handler ignores.
                        sysDataGridViewMails_CellClick(sysDataGridViewMails, new DataGridViewCellEventArgs(sysDataGridViewMails.CurrentCell.ColumnIndex - 1, sysDataGridViewMails.CurrentCell.RowIndex - 1));
                        break;
                    case "check":
                        // Toggles the tick of the current row in the cache and then works out the
                        // header state again; the current value is read from column 0.
                        if (sysDataGridViewMails.CurrentCell != null)
                        {
                            int currentRow = sysDataGridViewMails.CurrentCell.RowIndex;
                            // Ticking a row: with 3 rows and 2 ticked, ticking the third makes
                            // Select(...).Length 3, which equals RowCount 3, so the box becomes
                            // Checked and true is reported.
                            if (!Boolean.Parse(sysDataGridViewMails[0, currentRow].Value.ToString()))
                            {
                                this.sysDataGridViewMails.m_dtCacheSource.Rows[currentRow]["Select All"] = true;
                                if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = true").Length)
                                {
                                    if (this.m_CkBox.CheckState == CheckState.Unchecked || this.m_CkBox.CheckState == CheckState.Indeterminate)
                                    {
                                        ProcessChkedChange = false;
                                        this.m_CkBox.CheckState = CheckState.Checked;
                                        if (evt_TopCkBoxChecked != null)
                                            evt_TopCkBoxChecked(true);
                                    }
                                }
                                else
                                {
                                    // Not all rows are ticked, so a Checked or Unchecked box turns
                                    // partial. Coming from Unchecked, true is reported because at
                                    // least one row is now ticked, while a box that is already
                                    // partial is left alone.
                                    if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Unchecked)
                                    {
                                        if (this.m_CkBox.CheckState == CheckState.Unchecked)
                                        {
                                            if (evt_TopCkBoxChecked != null)
                                                evt_TopCkBoxChecked(true);
                                        }
                                        ProcessChkedChange = false;
                                        this.m_CkBox.CheckState = CheckState.Indeterminate;
                                    }
                                }
                            }
                            else if (Boolean.Parse(sysDataGridViewMails[0, currentRow].Value.ToString()))
                            {
                                this.sysDataGridViewMails.m_dtCacheSource.Rows[currentRow]["Select All"] = false;
                                // Unticking: if every row is now unticked, the box clears and
                                // false is reported.
                                if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = false").Length)
                                {
                                    if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Indeterminate)
                                    {
                                        ProcessChkedChange = false;
                                        this.m_CkBox.CheckState = CheckState.Unchecked;
                                        evt_TopCkBoxChecked(false);
                                    }
                                }
                                else
                                {
                                    // Some rows are still ticked, so the box turns partial without
                                    // any event.
                                    if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Unchecked)
                                    {
                                        ProcessChkedChange = false;
                                        this.m_CkBox.CheckState = CheckState.Indeterminate;
                                    }
                                }
                            }
                            // Repaints so the virtual grid shows the changed cache value.
                            this.sysDataGridViewMails.Refresh();
                        }
                        break;
                    // This toggles the header box: Indeterminate or Unchecked becomes Checked,
                    // and anything else becomes Unchecked. The rows follow the box here, as from
                    // Indeterminate Checked stays true and no CheckedChanged comes. The click
                    // handler then reports the new value to the host.
                    case "checkall":
                        if (this.m_CkBox.CheckState == CheckState.Indeterminate || this.m_CkBox.CheckState == CheckState.Unchecked)
                            this.m_CkBox.CheckState = CheckState.Checked;
                        else
                            this.m_CkBox.CheckState = CheckState.Unchecked;
                        m_CkBox_CheckedChanged(m_CkBox, EventArgs.Empty);
                        m_CkBox_MouseClick(m_CkBox, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        // White selection colours hide the row highlight after select-all; the
                        // next cell click restores the system highlight colours.
                        this.sysDataGridViewMails.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
                        this.sysDataGridViewMails.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                        break;
                }
            }
            catch (Exception)
            {
            }
            // Errors are swallowed and the key always goes on to the base handler, so normal key
            // processing still follows any shortcut.
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Sets the export button caption, which OnLanguageChanged also sets from the resource
        /// strings.
        /// </summary>
        public void ChangeExportSelctedBtnTextFromReasorceFile(string value)
        {
            sysBtnExport.Text = value;
        }
        private void sysDataGridViewMails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift with Up or Down, while at least one row is selected, ticks the selected
                // rows and then returns before the export and Up handling below.
                if (e.Modifiers == Keys.Shift && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
                {
                    DataGridViewSelectedRowCollection selectedRow = this.sysDataGridViewMails.SelectedRows;
                    if (this.sysDataGridViewMails.SelectedRows.Count >= 1)
                    {
                        for (int i = 0; i < this.sysDataGridViewMails.SelectedRows.Count; i++)
                        {
                            if (sysDataGridViewMails.CurrentCell != null)
                            {
                                // Rows already ticked in column 0 are skipped, so this path only
                                // adds ticks and never removes them.
                                if (Boolean.Parse(sysDataGridViewMails[0, sysDataGridViewMails.SelectedRows[i].Index].Value.ToString()))
                                    continue;
                                else if (!Boolean.Parse(sysDataGridViewMails[0, sysDataGridViewMails.SelectedRows[i].Index].Value.ToString()))
                                {
                                    this.sysDataGridViewMails.m_dtCacheSource.Rows[sysDataGridViewMails.SelectedRows[i].Index]["Select All"] = true;
                                    // The header state is worked out again after each tick, by the
                                    // same count as the "check" shortcut, and the grid is
                                    // repainted.
                                    if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = true").Length)
                                    {
                                        if (this.m_CkBox.CheckState == CheckState.Unchecked || this.m_CkBox.CheckState == CheckState.Indeterminate)
                                        {
                                            ProcessChkedChange = false;
                                            this.m_CkBox.CheckState = CheckState.Checked;
                                            evt_TopCkBoxChecked(true);
                                        }
                                    }
                                    else
                                    {
                                        if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Unchecked)
                                        {
                                            ProcessChkedChange = false;
                                            this.m_CkBox.CheckState = CheckState.Indeterminate;
                                        }
                                    }
                                }
                                this.sysDataGridViewMails.Refresh();
                            }
                        }
                        return;
                    }
                }
                // The export button is only enabled once a row has been hit by a mouse click.
                // ColumnIndex keeps its value from that click.
                this.sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;
                if (RowIndex >= 0)
                    this.sysBtnExport.Enabled = true;
                // Up re-checks the header box state using the last clicked column and the row
                // opened, which matters only when that column is the "Select All" column.
                if (e.KeyCode == Keys.Up)
                {
                    if (ColumnIndex == this.sysDataGridViewMails.Columns["Select All"].Index)
                    {
                        // A ticked row follows the all-or-partial rule: if every cached row is
                        // ticked the box becomes Checked, otherwise a Checked or Unchecked box
                        // turns partial, reporting true when it leaves Unchecked.
                        if (Convert.ToBoolean(sysDataGridViewMails[ColumnIndex, RowIndex].Value))
                        {
                            if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if (this.m_CkBox.CheckState == CheckState.Unchecked || this.m_CkBox.CheckState == CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Checked;
                                    evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Unchecked)
                                {
                                    if (this.m_CkBox.CheckState == CheckState.Unchecked)
                                        evt_TopCkBoxChecked(true);
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                        else if (!Convert.ToBoolean(sysDataGridViewMails[ColumnIndex, RowIndex].Value))
                        {
                            // An unticked row: if every row is unticked the box clears and false
                            // is reported; otherwise the box turns partial.
                            if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = false").Length)
                            {
                                if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Unchecked;
                                    evt_TopCkBoxChecked(false);
                                }
                            }
                            else
                            {
                                if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Unchecked)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "sysDataGridViewMails_KeyDown", ex);
            }
        }

        private delegate void m_Clear();
        /// <summary>
        /// Empties the grid rows and lets the grid clear its own cache through ClearSysGridView,
        /// then disables the header box until the next AssignDataTable.
        /// </summary>
        public void ClearCatchedGridValue()
        {
            try
            {
                if (sysDataGridViewMails.InvokeRequired)
                {
                    sysDataGridViewMails.Invoke(new m_Clear(this.ClearCatchedGridValue));
                    return;
                }
                this.sysDataGridViewMails.Rows.Clear();
                this.sysDataGridViewMails.ClearSysGridView();

                if (this.m_CkBox != null)
                    this.m_CkBox.Enabled = false;
            }
            catch (Exception ex) { MainUserControl.LogError("MailsViewUserControl", "ClearMailsViewUserCtrl", ex); }
        }

        /// <summary>
        /// Empties the grid rows and the cached table's rows directly, without ClearSysGridView,
        /// and disables the header box.
        /// </summary>
        public void ClearMailsViewUserCtrl()
        {
            try
            {
                if (sysDataGridViewMails.InvokeRequired)
                {
                    sysDataGridViewMails.Invoke(new m_Clear(this.ClearMailsViewUserCtrl));
                    return;
                }
                this.sysDataGridViewMails.Rows.Clear();

                if (this.sysDataGridViewMails.m_dtCacheSource != null)
                    this.sysDataGridViewMails.m_dtCacheSource.Rows.Clear();

                if (this.m_CkBox != null)
                    this.m_CkBox.Enabled = false;
            }
            catch (Exception ex) { MainUserControl.LogError("MailsViewUserControl", "ClearMailsViewUserCtrl", ex); }
        }

        //on the change tabpage convert the check values
        public void CheckCkBox(bool p_Check)
        {
            try
            {
                // The value is stored before the box is touched, so even when the box is null and
                // the next line throws, RowsAdded still applies the value.
                CKBoxValue = p_Check;
                // Setting Checked raises CheckedChanged when the value changes, and with the flag
                // raised that rewrites the tick of every cached row.
                m_CkBox.Checked = p_Check;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "CheckCkBox", ex);
            }
        }

        /// <summary>
        /// Function Name		: UpdateCurrentFolderName
        /// Description			: Upadte Selected Folder Name
        /// </summary>
        /// <param name="p_folderName">SelectedFolder Name</param>
        public void UpdateCurrentFolderName(string p_folderName)
        {
            try
            {
                this.label_SectionName.Text = p_folderName;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "UpdateCurrentFolderName", ex);
            }
        }
        //on the change tabpage convert the check values
        public void StoreCkBoxValue(bool p_Check)
        {
            try
            {
                // Stores the value only. Unlike CheckCkBox, it leaves the box and the rows alone
                // until RowsAdded uses it.
                CKBoxValue = p_Check;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "CheckCkBox", ex);
            }
        }
        #region User Control Events

        private void panel_Section_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Outlines the header panel in sky blue on each paint.
                System.Drawing.Rectangle rectangleBorder = this.panel_Section.ClientRectangle;
                e.Graphics.DrawRectangle(System.Drawing.Pens.SkyBlue, rectangleBorder);
            }
            catch (Exception ex) { MainUserControl.LogError("MailsViewUserControl", "panel_Section_Paint", ex); }
        }

        private void sysDataGridViewMails_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Restores the system highlight colours that the "checkall" shortcut turned white.
            this.sysDataGridViewMails.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.sysDataGridViewMails.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewSelectedRowCollection selectedRow = this.sysDataGridViewMails.SelectedRows;
            // With more than one row selected, a click ticks every selected row not yet ticked,
            // like Shift+arrow, and opens no mail.
            if (this.sysDataGridViewMails.SelectedRows.Count > 1)
            {

                for (int i = 0; i < this.sysDataGridViewMails.SelectedRows.Count; i++)
                {
                    if (sysDataGridViewMails.CurrentCell != null)
                    {
                        if (Boolean.Parse(sysDataGridViewMails[0, sysDataGridViewMails.SelectedRows[i].Index].Value.ToString()))
                            continue;
                        else if (!Boolean.Parse(sysDataGridViewMails[0, sysDataGridViewMails.SelectedRows[i].Index].Value.ToString()))
                        {
                            this.sysDataGridViewMails.m_dtCacheSource.Rows[sysDataGridViewMails.SelectedRows[i].Index]["Select All"] = true;
                            // The header box state comes from counting cached rows. If the
                            // ticked count equals RowCount, every row is ticked and the box is
                            // ticked. Otherwise the box shows partial state.
                            if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if (this.m_CkBox.CheckState == CheckState.Unchecked || this.m_CkBox.CheckState == CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Checked;
                                    evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Unchecked)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                        this.sysDataGridViewMails.Refresh();
                    }
                }

            }
            else
            {
                try
                {
                    // A click on the header row (index -1) opens nothing.
                    if (e.RowIndex == -1)
                        return;
                    int rIndex = e.RowIndex, cIndex = e.ColumnIndex;
                    // A click in the tick column works out the header box again from that row's
                    // value, with the same all-or-partial rules as the "check" shortcut.
                    if (cIndex == this.sysDataGridViewMails.Columns["Select All"].Index)
                    {
                        if (Convert.ToBoolean(sysDataGridViewMails[cIndex, rIndex].Value))
                        {
                            if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                if (this.m_CkBox.CheckState == CheckState.Unchecked || this.m_CkBox.CheckState == CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Checked;
                                    if (evt_TopCkBoxChecked != null)
                                        evt_TopCkBoxChecked(true);
                                }
                            }
                            else
                            {
                                if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Unchecked)
                                {
                                    if (this.m_CkBox.CheckState == CheckState.Unchecked)
                                    {
                                        if (evt_TopCkBoxChecked != null)
                                            evt_TopCkBoxChecked(true);
                                    }

                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                        else if (!Convert.ToBoolean(sysDataGridViewMails[cIndex, rIndex].Value))
                            if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = false").Length)
                            {
                                if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Indeterminate)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Unchecked;
                                    evt_TopCkBoxChecked(false);
                                }
                            }
                            else
                            {
                                if (this.m_CkBox.CheckState == CheckState.Checked || this.m_CkBox.CheckState == CheckState.Unchecked)
                                {
                                    ProcessChkedChange = false;
                                    this.m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                    }

                    //Here compare the m_MailObj id with current id and update only
                    //if id not same
                    //this will update the current body view as well
                    if(f_MailObj != null)
                    {
                        // A mail is sent on only if its GenericID differs from the one shown, so
                        // clicking the open row again does not reload it. Both values must be
                        // GenericItemID, or the cast throws and the error is logged.
                        if (((TORTEZA.SysMessagingItems.GenericItemID)f_MailObj).m_strGenericID != ((TORTEZA.SysMessagingItems.GenericItemID)this.sysDataGridViewMails.Rows[e.RowIndex].Cells["Tag"].Value).m_strGenericID)
                        {
                            f_MailObj = this.sysDataGridViewMails.Rows[e.RowIndex].Cells["Tag"].Value;
                            eGetMailObject(f_MailObj);
                        }
                    }
                    else
                    {
                        // The first opened mail is always sent.
                        f_MailObj = this.sysDataGridViewMails.Rows[e.RowIndex].Cells["Tag"].Value;
                        eGetMailObject(f_MailObj);
                    }
                    // The row opened (by a click, an arrow key or a new folder's first row) is the
                    // one that Export Selected exports.
                    RowIndex = e.RowIndex;
                    // Focus goes back to the grid after the host has handled the mail.
                    this.sysDataGridViewMails.Focus();
                }
                catch (Exception ex)
                {
                    MainUserControl.LogError("MailsViewUserControl", "sysDataGridViewMails_CellClick", ex);
                }
            }
        }

        private void MailsViewUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                // With the tick column hidden, no header box is made and m_CkBox stays null.
                if (!sysDataGridViewMails.Columns["Select All"].Visible)
                    return;
                m_CkBox = new CheckBox();
                Rectangle rt = this.sysDataGridViewMails.GetCellDisplayRectangle(0, -1, true);
                m_CkBox.Size = new Size(16, 16);
                m_CkBox.ThreeState = true;
                // A click ticks an unticked box and clears any other, as .NET's cycle ends; Mono's
                // own cycle (Unchecked, Indeterminate, Checked) never ticked the rows.
                m_CkBox.AutoCheck = false;
                m_CkBox.Click += delegate { m_CkBox.CheckState = m_CkBox.CheckState == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked; };
                m_CkBox.BackColor = System.Drawing.Color.Transparent;
                // Centres the box on the header cell of column 0, in grid coordinates since the
                // box is added to the grid's controls: a 20 x 24 cell and a 16 x 16 box give (10 -
                // 8 + 1, 12 - 8) = (3, 4).
                System.Drawing.Point Position = new System.Drawing.Point(rt.Width / 2 - m_CkBox.Width / 2 + 1, rt.Height / 2 - m_CkBox.Height / 2);
                m_CkBox.Location = Position;
                m_CkBox.CheckedChanged += new EventHandler(m_CkBox_CheckedChanged);
                m_CkBox.CheckStateChanged += new EventHandler(m_CkBox_CheckStateChanged);
                m_CkBox.MouseClick += new MouseEventHandler(m_CkBox_MouseClick);
                this.sysDataGridViewMails.Controls.Add(m_CkBox);
                // Starts disabled; AssignDataTable enables it once a table arrives.
                m_CkBox.Enabled = false;
            }
            catch (Exception ex) { MainUserControl.LogError("MailsViewUserControl", "MailsViewUserControl_Load", ex); }
        }

        /// <summary>
        /// The CheckBox raises this after CheckedChanged on every state change. Raising the flag
        /// here means one lowering skips only the change made right after it, even when that change
        /// does not flip Checked and so raises no CheckedChanged.
        /// </summary>
        void m_CkBox_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ProcessChkedChange = true;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "m_CkBox_MouseClick", ex);
            }
        }

        /// <summary>
        /// Turns a partial box into Unchecked, then reports Checked to the host: true for Checked,
        /// false for Unchecked.
        /// </summary>
        void m_CkBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_CkBox.CheckState == CheckState.Indeterminate)
                    m_CkBox.CheckState = CheckState.Unchecked;
                if(evt_TopCkBoxChecked != null)
                evt_TopCkBoxChecked(m_CkBox.Checked);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "m_CkBox_MouseClick", ex);
            }
        }

        private void m_CkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A lowered flag is used up by this one call and raised again.
                if (ProcessChkedChange == false)
                {
                    ProcessChkedChange = true;
                    return;
                }
                // Checked ticks every cached row, while Unchecked and Indeterminate both clear
                // them. That is why each place in this class that sets Indeterminate lowers the
                // flag first.
                if (this.m_CkBox.CheckState == CheckState.Checked)
                {
                    if (this.sysDataGridViewMails.m_dtCacheSource != null)
                    {
                        for (int i = 0; i < this.sysDataGridViewMails.m_dtCacheSource.Rows.Count; i++)
                            this.sysDataGridViewMails.m_dtCacheSource.Rows[i]["Select All"] = true;
                    }
                }
                else
                {
                    if (this.sysDataGridViewMails.m_dtCacheSource != null)
                    {
                        for (int i = 0; i < this.sysDataGridViewMails.m_dtCacheSource.Rows.Count; i++)
                            this.sysDataGridViewMails.m_dtCacheSource.Rows[i]["Select All"] = false;
                    }
                }
                // Repaints so the virtual grid reads the new ticks.
                this.sysDataGridViewMails.Refresh();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "m_CkBox_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Function Name		: sysDataGridViewMails_CellPainting
        /// Description			: if CellPainting happen check that its for column header,
        ///                     : if yes then check if the data table paased is null else assigned that image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysDataGridViewMails_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (sysDataGridViewMails != null)
                {
                    // Only header cells (row -1) of Bitmap columns are drawn here, using the image
                    // in that table column's "Image" extended property stretched over the cell.
                    // The && stops other rows from reaching m_DataTable, which is null when the
                    // parameterless constructor was used.
                    if (e.RowIndex == -1 && ((System.Data.DataColumn)(this.m_DataTable.Columns[e.ColumnIndex])).DataType == typeof(System.Drawing.Bitmap))
                    {
                        e.Graphics.DrawImage((System.Drawing.Image)m_DataTable.Columns[e.ColumnIndex].ExtendedProperties["Image"], e.CellBounds);
                        // Handled stops the grid from painting its own header over the image.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex) { MainUserControl.LogError("MailsViewUserControl", "sysDataGridViewMails_CellPainting", ex); }
        }

        private void sysDataGridViewMails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void sysDataGridViewMails_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // More than one row at once sets the box from the stored CKBoxValue, checked
                // against the cached ticks. With 5 rows and CKBoxValue true, 5 ticked gives
                // Checked and every row ticked, while 3 ticked gives a partial box with the flag
                // lowered. Errors in either branch, such as a null box, are dropped without
                // logging.
                if (e.RowCount > 1)
                {
                    try
                    {
                        if (CKBoxValue)
                        {
                            if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = true").Length)
                            {
                                m_CkBox.CheckState = CheckState.Checked;
                                // The rewrite is run directly, since setting Checked raises no
                                // CheckedChanged when the box is already Checked.
                                m_CkBox_CheckedChanged(sender,e);
                            }
                            else
                            {
                                ProcessChkedChange = false;
                                m_CkBox.CheckState = CheckState.Indeterminate;
                            }
                        }
                        else
                        {
                            // When the stored value is false the box clears, and the rows are
                            // rewritten to false only when every cached row is already unticked.
                            m_CkBox.CheckState = CheckState.Unchecked;
                            if (this.sysDataGridViewMails.RowCount == this.sysDataGridViewMails.m_dtCacheSource.Select("[Select All] = false").Length)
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
                        m_CkBox.Checked = CKBoxValue;
                        if (CKBoxValue)
                            m_CkBox.CheckState = CheckState.Checked;
                        else
                            m_CkBox.CheckState = CheckState.Unchecked;
                        // Copies the stored value into the new row's cached tick, so a single
                        // added row matches the header box.
                        this.sysDataGridViewMails.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = CKBoxValue;
                    }
                    catch { }
                }
                // Adding row 0 opens it through the click handler at column 1, outside the tick
                // column.
                if (e.RowIndex == 0)
                {
                    sysDataGridViewMails_CellClick(sender, new DataGridViewCellEventArgs(1, e.RowIndex));
                }
                // Rows whose cached "m_IsDeleted" is true get red text in every cell. The value is
                // cast to bool, so a DBNull there throws and the error is logged.
                for (int iRow = e.RowIndex; iRow < e.RowIndex + e.RowCount; iRow++)
                if ((bool)sysDataGridViewMails.m_dtCacheSource.Rows[iRow]["m_IsDeleted"])
                {
                    foreach (DataGridViewCell lcells in sysDataGridViewMails.Rows[iRow].Cells)
                    {
                        lcells.Style.ForeColor = System.Drawing.Color.Red;
                    }
                }

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "sysDataGridViewMails_RowsAdded", ex);
            }

        }

        /// <summary>
        /// Every click first disables export and enables it again only if the click hits a row. The
        /// hit row and column are remembered for export and for the Up key.
        /// </summary>
        private void sysDataGridViewMails_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;
                // HitTest gives -1 off the rows, which returns with export disabled and
                // ColumnIndex unchanged.
                RowIndex = this.sysDataGridViewMails.HitTest(e.X, e.Y).RowIndex;
                if (RowIndex < 0)
                    return;
                ColumnIndex = this.sysDataGridViewMails.HitTest(e.X, e.Y).ColumnIndex;
                if (RowIndex >= 0)
                    this.sysBtnExport.Enabled = true;
                if (e.Button == MouseButtons.Right)
                {
                    // The right-clicked row replaces the first selected row as the selection
                    // before the host is told.
                    this.sysDataGridViewMails.SelectedRows[0].Selected = false;
                    this.sysDataGridViewMails.Rows[RowIndex].Selected = true;
                    if(evt_RightClick != null)
                    evt_RightClick(sysDataGridViewMails["Tag", RowIndex].Value, RowIndex, ColumnIndex);
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "sysDataGridViewMails_MouseClick", ex);
            }
        }
        /// <summary>
        /// Call to selct first cell of attachment grid from Toolbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysDataGridViewMails_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A header click re-sends the first row's message and keeps it as the shown one, so
                // a later click on the message shown before the sort sends it again; the first row
                // becomes the selected one, which Export Selected and the arrow keys go on from.
                // With no rows, the index fails and the error is only logged.
                Object objFirstMailID = f_MailObj = this.sysDataGridViewMails.Rows[0].Cells["Tag"].Value;
                RowIndex = 0;
                // CurrentCell moves to row 0 in the clicked column.
                this.sysDataGridViewMails.CurrentCell = this.sysDataGridViewMails.Rows[0].Cells[e.ColumnIndex];
                if (objFirstMailID != null && eGetMailObject != null)
                {
                    eGetMailObject(objFirstMailID);
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", "sysDataGridViewMails_ColumnHeaderMouseClick", ex);
            }
        }
        #endregion
        /// <summary>
        /// Function Name		: DisposeMembers
        /// Description			: Release all members of the form
        /// </summary>
        protected void DisposeMembers()
        {
            try
            {
                // Disposes the table that was handed to the constructor, so the caller must not
                // use it after this control is disposed.
                if (m_DataTable != null)
                    m_DataTable.Dispose();

                if (this.sysDataGridViewMails != null)
                    this.sysDataGridViewMails.Dispose();
            }
            catch (Exception ex) { MainUserControl.LogError("MailsViewUserControl", "  DisposeMembers", ex); }
        }

        private void sysBtnExport_Click(object sender, EventArgs e)
        {
            string strMethodName = "sysBtnExport_Click";
            try
            {
                // Export sends the Tag of the row last opened or right-clicked.
                if (eve_del_Export_From_Grid != null)
                    eve_del_Export_From_Grid(sysDataGridViewMails["Tag", RowIndex].Value, RowIndex, ColumnIndex);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", strMethodName, ex);
            }
        }

        /// <summary>
        /// Switches the UI language and reloads the column header and button captions from
        /// resources.
        /// </summary>
        public void OnLanguageChanged(string Langauge)
        {
            string strMethodName = "OnLanguageChanged";
            try
            {
                ResourceMapper.SelectedLanguage = Langauge;

                // Header texts are set by fixed position, so this expects the From, Subject, To,
                // Sent, Received and size columns at indexes 3 to 8. A grid with fewer columns
                // throws and the error is only logged.
                this.sysDataGridViewMails.Columns[3].HeaderText = ResourceFetcher.GetString("MAILLIST_PROPERTY_FROM");
                this.sysDataGridViewMails.Columns[4].HeaderText = ResourceFetcher.GetString("MAILLIST_PROPERTY_SUBJECT");
                this.sysDataGridViewMails.Columns[5].HeaderText = ResourceFetcher.GetString("MAILLIST_PROPERTY_TO");
                this.sysDataGridViewMails.Columns[6].HeaderText = ResourceFetcher.GetString("MAILLIST_PROPERTY_SENT");
                this.sysDataGridViewMails.Columns[7].HeaderText = ResourceFetcher.GetString("MAILLIST_PROPERTY_RECEIVED");
                this.sysDataGridViewMails.Columns[8].HeaderText = ResourceFetcher.GetString("ATTACHMENTPROPERTYDETAILS_DISPNAME_SIZEINBYTES");
                this.sysBtnExport.Text = ResourceFetcher.GetString("EXPORTSELECTEDBTNTEXT");
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailsViewUserControl", strMethodName, ex);
            }
        }

        /// <summary>
        /// Disposes the designer components, then the table and grid through DisposeMembers, then
        /// the base control. A failure in DisposeMembers is logged, so base.Dispose still runs.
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
            catch (Exception ex) { MainUserControl.LogError("MailsViewUserControl", "  Dispose", ex); }
            base.Dispose(disposing);
        }


    }
}
