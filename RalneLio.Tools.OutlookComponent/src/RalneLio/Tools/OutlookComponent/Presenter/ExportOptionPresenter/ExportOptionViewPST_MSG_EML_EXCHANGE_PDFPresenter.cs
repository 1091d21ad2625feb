/*
 * Presenter for an export-options dialog that checks what the user entered before an export runs.
 * The constructor creates the logger, keeps the view and makes sure the shared resource-string
 * manager exists. The view then calls ExportClicked, BrowseClicked, CancelClicked and
 * InitializeControlTextFromResource. The outcome is reported through the view's ExportCanceled
 * flag. CancelClicked sets it to true, and ExportClicked clears it only when every check passes.
 * Each method catches and logs its own exceptions instead of passing them to the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data.Common;
using PrinoVex.Gadgets;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using System.Drawing;

namespace RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter
{
    // Use this for Exchange mailbox only and not for Live Exchange 

    internal class ExportOptionViewPST_MSG_EML_EXCHANGE_PDFPresenter
    {
        /// <summary>
        /// Passed to the logger's constructor and as the first argument of every LogError call, so
        /// entries from this presenter share one source name.
        /// </summary>
        private const string CLASS_NAME = "ExportOptionPresenter";

        #region Class Variables

        /// <summary>
        /// Static, so every instance shares it. Each constructor replaces it, which means all
        /// instances log through the logger of the most recently built presenter.
        /// </summary>
        private static Logger.ExceptionLogger m_LogObj;
        /// <summary>
        /// All input is read from this view and all results are written back to it. The presenter
        /// keeps no other per-instance state.
        /// </summary>
        ExportOptionViewPST_MSG_EML_EXCHANGE_PDF m_ExpOptViewObj;

        #endregion

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExportOptionViewPST_MSG_EML_EXCHANGE_PDFPresenter(
                                        ExportOptionViewPST_MSG_EML_EXCHANGE_PDF p_ExportOptionViewObj)
        {
            // The logger is created before Init runs, so Init's catch block already has a logger
            // to write to.
            m_LogObj = new Logger.ExceptionLogger(CLASS_NAME);
            m_ExpOptViewObj = p_ExportOptionViewObj;

            // If Init fails, the error is logged and construction still completes.
            Init();
        }
        #endregion

        #region Other Functions

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init()
        {
            try
            {
                InitializeControlLabelsFrmResource();
            }
            catch (Exception e)
            {
                m_LogObj.LogError(CLASS_NAME, "Init", e);
            }
        }

        /// <summary>
        /// Initialize all control text from the resource file.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeControlLabelsFrmResource()
        {
            try
            {
                // Lazily creates the process-wide manager that InitializeControlTextFromResource
                // also uses. The base name is this type's namespace plus ".OutlookComponent",
                // which gives
                // "RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter.OutlookComponent".
                // Resources are loaded from the assembly that contains OutlookStyleUIView.
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(
                    this.GetType().Namespace + ".OutlookComponent",
                    typeof(OutlookStyleUIView).Assembly);
                }
            }
            catch (Exception e)
            {
                m_LogObj.LogError(CLASS_NAME, "InitializeControlLabelsFrmResource", e);
            }
        }

        /// <summary>
        /// Weather the SAM User in AD or not
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool validateUser()
        {
            // Starts as false, so any export type other than Full_Mailbox returns false without an
            // AD lookup.
            bool res = false;
            try
            {
                if (m_ExpOptViewObj.ExpType == Common.ExportType.Full_Mailbox)
                {
                    // An empty account name shows an alert and returns false before any directory
                    // query is made.
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.sysTextBoxSamActNameText))
                    {
                        Util.ShowAlert(Common.Strings.Company, Common.Strings.Company +
                            " " + Common.Strings.Product,
                            Common.Message.ENTER_SAMACTNAME_EXPORT, Choice.YESNO,
                            IconType.INFORMATION);
                        return false;
                    }
                    string sAMActName = m_ExpOptViewObj.sysTextBoxSamActNameText;
                    if (!string.IsNullOrEmpty(sAMActName))
                    {
                        // Looks the account up through the AD operations object. The text box font
                        // gives visual feedback: underline when the account is found, strikeout
                        // when it is not.
                        TORTEZA.ADExchangeManager.ADOperations adOps = new TORTEZA.ADExchangeManager.ADOperations();
                        res = adOps.SearchUser(sAMActName);
                        if (res)
                        {
                            m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Underline);
                        }
                        else
                            m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Strikeout);
                    }
                }
            }
            catch (Exception e)
            {
                // On an exception the method returns whatever res held at that moment.
                m_LogObj.LogError(CLASS_NAME, "ExportClicked", e);
            }
            return res;
        }
        /// <summary>
        /// On click of the export button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportClicked()
        {
            try
            {
                bool res = false;
                // Exchange exports skip the destination-path checks. The lookup result is kept in
                // res and decides, further down, whether the cancel flag is cleared.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE)
                {
                    res = validateUser();
                }
                else 
                {
                    // File exports need a destination. An empty path shows an alert and returns,
                    // which leaves ExportCanceled as it was.
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.DestPath))
                    {
                        Util.ShowAlert(Common.Strings.Company,
                            Common.Strings.Company + " " + Common.Strings.Product,
                            Common.Message.SELECT_DESTINATION_EXPORT, Choice.YESNO,
                            IconType.INFORMATION);

                        return;
                    }
                    // When the parent folder of DestPath does not exist, the path is split on
                    // backslashes and accepted only if it has exactly two parts. For example,
                    // "X:\Out" on a missing drive splits into "X:" and "Out" and passes. "C:\a\b"
                    // with no "C:\a" splits into three parts and raises the alert.
                    if (!Directory.Exists(Path.GetDirectoryName(m_ExpOptViewObj.DestPath))
                        && m_ExpOptViewObj.DestPath != null)
                    {
                        string[] destPathParts = m_ExpOptViewObj.DestPath.Split(@"\".ToCharArray());
                        if (destPathParts.Length != 2)
                        {
                            Util.ShowAlert(Common.Strings.Company,
                            Common.Strings.Company + " " + Common.Strings.Product,
                            Common.Message.DEST_DIR_DOES_NOT_EXITS, Choice.YESNO,
                            IconType.INFORMATION);

                            return;
                        }
                    }
                }
                // This check applies to every export target, Exchange included. A folder-based
                // export with no mail selected stops here.
                if (m_ExpOptViewObj.ExpType == Common.ExportType.ExpFolders &&
                    !m_ExpOptViewObj.CheckIfMailsSelectedForExport())
                {
                    Util.ShowAlert(Common.Strings.Company,
                            Common.Strings.Company + " " + Common.Strings.Product,
                            Common.Message.SELECT_FOLDERS_TO_EXPORT, Choice.YESNO,
                            IconType.INFORMATION);

                    return;
                }
                // For non-Exchange targets, reaching this point means all checks passed, so the
                // cancel flag is cleared and the export can proceed.
                if (m_ExpOptViewObj.ExpAs != Common.ExportAs.EXCHANGE)
                    m_ExpOptViewObj.ExportCanceled = false;
                // For Exchange, the flag is cleared only for a Full_Mailbox export whose account
                // was found. Any other Exchange export type leaves the flag unchanged, because
                // validateUser returns false for those types.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE && m_ExpOptViewObj.ExpType == Common.ExportType.Full_Mailbox)
                {
                    if(res)
                        m_ExpOptViewObj.ExportCanceled = false;
                }
            }
            catch (Exception e)
            {
                m_LogObj.LogError(CLASS_NAME, "ExportClicked", e);
            }
        }

        /// <summary>
        /// To browse the destination path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BrowseClicked()
        {
            try
            {
                // Both branches behave the same. If the user picks a folder, the path is copied
                // into the text box and into DestPath. If the dialog is dismissed, both stay
                // unchanged.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.PST)
                {
                    FolderBrowserDialog objFldrBrowsDialog = new FolderBrowserDialog();
                    if (System.Windows.Forms.DialogResult.OK == objFldrBrowsDialog.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = objFldrBrowsDialog.SelectedPath;
                        m_ExpOptViewObj.DestPath = objFldrBrowsDialog.SelectedPath;
                    }
                    // The dialog is disposed after each use, so every click creates a fresh
                    // dialog.
                    objFldrBrowsDialog.Dispose();
                    objFldrBrowsDialog = null;
                }
                else
                {
                    FolderBrowserDialog objFldrBrowsDialog = new FolderBrowserDialog();
                    if (System.Windows.Forms.DialogResult.OK == objFldrBrowsDialog.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = objFldrBrowsDialog.SelectedPath;
                        m_ExpOptViewObj.DestPath = objFldrBrowsDialog.SelectedPath;
                    }
                    objFldrBrowsDialog.Dispose();
                    objFldrBrowsDialog = null;
                }
            }
            catch (Exception e)
            {
                m_LogObj.LogError(CLASS_NAME, "BrowseClicked", e);
            }
        }

        /// <summary>
        /// Cancel the Conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CancelClicked()
        {
            try
            {
                // The view reads this flag to learn that no export should run. ExportClicked
                // clears it again only after a successful validation.
                m_ExpOptViewObj.ExportCanceled = true;
            }
            catch (Exception e)
            {
                m_LogObj.LogError(CLASS_NAME, "CancelClicked", e);
            }
        }

        /// <summary>
        /// Initialize all control text from the resource file.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitializeControlTextFromResource()
        {
            try
            {
                // Repeats the lazy creation from construction, so labels still load even if the
                // constructor's attempt failed.
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(
                    this.GetType().Namespace + ".OutlookComponent",
                    typeof(OutlookStyleUIView).Assembly);
                }

                // Control Text

                m_ExpOptViewObj.sysLabel_TitleText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_LABEL_TITLE", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysgroupBox_ExportAsText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_GROUPBOX_EXPORT_AS", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_PSTText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_RADIO_PST", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_MSGText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_RADIO_MSG", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_EMLText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_RADIO_EML", Common.Strings.AppLanguage);
                // The PDF radio button's caption is read from the EXPORTOPTION_RADIO_EXCHANGE key.
                m_ExpOptViewObj.sysRadioBtn_PDFText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_RADIO_EXCHANGE", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabel_PSTDescpnText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_LABEL_PSTDESC", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabel_MSGDescpnText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_LABEL_MSGDESC", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelEMLDescpnText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_LABEL_EMLDESC", Common.Strings.AppLanguage);
                // The key name is spelled EXCHNAGEDESC and must match the resource entry exactly
                // as written.
                m_ExpOptViewObj.sysLabelExchangeDecpnText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_LABEL_EXCHNAGEDESC", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysGrpBox_NamConvText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_GROUPBOX_NAM_CONV", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysGroupBox_DestText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "EXPORTOPTION_GROUPBOX_DEST", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_BrowseText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "COMMON_ACTION_BROWSE", Common.Strings.AppLanguage);
                // The Export button uses the same key as the main form's export command, so both
                // show the same caption.
                m_ExpOptViewObj.sysButton_ExportText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_CancelText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                      "COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysGrpBox_FolderTreeText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                        "EXPORTOPTION_GRPBOX_FOLDER_TREE_EXPORT", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLbl_EMLMsgText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                        "EXPORTOPTION_LABEL_EMLMSG", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelSamAccountnameText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                        "EXPORTOPTION_LABEL_SAMACCOUNTNAME", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelSamActDescText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                        "EXPORTOPTION_LABEL_SAMACT_DESC", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysButtonBackText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                        "EXPORTOPTION_LABEL_BACK", Common.Strings.AppLanguage);
                // The last assignment sets the caption of the button whose click leads to the
                // account lookup in validateUser.
                m_ExpOptViewObj.sysButtonValidateText =
                    Common.ClassObjects.ResourceStrManager.GetString(
                        "EXPORTOPTION_BUTTON_VALIDATE", Common.Strings.AppLanguage);

            }
            catch (Exception e)
            {
                // The assignments run in order, so if one fails, the labels before it keep their
                // new text and the labels after it keep their old text.
                m_LogObj.LogError(CLASS_NAME, "InitializeControlTextFromResource", e);
            }
        }
        #endregion
    }
}
