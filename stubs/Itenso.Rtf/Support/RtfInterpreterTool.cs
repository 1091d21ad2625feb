// Stand-in for the Itenso RTF converter's support tools (no registry serves Itenso.Rtf).
// Only what the suite calls; RtfPipe parses the RTF.
namespace Itenso.Rtf.Support
{
    /// <summary>Parses RTF text into a group.</summary>
    public static class RtfParserTool
    {
        /// <summary>Parses RTF text; throws when RtfPipe cannot parse it.</summary>
        public static IRtfGroup Parse(string p_strRtf)
        {
            return new RtfSourceText(p_strRtf);
        }
    }

    /// <summary>Builds interpreted documents from RTF.</summary>
    public static class RtfInterpreterTool
    {
        /// <summary>Parses and interprets RTF text; throws when RtfPipe cannot parse it.</summary>
        public static IRtfDocument BuildDoc(string p_strRtf)
        {
            return new RtfSourceText(p_strRtf);
        }

        /// <summary>Interprets a parsed group; null when there is no group.</summary>
        public static IRtfDocument BuildDoc(IRtfGroup p_objGroup)
        {
            return p_objGroup as IRtfDocument;
        }
    }
}
