/*
 * Draws a vertical error-bar chart: each item of the current series becomes a column, and on the
 * deepest layer a whisker is drawn around the column's value end or around the axis average.
 * DrawGraph first picks the Y axis the series is bound to and counts how many side-by-side column
 * slots share each category. It then walks the depth layers (one in 2D, ThreeDstepDepth in 3D)
 * and, within each layer, every item, drawing backgrounds, sides, front faces and finally
 * balloons. GetVarWidth turns the category slot width and that slot count into a column width.
 * Pens and brushes live in inherited fields that Dispose releases, and TempFactor exposes the axis
 * factors captured by the last DrawGraph call.
 */
using System;
using System.Collections.Generic;

using System.Web;

using System.Drawing;
using System.Drawing.Drawing2D;
using lichpoPrjt;

namespace Drarevex.charts
{
    /// <summary>
    /// Renderer treated as a vertical coordinate graph; it draws only the series in tempseries and
    /// reads the other series on the list just to size and place its columns.
    /// </summary>
    internal class ErrorBarGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors of the series list, copied at the start of DrawGraph; GetVarWidth and
        /// TempFactor read it, so GetVarWidth depends on DrawGraph having set it first.
        /// </summary>
        private AxisFactors tempFactor;

        #region ICoordinate 成员

        /// <summary>
        /// 图形类型为坐标
        /// </summary>
        /// <returns></returns>
        public override CoordinateType GetCoordinateType()   //坐标
        {
            // Reports that this graph is laid out on coordinate axes.
            return CoordinateType.Coordinate;
        }
        public override CoordinativeDirection GetCoordinateDirection()   //坐标方向
        {
            // Vertical: values grow along the Y axis and categories run along X, which matches the
            // column placement in DrawGraph.
            return CoordinativeDirection.Vertical;
        }


        /// <summary>
        /// 画图
        /// </summary>
        /// <returns></returns>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // Kept in the field so GetVarWidth and the TempFactor property see the same factors
            // used for this drawing.
            tempFactor = _seriesList.AxisFactor;

            Axis tempAxis = new Axis(AxisType.Ytype);
            // AxisIndex 0 binds the series to the primary Y axis; a higher value n picks
            // AxisItems[n - 1], so AxisIndex 2 uses AxisItems[1]. The Axis created above is
            // replaced on both paths.
            if (tempseries.AxisIndex == 0)
            {
                tempAxis = tempFactor.YAxis;
            }
            else
            {
                tempAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }
            int index = 0;
            float thick = 0;
            float PointX = 0;
            float PointY = 0;
            // One rectangle per item, indexed by item position; the balloon pass at the end reads
            // them back by that same position.
            RectangleF[] theRect = new RectangleF[tempseries.items.Count];
            int valCount = 0;
            float theWidth = 0;
            // Makes all stacked series on the list count as a single column slot.
            bool firstStackedSeries = false;


            System.Collections.Generic.IEnumerator<Series> val_SeriesEm =
            _seriesList.SeriesCollection.GetEnumerator();
            // Counts column slots per category: each plain column-like series takes its own slot,
            // while the stacked column types together take one, and only when extra axes exist.
            // For example two Column series plus one ErrorBar series give valCount 3, so each
            // column gets a third of the group width.
            for (int i_series = 0; i_series < _seriesList.SeriesCollection.Count; i_series++)
            {
                if (val_SeriesEm.MoveNext())
                {
                    Series theItem = val_SeriesEm.Current;

                    if (theItem.ChartType == ChartType.Circular || theItem.ChartType == ChartType.Column ||
                        theItem.ChartType == ChartType.Cone || theItem.ChartType == ChartType.ImageBar ||
                        theItem.ChartType == ChartType.ErrorBar || theItem.ChartType == ChartType.PylamidColumn)
                    {
                        valCount++;
                    }
                    else if (theItem.ChartType == ChartType.StackedColumn || theItem.ChartType == ChartType.StackedCircular)
                    {
                        if (_seriesList.AxisFactor.AxisItems.Count > 0 && _seriesList.AxisFactor.AxisItems.Count > 0)
                        {
                            if (!firstStackedSeries)
                            {
                                valCount++;
                            }

                            firstStackedSeries = true;
                        }
                    }
                }
            }

