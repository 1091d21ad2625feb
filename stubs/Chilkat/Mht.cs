// Stand-in for the Chilkat mail library's Mht class (no registry serves Chilkat).
// Only the member that the suite calls; MimeKit writes the MHT (a MIME message with an HTML body).
using System;
using MimeKit;

namespace Chilkat
{
    /// <summary>Writes HTML as an MHT (MIME HTML) file.</summary>
    public class Mht
    {
        /// <summary>Writes the given HTML as the body of an MHT file. False if it cannot be written.</summary>
        public bool HtmlToMHTFile(string p_strHtml, string p_strMhtPath)
        {
            try
            {
                MimeMessage l_objMessage = new MimeMessage();
                TextPart l_objHtml = new TextPart("html");
                l_objHtml.SetText(System.Text.Encoding.UTF8, p_strHtml ?? string.Empty);
                l_objMessage.Body = l_objHtml;
                l_objMessage.WriteTo(p_strMhtPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
