// Stand-in for the Itenso RTF converter's image adapter (no registry serves Itenso.Rtf).
// Only what the suite calls: RtfPipe writes the pictures of a conversion into the HTML itself.
using System.Drawing.Imaging;

namespace Itenso.Rtf.Converter.Image
{
    /// <summary>How the pictures of an RTF document are to be named and stored.</summary>
    public class RtfVisualImageAdapter
    {
        public RtfVisualImageAdapter(string p_strFileNamePattern, ImageFormat p_objImageFormat)
        {
            FileNamePattern = p_strFileNamePattern;
            ImageFormat = p_objImageFormat;
        }

        public string FileNamePattern { get; private set; }

        public ImageFormat ImageFormat { get; private set; }
    }
}
