/*
 * Drives the export report dialog: it fills the dialog's labels from the shared resource manager
 * when constructed, shows report rows in a grid, and saves them to a CSV file. Each report entry
 * is a string holding a source and a target separated by its first comma. The grid splits entries
 * that way, while saving writes each entry unchanged as one line. The grid layout depends on the
 * export type held by ViewManager. Errors in each step are logged and not rethrown.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using SYSLocalLibrary;
using PrinoVex.Gadgets;
using Logger;
using static RalneLio.Tools.OutlookComponent.Common;

namespace RalneLio.Tools.OutlookComponent.Presenter
{
    class ExportReportPresenter
    {

        #region [ Constants ]

        private const string CLASS_NAME = "ExportReportPresenter";

        #endregion [ Constants ]

        #region [ Private Variable declarations ]

        //instance to log exceptions/info
        private static ExceptionLogger m_LogObj;
        //view
        private RalneLio.Tools.OutlookComponent.View.ExportReportView m_ExpRepViewObj;

        #endregion [ Private Variable declarations ]

        #region [ Constructor ]

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_ExpPrgViewObj">Export report view</param>
        public ExportReportPresenter(RalneLio.Tools.OutlookComponent.View.ExportReportView p_ExpPrgViewObj)
        {
            // The logger field is static, so each new presenter replaces the logger that all
            // instances share.
            m_LogObj = new ExceptionLogger(CLASS_NAME);
            m_ExpRepViewObj = p_ExpPrgViewObj;
            // Init runs after the view is stored, so the labels can be set on it. It also creates
            // the shared resource manager if needed, which ExportReport_Load later reads without
            // checking.
            Init();
        }


        #endregion [ Constructor ]

        #region [ Private Methods ]

        /// <summary>
        /// Initialises the view
        /// </summary>
        ///<returns> void </returns>
        private void Init()
        {
            try
            {
                InitialiseControlLabelsFromResource();
                
            }
            catch (Exception oEx)
            {
                m_LogObj.LogError(CLASS_NAME, "Init", oEx);
            }
        }

        private void InitialiseControlLabelsFromResource()
        {
            try
            {
                // The resource manager is shared through ClassObjects and created by whichever
                // presenter needs it first. Here the base name becomes
                // "RalneLio.Tools.OutlookComponent.Presenter.OutlookComponent".
                if (ClassObjects.ResourceStrManager == null)
                {
                    ClassObjects.ResourceStrManager =
                        new ClassResourceManager(GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }

                // Each lookup passes Strings.AppLanguage, so the labels follow the application
                // language in effect when the presenter is built.
                m_ExpRepViewObj.sysLabel_HeaderText = ClassObjects.ResourceStrManager.GetString("EXPORTREPORT_LABEL_HEADER", Strings.AppLanguage);
                m_ExpRepViewObj.sysButton_SaveExportText = ClassObjects.ResourceStrManager.GetString("EXPORTREPORT_BUTTON_SAVE", Strings.AppLanguage);
                m_ExpRepViewObj.sysButton_CancelText = ClassObjects.ResourceStrManager.GetString("EXPORTREPORT_BUTTON_CANCEL", Strings.AppLanguage);
            }
            catch (Exception oEx)
            {
                m_LogObj.LogError(CLASS_NAME, "InitialiseControlLabelsFromResource", oEx);
            }
        }
        #endregion [ Private Methods ]

        #region [ Internal Methods ]

        /// <summary>
        /// Saves the report data to a CSV file chosen by the user
        /// </summary>
        /// <param name="p_reportData">Report rows</param>
        ///<returns> true if the alert after saving was confirmed </returns>
        internal bool buttonSaveExport_Click(ArrayList p_reportData)
        {
            // Stays false when the dialog is canceled, when saving throws, or when the alert
            // returns anything other than OK.
            bool l_bagain = false;
            SaveFileDialog l_saveDlg = new SaveFileDialog();
            // Only .csv is offered, and the renaming loop below also always ends the name in .csv.
            l_saveDlg.DefaultExt = ".csv";
            l_saveDlg.Filter = "CSV Files(*.csv)|*.csv";
            string l_savePath = null;
            try
            {
                if (DialogResult.OK == l_saveDlg.ShowDialog())
                {
                    StreamWriter l_outputFile = null;
                    int l_namecount = 0;
                    l_savePath = l_saveDlg.FileName;

                    // Appends a growing counter until the name is unused, e.g. "report.csv"
                    // becomes "report0.csv", then "report01.csv". The file stays in the folder
                    // chosen in the dialog.
                    while (File.Exists(l_savePath))
                    {
                        l_savePath = Path.Combine(Path.GetDirectoryName(l_saveDlg.FileName), Path.GetFileNameWithoutExtension(l_savePath) + (l_namecount++).ToString() + ".csv");
                    }

                    // StreamWriter on a path creates or overwrites the file; the loop above has
                    // already moved to a name that did not exist.
                    l_outputFile = new StreamWriter(l_savePath);

                    // Each entry is written as it stands on its own line. An entry that is not a
                    // string throws InvalidCastException, which is logged and leaves the result
                    // false. An empty list gives an empty file.
                    for (int i = 0; i < p_reportData.Count; i++)
                    {
                        l_outputFile.WriteLine((string)p_reportData[i]);
                    }

                    if (l_outputFile != null)
                    {
                        l_outputFile.Close();
                        l_outputFile = null;
                    }

                    // The alert shows the final path, which may differ from the name typed because
                    // of the counter. Its result alone decides the return value.
                    if (DialogResult.OK == Util.ShowAlert(Strings.Company, Strings.Company + " " + Strings.Product,
                        Common.Message.REPORT_SAVED_SUCCESS + " " + l_savePath, Choice.NO, IconType.WARNING))
                    {
                        l_bagain = true;
                    }
                }
                l_saveDlg.Dispose();
                l_saveDlg = null;
            }
            catch (Exception oEx)
            {
                m_LogObj.LogError(CLASS_NAME, "buttonSaveExport_Click", oEx);
            }
            return l_bagain;
        }
        /// <summary>
        /// Fills the grid with the report data
        /// </summary>
        /// <param name="p_dgView">Report grid</param>
        /// <param name="p_reportData">Report rows</param>
        ///<returns> void </returns>
        internal void ExportReport_Load(DataGridView p_dgView, ArrayList p_reportData)
        {
            DataGridViewColumn dgvSourceColumn = null;
            DataGridViewColumn dgvExchangeColumn = null;
            DataGridViewLinkColumn dgvLinkColumn = null;
            DataGridViewRow l_dgvRow = null;
            try
            {
                // Two columns are built: the source column always, and as the second column either
                // a plain text column for Exchange exports or a link column whose header depends
                // on whether the export is PST or another type.
                dgvSourceColumn = new DataGridViewTextBoxColumn();
                dgvSourceColumn.HeaderText = ClassObjects.ResourceStrManager.GetString("EXPORTREPORT_SOURCE_HEADERTEXT", Strings.AppLanguage);
                dgvLinkColumn = new DataGridViewLinkColumn();
                if (ViewManager.m_ExportType == ExportAs.EXCHANGE)
                {
                    dgvExchangeColumn = new DataGridViewTextBoxColumn();
                    dgvExchangeColumn.HeaderText = ClassObjects.ResourceStrManager.GetString("EXPORTREPORT_EXCHANGE_HEADERTEXT", Strings.AppLanguage);
                }
                else if (ExportAs.PST == ViewManager.m_ExportType)
                {
                    dgvLinkColumn.HeaderText = ClassObjects.ResourceStrManager.GetString("EXPORTREPORT_PST_HEADERTEXT", Strings.AppLanguage);
                }
                else
                {
                    dgvLinkColumn.HeaderText = ClassObjects.ResourceStrManager.GetString("EXPORTREPORT_OTHERS_HEADERTEXT", Strings.AppLanguage);
                }

                // The link column's Text copies its header text.
                dgvLinkColumn.Text = dgvLinkColumn.HeaderText;
                dgvLinkColumn.UseColumnTextForLinkValue = true;
                dgvLinkColumn.ActiveLinkColor = Color.White;
                dgvLinkColumn.LinkBehavior = LinkBehavior.SystemDefault;
                dgvLinkColumn.LinkColor = Color.Blue;
                dgvLinkColumn.TrackVisitedState = true;
                dgvLinkColumn.VisitedLinkColor = Color.YellowGreen;

                // Columns are appended to whatever the grid already holds, so the grid is expected
                // to start without columns; a second call adds another pair.
                p_dgView.Columns.Add(dgvSourceColumn);
                if (ViewManager.m_ExportType == ExportAs.EXCHANGE)
                {
                    p_dgView.Columns.Add(dgvExchangeColumn);
                }
                else
                {
                    p_dgView.Columns.Add(dgvLinkColumn);
                }
                
                

                // Each entry splits at its first comma: "a.pst,b.pst" gives source "a.pst" and
                // target "b.pst", while "x,y,z" gives "x" and "y,z". For an entry without a comma,
                // IndexOf returns -1, so Remove throws. The error is logged, and the rows added
                // before it stay in the grid.
                for (int i = 0; i < p_reportData.Count; i++)
                {
                    string rowdata = (string)p_reportData[i];

                    l_dgvRow = new DataGridViewRow();

                    DataGridViewCell sourceCell = new DataGridViewTextBoxCell();
                    sourceCell.Value = rowdata.Remove(rowdata.IndexOf(","));
                    l_dgvRow.Cells.Add(sourceCell);
                    // This check must agree with the one that chose the columns, so that each
                    // row's two cells line up with the grid's two columns.
                    if (ViewManager.m_ExportType == ExportAs.EXCHANGE)
                    {
                        DataGridViewCell targetCell = new DataGridViewTextBoxCell();
                        targetCell.Value = rowdata.Substring(rowdata.IndexOf(",") + 1);
                        l_dgvRow.Cells.Add(targetCell);
                       
                    }
                    else
                    {
                        DataGridViewLinkCell targetLinkCell = new DataGridViewLinkCell();
                        targetLinkCell.Value = rowdata.Substring(rowdata.IndexOf(",") + 1);
                        // The cell gets its own active link color of blue, not the white set on
                        // the column.
                        targetLinkCell.ActiveLinkColor = Color.Blue;
                        l_dgvRow.Cells.Add(targetLinkCell);
                    }
                    p_dgView.Rows.Add(l_dgvRow);
                }
            }
            catch (Exception oEx)
            {
                m_LogObj.LogError(CLASS_NAME, "ExportReport_Load", oEx);
            }
        }
        #endregion [ Internal Methods ]
    }
}
