using System.Drawing;
using System.Windows.Forms;

namespace ExportModule
{
    /// <summary>
    /// Help dialog of the export options: shows one picture that explains an option.
    /// </summary>
    public class ImageHelpDialog : Form
    {
        public ImageHelpDialog(Image p_image)
        {
            PictureBox l_picture = new PictureBox();
            l_picture.Dock = DockStyle.Fill;
            l_picture.SizeMode = PictureBoxSizeMode.Zoom;
            l_picture.Image = p_image;
            base.Controls.Add(l_picture);
            base.ClientSize = p_image != null ? p_image.Size : new Size(400, 300);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.StartPosition = FormStartPosition.CenterParent;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.Text = Settings.Constant.m_Product;
        }
    }

    /// <summary>
    /// Shows how "maintain folder hierarchy" lays out the exported folders.
    /// </summary>
    public class MaintainFolderImage : ImageHelpDialog
    {
        public MaintainFolderImage() : base(null)
        {
        }
    }

    /// <summary>
    /// Shows which text "remove replied email text" takes out of a message.
    /// </summary>
    public class RemoveRepliedEmailText : ImageHelpDialog
    {
        public RemoveRepliedEmailText() : base(ExportModule.Properties.Resources.RemoveRepliedEmailText)
        {
        }
    }
}
