using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// View of ExportOptionPresenter.
    /// </summary>
    public partial class ExportOptionView : Form
    {
    }
}
