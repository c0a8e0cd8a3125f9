using ElroRa.Settings;
using ElroRa.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    public class RJCheckedListBox : CheckedListBox
    {
        private System.Drawing.Color backColor;
        private System.Drawing.Color borderColor;
        private System.Drawing.Color borderFocusColor = System.Drawing.Color.Black;
        private int borderSize = 2;
        private int borderRadius = 0;

        private bool customizable = false;

        public RJCheckedListBox()
        {
            DoubleBuffered = true;
            BorderStyle = BorderStyle.None;

            BackColor = UIAppearance.BackgroundColor;
            ForeColor = UIAppearance.TextColor;
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        [System.ComponentModel.Category("RJ Code Advance")]
        [System.ComponentModel.Description("Gets or sets the background color.")]
        public override System.Drawing.Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Category("RJ Code Advance")]
        [System.ComponentModel.Description("Gets or sets the border color.")]
        public System.Drawing.Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Category("RJ Code Advance")]
        [System.ComponentModel.Description("Gets or sets the focus border color.")]
        public System.Drawing.Color BorderFocusColor
        {
            get { return borderFocusColor; }
            // There is no Invalidate here, so a new focus colour shows only on the next repaint.
            set { borderFocusColor = value; }
        }

        [System.ComponentModel.Category("RJ Code Advance")]
        [System.ComponentModel.Description("Gets or sets the border size.")]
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

        [System.ComponentModel.Category("RJ Code Advance")]
        [System.ComponentModel.Description("Gets or sets the border radius.")]
        public int BorderRadius
        {
            get { return borderRadius; }
            set
            {
                // A negative radius is ignored; zero gives a square border.
                if (value >= 0)
                {
                    borderRadius = value;
                    Invalidate();
                }
            }
        }

        [System.ComponentModel.Category("RJ Code Advance")]
        [System.ComponentModel.Description("Specifies if control is customizable.")]
        public bool _Customizable
        {
            get { return customizable; }
            set
            {
                customizable = value;
            }
        }

        private void ApplyAppearanceSettings()
        {
            // This runs only from OnCreateControl, so when _Customizable is false the shared
            // colours overwrite any colours set before creation, and toggling it later changes
            // nothing.
            if (!customizable)
            {
                BackColor = UIAppearance.BackgroundColor;
                ForeColor = UIAppearance.TextColor;
                BorderColor = UIAppearance.StyleColor;
                BorderFocusColor = ColorEditor.Lighten(UIAppearance.StyleColor, 15);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graph = e.Graphics;

            System.Drawing.Color borderLineColor = Focused ? BorderFocusColor : BorderColor;

            using (Pen border = new Pen(borderLineColor, borderSize))
            {
                // A radius above zero hands both region and border to RoundedControl. Otherwise
                // the outline is drawn at Width-1 by Height-1, because a GDI+ outline covers one
                // extra pixel: a 100 by 50 control gets a 99 by 49 rectangle.
                if (borderRadius > 0)
                {
                    RoundedControl.RegionAndBorder(this, borderRadius, graph, borderLineColor, borderSize);
                }
                else
                {
                    // Draw non-rounded border
                    graph.DrawRectangle(border, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, and Items[-1] would throw.
            if (e.Index < 0 || e.Index >= Items.Count) return;

            System.Drawing.Color 
                background = UIAppearance.BackgroundColor,
                foreground = UIAppearance.TextColor;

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
                e.Graphics.DrawString(Items[e.Index].ToString(), Font, textBrush, e.Bounds);
            }

            // This is called last, so DrawItem handlers draw on top of this rendering.
            base.OnDrawItem(e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            BorderStyle = BorderStyle.FixedSingle;
            ApplyAppearanceSettings();
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // The border depends on Width and Height, so the whole control repaints on resize to
            // avoid leftover edges.
            Invalidate();
        }
    }
}
