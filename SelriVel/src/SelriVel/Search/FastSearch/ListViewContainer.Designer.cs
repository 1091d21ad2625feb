using System.Windows.Forms;

namespace SelriVel.Search.FastSearch
{
    partial class ListViewContainer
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
            this.components = new System.ComponentModel.Container();
            this.m_objToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.sysBaseTblLaoutPnl = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysBottonPnl = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysHeaderPnl = new GalneVan.Tools.SysPanel.SysPanel();
            this.BasetableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnRemoveDuplicate = new DevComponents.DotNetBar.ButtonX();
            this.lblItemCount = new DevComponents.DotNetBar.LabelX();
            this.lblItemCountInNumber = new DevComponents.DotNetBar.LabelX();
            this.sysBaseTblLaoutPnl.SuspendLayout();
            this.sysHeaderPnl.SuspendLayout();
            this.BasetableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysBaseTblLaoutPnl
            // 
            this.sysBaseTblLaoutPnl.BackColor = System.Drawing.Color.Transparent;
            this.sysBaseTblLaoutPnl.ColumnCount = 1;
            this.sysBaseTblLaoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysBaseTblLaoutPnl.Controls.Add(this.sysBottonPnl, 0, 1);
            this.sysBaseTblLaoutPnl.Controls.Add(this.sysHeaderPnl, 0, 0);
            this.sysBaseTblLaoutPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysBaseTblLaoutPnl.Location = new System.Drawing.Point(0, 0);
            this.sysBaseTblLaoutPnl.Margin = new System.Windows.Forms.Padding(0);
            this.sysBaseTblLaoutPnl.Name = "sysBaseTblLaoutPnl";
            this.sysBaseTblLaoutPnl.RowCount = 2;
            this.sysBaseTblLaoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.296482F));
            this.sysBaseTblLaoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.70351F));
            this.sysBaseTblLaoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysBaseTblLaoutPnl.Size = new System.Drawing.Size(635, 398);
            this.sysBaseTblLaoutPnl.TabIndex = 0;
            // 
            // sysBottonPnl
            // 
            this.sysBottonPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysBottonPnl.DoubleBuffer = false;
            this.sysBottonPnl.IsCurledEdge = false;
            this.sysBottonPnl.Location = new System.Drawing.Point(0, 37);
            this.sysBottonPnl.Margin = new System.Windows.Forms.Padding(0);
            this.sysBottonPnl.Movable = false;
            this.sysBottonPnl.Name = "sysBottonPnl";
            this.sysBottonPnl.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.RED;
            this.sysBottonPnl.Size = new System.Drawing.Size(635, 361);
            this.sysBottonPnl.TabIndex = 2;
            // 
            // sysHeaderPnl
            // 
            this.sysHeaderPnl.Controls.Add(this.BasetableLayoutPanel);
            this.sysHeaderPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysHeaderPnl.DoubleBuffer = false;
            this.sysHeaderPnl.IsCurledEdge = false;
            this.sysHeaderPnl.Location = new System.Drawing.Point(0, 0);
            this.sysHeaderPnl.Margin = new System.Windows.Forms.Padding(0);
            this.sysHeaderPnl.Movable = false;
            this.sysHeaderPnl.Name = "sysHeaderPnl";
            this.sysHeaderPnl.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.RED;
            this.sysHeaderPnl.Size = new System.Drawing.Size(635, 37);
            this.sysHeaderPnl.TabIndex = 3;
            // 
            // BasetableLayoutPanel
            // 
            this.BasetableLayoutPanel.ColumnCount = 3;
            this.BasetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.BasetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.BasetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.BasetableLayoutPanel.Controls.Add(this.btnRemoveDuplicate, 2, 0);
            this.BasetableLayoutPanel.Controls.Add(this.lblItemCount, 0, 0);
            this.BasetableLayoutPanel.Controls.Add(this.lblItemCountInNumber, 1, 0);
            this.BasetableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BasetableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.BasetableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BasetableLayoutPanel.Name = "BasetableLayoutPanel";
            this.BasetableLayoutPanel.RowCount = 1;
            this.BasetableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BasetableLayoutPanel.Size = new System.Drawing.Size(635, 37);
            this.BasetableLayoutPanel.TabIndex = 0;
            // 
            // btnRemoveDuplicate
            // 
            this.btnRemoveDuplicate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemoveDuplicate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRemoveDuplicate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemoveDuplicate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnRemoveDuplicate.Location = new System.Drawing.Point(113, 3);
            this.btnRemoveDuplicate.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemoveDuplicate.Name = "btnRemoveDuplicate";
            this.btnRemoveDuplicate.Size = new System.Drawing.Size(151, 30);
            this.btnRemoveDuplicate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemoveDuplicate.TabIndex = 5;
            this.btnRemoveDuplicate.Text = "Remove Duplicates";
            this.btnRemoveDuplicate.Visible = false;
            // 
            // lblItemCount
            // 
            this.lblItemCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // 
            // 
            this.lblItemCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblItemCount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblItemCount.Location = new System.Drawing.Point(0, 4);
            this.lblItemCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(79, 28);
            this.lblItemCount.TabIndex = 3;
            this.lblItemCount.Text = "Attachment Count(s)  : ";
            this.lblItemCount.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblItemCountInNumber
            // 
            this.lblItemCountInNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left));
            // 
            // 
            // 
            this.lblItemCountInNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblItemCountInNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblItemCountInNumber.Location = new System.Drawing.Point(79, 0);
            this.lblItemCountInNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lblItemCountInNumber.Name = "lblItemCountInNumber";
            this.lblItemCountInNumber.Size = new System.Drawing.Size(34, 37);
            this.lblItemCountInNumber.TabIndex = 4;
            this.lblItemCountInNumber.Text = "0";
            // 
            // ListViewContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.sysBaseTblLaoutPnl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ListViewContainer";
            this.Size = new System.Drawing.Size(635, 398);
            this.sysBaseTblLaoutPnl.ResumeLayout(false);
            this.sysHeaderPnl.ResumeLayout(false);
            this.BasetableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        
        #endregion

        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysBaseTblLaoutPnl;
        private ToolTip m_objToolTip;
        private GalneVan.Tools.SysPanel.SysPanel sysBottonPnl;
        private GalneVan.Tools.SysPanel.SysPanel sysHeaderPnl;
        private System.Windows.Forms.TableLayoutPanel BasetableLayoutPanel;
        private DevComponents.DotNetBar.ButtonX btnRemoveDuplicate;
        private DevComponents.DotNetBar.LabelX lblItemCount;
        private DevComponents.DotNetBar.LabelX lblItemCountInNumber;
        




    }
}
