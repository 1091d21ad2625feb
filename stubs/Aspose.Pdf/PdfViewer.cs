// Stand-in for Aspose.Pdf.Facades.PdfViewer: the library (a PDF renderer) is not served by any
// registry. Plain stand-in: it reads the bound file and sends one blank page per PDF page to the
// printer through System.Drawing.Printing; it does not render the PDF. With no printer installed
// the print call throws, as a print to a missing printer does.
using System;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;

namespace Aspose.Pdf.Facades
{
    public class PdfViewer
    {
        private string m_strFile;
        private int m_iPageCount;

        public bool AutoResize { get; set; }
        public bool AutoRotate { get; set; }
        /// <summary>When true a page-progress dialog would be shown while printing.</summary>
        public bool PrintPageDialog { get; set; }

        /// <summary>Binds the viewer to a PDF file; its pages are counted from its page objects.</summary>
        public void BindPdf(string p_strFile)
        {
            string l_strText = File.ReadAllText(p_strFile, System.Text.Encoding.GetEncoding(28591));
            if (!l_strText.StartsWith("%PDF", StringComparison.Ordinal))
                throw new InvalidDataException("Not a PDF file: " + p_strFile);
            m_strFile = p_strFile;
            m_iPageCount = Math.Max(1, Regex.Matches(l_strText, @"/Type\s*/Page\b").Count);
        }

        /// <summary>Prints the bound document to the printer of p_printerSettings.</summary>
        public void PrintDocumentWithSettings(PageSettings p_pageSettings, PrinterSettings p_printerSettings)
        {
            if (m_strFile == null)
                throw new InvalidOperationException("No document is bound.");
            using (PrintDocument l_doc = new PrintDocument())
            {
                l_doc.DocumentName = Path.GetFileName(m_strFile);
                l_doc.PrinterSettings = p_printerSettings;
                l_doc.DefaultPageSettings = p_pageSettings;
                int l_iPage = 0;
                l_doc.PrintPage += (s, e) => { l_iPage++; e.HasMorePages = l_iPage < m_iPageCount; };
                l_doc.Print();
            }
        }

        public void Close()
        {
            m_strFile = null;
        }
    }
}
