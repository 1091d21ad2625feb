/*
 * Shows a file in an embedded WebBrowser by setting its Url from the path. A Navigated handler is
 * attached just before navigation, refreshes the browser when the first navigation finishes and
 * then detaches itself. Failures go to the shared logger instead of being thrown.
 */
#region "Directives"
using Logger;
using Microsoft.Win32;
using System;
using System.Net.Mail;
using System.Windows.Forms;
#endregion

namespace PreviewHandlers.PreviewControls
{
    #region PUBLIC HTML PREVIEW
    [System.Reflection.Obfuscation]
    public class HTMLPreview : WebBrowser, Interfaces.IPreview
    {
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        public const string CLASS_NAME = "HtmlPreview";

        public void Preview(string path)
        {
            try
            {
                Navigated += new WebBrowserNavigatedEventHandler(webBrowser_Navigated);
                this.ScriptErrorsSuppressed = true;
                // new Uri(path) needs an absolute path or URI; a relative path throws
                // UriFormatException, which is logged.
                Url = new Uri(path);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " Preview", ex);
            }
        }

        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            try
            {
                this.Refresh();
                // Removing the handler with a new delegate instance works because delegates with
                // the same target and method compare equal, so only the first navigation triggers
                // the refresh.
                Navigated -= new WebBrowserNavigatedEventHandler(webBrowser_Navigated);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " webBrowser_Navigated", ex);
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
