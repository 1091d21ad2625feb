using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// View of AddFolderPresenter.
    /// </summary>
    public partial class AddFolderView : Form
    {
    }
}
