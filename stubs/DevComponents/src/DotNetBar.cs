// Stand-in for the DevComponents DotNetBar control library: plain Windows Forms controls under
// the DotNetBar names, with the styling members that callers set; the styles draw nothing extra.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType
    {
        Inherit, Square, Rounded, Diagonal
    }

    public enum eDotNetBarStyle
    {
        StyleManagerControlled, Office2007, Metro
    }

    public enum eButtonColor
    {
        Blue, Orange, OrangeWithBackground, Office2007WithBackground
    }

    /// <summary>
    /// Style of a control's background or border.
    /// </summary>
    public class ElementStyle
    {
        public eCornerType CornerType;
        public string Class;
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class LabelX : Label
    {
        private readonly ElementStyle m_backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return m_backgroundStyle; }
        }

        /// <summary>
        /// Horizontal alignment of the text.
        /// </summary>
        public StringAlignment TextAlignment
        {
            get { return base.TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : base.TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            set { base.TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        private readonly ElementStyle m_backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return m_backgroundStyle; }
        }

        public eDotNetBarStyle Style { get; set; }
    }

    public class TextBoxX : TextBox
    {
        private readonly ElementStyle m_border = new ElementStyle();

        public ElementStyle Border
        {
            get { return m_border; }
        }
    }

    public class ListViewEx : ListView
    {
    }
}

namespace DevComponents.DotNetBar.Validator
{
    /// <summary>
    /// Highlights controls that fail validation.
    /// </summary>
    public class Highlighter : System.ComponentModel.Component
    {
    }
}
