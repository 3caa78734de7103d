/*
 * Plots each item of one series as a scatter marker on a chart's drawing surface, placing it from
 * its X and Y values through the axis scales held in the series list's AxisFactors. DrawGraph
 * works in three passes over tempseries.items, which must yield the same items in the same order
 * each time. The first pass converts values to pixel points and records each item's fill and
 * outline colours in arrays indexed by item position. The second pass draws a marker at each
 * recorded point, with gradient fills when 3D is on. The third pass places and draws any balloon
 * tip. The pens and brush left in the inherited fields by the first pass are released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Drarevex.charts
{
    /// <summary>
    /// Scatter chart type built on BaseGraph; the graphics surface g, the current series
    /// tempseries, the series list and the pen, brush and colour fields it uses are inherited.
    /// </summary>
    sealed class ScatterGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis settings captured at the start of each DrawGraph call and reused for every
        /// coordinate conversion in that call.
        /// </summary>
        private AxisFactors tempFactor;
        /// <summary>
        /// Holds a marker image only while it is drawn; it is disposed straight after each use.
        /// </summary>
        private Bitmap PointImage;
        /// <summary>
        /// Outline pen for the marker being drawn, rebuilt for every item in the drawing pass.
        /// </summary>
        private Pen PenPoint;
        /// <summary>
        /// Fill brush for the marker being drawn, rebuilt for every item from the colour recorded
        /// for that item.
        /// </summary>
        private SolidBrush SolPoint;
        /// <summary>
        /// Exposes the AxisFactors used by the last DrawGraph call; it is null until DrawGraph has
        /// run once.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }
        /// <summary>
        /// 表征图表的坐标系类型
        /// 一般来说，折线图、柱状图、散点图、关系图等都是采用笛卡尔坐标系；
        /// 饼图、雷达图采用极坐标系；多张折线图、柱状图可以采用三维笛卡尔坐标系
        /// （父类implements）
        /// </summary>
        public override CoordinateType GetCoordinateType()
        {
            // Scatter points sit on plain X/Y axes, so the Cartesian kind is returned.
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// 返回对于特定图表样式的绘图方向
        /// （父类implements）
        /// </summary>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            // Values are measured up the vertical axis from the X axis, matching the Y handling in
            // DrawGraph.
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// 根据与图表相关的参数信息，绘制图表
        /// （父类implements）
        /// </summary>
        /// <param name="ColumnIndex">总序列数</param>
        /// <param name="SameColumnIndex">相关总序列数</param>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // Read first, because the axis choice and every scale factor below come from this
            // object.
            tempFactor = _seriesList.AxisFactor;
            Axis TempAxis = new Axis(AxisType.Ytype);

            //如果第一个系列
            if (tempseries.AxisIndex == 0)
            {
                // Axis index 0 means the primary Y axis; any higher index n picks entry n-1 of
                // AxisItems, so index 1 is the first extra axis.
                TempAxis = tempFactor.YAxis;
            }
            else
            {
                TempAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }

            // i counts items that were actually enumerated and is the index into the three
            // per-item arrays.
            int i = 0;
            float Sub_PointX = 0;
            float Sub_PointY = 0;

            float currentDepth = 0;
            float Surplus = 0;
            // In 3D the points are computed once per depth step, and each series is offset by its
            // column position against the series count.
            if (_seriesList.IsShow3D)
            {
                currentDepth = tempFactor.ThreeDstepDepth;
                // Example: ColumnIndex 1 with 3 series gives Surplus -2; with a step depth of 5
                // the later Surplus*currentDepth term shifts the point 10 px right and 10 px up.
                Surplus = ColumnIndex - _seriesList.SeriesCollection.Count;
            }
            else
            {
                // One pass with no offset for flat charts.
                currentDepth = 1;
                Surplus = 0;
            }
            //-------定义线点存储数组---------
            PointF[] currentFigurePoint = new PointF[tempseries.items.Count];
            // Colours are recorded per item so the drawing pass can use each item's own palette,
            // not only the last one built.
            Color[] currentPointColor = new Color[tempseries.items.Count];
            Color[] currentOutlineColor = new Color[tempseries.items.Count];

            // Every depth pass rewrites the same array slots, so after the loop the arrays hold
            // the positions from the last pass, where ii equals currentDepth minus one.
            for (int ii = 0; ii < currentDepth; ii++)
            {
                i = 0;

                IEnumerator<SeriesItem> myEnumeratorPointLines = tempseries.items.GetEnumerator();
                // Bounded by Count, with MoveNext guarding each step; i then advances in step with
                // seriesCount.
                for (int seriesCount = 0; seriesCount < tempseries.items.Count; seriesCount++)
                {
                    if (myEnumeratorPointLines.MoveNext())
                    {
                        SeriesItem item = myEnumeratorPointLines.Current;
                        //----------加载序列集的颜色模式--------------
                        if (item.ItemColor == Color.Empty)
                        {
                            // An item without its own colour takes the series colour; both routes
                            // pass the series transparency, ColumnIndex and palette type to
                            // GraphColor.
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }
                        else
                        {
                            Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }

                        // These assignments replace the inherited pens and brush on each item;
                        // only the last ones created are still held when Dispose runs.
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempPen = new Pen(Colors.GraphColorItems.MainColor);
                        tempPen.DashCap = tempseries.Line.DashCap;
                        tempPen.DashStyle = tempseries.Line.DashStyle;
                        tempPen.EndCap = tempseries.Line.EndCap;
                        tempPen.StartCap = tempseries.Line.StartCap;
                        tempPen.Width = tempseries.Line.LineWidth;

                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        // Fills in a missing label colour with the palette's shadow colour; this
                        // writes to the item itself, so the default stays set after drawing.
                        if (item.Label.ForeColor == Color.Empty)
                        {
                            item.Label.ForeColor = Colors.GraphColorItems.ShadowColor;
                        }




                        // Values go through ChartUtility.CheckDataValidation as text before
                        // parsing, so float.Parse always receives its output.
                        string YSN = ChartUtility.CheckDataValidation(item.YValue.ToString());


                        string XSN = ChartUtility.CheckDataValidation(item.XValue.ToString());

                        // Numeric scaling: value × UnitPixel / Interval, signed by
                        // FlagDirectionTop. Example: value 25, UnitPixel 40, Interval 10 gives 100
                        // px from the axis zero.
                        float y = tempFactor.FlagDirectionTop * float.Parse(YSN) * (float)((float)TempAxis.UnitPixel / TempAxis.Interval);
                        float x = tempFactor.FlagDirectionRight * (float.Parse(XSN) * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
                        //如果是日期值
                        if (TempAxis.DataType == AxisDataType.DateTime)
                        {

                            // The date is round-tripped through a string so ChartUtility can check
                            // it before DateTime.Parse reads it.
                            TimeSpan timeSpan = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString())) - TempAxis.MinUnitDateTimeValue;
                            if (TempAxis.DateType == DateType.Day)
                            {
                                y = (float)(tempFactor.FlagDirectionTop * timeSpan.TotalDays * TempAxis.UnitPixel / TempAxis.Interval);
                            }
                            else if (TempAxis.DateType == DateType.Minute)
                            {
                                y = (float)(tempFactor.FlagDirectionTop * timeSpan.TotalMinutes * TempAxis.UnitPixel / TempAxis.Interval);
                            }
                            else if (TempAxis.DateType == DateType.Second)
                            {
                                y = (float)(tempFactor.FlagDirectionTop * timeSpan.TotalSeconds * TempAxis.UnitPixel / TempAxis.Interval);
                            }

                            //如果是月或季，则进行处理
                            if (TempAxis.DateTimeLabelType == DateTimeLabelType.Month || TempAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                //当前月份的天数
                                DateTime firstDay = new DateTime(item.YDateTimeValue.Year, item.YDateTimeValue.Month, 1);
                                DateTime CurrentMonthByMinYVal = firstDay.AddMonths(1);
                                // lastDay is the last day of the item's month and marks where the
                                // month walk stops.
                                DateTime lastDay = CurrentMonthByMinYVal.AddDays(-1);



                                //重新计算最小日期到图表日期的具体高度值
                                y = 0;
                                // Walks month by month from the axis minimum. Example: minimum on
                                // the first of a month, item on day 15 of a 30-day month two
                                // months later, UnitPixel 60: two whole months add 120, then 15 ×
                                // 60 / 30 adds 30, giving 150.
                                for (DateTime i1 = TempAxis.MinUnitDateTimeValue; i1 < lastDay; i1 = i1.AddMonths(1))
                                {

                                    if (i1.Month != lastDay.Month || i1.Year != lastDay.Year)
                                    {
                                        y = y + tempFactor.FlagDirectionTop * (float)TempAxis.UnitPixel;
                                    }
                                    else
                                    {
                                        DateTime firstDay1 = new DateTime(i1.Year, i1.Month, 1);
                                        DateTime CurrentMonthByMinYVal1 = firstDay1.AddMonths(1);
                                        DateTime lastDay1 = CurrentMonthByMinYVal1.AddDays(-1);
                                        // The fraction uses the number of days in the item's own
                                        // month, read from that month's last day.
                                        y = y + (tempFactor.FlagDirectionTop * (item.YDateTimeValue.Day * (float)(TempAxis.UnitPixel / lastDay1.Day)));
                                    }
                                }


                            }
                        }

                        // The X value gets the same date handling as Y, using the X axis and
                        // FlagDirectionRight.
                        if (tempFactor.XAxis.DataType == AxisDataType.DateTime)
                        {
                            TimeSpan timeSpan = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.XDateTimeValue.ToString())) - tempFactor.XAxis.MinUnitDateTimeValue;
                            if (tempFactor.XAxis.DateType == DateType.Day)
                            {
                                x = (float)(tempFactor.FlagDirectionRight * timeSpan.TotalDays * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
                            }
                            else if (tempFactor.XAxis.DateType == DateType.Minute)
                            {
                                x = (float)(tempFactor.FlagDirectionRight * timeSpan.TotalMinutes * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
                            }
                            else if (tempFactor.XAxis.DateType == DateType.Second)
                            {
                                x = (float)(tempFactor.FlagDirectionRight * timeSpan.TotalSeconds * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
                            }

                            //如果是月或季，则进行处理
                            if (_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                //当前月份的天数
                                DateTime firstDay = new DateTime(item.XDateTimeValue.Year, item.XDateTimeValue.Month, 1);
                                DateTime CurrentMonthByMinYVal = firstDay.AddMonths(1);
                                DateTime lastDay = CurrentMonthByMinYVal.AddDays(-1);



                                //重新计算最小日期到图表日期的具体高度值
                                x = 0;
                                // The same month walk as for Y: each whole month adds one X
                                // UnitPixel and the item's month adds the day's share.
                                for (DateTime i1 = tempFactor.XAxis.MinUnitDateTimeValue; i1 < lastDay; i1 = i1.AddMonths(1))
                                {

                                    if (i1.Month != lastDay.Month || i1.Year != lastDay.Year)
                                    {
                                        x = x + tempFactor.FlagDirectionRight * (float)tempFactor.XAxis.UnitPixel;
                                    }
                                    else
                                    {
                                        DateTime firstDay1 = new DateTime(i1.Year, i1.Month, 1);
                                        DateTime CurrentMonthByMinYVal1 = firstDay1.AddMonths(1);
                                        DateTime lastDay1 = CurrentMonthByMinYVal1.AddDays(-1);
                                        x = x + (tempFactor.FlagDirectionRight * (item.XDateTimeValue.Day * (float)(tempFactor.XAxis.UnitPixel / lastDay1.Day)));
                                    }
                                }


                            }
                        }

                        //如果是断点
                        if (_seriesList.AxisFactor.IsScaleBreak)
                        {

                            float MultiSurplus = 0;
                            int mt_counter = 0;
                            float outRange = 0;
                            // MultiSurplus adds up the first range's start and each gap between
                            // ranges. Example: ranges 0–100 and 500–600, value 650: the first
                            // range gives 0 + 650 − 100 = 550, then MultiSurplus becomes 400 and
                            // the second range gives 400 + 650 − 600 = 450, the final y.
                            foreach (AxisScaleRange item1 in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {

                                if (mt_counter == 0)
                                {
                                    MultiSurplus = MultiSurplus + (float)item1.RangeStart;

                                    outRange = (float)item1.RangeEnd;
                                }
                                else
                                {
                                    MultiSurplus = MultiSurplus + (float)item1.RangeStart - outRange;
                                    outRange = (float)item1.RangeEnd;
                                }
                                // A value inside a range maps to that range's accumulated offset;
                                // a value past a range maps to the offset plus its distance beyond
                                // the range end, and later ranges overwrite earlier results.
                                if (item.YValue >= item1.RangeStart && item.YValue <= item1.RangeEnd)
                                {

                                    YSN = ChartUtility.CheckDataValidation(MultiSurplus.ToString());

                                    y = tempFactor.FlagDirectionTop * (float.Parse(YSN) * (float)((float)TempAxis.UnitPixel / TempAxis.Interval));

                                }
                                else if (item.YValue > item1.RangeEnd)
                                {

                                    YSN = ChartUtility.CheckDataValidation(Convert.ToString(MultiSurplus + item.YValue - item1.RangeEnd));

                                    y = tempFactor.FlagDirectionTop * (float.Parse(YSN) * (float)((float)TempAxis.UnitPixel / TempAxis.Interval));
                                }

                                mt_counter++;
                            }
                        }




                        // On a text X axis, items are placed by position, not value, at the middle
                        // of their slot. Example: UnitPixel 50, third item (i = 2) lands 125 px
                        // from zero.
                        if (tempFactor.XAxis.DataType == AxisDataType.String)
                        {
                            Sub_PointX = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * i + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight - (Surplus * currentDepth);
                        }
                        else
                        {
                            // Numeric and date X values use the scaled x, stepped back one pixel
                            // per depth pass and shifted by the series offset.
                            Sub_PointX = tempFactor.Zero.X + (x - ii - Surplus * currentDepth);
                        }


                        // Screen Y grows downward, so the scaled height is subtracted from the
                        // axis zero.
                        Sub_PointY = TempAxis.Zero.Y - (y - ii - Surplus * currentDepth);


                        // The drawn point is moved one further pixel left per depth pass, while
                        // FigurePoint below keeps the unshifted position for other users of the
                        // item.
                        currentFigurePoint.SetValue(new PointF(Sub_PointX - ii, Sub_PointY), i);
                        currentPointColor[i] = tempSol.Color;
                        currentOutlineColor[i] = tempShadowPen.Color;

                        item.FigurePoint = new PointF(Sub_PointX, Sub_PointY);
                        i++;
                    }




                }


            }

            //循环绘制数据点
            i = 0;

            // Second pass: reads the recorded points and colours in the same item order the first
            // pass used.
            IEnumerator<SeriesItem> myEnumeratorLines = tempseries.items.GetEnumerator();
            for (int seriesCount = 0; seriesCount < tempseries.items.Count; seriesCount++)
            {
                if (myEnumeratorLines.MoveNext())
                {
                    SeriesItem item = myEnumeratorLines.Current;


                    // The marker is a square of side Points.Width centred on the recorded point.
                    RectangleF pointMarker = new RectangleF(currentFigurePoint[i].X - item.Points.Width / 2, currentFigurePoint[i].Y - item.Points.Width / 2, item.Points.Width, item.Points.Width);

                    // Each marker uses the colours recorded for its own item above, and
                    // Points.Color, when set, overrides the outline.
                    if (item.Points.Color == Color.Empty)
                    {
                        PenPoint = new Pen(currentOutlineColor[i]);
                        SolPoint = new SolidBrush(currentPointColor[i]);
                    }
                    else
                    {
                        PenPoint = new Pen((item.Points.Color));
                        SolPoint = new SolidBrush(currentPointColor[i]);

                    }
                    // Items with a NaN Y value or marked invisible get no marker, though their
                    // positions were still computed and stored.
                    if (!double.IsNaN(item.YValue) && item.Visible)
                    {
                        if (_seriesList.IsShow3D)
                        {
                            // In 3D each marker shape is added to a path so a PathGradientBrush
                            // can shade it from the centre colour out to the point colour.
                            GraphicsPath groundpath = new GraphicsPath();
                            switch (item.Points.PointType)
                            {
                                case PointType.None:
                                    break;
                                case PointType.Circle:
                                    groundpath.AddEllipse(pointMarker);
                                    // Plain shapes shade from white at the centre to the point
                                    // colour.
                                    PathGradientBrush pgbu = new PathGradientBrush(groundpath);
                                    pgbu.CenterColor = Color.White;
                                    pgbu.SurroundColors = new Color[] { SolPoint.Color };
                                    g.DrawEllipse(PenPoint, pointMarker);
                                    g.FillEllipse(pgbu, pointMarker);

                                    break;
                                case PointType.FillCircle:
                                    groundpath.AddEllipse(pointMarker);
                                    pgbu = new PathGradientBrush(groundpath);
                                    pgbu.CenterColor = Color.White;
                                    pgbu.SurroundColors = new Color[] { SolPoint.Color };
                                    g.DrawEllipse(PenPoint, pointMarker);
                                    g.FillEllipse(pgbu, pointMarker);
                                    break;
                                case PointType.Rectangle:
                                    groundpath.AddRectangle(pointMarker);
                                    pgbu = new PathGradientBrush(groundpath);
                                    pgbu.CenterColor = Color.White;
                                    pgbu.SurroundColors = new Color[] { SolPoint.Color };
                                    g.DrawRectangle(PenPoint, pointMarker.X, pointMarker.Y, pointMarker.Width, pointMarker.Height);
                                    g.FillRectangle(pgbu, pointMarker);
                                    break;
                                case PointType.FillRectangle:
                                    groundpath.AddRectangle(pointMarker);
                                    pgbu = new PathGradientBrush(groundpath);
                                    // Filled shapes shade from Colors' main colour; after the
                                    // first pass Colors holds the palette built for the last item
                                    // processed.
                                    pgbu.CenterColor = Colors.GraphColorItems.MainColor;
                                    pgbu.SurroundColors = new Color[] { SolPoint.Color };
                                    g.DrawRectangle(PenPoint, pointMarker.X, pointMarker.Y, pointMarker.Width, pointMarker.Height);
                                    g.FillRectangle(pgbu, pointMarker);
                                    break;
                                case PointType.Triangle:
                                    PointF[] p1 = new PointF[]{new PointF(pointMarker.X+pointMarker.Width/2,pointMarker.Y),
					        new PointF(pointMarker.X,pointMarker.Y+pointMarker.Height),new PointF(pointMarker.X+pointMarker.Width,pointMarker.Y+pointMarker.Height)};
                                    groundpath.AddPolygon(p1);
                                    pgbu = new PathGradientBrush(groundpath);
                                    pgbu.CenterColor = Color.White;
                                    pgbu.SurroundColors = new Color[] { SolPoint.Color };
                                    g.DrawPolygon(PenPoint, p1);
                                    g.FillPolygon(pgbu, p1);
                                    break;
                                case PointType.FillTriangle:
                                    PointF[] p2 = new PointF[]{new PointF(pointMarker.X+pointMarker.Width/2,pointMarker.Y),
					        new PointF(pointMarker.X,pointMarker.Y+pointMarker.Height),new PointF(pointMarker.X+pointMarker.Width,pointMarker.Y+pointMarker.Height)};
                                    groundpath.AddPolygon(p2);
                                    pgbu = new PathGradientBrush(groundpath);
                                    pgbu.CenterColor = Colors.GraphColorItems.MainColor;
                                    pgbu.SurroundColors = new Color[] { SolPoint.Color };
                                    g.DrawPolygon(PenPoint, p2);
                                    g.FillPolygon(pgbu, p2);

                                    break;
                                case PointType.Image:
                                    if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                                    {
                                        // The image is loaded from the item's path string, centred
                                        // on the marker, then disposed before the next item.
                                        PointImage = new Bitmap(item.Points.PointImage);
                                        g.DrawImage(PointImage, new PointF(pointMarker.X + pointMarker.Width / 2 - PointImage.Width / 2, pointMarker.Y + pointMarker.Height / 2 - PointImage.Height / 2));
                                        PointImage.Dispose();
                                    }
                                    break;
                                // For text markers the font size is the point width.
                                case PointType.String:
                                    // The text marker uses the label's font family with
                                    // Points.Width as the font size, drawn inside the marker
                                    // square.
                                    g.DrawString(item.Points.StringPoint, new Font(item.Label.Font.Name, item.Points.Width, FontStyle.Regular), SolPoint, pointMarker);
                                    break;
                                default:
                                    break;
                            }

                        }
                        else
                        {
                            // Flat markers use the plain brush and pen: outline-only shapes draw
                            // just the pen, and filled shapes also use SolPoint.
                            switch (item.Points.PointType)
                            {
                                case PointType.None:
                                    break;
                                case PointType.Circle:

                                    g.DrawEllipse(PenPoint, pointMarker);
                                    break;
                                case PointType.FillCircle:
                                    // Filling before outlining keeps the whole outline visible on
                                    // filled circles.
                                    g.FillEllipse(SolPoint, pointMarker.X, pointMarker.Y, pointMarker.Width, pointMarker.Height);
                                    g.DrawEllipse(PenPoint, pointMarker);
                                    break;
                                case PointType.Rectangle:
                                    g.DrawRectangle(PenPoint, pointMarker.X, pointMarker.Y, pointMarker.Width, pointMarker.Height);
                                    break;
                                case PointType.FillRectangle:
                                    // Here the outline is drawn first, so the fill covers the
                                    // inner half of the pen stroke.
                                    g.DrawRectangle(PenPoint, pointMarker.X, pointMarker.Y, pointMarker.Width, pointMarker.Height);
                                    g.FillRectangle(SolPoint, pointMarker);
                                    break;
                                case PointType.Triangle:
                                    PointF[] p = new PointF[]{new PointF(pointMarker.X+pointMarker.Width/2,pointMarker.Y),
					        new PointF(pointMarker.X,pointMarker.Y+pointMarker.Height),new PointF(pointMarker.X+pointMarker.Width,pointMarker.Y+pointMarker.Height)};
                                    g.DrawPolygon(PenPoint, p);
                                    break;
                                case PointType.FillTriangle:
                                    PointF[] p1 = new PointF[]{new PointF(pointMarker.X+pointMarker.Width/2,pointMarker.Y),
					        new PointF(pointMarker.X,pointMarker.Y+pointMarker.Height),new PointF(pointMarker.X+pointMarker.Width,pointMarker.Y+pointMarker.Height)};
                                    g.DrawPolygon(PenPoint, p1);
                                    g.FillPolygon(SolPoint, p1);

                                    break;
                                case PointType.Image:
                                    if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                                    {
                                        PointImage = new Bitmap(item.Points.PointImage);
                                        g.DrawImage(PointImage, new PointF(pointMarker.X + pointMarker.Width / 2 - PointImage.Width / 2, pointMarker.Y + pointMarker.Height / 2 - PointImage.Height / 2));
                                        PointImage.Dispose();
                                    }
                                    break;
                                case PointType.String:
                                    g.DrawString(item.Points.StringPoint, new Font(item.Label.Font.Name, item.Points.Width, FontStyle.Regular), SolPoint, pointMarker);
                                    break;
                                default:
                                    break;
                            }


                        }


                    }
                    // Advances even for skipped items so the indices stay aligned with the first
                    // pass.
                    i++;
                }

            }
            //绘制提示气泡
            IEnumerator<SeriesItem> myEnumeratorTip = tempseries.items.GetEnumerator();
            // Third pass for balloon tips, indexed by seriesCount; there is no Visible or NaN
            // check here, so any item with a Balloon gets one.
            for (int seriesCount = 0; seriesCount < tempseries.items.Count; seriesCount++)
            {
                if (myEnumeratorTip.MoveNext())
                {
                    SeriesItem item = myEnumeratorTip.Current;


                    RectangleF pointMarker = new RectangleF(currentFigurePoint[seriesCount].X - item.Points.Width / 2, currentFigurePoint[seriesCount].Y - item.Points.Width / 2, item.Points.Width, item.Points.Width);

                    if (item.Balloon != null)
                    {
                        // The balloon is anchored at the marker centre, which equals the recorded
                        // point.
                        item.Balloon.X = pointMarker.Left + pointMarker.Width / 2;
                        item.Balloon.Y = pointMarker.Top + pointMarker.Height / 2;
                        BallonoDrawer TipDrawer = new BallonoDrawer(item.Balloon);


                        // The drawer returns the Graphics to use from here on, and it replaces g.
                        g = TipDrawer.DrawBalloon(g);
                    }




                }

            }

            // Returns the same shared Graphics, now holding markers and balloons.
            return g;
        }






        /// <summary>
        /// Releases the outline pen, line pen and brush stored by DrawGraph; each is checked for
        /// null, so calling Dispose before any drawing does nothing.
        /// </summary>
        public override void Dispose()
        {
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
    }
}
