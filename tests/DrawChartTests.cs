/*
 * Checks that an unlicensed chart still draws a line series, comparing a drawing with the series
 * hidden against one with it shown.
 */
using System.Drawing;
using Xunit;

namespace Drarevex.Tests
{
    public class DrawChartTests
    {
        [Fact]
        public void LineChartIsDrawnInTrialMode()
        {
            var chart = Install.Chart();
            Series hidden = Install.Series("A", 10, 30, 20, 40);
            hidden.Visible = false;
            chart.DrawChart(Install.List(ChartType.Line, hidden));
            // Clone keeps this baseline apart from the next draw.
            Bitmap empty = (Bitmap)chart.ChartImage.Clone();

            chart.DrawChart(Install.List(ChartType.Line, Install.Series("A", 10, 30, 20, 40)));

            Assert.Equal("Drarevex Chart 4.3 Trial", chart.Titles.Label.Text);
            Color first = new Palette().DefaultColor1;
            // A hidden series must leave no first-palette colour at all.
            Assert.Equal(0, Install.Share(empty, first, 120));
            Assert.True(Install.Share(chart.ChartImage, first, 120) > 0.0005);
        }
    }
}
