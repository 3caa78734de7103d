using System;
using System.Drawing;
using System.Linq;
using Drarevex;
using Drarevex.WindowsForm4;
using Xunit;

namespace Drarevex.Tests
{
    /// <summary>The statistics and scales of added axes on date charts, and the colours of series past the palette.</summary>
    public class AxisStatisticsTests
    {
        static readonly Color Blue = Color.FromArgb(65, 105, 225);    // DefaultColor1
        static readonly Color Orange = Color.FromArgb(237, 125, 49);  // DefaultColor2

        /// <summary>Gives the items six-day spans, one every three days from the first day of 2024 plus the offset.</summary>
        static Series Dated(Series series, int firstDay)
        {
            for (int i = 0; i < series.items.Count; i++)
            {
                series.items[i].YStartDateTimeValue = new DateTime(2024, 1, 1).AddDays(firstDay + 3 * i);
                series.items[i].YDateTimeValue = series.items[i].YStartDateTimeValue.AddDays(6);
            }
            return series;
        }

        /// <summary>A Gantt chart of dated series A and the other series, which go on a new added axis of the type.</summary>
        static SeriesList Gantt(AxisDataType addedType, params Series[] others)
        {
            SeriesList list = Install.List(ChartType.Gantt, Dated(Install.Series("A", 1, 1), 0));
            list.AxisFactor.YAxis.DataType = AxisDataType.DateTime;
            foreach (Series s in others) list.SeriesCollection.Add(s);
            return Added(list, addedType);
        }

        /// <summary>Puts every series but the first on a new added axis of the type.</summary>
        static SeriesList Added(SeriesList list, AxisDataType type)
        {
            Axis added = new Axis(AxisType.Ytype);
            added.DataType = type;
            list.AxisFactor.AxisItems.Add(added);
            for (int i = 1; i < list.SeriesCollection.Count; i++) list.SeriesCollection[i].AxisIndex = 1;
            return list;
        }

        [Fact]
        public void GanttSeriesOnOneAddedNumberAxisShareItsSumAndRange()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Gantt(AxisDataType.Number, Install.Series("B", 10, 30), Install.Series("C", 20, 40));

            chart.DrawChart(list);

            AnalysisItemCollection stats = list.AxisFactor.AxisItems[0].AnalysisItems;
            Assert.Equal(new[] { 100.0, 25, 10 }, new[] { stats[AnalysisCategory.Sum].Value, stats[AnalysisCategory.Average].Value, stats[AnalysisCategory.Min].Value });
        }

        [Fact]
        public void GanttAndRangeColumnWithASeriesOnAnAddedDateAxisAreDrawnFromItsEarliestStart()
        {
            SeriesList range = Install.List(ChartType.Column, Install.Series("A", 10, 30), Dated(Install.Series("B", 25, 15), 6));
            range.SeriesCollection[0].ColumnRangeType = ColumnRangeType.Range;
            foreach (SeriesItem i in range.SeriesCollection[0].items) i.YStartValue = 2;

            foreach (SeriesList list in new[] { Gantt(AxisDataType.DateTime, Dated(Install.Series("B", 1, 1), 6)), Added(range, AxisDataType.DateTime) })
            {
                hElvoLio chart = Install.Chart();
                chart.DrawChart(list);

                Assert.Equal(new DateTime(2024, 1, 7), list.AxisFactor.AxisItems[0].AnalysisItems[AnalysisCategory.Min].DateTimeValue);
                foreach (Color c in new[] { Blue, Orange })
                    Assert.True(ChartTypeTests.Count(chart.ChartImage, list.GraphArea.GraphRectangle, c) > 500, list.ChartType + ": series colour " + c);
            }
        }

        [Fact]
        public void SeriesPastThePaletteHasOneColourInEveryBarAndInTheLegend()
        {
            hElvoLio chart = Install.Chart(900, 500);
            chart.LegendBox.Visible = true;
            SeriesList list = Install.List(ChartType.Column);
            for (int s = 0; s < 24; s++) list.SeriesCollection.Add(Install.Series("S" + s, 10 + s, 20 + s, 30 + s));

            chart.DrawChart(list);

            // Each bar is sampled just above the X axis, below the trial watermark.
            int y = (int)list.AxisFactor.YAxis.Zero.Y - 3;
            Color[] bars = list.SeriesCollection[21].items.Select(i => chart.ChartImage.GetPixel((int)i.FigurePoint.X + 3, y)).ToArray();
            RectangleF plot = list.GraphArea.GraphRectangle;
            RectangleF legend = new RectangleF(plot.Right, plot.Top, chart.ChartImage.Width - plot.Right, plot.Height);
            Assert.All(bars, c => Assert.Equal(bars[0].ToArgb(), c.ToArgb()));
            Assert.True(ChartTypeTests.Count(chart.ChartImage, legend, bars[0], 0) > 20);
        }
    }
}
