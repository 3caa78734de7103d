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
    }
}
