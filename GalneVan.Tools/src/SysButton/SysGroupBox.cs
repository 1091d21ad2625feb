/*
 * A group box that can draw its frame in a chosen colour. Setting GroupBoxBorderColor stores the
 * colour and invalidates the control. The next paint draws the normal box first, then draws a
 * rectangle of that colour on top of it.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysButton
{
    /// <summary>
    /// This class creates a custom UI group box
    /// </summary>
    public class SysGroupBox : GroupBox
    {
        #region public members (constructor)

        /// <summary>
        /// Constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SysGroupBox()
        {
            
        }
        #endregion

        private System.Drawing.Color m_groupBoxBorderColor = System.Drawing.Color.Empty;
        /// <summary>
        /// Colour of the frame; Empty leaves the system frame.
        /// </summary>
        public System.Drawing.Color GroupBoxBorderColor
        {
            get { return m_groupBoxBorderColor; }
            set { m_groupBoxBorderColor = value; base.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_groupBoxBorderColor.IsEmpty)
            {
                // The frame starts half a font height down, level with the middle of the caption.
                // With a 16 px font it starts at 8 and is Height - 9 pixels tall.
                int l_top = base.Font.Height / 2;
                using (System.Drawing.Pen l_pen = new System.Drawing.Pen(m_groupBoxBorderColor))
                    e.Graphics.DrawRectangle(l_pen, 0, l_top, base.Width - 1, base.Height - l_top - 1);
            }
        }
    }
}
