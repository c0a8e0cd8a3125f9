using ElroRa.Utils;
using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using ElroRa.Settings;

namespace ElroRa.RJControls
{
    public class RJChart : Chart
    {
        private void ApplyAppearanceSettings()
        {
            this.BackColor = UIAppearance.ItemBackgroundColor;

            foreach (Series series in this.Series)
            {
                // Slice borders in the background colour make pie and doughnut slices look
                // separated by a thin gap.
                if (series.ChartType == SeriesChartType.Doughnut || series.ChartType == SeriesChartType.Pie)
                {
                    series.LabelForeColor = Color.White;
                    series.BorderWidth = 1;
                    series.BorderColor = UIAppearance.ItemBackgroundColor;
                }
                else
                {
                    series.LabelForeColor = UIAppearance.TextColor;
                }
            }

            foreach (ChartArea chartArea in this.ChartAreas)
            {
                chartArea.BackColor = UIAppearance.ItemBackgroundColor;
                chartArea.AxisX.LabelStyle.ForeColor = UIAppearance.TextColor;
                chartArea.AxisX.LineColor = ColorEditor.Lighten(UIAppearance.TextColor, 30);
                chartArea.AxisX.LineWidth = 2;
                chartArea.AxisX.MajorTickMark.LineColor = ColorEditor.Lighten(UIAppearance.TextColor, 30);
                chartArea.AxisX.MajorTickMark.LineWidth = 2;
                // Vertical grid lines take the background colour, so only the horizontal grid
                // lines stay visible.
                chartArea.AxisX.MajorGrid.LineColor = UIAppearance.ItemBackgroundColor;
                chartArea.AxisY.MinorGrid.LineColor = UIAppearance.ActiveBackgroundColor;

                chartArea.AxisY.LabelStyle.ForeColor = UIAppearance.TextColor;
                chartArea.AxisY.LineColor = ColorEditor.Lighten(UIAppearance.TextColor, 30);
                chartArea.AxisY.LineWidth = 2;
                chartArea.AxisY.MajorTickMark.LineColor = ColorEditor.Lighten(UIAppearance.TextColor, 30);
                chartArea.AxisY.MajorTickMark.LineWidth = 2;
                chartArea.AxisY.MajorGrid.LineColor = UIAppearance.ActiveBackgroundColor;
                chartArea.AxisY.MinorGrid.LineColor = UIAppearance.ActiveBackgroundColor;
            }

            // Dynamically adjust legend colors
            foreach (Legend legend in this.Legends)
            {
                legend.BackColor = UIAppearance.ItemBackgroundColor;
                legend.ForeColor = UIAppearance.TextColor;
                // Only the size changes: the font family is kept, and this Font constructor gives
                // a regular style.
                legend.Font = new Font(legend.Font.FontFamily, 8.5F);
            }

            // Dynamically adjust title colors
            foreach (System.Windows.Forms.DataVisualization.Charting.Title title in this.Titles)
            {
                // Dark themes get a lighter title and light themes a slightly darker one, so
                // titles stand apart from axis labels drawn in TextColor.
                if (UIAppearance.Theme == UITheme.Dark)
                    title.ForeColor = ColorEditor.Lighten(UIAppearance.TextColor, 30);
                else
                    title.ForeColor = ColorEditor.Darken(UIAppearance.TextColor, 10);

                title.Font = new Font("Verdana", 11, FontStyle.Regular, GraphicsUnit.Point, 0);
                title.Alignment = ContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// Colours are applied once, when the handle is created, so series, chart areas, legends or
        /// titles added afterwards keep their default colours.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearanceSettings();
        }
    }
}
