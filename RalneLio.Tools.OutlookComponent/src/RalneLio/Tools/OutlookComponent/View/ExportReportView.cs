/*
 * Report dialog shown after an export and laid out in code, with a header, a tab control and a
 * right-aligned row of Cancel, Save and Back buttons. The constructor keeps the
 * source-to-destination map and the renamed-files table and hands the form to
 * ExportReportPresenter. On Load the presenter fills the first grid, and the second page joins the
 * tabs only when the renamed table has rows. Link cells in either grid open the path they hold.
 * Each button closes the form with a DialogResult the caller reads: OK only when the presenter's
 * save succeeds, Cancel for Cancel, and Retry for Back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysForm;
using Logger;

namespace RalneLio.Tools.OutlookComponent.View
{
    /// <summary>
    /// The report shown after an export: where each source went and, on a second page, the files
    /// whose names were changed on the way. ExportReportPresenter fills it and saves it as CSV.
    /// </summary>
    public partial class ExportReportView : SysForm
    {
        private const string CLASS_NAME = "ExportReportView";
        private ExportReportPresenter m_ExpRepPresenterObj;
        /// <summary>
        /// Never null after construction, because the constructor swaps a null map for an empty
        /// one.
        /// </summary>
        private Dictionary<string, string> m_reportData;
        /// <summary>
        /// May stay null; Load checks for null and for zero rows before showing the second page.
        /// </summary>
        private DataTable m_ChangedFileNamesReport;

        private SysLabel sysLabel_Header;
        private SysLabel sysLabelNote;
        private TabControl tabControlReport;
        private TabPage tabPageFilesDestinationReport;
        private TabPage tabPageChangedFileNamesReport;
        private SysDataGridView sysDataGridViewExportReport;
        private SysDataGridView sysDataGridViewChangedFilesReport;
        private FlowLayoutPanel panelButtons;
        private SysButton sysButton_SaveExport;
        private SysButton sysButton_Cancel;
        private SysButton sysButtonBack;

        #region Properties
        internal string sysLabel_HeaderText
        {
            set { sysLabel_Header.Text = value; }
        }
        internal string sysButton_SaveExportText
        {
            set { sysButton_SaveExport.Text = value; }
        }
        internal string sysButton_CancelText
        {
            set { sysButton_Cancel.Text = value; }
        }
        internal string sysButton_Back
        {
            set { sysButtonBack.Text = value; }
        }
        internal bool BackButtonVisible
        {
            set { sysButtonBack.Visible = value; }
        }
        internal string tabPageChangedFileNamesReport_Text
        {
            set { tabPageChangedFileNamesReport.Text = value; }
        }
        internal string tabPageFilesDestinationReport_Text
        {
            set { tabPageFilesDestinationReport.Text = value; }
        }
        internal string sysLabelNote_Text
        {
            set { sysLabelNote.Text = value; }
        }
        /// <summary>
        /// Grid of sources and where they were exported to.
        /// </summary>
        internal DataGridView ExportedPathReport
        {
            get { return sysDataGridViewExportReport; }
        }
        /// <summary>
        /// Grid of the original and the changed file names.
        /// </summary>
        internal SysDataGridView LongPathReport
        {
            get { return sysDataGridViewChangedFilesReport; }
        }
        /// <summary>
        /// Rows of original name (column 0) and changed name (column 1); null or empty when no
        /// name was changed.
        /// </summary>
        internal DataTable ChangedFileNamesReport
        {
            get { return m_ChangedFileNamesReport; }
            set { m_ChangedFileNamesReport = value; }
        }
        #endregion

        /// <summary>
        /// p_reportData: source name to destination path; p_ChangedFileNames: files renamed on export.
        /// </summary>
        public ExportReportView(Dictionary<string, string> p_reportData, DataTable p_ChangedFileNames)
        {
            InitializeComponent();
            // m_objLogFile is a static of SysForm, so this replaces the logger that every SysForm
            // shares; the catch blocks below write to it.
            SysForm.m_objLogFile = new ExceptionLogger(CLASS_NAME);
            m_reportData = p_reportData ?? new Dictionary<string, string>();
            m_ChangedFileNamesReport = p_ChangedFileNames;
            // Created after InitializeComponent so that the setters above, which write into the
            // controls, have controls to write to.
            m_ExpRepPresenterObj = new ExportReportPresenter(this);
        }

        /// <summary>
        /// The changed-names page is built here but not added to the tab control; Load adds it. The
        /// tab control is added before the header and the button panel, so it fills only the space
        /// those docked controls leave. The RightToLeft flow puts Cancel at the right edge, then
        /// Save, then Back.
        /// </summary>
        private void InitializeComponent()
        {
            this.sysLabel_Header = new SysLabel();
            this.sysLabelNote = new SysLabel();
            this.tabControlReport = new TabControl();
            this.tabPageFilesDestinationReport = new TabPage();
            this.tabPageChangedFileNamesReport = new TabPage();
            this.sysDataGridViewExportReport = new SysDataGridView();
            this.sysDataGridViewChangedFilesReport = new SysDataGridView();
            this.panelButtons = new FlowLayoutPanel();
            this.sysButton_SaveExport = new SysButton();
            this.sysButton_Cancel = new SysButton();
            this.sysButtonBack = new SysButton();
            this.SuspendLayout();
            this.sysLabel_Header.Dock = DockStyle.Top;
            this.sysLabel_Header.Height = 30;
            this.sysLabelNote.Dock = DockStyle.Top;
            this.sysLabelNote.Height = 30;
            foreach (SysDataGridView l_Grid in new SysDataGridView[] { this.sysDataGridViewExportReport, this.sysDataGridViewChangedFilesReport })
            {
                l_Grid.Dock = DockStyle.Fill;
                l_Grid.AllowUserToAddRows = false;
                l_Grid.AllowUserToDeleteRows = false;
                l_Grid.ReadOnly = true;
                l_Grid.RowHeadersVisible = false;
                l_Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                l_Grid.CellContentClick += new DataGridViewCellEventHandler(this.sysDataGridView_CellContentClick);
            }
            this.tabPageFilesDestinationReport.Controls.Add(this.sysDataGridViewExportReport);
            this.tabPageChangedFileNamesReport.Controls.Add(this.sysDataGridViewChangedFilesReport);
            this.tabPageChangedFileNamesReport.Controls.Add(this.sysLabelNote);
            this.tabControlReport.TabPages.Add(this.tabPageFilesDestinationReport);
            this.tabControlReport.Dock = DockStyle.Fill;
            this.sysButton_SaveExport.Click += new EventHandler(this.sysButton_SaveExport_Click);
            this.sysButton_Cancel.Click += new EventHandler(this.sysButton_Cancel_Click);
            this.sysButtonBack.Click += new EventHandler(this.sysButtonBack_Click);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 36;
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Controls.Add(this.sysButton_Cancel);
            this.panelButtons.Controls.Add(this.sysButton_SaveExport);
            this.panelButtons.Controls.Add(this.sysButtonBack);
            this.Controls.Add(this.tabControlReport);
            this.Controls.Add(this.sysLabel_Header);
            this.Controls.Add(this.panelButtons);
            this.ClientSize = new System.Drawing.Size(560, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = CLASS_NAME;
            this.Load += new EventHandler(this.ExportReportView_Load);
            this.ResumeLayout(false);
        }

        private void ExportReportView_Load(object sender, EventArgs e)
        {
            try
            {
                // The window title repeats whatever the header label holds at load time.
                this.Text = sysLabel_Header.Text;
                m_ExpRepPresenterObj.ExportReport_Load(sysDataGridViewExportReport, m_reportData);
                // The second page shows only when names were changed.
                if (m_ChangedFileNamesReport != null && m_ChangedFileNamesReport.Rows.Count > 0)
                {
                    tabControlReport.TabPages.Add(tabPageChangedFileNamesReport);
                    m_ExpRepPresenterObj.SetExptRptFileNameChange(sysDataGridViewChangedFilesReport);
                    m_ExpRepPresenterObj.SetControlTextFromResource();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the form still opens with whatever was filled before
                // the error.
                SysForm.m_objLogFile.LogError(CLASS_NAME, "ExportReportView_Load", ex);
            }
        }

        /// <summary>
        /// A destination link opens the exported file or folder.
        /// </summary>
        private void sysDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView l_Grid = (DataGridView)sender;
                // A row or column index of -1 means a header was clicked, and cells that are not
                // links are ignored.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && l_Grid[e.ColumnIndex, e.RowIndex] is DataGridViewLinkCell)
                {
                    string l_strPath = Convert.ToString(l_Grid[e.ColumnIndex, e.RowIndex].Value);
                    // Only a path that exists on disk is started. Process.Start hands it to the
                    // shell, which opens a folder in Explorer or a file with its default program.
                    if (Directory.Exists(l_strPath) || File.Exists(l_strPath))
                    {
                        Process.Start(l_strPath);
                    }
                }
            }
            catch (Exception ex)
            {
                SysForm.m_objLogFile.LogError(CLASS_NAME, "sysDataGridView_CellContentClick", ex);
            }
        }

        private void sysButton_SaveExport_Click(object sender, EventArgs e)
        {
            // The presenter saves the report; when it returns false the dialog stays open, so the
            // user can try again or cancel.
            if (m_ExpRepPresenterObj.buttonSaveExport_Click(m_reportData))
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void sysButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Back to the export options: the caller sees DialogResult.Retry.
        /// </summary>
        private void sysButtonBack_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Retry;
            Close();
        }
    }
}
