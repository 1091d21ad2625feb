using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// View of AddFilePresenter.
    /// </summary>
    public partial class AddFileView : Form
    {
    }
}
