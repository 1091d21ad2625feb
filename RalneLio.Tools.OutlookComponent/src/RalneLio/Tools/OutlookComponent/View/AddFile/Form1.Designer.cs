namespace RalneLio.Tools.OutlookComponent.View.AddFile
{
	public partial class Form1
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(651, 468);
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);
		}

		private global::System.ComponentModel.IContainer components = null;
	}
}
