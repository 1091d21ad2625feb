/*
 * Draws a marker tooltip as a filled, outlined box that holds a header line above the marker's
 * ToolTipText, using the base tooltip's fill, stroke, foreground and format.
 */
using System.Drawing;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.ToolTips;

namespace MapControl.Classes
{
    /// <summary>
    /// Header line of a marker tooltip and its font.
    /// </summary>
    public class TooltipParams
    {
        public string Header;
        public Font Header_Font;
    }

    /// <summary>
    /// Marker tooltip with a bold header above the marker's ToolTipText.
    /// </summary>
    public class GMapCustomToolTip : GMapToolTip
    {
        public TooltipParams m_tooltipParams;

        public GMapCustomToolTip(GMapMarker p_marker)
            : base(p_marker)
        {
            m_tooltipParams = new TooltipParams();
        }

        public override void OnRender(Graphics g)
        {
            // A null Header_Font falls back to the tooltip's own font.
            Font l_headerFont = m_tooltipParams.Header_Font ?? base.Font;
            SizeF l_headerSize = g.MeasureString(m_tooltipParams.Header, l_headerFont);
            SizeF l_textSize = g.MeasureString(base.Marker.ToolTipText, base.Font);
            // The box takes the wider line plus 10 and both heights plus 10, leaving 5 on each
            // side; an 80×14 header and 120×12 text give a 130×36 box.
            RectangleF l_rect = new RectangleF(0, 0, System.Math.Max(l_headerSize.Width, l_textSize.Width) + 10, l_headerSize.Height + l_textSize.Height + 10);
            g.FillRectangle(base.Fill, l_rect);
            g.DrawRectangle(base.Stroke, l_rect.X, l_rect.Y, l_rect.Width, l_rect.Height);
            g.DrawString(m_tooltipParams.Header, l_headerFont, base.Foreground, 5, 5, base.Format);
            // Drawn 5 below the top plus the header's measured height, so it starts right under
            // the header.
            g.DrawString(base.Marker.ToolTipText, base.Font, base.Foreground, 5, 5 + l_headerSize.Height, base.Format);
        }
    }
}
