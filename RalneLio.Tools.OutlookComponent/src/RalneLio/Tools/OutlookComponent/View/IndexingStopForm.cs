/*
 * Shows a borderless prompt while indexing runs and turns the user's choice into a stop request.
 * STOP queues a ViewManager.StopModel with the file currently being indexed. STOP ALL queues one
 * with no file path. Both set the progress view's stopped flag and close with OK. CLOSE queues
 * nothing and ends with Cancel, so the caller can tell from the dialog result whether a request
 * was added.
 */
#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Logger;
using GalneVan.Tools.SysButton;

#endregion

namespace RalneLio.Tools.OutlookComponent.View
{
    /// <summary>
    /// Prompts the operator with STOP, STOP ALL, and CLOSE actions while indexing is in progress.
    /// The selected stop request is stored in ViewManager.StopModels.
    /// </summary>
    public class IndexingStopForm : Form
    {
        /// <summary>
        /// Set to true when the user leaves through CLOSE instead of a stop action; the constructor
        /// resets it to false.
        /// </summary>
        internal bool IndexingStopFormClose;
        private Logger.ExceptionLogger m_LogObj;

        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysButton.SysButton sysButton_Stop;
        private GalneVan.Tools.SysButton.SysButton sysButton_StopAll;
        private GalneVan.Tools.SysButton.SysButton sysButton_Close;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelTitle;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBoxPrinoVexIcon;
        private GalneVan.Tools.SysButton.SysLabel sysLabel1;
        private GalneVan.Tools.SysButton.SysLabel sysLabel2;

        #region Constructor

        public IndexingStopForm()
        {
            InitializeComponent();
            IndexingStopFormClose = false;
            LoadMessages();
        }


        /// <summary>
        /// Setting this property also closes the form, so an assignment acts as a close request.
        /// </summary>
        internal bool IndexingStopForms_Close
        {
            get
            {
                return IndexingStopFormClose;
            }
            set
            {
                IndexingStopFormClose = value;
                Close();
            }
        }

        #endregion

        #region Event Handler 

