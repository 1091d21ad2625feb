/*
 * Shows a form that checks a mailbox account for the EXCHANGE or Office365 export type and reports
 * the outcome. The constructor reads the Exchange impersonation flag from the basic export
 * settings XML, hides the password row and compacts the layout when impersonation applies, then
 * loads localized labels. The Validate button, Enter in either text box, or leaving the name box
 * after a failed check all run sysBtnValidate_Click. That handler fills a credentials object
 * shared through Settings.GeneralSettings and hands it to ValidateUser. ValidateUser runs the
 * presenter's check on a pool thread, waits for it, then updates the icon, labels and shared
 * account state, and raises eEnableExportButon.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Xml;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using ExportModule.Classes;
using ExportModule.Presenter;

namespace ExportModule.UserControls
{
    public partial class UserValidationControl : UserControl
    {
        /// <summary>
        /// These hold the credentials objects used by the last click; for EXCHANGE they are the
        /// same instances held in Settings.GeneralSettings, so edits made through them change the
        /// shared settings.
        /// </summary>
        private ExchangeUserCredentials m_objExchangeUserCredentials = null;
        private ExchangeUserCredentials m_objO365UserCredentials = null;
        /// <summary>
        /// Static, so all instances share one logger, and each new control replaces it in its
        /// constructor.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile;
        private Presenter.UserValidationControlPresenter f_objUserValidationControlPresenter = null;
        /// <summary>
        /// ValidateUser raises this with true after a passing check and false after a failing one,
        /// so a host can enable or disable its export button.
        /// </summary>
        public delegate void EnableExportButton(Boolean p_blEnable);
        public event EnableExportButton eEnableExportButon;
        /// <summary>
        /// The signature matches setFontForSamAcctTextBox so that method can be passed to
        /// BeginInvoke.
        /// </summary>
        public delegate void UpdateFont(System.Drawing.FontStyle fontStyle);
        /// <summary>
        /// Write-only wrappers over the controls' Text, assigned by
        /// InitializeUserValidationControlLabelsFromResourceFile.
        /// </summary>
        internal string sysGrpUserValidateText
        {
            set
            {
                this.sysGrpUserValidate.Text = value;
            }
        }

        internal string sysLblInfoText
        {
            set
            {
                this.sysLblInfo.Text = value;
            }
        }

        internal string sysTxtPassText
        {
            set
            {
                this.sysTxtPass.Text = value;
            }
        }

        internal string sysLblPassText
        {
            set
            {
                this.sysLblPass.Text = value;
            }
        }

        internal string sysLblUserNameText
        {
            set
            {
                this.sysLblUserName.Text = value;
            }
        }

        internal string sysBtnValidateText
        {
            set
            {
                this.sysBtnValidate.Text = value;
            }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UserValidationControl()
        {
            m_objLogFile = new Logger.ExceptionLogger("UserValidationControl");
            InitializeComponent();

            XmlDocument xmlDoc = new XmlDocument(); //Represents an XML document.
            XmlNodeList xmlNodeList = null;
            // XmlDocument.Load throws on a missing or malformed file, and nothing in the
            // constructor catches it, so construction fails.
            xmlDoc.Load(Settings.XMLDoc.m_strBasicExportSettings);
            xmlNodeList = xmlDoc.GetElementsByTagName("Control");
           
            // Only the first Control element named LiveExchangeControl counts; if none matches,
            // m_useImpersonationExch keeps whatever value it already had.
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                if (xmlNode.Attributes[Settings.XMLDoc.m_strAttribName].Value == "LiveExchangeControl")
                {
                    // Boolean.Parse accepts only true or false text, in any case; any other value
                    // throws out of the constructor.
                    Settings.GeneralSettings.m_useImpersonationExch = Boolean.Parse(xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                    break;
                }
            }

            // With impersonation no password is needed, so the password row is hidden. The control
            // shrinks from the designer's 457x141 to 460x86, the button moves up beside the name
            // box at y=32, and the labels move to y=69 just below it.
            if (Settings.GeneralSettings.m_useImpersonationExch && ExportModule.ExportOptionView.ExpAs == Settings.ExportAs.EXCHANGE)
            {
                this.Size = new System.Drawing.Size(460, 86);
                this.sysBtnValidate.Location = new System.Drawing.Point(340, 32);
                this.sysLblError.Location = new System.Drawing.Point(12, 69);
                this.sysLblInfo.Location = new System.Drawing.Point(12, 69);
                this.sysTxtPass.Visible = false;
                this.sysLblPass.Visible = false;
                if (Settings.GeneralSettings.m_objExchangeUserCredentials != null)
                    Settings.GeneralSettings.m_objExchangeUserCredentials.UseImpersonation = Settings.GeneralSettings.m_useImpersonationExch;
            }
            else if (Settings.GeneralSettings.m_UseImpersonationO365 && ExportModule.ExportOptionView.ExpAs == Settings.ExportAs.Office365)
            {                
                // The Office365 branch uses m_UseImpersonationO365 as already set in Settings;
                // this constructor does not load it from the XML.
                this.Size = new System.Drawing.Size(460, 86);
                this.sysBtnValidate.Location = new System.Drawing.Point(346, 32);
                this.sysLblError.Location = new System.Drawing.Point(12, 69);
                this.sysTxtPass.Visible = false;
                this.sysLblPass.Visible = false;
                if (Settings.GeneralSettings.m_objO365UserCredentials != null)
                    Settings.GeneralSettings.m_objO365UserCredentials.UseImpersonation = Settings.GeneralSettings.m_UseImpersonationO365;
            }
            // Runs last so the localized texts replace the designer defaults.
            InitializeUserValidationControlLabelsFromResourceFile();
        }

        /// <summary>
        /// This method will be called on a button click event and will validate the mailbox name and password against active directory.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysBtnValidate_Click(System.Object sender, System.EventArgs e)
        {


            // Messages are reloaded and the error text is set before any branch, so whenever the
            // label is shown it carries the current m_InvalidUser text.
            Settings.InitializeMessageFromResourseFile();
            sysLblError.Text = Settings.Message.m_InvalidUser;
            try
            {
                // An empty name shows an alert and validates nothing: the settings are unchanged
                // and eEnableExportButon is not raised.
                if (!string.IsNullOrEmpty(sysTextBoxSamActName.Text))
                {
                    if (ExportModule.ExportOptionView.ExpAs == Settings.ExportAs.EXCHANGE)
                    {
                        // EXCHANGE needs credentials already prepared in Settings; when they are
                        // null the error is shown and no check runs.
                        if (Settings.GeneralSettings.m_objExchangeUserCredentials == null)
                        {
                            sysLblInfo.Visible = false;
                            sysLblError.Visible = true;
                        }
                        else
                        {
                            sysLblInfo.Visible = true;
                            //Set values in Credential object
                            m_objExchangeUserCredentials = Settings.GeneralSettings.m_objExchangeUserCredentials;
                            m_objO365UserCredentials = Settings.GeneralSettings.m_objO365UserCredentials;
                            
                            m_objExchangeUserCredentials.SamAccountName = sysTextBoxSamActName.Text;
                            // With impersonation UserAdmin is left as it was; otherwise it is
                            // built from the typed name and password, so the password only matters
                            // when its box is visible.
                            if (!Settings.GeneralSettings.m_useImpersonationExch)
                            {
                                m_objExchangeUserCredentials.UserAdmin = new Credentials(sysTextBoxSamActName.Text, sysTxtPass.Text);
                            }

                            //Validate here
                            ValidateUser(m_objExchangeUserCredentials);
                        }
                    }
                   
                    else if (ExportModule.ExportOptionView.ExpAs == Settings.ExportAs.Office365)
                    {
                        //Set values in Credential object
                        if (Settings.GeneralSettings.m_objO365UserCredentials != null)
                            m_objO365UserCredentials = Settings.GeneralSettings.m_objO365UserCredentials;
                        else
                            m_objO365UserCredentials = new ExchangeUserCredentials();
                        // When Settings has no Office365 credentials, a fresh object is used that
                        // is held only in this field and is not stored back into Settings.
                        m_objO365UserCredentials.SamAccountName = sysTextBoxSamActName.Text;
                        if (!Settings.GeneralSettings.m_UseImpersonationO365)
                        {
                            m_objO365UserCredentials.UserAdmin = new Credentials(sysTextBoxSamActName.Text, sysTxtPass.Text);
                        }
                        //Validate here
                        ValidateUser(m_objO365UserCredentials);
                    }

                }
                else
                    GalneVan.Tools.SysUtil.ShowAlert("PrinoVex ", Settings.Constant.m_Product,
                        Settings.Message.m_strMailboxNameNotValid,
                        GalneVan.Tools.Choice.Ok, GalneVan.Tools.IconType.Error);
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not shown; labels keep whatever state they had reached
                // before the failure.
                m_objLogFile.LogDebug("UserValidationControl", "sysBtnValidate_Click", ex);
            }
        }

        /// <summary>
        /// This method will send the credentials to the Invalidate and Validate method in the Model.
        /// </summary>
        /// <param name="p_objExchangeUserCredentials"></param>
        private void ValidateUser(ExchangeUserCredentials p_objExchangeUserCredentials)
        {
            // Any exception here is swallowed by the catch at the end, so the icon, labels and
            // event can be left partly updated.
            try
            {

                // The presenter is built on each call, with this call's credentials and ExpAs, so
                // a switched export type or replaced credentials object is what gets validated.
                this.f_objUserValidationControlPresenter = new UserValidationControlPresenter(p_objExchangeUserCredentials, ExportModule.ExportOptionView.ExpAs);

                // This object carries the result back from the worker thread, together with the
                // event that signals completion.
                ValidateUserParam objValidateUserParam = new ValidateUserParam();
                // Boolean.FalseString is "False"; lowercased it becomes "false", which is not
                // "true", so the result starts false and the event starts unsignalled.
                objValidateUserParam.m_blResult = Boolean.FalseString.ToLower() == "true" ? true : false;
                objValidateUserParam.m_objDone = new ManualResetEvent(Boolean.FalseString.ToLower() == "true" ? true : false);
                ThreadPool.QueueUserWorkItem(new WaitCallback(f_objUserValidationControlPresenter.ValidateUser), objValidateUserParam);

                // This blocks the calling thread, normally the UI thread, until the event is set.
                // Only the queued work item receives this object, so it must set the event or this
                // wait never returns. m_blResult is read only after the wait.
                objValidateUserParam.m_objDone.WaitOne();

                if (objValidateUserParam.m_blResult == true)
                {
                    if (sysLblError.Visible)
                        sysLblError.Visible = false;


                    // On the control's own thread InvokeRequired is false and the font is set
                    // directly; from another thread BeginInvoke queues the call without waiting.
                    if (this.sysTextBoxSamActName.InvokeRequired)
                    {
                        this.sysTextBoxSamActName.BeginInvoke(new UpdateFont(this.setFontForSamAcctTextBox), System.Drawing.FontStyle.Underline);
                    }
                    else
                    {
                        setFontForSamAcctTextBox(System.Drawing.FontStyle.Underline);
                    }
                  
                    // The shared name and the cleared invalid flag are what
                    // sysTextBoxSamActName_Validated later reads to decide whether to recheck.
                    Settings.GeneralSettings.m_strSamAccountName = sysTextBoxSamActName.Text;
                    Settings.GeneralSettings.m_bIsMailboxNameInvalid = false;
                    sysValidationPicBx.Image = ExportModule.Properties.Resources.valid;
                    if (eEnableExportButon != null)
                    {
                        eEnableExportButon.Invoke(true);
                    }
                }
                else
                {
                    if(this.sysTextBoxSamActName.InvokeRequired)
                    {
                        this.sysTextBoxSamActName.BeginInvoke(new UpdateFont(this.setFontForSamAcctTextBox), System.Drawing.FontStyle.Underline);
                    }
                    else
                    {
                        setFontForSamAcctTextBox(System.Drawing.FontStyle.Strikeout);
                    }
                    // A failure clears the shared name and sets the invalid flag, so leaving the
                    // name box later triggers another check.
                    Settings.GeneralSettings.m_strSamAccountName = "";
                    Settings.GeneralSettings.m_bIsMailboxNameInvalid = true;
                    sysLblError.Visible = true;
                    sysLblInfo.Visible = false;
                    sysValidationPicBx.Image = ExportModule.Properties.Resources.Invalid;


                    if (eEnableExportButon != null)
                    {
                        this.eEnableExportButon.Invoke(false);
                    }
                }
            }
            catch
            {
            }
        }

        private void setFontForSamAcctTextBox(System.Drawing.FontStyle fontStyle)
        {
            try
            {  
            }
            catch (System.Exception e)
            {
                m_objLogFile.LogError("UserValidationControl", "setFontForSamAcctTextBox", e);
            }
           
        }



        /// <summary>
        /// Event fired when enter key is pressed on the Text box
        /// for SAM account name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysTextBoxSamActName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter runs the same path as the Validate button; all other keys pass through.
                if (e.KeyCode == Keys.Return)
                    sysBtnValidate_Click(sender, new EventArgs());
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("UserValidationControl", "sysTextBoxSamActName_KeyDown", ex);
            }
        }

        /// <summary>
        /// Event fired when enter key is pressed on the text box
        /// for password
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysTxtPass_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwarding means Enter in the password box also starts validation.
            sysTextBoxSamActName_KeyDown(sender, e);
        }


        private void sysChkSubdomain_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event fired when focus is lost from the
        /// Sam account name text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysTextBoxSamActName_Validated(object sender, EventArgs e)
        {
            // This runs after focus leaves the name box. It rechecks only when there is text and
            // the last outcome was invalid, so an accepted name is not checked again on each focus
            // change.
            if (!string.IsNullOrEmpty(sysTextBoxSamActName.Text)
                && Settings.GeneralSettings.m_bIsMailboxNameInvalid)
            {
                sysBtnValidate_Click(sender, new EventArgs());
            }
        }



        public void InitializeUserValidationControlLabelsFromResourceFile()
        {
            // The resource manager is shared and created once. Here GetType().Namespace is
            // "ExportModule.UserControls", giving the base name
            // "ExportModule.UserControls.ExportModule". It is created outside the try, so a
            // failure here propagates.
            if (Classes.Commons.ClassObjects.ResourceStrManager == null)
                Classes.Commons.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);
            // A failing lookup stops the remaining assignments. For example, if the password entry
            // throws, the password label, user name label and button keep their designer text.
            try
            {
                sysGrpUserValidateText = Classes.Commons.ClassObjects.ResourceStrManager.GetString("USERVALIDATIONCONTROL_SYSGRPUSERVALIDATE", Classes.Commons.Strings.AppLanguage);
                sysLblInfoText = Classes.Commons.ClassObjects.ResourceStrManager.GetString("USERVALIDATIONCONTROL_SYSLBLINFO", Classes.Commons.Strings.AppLanguage);
                sysTxtPassText = Classes.Commons.ClassObjects.ResourceStrManager.GetString("USERVALIDATIONCONTROL_SYSTXTPASS", Classes.Commons.Strings.AppLanguage);
                sysLblPassText = Classes.Commons.ClassObjects.ResourceStrManager.GetString("USERVALIDATIONCONTROL_SYSLBLPASS", Classes.Commons.Strings.AppLanguage);
                sysLblUserNameText = Classes.Commons.ClassObjects.ResourceStrManager.GetString("USERVALIDATIONCONTROL_SYSLBLUSERNAME", Classes.Commons.Strings.AppLanguage);
                sysBtnValidateText = Classes.Commons.ClassObjects.ResourceStrManager.GetString("USERVALIDATIONCONTROL_SYSBTNVALIDATE", Classes.Commons.Strings.AppLanguage);
            }
            catch (Exception)
            { }
        }
       
    }//End of Class Declaration

}
