/*
 * Draws the pie, Pylamid, funnel, radar, gauge, candle, Gantt, box plot, surface and contour
 * charts and checks that each paints its expected colours. Most checks look inside the graph area
 * that Draw crops out. Each check passes Install.Share a colour, sometimes a colour tolerance, and
 * a minimum share, so it proves a colour was painted without fixing where. The box plot tests also
 * read the BoxPlotList that the draw builds on each series, to check grouping and quartiles.
 */
using System;
using System.Drawing;
using System.Linq;
using Drarevex;
using Xunit;

namespace Drarevex.Tests
{
    /// <summary>
    /// The charts without a plain axis and the special ones, drawn through the control from the
    /// data each needs; each test looks for the colours the chart must paint inside its graph area.
    /// </summary>
    public class SpecialChartTests
    {
        /// <summary>
        /// The two series take these colours when no palette is chosen, so finding both means each
        /// series was painted.
        /// </summary>
        static readonly Color Blue = Color.FromArgb(65, 105, 225);    // DefaultColor1
        static readonly Color Orange = Color.FromArgb(237, 125, 49);  // DefaultColor2

        static SeriesList Two(ChartType type)
        {
            // Two series of four items each, whose values run in opposite directions.
            return Install.List(type, Install.Series("A", 10, 30, 20, 40), Install.Series("B", 25, 15, 35, 5));
        }

        /// <summary>Draws with the legend shown and returns the picture of the graph area.</summary>
        static Bitmap Draw(SeriesList list)
        {
            var chart = Install.Chart();
            chart.LegendBox.Visible = true;
            chart.DrawChart(list);
            // Rounding can make the graph rectangle reach past the image. It is intersected with
            // the image bounds because Bitmap.Clone fails on a rectangle outside the bitmap.
            Rectangle area = Rectangle.Round(list.GraphArea.GraphRectangle);
            area.Intersect(new Rectangle(Point.Empty, chart.ChartImage.Size));
            return chart.ChartImage.Clone(area, chart.ChartImage.PixelFormat);
        }

        [Theory]
        [InlineData(ChartType.Pie, false)]
        [InlineData(ChartType.Pie, true)]
        [InlineData(ChartType.Doughnut, false)]
        [InlineData(ChartType.Pylamid, false)]
        [InlineData(ChartType.Pylamid, true)]
        [InlineData(ChartType.Funnel, false)]
        public void SliceChartsPaintEachItemInThePaletteColour(ChartType type, bool threeD)
        {
            SeriesList list = Two(type);
            list.IsShow3D = threeD;
            Bitmap graph = Draw(list);
            // A small minimum share is enough to show the slices were painted, even when the
            // legend takes part of the area.
            Assert.True(Install.Share(graph, Blue) > 0.003);
            Assert.True(Install.Share(graph, Orange) > 0.003);
        }

        [Fact]
        public void PieWithItsOwnLegendBelowACellNarrowerThanTheLegendIsDrawn()
        {
            SeriesList list = Two(ChartType.Pie);
            list.Legend.Visible = true;
            list.Legend.Location = LegendLocation.Bottom;
            list.Legend.LegendFormat = LegendFormat.Value_Percent_Icon_Name;
            // A 300 by 300 chart leaves a narrow cell for the pie beside the long
            // Value_Percent_Icon_Name legend. The whole image is measured rather than the graph
            // area.
            var chart = Install.Chart(300, 300);
            chart.DrawChart(list);
            Assert.True(Install.Share(chart.ChartImage, Blue) > 0.003);
            Assert.True(Install.Share(chart.ChartImage, Orange) > 0.003);
        }

        [Fact]
        public void FlatPylamidDrawsTheLabelOfAThinLayer()
        {
            // The first layer is 2 of a total of 100, so it is a thin band, yet its lime label
            // must still reach the picture.
            SeriesList list = Install.List(ChartType.Pylamid, Install.Series("A", 2, 30, 20, 48));
            SeriesItem thin = list.SeriesCollection[0].items[0];
            thin.IsShowFigureText = true;
            thin.Label.ForeColor = Color.Lime;
            var chart = Install.Chart();
            chart.DrawChart(list);
            Assert.True(Install.Share(chart.ChartImage, Color.Lime) > 0);
        }

        [Theory]
        [InlineData(RadarShapeType.Polygon1)]
        [InlineData(RadarShapeType.Polygon2)]
        [InlineData(RadarShapeType.Circle)]
        public void RadarFillsEachSeriesArea(RadarShapeType shape)
        {
            SeriesList list = Two(ChartType.Radar);
            list.Radar.ShapeType = shape;
            foreach (Series s in list.SeriesCollection) s.RadarType = RadarPointType.Area;
            Bitmap graph = Draw(list);
            Assert.True(Install.Share(graph, Blue) > 0.01);
            Assert.True(Install.Share(graph, Orange) > 0.01);
        }

