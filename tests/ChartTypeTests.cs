/*
 * Draws sample charts through the control and checks the resulting bitmap by counting pixels close
 * to an expected colour inside a region, usually the plot rectangle that drawing leaves in
 * GraphArea.GraphRectangle. Count is the shared measure used by every test here. TwoSeries
 * supplies the usual input of two four-point series, so most checks look for the palette's first
 * two default colours. Each test builds a chart, configures the list, calls DrawChart, and then
 * reads the plot rectangle or the FigurePoint positions of the items, which are only meaningful
 * after drawing.
 */
using System;
using System.Drawing;
using System.IO;
using Drarevex.WindowsForm4;
using Xunit;

namespace Drarevex.Tests
{
    /// <summary>Coordinate chart types drawn through the control, as a program draws them.</summary>
    public class ChartTypeTests
    {
        /// <summary>
        /// A fresh Palette gives the colours the tests expect the default chart to give the first
        /// and second series.
        /// </summary>
        static readonly Palette Default = new Palette();

        /// <summary>Pixels near the colour inside the rectangle of the picture.</summary>
        internal static int Count(Bitmap image, RectangleF area, Color color, int tolerance = 40)
        {
            // Clips the rounded area to the image bounds, so GetPixel is never asked for a point
            // outside the bitmap. For example, an area 0..900 wide on an 800-wide image is scanned
            // only up to 800.
            Rectangle r = Rectangle.Intersect(Rectangle.Round(area), new Rectangle(Point.Empty, image.Size));
            int hits = 0;
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                {
                    Color c = image.GetPixel(x, y);
                    // Colour distance is the sum of the absolute channel differences. With
                    // tolerance 40, a pixel (210,90,60) against (200,100,50) scores 10+10+10=30
                    // and counts as a hit.
                    if (Math.Abs(c.R - color.R) + Math.Abs(c.G - color.G) + Math.Abs(c.B - color.B) <= tolerance) hits++;
                }
            return hits;
        }

        static SeriesList TwoSeries(ChartType type)
        {
            SeriesList list = Install.List(type, Install.Series("A", 10, 30, 20, 40), Install.Series("B", 25, 15, 35, 5));
            // Wider points and lines give line, scatter and step types enough coloured pixels to
            // pass the plot thresholds.
            foreach (Series s in list.SeriesCollection) { s.Points.Width = 8; s.Line.LineWidth = 3; }
            return list;
        }

        /// <summary>An image for the bars, filled with the colour the series would have.</summary>
        static string Image(Color color)
        {
            // The file name is the colour's ARGB value in hex, so each colour maps to one file and
            // drawing the same colour again overwrites it.
            string path = Path.Combine(Install.Store, color.ToArgb().ToString("x") + ".png");
            using (Bitmap b = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
                b.Save(path);
            }
            return path;
        }

        /// <summary>
        /// All listed types are drawn flat, and a subset is also drawn with IsShow3D set.
        /// </summary>
        [Theory]
        [InlineData(ChartType.Line, false)]
        [InlineData(ChartType.Spline, false)]
        [InlineData(ChartType.Column, false)]
        [InlineData(ChartType.Bar, false)]
        [InlineData(ChartType.BarLine, false)]
        [InlineData(ChartType.ImageBar, false)]
        [InlineData(ChartType.PylamidColumn, false)]
        [InlineData(ChartType.Circular, false)]
        [InlineData(ChartType.Cone, false)]
        [InlineData(ChartType.Stepline, false)]
        [InlineData(ChartType.Scatter, false)]
        [InlineData(ChartType.StackedColumn, false)]
        [InlineData(ChartType.StackedBar, false)]
        [InlineData(ChartType.StackedCircular, false)]
        [InlineData(ChartType.StackedLine, false)]
        [InlineData(ChartType.StackedSpline, false)]
        [InlineData(ChartType.ErrorBar, false)]
        [InlineData(ChartType.AreaLine, false)]
        [InlineData(ChartType.Line, true)]
        [InlineData(ChartType.Column, true)]
        [InlineData(ChartType.Bar, true)]
        [InlineData(ChartType.Circular, true)]
        [InlineData(ChartType.Stepline, true)]
        [InlineData(ChartType.StackedColumn, true)]
        [InlineData(ChartType.StackedBar, true)]
        [InlineData(ChartType.StackedSpline, true)]
        [InlineData(ChartType.AreaLine, true)]
        public void TypeDrawsBothSeriesInThePlotAndTheLegend(ChartType type, bool threeD)
        {
            hElvoLio chart = Install.Chart();
            chart.LegendBox.Visible = true;
            SeriesList list = TwoSeries(type);
            list.IsShow3D = threeD;
            // Image bars paint pictures instead of the series colour, so each series gets an image
            // filled with the colour the pixel check looks for.
            if (type == ChartType.ImageBar)
            {
                list.SeriesCollection[0].Column.ImagesBarPath = Image(Default.DefaultColor1);
                list.SeriesCollection[1].Column.ImagesBarPath = Image(Default.DefaultColor2);
            }

            chart.DrawChart(list);

            RectangleF plot = list.GraphArea.GraphRectangle;
            // The legend is expected to the right of the plot, so its strip runs from the plot's
            // right edge to the image edge, over the plot's height.
            RectangleF legend = new RectangleF(plot.Right, plot.Top, chart.ChartImage.Width - plot.Right, plot.Height);
            foreach (Color c in new[] { Default.DefaultColor1, Default.DefaultColor2 })
            {
                Assert.True(Count(chart.ChartImage, plot, c) > 50, type + ": series colour " + c + " in the plot");
                // The legend check uses the looser tolerance of 100 and needs only one matching
                // pixel, while the plot needs more than 50 within 40.
                Assert.True(Count(chart.ChartImage, legend, c, 100) > 0, type + ": series colour " + c + " in the legend");
            }
        }

