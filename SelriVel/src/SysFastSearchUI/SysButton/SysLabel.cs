/*
 * A Label that drags its topmost ancestor control when Movable is set. A left press records the
 * press point and, on the first press, finds the ancestor. A left-button move then shifts that
 * ancestor by the cursor's offset from the press point.
 */
using System.Windows.Forms;
using System.Drawing;


namespace SysFastSearchUI.SysButton
{
    public class SysLabel : Label
    {
        Control m_parent;        
        private Point PanelMouseDownLocation;
        internal bool m_movable;
        public bool Movable
        {
            get { return m_movable; }
            set { m_movable = value; }
        }
        
        public SysLabel()
        {
            m_parent = null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Nothing moves until OnMouseDown has found an ancestor, so a label with no parent
            // never drags.
            if (e.Button == MouseButtons.Left && m_parent != null && Movable)
            {
                m_parent.Left += e.X - PanelMouseDownLocation.X;
                m_parent.Top += e.Y - PanelMouseDownLocation.Y;
            }
        }

        /// <summary>
        /// Walks up Parent links recursively and stores the first control that has no parent.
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

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Movable)
            {
                if (m_parent == null)
                    getParentForm(this.Parent);
                // Only a left press updates the reference point, which matches the left-button
                // check in OnMouseMove.
                if (e.Button == MouseButtons.Left)
                    PanelMouseDownLocation = e.Location;
            }
        }

    }
}
