/*
 * Lays out a form in code with three stacked labels and a row of four buttons. Each text, and the
 * tooltips of the Scan, Save and Extract buttons, is exposed as a get/set string property that
 * reads and writes the control directly, with nothing stored on the form. Only Cancel has a click
 * handler, which closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// List of the mail files found in a storage, with the commands to scan, save and extract
    /// them; MailFileListViewPresenter sets its texts.
    /// </summary>
    public class MailFileListView : Form
    {
        private Label m_lblTitle = new Label();
        private Label m_lblDeleted = new Label();
        private Label m_lblExtracting = new Label();
        private Button m_btnScan = new Button();
        private Button m_btnSave = new Button();
        private Button m_btnExtract = new Button();
        private Button m_btnCancel = new Button();
        private ToolTip m_ToolTip = new ToolTip();

        public MailFileListView()
        {
            base.ClientSize = new Size(520, 120);
            base.StartPosition = FormStartPosition.CenterParent;
            m_lblTitle.SetBounds(12, 10, 496, 20);
            m_lblDeleted.SetBounds(12, 34, 496, 20);
            m_lblExtracting.SetBounds(12, 58, 496, 20);
            // Buttons are 75 wide with a 6-pixel gap, so they start at x = 184, 265, 346 and 427;
            // the last one ends at 502, inside the labels' right edge of 508 and the client width
            // of 520.
            int l_iLeft = 184;
            foreach (Button l_Button in new Button[] { m_btnScan, m_btnSave, m_btnExtract, m_btnCancel })
            {
                l_Button.SetBounds(l_iLeft, 86, 75, 25);
                l_iLeft += 81;
                base.Controls.Add(l_Button);
            }
            // The anonymous handler calls base.Close, which closes this form when Cancel is
            // clicked.
            m_btnCancel.Click += delegate (object sender, EventArgs e) { base.Close(); };
            base.Controls.AddRange(new Control[] { m_lblTitle, m_lblDeleted, m_lblExtracting });
        }

        public string FormText { get { return base.Text; } set { base.Text = value; } }
        public string LblTitle { get { return m_lblTitle.Text; } set { m_lblTitle.Text = value; } }
        public string LblDeleted { get { return m_lblDeleted.Text; } set { m_lblDeleted.Text = value; } }
        public string LabelExtractingText { get { return m_lblExtracting.Text; } set { m_lblExtracting.Text = value; } }
        public string BtnScanText { get { return m_btnScan.Text; } set { m_btnScan.Text = value; } }
        public string BtnSaveText { get { return m_btnSave.Text; } set { m_btnSave.Text = value; } }
        public string ExtractText { get { return m_btnExtract.Text; } set { m_btnExtract.Text = value; } }
        public string BtnCancelText { get { return m_btnCancel.Text; } set { m_btnCancel.Text = value; } }
        /// <summary>
        /// A single ToolTip component serves all three buttons; each text is stored and read back
        /// per control, so setting one button's tooltip leaves the others as they are.
        /// </summary>
        public string BtnScanToolTipText { get { return m_ToolTip.GetToolTip(m_btnScan); } set { m_ToolTip.SetToolTip(m_btnScan, value); } }
        public string BtnSaveToolTipText { get { return m_ToolTip.GetToolTip(m_btnSave); } set { m_ToolTip.SetToolTip(m_btnSave, value); } }
        public string ExtractToolTip { get { return m_ToolTip.GetToolTip(m_btnExtract); } set { m_ToolTip.SetToolTip(m_btnExtract, value); } }
    }
}
