/*
 * A DataGridView subclass that shows the rows of a DataTable kept in m_dtCacheSource and hands
 * each cell's value to the grid through CellValueNeeded, looking up by row and column index.
 * SetVirtualDataSource stores the table and UpdateSysGridView sets RowCount from it, so these must
 * run before cells, header clicks or check box clicks can reach any data. A header click sorts the
 * cached table in place, flipping between ASC and DESC on repeated clicks of one column. A check
 * box column click flips the stored boolean. SysPropertyGridView adds formatting that makes rows
 * bold or red according to two configurable flag columns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;

namespace GalneVan.Tools.SysDataGridView
{
    public class SysDataGridView : DataGridView
    {
        /// <summary>
        /// Paging counters; the scroll and mouse wheel handlers recompute the total and advance the
        /// current page.
        /// </summary>
        private int m_TotalPage;
        private int m_CurrentPage;
        private int m_RecordCount;
        /// <summary>
        /// Remembers the last sorted column and direction so a second click on the same header
        /// reverses the order.
        /// </summary>
        private string m_prevColName;
        private string m_prevDirection;
        private DataTable m_PageTable;

        /// <summary>
        /// The table behind every cell value, shared with SysPropertyGridView's formatting; it is
        /// the caller's own table object, so sorting, clearing and check box toggles change that
        /// table directly.
        /// </summary>
        public DataTable m_dtCacheSource;
        /// <summary>
        /// Divisor for the page count in the scroll handlers; it has no default, so it must be set
        /// above zero first.
        /// </summary>
        private int m_PagingSize;
        public int PagingSize
        {
            get { return m_PagingSize; }
            set { m_PagingSize = value; }
        }

        private bool m_bAllowSort = true;
        /// <summary>
        /// When false a click on a column header leaves the rows in their order.
        /// </summary>
        public bool AllowSort
        {
            get { return m_bAllowSort; }
            set { m_bAllowSort = value; }
        }

        /// <summary>
        /// Shows a cell's text as its tool tip.
        /// </summary>
        public bool AllowToolTipText
        {
            get { return base.ShowCellToolTips; }
            set { base.ShowCellToolTips = value; }
        }

        //Cons 
        public SysDataGridView()
        {
            // Empty strings rather than null let sortGridViewTable call Equals on these fields
            // before the first sort.
            m_prevColName = "";
            m_prevDirection = "";
            SetGridProperties();
        }

        //Clear System gridView
        public void ClearSysGridView()
        {
            try
            {
                // Clears the rows of the caller's table itself, then shrinks the grid to match;
                // with no table set, the exception is caught and nothing happens.
                m_dtCacheSource.Rows.Clear();
                UpdateSysGridView();
            }
            catch (Exception)
            {
            }
        }

        public void SetVirtualDataSource(DataTable p_objDataTable)
        {
            try
            {
                m_dtCacheSource = p_objDataTable;
                UpdateSysGridView();
            }
            catch
            {

            }
        }

        public void UpdateSysGridView()
        {
            try
            {
                if (m_dtCacheSource != null && m_dtCacheSource.Rows != null)
                {
                    // RowCount tells the grid how many rows to request through CellValueNeeded.
                    RowCount = m_dtCacheSource.Rows.Count;
                }
                else
                {
                    RowCount = 0;
                }
                // The cells are read again from the new table even when the row count stays.
                Invalidate();
            }
            catch (Exception)
            {
                RowCount = 0;
            }
        }

        //Set DataSource [Page control]
        public void SetPageControlData(ref DataTable p_objRecordTable, int p_intPagingSize, string p_strFolderName)
        {
            try
            {
                // The parameters are not read here; the call only runs initGrid and moves back to
                // the first page once more than one page has been counted.
                this.initGrid();
                if (m_TotalPage > 1)
                {
                    m_CurrentPage = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        //Set Grid Properties
        private void SetGridProperties()
        {
            try
            {
                // Same colour as the bottom of the header gradient in
                // SysDataGridView_CellPainting, so grid lines match the headers.
                this.GridColor = Color.FromArgb(190, 218, 255);
                this.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                // Users cannot edit cells, so check box values change only through
                // SysDataGridView_CellClick, which writes to the table.
                this.ReadOnly = true;
                this.RowHeadersVisible = false;
                this.Dock = DockStyle.Fill;
                this.BackgroundColor = Color.White;
                this.EnableHeadersVisualStyles = false;
                this.AllowUserToResizeRows = false;
                this.AllowUserToAddRows = false;
                this.AllowUserToDeleteRows = false;
                this.RowHeadersVisible = false;
                this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                this.ColumnHeadersDefaultCellStyle.BackColor = Color.AliceBlue;

                // Wired in the constructor, so every instance, including SysPropertyGridView, gets
                // these handlers.
                this.CellPainting += new DataGridViewCellPaintingEventHandler(SysDataGridView_CellPainting);
                this.CellClick += new DataGridViewCellEventHandler(SysDataGridView_CellClick);
                this.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(SysDataGridView_ColumnHeaderMouseClick);
                this.CellValueNeeded += new DataGridViewCellValueEventHandler(SysDataGridView_CellValueNeeded);
            }
            catch (Exception)
            {
            }
        }

        private void SysDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (!m_bAllowSort)
                {
                    return;
                }
                // The header text is used as the DataTable sort column, so it must equal a column
                // name in m_dtCacheSource; otherwise the sort throws and the empty catch leaves
                // the order unchanged.
                string colName = Columns[e.ColumnIndex].HeaderText;

                if (string.IsNullOrEmpty(colName))
                {
                    colName = Columns[e.ColumnIndex].Name;
                }

                sortGridViewTable(colName);
            }
            catch
            {
            }
        }

        private void SysDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An exact type match, so a class derived from DataGridViewCheckBoxColumn is not
                // toggled.
                if (Columns[e.ColumnIndex].GetType() != typeof(DataGridViewCheckBoxColumn))
                {
                    return;
                }

                // A DBNull value cannot be converted to bool, and a header click has RowIndex -1;
                // both throw and the empty catch leaves the table unchanged.
                bool value = Convert.ToBoolean(m_dtCacheSource.Rows[e.RowIndex][e.ColumnIndex]);
                m_dtCacheSource.Rows[e.RowIndex][e.ColumnIndex] = !value;

                // A full repaint makes the grid request the toggled value again through
                // CellValueNeeded.
                Refresh();
            }
            catch
            {
            }
        }

        public void SysDataGridView_CellValueNeeded(Object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Grid column index is used as the table column index, so grid columns must be in
                // the same order as the table's columns.
                var objCellValue = m_dtCacheSource.Rows[e.RowIndex][e.ColumnIndex];
                if (objCellValue.GetType() == typeof(Image) || objCellValue.GetType() == typeof(Bitmap))
                {
                    e.Value = (Bitmap)objCellValue;
                }
                else
                {
                    e.Value = objCellValue;
                }
            }
            catch (Exception)
            {
            }
        }

        //Mouse Wheel Event
        private void SysDataGridView_MouseWheel(Object sender, MouseEventArgs e)
        {
            try
            {
                int intDelta = e.Delta;
                if (this.DataSource != null)
                {
                    DataTable l_objTable = (DataTable)this.DataSource;
                    if (intDelta < 0)         //Scrolldown
                    {
                        m_RecordCount = l_objTable.Rows.Count;

                        // Ceiling division: 25 rows with PagingSize 10 give 25 % 10 = 5, so 25 /
                        // 10 + 1 = 3 pages; 20 rows give exactly 2.
                        if (m_RecordCount % m_PagingSize == 0)
                        {
                            m_TotalPage = l_objTable.Rows.Count / m_PagingSize;

                        }
                        else
                        {
                            m_TotalPage = l_objTable.Rows.Count / m_PagingSize + 1;
                        }

                        // Only downward wheel movement advances the page; past the last page the
                        // counter keeps rising but initGrid is not called.
                        m_CurrentPage++;
                        if (m_CurrentPage <= m_TotalPage)
                        {
                            initGrid();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //Scroll Event
        private void SysDataGridView_Scroll(Object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.Type == ScrollEventType.SmallIncrement)
                {
                    if (this.DataSource != null)
                    {
                        DataTable l_objTable = (DataTable)this.DataSource;
                        // Unlike the mouse wheel handler, the page advances before the page count
                        // is computed, so a zero PagingSize throws only after the increment.
                        m_CurrentPage++;
                        m_RecordCount = l_objTable.Rows.Count;
                        if (m_RecordCount % m_PagingSize == 0)
                        {
                            m_TotalPage = l_objTable.Rows.Count / m_PagingSize;
                        }
                        else
                        {
                            m_TotalPage = l_objTable.Rows.Count / m_PagingSize + 1;
                        }
                        if (m_CurrentPage <= m_TotalPage)
                        {
                            this.initGrid();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public void initGrid()
        {
        }

        // Paint Grid Header
        private void SysDataGridView_CellPainting(Object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // A negative RowIndex means a header cell, including the top-left corner cell.
                if (e.RowIndex < 0)
                {
                    Brush brush = new LinearGradientBrush(e.CellBounds, Color.White, Color.FromArgb(190, 218, 255), LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                    brush.Dispose();
                    // Only border and text are drawn over the gradient; the default background is
                    // left out so it does not cover the fill.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                    // Marking the event handled stops the grid from painting the header again on
                    // top.
                    e.Handled = true;
                }
            }
            catch (Exception)
            {

            }
        }

        public void sortGridViewTable(string p_strColName)
        {
            string strSortCriteria = null;
            string strSortColNDir = null;

            try
            {
                // Example: clicking Name gives "Name ASC", clicking it again "Name DESC", a third
                // time "Name ASC"; clicking Date next gives "Date ASC".
                if (m_prevColName.Equals(p_strColName))
                {
                    if (m_prevDirection.Equals("ASC"))
                    {
                        strSortCriteria = "DESC";
                        m_prevDirection = strSortCriteria;
                    }
                    else if (m_prevDirection.Equals("DESC"))
                    {
                        strSortCriteria = "ASC";
                        m_prevDirection = strSortCriteria;
                    }
                }
                else
                {
                    m_prevColName = p_strColName;
                    strSortCriteria = "ASC";
                    m_prevDirection = strSortCriteria;
                }
                // Builds a DataView sort expression such as "Price DESC".
                strSortColNDir = p_strColName + " " + strSortCriteria;
                ResortTable(strSortColNDir);
            }
            catch
            {
            }
        }

        private void ResortTable(string sortColNameAndDir)
        {
            // The sort expression stays on DefaultView after this call.
            m_dtCacheSource.DefaultView.Sort = sortColNameAndDir;
            // ToTable copies the rows in view order; clearing and merging them back keeps the same
            // table object, so the reference held by callers now holds sorted rows.
            DataTable dtSorted = m_dtCacheSource.DefaultView.ToTable();
            m_dtCacheSource.Clear();
            m_dtCacheSource.Merge(dtSorted);
            Refresh();
        }
    }

    /// <summary>
    /// Formats cells from two boolean flag columns, named by ReadDTColumnName and
    /// DeletedDTColumnName and switched on by the two IsMainTain properties.
    /// </summary>
    public class SysPropertyGridView : SysDataGridView
    {
        private bool m_bIsShowUnReadProp;
        private bool m_bIsShowDeletedProp;
        private String m_strReadColumnName;
        private String m_strDeletedColumnName;

        #region Public Properties Definition

        public bool IsMainTainUnReadProperty
        {
            get
            {
                return m_bIsShowUnReadProp;
            }
            set
            {
                m_bIsShowUnReadProp = value;
            }
        }

        public string ReadDTColumnName
        {
            get
            {
                return m_strReadColumnName;
            }
            set
            {
                m_strReadColumnName = value;
            }
        }

        public bool IsMainTainDeletedProperty
        {
            get
            {
                return m_bIsShowDeletedProp;
            }
            set
            {
                m_bIsShowDeletedProp = value;
            }
        }

        public string DeletedDTColumnName
        {
            get
            {
                return this.m_strDeletedColumnName;
            }
            set
            {
                this.m_strDeletedColumnName = value;
            }
        }
        #endregion

        #region Constructor

        // Constructor to initialize the member variables
        public SysPropertyGridView()
        {
            m_strReadColumnName = string.Empty;
            m_strDeletedColumnName = string.Empty;

            this.InitialiseComponent();
        }

        #endregion

        private void InitialiseComponent()
        {
            // Runs for every cell as it is formatted, after the base constructor has wired the
            // base handlers.
            this.CellFormatting += new DataGridViewCellFormattingEventHandler(SysPropertyGridView_CellFormatting);
        }

        private void SysPropertyGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // With cached rows, flags are read from the table by column name and e.RowIndex,
                // so grid row order must match table row order.
                if (m_dtCacheSource != null && m_dtCacheSource.Rows.Count > 0)
                {
                    if (m_bIsShowUnReadProp && m_dtCacheSource.Columns.Contains(m_strReadColumnName) && m_dtCacheSource.Rows[e.RowIndex][m_strReadColumnName] != null)
                    {
                        // The stored value must be a bool; DBNull passes the null test but makes
                        // the cast throw, and the catch passes that on.
                        if ((bool)m_dtCacheSource.Rows[e.RowIndex][m_strReadColumnName]) //if it is an unread message setting bold property
                        {
                            // Adds Bold to the existing style, so an italic font becomes bold
                            // italic rather than losing its italics.
                            e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold | e.CellStyle.Font.Style);
                        }
                    }
                    if (m_bIsShowDeletedProp && m_dtCacheSource.Columns.Contains(m_strDeletedColumnName) && m_dtCacheSource.Rows[e.RowIndex][m_strDeletedColumnName] != null)
                    {
                        if ((bool)m_dtCacheSource.Rows[e.RowIndex][m_strDeletedColumnName])
                        {
                            e.CellStyle.ForeColor = Color.Red;
                        }
                    }
                }
                else if (!this.VirtualMode)
                {
                    // With no cached rows and VirtualMode off, the flags are read from the grid's
                    // own cells, which hold values in that mode.
                    if (m_bIsShowUnReadProp && this.Columns.Contains(m_strReadColumnName) && this.Rows[e.RowIndex].Cells[m_strReadColumnName].Value != null)
                    {
                        if ((bool)this.Rows[e.RowIndex].Cells[m_strReadColumnName].Value) //if it is an unread message setting bold property
                        {
                            e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold | e.CellStyle.Font.Style);
                        }
                    }
                    if (m_bIsShowDeletedProp && this.Columns.Contains(m_strDeletedColumnName) && this.Rows[e.RowIndex].Cells[m_strDeletedColumnName].Value != null)
                    {
                        if ((bool)this.Rows[e.RowIndex].Cells[m_strDeletedColumnName].Value)
                        {
                            e.CellStyle.ForeColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Unlike the base class handlers, formatting errors are passed on to the caller
                // instead of being swallowed.
                throw exp;
            }
        }
    }
}
