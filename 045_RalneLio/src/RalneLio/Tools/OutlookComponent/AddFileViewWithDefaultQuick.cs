using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// View of AddFileViewWithDefaultQuickPresenter.
    /// </summary>
    public partial class AddFileViewWithDefaultQuick : Form
    {
    }
}
