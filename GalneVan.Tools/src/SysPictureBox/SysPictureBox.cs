/*
 * A PictureBox subclass that adds no behavior of its own.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysPictureBox
{
    public class SysPictureBox : PictureBox
    {
        public SysPictureBox()
        {
        }
    }
}
