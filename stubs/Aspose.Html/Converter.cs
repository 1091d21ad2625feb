// Stand-in for Aspose.Html (Converters.Converter.ConvertHTML, Saving.DocSaveOptions): the library
// is not served by any registry. The HTML is stored in a new DOCX package as an imported HTML
// part (altChunk) with DocumentFormat.OpenXml; Word turns it into document content on open.
using System.IO;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Html.Saving
{
    /// <summary>Options of a conversion to a Word document.</summary>
    public class DocSaveOptions
    {
    }
}

namespace Aspose.Html.Converters
{
    /// <summary>Conversions of HTML documents.</summary>
    public static class Converter
    {
        /// <summary>
        /// Writes the HTML content to outputPath as a DOCX document. The base URI is not used:
        /// relative resources are not fetched.
        /// </summary>
        public static void ConvertHTML(string content, string baseUri, Saving.DocSaveOptions options, string outputPath)
        {
            using (WordprocessingDocument l_objDoc = WordprocessingDocument.Create(outputPath, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                MainDocumentPart l_objMain = l_objDoc.AddMainDocumentPart();
                l_objMain.Document = new Document(new Body());
                AlternativeFormatImportPart l_objPart = l_objMain.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Html, "htmlChunk");
                using (MemoryStream l_objStream = new MemoryStream(Encoding.UTF8.GetBytes(content ?? string.Empty)))
                {
                    l_objPart.FeedData(l_objStream);
                }
                l_objMain.Document.Body.Append(new AltChunk() { Id = "htmlChunk" });
                l_objMain.Document.Save();
            }
        }
    }
}
