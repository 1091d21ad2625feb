/*
 * Backs an export options view. It localizes the view's texts and handles its Validate, Export,
 * Browse and Cancel actions. Export checks depend on two view settings. ExpAs decides between
 * Exchange, which needs the account name typed in sysTextBoxSamActNameText to be found through
 * ADOperations.SearchUser, and the other formats, which need a destination path. ExpType decides
 * whether folders must be selected or a mailbox user checked. The outcome is handed back through
 * the view's ExportCanceled flag. Every method catches and logs its own exceptions, so a failure
 * shows only as unchanged view state.
 */
namespace RalneLio.Tools.OutlookComponent
{
    using TORTEZA.ADExchangeManager;
    using static RalneLio.Tools.OutlookComponent.Common;
    using Logger;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ExportOptionViewMSGPresenter
    {
        private const string CLASS_NAME = "ExportOptionPresenter";
        /// <summary>
        /// Static and replaced by each constructor, so all instances log through the most recently
        /// created logger.
        /// </summary>
        private static ExceptionLogger m_LogObj;
        private ExportOptionViewMSG m_ExpOptViewObj;

        /// <summary>
        /// Stores the view before Init runs, because later handlers read it. Init only makes sure
        /// the shared resource manager exists; control texts are set separately by
        /// InitializeControlTextFromResource.
        /// </summary>
        public ExportOptionViewMSGPresenter(ExportOptionViewMSG p_ExportOptionViewObj)
        {
            m_LogObj = new ExceptionLogger(CLASS_NAME);
            this.m_ExpOptViewObj = p_ExportOptionViewObj;
            this.Init();
        }

        private void Init()
        {
            try
            {
                InitializeControlLabelsFrmResource();
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("ExportOptionPresenter", "Init", ex);
            }
        }

        /// <summary>
        /// Lazily creates the resource manager shared through ClassObjects, with the same base name
        /// and assembly as the other presenters use.
        /// </summary>
        private void InitializeControlLabelsFrmResource()
        {
            try
            {
                if (ClassObjects.ResourceStrManager == null)
                    ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("ExportOptionPresenter", "InitializeControlLabelsFrmResource", ex);
            }
        }

        /// <summary>
        /// Returns true only for a mailbox export whose account name is found in the directory. Any
        /// other export type returns false without a lookup.
        /// </summary>
        internal bool validateUser()
        {
            bool result = false;
            try
            {
                if (m_ExpOptViewObj.ExpType == ExportType.ExpMailbox)
                {
                    // An empty account name shows an alert and returns false before any directory
                    // query.
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.sysTextBoxSamActNameText))
                    {
                        PrinoVex.Gadgets.Util.ShowAlert(RalneLio.Tools.OutlookComponent.Common.Strings.Company,
                            RalneLio.Tools.OutlookComponent.Common.Strings.Company + " " + RalneLio.Tools.OutlookComponent.Common.Strings.Product,
                            RalneLio.Tools.OutlookComponent.Common.Message.ENTER_SAMACTNAME_EXPORT,
                            PrinoVex.Gadgets.Choice.OK,
                            PrinoVex.Gadgets.IconType.NONE);
                        return false;
                    }
                    string samName = m_ExpOptViewObj.sysTextBoxSamActNameText;
                    if (!string.IsNullOrEmpty(samName))
                    {
                        // Queries the directory for the account name, then marks the text box as
                        // feedback: underlined when found, struck out when not found.
                        ADOperations ADOper = new ADOperations();
                        result = ADOper.SearchUser(samName);
                        if (result)
                            m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Underline);
                        else
                            m_ExpOptViewObj.setFontForSamAcctTextBox(FontStyle.Strikeout);
                    }
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("ExportOptionPresenter", "ExportClicked", ex);
            }
            return result;
        }

        /// <summary>
        /// Checks the current options and sets ExportCanceled to false only when they pass. On any
        /// failed check it shows an alert and returns, leaving ExportCanceled as it was.
        /// </summary>
        internal void ExportClicked()
        {
            try
            {
                bool validUser = false;
                // For Exchange, user validation replaces the destination path checks, and its
                // result is used further down.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE)
                {
                    validUser = validateUser();
                }
                else
                {
                    if (string.IsNullOrEmpty(m_ExpOptViewObj.DestPath))
                    {
                        PrinoVex.Gadgets.Util.ShowAlert(RalneLio.Tools.OutlookComponent.Common.Strings.Company,
                                                    RalneLio.Tools.OutlookComponent.Common.Strings.Company + " " + RalneLio.Tools.OutlookComponent.Common.Strings.Product,
                                                    RalneLio.Tools.OutlookComponent.Common.Message.SELECT_DESTINATION_EXPORT,
                                                    PrinoVex.Gadgets.Choice.OK,
                                                    PrinoVex.Gadgets.IconType.NONE);
                        return;
                    }
                    // A destination whose parent directory is missing is still accepted when it
                    // splits into exactly two backslash parts. For example, "E:\Export" gives two
                    // parts and passes, while "E:\Missing\Export" gives three and raises the
                    // alert.
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(m_ExpOptViewObj.DestPath)) && m_ExpOptViewObj.DestPath != null)
                    {
                        string[] strPathParts = m_ExpOptViewObj.DestPath.Split('\\');
                        if (strPathParts.Length != 2)
                        {
                            PrinoVex.Gadgets.Util.ShowAlert(RalneLio.Tools.OutlookComponent.Common.Strings.Company,
                                                        RalneLio.Tools.OutlookComponent.Common.Strings.Company + " " + RalneLio.Tools.OutlookComponent.Common.Strings.Product,
                                                        RalneLio.Tools.OutlookComponent.Common.Message.DEST_DIR_DOES_NOT_EXITS,
                                                        PrinoVex.Gadgets.Choice.OK,
                                                        PrinoVex.Gadgets.IconType.NONE);
                            return;
                        }
                    }
                }

                // A folder export needs at least one item marked on the view, for any export
                // format.
                if (m_ExpOptViewObj.ExpType == Common.ExportType.ExpFolders && !m_ExpOptViewObj.CheckIfMailsSelectedForExport())
                {
                    PrinoVex.Gadgets.Util.ShowAlert(RalneLio.Tools.OutlookComponent.Common.Strings.Company,
                                                    RalneLio.Tools.OutlookComponent.Common.Strings.Company + " " + RalneLio.Tools.OutlookComponent.Common.Strings.Product,
                                                    RalneLio.Tools.OutlookComponent.Common.Message.SELECT_FOLDERS_TO_EXPORT,
                                                    PrinoVex.Gadgets.Choice.OK,
                                                    PrinoVex.Gadgets.IconType.NONE);
                    return;
                }
                // Non-Exchange exports that reach here have passed every check.
                if (m_ExpOptViewObj.ExpAs != Common.ExportAs.EXCHANGE)
                    m_ExpOptViewObj.ExportCanceled = false;

                // An Exchange mailbox export is confirmed only when the user lookup succeeded. An
                // Exchange export of another type does not change ExportCanceled here.
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE)
                {
                    if (m_ExpOptViewObj.ExpType == Common.ExportType.ExpMailbox)
                    {
                        if (validUser)
                            m_ExpOptViewObj.ExportCanceled = false;
                        else
                            return;
                    }
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("ExportOptionPresenter", "ExportClicked", ex);
            }
        }

        /// <summary>
        /// Both export modes open the same folder picker and store the chosen folder in both the
        /// text box and DestPath. If the user cancels, both keep their earlier values.
        /// </summary>
        internal void BrowseClicked()
        {
            try
            {
                if (m_ExpOptViewObj.ExpAs == Common.ExportAs.EXCHANGE)
                {
                    FolderBrowserDialog dialog = new FolderBrowserDialog();
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = dialog.SelectedPath;
                        m_ExpOptViewObj.DestPath = dialog.SelectedPath;
                    }

                    dialog.Dispose();
                    dialog = null;
                }
                else
                {
                    FolderBrowserDialog dialog = new FolderBrowserDialog();
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        m_ExpOptViewObj.sysTextBoxText = dialog.SelectedPath;
                        m_ExpOptViewObj.DestPath = dialog.SelectedPath;
                    }
                    dialog.Dispose();
                    dialog = null;
                }
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("ExportOptionPresenter", "BrowseClicked", ex);
            }
        }

        /// <summary>
        /// Only sets the flag; closing the view is left to its reader.
        /// </summary>
        internal void CancelClicked()
        {
            try
            {
                m_ExpOptViewObj.ExportCanceled = true;
            }
            catch (Exception ex)
            {
                m_LogObj.LogError("ExportOptionPresenter", "CancelClicked", ex);
            }
        }

        /// <summary>
        /// Sets every export option text for Strings.AppLanguage, creating the shared resource
        /// manager first if no presenter has done so yet.
        /// </summary>
        internal void InitializeControlTextFromResource()
        {
            try
            {
                if (ClassObjects.ResourceStrManager == null)
                    ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);

                m_ExpOptViewObj.sysLabel_TitleText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_LABEL_TITLE", Strings.AppLanguage);
                m_ExpOptViewObj.sysgroupBox_ExportAsText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_GROUPBOX_EXPORT_AS", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_PSTText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_PST", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_MSGText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_MSG", Strings.AppLanguage);
                m_ExpOptViewObj.sysRadioBtn_EMLText = ClassObjects.ResourceStrManager.GetString("EXPORTOPTION_RADIO_EML", Strings.AppLanguage);
                // The radio button named for PDF receives the Exchange option text.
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
            catch (Exception ex)
            {
                m_LogObj.LogError("ExportOptionPresenter", "InitializeControlTextFromResource", ex);
            }
        }
    }
}
