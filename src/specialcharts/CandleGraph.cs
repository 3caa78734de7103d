/*
 * Draws a candlestick series onto the shared Graphics g. For each item it turns YStartValue,
 * YValue, HighValue and LowValue into pixel offsets with the Y axis ratio UnitPixel/Interval. Its
 * X position comes from the item's slot on a string axis, or from its date offset on a DateTime
 * axis. It then draws a vertical wick and a body rectangle colored by whether YValue is above,
 * below or equal to YStartValue. Body rectangles are kept in an array so a later pass can place
 * balloons on them. DrawGraph sets tempFactor, which GetVarWidth reads, so GetVarWidth needs
 * DrawGraph to have run first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Drarevex.specialcharts
{
    /// <summary>
    /// Implements the candlestick series on the vertical coordinate layout, reusing the color,
    /// brush and pen fields it inherits from BaseGraph.
    /// </summary>
    internal sealed class CandleGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors captured at the start of DrawGraph; GetVarWidth and TempFactor read them,
        /// and they stay null until DrawGraph has run.
        /// </summary>
        private AxisFactors tempFactor = null;
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = _seriesList.AxisFactor;
            Axis _tempYAxis = tempFactor.YAxis;
            #region 变量定义
            int NTempColumns = 0;
            float nX = 0.0f, nY = 0.0f;
            // One body rectangle per item the enumerator yields, indexed by NTempColumns; the
            // balloon pass reads it back by loop index.
            RectangleF[] CandleRec = new RectangleF[tempseries.items.Count];
            float varWidth = 0.0f;
            NTempColumns = 0;
            // Fixed at 1, so the outer loop makes a single pass with loopCounter 0.
            float threeDstepDepth = 1f;
            #endregion
            #region 3D渲染
            for (int loopCounter = 0; loopCounter < threeDstepDepth; loopCounter++)
            {
                NTempColumns = 0;
                // The enumerator is advanced in step with i; if it yields fewer items than Count,
                // MoveNext returns false and the remaining indexes draw nothing.
                IEnumerator<SeriesItem> tempenum = tempseries.items.GetEnumerator() as IEnumerator<SeriesItem>;
                for (int i = 0; i < tempseries.items.Count; i++)
                {
                    if (tempenum.MoveNext())
                    {
                        SeriesItem item_ = tempenum.Current;
                        // This color only supplies the default label color below, because Colors
                        // is rebuilt from the candle's up, down or even color before anything is
                        // drawn.
                        if (item_.ItemColor == Color.Empty)
                        {
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, palettetype);
                        }
                        else
                        {
                            Colors = new GraphColor(item_.ItemColor, tempseries.Transparency, ColumnIndex, palettetype);
                        }
                        if (item_.Label.ForeColor == Color.Empty) { item_.Label.ForeColor = Colors.GraphColorItems.OutLineColor; }
                        // With valCount 1 the width is half a unit's pixel span, before the Auto
                        // cap or the Tight rule is applied.
                        varWidth = this.GetVarWidth(1, item_);
                        item_.Column.Width = varWidth;
                        #region 获取Y坐标值
                        // Each value goes through CheckDataValidation and float.Parse, then
                        // becomes FlagDirectionTop × value × UnitPixel/Interval; for example 25
                        // with UnitPixel 30 and Interval 10 gives 75 pixels from the zero line.
                        string strY = ChartUtility.CheckDataValidation(item_.YValue.ToString());
                        string strYStart = ChartUtility.CheckDataValidation(item_.YStartValue.ToString());
                        string strYHigh = ChartUtility.CheckDataValidation(item_.HighValue.ToString());
                        string strYLow = ChartUtility.CheckDataValidation(item_.LowValue.ToString());
                        float fY = tempFactor.FlagDirectionTop * float.Parse(strY) * (float)(_tempYAxis.UnitPixel / _tempYAxis.Interval);
                        float fYStart = tempFactor.FlagDirectionTop * float.Parse(strYStart) * (float)(_tempYAxis.UnitPixel / _tempYAxis.Interval);
                        float fYHigh = tempFactor.FlagDirectionTop * float.Parse(strYHigh) * (float)(_tempYAxis.UnitPixel / _tempYAxis.Interval);
                        float fYLow = tempFactor.FlagDirectionTop * float.Parse(strYLow) * (float)(_tempYAxis.UnitPixel / _tempYAxis.Interval);
                        #endregion
                        // Horizontal pixel offset from the axis minimum; only the DateTime branch
                        // sets it, and only non-string axes use it for nX.
                        float MXX = 0.0f;
                        #region 获取X坐标值,并计算X轴不同类型偏差对高度的影响
                        if (tempFactor.XAxis.DataType == AxisDataType.DateTime)
                        {
                            // Date axes count whole days of the span; other DateTime types count
                            // total minutes, so 2 days 3 hours gives 2 × ratio or (2×1440 + 3×60)
                            // = 3060 × ratio.
                            System.TimeSpan tempspan = System.DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item_.XDateTimeValue.ToString())) - tempFactor.XAxis.MinUnitDateTimeValue;
                            if (tempFactor.XAxis.DateType == XDateType.Date)
                            {
                                MXX = tempFactor.FlagDirectionRight * (tempspan.Days * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
                            }
                            else
                            {
                                MXX = tempFactor.FlagDirectionRight * (((float)tempspan.Days * 24 * 60 + (float)tempspan.Hours * 60 + (float)tempspan.Minutes) * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
                            }
                            // Month and Quarter labels discard the span result and rebuild MXX
                            // month by month: one UnitPixel for each month before the item's
                            // month, then Day/daysInMonth of a UnitPixel inside it. With the
                            // minimum at Jan 1 and an item on Mar 15, Jan and Feb add 2U and March
                            // adds 15U/31, about 2.48U in all.
                            if (_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                System.DateTime Cur = item_.XDateTimeValue;
                                System.DateTime MaxDateTree = new System.DateTime(Cur.Year, Cur.Month, 1);
                                System.DateTime tempMaxDateTree = MaxDateTree.AddMonths(1);
                                // Last day of the item's month; it bounds the walk so that the
                                // item's own month is the final step.
                                System.DateTime Xtempend = tempMaxDateTree.AddDays(-1);
                                MXX = 0;
                                for (System.DateTime i20 = tempFactor.XAxis.MinUnitDateTimeValue; i20 < Xtempend; i20 = i20.AddMonths(1))
                                {
                                    if (i20.Month != Xtempend.Month || i20.Year != Xtempend.Year)
                                    {
                                        MXX += tempFactor.FlagDirectionRight * (float)tempFactor.XAxis.UnitPixel;
                                    }
                                    else
                                    {
                                        MaxDateTree = new System.DateTime(i20.Year, i20.Month, 1);
                                        tempMaxDateTree = MaxDateTree.AddMonths(1);
                                        // Last day of i20's month, so tpm2.Day is the number of
                                        // days in that month.
                                        System.DateTime tpm2 = tempMaxDateTree.AddDays(-1);
                                        MXX = MXX + tempFactor.FlagDirectionRight * (float)(item_.XDateTimeValue.Day * (float)(tempFactor.XAxis.UnitPixel / tpm2.Day));
                                    }
                                }
                            }
                        }
                        #endregion
                        #region    折叠处理  
                        // With scale breaks, fY is rebuilt from a compressed value: varRangeValue
                        // starts at the first range's start and grows by each later RangeStart
                        // minus the first range's end. The last range the value falls in or lies
                        // above decides fY.
                        if (_seriesList.AxisFactor.IsScaleBreak)
                        {
                            float varRangeValue = 0;
                            int breakIndex = 0;
                            float _tempRangeEnd = 0;
                            foreach (AxisScaleRange range in _tempYAxis.AxisScaleRanges)
                            {
                                if (breakIndex == 0)
                                {
                                    varRangeValue += (float)range.RangeStart;
                                    _tempRangeEnd = (float)range.RangeEnd;
                                }
                                else
                                {
                                    varRangeValue += (float)range.RangeStart - _tempRangeEnd;
                                }
                                if (item_.YValue >= range.RangeStart && item_.YValue <= range.RangeEnd)
                                {
                                    strY = ChartUtility.CheckDataValidation(varRangeValue.ToString());
                                    fY = tempFactor.FlagDirectionTop * float.Parse(strY) * (float)(_tempYAxis.UnitPixel / _tempYAxis.Interval);
                                }
                                else if (item_.YValue > range.RangeEnd)
                                {
                                    strY = ChartUtility.CheckDataValidation(System.Convert.ToString(varRangeValue + item_.YValue - range.RangeEnd));
                                    fY = tempFactor.FlagDirectionTop * float.Parse(strY) * (float)(_tempYAxis.UnitPixel / _tempYAxis.Interval);
                                }
                                breakIndex++;
                            }
                        }
                        #endregion
                        #region 绘制图像
                        SizeF RectSize = new SizeF();
                        // Body height is the gap between the two offsets; when they are equal, a
                        // 1-pixel body is used and the item is flagged as doji.
                        RectSize = new SizeF(varWidth, System.Math.Abs(fY - fYStart));
                        if (fY == fYStart)
                        {
                            RectSize = new SizeF(varWidth, 1);
                            item_.IsDojiType = true;
                        }
                        else
                        {
                            item_.IsDojiType = false;
                        }
                        RectangleF rect = new RectangleF();
                        if (tempFactor.XAxis.DataType == AxisDataType.String)
                        {
                            // String axes place the candle at the center of slot NTempColumns;
                            // with UnitPixel 40, slot 2, width 20 and direction 1, nX is XMinus.X
                            // + 100 − 10 = XMinus.X + 90.
                            nX = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * NTempColumns + (tempFactor.XAxis.UnitPixel) / 2.0f) * (tempFactor.FlagDirectionRight) - varWidth / 2;
                        }
                        else
                        {
                            nX = tempFactor.XMinus.X + (MXX - loopCounter) - varWidth / 2;
                        }
                        // Screen Y grows downward, so the body's top is Zero.Y minus the larger
                        // offset. The chosen color is written to the series itself, so any later
                        // item without its own color starts from the previous candle's color.
                        if (fY > fYStart)
                        {
                            nY = tempFactor.Zero.Y - fY;
                            tempseries.SeriesColor = tempseries.SeriesPlusCandleColor;   //正
                        }
                        else if (fY < fYStart)
                        {
                            nY = tempFactor.Zero.Y - fYStart;
                            tempseries.SeriesColor = tempseries.SeriesMinusCandleColor;   //负
                        }
                        else
                        {
                            nY = tempFactor.Zero.Y - fY;
                            tempseries.SeriesColor = tempseries.SeriesDojiCandleColor;   //十字型
                        }
                        // Colors and the cached brush and pens are rebuilt from the candle color;
                        // each old object is disposed first because these fields persist across
                        // items and Dispose releases only the last ones.
                        Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, palettetype);
                        if (tempSol != null) { tempSol.Dispose(); }
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        if (tempOutLinePen != null) { tempOutLinePen.Dispose(); }
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        if (tempShadowPen != null) { tempShadowPen.Dispose(); }
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        #region setLines
                        // The shadow pen copies the series line's dash and cap settings; it
                        // outlines only layers between the first and last.
                        tempShadowPen.DashCap = tempseries.Line.DashCap;
                        tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                        tempShadowPen.EndCap = tempseries.Line.EndCap;
                        tempShadowPen.StartCap = tempseries.Line.StartCap;
                        if (tempShadowSol != null) { tempShadowSol.Dispose(); }
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                        #endregion
                        // The wick runs from the high level to the YValue level and from there to
                        // the low level, both at the body's center x; P6 and P7 are the same
                        // point.
                        PointF P5 = new PointF((nX + RectSize.Width / 2), tempFactor.Zero.Y - fYHigh);
                        PointF P6 = new PointF(nX + RectSize.Width / 2, tempFactor.Zero.Y - fY);
                        PointF P7 = new PointF((nX + RectSize.Width / 2), tempFactor.Zero.Y - fY);
                        PointF P8 = new PointF(nX + RectSize.Width / 2, tempFactor.Zero.Y - fYLow);
                        // The wick pen uses the up, down or even color just chosen and is disposed
                        // after the two lines; the SmoothingMode set here stays on g afterward.
                        using (System.Drawing.Pen CandlePens = new Pen(tempseries.SeriesColor))
                        {
                            g.SmoothingMode = SmoothingMode.Default;
                            g.DrawLine(CandlePens, P5, P6);
                            g.DrawLine(CandlePens, P7, P8);
                        }
                        rect = new RectangleF(new PointF(nX, nY), RectSize);
                        // FigurePoint records the body's top-left corner.
                        item_.FigurePoint = new PointF(nX, nY);
                        CandleRec.SetValue(rect, NTempColumns);
                        // Front layer: the fill depends on DesignType, and any other DesignType
                        // leaves the body unfilled but still outlined.
                        if (loopCounter == 0)
                        {
                            #region 上层(最前端)图像绘制
                            if (item_.Column.DesignType == AreaDesignType.Straight)
                            {
                                g.FillRectangle(tempSol, CandleRec[NTempColumns]);
                            }
                            else if (item_.Column.DesignType == AreaDesignType.Gradation)
                            {
                                // LinearGradientBrush throws for a rectangle with zero width or
                                // height, and the empty catch then skips the fill instead of
                                // aborting the whole series.
                                try
                                {
                                    using (LinearGradientBrush lgBrush = new LinearGradientBrush(
                                        CandleRec[NTempColumns],
                                        Colors.GraphColorItems.MainColor,
                                        Colors.GraphColorItems.ShadowColor,
                                        90.0f))
                                    {
                                        g.FillRectangle(lgBrush, CandleRec[NTempColumns]);
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else if (item_.Column.DesignType == AreaDesignType.Dark)
                            {
                                g.FillRectangle(tempShadowSol, CandleRec[NTempColumns]);
                            }
                            else if (item_.Column.DesignType == AreaDesignType.Shadow)
                            {
                                // The drop shadow is offset 3 pixels right and down in translucent
                                // black, only when 3D is off, and is painted before the body so
                                // the body covers it.
                                if (!_seriesList.IsShow3D)
                                {
                                    RectangleF ShadowRect = new RectangleF(CandleRec[NTempColumns].X + 3, CandleRec[NTempColumns].Y + 3,
                                        CandleRec[NTempColumns].Width, CandleRec[NTempColumns].Height);
                                    using (SolidBrush ShadowBrush = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                    {
                                        g.FillRectangle(ShadowBrush, ShadowRect);
                                    }
                                }
                                g.FillRectangle(tempSol, CandleRec[NTempColumns]);
                            }
                            // The outline is drawn after the fill so it stays visible on top.
                            g.DrawRectangle(tempOutLinePen, CandleRec[NTempColumns].X, CandleRec[NTempColumns].Y, CandleRec[NTempColumns].Width, CandleRec[NTempColumns].Height);
                            #endregion
                        }
                        else if (loopCounter == threeDstepDepth - 1)
                        {
                            #region 下层图像绘制
                            // The back layer repeats the front-layer drawing; it is reached only
                            // when the last layer index is not 0.
                            if (item_.Column.DesignType == AreaDesignType.Straight)
                            {
                                g.FillRectangle(tempSol, CandleRec[NTempColumns]);
                            }
                            else if (item_.Column.DesignType == AreaDesignType.Gradation)
                            {
                                try
                                {
                                    using (LinearGradientBrush lgBrush = new LinearGradientBrush(
                                        CandleRec[NTempColumns],
                                        Colors.GraphColorItems.MainColor,
                                        Colors.GraphColorItems.ShadowColor,
                                        90.0f))
                                    {
                                        g.FillRectangle(lgBrush, CandleRec[NTempColumns]);
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else if (item_.Column.DesignType == AreaDesignType.Dark)
                            {
                                g.FillRectangle(tempShadowSol, CandleRec[NTempColumns]);
                            }
                            else if (item_.Column.DesignType == AreaDesignType.Shadow)
                            {
                                if (!_seriesList.IsShow3D)
                                {
                                    RectangleF ShadowRect = new RectangleF(CandleRec[NTempColumns].X + 3, CandleRec[NTempColumns].Y + 3,
                                        CandleRec[NTempColumns].Width, CandleRec[NTempColumns].Height);
                                    using (SolidBrush ShadowBrush = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                    {
                                        g.FillRectangle(ShadowBrush, ShadowRect);
                                    }
                                }
                                g.FillRectangle(tempSol, CandleRec[NTempColumns]);
                            }
                            g.DrawRectangle(tempOutLinePen, CandleRec[NTempColumns].X, CandleRec[NTempColumns].Y, CandleRec[NTempColumns].Width, CandleRec[NTempColumns].Height);
                            #endregion
                        }
                        else
                        {
                            // Intermediate layers draw only an outline, using the shadow pen.
                            g.DrawRectangle(tempShadowPen, CandleRec[NTempColumns].X, CandleRec[NTempColumns].Y, CandleRec[NTempColumns].Width, CandleRec[NTempColumns].Height);
                        }
                        #endregion
                        // Increments only for yielded items, which keeps CandleRec and the
                        // string-axis slots aligned with item order.
                        NTempColumns++;
                    }
                }
                #region 绘制气泡
                // Balloons are placed after the last layer. A fresh enumerator walks the items
                // again, and index i matches NTempColumns whenever every item was yielded.
                if (loopCounter == threeDstepDepth - 1)
                {
                    IEnumerator<SeriesItem> tempenum1 = tempseries.items.GetEnumerator() as IEnumerator<SeriesItem>;
                    for (int i = 0; i < tempseries.items.Count; i++)
                    {
                        if (tempenum1.MoveNext())
                        {
                            SeriesItem item = tempenum1.Current;
                            if (item.Balloon != null)
                            {
                                // The balloon is centered on the body. Its Y is the body's top for
                                // non-negative values on a bottom X axis and for negative values
                                // on a top X axis, and its bottom in the two opposite cases.
                                item.Balloon.X = CandleRec[i].Left + CandleRec[i].Width / 2;
                                if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    item.Balloon.Y = CandleRec[i].Top;
                                }
                                else if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    item.Balloon.Y = CandleRec[i].Bottom;
                                }
                                else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    item.Balloon.Y = CandleRec[i].Bottom;
                                }
                                else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    item.Balloon.Y = CandleRec[i].Top;
                                }
                                else
                                {
                                    item.Balloon.Y = CandleRec[i].Top;
                                }
                                BallonoDrawer balloon = new BallonoDrawer(item.Balloon);
                                // DrawBalloon returns the Graphics to keep drawing on, so g is
                                // reassigned from it.
                                g = balloon.DrawBalloon(g);
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion
            return g;
        }
        #region 获取可变柱形宽度
        /// <summary>
        /// Returns a Custom width as it is when positive. Otherwise it starts from half the
        /// per-unit span divided by valCount, where DateTime and Double axes use UnitPixel/Interval
        /// and others use UnitPixel. Auto caps it at StockColumnValueRecWidth and Tight replaces it
        /// with the full span minus 2; for UnitPixel 40, Interval 1 on a Double axis, that is 20,
        /// or 38 with Tight.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            // A Custom width of zero or less falls through to the computed width.
            if (item.Column.Width > 0 && item.Column.WidthType == ColumnWidthType.Custom)
            {
                return item.Column.Width;
            }
            float varWidth = 0f;
            float tempWidth = tempFactor.XAxis.UnitPixel;
            if (tempFactor.XAxis.DataType == AxisDataType.DateTime || tempFactor.XAxis.DataType == AxisDataType.Double)
            {
                tempWidth =(float)( tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval);
            }
            int tempvalCount = valCount;
            // The division is done in float, so a valCount of 0 gives an infinite width rather
            // than an exception.
            varWidth = (tempWidth * (1.0f) / (2.0f)) / tempvalCount;
            if (item.Column.WidthType == ColumnWidthType.Auto)
            {
                if (varWidth > Figures.StockColumnValueRecWidth)
                {
                    varWidth = Figures.StockColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                varWidth = tempWidth / tempvalCount - 2;
            }
            // The result is also stored on the series' Column, so the last item's width remains
            // there.
            tempseries.Column.Width = varWidth;
            return varWidth;
        }
        #endregion
        #region 资源释放
        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {

            // Releases the pen and brush objects that DrawGraph left in the shared fields from the
            // last candle it drew.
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
        /// Exposes the axis factors from the most recent DrawGraph call, or null before the first
        /// one.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }
        #endregion
    }
}
