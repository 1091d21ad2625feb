using System.Drawing;
using System.Windows.Forms;
using Logger;

namespace GalneVan.Tools.SysForm
{
    /// <summary>
    /// Base form of the dialogs; holds the logger that the derived forms share.
    /// </summary>
    public class SysForm : Form
    {
        /// <summary>
        /// Logger shared by the forms; a form may replace it with one named after itself.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("SysForm");

        private Point m_MouseDownPoint;

        public SysForm()
        {
        }

        /// <summary>
        /// The dialogs have no border: a drag on any of their panels, labels or pictures moves the
        /// dialog. Input controls keep their own mouse handling.
        /// </summary>
        protected void RegisterControlEvents(Control.ControlCollection p_objControls)
        {
            foreach (Control l_objControl in p_objControls)
            {
                if (l_objControl is Panel || l_objControl is Label || l_objControl is PictureBox)
                {
                    l_objControl.MouseDown += new MouseEventHandler(Control_MouseDown);
                    l_objControl.MouseMove += new MouseEventHandler(Control_MouseMove);
                }
                if (l_objControl.HasChildren)
                {
                    RegisterControlEvents(l_objControl.Controls);
                }
            }
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_MouseDownPoint = base.PointToClient(((Control)sender).PointToScreen(e.Location));
            }
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point l_Screen = ((Control)sender).PointToScreen(e.Location);
                base.Location = new Point(l_Screen.X - m_MouseDownPoint.X, l_Screen.Y - m_MouseDownPoint.Y);
            }
        }
    }
}
