/*
 * Presenter for the export options dialog: it fills the view's captions from the shared resource
 * manager, checks the destination path and the target mailbox account or Office 365 address, and
 * records the outcome by setting the view's ExportCanceled flag. The view drives it through the
 * click handlers, and ExportClicked picks its checks by the view's ExpAs value, calling
 * validateUser for Exchange and the path checks for file formats. The logger is static, so each
 * new presenter replaces it for all instances. The resource manager is shared program-wide and
 * created by whichever caller first finds it null.
 */
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TORTEZA.ADExchangeManager;
using GalneVan.Tools;
using RalneLio.Tools.OutlookComponent.Classes;
using RalneLio.Tools.OutlookComponent.View.ExportOptionView;

namespace RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter
{
    /// <summary>
    /// Most state lives on the view; the handlers read ExpAs, ExpType, DestPath and the account
    /// text from it and write captions, fonts and ExportCanceled back.
    /// </summary>
    internal class ExportOptionViewPresenter
    {
        /// <summary>
        /// Static, so it is shared by every presenter of this type and overwritten by each
        /// constructor with the common-structure logger.
        /// </summary>
        private static global::Logger.ExceptionLogger m_LogObj;

        private OutlookCompCommonStructures m_objCommonStruct;

        private ExportOptionView m_ExpOptViewObj;

        public bool m_exportExchange2013;

        /// <summary>
        /// The logger is fetched before Init because Init's catch block logs through it.
        /// </summary>
        public ExportOptionViewPresenter(ExportOptionView p_ExportOptionViewObj)
        {
            this.m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            ExportOptionViewPresenter.m_LogObj = this.m_objCommonStruct.GetLoggerInstance();
            this.m_ExpOptViewObj = p_ExportOptionViewObj;
            this.Init();
        }

        private void Init()
        {
            try
            {
                this.InitializeControlLabelsFrmResource();
            }
            catch (global::System.Exception e)
            {
                ExportOptionViewPresenter.m_LogObj.LogError("ExportOptionPresenter", "Init", e);
            }
        }

        private void InitializeControlLabelsFrmResource()
        {
            try
            {
                // Built only if no other code has built it yet, with a base name made from this
                // runtime type's namespace plus ".OutlookComponent".
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new global::SYSLocalLibrary.ClassResourceManager(base.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }
                // Each caption is looked up by key in the current AppLanguage; a failure on any
                // key stops the remaining assignments and is only logged.
                this.m_ExpOptViewObj.sysLabel_TitleText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_TITLE", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysButton_BrowseText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysButton_CancelText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysButtonBackText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_BACK", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysGroupBox_DestText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_DEST", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysGrpBox_FolderTreeText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GRPBOX_FOLDER_TREE_EXPORT", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysGrpBox_NamConvText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_NAM_CONV", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysgroupBox_PSTOptionText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_PSTOPTIONS", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.syscheckBox_SplitPST = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_CHECKBOX_SPLIPST", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.syslbl_GB = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LBL_GB", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysgroupBox_MailFilterOption = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_MAILFILTER", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.syslbl_ToDate = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LBL_TODATE", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.syslbl_FromDate = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LBL_FROMDATE", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysLableInvalidUser = Common.ClassObjects.ResourceStrManager.GetString("INVALID_USER", Common.Strings.AppLanguage);
            }
            catch (global::System.Exception e)
            {
                ExportOptionViewPresenter.m_LogObj.LogError("ExportOptionPresenter", "InitializeControlLabelsFrmResource", e);
            }
        }

