/*
 * A menu strip subclass that adds nothing to the base MenuStrip.
 */
namespace GalneVan.Tools.SysMenuStrip
{
    public class SysMenuStrip:System.Windows.Forms.MenuStrip
    {

        public SysMenuStrip()
        {
        }
    }
}
