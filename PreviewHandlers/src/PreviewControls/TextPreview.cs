/*
 * Shows a text file read-only in a RichTextBox by reading the whole file into memory and assigning
 * it to Text. Unlike the other preview controls, errors from opening or reading the file are not
 * caught here and go to the caller; only the Text assignment is guarded.
 */
#region "Directives"
using Logger;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
#endregion

namespace PreviewHandlers.PreviewControls
{
    #region PUBLIC TEXT PREVIEW
    [System.Reflection.Obfuscation]
    public class TextPreview : RichTextBox, Interfaces.IPreview
    {
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        public const string CLASS_NAME = "TextPreview";
        public TextPreview()
        {
            this.Multiline = true;
            this.ReadOnly = true;
        }
        /// <summary>
        /// Used to preview text file.
        /// </summary>
        /// <param name="path">path of the .txt file</param>
        public void Preview(string path)
        {
            //read the text into a string
            string text;
            // StreamReader detects a byte order mark and otherwise reads the file as UTF-8. The
            // using block closes the file before the text is displayed.
            using (StreamReader sr = new StreamReader(path))
            {
                text = sr.ReadToEnd();
            }
            this.BackColor = Color.White;
            try
            {
                this.Text = text;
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
