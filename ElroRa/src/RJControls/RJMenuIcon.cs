using ElroRa.Settings;
using FontAwesome.Sharp;
using System;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    /// <summary>
    /// A clickable icon for menu bars, drawn in the text colour on the item background.
    /// </summary>
    public class RJMenuIcon : IconPictureBox
    {
        public RJMenuIcon()
        {
            Cursor = Cursors.Hand;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BackColor = UIAppearance.ItemBackgroundColor;
            IconColor = UIAppearance.TextColor;
        }
    }
}
