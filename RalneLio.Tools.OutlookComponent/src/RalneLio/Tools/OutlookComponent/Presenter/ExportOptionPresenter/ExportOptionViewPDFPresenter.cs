/*
 * Backs an export-options dialog: it checks the user's choices when Export is pressed, fills the
 * destination from a folder picker and loads every caption from a localized resource table. All
 * results go back through the view object passed to the constructor. ExportClicked clears the
 * view's ExportCanceled flag only when every check passes, and CancelClicked sets it. The shared
 * Common.ClassObjects.ResourceStrManager is created lazily by whichever method needs it first, so
 * InitializeControlTextFromResource does not depend on the constructor having succeeded. Failures
 * in each method are logged instead of thrown, so callers learn about problems only through alerts
 * and view state.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using SYSLocalLibrary;
using Gadgets = PrinoVex.Gadgets;

using System.IO;

namespace RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter
{
    internal class ExportOptionViewPDFPresenter
    {

        #region Constants

        /// <summary>
        /// Passed both to the logger's constructor and as the class argument of each LogError call.
        /// </summary>
        private const string CLASS_NAME = "ExportOptionPresenter";
        
        # endregion Constants

        #region Initializations
        /// <summary>
        /// Static, so each new presenter replaces the logger for every existing instance.
        /// </summary>
        private static Logger.ExceptionLogger m_LogObj = null;        
        /// <summary>
        /// The view every handler reads input from and writes results to; set once in the
        /// constructor and never checked for null.
        /// </summary>
        private ExportOptionViewPDF m_ExpOptViewObj = null;
        
        # endregion Initializations

        #region .NET Constructers

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExportOptionViewPDFPresenter(ExportOptionViewPDF p_ExportOptionViewObj)
        {
            // The logger is created before Init runs, because Init's catch block logs through it.
            m_LogObj = new Logger.ExceptionLogger(CLASS_NAME);
            m_ExpOptViewObj = p_ExportOptionViewObj;
            // Any exception from resource setup is caught and logged inside Init, so construction
            // itself does not fail for that reason.
            Init();
        }

        # endregion .NET Contructers        
        #region class Init()

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Init()
        {  
            try
            {
                InitializeControlLabelsFrmResource();                  
            }
            catch (Exception ex)
            {
                // Swallowed, so a missing resource table leaves the presenter usable and the later
                // text load retries creating it.
                m_LogObj.LogError(CLASS_NAME, "Init", ex);
            }
        }

        # endregion Init()

        #region GetLocalizedTextString(string p_key)

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeControlLabelsFrmResource()
        {
            try
            {
                // Created only once per process and shared through Common.ClassObjects, so other
                // components reuse the same manager.
                if(Common.ClassObjects.ResourceStrManager == null)
                {
                // The base name is this type's namespace plus ".OutlookComponent", for example
                // "RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter.OutlookComponent",
                // and it is looked up in the assembly that holds OutlookStyleUIView.
                Common.ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }                

            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "InitializeControlLabelsFrmResource", ex);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool validateUser()
        {
            // Stays false for any export type other than ExpMails, for an empty account name and
            // when the lookup throws.
            bool status=false;
            try
            {
                // Only mail exports need a target account, so other export types skip the lookup
                // entirely.
                if (m_ExpOptViewObj.ExpType == Common.ExportType.ExpMails)
                {
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.sysTextBoxSamActNameText))
                    {
                        //Showing a alert 
                        PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.ENTER_SAMACTNAME_EXPORT, Gadgets.Choice.OK, Gadgets.IconType.Info);

                        // Returns before any directory lookup, so the text box font is left
                        // unchanged.
                        return false;
                    }
                    string samAccountName = m_ExpOptViewObj.sysTextBoxSamActNameText;
                    if (!string.IsNullOrEmpty(samAccountName))
                    {
                        TORTEZA.ADExchangeManager.ADOperations objADopr = new TORTEZA.ADExchangeManager.ADOperations();
                        // The result drives both the return value and the font: underline marks a
                        // found account, strikeout one that was not found.
                        status = objADopr.SearchUser(samAccountName);
                        if (status)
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
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "validateUser", ex);
            }
            // If SearchUser returned true but setting the font then threw, the method still
            // returns true.
            return status;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ExportClicked()
        {
            try
            {
                bool userStatus=false;
                #region Validation Block
                // An Exchange export is checked against the directory instead of a file
                // destination; the result is kept for the final decision below.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE)
                {
                    userStatus=validateUser();
                }
                else
                {
                    //No destination is specified.
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.DestPath))
                    {
                        //Showing a alert 
                        PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_DESTINATION_EXPORT, Gadgets.Choice.OK, Gadgets.IconType.Info);

                        return;
                    }
                    // Only the parent folder must exist. For "D:\Missing\Sub", where D:\Missing
                    // does not exist, the path splits into three parts and the alert is shown. For
                    // a drive root such as "E:\", GetDirectoryName returns null,
                    // Directory.Exists(null) is false, and the split gives two parts, so the path
                    // is accepted.
                    if (!Directory.Exists(Path.GetDirectoryName(m_ExpOptViewObj.DestPath)))
                    {
                        if (null != m_ExpOptViewObj.DestPath)
                        {
                            String[] parts = m_ExpOptViewObj.DestPath.Split(new char[] { '\\' });
                            if (parts.Length != 2)
                            {
                                //Showing a alert 
                                PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.DEST_DIR_DOES_NOT_EXITS, Gadgets.Choice.OK, Gadgets.IconType.Info);
                                return;
                            }
                        }
                    }
                }


                // Folder exports need at least one folder selected in the view's tree, whatever
                // the destination type.
                if (m_ExpOptViewObj.ExpType == Common.ExportType.ExpFolders &&
                    m_ExpOptViewObj.CheckIfMailsSelectedForExport() == false)
                {
                    //Showing a alert 
                    PrinoVex.Gadgets.Util.ShowAlert(Common.Strings.Company, Common.Strings.Company + " " + Common.Strings.Product, Common.Message.SELECT_FOLDERS_TO_EXPORT, Gadgets.Choice.OK, Gadgets.IconType.Info);
                    return;
                }


                // Any non-Exchange export that reaches this point has passed every check, so it
                // proceeds.
                if (m_ExpOptViewObj.ExpAs != Common.ExportAs.EXCHANGE)
                {
                    m_ExpOptViewObj.ExportCanceled = false;
                }
                else
                {
                    // For Exchange, only a mail export with a found account clears the flag; an
                    // Exchange folder export never clears it here.
                    if ((m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE) &&
                        (m_ExpOptViewObj.ExpType == Common.ExportType.ExpMails))
                    {
                        if (userStatus == true)
                        {
                            m_ExpOptViewObj.ExportCanceled = false;

                        }
                    }
                }

                #endregion Validation Block

            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "ExportClicked", ex);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BrowseClicked()
        {
            try
            {

                // A browse in either branch changes nothing if the dialog is cancelled; on OK both
                // the visible text and DestPath get the chosen folder.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.PST)
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    if (DialogResult.OK == folderBrowserDialog.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = folderBrowserDialog.SelectedPath;

                        m_ExpOptViewObj.DestPath = folderBrowserDialog.SelectedPath;
                    }
                    // The dialog is disposed whether or not a folder was chosen; an exception from
                    // ShowDialog skips this and goes straight to the log.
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CancelClicked()
        {
            try
            {

                // ExportCanceled is the view's only signal of the outcome, and ExportClicked
                // clears it only on success.
                m_ExpOptViewObj.ExportCanceled = true;
            }
            catch (Exception ex)
            {
                m_LogObj.LogError(CLASS_NAME, "CancelClicked", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitializeControlTextFromResource()
        {

            try
            {

                // Repeats the lazy creation, so captions still load if the constructor's attempt
                // failed or this is called first.
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }

                // Each caption is looked up by key in Common.Strings.AppLanguage. An exception
                // from any lookup stops the rest, so later controls keep their previous text.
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
                
                m_ExpOptViewObj.sysGroupBox_DestText= Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_DEST", Common.Strings.AppLanguage);
                
                m_ExpOptViewObj.sysButton_BrowseText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Common.Strings.AppLanguage);
                
                m_ExpOptViewObj.sysButton_ExportText = Common.ClassObjects.ResourceStrManager.GetString("OUTLOOKSTYLEUIFORM_EXPORT", Common.Strings.AppLanguage);
                
                m_ExpOptViewObj.sysButton_CancelText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);
                m_ExpOptViewObj.sysGrpBox_FolderTreeText= Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GRPBOX_FOLDER_TREE_EXPORT", Common.Strings.AppLanguage); 
                m_ExpOptViewObj.sysLbl_EMLMsgText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_EMLMSG", Common.Strings.AppLanguage); 
                m_ExpOptViewObj.sysLabelSamAccountnameText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_SAMACCOUNTNAME", Common.Strings.AppLanguage); 
                m_ExpOptViewObj.sysLabelSamActDescText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_SAMACT_DESC", Common.Strings.AppLanguage); 
                m_ExpOptViewObj.sysButtonBackText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_BACK", Common.Strings.AppLanguage); 
                m_ExpOptViewObj.sysButtonValidateText = Common.ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_BUTTON_VALIDATE", Common.Strings.AppLanguage);
            }
            catch (Exception ex)
            {
                // Logged only; the dialog stays open with whatever captions were set before the
                // failure.
                m_LogObj.LogError(CLASS_NAME, "InitializeControlTextFromResource", ex);
            }
        }

        # endregion GetLocalizedTextString(string p_key)

    }
}