        private void sysButton_Stop_Click(object sender, EventArgs e)
        {
            string MethodName = "sysButton_Stop_Click";

            try
            {
                ViewManager.StopModel objStopModel = new ViewManager.StopModel();
                // The path is read at click time, so the request names whichever file Common
                // reports as being indexed at that moment.
                objStopModel.filePath = Common.CurrentlyIndexingFilePath;
                objStopModel.stopType = ViewManager.StopType.STOP;
                ViewManager.StopModels.Add(objStopModel);
                // The progress view's flag is raised together with the queued model, so both see
                // the stop.
                ViewManager.m_ObjIndexProgressView.m_IndexStopped = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        private void sysButton_StopAll_Click(object sender, EventArgs e)
        {
            string MethodName = "sysButton_StopAll_Click";

            try
            {
                ViewManager.StopModel objStopModel = new ViewManager.StopModel();
                // No file path is set, which is what sets this request apart from a single-file
                // STOP.
                objStopModel.stopType = ViewManager.StopType.STOP_ALL;
                ViewManager.StopModels.Add(objStopModel);
                ViewManager.m_ObjIndexProgressView.m_IndexStopped = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        private void sysButton_Close_Click(object sender, EventArgs e)
        {
            string MethodName = "sysButton_Close_Click";

            try
            {
                // The assignment records the choice and already triggers Close through the
                // property setter.
                IndexingStopForms_Close = true;
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region "Methods"



        /// <summary>
        /// Needs sysLabel1 from InitializeComponent, which is why the constructor calls it
        /// afterwards.
        /// </summary>
        private void LoadMessages()
        {
            sysLabel1.Text = Common.ClassObjects.ResourceStrManager.GetString("STOP_INDEXING", Common.Strings.AppLanguage);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The window is borderless, so the title panel serves as its title bar, and no
        /// CancelButton is assigned here.
        /// </summary>
        private void InitializeComponent()
        {
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel1 = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButton_Stop = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_StopAll = new GalneVan.Tools.SysButton.SysButton();
            this.sysButton_Close = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanelTitle = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel2 = new GalneVan.Tools.SysButton.SysLabel();
            this.sysPictureBoxPrinoVexIcon = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysPanel1.SuspendLayout();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.Controls.Add(this.sysLabel1);
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(2, 37);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel1.Size = new System.Drawing.Size(511, 64);
            this.sysPanel1.TabIndex = 7;
            // 
            // sysLabel1
            // 
            this.sysLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel1.Location = new System.Drawing.Point(10, 12);
            this.sysLabel1.Movable = false;
            this.sysLabel1.Name = "sysLabel1";
            this.sysLabel1.Size = new System.Drawing.Size(497, 52);
            this.sysLabel1.TabIndex = 1;
            this.sysLabel1.Text = "Message";
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.back3;
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Stop);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_StopAll);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Close);
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(-1, 103);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(525, 30);
            this.sysPanel_Bottom.TabIndex = 3;
            // 
            // sysButton_Stop
            // 
            this.sysButton_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Stop.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Stop.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Stop.Location = new System.Drawing.Point(98, 4);
            this.sysButton_Stop.Name = "sysButton_Stop";
            this.sysButton_Stop.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Stop.TabIndex = 8;
            this.sysButton_Stop.Text = "Stop";
            this.sysButton_Stop.UseCompatibleTextRendering = true;
            this.sysButton_Stop.UseVisualStyleBackColor = true;
            this.sysButton_Stop.Click += new System.EventHandler(this.sysButton_Stop_Click);
            // 
            // sysButton_StopAll
            // 
            this.sysButton_StopAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_StopAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_StopAll.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_StopAll.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_StopAll.Location = new System.Drawing.Point(7, 3);
            this.sysButton_StopAll.Name = "sysButton_StopAll";
            this.sysButton_StopAll.Size = new System.Drawing.Size(75, 23);
            this.sysButton_StopAll.TabIndex = 7;
            this.sysButton_StopAll.Text = "Stop All";
            this.sysButton_StopAll.UseCompatibleTextRendering = true;
            this.sysButton_StopAll.UseVisualStyleBackColor = true;
            this.sysButton_StopAll.Click += new System.EventHandler(this.sysButton_StopAll_Click);
            // 
            // sysButton_Close
            // 
            this.sysButton_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Close.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButton_Close.Location = new System.Drawing.Point(437, 3);
            this.sysButton_Close.Name = "sysButton_Close";
            this.sysButton_Close.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Close.TabIndex = 8;
            this.sysButton_Close.Text = "Close";
            this.sysButton_Close.UseCompatibleTextRendering = true;
            this.sysButton_Close.UseVisualStyleBackColor = true;
            this.sysButton_Close.Click += new System.EventHandler(this.sysButton_Close_Click);
            // 
            // sysPanelTitle
            // 
            this.sysPanelTitle.BackgroundImage = global::RalneLio.Tools.OutlookComponent.Properties.Resources.TitleBack;
            this.sysPanelTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPanelTitle.Controls.Add(this.sysLabel2);
            this.sysPanelTitle.Controls.Add(this.sysPictureBoxPrinoVexIcon);
            this.sysPanelTitle.DoubleBuffer = false;
            this.sysPanelTitle.IsCurledEdge = false;
            this.sysPanelTitle.Location = new System.Drawing.Point(1, 0);
            this.sysPanelTitle.Movable = false;
            this.sysPanelTitle.Name = "sysPanelTitle";
            this.sysPanelTitle.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelTitle.Size = new System.Drawing.Size(525, 30);
            this.sysPanelTitle.TabIndex = 6;
            // 
            // sysLabel2
            // 
            this.sysLabel2.AutoSize = true;
            this.sysLabel2.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel2.ForeColor = System.Drawing.Color.White;
            this.sysLabel2.Location = new System.Drawing.Point(18, 6);
            this.sysLabel2.Movable = false;
            this.sysLabel2.Name = "sysLabel2";
            this.sysLabel2.Size = new System.Drawing.Size(110, 13);
            this.sysLabel2.TabIndex = 71;
            this.sysLabel2.Text = "Indexing Stop Form";
            // 
            // sysPictureBoxPrinoVexIcon
            // 
            this.sysPictureBoxPrinoVexIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysPictureBoxPrinoVexIcon.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxPrinoVexIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sysPictureBoxPrinoVexIcon.Location = new System.Drawing.Point(5, 6);
            this.sysPictureBoxPrinoVexIcon.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxPrinoVexIcon.Name = "sysPictureBoxPrinoVexIcon";
            this.sysPictureBoxPrinoVexIcon.Size = new System.Drawing.Size(15, 15);
            this.sysPictureBoxPrinoVexIcon.TabIndex = 70;
            this.sysPictureBoxPrinoVexIcon.TabStop = false;
            // 
            // IndexingStopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 133);
            this.Controls.Add(this.sysPanelTitle);
            this.Controls.Add(this.sysPanel1);
            this.Controls.Add(this.sysPanel_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "IndexingStopForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IndexingStop";
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysPanelTitle.ResumeLayout(false);
            this.sysPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxPrinoVexIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
