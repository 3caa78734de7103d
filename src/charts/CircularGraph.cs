/*
 * Draws one series as vertical columns on the shared Graphics object. In 2D each item is a flat
 * bar with a horizontal gradient; in 3D it is a cylinder made of two ellipses, two side lines and
 * a filled body. DrawGraph first captures the axis factors and counts how many column-like series
 * share each category, then sizes the bars through GetVarWidth. For each item it turns the value
 * into a pixel length, draws the shape and records its rectangle, then places balloons from those
 * rectangles. DrawGraph must run before GetVarWidth, TempFactor or Dispose have anything to work
 * with.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
namespace Drarevex.charts
{
    /// <summary>
    /// Reports a vertical value coordinate and renders the current series. GetVarWidth and
    /// TempFactor both depend on the tempFactor field that DrawGraph sets.
    /// </summary>
    sealed class CircularGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors taken from the series list at the start of DrawGraph; they stay null until
        /// DrawGraph has run, and GetVarWidth reads them without checking.
        /// </summary>
        AxisFactors tempFactor;

        /// <summary>
        /// 将坐标划分为两大类
        /// </summary>
        /// <returns></returns>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// 返回坐标的方向
        /// </summary>
        /// <returns></returns>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            // Column lengths run along the Y axis, which is why DrawGraph measures values with the
            // selected Y axis and spaces categories with the X axis.
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// ColumnIndex feeds the palette and the 3D depth offset, and SameColumnIndex picks this
        /// series' slot inside a 2D category group; returns g after drawing on it.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = _seriesList.AxisFactor;
            // The placeholder axis is replaced in both branches: AxisIndex 0 selects the primary Y
            // axis, and a value n of 1 or more selects AxisItems[n - 1].
            Axis tempAxis = new Axis(AxisType.Ytype);
            if (tempseries.AxisIndex == 0)
                tempAxis = tempFactor.YAxis;
            else
                tempAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];

            float varValue = 0;

            // One-based position of the current item; it sets the category slot and the rec index
            // l - 1, and it is never reset between outer passes.
            int l = 1;

            // One rectangle per item, indexed by item position, which the balloon pass reads after
            // drawing; items that are not visible keep an empty default rectangle.
            RectangleF[] rec = new RectangleF[tempseries.items.Count];

            float xstart = 0.0f;
            float ystart = 0.0f;
            float ystart1 = 0.0f;
            RectangleF recTop = new RectangleF();
            RectangleF recB = new RectangleF();

            int total = 0;
            bool firstTime = false;
            // Counts the bar slots per category across every series in the list, not just the
            // current one, so that all column series share the category width.
            IEnumerator ienum1 = (IEnumerator)_seriesList.SeriesCollection.GetEnumerator();
            for (int grn = 0; grn < _seriesList.SeriesCollection.Count; grn++)
            {
                if (ienum1.MoveNext())
                {
                    Series trs = (Series)ienum1.Current;
                    if (trs.ChartType == ChartType.Circular || trs.ChartType == ChartType.Column
                        || trs.ChartType == ChartType.Cone || trs.ChartType == ChartType.ImageBar
                        || trs.ChartType == ChartType.ErrorBar || trs.ChartType == ChartType.PylamidColumn)//这些系列每个项目占一个刻度
                    {
                        // Each non-stacked column-like series takes its own slot, so, for example,
                        // two column series and one cone series give a total of 3.
                        total = total + 1;
                    }
                    else if (trs.ChartType == ChartType.StackedColumn || trs.ChartType == ChartType.StackedCircular)
                    {
                        if (_seriesList.AxisFactor.AxisItems.Count > 0 && _seriesList.AxisFactor.AxisItems.Count > 0)
                        {
                            // All stacked series share one slot: firstTime lets only the first one
                            // add to the total, and only when the factors hold at least one extra
                            // axis item.
                            if (!firstTime)
                            {
                                total = total + 1;
                            }
                            firstTime = true;
                        }
                    }
                }
            }

            // With total 3 and a 60-pixel category on a plain axis, the default width is 60 * 3 /
            // 5 / 3 = 12 pixels.
            float varwidth = GetVarWidth(total);

            if (_seriesList.IsShow3D)
            {
                // In 3D, varValue is the per-series depth step, used both to shift each series
                // back and to cap the ellipse height; in 2D it is 1.
                varValue = tempFactor.ThreeDstepDepth;
            }
            else
            {
                varValue = 1;
            }

            // Only the pass with t == 0 draws anything. Once that pass has advanced l past the
            // item count, every later pass breaks at its first item, and a total of 0 draws
            // nothing.
            for (int t = 0; t < total; t++)
            {
                IEnumerator ienum = (IEnumerator)tempseries.items.GetEnumerator();
                for (int i = 0; i < tempseries.items.Count; i++)
                {
                    if (ienum.MoveNext())
                    {
                        SeriesItem sriesItem = (SeriesItem)ienum.Current;
                        // Stops the later passes of the outer loop, since l has already counted
                        // every item of the series.
                        if (l > tempseries.items.Count)
                        {
                            break;
                        }
                        // An item colour overrides the series colour; either one is combined with
                        // transparency, ColumnIndex and the palette type into main, outline and
                        // shadow colours.
                        if (sriesItem.ItemColor == Color.Empty)
                        {
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }
                        else
                        {
                            Colors = new GraphColor(sriesItem.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }
                        if (sriesItem.Label.ForeColor == Color.Empty)
                        {
                            // Changes the item itself, so an unset label colour stays as the
                            // outline colour after this draw.
                            sriesItem.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }
                        // The pens and brushes are rebuilt for every item and stored in fields, so
                        // Dispose only reaches the set from the last item processed.
                        tempPen = new Pen(Colors.GraphColorItems.MainColor);
                        tempPen.DashCap = tempseries.Line.DashCap;
                        tempPen.DashStyle = tempseries.Line.DashStyle;
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        tempShadowPen.Width = 1;
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                        string tempFxedValue = ChartUtility.CheckDataValidation(sriesItem.YValue.ToString());
                        // A value that validates as "NaN" is drawn as 0, which gives a zero-length
                        // column with no base or top ellipse.
                        if (tempFxedValue == "NaN")
                            tempFxedValue = "0";
                        // The pixel length is value * UnitPixel / Interval, with the sign given by
                        // FlagDirectionTop; for example, 50 with 40 pixels per interval of 10
                        // gives 200.
                        float yNumber = tempFactor.FlagDirectionTop * (float.Parse(tempFxedValue) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                        //如果类型是DateTime时，需要特殊计算
                        if (tempAxis.DataType == AxisDataType.DateTime)
                        {

                            // For date axes the length comes from the time elapsed since the axis
                            // minimum, in days, minutes or seconds; any other DateType keeps the
                            // numeric length from above.
                            TimeSpan span = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(sriesItem.YDateTimeValue.ToString())) - tempAxis.MinUnitDateTimeValue;
                            if (tempAxis.DateType == DateType.Day)
                            {
                                yNumber = (float)(tempFactor.FlagDirectionTop * (span.TotalDays * tempAxis.UnitPixel / tempAxis.Interval));
                            }
                            else if (tempAxis.DateType == DateType.Minute)
                            {
                                yNumber = (float)(tempFactor.FlagDirectionTop * span.TotalMinutes * tempAxis.UnitPixel / tempAxis.Interval);
                            }
                            else if (tempAxis.DateType == DateType.Second)
                            {
                                yNumber = (float)(tempFactor.FlagDirectionTop * span.TotalSeconds * tempAxis.UnitPixel / tempAxis.Interval);
                            }
                        }


                        float xNumber = 0;
                        if (tempFactor.XAxis.DataType == AxisDataType.DateTime)
                        {

                            TimeSpan span = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(sriesItem.XDateTimeValue.ToString())) - tempFactor.XAxis.MinUnitDateTimeValue;
                            if (tempFactor.XAxis.DateType == DateType.Day)
                            {
                                xNumber = (float)(tempFactor.FlagDirectionRight * (span.TotalDays * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
                            }
                            else if (tempFactor.XAxis.DateType == DateType.Minute)
                            {
                                xNumber = (float)(tempFactor.FlagDirectionRight * span.TotalMinutes * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
                            }
                            else if (tempFactor.XAxis.DateType == DateType.Second)
                            {
                                xNumber = (float)(tempFactor.FlagDirectionRight * span.TotalSeconds * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
                            }
                            if (_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)//如果是按月统计，则调整点位置
                            {
                                DateTime dt = new DateTime(sriesItem.XDateTimeValue.Year, sriesItem.XDateTimeValue.Month, 1);
                                DateTime dt1 = dt.AddMonths(1);
                                DateTime finaldt = dt1.AddDays(-1);
                                xNumber = 0;
                                for (DateTime mintime = tempFactor.XAxis.MinUnitDateTimeValue; mintime < finaldt; mintime = mintime.AddMonths(1))
                                {
                                    if (mintime.Month != finaldt.Month || mintime.Year != finaldt.Year)
                                    {
                                        xNumber = xNumber + tempFactor.FlagDirectionRight * tempFactor.XAxis.UnitPixel;
                                    }
                                    else
                                    {
                                        //这最后一个月包含多少天
                                        DateTime curMonth = new DateTime(mintime.Year, mintime.Month, 1);
                                        DateTime curdt1 = curMonth.AddMonths(1);
                                        DateTime curfinaldt = curdt1.AddDays(-1);
                                        xNumber = xNumber + tempFactor.FlagDirectionRight * (sriesItem.XDateTimeValue.Day * (tempFactor.XAxis.UnitPixel / curfinaldt.Day));
                                    }
                                }
                            }
                        }

                        if (_seriesList.AxisFactor.IsScaleBreak)
                        {
                            // With scale breaks, s collects the compressed axis position: the
                            // first range start, plus for each later range its start minus the
                            // previous end; ranges [0,100] and [500,600] give s = 0, then 400.
                            float s = 0.0f;
                            int j = 0;
                            float tempsum = 0.0f;
                            foreach (AxisScaleRange sr in tempAxis.AxisScaleRanges)
                            {
                                if (j == 0)
                                {
                                    s = s + (float)sr.RangeStart;
                                    tempsum = (float)sr.RangeEnd;
                                }
                                else
                                {
                                    // tempsum holds the previous range's end, so each later
                                    // range start is shifted by the gap before it.
                                    s = s + (float)sr.RangeStart - tempsum;
                                    tempsum = (float)sr.RangeEnd;
                                }
                                //在区间内的，高度为间黑边所代表的高度
                                if (sriesItem.YValue >= sr.RangeStart && sriesItem.YValue <= sr.RangeEnd)
                                {
                                    // Each range that the value is inside or above overwrites
                                    // yNumber, so the last such range in list order decides, while
                                    // a range starting above the value leaves the earlier result.
                                    tempFxedValue = ChartUtility.CheckDataValidation(s.ToString());
                                    yNumber = tempFactor.FlagDirectionTop * (float.Parse(tempFxedValue) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                                }
                                else if (sriesItem.YValue > sr.RangeEnd)
                                {
                                    tempFxedValue = ChartUtility.CheckDataValidation(System.Convert.ToString(s + sriesItem.YValue - sr.RangeEnd));
                                    yNumber = tempFactor.FlagDirectionTop * (float.Parse(tempFxedValue) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                                }
                                j++;
                            }
                        }

                        int tiago = 1;
                        // tiago is the sign of yNumber; the size uses the absolute length, and
                        // tiago also sets the direction of the one-pixel nudges in the 3D
                        // geometry.
                        if (yNumber < 0)
                        {
                            tiago = -1;
                        }
                        SizeF Size = new SizeF(varwidth, yNumber * tiago);
                        // The computed width is stored on the item's column settings, so other
                        // code that reads the item sees the width actually drawn.
                        sriesItem.Column.Width = varwidth;

                        PointF tempPointf3 = new PointF();
                        PointF tempPointf4 = new PointF();
                        PointF tempPointf5 = new PointF();
                        PointF tempPointf6 = new PointF();

                        // Hidden items skip drawing but still advance l further down, so the items
                        // after them keep their own category positions.
                        if (sriesItem.Visible)
                        {
                            if (_seriesList.IsShow3D)
                            {
                                // The ellipse height is three fifths of the width, capped at the
                                // depth step; a 30-pixel width gives 18 unless varValue is
                                // smaller.
                                float height = Size.Width * 3 / 5;
                                if (height > varValue)
                                {
                                    height = varValue;
                                }
                                float numleft4Right = 0;
                                // Shifts each series by whole depth steps according to its
                                // distance from the last series; a bottom X axis adds one step,
                                // and any other direction leaves no shift.
                                if (tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    numleft4Right = ColumnIndex - _seriesList.SeriesCollection.Count;
                                }
                                else if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    numleft4Right = ColumnIndex - _seriesList.SeriesCollection.Count + 1;
                                }
                                // Centres the cylinder in category l: Zero.X plus (l - 1) whole
                                // categories plus half a category, minus half the width, minus the
                                // depth shift.
                                xstart = tempAxis.Zero.X + (tempFactor.XAxis.UnitPixel * (l - 1) + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - Size.Width / 2 - numleft4Right * varValue;
                                // ystart is the baseline and ystart1 the value end, both moved by
                                // the same depth offset, so deeper series sit lower on the page.
                                ystart = tempAxis.Zero.Y + varValue * (ColumnIndex - _seriesList.SeriesCollection.Count);
                                ystart1 = tempAxis.Zero.Y - yNumber + varValue * (ColumnIndex - _seriesList.SeriesCollection.Count);

                                // Records the value end of the column as the item's figure point,
                                // for use after drawing.
                                sriesItem.FigurePoint = new PointF(xstart, ystart1);

                                // recTop is the ellipse at the baseline and recB the ellipse at
                                // the value end, moved one pixel toward the body.
                                recTop = new RectangleF(
                                    new PointF(xstart, ystart),
                                    new SizeF(Size.Width, height));
                                recB = new RectangleF(
                                    new PointF(xstart, ystart1 + tiago),
                                    new SizeF(Size.Width, height));

                                // The four points are the ends of the left and right side lines,
                                // running between the vertical centres of the two ellipses with
                                // one-pixel nudges toward the body.
                                tempPointf3 = new PointF(recTop.X, tempAxis.Zero.Y + varValue * (ColumnIndex - _seriesList.SeriesCollection.Count) + recTop.Height / 2 - tiago);
                                tempPointf4 = new PointF(recTop.X, tempAxis.Zero.Y - yNumber + recTop.Height + varValue * (ColumnIndex - _seriesList.SeriesCollection.Count) - recTop.Height / 2 + 2 * tiago - tiago);
                                tempPointf5 = new PointF(recTop.X + recB.Width, tempAxis.Zero.Y + varValue * (ColumnIndex - _seriesList.SeriesCollection.Count) + recB.Height / 2 - tiago);
                                tempPointf6 = new PointF(recTop.X + recB.Width, tempAxis.Zero.Y - yNumber + recB.Height + varValue * (ColumnIndex - _seriesList.SeriesCollection.Count) - recB.Height / 2 + 2 * tiago - tiago);

                                // Balloons are placed against the value-end ellipse in 3D, not
                                // against the full body.
                                rec.SetValue(recB, l - 1);

                                /*得到一个线性渐变色*/
                                float[] factor1 = { 0.8f, 0.4f, 0.7f, 0.8f, 0.9f, 1.0f };
                                // The blend shapes the gradient from edge to edge: it starts
                                // strong, dips near 40 percent and rises to full strength, which
                                // gives a rounded, lit look.
                                float[] pos1 = { 0.0f, 0.4f, 0.6f, 0.7f, 0.8f, 1.0f };
                                Blend blend1 = new Blend();
                                blend1.Factors = factor1;
                                blend1.Positions = pos1;
                                // The gradient runs horizontally from the left side line to the
                                // right one, White to the main colour, or main to shadow for the
                                // Dark design.
                                LinearGradientBrush lgb = new LinearGradientBrush(new PointF(tempPointf3.X, (tempPointf3.Y + tempPointf4.Y) / 2), new PointF(tempPointf6.X, (tempPointf5.Y + tempPointf6.Y) / 2), Color.White, Colors.GraphColorItems.MainColor);

                                if (tempseries.Column.DesignType == AreaDesignType.Dark)
                                {
                                    lgb = new LinearGradientBrush(new PointF(tempPointf3.X, (tempPointf3.Y + tempPointf4.Y) / 2), new PointF(tempPointf6.X, (tempPointf5.Y + tempPointf6.Y) / 2), Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor);
                                }
                                lgb.Blend = blend1;

                                RectangleF topRec = new RectangleF();
                                RectangleF baseRec = new RectangleF();
                                // The axis direction decides which ellipse is the visible cap;
                                // with any direction other than Top or Bottom, both stay empty
                                // rectangles.
                                if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    baseRec = recTop;
                                    topRec = recB;
                                }
                                else if (tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    baseRec = recB;
                                    topRec = recTop;
                                }

                                /*画底，为了避免空点的时候插值为零，先检查yNumber是不是零*/
                                if (yNumber != 0)
                                {
                                    // The base ellipse and the side lines are drawn only for a
                                    // non-zero length, so an empty point shows no flat disc.
                                    g.DrawEllipse(tempOutLinePen, baseRec);
                                    g.FillEllipse(lgb, baseRec);
                                    g.DrawLine(tempOutLinePen, tempPointf3, tempPointf4);
                                    g.DrawLine(tempOutLinePen, tempPointf5, tempPointf6);
                                }
                                /*画矩形的颜色*/
                                if (yNumber < 0)
                                {
                                    // The body is filled from the upper side point over the
                                    // absolute length minus one pixel: from the baseline side for
                                    // negative values, and from the value end for positive ones.
                                    g.FillRectangle(lgb, tempPointf3.X, tempPointf3.Y, recTop.Width, yNumber * tiago - 1);
                                }
                                else
                                {
                                    g.FillRectangle(lgb, tempPointf4.X, tempPointf4.Y, recTop.Width, yNumber - 1);
                                }

                                /*画顶*/
                                if (yNumber != 0)
                                {
                                    // The cap is drawn last so that it covers the end of the body
                                    // fill; the Dark design fills it with the shadow colour
                                    // instead of the main colour.
                                    g.DrawEllipse(tempShadowPen, topRec);
                                    if (tempseries.Column.DesignType == AreaDesignType.Dark)
                                    {
                                        g.FillEllipse(tempShadowSol, topRec);
                                    }
                                    else
                                    {
                                        g.FillEllipse(tempSol, topRec);
                                    }
                                }
                            }
                            else
                            {
                                // Centres a group of total bars on category l and moves this
                                // series to slot SameColumnIndex; for example, 100 + (60 + 30) -
                                // 12 * 3 / 2 + 1 * 12 = 184.
                                xstart = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * (l - 1) + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - varwidth * total / 2 + SameColumnIndex * varwidth;
                                if (yNumber < 0)
                                {
                                    // A negative length hangs down from the zero line; a positive
                                    // one is lifted so that its top sits at Zero.Y - yNumber.
                                    ystart = tempAxis.Zero.Y;
                                }
                                else
                                {
                                    ystart = tempAxis.Zero.Y - yNumber;
                                }
                                recTop = new RectangleF(
                                  new PointF(xstart, ystart), Size);

                                // Balloons are later placed against this flat bar rectangle.
                                rec.SetValue(recTop, l - 1);

                                /*得到一个线性渐变色*/
                                float[] factor1 = { 0.8f, 0.2f, 0.7f, 0.8f, 0.9f, 1.0f };
                                // Same blend shape as in 3D, with the dip moved to 20 percent,
                                // across the bar from left to right.
                                float[] pos1 = { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1.0f };
                                Blend blend1 = new Blend();
                                blend1.Factors = factor1;
                                blend1.Positions = pos1;
                                LinearGradientBrush lgb = new LinearGradientBrush(new PointF(recTop.Left, recTop.Top + recTop.Height / 2), new PointF(recTop.Left + recTop.Width, recTop.Top + recTop.Height / 2), Color.White, tempSol.Color);
                                if (tempseries.Column.DesignType == AreaDesignType.Dark)
                                {
                                    lgb = new LinearGradientBrush(new PointF(recTop.Left, recTop.Top + recTop.Height / 2), new PointF(recTop.Left + recTop.Width, recTop.Top + recTop.Height / 2), tempSol.Color, tempShadowSol.Color);
                                }
                                lgb.Blend = blend1;
                                //画阴影
                                if (varwidth > 5)
                                {
                                    // The shadow outline is drawn first and only for bars wider
                                    // than 5 pixels, so the gradient fill then covers its inside.
                                    g.DrawRectangle(tempShadowPen, rec[l - 1].X, rec[l - 1].Y, rec[l - 1].Width, rec[l - 1].Height);
                                }
                                g.FillRectangle(lgb, rec[l - 1]);


                                // For a bottom X axis, the figure point is the bar end away from
                                // zero: the top for positive values and the bottom for negative
                                // ones; a top axis reverses this.
                                if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    if (sriesItem.YValue < 0)
                                    {
                                        sriesItem.FigurePoint = new PointF(xstart, ystart - yNumber);
                                    }
                                    else
                                    {
                                        sriesItem.FigurePoint = new PointF(xstart, ystart);
                                    }
                                }
                                else if (tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    if (sriesItem.YValue < 0)
                                    {
                                        sriesItem.FigurePoint = new PointF(xstart, ystart);
                                    }
                                    else
                                    {
                                        sriesItem.FigurePoint = new PointF(xstart, ystart - yNumber);
                                    }
                                }


                            }
                        }
                        // Advances for every item the enumerator yields, drawn or not, which keeps
                        // rec indices aligned with item positions.
                        l = l + 1;
                    }
                }
                // Balloons are placed once, after all bars are drawn, so they appear above the
                // columns.
                if (t == 0)
                {
                    IEnumerator ienum2 = (IEnumerator)tempseries.items.GetEnumerator();
                    for (int i = 0; i < tempseries.items.Count; i++)
                    {
                        if (ienum2.MoveNext())
                        {
                            SeriesItem sriesItem = (SeriesItem)ienum2.Current;
                            if (sriesItem.Visible && sriesItem.Balloon != null)
                            {
                                // Each balloon is centred horizontally on its item's recorded
                                // rectangle.
                                sriesItem.Balloon.X = rec[i].Left + rec[i].Width / 2;
                                // The balloon goes on the outer end of the bar: the top for
                                // positive values with a bottom axis, and the mirrored end for
                                // negative values or a top axis.
                                if (sriesItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    sriesItem.Balloon.Y = rec[i].Top;
                                }
                                else if (sriesItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    sriesItem.Balloon.Y = rec[i].Bottom;
                                }
                                else if (sriesItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    sriesItem.Balloon.Y = rec[i].Bottom;
                                }
                                else if (sriesItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    sriesItem.Balloon.Y = rec[i].Top;
                                }
                                else
                                {
                                    // Reached only when the X axis direction is neither Bottom nor
                                    // Top.
                                    sriesItem.Balloon.Y = rec[i].Top;
                                }
                                BallonoDrawer tempBallon = new BallonoDrawer(sriesItem.Balloon);
                                // DrawBalloon returns the Graphics to keep drawing on, so g is
                                // replaced with its result.
                                g = tempBallon.DrawBalloon(g);
                            }
                        }
                    }

                }
            }
            // Returns the Graphics that every shape and balloon was drawn on.
            return g;
        }

        /// <summary>
        /// Bar width for one series: three fifths of the per-unit pixel span, shared among valCount
        /// slots in 2D, then adjusted by the series' width type.
        /// </summary>
        private float GetVarWidth(int valCount)
        {
            float varwidth = 0;
            float value2th = tempFactor.XAxis.UnitPixel;
            int value3th = valCount;
            if (tempFactor.XAxis.DataType == AxisDataType.DateTime || tempFactor.XAxis.DataType == AxisDataType.TimeSpan)
            {
                // On date and time span axes, UnitPixel covers a whole interval, so it is divided
                // by Interval to get pixels per unit.
                value2th = (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
            }
            if (_seriesList.IsShow3D)
            {
                // 3D cylinders stand one behind another instead of side by side, so each one gets
                // the full width.
                value3th = 1;
            }
            // For example, 60 pixels with 3 slots gives 12; in 2D a count of 0 divides by zero in
            // float arithmetic and yields infinity.
            varwidth = (float)(value2th * 3 / 5) / (float)value3th;

            if (tempseries.Column.WidthType == ColumnWidthType.Auto)
            {
                // Auto mode never lets the bar exceed the Figures.ColumnValueRecWidth limit.
                if (varwidth > Figures.ColumnValueRecWidth)
                {
                    varwidth = Figures.ColumnValueRecWidth;
                }
            }
            else if (tempseries.Column.WidthType == ColumnWidthType.Tight)
            {
                // Tight mode uses the whole slot minus 2 pixels of separation and ignores the
                // three-fifths ratio; for example, 60 pixels and 3 slots give 18.
                varwidth = (float)(value2th) / (float)value3th - 2;
            }
            return varwidth;
        }
        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {
            // Releases the pens and brushes stored in the fields, each of which may still be null
            // if DrawGraph never reached an item.
            if (tempPen != null)
            {
                tempPen.Dispose();
            }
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
        #endregion

        /// <summary>
        /// Exposes the axis factors captured by the last DrawGraph call; it is null before the
        /// first one.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }
    }
}
