// Stand-in for the MSHTML COM interop (Microsoft.mshtml): only the members that the code calls.
// The HTML written to a document is parsed with HtmlAgilityPack; body.outerText is its text.
using System.Net;
using System.Text;

namespace mshtml
{
    /// <summary>
    /// An element of the document.
    /// </summary>
    public interface IHTMLElement
    {
        /// <summary>
        /// The text of the element, without its tags.
        /// </summary>
        string outerText { get; }
    }

    public interface IHTMLDocument2
    {
        IHTMLElement body { get; }

        /// <summary>
        /// Appends HTML to the document.
        /// </summary>
        void write(params object[] psarray);

        void close();
    }

    public interface HTMLDocument : IHTMLDocument2
    {
    }

    /// <summary>
    /// A document that holds the HTML written to it.
    /// </summary>
    public class HTMLDocumentClass : HTMLDocument
    {
        private readonly StringBuilder m_Html = new StringBuilder();

        public IHTMLElement body
        {
            get { return new Body(m_Html.ToString()); }
        }

        public void write(params object[] psarray)
        {
            foreach (object l_obj in psarray)
            {
                m_Html.Append(l_obj);
            }
        }

        public void close()
        {
        }

        private class Body : IHTMLElement
        {
            private readonly string m_strHtml;

            internal Body(string p_strHtml)
            {
                m_strHtml = p_strHtml;
            }

            public string outerText
            {
                get
                {
                    HtmlAgilityPack.HtmlDocument l_Doc = new HtmlAgilityPack.HtmlDocument();
                    l_Doc.LoadHtml(m_strHtml);
                    foreach (HtmlAgilityPack.HtmlNode l_Node in l_Doc.DocumentNode.Descendants("script"))
                    {
                        l_Node.InnerHtml = string.Empty;
                    }
                    foreach (HtmlAgilityPack.HtmlNode l_Node in l_Doc.DocumentNode.Descendants("style"))
                    {
                        l_Node.InnerHtml = string.Empty;
                    }
                    // As MSHTML renders them: a line break after each break and block, so that the
                    // words on either side stay apart.
                    foreach (HtmlAgilityPack.HtmlNode l_Node in l_Doc.DocumentNode.SelectNodes("//br|//p|//div|//li|//tr|//td|//th|//h1|//h2|//h3|//h4|//h5|//h6") ?? new HtmlAgilityPack.HtmlNodeCollection(null))
                    {
                        l_Node.ParentNode.InsertAfter(l_Doc.CreateTextNode("\n"), l_Node);
                    }
                    HtmlAgilityPack.HtmlNode l_Body = l_Doc.DocumentNode.SelectSingleNode("//body") ?? l_Doc.DocumentNode;
                    return WebUtility.HtmlDecode(l_Body.InnerText);
                }
            }
        }
    }
}
