using ElroRa.Settings;
using FontAwesome.Sharp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElroRa.RJForms
{
    /// <summary>
    /// Base of the program's forms: a caption bar with the form icon and caption on top, and
    /// pnlClientArea below it, where each form puts its controls. The form's padding, painted in
    /// BorderColor, frames both. It works as a window of its own and, with TopLevel false and no
    /// border, docked inside another form.
    /// </summary>
    public partial class RJChildForm : Form
    {
        private int borderSize = 1;
        private Color borderColor = UIAppearance.StyleColor;

        public RJChildForm()
        {
            InitializeComponent();
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the text of the caption bar.")]
        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the icon shown at the left of the caption bar.")]
        public IconChar FormIcon
        {
            get { return pbFormIcon.IconChar; }
            set { pbFormIcon.IconChar = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the width of the frame around the form.")]
        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                borderSize = value;
                Padding = new Padding(value);
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the color of the frame around the form.")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                // The frame is the form's own background, showing through its padding.
                borderColor = value;
                BackColor = value;
            }
        }

        /// <summary>
        /// Runs when the handle is created, after the derived form's designer code, so the
        /// appearance colours replace the frame and client area colours set there.
        /// </summary>
        private void ApplyAppearanceSettings()
        {
            BorderColor = UIAppearance.StyleColor;
            pnlTitleBar.BackColor = UIAppearance.ItemBackgroundColor;
            pbFormIcon.BackColor = UIAppearance.ItemBackgroundColor;
            pbFormIcon.IconColor = UIAppearance.StyleColor;
            pnlClientArea.BackColor = UIAppearance.BackgroundColor;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearanceSettings();
        }
    }
}
