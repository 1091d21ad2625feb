/*
 * Drives a sender address input view: it fills the view's title, button and field labels with
 * localized strings, and checks the entered mail ID, host, port and password before they are
 * accepted. The presenter reads and writes the text properties of the view passed to its
 * constructor. Label text comes from a resource manager shared through ClassObjects and created on
 * first use. Both methods log exceptions instead of throwing them.
 */
using System;
using System.Linq;
using System.Resources;
using System.Reflection;
using GalneVan.Tools;
using static RalneLio.Tools.OutlookComponent.Common;
using Logger;
using GalneVan;
using SYSLocalLibrary;

namespace RalneLio.Tools.OutlookComponent
{
    public class SenderAddressInputViewPresenter
    {
        private SenderAddressInputView m_objSenderAdrsView;
        private ExceptionLogger LogObj;

        #region Contructors

        /// <summary>
        /// Leaves the view and logger unset, so the internal methods need the other constructor to
        /// assign both fields first.
        /// </summary>
        public SenderAddressInputViewPresenter()
        {

        }

        public SenderAddressInputViewPresenter(SenderAddressInputView p_objSenderAdrsView)
        {
            m_objSenderAdrsView = p_objSenderAdrsView;
            LogObj = new ExceptionLogger("SenderAddressInputViewPresenter");
        }
        #endregion

        #region Methods
        /// <summary>
        /// This method is used to bind the labels of the views with their corresponding values from the application resource file.
        /// </summary>
        internal void ReadLabelsFromResourceFile()
        {
            try
            {
                // The manager is created only if nothing has set it yet. Its base name joins this
                // namespace with .OutlookComponent, giving
                // RalneLio.Tools.OutlookComponent.OutlookComponent, and it loads from the assembly
                // that holds MailFileListView.
                if (ClassObjects.ResourceStrManager == null)
                    ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(MailFileListView).Assembly);

                this.m_objSenderAdrsView.LblTitleText = ClassObjects.ResourceStrManager.GetString("SENDERADDRESSINPUTVIEW_LBL_TITLE", Strings.AppLanguage);
                this.m_objSenderAdrsView.BtnOKText = ClassObjects.ResourceStrManager.GetString("SENDERADDRESSINPUTVIEW_BTN_OK", Strings.AppLanguage);
                this.m_objSenderAdrsView.BtnCancelText = ClassObjects.ResourceStrManager.GetString("SENDERADDRESSINPUTVIEW_BTN_CANCEL", Strings.AppLanguage);

                this.m_objSenderAdrsView.LblMailIDText = ClassObjects.ResourceStrManager.GetString("SENDERADDRESSINPUTVIEW_LBL_MAILID", Strings.AppLanguage);
                this.m_objSenderAdrsView.LblHostText = ClassObjects.ResourceStrManager.GetString("SENDERADDRESSINPUTVIEW_LBL_HOST", Strings.AppLanguage);
                this.m_objSenderAdrsView.LblPortText = ClassObjects.ResourceStrManager.GetString("SENDERADDRESSINPUTVIEW_LBL_PORT", Strings.AppLanguage);

            }
            catch (Exception ex)
            {
                // An exception stops the remaining assignments, so any label after the failing one
                // keeps its earlier text.
                LogObj.LogError("SenderAddressInputViewPresenter", "ReadLabelsFromResourceFile", ex);
            }
        }

        internal bool Validate()
        {
            bool result = false;
            try
            {
                // A field fails only when it is null or empty, so a field holding a single space
                // passes this check.
                if (string.IsNullOrEmpty(m_objSenderAdrsView.TxtMailID) || string.IsNullOrEmpty(m_objSenderAdrsView.TxtHost)
                    || string.IsNullOrEmpty(m_objSenderAdrsView.TxtPort) || string.IsNullOrEmpty(m_objSenderAdrsView.TxtPwd))
                {
                    SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, Message.SENDERADDRESSINPUTVIEW_MSG_EMPTY_FIELDS, Choice.IDOK, IconType.Information);
                    return result;
                }
                // The check only looks for an @, so both a@ and @host are accepted.
                if (!m_objSenderAdrsView.TxtMailID.Contains("@"))
                {
                    SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, Message.SENDERADDRESSINPUTVIEW_MSG_INVALID, Choice.IDOK, IconType.Information);
                    return result;
                }

                string port = m_objSenderAdrsView.TxtPort;
                // Every character must be a digit: 587 passes, while 25a or -25 fails. The value's
                // range is not tested.
                if (port.Any(x => !Char.IsDigit(x)))
                {
                    SysUtil.ShowAlert(Strings.Company + " " + Strings.Product, Message.SENDERADDRESSINPUTVIEW_PORT_INVALID, Choice.IDOK, IconType.Information);
                    return result;
                }

                result = true;
            }
            catch (Exception ex)
            {
                // The error is logged under the name ValidateSenderAddress, and the method falls
                // through to return false.
                this.LogObj.LogError("SenderAddressInputViewPresenter", "ValidateSenderAddress", ex);
            }
            return result;
        }
        #endregion Methods
    }
}
