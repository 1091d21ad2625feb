/*
 * Shows an image at its natural size inside a scrolling panel. A PictureBox fixed at the top-left
 * corner is resized to match the image, and the panel's AutoScroll adds scroll bars when the image
 * is larger than the view. Load failures are logged, not thrown.
 */
#region "Directives"
using Logger;
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace PreviewHandlers.PreviewControls
{
    #region PUBLIC IMAGE PREVIEW
    [System.Reflection.Obfuscation]
    public class ImagePreview : Panel, Interfaces.IPreview
    {
        #region FIELDS
        private PictureBox innerPicture;
        private bool mAutoScroll;
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        public const string CLASS_NAME = "ImagePreview";
        #endregion

        #region CONSTRUCTOR
        public ImagePreview()
        {
            innerPicture = new PictureBox();
            mAutoScroll = true;

            innerPicture.Top = 0;
            innerPicture.Left = 0;
            // Normal size mode draws the image unscaled from the top-left corner, which is why the
            // box is resized to the image after each load.
            innerPicture.SizeMode = PictureBoxSizeMode.Normal;
            this.Controls.Add(innerPicture);
            this.AutoScroll = true;
        }
        #endregion

        /// <summary>
        /// Used to preview image.
        /// </summary>
        /// <param name="path">path of the image file</param>
        public void Preview(string path)
        {
            try
            {
                Image newImage = Image.FromFile(path);
                // The old image is replaced before it is disposed, so the PictureBox never holds a
                // disposed image. A failed load throws before the swap and leaves the previous
                // image in place. Image.FromFile keeps the file open until that image is disposed.
                Image oldImage = innerPicture.Image;
                innerPicture.Image = newImage;
                if (oldImage != null)
                    oldImage.Dispose();
                innerPicture.Size = innerPicture.Image.Size;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " Preview", ex);
            }
        }

        public void AttachmentPreview(object Param)
        {
            throw new NotImplementedException();
        }

        public void Preview(Interfaces.PreviewParam pParam)
        {
            throw new NotImplementedException();
        }
    }
    #endregion
}
