using ElroRa.Settings;
using ElroRa.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    public class RJListBox : ListBox
    {
        private Color borderColor = UIAppearance.StyleColor;
        private Color borderFocusColor = Color.Black;
        private int borderSize = 2;
        private int borderRadius = 0;

        private bool customizable = false;

        public RJListBox()
        {
            BorderStyle = BorderStyle.None;
            BackColor = UIAppearance.BackgroundColor;
            ForeColor = UIAppearance.TextColor;
            DrawMode = DrawMode.OwnerDrawFixed;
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

        [Category("RJ Code Advance")]
        [Description("Gets or sets the focus border color.")]
        public Color BorderFocusColor
        {
            get { return borderFocusColor; }
            set
            {
                borderFocusColor = value;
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
        [Description("Gets or sets the border radius.")]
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
        [Description("Specifies if control is customizable.")]
        public bool _Customizable
        {
            get { return customizable; }
            set { customizable = value; }
        }

        /// <summary>
        /// Runs when the control is created: unless _Customizable, the appearance colours replace
        /// the designer's.
        /// </summary>
        private void ApplyAppearanceSettings()
        {
            if (!customizable)
            {
                BackColor = UIAppearance.BackgroundColor;
                ForeColor = UIAppearance.TextColor;
                BorderColor = UIAppearance.StyleColor;
                BorderFocusColor = ColorEditor.Lighten(UIAppearance.StyleColor, 15);
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyAppearanceSettings();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index is -1 when the list is empty and only the focus rectangle is drawn.
            if (e.Index < 0 || e.Index >= Items.Count) return;

            Color background = BackColor;
            Color foreground = ForeColor;

            // Selected items use the style colour with white text in either theme.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                background = UIAppearance.StyleColor;
                foreground = Color.White;
            }

            using (SolidBrush backgroundBrush = new SolidBrush(background))
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
            }

            using (SolidBrush textBrush = new SolidBrush(foreground))
            {
                e.Graphics.DrawString(GetItemText(Items[e.Index]), Font, textBrush, e.Bounds);
            }

            base.OnDrawItem(e);
        }

        /// <summary>
        /// Draws only the border, over the items the list box has painted.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color borderLineColor = Focused ? borderFocusColor : borderColor;
            RoundedControl.RegionAndBorder(this, borderRadius, e.Graphics, borderLineColor, borderSize);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The border depends on Width and Height, so the whole control repaints on resize.
            Invalidate();
        }
    }
}
