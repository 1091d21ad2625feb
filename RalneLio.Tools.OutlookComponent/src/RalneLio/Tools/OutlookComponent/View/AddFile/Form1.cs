/*
 * Empty Windows Forms window; its constructor only runs the designer layout.
 */
namespace RalneLio.Tools.OutlookComponent.View.AddFile
{
	public partial class Form1 : global::System.Windows.Forms.Form
	{
		public Form1()
		{
			this.InitializeComponent();
		}
	}
}
