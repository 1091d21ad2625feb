/*
 * Builds a fixed-size dialog in code: a bold title, two radio choices each followed by an indented
 * description label, and an OK button that also answers the Enter key. The constructor ends by
 * handing the form to the presenter, which fills every text from resources through the write-only
 * properties. Those properties write straight into the controls, so the presenter can only run
 * once all of the controls exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Advert of the mail examiner editions (archive or forensics), shown when the window's
    /// ShowMXAdvertise is set; MXAdViewPresenter sets its texts.
    /// </summary>
    public partial class MXAdView : Form
    {
        private MXAdViewPresenter m_objMXAdPresenter;
        private Label lblTitle;
        private RadioButton rbtnArchive;
        private Label lblArchiveInfo;
        private RadioButton rbtnForensics;
        private Label lblForensicsInfo;
        private Button btnOK;

        internal string BtnOKText { set { btnOK.Text = value; } }
        internal string RBtnArchive { set { rbtnArchive.Text = value; } }
        internal string RBtnForensics { set { rbtnForensics.Text = value; } }
        internal string LblTitle { set { lblTitle.Text = value; } }
        internal string Label_Title { set { this.Text = value; } }
        internal string LblArchiveInfoText { set { lblArchiveInfo.Text = value; } }
        internal string LblForensicsInfoText { set { lblForensicsInfo.Text = value; } }

        public MXAdView()
        {
            // The bold font is derived from the form's own font, so it keeps the same family and
            // size.
            this.lblTitle = new Label() { Location = new Point(12, 10), Size = new Size(400, 22), Font = new Font(this.Font, FontStyle.Bold) };
            // Archive starts checked; both radio buttons sit directly on the form, so checking one
            // clears the other.
            this.rbtnArchive = new RadioButton() { Location = new Point(12, 40), Size = new Size(400, 20), Checked = true };
            this.lblArchiveInfo = new Label() { Location = new Point(30, 62), Size = new Size(382, 40) };
            this.rbtnForensics = new RadioButton() { Location = new Point(12, 106), Size = new Size(400, 20) };
            this.lblForensicsInfo = new Label() { Location = new Point(30, 128), Size = new Size(382, 40) };
            this.btnOK = new Button() { Location = new Point(330, 176), Size = new Size(82, 26), Text = "OK" };
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.AddRange(new Control[] { lblTitle, rbtnArchive, lblArchiveInfo, rbtnForensics, lblForensicsInfo, btnOK });
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(424, 214);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // The presenter comes last because ReadLabelsFromResourceFile sets texts through the
            // properties above, and each of them dereferences a control created earlier in this
            // constructor.
            m_objMXAdPresenter = new MXAdViewPresenter(this);
            m_objMXAdPresenter.ReadLabelsFromResourceFile();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
