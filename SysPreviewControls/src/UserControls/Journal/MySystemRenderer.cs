/*
 * Gives tool strips the system renderer's look without their border.
 */
using System.Windows.Forms;

namespace SysPreviewControls.UserControls.Journal
{
	public class MySystemRenderer : ToolStripSystemRenderer
	{
		public MySystemRenderer()
		{
		}

		/// <summary>
		/// The empty override skips the base class's border painting.
		/// </summary>
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
		}
	}
}
