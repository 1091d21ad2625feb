namespace GalneVan.Tools.SysGroupBox
{
    /// <summary>
    /// The group box of the SysGroupBox namespace: the same as GalneVan.Tools.SysButton.SysGroupBox.
    /// </summary>
    public class SysGroupBox : GalneVan.Tools.SysButton.SysGroupBox
    {
        public SysGroupBox()
        {
        }
    }
}
