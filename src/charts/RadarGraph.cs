/*
 * Draws one series of a radar chart with GDI+ onto the base class's Graphics g, inside a square
 * area centered in the chart rectangle. DrawGraph computes the square, its center and the angle
 * per item. For the first series only (ColumnIndex 0) it then asks DrawDefaultRadar to paint the
 * background grid. Next it walks the items clockwise from the top, placing a marker and a category
 * label for each, and draws the series as a line polygon, a filled area or value-scaled pie
 * sectors. It finishes with scale rings for circular shapes, axis ticks and scale labels. Fields
 * such as xcount, tranAngle and the pens are shared by both drawing methods, and Dispose releases
 * the pens and brushes left by the last call.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
namespace Drarevex.charts
{
    /// <summary>
    /// A chart without x/y coordinates: it reports UnCoordinate with no direction, and its value
    /// scale comes from the series' UnAxisFactor instead of an x/y axis pair.
    /// </summary>
    internal sealed class RadarGraph : BaseGraph,IUnCoordinate
    {
        /// <summary>
        /// Sign (+1 or -1) of the alpha step in DrawDefaultRadar; it is set for each sector from
        /// that sector's angle and flipped when tranAngle reaches a bound.
        /// </summary>
        private int flag = 1;
        /// <summary>
        /// Axis factors of the current series, read at the start of DrawGraph and exposed through
        /// TempFactor.
        /// </summary>
        private UnAxisFactors tempFactor;
        /// <summary>
        /// Size of a 5:3 box fitted into the chart rectangle; of the two, only the height is used
        /// below, to size the square graphArea.
        /// </summary>
        private float RecommendedWidth;
        private float RecommendedHeight;
        /// <summary>
        /// Outline pen and fill brush of the marker being drawn; both are replaced for every item,
        /// so after DrawGraph they hold the last item's objects, which Dispose releases.
        /// </summary>
        private Pen PenPoint;
        private SolidBrush SolPoint;
        /// <summary>
        /// Bitmap loaded from an item's image path and disposed right after it is drawn.
        /// </summary>
        private Bitmap PointImage;
        /// <summary>
        /// Center of graphArea; every spoke, polygon vertex, ring and scale label is placed
        /// relative to it.
        /// </summary>
        private PointF Zero;                  //原心
        private PointF CenterTop;             //圆心的最上点
        /// <summary>
        /// Index of the item being placed by the angle loops; DrawDefaultRadar advances it too, so
        /// DrawGraph resets it before its own loop.
        /// </summary>
        private int xcount = 0;
        /// <summary>
        /// Alpha of the current background sector, kept between 0 and
        /// Figures.StarChartInnerCircleAlpha; it is a field and is not reset in these methods, so a
        /// later call starts from the value the previous one left.
        /// </summary>
        private int tranAngle;    //每个series透明度渐进的角度


        /// <summary>
        /// For example, 5 items give 72 degrees, so the spokes sit at -90, -18, 54, 126 and 198
        /// degrees.
        /// </summary>
        private float OneItemAngle;           //每一个值角度所占的大小
        /// <summary>
        /// Square region of the radar, centered in the chart rectangle; it is built with equal
        /// width and height.
        /// </summary>
        private RectangleF graphArea;         //图表和文字区域
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.UnCoordinate;
        }
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.None;
        }
        /// <summary>
        /// Builds pens and brushes from the series colors, computes the geometry, then draws
        /// markers, labels, the series shape and the scale in that order, so each later layer
        /// paints over the earlier ones; it returns the same Graphics it drew on.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = tempseries.UnAxisFactor;
            // Constant deviation taken off the square's side and split evenly between both sides,
            // so the square stays centered.
            int deviationInFigures = Figures.StarChartEmpty;

            // Faint gray pen for grid lines, polygons and rings; it must exist before
            // DrawDefaultRadar is called, since that method draws with it too.
            PP = new Pen(Color.FromArgb(50, Color.Gray), 1f);
            TextSol = new SolidBrush(tempseries.Label.ForeColor);

            // Palette entry chosen from the series color, transparency, column index and palette
            // type; it supplies the main, outline and shadow colors used below.
            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
            tempPen = new Pen(Colors.GraphColorItems.MainColor);
            tempPen.Width = tempseries.Line.LineWidth;

            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            tempOutLinePen.Width = tempseries.Line.LineWidth;

            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

            WhiteSol = new SolidBrush(Color.White);

            #region 设定图表的推荐长高
            // Example: a 500x300 rectangle gives RecommendedHeight 300 (width 500); a 300x500 one
            // gives RecommendedHeight 180 (width 300).
            if (_seriesList.GraphArea.GraphRectangle.Width >= _seriesList.GraphArea.GraphRectangle.Height)
            {
                RecommendedWidth = _seriesList.GraphArea.GraphRectangle.Height * 5f / 3f;
                RecommendedHeight = _seriesList.GraphArea.GraphRectangle.Height;
            }
            else if (_seriesList.GraphArea.GraphRectangle.Height > _seriesList.GraphArea.GraphRectangle.Width)
            {
                RecommendedWidth = _seriesList.GraphArea.GraphRectangle.Width;
                RecommendedHeight = _seriesList.GraphArea.GraphRectangle.Width * 3f / 5f;
            }
            #endregion

            /*
             * 宽度必须是3:5
             */
            graphArea = new RectangleF(_seriesList.GraphArea.GraphRectangle.Left +
                _seriesList.GraphArea.GraphRectangle.Width / 2f-RecommendedHeight / 2f + _seriesList.Margin+deviationInFigures/2, _seriesList.GraphArea.GraphRectangle.Top +
                _seriesList.GraphArea.GraphRectangle.Height / 2f-RecommendedHeight / 2f + _seriesList.Margin+deviationInFigures/2,
                RecommendedHeight - _seriesList.Margin * 2 - deviationInFigures,
                RecommendedHeight - _seriesList.Margin * 2 - deviationInFigures);

            // The square above has side RecommendedHeight - 2*Margin - deviation, and its left and
            // top are offset so that its center equals the chart rectangle's center; with height
            // 300, margin 10 and no deviation the side is 280. Zero is that center.
            Zero = new PointF(graphArea.Left + graphArea.Width / 2f,
                graphArea.Top + graphArea.Height / 2f);
            //最重要的变量，其他变量的计算都基于此
            OneItemAngle = 360f / tempseries.items.Count;

            // Top point of the outer circle, straight above Zero.
            CenterTop = new PointF(Zero.X, Zero.Y - graphArea.Height / 2f);

            // Pixels per scale step: the radius divided into itemCount steps, e.g. a 200 px side
            // with 5 steps gives 20 px per step.
            tempFactor.Axis.UnitPixel = graphArea.Height / 2f / tempFactor.Axis.itemCount;


            #region 以默认值填充
            // Only the first series paints the background grid, so later series are drawn over it
            // instead of being covered by it.
            if (ColumnIndex == 0)
            {
                DrawDefaultRadar();
            }
            #endregion

            // DrawDefaultRadar moves xcount, so it is reset before the item loop.
            xcount = 0;
            // PolygonPoint holds the outer rim vertex of each spoke; PolygonPointq holds the
            // marker centers that form the series shape.
            PointF[] PolygonPoint = new PointF[tempseries.items.Count];
            PointF[] PolygonPointq = new PointF[tempseries.items.Count];
            Pen P;
            // i is the angle in degrees: the loop adds 1 and the end of the body adds OneItemAngle
            // - 1, so each pass moves exactly one item angle; the loop stops after items.Count
            // passes or once i reaches 270.
            for (float i = -90; i < 270; i++)
            {
                if (xcount == tempseries.items.Count)
                {
                    break;
                }
                SeriesItem item = tempseries.items[xcount];
                #region 计算每一个点的角度
                double width = (double)graphArea.Width;
                double height = (double)graphArea.Height;
                // Ellipse radius formula; because graphArea is square, width equals height and it
                // reduces to half the side for any i, e.g. side 280 gives r = 140.
                double r = width * height / Math.Sqrt((Math.Pow(width, 2) * Math.Pow(Math.Sin((double)i), 2) +
                    Math.Pow(height, 2) * Math.Pow(Math.Cos((double)i), 2)) * 4d);

                string ddd = ChartUtility.CheckDataValidation(item.YValue.ToString());
                // Distance from the center is (value - MinUnitValue) / Interval * UnitPixel,
                // computed in two steps; e.g. value 35, minimum 0, interval 10 and 20 px per step
                // give len 70.
                float len = float.Parse(ddd) * (float)(tempFactor.Axis.UnitPixel / tempFactor.Axis.Interval);
                //先计算出这部分坐标的长度,比如说1--10的单位，只写1--10之间的差,第一个就是多少
                len -= (float)(tempFactor.Axis.UnitPixel * (tempFactor.Axis.MinUnitValue / tempFactor.Axis.Interval));



                #endregion
                // Offset of the rim point for angle i in screen coordinates, where y grows
                // downward, so -90 points straight up.
                PointF point = new PointF((float)(r * Math.Cos(i * Math.PI / 180)),
                    (float)(r * Math.Sin(i * Math.PI / 180)));

                PolygonPoint.SetValue(new PointF(Zero.X + point.X, Zero.Y + point.Y), xcount);

                #region 图形点
                // Scales the rim offset by len/r to reach the value's distance, then shifts by
                // half the marker width so the marker square is centered on the value point.
                PointF Fpoint = new PointF(Zero.X + (float)(point.X * len / r) - item.Points.Width / 2f,
                    Zero.Y + (float)(point.Y * len / r) - item.Points.Width / 2f);//绘制图形点
                RectangleF figurePointRectangle = new RectangleF(Fpoint, new SizeF(item.Points.Width, item.Points.Width));
                // FigurePoint stores the marker's top-left corner, not its center.
                item.FigurePoint = Fpoint;

                // The marker center becomes the vertex of the series polygon.
                PolygonPointq.SetValue(new PointF(figurePointRectangle.X + figurePointRectangle.Width / 2,
                    figurePointRectangle.Y + figurePointRectangle.Height / 2), xcount);

                // An item without its own point color takes the series outline color for the pen
                // and the main color for the fill.
                if (item.Points.Color == Color.Empty)
                {
                    PenPoint = new Pen(tempOutLinePen.Color);
                    SolPoint = new SolidBrush(tempSol.Color);
                }
                else
                {
                    PenPoint = new Pen(item.Points.Color);
                    SolPoint = new SolidBrush(item.Points.Color);
                }
                PenPoint.Width = tempOutLinePen.Width;

                // Hollow shapes are outlined and then filled white; filled shapes use the point
                // fill brush instead of white.
                switch (item.Points.PointType)
                {
                    case PointType.Circle:              //空心圆
                        g.DrawEllipse(PenPoint, figurePointRectangle);
                        g.FillEllipse(WhiteSol, figurePointRectangle);
                        break;
                    case PointType.FillCircle:           //实心圆
                        g.DrawEllipse(PenPoint, figurePointRectangle);
                        g.FillEllipse(SolPoint, figurePointRectangle);
                        break;
                    case PointType.Rectangle:           //空心长方形
                        g.DrawRectangle(PenPoint, figurePointRectangle.X, figurePointRectangle.Y,
                            figurePointRectangle.Width, figurePointRectangle.Height);
                        g.FillRectangle(WhiteSol, figurePointRectangle);
                        break;
                    case PointType.FillRectangle:       //实心长方形
                        g.DrawRectangle(PenPoint, figurePointRectangle.X, figurePointRectangle.Y,
                            figurePointRectangle.Width, figurePointRectangle.Height);
                        g.FillRectangle(SolPoint, figurePointRectangle);
                        break;
                    case PointType.Triangle:            //空心三角形
                        // Triangle vertices: top middle, bottom left and bottom right of the
                        // marker square.
                        PointF[] _apPoints =
                    {
                        new PointF(figurePointRectangle.X+figurePointRectangle.Width/2f,figurePointRectangle.Y),
                        new PointF(figurePointRectangle.X,figurePointRectangle.Y+figurePointRectangle.Height),
                        new PointF(figurePointRectangle.X+figurePointRectangle.Width,figurePointRectangle.Y+figurePointRectangle.Height)
                    };
                        g.DrawPolygon(PenPoint, _apPoints);
                        g.FillPolygon(WhiteSol, _apPoints);
                        break;
                    case PointType.FillTriangle:        //实心三角形
                        PointF[] _apoints =
                    {
                        new PointF(figurePointRectangle.X+figurePointRectangle.Width/2f,figurePointRectangle.Y),
                        new PointF(figurePointRectangle.X,figurePointRectangle.Y+figurePointRectangle.Height),
                        new PointF(figurePointRectangle.X+figurePointRectangle.Width,figurePointRectangle.Y+figurePointRectangle.Height)
                    };
                        g.DrawPolygon(PenPoint, _apoints);
                        g.FillPolygon(SolPoint, _apoints);
                        break;
                    case PointType.Image:
                        // An image marker needs a non-blank path; the bitmap is loaded from that
                        // file, drawn with its center on the marker center, and disposed at once.
                        if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                        {
                            PointImage = new Bitmap(item.Points.PointImage);
                            g.DrawImage(PointImage, new PointF(figurePointRectangle.X + figurePointRectangle.Width / 2 - PointImage.Width / 2,
                                figurePointRectangle.Y + figurePointRectangle.Height / 2 - PointImage.Height / 2));
                            PointImage.Dispose();
                        }
                        break;
                    case PointType.None:
                        break;
                }

                #endregion

                #region 绘制分类文字
                // Label width plus 10 px padding, and label height, both measured with the item's
                // own label font.
                float xx = g.MeasureString(tempseries.items[xcount].Name, tempseries.items[xcount].Label.Font).Width + 10;
                float yy = g.MeasureString(tempseries.items[xcount].Name, tempseries.items[xcount].Label.Font).Height;


                // Right half (-90 < i < 90): xx = -10 starts the text 10 px right of the rim
                // point. At exactly -90 or 90 the text is centered on it. On the left half the
                // text ends 10 px left of it.
                if (i > -90 && i <= 0 || i >= 0 && i < 90)
                {
                    xx = -10;
                }
                else if (i == 90 || i == -90)
                {
                    xx = xx / 2f;
                }

                // The vertical offset yy * sin(i) lifts labels near the top by up to one text
                // height and lowers labels near the bottom, so the text stays off the rim.
                PointF text = new PointF((float)(Zero.X + r * Math.Cos(i * Math.PI / 180) - xx),
                   (float)(Zero.Y + r * Math.Sin(i * Math.PI / 180)+yy*Math.Sin(i*Math.PI/180)));

                string valueInfo = tempseries.items[xcount].Name;
                if (_seriesList.Radar.IsShowItemNames)
                {
                    g.DrawString(valueInfo, tempseries.Label.Font, TextSol, text);
                }

                #endregion
                xcount++;
                // Together with the loop's own increment this advances i by exactly OneItemAngle.
                i += OneItemAngle - 1;
            }

            #region 绘制刻度线和刻度文字
            {
                // For polygon shapes the first series closes the outer grid with the rim vertices,
                // since DrawDefaultRadar draws only the inner levels.
                if(_seriesList.Radar.ShapeType == RadarShapeType.Polygon2)
                {
                    if (ColumnIndex == 0)
                    {
                        g.DrawPolygon(PP, PolygonPoint);
                    }
                }
                else if(_seriesList.Radar.ShapeType == RadarShapeType.Polygon1)
                {
                    if (ColumnIndex == 0)
                    {
                        g.DrawPolygon(PP, PolygonPoint);
                    }
                }
                // Line outlines the marker-center polygon, Area outlines and fills it, and Pie
                // draws one sector per item instead.
                if (tempseries.RadarType == RadarPointType.Line)
                {
                    g.DrawPolygon(tempPen, PolygonPointq);
                }
                else if (tempseries.RadarType == RadarPointType.Area)
                {
                    g.DrawPolygon(tempOutLinePen, PolygonPointq);
                    g.FillPolygon(tempSol, PolygonPointq);
                }
                else if (tempseries.RadarType == RadarPointType.Pie)
                {
                    //饼状图
                    int indexNumber = 0;
                    // Sectors start half an item angle before each spoke so that each one is
                    // centered on its spoke; e.g. 4 items give 90-degree sweeps starting at -135,
                    // -45, 45 and 135.
                    float _angle = OneItemAngle / 2;
                    for (float i = -90 - _angle; i < 270 - _angle; i = i + OneItemAngle)
                    {
                        // An exception in one sector is swallowed and indexNumber is not advanced,
                        // so the next sector reads the same item.
                        try
                        {
                            // Same value-to-radius rule as the markers; since graphArea is square,
                            // initPositivePoint2 equals initPositivePoint and each sector is
                            // circular.
                            float initPositivePoint = (float.Parse(ChartUtility.CheckDataValidation(tempseries.items[indexNumber].YValue.ToString())))
                                * (float)(tempFactor.Axis.UnitPixel / tempFactor.Axis.Interval);
                            initPositivePoint -= (float)(tempFactor.Axis.UnitPixel * (tempFactor.Axis.MinUnitValue / tempFactor.Axis.Interval));

                            float initPositivePoint2 = graphArea.Width * initPositivePoint / graphArea.Height;
                            RectangleF aa = new RectangleF(Zero.X - initPositivePoint2,
                                Zero.Y - initPositivePoint, initPositivePoint2 * 2, initPositivePoint * 2);
                            g.FillPie(tempSol, aa.X, aa.Y, aa.Width, aa.Height, i, OneItemAngle);
                            g.DrawPie(tempOutLinePen, aa, i, OneItemAngle);
                            indexNumber++;
                        }
                        catch
                        {
                        }
                    }
                }




                // Axis pen built from the axis line style; it is disposed at the end of this
                // method.
                P = new Pen(tempFactor.Axis.Line.LineColor);
                P.DashCap = tempFactor.Axis.Line.DashCap;
                P.DashStyle = tempFactor.Axis.Line.DashStyle;
                P.EndCap = tempFactor.Axis.Line.EndCap;
                P.StartCap = tempFactor.Axis.Line.StartCap;
                P.Width = tempFactor.Axis.Line.LineWidth;
                // Axis line from the top edge of graphArea down to the center.
                if (tempFactor.Axis.Visible)
                {
                    g.DrawLine(P, new PointF(graphArea.Left + graphArea.Width / 2f, graphArea.Top),
                                  new PointF(graphArea.Left + graphArea.Width / 2f, graphArea.Top + graphArea.Height / 2f));
                }

                // Levels 0 to itemCount inclusive, so LabelItems needs itemCount + 1 entries. Ring
                // i is inset by i*UnitPixel on each side: with a 200 px side and 20 px steps,
                // rings 1 to 5 have radii 80, 60, 40, 20 and 0.
                for (int i = 0; i < tempFactor.Axis.itemCount + 1; i++)
                {
                    if (i > 0)
                    {
                        RectangleF ring = new RectangleF(graphArea.X + tempFactor.Axis.UnitPixel * i, graphArea.Y + tempFactor.Axis.UnitPixel * i,
                            graphArea.Width - tempFactor.Axis.UnitPixel * 2f * i, graphArea.Height - tempFactor.Axis.UnitPixel * 2f * i);
                        // Only circular shapes get rings here; polygon grids come from
                        // DrawDefaultRadar and the rim polygon above.
                        if (_seriesList.Radar.ShapeType == RadarShapeType.Star)
                        {
                            g.DrawEllipse(PP, ring);
                        }
                        else if (_seriesList.Radar.ShapeType == RadarShapeType.Contour)
                        {
                            g.DrawEllipse(PP, ring);
                        }
                        // 5 px tick left of the axis, (i-1) steps below the top edge, so the ticks
                        // run from the top edge to one step above the center.
                        if (tempFactor.Axis.Visible)
                        {
                            g.DrawLine(P, new PointF(graphArea.Left + graphArea.Width / 2f - 5f, graphArea.Y + tempFactor.Axis.UnitPixel * (i - 1)),
                                        new PointF(graphArea.Left + graphArea.Width / 2f, graphArea.Y + tempFactor.Axis.UnitPixel * (i - 1)));
                        }

                    }
                    // Label i sits 3 px right of the axis, i steps above the center, so level 0
                    // labels the center and the last label marks the top edge.
                    if (tempFactor.Axis.IsVisibleFigures)
                    {
                        using (SolidBrush sol = new SolidBrush(tempFactor.Axis.ForeColor))
                        {
                            g.DrawString(tempFactor.Axis.LabelItems[i].Text, tempFactor.Axis.LabelItems[i].Font, sol,
                            new PointF(Zero.X + 3, Zero.Y - tempFactor.Axis.UnitPixel * i));
                        }
                    }
                }
                P.Dispose();
                return g;
            }
            #endregion
        }

        /// <summary>
        /// Paints the background grid for the current shape from graphArea, Zero, OneItemAngle and
        /// PP, so DrawGraph must have set those first; it leaves xcount and tranAngle changed.
        /// </summary>
        private void DrawDefaultRadar()
        {
            flag = -1;
            double width = (double)graphArea.Width;
            double height = (double)graphArea.Height;

            PointF[] PolygonPoint;
            PointF[] PolygonPointXin = new PointF[tempseries.items.Count];
            #region 默认使用引入球  椭圆球体进行填充
            if (_seriesList.Radar.ShapeType == RadarShapeType.Star)
            {
                // Drop shadow: four copies offset 3 to 6 px down and right with alphas 100, 50, 30
                // and 25; the white disc drawn after them covers all but the offset edge.
                RectangleF g1 = new RectangleF(graphArea.X + 3, graphArea.Y + 3, graphArea.Width, graphArea.Height);
                RectangleF g2 = new RectangleF(graphArea.X + 4, graphArea.Y + 4, graphArea.Width, graphArea.Height);
                RectangleF g3 = new RectangleF(graphArea.X + 5, graphArea.Y + 5, graphArea.Width, graphArea.Height);
                RectangleF g4 = new RectangleF(graphArea.X + 6, graphArea.Y + 6, graphArea.Width, graphArea.Height);
                g.FillEllipse(new SolidBrush(Color.FromArgb(100, Color.Gray)), g1);
                g.FillEllipse(new SolidBrush(Color.FromArgb(50, Color.Gray)), g2);
                g.FillEllipse(new SolidBrush(Color.FromArgb(30, Color.Gray)), g3);
                g.FillEllipse(new SolidBrush(Color.FromArgb(25, Color.Gray)), g4);
                g.FillEllipse(new SolidBrush(Color.White), graphArea);

                g.DrawEllipse(PP, graphArea);

                if (_seriesList.Radar.FillBackground)
                {


                    // One pie sector per item, starting at each spoke angle and stepping
                    // OneItemAngle the same way as DrawGraph.
                    for (float angle = -90; angle < 270; angle++)
                    {
                        #region 背景一定的渐进
                        // Alpha rises by StarChartInnerCircleAlpha / items.Count (integer
                        // division) for sectors up to 90 degrees and falls after that, clamped to
                        // 0 and StarChartInnerCircleAlpha.
                        if (angle > 90)
                        {
                            flag = -1;
                        }
                        else
                        {
                            flag = 1;
                        }
                        tranAngle += (flag) * Figures.StarChartInnerCircleAlpha / tempseries.items.Count;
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
                        #endregion
                        SolidBrush S = new SolidBrush(Color.FromArgb(tranAngle, _seriesList.Radar.BackColor));

                        g.FillPie(S, graphArea.X, graphArea.Y, graphArea.Width, graphArea.Height, angle, OneItemAngle);
                        g.DrawPie(PP, graphArea, angle, OneItemAngle);

                        // xcount counts sectors here; DrawGraph resets it afterwards.
                        xcount++;
                        angle += OneItemAngle - 1;
                    }
                }


            }
            #endregion



            #region 默认使用 多边形进行填充
            else
            {
                // One polygon per scale level from 0 to itemCount - 1, with vertex radius r * it /
                // itemCount; the outermost level is drawn by DrawGraph from its rim vertices.
                if (_seriesList.Radar.ShapeType == RadarShapeType.Polygon1)
                {
                    for (int it = 0; it < tempFactor.Axis.itemCount; it++)
                    {
                        xcount = 0;
                        PolygonPoint = new PointF[tempseries.items.Count];
                        for (float i = -90; i < 270; i++)
                        {
                            if (xcount == tempseries.items.Count)
                            {
                                break;
                            }

                            // As in DrawGraph, r reduces to half the side of the square.
                            double r = width * height / Math.Sqrt((Math.Pow(width, 2) * Math.Pow(Math.Sin((double)i), 2) +
                                Math.Pow(height, 2) * Math.Pow(Math.Cos((double)i), 2)) * 4d);

                            // E.g. r 140 and 5 levels give radii 0, 28, 56, 84 and 112.
                            double r2 = r / tempFactor.Axis.itemCount * it;
                            PointF point = new PointF((float)(r2 * Math.Cos(i * Math.PI / 180)),
                                (float)(r2 * Math.Sin(i * Math.PI / 180)));
                            PolygonPoint.SetValue(new PointF(Zero.X + point.X, Zero.Y + point.Y), xcount);

                            // On the first level it also records the full-radius vertices used for
                            // the spoke triangles below.
                            if (it == 0)
                            {
                                PointF point1 = new PointF((float)(r * Math.Cos(i * Math.PI / 180)),
                           (float)(r * Math.Sin(i * Math.PI / 180)));
                                PolygonPointXin.SetValue(new PointF(Zero.X + point1.X, Zero.Y + point1.Y), xcount);
                            }
                            xcount++;
                            i += OneItemAngle - 1;
                        }
                        // Runs once: each pair of neighboring rim vertices forms a triangle with
                        // the center, which is outlined and, with FillBackground, filled using the
                        // ramping alpha.
                        if (it == 0)
                        {
                            int xgg = 0;
                            for (float i = -90; i < 270; i++)
                            {
                                if (xgg == tempseries.items.Count)
                                {
                                    break;
                                }


                                if (xgg > 0)
                                {
                                    PointF g1 = Zero;
                                    PointF g2 = PolygonPointXin[xgg - 1];
                                    PointF g3 = PolygonPointXin[xgg];
                                    g.DrawPolygon(PP, new PointF[] { g1, g2, g3 });
                                    #region 背景一定的渐进
                                    if (i > 90)
                                    {
                                        flag = -1;
                                    }
                                    else
                                    {
                                        flag = 1;
                                    }
                                    tranAngle += (flag) * Figures.StarChartInnerCircleAlpha / tempseries.items.Count;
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
                                    #endregion
                                    using (SolidBrush sol = new SolidBrush(Color.FromArgb(tranAngle, _seriesList.Radar.BackColor)))
                                    {
                                        if (_seriesList.Radar.FillBackground)
                                        {
                                            g.FillPolygon(sol, new PointF[] { g1, g2, g3 });
                                        }
                                    }
                                }
                                xgg++;
                                i += OneItemAngle - 1;
                            }
                            // The wrap-around triangle from the last vertex back to the first
                            // needs at least two items; its alpha is one step below the current
                            // value and never below 0.
                            if (tempseries.items.Count > 1)
                            {
                                PointF[] closing = new PointF[] { Zero, PolygonPointXin[tempseries.items.Count - 1], PolygonPointXin[0] };
                                g.DrawPolygon(PP, closing);
                                if (_seriesList.Radar.FillBackground)
                                {
                                    using (SolidBrush sol = new SolidBrush(Color.FromArgb(
                                        Math.Max(0, tranAngle - Figures.StarChartInnerCircleAlpha / tempseries.items.Count), _seriesList.Radar.BackColor)))
                                    {
                                        g.FillPolygon(sol, closing);
                                    }
                                }
                            }
                        }
                        g.DrawPolygon(PP, PolygonPoint);
                    }

                }
                else if (_seriesList.Radar.ShapeType == RadarShapeType.Polygon2)
                {
                    // Concentric polygons at radius r * it / itemCount, each filled with alpha 255
                    // - (255 / itemCount) * it; with 5 levels the alphas are 255, 204, 153, 102
                    // and 51, and the smaller polygons are painted first, so the larger, lighter
                    // ones go over them.
                    for (int it = 0; it < tempFactor.Axis.itemCount; it++)
                    {
                        xcount = 0;
                        PolygonPoint = new PointF[tempseries.items.Count];
                        for (float i = -90; i < 270; i++)
                        {
                            if (xcount == tempseries.items.Count)
                            {
                                break;
                            }
                            double r = (width * height / Math.Sqrt((Math.Pow(width, 2) * Math.Pow(Math.Sin((double)i), 2) +
                                Math.Pow(height, 2) * Math.Pow(Math.Cos((double)i), 2)) * 4d)) / tempFactor.Axis.itemCount * it;
                            PointF point = new PointF((float)(r * Math.Cos(i * Math.PI / 180)),
                                (float)(r * Math.Sin(i * Math.PI / 180)));
                            PolygonPoint.SetValue(new PointF(Zero.X + point.X, Zero.Y + point.Y), xcount);
                            xcount++;
                            i += OneItemAngle - 1;
                        }
                        if (_seriesList.Radar.FillBackground)
                        {
                            using (SolidBrush sol = new SolidBrush(Color.FromArgb(
                                255 - 255 / tempFactor.Axis.itemCount * it, _seriesList.Radar.BackColor)))
                            {
                                g.FillPolygon(sol, PolygonPoint);
                            }
                        }
                        g.DrawPolygon(PP, PolygonPoint);
                    }
                }
            }
            #endregion
        }



        #region Dispose方法
        /// <summary>
        /// Releases the pens and brushes held in fields after DrawGraph; the null checks let it run
        /// even when DrawGraph was never called.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if (tempPen != null)
            {
                tempPen.Dispose();
            }
            if (tempSol != null)
            {
                tempSol.Dispose();
            }
            if (SolPoint != null)
            {
                SolPoint.Dispose();
            }
            if (PenPoint != null)
            {
                PenPoint.Dispose();
            }
            if (WhiteSol != null)
            {
                WhiteSol.Dispose();
            }
            if (PP != null)
            {
                PP.Dispose();
            }
        }
        #endregion
        /// <summary>
        /// Faint gray grid pen built in DrawGraph and also used by DrawDefaultRadar.
        /// </summary>
        private Pen PP;
        /// <summary>
        /// Brush for the category labels, in the series label's fore color.
        /// </summary>
        private SolidBrush TextSol;
        /// <summary>
        /// Axis factors from the last DrawGraph call; null before the first call.
        /// </summary>
        public UnAxisFactors TempFactor
        {
            get
            {
                return tempFactor;
            }
        }
    }
}
