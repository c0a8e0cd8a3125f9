/*
 * Wraps a borderless TextBox in a UserControl that paints its own frame in OnPaint: a whole border
 * for the Border styles and a bottom line for the Line styles. Enter and Leave on the inner box
 * keep a focus flag that picks the line colour and add or remove the place holder. The place
 * holder is real text in the inner box, marked by a flag, so the Text getter, PasswordChar and
 * ForeColor all check that flag. Any change to the text or place holder removes the place holder
 * first and then sets it again. Theme colours replace the designer's when the handle is created,
 * unless _Customizable is set.
 */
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
    /// MatteBorder is member zero, so it is the default style.
    /// </summary>
    public enum TextBoxStyle
    {
        MatteBorder,
        FlaringBorder,
        MatteLine,
        FlaringLine
    }

    public enum TextPosition
    {
        Left,
        Right,
        Center,
        Sliding,
        None
    }

    /// <summary>
    /// A text box with its own border: a UserControl around a borderless TextBox, which holds
    /// what the user types.
    /// </summary>
    public class RJTextBox : UserControl
    {
        /// <summary>
        /// Holds both the typed text and, while isPlaceHolder is set, the place holder string.
        /// </summary>
        private TextBox textBox;
        private TextBoxStyle style = TextBoxStyle.MatteBorder;
        private Color borderColor = UIAppearance.TextColor;
        /// <summary>
        /// Computed from UIAppearance once, when the instance is created; ApplyAppearanceSettings
        /// sets it again on handle creation.
        /// </summary>
        private Color borderFocusColor = ColorEditor.Lighten(UIAppearance.StyleColor, 15);
        private int borderSize = 1;
        private int borderRadius = 0;
        private bool customizable = false;
        /// <summary>
        /// Written only by the Enter and Leave handlers and read by OnPaint, so the focus colour
        /// follows the inner box's focus.
        /// </summary>
        private bool isFocused = false;

        private string placeHolderText = "";
        private Color placeHolderColor = Color.DarkGray;
        /// <summary>
        /// True only while the inner box shows placeholderText instead of user text.
        /// </summary>
        private bool isPlaceHolder = false;
        private bool isPasswordChar = false;

        public RJTextBox()
        {
            textBox = new TextBox();
            // Layout is held back while the child is set up; ResumeLayout(false) resumes it
            // without forcing a layout pass at once.
            SuspendLayout();
            textBox.BorderStyle = BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            textBox.Enter += TextBox_Enter;
            textBox.Leave += TextBox_Leave;
            Controls.Add(textBox);
            // The inner box fills the area inside this padding, which leaves room for the painted
            // frame: at the default 250 by 31 size, 7 pixels top and bottom leave 17 pixels for
            // the text.
            Padding = new Padding(10, 7, 10, 7);
            Size = new Size(250, 31);
            ResumeLayout(false);
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the style: a whole border or a bottom line, Flaring ones taking the focus colour while focused.")]
        public TextBoxStyle Style
        {
            get { return style; }
            set
            {
                style = value;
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

        /// <summary>
        /// Read only in ApplyAppearanceSettings, which runs on handle creation, so a change after
        /// that takes effect only if the handle is created again.
        /// </summary>
        [Category("RJ Code Advance")]
        [Description("Specifies if control is customizable.")]
        public bool _Customizable
        {
            get { return customizable; }
            set { customizable = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets whether the typed text is hidden behind password dots.")]
        public bool PasswordChar
        {
            get { return isPasswordChar; }
            set
            {
                isPasswordChar = value;
                // The place holder itself stays readable.
                if (!isPlaceHolder)
                    textBox.UseSystemPasswordChar = value;
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets whether the text box takes several lines.")]
        public bool MultiLine
        {
            get { return textBox.Multiline; }
            set { textBox.Multiline = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the scroll bars of a multi-line text box.")]
        public ScrollBars ScrollBars
        {
            get { return textBox.ScrollBars; }
            set { textBox.ScrollBars = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the text shown, in PlaceHolderColor, while the box is empty and not focused.")]
        public string PlaceHolderText
        {
            get { return placeHolderText; }
            set
            {
                // The old place holder is cleared first; otherwise its text would stay in the
                // inner box and SetPlaceHolder would take it for user text.
                RemovePlaceHolder();
                placeHolderText = value;
                SetPlaceHolder();
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the place holder color.")]
        public Color PlaceHolderColor
        {
            get { return placeHolderColor; }
            set
            {
                placeHolderColor = value;
                if (isPlaceHolder)
                    textBox.ForeColor = value;
            }
        }

        /// <summary>
        /// What the user typed; empty while the place holder is shown.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // Example: an empty, unfocused box with place holder "Ad" has textBox.Text "Ad" but
            // returns "".
            get { return isPlaceHolder ? "" : textBox.Text; }
            set
            {
                // Setting "" while unfocused brings the place holder back through SetPlaceHolder.
                RemovePlaceHolder();
                textBox.Text = value;
                SetPlaceHolder();
            }
        }

        private void SetPlaceHolder()
        {
            // All three conditions must hold; while focused nothing is shown, and TextBox_Leave
            // tries again when focus goes.
            if (string.IsNullOrEmpty(textBox.Text) && !string.IsNullOrEmpty(placeHolderText) && !textBox.Focused)
            {
                isPlaceHolder = true;
                textBox.Text = placeHolderText;
                textBox.ForeColor = placeHolderColor;
                // Password dots are turned off so the place holder reads as words;
                // RemovePlaceHolder turns them back on.
                if (isPasswordChar)
                    textBox.UseSystemPasswordChar = false;
            }
        }

        private void RemovePlaceHolder()
        {
            if (isPlaceHolder)
            {
                isPlaceHolder = false;
                textBox.Text = "";
                // Goes back to the control's own ForeColor, which OnForeColorChanged held back
                // while the place holder was shown.
                textBox.ForeColor = ForeColor;
                if (isPasswordChar)
                    textBox.UseSystemPasswordChar = true;
            }
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            isFocused = true;
            // The user starts typing into an empty box, and Invalidate repaints the frame in the
            // focus colour.
            RemovePlaceHolder();
            Invalidate();
        }

        private void TextBox_Leave(object sender, EventArgs e)
        {
            isFocused = false;
            SetPlaceHolder();
            Invalidate();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // A TextBox does not take its parent's background, so it is passed on.
            textBox.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            // While the place holder is shown, its colour is kept; RemovePlaceHolder applies
            // ForeColor later.
            if (!isPlaceHolder)
                textBox.ForeColor = ForeColor;
        }

        /// <summary>
        /// Runs when the handle is created: unless _Customizable, the appearance colours replace
        /// the designer's. Matte styles get a border in the text colour, Flaring ones in the style
        /// colour.
        /// </summary>
        private void ApplyAppearanceSettings()
        {
            if (!customizable)
            {
                // These go through the properties, so OnBackColorChanged passes the background on
                // to the inner box and the border setters repaint.
                BackColor = UIAppearance.BackgroundColor;
                ForeColor = UIAppearance.TextColor;
                if (style == TextBoxStyle.MatteBorder || style == TextBoxStyle.MatteLine)
                    BorderColor = UIAppearance.TextColor;
                else
                    BorderColor = UIAppearance.StyleColor;
                BorderFocusColor = ColorEditor.Lighten(UIAppearance.StyleColor, 15);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearanceSettings();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graph = e.Graphics;

            bool flaring = style == TextBoxStyle.FlaringBorder || style == TextBoxStyle.FlaringLine;
            // Example: FlaringLine with focus draws borderFocusColor; MatteBorder with focus still
            // draws borderColor.
            Color lineColor = flaring && isFocused ? borderFocusColor : borderColor;

            if (style == TextBoxStyle.MatteLine || style == TextBoxStyle.FlaringLine)
            {
                RoundedControl.RegionAndSmoothed(this, borderRadius, graph);
                using (Pen line = new Pen(lineColor, borderSize))
                {
                    // The pen is centred on the line, so it runs half its width above the bottom
                    // edge to stay inside the control.
                    float y = Height - borderSize / 2F;
                    // With Height 31 and borderSize 2, y is 30, so the 2-pixel pen covers rows 29
                    // to 31; an odd size such as 1 gives y 30.5.
                    graph.DrawLine(line, 0, y, Width, y);
                }
            }
            else
            {
                // MatteBorder and FlaringBorder both come here and differ only in lineColor.
                RoundedControl.RegionAndBorder(this, borderRadius, graph, lineColor, borderSize);
            }
        }
    }
}
