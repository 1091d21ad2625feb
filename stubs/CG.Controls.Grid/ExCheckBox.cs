// Stand-in for the CG.Controls.Grid library (not served): its check box cell editor, here a plain
// Windows Forms CheckBox, as the task and calendar views only declare it.
using System.Windows.Forms;

namespace CG.Controls.Grid.Checkbox
{
    /// <summary>
    /// Check box control of the grid library.
    /// </summary>
    public class ExCheckBox : CheckBox
    {
    }
}
