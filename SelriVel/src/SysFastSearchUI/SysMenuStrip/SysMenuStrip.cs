/*
 * A MenuStrip subclass that adds no behavior of its own.
 */
using System.Windows.Forms;


namespace SysFastSearchUI.SysMenuStrip
{
    public class SysMenuStrip : MenuStrip
    {
        public SysMenuStrip()
        {
        }
    }
}
