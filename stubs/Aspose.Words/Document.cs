// Stand-in for Aspose.Words (Document, Node, Run, Font, NodeType, SaveFormat): the library is not
// served by any registry. The document is an HTML tree held by HtmlAgilityPack; an RTF file is
// turned into HTML by RtfPipe first. It is saved as HTML, or for any other file extension as a
// DOCX package written with DocumentFormat.OpenXml (its text in paragraphs, the page layout of
// its section).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Aspose.Words.Loading;
using HtmlAgilityPack;

namespace Aspose.Words
{
    /// <summary>
    /// Kinds of nodes that GetChildNodes can return.
    /// </summary>
    public enum NodeType
    {
        Run
    }

    /// <summary>
    /// Output formats of Document.Save.
    /// </summary>
    public enum SaveFormat
    {
        Html
    }

    /// <summary>
    /// A node of the document.
    /// </summary>
    public abstract class Node
    {
    }

    /// <summary>
    /// A run of text: one text node of the HTML tree.
    /// </summary>
    public class Run : Node
    {
        internal Run(HtmlTextNode p_textNode)
        {
            this.Font = new Font(p_textNode);
        }

        /// <summary>
        /// Formatting of the run; a change wraps the text in a styled span.
        /// </summary>
        public Font Font { get; private set; }
    }

    /// <summary>
    /// Character formatting of a run, written as the style of a span around its text.
    /// </summary>
    public class Font
    {
        private readonly HtmlTextNode m_textNode;
        private HtmlNode m_span;
        private double m_size;
        private System.Drawing.Color m_color;
        private string m_name;

        internal Font(HtmlTextNode p_textNode)
        {
            m_textNode = p_textNode;
        }

        /// <summary>Size in points.</summary>
        public double Size
        {
            get { return m_size; }
            set { m_size = value; this.Apply(); }
        }

        public System.Drawing.Color Color
        {
            get { return m_color; }
            set { m_color = value; this.Apply(); }
        }

        /// <summary>Font family name.</summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; this.Apply(); }
        }

        private void Apply()
        {
            if (m_span == null)
            {
                m_span = m_textNode.OwnerDocument.CreateElement("span");
                m_textNode.ParentNode.ReplaceChild(m_span, m_textNode);
                m_span.AppendChild(m_textNode);
            }
            StringBuilder l_style = new StringBuilder();
            if (m_size > 0)
                l_style.Append("font-size:").Append(m_size.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append("pt;");
            if (!m_color.IsEmpty)
                l_style.Append("color:").Append(m_color.IsNamedColor ? m_color.Name : "#" + (m_color.ToArgb() & 0xFFFFFF).ToString("x6")).Append(';');
            if (!string.IsNullOrEmpty(m_name))
                l_style.Append("font-family:'").Append(m_name.Replace("'", "")).Append("';");
            m_span.SetAttributeValue("style", l_style.ToString());
        }
    }

    /// <summary>
    /// A document loaded from HTML (or RTF) and saved as HTML.
    /// </summary>
    public class Document
    {
        private readonly HtmlDocument m_html = new HtmlDocument();
        private readonly Section m_section = new Section();

        /// <summary>
        /// Loads an HTML or RTF file (RTF is recognised by its "{\rtf" start).
        /// </summary>
        public Document(string p_strFilePath)
        {
            string l_strText = File.ReadAllText(p_strFilePath);
            if (l_strText.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                l_strText = RtfPipe.Rtf.ToHtml(l_strText);
            m_html.LoadHtml(l_strText);
        }

        /// <summary>
        /// Loads HTML from a stream. Each img, link or script with a source is offered to the
        /// options' resource callback, and removed when the callback answers Skip.
        /// </summary>
        public Document(Stream p_stream, HtmlLoadOptions p_options)
        {
            m_html.Load(p_stream, Encoding.UTF8);
            if (p_options != null && p_options.ResourceLoadingCallback != null)
            {
                HtmlNodeCollection l_nodes = m_html.DocumentNode.SelectNodes("//img[@src]|//script[@src]|//link[@href]");
                if (l_nodes != null)
                {
                    foreach (HtmlNode l_node in l_nodes)
                    {
                        string l_strUri = l_node.GetAttributeValue(l_node.Name == "link" ? "href" : "src", string.Empty);
                        if (p_options.ResourceLoadingCallback.ResourceLoading(new ResourceLoadingArgs(l_strUri)) == ResourceLoadingAction.Skip)
                            l_node.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// The runs of the document: every text node with visible text outside script and style.
        /// </summary>
        public IEnumerable<Node> GetChildNodes(NodeType p_type, bool p_isDeep)
        {
            List<Node> l_runs = new List<Node>();
            foreach (HtmlNode l_node in p_isDeep ? m_html.DocumentNode.Descendants() : m_html.DocumentNode.ChildNodes)
            {
                if (l_node is HtmlTextNode l_text && !string.IsNullOrWhiteSpace(l_text.Text) && l_text.ParentNode != null
                    && l_text.ParentNode.Name != "script" && l_text.ParentNode.Name != "style")
                    l_runs.Add(new Run(l_text));
            }
            return l_runs;
        }

        /// <summary>The sections of the document: one for a loaded HTML document.</summary>
        public IEnumerable<Node> Sections
        {
            get { return new List<Node> { m_section }; }
        }

        /// <summary>
        /// Writes the document in the format that the file extension names: HTML for .htm and
        /// .html, a Word document otherwise.
        /// </summary>
        public void Save(string p_strFilePath)
        {
            string l_strExt = Path.GetExtension(p_strFilePath).ToLowerInvariant();
            if (l_strExt == ".htm" || l_strExt == ".html")
                this.Save(p_strFilePath, SaveFormat.Html);
            else
                WordWriter.Write(m_html, m_section.PageSetup, p_strFilePath);
        }

        /// <summary>Writes the document as HTML (UTF-8).</summary>
        public void Save(string p_strFilePath, SaveFormat p_format)
        {
            File.WriteAllText(p_strFilePath, m_html.DocumentNode.OuterHtml, new UTF8Encoding(false));
        }
    }
}
