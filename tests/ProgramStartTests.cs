using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ProgramStartTests
    {
        private static string Base64Url(string p_strText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(p_strText)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// The programs' Main runs the token check; a token that does not validate, even one that
        /// claims a full licence, gives "" and so a demo start.
        /// </summary>
        [Fact]
        public void ValidateJwtToken_TokenThatDoesNotValidate_GivesDemo()
        {
            string l_strUnsigned = Base64Url("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Base64Url("{\"aud\":\"EMLVIEWERPROPLUS\",\"LicenseType\":\"FULL\"}") + ".";
            Assert.Equal("", SysStartUpHelper.ValidateParameters.ValidateJwtToken(l_strUnsigned, "EMLVIEWERPROPLUS"));
            Assert.Equal("", SysStartUpHelper.ValidateParameters.ValidateJwtToken("not-a-token", "EMLVIEWERPROPLUS"));
        }

        private static T Member<T>(object p_Window, string p_strName)
        {
            return (T)typeof(RalneLio.Tools.OutlookComponent.OutlookStyleUIView).GetField(p_strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p_Window);
        }

        /// <summary>
        /// What the programs set in their InitializeComponent reaches the window: the Pro+ EML viewer
        /// offers no Upgrade command, and the MBOX viewer, which hides no navigation button, keeps
        /// the Mail and Tasks buttons (Contacts is hidden by default).
        /// </summary>
        [Fact]
        public void ProgramsMainWindow_SetCommandsAndNavigationButtons()
        {
            using (EMLViewer.EMLViewerPro l_EmlWindow = new EMLViewer.EMLViewerPro("DEMO", "100"))
            {
                Assert.False(Member<ToolStripMenuItem>(l_EmlWindow, "toolStripMenuItem_UpgradeToPro").Available);
            }
            using (MBOXViewerPro.Form1 l_MboxWindow = new MBOXViewerPro.Form1("DEMO", "100"))
            {
                // Two buttons high, give or take the rounding of the form's scaling.
                int l_iButtonHeight = Member<Control>(l_MboxWindow, "exNavigationPanel_Mail").Height;
                Assert.InRange(Member<Control>(l_MboxWindow, "sysPanel_NavigationBar").Height, 2 * l_iButtonHeight - 1, 2 * l_iButtonHeight + 1);
            }
        }
    }
}
