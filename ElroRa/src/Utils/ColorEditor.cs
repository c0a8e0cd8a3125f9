using System.Drawing;

namespace ElroRa.Utils
{
    public static class ColorEditor
    {
        /// <summary>
        /// Moves each channel the given percent of the way to 255, keeping alpha: Lighten of
        /// (83, 97, 212) by 15 gives (108, 120, 218). Fractions are dropped.
        /// </summary>
        public static Color Lighten(Color color, int percent)
        {
            int red = color.R + (255 - color.R) * percent / 100;
            int green = color.G + (255 - color.G) * percent / 100;
            int blue = color.B + (255 - color.B) * percent / 100;
            return Color.FromArgb(color.A, red, green, blue);
        }

        /// <summary>
        /// Moves each channel the given percent of the way to 0, keeping alpha: Darken of
        /// (83, 97, 212) by 12 gives (73, 85, 186). Fractions are dropped.
        /// </summary>
        public static Color Darken(Color color, int percent)
        {
            int red = color.R * (100 - percent) / 100;
            int green = color.G * (100 - percent) / 100;
            int blue = color.B * (100 - percent) / 100;
            return Color.FromArgb(color.A, red, green, blue);
        }
    }
}
