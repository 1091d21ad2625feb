using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// View of PromoViewPresenter.
    /// </summary>
    public partial class PromoView : Form
    {
    }
}
