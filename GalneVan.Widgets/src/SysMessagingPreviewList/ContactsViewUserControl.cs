/*
 * Shows a folder's contacts in a virtual-mode grid that has a tick column named "Select All", a
 * header checkbox drawn over that column and an Export Selected button, and passes user actions
 * out through events. Tick values live in the grid's m_dtCacheSource table, which the click, key
 * and RowsAdded paths read and write. The header box and the rows stay in step through
 * ProcessChkedChange: code that sets the header from row values lowers that flag so the next
 * CheckedChanged leaves the rows alone, while a header click lets CheckedChanged rewrite every
 * row. RowIndex and ColumnIndex record the row last opened or clicked, which the Export button
 * reports.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using TORTEZA.SysMessagingItems;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysMVPCommon;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    #region Public Members

    /// <summary>
    /// AssignDataTable, UpdateContactsViewUserCtrl and the two clear methods call themselves again
    /// through Invoke when used off the grid's thread. CheckCkBox, StoreCkBoxValue,
    /// UpdateCurrentFolderName and OnLanguageChanged do not, so a caller on another thread reaches
    /// the controls directly.
    /// </summary>
    public class ContactsViewUserControl : MVPUserControlView
    {
        #region Event handler and delegates

        /// <summary>
        /// Raised from CellClick and ColumnHeaderMouseClick with the row's "Tag" cell value when a
        /// contact is opened. CellClick raises it only when that value's m_strGenericID differs
        /// from the one reported last.
        /// </summary>
        public delegate void GetContactObject(Object p_ContactObj);
        public event GetContactObject eGetContactObject;

        /// <summary>
        /// Raised with true when the header moves to Checked, or from Unchecked to Indeterminate,
        /// and with false when every row is unticked. After a header click it is raised with the
        /// box's final Checked value.
        /// </summary>
        public delegate void del_TopCkBoxChecked(bool p_Checked);
        public event del_TopCkBoxChecked evt_TopCkBoxChecked;

        /// <summary>
        /// Raised on a right click over a row, once that row alone is selected, with its "Tag"
        /// value and the hit row and column indexes.
        /// </summary>
        public delegate void del_RightClick(Object p_MailId, int RowIndex, int ColumnIndex);
        public event del_RightClick evt_RightClick;

        /// <summary>
        /// Raised by the Export Selected button with the "Tag" value of row RowIndex, plus the
        /// stored RowIndex and ColumnIndex.
        /// </summary>
        public delegate void del_Export_From_Grid(Object p_ContactId, int RowIndex, int ColumnIndex);
        public event del_Export_From_Grid eve_del_Export_From_Grid;

        /// <summary>
        /// These signatures exist only so AssignDataTable and the refresh and clear methods can be
        /// handed to Invoke and run themselves again on the grid's thread.
        /// </summary>
        private delegate void m_AssignDataTable(DataTable p_Dt);
        private delegate void m_Clear();
        private delegate void m_Refresh();

        #endregion

        #region Private Members


        // Header checkbox of the grid
        CheckBox m_CkBox;
        // Store the top checkbox value
        Boolean CKBoxValue;
        /// <summary>
        /// While true, m_CkBox_CheckedChanged writes the header's state into every cached row. Code
        /// that sets the header from row values lowers it first so the rows are not overwritten,
        /// and the next CheckedChanged or CheckStateChanged raises it again.
        /// </summary>
        bool ProcessChkedChange;
        /// <summary>
        /// Column description table from the second constructor. CellPainting reads header images
        /// from it by grid column index, which matches because the columns are added in the table's
        /// order. The default constructor leaves it null.
        /// </summary>
        DataTable m_DataTable = null;
        /// <summary>
        /// Holds only the shortcut key map, which ProcessCmdKey reloads from ResourceFetcher on
        /// every key.
        /// </summary>
        private Common m_objCommon;
        public bool HeaderCheckDisable;
        public bool HeaderCheckboxVal;
        /// <summary>
        /// Row that Export Selected and the Up-key re-check work from. A cell click sets it to the
        /// opened row, a grid mouse click to the hit row (-1 when the click misses every row), and
        /// a header click to 0.
        /// </summary>
        private int RowIndex;
        /// <summary>
        /// Column of the last grid mouse click. It is passed out with RowIndex, and the Up key uses
        /// it to decide whether the tick column was hit.
        /// </summary>
        private int ColumnIndex;
        private bool m_bIsExportSelected;
        /// <summary>
        /// Last contact object reported through eGetContactObject. It is compared by
        /// m_strGenericID, so a repeat click on the same contact raises nothing.
        /// </summary>
        private object f_ContactObj = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private System.Windows.Forms.Panel panel_Section;
        private System.Windows.Forms.PictureBox pictureBox_SectionIcon;
        private System.Windows.Forms.Label label_SectionName;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridViewContacts;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel1;
        private GalneVan.Tools.SysButton.SysButton sysBtnExport;

        #endregion

        /// <summary>
        /// Loads the control
        /// </summary>
        public ContactsViewUserControl()
        {
            // InitializeComponent must run first, because it creates the grid and wires its events
            // before anything else touches them. The fields set below equal their defaults.
            InitializeComponent();
            CKBoxValue = false;
            ProcessChkedChange = true;
            m_objCommon = new Common();
            RowIndex = 0;
            ColumnIndex = 0;
            m_bIsExportSelected = false;
        }

        /// <summary>
        /// Loads the control by Fetching the columns using DataTable
        /// </summary>
        /// <param name="p_ColsDataTable"></param>
        public ContactsViewUserControl(DataTable p_ColsDataTable)
        {
            // RowIndex, ColumnIndex and m_bIsExportSelected are not assigned here. They keep their
            // field defaults of 0 and false, the same values the other constructor writes.
            InitializeComponent();
            CKBoxValue = false;
            ProcessChkedChange = true;
            m_objCommon = new Common();

            // Kept so CellPainting can find each Bitmap column's header image. DisposeMembers
            // disposes it with this control, so the caller hands the table over.
            m_DataTable = p_ColsDataTable;
            DataGridViewColumn DataCol = null;
            // Each DataColumn becomes one grid column, in table order. Column 0 has to be the tick
            // column, since the header box is placed over column 0 and the key and multi-select
            // paths read each row's tick from column 0.
            foreach (DataColumn dataColumn in p_ColsDataTable.Columns)
            {
                #region column Creation from DataTable Decription
                // Boolean columns show as checkboxes, Image or Bitmap columns as pictures, and
                // every other type as text.
                if (dataColumn.DataType == typeof(Boolean))
                    DataCol = new DataGridViewCheckBoxColumn();
                else if (dataColumn.DataType == typeof(Image) ||
                    dataColumn.DataType == typeof(Bitmap))
                {
                    DataCol = new DataGridViewImageColumn();
                    // With NullValue set to null, an image cell whose value is null paints empty
                    // instead of the grid's default missing-image picture.
                    DataCol.DefaultCellStyle.NullValue = null;
                }
                else
                {
                    DataCol = new DataGridViewTextBoxColumn();
                }

                // Set the column properties
                if (dataColumn.ColumnName == "Select All" || dataColumn.DataType == typeof(Bitmap))
                {
                    // The tick column and Bitmap columns become fixed 20-pixel, centred,
                    // non-resizable cells with no header text. A Bitmap header gets its picture
                    // from CellPainting instead.
                    DataCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    DataCol.Name = dataColumn.ColumnName;
                    DataCol.HeaderText = "";
                    DataCol.Width = 20;
                    DataCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    DataCol.Resizable = DataGridViewTriState.False;
                }
                else
                    DataCol.Name = dataColumn.ColumnName;

                // Convert.ToBoolean returns false for a null object, so a column without a
                // "Hidden" extended property stays visible. Only a value that converts to true
                // hides it.
                if (Convert.ToBoolean(dataColumn.ExtendedProperties["Hidden"]))
                    DataCol.Visible = false;
                sysDataGridViewContacts.Columns.Add(DataCol);
                #endregion
            }
        }

        /// <summary>
        /// Assigns the incoming datatable and checks whether if the datagrid view
        /// if not null
        /// </summary>
        /// <param name="p_DataTable"></param>
        public void AssignDataTable(DataTable p_DataTable)
        {
            try
            {
                

                // Called from another thread, the method queues itself onto the grid's thread
                // through Invoke, waits for it and returns. The code below runs only on that
                // thread.
                if (sysDataGridViewContacts.InvokeRequired)
                {
                    sysDataGridViewContacts.Invoke(new m_AssignDataTable(AssignDataTable), p_DataTable);
                    return;
                }

                // Hands the table to the grid as its source. A null table still reaches this call
                // but leaves the header box disabled below.
                sysDataGridViewContacts.SetVirtualDataSource(p_DataTable);

                // Double buffering is switched on again with each assignment, which cuts flicker
                // when the grid repaints many rows.
                this.DoubleBuffered(this.sysDataGridViewContacts, true);


                //Enable the top chckbox after adding the alll the file objects   
                if ((p_DataTable != null)
                    && (m_CkBox != null))
                    m_CkBox.Enabled = true;  
            }
            catch (Exception ex)
            {
                // Failures are logged under this class and method name and are not passed on to
                // the caller.
                MainUserControl.LogError("ContactsViewUserControl", "AssignDataTable", ex);
            }
        }

        /// <summary>
        /// Sets the grid's DoubleBuffered property through reflection, since it is protected on
        /// Control and cannot be set from here directly. The lookup uses the grid's runtime type,
        /// and setting becomes the new value.
        /// </summary>
        public void DoubleBuffered(SysDataGridView dgv, Boolean setting)
        {
            Type dgvType = dgv.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgv, setting, null);
        }

        /// <summary>
        /// Updates the grid by Refreshing. Used to Update the Information after the
        /// Datatable is updated by the attachement module
        /// </summary>
        public void UpdateContactsViewUserCtrl()
        {
            try
            {
                 // Same Invoke re-entry as AssignDataTable. An error is logged under the method
                 // name Refresh.
                 if (sysDataGridViewContacts.InvokeRequired)
                {
                    sysDataGridViewContacts.Invoke(new m_Refresh(UpdateContactsViewUserCtrl));
                    return;
                }
                sysDataGridViewContacts.UpdateSysGridView(); //Added for SysDataGridview
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "Refresh", ex);
            }

        }

        /// <summary>
        /// Checkbox provision from outside
        /// </summary>
        /// <param name="p_Check"></param>
        public void CheckCkBox(Boolean p_Check)
        {
            try
            {
                // Stores the value for later RowsAdded calls and then sets the header. If Checked
                // changes while ProcessChkedChange is true, CheckedChanged ticks or clears every
                // cached row. Before Load has built the box, m_CkBox is null and the exception is
                // only logged.
                CKBoxValue = p_Check;
                m_CkBox.Checked = p_Check;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "CheckCkBox", ex);
            }
        }

        /// <summary>
        /// updates the current folder name in the container
        /// </summary>
        /// <param name="p_folderName"></param>
        public void UpdateCurrentFolderName(string p_folderName)
        {
            try
            {
                // This method does not marshal through Invoke, so a call from another thread
                // reaches the label directly.
                label_SectionName.Text = p_folderName;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "UpdateCurrentFolderName", ex);
            }
        }

        #region Other Events Done

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The map is read again on every key, so a changed shortcut set applies at once. A key
            // absent from the map leaves Action as the empty string, which matches no case and
            // falls to the default branch.
            m_objCommon.m_strShortcutKeys = ResourceFetcher.LocalManager.m_dictShortcutKeys;
            string Action = "";
            try
            {
                if (m_objCommon.m_strShortcutKeys.ContainsKey((int)keyData))
                {
                    m_objCommon.m_strShortcutKeys.TryGetValue((int)keyData, out Action);
                }

                switch (Action)
                {
                    case "down":
                        // Down moves both indexes by one. A current cell at column 2, row 4
                        // becomes a click on column 3, row 5, which opens row 5's contact. With no
                        // current cell, the exception ends handling and nothing is logged.
                        sysDataGridViewContacts_CellClick(sysDataGridViewContacts, new DataGridViewCellEventArgs(sysDataGridViewContacts.CurrentCell.ColumnIndex + 1, sysDataGridViewContacts.CurrentCell.RowIndex + 1));
                        break;
                    case "up":
                        // Up moves both indexes back by one. From row 0 it passes row -1, and
                        // CellClick returns on that at once unless several rows are selected.
                        sysDataGridViewContacts_CellClick(sysDataGridViewContacts, new DataGridViewCellEventArgs(sysDataGridViewContacts.CurrentCell.ColumnIndex - 1, sysDataGridViewContacts.CurrentCell.RowIndex - 1));
                        break;
                    case "check":
                        // Toggles the current row's tick directly in the cache table, based on the
                        // value shown in column 0, and then brings the header in line. Every row
                        // ticked gives Checked, every row unticked gives Unchecked, and anything
                        // else gives Indeterminate.
                        if (sysDataGridViewContacts.CurrentCell != null)
                        {
                            // check for mailpreviewgrid's cell value(checkbox value)
                            if (!bool.Parse(sysDataGridViewContacts[0, sysDataGridViewContacts.CurrentCell.RowIndex].Value.ToString()))
                            {
                                // with respect to mail select or unselect due to checkboxcheck change corresponding cell values in the dettached datatable                                
                                sysDataGridViewContacts.m_dtCacheSource.Rows[sysDataGridViewContacts.CurrentCell.RowIndex]["Select All"] = true;
                                
                                // compare number of rows in mailpreviewgrid and the number of selected rows in the ,detached grid to set the mailpreviewgrid's checkbox header                               
                                if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = true").Length))
                                {
                                    // The header is moved, and listeners told, only when it is not
                                    // already Checked. For example, with 5 rows of which 4 are
                                    // ticked, ticking the last makes 5 of 5 and the header goes
                                    // Checked. Lowering the flag first keeps CheckedChanged from
                                    // rewriting the rows.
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
                                    // From Unchecked, listeners first get true because at least
                                    // one row is now ticked. From Checked, the header drops to
                                    // Indeterminate without an event.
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
                                // The unticked row is cleared in the cache table. The header goes
                                // Unchecked, with a false event, only when no row is left ticked.
                                if (bool.Parse(sysDataGridViewContacts[0, sysDataGridViewContacts.CurrentCell.RowIndex].Value.ToString()))
                                {
                                    sysDataGridViewContacts.m_dtCacheSource.Rows[sysDataGridViewContacts.CurrentCell.RowIndex]["Select All"] = false;

                                    if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = false").Length))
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
                            //Refresh the mailpreview grid to paint correctly the check boxes and their backgrounds
                            sysDataGridViewContacts.Refresh();
                        }
                        break;
                    case "checkall":
                        // The header state is switched first, and the rows follow it here, as from
                        // Indeterminate Checked stays true and no CheckedChanged comes. Then the click
                        // handler is called by hand. That handler reports the new Checked value to listeners.
                        if (m_CkBox.CheckState == CheckState.Indeterminate || m_CkBox.CheckState == CheckState.Unchecked)
                            m_CkBox.CheckState = CheckState.Checked;
                        else
                            m_CkBox.CheckState = CheckState.Unchecked;
                        m_CkBox_CheckedChanged(m_CkBox, EventArgs.Empty);
                        m_CkBox_MouseClick(m_CkBox, new MouseEventArgs(MouseButtons.Left, 1,0,0,0));
                        // White selection colours hide the row highlight after a check-all. The
                        // next CellClick puts the Highlight colours back.
                        sysDataGridViewContacts.DefaultCellStyle.SelectionBackColor = Color.White;
                        sysDataGridViewContacts.DefaultCellStyle.SelectionForeColor = Color.Black;
                        break;
                    default:
                        base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            catch(Exception ex)
            {
            }

            // Returns false in every case, including after base handling and after a swallowed
            // exception. The key is never reported as handled here and goes on to normal
            // processing, such as the grid's KeyDown handler.
            return false;
        }

        public void ClearCatchedGridValue()
        {
            try
            {
                // Same Invoke re-entry as AssignDataTable.
                if (sysDataGridViewContacts.InvokeRequired)
                {
                    sysDataGridViewContacts.Invoke(new m_Clear(ClearCatchedGridValue));
                    return;
                }
                // Clears the grid rows and also calls ClearSysGridView, which
                // ClearContactsViewUserCtrl does not. Both clear methods disable the header box
                // until the next AssignDataTable with a table enables it.
                sysDataGridViewContacts.Rows.Clear(); //Added for Segmentation fault
                sysDataGridViewContacts.ClearSysGridView(); //Added for SysDataGridview
                if (m_CkBox != null)
                    m_CkBox.Enabled = false;  
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "ClearContactsViewUserCtrl", ex);
            }

        }

        /// <summary>
        /// Clears all the values from the grid
        /// </summary>
        public void ClearContactsViewUserCtrl()
        {
            try
            {
                // Same Invoke re-entry. Only Rows.Clear runs here, with no ClearSysGridView call.
                if (sysDataGridViewContacts.InvokeRequired)
                {
                    sysDataGridViewContacts.Invoke(new m_Clear(ClearContactsViewUserCtrl));
                    return;
                }
                sysDataGridViewContacts.Rows.Clear(); //Added for Segmentation fault
                if (m_CkBox != null)
                    m_CkBox.Enabled = false;  
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "ClearContactsViewUserCtrl", ex);
            }
        }

        /// <summary>
        /// Store checkbox value
        /// </summary>
        /// <param name="p_Check"></param>
        public void StoreCkBoxValue(Boolean p_Check)
        {
            try
            {
                // Only stores the value and leaves the header box as it is. RowsAdded applies it
                // to the header and to the rows when new rows arrive.
                CKBoxValue = p_Check;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "CheckCkBox", ex);
            }
        }

        /// <summary>
        /// inbuilt event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysDataGridViewContacts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click restores the Highlight selection colours that the checkall shortcut set to
            // white and black.
            sysDataGridViewContacts.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            sysDataGridViewContacts.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText; 
            DataGridViewSelectedRowCollection selectedRowCol;
            selectedRowCol = sysDataGridViewContacts.SelectedRows;

            // With several rows selected, each selected row whose column 0 value is false is
            // ticked in the cache table and the header re-checked; ticked rows are never unticked
            // here. The method then returns without opening a contact or changing RowIndex.
            if (sysDataGridViewContacts.SelectedRows.Count > 1)
            {
                for (int iCntr = 0; iCntr < sysDataGridViewContacts.SelectedRows.Count; iCntr++ )
                {
                    if (sysDataGridViewContacts.CurrentCell != null)
                    {

                        // check for mailpreviewgrid's cell value(checkbox value)
                        if (bool.Parse(sysDataGridViewContacts[0, sysDataGridViewContacts.SelectedRows[iCntr].Index].Value.ToString()))
                        {
                        }

                        else
                        {
                            sysDataGridViewContacts.m_dtCacheSource.Rows[sysDataGridViewContacts.SelectedRows[iCntr].Index]["Select All"] = true;

                            if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = true").Length))
                            {
                                // Same header rule as the check shortcut: Checked once every row
                                // is ticked, otherwise Indeterminate. The event is raised only on
                                // the move to Checked.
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
                        //Refresh the mailpreview grid to paint correctly the check boxes and their backgrounds
                        sysDataGridViewContacts.Refresh();
                    }
                }
                return;
            }



            try
            {
                // A click on the header row (-1) stops here. ColumnHeaderMouseClick handles header
                // clicks.
                if (e.RowIndex == -1)
                    return;
                int rowindx = e.RowIndex;
                int colidx = e.ColumnIndex;
                // On the tick column this only brings the header in line with the value the cell
                // now holds and does not write the row. The grid's MouseClick runs the same
                // checks, but each branch moves the header only when it differs, so whichever runs
                // second changes nothing and raises no second event.
                if (colidx == sysDataGridViewContacts.Columns["Select All"].Index)
                {
                    if (Convert.ToBoolean(sysDataGridViewContacts[colidx, rowindx].Value))
                    {
                        // With 4 rows and all 4 ticked, the header goes Checked and listeners get
                        // true. With 2 of 4 ticked it goes Indeterminate, and listeners hear true
                        // only if it was Unchecked before.
                        if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = true").Length))
                        {
                            if (m_CkBox.CheckState == CheckState.Unchecked || (m_CkBox.CheckState == CheckState.Indeterminate))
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
                    else if (!Convert.ToBoolean(sysDataGridViewContacts[colidx, rowindx].Value))
                    {
                        // The unticked case counts false rows. All 4 of 4 false moves the header
                        // to Unchecked and reports false, and any fewer makes it Indeterminate.
                        if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = false").Length))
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

                // The Tag obj contain the datatype that the Controller has returned for the requested row no
                // the object is Converted to a Conatct Obj and callback is done to the Main module to 
                // show the complete contact details
                if (f_ContactObj != null)
                {
                    // The Tag values are cast to GenericItemID. A different m_strGenericID
                    // replaces the remembered contact and raises eGetContactObject, while the same
                    // ID raises nothing.
                    if (((GenericItemID)f_ContactObj).m_strGenericID != ((GenericItemID)sysDataGridViewContacts.Rows[e.RowIndex].Cells["Tag"].Value).m_strGenericID)
                    {
                        f_ContactObj = sysDataGridViewContacts.Rows[e.RowIndex].Cells["Tag"].Value;
                        eGetContactObject(f_ContactObj);
                    }
                }
                else
                {
                    // No contact is remembered yet, so this row's contact is stored and reported.
                    f_ContactObj = sysDataGridViewContacts.Rows[e.RowIndex].Cells["Tag"].Value;
                    eGetContactObject(f_ContactObj);
                }
                // The row opened (by a click, an arrow key or a new folder's first row) is the
                // one that Export Selected exports.
                RowIndex = e.RowIndex;
                // Focus returns to the grid, so keys keep reaching its KeyDown handler after a
                // real or simulated click.
                sysDataGridViewContacts.Focus();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "sysDataGridViewMails_CellClick", ex);
            }

        }

        /// <summary>
        /// Loads the grid View with a check box in the header
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContactsViewUserControl_Load(object sender, EventArgs e)
        {

            // The header box is built only when the Select All column is visible. Otherwise
            // m_CkBox stays null: AssignDataTable and the clear methods skip it, and the other
            // users log the exception.
            try
            {
                // Check whether no select column exsists...........else return
                if (!sysDataGridViewContacts.Columns["Select All"].Visible)
                    return;

                //Instantiate CheckBox
                m_CkBox = new CheckBox();

                // Get the header cell details, row 0 and colunn -1
                Rectangle rect = sysDataGridViewContacts.GetCellDisplayRectangle(0, -1, true);

                // Set the size of the check box
                m_CkBox.Size = new Size(16, 16);

                // Set the back colour as a transparent
                m_CkBox.BackColor = Color.Transparent;

                // Set the location of the top check box
                Point p = new Point(rect.Width / 2 - m_CkBox.Width / 2 + 1, rect.Height / 2 - m_CkBox.Height / 2);
                // The rectangle is the header cell of column 0 (row -1), and the box is centred in
                // it and shifted 1 pixel right. With a 20-pixel column and the 18-pixel header
                // height this gives x = 10 - 8 + 1 = 3 and y = 9 - 8 = 1, relative to the grid,
                // since the box is added to the grid's controls.
                m_CkBox.Location = p;

                // event handler for the checkcheangedevent
                m_CkBox.CheckedChanged += new EventHandler(m_CkBox_CheckedChanged);
                // Between Checked and Indeterminate no CheckedChanged comes to take the lowered
                // flag, so every state change raises it again, as in the mail list.
                m_CkBox.CheckStateChanged += delegate { ProcessChkedChange = true; };
                // A click ticks an unticked box and clears any other. The box's own cycle can take
                // a partly ticked box to Checked, which raises no CheckedChanged and so would leave
                // the rows as they are under a ticked box.
                m_CkBox.AutoCheck = false;
                // With AutoCheck off, this handler alone changes the state on a click. Unchecked
                // becomes Checked; Checked or Indeterminate becomes Unchecked. The box starts
                // disabled, and AssignDataTable enables it once a table arrives.
                m_CkBox.Click += delegate { m_CkBox.CheckState = m_CkBox.CheckState == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked; };

                // event handler for the mouse click
                m_CkBox.MouseClick += new MouseEventHandler(m_CkBox_MouseClick);

                // Add the check box to the grid
                sysDataGridViewContacts.Controls.Add(m_CkBox);

                // Disable the check box
                m_CkBox.Enabled = false;


            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "ContactsViewUserControl_Load", ex);
            }

        }

        /// <summary>
        /// Inbuilt Event, checks whether the whole state is chenged to logical FALSE 
        ///(state is changed from Indeterminate to Unchecked)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CkBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A box still partly ticked is moved to Unchecked before reporting, so listeners
                // get true only for Checked and false otherwise.
                if (m_CkBox.CheckState == CheckState.Indeterminate)
                    m_CkBox.CheckState = CheckState.Unchecked;
                
                if (evt_TopCkBoxChecked != null)
                    evt_TopCkBoxChecked(m_CkBox.Checked);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "m_CkBox_MouseClick", ex);
            }
        }

        /// <summary>
        /// Checked state change of the header checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A lowered flag means the header was set from row values. The flag is raised
                // again and the rows are left as they are, so one lowering skips exactly one
                // rewrite.
                if (ProcessChkedChange == false)
                {
                    ProcessChkedChange = true;
                    return;
                }
                // Checked ticks every cached row. Unchecked and Indeterminate both clear every
                // row, which is why code that moves the box from Unchecked to Indeterminate lowers
                // the flag first: that move raises CheckedChanged, because Checked becomes true.
                if (m_CkBox.CheckState == CheckState.Checked)
                {
                    if (sysDataGridViewContacts.m_dtCacheSource != null)
                    {
                        for (int iRow = 0; iRow <
                            (sysDataGridViewContacts.m_dtCacheSource.Rows.Count); iRow++)
                            sysDataGridViewContacts.m_dtCacheSource.Rows[iRow]["Select All"] = true;
                    }
                }
                else
                {
                    // With no cache table nothing is written, but the grid is still refreshed.
                    if (sysDataGridViewContacts.m_dtCacheSource != null)
                    {
                        for (int iRow = 0; iRow <
                            (sysDataGridViewContacts.m_dtCacheSource.Rows.Count); iRow++)
                            sysDataGridViewContacts.m_dtCacheSource.Rows[iRow]["Select All"] = false;
                    }
                }
                sysDataGridViewContacts.Refresh();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "m_CkBox_CheckedChanged", ex);
            }
        }


        private void sysDataGridViewContacts_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Store the check value in top checkBox....
        /// storing is neccsary to avoid records updation error when new datatable is assigned
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysDataGridViewContacts_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // When several rows arrive together, the header follows the stored CKBoxValue but
                // is checked against the cache table. Stored true with some rows unticked gives
                // Indeterminate, with the flag lowered so those rows keep their ticks.
                if (e.RowCount > 1)
                {
                    try
                    {
                        if (CKBoxValue)
                        {
                            // check whether total number of mails added before = total number of rows          
                            if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = true").Length))
                            {
                                // From Indeterminate this raises no CheckedChanged, since Checked
                                // stays true. The handler is therefore also called by hand to tick
                                // every row.
                                m_CkBox.CheckState = CheckState.Checked;
                                m_CkBox_CheckedChanged(sender, e);
                            }
                            else
                            {
                                ProcessChkedChange = false;
                                m_CkBox.CheckState = CheckState.Indeterminate;                                
                            }
                        }
                        else
                        {
                            // With a stored false, the header is cleared. Only when every row
                            // already reads false is CheckedChanged called by hand, which writes
                            // false to every row and refreshes the grid.
                            m_CkBox.CheckState = CheckState.Unchecked;
                            if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = false").Length))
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
                        // A partly ticked box is set from code here, so its CheckedChanged must not
                        // rewrite the ticks of every row; CheckStateChanged raises the flag again.
                        if (m_CkBox.CheckState == CheckState.Indeterminate)
                            ProcessChkedChange = false;
                        m_CkBox.Checked = CKBoxValue;
                        if (CKBoxValue)
                            m_CkBox.CheckState = CheckState.Checked;
                        else
                            m_CkBox.CheckState = CheckState.Unchecked;
                        // A single added row takes the stored value as its tick, so rows that
                        // arrive one at a time follow the header.
                        sysDataGridViewContacts.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = CKBoxValue;
                    }
                    catch
                    {

                    }
                }

                // When row 0 is added, it is opened as if column 1 had been clicked. That reports
                // its contact and sets RowIndex to 0.
                if (e.RowIndex == 0)
                {
                    sysDataGridViewContacts_CellClick(sender, new DataGridViewCellEventArgs(1, e.RowIndex));
                }

                // Rows whose m_IsDeleted value in the cache table is true are drawn in red. The
                // cast requires that column to hold a bool for every added row.
                for (int iRow = e.RowIndex; iRow < e.RowIndex + e.RowCount; iRow++)
                if ((bool)sysDataGridViewContacts.m_dtCacheSource.Rows[iRow]["m_IsDeleted"] == true)
                {
                    foreach (DataGridViewCell cell in sysDataGridViewContacts.Rows[iRow].Cells)
                    {
                        cell.Style.ForeColor = Color.Red;
                    }
                }

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "sysDataGridViewContacts_RowsAdded", ex);
            }

        }

        /// <summary>
        /// Paint the Bitmap into the grid header cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysDataGridViewContacts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (sysDataGridViewContacts != null)
                {
                    // Only header cells are handled here. A Bitmap column's header is drawn from
                    // its "Image" extended property over the whole cell, and Handled stops the
                    // grid's own header painting.
                    if (e.RowIndex == -1)
                    {
                        if (m_DataTable.Columns[e.ColumnIndex].DataType == typeof(Bitmap))
                        {
                            e.Graphics.DrawImage((Image)m_DataTable.Columns[e.ColumnIndex].ExtendedProperties["Image"], e.CellBounds);
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "sysDataGridViewContacts_CellPainting", ex);
            }
        }

        /// <summary>
        /// Events Triggered when right clicked.
        /// Sets the prpoer focus for further operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysDataGridViewContacts_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Each click starts with Export disabled. It is enabled again only when the click
                // hits a row, so a click on empty space or on the header leaves it off and
                // RowIndex negative.
                sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;
                RowIndex = sysDataGridViewContacts.HitTest(e.X, e.Y).RowIndex;

                if (RowIndex < 0)
                {
                    return;
                }
                else
                {
                    ColumnIndex = sysDataGridViewContacts.HitTest(e.X, e.Y).ColumnIndex;
                    if (!(RowIndex < 0))
                        sysBtnExport.Enabled = true;
                }
                if (e.Button == MouseButtons.Right)
                {
                    // The first selected row is deselected and the hit row selected, so the
                    // right-clicked row shows as selected when evt_RightClick is raised.
                    sysDataGridViewContacts.SelectedRows[0].Selected = false;
                    sysDataGridViewContacts.Rows[RowIndex].Selected = true;
                    if (evt_RightClick != null)
                    {
                        // The Tag cell is found by column name, so its position in the grid does
                        // not matter.
                        evt_RightClick(sysDataGridViewContacts["Tag", RowIndex].Value, RowIndex, ColumnIndex);
                    }
                }
                else
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // Left clicks on the tick column run the same header checks as CellClick.
                        // Because each branch acts only when the header differs, the second of the
                        // two handlers changes nothing.
                        if (ColumnIndex == sysDataGridViewContacts.Columns["Select All"].Index)
                        {
                            if (Convert.ToBoolean(sysDataGridViewContacts[ColumnIndex, RowIndex].Value))
                            {
                                if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = true").Length))
                                {
                                    if (m_CkBox.CheckState == CheckState.Unchecked || (m_CkBox.CheckState == CheckState.Indeterminate))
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
                                        {
                                            evt_TopCkBoxChecked(true);
                                        }
                                        ProcessChkedChange = false;

                                        m_CkBox.CheckState = CheckState.Indeterminate;
                                    }
                                }
                            }
                            else if (!Convert.ToBoolean(sysDataGridViewContacts[ColumnIndex, RowIndex].Value))
                            {
                                if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = false").Length))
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
                MainUserControl.LogError("ContactsViewUserControl", "sysDataGridViewContacts_MouseClick", ex);
            }

        }

        private void sysDataGridViewContacts_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift with Up or Down ticks every selected row that is still unticked, like a
                // multi-row CellClick. It then returns without touching Export or RowIndex.
                if (e.Modifiers == Keys.Shift)
                {
                    if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
                    {
                        DataGridViewSelectedRowCollection selectedRowCol;
                        selectedRowCol = sysDataGridViewContacts.SelectedRows;

                        if (!(sysDataGridViewContacts.SelectedRows.Count < 1))
                        {
                            for (int iCntr = 0; iCntr < sysDataGridViewContacts.SelectedRows.Count; iCntr++)
                            {
                                if (sysDataGridViewContacts.CurrentCell != null)
                                {

                                    // check for mailpreviewgrid's cell value(checkbox value)
                                    if (bool.Parse(sysDataGridViewContacts[0, sysDataGridViewContacts.SelectedRows[iCntr].Index].Value.ToString()))
                                    {
                                    }

                                    else
                                    {
                                        sysDataGridViewContacts.m_dtCacheSource.Rows[sysDataGridViewContacts.SelectedRows[iCntr].Index]["Select All"] = true;

                                        if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = true").Length))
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
                                    //Refresh the mailpreview grid to paint correctly the check boxes and their backgrounds
                                    sysDataGridViewContacts.Refresh();
                                }
                            }
                            return;
                        }
                    }
                }
                // Any other key disables Export and then enables it again whenever RowIndex is 0
                // or more.
                sysBtnExport.Enabled = false;
                m_bIsExportSelected = false;
                // Uses the row opened, which the arrow key has moved to.
                if (!(RowIndex < 0))
                    sysBtnExport.Enabled = true;
                // Only Up re-evaluates the header, from the last clicked column. Down does not.
                if (e.KeyCode == Keys.Up)
                {
                    if (ColumnIndex == sysDataGridViewContacts.Columns["Select All"].Index)
                    {
                        // The re-check reads the tick at the last clicked column in row RowIndex.
                        // Its branches match those in CellClick.
                        if (Convert.ToBoolean(sysDataGridViewContacts[ColumnIndex, RowIndex].Value))
                        {
                            if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = true").Length))
                            {
                                if (m_CkBox.CheckState == CheckState.Unchecked || (m_CkBox.CheckState == CheckState.Indeterminate))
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
                                    {
                                        evt_TopCkBoxChecked(true);
                                    }
                                    ProcessChkedChange = false;

                                    m_CkBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                        else if (!Convert.ToBoolean(sysDataGridViewContacts[ColumnIndex, RowIndex].Value))
                        {
                            if (sysDataGridViewContacts.RowCount == (sysDataGridViewContacts.m_dtCacheSource.Select("[Select All] = false").Length))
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
                MainUserControl.LogError("ContactsViewUserControl", "sysDataGridViewMails_KeyDown", ex);
            }
        }

        public void HeaderCheckBox_CheckedChanged(Boolean CheckBoxVal)
        {
        }

        private void sysDataGridViewContacts_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A header click, for example a sort, reports whatever contact is in row 0 after
                // the sort, and keeps it as the shown contact, so a later click on the contact
                // shown before the sort reports it again; row 0 becomes the selected one, which
                // Export Selected and the arrow keys go on from. An empty grid throws here and the
                // click is only logged.
                Object l_ContactObj = f_ContactObj = sysDataGridViewContacts.Rows[0].Cells["Tag"].Value;
                RowIndex = 0;
                // Moves the current cell, which the up, down and check shortcuts start from, to
                // row 0 in the clicked column.
                sysDataGridViewContacts.CurrentCell = sysDataGridViewContacts.Rows[0].Cells[e.ColumnIndex];

                // eGetContactObject is checked for null here, so with no listener a header click
                // does nothing more.
                if (l_ContactObj != null && eGetContactObject!= null)
                    eGetContactObject(l_ContactObj);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "sysDataGridViewContacts_ColumnHeaderMouseClick", ex);
            }
        }
        #endregion

        /// <summary>
        /// Dispose the Memebrs which are declared w.r.t the UI
        /// </summary>
        protected void DisposeMembers()
        {
            try
            {
                // Disposes the column description table passed to the constructor, and then the
                // grid. base.Dispose later disposes the child controls as well.
                if (m_DataTable != null)
                    m_DataTable.Dispose();
                if (sysDataGridViewContacts != null)
                    sysDataGridViewContacts.Dispose();
                
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", "  DisposeMembers", ex);
            }
        }

        #region Export selected RM Exports
        private void sysBtnExport_Click(object sender, EventArgs e)
        {
            string method = "sysBtnExport_Click";
            // The ColumnIndex passed is the one from the last grid mouse click. Cell clicks and
            // keys do not change it.
            try
            {
                // Exports the row last opened or right-clicked. RowIndex starts at 0 in the
                // default constructor.
                if (eve_del_Export_From_Grid != null)
                    eve_del_Export_From_Grid(sysDataGridViewContacts["Tag", RowIndex].Value ,RowIndex, ColumnIndex);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", method, ex);
            }
        }
        #endregion

        #region Multiligual Resources

        public void OnLanguageChanged(String Langauge)
        {
            string method = "OnLanguageChanged";
            try
            {
                // The language is set first, then each header is fetched by its resource key.
                ResourceMapper.SelectedLanguage = Langauge;
                // Headers are set by fixed position, so they fit only when the column table
                // supplies contact fields in this order. Columns 0 to 2 and 10 keep their text. A
                // grid with fewer than 12 columns ends in a logged exception after the earlier
                // headers are set.
                sysDataGridViewContacts.Columns[3].HeaderText = ResourceFetcher.GetString("CS_ContactGridColDispNames_FULLNAME");
                sysDataGridViewContacts.Columns[4].HeaderText = ResourceFetcher.GetString("CS_ContactGridColDispNames_COMPANY");
                sysDataGridViewContacts.Columns[5].HeaderText = ResourceFetcher.GetString("CS_ContactGridColDispNames_FILEAS");
                sysDataGridViewContacts.Columns[6].HeaderText = ResourceFetcher.GetString("CS_ContactGridColDispNames_BUSINESSPHONE");
                sysDataGridViewContacts.Columns[7].HeaderText = ResourceFetcher.GetString("CS_ContactGridColDispNames_BUSINESSFAX");
                sysDataGridViewContacts.Columns[8].HeaderText = ResourceFetcher.GetString("CS_ContactGridColDispNames_HOMEPHONE");
                sysDataGridViewContacts.Columns[9].HeaderText = ResourceFetcher.GetString("SEARCHUSERCONTROL_CRITERIA_CATEGORIES");
                sysDataGridViewContacts.Columns[11].HeaderText = ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_CATEGORIES");
                sysBtnExport.Text = ResourceFetcher.GetString("EXPORTSELECTEDBTNTEXT");

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("ContactsViewUserControl", method, ex);
            }
        }
        #endregion

        /// <summary>
        /// Dispose this Instance and all its members
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true. DisposeMembers runs in both
            // cases, its errors are logged, and base.Dispose runs last.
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
                MainUserControl.LogError("ContactsViewUserControl", "  Dispose", ex);
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsViewUserControl));
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.sysDataGridViewContacts = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.panel_Section = new System.Windows.Forms.Panel();
            this.label_SectionName = new System.Windows.Forms.Label();
            this.pictureBox_SectionIcon = new System.Windows.Forms.PictureBox();
            this.sysTableLayoutPanel1 = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysBtnExport = new GalneVan.Tools.SysButton.SysButton();
            this.tableLayoutPanel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewContacts)).BeginInit();
            this.panel_Section.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).BeginInit();
            this.sysTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.sysDataGridViewContacts, 0, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Section, 0, 0);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 2;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(448, 377);
            this.tableLayoutPanel_Main.TabIndex = 0;
            // 
            // sysDataGridViewContacts
            // 
            this.sysDataGridViewContacts.AllowSort = true;
            this.sysDataGridViewContacts.AllowToolTipText = true;
            this.sysDataGridViewContacts.AllowUserToAddRows = false;
            this.sysDataGridViewContacts.AllowUserToDeleteRows = false;
            this.sysDataGridViewContacts.AllowUserToResizeRows = false;
            this.sysDataGridViewContacts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridViewContacts.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridViewContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sysDataGridViewContacts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridViewContacts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDataGridViewContacts.ColumnHeadersHeight = 18;
            this.sysDataGridViewContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.sysDataGridViewContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridViewContacts.EnableHeadersVisualStyles = false;
            this.sysDataGridViewContacts.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.sysDataGridViewContacts.Location = new System.Drawing.Point(0, 26);
            this.sysDataGridViewContacts.Margin = new System.Windows.Forms.Padding(0);
            this.sysDataGridViewContacts.Name = "sysDataGridViewContacts";
            this.sysDataGridViewContacts.PagingSize = 0;
            this.sysDataGridViewContacts.ReadOnly = true;
            this.sysDataGridViewContacts.RowHeadersVisible = false;
            this.sysDataGridViewContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridViewContacts.Size = new System.Drawing.Size(448, 351);
            this.sysDataGridViewContacts.TabIndex = 2;
            this.sysDataGridViewContacts.VirtualMode = true;
            this.sysDataGridViewContacts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewContacts_CellClick);
            this.sysDataGridViewContacts.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.sysDataGridViewContacts_CellPainting);
            this.sysDataGridViewContacts.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.sysDataGridViewContacts_ColumnHeaderMouseClick);
            this.sysDataGridViewContacts.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewContacts_RowEnter);
            this.sysDataGridViewContacts.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.sysDataGridViewContacts_RowsAdded);
            this.sysDataGridViewContacts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sysDataGridViewContacts_MouseClick);
            this.sysDataGridViewContacts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sysDataGridViewContacts_KeyDown);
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
            // label_SectionName
            // 
            this.label_SectionName.AutoSize = true;
            this.label_SectionName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SectionName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(80)))), ((int)(((byte)(138)))));
            this.label_SectionName.Location = new System.Drawing.Point(20, 0);
            this.label_SectionName.Margin = new System.Windows.Forms.Padding(0);
            this.label_SectionName.Name = "label_SectionName";
            this.label_SectionName.Size = new System.Drawing.Size(76, 21);
            this.label_SectionName.TabIndex = 2;
            this.label_SectionName.Text = "Contacts";
            this.label_SectionName.UseMnemonic = false;
            // 
            // pictureBox_SectionIcon
            // 
            this.pictureBox_SectionIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_SectionIcon.Image")));
            this.pictureBox_SectionIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_SectionIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_SectionIcon.Name = "pictureBox_SectionIcon";
            this.pictureBox_SectionIcon.Size = new System.Drawing.Size(20, 22);
            this.pictureBox_SectionIcon.TabIndex = 1;
            this.pictureBox_SectionIcon.TabStop = false;
            // 
            // sysTableLayoutPanel1
            // 
            this.sysTableLayoutPanel1.ColumnCount = 3;
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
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
            // sysBtnExport
            // 
            this.sysBtnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysBtnExport.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.sysBtnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.sysBtnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Peru;
            this.sysBtnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnExport.Image = global::GalneVan.Widgets.SysMessagingPreviewList.Properties.Resources.file_convert;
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
            // ContactsViewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ContactsViewUserControl";
            this.Size = new System.Drawing.Size(448, 377);
            this.Load += new System.EventHandler(this.ContactsViewUserControl_Load);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewContacts)).EndInit();
            this.panel_Section.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).EndInit();
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

    #endregion
}
