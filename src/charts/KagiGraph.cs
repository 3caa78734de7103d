/*
 * Draws one chart series as a stepped line with GDI+, turning each item's Y value (numeric,
 * date-time or scale-broken) into pixels on the series' chosen Y axis. DrawGraph first builds pens
 * and brushes from the series colours. For each depth layer it then computes one screen point per
 * item, expands those points into a stepped polyline and draws it; in 3D the front and back layers
 * are joined vertex to vertex. After the last layer it draws any balloons, and Dispose releases
 * the pens and brushes that DrawGraph created.
 */
using System;
using System.Drawing;
using System.Collections;
namespace Drarevex.charts
{
    /// <summary>
    /// 继承BaseGraph与ICoordinate抽象类与接口
    /// </summary>
    internal sealed class KagiGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors captured from the series list at the start of each DrawGraph call and
        /// exposed through TempFactor.
        /// </summary>
        private AxisFactors tempFactor;
        /// <summary>
        /// Screen point of each item for the layer currently being drawn, in series order.
        /// </summary>
        private PointF[] points;
        /// <summary>
        /// Stepped polyline built from points: 2n-1 vertices for n items, alternating item points
        /// and horizontal step ends.
        /// </summary>
        private PointF[] TotalPoints;

        #region 实现ICoordinate接口的公共方法
        /// <summary>
        /// 获取实例的坐标类型
        /// </summary>
        /// <returns></returns>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }
        /// <summary>
        /// 获取实例的坐标方向
        /// </summary>
        /// <returns></returns>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        #endregion

