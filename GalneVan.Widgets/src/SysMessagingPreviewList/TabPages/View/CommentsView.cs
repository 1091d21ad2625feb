/*
 * Edits one free-text comment through two events: on load the text box is filled from
 * OnGetComments, and the Submit button passes the box's current text to OnSubmitComments.
 * LoadViewDetails ignores its details, so any value loads and returns true unless an exception is
 * logged.
 */
using System;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    /// <summary>
    /// The reviewer's comment on the item: the host gives the saved comment and takes the one
    /// submitted.
    /// </summary>
    public class CommentsView : ViewUserControl
    {
        public delegate string GetComments();
        public delegate void SubmitComments(string p_strComment);
        public event GetComments OnGetComments;
        public event SubmitComments OnSubmitComments;

        private string CLASS_NAME = "CommentsView";

        public CommentsView()
        {
            InitializeComponent();
        }

        internal override bool LoadViewDetails(object p_viewDetails)
        {
            bool l_blnIsLoaded = false;
            try
            {
                SetNoPreviewImage();
                // With no subscriber the box is emptied, and with several subscribers only the
                // last handler's return value is used, as for any multicast delegate.
                txtComments.Text = OnGetComments != null ? OnGetComments() : "";
                l_blnIsLoaded = true;
                IsViewAlreadyLoaded = true;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "LoadViewDetails", ex);
            }
            return l_blnIsLoaded;
        }

        internal override void ResetControl()
        {
            base.ResetControl();
            txtComments.Text = "";
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Submit does nothing when no handler is attached, and an empty box is sent as an
                // empty string.
                if (OnSubmitComments != null)
                    OnSubmitComments(txtComments.Text);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "btnSubmit_Click", ex);
            }
        }

        private TextBox txtComments;
        private Button btnSubmit;

        /// <summary>
        /// The fill-docked text box is added before the bottom-docked button, so the button is laid
        /// out first and the box takes the space left above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtComments = new TextBox();
            this.btnSubmit = new Button();
            this.SuspendLayout();
            this.txtComments.Dock = DockStyle.Fill;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = ScrollBars.Vertical;
            this.btnSubmit.Dock = DockStyle.Bottom;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.btnSubmit);
            this.Name = "CommentsView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
