/*
 * Four dropdown menu placements, with fixed values 0 through 3.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElroRa
{
    public enum DropdownMenuPosition
    {
        TopRight = 0,
        BottomRight = 1,
        LeftTop = 2,
        LeftBottom = 3
    }
}
