namespace RalneLio.Tools.OutlookComponent.View
{
    public class FolderSelectProgressView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region SysComponent

        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel_Main;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Title;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_Title;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel_Body;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_ImageContainer;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBox;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Index;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_Text;

        #endregion SysComponent

        #region Get&Set

        internal string sysLabel_TitleText
        {
            set { this.sysLabel_Title.Text = value; }
        }

        internal string sysLabel_IndexText
        {
            set { this.sysLabel_Text.Text = value; }
        }
        internal string sysLabel_Stop
        {
            set { this.sysButton_Stop.Text = value; }
        }
        private GalneVan.Tools.SysButton.SysButton sysButton_Stop;
        private GalneVan.Tools.SysButton.SysLabel sysLabel_FolderName;
        private System.Windows.Forms.PictureBox pictureBox1;

        internal string sysLabel_FolderNameText
        {
            set { this.sysLabel_FolderName.Text = value; }
        }

        #endregion Get&Set

        #region Constants

        #endregion Constants

        #region Variables

        private static Logger.ExceptionLogger m_LogObj = null;
        Classes.OutlookCompCommonStructures m_objCommonStruct = null;

        #endregion Variables

        #region Constructor

        public FolderSelectProgressView()
        {
            InitializeComponent();
            m_objCommonStruct = RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures.GetInstance();
            m_LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        #endregion Constructor

        #region Windows Form Designer generated code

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

        private void CheckProgressView_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            this.Dispose();
            this.Close();
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderSelectProgressView));
            this.sysTableLayoutPanel_Main = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel_Title = new GalneVan.Tools.SysPanel.SysPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sysLabel_Title = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButton_Stop = new GalneVan.Tools.SysButton.SysButton();
            this.sysTableLayoutPanel_Body = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel_ImageContainer = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPictureBox = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysPanel_Index = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel_FolderName = new GalneVan.Tools.SysButton.SysLabel();
            this.sysLabel_Text = new GalneVan.Tools.SysButton.SysLabel();
            this.sysTableLayoutPanel_Main.SuspendLayout();
            this.sysPanel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysTableLayoutPanel_Body.SuspendLayout();
            this.sysPanel_ImageContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBox)).BeginInit();
            this.sysPanel_Index.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanel_Main
            // 
            this.sysTableLayoutPanel_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysTableLayoutPanel_Main.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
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
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.sysTableLayoutPanel_Main.Size = new System.Drawing.Size(446, 164);
            this.sysTableLayoutPanel_Main.TabIndex = 0;
            // 
            // sysPanel_Title
            // 
            this.sysPanel_Title.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanel_Title.Controls.Add(this.pictureBox1);
            this.sysPanel_Title.Controls.Add(this.sysLabel_Title);
            this.sysPanel_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Title.DoubleBuffer = false;
            this.sysPanel_Title.IsCurledEdge = false;
            this.sysPanel_Title.Location = new System.Drawing.Point(1, 1);
            this.sysPanel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Title.Movable = true;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Title.Size = new System.Drawing.Size(444, 21);
            this.sysPanel_Title.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(4, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 16);
            this.pictureBox1.TabIndex = 71;
            this.pictureBox1.TabStop = false;
            // 
            // sysLabel_Title
            // 
            this.sysLabel_Title.AutoSize = true;
            this.sysLabel_Title.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Title.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Title.Location = new System.Drawing.Point(25, 3);
            this.sysLabel_Title.Movable = true;
            this.sysLabel_Title.Name = "sysLabel_Title";
            this.sysLabel_Title.Size = new System.Drawing.Size(101, 15);
            this.sysLabel_Title.TabIndex = 0;
            this.sysLabel_Title.Text = "Selecting folders";
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Stop);
            this.sysPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(1, 130);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(444, 33);
            this.sysPanel_Bottom.TabIndex = 1;
            // 
            // sysButton_Stop
            // 
            this.sysButton_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Stop.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Stop.Location = new System.Drawing.Point(356, 5);
            this.sysButton_Stop.Name = "sysButton_Stop";
            this.sysButton_Stop.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Stop.TabIndex = 1;
            this.sysButton_Stop.Text = "Stop";
            this.sysButton_Stop.UseCompatibleTextRendering = true;
            this.sysButton_Stop.UseVisualStyleBackColor = true;
            this.sysButton_Stop.Visible = false;
            // 
            // sysTableLayoutPanel_Body
            // 
            this.sysTableLayoutPanel_Body.ColumnCount = 2;
            this.sysTableLayoutPanel_Body.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.48305F));
            this.sysTableLayoutPanel_Body.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.51695F));
            this.sysTableLayoutPanel_Body.Controls.Add(this.sysPanel_ImageContainer, 0, 0);
            this.sysTableLayoutPanel_Body.Controls.Add(this.sysPanel_Index, 1, 0);
            this.sysTableLayoutPanel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel_Body.Location = new System.Drawing.Point(1, 23);
            this.sysTableLayoutPanel_Body.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel_Body.Name = "sysTableLayoutPanel_Body";
            this.sysTableLayoutPanel_Body.RowCount = 1;
            this.sysTableLayoutPanel_Body.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Body.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.sysTableLayoutPanel_Body.Size = new System.Drawing.Size(444, 106);
            this.sysTableLayoutPanel_Body.TabIndex = 2;
            // 
            // sysPanel_ImageContainer
            // 
            this.sysPanel_ImageContainer.Controls.Add(this.sysPictureBox);
            this.sysPanel_ImageContainer.DoubleBuffer = false;
            this.sysPanel_ImageContainer.IsCurledEdge = false;
            this.sysPanel_ImageContainer.Location = new System.Drawing.Point(0, 0);
            this.sysPanel_ImageContainer.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_ImageContainer.Movable = false;
            this.sysPanel_ImageContainer.Name = "sysPanel_ImageContainer";
            this.sysPanel_ImageContainer.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_ImageContainer.Size = new System.Drawing.Size(116, 106);
            this.sysPanel_ImageContainer.TabIndex = 0;
            // 
            // sysPictureBox
            // 
            this.sysPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBox.Image = global::RalneLio.Tools.OutlookComponent.Properties.Resources._350__1_;
            this.sysPictureBox.Location = new System.Drawing.Point(8, 4);
            this.sysPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBox.Name = "sysPictureBox";
            this.sysPictureBox.Size = new System.Drawing.Size(102, 102);
            this.sysPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.sysPictureBox.TabIndex = 1;
            this.sysPictureBox.TabStop = false;
            // 
            // sysPanel_Index
            // 
            this.sysPanel_Index.Controls.Add(this.sysLabel_FolderName);
            this.sysPanel_Index.Controls.Add(this.sysLabel_Text);
            this.sysPanel_Index.DoubleBuffer = false;
            this.sysPanel_Index.IsCurledEdge = false;
            this.sysPanel_Index.Location = new System.Drawing.Point(117, 0);
            this.sysPanel_Index.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Index.Movable = false;
            this.sysPanel_Index.Name = "sysPanel_Index";
            this.sysPanel_Index.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Index.Size = new System.Drawing.Size(318, 106);
            this.sysPanel_Index.TabIndex = 1;
            // 
            // sysLabel_FolderName
            // 
            this.sysLabel_FolderName.AutoSize = true;
            this.sysLabel_FolderName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_FolderName.Location = new System.Drawing.Point(58, 32);
            this.sysLabel_FolderName.Movable = false;
            this.sysLabel_FolderName.Name = "sysLabel_FolderName";
            this.sysLabel_FolderName.Size = new System.Drawing.Size(0, 13);
            this.sysLabel_FolderName.TabIndex = 1;
            // 
            // sysLabel_Text
            // 
            this.sysLabel_Text.AutoSize = true;
            this.sysLabel_Text.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Text.Location = new System.Drawing.Point(4, 47);
            this.sysLabel_Text.Movable = false;
            this.sysLabel_Text.Name = "sysLabel_Text";
            this.sysLabel_Text.Size = new System.Drawing.Size(197, 39);
            this.sysLabel_Text.TabIndex = 0;
            this.sysLabel_Text.Text = "Please wait for a while ...\r\n\r\n It may take time to select large data.";
            // 
            // FolderSelectProgressView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 164);
            this.Controls.Add(this.sysTableLayoutPanel_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FolderSelectProgressView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selecting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckProgressView_FormClosing);
            this.sysTableLayoutPanel_Main.ResumeLayout(false);
            this.sysPanel_Title.ResumeLayout(false);
            this.sysPanel_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysTableLayoutPanel_Body.ResumeLayout(false);
            this.sysPanel_ImageContainer.ResumeLayout(false);
            this.sysPanel_ImageContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBox)).EndInit();
            this.sysPanel_Index.ResumeLayout(false);
            this.sysPanel_Index.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
