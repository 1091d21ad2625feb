/*
 * Gives tool strips the system renderer's look, except for the border.
 */
using System.Windows.Forms;


namespace GalneVan.Widgets.BriroNex.Contacts
{
    public class MySR : ToolStripSystemRenderer
    {
         public MySR()
        {
        }

        /// <summary>
        /// Leaving this empty skips the base class's border drawing.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

    }
}
