using System.Windows.Forms;

namespace GalneVan.Tools.SysComboBox
{
    /// <summary>
    /// ComboBox subclass with no added behaviour.
    /// </summary>
    public class SysComboBox : ComboBox
    {
        public SysComboBox()
        {
        }
    }
}
