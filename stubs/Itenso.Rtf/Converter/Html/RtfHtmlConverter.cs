// Stand-in for the Itenso RTF converter's HTML converter (no registry serves Itenso.Rtf).
// Only what the suite calls; RtfPipe converts the RTF to HTML.
using System;

namespace Itenso.Rtf.Converter.Html
{
    /// <summary>Parts of the HTML that a conversion writes.</summary>
    [Flags]
    public enum RtfHtmlConvertScope
    {
        None = 0x00,
        Document = 0x01,
        Html = 0x02,
        Head = 0x04,
        Body = 0x08,
        Content = 0x10,
        All = Document | Html | Head | Body | Content
    }

    /// <summary>Settings of an RTF to HTML conversion.</summary>
    public class RtfHtmlConvertSettings
    {
        /// <summary>Parts written; the whole document by default.</summary>
        public RtfHtmlConvertScope ConvertScope { get; set; } = RtfHtmlConvertScope.All;
    }

    /// <summary>Converts an interpreted RTF document to HTML.</summary>
    public class RtfHtmlConverter
    {
        private readonly IRtfDocument m_objDocument;
        private readonly RtfHtmlConvertSettings m_objSettings;

        public RtfHtmlConverter(IRtfDocument p_objDocument, RtfHtmlConvertSettings p_objSettings)
        {
            m_objDocument = p_objDocument;
            m_objSettings = p_objSettings ?? new RtfHtmlConvertSettings();
        }

        /// <summary>The HTML: a whole document when the scope holds Document or Html, else the body's content only.</summary>
        public string Convert()
        {
            RtfPipe.RtfHtmlSettings l_objSettings = new RtfPipe.RtfHtmlSettings();
            if ((m_objSettings.ConvertScope & (RtfHtmlConvertScope.Document | RtfHtmlConvertScope.Html)) != 0)
                l_objSettings = l_objSettings.WithFullDocument();
            return RtfPipe.Rtf.ToHtml(((RtfSourceText)m_objDocument).Rtf, l_objSettings);
        }
    }
}
