/*
 * A ProgressBar subclass that adds no behavior of its own.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;



namespace SysFastSearchUI.SysProgressBar
{
    public class SysProgressBar : ProgressBar
    {
        public SysProgressBar()
        {
        }
    }
}
