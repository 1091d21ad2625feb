/*
 * A Panel that can drag its top-level ancestor window around when Movable is set. A left press
 * records the press point and, on the first press only, finds the topmost control by walking up
 * the Parent chain. A later left-button move shifts that ancestor by the cursor's offset from the
 * press point. DoubleBuffer switches the control's paint styles, while PanelBorderColor and
 * IsCurledEdge only hold their values here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace GalneVan.Tools.SysPanel
{
    public class SysPanel : Panel
    {
        public enum MyEnum { Default, Black, Red, Blue, Green, None, Gray, Color_ActiveBorder, All, RED = Red };
        Control m_parent;
        private Point PanelMouseDownLocation;
        private bool isDoubleBuffer;
        internal bool m_movable;
        public bool DoubleBuffer
        {
            get { return isDoubleBuffer; }
            set
            {
                isDoubleBuffer = value;
                // Both styles are switched on or off together, so setting false also clears
                // AllPaintingInWmPaint.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, isDoubleBuffer);
            }
        }
        public bool Movable
        {
            get { return m_movable; }
            set { m_movable = value; }
        }

        public SysPanel()
        {
            m_parent = null;
        }
        MyEnum m_panelBorderColor;
        public MyEnum PanelBorderColor
        {
            get { return m_panelBorderColor; }
            set { m_panelBorderColor = value; }
        }
        public bool f_blnCurvedge;
        [Browsable(true)]//it is to show the property in properties window.
        public bool IsCurledEdge
        {
            get { return f_blnCurvedge; }
            set { f_blnCurvedge = value; }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (Movable)
            {
                // The ancestor is looked up on the first press and reused after that. If the panel
                // has no parent yet, m_parent stays null and moves do nothing.
                if (m_parent == null)
                    getParentForm(this.Parent);
                if (e.Button == MouseButtons.Left)
                    PanelMouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// Recurses until it reaches a control with no Parent and stores that control. A null
        /// argument leaves m_parent unchanged.
        /// </summary>
        private void getParentForm(Control p_control)
        {
            if (p_control != null)
            {
                if (p_control.Parent == null)
                {
                    m_parent = p_control;
                }
                else
                    getParentForm(p_control.Parent);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && m_parent != null && Movable)
            {
                // Example: press at (10,5), cursor now at (14,8), so the ancestor moves 4 right
                // and 3 down. The panel moves with it, so the press point stays the reference.
                m_parent.Left += e.X - PanelMouseDownLocation.X;
                m_parent.Top += e.Y - PanelMouseDownLocation.Y;
            }
        }
    }
}