        [Theory]
        [InlineData(ShapeType.Default)]
        [InlineData(ShapeType.Thermometer)]
        public void GaugeFillsABarPerSeries(ShapeType shape)
        {
            SeriesList list = Two(ChartType.Gauge);
            foreach (Series s in list.SeriesCollection) s.Gauge.ShapeType = shape;
            Bitmap graph = Draw(list);
            Assert.True(Install.Share(graph, Blue) > 0.003);
            Assert.True(Install.Share(graph, Orange) > 0.003);
        }

        [Theory]
        [InlineData(ShapeType2.Gauge1)]
        [InlineData(ShapeType2.Gauge3)]
        public void Gauge2DrawsTheRedNeedle(ShapeType2 shape)
        {
            SeriesList list = Two(ChartType.Gauge2);
            foreach (Series s in list.SeriesCollection) s.Gauge.ShapeType2 = shape;
            // The needle red is matched with a tolerance of 60, and only a small share is
            // required.
            Assert.True(Install.Share(Draw(list), Color.Red, 60) > 0.0005);
        }

        [Fact]
        public void CandleStickColoursRisingAndFallingBodies()
        {
            Series s = Install.Series("A", 20, 10, 30);
            // High and low are the same for every candle. The opens are 5, 30 and 12 against
            // closes of 20, 10 and 30, so the bodies rise, fall and rise.
            foreach (SeriesItem i in s.items) { i.HighValue = 45; i.LowValue = 2; }
            s.items[0].YStartValue = 5;    // rising
            s.items[1].YStartValue = 30;   // falling
            s.items[2].YStartValue = 12;   // rising
            Bitmap graph = Draw(Install.List(ChartType.CandleStick, s));
            Assert.True(Install.Share(graph, Color.FromArgb(255, 103, 57)) > 0.01);
            // One of these colours is for rising bodies and the other for falling ones. Each must
            // cover over 1 percent.
            Assert.True(Install.Share(graph, Color.FromArgb(51, 184, 245)) > 0.01);
        }

        [Fact]
        public void GanttDrawsDateBarsWithTheirProgress()
        {
            SeriesList list = Two(ChartType.Gantt);
            list.AxisFactor.YAxis.DataType = AxisDataType.DateTime;
            int k = 0;
            foreach (Series s in list.SeriesCollection)
            {
                s.Column.WidthType = ColumnWidthType.Custom;
                s.Column.Width = 20;
                foreach (SeriesItem i in s.items)
                {
                    // k runs across both series, so A's bars start on days 0, 3, 6 and 9 and B's
                    // on 12, 15, 18 and 21. Each bar lasts six days and is half done.
                    i.YStartDateTimeValue = new DateTime(2024, 1, 1).AddDays(3 * k++);
                    i.YDateTimeValue = i.YStartDateTimeValue.AddDays(6);
                    i.GanttProcess.Percent = 0.5;
                }
            }
            Bitmap graph = Draw(list);
            Assert.True(Install.Share(graph, Blue) > 0.005);
            Assert.True(Install.Share(graph, Orange) > 0.005);
        }

        [Fact]
        public void BoxPlotDrawsABoxPerGroupAndSeries()
        {
            SeriesList list = Install.List(ChartType.BoxPlot, new Series { Name = "A" }, new Series { Name = "B" });
            foreach (Series s in list.SeriesCollection)
                for (int g = 0; g < 2; g++)
                    for (int j = 0; j < 9; j++)
                    {
                        SeriesItem i = new SeriesItem();
                        i.Name = i.GroupName = "G" + g;
                        // (j*7)%12 for j from 0 to 8 gives 0, 7, 2, 9, 4, 11, 6, 1, 8. G0
                        // therefore spreads over 10 to 21 and G1 over 25 to 36.
                        i.YValue = 10 + g * 15 + (j * 7) % 12;
                        s.items.Add(i);
                    }
            // B starts with no box list, yet its orange must still appear, so the draw has to cope
            // with a null BoxPlotList.
            list.SeriesCollection[1].BoxPlotList = null;
            Bitmap graph = Draw(list);
            Assert.True(Install.Share(graph, Blue) > 0.02);
            Assert.True(Install.Share(graph, Orange) > 0.02);
        }

