using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// View of AddFileViewWithoutModePresenter.
    /// </summary>
    public partial class AddFileViewWithoutMode : Form
    {
    }
}
