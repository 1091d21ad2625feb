/*
 * Shows a borderless splash window that a 60 ms timer fades from half to full opacity and then
 * down to zero, after which it stops the timer and closes itself; the fadeIn and fadeOut flags
 * track which phase is running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EMLViewer
{
	public class EMLSplashScreen : Form
	{
		public EMLSplashScreen()
		{
			this.CLASS_NAME = "Splash Class";
			this.m_objTimer = new Timer();
			this.fadeIn = true;
			this.fadeOut = false;
			this.components = null;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Opacity = 0.5;
			this.InitializeComponent();
			this.SetAndStartTimer();
			this.labOtlk_CopyrightYear.Text = "© Copyright " + DateTime.Now.Year + " PrinoVex Software Pvt. Ltd.";
		}

		private void SetAndStartTimer()
		{
			try
			{
				this.m_objTimer.Interval = 60;
				this.m_objTimer.Tick += new EventHandler(this.t_Tick);
				this.m_objTimer.Start();
			}
			catch (Exception)
			{
			}
		}

		private void t_Tick(object sender, EventArgs e)
		{
			try
			{
				if (this.fadeIn)
				{
					if (base.Opacity < 1.0)
					{
						// Starting at 0.5, about 25 ticks of 0.02 reach full opacity, roughly 1.5
						// seconds.
						base.Opacity += 0.02;
					}
					else
					{
						this.fadeIn = false;
						this.fadeOut = true;
					}
				}
				else if (this.fadeOut)
				{
					if (base.Opacity > 0.0)
					{
						// From 1.0, about 50 ticks bring the window to zero, roughly 3 seconds.
						base.Opacity -= 0.02;
					}
					else
					{
						this.fadeOut = false;
					}
				}
				// Both flags are false only once the fade-out ends, so the timer stops and the
				// form closes just once.
				if (!this.fadeIn && !this.fadeOut)
				{
					this.m_objTimer.Stop();
					base.Close();
				}
			}
			catch (Exception)
			{
			}
		}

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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EMLSplashScreen));
			this.labOtlk_CopyrightYear = new Label();
			base.SuspendLayout();
			this.labOtlk_CopyrightYear.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.labOtlk_CopyrightYear.BackColor = SystemColors.ActiveCaptionText;
			this.labOtlk_CopyrightYear.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.labOtlk_CopyrightYear.ForeColor = SystemColors.Menu;
			this.labOtlk_CopyrightYear.Location = new Point(9, 157);
			this.labOtlk_CopyrightYear.Margin = new Padding(0);
			this.labOtlk_CopyrightYear.Name = "labOtlk_CopyrightYear";
			this.labOtlk_CopyrightYear.Size = new Size(331, 18);
			this.labOtlk_CopyrightYear.TabIndex = 3;
			this.labOtlk_CopyrightYear.Text = "© Copyright 2021 PrinoVex Software Pvt. Ltd.";
			this.labOtlk_CopyrightYear.TextAlign = ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = (Image)componentResourceManager.GetObject("$this.BackgroundImage");
			this.BackgroundImageLayout = ImageLayout.Center;
			base.ClientSize = new Size(349, 181);
			base.Controls.Add(this.labOtlk_CopyrightYear);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "EMLSplashScreen";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "EMLSplashScreen";
			base.ResumeLayout(false);
		}

		internal string CLASS_NAME;

		private Timer m_objTimer;

		private bool fadeIn;

		private bool fadeOut;

		private IContainer components;

		private Label labOtlk_CopyrightYear;
	}
}
