/*
 * Draws one series as a scatter chart onto the Graphics g and records each item's screen position.
 * DrawGraph takes the series, colours and surface from inherited fields such as tempseries,
 * _seriesList and g, and makes three passes over the items. The first pass turns numeric or date
 * values into pixels, with scale breaks and a 3D depth shift, and stores them in a local array and
 * in each item's FigurePoint. The second pass draws the markers, and the third anchors and draws
 * balloons. TempFactor holds the axis factors from the last DrawGraph call. Dispose releases the
 * outline pen, line pen and fill brush that DrawGraph creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using lichpoprjt;

namespace Drarevex.charts
{
    /// <summary>
    /// The two overrides below fix the layout as a vertical coordinate chart, and all drawing
    /// happens in DrawGraph.
    /// </summary>
    sealed class ScatterGraph : BaseGraph,ICoordinate
    {
        /// <summary>
        /// 임시차트 축 정보
        /// </summary>
        private AxisFactors tempFactor = null;

        /// <summary>
        /// Reused by every Image marker: each one loads its bitmap from the item's path and
        /// disposes it right after drawing, so no bitmap stays open between items.
        /// </summary>
        private Bitmap PointImage;
        /// <summary>
        /// Outline pen and fill brush for the current marker, replaced for each item in the marker
        /// pass.
        /// </summary>
        private Pen PenPoint;
        private SolidBrush SolPoint;

        /// <summary>
        /// 임시차트 축 정보
        /// </summary>
        public AxisFactors TempFactor
        {
            // Null until DrawGraph has run, and afterwards the factors from its last call.
            get { return tempFactor; }
        }

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        public override CoordinativeDirection GetCoordinateDirection()
        {
            // Always vertical, whatever the series settings.
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// 시리즈 하나의 차트 그려주는 메서드
        /// </summary>
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // Captured first, because every position below is measured against these axes and
            // their Zero points.
            tempFactor = _seriesList.AxisFactor;
            // Placeholder only, since one of the two branches below always replaces it.
            Axis tempYAxis = new Axis(AxisType.Ytype);

            //실제 사용할 좌표 Y축 찾기
            if (tempseries.AxisIndex == 0)
            {
                tempYAxis = tempFactor.YAxis;
            }
            else
            {
                // AxisIndex 0 is the primary Y axis, and a higher index n selects AxisItems[n -
                // 1], so AxisIndex 2 uses AxisItems[1].
                tempYAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }

            // Slot in tempFigurePonit for the current item, reset at the start of each depth pass.
            int thisIndex = 0;
            float repeat = 0, AxisXMove = 0, AxisYMove = 0, AxisXValue = 0;

            if (_seriesList.IsShow3D)
            {
                // In 3D each item is placed once per depth step and shifted by AxisXValue *
                // repeat. With 3 series, ColumnIndex 1 and depth 5, AxisXValue is -2 and the shift
                // is -10, which moves X right and Y up by 10 pixels, so lower column indexes sit
                // further up and to the right.
                repeat = tempFactor.ThreeDstepDepth;
                AxisXValue = ColumnIndex - _seriesList.SeriesCollection.Count;
            }
            else
            {
                // Flat charts make one pass with no depth shift.
                repeat = 1;
                AxisXValue = 0;
            }
            // Series-level colours for the pens, the brush and the default label colour below; the
            // marker pass rebuilds Colors for each item.
            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);

            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            tempPen = new Pen(Colors.GraphColorItems.MainColor);

            // The series pen takes its dash style, caps and width from the series Line settings.
            tempPen.DashCap = tempseries.Line.DashCap;
            tempPen.DashStyle = tempseries.Line.DashStyle;
            tempPen.EndCap = tempseries.Line.EndCap;
            tempPen.StartCap = tempseries.Line.StartCap;
            tempPen.Width = tempseries.Line.LineWidth;

            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);


            //실제 시리즈 Point가 들어가는 배열
            PointF[] tempFigurePonit = new PointF[tempseries.items.Count];

            // Each depth step recomputes every position and overwrites both the array and
            // FigurePoint, so after the loop they hold the values of the last step, t = repeat - 1
            // for a whole depth. A depth of 0 runs no pass and leaves every array entry at (0, 0).
            for (int t = 0; t < repeat; t++)
            {
                thisIndex = 0;
                // The loop is bounded by Count and guarded by MoveNext, so an enumerator that ends
                // early leaves the later slots unset.
                IEnumerator<SeriesItem> items = tempseries.items.GetEnumerator();

                for (int a = 0; a < tempseries.items.Count; a++)
                {
                    if (items.MoveNext())
                    {

                        SeriesItem item = items.Current;

                        // The default is written into the item itself, so the label keeps this
                        // colour on later draws.
                        if (item.Label.ForeColor == System.Drawing.Color.Empty)
                            item.Label.ForeColor = Colors.GraphColorItems.ShadowColor;

                        // Values pass through CheckDataValidation as strings and are read back
                        // with float.Parse, which follows the current culture.
                        string tempYValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        string tempXValue = ChartUtility.CheckDataValidation(item.XValue.ToString());



                        //실제 Y축 위치값 찾기
                        float tempTopValue = (float)tempFactor.FlagDirectionTop * (float)float.Parse(tempYValue) * ((float)tempYAxis.UnitPixel / (float)tempYAxis.Interval);
                        // A numeric position is direction flag × value × UnitPixel / Interval, so
                        // flag 1, value 30, UnitPixel 40 and Interval 10 put the point 120 pixels
                        // from the zero.
                        float tempRightValue = (float)((float)tempFactor.FlagDirectionRight * ((float)float.Parse(tempXValue) * (tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval)));


                        // Filled only for DateTime axes, where they replace the numeric values.
                        string tempDateStampYValue = "";
                        string tempDateStampXValue = "";

                        // A DateTime Y axis replaces the numeric result with the span from the
                        // axis MinUnitDateTimeValue: whole days for DateType.Day, otherwise total
                        // minutes with seconds dropped. A span of 2 days 3 hours 15 minutes counts
                        // as 2, or as 2 × 1440 + 180 + 15 = 3075, before it is scaled by UnitPixel
                        // / Interval.
                        if (tempYAxis.DataType == AxisDataType.DateTime)
                        {
                            tempDateStampYValue = ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString());
                            TimeSpan tempSpan = (DateTime.Parse(tempDateStampYValue) - tempYAxis.MinUnitDateTimeValue);

                            if (tempYAxis.DateType == DateType.Day)
                                tempTopValue = (float)(tempFactor.FlagDirectionTop * (tempSpan.Days * ((float)tempYAxis.UnitPixel / tempYAxis.Interval)));
                            else
                                tempTopValue = (float)(tempFactor.FlagDirectionTop * (((tempSpan.Days * 24 * 60) + (tempSpan.Hours * 60) + tempSpan.Minutes) * ((float)tempYAxis.UnitPixel / tempYAxis.Interval)));

                            // Month and Quarter labels replace the result once more by walking
                            // month by month from the axis minimum. Each month before the item's
                            // month adds one UnitPixel, and the item's own month adds Day /
                            // days-in-month of one, with Interval unused. From a minimum on the
                            // 1st, an item on day 15 of a 30-day month two months later lands at
                            // 2.5 UnitPixel.
                            if (tempYAxis.DateTimeLabelType == DateTimeLabelType.Month || tempYAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                DateTime tempStartDateTime2 = new DateTime(item.YDateTimeValue.Year, item.YDateTimeValue.Month, 1);
                                DateTime tempLastDateTime2 = tempStartDateTime2.AddMonths(1);
                                // Last day of the item's month, such as day 30 in a 30-day month;
                                // it bounds the walk and marks the item's month.
                                DateTime tempLastDateTime3 = tempLastDateTime2.AddDays(-1); ;

                                tempTopValue = 0;

                                // When the item's month ends on or before the minimum, the loop is
                                // skipped and the value stays 0.
                                for (DateTime tempDate = tempYAxis.MinUnitDateTimeValue; tempDate < tempLastDateTime3; tempDate = tempDate.AddMonths(1))
                                {
                                    if (tempDate.Month != tempLastDateTime3.Month || tempDate.Year != tempLastDateTime3.Year)
                                        tempTopValue += (float)tempFactor.FlagDirectionTop * (float)tempYAxis.UnitPixel;
                                    else
                                    {
                                        tempStartDateTime2 = new DateTime(tempDate.Year, tempDate.Month, 1);
                                        DateTime tempLastDateTime = tempStartDateTime2.AddMonths(1);
                                        DateTime tempLastDateTime4 = tempLastDateTime.AddDays(-1); ;

                                        // The last day of a month adds a full UnitPixel, while day
                                        // 1 of a 31-day month adds 1/31 of it.
                                        tempTopValue = tempTopValue + (float)tempFactor.FlagDirectionTop * ((float)item.YDateTimeValue.Day * ((float)tempYAxis.UnitPixel / (float)tempLastDateTime4.Day));
                                    }

                                }
                            }

                        }

                        // X gets the same date handling as Y, using XAxis and FlagDirectionRight
                        // instead.
                        if (tempFactor.XAxis.DataType == AxisDataType.DateTime)
                        {
                            tempDateStampXValue = ChartUtility.CheckDateTimeDataValidation(item.XDateTimeValue.ToString());
                            TimeSpan tempSpan = (DateTime.Parse(tempDateStampXValue) - tempFactor.XAxis.MinUnitDateTimeValue);
                            if (tempFactor.XAxis.DateType == DateType.Day)
                                tempRightValue = (float)(tempFactor.FlagDirectionRight * (tempSpan.Days * (tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval)));
                            else
                                tempRightValue = (float)(tempFactor.FlagDirectionRight * (((tempSpan.Days * 24 * 60) + (tempSpan.Hours * 60) + tempSpan.Minutes) * (tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval)));

                            if (_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                DateTime tempStartDateTime2 = new DateTime(item.XDateTimeValue.Year, item.XDateTimeValue.Month, 1);
                                DateTime tempLastDateTime2 = tempStartDateTime2.AddMonths(1);
                                DateTime tempLastDateTime3 = tempLastDateTime2.AddDays(-1); ;

                                tempRightValue = 0;

                                for (DateTime tempDate = tempFactor.XAxis.MinUnitDateTimeValue; tempDate < tempLastDateTime3; tempDate = tempDate.AddMonths(1))
                                {
                                    if (tempDate.Month != tempLastDateTime3.Month || tempDate.Year != tempLastDateTime3.Year)
                                        tempRightValue += tempFactor.FlagDirectionRight * (float)tempFactor.XAxis.UnitPixel;
                                    else
                                    {
                                        tempStartDateTime2 = new DateTime(tempDate.Year, tempDate.Month, 1);
                                        DateTime tempLastDateTime = tempStartDateTime2.AddMonths(1);
                                        DateTime tempLastDateTime4 = tempLastDateTime.AddDays(-1); ;

                                        tempRightValue = tempRightValue + tempFactor.FlagDirectionRight * ((float)item.XDateTimeValue.Day * ((float)tempFactor.XAxis.UnitPixel / (float)tempLastDateTime4.Day));
                                    }

                                }
                            }


                        }

                        //부분절사일때 Value값을 구한다.
                        if (_seriesList.AxisFactor.IsScaleBreak == true)
                        {
                            // Scale breaks use the primary Y axis ranges and override any numeric
                            // or date result. The offset starts at the first RangeStart, and each
                            // later range adds its RangeStart less the prior RangeEnd. With ranges
                            // 0-100 and 500-600, Y = 550 first maps to 0 + 450, then the second
                            // range sets 400, because the last match wins.
                            float tempSetValue = 0;
                            // Counts ranges, so the first one seeds the offset with its RangeStart
                            // instead of a gap.
                            int indexAxisScaleRange = 0;
                            // RangeEnd of the previous range, used to measure the gap to the next
                            // RangeStart.
                            float tempFirstSetValue = 0;

                            foreach (AxisScaleRange tempItem in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                if (indexAxisScaleRange == 0)
                                {
                                    tempSetValue += (float)(tempItem.RangeStart);
                                    tempFirstSetValue = (float)(tempItem.RangeEnd);
                                }
                                else
                                {
                                    tempSetValue += (float)((tempItem.RangeStart - tempFirstSetValue));
                                    tempFirstSetValue = (float)(tempItem.RangeEnd);
                                }
                                if (item.YValue >= tempItem.RangeStart && item.YValue <= tempItem.RangeEnd)
                                {
                                    tempYValue = ChartUtility.CheckDataValidation((tempSetValue).ToString());
                                    tempTopValue = (float)(tempFactor.FlagDirectionTop * (float.Parse(tempYValue) * (tempYAxis.UnitPixel / tempYAxis.Interval)));
                                }
                                else if (item.YValue > tempItem.RangeEnd)
                                {
                                    // If no range contains the value or lies below it, neither
                                    // branch runs and the position computed above stays.
                                    tempYValue = ChartUtility.CheckDataValidation(Convert.ToString(tempSetValue + (item.YValue - tempItem.RangeEnd)));
                                    tempTopValue = (float)(tempFactor.FlagDirectionTop * (float.Parse(tempYValue) * (tempYAxis.UnitPixel / tempYAxis.Interval)));
                                }
                                indexAxisScaleRange++;
                            }
                        }

                        // String X axes place items by order, not value: item k sits at the centre
                        // of slot k. With UnitPixel 50 the third item (k = 2) is 125 pixels from
                        // Zero.X, times the direction flag. This branch subtracts no t, while
                        // other axes take the value position minus t.
                        if (tempFactor.XAxis.DataType == AxisDataType.String)
                            AxisXMove = tempFactor.Zero.X + ((tempFactor.XAxis.UnitPixel * thisIndex + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight) - (AxisXValue * repeat);
                        else
                            AxisXMove = tempFactor.Zero.X + (tempRightValue - t - (AxisXValue * repeat));


                        // Screen Y grows downward, so the height is subtracted from the Y axis
                        // zero, and the depth step t and the 3D shift reduce that height.
                        AxisYMove = tempYAxis.Zero.Y - (tempTopValue - (t) - (AxisXValue * repeat));
                        // The drawing array takes a further -t on X while FigurePoint keeps
                        // AxisXMove; in 2D t is 0 and both match.
                        tempFigurePonit.SetValue(new PointF((float)(AxisXMove - t), AxisYMove), thisIndex);
                        item.FigurePoint = new PointF(AxisXMove, AxisYMove);
                        thisIndex++;
                    }
                }
            }


            // Marker pass, where thisIndex again pairs each item with its slot in tempFigurePonit.
            thisIndex = 0;

            IEnumerator<SeriesItem> Mitems = tempseries.items.GetEnumerator();
            for (int a = 0; a < tempseries.items.Count; a++)
            {
                if (Mitems.MoveNext())
                {
                    SeriesItem item = Mitems.Current;



                    // Square box of side Points.Width centred on the position: at (100, 80) with
                    // width 10 it is (95, 75, 10, 10).
                    RectangleF myrect = new RectangleF(tempFigurePonit[thisIndex].X - item.Points.Width / 2, tempFigurePonit[thisIndex].Y - item.Points.Width / 2, item.Points.Width, item.Points.Width);
                    // Without a point color the outline takes the shadow color. The fill uses the
                    // item's own color when set, else the series main color.
                    Colors = new GraphColor(item.ItemColor == Color.Empty ? tempseries.SeriesColor : item.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                    if (item.Points.Color == System.Drawing.Color.Empty)
                    {
                        PenPoint = new Pen(Colors.GraphColorItems.ShadowColor);
                        SolPoint = new SolidBrush(Colors.GraphColorItems.MainColor);
                    }
                    else
                    {
                        PenPoint = new Pen(item.Points.Color);
                        SolPoint = new SolidBrush(Colors.GraphColorItems.MainColor);
                    }

                    // NaN or invisible items draw nothing, but thisIndex still advances below, so
                    // later items keep their slots.
                    if (!Double.IsNaN(item.YValue) && item.Visible == true)
                    {
                        // 3D markers are filled with a PathGradientBrush in the marker's shape,
                        // with the SolPoint colour at the edge and white at the centre. The Fill
                        // rectangle and Fill triangle use the main colour at the centre instead.
                        // The outline is drawn before the fill, so the fill lies over it.
                        if (_seriesList.IsShow3D == true)
                        {
                            // Path built for each item to give the gradient brush the marker's
                            // shape.
                            GraphicsPath mypath = new GraphicsPath();
                            switch (item.Points.PointType)
                            {
                                case PointType.Circle:
                                    mypath.AddEllipse(myrect);
                                    PathGradientBrush useBrush = new PathGradientBrush(mypath);
                                    useBrush.CenterColor = Color.White;
                                    useBrush.SurroundColors = new Color[1] { SolPoint.Color };
                                    g.DrawEllipse(PenPoint, myrect);
                                    g.FillEllipse(useBrush, myrect);
                                    break;
                                case PointType.FillCircle:
                                    mypath.AddEllipse(myrect);
                                    PathGradientBrush useBrush1 = new PathGradientBrush(mypath);
                                    useBrush1.CenterColor = Color.White;
                                    useBrush1.SurroundColors = new Color[1] { SolPoint.Color };
                                    g.DrawEllipse(PenPoint, myrect);
                                    g.FillEllipse(useBrush1, myrect);
                                    break;
                                case PointType.Rectangle:
                                    mypath.AddRectangle(myrect);
                                    PathGradientBrush useBrush2 = new PathGradientBrush(mypath);
                                    useBrush2.CenterColor = Color.White;
                                    useBrush2.SurroundColors = new Color[1] { SolPoint.Color };
                                    g.DrawRectangle(PenPoint, myrect.X, myrect.Y, myrect.Width, myrect.Height);
                                    g.FillRectangle(useBrush2, myrect);
                                    break;
                                case PointType.FillRectangle:
                                    mypath.AddRectangle(myrect);
                                    PathGradientBrush useBrush3 = new PathGradientBrush(mypath);
                                    // SolPoint always holds the main colour, so the centre and the
                                    // edge match here and this fill comes out flat.
                                    useBrush3.CenterColor = Colors.GraphColorItems.MainColor;
                                    useBrush3.SurroundColors = new Color[1] { SolPoint.Color };
                                    g.DrawRectangle(PenPoint, myrect.X, myrect.Y, myrect.Width, myrect.Height);
                                    g.FillRectangle(useBrush3, myrect);
                                    break;
                                case PointType.Triangle:
                                    // Triangle apex at the top centre of the box, with its base
                                    // along the bottom edge.
                                    PointF[] pt = new PointF[]{
                                                new PointF(myrect.X + myrect.Width / 2, myrect.Y),
                                                new PointF(myrect.X,myrect.Y +myrect.Height),
                                                new PointF(myrect.X + myrect.Width,myrect.Y+myrect.Height)};
                                    mypath.AddPolygon(pt);
                                    PathGradientBrush useBrush4 = new PathGradientBrush(mypath);
                                    useBrush4.CenterColor = Color.White;
                                    useBrush4.SurroundColors = new Color[1] { SolPoint.Color };
                                    g.DrawPolygon(PenPoint, pt);
                                    g.FillPolygon(useBrush4, pt);
                                    break;
                                case PointType.FillTriangle:
                                    PointF[] pt1 = new PointF[]{
                                                new PointF(myrect.X + myrect.Width / 2, myrect.Y),
                                                new PointF(myrect.X,myrect.Y +myrect.Height),
                                                new PointF(myrect.X + myrect.Width,myrect.Y+myrect.Height)};
                                    mypath.AddPolygon(pt1);
                                    PathGradientBrush useBrush5 = new PathGradientBrush(mypath);
                                    useBrush5.CenterColor = Colors.GraphColorItems.MainColor;
                                    useBrush5.SurroundColors = new Color[1] { SolPoint.Color };
                                    g.DrawPolygon(PenPoint, pt1);
                                    g.FillPolygon(useBrush5, pt1);
                                    break;
                                // Star and None draw no marker.
                                case PointType.Star:
                                    break;
                                case PointType.Image:
                                    // Only a non-blank path is loaded, and the bitmap is drawn at
                                    // its own size centred on the box, so a 16 × 12 image at
                                    // centre (100, 80) starts at (92, 74).
                                    if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                                    {
                                        PointImage = new Bitmap(item.Points.PointImage);
                                        g.DrawImage(PointImage, new PointF(myrect.X + myrect.Width / 2 - PointImage.Width / 2, myrect.Y + myrect.Height / 2 - PointImage.Height / 2));
                                        PointImage.Dispose();
                                    }
                                    break;
                                case PointType.None:
                                    break;
                            }
                        }
                        else
                        {
                            // In flat markers, Circle, Rectangle and Triangle draw only the
                            // outline, while their Fill variants also paint the SolPoint brush.
                            switch (item.Points.PointType)
                            {
                                case PointType.Circle:
                                    g.DrawEllipse(PenPoint, myrect);
                                    break;
                                case PointType.FillCircle:
                                    // The circle is filled before its outline, so the outline
                                    // stays on top, while the filled rectangle and triangle below
                                    // paint the fill last.
                                    g.FillEllipse(SolPoint, myrect.X, myrect.Y, myrect.Width, myrect.Height);
                                    g.DrawEllipse(PenPoint, myrect);
                                    break;
                                case PointType.Rectangle:
                                    g.DrawRectangle(PenPoint, myrect.X, myrect.Y, myrect.Width, myrect.Height);
                                    break;
                                case PointType.FillRectangle:
                                    g.DrawRectangle(PenPoint, myrect.X, myrect.Y, myrect.Width, myrect.Height);
                                    g.FillRectangle(SolPoint, myrect);
                                    break;
                                case PointType.Triangle:
                                    PointF[] pt = new PointF[]{
                                                new PointF(myrect.X + myrect.Width / 2, myrect.Y),
                                                new PointF(myrect.X,myrect.Y +myrect.Height),
                                                new PointF(myrect.X + myrect.Width,myrect.Y+myrect.Height)};
                                    g.DrawPolygon(PenPoint, pt);
                                    break;
                                case PointType.FillTriangle:
                                    PointF[] pt1 = new PointF[]{
                                                new PointF(myrect.X + myrect.Width / 2, myrect.Y),
                                                new PointF(myrect.X,myrect.Y +myrect.Height),
                                                new PointF(myrect.X + myrect.Width,myrect.Y+myrect.Height)};
                                    g.DrawPolygon(PenPoint, pt1);
                                    g.FillPolygon(SolPoint, pt1);
                                    break;
                                case PointType.Star:
                                    break;
                                case PointType.Image:
                                    if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                                    {
                                        PointImage = new Bitmap(item.Points.PointImage);
                                        g.DrawImage(PointImage, new PointF(myrect.X + myrect.Width / 2 - PointImage.Width / 2, myrect.Y + myrect.Height / 2 - PointImage.Height / 2));
                                        PointImage.Dispose();
                                    }
                                    break;
                                case PointType.None:
                                    break;
                            }
                        }
                    }
                    // Advances for every enumerated item, whether skipped or drawn, so indexes
                    // stay aligned with the array.
                    thisIndex++;

                }
            }

            // The balloon pass runs after all markers, so balloons are drawn over them. It indexes
            // the array by a directly and has no NaN or Visible check, so any item with a Balloon
            // gets one.
            IEnumerator<SeriesItem> BalloonItems = tempseries.items.GetEnumerator();
            for (int a = 0; a < tempseries.items.Count; a++)
            {
                if (BalloonItems.MoveNext())
                {
                    SeriesItem item = BalloonItems.Current;
                    RectangleF myrect = new RectangleF(tempFigurePonit[a].X - item.Points.Width / 2, tempFigurePonit[a].Y - item.Points.Width / 2, item.Points.Width, item.Points.Width);

                    if (item.Balloon != null)
                    {
                        // The box centre equals the item's array position, so the balloon is
                        // anchored on the point itself.
                        item.Balloon.X = myrect.Left + myrect.Width / 2;
                        item.Balloon.Y = myrect.Top + myrect.Height / 2;
                        BallonoDrawer bDraw = new BallonoDrawer(item.Balloon);
                        // DrawBalloon hands back a Graphics that replaces g for the remaining
                        // items and for the return value.
                        g = bDraw.DrawBalloon(g);
                    }

                }
            }

            // Returns the surface that all three passes drew on.
            return g;

        }

        public override void Dispose()
        {
            // The null checks let Dispose run even when DrawGraph never created these objects.
            if (tempOutLinePen != null)
                tempOutLinePen.Dispose();

            if (tempPen != null)
                tempPen.Dispose();

            if (tempSol != null)
                tempSol.Dispose();
        }
    }
}
