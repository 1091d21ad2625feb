/*
 * Builds a fixed-size promotion dialog in code with a bold title strip at the top, the picture
 * filling the middle and a Skip link at the bottom that closes the form. Once the controls exist,
 * a presenter receives the form and reads the label texts, which it can write through the two
 * internal setters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Promotion window shown by the demo: the brand title, a picture and Skip.
    /// </summary>
    public partial class PromoView : Form
    {
        private PromoViewPresenter m_objPromoPresenter;
        private Label sysLabel_Title;
        private PictureBox pictureBoxPromo;
        private LinkLabel lblSkip;

        /// <summary>
        /// Both setters write straight into the controls, so they work only after the constructor
        /// has created them.
        /// </summary>
        internal string sysLabel_TitleText { set { sysLabel_Title.Text = value; } }
        internal string lblSkipText { set { lblSkip.Text = value; } }

        /// <param name="p_PromoImage">Picture of the promotion; null shows none.</param>
        public PromoView(Image p_PromoImage)
        {
            this.sysLabel_Title = new Label() { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft };
            this.sysLabel_Title.Font = new Font(this.Font, FontStyle.Bold);
            // Zoom scales the picture to fit the space while keeping its proportions.
            this.pictureBoxPromo = new PictureBox() { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = p_PromoImage };
            this.lblSkip = new LinkLabel() { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleRight, Text = "Skip" };
            this.lblSkip.LinkClicked += new LinkLabelLinkClickedEventHandler(lblSkip_LinkClicked);
            // The Fill control is added first so that the Top and Bottom controls, which come
            // later in the collection, dock first and the picture gets only the space left between
            // them.
            this.Controls.Add(this.pictureBoxPromo);
            this.Controls.Add(this.sysLabel_Title);
            this.Controls.Add(this.lblSkip);
            this.ClientSize = new Size(480, 320);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Common.Strings.Product;
            m_objPromoPresenter = new PromoViewPresenter(this);
            m_objPromoPresenter.ReadLabelsFromResourceFile();
        }

        private void lblSkip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
        }
    }
}
