using System.Windows.Forms;

namespace GalneVan.Tools.SysTableLayout
{
    /// <summary>
    /// TextBox subclass with no added behaviour.
    /// </summary>
    public class SysTextBox:TextBox
    {
        private string m_strCueText;

        public SysTextBox()
        {
         }

        /// <summary>
        /// Grey hint shown while the box is empty and has no focus; null shows none.
        /// </summary>
        public string CueText
        {
            get { return m_strCueText; }
            set { m_strCueText = value; base.Invalidate(); }
        }

        /// <summary>
        /// The box's text under the name the views' designers set; the same value as Text.
        /// </summary>
        public string text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: the hint is drawn over the empty box after the native paint.
            if (m.Msg == 0xF && !string.IsNullOrEmpty(m_strCueText) && base.TextLength == 0 && !base.Focused)
            {
                using (System.Drawing.Graphics l_graphics = base.CreateGraphics())
                    TextRenderer.DrawText(l_graphics, m_strCueText, base.Font, base.ClientRectangle, System.Drawing.SystemColors.GrayText, base.BackColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>
    /// TableLayoutPanel subclass with no added behaviour.
    /// </summary>
    public class SysTableLayoutPanel:TableLayoutPanel
    {
        public SysTableLayoutPanel()
        {
        }
    }
}
