using Logger;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MBOXViewerPro
{
    public class Splash : Form
    {
        #region Variables

        internal string CLASS_NAME;
        public static ExceptionLogger m_objLogFile;
        private Timer m_objTimer;
        private bool fadeIn;
        private bool fadeOut;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labOtlk_CopyrightYear;

        #endregion

        #region Constructor

        static Splash()
        {
            m_objLogFile = new ExceptionLogger("");
        }

        //This is Splash Screen Constructor
        public Splash()
        {
            CLASS_NAME = "Splash Class";
            m_objTimer = new Timer();
            fadeIn = true;
            FormBorderStyle = FormBorderStyle.None;
            // Starting at 0.5 means fade-in takes about 25 steps of 0.02, roughly 1.5 seconds at
            // 60 ms per tick.
            Opacity = 0.5;
            InitializeComponent();
            labOtlk_CopyrightYear.Text = "© Copyright " + System.DateTime.Now.Year.ToString() + " PrinoVex Software Pvt. Ltd.";
            SetAndStartTimer();
        }

        #endregion

        #region SetAndStartTimer
        private void SetAndStartTimer()
        {
            try
            {
                m_objTimer.Interval = 60;
                m_objTimer.Tick += new EventHandler(t_Tick);
                m_objTimer.Start();
            }
            catch (Exception e)
            {
                m_objLogFile.LogError(CLASS_NAME, "SetAndStartTimer", e);
            }
        }
        #endregion
        #region Timer Ticker, fade effect of screen
        //Lenght of time, is creates fade effect
        private void t_Tick(object sender, EventArgs e)
        {
            string strProcedureName = "t_Tick";
            try
            {
                // fadeIn and fadeOut are phases run in that order; Form.Opacity clamps to the 0 to
                // 1 range, so a step past a bound settles on it. Fade-out from 1 to 0 takes about
                // 50 ticks, roughly 3 seconds.
                if (fadeIn)
                {
                    if (Opacity < 1)
                        //Control fade-in effect
                        Opacity += 0.02;
                    else
                    {
                        fadeIn = false;
                        fadeOut = true;
                    }
                }
                else if (fadeOut)
                {
                    if (Opacity > 0)
                        //control fade-out effect
                        Opacity -= 0.02;
                    else
                    {
                        fadeOut = false;
                    }
                }
                // Both flags are false only after fade-out completes; stopping the timer before
                // Close means no further ticks reach the closed form.
                if (!fadeIn && !fadeOut)
                {
                    m_objTimer.Stop();
                    Close();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, strProcedureName, ex);
            }
        }
        #endregion

        #region Initialize Component

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
            this.labOtlk_CopyrightYear = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.labOtlk_CopyrightYear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labOtlk_CopyrightYear.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labOtlk_CopyrightYear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labOtlk_CopyrightYear.ForeColor = System.Drawing.SystemColors.Menu;
            this.labOtlk_CopyrightYear.Location = new System.Drawing.Point(9, 156);
            this.labOtlk_CopyrightYear.Margin = new System.Windows.Forms.Padding(0);
            this.labOtlk_CopyrightYear.Name = "labOtlk_CopyrightYear";
            this.labOtlk_CopyrightYear.Size = new System.Drawing.Size(331, 18);
            this.labOtlk_CopyrightYear.TabIndex = 2;
            this.labOtlk_CopyrightYear.Text = "© Copyright 2021 PrinoVex Software Pvt. Ltd.";
            this.labOtlk_CopyrightYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(347, 179);
            this.Controls.Add(this.labOtlk_CopyrightYear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Splash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Splash";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
