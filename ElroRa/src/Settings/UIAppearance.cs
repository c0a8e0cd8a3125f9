using System.Drawing;

namespace ElroRa.Settings
{
    /// <summary>
    /// The theme and style in force, and the colours the RJ controls take from them. Controls read
    /// these when their handle is created, so a change shows on controls created afterwards.
    /// </summary>
    public static class UIAppearance
    {
        /// <summary>
        /// Light is the default theme. Neptune's blue, (83, 97, 212), is the colour the form
        /// designers use, so the default style matches them.
        /// </summary>
        public static UITheme Theme { get; set; } = UITheme.Light;

        public static UIStyle Style { get; set; } = UIStyle.Neptune;

        /// <summary>
        /// The accent colour of the current style: titles, borders, solid buttons and headers.
        /// </summary>
        public static Color StyleColor
        {
            get
            {
                switch (Style)
                {
                    case UIStyle.Axolotl: return Color.FromArgb(236, 112, 160);
                    case UIStyle.FireOpal: return Color.FromArgb(233, 92, 63);
                    case UIStyle.Forest: return Color.FromArgb(46, 139, 87);
                    case UIStyle.Lisianthus: return Color.FromArgb(137, 92, 205);
                    case UIStyle.Petunia: return Color.FromArgb(176, 64, 158);
                    case UIStyle.Ruby: return Color.FromArgb(196, 30, 72);
                    case UIStyle.Sky: return Color.FromArgb(30, 144, 230);
                    case UIStyle.Spinel: return Color.FromArgb(214, 72, 110);
                    case UIStyle.Supernova: return Color.FromArgb(240, 150, 20);
                    case UIStyle.Neptune:
                    default: return Color.FromArgb(83, 97, 212);
                }
            }
        }

        /// <summary>
        /// Background of forms, panels and input fields.
        /// </summary>
        public static Color BackgroundColor
        {
            get { return Theme == UITheme.Dark ? Color.FromArgb(34, 36, 49) : Color.FromArgb(240, 245, 249); }
        }

        /// <summary>
        /// Background of items standing on the form background: drop-down lists, grids, charts.
        /// </summary>
        public static Color ItemBackgroundColor
        {
            get { return Theme == UITheme.Dark ? Color.FromArgb(45, 48, 64) : Color.FromArgb(250, 252, 253); }
        }

        /// <summary>
        /// Background of an active or hovered item, also used for grid lines.
        /// </summary>
        public static Color ActiveBackgroundColor
        {
            get { return Theme == UITheme.Dark ? Color.FromArgb(62, 66, 86) : Color.FromArgb(224, 224, 224); }
        }

        public static Color TextColor
        {
            get { return Theme == UITheme.Dark ? Color.FromArgb(190, 192, 204) : Color.FromArgb(132, 129, 132); }
        }
    }
}
