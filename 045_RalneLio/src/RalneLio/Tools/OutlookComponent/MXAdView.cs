using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// View of MXAdViewPresenter.
    /// </summary>
    public partial class MXAdView : Form
    {
    }
}
