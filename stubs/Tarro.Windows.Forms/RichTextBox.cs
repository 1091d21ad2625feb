// Stand-in for Tarro.Windows.Forms.RichTextBox (a RichTextBox that highlights search hits):
// derived from the Windows Forms RichTextBox, with only the members the suite calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Tarro.Windows.Forms
{
    /// <summary>
    /// Rich text box that colours the background of search hits.
    /// </summary>
    public class RichTextBox : System.Windows.Forms.RichTextBox
    {
        /// <summary>
        /// Moves the caret to the start of the text and scrolls it into view.
        /// </summary>
        public void ScrollToStart()
        {
            this.Select(0, 0);
            this.ScrollToCaret();
        }

        /// <summary>
        /// Gives the whole text (or only the selection) the box's own background colour again.
        /// </summary>
        public void ClearBackColor(bool p_blnWholeText)
        {
            int l_intStart = this.SelectionStart;
            int l_intLength = this.SelectionLength;
            if (p_blnWholeText)
            {
                this.SelectAll();
            }
            this.SelectionBackColor = this.BackColor;
            this.Select(l_intStart, l_intLength);
        }

        /// <summary>
        /// Colours the background of every occurrence of p_strToken and, when p_blnRecord is set,
        /// adds each occurrence's position to p_lstIndexes.
        /// </summary>
        public void Highlight(string p_strToken, Color p_objColor, bool p_blnMatchCase, bool p_blnWholeWord, ref List<SelectionIndex> p_lstIndexes, bool p_blnRecord)
        {
            if (string.IsNullOrEmpty(p_strToken))
            {
                return;
            }
            System.Windows.Forms.RichTextBoxFinds l_options = System.Windows.Forms.RichTextBoxFinds.None;
            if (p_blnMatchCase)
            {
                l_options |= System.Windows.Forms.RichTextBoxFinds.MatchCase;
            }
            if (p_blnWholeWord)
            {
                l_options |= System.Windows.Forms.RichTextBoxFinds.WholeWord;
            }
            int l_intPos = this.Find(p_strToken, 0, l_options);
            while (l_intPos >= 0)
            {
                this.Select(l_intPos, p_strToken.Length);
                this.SelectionBackColor = p_objColor;
                if (p_blnRecord && p_lstIndexes != null)
                {
                    p_lstIndexes.Add(new SelectionIndex(l_intPos, p_strToken.Length, p_objColor));
                }
                if (l_intPos + p_strToken.Length >= this.TextLength)
                {
                    break;
                }
                l_intPos = this.Find(p_strToken, l_intPos + p_strToken.Length, l_options);
            }
            this.Select(0, 0);
        }

        /// <summary>
        /// Colours the background of each recorded position.
        /// </summary>
        public void Highlight(List<SelectionIndex> p_lstIndexes)
        {
            if (p_lstIndexes == null)
            {
                return;
            }
            foreach (SelectionIndex l_objIndex in p_lstIndexes)
            {
                if (l_objIndex.Start >= 0 && l_objIndex.Start + l_objIndex.Length <= this.TextLength)
                {
                    this.Select(l_objIndex.Start, l_objIndex.Length);
                    this.SelectionBackColor = l_objIndex.Color;
                }
            }
            this.Select(0, 0);
        }
    }

    /// <summary>
    /// A highlighted stretch of text: its start, its length and its colour.
    /// </summary>
    public class SelectionIndex
    {
        public SelectionIndex(int p_intStart, int p_intLength, Color p_objColor)
        {
            Start = p_intStart;
            Length = p_intLength;
            Color = p_objColor;
        }

        public int Start { get; }

        public int Length { get; }

        public Color Color { get; }
    }
}
