/*
 * Backs a load-file view. It sets the view's button and label captions and the first two grid
 * column headers from the shared resource string manager. When Load is pressed, it copies the
 * FilePath, ReaderType and SerializeFilePath cells of the selected grid rows into the view's
 * fields. The parameterless constructor sets no view, so the view-based methods need the other
 * constructor. When several rows are selected, each row overwrites the same fields, and the fields
 * end up holding the values of the last row enumerated.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TORTEZA.MailExaminerCommon;
using GalneVan.Tools.SysDataGridView;
using System.ComponentModel;
using TORTEZA.Reader.Reader2;
namespace RalneLio.Tools.OutlookComponent
{
    internal class LoadFileViewPresenter
    {

        #region >>> Class Data <<<

        private Logger.ExceptionLogger m_objLog;
        private string selectedFilePathEDB;
        private string selectedFilePathSTM;
        private LoadFileView m_objLoadFileView;
        RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures m_objComSTructure;
        private DataTable f_ScannedFileDT;
        private ReaderScanParam f_readerScanParam;
        private BackgroundWorker ScanBakGrndWorkr;
        private Boolean isFolderScan;

        #endregion

        #region >>> Class Constructor <<<

        /// <summary>
        /// No view is assigned here, and both InitializeControls and load_Button_Click dereference
        /// m_objLoadFileView.
        /// </summary>
        internal LoadFileViewPresenter()
        {
            f_readerScanParam = new ReaderScanParam();
            m_objComSTructure = RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures.GetInstance();
            m_objLog = m_objComSTructure.GetLoggerInstance();
        }

        internal LoadFileViewPresenter(LoadFileView p_objLoadFile)
        {
            m_objLoadFileView = p_objLoadFile;
            m_objComSTructure = RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures.GetInstance();
            m_objLog = m_objComSTructure.GetLoggerInstance();
        }
        #endregion

        #region >>> Methods <<<

        /// <summary>
        /// This function is to initialize load file view
        /// </summary>
        internal void InitializeControls(SysDataGridView p_sysDataGridLoadView)
        {
            try
            {
             
                // Expects Common.ClassObjects.ResourceStrManager to exist already; this presenter
                // never creates it.
                m_objLoadFileView.Button_Load = Common.ClassObjects.ResourceStrManager.GetString("LOAD_VIEW_LOAD_BUTTON", Common.Strings.AppLanguage);
                m_objLoadFileView.Button_Cancle = Common.ClassObjects.ResourceStrManager.GetString("ADD_FILE_FOR_FILE_SYSTEM_BTN_CANCEL", Common.Strings.AppLanguage);
                m_objLoadFileView.Lable_LoadView = Common.ClassObjects.ResourceStrManager.GetString("ADD_FILE_FOR_FILE_SYSTEM_LBL_LOAD", Common.Strings.AppLanguage);
                m_objLoadFileView.RemoveBTN = Common.ClassObjects.ResourceStrManager.GetString("LOAD_FILE_VIEW_BUTTON_REMOVE", Common.Strings.AppLanguage);
                // Columns are addressed by position, so the grid needs at least two columns.
                // Otherwise the exception is caught and only the stack trace is written at debug
                // level.
                p_sysDataGridLoadView.Columns[0].HeaderText = Common.ClassObjects.ResourceStrManager.GetString("LOAD_FILE_VIEW_GRIDVIEW_SRNO", Common.Strings.AppLanguage);
                p_sysDataGridLoadView.Columns[1].HeaderText = Common.ClassObjects.ResourceStrManager.GetString("LOAD_FILE_VIEW_GRIDVIEW_FILEPATH", Common.Strings.AppLanguage);
               

            }
            catch (Exception ee)
            {
                m_objLog.LogDebug("In LoadFileViewPresenter,InitializeControls" + ee.StackTrace);
            }
        }

        /// <summary>
        /// This function passes the file path, reader type and serialized path
        /// of the selected rows to the load file view
        /// </summary>
        internal void load_Button_Click(SysDataGridView p_sysDataGridLoadView)
        {
            // The fields hold a single value each, so every selected row overwrites the previous
            // one.
            foreach (DataGridViewRow drvr in p_sysDataGridLoadView.SelectedRows)
            {
                DataGridViewRow dgvr = p_sysDataGridLoadView.Rows[drvr.Index];
                try
                {
                    // A null cell value throws on ToString, and the empty catch swallows it. That
                    // row's fields can be left partly updated; for example, FilePath may be set
                    // while ReaderType keeps an earlier value.
                    m_objLoadFileView.m_strFilePath = drvr.Cells["FilePath"].Value.ToString();
                    m_objLoadFileView.m_strEdbFileFormat = drvr.Cells["ReaderType"].Value.ToString();
                    m_objLoadFileView.m_strSerializedPath = drvr.Cells["SerializeFilePath"].Value.ToString();

                }
                catch (Exception)
                {
                }
            }
          
        }

        #endregion

    }
}
