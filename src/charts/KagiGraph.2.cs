/*
 * Draws one series as a stepped Kagi line on a vertical coordinate chart, taking the axis scale,
 * colors and line styles from the shared series list. DrawGraph turns each item's value (plain,
 * date-based or under a Y-axis scale break) into a pixel point. It then expands the points into a
 * stepped polyline and draws it. In 3D it repeats this once per pixel of depth, shifting each
 * layer, and joins the first and last layers with edge lines. After the last layer it places the
 * balloons. Pens and brushes made there stay in fields until Dispose, and TempFactor exposes the
 * axis factors of the last draw.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

namespace Drarevex.charts {
    /// <summary>
    /// Kagi
    /// </summary>
    internal sealed class KagiGraph : BaseGraph, ICoordinate {

        /// <summary>
        /// Axis factors captured at the start of each DrawGraph call; null before the first call.
        /// </summary>
        private AxisFactors tempFactor;
        /// <summary>
        /// Item points of the layer being drawn; after the loop they are the last layer's, which
        /// the balloon pass reads.
        /// </summary>
        private PointF[] points;
        /// <summary>
        /// Stepped polyline of 2n-1 points, rebuilt from points for every layer.
        /// </summary>
        private PointF[] TotalPoints;
        public override CoordinateType GetCoordinateType() {
            return CoordinateType.Coordinate;
        }
        public override CoordinativeDirection GetCoordinateDirection() {
            return CoordinativeDirection.Vertical;
        }

        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex) {
            int temp = 0;
            float tempWith = 0;
            tempFactor = _seriesList.AxisFactor;
            Axis tempFig = new Axis(AxisType.Ytype);
            // AxisIndex 0 uses the primary Y axis, otherwise AxisItems[AxisIndex - 1].
            if (tempseries.AxisIndex == 0)
                tempFig = tempFactor.YAxis;
            else
                tempFig = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            Colors = new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            tempPen = new Pen(Colors.GraphColorItems.MainColor);
            tempPen.DashCap = tempseries.Line.DashCap;
            tempPen.DashStyle = tempseries.Line.DashStyle;
            tempPen.EndCap = tempseries.Line.EndCap;
            tempPen.StartCap = tempseries.Line.StartCap;
            if (!_seriesList.IsShow3D) {
                tempPen.Width = tempseries.Line.LineWidth;
            }
            tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
            tempShadowPen.DashCap = tempseries.Line.DashCap;
            tempShadowPen.DashStyle = tempseries.Line.DashStyle;
            tempShadowPen.EndCap = tempseries.Line.EndCap;
            tempShadowPen.StartCap = tempseries.Line.StartCap;
            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
            float SpaceTemp = 0;
            // In 3D the line is drawn once per pixel of ThreeDstepDepth. With 3 series and depth
            // 5, ColumnIndex 1 gives SpaceTemp -2, which moves its points 10 pixels right and 10
            // up.
            if (_seriesList.IsShow3D) {
                tempWith = tempFactor.ThreeDstepDepth;
                SpaceTemp = (ColumnIndex - _seriesList.SeriesCollection.Count);
            } else {
                tempWith = 1;
                SpaceTemp = 0;
            }
            // The 2n-1 lengths need at least one item; three items give five polyline points.
            points = new PointF[tempseries.items.Count];
            TotalPoints = new PointF[2 * tempseries.items.Count - 1];
            PointF[] totalPointsBack = new PointF[2 * tempseries.items.Count - 1];
            PointF[] TotalPointsExtra = new PointF[2 * tempseries.items.Count - 1];
            // One pass per depth layer, with j also serving as the layer's pixel offset; 2D makes
            // a single pass.
            for (int j = 0; j < tempWith; j ++ ) {
                temp = 0;
                IEnumerator SeriesItemEnumerator = tempseries.items.GetEnumerator();
                for (int i = 0; i < tempseries.items.Count; i ++ ) {
                    if (SeriesItemEnumerator.MoveNext()) {
                        SeriesItem tempsi = (SeriesItem)SeriesItemEnumerator.Current;
                        if (tempsi.Label.ForeColor == Color.Empty)
                            tempsi.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        float t = 0;
                        // Item k sits k + 0.5 units from Zero.X in the axis direction, so with
                        // UnitPixel 40, item 2 is 100 pixels out before the depth offset.
                        t = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * temp + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - SpaceTemp * tempWith;
                        string tempflyValue = ChartUtility.CheckDataValidation(tempsi.YValue.ToString());
                        // Value 25 with UnitPixel 30 and Interval 10 gives 75 pixels, signed by
                        // FlagDirectionTop; the date and scale-break cases below overwrite it.
                        float tempHeight = tempFactor.FlagDirectionTop * (float.Parse(tempflyValue) * (float)(tempFig.UnitPixel / tempFig.Interval));

                        string flyValue="";
                        // Date values are measured from the axis minimum in days, or in minutes
                        // when the series' Y axis is not day-based: 1 day 2 h 30 min gives 1590.
                        if (tempFig.DataType == AxisDataType.DateTime) {
                            flyValue = ChartUtility.CheckDateTimeDataValidation(tempsi.YDateTimeValue.ToString());

                            TimeSpan TS = DateTime.Parse(flyValue) - tempFig.MinUnitDateTimeValue;
                            if (tempFig.DateType == DateType.Day) {
                                tempHeight = tempFactor.FlagDirectionTop * ((TS.Days) * (float)(tempFig.UnitPixel / tempFig.Interval));
                            } else {
                                tempHeight = tempFactor.FlagDirectionTop * ((TS.Days * 24 * 60 + TS.Hours * 60 + TS.Minutes) * (float)(tempFig.UnitPixel / tempFig.Interval));
                            }
                        }

                        // sum gathers the first range's start plus each gap between consecutive
                        // ranges of the primary Y axis. Every range the value lies in or above
                        // resets the height, so the last such range in order wins.
                        if (_seriesList.AxisFactor.IsScaleBreak) {
                            float sum = 0;
                            int yy = 0;
                            float yStart = 0;
                            foreach (AxisScaleRange asr in _seriesList.AxisFactor.YAxis.AxisScaleRanges) {
                                if (yy == 0) {
                                    sum += (float)asr.RangeStart;
                                    yStart = (float)asr.RangeEnd;
                                } else {
                                    sum += ((float)asr.RangeStart - yStart);
                                    yStart = (float)asr.RangeEnd;
                                }
                                if (tempsi.YValue >= asr.RangeStart && tempsi.YValue <= asr.RangeEnd) {
                                    tempflyValue = ChartUtility.CheckDataValidation(sum.ToString());
                                    tempHeight = tempFactor.FlagDirectionTop * (float.Parse(tempflyValue) * (float)(tempFig.UnitPixel / tempFig.Interval));
                                } else if (tempsi.YValue > asr.RangeEnd) {
                                    tempflyValue = ChartUtility.CheckDataValidation(Convert.ToString(sum + tempsi.YValue - asr.RangeEnd));
                                    tempHeight = tempFactor.FlagDirectionTop * (float.Parse(tempflyValue) * (float)(tempFig.UnitPixel / tempFig.Interval));
                                }
                                yy ++;
                            }
                        }

                        // Each layer shifts one pixel down here and one pixel left below, so the
                        // layers step back diagonally.
                        float yy2 = tempFig.Zero.Y - (tempHeight - j - SpaceTemp * tempWith);

                        points.SetValue(new PointF(t - j, yy2), temp);

                        // FigurePoint keeps the unshifted X but takes this layer's Y.
                        tempsi.FigurePoint = new PointF(t, yy2);
                        temp ++;
                    }
                }

                // Odd slots repeat the previous point's height one X unit further on. With
                // UnitPixel 20, points (10,50) and (30,40) become (10,50), (30,50), (30,40): a
                // horizontal step, then a vertical one.
                for (int i = 0; i < tempseries.items.Count * 2 - 1; i ++ ) {
                    int ttt = i / 2;
                    if (i % 2 == 0) {
                        TotalPoints.SetValue(points[ttt], i);
                    } else {
                        TotalPoints.SetValue(new PointF(points[ttt].X + tempFactor.XAxis.UnitPixel * tempFactor.FlagDirectionRight, points[ttt].Y), i);
                    }
                }
                // The empty catch swallows drawing failures, so later layers and the balloons
                // still run.
                try {
                    // In 3D the first and last layers get the outline color, and the middle layers
                    // fill the body in the main color. In 2D the single layer uses the main pen.
                    if (j == 0 || j == tempWith - 1) {
                        if (j == 0) {
                            for (int i = 0; i < TotalPoints.Length; i ++ ) {
                                totalPointsBack.SetValue(TotalPoints[i], i);
                            }
                        }
                        // On the last 3D layer, matching points of the first and last layers are
                        // joined to form the depth edges.
                        if (j == tempWith - 1 && _seriesList.IsShow3D) {
                            for (int i = 0; i < TotalPoints.Length; i ++ ) {
                                TotalPointsExtra.SetValue(TotalPoints[i], i);
                            }
                            for (int i = 0; i < totalPointsBack.Length; i ++ ) {
                                g.DrawLine(tempOutLinePen, totalPointsBack[i], TotalPointsExtra[i]);
                            }
                        }
                        //in kagi ,if 3d ,there is no need to draw the shadow line
                        if (_seriesList.IsShow3D) {
                            g.DrawLines(tempOutLinePen, TotalPoints);
                        } else {
                            g.DrawLines(tempPen, TotalPoints);
                        }
                    } else {
                        g.DrawLines(tempPen, TotalPoints);
                    }
                } catch {

                }
                if (j == tempWith - 1) {
                    IEnumerator SeriesItemEnumeratorCircle = tempseries.items.GetEnumerator();
                    for (int i = 0; i < tempseries.items.Count; i ++ ) {
                        if (SeriesItemEnumeratorCircle.MoveNext()) {
                            SeriesItem tempsi = (SeriesItem)SeriesItemEnumeratorCircle.Current;
                            // The balloon goes to the center of this square, which is the point
                            // itself.
                            RectangleF tempRecContainerSite = new RectangleF(
                                points[i].X - tempsi.Points.Width / 2, points[i].Y - tempsi.Points.Width / 2,tempsi.Points.Width, tempsi.Points.Width);

                            if (tempsi.Balloon != null) {
                                tempsi.Balloon.X = tempRecContainerSite.Left + tempRecContainerSite.Width / 2;
                                tempsi.Balloon.Y = tempRecContainerSite.Top + tempRecContainerSite.Height / 2;
                                BallonoDrawer tempBalloonDrawer = new BallonoDrawer(tempsi.Balloon);
                                g = tempBalloonDrawer.DrawBalloon(g);
                            }
                        }
                    }
                }
            }
            return g;
        }
        /// <summary>
        /// Releases the pens and brushes the last DrawGraph call left in the fields.
        /// </summary>
        public override void Dispose() {
            if (tempOutLinePen!=null) tempOutLinePen.Dispose();
            if (tempPen != null) tempPen.Dispose();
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
