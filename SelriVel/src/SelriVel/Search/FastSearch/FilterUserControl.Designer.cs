using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelriVel.Search.FastSearch
{
    partial class FilterUserControl
    {
        #region imp delegates used for communication of filterUsercontrol with FileSearchUserCOntrol
        private enum ControlNames { SearchWord, Conjunction, StartDate, EndDate, CrossBtn, ItemTypeImage }
        
        #endregion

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_objToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.sysBaseTblLaoutPnl = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.PnlDynamicControlFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.sysFilterButtonPnl = new GalneVan.Tools.SysPanel.SysPanel();
            this.checkBoxSearchInAttachment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.toolStripCriteria = new System.Windows.Forms.ToolStrip();
            this.BtnAddCriteria = new System.Windows.Forms.ToolStripDropDownButton();
            this.mailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysBaseTblLaoutPnl.SuspendLayout();
            this.sysFilterButtonPnl.SuspendLayout();
            this.toolStripCriteria.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysBaseTblLaoutPnl
            // 
            this.sysBaseTblLaoutPnl.BackColor = System.Drawing.Color.Transparent;
            this.sysBaseTblLaoutPnl.ColumnCount = 1;
            this.sysBaseTblLaoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysBaseTblLaoutPnl.Controls.Add(this.PnlDynamicControlFlowLayout, 0, 0);
            this.sysBaseTblLaoutPnl.Controls.Add(this.sysFilterButtonPnl, 0, 1);
            this.sysBaseTblLaoutPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysBaseTblLaoutPnl.Location = new System.Drawing.Point(0, 0);
            this.sysBaseTblLaoutPnl.Margin = new System.Windows.Forms.Padding(0);
            this.sysBaseTblLaoutPnl.Name = "sysBaseTblLaoutPnl";
            this.sysBaseTblLaoutPnl.RowCount = 2;
            this.sysBaseTblLaoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysBaseTblLaoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.sysBaseTblLaoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysBaseTblLaoutPnl.Size = new System.Drawing.Size(451, 272);
            this.sysBaseTblLaoutPnl.TabIndex = 0;
            // 
            // PnlDynamicControlFlowLayout
            // 
            this.PnlDynamicControlFlowLayout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PnlDynamicControlFlowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlDynamicControlFlowLayout.Location = new System.Drawing.Point(0, 0);
            this.PnlDynamicControlFlowLayout.Margin = new System.Windows.Forms.Padding(0);
            this.PnlDynamicControlFlowLayout.Name = "PnlDynamicControlFlowLayout";
            this.PnlDynamicControlFlowLayout.Size = new System.Drawing.Size(451, 237);
            this.PnlDynamicControlFlowLayout.TabIndex = 0;
            // 
            // sysFilterButtonPnl
            // 
            this.sysFilterButtonPnl.Controls.Add(this.checkBoxSearchInAttachment);
            this.sysFilterButtonPnl.Controls.Add(this.toolStripCriteria);
            this.sysFilterButtonPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysFilterButtonPnl.DoubleBuffer = false;
            this.sysFilterButtonPnl.IsCurledEdge = false;
            this.sysFilterButtonPnl.Location = new System.Drawing.Point(0, 237);
            this.sysFilterButtonPnl.Margin = new System.Windows.Forms.Padding(0);
            this.sysFilterButtonPnl.Movable = false;
            this.sysFilterButtonPnl.Name = "sysFilterButtonPnl";
            this.sysFilterButtonPnl.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysFilterButtonPnl.Size = new System.Drawing.Size(451, 35);
            this.sysFilterButtonPnl.TabIndex = 2;
            // 
            // checkBoxSearchInAttachment
            // 
            this.checkBoxSearchInAttachment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxSearchInAttachment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxSearchInAttachment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSearchInAttachment.Location = new System.Drawing.Point(299, 6);
            this.checkBoxSearchInAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxSearchInAttachment.Name = "checkBoxSearchInAttachment";
            this.checkBoxSearchInAttachment.Size = new System.Drawing.Size(132, 21);
            this.checkBoxSearchInAttachment.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxSearchInAttachment.TabIndex = 1;
            this.checkBoxSearchInAttachment.Text = "Search In Attachment";
            this.checkBoxSearchInAttachment.CheckedChanged += new System.EventHandler(this.checkBoxSearchInAttachment_CheckedChanged);
            // 
            // toolStripCriteria
            // 
            this.toolStripCriteria.BackColor = System.Drawing.Color.Transparent;
            this.toolStripCriteria.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripCriteria.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripCriteria.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStripCriteria.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCriteria.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAddCriteria});
            this.toolStripCriteria.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripCriteria.Location = new System.Drawing.Point(4, 4);
            this.toolStripCriteria.Name = "toolStripCriteria";
            this.toolStripCriteria.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripCriteria.Size = new System.Drawing.Size(100, 23);
            this.toolStripCriteria.TabIndex = 0;
            this.toolStripCriteria.Text = "Add Criteria";
            // 
            // BtnAddCriteria
            // 
            this.BtnAddCriteria.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mailToolStripMenuItem});
            this.BtnAddCriteria.Image = global::SelriVel.Search.FastSearch.Properties.Resources.search_criteria;
            this.BtnAddCriteria.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnAddCriteria.Name = "BtnAddCriteria";
            this.BtnAddCriteria.Size = new System.Drawing.Size(99, 20);
            this.BtnAddCriteria.Text = "Add Criteria";
            this.BtnAddCriteria.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.BtnAddCriteria_DropDownItemClicked);
            this.BtnAddCriteria.Click += new System.EventHandler(this.BtnAddCriteria_Click);
            // 
            // mailToolStripMenuItem
            // 
            this.mailToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.mailToolStripMenuItem.Image = global::SelriVel.Search.FastSearch.Properties.Resources.Mail_Open;
            this.mailToolStripMenuItem.Name = "mailToolStripMenuItem";
            this.mailToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.mailToolStripMenuItem.Text = "Mail";
            this.mailToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mailToolStripMenuItem_DropDownItemClicked);
            // 
            // FilterUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.sysBaseTblLaoutPnl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FilterUserControl";
            this.Size = new System.Drawing.Size(451, 272);
            this.sysBaseTblLaoutPnl.ResumeLayout(false);
            this.sysFilterButtonPnl.ResumeLayout(false);
            this.sysFilterButtonPnl.PerformLayout();
            this.toolStripCriteria.ResumeLayout(false);
            this.toolStripCriteria.PerformLayout();
            this.ResumeLayout(false);
        }

        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysBaseTblLaoutPnl;
        private GalneVan.Tools.SysPanel.SysPanel sysFilterButtonPnl;
        private System.Windows.Forms.ToolStripMenuItem mailToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel PnlDynamicControlFlowLayout;
        public System.Windows.Forms.ToolStripDropDownButton BtnAddCriteria;
        public System.Windows.Forms.ToolStrip toolStripCriteria;
        private System.Windows.Forms.ToolTip m_objToolTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSearchInAttachment;

        #region Events

        private delegate QueryBuilderClass delegate_GetFiltersFromUI();

        #endregion Events
    }
}
