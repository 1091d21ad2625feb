/*
 * Shows a borderless dialog that collects an admin email and password for an Office 365 export and
 * hands them to a presenter for saving. The constructor builds the controls, then creates the
 * presenter with the form itself. Internal getters expose the text box contents, and setters
 * replace the label captions. Save checks the email, asks the presenter to save, and closes only
 * when the presenter reports success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter;
using TORTEZA.Writer.SysWriterCommon;

namespace RalneLio.Tools.OutlookComponent.View.ExportOptionView
{
    public class Office365Settings : Form
    {
        Office365SettingsPresenter m_objO365SettingsPresenter;

        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysButton.SysButton sysButton_Cancel;
        private GalneVan.Tools.SysButton.SysButton sysButton_Save;
        private GalneVan.Tools.SysButton.SysGroupBox sysGrpBxAdmin;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTxtBxAdminPass;
        private GalneVan.Tools.SysTableLayout.SysTextBox sysTxtBxAdminName;
        private GalneVan.Tools.SysButton.SysLabel sysLblAdminPass;
        private GalneVan.Tools.SysButton.SysLabel sysLblAdminName;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelTitle;
        private GalneVan.Tools.SysButton.SysLabel sysLabel7;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBoxPrinoVexIcon;
        private GalneVan.Tools.SysButton.SysLabel sysLabel1;

        public Office365Settings()
        {
            InitializeComponent();

            // The presenter is created after InitializeComponent, so any control it reaches
            // through this form's properties already exists.
            m_objO365SettingsPresenter = new Office365SettingsPresenter(this);
        }

        private void sysButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sysButton_Save_Click(object sender, EventArgs e)
        {
            // Both boxes are assigned in InitializeComponent, so this normally holds; if either
            // were null, the click would do nothing.
            if (sysTxtBxAdminName != null && sysTxtBxAdminPass != null)
            {
                // This is the only format check: "admin" is rejected here without calling the
                // presenter, while "a@" passes on.
                if (!sysTxtBxAdminName.Text.Contains("@"))
                {
                    GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.EXCHANGE_INVALID_SETTINGS, GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Warning);
                    return;
                }
                m_objO365SettingsPresenter.SaveSettings(this);
                // The outcome depends solely on the flag the presenter set during SaveSettings.
                if (m_objO365SettingsPresenter.isSettingSaved)
                {
                    // The shared flag is set only on success; a failed save leaves its earlier
                    // value unchanged.
                    Common.m_bIsSettingsSave = true;
                    GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.UTL_MSG_SAVED_SUCCESSFULLY, GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Information);
                    this.Close();
                }
                else
                {
                    // A failed save shows the same warning as a bad email and keeps the dialog
                    // open for another try.
                    GalneVan.Tools.SysUtil.ShowAlert(Common.Strings.Company + " " + Common.Strings.Product, Common.Message.EXCHANGE_INVALID_SETTINGS, GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Warning);
                }
            }
           
        }

        internal string sysLableAdminName
        {
            set { sysLblAdminName.Text = value; }
        }

        internal string sysLableAdminPassword
        {
            set { sysLblAdminPass.Text = value; }
        }

        /// <summary>
        /// Each read returns the box's current text, not a stored copy.
        /// </summary>
        internal string m_strAdminName
        {
            get { return sysTxtBxAdminName.Text; }
        }

        internal string m_strAdminPassword
        {
            get { return sysTxtBxAdminPass.Text; }
        }

        /// <summary>
        /// The form keeps no credentials of its own; reads and writes go straight to the presenter.
        /// </summary>
        internal ExchangeUserCredentials ExchangeUserCredentials
        {
            get { return m_objO365SettingsPresenter.ExchangeUserCredentials; }
            set { m_objO365SettingsPresenter.ExchangeUserCredentials = value; }
        }

        /// <summary>
        /// This disposes only the components container; the child controls are released by the base
        /// Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Office365Settings));
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButton_Cancel = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_Save = new GalneVan.Tools.SysButton.SysButton();
            this.sysGrpBxAdmin = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysTxtBxAdminPass = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysTxtBxAdminName = new GalneVan.Tools.SysTableLayout.SysTextBox();
            this.sysLblAdminPass = new GalneVan.Tools.SysButton.SysLabel();
            this.sysLblAdminName = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanelTitle = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel7 = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPictureBoxPrinoVexIcon = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysLabel1 = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanel1.SuspendLayout();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysGrpBxAdmin.SuspendLayout();
            this.sysPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.BackColor = System.Drawing.Color.FromArgb(228, 237, 254);
            this.sysPanel1.Controls.Add(this.sysPanel_Bottom);
            this.sysPanel1.Controls.Add(this.sysGrpBxAdmin);
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(-1, 30);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel1.Size = new System.Drawing.Size(524, 137);
            this.sysPanel1.TabIndex = 5;
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Cancel);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Save);
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(0, 107);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(525, 30);
            this.sysPanel_Bottom.TabIndex = 3;
            // 
            // sysButton_Cancel
            // 
            this.sysButton_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.sysButton_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Cancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Cancel.Location = new System.Drawing.Point(437, 2);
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
            this.sysButton_Save.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.sysButton_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Save.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Save.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Save.Location = new System.Drawing.Point(350, 2);
            this.sysButton_Save.Name = "sysButton_Save";
            this.sysButton_Save.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Save.TabIndex = 7;
            this.sysButton_Save.Text = "Save";
            this.sysButton_Save.UseCompatibleTextRendering = true;
            this.sysButton_Save.UseVisualStyleBackColor = true;
            this.sysButton_Save.Click += new System.EventHandler(this.sysButton_Save_Click);
            // 
            // sysGrpBxAdmin
            // 
            this.sysGrpBxAdmin.Controls.Add(this.sysTxtBxAdminPass);
            this.sysGrpBxAdmin.Controls.Add(this.sysTxtBxAdminName);
            this.sysGrpBxAdmin.Controls.Add(this.sysLblAdminPass);
            this.sysGrpBxAdmin.Controls.Add(this.sysLblAdminName);
            this.sysGrpBxAdmin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGrpBxAdmin.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysGrpBxAdmin.Location = new System.Drawing.Point(12, 5);
            this.sysGrpBxAdmin.Name = "sysGrpBxAdmin";
            this.sysGrpBxAdmin.Size = new System.Drawing.Size(500, 94);
            this.sysGrpBxAdmin.TabIndex = 0;
            this.sysGrpBxAdmin.TabStop = false;
            this.sysGrpBxAdmin.Text = "Admin Credentials";
            // 
            // sysTxtBxAdminPass
            // 
            this.sysTxtBxAdminPass.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysTxtBxAdminPass.Location = new System.Drawing.Point(126, 56);
            this.sysTxtBxAdminPass.Name = "sysTxtBxAdminPass";
            this.sysTxtBxAdminPass.Size = new System.Drawing.Size(279, 21);
            this.sysTxtBxAdminPass.TabIndex = 2;
            this.sysTxtBxAdminPass.UseSystemPasswordChar = true;
            // 
            // sysTxtBxAdminName
            // 
            this.sysTxtBxAdminName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sysTxtBxAdminName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysTxtBxAdminName.Location = new System.Drawing.Point(126, 27);
            this.sysTxtBxAdminName.Name = "sysTxtBxAdminName";
            this.sysTxtBxAdminName.Size = new System.Drawing.Size(279, 21);
            this.sysTxtBxAdminName.TabIndex = 1;
            // 
            // sysLblAdminPass
            // 
            this.sysLblAdminPass.AutoSize = true;
            this.sysLblAdminPass.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblAdminPass.Location = new System.Drawing.Point(28, 59);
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
            this.sysLblAdminName.Location = new System.Drawing.Point(36, 30);
            this.sysLblAdminName.Movable = false;
            this.sysLblAdminName.Name = "sysLblAdminName";
            this.sysLblAdminName.Size = new System.Drawing.Size(84, 13);
            this.sysLblAdminName.TabIndex = 0;
            this.sysLblAdminName.Text = "Admin Email ID :";
            // 
            // sysPanelTitle
            // 
            this.sysPanelTitle.BackgroundImage = RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanelTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPanelTitle.Controls.Add(this.sysLabel7);
            this.sysPanelTitle.Controls.Add(this.sysPictureBoxPrinoVexIcon);
            this.sysPanelTitle.Controls.Add(this.sysLabel1);
            this.sysPanelTitle.DoubleBuffer = false;
            this.sysPanelTitle.IsCurledEdge = false;
            this.sysPanelTitle.Location = new System.Drawing.Point(1, 0);
            this.sysPanelTitle.Movable = false;
            this.sysPanelTitle.Name = "sysPanelTitle";
            this.sysPanelTitle.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelTitle.Size = new System.Drawing.Size(525, 30);
            this.sysPanelTitle.TabIndex = 6;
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
            this.sysLabel7.Size = new System.Drawing.Size(136, 13);
            this.sysLabel7.TabIndex = 71;
            this.sysLabel7.Text = "Export Office365 Options";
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
            // Office365Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 167);
            this.Controls.Add(this.sysPanelTitle);
            this.Controls.Add(this.sysPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Office365Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Office365Settings";
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysGrpBxAdmin.ResumeLayout(false);
            this.sysGrpBxAdmin.PerformLayout();
            this.sysPanelTitle.ResumeLayout(false);
            this.sysPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
