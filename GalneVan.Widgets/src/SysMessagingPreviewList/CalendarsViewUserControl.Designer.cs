using System;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    partial class CalendarsViewUserControl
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
            try
            {
                DisposeMembers();
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarsViewUserControl", "  Dispose", ex);
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.sysDataGridViewCalendar = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.panel_Section = new System.Windows.Forms.Panel();
            this.sysTableLayoutPanel1 = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysBtnExport = new GalneVan.Tools.SysButton.SysButton();
            this.label_SectionName = new System.Windows.Forms.Label();
            this.pictureBox_SectionIcon = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewCalendar)).BeginInit();
            this.panel_Section.SuspendLayout();
            this.sysTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Section, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.sysDataGridViewCalendar, 0, 1);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 2;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(448, 377);
            this.tableLayoutPanel_Main.TabIndex = 1;
            // 
            // sysDataGridViewCalendar
            // 
            this.sysDataGridViewCalendar.AllowSort = true;
            this.sysDataGridViewCalendar.AllowToolTipText = true;
            this.sysDataGridViewCalendar.AllowUserToAddRows = false;
            this.sysDataGridViewCalendar.AllowUserToDeleteRows = false;
            this.sysDataGridViewCalendar.AllowUserToResizeRows = false;
            this.sysDataGridViewCalendar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridViewCalendar.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridViewCalendar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sysDataGridViewCalendar.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridViewCalendar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDataGridViewCalendar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridViewCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridViewCalendar.EnableHeadersVisualStyles = false;
            this.sysDataGridViewCalendar.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.sysDataGridViewCalendar.Location = new System.Drawing.Point(0, 26);
            this.sysDataGridViewCalendar.Margin = new System.Windows.Forms.Padding(0);
            this.sysDataGridViewCalendar.Name = "sysDataGridViewCalendar";
            this.sysDataGridViewCalendar.PagingSize = 0;
            this.sysDataGridViewCalendar.ReadOnly = true;
            this.sysDataGridViewCalendar.RowHeadersVisible = false;
            this.sysDataGridViewCalendar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridViewCalendar.Size = new System.Drawing.Size(448, 351);
            this.sysDataGridViewCalendar.TabIndex = 1;
            this.sysDataGridViewCalendar.VirtualMode = true;
            this.sysDataGridViewCalendar.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewCalendar_CellClick);
            this.sysDataGridViewCalendar.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.sysDataGridViewCalendar_CellPainting);
            this.sysDataGridViewCalendar.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.sysDataGridViewCalendar_ColumnHeaderMouseClick);
            this.sysDataGridViewCalendar.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewCalendar_RowEnter);
            this.sysDataGridViewCalendar.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.sysDataGridViewCalendar_RowsAdded);
            this.sysDataGridViewCalendar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sysDataGridViewCalendar_MouseClick);
            this.sysDataGridViewCalendar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sysDataGridViewCalendar_KeyDown);
            // 
            // panel_Section
            // 
            this.panel_Section.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.panel_Section.Controls.Add(this.sysTableLayoutPanel1);
            this.panel_Section.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Section.Location = new System.Drawing.Point(0, 0);
            this.panel_Section.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Section.Name = "panel_Section";
            this.panel_Section.Size = new System.Drawing.Size(448, 26);
            this.panel_Section.TabIndex = 2;
            // 
            // sysTableLayoutPanel1
            // 
            this.sysTableLayoutPanel1.ColumnCount = 3;
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.8156F));
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.1844F));
            this.sysTableLayoutPanel1.Controls.Add(this.sysBtnExport, 2, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.label_SectionName, 1, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.pictureBox_SectionIcon, 0, 0);
            this.sysTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel1.Name = "sysTableLayoutPanel1";
            this.sysTableLayoutPanel1.RowCount = 1;
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel1.Size = new System.Drawing.Size(448, 26);
            this.sysTableLayoutPanel1.TabIndex = 2;
            // 
            // sysBtnExport
            // 
            this.sysBtnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysBtnExport.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.sysBtnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.sysBtnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Peru;
            this.sysBtnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysBtnExport.Image = global::GalneVan.Widgets.SysMessagingPreviewList.Properties.Resources.file_convert;
            this.sysBtnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysBtnExport.Location = new System.Drawing.Point(387, 0);
            this.sysBtnExport.Margin = new System.Windows.Forms.Padding(0);
            this.sysBtnExport.Name = "sysBtnExport";
            this.sysBtnExport.Size = new System.Drawing.Size(61, 26);
            this.sysBtnExport.TabIndex = 2;
            this.sysBtnExport.Text = "Export Selected";
            this.sysBtnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sysBtnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.sysBtnExport.UseVisualStyleBackColor = true;
            this.sysBtnExport.Click += new System.EventHandler(this.sysBtnExport_Click);
            // 
            // label_SectionName
            // 
            this.label_SectionName.AutoSize = true;
            this.label_SectionName.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_SectionName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SectionName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(80)))), ((int)(((byte)(138)))));
            this.label_SectionName.Location = new System.Drawing.Point(23, 0);
            this.label_SectionName.Name = "label_SectionName";
            this.label_SectionName.Size = new System.Drawing.Size(78, 26);
            this.label_SectionName.TabIndex = 1;
            this.label_SectionName.Text = "Calendar";
            this.label_SectionName.UseMnemonic = false;
            // 
            // pictureBox_SectionIcon
            // 
            this.pictureBox_SectionIcon.Image = global::GalneVan.Widgets.SysMessagingPreviewList.Properties.Resources.calendar;
            this.pictureBox_SectionIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_SectionIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_SectionIcon.Name = "pictureBox_SectionIcon";
            this.pictureBox_SectionIcon.Size = new System.Drawing.Size(20, 26);
            this.pictureBox_SectionIcon.TabIndex = 0;
            this.pictureBox_SectionIcon.TabStop = false;
            // 
            // CalendarsViewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalendarsViewUserControl";
            this.Size = new System.Drawing.Size(448, 377);
            this.Load += new System.EventHandler(this.CalendarsViewUserControl_Load);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewCalendar)).EndInit();
            this.panel_Section.ResumeLayout(false);
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SectionIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDataGridViewCalendar;
        private System.Windows.Forms.Panel panel_Section;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel1;
        private GalneVan.Tools.SysButton.SysButton sysBtnExport;
        private System.Windows.Forms.Label label_SectionName;
        private System.Windows.Forms.PictureBox pictureBox_SectionIcon;
    }
}
