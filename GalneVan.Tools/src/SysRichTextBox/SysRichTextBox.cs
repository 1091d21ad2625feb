/*
 * A borderless RichTextBox whose constructor makes the background white; callers can still change
 * either property after construction.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysRichTextBox
{
    public class SysRichTextBox : RichTextBox
    {
        public SysRichTextBox()
        {
            BackColor = System.Drawing.Color.White;
            BorderStyle = BorderStyle.None;

        }
    }
}
