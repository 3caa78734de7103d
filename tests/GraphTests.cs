/*
 * Drives single charts through hElvoLio.DrawChart and checks what the draw leaves behind. Each
 * test builds a SeriesList with the Install helpers and changes one setting: an added axis, scale
 * breaks, balloons, colours, column slots or palette. It then draws and reads the FigurePoint,
 * Column.Width or Balloon positions that the draw writes back onto the items, or counts a colour
 * in ChartImage within GraphArea.GraphRectangle. Those values are read only after DrawChart has
 * run. Position checks compare ratios of pixel distances, so they hold whatever the chart size or
 * margins.
 */
using System;
using System.Drawing;
using System.IO;
using Drarevex.WindowsForm4;
using Xunit;

namespace Drarevex.Tests
{
    /// <summary>Positions and colours that single graphs draw for added date axes, scale breaks, balloons, gradients, item colours, slots and list palettes.</summary>
    public class GraphTests
    {
        /// <summary>
        /// A plain palette whose first two default colours are taken as the colours of the first
        /// and second series when no other palette is chosen. The pixel counts below compare
        /// against them.
        /// </summary>
        static readonly Palette Default = new Palette();

        /// <summary>
        /// Bar and BarLine lay values out along X, so the flag chooses which coordinate of
        /// FigurePoint carries the value.
        /// </summary>
        [Theory]
        [InlineData(ChartType.Spline, false)]
        [InlineData(ChartType.Bar, true)]
        [InlineData(ChartType.BarLine, true)]
        [InlineData(ChartType.Circular, false)]
        [InlineData(ChartType.Cone, false)]
        public void DateOnAnAddedTimeAxisIsMeasuredInMinutes(ChartType type, bool horizontal)
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(type, Install.Series("A", 10, 20, 30), Install.Series("B", 1, 1, 1));
            DateTime min = new DateTime(2024, 1, 1);
            // The new axis is set to 3000 minutes in steps of 500. Series B is pointed at it
            // through AxisIndex 1, while A stays on the main axis.
            Axis added = new Axis(AxisType.Ytype);
            added.DataType = AxisDataType.DateTime;
            added.DateType = DateType.Time;
            added.SetAxisStep(min, min.AddMinutes(3000), 500);
            list.AxisFactor.AxisItems.Add(added);
            SeriesItemCollection items = list.SeriesCollection[1].items;
            list.SeriesCollection[1].AxisIndex = 1;
            items[0].YDateTimeValue = min;
            items[1].YDateTimeValue = min.AddMinutes(500);
            items[2].YDateTimeValue = min.AddDays(1).AddHours(2).AddMinutes(30);

            chart.DrawChart(list);

            // 1 day 2 h 30 min is 1590 minutes, 3.18 times the 500 of the second item.
            Func<int, float> at = i => horizontal ? items[i].FigurePoint.X : items[i].FigurePoint.Y;
            // Dividing two distances from item 0 cancels both the axis origin and the pixels per
            // minute. xUnit rounds both sides to one decimal, so 3.18 and the measured ratio must
            // both come to 3.2.
            Assert.Equal(1590 / 500.0, (at(2) - at(0)) / (at(1) - at(0)), 1);
        }

