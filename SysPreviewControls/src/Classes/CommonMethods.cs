using System.Collections.Generic;
using SelriVel.UI.MailPreview;
using TORTEZA.MessagingHelper;

namespace SysPreviewControls.Classes
{
    /// <summary>
    /// Helpers that the detail views share: the search hits of one field and the text of an
    /// HTML body.
    /// </summary>
    public class CommonMethods
    {
        /// <summary>
        /// Gets the highlight tokens of the field p_strFieldName; null when no tokens are given
        /// or the field has none.
        /// </summary>
        public HighlightTokens[] GetToken(Dictionary<string, HighlightTokens[]> p_HighlightTokens, string p_strFieldName)
        {
            HighlightTokens[] l_arrTokens = null;
            if (p_HighlightTokens != null)
            {
                if (p_HighlightTokens.ContainsKey(p_strFieldName))
                {
                    l_arrTokens = p_HighlightTokens[p_strFieldName];
                }
            }
            return l_arrTokens;
        }

        /// <summary>
        /// Gives the plain text of an HTML body, as the mail manipulator strips it.
        /// </summary>
        public string StripHTML(string p_strHtml)
        {
            return new MailManipulator().StripHTML(p_strHtml);
        }
    }
}
