/*
 * Draws one data series as a smooth spline through its items, working on a Graphics surface, a
 * series and a series list held in inherited members. DrawGraph turns each SeriesItem's numeric or
 * DateTime values into pixels through the axis factors. Each pass then draws the curve, an
 * optional filled area with 3D side walls, and the point markers; the last pass also draws
 * balloons. In 3D mode the passes repeat once per depth step, each shifted by one pixel, to give
 * an extruded look; in 2D there is a single pass. Pens and brushes created while drawing are kept
 * in fields so that Dispose can release them afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Drarevex.charts
{
    internal sealed class SplineGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Captured from the series list at the start of DrawGraph and used for every pixel
        /// conversion. It stays null until DrawGraph has run, and TempFactor exposes it.
        /// </summary>
        private AxisFactors tempFactor;
        /// <summary>
        /// The last marker image loaded from a file path. Each new load disposes the previous
        /// image, and Dispose releases the final one.
        /// </summary>
        private Bitmap PointImage;
        private Pen PenPoint;
        private SolidBrush SolPoint;

        /// <summary>
        /// Classifies this graph as coordinate-based with a vertical orientation.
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
        /// Draws tempseries onto g and returns g. When a balloon is drawn, g is replaced by the
        /// surface the balloon drawer returns. ColumnIndex selects the palette color and, in 3D,
        /// how far this series is shifted.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = _seriesList.AxisFactor;

            Axis yAxis = new Axis(AxisType.Ytype);
            // AxisIndex 0 means the main Y axis; any higher index n maps to AxisItems[n - 1]. For
            // example, AxisIndex 2 uses AxisItems[1].
            if (tempseries.AxisIndex == 0)
                yAxis = tempFactor.YAxis;
            else
                yAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];

            PointF[] points = new PointF[tempseries.items.Count];
            // Declared outside the pass loop on purpose. Pass 0 fills slots 0 and 1 of each side
            // wall, and the last pass fills slots 2 and 3 before drawing it.
            PointF[] rightSide = new PointF[4];
            PointF[] leftSide = new PointF[4];

            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);

            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            tempOutLinePen.Width = tempseries.Line.LineWidth - tempseries.Line.LineWidth / 2f;

            tempPen = new Pen(Colors.GraphColorItems.MainColor);
            tempPen.DashCap = tempseries.Line.DashCap;
            tempPen.DashStyle = tempseries.Line.DashStyle;
            tempPen.EndCap = tempseries.Line.EndCap;
            tempPen.StartCap = tempseries.Line.StartCap;
            tempPen.Width = tempseries.Line.LineWidth;

            // Copies the dash style and caps of the series line but not its width, so the shadow
            // pen keeps the Pen default width of 1.
            tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
            tempShadowPen.DashCap = tempseries.Line.DashCap;
            tempShadowPen.DashStyle = tempseries.Line.DashStyle;
            tempShadowPen.EndCap = tempseries.Line.EndCap;
            tempShadowPen.StartCap = tempseries.Line.StartCap;

            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
            WhiteSol = new SolidBrush(Color.White);

            float depth;
            float seriesOffset;
            // In 3D, seriesOffset is negative and shrinks toward zero as ColumnIndex rises. With 3
            // series, column 0 gets -3 and column 2 gets -1, so each series is pushed a different
            // distance along the depth diagonal.
            if (_seriesList.IsShow3D)
            {
                depth = tempFactor.ThreeDstepDepth;
                seriesOffset = ColumnIndex - _seriesList.SeriesCollection.Count;
            }
            else
            {
                depth = 1f;
                seriesOffset = 0f;
            }

            // Runs depth passes. In 3D each pass redraws the series one pixel further along, and
            // in 2D depth is 1, so there is exactly one pass.
            for (int step = 0; step < depth; step++)
            {
                int index = 0;
                foreach (SeriesItem item in tempseries.items)
                {
                    // Writes the fallback color into the item itself, so later draws find it
                    // already set.
                    if (item.Label.ForeColor == Color.Empty)
                        item.Label.ForeColor = Colors.GraphColorItems.ShadowColor;

                    string yText = ChartUtility.CheckDataValidation(item.YValue.ToString());
                    string xText = ChartUtility.CheckDataValidation(item.XValue.ToString());
                    // A value becomes pixels as value × UnitPixel / Interval, and the flag sets
                    // the direction. For example, 50 with UnitPixel 40 and Interval 10 gives 200
                    // pixels.
                    float yOffset = tempFactor.FlagDirectionTop * (float.Parse(yText) * (float)(yAxis.UnitPixel / yAxis.Interval));
                    float xOffset = tempFactor.FlagDirectionRight * (float.Parse(xText) * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));

                    if (yAxis.DataType == AxisDataType.DateTime)
                    {
                        string yDateText = ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString());
                        // Measures the distance from the axis minimum. Day axes count whole days;
                        // other axes count whole minutes and ignore seconds. A span of 1 day 2 h
                        // 30 min counts 1440 + 120 + 30 = 1590 minutes.
                        TimeSpan span = DateTime.Parse(yDateText) - yAxis.MinUnitDateTimeValue;
                        if (yAxis.DateType == DateType.Day)
                            yOffset = tempFactor.FlagDirectionTop * (span.Days * (float)(yAxis.UnitPixel / yAxis.Interval));
                        else
                            yOffset = tempFactor.FlagDirectionTop * ((span.Days * 24 * 60 + span.Hours * 60 + span.Minutes) * (float)(yAxis.UnitPixel / yAxis.Interval));

                        // For month or quarter labels, the offset is rebuilt month by month, and
                        // each earlier month adds one UnitPixel. The item's own month adds
                        // Day/daysInMonth of a unit. With a minimum of Jan 1 and an item on Mar
                        // 15, the result is 2 + 15/31 units.
                        if (yAxis.DateTimeLabelType == DateTimeLabelType.Month || yAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                        {
                            DateTime monthEnd = new DateTime(item.YDateTimeValue.Year, item.YDateTimeValue.Month, 1).AddMonths(1).AddDays(-1d);
                            yOffset = 0f;
                            for (DateTime month = yAxis.MinUnitDateTimeValue; month < monthEnd; month = month.AddMonths(1))
                            {
                                if (month.Month != monthEnd.Month || month.Year != monthEnd.Year)
                                {
                                    yOffset += tempFactor.FlagDirectionTop * (float)yAxis.UnitPixel;
                                }
                                else
                                {
                                    DateTime lastDay = new DateTime(month.Year, month.Month, 1).AddMonths(1).AddDays(-1d);
                                    yOffset = yOffset + tempFactor.FlagDirectionTop * (item.YDateTimeValue.Day * (float)(yAxis.UnitPixel / lastDay.Day));
                                }
                            }
                        }
                    }

                    // Mirrors the Y-axis DateTime handling on the X axis, using
                    // FlagDirectionRight.
                    if (tempFactor.XAxis.DataType == AxisDataType.DateTime)
                    {
                        string xDateText = ChartUtility.CheckDateTimeDataValidation(item.XDateTimeValue.ToString());
                        TimeSpan span = DateTime.Parse(xDateText) - tempFactor.XAxis.MinUnitDateTimeValue;
                        if (tempFactor.XAxis.DateType == DateType.Day)
                            xOffset = tempFactor.FlagDirectionRight * (span.Days * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
                        else
                            xOffset = tempFactor.FlagDirectionRight * ((span.Days * 24 * 60 + span.Hours * 60 + span.Minutes) * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));

                        if (_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                        {
                            DateTime monthEnd = new DateTime(item.XDateTimeValue.Year, item.XDateTimeValue.Month, 1).AddMonths(1).AddDays(-1d);
                            xOffset = 0f;
                            for (DateTime month = tempFactor.XAxis.MinUnitDateTimeValue; month < monthEnd; month = month.AddMonths(1))
                            {
                                if (month.Month != monthEnd.Month || month.Year != monthEnd.Year)
                                {
                                    xOffset += tempFactor.FlagDirectionRight * (float)tempFactor.XAxis.UnitPixel;
                                }
                                else
                                {
                                    DateTime lastDay = new DateTime(month.Year, month.Month, 1).AddMonths(1).AddDays(-1d);
                                    xOffset = xOffset + tempFactor.FlagDirectionRight * (item.XDateTimeValue.Day * (float)(tempFactor.XAxis.UnitPixel / lastDay.Day));
                                }
                            }
                        }
                    }

                    // With a scale break, the ranges are walked in order. Every range whose test
                    // matches overwrites yOffset, so the last matching range decides.
                    if (_seriesList.AxisFactor.IsScaleBreak)
                    {
                        float breakOffset = 0f;
                        int rangeIndex = 0;
                        float firstRangeEnd = 0f;
                        // breakOffset gathers the first range's start plus each gap between a
                        // range's start and the previous range's end. For ranges [0,100] and
                        // [500,600], it is 0 and then 400.
                        foreach (AxisScaleRange range in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
                        {
                            if (rangeIndex == 0)
                            {
                                breakOffset += (float)range.RangeStart;
                                firstRangeEnd = (float)range.RangeEnd;
                            }
                            else
                            {
                                breakOffset += (float)range.RangeStart - firstRangeEnd;
                                firstRangeEnd = (float)range.RangeEnd;
                            }

                            if (item.YValue >= range.RangeStart && item.YValue <= range.RangeEnd)
                            {
                                yText = ChartUtility.CheckDataValidation(breakOffset.ToString());
                                yOffset = tempFactor.FlagDirectionTop * (float.Parse(yText) * (float)(yAxis.UnitPixel / yAxis.Interval));
                            }
                            else if (item.YValue > range.RangeEnd)
                            {
                                yText = ChartUtility.CheckDataValidation(Convert.ToString(breakOffset + item.YValue - range.RangeEnd));
                                yOffset = tempFactor.FlagDirectionTop * (float.Parse(yText) * (float)(yAxis.UnitPixel / yAxis.Interval));
                            }
                            rangeIndex++;
                        }
                    }

                    // The Y axis origin minus the value offset gives pointY. In 3D the step and
                    // the series shift are added: with seriesOffset -3 and depth 5, the point sits
                    // 15 pixels higher, then one pixel lower per pass.
                    float pointY = yAxis.Zero.Y - (yOffset - step - seriesOffset * depth);
                    float pointX;
                    // A string X axis places each item at the middle of its own slot. With
                    // UnitPixel 40, item 0 sits 20 pixels from the origin and item 1 sits 60
                    // pixels from it.
                    if (tempFactor.XAxis.DataType == AxisDataType.String)
                        pointX = (float)(tempFactor.Zero.X + tempFactor.XAxis.UnitPixel * (index + 1) * tempFactor.FlagDirectionRight - tempFactor.XAxis.UnitPixel / 2f * tempFactor.FlagDirectionRight - seriesOffset * depth);
                    else
                        pointX = tempFactor.Zero.X + (xOffset - step - seriesOffset * depth);

                    // The drawn point moves one more step left than FigurePoint. Each pass
                    // overwrites FigurePoint, so it ends holding the last pass's position.
                    points[index] = new PointF(pointX - step, pointY);
                    item.FigurePoint = new PointF(pointX, pointY);
                    index++;
                }

                // Any exception while drawing the shadow or the curve is discarded. Drawing then
                // continues with the area and the markers.
                try
                {
                    if (!_seriesList.IsShow3D && tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2f)
                    {
                        float shadowOffset = tempseries.Line.LineWidth - 2f;
                        using (Pen lineShadowPen = new Pen(Color.FromArgb(40, Color.Black)))
                        {
                            lineShadowPen.Width = shadowOffset;
                            PointF[] shadowPoints = new PointF[points.Length];
                            for (int i = 0; i < points.Length; i++)
                                shadowPoints[i] = new PointF(points[i].X + shadowOffset, points[i].Y + shadowOffset);
                            g.DrawCurve(lineShadowPen, shadowPoints, Figures.SplineChartDefaultTention);
                        }
                    }

                    // In 3D, the front and back passes use the shadow pen to mark the edges of the
                    // extrusion, and the middle passes use the main pen.
                    if (_seriesList.IsShow3D && (step == 0 || step == depth - 1f))
                        g.DrawCurve(tempShadowPen, points, Figures.SplineChartDefaultTention);
                    else
                        g.DrawCurve(tempPen, points, Figures.SplineChartDefaultTention);
                }
                catch
                {
                }

                // Area pieces are built only on the first and last pass, and the fills themselves
                // wait for the last pass.
                if (tempseries.AreaType == AreaType.CurvedArea)
                {
                    if (step == 0 || step == depth - 1f)
                    {
                        PointF[] bottomSide = new PointF[4];
                        if (_seriesList.IsShow3D)
                        {
                            // Only the first and last indices do any work here. With a single
                            // point both cases happen in the same iteration, and the left wall is
                            // handled first.
                            for (int i = 0; i < points.Length; i++)
                            {
                                PointF basePoint;
                                if (step == 0)
                                {
                                    // On pass 0 the wall base sits on the axis line, shifted by
                                    // the series offset.
                                    basePoint = new PointF(points[i].X, yAxis.Zero.Y + seriesOffset * depth);
                                    if (i == 0)
                                    {
                                        leftSide[0] = points[0];
                                        leftSide[1] = basePoint;
                                    }
                                    if (i == points.Length - 1)
                                    {
                                        rightSide[0] = points[points.Length - 1];
                                        rightSide[1] = basePoint;
                                    }
                                }
                                if (step == depth - 1f)
                                {
                                    // On the last pass the base is shifted by one more depth,
                                    // which closes the wall at the back of the extrusion.
                                    basePoint = new PointF(points[i].X, yAxis.Zero.Y + (seriesOffset + 1) * depth);
                                    if (i == 0)
                                    {
                                        leftSide[2] = basePoint;
                                        leftSide[3] = points[0];
                                        // The left wall is filled only when the Y axis direction
                                        // is Right or the series uses a secondary axis. Otherwise
                                        // only its back edge is drawn.
                                        if (yAxis.Direction == AxisDirection.Right)
                                        {
                                            g.FillPolygon(tempShadowSol, leftSide, FillMode.Winding);
                                            g.DrawPolygon(tempOutLinePen, leftSide);
                                        }
                                        else
                                        {
                                            if (tempseries.AxisIndex > 0)
                                            {
                                                g.FillPolygon(tempShadowSol, leftSide, FillMode.Winding);
                                                g.DrawPolygon(tempOutLinePen, leftSide);
                                            }
                                            g.DrawLine(tempOutLinePen, leftSide[2], leftSide[3]);
                                        }
                                        // bottomSide gathers the four base corners in order: left
                                        // front, left back, right back and right front.
                                        bottomSide[0] = leftSide[1];
                                        bottomSide[1] = leftSide[2];
                                    }
                                    if (i == points.Length - 1)
                                    {
                                        rightSide[2] = basePoint;
                                        rightSide[3] = points[points.Length - 1];
                                        if (yAxis.Direction == AxisDirection.Left)
                                        {
                                            g.FillPolygon(tempShadowSol, rightSide, FillMode.Winding);
                                            g.DrawPolygon(tempOutLinePen, rightSide);
                                        }
                                        else
                                        {
                                            if (tempseries.AxisIndex > 0)
                                            {
                                                g.FillPolygon(tempShadowSol, rightSide, FillMode.Winding);
                                                g.DrawPolygon(tempOutLinePen, rightSide);
                                            }
                                            g.DrawLine(tempOutLinePen, rightSide[2], rightSide[3]);
                                        }
                                        bottomSide[2] = rightSide[2];
                                        bottomSide[3] = rightSide[1];

                                        // The bottom face is drawn only when the X axis is at the
                                        // top or the Y range includes negatives. When series are
                                        // stacked, only column 0 draws it.
                                        if (tempFactor.XAxis.Direction == AxisDirection.Top || yAxis.MinUnitValue < 0d || yAxis.MaxUnitValue < 0d)
                                        {
                                            if (_seriesList.StackType == StackType.None)
                                            {
                                                g.DrawPolygon(tempOutLinePen, bottomSide);
                                                g.FillPolygon(tempShadowSol, bottomSide, FillMode.Winding);
                                            }
                                            else if (ColumnIndex == 0)
                                            {
                                                g.DrawPolygon(tempOutLinePen, bottomSide);
                                                g.FillPolygon(tempShadowSol, bottomSide, FillMode.Winding);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // This needs at least one item; with none, points[0] throws
                        // IndexOutOfRangeException.
                        PointF first = points[0];
                        PointF last = points[points.Length - 1];
                        // The closed figure runs along the curve, down from the last point to the
                        // baseline, back along the baseline, and up to the first point. The shift
                        // and step move the vertical edges and the baseline.
                        GraphicsPath areaPath = new GraphicsPath();
                        areaPath.StartFigure();
                        areaPath.AddCurve(points);
                        areaPath.AddLine(last.X, last.Y + seriesOffset * depth + step, last.X, yAxis.Zero.Y + seriesOffset * depth + step);
                        areaPath.AddLine(last.X, yAxis.Zero.Y + seriesOffset * depth + step, first.X, yAxis.Zero.Y + seriesOffset * depth + step);
                        areaPath.AddLine(first.X, yAxis.Zero.Y + seriesOffset * depth + step, first.X, first.Y + seriesOffset * depth + step);
                        areaPath.CloseFigure();

                        if (tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
                        {
                            // LinearGradientBrush rejects a rectangle with zero width or height,
                            // so 100 is used instead. A flat line with equal first and last Y gets
                            // a height of 100.
                            float width = Math.Abs(first.X - last.X);
                            float height = Math.Abs(first.Y - last.Y);
                            if (width == 0f) width = 100f;
                            if (height == 0f) height = 100f;

                            // The gradient runs from the main color to the shadow color at an
                            // angle of 180 degrees.
                            using (LinearGradientBrush gradientBrush = new LinearGradientBrush(new RectangleF(first.X, first.Y, width, height), Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 180f, false))
                            {
                                Color[] areaColors = tempseries.Line.LineAreaColors;
                                if (areaColors != null && areaColors.Length > 1)
                                {
                                    ColorBlend blend = new ColorBlend();
                                    blend.Positions = new float[areaColors.Length];
                                    // Spreads the colors evenly across the gradient: three colors
                                    // get the positions 0, 0.5 and 1.
                                    for (int i = 0; i < areaColors.Length; i++)
                                        blend.Positions[i] = (float)i / (areaColors.Length - 1);
                                    blend.Colors = areaColors;
                                    gradientBrush.InterpolationColors = blend;
                                }
                                // The gradient brush is rebuilt on each qualifying pass, but the
                                // path is filled only on the last pass.
                                if (step == depth - 1f)
                                    g.FillPath(gradientBrush, areaPath);
                            }
                        }
                        else if (tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
                        {
                            // Shadow and Dark both fill with the shadow brush.
                            if (step == depth - 1f)
                                g.FillPath(tempShadowSol, areaPath);
                        }
                        else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                        {
                            if (step == depth - 1f)
                                g.FillPath(tempShadowSol, areaPath);
                        }
                        else if (step == depth - 1f)
                        {
                            // With no area colors, the main brush fills the area. Otherwise the
                            // first area color is used, with the series transparency as its alpha.
                            if (tempseries.Line.LineAreaColors == null || tempseries.Line.LineAreaColors.Length <= 0)
                            {
                                g.FillPath(tempSol, areaPath);
                            }
                            else
                            {
                                using (SolidBrush areaBrush = new SolidBrush(Color.FromArgb(tempseries.Transparency, tempseries.Line.LineAreaColors[0])))
                                {
                                    g.FillPath(areaBrush, areaPath);
                                }
                            }
                        }
                    }
                }

                index = 0;
                foreach (SeriesItem item in tempseries.items)
                {
                    // A square of side Points.Width centered on the drawn point. A width of 8
                    // reaches 4 pixels each way.
                    RectangleF bounds = new RectangleF(points[index].X - item.Points.Width / 2f, points[index].Y - item.Points.Width / 2f, item.Points.Width, item.Points.Width);

                    // The outline takes the item's point color or falls back to the shadow color.
                    // The fill always uses the main color.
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
                    // The marker outline matches the curve outline, which is half the line width.
                    PenPoint.Width = tempOutLinePen.Width;

                    if (item.Visible)
                    {
                        PointF[] triangle;
                        switch (item.Points.PointType)
                        {
                            case PointType.Circle:
                                // The hollow shapes (Circle, Rectangle, Triangle) are filled with
                                // white after the outline is drawn.
                                g.DrawEllipse(PenPoint, bounds);
                                g.FillEllipse(WhiteSol, bounds);
                                break;
                            case PointType.FillCircle:
                                // With the 2D shadow effect active, a filled circle shades
                                // radially from a white center to the main color.
                                if (!_seriesList.IsShow3D && tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2f)
                                {
                                    GraphicsPath ellipsePath = new GraphicsPath();
                                    ellipsePath.AddEllipse(bounds);
                                    using (PathGradientBrush pointBrush = new PathGradientBrush(ellipsePath))
                                    {
                                        pointBrush.CenterColor = Color.White;
                                        pointBrush.SurroundColors = new Color[] { Colors.GraphColorItems.MainColor };
                                        g.DrawEllipse(PenPoint, bounds);
                                        g.FillEllipse(pointBrush, bounds);
                                    }
                                }
                                else
                                {
                                    g.DrawEllipse(PenPoint, bounds);
                                    g.FillEllipse(SolPoint, bounds);
                                }
                                break;
                            case PointType.Rectangle:
                                g.DrawRectangle(PenPoint, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                                g.FillRectangle(WhiteSol, bounds);
                                break;
                            case PointType.FillRectangle:
                                g.DrawRectangle(PenPoint, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                                g.FillRectangle(SolPoint, bounds);
                                break;
                            case PointType.Triangle:
                                triangle = new PointF[]
                                {
                                    new PointF(bounds.X + bounds.Width / 2f, bounds.Y),
                                    new PointF(bounds.X, bounds.Y + bounds.Height),
                                    new PointF(bounds.X + bounds.Width, bounds.Y + bounds.Height)
                                };
                                g.DrawPolygon(PenPoint, triangle);
                                g.FillPolygon(WhiteSol, triangle);
                                break;
                            case PointType.FillTriangle:
                                triangle = new PointF[]
                                {
                                    new PointF(bounds.X + bounds.Width / 2f, bounds.Y),
                                    new PointF(bounds.X, bounds.Y + bounds.Height),
                                    new PointF(bounds.X + bounds.Width, bounds.Y + bounds.Height)
                                };
                                g.DrawPolygon(PenPoint, triangle);
                                g.FillPolygon(SolPoint, triangle);
                                break;
                            // Star and None draw nothing.
                            case PointType.Star:
                                break;
                            case PointType.Image:
                                if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                                {
                                    if (PointImage != null) PointImage.Dispose();
                                    // PointImage is treated as a file path. The previous bitmap is
                                    // disposed first, so only one is ever held.
                                    PointImage = new Bitmap(item.Points.PointImage);
                                    // Centers the image on the marker. Half the image size is
                                    // taken with integer division.
                                    g.DrawImage(PointImage, new PointF(bounds.X + bounds.Width / 2f - PointImage.Width / 2, bounds.Y + bounds.Height / 2f - PointImage.Height / 2));
                                }
                                break;
                            case PointType.None:
                                break;
                        }
                    }

                    // Each marker pen is released as soon as its item is done.
                    PenPoint.Dispose();
                    index++;
                }

                // Balloons are drawn once, on the last pass, centered on each marker.
                if (step == depth - 1f)
                {
                    int balloonIndex = 0;
                    foreach (SeriesItem item in tempseries.items)
                    {
                        RectangleF bounds = new RectangleF(points[balloonIndex].X - item.Points.Width / 2f, points[balloonIndex].Y - item.Points.Width / 2f, item.Points.Width, item.Points.Width);
                        if (item.Balloon != null)
                        {
                            item.Balloon.X = bounds.Left + bounds.Width / 2f;
                            item.Balloon.Y = bounds.Top + bounds.Height / 2f;
                            BallonoDrawer balloonDrawer = new BallonoDrawer(item.Balloon);
                            // The balloon drawer returns the surface it drew on, and later
                            // balloons and the return value use that surface.
                            g = balloonDrawer.DrawBalloon(g);
                        }
                        balloonIndex++;
                    }
                }
            }

            return g;
        }

        /// <summary>
        /// Releases the shared pens and brushes and the last marker image. Marker pens are already
        /// released inside DrawGraph.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempPen != null) tempPen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
            if (WhiteSol != null) WhiteSol.Dispose();
            if (SolPoint != null) SolPoint.Dispose();
            if (PointImage != null) PointImage.Dispose();
        }

        /// <summary>
        /// Gives callers the axis factors used by the most recent DrawGraph call.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }
    }
}
