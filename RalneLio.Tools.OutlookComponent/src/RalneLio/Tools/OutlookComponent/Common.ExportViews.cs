/*
 * Adds the PDF page-size XML path for the PDF options view and the invalid-margin message to the
 * shared Common classes.
 */
namespace RalneLio.Tools.OutlookComponent
{
    internal partial class Common
    {
        internal partial class Writer
        {
            /// <summary>
            /// Page sizes (Template elements with Name and DisplayName) offered by PDFOptionView.
            /// </summary>
            internal static string PDF_XML_File_NAME = UserInput.DynamicDllPath + "\\XML\\PDF.xml";
        }

        internal partial class Message
        {
            /// <summary>
            /// Read from the resource on each access in Strings.AppLanguage; nothing is cached.
            /// </summary>
            internal static string PDFEXPORTVIEW_MSG_INVALID_MARGIN
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_MSG_INVALID_MARGIN", Strings.AppLanguage);
                }
            }
        }
    }
}
