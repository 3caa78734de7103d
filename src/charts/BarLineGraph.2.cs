/*
 * Draws one series as a line or filled-area chart in which item values are laid out along the
 * horizontal axis and item X values or category slots down the vertical axis, with an optional 3D
 * depth. DrawGraph works on members inherited from BaseGraph: the current series, the series list,
 * the Graphics g and the shared pens and brushes. It returns that same Graphics after drawing. For
 * each depth layer it turns every item into a screen point while drawing the segments and the
 * per-segment fills, then fills the whole area as one polygon for series without NaN data, then
 * draws point markers, and on the last layer draws balloons. Dispose releases pens and brushes
 * that DrawGraph stores in the inherited fields, and TempFactor exposes the axis factors captured
 * by the most recent DrawGraph call.
 */
using System; 
using System.Collections.Generic; 
 
using System.Drawing; 
using System.Drawing.Drawing2D; 
 
using System.Windows.Forms; 
using System.Resources; 
 
 
using System.Collections;
namespace Drarevex.charts
{
	/// <summary>
	/// 折线图 Summary description for LineGraph.
	/// </summary>
    internal sealed class BarLineGraph : BaseGraph, ICoordinate
	{
		/// <summary>
		/// Axis factors of the series list, captured at the start of every DrawGraph call and read
		/// back through TempFactor; it stays null until DrawGraph has run once.
		/// </summary>
		AxisFactors tempFactor;

