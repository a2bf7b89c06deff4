// Stand-in for the parts of the Infragistics.Win library that the sequence window's explorer bar
// uses: appearances and the tri-state boolean of its settings.

using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>A setting that is on, off, or left to the owner's default.</summary>
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum GradientStyle
    {
        None
    }

    public enum BackHatchStyle
    {
        None
    }

    public enum UIElementBorderStyle
    {
        Solid
    }

    /// <summary>Colours and font weight that an element is drawn with; unset colours stay empty.</summary>
    public class Appearance
    {
        private readonly FontData fontData = new FontData();

        public Color BackColor { get; set; }

        public Color BackColor2 { get; set; }

        public Color ForeColor { get; set; }

        public Color BorderColor { get; set; }

        public GradientStyle BackGradientStyle { get; set; }

        public BackHatchStyle BackHatchStyle { get; set; }

        public FontData FontData
        {
            get { return fontData; }
        }
    }

    public class FontData
    {
        private DefaultableBoolean bold = DefaultableBoolean.Default;

        public DefaultableBoolean Bold
        {
            get { return bold; }
            set { bold = value; }
        }

        /// <summary>"True" or "False" as text; anything else leaves the weight to the default.</summary>
        public string BoldAsString
        {
            get { return bold.ToString(); }
            set
            {
                if (string.Equals(value, "True", System.StringComparison.OrdinalIgnoreCase))
                    bold = DefaultableBoolean.True;
                else if (string.Equals(value, "False", System.StringComparison.OrdinalIgnoreCase))
                    bold = DefaultableBoolean.False;
                else
                    bold = DefaultableBoolean.Default;
            }
        }
    }
}