            index = 0; //背景三维最深层
            // In 3D the same column is drawn once per depth step, each pass shifted by one pixel;
            // in 2D a single pass draws everything.
            if (_seriesList.IsShow3D)
            {
                thick = tempFactor.ThreeDstepDepth;
            }
            else
            {
                thick = 1;
            }
            // Corner arrays per category: four are filled from the back face on layer 0, the other
            // four from the front face on the last 3D layer, and the front pass joins them with
            // edge lines.
            PointF[] buttomLeftPointArray = new PointF[tempFactor.XAxis.itemCount];
            PointF[] topRightPointArray = new PointF[tempFactor.XAxis.itemCount];
            PointF[] topPointArray = new PointF[tempFactor.XAxis.itemCount];
            PointF[] buttomPointArray = new PointF[tempFactor.XAxis.itemCount];
            PointF[] topLeftPointArray = new PointF[tempFactor.XAxis.itemCount];
            PointF[] bottomRightPointArray = new PointF[tempFactor.XAxis.itemCount];
            PointF[] rightPointArray = new PointF[tempFactor.XAxis.itemCount];
            PointF[] leftPointArray = new PointF[tempFactor.XAxis.itemCount];

            PointF tempButtomLeftPoint = new PointF();
            PointF tempBottomRight = new PointF();
            PointF tempTopLeft = new PointF();
            PointF tempTopRight = new PointF();
            PointF tempTop = new PointF();
            PointF tempRight = new PointF();
            PointF tempButtom = new PointF();
            PointF tempLeft = new PointF();