        /// <summary>
        /// 该重载方法由公共方法直接调用
        /// </summary>
        /// <param name="ColumnIndex">数据类的索引</param>
        /// <param name="SameColumnIndex">该数据类同类数据的索引</param>
        /// <returns>GDI+绘图对象</returns>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            int j = 0;
            float deep = 0;
            this.tempFactor = _seriesList.AxisFactor;
            Axis tmpyAxis = new Axis(AxisType.Ytype);
            // AxisIndex 0 selects the primary Y axis; any higher index n selects AxisItems[n-1].
            if (tempseries.AxisIndex == 0)
            {
                tmpyAxis = this.tempFactor.YAxis;
            }
            else
            {
                tmpyAxis = (Axis)this.tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }
            this.Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType);   //设置颜色
            this.tempOutLinePen = new Pen(this.Colors.GraphColorItems.OutLineColor);
            this.tempPen = new Pen(this.Colors.GraphColorItems.MainColor);
            this.tempPen.DashCap = tempseries.Line.DashCap;
            this.tempPen.DashStyle = tempseries.Line.DashStyle;
            this.tempPen.EndCap = tempseries.Line.EndCap;
            this.tempPen.StartCap = tempseries.Line.StartCap;

            // The series line width is applied only in 2D; in 3D every layer is drawn with the
            // pen's default width of one pixel.
            if (!_seriesList.IsShow3D)
                this.tempPen.Width = this.tempseries.Line.LineWidth;

            this.tempShadowPen = new Pen(this.Colors.GraphColorItems.ShadowColor);
            this.tempShadowPen.DashCap = tempseries.Line.DashCap;
            this.tempShadowPen.DashStyle = tempseries.Line.DashStyle;
            this.tempShadowPen.EndCap = tempseries.Line.EndCap;
            this.tempShadowPen.StartCap = tempseries.Line.StartCap;
            this.tempSol = new SolidBrush(this.Colors.GraphColorItems.MainColor);
            this.tempShadowSol = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);
            float j1 = 0;
            // In 3D, deep is the number of one-pixel layers and j1 offsets the series by its
            // column, e.g. column 1 of 3 series gives j1 = -2, so with deep 5 the series moves 10
            // pixels right and 10 pixels up.
            if (_seriesList.IsShow3D)
            {
                deep = this.tempFactor.ThreeDstepDepth;
                j1 = (ColumnIndex - this._seriesList.SeriesCollection.Count);
            }
            else
            {
                deep = 1;
                j1 = 0;
            }

            points = new PointF[tempseries.items.Count];
            // Every item adds a point and a step end, except the last one; an empty series gives a
            // length of -1 here, which throws, so at least one item is required.
            TotalPoints = new PointF[2 * tempseries.items.Count - 1];
            PointF[] pointx = new PointF[2 * tempseries.items.Count - 1];
            PointF[] pointy = new PointF[2 * tempseries.items.Count - 1];
            // One pass per layer; in 2D deep is 1, so this runs once.
            for (int i = 0; i < deep; i++)
            {
                j = 0;
                IEnumerator ie = tempseries.items.GetEnumerator();
                for (int j1_nut = 0; j1_nut < tempseries.items.Count; j1_nut++)
                {
                    if (ie.MoveNext())
                    {
                        SeriesItem item = ((SeriesItem)(ie.Current));

                        // Items without their own label colour take the outline colour.
                        if (item.Label.ForeColor == System.Drawing.Color.Empty)
                        {
                            item.Label.ForeColor = this.Colors.GraphColorItems.OutLineColor;
                        }

                        // Each item is centred in its column, e.g. with UnitPixel 40, j = 2,
                        // FlagDirectionRight 1 and no 3D offset, x = Zero.X + 100.
                        float pointxValue = this.tempFactor.Zero.X + (this.tempFactor.XAxis.UnitPixel * j + this.tempFactor.XAxis.UnitPixel / 2) * this.tempFactor.FlagDirectionRight - j1 * deep; //currentX
                        string yValue = ChartUtility.CheckDataValidation(item.YValue.ToString());//currentY
                        // Value to pixel distance from the axis zero, e.g. a value of 50 with
                        // UnitPixel 30 and Interval 10 gives 150 pixels, signed by
                        // FlagDirectionTop.
                        float tempYValue = this.tempFactor.FlagDirectionTop * (float.Parse(yValue) * (float)(tmpyAxis.UnitPixel / tmpyAxis.Interval));  //是相对数值
                        //check if datetime format
                        if (tmpyAxis.DataType == AxisDataType.DateTime)
                        {
                            TimeSpan ts = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString())) - tmpyAxis.MinUnitDateTimeValue;
                            //convert to pixel
                            if (tmpyAxis.DateType == DateType.Day)
                            {
                                tempYValue = (float)(this.tempFactor.FlagDirectionTop * ts.TotalDays * tmpyAxis.UnitPixel / tmpyAxis.Interval);
                            }
                            else if (tmpyAxis.DateType == DateType.Minute)
                            {
                                tempYValue = (float)(this.tempFactor.FlagDirectionTop * ts.TotalMinutes * tmpyAxis.UnitPixel / tmpyAxis.Interval);
                            }
                            else if (tmpyAxis.DateType == DateType.Second)
                            {
                                tempYValue = (float)(this.tempFactor.FlagDirectionTop * ts.TotalSeconds * tmpyAxis.UnitPixel / tmpyAxis.Interval);
                            }
                        }


                        //判断断点显示或者不显示
                        if (this._seriesList.AxisFactor.IsScaleBreak)
                        {
                            // breaknum adds up the first range's start plus the gap between each
                            // later range start and the previous range end; e.g. with ranges
                            // [0,100] and [500,600], a value of 550 first becomes 0+550-100 = 450,
                            // then, inside the second range, breaknum 0+400 = 400.
                            float breaknum = 0;
                            int numindex = 0;

                            float thetempvalue = 0;

                            // The ranges come from the primary Y axis even when the series uses
                            // another axis, and each matching range overwrites yValue, so the last
                            // one decides.
                            foreach (AxisScaleRange range in this._seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                if (numindex == 0)
                                {
                                    breaknum += (float)range.RangeStart;
                                    thetempvalue = (float)range.RangeEnd;
                                }
                                else
                                {
                                    breaknum += (float)range.RangeStart - thetempvalue;
                                    thetempvalue = (float)range.RangeEnd;
                                }

                                if ((item.YValue >= range.RangeStart) && (item.YValue <= range.RangeEnd))
                                {
                                    yValue = ChartUtility.CheckDataValidation(breaknum.ToString());
                                    tempYValue = this.tempFactor.FlagDirectionTop * (float.Parse(yValue) * (float)(tmpyAxis.UnitPixel / tmpyAxis.Interval));
                                }
                                else if (item.YValue > range.RangeEnd)
                                {
                                    yValue = ChartUtility.CheckDataValidation(Convert.ToString(breaknum + item.YValue - range.RangeEnd));
                                    tempYValue = this.tempFactor.FlagDirectionTop * (float.Parse(yValue) * (float)(tmpyAxis.UnitPixel / tmpyAxis.Interval));
                                }
                                numindex++;
                            }
                        }

                        //新运算
                        float pointyValue = tmpyAxis.Zero.Y - (tempYValue - i - j1 * deep);    //currentY
                        // Layer i moves the point i pixels left and i pixels down, which builds
                        // the depth; FigurePoint keeps x without that shift but its y includes it.
                        this.points.SetValue(new PointF(pointxValue - i, pointyValue), j);
                        item.FigurePoint = new PointF(pointxValue, pointyValue);
                        j++;
                    }
                }

                // Step expansion, e.g. for P0, P1, P2 the result is P0, (P0.X+U, P0.Y), P1,
                // (P1.X+U, P1.Y), P2; since P1.X = P0.X+U, each step end lies directly above or
                // below the next point, so DrawLines draws a horizontal run and then a vertical
                // riser.
                for (int j2 = 0; j2 < tempseries.items.Count * 2 - 1; j2++)
                {

                    int j1_s = j2 / 2;
                    if (j2 % 2 == 0)
                    {
                        this.TotalPoints.SetValue(this.points[j1_s], j2);

                    }
                    else
                    {
                        PointF curP2;

                        curP2 = new PointF(this.points[j1_s].X + tempFactor.XAxis.UnitPixel * tempFactor.FlagDirectionRight, points[j1_s].Y);

                        this.TotalPoints.SetValue(curP2, j2);

                    }
                }
                // Any exception thrown while drawing is caught and ignored, and the loop carries
                // on with the next layer and the balloons.
                try
                {
                    // The first and last layers are the edges, and in 2D they are the same single
                    // pass; in 3D the first layer's vertices are kept in pointx so the last pass
                    // can join each pair with a line, edges use the outline pen and inner layers
                    // use the main pen.
                    if (i == 0 || i == deep - 1)
                    {
                        if (i == 0)
                        {
                            for (int j1_s = 0; j1_s < TotalPoints.Length; j1_s++)
                            {
                                pointx.SetValue(TotalPoints[j1_s], j1_s);
                            }
                        }
                        if (i == deep - 1 && this._seriesList.IsShow3D == true)
                        {
                            for (int j1_s = 0; j1_s < TotalPoints.Length; j1_s++)
                            {
                                pointy.SetValue(TotalPoints[j1_s], j1_s);
                            }
                            for (int j1_s = 0; j1_s < pointx.Length; j1_s++)
                            {
                                g.DrawLine(this.tempOutLinePen, pointx[j1_s], pointy[j1_s]);
                            }
                        }

                        if (_seriesList.IsShow3D)
                            g.DrawLines(this.tempOutLinePen, this.TotalPoints);
                        else
                            g.DrawLines(this.tempPen, this.TotalPoints);

                    }
                    else
                    {
                        g.DrawLines(this.tempPen, this.TotalPoints);
                    }

                }
                catch
                { }
                // Balloons are placed only after the last layer, using that layer's shifted
                // points; the rectangle is centred on the point, so each balloon is anchored
                // exactly at the point.
                if (i == deep - 1)
                {
                    IEnumerator ie1 = tempseries.items.GetEnumerator();
                    for (int j2 = 0; j2 < this.tempseries.items.Count; j2++)
                    {
                        if (ie1.MoveNext())
                        {
                            SeriesItem item = ((SeriesItem)(ie1.Current));
                            RectangleF tempRect = new RectangleF(this.points[j2].X - item.Points.Width / 2, this.points[j2].Y - item.Points.Width / 2, item.Points.Width, item.Points.Width);
                            if (item.Balloon != null)
                            {
                                item.Balloon.X = tempRect.Left + tempRect.Width / 2;
                                item.Balloon.Y = tempRect.Top + tempRect.Height / 2;
                                BallonoDrawer balloonDrawer = new BallonoDrawer(item.Balloon);
                                // DrawBalloon returns the Graphics object that later drawing uses,
                                // and this method returns it at the end.
                                g = balloonDrawer.DrawBalloon(g);
                            }
                        }
                    }


                }

            }

            return g;
        }


        /// <summary>
        /// 公共方法，用以释放相关的各种GDI+对象。
        /// </summary>
        public override void Dispose()
        {
            // Each object is checked for null because Dispose can run before DrawGraph has created
            // any pens or brushes.
            if (this.tempOutLinePen != null)
                this.tempOutLinePen.Dispose();
            if (this.tempPen != null)
                this.tempPen.Dispose();
            if (this.tempShadowPen != null)
                this.tempShadowPen.Dispose();
            if (this.tempSol != null)
                this.tempSol.Dispose();
            if (this.tempShadowSol != null)
                this.tempShadowSol.Dispose();
        }

        /// <summary>
        /// 公共属性，代表AxisFactors实例
        /// </summary>
        public AxisFactors TempFactor
        {
            get
            {

                // Null until DrawGraph has run once.
                return tempFactor;
            }
        }
    }
}
