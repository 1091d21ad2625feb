/*
 * Shows the appointments of one folder in a virtual data grid, with a check-box column and a
 * header check box that checks or unchecks every row. A full table holds all appointments. Picking
 * a folder filters it by FolderIDString into a second table, which the grid is given. The first
 * row is then selected and OnFetchingCalendar is raised with its CalendarID. AddCalendar fills new
 * rows through CalendarPresenter and appends them to the shown table. A flag shared by the header
 * check box code lets code-driven changes skip the check-all pass, and grid updates are marshalled
 * to the control's thread with Invoke or BeginInvoke.
 */
using TORTEZA.SysMessagingItems;
using SelriVel.UI.MailPreview;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessagingPreviewList.Calendar
{
    public class CalendarListView : UserControl
    {
        #region Delegate

        public delegate void EnableOrDisableGridDelegate(bool Enable);

        public delegate object FetchCalendarObject(object p_obj);

        public delegate void OnMouseRightCLick();

        /// <summary>
        /// Parameterless callback that lets UpdateGrid, RefreshDataGridView and CheckAllCheckBox be
        /// re-run on the UI thread.
        /// </summary>
        internal delegate void UpdateUI();

        /// <summary>
        /// Carries the enable flag boxed as object, so EnableDisableTopCKBox can pass itself to
        /// Invoke together with an argument array.
        /// </summary>
        internal delegate void UpdateUIWithParam(object p_obj);

        /// <summary>
        /// Lets SetDefaultCellStyle re-run itself on the UI thread.
        /// </summary>
        private delegate void SetCellStyle();

        public delegate Dictionary<string, HighlightTokens[]> OnGetHightlightTokenDelegate();

        #endregion Delegate

        #region Private Variables

        /// <summary>
        /// Set just before code, not the user, changes m_chkBox.Checked, so m_chkBox_CheckedChanged
        /// skips the check-all pass once and then clears it.
        /// </summary>
        private bool m_bCheckTopCkBoxIndirectly = false;
        /// <summary>
        /// Fixed pixel widths that ResizeGridColumn reapplies to the check-box and attachment-image
        /// columns after every refresh.
        /// </summary>
        private int CheckBoxColumnWidth = 25;
        private int AttachImgColumnWidth = 19;
        /// <summary>
        /// Every appointment across folders; SetCalendarOfSelectedFolder filters it, and
        /// CheckAllCheckBox writes check states back into it by CalendarID.
        /// </summary>
        private DataTable m_objAllCalendarDT = null;
        /// <summary>
        /// Rows of the selected folder only; the grid is given this table, and AddCalendar appends
        /// to it.
        /// </summary>
        private DataTable m_SelectedCalendarDT = null;
        /// <summary>
        /// Header check box laid over the first column header; it starts disabled and is enabled by
        /// UpdateGrid when the grid has rows.
        /// </summary>
        private CheckBox m_chkBox;
        private ContextMenuStrip ObjContextMenu = null;
        /// <summary>
        /// Created last in Init; AddCalendar uses it to fill each new row.
        /// </summary>
        private CalendarPresenter m_objPresent = null;

        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridCalendarView;
        private TableLayoutPanel tblCalendarList;
        private ImageList AttachmentImageList;

        #endregion Private Variables

        #region PublicEvents

        /// <summary>
        /// Raised after each folder selection with the CalendarID cell of the first row, or with
        /// null when the folder has no rows; the returned object is not used here.
        /// </summary>
        public event FetchCalendarObject OnFetchingCalendar;

        public event OnGetHightlightTokenDelegate OnGetHightlightToken;

        public event OnMouseRightCLick e_OnMouseRightCLick;

        #endregion PublicEvents

        #region Public Properties

        /// <summary>
        /// Gives out the same table instance that SetCalendarOfSelectedFolder hands to the grid.
        /// </summary>
        public DataTable CalendarDataTable
        {
            get
            {
                return m_SelectedCalendarDT;
            }
            set
            {
                if (m_SelectedCalendarDT != null)
                {
                    m_SelectedCalendarDT = value;
                }
                else
                {
                    m_SelectedCalendarDT = DataStore.GetEmptyCalendarFieldsDT();
                }
            }
        }

        internal DataTable AllCalendarDataTable
        {
            get
            {
                return m_objAllCalendarDT;
            }
            // This setter writes the full table; the shown table is rebuilt from it on the next
            // folder selection.
            set
            {
                if (m_objAllCalendarDT != null)
                {
                    m_objAllCalendarDT = value;
                }
                else
                {
                    m_objAllCalendarDT = DataStore.GetEmptyCalendarFieldsDT();
                }
            }
        }

        public ContextMenuStrip Context_RightClick_Menu
        {
            get
            {
                return ObjContextMenu;
            }
            set
            {
                ObjContextMenu = value;
            }
        }

        #endregion Public Properties

        /// <summary>
        /// Starts from an empty full table, so the grid opens with no rows; construction errors are
        /// logged rather than thrown, which can leave the control partly built.
        /// </summary>
        public CalendarListView()
        {
            string strMethodName = "CalendarListView[default]";
            try
            {
                InitializeComponent();
                m_objAllCalendarDT = DataStore.GetEmptyCalendarFieldsDT();
                Init();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Keeps the caller's table by reference as the full table, so later filtering reads from
        /// it and check states are written back into it.
        /// </summary>
        public CalendarListView(DataTable p_objCalendarDT)
        {
            string strMethodName = "CalendarListView[Datatable]";
            try
            {
                InitializeComponent();
                m_objAllCalendarDT = p_objCalendarDT;
                Init();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Columns must exist before AddCheckBox reads the first header cell's rectangle to place
        /// the check box, and the empty folder load then creates and binds the shown table.
        /// </summary>
        private void Init()
        {
            string strMethodName = "Init";
            try
            {
                CreateColumnforGridView();
                m_chkBox = new CheckBox();
                m_chkBox.CheckedChanged += new EventHandler(m_chkBox_CheckedChanged);
                this.AddCheckBox();
                // An empty ID takes the clearing branch, which creates m_SelectedCalendarDT from
                // the empty schema and binds it to the grid.
                SetCalendarOfSelectedFolder("");
                m_objPresent = new CalendarPresenter();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Creates a row in the shown table's schema, lets the presenter fill it with the
        /// attachment or empty image, and appends it. The full table is not touched, so the row is
        /// gone after the next folder selection unless the caller also adds it there. On failure
        /// the error is logged and the row, unfilled or null, is returned.
        /// </summary>
        public DataRow AddCalendar(AppointmentItem p_objCalendar)
        {
            string strMethodName = "AddCalendar";
            DataRow calendarRow = null;
            try
            {
                calendarRow = CalendarDataTable.NewRow();
                m_objPresent.GetCalendarRow(p_objCalendar, ref calendarRow, AttachmentImageList);
                CalendarDataTable.Rows.Add(calendarRow);
                // Clearing NullValue makes a cell with no image show blank instead of the image
                // column's default missing-image glyph.
                SetDefaultCellStyle();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
            finally
            {
            }
            return calendarRow;
        }

        private void SetDefaultCellStyle()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SetCellStyle(SetDefaultCellStyle));
                }
                else
                {
                    // Casting a missing column gives null and skips the step; a column that is not
                    // an image column throws here, and the error is logged.
                    if ((DataGridViewImageColumn)sysDataGridCalendarView.Columns["IsAttachment"] != null)
                    {
                        ((DataGridViewImageColumn)sysDataGridCalendarView.Columns["IsAttachment"]).DefaultCellStyle.NullValue = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", "SetDefaultCellStyle", ex);
            }
        }

        /// <summary>
        /// Shows in the grid the calendars of the given folder and
        /// returns the number of rows shown
        /// </summary>
        /// <param name="p_StrUniqFolderID">unique folder id</param>
        public int SetCalendarOfSelectedFolder(string p_StrUniqFolderID)
        {
            string strMethodName = "SetCalendarOfSelectedFolder";
            string strCalendarID = string.Empty;
            DataView objDataView = null;
            try
            {
                // A non-empty ID replaces the shown table with a detached copy of the matching
                // rows, so edits to it reach the full table only where CheckAllCheckBox copies
                // them back.
                if (!string.IsNullOrEmpty(p_StrUniqFolderID))
                {
                    objDataView = m_objAllCalendarDT.DefaultView;
                    // Single quotes are doubled for the filter syntax, so an ID of a'b becomes the
                    // filter FolderIDString= 'a''b'; the filter stays set on the full table's
                    // DefaultView after this call.
                    objDataView.RowFilter = "FolderIDString= '" + p_StrUniqFolderID.Replace("'", "''") + "'";
                    m_SelectedCalendarDT = objDataView.ToTable();
                }
                else
                {
                    // An empty ID keeps the same table object and only clears its rows, so anyone
                    // holding CalendarDataTable still sees the grid's table.
                    if (m_SelectedCalendarDT != null)
                    {
                        m_SelectedCalendarDT.Rows.Clear();
                    }
                    else
                    {
                        m_SelectedCalendarDT = DataStore.GetEmptyCalendarFieldsDT();
                    }
                }
                // The order is bind, update the grid (which enables the header box when rows
                // exist), match the header box to the rows' check states, and then repaint with
                // the fixed column widths.
                sysDataGridCalendarView.SetVirtualDataSource(m_SelectedCalendarDT);
                UpdateGrid();
                CheckUncheckOnlyTopCkBox();
                RefreshDataGridView();

                // Selecting row 0 and reporting its ID lets the first appointment be shown without
                // any user action.
                if (sysDataGridCalendarView.RowCount > 0)
                {
                    sysDataGridCalendarView.Rows[0].Selected = true;
                    if (OnFetchingCalendar != null)
                        OnFetchingCalendar(sysDataGridCalendarView.SelectedRows[0].Cells["CalendarID"].Value);
                }
                else
                {
                    if (OnFetchingCalendar != null)
                        OnFetchingCalendar(null);
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
            // The grid is read even after a logged exception, so the count reflects whatever the
            // grid holds at that point.
            return sysDataGridCalendarView.Rows.Count;
        }

        /// <summary>
        /// Sets the top must check box to check or uncheck based on whether all the
        /// messages are selcted in teh gridview
        /// </summary>
        public void CheckUncheckOnlyTopCkBox()
        {
            string strMethodName = "CheckUncheckOnlyTopCkBox";
            try
            {
                // With 3 rows all checked the header box becomes checked, with 2 of 3 it becomes
                // unchecked, and an empty table fails the first test, so it is unchecked.
                if (m_SelectedCalendarDT.Rows.Count > 0 && m_SelectedCalendarDT.Select("CheckItem= true").Length == m_SelectedCalendarDT.Rows.Count)
                {
                    if (m_chkBox.Checked == true)
                    {
                        // Setting Checked to its current value raises no CheckedChanged, so
                        // setting the flag here would leave it set and swallow the user's next
                        // click.
                        return;
                    }
                    m_bCheckTopCkBoxIndirectly = true;
                    m_chkBox.Checked = true;
                }
                else if (m_chkBox.Checked == true)
                {
                    m_bCheckTopCkBoxIndirectly = true;
                    m_chkBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Marshals to the UI thread, asks the grid to update, then enables the header box only
        /// when the grid has rows.
        /// </summary>
        public void UpdateGrid()
        {
            string strMethodName = "UpdateGrid";
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateUI(UpdateGrid));
                }
                else
                {
                    sysDataGridCalendarView.UpdateSysGridView();

                    if (sysDataGridCalendarView.RowCount > 0)
                        m_chkBox.Enabled = true;
                    else
                        m_chkBox.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Places the header box 5 px right and 2 px down from the first column's header cell, so
        /// CreateColumnforGridView must have run first.
        /// </summary>
        private void AddCheckBox()
        {
            try
            {
                System.Drawing.Rectangle rect = sysDataGridCalendarView.GetCellDisplayRectangle(0, -1, true);
                m_chkBox.Size = new Size(18, 18);
                m_chkBox.BackColor = Color.Transparent;
                m_chkBox.Enabled = false;
                m_chkBox.Location = rect.Location;
                m_chkBox.Location = new Point(rect.Location.X + 5, rect.Location.Y + 2);
                sysDataGridCalendarView.Controls.Add(m_chkBox);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", "addCheckBox", ex);
            }
        }

        /// <summary>
        /// A user click disables the box until CheckAllCheckBox has copied its state to all rows
        /// and enabled it again; a code-driven change only clears the flag. With no rows, the box
        /// stays disabled until UpdateGrid sees rows.
        /// </summary>
        private void m_chkBox_CheckedChanged(object sender, EventArgs e)
        {
            string strMethodName = "m_chkBox_CheckedChanged";
            try
            {
                if (m_bCheckTopCkBoxIndirectly == false)
                {
                    //DISABLES the Topcheckbox, User should not click on it until all children are checked
                    EnableDisableTopCKBox(false);
                    if (m_SelectedCalendarDT != null && m_SelectedCalendarDT.Rows.Count > 0)
                    {
                        // The rows are updated on the UI thread after this handler returns, so the
                        // grid's bound table is never edited from another thread.
                        this.BeginInvoke(new UpdateUI(CheckAllCheckBox));
                    }
                }
                else
                {
                    m_bCheckTopCkBoxIndirectly = false;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Copies the header box state into every shown row and into the full-table row with the
        /// same CalendarID.
        /// </summary>
        [STAThread]
        private void CheckAllCheckBox()
        {
            string strMethodName = "CheckAllCheckBox";
            string strCalendarID = string.Empty;
            DataRow[] aDataRow = null;
            int iUpdateCounter = 0;
            try
            {
                for (int iRowNo = 0; iRowNo < m_SelectedCalendarDT.Rows.Count; iRowNo++)
                {
                    m_SelectedCalendarDT.Rows[iRowNo]["CheckItem"] = m_chkBox.Checked;
                    strCalendarID = Convert.ToString(m_SelectedCalendarDT.Rows[iRowNo]["CalendarID"]);

                    //Setting the Field on the matching row of the full table
                    aDataRow = m_objAllCalendarDT.Select("CalendarID= '" + strCalendarID.Replace("'", "''") + "'");
                    if (aDataRow.Length != 0)
                        aDataRow[0]["CheckItem"] = (bool)m_SelectedCalendarDT.Rows[0]["CheckItem"];

                    // Repaints every 200 rows so progress shows on long lists; for 450 rows the
                    // grid repaints after rows 200 and 400, then once more after the loop.
                    if (++iUpdateCounter == 200)
                    {
                        RefreshDataGridView();
                        iUpdateCounter = 0;
                    }
                }
                EnableDisableTopCKBox(true);
                RefreshDataGridView();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
            finally
            {
                // The flag is cleared even after a failure, so the next user click still runs the
                // check-all pass.
                m_bCheckTopCkBoxIndirectly = false;
            }
        }

        /// <summary>
        /// Marshals to the UI thread, repaints the grid and then reapplies the fixed widths of the
        /// check-box and image columns.
        /// </summary>
        [STAThread]
        public void RefreshDataGridView()
        {
            string strMethodName = "RefreshDataGridView";
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateUI(RefreshDataGridView));
                }
                else
                {
                    sysDataGridCalendarView.Refresh();
                    ResizeGridColumn();
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Pins the check-box column to 25 px and the image column to 19 px and stops the user
        /// resizing them; a missing column throws and the error is logged.
        /// </summary>
        private void ResizeGridColumn()
        {
            string strMethodName = "ResizeGridColumn";
            try
            {
                sysDataGridCalendarView.Columns["CheckItem"].Width = CheckBoxColumnWidth;
                sysDataGridCalendarView.Columns["IsAttachment"].Width = AttachImgColumnWidth;
                sysDataGridCalendarView.Columns["CheckItem"].Resizable = DataGridViewTriState.False;
                sysDataGridCalendarView.Columns["IsAttachment"].Resizable = DataGridViewTriState.False;
                sysDataGridCalendarView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Column names must match the DataTable field names exactly, including the spelling Has
        /// Attachmnet used by CalendarPresenter. The order matters because AddCheckBox places the
        /// header box over column 0 and the attachment header image goes on index 1.
        /// </summary>
        [STAThread]
        private void CreateColumnforGridView()
        {
            string strMethodName = "CreateColumnforGridView";
            try
            {
                DataStore.AddColumnsToDataGridView("CheckItem", "", true, ColumnType.Checkbox, ref sysDataGridCalendarView);
                DataStore.AddColumnsToDataGridView("IsAttachment", "", true, ColumnType.Image, ref sysDataGridCalendarView);
                DataStore.AddColumnsToDataGridView("Has Attachmnet", "", false, ColumnType.TextBox, ref sysDataGridCalendarView);
                DataStore.AddColumnsToDataGridView("Subject", ResourceFetcher.CalendarGridColDispNames.SUBJECT, true, ColumnType.TextBox, ref sysDataGridCalendarView);
                DataStore.AddColumnsToDataGridView("Location", "", true, ColumnType.TextBox, ref sysDataGridCalendarView);
                DataStore.AddColumnsToDataGridView("StartDate", "", false, ColumnType.TextBox, ref sysDataGridCalendarView);
                DataStore.AddColumnsToDataGridView("End", "", false, ColumnType.TextBox, ref sysDataGridCalendarView);
                DataStore.AddColumnsToDataGridView("CalendarID", "", false, ColumnType.TextBox, ref sysDataGridCalendarView);

                ResizeGridColumn();
                DataStore.AddImageToDataGridViewColumnHeader(1, AttachmentImageList.Images["Attachment"], ref sysDataGridCalendarView);

                sysDataGridCalendarView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        /// <summary>
        /// The value is boxed as object so the method can pass itself through UpdateUIWithParam;
        /// anything other than a bool fails the cast, and the error is logged.
        /// </summary>
        private void EnableDisableTopCKBox(object p_bVal)
        {
            string strMethodName = "EnableDisableTopCKBox";
            bool bEnableORDisable = false;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateUIWithParam(EnableDisableTopCKBox), new object[] { p_bVal });
                }
                else
                {
                    bEnableORDisable = (bool)p_bVal;
                    m_chkBox.Enabled = bEnableORDisable;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarListView", strMethodName, ex);
            }
        }

        #region Const,Override

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Disposing the components container also disposes the ImageList created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Const,Override

        #region Component Designer generated code

        /// <summary>
        /// Builds a one-cell layout holding a read-only, full-row-select grid with no row headers;
        /// the grid gets its columns later from CreateColumnforGridView, and the image list is
        /// created here with no images.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            this.tblCalendarList = new TableLayoutPanel();
            this.sysDataGridCalendarView = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.AttachmentImageList = new ImageList(this.components);
            this.tblCalendarList.SuspendLayout();
            ((ISupportInitialize)(this.sysDataGridCalendarView)).BeginInit();
            this.SuspendLayout();
            // 
            // tblCalendarList
            // 
            this.tblCalendarList.ColumnCount = 1;
            this.tblCalendarList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblCalendarList.Controls.Add(this.sysDataGridCalendarView, 0, 0);
            this.tblCalendarList.Dock = DockStyle.Fill;
            this.tblCalendarList.Location = new Point(0, 0);
            this.tblCalendarList.Name = "tblCalendarList";
            this.tblCalendarList.RowCount = 1;
            this.tblCalendarList.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblCalendarList.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblCalendarList.Size = new Size(812, 525);
            this.tblCalendarList.TabIndex = 0;
            // 
            // sysDataGridCalendarView
            // 
            this.sysDataGridCalendarView.AllowUserToAddRows = false;
            this.sysDataGridCalendarView.AllowUserToDeleteRows = false;
            this.sysDataGridCalendarView.AllowUserToResizeRows = false;
            this.sysDataGridCalendarView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridCalendarView.BackgroundColor = Color.White;
            this.sysDataGridCalendarView.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.AliceBlue;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.sysDataGridCalendarView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.sysDataGridCalendarView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridCalendarView.Dock = DockStyle.Fill;
            this.sysDataGridCalendarView.EnableHeadersVisualStyles = false;
            this.sysDataGridCalendarView.GridColor = Color.FromArgb(190, 218, 255);
            this.sysDataGridCalendarView.Location = new Point(3, 3);
            this.sysDataGridCalendarView.Name = "sysDataGridCalendarView";
            this.sysDataGridCalendarView.PagingSize = 0;
            this.sysDataGridCalendarView.ReadOnly = true;
            this.sysDataGridCalendarView.RowHeadersVisible = false;
            this.sysDataGridCalendarView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridCalendarView.Size = new Size(806, 519);
            this.sysDataGridCalendarView.TabIndex = 0;
            // 
            // AttachmentImageList
            // 
            this.AttachmentImageList.ColorDepth = ColorDepth.Depth8Bit;
            this.AttachmentImageList.ImageSize = new Size(16, 16);
            this.AttachmentImageList.TransparentColor = Color.Transparent;
            // 
            // CalendarListView
            // 
            this.Controls.Add(this.tblCalendarList);
            this.Name = "CalendarListView";
            this.Size = new Size(812, 525);
            this.tblCalendarList.ResumeLayout(false);
            ((ISupportInitialize)(this.sysDataGridCalendarView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