        [Fact]
        public void CandleAboveThreeScaleBreaksTakesOutEachOfThem()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.CandleStick, Install.Series("A", 50, 75, 550, 550));
            list.SeriesCollection[0].items[3].YStartValue = 580;
            list.AxisFactor.YAxis.SetAxisStep(0, 600, 25);
            list.AxisFactor.YAxis.AxisScaleRanges.Add(new AxisScaleRange(100, 150));
            list.AxisFactor.YAxis.AxisScaleRanges.Add(new AxisScaleRange(200, 300));
            list.AxisFactor.YAxis.AxisScaleRanges.Add(new AxisScaleRange(400, 500));

            chart.DrawChart(list);

            // 550 lies above ranges of 50, 100 and 100, so its body top is drawn 300 units up, 250 above the candle at 50.
            SeriesItemCollection items = list.SeriesCollection[0].items;
            // Pixels per value unit, taken from the candles at 50 and 75, which lie below every
            // break. Y grows downward, so the lower candle's Y minus the higher one's is positive.
            float unit = (items[0].FigurePoint.Y - items[1].FigurePoint.Y) / 25;
            Assert.Equal(250, (items[0].FigurePoint.Y - items[2].FigurePoint.Y) / unit, 1);
            // An open of 580 is taken out of the same ranges: its body top is 330 units up.
            Assert.Equal(280, (items[0].FigurePoint.Y - items[3].FigurePoint.Y) / unit, 1);
        }

        [Fact]
        public void StackedBarBalloonsStayOnTheirOwnBars()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.StackedBar, Install.Series("A", 10, 30, 20), Install.Series("B", 25, 15, 35));
            foreach (Series s in list.SeriesCollection)
                foreach (SeriesItem i in s.items) i.Balloon = new Balloon();

            chart.DrawChart(list);

            // Every item of both series is checked, so a balloon placed on the other series' bar
            // or at the stack total would fail either the Y or the X test.
            foreach (Series s in list.SeriesCollection)
                foreach (SeriesItem i in s.items)
                {
                    Assert.Equal(i.FigurePoint.Y, i.Balloon.Y);
                    Assert.True(i.Balloon.X > i.FigurePoint.X);
                }
        }

        [Fact]
        public void StackedBarUnderAScaleBreakStacksOnTheValueSideFromTheStackTop()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.StackedBar, Install.Series("A", 450), Install.Series("B", 80));
            list.AxisFactor.YAxis.IsInverseAxis = true;
            list.AxisFactor.YAxis.SetAxisStep(0, 600, 50);
            // The break removes 100 to 500, so A at 450 ends inside it and B stacked from 450 to
            // 530 shows only 500 to 530.
            list.AxisFactor.YAxis.AxisScaleRanges.Add(new AxisScaleRange(100, 500));

            chart.DrawChart(list);

            // The inverse axis runs right to left. A is drawn 100 units up to the break, and B on
            // top of 450 reaches 530, 30 units past it.
            RectangleF plot = list.GraphArea.GraphRectangle;
            Assert.True(list.SeriesCollection[1].items[0].FigurePoint.X < list.SeriesCollection[0].items[0].FigurePoint.X);
            Assert.True(list.SeriesCollection[0].items[0].FigurePoint.X < list.AxisFactor.Zero.X);
            int a = ChartTypeTests.Count(chart.ChartImage, plot, Default.DefaultColor1);
            int b = ChartTypeTests.Count(chart.ChartImage, plot, Default.DefaultColor2);
            // Both bars are equally thick, so the ratio of painted pixels follows their visible
            // lengths: 30 against 100 gives 0.3, checked within 0.2 to 0.4.
            Assert.InRange(b, a * 0.2, a * 0.4);
        }

        [Fact]
        public void LineGradientAreaTakesElevenColours()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Line, Install.Series("A", 10, 30, 20, 40));
            Series s = list.SeriesCollection[0];
            s.AreaType = AreaType.LineArea;
            s.Line.AreaDesignType = AreaDesignType.Gradation;
            s.Line.LineAreaColors = new Color[11];
            // Every one of the eleven gradient stops is green, so any part of the drawn area
            // should count as green.
            for (int i = 0; i < 11; i++) s.Line.LineAreaColors[i] = Color.Green;

            chart.DrawChart(list);

            Assert.True(ChartTypeTests.Count(chart.ChartImage, list.GraphArea.GraphRectangle, Color.Green) > 1000);

            // Item colours fill the area segment by segment.
            foreach (SeriesItem i in s.items) i.ItemColor = Color.Green;
            // The same chart object is redrawn, so the second count reads the new picture only.
            chart.DrawChart(list);
            Assert.True(ChartTypeTests.Count(chart.ChartImage, list.GraphArea.GraphRectangle, Color.Green) > 1000);
        }

        [Fact]
        public void ColumnOnANumberXAxisStandsAtItsXValue()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Column, Install.Series("A", 10, 30, 20));
            SeriesItemCollection items = list.SeriesCollection[0].items;
            double[] x = { 12, 15, 19 };
            for (int i = 0; i < 3; i++) items[i].XValue = x[i];
            list.AxisFactor.XAxis.DataType = AxisDataType.Number;
            // A number axis from 10 to 20: the gaps between 12, 15 and 19 are 3 and 4 units.
            list.AxisFactor.XAxis.SetAxisStep(10, 20, 2);

            chart.DrawChart(list);

            // Pixels per X unit, taken from the 3-unit gap between the first two columns.
            float unit = (items[1].FigurePoint.X - items[0].FigurePoint.X) / 3;
            Assert.Equal(4, (items[2].FigurePoint.X - items[1].FigurePoint.X) / unit, 1);
            // FigurePoint.X is the column's left edge, so adding half its width gives its centre.
            // That centre should stand 12 minus 10, that is 2 units, from XMinus.
            Assert.Equal(2, (items[0].FigurePoint.X + items[0].Column.Width / 2 - list.AxisFactor.XMinus.X) / unit, 1);
        }

        [Fact]
        public void ScatterItemColourFillsItsMarker()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Scatter, Install.Series("A", 10, 30, 20, 40));
            // A 12-pixel marker leaves enough lime to pass the count of more than 20 pixels.
            list.SeriesCollection[0].Points.Width = 12;
            list.SeriesCollection[0].items[2].ItemColor = Color.Lime;

            chart.DrawChart(list);

            Assert.True(ChartTypeTests.Count(chart.ChartImage, list.GraphArea.GraphRectangle, Color.Lime) > 20);
        }

        [Fact]
        public void ImageBarBesidePylamidColumnTakesTheNextSlot()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Column, Install.Series("A", 10, 30, 20), Install.Series("B", 25, 15, 35));
            list.SeriesCollection[0].ChartType = ChartType.PylamidColumn;
            list.SeriesCollection[1].ChartType = ChartType.ImageBar;
            string path = Path.Combine(Install.Store, "green.png");
            using (Bitmap b = new Bitmap(8, 8))
            {
                // An 8 by 8 all-green image is written to Install.Store for the image bar to draw.
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Green);
                b.Save(path);
            }
            list.SeriesCollection[1].Column.ImagesBarPath = path;

            chart.DrawChart(list);

            // Each takes half a slot: the image bar is as wide as the pyramid and starts where it ends.
            for (int i = 0; i < 3; i++)
            {
                SeriesItem pylamid = list.SeriesCollection[0].items[i];
                SeriesItem bar = list.SeriesCollection[1].items[i];
                Assert.Equal(pylamid.Column.Width, bar.Column.Width);
                // Compared to one decimal: the image bar's left edge is the pyramid's left edge
                // plus its width.
                Assert.Equal(pylamid.FigurePoint.X + pylamid.Column.Width, bar.FigurePoint.X, 1);
            }
        }

        [Fact]
        public void CandleStickTakesItsListsPalette()
        {
            hElvoLio chart = Install.Chart();
            Series s = Install.Series("A", 20, 10, 30);
            s.items[0].YStartValue = 5;
            s.items[1].YStartValue = 30;
            // Empty candle colours leave the body colours to the list's palette.
            s.SeriesPlusCandleColor = s.SeriesMinusCandleColor = s.SeriesDojiCandleColor = Color.Empty;
            SeriesList list = Install.List(ChartType.CandleStick, s);
            list.PaletteType = PaletteType.Dark;

            chart.DrawChart(list);

            RectangleF plot = list.GraphArea.GraphRectangle;
            // The Dark palette is expected to give the colours of Palette9. Both counts allow a
            // colour distance of 10, and the plain palette's first colour must not show anywhere
            // in the plot.
            Assert.True(ChartTypeTests.Count(chart.ChartImage, plot, new Palette9().DefaultColor1, 10) > 1000);
            Assert.Equal(0, ChartTypeTests.Count(chart.ChartImage, plot, Default.DefaultColor1, 10));
        }
    }
}
