// Stand-in for SautinSoft UseOffice: only what the suite calls (file conversion of RTF and HTML
// to plain text). RtfPipe turns RTF into HTML, HtmlAgilityPack takes the text out of HTML.
using System;
using System.IO;
using System.Net;
using HtmlAgilityPack;

namespace SautinSoft
{
    public class UseOffice
    {
        /// <summary>
        /// Conversions; the suite passes these by number.
        /// </summary>
        public enum eDirection
        {
            HTML_to_Text = 23,
            RTF_to_Text = 25
        }

        /// <summary>
        /// Licence serial; kept only, no check is made here.
        /// </summary>
        public string Serial { get; set; }

        /// <summary>
        /// Converts the source file into the destination file; 0 on success, 1 for a direction
        /// this stand-in does not convert.
        /// </summary>
        public int ConvertFile(string p_strSource, string p_strDestination, eDirection p_direction)
        {
            string l_strHtml = File.ReadAllText(p_strSource);
            if (p_direction == eDirection.RTF_to_Text)
                l_strHtml = RtfPipe.Rtf.ToHtml(l_strHtml);
            else if (p_direction != eDirection.HTML_to_Text)
                return 1;
            HtmlDocument l_doc = new HtmlDocument();
            l_doc.LoadHtml(l_strHtml.Replace("<br>", "\n").Replace("<br/>", "\n").Replace("</p>", "</p>\n").Replace("</div>", "</div>\n"));
            foreach (HtmlNode l_node in l_doc.DocumentNode.SelectNodes("//script|//style") ?? new HtmlNodeCollection(null))
                l_node.Remove();
            File.WriteAllText(p_strDestination, WebUtility.HtmlDecode(l_doc.DocumentNode.InnerText).Trim());
            return 0;
        }

        /// <summary>
        /// Holds nothing to free.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
