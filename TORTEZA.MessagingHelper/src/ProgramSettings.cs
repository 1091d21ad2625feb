using System.Drawing.Imaging;

namespace TORTEZA.MessagingHelper
{
    /// <summary>
    /// Settings of the RTF to HTML conversion: how images found in the RTF are named and stored.
    /// </summary>
    internal class ProgramSettings
    {
        /// <summary>
        /// File name pattern of an image: {0} is its index, {1} its extension.
        /// </summary>
        public string ImageFileNamePattern
        {
            get { return "img{0}{1}"; }
        }

        /// <summary>
        /// Format in which images are written.
        /// </summary>
        public ImageFormat ImageFormat
        {
            get { return ImageFormat.Jpeg; }
        }
    }
}
