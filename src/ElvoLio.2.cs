/*
 * Renders one or more series lists into a GDI+ bitmap. DrawChart stores the lists and calls
 * DrawCoreChart. That method first lays out the frame, title, footer, inner area and legend size
 * through DrawDefault, then splits the inner area among the lists with SetGraphAreas. For each
 * list it fills in defaults, validates, draws the legend and hands every series to a graph from
 * GraphFactory inside a frame drawer from DrawerFactory. The steps share state through fields and
 * properties such as ChartGraphic, Layout, LegendBox and InnerRecPaddings, so their order matters.
 * In scroll mode DrawCoreChart skips DrawDefault and relies on an earlier DrawDefault2, and a
 * completed draw ends in Dispose unless IsDisposable is false.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace Drarevex
{
    /// <summary>
    /// Sealed chart type whose drawing methods create GDI+ brushes, pens, bitmaps and a Graphics at
    /// draw time. Dispose releases the brushes, pens and ChartGraphic. DrawCoreChart calls Dispose
    /// by itself at the end of a completed draw when IsDisposable is true, so a caller that wants
    /// to keep drawing on ChartGraphic afterwards has to turn IsDisposable off first. ChartImage is
    /// not released by Dispose, so the finished picture stays readable after the automatic call.
    /// </summary>
    public sealed class ElvoLio : BaseChart, IDisposable 
    {

        #region H!ppoChart : 사용자 Property 제공

        # region H!ppoChart : Authentications

        /// <summary>
        /// Gate checked first by CheckValidation. While it is false, validation stops at once,
        /// draws AuthenErrorMessage through ProcessValidation and returns false. The field starts
        /// false, so a chart whose flag is never set fails on its first list, and a non-trial chart
        /// then ends the draw with IsComplete false.
        /// </summary>
        bool _IsAuthentications;
        internal bool IsAuthentications
        {
            get { return _IsAuthentications; }
            set { _IsAuthentications = value; }
        }

        /// <summary>
        /// Message used by CheckValidation when IsAuthentications is false. It becomes ErrorMessage
        /// and is drawn into the inner area by ReportError.
        /// </summary>
        string _AuthenErrorMessage;
        internal string AuthenErrorMessage
        {
            get { return _AuthenErrorMessage; }
            set { _AuthenErrorMessage = value; }
        }

        /// <summary>
        /// Trial switch read by DrawCoreChart. When it is true, a failed validation does not end
        /// the draw: the check runs for the first list only, the error text stays on the image and
        /// drawing goes on. A hatched watermark is then written across each list's graph area after
        /// that list's graph is drawn.
        /// </summary>
        bool _IsTrial = false;
        internal bool IsTrial
        {
            get
            {
                return _IsTrial;
            }
            set
            {
                _IsTrial = value;
            }
        }

        DateTime _TrialExpiredDate = DateTime.Now;

        internal DateTime TrialExpiredDate
        {
            get
            {
                return _TrialExpiredDate;
            }
            set
            {
                _TrialExpiredDate = value;
            }
        }
        #endregion
        bool _IsEmptyanalysis = true;

        public bool IsEmptyanalysis
        {
            get
            {
                return _IsEmptyanalysis;
            }
            set
            {
                _IsEmptyanalysis = value;
            }
        }

        /// <summary>
        /// Scroll mode flag. When it is set, DrawCoreChart sizes ChartImage from the graph width
        /// and height given to the four-argument constructor instead of the whole chart, skips
        /// DrawDefault, clears only the inner area and draws the legend onto BaseGraphic.
        /// GetTitleHeightRate returns 1 in this mode, and DrawInnerRectangle measures with
        /// BaseGraphic and sets the inner rectangle to the fixed graph size. DrawDefault2 therefore
        /// has to run before DrawChart in this mode.
        /// </summary>
        bool _IsScroll = false;
        public bool IsScroll
        {
            get { return _IsScroll; }
            set { _IsScroll = value; }
        }
        /// <summary>
        /// Counter that MakeWorflowMessages writes in front of each message it appends to
        /// WorkFlowMessage and then raises by one, so entries are numbered 0, 1, 2 and so on when
        /// it starts at 0.
        /// </summary>
        int _WorkFlowStepIndex = 0;

        public int WorkFlowStepIndex
        {
            get { return _WorkFlowStepIndex; }
            set { _WorkFlowStepIndex = value; }
        }


        /// <summary>
        /// Text built up by MakeWorflowMessages, one entry per call, each on a new line and
        /// starting with the step number and a period. The field starts null, and C# string
        /// concatenation treats null as empty, so the first call needs no setup.
        /// </summary>
        string _WorkFlowMessage;

        public string WorkFlowMessage
        {
            get { return _WorkFlowMessage; }
            set { _WorkFlowMessage = value; }
        }

        DataTable _ChartSource;

        public DataTable ChartSource
        {
            get { return _ChartSource; }
            set { _ChartSource = value; }
        }

        string _NameColumn;

        public string NameColumn
        {
            get { return _NameColumn; }
            set { _NameColumn = value; }
        }

        string[] _ValueColumns;

        public string[] ValueColumns
        {
            get { return _ValueColumns; }
            set { _ValueColumns = value; }
        }

        /// <summary>
        /// Auto-dispose switch, on by default. DrawCoreChart calls Dispose after setting
        /// IsComplete, so ChartGraphic and the brushes and pens are released once DrawChart
        /// returns. A failed non-trial validation returns early and skips this call, which leaves
        /// those objects alive until the caller calls Dispose.
        /// </summary>
        bool _IsDisposable = true;
        
        public bool IsDisposable
        {
            get { return _IsDisposable; }
            set { _IsDisposable = value; }
        }
        /// <summary>
        /// Becomes true only at the end of DrawCoreChart, after every list has been handled. A
        /// non-trial validation failure sets it false and returns, and ReportError sets it false
        /// whenever it draws a message. In trial mode a failed check is followed by the end of the
        /// draw, so the flag then reads true. Callers can only read it.
        /// </summary>
        bool _IsComplete = false;

        public bool IsComplete
        {

            get { return _IsComplete; }
        }


        /// <summary>
        /// Last message passed to ProcessValidation. Nothing in this class resets it when a new
        /// draw starts, so after a failed draw followed by a good one it still holds the earlier
        /// text. Read IsComplete to learn how the latest draw ended.
        /// </summary>
        string _ErrorMessage;

        public string ErrorMessage
        {

            get { return _ErrorMessage; }

        }
        #endregion

        #region Member Variables
        # region H!ppoChart : Resource

        /// <summary>
        /// Loads the gauge background bitmaps by resource name from the executing assembly's
        /// embedded resources under this base name. DrawCoreChart casts each GetObject result to
        /// Bitmap. ResourceManager.GetObject returns null for a name that is not in the resource
        /// set, and that null is then stored as the background image.
        /// </summary>
        ResourceManager resourceManager = new ResourceManager("Drarevex.WindowsForm4.Properties.Resources", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Gap kept between neighboring graph areas. SetGraphAreas subtracts it from each area's
        /// size and uses half of it as the offset of the first area.
        /// </summary>
        float CgraphSpan = Figures.InnerVSGraphAreaSpan;
        
        #endregion

        /// <summary>
        /// Graph size for scroll mode. Only the four-argument constructor sets it; with the other
        /// constructors it stays 0. DrawCoreChart creates ChartImage from these values in scroll
        /// mode, and a Bitmap with a width or height of 0 throws ArgumentException, so scroll mode
        /// needs that constructor. DrawInnerRectangle also uses the values as the inner rectangle
        /// size.
        /// </summary>
        float _GraphWidth;
        float _GraphHeight;

        /// <summary>
        /// Graph for the series being drawn. DrawCoreChart gets a new one from GraphFactory for
        /// each series and disposes it once that series' figure texts are written.
        /// </summary>
        BaseGraph graph;
        Palette p;

        /// <summary>
        /// Brushes and pens for the frame, title and footer. DrawFullRectangle creates the frame
        /// ones on each call from the Designer colors, and DrawCoreChart reuses the inner
        /// background brush in scroll mode. The title and logo brushes start from the palette in
        /// InitChart and are replaced when a label has its own color. DisposeResource frees
        /// whichever of them exist.
        /// </summary>
        SolidBrush brBackColor;
        SolidBrush brTitleColor;
        SolidBrush brLogoColor;
        SolidBrush brInnerBackColor;
        Pen pnBorderLineColor;
        Pen pnInnerLineColor;

        SolidBrush SolBrushgraphAreaBackColor;
        Pen PengraphAreaBorderColor;
         
        #endregion
        #region H!ppoChart : Constructor
        /// <summary>
        /// Leaves the size unset. Width2 and Height2 must have values before DrawDefault builds the
        /// bitmap from them.
        /// </summary>
        public ElvoLio()
        {
            InitChart();
        }

        /// <summary>
        /// Outer chart size in pixels. The graph size stays 0, so this form does not suit scroll
        /// mode.
        /// </summary>
        public ElvoLio(float width, float height)
        {
            InitChart();
            Width2 = width;
            Height2 = height;
        }

        /// <summary>
        /// Outer size plus the fixed graph size that scroll mode uses for ChartImage and for the
        /// inner rectangle.
        /// </summary>
        public ElvoLio(float width, float height, float width2, float height2)
        {
            InitChart();
            Width2 = width;
            Height2 = height;
            _GraphWidth = width2;
            _GraphHeight = height2;
        }

        /// <summary>
        /// Called first by every constructor, so the palette and the title and footer brushes exist
        /// before any drawing. DrawTitle and DrawLogo draw with these defaults unless the label's
        /// ForeColor is set.
        /// </summary>
        private void InitChart()
        {
            p = new Palette();
            brTitleColor = new SolidBrush(p.DefaultTitleColor);
            brLogoColor = new SolidBrush(p.DefaultLogoColor);
        }

        #endregion

        #region ElvoLio : Drawing Chart

        /// <summary>
        /// Builds ChartImage at the outer size, truncated to whole pixels (400.7 becomes 400), and
        /// draws the fixed parts in an order the methods rely on. DrawFullRectangle sets
        /// ChartRectangle and the border pen that DrawLogo uses to place the footer.
        /// DrawInnerRectangle computes Layout.InnerRectangle and the legend size that SetGraphAreas
        /// and DrawLegendBox read later. Outside scroll mode DrawCoreChart calls this first,
        /// replacing any image made by an earlier call.
        /// </summary>
        public override void DrawDefault()
        {
              
            ChartImage = new Bitmap((int)Width2, (int)Height2);
            ChartGraphic = Graphics.FromImage(ChartImage);
            ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;
          
            DrawFullRectangle(ChartGraphic);
            DrawInnerRectangle(ChartGraphic);
            DrawTitle(ChartGraphic);
            DrawLogo(ChartGraphic);
        }

        /// <summary>
        /// Same steps as DrawDefault, but on BaseImage and BaseGraphic, which leaves ChartImage to
        /// the graphs. In scroll mode DrawCoreChart does no layout of its own. It expects this
        /// method to have run, so that BaseGraphic exists for legend drawing and measuring,
        /// Layout.InnerRectangle holds the graph size and the inner background brush has been
        /// created.
        /// </summary>
        public void DrawDefault2()
        {
            BaseImage = new Bitmap((int)Width2, (int)Height2);
            BaseGraphic = Graphics.FromImage(BaseImage);
            BaseGraphic.SmoothingMode = SmoothingMode.AntiAlias;

            DrawFullRectangle(BaseGraphic);
            DrawInnerRectangle(BaseGraphic);
            DrawTitle(BaseGraphic);
            DrawLogo(BaseGraphic);
        }

        /// <summary>
        /// Sets ChartRectangle from Left, Top and the outer size, recreates the frame brushes and
        /// pens from Designer, and paints the background according to DesignType.
        /// FullChartRectangle grows by one pen width on every side so the fill also covers the
        /// border line. With a 1 px pen and a chart at (0, 0, 400, 300) it is (-1, -1, 402, 302).
        /// </summary>
        private void DrawFullRectangle(Graphics graphics)
        {
            ChartRectangle = new RectangleF(Left, Top, Width2, Height2);
            brBackColor = new SolidBrush(this.Designer.BackColor);
            brInnerBackColor = new SolidBrush(this.Designer.InnerBackColor);
            pnBorderLineColor = new Pen(this.Designer.BackLineColor);
            pnInnerLineColor = new Pen(this.Designer.BackLineColor);

            RectangleF FullChartRectangle = new RectangleF(ChartRectangle.X - 1f * pnBorderLineColor.Width,
                ChartRectangle.Y - 1f * pnBorderLineColor.Width,
                ChartRectangle.Width + 2f * pnBorderLineColor.Width,
                ChartRectangle.Height + 2f * pnBorderLineColor.Width);

            Brush b = GetBackColor(this.brBackColor);

            // Every design type other than Main paints the same flat fill in the inner background
            // color over the enlarged rectangle.
            if (this.DesignType == ChartDesignType.None)
            {
                graphics.FillRectangle(brInnerBackColor, FullChartRectangle);
            }
            else if (this.DesignType == ChartDesignType.Main)
            {

                // Main draws a soft shadow and a gradient panel. The first shadow layer starts 3
                // px right and down, for example (3, 3, 397, 297) for a 400 by 300 chart at the
                // origin, and is filled with the back color at alpha 30.
                RectangleF Decorationrec = new RectangleF(Left + 3, Top + 3, Width2 - 3, Height2 - 3);
                using (SolidBrush newbrush = new SolidBrush(Color.FromArgb(30, brBackColor.Color)))
                {
                    graphics.FillRectangle(newbrush, Decorationrec);
                }
                

                // Shrinks the layer by 2 px on each side, so (3, 3, 397, 297) becomes (5, 5, 393,
                // 293), and lays a denser alpha 50 fill over it, so the shadow darkens toward the
                // middle.
                Decorationrec.Inflate(-2, -2);
                using (SolidBrush newbrush = new SolidBrush(Color.FromArgb(50, brBackColor.Color)))
                {
                    graphics.FillRectangle(newbrush, Decorationrec);
                }

                // Panel rectangle. Its X and Y are the chart position multiplied by the pen width,
                // which equals the position for a 1 px pen. It is 6 px narrower and shorter than
                // the chart, so the offset shadow layers stay visible at the right and bottom
                // edges.
                RectangleF rec = new RectangleF(ChartRectangle.X * pnBorderLineColor.Width,
                ChartRectangle.Y * pnBorderLineColor.Width,
                ChartRectangle.Width - 6,
                ChartRectangle.Height - 6);

                // At 90 degrees the gradient runs top to bottom, from the inner background color
                // at the panel's top edge to white at its bottom.
                using (LinearGradientBrush newbrush = new LinearGradientBrush(rec,
                    this.brInnerBackColor.Color,
                    Color.White, 90))
                {

                    graphics.FillRectangle(newbrush, rec);
                }
                
                graphics.DrawRectangle(pnBorderLineColor, rec.X, rec.Y, rec.Width, rec.Height);
                
            }
            else if (this.DesignType == ChartDesignType.Simple)
            {
                graphics.FillRectangle(brInnerBackColor,  FullChartRectangle);

            
            }
            else if (this.DesignType == ChartDesignType.Simple2)
            {
                graphics.FillRectangle(brInnerBackColor, FullChartRectangle);
            }
            else
            {
                graphics.FillRectangle(brInnerBackColor, FullChartRectangle);
            }

            b.Dispose();


        }

        /// <summary>
        /// Lays out everything between the title and the footer. It stores the footer height as the
        /// bottom padding. Then, depending on scroll mode, legend visibility and
        /// LegendBox.Location, it sets LegendBox.Width and Height, the column count and the
        /// grouping data that DrawLegendBox uses. Last it sets Layout.InnerRectangle, the space
        /// SetGraphAreas divides among the lists. Results go into LegendBox and Layout; nothing is
        /// returned.
        /// </summary>
        private void DrawInnerRectangle(Graphics graphics)
        {
            

            // Footer height is the measured logo text height plus 5, for example 12.3 + 5 = 17.3.
            // It is stored in the bottom slot of InnerRecPaddings as 17 after the int cast, and
            // every inner rectangle below subtracts it from the available height.
            float footerheight = graphics.MeasureString(Logo.Label.Text, Logo.Label.Font).Height + 5;
            InnerRecPaddings[3] = (int)footerheight;

            SizeF sfsize = graphics.MeasureString(this.Titles.Label.Text, this.Titles.Label.Font);
 
            // The title height is scaled by this rate, so a title wider than the chart reserves
            // room for its wrapped lines. Rectangles below that use sfsize.Height * rate start
            // under that scaled title.
            float rate = GetTitleHeightRate(graphics);
            float graphspant = Figures.LegendBoxWidth;

            if (!this.IsScroll)
            {
                if (this.LegendBox.Visible)
                {
                    Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], sfsize.Height * rate + Figures.TitleSpareEmpty,
                        Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - graphspant - 10, Height2 - sfsize.Height * rate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3]);

                    // Top and bottom legends run across the full width, and their height follows
                    // from how many rows fit in how many columns. Left, right and default legends
                    // get a single column whose width follows the legend format.
                    if (this.LegendBox.Location == LegendLocation.Top || this.LegendBox.Location == LegendLocation.Bottom)
                    {
                        // Legend width is the chart width less both side paddings and 5 px, for
                        // example 400 - 10 - 10 - 5 = 375 with 10 px paddings.
                        this.LegendBox.Width = Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - 5;
                        float headerheight = 0.0f;

                        RectangleF HeaderRect = new RectangleF(InnerRecPaddings[0], sfsize.Height * rate + Figures.TitleSpareEmpty,
                            this.LegendBox.Width, Figures.LegendHeaderHeight);

                        // The header row adds its fixed height only when the header is shown.
                        if (this.LegendBox.IsShowHeader)
                        {
                            headerheight += HeaderRect.Height;
                        }

                        // Each legend column is as wide as its header text plus 5 px. One legend
                        // group (Headerwidth) is the sum of the columns its format shows plus 3,
                        // so Icon_Name with a 30 px icon column and a 50 px name column gives 83.
                        // LegendBox.Header.Width keeps this value, and DrawLegendBox uses it as
                        // the step between columns.
                        float Header_valuewidth = graphics.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font).Width + 5;
                        float Header_percentwidth = graphics.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font).Width + 5;
                        float Header_iconwidth = graphics.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font).Width + 5;
                        float Header_name1width = graphics.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font).Width + 5;
                        float Headerwidth = 0;
                        if (this.LegendBox.LegendFormat == LegendFormat.Icon_Name)
                        {
                            Headerwidth = Header_iconwidth + Header_name1width + 3;
                        }
                        else if (this.LegendBox.LegendFormat == LegendFormat.Percent_Icon_Name)
                        {
                            Headerwidth = Header_percentwidth + Header_iconwidth + Header_name1width + 3;

                        }
                        else if (this.LegendBox.LegendFormat == LegendFormat.Value_Icon_Name)
                        {
                            Headerwidth = Header_valuewidth + Header_iconwidth + Header_name1width + 3;
                        }
                        else if (this.LegendBox.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
                        {
                            Headerwidth = Header_valuewidth + Header_percentwidth + Header_iconwidth + Header_name1width + 3;
                        }
                        this.LegendBox.Header.Width = Headerwidth;

                        // Counts the lists that have at least one legend-visible series. The break
                        // leaves the inner loop at the first such series, so each list adds at
                        // most one; three lists where only the second has every series hidden give
                        // 2. This count decides grouping and sets the size of SeriesListMaxArray.
                        int headeritemcount = 0;
                        foreach (SeriesList seriesList in this.SeriesListDictionary)
                        {
                            foreach (Series series in seriesList.SeriesCollection)
                            {
                                if (series.LegendVisible)
                                {
                                    headeritemcount++;
                                    break;
                                }
                            }
                        }
                        // Number of group columns that fit side by side, e.g. a 500 px legend with
                        // 120 px groups holds 4 columns. A group wider than the legend still gets
                        // one column.
                        int legenditemsetcount = Math.Max(1, (int)(this.LegendBox.Width / Headerwidth));

                        // One slot per counted list, holding how many legend rows that list
                        // contributes. DrawLegendBox receives it through
                        // LegendBox.SeriesListMaxArray.
                        int[] SeriesListMaxArray = new int[headeritemcount];

                        int GroupID = 0;
                        int MaxID = 0;


                        // Legend rows across all lists, used as the row count when the legend is
                        // not grouped.
                        int totalstairs = 0;
                        foreach (SeriesList seriesList in this.SeriesListDictionary)
                        {
                            int liststairs = totalstairs;
                            // The graph instance is built only to ask for its coordinate type.
                            // That type is written onto the list so the branch below can tell axis
                            // charts from the others.
                            ICoordinatable coordinate = (new GraphFactory()).GetGraphInstance(seriesList.ChartType);
                            // ChartType None has no graph; the list is left for CheckValidation.
                            if (coordinate != null) seriesList.CoorcinateType = coordinate.GetCoordinateType();

                            // Axis charts, radar lists and gauge lists add one row for each
                            // legend-visible series, Y axis marker and Y axis area, and for each
                            // visible analysis item with its legend flag set. Each row adds one to
                            // the list's slot and to the total.
                            if (seriesList.CoorcinateType == CoordinateType.Coordinate || seriesList.ChartType == ChartType.Radar || seriesList.ChartType == ChartType.Gauge)
                            {
                                foreach (Series series in seriesList.SeriesCollection)
                                {
                                    if (series.LegendVisible)
                                    {
                                        totalstairs++;
                                        SeriesListMaxArray[GroupID] += 1;
                                    }
                                }

                                foreach (AxisMarker axismaker in seriesList.AxisFactor.YAxis.Markers)
                                {
                                    if (axismaker.LegendVisible)
                                    {
                                        totalstairs++;
                                        SeriesListMaxArray[GroupID] += 1;
                                    }
                                }
                                foreach (AxisArea axisarea in seriesList.AxisFactor.YAxis.Areas)
                                {
                                    if (axisarea.LegendVisible)
                                    {
                                        totalstairs++;
                                        SeriesListMaxArray[GroupID] += 1;
                                    }
                                }

                                foreach (AnalysisItem analysis in seriesList.AxisFactor.YAxis.AnalysisItems.Values)
                                {
                                    if (analysis.Visible)
                                    {
                                        if (analysis.LegendVisible)
                                        {
                                            totalstairs++;
                                            SeriesListMaxArray[GroupID] += 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Other lists, such as pie charts, add one row per item of each
                                // legend-visible series, so a series with five slices adds five
                                // rows.
                                foreach (Series series in seriesList.SeriesCollection)
                                {
                                    if (series.LegendVisible)
                                    {
                                        SeriesListMaxArray[GroupID] += series.items.Count;
                                        totalstairs += series.items.Count;
                                    }
                                }
                            }

                            // totalstairs adds up over all lists. Only a list that added rows
                            // moves GroupID on, so each slot holds one list counted above.
                            if (totalstairs > liststairs)
                            {
                                GroupID++;
                            }
                        }

                        if (legenditemsetcount > 0)
                        {
                            // Grouping draws each list as its own box under its own header. It
                            // applies when more than one list has visible series, or when the
                            // single list shows a header. Without grouping, all rows flow through
                            // the columns as one block.
                            if (headeritemcount > 1 || (headeritemcount == 1 && this.LegendBox.IsShowHeader))
                            {
                                this.LegendBox.IsGrouping = true;
                                int[] numberarray = new int[legenditemsetcount];

                                // numberarray holds the rows stacked in each column, and MaxID
                                // tracks the tallest. Example with two columns and groups of 3, 2
                                // and 4 rows: MaxID becomes 4, stays 4, then becomes 8 when the
                                // third group starts a new row of columns. Adding 1 for the second
                                // row of groups and subtracting 1 gives 8 stairs.
                                int i = 1;
                                for (; i < headeritemcount + 1; i++)
                                {
                                    numberarray[(i - 1) % legenditemsetcount] += SeriesListMaxArray[i - 1];

                                    // With a single column every group stacks under the previous
                                    // one, so that column's running total plus one is the height
                                    // so far.
                                    if (legenditemsetcount == 1)
                                    {
                                        MaxID = numberarray[(i - 1) % legenditemsetcount] + 1;
                                    }
                                    else if ((i > legenditemsetcount) && (i % legenditemsetcount == 1))
                                    {
                                        MaxID = numberarray[(i - 1) % legenditemsetcount] + 1;

                                    }
                                    else
                                    {
                                        // Otherwise MaxID keeps the tallest column seen so far,
                                        // plus one.
                                        if (MaxID <= numberarray[(i - 1) % legenditemsetcount])
                                        {
                                            MaxID = numberarray[(i - 1) % legenditemsetcount] + 1;
                                        }
                                    }
                                }

                                // Adds one blank row between groups. A single column with three
                                // groups of 2, 3 and 4 rows reaches MaxID 10, gains 2 here and
                                // drops to 11 after the decrement: 9 rows and 2 gaps. That matches
                                // the one-row gap DrawLegendBox leaves after each box.
                                if (legenditemsetcount == 1)
                                {
                                    MaxID += headeritemcount - 1;
                                }
                                else if (headeritemcount > legenditemsetcount)
                                {

                                    if (headeritemcount % legenditemsetcount == 0)
                                    {
                                        MaxID += (headeritemcount / legenditemsetcount) - 1;
                                    }
                                    else
                                    {

                                        MaxID += (headeritemcount / legenditemsetcount);
                                    }
                                }
                                MaxID--;
                                // The final stair count becomes pixels at one LegendBoxHeight per
                                // row and is added to the header height; with 8 stairs and a 16 px
                                // row that adds 128 px.
                                headerheight += MaxID * Figures.LegendBoxHeight;

                                // DrawLegendBox and the legend drawer read the stair count, the
                                // column count and the per-list row counts stored here.
                                this.LegendBox.TotalLegendItemStairCount = MaxID;
                            }
                            else
                            {
                                this.LegendBox.IsGrouping = false;

                                // Without grouping, the rows per column are the total divided by
                                // the column count, rounded up. The int division gives 7 / 3 = 2,
                                // and the remainder of 1 adds one, so 7 rows in 3 columns need 3
                                // stairs.
                                double p = totalstairs / legenditemsetcount;

                                float w = totalstairs % legenditemsetcount;

                                if (w > 0)
                                {
                                    p++;
                                }
                                this.LegendBox.TotalLegendItemStairCount = (int)p;
                                headerheight = ((int)p) * Figures.LegendBoxHeight;

                            }
                        }

                        this.LegendBox.LegendItemSetCount = legenditemsetcount;
                        this.LegendBox.SeriesListMaxArray = SeriesListMaxArray;

                        // Caps the legend at half the chart height, for example 150 px on a 300 px
                        // chart.
                        if (headerheight > Height2 / 2)
                        {
                            headerheight = Height2 / 2;
                        }
                        this.LegendBox.Height = headerheight;
                    }
                    else
                    {
                        // Side legends use a single column. Its width is the sum of the measured
                        // columns the format shows, with the Icon_Name widths used when the format
                        // matches no case. The width is capped at half the chart width, for
                        // example 200 px on a 400 px chart.
                        this.LegendBox.LegendItemSetCount = 1;
                        float Header_valuewidth = graphics.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font).Width + 5;
                        float Header_percentwidth = graphics.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font).Width + 5;
                        float Header_iconwidth = graphics.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font).Width + 5;
                        float Header_name1width = graphics.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font).Width + 5;


                        switch (this.LegendBox.LegendFormat)
                        {
                            case LegendFormat.Icon_Name:
                                {
                                    this.LegendBox.Width = Header_iconwidth + Header_name1width;
                                    break;
                                }
                            case LegendFormat.Percent_Icon_Name:
                                {
                                    this.LegendBox.Width = Header_percentwidth + Header_iconwidth + Header_name1width;
                                    break;
                                }
                            case LegendFormat.Value_Icon_Name:
                                {
                                    this.LegendBox.Width = Header_valuewidth + Header_iconwidth + Header_name1width;
                                    break;
                                }
                            case LegendFormat.Value_Percent_Icon_Name:
                                {
                                    this.LegendBox.Width = Header_valuewidth + Header_percentwidth + Header_iconwidth + Header_name1width;
                                    break;
                                }
                            default:
                                {
                                    this.LegendBox.Width = Header_iconwidth + Header_name1width;
                                    break;
                                }
                        }

                        if (this.LegendBox.Width > Width2 / 2)
                        {
                            this.LegendBox.Width = Width2 / 2;
                        }
                    }
                    #region LEgenBox Align

                    // Default places the legend on the right. The inner rectangle loses the legend
                    // width plus 5 px, and the legend takes the inner height.
                    if (this.LegendBox.Location == LegendLocation.Default)
                    {
                        Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], sfsize.Height * rate + Figures.TitleSpareEmpty,
                            Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - LegendBox.Width - 5, Height2 - sfsize.Height * rate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3]);

                        LegendBox.Height = Layout.InnerRectangle.Height;

                    }
                    else if (this.LegendBox.Location == LegendLocation.Left)
                    {
                        // Left shifts the inner rectangle right by the legend width and narrows it
                        // by that width plus 5 px.
                        Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0] + LegendBox.Width, sfsize.Height * rate + Figures.TitleSpareEmpty,
                        Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - LegendBox.Width - 5, Height2 - sfsize.Height * rate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3]);

                        LegendBox.Height = Layout.InnerRectangle.Height;
                    }
                    else if (this.LegendBox.Location == LegendLocation.Bottom)
                    {
                        // Bottom keeps the inner rectangle under the title and shortens it by the
                        // legend height plus 3 px. The local named graphTop holds that height, not
                        // a top edge.
                        float graphTop = Height2 - sfsize.Height * rate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3] - LegendBox.Height - 3;
                        Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], sfsize.Height * rate + Figures.TitleSpareEmpty,
                        Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - 5, graphTop);

                    }
                    else if (this.LegendBox.Location == LegendLocation.Top)
                    {
                        // Top moves the inner rectangle down by the legend height plus 5 px and
                        // shortens it by the same amount, so the legend sits between the title and
                        // the graphs.
                        float graphTop = Height2 - sfsize.Height * rate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3] - LegendBox.Height - 5;
                        Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], sfsize.Height * rate + Figures.TitleSpareEmpty + LegendBox.Height + 5,
                        Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - 5, graphTop);

                    }
                    else
                    {
                        // Any other location reserves no legend space and uses the unscaled title
                        // height.
                        Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], sfsize.Height + Figures.TitleSpareEmpty,
                        Width2 - InnerRecPaddings[0] - InnerRecPaddings[1], Height2 - (int)sfsize.Height - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3]);
                    }
                    #endregion LEgenBox Align

                }
                else
                {
                    // A hidden legend gives the inner rectangle the full width between the
                    // paddings. Here too the title height is not multiplied by the rate.
                    Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], sfsize.Height + Figures.TitleSpareEmpty,
                        Width2 - InnerRecPaddings[0] - InnerRecPaddings[1], Height2 - (int)sfsize.Height - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3]);
                }

            }
            else
            {
                // Scroll mode repeats the legend sizing, but measures text with BaseGraphic, which
                // DrawDefault2 creates. It ends by giving the inner rectangle the fixed graph
                // size.
                if (this.LegendBox.Location == LegendLocation.Top || this.LegendBox.Location == LegendLocation.Bottom)
                {
                    this.LegendBox.Width = Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - 5;
                    float headerheight = 0.0f;

                    RectangleF HeaderRect = new RectangleF(InnerRecPaddings[0], sfsize.Height * rate + Figures.TitleSpareEmpty,
                        this.LegendBox.Width, Figures.LegendHeaderHeight);

                    if (this.LegendBox.IsShowHeader)
                    {
                        headerheight += HeaderRect.Height;
                    }

                    float Header_valuewidth = BaseGraphic.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font).Width + 5;
                    float Header_percentwidth = BaseGraphic.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font).Width + 5;
                    float Header_iconwidth = BaseGraphic.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font).Width + 5;
                    float Header_name1width = BaseGraphic.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font).Width + 5;
                    float Headerwidth = 0;
                    if (this.LegendBox.LegendFormat == LegendFormat.Icon_Name)
                    {
                        Headerwidth = Header_iconwidth + Header_name1width + 3;
                    }
                    else if (this.LegendBox.LegendFormat == LegendFormat.Percent_Icon_Name)
                    {
                        Headerwidth = Header_percentwidth + Header_iconwidth + Header_name1width + 3;

                    }
                    else if (this.LegendBox.LegendFormat == LegendFormat.Value_Icon_Name)
                    {
                        Headerwidth = Header_valuewidth + Header_iconwidth + Header_name1width + 3;
                    }
                    else if (this.LegendBox.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
                    {
                        Headerwidth = Header_valuewidth + Header_percentwidth + Header_iconwidth + Header_name1width + 3;
                    }
                    this.LegendBox.Header.Width = Headerwidth;
                    // The number of groups that fit across the legend width is the truncated
                    // quotient of the two widths, so 375 / 83 gives 4.
                    int legenditemsetcount = (int)(this.LegendBox.Width / Headerwidth);

                    // Here there is one slot per list, and every list moves GroupID on, so slot i
                    // belongs to list i even when that list has no visible rows.
                    int[] SeriesListMaxArray = new int[this.SeriesListDictionary.Count];

                    int GroupID = 0;
                    int MaxID = 0;


                    int totalstairs = 0;
                    foreach (SeriesList seriesList in this.SeriesListDictionary)
                    {
                        ICoordinatable coordinate = (new GraphFactory()).GetGraphInstance(seriesList.ChartType);
                        if (coordinate != null) seriesList.CoorcinateType = coordinate.GetCoordinateType();

                        if (seriesList.CoorcinateType == CoordinateType.Coordinate || seriesList.ChartType == ChartType.Radar || seriesList.ChartType == ChartType.Gauge)
                        {
                            foreach (Series series in seriesList.SeriesCollection)
                            {
                                if (series.LegendVisible)
                                {
                                    SeriesListMaxArray[GroupID] += 1;
                                }
                            }
                            totalstairs = seriesList.SeriesCollection.Count;
                           
                            foreach (AxisMarker axismaker in seriesList.AxisFactor.YAxis.Markers)
                            {
                                if (axismaker.LegendVisible)
                                {
                                    totalstairs++;
                                    SeriesListMaxArray[GroupID] += 1;
                                }
                            }
                            foreach (AxisArea axisarea in seriesList.AxisFactor.YAxis.Areas)
                            {
                                if (axisarea.LegendVisible)
                                {
                                    
                                    totalstairs++;
                                    SeriesListMaxArray[GroupID] += 1;
                                }
                            }

                            foreach (AnalysisItem analysis in seriesList.AxisFactor.YAxis.AnalysisItems.Values)
                            {
                                if (analysis.Visible)
                                {
                                    if (analysis.LegendVisible)
                                    {
                                        totalstairs++;
                                        SeriesListMaxArray[GroupID] += 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (Series series in seriesList.SeriesCollection)
                            {
                                if (series.LegendVisible)
                                {
                                    SeriesListMaxArray[GroupID] += series.items.Count;
                                    totalstairs += series.items.Count;
                                }
                            }
                        }
                        GroupID++;
                    }


                    // Same grouping rule as the non-scroll branch, but counted over all lists
                    // instead of only the lists with visible series.
                    if (this.SeriesListDictionary.Count > 1 || (this.SeriesListDictionary.Count == 1 && this.LegendBox.IsShowHeader))
                    {

                        this.LegendBox.IsGrouping = true;
                        int[] numberarray = new int[legenditemsetcount];

                        int i = 1;
                        for (; i < this.SeriesListDictionary.Count + 1; i++)
                        {
                            numberarray[(i - 1) % legenditemsetcount] += SeriesListMaxArray[i - 1];

                            if (legenditemsetcount == 1)
                            {
                                MaxID = numberarray[(i - 1) % legenditemsetcount];
                            }
                            else if ((i > legenditemsetcount) && (i % legenditemsetcount == 1))
                            {
                                MaxID = numberarray[(i - 1) % legenditemsetcount];

                            }
                            else
                            {
                                if (MaxID <= numberarray[(i - 1) % legenditemsetcount])
                                {
                                    MaxID = numberarray[(i - 1) % legenditemsetcount] + 1;
                                }
                            }
                        }

                        if (legenditemsetcount == 1)
                        {
                            MaxID += this.SeriesListDictionary.Count - 1;
                        }
                        else if (this.SeriesListDictionary.Count > legenditemsetcount)
                        {

                            if (this.SeriesListDictionary.Count % legenditemsetcount == 0)
                            {
                                MaxID += (this.SeriesListDictionary.Count / legenditemsetcount) - 1;
                            }
                            else
                            {

                                MaxID += (this.SeriesListDictionary.Count / legenditemsetcount);
                            }
                        }
                        MaxID--;
                        headerheight += MaxID * Figures.LegendBoxHeight;

                        this.LegendBox.TotalLegendItemStairCount = MaxID;
                    }
                    else
                    {
                        this.LegendBox.IsGrouping = false;

                        // Rows per column are rounded up as in the non-scroll branch: 10 rows in 4
                        // columns give 2, and the remainder adds one, so 3.
                        double d = totalstairs / legenditemsetcount;
                        float f = totalstairs % legenditemsetcount;

                        if (f > 0)
                        {
                            d++;
                        }

                        this.LegendBox.TotalLegendItemStairCount = (int)d;
                        headerheight = ((int)d) * Figures.LegendBoxHeight;
                    }

                    this.LegendBox.LegendItemSetCount = legenditemsetcount;
                    this.LegendBox.SeriesListMaxArray = SeriesListMaxArray;

                    if (headerheight > Height2 / 2)
                    {
                        headerheight = Height2 / 2;
                    }
                    this.LegendBox.Height = headerheight;
                }
                else
                {
                    // Same single-column width rule as the non-scroll branch, measured with
                    // BaseGraphic.
                    this.LegendBox.LegendItemSetCount = 1;
                    float Header_valuewidth = BaseGraphic.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font).Width + 5;
                    float Header_percentwidth = BaseGraphic.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font).Width + 5;
                    float Header_iconwidth = BaseGraphic.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font).Width + 5;
                    float Header_name1width = BaseGraphic.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font).Width + 5;


                    switch (this.LegendBox.LegendFormat)
                    {
                        case LegendFormat.Icon_Name:
                            {
                                this.LegendBox.Width = Header_iconwidth + Header_name1width;
                                break;
                            }
                        case LegendFormat.Percent_Icon_Name:
                            {
                                this.LegendBox.Width = Header_percentwidth + Header_iconwidth + Header_name1width;
                                break;
                            }
                        case LegendFormat.Value_Icon_Name:
                            {
                                this.LegendBox.Width = Header_valuewidth + Header_iconwidth + Header_name1width;
                                break;
                            }
                        case LegendFormat.Value_Percent_Icon_Name:
                            {
                                this.LegendBox.Width = Header_valuewidth + Header_percentwidth + Header_iconwidth + Header_name1width;
                                break;
                            }
                        default:
                            {
                                this.LegendBox.Width = Header_iconwidth + Header_name1width;
                                break;
                            }
                    }

                    if (this.LegendBox.Width > Width2 / 2)
                    {
                        this.LegendBox.Width = Width2 / 2;
                    }
                }
                
                // The scroll inner rectangle starts at the left padding, just below the unscaled
                // title, and has the graph size from the constructor. The legend height is then
                // set to that height, replacing the value computed above.
                Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], sfsize.Height + Figures.TitleSpareEmpty,
                       _GraphWidth, _GraphHeight);

                LegendBox.Height = Layout.InnerRectangle.Height;

            }
        }
		
        /// <summary>
        /// Draws the title into a band 5 px from the top, as wide as the chart between the
        /// paddings. Its height is the measured text times the title rate, capped at half the chart
        /// height. The band is stored in Layout.TitleRectangle, which DrawLegendBox uses to place a
        /// top legend. The text is aligned by TitleAlign, centered vertically and cut with an
        /// ellipsis when it does not fit.
        /// </summary>
        private void DrawTitle(Graphics graphics)
        {

            SizeF sfsize = graphics.MeasureString(this.Titles.Label.Text, this.Titles.Label.Font);
            float rate = GetTitleHeightRate(graphics);
            float headerheight = sfsize.Height * rate;
            if (headerheight > Height2 / 2)
            {
                headerheight = Height2 / 2;
            }

           
            Layout.TitleRectangle = new RectangleF(InnerRecPaddings[0], 5,
                Width2 - InnerRecPaddings[0] - InnerRecPaddings[1], headerheight);

            StringFormat sf = new StringFormat();
            sf.Alignment = Titles.TitleAlign;
            sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.LineAlignment = StringAlignment.Center;
            
            // Color.Empty means the label has no color of its own, so the palette default brush
            // stays; any other color replaces the brush.
            if (Titles.Label.ForeColor != Color.Empty)
            {
                this.brTitleColor = new SolidBrush(Titles.Label.ForeColor);

            }
            graphics.DrawString(this.Titles.Label.Text, this.Titles.Label.Font, brTitleColor, this.Layout.TitleRectangle, sf);
            sf.Dispose();
        }

        /// <summary>
        /// Draws the footer text at the bottom of ChartRectangle. It needs DrawFullRectangle to
        /// have run, since it uses ChartRectangle and the border pen width. With the chart bottom
        /// at 300, a 17 px footer and a 1 px pen, the band starts at 300 - 17 - 0.5 + 2 = 284.5.
        /// </summary>
        private void DrawLogo(Graphics graphics)
        {
            float footerheight = graphics.MeasureString(Logo.Label.Text, Logo.Label.Font).Height + 5;
            StringFormat sf = new StringFormat();
            sf.Alignment = Logo.LogoAlign;
            sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.LineAlignment = StringAlignment.Center;

            Layout.LogoRectangle = new RectangleF(new PointF(ChartRectangle.Left, ChartRectangle.Bottom - footerheight - pnBorderLineColor.Width / 2 + 2),
                                new SizeF(Width2 - InnerRecPaddings[0] - InnerRecPaddings[1], footerheight));
            if (Logo.Label.ForeColor != Color.Empty)
            {
                this.brLogoColor = new SolidBrush(Logo.Label.ForeColor);

            }
            graphics.DrawString(this.Logo.Label.Text, this.Logo.Label.Font, brLogoColor, this.Layout.LogoRectangle, sf);
        }

        # region Function

        /// <summary>
        /// Returns how many title lines the title band should allow for. It is 1 when the title
        /// fits the chart width or in scroll mode, and otherwise the title width over the chart
        /// width. A 600 px title on a 400 px chart gives 1.5, so a 14 px title reserves 21 px.
        /// </summary>
        private float GetTitleHeightRate(Graphics graphics)
        {
            float rate = 1f;
            if (!IsScroll)
            {
                SizeF sfsize = graphics.MeasureString(Titles.Label.Text, Titles.Label.Font);
                if (Width2 >= sfsize.Width)
                {
                    rate = 1f;
                }
                else
                {
                    rate = sfsize.Width / Width2;
                }
            }
            return rate;
        }

        /// <summary>
        /// Checks the settings of all lists in a fixed order and stops at the first problem. The
        /// message goes to ProcessValidation, which stores it in ErrorMessage and draws it over the
        /// inner area, and the method returns false. The order is authentication, chart type and
        /// axis directions, 3D and scale break rules, value signs, radar limits, horizontal bar X
        /// axes, stacked series order and signs, item names, missing values in 3D lines, and
        /// horizontal gauge shapes.
        /// </summary>
        private bool CheckValidation()
        {
            bool IsValidation = true;

            if (!IsAuthentications)
            {
                ProcessValidation(AuthenErrorMessage);
                return false;
            }

            #region 축 방향 체크 및 시리즈 리스트 설정 체크

            // Axis directions must fit the chart orientation. A vertical chart's Y axis cannot be
            // Top or Bottom, and its X axis cannot be Left or Right. A horizontal chart's Y axis
            // cannot be Left or Right, and its X axis cannot be Top or Bottom.
            foreach (SeriesList sl in SeriesListDictionary)
            {
                // A list with ChartType None fails here. DrawCoreChart also comes here when the
                // graph factory gives no graph for a list's type.
                if (sl.ChartType == ChartType.None)
                {
                    ProcessValidation("시리즈 리스트의 ChartType은 반드시 설정해야합니다. :None");
                    return false;
                }

                // 방향 체크
                if (sl.CoordinativeDirection == CoordinativeDirection.Vertical)
                {
                    if (sl.AxisFactor.YAxis.Direction == AxisDirection.Top ||
                        sl.AxisFactor.YAxis.Direction == AxisDirection.Bottom)
                    {
                        ProcessValidation("잘못된 축 방향 설정이 있습니다. 예를 들어 수직형 차트의 Y축은 Top, Bottom 으로 설정이 불가능합니다. ");
                        return false;
                    }

                    if (sl.AxisFactor.XAxis.Direction == AxisDirection.Left ||
                        sl.AxisFactor.XAxis.Direction == AxisDirection.Right)
                    {
                        ProcessValidation("잘못된 축 방향 설정이 있습니다. 예를 들어 수직형 차트의 X축은 Left, Right 으로 설정이 불가능합니다. ");
                        return false;
                    }
                }
                else if (sl.CoordinativeDirection == CoordinativeDirection.Horizontal)
                {
                    if (sl.AxisFactor.YAxis.Direction == AxisDirection.Left ||
                        sl.AxisFactor.YAxis.Direction == AxisDirection.Right)
                    {
                        ProcessValidation("잘못된 축 방향 설정이 있습니다. 예를 들어 가로형 차트의 Y축은 Left, Right 으로 설정이 불가능합니다. ");
                        return false;
                    }
                    if (sl.AxisFactor.XAxis.Direction == AxisDirection.Top ||
                        sl.AxisFactor.XAxis.Direction == AxisDirection.Bottom)
                    {
                        ProcessValidation("잘못된 축 방향 설정이 있습니다. 예를 들어 가로형 차트의 X축은 Top, Bottom 으로 설정이 불가능합니다. ");
                        return false;
                    }
                }
            }

            foreach (SeriesList sl in SeriesListDictionary)
            {
                // A manual Y axis with a non-zero MinUnitValue cannot be shown in 3D unless the
                // list is full-stacked.
                if (sl.AxisFactor.YAxis.IsAutoSetting == false &&
                    sl.AxisFactor.YAxis.MinUnitValue != 0 &&
                    sl.IsShow3D && sl.StackType != StackType.FullStacked)
                {
                    ProcessValidation("수동 조절시 3D 입체 차트를 지원하지 않습니다.");
                    return false;
                }
                // Extra axes cannot be combined with scale break ranges on the Y axis, and each
                // extra axis follows the same manual-axis 3D rule as the Y axis.
                if (sl.AxisFactor.AxisItems.Count > 0)
                {
                    if (sl.AxisFactor.YAxis.AxisScaleRanges.Count > 0)
                    {
                        ProcessValidation("scale break 과 멀티축은 동시에 지원하지 않습니다.");
                        return false;
                    }

                    foreach (Axis axis in sl.AxisFactor.AxisItems)
                    {
                        if (axis.IsAutoSetting == false &&
                        axis.MinUnitValue != 0 &&
                        sl.IsShow3D && sl.StackType != StackType.FullStacked)
                        {
                            ProcessValidation("수동 조절시 3D 입체 차트를 지원하지 않습니다.");
                            return false;
                        }
                    }

                }

                // Scale break ranges need a 2D list and a manual Y axis, and every range must
                // start below its end: 10 to 50 passes and 50 to 10 fails.
                if (sl.AxisFactor.YAxis.AxisScaleRanges.Count > 0)
                {
                    if (sl.IsShow3D)
                    {
                        ProcessValidation("scale break 지정 시 3D 입체 차트를 지원하지 않습니다.");
                        return false;
                    }
                    // check region start end
                    if (sl.AxisFactor.YAxis.IsAutoSetting)
                    {
                        ProcessValidation("scale break 지정 시 축을 수동으로 처리해야 됩니다.");
                        return false;
                    }
                    foreach (AxisScaleRange asr in sl.AxisFactor.YAxis.AxisScaleRanges)
                    {
                        if (asr.RangeStart >= asr.RangeEnd)
                        {
                            ProcessValidation("RangeStart는 RangeEnd 보다 값이 작아야됩니다.");
                            return false;
                        }
                    }

                    // check order
                    float initnum = 0;
                    foreach (AxisScaleRange asr in sl.AxisFactor.YAxis.AxisScaleRanges)
                    {
                        if (initnum >= asr.RangeStart)
                        {
                            ProcessValidation("Ranges의 추가 순서는 낮은 범위 부터 큰 범위 순서이어야 합니다.");
                            return false;
                        }
                        initnum = (float)asr.RangeStart;

                    }

                }

                // Pie, pyramid and funnel lists reject negative item values and name the first
                // offending item in the message.
                if (sl.CoorcinateType == CoordinateType.UnCoordinate)
                {
                    if ((sl.ChartType == ChartType.Pie || sl.ChartType == ChartType.Pylamid || sl.ChartType == ChartType.Funnel))
                    {
                        foreach (Series series in sl.SeriesCollection)
                        {
                            foreach (SeriesItem si in series.items)
                            {
                                if (si.YValue < 0)
                                {
                                    ProcessValidation("비좌표 차트는 0보다 작은 수가 들어갈 수 없습니다. : " + si.Name);
                                    return false;
                                }
                            }
                        }
                    }

                }



                // Gantt lists reject negative item values in the same way.
                if (sl.ChartType == ChartType.Gantt)
                {

                    foreach (Series series in sl.SeriesCollection)
                    {
                        foreach (SeriesItem si in series.items)
                        {
                            if (si.YValue < 0)
                            {
                                 ProcessValidation("간트 차트는 0보다 작은 수가 들어갈 수 없습니다. : " +si.Name);
                                    return false;
                            }
                        }
                    }

                }

                if (sl.ChartType == ChartType.Radar)
                {
                    // Polygon radar shapes need at least three items per series, and no radar
                    // series may hold more than 360 items.
                    if (sl.Radar.ShapeType == RadarShapeType.Polygon1 || sl.Radar.ShapeType == RadarShapeType.Polygon2)
                    {
                        foreach (Series series in sl.SeriesCollection)
                        {
                            if (series.items.Count < 3)
                            {
                                ProcessValidation("Polygon 타입의 방사형 차트일 경우 데이터가 3개 이상이어야합니다.");
                                return false;
                            }
                        }
                    }
                    foreach (Series series in sl.SeriesCollection)
                    {
                        if (series.items.Count > 360)
                        {
                            ProcessValidation("Radar 차트의 한계 데이터수를 넘었습니다.");
                            return false;
                        }
                    }
                }
                else
                {
                    // Outside radar lists no single series may be a radar series; the radar type
                    // is accepted only on the list itself.
                    foreach (Series series in sl.SeriesCollection)
                    {
                        if (series.ChartType == ChartType.Radar)
                        {
                            ProcessValidation("Radar 차트는 시리즈리스트 레벨에서만 설정 가능합니다.");
                            return false;
                        }
                    }
                }
            }

            #endregion

            #region 통합 체크 : 시리즈 리스트 설정 체크

            // Horizontal lists cannot use a date or number X axis for bar, Gantt, stacked bar or
            // bar-line series. Lists with ChartType None have already failed above, so they never
            // reach the factory call here.
            foreach (SeriesList seriesList in this.SeriesListDictionary)
            {
                GraphFactory graphfactory = new GraphFactory();
                ICoordinatable coordinate = graphfactory.GetGraphInstance(seriesList.ChartType);

                // 제약조건 1
                foreach (Series series in seriesList.SeriesCollection)
                {
                    if (coordinate.GetCoordinateDirection() == CoordinativeDirection.Horizontal)
                    {

                        if (series.ChartType == ChartType.Bar ||
                            series.ChartType == ChartType.Gantt ||
                            series.ChartType == ChartType.StackedBar ||
                            series.ChartType == ChartType.BarLine)
                        {
                            if (seriesList.AxisFactor.XAxis.DataType == AxisDataType.DateTime
                                || seriesList.AxisFactor.XAxis.DataType == AxisDataType.Number)
                            {
                                ProcessValidation("가로 형태의 차트는 X축이 날짜형, 숫자형으로 될 수 없습니다. (제약사항1)");
                                return false;

                            }
                        }
                    }
                }
            }
            #endregion

            // stack 
            #region Stacked 제약조건

            foreach (SeriesList seriesList in this.SeriesListDictionary)
            {
                // A list counts as stacked when its type name contains "stack" in lower case. Its
                // stacked series must all come before any other series: [StackedColumn,
                // StackedColumn, Line] passes, while [StackedColumn, Line, StackedColumn] fails at
                // the third series. Stacked series also reject negative item values.
                if (seriesList.ChartType.ToString().ToLower().IndexOf("stack") > -1)
                {
                    bool IsStarted = false;
                    foreach (Series series in seriesList.SeriesCollection)
                    {
                        if (series.ChartType.ToString().ToLower().IndexOf("stack") > -1)
                        {
                            if (IsStarted)
                            {
                                IsValidation = false;
                                ProcessValidation("Stacked 차트로 그릴 경우 다른 차트는 스택차트가 끝나는 지점부터 들어가야합니다. ");
                                return false;
                            }
                            else
                            {
                                foreach (SeriesItem si in series.items)
                                {
                                    if (si.YValue < 0)
                                    {
                                        ProcessValidation("Stacked 차트는 0보다 작은 수가 들어갈 수 없습니다. : " + si.Name);
                                        return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            IsStarted = true;
                        }
                    }
                }
            }

            #endregion


            #region 통합 체크 : Pie또는 Gantt 라벨 체크

            // Non-axis lists need a name on every item, since each item becomes its own legend
            // row.
            foreach (SeriesList sl in this.SeriesListDictionary)
            {
                if (sl.CoorcinateType == CoordinateType.UnCoordinate)
                {
                    foreach (Series series in sl.SeriesCollection)
                    {

                        foreach (SeriesItem item in series.items)
                        {

                            if (string.IsNullOrEmpty(item.Name))
                            {
                                ProcessValidation("비좌표 차트인 경우 SeriesItem의 Name속성이 필요합니다.");
                                return false;
                            }
                        }

                    }

                }
                foreach (Series series in sl.SeriesCollection)
                {

                    foreach (SeriesItem item in series.items)
                    {

                        // A missing value (NaN) in a 3D list cannot be drawn as a line-area bar, a
                        // line-area bar-line or a stacked line.
                        if (double.IsNaN(item.YValue))
                        {
                            if (sl.IsShow3D)
                            {
                                if ((series.AreaType == AreaType.LineArea && series.ChartType == ChartType.Bar) ||
                                    series.AreaType == AreaType.LineArea && series.ChartType == ChartType.BarLine||
                                    series.ChartType == ChartType.StackedLine)
                                {
                                    ProcessValidation("null인 데이터가 있는 경우 입체 라인, 입체 BarLine, 스택 라인으로 그릴 수 없습니다. ");
                                    return false;
                                }
                           
                            }
                        }
                    }

                    

                    // Horizontal gauges cannot use the blend or thermometer shapes.
                    if (sl.ChartType == ChartType.Gauge)
                    {
                        if (series.Gauge.GaugeType == GaugeType.Horizontal)
                        {
                            if (series.Gauge.ShapeType == ShapeType.Blend ||
                                series.Gauge.ShapeType == ShapeType.Thermometer)
                            {
                                ProcessValidation("블렌드와 온도계형의 게이지 차트는 가로형을 지원하지 않습니다. ");
                                return false; 
                            }
                        }
                    }
                }
            }
            #endregion
            return IsValidation;
        }

        /// <summary>
        /// Keeps the message in ErrorMessage and draws it through ReportError, which also sets
        /// IsComplete false. When ChartGraphic is null, the message is only kept.
        /// </summary>
        private void ProcessValidation(string message)
        {
            _ErrorMessage = message;
            ReportError(_ErrorMessage);
        }

        #endregion
        #endregion

        #region public : DrawChart Methods

        /// <summary>
        /// Draws with the lists already in SeriesListDictionary.
        /// </summary>
        public override void DrawChart()
        {
            DrawCoreChart();
        }

        /// <summary>
        /// Replaces the current lists with the one given. An existing dictionary is cleared and
        /// reused rather than replaced.
        /// </summary>
        public override void DrawChart(SeriesList chartsource)
        {
            if (this.SeriesListDictionary == null)
            {
                SeriesListDictionary = new SeriesListDictionary();
            }
            else
            {
                SeriesListDictionary.Clear();
            }
            SeriesListDictionary.Add(chartsource);


            DrawChart();
        }

        /// <summary>
        /// Uses the caller's dictionary object itself. The defaults that DrawCoreChart and
        /// DrawLegendBox write into its lists (axis directions, series types, line colors,
        /// transparency, stack type, palette) therefore stay in the caller's objects after the
        /// draw.
        /// </summary>
        public override void DrawChart(SeriesListDictionary chartsources)
        {
            this.SeriesListDictionary = chartsources;

            DrawChart();


        }

      
        #endregion
        #region H!ppoChart : DrawCoreChart  
        /// <summary>
        /// Draws every list into ChartImage. It lays out the fixed parts (or, in scroll mode,
        /// clears the inner area) and splits the inner area among the lists. For each list it then
        /// fills in defaults, validates, draws the legend, opens the frame drawer, draws each
        /// series with its figure texts and closes the frame. At the end it marks the draw complete
        /// and, when IsDisposable is set, disposes the drawing objects.
        /// </summary>
        private void DrawCoreChart()
        {
            if (IsScroll)
            {
                // Scroll mode draws the graphs on an image of the graph size only; the frame,
                // title and legend go onto BaseImage.
                ChartImage = new Bitmap((int)_GraphWidth, (int)_GraphHeight);
                ChartGraphic = Graphics.FromImage(ChartImage);
                ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;
            }

            // frequenti counts the series handled so far in the current list and is passed to each
            // graph as its position. clusteredStackedFrequenti keeps one counter per ChartType
            // value, indexed by the value cast to int, and each graph also gets the counter for
            // its slot.
            int frequenti = 0;

            int[] clusteredStackedFrequenti = new int[Enum.GetValues(typeof(ChartType)).Length];

            GraphFactory gf = new GraphFactory();
            DrawerFactory df = new DrawerFactory();

            // 화면 전체
            #region Default Layout

            if (!IsScroll)
            {
                DrawDefault();
            }
            else
            {

                // Scroll mode only clears a rectangle of the inner size at the origin, using
                // brInnerBackColor, which DrawFullRectangle created during DrawDefault2.
                ChartGraphic.FillRectangle(brInnerBackColor, 0,
                    0,
                    Layout.InnerRectangle.Width,
                    Layout.InnerRectangle.Height);
            }
            #endregion

            // Must run before the loop. It sets each list's GraphArea.GraphRectangle, from which
            // the clip zone below is built, and it draws the list titles.
            SetGraphAreas();
            

            IEnumerator<SeriesList> IE_SeriesListDictionary = this.SeriesListDictionary.GetEnumerator();

            // With no lists nothing is drawn, but the draw still ends as complete.
            if (this.SeriesListDictionary.Count > 0)
            {
                for (int i = 0; i < this.SeriesListDictionary.Count; i++)
                {
                    if (IE_SeriesListDictionary.MoveNext())
                    {
                        SeriesList SeriesListItem = IE_SeriesListDictionary.Current;
                        // Scroll mode is handed down to the list before any of its drawing.
                        SeriesListItem.IsScroll = this.IsScroll;

                        //-------13. 전체 차트 영역(GraphArea)에 대한 정보
                        RectangleF graphZone = new RectangleF(SeriesListItem.GraphArea.GraphRectangle.X - 30,
                                      SeriesListItem.GraphArea.GraphRectangle.Y - 15,
                                    SeriesListItem.GraphArea.GraphRectangle.Width + 60,
                                    SeriesListItem.GraphArea.GraphRectangle.Height + 30);

                        // Keeps each list from painting over its neighbors.
                        ChartGraphic.SetClip(graphZone);

                        ICoordinatable coor = gf.GetGraphInstance(SeriesListItem.ChartType);
                        // No graph for the type (ChartType None): the settings check draws its
                        // message and the draw stops.
                        if (coor == null) { CheckValidation(); return; }

                        // The validation below reads the coordinate type and direction, so they
                        // are written onto the list first.
                        SeriesListItem.CoorcinateType = coor.GetCoordinateType();
                        SeriesListItem.CoordinativeDirection = coor.GetCoordinateDirection();



                        #region 축 기본 방향 설정

                        // Unset axis directions get defaults: bottom X and left Y for vertical
                        // charts, left X and bottom Y for horizontal ones. This happens before
                        // CheckValidation, which rejects mismatched directions.
                        if (SeriesListItem.CoordinativeDirection == CoordinativeDirection.Vertical)
                        {
                            if (SeriesListItem.AxisFactor.XAxis.Direction == AxisDirection.None)
                                SeriesListItem.AxisFactor.XAxis.Direction = AxisDirection.Bottom;
                            if (SeriesListItem.AxisFactor.YAxis.Direction == AxisDirection.None)
                                SeriesListItem.AxisFactor.YAxis.Direction = AxisDirection.Left;
                        }
                        else if (SeriesListItem.CoordinativeDirection == CoordinativeDirection.Horizontal)
                        {
                            if (SeriesListItem.AxisFactor.XAxis.Direction == AxisDirection.None)
                                SeriesListItem.AxisFactor.XAxis.Direction = AxisDirection.Left;
                            if (SeriesListItem.AxisFactor.YAxis.Direction == AxisDirection.None)
                                SeriesListItem.AxisFactor.YAxis.Direction = AxisDirection.Bottom;
                        }
                        #endregion

                        #region 개별 시리즈 차트타입이 None인 경우 시리즈리스트의 차트타입을 따름
                        // Series without a type of their own take the list's type. This happens
                        // before validation, so the stacked and radar rules see the resolved
                        // types.
                        IEnumerator<Series> IE_Series = SeriesListItem.SeriesCollection.GetEnumerator();
                        for (int s = 0; s < SeriesListItem.SeriesCollection.Count; s++)
                        {
                            if (IE_Series.MoveNext())
                            {
                                Series series = IE_Series.Current;
                                if (series.ChartType == ChartType.None)
                                {
                                    series.ChartType = SeriesListItem.ChartType;
                                }
                            }
                        }
                        #endregion
                        #region 개별 시리즈 게이지 이미지 설정
                        IE_Series = SeriesListItem.SeriesCollection.GetEnumerator();
                        for (int s = 0; s < SeriesListItem.SeriesCollection.Count; s++)
                        {
                            if (IE_Series.MoveNext())
                            {
                                Series series = IE_Series.Current;

                                // Gauge2 series get a background image chosen by ShapeType2. The
                                // resource names stop matching the enum names from Gauge4 on:
                                // Gauge1 and Gauge2 load gauge1 and gauge2, Gauge4 to Gauge7 load
                                // gauge3 to gauge6, and any other value falls back to gauge1.
                                if (series.ChartType == ChartType.Gauge2)
                                {
                                    Bitmap gaugeimage;

                                     if (series.Gauge.ShapeType2 == ShapeType2.Gauge1)
                                       {
                                          gaugeimage = (Bitmap)resourceManager.GetObject("gauge1");
                                       }
                                        else if (series.Gauge.ShapeType2 == ShapeType2.Gauge2)
                                        {
                                            gaugeimage = (Bitmap)resourceManager.GetObject("gauge2");
                                        }
                                        else if (series.Gauge.ShapeType2 == ShapeType2.Gauge4)
                                        {
                                            gaugeimage = (Bitmap)resourceManager.GetObject("gauge3");
                                        }
                                        else if (series.Gauge.ShapeType2 == ShapeType2.Gauge5)
                                        {
                                            gaugeimage = (Bitmap)resourceManager.GetObject("gauge4");
                                        }
                                        else if (series.Gauge.ShapeType2 == ShapeType2.Gauge6)
                                        {
                                            gaugeimage = (Bitmap)resourceManager.GetObject("gauge5");
                                        }
                                        else if (series.Gauge.ShapeType2 == ShapeType2.Gauge7)
                                        {
                                            gaugeimage = (Bitmap)resourceManager.GetObject("gauge6");
                                        }
                                   else
                                        {
                                            gaugeimage = (Bitmap)resourceManager.GetObject("gauge1");
                                        }
                                     series.Gauge.Gauge2BackgroundImage = gaugeimage;
                                }

                                else if (SeriesListItem.ChartType == ChartType.Gauge)
                                {
                                    if (series.Gauge.ShapeType == ShapeType.Thermometer2)
                                     {
                                         Bitmap gaugeimage = (Bitmap)resourceManager.GetObject("themeter2");
                                        series.Gauge.Gauge2BackgroundImage = gaugeimage;
                                    }
                                }
                            }
                        }

                        #endregion
                        #region 시리즈 리스트 -> 시리즈 -> 시리즈 전달
                        // Each item without its own point style, column style or arrow line takes
                        // the series' one. Values an item set itself are kept.
                        IE_Series = SeriesListItem.SeriesCollection.GetEnumerator();
                        for (int s = 0; s < SeriesListItem.SeriesCollection.Count; s++)
                        {
                            if (IE_Series.MoveNext())
                            {
                                Series series = IE_Series.Current;

                                IEnumerator<SeriesItem> IE_SeriesItem = series.items.GetEnumerator();
                                for (int SIi = 0; SIi < series.items.Count; SIi++)
                                {
                                    if (IE_SeriesItem.MoveNext())
                                    {
                                        SeriesItem sitem = IE_SeriesItem.Current;
                                        #region 모양 전달
                                        if (sitem.Points == null)
                                        {
                                            sitem.Points = series.Points;
                                        }

                                        if (sitem.Column == null)
                                        {
                                            sitem.Column = series.Column;
                                        }

                                        if (sitem.ArrowLine == null)
                                        {
                                            sitem.ArrowLine = series.ArrowLine;
                                        }


                                        #endregion
                                    }
                                }
                            }
                        }
                        #endregion

                        #region 개별 시리즈 Transparency 전달
                        IE_Series = SeriesListItem.SeriesCollection.GetEnumerator();
                        for (int s = 0; s < SeriesListItem.SeriesCollection.Count; s++)
                        {
                            if (IE_Series.MoveNext())
                            {
                                Series series = IE_Series.Current;

                                // int.MinValue marks a series with no transparency of its own.
                                // Such a series gets 255 minus the list's value, so a list value
                                // of 55 gives the series 200.
                                if (series.Transparency == int.MinValue)
                                {
                                    series.Transparency = 255 - SeriesListItem.Transparency;
                                }
                            }
                        }
                        #endregion


                        #region 시리즈리스트 Scale Break

                        // Scale breaks are switched on only when Y axis ranges exist and the axis
                        // is manual.
                        if (SeriesListItem.AxisFactor.YAxis.AxisScaleRanges.Count > 0 &&
                            !SeriesListItem.AxisFactor.YAxis.IsAutoSetting)
                        {
                            SeriesListItem.AxisFactor.IsScaleBreak = true;
                        }
                        else
                        {
                            SeriesListItem.AxisFactor.IsScaleBreak = false;
                        }

                         // Gauge, Gauge2 and area-line lists always start their Y scale at zero.
                         if (SeriesListItem.ChartType == ChartType.Gauge
                            || SeriesListItem.ChartType == ChartType.Gauge2
                            || SeriesListItem.ChartType == ChartType.AreaLine)
                        {
                            SeriesListItem.AxisFactor.YAxis.IsZeroStartScale = true;
                        }
                         
                        #endregion



                         

                        // Validation runs once per list iteration and checks all lists each time.
                        // On failure a non-trial chart stops here, leaving IsComplete false and
                        // skipping Dispose. A trial chart keeps drawing over the error message,
                        // drawn on the first pass only so it does not cover the lists drawn before.
                        if ((i == 0 || !IsTrial) && !CheckValidation())
                        {
                            if (!IsTrial)
                            {
                                _IsComplete = false;
                                return;
                            }
                        }

                        // A list whose series hold no items (after ResetData, or an empty load)
                        // gets no drawer, so its legend, axes and graph are skipped; its title and
                        // the trial watermark are still drawn.
                        bool hasItems = false;
                        foreach (Series s in SeriesListItem.SeriesCollection)
                            hasItems |= s.items.Count > 0;

                        IDrawer drawer = hasItems ? df.GetGraphInstance(SeriesListItem.CoorcinateType, ChartGraphic) : null;

                        if (drawer != null)
                        try
                        {

                            // Both counters restart for every list, so positions count within the
                            // list.
                            frequenti = 0;

                            clusteredStackedFrequenti = new int[Enum.GetValues(typeof(ChartType)).Length];

                            #region Stack Chart Setting
                            // Unless FullStacked is set, the stack type follows the list's type
                            // name: StackedColumn gives Stacked, and Line gives None. The 3D depth
                            // and the choice of DrawGraph overload below depend on this.
                            if (SeriesListItem.StackType != StackType.FullStacked)
                            {
                                if (SeriesListItem.ChartType.ToString().ToLower().IndexOf("stack") > -1)
                                {
                                    SeriesListItem.StackType = StackType.Stacked;
                                }
                                else
                                {
                                    SeriesListItem.StackType = StackType.None;
                                }
                            }
                            #endregion

                            #region Palette Type Setting 
                            // A list without a palette uses the chart's palette.
                            if (SeriesListItem.PaletteType == PaletteType.None)
                            {
                                SeriesListItem.PaletteType = this.PaletteType;
                            }
                            #endregion

                            #region Legend Box Draw
                            // DrawLegendBox builds and draws the legend for all lists, not just
                            // this one, so with two lists it runs twice and paints the same legend
                            // twice. Automatic rows are cleared at its start, so they do not
                            // accumulate. It also writes the series line colors that the graphs
                            // drawn next use.
                            if (this.IsScroll)
                            {
                                DrawLegendBox(this.BaseGraphic);
                            }
                            else
                            {
                                DrawLegendBox(this.ChartGraphic);
                            }
                            #endregion

                            // DrawLegendBox clips its Graphics to the legend rectangle, so the
                            // list's zone is set on ChartGraphic again before the frame is drawn.
                            ChartGraphic.SetClip(graphZone);

                            
                            #region Frame Drawing
                            // The drawer paints the frame for this coordinate type and returns the
                            // Graphics to keep drawing on. ChartGraphic is replaced by it, and
                            // anti-aliasing is turned on again.
                            ChartGraphic = drawer.DrawStartChart(SeriesListItem, this.LegendBox.Location, SeriesListItem.PaletteType);
                            ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;

                            // 3D depth is one ThreeDstepDepth per series, so a step of 10 with 3
                            // series gives 30. Gantt uses a single step. Stacked lists use one
                            // step for the stack plus one per non-stacked series, so
                            // [StackedColumn, StackedColumn, Line] gives 2 steps, 20.
                            float stepDepth = 0f;
                            if (SeriesListItem.IsShow3D)
                            {
                                stepDepth = SeriesListItem.AxisFactor.ThreeDstepDepth * SeriesListItem.SeriesCollection.Count;
                                if (SeriesListItem.ChartType == ChartType.Gantt)
                                {
                                    stepDepth = SeriesListItem.AxisFactor.ThreeDstepDepth;
                                }
                                else if (SeriesListItem.StackType != StackType.None)
                                {
                                    int df2 = 1;
                                    int otherseriescount = 0;
                                    foreach (Series s in SeriesListItem.SeriesCollection)
                                    {
                                        if (s.ChartType.ToString().ToLower().IndexOf("stack") > -1)
                                        {

                                        }
                                        else
                                        {
                                            otherseriescount++;
                                        }
                                    }

                                    df2 = 1 + otherseriescount;
                                    stepDepth = SeriesListItem.AxisFactor.ThreeDstepDepth * df2;
                                }
                            }

                            #region stack 배열 만들기
                            // Running totals per X position, sized by the X axis item count. They
                            // are passed by ref to each stacked series in turn, so every series is
                            // drawn on top of the totals left by the ones before it.
                            float[] negativeYValues = new float[SeriesListItem.AxisFactor.XAxis.itemCount];
                            float[] positiveYValues = new float[SeriesListItem.AxisFactor.XAxis.itemCount];
                            float[] itemYValues = new float[SeriesListItem.AxisFactor.XAxis.itemCount];

                            double[] sumYValues = new double[SeriesListItem.AxisFactor.XAxis.itemCount];
                            #endregion

                            if (SeriesListItem.SeriesCollection.Count > 0)
                            {

                                //------2.1축(X, Y, ZX) 해 시리즈 축차트 기본 정보 그리기

                                IEnumerator<Series> IE = SeriesListItem.SeriesCollection.GetEnumerator();

                                for (int seriesIndex = 0; seriesIndex < SeriesListItem.SeriesCollection.Count; seriesIndex++)
                                {
                                    if (IE.MoveNext())
                                    {
                                        Series seriesItem = IE.Current;

                                        #region 시리즈리스트 GraphArea 셋팅
                                        // Axis charts clip to the coordinate rectangle widened by
                                        // the 3D depth on both sides and lengthened by it at the
                                        // bottom: (100, 50, 300, 200) with depth 30 becomes (70,
                                        // 50, 360, 230). Non-axis lists clip to their graph area.
                                        if (SeriesListItem.CoorcinateType == CoordinateType.Coordinate)
                                        {
                                            RectangleF gradr2 = new RectangleF(SeriesListItem.AxisFactor.CoordinateRectangle.X - stepDepth,
                                                SeriesListItem.AxisFactor.CoordinateRectangle.Y,
                                                SeriesListItem.AxisFactor.CoordinateRectangle.Width + (stepDepth * 2),
                                                SeriesListItem.AxisFactor.CoordinateRectangle.Height + stepDepth);

                                            #region GraphArea에 대한 정보
                                             ChartGraphic.SetClip(gradr2);

                                            #endregion
                                        }

                                        else if (SeriesListItem.CoorcinateType == CoordinateType.Coordinate3D)
                                        {

                                        }
                                        else
                                        {
                                            ChartGraphic.SetClip(SeriesListItem.GraphArea.GraphRectangle);                                            
                                        }

                                        // Picks the counter slot this series is positioned by.
                                        // Column-like types share the Column slot and count
                                        // together. Stacked columns and stacked bars use the
                                        // Column or Bar slot only when the list has extra axes,
                                        // and otherwise keep slot 0. Other types use their own
                                        // slot.
                                        int SeiresFrequencyIndex = 0;
                                        if (seriesItem.ChartType == ChartType.Circular ||
                                            seriesItem.ChartType == ChartType.Cone ||
                                            seriesItem.ChartType == ChartType.ImageBar 
                                            || seriesItem.ChartType == ChartType.ErrorBar
                                            || seriesItem.ChartType == ChartType.PylamidColumn)
                                        {
                                            SeiresFrequencyIndex = (int)ChartType.Column;
                                        }
                                        else if (seriesItem.ChartType == ChartType.StackedCircular || 
                                            seriesItem.ChartType == ChartType.StackedColumn)
                                        {
                                            if (SeriesListItem.AxisFactor.AxisItems.Count > 0)
                                            {
                                                SeiresFrequencyIndex = (int)ChartType.Column;
                                            }
                                        }
                                        else if (seriesItem.ChartType == ChartType.StackedBar)
                                        {
                                            if (SeriesListItem.AxisFactor.AxisItems.Count > 0)
                                            {
                                                SeiresFrequencyIndex = (int)ChartType.Bar;
                                            }
                                        }
                                        else
                                        {
                                            SeiresFrequencyIndex = (int)seriesItem.ChartType;
                                        }


                                        #endregion
                                        
                                        ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;
                                        

                                        graph = gf.GetGraphInstance(seriesItem.ChartType);
                                         // Unstacked lists use the plain setup overload; stacked
                                         // ones also hand over the running totals.
                                         if (SeriesListItem.StackType == StackType.None)
                                        {
                                             graph.DrawGraph(ChartGraphic, SeriesListItem, seriesItem, this.PaletteType);

                                         }
                                        else
                                        {
                                            graph.DrawGraph(ChartGraphic, SeriesListItem,
                                                                    seriesItem, this.PaletteType,
                                                                    ref negativeYValues,
                                                                    ref positiveYValues,
                                                                    ref itemYValues,
                                                                    ref sumYValues);
                                        }

                                        #region 그래프 정보 그림 : 

                                          // Only visible series are painted, but the counters
                                          // below still advance for hidden ones. The next visible
                                          // series therefore gets the same index it would get if
                                          // the hidden one were shown.
                                          if (seriesItem.Visible)
                                        {
                                            ChartGraphic = graph.DrawGraph(frequenti, clusteredStackedFrequenti[SeiresFrequencyIndex]); 
                                        }
                                         

                                        #endregion

                                        #region 그래프 정보 Figure, Figure Text 정보 그림
                                        // The clip goes back to the wider zone, so value texts
                                        // near the edges are not cut off at the plot area.
                                        ChartGraphic.SetClip(graphZone);
                                            if (seriesItem.Visible)
                                            {
                                                if (SeriesListItem.CoorcinateType == CoordinateType.Coordinate)
                                                {
                                                    IEnumerator<SeriesItem> IE2 = seriesItem.items.GetEnumerator();

                                                    for (int k = 0; k < seriesItem.items.Count; k++)
                                                    {
                                                        if (IE2.MoveNext())
                                                        {
                                                            // A text is written only for items that ask for it
                                                            // and are visible.
                                                            if (IE2.Current.IsShowFigureText == true && IE2.Current.Visible)
                                                            {
                                                                string valueFormatString = string.Empty;
                                                                string name = string.Empty;
                                                                string text = string.Empty;
                                                                string figure = string.Empty;
                                                                string cultureName = "";

                                                                // The number format and culture come from the axis
                                                                // the series is bound to. Index 0 is the Y axis and
                                                                // index n is AxisItems[n - 1], so 2 uses
                                                                // AxisItems[1]. A Decimalpoint of int.MinValue means
                                                                // no digit count is appended to the format string.
                                                                if (seriesItem.AxisIndex == 0)
                                                                {
                                                                    if (SeriesListItem.AxisFactor.YAxis.Decimalpoint == int.MinValue)
                                                                    {
                                                                        valueFormatString = ChartUtility.GetFigureFormatString(SeriesListItem.AxisFactor.YAxis.FigureFormat);
                                                                    }
                                                                    else
                                                                    {
                                                                        valueFormatString = ChartUtility.GetFigureFormatString(SeriesListItem.AxisFactor.YAxis.FigureFormat) + SeriesListItem.AxisFactor.YAxis.Decimalpoint.ToString();
                                                                    }
                                                                    cultureName = SeriesListItem.AxisFactor.YAxis.CultureInfo.Name;

                                                                }
                                                                else
                                                                {
                                                                    if (SeriesListItem.AxisFactor.AxisItems[seriesItem.AxisIndex - 1].Decimalpoint ==  int.MinValue)
                                                                    {
                                                                        valueFormatString = ChartUtility.GetFigureFormatString(SeriesListItem.AxisFactor.AxisItems[seriesItem.AxisIndex - 1].FigureFormat);
                                                                    }
                                                                    else
                                                                    {
                                                                        valueFormatString = ChartUtility.GetFigureFormatString(SeriesListItem.AxisFactor.AxisItems[seriesItem.AxisIndex - 1].FigureFormat) + SeriesListItem.AxisFactor.AxisItems[seriesItem.AxisIndex - 1].Decimalpoint.ToString();
                                                                    }
                                                                    cultureName = SeriesListItem.AxisFactor.AxisItems[seriesItem.AxisIndex - 1].CultureInfo.Name;

                                                                }

                                                                // The value is formatted with a CultureInfo made
                                                                // from the axis culture name, so separators follow
                                                                // that culture.
                                                                text = IE2.Current.YValue.ToString(valueFormatString, new System.Globalization.CultureInfo(cultureName));

                                                                // A missing value shows no text.
                                                                if (double.IsNaN(IE2.Current.YValue))
                                                                {
                                                                    text = "";
                                                                }

                                                                // Gantt items show their date span as two yyyy-MM-dd
                                                                // dates joined by " ~ ".
                                                                if (seriesItem.ChartType == ChartType.Gantt)
                                                                {
                                                                    text = IE2.Current.YStartDateTimeValue.ToString("yyyy-MM-dd")
                                                                         + " ~ "
                                                                         + IE2.Current.YDateTimeValue.ToString("yyyy-MM-dd");
                                                                }

                                                                if (SeriesListItem.AxisFactor.YAxis.DataType == AxisDataType.DateTime
                                                                    && seriesItem.ChartType != ChartType.Gantt)
                                                                {
                                                                    // On a date Y axis, range columns show a duration
                                                                    // followed by the Gantt suffix. With DateType Day
                                                                    // both ends are counted, so the 1st to the 3rd gives
                                                                    // 3. Otherwise the day, hour and minute parts that
                                                                    // are above zero are listed, so 1 day, 2 hours and 0
                                                                    // minutes shows the day and hour parts. Other series
                                                                    // show the end date in the axis DateTimeFormat.
                                                                    if (seriesItem.ChartType == ChartType.Column && seriesItem.ColumnRangeType == ColumnRangeType.Range)
                                                                    {


                                                                        TimeSpan RangeTime = (IE2.Current.YDateTimeValue - IE2.Current.YStartDateTimeValue);
                                                                        if (SeriesListItem.AxisFactor.YAxis.DateType == DateType.Day)
                                                                        {
                                                                            text = Convert.ToString(RangeTime.Days + 1) + " " + SeriesListItem.Gantt.Suffix;
                                                                        }
                                                                        else
                                                                        {
                                                                            string RangeDay = "";
                                                                            string RangeHours = "";
                                                                            string RangeMinunte = "";

                                                                            if (RangeTime.Days > 0)
                                                                            {
                                                                                RangeDay = RangeTime.Days + "일 ";
                                                                            }

                                                                            if ((RangeTime.Hours > 0))
                                                                            {
                                                                                RangeHours = RangeTime.Hours + "시간 ";
                                                                            }

                                                                            if (RangeTime.Minutes > 0)
                                                                            {
                                                                                RangeMinunte = RangeTime.Minutes + "분 ";
                                                                            }


                                                                            text = Convert.ToString(RangeDay + RangeHours + RangeMinunte) + " " + SeriesListItem.Gantt.Suffix;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        text = IE2.Current.YDateTimeValue.ToString(SeriesListItem.AxisFactor.YAxis.DateTimeFormat);
                                                                    }
                                                                }

                                                                name = IE2.Current.Name;


                                                                // Chooses what the text shows: Name shows the name
                                                                // alone, Figure_Name shows the name with the value
                                                                // on a second line in parentheses, and anything else
                                                                // shows the value alone.
                                                                if (SeriesListItem.AxisFactor.DisplayItemType == AxisDisplayItemType.Name)
                                                                {
                                                                    figure = name;
                                                                }
                                                                else if (SeriesListItem.AxisFactor.DisplayItemType == AxisDisplayItemType.Figure_Name)
                                                                {
                                                                    figure = name + "\r\n(" + text + ")";
                                                                }
                                                                else
                                                                {
                                                                    figure = text;
                                                                }

                                                                float Top = 0;
                                                                // Only column and bar types have a width, and it is
                                                                // used to center the text on the bar.
                                                                float width = 0;

                                                                if (seriesItem.ChartType == ChartType.Column
                                                                    || seriesItem.ChartType == ChartType.PylamidColumn
                                                                    || seriesItem.ChartType == ChartType.Circular 
                                                                    || seriesItem.ChartType == ChartType.Cone
                                                                    || seriesItem.ChartType == ChartType.ImageBar
                                                                    || seriesItem.ChartType == ChartType.StackedCircular
                                                                    || seriesItem.ChartType == ChartType.StackedColumn
                                                                    || seriesItem.ChartType == ChartType.Bar
                                                                    || seriesItem.ChartType == ChartType.StackedBar )
                                                                {
                                                                    width = IE2.Current.Column.Width;
                                                                }

                                                                StringFormat sf = new StringFormat();
                                                                sf.FormatFlags = seriesItem.FigureStringFormatFlags;
                                                                float stringwidth = ChartGraphic.MeasureString(figure, IE2.Current.Label.Font).Width;
                                                                float stringheight = ChartGraphic.MeasureString(figure, IE2.Current.Label.Font).Height;

                                                                // Default anchor is the figure point raised by one
                                                                // text height, so the text ends on the point. Bottom
                                                                // moves it back down so the text starts on the
                                                                // point, Top raises it one more height, Left moves
                                                                // it one text width to the left, and Right one text
                                                                // width to the right.
                                                                PointF tl = new PointF(IE2.Current.FigurePoint.X,
                                                                    IE2.Current.FigurePoint.Y + Top - stringheight);

                                                                if (seriesItem.FigureTextLocation == FigureTextLocation.Bottom)
                                                                {
                                                                     tl = new PointF(tl.X, 
                                                                        tl.Y + stringheight);
                                                                }
                                                                else if (seriesItem.FigureTextLocation == FigureTextLocation.Top)
                                                                {
                                                                     tl = new PointF(tl.X - (0),
                                                                        tl.Y - stringheight);
                                                                }
                                                                else if (seriesItem.FigureTextLocation == FigureTextLocation.Left)
                                                                {

                                                                    tl = new PointF(tl.X - stringwidth,
                                                                        tl.Y);
                                                                }
                                                                else if (seriesItem.FigureTextLocation == FigureTextLocation.Right)
                                                                {

                                                                    tl = new PointF(tl.X + stringwidth,
                                                                        tl.Y);
                                                                }
                                                                else if (seriesItem.FigureTextLocation == FigureTextLocation.Center)
                                                                {
                                                                    // Centre moves single columns right by half the
                                                                    // column width and left by half the text width,
                                                                    // e.g. a 20 px column with 30 px text gives -5.
                                                                    // Stacked columns move the same way and one text
                                                                    // height down.
                                                                    if (seriesItem.ChartType == ChartType.Column || seriesItem.ChartType == ChartType.PylamidColumn
                                                                        || seriesItem.ChartType == ChartType.ImageBar || seriesItem.ChartType == ChartType.Cone || seriesItem.ChartType == ChartType.Circular)
                                                                    {
                                                                        tl = new PointF(tl.X + (width / 2) - (stringwidth / 2),
                                                                        tl.Y);
                                                                    }
                                                                    else if (seriesItem.ChartType == ChartType.StackedCircular || seriesItem.ChartType == ChartType.StackedColumn)
                                                                    {
                                                                        tl = new PointF(tl.X+ (width/2) - (stringwidth/2),
                                                                        tl.Y + stringheight);

                                                                    }
                                                                }
                                                                else 
                                                                {
                                                                    if (seriesItem.ChartType == ChartType.StackedColumn)
                                                                    {
                                                                        tl = new PointF(tl.X,
                                                                        tl.Y + stringheight); 
                                                                    }
                                                                    else if(seriesItem.ChartType == ChartType.StackedCircular)
                                                                    {
                                                                         if (SeriesListItem.IsShow3D)
                                                                    {
                                                                        tl = new PointF(tl.X,
                                                                        tl.Y + stringheight*2);
                                                                    }
                                                                    else
                                                                         {
                                                                             tl = new PointF(tl.X,
                                                                       tl.Y + stringheight);
                                                                         }
                                                                    }

                                                                    else if (seriesItem.ChartType == ChartType.Bar || seriesItem.ChartType == ChartType.StackedBar)
                                                                    {
                                                                        tl = new PointF(IE2.Current.FigurePoint.X,
                                                                        IE2.Current.FigurePoint.Y + (width / 2) - (stringheight / 2));
                                                                    }

                                                                    else if (seriesItem.ChartType == ChartType.StackedLine || seriesItem.ChartType == ChartType.StackedSpline) 
                                                                    {
                                                                        tl = new PointF(IE2.Current.FigurePoint.X,
                                                                        IE2.Current.FigurePoint.Y + (stringheight / 2));
                                                                    }
                                                                }

                                                                

                                                                ChartGraphic.DrawString(
                                                                figure,
                                                                IE2.Current.Label.Font,
                                                               new SolidBrush(IE2.Current.Label.ForeColor),
                                                                tl,
                                                                sf);

                                                            
                                                            }
                                                        }
                                                    } //item  for end  
                                                }

                                            }

                                        #endregion


                                        // The graph belongs to this series only and is disposed
                                        // once its texts are drawn.
                                        graph.Dispose();

                                        // With extra axes, stacked columns, circulars and bars
                                        // advance their slot only when they are the list's first
                                        // series. Every other series advances its slot by one.
                                        if (SeriesListItem.AxisFactor.AxisItems.Count > 0 &&
                                            (seriesItem.ChartType == ChartType.StackedCircular ||
                                                seriesItem.ChartType == ChartType.StackedColumn
                                                 || seriesItem.ChartType == ChartType.StackedBar))
                                        {
                                            if (seriesIndex == 0)
                                            {
                                                clusteredStackedFrequenti[SeiresFrequencyIndex] += 1;
                                            }
                                        }
                                        else
                                        {
                                            clusteredStackedFrequenti[SeiresFrequencyIndex] += 1;
                                        }

                                        frequenti++;
                                    }
                                 }
                            }

                            #endregion
                            // The clip is reset to the list zone before the drawer finishes the
                            // frame.
                            ChartGraphic.SetClip(graphZone); 
                             
                            #region Frame Drawing2
                            // The closing pass of the frame drawer is drawn over the graphs, and
                            // its returned Graphics again replaces ChartGraphic.
                            ChartGraphic = drawer.DrawEndChart(SeriesListItem);
                            ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;
                             #endregion
 
                        }
                        finally
                        {
                            // The drawer is freed even when drawing throws. There is no catch, so
                            // the exception still reaches the caller and the draw ends without
                            // reaching the line that sets IsComplete.
                            if (drawer != null)
                                drawer.Dispose();
                        }
                        #region trial
                        // Trial watermark, written over each list's graph area. The font size is a
                        // twelfth of the chart width, truncated, so 400 px gives 33; the text is
                        // centered in the area and filled with a translucent gray hatch.
                        if (IsTrial)
                        {
                            string NewText = "H!ppo Chart 4.3 Trial";
                            HatchBrush hb = new HatchBrush(HatchStyle.Horizontal,
                                        Color.White,
                                        Color.FromArgb(100, Color.Gray));

                            Font Newfont = new Font("Tahoma", (int)(Width2 / 12), FontStyle.Bold);

                            RectangleF newrec = SeriesListItem.GraphArea.GraphRectangle;

                            StringFormat sf = new StringFormat();
                            sf.Trimming = StringTrimming.EllipsisCharacter;
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;
                            sf.FormatFlags = StringFormatFlags.DisplayFormatControl;

                            ChartGraphic.DrawString(
                                                NewText,
                                                Newfont,
                                               hb,
                                                newrec,
                                                sf);
                        }
                        #endregion
                        
                    }

                } 
            }

            //-------32. 완료여부

            _IsComplete = true;
            // IsComplete is set before disposing, so it stays true after Dispose has run.
            if (IsDisposable)
            {
                Dispose();
            }

        }

        /// <summary>
        /// Divides the inner rectangle among the lists: top to bottom when Direction is Vertical,
        /// side by side when it is Horizontal, either evenly or by the SeriesAreaRate weights. For
        /// each list it draws the list's GraphTitle at the top of its share and stores the rest in
        /// GraphArea.GraphRectangle, which DrawCoreChart then clips to and draws into.
        /// </summary>
        private void SetGraphAreas()
        {
            if (this.SeriesListDictionary != null)
            {
                if (this.SeriesListDictionary.Count > 0)
                {


                    int seriescount = this.SeriesListDictionary.Count;
                    int initid = 0;

                    float gw = 0;
                    float gh = 0;
                    float gdw = 0;
                    float gdh = 0;
                    // Fixed 9 px margin inside the inner rectangle.
                    float gspan = 9;



                    // In scroll mode the image holds only the graphs. Vertical areas therefore
                    // start at 5 plus the margin, 14 px, and horizontal ones at 5 plus the span,
                    // instead of from the inner rectangle's top edge.
                    if (IsScroll)
                    {
                        if (Direction == GraphAreaLocation.Vertical)
                        {
                             gdw = Layout.InnerRectangle.Width - CgraphSpan;
                            // Even split: each list gets the inner height divided by the list
                            // count, less the span, so 400 px for 2 lists gives 200 minus the span
                            // each.
                            gdh = ((Layout.InnerRectangle.Height / seriescount) - CgraphSpan);
                            gw = Layout.InnerRectangle.Left + CgraphSpan;
                            gh = 5 + gspan;
                        }
                        else if (Direction == GraphAreaLocation.Horizontal)
                        {
                            // Horizontal even split: the width less both margins, divided by the
                            // count, so (500 - 18) / 2 = 241 each. The height is the full inner
                            // height less two spans.
                            gdw = (Layout.InnerRectangle.Width - (gspan * 2)) / seriescount;
                            gdh = Layout.InnerRectangle.Height - (CgraphSpan * 2);

                            gh = 5 + CgraphSpan;
                            gw = Layout.InnerRectangle.Left;
                        }
                    }
                    else
                    {
                        if (Direction == GraphAreaLocation.Vertical)
                        {
                            
                            gdw = Layout.InnerRectangle.Width - CgraphSpan;
                            gdh = ((Layout.InnerRectangle.Height / seriescount) - CgraphSpan);
                            gw = Layout.InnerRectangle.Left +CgraphSpan;
                            gh = Layout.InnerRectangle.Top +gspan;
                        }
                        else if (Direction == GraphAreaLocation.Horizontal)
                        {
                            gdw = (Layout.InnerRectangle.Width - (gspan*2)) / seriescount;
                            gdh = Layout.InnerRectangle.Height - (CgraphSpan*2);

                            gh = Layout.InnerRectangle.Top + gspan;
                            gw = Layout.InnerRectangle.Left;
                        }
                    }

                    string[] splits;
                    float[] defaultwSpan = new float[this.SeriesListDictionary.Count];

                    int initTransltxtvalue = 0;
                    for (int i = 0; i < this.SeriesListDictionary.Count; i++)
                    {
                        if (Direction == GraphAreaLocation.Vertical)
                        {
                            defaultwSpan[i] = gdh;
                        }
                        else if (Direction == GraphAreaLocation.Horizontal)
                        {
                            defaultwSpan[i] = gdw;
                        }
                    }

                    // SeriesAreaRate, such as "2:1", sets the shares by weight. Spaces are removed
                    // first, and a part that is not an integer makes int.Parse throw
                    // FormatException. Lists beyond the last part keep the even share.
                    if (SeriesAreaRate != null)
                    {
                        if (SeriesAreaRate.Length > 0)
                        {
                            splits = SeriesAreaRate.Trim().Replace(" ", "").Split(':');

                            for (int i = 0; i < splits.Length; i++)
                            {
                                // The total counts a part of 0 as 1 and any part above 9 as 5,
                                // while the shares below use the value as written. "2:1" totals 3,
                                // so a 300 px vertical inner area gives 200 and 100, each less the
                                // span.
                                int sum = int.Parse(splits[i]);

                                if (sum == 0)
                                {
                                    initTransltxtvalue++;
                                }
                                else if (sum > 9)
                                {
                                    initTransltxtvalue += 5;
                                }
                                else
                                {
                                    initTransltxtvalue += int.Parse(splits[i]);
                                }
                            }

                            for (int i = 0; i < splits.Length; i++)
                            {
                                 float cgw = 0;
                                 
                                 if (Direction == GraphAreaLocation.Vertical)
                                {
                                     cgw = (Layout.InnerRectangle.Height * int.Parse(splits[i]) / initTransltxtvalue) - CgraphSpan;
                                }
                                 else if (Direction == GraphAreaLocation.Horizontal)
                                 {
                                     // Horizontal shares divide the width less both margins and
                                     // subtract no span.
                                     cgw = (((Layout.InnerRectangle.Width - (gspan * 2)) * int.Parse(splits[i]) / initTransltxtvalue));
                                 }

                                defaultwSpan.SetValue(cgw, i);
                            }
                        }
                    }

                    IEnumerator<SeriesList> IE_SeriesListDictionary = this.SeriesListDictionary.GetEnumerator();

                    for (int i = 0; i < this.SeriesListDictionary.Count; i++)
                    {
                        if (IE_SeriesListDictionary.MoveNext())
                        {
                            SeriesList SeriesListItem = IE_SeriesListDictionary.Current;

                            if (Direction == GraphAreaLocation.Vertical)
                            {

                                // The first area starts half a span in; each later one starts
                                // where the previous share ends.
                                if (initid == 0)
                                {
                                    gh += CgraphSpan/2;
                                }
                                else
                                {
                                    gh += defaultwSpan[i - 1];
                                }

                                if (initid == this.SeriesListDictionary.Count - 1)
                                {
                                    gdh -= gspan;
                                }

                                gdh = defaultwSpan[i];

                                // Without a title, the area takes the whole share, placed 1 px
                                // higher, 4.5 px (half the margin) wider and 3 px shorter.
                                if (string.IsNullOrEmpty(SeriesListItem.GraphTitle.Label.Text))
                                {
                                    SeriesListItem.GraphArea.GraphRectangle = new RectangleF(gw,
                                    gh - 1,
                                    gdw + (gspan / 2),
                                     gdh - 3);
                                }
                                else
                                {
                                    // With a title, the text is drawn at the top of the share in a
                                    // band of its measured height, and the graph area starts below
                                    // it, shortened by that height. The titles are painted on
                                    // ChartGraphic here, before any graph is drawn.
                                    float titleheight = ChartGraphic.MeasureString(SeriesListItem.GraphTitle.Label.Text, SeriesListItem.GraphTitle.Label.Font).Height;
                                    RectangleF GraphTitleRectangle2 = new RectangleF(gw, gh, gdw, titleheight);
                                    StringFormat sf = new StringFormat();
                                    sf.Trimming = StringTrimming.EllipsisCharacter;
                                    sf.Alignment = SeriesListItem.GraphTitle.TitleAlign;
                                    sf.LineAlignment = StringAlignment.Center;
                                    sf.FormatFlags = StringFormatFlags.DisplayFormatControl;

                                    using (SolidBrush newbrush = new SolidBrush(SeriesListItem.GraphTitle.Label.ForeColor))
                                    {
                                        ChartGraphic.DrawString(SeriesListItem.GraphTitle.Label.Text,
                                        SeriesListItem.GraphTitle.Label.Font,
                                        newbrush, GraphTitleRectangle2, sf);
                                    }

                                    SeriesListItem.GraphArea.GraphRectangle = new RectangleF(gw,
                                    gh + titleheight - 1,
                                    gdw + (gspan / 2),
                                    gdh - titleheight - 3);
                                }

                            }
                            else if (Direction == GraphAreaLocation.Horizontal)
                            {
                                // Same placement across the width: the first area starts half a
                                // span to the right, and later ones start after the previous
                                // share.
                                if (initid == 0)
                                {
                                    gw += CgraphSpan / 2;
                                }
                                else
                                {
                                    gw += defaultwSpan[i - 1];
                                }

                                gdw = defaultwSpan[i];

                                if (string.IsNullOrEmpty(SeriesListItem.GraphTitle.Label.Text))
                                {
                                    SeriesListItem.GraphArea.GraphRectangle = new RectangleF(gw,
                                    gh - 3,
                                   gdw + (gspan / 2),
                                     gdh - 3);
                                }
                                else
                                {
                                    float titleheight = ChartGraphic.MeasureString(SeriesListItem.GraphTitle.Label.Text, SeriesListItem.GraphTitle.Label.Font).Height;
                                    RectangleF GraphTitleRectangle2 = new RectangleF(gw, gh, gdw, titleheight);
                                    StringFormat sf = new StringFormat();
                                    sf.Trimming = StringTrimming.EllipsisCharacter;
                                    sf.Alignment = SeriesListItem.GraphTitle.TitleAlign;
                                    sf.LineAlignment = StringAlignment.Center;
                                    sf.FormatFlags = StringFormatFlags.DisplayFormatControl;

                                    using (SolidBrush newbrush = new SolidBrush(SeriesListItem.GraphTitle.Label.ForeColor))
                                    {
                                        ChartGraphic.DrawString(SeriesListItem.GraphTitle.Label.Text,
                                        SeriesListItem.GraphTitle.Label.Font,
                                        newbrush, GraphTitleRectangle2, sf);
                                    }

                                    SeriesListItem.GraphArea.GraphRectangle = new RectangleF(gw,
                                    gh + titleheight,
                                    gdw + (gspan / 2),
                                     gdh - titleheight - 3);
                                }
                            }

                            initid++;
                        }
                    }

                }
            }
        }

        #region private : chartColor 반환 드로우 1 

        private void DrawGraphArea(RectangleF GraphZone,
            Color backcolor,
            Color backlinecolor,
            string backImages)
        {
            SolBrushgraphAreaBackColor = new SolidBrush(backcolor);

            if (string.IsNullOrEmpty(backImages))
            {

            }
            else
            {
                Bitmap bt = new Bitmap(backImages);

                ChartGraphic.DrawImage(bt, GraphZone);
            }

            PengraphAreaBorderColor = new Pen(backlinecolor);

            ChartGraphic.DrawRectangle(PengraphAreaBorderColor,
                GraphZone.X, GraphZone.Y, GraphZone.Width, GraphZone.Height);

        }
        /// <summary>
        /// Returns a vertical gradient from the brush color at the top of the chart to white at the
        /// bottom when Designer.IsGradation is set; otherwise returns the brush passed in.
        /// </summary>
        private Brush GetBackColor(SolidBrush bckBrush)
        {
            if (Designer.IsGradation)
            {
                LinearGradientBrush lgbr = new LinearGradientBrush(
                                    new PointF(Width2 / 2, 0),
                                    new PointF(Width2 / 2, Height2),
                                    bckBrush.Color,
                                    Color.White);
                return lgbr;
            }
            else
            {
                return bckBrush;
            }
        }
        private Point[] GetBackLineArray(int Left, int Top, int Width, int Height)
        {
            Point[] points = new Point[] {
                                        new Point(Left   ,Top),
                                        new Point(Left+Width   ,Top),
                                        new Point(Left+Width    ,Top+Height),
                                        new Point(Left    ,Top+Height),
                                     };

            return points;
        }
        private PointF[] GetBackRoundLineArray(float Left, float Top, float Width, float Height, int CurvedSPan)
        {
            int innerSpan = 7;
            PointF[] points = new PointF[] {
                                        new PointF(Left+innerSpan   ,Top+CurvedSPan),
                                        new PointF(Left+Width-innerSpan   ,Top+CurvedSPan),
                                        new PointF(Left + Width - CurvedSPan,Top +innerSpan),
                                        new PointF(Left + Width - CurvedSPan    ,Top + Height-innerSpan),
                                        new PointF(Left + Width-innerSpan    ,Top + Height-CurvedSPan),
                                        new PointF(Left +innerSpan   ,Top +Height-CurvedSPan),
                                        new PointF(Left+CurvedSPan    ,Top+Height-innerSpan),
                                        new PointF(Left+CurvedSPan    ,Top+innerSpan),
                                     };


            return points;

        }

        private PointF[] GetBackRoundDesingLineArray(float Left, float Top, float Width, float Height, float CurvedSPan, float CurvedSPan2, float FolderAgree)
        {
            int innerSpan = 7;
            PointF[] points = new PointF[] {
                                        new PointF(Left+innerSpan   ,Top+CurvedSPan),
                                        new PointF(Left+Width-FolderAgree   ,Top+CurvedSPan2),
                                        new PointF(Left + Width - FolderAgree,Top +FolderAgree),
                                        new PointF(Left + Width - CurvedSPan2    ,Top + FolderAgree),
                                        new PointF(Left+Width-CurvedSPan    ,Top + Height-innerSpan),
                                        new PointF(Left + Width-innerSpan   ,Top + Height-CurvedSPan),
                                        new PointF(Left +innerSpan    ,Top +Height-CurvedSPan2),
                                        new PointF(Left +CurvedSPan2   ,Top +Height-innerSpan),
                                        new PointF(Left+CurvedSPan    ,Top+innerSpan),
                                     };
            return points;
        }

        private PointF[] GetBackRoundLineArrayMain(float Left, float Top, float Width, float Height, int CurvedSPan)
        {
            int innerSpan = 7;
            PointF[] points = new PointF[] {
                                        new PointF(Left+innerSpan   ,Top+CurvedSPan),
                                        new PointF(Left+Width-3-innerSpan   ,Top-3+CurvedSPan),
                                        new PointF(Left + Width-3 - CurvedSPan,Top-3 +innerSpan),
                                        new PointF(Left + Width-3 - CurvedSPan    ,Top-3 + Height-innerSpan),
                                        new PointF(Left + Width-3-innerSpan    ,Top-3 + Height-CurvedSPan),
                                        new PointF(Left +innerSpan   ,Top +Height-CurvedSPan),
                                        new PointF(Left+CurvedSPan    ,Top+Height-innerSpan),
                                        new PointF(Left+CurvedSPan    ,Top+innerSpan),
                                     };


            return points;

        }

        private PointF[] GetBackRoundLineArrayMainsh(float Left, float Top, float Width, float Height, int CurvedSPan)
        {
            int innerSpan = 7;
            PointF[] points = new PointF[] {
                                        new PointF(Left+innerSpan   ,Top+CurvedSPan),
                                        new PointF(Left+Width-innerSpan   ,Top+CurvedSPan),
                                        new PointF(Left + Width - CurvedSPan,Top +innerSpan),
                                        new PointF(Left + Width - CurvedSPan    ,Top + Height-innerSpan),
                                        new PointF(Left + Width-innerSpan    ,Top + Height-CurvedSPan),
                                        new PointF(Left +innerSpan   ,Top +Height-CurvedSPan),
                                        new PointF(Left+CurvedSPan    ,Top+Height-innerSpan),
                                        new PointF(Left+CurvedSPan    ,Top+innerSpan),
                                     };


            return points;

        }

        /// <summary>
        /// Builds one legend box per list and draws them all. In automatic mode it rebuilds the
        /// rows from the lists' series, markers, analysis items and areas, recoloring series from
        /// the palette as it goes; otherwise it takes the boxes prepared earlier, by list position.
        /// Each row goes into two boxes: lbi for the chart legend and lbiLT for the list's own
        /// legend. Boxes are placed by LegendBox.Location and grouping, using the sizes from
        /// DrawInnerRectangle.
        /// </summary>
        private void DrawLegendBox(Graphics graphics)
        {

            ICoordinatable coor;
           
            LegendBoxItem lbi, lbiLT;

            GraphFactory gf = new GraphFactory();

            string Format = string.Empty;
            double tempy1 = 0;
            double tempy2 = 0;
            // Next free y position for each legend column; all start at the first row under the
            // header.
            float[] initLegendTop = new float[this.LegendBox.LegendItemSetCount];

            // Automatic mode starts from an empty list on each call, so repeated calls do not pile
            // up rows.
            if (this.LegendBox.IsAutoSetting)
            {
                this.LegendBox.LegendBoxItems.Clear();
            }

            PointF topl;
            #region 범례 상자  PointF 정의

            // Top-left corner of the legend. For Default it is right of the inner rectangle plus 4
            // px, and for Left it is at the left padding; both sit 10 px below the inner top. Top
            // places it just under the title, Bottom 5 px under the inner rectangle, and any other
            // value at the origin. The margins are added in each case.
            switch (this.LegendBox.Location)
            {

                case LegendLocation.Default:
                    topl = new PointF(Layout.InnerRectangle.Right + 4 + this.LegendBox.LeftMargin,
                         Layout.InnerRectangle.Top + this.LegendBox.TopMargin+10);

                    break;
                case LegendLocation.Left:
                    topl = new PointF(
      InnerRecPaddings[0] + this.LegendBox.LeftMargin,
      Layout.InnerRectangle.Top + this.LegendBox.TopMargin+10);
                    break;
                case LegendLocation.Top:
                    topl = new PointF(Layout.InnerRectangle.Left + 1 + this.LegendBox.LeftMargin
          , Layout.TitleRectangle.Bottom + 1 + this.LegendBox.TopMargin);

              
                    break;
                case LegendLocation.Bottom:
                    topl = new PointF(Layout.InnerRectangle.Left + 1 + this.LegendBox.LeftMargin
                        , Layout.InnerRectangle.Bottom + 5 + this.LegendBox.TopMargin);

                    break;
                default:

                    topl = PointF.Empty;


                    break;
            }

            Layout.LegendRectangle = new RectangleF(topl, new SizeF(this.LegendBox.Width, this.LegendBox.Height));
 

            #endregion 범례 상자  PointF 정의

            float headerwidth = this.LegendBox.Header.Width;

            float headeritemy = topl.Y;

            if (LegendBox.IsShowHeader)
                headeritemy = topl.Y + Figures.LegendHeaderHeight;

            for (int i = 0; i < initLegendTop.Length; i++)
            {
                initLegendTop[i] = headeritemy;
            }

            
            float left = topl.X;        
            string cultureinfo = "";

            // A legend without a label gets an 8 pt regular font from the Figures font family,
            // used for every row.
            if (this.LegendBox.Label == null)
            {
                this.LegendBox.Label = new Label();
                this.LegendBox.Label.Font = new Font(Figures.DrarevexFontFamily, 8, FontStyle.Regular);
            }

            IEnumerator<SeriesList> IE_SeriesListDictionary = this.SeriesListDictionary.GetEnumerator();
            for (int SeriesListIndex = 0; SeriesListIndex < this.SeriesListDictionary.Count; SeriesListIndex++)
            {
                if (IE_SeriesListDictionary.MoveNext())
                {

                    SeriesList SeriesListItem = IE_SeriesListDictionary.Current;
                    coor = gf.GetGraphInstance(SeriesListItem.ChartType);

                    if (SeriesListItem.Legend.IsAutoSetting)
                    {
                        SeriesListItem.Legend.LegendBoxItems.Clear();
                    }

                    if (this.LegendBox.IsAutoSetting)
                    {

                        lbi = new LegendBoxItem();
                        lbiLT = new LegendBoxItem();

                        // Axis charts, radar lists and gauge lists show their series first. Then
                        // come Y axis markers, extra-axis markers and X axis markers, then Y axis
                        // and extra-axis analysis items, then the areas of the Y axis, the extra
                        // axes and the X axis. Each appears only when its legend flag is on.
                        if (coor.GetCoordinateType() == CoordinateType.Coordinate || SeriesListItem.ChartType == ChartType.Radar || SeriesListItem.ChartType == ChartType.Gauge)
                        {
                            int legendindex = 0;

                            // List total of all visible, non-missing item values, used as the base
                            // for each series' percent. Series sums of 30 and 90 give 120, so the
                            // first series shows 25.
                            double sumdata = 0;

                            foreach (Series series in SeriesListItem.SeriesCollection)
                            {
                                foreach (SeriesItem sitem in series.items)
                                {
                                    if (!double.IsNaN(sitem.YValue) && sitem.Visible)
                                    {
                                        sumdata += sitem.YValue;
                                    }
                                    
                                }
                            }

                            foreach (Series series in SeriesListItem.SeriesCollection)
                            {
                                if (series.LegendVisible)
                                {
                                    double itempercentd = 0;
                                     // Percent format is the figure format string followed by "0"
                                     // when FigureFormat is its zero value, or by
                                     // PercentDecimalPoint otherwise.
                                     Format = ChartUtility.GetFigureFormatString(this.LegendBox.FigureFormat) +
                                                 ((int)this.LegendBox.FigureFormat == 0 ? "0" : this.LegendBox.PercentDecimalPoint.ToString());

                                    if (series.ChartType == ChartType.None)
                                    {
                                        series.ChartType = series.ChartType;
                                    }

                                    // Series total and count of visible, non-missing items, used
                                    // for the Value column. Items 10, NaN and 20 give a total of
                                    // 30 and a count of 2, so an average of 15.
                                    tempy1 = 0;
                                    tempy2 = 0;

                                    foreach (SeriesItem sitem in series.items)
                                    {
                                        if (!double.IsNaN(sitem.YValue) && sitem.Visible)
                                        {
                                            tempy1 += sitem.YValue;
                                            tempy2++;
                                        }
                                       
                                    }

                                    LegendRow lgr = new LegendRow(LegendBox.LegendFormat);
                                    lgr.Item = new LegendItem();
                                    // The icon color comes from the series color, its place
                                    // in the list and the list palette. It is written back to the
                                    // series line, so the series is recolored before DrawCoreChart
                                    // draws its graph.
                                    lgr.Item.IconColor = new GraphColor(series.SeriesColor, legendindex, SeriesListItem.PaletteType).GraphColorItems.MainColor;


                                    series.Line.LineColor = lgr.Item.IconColor;

                                    lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                    lgr.Item.Label.Text = series.Name;
                                    lgr.Item.Label.ForeColor = series.ForeColor;
                                    lgr.Item.Line = series.Line;
                                    lgr.Item.Column = series.Column;
                                    lgr.Item.Point = series.Points;
                                    lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                    lgr.Item.LegendBoxType = series.ChartType;
                                    lgr.Item.AreaType = series.AreaType;
                                    lgr.Item.IsUse3D = SeriesListItem.IsShow3D;


                                    if (series.AxisIndex == 0)
                                    {
                                        cultureinfo = SeriesListItem.AxisFactor.YAxis.CultureInfo.Name;
                                    }
                                    else
                                    {
                                        cultureinfo = SeriesListItem.AxisFactor.AxisItems[series.AxisIndex - 1].CultureInfo.Name;
                                    }

                                     // Percent of the list total. A list total of 0 makes this
                                     // double division give NaN or infinity instead of throwing.
                                     itempercentd = 100 * (tempy1 / sumdata);
                                    lgr.Item.Percent = itempercentd.ToString(
                                         Format, new System.Globalization.CultureInfo(cultureinfo));


                                    // The Value column shows the series total for Sum, the total
                                    // over the count for Average, and the percent number for any
                                    // other value type. With no counted items the average is 0 /
                                    // 0, which is NaN.
                                    if (this.LegendBox.ValueType == LegendValueType.Sum)
                                    {
                                        itempercentd = tempy1;
                                    }
                                    else if (this.LegendBox.ValueType == LegendValueType.Average)
                                    {
                                        itempercentd = tempy1 / tempy2;
                                    }


                                    // Rounded to ValueDecimalPoint places, or to whole numbers
                                    // when it is unset (int.MinValue), so 33.333 with 1 place
                                    // gives 33.3. Math.Round rounds halves to even by default, so
                                    // 2.5 gives 2.
                                    double itemsummaryd = Math.Round(itempercentd,
                                     this.LegendBox.ValueDecimalPoint == int.MinValue ? 0 : this.LegendBox.ValueDecimalPoint);

                                    lgr.Item.Value = itemsummaryd.ToString();

                                    lbi.Rows.Add(lgr);

                                    lbiLT.Rows.Add(lgr);
                                }
                                // The color index advances for every series, shown or not, so
                                // hiding one series does not change the colors of the others.
                                legendindex++;
                            }
                            // Marker rows use the marker name, or its label text when the name is
                            // empty, together with a line icon and the marker value.
                            foreach (AxisMarker am in SeriesListItem.AxisFactor.YAxis.Markers)
                            {
                                if (am.LegendVisible)
                                {
                                    LegendRow lgr = new LegendRow(LegendBox.LegendFormat);
                                    lgr.ItemRectangle = new RectangleF();
                                    lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                    lgr.Item.Label.Text = string.IsNullOrEmpty(am.Name) ? am.Label.Text : am.Name;
                                    lgr.Item.Label.ForeColor = am.Label.ForeColor;
                                    lgr.Item.Line = am.Line;
                                    lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                    lgr.Item.LegendBoxType = ChartType.Line;
                                    lgr.Item.IsUse3D = SeriesListItem.IsShow3D;
                                    lgr.Item.Value = am.Value.ToString();
                                    lgr.Item.IsDetailView = false;
                                    lbi.Rows.Add(lgr);

                                    lbiLT.Rows.Add(lgr);
                                }
                            }

                            foreach (Axis axis in SeriesListItem.AxisFactor.AxisItems)
                            {
                                foreach (AxisMarker am in axis.Markers)
                                {
                                    if (am.LegendVisible)
                                    {
                                        LegendRow lgr = new LegendRow(LegendBox.LegendFormat);

                                        lgr.ItemRectangle = new RectangleF();
                                        lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                        lgr.Item.Label.Text = string.IsNullOrEmpty(am.Name) ? am.Label.Text : am.Name;
                                        lgr.Item.Label.ForeColor = am.Label.ForeColor;
                                        lgr.Item.Line = am.Line;
                                        lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                        lgr.Item.LegendBoxType = ChartType.Line;
                                        lgr.Item.IsUse3D = SeriesListItem.IsShow3D;
                                        lgr.Item.Value = am.Value.ToString();
                                        lbi.Rows.Add(lgr);

                                        lbiLT.Rows.Add(lgr); 
                                    }
                                }
                            }

                            foreach (AxisMarker am in SeriesListItem.AxisFactor.XAxis.Markers)
                            {
                                if (am.LegendVisible)
                                {
                                    LegendRow lgr = new LegendRow(LegendBox.LegendFormat);
                                    lgr.ItemRectangle = new RectangleF();
                                    lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                    lgr.Item.Label.Text = string.IsNullOrEmpty(am.Name) ? am.Label.Text : am.Name;
                                    lgr.Item.Label.ForeColor = am.Label.ForeColor;
                                    lgr.Item.Line = am.Line;
                                    lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                    lgr.Item.LegendBoxType = ChartType.Line;
                                    lgr.Item.IsUse3D = SeriesListItem.IsShow3D;
                                    lgr.Item.Value = am.Value.ToString();
                                    lgr.Item.IsDetailView = false;
                                    lbi.Rows.Add(lgr);

                                    lbiLT.Rows.Add(lgr);
                                }

                            }

                            // Analysis rows on the Y axis take their Name, or a default per
                            // category when it is empty; rows from extra axes below always use the
                            // defaults. Values use the legend figure format with
                            // ValueDecimalPoint, or plain ToString when the format is None.
                            foreach (AnalysisItem ai in SeriesListItem.AxisFactor.YAxis.AnalysisItems.Values)
                            {
                                if (ai.Visible)
                                {
                                    if (ai.LegendVisible)
                                    {
                                        LegendRow lgr = new LegendRow(LegendBox.LegendFormat);

                                        lgr.ItemRectangle = new RectangleF();

                                        string StringValue = string.Empty;

                                        switch (ai.AnalysisCategory)
                                        {
                                            case AnalysisCategory.Average:
                                                {
                                                    lgr.Item.Label.Text = string.IsNullOrEmpty(ai.Name) ? "Average" : ai.Name;
                                                    break;
                                                }

                                            case AnalysisCategory.Max:
                                                {
                                                    lgr.Item.Label.Text = string.IsNullOrEmpty(ai.Name) ? "Maximim" : ai.Name;
                                                    break;
                                                }

                                            case AnalysisCategory.Min:
                                                {

                                                    lgr.Item.Label.Text = string.IsNullOrEmpty(ai.Name) ? "Minimum" : ai.Name;
                                                    break;
                                                }
                                            case AnalysisCategory.Median:
                                                {
                                                    lgr.Item.Label.Text = string.IsNullOrEmpty(ai.Name) ? "Median" : ai.Name;
                                                    break;
                                                }

                                            case AnalysisCategory.StandardDeviation:
                                                {
                                                    lgr.Item.Label.Text = string.IsNullOrEmpty(ai.Name) ? "StandardDeviation" : ai.Name;
                                                    break;
                                                }

                                            case AnalysisCategory.Sum:
                                                {
                                                    lgr.Item.Label.Text = string.IsNullOrEmpty(ai.Name) ? "Summary" : ai.Name;
                                                    break;
                                                }

                                            case AnalysisCategory.Variance:
                                                {
                                                    lgr.Item.Label.Text = string.IsNullOrEmpty(ai.Name) ? "Variance" : ai.Name;
                                                    break;
                                                }
                                        }
                                        lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                        lgr.Item.Label.ForeColor = ai.Label.ForeColor;
                                        lgr.Item.Line = ai.Line;
                                        lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                        lgr.Item.LegendBoxType = ChartType.Line;
                                        lgr.Item.IsUse3D = SeriesListItem.IsShow3D;
                                        lgr.Item.IsDetailView = false;

                                        if (this.LegendBox.FigureFormat != FigureFormat.None)
                                        {
                                            if (this.LegendBox.ValueDecimalPoint == int.MinValue)
                                            {
                                                Format = ChartUtility.GetFigureFormatString(this.LegendBox.FigureFormat);
                                            }
                                            else
                                            {
                                                Format = ChartUtility.GetFigureFormatString(this.LegendBox.FigureFormat) + this.LegendBox.ValueDecimalPoint.ToString();
                                            }
                                            StringValue = ai.Value.ToString(Format);
                                        }
                                        else
                                        {
                                            StringValue = ai.Value.ToString();
                                        }
                                        lgr.Item.Value = StringValue;

                                        lbi.Rows.Add(lgr);
                                        lbiLT.Rows.Add(lgr);
                                    }
                                }
                            }
                            // 8. Multi Axis
                            foreach (Axis axis in SeriesListItem.AxisFactor.AxisItems)
                            {
                                foreach (AnalysisItem ai in axis.AnalysisItems.Values)
                                {
                                    if (ai.Visible)
                                    {
                                        if (ai.LegendVisible)
                                        {
                                            LegendRow lgr = new LegendRow(LegendBox.LegendFormat);

                                            lgr.ItemRectangle = new RectangleF();

                                            string StringValue = string.Empty;

                                            switch (ai.AnalysisCategory)
                                            {
                                                case AnalysisCategory.Average:
                                                    {
                                                        lgr.Item.Label.Text = "Average";
                                                        break;
                                                    }

                                                case AnalysisCategory.Max:
                                                    {
                                                        lgr.Item.Label.Text = "Maximim";
                                                        break;
                                                    }

                                                case AnalysisCategory.Min:
                                                    {
                                                        lgr.Item.Label.Text = "Minimum";
                                                        break;
                                                    }
                                                case AnalysisCategory.Median:
                                                    {
                                                        lgr.Item.Label.Text = "Median";
                                                        break;
                                                    }

                                                case AnalysisCategory.StandardDeviation:
                                                    {
                                                        lgr.Item.Label.Text = "StandardDeviation";
                                                        break;
                                                    }

                                                case AnalysisCategory.Sum:
                                                    {
                                                        lgr.Item.Label.Text = "Summary";
                                                        break;
                                                    }

                                                case AnalysisCategory.Variance:
                                                    {
                                                        lgr.Item.Label.Text = "Variance";
                                                        break;
                                                    }
                                            }
                                            lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                            lgr.Item.Label.ForeColor = ai.Label.ForeColor;
                                            lgr.Item.Line = ai.Line;
                                            lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                            lgr.Item.LegendBoxType = ChartType.Line;
                                            lgr.Item.IsUse3D = SeriesListItem.IsShow3D;

                                            if (this.LegendBox.FigureFormat != FigureFormat.None)
                                            {
                                                if (this.LegendBox.ValueDecimalPoint == int.MinValue)
                                                {
                                                    Format = ChartUtility.GetFigureFormatString(this.LegendBox.FigureFormat);
                                                }
                                                else
                                                {
                                                    Format = ChartUtility.GetFigureFormatString(this.LegendBox.FigureFormat) + this.LegendBox.ValueDecimalPoint.ToString();
                                                }

                                                StringValue = ai.Value.ToString(Format);
                                            }
                                            else
                                            {
                                                StringValue = ai.Value.ToString();
                                            }
                                            lgr.Item.Value = StringValue;

                                            lbi.Rows.Add(lgr);
                                            lbiLT.Rows.Add(lgr);
                                        }
                                    }
                                }
                            }


                            // Area rows show a column icon in the area color and the range as
                            // start-end, for example 10-20.
                            foreach (AxisArea area in SeriesListItem.AxisFactor.YAxis.Areas)
                            {
                                if (area.LegendVisible)
                                {
                                    LegendRow lgr = new LegendRow(LegendBox.LegendFormat);
                                    lgr.ItemRectangle = new RectangleF();
                                    lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                    lgr.Item.Label.Text = string.IsNullOrEmpty(area.Name) ? area.Label.Text : area.Name;
                                    lgr.Item.Label.ForeColor = area.Label.ForeColor;
                                    lgr.Item.Line = area.Line;
                                    lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                    lgr.Item.IconColor = area.BackColor;
                                    lgr.Item.LegendBoxType = ChartType.Column;
                                    lgr.Item.IsUse3D = SeriesListItem.IsShow3D;
                                    lgr.Item.Value = area.StartValue.ToString() + '-' + area.EndValue.ToString();
                                    lgr.Item.IsDetailView = false;
                                    lbi.Rows.Add(lgr);
                                    lbiLT.Rows.Add(lgr);
                                }
                            }

                            foreach (Axis axis in SeriesListItem.AxisFactor.AxisItems)
                            {


                                foreach (AxisArea area in axis.Areas)
                                {
                                    if (area.LegendVisible)
                                    {
                                        LegendRow lgr = new LegendRow(LegendBox.LegendFormat);

                                        lgr.ItemRectangle = new RectangleF();
                                        lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                        lgr.Item.Label.Text = string.IsNullOrEmpty(area.Name) ? area.Label.Text : area.Name;
                                        lgr.Item.Label.ForeColor = area.Label.ForeColor;
                                        lgr.Item.Line = area.Line;
                                        lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                        lgr.Item.IconColor = area.BackColor;
                                        lgr.Item.LegendBoxType = ChartType.Column;
                                        lgr.Item.IsUse3D = SeriesListItem.IsShow3D;

                                        lgr.Item.Value = area.StartValue.ToString() + '-' + area.EndValue.ToString();
                                        lbi.Rows.Add(lgr);
                                        lbiLT.Rows.Add(lgr);
                                    }
                                }
                            }


                            foreach (AxisArea area in SeriesListItem.AxisFactor.XAxis.Areas)
                            {
                                if (area.LegendVisible)
                                {
                                    LegendRow lgr = new LegendRow(LegendBox.LegendFormat);
                                    lgr.ItemRectangle = new RectangleF();
                                    lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                    lgr.Item.Label.Text = string.IsNullOrEmpty(area.Name) ? area.Label.Text : area.Name;
                                    lgr.Item.Label.ForeColor = area.Label.ForeColor;
                                    lgr.Item.Line = area.Line;
                                    lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                    lgr.Item.IconColor = area.BackColor;
                                    lgr.Item.LegendBoxType = ChartType.Column;
                                    lgr.Item.IsUse3D = SeriesListItem.IsShow3D;

                                    lgr.Item.Value = area.StartValue.ToString() + '-' + area.EndValue.ToString();
                                    lgr.Item.IsDetailView = false;
                                    lbi.Rows.Add(lgr);
                                    lbiLT.Rows.Add(lgr);
                                }
                            }
                        }
                        else
                        {
                            if (coor.GetCoordinateType() == CoordinateType.Coordinate3D)
                            {
                            }
                            else
                            {
                                int legendindex = 0;

                               
                                    foreach (Series series in SeriesListItem.SeriesCollection)
                                    {
                                        if (series.LegendVisible)
                                        {
                                            // Gauge series in non-axis lists get one row each, and
                                            // their palette color is written back to both the line
                                            // color and SeriesColor.
                                            if (series.ChartType == ChartType.Gauge || series.ChartType == ChartType.Gauge2)
                                            {
                                                LegendRow lgr = new LegendRow(LegendBox.LegendFormat);
                                                lgr.Item = new LegendItem();
                                                lgr.Item.IconColor = new GraphColor(series.SeriesColor, legendindex, SeriesListItem.PaletteType).GraphColorItems.MainColor;
                                                series.Line.LineColor = lgr.Item.IconColor;
                                                series.SeriesColor = lgr.Item.IconColor;
                                                lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                                lgr.Item.Label.Text = series.Name;
                                                lgr.Item.Label.ForeColor = series.ForeColor;
                                                lgr.Item.Line = series.Line;
                                                lgr.Item.Column = series.Column;
                                                lgr.Item.Point = series.Points;
                                                lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                                lgr.Item.LegendBoxType = series.ChartType;
                                                lgr.Item.AreaType = series.AreaType;
                                                lgr.Item.IsUse3D = SeriesListItem.IsShow3D;
                                                lbi.Rows.Add(lgr);
                                                lbiLT.Rows.Add(lgr);

                                                legendindex++;

                                            }
                                            else
                                            {
                                                

                                                // Other series, such as pie series, get one row per
                                                // item with the item name, the value and the percent
                                                // of the series total. The percent is formatted as a
                                                // number with PercentDecimalPoint places. The total
                                                // here skips missing values but, unlike the branch
                                                // above, also counts hidden items.
                                                if (this.LegendBox.PercentDecimalPoint == int.MinValue)
                                                {
                                                    Format = ChartUtility.GetFigureFormatString(FigureFormat.Number);
                                                }
                                                else
                                                {
                                                    Format = ChartUtility.GetFigureFormatString(FigureFormat.Number) + this.LegendBox.PercentDecimalPoint.ToString();
                                                }

                                                if (series.LegendVisible)
                                                {

                                                    // A series without a type takes the list's type, so
                                                    // the legend icon matches what is drawn.
                                                    if (series.ChartType == ChartType.None)
                                                    {
                                                        series.ChartType = SeriesListItem.ChartType;
                                                    }

                                                    tempy1 = 0;
                                                   foreach (SeriesItem sitem in series.items)
                                                    {
                                                        if (!double.IsNaN(sitem.YValue))
                                                        {
                                                            tempy1 += sitem.YValue;   
                                                        }
                                                        
                                                    }
                                            
                                                    int seriesItemIndex = 0;

                                                    double tempy4 = 0;
                                                    
                                                    foreach (SeriesItem sitem in series.items)
                                                    {
                                                        LegendRow lgr = new LegendRow(LegendBox.LegendFormat);
                                                        lgr.ItemRectangle = new RectangleF();
                                                        // Item percent of its series total, e.g. 30 of 120
                                                        // gives 25. The icon color comes from the item color
                                                        // and the list palette.
                                                        tempy4 = 100 * (sitem.YValue / tempy1);
                                                        if (series.AxisIndex == 0)
                                                        {
                                                            cultureinfo = SeriesListItem.AxisFactor.YAxis.CultureInfo.Name;
                                                        }
                                                        else
                                                        {
                                                            cultureinfo =  SeriesListItem.AxisFactor.AxisItems[series.AxisIndex - 1].CultureInfo.Name;
                                                        }
                                                             
                                                        lgr.Item = new LegendItem();
                                                        lgr.Item.SeriesNumber = SeriesListIndex.ToString();
                                                        // The item position used for the color restarts at 0
                                                        // for every series, so two pie series in one list
                                                        // use the same palette order.
                                                        lgr.Item.IconColor = new GraphColor(sitem.ItemColor, seriesItemIndex, SeriesListItem.PaletteType).GraphColorItems.MainColor;
                                                        lgr.Item.Label.Text = sitem.Name;
                                                        lgr.Item.Label.ForeColor = series.ForeColor;
                                                        lgr.Item.Line = series.Line;
                                                        lgr.Item.Column = sitem.Column;
                                                        lgr.Item.Point = sitem.Points;
                                                        lgr.Item.Label.Font = this.LegendBox.Label.Font;
                                                        lgr.Item.LegendBoxType = series.ChartType;
                                                        lgr.Item.AreaType = series.AreaType;
                                                        lgr.Item.IsUse3D = SeriesListItem.IsShow3D;
                                                        lgr.Item.Value = sitem.YValue.ToString();
                                                        lgr.Item.Percent = tempy4.ToString(
                                                            Format, new System.Globalization.CultureInfo(cultureinfo));

                                                        lbi.Rows.Add(lgr);
                                                        lbiLT.Rows.Add(lgr);
                                                        seriesItemIndex++;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                
                            }
                        }

                    }
                    else
                    {
                        // Manual mode takes the boxes prepared earlier, by list position, from the
                        // chart legend and from the list's own legend.
                        lbi = LegendBox.LegendBoxItems[SeriesListIndex];
                        lbiLT = SeriesListItem.Legend.LegendBoxItems[SeriesListIndex];

                    }
                    //Location 셋팅
                    if (LegendBox.Location == LegendLocation.Top || LegendBox.Location == LegendLocation.Bottom)
                    {
                        if (LegendBox.IsGrouping)
                        {
                            if (LegendBox.LegendItemSetCount == 1)
                            {

                                left = topl.X;
                                headeritemy = initLegendTop[SeriesListIndex % LegendBox.LegendItemSetCount];
                            }
                            else
                            {
                                if ((SeriesListIndex %  LegendBox.LegendItemSetCount) == 0)
                                {

                                    left = topl.X;
                                    headeritemy = initLegendTop[SeriesListIndex % LegendBox.LegendItemSetCount];
                                }
                                else
                                {
                                    left = topl.X + (headerwidth * (SeriesListIndex % LegendBox.LegendItemSetCount)) - 5;
                                    headeritemy = initLegendTop[SeriesListIndex % LegendBox.LegendItemSetCount];
                                }
                            }

                            lbi.BoxRectangle = new RectangleF(left,
                             headeritemy,
                            headerwidth - 5,
                            (lbi.Rows.Count * Figures.LegendBoxHeight));

                            // The column's next top moves past this box plus one blank row, the
                            // same gap that DrawInnerRectangle counted.
                            initLegendTop[SeriesListIndex % LegendBox.LegendItemSetCount] += (lbi.Rows.Count + 1) * Figures.LegendBoxHeight;
                        }
                        else
                        {
                            // Ungrouped, every box covers the whole legend width and the full
                            // stair count.
                            lbi.BoxRectangle = new RectangleF(left,
                               headeritemy,
                              this.LegendBox.Width,
                              (this.LegendBox.TotalLegendItemStairCount * Figures.LegendBoxHeight));

                        }

                    }
                    else
                    {
                        // Side legends stack the boxes downward: each box is as tall as its rows,
                        // and the next one starts 15 px below it, so 4 rows at 16 px put the next
                        // box 79 px lower.
                        lbi.BoxRectangle = new RectangleF(left,
                               headeritemy + 0,
                              this.LegendBox.Width,
                              (lbi.Rows.Count * Figures.LegendBoxHeight));

                        headeritemy += (lbi.Rows.Count * Figures.LegendBoxHeight) + 15;
                    }
                    // Only automatic mode stores the new boxes, in the chart legend and in the
                    // list's legend.
                    if (this.LegendBox.IsAutoSetting)
                    {
                        LegendBox.LegendBoxItems.Add(lbi);
                        SeriesListItem.Legend.LegendBoxItems.Add(lbiLT);
                    }

                } //seriesraversal

            }

            if (this.LegendBox.Visible)
            {
                if (LegendBox.LegendBoxItems.Count > 0)
                {
                    // Palette type of each list, in list order, for the legend drawer.
                    PaletteType[] ptypes = new PaletteType[this.SeriesListDictionary.Count];
                    int coolorindex = 0;
                    foreach (SeriesList rulist in this.SeriesListDictionary)
                    {
                        ptypes.SetValue(rulist.PaletteType, coolorindex);
                        coolorindex++;
                    }
                    LegendBoxDrawer lbrLT = new LegendBoxDrawer();
                    try
                    {
                        // The legend is clipped to its rectangle, and the clip is left there;
                        // DrawCoreChart sets its own clip again afterwards. The drawer is disposed
                        // even if drawing throws.
                        graphics.SetClip(Layout.LegendRectangle);
                        lbrLT.DrawLegendBox(graphics, LegendBox, topl, ptypes);
                    }
                    finally
                    {
                        if (lbrLT != null)
                            lbrLT.Dispose();
                    } 
                }
            }

          
        }
       #endregion
        #endregion

        #region - ReportError

        private void ReportError(Exception ex)
        {
            if (ChartGraphic != null)
            {
                string errorMessage = "";
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.DisplayFormatControl;

                errorMessage +=
                    " ※차트 생성에 실패했습니다 : \r\n";
                errorMessage += ex.Message;
                RectangleF newRec = new RectangleF(Layout.InnerRectangle.X + 5, Layout.InnerRectangle.Y + 5,
                    Layout.InnerRectangle.Width - 10, Layout.InnerRectangle.Height - 10);
                ChartGraphic.SetClip(newRec);
                using (SolidBrush sb = new SolidBrush(Color.FromArgb(255, Color.White)))
                {
                    ChartGraphic.FillRectangle(sb, newRec);
                }
                ChartGraphic.DrawString(errorMessage
                    , new Font(Figures.DrarevexFontFamily, 8, FontStyle.Regular), new SolidBrush(Color.Black),
                                    newRec, sf);
                _IsComplete = false;
            }
        }

        /// <summary>
        /// Covers the inner rectangle, inset 5 px on each side, with white and writes the message
        /// centered in black, trimmed with an ellipsis; it also sets IsComplete false. Nothing
        /// happens when ChartGraphic is null. The clip stays on the message rectangle, and later
        /// drawing in a trial draw sets its own clip.
        /// </summary>
        private void ReportError(string message)
        {
            if (ChartGraphic != null)
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.DisplayFormatControl;

                RectangleF newRec = new RectangleF(Layout.InnerRectangle.X + 5, Layout.InnerRectangle.Y + 5,
                    Layout.InnerRectangle.Width - 10, Layout.InnerRectangle.Height - 10);
                ChartGraphic.SetClip(newRec);
                using (SolidBrush sb = new SolidBrush(Color.FromArgb(255, Color.White)))
                {
                    ChartGraphic.FillRectangle(sb, newRec);
                }
                ChartGraphic.DrawString(message
                    , new Font(Figures.DrarevexFontFamily, 8, FontStyle.Regular), new SolidBrush(Color.Black),
                                    newRec, sf);
                _IsComplete = false;
            }
        }
        #endregion

        private void MakeWorflowMessages(string message)
        {
            _WorkFlowMessage += "\r\n" + _WorkFlowStepIndex + ". " + message;
            _WorkFlowStepIndex++;

        }

        #region IDisposable Methods
        
        /// <summary>
        /// Frees the brushes and pens, then ChartGraphic. ChartImage, BaseImage and BaseGraphic are
        /// not released here, so the drawn image can still be read.
        /// </summary>
        public void Dispose()
        {
            DisposeResource();
             if (this.ChartGraphic !=null)
             {
                 this.ChartGraphic.Dispose();
             }
        }

        /// <summary>
        /// Each brush or pen is checked for null because the frame ones exist only after
        /// DrawFullRectangle has run.
        /// </summary>
        private void DisposeResource()
        {
            if (brBackColor != null) brBackColor.Dispose();
            if (pnBorderLineColor != null) pnBorderLineColor.Dispose();
            if (brTitleColor != null) brTitleColor.Dispose();
            if (brLogoColor != null) brLogoColor.Dispose();
            if (brInnerBackColor != null) brInnerBackColor.Dispose();
            if (pnInnerLineColor != null) pnInnerLineColor.Dispose();
            if (SolBrushgraphAreaBackColor != null) SolBrushgraphAreaBackColor.Dispose();
            if (PengraphAreaBorderColor != null) PengraphAreaBorderColor.Dispose();
            
        }
        
        #endregion

    }
}
