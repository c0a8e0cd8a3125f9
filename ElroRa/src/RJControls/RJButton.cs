using ElroRa.Settings;
using ElroRa.Utils;
using FontAwesome.Sharp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    public class RJButton : IconButton
    {
        private ButtonDesign design = ButtonDesign.Normal;
        private ControlStyle style = ControlStyle.Solid;
        private int borderSize = 1;
        private int borderRadius = 0;
        private Color borderColor = UIAppearance.StyleColor;

        public RJButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the button design; every design but Custom takes its colours from the appearance settings.")]
        public ButtonDesign Design
        {
            get { return design; }
            set
            {
                design = value;
                Invalidate();
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the style: Solid fills the button with its colour, Glass draws it on the background colour.")]
        public ControlStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                Invalidate();
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the border size.")]
        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                // Negative values are ignored and the previous size is kept.
                if (value >= 0)
                {
                    borderSize = value;
                    Invalidate();
                }
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the border radius; zero gives square corners.")]
        public int BorderRadius
        {
            get { return borderRadius; }
            set
            {
                if (value >= 0)
                {
                    borderRadius = value;
                    Invalidate();
                }
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the border color.")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Runs when the handle is created, so the appearance colours replace the designer's unless
        /// Design is Custom.
        /// </summary>
        private void ApplyAppearanceSettings()
        {
            Color designColor;
            switch (design)
            {
                case ButtonDesign.Custom:
                    return;
                case ButtonDesign.Confirm:
                    designColor = Color.FromArgb(46, 160, 100);
                    break;
                case ButtonDesign.Cancel:
                    designColor = UIAppearance.TextColor;
                    break;
                case ButtonDesign.Delete:
                    designColor = Color.FromArgb(214, 64, 78);
                    break;
                default:
                    designColor = UIAppearance.StyleColor;
                    break;
            }

            if (style == ControlStyle.Solid)
            {
                BackColor = designColor;
                ForeColor = Color.White;
                IconColor = Color.White;
            }
            else
            {
                BackColor = UIAppearance.BackgroundColor;
                ForeColor = designColor;
                IconColor = designColor;
            }

            BorderColor = designColor;
            FlatAppearance.BorderColor = designColor;
            // Hover and press darken the background: (83, 97, 212) gives (73, 85, 186) under the
            // mouse and (78, 91, 199) while pressed.
            FlatAppearance.MouseOverBackColor = ColorEditor.Darken(BackColor, 12);
            FlatAppearance.MouseDownBackColor = ColorEditor.Darken(BackColor, 6);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearanceSettings();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The border is drawn over what the base painted; with a radius the corners are also
            // cut away.
            RoundedControl.RegionAndBorder(this, borderRadius, pevent.Graphics, borderColor, borderSize);
        }
    }
}
