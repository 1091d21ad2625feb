/*
 * Holds one highlight token (text, colour, regex template, search mode) and paints a list of
 * tokens into a rich text box. HighLightRichTextBox loads the text, then looks for each token on a
 * copy in which search-special symbols have become spaces, collecting match positions in one list.
 * It then reloads the original text and applies the collected positions. Any failure is logged and
 * the box is made visible again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Tarro.Windows.Forms;

using SYSLocalLibrary;

namespace SelriVel.UI.MailPreview
{
    [Serializable]
    public class HighlightTokens
    {
        /// <summary>
        /// You can highlight by one word or by occurence Texts - either one or more than one words
        /// </summary>
        public string value ;
        public Color objColor ;
        public RegularExpressionTemplate objRegexTemplate ;
        public SearchMode objSearchMode ;
        public Color[] colorHighlightSequence ;
        
        public HighlightTokens()
        {
            objRegexTemplate = RegularExpressionTemplate.None;
            objSearchMode = SearchMode.GeneralSearch;

            colorHighlightSequence = new Color[] { Color.Yellow, Color.LightGreen, Color.Orange, Color.LightCyan };
        }
        public HighlightTokens(string p_strValue, Color p_objColor)
        {
            objRegexTemplate = RegularExpressionTemplate.None;
            objSearchMode = SearchMode.GeneralSearch;
            colorHighlightSequence = new Color[] { Color.Yellow, Color.LightGreen, Color.Orange, Color.LightCyan };

            value = p_strValue; objColor = p_objColor;
        }
        /// <summary>
        /// Every constructor sets the same defaults first; this one then takes the given template
        /// and search mode in their place.
        /// </summary>
        public HighlightTokens(string p_strValue, Color p_objColor, RegularExpressionTemplate p_RegexTemplate, SearchMode p_SearchMode)
        {
            objRegexTemplate = RegularExpressionTemplate.None;
            objSearchMode = SearchMode.GeneralSearch;
            colorHighlightSequence = new Color[] { Color.Yellow, Color.LightGreen, Color.Orange, Color.LightCyan };

            value = p_strValue; objColor = p_objColor; objRegexTemplate = p_RegexTemplate; objSearchMode = p_SearchMode;
        }

        /// <summary>
        /// p_Value is loaded as RTF when blIsRTFScript is true, else as plain text; the tokens
        /// array, not this instance's own value or colour, drives the highlighting.
        /// </summary>
        public void HighLightRichTextBox(ref Tarro.Windows.Forms.RichTextBox p_objRichTextBox, string p_Value, HighlightTokens[] tokens, bool blIsRTFScript)
        {
            try
            {
                // Hidden while text is loaded, selected and recoloured, so the steps are not drawn
                // one by one; it is shown again at the end, after a failure too.
                p_objRichTextBox.Visible = false;

                if (blIsRTFScript)
                    p_objRichTextBox.Rtf = p_Value;
                else p_objRichTextBox.Text = p_Value;

                int i = 0;
                p_objRichTextBox.DeselectAll();

                p_objRichTextBox.ScrollToStart();
                if (tokens != null && tokens.Length > 0)
                {
                    // Notes : Put RTf body in RTB to perform Selection pattern matching.
                    // In first LOGIC WILL PERFORM SELECTION and record indexes for RTF text.
                    if (blIsRTFScript)
                        p_objRichTextBox.Rtf = p_Value;
                    else
                    {
                        // Notes : check for special text symbols to avoid erratic highlighting.
                        string strTextSymbolProcessedString = removeSpecialChars_forStandardAnalyzer(p_Value);

                        p_objRichTextBox.Text = strTextSymbolProcessedString;
                    }

                    List<SelectionIndex> IndexCollections = new List<SelectionIndex>();

                    for (int indexPos = 0; indexPos < tokens.Length; indexPos++)
                    {
                        // A quoted token such as "\"invoice\"" is searched as invoice.
                        string strTokenToHighlight = tokens[indexPos].value.Trim(new char[] { '"' });

                        // Tokens not present anywhere, ignoring case and outer spaces, are skipped
                        // without calling Highlight.
                        if (p_objRichTextBox.Text.ToLower().Trim(' ').Contains(strTokenToHighlight.ToLower().Trim(' ')))
                        {
                            if (i >= colorHighlightSequence.Length)
                                i = 0;

                            // IndexCollections is passed by ref, so the matches of all tokens
                            // build up in one list that is applied after the text is restored.
                            p_objRichTextBox.Highlight(strTokenToHighlight, tokens[indexPos].objColor, false, false, ref IndexCollections, true);
                        }
                    }

                    if (blIsRTFScript)
                    {
                        // The background left by the search pass is cleared before the original
                        // text is reloaded and the collected positions are painted onto it.
                        p_objRichTextBox.SelectionBackColor = Color.White;
                        p_objRichTextBox.ClearBackColor(true);

                        p_objRichTextBox.Rtf = p_Value;

                        p_objRichTextBox.Highlight(IndexCollections);
                    }
                    else if (!blIsRTFScript)
                    {
                        p_objRichTextBox.SelectionBackColor = Color.White;
                        p_objRichTextBox.ClearBackColor(true);
                        p_objRichTextBox.Text = p_Value;
                        p_objRichTextBox.Highlight(IndexCollections);
                    }

                    IndexCollections = null;  // Notes : this SelectionIndex are used for highlighting - that index indicates where to sweep from RTB for background color blending.
                }
                else
                {
                    // With no tokens, any background colour from an earlier call is cleared.
                    p_objRichTextBox.ClearBackColor(true);
                }
                p_objRichTextBox.Visible = true;
            }
            catch (Exception exp)
            {
                // On failure the box is shown again so the preview does not stay hidden.
                p_objRichTextBox.Visible = true;
                MessageClass.m_objLogFile.LogError("HighlightTokens", "HighLightRichTextBox", exp);
            }
        }

        #region ---------- Utilities ----------
        /// <summary>
        /// Each of the 17 listed symbols becomes a space, e.g. "(a+b)" becomes " a b ". On null
        /// input each Replace fails, the failure is swallowed, and null is returned.
        /// </summary>
        private string removeSpecialChars_forStandardAnalyzer(string p_stringToAdd)
        {
            string returnText = string.Empty;
            char[] SpecialCharacters = new char[] { '\\', '+', '-', '!', '(', ')', ':', '^', '[', ']', '{', '}', '~', '*', '?', '#', '.' };

            try
            {
                returnText = p_stringToAdd;

                foreach (char c in SpecialCharacters)
                {
                    try
                    {
                        returnText = returnText.Replace(c, ' ');
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception exp)
            {
                MessageClass.m_objLogFile.LogError("HighlightTokens", "removeSpecialChars_forStandardAnalyzer", exp);
            }
            finally
            {
                SpecialCharacters = null;
            }
            return returnText;
        }
        #endregion ---------- Utilities ----------
        
    }
}
