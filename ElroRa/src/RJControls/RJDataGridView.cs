using ElroRa.Settings;
using ElroRa.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    /// <summary>
    /// A DataGridView whose colours, header and row sizes are set through a few properties, with
    /// optional rounded corners.
    /// </summary>
    public class RJDataGridView : DataGridView
    {
        private Color alternatingRowsColor = Color.Empty;
        private bool alternatingRowsColorApply = false;
        private int borderRadius = 0;
        private bool customizable = false;

        public RJDataGridView()
        {
            EnableHeadersVisualStyles = false;
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the grid's background color.")]
        public Color DgvBackColor
        {
            get { return BackgroundColor; }
            set { BackgroundColor = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the background color of the column headers.")]
        public Color ColumnHeaderColor
        {
            get { return ColumnHeadersDefaultCellStyle.BackColor; }
            set { ColumnHeadersDefaultCellStyle.BackColor = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the text color of the column headers.")]
        public Color ColumnHeaderTextColor
        {
            get { return ColumnHeadersDefaultCellStyle.ForeColor; }
            set { ColumnHeadersDefaultCellStyle.ForeColor = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the font of the column headers.")]
        public Font ColumnHeaderFont
        {
            get { return ColumnHeadersDefaultCellStyle.Font; }
            set { ColumnHeadersDefaultCellStyle.Font = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the height of the column headers.")]
        public int ColumnHeaderHeight
        {
            get { return ColumnHeadersHeight; }
            set { ColumnHeadersHeight = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets how the columns fill the grid's width.")]
        public DataGridViewAutoSizeColumnsMode ColumnsMode
        {
            get { return AutoSizeColumnsMode; }
            set { AutoSizeColumnsMode = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the background color of the row headers.")]
        public Color RowHeaderColor
        {
            get { return RowHeadersDefaultCellStyle.BackColor; }
            set { RowHeadersDefaultCellStyle.BackColor = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the height of new rows.")]
        public int RowHeight
        {
            get { return RowTemplate.Height; }
            set { RowTemplate.Height = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the background color of the rows.")]
        public Color RowsColor
        {
            get { return RowsDefaultCellStyle.BackColor; }
            set
            {
                RowsDefaultCellStyle.BackColor = value;
                ApplyAlternatingRowsColor();
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the text color of the rows.")]
        public Color RowsTextColor
        {
            get { return RowsDefaultCellStyle.ForeColor; }
            set { RowsDefaultCellStyle.ForeColor = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the background color of selected rows.")]
        public Color SelectionBackColor
        {
            get { return RowsDefaultCellStyle.SelectionBackColor; }
            set
            {
                RowsDefaultCellStyle.SelectionBackColor = value;
                RowHeadersDefaultCellStyle.SelectionBackColor = value;
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the text color of selected rows.")]
        public Color SelectionTextColor
        {
            get { return RowsDefaultCellStyle.SelectionForeColor; }
            set { RowsDefaultCellStyle.SelectionForeColor = value; }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets the color of every other row; when empty, a shade of the rows color is used.")]
        public Color AlternatingRowsColor
        {
            get { return alternatingRowsColor; }
            set
            {
                alternatingRowsColor = value;
                ApplyAlternatingRowsColor();
            }
        }

        [Category("RJ Code Advance")]
        [Description("Gets or sets whether every other row takes the alternating rows color.")]
        public bool AlternatingRowsColorApply
        {
            get { return alternatingRowsColorApply; }
            set
            {
                alternatingRowsColorApply = value;
                ApplyAlternatingRowsColor();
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
        public bool Customizable
        {
            get { return customizable; }
            set { customizable = value; }
        }

        /// <summary>
        /// An empty back colour lets alternating rows take the rows colour, so turning the option
        /// off clears it.
        /// </summary>
        private void ApplyAlternatingRowsColor()
        {
            if (!alternatingRowsColorApply)
            {
                AlternatingRowsDefaultCellStyle.BackColor = Color.Empty;
                return;
            }

            if (!alternatingRowsColor.IsEmpty)
                AlternatingRowsDefaultCellStyle.BackColor = alternatingRowsColor;
            else if (UIAppearance.Theme == UITheme.Dark)
                AlternatingRowsDefaultCellStyle.BackColor = ColorEditor.Lighten(RowsColor, 5);
            else
                AlternatingRowsDefaultCellStyle.BackColor = ColorEditor.Darken(RowsColor, 3);
        }

        /// <summary>
        /// Runs when the handle is created: unless Customizable, the appearance colours replace the
        /// designer's.
        /// </summary>
        private void ApplyAppearanceSettings()
        {
            if (!customizable)
            {
                DgvBackColor = UIAppearance.ItemBackgroundColor;
                GridColor = UIAppearance.ActiveBackgroundColor;
                ColumnHeaderColor = UIAppearance.StyleColor;
                ColumnHeaderTextColor = Color.White;
                RowHeaderColor = UIAppearance.BackgroundColor;
                RowsColor = UIAppearance.ItemBackgroundColor;
                RowsTextColor = UIAppearance.TextColor;
                SelectionBackColor = ColorEditor.Lighten(UIAppearance.StyleColor, 60);
                SelectionTextColor = UIAppearance.TextColor;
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
            RoundedControl.RegionAndSmoothed(this, borderRadius, e.Graphics);
        }
    }
}
