using System.Windows.Forms;

namespace GalneVan.Tools
{
    /// <summary>
    /// SplitContainer that paints double-buffered, so resizing the panes does not flicker.
    /// </summary>
    public class NonFlickerSplitContainer : SplitContainer
    {
        public NonFlickerSplitContainer()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }
    }
}