            // Layer 0 is the deepest and gets fills and error bars, middle 3D layers draw only
            // shadow outlines, and the last layer draws the front face and balloons. With thick 1
            // the only layer is 0, which the first branch takes, so the front-face branch never
            // runs in 2D.
            for (int z = 0; z < thick; z++)
            {
                // Restarting the index per layer makes every layer write the same slots of theRect
                // and the corner arrays.
                index = 0; //每个图形
                System.Collections.Generic.IEnumerator<SeriesItem> valueEm =
                    tempseries.items.GetEnumerator();
                for (int val = 0; val < tempseries.items.Count; val++)
                {
                    if (valueEm.MoveNext())
                    {
                        SeriesItem item = valueEm.Current;
                        #region 初始化工作
                        // An item without its own color takes the series color; ColumnIndex and
                        // the palette type are passed along with either choice.
                        if (item.ItemColor == Color.Empty)
                        {
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }
                        else
                        {
                            Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }

                        // A label with no color is given the outline color, which changes the item
                        // itself for any later drawing.
                        if (item.Label.ForeColor == Color.Empty)
                        {
                            item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }

                        // Recomputed per item because the width type is read from each item; the
                        // result is also written back to the item's column settings.
                        theWidth = GetVarWidth(valCount, item);
                        item.Column.Width = theWidth;
                        #endregion
                        #region tempOutLinePen

                        // The outline pen, shadow pen and both brushes are created anew for every
                        // item on every layer and stored in shared fields, which Dispose later
                        // releases.
                        if (tempseries.Column.Line.LineColor == Color.Empty)
                        {
                            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        }
                        else
                        {
                            tempOutLinePen = new Pen(tempseries.Column.Line.LineColor);
                        }

                        tempOutLinePen.DashCap = tempseries.Column.Line.DashCap;
                        tempOutLinePen.DashStyle = tempseries.Column.Line.DashStyle;
                        tempOutLinePen.EndCap = tempseries.Column.Line.EndCap;
                        tempOutLinePen.StartCap = tempseries.Column.Line.StartCap;
                        tempOutLinePen.Width = tempseries.Column.Line.LineWidth;



                        #endregion

                        #region tempShadowPen

                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);

                        #endregion

                        #region ColorBrush

                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                        #endregion


                        // Values that fail validation or are NaN are drawn as 0, giving a
                        // zero-height column that also skips the corner capture below.
                        string yValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        if (Double.IsNaN(item.YValue))
                        {
                            yValue = "0";
                        }
                        // Pixel height is the value times pixels per axis unit, signed by the axis
                        // direction flag. For example value 25 with UnitPixel 40 and Interval 10
                        // gives 100 px, and -25 gives -100.
                        float tall = tempFactor.FlagDirectionTop * (float.Parse(yValue) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                        // The rectangle size must be positive, so the sign is stripped here and
                        // the position below decides which side of the zero line the column sits
                        // on.
                        int sign = 1;
                        if (tall < 0)
                            sign = -1;

                        SizeF theSize;
                        theSize = new SizeF(theWidth, tall * sign);

                        RectangleF tempRect = new Rectangle();

                        if (_seriesList.IsShow3D)
                        {

                            // 3D: the column is centered in its category slot and shifted one
                            // pixel left per depth step, and series move by whole depth widths
                            // according to ColumnIndex. For example with 3 series, thick 5 and
                            // ColumnIndex 1 the term is (1 - 3) * 5 = -10, moving the column 10 px
                            // right before the z shift.
                            PointX = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * index + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - z - theWidth / 2 -
                                (ColumnIndex - _seriesList.SeriesCollection.Count) * thick;

                            // Y moves down with z and with the same series offset, mirroring the X
                            // shift so the layers recede diagonally; negative heights start at the
                            // zero line, positive ones end there.
                            if (tall < 0)
                            {
                                PointY = tempAxis.Zero.Y + z + (ColumnIndex - _seriesList.SeriesCollection.Count) * thick;
                            }
                            else
                            {
                                PointY = tempAxis.Zero.Y - tall + z + (ColumnIndex - _seriesList.SeriesCollection.Count) * thick;

                            }
                            tempRect = new RectangleF(new PointF(PointX, PointY), theSize);
                        }
                        else
                        {
                            #region 计算相对应的点
                            // 2D: the group of valCount columns is centered on the slot and this
                            // series takes position SameColumnIndex in it. For example UnitPixel
                            // 40, category 2, FlagDirectionRight 1, width 12 and valCount 2 start
                            // the group at 88 from XMinus.X, and SameColumnIndex 1 starts this
                            // column at 100.
                            PointX = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * index + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight -

                                theWidth * valCount / 2 + SameColumnIndex * theWidth;

                            // Negative heights hang down from the zero line and positive ones end
                            // on it; z is always 0 in 2D, so subtracting it changes nothing here.
                            if (tall < 0)
                            {
                                PointY = tempAxis.Zero.Y;
                            }
                            else
                            {
                                PointY = tempAxis.Zero.Y - (tall - z);
                            }

                            tempRect = new RectangleF(new PointF(PointX, PointY), theSize);
                            #endregion
                        }

                        #region 计算各组的计算点

                        // FigurePoint is set to a point on one end of the column, chosen by value
                        // sign and axis direction; with an X axis neither at the bottom nor at the
                        // top it keeps its earlier value.
                        if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            if (item.YValue < 0)
                            {
                                item.FigurePoint = new PointF(PointX, PointY - tall);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(PointX, PointY);
                            }
                        }
                        else if (tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            if (item.YValue < 0)
                            {
                                item.FigurePoint = new PointF(PointX, PointY);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(PointX, PointY - tall);
                            }
                        }
                        #endregion

                        // Stored at index so the balloon pass can reuse it; each layer overwrites
                        // the rectangle of the previous one.
                        theRect.SetValue(tempRect, index);
                        #region 画出图形
                        // Zero-height columns leave their corner slots at default points.
                        if (tall != 0)
                        {
                            #region 初始化点
                            {
                                // Layer 0 records the back face; in 3D the last layer records the
                                // front face in matching order, so each back corner array lines up
                                // element by element with the front array it is joined to.
                                if (z == 0)
                                {
                                    tempButtomLeftPoint = new PointF(tempRect.X,
                                           tempRect.Y);
                                    tempTopLeft = new PointF(tempRect.X + tempRect.Width, tempRect.Y);
                                    tempTopRight = new PointF(tempRect.X + tempRect.Width,
                                        tempRect.Y + tempRect.Height);
                                    tempBottomRight = new PointF(tempRect.X,
                                        tempRect.Y + tempRect.Height);

                                    buttomLeftPointArray.SetValue(tempButtomLeftPoint, index);
                                    topRightPointArray.SetValue(tempTopLeft, index);
                                    topPointArray.SetValue(tempTopRight, index);
                                    leftPointArray.SetValue(tempBottomRight, index);
                                }
                                else if (_seriesList.IsShow3D && z == thick - 1)
                                {
                                    tempButtom = new PointF(tempRect.X,
                                           tempRect.Y);
                                    tempRight = new PointF(tempRect.X + tempRect.Width, tempRect.Y);
                                    tempTop = new PointF(tempRect.X + tempRect.Width,
                                        tempRect.Y + tempRect.Height);
                                    tempLeft = new PointF(tempRect.X,
                                        tempRect.Y + tempRect.Height);

                                    buttomPointArray.SetValue(tempButtom, index);
                                    rightPointArray.SetValue(tempRight, index);
                                    bottomRightPointArray.SetValue(tempTop, index);
                                    topLeftPointArray.SetValue(tempLeft, index);
                                }

                            }

                            #endregion
                        }

                        // Invisible items still update rectangles, corners and FigurePoint but
                        // draw nothing.
                        if (item.Visible)
                        {
                            if (z == 0)  //最深一度画背景
                            {
                                // Fill style: Normal uses the main color, Gradation a vertical
                                // blend from main to shadow color, Dark the shadow color, and
                                // Shadow a translucent black copy offset 3 px right and down (2D
                                // only) under a main-color fill.
                                if (item.Column.DesignType == AreaDesignType.Normal)
                                {
                                    g.FillRectangle(tempSol, theRect[index]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Gradation)
                                {
                                    // A zero-height rectangle makes the gradient brush constructor
                                    // throw; the empty catch then leaves the column unfilled.
                                    try
                                    {
                                        LinearGradientBrush lgb =
                                            new LinearGradientBrush(theRect[index], Colors.GraphColorItems.MainColor,
                                            Colors.GraphColorItems.ShadowColor, 90f);
                                        g.FillRectangle(lgb, theRect[index]);
                                    }
                                    catch { }
                                }
                                else if (item.Column.DesignType == AreaDesignType.Dark)
                                {
                                    g.FillRectangle(tempShadowSol, theRect[index]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Shadow)
                                {
                                    if (!_seriesList.IsShow3D)
                                    {
                                        RectangleF shadowRect = new RectangleF(theRect[index].X + 3, theRect[index].Y + 3, theRect[index].Width, theRect[index].Height);
                                        using (SolidBrush orangeBrush2 = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                        {
                                            g.FillRectangle(orangeBrush2, shadowRect);
                                        }
                                    }


                                    g.FillRectangle(tempSol, theRect[index]);
                                }

                                // Only columns wider than 5 px get an outline on this layer.
                                if (theWidth > 5)
                                    g.DrawRectangle(tempOutLinePen, theRect[index].X, theRect[index].Y, theRect[index].Width, theRect[index].Height);


                                #region 画出误差线
                                // NaN items were drawn above as zero-height columns but get no
                                // error bar.
                                if (!Double.IsNaN(item.YValue))
                                {

                                    // Smoothing is switched to Default for the marker and whiskers
                                    // and set to AntiAlias afterwards, not back to whatever mode
                                    // was active before.
                                    g.SmoothingMode = SmoothingMode.Default;

                                    using (Pen pen = new Pen(tempseries.ErrorLine.LineColor))
                                    {
                                        // A circle of diameter ErrorBarPoint.Width is centered on
                                        // the middle of the rectangle's top edge.
                                        g.DrawEllipse(pen, theRect[index].X + theRect[index].Width / 2 - tempseries.ErrorBarPoint.Width / 2, theRect[index].Y - (tempseries.ErrorBarPoint.Width) / 2, tempseries.ErrorBarPoint.Width, tempseries.ErrorBarPoint.Width);
                                        PointF UpPoint, LowPoint, Left1, Right1, Left2, Right2;
                                        float theDistance = 0;
                                        float AveY = 0;
                                        // Each type sets a half-length theDistance in data units
                                        // and a center line AveY in pixels; a type not matched
                                        // here leaves both at 0.
                                        if (tempseries.ErrorBarType == ErrorBarType.StandardError)
                                        {
                                            // A NaN ErrorOffset means no explicit offset, so the
                                            // standard error computed for the primary Y axis is
                                            // used.
                                            if (float.IsNaN(tempseries.ErrorOffset))
                                            {
                                                theDistance = (float)tempFactor.YAxis.AnalysisItems[AnalysisCategory.StandardError].Value;
                                            }
                                            else
                                            {
                                                theDistance = tempseries.ErrorOffset;
                                            }

                                            // The whisker centers on the column's value end: the
                                            // top edge for non-negative values with a bottom X
                                            // axis, the bottom edge when the X axis is on top, and
                                            // the reverse for negative values.
                                            if (tempFactor.XAxis.Direction == AxisDirection.Top)
                                            {
                                                if (item.YValue >= 0)
                                                {
                                                    AveY = theRect[index].Bottom;
                                                }
                                                else
                                                {
                                                    AveY = theRect[index].Bottom - theRect[index].Height;
                                                }
                                            }
                                            else
                                            {
                                                if (item.YValue >= 0)
                                                {
                                                    AveY = theRect[index].Y;
                                                }
                                                else
                                                {
                                                    AveY = theRect[index].Y + theRect[index].Height;
                                                }
                                            }

                                        }
                                        else if (tempseries.ErrorBarType == ErrorBarType.StandardDeviation)
                                        {
                                            // Standard deviation ignores the column: every whisker
                                            // centers on the primary Y axis average, converted to
                                            // pixels like the column height and measured from that
                                            // axis's zero line.
                                            float ave = tempFactor.FlagDirectionTop * (((float)tempFactor.YAxis.AnalysisItems[AnalysisCategory.Average].Value) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                            theDistance = (float)tempFactor.YAxis.AnalysisItems[AnalysisCategory.StandardDeviation].Value;
                                            AveY = (float)(tempFactor.YAxis.Zero.Y - ave);
                                        }
                                        else if (tempseries.ErrorBarType == ErrorBarType.Percentage)
                                        {
                                            // A percentage of the item's own value, so value 50
                                            // with ErrorPercentage 10 gives 5 units; a negative
                                            // value gives a negative distance, which only swaps
                                            // the two whisker ends.
                                            theDistance = (float)(item.YValue * tempseries.ErrorPercentage / 100);

                                            if (tempFactor.XAxis.Direction == AxisDirection.Top)
                                            {
                                                if (item.YValue >= 0)
                                                {
                                                    AveY = theRect[index].Bottom;
                                                }
                                                else
                                                {
                                                    AveY = theRect[index].Bottom - theRect[index].Height;
                                                }
                                            }
                                            else
                                            {
                                                if (item.YValue >= 0)
                                                {
                                                    AveY = theRect[index].Y;
                                                }
                                                else
                                                {
                                                    AveY = theRect[index].Y + theRect[index].Height;
                                                }
                                            }
                                        }

                                        // Converts the error distance from data units to pixels
                                        // using the series' Y axis scale, or the primary one for
                                        // standard deviation, which sits on the primary average.
                                        // For example, a distance of 4 with UnitPixel 40 and
                                        // Interval 10 gives 16 px, so the whiskers end at AveY
                                        // plus and minus 16.
                                        Axis errorAxis = tempseries.ErrorBarType == ErrorBarType.StandardDeviation ? tempFactor.YAxis : tempAxis;
                                        float theBarHeight = tempFactor.FlagDirectionTop * (theDistance * (float)(errorAxis.UnitPixel / errorAxis.Interval));


                                        // The vertical whisker runs through the column's
                                        // horizontal center between the two end points.
                                        UpPoint = new PointF((float)(theRect[index].X + theRect[index].Width / 2), AveY + theBarHeight);
                                        LowPoint = new PointF((float)(theRect[index].X + theRect[index].Width / 2), AveY - theBarHeight);
                                        g.DrawLine(pen, UpPoint, LowPoint);
                                        // Caps leave width / 2.5 on each side, so they span a
                                        // fifth of the column width; a 12 px column gives margins
                                        // of 4.8 px and a 2.4 px cap.
                                        float margin = theRect[index].Width / 2.5f;
                                        Left1 = new PointF((float)(theRect[index].Left + margin), AveY + theBarHeight);
                                        Right1 = new PointF((float)(theRect[index].Right - margin), AveY + theBarHeight);
                                        Left2 = new PointF((float)(theRect[index].Left + margin), AveY - theBarHeight);
                                        Right2 = new PointF((float)(theRect[index].Right - margin), AveY - theBarHeight);

                                        g.DrawLine(pen, Left1, Right1);
                                        g.DrawLine(pen, Left2, Right2);
                                    }

                                    g.SmoothingMode = SmoothingMode.AntiAlias;
                                }

                                #endregion
                            }
                            else if (z == thick - 1)   //最前面画图 
                            {
                                // The front layer first joins three back corners to their front
                                // counterparts with outline lines, then fills and outlines the
                                // front face as on layer 0, but without the width check or the
                                // error bar.
                                if (_seriesList.IsShow3D)
                                {
                                    g.DrawLine(tempOutLinePen, buttomLeftPointArray[index], buttomPointArray[index]);
                                    g.DrawLine(tempOutLinePen, topRightPointArray[index], rightPointArray[index]);
                                    g.DrawLine(tempOutLinePen, topPointArray[index], bottomRightPointArray[index]);
                                }
                                if (item.Column.DesignType == AreaDesignType.Normal)
                                {
                                    g.FillRectangle(tempSol, theRect[index]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Gradation)
                                {
                                    try
                                    {
                                        LinearGradientBrush lgb =
                                            new LinearGradientBrush(theRect[index], Colors.GraphColorItems.MainColor,
                                            Colors.GraphColorItems.ShadowColor, 90f);
                                        g.FillRectangle(lgb, theRect[index]);
                                    }
                                    catch { }
                                }
                                else if (item.Column.DesignType == AreaDesignType.Dark)
                                {
                                    g.FillRectangle(tempShadowSol, theRect[index]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Shadow)
                                {
                                    if (!_seriesList.IsShow3D)
                                    {
                                        RectangleF shadowRect = new RectangleF(theRect[index].X + 3, theRect[index].Y + 3, theRect[index].Width, theRect[index].Height);

                                        using (SolidBrush orangeBrush2 = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                        {
                                            g.FillRectangle(orangeBrush2, shadowRect);
                                        }
                                    }
                                    g.FillRectangle(tempSol, theRect[index]);
                                }
                                g.DrawRectangle(tempOutLinePen, theRect[index].X, theRect[index].Y, theRect[index].Width, theRect[index].Height);
                            }
                            else//三维中间画线
                            {
                                // Middle 3D layers only outline the rectangle in the shadow color,
                                // which builds up the sides of the column.
                                g.DrawRectangle(tempShadowPen, theRect[index].X, theRect[index].Y, theRect[index].Width, theRect[index].Height);
                            }
                        }
                        #endregion

                        index++;
                    }

                }
                // Balloons are placed after the last layer so they sit above all columns; theRect
                // is read by item position, which matches the index used while filling it.
                if (z == thick - 1)
                {
                    System.Collections.Generic.IEnumerator<SeriesItem> valueEm1 =
                    tempseries.items.GetEnumerator();
                    for (int val = 0; val < tempseries.items.Count; val++)
                    {
                        if (valueEm1.MoveNext())
                        {
                            SeriesItem item = valueEm1.Current;

                            if (item.Visible)
                            {
                                if (item.Balloon != null)
                                {
                                    // The balloon sits at the column's horizontal center and on
                                    // the value end chosen by sign and axis direction; any other
                                    // direction falls back to the top edge.
                                    item.Balloon.X = (float)theRect[val].Left + theRect[val].Width / 2;
                                    if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        item.Balloon.Y = (float)theRect[val].Top;
                                    }
                                    else if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        item.Balloon.Y = (float)theRect[val].Bottom;
                                    }
                                    else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        item.Balloon.Y = (float)theRect[val].Bottom;
                                    }
                                    else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        item.Balloon.Y = (float)theRect[val].Top;
                                    }
                                    else
                                    {
                                        item.Balloon.Y = (float)theRect[val].Top;
                                    }
                                    #region 画气球
                                    BallonoDrawer tempDrawer = new BallonoDrawer(item.Balloon);
                                    // The drawer returns the Graphics to use next, and the method
                                    // keeps and finally returns that instance.
                                    g = tempDrawer.DrawBalloon(g);

                                    #endregion


                                }
                            }
                        }
                    }
                }
            }
            return g;
        }


        /// <summary>
        /// Derives column width from the category slot width UnitPixel: by default three fifths of
        /// the slot split among valCount columns, while 3D, Bar and Gantt give the whole share to
        /// one column. For example UnitPixel 40 and valCount 2 give 12 px. The result is also
        /// stored on the series column settings.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            float theWidth = 0;
            float aveWidth = tempFactor.XAxis.UnitPixel;
            int width = valCount;

            if (_seriesList.IsShow3D || tempseries.ChartType == ChartType.Bar || tempseries.ChartType == ChartType.Gantt)
            {
                width = 1;
            }

            theWidth = aveWidth * 3f / 5 / width;

            // Flexible caps the width at Figures.ColumnValueRecWidth; Dynamic keeps the
            // three-fifths width unchanged.
            if (item.Column.WidthType == ColumnWidthType.Flexible)
            {
                if (theWidth > Figures.ColumnValueRecWidth)
                {
                    theWidth = Figures.ColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType == ColumnWidthType.Dynamic)
            {

            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                // Tight fills the slot share less 2 px, 40 / 2 - 2 = 18 for the example above; 3D
                // stacked charts use seven ninths instead, about 31 px for a 40 px slot with width
                // 1.
                theWidth = aveWidth / width - 2;
                if (_seriesList.IsShow3D && _seriesList.StackType != StackType.NoStack)
                {
                    theWidth = aveWidth * 7 / 9 / width;
                }
            }

            tempseries.Column.Width = theWidth;
            return theWidth;
        }


        #endregion
        /// <summary>
        /// Releases the pen and brush fields last assigned during drawing; each is checked for
        /// null, so fields never set are skipped.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if (tempShadowPen != null)
            {
                tempShadowPen.Dispose();
            }
            if (tempSol != null)
            {
                tempSol.Dispose();
            }
            if (tempShadowSol != null)
            {
                tempShadowSol.Dispose();
            }
        }
        /// <summary>
        /// Exposes the axis factors captured by the most recent DrawGraph call.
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
