/*
 * Builds a panel where the user turns on impersonation and enters admin credentials. The
 * constructor styles the panel from an XML node, fills the fields from saved settings, syncs their
 * enabled state, and then applies localized text, which overwrites label text taken from the XML.
 * Pressing Enter in either box, or leaving the password box, validates the credentials. The result
 * is shown as an icon and written to the shared settings. The checkbox writes the shared
 * impersonation flag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using Logger;
using static ExportModule.Settings;
using static ExportModule.Classes.Commons;
using TORTEZA.Writer.SysWriterCommon;
using log4net;




namespace ExportModule.UserControls
{
    public partial class O365ImpersonationControl : UserControl
    {
        #region Variables

        private XmlNode objXmlNode = null;
        /// <summary>
        /// Static, so every instance shares one logger and each new control replaces it.
        /// </summary>
        public static ExceptionLogger m_objLogFile = null;
        /// <summary>
        /// Scratch value reused for each color read from the XML.
        /// </summary>
        Color objColor;
        XmlDocument m_xmlDoc;
        XmlNodeList f_nodeList;
        string[] f_colorCode;
        /// <summary>
        /// Holds the outcome of the most recent validation call; it is not reset when the text
        /// changes.
        /// </summary>
        bool m_bIsValidAdminCredentials = false;
        #endregion
        #region Constructors

        public O365ImpersonationControl(XmlNode p_xml)
        {
            m_objLogFile = new ExceptionLogger("O365ImpersonationControl");
            objXmlNode = p_xml;
            // The designer controls must exist before the XML values below are applied to them.
            InitializeComponent();
            try
            {
                // If the node lacks the font or fore-color attribute, the indexer returns null and
                // the exception is logged by the catch below; the rest of the XML and
                // saved-credential setup is then skipped.
                sysGrpO365Impersonation.Font = new System.Drawing.Font(objXmlNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(),
                                   8.25f, System.Drawing.FontStyle.Bold);
                objColor = System.Drawing.Color.FromName(objXmlNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                sysGrpO365Impersonation.ForeColor = objColor;
                if (objXmlNode.HasChildNodes)
                {
                    // Only child nodes named AdminName or AdminPassword are used; any other child
                    // is ignored.
                    foreach (XmlNode nde in objXmlNode.ChildNodes)
                    {
                        switch (nde.Name)
                        {
                            case "AdminName":
                                sysLblAdminName.Text = nde.Attributes[XMLDoc.m_strAttribName].Value;
                                objColor = System.Drawing.Color.FromName(nde.Attributes[XMLDoc.m_strAttribForeColor].Value.ToString());
                                sysLblAdminName.ForeColor = objColor;
                                break;
                            case "AdminPassword":
                                sysLblAdminPass.Text = nde.Attributes[XMLDoc.m_strAttribName].Value;
                                objColor = System.Drawing.Color.FromName(nde.Attributes[XMLDoc.m_strAttribForeColor].Value.ToString());
                                sysLblAdminPass.ForeColor = objColor;
                                break;
                        }

                    }
                }
                // Saved values are loaded only when both the credentials object and its admin
                // entry exist; otherwise the boxes keep their designer state.
                if (Settings.GeneralSettings.m_objO365UserCredentials != null && Settings.GeneralSettings.m_objO365UserCredentials.UserAdmin != null)
                {
                    sysTxtAdminName.Text = Settings.GeneralSettings.m_objO365UserCredentials.UserAdmin.UserName;
                    sysTxtAdminPass.Text = Settings.GeneralSettings.m_objO365UserCredentials.UserAdmin.Password;  
                    if (Settings.GeneralSettings.m_UseImpersonationO365)
                        sysChkUseImpersonation.Checked = true;
                    else
                        sysChkUseImpersonation.Checked = false;
                }

                // Called directly because setting Checked to its current value raises no event;
                // this keeps the boxes' Enabled state matching the checkbox even when nothing was
                // loaded.
                sysChkUseImpersonation_CheckedChanged(sysChkUseImpersonation, new EventArgs());
            }
            catch (Exception ex)
            {
                m_objLogFile.LogDebug("O365ImpersonationControl", "O365ImpersonationControl", ex);
            }
            // Runs after the XML setup, so resource strings replace the label text read from the
            // XML.
            InitializeO365ImpersonationControlLabelsFromResourceFile();
            // Places the link 12 pixels right of the note label's current width, measured after
            // localization; for example, a 214-pixel label puts the link at x = 226.
            linkLabel1.Location = new Point(sysLabel1.Size.Width+10+2, 98);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only setters used by the localization method to push resource strings into the
        /// child controls.
        /// </summary>
        internal string sysLabel1Text
        {
            set { sysLabel1.Text = value; }
        }
        internal string sysLblPlzwaitText
        {
            set { sysLblPlzwait.Text = value; }
        }
        internal string linkLabel1Text
        {
            set { linkLabel1.Text = value; }
        }
        internal string sysLblAdminPassText
        {
            set { sysLblAdminPass.Text = value; }
        }
        internal string sysLblAdminNameText
        {
            set { sysLblAdminName.Text = value; }
        }
        internal string sysTxtAdminPassText
        {
            set { sysTxtAdminPass.Text = value; }
        }
        internal string sysTxtAdminNameCueText
        {
            set { sysTxtAdminName.CueText = value; }
        }
        internal string sysChkUseImpersonationText
        {
            set { sysChkUseImpersonation.Text = value; }
        }
        #endregion

        #region Control Methods

        /// <summary>
        /// Writes the shared flag immediately, so toggling the box changes the global setting even
        /// if the form is later cancelled.
        /// </summary>
        private void sysChkUseImpersonation_CheckedChanged(object sender, EventArgs e)
        {
            if (sysChkUseImpersonation.Checked)
            {
                Settings.GeneralSettings.m_UseImpersonationO365 = true;
                sysTxtAdminName.Enabled = true;
                sysTxtAdminPass.Enabled = true;
            }
            else
            {
                Settings.GeneralSettings.m_UseImpersonationO365 = false;
                sysTxtAdminName.Enabled = false;
                sysTxtAdminPass.Enabled = false;
            }
        }

        private void sysTxtAdminPass_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter with a non-empty password starts validation; other keys and an empty
            // password leave the icon and settings unchanged.
            if (e.KeyChar == (char)Keys.Enter && !string.IsNullOrEmpty(sysTxtAdminPass.Text))
            {
                TORTEZA.ADExchangeManager.ADOperations objOps = new TORTEZA.ADExchangeManager.ADOperations();
                ExchangeUserCredentials m_objOffice365Credentials = new ExchangeUserCredentials();
                try
                {
                    // An empty admin name is treated as invalid without calling the validator.
                    if (!string.IsNullOrEmpty(sysTxtAdminName.Text))
                    {
                        sysLblPlzwait.Visible = true;
                        // Forces a repaint so the wait label appears before the validation call,
                        // which runs on the UI thread and blocks it.
                        this.Refresh();
                        sysValidationPicBx.Visible = false;
                        m_objOffice365Credentials.UserAdmin = new Credentials(sysTxtAdminName.Text, sysTxtAdminPass.Text);
                        m_bIsValidAdminCredentials = objOps.ValidateOffice365EmailID(sysTxtAdminName.Text, m_objOffice365Credentials.UserAdmin.UserName, m_objOffice365Credentials.UserAdmin.Password, false);
                        sysLblPlzwait.Visible = false;
                        sysValidationPicBx.Visible = true;

                        // The shared flag mirrors this result so other parts of the program can
                        // check the credentials without validating again.
                        if (m_bIsValidAdminCredentials)
                        {
                            sysValidationPicBx.Image = ExportModule.Properties.Resources.valid;
                            Settings.GeneralSettings.m_bIsvalidAdminCredentials = true;
                        }
                        else
                        {
                            sysValidationPicBx.Image = ExportModule.Properties.Resources.Invalid;
                            e.KeyChar = (char)Keys.LineFeed;
                            Settings.GeneralSettings.m_bIsvalidAdminCredentials = false;
                        }
                    }
                    else
                    {
                        sysLblPlzwait.Visible = false;
                        sysValidationPicBx.Visible = true;
                        sysValidationPicBx.Image = ExportModule.Properties.Resources.Invalid;
                        Settings.GeneralSettings.m_bIsvalidAdminCredentials = false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception shows the invalid icon but leaves the shared flag at its
                    // previous value.
                    sysValidationPicBx.Image = ExportModule.Properties.Resources.Invalid;
                    sysLblPlzwait.Visible = false;
                }
            }
        }

        private void sysTxtAdminPass_MouseLeave(object sender, EventArgs e)
        {
        }

        private void sysTxtAdminPass_Leave(object sender, EventArgs e)
        {
            // Leaving the box runs the same path as pressing Enter, so the same non-empty password
            // check applies.
            sysTxtAdminPass_KeyPress(sender, new KeyPressEventArgs((char)Keys.Enter));
        }

        private void sysTxtAdminName_TextChanged(object sender, EventArgs e)
        {
        }

        private void sysTxtAdminName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the name box validates only when the name is non-empty, and the password
            // handler then also requires a non-empty password.
            if (e.KeyChar == (char)Keys.Enter && !string.IsNullOrEmpty(sysTxtAdminName.Text))
            sysTxtAdminPass_KeyPress(sysTxtAdminName, new KeyPressEventArgs((char)Keys.Enter));
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the help link with the system's default handler; any failure is ignored.
                System.Diagnostics.Process.Start("http://www.support.example/exchange-server/how-to-apply-impersonation.html");
            }
            catch (Exception ex)
            { }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Function to Initialize Control Labels from Resource.resx file accordint to Application Language
        /// </summary>
        public void InitializeO365ImpersonationControlLabelsFromResourceFile()
        {
            // The resource manager is created once and stored in a shared holder, so later
            // controls reuse it.
            if (ExportModule.Classes.Commons.ClassObjects.ResourceStrManager == null)
                ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".ExportModule", typeof(ExportModule.ExportOptionView).Assembly);

            try
            {
                ToolTip tp = new ToolTip();

                sysLabel1Text = ClassObjects.ResourceStrManager.GetString("O365IMPERSONATIONCONTROL_SYSLABEL1", Strings.AppLanguage);
                sysLblPlzwaitText = ClassObjects.ResourceStrManager.GetString("O365IMPERSONATIONCONTROL_SYSLBLPLZWAIT", Strings.AppLanguage);
                linkLabel1Text = ClassObjects.ResourceStrManager.GetString("O365IMPERSONATIONCONTROL_LINKLABEL1", Strings.AppLanguage);
                sysLblAdminPassText = ClassObjects.ResourceStrManager.GetString("O365IMPERSONATIONCONTROL_SYSLBLADMINPASS", Strings.AppLanguage);
                sysLblAdminNameText = ClassObjects.ResourceStrManager.GetString("O365IMPERSONATIONCONTROL_SYSLBLADMINNAME", Strings.AppLanguage);
                // The password box gets resource text only when no saved admin credentials exist,
                // so a loaded password is not overwritten.
                if (Settings.GeneralSettings.m_objO365UserCredentials == null || Settings.GeneralSettings.m_objO365UserCredentials.UserAdmin == null)
                    sysTxtAdminPassText = ClassObjects.ResourceStrManager.GetString("O365IMPERSONATIONCONTROL_SYSTXTADMINPASS", Strings.AppLanguage);
                sysTxtAdminNameCueText = ClassObjects.ResourceStrManager.GetString("O365IMPERSONATIONCONTROL_SYSTXTADMINNAME", Strings.AppLanguage);
                sysChkUseImpersonationText = ClassObjects.ResourceStrManager.GetString("O365IMPERSONATIONCONTROL_SYSCHKUSEIMPERSONATION", Strings.AppLanguage);

                // The tooltip gets the full label text before truncation, so it still shows the
                // whole label.
                tp.SetToolTip(sysLblAdminName, sysLblAdminName.Text);
                // Text longer than 15 characters becomes its first 8 characters plus an ellipsis;
                // for example, a 20-character label becomes 11 characters.
                if (sysLblAdminName.Text.Length > 15)
                {
                    sysLblAdminName.Text = sysLblAdminName.Text.Substring(0, 8);
                    sysLblAdminName.Text += "...";
                }
                // For Japanese the limit is 10; a 12-character label becomes 11 characters, and
                // text already cut above is cut again to the same 11.
                if (sysLblAdminName.Text.Length > 10 && Strings.AppLanguage.Equals("ja"))
                {
                    sysLblAdminName.Text = sysLblAdminName.Text.Substring(0, 8);
                    sysLblAdminName.Text += "...";
                }
            }
            catch (Exception ex)
            { }
        }
        #endregion
    }
}
