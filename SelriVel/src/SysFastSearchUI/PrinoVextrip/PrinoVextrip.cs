/*
 * A ToolStrip subclass that adds no behavior of its own.
 */
using System.Windows.Forms;


namespace SysFastSearchUI.PrinoVextrip
{
    public class PrinoVextrip : ToolStrip
    {
        public PrinoVextrip()
        {
        }
    }
}
