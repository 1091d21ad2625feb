using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace PDFWriter
{
    /// <summary>
    /// Creates the PDF writer; the printer writer uses it to turn each item into a PDF before
    /// printing.
    /// </summary>
    public class PDFWriterFactory : IWriterFactory
    {
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            return new PdfWriter();
        }
    }
}
