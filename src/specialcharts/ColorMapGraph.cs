/*
 * Draws a series as a row of colour-mapped cells. Each item's Z value, rounded to an integer,
 * picks a colour from the table held on AxisItems[0]. The item becomes a filled rectangle one
 * X-axis unit wide, whose height spans from its start Y value to its Y value. DrawGraph picks the
 * value axis and refreshes the colour table when automatic colouring is on. For each item it then
 * rebuilds the pens and brushes kept in the shared base fields, computes the rectangle and
 * reference point, and paints onto the shared Graphics, which it returns.
 */
namespace Drarevex.specialcharts
{
    using System;
    using System.Drawing;

    internal sealed class ColorMapGraph : BaseGraph, ICoordinate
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
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// Runs a single pass because depth is fixed at 1, so i is always 0 below. Items are laid
        /// out by their position in the series, not by an X value.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            this.tempFactor = this._seriesList.AxisFactor;
            Axis yAxis = new Axis(AxisType.Ytype);
            // AxisIndex 0 selects the main Y axis and any other value n selects AxisItems[n-1].
            // Either way the placeholder axis built above is replaced.
            if (this.tempseries.AxisIndex == 0)
            {
                yAxis = this.tempFactor.YAxis;
            }
            else
            {
                yAxis = this.tempFactor.AxisItems[this.tempseries.AxisIndex - 1];
            }
            int itemIndex = 0;
            float depth = 0f;
            float left = 0f;
            float top = 0f;
            RectangleF[] figureRectangle = new RectangleF[this.tempseries.items.Count];
            int valCount = 1;
            float width = 0f;
            itemIndex = 0;
            depth = 1f;
            // The colour table always comes from AxisItems[0], whatever axis the series uses. With
            // automatic colouring it is rebuilt from the max and min colour values on every draw.
            if (this.tempFactor.AxisItems[0].ColorMaps.IsAutoColorSet)
            {
                this.tempFactor.AxisItems[0].ColorMaps.ColorSet2 = ChartUtility.GetColorByFigues2(this.tempFactor.AxisItems[0].ColorMaps.MaxColorValue, this.tempFactor.AxisItems[0].ColorMaps.MinColorValue);
            }
            for (int i = 0; i < depth; i++)
            {
                itemIndex = 0;
                
                bool hasItem;
                // The loop runs Count times and skips a step if the enumerator runs out early, so
                // itemIndex counts only items actually seen.
                System.Collections.Generic.IEnumerator<SeriesItem> enumerator = this.tempseries.items.GetEnumerator();
                for (int j = 0; j < this.tempseries.items.Count; j++)
                {
                    hasItem = enumerator.MoveNext();
                    if (hasItem)
                    {
                        SeriesItem item = enumerator.Current;
                        
                        try
                        {
                            // Math.Round without a mode rounds halves to even, so a Z of 2.5 picks
                            // entry 2 and 3.5 picks entry 4. An index outside the table, or a
                            // missing table, throws and the cell falls back to gray.
                            item.ItemColor = this.tempFactor.AxisItems[0].ColorMaps.ColorSet2[(int) Math.Round((double) item.ZValue, 0)];
                        }
                        catch
                        {
                            item.ItemColor = System.Drawing.Color.Gray;
                        }
                        this.Colors = new GraphColor(item.ItemColor, this.tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType);
                        if (item.Label.ForeColor == System.Drawing.Color.Empty)
                        {
                            item.Label.ForeColor = this.Colors.GraphColorItems.OutLineColor;
                        }
                        width = this.GetVarWidth(valCount, item);
                        item.Column.Width = width;
                        // Releases the previous item's pens and brushes before the fields are
                        // reassigned below, so only one set is held at a time.
                        this.Dispose();
                        if (this.tempseries.Column.Line.LineColor == System.Drawing.Color.Empty)
                        {
                            this.tempOutLinePen = new Pen(this.Colors.GraphColorItems.OutLineColor);
                        }
                        else
                        {
                            this.tempOutLinePen = new Pen(this.tempseries.Column.Line.LineColor);
                        }
                        this.tempOutLinePen.DashCap = this.tempseries.Column.Line.DashCap;
                        this.tempOutLinePen.DashStyle = this.tempseries.Column.Line.DashStyle;
                        this.tempOutLinePen.EndCap = this.tempseries.Column.Line.EndCap;
                        this.tempOutLinePen.StartCap = this.tempseries.Column.Line.StartCap;
                        this.tempOutLinePen.Width = this.tempseries.Column.Line.LineWidth;
                        this.tempShadowPen = new Pen(this.Colors.GraphColorItems.ShadowColor);
                        this.tempSol = new SolidBrush(this.Colors.GraphColorItems.MainColor);
                        this.tempShadowSol = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);
                        string yText = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        string yStartText = ChartUtility.CheckDataValidation(item.YStartValue.ToString());
                        // Only the Y value is mapped from NaN to zero; the start value goes to
                        // float.Parse as validated.
                        if (yText == "NaN")
                        {
                            yText = "0";
                        }
                        // Values become pixels at UnitPixel per Interval, signed by the axis
                        // direction. For example, Y 5 with UnitPixel 40 and Interval 10 gives 20
                        // px when FlagDirectionTop is 1.
                        float yPixels = (float)(this.tempFactor.FlagDirectionTop * (float.Parse(yText) * (((float) yAxis.UnitPixel) / yAxis.Interval)));
                        double yStartPixels = this.tempFactor.FlagDirectionTop * (float.Parse(yStartText) * (((float) yAxis.UnitPixel) / yAxis.Interval));
                        SizeF size = new SizeF();
                        size = new SizeF(width, (float) Math.Abs((double) (yPixels - yStartPixels)));
                        RectangleF rectangle = new Rectangle();
                        // Cells are centred in their X-axis slot. With XMinus.X 50, UnitPixel 30
                        // and itemIndex 2 the centre is 50 + 75 = 125, and subtracting half the 30
                        // px width gives left 110, so neighbouring cells touch.
                        left = this.tempFactor.XMinus.X + (((this.tempFactor.XAxis.UnitPixel * itemIndex) + (((float) this.tempFactor.XAxis.UnitPixel) / 2f)) * this.tempFactor.FlagDirectionRight);
                        left -= width / 2f;
                        // A negative pixel height hangs the cell from the axis zero; otherwise the
                        // top is raised by the pixel height above zero.
                        if (yPixels < 0f)
                        {
                            top = yAxis.Zero.Y;
                        }
                        else
                        {
                            top = yAxis.Zero.Y - (yPixels - ((float) i));
                        }
                        rectangle = new RectangleF(new PointF(left, top), size);
                        // FigurePoint records the cell's reference corner, chosen by the X axis
                        // side and the sign of Y. Any other axis direction leaves it unchanged.
                        if (this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            if (item.YValue < 0.0)
                            {
                                item.FigurePoint = new PointF(left, top - yPixels);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(left, top);
                            }
                        }
                        else if (this.tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            if (item.YValue < 0.0)
                            {
                                item.FigurePoint = new PointF(left, top);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(left, top - yPixels);
                            }
                        }
                        figureRectangle.SetValue(rectangle, itemIndex);
                        // Hidden items still get a rectangle and advance itemIndex, so later cells
                        // keep their slots.
                        if (item.Visible)
                        {
                            this.g.FillRectangle(this.tempSol, figureRectangle[itemIndex]);
                        }
                        itemIndex++;
                    }
                }
            }
            return this.g;
        }

        /// <summary>
        /// Returns one full X-axis unit regardless of its arguments, and also stores it as the
        /// series column width.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            float unitPixel = 0f;
            unitPixel = this.tempFactor.XAxis.UnitPixel;
            this.tempseries.Column.Width = unitPixel;
            return unitPixel;
        }

        /// <summary>
        /// Releases whichever pens and brushes the fields hold. The null checks let it run before
        /// any item has been drawn.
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
