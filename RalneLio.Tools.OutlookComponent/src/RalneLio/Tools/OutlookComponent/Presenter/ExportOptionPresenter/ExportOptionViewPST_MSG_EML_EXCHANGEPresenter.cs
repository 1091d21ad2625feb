/*
 * Presenter behind an export-options view that turns its clicks into a single outcome, the view's
 * ExportCanceled flag, which ExportClicked clears only once every check passes and CancelClicked
 * sets. Construction only makes sure the shared resource manager exists;
 * InitializeControlTextFromResource must be called separately to fill the control captions. For an
 * Exchange export, validateUser looks up the entered SAM account name in Active Directory and
 * marks the text box with underline or strikeout. For the other formats, the destination path
 * chosen through BrowseClicked is checked instead, and every failed check shows an alert and
 * stops.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent;
using static RalneLio.Tools.OutlookComponent.Common;

using TORTEZA.ADExchangeManager;
using SYSLocalLibrary;
using PrinoVex.Gadgets;

namespace RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter
{
    /// <summary>
    /// Holds no state of its own beyond the view reference; every input and result goes through
    /// properties of that view.
    /// </summary>
    class ExportOptionViewPST_MSG_EML_EXCHANGEPresenter
    {
        private const string CLASS_NAME = "ExportOptionPresenter";
        /// <summary>
        /// Static, so each new presenter replaces the logger used by all instances; it is rebuilt
        /// in the constructor before any method can log.
        /// </summary>
        private static Logger.ExceptionLogger m_LogObj;

        private ExportOptionViewPST_MSG_EML_EXCHANGE m_ExpOptViewObj;
        public ExportOptionViewPST_MSG_EML_EXCHANGEPresenter(ExportOptionViewPST_MSG_EML_EXCHANGE p_ExportOptionViewObj)
        {
            // The logger is created before Init runs, because Init and the methods it calls log
            // their exceptions through it.
            m_LogObj = new Logger.ExceptionLogger(CLASS_NAME);
            this.m_ExpOptViewObj = p_ExportOptionViewObj;
            Init();
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        private void Init() 
        {
            try
            {
                this.InitializeControlLabelsFrmResource();
            }
            catch (System.Exception exp)
            {
                m_LogObj.LogError(CLASS_NAME, "Init", exp);
            }
        }

        /// <summary>
        /// Initializes the control labels read from resource with current language.
        /// </summary>
        private void InitializeControlLabelsFrmResource()
        {
            try
            {
                // The resource manager is shared through ClassObjects, so it is built only by
                // whichever presenter first finds it null and is reused after that.
                if (ClassObjects.ResourceStrManager == null)
                {
                    // The base name is this type's namespace plus ".OutlookComponent", giving
                    // "RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter.OutlookComponent",
                    // and it is read from the assembly that holds OutlookStyleUIView.
                    ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }
            }
            catch (System.Exception exp)
            {
                m_LogObj.LogError(CLASS_NAME, "InitializeControlLabelsFrmResource", exp);
            }
        }

        /// <summary>
        /// Returns true only for a folder export whose account name is found by
        /// ADOperations.SearchUser; any other export type returns false without an alert or search.
        /// </summary>
        internal bool validateUser()
        {
            bool isSamActExists = false;
            try
            {
                if (m_ExpOptViewObj.ExpType == Common.ExportType.ExpFolders)
                {
                    // An empty name shows an alert and returns false at once, so the font of the
                    // text box is left as it was.
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.sysTextBoxSamActNameText))
                    {
                        Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.ENTER_SAMACTNAME_EXPORT, Choice.Ok, IconType.Exclamation);
                        return false;
                    }
                    string adUserNameToSearch = m_ExpOptViewObj.sysTextBoxSamActNameText;
                    if (!System.String.IsNullOrEmpty(adUserNameToSearch))
                    {
                        ADOperations adopObj = new ADOperations();
                        // The search result both decides the return value and drives the visual
                        // mark below, so the user sees whether the typed name was found.
                        isSamActExists = adopObj.SearchUser(adUserNameToSearch);
                        if (isSamActExists)
                        {
                            m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Underline);
                        }
                        else
                        {
                            m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Strikeout);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                m_LogObj.LogError(CLASS_NAME, "ExportClicked", exp);
            }
            // Exceptions from the AD search are logged and yield false, so the caller treats them
            // as an unknown account.
            return isSamActExists;
        }

        /// <summary>
        /// Every failed check shows an alert and returns before the flag is touched, so
        /// ExportCanceled keeps its previous value and the caller can read that as "not started".
        /// </summary>
        internal void ExportClicked()
        {
            try
            {
                bool isSamActExists = false;
                // A failed Exchange validation does not return here; the folder-selection check
                // below still runs and may show a second alert.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE)
                {
                    isSamActExists = validateUser();
                }
                else
                {
                    // File-based formats need a destination; null or empty stops the export before
                    // any path parsing.
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.DestPath))
                    {
                        Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_DESTINATION_EXPORT, Choice.Ok, IconType.Exclamation);
                        return;
                    }
                    // When the parent folder is missing, a path splitting into exactly two
                    // backslash parts still passes. For example "C:\" gives a null parent, which
                    // Directory.Exists reports as missing, but splits into "C:" and "", so no
                    // alert is shown, while "C:\a\b" with no "C:\a" splits into three parts and is
                    // rejected.
                    if (!Directory.Exists(Path.GetDirectoryName(m_ExpOptViewObj.DestPath)) && m_ExpOptViewObj.DestPath != null)
                    {
                        string destination = m_ExpOptViewObj.DestPath;
                        string[] destPathArr = destination.Split('\\');
                        if (destPathArr.Length != 2)
                        {
                            Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.DEST_DIR_DOES_NOT_EXITS, Choice.Ok, IconType.Exclamation);
                            return;
                        }
                    }
                }
                
                // Folder exports also need at least one mail selected in the view, whatever the
                // format.
                if (m_ExpOptViewObj.ExpType == Common.ExportType.ExpFolders && !m_ExpOptViewObj.CheckIfMailsSelectedForExport())
                {
                    Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_FOLDERS_TO_EXPORT, Choice.Ok, IconType.Exclamation);
                    return;
                }

                // For file formats, reaching this point means all checks passed, so the export is
                // allowed to go ahead.
                if (m_ExpOptViewObj.ExpAs != Common.ExportAs.EXCHANGE)
                {
                    m_ExpOptViewObj.ExportCanceled = false;
                }
                // For Exchange, only a folder export with a found account clears the flag; any
                // other Exchange export type leaves ExportCanceled unchanged.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE && m_ExpOptViewObj.ExpType == Common.ExportType.ExpFolders)
                {
                    if (isSamActExists == true)
                    {
                        m_ExpOptViewObj.ExportCanceled = false;
                    }
                }
            }
            catch (Exception exp)
            {
                m_LogObj.LogError(CLASS_NAME, "ExportClicked", exp);
            }
        }
       
        /// <summary>
        /// Events that takes place when browse is clicked.
        /// </summary>
        internal void BrowseClicked()
        {
            try
            {
                // Either export kind opens a folder picker and, on OK, copies the chosen path to
                // both the visible text box and DestPath, which ExportClicked later checks.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE)
                {
                    FolderBrowserDialog folderBrowseDlg = new FolderBrowserDialog();
                    if (System.Windows.Forms.DialogResult.OK == folderBrowseDlg.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = folderBrowseDlg.SelectedPath;
                        m_ExpOptViewObj.DestPath = folderBrowseDlg.SelectedPath;
                    }
                    // The dialog is disposed whether or not the user confirmed, since it is
                    // created anew on every click.
                    folderBrowseDlg.Dispose();
                    folderBrowseDlg = null;
                }
                else
                {
                    FolderBrowserDialog folderBrowseDlg = new FolderBrowserDialog();
                    if (System.Windows.Forms.DialogResult.OK == folderBrowseDlg.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = folderBrowseDlg.SelectedPath;
                        m_ExpOptViewObj.DestPath = folderBrowseDlg.SelectedPath;
                    }
                    folderBrowseDlg.Dispose();
                    folderBrowseDlg = null;
                }
            }
            catch (System.Exception exp)
            {
                m_LogObj.LogError(CLASS_NAME, "BrowseClicked", exp);
            }

        }

        /// <summary>
        /// Events that takes place when cancel is clicked.
        /// </summary>
        internal void CancelClicked()
        {
            try
            {
                // Setting the flag is the whole cancel action; the view decides what to do with
                // it.
                this.m_ExpOptViewObj.ExportCanceled = true;
            }
            catch (System.Exception exp)
            {
                m_LogObj.LogError(CLASS_NAME, "CancelClicked", exp);
            }
        }

        /// <summary>
        /// Initializes all the controls text with values from selected language resource.
        /// </summary>
        internal void InitializeControlTextFromResource()
        {
            try
            {
                // Builds the shared resource manager here too, so captions can be loaded even if
                // no presenter has created it yet.
                if (ClassObjects.ResourceStrManager == null)
                {
                    ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }
                // Each caption is looked up by key in the current Strings.AppLanguage, so calling
                // this again after a language change refreshes all captions.
                m_ExpOptViewObj.sysLabel_TitleText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_TITLE", Strings.AppLanguage);
                m_ExpOptViewObj.sysgroupBox_ExportAsText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_EXPORT_AS", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_PSTText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_PST", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_MSGText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_MSG", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_EMLText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_EML", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_PDFText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_EXCHANGE", Strings.AppLanguage);
                m_ExpOptViewObj.sysLabel_PSTDescpnText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_PSTDESC", Strings.AppLanguage);
                m_ExpOptViewObj.sysLabel_MSGDescpnText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_MSGDESC", Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelEMLDescpnText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EMLDESC", Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelExchangeDecpnText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EXCHNAGEDESC", Strings.AppLanguage);
                m_ExpOptViewObj.sysGrpBox_NamConvText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_NAM_CONV", Strings.AppLanguage);
                m_ExpOptViewObj.sysGroupBox_DestText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_DEST", Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_BrowseText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_ExportText = ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_CancelText = ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Strings.AppLanguage);
                m_ExpOptViewObj.sysGrpBox_FolderTreeText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GRPBOX_FOLDER_TREE_EXPORT", Strings.AppLanguage);
                m_ExpOptViewObj.sysLbl_EMLMsgText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EMLMSG", Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelSamAccountnameText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_SAMACCOUNTNAME", Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelSamActDescText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_SAMACT_DESC", Strings.AppLanguage);
                m_ExpOptViewObj.sysButtonBackText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_BACK", Strings.AppLanguage);
                m_ExpOptViewObj.sysButtonValidateText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_BUTTON_VALIDATE", Strings.AppLanguage);
            }
            catch (System.Exception exp)
            {
                m_LogObj.LogError(CLASS_NAME, "InitializeControlTextFromResource", exp);
            }
        }
    }
}
