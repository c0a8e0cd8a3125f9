using ElroRa.Settings;
using ElroRa.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    /// <summary>
    /// A DateTimePicker that paints itself: background, date text, a calendar icon and a border.
    /// Opening the calendar is left to the DateTimePicker.
    /// </summary>
    public class RJDatePicker : DateTimePicker
    {
        private Color backColor = UIAppearance.BackgroundColor;
        private Color foreColor = UIAppearance.TextColor;
        private Color borderColor = UIAppearance.TextColor;
        private Color iconColor = UIAppearance.StyleColor;
        private int borderSize = 1;
        private int borderRadius = 0;
        private ControlStyle style = ControlStyle.Glass;
        private bool customizable = false;

        // Width of the calendar icon area at the right. The DateTimePicker's own drop-down button,
        // which opens the calendar when clicked, is about a scroll bar wide there, so the icon is
        // drawn over it.
        private static readonly int iconWidth = SystemInformation.VerticalScrollBarWidth + 6;

        public RJDatePicker()
        {
            SetStyle(ControlStyles.UserPaint, true);
            MinimumSize = new Size(120, 25);
            Font = new Font("Verdana", 9.5F);
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the background color.")]
        public override Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                Invalidate();
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the text color.")]
        public override Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                Invalidate();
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

        [Category("RJ Code Advance")]
        [Description("Gets or sets the calendar icon color.")]
        public Color IconColor
        {
            get { return iconColor; }
            set
            {
                iconColor = value;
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
        [Description("Gets or sets the style: Glass draws on the background colour, Solid fills the control with the style colour.")]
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
        [Description("Specifies if control is customizable.")]
        public bool Customizable
        {
            get { return customizable; }
            set { customizable = value; }
        }

        /// <summary>
        /// Runs when the handle is created: unless Customizable, the appearance colours replace the
        /// designer's, by style.
        /// </summary>
        private void ApplyAppearanceSettings()
        {
            if (!customizable)
            {
                if (style == ControlStyle.Solid)
                {
                    BackColor = UIAppearance.StyleColor;
                    ForeColor = Color.White;
                    BorderColor = UIAppearance.StyleColor;
                    IconColor = Color.White;
                }
                else
                {
                    BackColor = UIAppearance.BackgroundColor;
                    ForeColor = UIAppearance.TextColor;
                    BorderColor = UIAppearance.TextColor;
                    IconColor = UIAppearance.StyleColor;
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearanceSettings();
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graph = e.Graphics;

            using (SolidBrush backgroundBrush = new SolidBrush(backColor))
            using (SolidBrush textBrush = new SolidBrush(foreColor))
            using (Pen iconPen = new Pen(iconColor, 1.6F))
            using (StringFormat textFormat = new StringFormat())
            {
                graph.FillRectangle(backgroundBrush, ClientRectangle);

                // The date, left of the icon area, vertically centred.
                RectangleF textArea = new RectangleF(Padding.Left + 8, 0, Width - iconWidth - Padding.Left - 8, Height);
                textFormat.LineAlignment = StringAlignment.Center;
                textFormat.Trimming = StringTrimming.EllipsisCharacter;
                textFormat.FormatFlags = StringFormatFlags.NoWrap;
                graph.DrawString(Text, Font, textBrush, textArea, textFormat);

                // A small calendar: a 14 by 12 page with a heavier top edge, centred in the icon area.
                graph.SmoothingMode = SmoothingMode.AntiAlias;
                RectangleF page = new RectangleF(Width - iconWidth + (iconWidth - 14) / 2F, (Height - 12) / 2F, 14, 12);
                graph.DrawRectangle(iconPen, page.X, page.Y, page.Width, page.Height);
                graph.DrawLine(iconPen, page.X, page.Y + 3, page.Right, page.Y + 3);
                graph.DrawLine(iconPen, page.X + 4, page.Y - 2, page.X + 4, page.Y + 1);
                graph.DrawLine(iconPen, page.Right - 4, page.Y - 2, page.Right - 4, page.Y + 1);
            }

            RoundedControl.RegionAndBorder(this, borderRadius, graph, borderColor, borderSize);
        }
    }
}
