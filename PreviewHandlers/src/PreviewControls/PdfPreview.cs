/*
 * Shows a PDF through the AxAcroPDF ActiveX control by assigning the file path to its src
 * property. Errors raised by that assignment are logged, not thrown.
 */
#region "Directives"
using AxAcroPDFLib;
using Logger;
using System;

#endregion

namespace PreviewHandlers.PreviewControls
{
    #region PUBLIC PDF PREVIEW
    [System.Reflection.Obfuscation]
    public class PdfPreview : AxAcroPDF, Interfaces.IPreview
    {
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        public const string CLASS_NAME = "PdfPreview";

        /// <summary>
        /// Used to preview Pdf.
        /// </summary>
        /// <param name="path">path of the file</param>
        public void Preview(string path)
        {
            try
            {
                // Only exceptions raised directly by this assignment reach the catch below and the
                // logger.
                src = path; //set the source of the pdf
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
