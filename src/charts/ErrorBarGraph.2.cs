/*
 * Draws one series as columns topped by error whiskers on a vertical coordinate chart, painting
 * onto g and returning it. DrawGraph first resolves the series' Y axis from AxisIndex and counts
 * the column-like series that share each category's width. It then loops over depth layers: the
 * first layer fills each visible bar and draws its whisker, middle layers outline it with the
 * shadow pen, and the last layer joins front and back corners, repaints the face and places
 * balloons. GetVarWidth supplies each bar's width and also writes it back onto the series. The pen
 * and brush fields filled during drawing are released by Dispose, and the resolved AxisFactors
 * stays readable through TempFactor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Drarevex;

namespace Drarevex.charts
{
    /// <summary>
    /// Error-bar series are themselves counted among the column-like series in DrawGraph, so they
    /// share category width with ordinary column series.
    /// </summary>
    internal class ErrorBarGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis layout of the series list, cached at the start of DrawGraph so GetVarWidth and
        /// TempFactor read the same instance; it stays null until DrawGraph has run.
        /// </summary>
        private AxisFactors tempFactor;	

        /// <summary>
        /// Together with the vertical direction below, this marks the graph as Cartesian, with bar
        /// heights measured along Y and categories laid out along X.
        /// </summary>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// ColumnIndex shifts the bars along the depth axis in 3D relative to the total series
        /// count; SameColumnIndex picks this series' slot among the side-by-side columns of a
        /// category in 2D.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = _seriesList.AxisFactor;
            Axis tempYAxis = new Axis(AxisType.Ytype);
            // AxisIndex 0 selects the primary Y axis; any other index n maps to AxisItems[n - 1],
            // so index 2 draws against the second extra axis.
            if (tempseries.AxisIndex == 0)
            {
                tempYAxis = tempFactor.YAxis;
            }
            else
            {
                tempYAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }

            int i = 0;
            float ThreeDdepth = 0;
            float nXBegin = 0, nYBegin = 0;
            float temp = 0;
            RectangleF[] rects;
            // One rectangle per item, indexed by the running item counter i; the balloon pass
            // after the last layer reads the same indexes again.
            rects = new RectangleF[tempseries.items.Count];
            int seriesCount = 0;
            float columnWidth = 0;

            bool isStackExists = false;
            // Counts the column slots per category: each plain column-like series takes one slot,
            // while all stacked column series together take a single slot, and only when extra
            // axes exist. Two Column series plus three StackedColumn series with one extra axis
            // give seriesCount 3.
            foreach (Series tempSeri in _seriesList.SeriesCollection)
            {
                if (tempSeri.ChartType == ChartType.Circular ||
                    tempSeri.ChartType == ChartType.Column ||
                    tempSeri.ChartType == ChartType.Cone ||
                    tempSeri.ChartType == ChartType.ImageBar ||
                    tempSeri.ChartType == ChartType.ErrorBar ||
                    tempSeri.ChartType == ChartType.PylamidColumn)
                {
                    seriesCount++;
                }
                else if ((tempSeri.ChartType == ChartType.StackedColumn ||
                    tempSeri.ChartType == ChartType.StackedCircular)
                    && _seriesList.AxisFactor.AxisItems.Count > 0)
                {
                    if (_seriesList.AxisFactor.AxisItems.Count > 0)
                    {
                        if (!isStackExists)
                            seriesCount++;
                        isStackExists = true;
                    }
                }
            }
            i = 0;

            // In 3D each bar is drawn once per depth step, shifted one pixel per step; in 2D the
            // depth is 1, so a single pass runs and j is always 0.
            if (_seriesList.IsShow3D)
            {
                ThreeDdepth = tempFactor.ThreeDstepDepth;
            }
            else
            {
                ThreeDdepth = 1;
            }

            // Corners of each bar's front face, taken on the first layer, and back face, taken on
            // the last, indexed like rects so the last layer can join them with depth edges.
            PointF[] depthFrontPointsLeft = new PointF[tempFactor.XAxis.itemCount];
            PointF[] depthBackPointsLeft = new PointF[tempFactor.XAxis.itemCount];
            PointF[] depthFrontPointsRight = new PointF[tempFactor.XAxis.itemCount];
            PointF[] depthBackPointsRight = new PointF[tempFactor.XAxis.itemCount];
            PointF[] depthFrontPointsTop = new PointF[tempFactor.XAxis.itemCount];
            PointF[] depthBackPointsTop = new PointF[tempFactor.XAxis.itemCount];
            PointF[] depthFrontPointsBottom = new PointF[tempFactor.XAxis.itemCount];
            PointF[] depthBackPointsBottom = new PointF[tempFactor.XAxis.itemCount];
            PointF depthFrontPointLeft = new PointF();
            PointF depthBackPointLeft = new PointF();
            PointF depthFrontPointRight = new PointF();
            PointF depthBackPointRight = new PointF();
            PointF depthFrontPointTop = new PointF();
            PointF depthBackPointTop = new PointF();
            PointF depthFrontPointBottom = new PointF();
            PointF depthBackPointBottom = new PointF();
            PointF leftLinePoint = new PointF();
            PointF rightLinePoint = new PointF();

            for (int j = 0; j < ThreeDdepth; j++)
            {
                i = 0;
                // i is reset for every layer so rects, the corner arrays and the items stay
                // aligned by position.
                foreach (SeriesItem tempItem in tempseries.items)
                {
                    // An item's own color overrides the series color; GraphColor derives the main,
                    // shadow and outline colors used by the fills and pens below.
                    if (tempItem.ItemColor == System.Drawing.Color.Empty)
                    {
                        Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                    }
                    else
                    {
                        Colors = new GraphColor(tempItem.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                    }

                    // An unset label color is filled in on the item itself, so it persists after
                    // drawing and later draws keep it.
                    if (tempItem.Label.ForeColor == System.Drawing.Color.Empty)
                        tempItem.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

                    // Width is computed per item because the width type is read from the item;
                    // GetVarWidth also stores it on the series, where the last item's width
                    // remains.
                    columnWidth = GetVarWidth(seriesCount, tempItem);
                    tempItem.Column.Width = columnWidth;
                    // The series' column line color, when set, overrides the derived outline
                    // color; the dash and cap settings are copied onto the pen either way.
                    if (tempseries.Column.Line.LineColor == System.Drawing.Color.Empty)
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
                    tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                    tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                    tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                    // The value is passed through CheckDataValidation as text and parsed back to
                    // float; a NaN value becomes "0", so a missing point gives a zero-height bar.
                    string yValue = ChartUtility.CheckDataValidation(tempItem.YValue.ToString());

                    if (double.IsNaN(tempItem.YValue))
                    {
                        yValue = "0";
                    }

                    // Pixel height is value × UnitPixel / Interval of the bar's own axis, signed
                    // by FlagDirectionTop: a value of 25 with UnitPixel 40 and Interval 10 gives
                    // 100 px.
                    float height = tempFactor.FlagDirectionTop * (float.Parse(yValue) * (float)(tempYAxis.UnitPixel / tempYAxis.Interval));
                    // reverse keeps the rectangle's height non-negative; the sign of height
                    // instead decides below whether the bar starts at the zero line or ends there.
                    int reverse = 1;

                    if (height < 0)
                    {
                        reverse = -1;
                    }

                    SizeF size = new SizeF();
                    size = new SizeF(columnWidth, (height) * reverse);
                    RectangleF tempRect = new Rectangle();

                    if (_seriesList.IsShow3D)
                    {
                        // 3D x: category centre (Zero.X plus UnitPixel × i + UnitPixel / 2,
                        // mirrored by FlagDirectionRight), minus the depth step j and half the
                        // width, shifted by (ColumnIndex − series count) × depth. With Zero.X 50,
                        // UnitPixel 40, i 2, width 24, ColumnIndex 1, three series and depth 5 on
                        // layer 0: 50 + 100 − 12 + 10 = 148.
                        nXBegin =
                            tempFactor.Zero.X +
                            (tempFactor.XAxis.UnitPixel * i + tempFactor.XAxis.UnitPixel / 2) *
                            tempFactor.FlagDirectionRight - j - columnWidth / 2 -
                            (ColumnIndex - _seriesList.SeriesCollection.Count) * ThreeDdepth;

                        // A negative bar hangs from the zero line; a positive one starts height
                        // pixels above it. Both move by j and by the same per-series depth offset
                        // as x.
                        if (height < 0)
                        {
                            nYBegin = tempYAxis.Zero.Y + j + (ColumnIndex - _seriesList.SeriesCollection.Count) * ThreeDdepth;
                        }
                        else
                        {
                            nYBegin = tempYAxis.Zero.Y - (height) + j + (ColumnIndex - _seriesList.SeriesCollection.Count) * ThreeDdepth;
                        }

                        tempRect = new RectangleF(new PointF(nXBegin, nYBegin), size);
                    }
                    else
                    {
                        // 2D x: category centre measured from XMinus.X, minus half the whole
                        // group's width, plus this series' slot. With XMinus.X 50, UnitPixel 60, i
                        // 0, width 12, three slots and SameColumnIndex 2: 50 + 30 − 18 + 24 = 86,
                        // the last 12 px of the group spanning 62–98.
                        nXBegin = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * i +
                            tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight
                            - (columnWidth * seriesCount) / 2 + SameColumnIndex * columnWidth;

                        if (height < 0)
                        {
                            nYBegin = tempYAxis.Zero.Y;
                        }
                        else
                        {
                            // In 2D j is always 0 here, so the top edge is simply Zero.Y − height.
                            nYBegin = tempYAxis.Zero.Y - (height - j);
                        }

                        tempRect = new RectangleF(new PointF(nXBegin, nYBegin), size);
                    }

                    // Records the bar's anchor on the item: for a Bottom axis it is nYBegin for
                    // non-negative values and nYBegin − height for negative ones, and a Top axis
                    // swaps the two; other directions leave FigurePoint unchanged.
                    if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                    {
                        if (tempItem.YValue < 0)
                        {
                            tempItem.FigurePoint = new PointF(nXBegin, nYBegin - height);
                        }
                        else
                        {
                            tempItem.FigurePoint = new PointF(nXBegin, nYBegin);
                        }
                    }
                    else if (tempFactor.XAxis.Direction == AxisDirection.Top)
                    {
                        if (tempItem.YValue < 0)
                        {
                            tempItem.FigurePoint = new PointF(nXBegin, nYBegin);
                        }
                        else
                        {
                            tempItem.FigurePoint = new PointF(nXBegin, nYBegin - height);
                        }
                    }

                    rects.SetValue(tempRect, i);

                    // Corners are captured only for bars with nonzero height; since front corners
                    // come from layer 0 and back corners from the last layer, in 3D the two sets
                    // differ by the accumulated depth shift.
                    if (height != 0)
                    {
                        if (j == 0)
                        {
                            depthFrontPointLeft = new PointF(tempRect.X, tempRect.Y);
                            depthFrontPointRight = new PointF(tempRect.X + tempRect.Width, tempRect.Y);
                            depthFrontPointBottom = new PointF(tempRect.X + tempRect.Width, tempRect.Y + tempRect.Height);
                            depthFrontPointTop = new PointF(tempRect.X, tempRect.Y + tempRect.Height);

                            depthFrontPointsLeft.SetValue(depthFrontPointLeft, i);
                            depthFrontPointsRight.SetValue(depthFrontPointRight, i);
                            depthFrontPointsBottom.SetValue(depthFrontPointBottom, i);
                            depthFrontPointsTop.SetValue(depthFrontPointTop, i);
                        }
                        else if (j == ThreeDdepth - 1)
                        {
                            depthBackPointLeft = new PointF(tempRect.X, tempRect.Y);
                            depthBackPointRight = new PointF(tempRect.X + tempRect.Width, tempRect.Y);
                            depthBackPointBottom = new PointF(tempRect.X + tempRect.Width, tempRect.Y + tempRect.Height);
                            depthBackPointTop = new PointF(tempRect.X, tempRect.Y + tempRect.Height);

                            depthBackPointsLeft.SetValue(depthBackPointLeft, i);
                            depthBackPointsRight.SetValue(depthBackPointRight, i);
                            depthBackPointsBottom.SetValue(depthBackPointBottom, i);
                            depthBackPointsTop.SetValue(depthBackPointTop, i);
                        }
                    }

                    // Hidden items still get their rectangle, anchor and corners computed above;
                    // only the painting, the whisker and the balloon are skipped.
                    if (tempItem.Visible)
                    {
                        if (j == 0)
                        {
                            // Fill styles: Default uses the main color, Gradation a vertical
                            // main-to-shadow gradient, Dark the shadow color, and Shadow the main
                            // color over a translucent black copy offset 3 px right and down,
                            // drawn in 2D only.
                            if (tempItem.Column.DesignType == AreaDesignType.Default)
                            {
                                g.FillRectangle(tempSol, rects[i]);
                            }
                            else if (tempItem.Column.DesignType == AreaDesignType.Gradation)
                            {
                                // LinearGradientBrush throws on a rectangle of zero width or
                                // height, as with a zero-value bar; the catch skips that fill and
                                // drawing continues.
                                try
                                {
                                    LinearGradientBrush gradient = new LinearGradientBrush(rects[i], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                    g.FillRectangle(gradient, rects[i]);
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                }
                            }
                            else if (tempItem.Column.DesignType == AreaDesignType.Dark)
                            {
                                g.FillRectangle(tempShadowSol, rects[i]);
                            }
                            else if (tempItem.Column.DesignType == AreaDesignType.Shadow)
                            {
                                if (!_seriesList.IsShow3D)
                                {

                                    RectangleF shadowRect = new RectangleF(rects[i].X + 3,
                                        rects[i].Y + 3, rects[i].Width, rects[i].Height);
                                    using (SolidBrush shadowSol = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                        g.FillRectangle(shadowSol, shadowRect);
                                }
                                g.FillRectangle(tempSol, rects[i]);

                            }

                            // On the first layer only bars wider than 5 px get an outline; the
                            // last layer in 3D outlines every bar.
                            if (columnWidth > 5)
                            {
                                g.DrawRectangle(tempOutLinePen, rects[i].X, rects[i].Y, rects[i].Width, rects[i].Height);
                            }

                            // The whisker is drawn only for numeric values and only on the first
                            // layer, so in 3D it sits on the front face.
                            if (!double.IsNaN(tempItem.YValue))
                            {

                                // Smoothing is turned off for the crisp whisker and set back to
                                // AntiAlias afterwards, whatever mode was active before.
                                g.SmoothingMode = SmoothingMode.Default;

                                Pen ErrorLinePen = new Pen(tempseries.ErrorLine.LineColor);

                                using (ErrorLinePen)
                                {
                                    // Marks the value point with a circle of diameter
                                    // ErrorBarPoint.Width centred on the bar's top edge at its
                                    // horizontal middle.
                                    g.DrawEllipse(ErrorLinePen, rects[i].X + rects[i].Width / 2 - tempseries.ErrorBarPoint.Width / 2,
                                        rects[i].Y - tempseries.ErrorBarPoint.Width / 2,
                                        tempseries.ErrorBarPoint.Width, tempseries.ErrorBarPoint.Width);

                                    PointF startErrorLinePoint = new PointF();
                                    PointF endErrorLinePoint = new PointF();
                                    PointF topLerrorLinePoint = new PointF();
                                    PointF topRerrorLinePoint = new PointF();
                                    PointF bottomLerrorLinePoint = new PointF();
                                    PointF bottomRerrorLinePoint = new PointF();
                                    // Error is in data units and nZero is the pixel y the whisker
                                    // is centred on; the branches below fill both according to the
                                    // error bar type.
                                    float Error = 0f;
                                    float nZero = 0f;

                                    // The standard error and deviation come from the primary Y
                                    // axis, even for a bar drawn on another axis. A NaN
                                    // ErrorOffset means the axis's computed standard error is
                                    // used.
                                    if (tempseries.ErrorBarType == ErrorBarType.StandardError)
                                    {
                                        if (float.IsNaN(tempseries.ErrorOffset))
                                        {
                                            Error = (float)tempFactor.YAxis.AnalysisItems
                                                [AnalysisCategory.StandardError].Value;
                                        }
                                        else
                                        {
                                            Error = tempseries.ErrorOffset;
                                        }

                                        // Centres the whisker on the bar's value end: for non-Top
                                        // axes the top edge of a non-negative bar and the bottom
                                        // edge of a negative one, mirrored for a Top axis, where
                                        // Bottom − Height equals the top edge.
                                        if (tempFactor.XAxis.Direction == AxisDirection.Top)
                                        {
                                            if (tempItem.YValue >= 0)
                                            {
                                                nZero = rects[i].Bottom;
                                            }
                                            else
                                            {
                                                nZero = rects[i].Bottom - rects[i].Height;
                                            }
                                        }
                                        else
                                        {
                                            if (tempItem.YValue >= 0)
                                            {
                                                nZero = rects[i].Y;
                                            }
                                            else
                                            {
                                                nZero = rects[i].Y + rects[i].Height;
                                            }
                                        }
                                    }
                                    else if (tempseries.ErrorBarType == ErrorBarType.StandardDeviation)
                                    {
                                        // The primary axis's average is turned into a pixel offset
                                        // the same way as bar heights, so every bar's whisker is
                                        // centred on one shared average line: an average of 30
                                        // with UnitPixel 40 and Interval 10 sits 120 px from
                                        // Zero.Y.
                                        float tempavgerror = tempFactor.FlagDirectionTop *
                                            ((float)tempFactor.YAxis.AnalysisItems[AnalysisCategory.Average].Value *
                                            (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

                                        Error = (float)tempFactor.YAxis.AnalysisItems
                                                [AnalysisCategory.StandardDeviation].Value;

                                        nZero = (float)(tempFactor.YAxis.Zero.Y - tempavgerror);
                                    }
                                    else if (tempseries.ErrorBarType == ErrorBarType.Percentage)
                                    {
                                        // 백분율 오차 막대 차트
                                        // 데이터의 YValue 값의 일정 백분율만큼 오차범위를 적용한다.
                                        Error = (float)(tempItem.YValue * tempseries.ErrorPercentage / 100);

                                        // A value of 50 with ErrorPercentage 10 gives Error 5; the
                                        // whisker centre follows the same value-end rule as for
                                        // standard error.
                                        if (tempFactor.XAxis.Direction == AxisDirection.Top)
                                        {
                                            if (tempItem.YValue >= 0)
                                            {
                                                nZero = rects[i].Bottom;
                                            }
                                            else
                                            {
                                                nZero = rects[i].Bottom - rects[i].Height;
                                            }
                                        }
                                        else
                                        {
                                            if (tempItem.YValue >= 0)
                                            {
                                                nZero = rects[i].Y;
                                            }
                                            else
                                            {
                                                nZero = rects[i].Y + rects[i].Height;
                                            }
                                        }
                                    }

                                    // With Error 5, UnitPixel 40 and Interval 10, the whisker
                                    // spans nZero ± 20 px. A negative Error, as from a negative
                                    // percentage value, only swaps the ends of the same segment.
                                    // The scale is the bar's axis, except for standard deviation,
                                    // which sits on the primary axis's average line.
                                    Axis errorAxis = tempseries.ErrorBarType == ErrorBarType.StandardDeviation ? tempFactor.YAxis : tempYAxis;
                                    float ErrorPixel = tempFactor.FlagDirectionTop *
                                        (Error * (float)(errorAxis.UnitPixel / errorAxis.Interval));

                                    // The whisker's vertical stroke runs through the bar's
                                    // horizontal centre between the two signed offsets.
                                    startErrorLinePoint = new PointF((float)(rects[i].X + rects[i].Width / 2),
                                        nZero + ErrorPixel);
                                    endErrorLinePoint = new PointF((float)(rects[i].X + rects[i].Width / 2),
                                        nZero - ErrorPixel);
                                    g.DrawLine(ErrorLinePen, startErrorLinePoint, endErrorLinePoint);

                                    // Each cap is inset by width / 2.5 from both sides, leaving a
                                    // cap one fifth of the bar width: a 20 px bar gets 8 px insets
                                    // and a 4 px cap.
                                    float LargerThanRectangle = (float)rects[i].Width / 2.5f;
                                    topLerrorLinePoint = new PointF((float)(rects[i].Left + LargerThanRectangle),
                                        nZero + ErrorPixel);
                                    topRerrorLinePoint = new PointF((float)(rects[i].Right - LargerThanRectangle),
                                        nZero + ErrorPixel);
                                    bottomLerrorLinePoint = new PointF((float)(rects[i].Left + LargerThanRectangle),
                                        nZero - ErrorPixel);
                                    bottomRerrorLinePoint = new PointF((float)(rects[i].Right - LargerThanRectangle),
                                        nZero - ErrorPixel);
                                    g.DrawLine(ErrorLinePen, topLerrorLinePoint, topRerrorLinePoint);
                                    g.DrawLine(ErrorLinePen, bottomLerrorLinePoint, bottomRerrorLinePoint);
                                }

                                // Restores anti-aliasing for the balloons and any later graphs
                                // drawn on the same Graphics.
                                g.SmoothingMode = SmoothingMode.AntiAlias;
                            }
                        }
                        else if (j == (ThreeDdepth - 1))
                        {
                            // Joins three corners of the front face to the matching back corners,
                            // giving the depth edges; the face is then repainted at the back
                            // position and always outlined.
                            if (_seriesList.IsShow3D)
                            {
                                g.DrawLine(tempOutLinePen, depthFrontPointsLeft[i], depthBackPointsLeft[i]);
                                g.DrawLine(tempOutLinePen, depthFrontPointsRight[i], depthBackPointsRight[i]);
                                g.DrawLine(tempOutLinePen, depthFrontPointsBottom[i], depthBackPointsBottom[i]);
                            }

                            // Same fill choices as on the first layer, so the face shown on top of
                            // the side wall keeps the item's design type.
                            if (tempItem.Column.DesignType == AreaDesignType.Default)
                            {
                                g.FillRectangle(tempSol, rects[i]);
                            }
                            else if (tempItem.Column.DesignType == AreaDesignType.Gradation)
                            {
                                try
                                {

                                    LinearGradientBrush gradient = new LinearGradientBrush(rects[i], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                    g.FillRectangle(gradient, rects[i]);
                                }
                                catch
                                {
                                }
                            }
                            else if (tempItem.Column.DesignType == AreaDesignType.Dark)
                            {
                                g.FillRectangle(tempShadowSol, rects[i]);
                            }
                            else if (tempItem.Column.DesignType == AreaDesignType.Shadow)
                            {
                                if (!_seriesList.IsShow3D)
                                {
                                    RectangleF shadowRect = new RectangleF(rects[i].X + 3,
                                        rects[i].Y + 3, rects[i].Width, rects[i].Height);
                                    using (SolidBrush shadowsol = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                        g.FillRectangle(shadowsol, shadowRect);
                                }
                                g.FillRectangle(tempSol, rects[i]);
                            }

                            g.DrawRectangle(tempOutLinePen, rects[i].X, rects[i].Y, rects[i].Width, rects[i].Height);
                        }
                        else if (j != 0 && j != ThreeDdepth - 1)
                        {
                            // Intermediate layers only trace the outline with the shadow pen, so
                            // the stack of one-pixel-shifted rectangles forms the bar's side wall.
                            g.DrawRectangle(tempShadowPen, rects[i].X, rects[i].Y, rects[i].Width, rects[i].Height);
                        }
                    }

                    // i advances for hidden items too, keeping rects aligned with item positions.
                    i++;
                }

                // Balloons are placed after the last layer has been drawn so they sit on top; in
                // 2D this is the single pass.
                if (j == (ThreeDdepth - 1))
                {
                    IEnumerator<SeriesItem> ienumSer = tempseries.items.GetEnumerator();
                    // The enumerator walks the items in step with ieSerIndex so each item reads
                    // the rectangle computed for its position.
                    for (int ieSerIndex = 0; ieSerIndex < tempseries.items.Count; ieSerIndex++)
                    {
                        if (ienumSer.MoveNext())
                        {
                            SeriesItem TempItem = ienumSer.Current;
                            if (TempItem.Visible)
                            {
                                if (TempItem.Balloon != null)
                                {
                                    // Balloon x is the bar's horizontal centre; y is its value
                                    // end, chosen by value sign and axis direction.
                                    TempItem.Balloon.X = rects[ieSerIndex].Left + rects[ieSerIndex].Width / 2;
                                    if (TempItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        TempItem.Balloon.Y = rects[ieSerIndex].Top;
                                    }
                                    else if (TempItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        TempItem.Balloon.Y = rects[ieSerIndex].Bottom;
                                    }
                                    else if (TempItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        TempItem.Balloon.Y = rects[ieSerIndex].Bottom;
                                    }
                                    else if (TempItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        TempItem.Balloon.Y = rects[ieSerIndex].Top;
                                    }
                                    else
                                    {
                                        // Reached for NaN values, which fail both sign tests, and
                                        // for axis directions other than Top and Bottom; the
                                        // balloon then goes to the bar's top.
                                        TempItem.Balloon.Y = rects[ieSerIndex].Top;
                                    }

                                    BallonoDrawer balloondrawer = new BallonoDrawer(TempItem.Balloon);
                                    // DrawBalloon returns the Graphics to keep drawing on, so it
                                    // replaces g before the next item.
                                    g = balloondrawer.DrawBalloon(g);
                                }
                            }
                        }
                    }
                }

            }

            // Returns the same Graphics the bars, whiskers and balloons were painted on, for the
            // caller to keep drawing.
            return g;
        }

        /// <summary>
        /// Starts from 3/5 of a category per slot, with one slot in 3D or for Bar and Gantt series:
        /// UnitPixel 60 and three slots give 12 px.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            // 막대 차트의 막대 너비를 구한다.
            float newWidth = 0;
            float BaseWidth = tempFactor.XAxis.UnitPixel;
            int value = valCount;

            if (_seriesList.IsShow3D || tempseries.ChartType == ChartType.Bar ||
                tempseries.ChartType == ChartType.Gantt)
            {
                value = 1;
            }

            newWidth = BaseWidth * 3 / 5 / value;

            if (item.Column.WidthType == ColumnWidthType.Default)
            {
                // Default caps the width at Figures.ColumnValueRecWidth; Dynamic keeps the
                // uncapped 3/5 width.
                if (newWidth > Figures.ColumnValueRecWidth)
                {
                    newWidth = Figures.ColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType == ColumnWidthType.Dynamic)
            {

            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                // Tight nearly fills the category: UnitPixel 60 and three slots give 60 / 3 − 2 =
                // 18 px; in 3D with stacking, where value is 1, it becomes 60 × 7 / 9 ≈ 46.7 px.
                newWidth = BaseWidth / value - 2;

                if (_seriesList.IsShow3D && _seriesList.StackType != StackType.None)
                {
                    newWidth = BaseWidth * 7 / 9 / value;
                }
            }

            // The series keeps the width of the item measured most recently, so items with
            // different width types leave the last one's value.
            tempseries.Column.Width = newWidth;

            return newWidth;
        }

        /// <summary>
        /// Releases the pen and brushes currently held in the fields; the null checks let Dispose
        /// run even if DrawGraph never did.
        /// </summary>
        public override void Dispose()
        {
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
        /// Exposes the axis factors cached by the latest DrawGraph call; it is null before the
        /// first draw.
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
