/*
 * Draws each item of a series as a bitmap stretched over the rectangle a column bar would take on
 * a vertical value axis. DrawGraph picks the value axis and counts the column-like series that
 * share each category's width. It sizes bars through GetVarWidth and converts each value, whether
 * plain, date-time or across scale breaks, to a pixel height. In 3D the whole item pass repeats
 * once per depth step with a one-pixel shift, and after the final pass the stored rectangles place
 * any balloons. The method writes results back into the items (label color, column width, figure
 * point), and GetVarWidth also sets the series column width.
 */
namespace Drarevex.charts
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    internal class ImageBarGraph : BaseGraph, ICoordinate
    {
        private Drarevex.charts.AxisFactors tempFactor;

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

        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            this.tempFactor = base._seriesList.AxisFactor;
            Axis axis = new Axis(AxisType.Ytype);
            // Axis index 0 selects the main Y axis; any other value n selects AxisItems[n - 1].
            if (base.tempseries.AxisIndex == 0)
            {
                axis = this.tempFactor.YAxis;
            }
            else
            {
                axis = this.tempFactor.AxisItems[base.tempseries.AxisIndex - 1];
            }
            int index = 0;
            float num2 = 0f;
            float num5 = 0f;
            float num6 = 0f;
            RectangleF[] ecArray = new RectangleF[base.tempseries.items.Count];
            int num7 = 0;
            float width = 0f;
            // Counts every series in the collection whose chart type draws column-like bars. The
            // count divides each category's width among side-by-side bars in GetVarWidth and in
            // the 2D x offset.
            IEnumerator<Series> enumerator = base._seriesList.SeriesCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Series current = enumerator.Current;
                switch (current.ChartType)
                {
                    case ChartType.Circular:
                    case ChartType.Column:
                    case ChartType.Cone:
                    case ChartType.ImageBar:
                    case ChartType.ErrorBar:
                        num7++;
                        break;
                }
            }
            index = 0;
            // In 3D the item pass runs ThreeDstepDepth times; otherwise it runs once.
            if (base._seriesList.IsShow3D)
            {
                num2 = this.tempFactor.ThreeDstepDepth;
            }
            else
            {
                num2 = 1f;
            }
            for (int i = 0; i < num2; i++)
            {
                // index starts again for each layer, so ecArray is overwritten and holds the last
                // layer's rectangles when the balloons are placed.
                index = 0;
                IEnumerator<SeriesItem> enumerator2 = base.tempseries.items.GetEnumerator();
                for (int j = 0; j < base.tempseries.items.Count; j++)
                {
                    if (enumerator2.MoveNext())
                    {
                        SeriesItem item = enumerator2.Current;
                        // An item without its own color uses the series color; in both cases
                        // ColumnIndex sets the palette position.
                        if (item.ItemColor == Color.Empty)
                        {
                            base.Colors = new GraphColor(base.tempseries.SeriesColor, base.tempseries.Transparency, ColumnIndex, base.palettetype);
                        }
                        else
                        {
                            base.Colors = new GraphColor(item.ItemColor, base.tempseries.Transparency, ColumnIndex, base.palettetype);
                        }
                        // An empty label color on the item is replaced with the outline color, and
                        // the change stays on the item after drawing.
                        if (item.Label.ForeColor == Color.Empty)
                        {
                            item.Label.ForeColor = base.Colors.GraphColorItems.OutLineColor;
                        }
                        width = this.GetVarWidth(num7, item);
                        item.Column.Width = width;
                        // New pens and brushes replace the base temp fields for every item;
                        // Dispose releases the ones still held at the end.
                        base.tempOutLinePen = new Pen(base.Colors.GraphColorItems.OutLineColor);
                        base.tempShadowPen = new Pen(base.Colors.GraphColorItems.ShadowColor);
                        base.tempShadowPen.DashCap = base.tempseries.Line.DashCap;
                        base.tempShadowPen.DashStyle = base.tempseries.Line.DashStyle;
                        base.tempShadowPen.EndCap = base.tempseries.Line.EndCap;
                        base.tempShadowPen.StartCap = base.tempseries.Line.StartCap;
                        base.tempSol = new SolidBrush(base.Colors.GraphColorItems.MainColor);
                        base.tempShadowSol = new SolidBrush(base.Colors.GraphColorItems.ShadowColor);
                        // A value that checks as "NaN" is treated as zero.
                        string str = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        if (str == "NaN")
                        {
                            str = "0";
                        }
                        // Height is the value times pixels per axis unit (UnitPixel over
                        // Interval), with its sign set by FlagDirectionTop. With a value of 30, a
                        // UnitPixel of 40 and an Interval of 10, the bar is 120 pixels before the
                        // sign.
                        float height = this.tempFactor.FlagDirectionTop * (float.Parse(str) * (axis.UnitPixel / ((float)axis.Interval)));
                        // On a date-time axis the height measures the span from the axis minimum
                        // instead: whole days when DateType is 0, otherwise total minutes. A span
                        // of 1 day, 2 hours and 5 minutes gives 1440 + 120 + 5 = 1565.
                        if (axis.DataType == AxisDataType.DateTime)
                        {
                            TimeSpan span = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString())) - axis.MinUnitDateTimeValue;
                            if (axis.DateType == 0)
                            {
                                height = this.tempFactor.FlagDirectionTop * (span.Days * (axis.UnitPixel / ((float)axis.Interval)));
                            }
                            else
                            {
                                height = this.tempFactor.FlagDirectionTop * ((((span.Days * 0x18) * 60) + (span.Hours * 60) + span.Minutes) * (axis.UnitPixel / ((float)axis.Interval)));
                            }
                        }
                        // With scale breaks, num9 collects the first range's start plus each gap
                        // between a range's start and the previous range's end. Each range
                        // overwrites height when the value lies in it or above it, so the last
                        // matching range wins. For ranges 0-100 and 500-600 and a value of 650,
                        // the first range gives 550 units and the second 400 + 650 - 600 = 450,
                        // which is used.
                        if (base._seriesList.AxisFactor.IsScaleBreak)
                        {
                            float num9 = 0f;
                            int num10 = 0;
                            float num11 = 0f;
                            foreach (AxisScaleRange range in base._seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                if (num10 == 0)
                                {
                                    num9 += (float)range.RangeStart;
                                    num11 = (float)range.RangeEnd;
                                }
                                else
                                {
                                    num9 += (float)range.RangeStart - num11;
                                    num11 = (float)range.RangeEnd;
                                }
                                if ((item.YValue >= range.RangeStart) && (item.YValue <= range.RangeEnd))
                                {
                                    str = ChartUtility.CheckDataValidation(num9.ToString());
                                    height = this.tempFactor.FlagDirectionTop * (float.Parse(str) * (axis.UnitPixel / ((float)axis.Interval)));
                                }
                                else if (item.YValue > range.RangeEnd)
                                {
                                    str = ChartUtility.CheckDataValidation(Convert.ToString((double)((num9 + item.YValue) - range.RangeEnd)));
                                    height = this.tempFactor.FlagDirectionTop * (float.Parse(str) * (axis.UnitPixel / ((float)axis.Interval)));
                                }
                                num10++;
                            }
                        }
                        // The rectangle needs a positive size, so the sign is taken off the height
                        // here and handled by the placement below.
                        int num12 = 1;
                        if (height < 0f)
                        {
                            num12 = -1;
                        }
                        SizeF size = new SizeF(width, height * num12);
                        RectangleF ef = new RectangleF();
                        if (base._seriesList.IsShow3D)
                        {
                            // In 3D each layer shifts the bar i pixels left and down, and each
                            // series moves by its ColumnIndex minus the series count, times the
                            // depth.
                            num5 = (this.tempFactor.Zero.X + (((this.tempFactor.XAxis.UnitPixel * index) + (this.tempFactor.XAxis.UnitPixel / 2f)) * this.tempFactor.FlagDirectionRight)) - i - (width / 2f) - ((ColumnIndex - base._seriesList.SeriesCollection.Count) * num2);
                            if (height < 0f)
                            {
                                num6 = axis.Zero.Y + i + ((ColumnIndex - base._seriesList.SeriesCollection.Count) * num2);
                            }
                            else
                            {
                                num6 = (axis.Zero.Y - height) + i + ((ColumnIndex - base._seriesList.SeriesCollection.Count) * num2);
                            }
                            ef = new RectangleF(new PointF(num5, num6), size);
                        }
                        else
                        {
                            // In 2D the bar starts at the category centre, moves left by half the
                            // combined width of all column-like bars, then right by one width per
                            // SameColumnIndex. With a UnitPixel of 60, category 2, three bars 12
                            // wide and a SameColumnIndex of 1, this gives 150 - 18 + 12 = 144
                            // pixels from XMinus.X.
                            num5 = (this.tempFactor.XMinus.X + (((this.tempFactor.XAxis.UnitPixel * index) + (this.tempFactor.XAxis.UnitPixel / 2f)) * this.tempFactor.FlagDirectionRight)) - ((width * num7) / 2f) + (SameColumnIndex * width);
                            // Bars with a negative height hang from the zero line; bars with a
                            // positive height end at it.
                            if (height < 0f)
                            {
                                num6 = axis.Zero.Y;
                            }
                            else
                            {
                                num6 = axis.Zero.Y - (height - i);
                            }
                            ef = new RectangleF(new PointF(num5, num6), size);
                        }
                        // FigurePoint is the bar's end away from the axis. On a bottom axis it is
                        // the top for positive values and the bottom for negative ones; a top axis
                        // reverses this, and other directions leave it unchanged.
                        if (this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            if (item.YValue < 0.0)
                            {
                                item.FigurePoint = new PointF(num5, num6 - height);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(num5, num6);
                            }
                        }
                        else if (this.tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            if (item.YValue < 0.0)
                            {
                                item.FigurePoint = new PointF(num5, num6);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(num5, num6 - height);
                            }
                        }
                        // The rectangle is stored even for hidden items, so balloons can still be
                        // placed over them.
                        ecArray.SetValue(ef, index);
                        if (item.Visible)
                        {
                            // When no image path is set, a fixed default path is written back to
                            // the item before the bitmap is loaded.
                            if (string.IsNullOrEmpty(item.Column.ImagesBarPath))
                            {
                                item.Column.ImagesBarPath = @"C:\Program Files (x86)\Elvolio 4.2\images\man.png";
                            }
                            // The bitmap is loaded again from its path for every visible item in
                            // every layer. It is drawn with bicubic interpolation into the
                            // rectangle truncated to integers, then disposed straight away.
                            Bitmap image = new Bitmap(item.Column.ImagesBarPath);
                            Rectangle destRect = new Rectangle((int)ecArray[index].X, (int)ecArray[index].Y, (int)ecArray[index].Width, (int)ecArray[index].Height);
                            this.g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            this.g.DrawImage(image, destRect);
                            image.Dispose();
                        }
                        index++;
                    }
                }
                // Balloons are placed only after the last layer. X is the bar's centre. Y is the
                // bar's top or bottom, chosen by the value's sign and the axis direction, with the
                // top used for any other direction.
                if (i == (num2 - 1f))
                {
                    IEnumerator<SeriesItem> enumerator3 = base.tempseries.items.GetEnumerator();
                    for (int k = 0; k < base.tempseries.items.Count; k++)
                    {
                        if (enumerator3.MoveNext())
                        {
                            SeriesItem item2 = enumerator3.Current;
                            if (item2.Balloon != null)
                            {
                                item2.Balloon.X = ecArray[k].Left + (ecArray[k].Width / 2f);
                                if ((item2.YValue >= 0.0) && (this.tempFactor.XAxis.Direction == AxisDirection.Bottom))
                                {
                                    item2.Balloon.Y = ecArray[k].Top;
                                }
                                else if ((item2.YValue >= 0.0) && (this.tempFactor.XAxis.Direction == AxisDirection.Top))
                                {
                                    item2.Balloon.Y = ecArray[k].Bottom;
                                }
                                else if ((item2.YValue < 0.0) && (this.tempFactor.XAxis.Direction == AxisDirection.Bottom))
                                {
                                    item2.Balloon.Y = ecArray[k].Bottom;
                                }
                                else if ((item2.YValue < 0.0) && (this.tempFactor.XAxis.Direction == AxisDirection.Top))
                                {
                                    item2.Balloon.Y = ecArray[k].Top;
                                }
                                else
                                {
                                    item2.Balloon.Y = ecArray[k].Top;
                                }
                                BallonoDrawer drawer = new BallonoDrawer(item2.Balloon);
                                // The drawer returns the Graphics to carry on with, and it
                                // replaces this.g.
                                this.g = drawer.DrawBalloon(this.g);
                            }
                        }
                    }
                }
            }
            return this.g;
        }

        /// <summary>
        /// Computes a bar's width from the X axis unit. Bars share the unit among valCount series,
        /// except in 3D, for Bar or Gantt series, or when stacked, where a single bar takes the
        /// whole share. The default is three fifths of the unit divided by that count.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            float num = 0f;
            float unitPixel = this.tempFactor.XAxis.UnitPixel;
            int num3 = valCount;
            if (((base._seriesList.IsShow3D || (base.tempseries.ChartType == ChartType.Bar)) || (base.tempseries.ChartType == ChartType.Gantt)) || (base._seriesList.StackType != StackType.None))
            {
                num3 = 1;
            }
            num = ((unitPixel * 3f) / 5f) / ((float)num3);
            // NoDynamic caps the width at Figures.ColumnValueRecWidth, and Dynamic keeps it. Tight
            // uses the full share less 2 pixels, or seven ninths of the unit in stacked 3D. With a
            // unit of 60 and three bars, the width is 12 by default and 18 when tight.
            if (item.Column.WidthType == ColumnWidthType.NoDynamic)
            {
                if (num > Figures.ColumnValueRecWidth)
                {
                    num = Figures.ColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType != ColumnWidthType.Dynamic)
            {
                if (item.Column.WidthType == ColumnWidthType.Tight)
                {
                    num = (unitPixel / ((float)num3)) - 2f;
                    if (base._seriesList.IsShow3D && (base._seriesList.StackType != StackType.None))
                    {
                        num = ((unitPixel * 7f) / 9f) / ((float)num3);
                    }
                }
            }
            // The width is also written to the series column, so the last item sized sets the
            // series value.
            base.tempseries.Column.Width = num;
            return num;
        }

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// Factor object captured by the last DrawGraph call; null before the first draw.
        /// </summary>
        public Drarevex.charts.AxisFactors TempFactor
        {
            get
            {
                return this.tempFactor;
            }
        }
    }
}
