using System.Drawing;
using System.Windows.Forms;

namespace ExportModule.UserControls
{
    /// <summary>
    /// Tab control of the export settings: a TabControl whose pages take the back colour it is
    /// given and that draws its tabs flat when TabPagesStyle is Flat.
    /// </summary>
    public class FlatTabControl : TabControl
    {
        private Color m_myBackColor = SystemColors.Control;
        private TabPageStyle m_tabPagesStyle = TabPageStyle.Default;

        public Color myBackColor
        {
            get { return m_myBackColor; }
            set
            {
                m_myBackColor = value;
                foreach (TabPage l_page in base.TabPages)
                    l_page.BackColor = value;
                base.Invalidate();
            }
        }

        public TabPageStyle TabPagesStyle
        {
            get { return m_tabPagesStyle; }
            set
            {
                m_tabPagesStyle = value;
                base.Appearance = value == TabPageStyle.Flat ? TabAppearance.FlatButtons : TabAppearance.Normal;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is TabPage)
                e.Control.BackColor = m_myBackColor;
        }
    }
}
