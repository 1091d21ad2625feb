/*
 * Fills a header of labels and a WebBrowser from a Mail handed in as view details, and any other
 * value returns false and leaves the view as it was. The HTML body is used when present, otherwise
 * the plain body is HTML-encoded inside a pre block, and either form goes through
 * GetHighlightedBody before display. The flag set through Visiblity_MailHeaderBCC is kept in
 * m_visiblityOfBCC and applied again at each load.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using TORTEZA.SysMessagingItems;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    /// <summary>
    /// The mail as a reader sees it: sender, recipients, subject and date above the body, which
    /// a WebBrowser shows (a plain text body is shown as preformatted text).
    /// </summary>
    public class NormalMailView : ViewUserControl
    {
        private string CLASS_NAME = "NormalMailView";
        private bool m_visiblityOfBCC = true;

        public NormalMailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows or hides the BCC line of the header.
        /// </summary>
        public bool Visiblity_MailHeaderBCC
        {
            set
            {
                m_visiblityOfBCC = value;
                lblBCC.Visible = value;
            }
        }

        protected override void createPresenter()
        {
            try { ObjViewPresenter = new NormalMailViewPresenter(); }
            catch (Exception ex) { MainUserControl.LogError(CLASS_NAME, "createPresenter", ex); }
        }

        internal override bool LoadViewDetails(object p_viewDetails)
        {
            bool l_blnIsLoaded = false;
            try
            {
                SetNoPreviewImage();
                Mail l_mail = p_viewDetails as Mail;
                if (l_mail != null)
                {
                    // The display name is preferred, and an empty or null SenderName falls back to
                    // the address.
                    lblFrom.Text = "From: " + (string.IsNullOrEmpty(l_mail.SenderName) ? l_mail.SenderEmailAddress : l_mail.SenderName);
                    lblTo.Text = "To: " + l_mail.To;
                    lblCC.Text = "CC: " + l_mail.CC;
                    lblBCC.Text = "BCC: " + l_mail.BCC;
                    // The BCC line shows only when the flag is set and the mail has a BCC value,
                    // so a flag of true with an empty BCC still hides it.
                    lblBCC.Visible = m_visiblityOfBCC && !string.IsNullOrEmpty(l_mail.BCC);
                    lblSubject.Text = "Subject: " + l_mail.Subject;
                    // DateTime.MinValue gives an empty "Sent:" line instead of a printed minimum
                    // date.
                    lblDate.Text = "Sent: " + (l_mail.SentOn == DateTime.MinValue ? "" : l_mail.SentOn.ToString());
                    string l_body = l_mail.HTMLBody;
                    if (string.IsNullOrEmpty(l_body))
                    {
                        NotifyNonHtmlBody(l_mail.Body);
                        // Encoding makes characters such as '<' and '&' show as text rather than
                        // markup, and the pre block keeps line breaks and spacing. A null Body
                        // becomes an empty block.
                        l_body = "<html><body><pre>" + WebUtility.HtmlEncode(l_mail.Body ?? "") + "</pre></body></html>";
                    }
                    webBrowserBody.DocumentText = GetHighlightedBody(l_body);
                    l_blnIsLoaded = true;
                    IsViewAlreadyLoaded = true;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "LoadViewDetails", ex);
            }
            return l_blnIsLoaded;
        }

        internal override void ResetControl()
        {
            try
            {
                base.ResetControl();
                lblFrom.Text = lblTo.Text = lblCC.Text = lblBCC.Text = lblSubject.Text = lblDate.Text = "";
                webBrowserBody.DocumentText = "";
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "ResetControl", ex);
            }
        }

        private Label lblFrom;
        private Label lblTo;
        private Label lblCC;
        private Label lblBCC;
        private Label lblSubject;
        private Label lblDate;
        private FlowLayoutPanel panelHeader;
        private WebBrowser webBrowserBody;

        /// <summary>
        /// The browser is added before the header panel, so the top-docked panel is laid out first
        /// and the browser fills what remains. The header labels stack one per row in a panel that
        /// grows with them.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new FlowLayoutPanel();
            this.lblFrom = new Label();
            this.lblTo = new Label();
            this.lblCC = new Label();
            this.lblBCC = new Label();
            this.lblSubject = new Label();
            this.lblDate = new Label();
            this.webBrowserBody = new WebBrowser();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            foreach (Label l_label in new Label[] { lblFrom, lblTo, lblCC, lblBCC, lblSubject, lblDate })
            {
                l_label.AutoSize = true;
                l_label.Margin = new Padding(3, 2, 3, 2);
                this.panelHeader.Controls.Add(l_label);
            }
            this.lblSubject.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.panelHeader.AutoSize = true;
            this.panelHeader.BackColor = Color.White;
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.FlowDirection = FlowDirection.TopDown;
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.WrapContents = false;
            this.webBrowserBody.Dock = DockStyle.Fill;
            this.webBrowserBody.Name = "webBrowserBody";
            this.webBrowserBody.ScriptErrorsSuppressed = true;
            this.Controls.Add(this.webBrowserBody);
            this.Controls.Add(this.panelHeader);
            this.Name = "NormalMailView";
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
