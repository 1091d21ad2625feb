// Stand-in for the Itenso RTF converter's document types (no registry serves Itenso.Rtf).
// Only what the suite calls; RtfPipe parses the RTF.
namespace Itenso.Rtf
{
    /// <summary>RTF text that was parsed into groups.</summary>
    public interface IRtfGroup
    {
    }

    /// <summary>An interpreted RTF document, ready to be converted.</summary>
    public interface IRtfDocument
    {
    }

    /// <summary>The RTF text behind a group or a document.</summary>
    internal sealed class RtfSourceText : IRtfGroup, IRtfDocument
    {
        internal RtfSourceText(string p_strRtf)
        {
            Rtf = p_strRtf;
            // Parsing here makes RTF that RtfPipe cannot read fail at parse time, not later.
            new RtfPipe.Parser(p_strRtf).Parse();
        }

        internal string Rtf { get; private set; }
    }
}
