/*
 * Names seven button design presets, from Normal through Custom.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    public enum ButtonDesign
    {
        Normal,
        IconButton,
        Metro,
        Confirm,
        Cancel,
        Delete,
        Custom
    }
}
