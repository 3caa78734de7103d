/*
 * Draws one series of a stacked spline chart onto the shared Graphics g, stacking it on the series
 * drawn by earlier DrawGraph calls. Each item's value becomes a pixel height that is added to
 * running totals in the PreStackarr arrays. This means series must be drawn in order from
 * ColumnIndex 0, and the totals only advance on the last depth layer. For each layer, the code
 * draws the curve, then an optional filled area between this curve and the previous series' curve
 * (or the axis zero line for the first series), then point markers. Balloons and stacked-sum
 * labels follow on the last layer, and Dispose releases the pens and brushes left from the last
 * draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Globalization;

namespace Drarevex.charts
{
    internal class StackedSplineGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// 축정보 구조체 입니다.
        /// </summary>
        /// 
        AxisFactors tempFactor;

        /// <summary>
        /// 포인트 이미지
        /// </summary>
        /// 
        Bitmap PointImage;

        /// <summary>
        /// 포인트 이미지 브러시
        /// </summary>
        /// 
        SolidBrush SolPoint;

        /// <summary>
        /// 포인트 이미지 컬러 펜
        /// </summary>
        /// 
        Pen PenPoint;
        /// <summary>
        /// staced3D 포인트 높이.

        /// </summary>
        private int temp3dStackedrate = 1;

        /// <summary>
        /// 축정보 구조체를 가져옵니다.
        /// </summary>
        /// 
        public AxisFactors TempFactor
        {
            // Returns the axis factors captured at the start of the most recent DrawGraph call.
            get { return tempFactor; }
        }
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// Values run along the vertical axis, and categories run along the horizontal one.
        /// </summary>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // Captured here so that TempFactor reports the factors this draw used.
            tempFactor = _seriesList.AxisFactor;
            int p = 0;
            float Row = 0;
            // One point per item; every depth layer reuses this array and overwrites it on each
            // pass.
            PointF[] AllpointsF = new PointF[tempseries.items.Count];
            // Four-corner polygons for the 3D end faces: ShadowPointF2 closes the end at the first
            // point, and ShadowPointF1 closes the end at the last point.
            PointF[] ShadowPointF1 = new PointF[4];
            PointF[] ShadowPointF2 = new PointF[4];

            float x = 0;
            float y = 0;

            // With the X axis at the top, value heights are negated, so positive values move the
            // curve down instead of up.
            float FlagDirection = 1f;
            if (tempFactor.XAxis.Direction == AxisDirection.Top)
            {
                FlagDirection = -1f;
            }

            Axis axisItem = new Axis(AxisType.Ytype);
            // AxisIndex 0 means the main Y axis; a higher index picks AxisItems[AxisIndex - 1], so
            // index 2 uses the second extra axis.
            if (tempseries.AxisIndex == 0)
            {
                axisItem = tempFactor.YAxis;
            }
            else
            {
                axisItem = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }
            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            // The outline is half the line width, so a 4-pixel line gets a 2-pixel outline.
            tempOutLinePen.Width = tempseries.Line.LineWidth - (tempseries.Line.LineWidth / 2f);
            tempPen = new Pen(Colors.GraphColorItems.MainColor);
            tempPen.DashCap = tempseries.Line.DashCap;
            tempPen.DashStyle = tempseries.Line.DashStyle;
            tempPen.EndCap = tempseries.Line.EndCap;
            tempPen.StartCap = tempseries.Line.StartCap;
            tempPen.Width = tempseries.Line.LineWidth;
            tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
            tempShadowPen.DashCap = tempseries.Line.DashCap;
            tempShadowPen.DashStyle = tempseries.Line.DashStyle;
            tempShadowPen.EndCap = tempseries.Line.EndCap;
            tempShadowPen.StartCap = tempseries.Line.StartCap;
            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
            WhiteSol = new SolidBrush(Color.White);

            //사운드 차트일 경우에 스택된 계열 수를 구함
            int TempSumNoneStackedSeries = 0;
            // Counts the series whose chart type name does not contain stack, ignoring case.
            foreach (Series ser in _seriesList.SeriesCollection)
            {
                if (ser.ChartType.ToString().ToLower().IndexOf("stack") <= -1)
                {
                    TempSumNoneStackedSeries += 1;
                }
            }

            // With two non-stacked series this gives 3; the value scales the 3D offset when extra
            // axes exist.
            temp3dStackedrate = 1 + TempSumNoneStackedSeries; //Staced3D는 1-depth를 포인트 높이로 설정합니다.

            float StartSeriesLocation = 0;

            // In 3D the series is drawn once per depth step; in 2D there is a single layer.
            if (_seriesList.IsShow3D == true)
            {
                Row = tempFactor.ThreeDstepDepth;
                // For example, ColumnIndex 1 of 3 series gives -2.
                StartSeriesLocation = ColumnIndex - _seriesList.SeriesCollection.Count;
            }
            else
            {
                Row = 1;
                StartSeriesLocation = 0;
            }

            // Layer n is placed n pixels left of and n pixels below layer 0, which builds the 3D
            // depth.
            for (int n = 0; n < Row; n++)
            {
                p = 0;
                // The enumerator advances in step with i, so items must enumerate in index order
                // for PreStackarr[i] to match the right item.
                IEnumerator<SeriesItem> e = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();
                for (int i = 0; i < tempseries.items.Count; i++)
                {
                    if (e.MoveNext() == true)
                    {
                        SeriesItem it = e.Current;
                        // Writes the default label colour onto the item itself, so the colour
                        // remains after drawing.
                        if (it.Label.ForeColor == Color.Empty)
                        {
                            it.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }
                        string TempYvalue = ChartUtility.CheckDataValidation(it.YValue.ToString());
                        // Converts the value to pixels: with UnitPixel 40 and Interval 10, a value
                        // of 5 becomes 20 pixels, and FlagDirection then sets the sign.
                        float TempYValuePix = FlagDirection * ((float.Parse(TempYvalue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval)));

                        // With scale breaks, the height is recomputed from the stack's bottom and
                        // top values instead of from the plain value.
                        if (_seriesList.AxisFactor.IsScaleBreak == true)
                        {
                            float TempStarter = 0;
                            int count2 = 0;
                            float TempAncor = 0;
                            // The bottom of this item's stack is the sum of earlier series'
                            // values, and the top adds this item's value.
                            double mCummulateSBEndAvalue = PreStackarrSB[i];
                            double mCummulateSBEndBvalue = PreStackarrSB[i] + it.YValue;

                            // Ranges are walked in order and each match overwrites the previous
                            // result, so the last matching range decides the height.
                            foreach (AxisScaleRange mAxisScaleBreak in tempFactor.YAxis.AxisScaleRanges)
                            {
                                // TempStarter collects the first range's start plus each gap
                                // between one range's end and the next range's start.
                                if (count2 == 0)
                                {
                                    TempStarter += (float)mAxisScaleBreak.RangeStart;
                                    TempAncor = (float)mAxisScaleBreak.RangeEnd;
                                }
                                else
                                {
                                    TempStarter += (float)mAxisScaleBreak.RangeStart - TempAncor;
                                    TempAncor = (float)mAxisScaleBreak.RangeEnd;
                                }

                                if (mCummulateSBEndBvalue >= mAxisScaleBreak.RangeStart && mCummulateSBEndBvalue <= mAxisScaleBreak.RangeEnd)
                                {
                                    // When the top lies inside this range, the height comes from
                                    // TempStarter minus the stack bottom, and it becomes zero when
                                    // the bottom lies in the same range.
                                    TempYvalue = ChartUtility.CheckDataValidation((TempStarter - mCummulateSBEndAvalue).ToString());
                                    TempYValuePix = tempFactor.FlagDirectionTop * ((float.Parse(TempYvalue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval)));
                                    if (mCummulateSBEndAvalue >= mAxisScaleBreak.RangeStart && mCummulateSBEndAvalue <= mAxisScaleBreak.RangeEnd)
                                    {
                                        TempYValuePix = 0;
                                    }
                                }
                                else if (mCummulateSBEndBvalue > mAxisScaleBreak.RangeEnd)
                                {
                                    // When the top lies above this range, the height is the part
                                    // of the top value beyond the range end.
                                    TempYvalue = ChartUtility.CheckDataValidation(Convert.ToString(mCummulateSBEndBvalue - mAxisScaleBreak.RangeEnd));
                                    TempYValuePix = tempFactor.FlagDirectionTop * ((float.Parse(TempYvalue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval)));
                                }
                                count2 += 1;
                            }
                        }

                        //열의 경우만 쌓아 올림

                        if (n == Row - 1)
                        {
                            // Value totals advance only on the last layer, so every layer of this
                            // series stacks on the same base and the next series sees the new
                            // total.
                            PreStackarrSB[i] += it.YValue;
                        }

                        if (_seriesList.AxisFactor.AxisItems.Count == 0)
                        {
                            // Centres the point in its category slot: with Zero.X 50, UnitPixel
                            // 40, p 2 and FlagDirectionRight 1, x is 50 + 100 = 150, plus the Row
                            // offset.
                            x = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * p + (tempFactor.XAxis.UnitPixel / 2)) * tempFactor.FlagDirectionRight + Row;
                            // The height is the earlier series' pixel total plus this value: with
                            // Zero.Y 300, a total of 60, 40 pixels, n 0 and Row 1, y is 300 - 101
                            // = 199.
                            y = tempFactor.Zero.Y - ((PreStackarr[i] + TempYValuePix) - n + Row);
                        }
                        else
                        {
                            // When extra axes exist, the 3D offset is multiplied by the
                            // non-stacked series count plus one.
                            x = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * p + (tempFactor.XAxis.UnitPixel / 2)) * tempFactor.FlagDirectionRight + Row * (temp3dStackedrate);
                            y = tempFactor.Zero.Y - ((PreStackarr[i] + TempYValuePix) - n + Row * (temp3dStackedrate));
                        }
                        // The stored point moves one pixel left per layer, while FigurePoint keeps
                        // the unshifted x and ends up holding the last layer's position.
                        AllpointsF.SetValue(new PointF(x - n, y), i);
                        if (n == Row - 1)
                        {
                            // Pixel totals also advance only on the last layer, after this layer's
                            // point has been placed.
                            PreStackarr[i] += TempYValuePix;
                        }
                        it.FigurePoint = new PointF(x, y);
                        p++;
                    }
                }
                try
                {
                    // In 3D, the first and last layers use the shadow pen and the layers between
                    // them use the main pen; exceptions from drawing are swallowed so the rest
                    // still draws.
                    if (_seriesList.IsShow3D == true && (n == 0 || n == Row - 1))
                    {
                        g.DrawCurve(tempShadowPen, AllpointsF, Figures.SplineChartDefaultTention);
                    }
                    else
                    {
                        g.DrawCurve(tempPen, AllpointsF, Figures.SplineChartDefaultTention);
                    }
                }
                catch
                {
                }

                if (tempseries.AreaType == AreaType.CurvedArea)
                {
                    // Curved areas always use -1, which overrides the per-series 3D value set
                    // earlier.
                    StartSeriesLocation = -1;
                    // Area geometry is built only on the first and last layers.
                    if (n == 0 || n == Row - 1)
                    {
                        PointF[] Allpoints = new PointF[AllpointsF.Length];
                        // Collects the baseline corners at both ends from the first and last
                        // layers, forming the 3D bottom face.
                        PointF[] Allpoints2 = new PointF[4];

                        for (int j = 0; j < AllpointsF.Length; j++)
                        {
                            PointF SpointX;
                            SpointX = new PointF();

                            // For the first series, the baseline sits Row times the 3D rate above
                            // the zero line.
                            float SeriesTemp1 = tempFactor.Zero.Y - Row * temp3dStackedrate;
                            float SeriesTemp2 = tempFactor.Zero.Y - Row * temp3dStackedrate;

                            // Later series sit on the previous series' curve, taking PreStackarr2
                            // from its last layer and PreStackarr3 from its first layer.
                            if (ColumnIndex != 0)
                            {
                                SeriesTemp1 = PreStackarr2[j];
                                SeriesTemp2 = PreStackarr3[j];
                            }
                            //0 선에서 타는 경우 항상 계열의 0을 기준으로 하며
                            //0선 이 축을 아래로 벗어나면 제한된 0으로 최하단에 붙는다
                            //만약 0선이 상단으로 벗어나지 않고 보일 경우 상단에 안착되지 않고 0부터 실행된 계열의 색상이 출력된다
                            //즉 그것은 계속 변하는 스텍 차트의 실제 곡선값을 알수없기 때문이다
                            //만약 그것을 알아낸다면 정확한 색을 칠할수 도 있겠지만
                            //그럴경우 곡선이 실제값 보다 볼록 해지기 때문에
                            //본 프로젝트에서는 자유롭게 0선을 출력 할수없으며 0은 최하단에 위치시키기로 한다
                            //만약 실제값을 그린다면 값은 그려저서 또한 실제 값과 일치하지만
                            //보이지 않는(0보다 큰-실제값) 값에 의해 볼록하게 그려지는것을 조심하자

                            if (n == Row - 1)
                            {
                                // Saved only after the previous values were read above, so the
                                // next series stacks on this curve; reversing the order would make
                                // a series its own baseline.
                                PreStackarr2[j] = AllpointsF[j].Y;
                            }

                            if (n == 0)
                            {
                                PreStackarr3[j] = AllpointsF[j].Y;
                            }
                            if (_seriesList.IsShow3D == false)
                            {
                                // In 2D the baseline point lies directly below the curve point, on
                                // the previous curve.
                                SpointX = new PointF(AllpointsF[j].X, SeriesTemp1);
                            }
                            else
                            {
                                // k is -1 here, so (k + 1) * Row is 0 and the first layer's
                                // baseline sits exactly on the previous curve; both ColumnIndex
                                // branches give the same point.
                                float k = StartSeriesLocation;
                                int sign = 1;
                                if (n == 0)
                                {
                                    if (ColumnIndex > 0)
                                    {
                                        SpointX = new PointF(AllpointsF[j].X, SeriesTemp2 + ((k + 1) * Row));
                                    }
                                    else
                                    {
                                        SpointX = new PointF(AllpointsF[j].X, SeriesTemp2 + ((k + 1) * Row));
                                    }
                                    if (j == 0)
                                    {
                                        ShadowPointF2.SetValue(AllpointsF[0], 0);
                                        ShadowPointF2.SetValue(SpointX, 1);
                                    }
                                    if (j == AllpointsF.Length - 1)
                                    {
                                        ShadowPointF1.SetValue(AllpointsF[AllpointsF.Length - 1], 0);
                                        ShadowPointF1.SetValue(SpointX, 1);
                                    }
                                }
                                if (n == Row - 1)
                                {
                                    if (ColumnIndex > 0)
                                    {
                                        // On the last layer, later series add (k + 1) * Row, which
                                        // is 0, while the first series adds Row, for example 5
                                        // pixels when the depth is 5.
                                        SpointX = new PointF(AllpointsF[j].X, SeriesTemp1 + (k + sign) * Row);
                                    }
                                    else
                                    {
                                        SpointX = new PointF(AllpointsF[j].X, SeriesTemp1 + ((k + sign + 1) * Row));
                                    }
                                    // The face at the first point joins its curve point and
                                    // baseline point on the first and last layers.
                                    if (j == 0)
                                    {
                                        ShadowPointF2.SetValue(SpointX, 2);
                                        ShadowPointF2.SetValue(AllpointsF[0], 3);
                                        // The face is filled when the axis is on the right or the
                                        // series uses an extra axis; in the other cases only the
                                        // edge on the last layer is drawn.
                                        if (axisItem.Direction == AxisDirection.Right)
                                        {
                                            g.FillPolygon(tempShadowSol, ShadowPointF2, FillMode.Winding);
                                            g.DrawPolygon(tempOutLinePen, ShadowPointF2);
                                        }
                                        else
                                        {
                                            if (tempseries.AxisIndex > 0)
                                            {
                                                g.FillPolygon(tempShadowSol, ShadowPointF2, FillMode.Winding);
                                                g.DrawPolygon(tempOutLinePen, ShadowPointF2);
                                            }
                                            g.DrawLine(tempOutLinePen, ShadowPointF2[2], ShadowPointF2[3]);
                                        }
                                        // Corners from the left end; the right end adds the other
                                        // two corners below.
                                        Allpoints2.SetValue(ShadowPointF2[1], 0);
                                        Allpoints2.SetValue(ShadowPointF2[2], 1);
                                    }
                                    if (j == AllpointsF.Length - 1)
                                    {
                                        ShadowPointF1.SetValue(SpointX, 2);
                                        ShadowPointF1.SetValue(AllpointsF[AllpointsF.Length - 1], 3);
                                        if (axisItem.Direction == AxisDirection.Right)
                                        {
                                            g.FillPolygon(tempShadowSol, ShadowPointF1, FillMode.Winding);
                                            g.DrawPolygon(tempOutLinePen, ShadowPointF1);
                                        }
                                        else
                                        {
                                            if (tempseries.AxisIndex > 0)
                                            {
                                                g.FillPolygon(tempShadowSol, ShadowPointF1, FillMode.Winding);
                                                g.DrawPolygon(tempOutLinePen, ShadowPointF1);
                                            }
                                            g.DrawLine(tempOutLinePen, ShadowPointF1[2], ShadowPointF1[3]);
                                        }
                                        Allpoints2.SetValue(ShadowPointF1[2], 2);
                                        Allpoints2.SetValue(ShadowPointF1[1], 3);
                                        // The bottom face is drawn only when the X axis is at the
                                        // top or the axis range has negative values; with percent
                                        // stacking every series draws it, otherwise only the first
                                        // series does.
                                        if (tempFactor.XAxis.Direction == AxisDirection.Top || axisItem.MinUnitValue < 0 || axisItem.MaxUnitValue < 0)
                                        {
                                            if (_seriesList.StackType == AxisStackedType.Percent)
                                            {
                                                g.DrawPolygon(tempOutLinePen, Allpoints2);
                                                g.FillPolygon(tempShadowSol, Allpoints2, FillMode.Winding);
                                            }
                                            else if (ColumnIndex == 0)//마이너스선 완성시점에만 후면 색상을 그려줌
                                            {
                                                g.DrawPolygon(tempOutLinePen, Allpoints2);
                                                g.FillPolygon(tempShadowSol, Allpoints2, FillMode.Winding);
                                            }
                                        }
                                    }
                                }
                            }
                            // The baseline point from the first layer is overwritten on the last
                            // layer, so the path below uses the current layer's baseline.
                            Allpoints.SetValue(SpointX, j);
                        }

                        // The area path starts with this curve and closes back along its baseline.
                        GraphicsPath tempPath = new GraphicsPath();

                        tempPath.StartFigure();
                        tempPath.AddCurve(AllpointsF);
                        if (ColumnIndex == 0)
                        {
                            // The first series closes down to the axis zero line and across it;
                            // the offset StartSeriesLocation * Row + n is -Row on layer 0 and -1
                            // on the last layer.
                            tempPath.AddLine(AllpointsF[AllpointsF.Length - 1].X, AllpointsF[AllpointsF.Length - 1].Y + (StartSeriesLocation * Row) + n, AllpointsF[AllpointsF.Length - 1].X, axisItem.Zero.Y + (StartSeriesLocation * Row) + n);
                            tempPath.AddLine(AllpointsF[AllpointsF.Length - 1].X, axisItem.Zero.Y + (StartSeriesLocation * Row) + n, AllpointsF[0].X, axisItem.Zero.Y + (StartSeriesLocation * Row) + n);
                            tempPath.AddLine(AllpointsF[0].X, axisItem.Zero.Y + (StartSeriesLocation * Row) + n, AllpointsF[0].X, AllpointsF[0].Y + (StartSeriesLocation * Row) + n);
                        }
                        else
                        {
                            // Later series drop to the saved baseline and follow the previous
                            // curve backwards, so the fill covers only the band between the two
                            // curves.
                            tempPath.AddLine(AllpointsF[AllpointsF.Length - 1].X, AllpointsF[AllpointsF.Length - 1].Y + (StartSeriesLocation * Row) + n, AllpointsF[AllpointsF.Length - 1].X, Allpoints[AllpointsF.Length - 1].Y);
                            PointF[] baseline = (PointF[])Allpoints.Clone();
                            Array.Reverse(baseline);
                            tempPath.AddCurve(baseline);
                            tempPath.AddLine(AllpointsF[0].X, Allpoints[0].Y, AllpointsF[0].X, Allpoints[0].Y);
                        }

                        tempPath.CloseFigure();

                        // The path is built on both area layers but filled only on the last one.
                        if (tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
                        {
                            // The gradient rectangle spans from the first point to the last point;
                            // a zero width or height is replaced by 100 because
                            // LinearGradientBrush rejects an empty rectangle.
                            float axisXvalueGradation = Math.Abs(AllpointsF[0].X - (AllpointsF[AllpointsF.Length - 1].X));
                            float axisYvalueGradation = Math.Abs(AllpointsF[0].Y - (AllpointsF[AllpointsF.Length - 1].Y));
                            if (axisXvalueGradation == 0)
                            {
                                axisXvalueGradation = 100;
                            }
                            if (axisYvalueGradation == 0)
                            {
                                axisYvalueGradation = 100;
                            }
                            // An angle of 180 degrees runs the gradient horizontally between the
                            // main colour and the shadow colour.
                            using (LinearGradientBrush tcLB = new LinearGradientBrush(new RectangleF(AllpointsF[0].X, AllpointsF[0].Y, axisXvalueGradation, axisYvalueGradation), Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 180, false))
                            {
                                // With two or more area colours, an evenly spaced blend replaces
                                // the two-colour gradient.
                                if (tempseries.Line.LineAreaColors != null && tempseries.Line.LineAreaColors.Length > 1)
                                {
                                    ColorBlend cBlend = new ColorBlend();
                                    cBlend.Positions = new float[tempseries.Line.LineAreaColors.Length];
                                    int k = 0;
                                    float l = 0.0f;
                                    // Positions are spaced evenly from 0 to 1; three colours give
                                    // 0, 0.5 and 1. A single colour is not blended and keeps the
                                    // default gradient.
                                    while (l <= 1)
                                    {
                                        cBlend.Positions[k] = l;
                                        k++;
                                        l = l + (1.0f / (tempseries.Line.LineAreaColors.Length - 1));
                                    }
                                    // Forces the final position to exactly 1, which the
                                    // interpolation blend requires and float rounding may not
                                    // reach.
                                    cBlend.Positions[cBlend.Positions.Length - 1] = 1;
                                    cBlend.Colors = tempseries.Line.LineAreaColors;
                                    tcLB.InterpolationColors = cBlend;
                                }
                                if (n == Row - 1)
                                {
                                    g.FillPath(tcLB, tempPath);
                                }
                            }
                        }
                        else if (tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
                        {
                            // Shadow and Dark areas both fill with the shadow colour.
                            if (n == Row - 1)
                            {
                                g.FillPath(tempShadowSol, tempPath);
                            }
                        }
                        else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                        {
                            if (n == Row - 1)
                            {
                                g.FillPath(tempShadowSol, tempPath);
                            }
                        }
                        else
                        {
                            if (n == Row - 1)
                            {
                                // Without area colours the main colour is used; otherwise the
                                // first area colour is used, with the series transparency as its
                                // alpha.
                                if (tempseries.Line.LineAreaColors == null || tempseries.Line.LineAreaColors.Length == 0)
                                {
                                    g.FillPath(tempSol, tempPath);
                                }
                                else
                                {
                                    using (SolidBrush gg = new SolidBrush(Color.FromArgb(tempseries.Transparency, tempseries.Line.LineAreaColors[0])))
                                    {
                                        g.FillPath(gg, tempPath);
                                    }
                                }
                            }
                        }//if
                    }
                }

                try
                {                                                                    //Staced3D는  AreaType과 무관한 3D선 이므로 Outline컬러
                    // Redraws the curve over the fill with the default tension, using the outline
                    // pen for the 3D first and last layers or for 2D curved areas, the shadow pen
                    // for Dark areas, and the main pen otherwise.
                    if ((_seriesList.IsShow3D && (n == 0 || n == Row - 1)) || ((_seriesList.IsShow3D == false) && (tempseries.AreaType == AreaType.CurvedArea)) == true)
                    {
                        g.DrawCurve(tempOutLinePen, AllpointsF);
                    }
                    else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                    {
                        g.DrawCurve(tempShadowPen, AllpointsF);
                    }
                    else
                    {
                        g.DrawCurve(tempPen, AllpointsF); //2D는 항상  Line컬러를 유지 시켜줌(AreaType에 영향없음)
                    }
                }
                catch
                {
                }
                // Markers are drawn on every layer, at that layer's points.
                p = 0;
                IEnumerator<SeriesItem> e2 = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();
                for (int i = 0; i < tempseries.items.Count; i++)
                {
                    if (e2.MoveNext() == true)
                    {
                        SeriesItem it = e2.Current;
                        // A square of side Points.Width, centred on the point, bounds every marker
                        // shape.
                        RectangleF Imgrect = new RectangleF(AllpointsF[p].X - it.Points.Width / 2, AllpointsF[p].Y - it.Points.Width / 2, it.Points.Width, it.Points.Width);
                        // Without a point colour, filled markers fall back to the outline colour
                        // and the main colour.
                        if (it.Points.Color == Color.Empty)
                        {
                            PenPoint = new Pen(tempOutLinePen.Color);
                            SolPoint = new SolidBrush(tempSol.Color);
                        }
                        else
                        {
                            PenPoint = new Pen(it.Points.Color);
                            SolPoint = new SolidBrush(it.Points.Color);
                        }
                        switch (it.Points.PointType)
                        {
                            case PointType.Circle:
                                // Unfilled shapes are drawn with the outline pen and a white
                                // interior.
                                g.DrawEllipse(tempOutLinePen, Imgrect);
                                g.FillEllipse(WhiteSol, Imgrect);
                                break;
                            case PointType.FillCircle:
                                g.DrawEllipse(PenPoint, Imgrect);
                                g.FillEllipse(SolPoint, Imgrect);
                                break;
                            case PointType.Rectangle:
                                g.DrawRectangle(tempOutLinePen, Imgrect.X, Imgrect.Y, Imgrect.Width, Imgrect.Height);
                                g.FillRectangle(WhiteSol, Imgrect);
                                break;
                            case PointType.FillRectangle:
                                g.DrawRectangle(PenPoint, Imgrect.X, Imgrect.Y, Imgrect.Width, Imgrect.Height);
                                g.FillRectangle(SolPoint, Imgrect);
                                break;
                            case PointType.Triangle:
                                PointF[] aPoints = new PointF[]{new PointF(Imgrect.X + Imgrect.Width / 2,Imgrect.Y)
                                                          ,new PointF(Imgrect.X,Imgrect.Y + Imgrect.Height)
                                                          ,new PointF(Imgrect.X + Imgrect.Width,Imgrect.Y+ Imgrect.Height)
                                                         };
                                g.DrawPolygon(tempOutLinePen, aPoints);
                                g.FillPolygon(WhiteSol, aPoints);
                                break;
                            case PointType.FillTriangle:
                                PointF[] aPoints3 = new PointF[]{new PointF(Imgrect.X + Imgrect.Width / 2,Imgrect.Y)
                                                          ,new PointF(Imgrect.X,Imgrect.Y + Imgrect.Height)
                                                          ,new PointF(Imgrect.X + Imgrect.Width,Imgrect.Y+ Imgrect.Height)
                                                         };
                                g.DrawPolygon(PenPoint, aPoints3);
                                g.FillPolygon(SolPoint, aPoints3);
                                break;
                            case PointType.Image:
                                if (it.Points.PointImage != null && it.Points.PointImage.Trim().Length > 0)
                                {
                                    // PointImage is read as a file path, drawn at its native size
                                    // centred on the point, then released.
                                    PointImage = new Bitmap(it.Points.PointImage);

                                    g.DrawImage(PointImage, new PointF(Imgrect.X + (Imgrect.Width / 2) - (PointImage.Width / 2), Imgrect.Y + (Imgrect.Height / 2) - (PointImage.Height / 2)));
                                    PointImage.Dispose();
                                }
                                break;
                            case PointType.None:
                                break;
                        }
                        p++;
                    }
                }
                // Balloons and stacked-sum labels are drawn once, on the last layer only.
                if (n == Row - 1)
                {
                    IEnumerator<SeriesItem> e3 = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();
                    for (int i = 0; i < tempseries.items.Count; i++)
                    {
                        if (e3.MoveNext() == true)
                        {
                            SeriesItem it = e3.Current;

                            PointF Parray;
                            Parray = new PointF();
                            RectangleF Imgrect = new RectangleF(AllpointsF[i].X - it.Points.Width / 2
                                                     , AllpointsF[i].Y - it.Points.Width / 2
                                                     , it.Points.Width
                                                     , it.Points.Width);

                            // This is the centre of the marker square, which is the point itself.
                            Parray.X = Imgrect.Left + Imgrect.Width / 2;
                            Parray.Y = Imgrect.Top + Imgrect.Height / 2;

                            if (it.Balloon != null)
                            {
                                it.Balloon.X = Parray.X;
                                it.Balloon.Y = Parray.Y;
                                BallonoDrawer drawer = new BallonoDrawer(it.Balloon);
                                // The balloon drawer returns the Graphics to continue with, and
                                // that value replaces g.
                                g = drawer.DrawBalloon(g);
                            }

                            //스택된 합산 기호를 추가합니다.

                            //숫자를 추가합니다.

                            if (ColumnIndex == _seriesList.SeriesCollection.Count - 1 && _seriesList.IsShowStackedSumFigures == true)
                            {
                                // Sums are labelled only above the last series when the option is
                                // enabled, using StackedChartSums indexed by item.
                                using (SolidBrush sb = new SolidBrush(_seriesList.AxisFactor.YAxis.StackedSumLabel.ForeColor))
                                {
                                    // int.MinValue means no decimal count is set; otherwise the
                                    // count is appended to the format prefix, so a prefix of N
                                    // with 2 gives N2.
                                    string formatstring = "";
                                    //소숫점 자리수를 구합니다.

                                    if (_seriesList.AxisFactor.YAxis.Decimalpoint == int.MinValue)
                                        formatstring = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat);
                                    else
                                        formatstring = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat) + _seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
                                    string cultureName = _seriesList.AxisFactor.YAxis.CultureInfo.Name;
                                    // Formatted with the Y axis culture, which is rebuilt from its
                                    // name.
                                    string axisFigureString = _seriesList.AxisFactor.YAxis.StackedChartSums[i].Sum.ToString(formatstring, new CultureInfo(cultureName));
                                    int stbalance = 20;
                                    if (_seriesList.IsShow3D == true)
                                    {
                                        stbalance = 30;
                                    }

                                    // Centred on the point's x and raised 20 pixels, or 30 pixels
                                    // in 3D.
                                    PointF pan = new PointF(Parray.X - g.MeasureString(axisFigureString, _seriesList.AxisFactor.YAxis.StackedSumLabel.Font).Width / 2, Parray.Y - stbalance);
                                    g.DrawString(axisFigureString, _seriesList.AxisFactor.YAxis.StackedSumLabel.Font, sb, pan);
                                }
                            }
                        }
                    }
                }//if
            }
            // Returns g, which a balloon drawer may have replaced.
            return g;
        }

        /// <summary>
        /// Releases the pens and brushes created by the last draw, including the last marker pen
        /// and brush.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
            if (SolPoint != null) SolPoint.Dispose();
            if (PenPoint != null) PenPoint.Dispose();
        }
    }
}
