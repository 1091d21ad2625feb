/*
 * Dialog built in code that shows the progress of one file. The caller writes the header, file,
 * date, size and percentage through string properties, and each one goes straight to a label. Stop
 * does not stop anything itself: it disables the button and raises eStopScanBtnClicked with the
 * stored path, so the subscriber decides what to stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Dialog shown while a mail file found in a storage is scanned or extracted: the file, its
    /// date and size, the percentage done and a Stop button.
    /// </summary>
    public class ScanProgressView : Form
    {
        /// <summary>
        /// Handler signature; the argument is the path that FilePath held when Stop was clicked.
        /// </summary>
        public delegate void StopScanBtnClicked(string p_FilePath);
        /// <summary>
        /// Raised with FilePath when Stop is clicked.
        /// </summary>
        public event StopScanBtnClicked eStopScanBtnClicked;

        private Label m_lblHeader = new Label();
        private Label m_lblFile = new Label();
        private Label m_lblCreated = new Label();
        private Label m_lblSize = new Label();
        private Label m_lblPercent = new Label();
        private Button m_btnStop = new Button();
        private string m_strFilePath;

        /// <param name="p_FilePath">File that is scanned</param>
        public ScanProgressView(string p_FilePath)
        {
            base.Text = Common.Strings.Product;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.StartPosition = FormStartPosition.CenterParent;
            base.MinimizeBox = false;
            base.MaximizeBox = false;
            base.ClientSize = new Size(380, 170);
            int l_iTop = 10;
            // Stacks the five labels 24 pixels apart from a top of 10, so the header sits at 10,
            // file at 34, created at 58, size at 82 and percent at 106, leaving room for the Stop
            // button at 135.
            foreach (Label l_Label in new Label[] { m_lblHeader, m_lblFile, m_lblCreated, m_lblSize, m_lblPercent })
            {
                l_Label.SetBounds(12, l_iTop, 356, 20);
                l_iTop += 24;
                base.Controls.Add(l_Label);
            }
            m_btnStop.Text = "Stop";
            m_btnStop.SetBounds(293, 135, 75, 25);
            m_btnStop.Click += new EventHandler(m_btnStop_Click);
            base.Controls.Add(m_btnStop);
            // Set last, after the labels are placed, so the file label shows the path from the
            // start.
            FilePath = p_FilePath;
        }

        public string FilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; m_lblFile.Text = value; }
        }

        public string LabelFileCreated
        {
            get { return m_lblCreated.Text; }
            set { m_lblCreated.Text = value; }
        }

        /// <summary>
        /// Size in KB.
        /// </summary>
        public string LabelSize
        {
            get { return m_lblSize.Text; }
            // Appends the unit, so "512" shows as "512 KB"; the getter returns the label text with
            // that suffix.
            set { m_lblSize.Text = value + " KB"; }
        }

        public string LabelHeaderText
        {
            get { return m_lblHeader.Text; }
            set { m_lblHeader.Text = value; }
        }

        public string LabelProgressPercent
        {
            get { return m_lblPercent.Text; }
            set { m_lblPercent.Text = value; }
        }

        private void m_btnStop_Click(object sender, EventArgs e)
        {
            // Disabled before the event is raised, so one dialog sends at most one stop request;
            // with no subscriber the button just stays disabled.
            m_btnStop.Enabled = false;
            if (eStopScanBtnClicked != null)
            {
                eStopScanBtnClicked(m_strFilePath);
            }
        }
    }
}
