using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// View of LoadFileViewPresenter.
    /// </summary>
    public partial class LoadFileView : Form
    {
    }
}
