// Stand-in for AxAcroPDFLib, the host wrapper of the Adobe PDF reader ActiveX control, which
// cannot be had here. A plain panel that keeps the file it is given and names it; it renders no PDF.
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    /// <summary>
    /// Stand-in for the PDF reader control: setting src shows the file's name.
    /// </summary>
    public class AxAcroPDF : Panel
    {
        private string m_src;
        private Label m_label = new Label();

        public AxAcroPDF()
        {
            m_label.Dock = DockStyle.Fill;
            m_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            base.Controls.Add(m_label);
        }

        /// <summary>
        /// The PDF file shown.
        /// </summary>
        public string src
        {
            get { return m_src; }
            set
            {
                m_src = value;
                m_label.Text = System.IO.Path.GetFileName(value);
            }
        }
    }
}
