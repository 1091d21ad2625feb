/*
 * Presenter for an export report view: it sets localized labels, fills grids with
 * source-to-destination pairs and changed file name rows, and writes both reports as CSV files
 * into a folder the user picks. The constructor stores the view and loads the labels, creating the
 * shared resource manager if it is still null; the other methods read that manager without a null
 * check, so they rely on construction having run. Saving writes one CSV from the passed dictionary
 * and, when the view's ChangedFileNamesReport table has rows, a second CSV from that table, both
 * named with the same timestamp. Errors are logged, not thrown, and the save reports success only
 * when every attempted write succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;


using GalneVan.Tools;
using SYSLocalLibrary;
using Logger;
using GalneVan.Tools;
using GalneVan.Tools.SysDataGridView;
using SYSLocalLibrary;
using GalneVan.Tools.SysMVPCommon;

using ExportModule;

namespace RalneLio.Tools.OutlookComponent
{
    class ExportReportPresenter
    {
        /// <summary>
        /// Static, so each new presenter replaces the logger used by every instance of this class.
        /// </summary>
        static ExceptionLogger m_LogObj;
        View.ExportReportView m_ExpRepViewObj = null;

        /// <summary>
        /// Presenter Constructor for Export Report View
        /// </summary>
        public ExportReportPresenter( View.ExportReportView p_ExpPrgViewObj )
        {
            // The logger must exist before Init runs, because the catch blocks called from Init
            // log through it.
            m_LogObj = new ExceptionLogger(Common.Strings.ExportReportPresenter);
            m_ExpRepViewObj = p_ExpPrgViewObj;
            Init();
        }

        /// <summary>
        /// Initialize the data
        /// </summary>
        private void Init()
        {
            // InitialiseControlLabelsFromResource already catches its own errors, so this outer
            // handler only logs what escapes it.
            try
            {
                InitialiseControlLabelsFromResource();
            }
            catch (Exception err)
            {
                m_LogObj.LogError(Common.Strings.ExportReportPresenter, Common.Strings.Init, err);
            }
        }

        /// <summary>
        /// Create the resource manager if not yet created and initialize the labels from the resource files.
        /// </summary>
        public void InitialiseControlLabelsFromResource()
        {
            try
            {
                // The manager is shared through Common.ClassObjects and built only once; later
                // presenters reuse whatever instance is already stored there.
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    // The base name is this class's namespace plus ".OutlookComponent", read from
                    // the assembly that holds OutlookStyleUIView.
                    Common.ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }

                // Each caption is looked up by key in the language held in
                // Common.Strings.AppLanguage.
                m_ExpRepViewObj.sysLabel_HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_LABEL_HEADER, Common.Strings.AppLanguage);
                m_ExpRepViewObj.sysButton_SaveExportText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_BUTTON_SAVE, Common.Strings.AppLanguage);
                m_ExpRepViewObj.sysButton_CancelText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_BUTTON_CANCEL, Common.Strings.AppLanguage);
                m_ExpRepViewObj.sysButton_Back = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_BUTTON_BACK, Common.Strings.AppLanguage);
            }
            catch (Exception err)
            {
                m_LogObj.LogError(Common.Strings.ExportReportPresenter, Common.Strings.InitialiseControlLabelsFromResource, err);
            }
        }

        /// <summary>
        /// Quote a value for CSV output
        /// </summary>
        private String UpdateValueForCSV(String p_Value)
        {
            // Quoting follows the usual CSV rule: inner quotes are doubled and the whole value is
            // wrapped in quotes, so ab"c becomes "ab""c". For null input the Replace throws, the
            // empty catch swallows it, and null is returned, which then writes as an empty
            // unquoted field.
            String DQ = "\"";
            try
            {
                p_Value = p_Value.Replace(DQ, DQ + DQ);
                p_Value = DQ + p_Value + DQ;
            }
            catch
            {}
            return p_Value;
        }

        /// <summary>
        /// If OK clicked saves Export Report And close Window.
        /// </summary>
        internal bool buttonSaveExport_Click(Dictionary<String, String> p_reportData)
        {
            // l_bSaved becomes the return value; l_writeFailed is set by either report write and
            // stops the success path.
            bool l_bSaved = false;
            bool l_writeFailed = false;
            StreamWriter l_Writer = null;
            FolderBrowserDialog l_FolderBrowserDialogObj = new FolderBrowserDialog();
            string l_reportFile = null;
            string l_fileStamp = null;
            try
            {
                // If the dialog is cancelled, nothing is written and the method returns false.
                if (l_FolderBrowserDialogObj.ShowDialog() == DialogResult.OK)
                {

                    int l_fileIndx = 0;
                    string l_key = null;
                    string l_value = null;
                    string l_seperator = Common.Strings.Underscore;

                    DateTime l_Dt = DateTime.Now;
                    // Day, month, year, hour and minute are joined by the separator with no zero
                    // padding, and the separator appears twice before the seconds.
                    l_fileStamp = l_Dt.Day.ToString() + l_seperator + l_Dt.Month.ToString() + l_seperator + l_Dt.Year.ToString() + l_seperator + l_Dt.Hour.ToString() + l_seperator + l_Dt.Minute.ToString() + l_seperator + l_seperator + l_Dt.Second.ToString();
                    string l_Dtstr = l_Dt.ToString();
                    // The last two characters of the culture-dependent DateTime.ToString() text
                    // are appended, so this suffix differs between cultures.
                    l_fileStamp += l_seperator + l_Dtstr.Substring(l_Dtstr.Length - 2);

                    try
                    {
                        // Trailing backslashes are trimmed from the chosen folder so exactly one
                        // separator precedes the file name.
                        l_reportFile = l_FolderBrowserDialogObj.SelectedPath.TrimEnd('\\') + @"\PrinoVex_ExportedPath_" + l_fileStamp + Common.Strings.Dot + Common.Strings.csv;
                        // A name collision appends the counter to the name without its extension,
                        // and the counter is appended again on each retry: if X.csv exists the
                        // next try is X0.csv, and if that exists too, X01.csv.
                        while (File.Exists(l_reportFile))
                        {
                            l_reportFile = Path.Combine(Path.GetDirectoryName(l_reportFile), Path.GetFileNameWithoutExtension(l_reportFile));
                            l_reportFile = l_reportFile + l_fileIndx++ + Common.Strings.Dot + Common.Strings.csv;
                        }

                        // The file is opened with append set to false and UTF-8 encoding.
                        l_Writer = new StreamWriter(l_reportFile, false, Encoding.UTF8);

                        // The header row uses the first two column headers of the view's
                        // ExportedPathReport grid, unquoted; if those columns are missing the
                        // write fails and is logged.
                        l_Writer.WriteLine(m_ExpRepViewObj.ExportedPathReport.Columns[0].HeaderText + Common.Strings.Comma + m_ExpRepViewObj.ExportedPathReport.Columns[1].HeaderText);
                        
                        // Each dictionary entry becomes one row, with both the key and the value
                        // quoted.
                        foreach (KeyValuePair<string, string> pair in p_reportData)
                        {
                            l_key = UpdateValueForCSV(pair.Key);
                            l_value = UpdateValueForCSV(pair.Value);
                            l_Writer.WriteLine(l_key + Common.Strings.Comma + l_value);
                        }

                        // Closing flushes the buffered rows to disk, so the file is only complete
                        // once this runs.
                        if (l_Writer != null)
                        {
                            l_Writer.Close();
                            l_Writer = null;
                        }

                    }
                    catch (Exception cr_Er)
                    {
                        m_LogObj.LogError(Common.Strings.ExportReportPresenter, Common.Strings.buttonSaveExport_Click, cr_Er);
                        // A failure here is flagged, but the second report is still attempted.
                        l_writeFailed = true;
                    }
                    finally
                    {
                        l_Writer = null;
                    }
                    #region ChangedFIleNamesInfo
                    // The second report is written only when the changed-names table exists and
                    // has at least one row.
                    if (m_ExpRepViewObj.ChangedFileNamesReport != null && m_ExpRepViewObj.ChangedFileNamesReport.Rows.Count > 0)
                    {
                        try
                        {
                            // The same timestamp is used with a different prefix, which pairs the
                            // two files written by one save.
                            l_reportFile = l_FolderBrowserDialogObj.SelectedPath.TrimEnd('\\') + @"\PrinoVex_LongPath_" + l_fileStamp + Common.Strings.Dot + Common.Strings.csv;
                            while (File.Exists(l_reportFile))
                            {
                                // l_fileIndx carries on from the first report's collision loop, so
                                // numbering here may not start at 0.
                                l_reportFile = Path.Combine(Path.GetDirectoryName(l_reportFile), Path.GetFileNameWithoutExtension(l_reportFile));
                                l_reportFile = l_reportFile + l_fileIndx++ + Common.Strings.Dot + Common.Strings.csv;
                            }

                            l_Writer = new StreamWriter(l_reportFile, false, Encoding.UTF8);
                            l_key = null;
                            l_value = null;
                            // The header comes from the LongPathReport grid, while the rows come
                            // from the ChangedFileNamesReport table.
                            l_Writer.WriteLine(m_ExpRepViewObj.LongPathReport.Columns[0].HeaderText + Common.Strings.Comma + m_ExpRepViewObj.LongPathReport.Columns[1].HeaderText);

                            // Only the first two columns of each DataRow are written, converted
                            // with ToString, so a DBNull value becomes "".
                            foreach (DataRow row in m_ExpRepViewObj.ChangedFileNamesReport.Rows)
                            {
                                l_key = UpdateValueForCSV(row[0].ToString());
                                l_value = UpdateValueForCSV(row[1].ToString());
                                l_Writer.WriteLine(l_key + Common.Strings.Comma + l_value);
                            }

                            if (l_Writer != null)
                            {
                                l_Writer.Close();
                                l_Writer = null;
                            }

                        }
                        catch (Exception cr_Er)
                        {
                            m_LogObj.LogError(Common.Strings.ExportReportPresenter, Common.Strings.buttonSaveExport_Click, cr_Er);
                            l_writeFailed = true;
                        }
                        finally
                        {
                            l_Writer = null;
                        }

                    }
                    #endregion ChangedFIleNamesInfo
                    // The success alert and l_bSaved = true are reached only when every write
                    // succeeded.
                    if (!l_writeFailed)
                    {
                        // The alert names the chosen folder, not the individual file paths.
                        SysUtil.ShowAlert(Common.Strings.Company + Common.Strings.space + Common.Strings.Product, Common.Message.REPORT_SAVED_SUCCESS + Common.Strings.space + l_FolderBrowserDialogObj.SelectedPath, Choice.OK, IconType.Success);
                        l_bSaved = true;
                    }
                }
            }
            catch (Exception cr_err)
            {
                m_LogObj.LogError(Common.Strings.ExportReportPresenter, Common.Strings.buttonSaveExport_Click, cr_err);
            }
            finally
            {
                // The dialog is disposed on every exit path, including cancellation and
                // exceptions.
                if(l_FolderBrowserDialogObj != null)
                {
                    l_FolderBrowserDialogObj.Dispose();
                }
                l_FolderBrowserDialogObj = null;
                l_Writer = null;
            }

            // False when the dialog was cancelled, when any write failed, or when an outer
            // exception was logged.
            return l_bSaved;
        }

        /// <summary>
        /// Loead export report data
        /// </summary>
        internal void ExportReport_Load(DataGridView p_dgView, Dictionary<String, String> p_reportData)
        {
            DataGridViewColumn mailBoxNameColumn = null;
            DataGridViewColumn Exchangecolumn = null;
            DataGridViewLinkColumn linkColumn = null;
            DataGridViewRow dataRow = null;

            try
            {
                mailBoxNameColumn = new DataGridViewTextBoxColumn();
                // The first column's caption depends on which control the Outlook component loads:
                // the folder view gets its own resource key.
                if (PropertiesMaintainer.m_ControlToLoadInOutlookComponent == ControlToLoadInOutlookComponent.FOLDERVIEW)
                {
                    mailBoxNameColumn.HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_SOURCE_HEADERTEXT_FOLDERVIEW, Common.Strings.AppLanguage);
                }
                else
                {
                    mailBoxNameColumn.HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_SOURCE_HEADERTEXT, Common.Strings.AppLanguage);
                }

                linkColumn = new DataGridViewLinkColumn();

                // For Exchange exports the second column is plain text; for PST and every other
                // type it is a link column with a type-specific caption.
                if (ViewManager.m_ExportType == Common.ExportAs.EXCHANGE)
                {
                    Exchangecolumn = new DataGridViewTextBoxColumn();
                    Exchangecolumn.HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_EXCHANGE_HEADERTEXT, Common.Strings.AppLanguage);
                }
                else if (ViewManager.m_ExportType == Common.ExportAs.PST)
                {
                    linkColumn.HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_PST_HEADERTEXT, Common.Strings.AppLanguage);
                }
                else
                {
                    linkColumn.HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_OTHERS_HEADERTEXT, Common.Strings.AppLanguage);
                }

                // The link column's Text mirrors its header; UseColumnTextForLinkValue shows that
                // text in cells taken from the column's template.
                linkColumn.Text = linkColumn.HeaderText;
                linkColumn.UseColumnTextForLinkValue = true;

                linkColumn.ActiveLinkColor = Color.White;
                linkColumn.LinkBehavior = LinkBehavior.SystemDefault;
                linkColumn.LinkColor = Color.Blue;
                linkColumn.TrackVisitedState = true;
                linkColumn.VisitedLinkColor = Color.YellowGreen;

                // Columns are appended without clearing first, so calling this on a grid that
                // already has columns adds further columns.
                p_dgView.Columns.Add(mailBoxNameColumn);
                if (ViewManager.m_ExportType == Common.ExportAs.EXCHANGE)
                {
                    p_dgView.Columns.Add(Exchangecolumn);
                }
                else
                {
                    p_dgView.Columns.Add(linkColumn);
                }

                // One row per dictionary entry: the key goes into a text cell and the value into a
                // text or link cell, chosen by the same export-type test so that each cell matches
                // its column.
                foreach (KeyValuePair<String, String> pair in p_reportData)
                {
                    dataRow = new DataGridViewRow();

                    DataGridViewCell mailBoxNameCell = new DataGridViewTextBoxCell();
                    mailBoxNameCell.Value = pair.Key;
                    dataRow.Cells.Add(mailBoxNameCell);

                    if (ViewManager.m_ExportType == Common.ExportAs.EXCHANGE)
                    {
                        DataGridViewCell exportCell = new DataGridViewTextBoxCell();
                        exportCell.Value = pair.Value;
                        dataRow.Cells.Add(exportCell);
                    }
                    else
                    {
                        DataGridViewLinkCell linkCell = new DataGridViewLinkCell();
                        linkCell.Value = pair.Value;
                        // This per-cell active color differs from the white set on the column.
                        linkCell.ActiveLinkColor = Color.Blue;
                        dataRow.Cells.Add(linkCell);
                    }

                    p_dgView.Rows.Add(dataRow);

                }
            }
            catch (Exception die)
            {
                // The method name is passed as a literal string here rather than through
                // Common.Strings.
                m_LogObj.LogError(Common.Strings.ExportReportPresenter, "ExportReport_Load", die);
            }
        }

        /// <summary>
        /// Loead filename change data
        /// </summary>
        internal void SetExptRptFileNameChange(SysDataGridView p_sysDataGridViewChangedFilesReport)
        {
            DataGridViewColumn mailBoxNameColumn = null;
            DataGridViewColumn DriveColumn = null;
            DataGridViewLinkColumn linkColumn = null;
            DataGridViewRow dataRow = null;

            try
            {
                #region Column UserIdentity

                // A plain DataGridViewColumn has no cell template, so the template assigned
                // further down must be in place before the column is added to the grid; the Add
                // would throw otherwise.
                mailBoxNameColumn = new DataGridViewColumn();
                mailBoxNameColumn.HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_SOURCE_HEADERTEXT_ORIGINALFILE, Common.Strings.AppLanguage);
                linkColumn = new DataGridViewLinkColumn();

                // All three branches use the same changed-file caption; only the column type
                // differs between Exchange and the other export types.
                if (ViewManager.m_ExportType == Common.ExportAs.EXCHANGE)
                {
                    DriveColumn = new DataGridViewTextBoxColumn();
                    DriveColumn.HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_SOURCE_HEADERTEXT_CHANGEDFILE, Common.Strings.AppLanguage);
                }
                else if (ViewManager.m_ExportType == Common.ExportAs.PST)
                {
                    linkColumn.HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_SOURCE_HEADERTEXT_CHANGEDFILE, Common.Strings.AppLanguage);
                }
                else
                {
                    linkColumn.HeaderText = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_SOURCE_HEADERTEXT_CHANGEDFILE, Common.Strings.AppLanguage);
                }

                linkColumn.Text = linkColumn.HeaderText;
                linkColumn.UseColumnTextForLinkValue = true;

                // Showing this report also hides the view's back button.
                m_ExpRepViewObj.BackButtonVisible = false;

                linkColumn.ActiveLinkColor = Color.White;
                linkColumn.LinkBehavior = LinkBehavior.SystemDefault;
                linkColumn.LinkColor = Color.Blue;
                linkColumn.TrackVisitedState = true;
                linkColumn.VisitedLinkColor = Color.YellowGreen;

                mailBoxNameColumn.CellTemplate = new DataGridViewTextBoxCell();

                // Existing columns are cleared first, so calling this again replaces the columns
                // instead of adding duplicates.
                if (p_sysDataGridViewChangedFilesReport.Columns.Count > 0)
                {
                    p_sysDataGridViewChangedFilesReport.Columns.Clear();
                }
                p_sysDataGridViewChangedFilesReport.Columns.Add(mailBoxNameColumn);
                if (ViewManager.m_ExportType == Common.ExportAs.EXCHANGE)
                {
                    p_sysDataGridViewChangedFilesReport.Columns.Add(DriveColumn);
                }
                else
                {
                    p_sysDataGridViewChangedFilesReport.Columns.Add(linkColumn);
                }
                #endregion Column UserIdentity
                #region Cell value setting

                // The rows come from the view's ChangedFileNamesReport table; if that table is
                // null, the loop throws and the error is logged.
                foreach (DataRow row in m_ExpRepViewObj.ChangedFileNamesReport.Rows)
                {
                    dataRow = new DataGridViewRow();

                    DataGridViewCell mailBoxNameCell = new DataGridViewTextBoxCell();
                    // The raw DataRow values are stored in the cells, not their string forms,
                    // unlike the CSV export.
                    mailBoxNameCell.Value = row[0];
                    dataRow.Cells.Add(mailBoxNameCell);

                    if (ViewManager.m_ExportType == Common.ExportAs.EXCHANGE)
                    {
                        DataGridViewCell exportCell = new DataGridViewTextBoxCell();
                        exportCell.Value = row[1];
                        dataRow.Cells.Add(exportCell);
                    }
                    else
                    {
                        DataGridViewLinkCell linkCell = new DataGridViewLinkCell();
                        linkCell.Value = row[1];
                        linkCell.ActiveLinkColor = Color.Blue;
                        dataRow.Cells.Add(linkCell);
                    }

                    p_sysDataGridViewChangedFilesReport.Rows.Add(dataRow);

                }
                #endregion Cell value setting
            }
            catch (Exception die)
            {
                m_LogObj.LogError(Common.Strings.ExportReportPresenter, "SetExptRptFileNameChange", die);
            }

        }
        /// <summary>
        /// Selt text from Resource
        /// </summary>
        internal void SetControlTextFromResource()
        {
            // Sets the captions of both tab pages and the note label from the shared resource
            // manager in the current application language.
            try
            {
                m_ExpRepViewObj.tabPageChangedFileNamesReport_Text = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_SOURCE_TABCHANGEDFILENAMEREPORT_TEXT, Common.Strings.AppLanguage);
                m_ExpRepViewObj.tabPageFilesDestinationReport_Text = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_SOURCE_TABEXPORTREPORT_TEXT, Common.Strings.AppLanguage);
                m_ExpRepViewObj.sysLabelNote_Text = Common.ClassObjects.ResourceStrManager.GetString(Common.Strings.EXPORTREPORT_SOURCE_NOTE_TEXT, Common.Strings.AppLanguage);
            }
            catch(Exception err)
            {
                m_LogObj.LogError(Common.Strings.ExportReportPresenter, Common.Strings.SetControlTextFromResource, err);
            }
        }
    }
}
