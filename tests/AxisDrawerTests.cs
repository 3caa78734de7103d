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
            return new AxisMarker("", value) { Line = new Line { LineColor = color, LineWidth = 3 } };
        }

        [Fact]
        public void AnItemPastTheAxisMaximumLeavesTheLaterItemsDrawn()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Scatter, Install.Series("A", 10, 30, 20, 40));
            for (int i = 0; i < 4; i++) list.SeriesCollection[0].items[i].XValue = i * 10;
            list.AxisFactor.XAxis.DataType = AxisDataType.Number;
            foreach (Axis axis in new[] { list.AxisFactor.YAxis, list.AxisFactor.XAxis })
            {
                axis.Markers.Add(new AxisMarker("far", 1000));
                axis.Areas.Add(new AxisArea("far", 1000, 1100));
            }
            list.AxisFactor.YAxis.Markers.Add(Marker(20, Color.Magenta));
            list.AxisFactor.YAxis.Areas.Add(new AxisArea("", 2, 6) { BackColor = Color.Red });
            list.AxisFactor.XAxis.Markers.Add(Marker(15, Color.Cyan));
            list.AxisFactor.XAxis.Areas.Add(new AxisArea("", 22, 28) { BackColor = Color.Orange });
            list.AxisFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Visible = true;
            list.AxisFactor.YAxis.AnalysisItems[AnalysisCategory.Median].Visible = true;
            list.AxisFactor.YAxis.AnalysisItems[AnalysisCategory.Median].Line.LineColor = Color.Lime;

            chart.DrawChart(list);

            foreach (Color color in new[] { Color.Magenta, Color.Red, Color.Cyan, Color.Orange, Color.Lime })
                Assert.True(ChartTypeTests.Count(chart.ChartImage, list.GraphArea.GraphRectangle, color) > 100, color.Name);
        }
    }
}
