using System.Collections;
using System.Windows.Forms;
using SysPreviewControls.Classes;
using SysPreviewControls.UserControls;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace Tests
{
    public class PreviewWidgetsTests
    {
        [Fact]
        public void AttachmentPresenter_AddsOneButtonPerAttachmentAndAsksHostForBytes()
        {
            AttachmentPresenter presenter = new AttachmentPresenter();
            ToolStrip strip = new ToolStrip();
            strip.Items.Add("old");
            Attachment named = new Attachment { FileName = "a.txt" };
            Attachment display = new Attachment { DisplayName = "b" };
            presenter.AddAttachments(new ArrayList { named, "not an attachment", display }, ref strip);

            Assert.Equal(new[] { "a.txt", "b" }, new[] { strip.Items[0].Text, strip.Items[1].Text });
            Assert.Equal(2, strip.Items.Count);
        }

        [Fact]
        public void GsuitContactView_ShowsTheValueOfTheChosenMessenger()
        {
            GsuitContactView view = new GsuitContactView();
            ContactItem contact = new ContactItem { GoogleTalk = "g@x", Skype = "sk" };
            view.AssignValues(contact);
            TextBox box = null;
            foreach (Control c in view.Controls) { if (c is TextBox) box = (TextBox)c; }

            Assert.Equal("g@x", box.Text);
            view.cmb_InstantMessage.SelectedIndex = 3;
            Assert.Equal("sk", box.Text);
            view.ClearText();
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void CommonMethods_GetToken_GivesNullForMissingFieldOrTokens()
        {
            CommonMethods methods = new CommonMethods();
            Assert.Null(methods.GetToken(null, "Subject"));
            var tokens = new System.Collections.Generic.Dictionary<string, SelriVel.UI.MailPreview.HighlightTokens[]>
            {
                { "Subject", new[] { new SelriVel.UI.MailPreview.HighlightTokens() } }
            };
            Assert.Single(methods.GetToken(tokens, "Subject"));
            Assert.Null(methods.GetToken(tokens, "Body"));
        }
    }
}
