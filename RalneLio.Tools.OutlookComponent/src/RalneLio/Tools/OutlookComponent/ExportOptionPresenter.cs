/*
 * Backs an export-options dialog: the view holds the chosen format, export type and destination
 * path, and this presenter reacts to its button clicks by checking those values and writing
 * results back into the view's properties. The constructor stores the view and makes sure the
 * shared resource manager exists, while control captions are applied only when
 * InitializeControlTextFromResource is called. The browse handlers open standard Windows Forms
 * dialogs and copy the picked path into both the text box text and DestPath. ExportClicked and
 * CancelClicked report the outcome through the view's ExportCanceled and ExportButtonClicked
 * flags. Every method catches and logs its own exceptions instead of passing them to the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using PrinoVex.Gadgets;
using SYSLocalLibrary;
using static RalneLio.Tools.OutlookComponent.Common;

namespace RalneLio.Tools.OutlookComponent
{
    class ExportOptionPresenter
    {
        /// <summary>
        /// Passed both to the logger's constructor and as the source name in each LogError call
        /// below.
        /// </summary>
        private const string CLASS_NAME = "ExportOptionPresenter";
        /// <summary>
        /// Static, so each new presenter replaces the logger that every instance of this class
        /// writes to.
        /// </summary>
        private static Logger.ExceptionLogger m_LogObj;

        /// <summary>
        /// All state this presenter reads or changes lives on this view, and it is never replaced
        /// after construction.
        /// </summary>
        private ExportOptionView m_ExpOptViewObj;


        public ExportOptionPresenter(ExportOptionView p_ExportOptionViewObj)
        {
            m_LogObj = new Logger.ExceptionLogger(CLASS_NAME);
            m_ExpOptViewObj = p_ExportOptionViewObj;
            // Init only prepares the resource manager; the view must still call
            // InitializeControlTextFromResource to fill in control text.
            Init();
        }

        private void Init()
        {
            try
            {
                InitializeControlLabelsFrmResource();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "Init", ex);
            }
        }

        /// <summary>
        /// A failure here is logged and swallowed, so ResourceStrManager can still be null
        /// afterwards; InitializeControlTextFromResource repeats the same null check before using
        /// it.
        /// </summary>
        private void InitializeControlLabelsFrmResource()
        {
            try
            {
                // The shared resource manager is created once, on first use. For a namespace of
                // "RalneLio.Tools.OutlookComponent", the resource base name becomes
                // "RalneLio.Tools.OutlookComponent.OutlookComponent".
                if (null == ClassObjects.ResourceStrManager)
                    ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "InitializeControlLabelsFrmResource", ex);
            }
        }

        /// <summary>
        /// Checks run in order, and the first failure shows an alert and returns without touching
        /// the view's flags. The destination checks apply only to file formats, while the
        /// folder-selection check applies to every format.
        /// </summary>
        internal void ExportClicked()
        {
            try
            {
                bool result = false;

                if (m_ExpOptViewObj.ExpAs == ExportAs.EXCHANGE)
                {
                }
                else
                {
                    // A null or empty destination stops the export here, so the path checks below
                    // can assume text is present.
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.DestPath))
                    {
                        PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product,
                             Common.Message.SELECT_DESTINATION_EXPORT, PrinoVex.Gadgets.Choice.OK, IconType.Information);
                        return;
                    }

                    // Path.GetDirectoryName returns null for a root such as "C:\", and
                    // Directory.Exists(null) is false, so a bare root also enters this branch.
                    if (!Directory.Exists(Path.GetDirectoryName(m_ExpOptViewObj.DestPath)))
                    {
                        if (null != m_ExpOptViewObj.DestPath)
                        {
                            string[] strPathParts = m_ExpOptViewObj.DestPath.Split('\\');
                            // A missing directory is accepted only when the path has exactly two
                            // backslash-separated parts. For example, "C:\" splits into "C:" and
                            // an empty string and goes on, while "D:\Missing\out.pst" gives three
                            // parts and triggers the alert.
                            if (strPathParts.Length != 2)
                            {
                                PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product
                                , Common.Message.DEST_DIR_DOES_NOT_EXITS, PrinoVex.Gadgets.Choice.OK, IconType.Information);
                                return;
                            }
                        }
                    }
                }

                // When whole folders are being exported, the view must report at least one
                // selected item, or the export is refused.
                if (m_ExpOptViewObj.ExpType == ExportType.ExpFolders && !m_ExpOptViewObj.CheckIfMailsSelectedForExport())
                {
                    PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product,
                        Common.Message.SELECT_FOLDERS_TO_EXPORT, PrinoVex.Gadgets.Choice.OK, IconType.Information);
                    return;
                }
                // For a non-EXCHANGE format, reaching this point means every check passed.
                // ExportCanceled is cleared before ExportButtonClicked is set, so the view reports
                // a confirmed, not cancelled, export.
                if (m_ExpOptViewObj.ExpAs != ExportAs.EXCHANGE)
                {
                    m_ExpOptViewObj.ExportCanceled = false;
                    m_ExpOptViewObj.ExportButtonClicked = true;
                }
                else if (m_ExpOptViewObj.ExpType == ExportType.ExpEntireMailBox && result == true)
                {
                    m_ExpOptViewObj.ExportCanceled = false;
                    m_ExpOptViewObj.ExportButtonClicked = true;
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "ExportClicked", ex);
            }
        }

        /// <summary>
        /// For PST with ObjectHolder.MergeAllMboxInOnePst set, the user names a single .pst file.
        /// Every other case asks for a folder, and its selected path becomes DestPath.
        /// </summary>
        internal void BrowseClicked()
        {
            try
            {
                if (m_ExpOptViewObj.ExpAs == ExportAs.PST)
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    if (ObjectHolder.MergeAllMboxInOnePst)
                    {
                        SaveFileDialog MergeFileNameCreation = new SaveFileDialog();
                        // If setting the filter throws, the exception is ignored and the dialog
                        // opens without a filter.
                        try
                        {
                            MergeFileNameCreation.Filter = "PST file (*.pst)| *.pst";
                        }
                        catch (Exception)
                        {
                        }

                        MergeFileNameCreation.Title = "Provide PST file name";
                        if (DialogResult.OK == MergeFileNameCreation.ShowDialog())
                        {
                            // A name with no extension gets ".pst" appended, so "C:\Out\merged"
                            // becomes "C:\Out\merged.pst".
                            if (string.IsNullOrEmpty(Path.GetExtension(MergeFileNameCreation.FileName)))
                            {
                                // The visible text and DestPath are always set to the same value,
                                // so what the user sees matches what ExportClicked checks.
                                m_ExpOptViewObj.sysTextBoxText = MergeFileNameCreation.FileName + ".pst";
                                m_ExpOptViewObj.DestPath = MergeFileNameCreation.FileName + ".pst";
                            }
                            else if (Path.GetExtension(MergeFileNameCreation.FileName).ToLower() == ".pst")
                            {
                                // The ToLower comparison accepts any casing, so "Box.PST" is kept
                                // unchanged.
                                m_ExpOptViewObj.sysTextBoxText = MergeFileNameCreation.FileName;
                                m_ExpOptViewObj.DestPath = MergeFileNameCreation.FileName;
                            }
                            else
                            {
                                // Any other extension is rejected and DestPath keeps its previous
                                // value.
                                PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product
                                , " Please provide the proper pst file name.", PrinoVex.Gadgets.Choice.OK, IconType.Information);
                            }
                        }
                        MergeFileNameCreation.Dispose();
                        MergeFileNameCreation = null;
                    }
                    else
                    {
                        if (DialogResult.OK == folderBrowserDialog.ShowDialog())
                        {
                            m_ExpOptViewObj.sysTextBoxText = folderBrowserDialog.SelectedPath;
                            m_ExpOptViewObj.DestPath = folderBrowserDialog.SelectedPath;
                        }
                        folderBrowserDialog.Dispose();
                        folderBrowserDialog = null;
                    }
                }
                else
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    if (DialogResult.OK == folderBrowserDialog.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = folderBrowserDialog.SelectedPath;
                        m_ExpOptViewObj.DestPath = folderBrowserDialog.SelectedPath;
                    }
                    folderBrowserDialog.Dispose();
                    folderBrowserDialog = null;
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "BrowseClicked", ex);
            }
        }

        /// <summary>
        /// Both branches run the same folder dialog, so a folder is chosen here whatever the export
        /// format.
        /// </summary>
        internal void BrowseForFolderClicked()
        {
            try
            {
                if (m_ExpOptViewObj.ExpAs == ExportAs.PST)
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    if (DialogResult.OK == folderBrowserDialog.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = folderBrowserDialog.SelectedPath;
                        m_ExpOptViewObj.DestPath = folderBrowserDialog.SelectedPath;
                    }
                    folderBrowserDialog.Dispose();
                    folderBrowserDialog = null;
                }
                else
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    if (DialogResult.OK == folderBrowserDialog.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = folderBrowserDialog.SelectedPath;
                        m_ExpOptViewObj.DestPath = folderBrowserDialog.SelectedPath;
                    }
                    folderBrowserDialog.Dispose();
                    folderBrowserDialog = null;
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "BrowseClicked", ex);
            }
        }

        /// <summary>
        /// Only ExportCanceled is set; ExportButtonClicked keeps whatever value an earlier
        /// ExportClicked gave it.
        /// </summary>
        internal void CancelClicked()
        {
            try
            {
                m_ExpOptViewObj.ExportCanceled = true;
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "CancelClicked", ex);
            }
        }

        /// <summary>
        /// Fills each caption from the resource manager in the language held in
        /// Strings.AppLanguage.
        /// </summary>
        internal void InitializeControlTextFromResource()
        {
            try
            {
                // Creates the shared resource manager if the constructor's attempt left it null.
                if (null == ClassObjects.ResourceStrManager)
                    ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                // All lookups share one try block, so if any lookup throws, the captions after it
                // stay as they were.
                m_ExpOptViewObj.sysLabel_TitleText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_TITLE", Strings.AppLanguage);
                m_ExpOptViewObj.sysgroupBox_ExportAsText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_EXPORT_AS", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_PSTText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_PST", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_MSGText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_MSG", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_EMLText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_EML", Strings.AppLanguage);
                // This radio button's text is looked up with the EXCHANGE key.
                m_ExpOptViewObj.sysRadioBtn_PDFText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_EXCHANGE", Strings.AppLanguage);
                m_ExpOptViewObj.sysLabel_PSTDescpnText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_PSTDESC", Strings.AppLanguage);
                m_ExpOptViewObj.sysLabel_MSGDescpnText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_MSGDESC", Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelEMLDescpnText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EMLDESC", Strings.AppLanguage);
                m_ExpOptViewObj.sysGrpBox_NamConvText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_NAM_CONV", Strings.AppLanguage);
                m_ExpOptViewObj.sysGroupBox_DestText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_DEST", Strings.AppLanguage);
                // The Browse, Export and Cancel captions use keys shared with other screens rather
                // than keys of their own.
                m_ExpOptViewObj.sysButton_BrowseText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_ExportText = ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_CancelText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Strings.AppLanguage);
                m_ExpOptViewObj.sysGrpBox_FolderTreeText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GRPBOX_FOLDER_TREE_EXPORT", Strings.AppLanguage);
                m_ExpOptViewObj.sysLbl_EMLMsgText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EMLMSG", Strings.AppLanguage);
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "InitializeControlTextFromResource", ex);
            }
        }
    }
}
