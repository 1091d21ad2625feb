namespace ExportModule.UserControls
{
    partial class O365ImpersonationControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.sysGrpO365Impersonation = new GalneVan.Tools.SysGroupBox.SysGroupBox();
            this.sysLabel1 = new GalneVan.Tools.SysLabel.SysLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.sysValidationPicBx = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysLblPlzwait = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLblAdminPass = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLblAdminName = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysTxtAdminPass = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.sysTxtAdminName = new GalneVan.Tools.SysTextBox.SysTextBox();
            this.sysChkUseImpersonation = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysGrpO365Impersonation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysValidationPicBx)).BeginInit();
            this.SuspendLayout();
            // 
            // sysGrpO365Impersonation
            // 
            this.sysGrpO365Impersonation.Controls.Add(this.sysLabel1);
            this.sysGrpO365Impersonation.Controls.Add(this.linkLabel1);
            this.sysGrpO365Impersonation.Controls.Add(this.sysValidationPicBx);
            this.sysGrpO365Impersonation.Controls.Add(this.sysLblPlzwait);
            this.sysGrpO365Impersonation.Controls.Add(this.sysLblAdminPass);
            this.sysGrpO365Impersonation.Controls.Add(this.sysLblAdminName);
            this.sysGrpO365Impersonation.Controls.Add(this.sysTxtAdminPass);
            this.sysGrpO365Impersonation.Controls.Add(this.sysTxtAdminName);
            this.sysGrpO365Impersonation.Controls.Add(this.sysChkUseImpersonation);
            this.sysGrpO365Impersonation.GroupBoxBorderColor = System.Drawing.Color.Empty;
            this.sysGrpO365Impersonation.Location = new System.Drawing.Point(0, 0);
            this.sysGrpO365Impersonation.Name = "sysGrpO365Impersonation";
            this.sysGrpO365Impersonation.Size = new System.Drawing.Size(712, 127);
            this.sysGrpO365Impersonation.TabIndex = 1;
            this.sysGrpO365Impersonation.TabStop = false;
            this.sysGrpO365Impersonation.Text = "                                   ";
            // 
            // sysLabel1
            // 
            this.sysLabel1.AutoSize = true;
            this.sysLabel1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.sysLabel1.Location = new System.Drawing.Point(15, 98);
            this.sysLabel1.Movable = false;
            this.sysLabel1.Name = "sysLabel1";
            this.sysLabel1.Size = new System.Drawing.Size(214, 13);
            this.sysLabel1.TabIndex = 8;
            this.sysLabel1.Text = "Note : Admin account of Office 365 must be";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.linkLabel1.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkLabel1.Location = new System.Drawing.Point(248, 98);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(86, 13);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "impersonated.";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // sysValidationPicBx
            // 
            this.sysValidationPicBx.Location = new System.Drawing.Point(496, 27);
            this.sysValidationPicBx.Name = "sysValidationPicBx";
            this.sysValidationPicBx.Size = new System.Drawing.Size(28, 20);
            this.sysValidationPicBx.TabIndex = 5;
            this.sysValidationPicBx.TabStop = false;
            this.sysValidationPicBx.Visible = false;
            // 
            // sysLblPlzwait
            // 
            this.sysLblPlzwait.AutoSize = true;
            this.sysLblPlzwait.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblPlzwait.ForeColor = System.Drawing.Color.Crimson;
            this.sysLblPlzwait.Location = new System.Drawing.Point(473, 30);
            this.sysLblPlzwait.Movable = false;
            this.sysLblPlzwait.Name = "sysLblPlzwait";
            this.sysLblPlzwait.Size = new System.Drawing.Size(123, 13);
            this.sysLblPlzwait.TabIndex = 6;
            this.sysLblPlzwait.Text = "Validating, please wait";
            this.sysLblPlzwait.Visible = false;
            // 
            // sysLblAdminPass
            // 
            this.sysLblAdminPass.AutoSize = true;
            this.sysLblAdminPass.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblAdminPass.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysLblAdminPass.Location = new System.Drawing.Point(15, 64);
            this.sysLblAdminPass.Movable = false;
            this.sysLblAdminPass.Name = "sysLblAdminPass";
            this.sysLblAdminPass.Size = new System.Drawing.Size(98, 13);
            this.sysLblAdminPass.TabIndex = 2;
            this.sysLblAdminPass.Text = "Admin Password :";
            this.sysLblAdminPass.Visible = false;
            // 
            // sysLblAdminName
            // 
            this.sysLblAdminName.AutoSize = true;
            this.sysLblAdminName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLblAdminName.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysLblAdminName.Location = new System.Drawing.Point(15, 32);
            this.sysLblAdminName.Movable = false;
            this.sysLblAdminName.Name = "sysLblAdminName";
            this.sysLblAdminName.Size = new System.Drawing.Size(90, 13);
            this.sysLblAdminName.TabIndex = 1;
            this.sysLblAdminName.Text = "Admin Email ID :";
            // 
            // sysTxtAdminPass
            // 
            this.sysTxtAdminPass.CueText = null;
            this.sysTxtAdminPass.Location = new System.Drawing.Point(137, 61);
            this.sysTxtAdminPass.Name = "sysTxtAdminPass";
            this.sysTxtAdminPass.PasswordChar = '*';
            this.sysTxtAdminPass.Size = new System.Drawing.Size(329, 20);
            this.sysTxtAdminPass.TabIndex = 4;
            this.sysTxtAdminPass.Visible = false;
            this.sysTxtAdminPass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sysTxtAdminPass_KeyPress);
            this.sysTxtAdminPass.Leave += new System.EventHandler(this.sysTxtAdminPass_Leave);
            this.sysTxtAdminPass.MouseLeave += new System.EventHandler(this.sysTxtAdminPass_MouseLeave);
            // 
            // sysTxtAdminName
            // 
            this.sysTxtAdminName.CueText = null;
            this.sysTxtAdminName.Location = new System.Drawing.Point(137, 28);
            this.sysTxtAdminName.Name = "sysTxtAdminName";
            this.sysTxtAdminName.Size = new System.Drawing.Size(329, 20);
            this.sysTxtAdminName.TabIndex = 3;
            this.sysTxtAdminName.TextChanged += new System.EventHandler(this.sysTxtAdminName_TextChanged);
            this.sysTxtAdminName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sysTxtAdminName_KeyPress);
            // 
            // sysChkUseImpersonation
            // 
            this.sysChkUseImpersonation.AutoSize = true;
            this.sysChkUseImpersonation.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysChkUseImpersonation.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysChkUseImpersonation.Location = new System.Drawing.Point(12, 0);
            this.sysChkUseImpersonation.Name = "sysChkUseImpersonation";
            this.sysChkUseImpersonation.Size = new System.Drawing.Size(128, 17);
            this.sysChkUseImpersonation.TabIndex = 0;
            this.sysChkUseImpersonation.Text = "User Impersonation";
            this.sysChkUseImpersonation.UseVisualStyleBackColor = true;
            this.sysChkUseImpersonation.CheckedChanged += new System.EventHandler(this.sysChkUseImpersonation_CheckedChanged);
            // 
            // O365ImpersonationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.sysGrpO365Impersonation);
            this.Name = "O365ImpersonationControl";
            this.Size = new System.Drawing.Size(712, 126);
            this.sysGrpO365Impersonation.ResumeLayout(false);
            this.sysGrpO365Impersonation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysValidationPicBx)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GalneVan.Tools.SysGroupBox.SysGroupBox sysGrpO365Impersonation;
        private GalneVan.Tools.SysLabel.SysLabel sysLblAdminPass;
        private GalneVan.Tools.SysLabel.SysLabel sysLblAdminName;
        public GalneVan.Tools.SysTextBox.SysTextBox sysTxtAdminName;
        public GalneVan.Tools.SysTextBox.SysTextBox sysTxtAdminPass;
        public GalneVan.Tools.SysCheckBox.SysCheckBox sysChkUseImpersonation;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysValidationPicBx;
        private GalneVan.Tools.SysLabel.SysLabel sysLblPlzwait;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel1;
    }
}
