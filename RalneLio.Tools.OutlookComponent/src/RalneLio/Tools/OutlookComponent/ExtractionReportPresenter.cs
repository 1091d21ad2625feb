/*
 * Presenter for the extraction report form. It builds the report's DataTable one row per source
 * file, fills the form's localized captions from a resource manager, and writes a grid's cached
 * rows to a CSV file. The constructors get the shared common-structures instance and its logger.
 * Only the overload taking the form sets the form reference that ReadLabelsFromResourceFile needs.
 * AddRow and SaveMailFilesReport share the column names "File Name" and "Extracted Files Count".
 * Each method catches and logs its exceptions instead of throwing them.
 */
using System;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools;
using System.Data;
using System.IO;
using static RalneLio.Tools.OutlookComponent.Common;
using Logger;
using RalneLio.Tools.OutlookComponent.Classes;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// This class acts as a presenter for Form ExtractionReport
    /// </summary>
    class ExtractionReportPresenter
    {
        #region private variables

        /// <summary>
        /// Form whose caption properties are set by ReadLabelsFromResourceFile; it stays null when
        /// the parameterless constructor is used.
        /// </summary>
        private ExtractionReport m_objExtractionReprt;

        /// <summary>
        /// Logger from the shared instance, used by every catch block in this class.
        /// </summary>
        private ExceptionLogger LogObj;

        private OutlookCompCommonStructures m_objCommonStruct;
        #endregion

        #region constructors

        /// <summary>
        /// The constructor initialises  m_objCommonStruct and LogObj
        /// </summary>
        internal ExtractionReportPresenter()
        {
            // Constructor
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }
        /// <summary>
        /// m_objExtractionReprt,m_objCommonStruct,LogObj are being Initialised
        /// </summary>
        /// <param name="p_objExtractionReprt"></param>
        internal ExtractionReportPresenter(ExtractionReport p_objExtractionReprt)
        {
            // Constructor
            m_objExtractionReprt = p_objExtractionReprt;
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// This function saves the generated report in to a CSV(comma delimited) file.
        /// </summary>
        internal void SaveMailFilesReport(SysDataGridView p_objGrid, string p_strFilePath)
        {
            // Declared outside the try so the finally block can close it even when a write throws.
            StreamWriter objSW = null;

            string strSourceFilePath = null;
            string strExtractedFileCount = null;

            try
            {
                // This StreamWriter constructor creates the file, or overwrites it if it already
                // exists.
                objSW = new StreamWriter(p_strFilePath);
                //write header
                objSW.WriteLine(p_objGrid.Columns[0].HeaderText + "," + p_objGrid.Columns[1].HeaderText);

                // The header takes the first two grid columns' header text, while the rows read
                // the cached table by column name, so the two must describe the same columns in
                // the same order.
                for (int i = 0; i < p_objGrid.m_dtCacheSource.Rows.Count; i++)
                {
                    strSourceFilePath = (string)p_objGrid.m_dtCacheSource.Rows[i]["File Name"];
                    // The string cast works for rows from AddRow, which stores the count as text;
                    // a row for "C:\a.pst" with count 3 is written as "C:\a.pst,3".
                    strExtractedFileCount = (string)p_objGrid.m_dtCacheSource.Rows[i]["Extracted Files Count"];

                    objSW.WriteLine((strSourceFilePath) + "," + strExtractedFileCount);
                }

                // Reached only after every row is written; any exception skips this alert and is
                // only logged.
                SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, Message.SCAN_REPORT_SAVED, Choice.YESNO, IconType.INFORMATION);

            }
            catch(Exception ex)
            {
                LogObj.LogError("ExtractionReportPresenter", "SaveMailFilesReport", ex);

            }
            finally
            {
                // Closing flushes any buffered text to the file and releases it.
                if (objSW != null)
                {
                    objSW.Close();
                    objSW = null;
                }
            }
        }


        /// <summary>
        /// This function reads various labels and their tooltips from language resource file
        /// </summary>
        internal void ReadLabelsFromResourceFile()
        {
            try
            {
                // Replaces the shared resource manager on each call, using the base name namespace
                // plus ".OutlookComponent" from the assembly that holds AddFileForFileSystem.
                ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(AddFileForFileSystem).Assembly);

                // Each lookup uses Strings.AppLanguage; if one lookup throws, the captions after
                // it keep their previous values.
                m_objExtractionReprt.BtnOKText = ClassObjects.ResourceStrManager.GetString("EXTRACTION_REPORT_BTN_OK", Strings.AppLanguage);

                m_objExtractionReprt.FormText = ClassObjects.ResourceStrManager.GetString("EXTRACTIONREPORT_TITLE", Strings.AppLanguage);

                m_objExtractionReprt.Label_HeaderText = ClassObjects.ResourceStrManager.GetString("EXTRACTION_REPORT_LBL_TITLE", Strings.AppLanguage);

                m_objExtractionReprt.btnSaveText = ClassObjects.ResourceStrManager.GetString("EXTRACTION_REPORT_BTN_SAVE", Strings.AppLanguage);

                m_objExtractionReprt.BtnSaveToolTipText = ClassObjects.ResourceStrManager.GetString("EXTRACTION_REPORT_BTN_SAVE_TOOLTIP", Strings.AppLanguage);
            }
            catch (Exception ex)
            {

                LogObj.LogError("ExtractionReportPresenter", "ReadLabelsFromResourceFile", ex);

            }
        }

        /// <summary>
        /// This function adds new row in DataTable p_objData which contains data extracted from given source file path.
        /// This is later been added to the report for viewing.
        /// </summary>
        /// <param name="p_objData"></param>
        /// <param name="p_strSourceFilePath"></param>
        /// <param name="p_intExtractedFileCount"></param>
        internal void AddRow(ref DataTable p_objData, string p_strSourceFilePath, int p_intExtractedFileCount)
        {
            DataRow objRow = null;

            try
            {
                // NewRow uses the table's schema, so both named columns must already exist;
                // otherwise the indexer throws, the error is logged, and no row is added.
                objRow = p_objData.NewRow();
                objRow["File Name"] = p_strSourceFilePath;
                // Stored as text, for example 12 becomes "12", so the string cast in
                // SaveMailFilesReport succeeds.
                objRow["Extracted Files Count"] = p_intExtractedFileCount.ToString();

                p_objData.Rows.Add(objRow);
            }
            catch (Exception ex)
            {
                LogObj.LogError("ExtractionReportPresenter", "AddRow", ex);

            }

        }

        #endregion methods
    }
}
