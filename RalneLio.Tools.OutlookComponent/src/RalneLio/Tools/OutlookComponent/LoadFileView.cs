/*
 * Builds a read-only, single-select grid of earlier scans from the caller's table, numbering the
 * rows from 1 and hiding the reader type and saved-scan path columns. While the grid is built,
 * each file path is recorded in the static list, which is shared by every instance and outlives
 * the dialog. The grid is bound before the presenter is created and handed the grid. Load passes
 * the selected row to the presenter and closes with OK, Cancel closes with Cancel, and Remove
 * drops the selected row from both the grid and the static list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Tools.SysDataGridView;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Lists the files scanned before (file path, reader type and the saved scan) so that one can be
    /// loaded again; LoadFileViewPresenter sets the texts and copies the chosen row into
    /// m_strFilePath, m_strEdbFileFormat and m_strSerializedPath.
    /// </summary>
    public partial class LoadFileView : Form
    {
        /// <summary>
        /// Paths of the files listed here; the add file dialogs refuse these as already added.
        /// </summary>
        internal static List<string> m_strFilePathList = new List<string>();

        internal string m_strFilePath;
        internal string m_strEdbFileFormat;
        internal string m_strSerializedPath;

        private LoadFileViewPresenter m_objLoadFilePresenter;
        private SysDataGridView sysDataGridLoadView;
        private Label lblLoadView;
        private Button btnLoad;
        private Button btnCancel;
        private Button btnRemove;

        internal string Button_Load { set { btnLoad.Text = value; } }
        internal string Button_Cancle { set { btnCancel.Text = value; } }
        internal string Lable_LoadView { set { lblLoadView.Text = value; } }
        internal string RemoveBTN { set { btnRemove.Text = value; } }

        /// <param name="p_dtScannedFiles">Rows with the columns FilePath, ReaderType and SerializeFilePath.</param>
        public LoadFileView(DataTable p_dtScannedFiles)
        {
            InitializeComponent();
            DataTable l_dtView = new DataTable();
            l_dtView.Columns.Add("SrNo", typeof(int));
            l_dtView.Columns.Add("FilePath", typeof(string));
            l_dtView.Columns.Add("ReaderType", typeof(string));
            l_dtView.Columns.Add("SerializeFilePath", typeof(string));
            if (p_dtScannedFiles != null)
            {
                foreach (DataRow l_Row in p_dtScannedFiles.Rows)
                {
                    // SrNo is Rows.Count + 1 read before the row is added, so the first row gets
                    // 1, the second 2, and so on; Convert.ToString turns a DBNull cell into empty
                    // text rather than throwing.
                    l_dtView.Rows.Add(l_dtView.Rows.Count + 1, Convert.ToString(l_Row["FilePath"]),
                        Convert.ToString(l_Row["ReaderType"]), Convert.ToString(l_Row["SerializeFilePath"]));
                    // The Contains check keeps each path in the static list only once, even when a
                    // path repeats across rows or the dialog is opened again.
                    if (!m_strFilePathList.Contains(Convert.ToString(l_Row["FilePath"])))
                    {
                        m_strFilePathList.Add(Convert.ToString(l_Row["FilePath"]));
                    }
                }
            }
            // Columns bound from a DataTable exist only after DataSource is set, so hiding them by
            // name must come after this line.
            sysDataGridLoadView.DataSource = l_dtView;
            sysDataGridLoadView.Columns["ReaderType"].Visible = false;
            sysDataGridLoadView.Columns["SerializeFilePath"].Visible = false;
            m_objLoadFilePresenter = new LoadFileViewPresenter(this);
            m_objLoadFilePresenter.InitializeControls(sysDataGridLoadView);
        }

        private void InitializeComponent()
        {
            this.lblLoadView = new Label() { Location = new Point(12, 10), Size = new Size(460, 20), Text = "Load previously scanned file" };
            this.sysDataGridLoadView = new SysDataGridView();
            this.sysDataGridLoadView.Location = new Point(12, 34);
            this.sysDataGridLoadView.Size = new Size(460, 200);
            this.sysDataGridLoadView.AllowUserToAddRows = false;
            this.sysDataGridLoadView.ReadOnly = true;
            this.sysDataGridLoadView.MultiSelect = false;
            this.sysDataGridLoadView.RowHeadersVisible = false;
            this.sysDataGridLoadView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridLoadView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.btnRemove = new Button() { Location = new Point(12, 244), Size = new Size(82, 26), Text = "Remove" };
            this.btnLoad = new Button() { Location = new Point(302, 244), Size = new Size(82, 26), Text = "Load" };
            this.btnCancel = new Button() { Location = new Point(390, 244), Size = new Size(82, 26), Text = "Cancel" };
            this.btnLoad.Click += new EventHandler(btnLoad_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.btnRemove.Click += new EventHandler(btnRemove_Click);
            this.Controls.AddRange(new Control[] { lblLoadView, sysDataGridLoadView, btnRemove, btnLoad, btnCancel });
            this.ClientSize = new Size(484, 282);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Common.Strings.Product;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // With no row selected the click does nothing: DialogResult stays unset and the dialog
            // stays open.
            if (sysDataGridLoadView.SelectedRows.Count > 0)
            {
                m_objLoadFilePresenter.load_Button_Click(sysDataGridLoadView);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Takes the chosen file off the list (and off the paths refused as already added).
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow l_Row in sysDataGridLoadView.SelectedRows)
            {
                // Once the path leaves the static list, the add file dialogs no longer refuse that
                // file as already added.
                m_strFilePathList.Remove(Convert.ToString(l_Row.Cells["FilePath"].Value));
                sysDataGridLoadView.Rows.Remove(l_Row);
            }
        }
    }
}
