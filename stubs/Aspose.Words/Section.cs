// Stand-in for Aspose.Words (Section, PageSetup, Orientation, PaperSize): the library is not
// served by any registry. The page layout is written into the DOCX section properties by
// Document.Save.
namespace Aspose.Words
{
    /// <summary>Page orientation of a section.</summary>
    public enum Orientation
    {
        Portrait
    }

    /// <summary>Paper sizes of a section.</summary>
    public enum PaperSize
    {
        A4
    }

    /// <summary>
    /// A section of the document; a document loaded from HTML has one.
    /// </summary>
    public class Section : Node
    {
        internal Section()
        {
            this.PageSetup = new PageSetup();
        }

        public PageSetup PageSetup { get; private set; }
    }

    /// <summary>
    /// Page layout of a section; margins are in points (1/72 inch), 72 by default.
    /// </summary>
    public class PageSetup
    {
        public double TopMargin { get; set; } = 72;
        public double BottomMargin { get; set; } = 72;
        public double LeftMargin { get; set; } = 72;
        public double RightMargin { get; set; } = 72;
        public Orientation Orientation { get; set; }
        public PaperSize PaperSize { get; set; }
    }
}
