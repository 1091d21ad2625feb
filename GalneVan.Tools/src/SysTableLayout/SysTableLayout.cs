using System.Windows.Forms;

namespace GalneVan.Tools.SysTableLayout
{
    /// <summary>
    /// TextBox subclass with no added behaviour.
    /// </summary>
    public class SysTextBox:TextBox
    {
        public SysTextBox()
        {
         }
    }

    /// <summary>
    /// TableLayoutPanel subclass with no added behaviour.
    /// </summary>
    public class SysTableLayoutPanel:TableLayoutPanel
    {
        public SysTableLayoutPanel()
        {
        }
    }
}
