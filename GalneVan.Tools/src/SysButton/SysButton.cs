namespace GalneVan.Tools.SysButton
{
  using System.Windows.Forms;

  /// <summary>
  /// SysButton class.
  /// </summary>
  public class SysButton : Button
  {
    /// <summary>
    /// Constructor class.
    /// </summary>
    public SysButton()
    {
    }
  }
}