        //绘图需要的图形
        private Bitmap PointImage;
        /// <summary>
        /// Marker outline pen; the marker pass creates a new one for each item and disposes it when
        /// it finishes that item.
        /// </summary>
        private Pen PenPoint = null;
        /// <summary>
        /// Marker fill brush; the marker pass sets it for each item and always gives it the series
        /// main color, whatever the item's own point color is.
        /// </summary>
        private SolidBrush SolPoint = null;
		/// <summary>
		/// Always reports the Coordinate type, which fits DrawGraph's use of axis zero points, unit
		/// pixels and intervals to place every point.
		/// </summary>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;

		}
		//获取图表的坐标类型，此方法在一个序列中只调用一次
		public override CoordinativeDirection GetCoordinateDirection()
		{
			// Horizontal matches how DrawGraph places points: item values become X offsets from
			// the value axis zero, and item X values or category slots become Y offsets.
			return CoordinativeDirection.Horizontal;
		}
        /// <summary>
        /// Draws the current series (the inherited tempseries) into the inherited Graphics g and
        /// returns g. ColumnIndex is the series' position in the series list. It picks the palette
        /// color, sets this series' 3D offset, and decides whether a stacked series paints the
        /// floor face.
        /// </summary>
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // count is the lpoints slot for the next item and advances only when the item
            // enumerator yields an item, so lpoints[count] lines up with the loop index i while
            // the enumerator keeps pace with Count.
            int count = 0;
            float ThreeDCount = 0; //折线图3D立体值，初始值
            float FP_X = 0;
            float FP_Y = 0;
            float tempLeft = 0;
            // columncount is the number of series that come after this one in the list; multiplied
            // by the 3D depth, it shifts each series so the series sit one behind another.
            float columncount = 0;
            tempFactor = _seriesList.AxisFactor;
            // Picks the value axis for this series: AxisIndex 0 uses the main Y axis, and
            // AxisIndex n (n of 1 or more) uses the secondary axis AxisItems[n - 1]. The Axis
            // built on this line is replaced in both branches.
            Axis tempAxis = new Axis(AxisType.Ytype);
            if (tempseries.AxisIndex == 0)
                tempAxis = tempFactor.YAxis;
            else
                tempAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];

            // Holds one screen point per item, in item order. Segments read the previous entry
            // during the first pass, and the area polygon, the markers and the balloons read the
            // full array after that pass has filled it.
            PointF[] lpoints = new PointF[tempseries.items.Count];
            // Four-corner faces that close the 3D ribbon: npoints2 at the first point and npoints1
            // at the last. Corners 0 and 1 are set on the front layer (j 0) and corners 2 and 3 on
            // the back layer, so the faces are complete, and drawn, only on the last layer.
            PointF[] npoints1 = new PointF[4];
            PointF[] npoints2 = new PointF[4];

            // Derives the main, shadow and outline colors from the series color, transparency,
            // series position and palette; every pen and brush below takes its color from here.
            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);

            tempPen = new Pen(Colors.GraphColorItems.MainColor);
            tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            // The outline pen is half the series line width: a width of 4 gives 4 - 2 = 2, and a
            // width of 3 gives 1.5.
            tempOutLinePen.Width = tempseries.Line.LineWidth - tempseries.Line.LineWidth / 2f;

            // Plain lines take their dash style, dash cap and width from the series line settings;
            // area series draw their edge with a solid pen of fixed width 2.
            if (tempseries.AreaType != AreaType.LineArea)
            {
                tempPen.DashCap = tempseries.Line.DashCap;
                tempPen.DashStyle = tempseries.Line.DashStyle;
                tempPen.Width = tempseries.Line.LineWidth;
            }
            else
                tempPen.Width = 2;

            // The shadow pen, used for the Dark design, follows the dash settings but keeps the
            // Pen default width of 1.
            if (tempseries.AreaType != AreaType.LineArea)
            {
                tempShadowPen.DashCap = tempseries.Line.DashCap;
                tempShadowPen.DashStyle = tempseries.Line.DashStyle;
            }

            // Main, shadow and white brushes are stored in inherited fields; WhiteSol fills the
            // hollow marker shapes.
            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
            WhiteSol = new SolidBrush(Color.White);

            // FillpointNull holds the polygon being filled. It is a four-point trapezoid per
            // segment for series with NaN data, or it is replaced later by the whole-area outline.
            // FillpointNull1 collects the 3D floor face under the area.
            PointF[] FillpointNull = new PointF[4];
            PointF[] FillpointNull1 = new PointF[4];
            //得到折线图形的X和Y坐标所辐射的值
            if (_seriesList.IsShow3D)
            {
                // In 3D the depth is ThreeDstepDepth, and the layer loop below draws one layer per
                // depth step. Example: with 3 series, the series at ColumnIndex 0 gets columncount
                // 3 - 0 - 1 = 2.
                ThreeDCount = tempFactor.ThreeDstepDepth;
                columncount = _seriesList.SeriesCollection.Count - ColumnIndex - 1; ;
            }
            else
            {
                // Without 3D one layer is drawn and no series offset applies.
                ThreeDCount = 1;
                columncount = 0;
            }

            // Runs one pass per depth layer. Layer 0 is the front. The last layer, j ==
            // ThreeDCount - 1, completes the 3D faces and paints the fills and the balloons.
            // Without 3D the single layer is both the first and the last.
            for (int j = 0; j < ThreeDCount; j++)
            {
                count = 0;
                // Walks the items collection with a non-generic enumerator in step with index i;
                // an item is processed only when MoveNext succeeds.
                IEnumerator TempItemL = tempseries.items.GetEnumerator();
                for (int i = 0;i<tempseries.items.Count;i++ )
                {
                    if (TempItemL.MoveNext())
                    {
                    SeriesItem TempItem = (SeriesItem)TempItemL.Current;
                        // Gives an item's label the outline color when it has none. This writes to
                        // the item itself, so the color stays set for later draws.
                        if (TempItem.Label.ForeColor == Color.Empty)
                            TempItem.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

                        // Position comes from swapped fields: the item's YValue becomes the
                        // horizontal offset (tempX) and its XValue the vertical one (tempY). Both
                        // are checked against the main Y axis's logarithmic settings, even when
                        // the series uses a secondary axis.
                        double tempX = ChartUtility.CheckDataValidation4(TempItem.YValue.ToString(), _seriesList.AxisFactor.YAxis.Logarithmic, _seriesList.AxisFactor.YAxis.LogBase);
                        double tempY = ChartUtility.CheckDataValidation4(TempItem.XValue.ToString(), _seriesList.AxisFactor.YAxis.Logarithmic, _seriesList.AxisFactor.YAxis.LogBase);
                        // The pixel offset is the value times pixels per unit (UnitPixel /
                        // Interval), times the direction flag. Example: UnitPixel 40 and Interval
                        // 10 give 4 pixels per unit, so a value of 25 with a flag of 1 lands 100
                        // pixels from the axis zero.
                        float XFactor = tempFactor.FlagDirectionRight * ((float)(tempX) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                        // Applies the same scaling with the X axis factors for the vertical
                        // offset; this value decides FP_Y only when the X axis is not
                        // string-typed.
                        float YFactor = tempFactor.FlagDirectionTop * ((float)(tempY) * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));

                        //如果是时间格式的话单独处理
                        string TempDataTimeValue = "";
                        // On a date axis the horizontal offset is replaced by the time since the
                        // axis minimum: whole days on a Day axis, otherwise total minutes.
                        // Example: 1 day 2 hours 30 minutes gives 1 unit on a Day axis, or 1440 +
                        // 120 + 30 = 1590 units otherwise, each multiplied by UnitPixel /
                        // Interval.
                        if (tempAxis.DataType == AxisDataType.DateTime)
                        {
                            TempDataTimeValue = ChartUtility.CheckDateTimeDataValidation(TempItem.YDateTimeValue.ToString());
                            TimeSpan tsp = DateTime.Parse(TempDataTimeValue) - tempAxis.MinUnitDateTimeValue;
                            if (tempAxis.DateType == DateType.Day)
                                XFactor = tempFactor.FlagDirectionRight * (tsp.Days * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                            else
                                XFactor = tempFactor.FlagDirectionRight * ((tsp.Days * 24 * 60 + tsp.Hours * 60 + tsp.Minutes) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                        }

                        //断层情况
                        if (_seriesList.AxisFactor.IsScaleBreak)
                        {
                            float TempRealFactor = 0;
                            int count2 = 0;
                            float TempOldEnd = 0;
                            

                            // Ranges are walked in order and each one may overwrite tempX, so the
                            // last range the value falls in or lies above decides the position.
                            // The offset starts at the first range's start. Each later range adds
                            // its own start minus the previous range's end, held in TempOldEnd.
                            // Example with ranges 0-100 and 500-600 and a
                            // value of 550: the first range gives 0 + 550 - 100 = 450. The offset
                            // then becomes 400, and since 550 lies inside the second range the
                            // point lands at 400 units. This result replaces the date position
                            // computed above.
                            foreach (AxisScaleRange TempOption in tempAxis.AxisScaleRanges)
                            {
                                if (count2 == 0)
                                {
                                    TempRealFactor += (float)TempOption.RangeStart;
                                    TempOldEnd = (float)TempOption.RangeEnd;
                                }
                                else
                                {
                                    TempRealFactor += ((float)TempOption.RangeStart - TempOldEnd);
                                    TempOldEnd = (float)TempOption.RangeEnd;
                                }

                                //以断层的数据为主
                                if (TempItem.YValue >= TempOption.RangeStart && TempItem.YValue <= TempOption.RangeEnd)
                                {
                                    tempX = ChartUtility.CheckDataValidation2(TempRealFactor.ToString());
                                    XFactor = tempFactor.FlagDirectionRight * ((float)(tempX) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                                }
                                else if (TempItem.YValue > TempOption.RangeEnd)
                                {
                                    tempX = ChartUtility.CheckDataValidation2(Convert.ToString(TempRealFactor + TempItem.YValue - TempOption.RangeEnd));
                                    XFactor = tempFactor.FlagDirectionRight * ((float)(tempX) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                                }
                                count2++;
                            }

                           

                        }
                             
                        // In 3D on a string category axis, each item takes the middle of its
                        // category slot, UnitPixel * count + UnitPixel / 2, and the whole series
                        // is raised by (columncount + 1) * depth. Example: Zero.Y 400, UnitPixel
                        // 30, count 2, flag 1, columncount 2 and depth 5 give 400 - 75 - 15 = 310.
                        // On other axes the scaled XValue is used instead, and j + (columncount -
                        // 1) * depth is added to the Y coordinate.
                        if (_seriesList.IsShow3D)//3D时，得到的Y值为以每一个序列的宽度为idColumnIndex位置，其中PointsWidth三角形的个数，两个为一组，2指的是矩形的起始位置。
                            if (tempFactor.XAxis.DataType == AxisDataType.String)
                                FP_Y = tempAxis.Zero.Y - (tempFactor.XAxis.UnitPixel * count + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionTop - (columncount+1) * ThreeDCount;
                            else
                                FP_Y = tempAxis.Zero.Y - (YFactor - j - (columncount - 1) * ThreeDCount);
                        else
                            if (tempFactor.XAxis.DataType == AxisDataType.String)
                                FP_Y = tempAxis.Zero.Y - (tempFactor.XAxis.UnitPixel * count + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionTop;
                            else
                                FP_Y = tempAxis.Zero.Y - (YFactor - j);

                        // Each layer moves one pixel left per step of j, and the series moves
                        // right by (columncount + 1) * depth. Without 3D, j is 0, columncount is 0
                        // and the depth is 1, so X = Zero.X + XFactor + 1.
                        FP_X = tempAxis.Zero.X - j + XFactor + (columncount+1) * ThreeDCount;
                        // The stored point adds j to FP_Y. FigurePoint keeps FP_Y without that
                        // shift, and because it is overwritten on every layer it ends up holding
                        // the last layer's point.
                        lpoints.SetValue(new PointF(FP_X, FP_Y + j), count);
                        TempItem.FigurePoint = new PointF(FP_X, FP_Y);
                        //能过判断PointF.X能得到总个数和ColumnIndex进行比较为0的时候点中间的为0的值，为最后一个的时候就点为EndCap结束值
                        if (i == 1)
                        {
                            tempPen.StartCap = tempseries.Line.StartCap;
                            tempShadowPen.StartCap = tempseries.Line.StartCap;
                            tempOutLinePen.StartCap = tempseries.Line.StartCap;
                        }
                        else
                        {
                            tempPen.StartCap = LineCap.NoAnchor;
                            tempShadowPen.StartCap = LineCap.NoAnchor;
                            tempOutLinePen.StartCap = LineCap.NoAnchor;
                        }

                        // The segment that ends at the last item gets the series end cap.
                        if (i == tempseries.items.Count - 1)
                        {
                            tempPen.EndCap = tempseries.Line.EndCap;
                            tempShadowPen.EndCap = tempseries.Line.EndCap;
                            tempOutLinePen.EndCap = tempseries.Line.EndCap;
                        }
                        else
                        {
                            tempPen.EndCap = LineCap.NoAnchor;
                            tempShadowPen.EndCap = LineCap.NoAnchor;
                            tempOutLinePen.EndCap = LineCap.NoAnchor;
                        }
                        try
                        {
                            // Item 0 only records its point; its segment is drawn once the next
                            // item is reached.
                            if (i > 0)
                            {
                                //判断是否3D如果3D的话以第一层和最后一层画线
                                if ((_seriesList.IsShow3D && (j == 0 || j == ThreeDCount - 1)) || (!_seriesList.IsShow3D && tempseries.AreaType == AreaType.LineArea))
                                {
                                    // A segment that ends at a NaN point is not drawn with the
                                    // outline pen.
                                    if (!float.IsNaN(lpoints[i].Y))
                                    {
                                        g.DrawLine(tempOutLinePen, lpoints[i - 1], lpoints[i]);
                                    }
                                }
                                else
                                {
                                    //调整间距
                                    if (!_seriesList.IsShow3D)
                                    {
                                        //只有线宽大于2才可以画阴影
                                        if (tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2)
                                        {
                                            Pen TempShadowPen = new Pen(Color.FromArgb(40, Color.Black));
                                            try
                                            {
                                                TempShadowPen.Width = tempseries.Line.LineWidth;

                                                if (i == 0)
                                                    TempShadowPen.StartCap = tempseries.Line.StartCap;
                                                if (i == tempseries.items.Count - 1)
                                                    TempShadowPen.EndCap = tempseries.Line.EndCap;

                                                float tempCount = tempseries.Line.LineWidth - 2;
                                                g.DrawLine(TempShadowPen, new PointF(lpoints[i - 1].X + tempCount, lpoints[i - 1].Y + tempCount), new PointF(lpoints[i].X + tempCount, lpoints[i].Y + tempCount));
                                            }
                                            finally
                                            {
                                                if (TempShadowPen != null)
                                                    TempShadowPen.Dispose();
                                            }
                                        }
                                    }
                                    // The Dark design draws the line in the shadow color instead
                                    // of the main color.
                                    if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                                        g.DrawLine(tempShadowPen, lpoints[i - 1], lpoints[i]);
                                    else
                                        g.DrawLine(tempPen, lpoints[i - 1], lpoints[i]);
                                }
                            }
                            // Series with NaN data are filled one segment at a time, and a segment
                            // whose end point is NaN gets no fill. Series without NaN data get a
                            // single polygon after this loop.
                            if (tempseries.HasNanData)
                            {
                                if (!float.IsNaN(lpoints[i].Y))
                                {
                                    //画线及封闭块面
                                    if (tempseries.AreaType == AreaType.LineArea)
                                    {
                                        // Area faces are built only on the front and back layers.
                                        if (j == 0 || j == ThreeDCount - 1)
                                        {
                                            PointF tempPF = new PointF();
                                            // In 3D the baseline starts one depth step left of the
                                            // axis zero; the 2D branch resets it to Zero.X.
                                            float start = tempAxis.Zero.X - ThreeDCount;
                                            float end = tempAxis.Zero.X - ThreeDCount;
                                            if (!_seriesList.IsShow3D)
                                            {
                                                start = tempAxis.Zero.X;
                                                end = tempAxis.Zero.X;
                                                // Builds the 2D segment trapezoid from the previous
                                                // point, the current point nudged one pixel right,
                                                // and the baseline at Zero.X at the current and the
                                                // previous Y. Consecutive trapezoids share edges, so
                                                // together they cover the band between the line and
                                                // the zero line.
                                                FillpointNull.SetValue(lpoints[i - 1], 0);
                                                FillpointNull.SetValue(new PointF(lpoints[i].X + 1, lpoints[i].Y), 1);
                                                FillpointNull.SetValue(new PointF(start, lpoints[i].Y), 2);
                                                FillpointNull.SetValue(new PointF(start, lpoints[i - 1].Y), 3);

                                            }
                                            else
                                            {
                                                // Builds the 3D end faces. On the front layer,
                                                // corner 1 of each end face sits at end +
                                                // columncount * depth; on the back layer, corner 2
                                                // sits at start + (columncount + 1) * depth.
                                                // npoints2 closes the first item and npoints1 the
                                                // last.
                                                float tempFirstColumnCount1 = columncount;
                                                int tempDate = 1;
                                                if (j == 0)
                                                {
                                                    tempPF = new PointF(end + (tempFirstColumnCount1) * ThreeDCount, lpoints[i].Y);
                                                    if (i == 0)
                                                    {
                                                        npoints2.SetValue(lpoints[0], 0);
                                                        npoints2.SetValue(tempPF, 1);
                                                    }

                                                    if (i == lpoints.Length - 1)
                                                    {
                                                        npoints1.SetValue(lpoints[lpoints.Length - 1], 0);
                                                        npoints1.SetValue(tempPF, 1);
                                                    }
                                                }

                                                if (j == ThreeDCount - 1)
                                                {
                                                    tempPF = new PointF(start + (tempFirstColumnCount1 + tempDate) * ThreeDCount, lpoints[i].Y);
                                                    if (i == 0)
                                                    {
                                                        npoints2.SetValue(tempPF, 2);
                                                        npoints2.SetValue(lpoints[0], 3);

                                                        // The first-item face is filled and outlined when
                                                        // the value axis points Right, or for a series on a
                                                        // secondary axis; otherwise only its back edge is
                                                        // drawn.
                                                        if (tempAxis.Direction == AxisDirection.Right)
                                                        {
                                                            g.FillPolygon(tempShadowSol, npoints2, FillMode.Winding);
                                                            g.DrawPolygon(tempOutLinePen, npoints2);
                                                        }
                                                       
                                                        else
                                                        {
                                                            if(tempseries.AxisIndex > 0)
                                                            {
                                                                g.FillPolygon(tempShadowSol, npoints2, FillMode.Winding);
                                                                g.DrawPolygon(tempOutLinePen, npoints2);
                                                            }
                                                            g.DrawLine(tempOutLinePen, npoints2[2], npoints2[3]);
                                                        }
                                                          

                                                        // The floor face under the area is gathered from the
                                                        // baseline corners of both end faces, in the order
                                                        // npoints2[1], npoints2[2], npoints1[2],
                                                        // npoints1[1].
                                                        FillpointNull1.SetValue(npoints2[1], 0);
                                                        FillpointNull1.SetValue(npoints2[2], 1);
                                                    }



                                                    if (i == lpoints.Length - 1)
                                                    {
                                                        npoints1.SetValue(tempPF, 2);
                                                        npoints1.SetValue(lpoints[lpoints.Length - 1], 3);

                                                        FillpointNull1.SetValue(npoints1[2], 2);
                                                        FillpointNull1.SetValue(npoints1[1], 3);

                                                        // The floor is filled only when the X axis runs from
                                                        // the top or the value axis has a negative minimum
                                                        // or maximum. For stacked series only the series at
                                                        // ColumnIndex 0 fills it, so it is painted once.
                                                        if (tempFactor.XAxis.Direction == AxisDirection.Top || tempAxis.MinUnitValue < 0 || tempAxis.MaxUnitValue < 0)
                                                        {
                                                            if (_seriesList.StackType == StackType.None)
                                                            {
                                                                g.FillPolygon(tempShadowSol, FillpointNull1, FillMode.Winding);
                                                            }
                                                            else
                                                            {
                                                                if (ColumnIndex == 0)
                                                                    g.FillPolygon(tempShadowSol, FillpointNull1, FillMode.Winding);
                                                            }
                                                        }

                                                        // The last-item face is filled and outlined for a
                                                        // Left value axis or a secondary axis; otherwise
                                                        // only its back edge is drawn.
                                                        if (tempAxis.Direction == AxisDirection.Left)
                                                        {
                                                            g.FillPolygon(tempShadowSol, npoints1, FillMode.Winding);
                                                            g.DrawPolygon(tempOutLinePen, npoints1);
                                                        }
                                                        else
                                                        {
                                                            if (tempseries.AxisIndex > 0)
                                                            {
                                                                g.FillPolygon(tempShadowSol, npoints1, FillMode.Winding);
                                                                g.DrawPolygon(tempOutLinePen, npoints1);
                                                            }

                                                            g.DrawLine(tempOutLinePen, npoints1[2], npoints1[3]);
                                                        }




                                                    }
                                                }
                                                // Builds the 3D segment trapezoid with its baseline
                                                // at start + (ColumnIndex + 2 - series count) *
                                                // depth. Example: 3 series, ColumnIndex 0, depth 5
                                                // and Zero.X 100 put the baseline at 95 + (0 + 2 -
                                                // 3) * 5 = 90.
                                                FillpointNull.SetValue(lpoints[i - 1], 0);
                                                FillpointNull.SetValue(new PointF(lpoints[i].X, lpoints[i].Y), 1);
                                                FillpointNull.SetValue(new PointF(start + (ColumnIndex + 2 - _seriesList.SeriesCollection.Count) * ThreeDCount, lpoints[i].Y), 2);
                                                FillpointNull.SetValue(new PointF(start + (ColumnIndex + 2 - _seriesList.SeriesCollection.Count) * ThreeDCount, lpoints[i - 1].Y), 3);
                                            }

                                            // Gradation spans a rectangle that starts at the first
                                            // point and is as wide and high as the gap between the
                                            // first and last points. A zero side becomes 100
                                            // because LinearGradientBrush rejects an empty
                                            // rectangle. The 180 degree angle turns the
                                            // main-to-shadow blend around horizontally.
                                            if (tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
                                            {
                                                float width1 = Math.Abs(lpoints[0].X - lpoints[lpoints.Length - 1].X);
                                                float height1 = Math.Abs(lpoints[0].Y - lpoints[lpoints.Length - 1].Y);
                                                if (width1 == 0)
                                                    width1 = 100;
                                                if (height1 == 0)
                                                    height1 = 100;
                                                RectangleF Temp = new RectangleF(lpoints[0].X, lpoints[0].Y, width1, height1);
                                                LinearGradientBrush TempBrush1 = new LinearGradientBrush(Temp, Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 180);
                                                try
                                                {
                                                    // Fills are painted once, on the last layer.
                                                    if (j == ThreeDCount - 1)
                                                    {
                                                        g.FillPolygon(TempBrush1, FillpointNull, FillMode.Winding);
                                                    }
                                                }
                                                finally
                                                {
                                                    if (TempBrush1 != null)
                                                        TempBrush1.Dispose();
                                                }

                                            }
                                            else if (tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
                                            {
                                                // Shadow design: a copy of the polygon moved 2
                                                // pixels right and 2 up is filled in translucent
                                                // gray (alpha 200), in 2D only, and then the polygon
                                                // itself is filled in the main color.
                                                PointF[] tempFill = new PointF[FillpointNull.Length];

                                                for (int kl = 0; kl < FillpointNull.Length; kl++)
                                                {
                                                    tempFill.SetValue(new PointF(FillpointNull[kl].X + 2, FillpointNull[kl].Y - 2), kl);
                                                }

                                                if (j == ThreeDCount - 1)
                                                {
                                                    if (!_seriesList.IsShow3D)
                                                    {
                                                        SolidBrush grayShadowSol = new SolidBrush(Color.FromArgb(200, Color.Gray));
                                                        try
                                                        {
                                                            g.FillPolygon(grayShadowSol, tempFill, FillMode.Winding);
                                                        }
                                                        finally
                                                        {
                                                            if (grayShadowSol != null)
                                                                grayShadowSol.Dispose();
                                                        }
                                                    }
                                                    g.FillPolygon(tempSol, FillpointNull, FillMode.Winding);
                                                }
                                            }
                                            else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                                            {
                                                // Dark fills in the shadow color; any other design
                                                // fills in the main color.
                                                if (j == ThreeDCount - 1)
                                                    g.FillPolygon(tempShadowSol, FillpointNull, FillMode.Winding);
                                            }
                                            else
                                            {
                                                if (j == ThreeDCount - 1)
                                                    g.FillPolygon(tempSol, FillpointNull, FillMode.Winding);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Reached when a drawing step above throws; at i 0, for instance,
                            // reading lpoints[i - 1] throws. For a non-default LineNullType, a
                            // line bridges over point i - 1 from lpoints[i - 2] to lpoints[i]. Any
                            // exception here, including one from i below 2, is swallowed so
                            // drawing continues with the next item.
                            try
                            {
                                if (tempseries.LineNullType != LineNullType.Default)
                                {
                                    // Dash, DashDot and Dot map to the matching GDI+ dash styles,
                                    // and any other non-default type leaves the pen solid. Color
                                    // and width are set below to match the pen the segment would
                                    // have used, unless LineNullColor supplies a color.
                                    Pen tempNullPen = new Pen(Color.Empty);
                                    if (tempseries.LineNullType == LineNullType.Dash)
                                        tempNullPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                    else if (tempseries.LineNullType == LineNullType.DashDot)
                                        tempNullPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                    else if (tempseries.LineNullType == LineNullType.Dot)
                                        tempNullPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                                    if ((_seriesList.IsShow3D && (j == 0 || j == ThreeDCount - 1)) || (!_seriesList.IsShow3D && tempseries.AreaType == AreaType.LineArea))
                                    {
                                        tempNullPen.Color = (tempseries.LineNullColor == Color.Empty) ? tempOutLinePen.Color : tempseries.LineNullColor;
                                        tempNullPen.Width = tempOutLinePen.Width;
                                        g.DrawLine(tempNullPen, lpoints[i - 2], lpoints[i]);
                                    }
                                    else
                                    {
                                        if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                                        {
                                            tempNullPen.Color = (tempseries.LineNullColor == Color.Empty) ? tempShadowPen.Color : tempseries.LineNullColor;
                                            tempNullPen.Width = tempShadowPen.Width;
                                            g.DrawLine(tempNullPen, lpoints[i - 2], lpoints[i]);
                                        }
                                        else
                                        {
                                            tempNullPen.Color = (tempseries.LineNullColor == Color.Empty) ? tempPen.Color : tempseries.LineNullColor;
                                            tempNullPen.Width = tempPen.Width;
                                            g.DrawLine(tempNullPen, lpoints[i - 2], lpoints[i]);
                                        }
                                    }
                                    tempNullPen.Dispose();

                                }
                            }
                            catch
                            {

                            }
                        }

                        // Counts only items the enumerator returned, keeping count in step with
                        // the lpoints slot.
                        count++;
                    }
                }

                // Whole-area fill for series without NaN data, built from every point after the
                // first pass has placed them all.
                if (!tempseries.HasNanData)
                {
                    //画线及封闭块面
                    if (tempseries.AreaType == AreaType.LineArea)
                    {
                        // The polygon has 2n points: n baseline points in item order, then the n
                        // line points in reverse, so the outline runs along the baseline and back
                        // along the line. Example with 3 items: b0, b1, b2, p2, p1, p0.
                        FillpointNull = new PointF[lpoints.Length * 2];
                        // npoints1 is reset on the first layer only, so the corners set on layer 0
                        // survive until the last layer completes the face.
                        if (j == 0)
                            npoints1 = new PointF[4];
                        if (j == 0 || j == ThreeDCount - 1)
                        {
                            for (int k = 0; k < lpoints.Length; k++)
                            {
                                PointF tempPF = new PointF();
                                // Sets the baseline X. It is Zero.X in 2D. In 3D the front layer
                                // uses start + (columncount + 2) * depth and the back layer start
                                // + (columncount + 1) * depth, with start = Zero.X - depth.
                                // Example: Zero.X 100, depth 5 and columncount 2 give 115 in front
                                // and 110 at the back. With a depth of 1, layer 0 is also the last
                                // layer and takes the back value.
                                float start = tempAxis.Zero.X - ThreeDCount;
                                float end = tempAxis.Zero.X - ThreeDCount;
                                if (!_seriesList.IsShow3D)
                                {
                                    start = tempAxis.Zero.X;
                                    end = tempAxis.Zero.X;
                                    tempPF = new PointF(start, lpoints[k].Y);
                                }
                                else
                                {
                                    int tempDate = 1;

                                    if (j == 0)
                                    {
                                        tempPF = new PointF(start + (columncount + 2) * ThreeDCount, lpoints[k].Y);
                                        if (k == 0)
                                        {
                                            npoints2.SetValue(lpoints[k], 0);
                                            npoints2.SetValue(tempPF, 1);
                                        }

                                        if (k == lpoints.Length - 1)
                                        {
                                            npoints1.SetValue(lpoints[k], 0);
                                            npoints1.SetValue(tempPF, 1);
                                        }
                                    }

                                    if (j == ThreeDCount - 1)
                                    {
                                        tempPF = new PointF(start + (columncount + tempDate) * ThreeDCount, lpoints[k].Y);
                                        if (k == 0)
                                        {
                                            npoints2.SetValue(tempPF, 2);
                                            npoints2.SetValue(lpoints[0], 3);

                                            // In this path the first-item face is filled and
                                            // outlined for a Top value axis or a secondary axis,
                                            // and the last-item face for a Bottom value axis or a
                                            // secondary axis; otherwise only their back edges are
                                            // drawn.
                                            if (tempAxis.Direction == AxisDirection.Top)
                                            {
                                                g.FillPolygon(tempShadowSol, npoints2, FillMode.Winding);
                                                g.DrawPolygon(tempOutLinePen, npoints2);
                                            }
                                               
                                            else
                                            {
                                                if (tempseries.AxisIndex > 0)
                                                {
                                                    g.FillPolygon(tempShadowSol, npoints2, FillMode.Winding);
                                                    g.DrawPolygon(tempOutLinePen, npoints2);
                                                }
                                                g.DrawLine(tempOutLinePen, npoints2[2], npoints2[3]);
                                            }
                                               

                                            FillpointNull1.SetValue(npoints2[1], 0);
                                            FillpointNull1.SetValue(npoints2[2], 1);


                                        }

                                        if (k == lpoints.Length - 1)
                                        {
                                            npoints1.SetValue(tempPF, 2);
                                            npoints1.SetValue(lpoints[k], 3);

                                            if (tempAxis.Direction == AxisDirection.Bottom)
                                            {
                                                g.FillPolygon(tempShadowSol, npoints1, FillMode.Winding);
                                                g.DrawPolygon(tempOutLinePen, npoints1);
                                            }
                                            else
                                            {
                                                if (tempseries.AxisIndex > 0)
                                                {
                                                    g.FillPolygon(tempShadowSol, npoints1, FillMode.Winding);
                                                    g.DrawPolygon(tempOutLinePen, npoints1);
                                                }
                                                g.DrawLine(tempOutLinePen, npoints1[2], npoints1[3]);
                                            }

                                            // Takes the floor corners from both end faces. Under
                                            // the same condition as in the segment path, this path
                                            // also outlines the floor before filling it, again
                                            // once per stack.
                                            FillpointNull1.SetValue(npoints1[2], 2);
                                            FillpointNull1.SetValue(npoints1[1], 3);
                                            if (tempFactor.XAxis.Direction == AxisDirection.Top || tempAxis.MinUnitValue < 0 || tempAxis.MaxUnitValue < 0)
                                            {
                                                if (_seriesList.StackType == StackType.None)
                                                {
                                                    g.DrawPolygon(tempOutLinePen, FillpointNull1);
                                                    g.FillPolygon(tempShadowSol, FillpointNull1, FillMode.Winding);
                                                }
                                                else
                                                {
                                                    if (ColumnIndex == 0)
                                                    {
                                                        g.DrawPolygon(tempOutLinePen, FillpointNull1);
                                                        g.FillPolygon(tempShadowSol, FillpointNull1, FillMode.Winding);
                                                    }
                                                }
                                            }

                                        }

                                    }
                                }
                                FillpointNull.SetValue(tempPF, k);


                            }
                            // Appends the line points from last to first after the baseline
                            // points.
                            int count1 = lpoints.Length;
                            for (int k = lpoints.Length; k > 0; k--)
                            {
                                FillpointNull.SetValue(lpoints[k - 1], count1);
                                count1++;
                            }

                            // Uses the same design choices as the per-segment fills, but with
                            // FillMode.Alternate, under which regions the outline crosses an even
                            // number of times stay unfilled.
                            if (tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
                            {
                                float width1 = Math.Abs(lpoints[0].X - lpoints[lpoints.Length - 1].X);
                                float height1 = Math.Abs(lpoints[0].Y - lpoints[lpoints.Length - 1].Y);
                                if (width1 == 0)
                                    width1 = 100;
                                if (height1 == 0)
                                    height1 = 100;
                                RectangleF Temp = new RectangleF(lpoints[0].X, lpoints[0].Y, width1, height1);
                                LinearGradientBrush TempBrush1 = new LinearGradientBrush(Temp, Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 180);
                                try
                                {
                                    if (j == ThreeDCount - 1)
                                        g.FillPolygon(TempBrush1, FillpointNull, FillMode.Alternate);
                                }
                                finally
                                {
                                    if (TempBrush1 != null)
                                        TempBrush1.Dispose();
                                }
                                
                            }
                            else if (tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
                            {
                                PointF[] tempFill = new PointF[FillpointNull.Length];

                                for (int k = 0; k < FillpointNull.Length; k++)
                                {
                                    tempFill.SetValue(new PointF(FillpointNull[k].X + 2, FillpointNull[k].Y - 2), k);
                                }

                                if (j == ThreeDCount - 1)
                                {
                                    if (!_seriesList.IsShow3D)
                                    {
                                        SolidBrush grayShadowSol = new SolidBrush(Color.FromArgb(200, Color.Gray));
                                        try
                                        {
                                            g.FillPolygon(grayShadowSol, tempFill, FillMode.Alternate);
                                        }
                                        finally
                                        {
                                            if (grayShadowSol != null)
                                                grayShadowSol.Dispose();
                                        }

                                    }
                                    g.FillPolygon(tempSol, FillpointNull, FillMode.Alternate);
                                }
                            }
                            else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                            {
                                if(j == ThreeDCount - 1)
                                    g.FillPolygon(tempShadowSol, FillpointNull, FillMode.Alternate);
                            }
                            else
                            {
                                if (j == ThreeDCount - 1)
                                    g.FillPolygon(tempSol, FillpointNull, FillMode.Alternate);
                            }
                            
                        }
                    }
                }
                //画点，默认为实心，整个块休改颜色，为空心下面画白点

                count = 0;
                // The marker pass runs on every layer, so in 3D the markers are redrawn at each
                // layer's shifted point and the last layer's markers end up on top.
                IEnumerator TempItemP = tempseries.items.GetEnumerator();
                for (int i = 0; i < tempseries.items.Count; i++)
                {
                    if (!TempItemP.MoveNext())
                        continue;
                    SeriesItem TempItem = (SeriesItem)TempItemP.Current;
                    // A square of side Points.Width centered on the item's point; every marker
                    // shape is drawn inside it.
                    RectangleF rect = new RectangleF(lpoints[count].X - TempItem.Points.Width / 2f, lpoints[count].Y - TempItem.Points.Width / 2f, TempItem.Points.Width, TempItem.Points.Width);
                    // The marker outline takes the item's point color, or the shadow color when
                    // none is set. The fill is always the main color, and the outline width
                    // matches the series outline pen.
                    if (TempItem.Points.Color == Color.Empty)
                    {
                        PenPoint = new Pen(tempShadowPen.Color);
                        SolPoint = new SolidBrush(tempSol.Color);
                    }
                    else
                    {
                        PenPoint = new Pen(TempItem.Points.Color);
                        SolPoint = new SolidBrush(tempSol.Color);
                    }
                    PenPoint.Width = tempOutLinePen.Width;

                    // Hidden items draw no marker but still release the pen and advance count.
                    if (TempItem.Visible)
                    {
                        try
                        {
                            switch (TempItem.Points.PointType)
                            {
                                // Hollow shapes draw the outline and then fill white inside it.
                                case PointType.Circle:
                                    g.DrawEllipse(PenPoint, rect);
                                    g.FillEllipse(WhiteSol, rect);
                                    break;
                                case PointType.FillCircle:
                                    
                                    // Filled circles in 2D, with the line shadow effect on and a
                                    // line wider than 2, get a radial blend from a white center
                                    // out to the main color; in every other case they are filled
                                    // solid.
                                    if (!_seriesList.IsShow3D)
                                    {
                                        //只有线宽大于2才可以画阴影
                                        if (tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2)
                                        {

                                            GraphicsPath path = new GraphicsPath();
                                            path.AddEllipse(rect);
                                            PathGradientBrush TempBrush = new PathGradientBrush(path);
                                            try
                                            {
                                                TempBrush.CenterColor = Color.White;
                                                TempBrush.SurroundColors = new Color[] { Colors.GraphColorItems.MainColor };

                                                g.DrawEllipse(PenPoint, rect);
                                                g.FillEllipse(TempBrush, rect);
                                            }
                                            finally
                                            {
                                                if (TempBrush != null)
                                                    TempBrush.Dispose();
                                            }

                                        }
                                        else
                                        {
                                            g.DrawEllipse(PenPoint, rect);
                                            g.FillEllipse(SolPoint, rect);
                                        }
                                    }
                                    else
                                    {
                                        g.DrawEllipse(PenPoint, rect);
                                        g.FillEllipse(SolPoint, rect);
                                    }
                                    
                                    break;
                                case PointType.Rectangle:
                                    g.DrawRectangle(PenPoint, rect.X, rect.Y, rect.Width, rect.Height);
                                    g.FillRectangle(WhiteSol, rect);
                                    break;
                                case PointType.FillRectangle:
                                    g.DrawRectangle(PenPoint, rect.X, rect.Y, rect.Width, rect.Height);
                                    g.FillRectangle(SolPoint, rect);
                                    break;
                                case PointType.Triangle:
                                    // Triangles point up, with the apex at the top middle of the
                                    // square and the base along its bottom edge.
                                    PointF[] TempPoint = { new PointF(rect.X + rect.Width / 2, rect.Y), new PointF(rect.X, rect.Y + rect.Height), new PointF(rect.X + rect.Width, rect.Y + rect.Height) };
                                    g.DrawPolygon(PenPoint, TempPoint);
                                    g.FillPolygon(WhiteSol, TempPoint);
                                    break;
                                case PointType.FillTriangle:
                                    PointF[] TempPoint1 = { new PointF(rect.X + rect.Width / 2, rect.Y), new PointF(rect.X, rect.Y + rect.Height), new PointF(rect.X + rect.Width, rect.Y + rect.Height) };
                                    g.DrawPolygon(PenPoint, TempPoint1);
                                    g.FillPolygon(SolPoint, TempPoint1);
                                    break;
                                // Star and None draw nothing.
                                case PointType.Star:
                                    break;
                                case PointType.Image:
                                    // PointImage is used as a file path for a Bitmap, which is
                                    // drawn at its own pixel size and centered on the point; the
                                    // using block disposes it after drawing. A load failure is
                                    // swallowed by the catch below, leaving that item without a
                                    // marker.
                                    if (TempItem.Points.PointImage != null && TempItem.Points.PointImage.Trim().Length > 0)
                                    {
                                        using (PointImage = new Bitmap(TempItem.Points.PointImage))
                                            g.DrawImage(PointImage, new PointF(rect.X + rect.Width / 2 - PointImage.Width / 2, rect.Y + rect.Height / 2 - PointImage.Height / 2));
                                    }
                                    break;
                                case PointType.None:
                                    break;
                            }
                        }
                        catch { }
                    }
                    PenPoint.Dispose();
                    count++;
                }

                // Balloons are drawn once, on the last layer, centered on each item's point from
                // the final lpoints. The Graphics the drawer returns replaces g for the rest of
                // the method and is what DrawGraph returns.
                if (j == ThreeDCount - 1)
                {
                    IEnumerator TempItemD = tempseries.items.GetEnumerator();
                    for (int i = 0; i < tempseries.items.Count; i++)
                    {
                        if (TempItemD.MoveNext())
                        {
                            SeriesItem TempItem = (SeriesItem)TempItemD.Current;
                            RectangleF rect = new RectangleF(lpoints[i].X - TempItem.Points.Width / 2f, lpoints[i].Y - TempItem.Points.Width / 2f, TempItem.Points.Width, TempItem.Points.Width);

                            if (TempItem.Balloon != null)
                            {
                                TempItem.Balloon.X = rect.Left + rect.Width / 2;
                                TempItem.Balloon.Y = rect.Top + rect.Height / 2;
                                BallonoDrawer dr = new BallonoDrawer(TempItem.Balloon);
                                g = dr.DrawBalloon(g);
                            }

                        }
                    }
                }

            }
            // Returns the Graphics the series was drawn on, which may be the one handed back by
            // the balloon drawer.
            return g;

        }
        //销毁图形资源
        public override void Dispose()
        {

            // Releases the outline and shadow pens and the main and shadow brushes that DrawGraph
            // stored in the inherited fields. DrawGraph creates new ones on each call, so this
            // belongs after drawing.
            if (tempOutLinePen != null)
                tempOutLinePen.Dispose();
            if (tempShadowPen != null)
                tempShadowPen.Dispose();
            if (tempSol != null)
                tempSol.Dispose();
            if (tempShadowSol != null)
                tempShadowSol.Dispose();

        }
        /// <summary>
        /// Returns the axis factors used by the most recent DrawGraph call, or null before the
        /// first call.
        /// </summary>
        public AxisFactors TempFactor
        {
            get
            {
                return tempFactor;
            }
        }
	}
}