        [Fact]
        public void GradationAreaWithOneAreaColourIsFilled()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Line, Install.Series("A", 10, 30, 20, 40));
            list.SeriesCollection[0].AreaType = AreaType.LineArea;
            list.SeriesCollection[0].Line.AreaDesignType = AreaDesignType.Gradation;
            // The single area colour is Lime, but the check counts the series' default colour. The
            // fill is expected in the series colour when only one area colour is given.
            list.SeriesCollection[0].Line.LineAreaColors = new[] { Color.Lime };

            chart.DrawChart(list);

            Assert.True(Count(chart.ChartImage, list.GraphArea.GraphRectangle, Default.DefaultColor1) > 1000);
        }

        [Fact]
        public void PaletteColoursTheSeries()
        {
            hElvoLio chart = Install.Chart();
            // Choosing the Dark palette should replace the default colours entirely.
            chart.PaletteType = PaletteType.Dark;
            SeriesList list = TwoSeries(ChartType.Column);

            chart.DrawChart(list);

            RectangleF plot = list.GraphArea.GraphRectangle;
            // Tolerance 10 keeps the Dark palette's first colour and the default palette's first
            // colour from being counted as each other.
            Assert.True(Count(chart.ChartImage, plot, new Palette9().DefaultColor1, 10) > 1000);
            Assert.Equal(0, Count(chart.ChartImage, plot, Default.DefaultColor1, 10));
        }

        [Fact]
        public void SeveralListsEachDrawInTheirOwnArea()
        {
            hElvoLio chart = Install.Chart();
            SeriesListDictionary lists = new SeriesListDictionary();
            SeriesList column = TwoSeries(ChartType.Column);
            SeriesList bar = TwoSeries(ChartType.Bar);
            lists.Add(column);
            lists.Add(bar);

            chart.DrawChart(lists);

            // Lists added to one dictionary are stacked top to bottom in the order they were
            // added, with no overlap.
            Assert.True(column.GraphArea.GraphRectangle.Bottom <= bar.GraphArea.GraphRectangle.Top);
            foreach (SeriesList list in new[] { column, bar })
                Assert.True(Count(chart.ChartImage, list.GraphArea.GraphRectangle, Default.DefaultColor1) > 1000);
        }

        [Fact]
        public void AreaLineGradationWithOneAreaColourIsDrawn()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = TwoSeries(ChartType.AreaLine);
            list.SeriesCollection[0].Line.AreaDesignType = AreaDesignType.Gradation;
            list.SeriesCollection[0].Line.LineAreaColors = new[] { Color.Red };

            chart.DrawChart(list);

            // The untouched second series must still be drawn after the first gets a one-colour
            // gradation area.
            Assert.True(Count(chart.ChartImage, list.GraphArea.GraphRectangle, Default.DefaultColor2) > 50);
        }

        [Fact]
        public void AreaLineScaleBreakTakesOutEveryRangeBelowTheValue()
        {
            hElvoLio chart = Install.Chart();
            // Values 0, 5 and 80 on a 0..100 axis with three 10-unit breaks below 80.
            SeriesList list = Install.List(ChartType.AreaLine, Install.Series("A", 0, 5, 80));
            list.AxisFactor.YAxis.SetAxisStep(0, 100, 10);
            list.AxisFactor.YAxis.AxisScaleRanges.Add(new AxisScaleRange(15, 25));
            list.AxisFactor.YAxis.AxisScaleRanges.Add(new AxisScaleRange(35, 45));
            list.AxisFactor.YAxis.AxisScaleRanges.Add(new AxisScaleRange(55, 65));

            chart.DrawChart(list);

            // 80 lies above three ranges of 10 each, so it is drawn 50 units up.
            SeriesItemCollection items = list.SeriesCollection[0].items;
            // Screen Y grows downward, so items[0].Y minus items[1].Y is the height of 5 units.
            // Dividing by 5 gives pixels per unit. For example, 20 pixels gives 4 per unit, and 80
            // would then sit 200 pixels above 0.
            float unit = (items[0].FigurePoint.Y - items[1].FigurePoint.Y) / 5;
            // The distance from 0 to 80, measured in units, must be 50 to one decimal place.
            Assert.Equal(50, (items[0].FigurePoint.Y - items[2].FigurePoint.Y) / unit, 1);
        }

        [Fact]
        public void TrialDrawsTheChartOverTheMessageAndNoneDrawsOnlyTheMessage()
        {
            hElvoLio chart = Install.Chart();
            // A yellow inner back colour keeps the white message box from being confused with the
            // background.
            chart.Designer.InnerBackColor = Color.Yellow;
            SeriesList list = TwoSeries(ChartType.StackedColumn);

            chart.DrawChart(list);

            // The message box is white over the yellow back colour, the chart is on top of it.
            Assert.True(Install.Share(chart.ChartImage, Color.White, 10) > 0.1);
            Assert.True(Count(chart.ChartImage, list.GraphArea.GraphRectangle, Default.DefaultColor1) > 1000);

            // With ChartType.None the series are not drawn. Only the message is left, covering
            // more than half the image in white.
            chart.DrawChart(TwoSeries(ChartType.None));

            Assert.True(Install.Share(chart.ChartImage, Color.White, 10) > 0.5);
            Assert.Equal(0, Install.Share(chart.ChartImage, Default.DefaultColor1));
        }

        [Fact]
        public void StackedSplineGradientAreaTakesElevenColours()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = TwoSeries(ChartType.StackedSpline);
            foreach (Series s in list.SeriesCollection)
            {
                s.AreaType = AreaType.CurvedArea;
                s.Line.AreaDesignType = AreaDesignType.Gradation;
                // Eleven gradient colours, all Green, so any part of the gradation area is counted
                // by the Green check below.
                s.Line.LineAreaColors = new Color[11];
                for (int i = 0; i < 11; i++) s.Line.LineAreaColors[i] = Color.Green;
            }

            chart.DrawChart(list);

            Assert.True(Count(chart.ChartImage, list.GraphArea.GraphRectangle, Color.Green) > 1000);
        }

        [Fact]
        public void ScatterMonthAxisPlacesEachMonthOneStepOnOverAYear()
        {
            // Dec 2020 to Jan 2021 and Jan 2021 to Feb 2021 are each one month apart. Their
            // spacing must agree within 10% even though the first step crosses a year, while Jan
            // to Dec 2020 spans eleven months.
            hElvoLio chart = Install.Chart(900, 400);
            SeriesList list = Install.List(ChartType.Scatter, Install.Series("A", 1, 2, 3, 4));
            DateTime[] dates = { new DateTime(2020, 1, 1), new DateTime(2020, 12, 1), new DateTime(2021, 1, 1), new DateTime(2021, 2, 1) };
            for (int i = 0; i < dates.Length; i++) list.SeriesCollection[0].items[i].XDateTimeValue = dates[i];
            list.AxisFactor.XAxis.DataType = AxisDataType.DateTime;
            list.AxisFactor.XAxis.DateTimeLabelType = DateTimeLabelType.Month;

            chart.DrawChart(list);

            SeriesItemCollection items = list.SeriesCollection[0].items;
            float step = items[2].FigurePoint.X - items[1].FigurePoint.X;
            Assert.True(step > 0);
            Assert.InRange(items[3].FigurePoint.X - items[2].FigurePoint.X, step * 0.9f, step * 1.1f);
        }

        [Fact]
        public void ScaleBreakOnAnAxisThatStartsAboveZeroIsDrawn()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Column, Install.Series("A", 110, 125, 160, 190));
            // The axis starts at 100, and the break 132..148 falls between the values 125 and 160.
            // The columns must still be drawn.
            list.AxisFactor.YAxis.SetAxisStep(100, 200, 10);
            list.AxisFactor.YAxis.AxisScaleRanges.Add(new AxisScaleRange(132, 148));

            chart.DrawChart(list);

            Assert.True(Count(chart.ChartImage, list.GraphArea.GraphRectangle, Default.DefaultColor1) > 1000);
        }

        [Fact]
        public void AddedAxisWithShortenedFiguresAndUnsetDecimalsGetsKLabels()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = TwoSeries(ChartType.Column);
            // Series B holds thousands and is moved to axis index 1, which refers to the Y axis
            // added below.
            list.SeriesCollection[1] = Install.Series("B", 1000, 3000, 2000, 4000);
            list.SeriesCollection[1].AxisIndex = 1;
            Axis added = new Axis(AxisType.Ytype);
            added.IsShorterFigures = true;
            list.AxisFactor.AxisItems.Add(added);

            chart.DrawChart(list);

            // With shortened figures and no decimals set, the 4000 label must read 4K.
            Assert.Contains(added.LabelItems, l => l.Text == "4K");
        }
    }
}
