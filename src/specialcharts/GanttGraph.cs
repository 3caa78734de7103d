/*
 * Draws a series as a horizontal Gantt chart. Each item is a bar on its own row: the row comes
 * from the item's order along the X axis, and the bar's horizontal extent from its start and end
 * values on the Y axis, read as numbers or as dates. DrawGraph repeats the drawing once per 3D
 * depth step, offsetting each layer. The first and last layers are filled and the ones between are
 * outlined, while corner points saved from both ends let the last layer draw the connecting edges.
 * Progress stripes, group-head and milestone markers, names, balloons and link arrows are layered
 * on, the last two after all bars of the final layer.
 */
namespace Drarevex.specialcharts
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    internal sealed class GanttGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis settings copied from the series list at the start of each DrawGraph. Null until the
        /// first call, and read back through TempFactor.
        /// </summary>
        private AxisFactors tempFactor;

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        public override CoordinativeDirection GetCoordinateDirection()
        {
            // Horizontal: values run along x from Zero.X and items stack as rows upward from
            // XMinus.Y, which is why the Y axis scale is applied to x coordinates below.
            return CoordinativeDirection.Horizontal;
        }

        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            this.tempFactor = this._seriesList.AxisFactor;
            this.g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            int itemIndex = 0;
            float depth = 0f;
            float left = 0f;
            float top = 0f;
            RectangleF[] figureRectangle = new RectangleF[this.tempseries.items.Count];
            int valCount = 1;
            float width = 0f;
            itemIndex = 0;
            // In 3D each depth step is one layer, ThreeDstepDepth layers in all, each shifted by
            // one pixel. In 2D a single pass, where i is 0, draws everything.
            if (this._seriesList.IsShow3D)
            {
                depth = this.tempFactor.ThreeDstepDepth;
            }
            else
            {
                depth = 1f;
            }
            // Corner points of each bar on the first and last layer, indexed by itemIndex. They
            // hold one slot per X-axis item, so a bar with a nonzero end must sit at a position
            // below XAxis.itemCount.
            PointF[] processRectangleLeft1 = new PointF[this.tempFactor.XAxis.itemCount];
            PointF[] processRectangleLeft2 = new PointF[this.tempFactor.XAxis.itemCount];
            PointF[] linesRight1 = new PointF[this.tempFactor.XAxis.itemCount];
            PointF[] linesRight2 = new PointF[this.tempFactor.XAxis.itemCount];
            PointF[] linesTop1 = new PointF[this.tempFactor.XAxis.itemCount];
            PointF[] linesTop2 = new PointF[this.tempFactor.XAxis.itemCount];
            PointF[] linesLeft1 = new PointF[this.tempFactor.XAxis.itemCount];
            PointF[] linesLeft2 = new PointF[this.tempFactor.XAxis.itemCount];
            PointF firstTopLeft = new PointF();
            PointF lastTopLeft = new PointF();
            PointF firstTopRight = new PointF();
            PointF lastTopRight = new PointF();
            PointF firstBottomRight = new PointF();
            PointF lastBottomRight = new PointF();
            PointF firstBottomLeft = new PointF();
            PointF lastBottomLeft = new PointF();
            for (int i = 0; i < depth; i++)
            {
                itemIndex = 0;
                
                bool hasItem;
                System.Collections.Generic.IEnumerator<SeriesItem> enumerator = this.tempseries.items.GetEnumerator();
                for (int j = 0; j < this.tempseries.items.Count; j++)
                {
                    hasItem = enumerator.MoveNext();
                    if (hasItem)
                    {
                        SeriesItem current = enumerator.Current;
                        // An item without its own colour takes the series colour. The palette
                        // position is the ColumnIndex passed in.
                        if (current.ItemColor == System.Drawing.Color.Empty)
                        {
                            this.Colors = new GraphColor(this.tempseries.SeriesColor, this.tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType);
                        }
                        else
                        {
                            this.Colors = new GraphColor(current.ItemColor, this.tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType);
                        }
                        // Unset label colours default to the shadow colour and are written back to
                        // the item.
                        if (current.Label.ForeColor == System.Drawing.Color.Empty)
                        {
                            current.Label.ForeColor = this.Colors.GraphColorItems.ShadowColor;
                        }
                        width = this.GetVarWidth(valCount, current);
                        current.Column.Width = width;
                        // New pens and brushes are made for every item and layer and overwrite the
                        // fields. The shadow pen, used to outline middle layers, takes its dash
                        // and cap style from the series line.
                        this.tempOutLinePen = new Pen(this.Colors.GraphColorItems.OutLineColor);
                        this.tempShadowPen = new Pen(this.Colors.GraphColorItems.ShadowColor);
                        this.tempShadowPen.DashCap = this.tempseries.Line.DashCap;
                        this.tempShadowPen.DashStyle = this.tempseries.Line.DashStyle;
                        this.tempShadowPen.EndCap = this.tempseries.Line.EndCap;
                        this.tempShadowPen.StartCap = this.tempseries.Line.StartCap;
                        this.tempSol = new SolidBrush(this.Colors.GraphColorItems.MainColor);
                        this.tempShadowSol = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);

                        string endText = "";
                        string startText = "";
                        float endPixels = 0f;
                        float startPixels = 0f;

                        if (_seriesList.AxisFactor.YAxis.DataType == AxisDataType.DateTime)
                        {
                            // Dates go through text validation and are parsed back. Offsets are
                            // counted from the axis MinUnitDateTimeValue, so earlier dates give
                            // negative spans.
                            startText = ChartUtility.CheckDateTimeDataValidation(current.YStartDateTimeValue.ToString());
                            endText = ChartUtility.CheckDateTimeDataValidation(current.YDateTimeValue.ToString());
                            TimeSpan startSpan = DateTime.Parse(startText) - this.tempFactor.YAxis.MinUnitDateTimeValue;
                            TimeSpan endSpan = DateTime.Parse(endText) - this.tempFactor.YAxis.MinUnitDateTimeValue;
                            // The Day scale counts whole days only, so a span of 3 days 5 hours
                            // with UnitPixel 20 and Interval 1 gives 60 px. Any other date type
                            // counts total minutes in the span.
                            if (this._seriesList.AxisFactor.YAxis.DateType == AxisDateType.Day)
                            {
                                startPixels = this.tempFactor.FlagDirectionRight * (startSpan.Days * (((float)this.tempFactor.YAxis.UnitPixel) / this.tempFactor.YAxis.Interval));
                                endPixels = this.tempFactor.FlagDirectionRight * (endSpan.Days * (((float)this.tempFactor.YAxis.UnitPixel) / this.tempFactor.YAxis.Interval));
                            }
                            else
                            {
                                startPixels = this.tempFactor.FlagDirectionRight * (((((startSpan.Days * 24) * 60) + (startSpan.Hours * 60)) + startSpan.Minutes) * (((float)this.tempFactor.YAxis.UnitPixel) / this.tempFactor.YAxis.Interval));
                                endPixels = this.tempFactor.FlagDirectionRight * (((((endSpan.Days * 24) * 60) + (endSpan.Hours * 60)) + endSpan.Minutes) * (((float)this.tempFactor.YAxis.UnitPixel) / this.tempFactor.YAxis.Interval));
                            }

                            // Month and quarter labels replace the result above. Each whole month
                            // from MinUnitDateTimeValue up to the date's month adds one UnitPixel,
                            // and the date's own month adds Day over the month length. With the
                            // minimum at 1 Jan, a start of 15 Mar in a non-leap year and UnitPixel
                            // 30, January and February add 60 and March adds 15 * 30 / 31, about
                            // 14.5, for 74.5 px.
                            if (_seriesList.AxisFactor.YAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.YAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                // Last day of each date's month: the first of the month plus one
                                // month minus one day. The month walks below stop there.
                                var startMonthEndDate = new DateTime(current.YStartDateTimeValue.Year, current.YStartDateTimeValue.Month, 1).AddMonths(1).AddDays(-1);
                                var endMonthEndDate = new DateTime(current.YDateTimeValue.Year, current.YDateTimeValue.Month, 1).AddMonths(1).AddDays(-1);
                                startPixels = 0f;
                                endPixels = 0f;

                                // The walk ends once a month beginning reaches the target month's
                                // last day, so the target month is always the final step.
                                for (DateTime monthBegin = this.tempFactor.YAxis.MinUnitDateTimeValue; monthBegin < startMonthEndDate; monthBegin = monthBegin.AddMonths(1))
                                {
                                    if ((monthBegin.Month != startMonthEndDate.Month) || (monthBegin.Year != startMonthEndDate.Year))
                                    {
                                        startPixels += this.tempFactor.FlagDirectionRight * ((float)this.tempFactor.YAxis.UnitPixel);
                                    }
                                    else
                                    {
                                        // monthEndDate.Day is the month length, so the date's day
                                        // number becomes a fraction of one unit; 31 Jan fills the
                                        // whole January unit.
                                        var monthEndDate = new DateTime(monthBegin.Year, monthBegin.Month, 1).AddMonths(1).AddDays(-1);
                                        startPixels += this.tempFactor.FlagDirectionRight * (current.YStartDateTimeValue.Day * (((float)this.tempFactor.YAxis.UnitPixel) / monthEndDate.Day));
                                    }
                                }

                                // Same walk as above for the end date, restarting from the axis
                                // minimum.
                                for (DateTime monthBegin = this.tempFactor.YAxis.MinUnitDateTimeValue; monthBegin < endMonthEndDate; monthBegin = monthBegin.AddMonths(1))
                                {
                                    if ((monthBegin.Month != endMonthEndDate.Month) || (monthBegin.Year != endMonthEndDate.Year))
                                    {
                                        endPixels += this.tempFactor.FlagDirectionRight * ((float)this.tempFactor.YAxis.UnitPixel);
                                    }
                                    else
                                    {
                                        var monthEndDate = new DateTime(monthBegin.Year, monthBegin.Month, 1).AddMonths(1).AddDays(-1);
                                        endPixels += this.tempFactor.FlagDirectionRight * (current.YDateTimeValue.Day * (((float)this.tempFactor.YAxis.UnitPixel) / monthEndDate.Day));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Plain numbers map at UnitPixel per Interval. A start of 2 and an end
                            // of 7, with UnitPixel 30, Interval 5 and FlagDirectionRight 1, give
                            // 12 and 42 px.
                            endText = ChartUtility.CheckDataValidation(current.YValue.ToString());
                            startText = ChartUtility.CheckDataValidation(current.YStartValue.ToString());
                            endPixels = this.tempFactor.FlagDirectionRight * (float.Parse(endText) * (((float)this.tempFactor.YAxis.UnitPixel) / this.tempFactor.YAxis.Interval));
                            startPixels = this.tempFactor.FlagDirectionRight * (float.Parse(startText) * (((float)this.tempFactor.YAxis.UnitPixel) / this.tempFactor.YAxis.Interval));
                        }

                        // Bars are measured from the chart's zero point. The length is the gap
                        // between the two pixel values, 30 px in the example above, and the
                        // thickness is the width from GetVarWidth.
                        float baseX = this.tempFactor.Zero.X + startPixels;
                        SizeF size = new SizeF();
                        size = new SizeF(Math.Abs((float)(endPixels - startPixels)), width);
                        RectangleF rectangle = new Rectangle();
                        // Layer i is shifted up and right by depth - i pixels. Layer 0 sits
                        // farthest back at the full offset, and the last layer sits one pixel from
                        // the 2D position.
                        if (this._seriesList.IsShow3D)
                        {
                            // With a negative end the bar starts at Zero.X plus endPixels, since
                            // baseX + end - start reduces to that, and extends rightward by the
                            // size width.
                            if (endPixels < 0f)
                            {
                                left = (baseX + (endPixels - startPixels)) - i;
                                left += depth;
                            }
                            else
                            {
                                left = baseX - i;
                                left += depth;
                            }
                            // Rows are centred in their X-axis slot, counted up from XMinus.Y.
                            // With XMinus.Y 400, UnitPixel 40 and itemIndex 1 the centre is 400 -
                            // 60 = 340, and a 10 px bar starts at 335.
                            top = this.tempFactor.XMinus.Y - (((this.tempFactor.XAxis.UnitPixel * itemIndex) + (((float)this.tempFactor.XAxis.UnitPixel) / 2f)) * this.tempFactor.FlagDirectionTop);
                            top += i;
                            top -= width / 2f;
                            top -= depth;
                            rectangle = new RectangleF(new PointF(left, top), size);
                        }
                        else
                        {
                            if (endPixels < 0f)
                            {
                                left = baseX + (endPixels - startPixels);
                            }
                            else
                            {
                                left = baseX;
                            }
                            top = this.tempFactor.XMinus.Y - (((this.tempFactor.XAxis.UnitPixel * itemIndex) + (((float)this.tempFactor.XAxis.UnitPixel) / 2f)) * this.tempFactor.FlagDirectionTop);
                            top -= width / 2f;
                            rectangle = new RectangleF(new PointF(left, top), size);
                        }
                        // FigurePoint ends at the middle of the bar's right end. ColumStartPoint
                        // and ColumEndPoint hold the middles of the two short sides, which the
                        // name and link passes read.
                        current.FigurePoint = new PointF(left, top);
                        current.FigurePoint = new PointF(left + size.Width, top + (size.Height / 2f));
                        current.ColumStartPoint = new PointF(left, top + (size.Height / 2f));
                        current.ColumEndPoint = new PointF(left + size.Width, top + (size.Height / 2f));
                        figureRectangle.SetValue(rectangle, itemIndex);
                        // Corners are saved only for bars with a nonzero end, on the first and on
                        // the last layer. The last layer's edge lines join these pairs.
                        if (endPixels != 0f)
                        {
                            if (i == 0)
                            {
                                firstTopLeft = new PointF(rectangle.X, rectangle.Y);
                                firstTopRight = new PointF(rectangle.X + rectangle.Width, rectangle.Y);
                                firstBottomRight = new PointF(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
                                firstBottomLeft = new PointF(rectangle.X, rectangle.Y + rectangle.Height);
                                processRectangleLeft1.SetValue(firstTopLeft, itemIndex);
                                linesTop1.SetValue(firstTopRight, itemIndex);
                                linesRight1.SetValue(firstBottomRight, itemIndex);
                                linesLeft1.SetValue(firstBottomLeft, itemIndex);
                            }
                            else if (i == (depth - 1f))
                            {
                                lastTopLeft = new PointF(rectangle.X, rectangle.Y);
                                lastTopRight = new PointF(rectangle.X + rectangle.Width, rectangle.Y);
                                lastBottomRight = new PointF(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
                                lastBottomLeft = new PointF(rectangle.X, rectangle.Y + rectangle.Height);
                                processRectangleLeft2.SetValue(lastTopLeft, itemIndex);
                                linesTop2.SetValue(lastTopRight, itemIndex);
                                linesRight2.SetValue(lastBottomRight, itemIndex);
                                linesLeft2.SetValue(lastBottomLeft, itemIndex);
                            }
                        }
                        // The first layer, the back one in 3D and the only one in 2D, is filled in
                        // full, with markers drawn before the fill.
                        if (i == 0)
                        {
                            // A group head gets a solid tab at its right end: a 7 px strip down
                            // the right edge whose lower right corner extends to a point 7 px
                            // below the bar.
                            if (current.IsGroupBoss)
                            {
                                PointF groupCorner = new PointF(figureRectangle[itemIndex].X + figureRectangle[itemIndex].Width, figureRectangle[itemIndex].Y);
                                PointF[] groupMarker = new PointF[] { new PointF(groupCorner.X - 7f, groupCorner.Y), new PointF(groupCorner.X - 7f, groupCorner.Y + figureRectangle[itemIndex].Height), new PointF(groupCorner.X, groupCorner.Y + figureRectangle[itemIndex].Height + 7f), new PointF(groupCorner.X, groupCorner.Y) };
                                this.g.FillPolygon(this.tempSol, groupMarker);
                            }
                            // A milestone is a 12 px diamond centred on the bar's top-left corner,
                            // filled and then outlined.
                            if (current.IsMilestone)
                            {
                                PointF milestoneCenter = new PointF(figureRectangle[itemIndex].X, figureRectangle[itemIndex].Y);
                                PointF[] milestoneMarker = new PointF[] { new PointF(milestoneCenter.X, milestoneCenter.Y + 6f), new PointF(milestoneCenter.X - 6f, milestoneCenter.Y), new PointF(milestoneCenter.X, milestoneCenter.Y - 6f), new PointF(milestoneCenter.X + 6f, milestoneCenter.Y) };
                                this.g.FillPolygon(this.tempSol, milestoneMarker);
                                this.g.DrawPolygon(this.tempOutLinePen, milestoneMarker);
                            }

                            if (current.Column.DesignType == AreaDesignType.Plane)
                            {
                                this.g.FillRectangle(this.tempSol, figureRectangle[itemIndex]);
                            }
                            else if (current.Column.DesignType == AreaDesignType.Gradation)
                            {
                                // Vertical gradient from the main colour to the shadow colour. Any
                                // exception while building the brush, such as for a zero-sized
                                // bar, leaves the bar unfilled.
                                try
                                {
                                    LinearGradientBrush gradientBrush = new LinearGradientBrush(figureRectangle[itemIndex], this.Colors.GraphColorItems.MainColor, this.Colors.GraphColorItems.ShadowColor, 90f);
                                    this.g.FillRectangle(gradientBrush, figureRectangle[itemIndex]);
                                }
                                catch
                                {
                                }
                            }
                            else if (current.Column.DesignType == AreaDesignType.Dark)
                            {
                                this.g.FillRectangle(this.tempShadowSol, figureRectangle[itemIndex]);
                            }
                            else if (current.Column.DesignType == AreaDesignType.Shadow)
                            {
                                // In 2D a translucent black copy, offset 3 px down and right, is
                                // painted first so the bar appears to cast a shadow. In 3D the
                                // stacked layers give the depth instead.
                                if (!this._seriesList.IsShow3D)
                                {
                                    RectangleF shadowRectangle = new RectangleF(figureRectangle[itemIndex].X + 3f, figureRectangle[itemIndex].Y + 3f, figureRectangle[itemIndex].Width, figureRectangle[itemIndex].Height);
                                    using (SolidBrush shadowBrush = new SolidBrush(System.Drawing.Color.FromArgb(90, System.Drawing.Color.Black)))
                                    {
                                        this.g.FillRectangle(shadowBrush, shadowRectangle);
                                    }
                                }
                                this.g.FillRectangle(this.tempSol, figureRectangle[itemIndex]);
                            }
                            // Group heads skip the outline on this layer; the last layer outlines
                            // every bar.
                            if (!current.IsGroupBoss)
                            {
                                this.g.DrawRectangle(this.tempOutLinePen, figureRectangle[itemIndex].X, figureRectangle[itemIndex].Y, figureRectangle[itemIndex].Width, figureRectangle[itemIndex].Height);
                            }
                        }
                        else if (i == (depth - 1f))
                        {
                            // Joins the top-left, bottom-right and top-right corners saved on the
                            // first layer to this layer's corners, drawing the visible depth edges
                            // before the front face is filled over them.
                            if (this._seriesList.IsShow3D)
                            {
                                this.g.DrawLine(this.tempOutLinePen, processRectangleLeft1[itemIndex], processRectangleLeft2[itemIndex]);
                                this.g.DrawLine(this.tempOutLinePen, linesRight1[itemIndex], linesRight2[itemIndex]);
                                this.g.DrawLine(this.tempOutLinePen, linesTop1[itemIndex], linesTop2[itemIndex]);
                            }
                            if (current.Column.DesignType == AreaDesignType.Plane)
                            {
                                this.g.FillRectangle(this.tempSol, figureRectangle[itemIndex]);
                            }
                            else if (current.Column.DesignType == AreaDesignType.Gradation)
                            {
                                try
                                {
                                    LinearGradientBrush gradientBrush = new LinearGradientBrush(figureRectangle[itemIndex], this.Colors.GraphColorItems.MainColor, this.Colors.GraphColorItems.ShadowColor, 90f);
                                    this.g.FillRectangle(gradientBrush, figureRectangle[itemIndex]);
                                }
                                catch
                                {
                                }
                            }
                            else if (current.Column.DesignType == AreaDesignType.Dark)
                            {
                                this.g.FillRectangle(this.tempShadowSol, figureRectangle[itemIndex]);
                            }
                            else if (current.Column.DesignType == AreaDesignType.Shadow)
                            {
                                if (!this._seriesList.IsShow3D)
                                {
                                    RectangleF shadowRectangle = new RectangleF(figureRectangle[itemIndex].X + 3f, figureRectangle[itemIndex].Y + 3f, figureRectangle[itemIndex].Width, figureRectangle[itemIndex].Height);
                                    using (SolidBrush shadowBrush = new SolidBrush(System.Drawing.Color.FromArgb(90, System.Drawing.Color.Black)))
                                    {
                                        this.g.FillRectangle(shadowBrush, shadowRectangle);
                                    }
                                }
                                this.g.FillRectangle(this.tempSol, figureRectangle[itemIndex]);
                            }
                            this.g.DrawRectangle(this.tempOutLinePen, figureRectangle[itemIndex].X, figureRectangle[itemIndex].Y, figureRectangle[itemIndex].Width, figureRectangle[itemIndex].Height);
                        }
                        else
                        {
                            // Layers between the first and last are only outlined, in the shadow
                            // pen, which builds up the bar's sides.
                            this.g.DrawRectangle(this.tempShadowPen, figureRectangle[itemIndex].X, figureRectangle[itemIndex].Y, figureRectangle[itemIndex].Width, figureRectangle[itemIndex].Height);
                        }
                        // The progress stripe is half the bar's height, centred vertically, and
                        // Percent of its length. A 100 x 10 bar at 0.4 gets a 40 x 5 stripe
                        // starting 2.5 px below its top. It is drawn on every layer, over that
                        // layer's bar.
                        float processHeight = figureRectangle[itemIndex].Height / 2f;
                        float processWidth = (float)(figureRectangle[itemIndex].Width * current.GanttProcess.Percent);
                        RectangleF rect = new RectangleF(figureRectangle[itemIndex].X, (figureRectangle[itemIndex].Y + processHeight) - (processHeight / 2f), processWidth, processHeight);
                        // ProcessColor, when set, overrides the item colour for the hatch
                        // foreground.
                        System.Drawing.Color mainColor = current.ItemColor;
                        if (current.GanttProcess.ProcessColor != System.Drawing.Color.Empty)
                        {
                            mainColor = current.GanttProcess.ProcessColor;
                        }
                        // Exactly 1.0 paints the stripe white. Any other percent, including values
                        // just under 1, uses the dark vertical hatch over white.
                        if (current.GanttProcess.Percent == 1.0)
                        {
                            using (SolidBrush doneBrush = new SolidBrush(System.Drawing.Color.White))
                            {
                                this.g.FillRectangle(doneBrush, rect);
                            }
                        }
                        else
                        {
                            using (HatchBrush processBrush = new HatchBrush(HatchStyle.DarkVertical, mainColor, System.Drawing.Color.White))
                            {
                                this.g.FillRectangle(processBrush, rect);
                            }
                        }
                        // Percent text is drawn once, on the last layer. An empty text with a
                        // positive percent is generated and kept on the label for later draws;
                        // format p with Decimalpoint 1 turns 0.425 into 42.5 with the culture's
                        // percent sign. Text containing 100 is not drawn.
                        if (current.GanttProcess.IsShowPercent && (i == (depth - 1f)))
                        {
                            using (SolidBrush percentBrush = new SolidBrush(current.GanttProcess.Label.ForeColor))
                            {
                                if (string.IsNullOrEmpty(current.GanttProcess.Label.Text) && (current.GanttProcess.Percent > 0.0))
                                {
                                    current.GanttProcess.Label.Text = current.GanttProcess.Percent.ToString("p" + this._seriesList.AxisFactor.YAxis.Decimalpoint);
                                }
                                if (current.GanttProcess.Label.Text.IndexOf("100") <= -1)
                                {
                                    this.g.DrawString(current.GanttProcess.Label.Text, current.GanttProcess.Label.Font, percentBrush, new PointF(figureRectangle[itemIndex].X + rect.Width, rect.Y));
                                }
                            }
                        }
                        if (i == (depth - 1f))
                        {
                            // Names go at the bar's top edge, placed by the process TextLocation:
                            // Near 2 px inside the start, Center 5 px past the middle, anything
                            // else 12 px beyond the end.
                            using (SolidBrush nameBrush = new SolidBrush(current.GanttName.ForeColor))
                            {
                                if (!string.IsNullOrEmpty(current.GanttName.Text))
                                {
                                    if (current.GanttProcess.TextLocation == StringAlignment.Near)
                                    {
                                        this.g.DrawString(current.GanttName.Text, current.GanttName.Font, nameBrush, new PointF(current.ColumStartPoint.X + 2f, current.ColumStartPoint.Y - (size.Height / 2f)));
                                    }
                                    else if (current.GanttProcess.TextLocation == StringAlignment.Center)
                                    {
                                        this.g.DrawString(current.GanttName.Text, current.GanttName.Font, nameBrush, new PointF((current.ColumStartPoint.X + (size.Width / 2f)) + 5f, current.ColumStartPoint.Y - (size.Height / 2f)));
                                    }
                                    else
                                    {
                                        this.g.DrawString(current.GanttName.Text, current.GanttName.Font, nameBrush, new PointF((current.ColumStartPoint.X + size.Width) + 12f, current.ColumStartPoint.Y - (size.Height / 2f)));
                                    }
                                }
                            }
                        }
                        itemIndex++;
                    }
                }
                // Balloons are placed after the last layer's bars so they sit on top.
                // figureRectangle[k] matches the k-th item because itemIndex advanced once per
                // item.
                if (i == (depth - 1f))
                {
                    
                    bool hasBalloonItem;
                    System.Collections.Generic.IEnumerator<SeriesItem> balloonEnumerator = this.tempseries.items.GetEnumerator();
                    for (int k = 0; k < this.tempseries.items.Count; k++)
                    {
                        hasBalloonItem = balloonEnumerator.MoveNext();
                        if (hasBalloonItem)
                        {
                            SeriesItem balloonItem = balloonEnumerator.Current;
                            if (balloonItem.Balloon != null)
                            {
                                balloonItem.Balloon.X = figureRectangle[k].Left + (figureRectangle[k].Width / 2f);
                                // Y goes to the top for non-negative values with the X axis at the
                                // bottom, or negative values with it at the top, and to the bottom
                                // in the two mirrored cases. Any other axis direction uses the
                                // top.
                                if ((balloonItem.YValue >= 0.0) && (this.tempFactor.XAxis.Direction == AxisDirection.Bottom))
                                {
                                    balloonItem.Balloon.Y = figureRectangle[k].Top;
                                }
                                else if ((balloonItem.YValue >= 0.0) && (this.tempFactor.XAxis.Direction == AxisDirection.Top))
                                {
                                    balloonItem.Balloon.Y = figureRectangle[k].Bottom;
                                }
                                else if ((balloonItem.YValue < 0.0) && (this.tempFactor.XAxis.Direction == AxisDirection.Bottom))
                                {
                                    balloonItem.Balloon.Y = figureRectangle[k].Bottom;
                                }
                                else if ((balloonItem.YValue < 0.0) && (this.tempFactor.XAxis.Direction == AxisDirection.Top))
                                {
                                    balloonItem.Balloon.Y = figureRectangle[k].Top;
                                }
                                else
                                {
                                    balloonItem.Balloon.Y = figureRectangle[k].Top;
                                }
                                BallonoDrawer drawer = new BallonoDrawer(balloonItem.Balloon);
                                // The balloon drawer returns the Graphics that all later drawing
                                // continues on.
                                this.g = drawer.DrawBalloon(this.g);
                            }
                        }
                    }
                }
                // Link arrows come last, so every item's ColumStartPoint and ColumEndPoint already
                // hold last-layer positions.
                if (i == (depth - 1f))
                {
                    
                    bool hasLinkItem;
                    System.Collections.Generic.IEnumerator<SeriesItem> linkEnumerator = this.tempseries.items.GetEnumerator();
                    for (int l = 0; l < this.tempseries.items.Count; l++)
                    {
                        hasLinkItem = linkEnumerator.MoveNext();
                        if (!hasLinkItem)
                        {
                            break;
                        }
                        SeriesItem linkeditem = linkEnumerator.Current;
                        // ParentIndex 0 or below means no link, so the item at position 0 can
                        // never be a link target.
                        if (linkeditem.ParentIndex <= 0)
                        {
                            continue;
                        }
                        // The arrow is an elbow: from this item's right-end midpoint across to the
                        // x of the item at ParentIndex, then vertically to that item's left-end
                        // midpoint.
                        PointF parentPoint = linkeditem.ColumEndPoint;
                        PointF childPoint = this.tempseries.items[linkeditem.ParentIndex].ColumStartPoint;
                        PointF midPoint = new PointF(childPoint.X, parentPoint.Y);
                        using (Pen pen = new Pen(linkeditem.ArrowLine.LineColor))
                        {
                            pen.DashCap = linkeditem.ArrowLine.DashCap;
                            pen.DashStyle = linkeditem.ArrowLine.DashStyle;
                            pen.EndCap = linkeditem.ArrowLine.EndCap;
                            pen.StartCap = linkeditem.ArrowLine.StartCap;
                            pen.Width = linkeditem.ArrowLine.LineWidth;
                            // The end cap is forced to an arrow head, overriding the ArrowLine
                            // setting copied just above.
                            pen.EndCap = LineCap.ArrowAnchor;
                            PointF[] myLinkpoints = new PointF[] { parentPoint, midPoint, childPoint };
                            this.g.DrawLines(pen, myLinkpoints);
                        }
                        // The arrow label is drawn at the elbow point.
                        if (!string.IsNullOrEmpty(linkeditem.ArrowLabel.Text))
                        {
                            using (SolidBrush arrowLabelBrush = new SolidBrush(linkeditem.ArrowLabel.ForeColor))
                            {
                                this.g.DrawString(linkeditem.ArrowLabel.Text, linkeditem.ArrowLabel.Font, arrowLabelBrush, midPoint);
                            }
                        }
                    }
                }
            }
            return this.g;
        }

        /// <summary>
        /// Bar thickness in pixels. A Custom width above zero is returned as set. Otherwise the
        /// width is 3/5 of a unit, capped for Wide or near a full unit for Tight. Any item that is
        /// not a group head is then set to 10 px, so only group heads use the computed value; with
        /// UnitPixel 40 a head gets 24 px.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            if ((item.Column.Width > 0f) && (item.Column.WidthType == ColumnWidthType.Custom))
            {
                return item.Column.Width;
            }
            float width = 0f;
            float unitPixel = this.tempFactor.XAxis.UnitPixel;
            int divisor = valCount;
            // The divisor falls back to 1 for 3D, Gantt-type series or stacked charts. DrawGraph
            // passes a valCount of 1, so it is 1 either way there.
            if ((this._seriesList.IsShow3D || (this.tempseries.ChartType == ChartType.Gantt)) || (this._seriesList.StackType != GraphStackType.Common))
            {
                divisor = 1;
            }
            width = ((unitPixel * 3f) / 5f) / ((float)divisor);
            if (item.Column.WidthType == ColumnWidthType.Wide)
            {
                if (width > Figures.ColumnValueRecWidth)
                {
                    width = Figures.ColumnValueRecWidth;
                }
            }
            else if ((item.Column.WidthType != ColumnWidthType.Dynamic) && (item.Column.WidthType == ColumnWidthType.Tight))
            {
                // Tight leaves 1 px on each side, so UnitPixel 40 gives 38. 3D stacked charts use
                // 7/9 of the unit instead, about 31.
                width = (unitPixel / ((float)divisor)) - 2f;
                if (this._seriesList.IsShow3D && (this._seriesList.StackType != GraphStackType.Common))
                {
                    width = ((unitPixel * 7f) / 9f) / ((float)divisor);
                }
            }
            if (!item.IsGroupBoss)
            {
                width = 10f;
            }
            return width;
        }

        /// <summary>
        /// Releases whichever pens and brushes the fields currently hold, which are those made for
        /// the last item drawn. The null checks let it run before any drawing.
        /// </summary>
        public override void Dispose()
        {
            if (this.tempOutLinePen != null)
            {
                this.tempOutLinePen.Dispose();
            }
            if (this.tempShadowPen != null)
            {
                this.tempShadowPen.Dispose();
            }
            if (this.tempSol != null)
            {
                this.tempSol.Dispose();
            }
            if (this.tempShadowSol != null)
            {
                this.tempShadowSol.Dispose();
            }
        }

        public AxisFactors TempFactor
        {
            get
            {
                return this.tempFactor;
            }
        }
    }
}
