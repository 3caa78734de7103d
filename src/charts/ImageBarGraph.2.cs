/*
 * Draws one series as a vertical column chart in which each column is a stretched image rather
 * than a filled bar. DrawGraph picks the series' Y axis and counts the column slots shared by all
 * series. For each item it then turns the value into a pixel length, builds the column rectangle,
 * stores the end point on the item and draws the image; in 3D this repeats once per depth step,
 * shifted a pixel each time. After the last step it places and draws each item's balloon from the
 * stored rectangles. GetVarWidth and TempFactor read the axis factors that DrawGraph stores.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Drarevex;

namespace Drarevex.charts
{
    class ImageBarGraph : BaseGraph, ICoordinate
    {
        AxisFactors tempFactor;

        /// <summary>
        /// Declares an axis-based chart whose columns run vertically.
        /// </summary>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // Kept in the field because GetVarWidth and TempFactor read it.
            tempFactor = _seriesList.AxisFactor;
            Axis Yaxis = new Axis(AxisType.Ytype);

            // AxisIndex 0 means the main Y axis; any other index is one-based into the added axes,
            // so AxisIndex 2 selects AxisItems[1]. The axis created just above is replaced in both
            // cases.
            if (tempseries.AxisIndex == 0)
            {
                Yaxis = tempFactor.YAxis;
            }
            else
            {
                Yaxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }
            int i = 0;
            float MaxDepth = 0;
            float xPoint = 0;
            float yPoint = 0;
            // Holds one rectangle per item, filled by index i and read again by the balloon pass.
            RectangleF[] RectanglesF = new RectangleF[tempseries.items.Count];
            int ColumnNumber = 0;
            float ColumnWidth = 0;
            bool isStackExists = false;
            // These six chart types take a slot each, and the stacked series one between them
            // when there are added axes. The count is used to share the 2D slot width between
            // them.
            foreach (Series st in _seriesList.SeriesCollection)
            {
                if (st.ChartType == ChartType.Circular ||
                    st.ChartType == ChartType.Column ||
                    st.ChartType == ChartType.Cone ||
                    st.ChartType == ChartType.ImageBar ||
                    st.ChartType == ChartType.ErrorBar ||
                    st.ChartType == ChartType.PylamidColumn)
                {
                    ColumnNumber++;
                }
                else if ((st.ChartType == ChartType.StackedColumn ||
                    st.ChartType == ChartType.StackedCircular)
                    && _seriesList.AxisFactor.AxisItems.Count > 0)
                {
                    // All stacked series together take a single slot.
                    if (!isStackExists)
                        ColumnNumber++;
                    isStackExists = true;
                }
            }

            i = 0;

            // 3D draws ThreeDstepDepth layered passes; 2D draws one pass, with j always 0.
            if (_seriesList.IsShow3D)
            {
                MaxDepth = tempFactor.ThreeDstepDepth;
            }
            else
            {
                MaxDepth = 1;
            }

            for (int j = 0; j < MaxDepth; j++)
            {
                i = 0;
                foreach (SeriesItem item in tempseries.items)
                {
                    // An item's own color takes precedence over the series color.
                    if (item.ItemColor == System.Drawing.Color.Empty)
                    {
                        Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex,
                            _seriesList.PaletteType);
                    }
                    else
                    {
                        Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex,
                            _seriesList.PaletteType);
                    }

                    // An unset label color is written back as the outline color, so later passes
                    // and later draws find it already set.
                    if
                    (item.Label.ForeColor == System.Drawing.Color.Empty)
                        item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;


                    // The width is computed per item because the width type is read from each
                    // item's column.
                    ColumnWidth = GetVarWidth(ColumnNumber, item);
                    item.Column.Width = ColumnWidth;

                    tempOutLinePen = new System.Drawing.Pen(Colors.GraphColorItems.OutLineColor);
                    tempShadowPen = new System.Drawing.Pen(Colors.GraphColorItems.ShadowColor);
                    tempShadowPen.DashCap = tempseries.Line.DashCap;
                    tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                    tempShadowPen.EndCap = tempseries.Line.EndCap;
                    tempShadowPen.StartCap = tempseries.Line.StartCap;


                    tempSol = new System.Drawing.SolidBrush(Colors.GraphColorItems.MainColor);
                    tempShadowSol = new System.Drawing.SolidBrush(Colors.GraphColorItems.ShadowColor);

                    // A value that validates to NaN is drawn as 0, giving a zero-height column.
                    String sYValue = ChartUtility.CheckDataValidation(item.YValue.ToString());

                    if (sYValue == "NaN")
                    {
                        sYValue = "0";
                    }
                    float y;
                    // Pixels per unit are UnitPixel divided by Interval, and FlagDirectionTop sets
                    // the sign. Example: UnitPixel 40, Interval 10 and value 25 give 100 pixels.
                    y = tempFactor.FlagDirectionTop * (float.Parse(sYValue) * (float)(Yaxis.UnitPixel / Yaxis.Interval));
                    
                    // On a date axis the value is replaced by its distance from the axis minimum:
                    // whole days for the Day type, otherwise total minutes. Example: 1 day, 2
                    // hours and 30 minutes give 1440 + 120 + 30 = 1590.
                    if (Yaxis.DataType == AxisDataType.DateTime)
                    {
                        String tempDateTimeValue = ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString());
                        TimeSpan tempTimeSpan = DateTime.Parse(tempDateTimeValue) - Yaxis.MinUnitDateTimeValue;
                        if (Yaxis.DateType == DateType.Day)
                        {
                            y = tempFactor.FlagDirectionTop * (tempTimeSpan.Days * (float)(Yaxis.UnitPixel / Yaxis.Interval));
                        }
                        else 
                        {
                            y = tempFactor.FlagDirectionTop * (((tempTimeSpan.Days * 24 * 60) + (tempTimeSpan.Hours * 60) + tempTimeSpan.Minutes) * (float)(Yaxis.UnitPixel / Yaxis.Interval));
                        }
                    }

                    // Each later range overrides the earlier result, so the last range that holds
                    // the value or lies below it decides y. Each later gap is measured from the
                    // end of the range before it. Example: with ranges 0–100 and 500–600, the
                    // value 150 maps to 50.
                    if (_seriesList.AxisFactor.IsScaleBreak)
                    {
                        // tempCutValue adds the first range's start, then each gap between a
                        // range's start and the previous range's end; TempAxisRangeStart holds
                        // that previous end. Example: with 0–100 and 500–600 it is 0, then 400.
                        float tempCutValue = 0;
                        int k = 0;
                        float TempAxisRangeStart = 0;
                        foreach (AxisScaleRange range in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
                        {
                            if (k == 0)
                            {
                                tempCutValue = tempCutValue + ((float)range.RangeStart);
                                TempAxisRangeStart = (float)range.RangeEnd;
                            }
                            else
                            {
                                tempCutValue = tempCutValue + ((float)range.RangeStart - TempAxisRangeStart);
                                TempAxisRangeStart = (float)range.RangeEnd;
                            }
                            if (item.YValue >= range.RangeStart && item.YValue <= range.RangeEnd)
                            {
                                sYValue  = ChartUtility.CheckDataValidation(tempCutValue.ToString());
                                y = tempFactor.FlagDirectionTop * (float.Parse(sYValue) * (float)(Yaxis.UnitPixel / Yaxis.Interval));
                            }
                            else if (item.YValue > range.RangeEnd)
                            {
                                sYValue = ChartUtility.CheckDataValidation(Convert.ToString(tempCutValue + item.YValue - range.RangeEnd));
                                y = tempFactor.FlagDirectionTop * (float.Parse(sYValue) * (float)(Yaxis.UnitPixel / Yaxis.Interval));
                            }
                            k++;
                        }
                    }

                    // Flag keeps the rectangle height positive; the sign of y instead decides
                    // whether the top edge sits on the zero line.
                    int Flag;
                    Flag = 1;
                    if (y < 0)
                    {
                        Flag = -1;
                    }

                    SizeF PointSize = new SizeF();


                    PointSize = new SizeF(ColumnWidth, y * Flag);

                    RectangleF r_RectangleF = new Rectangle();

                    if (_seriesList.IsShow3D)
                    {


                        // In 3D, x is the center of category i, moved left by j for the depth step
                        // and by half the width, then shifted by the series term. ColumnIndex
                        // minus the series count, times MaxDepth, is negative for earlier series,
                        // so subtracting it moves them right. Example: ColumnIndex 0, two series
                        // and depth 10 give +20 on x and -20 on y below.
                        xPoint = tempFactor.Zero.X + ((tempFactor.XAxis.UnitPixel * i) + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - j - ColumnWidth / 2 - ((ColumnIndex - _seriesList.SeriesCollection.Count) * MaxDepth);
                        if (y < 0)
                        {
                            yPoint = Yaxis.Zero.Y + j + ((ColumnIndex - _seriesList.SeriesCollection.Count) * MaxDepth);
                        }
                        else
                        {
                            yPoint = Yaxis.Zero.Y - y + j + ((ColumnIndex - _seriesList.SeriesCollection.Count) * MaxDepth);
                        }

                        r_RectangleF = new RectangleF(new PointF(xPoint, yPoint), PointSize);
                    }
                    else
                    {

                        // In 2D the group of ColumnNumber columns is centered on the category, and
                        // this series takes slot SameColumnIndex. Example: UnitPixel 40, category
                        // 0, width 10 and three columns give center 20, a group start of 5 and
                        // slot 1 starting at 15, all measured from XMinus.X.
                        xPoint = tempFactor.XMinus.X + ((tempFactor.XAxis.UnitPixel * i) + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - ColumnWidth * ColumnNumber / 2 + SameColumnIndex * ColumnWidth;
                        // A negative length hangs down from the zero line; a positive one ends on
                        // it.
                        if (y < 0)
                        {
                            yPoint = Yaxis.Zero.Y;
                        }
                        else
                        {
                            yPoint = Yaxis.Zero.Y - (y - j);
                        }
                        r_RectangleF = new RectangleF(new PointF(xPoint, yPoint), PointSize);
                    }

                    // With the X axis at the bottom, FigurePoint is the column end away from the
                    // zero line: the top for positive values, and the lower edge for negative
                    // ones, since yPoint minus a negative y adds its length. With the X axis at
                    // the top, the two choices swap.
                    if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                    {
                        if (item.YValue < 0)
                        {
                            item.FigurePoint = new PointF(xPoint, yPoint - y);
                        }
                        else
                        {
                            item.FigurePoint = new PointF(xPoint, yPoint);
                        }
                    }
                    else if (tempFactor.XAxis.Direction == AxisDirection.Top)
                    {
                        if (item.YValue < 0)
                        {
                            item.FigurePoint = new PointF(xPoint, yPoint);
                        }
                        else
                        {
                            item.FigurePoint = new PointF(xPoint, yPoint - y);
                        }
                    }


                    // Stored by index for the balloon pass after the last depth step.
                    RectanglesF.SetValue(r_RectangleF, i);

                    if (item.Visible)
                    {
                        #region DrawImagesBar
                        // With no image path a fixed default image file is used, and the path is
                        // written back onto the item so later passes reuse it.
                        if (string.IsNullOrEmpty(item.Column.ImagesBarPath))
                        {
                            item.Column.ImagesBarPath = @"C:\Program Files (x86)\Elvolio 4.2\images\man.png";
                        }

                        // The image is loaded from disk for every visible item on every depth pass
                        // and disposed right after drawing; a path that can't be loaded makes the
                        // Bitmap constructor throw.
                        Bitmap tempBitmap = new Bitmap(item.Column.ImagesBarPath);
                        // The float rectangle is truncated to whole pixels, and the image is
                        // stretched to fill it whatever its own aspect ratio.
                        Rectangle imgRectangle = new Rectangle((int)RectanglesF[i].X, (int)RectanglesF[i].Y, (int)RectanglesF[i].Width, (int)RectanglesF[i].Height);
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(tempBitmap, imgRectangle);
                        tempBitmap.Dispose();
                        #endregion
                    }


                    i++;
                }

                // Balloons wait for the last depth pass, so they draw over every layer and use
                // that pass's rectangles.
                if (j == MaxDepth - 1)
                {
                    i = 0;
                    foreach (SeriesItem item in tempseries.items)
                    {
                        if (item.Balloon != null)
                        {
                            // The balloon is centered on the column and anchored to the end chosen
                            // by the value's sign and the X axis side; any other direction uses
                            // the top.
                            item.Balloon.X = RectanglesF[i].Left + RectanglesF[i].Width / 2;

                            if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                            {
                                item.Balloon.Y = RectanglesF[i].Top;
                            }
                            else if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                            {
                                item.Balloon.Y = RectanglesF[i].Bottom;
                            }
                            else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                            {
                                item.Balloon.Y = RectanglesF[i].Bottom;
                            }
                            else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                            {
                                item.Balloon.Y = RectanglesF[i].Top;
                            }
                            else
                            {
                                item.Balloon.Y = RectanglesF[i].Top;
                            }
                            BallonoDrawer balloondrawer = new BallonoDrawer(item.Balloon);
                            // The drawer returns the same Graphics it was given.
                            g = balloondrawer.DrawBalloon(g);
                        }
                        i++;
                    }
                }
            }
            

            return g;
        }

        /// <summary>
        /// Width is three fifths of a category's pixel width, split among the columns; 3D, Bar,
        /// Gantt and stacked charts use a single share. Default caps it at
        /// Figures.ColumnValueRecWidth, Dynamic keeps it, and Tight uses the full share less 2
        /// pixels, or seven ninths in 3D stacked charts. Example: UnitPixel 50 and 2 columns give
        /// 15, or 23 for Tight.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            float w = 0;
            float MaxValueCount = tempFactor.XAxis.UnitPixel;
            int ColValueCount = valCount;
            if (_seriesList.IsShow3D || tempseries.ChartType == ChartType.Bar || tempseries.ChartType == ChartType.Gantt
                || _seriesList.StackType != StackType.None)
            {

                ColValueCount = 1;
            }
            w = MaxValueCount * 3 / 5 / ColValueCount;
            if (item.Column.WidthType == ColumnWidthType.Default)
            {
                if (w > Figures.ColumnValueRecWidth)
                {
                    w = Figures.ColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType == ColumnWidthType.Dynamic)
            {

            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                w = MaxValueCount / ColValueCount - 2;
                if (_seriesList.IsShow3D && _seriesList.StackType != StackType.None)
                {
                    w = MaxValueCount * 7 / 9 / ColValueCount;
                }
            }
            // Also written to the series column, so after a draw it holds the last item's width.
            tempseries.Column.Width = w;
            return w;
        }

        /// <summary>
        /// Releases the pens and brushes left in the shared fields; each is skipped while null.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
        }

        /// <summary>
        /// Image 위치임시
        /// </summary>
        public AxisFactors TempFactor
        {
            // Null until DrawGraph has run; afterwards it holds the axis factors of the last draw.
            get { return tempFactor; }
        }
    }
}
