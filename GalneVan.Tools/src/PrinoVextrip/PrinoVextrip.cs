/*
 * A ToolStrip whose constructor sets its back and fore colours from Dummy's vertical bar colours,
 * then hands itself to Gadgets.ConfigStrip to install a vertical renderer drawn with that same
 * back colour.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.PrinoVextrip
{
    public class PrinoVextrip : ToolStrip
    {
        #region Constructor
        public PrinoVextrip()
        {
            BackColor = Dummy.VertBarColor;
            ForeColor = Dummy.VertBarTextColor;
            
            Gadgets.ConfigStrip.SetVerticalToolStripRenderer(this, Dummy.VertBarColor);
        }
        #endregion
    }
}
