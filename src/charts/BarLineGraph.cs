/*
 * Draws one series as a horizontal line graph: each item's Y value is measured along the pixel X
 * direction from the chosen Y axis's zero point, and its X value, date or category slot is
 * measured along the pixel Y direction. DrawGraph reads the shared axis factors and picks the
 * series' Y axis. For each depth layer (one in 2D, ThreeDstepDepth in 3D), it turns every item
 * into a pixel point, draws segments between neighbouring points, fills the area toward the value
 * axis for line-area series, draws point symbols and, on the last layer only, balloons. Pens and
 * brushes are rebuilt per item in inherited fields, so the area and symbol passes use the colours
 * of the last item processed. Dispose releases the pens and brushes still held afterwards, and
 * TempFactor exposes the axis factors captured by the latest DrawGraph call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.Resources;
using Excel = Microsoft.Office.Interop.Excel;

namespace Drarevex.charts
{
    // *********************************************************************
    //  그래프 생성
    // *********************************************************************
    internal sealed class BarLineGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors of the series list, captured at the start of every DrawGraph call and
        /// handed out by TempFactor; it stays null until DrawGraph has run once.
        /// </summary>
        private AxisFactors tempFactor = null;

        /// <summary>
        /// Reports that this graph is laid out on an axis-based coordinate plane rather than some
        /// other kind of chart surface.
        /// </summary>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// Reports horizontal orientation, which matches DrawGraph: data values are laid out along
        /// pixel X, and categories or X values along pixel Y.
        /// </summary>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Horizontal;
        }

        /// <summary>
        /// Bitmap for an Image-type symbol; it is assigned only inside the using block that draws
        /// it, so it is disposed right after that one image is drawn.
        /// </summary>
        private Bitmap PointImage = null;
        /// <summary>
        /// Outline pen for the current item's symbol. The symbol pass creates a new one for each
        /// item and disposes it at the end of that item, whether or not the item is visible.
        /// </summary>
        private Pen PenPoint = null;
        /// <summary>
        /// Fill brush for filled symbols. Its colour is always taken from tempSol, which by the
        /// symbol pass holds the main colour of the last item handled in the line pass.
        /// </summary>
        private SolidBrush SolPoint = null;
        /// <summary>
        /// 그래프에 꺽은선 그래프 내용 추가하기
        /// </summary>
        /// <param name="ColumnIndex">열 인덱스</param>
        /// <returns></returns>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // Index into points for the item being handled. It is reset at the start of each layer
            // and each pass and advanced once per enumerated item, so it stays equal to j.
            int k = 0;
            //칼럼의 개수만큼 돌린다
            float Depth = 0f;
            // X_temp and Y_temp hold the pixel position of the current item before it is stored
            // into points.
            float X_temp = 0f;
            float Y_temp = 0f;

            // Captured once per call. All scale, direction and axis settings below are read from
            // this object.
            tempFactor = _seriesList.AxisFactor;

            Axis tempYaxis = new Axis(AxisType.Ytype);

            // A series on axis index 0 uses the primary Y axis. Any other index n selects
            // AxisItems[n - 1]; for example, AxisIndex 2 reads AxisItems[1]. The Axis created just
            // above is replaced in both branches.
            if (tempseries.AxisIndex == 0)
                tempYaxis = tempFactor.YAxis;
            else
                tempYaxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];

            // One pixel point per item, in enumeration order. It is rewritten on every depth
            // layer, and the segment, area, symbol and balloon code all read it by item index.
            PointF[] points = new PointF[tempseries.items.Count];
            // Four-corner polygon for the area strip under one segment. The whole-series area pass
            // later swaps it for a larger array.
            PointF[] ptsCircle = new PointF[4];
            // ptsVerticle gathers the four axis-side corners that make up the 3D face lying along
            // the value axis.
            PointF[] ptsVerticle = new PointF[4];
            // White fill used inside the hollow symbol types: Circle, Rectangle and Triangle.
            WhiteSol = new SolidBrush(Color.White);

            // In 3D, ptsPoliLine and ptsAcross hold the end faces that close the ribbon at the
            // last and the first item.
            PointF[] ptsPoliLine = new PointF[4];
            PointF[] ptsAcross = new PointF[4];


            // In 3D, Depth is the number of layers drawn, each offset by one pixel.
            // SameColumnIndex is reversed so that the first series gets the deepest slot; with 3
            // series, column 0 becomes 2 and column 2 becomes 0. In 2D, Depth 1 gives a single
            // pass with no slot offset.
            if (_seriesList.IsShow3D)
            {
                Depth = tempFactor.ThreeDstepDepth;
                SameColumnIndex = _seriesList.SeriesCollection.Count - 1 - ColumnIndex;
            }
            else
            {
                Depth = 1;
                SameColumnIndex = 0;
            }

            //그래프 유형에 맞추어 코딩합니다.

            for (int CountDepth = 0; CountDepth < Depth; CountDepth++)
            {
                //마지막에서 시작해서 앞으로 온다.
                k = 0;


                // The enumerator is stepped in step with j. The MoveNext guard skips the body if
                // the enumerator yields fewer items than Count reports.
                IEnumerator ie = tempseries.items.GetEnumerator();
                for (int j = 0; j < tempseries.items.Count; j++)
                {    //tempseries.items.Count값이 5라면 0부터 시작해서 즉 0~4까지 반복
                    if (ie.MoveNext())
                    {
                        SeriesItem item = (SeriesItem)ie.Current;

                        #region Set Color & Pen & Brush

                        // A colour set on the item overrides the series colour. Transparency,
                        // ColumnIndex and palette type come from the series and the list in both
                        // cases.
                        if (item.ItemColor == Color.Empty)
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        else
                            Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);

                        tempPen = new Pen(Colors.GraphColorItems.MainColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        // The outline pen is half the line width; for example, a LineWidth of 4
                        // gives 2, and 3 gives 1.5.
                        tempOutLinePen.Width = tempseries.Line.LineWidth - tempseries.Line.LineWidth / 2.0f;

                        // A line-area series draws its main pen solid at a fixed width of 2. Other
                        // series take the dash cap, dash style and width from the series line. The
                        // shadow pen takes only the dash settings and keeps its default width.
                        if (tempseries.AreaType != AreaType.LineArea)
                        {
                            tempPen.DashCap = tempseries.Line.DashCap;
                            tempPen.DashStyle = tempseries.Line.DashStyle;
                            tempPen.Width = tempseries.Line.LineWidth;
                        }
                        else
                        {
                            tempPen.Width = 2.0f;
                        }
                        if (tempseries.AreaType != AreaType.LineArea)
                        {
                            tempShadowPen.DashCap = tempseries.Line.DashCap;
                            tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                        }
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                        // An unset label colour is written back onto the item as the outline
                        // colour, so it persists on the item after this call.
                        if (item.Label.ForeColor == Color.Empty)
                        {
                            item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }
                        #endregion

                        // Both the Y and the X value are checked with the primary Y axis's
                        // logarithmic flag and log base.
                        double yValue = ChartUtility.CheckDataValidation4(item.YValue.ToString(), _seriesList.AxisFactor.YAxis.Logarithmic, _seriesList.AxisFactor.YAxis.LogBase); ;
                        double xValue = ChartUtility.CheckDataValidation4(item.XValue.ToString(), _seriesList.AxisFactor.YAxis.Logarithmic, _seriesList.AxisFactor.YAxis.LogBase); ;
                        // The scale is UnitPixel / Interval pixels per unit. With UnitPixel 40 and
                        // Interval 10, a value of 25 becomes 100 pixels, signed by
                        // FlagDirectionRight. This distance is later added to the Y axis zero X,
                        // so values run horizontally.
                        float ytemp = tempFactor.FlagDirectionRight * ((float)yValue * (float)(tempYaxis.UnitPixel / tempYaxis.Interval));
                        // The numeric X position is scaled the same way but signed by
                        // FlagDirectionTop. It is used only when the X axis is not a String axis.
                        float xtemp = tempFactor.FlagDirectionTop * ((float)xValue * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));



                        #region Y Value(DateTime 값에 따라 좌표재조정)
                        // On a DateTime Y axis, the value is the time since the axis's
                        // MinUnitDateTimeValue, counted in the axis's date unit. For example, 3.5
                        // days with UnitPixel 20 and Interval 1 gives 70 pixels. Any other
                        // DateType keeps the numeric result from above.
                        if (tempYaxis.DataType == AxisDataType.DateTime)
                        {
                            TimeSpan ts = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString())) - tempYaxis.MinUnitDateTimeValue;
                            if (tempYaxis.DateType == DateType.Day)
                            {
                                ytemp = (float)(tempFactor.FlagDirectionRight * (ts.TotalDays * tempYaxis.UnitPixel / tempYaxis.Interval));
                            }
                            else if (tempYaxis.DateType == DateType.Minute)
                            {
                                ytemp = (float)(tempFactor.FlagDirectionRight * (ts.TotalMinutes * tempYaxis.UnitPixel / tempYaxis.Interval));
                            }
                            else if (tempYaxis.DateType == DateType.Second)
                            {
                                ytemp = (float)(tempFactor.FlagDirectionRight * (ts.TotalSeconds * tempYaxis.UnitPixel / tempYaxis.Interval));
                            }
                        }

                        #endregion
                        #region X Value(DateTime 값에 따라 좌표재조정)
                        // On a DateTime X axis, the same elapsed-time rule replaces the numeric
                        // xtemp, counted in days, minutes or seconds according to the axis's
                        // DateType.
                        if (tempFactor.XAxis.DataType == AxisDataType.DateTime)
                        {
                            TimeSpan ts = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.XDateTimeValue.ToString())) - tempFactor.XAxis.MinUnitDateTimeValue;
                            if (tempFactor.XAxis.DateType == DateType.Day)
                            {
                                xtemp = (float)(tempFactor.FlagDirectionTop * ts.TotalDays * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
                            }
                            else if (tempFactor.XAxis.DateType == DateType.Minute)
                            {
                                xtemp = (float)(tempFactor.FlagDirectionTop * ts.TotalMinutes * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
                            }
                            else if (tempFactor.XAxis.DateType == DateType.Second)
                            {
                                xtemp = (float)(tempFactor.FlagDirectionTop * ts.TotalSeconds * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
                            }
                            //월 단위로 표시할 경우 지난달 만큼의 +좌표를 증가시켜 출력하도록 한다.
                            if (_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                // The last day of the item's month: the first of the month, plus
                                // one month, minus one day. The loop stops once dt reaches the
                                // first of the following month, because that date is past xemp.
                                DateTime xemp = new DateTime(item.XDateTimeValue.Year, item.XDateTimeValue.Month, 1).AddMonths(1).AddDays(-1);
                                xtemp = 0;
                                for (DateTime dt = tempFactor.XAxis.MinUnitDateTimeValue; dt < xemp; dt = dt.AddMonths(1))
                                {
                                    if (dt.Month != xemp.Month)
                                        xtemp += tempFactor.FlagDirectionRight * (float)tempFactor.XAxis.UnitPixel;
                                    else
                                    {
                                        // The number of days in dt's month, found with the same
                                        // first-of-month trick; for example, 28 for February in a
                                        // non-leap year.
                                        int days = new DateTime(dt.Year, dt.Month, 1).AddMonths(1).AddDays(-1).Day;
                                        xtemp += tempFactor.FlagDirectionRight * (item.XDateTimeValue.Day * (float)(tempFactor.XAxis.UnitPixel / days));
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Scale Break에 따른 Y좌표재조정
                        // With scale breaks, orgValue adds up each range's start less the first
                        // range's end, because j1 is set only from the first range. A value inside
                        // a range maps to that range's orgValue, and a value above a range maps to
                        // orgValue + YValue - RangeEnd; later ranges overwrite earlier results.
                        // For example, with ranges [0,100] and [500,600] and YValue 550, the first
                        // range gives 450, then the second gives orgValue 400 and, since 550 lies
                        // inside it, 400.
                        if (_seriesList.AxisFactor.IsScaleBreak == true)
                        {
                            float orgValue = 0f, j1 = 0f;
                            int temp = 0;
                            foreach (AxisScaleRange sbItem in tempYaxis.AxisScaleRanges)
                            {
                                if (temp == 0)
                                {
                                    orgValue = orgValue + (float)sbItem.RangeStart;
                                    j1 = (float)sbItem.RangeEnd;
                                }
                                else
                                {
                                    orgValue = orgValue + (((float)sbItem.RangeStart) - j1);
                                }

                                if (item.YValue >= sbItem.RangeStart && item.YValue <= sbItem.RangeEnd)
                                {
                                    yValue = ChartUtility.CheckDataValidation2(orgValue.ToString());
                                    ytemp = tempFactor.FlagDirectionTop * ((float)yValue * (float)(tempYaxis.UnitPixel / tempYaxis.Interval));
                                }
                                else if (item.YValue > sbItem.RangeEnd)
                                {
                                    yValue = ChartUtility.CheckDataValidation2(Convert.ToString(
                                        orgValue + item.YValue - sbItem.RangeEnd));

                                    ytemp = tempFactor.FlagDirectionTop * ((float)yValue * (float)(tempYaxis.UnitPixel / tempYaxis.Interval));
                                }
                                temp++;
                            }
                        }
                        #endregion

                        //단위 픽셀을 곱해주고 그래프의 영역만큼 값을 바꿔준다.
                        //Y 즉 아래쪽 방향으로 얼마만큼 y값을 잡아주느냐..
                        if (_seriesList.IsShow3D)
                        {
                            // For a String X axis, item k sits at the centre of its category slot,
                            // UnitPixel·k + UnitPixel/2 above Zero.Y; UnitPixel 40 and k 2 give
                            // 100. 3D also lifts it by (SameColumnIndex + 1)·Depth. Other axis
                            // types use xtemp less the layer offset, shifted in 3D by
                            // (SameColumnIndex - 1)·Depth.
                            if (tempFactor.XAxis.DataType == AxisDataType.String)
                                Y_temp = tempYaxis.Zero.Y - (tempFactor.XAxis.UnitPixel * k + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionTop - ((SameColumnIndex + 1) * Depth);
                            else
                                Y_temp = tempYaxis.Zero.Y - (xtemp - CountDepth - ((SameColumnIndex - 1) * Depth));
                        }
                        else
                        {
                            // In 2D, the same slot-centre rule applies with no depth shift.
                            // Numeric and date X values are offset only by the layer count, which
                            // is zero in 2D.
                            if (tempFactor.XAxis.DataType == AxisDataType.String)
                                Y_temp = tempYaxis.Zero.Y - ((tempFactor.XAxis.UnitPixel * k + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionTop);
                            else
                                Y_temp = tempYaxis.Zero.Y - (xtemp - CountDepth);
                        }

                        //x값에다는 ColumnIndex * tempFactor.FlagDirection * tempseries.tempFactor.XAxis.UnitPixel를 곱해서로 각 시리즈수별로 띄어주면서
                        //시작할 수 있도록 한다.
                        X_temp = tempYaxis.Zero.X - (CountDepth) + (ytemp) + ((SameColumnIndex + 1) * Depth);

                        //x, y값을 계산하여 포인트 배열에 넣는다.
                        points.SetValue(new PointF(X_temp, Y_temp + (float)CountDepth), k);

                        // FigurePoint leaves out the layer's downward shift. It is overwritten on
                        // every layer, so after the call it holds the last layer's position.
                        item.FigurePoint = new PointF(X_temp, Y_temp);

                        #region 라인 좌표 설정
                        //라인의 시작이면 그것에 맞추어..

                        if (j == 1)
                        {
                            // The segment ending at points[j] is drawn at index j, so the first
                            // segment is drawn when j is 1. Only that segment gets the series'
                            // start cap; all the others get NoAnchor.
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
                        //라인의 끝이면 그것에 맞추어..
                        if (j == tempseries.items.Count - 1)
                        {
                            // Only the segment ending at the last item gets the series' end cap,
                            // on all three pens.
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


                        #endregion

                        #region 라인 그리기
                        //x, y값들만큼 point와 point1사이를 Drawing시킨다.
                        try
                        {
                            // Segments start from the second item, joining the previous point to
                            // the current one.
                            if (j > 0)
                            {
                                // 3D front and back layers, and 2D line areas, draw only the thin
                                // outline, and a NaN Y leaves a gap. The inner 3D layers draw with
                                // the main or shadow pen, and their stack forms the body of the
                                // ribbon.
                                if ((_seriesList.IsShow3D && (CountDepth == 0 || CountDepth == Depth - 1)) || (_seriesList.IsShow3D == false && tempseries.AreaType == AreaType.LineArea))
                                {
                                    if (float.IsNaN(points[j].Y) == false)
                                        g.DrawLine(tempOutLinePen, points[j - 1], points[j]);
                                }
                                else
                                {
                                    // The 2D drop shadow is drawn only when enabled and the line
                                    // is wider than 2. It is a black copy at alpha 40, offset by
                                    // LineWidth - 2 in both directions; a width of 5 shifts it 3
                                    // pixels down and right. It is drawn before the line so it
                                    // lies underneath.
                                    if (_seriesList.IsShow3D == false && tempseries.IsLineShadowEffect == true && tempseries.Line.LineWidth > 2)
                                    {
                                        using (Pen pen = new Pen(Color.FromArgb(40, Color.Black))) //실선(dash dot dot)
                                        {
                                            pen.Width = tempseries.Line.LineWidth;
                                            if (j == 0)
                                            {
                                                pen.StartCap = tempseries.Line.StartCap;
                                            }
                                            if (j == tempseries.items.Count - 1)
                                            {
                                                pen.EndCap = tempseries.Line.EndCap;
                                            }

                                            float diff = tempseries.Line.LineWidth - 2;
                                            g.DrawLine(pen, new PointF(points[j - 1].X + diff, points[j - 1].Y + diff), new PointF(points[j].X + diff, points[j].Y + diff));
                                        }
                                    }

                                    // The Dark area design draws the segment with the shadow
                                    // colour; every other design uses the main colour.
                                    if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                                    {
                                        g.DrawLine(tempShadowPen, points[j - 1], points[j]);
                                    }
                                    else
                                    {
                                        g.DrawLine(tempPen, points[j - 1], points[j]);
                                    }

                                }
                            }
                            #region 블럭그리기
                            // Per-segment area strips are used only for line areas with NaN data,
                            // so the fill breaks where points are missing. Series without NaN are
                            // filled in one piece by the whole-series area pass. Strips are built
                            // only on the front and back layers.
                            if ((tempseries.HasNanData && float.IsNaN(points[j].Y) == false && tempseries.AreaType == AreaType.LineArea))
                            {
                                if (CountDepth == 0 || CountDepth == Depth - 1)
                                {
                                    PointF PointAtAxis = new PointF();
                                    float Xpoint_1 = tempYaxis.Zero.X - Depth;
                                    float Xpoint_2 = tempYaxis.Zero.X - Depth;
                                    // The 2D strip is the quadrilateral from the previous point to
                                    // the current one (moved one pixel right), then across to the
                                    // axis X at the current Y and at the previous Y. This is the
                                    // band between the segment and the axis.
                                    if (_seriesList.IsShow3D == false)
                                    {
                                        Xpoint_1 = tempYaxis.Zero.X;
                                        Xpoint_2 = tempYaxis.Zero.X;
                                        ptsCircle.SetValue(points[j - 1], 0);
                                        ptsCircle.SetValue(new PointF(points[j].X + 1, points[j].Y), 1);
                                        ptsCircle.SetValue(new PointF(Xpoint_1, points[j].Y), 2);
                                        ptsCircle.SetValue(new PointF(Xpoint_1, points[j - 1].Y), 3);
                                    }
                                    else
                                    {
                                        // The axis foot of the front layer lies at Zero.X - Depth
                                        // + SameColumnIndex·Depth, and that of the back layer one
                                        // Depth further right. For example, Depth 10 and
                                        // SameColumnIndex 2 put the front foot at Zero.X + 10 and
                                        // the back foot at Zero.X + 20.
                                        int addition1 = (int)SameColumnIndex;
                                        int addition2 = 1;
                                        if (CountDepth == 0)
                                        {
                                            PointAtAxis = new PointF(Xpoint_2 + (addition1) * Depth, points[j].Y);
                                            if (j == 0)
                                            {
                                                // At the first item, the front point and its foot
                                                // fill the first half of the end face; the back
                                                // layer adds the other two corners below.
                                                ptsAcross.SetValue(points[0], 0);
                                                ptsAcross.SetValue(PointAtAxis, 1);
                                            }
                                            if (j == points.Length - 1)
                                            {
                                                // At the last item, the front point and its foot
                                                // fill the first half of the closing face at the far
                                                // end.
                                                ptsPoliLine.SetValue(points[points.Length - 1], 0);
                                                ptsPoliLine.SetValue(PointAtAxis, 1);
                                            }
                                        }
                                        if (CountDepth == Depth - 1)
                                        {
                                            PointAtAxis = new PointF(Xpoint_1 + (addition1 + addition2) * Depth, points[j].Y);
                                            if (j == 0)
                                            {
                                                ptsAcross.SetValue(PointAtAxis, 2);
                                                ptsAcross.SetValue(points[0], 3);

                                                //선 오른쪽이면...
                                                if (tempYaxis.Direction == AxisDirection.Right)
                                                {
                                                    g.FillPolygon(tempShadowSol, ptsAcross, FillMode.Winding);	//다각형 칠하기
                                                    g.DrawPolygon(tempOutLinePen, ptsAcross);
                                                }
                                                else
                                                {

                                                    if (tempseries.AxisIndex > 0)
                                                    {
                                                        g.FillPolygon(tempShadowSol, ptsAcross, FillMode.Winding);	//다각형 칠하기
                                                        g.DrawPolygon(tempOutLinePen, ptsAcross);
                                                    }
                                                    g.DrawLine(tempOutLinePen, ptsAcross[2], ptsAcross[3]);
                                                }
                                                // ptsVerticle takes the two foot corners of the
                                                // first item here and those of the last item below,
                                                // spanning the face along the axis from the first
                                                // item to the last.
                                                ptsVerticle.SetValue(ptsAcross[1], 0);
                                                ptsVerticle.SetValue(ptsAcross[2], 1);
                                            }
                                            if (j == points.Length - 1)
                                            {
                                                ptsPoliLine.SetValue(PointAtAxis, 2);
                                                ptsPoliLine.SetValue(points[points.Length - 1], 3);

                                                ptsVerticle.SetValue(ptsPoliLine[2], 2);
                                                ptsVerticle.SetValue(ptsPoliLine[1], 3);
                                                // The axis face is filled only when the X axis is at
                                                // the Top or the Y axis minimum or maximum is below
                                                // zero. For ClusteredStack it is filled for every
                                                // series; for other stack types, only for
                                                // ColumnIndex 0.
                                                if (tempFactor.XAxis.Direction == AxisDirection.Top || tempYaxis.MinUnitValue < 0 || tempYaxis.MaxUnitValue < 0)
                                                {
                                                    switch (_seriesList.StackType)
                                                    {
                                                        case (StackType.ClusteredStack):
                                                            g.FillPolygon(tempShadowSol, ptsVerticle, FillMode.Winding); //수직면 그리기
                                                            break;

                                                        default:
                                                            if (ColumnIndex == 0)
                                                                g.FillPolygon(tempShadowSol, ptsVerticle, FillMode.Winding);  //수직면 그리기
                                                            break;
                                                    }
                                                }
                                                // The last end face follows the same rule as the
                                                // first: filled and outlined for a Right axis or a
                                                // secondary axis, otherwise only its back edge is
                                                // drawn.
                                                if (tempYaxis.Direction == AxisDirection.Right)
                                                {
                                                    g.FillPolygon(tempShadowSol, ptsPoliLine, FillMode.Winding);	//다각형 칠하기
                                                    g.DrawPolygon(tempOutLinePen, ptsPoliLine);
                                                }
                                                else
                                                {

                                                    if (tempseries.AxisIndex > 0)
                                                    {
                                                        g.FillPolygon(tempShadowSol, ptsPoliLine, FillMode.Winding);	//다각형 칠하기
                                                        g.DrawPolygon(tempOutLinePen, ptsPoliLine);
                                                    }
                                                    g.DrawLine(tempOutLinePen, ptsPoliLine[2], ptsPoliLine[3]);
                                                }
                                            }
                                        }
                                        ptsCircle.SetValue(points[j - 1], 0);
                                        ptsCircle.SetValue(new PointF(points[j].X, points[j].Y), 1);
                                        // The 3D strip's axis edge lies at Xpoint_1 + (ColumnIndex
                                        // + 2 - Count)·Depth. With 3 series, ColumnIndex 0 and
                                        // Depth 10, that is Zero.X - 10 - 10 = Zero.X - 20.
                                        ptsCircle.SetValue(new PointF(Xpoint_1 + (ColumnIndex + 2 - _seriesList.SeriesCollection.Count) * Depth, points[j].Y), 2);
                                        ptsCircle.SetValue(new PointF(Xpoint_1 + (ColumnIndex + 2 - _seriesList.SeriesCollection.Count) * Depth, points[j - 1].Y), 3);
                                    }
                                    // The gradient rectangle is anchored at the first point and
                                    // sized by the span between the first and last points. A zero
                                    // width or height is replaced by 100, because a zero-sized
                                    // rectangle cannot define a LinearGradientBrush. At an angle
                                    // of 180 the fill runs from main to shadow colour, and it is
                                    // applied only on the last layer.
                                    if (tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
                                    {
                                        float gradW = Math.Abs(points[0].X - points[points.Length - 1].X);
                                        float gradH = Math.Abs(points[0].Y - points[points.Length - 1].Y);

                                        if (gradW == 0)
                                            gradW = 100;
                                        if (gradH == 0)
                                            gradH = 100;

                                        using (LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(points[0].X, points[0].Y, gradW, gradH), Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 180f))
                                        {
                                            if (CountDepth == Depth - 1)
                                            {
                                                g.FillPolygon(brush, ptsCircle, FillMode.Winding);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Shadow design: a copy of the strip moved 2 pixels right
                                        // and 2 up is filled in translucent grey under the main
                                        // fill in 2D. In 3D only the main fill is drawn.
                                        if (tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
                                        {
                                            PointF[] newPointF = new PointF[ptsCircle.Length];
                                            for (int shadow = 0; shadow < ptsCircle.Length; shadow++)
                                            {
                                                newPointF.SetValue(new PointF(ptsCircle[shadow].X + 2, ptsCircle[shadow].Y - 2), shadow);
                                            }

                                            if (CountDepth == Depth - 1)
                                            {
                                                if (_seriesList.IsShow3D == false)
                                                {
                                                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(200, Color.Gray)))
                                                    {
                                                        g.FillPolygon(brush, newPointF, FillMode.Winding);
                                                    }
                                                }
                                                g.FillPolygon(tempSol, ptsCircle, FillMode.Winding);
                                            }
                                        }
                                        else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                                        {
                                            // Dark and plain designs fill the strip once, on the
                                            // last layer, with the shadow or the main brush.
                                            if (CountDepth == Depth - 1)
                                            {
                                                g.FillPolygon(tempShadowSol, ptsCircle, FillMode.Winding);
                                            }
                                        }
                                        else
                                        {
                                            if (CountDepth == Depth - 1)
                                            {
                                                g.FillPolygon(tempSol, ptsCircle, FillMode.Winding);
                                            }
                                        }
                                    }
                                }


                            }
                            #endregion
                        }
                        catch
                        {
                            // If drawing this item throws, the gap is bridged with a line from
                            // points[j - 2] to points[j], skipping the previous point, unless
                            // LineNullType is Hide. The dash style follows LineNullType (solid
                            // otherwise). The colour is LineNullColor, or the colour of the pen
                            // matching the normal case. A failure of the bridge itself is ignored.
                            try
                            {
                                if (tempseries.LineNullType != LineNullType.Hide)
                                {
                                    Pen pen = new Pen(Color.Empty);
                                    if (tempseries.LineNullType == LineNullType.Dash)
                                        pen.DashStyle = DashStyle.Dash;
                                    else if (tempseries.LineNullType == LineNullType.DashDot)
                                        pen.DashStyle = DashStyle.DashDot;
                                    else if (tempseries.LineNullType == LineNullType.Dot)
                                        pen.DashStyle = DashStyle.Dot;

                                    if ((_seriesList.IsShow3D && (CountDepth == 0 || CountDepth == Depth - 1)) || (_seriesList.IsShow3D == false && tempseries.AreaType == AreaType.LineArea))
                                    {
                                        pen.Color = tempseries.LineNullColor == Color.Empty ? tempOutLinePen.Color : tempseries.LineNullColor;
                                        pen.Width = tempOutLinePen.Width;
                                        g.DrawLine(pen, points[j - 2], points[j]);
                                    }
                                    else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                                    {
                                        pen.Color = tempseries.LineNullColor == Color.Empty ? tempShadowPen.Color : tempseries.LineNullColor;
                                        pen.Width = tempShadowPen.Width;
                                        g.DrawLine(pen, points[j - 2], points[j]);
                                    }
                                    else
                                    {
                                        pen.Color = tempseries.LineNullColor == Color.Empty ? tempPen.Color : tempseries.LineNullColor;
                                        pen.Width = tempPen.Width;
                                        g.DrawLine(pen, points[j - 2], points[j]);
                                    }
                                    pen.Dispose();
                                }
                            }
                            catch { }
                        }
                        // k advances for every item whether or not drawing succeeded, keeping the
                        // points index in line with the enumerator.
                        ++k; //참조하고있는 items의 값이 증가
                        #endregion
                    }
                }

                #region 2차 라인 그리기
                // Fills the whole series area at once, on the front and back layers only, when
                // there is no NaN data. This excludes the per-segment strips above, which need
                // HasNanData.
                if (tempseries.HasNanData == false && tempseries.AreaType == AreaType.LineArea)
                {
                    // The polygon holds 2N points: the N axis feet in item order, then the N data
                    // points in reverse. For N = 3 this is A0, A1, A2, P2, P1, P0, which traces
                    // along the axis and back along the line.
                    ptsCircle = new PointF[points.Length * 2 + 0];
                    ptsVerticle = new PointF[2 + 2];
                    if (CountDepth == 0 || CountDepth == Depth - 1)
                    {

                        for (int count = 0; count < points.Length; count++)
                        {
                            PointF PointAtAxis = new PointF();
                            float Xpoint_1 = tempYaxis.Zero.X - Depth;

                            if (_seriesList.IsShow3D == false)
                            {
                                Xpoint_1 = tempYaxis.Zero.X;
                                PointAtAxis = new PointF(Xpoint_1, points[count].Y);
                            }
                            else
                            {
                                // Here the front layer's feet lie at Zero.X - Depth +
                                // (SameColumnIndex + 2)·Depth, and the back layer's at Zero.X -
                                // Depth + (SameColumnIndex + 1)·Depth. For example, Depth 10 and
                                // SameColumnIndex 0 give Zero.X + 10 in front and Zero.X at the
                                // back.
                                int addition1 = (int)SameColumnIndex + 2;
                                int addition2 = 1;
                                if (CountDepth == 0)
                                {
                                    PointAtAxis = new PointF(Xpoint_1 + (addition1) * Depth, points[count].Y);
                                    if (count == 0)
                                    {
                                        ptsAcross.SetValue(points[count], 0);
                                        ptsAcross.SetValue(PointAtAxis, 1);

                                    }
                                    if (count == points.Length - 1)
                                    {
                                        ptsPoliLine.SetValue(points[count], 0);
                                        ptsPoliLine.SetValue(PointAtAxis, 1);

                                    }

                                }
                                if (CountDepth == Depth - 1)
                                {
                                    PointAtAxis = new PointF(Xpoint_1 + (SameColumnIndex + addition2) * Depth, points[count].Y);
                                    if (count == 0)
                                    {
                                        ptsAcross.SetValue(PointAtAxis, 2);
                                        ptsAcross.SetValue(points[count], 3);

                                        //선 오른쪽이면...
                                        if (tempYaxis.Direction == AxisDirection.Top)
                                        {
                                            g.FillPolygon(tempShadowSol, ptsAcross, FillMode.Winding);	//다각형 칠하기
                                            g.DrawPolygon(tempOutLinePen, ptsAcross);
                                        }
                                        else
                                        {

                                            if (tempseries.AxisIndex > 0)
                                            {
                                                g.FillPolygon(tempShadowSol, ptsAcross, FillMode.Winding);	//다각형 칠하기
                                                g.DrawPolygon(tempOutLinePen, ptsAcross);
                                            }
                                            g.DrawLine(tempOutLinePen, ptsAcross[2], ptsAcross[3]);
                                        }
                                        ptsVerticle.SetValue(ptsAcross[1], 0);
                                        ptsVerticle.SetValue(ptsAcross[2], 1);
                                    }
                                    if (count == points.Length - 1)
                                    {
                                        ptsPoliLine.SetValue(PointAtAxis, 2);
                                        ptsPoliLine.SetValue(points[count], 3);

                                        //선 아래면...
                                        if (tempYaxis.Direction == AxisDirection.Bottom)
                                        {
                                            g.FillPolygon(tempShadowSol, ptsPoliLine, FillMode.Winding);	//다각형 칠하기
                                            g.DrawPolygon(tempOutLinePen, ptsPoliLine);
                                        }
                                        else
                                        {

                                            if (tempseries.AxisIndex > 0)
                                            {
                                                g.FillPolygon(tempShadowSol, ptsPoliLine, FillMode.Winding);	//다각형 칠하기
                                                g.DrawPolygon(tempOutLinePen, ptsPoliLine);
                                            }
                                            g.DrawLine(tempOutLinePen, ptsPoliLine[2], ptsPoliLine[3]);
                                        }

                                        ptsVerticle.SetValue(ptsPoliLine[2], 2);
                                        ptsVerticle.SetValue(ptsPoliLine[1], 3);

                                        // The same condition as the per-segment pass governs the
                                        // axis face, but here it is also outlined before being
                                        // filled.
                                        if (tempFactor.XAxis.Direction == AxisDirection.Top || tempYaxis.MinUnitValue < 0 || tempYaxis.MaxUnitValue < 0)
                                        {
                                            switch (_seriesList.StackType)
                                            {
                                                case (StackType.ClusteredStack):
                                                    g.DrawPolygon(tempOutLinePen, ptsVerticle);
                                                    g.FillPolygon(tempShadowSol, ptsVerticle, FillMode.Winding); //수직면 그리기
                                                    break;

                                                default:
                                                    if (ColumnIndex == 0)
                                                    {
                                                        g.DrawPolygon(tempOutLinePen, ptsVerticle);
                                                        g.FillPolygon(tempShadowSol, ptsVerticle, FillMode.Winding);  //수직면 그리기
                                                    }
                                                    break;
                                            }
                                        }

                                    }
                                }

                            }
                            // Each item's foot is stored at its own index. On a layer that is both
                            // front and back (Depth 1), the back-layer foot computed last is the
                            // one kept.
                            ptsCircle.SetValue(PointAtAxis, count);

                        }
                        // j starts at N while i runs from N down to 1, so points[N-1] through
                        // points[0] land in slots N to 2N-1.
                        int j = points.Length;
                        for (int i = points.Length; i > 0; i--)
                        {
                            ptsCircle.SetValue(points[i - 1], j);
                            j++;
                        }

                        // The gradient follows the same rectangle and zero-size rule as the
                        // strips, filled once on the last layer. Alternate fill mode is used for
                        // this many-sided polygon.
                        if (tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
                        {
                            float gradW = Math.Abs(points[0].X - points[points.Length - 1].X);
                            float gradH = Math.Abs(points[0].Y - points[points.Length - 1].Y);

                            if (gradW == 0)
                                gradW = 100;
                            if (gradH == 0)
                                gradH = 100;

                            using (LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(points[0].X, points[0].Y, gradW, gradH), Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 180f))
                            {
                                if (CountDepth == Depth - 1)
                                {
                                    g.FillPolygon(brush, ptsCircle, FillMode.Alternate);
                                }
                            }
                        }
                        else
                        {

                            // Shadow, Dark and plain designs repeat the strip rules on the whole
                            // polygon: a grey copy offset 2 right and 2 up under the fill in 2D,
                            // then the shadow or main brush on the last layer.
                            if (tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
                            {

                                PointF[] newPointF = new PointF[ptsCircle.Length];
                                for (int shadow = 0; shadow < ptsCircle.Length; shadow++)
                                {
                                    newPointF.SetValue(new PointF(ptsCircle[shadow].X + 2, ptsCircle[shadow].Y - 2), shadow);
                                }

                                if (CountDepth == Depth - 1)
                                {
                                    if (_seriesList.IsShow3D == false)
                                    {
                                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(200, Color.Gray)))
                                        {
                                            g.FillPolygon(brush, newPointF, FillMode.Alternate);
                                        }
                                    }
                                    g.FillPolygon(tempSol, ptsCircle, FillMode.Alternate);

                                }
                            }
                            else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                            {
                                if (CountDepth == Depth - 1)
                                {
                                    g.FillPolygon(tempShadowSol, ptsCircle, FillMode.Alternate);
                                }

                            }
                            else
                            {
                                if (CountDepth == Depth - 1)
                                {
                                    g.FillPolygon(tempSol, ptsCircle, FillMode.Alternate);
                                }

                            }
                        }


                    }
                }
                #endregion

                #region Symbol
                // Symbols are drawn on every depth layer at that layer's points, so in 3D the last
                // layer's symbols end up on top.
                k = 0;
                IEnumerator ie1 = tempseries.items.GetEnumerator();
                for (int j = 0; j < tempseries.items.Count; j++)
                {
                    if (ie1.MoveNext())
                    {
                        SeriesItem item = (SeriesItem)ie1.Current;

                        // A square of side Points.Width centred on the point; for example, width 8
                        // at (100, 50) gives the rectangle (96, 46, 8, 8).
                        RectangleF rect = new RectangleF(points[k].X - item.Points.Width / 2, points[k].Y - item.Points.Width / 2, item.Points.Width, item.Points.Width);

                        // The outline uses the item's point colour when set, otherwise the shadow
                        // pen colour. Its width always matches the outline pen.
                        if (item.Points.Color == Color.Empty)
                        {
                            PenPoint = new Pen(tempShadowPen.Color);
                            SolPoint = new SolidBrush(tempSol.Color);
                        }
                        else
                        {
                            PenPoint = new Pen(item.Points.Color);
                            SolPoint = new SolidBrush(tempSol.Color);
                        }
                        PenPoint.Width = tempOutLinePen.Width;

                        // Hidden items draw nothing but still advance k, so later symbols stay on
                        // their own points.
                        if (item.Visible == true)
                        {
                            // Any exception while drawing one symbol is ignored, and the loop
                            // moves on to the next item.
                            try
                            {

                                switch (item.Points.PointType)
                                {
                                    // Hollow types draw the outline and then fill the inside with
                                    // white.
                                    case PointType.Circle:
                                        {
                                            g.DrawEllipse(PenPoint, rect);
                                            g.FillEllipse(WhiteSol, rect);
                                        }
                                        break;
                                    case PointType.FillCircle:
                                        {
                                            // FillCircle in 2D, with the shadow effect on and a
                                            // line wider than 2, uses a radial gradient from white
                                            // at the centre to the main colour at the edge.
                                            if (_seriesList.IsShow3D == false && tempseries.IsLineShadowEffect == true && tempseries.Line.LineWidth > 2)
                                            {
                                                GraphicsPath path = new GraphicsPath();
                                                path.AddEllipse(rect);
                                                using (PathGradientBrush pBrush = new PathGradientBrush(path))
                                                {
                                                    pBrush.CenterColor = Color.White;
                                                    pBrush.SurroundColors = new Color[] { Colors.GraphColorItems.MainColor };
                                                    g.DrawEllipse(PenPoint, rect);
                                                    g.FillEllipse(pBrush, rect);
                                                }
                                            }
                                            else
                                            {
                                                g.DrawEllipse(PenPoint, rect);
                                                g.FillEllipse(SolPoint, rect);
                                            }
                                        }
                                        break;

                                    case PointType.Rectangle:
                                        {
                                            g.DrawRectangle(PenPoint, rect.X, rect.Y, rect.Width, rect.Height);
                                            g.FillRectangle(WhiteSol, rect);
                                        }
                                        break;

                                    case PointType.FillRectangle:
                                        {
                                            g.DrawRectangle(PenPoint, rect.X, rect.Y, rect.Width, rect.Height);
                                            g.FillRectangle(SolPoint, rect);
                                        }
                                        break;

                                    case PointType.Triangle:
                                        {
                                            // The triangle has its apex at the top centre of rect
                                            // and its base along rect's bottom edge.
                                            PointF[] pts ={
											  new PointF(rect.X + rect.Width/2,rect.Y),
											  new PointF(rect.X,rect.Y+rect.Height),
											  new PointF(rect.X + rect.Width, rect.Y + rect.Height)};
                                            g.DrawPolygon(PenPoint, pts);
                                            g.FillPolygon(WhiteSol, pts);

                                        }
                                        break;

                                    case PointType.FillTriangle:
                                        {
                                            PointF[] pts ={
											  new PointF(rect.X + rect.Width/2,rect.Y),
											  new PointF(rect.X,rect.Y+rect.Height),
											  new PointF(rect.X + rect.Width, rect.Y + rect.Height)};
                                            g.DrawPolygon(PenPoint, pts);
                                            g.FillPolygon(SolPoint, pts);
                                        }
                                        break;

                                    case PointType.Image:
                                        {
                                            // PointImage is used as a Bitmap file path. The image
                                            // is drawn at its own size, centred on rect, and
                                            // skipped when the path is null or blank.
                                            if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                                            {
                                                using (PointImage = new Bitmap(item.Points.PointImage))
                                                {
                                                    g.DrawImage(PointImage, new PointF(rect.X + rect.Width / 2 - PointImage.Width / 2, rect.Y + rect.Height / 2 - PointImage.Height / 2));
                                                }
                                            }
                                        }
                                        break;

                                    case PointType.String:
                                        {
                                            // Draws StringPoint in the label's font family at a
                                            // size of Points.Width, laid out inside rect with the
                                            // symbol brush.
                                            g.DrawString(item.Points.StringPoint, new Font(item.Label.Font.Name, item.Points.Width, FontStyle.Regular),
                                                SolPoint, rect);

                                        }
                                        break;
                                    case PointType.None:
                                        {

                                        }
                                        break;

                                }
                            }

                            catch
                            {
                            }
                        }

                        // Disposed for every enumerated item, visible or not, since a new pen is
                        // created for each.
                        PenPoint.Dispose();
                        ++k;
                    }
                }
                #endregion

                #region Ballon & Label
                // Balloons are placed only once, on the last layer, centred on that layer's point
                // for each item.
                if (CountDepth == Depth - 1)
                {
                    IEnumerator e = tempseries.items.GetEnumerator();
                    for (int j = 0; j < tempseries.items.Count; j++)
                    {
                        if (e.MoveNext())
                        {
                            SeriesItem item = (SeriesItem)e.Current;
                            RectangleF rect = new RectangleF(points[j].X - item.Points.Width / 2, points[j].Y - item.Points.Width / 2, item.Points.Width, item.Points.Width);

                            #region 풍선 그리기
                            if (item.Balloon != null)
                            {
                                item.Balloon.X = rect.Left + rect.Width / 2;
                                item.Balloon.Y = rect.Top + rect.Height / 2;

                                // The drawer returns a Graphics that replaces g, and that object
                                // is what DrawGraph finally returns.
                                BallonoDrawer b = new BallonoDrawer(item.Balloon);
                                g = b.DrawBalloon(g);
                            }
                            #endregion
                        }
                    }
                }
                #endregion
            }
            // Returns the same Graphics that was drawn on, or the one last returned by the balloon
            // drawer.
            return g;

        }

        /// <summary>
        /// Releases the outline pen, shadow pen and both brushes left from the last drawn item.
        /// Each is checked for null, so it also works on a graph that was never drawn.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
        }

        /// <summary>
        /// The axis factors captured by the most recent DrawGraph call; null before the first call.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }
    }
}
