/*
 * Presenter for an export options view: it reads the chosen format (ExpAs) and export type
 * (ExpType) from the view, checks the destination path, folder selection or account name, and
 * reports the result through the view's ExportCanceled flag. The constructor stores the view and
 * makes sure the shared resource string manager exists. InitializeControlTextFromResource then
 * fills the view's captions from that manager. ExportClicked calls validateUser for EXCHANGE
 * exports, which looks the account up through ADOperations and marks the text box font. Each entry
 * point catches and logs its own exceptions rather than passing them to the caller.
 */
using System;
using System.Text;
using Microsoft.Win32;
using Logger;
using PrinoVex.Gadgets;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using TORTEZA.ADExchangeManager;

namespace RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter
{
    internal class ExportOptionViewPST_MSG_EMLPresenter
    {
        #region vars
        /// <summary>
        /// Passed as the class argument of every LogError call and used to name the logger.
        /// </summary>
        private const string CLASS_NAME = "ExportOptionPresenter";
        /// <summary>
        /// Static, so all instances share one logger, and each constructor call replaces it with a
        /// new one.
        /// </summary>
        private static ExceptionLogger m_LogObj;
        #endregion

        #region Class Var
        /// <summary>
        /// The view that all reads and writes go through; it is set only in the constructor.
        /// </summary>
        private ExportOptionView_PST_MSG_EML m_ExpOptViewObj;        
        #endregion

        #region Constructor
        /// <summary>
        /// ExportOptionPresenter method
        /// </summary>
        public ExportOptionViewPST_MSG_EMLPresenter(ExportOptionView_PST_MSG_EML p_ExportOptionViewObj)
        {
            // The logger must exist before Init runs, because Init's catch block logs through it.
            m_LogObj = new ExceptionLogger(CLASS_NAME);

            m_ExpOptViewObj = p_ExportOptionViewObj;
            Init();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Init method
        /// </summary>
        private void Init()
        {
            try
            {
                // A failure here is logged and construction still completes, so the presenter is
                // usable without the resource manager.
                InitializeControlLabelsFrmResource();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "Init", ex);
            }
        }

        /// <summary>
        /// InitializeControlLabelsFrmResource method
        /// </summary>
        private void InitializeControlLabelsFrmResource()
        {
            try
            {
                // The manager is created lazily and shared, so whichever code runs first builds it
                // and later calls reuse it. The base name joins this type's namespace with
                // ".OutlookComponent", giving
                // "RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter.OutlookComponent".
                // The resources come from the assembly that contains OutlookStyleUIView.
                if (Common.ClassObjects.ResourceStrManager == null)
                    Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "InitializeControlLabelsFrmResource", ex);
            }
        }

        /// <summary>
        /// Returns true only for a complete-store export whose account name is non-empty and found
        /// by SearchUser. Every other export type returns false without any check or alert. An
        /// exception is logged under the name "ExportClicked", and the method then returns whatever
        /// l_isValidUser held at that point.
        /// </summary>
        internal bool validateUser()
        {
            bool l_isValidUser = false;
            try
            {
                if (m_ExpOptViewObj.ExpType == Common.ExportType.ExpComplStore)
                {
                    // An empty account name is reported to the user and rejected before any
                    // directory lookup is made.
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.sysTextBoxSamActNameText))
                    {
                        Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.ENTER_SAMACTNAME_EXPORT, Choice.Ok, IconType.Error);
                        return false;
                    }

                    string l_userName = m_ExpOptViewObj.sysTextBoxSamActNameText;

