using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Tools
{
    /// <summary>
    /// Colours of the vertical tool bars.
    /// </summary>
    public static class Dummy
    {
        public static readonly Color VertBarColor = SystemColors.Control;

        public static readonly Color VertBarTextColor = SystemColors.ControlText;
    }
}

namespace GalneVan.Tools.Gadgets
{
    /// <summary>
    /// Sets up the renderers of tool strips.
    /// </summary>
    public static class ConfigStrip
    {
        /// <summary>
        /// Gives the strip a renderer that paints its background in one colour, without gradients.
        /// </summary>
        public static void SetVerticalToolStripRenderer(ToolStrip p_objStrip, Color p_objBackColor)
        {
            p_objStrip.Renderer = new VerticalStripRenderer(p_objBackColor);
        }

        private class VerticalStripRenderer : ToolStripProfessionalRenderer
        {
            private readonly Color m_objBackColor;

            internal VerticalStripRenderer(Color p_objBackColor)
            {
                m_objBackColor = p_objBackColor;
                base.RoundedEdges = false;
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (SolidBrush l_objBrush = new SolidBrush(m_objBackColor))
                {
                    e.Graphics.FillRectangle(l_objBrush, e.AffectedBounds);
                }
            }
        }
    }
}
