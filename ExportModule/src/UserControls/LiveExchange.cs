/*
 * Builds the Live Exchange settings panel, restores only the admin-credential flag from a settings
 * node and keeps two state values current. Checking the box enables the name and password boxes.
 * Editing either address box recomputes m_bisValidIP from both addresses.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace ExportModule.UserControls
{
    /// <summary>
    /// Live Exchange server settings of the export options: admin credentials, server and Active
    /// Directory addresses and the server version. Its node's first child carries the
    /// use-admin-credential flag; children named by their setting hold the values.
    /// </summary>
    public class LiveExchange : UserControl
    {
        /// <summary>
        /// Stays false until text is typed in either address box.
        /// </summary>
        public bool m_bisValidIP = false;
        public GalneVan.Tools.SysCheckBox.SysCheckBox sysChkUseAdminCredential;
        public GalneVan.Tools.SysTextBox.SysTextBox sysTxtBxAdminName;
        public GalneVan.Tools.SysTextBox.SysTextBox sysTxtBxAdminPass;
        public GalneVan.Tools.SysTextBox.SysTextBox sysTxtServerIP;
        public GalneVan.Tools.SysTextBox.SysTextBox sysTxtActDirIP;
        public GalneVan.Tools.SysComboBox.SysComboBox comBxExchangeVersion;
        public GalneVan.Tools.SysLabel.SysLabel syslblErrorServerVersion;

        public LiveExchange()
        {
            InitializeComponent();
        }

        public LiveExchange(XmlNode p_xmlNode)
        {
            InitializeComponent();
            // Reads only the first child. A null node, a node with no children or a missing
            // attribute leaves the box unchecked.
            if (p_xmlNode != null && p_xmlNode.HasChildNodes && p_xmlNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue] != null)
                sysChkUseAdminCredential.Checked = p_xmlNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToLower() == "true";
            // Needed because CheckedChanged does not fire when the box stays unchecked, and text
            // boxes start enabled.
            SetCredentialsEnabled();
        }

        private void InitializeComponent()
        {
            this.sysChkUseAdminCredential = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysTxtBxAdminName = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.sysTxtBxAdminPass = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.sysTxtServerIP = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.sysTxtActDirIP = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.comBxExchangeVersion = new GalneVan.Tools.SysComboBox.SysComboBox();
            this.syslblErrorServerVersion = new GalneVan.Tools.SysLabel.SysLabel();
            this.SuspendLayout();
            this.sysChkUseAdminCredential.AutoSize = true;
            this.sysChkUseAdminCredential.Location = new System.Drawing.Point(6, 6);
            this.sysChkUseAdminCredential.Text = "Use admin credentials";
            this.sysChkUseAdminCredential.CheckedChanged += new EventHandler(sysChkUseAdminCredential_CheckedChanged);
            this.sysTxtBxAdminName.Location = new System.Drawing.Point(24, 32);
            this.sysTxtBxAdminName.Size = new System.Drawing.Size(200, 20);
            this.sysTxtBxAdminPass.Location = new System.Drawing.Point(24, 58);
            this.sysTxtBxAdminPass.Size = new System.Drawing.Size(200, 20);
            this.sysTxtBxAdminPass.UseSystemPasswordChar = true;
            this.sysTxtServerIP.Location = new System.Drawing.Point(24, 84);
            this.sysTxtServerIP.Size = new System.Drawing.Size(200, 20);
            this.sysTxtServerIP.TextChanged += new EventHandler(sysTxtIP_TextChanged);
            this.sysTxtActDirIP.Location = new System.Drawing.Point(24, 110);
            this.sysTxtActDirIP.Size = new System.Drawing.Size(200, 20);
            this.sysTxtActDirIP.TextChanged += new EventHandler(sysTxtIP_TextChanged);
            this.comBxExchangeVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comBxExchangeVersion.Items.AddRange(new object[] { "Select Version", "Exchange 2013 SP1", "Exchange 2010 SP3", "Exchange 2010 SP2", "Exchange 2010", "Other" });
            this.comBxExchangeVersion.Location = new System.Drawing.Point(24, 136);
            this.comBxExchangeVersion.Size = new System.Drawing.Size(200, 21);
            this.comBxExchangeVersion.SelectedIndex = 0;
            this.syslblErrorServerVersion.AutoSize = true;
            this.syslblErrorServerVersion.ForeColor = System.Drawing.Color.Red;
            this.syslblErrorServerVersion.Location = new System.Drawing.Point(232, 139);
            this.syslblErrorServerVersion.Text = Settings.Message.m_InvalidServerVersion;
            this.syslblErrorServerVersion.Visible = false;
            this.Controls.Add(this.sysChkUseAdminCredential);
            this.Controls.Add(this.sysTxtBxAdminName);
            this.Controls.Add(this.sysTxtBxAdminPass);
            this.Controls.Add(this.sysTxtServerIP);
            this.Controls.Add(this.sysTxtActDirIP);
            this.Controls.Add(this.comBxExchangeVersion);
            this.Controls.Add(this.syslblErrorServerVersion);
            this.Name = "LiveExchange";
            this.Size = new System.Drawing.Size(460, 170);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetCredentialsEnabled()
        {
            sysTxtBxAdminName.Enabled = sysChkUseAdminCredential.Checked;
            sysTxtBxAdminPass.Enabled = sysChkUseAdminCredential.Checked;
        }

        private void sysChkUseAdminCredential_CheckedChanged(object sender, EventArgs e)
        {
            SetCredentialsEnabled();
        }

        /// <summary>
        /// Both addresses must parse as IP addresses before they are saved.
        /// </summary>
        private void sysTxtIP_TextChanged(object sender, EventArgs e)
        {
            System.Net.IPAddress l_ip;
            m_bisValidIP = System.Net.IPAddress.TryParse(sysTxtServerIP.Text, out l_ip) && System.Net.IPAddress.TryParse(sysTxtActDirIP.Text, out l_ip);
        }
    }
}
