/*
 * Two plain subclasses, of TableLayoutPanel and of TextBox, that add no behavior.
 */
using System.Windows.Forms;


namespace SysFastSearchUI.SysTableLayout
{
    public class SysTableLayoutPanel : TableLayoutPanel
    {
        public SysTableLayoutPanel()
        {
        }
    }
    public class SysTextBox : TextBox
    {
        public SysTextBox()
        {
        }
    }
}