                    if (!string.IsNullOrEmpty(l_userName))
                    {
                        ADOperations l_adOpObj = new ADOperations();

                        // The lookup result decides both the return value and the visual mark
                        // applied to the account text box.
                        l_isValidUser = l_adOpObj.SearchUser(l_userName);
                        if (l_isValidUser)
                        {
                            // An underlined name means the account was found; a struck-out name
                            // means it was not. This gives the user feedback in the view itself.
                            m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Underline);
                        }
                        else
                        {
                            m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Strikeout);
                        }
                   
                    }
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "ExportClicked", ex);
            }
            return l_isValidUser;
        }
        /// <summary>
        /// ExportClicked method
        /// </summary>
        internal void ExportClicked()
        {
            try
            {
                // This stays false on every path except an EXCHANGE export, and it is only read
                // for EXCHANGE complete-store exports.
                bool isValidUser = false;
                // EXCHANGE exports skip all destination path checks; only the account name is
                // validated.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE)
                {                                        
                    isValidUser = validateUser();
                }
                else
                {
                    if (m_ExpOptViewObj.ExpAs == Common.ExportAs.MSG || m_ExpOptViewObj.ExpAs == Common.ExportAs.EML || m_ExpOptViewObj.ExpAs == Common.ExportAs.PDF)
                    {
                        string l_NmConv = m_ExpOptViewObj.NameConv.ToString();
                    }

                    // A null or empty destination shows an alert and returns, leaving
                    // ExportCanceled unchanged.
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.DestPath))
                    {
                        Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_DESTINATION_EXPORT, Choice.Ok, IconType.Error);
                        return;
                    }

                    // Only the parent directory is checked, not the destination itself. A path
                    // that splits into exactly two segments on '\' is still accepted when its
                    // parent is missing. For example, "E:\Out" on an absent drive splits into
                    // ["E:", "Out"], and a root "C:\" has a null parent, so Directory.Exists
                    // returns false, and it splits into ["C:", ""]. By contrast, "X:\Missing\Sub"
                    // splits into three segments and is rejected.
                    if ((!Directory.Exists(Path.GetDirectoryName(m_ExpOptViewObj.DestPath))) && (m_ExpOptViewObj.DestPath != null))
                    {
                        string[] l_LocalPathSplit = (m_ExpOptViewObj.DestPath).Split('\\');
                        if (l_LocalPathSplit.Length != 2)
                        {
                            Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.DEST_DIR_DOES_NOT_EXITS, Choice.Ok, IconType.Error);
                            return;
                        }
                    }
                }
                // A folder export needs at least one selection in the view, whatever the format,
                // EXCHANGE included.
                if ((m_ExpOptViewObj.ExpType == Common.ExportType.ExpFolders) && !(m_ExpOptViewObj.CheckIfMailsSelectedForExport()))
                {
                    Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_FOLDERS_TO_EXPORT, Choice.Ok, IconType.Error);
                    return;
                }
                // Clearing ExportCanceled is how a successful check reaches the view. Each failed
                // check above returns first, leaving the flag as it was.
                if (m_ExpOptViewObj.ExpAs != Common.ExportAs.EXCHANGE)
                {
                    m_ExpOptViewObj.ExportCanceled = false;
                }

                // For EXCHANGE, the flag is cleared only for a complete-store export with a found
                // account. An EXCHANGE folder export never clears it here, because validateUser
                // returns false for that type.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE && m_ExpOptViewObj.ExpType == Common.ExportType.ExpComplStore)
                {
                    if (isValidUser == true)
                    {
                        m_ExpOptViewObj.ExportCanceled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the view or from the checks are logged, and the flag keeps
                // whatever value it had reached.
                m_LogObj.LogError(CLASS_NAME, "ExportClicked", ex);
            }
        }

        /// <summary>
        /// BrowseClicked method
        /// </summary>
        internal void BrowseClicked()
        {
            try
            {
                // Both branches open a folder picker, so PST and the other formats all choose a
                // folder rather than a file. If the user cancels, the text box and DestPath keep
                // their old values.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.PST)
                {
                    System.Windows.Forms.FolderBrowserDialog l_fd = new System.Windows.Forms.FolderBrowserDialog();
                    if (System.Windows.Forms.DialogResult.OK == l_fd.ShowDialog())
                    {                        
                        // The text box and DestPath are set together, so the path shown matches
                        // the path that ExportClicked validates.
                        m_ExpOptViewObj.sysTextBoxText = l_fd.SelectedPath;
                        m_ExpOptViewObj.DestPath = l_fd.SelectedPath;
                    }
                    // The dialog is disposed once it closes, whether the user chose a folder or
                    // cancelled.
                    l_fd.Dispose();
                    l_fd = null;
                }
                else
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    if (System.Windows.Forms.DialogResult.OK == folderBrowserDialog.ShowDialog())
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
        /// CancelClicked method
        /// </summary>
        internal void CancelClicked()
        {
            try
            {
                // This is the opposite of ExportClicked's success path: setting the flag marks the
                // export as abandoned.
                m_ExpOptViewObj.ExportCanceled = true;
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "CancelClicked", ex);
            }
        }

        /// <summary>
        /// InitializeControlTextFromResource method
        /// </summary>
        internal void InitializeControlTextFromResource()
        {
            try
            {
                // This repeats the lazy creation in InitializeControlLabelsFrmResource, so
                // captions can load even if that earlier attempt failed.
                if (Common.ClassObjects.ResourceStrManager == null)
                    Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);

                // Each caption is looked up by key in Common.Strings.AppLanguage. If one lookup
                // throws, the remaining assignments are skipped and the error is logged, so later
                // captions keep their previous text.
                m_ExpOptViewObj.sysLabel_TitleText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_TITLE", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysgroupBox_ExportAsText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_EXPORT_AS", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_PSTText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_PST", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_MSGText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_MSG", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_EMLText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_EML", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_PDFText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_EXCHANGE", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabel_PSTDescpnText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_PSTDESC", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabel_MSGDescpnText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_MSGDESC", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelEMLDescpnText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EMLDESC", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelExchangeDecpnText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EXCHNAGEDESC", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysGrpBox_NamConvText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_NAM_CONV", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysGroupBox_DestText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_DEST", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_BrowseText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysButton_CancelText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysGrpBox_FolderTreeText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GRPBOX_FOLDER_TREE_EXPORT", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLbl_EMLMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EMLMSG", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelSamAccountnameText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_SAMACCOUNTNAME", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysLabelSamActDescText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_SAMACT_DESC", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysButtonBackText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_BACK", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysButtonValidateText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_BUTTON_VALIDATE", Common.Strings.AppLanguage);
            }
            catch (Exception ex)
            {
                // Failures are logged and not shown to the user; the view stays open with whatever
                // captions were already set.
                m_LogObj.LogError(CLASS_NAME, "InitializeControlTextFromResource", ex);
            }
        }
        #endregion

    }
}
