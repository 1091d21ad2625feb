/*
 * A RichTextBox subclass that adds no behavior of its own.
 */
using System.Windows.Forms;


namespace SysFastSearchUI.SysRichTextBox
{
    public class SysRichTextBox : RichTextBox
    {
        public SysRichTextBox()
        {
        }
    }
}
