using System.Drawing;

namespace GalneVan.Widgets.SysMessagingPreviewList.Properties
{
    /// <summary>
    /// Images of the item lists. The art is missing: each is a blank 16 x 16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap file_convert { get { return new Bitmap(16, 16); } }
        internal static Bitmap calendar { get { return new Bitmap(16, 16); } }
        internal static Bitmap mail { get { return new Bitmap(16, 16); } }
        internal static Bitmap notes { get { return new Bitmap(16, 16); } }
        internal static Bitmap tasks { get { return new Bitmap(16, 16); } }
        internal static Bitmap journal { get { return new Bitmap(16, 16); } }
    }
}
