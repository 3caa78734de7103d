/*
 * Draws small charts through the hElvoLio control and checks the rendered ChartImage by counting
 * pixels of chosen colours. The count is taken either over the whole plot rectangle or in thin
 * strips across it. A count above the threshold shows that a marker, area or analysis line was
 * drawn, and for strips, that it was drawn at that place. Positions such as FigurePoint, Zero,
 * UnitPixel and GraphRectangle are read only after DrawChart has run.
 */
using System;
using System.Drawing;
using Drarevex.WindowsForm4;
using Xunit;

namespace Drarevex.Tests
{
    /// <summary>Axis markers, axis areas and analysis lines drawn through the control.</summary>
    public class AxisDrawerTests
    {
        static AxisMarker Marker(float value, Color color)
        {
            // Each marker built here has an empty label and a 3-pixel line in the given colour.
            return new AxisMarker("", value) { Line = new Line { LineColor = color, LineWidth = 3 } };
        }

        /// <summary>A scatter list on a number X axis, its points at X 0, 10, 20 and 30.</summary>
        static SeriesList NumberScatter()
        {
            SeriesList list = Install.List(ChartType.Scatter, Install.Series("A", 10, 30, 20, 40));
            // X values 0, 10, 20 and 30 are set after the series is built. Because the X axis is
            // then made a Number axis, an X marker at 15 falls between the second and third
            // points.
            for (int i = 0; i < 4; i++) list.SeriesCollection[0].items[i].XValue = i * 10;
            list.AxisFactor.XAxis.DataType = AxisDataType.Number;
            return list;
        }

        /// <summary>Pixels of the colour in the 5 px wide strip across the plot through x (or through y).</summary>
        static int Across(hElvoLio chart, SeriesList list, Color color, float x = float.NaN, float y = float.NaN)
        {
            RectangleF plot = list.GraphArea.GraphRectangle;
            // NaN marks the coordinate that is not used. With y left as NaN the strip is vertical,
            // for example x = 100 gives a strip from 98 to 103 over the full plot height.
            // Otherwise the strip is horizontal, 5 pixels high around y.
            RectangleF strip = float.IsNaN(y) ? new RectangleF(x - 2, plot.Top, 5, plot.Height) : new RectangleF(plot.Left, y - 2, plot.Width, 5);
            return ChartTypeTests.Count(chart.ChartImage, strip, color);
        }

        [Fact]
        public void AnItemPastTheAxisMaximumLeavesTheLaterItemsDrawn()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = NumberScatter();
            // The "far" markers and areas lie well past the data, whose Y runs 10 to 40 and X runs
            // 0 to 30. They come first in each list, so the coloured ones added after them must
            // still appear.
            foreach (Axis axis in new[] { list.AxisFactor.YAxis, list.AxisFactor.XAxis })
            {
                axis.Markers.Add(new AxisMarker("far", 1000));
                axis.Areas.Add(new AxisArea("far", 1000, 1100));
            }
            list.AxisFactor.YAxis.Markers.Add(Marker(20, Color.Magenta));
            list.AxisFactor.YAxis.Areas.Add(new AxisArea("", 2, 6) { BackColor = Color.Red });
            list.AxisFactor.XAxis.Markers.Add(Marker(15, Color.Cyan));
            list.AxisFactor.XAxis.Areas.Add(new AxisArea("", 22, 28) { BackColor = Color.Orange });
            // Sum is only made visible. Median is the analysis line that gets a checked colour,
            // Lime.
            list.AxisFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Visible = true;
            list.AxisFactor.YAxis.AnalysisItems[AnalysisCategory.Median].Visible = true;
            list.AxisFactor.YAxis.AnalysisItems[AnalysisCategory.Median].Line.LineColor = Color.Lime;

            chart.DrawChart(list);

            // Counted over the whole plot, so this test checks only that each colour is present,
            // not where it is.
            foreach (Color color in new[] { Color.Magenta, Color.Red, Color.Cyan, Color.Orange, Color.Lime })
                Assert.True(ChartTypeTests.Count(chart.ChartImage, list.GraphArea.GraphRectangle, color) > 100, color.Name);
        }

