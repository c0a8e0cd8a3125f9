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
    /// A combo box with its own border and arrow: a label shows the selected text, and a ComboBox
    /// kept behind it holds the items and opens its list below the control when the label or the
    /// arrow is clicked.
    /// </summary>
    [DefaultEvent("OnSelectedIndexChanged")]
    public class RJComboBox : UserControl
    {
        private Color iconColor = UIAppearance.StyleColor;
        private Color borderColor = UIAppearance.TextColor;
        private int borderSize = 1;
        private int borderRadius = 0;
        private ControlStyle style = ControlStyle.Glass;
        private bool customizable = false;

        private ComboBox cmbList;
        private Label lblText;
        private Label lblIcon;

        [Category("RJ Code Advance")]
        public event EventHandler OnSelectedIndexChanged;

        public RJComboBox()
        {
            cmbList = new ComboBox();
            lblText = new Label();
            lblIcon = new Label();
            SuspendLayout();

            cmbList.BackColor = UIAppearance.ItemBackgroundColor;
            cmbList.ForeColor = UIAppearance.TextColor;
            cmbList.SelectedIndexChanged += CmbList_SelectedIndexChanged;
            cmbList.TextChanged += CmbList_TextChanged;

            // The labels cover the whole control and are transparent, so the ComboBox behind them is
            // hidden while the background and border painted by this control show through.
            lblIcon.BackColor = Color.Transparent;
            lblIcon.Cursor = Cursors.Hand;
            lblIcon.Paint += LblIcon_Paint;
            lblIcon.Click += Surface_Click;

            lblText.AutoSize = false;
            lblText.BackColor = Color.Transparent;
            lblText.TextAlign = ContentAlignment.MiddleLeft;
            lblText.Cursor = Cursors.Hand;
            lblText.Click += Surface_Click;

            // Index 0 is in front: the labels cover the ComboBox, which lies behind them.
            Controls.Add(lblText);
            Controls.Add(lblIcon);
            Controls.Add(cmbList);
            BackColor = UIAppearance.BackgroundColor;
            ForeColor = UIAppearance.TextColor;
            Padding = new Padding(borderSize);
            Size = new Size(200, 30);
            ResumeLayout(false);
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

        [Category("RJ Code Advance")]
        [Description("Gets or sets the arrow color.")]
        public Color IconColor
        {
            get { return iconColor; }
            set
            {
                iconColor = value;
                lblIcon.Invalidate();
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
        [Description("Gets or sets the background color of the drop-down list.")]
        public Color DropDownBackColor
        {
            get { return cmbList.BackColor; }
            set { cmbList.BackColor = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the text color of the drop-down list.")]
        public Color DropDownTextColor
        {
            get { return cmbList.ForeColor; }
            set { cmbList.ForeColor = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the text shown in the control; selecting an item replaces it.")]
        public string Texts
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        /// <summary>
        /// The text of the selected item, or what was typed in a DropDown combo box.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get { return cmbList.Text; }
            set { cmbList.Text = value; }
        }

        [Category("RJ Code Advance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBox.ObjectCollection Items
        {
            get { return cmbList.Items; }
        }

        [Category("RJ Code Advance")]
        public object DataSource
        {
            get { return cmbList.DataSource; }
            set { cmbList.DataSource = value; }
        }

        [Category("RJ Code Advance")]
        public ComboBoxStyle DropDownStyle
        {
            get { return cmbList.DropDownStyle; }
            set { cmbList.DropDownStyle = value; }
        }

        [Category("RJ Code Advance")]
        public AutoCompleteMode AutoCompleteMode
        {
            get { return cmbList.AutoCompleteMode; }
            set { cmbList.AutoCompleteMode = value; }
        }

        [Category("RJ Code Advance")]
        public AutoCompleteSource AutoCompleteSource
        {
            get { return cmbList.AutoCompleteSource; }
            set { cmbList.AutoCompleteSource = value; }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return cmbList.SelectedIndex; }
            set { cmbList.SelectedIndex = value; }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get { return cmbList.SelectedItem; }
            set { cmbList.SelectedItem = value; }
        }

        private void CmbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblText.Text = cmbList.Text;
            OnSelectedIndexChanged?.Invoke(this, e);
        }

        private void CmbList_TextChanged(object sender, EventArgs e)
        {
            lblText.Text = cmbList.Text;
        }

        private void Surface_Click(object sender, EventArgs e)
        {
            cmbList.Select();
            cmbList.DroppedDown = true;
        }

        private void LblIcon_Paint(object sender, PaintEventArgs e)
        {
            // A down-pointing chevron, 14 by 6, centred in the icon label.
            int iconWidth = 14;
            int iconHeight = 6;
            Rectangle rectIcon = new Rectangle((lblIcon.Width - iconWidth) / 2, (lblIcon.Height - iconHeight) / 2, iconWidth, iconHeight);
            Graphics graph = e.Graphics;
            graph.SmoothingMode = SmoothingMode.AntiAlias;

            using (GraphicsPath path = new GraphicsPath())
            using (Pen pen = new Pen(iconColor, 2))
            {
                path.AddLine(rectIcon.X, rectIcon.Y, rectIcon.X + (iconWidth / 2), rectIcon.Bottom);
                path.AddLine(rectIcon.X + (iconWidth / 2), rectIcon.Bottom, rectIcon.Right, rectIcon.Y);
                graph.DrawPath(pen, path);
            }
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
                DropDownBackColor = UIAppearance.ItemBackgroundColor;
                DropDownTextColor = UIAppearance.TextColor;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearanceSettings();
        }

        /// <summary>
        /// Also runs when the ComboBox's height changes with its font. The arrow takes the right 30
        /// pixels and the text the rest, starting after the left padding; the ComboBox lies along
        /// the bottom, so its list opens just below the control.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int iconWidth = 30;
            lblIcon.SetBounds(Width - iconWidth, 0, iconWidth, Height);
            lblText.SetBounds(0, 0, Width - iconWidth, Height);
            lblText.Padding = new Padding(Padding.Left + 6, 0, 0, 0);
            cmbList.SetBounds(0, Height - cmbList.Height, Width, cmbList.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RoundedControl.RegionAndBorder(this, borderRadius, e.Graphics, borderColor, borderSize);
        }
    }
}
