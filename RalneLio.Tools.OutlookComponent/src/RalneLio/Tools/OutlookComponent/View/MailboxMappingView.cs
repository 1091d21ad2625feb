/*
 * A user control holding one grid that shows a mailbox hashtable through MailboxMappingPresenter.
 * The constructor stores the table, builds the presenter with this view and has it fill the grid.
 * editRows later swaps in a new table and has the presenter rebuild the rows and the fonts. Edits
 * reset the row font when they begin and go to the presenter when they end, and
 * checkAllFieldsFilled asks the presenter whether the grid is complete.
 */
namespace RalneLio.Tools.OutlookComponent.View
{
    using Logger;
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using RalneLio.Tools.OutlookComponent.Presenter;

    /// <summary>
    /// Grid that maps source mailboxes to target names; the presenter reads the mailbox map held in
    /// m_mailboxName_ReaderID_MapHash.
    /// </summary>
    public class MailboxMappingView : UserControl
    {
        private System.ComponentModel.IContainer components;
        internal DataGridView dgv_MailboxMap;
        /// <summary>
        /// Null until the constructor runs; it is internal so the presenter can read it, and
        /// editRows may replace it with a different table.
        /// </summary>
        internal Hashtable m_mailboxName_ReaderID_MapHash = null;
        private const string CLASS_NAME = "MailboxMappingView";
        private MailboxMappingPresenter m_mailboxMapPresenter;
        private ExceptionLogger m_LogObj;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Users cannot add, delete or resize rows, so the rows come only from the presenter; the
        /// two edit handlers wired here are the only grid events this control handles.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_MailboxMap = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MailboxMap)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_MailboxMap
            // 
            this.dgv_MailboxMap.AllowUserToAddRows = false;
            this.dgv_MailboxMap.AllowUserToDeleteRows = false;
            this.dgv_MailboxMap.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgv_MailboxMap.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_MailboxMap.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_MailboxMap.BackgroundColor = System.Drawing.Color.White;
            this.dgv_MailboxMap.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgv_MailboxMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MailboxMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_MailboxMap.GridColor = System.Drawing.Color.White;
            this.dgv_MailboxMap.Location = new System.Drawing.Point(0, 0);
            this.dgv_MailboxMap.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_MailboxMap.Name = "dgv_MailboxMap";
            this.dgv_MailboxMap.RowHeadersVisible = false;
            this.dgv_MailboxMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_MailboxMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_MailboxMap.Size = new System.Drawing.Size(423, 258);
            this.dgv_MailboxMap.TabIndex = 0;
            this.dgv_MailboxMap.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_MailboxMap_CellBeginEdit);
            this.dgv_MailboxMap.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_MailboxMap_CellEndEdit);
            // 
            // MailboxMappingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.Controls.Add(this.dgv_MailboxMap);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = CLASS_NAME;
            this.Size = new System.Drawing.Size(423, 258);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MailboxMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public MailboxMappingView(Hashtable p_Hash)
        {
            m_LogObj = new ExceptionLogger(CLASS_NAME);
            InitializeComponent();
            // The map must be assigned before the presenter is created and fills the grid from it.
            m_mailboxName_ReaderID_MapHash = p_Hash;
            m_mailboxMapPresenter = new MailboxMappingPresenter(this);
            // The constructor has no try block, so an exception from the presenter reaches the
            // code that creates the view.
            m_mailboxMapPresenter.addValuesToDataGrid();
            
        }


        private void dgv_MailboxMap_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            m_mailboxMapPresenter.CellEndEdit(sender, e);
            
        }

        /// <summary>
        /// Returns false when the presenter's check throws, so a failed check counts as incomplete.
        /// </summary>
        internal bool checkAllFieldsFilled()
        {
            try
            {
                return m_mailboxMapPresenter.checkAllFieldsFilled();
            }
            catch (Exception ex)
            {
                // Errors here are logged under the ExportToExchnage method name.
                m_LogObj.LogError(CLASS_NAME, "ExportToExchnage", ex);
            }
            return false;
        }

        private void dgv_MailboxMap_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                // A sender that is not a DataGridView gives null from the as cast and the restyle
                // is skipped; e.Cancel is never set, so the edit always goes ahead.
                if (dgv != null)
                {
                    DataGridViewCellStyle colSpecificStyle = new DataGridViewCellStyle();
                    colSpecificStyle.Font = new Font(dgv.Font, FontStyle.Regular);
                    // A row being edited goes back to regular font, clearing any highlight set
                    // earlier by setFontForDataGrid.
                    dgv.Rows[dgv.CurrentCell.RowIndex].DefaultCellStyle = colSpecificStyle;
                }

            }
            catch (Exception ex)
            {
                // A grid with no current cell throws on the row lookup and lands here, where it is
                // only logged.
                m_LogObj.LogError(CLASS_NAME, "dgv_MailboxMap_CellBeginEdit", ex);
            }

        }

        /// <summary>
        /// Replaces the map first, then refreshes the rows from it and reapplies the grid font, in
        /// that order.
        /// </summary>
        internal void editRows(Hashtable p_hash)
        {
            try
            {
                m_mailboxName_ReaderID_MapHash = p_hash;
                // The presenter takes no table argument and works from the field set just above,
                // so this call has to follow that assignment.
                m_mailboxMapPresenter.editRows();
                m_mailboxMapPresenter.setFontForDataGrid(dgv_MailboxMap);
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "editRows", ex);
            }
        }

    }
}