        [Fact]
        public void BoxPlotGroupWhoseNameIsPartOfAnotherKeepsItsOwnBox()
        {
            Series s = new Series { Name = "A" };
            foreach (string group in new[] { "Northeast", "North", "Northeast", "North" })
                s.items.Add(new SeriesItem { GroupName = group, Name = group, YValue = group.Length });
            Draw(Install.List(ChartType.BoxPlot, s));
            // North is part of Northeast. Boxes come in the order their groups first appear, and
            // each box holds exactly its own two items.
            Assert.Equal(new[] { "Northeast", "North" }, s.BoxPlotList.Select(bp => bp.GroupName).ToArray());
            Assert.All(s.BoxPlotList, bp => Assert.Equal(new[] { bp.GroupName, bp.GroupName }, bp.Items.Select(i => i.GroupName).ToArray()));
        }

        [Fact]
        public void BoxPlotBalloonOnAnItemPastTheLastBoxDoesNotAbortTheDraw()
        {
            Series s = Install.Series("A", 10, 20, 30, 40);
            foreach (SeriesItem i in s.items) i.GroupName = "G";
            // All four items share group G and so form one box. The balloon sits on the last item.
            s.items[3].Balloon = new Balloon();
            Bitmap graph = Draw(Install.List(ChartType.BoxPlot, s));
            Assert.True(Install.Share(graph, Blue) > 0.005);
        }

        [Fact]
        public void BoxPlotGroupsOfOneOrTwoItemsGetQuartiles()
        {
            Series s = new Series { Name = "A" };
            foreach (string group in new[] { "P", "Q", "P" })
                s.items.Add(new SeriesItem { GroupName = group, Name = group, YValue = s.items.Count * 2 + 3 });
            Draw(Install.List(ChartType.BoxPlot, s));
            // A two-item group takes its lower and upper values as Q1 and Q3, giving 3 and 7. A
            // one-item group takes its single value for both, giving 5 and 5.
            Assert.Equal(new[] { 3.0, 7, 5, 5 }, s.BoxPlotList.SelectMany(bp => new[] { bp.Q1, bp.Q3 }).ToArray());
        }

        /// <summary>One series of cells/points whose ZValue runs over the whole colour map (0 to 100).</summary>
        static SeriesList Mapped(ChartType type)
        {
            SeriesList list = Install.List(type, new Series { Name = "S" });
            list.AxisFactor.AxisItems.Add(new Axis(AxisType.Ytype));
            Series s = list.SeriesCollection[0];
            s.Points.Width = 12;
            for (int x = 0; x < 6; x++)
            {
                SeriesItem i = new SeriesItem();
                i.Name = "X" + x;
                // Six items 60 apart on X, with ZValue climbing 20 per item across the map.
                i.XValue = x * 60;
                i.YStartValue = 0;
                i.YValue = 15;
                i.ZValue = x * 20;
                s.items.Add(i);
            }
            return list;
        }

        [Fact]
        public void SurfacePaintsCellsThroughTheColourMap()
        {
            Bitmap graph = Draw(Mapped(ChartType.Surface));
            // The cells at the two ends of the ZValue range are matched with a colour tolerance of
            // 20.
            Assert.True(Install.Share(graph, Color.FromArgb(0, 0, 127), 20) > 0.02);   // ZValue 0
            Assert.True(Install.Share(graph, Color.FromArgb(127, 0, 0), 20) > 0.02);   // ZValue 100
        }

        [Theory]
        [InlineData(ContourType.Coordinate)]
        [InlineData(ContourType.Polar)]
        public void ContourPaintsPointsThroughTheColourMap(ContourType contour)
        {
            SeriesList list = Mapped(ChartType.Contour);
            list.ContourType = contour;
            list.VectorList = new VectorList();
            // A single visible vector at 45 with 10 is added for the contour to draw. The tiny
            // minimum share is enough to show the points were painted.
            list.VectorList.Add(new Vector(45, 10) { Visible = true });
            Bitmap graph = Draw(list);
            Assert.True(Install.Share(graph, Color.FromArgb(0, 0, 127), 20) > 0.0001);
            Assert.True(Install.Share(graph, Color.FromArgb(127, 0, 0), 20) > 0.0001);
        }

        [Fact]
        public void PolarContourDrawsMoreVectorsThanItems()
        {
            SeriesList list = Mapped(ChartType.Contour);
            list.ContourType = ContourType.Polar;
            list.VectorList = new VectorList();
            // Eight visible vectors at 45-step angles from 0 to 315, more than the six items.
            for (int d = 0; d < 8; d++) list.VectorList.Add(new Vector(d * 45, 10) { Visible = true });
            Bitmap graph = Draw(list);
            Assert.True(Install.Share(graph, Color.FromArgb(127, 0, 0), 20) > 0.0001);
        }
    }
}
