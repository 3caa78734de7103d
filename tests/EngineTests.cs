/*
 * Feeds DrarevexEngine several sources and checks how rows become series and items. The sources
 * are an XML file, a MariaDB table over ODBC, unreachable servers under the default and Oracle
 * types, and in-memory DataTables. Each chart-specific loader maps named columns into SeriesItem
 * fields: start and end pairs for Gantt, open, close, low and high for stock, group names for box
 * plots, and force, direction and stair for vectors. Lists loaded from the file and the database
 * are also drawn through AssertDrawn to show the data reaches the image.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using Drarevex.WindowsForm4;
using Xunit;

namespace Drarevex.Tests
{
    public class EngineTests
    {
        /// <summary>
        /// DRAREVEX_MYSQL overrides the connection string; otherwise the ODBC MariaDB Unicode
        /// driver is used against a local database.
        /// </summary>
        static readonly string MySql = Environment.GetEnvironmentVariable("DRAREVEX_MYSQL")
            ?? "Driver={MariaDB Unicode};Server=localhost;Database=drarevex;Uid=drarevex;Pwd=drarevex;";

        /// <summary>Draws the loaded list as columns: the first series' palette colour must fill its bars.</summary>
        static void AssertDrawn(SeriesList list)
        {
            hElvoLio chart = Install.Chart();
            Color first = new Palette().DefaultColor1;
            // Forces a column chart whatever type the loader chose, so one fill check serves every
            // source.
            list.ChartType = ChartType.Column;
            chart.DrawChart(list);
            // The first palette colour must score above 0.05 from Install.Share with argument 20.
            Assert.True(Install.Share(chart.ChartImage, first, 20) > 0.05);
        }

        [Fact]
        public void XmlFileLoadsSeriesFromItsFirstTable()
        {
            // A fresh name under the temp folder keeps runs from colliding.
            string path = Path.Combine(Path.GetTempPath(), "drarevex-" + Guid.NewGuid().ToString("N") + ".xml");
            // The repeated month elements come first; the trailing other element lets the test
            // show that only the first table is read.
            File.WriteAllText(path, "<sales><month><name>Jan</name><qty>10</qty></month><month><name>Feb</name><qty>30</qty></month>"
                + "<month><name>Mar</name><qty>20</qty></month><other><x>1</x></other></sales>");
            DrarevexEngine engine = new DrarevexEngine();
            engine.XmlPath = path;

            SeriesList list = engine.GetSeriesList(DataSourceType.Xml, "name", "qty");

            // The series takes the value column's name, and each item takes the row's name in file
            // order.
            Assert.Equal("qty", list.SeriesCollection[0].Name);
            Assert.Equal(new[] { "Jan", "Feb", "Mar" }, new[] { list.SeriesCollection[0].items[0].Name, list.SeriesCollection[0].items[1].Name, list.SeriesCollection[0].items[2].Name });
            Assert.Equal(30, list.SeriesCollection[0].items[1].YValue);
            AssertDrawn(list);
        }

        [Fact]
        public void MariaDbQueryThroughOdbcLoadsSeries()
        {
            using (OdbcConnection conn = new OdbcConnection(MySql))
            {
                conn.Open();
                // Creates the table on the first run and clears it on every run, so the three
                // inserts below are its only rows.
                new OdbcCommand("CREATE TABLE IF NOT EXISTS engine_sales (name VARCHAR(20), qty INT, cost DOUBLE)", conn).ExecuteNonQuery();
                new OdbcCommand("DELETE FROM engine_sales", conn).ExecuteNonQuery();
                string[] names = { "Jan", "Feb", "Mar" };
                for (int i = 0; i < names.Length; i++)
                {
                    // ODBC binds ? placeholders by position, so the parameters must be added in
                    // column order.
                    OdbcCommand insert = new OdbcCommand("INSERT INTO engine_sales (name, qty, cost) VALUES (?, ?, ?)", conn);
                    insert.Parameters.AddWithValue("name", names[i]);
                    insert.Parameters.AddWithValue("qty", 10 * (i + 1));
                    // Rows come out as Jan 10 2.5, Feb 20 5.0 and Mar 30 7.5.
                    insert.Parameters.AddWithValue("cost", 2.5 * (i + 1));
                    insert.ExecuteNonQuery();
                }
            }
            DrarevexEngine engine = new DrarevexEngine(MySql);
            // A failing query runs first on the same engine, so the later null check shows that a
            // successful load clears ErrorMessage.
            engine.Query = "SELECT name FROM no_such_table";
            engine.GetSeriesList(DataSourceType.MySql, "name", "qty");
            Assert.NotNull(engine.ErrorMessage);
            engine.Query = "SELECT name, qty, cost FROM engine_sales ORDER BY qty";

            // Two value columns after the label column give two series.
            SeriesList list = engine.GetSeriesList(DataSourceType.MySql, "name", "qty", "cost");

            Assert.Null(engine.ErrorMessage);
            Assert.Equal(2, list.SeriesCollection.Count);
            // ORDER BY qty puts Mar at index 2; the second series' item there carries its cost,
            // 7.5.
            Assert.Equal("Mar", list.SeriesCollection[0].items[2].Name);
            Assert.Equal(30, list.SeriesCollection[0].items[2].YValue);
            Assert.Equal(7.5, list.SeriesCollection[1].items[2].YValue);
            AssertDrawn(list);
        }

        [Fact]
        public void FailedConnectionLeavesMessageAndEmptyTable()
        {
            // Points at port 1 on loopback; Connect Timeout 2 caps the wait.
            DrarevexEngine sql = new DrarevexEngine("Server=127.0.0.1,1;Database=x;User Id=u;Password=p;Connect Timeout=2");
            sql.Query = "SELECT name, qty FROM sales";
            // The load must fail with a message, yet still return a list whose first series exists
            // with no items.
            SeriesList fromSql = sql.GetSeriesList(DataSourceType.Default, "name", "qty");
            Assert.False(string.IsNullOrEmpty(sql.ErrorMessage));
            Assert.Empty(fromSql.SeriesCollection[0].items);

            // The Oracle path takes a host:port/service data source, again pointed at port 1.
            DrarevexEngine oracle = new DrarevexEngine("Data Source=127.0.0.1:1/x;User Id=u;Password=p");
            oracle.Query = "SELECT name, qty FROM sales";
            SeriesList fromOracle = oracle.GetSeriesList(DataSourceType.Oracle, "name", "qty");
            Assert.False(string.IsNullOrEmpty(oracle.ErrorMessage));
            Assert.Empty(fromOracle.SeriesCollection[0].items);
        }

        /// <summary>
        /// Columns added without a type hold strings, so the values arrive as text and the loaders
        /// must parse them.
        /// </summary>
        static DataTable Table(string[] columns, params object[][] rows)
        {
            DataTable dt = new DataTable();
            foreach (string c in columns) dt.Columns.Add(c);
            foreach (object[] r in rows) dt.Rows.Add(r);
            return dt;
        }

        [Fact]
        public void GanttPairsStartAndEndColumns()
        {
            // After the label column, the columns pair as start and end: plan with planEnd, act
            // with actEnd.
            DataTable dt = Table(new[] { "task", "plan", "planEnd", "act", "actEnd" },
                new object[] { "Dig", "1", "4", "2", "5" }, new object[] { "Build", "4", "9", "5", "11" });

            SeriesList list = new DrarevexEngine().GetSeriesListOfGantt(dt, AxisDataType.Number, "task", "plan", "planEnd", "act", "actEnd");

            Assert.Equal(AxisDataType.Number, list.AxisFactor.YAxis.DataType);
            // Each series is named after its start column.
            Assert.Equal(new[] { "plan", "act" }, new[] { list.SeriesCollection[0].Name, list.SeriesCollection[1].Name });
            SeriesItem build = list.SeriesCollection[1].items[1];
            Assert.Equal("Build", build.Name);
            // Build in the act pair: start 5, end 11.
            Assert.Equal(5, build.YStartValue);
            Assert.Equal(11, build.YValue);

            DataTable days = Table(new[] { "task", "from", "to" }, new object[] { "Dig", "2024-03-01", "2024-03-09" });
            // With DateTime, the date strings are parsed into the date-time start and end fields
            // instead of the numeric ones.
            SeriesItem dig = new DrarevexEngine().GetSeriesListOfGantt(days, AxisDataType.DateTime, "task", "from", "to").SeriesCollection[0].items[0];
            Assert.Equal(new DateTime(2024, 3, 1), dig.YStartDateTimeValue);
            Assert.Equal(new DateTime(2024, 3, 9), dig.YDateTimeValue);
        }

        [Fact]
        public void StockReadsOpenCloseLowHighIntoOneCandleSeries()
        {
            DataTable dt = Table(new[] { "day", "open", "close", "low", "high" },
                new object[] { "2024-03-01", "10", "12", "9", "13" }, new object[] { "2024-03-02", "12", "11", "10", "14" });

            // With the flag true, the day column becomes a date X value and the X axis type
            // becomes DateTime.
            SeriesList list = new DrarevexEngine().GetSeriesListOfStock(dt, true, "day", "open", "close", "low", "high");

            Assert.Equal(ChartType.CandleStick, list.ChartType);
            Assert.Equal(AxisDataType.DateTime, list.AxisFactor.XAxis.DataType);
            Assert.Single(list.SeriesCollection);
            SeriesItem second = list.SeriesCollection[0].items[1];
            Assert.Equal(new DateTime(2024, 3, 2), second.XDateTimeValue);
            // The second row's 12, 11, 10 and 14 land in YStartValue, YValue, LowValue and
            // HighValue, in that order.
            Assert.Equal(new[] { 12.0, 11, 10, 14 }, new[] { second.YStartValue, second.YValue, second.LowValue, second.HighValue });
        }

        [Fact]
        public void BoxPlotGroupsRowsByGroupColumn()
        {
            DataTable dt = Table(new[] { "team", "score" },
                new object[] { "A", "3" }, new object[] { "B", "7" }, new object[] { "A", "5" });

            // Puts all rows into one series, each item tagged with its row's group rather than
            // split into a series per group.
            SeriesList list = new DrarevexEngine().GetSeriesListOfBoxPlot(dt, "team", "score");

            Assert.Equal(ChartType.BoxPlot, list.ChartType);
            Assert.Single(list.SeriesCollection);
            // Items keep table order, so A, B, A.
            Assert.Equal(new[] { "A", "B", "A" }, new[] { list.SeriesCollection[0].items[0].GroupName, list.SeriesCollection[0].items[1].GroupName, list.SeriesCollection[0].items[2].GroupName });
            Assert.Equal(7, list.SeriesCollection[0].items[1].YValue);
        }

        [Fact]
        public void VectorReadsForceDirectionStairAndSignsY()
        {
            DataTable dt = Table(new[] { "name", "force", "dir", "stair" },
                new object[] { "N", "4", "90", "3" }, new object[] { "S", "6", "200", "3" });

            // Column order is name, force, direction, stair.
            SeriesList list = new DrarevexEngine().GetSeriesListOfVector(dt, "name", "force", "dir", "stair");

            Assert.Equal(ChartType.Vector, list.ChartType);
            SeriesItem north = list.SeriesCollection[0].items[0];
            SeriesItem south = list.SeriesCollection[0].items[1];
            Assert.Equal(new[] { 4.0, 90, 3 }, new[] { north.Vector.Force, north.Vector.Direction, north.Vector.Stair });
            // YValue is not the force: direction 90 gives 5 and direction 200 gives -5, with
            // forces of 4 and 6.
            Assert.Equal(5, north.YValue);
            Assert.Equal(6, south.Vector.Force);
            Assert.Equal(-5, south.YValue);
        }
    }
}
