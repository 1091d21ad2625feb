// Stand-in for AxWMPLib, the host wrapper of the Windows Media Player ActiveX control, which
// cannot be had here. A plain panel that keeps the media it is given and names it; it plays nothing.
using System.Windows.Forms;

namespace AxWMPLib
{
    /// <summary>
    /// Stand-in for the media player control: setting URL shows the file's name.
    /// </summary>
    public class AxWindowsMediaPlayer : Panel
    {
        private string m_url;
        private Label m_label = new Label();

        public AxWindowsMediaPlayer()
        {
            m_label.Dock = DockStyle.Fill;
            m_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            base.Controls.Add(m_label);
        }

        /// <summary>
        /// The media file played.
        /// </summary>
        public string URL
        {
            get { return m_url; }
            set
            {
                m_url = value;
                m_label.Text = System.IO.Path.GetFileName(value);
            }
        }
    }
}
