// Stand-in for the FontAwesome.Sharp library, which is not served by NuGet: the button and
// picture box that carry an icon. Without the icon font no glyph can be drawn, so the icon is
// left blank: an IconButton shows only its text and an IconPictureBox only its background.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public class IconButton : Button
    {
        private IconChar iconChar = IconChar.None;
        private Color iconColor = Color.Black;
        private IconFont iconFont = IconFont.Auto;
        private int iconSize = 48;

        [Category("FontAwesome")]
        public IconChar IconChar
        {
            get { return iconChar; }
            set
            {
                iconChar = value;
                Invalidate();
            }
        }

        [Category("FontAwesome")]
        public Color IconColor
        {
            get { return iconColor; }
            set
            {
                iconColor = value;
                Invalidate();
            }
        }

        [Category("FontAwesome")]
        public IconFont IconFont
        {
            get { return iconFont; }
            set
            {
                iconFont = value;
                Invalidate();
            }
        }

        [Category("FontAwesome")]
        public int IconSize
        {
            get { return iconSize; }
            set
            {
                iconSize = value;
                Invalidate();
            }
        }
    }

    public class IconPictureBox : PictureBox
    {
        private IconChar iconChar = IconChar.None;
        private Color iconColor = Color.Black;
        private int iconSize = 32;

        [Category("FontAwesome")]
        public IconChar IconChar
        {
            get { return iconChar; }
            set
            {
                iconChar = value;
                Invalidate();
            }
        }

        [Category("FontAwesome")]
        public Color IconColor
        {
            get { return iconColor; }
            set
            {
                iconColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The icon is square, so the box takes the icon size as its width and height.
        /// </summary>
        [Category("FontAwesome")]
        public int IconSize
        {
            get { return iconSize; }
            set
            {
                iconSize = value;
                Size = new Size(value, value);
            }
        }
    }
}
