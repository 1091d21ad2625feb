/*
 * A fixed, centered dialog with no minimize or maximize box shows one picture box filling its
 * client area, and its caption is set on load from the company and product strings. Clicking the
 * image starts the browser with the picture box's Tag as its argument and then disposes the form,
 * and closing the form disposes it too.
 */
namespace RalneLio.Tools.OutlookComponent.View
{
    using static RalneLio.Tools.OutlookComponent.Common;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using GalneVan.Tools.SysPictureBox;

    /// <summary>
    /// Fixed-size dialog showing an image; clicking the image opens the page address kept in the
    /// image's Tag.
    /// </summary>
    public class ViewerProView : Form
    {
        private IContainer components;
        private SysPictureBox sysPictureBoxPro;

        public ViewerProView()
        {
            this.InitializeComponent();
        }

        private void sysPictureBoxPro_Click(object sender, EventArgs e)
        {
            // The Tag value is passed to the browser unchanged, including its surrounding spaces.
            Process.Start("IEXPLORE.EXE", this.sysPictureBoxPro.Tag.ToString());
            // The form is disposed right after the browser is launched, which closes the dialog.
            base.Dispose();
        }

        private void ViewerProView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Because the form is disposed while closing, the same instance cannot be shown again,
            // so each showing needs a new ViewerProView.
            base.Dispose();
        }

        private void ViewerProView_Load(object sender, EventArgs e)
        {
            this.Text = Strings.Company + " " + Strings.Product;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ViewerProView));
            this.sysPictureBoxPro = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            ((ISupportInitialize)this.sysPictureBoxPro).BeginInit();
            base.SuspendLayout();
            this.sysPictureBoxPro.BackgroundImage = (Image)manager.GetObject("sysPictureBoxPro.BackgroundImage");
            this.sysPictureBoxPro.Dock = DockStyle.Fill;
            this.sysPictureBoxPro.Location = new Point(0, 0);
            this.sysPictureBoxPro.Name = "sysPictureBoxPro";
            this.sysPictureBoxPro.Size = new Size(0x1f6, 0x109);
            this.sysPictureBoxPro.TabIndex = 0;
            this.sysPictureBoxPro.TabStop = false;
            this.sysPictureBoxPro.Tag = " http://www.vendor.example/exchange-edb-viewer-pro.html ";
            this.sysPictureBoxPro.Click += new EventHandler(this.sysPictureBoxPro_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1f6, 0x109);
            base.Controls.Add(this.sysPictureBoxPro);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ViewerProView";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "http://www.vendor.example/exchange-edb-viewer-pro.html ";
            base.Load += new EventHandler(this.ViewerProView_Load);
            base.FormClosing += new FormClosingEventHandler(this.ViewerProView_FormClosing);
            ((ISupportInitialize)this.sysPictureBoxPro).EndInit();
            base.ResumeLayout(false);
        }
    }
}
