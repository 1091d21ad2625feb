// Stand-in part of Aspose.Words: writes the HTML tree of a Document as a DOCX package with
// DocumentFormat.OpenXml. Block elements (p, div, br, tr, li, headings...) start paragraphs,
// table cells are separated by tabs, bold text is kept; other formatting is not carried over.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using HtmlAgilityPack;

namespace Aspose.Words
{
    /// <summary>
    /// Walks the HTML tree depth-first, starting a new Word paragraph at each block element and
    /// adding text runs to the current one, then appends fixed A4 portrait section properties with
    /// the PageSetup margins multiplied by 20 into twips. Aspose.Words writes a section's paper
    /// size, orientation and character formatting; this stub keeps only bold, and ignores
    /// PageSetup.Orientation, PaperSize and span styles.
    /// </summary>
    internal static class WordWriter
    {
        private static readonly HashSet<string> s_blocks = new HashSet<string> {
            "p", "div", "br", "tr", "li", "h1", "h2", "h3", "h4", "h5", "h6", "table", "hr", "blockquote", "pre", "ul", "ol" };

        internal static void Write(HtmlDocument p_html, PageSetup p_pageSetup, string p_strFilePath)
        {
            W.Body l_body = new W.Body();
            W.Paragraph l_current = null;
            AddNode(p_html.DocumentNode, l_body, ref l_current, false, false);

            // A4 is 210 x 297 mm; sizes and margins are in twips (1/20 point).
            l_body.Append(new W.SectionProperties(
                new W.PageSize() { Width = 11906U, Height = 16838U, Orient = W.PageOrientationValues.Portrait },
                new W.PageMargin()
                {
                    Top = (int)(p_pageSetup.TopMargin * 20),
                    Bottom = (int)(p_pageSetup.BottomMargin * 20),
                    Left = (uint)(p_pageSetup.LeftMargin * 20),
                    Right = (uint)(p_pageSetup.RightMargin * 20)
                }));

            using (WordprocessingDocument l_doc = WordprocessingDocument.Create(p_strFilePath, WordprocessingDocumentType.Document))
            {
                MainDocumentPart l_main = l_doc.AddMainDocumentPart();
                l_main.Document = new W.Document(l_body);
                l_main.Document.Save();
            }
        }

        private static void AddNode(HtmlNode p_node, W.Body p_body, ref W.Paragraph p_current, bool p_bold, bool p_pre)
        {
            if (p_node.NodeType == HtmlNodeType.Comment)
                return;
            if (p_node is HtmlTextNode l_text)
            {
                string l_strText = HtmlEntity.DeEntitize(l_text.Text);
                if (!p_pre)
                    l_strText = Regex.Replace(l_strText, @"\s+", " ");
                if (l_strText.Trim().Length == 0 && (p_current == null || l_strText.Length == 0))
                    return;
                AddRun(p_body, ref p_current, l_strText, p_bold);
                return;
            }
            string l_strName = p_node.Name.ToLowerInvariant();
            if (l_strName == "script" || l_strName == "style" || l_strName == "head" || l_strName == "title")
                return;
            bool l_isBlock = s_blocks.Contains(l_strName);
            if (l_isBlock)
                p_current = null;
            if ((l_strName == "td" || l_strName == "th") && p_current != null)
                AddRun(p_body, ref p_current, "\t", false);
            foreach (HtmlNode l_child in p_node.ChildNodes)
                AddNode(l_child, p_body, ref p_current, p_bold || l_strName == "b" || l_strName == "strong" || l_strName == "th", p_pre || l_strName == "pre");
            if (l_isBlock)
                p_current = null;
        }

        private static void AddRun(W.Body p_body, ref W.Paragraph p_current, string p_strText, bool p_bold)
        {
            if (p_current == null)
            {
                p_current = new W.Paragraph();
                p_body.Append(p_current);
            }
            W.Run l_run = new W.Run();
            if (p_bold)
                l_run.Append(new W.RunProperties(new W.Bold()));
            if (p_strText == "\t")
                l_run.Append(new W.TabChar());
            else
                l_run.Append(new W.Text(p_strText) { Space = SpaceProcessingModeValues.Preserve });
            p_current.Append(l_run);
        }
    }
}
