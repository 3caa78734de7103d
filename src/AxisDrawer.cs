/*
 * Draws the axis frame of a chart onto one GDI+ Graphics in two passes, keeping its layout in an
 * AxisFactors object. DrawStartChart gets AxisFactors from AxisCalculator and turns label sizes
 * into four side margins. From those it derives the plot rectangle, the axis rectangles, the
 * pixels per axis step and the corner and zero points. It then draws the plate, grid, 3D walls,
 * the axes that are not on the right, added axes, the legend and the back-layer extras.
 * DrawEndChart reuses that state, so it must follow on the same instance; it draws right-side
 * axes, front-layer lines and bands, and scale-break marks. Pens and brushes sit in shared fields
 * that Dispose frees.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
#endregion

namespace Drarevex
{
    #region AxisDrawer 类
    /// <summary>
    /// Keeps one Graphics plus the per-chart layout between DrawStartChart and DrawEndChart, so one
    /// instance serves one chart. The pen and brush fields are overwritten many times while
    /// drawing; Dispose releases the object each field holds at that moment, and it never touches
    /// the Graphics it was given.
    /// </summary>
    internal class AxisDrawer : IDrawer, IDisposable
    {
        #region 构造函数
        /// <summary>
        /// Stores the Graphics to draw on and allocates a fresh calculator and factors. axisEmptys
        /// holds the four side margins in pixels, read as 0 left, 1 right, 2 bottom, 3 top. They
        /// start at zero, SetaxisEmptys adds to them, and nothing here resets them, so a second
        /// DrawStartChart on the same instance starts from the first run's margins.
        /// </summary>
        public AxisDrawer(Graphics graphic)
        {
            chartgraphic = graphic;
            calc = new AxisCalculator();
            factor = new AxisFactors();
            axisEmptys = new float[4];
            axisEmptyRecs = new RectangleF[4];
        }
        #endregion

        #region 公有方法
        #region DrawStartChart 图表绘制开始
        /// <summary>
        /// Runs the first pass. The fields copied from seriesList come first because the margin,
        /// grid and 3D code read them. DrawAxisAndPlate must run before everything else drawn here,
        /// since it sets CoordinateRectangle, UnitPixel, the corner points and Zero, which the
        /// legend, markers, bands and analysis lines use to place themselves. It returns the same
        /// Graphics it was constructed with.
        /// </summary>
        public Graphics DrawStartChart(SeriesList seriesList, LegendLocation location, PaletteType paletteType)
        {
            // Default smoothing keeps grid lines crisp. When DrawInnerLegendBox draws a legend it
            // switches to AntiAlias and does not switch back, so the markers, bands and
            // description drawn after it are antialiased.
            chartgraphic.SmoothingMode = SmoothingMode.Default;
            paletteTYPE = paletteType;
            GanttAttribute = seriesList.Gantt;
            // SeriesCount feeds the 3D offset of the alternating Y background bands in DrawYAxis.
            this.SeriesCount = seriesList.SeriesCollection.Count;
            this.IsUse3D = seriesList.IsShow3D;
            this.chartTypes = seriesList.ChartType;
            this.IsScroll = seriesList.IsScroll;
            // Starts as the series count. For top and bottom legends, DrawInnerLegendBox replaces
            // it with the computed row count.
            this.MaxLegendStair = seriesList.SeriesCollection.Count;
            this.cooDirection = seriesList.CoordinativeDirection;
            // Box plots get their own analysis whatever the Y type. Otherwise the Y DataType picks
            // the number or date-time analysis. For any other Y type neither branch runs, and
            // factor keeps the object it already held: the empty one from the constructor on a
            // first call.
            if (seriesList.ChartType == ChartType.BoxPlot) { factor = calc.AnalysisBoxPlotDataSource(seriesList, location); } 
            else 
            {
                if (seriesList.AxisFactor.YAxis.DataType == AxisDataType.Number) { factor = calc.AnalysisDataSource(seriesList, location); } 
                else if (seriesList.AxisFactor.YAxis.DataType == AxisDataType.DateTime) { factor = calc.AnalysisDateTimeDataSource(seriesList, location); }
            }
            SetAxisOrientation();
            // InnerAreas and its GraphRectangle give the outer region from which the plot
            // rectangle is carved in DrawAxisAndPlate.
            InnerAreas = seriesList.GraphArea;
            GraphZone = InnerAreas.GraphRectangle;
            // margin is subtracted once per side from the zone's width and height, so twice in
            // each dimension.
            margin = seriesList.Margin;
            this.Descriptions = seriesList.Description;
            InnerLegend = seriesList.Legend;
            // This brush is used by DrawGraphArea only when the back colour is white; other
            // colours get a gradient there instead.
            SolBrushgraphAreaBackColor = new SolidBrush(factor.BackColor);
            // The grid pen copies colour, dash style and width from GridLine. The 3D wall lines
            // build their own pens from PenGridLineColor.Color, so they share its colour but not
            // its style.
            PenGridLineColor = new Pen(InnerAreas.Grid.GridLine.LineColor);
            PenGridLineColor.DashStyle = seriesList.GraphArea.Grid.GridLine.DashStyle;
            PenGridLineColor.Width = seriesList.GraphArea.Grid.GridLine.LineWidth;
            // The zero-line pen keeps the default width of 1 and a solid line; only its colour
            // comes from the grid settings.
            PenZeroLineColor = new Pen(InnerAreas.Grid.ZeroLineColor);
            // Counts the series whose chart type name does not contain "stack", ignoring case.
            // With three series, one StackedColumn and two Line, stackcount is 2 and stackindex is
            // 3. When StackType is not None, DrawAxisAndPlate uses stackindex as the number of
            // depth slots: one per non-stacked series plus one more.
            int stackindex = 1;
            int stackcount = 0;
            foreach (Series tempseries in seriesList.SeriesCollection)
            {
                // ToString().ToLower() makes the match catch StackedBar, StackedColumn and any
                // other enum name that holds "stack".
                if (tempseries.ChartType.ToString().ToLower().IndexOf("stack") > -1) { continue; }
                stackcount++;
            }
            stackindex = 1 + stackcount;
            // Must come first: it fills axisEmptys, CoordinateRectangle, the axis rectangles,
            // every UnitPixel, XMinus, X, YMinus, Y and Zero, and it draws the plate and grid.
            DrawAxisAndPlate(seriesList.StackType, seriesList.SeriesCollection.Count, seriesList.ChartType, seriesList.AxisFactor.YAxis.DataType, stackindex);
            // The legend is drawn after the grid so the legend box covers the grid lines beneath
            // it.
            DrawInnerLegendBox();
            // First pass of reference lines, with adBringToFront false and flag "start". In 2D
            // this draws the markers whose BringToFront is false; in 3D it draws every visible
            // marker in range. DrawEndChart handles the rest.
            DrawMarker(factor.YAxis, false, "start", seriesList.AxisFactor.YAxis.DataType);
            DrawMarkerXAxis(factor.XAxis.Markers, false, "start", seriesList.AxisFactor.XAxis.DataType);
            foreach(Axis axis in factor.AxisItems)
            {
                // Each added axis draws its own markers against its own scale and corner points.
                DrawMarker(axis, false, "start", axis.DataType);
            }
            // Bands in the back layer. In 3D, DrawArea draws every band here, and DrawEndChart
            // does not call it.
            DrawArea(factor.YAxis, false, seriesList.AxisFactor.YAxis.DataType);
            foreach (Axis axis in factor.AxisItems)
            {
                DrawArea(axis, false, axis.DataType);
            }
            DrawAreaXAxis(factor.XAxis.Areas, false, seriesList.AxisFactor.XAxis.DataType);
            // Analysis lines are drawn only in this pass; DrawEndChart has no call for them.
            DrawAnalisysItems(factor.YAxis, seriesList.ChartType);
            foreach (Axis axis in factor.AxisItems)
            {
                DrawAnalisysItems(axis, seriesList.ChartType);
            }
            // The description text goes last, so it sits above everything this pass drew.
            DrawDescription();
            // Frees the pens and brushes made during this pass. factor and the other layout fields
            // stay set for DrawEndChart, which makes new pens for its own drawing.
            Dispose();
            return chartgraphic;
        }
        #endregion

        #region DrawAxisAndPlate 绘制坐标系
        /// <summary>
        /// Lays out and draws the coordinate system. The steps run in this order: direction flags,
        /// 3D depth, added-axis sides, margins, plot and axis rectangles, plate, UnitPixel per
        /// axis, corner points, axes, 3D walls, and finally the flat grid. StackedEmptyRate is the
        /// depth slot count used for stacked charts.
        /// </summary>
        private void DrawAxisAndPlate(StackType stackedType, int SeariesTotalCount, ChartType chartType, AxisDataType datatype, int StackedEmptyRate)
        {
            PointF xMinus = new PointF();
            PointF x = new PointF();
            PointF yMinus = new PointF();
            PointF y = new PointF();
            PointF YTop = new PointF();
            PointF YTop2 = new PointF();
            PointF XTop = new PointF();
            PointF XTop2 = new PointF();
            // angle holds a pixel coordinate for each line drawn in turn.
            float angle = 0f;
            // Makes the vertical 3D floor loop start at step 1. Step 0 is covered by the corner
            // diagonal drawn after that loop.
            int cenAxecount = 1;
            // threeDoffset stays 0, so the loops that add it start at index 0.
            int threeDoffset = 0;
            // gridOffset stays 0, so the flat horizontal grid lines sit exactly on the Y steps.
            int gridOffset = 0;
            float gridLeft = 0f;
            float gridRight = 0f;
            int multiCornerOffset = 0;
            #region 设置不同坐标轴指向
            
            // FlagDirectionRight and FlagDirectionTop are +1 or -1 multipliers applied to every
            // pixel offset later. In a vertical chart the X axis runs left to right, so X
            // inversion flips the right flag. In a horizontal chart the roles swap, and X
            // inversion flips the top flag.
            if (cooDirection == CoordinativeDirection.Vertical)
            {
                if (factor.XAxis.IsInverseAxis) { factor.FlagDirectionRight = -1; } else { factor.FlagDirectionRight = 1; }
                if (factor.YAxis.IsInverseAxis) { factor.FlagDirectionTop = -1; } else { factor.FlagDirectionTop = 1; }
            }
            else if (cooDirection == CoordinativeDirection.Horizontal)
            {
                if (factor.XAxis.IsInverseAxis) { factor.FlagDirectionTop = -1; } else { factor.FlagDirectionTop = 1; }
                if (factor.YAxis.IsInverseAxis) { factor.FlagDirectionRight = -1; } else { factor.FlagDirectionRight = 1; }
            }
            #endregion

            #region 3D错开
            // Depth of the 3D extrusion in pixels: one ThreeDstepDepth per series, one for Gantt,
            // and StackedEmptyRate for stacked charts. With depth 10 and three series that is 30;
            // stacked with rate 3 is also 30; Gantt is 10. In 2D, AddedWidth3D is not assigned
            // here and keeps its earlier value, which is zero for a fresh instance.
            if (IsUse3D)
            {
                AddedWidth3D = factor.ThreeDstepDepth * SeariesTotalCount;
                if (chartType == ChartType.Gantt) { AddedWidth3D = factor.ThreeDstepDepth; }
                else if (stackedType != StackType.None) { AddedWidth3D = StackedEmptyRate * factor.ThreeDstepDepth; }
            }
            #endregion
            // In a vertical chart xEmptyWidth goes to the Y axis and yEmptyWidth to the X axis. In
            // a horizontal chart xEmptyWidth goes to the X axis and yEmptyWidth to the Y axis.
            float xEmptyWidth = 0f;
            float yEmptyWidth = 0f;

            //y轴附加轴
            foreach (Axis axis in factor.AxisItems)
            {
                //附加轴放在主轴的对侧
                if (factor.YAxis.Direction == AxisDirection.Right) { axis.Direction = AxisDirection.Left; } 
                else if (factor.YAxis.Direction == AxisDirection.Left) { axis.Direction = AxisDirection.Right; } 
                else if (factor.YAxis.Direction == AxisDirection.Bottom) { axis.Direction = AxisDirection.Top; } 
                else if (factor.YAxis.Direction == AxisDirection.Top) { axis.Direction = AxisDirection.Bottom; }
            }
            // Vertical layout: the Y axis sits at a side, so its margin is a width measured from
            // label widths, and the X axis margin is a height.
            if (cooDirection == CoordinativeDirection.Vertical)
            {
                
                // An AxisMagin equal to double.MinValue means no fixed margin was set, so one is
                // measured. Any other value is used directly as the margin in pixels.
                if (factor.YAxis.AxisMagin == double.MinValue)
                {
                    xEmptyWidth = CalcYEmptyWidth(factor.YAxis, true);
                }
                else
                {
                    xEmptyWidth =(float) (factor.YAxis.AxisMagin);
                }
                // CalxXEmptyHeight runs even when a fixed X margin follows, because it also sets
                // xtitleHeight. DrawXAxis uses that value to place the title and labels.
                yEmptyWidth = CalxXEmptyHeight();
                if (factor.XAxis.AxisMagin != double.MinValue) { yEmptyWidth = (float)factor.XAxis.AxisMagin; }
                // Calling Y before X matters. A left or right Y axis sets the bottom margin to 2
                // outright, and the X axis then adds its height on top. In the other order the X
                // height would be overwritten.
                SetaxisEmptys(factor.YAxis, xEmptyWidth);
                SetaxisEmptys(factor.XAxis, yEmptyWidth);
            }
            else if(cooDirection == CoordinativeDirection.Horizontal)
            {
                // Horizontal layout: categories run up the side. The X margin is therefore the
                // widest X label width from CalcYEmptyWidth2, and the Y margin is a height from
                // CalxXEmptyHeight2.
                if (factor.YAxis.AxisMagin == double.MinValue)
                {
                    xEmptyWidth = CalcYEmptyWidth2();
                }
                else
                {
                    xEmptyWidth = (float)(factor.YAxis.AxisMagin);
                }
                if (factor.XAxis.AxisMagin == double.MinValue)
                {
                    yEmptyWidth = CalxXEmptyHeight2(factor.YAxis, true);
                }
                else
                {
                    yEmptyWidth = (float)(factor.XAxis.AxisMagin);
                }
                
                // Here X goes first. A bottom or top Y axis only adds to its margins, so nothing
                // is overwritten in this order.
                SetaxisEmptys(factor.XAxis, xEmptyWidth);
                SetaxisEmptys(factor.YAxis, yEmptyWidth);
            }
            
            #region 3D图表设置坐标偏移
            // These values shift the axis rectangles by the 3D depth. If any axis is on the right,
            // the top rectangle moves right and the right rectangle moves down. Otherwise, if an
            // axis is on the left, the bottom rectangle moves left and the left rectangle moves
            // down and narrows. Both pairs get the same values.
            float axisDiffWidth = 0;
            float axisDiffHeight = 0;
            float axisDiffWidth2 = 0;
            float axisDiffHeight2 = 0;
            if (factor.YAxis.Direction ==  AxisDirection.Right || factor.XAxis.Direction == AxisDirection.Right)
            {
                axisDiffWidth = AddedWidth3D;
            }
            else if (factor.YAxis.Direction == AxisDirection.Left || factor.XAxis.Direction == AxisDirection.Left)
            {
               axisDiffHeight = AddedWidth3D;
            }
            if (factor.YAxis.Direction == AxisDirection.Right || factor.XAxis.Direction == AxisDirection.Right)
            {
                axisDiffWidth2 = AddedWidth3D;
            }
            else if (factor.YAxis.Direction == AxisDirection.Left || factor.XAxis.Direction == AxisDirection.Left)
            {
                axisDiffHeight2 = AddedWidth3D;
            }

            // The plot rectangle is the zone less the four margins and less margin on each side.
            // Zone (0,0,600,400), margin 10, and margins of 50 left, 20 right, 40 bottom and 30
            // top give left 60, top 40, width 600-70-20 = 510 and height 400-70-20 = 310.
            float axisLeft = GraphZone.Left + axisEmptys[0] + margin;
            float axisTop = GraphZone.Top + axisEmptys[3] + margin;
            float axisWidth = GraphZone.Width - (axisEmptys[0] + axisEmptys[1]) - (2 * margin);
            float axisHeight = GraphZone.Height - (axisEmptys[2] + axisEmptys[3]) - (2 * margin);
            factor.CoordinateRectangle = new RectangleF(axisLeft, axisTop, axisWidth, axisHeight);

            // The left axis rectangle starts InnerVSGraphAreaSpan inside the zone and is as wide
            // as the left margin. It shares the plot's top and height, shifted down and narrowed
            // by any left-side 3D shift.
            InnerAreas.LeftAxisRectangle = new RectangleF((float)(this.GraphZone.Left + margin + Figures.InnerVSGraphAreaSpan), factor.CoordinateRectangle.Top + axisDiffHeight2, axisEmptys[0] - axisDiffHeight2, factor.CoordinateRectangle.Height);
            // The right rectangle starts at the plot's right edge and is as wide as the right
            // margin.
            InnerAreas.RightAxisRectangle = new RectangleF(factor.CoordinateRectangle.Right, factor.CoordinateRectangle.Top + axisDiffWidth2, axisEmptys[1], factor.CoordinateRectangle.Height);
            // The bottom rectangle starts one depth below the plot, so its labels clear the 3D
            // floor, and its height loses that depth.
            InnerAreas.BottomAxisRectangle = new RectangleF(axisLeft - axisDiffHeight, factor.CoordinateRectangle.Bottom + AddedWidth3D, factor.CoordinateRectangle.Width, axisEmptys[2] - AddedWidth3D);
            // The top rectangle hugs the zone top and is as tall as the top margin.
            InnerAreas.TopAxisRectangle = new RectangleF(axisLeft + axisDiffWidth, GraphZone.Top + Figures.InnerVSGraphAreaSpan + margin, factor.CoordinateRectangle.Width, axisEmptys[3]);
            #endregion
            // The plate goes down before the grid lines so they paint over it.
            DrawGraphArea(factor.CoordinateRectangle, factor.BackColor, InnerAreas.BorderColor, InnerAreas.BackgroundImage);
            #region 画坐标轴

            #region 计算出每一个坐标交点的位置
            // Pixels per axis step. In a vertical chart the Y axis splits the plot height into
            // itemCount steps: a height of 310 and itemCount 5 give 62.
            if (cooDirection == CoordinativeDirection.Vertical)
            {
                //主轴
                factor.YAxis.UnitPixel = factor.CoordinateRectangle.Height / (factor.YAxis.itemCount);
                multiCornerOffset = 0;
                // Each string category takes a whole slot, so n labels make n slots. Number and
                // date-time labels mark boundaries, so n labels make n-1 intervals. A width of 510
                // with 6 labels gives 85 for strings and 102 otherwise.
                if (factor.XAxis.DataType == AxisDataType.String) { multiCornerOffset = 0; }
                else { multiCornerOffset = 1; }
                // A nonzero UnitPixel from the calculator is replaced by the fitted value. Only
                // when it is zero does IsScroll choose the fixed ScrollDefaultWidth instead of
                // fitting the labels into the width.
                if (factor.XAxis.UnitPixel != 0)
                {
                    factor.XAxis.UnitPixel = factor.CoordinateRectangle.Width / (factor.XAxis.LabelItems.Count - multiCornerOffset);
                }
                else
                {
                    if (IsScroll)
                    {
                        factor.XAxis.UnitPixel = Figures.ScrollDefaultWidth;
                    }
                    else
                    {
                        factor.XAxis.UnitPixel = factor.CoordinateRectangle.Width / (factor.XAxis.LabelItems.Count - multiCornerOffset);
                    }
                }

                //附加轴
                foreach (Axis axis in factor.AxisItems)
                {
                    // Added axes share the plot height but use their own step count, so their step
                    // size can differ from the main axis.
                    axis.UnitPixel = factor.CoordinateRectangle.Height / axis.itemCount;
                }
            }
            else if (cooDirection == CoordinativeDirection.Horizontal)
            {
                //主轴
                factor.YAxis.UnitPixel = factor.CoordinateRectangle.Width / (factor.YAxis.itemCount);
                // In horizontal charts, X always uses LabelItems.Count slots, with no boundary
                // adjustment for number or date-time labels.
                if (factor.XAxis.UnitPixel != 0)
                {
                    factor.XAxis.UnitPixel = factor.CoordinateRectangle.Height / (factor.XAxis.LabelItems.Count);
                }
                else
                {
                    if (IsScroll)
                    {
                        factor.XAxis.UnitPixel = Figures.ScrollDefaultWidth;
                    }
                    else
                    {
                        factor.XAxis.UnitPixel = factor.CoordinateRectangle.Height / (factor.XAxis.LabelItems.Count);
                    }
                }

                //附加轴
                foreach (Axis axis in factor.AxisItems)
                {
                    // Added axes split the plot width by their own step count.
                    axis.UnitPixel = factor.CoordinateRectangle.Width / axis.itemCount;
                }
            }
            #endregion

            //主轴
            CalcMain5Points(factor.CoordinateRectangle);
            //附加轴
            CalcMain5Points(factor.CoordinateRectangle, factor.YAxis);
            // Each added axis gets its own XMinus, X, YMinus, Y and Zero from its own Direction
            // and inversion. DrawMarker, DrawArea, DrawAnalisysItems and the extra-tick code read
            // the points of the axis passed to them.
            foreach (Axis axis in factor.AxisItems)
            {
                CalcMain5Points(factor.CoordinateRectangle, axis);
            }
            // Horizontal grid lines span the plot width. With the Y axis on the right they move
            // right by the 3D depth.
            gridLeft = factor.CoordinateRectangle.Left;
            gridRight = factor.CoordinateRectangle.Right;
            threeDoffset = 0;
            if (factor.YAxis.Direction == AxisDirection.Right)
            {
                gridLeft = factor.CoordinateRectangle.Left + AddedWidth3D;
                gridRight = factor.CoordinateRectangle.Right + AddedWidth3D;
            }

            #region 绘制坐标轴
            // Needs XAxis.UnitPixel set above, since it divides label width by it. It also fills
            // Grid.Interval, which the grid loops below use to skip lines.
            CalXInterval();//计算Xinterval间隔
            // An X axis on the right is left for DrawEndChart.
            if(factor.XAxis.Direction != AxisDirection.Right)
            {
                if (factor.XAxis.Visible) DrawXAxis();
            }
            //绘制Y轴
            if (factor.YAxis.Direction != AxisDirection.Right)
            {
                // A Y axis on the right is drawn in DrawEndChart instead. The other three sides
                // each use their matching axis rectangle.
                if (factor.YAxis.Visible)
                {
                    if (factor.YAxis.Direction == AxisDirection.Bottom)
                    {
                        DrawYAxis(datatype, factor.YAxis, InnerAreas.BottomAxisRectangle, true);
                    }
                    else if (factor.YAxis.Direction == AxisDirection.Top)
                    {
                        DrawYAxis(datatype, factor.YAxis, InnerAreas.TopAxisRectangle, true);
                    }
                    else if(factor.YAxis.Direction == AxisDirection.Left)
                    {
                        DrawYAxis(datatype, factor.YAxis, InnerAreas.LeftAxisRectangle, true);
                    }
                }
            }
            //绘制附加类y轴
            DrawAddedAxis();
            //重新画3D网格
            if (IsUse3D)
            {
                // Fills a slanted 3D wall one pixel of depth at a time: pass k draws the wall line
                // offset by (depth - k) to the right and upward. CalcMain5Points shifted the
                // corners one depth left and down, so pass 0 lands on the plot rectangle's edge.
                // Lines use alpha 130, with opaque edges on the first and last pass.
                for (int k = 0; k < AddedWidth3D; k++)
                {
                    //左轴
                    if (factor.YAxis.Direction == AxisDirection.Left)
                    {
                        // When k is 0 or the last pass, the back and front edges of the wall get
                        // full alpha.
                        if (k == 0 || k == AddedWidth3D - 1)
                        {
                            chartgraphic.DrawLine(new Pen(Color.FromArgb(255, PenGridLineColor.Color)),
                                                  new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                             factor.Y.Y - AddedWidth3D + k),
                                                  new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                             factor.YMinus.Y - AddedWidth3D + k));

                        }
                        chartgraphic.DrawLine(new Pen(Color.FromArgb(130, PenGridLineColor.Color)),
                                              new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                         factor.YMinus.Y - AddedWidth3D + k),
                                              new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                         factor.Y.Y - AddedWidth3D + k));
                    }
                    //其他轴
                    else if (factor.XAxis.Direction == AxisDirection.Left)
                    {
                        // The same wall, for a horizontal chart whose category axis is on the
                        // left.
                        if (k == 0 || k == AddedWidth3D - 1)
                        {
                            chartgraphic.DrawLine(new Pen(Color.FromArgb(255, PenGridLineColor.Color)),
                                                  new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                             factor.XMinus.Y - AddedWidth3D + k),
                                                  new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                             factor.X.Y - AddedWidth3D + k));

                        }
                        chartgraphic.DrawLine(new Pen(Color.FromArgb(130, PenGridLineColor.Color)),
                                              new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                         factor.XMinus.Y - AddedWidth3D + k),
                                              new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                         factor.X.Y - AddedWidth3D + k));
                    }
                    //底部的网格
                    if (factor.XAxis.Direction == AxisDirection.Bottom)
                    {
                        // Within this loop, k % AddedWidth3D is zero only at k = 0, so this
                        // follows the wall's rule: the back and front edges of the floor are
                        // opaque.
                        if ((k) % AddedWidth3D == 0 || k == AddedWidth3D - 1)
                        {
                            // The floor line is as long as the plot width, signed by
                            // FlagDirectionRight, so with an inverted X it runs the other way from
                            // XMinus.
                            chartgraphic.DrawLine(new Pen(Color.FromArgb(255, PenGridLineColor.Color)),
                                                  new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                             factor.XMinus.Y - AddedWidth3D + k),
                                                  new PointF(factor.XMinus.X + AddedWidth3D + factor.FlagDirectionRight * factor.CoordinateRectangle.Width - k,
                                                             factor.XMinus.Y - AddedWidth3D + k));
                        }
                        chartgraphic.DrawLine(new Pen(Color.FromArgb(130, PenGridLineColor.Color)),
                                                  new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                             factor.XMinus.Y - AddedWidth3D + k),
                                                  new PointF(factor.XMinus.X + AddedWidth3D + factor.FlagDirectionRight * factor.CoordinateRectangle.Width - k,
                                                             factor.XMinus.Y - AddedWidth3D + k));
                    }
                    //顶部
                    else if (factor.YAxis.Direction == AxisDirection.Bottom)
                    {
                        // The floor under a horizontal chart whose Y axis is at the bottom.
                        if ((k) % AddedWidth3D == 0 || k == AddedWidth3D - 1)
                        {
                            chartgraphic.DrawLine(new Pen(Color.FromArgb(255, PenGridLineColor.Color)),
                                                  new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                             factor.YMinus.Y - AddedWidth3D + k),
                                                  new PointF(factor.YMinus.X + AddedWidth3D + factor.FlagDirectionRight * factor.CoordinateRectangle.Width - k,
                                                             factor.YMinus.Y - AddedWidth3D + k));
                        }
                        chartgraphic.DrawLine(new Pen(Color.FromArgb(130, PenGridLineColor.Color)),
                                                  new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                             factor.YMinus.Y - AddedWidth3D + k),
                                                  new PointF(factor.YMinus.X + AddedWidth3D + factor.FlagDirectionRight * factor.CoordinateRectangle.Width - k,
                                                             factor.YMinus.Y - AddedWidth3D + k));
                    }
                }
                // Corners of the back plane: each front corner moved one depth right and up.
                YTop = new PointF(factor.YMinus.X + AddedWidth3D, factor.YMinus.Y - AddedWidth3D);
                YTop2 = new PointF(factor.Y.X + AddedWidth3D, factor.Y.Y - AddedWidth3D);
                XTop = new PointF(factor.XMinus.X + AddedWidth3D, factor.XMinus.Y - AddedWidth3D);
                XTop2 = new PointF(factor.X.X + AddedWidth3D, factor.X.Y - AddedWidth3D);
                // Undoes the inversion swap made in CalcMain5Points, so the loops below start from
                // the same end whether or not the axis is inverted.
                if (factor.YAxis.IsInverseAxis)
                {
                    PointF tmpY = new PointF();
                    tmpY = YTop;
                    YTop = YTop2;
                    YTop2 = tmpY;
                }
                if (factor.XAxis.IsInverseAxis)
                {
                    PointF tmpX = new PointF();
                    tmpX = XTop;
                    XTop = XTop2;
                    XTop2 = tmpX;
                }
                //封底虚线
                if (cooDirection == CoordinativeDirection.Vertical)
                {
                    // Vertical chart: draws a diagonal at each Y step from the back wall to the
                    // front, for k from 1 to itemCount, with angle counting up from YTop.Y by
                    // UnitPixel.
                    for (int k = cenAxecount; k < factor.YAxis.itemCount + cenAxecount; k++)
                    {
                        angle = YTop.Y - k * factor.YAxis.UnitPixel;

                        chartgraphic.DrawLine(PenGridLineColor, new PointF(factor.YMinus.X + AddedWidth3D, angle), new PointF(factor.YMinus.X, angle + AddedWidth3D));
                    }
                    // The diagonal at the bottom corner, which the loop starting at 1 leaves out.
                    chartgraphic.DrawLine(PenGridLineColor, new PointF(factor.YMinus.X, factor.YMinus.Y), new PointF(factor.YMinus.X + AddedWidth3D, factor.YMinus.Y - AddedWidth3D));

                    //x轴
                    for (int k = threeDoffset; k < factor.XAxis.itemCount + threeDoffset; k++)
                    {
                        // Only every Grid.Interval-th category gets a floor connector; with
                        // Interval 3 those are slots 0, 3, 6 and so on.
                        if (k % InnerAreas.Grid.Interval == 0)
                        {
                            // Connectors sit at slot centres: the left edge plus k whole slots
                            // plus half a slot.
                            angle = XTop.X + k * factor.XAxis.UnitPixel + factor.XAxis.UnitPixel / 2;
                            chartgraphic.DrawLine(PenGridLineColor,
                                                  new PointF(angle, XTop.Y),
                                                  new PointF(angle - AddedWidth3D, XTop.Y + AddedWidth3D));
                        }
                    }

                }
                else if(cooDirection == CoordinativeDirection.Horizontal)
                {
                    // Horizontal chart: itemCount+1 connectors, one per Y boundary, including both
                    // ends.
                    for (int k = threeDoffset; k < factor.YAxis.itemCount + threeDoffset + 1; k++)
                    {
                        angle = XTop.X + k * factor.YAxis.UnitPixel;
                        chartgraphic.DrawLine(PenGridLineColor, new PointF(angle, YTop.Y), new PointF(angle - AddedWidth3D, YTop.Y + AddedWidth3D));
                    }
                    //x轴
                    for (int k = 0; k < factor.XAxis.itemCount; k++)
                    {
                        if (k % InnerAreas.Grid.Interval == 0)
                        {
                            // Horizontal categories count upward from XTop.Y, again at slot
                            // centres.
                            angle = XTop.Y - k * factor.XAxis.UnitPixel - factor.XAxis.UnitPixel / 2;
                            chartgraphic.DrawLine(PenGridLineColor,
                                                  new PointF(XTop.X, angle),
                                                  new PointF(XTop.X - AddedWidth3D, angle + AddedWidth3D));
                        }
                    }
                    //封底虚线
                    chartgraphic.DrawLine(PenGridLineColor, new PointF(factor.XMinus.X, factor.Y.Y), new PointF(factor.XMinus.X + AddedWidth3D, factor.Y.Y - AddedWidth3D));
                }
            }
            
            #endregion

            #endregion

            #region 画网格 对x轴y轴坐标进行赋值
            xMinus = new PointF(factor.XMinus.X, factor.YMinus.Y);
            x = new PointF(factor.X.X, factor.YMinus.Y);
            yMinus = new PointF(factor.XMinus.X, factor.YMinus.Y);
            y = new PointF(factor.XMinus.X, factor.Y.Y);
            // Flat grid. Inside this block GridDirection is never None, so the None tests inside
            // reduce to Horizontal or Vertical.
            if (InnerAreas.Grid.GridDirection != GridDirection.None)
            {
                if (cooDirection == CoordinativeDirection.Vertical)
                {
                    // Draws horizontal lines at Y steps 0 to itemCount-1. Steps 0 and itemCount-1
                    // are drawn whatever the grid direction. The top edge at step itemCount comes
                    // from the separate top border drawn after these loops.
                    for (int i = 0; i < factor.YAxis.itemCount; i++)
                    {
                        // With Bottom 350, UnitPixel 62 and i = 2, angle is 226.
                        angle = factor.CoordinateRectangle.Bottom - ((i + gridOffset) * factor.YAxis.UnitPixel);
                        if (InnerAreas.Grid.GridDirection == GridDirection.None || InnerAreas.Grid.GridDirection == GridDirection.Horizontal || i == factor.YAxis.itemCount - 1 || i == 0)
                        {
                            chartgraphic.DrawLine(PenGridLineColor,
                                                  new PointF(gridLeft, angle),
                                                  new PointF(gridRight, angle));
                        }
                        //画零轴
                        if (IsUse3D == false && factor.YAxis.MinUnitValue < 0 && ChartUtility.GetRound(factor.Zero.Y, 3) == ChartUtility.GetRound(angle, 3))
                        {
                            // The zero line is laid over the grid line whose y, rounded to 3
                            // decimals, equals Zero.Y. It needs 2D and a negative minimum. A
                            // minimum of -50 with interval 25 puts zero two steps up, on the line
                            // at i = 2, which is 226 in the example above.
                            chartgraphic.DrawLine(PenZeroLineColor,
                                              new PointF(gridLeft, angle),
                                              new PointF(gridRight, angle));
                        }
                    }
                    // Vertical grid lines for the categories.
                    if (InnerAreas.Grid.GridDirection == GridDirection.None || InnerAreas.Grid.GridDirection == GridDirection.Vertical)
                    {
                        // String categories get lines at slot centres, on every Grid.Interval-th
                        // slot.
                        if (factor.XAxis.DataType == AxisDataType.String)
                        {
                            for (int k = 0; k < factor.XAxis.LabelItems.Count; k++)
                            {
                                if (k % InnerAreas.Grid.Interval == 0)
                                {
                                    angle = gridLeft + k * factor.XAxis.UnitPixel + factor.XAxis.UnitPixel / 2;
                                    chartgraphic.DrawLine(PenGridLineColor,
                                                          new PointF(angle, factor.CoordinateRectangle.Bottom),
                                                          new PointF(angle, factor.CoordinateRectangle.Top));
                                }
                            }
                        }
                        // Number and date-time X labels are boundaries, so a line goes on each
                        // label position. In 2D with a negative minimum, the line that matches
                        // Zero.X is drawn with the zero pen instead.
                        if (factor.XAxis.DataType == AxisDataType.DateTime || factor.XAxis.DataType == AxisDataType.Number)
                        {
                            for (int k = 0; k < factor.XAxis.LabelItems.Count; k++)
                            {
                                
                                angle = gridLeft + k * factor.XAxis.UnitPixel;
                                //画零轴
                                if (IsUse3D == false && factor.XAxis.MinUnitValue < 0 && ChartUtility.GetRound(factor.Zero.X, 3) == ChartUtility.GetRound(angle, 3))
                                {
                                    chartgraphic.DrawLine(PenZeroLineColor,
                                                      new PointF(angle, factor.CoordinateRectangle.Bottom),
                                                      new PointF(angle, factor.CoordinateRectangle.Top));

                                }
                                else
                                    chartgraphic.DrawLine(PenGridLineColor,
                                                      new PointF(angle, factor.CoordinateRectangle.Bottom),
                                                      new PointF(angle, factor.CoordinateRectangle.Top));
                            }
                        }
                    }
                    // Closes the side opposite the Y axis line: the right edge for a left axis, or
                    // the left edge shifted by the depth for a right axis.
                    if (factor.YAxis.Visible)
                    {
                        if (factor.YAxis.Direction == AxisDirection.Right)
                        {
                            chartgraphic.DrawLine(PenGridLineColor,
                                                  new PointF(factor.CoordinateRectangle.Left + AddedWidth3D, factor.CoordinateRectangle.Top),
                                                  new PointF(factor.CoordinateRectangle.Left + AddedWidth3D, factor.CoordinateRectangle.Bottom));
                        }
                        else if (factor.YAxis.Direction == AxisDirection.Left)
                        {
                            chartgraphic.DrawLine(PenGridLineColor,
                                                  new PointF(factor.CoordinateRectangle.Right, factor.CoordinateRectangle.Top),
                                                  new PointF(factor.CoordinateRectangle.Right, factor.CoordinateRectangle.Bottom));
                        }
                    }
                    // Top border of the plot, shifted right by AddedWidth3D.
                    chartgraphic.DrawLine(PenGridLineColor,
                                            new PointF(factor.CoordinateRectangle.Left + AddedWidth3D, factor.CoordinateRectangle.Top),
                                            new PointF(factor.CoordinateRectangle.Right + AddedWidth3D, factor.CoordinateRectangle.Top));
                    
                }
                else if (cooDirection == CoordinativeDirection.Horizontal)
                {
                    // axisDiff moves a horizontal chart's grid right by the depth when the
                    // categories are on the right.
                    float axisDiff = 0f;
                    if (factor.XAxis.Direction == AxisDirection.Left) { axisDiff = 0f; }
                    else if (factor.XAxis.Direction == AxisDirection.Right) { axisDiff = AddedWidth3D; }
                    if (InnerAreas.Grid.GridDirection == GridDirection.None || InnerAreas.Grid.GridDirection == GridDirection.Horizontal)
                    {
                        // Lines at category slot centres, counted up from the bottom, on every
                        // Grid.Interval-th slot.
                        for (int i = 0; i < factor.XAxis.itemCount; i++)
                        {
                            if (i % InnerAreas.Grid.Interval == 0)
                            {
                                angle = factor.CoordinateRectangle.Bottom - i * factor.XAxis.UnitPixel - factor.XAxis.UnitPixel / 2;
                                chartgraphic.DrawLine(PenGridLineColor,
                                                      new PointF(factor.CoordinateRectangle.Left + axisDiff, angle),
                                                      new PointF(factor.CoordinateRectangle.Right + axisDiff, angle));
                            }
                        }
                        // A closing line at the far end of the categories: the top edge when Y is
                        // at the bottom, the bottom edge when Y is at the top.
                        if (factor.YAxis.Direction == AxisDirection.Bottom) { 
                            angle = factor.CoordinateRectangle.Bottom - factor.XAxis.itemCount * factor.XAxis.UnitPixel; 
                        }
                        else if (factor.YAxis.Direction == AxisDirection.Top) {
                            angle = factor.CoordinateRectangle.Top + factor.XAxis.itemCount * factor.XAxis.UnitPixel; 
                        }
                        if (factor.YAxis.Visible) chartgraphic.DrawLine(PenGridLineColor,
                                              new PointF(factor.CoordinateRectangle.Left + axisDiff, angle),
                                              new PointF(factor.CoordinateRectangle.Right + axisDiff, angle));
                    }
                    // Vertical lines at Y boundaries 1 to itemCount, counted from the X axis side;
                    // boundary 0 is the axis itself. The last one, at the far edge, is also drawn
                    // whenever the X axis is visible.
                    for (int i = 0; i < factor.YAxis.itemCount; i++)
                    {
                        if (factor.XAxis.Direction == AxisDirection.Left) { 
                            angle = factor.CoordinateRectangle.Left + (i + 1) * factor.YAxis.UnitPixel + axisDiff; 
                        }
                        else if (factor.XAxis.Direction == AxisDirection.Right) { 
                            angle = factor.CoordinateRectangle.Right - (i + 1) * factor.YAxis.UnitPixel + axisDiff; 
                        }
                        if (InnerAreas.Grid.GridDirection == GridDirection.None || InnerAreas.Grid.GridDirection == GridDirection.Vertical || (i == factor.YAxis.itemCount - 1 && factor.XAxis.Visible))
                        {
                            chartgraphic.DrawLine(PenGridLineColor, new PointF(angle, factor.CoordinateRectangle.Top), new PointF(angle, factor.CoordinateRectangle.Bottom));
                        }
                        // Here the zero line compares against Zero.X, because Y runs across in
                        // this layout.
                        if (IsUse3D == false && factor.YAxis.MinUnitValue < 0 && ChartUtility.GetRound(factor.Zero.X, 3) == ChartUtility.GetRound(angle, 3))
                        {
                            chartgraphic.DrawLine(PenZeroLineColor,
                                              new PointF(angle, factor.CoordinateRectangle.Bottom),
                                              new PointF(angle, factor.CoordinateRectangle.Top));
                        }
                    }
                }
            }
            #endregion
        }
        #endregion

        #region SetAxisOrientation 设置坐标轴方向
        private void SetAxisOrientation()
        {
        }
        #endregion

        #region DrawEndChart 结束图表绘制
        /// <summary>
        /// Second pass. It reloads the 3D flag, zone, margin and grid pens from seriesList, since
        /// DrawStartChart disposed its pens. It keeps factor, InnerAreas, AddedWidth3D,
        /// cooDirection and the corner points from the first pass without recomputing them.
        /// </summary>
        public Graphics DrawEndChart(SeriesList seriesList)
        {
            chartgraphic.SmoothingMode = SmoothingMode.Default;
            PointF YTop = new PointF();
            PointF YTop2 = new PointF();
            PointF XTop = new PointF();
            PointF XTop2 = new PointF();

            #region 3D效果
            IsUse3D = seriesList.IsShow3D;
            GraphZone = seriesList.GraphArea.GraphRectangle;
            margin = seriesList.Margin;
            SolBrushgraphAreaBackColor = new SolidBrush(seriesList.GraphArea.BackColor);
            PenGridLineColor = new Pen(seriesList.GraphArea.Grid.GridLine.LineColor);
            PenGridLineColor.DashStyle = seriesList.GraphArea.Grid.GridLine.DashStyle;
            PenGridLineColor.Width = seriesList.GraphArea.Grid.GridLine.LineWidth;
            PenZeroLineColor = new Pen(seriesList.GraphArea.Grid.ZeroLineColor);
            // Draws the 3D wall and floor edges for layouts with an axis on the right or the X
            // axis at the top, using the same per-pixel loop as the first pass's walls.
            if (IsUse3D)
            {
                YTop = new PointF(factor.YMinus.X + AddedWidth3D, factor.YMinus.Y - AddedWidth3D);
                YTop2 = new PointF(factor.Y.X + AddedWidth3D, factor.Y.Y - AddedWidth3D);
                XTop = new PointF(factor.XMinus.X + AddedWidth3D, factor.YMinus.Y - AddedWidth3D);
                XTop2 = new PointF(factor.X.X + AddedWidth3D, factor.YMinus.Y - AddedWidth3D);
                for (int k = 0; k < AddedWidth3D; k++)
                {
                    //右轴
                    if (factor.YAxis.Direction == AxisDirection.Right)
                    {
                        // The first and last passes draw opaque edges.
                        if (k == 0 || k == AddedWidth3D - 1)
                        {
                            chartgraphic.DrawLine(new Pen(Color.FromArgb(255, PenGridLineColor.Color)),
                                                  new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                             factor.Y.Y - AddedWidth3D + k),
                                                  new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                             factor.YMinus.Y - AddedWidth3D + k));

                        }
                        chartgraphic.DrawLine(new Pen(Color.FromArgb(130, PenGridLineColor.Color)),
                                              new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                         factor.YMinus.Y - AddedWidth3D + k),
                                              new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                         factor.Y.Y - AddedWidth3D + k));
                    }
                    //其他轴
                    else if (factor.XAxis.Direction == AxisDirection.Right)
                    {
                        if (k == 0 || k == AddedWidth3D - 1)
                        {
                            chartgraphic.DrawLine(new Pen(Color.FromArgb(255, PenGridLineColor.Color)),
                                                  new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                             factor.X.Y - AddedWidth3D + k),
                                                  new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                             factor.XMinus.Y - AddedWidth3D + k));

                        }
                        chartgraphic.DrawLine(new Pen(Color.FromArgb(130, PenGridLineColor.Color)),
                                              new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                         factor.XMinus.Y - AddedWidth3D + k),
                                              new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                         factor.X.Y - AddedWidth3D + k));
                    }
                    //顶部
                    if (factor.XAxis.Direction == AxisDirection.Top)
                    {
                        // Within this loop, k % AddedWidth3D is zero only at k = 0, so the first
                        // and last passes are opaque.
                        if ((k) % AddedWidth3D == 0 || k == AddedWidth3D - 1)
                        {
                            chartgraphic.DrawLine(new Pen(Color.FromArgb(255, PenGridLineColor.Color)),
                                                  new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                             factor.XMinus.Y - AddedWidth3D + k),
                                                  new PointF(factor.XMinus.X + AddedWidth3D + factor.FlagDirectionRight * factor.CoordinateRectangle.Width - k,
                                                             factor.XMinus.Y - AddedWidth3D + k));
                        }
                        chartgraphic.DrawLine(new Pen(Color.FromArgb(130, PenGridLineColor.Color)),
                                                  new PointF(factor.XMinus.X + AddedWidth3D - k,
                                                             factor.XMinus.Y - AddedWidth3D + k),
                                                  new PointF(factor.XMinus.X + AddedWidth3D + factor.FlagDirectionRight * factor.CoordinateRectangle.Width - k,
                                                             factor.XMinus.Y - AddedWidth3D + k));
                    }
                    //底部
                    else if (factor.YAxis.Direction == AxisDirection.Top)
                    {
                        if ((k) % AddedWidth3D == 0 || k == AddedWidth3D - 1)
                        {
                            chartgraphic.DrawLine(new Pen(Color.FromArgb(255, PenGridLineColor.Color)),
                                                  new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                             factor.YMinus.Y - AddedWidth3D + k),
                                                  new PointF(factor.YMinus.X + AddedWidth3D + factor.FlagDirectionRight * factor.CoordinateRectangle.Width - k,
                                                             factor.YMinus.Y - AddedWidth3D + k));
                        }
                        chartgraphic.DrawLine(new Pen(Color.FromArgb(130, PenGridLineColor.Color)),
                                                  new PointF(factor.YMinus.X + AddedWidth3D - k,
                                                             factor.YMinus.Y - AddedWidth3D + k),
                                                  new PointF(factor.YMinus.X + AddedWidth3D + factor.FlagDirectionRight * factor.CoordinateRectangle.Width - k,
                                                             factor.YMinus.Y - AddedWidth3D + k));
                    }
                }
            }
            #endregion


            #region 绘制右侧坐标轴
            //画x轴
            if (factor.XAxis.Direction == AxisDirection.Right)
            {
                // The right-side axes are the ones DrawStartChart skipped.
                if (factor.XAxis.Visible) DrawXAxis();
            }
            if (factor.YAxis.Direction == AxisDirection.Right)
            {
                // Uses RightAxisRectangle from the first pass; DrawYAxis refills YAxis.Points
                // here.
                if (factor.YAxis.Visible) DrawYAxis(seriesList.AxisFactor.YAxis.DataType, factor.YAxis, InnerAreas.RightAxisRectangle, true);
            }
            #endregion

            #region 绘制参考线图
            // Front-layer markers. With flag "end", nothing is drawn in 3D; in 2D only markers
            // with BringToFront true are drawn.
            DrawMarker(factor.YAxis, true, "end", seriesList.AxisFactor.YAxis.DataType);
            DrawMarkerXAxis(factor.XAxis.Markers, true, "end", seriesList.AxisFactor.XAxis.DataType);
            foreach (Axis axis in factor.AxisItems)
            {
                DrawMarker(axis, true, "end", axis.DataType);
            }
            // In 3D every band was already drawn in the first pass.
            if (IsUse3D == false)
            {
                DrawArea(factor.YAxis, true, seriesList.AxisFactor.YAxis.DataType);
                foreach (Axis axis in factor.AxisItems)
                {
                    DrawArea(axis, true, axis.DataType);
                }
                DrawAreaXAxis(factor.XAxis.Areas, true, seriesList.AxisFactor.XAxis.DataType);
            }
            #endregion

            #region 绘制折断线
            // Scale-break marks are drawn for each label of seriesList.AxisFactor.YAxis whose text
            // is empty. DrawYAxis draws no tick for such labels.
            if (seriesList.AxisFactor.IsScaleBreak)
            {
                chartgraphic.SmoothingMode = SmoothingMode.AntiAlias;
                // Index i selects both the empty label and the point at the same index in that
                // axis's Points list, which is where the break is drawn.
                for (int i = 0; i < seriesList.AxisFactor.YAxis.LabelItems.Count; i++)
                {
                    if (seriesList.AxisFactor.YAxis.LabelItems[i].Text == string.Empty)
                    {
                        Color backcolor = Color.Empty;
                        // The band between the break lines is painted in the axis back colour, or
                        // white when none is set, to hide what lies under it.
                        if (seriesList.AxisFactor.BackColor == Color.Empty) { backcolor = Color.White; }
                        else { backcolor = seriesList.AxisFactor.BackColor; }
                        SolidBrush bg = new SolidBrush(backcolor);
                        Pen pen = new Pen(seriesList.GraphArea.Grid.ScaleBreakLine.LineColor);
                        pen.Width = seriesList.GraphArea.Grid.ScaleBreakLine.LineWidth;
                        pen.DashStyle = seriesList.GraphArea.Grid.ScaleBreakLine.DashStyle;
                        // len is the 5 px gap between the two parallel break lines.
                        float len = 5f;
                        // The number of wave points is twice the first series' item count, so 6
                        // items give 12 points. At least one series must exist.
                        int tension = seriesList.SeriesCollection[0].items.Count * 2;
                        if (seriesList.ScaleBreakType == ScaleBreakType.Wave)
                        {
                            if (cooDirection == CoordinativeDirection.Vertical)
                            {
                                // Two lines len apart, centred on the label point and reaching 4
                                // px past each side of the plot, so the total span is the plot
                                // width + 8.
                                PointF pntscaleleft = new PointF(seriesList.AxisFactor.YAxis.Points[i].X - 4 * factor.FlagDirectionRight, seriesList.AxisFactor.YAxis.Points[i].Y - len / 2);
                                PointF pntscaleright = new PointF(pntscaleleft.X + (factor.CoordinateRectangle.Width + 8) * factor.FlagDirectionRight, pntscaleleft.Y);
                                PointF pntscale2left = new PointF(seriesList.AxisFactor.YAxis.Points[i].X - 4 * factor.FlagDirectionRight, seriesList.AxisFactor.YAxis.Points[i].Y + len / 2);
                                PointF pntscale2right = new PointF(pntscaleleft.X + (factor.CoordinateRectangle.Width + 8) * factor.FlagDirectionRight, pntscale2left.Y);
                                PointF[] pntscaleArray = new PointF[tension];
                                PointF[] pntscaleArray2 = new PointF[tension];
                                // Spacing between wave points: a 508 px span over 12 points gives
                                // 508 / 11, about 46.2 px.
                                float diff = Math.Abs(pntscaleleft.X - pntscaleright.X) / (tension - 1);
                                float diffy = 0f;
                                for (int k = 0; k < tension; k++)
                                {
                                    // Points alternate 2 px down and 2 px up; DrawCurve then bends
                                    // a spline through them to form the wave.
                                    if (k % 2 == 0) { diffy = 2; } else { diffy = -2; }
                                    pntscaleArray.SetValue(new PointF(pntscaleleft.X + diff * k * factor.FlagDirectionRight, pntscaleleft.Y + diffy), k);
                                    pntscaleArray2.SetValue(new PointF(pntscale2left.X + diff * k * factor.FlagDirectionRight, pntscale2left.Y + diffy), k);
                                }
                                // The fill rectangle starts from pntscaleright for a right Y axis
                                // and from pntscaleleft for a left one. Other Y directions get no
                                // fill in this vertical branch.
                                if (factor.YAxis.Direction == AxisDirection.Right)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleright.X - 2, pntscaleright.Y, factor.CoordinateRectangle.Width + 4, len);
                                }
                                else if (factor.YAxis.Direction == AxisDirection.Left)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleleft.X - 2, pntscaleleft.Y, factor.CoordinateRectangle.Width + 4, len);
                                }
                                chartgraphic.DrawCurve(pen, pntscaleArray);
                                chartgraphic.DrawCurve(pen, pntscaleArray2);
                            }
                            else if (cooDirection == CoordinativeDirection.Horizontal)
                            {
                                // Horizontal chart: the break lines run vertically, len apart in
                                // x, and reach 4 px past the plot's edge on both ends.
                                PointF pntscaleleft = new PointF(seriesList.AxisFactor.YAxis.Points[i].X - len / 2, seriesList.AxisFactor.YAxis.Points[i].Y + 4 * factor.FlagDirectionTop);
                                PointF pntscaleright = new PointF(pntscaleleft.X, pntscaleleft.Y - (factor.CoordinateRectangle.Height + 8) * factor.FlagDirectionTop);
                                PointF pntscale2left = new PointF(seriesList.AxisFactor.YAxis.Points[i].X + len / 2, seriesList.AxisFactor.YAxis.Points[i].Y + 4 * factor.FlagDirectionTop);
                                PointF pntscale2right = new PointF(pntscale2left.X, pntscale2left.Y - (factor.CoordinateRectangle.Height + 8) * factor.FlagDirectionTop);
                                PointF[] pntscaleArray = new PointF[tension];
                                PointF[] pntscaleArray2 = new PointF[tension];
                                // Spacing along y between the wave points, by the same rule as the
                                // vertical case.
                                float diff = Math.Abs(pntscaleleft.Y - pntscaleright.Y) / (tension - 1);
                                float diffx = 0f;
                                for (int k = 0; k < tension; k++)
                                {
                                    if (k % 2 == 0) { diffx = 2; } else { diffx = -2; }
                                    pntscaleArray.SetValue(new PointF(pntscaleleft.X - diffx, pntscaleleft.Y - diff * k * factor.FlagDirectionTop), k);
                                    pntscaleArray2.SetValue(new PointF(pntscale2left.X - diffx, pntscale2left.Y - diff * k * factor.FlagDirectionTop), k);
                                }
                                // Left and right fills take the plot width, plus 4, as their
                                // length; bottom and top fills take the plot height, plus 4.
                                if (factor.YAxis.Direction == AxisDirection.Right)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleright.X - 4, pntscaleright.Y, factor.CoordinateRectangle.Width + 4, len);
                                }
                                else if (factor.YAxis.Direction == AxisDirection.Left)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleleft.X - 4, pntscaleleft.Y, factor.CoordinateRectangle.Width + 4, len);
                                }
                                if (factor.YAxis.Direction == AxisDirection.Bottom)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleright.X, pntscaleright.Y - 4, len, factor.CoordinateRectangle.Height + 4);
                                }
                                else if (factor.YAxis.Direction == AxisDirection.Top)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleleft.X, pntscaleleft.Y - 4, len, factor.CoordinateRectangle.Height + 4);
                                }
                                chartgraphic.DrawCurve(pen, pntscaleArray);
                                chartgraphic.DrawCurve(pen, pntscaleArray2);
                            }
                        }
                        else if (seriesList.ScaleBreakType == ScaleBreakType.Line)
                        {
                            if (cooDirection == CoordinativeDirection.Vertical)
                            {
                                // Line style: two straight lines len apart across the plot width,
                                // with no overhang and no wave.
                                PointF pntscaleleft = new PointF(seriesList.AxisFactor.YAxis.Points[i].X , seriesList.AxisFactor.YAxis.Points[i].Y - len / 2);
                                PointF pntscaleright = new PointF(pntscaleleft.X + factor.CoordinateRectangle.Width * factor.FlagDirectionRight, pntscaleleft.Y);
                                PointF pntscale2left = new PointF(seriesList.AxisFactor.YAxis.Points[i].X, seriesList.AxisFactor.YAxis.Points[i].Y + len / 2);
                                PointF pntscale2right = new PointF(pntscaleleft.X + factor.CoordinateRectangle.Width * factor.FlagDirectionRight, pntscale2left.Y);
                                if (factor.YAxis.Direction == AxisDirection.Right)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleright.X, pntscaleright.Y, factor.CoordinateRectangle.Width + 2, len);
                                }
                                else if (factor.YAxis.Direction == AxisDirection.Left)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleleft.X, pntscaleleft.Y, factor.CoordinateRectangle.Width + 2, len);
                                }
                                chartgraphic.DrawLine(pen, pntscaleleft, pntscaleright);
                                chartgraphic.DrawLine(pen, pntscale2left, pntscale2right);
                            }
                            else if (cooDirection == CoordinativeDirection.Horizontal)
                            {
                                // Horizontal line style: two vertical lines len apart across the
                                // plot height.
                                PointF pntscaleleft = new PointF(seriesList.AxisFactor.YAxis.Points[i].X - len / 2, seriesList.AxisFactor.YAxis.Points[i].Y);
                                PointF pntscaleright = new PointF(pntscaleleft.X, pntscaleleft.Y -  factor.CoordinateRectangle.Height * factor.FlagDirectionTop);
                                PointF pntscale2left = new PointF(seriesList.AxisFactor.YAxis.Points[i].X + len / 2 , seriesList.AxisFactor.YAxis.Points[i].Y);
                                PointF pntscale2right = new PointF(pntscale2left.X, pntscale2left.Y - factor.CoordinateRectangle.Height * factor.FlagDirectionTop);
                                if (factor.YAxis.Direction == AxisDirection.Right)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleright.X, pntscaleright.Y - 1, factor.CoordinateRectangle.Width, len + 2);
                                }
                                else if (factor.YAxis.Direction == AxisDirection.Left)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleleft.X, pntscaleleft.Y - 1, factor.CoordinateRectangle.Width, len + 2);
                                }
                                if (factor.YAxis.Direction == AxisDirection.Bottom)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleright.X, pntscaleright.Y - 1, len, factor.CoordinateRectangle.Height + 2);
                                }
                                else if (factor.YAxis.Direction == AxisDirection.Top)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleleft.X, pntscaleleft.Y - 1, len, factor.CoordinateRectangle.Height + 2);
                                }
                                chartgraphic.DrawLine(pen, pntscaleleft, pntscaleright);
                                chartgraphic.DrawLine(pen, pntscale2left, pntscale2right);
                            }
                        }
                        else if (seriesList.ScaleBreakType == ScaleBreakType.WaveLine)
                        {
                            // WaveLine uses the same zigzag points as Wave but joins them with
                            // straight segments through DrawLines.
                            if (cooDirection == CoordinativeDirection.Vertical)
                            {
                                PointF pntscaleleft = new PointF(seriesList.AxisFactor.YAxis.Points[i].X - 4 * factor.FlagDirectionRight, seriesList.AxisFactor.YAxis.Points[i].Y - len / 2);
                                PointF pntscaleright = new PointF(pntscaleleft.X + (factor.CoordinateRectangle.Width + 8)* factor.FlagDirectionRight, pntscaleleft.Y);
                                PointF pntscale2left = new PointF(seriesList.AxisFactor.YAxis.Points[i].X - 4 * factor.FlagDirectionRight, seriesList.AxisFactor.YAxis.Points[i].Y + len / 2);
                                PointF pntscale2right = new PointF(pntscaleleft.X + (factor.CoordinateRectangle.Width + 8) * factor.FlagDirectionRight, pntscale2left.Y);
                                PointF[] pntscaleArray = new PointF[tension];
                                PointF[] pntscaleArray2 = new PointF[tension];
                                float diff = Math.Abs(pntscaleleft.X - pntscaleright.X) / (tension - 1);
                                float diffy = 0f;
                                for (int k = 0; k < tension; k++)
                                {
                                    if (k % 2 == 0) { diffy = 2; } else { diffy = -2; }
                                    pntscaleArray.SetValue(new PointF(pntscaleleft.X + diff * k * factor.FlagDirectionRight, pntscaleleft.Y + diffy), k);
                                    pntscaleArray2.SetValue(new PointF(pntscale2left.X + diff * k * factor.FlagDirectionRight, pntscale2left.Y + diffy), k);
                                }
                                if (factor.YAxis.Direction == AxisDirection.Right)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleright.X - 2, pntscaleright.Y, factor.CoordinateRectangle.Width + 4, len);
                                }
                                else if (factor.YAxis.Direction == AxisDirection.Left)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleleft.X - 2, pntscaleleft.Y, factor.CoordinateRectangle.Width + 4, len);
                                }
                                chartgraphic.DrawLines(pen, pntscaleArray);
                                chartgraphic.DrawLines(pen, pntscaleArray2);
                            }
                            else if (cooDirection == CoordinativeDirection.Horizontal)
                            {
                                PointF pntscaleleft = new PointF(seriesList.AxisFactor.YAxis.Points[i].X - len / 2, seriesList.AxisFactor.YAxis.Points[i].Y + 4 * factor.FlagDirectionTop);
                                PointF pntscaleright = new PointF(pntscaleleft.X, pntscaleleft.Y - (factor.CoordinateRectangle.Height + 8) * factor.FlagDirectionTop);
                                PointF pntscale2left = new PointF(seriesList.AxisFactor.YAxis.Points[i].X + len / 2 , seriesList.AxisFactor.YAxis.Points[i].Y + 4 * factor.FlagDirectionTop );
                                PointF pntscale2right = new PointF(pntscale2left.X, pntscale2left.Y - (factor.CoordinateRectangle.Height + 8) * factor.FlagDirectionTop );
                                PointF[] pntscaleArray = new PointF[tension];
                                PointF[] pntscaleArray2 = new PointF[tension];
                                float diff = Math.Abs(pntscaleleft.Y - pntscaleright.Y) / (tension - 1);
                                float diffx = 0f;
                                for (int k = 0; k < tension; k++)
                                {
                                    if (k % 2 == 0) { diffx = 2; } else { diffx = -2; }
                                    pntscaleArray.SetValue(new PointF(pntscaleleft.X - diffx, pntscaleleft.Y - diff * k * factor.FlagDirectionTop), k);
                                    pntscaleArray2.SetValue(new PointF(pntscale2left.X - diffx, pntscale2left.Y - diff * k * factor.FlagDirectionTop), k);
                                }
                                if (factor.YAxis.Direction == AxisDirection.Right)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleright.X - 4, pntscaleright.Y, factor.CoordinateRectangle.Width + 4, len);
                                }
                                else if (factor.YAxis.Direction == AxisDirection.Left)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleleft.X - 4, pntscaleleft.Y, factor.CoordinateRectangle.Width + 4, len);
                                }
                                if (factor.YAxis.Direction == AxisDirection.Bottom)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleright.X, pntscaleright.Y - 4, len, factor.CoordinateRectangle.Height + 4);
                                }
                                else if (factor.YAxis.Direction == AxisDirection.Top)
                                {
                                    chartgraphic.FillRectangle(bg, pntscaleleft.X, pntscaleleft.Y - 4, len, factor.CoordinateRectangle.Height + 4);
                                }
                                chartgraphic.DrawLines(pen, pntscaleArray);
                                chartgraphic.DrawLines(pen, pntscaleArray2);
                            }
                        }
                        // The pen and brush are made per break and freed here.
                        pen.Dispose();
                        bg.Dispose();
                    }
                }
            }
            #endregion

            return chartgraphic;
        }
        #endregion
        #region CalXInterval 计算X轴Interval
        /// <summary>
        /// Chooses how many X labels to skip so they do not collide: the widest label plus 20 px,
        /// divided by the slot width and rounded. A widest label of 70 px with 30 px slots gives 90
        /// / 30 = 3, so every third label is shown. In vertical charts only string X axes get this.
        /// A value already set on XAxis.Interval (1 or more) is kept, and a result below 1 becomes
        /// 1.
        /// </summary>
        private void CalXInterval()
        {
            float maxwidthinfact = 0;
            if (cooDirection == CoordinativeDirection.Vertical)
            {
                #region 间隔设置
                if (factor.XAxis.DataType == AxisDataType.String)
                {
                    foreach (Label l in factor.XAxis.LabelItems)
                    {
                        // MeasureString is called twice per label, once to compare and once to
                        // store.
                        if (maxwidthinfact <= chartgraphic.MeasureString(l.Text, l.Font).Width)
                        {
                            maxwidthinfact = this.chartgraphic.MeasureString(l.Text, l.Font).Width;
                        }
                    }
                    //如果横坐标显示模式为纵向显示
                    if (factor.XAxis.LabelFormat != null && factor.XAxis.LabelFormat.FormatFlags == System.Drawing.StringFormatFlags.DirectionVertical)
                    {
                        // Vertical text stacks along the axis, so label heights join the
                        // comparison and the maximum of both widths and heights is used.
                        foreach (Label l in factor.XAxis.LabelItems)
                        {
                            if (maxwidthinfact <= this.chartgraphic.MeasureString(l.Text, l.Font).Height)
                            {
                                maxwidthinfact = this.chartgraphic.MeasureString(l.Text, l.Font).Height;
                            }
                        }
                    }
                    int interval;
                    // Math.Round with 0 digits rounds halves to even: 2.5 becomes 2 and 3.5
                    // becomes 4.
                    interval = (int)Math.Round(((maxwidthinfact + 20) / this.factor.XAxis.UnitPixel), 0);
                    if (factor.XAxis.Interval < 1)
                    {
                        if (interval < 1) { interval = 1; }
                        factor.XAxis.Interval = interval;
                    }
                }
                #endregion
            }
            else if (cooDirection == CoordinativeDirection.Horizontal)
            {
                #region 间隔设置
                // Horizontal charts stack X labels vertically, so heights are compared here, for
                // every X data type.
                foreach (Label l in factor.XAxis.LabelItems)
                {
                    if (maxwidthinfact <= this.chartgraphic.MeasureString(l.Text, l.Font).Height)
                    {
                        maxwidthinfact = this.chartgraphic.MeasureString(l.Text, l.Font).Height;
                    }
                }
                int interval;
                interval = (int)Math.Round(((maxwidthinfact + 20) / this.factor.XAxis.UnitPixel), 0);
                if (factor.XAxis.Interval < 1)
                {
                    if (interval < 1) { interval = 1; }
                    factor.XAxis.Interval = interval;
                }
                #endregion
            }
            // An unset grid interval follows the X label interval, cast to int, so grid lines and
            // labels skip the same slots.
            if (InnerAreas.Grid.Interval < 1)
            {
                this.InnerAreas.Grid.Interval = (int)factor.XAxis.Interval;
            }
        }
        #endregion
        #region DrawXAxis x轴绘制
        /// <summary>
        /// Draws the category axis: the line, the title, ticks, one label or icon per visited
        /// label, then ExtraTicks with their own lines and labels. It reads xtitleHeight, which was
        /// set while the margins were measured.
        /// </summary>
        private void DrawXAxis()
        {
            float tickPos = 0f;
            float linex = 0f;
            float linex1 = 0f;
            // angle is the 5 px tick length.
            float angle = 5f;
            string labelcontext = String.Empty;

            bool IsIcon = false;
            RectangleF labelRect = new RectangleF();
            RectangleF stringRect = new RectangleF();
            Axis axis = this.factor.XAxis;
            // The title format is rebuilt on every call. The label format is created only when
            // none exists, so a caller's format, such as vertical text, is kept.
            axis.TitleFormat = new StringFormat();
            axis.TitleFormat.Trimming = StringTrimming.EllipsisCharacter;
            axis.TitleFormat.Alignment = StringAlignment.Center;
            axis.TitleFormat.LineAlignment = StringAlignment.Center;
            axis.TitleFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            if (axis.LabelFormat == null)
            {
                axis.LabelFormat = new StringFormat();
                axis.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
                axis.LabelFormat.Alignment = StringAlignment.Center;
                axis.LabelFormat.LineAlignment = StringAlignment.Center;
                axis.LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            }

            // The axis pen copies every line setting. The tick pen takes only the colour, so ticks
            // are drawn 1 px and solid.
            PenXAXIS = new Pen(factor.XAxis.Line.LineColor);
            PenXAXIS.DashCap = factor.XAxis.Line.DashCap;
            PenXAXIS.DashStyle = factor.XAxis.Line.DashStyle;
            PenXAXIS.EndCap = factor.XAxis.Line.EndCap;
            PenXAXIS.StartCap = factor.XAxis.Line.StartCap;
            PenXAXIS.Width = factor.XAxis.Line.LineWidth;
            PenXAXIStick = new Pen(factor.XAxis.Line.LineColor);

            SolBrushNormalText = new SolidBrush(axis.ForeColor);
            SolBrushTitleText = new SolidBrush(axis.TitleLabel.ForeColor);
            #region 绘制X类坐标
            RectangleF xrec = new RectangleF();
            float tickGridOffset = 0f;
            float tickBaseOffset = 0f;
            // For each side: the axis line goes on the rectangle edge touching the plot, linex and
            // linex1 are the tick ends 5 px apart, and labelRect is the title area.
            if (factor.XAxis.Direction == AxisDirection.Top)
            {
                xrec = InnerAreas.TopAxisRectangle;
                chartgraphic.DrawLine(PenXAXIS,
                                        new PointF(xrec.Left, xrec.Bottom),
                                        new PointF(xrec.Right, xrec.Bottom));
                linex = xrec.Bottom;
                linex1 = xrec.Bottom - angle;
                // Top axis: the title sits at the top of the rectangle, xtitleHeight tall less the
                // span.
                labelRect = new RectangleF(xrec.Left, xrec.Top - angle + Figures.InnerVSGraphAreaSpan, xrec.Width, this.xtitleHeight - Figures.InnerVSGraphAreaSpan);
                chartgraphic.DrawString(axis.TitleLabel.Text, axis.TitleLabel.Font, this.SolBrushTitleText, labelRect, axis.TitleFormat);

            }
            else if (factor.XAxis.Direction == AxisDirection.Bottom)
            {
                xrec = InnerAreas.BottomAxisRectangle;
                chartgraphic.DrawLine(PenXAXIS,
                                     new PointF(xrec.Left, xrec.Top),
                                     new PointF(xrec.Right, xrec.Top));
                linex = xrec.Top + angle;
                linex1 = xrec.Top;
                // Bottom axis: the title sits at the bottom of the rectangle, moved down by the
                // tick length.
                labelRect = new RectangleF(xrec.Left, xrec.Bottom - this.xtitleHeight + angle , xrec.Width, this.xtitleHeight - Figures.InnerVSGraphAreaSpan);
                chartgraphic.DrawString(axis.TitleLabel.Text, axis.TitleLabel.Font, this.SolBrushTitleText, labelRect, axis.TitleFormat);
            }
            else if (factor.XAxis.Direction == AxisDirection.Left)
            {
                // Side placements write the title vertically.
                axis.TitleFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                xrec = InnerAreas.LeftAxisRectangle;
                chartgraphic.DrawLine(PenXAXIS,
                                     new PointF(xrec.Right + 1, xrec.Top),
                                     new PointF(xrec.Right + 1, xrec.Bottom));
                linex = xrec.Right;
                linex1 = xrec.Right - angle;
                labelRect = new RectangleF(xrec.Left, xrec.Top, xtitleHeight, xrec.Height);
                // Translates, rotates 180 degrees and draws at the shifted origin, so the vertical
                // title reads bottom to top. Save and Restore put the previous transform back.
                if (axis.IsAxisVerticalRotate)
                {
                    float width = this.chartgraphic.MeasureString(axis.TitleLabel.Text, axis.TitleLabel.Font).Width;
                    System.Drawing.Drawing2D.GraphicsState gs = chartgraphic.Save();
                    //向左拉偏移2个坐标轴的宽度，减10是为了让左右能贴边
                    chartgraphic.TranslateTransform(labelRect.Left - labelRect.Height / 2 + labelRect.Width * 2 - 10, labelRect.Top + labelRect.Height + (width / 2));
                    chartgraphic.RotateTransform(180);
                    chartgraphic.DrawString(axis.TitleLabel.Text, axis.TitleLabel.Font, this.SolBrushTitleText, labelRect.Left - labelRect.Height / 2, labelRect.Top + labelRect.Height / 2, axis.TitleFormat);
                    chartgraphic.Restore(gs);
                }
                else
                {
                    chartgraphic.DrawString(axis.TitleLabel.Text, axis.TitleLabel.Font, this.SolBrushTitleText, labelRect, axis.TitleFormat);
                }

            }
            else if (factor.XAxis.Direction == AxisDirection.Right)
            {
                axis.TitleFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                xrec = InnerAreas.RightAxisRectangle;
                chartgraphic.DrawLine(PenXAXIS,
                                     new PointF(xrec.Left, xrec.Top),
                                     new PointF(xrec.Left, xrec.Bottom));
                linex = xrec.Left;
                linex1 = xrec.Left + angle;
                // Right axis: the title rectangle sits at the outer edge and is xtitleHeight wide.
                labelRect = new RectangleF(xrec.Right - this.xtitleHeight, xrec.Top, xtitleHeight, xrec.Height);
                float width = this.chartgraphic.MeasureString(axis.TitleLabel.Text, axis.TitleLabel.Font).Width;
                chartgraphic.DrawString(axis.TitleLabel.Text, axis.TitleLabel.Font, this.SolBrushTitleText, labelRect, axis.TitleFormat);
            }
            //绘制背景
            if (axis.IsVisibleFigures)
            {
                // Fills the axis rectangle with its BackColor only when figures are shown and a
                // colour is set.
                if (axis.BackColor != Color.Empty)
                {
                    using (SolidBrush bgcolor = new SolidBrush(axis.BackColor))
                    {
                        chartgraphic.FillRectangle(bgcolor, xrec);
                    }
                } 
            }
            #endregion
            int InIntervalValue = 0;
            float thirdx = 0f;
            float thirdx1 = 0f;
            float thirdx2 = 0f;
            int QuantityOfSet = 0;
            // For String, Number and DateTime every label is visited (step 1), ticks sit on slot
            // boundaries, and label rectangles move half a slot left to centre on them. Any other
            // type steps by Interval, puts ticks at slot centres and widens each label rectangle
            // to Interval slots.
            if (axis.DataType == AxisDataType.String || axis.DataType == AxisDataType.Number || axis.DataType == AxisDataType.DateTime)
            {
                InIntervalValue = 1;
                thirdx = 1;
                thirdx1 = 0;
                QuantityOfSet = 0;
                thirdx2 = this.factor.XAxis.UnitPixel / 2;
            }
            else
            {
                InIntervalValue = (int)axis.Interval;
                thirdx = (float)axis.Interval;
                thirdx1 = this.factor.XAxis.UnitPixel / 2;
                if (this.factor.XAxis.Interval > 1)
                {
                    thirdx2 = this.factor.XAxis.UnitPixel * thirdx / 2;
                }
                else
                    thirdx2 = 0;
                QuantityOfSet = 0;
            }

            #region 绘制标签
            // Walks the labels with that step; QuantityOfSet stays 0.
            for (int i = 0; i < this.factor.XAxis.LabelItems.Count + QuantityOfSet; i += InIntervalValue)
            {
                if (this.cooDirection == CoordinativeDirection.Vertical)
                {
                    // The tick x is the left edge plus i slots plus the offset; horizontal charts
                    // count up from the bottom instead.
                    tickPos = (float)(xrec.Left + i * this.factor.XAxis.UnitPixel + thirdx1);
                    if (factor.XAxis.IsShowTick)
                        chartgraphic.DrawLine(this.PenXAXIStick,
                                              new PointF(tickPos, linex),
                                              new PointF(tickPos, linex1));
                }
                else if (this.cooDirection == CoordinativeDirection.Horizontal)
                {
                    tickPos = (float)(xrec.Bottom - i * this.factor.XAxis.UnitPixel - thirdx1);
                    if (factor.XAxis.IsShowTick)
                        chartgraphic.DrawLine(this.PenXAXIStick,
                                             new PointF(linex, tickPos),
                                             new PointF(linex1, tickPos));
                }
                // An inverted axis reads labels from the end: with 5 labels, i = 0 shows label 4.
                if (this.factor.XAxis.IsInverseAxis)
                {
                    if (factor.XAxis.DataType == AxisDataType.String)
                    {
                        labelcontext = axis.LabelItems[this.factor.XAxis.LabelItems.Count - i - 1].Text;
                    }
                    else
                    { labelcontext = axis.LabelItems[this.factor.XAxis.LabelItems.Count - i - 1].Text; }
                }
                else
                {
                    labelcontext = axis.LabelItems[i].Text;
                }
                float radioWidth = this.chartgraphic.MeasureString(labelcontext, axis.LabelItems[i].Font).Width / 2;
                if (axis.LabelFormat.FormatFlags == System.Drawing.StringFormatFlags.DirectionVertical)
                    radioWidth = this.chartgraphic.MeasureString(labelcontext, axis.LabelItems[i].Font).Height / 2;

                if (!(factor.XAxis.DataType == AxisDataType.DateTime && (chartTypes == ChartType.Scatter || chartTypes == ChartType.Bar || chartTypes == ChartType.Column || chartTypes == ChartType.StackedBar || chartTypes == ChartType.StackedColumn || chartTypes == ChartType.StackedBar || chartTypes == ChartType.StackedColumn || chartTypes == ChartType.Spline)))
                {
                    if (InIntervalValue ==1)
                    {
                        radioWidth = 0f;
                    }
                    else
                    {
                        if (this.factor.YAxis.Direction == AxisDirection.Right) { radioWidth *= -1; }
                    }
                }
                float difftmp = 0f;
                // The last date-time label, where i equals itemCount, moves half its width: left
                // when Y is on the left, right when Y is on the right.
                if (this.factor.XAxis.DataType == AxisDataType.DateTime)
                {
                    if (i == this.factor.XAxis.itemCount)
                    {
                        if (this.cooDirection == CoordinativeDirection.Vertical)
                        {
                            if (this.factor.YAxis.Direction == AxisDirection.Left)
                            {
                                difftmp = this.chartgraphic.MeasureString(this.factor.XAxis.LabelItems[i].Text, this.factor.XAxis.LabelItems[i].Font).Width/2;
                                    
                            }
                            else if (this.factor.YAxis.Direction == AxisDirection.Right)
                            {
                                difftmp = -1 * this.chartgraphic.MeasureString(this.factor.XAxis.LabelItems[i].Text, this.factor.XAxis.LabelItems[i].Font).Width / 2;
                            }
                        }
                    }
                }
                if (this.factor.XAxis.Direction == AxisDirection.Top)
                {
                    // The label rectangle is one slot wide (times thirdx) and starts thirdx2 left
                    // of the boundary. With left 60, slot 85 and i = 2, it spans 187.5 to 272.5
                    // and is centred on the boundary at 230.
                    stringRect = new RectangleF(xrec.Left + i * this.factor.XAxis.UnitPixel - thirdx2 - difftmp, xrec.Top + this.xtitleHeight - angle, factor.XAxis.UnitPixel * thirdx, xrec.Height - this.xtitleHeight);
                    // For a top axis, a matching tick's back line sits on the tick and its 3D
                    // connector ends a depth to the left. For the other sides, the back line sits
                    // a depth to the right and the connector ends on the tick.
                    tickGridOffset = 0;
                    tickBaseOffset = AddedWidth3D;
                }
                else if (this.factor.XAxis.Direction == AxisDirection.Bottom)
                {
                    stringRect = new RectangleF(xrec.Left + i * this.factor.XAxis.UnitPixel - thirdx2 - difftmp, xrec.Top + angle, factor.XAxis.UnitPixel * thirdx, xrec.Height - this.xtitleHeight);
                    tickGridOffset = AddedWidth3D;
                    tickBaseOffset = 0;
                }
                else if (this.factor.XAxis.Direction == AxisDirection.Left)
                {
                    // Side placements centre the label box on the tick. It is Interval slots tall
                    // and as wide as the rectangle less the title and tick.
                    stringRect = new RectangleF(xrec.Left + this.xtitleHeight, tickPos - this.factor.XAxis.UnitPixel * (float)this.factor.XAxis.Interval / 2, xrec.Width - this.xtitleHeight - angle, factor.XAxis.UnitPixel * thirdx);
                    tickGridOffset = AddedWidth3D;
                    tickBaseOffset = 0;
                }
                else if (this.factor.XAxis.Direction == AxisDirection.Right)
                {
                    stringRect = new RectangleF(xrec.Left + angle, tickPos - this.factor.XAxis.UnitPixel * (float)this.factor.XAxis.Interval / 2, xrec.Width - this.xtitleHeight - angle, factor.XAxis.UnitPixel * thirdx);
                    tickGridOffset = AddedWidth3D;
                    tickBaseOffset = 0;
                }
                IsIcon = false;
                // A new brush is made per label, because a matching tick may change the colour.
                SolBrushNormalText = new SolidBrush(axis.ForeColor);
                float h = 0f;
                float w = 0f;
                float labeltext = 0f;
                float labeltext2 = 0f;
                // An AxisTick whose ItemName equals the label text restyles that label; the first
                // match wins.
                foreach (AxisTick at in factor.XAxis.Ticks)
                {
                    if (labelcontext == at.ItemName)
                    {
                        // An empty tick Label.Text keeps the ItemName as the shown text.
                        labelcontext = String.IsNullOrEmpty(at.Label.Text) ? at.ItemName : at.Label.Text;
                        // The tick's font is written into the axis label item, so it stays on the
                        // axis after drawing.
                        axis.LabelItems[i].Font = at.Label.Font;
                        SolBrushNormalText = new SolidBrush(at.Label.ForeColor);
                        this.PenTickGridColor = new Pen(at.GridLine.LineColor);
                        PenTickGridColor.DashCap = at.GridLine.DashCap;
                        PenTickGridColor.DashStyle = at.GridLine.DashStyle;
                        PenTickGridColor.EndCap = at.GridLine.EndCap;
                        PenTickGridColor.StartCap = at.GridLine.StartCap;
                        PenTickGridColor.Width = at.GridLine.LineWidth;
                        // The tick's own grid line runs along the back plane at the tick, with a
                        // 3D connector to the front; in horizontal charts it runs across instead.
                        if (at.IsShowGridLine)
                        {
                            PointF YTop = new PointF(tickPos + tickGridOffset, factor.YMinus.Y - AddedWidth3D);
                            PointF YTop2 = new PointF(tickPos + tickGridOffset, factor.Y.Y - AddedWidth3D);
                            PointF MTop = new PointF(tickPos - tickBaseOffset, factor.YMinus.Y);
                            if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                YTop = new PointF(factor.YMinus.X + AddedWidth3D, tickPos - AddedWidth3D);
                                YTop2 = new PointF(factor.Y.X + AddedWidth3D, tickPos - AddedWidth3D);
                                MTop = new PointF(factor.YMinus.X , tickPos);
                            }
                            chartgraphic.DrawLine(PenTickGridColor, YTop, YTop2);
                            if (IsUse3D)
                            {
                                chartgraphic.DrawLine(PenTickGridColor, YTop, MTop);
                            }

                        }
                        if (axis.IsVisibleFigures)
                        {

                            // An icon path replaces the text with an image. It is drawn at its own
                            // size centred in stringRect, or scaled down to the rectangle's width
                            // or height where larger. h holds the drawn width and w the drawn
                            // height.
                            if (at.IconPath != null && at.IconPath != string.Empty)
                            {
                                IsIcon = true;
                                // The image file is loaded on every draw and freed right after
                                // drawing.
                                Bitmap img = new Bitmap(at.IconPath);
                                if (img != null)
                                {
                                    if (img.Width <= stringRect.Width)
                                    {
                                        h = img.Width;
                                        labeltext2 = stringRect.Left + (stringRect.Width / 2 - img.Width / 2);
                                    }
                                    else
                                    {
                                        h = stringRect.Width;
                                        labeltext2 = stringRect.Left;
                                    }
                                    if (img.Height <= stringRect.Height)
                                    {
                                        w = img.Height;
                                        labeltext = stringRect.Top + (stringRect.Height / 2 - img.Height / 2);
                                    }
                                    else
                                    {
                                        w = stringRect.Height;
                                        labeltext = stringRect.Top;
                                    }
                                    RectangleF imgRectangles = new RectangleF(labeltext2, labeltext, h, w);

                                    chartgraphic.DrawImage(img, imgRectangles);
                                    img.Dispose();
                                }
                            }
                        }
                        // Stops at the first matching tick.
                        break;
                    }
                }
                
                // Text is drawn only when no icon was drawn and figures are visible.
                if (!IsIcon)
                {
                    if(axis.IsVisibleFigures)
                    {
                        
                        chartgraphic.DrawString(labelcontext, axis.LabelItems[i].Font, 
                                                this.SolBrushNormalText,
                                                stringRect,
                                                axis.LabelFormat);
                    }
                    
                }
            }
            #endregion
            float thirdy = 0f;
            #region 绘制补充刻度标签
            // ExtraTicks sit at arbitrary values. A non-negative value above the maximum is
            // skipped, and so is a negative value below the minimum.
            for (int i = 0; i < factor.XAxis.ExtraTicks.Count; i++)
            {
                AxisTick at = factor.XAxis.ExtraTicks[i];
                if (at.Value >= 0)
                {
                    if (at.Value > factor.XAxis.MaxUnitValue)
                    {
                        continue;
                    }
                }
                else
                {
                    if (at.Value < factor.XAxis.MinUnitValue)
                    {
                        continue;
                    }
                }
                // Offset from zero = value × pixels per unit, where pixels per unit is UnitPixel /
                // Interval. A value of 150 with 100 px per step of 50 gives 300 px.
                float difftmp = factor.FlagDirectionRight * (float.Parse(ChartUtility.CheckDataValidation(at.Value.ToString())) * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval));
                float lastValue = 0f;
                // Date-time ticks are measured from the axis minimum: in whole days when DateType
                // is Day, otherwise in total minutes. Two days and three hours give 2 × 1440 + 180
                // = 3060 minutes.
                if (factor.XAxis.DataType == AxisDataType.DateTime)
                {
                    string tmp = ChartUtility.CheckDateTimeDataValidation(at.DateTimeValue.ToString());
                    TimeSpan ts = DateTime.Parse(tmp) - factor.XAxis.MinUnitDateTimeValue;
                    if (factor.XAxis.DateType == DateType.Day)
                    {
                        difftmp = factor.FlagDirectionRight * ts.Days * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval);
                    }
                    else
                    {
                        difftmp = factor.FlagDirectionRight * (ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval);
                    }
                }
                lastValue = factor.Zero.X + difftmp;
                // TickPoint is computed only once; a tick that already holds a point keeps that x
                // on later draws.
                if (at.TickPoint != PointF.Empty)
                {
                    lastValue = at.TickPoint.X;
                }
                else
                {
                    at.TickPoint = new PointF(lastValue, factor.YMinus.Y);
                }
                float tickTextWidth = this.chartgraphic.MeasureString(at.Label.Text, at.Label.Font).Width;
                float tickTextHeight = this.chartgraphic.MeasureString(at.Label.Text, at.Label.Font).Height;
                // The label box is centred on the tick x.
                labelRect = new RectangleF(thirdy - tickTextWidth / 2, xrec.Top + angle, tickTextWidth, xrec.Height);
                if (axis.Direction == AxisDirection.Top)
                {
                    // Top-axis labels move right by the depth and sit below the title.
                    labelRect = new RectangleF(lastValue - tickTextWidth / 2 + AddedWidth3D, xrec.Top + this.xtitleHeight - angle - 2, tickTextWidth, xrec.Height);
                }
                else
                    labelRect = new RectangleF(lastValue - tickTextWidth / 2, xrec.Top + angle - 2, tickTextWidth, xrec.Height);
                //绘制出X轴刻度线
                using (Pen p = new Pen(at.GridLine.LineColor))
                {
                    p.DashCap = at.GridLine.DashCap;
                    p.DashStyle = at.GridLine.DashStyle;
                    p.EndCap = at.GridLine.EndCap;
                    p.StartCap = at.GridLine.StartCap;
                    p.Width = at.GridLine.LineWidth;
                    PointF YTop = new PointF(lastValue, linex);
                    PointF MTop = new PointF(lastValue, linex1);
                    // The tick mark between linex and linex1, drawn in the tick's own line style.
                    chartgraphic.DrawLine(p, YTop, MTop);
                    if (at.IsShowGridLine)
                    {
                        // Grid line on the back plane; the 3D connector joins it to the front
                        // floor.
                        YTop = new PointF(lastValue + AddedWidth3D, factor.YMinus.Y - AddedWidth3D);
                        PointF YTop2 = new PointF(lastValue + AddedWidth3D, factor.Y.Y - AddedWidth3D);
                        MTop = new PointF(lastValue, factor.YMinus.Y);
                        chartgraphic.DrawLine(p, YTop, YTop2);
                        if (IsUse3D)
                        {
                            chartgraphic.DrawLine(p, YTop, MTop);
                        }
                    }
                }
                // An optional label background, painted before the text.
                if (at.BackColor != Color.Empty)
                {
                    using (SolidBrush tickback = new SolidBrush(at.BackColor))
                    {
                        if(axis.IsVisibleFigures)
                        {
                            chartgraphic.FillRectangle(tickback, labelRect);
                        }
                    }
                    
                }
                using (SolidBrush fontColor = new SolidBrush(at.Label.ForeColor))
                {
                    if (axis.IsVisibleFigures)
                    {
                        chartgraphic.DrawString(at.Label.Text, at.Label.Font, fontColor, labelRect, axis.LabelFormat);
                    }
                }
                
            }
            #endregion
        }
        #endregion
        #region DrawYAxis Y轴绘制
        /// <summary>
        /// Draws one value axis into AxisRectangle: the line, the title, itemCount+1 boundary
        /// labels or icons, ticks, alternate bands for the main axis, then ExtraTicks. It is used
        /// for the main Y axis (IsDefalutAxis true) and for each added axis (false, no bands). It
        /// clears and refills axis.Points with one point per boundary, which the scale-break code
        /// reads.
        /// </summary>
        private void DrawYAxis(AxisDataType datatype,Axis axis, RectangleF AxisRectangle,bool IsDefalutAxis)
        {
            Axis YAxis = axis;
            YAxis.Points.Clear();
            //背景绘制
            if (axis.IsVisibleFigures)
            {
                if (axis.BackColor != Color.Empty)
                {
                    using (SolidBrush bgcolor = new SolidBrush(axis.BackColor))
                    {
                        chartgraphic.FillRectangle(bgcolor, AxisRectangle);
                    }
                } 
            }
            // Both formats are rebuilt on every call, so any label format set on a Y axis
            // beforehand is replaced.
            YAxis.LabelFormat = new StringFormat();
            YAxis.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
            YAxis.LabelFormat.Alignment = StringAlignment.Center;
            YAxis.LabelFormat.LineAlignment = StringAlignment.Far;
            YAxis.LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            YAxis.TitleFormat = new StringFormat();
            YAxis.TitleFormat.Trimming = StringTrimming.EllipsisCharacter;
            YAxis.TitleFormat.Alignment = StringAlignment.Center;
            YAxis.TitleFormat.LineAlignment = StringAlignment.Center;
            YAxis.TitleFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            // Tick length is 5 px.
            float angle = 5f;
            float linex = 0f;
            float linex1 = 0f;
            float axistitleRecWidth = 0f;
            float axistitleRecHeight = 0f;
            float unitTextTop = 0f;
            PenYAXIS = new Pen(YAxis.Line.LineColor);
            PenYAXIS.DashCap = YAxis.Line.DashCap;
            PenYAXIS.DashStyle = YAxis.Line.DashStyle;
            PenYAXIS.EndCap = YAxis.Line.EndCap;
            PenYAXIS.StartCap = YAxis.Line.StartCap;
            PenYAXIS.Width = YAxis.Line.LineWidth;
            PenYAXIStick = new Pen(YAxis.Line.LineColor);


            SolBrushNormalText = new SolidBrush(YAxis.ForeColor);
            SolBrushTitleText = new SolidBrush(YAxis.TitleLabel.ForeColor);

            #region 绘制Y轴
            RectangleF axisrect = new RectangleF();
            // ytitleHeight is shared with the margin methods, which also set it; here it is
            // re-measured for this axis.
            this.ytitleHeight = this.chartgraphic.MeasureString(YAxis.TitleLabel.Text, YAxis.TitleLabel.Font).Height;
            axisrect = AxisRectangle ;
            // Right axis: labels start after the tick, at Left + 5, and the title comes after the
            // labels. With Left 600, width 60 and title height 15, labels start at 605 and are 40
            // px wide, and the title starts at 645.
            if (YAxis.Direction == AxisDirection.Right)
            {
                YAxis.LabelFormat.Alignment = StringAlignment.Near;
                linex = axisrect.Left;
                linex1 = axisrect.Left + angle;
                axistitleRecHeight = axisrect.Left + angle;
                axistitleRecWidth = axistitleRecHeight + (axisrect.Width - this.ytitleHeight - angle);
                chartgraphic.DrawLine(PenYAXIS, new PointF(axisrect.Left+1, axisrect.Bottom), new PointF(axisrect.Left+1, axisrect.Top));
            }
            else if (YAxis.Direction == AxisDirection.Left)
            {
                // Left axis: the title sits at the left edge, and the labels follow it,
                // right-aligned towards the tick at the plot side.
                YAxis.LabelFormat.Alignment = StringAlignment.Far;
                linex = axisrect.Right - angle;
                linex1 = axisrect.Right;
                axistitleRecWidth = axisrect.Left;
                axistitleRecHeight = axistitleRecWidth + this.ytitleHeight;
                //框住y轴范围
                chartgraphic.DrawLine(PenYAXIS,
                                new PointF(AxisRectangle.Right+1, AxisRectangle.Bottom),
                                new PointF(AxisRectangle.Right+1, AxisRectangle.Top));
            }
            else if (YAxis.Direction == AxisDirection.Bottom)
            {
                // Bottom and top axes in horizontal charts: labels are centred, and the line sits
                // on the edge next to the plot.
                YAxis.LabelFormat.Alignment = StringAlignment.Center;
                YAxis.LabelFormat.LineAlignment = StringAlignment.Near;
                linex = axisrect.Top;
                linex1 = axisrect.Top + angle;
                axistitleRecWidth = axisrect.Left;
                axistitleRecHeight = axistitleRecWidth;
                chartgraphic.DrawLine(PenYAXIS,
                                new PointF(axisrect.Left, axisrect.Top),
                                new PointF(axisrect.Right, axisrect.Top));
            }
            else if (YAxis.Direction == AxisDirection.Top)
            {
                YAxis.LabelFormat.Alignment = StringAlignment.Center;
                YAxis.LabelFormat.LineAlignment = StringAlignment.Near;
                linex = axisrect.Bottom;
                linex1 = axisrect.Bottom - angle;
                axistitleRecWidth = axisrect.Left;
                axistitleRecHeight = axistitleRecWidth;
                //框住x轴范围
                chartgraphic.DrawLine(PenYAXIS,
                                        new PointF(axisrect.Left, axisrect.Bottom),
                                        new PointF(axisrect.Right, axisrect.Bottom));
            }
            #endregion
            float angleTmp = 0f;
            RectangleF YlabelRect = new RectangleF();
            string labelcontext = string.Empty;
            bool IsIcon = false;
            float angleTmp1 = 0f;
            float ttc = 0f;
            // itemCount steps have itemCount+1 boundaries, so LabelItems needs at least that many
            // entries: itemCount 5 reads labels 0 to 5.
            for (int i = 0; i < YAxis.itemCount + 1; i++)
            {
                float diffax = 0f;
                // The last date-time label moves half its height: down when X is at the bottom, up
                // when X is at the top.
                if (YAxis.DataType == AxisDataType.DateTime)
                {
                    if (i == YAxis.itemCount)
                    {
                        if (cooDirection == CoordinativeDirection.Vertical)
                        {
                            if (factor.XAxis.Direction == AxisDirection.Bottom)
                            {
                                diffax = -1 * this.chartgraphic.MeasureString(YAxis.LabelItems[i].Text, YAxis.LabelItems[i].Font).Height/2;
                            }
                            else if (factor.XAxis.Direction == AxisDirection.Top)
                            {
                                diffax = this.chartgraphic.MeasureString(YAxis.LabelItems[i].Text, YAxis.LabelItems[i].Font).Height / 2;
                            }
                        }
                    }
                }
                if (this.cooDirection == CoordinativeDirection.Vertical)
                {
                    if (!YAxis.IsInverseAxis)
                    {
                        // The rectangle is one step tall and ends 7 px below the tick (with
                        // FlagDirectionTop 1), with bottom-aligned text. With Bottom 350, step 62
                        // and i = 1, the tick is at 288 and the rectangle spans 233 to 295.
                        YAxis.LabelFormat.LineAlignment = StringAlignment.Far;
                        angleTmp = axisrect.Bottom - i * YAxis.UnitPixel;
                        YlabelRect = new RectangleF(axistitleRecHeight, angleTmp + 7 * factor.FlagDirectionTop - YAxis.UnitPixel - diffax, axisrect.Width - ytitleHeight - angle, YAxis.UnitPixel);
                    }
                    else
                    {
                        // Inverted: counts down from the top, with top-aligned text.
                        YAxis.LabelFormat.LineAlignment = StringAlignment.Near;
                        angleTmp = axisrect.Top + i * YAxis.UnitPixel;
                        YlabelRect = new RectangleF(axistitleRecHeight, angleTmp + 7 * factor.FlagDirectionTop + YAxis.UnitPixel - YAxis.UnitPixel - diffax, axisrect.Width - ytitleHeight - angle, YAxis.UnitPixel);
                    }
                }
                else if (this.cooDirection == CoordinativeDirection.Horizontal)
                {
                    // Non-date labels move half a step left to centre on the tick.
                    ttc = 0;
                    if (!(YAxis.DataType == AxisDataType.DateTime)) { ttc = YAxis.UnitPixel / 2; }
         
                    float xxx = 0f;
                    if (!factor.XAxis.IsInverseAxis)
                    {
                        xxx = axisrect.Left - diffax + (i * YAxis.UnitPixel) - ttc;
                        // A negative x is clamped to the axis rectangle's edge.
                        if (xxx < 0)
                        {
                            xxx = axisrect.Left;
                        }
                    }
                    else
                    {
                        xxx = axisrect.Right - diffax - (i * YAxis.UnitPixel) - ttc;
                        if (xxx < 0)
                        {
                            xxx = axisrect.Right;
                        }
                    }
                    if (!factor.XAxis.IsInverseAxis)
                    {
                        angleTmp = axisrect.Left + (i * YAxis.UnitPixel);
                        //只有一个轴的情况下，对左右的扩展补丁
                        float tmpDistValue = angle;
                        // A top axis keeps room for its title above the labels.
                        if (YAxis.Direction == AxisDirection.Top) { tmpDistValue = ytitleHeight; }
                        YlabelRect = new RectangleF(xxx, axisrect.Top + tmpDistValue, YAxis.UnitPixel, axisrect.Height - ytitleHeight);
                    }
                    else
                    {
                        angleTmp = axisrect.Right - (i * YAxis.UnitPixel);
                        //只有一个轴的情况下，对左右的扩展补丁
                        float tmpDistValue = angle;
                        if (YAxis.Direction == AxisDirection.Top) { tmpDistValue = ytitleHeight; }
                        YlabelRect = new RectangleF(xxx, axisrect.Top + tmpDistValue, YAxis.UnitPixel, axisrect.Height - ytitleHeight);
                    }
                }

                #region 绘制单位文本
                // With IsShowUnitText, the last boundary shows AxisUnitText instead of its label.
                // It uses an 8 pt version of the first label's font and sits at the top of the
                // axis, or at the bottom when X is at the top. The band for that step is not
                // painted.
                if (i == YAxis.itemCount && YAxis.IsShowUnitText)
                {
                    float tempAxiswidth = this.chartgraphic.MeasureString(YAxis.AxisUnitText, YAxis.LabelItems[0].Font).Width;
                    float tempAxisheight = this.chartgraphic.MeasureString(YAxis.AxisUnitText, YAxis.LabelItems[0].Font).Height;
                    Font tempFont = new Font(YAxis.LabelItems[0].Font.FontFamily, 8, YAxis.LabelItems[0].Font.Style);
                    if (factor.XAxis.Direction == AxisDirection.Top) { unitTextTop = axisrect.Bottom - tempAxisheight; }
                    else { unitTextTop = axisrect.Top; }
                    YlabelRect = new RectangleF(axisrect.Left, unitTextTop, axisrect.Width, (float)tempAxisheight);
                    if (!string.IsNullOrEmpty(YAxis.AxisUnitText)) 
                    {
                        using (SolidBrush fc = new SolidBrush(YAxis.ForeColor))
                        {
                            chartgraphic.DrawString(YAxis.AxisUnitText, tempFont, fc, YlabelRect, YAxis.LabelFormat);
                        }
                    }
                }
                else
                {
                #endregion
                    //绘制背景
                    if (IsDefalutAxis)
                    {
                        // Alternate bands are painted only for the main axis, only with band
                        // colours on, no background image and a white back colour.
                        if (InnerAreas.Grid.IsBackGridColor && string.IsNullOrEmpty(InnerAreas.BackgroundImage) && factor.BackColor == Color.White)
                        {
                            // In 3D the bands move by the depth: one step depth for stacked types,
                            // one per series otherwise.
                            float axis3DWidth = 0f;
                            if (IsUse3D)
                            {
                                if ((chartTypes.ToString().ToLower().IndexOf("stack")) > -1) { axis3DWidth = factor.ThreeDstepDepth * 1; }
                                else { axis3DWidth = factor.ThreeDstepDepth * this.SeriesCount; }
                            }
                            Color tempcolor = Color.Empty;
                            // Even steps use GridBackColor1 and odd steps GridBackColor2.
                            if (i % 2 == 0)
                            {
                                tempcolor = InnerAreas.Grid.GridBackColor1;
                            }
                            else
                            {
                                tempcolor = InnerAreas.Grid.GridBackColor2;
                            }
                            using (SolidBrush tempBrush = new SolidBrush(tempcolor))
                            {
                                if (cooDirection == CoordinativeDirection.Vertical)
                                {
                                    // Band i fills the space between boundaries i-1 and i, so i =
                                    // 0 has no band.
                                    if (i != 0)
                                    {
                                        if (factor.YAxis.IsInverseAxis)
                                        {
                                            if (this.factor.YAxis.Direction == AxisDirection.Left)
                                            {
                                                // Inverted: the band lies one step above angleTmp,
                                                // which counts down from the top.
                                                chartgraphic.FillRectangle(tempBrush, factor.CoordinateRectangle.Left,
                                                                           angleTmp - YAxis.UnitPixel - axis3DWidth,
                                                                           this.factor.CoordinateRectangle.Width,
                                                                           YAxis.UnitPixel);
                                            }
                                            else if (this.factor.YAxis.Direction == AxisDirection.Right)
                                            {
                                                chartgraphic.FillRectangle(tempBrush, factor.CoordinateRectangle.Left + axis3DWidth,
                                                                          angleTmp - YAxis.UnitPixel - axis3DWidth,
                                                                          this.factor.CoordinateRectangle.Width,
                                                                          YAxis.UnitPixel);
                                            }
                                        }
                                        else
                                        {
                                            if (this.factor.YAxis.Direction == AxisDirection.Left)
                                            {
                                                chartgraphic.FillRectangle(tempBrush, factor.CoordinateRectangle.Left,
                                                                          angleTmp - axis3DWidth,
                                                                          this.factor.CoordinateRectangle.Width,
                                                                          YAxis.UnitPixel);
                                            }
                                            else if (this.factor.YAxis.Direction == AxisDirection.Right)
                                            {
                                                chartgraphic.FillRectangle(tempBrush, factor.CoordinateRectangle.Left + axis3DWidth,
                                                                          angleTmp - axis3DWidth,
                                                                          this.factor.CoordinateRectangle.Width,
                                                                          YAxis.UnitPixel);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (i != 0)
                                    {
                                        // Horizontal bands are one step wide and span the full
                                        // plot height, to the left of the boundary unless X is
                                        // inverted.
                                        if (this.factor.YAxis.Direction == AxisDirection.Top)
                                        {
                                            chartgraphic.FillRectangle(tempBrush, angleTmp - (factor.XAxis.IsInverseAxis ? 0 : YAxis.UnitPixel),
                                                                      factor.CoordinateRectangle.Top,
                                                                      YAxis.UnitPixel,
                                                                      this.factor.CoordinateRectangle.Height);
                                        }
                                        else if (this.factor.YAxis.Direction == AxisDirection.Bottom)
                                        {
                                            chartgraphic.FillRectangle(tempBrush, angleTmp - (factor.XAxis.IsInverseAxis ? 0 : YAxis.UnitPixel) + axis3DWidth,
                                                                                  factor.CoordinateRectangle.Top,
                                                                                  YAxis.UnitPixel,
                                                                                  this.factor.CoordinateRectangle.Height); 
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #region 绘制主刻度文本
                    //绘制Y轴文本
                    angleTmp1 = 0f;
                    labelcontext = YAxis.LabelItems[i].Text;
                    if (cooDirection == CoordinativeDirection.Horizontal)
                    {

                        // In horizontal charts one inversion reverses the label order and both
                        // inversions cancel. With itemCount 5 and i = 1, a single inversion reads
                        // label 4, and both together read label 1.
                        if (factor.YAxis.IsInverseAxis) { labelcontext = YAxis.LabelItems[YAxis.itemCount - i].Text; }
                        if (factor.XAxis.IsInverseAxis) { labelcontext = YAxis.LabelItems[YAxis.itemCount - i].Text; }
                        if (factor.YAxis.IsInverseAxis && factor.XAxis.IsInverseAxis) { labelcontext = YAxis.LabelItems[i].Text; }

                    
                    }
                    IsIcon = false;
                    SolBrushNormalText = new SolidBrush(YAxis.ForeColor);
                    float h = 0f;
                    float w = 0f;
                    float labelx = 0f;
                    float labely = 0f;
                    Font YFtmp = YAxis.LabelItems[i].Font;
                    // A visible tick whose ItemName equals the label text restyles it; the first
                    // match wins.
                    foreach (AxisTick at in YAxis.Ticks)
                    {
                        if (at.Visible)
                        {
                            if (labelcontext == at.ItemName)
                            {
                                labelcontext = String.IsNullOrEmpty(at.Label.Text) ? at.ItemName : at.Label.Text;
                                YFtmp = at.Label.Font;
                                SolBrushNormalText = new SolidBrush(at.Label.ForeColor);
                                PenTickGridColor = new Pen(at.GridLine.LineColor);
                                PenTickGridColor.DashCap = at.GridLine.DashCap;
                                PenTickGridColor.DashStyle = at.GridLine.DashStyle;
                                PenTickGridColor.EndCap = at.GridLine.EndCap;
                                PenTickGridColor.StartCap = at.GridLine.StartCap;
                                PenTickGridColor.Width = at.GridLine.LineWidth;
                                if (at.IsShowGridLine)
                                {
                                    // Grid line along the back plane at this boundary, with a 3D
                                    // connector to the front.
                                    PointF XTop = new PointF(factor.XMinus.X + AddedWidth3D, angleTmp - angleTmp1 - AddedWidth3D);
                                    PointF XTop2 = new PointF(factor.X.X + AddedWidth3D, angleTmp - angleTmp1 - AddedWidth3D);
                                    PointF MTop = new PointF(factor.XMinus.X, angleTmp - angleTmp1);
                                    // With X at the top, the line moves one step down.
                                    if (factor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        XTop = new PointF(factor.XMinus.X + AddedWidth3D, angleTmp + YAxis.UnitPixel - angleTmp1 - AddedWidth3D);
                                        XTop2 = new PointF(factor.X.X + AddedWidth3D, angleTmp + YAxis.UnitPixel - angleTmp1 - AddedWidth3D);
                                        MTop = new PointF(factor.XMinus.X, angleTmp + YAxis.UnitPixel - angleTmp1);
                                    }
                                    // Horizontal: the line runs vertically at the boundary.
                                    if (this.cooDirection == CoordinativeDirection.Horizontal)
                                    {
                                        if (YAxis.Direction == AxisDirection.Top)
                                        {
                                            XTop = new PointF(angleTmp, factor.XMinus.Y - AddedWidth3D);
                                            XTop2 = new PointF(angleTmp, factor.X.Y - AddedWidth3D);
                                            MTop = new PointF(angleTmp - AddedWidth3D, factor.XMinus.Y);
                                        }
                                        else if (YAxis.Direction == AxisDirection.Bottom)
                                        {
                                            XTop = new PointF(angleTmp + AddedWidth3D, factor.XMinus.Y - AddedWidth3D);
                                            XTop2 = new PointF(angleTmp + AddedWidth3D, factor.X.Y - AddedWidth3D);
                                            MTop = new PointF(angleTmp , factor.XMinus.Y);
                                        }
                                    }
                                    chartgraphic.DrawLine(PenTickGridColor, XTop, XTop2);
                                    if (IsUse3D)
                                    {
                                        chartgraphic.DrawLine(PenTickGridColor, XTop, MTop);
                                    }

                                }
                                if (axis.IsVisibleFigures)
                                {

                                    // Icons are drawn at their own size centred in the label box,
                                    // or scaled to fit; labely holds the x and labelx the y. An
                                    // icon taller than the box is shifted half a box down when X
                                    // is at the bottom, and up for other X sides.
                                    if (at.IconPath != null && at.IconPath != string.Empty)
                                    {
                                        IsIcon = true;
                                        Bitmap img = new Bitmap(at.IconPath);

                                        if (img != null)
                                        {
                                            if (img.Width <= YlabelRect.Width)
                                            {
                                                h = img.Width;
                                                labely = YlabelRect.Left + (YlabelRect.Width / 2 - img.Width / 2);
                                            }
                                            else
                                            {
                                                h = YlabelRect.Width;
                                                labely = YlabelRect.Left;
                                            }
                                            if (img.Height <= YlabelRect.Height)
                                            {
                                                w = img.Height;
                                                labelx = YlabelRect.Top + (YlabelRect.Height / 2 - img.Height / 2);
                                            }
                                            else
                                            {
                                                w = YlabelRect.Height;
                                                if (factor.XAxis.Direction == AxisDirection.Bottom)
                                                {
                                                    labelx = YlabelRect.Top + (YlabelRect.Height / 2);
                                                }
                                                else
                                                {
                                                    labelx = YlabelRect.Top - (YlabelRect.Height / 2) ;
                                                }
                                                
                                            }
                                            RectangleF imgRectangles = new RectangleF(labely, labelx, h, w);
                                            chartgraphic.DrawImage(img, imgRectangles);
                                            img.Dispose();
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                    if (!IsIcon)
                    {
                        if (axis.IsVisibleFigures)
                        {
                            chartgraphic.DrawString(labelcontext, YFtmp, this.SolBrushNormalText, YlabelRect, YAxis.LabelFormat);
                        }
                        
                    }
                    #endregion
                }
                #region 绘制刻度线
                // Ticks are drawn only for labels with text; empty labels mark scale-break places.
                // Points get an entry either way.
                if (cooDirection == CoordinativeDirection.Vertical)
                {
                    if (YAxis.LabelItems[i].Text != string.Empty)
                    {
                        if (YAxis.IsShowTick)
                            chartgraphic.DrawLine(PenYAXIStick,
                                                  new PointF(linex, angleTmp),
                                                  new PointF(linex1, angleTmp));
                    }
                    // The point is the tick end on the plot side: the right end for a left axis,
                    // the left end for a right axis. Top or bottom axes add no points in a
                    // vertical chart.
                    if (YAxis.Direction == AxisDirection.Left)
                    {
                        YAxis.Points.Add(new PointF(linex1, angleTmp));
                    }
                    else if (YAxis.Direction == AxisDirection.Right)
                    {
                        YAxis.Points.Add(new PointF(linex, angleTmp));
                    }
                }
                else if (cooDirection == CoordinativeDirection.Horizontal)
                {
                    if (YAxis.LabelItems[i].Text != string.Empty)
                    {
                        if (YAxis.IsShowTick)
                            chartgraphic.DrawLine(PenYAXIStick,
                                                  new PointF(angleTmp, linex),
                                                  new PointF(angleTmp, linex1));
                    }
                    // Horizontal charts add the tick base for every boundary.
                    YAxis.Points.Add(new PointF(angleTmp, linex));
                }
                #endregion
            }
            #region 绘制补充刻度
            // Same skip rule as the X extra ticks; date-time ticks outside the axis range are
            // skipped too.
            for (int i = 0; i < YAxis.ExtraTicks.Count; i++)
            {
                AxisTick at = YAxis.ExtraTicks[i];
                if (at.Value >= 0)
                {
                    if (at.Value > axis.MaxUnitValue)
                    {
                        continue;
                    }
                }
                else
                {
                    if (at.Value < axis.MinUnitValue)
                    {
                        continue;
                    }
                }
                if (datatype == AxisDataType.DateTime)
                {
                    if (at.DateTimeValue > axis.MaxUnitDateTimeValue) { continue; }
                    if (at.DateTimeValue < axis.MinUnitDateTimeValue) { continue; }
                }
                if (at.Visible)
                {
                    // Offset = value × UnitPixel / Interval, signed by FlagDirectionTop and
                    // measured upward from Zero.Y.
                    float diffTmp = factor.FlagDirectionTop * (float.Parse(ChartUtility.CheckDataValidation(at.Value.ToString())) * (float)(YAxis.UnitPixel / YAxis.Interval));
                    float lastValue = 0f;
                    if (datatype == AxisDataType.DateTime)
                    {
                        //计算时间偏移位置
                        string tmp = ChartUtility.CheckDateTimeDataValidation(at.DateTimeValue.ToString());
                        TimeSpan ts = DateTime.Parse(tmp) - YAxis.MinUnitDateTimeValue;
                        if (YAxis.DateType == DateType.Day)
                        {
                            diffTmp = factor.FlagDirectionTop * (ts.Days * (float)(YAxis.UnitPixel / YAxis.Interval));
                        }
                        else
                        {
                            diffTmp = factor.FlagDirectionTop * (ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) * (float)(YAxis.UnitPixel / YAxis.Interval);
                        }
                    }
                    lastValue = YAxis.Zero.Y - diffTmp;
                    // Here TickPoint is overwritten on every draw.
                    at.TickPoint = new PointF(YAxis.Zero.X, lastValue);
                    float tickTextWidth = this.chartgraphic.MeasureString(at.Label.Text, at.Label.Font).Width;
                    float tickTextHeight = this.chartgraphic.MeasureString(at.Label.Text, at.Label.Font).Height;
                    // The label box is centred vertically on the tick, in the label column.
                    RectangleF labelRect = new RectangleF(axistitleRecHeight, lastValue  - tickTextHeight / 2, axisrect.Width - ytitleHeight - angle, tickTextHeight);
                    // Horizontal: the position is measured again along x from Zero.X, using the
                    // Right flag.
                    if (this.cooDirection == CoordinativeDirection.Horizontal)
                    {
                        if (datatype == AxisDataType.DateTime)
                        {
                            string tmp = ChartUtility.CheckDateTimeDataValidation(at.DateTimeValue.ToString());
                            TimeSpan ts = DateTime.Parse(tmp) - YAxis.MinUnitDateTimeValue;
                            if (YAxis.DateType == DateType.Day)
                            {
                                diffTmp = factor.FlagDirectionRight  * (ts.Days * (float)(YAxis.UnitPixel / YAxis.Interval));
                            }
                            else
                            {
                                diffTmp = factor.FlagDirectionRight* (ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) * (float)(YAxis.UnitPixel / YAxis.Interval);
                            }
                        }
                        else
                        {
                            diffTmp = factor.FlagDirectionRight * (float.Parse(at.Value.ToString()) * (float)(YAxis.UnitPixel / YAxis.Interval));
                        }
                        lastValue = axis.Zero.X + diffTmp;
                        tickTextWidth = this.chartgraphic.MeasureString(at.Label.Text, at.Label.Font).Width;
                        tickTextHeight = this.chartgraphic.MeasureString(at.Label.Text, at.Label.Font).Height;
                        // Top axes move the label right by the depth.
                        labelRect = new RectangleF(lastValue - tickTextWidth / 2 + (axis.Direction == AxisDirection.Top ? this.AddedWidth3D : 0), YlabelRect.Top, tickTextWidth, YlabelRect.Height);
                    }
                    #region 绘制刻度线
                    using (Pen p = new Pen(at.GridLine.LineColor))
                    {
                        p.DashCap = at.GridLine.DashCap;
                        p.DashStyle = at.GridLine.DashStyle;
                        p.EndCap = at.GridLine.EndCap;
                        p.StartCap = at.GridLine.StartCap;
                        p.Width = at.GridLine.LineWidth;
                        PointF XTop = new PointF(linex, lastValue);
                        PointF XTop2 = new PointF(linex1, lastValue);
                        if (this.cooDirection == CoordinativeDirection.Horizontal)
                        {
                            if (YAxis.Direction == AxisDirection.Bottom)
                            {
                                XTop = new PointF(lastValue, linex);
                                XTop2 = new PointF(lastValue, linex1);
                            }
                            else if (YAxis.Direction == AxisDirection.Top)
                            {
                                XTop = new PointF(lastValue + AddedWidth3D, linex);
                                XTop2 = new PointF(lastValue + AddedWidth3D, linex1);
                            }
                        }

                        // The tick mark.
                        chartgraphic.DrawLine(p, XTop, XTop2);
                        if (at.IsShowGridLine)
                        {
                            // Grid line along the back plane from this axis's corner points, with
                            // a 3D connector from the front wall.
                            PointF YTop = new PointF(axis.XMinus.X + AddedWidth3D, lastValue - AddedWidth3D);
                            PointF YTop2 = new PointF(axis.X.X + AddedWidth3D, lastValue - AddedWidth3D);
                            PointF MTop = new PointF(axis.YMinus.X , lastValue);
                            PointF MTop2 = new PointF(axis.YMinus.X + AddedWidth3D, lastValue - AddedWidth3D);
                            if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                YTop = new PointF(lastValue + AddedWidth3D, axis.XMinus.Y - AddedWidth3D);
                                YTop2 = new PointF(lastValue + AddedWidth3D, axis.X.Y - AddedWidth3D);
                                MTop = new PointF(lastValue , axis.YMinus.Y);
                                MTop2 = new PointF(lastValue + AddedWidth3D, axis.YMinus.Y - AddedWidth3D);
                            }
                            chartgraphic.DrawLine(p, YTop, YTop2);
                            if (IsUse3D)
                            {
                                chartgraphic.DrawLine(p, MTop, MTop2);
                            }
                        }
                    }
                    #endregion

                    if (at.BackColor != Color.Empty)
                    {
                        using (SolidBrush back = new SolidBrush(at.BackColor))
                        {
                            if (axis.IsVisibleFigures)
                            {
                                chartgraphic.FillRectangle(back, labelRect);
                            }
                        }
                        
                    }
                    using (SolidBrush fontColor = new SolidBrush(at.Label.ForeColor))
                    {
                        if (axis.IsVisibleFigures)
                        {
                            chartgraphic.DrawString(at.Label.Text, at.Label.Font, fontColor, labelRect, YAxis.LabelFormat);
                        }
                    }
                    
                }
            }
            #endregion
            #region 绘制轴标题文本
            // Vertical chart: the title is written vertically down the title column. The rotation
            // is used only when the axis asks for it and the main Y axis is on the left, whatever
            // side this axis is on.
            if (cooDirection == CoordinativeDirection.Vertical)
            {
                YAxis.TitleFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                YAxis.TitleFormat.LineAlignment = StringAlignment.Center;
                YlabelRect = new RectangleF(axistitleRecWidth, axisrect.Top, ytitleHeight, axisrect.Height);
                if (YAxis.IsAxisVerticalRotate && factor.YAxis.Direction == AxisDirection.Left)
                {
                    float width = this.chartgraphic.MeasureString(YAxis.TitleLabel.Text, YAxis.TitleLabel.Font).Width;
                    System.Drawing.Drawing2D.GraphicsState gs = chartgraphic.Save();
                    chartgraphic.TranslateTransform(YlabelRect.Left - YlabelRect.Height / 2 + YlabelRect.Width * 2, YlabelRect.Top + YlabelRect.Height + (width / 2));
                    chartgraphic.RotateTransform(180);
                    chartgraphic.DrawString(YAxis.TitleLabel.Text, YAxis.TitleLabel.Font, this.SolBrushTitleText, YlabelRect.Left - YlabelRect.Height / 2, YlabelRect.Top + YlabelRect.Height / 2, YAxis.TitleFormat);
                    chartgraphic.Restore(gs);
                    // Calling ResetTransform after Restore leaves the Graphics at identity,
                    // whatever transform it had before.
                    chartgraphic.ResetTransform();
                }
                else
                {
                    chartgraphic.DrawString(YAxis.TitleLabel.Text, YAxis.TitleLabel.Font, this.SolBrushTitleText, YlabelRect, YAxis.TitleFormat);
                }
                
            }
            else if(cooDirection == CoordinativeDirection.Horizontal)
            {
                // Horizontal: the title is written across, at the bottom or top of the axis
                // rectangle.
                YAxis.TitleFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                YAxis.TitleFormat.LineAlignment = StringAlignment.Center;
                if (YAxis.Direction == AxisDirection.Bottom)
                {
                    YlabelRect = new RectangleF(axistitleRecWidth, axisrect.Bottom - ytitleHeight, axisrect.Width, ytitleHeight);
                }
                else if (YAxis.Direction == AxisDirection.Top)
                {
                    YlabelRect = new RectangleF(axistitleRecWidth, axisrect.Top, axisrect.Width, ytitleHeight);
                }
                chartgraphic.DrawString(YAxis.TitleLabel.Text, YAxis.TitleLabel.Font, this.SolBrushTitleText, YlabelRect, YAxis.TitleFormat);
            }
            #endregion
        }
        #endregion
       #region 绘制表头
        /// <summary>
        /// Lays out and draws the legend inside the plot. The header width is the sum of the label
        /// columns the format uses. From that it picks the position, how many items fit per row and
        /// the row count, writes them to InnerLegend, and hands drawing to LegendBoxDrawer. Nothing
        /// happens when the legend is hidden or empty.
        /// </summary>
        private void DrawInnerLegendBox()
        {
            if (InnerLegend.Visible && InnerLegend.LegendBoxItems.Count > 0)
            {
                PointF pnt = new PointF();
                // Each column is its header text width plus 5 px.
                float ValueLabelwidth = this.chartgraphic.MeasureString(this.InnerLegend.Header.ValueLabel.Text, this.InnerLegend.Header.ValueLabel.Font).Width + 5;
                float PercentLabelwidth = this.chartgraphic.MeasureString(this.InnerLegend.Header.PercentLabel.Text, this.InnerLegend.Header.PercentLabel.Font).Width + 5;
                float IconLabelwidth = this.chartgraphic.MeasureString(this.InnerLegend.Header.IconLabel.Text, this.InnerLegend.Header.IconLabel.Font).Width + 5;
                float NameLabelwidth = this.chartgraphic.MeasureString(this.InnerLegend.Header.NameLabel.Text, this.InnerLegend.Header.NameLabel.Font).Width + 5;
                float titlewidth = 0f;
                // Column sums plus 3 px; Icon_Name, for example, is icon width + name width + 3.
                if (InnerLegend.LegendFormat == LegendFormat.Icon_Name) { titlewidth = IconLabelwidth + NameLabelwidth + 3; }
                else if (InnerLegend.LegendFormat == LegendFormat.Percent_Icon_Name) { titlewidth = PercentLabelwidth + IconLabelwidth + NameLabelwidth + 3; }
                else if (InnerLegend.LegendFormat == LegendFormat.Value_Icon_Name) { titlewidth = ValueLabelwidth + IconLabelwidth + NameLabelwidth + 3; }
                else if (InnerLegend.LegendFormat == LegendFormat.Value_Percent_Icon_Name) { titlewidth = ValueLabelwidth + PercentLabelwidth + IconLabelwidth + NameLabelwidth + 3; }
                InnerLegend.Header.Width = titlewidth;
                // Default: the top-right corner of the plot. Left: the top-left corner. Top and
                // Bottom: 5 px in from the plot's top-left.
                switch (InnerLegend.Location)
                {
                    case LegendLocation.Default:
                        pnt = new PointF(factor.CoordinateRectangle.Right - titlewidth, factor.CoordinateRectangle.Top);
                        break;
                    case LegendLocation.Left:
                        pnt = new PointF(factor.CoordinateRectangle.Left, factor.CoordinateRectangle.Top);
                        break;
                    case LegendLocation.Top:
                        pnt = new PointF(factor.CoordinateRectangle.Left + 5, factor.CoordinateRectangle.Top + 5);
                        MaxLegendStair = 1;
                        break;
                    case LegendLocation.Bottom:
                        pnt = new PointF(factor.CoordinateRectangle.Left + 5, factor.CoordinateRectangle.Top + 5);
                        MaxLegendStair = 1;
                        break;
                    default:
                        break;
                }
                // Top and bottom legends span the plot width; the others are one header wide.
                if (InnerLegend.Location == LegendLocation.Top || InnerLegend.Location == LegendLocation.Bottom)
                {
                    InnerLegend.Width = factor.CoordinateRectangle.Width;
                }
                else
                {
                    InnerLegend.Width = titlewidth;
                }
                // Items per row: how many header widths fit, at least 1. A plot width of 500 and a
                // header of 120 give 4.
                int width = Math.Max(1, (int)(InnerLegend.Width / titlewidth));
                if (InnerLegend.Location == LegendLocation.Top || InnerLegend.Location == LegendLocation.Bottom)
                {
                    // Rows = rows of the first box / items per row, rounded up: 10 rows at 4 per
                    // row give 3.
                    if (InnerLegend.LegendBoxItems[0].Rows.Count % width != 0) { MaxLegendStair = InnerLegend.LegendBoxItems[0].Rows.Count / width + 1;  }
                    else MaxLegendStair = InnerLegend.LegendBoxItems[0].Rows.Count / width;  
                }
                InnerLegend.TotalLegendItemStairCount = MaxLegendStair;
                InnerLegend.LegendItemSetCount = width;


                float xValue = pnt.X;
                float yValue = pnt.Y;
                foreach (LegendBoxItem tmpType in InnerLegend.LegendBoxItems)
                {
                   
                    // Top and bottom: every box gets the same rectangle, as tall as all the rows.
                    // Side legends stack boxes downward with 15 px between them: 3 rows with
                    // LegendBoxHeight 20 put the next box 75 px lower.
                    if (InnerLegend.Location == LegendLocation.Top || InnerLegend.Location == LegendLocation.Bottom)
                    {
                        tmpType.BoxRectangle = new RectangleF(xValue, yValue, InnerLegend.Width - 10, InnerLegend.TotalLegendItemStairCount * Figures.LegendBoxHeight);
                    }
                    else
                    {
                        tmpType.BoxRectangle = new RectangleF(xValue, yValue, InnerLegend.Width, tmpType.Rows.Count * Figures.LegendBoxHeight);
                        yValue = yValue + tmpType.Rows.Count * Figures.LegendBoxHeight + 15;
                    }
                }

                // Antialiasing stays on after this method.
                this.chartgraphic.SmoothingMode = SmoothingMode.AntiAlias;
                using (LegendBoxDrawer boxD = new LegendBoxDrawer())
                {
                    // Grouping and the header are switched off on the legend object itself, so the
                    // change persists after drawing.
                    this.InnerLegend.IsGrouping = false;
                    this.InnerLegend.IsShowHeader = false;
                    boxD.DrawLegendBox(this.chartgraphic, InnerLegend, pnt,new PaletteType[]{paletteTYPE});
                }
            }
        }
        #endregion
        #region 绘制附加轴
        /// <summary>
        /// Places added Y axes outward from the main axis rectangles, past the room kept for
        /// analysis labels. Each is as wide as the Width set by SetaxisEmptys. Only Ytype axes are
        /// drawn, and they never get background bands.
        /// </summary>
        private void DrawAddedAxis()
        {
            RectangleF axisrect = new RectangleF();
            int countTmp = 0;
            float diff = 0f;
            foreach (Axis axis in factor.AxisItems)
            {
                if (axis.AxisType == AxisType.Ytype)
                {
                    if (axis.Direction == AxisDirection.Left)
                    {
                        // Left: diff grows before placing, so each axis ends where the previous
                        // one began. With a right edge of 100, analysis room 30 and widths 40 and
                        // 50, the first axis spans 30 to 70 and the second -20 to 30.
                        diff = diff + factor.AxisItems[countTmp].Width;
                        axisrect = new RectangleF(InnerAreas.LeftAxisRectangle.Right - GetAddAnalysisItemWidth() - diff, InnerAreas.LeftAxisRectangle.Y, axis.Width, InnerAreas.LeftAxisRectangle.Height);
                    }
                    else if (axis.Direction == AxisDirection.Right)
                    {
                        // Right: each axis is placed before diff grows. With X at 600, room 30 and
                        // widths 40 and 50, the first starts at 630 and the second at 670.
                        axisrect = new RectangleF(InnerAreas.RightAxisRectangle.X + GetAddAnalysisItemWidth() + diff, InnerAreas.RightAxisRectangle.Y, axis.Width, InnerAreas.RightAxisRectangle.Height);
                        diff = diff + factor.AxisItems[countTmp].Width;
                    }
                    else if (axis.Direction == AxisDirection.Bottom)
                    {
                        axisrect = new RectangleF(InnerAreas.BottomAxisRectangle.X, InnerAreas.BottomAxisRectangle.Top + GetAddAnalysisItemWidth() + diff, InnerAreas.BottomAxisRectangle.Width, axis.Width);
                        diff = diff + factor.AxisItems[countTmp].Width;
                    }
                    else if (axis.Direction == AxisDirection.Top)
                    {
                        diff = diff + factor.AxisItems[countTmp].Width;
                        axisrect = new RectangleF(InnerAreas.TopAxisRectangle.X, InnerAreas.TopAxisRectangle.Bottom - GetAddAnalysisItemWidth() - diff, InnerAreas.TopAxisRectangle.Width, axis.Width);
                    }
                    if (axis.Visible) DrawYAxis(axis.DataType, axis, axisrect,false);
                }
                else if (axis.AxisType == AxisType.Xtype)
                {
                }
                // countTmp keeps AxisItems[countTmp] pointing at the current axis.
                countTmp++;
            }
        }
        #endregion
        #region 绘制描述文字
        /// <summary>
        /// Draws the description text in one quarter of the plot, chosen by its X and Y directions,
        /// in a box half the plot's width and height.
        /// </summary>
        private void DrawDescription()
        {
            SolDescriptionColor = new SolidBrush(this.Descriptions.Label.ForeColor);
            RectangleF Rectanglet = new RectangleF();
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.LineAlignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Near;
            float difflx = 0f;
            float difflx1 = 0f;
            // Either order of the pair names the same quarter. A pair that matches none of the
            // four puts the box at y = 0 and x = 0, plus any depth shift.
            if (this.Descriptions.XDirection == AxisDirection.Left && this.Descriptions.YDirection == AxisDirection.Top || (this.Descriptions.XDirection == AxisDirection.Top && this.Descriptions.YDirection == AxisDirection.Left))
            {
                difflx = factor.CoordinateRectangle.Left;
                difflx1 = factor.CoordinateRectangle.Top;
            }
            else if (this.Descriptions.XDirection == AxisDirection.Left && this.Descriptions.YDirection == AxisDirection.Bottom || (this.Descriptions.XDirection == AxisDirection.Bottom && this.Descriptions.YDirection == AxisDirection.Left))
            {
                difflx = factor.CoordinateRectangle.Left;
                difflx1 = factor.CoordinateRectangle.Top + factor.CoordinateRectangle.Height / 2;
                // The bottom quarters align the text to the bottom of the box.
                sf.LineAlignment = StringAlignment.Far;
            }
            else if (this.Descriptions.XDirection == AxisDirection.Right && this.Descriptions.YDirection == AxisDirection.Top || (this.Descriptions.XDirection == AxisDirection.Top && this.Descriptions.YDirection == AxisDirection.Right))
            {
                difflx = factor.CoordinateRectangle.Left + factor.CoordinateRectangle.Width / 2;
                difflx1 = factor.CoordinateRectangle.Top;
            }
            else if (this.Descriptions.XDirection == AxisDirection.Right && this.Descriptions.YDirection == AxisDirection.Bottom || (this.Descriptions.XDirection == AxisDirection.Bottom && this.Descriptions.YDirection == AxisDirection.Right))
            {
                difflx = factor.CoordinateRectangle.Left + factor.CoordinateRectangle.Width / 2;
                difflx1 = factor.CoordinateRectangle.Top + factor.CoordinateRectangle.Height / 2;
                sf.LineAlignment = StringAlignment.Far;
            }
            float diffrx = 0;
            // Any axis on the right moves the box right by the depth.
            if (factor.YAxis.Direction == AxisDirection.Right || factor.XAxis.Direction == AxisDirection.Right)
            {
                diffrx = AddedWidth3D;
            }
            Rectanglet = new RectangleF(new PointF((float)(difflx + diffrx), difflx1), new SizeF(factor.CoordinateRectangle.Width / 2, factor.CoordinateRectangle.Height / 2));
            chartgraphic.DrawString(Descriptions.Label.Text, Descriptions.Label.Font, this.SolDescriptionColor, Rectanglet, sf);
        }
        #endregion
        #region 绘制参考线
        /// <summary>
        /// Draws reference lines across the plot at values on the given axis, each with its label.
        /// Markers above the axis maximum are skipped. Positions come from the axis's own
        /// UnitPixel, Interval and corner points.
        /// </summary>
        private void DrawMarker(Axis axis, bool adBringToFront, string flag, AxisDataType datatype)
        {
            // The enumerator advances in step with countTmp, so a continue still moves on to the
            // next marker.
            IEnumerator k3 = axis.Markers.GetEnumerator();
            for (int countTmp = 0; countTmp < axis.Markers.Count; countTmp++)
            {
                if (k3.MoveNext())
                {
                    AxisMarker marker = (AxisMarker)k3.Current;
                    if (marker.Visible)
                    {
                        if (datatype == AxisDataType.DateTime)
                        {
                            if (marker.DateTimeValue > axis.MaxUnitDateTimeValue)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (marker.Value > axis.MaxUnitValue)
                            {
                                continue;
                            }
                        }
                        // Pass choice: in 3D markers are drawn in the "start" pass only; in 2D,
                        // markers whose BringToFront equals adBringToFront are drawn.
                        if ((IsUse3D && flag == "start") || (!IsUse3D && marker.BringToFront == adBringToFront))
                        {
                            RectangleF r = new RectangleF();
                            PenAnalysis = new Pen(marker.Line.LineColor);
                            PenAnalysis.DashCap = marker.Line.DashCap;
                            PenAnalysis.DashStyle = marker.Line.DashStyle;
                            PenAnalysis.EndCap = marker.Line.EndCap;
                            PenAnalysis.StartCap = marker.Line.StartCap;
                            PenAnalysis.Width = marker.Line.LineWidth;
                            string thirdy = ChartUtility.CheckDataValidation(marker.Value.ToString());
                            // Linear offset above Zero.Y: a value of 75 with 62 px steps and
                            // interval 25 gives 3 × 62 = 186 px.
                            float diffr = factor.FlagDirectionTop * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                            if (axis.DataType == AxisDataType.DateTime)
                            {
                                DateTime tmp = marker.DateTimeValue;
                                string tmp1 = ChartUtility.CheckDateTimeDataValidation(tmp.ToString());
                                TimeSpan ts = DateTime.Parse(tmp1) - axis.MinUnitDateTimeValue;
                                if (axis.DateType == DateType.Day)
                                {
                                    diffr = factor.FlagDirectionTop * ts.Days * (float)(axis.UnitPixel / axis.Interval);
                                }
                                else
                                {
                                    diffr = factor.FlagDirectionTop * (ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) * (float)(axis.UnitPixel / axis.Interval);
                                }
                                // Month or quarter labels: the offset is one step per whole month
                                // from the minimum, plus a fraction of the marker's month.
                                if (axis.DateTimeLabelType == DateTimeLabelType.Month || axis.DateTimeLabelType == DateTimeLabelType.Quarter)
                                {
                                    DateTime tsM = new DateTime(marker.DateTimeValue.Year, marker.DateTimeValue.Month, 1);
                                    DateTime tsC = tsM.AddMonths(1);
                                    DateTime tsE = tsC.AddDays(-1);
                                    diffr = 0;
                                    // The loop compares month and year. t advances one
                                    // calendar month per pass until it reaches the last day of the
                                    // marker's month, so the pass that lands in that month adds
                                    // the fraction and the loop ends.
                                    for (DateTime t = axis.MinUnitDateTimeValue; t < tsE; t = t.AddMonths(1))
                                    {
                                        if (t.Month != tsE.Month || t.Year != tsE.Year)
                                        {
                                            diffr = diffr + factor.FlagDirectionTop * (float)(axis.UnitPixel);
                                        }
                                        else
                                        {
                                            DateTime tmp2 = new DateTime(t.Year, t.Month, 1);
                                            DateTime tsN = tmp2.AddMonths(1);
                                            DateTime tsM2 = tsN.AddDays(-1);
                                            // With minimum 1 Jan, marker 16 Mar and 40 px steps:
                                            // January and February add 40 each, and March adds 16
                                            // × 40 / 31 ≈ 20.6, about 100.6 px in total.
                                            diffr = diffr + factor.FlagDirectionTop * (float)(marker.DateTimeValue.Day * (float)(axis.UnitPixel / tsM2.Day));
                                        }
                                    }
                                }
                            }
                            // With a scale break, positions are taken from the list of
                            // AxisScaleRange entries. Val starts at the first range's start, and
                            // each later range adds its start minus the previous range's end. Every
                            // range that the value lies in or lies past overwrites diffr, so the
                            // last such range in list order sets the position. A value below every
                            // range keeps the plain linear offset computed above.
                            if (factor.IsScaleBreak)
                            {
                                float Val = 0f;
                                int counter = 0;
                                float yend = 0;
                                foreach (AxisScaleRange Ryax in axis.AxisScaleRanges)
                                {
                                    AxisScaleRange TmpRyax;
                                    TmpRyax = Ryax;
                                    if (counter == 0)
                                    {
                                        Val += (float)TmpRyax.RangeStart;
                                        yend = (float)TmpRyax.RangeEnd;
                                    }
                                    else
                                    {
                                        // With ranges [0,100] and [500,600] and value 700: the
                                        // first range gives 0 + 700 - 100 = 600. The second has
                                        // Val 0 + 500 - 100 = 400 and gives 400 + 700 - 600 = 500
                                        // units, which is kept.
                                        Val += (float)TmpRyax.RangeStart - yend;
                                        yend = (float)TmpRyax.RangeEnd;
                                    }
                                    if (marker.Value >= TmpRyax.RangeStart && marker.Value <= TmpRyax.RangeEnd)
                                    {
                                        thirdy = ChartUtility.CheckDataValidation(Val.ToString());
                                        diffr = factor.FlagDirectionTop * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                                    }
                                    else if (marker.Value > TmpRyax.RangeEnd)
                                    {
                                        thirdy = ChartUtility.CheckDataValidation(System.Convert.ToString(Val + marker.Value - TmpRyax.RangeEnd));
                                        diffr = factor.FlagDirectionTop * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                                    }
                                    counter = counter + 1;
                                }
                            }
                            // The value's position on screen; in 3D the lines sit on the back
                            // plane.
                            float markerPos = axis.Zero.Y - diffr;
                            // A line from the back left to the back right, and a connector from
                            // the back wall to the front wall corner.
                            PointF new_pat_0 = new PointF(axis.XMinus.X + AddedWidth3D, markerPos - AddedWidth3D);
                            PointF new_pat_1 = new PointF(axis.X.X + AddedWidth3D, markerPos - AddedWidth3D);
                            PointF new_pat_2 = new PointF(axis.YMinus.X + AddedWidth3D, markerPos - AddedWidth3D);
                            PointF new_pat_3 = new PointF(axis.YMinus.X, markerPos);

                            // Horizontal: the position is recomputed along x from Zero.X, using
                            // the Right flag.
                            if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                if (datatype == AxisDataType.DateTime)
                                {
                                    DateTime tmp = marker.DateTimeValue;
                                    thirdy = ChartUtility.CheckDateTimeDataValidation(tmp.ToString());
                                    TimeSpan ts = DateTime.Parse(thirdy) - axis.MinUnitDateTimeValue;
                                    if (axis.DateType == DateType.Day)
                                    {
                                        diffr = factor.FlagDirectionRight  * (ts.Days * (float)(axis.UnitPixel / axis.Interval));
                                    }
                                    else
                                    {
                                        diffr = factor.FlagDirectionRight * (ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) * (float)(axis.UnitPixel / axis.Interval);
                                    }
                                }
                                else
                                {
                                    diffr = factor.FlagDirectionRight * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                                    if (factor.IsScaleBreak)
                                    {
                                        float Val = 0f;
                                        int counter = 0;
                                        float yend = 0;
                                        foreach (AxisScaleRange Ryax in axis.AxisScaleRanges)
                                        {
                                            AxisScaleRange TmpRyax;
                                            TmpRyax = Ryax;
                                            if (counter == 0)
                                            {
                                                Val += (float)TmpRyax.RangeStart;
                                                yend = (float)TmpRyax.RangeEnd;
                                            }
                                            else
                                            {
                                                Val += (float)TmpRyax.RangeStart - yend;
                                                yend = (float)TmpRyax.RangeEnd;
                                            }
                                            if (marker.Value >= TmpRyax.RangeStart && marker.Value <= TmpRyax.RangeEnd)
                                            {
                                                thirdy = ChartUtility.CheckDataValidation(Val.ToString());
                                                diffr = factor.FlagDirectionRight * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                                            }
                                            else if (marker.Value > TmpRyax.RangeEnd)
                                            {
                                                thirdy = ChartUtility.CheckDataValidation(System.Convert.ToString(Val + marker.Value - TmpRyax.RangeEnd));
                                                diffr = factor.FlagDirectionRight * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                                            }
                                            counter = counter + 1;
                                        }
                                    }
                                }
                                markerPos = axis.Zero.X + diffr;
                                new_pat_0 = new PointF(markerPos + AddedWidth3D, axis.XMinus.Y - AddedWidth3D);
                                new_pat_1 = new PointF(markerPos + AddedWidth3D, axis.X.Y - AddedWidth3D);
                                new_pat_2 = new PointF(markerPos + AddedWidth3D, axis.YMinus.Y - AddedWidth3D);
                                new_pat_3 = new PointF(markerPos, axis.YMinus.Y);
                            }
                            chartgraphic.DrawLine(PenAnalysis, new_pat_0, new_pat_1);
                            if (IsUse3D)
                            {
                                chartgraphic.DrawLine(PenAnalysis, new_pat_2, new_pat_3);
                            }
                            SolAnalysis = new SolidBrush(marker.Label.ForeColor);
                            float thirdk = this.chartgraphic.MeasureString(marker.Label.Text, marker.Label.Font).Height;
                            float thirdx = 0f;
                            float thirdx1 = 0f;
                            // The label box spans the plotted line's length, starting from the
                            // XMinus or X end depending on inversion.
                            if (factor.XAxis.IsInverseAxis)
                            {
                                thirdx = axis.X.X + AddedWidth3D;
                                thirdx1 = axis.XMinus.X+ AddedWidth3D;
                            }
                            else
                            {
                                thirdx = axis.XMinus.X + AddedWidth3D;
                                thirdx1 = axis.X.X + AddedWidth3D;
                            }
                            if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                if (factor.XAxis.IsInverseAxis)
                                {
                                    thirdx = axis.XMinus.Y + AddedWidth3D;
                                    thirdx1 = axis.X.Y + AddedWidth3D;
                                }
                                else
                                {
                                    thirdx = axis.X.Y + AddedWidth3D;
                                    thirdx1 = axis.XMinus.Y + AddedWidth3D;
                                }
                                // Horizontal: the box is one text height wide, starts at the line
                                // and spans the axis length.
                                r = new RectangleF(markerPos + AddedWidth3D, thirdx, thirdk, Math.Abs(thirdx1 - thirdx));
                            }
                            else
                            {

                                // The box is centred on the line, extending a text height plus 3
                                // px on each side; TextFormat decides where in it the text goes.
                                r = new RectangleF(thirdx,
                                                    markerPos - AddedWidth3D - thirdk - 3,
                                                    Math.Abs(thirdx1 - thirdx), thirdk * 2 + 6);
                            }
                            chartgraphic.DrawString(marker.Label.Text,
                                                    marker.Label.Font,
                                                    this.SolAnalysis,
                                                    r,
                                                    marker.TextFormat);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reference lines on the category axis. adBringToFront picks the markers of this pass, as
        /// in DrawMarker; in 3D all of them are drawn in the "start" pass. The line runs up the back
        /// wall at Zero.X plus the offset, with a 3D connector to the front floor. Its label box is
        /// one text height wide, to the right of the line.
        /// </summary>
        private void DrawMarkerXAxis(AxisMarkerCollection markers, bool adBringToFront, string flag, AxisDataType datatype)
        {
            IEnumerator k3 = markers.GetEnumerator();
            for (int countTmp = 0; countTmp < markers.Count; countTmp++)
            {
                if (k3.MoveNext())
                {
                    AxisMarker marker = (AxisMarker)k3.Current;
                    if (marker.Visible)
                    {
                        if (datatype == AxisDataType.DateTime)
                        {
                            if (marker.DateTimeValue > factor.XAxis.MaxUnitDateTimeValue)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (marker.Value > factor.XAxis.MaxUnitValue)
                            {
                                continue;
                            }
                        }
                        if ((IsUse3D && flag == "start") || (!IsUse3D && marker.BringToFront == adBringToFront))
                        {
                            RectangleF r = new RectangleF();
                            PenAnalysis = new Pen(marker.Line.LineColor);
                            PenAnalysis.DashCap = marker.Line.DashCap;
                            PenAnalysis.DashStyle = marker.Line.DashStyle;
                            PenAnalysis.EndCap = marker.Line.EndCap;
                            PenAnalysis.StartCap = marker.Line.StartCap;
                            PenAnalysis.Width = marker.Line.LineWidth;
                            string thirdy = ChartUtility.CheckDataValidation(marker.Value.ToString());
                            // Category offset = value × UnitPixel / Interval, signed by the Right
                            // flag.
                            float diffr = factor.FlagDirectionRight * (float.Parse(thirdy) * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval));
                            if (factor.XAxis.DataType == AxisDataType.DateTime)
                            {
                                DateTime tmp = marker.DateTimeValue;
                                string tmp1 = ChartUtility.CheckDateTimeDataValidation(tmp.ToString());
                                TimeSpan ts = DateTime.Parse(tmp1) - factor.XAxis.MinUnitDateTimeValue;
                                if (factor.XAxis.DateType == DateType.Day)
                                {
                                    diffr = factor.FlagDirectionRight * (ts.Days * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval));
                                }
                                else
                                {
                                    diffr = factor.FlagDirectionRight * (ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval);
                                }
                                if (factor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || factor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                                {
                                    DateTime tsM = new DateTime(marker.DateTimeValue.Year, marker.DateTimeValue.Month, 1);
                                    DateTime tsC = tsM.AddMonths(1);
                                    DateTime tsE = tsC.AddDays(-1);
                                    diffr = 0;
                                    for (DateTime t = factor.XAxis.MinUnitDateTimeValue; t < tsE; t = t.AddMonths(1))
                                    {
                                        if (t.Month != tsE.Month || t.Year != tsE.Year)
                                        {
                                            diffr = diffr + factor.FlagDirectionRight * (float)(factor.XAxis.UnitPixel);
                                        }
                                        else
                                        {
                                            DateTime tmp2 = new DateTime(t.Year, t.Month, 1);
                                            DateTime tsN = tmp2.AddMonths(1);
                                            DateTime tsM2 = tsN.AddDays(-1);
                                            diffr = diffr + factor.FlagDirectionRight * (float)(marker.DateTimeValue.Day * (float)(factor.XAxis.UnitPixel / tsM2.Day));
                                        }
                                    }
                                }
                            }
                            // The line's x is measured from Zero.X. The back line runs from the
                            // floor to the top of the back plane, and the connector runs to the
                            // front floor.
                            float new_pat_0_x = factor.Zero.X + diffr;
                            PointF new_pat_0 = new PointF(new_pat_0_x, factor.YMinus.Y - AddedWidth3D);
                            PointF new_pat_1 = new PointF(new_pat_0_x, factor.Y.Y - AddedWidth3D);
                            PointF new_pat_2 = new PointF(new_pat_0_x - AddedWidth3D, factor.YMinus.Y);
                            chartgraphic.DrawLine(PenAnalysis, new_pat_0, new_pat_1);
                            if (IsUse3D)
                            {
                                chartgraphic.DrawLine(PenAnalysis, new_pat_0, new_pat_2);
                            }
                            SolAnalysis = new SolidBrush(marker.Label.ForeColor);
                            float thirdk = this.chartgraphic.MeasureString(marker.Label.Text, marker.Label.Font).Height;
                            float thirdx = 0f;
                            float thirdx1 = 0f;
                            thirdx = new_pat_1.Y;
                            thirdx1 = new_pat_0.Y;
                            // An inverted Y starts the label box at the other end of the line.
                            if (factor.YAxis.IsInverseAxis)
                            {
                                thirdx = new_pat_0.Y;
                                thirdx1 = new_pat_1.Y;
                            }
                            r = new RectangleF(new_pat_0_x, thirdx, thirdk, Math.Abs(thirdx1 - thirdx));

                            chartgraphic.DrawString(marker.Label.Text,
                                                    marker.Label.Font,
                                                    this.SolAnalysis,
                                                    r,
                                                    marker.TextFormat);
                        }
                    }
                }
            }
        }
        #endregion
        #region 绘制区域色块
        /// <summary>
        /// Draws shaded bands between StartValue and EndValue on a value axis, each with its label.
        /// Out-of-range ends are clamped by writing the axis limits into the AxisArea itself, so
        /// the clamped values remain after drawing. In 3D each band gets a gradient and a side-wall
        /// polygon.
        /// </summary>
        private void DrawArea(Axis axis, bool adBringToFront, AxisDataType datatype)
        {

            IEnumerator k3 = axis.Areas.GetEnumerator();
            for (int countTmp = 0; countTmp < axis.Areas.Count; countTmp++)
            {
                if (k3.MoveNext())
                {
                    AxisArea area = (AxisArea)k3.Current;

                    // Date-time bands are skipped when they lie wholly outside the axis; otherwise
                    // each end is clamped to the axis range.
                    if (datatype == AxisDataType.DateTime)
                    {
                        if (area.StartDateTimeValue > axis.MaxUnitDateTimeValue)
                        {
                            continue;
                        }
                        if (area.EndDateTimeValue > axis.MaxUnitDateTimeValue)
                        {
                            area.EndDateTimeValue = axis.MaxUnitDateTimeValue;
                        }
                        if (area.EndDateTimeValue < axis.MinUnitDateTimeValue)
                        {
                            continue;
                        }
                        if (area.StartDateTimeValue < axis.MinUnitDateTimeValue)
                        {
                            area.StartDateTimeValue = axis.MinUnitDateTimeValue;
                        }
                    }
                    else
                    {
                        // Numeric bands follow the sign of EndValue. A non-negative end skips a
                        // band starting above the maximum and clamps the end down to it. A
                        // negative end skips a band ending below the minimum and clamps the start
                        // up to it. A maximum of 100 turns 80-150 into 80-100.
                        if (area.EndValue >= 0)
                        {
                            if (area.StartValue > axis.MaxUnitValue)
                            {
                                continue;
                            }
                            if (area.EndValue > axis.MaxUnitValue)
                            {
                                area.EndValue = (float)axis.MaxUnitValue;
                            }
                        }
                        else
                        {
                            if (area.EndValue < axis.MinUnitValue)
                            {
                                continue;
                            }
                            if (area.StartValue < axis.MinUnitValue)
                            {
                                area.StartValue = (float)axis.MinUnitValue;
                            }
                        }

                    }
                    // In 3D every band draws in the first pass; in 2D, bands whose BringToFront
                    // equals adBringToFront are drawn.
                    if ((area.BringToFront == adBringToFront) || IsUse3D)
                    {
                        RectangleF r = new RectangleF();
                        SolAnalysis = new SolidBrush(area.Label.ForeColor);
                        string thirdy = ChartUtility.CheckDataValidation(area.StartValue.ToString());
                        string thirdx = ChartUtility.CheckDataValidation(area.EndValue.ToString());
                        // Offsets of both ends, each value × UnitPixel / Interval.
                        float diffr = factor.FlagDirectionTop * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                        float diffr1 = factor.FlagDirectionTop * (float.Parse(thirdx) * (float)(axis.UnitPixel / axis.Interval));
                        if (axis.DataType == AxisDataType.DateTime)
                        {
                            string tmp = ChartUtility.CheckDateTimeDataValidation(area.StartDateTimeValue.ToString());
                            string tmp2 = ChartUtility.CheckDateTimeDataValidation(area.EndDateTimeValue.ToString());
                            TimeSpan ts1 = DateTime.Parse(tmp) - axis.MinUnitDateTimeValue;
                            TimeSpan ts2 = DateTime.Parse(tmp2) - axis.MinUnitDateTimeValue;
                            if (axis.DateType == DateType.Day)
                            {
                                diffr = factor.FlagDirectionTop * ts1.Days * (float)(axis.UnitPixel / axis.Interval);
                            }
                            else
                            {
                                diffr = factor.FlagDirectionTop * (ts1.Days * 24 * 60 + ts1.Hours * 60 + ts1.Minutes) * (float)(axis.UnitPixel / axis.Interval);
                            }
                            if (axis.DateType == DateType.Day)
                            {
                                diffr1 = factor.FlagDirectionTop * ts2.Days * (float)(axis.UnitPixel / axis.Interval);
                            }
                            else
                            {
                                diffr1 = factor.FlagDirectionTop * (ts2.Days * 24 * 60 + ts2.Hours * 60 + ts2.Minutes) * (float)(axis.UnitPixel / axis.Interval);
                            }
                            // Month or quarter labels: both ends walk the months from the minimum,
                            // as markers do.
                            if (axis.DateTimeLabelType == DateTimeLabelType.Month || axis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                TimeSpan ts = area.EndDateTimeValue - area.StartDateTimeValue;
                                DateTime start = new DateTime(area.StartDateTimeValue.Year, area.StartDateTimeValue.Month, 1);
                                DateTime startOut = start.AddMonths(1);
                                DateTime startEnd = startOut.AddDays(-1);
                                DateTime end = new DateTime(area.EndDateTimeValue.Year, area.EndDateTimeValue.Month, 1);
                                DateTime endOut = end.AddMonths(1);
                                DateTime endEnd = endOut.AddDays(-1);
                                diffr = 0;
                                diffr1 = 0;
                                for (DateTime t = axis.MinUnitDateTimeValue; t < startEnd; t = t.AddMonths(1))
                                {
                                    if (t.Month != startEnd.Month || t.Year != startEnd.Year)
                                    {
                                        diffr = diffr + factor.FlagDirectionTop * (float)(axis.UnitPixel);
                                    }
                                    else
                                    {
                                        DateTime tmp3 = new DateTime(t.Year, t.Month, 1);
                                        DateTime tsN = tmp3.AddMonths(1);
                                        DateTime tsM2 = tsN.AddDays(-1);
                                        diffr = diffr + factor.FlagDirectionTop * (float)(area.StartDateTimeValue.Day * (float)(axis.UnitPixel / tsM2.Day));
                                    }
                                }
                                for (DateTime t = axis.MinUnitDateTimeValue; t < endEnd; t = t.AddMonths(1))
                                {
                                    if (t.Month != endEnd.Month || t.Year != endEnd.Year)
                                    {
                                        diffr1 = diffr1 + factor.FlagDirectionTop * (float)(axis.UnitPixel);
                                    }
                                    else
                                    {
                                        DateTime tmp3 = new DateTime(t.Year, t.Month, 1);
                                        DateTime tsN = tmp3.AddMonths(1);
                                        DateTime tsM2 = tsN.AddDays(-1);
                                        diffr1 = diffr1 + factor.FlagDirectionTop * (float)(area.EndDateTimeValue.Day * (float)(axis.UnitPixel / tsM2.Day));
                                    }
                                }
                            }
                        }
                        // Screen y of both ends; an inverted Y swaps them.
                        float diffx = axis.Zero.Y - diffr;
                        float diffx1 = axis.Zero.Y - diffr1;
                        if (factor.YAxis.IsInverseAxis)
                        {
                            diffx = axis.Zero.Y - diffr1;
                            diffx1 = axis.Zero.Y - diffr;
                        }
                        // Band corners on the back plane, from XMinus to X; new_pat_2 is the front
                        // point for the 3D side wall.
                        PointF new_pat_0 = new PointF(factor.XMinus.X + AddedWidth3D, diffx - AddedWidth3D);
                        PointF new_pat_1 = new PointF(factor.X.X + AddedWidth3D, diffx1 - AddedWidth3D);
                        PointF new_pat_2 = new PointF(factor.YMinus.X, diffx);
                        if (factor.XAxis.IsInverseAxis)
                        {
                            new_pat_0 = new PointF(factor.X.X + AddedWidth3D, diffx - AddedWidth3D);
                            new_pat_1 = new PointF(factor.XMinus.X + AddedWidth3D, diffx1 - AddedWidth3D);
                        }
                        float thirdx1 = this.chartgraphic.MeasureString(area.Label.Text, area.Label.Font).Height;
                        // In horizontal charts both ends are measured again along the value axis
                        // with the Right flag. The date-time case uses the axis's own DateType.
                        if (cooDirection == CoordinativeDirection.Horizontal)
                        {
                            //计算水平柱状图的高度。
                            
                            diffr = factor.FlagDirectionRight * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                            diffr1 = factor.FlagDirectionRight * (float.Parse(thirdx) * (float)(axis.UnitPixel / axis.Interval));
                            if (datatype == AxisDataType.DateTime)
                            {
                                DateTime tmp = area.StartDateTimeValue;
                                thirdy = ChartUtility.CheckDateTimeDataValidation(tmp.ToString());
                                tmp = area.EndDateTimeValue;
                                thirdx = ChartUtility.CheckDateTimeDataValidation(tmp.ToString());
                                TimeSpan ts1 = DateTime.Parse(thirdy) - axis.MinUnitDateTimeValue;
                                TimeSpan ts2 = DateTime.Parse(thirdx) - axis.MinUnitDateTimeValue;
                                if (axis.DateType == DateType.Day)
                                {
                                    diffr = factor.FlagDirectionRight * (ts1.Days * (float)(axis.UnitPixel / axis.Interval));
                                    diffr1 = factor.FlagDirectionRight * (ts2.Days * (float)(axis.UnitPixel / axis.Interval));
                                }
                                else
                                {
                                    diffr = factor.FlagDirectionRight * (ts1.Days * 24 * 60 + ts1.Hours * 60 + ts1.Minutes) * (float)(axis.UnitPixel / axis.Interval);
                                    diffr1 = factor.FlagDirectionRight * (ts2.Days * 24 * 60 + ts2.Hours * 60 + ts2.Minutes) * (float)(axis.UnitPixel / axis.Interval);
                                }
                            }
                            diffx = axis.Zero.X + diffr;
                            diffx1 = axis.Zero.X + diffr1;
                            if (factor.YAxis.IsInverseAxis)
                            {
                                diffx = axis.Zero.X + diffr1;
                                diffx1 = axis.Zero.X + diffr;
                            }
                            new_pat_0 = new PointF(diffx, factor.XMinus.Y - AddedWidth3D);
                            new_pat_1 = new PointF(diffx1, factor.X.Y - AddedWidth3D);
                            if (factor.XAxis.IsInverseAxis)
                            {
                                new_pat_1 = new PointF(diffx, factor.XMinus.Y - AddedWidth3D);
                                new_pat_0 = new PointF(diffx1, factor.X.Y - AddedWidth3D);
                            }
                            new_pat_2 = new PointF(new_pat_0.X, factor.YMinus.Y);
                        }
                        //根据不同方向，来制定矩形的坐标
                        float RectX = 0f;
                        float RectX1 = 0f;
                        float RectY = 0f;
                        float RectY1 = 0f;
                        // The rectangle is built from the two x ends and the two y ends;
                        // horizontal charts swap the roles.
                        RectX = new_pat_0.X;
                        RectX1 = new_pat_1.X;
                        RectY1 = diffx;
                        RectY = diffx1;
                        if (this.cooDirection == CoordinativeDirection.Horizontal)
                        {
                            RectX = diffx;
                            RectX1 = diffx1;
                            RectY1 = new_pat_0.Y;
                            RectY = new_pat_1.Y;
                        }
                        // 3D: a gradient from the full colour to alpha 100, top to bottom, plus a
                        // parallelogram on the side wall (vertical) or floor (horizontal) joining
                        // the band to the front.
                        if (IsUse3D)
                        {
                            if (this.cooDirection == CoordinativeDirection.Vertical)
                            {
                                r = new RectangleF(RectX,
                                                   RectY - AddedWidth3D,
                                                   Math.Abs(RectX1 - RectX), Math.Abs(diffx1 - diffx));
                            }
                            else if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                r = new RectangleF(RectX,
                                                   RectY,
                                                   Math.Abs(diffx1 - diffx), Math.Abs(RectY - RectY1));
                            }
                            // The gradient brush is stored in a field and replaced for each band,
                            // so Dispose frees only the last one.
                            SolLinAreaBack = new LinearGradientBrush(r, area.BackColor, Color.FromArgb(100, area.BackColor), LinearGradientMode.Vertical);
                            chartgraphic.FillRectangle(SolLinAreaBack, r);
                            PointF[] points = new PointF[]
                                              {
                                                  new PointF(new_pat_2.X, RectY),
                                                  new PointF(new_pat_2.X + AddedWidth3D,
                                                             RectY - AddedWidth3D),
                                                  new PointF(new_pat_2.X + AddedWidth3D,
                                                             RectY1 - AddedWidth3D),
                                                  new PointF(new_pat_2.X, RectY1)
                                              };
                            if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                //画背影矩形
                                points = new PointF[]
                                          {
                                              new PointF(new_pat_0.X, new_pat_2.Y - AddedWidth3D),
                                              new PointF(new_pat_1.X,
                                                         new_pat_2.Y - AddedWidth3D),
                                              new PointF(new_pat_1.X - AddedWidth3D,
                                                         new_pat_2.Y),
                                              new PointF(new_pat_0.X - AddedWidth3D,
                                                         new_pat_2.Y)
                                          };
                            }
                            using (SolidBrush cm = new SolidBrush(area.BackColor))
                            {
                                this.chartgraphic.FillPolygon(cm, points);
                            }
                        }
                        else
                        {
                            
                            if (this.cooDirection == CoordinativeDirection.Vertical)
                            {
                                
                                // 2D: a plain rectangle at the band.
                                r = new RectangleF(RectX, RectY, Math.Abs(RectX1 - RectX), Math.Abs(diffx1 - diffx));
                            }
                            else if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                r = new RectangleF(RectX,
                                                    RectY,
                                                    Math.Abs(diffx1 - diffx), Math.Abs(RectY - RectY1));
                            }
                            using (SolidBrush cm = new SolidBrush(area.BackColor))
                            {
                                this.chartgraphic.FillRectangle(cm, r);
                            }
                        }
                        // The label is drawn in the band rectangle using TextFormat.
                        chartgraphic.DrawString(area.Label.Text,
                                                area.Label.Font,
                                                this.SolAnalysis,
                                                r,
                                                area.TextFormat);
                    }
                }
            }
        }
        /// <summary>
        /// Draws bands along the category axis, each from StartValue to EndValue across the full
        /// value height of the back plane. Numeric clamps run first for every axis type, then
        /// date-time clamps for date-time axes; both write back into the AxisArea.
        /// </summary>
        private void DrawAreaXAxis(AxisAreaCollection areas, bool adBringToFront, AxisDataType datatype)
        {

            IEnumerator k3 = areas.GetEnumerator();
            for (int countTmp = 0; countTmp < areas.Count; countTmp++)
            {
                if (k3.MoveNext())
                {
                    AxisArea area = (AxisArea)k3.Current;
                    // Same sign rule as DrawArea, but the comparisons here include values equal to
                    // the limits.
                    if (area.EndValue >= 0)
                    {
                        if (area.StartValue > factor.XAxis.MaxUnitValue)
                        {
                            continue;
                        }
                        if (area.EndValue >= factor.XAxis.MaxUnitValue)
                        {
                            area.EndValue = (float)factor.XAxis.MaxUnitValue;
                        }

                    }
                    else
                    {
                        if (area.EndValue < factor.XAxis.MinUnitValue)
                        {
                            continue;
                        }
                        if (area.StartValue <= factor.XAxis.MinUnitValue)
                        {
                            area.StartValue = (float)factor.XAxis.MinUnitValue;
                        }
                    }
                    if (factor.XAxis.DataType == AxisDataType.DateTime)
                    {
                        if (area.StartDateTimeValue > factor.XAxis.MaxUnitDateTimeValue)
                        {
                            continue;
                        }
                        if (area.EndDateTimeValue >= factor.XAxis.MaxUnitDateTimeValue)
                        {
                            area.EndDateTimeValue = factor.XAxis.MaxUnitDateTimeValue;
                        }
                        if (area.EndDateTimeValue < factor.XAxis.MinUnitDateTimeValue)
                        {
                            continue;
                        }
                        if (area.StartDateTimeValue <= factor.XAxis.MinUnitDateTimeValue)
                        {
                            area.StartDateTimeValue = factor.XAxis.MinUnitDateTimeValue;
                        }
                    }
                    if ((area.BringToFront == adBringToFront) || IsUse3D)
                    {
                        RectangleF r = new RectangleF();
                        SolAnalysis = new SolidBrush(area.Label.ForeColor);
                        string thirdy = ChartUtility.CheckDataValidation(area.StartValue.ToString());
                        string thirdx = ChartUtility.CheckDataValidation(area.EndValue.ToString());
                        float diffr = factor.FlagDirectionRight * (float.Parse(thirdy) * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval));
                        float diffr1 = factor.FlagDirectionRight * (float.Parse(thirdx) * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval));
                        if (factor.XAxis.DataType == AxisDataType.DateTime)
                        {
                            DateTime tmp = area.StartDateTimeValue;
                            thirdy = ChartUtility.CheckDateTimeDataValidation(tmp.ToString());
                            tmp = area.EndDateTimeValue;
                            thirdx = ChartUtility.CheckDateTimeDataValidation(tmp.ToString());
                            TimeSpan ts1 = DateTime.Parse(thirdy) - factor.XAxis.MinUnitDateTimeValue;
                            TimeSpan ts2 = DateTime.Parse(thirdx) - factor.XAxis.MinUnitDateTimeValue;
                            if (factor.XAxis.DateType == DateType.Day)
                            {
                                diffr = factor.FlagDirectionRight * (ts1.Days * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval));
                            }
                            else
                            {
                                diffr = factor.FlagDirectionRight * (ts1.Days * 24 * 60 + ts1.Hours * 60 + ts1.Minutes) * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval);
                            }
                            if (factor.XAxis.DateType == DateType.Day)
                            {
                                diffr1 = factor.FlagDirectionRight * (ts2.Days * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval));
                            }
                            else
                            {
                                diffr1 = factor.FlagDirectionRight * (ts2.Days * 24 * 60 + ts2.Hours * 60 + ts2.Minutes) * (float)(factor.XAxis.UnitPixel / factor.XAxis.Interval);
                            }
                            if (factor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || factor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                TimeSpan ts = area.EndDateTimeValue - area.StartDateTimeValue;
                                DateTime start = new DateTime(area.StartDateTimeValue.Year, area.StartDateTimeValue.Month, 1);
                                DateTime startOut = start.AddMonths(1);
                                DateTime startEnd = startOut.AddDays(-1);
                                DateTime end = new DateTime(area.EndDateTimeValue.Year, area.EndDateTimeValue.Month, 1);
                                DateTime endOut = end.AddMonths(1);
                                DateTime endEnd = endOut.AddDays(-1);
                                diffr = 0;
                                diffr1 = 0;
                                for (DateTime t = factor.XAxis.MinUnitDateTimeValue; t < startEnd; t = t.AddMonths(1))
                                {
                                    if (t.Month != startEnd.Month || t.Year != startEnd.Year)
                                    {
                                        diffr = diffr + factor.FlagDirectionRight * (float)(factor.XAxis.UnitPixel);
                                    }
                                    else
                                    {
                                        DateTime tmp3 = new DateTime(t.Year, t.Month, 1);
                                        DateTime tsN = tmp3.AddMonths(1);
                                        DateTime tsM2 = tsN.AddDays(-1);
                                        diffr = diffr + factor.FlagDirectionRight * (float)(area.StartDateTimeValue.Day * (float)(factor.XAxis.UnitPixel / tsM2.Day));
                                    }
                                }
                                for (DateTime t = factor.XAxis.MinUnitDateTimeValue; t < endEnd; t = t.AddMonths(1))
                                {
                                    if (t.Month != endEnd.Month || t.Year != endEnd.Year)
                                    {
                                        diffr1 = diffr1 + factor.FlagDirectionRight * (float)(factor.XAxis.UnitPixel);
                                    }
                                    else
                                    {
                                        DateTime tmp3 = new DateTime(t.Year, t.Month, 1);
                                        DateTime tsN = tmp3.AddMonths(1);
                                        DateTime tsM2 = tsN.AddDays(-1);
                                        diffr1 = diffr1 + factor.FlagDirectionRight * (float)(area.EndDateTimeValue.Day * (float)(factor.XAxis.UnitPixel / tsM2.Day));
                                    }
                                }
                            }
                        }
                        // Both ends are measured from Zero.X; an inverted X swaps them.
                        float diffx = factor.Zero.X + diffr;
                        float diffx1 = factor.Zero.X + diffr1;
                        if (factor.XAxis.IsInverseAxis)
                        {
                            diffx = factor.Zero.X + diffr1;
                            diffx1 = factor.Zero.X + diffr;
                        }
                        // Both ends are shifted by the depth onto the back plane.
                        PointF new_pat_0 = new PointF(diffx + AddedWidth3D, factor.YMinus.Y - AddedWidth3D);
                        PointF new_pat_1 = new PointF(diffx1 + AddedWidth3D, factor.Y.Y - AddedWidth3D);
                        float thirdx1 = this.chartgraphic.MeasureString(area.Label.Text, area.Label.Font).Height;
                        float RectX = 0f;
                        float RectX1 = 0f;
                        float RectY = 0f;
                        float RectY1 = 0f;
                        RectX = diffx;
                        RectX1 = diffx1;
                        RectY = new_pat_1.Y;
                        RectY1 = new_pat_0.Y;
                        // An inverted Y swaps which y is the rectangle's top.
                        if (factor.YAxis.IsInverseAxis)
                        {
                            RectY = new_pat_0.Y;
                            RectY1 = new_pat_1.Y;
                        }
                        r = new RectangleF(RectX,
                                        RectY,
                                        Math.Abs(RectX1 - RectX), Math.Abs(RectY - RectY1));

                        using (SolidBrush cm = new SolidBrush(area.BackColor))
                        {
                            this.chartgraphic.FillRectangle(cm, r);
                        }
                      
                        chartgraphic.DrawString(area.Label.Text,
                                                area.Label.Font,
                                                this.SolAnalysis,
                                                r,
                                                area.TextFormat);
                    }
                }
            }
        }
        #endregion
        #region  绘制特征线
        /// <summary>
        /// Draws each visible analysis item as a line at its value, with "label : value" text in
        /// the margin opposite the main axis. Items above the maximum are skipped. For Gantt charts
        /// neither the line nor the text is drawn.
        /// </summary>
        private void DrawAnalisysItems(Axis axis, ChartType type)
        {
            float diffx = 0f;
            RectangleF lineRectIfy = new RectangleF();
            foreach (AnalysisItem item in axis.AnalysisItems.Values)
            {
                if (item.Visible)
                {
                    lineRectIfy = new RectangleF();
                    if (item.Value > axis.MaxUnitValue)
                    {
                        continue;
                    }
                    // The width is not set, so the pen keeps the default 1 px.
                    PenAnalysis = new Pen(item.Line.LineColor);
                    PenAnalysis.DashCap = item.Line.DashCap;
                    PenAnalysis.DashStyle = item.Line.DashStyle;
                    PenAnalysis.EndCap = item.Line.EndCap;
                    PenAnalysis.StartCap = item.Line.StartCap;
                    string thirdy = ChartUtility.CheckDataValidation(item.Value.ToString());
                    float diffr = factor.FlagDirectionTop * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                    // Analysis lines follow the same scale-break walk as markers: Val accumulates
                    // range starts less the previous range's end, and the last range the value lies
                    // in or past decides diffr.
                    if (factor.IsScaleBreak)
                    {
                        float Val = 0f;
                        int counter = 0;
                        float yend = 0;
                        foreach (AxisScaleRange Ryax in axis.AxisScaleRanges)
                        {
                            AxisScaleRange TmpRyax;
                            TmpRyax = Ryax;
                            if (counter == 0)
                            {
                                Val += (float)TmpRyax.RangeStart;
                                yend = (float)TmpRyax.RangeEnd;
                            }
                            else
                            {
                                Val += (float)TmpRyax.RangeStart - yend;
                                yend = (float)TmpRyax.RangeEnd;
                            }
                            if (item.Value >= TmpRyax.RangeStart && item.Value <= TmpRyax.RangeEnd)
                            {
                                thirdy = ChartUtility.CheckDataValidation(Val.ToString());
                                diffr = factor.FlagDirectionTop * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                            }
                            else if (item.Value > TmpRyax.RangeEnd)
                            {
                                thirdy = ChartUtility.CheckDataValidation(System.Convert.ToString(Val + item.Value - TmpRyax.RangeEnd));
                                diffr = factor.FlagDirectionTop * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                            }
                            counter = counter + 1;
                        }
                    }
                    // A line at the value on the back plane, with a 3D connector back to the front
                    // wall.
                    float diffx1 = axis.Zero.Y - diffr;
                    PointF new_pat_0 = new PointF(axis.XMinus.X + AddedWidth3D, diffx1 - AddedWidth3D);
                    PointF new_pat_1 = new PointF(axis.X.X + AddedWidth3D, diffx1 - AddedWidth3D);
                    PointF new_pat_2 = new PointF(axis.XMinus.X, diffx1);
                    // Horizontal: the position is recomputed along x from Zero.X, using the Right
                    // flag.
                    if (this.cooDirection == CoordinativeDirection.Horizontal)
                    {
                        diffr = factor.FlagDirectionRight * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                        if (factor.IsScaleBreak)
                        {
                            float Val = 0f;
                            int counter = 0;
                            float yend = 0;
                            foreach (AxisScaleRange Ryax in axis.AxisScaleRanges)
                            {
                                AxisScaleRange TmpRyax;
                                TmpRyax = Ryax;
                                if (counter == 0)
                                {
                                    Val += (float)TmpRyax.RangeStart;
                                    yend = (float)TmpRyax.RangeEnd;
                                }
                                else
                                {
                                    Val += (float)TmpRyax.RangeStart - yend;
                                    yend = (float)TmpRyax.RangeEnd;
                                }
                                if (item.Value >= TmpRyax.RangeStart && item.Value <= TmpRyax.RangeEnd)
                                {
                                    thirdy = ChartUtility.CheckDataValidation(Val.ToString());
                                    diffr = factor.FlagDirectionRight * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                                }
                                else if (item.Value > TmpRyax.RangeEnd)
                                {
                                    thirdy = ChartUtility.CheckDataValidation(System.Convert.ToString(Val + item.Value - TmpRyax.RangeEnd));
                                    diffr = factor.FlagDirectionRight * (float.Parse(thirdy) * (float)(axis.UnitPixel / axis.Interval));
                                }
                                counter = counter + 1;
                            }
                        }
                        diffx1 = axis.Zero.X + diffr;
                        new_pat_0 = new PointF(diffx1 + AddedWidth3D, axis.XMinus.Y - AddedWidth3D);
                        new_pat_1 = new PointF(diffx1 + AddedWidth3D, axis.X.Y - AddedWidth3D);
                        new_pat_2 = new PointF(diffx1, axis.XMinus.Y);

                    }
                    if (type != ChartType.Gantt)
                    {
                        chartgraphic.DrawLine(PenAnalysis, new_pat_0, new_pat_1);
                        if (IsUse3D)
                        {
                            chartgraphic.DrawLine(PenAnalysis, new_pat_0, new_pat_2);
                        }
                    }
                    SolAnalysis = new SolidBrush(item.Label.ForeColor);
                    StringFormat strFormat = new StringFormat();
                    strFormat.Trimming = StringTrimming.EllipsisCharacter;
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                    string markerSt = string.Empty;
                    // The format string is the prefix from ChartUtility.GetFigureFormatString
                    // followed by the item's decimal count, or by "0" when FigureFormat is None.
                    markerSt = ChartUtility.GetFigureFormatString(axis.FigureFormat) + (axis.FigureFormat == FigureFormat.None ? "0" : item.Decimalpoint.ToString());
                    //格式化输出
                    System.Globalization.CultureInfo cultureinfo = new System.Globalization.CultureInfo(axis.CultureInfo.Name);
                    
                    // The value is printed with the axis's culture.
                    string markerPrint = item.Value.ToString(markerSt, cultureinfo);
                    float thirdx = this.chartgraphic.MeasureString(item.Label.Text, item.Label.Font).Height;
                    float thirdx2 = chartgraphic.MeasureString(item.Label.Text + " : " + markerPrint, item.Label.Font).Width;
                    float diffx2 = 0f;
                    // With X on the left, the text moves left by its own width.
                    if (factor.XAxis.Direction == AxisDirection.Left)
                    {
                        diffx2 = thirdx2;
                    }
                    // Horizontal: the text's y is just above the top rectangle's bottom when Y is
                    // at the bottom, or at the bottom rectangle's top when Y is at the top.
                    if (factor.YAxis.Direction == AxisDirection.Bottom)
                    {
                        diffx = this.InnerAreas.TopAxisRectangle.Bottom - thirdx;
                    }
                    else if (factor.YAxis.Direction == AxisDirection.Top)
                    {
                        diffx = InnerAreas.BottomAxisRectangle.Top;
                    }
                    // Vertical: the text goes in the margin opposite the Y axis, two text heights
                    // tall and centred on the line. It is right-aligned on the left side and
                    // left-aligned on the right side.
                    if (factor.YAxis.Direction == AxisDirection.Right)
                    {
                        strFormat.Alignment = StringAlignment.Far;
                        lineRectIfy = new RectangleF(InnerAreas.LeftAxisRectangle.Left, diffx1 - AddedWidth3D - thirdx, this.InnerAreas.LeftAxisRectangle.Width, (thirdx * 2));
                    }
                    else if (factor.YAxis.Direction == AxisDirection.Left)
                    {
                        strFormat.Alignment = StringAlignment.Near;
                        lineRectIfy = new RectangleF(InnerAreas.RightAxisRectangle.Left, diffx1 - AddedWidth3D - thirdx, this.InnerAreas.RightAxisRectangle.Width, (thirdx * 2));
                    }
                    else if (factor.YAxis.Direction == AxisDirection.Bottom)
                    {
                        strFormat.Alignment = StringAlignment.Near;
                        lineRectIfy = new RectangleF(new_pat_0.X - diffx2, diffx, this.InnerAreas.TopAxisRectangle.Width, thirdx);
                    }
                    else if (factor.YAxis.Direction == AxisDirection.Top)
                    {
                        strFormat.Alignment = StringAlignment.Near;
                        lineRectIfy = new RectangleF(new_pat_0.X - diffx2, diffx, this.InnerAreas.BottomAxisRectangle.Width, thirdx);
                    }
                    if (type != ChartType.Gantt)
                    {
                        chartgraphic.DrawString(item.Label.Text + " : " + markerPrint, item.Label.Font, this.SolAnalysis, lineRectIfy, strFormat);
                    }
                }
            }
        }
        #endregion

        #endregion

        #region 描述:计算 附加表头在x轴推断的轴线的宽度
        /// <summary>
        /// Room for analysis text: the largest value over the main and added axes. SetaxisEmptys
        /// reserves it on the side opposite each axis.
        /// </summary>
        private float GetAddAnalysisItemWidth()
        {
            float value = 0f;
            float valuelocal = 0f;
            value = GetAnalysisOneItemWidth(factor.YAxis);
            foreach (Axis pAxis in factor.AxisItems)
            {
                valuelocal = GetAnalysisOneItemWidth(pAxis);
                if (value < valuelocal) { value = valuelocal; }
            }
            return value;
        }
        #endregion
        #region 单个附加线宽度
        /// <summary>
        /// For one axis: in vertical charts, the widest "label : value" text, capped at a third of
        /// the zone width; in horizontal charts, the sum of text heights plus 2 px each. Widths of
        /// 80 and 120 in a 600 px zone give 120; a width of 250 would give 200.
        /// </summary>
        private float GetAnalysisOneItemWidth(Axis axis)
        {
            float value = 0f;
            float valuelocal = 0f;
            string thirdx = string.Empty;
            foreach (AnalysisItem item in axis.AnalysisItems.Values)
            {
                if (item.Visible)
                {
                    System.Globalization.CultureInfo cultureinfo = new System.Globalization.CultureInfo(axis.CultureInfo.Name);

                    string markerSt = ChartUtility.GetFigureFormatString(axis.FigureFormat) + 
                                      (axis.FigureFormat == FigureFormat.None ? "0" : item.Decimalpoint.ToString());
                    
                    thirdx = item.Label.Text + " : " + item.Value.ToString(markerSt, cultureinfo);
                    if (this.cooDirection == CoordinativeDirection.Vertical)
                    {
                        //取宽度的最大值
                        valuelocal = this.chartgraphic.MeasureString(thirdx, item.Label.Font).Width;
                        if (valuelocal > value) { value = valuelocal; }
                    }
                    else
                    {
                        value += this.chartgraphic.MeasureString(thirdx, item.Label.Font).Height + 2;
                    }
                }
            }
            if (this.cooDirection == CoordinativeDirection.Vertical)
            {
                //宽度不超过图表区域宽度的1/3
                valuelocal = value;
                if (valuelocal >= this.GraphZone.Width / 3) { value = this.GraphZone.Width / 3; }
            }
            return value;
        }
        #endregion
        #region 当ｙ轴有数值格式时，要把ｙ轴增１０像素宽
        /// <summary>
        /// Adds 10 px of room when the axis has a FigureFormat, otherwise 0.
        /// </summary>
        private float GetAddFigureFormatWidth(Axis axis)
        {
            float value = 0f;
            if (axis.FigureFormat != FigureFormat.None)
            {
                value = 10f;
            }
            return value;
        }
        #endregion

        #region 计算最主要的5个点
        /// <summary>
        /// Sets factor's four axis end points and Zero. The thirdk points are the plot corners
        /// moved one depth left and down (the front plane); the thirdy points are moved down only.
        /// XMinus to X is the X axis, and YMinus to Y is the Y axis. Left/bottom puts XMinus and
        /// YMinus at the front bottom-left, X at the front bottom-right and Y at the front
        /// top-left. A direction pair not listed leaves all four at (0, 0).
        /// </summary>
        private void CalcMain5Points(RectangleF CenteralRectangle)
        {
            PointF new_pat_0 = new PointF();
            PointF new_pat_1 = new PointF();
            PointF new_pat_2 = new PointF();
            PointF new_pat_3 = new PointF();
            PointF thirdk = new PointF(CenteralRectangle.Left - AddedWidth3D, CenteralRectangle.Top + AddedWidth3D);
            PointF thirdk2 = new PointF(CenteralRectangle.Right - AddedWidth3D, CenteralRectangle.Top + AddedWidth3D);
            PointF thirdk3 = new PointF(CenteralRectangle.Left - AddedWidth3D, CenteralRectangle.Bottom + AddedWidth3D);
            PointF thirdk4 = new PointF(CenteralRectangle.Right - AddedWidth3D, CenteralRectangle.Bottom + AddedWidth3D);
            PointF thirdy = new PointF(CenteralRectangle.Left, CenteralRectangle.Top + AddedWidth3D);
            PointF thirdy1 = new PointF(CenteralRectangle.Right, CenteralRectangle.Top + AddedWidth3D);
            PointF thirdy2 = new PointF(CenteralRectangle.Left, CenteralRectangle.Bottom + AddedWidth3D);
            PointF thirdy3 = new PointF(CenteralRectangle.Right, CenteralRectangle.Bottom + AddedWidth3D);
            if (cooDirection == CoordinativeDirection.Vertical)
            {
                if (factor.YAxis.Direction == AxisDirection.Left && factor.XAxis.Direction == AxisDirection.Bottom)
                {
                    new_pat_0 = thirdk3;
                    new_pat_1 = thirdk4;
                    new_pat_2 = thirdk3;
                    new_pat_3 = thirdk;
                }
                else if (factor.YAxis.Direction == AxisDirection.Right && factor.XAxis.Direction == AxisDirection.Bottom)
                {
                    // A Y axis on the right uses the points moved down only.
                    new_pat_0 = thirdy2;
                    new_pat_1 = thirdy3;
                    new_pat_2 = thirdy3;
                    new_pat_3 = thirdy1;
                }
                else if (factor.YAxis.Direction == AxisDirection.Left && factor.XAxis.Direction == AxisDirection.Top)
                {
                    new_pat_0 = thirdk;
                    new_pat_1 = thirdk2;
                    new_pat_2 = thirdk3;
                    new_pat_3 = thirdk;
                }
                else if (factor.YAxis.Direction == AxisDirection.Right && factor.XAxis.Direction == AxisDirection.Top)
                {
                    new_pat_0 = thirdy;
                    new_pat_1 = thirdy1;
                    new_pat_2 = thirdy3;
                    new_pat_3 = thirdy1;
                }

            }
            else if (cooDirection == CoordinativeDirection.Horizontal)
            {
                if (factor.YAxis.Direction == AxisDirection.Bottom && factor.XAxis.Direction == AxisDirection.Left)
                {
                    new_pat_0 = thirdk3;
                    new_pat_1 = thirdk;
                    new_pat_2 = thirdk3;
                    new_pat_3 = thirdk4;

                }
                else if (factor.YAxis.Direction == AxisDirection.Bottom && factor.XAxis.Direction == AxisDirection.Right)
                {
                    new_pat_0 = thirdy3;
                    new_pat_1 = thirdy1;
                    new_pat_2 = thirdy2;
                    new_pat_3 = thirdy3;
                }
                else if (factor.YAxis.Direction == AxisDirection.Top && factor.XAxis.Direction == AxisDirection.Left)
                {
                    new_pat_0 = thirdk3;
                    new_pat_1 = thirdk;
                    new_pat_2 = thirdk;
                    new_pat_3 = thirdk2;
                }
                else if (factor.YAxis.Direction == AxisDirection.Top && factor.XAxis.Direction == AxisDirection.Right)
                {
                    new_pat_0 = thirdy3;
                    new_pat_1 = thirdy1;
                    new_pat_2 = thirdy;
                    new_pat_3 = thirdy1;
                }
            }
            //根据坐标轴反转属性交换起止点
            if (this.factor.YAxis.IsInverseAxis)
            {
                PointF tmpy = new PointF();
                tmpy = new_pat_2;
                new_pat_2 = new_pat_3;
                new_pat_3 = tmpy;
            }
            if (this.factor.XAxis.IsInverseAxis)
            {
                PointF tmpx = new PointF();
                tmpx = new_pat_0;
                new_pat_0 = new_pat_1;
                new_pat_1 = tmpx;
            }
            factor.XMinus = new_pat_0;
            factor.X = new_pat_1;
            factor.YMinus = new_pat_2;
            factor.Y = new_pat_3;
            float thirdy4 = 0;
            float thirdy5 = 0;
            // Zero.X = XMinus.X - UnitPixel × Min / Interval × the Right flag: XMinus.X 50, 40 px
            // steps, minimum -2 and interval 1 give 50 + 80 = 130. Zero.Y works the same way:
            // YMinus.Y 350, 62 px steps, minimum -50 and interval 25 give 350 - 124 = 226.
            if (cooDirection == CoordinativeDirection.Vertical)
            {
                if (factor.XAxis.MinUnitValue != 0)
                {
                    thirdy4 = factor.XMinus.X - (float)(factor.XAxis.UnitPixel * (factor.XAxis.MinUnitValue / factor.XAxis.Interval)) * factor.FlagDirectionRight;
                }
                else
                {
                    thirdy4 = factor.XMinus.X;
                }
                if (factor.YAxis.MinUnitValue != 0)
                {
                    thirdy5 = factor.YMinus.Y + (float)(factor.YAxis.UnitPixel * (factor.YAxis.MinUnitValue / factor.YAxis.Interval)) * factor.FlagDirectionTop;
                }
                else
                {
                    thirdy5 = factor.YMinus.Y;
                }
            }
            else if (cooDirection == CoordinativeDirection.Horizontal)
            {
                // Horizontal: Zero.X comes from the Y scale, and Zero.Y is the X start.
                if (factor.YAxis.MinUnitValue != 0)
                {
                    thirdy4 = factor.YMinus.X - (float)(factor.YAxis.UnitPixel * (factor.YAxis.MinUnitValue / factor.YAxis.Interval)) * factor.FlagDirectionRight;
                }
                else
                {
                    thirdy4 = factor.YMinus.X;
                }
                thirdy5 = factor.XMinus.Y;
            }
            factor.Zero = new PointF(thirdy4, thirdy5);
        }
        /// <summary>
        /// The same calculation for one axis, stored on that axis; it is also called for
        /// factor.YAxis. Zero uses factor's main points as the base, with this axis's own minimum
        /// and step.
        /// </summary>
        private void CalcMain5Points(RectangleF CenteralRectangle, Axis axis)
        {
            PointF new_pat_0 = new PointF();
            PointF new_pat_1 = new PointF();
            PointF new_pat_2 = new PointF();
            PointF new_pat_3 = new PointF();
            PointF thirdk = new PointF(CenteralRectangle.Left - AddedWidth3D, CenteralRectangle.Top + AddedWidth3D);
            PointF thirdk2 = new PointF(CenteralRectangle.Right - AddedWidth3D, CenteralRectangle.Top + AddedWidth3D);
            PointF thirdk3 = new PointF(CenteralRectangle.Left - AddedWidth3D, CenteralRectangle.Bottom + AddedWidth3D);
            PointF thirdk4 = new PointF(CenteralRectangle.Right - AddedWidth3D, CenteralRectangle.Bottom + AddedWidth3D);
            PointF thirdy = new PointF(CenteralRectangle.Left, CenteralRectangle.Top + AddedWidth3D);
            PointF thirdy1 = new PointF(CenteralRectangle.Right, CenteralRectangle.Top + AddedWidth3D);
            PointF thirdy2 = new PointF(CenteralRectangle.Left, CenteralRectangle.Bottom + AddedWidth3D);
            PointF thirdy3 = new PointF(CenteralRectangle.Right, CenteralRectangle.Bottom + AddedWidth3D);
            if (cooDirection == CoordinativeDirection.Vertical)
            {
                if (axis.Direction == AxisDirection.Left && factor.XAxis.Direction == AxisDirection.Bottom)
                {
                    new_pat_0 = thirdk3;
                    new_pat_1 = thirdk4;
                    new_pat_2 = thirdk3;
                    new_pat_3 = thirdk;
                }
                else if (axis.Direction == AxisDirection.Right && factor.XAxis.Direction == AxisDirection.Bottom)
                {
                    new_pat_0 = thirdy2;
                    new_pat_1 = thirdy3;
                    new_pat_2 = thirdy3;
                    new_pat_3 = thirdy1;
                }
                else if (axis.Direction == AxisDirection.Left && factor.XAxis.Direction == AxisDirection.Top)
                {
                    new_pat_0 = thirdk;
                    new_pat_1 = thirdk2;
                    new_pat_2 = thirdk3;
                    new_pat_3 = thirdk;
                }
                else if (axis.Direction == AxisDirection.Right && factor.XAxis.Direction == AxisDirection.Top)
                {
                    new_pat_0 = thirdy;
                    new_pat_1 = thirdy1;
                    new_pat_2 = thirdy3;
                    new_pat_3 = thirdy1;

                }


            }
            else if (cooDirection == CoordinativeDirection.Horizontal)
            {
                if (axis.Direction == AxisDirection.Bottom && factor.XAxis.Direction == AxisDirection.Left)
                {
                    new_pat_0 = thirdk3;
                    new_pat_1 = thirdk;
                    new_pat_2 = thirdk3;
                    new_pat_3 = thirdk4;
                }
                else if (axis.Direction == AxisDirection.Bottom && factor.XAxis.Direction == AxisDirection.Right)
                {
                    new_pat_0 = thirdk4;
                    new_pat_1 = thirdk2;
                    new_pat_2 = thirdk3;
                    new_pat_3 = thirdk4;
                }
                else if (axis.Direction == AxisDirection.Top && factor.XAxis.Direction == AxisDirection.Left)
                {
                    new_pat_0 = thirdk3;
                    new_pat_1 = thirdk;
                    new_pat_2 = thirdk;
                    new_pat_3 = thirdk2;
                }
                else if (axis.Direction == AxisDirection.Top && factor.XAxis.Direction == AxisDirection.Right)
                {
                    new_pat_0 = thirdk4;
                    new_pat_1 = thirdk2;
                    new_pat_2 = thirdk;
                    new_pat_3 = thirdk2;
                }


            }
            //根据坐标轴反转属性交换起止点
            if (axis.IsInverseAxis)
            {
                PointF tmpy = new PointF();
                tmpy = new_pat_2;
                new_pat_2 = new_pat_3;
                new_pat_3 = tmpy;
            }
            if (this.factor.XAxis.IsInverseAxis)
            {
                PointF tmpx = new PointF();
                tmpx = new_pat_0;
                new_pat_0 = new_pat_1;
                new_pat_1 = tmpx;
            }
            axis.XMinus = new_pat_0;
            axis.X = new_pat_1;
            axis.YMinus = new_pat_2;
            axis.Y = new_pat_3;
            float thirdy4 = 0;
            float thirdy5 = 0;
            if (cooDirection == CoordinativeDirection.Vertical)
            {
                if (factor.XAxis.MinUnitValue != 0)
                {
                    thirdy4 = factor.XMinus.X - (float)(factor.XAxis.UnitPixel * (factor.XAxis.MinUnitValue / factor.XAxis.Interval)) * factor.FlagDirectionRight;
                }
                else
                {
                    thirdy4 = factor.XMinus.X;
                }
                if (axis.MinUnitValue != 0)
                {
                    thirdy5 = factor.YMinus.Y + (float)(axis.UnitPixel * (axis.MinUnitValue / axis.Interval)) * factor.FlagDirectionTop;
                }
                else
                {
                    thirdy5 = factor.YMinus.Y;
                }

            }
            else if (cooDirection == CoordinativeDirection.Horizontal)
            {
                if (axis.MinUnitValue != 0)
                {
                    thirdy4 = factor.YMinus.X - (float)(axis.UnitPixel * (axis.MinUnitValue / axis.Interval)) * factor.FlagDirectionRight;
                }
                else
                {
                    thirdy4 = factor.YMinus.X;
                }
                thirdy5 = factor.XMinus.Y;
            }
            axis.Zero = new PointF(thirdy4, thirdy5);
        }
        #endregion
        #region 根据3D效果设置x轴y轴的空白
        /// <summary>
        /// Adds one axis's space to the side margins. A Y axis adds its measured size + 5 + span +
        /// format room to its own side, adds the analysis room and each added axis's width to the
        /// opposite side, and stores its own side's total as its Width. An X axis adds its size +
        /// CoordinateXtextLimitEmpty to its side.
        /// </summary>
        private void SetaxisEmptys(Axis axis, float values)
        {
            if (axis.AxisType == AxisType.Ytype)
            {
                if (axis.Direction == AxisDirection.Left)
                {
                    // For example, a label width of 40 with a FigureFormat set adds 40 + 5 +
                    // InnerVSGraphAreaSpan + 10.
                    axisEmptys[0] += values + 5 + Figures.InnerVSGraphAreaSpan + GetAddFigureFormatWidth(axis);
                    axisEmptys[1] += GetAddAnalysisItemWidth();
                    axis.Width = axisEmptys[0];
                    foreach (Axis axi in factor.AxisItems)
                    {
                        if (axi.AxisMagin == double.MinValue)
                        {
                            // Each added axis takes its own measured width + 10 + format room,
                            // where the format room follows the main axis's FigureFormat. A fixed
                            // AxisMagin replaces the measured value.
                            axi.Width = CalcYEmptyWidth(axi, false) + 10 + GetAddFigureFormatWidth(axis);
                        }
                        else { axi.Width = (float)axi.AxisMagin; }
                        axisEmptys[1] += axi.Width;
                    }
                    
                    // A left or right Y axis sets the bottom margin to 2 outright; the X axis adds
                    // its height to this afterwards.
                    axisEmptys[2] = 2;
                }
                else if (axis.Direction == AxisDirection.Right)
                {
                    axisEmptys[1] += values + 5 + Figures.InnerVSGraphAreaSpan + GetAddFigureFormatWidth(axis);
                    axisEmptys[0] += GetAddAnalysisItemWidth();
                    axis.Width = axisEmptys[1];
                    foreach (Axis axi in factor.AxisItems)
                    {
                        if (axi.AxisMagin == double.MinValue)
                        {
                            axi.Width = CalcYEmptyWidth(axi, false) + 10 + GetAddFigureFormatWidth(axis);
                        }
                        else { axi.Width =(float) axi.AxisMagin; }
                        axisEmptys[0] += axi.Width;
                    }
                    axisEmptys[2] = 2;
                }
                else if (axis.Direction == AxisDirection.Bottom)
                {
                    axisEmptys[2] += values + 5 + Figures.InnerVSGraphAreaSpan;
                    axisEmptys[3] += GetAddAnalysisItemWidth(); 
                    axis.Width = axisEmptys[2];
                    foreach (Axis axi in factor.AxisItems)
                    {
                        if (axi.AxisMagin == double.MinValue)
                        {
                            axi.Width = CalxXEmptyHeight2(axi, false) + 10 + GetAddFigureFormatWidth(axis);
                        }
                        else { axi.Width = (float)axi.AxisMagin; }
                        axisEmptys[3] += axi.Width;
                    }
                }
                else if (axis.Direction == AxisDirection.Top)
                {
                    // Top Y axis: the bottom margin gets the depth + 2, plus the analysis room.
                    axisEmptys[3] += values + Figures.InnerVSGraphAreaSpan;
                    axisEmptys[2] += this.AddedWidth3D + 2;
                    axisEmptys[2] += GetAddAnalysisItemWidth();
                    axis.Width = axisEmptys[3];
                    foreach (Axis axi in factor.AxisItems)
                    {
                        if (axi.AxisMagin == double.MinValue)
                        {
                            axi.Width = CalxXEmptyHeight2(axi, false) + 10 + GetAddFigureFormatWidth(axis);
                        }
                        else { axi.Width = (float)axi.AxisMagin; }
                        axisEmptys[2] += axi.Width;
                    }
                }
            }
            else if (axis.AxisType == AxisType.Xtype)
            {
                // Top and bottom are chosen by XAxis.Direction, while left and right use the
                // passed axis's Direction.
                if (factor.XAxis.Direction == AxisDirection.Bottom)
                {
                    axisEmptys[2] += values + Figures.CoordinateXtextLimitEmpty;
                }
                else if (factor.XAxis.Direction == AxisDirection.Top)
                {
                    axisEmptys[3] += values + Figures.CoordinateXtextLimitEmpty;
                    // Top X axis: the bottom margin gets the depth for the floor.
                    axisEmptys[2] += this.AddedWidth3D;
                }
                else if (axis.Direction == AxisDirection.Left)
                {
                    axisEmptys[0] += values + Figures.CoordinateXtextLimitEmpty;
                }
                else if (axis.Direction == AxisDirection.Right)
                {
                    axisEmptys[1] += values + Figures.CoordinateXtextLimitEmpty;
                }
            }
        }
        #endregion
        #region 计算Y轴是否能空间显示所有文本
        /// <summary>
        /// Margin for a side Y axis: the widest label, tick or extra-tick text, plus the title
        /// height, plus 7 px when the minimum is negative. Label 35, tick 42, title 15 and minimum
        /// -10 give 64. For the main axis, a right axis gets at least the depth and a left axis
        /// adds it.
        /// </summary>
        private float CalcYEmptyWidth(Axis axis, bool IsDefault)
        {
            float thirdx = 0f;
            float thirdx1 = 0f;
            float thirdky = 0f;
            string stdiv = string.Empty;
            if (axis.Decimalpoint == int.MinValue)
            {
                stdiv = ChartUtility.GetFigureFormatString(axis.FigureFormat);
            }
            else
            {
                stdiv = ChartUtility.GetFigureFormatString(axis.FigureFormat) + axis.Decimalpoint.ToString();
            }
            System.Globalization.CultureInfo cultureinfo = new System.Globalization.CultureInfo(axis.CultureInfo.Name);
            float tmpyheight = 0f;
            foreach (Label ul in axis.LabelItems)
            {
                float tmpheight = chartgraphic.MeasureString(ul.Text, ul.Font).Width;
                if (tmpyheight < tmpheight) { tmpyheight = tmpheight; }
            }
            thirdx1 = tmpyheight;
            foreach (AxisTick at in axis.Ticks)
            {
                float tmpheight = chartgraphic.MeasureString(at.Label.Text, at.Label.Font).Width;
                if (thirdky <= tmpheight)
                {
                    thirdky = tmpheight;
                }
            }
            foreach (AxisTick at in axis.ExtraTicks)
            {
                float tmpheight = chartgraphic.MeasureString(at.Label.Text, at.Label.Font).Width;
                if (thirdky <= tmpheight)
                {
                    thirdky = tmpheight;
                }
            }
            if (thirdx1 <= thirdky) { thirdx1 = thirdky; }
            // Hidden figures leave only the title height, plus the depth for the main axis.
            if (!axis.IsVisibleFigures)
            {
                thirdx1 = 0;
            }
            else
            {
                if (axis.MinUnitValue < 0)
                {
                    thirdx = 7;
                }
            }
            //计算文本区域的高度，这样表格就不会不协调
            this.ytitleHeight = this.chartgraphic.MeasureString(axis.TitleLabel.Text, axis.TitleLabel.Font).Height;

            float empty = thirdx1 + ytitleHeight + thirdx;

            if (axis.Direction == AxisDirection.Right && IsDefault)
            {
                if (empty <= AddedWidth3D) { empty = AddedWidth3D; }
            }
            else if (axis.Direction == AxisDirection.Left && IsDefault)
            {
                empty += AddedWidth3D;
            }
            return empty;
        }
        #endregion
        #region 计算ｘ轴是否能空间显示所有文本
        /// <summary>
        /// Bottom or top margin of a vertical chart, taken from the first X label only: its height
        /// (its width when the text is vertical) plus the title and CoordinateXtextLimitEmpty, plus
        /// the depth for a bottom axis. It is limited to a third of the graph height, then grows by
        /// 7 px when not zero. LabelItems is not empty here: a list without items gets no drawer.
        /// Also sets xtitleHeight for DrawXAxis.
        /// </summary>
        private float CalxXEmptyHeight()
        {
            float thirdx = 0f;
            float thirdx1 = 0f;
            if (factor.XAxis.LabelFormat != null && factor.XAxis.LabelFormat.FormatFlags == System.Drawing.StringFormatFlags.DirectionVertical)
            {
                thirdx = this.chartgraphic.MeasureString(factor.XAxis.LabelItems[0].Text, factor.XAxis.LabelItems[0].Font).Width;
            }
            else
            {
                thirdx = this.chartgraphic.MeasureString(factor.XAxis.LabelItems[0].Text, factor.XAxis.LabelItems[0].Font).Height;
            }

            this.xtitleHeight = this.chartgraphic.MeasureString(factor.XAxis.TitleLabel.Text, factor.XAxis.TitleLabel.Font).Height + Figures.CoordinateXtextLimitEmpty;
            thirdx1 = thirdx + this.xtitleHeight;
            if (!factor.XAxis.IsVisibleFigures)
            {
                thirdx1 = this.xtitleHeight;
            }
            if (this.factor.XAxis.Direction == AxisDirection.Bottom)
            {
                thirdx1 += AddedWidth3D;
            }
            if (thirdx1 >= this.InnerAreas.GraphRectangle.Height / 3)
            {
                // A 300 px graph rectangle caps a raw 120 at 100, which then becomes 107.
                thirdx1 = this.InnerAreas.GraphRectangle.Height / 3;
            }
            if (thirdx1 > 0) { thirdx1 += 7; }
            return thirdx1;
        }

        /// <summary>
        /// Margin for the side category axis of a horizontal chart: the widest X label, at least
        /// the depth when on the right, capped at a third of the zone width. It then adds the title
        /// height + 5, and the depth when on the left. Also sets xtitleHeight for DrawXAxis.
        /// </summary>
        private float CalcYEmptyWidth2()
        {
            float thirdx = 0f;
            float thirdx1 = 0f;
            foreach (Label l in factor.XAxis.LabelItems)
            {
                thirdx1 = this.chartgraphic.MeasureString(l.Text, l.Font).Width;
                if (thirdx1 >= thirdx) { thirdx = thirdx1; }
            }
            if (factor.XAxis.Direction == AxisDirection.Right)
            {
                if (thirdx <= AddedWidth3D) { thirdx = AddedWidth3D; }
            }
            if (thirdx >= this.GraphZone.Width / 3) { thirdx = this.GraphZone.Width / 3; }
            this.xtitleHeight = this.chartgraphic.MeasureString(factor.XAxis.TitleLabel.Text, factor.XAxis.TitleLabel.Font).Height + 5;
            float thirdx2 = thirdx + this.xtitleHeight;
            if (!factor.XAxis.IsVisibleFigures)
            {
                thirdx2 = this.xtitleHeight;
            }
            if (this.factor.XAxis.Direction == AxisDirection.Left)
            {
                thirdx2 += AddedWidth3D;
            }
            return thirdx2;
        }


        #endregion
        #region 计算ｘ轴是否能空间显示所有文本
        /// <summary>
        /// Height for a bottom or top value axis: the first label's height plus the title height +
        /// 5, or only the title when figures are hidden. The main axis at the bottom adds the
        /// depth. Needs at least one label, and overwrites ytitleHeight.
        /// </summary>
        private float CalxXEmptyHeight2(Axis axis, bool IsDefault)
        {
            float thirdx = 0f;
            thirdx = this.chartgraphic.MeasureString(axis.LabelItems[0].Text, axis.LabelItems[0].Font).Height;
            this.ytitleHeight = this.chartgraphic.MeasureString(axis.TitleLabel.Text, axis.TitleLabel.Font).Height + 5;
            float thirdx2 = thirdx + this.ytitleHeight;
            if (!axis.IsVisibleFigures)
            {
                thirdx2 = this.ytitleHeight;
            }
            if (axis.Direction == AxisDirection.Bottom && IsDefault)
            {
                thirdx2 += AddedWidth3D;
            }
            return thirdx2;
        }
        #endregion
        #region 画区域块
        /// <summary>
        /// Paints the plate: a background image stretched to the plot when one is set, otherwise a
        /// border and a fill.
        /// </summary>
        private void DrawGraphArea(RectangleF GraphZone, Color backcolor, Color backlinecolor, string backImages)
        {
            if (!string.IsNullOrEmpty(backImages))
            {
                using (Bitmap back = new Bitmap(backImages))
                {
                    chartgraphic.DrawImage(back, GraphZone);
                }
            }
            else
            {
                using (Pen acPen = new Pen(backlinecolor))
                {
                    chartgraphic.DrawRectangle(acPen, GraphZone.X, GraphZone.Y, GraphZone.Width, GraphZone.Height);
                }
                // White fills with the brush made from factor.BackColor; other colours fill with a
                // 270-degree gradient from alpha 100 to alpha 50.
                if (backcolor == Color.White)
                {
                    chartgraphic.FillRectangle(SolBrushgraphAreaBackColor,
                                                GraphZone);
                }
                else
                {
                    // Any exception while building or using the gradient, such as for a plot
                    // rectangle of zero width or height, is swallowed and the plate stays
                    // unfilled.
                    try
                    {
                        using (LinearGradientBrush acliGrBr = new LinearGradientBrush(GraphZone,
                             Color.FromArgb(100, backcolor),
                             Color.FromArgb(50, backcolor),
                             270))
                        {
                            chartgraphic.FillRectangle(acliGrBr,
                                                        GraphZone.X,
                                                        GraphZone.Y,
                                                        GraphZone.Width,
                                                        GraphZone.Height);
                        }
                    }
                    catch { }
                }
            }
        }
        #endregion

        #region  释放资源
        /// <summary>
        /// Frees whatever each pen and brush field holds at this moment. The Graphics is not
        /// disposed. The fields keep pointing at the freed objects; the drawing methods assign new
        /// ones where they draw.
        /// </summary>
        public void Dispose()
        {
            if (this.SolBrushgraphAreaBackColor != null) { this.SolBrushgraphAreaBackColor.Dispose(); }
            if (this.SolAnalysis != null) { this.SolAnalysis.Dispose(); }            
            if (this.SolLinAreaBack != null) { this.SolLinAreaBack.Dispose(); }
            if (this.SolpathAreaBackSub != null) { this.SolpathAreaBackSub.Dispose(); }
            if (this.SolDescriptionColor != null) { this.SolDescriptionColor.Dispose(); }
            if (this.SolBrushNormalText != null) { this.SolBrushNormalText.Dispose(); }
            if (this.SolBrushTitleText != null) { this.SolBrushTitleText.Dispose(); }
            if (this.PenGridLineColor != null) { this.PenGridLineColor.Dispose(); }
            
            if (this.PenXAXIStick != null) { this.PenXAXIStick.Dispose(); }
            
            if (this.PenYAXIStick != null) { this.PenYAXIStick.Dispose(); }
            if (this.PenZeroLineColor != null) { this.PenZeroLineColor.Dispose(); }
            if (this.PenXAXIS != null) { this.PenXAXIS.Dispose(); }
            if (this.PenYAXIS != null) { this.PenYAXIS.Dispose(); }
            if (this.PenAnalysis != null) { this.PenAnalysis.Dispose(); }
            if (this.PenTickGridColor != null) { this.PenTickGridColor.Dispose(); }
        }
        #endregion

        #region 属性
        /// <summary>
        /// The computed layout, filled in by DrawStartChart.
        /// </summary>
        public AxisFactors Factor
        {
            get { return factor; }
        }
        public string DebugString
        {
            get { return _DebugString; }
            set { _DebugString = value; }
        }
        #endregion

        #region 变量
        private string _DebugString;
        /// <summary>
        /// Legend row count handed to the legend as TotalLegendItemStairCount.
        /// </summary>
        private int MaxLegendStair = 0;
        /// <summary>
        /// The surface every method draws on; it is returned by both passes and not owned by
        /// Dispose.
        /// </summary>
        private Graphics chartgraphic = null;
        private RectangleF GraphZone;
        private LegendBox InnerLegend;
        private AxisCalculator calc;
        /// <summary>
        /// The layout shared by both passes: plot rectangle, direction flags, corner points, Zero
        /// and the axes.
        /// </summary>
        private AxisFactors factor;
        private GraphArea InnerAreas;
        private Descriptions Descriptions;
        /// <summary>
        /// Series count used for the 3D offset of the background bands.
        /// </summary>
        private int SeriesCount = 1;
        private Gantt GanttAttribute;
        /// <summary>
        /// Set from IsShow3D in each pass; it selects the 3D walls, connectors and pass rules.
        /// </summary>
        private bool IsUse3D = false;
        /// <summary>
        /// Chooses ScrollDefaultWidth for X slots when the calculator left UnitPixel at zero.
        /// </summary>
        private bool IsScroll = false;
        /// <summary>
        /// 3D depth in pixels. Every back-plane point is its front point moved this far right and
        /// up.
        /// </summary>
        private float AddedWidth3D;
        /// <summary>
        /// Vertical runs X across and Y up; Horizontal swaps them.
        /// </summary>
        private CoordinativeDirection cooDirection = CoordinativeDirection.Vertical;
        /// <summary>
        /// The list's chart type, checked for "stack" when the bands are offset in 3D.
        /// </summary>
        private ChartType chartTypes;
        private PaletteType paletteTYPE;
        #region 画笔
        private SolidBrush SolBrushgraphAreaBackColor;
        private Pen PenGridLineColor;//网格线条
        private SolidBrush SolBrushNormalText;
        private SolidBrush SolBrushTitleText;
        private Pen PenZeroLineColor;
        private Pen PenTickGridColor;//刻度网格线条
        private SolidBrush SolDescriptionColor;
        private Pen PenXAXIS;
        private Pen PenXAXIStick;
        private Pen PenYAXIS;
        private Pen PenYAXIStick;
        private float[] axisEmptys;
        private RectangleF[] axisEmptyRecs;
        private Pen PenAnalysis;
        private SolidBrush SolAnalysis;
        private LinearGradientBrush SolLinAreaBack;
        private PathGradientBrush SolpathAreaBackSub;
        /// <summary>
        /// Set by CalxXEmptyHeight or CalcYEmptyWidth2 while margins are measured, and read by
        /// DrawXAxis.
        /// </summary>
        private float xtitleHeight = 0f;
        /// <summary>
        /// Written by several measuring methods and by DrawYAxis; the last writer's value is the
        /// one read.
        /// </summary>
        private float ytitleHeight = 0f;
        /// <summary>
        /// Pixels kept free on every side of the graph zone.
        /// </summary>
        private int margin = 0;

        #endregion
        #endregion
    }
    #endregion

}
