/*
 * Draws one series as horizontal Gantt bars onto the shared Graphics g and returns it. DrawGraph
 * runs one pass over the items per depth layer: one pass in 2D, ThreeDstepDepth passes in 3D. Each
 * pass turns an item's start and end values into pixel offsets from the axis zero, builds the bar
 * rectangle and draws it. The first layer is the filled face with markers, middle layers are
 * outlines, and the last layer adds edges and labels. After the last layer's item loop it places
 * balloons and draws arrows to parent items. DrawGraph sets tempFactor, which GetVarWidth and
 * TempFactor read.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace Drarevex.specialcharts
{
    /// <summary>
    /// Sealed graph that places item values along x and gives each item a row on y.
    /// </summary>
    internal sealed class GanttGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors captured from _seriesList at the start of each DrawGraph. They are unset
        /// until that first call, and GetVarWidth and TempFactor depend on them.
        /// </summary>
        private AxisFactors tempFactor;

        #region ICoordinate 成员

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// Horizontal: item values are measured along x from tempFactor.Zero.X, and each item takes
        /// a row on y, as DrawGraph computes.
        /// </summary>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Horizontal;
        }

        #endregion

        /// <summary>
        /// 绘制图表
        /// </summary>
        /// <param name="ColumnIndex">序列索引值</param>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {

            // This must come first, because GetVarWidth, called inside the loop, reads tempFactor.
            tempFactor = _seriesList.AxisFactor;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

            int i = 0;
            float depth = 0;
            float x1 = 0, y1 = 0;
            // Holds one bar rectangle per item, indexed by item position i. The balloon loop later
            // pairs allRect[r2] with the r2-th item.
            RectangleF[] allRect = new RectangleF[tempseries.items.Count];
            // j stays 1, so GetVarWidth always receives valCount 1.
            int j = 1;
            float width = 0;
            i = 0;

            // depth is the number of passes over the items. In 2D it is one, so that single pass
            // (k = 0) also meets every k == depth - 1 check and draws labels, balloons and arrows.
            if (_seriesList.IsShow3D)
            {
                depth = tempFactor.ThreeDstepDepth;
            }
            else
            {
                depth = 1;
            }
            // Corner caches are indexed by item position, so each needs a slot for every item in
            // tempseries.items. The k == 0 pass fills headRightTopPointf, lastRightTopPointf,
            // headLeftTopPointfList and lastLeftTopPointfList; the last pass fills the other four.
            PointF[] headRightTopPointf = new PointF[tempFactor.XAxis.itemCount];
            PointF[] headLeftBotomPointf = new PointF[tempFactor.XAxis.itemCount];
            PointF[] lastRightTopPointf = new PointF[tempFactor.XAxis.itemCount];
            PointF[] lastLeftBotomPointf = new PointF[tempFactor.XAxis.itemCount];

            PointF[] headLeftTopPointfList = new PointF[tempFactor.XAxis.itemCount];
            PointF[] headRightBotomPointfList = new PointF[tempFactor.XAxis.itemCount];
            PointF[] lastLeftTopPointfList = new PointF[tempFactor.XAxis.itemCount];
            PointF[] lastRightBotomPointfList = new PointF[tempFactor.XAxis.itemCount];

            #region   3D正向第二次画深度
            // In 3D each pass k shifts the bar one pixel left and one pixel down from the previous
            // pass. The first pass starts depth pixels up and right of the base position, so the
            // stacked outlines form the side and the last pass is the front face.
            for (int k = 0; k < depth; k++)
            {
                i = 0;
                foreach (SeriesItem item in tempseries.items)
                {
                    // An item's own color overrides the series color. Either way, GraphColor
                    // supplies the main, shadow and outline colors used below.
                    if (item.ItemColor == Color.Empty)
                    {
                        Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                    }
                    else
                    {
                        Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                    }

                    // The default is written back onto the item, so the label keeps the shadow
                    // color on later calls.
                    if (item.Label.ForeColor == System.Drawing.Color.Empty)
                        item.Label.ForeColor = Colors.GraphColorItems.ShadowColor;


                    // Bar thickness (the rectangle height) is stored on the item. With a Custom
                    // width type, later passes then get this same value back from GetVarWidth.
                    width = GetVarWidth(j, item);
                    item.Column.Width = width;

                    // New pens and brushes per item and pass go into the shared fields that
                    // Dispose releases. The shadow pen takes its dash style and caps from the
                    // series line and outlines the middle 3D layers.
                    tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                    tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);

                    tempShadowPen.DashCap = tempseries.Line.DashCap;
                    tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                    tempShadowPen.EndCap = tempseries.Line.EndCap;
                    tempShadowPen.StartCap = tempseries.Line.StartCap;

                    tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                    tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                    string itemValue = "";
                    string itemStartValue = "";
                    float valueDouble = 0;
                    float valueStartDouble = 0;
                    // Date axis: offsets are measured from MinUnitDateTimeValue. In Day mode,
                    // whole days (TimeSpan.Days) scale by UnitPixel / Interval; for example, 3
                    // days with UnitPixel 40 and Interval 2 give 60 px. Otherwise total minutes
                    // are used, so 1 day 2 h 30 min counts as 1590. FlagDirectionRight sets the
                    // sign.
                    if (_seriesList.AxisFactor.YAxis.DataType == AxisDataType.DateTime)
                    {
                        // Both dates go through CheckDateTimeDataValidation as strings and are
                        // parsed back, so the offsets come from the checked text.
                        itemStartValue = ChartUtility.CheckDateTimeDataValidation(item.YStartDateTimeValue.ToString());
                        itemValue = ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString());
                        TimeSpan it1 = DateTime.Parse(itemStartValue) - tempFactor.YAxis.MinUnitDateTimeValue;
                        TimeSpan it2 = DateTime.Parse(itemValue) - tempFactor.YAxis.MinUnitDateTimeValue;
                        if (_seriesList.AxisFactor.YAxis.DateType == DateType.Day)
                        {
                            valueStartDouble = tempFactor.FlagDirectionRight * (it1.Days * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                            valueDouble = tempFactor.FlagDirectionRight * (it2.Days * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                        }
                        else
                        {
                            valueStartDouble = tempFactor.FlagDirectionRight * ((it1.Days * 24 * 60 + it1.Hours * 60 + it1.Minutes) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                            valueDouble = tempFactor.FlagDirectionRight * ((it2.Days * 24 * 60 + it2.Hours * 60 + it2.Minutes) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                        }

                        // Month and Quarter labels discard the offsets above and walk month by
                        // month from MinUnitDateTimeValue. Each month before the target month adds
                        // one UnitPixel, and the target month adds Day × (UnitPixel / days in that
                        // month). Example: minimum 1 Jan, start 15 Mar, UnitPixel 62. Jan and Feb
                        // add 124, March adds 15 × 2 = 30, giving 154.
                        if (_seriesList.AxisFactor.YAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.YAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                        {
                            var js = item.YDateTimeValue - item.YStartDateTimeValue;
                            // dEnd is the last day of the start date's month and bounds the start
                            // walk; fEnd below does the same for the end date.
                            DateTime begin = new DateTime(item.YStartDateTimeValue.Year, item.YStartDateTimeValue.Month, 1);
                            DateTime dBegin = begin.AddMonths(1);
                            DateTime dEnd = dBegin.AddDays(-1);
                            DateTime finish = new DateTime(item.YDateTimeValue.Year, item.YDateTimeValue.Month, 1);
                            DateTime fBegin = finish.AddMonths(1);
                            DateTime fEnd = fBegin.AddDays(-1);

                            valueDouble = 0;
                            valueStartDouble = 0;

                            for (DateTime d = tempFactor.YAxis.MinUnitDateTimeValue; d < dEnd; d = d.AddMonths(1))
                            {
                                if (d.Month != dEnd.Month || d.Year != dEnd.Year)
                                {
                                    valueStartDouble += (tempFactor.FlagDirectionRight * (float)tempFactor.YAxis.UnitPixel);
                                }
                                else
                                {
                                    DateTime m = new DateTime(d.Year, d.Month, 1);
                                    DateTime n = m.AddMonths(1);
                                    DateTime last = n.AddDays(-1);
                                    valueStartDouble += (tempFactor.FlagDirectionRight * (item.YStartDateTimeValue.Day * (float)(tempFactor.YAxis.UnitPixel / last.Day)));
                                }

                            }


                            for (DateTime d = tempFactor.YAxis.MinUnitDateTimeValue; d < fEnd; d = d.AddMonths(1))
                            {
                                if (d.Month != fEnd.Month || d.Year != fEnd.Year)
                                {
                                    valueDouble += (tempFactor.FlagDirectionRight * (float)tempFactor.YAxis.UnitPixel);
                                }
                                else
                                {
                                    DateTime m = new DateTime(d.Year, d.Month, 1);
                                    DateTime n = m.AddMonths(1);
                                    DateTime last = n.AddDays(-1);
                                    valueDouble += (tempFactor.FlagDirectionRight * (item.YDateTimeValue.Day * (float)(tempFactor.YAxis.UnitPixel / last.Day)));
                                }
                            }

                        }

                    }
                    else
                    {

                        // Numeric axis: offset = value × UnitPixel / Interval. For example, start
                        // 2 and end 5 with UnitPixel 30 and Interval 1 give 60 and 150 px, a bar
                        // 90 px long.
                        itemValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        itemStartValue = ChartUtility.CheckDataValidation(item.YStartValue.ToString());
                        valueDouble = tempFactor.FlagDirectionRight * (float.Parse(itemValue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                        valueStartDouble = tempFactor.FlagDirectionRight * (float.Parse(itemStartValue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                    }

                    // This is the bar's start x on screen: the axis zero shifted by the start
                    // offset.
                    float XAxisMark = tempFactor.Zero.X + valueStartDouble;

                    SizeF recSize = new SizeF();

                    // Length is the absolute span between end and start; height is the thickness
                    // from GetVarWidth.
                    recSize = new SizeF(Math.Abs(valueDouble - valueStartDouble), width);
                    RectangleF rec = new Rectangle();

                    if (_seriesList.IsShow3D)
                    {

                        // A negative end offset moves x back by the span so the rectangle still
                        // extends rightward. For example, start -60 and end -150 give x = Zero.X -
                        // 150, spanning to Zero.X - 60. Here the - k + depth term adds the
                        // per-layer shift.
                        if (valueDouble < 0)
                        {//负数
                            x1 = XAxisMark + (valueDouble - valueStartDouble) - (float)k + depth;
                        }
                        else
                        {
                            x1 = XAxisMark - (float)k + depth;
                        }
                        // Same row placement as the 2D branch, plus k - depth, so each later layer
                        // sits one pixel lower.
                        y1 = tempFactor.XMinus.Y - ((float)(tempFactor.XAxis.UnitPixel * i + tempFactor.XAxis.UnitPixel / 2) * (float)tempFactor.FlagDirectionTop) + (float)k - (float)width / 2 - (float)depth;
                        rec = new RectangleF(new PointF(x1, y1), recSize);
                    }
                    else
                    {
                        if (valueDouble < 0)
                        {//负数
                            x1 = XAxisMark + (valueDouble - valueStartDouble);
                        }
                        else
                        {
                            x1 = XAxisMark;
                        }
                        // Row i is centred in its slot: XMinus.Y minus (UnitPixel × i + UnitPixel
                        // / 2) × FlagDirectionTop, minus half the thickness. Example: XMinus.Y
                        // 400, UnitPixel 40, i = 2, thickness 10 and FlagDirectionTop 1 give 400 -
                        // 100 - 5 = 295.
                        y1 = tempFactor.XMinus.Y - ((float)(tempFactor.XAxis.UnitPixel * i + tempFactor.XAxis.UnitPixel / 2) * (float)tempFactor.FlagDirectionTop) - (float)width / 2;
                        rec = new RectangleF(new PointF(x1, y1), recSize);
                    }
                    item.FigurePoint = new PointF(x1, y1);

                    if (_seriesList.AxisFactor.XAxis.Direction == AxisDirection.Left)
                    {
                        TimeSpan itemValueTs = item.YDateTimeValue - item.YStartDateTimeValue;
                        string itemValueSpan = string.Empty;

                        if (_seriesList.AxisFactor.YAxis.DateType == DateType.Day)
                        {
                            itemValueSpan = itemValueTs.Days + " " + _seriesList.Gantt.Suffix;
                        }
                        else
                        {
                            itemValueSpan = (itemValueTs.Days * 24 * 60 + itemValueTs.Hours * 60 + itemValueTs.Minutes) + " " + _seriesList.Gantt.Suffix;
                        }
                    }

                    // Anchor points sit at the vertical middle of the bar's left and right ends.
                    // Names are placed from ColumStartPoint, and arrows join a child's
                    // ColumEndPoint to its parent's ColumStartPoint. Every pass rewrites them, so
                    // the last pass's values remain.
                    item.FigurePoint = new PointF(x1 + recSize.Width, y1 + recSize.Height / 2);
                    item.ColumStartPoint = new PointF(x1, y1 + recSize.Height / 2);
                    item.ColumEndPoint = new PointF(x1 + recSize.Width, y1 + recSize.Height / 2);

                    //未进行深度复制前的柱顶点位置
                    allRect.SetValue(rec, i);


                    // Corners are cached only for bars with a non-zero end offset. The first and
                    // last passes each store the top-left, top-right, bottom-right and bottom-left
                    // corners of their own shifted rectangle.
                    if (valueDouble != 0)
                    {
                        if (k == 0)
                        {
                            //存储第一条顶点				
                            PointF pointss = new PointF(rec.X, rec.Y);
                            PointF pointss2 = new PointF(rec.X + rec.Width, rec.Y);
                            PointF pointss3 = new PointF(rec.X + rec.Width, rec.Y + rec.Height);
                            PointF pointss4 = new PointF(rec.X, rec.Y + rec.Height);
                            headRightTopPointf.SetValue(pointss, i);
                            lastRightTopPointf.SetValue(pointss2, i);
                            headLeftTopPointfList.SetValue(pointss3, i);
                            lastLeftTopPointfList.SetValue(pointss4, i);

                        }
                        else if (k == depth - 1f)
                        {
                            //存储最后一条顶点
                            PointF pointss = new PointF(rec.X, rec.Y);
                            PointF pointss2 = new PointF(rec.X + rec.Width, rec.Y);
                            PointF pointss3 = new PointF(rec.X + rec.Width, rec.Y + rec.Height);
                            PointF pointss4 = new PointF(rec.X, rec.Y + rec.Height);

                            headLeftBotomPointf.SetValue(pointss, i);
                            lastLeftBotomPointf.SetValue(pointss2, i);
                            headRightBotomPointfList.SetValue(pointss3, i);
                            lastRightBotomPointfList.SetValue(pointss4, i);

                        }
                    }

                    // First pass: markers, face fill and, for ordinary items, the outline. In 3D
                    // this is the back layer, and later passes draw over it.
                    if (k == 0)
                    {
                        // Group items get a tab at the right end: 7 px wide over the bar's full
                        // height, tapering to a point 7 px below the bar's bottom-right corner.
                        if ((item.IsGroupBoss))//Top
                        {
                            PointF pBegin = new PointF(allRect[i].X + allRect[i].Width, allRect[i].Y);
                            PointF p1 = new PointF(pBegin.X - 7, pBegin.Y);
                            PointF p2 = new PointF(pBegin.X - 7, pBegin.Y + allRect[i].Height);
                            PointF p3 = new PointF(pBegin.X, pBegin.Y + allRect[i].Height + 7);
                            PointF p4 = new PointF(pBegin.X, pBegin.Y);
                            PointF[] PolygonPoints = new PointF[] { p1, p2, p3, p4 };
                            g.FillPolygon(tempSol, PolygonPoints);
                        }

                        // Milestones get a diamond of radius 6 centred on the bar's top-left
                        // corner. The points are listed bottom, left, top, right so the polygon
                        // does not cross itself.
                        if ((item.IsMilestone))//needMilestone
                        {
                            PointF pBegin = new PointF(allRect[i].X, allRect[i].Y);
                            PointF p1 = new PointF(pBegin.X, pBegin.Y + 6);
                            PointF p2 = new PointF(pBegin.X - 6, pBegin.Y);
                            PointF p3 = new PointF(pBegin.X + 6, pBegin.Y);
                            PointF p4 = new PointF(pBegin.X, pBegin.Y - 6);

                            PointF[] PolygonPoints = new PointF[] { p1, p2, p4, p3 };
                            g.FillPolygon(tempSol, PolygonPoints);
                            g.DrawPolygon(tempOutLinePen, PolygonPoints);

                        }

                        if (item.Column.DesignType == AreaDesignType.Default)
                        {
                            g.FillRectangle(tempSol, allRect[i]);
                        }
                        else if (item.Column.DesignType == AreaDesignType.Gradation)
                        {
                            // LinearGradientBrush throws for a rectangle with zero width or
                            // height, such as a bar whose start equals its end, and the empty
                            // catch then leaves that bar unfilled. The 90° angle runs the gradient
                            // from main color at the top to shadow color at the bottom.
                            try
                            {
                                LinearGradientBrush gradiaionBrush = new LinearGradientBrush(allRect[i], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                g.FillRectangle(gradiaionBrush, allRect[i]);
                            }
                            catch
                            {
                            }
                        }
                        else if (item.Column.DesignType == AreaDesignType.Dark)
                        {
                            g.FillRectangle(tempShadowSol, allRect[i]);
                        }
                        else if (item.Column.DesignType == AreaDesignType.Shadow)
                        {
                            // The drop shadow is black at alpha 90, offset 3 px right and down. It
                            // is drawn only in 2D, and before the face, so the face covers most of
                            // it.
                            if (!_seriesList.IsShow3D)
                            {
                                RectangleF shandowRectangleF1 = new RectangleF(allRect[i].X + 3f, allRect[i].Y + 3f, allRect[i].Width, allRect[i].Height);
                                using (SolidBrush sol = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                {
                                    g.FillRectangle(sol, shandowRectangleF1);
                                }
                            }
                            g.FillRectangle(tempSol, allRect[i]);
                        }

                        // Group items skip the outline here, so in 2D their tab and face stay
                        // unbordered; in 3D the last pass outlines every bar.
                        if (!item.IsGroupBoss)
                        {
                            g.DrawRectangle(tempOutLinePen, allRect[i].X, allRect[i].Y, allRect[i].Width, allRect[i].Height);
                        }

                    }
                    else if (k == depth - 1f)
                    {
                        if (_seriesList.IsShow3D)
                        {
                            g.DrawLine(tempOutLinePen, headRightTopPointf[i], headLeftBotomPointf[i]);
                            g.DrawLine(tempOutLinePen, lastRightTopPointf[i], lastLeftBotomPointf[i]);
                            g.DrawLine(tempOutLinePen, headLeftTopPointfList[i], headRightBotomPointfList[i]);
                        }

                        if (item.Column.DesignType == AreaDesignType.Default)
                        {
                            g.FillRectangle(tempSol, allRect[i]);
                        }
                        else if (item.Column.DesignType == AreaDesignType.Gradation)
                        {
                            try
                            {
                                LinearGradientBrush gradiaionBrush = new LinearGradientBrush(allRect[i], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                g.FillRectangle(gradiaionBrush, allRect[i]);
                            }
                            catch
                            {
                            }
                        }
                        else if (item.Column.DesignType == AreaDesignType.Dark)
                        {
                            g.FillRectangle(tempShadowSol, allRect[i]);
                        }
                        else if (item.Column.DesignType == AreaDesignType.Shadow)
                        {
                            if (!_seriesList.IsShow3D)
                            {
                                RectangleF shandowRectangleF1 = new RectangleF(allRect[i].X + 3f, allRect[i].Y + 3f, allRect[i].Width, allRect[i].Height);
                                using (SolidBrush sol = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                {
                                    g.FillRectangle(sol, shandowRectangleF1);
                                }
                            }
                            g.FillRectangle(tempSol, allRect[i]);
                        }

                        g.DrawRectangle(tempOutLinePen, allRect[i].X, allRect[i].Y, allRect[i].Width, allRect[i].Height);

                    }
                    else //侧面
                    {
                        // Middle passes draw only an outline with the shadow pen; these outlines,
                        // each shifted one pixel, build up the side.
                        g.DrawRectangle(tempShadowPen, allRect[i].X, allRect[i].Y, allRect[i].Width, allRect[i].Height);
                    }


                    // Progress strip: half the bar height, centred vertically at top + height / 4,
                    // with length = bar length × Percent. Example: height 10, length 90 and
                    // Percent 0.4 give a 36 × 5 strip at top + 2.5. It is drawn on every pass.
                    float hei = allRect[i].Height / 2;
                    float fgtPercent = (float)(allRect[i].Width * item.GanttProcess.Percent);
                    RectangleF jdRectangle = new RectangleF(allRect[i].X, allRect[i].Y + hei - hei / 2, fgtPercent, hei);
                    // Strip color falls back from ProcessColor to the item's own color.
                    Color fgtColor = item.ItemColor;
                    if (item.GanttProcess.ProcessColor != Color.Empty)
                        fgtColor = item.GanttProcess.ProcessColor;
                   
                    // A task with Percent exactly 1 gets a plain white strip; anything else gets a
                    // DarkVertical hatch of the strip color on white.
                    if (item.GanttProcess.Percent == 1)
                    {                      
                        using (SolidBrush fsol = new SolidBrush(System.Drawing.Color.White))
                        {
                            g.FillRectangle(fsol, jdRectangle);
                        }
                    }
                    else
                    {
                        using (HatchBrush hhb = new HatchBrush(HatchStyle.DarkVertical, fgtColor, System.Drawing.Color.White))
                        {
                            g.FillRectangle(hhb, jdRectangle);
                        }
                    }

                    // Percent text is drawn once, on the last pass, just right of the strip's end.
                    // An empty label is filled from Percent using the "p" format with the axis's
                    // decimal count. That text is written back to the item, so later calls keep
                    // it.
                    if (item.GanttProcess.IsShowPercent && k == depth - 1f)
                    {
                        using (SolidBrush sol = new SolidBrush(item.GanttProcess.Label.ForeColor))
                        {
                            if (string.IsNullOrEmpty(item.GanttProcess.Label.Text))
                            {
                                if (item.GanttProcess.Percent > 0)
                                {
                                    item.GanttProcess.Label.Text = item.GanttProcess.Percent.ToString("p" + _seriesList.AxisFactor.YAxis.Decimalpoint);
                                }
                            }
                            // Any text containing "100" is not drawn, which hides the label of a
                            // finished task.
                            if (item.GanttProcess.Label.Text.IndexOf("100") == -1)
                            {
                                g.DrawString(item.GanttProcess.Label.Text, item.GanttProcess.Label.Font, sol, new PointF((float)allRect[i].X + jdRectangle.Width, (float)jdRectangle.Y));
                            }
                        }

                    }
                    // Task name on the last pass, aligned by the process's TextLocation. Near
                    // places it 2 px inside the start, Center 5 px past the bar's midpoint, and
                    // anything else 12 px past its end; y is the bar's top edge.
                    if (k == depth - 1f)
                    {

                        using (SolidBrush sol = new SolidBrush(item.GanttName.ForeColor))
                        {
                            if (!string.IsNullOrEmpty(item.GanttName.Text))
                            {
                                if (item.GanttProcess.TextLocation == StringAlignment.Near)
                                {
                                    g.DrawString(item.GanttName.Text, item.GanttName.Font, sol, new PointF(item.ColumStartPoint.X + 2, item.ColumStartPoint.Y - recSize.Height / 2));
                                }
                                else if (item.GanttProcess.TextLocation == StringAlignment.Center)
                                {
                                    g.DrawString(item.GanttName.Text, item.GanttName.Font, sol, new PointF(item.ColumStartPoint.X + recSize.Width / 2 + 5, item.ColumStartPoint.Y - recSize.Height / 2));
                                }
                                else
                                {
                                    g.DrawString(item.GanttName.Text, item.GanttName.Font, sol, new PointF(item.ColumStartPoint.X + recSize.Width + 12, item.ColumStartPoint.Y - recSize.Height / 2));
                                }
                            }
                        }
                    }

                    i++;
                }
                // Balloons and arrows come after the last pass's item loop, so every item's
                // rectangle and anchors are already set, including those of parents listed later.
                if (k == depth - 1f)
                {
                    #region  绘制气球
                    // The enumerator is advanced alongside r2 so each item pairs with allRect[r2].
                    // The cast needs the items' enumerator to be an IEnumerator<SeriesItem>.
                    IEnumerator<SeriesItem> numi2 = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();

                    for (int r2 = 0; r2 < tempseries.items.Count; r2++)
                    {
                        if (numi2.MoveNext())
                        {
                            SeriesItem item2 = numi2.Current;
                            if (item2.Balloon != null)
                            {
                                // The balloon is centred horizontally on the bar. Y is the bottom
                                // edge for non-negative YValue with a top x axis or negative
                                // YValue with a bottom axis; every other case, including other
                                // directions, uses the top edge.
                                item2.Balloon.X = (float)(allRect[r2].Left + allRect[r2].Width / 2);

                                if (item2.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    item2.Balloon.Y = allRect[r2].Top;
                                }
                                else if (item2.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    item2.Balloon.Y = allRect[r2].Bottom;
                                }
                                else if (item2.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    item2.Balloon.Y = allRect[r2].Bottom;
                                }
                                else if (item2.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    item2.Balloon.Y = allRect[r2].Top;
                                }
                                else
                                {
                                    item2.Balloon.Y = (float)allRect[r2].Top;
                                }
                                BallonoDrawer balloonDraw = new BallonoDrawer(item2.Balloon);
                                // DrawBalloon returns the Graphics to use from then on, so g is
                                // replaced and later drawing and the return value use that one.
                                g = balloonDraw.DrawBalloon(g);
                            }
                        }
                    }
                    #endregion

                    #region   画线
                    IEnumerator<SeriesItem> myi = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();

                    for (int r = 0; r < tempseries.items.Count; r++)
                    {
                        if (myi.MoveNext())
                        {
                            SeriesItem item2 = myi.Current;
                            // ParentIndex indexes tempseries.items directly, and only values above
                            // 0 draw a line, so the first item can never be a parent.
                            if (item2.ParentIndex > 0)
                            {
                                PointF pfEnd = item2.ColumEndPoint;
                                PointF pfStart = tempseries.items[item2.ParentIndex].ColumStartPoint;
                                // The line runs from this item's right-end anchor horizontally to
                                // the parent's start x (pfCenter), then vertically to the parent's
                                // start anchor, with the arrowhead at the parent.
                                PointF pfCenter = new PointF(pfStart.X, pfEnd.Y);

                                using (Pen lp = new Pen(item2.ArrowLine.LineColor))
                                {
                                    lp.DashCap = item2.ArrowLine.DashCap;
                                    lp.DashStyle = item2.ArrowLine.DashStyle;
                                    lp.EndCap = item2.ArrowLine.EndCap;
                                    lp.StartCap = item2.ArrowLine.StartCap;
                                    lp.Width = item2.ArrowLine.LineWidth;
                                    // This overrides the EndCap copied from ArrowLine, so the
                                    // arrowhead is always present.
                                    lp.EndCap = LineCap.ArrowAnchor;

                                    PointF[] pfArray = new PointF[] { pfEnd, pfCenter, pfStart };
                                    g.DrawLines(lp, pfArray);
                                }

                                // An arrow label is drawn at the elbow point pfCenter.
                                if (!string.IsNullOrEmpty(item2.ArrowLabel.Text))
                                {

                                    using (SolidBrush tBrush = new SolidBrush(item2.ArrowLabel.ForeColor))
                                    {
                                        g.DrawString(item2.ArrowLabel.Text, item2.ArrowLabel.Font, tBrush, pfCenter);
                                    }
                                }


                            }
                        }
                    }
                    #endregion
                }

            }
            #endregion   3D正向第二次画深度



            // Returns g, which may be the object handed back by the balloon drawer rather than the
            // one at entry.
            return g;
        }


        /// <summary>
        /// Bar thickness for an item. A Custom width type with a positive Column.Width returns that
        /// width unchanged. Otherwise 3D, the Gantt chart type or stacking force the divisor to 1.
        /// The width is 3/5 of the x unit, capped at Figures.ColumnValueRecWidth for Default. For
        /// Tight it is the unit minus 2, or 7/9 of it for 3D stacked. Example with UnitPixel 40:
        /// Default 24, Tight 38.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            if (item.Column.Width > 0 && item.Column.WidthType == ColumnWidthType.Custom)
            {
                return (float)item.Column.Width;
            }

            float var = 0;
            float xAxisLen = tempFactor.XAxis.UnitPixel;
            int valCount2 = valCount;
            if (_seriesList.IsShow3D || tempseries.ChartType == ChartType.Gantt || _seriesList.StackType != StackType.None)
            {
                valCount2 = 1;
            }
            var = xAxisLen * 3f / 5f / (float)valCount2;
            if (item.Column.WidthType == ColumnWidthType.Default)
            {
                if (var > Figures.ColumnValueRecWidth)
                {
                    var = (float)Figures.ColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                var = xAxisLen / (float)valCount2 - 2;
                if (_seriesList.IsShow3D && _seriesList.StackType != StackType.None)
                {
                    var = xAxisLen * 7f / 9f / (float)valCount2;
                }
            }

            // Only group items keep the computed value; every other item gets a fixed 10.
            if (!item.IsGroupBoss)
            {
                var = 10;
            }
            return var;
        }



        /// <summary>
        /// Releases only the pens and brushes that DrawGraph last assigned to the shared fields.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
        }

        /// <summary>
        /// Axis factors from the latest DrawGraph call; they are unset before the first one.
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