        /// <summary>
        /// Synchronous account check for Exchange export. It returns true only when ExpType is
        /// ExpAllSelectedItems and the entered account is found in Active Directory; any other
        /// export type returns false without a search. The result is also shown in the view:
        /// underlined text for a found account, struck-out text otherwise.
        /// </summary>
        internal bool validateUser()
        {
            bool blResult = false;
            TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials exchangeUserCredentials = this.m_ExpOptViewObj.ExchangeUserCredentials;
            bool result;
            try
            {
                // Shows the waiting indicator before the directory search, which is cleared again
                // at the end of the search branch.
                if (!this.m_ExpOptViewObj.sysLableWaiting)
                {
                    this.m_ExpOptViewObj.sysLableWaiting = true;
                }
                if (this.m_ExpOptViewObj.ExpType == Common.ExportType.ExpAllSelectedItems)
                {
                    // An empty account name is rejected with an alert and false before any search.
                    if (string.IsNullOrEmpty(this.m_ExpOptViewObj.sysTextBoxSamActNameText))
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.ENTER_SAMACTNAME_EXPORT, Choice.OK, IconType.ERROR);
                        result = false;
                    }
                    else
                    {
                        string sysTextBoxSamActNameText = this.m_ExpOptViewObj.sysTextBoxSamActNameText;
                        if (!string.IsNullOrEmpty(sysTextBoxSamActNameText))
                        {
                            ADOperations aDOperations = new ADOperations();
                            // In Exchange 2013 mode the search without explicit credentials is
                            // skipped; otherwise it runs first, and the credentialed search
                            // against ExchangeActDirIP runs only if it fails and credentials were
                            // supplied.
                            if (!this.m_ExpOptViewObj.ExportExchang13)
                            {
                                blResult = aDOperations.SearchUser(sysTextBoxSamActNameText);
                            }
                            if (!blResult && exchangeUserCredentials != null)
                            {
                                blResult = aDOperations.SearchUser(sysTextBoxSamActNameText, exchangeUserCredentials.UserAdmin.UserName, exchangeUserCredentials.UserAdmin.Password, exchangeUserCredentials.ExchangeActDirIP);
                            }
                            if (blResult)
                            {
                                if (this.m_ExpOptViewObj.sysLableInvalidUserVisible)
                                {
                                    this.m_ExpOptViewObj.sysLableInvalidUserVisible = false;
                                }
                                this.m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Underline);
                            }
                            else
                            {
                                this.m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Strikeout);
                                // The invalid-user label is shown only in Exchange 2013 mode; in
                                // other modes the struck-out font is the only sign.
                                if (this.m_ExpOptViewObj.ExportExchang13)
                                {
                                    this.m_ExpOptViewObj.sysLableInvalidUserVisible = true;
                                }
                            }
                        }
                        if (this.m_ExpOptViewObj.sysLableWaiting)
                        {
                            this.m_ExpOptViewObj.sysLableWaiting = false;
                        }
                        result = blResult;
                    }
                }
                else
                {
                    result = blResult;
                }
            }
            catch (global::System.Exception e)
            {
                // The exception is logged and the method returns whatever blResult held, false
                // unless a search had already succeeded.
                ExportOptionViewPresenter.m_LogObj.LogError("ExportOptionPresenter", "ExportClicked", e);
                result = blResult;
            }
            return result;
        }

        /// <summary>
        /// Parameter-object form of the account check: the outcome goes into
        /// ValidateUserParam.m_blResult and m_objDone is then signalled, so a waiting caller reads
        /// the result after the signal. A null parameter returns at once without signalling. Unlike
        /// the parameterless overload it also handles Office 365 and changes no fonts or labels.
        /// </summary>
        internal void validateUser(object p_objParam)
        {
            if (p_objParam == null)
            {
                return;
            }
            bool blResult = false;
            TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials exchangeUserCredentials = this.m_ExpOptViewObj.ExchangeUserCredentials;
            // The cast sits before the try, so a wrong parameter type throws here without reaching
            // the finally block and nothing is signalled.
            ValidateUserParam validateUserParam = (ValidateUserParam)p_objParam;
            try
            {
                // Office 365 takes priority over ExpType: the address is checked only against the
                // Office 365 admin credentials.
                if (this.m_ExpOptViewObj.ExpAs == Common.ExportAs.Office365)
                {
                    if (string.IsNullOrEmpty(this.m_ExpOptViewObj.sysTextBoxSamActNameText))
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.ENTER_SAMACTNAME_EXPORT, Choice.OK, IconType.ERROR);
                    }
                    else
                    {
                        // Without saved admin credentials the result stays false and no alert is
                        // shown.
                        if (exchangeUserCredentials != null && exchangeUserCredentials.UserAdmin != null)
                        {
                            string sysTextBoxSamActNameText = this.m_ExpOptViewObj.sysTextBoxSamActNameText;
                            Regex rgx = new Regex("^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$");
                            blResult = (rgx.Match(sysTextBoxSamActNameText).Success ? new ADOperations().ValidateOffice365EmailID(sysTextBoxSamActNameText, exchangeUserCredentials.UserAdmin.UserName, exchangeUserCredentials.UserAdmin.Password, false) : false);
                        }
                    }
                }
                else if (this.m_ExpOptViewObj.ExpType == Common.ExportType.ExpAllSelectedItems)
                {
                    if (string.IsNullOrEmpty(this.m_ExpOptViewObj.sysTextBoxSamActNameText))
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.ENTER_SAMACTNAME_EXPORT, Choice.OK, IconType.ERROR);
                    }
                    else
                    {
                        string sysTextBoxSamActNameText = this.m_ExpOptViewObj.sysTextBoxSamActNameText;
                        if (!string.IsNullOrEmpty(sysTextBoxSamActNameText))
                        {
                            ADOperations aDOperations = new ADOperations();
                            // Same search order as the parameterless overload: the plain search
                            // unless in Exchange 2013 mode, then the credentialed search if that
                            // failed.
                            if (!this.m_ExpOptViewObj.ExportExchang13)
                            {
                                blResult = aDOperations.SearchUser(sysTextBoxSamActNameText);
                            }
                            if (!blResult && exchangeUserCredentials != null)
                            {
                                blResult = aDOperations.SearchUser(sysTextBoxSamActNameText, exchangeUserCredentials.UserAdmin.UserName, exchangeUserCredentials.UserAdmin.Password, exchangeUserCredentials.ExchangeActDirIP);
                            }
                        }
                    }
                }
            }
            catch (global::System.Exception e)
            {
                ExportOptionViewPresenter.m_LogObj.LogError("ExportOptionPresenter", "ExportClicked", e);
            }
            finally
            {
                // Runs on success, failure and exception alike, so once the try block has started
                // a caller blocked on m_objDone is released.
                validateUserParam.m_blResult = blResult;
                if (validateUserParam.m_objDone != null)
                {
                    validateUserParam.m_objDone.Set();
                }
            }
        }

        /// <summary>
        /// Returns true when the path is not acceptable, so callers treat true as an error. Null or
        /// empty paths, any forward slash, and a doubled backslash in a path not starting with a
        /// backslash are rejected: C:\\Exports (two backslashes) gives true, while \\server\share
        /// gives false because the leading backslash exempts network paths.
        /// </summary>
        internal bool ValidateExportPath(string p_strDestPath)
        {
            bool result = false;
            try
            {
                if (string.IsNullOrEmpty(p_strDestPath) || ((!p_strDestPath.StartsWith("\\") && p_strDestPath.Contains("\\\\")) || p_strDestPath.Contains("/")))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (global::System.Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Lighter variant of ExportClicked with no destination or account checks: it only refuses
        /// a folder export with no mails selected, and accepts any non-Exchange target by clearing
        /// ExportCanceled.
        /// </summary>
        internal void ExportClickedForPrinter()
        {
            try
            {
                if (this.m_ExpOptViewObj.ExpType == Common.ExportType.ExpFolders && !this.m_ExpOptViewObj.CheckIfMailsSelectedForExport())
                {
                    // DestPath is cleared along with the alert, so the user must choose the
                    // destination again.
                    this.m_ExpOptViewObj.DestPath = null;
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_FOLDERS_TO_EXPORT, Choice.OK, IconType.ERROR);
                }
                else if (this.m_ExpOptViewObj.ExpAs != Common.ExportAs.EXCHANGE)
                {
                    this.m_ExpOptViewObj.ExportCanceled = false;
                }
            }
            catch (global::System.Exception e)
            {
                ExportOptionViewPresenter.m_LogObj.LogError("ExportOptionPresenter", "ExportClickedForPrinter", e);
            }
        }

        /// <summary>
        /// Accepts the dialog by setting ExportCanceled to false only when every check for the
        /// chosen ExpAs passes; each failed check shows an alert and returns, leaving the flag as
        /// it was. Exchange targets go through validateUser, Office 365 targets skip the path
        /// checks, and every other format has its destination path checked.
        /// </summary>
        internal void ExportClicked()
        {
            try
            {
                bool blResult = false;
                if (this.m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE)
                {
                    blResult = this.validateUser();
                }
                else if (this.m_ExpOptViewObj.ExpAs != Common.ExportAs.Office365)
                {
                    // File-based formats need a destination; the checks run in order: empty,
                    // malformed (ValidateExportPath returns true), then existence.
                    if (string.IsNullOrEmpty(this.m_ExpOptViewObj.DestPath))
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_DESTINATION_EXPORT, Choice.OK, IconType.ERROR);
                        return;
                    }
                    else if (this.ValidateExportPath(this.m_ExpOptViewObj.DestPath))
                    {
                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.DEST_DIR_DOES_NOT_EXITS, Choice.OK, IconType.ERROR);
                        return;
                    }
                    else
                    {
                        // A folder that does not exist is accepted only if it is a bare drive root
                        // found in the system drive list.
                        if (!Directory.Exists(this.m_ExpOptViewObj.DestPath) && !string.IsNullOrEmpty(this.m_ExpOptViewObj.DestPath))
                        {
                            // Splitting on backslash must give exactly two parts: "D:\" gives "D:"
                            // and "" and passes, "D:\a\b" gives three and is rejected;
                            // "D:\missing" also gives two and is left to the drive match below.
                            if (this.m_ExpOptViewObj.DestPath.Split(new char[]
                            {
                                '\\'
                            }).Length != 2)
                            {
                                SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.DEST_DIR_DOES_NOT_EXITS, Choice.OK, IconType.ERROR);
                                return;
                            }
                            // Errors from the root or drive lookups are swallowed and the export
                            // continues as if the path had passed.
                            try
                            {
                                // A relative path such as "folder\" splits into two parts but has
                                // an empty root, so it is rejected here.
                                if (string.IsNullOrEmpty(Path.GetPathRoot(this.m_ExpOptViewObj.DestPath)))
                                {
                                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.DEST_DIR_DOES_NOT_EXITS, Choice.OK, IconType.ERROR);
                                    return;
                                }
                                else
                                {
                                    bool driveFound = false;
                                    foreach (DriveInfo driveInfo in DriveInfo.GetDrives())
                                    {
                                        // The whole path, not just its root, must equal a drive's
                                        // root directory ignoring case, so "d:\" matches drive
                                        // "D:\" but "D:\missing" matches none.
                                        if (driveInfo.RootDirectory.ToString().ToLower().Equals(this.m_ExpOptViewObj.DestPath.ToLower()))
                                        {
                                            driveFound = true;
                                            break;
                                        }
                                    }
                                    if (!driveFound)
                                    {
                                        SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.DEST_DIR_DOES_NOT_EXITS, Choice.OK, IconType.ERROR);
                                        return;
                                    }
                                }
                            }
                            catch (global::System.Exception)
                            {
                            }
                        }
                    }
                }
                else
                {
                    TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials exchangeUserCredentials = this.m_ExpOptViewObj.ExchangeUserCredentials;
                }
                Path.IsPathRooted(this.m_ExpOptViewObj.DestPath);
                // Applies to every target after the target checks: a folder export with no mails
                // selected is refused and DestPath cleared.
                if (this.m_ExpOptViewObj.ExpType == Common.ExportType.ExpFolders && !this.m_ExpOptViewObj.CheckIfMailsSelectedForExport())
                {
                    this.m_ExpOptViewObj.DestPath = null;
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_FOLDERS_TO_EXPORT, Choice.OK, IconType.ERROR);
                }
                else
                {
                    // Non-Exchange targets are accepted here; Exchange targets are accepted only
                    // for ExpAllSelectedItems with a found account, so other Exchange export types
                    // leave ExportCanceled unchanged.
                    if (this.m_ExpOptViewObj.ExpAs != Common.ExportAs.EXCHANGE)
                    {
                        this.m_ExpOptViewObj.ExportCanceled = false;
                    }
                    if ((this.m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE && this.m_ExpOptViewObj.ExpType == Common.ExportType.ExpAllSelectedItems) && blResult)
                    {
                        this.m_ExpOptViewObj.ExportCanceled = false;
                    }
                }
            }
            catch (global::System.Exception e)
            {
                ExportOptionViewPresenter.m_LogObj.LogError("ExportOptionPresenter", "ExportClicked", e);
            }
        }

        /// <summary>
        /// Whatever the ExpAs value, a folder picker is shown and on OK the chosen folder is copied
        /// into both the text box and DestPath; on cancel both keep their values.
        /// </summary>
        internal void BrowseClicked()
        {
            try
            {
                if (this.m_ExpOptViewObj.ExpAs == Common.ExportAs.PST)
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    if (DialogResult.OK == folderBrowserDialog.ShowDialog())
                    {
                        this.m_ExpOptViewObj.sysTextBoxText = folderBrowserDialog.SelectedPath;
                        this.m_ExpOptViewObj.DestPath = folderBrowserDialog.SelectedPath;
                    }
                    folderBrowserDialog.Dispose();
                    folderBrowserDialog = null;
                }
                else
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    if (DialogResult.OK == folderBrowserDialog.ShowDialog())
                    {
                        this.m_ExpOptViewObj.sysTextBoxText = folderBrowserDialog.SelectedPath;
                        this.m_ExpOptViewObj.DestPath = folderBrowserDialog.SelectedPath;
                    }
                    folderBrowserDialog.Dispose();
                    folderBrowserDialog = null;
                }
            }
            catch (global::System.Exception e)
            {
                ExportOptionViewPresenter.m_LogObj.LogError("ExportOptionPresenter", "BrowseClicked", e);
            }
        }

        /// <summary>
        /// Marks the dialog as cancelled; the other handlers set the same flag to false when they
        /// accept.
        /// </summary>
        internal void CancelClicked()
        {
            try
            {
                this.m_ExpOptViewObj.ExportCanceled = true;
            }
            catch (global::System.Exception e)
            {
                ExportOptionViewPresenter.m_LogObj.LogError("ExportOptionPresenter", "CancelClicked", e);
            }
        }

        /// <summary>
        /// Fuller caption set than the constructor's, adding the export, validate and PDF settings
        /// buttons, the account labels, the waiting text and the hierarchy option; the constructor
        /// does not call it, so the view must. It uses the same lazily created resource manager and
        /// stops at the first failing lookup, logging the error.
        /// </summary>
        internal void InitializeControlTextFromResource()
        {
            try
            {
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new global::SYSLocalLibrary.ClassResourceManager(base.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }
                this.m_ExpOptViewObj.SplitPSTDescText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_SPLITDESC", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysLabel_TitleText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_TITLE", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysGrpBox_NamConvText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_NAM_CONV", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysGroupBox_DestText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_DEST", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysButton_BrowseText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysButton_CancelText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysGrpBox_FolderTreeText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GRPBOX_FOLDER_TREE_EXPORT", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysLbl_EMLMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EMLMSG", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysLabelSamAccountnameText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_SAMACCOUNTNAME", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysLabelSamActDescText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_SAMACT_DESC", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysButtonBackText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_BACK", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysButtonValidateText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_BUTTON_VALIDATE", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.sysLableWaitText = Common.ClassObjects.ResourceStrManager.GetString("WAIT_TILL_VALIDATE", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.btnPdfSettings_Text = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_BTN_PDFSETTING", Common.Strings.AppLanguage);
                this.m_ExpOptViewObj.MaintainHierrachyText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LBL_MAINTAINHIERARCHY", Common.Strings.AppLanguage);
            }
            catch (global::System.Exception e)
            {
                ExportOptionViewPresenter.m_LogObj.LogError("ExportOptionPresenter", "InitializeControlTextFromResource", e);
            }
        }
    }
}
