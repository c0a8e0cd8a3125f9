using ElroRa.Settings;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    /// <summary>
    /// MatteBorder is member zero, so it is the default style.
    /// </summary>
    public enum TextBoxStyle
    {
        MatteBorder,
        FlaringBorder,
        MatteLine,
        FlaringLine
    }

    public enum TextPosition
    {
        Left,
        Right,
        Center,
        Sliding,
        None
    }
}
