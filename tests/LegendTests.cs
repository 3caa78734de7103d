/*
 * Builds small charts with Install's helpers, draws them through DrawChart on a control hosted in
 * a shown form, and checks the rendered ChartImage with ChartTypeTests.Count over rectangles the
 * control holds after drawing. Those rectangles include a graph area's GraphRectangle, a legend
 * row's ItemRectangle and an item's FigurePoint. Each test sets its legend, palette or label
 * options before calling DrawChart and reads rectangles and the image only afterwards.
 */
using System.Drawing;
using Drarevex.WindowsForm4;
using Xunit;

namespace Drarevex.Tests
{
    /// <summary>Legend rows and icon colours, list palettes and centred figure texts, drawn through the control.</summary>
    public class LegendTests
    {
        /// <summary>
        /// The tests expect DefaultColor1 and DefaultColor2 of a fresh Palette for the first and
        /// second series when a list sets no palette type.
        /// </summary>
        static readonly Palette Default = new Palette();

        static SeriesList TwoSeries(ChartType type)
        {
            // Two four-point series, A and B, in one list of the given chart type.
            return Install.List(type, Install.Series("A", 10, 30, 20, 40), Install.Series("B", 25, 15, 35, 5));
        }

        /// <summary>
        /// Turns the legend on and places it before any drawing, so the legend rows the tests read
        /// come from the DrawChart call that follows.
        /// </summary>
        static hElvoLio Chart(int width, int height, LegendLocation location)
        {
            hElvoLio chart = Install.Chart(width, height);
            chart.LegendBox.Visible = true;
            chart.LegendBox.Location = location;
            return chart;
        }

        [Fact]
        public void BottomLegendWhoseHeaderIsWiderThanTheChartIsDrawn()
        {
            // At 200 pixels wide, the header text plus the value and percent columns is wider than
            // the chart, yet both series must still render in the graph area.
            hElvoLio chart = Chart(200, 300, LegendLocation.Bottom);
            chart.LegendBox.LegendFormat = LegendFormat.Value_Percent_Icon_Name;
            chart.LegendBox.Header.NameLabel.Text = "Name of each series";
            SeriesList list = TwoSeries(ChartType.Column);

            chart.DrawChart(list);

            foreach (Color c in new[] { Default.DefaultColor1, Default.DefaultColor2 })
                Assert.True(ChartTypeTests.Count(chart.ChartImage, list.GraphArea.GraphRectangle, c) > 100);
        }

        [Fact]
        public void BottomLegendOverListsWhereAMiddleListHidesItsSeriesIsDrawn()
        {
            hElvoLio chart = Chart(600, 400, LegendLocation.Bottom);
            SeriesListDictionary lists = new SeriesListDictionary();
            for (int i = 0; i < 3; i++) lists.Add(Install.List(ChartType.Line, Install.Series("S" + i, 10, 30, 20, 40)));
            // The middle list's only series leaves the legend, so the drawn legend has entries
            // only for the first and last lists.
            lists[1].SeriesCollection[0].LegendVisible = false;

            chart.DrawChart(lists);

            Assert.True(ChartTypeTests.Count(chart.ChartImage, lists[2].GraphArea.GraphRectangle, Default.DefaultColor1) > 100);
            // The third list's entry is still read at index 2, and its first row must show the
            // first default colour.
            RectangleF last = chart.LegendBox.LegendBoxItems[2].Rows[0].ItemRectangle;
            Assert.True(ChartTypeTests.Count(chart.ChartImage, last, Default.DefaultColor1) > 0);
        }

