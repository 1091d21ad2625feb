// Stand-in for the CG.Controls.Grid library (not served): its drop-down cell editor, here a plain
// Windows Forms ComboBox, as the task and calendar views only declare it.
using System.Windows.Forms;

namespace CG.Controls.Grid.DropDown
{
    /// <summary>
    /// Drop-down list control of the grid library.
    /// </summary>
    public class ExComboBox : ComboBox
    {
    }
}
