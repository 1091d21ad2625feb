/*
 * Plays audio or video through the Windows Media Player ActiveX control by setting its URL to the
 * file path. Errors raised by that assignment are logged instead of being thrown.
 */
#region "Directives"
using AxWMPLib;
using Logger;
using System;

#endregion

namespace PreviewHandlers.PreviewControls
{
    #region PUBLIC MEDIA PREVIEW
    [System.Reflection.Obfuscation]
    public class MediaPreview : AxWindowsMediaPlayer, Interfaces.IPreview
    {
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        public const string CLASS_NAME = "MediaPreview";

        /// <summary>
        /// Used to preview Media.
        /// </summary>
        /// <param name="path">path of the file</param>
        public void Preview(string path)
        {
            try
            {
                // Assigning URL makes the player load this file in place of any media it already
                // holds.
                URL = path;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " Preview", ex);
            }
        }

        /// <summary>
        /// Only forwards to the base control's cleanup. Preview.DoAction calls Dispose on the old
        /// control before it shows the next file.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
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