        /// <summary>
        /// Three groups of three, two and four series at 600 pixels, then only the first two groups
        /// at 300 pixels.
        /// </summary>
        [Theory]
        [InlineData(600, new[] { 3, 2, 4 })]
        [InlineData(300, new[] { 3, 2 })]
        public void BottomLegendWithGroupsInColumnsShowsTheLastRow(int width, int[] sizes)
        {
            hElvoLio chart = Chart(width, 400, LegendLocation.Bottom);
            chart.LegendBox.LegendFormat = LegendFormat.Value_Percent_Icon_Name;
            chart.LegendBox.Header.NameLabel.Text = "Name of each series";
            SeriesListDictionary lists = new SeriesListDictionary();
            foreach (int size in sizes)
            {
                SeriesList list = Install.List(ChartType.Line);
                for (int i = 0; i < size; i++) list.SeriesCollection.Add(Install.Series("S" + i, 10, 30, 20, 40));
                lists.Add(list);
            }

            chart.DrawChart(lists);

            // Picks the last row of the last group, for example group index 2 and row index 3 for
            // sizes 3, 2, 4, and requires its icon colour inside that row.
            LegendRow last = chart.LegendBox.LegendBoxItems[sizes.Length - 1].Rows[sizes[sizes.Length - 1] - 1];
            Assert.True(ChartTypeTests.Count(chart.ChartImage, last.ItemRectangle, last.Item.IconColor) > 0);
        }

        [Fact]
        public void LegendIconOfASeriesAfterOneHiddenFromTheLegendHasItsGraphColour()
        {
            hElvoLio chart = Chart(600, 400, LegendLocation.Default);
            SeriesList list = TwoSeries(ChartType.Column);
            // With A hidden, B becomes row 0, so that row must show B's DefaultColor2 and none of
            // DefaultColor1, both counted with tolerance 100.
            list.SeriesCollection[0].LegendVisible = false;

            chart.DrawChart(list);

            RectangleF row = chart.LegendBox.LegendBoxItems[0].Rows[0].ItemRectangle;
            Assert.True(ChartTypeTests.Count(chart.ChartImage, row, Default.DefaultColor2, 100) > 20);
            Assert.Equal(0, ChartTypeTests.Count(chart.ChartImage, row, Default.DefaultColor1, 100));
        }

        [Fact]
        public void ListPaletteColoursThePieLegendAndTheBoxPlotBoxes()
        {
            hElvoLio chart = Chart(600, 400, LegendLocation.Default);
            SeriesList pie = TwoSeries(ChartType.Pie);
            pie.PaletteType = PaletteType.Sky;

            chart.DrawChart(pie);

            RectangleF row = chart.LegendBox.LegendBoxItems[0].Rows[0].ItemRectangle;
            // The tests expect the Sky palette to colour with Palette2's first colour, and Dark
            // below with Palette9's.
            Assert.True(ChartTypeTests.Count(chart.ChartImage, row, new Palette2().DefaultColor1) > 20);

            Series a = new Series { Name = "A" };
            // All five items share group G, so their values feed one group.
            foreach (int v in new[] { 10, 14, 18, 22, 26 }) a.items.Add(new SeriesItem { Name = "G", GroupName = "G", YValue = v });
            SeriesList box = Install.List(ChartType.BoxPlot, a);
            box.PaletteType = PaletteType.Dark;

            chart.DrawChart(box);

            // More than 1000 hits at tolerance 10 require most of the box to be filled in
            // Palette9's first colour.
            Assert.True(ChartTypeTests.Count(chart.ChartImage, box.GraphArea.GraphRectangle, new Palette9().DefaultColor1, 10) > 1000);
        }

        [Fact]
        public void CentredFigureTextSitsOverTheMiddleOfItsColumn()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Column, Install.Series("A", 10, 30, 20, 40));
            Series a = list.SeriesCollection[0];
            a.FigureTextLocation = FigureTextLocation.Center;
            foreach (SeriesItem item in a.items)
            {
                item.IsShowFigureText = true;
                item.Label.ForeColor = Color.Red;
                item.Label.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
            }

            chart.DrawChart(list);

            foreach (SeriesItem item in a.items)
            {
                // The 20-pixel band above FigurePoint runs one column width to the right of its X
                // and is split at the middle; for a 40-wide column the halves are X to X+20 and
                // X+20 to X+40, and red in both shows the text straddles the column's centre.
                float half = item.Column.Width / 2;
                PointF p = item.FigurePoint;
                Assert.True(ChartTypeTests.Count(chart.ChartImage, new RectangleF(p.X, p.Y - 20, half, 20), Color.Red) > 10);
                Assert.True(ChartTypeTests.Count(chart.ChartImage, new RectangleF(p.X + half, p.Y - 20, half, 20), Color.Red) > 10);
            }
        }
    }
}
