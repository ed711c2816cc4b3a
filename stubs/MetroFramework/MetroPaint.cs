// Stand-in for the MetroFramework control library, which no package registry here serves.
// Holds the theme colours, accent colours and fonts that every control shares.

using System.Drawing;

namespace MetroFramework.Forms
{
    internal static class MetroPaint
    {
        private const string FontFamily = "Segoe UI";
        private const string LightFontFamily = "Segoe UI Light";

        public static Color BackColor(MetroThemeStyle theme)
        {
            return theme == MetroThemeStyle.Dark ? Color.FromArgb(17, 17, 17) : Color.FromArgb(255, 255, 255);
        }

        public static Color ForeColor(MetroThemeStyle theme)
        {
            return theme == MetroThemeStyle.Dark ? Color.FromArgb(170, 170, 170) : Color.FromArgb(0, 0, 0);
        }

        public static Color AccentColor(MetroColorStyle style)
        {
            return style == MetroColorStyle.Purple ? Color.FromArgb(124, 65, 153) : Color.FromArgb(0, 174, 219);
        }

        public static Font GetFont(MetroLabelSize size, MetroLabelWeight weight)
        {
            return CreateFont((int)size, (int)weight);
        }

        public static Font GetFont(MetroLinkSize size, MetroLinkWeight weight)
        {
            return CreateFont((int)size, (int)weight);
        }

        // size: 0 = Default, 1 = Small, 2 = Tall; weight: 0 = Default, 1 = Light, 2 = Bold.
        // Both enum pairs share this order. Sizes are in pixels so the text fits the
        // control sizes the designer code sets.
        private static Font CreateFont(int size, int weight)
        {
            float pixels = size == 1 ? 11f : size == 2 ? 18f : 14f;
            string family = weight == 1 ? LightFontFamily : FontFamily;
            FontStyle fontStyle = weight == 2 ? FontStyle.Bold : FontStyle.Regular;
            return new Font(family, pixels, fontStyle, GraphicsUnit.Pixel);
        }
    }
}
