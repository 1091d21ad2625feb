/*
 * Shows, in a read-only virtual-mode grid, the reviewer names and vote images for one mail. The
 * constructor builds the grid and asks the presenter to add two columns keyed "ReviewerName" and
 * "Votes". OnLanguageChanged and the RowsAdded handler later look the columns up by those keys.
 * LoadViewDetails casts its argument to Mail and passes the mail's unique ID to the handler
 * subscribed to GetMailImportanceDTEvent. It then binds the returned DataTable through
 * SetVirtualDataSource. Most methods log and swallow exceptions, and the override methods move
 * themselves onto the UI thread with Invoke before touching the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Logger;
using TORTEZA.SysMessagingItems;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    /// <summary>
    /// User Control Class for Importance Tab
    /// </summary>
    public class MailImportanceView : ViewUserControl
    {
        #region Private Members

        /// <summary>
        /// Logger for the constructor, createPresenter, LoadViewDetails and
        /// AddColumnsToDataGridView; the remaining methods report through MainUserControl.LogError
        /// instead.
        /// </summary>
        Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("MailImportance");
        /// <summary>
        /// Used only to add the grid columns; it is a separate instance from the one
        /// createPresenter assigns to ObjViewPresenter.
        /// </summary>
        GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter.MailImportancePresenter m_objMailImportancePresenter = null;
        #endregion Private Members

        #region Event Signatures

        /// <summary>
        /// Supplies the importance table: LoadViewDetails passes a mail ID and binds whatever
        /// DataTable comes back. With no subscriber, LoadViewDetails leaves the grid unchanged and
        /// returns false.
        /// </summary>
        internal event GetMailImportanceDTDelegate GetMailImportanceDTEvent;

        #endregion Event Signatures

        #region Construction and Finalization

        /// <summary>
        /// Constructor
        /// </summary>
        public MailImportanceView()
        {
            try
            {
                // The grid field is created here, so this call must come before the columns are
                // added below.
                InitializeComponent();
                m_objMailImportancePresenter = new Presenter.MailImportancePresenter();
                AddColumnsToDataGridView(ref sysDataGridView_MailImportance);
            }
            catch (Exception ex)
            {
                // A failure leaves the control constructed but possibly without its grid or
                // columns; the exception is only logged.
                m_objLogFile.LogError("MailImportance", "MailImportance", ex);
            }
        }

        #endregion Construction and Finalization
        #region Private Class

        /// <summary>
        /// Class to Contain the Column Names
        /// </summary>
        class ColumnNames
        {
        }

        #endregion Private Class

        #region Override Methods

        /// <summary>
        /// Overrides the base method
        /// </summary>
        protected override void createPresenter()
        {
            try
            {
                ObjViewPresenter = new Presenter.MailImportancePresenter();
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("MailImportance", "createPresenter", ex);
            }
        }

        /// <summary>
        /// Load Importance Details to the control
        /// </summary>
        /// <param name="p_viewDetails"></param>
        /// <returns></returns>
        internal override bool LoadViewDetails(object p_viewDetails)
        {
            // Stays false on null input, on a missing subscriber and on any exception; only a
            // completed bind sets it to true.
            bool l_blnisload = false;

            try
            {
                if (p_viewDetails != null)
                {
                    if (GetMailImportanceDTEvent != null)
                    {
                        // The argument must be a Mail; any other type throws InvalidCastException
                        // here, which the catch logs before returning false. The subscriber
                        // receives m_objMail_ID.GetUniqueID() as its key.
                        DataTable l_objmaildt = GetMailImportanceDTEvent(((Mail)p_viewDetails).m_objMail_ID.GetUniqueID());
                        // Rows come from the table through the grid's own SetVirtualDataSource;
                        // the designer turns VirtualMode on for this grid.
                        sysDataGridView_MailImportance.SetVirtualDataSource(l_objmaildt);

                        l_blnisload = true;
                    }
                }
                else
                {
                    // Null input is logged as a text message rather than an exception, and the
                    // grid keeps the rows it already had.
                    m_objLogFile.LogError("MailImportance", "LoadViewDetails", "p_viewDetails is null.");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("MailImportance", "LoadViewDetails", ex);
            }

            return l_blnisload;
        }

        /// <summary>
        /// Add the Columns to the Grid
        /// </summary>
        /// <param name="p_SysDataGridView">DataGridView</param>
        private void AddColumnsToDataGridView(ref GalneVan.Tools.SysDataGridView.SysDataGridView p_SysDataGridView)
        {
            try
            {
                // The first argument is the column key. OnLanguageChanged and the RowsAdded
                // handler look columns up by these exact strings, so a key renamed here must be
                // renamed there too.
                m_objMailImportancePresenter.AddColumnsToDataGridView("ReviewerName", ResourceFetcher.MailImportanceGridColDispNames.REVIEWER_NAME, true, Presenter.MailImportancePresenter.ColumnType.TextBox, ref this.sysDataGridView_MailImportance);
                // Votes is requested as an image column; the RowsAdded handler depends on that
                // type to clear the column's null placeholder.
                m_objMailImportancePresenter.AddColumnsToDataGridView("Votes", ResourceFetcher.MailImportanceGridColDispNames.VOTES, true, Presenter.MailImportancePresenter.ColumnType.Image, ref this.sysDataGridView_MailImportance);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("MailImportance", "AddColumnsToDataGridView", ex);
            }
        }

        /// <summary>
        /// Changes the Culture
        /// </summary>
        internal override void OnLanguageChanged()
        {
            try
            {
                // Invoke re-enters this method on the UI thread, and the early return stops the
                // original call from touching the grid from the wrong thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new NoParamDelegate(OnLanguageChanged));
                    return;
                }
                // Columns[...] returns null for an unknown key. If the columns were never added,
                // the resulting NullReferenceException is logged and no header changes.
                this.sysDataGridView_MailImportance.Columns["ReviewerName"].HeaderText = ResourceFetcher.MailImportanceGridColDispNames.REVIEWER_NAME;
                this.sysDataGridView_MailImportance.Columns["Votes"].HeaderText = ResourceFetcher.MailImportanceGridColDispNames.VOTES;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailImportance", "OnLanguageChanged", ex);
            }
        }

        /// <summary>
        /// Resets the Control
        /// </summary>
        internal override void ResetControl()
        {
            try
            {
                // Uses the same UI-thread marshalling as OnLanguageChanged.
                if (this.InvokeRequired)
                {
                    this.Invoke(new NoParamDelegate(ResetControl));
                    return;
                }
                this.sysDataGridView_MailImportance.Rows.Clear();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailImportance", "ResetControl", ex);
            }
        }

        #endregion Override Methods

        #region Private Methods
        /// <summary>
        /// raised when processing any operations on rows in grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysDataGridView_MailImportance_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Re-raises itself on the UI thread, passing sender and the event args through the
            // object array.
            if (this.InvokeRequired)
            {
                this.Invoke(new DataGridViewRowAddedDelegate(sysDataGridView_MailImportance_RowsAdded), new Object[] { sender, e });
                return;
            }
            // The as-check skips the assignment when Votes is missing or is not an image column.
            // Setting NullValue to null makes empty image cells draw nothing instead of the image
            // column's default missing-image icon. The step repeats harmlessly on every RowsAdded.
            if (this.sysDataGridView_MailImportance.Columns["Votes"] as DataGridViewImageColumn != null)
                ((DataGridViewImageColumn)this.sysDataGridView_MailImportance.Columns["Votes"]).DefaultCellStyle.NullValue = null;
        }
        #endregion Private Methods

        #region Cleaup Code

        /// <summary>
        /// Cleaup code
        /// </summary>
        protected void DisposeMembers()
        {
            try
            {
                if (sysDataGridView_MailImportance != null)
                    sysDataGridView_MailImportance.Dispose();

            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailImportance", "  DisposeMembers", ex);
            }
        }

        /// <summary>
        /// Cleaup code
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {

            // components is only ever set to null in this class, so this branch runs only if
            // something assigns it later.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                // DisposeMembers runs for both values of disposing, and always before
                // base.Dispose.
                DisposeMembers();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("MailImportance", "  Dispose", ex);
            }

            // Runs last, so the base control is torn down after this control's own members.
            base.Dispose(disposing);
        }

        #endregion Cleaup Code

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridView_MailImportance;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sysDataGridView_MailImportance = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridView_MailImportance)).BeginInit();
            this.SuspendLayout();
            // 
            // sysDataGridView_MailImportance
            // 
            this.sysDataGridView_MailImportance.AllowUserToAddRows = false;
            this.sysDataGridView_MailImportance.AllowUserToDeleteRows = false;
            this.sysDataGridView_MailImportance.AllowUserToResizeRows = false;
            this.sysDataGridView_MailImportance.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridView_MailImportance.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridView_MailImportance.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridView_MailImportance.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDataGridView_MailImportance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridView_MailImportance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridView_MailImportance.EnableHeadersVisualStyles = false;
            this.sysDataGridView_MailImportance.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.sysDataGridView_MailImportance.Location = new System.Drawing.Point(0, 0);
            this.sysDataGridView_MailImportance.Name = "sysDataGridView_MailImportance";
            this.sysDataGridView_MailImportance.PagingSize = 0;
            this.sysDataGridView_MailImportance.ReadOnly = true;
            this.sysDataGridView_MailImportance.RowHeadersVisible = false;
            this.sysDataGridView_MailImportance.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridView_MailImportance.Size = new System.Drawing.Size(150, 150);
            this.sysDataGridView_MailImportance.TabIndex = 0;
            this.sysDataGridView_MailImportance.VirtualMode = true;
            this.sysDataGridView_MailImportance.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.sysDataGridView_MailImportance_RowsAdded);
            // 
            // MailImportanceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sysDataGridView_MailImportance);
            this.Name = "MailImportanceView";
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridView_MailImportance)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #region Delegate

        /// <summary>
        /// Matches the RowsAdded handler's signature so the handler can be passed to
        /// Control.Invoke.
        /// </summary>
        private delegate void DataGridViewRowAddedDelegate(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e);
        /// <summary>
        /// Handler signature for GetMailImportanceDTEvent: it takes the mail's unique ID and
        /// returns the table that is bound to the grid.
        /// </summary>
        internal delegate System.Data.DataTable GetMailImportanceDTDelegate(object p_MailID);
        private delegate void NoParamDelegate();
        #endregion Delegate
    }
}