        [Fact]
        public void MonthAxesPlaceMarkersAndAreasAYearOnWithTheirPoints()
        {
            hElvoLio chart = Install.Chart(900, 600);
            // Fourteen items start at zero and then get dates one month apart, used for both X and
            // Y. Item 12 falls exactly a year after item 0, and item 11 a month before item 12.
            SeriesList list = Install.List(ChartType.Scatter, Install.Series("A", new double[14]));
            SeriesItemCollection items = list.SeriesCollection[0].items;
            for (int i = 0; i < 14; i++) items[i].XDateTimeValue = items[i].YDateTimeValue = new DateTime(2023, 3, 15).AddMonths(i);
            foreach (Axis axis in new[] { list.AxisFactor.XAxis, list.AxisFactor.YAxis })
            {
                axis.DataType = AxisDataType.DateTime;
                axis.DateTimeLabelType = DateTimeLabelType.Month;
                // The marker date equals item 12's date, so the magenta line should cross that
                // point on both axes. The area starts on item 9's date and ends midway between
                // items 11 and 12, so it covers item 11.
                axis.Markers.Add(new AxisMarker("", new DateTime(2024, 3, 15)) { Line = new Line { LineColor = Color.Magenta } });
                axis.Areas.Add(new AxisArea("", new DateTime(2023, 12, 15), new DateTime(2024, 3, 1)) { BackColor = Color.Orange });
            }
            // The Y area is recoloured red so that it can be told apart from the orange X area.
            list.AxisFactor.YAxis.Areas[0].BackColor = Color.Red;

            chart.DrawChart(list);

            PointF feb = items[11].FigurePoint, mar = items[12].FigurePoint;
            Assert.True(Across(chart, list, Color.Magenta, x: mar.X) > 100);
            Assert.True(Across(chart, list, Color.Magenta, y: mar.Y) > 100);
            Assert.True(Across(chart, list, Color.Orange, x: feb.X) > 100);
            Assert.True(Across(chart, list, Color.Red, y: feb.Y) > 100);
        }

        [Fact]
        public void BarChartMarkersAndAreasOnAnAddedTimeAxisAreMeasuredInMinutes()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Bar, Install.Series("A", 10, 30, 20, 40));
            DateTime start = new DateTime(2024, 1, 1);
            // A Bar chart lays values out horizontally, so this Y-type axis is checked along X.
            // The checks take UnitPixel as one 60-minute step. The marker at 120 minutes sits 2
            // units from Zero, and the area from 60 to 90 minutes is centred at 75 minutes, which
            // is 1.25 units.
            Axis added = new Axis(AxisType.Ytype) { DataType = AxisDataType.DateTime, DateType = DateType.Time };
            added.SetAxisStep(start, start.AddMinutes(180), 60);
            added.Markers.Add(new AxisMarker("", start.AddMinutes(120)) { Line = new Line { LineColor = Color.Magenta } });
            added.Areas.Add(new AxisArea("", start.AddMinutes(60), start.AddMinutes(90)) { BackColor = Color.Orange });
            list.AxisFactor.AxisItems.Add(added);

            chart.DrawChart(list);

            Assert.True(Across(chart, list, Color.Magenta, x: added.Zero.X + 2 * (float)added.UnitPixel) > 100);
            Assert.True(Across(chart, list, Color.Orange, x: added.Zero.X + 1.25f * (float)added.UnitPixel) > 100);
        }

        [Fact]
        public void AnXMarkerBroughtToFrontIsDrawnOnItsPoint()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = NumberScatter();
            AxisMarker marker = Marker(10, Color.Magenta);
            // The marker value 10 is the X of items[1], which is the point the strip is centred
            // on.
            marker.BringToFront = true;
            list.AxisFactor.XAxis.Markers.Add(marker);

            chart.DrawChart(list);

            Assert.True(Across(chart, list, Color.Magenta, x: list.SeriesCollection[0].items[1].FigurePoint.X) > 100);
        }

        [Fact]
        public void AListLegendBelowAPlotNarrowerThanItsHeaderIsDrawn()
        {
            // Legend below a 200-pixel-wide chart, with a long header text. The check only needs
            // more than 1000 RoyalBlue pixels in the plot.
            hElvoLio chart = Install.Chart(200, 300);
            SeriesList list = Install.List(ChartType.Column, Install.Series("A", 10, 30, 20, 40));
            list.Legend.Visible = true;
            list.Legend.Location = LegendLocation.Bottom;
            list.Legend.LegendFormat = LegendFormat.Value_Percent_Icon_Name;
            list.Legend.Header.NameLabel.Text = "Series name";

            chart.DrawChart(list);

            Assert.True(ChartTypeTests.Count(chart.ChartImage, list.GraphArea.GraphRectangle, Color.RoyalBlue) > 1000);
        }

        [Fact]
        public void AnInvertedNumberXAxisBelowZeroKeepsPointsAndMarkersOnThePlot()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Line, Install.Series("A", 10, 30, 20, 40));
            SeriesItemCollection items = list.SeriesCollection[0].items;
            // X values are -50, -25, 0 and 25. With the axis inverted, items[0] must lie between
            // items[3] and the plot's right edge, and the marker at 0 must land on items[2].
            for (int i = 0; i < 4; i++) items[i].XValue = -50 + i * 25;
            list.AxisFactor.XAxis.DataType = AxisDataType.Number;
            list.AxisFactor.XAxis.IsInverseAxis = true;
            list.AxisFactor.XAxis.Markers.Add(Marker(0, Color.Magenta));

            chart.DrawChart(list);

            Assert.InRange(items[0].FigurePoint.X, items[3].FigurePoint.X, list.GraphArea.GraphRectangle.Right);
            Assert.True(Across(chart, list, Color.Magenta, x: items[2].FigurePoint.X) > 100);
        }
    }
}
