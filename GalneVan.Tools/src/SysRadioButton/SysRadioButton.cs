/*
 * A RadioButton subclass that adds no behavior of its own.
 */
using System.Windows.Forms;


namespace GalneVan.Tools.SysRadioButton
{
    public class SysRadioButton : RadioButton
    {
        public SysRadioButton()
        {
        }
    }
}
