namespace GalneVan.Tools.SysLabel
{
    /// <summary>
    /// The label of the SysLabel namespace: the same movable label as GalneVan.Tools.SysButton.SysLabel.
    /// </summary>
    public class SysLabel : GalneVan.Tools.SysButton.SysLabel
    {
        public SysLabel()
        {
        }
    }
}
