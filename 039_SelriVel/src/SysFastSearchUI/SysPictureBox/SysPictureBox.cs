using System.Windows.Forms;

namespace SysFastSearchUI.SysPictureBox
{
    /// <summary>
    /// Thin PictureBox subclass with no added behaviour.
    /// </summary>
    public class SysPictureBox : PictureBox
    {
        public SysPictureBox()
        {
        }
    }
}
