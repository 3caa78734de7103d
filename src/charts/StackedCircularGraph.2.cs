/*
 * Draws one series of a stacked chart, as cylinders in 3D or as gradient-filled rectangles in 2D.
 * Each item stacks on the per-position running totals left by earlier series: PreStackarr in
 * pixels and PreStackarrSB in values. DrawGraph first counts series to set the 3D depth and the
 * column width from GetVarWidth. It then sizes and paints each item, records its rectangle and
 * FigurePoint, and advances both totals so the next series starts on top. A second pass places
 * balloons at each segment's end and, for the last series index, writes the formatted stack sums
 * above them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

namespace Drarevex.charts {
    /// <summary>
    /// Stacked graph
    /// </summary>
    internal class StackedCircularGraph : BaseGraph, ICoordinate {

        /// <summary>
        /// Axis factors captured at the start of each DrawGraph call, also read by GetVarWidth.
        /// </summary>
        private AxisFactors tempFactor;
        private int columnIndex;
        /// <summary>
        /// Multiplier on the 3D depth: one plus the number of non-stacked series.
        /// </summary>
        private int temp3dStackedrate = 1;
        public override CoordinateType GetCoordinateType() {
            return CoordinateType.Coordinate;
        }
        public override CoordinativeDirection GetCoordinateDirection() {
            return CoordinativeDirection.Vertical;
        }
        /// <summary>
        /// Returns g, which balloon drawers may replace. PreStackarr and PreStackarrSB are indexed
        /// by item position and must hold an entry for each item.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex) {
            tempFactor = _seriesList.AxisFactor;
            this.columnIndex = ColumnIndex;
            int SeriesColumnIndex = 0;
            float PaintWith = 0;
            int PaintEdge = 1;

            // Series whose chart type name does not contain "stack", ignoring case, are counted.
            // With two such series temp3dStackedrate becomes 3, tripling the 3D depth.
            int stackedrate = 0;
            foreach (Series temp in _seriesList.SeriesCollection) {
                if (temp.ChartType.ToString().ToLower().IndexOf("stack") <= -1) {
                    stackedrate++;
                }
            }
            temp3dStackedrate = 1 + stackedrate;
            // One rectangle per item for the balloon pass: the far ellipse in 3D, the whole bar in
            // 2D.
            RectangleF[] SeriesItemStackedRec1 = new RectangleF[tempseries.items.Count];
            float X = 0;
            float Y = 0;
            float H = 0;
            RectangleF r1 = new RectangleF();
            RectangleF r2 = new RectangleF();
            // Only when there are extra axes does SeriesColumnIndex count side-by-side columns. It
            // adds one per circular, column, cone or image-bar series, plus one shared by all
            // other series when stacking is on. Two column series and three stacked series give 3;
            // without extra axes the count stays 0.
            if (_seriesList.AxisFactor.AxisItems.Count > 0) {
                bool isStacked = false;
                IEnumerator enumerator = _seriesList.SeriesCollection.GetEnumerator();
                for (int i = 0; i < _seriesList.SeriesCollection.Count; i ++ )
                {
                    if (enumerator.MoveNext())
                    {
                        Series tempSeries = (Series)enumerator.Current;
                        if (tempSeries.ChartType == ChartType.Circular ||
                            tempSeries.ChartType == ChartType.Column ||
                            tempSeries.ChartType == ChartType.Cone ||
                            tempSeries.ChartType == ChartType.ImageBar)
                        {
                            SeriesColumnIndex ++;
                        }
                        else if (_seriesList.StackType != StackType.None &&
                                 _seriesList.AxisFactor.AxisItems.Count > 0) {
                            if (!isStacked)
                                SeriesColumnIndex ++;
                            isStacked = true;
                        }
                    }
                }
            }
            float itemWidth = GetVarWidth(SeriesColumnIndex);
            if (_seriesList.IsShow3D) {
                PaintWith = tempFactor.ThreeDstepDepth*temp3dStackedrate;//3D
            } else {
                PaintWith = 1;
            }
            for (int i = 0; i < 1; i ++ ) {
                IEnumerator SeriesItemEnumerator = tempseries.items.GetEnumerator();
                for (int j = 0; j < tempseries.items.Count; j ++ ) {
                    if (SeriesItemEnumerator.MoveNext()) {
                        SeriesItem tempsi = (SeriesItem)SeriesItemEnumerator.Current;
                        if (PaintEdge > tempseries.items.Count) {//(Column.ItemWidth为0的修改)
                            break;
                        }
                        // An item's own color overrides the series color; both cases pass
                        // ColumnIndex and the palette type to GraphColor.
                        if (tempsi.ItemColor == Color.Empty) {
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        } else {
                            Colors = new GraphColor(tempsi.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }
                        if (tempsi.Label.ForeColor == Color.Empty)
                            tempsi.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        tempPen = new Pen(Colors.GraphColorItems.MainColor);
                        tempPen.DashCap = tempseries.Line.DashCap;
                        tempPen.DashStyle = tempseries.Line.DashStyle;
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        tempShadowPen.Width = 1;
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                        // Pixel height of the value, signed by FlagDirectionTop: value 40 with
                        // UnitPixel 25 and Interval 10 gives 100.
                        string tempflyValue = ChartUtility.CheckDataValidation(tempsi.YValue.ToString());
                        //修改计算数据
                        float itemHeight = tempFactor.FlagDirectionTop * (float.Parse(tempflyValue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                        // Under a scale break the height is recomputed from the stacked values.
                        // leftSum is what earlier series stacked at this position, and rightSum
                        // adds this item. sum gathers the first range's start plus each gap
                        // between ranges. Every range that rightSum lies in or above resets the
                        // height, so the last such range in order wins.
                        if (_seriesList.AxisFactor.IsScaleBreak) {
                            float sum = 0;
                            int temp = 0;
                            double rangeEnd = 0;
                            double leftSum = PreStackarrSB[j];
                            double rightSum = PreStackarrSB[j] + tempsi.YValue;
                            foreach (AxisScaleRange asr in tempFactor.YAxis.AxisScaleRanges) {
                                if (temp == 0) {
                                    sum += (float)asr.RangeStart;
                                    rangeEnd = asr.RangeEnd;
                                } else {
                                    sum += ((float)asr.RangeStart - (float)rangeEnd);
                                    rangeEnd = asr.RangeEnd;
                                }
                                if (rightSum >= asr.RangeStart &&
                                    rightSum <= asr.RangeEnd) {
                                    tempflyValue = ChartUtility.CheckDataValidation((sum-leftSum).ToString());
                                    //修改计算数据
                                    itemHeight = tempFactor.FlagDirectionTop * (float.Parse(tempflyValue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                    // If both ends fall in the same range, the segment gets zero
                                    // height.
                                    if (leftSum >= asr.RangeStart &&
                                        leftSum <= asr.RangeEnd) {
                                        itemHeight = 0;
                                    }
                                } else if (rightSum > asr.RangeEnd) {
                                    tempflyValue = ChartUtility.CheckDataValidation(Convert.ToString(rightSum - asr.RangeEnd));
                                    //修改计算数据
                                    itemHeight = tempFactor.FlagDirectionTop * (float.Parse(tempflyValue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                    if (leftSum >= asr.RangeStart &&
                                        leftSum <= asr.RangeEnd) { }
                                }
                                temp ++;
                            }
                        }
                        // The value total is updated only after the scale-break step, because that
                        // step needs the total before this item.
                        PreStackarrSB[j] += tempsi.YValue;
                        // flag keeps the sign so that SpaceSite can hold a positive height.
                        int flag = 1;
                        if (itemHeight < 0) {
                            flag = -1;
                        }
                        SizeF SpaceSite = new SizeF(itemWidth, itemHeight*flag);
                        tempsi.Column.Width = itemWidth;
                        PointF p1 = new PointF();//1面
                        PointF p2 = new PointF();
                        PointF p3 = new PointF();
                        PointF p4 = new PointF();
                        if (_seriesList.IsShow3D) {
                            // The ellipse height is two fifths of the width, never more than the
                            // 3D depth: width 15 gives 6, cut to 4 when PaintWith is 4.
                            float h = SpaceSite.Width * 2 / 5;
                            if (h > PaintWith) {
                                h = PaintWith;
                            }
                            // The item is centered in its category slot and moved right by the
                            // depth; PaintEdge - 1 is the zero-based item index.
                            X = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * (PaintEdge - 1) + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - itemWidth / 2 + PaintWith;
                            // Y is the segment's base, where earlier series ended, and H is its
                            // far end; both are lifted by the depth.
                            Y = tempFactor.Zero.Y - PreStackarr[j] - PaintWith;
                            H = tempFactor.Zero.Y - (itemHeight + PreStackarr[j]) - PaintWith;
                            tempsi.FigurePoint = new PointF(X, H);
                            // r1 is the base ellipse and r2 the far-end ellipse, offset by one
                            // pixel through flag.
                            r1 = new RectangleF(new PointF(X, Y)
                                              , new SizeF(SpaceSite.Width, h));//外面
                            r2 = new RectangleF(new PointF(X, H+flag)
                                              , new SizeF(SpaceSite.Width, h));//增加里面
                            // p1 to p4 are the left and right side edges, taken at the ellipses'
                            // vertical middle so that the lines meet the ellipse sides.
                            p1 = new PointF(r1.X, tempFactor.Zero.Y - PreStackarr[j] + r1.Height / 2 - PaintWith);
                            p2 = new PointF(r1.X, tempFactor.Zero.Y - itemHeight - PreStackarr[j] + r1.Height / 2 - PaintWith);
                            p3 = new PointF(r1.X + r2.Width, tempFactor.Zero.Y - PreStackarr[j] + r2.Height / 2 - PaintWith);
                            p4 = new PointF(r1.X + r2.Width, tempFactor.Zero.Y - itemHeight - PreStackarr[j] + r2.Height / 2 - PaintWith);
                            SeriesItemStackedRec1.SetValue(r2, PaintEdge - 1);
                            // The blend sets how much of the end color each position gets: 0.8 at
                            // the left, 0.4 at 40% of the width, rising back to 1.0 at the right.
                            float[] fs = new float[] { 0.8f, 0.4f, 0.7f, 0.8f, 0.9f, 1.0f };
                            float[] pos = new float[] { 0.0f, 0.4f, 0.6f, 0.7f, 0.8f, 1.0f };
                            System.Drawing.Drawing2D.Blend mBlend = new System.Drawing.Drawing2D.Blend();
                            mBlend.Factors = fs;
                            mBlend.Positions = pos;
                            // The gradient runs from white to the main color, or from the main
                            // color to the shadow color for the Dark design.
                            System.Drawing.Drawing2D.LinearGradientBrush tempURectSol = new System.Drawing.Drawing2D.LinearGradientBrush(new PointF(p2.X, (p1.Y + p2.Y) / 2), new PointF(p4.X, (p3.Y + p4.Y) / 2), Color.White, Colors.GraphColorItems.MainColor);
                            if (tempseries.Column.DesignType == AreaDesignType.Dark) tempURectSol = new System.Drawing.Drawing2D.LinearGradientBrush(new PointF(p2.X, (p1.Y + p2.Y) / 2), new PointF(p4.X, (p3.Y + p4.Y) / 2), Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor);
                            tempURectSol.Blend = mBlend;
                            RectangleF OutRec = new RectangleF();
                            RectangleF UQrec = new RectangleF();
                            // With the X axis at the bottom, the base ellipse is drawn as the
                            // outer cap and the far ellipse as the inner one; a top axis swaps
                            // them. Any other direction leaves both rectangles empty.
                            if (tempFactor.XAxis.Direction == AxisDirection.Bottom) {
                                OutRec = r1;
                                UQrec = r2;
                            } else if (tempFactor.XAxis.Direction == AxisDirection.Top) {
                                OutRec = r2;
                                UQrec = r1;
                            }
                            //画实体外部的轮廓
                            if (itemHeight != 0) {
                                // Only nonzero heights get caps and side edges.
                                g.DrawEllipse(tempOutLinePen, OutRec);//上面
                                g.FillEllipse(tempURectSol, OutRec);
                                g.DrawLine(tempOutLinePen, p1, p2);//中间
                                g.DrawLine(tempOutLinePen, p3, p4);
                            }
                            // The body starts at p2 for positive heights and at p1 for negative
                            // ones, so the filled height is always positive.
                            if (itemHeight >= 0) {
                                g.FillRectangle(tempURectSol, p2.X, p2.Y, r1.Width, itemHeight*flag);//中间
                            } else {
                                g.FillRectangle(tempURectSol, p1.X, p1.Y, r1.Width, itemHeight*flag);//中间
                            }
                            // The pixel total grows by this segment, so the next series starts on
                            // top of it.
                            PreStackarr[j] += itemHeight;
                            //画实体内侧
                            if (itemHeight != 0) {
                                // The inner cap is drawn after the body so it lies on top. It is
                                // filled with the shadow color for Dark and with the main color
                                // otherwise.
                                g.DrawEllipse(tempShadowPen, UQrec);
                                if (tempseries.Column.DesignType == AreaDesignType.Dark) { g.FillEllipse(tempShadowSol, UQrec); } else { g.FillEllipse(tempSol, UQrec); };//下面
                            }
                        } else {
                            // Without extra axes a 2D column is centered on its slot; with them X
                            // moves left by half the column group. UnitPixel 50, itemWidth 15 and
                            // 3 columns put the first item at XMinus.X + 25 - 22.5.
                            if (_seriesList.AxisFactor.AxisItems.Count == 0) {
                                X = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * (PaintEdge - 1) + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - itemWidth / 2;
                            } else {
                                X = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * (PaintEdge - 1) + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - itemWidth * SeriesColumnIndex / 2;
                            }
                            // Y is the rectangle's top: above the stack for positive heights, and
                            // at the stack's end for negative ones.
                            if (itemHeight >= 0) {
                                Y = tempFactor.Zero.Y - (itemHeight + PreStackarr[j]);
                            } else {
                                Y = tempFactor.Zero.Y - PreStackarr[j] - 0;
                            }
                            // One extra pixel per segment separates the stacked rectangles.
                            PreStackarr[j] += itemHeight + 1;
                            r1 = new RectangleF(new PointF(X, Y), SpaceSite);//外面
                            SeriesItemStackedRec1.SetValue(r1, PaintEdge - 1);
                            float[] fs = new float[] { 0.8f, 0.2f, 0.7f, 0.8f, 0.9f, 1.0f };
                            float[] pos = new float[] { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1.0f };
                            System.Drawing.Drawing2D.Blend mBlend = new System.Drawing.Drawing2D.Blend();
                            mBlend.Factors = fs;
                            mBlend.Positions = pos;
                            System.Drawing.Drawing2D.LinearGradientBrush tempURectSol = new System.Drawing.Drawing2D.LinearGradientBrush(new PointF(r1.Left, r1.Top + r1.Height / 2), new PointF(r1.Left + r1.Width, r1.Top + r1.Height / 2), Color.White, tempSol.Color);
                            if (tempseries.Column.DesignType == AreaDesignType.Dark) tempURectSol = new System.Drawing.Drawing2D.LinearGradientBrush(new PointF(r1.Left, r1.Top + r1.Height / 2), new PointF(r1.Left + r1.Width, r1.Top + r1.Height / 2), tempSol.Color, tempShadowSol.Color);
                            tempURectSol.Blend = mBlend;
                            // The outline uses the shadow pen, then the gradient fills the same
                            // rectangle.
                            g.DrawRectangle(tempShadowPen, SeriesItemStackedRec1[PaintEdge - 1].X, SeriesItemStackedRec1[PaintEdge - 1].Y, SeriesItemStackedRec1[PaintEdge - 1].Width, SeriesItemStackedRec1[PaintEdge - 1].Height);
                            g.FillRectangle(tempURectSol, SeriesItemStackedRec1[PaintEdge - 1]);
                            // FigurePoint is the rectangle's top-left with a bottom axis; with a
                            // top axis it uses Y minus itemHeight.
                            if (tempFactor.XAxis.Direction == AxisDirection.Top) {
                                tempsi.FigurePoint = new PointF(X, Y - itemHeight);
                            } else if (tempFactor.XAxis.Direction == AxisDirection.Bottom) {
                                tempsi.FigurePoint = new PointF(X, Y);
                            }
                        }
                        // PaintEdge is the one-based item index used for X and for the rectangle
                        // slots.
                        PaintEdge ++;
                    }
                }
                if (i == 0) {
                    IEnumerator SeriesItemEnumeratorCircle = tempseries.items.GetEnumerator();
                    for (int j = 0; j < tempseries.items.Count; j ++) {
                        if (SeriesItemEnumeratorCircle.MoveNext()) {
                            SeriesItem tempsi = (SeriesItem)SeriesItemEnumeratorCircle.Current;
                            PointF pBalloon = new PointF();
                            // The balloon sits at the segment end away from the zero line. That is
                            // the top for positive values with a bottom axis and the bottom for
                            // positive values with a top axis. Negative values take the reverse,
                            // and any other direction takes the top.
                            pBalloon.X = SeriesItemStackedRec1[j].Left + SeriesItemStackedRec1[j].Width / 2;
                            if (tempsi.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom) {
                                pBalloon.Y = SeriesItemStackedRec1[j].Top;
                            } else if (tempsi.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top) {
                                pBalloon.Y = SeriesItemStackedRec1[j].Bottom;
                            } else if (tempsi.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom) {
                                pBalloon.Y = SeriesItemStackedRec1[j].Bottom;
                            } else if (tempsi.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top) {
                                pBalloon.Y = SeriesItemStackedRec1[j].Top;
                            } else {
                                pBalloon.Y = SeriesItemStackedRec1[j].Top;
                            }
                            if (tempsi.Balloon != null) {
                                tempsi.Balloon.X = pBalloon.X;
                                tempsi.Balloon.Y = pBalloon.Y;
                                BallonoDrawer tempBalloonDrawer = new BallonoDrawer(tempsi.Balloon);
                                g = tempBalloonDrawer.DrawBalloon(g);
                            }
                            // Stack totals are written only when ColumnIndex is the last series
                            // index, so only that series writes them.
                            if (ColumnIndex == _seriesList.SeriesCollection.Count - 1) {
                                if (_seriesList.IsShowStackedSumFigures) {
                                    SolidBrush sb = new SolidBrush(_seriesList.AxisFactor.YAxis.StackedSumLabel.ForeColor);
                                    try {
                                        string addformatstr = "";
                                        // Decimalpoint int.MinValue keeps the plain format string.
                                        // Otherwise its value is appended, so a format string N
                                        // with 2 becomes N2.
                                        if (_seriesList.AxisFactor.YAxis.Decimalpoint == int.MinValue) {
                                            addformatstr = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat);
                                        } else {
                                            addformatstr = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat) + _seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
                                        }
                                        // Sums are formatted in the Y axis culture, rebuilt from
                                        // its name.
                                        string culture = _seriesList.AxisFactor.YAxis.CultureInfo.Name;
                                        string sum = _seriesList.AxisFactor.YAxis.StackedChartSums[j].Sum.ToString(addformatstr, new System.Globalization.CultureInfo(culture));
                                        // The text sits 20 pixels above the balloon point, or 30
                                        // in 3D, and is centered on it by its measured width.
                                        int temp3dDepth = 20;
                                        if (_seriesList.IsShow3D) {
                                            temp3dDepth = 30;
                                        };
                                        PointF pointsum = new PointF(pBalloon.X - g.MeasureString(sum, _seriesList.AxisFactor.YAxis.StackedSumLabel.Font).Width / 2, pBalloon.Y - temp3dDepth);
                                        g.DrawString(sum, _seriesList.AxisFactor.YAxis.StackedSumLabel.Font, sb, pointsum);
                                    } finally {
                                        // The brush is disposed even when formatting or drawing
                                        // throws.
                                        if (sb != null) ((System.IDisposable)sb).Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return g;
        }
        
        /// <summary>
        /// Takes three fifths of UnitPixel and splits it over valCount columns, treating valCount
        /// as 1 in 3D or when it is 0. UnitPixel 50 with 2 columns gives 15. Default caps the
        /// result at Figures.ColumnValueRecWidth, Dynamic keeps it, and Tight uses 50 / 2 - 2 = 23.
        /// </summary>
        private float GetVarWidth(int valCount) {
            float itemWith = 0;
            float SpaceWith = tempFactor.XAxis.UnitPixel;
            int temp = valCount;
            if (_seriesList.IsShow3D) {
                temp = 1;
            }
            if (temp == 0)
                temp = 1;
            itemWith = (((SpaceWith * 3) / 5) / temp);
            if (tempseries.Column.WidthType == ColumnWidthType.Default) {
                if (itemWith > Figures.ColumnValueRecWidth) {
                    itemWith = Figures.ColumnValueRecWidth;
                }
            } else if (tempseries.Column.WidthType == ColumnWidthType.Dynamic) {

            } else if (tempseries.Column.WidthType == ColumnWidthType.Tight) {
                itemWith = SpaceWith / temp-2;
            }
            return itemWith;
        }
        /// <summary>
        /// Releases the outline pen, the shadow pen and both brushes left in the fields.
        /// </summary>
        public override void Dispose() {
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
        }
        /// <summary>
        /// Axis factors used by the most recent DrawGraph call.
        /// </summary>
        public AxisFactors TempFactor {
            get {
                return tempFactor;
            }
        }
    }
}
