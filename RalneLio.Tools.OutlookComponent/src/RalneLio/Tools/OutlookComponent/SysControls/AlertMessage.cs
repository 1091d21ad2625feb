/*
 * Shows a borderless, screen-centred dialog-style form with a caption, a message, an icon and up
 * to three buttons (Ok, Yes, No). A caller creates the form, then calls SetFuilds to set the text,
 * arrange the buttons and choose the icon, and then shows it. Each button click sets DialogResult
 * and disposes the form. One logger, created by the static constructor, is shared by all
 * instances. Failures while building the form, filling it in or handling a click are logged and
 * not rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Logger;

namespace RalneLio.Tools.OutlookComponent.SysControls
{
    internal class AlertMessage : Form
    {

        /// <summary>
        /// Passed to the logger as the class name. The constructor's catch also passes it as the
        /// method name.
        /// </summary>
        private const string CLASS_NAME = "AlertMessage";
    
        /// <summary>
        /// Static, so every instance writes through the one logger that the static constructor
        /// creates.
        /// </summary>
        private static ExceptionLogger m_objLogger;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Reads and writes the caption label directly, so it works only once InitializeComponent
        /// has created that label.
        /// </summary>
        public string CAPTION
        {
            get { return sysLabel_Caption.Text; }
            set { sysLabel_Caption.Text = value; }
        }

        /// <summary>
        /// Sets the message label's text as given, without the 80-character line split that
        /// SetFuilds applies.
        /// </summary>
        public string ALERT_MESSAGE
        {
            get { return sysLabelMessage.Text; }
            set { sysLabelMessage.Text = value; }
        }

        public AlertMessage()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception Ex)
            {
                // Designer failures are logged and swallowed, so the form can exist with some
                // controls still null; later calls on those controls then fail inside their own
                // catch blocks.
                m_objLogger.LogError(CLASS_NAME, CLASS_NAME, Ex.Message);
            }
        }

        /// <summary>
        /// Creates the logger before any instance constructor runs, so the catch in the constructor
        /// always has a logger to write to.
        /// </summary>
        static AlertMessage()
        {
            m_objLogger = new ExceptionLogger(CLASS_NAME);
        }

        /// <summary>
        /// All steps run inside one try block, so a failure stops at that step and earlier steps
        /// stay applied. For example, a null message throws at the Length check after the caption
        /// is already set, and the error is logged.
        /// </summary>
        internal void SetFuilds(string p_strCapion, string p_strMessage, Choice p_objChoise,IconType p_IconType)
        {
            string shownMsg = null;
            try
            {
                sysLabel_Caption.Text = p_strCapion;
                shownMsg = p_strMessage;

                // Messages longer than 80 characters are split once at the last space within the
                // first 79 characters. For example, a 100-character message with its last such
                // space at index 70 becomes characters 0–69, a newline, then characters 71–99.
                if (shownMsg.Length > 80)
                {
                    shownMsg = p_strMessage.Substring(0, 79);
                    int spaceIndex = shownMsg.LastIndexOf(' ');
                    if (spaceIndex >= 0)
                    {
                        // The space itself is dropped; the remainder goes on the second line
                        // unwrapped, however long it is.
                        shownMsg = p_strMessage.Substring(0, spaceIndex);
                        shownMsg = shownMsg + Environment.NewLine + p_strMessage.Substring(spaceIndex + 1, p_strMessage.Length - (spaceIndex + 1));
                    }
                    else
                    {
                        // With no space in the first 79 characters, the message is shown whole on
                        // one line.
                        shownMsg = p_strMessage;
                    }
                }

                sysLabelMessage.Text = shownMsg;    

                // A choice with no case here leaves every button visible and at its designer
                // position (266, 347, 428), since nothing else in this class hides them.
                switch (p_objChoise)
                {
                    // Every single-button choice moves its button to x=422, the rightmost slot, so
                    // it sits where No sits in the YES/NO layout.
                    case Choice.NO:
                        {
                            sysButton_No.Visible = true;
                            sysButton_No.Location = new Point(422, 5);
                            sysButtonOK.Visible = false;
                            sysButtonYes.Visible = false;
                        }
                        break;
                    case Choice.OK:
                        {
                            sysButtonOK.Visible = true;
                            sysButtonOK.Location = new Point(422, 5);
                            sysButtonYes.Visible = false;
                            sysButton_No.Visible = false;
                        }
                        break;
                    case Choice.YES:
                        {
                            sysButtonOK.Visible = false;
                            sysButton_No.Visible = false;
                            sysButtonYes.Visible = true;
                            sysButtonYes.Location = new Point(422, 5);
                        }
                        break;
                    case Choice.YESNO:
                        {
                            // OK is hidden but still given the left slot, which keeps the three
                            // slots 81 pixels apart (260, 341, 422).
                            sysButtonOK.Visible = false;
                            sysButtonOK.Location = new Point(260, 5);
                            sysButtonYes.Visible = true;
                            sysButtonYes.Location = new Point(341, 5);
                            sysButton_No.Visible = true;
                            sysButton_No.Location = new Point(422, 5);

                        }
                        break;
                }
                // An icon type with no case here leaves whatever image the picture box already
                // had.
                switch (p_IconType)
                {
                    case IconType.ERROR:
                        {
                            sysInfoPicture.Image = Properties.Resources.Close;
                        }
                        break;
                    case IconType.INFORMATION:
                        {
                            sysInfoPicture.Image = Properties.Resources.information;
                        }
                        break;
                    case IconType.QUESTION:
                        {
                            sysInfoPicture.Image = Properties.Resources.question;
                        }
                        break;
                    case IconType.WARNING:
                        {
                            sysInfoPicture.Image = Properties.Resources.warning;
                        }
                        break;
                }
            }
            catch (Exception Ex)
            {
                m_objLogger.LogError(CLASS_NAME, "SetFuilds", Ex.Message);
            }
        }

        private void sysButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                // Disposing closes the form after DialogResult is set; the caller reads the result
                // from the ShowDialog return value rather than from this instance afterwards.
                this.Dispose();
            }
            catch (Exception Ex)
            {
                m_objLogger.LogError(CLASS_NAME, "sysButtonOK_Click", Ex.Message);
            }
        }

        /// <summary>
        /// Same as the Ok handler, but the result is Yes.
        /// </summary>
        private void sysButtonYes_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Yes;
                this.Dispose();
            }
            catch (Exception Ex)
            {
                m_objLogger.LogError(CLASS_NAME, "sysButtonYes_Click", Ex.Message);
            }
        }

        /// <summary>
        /// Same as the Ok handler, but the result is No.
        /// </summary>
        private void sysButton_No_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.No;
                this.Dispose();
            }
            catch (Exception Ex)
            {
                m_objLogger.LogError(CLASS_NAME, "sysButton_No_Click", Ex.Message);
            }
        }

        /// <summary>
        /// Releases designer-created components before the base form disposes its controls and
        /// window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base Dispose runs on both paths, including when disposing is false or components
            // is null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a three-row table on a 507 by 159 client area. The rows are a fixed 25-pixel
        /// title strip, a stretching body and a fixed 33-pixel button strip, so the body gets 159 −
        /// 25 − 33 = 101 pixels. The body splits into an icon column of about 14.6 percent and a
        /// message column of about 85.4 percent. The designer places the buttons at x = 266, 347
        /// and 428, anchored top-right. SetFuilds later moves them 6 pixels left, to its 260, 341
        /// and 422 slots.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertMessage));
            this.sysTableLayoutPanel_Main = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel_Title = new GalneVan.Tools.SysPanel.SysPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sysLabel_Caption = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButtonOK = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonYes = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_No = new GalneVan.Tools.SysButton.SysButton();
            this.sysTableLayoutPanel_Body = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelMessage = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabelMessage = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanelPictureBox = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysInfoPicture = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysTableLayoutPanel_Main.SuspendLayout();
            this.sysPanel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysTableLayoutPanel_Body.SuspendLayout();
            this.sysPanelMessage.SuspendLayout();
            this.sysPanelPictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysInfoPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanel_Main
            // 
            this.sysTableLayoutPanel_Main.BackColor = System.Drawing.SystemColors.Control;
            this.sysTableLayoutPanel_Main.ColumnCount = 1;
            this.sysTableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysPanel_Title, 0, 0);
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysPanel_Bottom, 0, 2);
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysTableLayoutPanel_Body, 0, 1);
            this.sysTableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel_Main.Name = "sysTableLayoutPanel_Main";
            this.sysTableLayoutPanel_Main.RowCount = 3;
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.sysTableLayoutPanel_Main.Size = new System.Drawing.Size(507, 159);
            this.sysTableLayoutPanel_Main.TabIndex = 0;
            // 
            // sysPanel_Title
            // 
            this.sysPanel_Title.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanel_Title.Controls.Add(this.pictureBox1);
            this.sysPanel_Title.Controls.Add(this.sysLabel_Caption);
            this.sysPanel_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Title.DoubleBuffer = false;
            this.sysPanel_Title.IsCurledEdge = false;
            this.sysPanel_Title.Location = new System.Drawing.Point(0, 0);
            this.sysPanel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Title.Movable = true;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Title.Size = new System.Drawing.Size(507, 25);
            this.sysPanel_Title.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(4, 5);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            this.pictureBox1.TabIndex = 69;
            this.pictureBox1.TabStop = false;
            // 
            // sysLabel_Caption
            // 
            this.sysLabel_Caption.AutoSize = true;
            this.sysLabel_Caption.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Caption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysLabel_Caption.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Caption.Location = new System.Drawing.Point(20, 5);
            this.sysLabel_Caption.Movable = true;
            this.sysLabel_Caption.Name = "sysLabel_Caption";
            this.sysLabel_Caption.Size = new System.Drawing.Size(73, 13);
            this.sysLabel_Caption.TabIndex = 0;
            this.sysLabel_Caption.Text = "CaptonText";
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanel_Bottom.Controls.Add(this.sysButtonOK);
            this.sysPanel_Bottom.Controls.Add(this.sysButtonYes);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_No);
            this.sysPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(0, 126);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(507, 33);
            this.sysPanel_Bottom.TabIndex = 1;
            // 
            // sysButtonOK
            // 
            this.sysButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysButtonOK.Location = new System.Drawing.Point(266, 5);
            this.sysButtonOK.Name = "sysButtonOK";
            this.sysButtonOK.Size = new System.Drawing.Size(75, 23);
            this.sysButtonOK.TabIndex = 2;
            this.sysButtonOK.Text = "Ok";
            this.sysButtonOK.UseVisualStyleBackColor = true;
            this.sysButtonOK.Click += new System.EventHandler(this.sysButtonOK_Click);
            // 
            // sysButtonYes
            // 
            this.sysButtonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysButtonYes.Location = new System.Drawing.Point(347, 5);
            this.sysButtonYes.Name = "sysButtonYes";
            this.sysButtonYes.Size = new System.Drawing.Size(75, 23);
            this.sysButtonYes.TabIndex = 1;
            this.sysButtonYes.Text = "Yes";
            this.sysButtonYes.UseVisualStyleBackColor = true;
            this.sysButtonYes.Click += new System.EventHandler(this.sysButtonYes_Click);
            // 
            // sysButton_No
            // 
            this.sysButton_No.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_No.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_No.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysButton_No.Location = new System.Drawing.Point(428, 5);
            this.sysButton_No.Name = "sysButton_No";
            this.sysButton_No.Size = new System.Drawing.Size(75, 23);
            this.sysButton_No.TabIndex = 0;
            this.sysButton_No.Text = "No";
            this.sysButton_No.UseVisualStyleBackColor = true;
            this.sysButton_No.Click += new System.EventHandler(this.sysButton_No_Click);
            // 
            // sysTableLayoutPanel_Body
            // 
            this.sysTableLayoutPanel_Body.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sysTableLayoutPanel_Body.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysTableLayoutPanel_Body.ColumnCount = 2;
            this.sysTableLayoutPanel_Body.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.59144F));
            this.sysTableLayoutPanel_Body.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85.40856F));
            this.sysTableLayoutPanel_Body.Controls.Add(this.sysPanelMessage, 1, 0);
            this.sysTableLayoutPanel_Body.Controls.Add(this.sysPanelPictureBox, 0, 0);
            this.sysTableLayoutPanel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel_Body.Location = new System.Drawing.Point(0, 25);
            this.sysTableLayoutPanel_Body.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel_Body.Name = "sysTableLayoutPanel_Body";
            this.sysTableLayoutPanel_Body.RowCount = 1;
            this.sysTableLayoutPanel_Body.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.sysTableLayoutPanel_Body.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.sysTableLayoutPanel_Body.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.sysTableLayoutPanel_Body.Size = new System.Drawing.Size(507, 101);
            this.sysTableLayoutPanel_Body.TabIndex = 2;
            // 
            // sysPanelMessage
            // 
            this.sysPanelMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanelMessage.Controls.Add(this.sysLabelMessage);
            this.sysPanelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelMessage.DoubleBuffer = false;
            this.sysPanelMessage.IsCurledEdge = false;
            this.sysPanelMessage.Location = new System.Drawing.Point(76, 3);
            this.sysPanelMessage.Movable = false;
            this.sysPanelMessage.Name = "sysPanelMessage";
            this.sysPanelMessage.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelMessage.Size = new System.Drawing.Size(428, 96);
            this.sysPanelMessage.TabIndex = 0;
            // 
            // sysLabelMessage
            // 
            this.sysLabelMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysLabelMessage.AutoSize = true;
            this.sysLabelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.sysLabelMessage.Location = new System.Drawing.Point(12, 29);
            this.sysLabelMessage.Movable = false;
            this.sysLabelMessage.Name = "sysLabelMessage";
            this.sysLabelMessage.Size = new System.Drawing.Size(71, 13);
            this.sysLabelMessage.TabIndex = 0;
            this.sysLabelMessage.Text = "MessageText";
            // 
            // sysPanelPictureBox
            // 
            this.sysPanelPictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanelPictureBox.Controls.Add(this.sysInfoPicture);
            this.sysPanelPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelPictureBox.DoubleBuffer = false;
            this.sysPanelPictureBox.IsCurledEdge = false;
            this.sysPanelPictureBox.Location = new System.Drawing.Point(3, 3);
            this.sysPanelPictureBox.Movable = false;
            this.sysPanelPictureBox.Name = "sysPanelPictureBox";
            this.sysPanelPictureBox.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelPictureBox.Size = new System.Drawing.Size(67, 96);
            this.sysPanelPictureBox.TabIndex = 1;
            // 
            // sysInfoPicture
            // 
            this.sysInfoPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sysInfoPicture.Image = ((System.Drawing.Image)(resources.GetObject("sysInfoPicture.Image")));
            this.sysInfoPicture.Location = new System.Drawing.Point(19, 29);
            this.sysInfoPicture.Margin = new System.Windows.Forms.Padding(0);
            this.sysInfoPicture.Name = "sysInfoPicture";
            this.sysInfoPicture.Size = new System.Drawing.Size(32, 32);
            this.sysInfoPicture.TabIndex = 0;
            this.sysInfoPicture.TabStop = false;
            // 
            // AlertMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 159);
            this.ControlBox = false;
            this.Controls.Add(this.sysTableLayoutPanel_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AlertMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.sysTableLayoutPanel_Main.ResumeLayout(false);
            this.sysPanel_Title.ResumeLayout(false);
            this.sysPanel_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysTableLayoutPanel_Body.ResumeLayout(false);
            this.sysPanelMessage.ResumeLayout(false);
            this.sysPanelMessage.PerformLayout();
            this.sysPanelPictureBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysInfoPicture)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region UIComponets

        /// <summary>
        /// These fields are assigned only in InitializeComponent. If that method throws partway,
        /// the fields after the failing line stay null, and SetFuilds or the properties then fail
        /// on them.
        /// </summary>
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel_Main;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Title;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_Caption;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel_Body;
        private GalneVan.Tools.SysButton.SysButton sysButton_No;
        private PictureBox pictureBox1;
        private GalneVan.Tools.SysButton.SysButton sysButtonYes;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelPictureBox;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysInfoPicture;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelMessage;
        private GalneVan.Tools.SysButton.SysLabel sysLabelMessage;
        private GalneVan.Tools.SysButton.SysButton sysButtonOK;

        #endregion
    }
}
