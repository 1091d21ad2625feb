namespace VcardViwer
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Start-up splash of the vCard viewer; VCardViwer.doSplash shows it and closes it.
    /// </summary>
    public class Splash : Form
    {
        private IContainer components = null;
        private Label labOtlk_CopyrightYear;

        public Splash()
        {
            InitializeComponent();
            // The year is read from the local clock each time a Splash is constructed.
            labOtlk_CopyrightYear.Text = "© Copyright " + DateTime.Now.Year.ToString() + " PrinoVex Software Pvt. Ltd.";
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Splash));
            this.labOtlk_CopyrightYear = new Label();
            this.SuspendLayout();
            this.labOtlk_CopyrightYear.BackColor = SystemColors.ActiveCaptionText;
            this.labOtlk_CopyrightYear.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labOtlk_CopyrightYear.ForeColor = SystemColors.Menu;
            this.labOtlk_CopyrightYear.Location = new Point(9, 156);
            this.labOtlk_CopyrightYear.Name = "labOtlk_CopyrightYear";
            this.labOtlk_CopyrightYear.Size = new Size(331, 18);
            this.labOtlk_CopyrightYear.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new Size(349, 181);
            this.Controls.Add(this.labOtlk_CopyrightYear);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Splash";
            this.ResumeLayout(false);
        }
    }
}
