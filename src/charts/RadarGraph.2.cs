/*
 * Draws one series of a radar chart onto the Graphics that a BaseGraph DrawGraph overload stored,
 * so one of those overloads must run before DrawGraph(int, int). DrawGraph lays out a square plot
 * area inside the series list's graph rectangle and derives the centre, the angle per item and the
 * pixels per value ring. It keeps these in fields that DrawDefaultRadar then reads. Only column 0
 * paints the background grid and the outer outline. Every column plots its markers, item names,
 * its line, area or pie shape, and the value axis with rings and labels. Dispose releases the pens
 * and brushes left in the fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Drarevex.charts
{
    /// <summary>
    /// 雷达图的绘图类
    /// </summary>
    sealed class RadarGraph : BaseGraph,IUnCoordinate
    {
        /// <summary>
        /// Index of the vertex being placed; DrawDefaultRadar's loops and DrawGraph's item loop all
        /// reuse it, so DrawGraph sets it back to 0 after the background is drawn.
        /// </summary>
        private int xcount = 0;        
        /// <summary>
        /// Alpha of the background sector or triangle being filled, kept between 0 and
        /// Figures.StarChartInnerCircleAlpha; as a field it is not reset per call, so each ramp
        /// starts from the value the previous one left.
        /// </summary>
        private int tranAngle = 0;
        /// <summary>
        /// Sign of the next alpha step: +1 raises tranAngle, -1 lowers it.
        /// </summary>
        private int flag = 1;
        private UnAxisFactors tempFactor;
        /// <summary>
        /// Box with a 5:3 ratio fitted into the graph rectangle; the square plot area takes its
        /// side from RecommendedHeight.
        /// </summary>
        private float RecommendedWidth, RecommendedHeight;
        private Pen PenPoint;
        private SolidBrush SolPoint;
        private Bitmap PointImage;
        /// <summary>
        /// Zero is the centre of graphArea; CenterTop lies half a side above it, at the top of the
        /// outer ring.
        /// </summary>
        private PointF Zero, CenterTop;
        private float OneItemAngle; //雷达图中每一个元素的角度
        /// <summary>
        /// Square plot area: its width and height are always equal, which makes the radius formulas
        /// below collapse to half its side.
        /// </summary>
        private RectangleF graphArea;
        private Pen PP;
        private SolidBrush TextSol;

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.UnCoordinate;
        }
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.None;
        }
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // Ring count, pixel scale, interval, minimum and labels of the value axis all come
            // from this series' UnAxisFactor, which TempFactor also returns.
            tempFactor = this.tempseries.UnAxisFactor;

            // Space taken off the plot area's side, half on each edge (gap / 2 is integer
            // division).
            int gap = Figures.StarChartEmpty;

            PP = new Pen(Color.FromArgb(50, System.Drawing.Color.Gray), 1);   //用于绘画标注线的画笔

            TextSol = new SolidBrush(tempseries.Label.ForeColor);

            // GraphColor derives the main, outline and shadow colours from the series colour,
            // transparency, column index and palette; the pens and brushes below are built from
            // them.
            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
            tempPen = new Pen(Colors.GraphColorItems.MainColor);
            tempPen.Width = tempseries.Line.LineWidth;
            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            tempOutLinePen.Width = tempseries.Line.LineWidth;
            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
            WhiteSol = new SolidBrush(Color.White);

                // For a 500 x 300 rectangle the height 300 is kept; for 300 x 500 the width rules
                // and the height becomes 300 * 3 / 5 = 180; equal sides fall into the first
                // branch. The plot area is then a square of side RecommendedHeight - 2 * Margin -
                // gap, centred on the rectangle's midpoint.
                if (_seriesList.GraphArea.GraphRectangle.Width >= _seriesList.GraphArea.GraphRectangle.Height)
                {
                    RecommendedWidth = _seriesList.GraphArea.GraphRectangle.Height * (5.0f / 3.0f);
                    RecommendedHeight = _seriesList.GraphArea.GraphRectangle.Height;
                }
                else if (_seriesList.GraphArea.GraphRectangle.Height > _seriesList.GraphArea.GraphRectangle.Width)
                {
                    RecommendedWidth = _seriesList.GraphArea.GraphRectangle.Width;
                    RecommendedHeight = _seriesList.GraphArea.GraphRectangle.Width * (3.0f / 5.0f);
                }

            //计算绘图区域
            graphArea = new RectangleF(
                _seriesList.GraphArea.GraphRectangle.Left + _seriesList.GraphArea.GraphRectangle.Width / 2.0f - RecommendedHeight / 2.0f + _seriesList.Margin + (gap / 2),
                _seriesList.GraphArea.GraphRectangle.Top + _seriesList.GraphArea.GraphRectangle.Height / 2 - RecommendedHeight / 2 + _seriesList.Margin + (gap / 2),
                RecommendedHeight  - _seriesList.Margin * 2 - gap,
                RecommendedHeight  - _seriesList.Margin * 2 - gap);

            //绘图区域的中心点
            Zero = new PointF(this.graphArea.Left + this.graphArea.Width / 2,
                this.graphArea.Top + this.graphArea.Height / 2);

            //计算每一个元素的角度 
            OneItemAngle = 360.0f / this.tempseries.items.Count;

            //计算顶点（相当于正上方）
            CenterTop = new PointF(Zero.X, Zero.Y - this.graphArea.Height / 2);

            // Pixels between neighbouring value rings: half the side divided by the ring count, so
            // a side of 200 with 5 rings gives 100 / 5 = 20.
            tempFactor.Axis.UnitPixel = this.graphArea.Height / 2 / tempFactor.Axis.itemCount;

            //如果是第一列指标才绘制雷达图的底部背景和外围的框
            if (ColumnIndex == 0)
            {
                // DrawDefaultRadar reads graphArea, Zero, OneItemAngle and UnitPixel, so it has to
                // stay after they are set; the check on column 0 means only the first column's
                // call paints the grid.
                DrawDefaultRadar();
            }

            //进入坐标轴及数据点的绘制
            xcount = 0;
            // Full-radius vertex of each item, used for the outer outline drawn after the loop.
            PointF[] pointXAxisArray = new PointF[tempseries.items.Count];
            //用于保存每个点的坐标
            PointF[] pointArray = new PointF[tempseries.items.Count];
            // Items go clockwise on screen, starting straight up at -90 degrees because y grows
            // downward; with 5 items OneItemAngle is 72, giving -90, -18, 54, 126 and 198.
            for (float angle = -90; angle < 270; angle += OneItemAngle)
            {
                // Stops once every item is placed, in case float rounding in the angle sum would
                // allow one more step before 270.
                if (xcount == this.tempseries.items.Count)
                {
                    break;
                }

                // The radius a below is the polar ellipse form with half the width and half the
                // height; since graphArea is square it reduces to half the side at any angle, e.g.
                // 200 * 200 / sqrt(200² * 4) = 100.
                SeriesItem tempItem = tempseries.items[xcount];


                //长轴
                double longAxis = graphArea.Width;
                //短轴
                double shortAxis = graphArea.Height;
                //r值比例算法
                double a = longAxis * shortAxis / Math.Sqrt((Math.Pow(longAxis, 2) * Math.Pow(Math.Sin(angle), 2) + Math.Pow(shortAxis, 2) * Math.Pow(Math.Cos(angle), 2)) * 4);

                // The checked text goes to float.Parse, which throws on non-numeric text. It
                // becomes a distance from the centre, UnitPixel * (YValue - MinUnitValue) /
                // Interval: with UnitPixel 20, Interval 10, MinUnitValue 0 and YValue 35 the point
                // sits 70 pixels out.
                string YValue = ChartUtility.CheckDataValidation(tempItem.YValue.ToString());

                //数据起点的大小存放的是数据的 倍率
                #region 原来算法
                float dataValue = float.Parse(YValue) * (float)(tempFactor.Axis.UnitPixel / tempFactor.Axis.Interval);
                //减去minValue以后的起点
                dataValue -= System.Convert.ToSingle(tempFactor.Axis.UnitPixel * (tempFactor.Axis.MinUnitValue / tempFactor.Axis.Interval));
                //绝对坐标点
                PointF point = new PointF((float)(a * Math.Cos(angle * Math.PI / 180)),
                                                    (float)(a * Math.Sin(angle * Math.PI / 180)));
                // point is this item's offset from the centre at full radius a; scaling it by
                // dataValue / a below moves the marker to the data distance along the same
                // direction.
                pointXAxisArray.SetValue(new PointF(Zero.X + point.X, Zero.Y + point.Y), xcount);
                //相对坐标点(根据数据长度算得)
                //算面雷达图的点的坐标(相对中心坐标)
                PointF markPoint = new PointF((float)(Zero.X + point.X * dataValue / a) - tempItem.Points.Width / 2,
                    (float)(Zero.Y + point.Y * dataValue / a) - tempItem.Points.Width / 2);

                //用于描点的矩形范围
                RectangleF markRect = new RectangleF(markPoint, new SizeF(tempItem.Points.Width, tempItem.Points.Width));
                #endregion

                // FigurePoint receives the marker's top-left corner, not its centre; pointArray
                // gets the centre, which becomes a vertex of the series polygon.
                tempItem.FigurePoint = markPoint;//先这里用一下FigurePoint属性，保存数据的描点范围
                //作为计算数据线的点集合
                pointArray.SetValue(new PointF(markRect.X + markRect.Width / 2, markRect.Y + markRect.Height / 2), xcount);

                #region 用于描点的颜色及点的类型
                // Points without their own colour use the series outline colour for the border and
                // the main colour for the fill.
                if (tempItem.Points.Color == Color.Empty)
                {
                    PenPoint = new Pen(tempOutLinePen.Color);
                    SolPoint = new SolidBrush(tempSol.Color);
                }
                else
                {
                    PenPoint = new Pen(tempItem.Points.Color);
                    SolPoint = new SolidBrush(tempItem.Points.Color);
                }
                // Marker borders always take the series line width, even when a point colour is
                // set.
                PenPoint.Width = tempOutLinePen.Width;

                // Hollow shapes draw the border and then fill white over it, so the fill covers
                // the inner half of the stroke; filled shapes do the same with the point colour.
                // Star and None draw nothing.
                switch (tempItem.Points.PointType)
                {
                    //空心圆
                    case PointType.Circle:
                        g.DrawEllipse(PenPoint, markRect);
                        g.FillEllipse(WhiteSol, markRect);
                        break;
                    //实心圆
                    case PointType.FillCircle:
                        g.DrawEllipse(PenPoint, markRect);
                        g.FillEllipse(SolPoint, markRect);
                        break;
                    //空心方块
                    case PointType.Rectangle:
                        g.DrawRectangle(PenPoint, markRect.X, markRect.Y, markRect.Width, markRect.Height);
                        g.FillRectangle(WhiteSol, markRect);
                        break;
                    //实心方块
                    case PointType.FillRectangle:
                        g.DrawRectangle(PenPoint, markRect.X, markRect.Y, markRect.Width, markRect.Height);
                        g.FillRectangle(SolPoint, markRect);
                        break;
                    //空心三角形
                    case PointType.Triangle:
                        // Upward triangle: apex at the top centre of markRect, base along its
                        // bottom edge.
                        PointF[] p1 = new PointF[3];
                        {
                            p1[0] = new PointF(markRect.X + (markRect.Width / 2), markRect.Y);
                            p1[1] = new PointF(markRect.X, markRect.Y + (markRect.Height));
                            p1[2] = new PointF(markRect.X + (markRect.Width), markRect.Y + (markRect.Height));
                        }
                        PointF[] pt1 = p1;

                        g.DrawPolygon(PenPoint, pt1);
                        g.FillPolygon(WhiteSol, pt1);
                        break;
                    //实心三角形
                    case PointType.FillTriangle:
                        PointF[] p2 = new PointF[3];
                        {
                            p2[0] = new PointF(markRect.X + (markRect.Width / 2), markRect.Y);
                            p2[1] = new PointF(markRect.X, markRect.Y + (markRect.Height));
                            p2[2] = new PointF(markRect.X + (markRect.Width), markRect.Y + (markRect.Height));
                        }
                        PointF[] pt2 = p2;

                        g.DrawPolygon(PenPoint, pt2);
                        g.FillPolygon(SolPoint, pt2);
                        break;
                    //星型
                    case PointType.Star:
                        break;
                    //图片
                    case PointType.Image:
                        // PointImage is used as a file path for Bitmap; the image is centred on
                        // the data point by its Width and Height and disposed right after drawing.
                        if (tempItem.Points.PointImage != null && tempItem.Points.PointImage.Trim().Length > 0)
                        {
                            PointImage = new Bitmap(tempItem.Points.PointImage);
                            g.DrawImage(PointImage, new PointF(markRect.X + markRect.Width / 2 - PointImage.Width / 2, markRect.Y + markRect.Height / 2 - PointImage.Height / 2));
                            PointImage.Dispose();
                        }
                        break;
                    case PointType.None:
                        break;
                }
                #endregion

                #region 绘画数据项坐标轴
                // Width and height are measured with the item's own label font; the extra 10
                // pixels are spacing.
                float tmpXLength = g.MeasureString(tempseries.items[xcount].Name, tempseries.items[xcount].Label.Font).Width + 10;    //多加的十个像素算是间距
                float tmpYLength = g.MeasureString(tempseries.items[xcount].Name, tempseries.items[xcount].Label.Font).Height;
                // Between -90 and 90 degrees labels start 10 pixels right of the vertex; straight
                // up or down they are centred; on the left half they end 10 pixels before it. -90
                // is always the first angle, while 90 is hit exactly only when the sum lands on
                // it, as with 4 items.
                if (angle > -90 && angle <= 0 || (angle >= 0 && angle < 90))
                {
                    tmpXLength = -10;
                }
                else if (angle == 90 || angle == -90)
                {
                    tmpXLength = tmpXLength / 2;
                }

                // The vertical shift is text height times sin(angle): the top label rises by its
                // full height to sit above the vertex, the bottom one drops, and those near 0 or
                // 180 degrees barely move.
                PointF txtWritePoint = new PointF(
                    (float)(Zero.X + a * Math.Cos(angle * Math.PI / 180) - tmpXLength),
                    (float)(Zero.Y + a * Math.Sin(angle * Math.PI / 180) + tmpYLength * Math.Sin(angle * Math.PI / 180)));

                string itemName = tempseries.items[xcount].Name;

                // Vertices and markers above are computed whether or not the names are shown.
                if (_seriesList.Radar.IsShowItemNames)
                {
                    g.DrawString(itemName, tempseries.Label.Font, TextSol, txtWritePoint);
                }
                #endregion
                xcount++;
            }

            #region 绘制数据坐标区
            //在雷达图中每个第一列的数据会以斜边的方式来绘制出形成一个锐角三角形
            //绘制用于描点的斜边
            if (_seriesList.Radar.ShapeType == RadarShapeType.Polygon2)
            {
                // For both polygon shapes the first column adds the outline through the
                // full-radius vertices; DrawDefaultRadar's rings stop one step short of it.
                if (ColumnIndex == 0)
                {
                    g.DrawPolygon(PP, pointXAxisArray);
                }

            }
            else if (_seriesList.Radar.ShapeType == RadarShapeType.Polygon1)
            {
                if (ColumnIndex == 0)
                {
                    //绘制用于描点的斜边
                    g.DrawPolygon(PP, pointXAxisArray);
                }
            }
            #endregion

            #region 描点（第二个参数用于绘制数据线）
            //线图
            if (tempseries.RadarType == RadarPointType.Line)
            {
                // Line joins the marker centres into a closed outline; Area draws that outline and
                // then fills over it.
                g.DrawPolygon(tempPen, pointArray);
            }
            //面图
            else if (tempseries.RadarType == RadarPointType.Area)
            {
                g.DrawPolygon(tempOutLinePen, pointArray);
                g.FillPolygon(tempSol, pointArray);
            }
            //饼图
            else if (tempseries.RadarType == RadarPointType.Pie)
            {
                // One wedge per item, OneItemAngle wide and started half a slice early so it is
                // centred on the item's direction, with the same data distance as the markers as
                // its radius; with 4 items the first wedge spans -135 to -45 degrees.
                int temp = 0;
                float helperChange = OneItemAngle / 2;
                for (float angle = -90 - helperChange; angle < 270 - helperChange; angle += OneItemAngle)
                {
                    //取数据起点大小
                    try
                    {
                        SeriesItem tempItem = this.tempseries.items[temp];
                        string YValue = ChartUtility.CheckDataValidation(tempItem.YValue.ToString());
                        float dataValue = float.Parse(YValue) * (float)(tempFactor.Axis.UnitPixel / tempFactor.Axis.Interval);
                        dataValue -= System.Convert.ToSingle(tempFactor.Axis.UnitPixel * (tempFactor.Axis.MinUnitValue / tempFactor.Axis.Interval));

                        // Horizontal half-axis scaled by width / height; the area is square, so it
                        // equals dataValue and every wedge is circular.
                        float dataXValue = graphArea.Width * dataValue / graphArea.Height;

                        RectangleF pieRect = new RectangleF(Zero.X - dataXValue, Zero.Y - dataValue, dataXValue * 2, dataValue * 2);

                        g.FillPie(tempSol, pieRect.X, pieRect.Y, pieRect.Width, pieRect.Height, angle, OneItemAngle);
                        g.DrawPie(tempOutLinePen, pieRect, angle, OneItemAngle);
                        temp++;
                    }
                    catch
                    { }
                }
            }
            #endregion


            #region 绘画数据线
            // Pen for the value axis and its ticks, built from the axis line settings and disposed
            // at the end of the method.
            Pen axisPen = new Pen(tempFactor.Axis.Line.LineColor);
            axisPen.DashCap = tempFactor.Axis.Line.DashCap;
            axisPen.DashStyle = tempFactor.Axis.Line.DashStyle;
            axisPen.EndCap = tempFactor.Axis.Line.EndCap;
            axisPen.StartCap = tempFactor.Axis.Line.StartCap;
            axisPen.Width = tempFactor.Axis.Line.LineWidth;
            // The value axis runs from the top of the plot area down to the centre, alongside the
            // labels drawn upward from the centre.
            if (tempFactor.Axis.Visible)
                g.DrawLine(axisPen, new PointF(graphArea.Left + graphArea.Width / 2, graphArea.Top), new PointF(graphArea.Left + graphArea.Width / 2, graphArea.Top + graphArea.Height / 2));

            // Walks itemCount + 1 levels: ring i lies UnitPixel * i inside the outer edge, while
            // label i sits UnitPixel * i above the centre.
            for (int i = 0; i < tempFactor.Axis.itemCount + 1; ++i)
            {
                //绘制数据线
                if (i > 0)
                {
                    // Rings shrink by UnitPixel on each side per step: with a 200 side and
                    // 20-pixel steps, i = 1 gives a 160 square and i = 5 collapses to the centre.
                    RectangleF helper = new RectangleF(
                        this.graphArea.X + tempFactor.Axis.UnitPixel * i,
                        this.graphArea.Y + tempFactor.Axis.UnitPixel * i,
                        this.graphArea.Width - tempFactor.Axis.UnitPixel * 2 * i,
                        this.graphArea.Height - tempFactor.Axis.UnitPixel * 2 * i);
                    if (_seriesList.Radar.ShapeType == RadarShapeType.Circle)
                    {
                        g.DrawEllipse(PP, helper);
                    }
                    // Ticks are 5 pixels long, left of the axis, at UnitPixel * (i - 1) below the
                    // top, so they run from the top edge down to one step above the centre.
                    if (tempFactor.Axis.Visible)
                        g.DrawLine(axisPen, new PointF(this.graphArea.Left + this.graphArea.Width / 2 - 5, this.graphArea.Y + tempFactor.Axis.UnitPixel * (i - 1)), new PointF(this.graphArea.Left + this.graphArea.Width / 2, this.graphArea.Y + tempFactor.Axis.UnitPixel * (i - 1)));
                }

                //绘制文本
                if (tempFactor.Axis.IsVisibleFigures)
                {
                    // LabelItems needs at least itemCount + 1 entries; label 0 sits at the centre
                    // and label itemCount at the top, each 3 pixels right of the axis.
                    using (SolidBrush sol = new SolidBrush(tempFactor.Axis.ForeColor))
                    {
                        g.DrawString(tempFactor.Axis.LabelItems[i].Text, tempFactor.Axis.LabelItems[i].Font, sol, new PointF(Zero.X + 3, Zero.Y - tempFactor.Axis.UnitPixel * i));
                    }
                }
            }

            axisPen.Dispose();
            #endregion

            // Returns the same Graphics that was stored before the call.
            return g;
        }

        /// <summary>
        /// 绘制雷达图的底部背景和外围的框
        /// </summary>
        private void DrawDefaultRadar()
        {
            // Resets the ramp direction; the loops below set it again before it is used.
            flag = -1;

            //长轴
            double longAxis = graphArea.Width;
            //短轴
            double shortAxis = graphArea.Height;

            // Alpha of the current ring in the Polygon2 branch, starting fully opaque.
            int alphs = 255;//累积值

            PointF[] pointArray;
            // Full-radius vertices for the Polygon1 shading, separate from the array DrawGraph
            // builds.
            PointF[] pointXAxisArray = new PointF[tempseries.items.Count];
            //雷达图的内圈
            if (_seriesList.Radar.ShapeType == RadarShapeType.Circle)
            {

                // Four copies of the disc, offset 3 to 6 pixels down and right with falling alpha,
                // form a drop shadow; the white disc and outline then cover all but the offset
                // edge.
                RectangleF rect = new RectangleF(
                    this.graphArea.X + 3, this.graphArea.Y + 3, this.graphArea.Width, this.graphArea.Height);
                RectangleF rect2 = new RectangleF(
                    this.graphArea.X + 4, this.graphArea.Y + 4, this.graphArea.Width, this.graphArea.Height);
                RectangleF rect3 = new RectangleF(
                    this.graphArea.X + 5, this.graphArea.Y + 5, this.graphArea.Width, this.graphArea.Height);
                RectangleF rect4 = new RectangleF(
                    this.graphArea.X + 6, this.graphArea.Y + 6, this.graphArea.Width, this.graphArea.Height);

                g.FillEllipse(new SolidBrush(Color.FromArgb(100, System.Drawing.Color.Gray)), rect);
                g.FillEllipse(new SolidBrush(Color.FromArgb(50, System.Drawing.Color.Gray)), rect2);
                g.FillEllipse(new SolidBrush(Color.FromArgb(30, System.Drawing.Color.Gray)), rect3);
                g.FillEllipse(new SolidBrush(Color.FromArgb(25, System.Drawing.Color.Gray)), rect4);

                g.FillEllipse(new SolidBrush(Color.White), this.graphArea);
                g.DrawEllipse(PP, this.graphArea);

                // Each item's sector gets the radar back colour at an alpha that climbs through
                // sectors starting at or before 90 degrees and falls after, kept within 0 ..
                // StarChartInnerCircleAlpha.
                if (_seriesList.Radar.FillBackground)
                {
                    //进入坐标轴及数据点的绘制
                    for (float angle = -90; angle < 270; angle += OneItemAngle)
                    {

                        if (angle > 90)
                        {
                            flag = -1;
                        }
                        else
                        {
                            flag = 1;
                        }
                        // The step is StarChartInnerCircleAlpha / item count in integer division;
                        // with 6 items the angles -90, -30, 30 and 90 each add a step, and 150 and
                        // 210 each take one away.
                        tranAngle += flag * Figures.StarChartInnerCircleAlpha / tempseries.items.Count;



                        // Keeps the alpha inside 0 .. StarChartInnerCircleAlpha even when the
                        // value left from an earlier call would overshoot.
                        if (tranAngle < 0)
                        {
                            tranAngle = 0;
                            flag = 1;
                        }

                        if (tranAngle >= Figures.StarChartInnerCircleAlpha)
                        {
                            tranAngle = Figures.StarChartInnerCircleAlpha;
                            flag = -1;
                        }

                        // Filling and then outlining each sector also draws the spoke lines from
                        // the centre.
                        SolidBrush sol = new SolidBrush(Color.FromArgb(tranAngle, _seriesList.Radar.BackColor));
                        g.FillPie(sol, this.graphArea.X, this.graphArea.Y, this.graphArea.Width, this.graphArea.Height, angle, OneItemAngle);
                        g.DrawPie(PP, this.graphArea, angle, OneItemAngle);
                        xcount++;
                    }
                }
            }
            else if (_seriesList.Radar.ShapeType == RadarShapeType.Polygon1)
            {
                // Builds rings at fraction t / itemCount of the full radius, t = 0 collapsing onto
                // the centre; with 4 rings and radius 100 they lie at 0, 25, 50 and 75, and the
                // 100 ring is the outline DrawGraph adds.
                for (int t = 0; t < tempFactor.Axis.itemCount; t++)
                {
                    xcount = 0;
                    pointArray = new PointF[tempseries.items.Count];
                    //进入坐标轴及数据点的绘制
                    for (float angle = -90; angle < 270; angle += OneItemAngle)
                    {
                        if (xcount == this.tempseries.items.Count)
                        {
                            break;
                        }


                        // Full radius for this direction; as in DrawGraph it equals half the
                        // square's side.
                        double r = longAxis * shortAxis / Math.Sqrt((Math.Pow(longAxis, 2) * Math.Pow(Math.Sin(angle), 2) + Math.Pow(shortAxis, 2) * Math.Pow(Math.Cos(angle), 2)) * 4);
                        double r2 = r / tempFactor.Axis.itemCount * t;

                        //相对坐标点(根据数据长度算得)
                        PointF markPoint = new PointF((float)(r2 * Math.Cos(angle * Math.PI / 180)),
                            (float)(r2 * Math.Sin(angle * Math.PI / 180)));
                        
                        //用于保存相对中心的近似 三角形 三角点 数组的坐标
                        pointArray.SetValue(new PointF(Zero.X + markPoint.X, Zero.Y + markPoint.Y), xcount);

                        //用于保存相对中心的近似 三角形 最大范围的坐标点
                        if (t == 0)
                        {
                            // Outer vertices are collected only on the first pass, since the
                            // triangle shading below needs all of them before any ring outline is
                            // drawn.
                            PointF maxMarkPoint = new PointF((float)(r * Math.Cos(angle * Math.PI / 180)),
                                (float)(r * Math.Sin(angle * Math.PI / 180)));
                            pointXAxisArray.SetValue(new PointF(Zero.X + maxMarkPoint.X, Zero.Y + maxMarkPoint.Y), xcount);
                        }
                        xcount++;
                    }

                    // Only on the first pass, shades a triangle from the centre to each
                    // consecutive pair of outer vertices, the last one closing back to the first.
                    // It uses the same alpha ramp as the circle, keyed on the angle of the later
                    // vertex.
                    if (t == 0)
                    {
                        int temp = 0;
                        for (float angle = -90; angle < 270; angle += OneItemAngle)
                        {
                            //绘制pointXAxisArray数组中各个三角形的内圈与中圈的连线
                            if (temp == this.tempseries.items.Count)
                            {
                                break;
                            }
                            // Triangle k joins the centre with outer vertices k-1 and k, spanning
                            // the wedge between those two items.
                            if (temp > 0)
                            {
                                //绘制pointXAxisArray数组形成的最大三角形中点与中圈的连线
                                g.DrawPolygon(PP, new PointF[] { Zero, pointXAxisArray[temp - 1], pointXAxisArray[temp] });

                                if (angle > 90)
                                {
                                    flag = -1;
                                }
                                else
                                {
                                    flag = 1;
                                }
                                tranAngle += flag * Figures.StarChartInnerCircleAlpha / tempseries.items.Count;

                                if (tranAngle < 0)
                                {
                                    tranAngle = 0;
                                    flag = 1;
                                }

                                if (tranAngle >= Figures.StarChartInnerCircleAlpha)
                                {
                                    tranAngle = Figures.StarChartInnerCircleAlpha;
                                    flag = -1;
                                }

                                SolidBrush sol = new SolidBrush(Color.FromArgb(tranAngle, _seriesList.Radar.BackColor));
                                using (sol)
                                {
                                    // The triangle outline is drawn either way; only its fill
                                    // depends on FillBackground.
                                    if (_seriesList.Radar.FillBackground)
                                    {
                                        g.FillPolygon(sol, new PointF[] { Zero, pointXAxisArray[temp - 1], pointXAxisArray[temp] });
                                    }
                                }
                            }
                            temp++;
                        }
                        // A single item has no pair to close, so the closing triangle is skipped.
                        if (tempseries.items.Count > 1)
                        {
                            PointF[] closing = new PointF[] { Zero, pointXAxisArray[tempseries.items.Count - 1], pointXAxisArray[0] };
                            g.DrawPolygon(PP, closing);
                            if (_seriesList.Radar.FillBackground)
                            {
                                // The closing triangle takes the alpha one step below the last
                                // one, floored at 0.
                                using (SolidBrush sol = new SolidBrush(Color.FromArgb(
                                    Math.Max(0, tranAngle - Figures.StarChartInnerCircleAlpha / tempseries.items.Count), _seriesList.Radar.BackColor)))
                                {
                                    g.FillPolygon(sol, closing);
                                }
                            }
                        }
                    }

                    //绘制用于描点的近似三角形
                    g.DrawPolygon(PP, pointArray);
                }
            }
            else if (_seriesList.Radar.ShapeType == RadarShapeType.Polygon2)
            {
                // Same rings as Polygon1 but without spokes; when FillBackground is set each ring
                // polygon gets its own alpha.
                for (int t = 0; t < tempFactor.Axis.itemCount; t++)
                {
                    xcount = 0;
                    pointArray = new PointF[tempseries.items.Count];
                    //进入坐标轴及数据点的绘制
                    for (float angle = -90; angle < 270; angle += OneItemAngle)
                    {
                        if (xcount == this.tempseries.items.Count)
                        {
                            break;
                        }


                        double r = longAxis * shortAxis / Math.Sqrt((Math.Pow(longAxis, 2) * Math.Pow(Math.Sin(angle), 2) + Math.Pow(shortAxis, 2) * Math.Pow(Math.Cos(angle), 2)) * 4);
                        double r2 = r / tempFactor.Axis.itemCount * t;

                        //相对坐标点(根据数据长度算得)
                        PointF markPoint = new PointF((float)(r2 * Math.Cos(angle * Math.PI / 180)),
                            (float)(r2 * Math.Sin(angle * Math.PI / 180)));

                        pointArray.SetValue(new PointF(Zero.X + markPoint.X, Zero.Y + markPoint.Y), xcount);

                        xcount++;
                    }



                    if (_seriesList.Radar.FillBackground)
                    {
                        // Alpha falls by 255 / itemCount per ring outward: with 5 rings 255 / 5 =
                        // 51, so t = 0 .. 4 gives 255, 204, 153, 102 and 51. Each fill covers its
                        // whole polygon, so the area near the centre also receives every larger
                        // ring's fill.
                        alphs = 255 - ((255 / (tempFactor.Axis.itemCount)) * t);
                        SolidBrush sol = new SolidBrush(Color.FromArgb(alphs, _seriesList.Radar.BackColor));
                        using (sol)
                        {
                            g.FillPolygon(sol, pointArray);
                        }
                    }

                    //绘制用于描点的近似三角形
                    g.DrawPolygon(PP, pointArray);
                }
            }
        }


        /// <summary>
        /// 释放画笔
        /// </summary>
        public override void Dispose()
        {
            // The null checks let Dispose run before DrawGraph has created these objects; only the
            // objects currently in the fields are released.
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempPen != null) tempPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (SolPoint != null) SolPoint.Dispose();
            if (PenPoint != null) PenPoint.Dispose();
            if (WhiteSol != null) WhiteSol.Dispose();
            if (PP != null) PP.Dispose();
        }

        /// <summary>
        /// 绘图轴数据
        /// </summary>
        public UnAxisFactors TempFactor
        {
            // Null until DrawGraph has run, then the axis settings of the last series drawn.
            get { return tempFactor; }
        } 
    }
}
