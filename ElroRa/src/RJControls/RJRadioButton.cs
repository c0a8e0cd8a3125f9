using ElroRa.Settings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    /// <summary>
    /// A radio button drawn as a ring, filled with a dot when checked, followed by its text.
    /// </summary>
    public class RJRadioButton : RadioButton
    {
        private Color checkedColor = UIAppearance.StyleColor;
        private Color unCheckedColor = UIAppearance.TextColor;
        private bool customizable = false;

        // Diameters of the ring and of the dot inside it.
        private const float ringSize = 18F;
        private const float dotSize = 12F;

        public RJRadioButton()
        {
            MinimumSize = new Size(0, 21);
            // The left padding leaves room for the ring, which is wider than the standard glyph.
            Padding = new Padding(10, 0, 0, 0);
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the color of the ring and dot when checked.")]
        public Color CheckedColor
        {
            get { return checkedColor; }
            set
            {
                checkedColor = value;
                Invalidate();
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the color of the ring when not checked.")]
        public Color UnCheckedColor
        {
            get { return unCheckedColor; }
            set
            {
                unCheckedColor = value;
                Invalidate();
            }
        }

        [Category("RJ Code Advance")]
        [Description("Specifies if control is customizable.")]
        public bool Customizable
        {
            get { return customizable; }
            set { customizable = value; }
        }

        /// <summary>
        /// Runs when the handle is created: unless Customizable, the appearance colours replace the
        /// designer's.
        /// </summary>
        private void ApplyAppearanceSettings()
        {
            if (!customizable)
            {
                CheckedColor = UIAppearance.StyleColor;
                UnCheckedColor = UIAppearance.TextColor;
                ForeColor = UIAppearance.TextColor;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearanceSettings();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics graph = pevent.Graphics;
            graph.SmoothingMode = SmoothingMode.AntiAlias;

            RectangleF ring = new RectangleF(1F, (Height - ringSize) / 2F, ringSize, ringSize);
            RectangleF dot = new RectangleF(ring.X + (ringSize - dotSize) / 2F, (Height - dotSize) / 2F, dotSize, dotSize);

            using (Pen ringPen = new Pen(Checked ? checkedColor : unCheckedColor, 1.6F))
            using (SolidBrush dotBrush = new SolidBrush(checkedColor))
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                graph.Clear(BackColor);
                graph.DrawEllipse(ringPen, ring);
                if (Checked)
                    graph.FillEllipse(dotBrush, dot);

                // The text starts a little after the ring and is centred vertically.
                float textTop = (Height - TextRenderer.MeasureText(Text, Font).Height) / 2F;
                graph.DrawString(Text, Font, textBrush, ringSize + 8F, textTop);
            }
        }
    }
}
