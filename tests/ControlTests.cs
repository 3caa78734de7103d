/*
 * Exercises the control through its context menu, raised mouse events and public commands,
 * comparing chart images before and after. Item finds a menu item by Name at any depth. Shot keeps
 * a separate copy of the current image. Changed, Share and Centre measure pixel differences,
 * colour shares and colour positions. Commands that open a modal dialog block PerformClick, so
 * Answer must be armed before the click. Its WinForms timer ticks on the message loop the dialog
 * runs, fills in or confirms the dialog, and records the texts. Temp gives a fresh path in a
 * shared temporary folder for files the commands write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Drarevex.WindowsForm4;
using Microsoft.Win32;
using Xunit;

namespace Drarevex.Tests
{
    /// <summary>
    /// The commands of the control as a program and its user give them: the context menu items
    /// (clicked on the menu the picture box carries), images, clipboard, printing, Excel export,
    /// data tables, real-time data, mouse events and the licence outcomes. Modal dialogs are
    /// answered by a timer that finds the open dialog form.
    /// </summary>
    public class ControlTests
    {
        /// <summary>
        /// Expected colours of the first and second series under the default palette.
        /// </summary>
        static readonly Color First = new Palette().DefaultColor1;
        static readonly Color Second = new Palette().DefaultColor2;

        static hElvoLio Drawn(ChartType type)
        {
            hElvoLio chart = Install.Chart();
            // Series A (10,30,20,40) and B (25,15,35,5) are the values the Excel export test
            // expects to find in the file.
            chart.DrawChart(Install.List(type, Install.Series("A", 10, 30, 20, 40), Install.Series("B", 25, 15, 35, 5)));
            return chart;
        }

        /// <summary>The item of the control's context menu, as the user reaches it by a right click.</summary>
        static ToolStripMenuItem Item(hElvoLio chart, string name)
        {
            // The first child control carries the context menu that the user reaches by
            // right-clicking the picture.
            return Item(chart.Controls[0].ContextMenuStrip.Items, name);
        }

        /// <summary>
        /// Depth-first search through sub-menus that returns the first item with a matching Name.
        /// It returns null when no item at any depth matches, and separators and other non-menu
        /// items are skipped.
        /// </summary>
        static ToolStripMenuItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                if (menu == null) continue;
                if (menu.Name == name) return menu;
                ToolStripMenuItem inner = Item(menu.DropDownItems, name);
                if (inner != null) return inner;
            }
            return null;
        }

        static Bitmap Shot(hElvoLio chart)
        {
            // Cloning gives an independent bitmap, so later drawing cannot change the snapshot.
            return (Bitmap)chart.ChartImage.Clone();
        }

        /// <summary>Share of pixels that differ between two pictures of the same size.</summary>
        static double Changed(Bitmap a, Bitmap b)
        {
            int n = 0;
            // Samples every second column and row, which is a quarter of the pixels, so the count
            // is multiplied by 4. For example, on 800x600, 3000 differing samples give
            // 12000/480000 = 0.025. Image b must be at least as large as a.
            for (int x = 0; x < a.Width; x += 2)
                for (int y = 0; y < a.Height; y += 2)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) n++;
            return n * 4.0 / (a.Width * a.Height);
        }

        static double Share(Bitmap image, Rectangle part, Color color)
        {
            // The region is cut out first, so Install.Share measures the share of that part only.
            using (Bitmap cut = image.Clone(part, image.PixelFormat))
                return Install.Share(cut, color);
        }

        /// <summary>
        /// Answers the next modal form the command opens: a file dialog gets the path typed into its
        /// file name box and Save pressed; any other form (message box, print dialog) is noted and
        /// closed with its default button. Returns the texts of the forms answered.
        /// </summary>
        static List<string> Answer(string path = null, int count = 1)
        {
            List<string> seen = new List<string>();
            // A WinForms timer ticks on the message loop that a modal dialog keeps running, so the
            // handler runs while the command's click is still blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                List<Form> forms = new List<Form>();
                // The open forms are copied first, because closing a dialog changes
                // Application.OpenForms while it is being looped over.
                foreach (Form form in Application.OpenForms) forms.Add(form);
                foreach (Form form in forms)
                {
                    if (!form.Modal || !form.Visible) continue;
                    // Stops before answering, so no further tick acts on the same dialog. It
                    // restarts only if more forms are expected.
                    timer.Stop();
                    // The message text is read from a non-public field when the form has one.
                    // Otherwise an empty text is recorded, so entries look like "title|text".
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(form.Text + "|" + (text == null ? "" : text.GetValue(form)));
                    Button ok = null;
                    foreach (Control c in form.Controls)
                    {
                        // Combo boxes whose text contains "files" are skipped. The others, such as
                        // the file name box, get the path.
                        if (c is ComboBox && path != null && c.Text.IndexOf("files") < 0) c.Text = path;
                        if (c is Button && (c.Text == "Save" || c.Text == "OK")) ok = (Button)c;
                    }
                    ok.PerformClick();
                    // count lets one arming answer a sequence, such as a save dialog followed by a
                    // confirmation box.
                    if (seen.Count < count) timer.Start();
                    return;
                }
            };
            timer.Start();
            // The list is empty when returned and fills in as the dialogs appear during the later
            // click.
            return seen;
        }

        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "drarevex-control-tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            // Removing any earlier file makes the existence and content checks reflect only this
            // run.
            File.Delete(path);
            return path;
        }

        // ---- Context menu ----

        [Fact]
        public void ChartTypeItemsRedrawEveryListAsTheirType()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            // The first series is given its own type, to show that a menu choice overrides it.
            chart.SeriesListDictionary[0].SeriesCollection[0].ChartType = ChartType.Line;
            Bitmap column = Shot(chart);
            // Two columns draw only the first two palette colours, so a third colour must be
            // absent before the pie.
            Assert.Equal(0, Install.Share(column, new Palette().DefaultColor3));

            Item(chart, "pieToolStripMenuItem").PerformClick();

            Assert.Equal(ChartType.Pie, chart.SeriesListDictionary[0].ChartType);
            // The series' own type gave way to the list's, which the engine copies into it.
            Assert.Equal(ChartType.Pie, chart.SeriesListDictionary[0].SeriesCollection[0].ChartType);
            // A pie gives each item its own colour: the third appears, which two columns never show.
            Assert.True(Install.Share(chart.ChartImage, new Palette().DefaultColor3) > 0.01);

            // Item names and the types they must set are parallel arrays.
            string[] items = { "lineToolStripMenuItem", "splineToolStripMenuItem", "columnToolStripMenuItem", "circularToolStripMenuItem", "pylamidToolStripMenuItem" };
            ChartType[] types = { ChartType.Line, ChartType.Spline, ChartType.Column, ChartType.Circular, ChartType.Pylamid };
            for (int i = 0; i < items.Length; i++)
            {
                Bitmap before = Shot(chart);
                Item(chart, items[i]).PerformClick();
                Assert.Equal(types[i], chart.SeriesListDictionary[0].ChartType);
                // Each choice must repaint more than 1% of the image and still show the first
                // series colour within tolerance 120.
                Assert.True(Changed(before, chart.ChartImage) > 0.01, items[i]);
                Assert.True(Install.Share(chart.ChartImage, First, 120) > 0.0005, items[i]);
            }
        }

        /// <summary>Mean position of the pixels near the colour, as a share of width and height.</summary>
        static PointF Centre(Bitmap image, Color color)
        {
            // Only exact ARGB matches are summed, sampling every second pixel. The mean is
            // returned as fractions of width and height, or PointF.Empty when the colour is
            // absent.
            double x = 0, y = 0;
            int n = 0;
            for (int i = 0; i < image.Width; i += 2)
                for (int j = 0; j < image.Height; j += 2)
                    if (image.GetPixel(i, j).ToArgb() == color.ToArgb()) { x += i; y += j; n++; }
            return n == 0 ? PointF.Empty : new PointF((float)(x / n / image.Width), (float)(y / n / image.Height));
        }

        [Fact]
        public void LegendItemsShowAndPlaceTheLegend()
        {
            hElvoLio chart = Drawn(ChartType.Pie);
            Assert.False(chart.LegendBox.Visible);
            // Magenta is not among the chart's colours, so its centre shows where the legend box
            // lies.
            chart.LegendBox.BackColor = Color.Magenta;

            Item(chart, "legendViewToolStripMenuItem").PerformClick();
            Assert.True(Item(chart, "legendViewToolStripMenuItem").Checked);
            // The default legend position puts the box in the right quarter.
            Assert.True(Centre(chart.ChartImage, Color.Magenta).X > 0.75);
            // Without auto setting the items already there are drawn again, not added again.
            chart.LegendBox.IsAutoSetting = false;
            chart.SeriesListDictionary[0].Legend.IsAutoSetting = false;
            chart.DrawChart();
            // Drawing again with auto setting off must keep the single legend item instead of
            // adding a second.
            Assert.Single(chart.LegendBox.LegendBoxItems);
            Assert.True(Centre(chart.ChartImage, Color.Magenta).X > 0.75);
            chart.LegendBox.IsAutoSetting = true;
            chart.SeriesListDictionary[0].Legend.IsAutoSetting = true;

            Item(chart, "topToolStripMenuItem").PerformClick();
            Assert.Equal(LegendLocation.Top, chart.LegendBox.Location);
            Assert.True(Centre(chart.ChartImage, Color.Magenta).Y < 0.25);

            Item(chart, "bottomToolStripMenuItem").PerformClick();
            Assert.True(Centre(chart.ChartImage, Color.Magenta).Y > 0.75);

            Item(chart, "leftToolStripMenuItem").PerformClick();
            Assert.True(Centre(chart.ChartImage, Color.Magenta).X < 0.25);

            // The default item returns the legend to the right. Its check mark replaces the one on
            // the left item.
            Item(chart, "defaultToolStripMenuItem1").PerformClick();
            Assert.True(Centre(chart.ChartImage, Color.Magenta).X > 0.75);
            Assert.True(Item(chart, "defaultToolStripMenuItem1").Checked && !Item(chart, "leftToolStripMenuItem").Checked);

            Item(chart, "legendViewToolStripMenuItem").PerformClick();
            // Hiding the legend must remove every magenta pixel.
            Assert.Equal(PointF.Empty, Centre(chart.ChartImage, Color.Magenta));
        }

        [Fact]
        public void LegendTypeItemsWriteValuesBesideTheNames()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            chart.LegendBox.Visible = true;
            chart.DrawChart();
            Bitmap plain = Shot(chart);
            // The rows of the legend, across the whole width: the text beside the names grows.
            Rectangle legend = new Rectangle(0, 28, plain.Width, 28);

            string[] items = { "valueToolStripMenuItem", "percentToolStripMenuItem", "valuepercentToolStripMenuItem" };
            LegendFormat[] formats = { LegendFormat.Value_Icon_Name, LegendFormat.Percent_Icon_Name, LegendFormat.Value_Percent_Icon_Name };
            // Ink is the share of near-black pixels within tolerance 200 in the legend rows,
            // starting from the plain name format.
            double last = Share(plain, legend, Color.Black, 200);
            for (int i = 0; i < items.Length; i++)
            {
                Item(chart, items[i]).PerformClick();
                Assert.Equal(formats[i], chart.LegendBox.LegendFormat);
                // Each format writes more text into the legend than the one before.
                double ink = Share(chart.ChartImage, legend, Color.Black, 200);
                Assert.True(ink > last, items[i]);
                last = ink;
            }
            // Clicking the selected format again turns it off, back to Icon_Name, and the image
            // must match the plain one pixel for pixel.
            Item(chart, "valuepercentToolStripMenuItem").PerformClick();
            Assert.Equal(LegendFormat.Icon_Name, chart.LegendBox.LegendFormat);
            Assert.Equal(0, Changed(plain, chart.ChartImage));
        }

        /// <summary>
        /// Same as the other Share overload, but with a colour tolerance.
        /// </summary>
        static double Share(Bitmap image, Rectangle part, Color color, int tolerance)
        {
            using (Bitmap cut = image.Clone(part, image.PixelFormat))
                return Install.Share(cut, color, tolerance);
        }

        [Fact]
        public void ThreeDItemDrawsDepthAndTurnsBack()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            Bitmap flat = Shot(chart);
            // The hidden 3D item is shown by a program that wants it; clicking it works the same.
            Item(chart, "is3dToolStripMenuItem").PerformClick();
            Assert.True(chart.SeriesListDictionary[0].IsShow3D);
            // The side faces are the series colour darkened to two thirds.
            Color side = Color.FromArgb(First.R * 2 / 3, First.G * 2 / 3, First.B * 2 / 3);
            // Side colour example: a channel of 90 becomes 60. The flat chart has none of it, and
            // the 3D chart covers more than 1% with it.
            Assert.Equal(0, Install.Share(flat, side, 10));
            Assert.True(Install.Share(chart.ChartImage, side, 10) > 0.01);

            Item(chart, "is3dToolStripMenuItem").PerformClick();
            Assert.False(chart.SeriesListDictionary[0].IsShow3D);
            // Turning 3D off must give back exactly the flat image.
            Assert.Equal(0, Changed(flat, chart.ChartImage));
        }

        [Fact]
        public void FigureAndStackedSumItemsWriteNumbersAboveTheBars()
        {
            hElvoLio chart = Install.Chart();
            chart.DrawChart(Install.List(ChartType.StackedColumn, Install.Series("A", 10, 20), Install.Series("B", 5, 10)));
            Bitmap plain = Shot(chart);

            Item(chart, "isfigureToolStripMenuItem").PerformClick();
            // Only item 0 of the second series is checked for the figure flag.
            Assert.True(chart.SeriesListDictionary[0].SeriesCollection[1].items[0].IsShowFigureText);
            Bitmap figures = Shot(chart);
            // The figure texts must change at least 0.05% of the pixels.
            Assert.True(Changed(plain, figures) > 0.0005);

            Item(chart, "sumviewToolStripMenuItem").PerformClick();
            Assert.True(chart.SeriesListDictionary[0].IsShowStackedSumFigures);
            // The sums are written in black above each stack.
            Assert.True(Install.Share(chart.ChartImage, Color.Black, 60) > Install.Share(figures, Color.Black, 60));
        }

        [Fact]
        public void GridItemsChangeTheGridLines()
        {
            hElvoLio chart = Drawn(ChartType.Line);
            // The background grid colour is turned off first, and that drawing, with both grid
            // directions, is the baseline.
            Item(chart, "isbackgridToolStripMenuItem").PerformClick();
            Bitmap both = Shot(chart);
            Assert.False(chart.SeriesListDictionary[0].GraphArea.Grid.IsBackGridColor);

            string[] items = { "verticalToolStripMenuItem", "horizonToolStripMenuItem", "noneToolStripMenuItem1", "bothToolStripMenuItem" };
            GridDirection[] directions = { GridDirection.Vertical, GridDirection.Horizontal, GridDirection.None, GridDirection.Both };
            Bitmap before = both;
            // Each direction must change the image from the one before it. Ending on Both must
            // restore the baseline exactly.
            for (int i = 0; i < items.Length; i++)
            {
                Item(chart, items[i]).PerformClick();
                Assert.Equal(directions[i], chart.SeriesListDictionary[0].GraphArea.Grid.GridDirection);
                Assert.True(Item(chart, items[i]).Checked);
                Assert.True(Changed(before, chart.ChartImage) > 0.0005, items[i]);
                before = Shot(chart);
            }
            Assert.Equal(0, Changed(both, chart.ChartImage));
        }

        [Fact]
        public void ContextMenuCreatedEventShowsUserItemsAndHidesOthers()
        {
            List<ContextMenuType> raised = new List<ContextMenuType>();
            List<object> clicks = new List<object>();
            Form form = new Form();
            hElvoLio chart = new hElvoLio();
            chart.Dock = DockStyle.Fill;
            // The handler runs once per menu type while the menu is built. Setting Cancel to false
            // with a name and click handler shows a user item, and Cancel set to true hides a
            // built-in one.
            chart.ChartContextMenuCreated += (s, e) =>
            {
                raised.Add(e.ContextMenuType);
                if (e.ContextMenuType == ContextMenuType.UserMenu1)
                {
                    e.Cancel = false;
                    e.Name = "My command";
                    e.Click += (o, a) => clicks.Add(((ContextMenuEventArgs)o).ContextMenuType);
                }
                if (e.ContextMenuType == ContextMenuType.Copy) e.Cancel = true;
            };
            form.Controls.Add(chart);
            // Showing the form and pumping messages creates the control, which builds the menu and
            // raises the event.
            form.Show();
            Application.DoEvents();

            // The event is raised exactly once for each ContextMenuType value.
            Assert.Equal(Enum.GetValues(typeof(ContextMenuType)).Length, raised.Count);
            ToolStripItemCollection items = chart.Controls[0].ContextMenuStrip.Items;
            // Menu items are indexed by the enum value of their type.
            Assert.True(items[(int)ContextMenuType.UserMenu1].Available);
            Assert.Equal("My command", items[(int)ContextMenuType.UserMenu1].Text);
            // UserMenu2 was not enabled by the handler, so it stays hidden.
            Assert.False(items[(int)ContextMenuType.UserMenu2].Available);
            Assert.False(items[(int)ContextMenuType.Copy].Available);
            Assert.True(items[(int)ContextMenuType.Image].Available);

            items[(int)ContextMenuType.UserMenu1].PerformClick();
            // The click handler's sender is the ContextMenuEventArgs, which carries the item's
            // type.
            Assert.Equal(new object[] { ContextMenuType.UserMenu1 }, clicks.ToArray());
        }

        // ---- Image, clipboard, print, Excel ----

        [Fact]
        public void ImageItemsSaveThePictureInTheirFormat()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            string[] items = { "pNGToolStripMenuItem", "jPGToolStripMenuItem", "gIFToolStripMenuItem", "bMPToolStripMenuItem" };
            ImageFormat[] formats = { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Gif, ImageFormat.Bmp };
            for (int i = 0; i < items.Length; i++)
            {
                // The extension comes from the format's name, giving names such as chart0.Png.
                string path = Temp("chart" + i + "." + formats[i]);
                // Armed before the click, because the save dialog blocks PerformClick until
                // answered.
                Answer(path);
                Item(chart, items[i]).PerformClick();

                Assert.Equal(path, chart.ChartFileName);
                using (Bitmap saved = new Bitmap(path))
                {
                    // The file's raw format must match the chosen format, and its size must match
                    // the chart image.
                    Assert.Equal(formats[i].Guid, saved.RawFormat.Guid);
                    Assert.Equal(chart.ChartImage.Size, saved.Size);
                    Assert.True(Install.Share(saved, First, 60) > 0.01, items[i]);
                }
            }
        }

        [Fact]
        public void SaveImageToABadPathTellsWhyInMessage()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            string path = Path.Combine(Install.Store, "no such folder", "chart.png");
            // Saving into a folder that does not exist still records the file name. It leaves a
            // reason in Message and writes no file.
            chart.SaveImage(path, ImageFormat.Png);
            Assert.Equal(path, chart.ChartFileName);
            Assert.False(string.IsNullOrEmpty(chart.Message));
            Assert.False(File.Exists(path));

            chart.SaveImage(Temp("chart.png"), ImageFormat.Png);
            // A later successful save clears Message to null.
            Assert.Null(chart.Message);
        }

        [Fact]
        public void CopyItemPutsThePictureOnTheClipboard()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            Clipboard.Clear();
            Assert.False(Clipboard.ContainsImage());
            List<string> told = Answer();

            Item(chart, "copyToolStripMenuItem1").PerformClick();

            // Mono's clipboard holds the image but does not hand its pixels back.
            Assert.True(Clipboard.ContainsImage());
            // The confirmation box has an empty title and the expected clipboard message text.
            Assert.Equal("|차트 이미지를 클립보드에 복사했습니다.", told[0]);
        }

        [Fact]
        public void PrintItemRaisesChartPrintingThatPrintsThePageWithTheChart()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            Bitmap page = new Bitmap(800, 600);
            chart.ChartPrinting += (s, e) =>
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    Rectangle bounds = new Rectangle(0, 0, page.Width, page.Height);
                    ((hElvoLio)s).doc_PrintPage(s, new PrintPageEventArgs(g, bounds, bounds, null));
                }
            };

            Item(chart, "printToolStripMenuItem").PerformClick();

            // The chart is drawn at (10,10), at its own size.
            Bitmap image = chart.ChartImage;
            // The region of the page at (10,10), the chart's size, must equal the chart image
            // pixel for pixel.
            Assert.Equal(0, Changed(image, page.Clone(new Rectangle(10, 10, image.Width, image.Height), page.PixelFormat)));
            // Pixel (5,5) lies in the margin left of and above the chart, so it must stay white.
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(5, 5).ToArgb());
        }

        [Fact]
        public void ExcelItemWritesSeriesNamesAndValues()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            string path = Temp("chart.xls");
            // Two forms are expected: the save dialog, then the confirmation, which is
            // answered[1].
            List<string> answered = Answer(path, 2);

            Item(chart, "excelToolStripMenuItem").PerformClick();

            Assert.Equal("|저장되었습니다.", answered[1]);
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("[Sheet1]", lines[0]);
            Assert.Equal("Name\tA\tB", lines[1]);
            Assert.Equal("I0\t10\t25", lines[2]);
            Assert.Equal("I3\t40\t5", lines[5]);
            Assert.Equal("[Sheet2]", lines[6]);
        }

        [Fact]
        public void ExcelWritesXDatesInTheXFormatAndANumberGanttAsNumbers()
        {
            hElvoLio chart = Install.Chart();
            SeriesList line = Install.List(ChartType.Line, Install.Series("A", 10, 30));
            line.AxisFactor.XAxis.DataType = AxisDataType.DateTime;
            line.AxisFactor.XAxis.DateTimeFormat = "yyyy-MM-dd";
            line.SeriesCollection[0].items[0].XDateTimeValue = new DateTime(2023, 1, 5);
            line.SeriesCollection[0].items[1].XDateTimeValue = new DateTime(2024, 1, 5);
            DataTable tasks = new DataTable();
            foreach (string column in new[] { "task", "from", "to" }) tasks.Columns.Add(column);
            tasks.Rows.Add("Dig", "1", "5");
            tasks.Rows.Add("Build", "3", "8");
            SeriesListDictionary lists = new SeriesListDictionary();
            lists.Add(line);
            // The Gantt list is built from the table's task, from and to columns as numbers.
            SeriesList gantt = new DrarevexEngine().GetSeriesListOfGantt(tasks, AxisDataType.Number, "task", "from", "to");
            gantt.ChartType = ChartType.Gantt;
            lists.Add(gantt);
            chart.DrawChart(lists);
            string path = Temp("dates.xls");
            Answer(path, 2);

            Item(chart, "excelToolStripMenuItem").PerformClick();

            string[] lines = File.ReadAllLines(path);
            Assert.Equal(new[] { "2023-01-05\t10", "2024-01-05\t30" }, new[] { lines[2], lines[3] });
            // StartsWith because more columns follow the task, start and end.
            Assert.StartsWith("Dig\t1\t5\t", lines[6]);
            Assert.StartsWith("Build\t3\t8\t", lines[7]);
        }

        [Fact]
        public void ExportExcelWithNoSeriesSaysSo()
        {
            hElvoLio chart = Install.Chart();
            List<string> told = Answer();
            Item(chart, "excelToolStripMenuItem").PerformClick();
            // With no series, export stops with an error message ending in "No Series".
            Assert.Equal("|엑셀파일을 생성할 수 없습니다 : No Series", told[0]);
        }

        // ---- Data ----

        [Fact]
        public void DataTableIsDrawnOnceAChartTypeIsChosen()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Month");
            table.Columns.Add("Sales", typeof(double));
            table.Columns.Add("Costs", typeof(double));
            table.Rows.Add("Jan", 10, 5);
            table.Rows.Add("Feb", 30, 15);
            hElvoLio chart = Install.Chart();

            // Drawing a table alone shows no series colour. The series appear only once a chart
            // type is chosen from the menu.
            chart.DrawChart(table, "Month", "Sales", "Costs");
            Assert.Equal(0, Install.Share(chart.ChartImage, First));
            Item(chart, "columnToolStripMenuItem").PerformClick();

            SeriesCollection series = chart.SeriesListDictionary[0].SeriesCollection;
            Assert.Equal("Costs", series[1].Name);
            // Item names come from the Month column, and each value column becomes a series in the
            // given order.
            Assert.Equal("Feb", series[1].items[1].Name);
            Assert.Equal(15, series[1].items[1].YValue);
            Assert.True(Install.Share(chart.ChartImage, First) > 0.01);
            Assert.True(Install.Share(chart.ChartImage, Second) > 0.005);
        }

        static hElvoLio RealTime()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            // Two real-time attributes are added, one for each series of the drawn chart.
            chart.RealTimeList.Add(new DrarevexRealTimeAttribute());
            chart.RealTimeList.Add(new DrarevexRealTimeAttribute());
            return chart;
        }

        static double[] Values(hElvoLio chart, int series)
        {
            List<double> values = new List<double>();
            foreach (SeriesItem item in chart.SeriesListDictionary[0].SeriesCollection[series].items) values.Add(item.YValue);
            return values.ToArray();
        }

        [Fact]
        public void RealTimeValueKeepsTheLastPoints()
        {
            hElvoLio chart = RealTime();
            // Feeding 10 to 50 with a window of 3 keeps 30, 40 and 50 in the first series. The
            // second series keeps its original values.
            for (int i = 1; i <= 5; i++) chart.DrawRealTimeChart(i * 10.0, 3);
            Assert.Equal(new double[] { 30, 40, 50 }, Values(chart, 0));
            Assert.Equal(new double[] { 25, 15, 35, 5 }, Values(chart, 1));
            Assert.True(Install.Share(chart.ChartImage, First) > 0.001);
        }

        [Fact]
        public void RealTimeSeriesItemKeepsTheLastItems()
        {
            hElvoLio chart = RealTime();
            SeriesItem last = null;
            for (int i = 1; i <= 4; i++) chart.DrawRealTimeChart(last = new SeriesItem(i * 10.0), 2);
            Assert.Equal(new double[] { 30, 40 }, Values(chart, 0));
            // The window keeps the given SeriesItem object itself, not a copy of its value.
            Assert.Same(last, chart.SeriesListDictionary[0].SeriesCollection[0].items[1]);
        }

        [Fact]
        public void RealTimeValuesGoOneToEachSeries()
        {
            hElvoLio chart = RealTime();
            // The first argument is the window size. Each following value goes to the series at
            // its position, so the first series keeps 2, 3 and 4 of 1 to 4.
            for (int i = 1; i <= 4; i++) chart.DrawRealTimeChart(3, i * 1.0, i * 2.0);
            Assert.Equal(new double[] { 2, 3, 4 }, Values(chart, 0));
            Assert.Equal(new double[] { 4, 6, 8 }, Values(chart, 1));
            Assert.True(Install.Share(chart.ChartImage, Second) > 0.001);
        }

        [Fact]
        public void RealTimeSeriesItemsGoOneToEachSeries()
        {
            hElvoLio chart = RealTime();
            // With a window of 2, each series keeps its last two items.
            for (int i = 1; i <= 4; i++) chart.DrawRealTimeChart(2, new SeriesItem(i * 1.0), new SeriesItem(i * 2.0));
            Assert.Equal(new double[] { 3, 4 }, Values(chart, 0));
            Assert.Equal(new double[] { 6, 8 }, Values(chart, 1));
        }

        [Fact]
        public void ResetRealTimeDataStartsANewWindow()
        {
            hElvoLio chart = RealTime();
            for (int i = 1; i <= 3; i++) chart.DrawRealTimeChart(i * 10.0, 3);
            chart.ResetRealTimeData();
            chart.DrawRealTimeChart(70.0, 2);
            // After the reset, a window of 2 holds a zero followed by the new value 70.
            Assert.Equal(new double[] { 0, 70 }, Values(chart, 0));
        }

        [Fact]
        public void ResetDataEmptiesTheSeriesButKeepsThem()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            Assert.True(Install.Share(chart.ChartImage, First) > 0.01);
            chart.ResetData();
            // ResetData keeps the series and their names but empties their items, so nothing in
            // the series colours is drawn.
            Assert.Equal("B", chart.SeriesListDictionary[0].SeriesCollection[1].Name);
            Assert.All(chart.SeriesListDictionary[0].SeriesCollection, series => Assert.Empty(series.items));
            Assert.Equal(0, Install.Share(chart.ChartImage, First));
        }

        [Fact]
        public void ResetAllStartsOverWithNewSettings()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            LegendBox legend = chart.LegendBox;
            chart.ResetAll();
            Assert.Empty(chart.SeriesListDictionary);
            // ResetAll removes every list and replaces the legend box with a new instance.
            Assert.NotSame(legend, chart.LegendBox);
            Assert.Equal(0, Install.Share(chart.ChartImage, First));
        }

        // ---- Mouse ----

        static void Raise(Control control, string method, EventArgs e)
        {
            // Calls the protected OnXxx method of Control, which raises the event as real input
            // would.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        [Fact]
        public void MouseEventsOfThePictureAreRaisedByTheControl()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            List<string> log = new List<string>();
            chart.ChartClick += (s, e) => log.Add("Click" + (s == chart));
            chart.ChartDoubleClick += (s, e) => log.Add("DoubleClick");
            chart.ChartMouseClick += (s, e) => log.Add("MouseClick" + e.Location);
            chart.ChartMouseDoubleClick += (s, e) => log.Add("MouseDoubleClick" + e.Clicks);
            chart.ChartMouseDown += (s, e) => log.Add("Down" + e.Button);
            chart.ChartMouseMove += (s, e) => log.Add("Move" + e.Location);
            chart.ChartMouseUp += (s, e) => log.Add("Up");
            chart.ChartMouseHover += (s, e) => log.Add("Hover");
            chart.ChartMouseEnter += (s, e) => log.Add("Enter");
            chart.ChartMouseLeave += (s, e) => log.Add("Leave");
            Control picture = chart.Controls[0];

            Raise(picture, "OnMouseEnter", EventArgs.Empty);
            Raise(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 40, 50, 0));
            Raise(picture, "OnMouseHover", EventArgs.Empty);
            Raise(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 40, 50, 0));
            Raise(picture, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 40, 50, 0));
            Raise(picture, "OnClick", EventArgs.Empty);
            Raise(picture, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 40, 50, 0));
            Raise(picture, "OnDoubleClick", EventArgs.Empty);
            Raise(picture, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 40, 50, 0));
            Raise(picture, "OnMouseLeave", EventArgs.Empty);

            // The control must raise its events in the same order as the picture's, with the
            // control as sender (ClickTrue) and the picture's arguments passed on.
            Assert.Equal(new[] { "Enter", "Move{X=40,Y=50}", "Hover", "DownRight", "Up", "ClickTrue", "MouseClick{X=40,Y=50}", "DoubleClick", "MouseDoubleClick2", "Leave" }, log.ToArray());
        }

        [Fact]
        public void DragTracksTheRectangleAndRaisesChartMouseDrag()
        {
            hElvoLio chart = Drawn(ChartType.Column);
            chart.IsDrag = true;
            List<Rectangle> drags = new List<Rectangle>();
            chart.ChartMouseDrag += (s, e) => drags.Add(chart.DragRectangle);
            Control picture = chart.Controls[0];
            Point origin = picture.PointToScreen(Point.Empty);

            Raise(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 60, 0));
            Raise(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 150, 120, 0));
            // The drag rectangle is in screen coordinates. Its origin is the picture's screen
            // origin plus (50,60), and its size is (150-50, 120-60) = (100,60).
            Assert.Equal(new Rectangle(origin.X + 50, origin.Y + 60, 100, 60), chart.DragRectangle);
            Raise(picture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 150, 120, 0));

            // ChartMouseDrag is raised once, on mouse up, with the final rectangle. The rectangle
            // is then reset to empty.
            Assert.Equal(new[] { new Rectangle(origin.X + 50, origin.Y + 60, 100, 60) }, drags.ToArray());
            Assert.Equal(Rectangle.Empty, chart.DragRectangle);
        }

        // ---- Licence ----

        [Fact]
        public void LicenceOutcomesOtherThanTrialDrawTheirMessageInsteadOfTheChart()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.Column, Install.Series("A", 10, 30, 20, 40));
            string licence = Path.Combine(Install.Store, "install", "license4.hpo");
            // A licence file naming another machine produces error 1. It is deleted in finally so
            // later tests are unaffected.
            File.WriteAllText(licence, "<hpo><hpo4ky1>a</hpo4ky1><hpo4ky2>b</hpo4ky2><hpo4ky3>another machine</hpo4ky3><hpo4ky4>d</hpo4ky4></hpo>");
            try { chart.DrawChart(list); }
            finally { File.Delete(licence); }
            Bitmap error1 = Shot(chart);

            object folder;
            // Removing the registry value that points to the key folder produces error 4. The
            // value is put back in finally.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Install.Key, true))
            {
                folder = key.GetValue("keypathf4");
                key.DeleteValue("keypathf4");
            }
            try { chart.DrawChart(list); }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Install.Key, true)) key.SetValue("keypathf4", folder);
            }
            Bitmap error4 = Shot(chart);

            // The message text is expected in the middle third of the image's height.
            Rectangle middle = new Rectangle(0, error1.Height / 3, error1.Width, error1.Height / 3);
            foreach (Bitmap error in new[] { error1, error4 })
            {
                Assert.Equal(0, Install.Share(error, First));
                Assert.True(Share(error, middle, Color.Black, 200) > 0.001);
            }
            // Error 1 names the licence file and what was compared, which takes more lines than error 4.
            Assert.True(Share(error1, middle, Color.Black, 200) > 2 * Share(error4, middle, Color.Black, 200));

            // With the licence file and registry value restored, the chart draws normally again.
            chart.DrawChart(list);
            Assert.True(Install.Share(chart.ChartImage, First) > 0.01);
        }

        [Fact]
        public void ExceptionWhileDrawingInTrialIsDrawnAsError4()
        {
            hElvoLio chart = Install.Chart();
            SeriesList list = Install.List(ChartType.ImageBar, Install.Series("A", 10, 30, 20, 40));
            // An image bar path to a file that does not exist makes drawing fail. The failure is
            // drawn as an error 4 message instead of the chart.
            list.SeriesCollection[0].Column.ImagesBarPath = Temp("missing.png");
            chart.DrawChart(list);
            Bitmap error4 = Shot(chart);
            Assert.Equal(0, Install.Share(error4, First));
            Assert.True(Share(error4, new Rectangle(0, error4.Height / 3, error4.Width, error4.Height / 3), Color.Black, 200) > 0.001);
        }
    }
}
