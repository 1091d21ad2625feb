/*
 * Shows the item's bytes, produced by MailHexViewPresenter, as a read-only hex dump in a
 * monospaced text box so the columns line up. FormatHex builds the whole dump as one string.
 * LoadViewDetails accepts only a byte array, so details that are null or of another type leave the
 * box unchanged and return false.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    /// <summary>
    /// The raw bytes of the item as a hex dump: offset, sixteen bytes in hex, and those bytes as
    /// text (a dot for each byte that is not printable ASCII).
    /// </summary>
    public class HexView : ViewUserControl
    {
        private string CLASS_NAME = "HexView";
        private const int BYTES_PER_LINE = 16;

        public HexView()
        {
            InitializeComponent();
        }

        protected override void createPresenter()
        {
            try { ObjViewPresenter = new MailHexViewPresenter(); }
            catch (Exception ex) { MainUserControl.LogError(CLASS_NAME, "createPresenter", ex); }
        }

        /// <summary>
        /// Formats p_bytes as hex dump lines, e.g. "00000000  41 42 ...  AB...".
        /// </summary>
        public static string FormatHex(byte[] p_bytes)
        {
            StringBuilder l_text = new StringBuilder();
            // Null yields an empty string, and so does an empty array, because the loop never
            // runs.
            if (p_bytes == null)
                return "";
            for (int l_offset = 0; l_offset < p_bytes.Length; l_offset += BYTES_PER_LINE)
            {
                // Each line starts with its byte offset as eight uppercase hex digits, so the
                // third line starts at 00000020.
                l_text.Append(l_offset.ToString("X8")).Append("  ");
                StringBuilder l_chars = new StringBuilder();
                for (int i = 0; i < BYTES_PER_LINE; i++)
                {
                    if (l_offset + i < p_bytes.Length)
                    {
                        byte l_byte = p_bytes[l_offset + i];
                        l_text.Append(l_byte.ToString("X2")).Append(' ');
                        l_chars.Append(l_byte >= 0x20 && l_byte < 0x7F ? (char)l_byte : '.');
                    }
                    else
                    {
                        // Past the end of the array, each missing byte gets three spaces so that
                        // the text column of a short last line lines up with full lines.
                        l_text.Append("   ");
                    }
                }
                // For bytes 41 42 0A the line is the offset, two spaces, "41 42 0A ", thirteen
                // blank slots, one space and then "AB.", because 0x0A is not printable.
                l_text.Append(' ').Append(l_chars).Append("\r\n");
            }
            return l_text.ToString();
        }

        internal override bool LoadViewDetails(object p_viewDetails)
        {
            bool l_blnIsLoaded = false;
            try
            {
                SetNoPreviewImage();
                byte[] l_bytes = p_viewDetails as byte[];
                if (l_bytes != null)
                {
                    txtHex.Text = FormatHex(l_bytes);
                    l_blnIsLoaded = true;
                    IsViewAlreadyLoaded = true;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "LoadViewDetails", ex);
            }
            return l_blnIsLoaded;
        }

        internal override void ResetControl()
        {
            base.ResetControl();
            txtHex.Text = "";
        }

        private TextBox txtHex;

        private void InitializeComponent()
        {
            this.txtHex = new TextBox();
            this.SuspendLayout();
            this.txtHex.BackColor = Color.White;
            this.txtHex.Dock = DockStyle.Fill;
            this.txtHex.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.txtHex.Multiline = true;
            this.txtHex.Name = "txtHex";
            this.txtHex.ReadOnly = true;
            this.txtHex.ScrollBars = ScrollBars.Both;
            this.txtHex.WordWrap = false;
            this.Controls.Add(this.txtHex);
            this.Name = "HexView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
