/*
 * Tool strip renderer with the system look, whose empty border override leaves tool strip borders
 * undrawn.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SelriVel.UI.MailPreview
{
    public class MySR : ToolStripSystemRenderer
    {
        public MySR()
        {
        }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
