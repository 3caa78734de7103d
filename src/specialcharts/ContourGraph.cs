/*
 * Plots each series item as a filled dot whose color comes from the color map on AxisItems[0],
 * picked by the item's Z value rounded to that map's decimal places. In Coordinate mode a dot sits
 * at the pixel position of its X and Y values. In Polar mode it sits at angle XValue from straight
 * up, with radius taken from half YValue. Polar mode also plots each visible vector in the series
 * list as a black dot labelled with its Force. The polar square is computed at the first item and
 * kept in graphArea for later items and vectors. Brush and pen fields inherited from BaseGraph are
 * refilled per item and released in Dispose.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Drarevex.specialcharts
{
    /// <summary>
    /// ContourChart
    /// </summary>
    internal sealed class ContourGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// 记录创建坐标系对象
        /// </summary>
        private AxisFactors tempFactor = null;
        Bitmap PointImage;
        Pen PenPoint;
        SolidBrush SolPoint;
        /// <summary>
        /// RecommendedHeight holds 3/5 of the graph rectangle's shorter side, computed in Polar
        /// mode.
        /// </summary>
        float RecommendedWidth = 0.0f, RecommendedHeight = 0.0f;
        /// <summary>
        /// Square polar plot area, set when i is 0 and reused by later items and by the vector
        /// pass.
        /// </summary>
        RectangleF graphArea;
        Pen PP;
        /// <summary>
        /// 获取坐标类型
        /// </summary>
        /// <returns></returns>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }
        /// <summary>
        /// 获取坐标方向
        /// </summary>
        /// <returns></returns>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }
        /// <summary>
        /// 创建图形
        /// </summary>
        /// <param name="ColumnIndex"></param>
        /// <param name="SameColumnIndex"></param>
        /// <returns></returns>
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // Axis factors are captured first; the TempFactor property reads them back.
            tempFactor = _seriesList.AxisFactor;
            // Holds one entry per visible vector, sized by the larger of the item and vector counts.
            PointF[] ptall = new PointF[System.Math.Max(tempseries.items.Count,
                _seriesList.VectorList == null ? 0 : _seriesList.VectorList.Count)];
            // AxisIndex 0 selects the main Y axis and n selects AxisItems[n−1]; both branches
            // replace the placeholder axis. Polar mode always scales by the main Y axis.
            Axis _tempYAxis = new Axis(AxisType.Ytype);
            if (tempseries.AxisIndex == 0)
            {
                _tempYAxis = tempFactor.YAxis;
            }
            else
            {
                _tempYAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }
            int NTempColumns = 0;
            float nX = 0.0f;
            float threeDstepDepth = 0.0f, threeD = 0;
            // In 3D, threeD is ColumnIndex minus the series count; with ColumnIndex 1 and 3 series
            // it is −2, which moves Cartesian dots 2 × depth pixels right and down.
            if (_seriesList.IsShow3D)
            {
                threeDstepDepth = tempFactor.ThreeDstepDepth;
                threeD = ColumnIndex - _seriesList.SeriesCollection.Count;
            }
            else
            {
                threeDstepDepth = 1;
                threeD = 0f;
            }
            // This local array of Cartesian dot centers, indexed by NTempColumns, hides the PP pen
            // field, which the polar branch reaches through this.PP.
            PointF[] PP = new PointF[tempseries.items.Count];
            //计算颜色
            if (tempFactor.AxisItems[0].ColorMaps.IsAutoColorSet == true)
            {
                // With automatic colors, the color set is rebuilt from the map's max, min and
                // decimal places on every DrawGraph call.
                tempFactor.AxisItems[0].ColorMaps.ColorSet = ChartUtility.GetColorByFigues(
                    tempFactor.AxisItems[0].ColorMaps.MaxColorValue,
                    tempFactor.AxisItems[0].ColorMaps.MinColorValue,
                    tempFactor.AxisItems[0].ColorMaps.DecimalPoint);
            }
            for (int loopCounter = 0; loopCounter < threeDstepDepth; loopCounter++)
            {
                NTempColumns = 0;
                IEnumerator<SeriesItem> tempenum = tempseries.items.GetEnumerator() as IEnumerator<SeriesItem>;
                for (int i = 0; i < tempseries.items.Count; i++)
                {
                    if (tempenum.MoveNext())
                    {
                        SeriesItem item = tempenum.Current;
                        try
                        {
                            //处理等高线
                            double value = System.Math.Round(item.ZValue, tempFactor.AxisItems[0].ColorMaps.DecimalPoint);
                            if (tempFactor.AxisItems[0].ColorMaps.ColorSet.IndexOfKey(value) > 0)
                            {
                                item.ItemColor = tempFactor.AxisItems[0].ColorMaps.ColorSet[value];
                            }
                            else
                            {
                                double minValue = double.MaxValue;
                                double key = 0.0;
                                for (int k = 0; k < tempFactor.AxisItems[0].ColorMaps.ColorSet.Count; k++)
                                {
                                    double count = System.Math.Abs(tempFactor.AxisItems[0].ColorMaps.ColorSet.Keys[k] - value);
                                    if (count <= minValue)
                                    {
                                        minValue = count;
                                        key = tempFactor.AxisItems[0].ColorMaps.ColorSet.Keys[k];
                                    }
                                }
                                item.ItemColor = tempFactor.AxisItems[0].ColorMaps.ColorSet[key];
                            }
                        }
                        catch
                        {
                            // Any exception raised while choosing the color leaves the item gray.
                            item.ItemColor = Color.Gray;
                        }
                        // The chosen color is written onto the item itself and then passed through
                        // GraphColor with the series transparency.
                        if (item.ItemColor == Color.Empty)
                        {
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }
                        else
                        {
                            Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempPen = new Pen(Colors.GraphColorItems.MainColor);
                        tempPen.DashCap = tempseries.Line.DashCap;
                        tempPen.DashStyle = tempseries.Line.DashStyle;
                        tempPen.EndCap = tempseries.Line.EndCap;
                        tempPen.StartCap = tempseries.Line.StartCap;
                        tempPen.Width = tempseries.Line.LineWidth;
                        // This brush fills the dots in both modes.
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        #region TAG设置颜色
                        if (item.Label.ForeColor == Color.Empty) { item.Label.ForeColor = Colors.GraphColorItems.ShadowColor; }
                        #endregion
                        string strY = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        string strX = ChartUtility.CheckDataValidation(item.XValue.ToString());
                        // Offsets are value × UnitPixel/Interval with the axis direction flags; an
                        // X of 5 with UnitPixel 50 and Interval 10 lands 25 pixels from Zero.X.
                        float fY = tempFactor.FlagDirectionTop * float.Parse(strY) * (float)(_tempYAxis.UnitPixel / _tempYAxis.Interval);
                        float fX = tempFactor.FlagDirectionRight * float.Parse(strX) * (float)((float)(tempFactor.XAxis.UnitPixel) / (float)(tempFactor.XAxis.Interval));
                        if (_seriesList.ContourType == ContourType.Coordinate)
                        {
                            #region 获取X坐标值,并计算X轴不同类型偏差对高度的影响
                            if (tempFactor.XAxis.DataType == AxisDataType.String)
                            {
                                // String X axes ignore the X value and center the dot in slot
                                // NTempColumns.
                                nX = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * NTempColumns + (tempFactor.XAxis.UnitPixel) / 2.0f) * (tempFactor.FlagDirectionRight) - threeD * threeDstepDepth;
                            }
                            else
                            {
                                nX = tempFactor.Zero.X + (fX - loopCounter - threeD * threeDstepDepth);
                            }
                            #endregion
                            #region 绘制坐标点
                            // Y is measured from the selected axis's own zero line. The stored
                            // point is shifted left by loopCounter, while FigurePoint keeps the
                            // unshifted x, and the dot is a circle of diameter Points.Width
                            // centered on the stored point.
                            float tempnY = _tempYAxis.Zero.Y - (fY - loopCounter - threeD * threeDstepDepth);
                            PP.SetValue(new PointF(nX - loopCounter, tempnY), NTempColumns);
                            item.FigurePoint = new PointF(nX, tempnY);
                            RectangleF rect = new RectangleF(new PointF(
                                PP[NTempColumns].X - (item.Points.Width) / 2,
                                PP[NTempColumns].Y-(item.Points.Width)/2),
                                new SizeF(item.Points.Width, item.Points.Width));
                            g.FillEllipse(tempSol, rect.X, rect.Y, rect.Width, rect.Height);
                            #endregion
                        }
                        else if (_seriesList.ContourType == ContourType.Polar)
                        {
                            // The polar square is 3/5 of the shorter side, shrunk by 70 and kept
                            // centered; a 500×400 rectangle gives 240 and a 170-pixel square.
                            if (i == 0)
                            {
                                int Offset = 70;
                                if (_seriesList.GraphArea.GraphRectangle.Width >= _seriesList.GraphArea.GraphRectangle.Height)
                                {
                                    RecommendedHeight = _seriesList.GraphArea.GraphRectangle.Height * 3f / 5f;
                                }
                                else if (_seriesList.GraphArea.GraphRectangle.Height > _seriesList.GraphArea.GraphRectangle.Width)
                                {
                                    RecommendedHeight = _seriesList.GraphArea.GraphRectangle.Width * 3f / 5f;
                                }
                                graphArea = new RectangleF(_seriesList.GraphArea.GraphRectangle.Left + _seriesList.GraphArea.GraphRectangle.Width / 2 - RecommendedHeight / 2 + Offset / 2,
                                    _seriesList.GraphArea.GraphRectangle.Top + _seriesList.GraphArea.GraphRectangle.Height / 2 - RecommendedHeight / 2 + Offset / 2,
                                    RecommendedHeight - Offset, RecommendedHeight - Offset);
                            }

                            #region polar coordiate
                            // P1 is the rim vector at XValue − 90 degrees, so 0 points up and 90
                            // points right. Scaling it by fY/Radius puts the dot fY pixels from
                            // the center; XValue 90 and YValue 20 with UnitPixel 30 and Interval
                            // 10 give a dot 30 pixels right of the center.
                            double Radius = graphArea.Width;//极坐标绘图区域直径
                            Radius = Radius / 2;
                            strY = ChartUtility.CheckDataValidation((item.YValue / 2).ToString());
                            fY = float.Parse(strY) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval);
                            PointF P1 = new PointF((float)(Radius * System.Math.Cos((item.XValue - 90) * System.Math.PI / 180)), (float)(Radius * System.Math.Sin((item.XValue - 90) * System.Math.PI / 180)));
                            PointF P2 = new PointF(graphArea.Left + graphArea.Width / 2, graphArea.Top + graphArea.Height / 2);
                            PointF P3 = new PointF(P2.X + (float)(P1.X * fY / Radius)-item.Points.Width/2
                                , P2.Y + (float)(P1.Y * fY / Radius)-item.Points.Width/2);
                            RectangleF rect = new RectangleF(P3,new SizeF(item.Points.Width,item.Points.Width));
                            item.FigurePoint = P3;
                            g.FillEllipse(tempSol, rect.X, rect.Y, rect.Width, rect.Height);
                            // this.PP names the pen field, not the local point array.
                            this.PP = new Pen(Color.FromArgb(50, Color.Gray), 1);
                            #endregion
                        }
                        NTempColumns++;
                    }
                }
                //绘制矢量图
                if (_seriesList.ContourType == ContourType.Polar && _seriesList.VectorList != null
                    && _seriesList.VectorList.Count > 0)
                {
                    int vecnumber = 0;
                    foreach (Vector vec in _seriesList.VectorList)
                    {
                        if (vec.Visible)
                        {
                            #region polar coordiate
                            double Radius = graphArea.Width;//极坐标绘图区域直径
                            Radius = Radius / 2;
                            // A vector's radius uses half its Force and its angle uses Direction,
                            // scaled the same way as the items.
                            double fY = float.Parse(ChartUtility.CheckDataValidation((vec.Force/2).ToString())) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval);
                            PointF P1 = new PointF((float)(Radius * System.Math.Cos((vec.Direction - 90) * System.Math.PI / 180)), (float)(Radius * System.Math.Sin((vec.Direction - 90) * System.Math.PI / 180)));
                            PointF P2 = new PointF(graphArea.Left + graphArea.Width / 2, graphArea.Top + graphArea.Height / 2);
                            // Stores the rim point for this direction.
                            ptall.SetValue(new PointF(P2.X + P1.X, P2.Y + P1.Y), vecnumber);
                            // The 5-pixel black dot is offset by 2 to sit on the point, and its
                            // Force label is drawn 3 pixels left and 10 pixels above, in bold at
                            // the size of the first Y axis label.
                            PointF P3 = new PointF(P2.X + (float)(P1.X * fY / Radius) - 2, P2.Y + (float)(P1.Y * fY / Radius) - 2);
                            RectangleF re = new RectangleF(P3, new SizeF(5, 5));
                            g.FillEllipse(System.Drawing.Brushes.Black, re.X, re.Y, re.Width, re.Height);
                            g.DrawString(vec.Force.ToString(), new Font("굴림", tempFactor.YAxis.LabelItems[0].Font.Size, FontStyle.Bold), System.Drawing.Brushes.Black, new PointF(re.X - 3, re.Y - 10f));
                            vecnumber++;
                            #endregion
                        }
                    }
                }
            }
            return g;
        }
        #region 资源释放
        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {
            // Releases the pen and brush objects left in the shared fields by the last item drawn.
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
        }
        /// <summary>
        /// 获取CHART
        /// </summary>
        public AxisFactors TempFactor
        {
            // Returns the axis factors from the latest DrawGraph call, or null before it has run.
            get { return tempFactor; }
        }
        #endregion
    }
}
