/*
 * A Label whose font and colour come from a chosen style and the app-wide appearance settings.
 * Setting Style or LinkLabel reapplies the look. Each style but Custom sets a fixed Verdana font
 * and a colour taken from UIAppearance; the link flag then replaces that colour with the style
 * colour. Custom leaves Font and ForeColor untouched, even for a link.
 */
using ElroRa.Settings;
using ElroRa.Utils;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    /// <summary>
    /// Custom is the only value that keeps the Font and ForeColor set elsewhere.
    /// </summary>
    public enum LabelStyle
    {
        Normal,
        Description,
        Subtitle,
        Title,
        Title2,
        BarCaption,
        BarText,
        Custom
    }

    public enum ControlStyle
    {
        Glass,
        Solid,
    }

    public class RJLabel : Label
    {
        private LabelStyle style = LabelStyle.Normal;
        private bool linkLabel;

        [Category("RJ Code Advance")]
        [Description("Gets or sets the label style: every style but Custom takes its font and colour from the appearance settings.")]
        public LabelStyle Style
        {
            get { return style; }
            set
            {
                // Reapplied on every set, even with an unchanged value, so it also picks up the
                // current UIAppearance colours.
                style = value;
                ApplyAppearanceSettings();
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets whether the label looks like a link: the style colour and a hand cursor.")]
        public bool LinkLabel
        {
            get { return linkLabel; }
            set
            {
                linkLabel = value;
                // Turning the link off leaves the cursor as it is, so a cursor set in the designer
                // is kept.
                if (linkLabel)
                    Cursor = Cursors.Hand;
                // Reapplying turns the link colour on, or, when the link is turned off, restores
                // the style's own colour.
                ApplyAppearanceSettings();
            }
        }

        /// <summary>
        /// Runs whenever Style or LinkLabel is set. The designer sets Style after Font and
        /// ForeColor, so for every style but Custom these colours replace the designer's.
        /// </summary>
        private void ApplyAppearanceSettings()
        {
            switch (style)
            {
                case LabelStyle.Normal:
                    Font = new Font("Verdana", 9.5F);
                    ForeColor = UIAppearance.TextColor;
                    break;
                case LabelStyle.Description:
                    Font = new Font("Verdana", 9F, FontStyle.Italic);
                    ForeColor = UIAppearance.TextColor;
                    break;
                case LabelStyle.Subtitle:
                    // Subtitles stand a little apart from normal text: darker on light themes,
                    // lighter on dark ones.
                    Font = new Font("Verdana", 12F);
                    // Theme is read at the moment the style is applied.
                    if (UIAppearance.Theme == UITheme.Dark)
                        ForeColor = ColorEditor.Lighten(UIAppearance.TextColor, 20);
                    else
                        ForeColor = ColorEditor.Darken(UIAppearance.TextColor, 20);
                    break;
                case LabelStyle.Title:
                    Font = new Font("Verdana", 14F);
                    ForeColor = UIAppearance.StyleColor;
                    break;
                case LabelStyle.Title2:
                    Font = new Font("Verdana", 12F, FontStyle.Bold);
                    ForeColor = UIAppearance.StyleColor;
                    break;
                case LabelStyle.BarCaption:
                    Font = new Font("Verdana", 10F);
                    ForeColor = UIAppearance.TextColor;
                    break;
                case LabelStyle.BarText:
                    Font = new Font("Verdana", 9F);
                    ForeColor = UIAppearance.TextColor;
                    break;
                case LabelStyle.Custom:
                    // Return rather than break, so the link colour below is skipped too and a
                    // Custom label keeps its own ForeColor.
                    return;
            }

            // Runs after the style colour so that, for every style but Custom, the link colour
            // wins.
            if (linkLabel)
                ForeColor = UIAppearance.StyleColor;
        }
    }
}
