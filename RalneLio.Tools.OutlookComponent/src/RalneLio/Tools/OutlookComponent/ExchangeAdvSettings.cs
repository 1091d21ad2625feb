/*
 * Shows a borderless dialog for entering an Exchange admin name and password, a server IP and an
 * Active Directory IP, and for choosing a version from a list that a presenter loads from XML. The
 * presenter is created in the constructor and holds the ExchangeUserCredentials. Load copies those
 * credentials into the controls, and Save passes the form to the presenter's SaveSettings and
 * closes the form once isSettingSaved is true. When focus leaves an IP box, its dotted-quad format
 * is checked and an "Invalid IP" label replaces the example hint if it fails. The single
 * m_bisValidIP flag carries that result to the checkbox and Save handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Tools;
using GalneVan.Tools.SysForm;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysTableLayout;
using System.Net;
using System.Text.RegularExpressions;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Represents the form which contains the controls required for Exchange Advance Settings
    /// </summary>
    public class ExchangeAdvSettings : SysForm
    {
        /// <summary>
        /// Passed to the error log in the Save handler so logged entries name this class.
        /// </summary>
        private const string CLASS_NAME = "ExchangeAdvSettings";
        /// <summary>
        /// Written by both Leave handlers and read by the checkbox and Save handlers. It starts
        /// false, and setting the IP text in Load does not change it, so a pre-filled IP counts as
        /// unchecked until a Leave check runs.
        /// </summary>
        private bool m_bisValidIP = false;
        /// <summary>
        /// Created in the constructor and never replaced, so it outlives the credentials and
        /// settings that pass through it.
        /// </summary>
        private ExchangeAdvanceSettingsPresenter m_objExchAdvSettingPresenter = null;
        public bool m_bIsSettingsSave = false;
        private System.ComponentModel.IContainer components;
        private SysPanel sysPanelTitle;
        private SysLabel sysLabel1;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBoxPrinoVexIcon;
        private SysPanel sysPanel1;
        private SysGroupBox sysGprBxIP;
        private SysGroupBox sysGrpBxAdmin;
        private SysPanel sysPanel_Bottom;
        private SysButton sysButton_Cancel;
        private SysButton sysButton_Save;
        private SysLabel sysLblVersion;
        private SysTextBox sysTxtBxAdminPass;
        private SysTextBox sysTxtBxAdminName;
        private SysLabel sysLblAdminPass;
        private SysLabel sysLblAdminName;
        private ComboBox comBxExchangeVersion;
        private SysLabel sysLblActDirecIP;
        private SysLabel sysLblServerIP;
        private GalneVan.Tools.SysCheckBox.SysCheckBox sysChkBxSame;
        private SysTextBox sysTxtIP2;
        private SysTextBox sysTxtIP1;
        private SysLabel sysLabel7;
        private SysLabel sysLblExample;
        private SysLabel sysLblInvalid;

        /// <summary>
        /// An instance constructor that initializes a new instance of the <see cref="ExchangeAdvSettings"/> class.
        /// </summary>
        public ExchangeAdvSettings()
            : base()
        {
            Dictionary<string, string> dictExchangeVersions = null;
            InitializeComponent();
            // Created after InitializeComponent because the presenter receives this form and the
            // combo box must already exist before entries are added below.
            m_objExchAdvSettingPresenter = new ExchangeAdvanceSettingsPresenter(this);
            dictExchangeVersions = m_objExchAdvSettingPresenter.GetComboBoxEntries_XML(Common.Writer.EXCHANGE_VERSIONS_XML_FILE_NAME);

            if (dictExchangeVersions != null)
            {
                foreach (string strKey in dictExchangeVersions.Keys)
                {
                    // Each dictionary entry becomes one item, built from the value and then the
                    // key. Load and the Save checks use item positions, not keys, so the XML order
                    // matters: position 0 is treated as "no version", and 1, 2 and 3 stand for
                    // 2007, 2010 and 2013.
                    comBxExchangeVersion.Items.Add(new SelriVel.Search.FastSearch.ComboBoxItem(dictExchangeVersions[strKey], strKey));
                }

                // Starts every new form on position 0, which Save rejects with a warning until
                // another version is picked or Load selects one.
                comBxExchangeVersion.SelectedIndex = 0;
            }
        }

        #region Properties

        /// <summary>
        /// Gets the admin name
        /// </summary>
        internal string m_strAdminName
        {
            get
            {
                return sysTxtBxAdminName.Text;
            }
        }

        /// <summary>
        /// Gets the admin password
        /// </summary>
        internal string m_strAdminPassword
        {
            get
            {
                return sysTxtBxAdminPass.Text;
            }
        }

        /// <summary>
        /// Gets the exchange server ip
        /// </summary>
        internal string m_strExchangeServerIP
        {
            get
            {
                return sysTxtIP1.Text;
            }
        }

        /// <summary>
        /// Gets the active directory ip
        /// </summary>
        internal string m_strActiveDirectoryIP
        {
            get
            {
                return sysTxtIP2.Text;
            }
        }

        /// <summary>
        /// gets the selected Exchange Version
        /// </summary>
        internal int m_iExchangeVersion
        {
            get
            {
                // Returns the list position, for example 2 when the third entry is selected, not
                // the key stored in the item.
                return comBxExchangeVersion.SelectedIndex;
            }
        }

        /// <summary>
        /// Passes straight through to the presenter. It must be set before the form is shown,
        /// because Load reads it once to pre-fill the boxes.
        /// </summary>
        internal TORTEZA.Writer.SysWriterCommon.ExchangeUserCredentials ExchangeUserCredentials
        {
            get
            {
                return m_objExchAdvSettingPresenter.ExchangeUserCredentials;
            }

            set
            {
                m_objExchAdvSettingPresenter.ExchangeUserCredentials = value;
            }
        }

        internal string sysLableAdminName
        {
            set
            {
                sysLblAdminName.Text = value;
            }
        }

        internal string sysLableAdminPassword
        {
            set
            {
                sysLblAdminPass.Text = value;
            }
        }

        internal string sysLableServerIP
        {
            set
            {
                sysLblServerIP.Text = value;
            }
        }

        internal string sysLableActDircIP
        {
            set
            {
                sysLblActDirecIP.Text = value;
            }
        }

        internal string sysLableVersion
        {
            set
            {
                sysLblVersion.Text = value;
            }
        }

        internal string sysLableChkSame
        {
            set
            {
                sysChkBxSame.Text = value;
            }
        }

        internal string sysLableExample
        {
            set
            {
                sysLblExample.Text = value;
            }
        }

        internal string sysLableInvalid
        {
            set
            {
                sysLblInvalid.Text = value;
            }
        }

        internal string sysGrpBoxAdmin
        {
            set
            {
                // Sets the group box's Name, not its Text, so the caption on screen stays
                // unchanged.
                sysGrpBxAdmin.Name = value;
            }
        }

        internal string sysGrpBoxIP
        {
            set
            {
                // Also sets Name rather than the caption shown on screen.
                sysGprBxIP.Name = value;
            }
        }
        #endregion

        #region Events

        private void sysButton1_Click(Object sender, EventArgs e)
        {
            Close();
        }

        private void sysTxtIP1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Char.IsControl(e.KeyChar)) || (Char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void sysTxtIP1_Leave(object sender, EventArgs e)
        {
            IPAddress objAddress;
            m_bisValidIP = IPAddress.TryParse(this.m_strExchangeServerIP, out objAddress);//to check whether ip is numeric
            m_bisValidIP = Regex.IsMatch(this.m_strExchangeServerIP, @"^([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])$");//to check valid IPaddress range
            // The two labels sit at almost the same spot, so the example is hidden before the
            // error is shown. A valid entry leaves both labels as they are; the Enter handlers
            // restore the example.
            if (!m_bisValidIP)
            {
                this.sysLblInvalid.Text = "Invalid IP";
                this.sysLblExample.Visible = false;
                this.sysLblInvalid.Visible = true;
            }
        }

        private void sysTxtIP1_Enter(object sender, EventArgs e)
        {
            // Changes the labels only when the error is showing, so entering a box in the normal
            // state does nothing.
            if (this.sysLblExample.Visible == false)
            {
                if (this.sysLblInvalid.Visible)
                {
                    this.sysLblInvalid.Visible = false;
                    this.sysLblExample.Visible = true;
                }
            }
        }


        private void sysChkBxSame_CheckedChanged(object sender, EventArgs e)
        {
            // The Active Directory box is cleared on every change. Unchecking the box therefore
            // empties the second IP as well.
            sysTxtIP2.Text = "";
            if (sysChkBxSame.Checked)
            {
                // Either a flag already set by a Leave check or a fresh regex match on the server
                // IP allows the copy.
                if (m_bisValidIP || Regex.IsMatch(this.m_strExchangeServerIP, @"^([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])$"))
                {
                    sysTxtIP2.Text = sysTxtIP1.Text;
                }
                else
                {
                    // Unchecking raises CheckedChanged again with Checked false, and that second
                    // call only clears the second box.
                    sysChkBxSame.Checked = false;
                }
            }
        }

        private void sysTxtIP2_Enter(object sender, EventArgs e)
        {
            if (this.sysLblExample.Visible == false)
            {
                if (this.sysLblInvalid.Visible)
                {
                    this.sysLblInvalid.Visible = false;
                    this.sysLblExample.Visible = true;
                }
            }
        }

        private void sysTxtIP2_Leave(object sender, EventArgs e)
        {
            // m_bisValidIP is shared by both IP boxes, so leaving this box keeps it true only while
            // the server IP is valid as well.
            m_bisValidIP = Regex.IsMatch(this.m_strActiveDirectoryIP, @"^([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])$");
            m_bisValidIP = m_bisValidIP && Regex.IsMatch(this.m_strExchangeServerIP, @"^([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])$");


            if (!m_bisValidIP)
            {
                this.sysLblInvalid.Text = "Invalid IP";
                this.sysLblExample.Visible = false;
                this.sysLblInvalid.Visible = true;
            }
        }

        private void sysButton_Save_Click(object sender, EventArgs e)
        {
            // When the flag is false and the server box has text, the leave check is re-run so the
            // "Invalid IP" label shows; execution continues to the next check only if the server IP
            // now passes. The else branch alerts and returns.
            if ((string.IsNullOrEmpty(sysTxtBxAdminName.Text) && string.IsNullOrEmpty(sysTxtBxAdminPass.Text) && string.IsNullOrEmpty(sysTxtIP1.Text) && string.IsNullOrEmpty(sysTxtIP2.Text) && comBxExchangeVersion.SelectedIndex != 0 && comBxExchangeVersion.SelectedIndex == 0) || !m_bisValidIP)
            {
                if (this.sysTxtIP1.Text != null && !this.m_bisValidIP)
                {
                    // Passes null for the event arguments, which the Leave handler does not read.
                    // This rerun is what shows the error label on Save for a pre-filled or
                    // never-left server box.
                    this.sysTxtIP1_Leave(sender, null);
                    if (!this.m_bisValidIP)
                    {
                        return;
                    }
                }
                else
                {
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.EXCHANGE_INVALID_SETTINGS, Choice.Ok, IconType.WARNING);
                    return;
                }
            }

            if ((this.sysTxtBxAdminName.Text == "" && this.sysTxtBxAdminPass.Text == "" && this.sysTxtIP1.Text == "" && this.sysTxtIP2.Text == null) || this.comBxExchangeVersion.SelectedIndex == 0 || this.m_strExchangeServerIP == "")
            {
                // With the version still on position 0, the outer test is true and so is this one,
                // so Save always warns and returns without calling the presenter.
                if (!m_bisValidIP || comBxExchangeVersion.SelectedIndex == 0)
                {
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.EXCHANGE_INVALID_SETTINGS, Choice.Ok, IconType.WARNING);
                    return;
                }
            }

            try
            {
                // The presenter receives the whole form and reports its outcome through
                // isSettingSaved instead of a return value.
                m_objExchAdvSettingPresenter.SaveSettings(this);

                if (m_objExchAdvSettingPresenter.isSettingSaved)
                {
                    // Sets the flag on Common rather than the public field on this form, so code
                    // that checks for a saved configuration should read Common.
                    Common.m_bIsSettingsSave = true;
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.UTL_MSG_SAVED_SUCCESSFULLY, Choice.Ok, IconType.INFORMATION);
                    // The form closes only on success. After a failed save or an exception it
                    // stays open with the entered values.
                    Close();
                    return;
                }
                else
                {
                    SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.EXCHANGE_INVALID_SETTINGS, Choice.Ok, IconType.WARNING);
                }
            }
            catch (Exception Ex)
            {
                // Only the stack trace is logged and no alert is shown, so a save that throws
                // gives the user no message.
                m_objLogFile.LogError(CLASS_NAME, "sysButton_Save_Click", Ex.StackTrace);
            }
        }

        private void ExchangeAdvSettings_Load(object sender, EventArgs e)
        {
            // If either the credentials or their UserAdmin is null, every box stays empty and the
            // version stays at position 0.
            if (ExchangeUserCredentials != null && ExchangeUserCredentials.UserAdmin != null)
            {
                sysTxtBxAdminName.Text = ExchangeUserCredentials.UserAdmin.UserName;
                sysTxtBxAdminPass.Text = ExchangeUserCredentials.UserAdmin.Password;
                sysTxtIP1.Text = ExchangeUserCredentials.ExchangeServerIP;
                sysTxtIP2.Text = ExchangeUserCredentials.ExchangeActDirIP;
                // A version other than these three leaves position 0 selected, so it has to be
                // chosen again before Save will accept the form.
                if (ExchangeUserCredentials.ExchangeVersion == TORTEZA.Writer.SysWriterCommon.ExchangeVersion.EXCHANGE_2007)
                {
                    comBxExchangeVersion.SelectedIndex = 1;
                }
                else if (ExchangeUserCredentials.ExchangeVersion == TORTEZA.Writer.SysWriterCommon.ExchangeVersion.EXCHANGE_2010)
                {
                    comBxExchangeVersion.SelectedIndex = 2;
                }
                else if (ExchangeUserCredentials.ExchangeVersion == TORTEZA.Writer.SysWriterCommon.ExchangeVersion.EXCHANGE_2013)
                {
                    comBxExchangeVersion.SelectedIndex = 3;
                }
            }
        }

        private void sysButton_Cancel_Click(object sender, EventArgs e)
        {

            // Closes without calling the presenter, so nothing typed here is stored.
            Close();
        }


        #endregion

        #region Member Functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only objects registered through the container. Controls added to
            // Controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExchangeAdvSettings));
            this.sysPanelTitle = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel7 = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPictureBoxPrinoVexIcon = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysLabel1 = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButton_Cancel = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_Save = new GalneVan.Tools.SysButton.SysButton();
            this.sysGprBxIP = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysLblInvalid = new GalneVan.Tools.SysButton.SysLabel();
            this.sysLblExample = new GalneVan.Tools.SysButton.SysLabel();
            this.sysChkBxSame = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysTxtIP2 = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysTxtIP1 = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLblActDirecIP = new GalneVan.Tools.SysButton.SysLabel();
            this.sysLblServerIP = new GalneVan.Tools.SysButton.SysLabel();
            this.sysGrpBxAdmin = new GalneVan.Tools.SysButton.SysGroupBox();
            this.comBxExchangeVersion = new System.Windows.Forms.ComboBox();
            this.sysTxtBxAdminPass = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLblVersion = new GalneVan.Tools.SysButton.SysLabel();
            this.sysTxtBxAdminName = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLblAdminPass = new GalneVan.Tools.SysButton.SysLabel();
            this.sysLblAdminName = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).BeginInit();
            this.sysPanel1.SuspendLayout();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysGprBxIP.SuspendLayout();
            this.sysGrpBxAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanelTitle
            // 
            this.sysPanelTitle.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanelTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPanelTitle.Controls.Add(this.sysLabel7);
            this.sysPanelTitle.Controls.Add(this.sysPictureBoxPrinoVexIcon);
            this.sysPanelTitle.Controls.Add(this.sysLabel1);
            this.sysPanelTitle.DoubleBuffer = false;
            this.sysPanelTitle.IsCurledEdge = false;
            this.sysPanelTitle.Location = new System.Drawing.Point(-1, 0);
            this.sysPanelTitle.Movable = false;
            this.sysPanelTitle.Name = "sysPanelTitle";
            this.sysPanelTitle.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelTitle.Size = new System.Drawing.Size(525, 30);
            this.sysPanelTitle.TabIndex = 0;
            // 
            // sysLabel7
            // 
            this.sysLabel7.AutoSize = true;
            this.sysLabel7.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel7.ForeColor = System.Drawing.Color.White;
            this.sysLabel7.Location = new System.Drawing.Point(18, 6);
            this.sysLabel7.Movable = false;
            this.sysLabel7.Name = "sysLabel7";
            this.sysLabel7.Size = new System.Drawing.Size(138, 13);
            this.sysLabel7.TabIndex = 71;
            this.sysLabel7.Text = "Export Exchange Options";
            // 
            // sysPictureBoxPrinoVexIcon
            // 
            this.sysPictureBoxPrinoVexIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysPictureBoxPrinoVexIcon.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxPrinoVexIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPictureBoxPrinoVexIcon.BackgroundImage")));
            this.sysPictureBoxPrinoVexIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPictureBoxPrinoVexIcon.Location = new System.Drawing.Point(5, 6);
            this.sysPictureBoxPrinoVexIcon.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxPrinoVexIcon.Name = "sysPictureBoxPrinoVexIcon";
            this.sysPictureBoxPrinoVexIcon.Size = new System.Drawing.Size(15, 15);
            this.sysPictureBoxPrinoVexIcon.TabIndex = 70;
            this.sysPictureBoxPrinoVexIcon.TabStop = false;
            // 
            // sysLabel1
            // 
            this.sysLabel1.AutoSize = true;
            this.sysLabel1.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel1.ForeColor = System.Drawing.Color.White;
            this.sysLabel1.Location = new System.Drawing.Point(1, 268);
            this.sysLabel1.Movable = false;
            this.sysLabel1.Name = "sysLabel1";
            this.sysLabel1.Size = new System.Drawing.Size(167, 15);
            this.sysLabel1.TabIndex = 0;
            this.sysLabel1.Text = "Live Exchange Export Option";
            // 
            // sysPanel1
            // 
            this.sysPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanel1.Controls.Add(this.sysPanel_Bottom);
            this.sysPanel1.Controls.Add(this.sysGprBxIP);
            this.sysPanel1.Controls.Add(this.sysGrpBxAdmin);
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(0, 27);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel1.Size = new System.Drawing.Size(524, 230);
            this.sysPanel1.TabIndex = 4;
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Cancel);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Save);
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(0, 201);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(525, 30);
            this.sysPanel_Bottom.TabIndex = 3;
            // 
            // sysButton_Cancel
            // 
            this.sysButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Cancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Cancel.Location = new System.Drawing.Point(437, 3);
            this.sysButton_Cancel.Name = "sysButton_Cancel";
            this.sysButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Cancel.TabIndex = 8;
            this.sysButton_Cancel.Text = "Cancel";
            this.sysButton_Cancel.UseCompatibleTextRendering = true;
            this.sysButton_Cancel.UseVisualStyleBackColor = true;
            this.sysButton_Cancel.Click += new System.EventHandler(this.sysButton_Cancel_Click);
            // 
            // sysButton_Save
            // 
            this.sysButton_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Save.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Save.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Save.Location = new System.Drawing.Point(350, 3);
            this.sysButton_Save.Name = "sysButton_Save";
            this.sysButton_Save.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Save.TabIndex = 7;
            this.sysButton_Save.Text = "Save";
            this.sysButton_Save.UseCompatibleTextRendering = true;
            this.sysButton_Save.UseVisualStyleBackColor = true;
            this.sysButton_Save.Click += new System.EventHandler(this.sysButton_Save_Click);
            // 
            // sysGprBxIP
            // 
            this.sysGprBxIP.Controls.Add(this.sysLblInvalid);
            this.sysGprBxIP.Controls.Add(this.sysLblExample);
            this.sysGprBxIP.Controls.Add(this.sysChkBxSame);
            this.sysGprBxIP.Controls.Add(this.sysTxtIP2);
            this.sysGprBxIP.Controls.Add(this.sysTxtIP1);
            this.sysGprBxIP.Controls.Add(this.sysLblActDirecIP);
            this.sysGprBxIP.Controls.Add(this.sysLblServerIP);
            this.sysGprBxIP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGprBxIP.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGprBxIP.Location = new System.Drawing.Point(12, 106);
            this.sysGprBxIP.Name = "sysGprBxIP";
            this.sysGprBxIP.Size = new System.Drawing.Size(500, 87);
            this.sysGprBxIP.TabIndex = 1;
            this.sysGprBxIP.TabStop = false;
            this.sysGprBxIP.Text = "IP Address ";
            // 
            // sysLblInvalid
            // 
            this.sysLblInvalid.AutoSize = true;
            this.sysLblInvalid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblInvalid.ForeColor = System.Drawing.Color.Crimson;
            this.sysLblInvalid.Location = new System.Drawing.Point(318, 33);
            this.sysLblInvalid.Movable = false;
            this.sysLblInvalid.Name = "sysLblInvalid";
            this.sysLblInvalid.Size = new System.Drawing.Size(52, 13);
            this.sysLblInvalid.TabIndex = 16;
            this.sysLblInvalid.Text = "Invalid IP";
            this.sysLblInvalid.Visible = false;
            // 
            // sysLblExample
            // 
            this.sysLblExample.AutoSize = true;
            this.sysLblExample.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblExample.Location = new System.Drawing.Point(315, 33);
            this.sysLblExample.Movable = false;
            this.sysLblExample.Name = "sysLblExample";
            this.sysLblExample.Size = new System.Drawing.Size(142, 13);
            this.sysLblExample.TabIndex = 15;
            this.sysLblExample.Text = "Example (255.255.255.255)";
            // 
            // sysChkBxSame
            // 
            this.sysChkBxSame.AutoSize = true;
            this.sysChkBxSame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysChkBxSame.Location = new System.Drawing.Point(318, 56);
            this.sysChkBxSame.Name = "sysChkBxSame";
            this.sysChkBxSame.Size = new System.Drawing.Size(99, 17);
            this.sysChkBxSame.TabIndex = 5;
            this.sysChkBxSame.Text = "Same as above";
            this.sysChkBxSame.UseVisualStyleBackColor = true;
            this.sysChkBxSame.CheckedChanged += new System.EventHandler(this.sysChkBxSame_CheckedChanged);
            // 
            // sysTxtIP2
            // 
            this.sysTxtIP2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysTxtIP2.Location = new System.Drawing.Point(115, 52);
            this.sysTxtIP2.MaxLength = 15;
            this.sysTxtIP2.Name = "sysTxtIP2";
            this.sysTxtIP2.Size = new System.Drawing.Size(187, 21);
            this.sysTxtIP2.TabIndex = 6;
            this.sysTxtIP2.Leave += new System.EventHandler(this.sysTxtIP2_Leave);
            this.sysTxtIP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sysTxtIP1_KeyPress);
            this.sysTxtIP2.Enter += new System.EventHandler(this.sysTxtIP2_Enter);
            // 
            // sysTxtIP1
            // 
            this.sysTxtIP1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysTxtIP1.Location = new System.Drawing.Point(115, 25);
            this.sysTxtIP1.MaxLength = 15;
            this.sysTxtIP1.Name = "sysTxtIP1";
            this.sysTxtIP1.Size = new System.Drawing.Size(187, 21);
            this.sysTxtIP1.TabIndex = 4;
            this.sysTxtIP1.Leave += new System.EventHandler(this.sysTxtIP1_Leave);
            this.sysTxtIP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sysTxtIP1_KeyPress);
            this.sysTxtIP1.Enter += new System.EventHandler(this.sysTxtIP1_Enter);
            // 
            // sysLblActDirecIP
            // 
            this.sysLblActDirecIP.AutoSize = true;
            this.sysLblActDirecIP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblActDirecIP.Location = new System.Drawing.Point(5, 55);
            this.sysLblActDirecIP.Movable = false;
            this.sysLblActDirecIP.Name = "sysLblActDirecIP";
            this.sysLblActDirecIP.Size = new System.Drawing.Size(104, 13);
            this.sysLblActDirecIP.TabIndex = 1;
            this.sysLblActDirecIP.Text = "Active Directory IP :";
            // 
            // sysLblServerIP
            // 
            this.sysLblServerIP.AutoSize = true;
            this.sysLblServerIP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblServerIP.Location = new System.Drawing.Point(49, 27);
            this.sysLblServerIP.Movable = false;
            this.sysLblServerIP.Name = "sysLblServerIP";
            this.sysLblServerIP.Size = new System.Drawing.Size(59, 13);
            this.sysLblServerIP.TabIndex = 0;
            this.sysLblServerIP.Text = "Server IP :";
            // 
            // sysGrpBxAdmin
            // 
            this.sysGrpBxAdmin.Controls.Add(this.comBxExchangeVersion);
            this.sysGrpBxAdmin.Controls.Add(this.sysTxtBxAdminPass);
            this.sysGrpBxAdmin.Controls.Add(this.sysLblVersion);
            this.sysGrpBxAdmin.Controls.Add(this.sysTxtBxAdminName);
            this.sysGrpBxAdmin.Controls.Add(this.sysLblAdminPass);
            this.sysGrpBxAdmin.Controls.Add(this.sysLblAdminName);
            this.sysGrpBxAdmin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGrpBxAdmin.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGrpBxAdmin.Location = new System.Drawing.Point(12, 6);
            this.sysGrpBxAdmin.Name = "sysGrpBxAdmin";
            this.sysGrpBxAdmin.Size = new System.Drawing.Size(500, 94);
            this.sysGrpBxAdmin.TabIndex = 0;
            this.sysGrpBxAdmin.TabStop = false;
            this.sysGrpBxAdmin.Text = "Admin Credentials";
            // 
            // comBxExchangeVersion
            // 
            this.comBxExchangeVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBxExchangeVersion.FormattingEnabled = true;
            this.comBxExchangeVersion.Location = new System.Drawing.Point(375, 56);
            this.comBxExchangeVersion.Name = "comBxExchangeVersion";
            this.comBxExchangeVersion.Size = new System.Drawing.Size(121, 21);
            this.comBxExchangeVersion.TabIndex = 3;
            // 
            // sysTxtBxAdminPass
            // 
            this.sysTxtBxAdminPass.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysTxtBxAdminPass.Location = new System.Drawing.Point(115, 56);
            this.sysTxtBxAdminPass.Name = "sysTxtBxAdminPass";
            this.sysTxtBxAdminPass.Size = new System.Drawing.Size(187, 21);
            this.sysTxtBxAdminPass.TabIndex = 2;
            this.sysTxtBxAdminPass.UseSystemPasswordChar = true;
            // 
            // sysLblVersion
            // 
            this.sysLblVersion.AutoSize = true;
            this.sysLblVersion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblVersion.Location = new System.Drawing.Point(302, 63);
            this.sysLblVersion.Movable = false;
            this.sysLblVersion.Name = "sysLblVersion";
            this.sysLblVersion.Size = new System.Drawing.Size(74, 13);
            this.sysLblVersion.TabIndex = 0;
            this.sysLblVersion.Text = "Select Version";
            // 
            // sysTxtBxAdminName
            // 
            this.sysTxtBxAdminName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sysTxtBxAdminName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysTxtBxAdminName.Location = new System.Drawing.Point(115, 27);
            this.sysTxtBxAdminName.Name = "sysTxtBxAdminName";
            this.sysTxtBxAdminName.Size = new System.Drawing.Size(187, 21);
            this.sysTxtBxAdminName.TabIndex = 1;
            // 
            // sysLblAdminPass
            // 
            this.sysLblAdminPass.AutoSize = true;
            this.sysLblAdminPass.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblAdminPass.Location = new System.Drawing.Point(15, 63);
            this.sysLblAdminPass.Movable = false;
            this.sysLblAdminPass.Name = "sysLblAdminPass";
            this.sysLblAdminPass.Size = new System.Drawing.Size(92, 13);
            this.sysLblAdminPass.TabIndex = 1;
            this.sysLblAdminPass.Text = "Admin Password :";
            // 
            // sysLblAdminName
            // 
            this.sysLblAdminName.AutoSize = true;
            this.sysLblAdminName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblAdminName.Location = new System.Drawing.Point(33, 30);
            this.sysLblAdminName.Movable = false;
            this.sysLblAdminName.Name = "sysLblAdminName";
            this.sysLblAdminName.Size = new System.Drawing.Size(73, 13);
            this.sysLblAdminName.TabIndex = 0;
            this.sysLblAdminName.Text = "Admin Name :";
            // 
            // ExchangeAdvSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 257);
            this.Controls.Add(this.sysPanel1);
            this.Controls.Add(this.sysPanelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExchangeAdvSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exchange Advance Settings";
            this.Load += new System.EventHandler(this.ExchangeAdvSettings_Load);
            this.sysPanelTitle.ResumeLayout(false);
            this.sysPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).EndInit();
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysGprBxIP.ResumeLayout(false);
            this.sysGprBxIP.PerformLayout();
            this.sysGrpBxAdmin.ResumeLayout(false);
            this.sysGrpBxAdmin.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
