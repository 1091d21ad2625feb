namespace GalneVan.Tools.SysTextBox
{
    /// <summary>
    /// The text box of the SysTextBox namespace: the same as GalneVan.Tools.SysTableLayout.SysTextBox.
    /// </summary>
    public class SysTextBox : GalneVan.Tools.SysTableLayout.SysTextBox
    {
        public SysTextBox()
        {
        }
    }
}
