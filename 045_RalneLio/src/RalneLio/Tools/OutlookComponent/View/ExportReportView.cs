using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent.View
{
    /// <summary>
    /// The report shown after an export.
    /// </summary>
    public partial class ExportReportView : Form
    {
    }
}
