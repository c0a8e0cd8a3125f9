using System.Windows.Forms;

namespace ElroRa.RJControls
{
    /// <summary>
    /// Normal is member zero, so it is the default value.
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
}
