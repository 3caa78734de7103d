/*
 * Draws every item of one series (tempseries) as a bar on the shared Graphics g. DrawGraph first
 * reads the axis factors from _seriesList into tempFactor and picks the Y axis. It counts how many
 * bars share a category slot, then runs one pass for 2D or ThreeDstepDepth passes for 3D. In each
 * pass, every item gets colours, pens, a width from GetVarWidth, pixel coordinates and a
 * rectangle, which is filled and outlined. The last pass also joins the front and back corners in
 * 3D and draws balloons. GetVarWidth and TempFactor read tempFactor, so they depend on DrawGraph
 * having run. Dispose releases the per-item pens and brushes.
 */
using System;
using System.Drawing;
using System.Collections;

namespace Drarevex.charts
{
    /// <summary>
    /// 棒グラフ処理
    /// </summary>
    /// <remarks>
    /// 棒グラフを描画処理する
    /// </remarks>
    internal sealed class ColumnGraph : BaseGraph,ICoordinate
    {
		/// <summary>
		/// Axis factors taken from _seriesList at the start of each DrawGraph call. GetVarWidth and
		/// TempFactor read it, so it stays null until DrawGraph has run once.
		/// </summary>
		private	AxisFactors	tempFactor;

        // グラフの属性
        /// <summary>
        /// グラフタイプを返す
        /// </summary>
        /// <remarks>
        /// ICoordinate から継承したメソッド
        /// </remarks>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// グラフ方向を返す
        /// </summary>
        /// <remarks>
        /// ICoordinate から継承したメソッド
        /// </remarks>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            // Bars grow along the Y axis, and their length comes from the Y value.
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// 棒グラフを描画する
        /// </summary>
        /// <remarks>
        /// グラフを描画する
        /// </remarks>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // Must be assigned before the item loop, because GetVarWidth reads the X axis from
            // tempFactor.
            tempFactor = _seriesList.AxisFactor;
            // AxisIndex 0 selects the primary Y axis, and AxisIndex k > 0 selects AxisItems[k -
            // 1], e.g. AxisIndex 2 uses AxisItems[1].
            Axis tempAxis = new Axis(AxisType.Ytype);
            if (tempseries.AxisIndex == 0)
            {
                tempAxis = tempFactor.YAxis;
            }
            else
            {
                tempAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }
            int MaxIndex = 0;
            float _depth = 0.0f;
            float p = 0.0f;
            float _pointY = 0.0f;
            // One rectangle per item, indexed by item position and overwritten on every pass.
            // After the last pass the balloon loop reads it by the same index.
            RectangleF[] tempRect = new RectangleF[tempseries.items.Count];
            int _divValue = 0;
            float maxWidth = 0.0f;
            bool _chk = false;

            // _divValue counts how many bars share one category slot. Each series of a
            // side-by-side type adds one. Stacked column and stacked circular series add one in
            // total, and only when extra axes exist. For example, two Column series plus three
            // StackedColumn series with an extra axis give 3.
            IEnumerator seriesEnumerator = _seriesList.SeriesCollection.GetEnumerator();
            for (int i = 0; i < _seriesList.SeriesCollection.Count; i++)
            {
                if (seriesEnumerator.MoveNext())
                {
                    Series tempSeries = (Series)seriesEnumerator.Current;
                    if (tempSeries.ChartType == ChartType.Circular || tempSeries.ChartType == ChartType.Column
                        || tempSeries.ChartType == ChartType.Cone || tempSeries.ChartType == ChartType.ImageBar
                        || tempSeries.ChartType == ChartType.ErrorBar || tempSeries.ChartType == ChartType.PylamidColumn)
                    {
                        _divValue++;
                    }
                    else if ((tempSeries.ChartType == ChartType.StackedColumn || tempSeries.ChartType == ChartType.StackedCircular) && _seriesList.AxisFactor.AxisItems.Count > 0)
                    {
                        if (_seriesList.AxisFactor.AxisItems.Count > 0)
                        {
                            if (!_chk) _divValue++;
                            _chk = true;
                        }
                    }
                }
            }
            MaxIndex = 0;

            // The depth is the number of passes. In 3D each pass moves the rectangle by one unit,
            // which builds the bar's side. In 2D there is a single pass with j = 0.
            if (_seriesList.IsShow3D)
            {
                _depth = tempFactor.ThreeDstepDepth;
            }
            else
            {
                _depth = 1.0f;
            }

            // Corner points per item: the first four are recorded on pass 0 (front face) and the
            // second four on the last pass (back face). In 3D the last pass draws lines between
            // matching pairs.
            PointF[] tempTop = new PointF[tempseries.items.Count];
            PointF[] tempBottom = new PointF[tempseries.items.Count];
            PointF[] temprightTop = new PointF[tempseries.items.Count];
            PointF[] temprightBottom = new PointF[tempseries.items.Count];
            PointF[] tempBottomTop = new PointF[tempseries.items.Count];
            PointF[] tempBottomBottom = new PointF[tempseries.items.Count];
            PointF[] tempTopTop = new PointF[tempseries.items.Count];
            PointF[] tempTopBottom = new PointF[tempseries.items.Count];
            PointF _tempTop, _tempBottom, _temprightTop, _temprightBottom, _tempBottomTop
                , _tempBottomBottom, _tempTopTop, _tempTopBottom;

            // Every pass walks all items again. MaxIndex restarts at 0, so item i always writes
            // slot i of the arrays.
            for (int j = 0; j < _depth; j++)
            {
                MaxIndex = 0;
                IEnumerator itemEnumerator = tempseries.items.GetEnumerator();
                for (int i = 0; i < tempseries.items.Count; i++)
                {
                    if (itemEnumerator.MoveNext())
                    {
                        SeriesItem tempSeriesItem = (SeriesItem)itemEnumerator.Current;
                        // An item colour, when set, overrides the series colour. ColumnIndex and
                        // the palette type are passed on to GraphColor as well.
                        if (tempSeriesItem.ItemColor == Color.Empty)
                        {
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }
                        else
                        {
                            Colors = new GraphColor(tempSeriesItem.ItemColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
                        }
                        // An unset label colour is written back into the item as the outline
                        // colour, so it stays set after drawing.
                        if (tempSeriesItem.Label.ForeColor == Color.Empty)
                            tempSeriesItem.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

                        // The width is recomputed for each item on each pass and stored on the
                        // item. A Custom width greater than 0 comes back unchanged from
                        // GetVarWidth.
                        maxWidth = GetVarWidth(_divValue, tempSeriesItem);
                        tempSeriesItem.Column.Width = maxWidth;
                        // Releases the last item's pens and brushes before this item's are made.
                        Dispose();
                        // The outline pen uses the series line colour when one is set, otherwise
                        // the derived outline colour. It always takes dash, caps and width from
                        // the series line settings.
                        if (tempseries.Column.Line.LineColor == Color.Empty)
                        {
                            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        }
                        else
                        {
                            tempOutLinePen = new Pen(tempseries.Column.Line.LineColor);
                        }
                        tempOutLinePen.DashCap = tempseries.Column.Line.DashCap;
                        tempOutLinePen.DashStyle = tempseries.Column.Line.DashStyle;
                        tempOutLinePen.EndCap = tempseries.Column.Line.EndCap;
                        tempOutLinePen.StartCap = tempseries.Column.Line.StartCap;
                        tempOutLinePen.Width = tempseries.Column.Line.LineWidth;

                        // These objects are held in shared fields so the Dispose call at the next
                        // item can release them. The last item's objects stay live until Dispose
                        // is called again.
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                        // CheckDataValidation's "NaN" result becomes 0, giving a zero-height bar.
                        // The height is value × UnitPixel / Interval × FlagDirectionTop, e.g. 30 ×
                        // 40 / 10 = 120 before the direction factor. Y is measured from zero, not
                        // from the axis minimum.
                        string _tempYval = ChartUtility.CheckDataValidation(tempSeriesItem.YValue.ToString());
                        if (_tempYval == "NaN") { _tempYval = "0"; }
                        float _y = tempFactor.FlagDirectionTop * (float.Parse(_tempYval) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                        // The start value is scaled the same way. Only range columns use it for
                        // height.
                        double _yStart = tempFactor.FlagDirectionTop * (tempSeriesItem.YStartValue * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                        String _tempFirstVal = "";
                        String _tempOppVal = "";
                        // On a date Y axis, both end and start become time elapsed since the axis
                        // minimum. Day type counts whole days. Other types count minutes as days ×
                        // 1440 + hours × 60 + minutes, dropping seconds, e.g. 1 day 2 h 5 min
                        // gives 1565.
                        if (tempAxis.DataType == AxisDataType.DateTime)
                        {
                            _tempOppVal = ChartUtility.CheckDateTimeDataValidation(tempSeriesItem.YStartDateTimeValue.ToString());
                            _tempFirstVal = ChartUtility.CheckDateTimeDataValidation(tempSeriesItem.YDateTimeValue.ToString());
                            TimeSpan xTempOppSpan = DateTime.Parse(_tempOppVal) - tempAxis.MinUnitDateTimeValue;
                            TimeSpan xTempSpan = DateTime.Parse(_tempFirstVal) - tempAxis.MinUnitDateTimeValue;

                            if (tempAxis.DateType == DateType.Day)
                            {
                                _yStart = tempFactor.FlagDirectionTop * (xTempOppSpan.Days * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                                _y = tempFactor.FlagDirectionTop * (xTempSpan.Days * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                            }
                            else
                            {
                                _yStart = tempFactor.FlagDirectionTop * ((xTempOppSpan.Days * 24 * 60 + xTempOppSpan.Hours * 60 + xTempOppSpan.Minutes) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                                _y = tempFactor.FlagDirectionTop * ((xTempSpan.Days * 24 * 60 + xTempSpan.Hours * 60 + xTempSpan.Minutes) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                            }
                        }
                        // A number X axis measures XValue from the axis minimum; date axes overwrite it below.
                        float _x = tempFactor.FlagDirectionRight * ((float)(tempSeriesItem.XValue - tempFactor.XAxis.MinUnitValue) * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
                        String _tempXVal = "";
                        // On a date X axis, Day type counts whole days from the axis minimum.
                        // Other types use TotalMinutes, which keeps fractions of a minute.
                        if (tempFactor.XAxis.DataType == AxisDataType.DateTime)
                        {
                            _tempXVal = ChartUtility.CheckDateTimeDataValidation(tempSeriesItem.XDateTimeValue.ToString());
                            TimeSpan xTempSpan = DateTime.Parse(_tempXVal) - tempFactor.XAxis.MinUnitDateTimeValue;
                            if (tempFactor.XAxis.DateType == DateType.Day)
                            {
                                _x = tempFactor.FlagDirectionRight * (xTempSpan.Days * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
                            }
                            else
                            {
                                _x = tempFactor.FlagDirectionRight * ((float)xTempSpan.TotalMinutes * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
                            }
                            // For Month and Quarter labels, X is rebuilt by stepping one month at
                            // a time from the axis minimum up to the last day of the item's month.
                            // Each earlier month adds a full UnitPixel, and the item's own month
                            // adds Day × UnitPixel / days in that month. For example, with a
                            // minimum of Jan 1 and an item on Mar 15, January and February add one
                            // UnitPixel each and March adds 15 × UnitPixel / 31.
                            if (_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month
                                || _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                            {
                                TimeSpan tempSpanx = tempSeriesItem.XDateTimeValue - tempFactor.XAxis.MinUnitDateTimeValue;

                                DateTime dt = new DateTime(tempSeriesItem.XDateTimeValue.Year, tempSeriesItem.XDateTimeValue.Month, 1);
                                DateTime dtEnd = dt.AddMonths(1);
                                DateTime dtEnd2 = dtEnd.AddDays(-1);
                                _x = 0;
                                for (DateTime j1 = tempFactor.XAxis.MinUnitDateTimeValue;
                                    j1 < dtEnd2; j1 = j1.AddMonths(1))
                                {
                                    if (j1.Month != dtEnd2.Month || j1.Year != dtEnd2.Year)
                                    {
                                        _x += tempFactor.FlagDirectionRight * tempFactor.XAxis.UnitPixel;
                                    }
                                    else
                                    {
                                        DateTime dtMonth = new DateTime(j1.Year, j1.Month, 1);
                                        DateTime dtMonthEnd = dtMonth.AddMonths(1);
                                        DateTime dtMonthEnd2 = dtMonthEnd.AddDays(-1);

                                        _x += tempFactor.FlagDirectionRight * (tempSeriesItem.XDateTimeValue.Day * (float)(tempFactor.XAxis.UnitPixel / dtMonthEnd2.Day));
                                    }
                                }
                            }
                        }

                        // Broken scales: the gaps between ranges are removed from the height. The
                        // offset for every range after the first is measured against the previous
                        // range's end. Ranges are checked in order, and a later match
                        // overwrites an earlier one. A value below every range keeps the unbroken
                        // height.
                        if (_seriesList.AxisFactor.IsScaleBreak)
                        {
                            // Example with ranges [0,100] and [500,600] and a value of 650. The
                            // first range gives 0 + 650 − 100 = 550. The second raises _val to 0 +
                            // 500 − 100 = 400 and then gives 400 + 650 − 600 = 450, so the
                            // 400-wide gap is dropped. A value inside a range takes that range's
                            // accumulated _val.
                            float _val = 0;
                            int index = 0;
                            float endRangeStandard = 0.0f;
                            foreach (AxisScaleRange range in tempAxis.AxisScaleRanges)
                            {
                                if (index == 0)
                                {
                                    _val += (float)range.RangeStart;
                                    endRangeStandard = (float)range.RangeEnd;
                                }
                                else
                                {
                                    _val += (float)range.RangeStart - endRangeStandard;
                                    endRangeStandard = (float)range.RangeEnd;
                                }

                                if (tempSeriesItem.YValue >= range.RangeStart && tempSeriesItem.YValue <= range.RangeEnd)
                                {
                                    _tempYval = ChartUtility.CheckDataValidation(_val.ToString());
                                    _y = tempFactor.FlagDirectionTop * (float.Parse(_tempYval) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                                }
                                else if (tempSeriesItem.YValue > range.RangeEnd)
                                {
                                    _tempYval = ChartUtility.CheckDataValidation(Convert.ToString(_val + tempSeriesItem.YValue - range.RangeEnd));
                                    _y = tempFactor.FlagDirectionTop * (float.Parse(_tempYval) * (float)(tempAxis.UnitPixel / tempAxis.Interval));
                                }
                                index++;
                            }
                        }
                        // n is the sign of _y, so a non-range bar always gets a positive height
                        // |_y|.
                        int n = 1;
                        if (_y < 0)
                        {
                            n = -1;
                        }

                        double zeroPos = tempFactor.Zero.Y + _yStart;
                        SizeF size = new SizeF();

                        // A range column spans the distance between the start and end values.
                        // Every other type spans from the baseline to the value.
                        if (tempseries.ColumnRangeType == ColumnRangeType.Range)
                        {
                            size = new SizeF(maxWidth, (float)Math.Abs(_y - _yStart));
                        }
                        else
                        {
                            size = new SizeF(maxWidth, _y * n);
                        }
                        RectangleF rect = new Rectangle();
                        // In 3D, x starts at the slot centre, Zero.X + (MaxIndex + 0.5) ×
                        // UnitPixel × FlagDirectionRight. It then moves left by j and by half the
                        // width, and shifts by (ColumnIndex − series count) × depth, so each
                        // series sits at its own depth. _x and SameColumnIndex are not used here.
                        if (_seriesList.IsShow3D)
                        {
                            p =  tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * MaxIndex + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight - j  - maxWidth / 2 - (ColumnIndex-_seriesList.SeriesCollection.Count)* _depth;
                            // A negative bar hangs from the baseline. A positive bar's top is at
                            // the baseline minus its height. Both also move down by j and by the
                            // series offset.
                            if (_y < 0)
                            {
                                _pointY = tempAxis.Zero.Y + j  + (ColumnIndex - _seriesList.SeriesCollection.Count) * _depth ;
                            }
                            else
                            {
                                _pointY = tempAxis.Zero.Y - _y + j  + (ColumnIndex - _seriesList.SeriesCollection.Count) * _depth ;
                            }
                            rect = new RectangleF(new PointF(p, _pointY), size);
                        }
                        else
                        {
                            // On a string X axis, the group of _divValue bars is centred in the
                            // slot, and SameColumnIndex picks this series' lane. Example:
                            // UnitPixel 60, width 12, _divValue 3, lane 1, item 0 gives 30 − 18 +
                            // 12 = 24 past XMinus.X.
                            if (tempFactor.XAxis.DataType == AxisDataType.String)
                            {
                                p = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * MaxIndex + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight - (maxWidth * _divValue / 2) + SameColumnIndex * maxWidth;
                            }
                            else
                            {
                                // On number and date axes, the bar is centred on its computed x
                                // position.
                                p = tempFactor.XMinus.X + (_x - j)- maxWidth / 2;
                            }
                            if (_y < 0)
                            {
                                _pointY = tempAxis.Zero.Y;
                            }
                            else
                            {
                                _pointY = tempAxis.Zero.Y - (_y-j);
                            }
                            rect = new RectangleF(new PointF(p, _pointY), size);
                        }
                        // FigurePoint gets the left edge with either the rectangle's y or y − _y.
                        // The choice depends on the sign of YValue and on whether the X axis is at
                        // the bottom or the top. For any other axis direction, FigurePoint is left
                        // unchanged.
                        if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            if (tempSeriesItem.YValue < 0) tempSeriesItem.FigurePoint = new PointF(p, _pointY - _y);
                            else tempSeriesItem.FigurePoint = new PointF(p, _pointY);
                        }
                        else if (tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            if (tempSeriesItem.YValue < 0) tempSeriesItem.FigurePoint = new PointF(p, _pointY);
                            else tempSeriesItem.FigurePoint = new PointF(p, _pointY - _y);
                        }

                        tempRect.SetValue(rect, MaxIndex);

                        // Corners are stored only for bars with a non-zero height: the front face
                        // on pass 0 and the back face on the last pass.
                        if (_y != 0)
                        {
                            if (j == 0)
                            {
                                _tempTop = new PointF(rect.X, rect.Y);
                                _temprightTop = new PointF(rect.X + rect.Width, rect.Y);
                                _tempBottomTop = new PointF(rect.X + rect.Width, rect.Y + rect.Height);
                                _tempTopTop = new PointF(rect.X, rect.Y + rect.Height);

                                tempTop.SetValue(_tempTop, MaxIndex);
                                temprightTop.SetValue(_temprightTop, MaxIndex);
                                tempBottomTop.SetValue(_tempBottomTop, MaxIndex);
                                tempTopTop.SetValue(_tempTopTop, MaxIndex);
                            }
                            else if (j == (_depth - 1))
                            {
                                _tempBottom = new PointF(rect.X, rect.Y);
                                _temprightBottom = new PointF(rect.X + rect.Width, rect.Y);
                                _tempBottomBottom = new PointF(rect.X + rect.Width, rect.Y + rect.Height);
                                _tempTopBottom = new PointF(rect.X, rect.Y + rect.Height);

                                tempBottom.SetValue(_tempBottom, MaxIndex);
                                temprightBottom.SetValue(_temprightBottom, MaxIndex);
                                tempBottomBottom.SetValue(_tempBottomBottom, MaxIndex);
                                tempTopBottom.SetValue(_tempTopBottom, MaxIndex);
                            }
                        }

                        // Hidden items still get a rectangle and a FigurePoint, but nothing is
                        // drawn for them.
                        if (tempSeriesItem.Visible)
                        {
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            // Pass 0 fills the front face and outlines it only when the bar is
                            // wider than 5. Middle passes draw just a shadow-coloured outline,
                            // which forms the 3D side. The last pass joins the corners in 3D,
                            // fills again with the gradient reversed (270 instead of 90) and
                            // always outlines. With one pass only this branch runs.
                            if (j == 0)
                            {
                                if (tempSeriesItem.Column.DesignType == AreaDesignType.Default)
                                {
                                    g.FillRectangle(tempSol, tempRect[MaxIndex]);
                                }
                                else if (tempSeriesItem.Column.DesignType == AreaDesignType.Gradation)
                                {
                                    // LinearGradientBrush throws for a zero-width or zero-height
                                    // rectangle. The empty catch leaves such bars unfilled and
                                    // lets the outline still be drawn.
                                    try
                                    {
                                        using (System.Drawing.Drawing2D.LinearGradientBrush lgb =
                                            new System.Drawing.Drawing2D.LinearGradientBrush(tempRect[MaxIndex],
                                            Colors.GraphColorItems.MainColor,
                                            Colors.GraphColorItems.ShadowColor, 90.0f))
                                        g.FillRectangle(lgb, tempRect[MaxIndex]);
                                    }
                                    catch { }
                                }
                                else if (tempSeriesItem.Column.DesignType == AreaDesignType.Dark)
                                {
                                    g.FillRectangle(tempShadowSol, tempRect[MaxIndex]);
                                }
                                else if (tempSeriesItem.Column.DesignType == AreaDesignType.Shadow)
                                {
                                    // The offset shadow, 3 units right and down in black with
                                    // alpha 90, is drawn only in 2D. In 3D the Shadow design is
                                    // just the main fill.
                                    if (!_seriesList.IsShow3D)
                                    {
                                        RectangleF _shadowRect = new RectangleF(tempRect[MaxIndex].X + 3, tempRect[MaxIndex].Y + 3, tempRect[MaxIndex].Width, tempRect[MaxIndex].Height);
                                        using (SolidBrush sb = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                        {
                                            g.FillRectangle(sb, _shadowRect);
                                        }
                                    }
                                    g.FillRectangle(tempSol, tempRect[MaxIndex]);
                                }
                                if (maxWidth > 5)
                                {
                                    g.DrawRectangle(tempOutLinePen, tempRect[MaxIndex].X, tempRect[MaxIndex].Y, tempRect[MaxIndex].Width, tempRect[MaxIndex].Height);
                                }
                            }
                            else if (j == (_depth - 1))
                            {
                                // These lines connect front and back corners recorded on pass 0
                                // and on this pass.
                                if (_seriesList.IsShow3D)
                                {
                                    g.DrawLine(tempOutLinePen, tempTop[MaxIndex], tempBottom[MaxIndex]);
                                    g.DrawLine(tempOutLinePen, temprightTop[MaxIndex], temprightBottom[MaxIndex]);
                                    g.DrawLine(tempOutLinePen, tempBottomTop[MaxIndex], tempBottomBottom[MaxIndex]);
                                }

                                if (tempSeriesItem.Column.DesignType == AreaDesignType.Default)
                                {
                                    g.FillRectangle(tempSol, tempRect[MaxIndex]);
                                }
                                else if (tempSeriesItem.Column.DesignType == AreaDesignType.Gradation)
                                {
                                    try
                                    {
                                        using (System.Drawing.Drawing2D.LinearGradientBrush lgb =
                                            new System.Drawing.Drawing2D.LinearGradientBrush(tempRect[MaxIndex],
                                            Colors.GraphColorItems.MainColor,
                                            Colors.GraphColorItems.ShadowColor, 270.0f))
                                        g.FillRectangle(lgb, tempRect[MaxIndex]);
                                    }
                                    catch { }
                                }
                                else if (tempSeriesItem.Column.DesignType == AreaDesignType.Dark)
                                {
                                    g.FillRectangle(tempShadowSol, tempRect[MaxIndex]);
                                }
                                else if (tempSeriesItem.Column.DesignType == AreaDesignType.Shadow)
                                {
                                    if (!_seriesList.IsShow3D)
                                    {
                                        RectangleF _shadowRect = new RectangleF(tempRect[MaxIndex].X + 3, tempRect[MaxIndex].Y + 3, tempRect[MaxIndex].Width, tempRect[MaxIndex].Height);
                                        using (SolidBrush sb = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                        {
                                            g.FillRectangle(sb, _shadowRect);
                                        }
                                    }
                                    g.FillRectangle(tempSol, tempRect[MaxIndex]);
                                }

                                g.DrawRectangle(tempOutLinePen, tempRect[MaxIndex].X, tempRect[MaxIndex].Y,
                                    tempRect[MaxIndex].Width, tempRect[MaxIndex].Height);
                            }
                            else
                            {
                                // Middle 3D passes outline each rectangle in the shadow colour,
                                // building the bar's depth.
                                g.DrawRectangle(tempShadowPen, tempRect[MaxIndex].X, tempRect[MaxIndex].Y,
                                    tempRect[MaxIndex].Width, tempRect[MaxIndex].Height);
                            }
                        }
                        MaxIndex++;
                    }
                }

                // Balloons are placed after the last pass so they are drawn over every bar. Each
                // balloon is centred horizontally on the item's rectangle and sits on its top or
                // bottom edge, chosen by the value's sign and the X axis side. Any other direction
                // uses the top.
                if (j == (_depth - 1))
                {
                    IEnumerator ballEnumerator = tempseries.items.GetEnumerator();
                    for (int i = 0; i < tempseries.items.Count; i++)
                    {
                        if (ballEnumerator.MoveNext())
                        {
                            SeriesItem tempSeriesItem = (SeriesItem)ballEnumerator.Current;
                            if (tempSeriesItem.Visible)
                            {
                                if (tempSeriesItem.Balloon != null)
                                {
                                    tempSeriesItem.Balloon.X = tempRect[i].Left + tempRect[i].Width / 2;
                                    if (tempSeriesItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        tempSeriesItem.Balloon.Y = tempRect[i].Top;
                                    }
                                    else if (tempSeriesItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        tempSeriesItem.Balloon.Y = tempRect[i].Bottom;
                                    }
                                    else if (tempSeriesItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        tempSeriesItem.Balloon.Y = tempRect[i].Bottom;
                                    }
                                    else if (tempSeriesItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        tempSeriesItem.Balloon.Y = tempRect[i].Top;
                                    }
                                    else
                                    {
                                        tempSeriesItem.Balloon.Y = tempRect[i].Top;
                                    }
                                    BallonoDrawer BD = new BallonoDrawer(tempSeriesItem.Balloon);
                                    // The balloon drawer returns the Graphics to use from here on,
                                    // which replaces g.
                                    g = BD.DrawBalloon(g);
                                }
                            }
                        }
                    }
                }
            }

            // Returns the shared Graphics, including any replacement made by the balloon drawer.
            return g;
        }

        /// <summary>
        /// 可変棒グラフの幅の算出
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            // A Custom width greater than 0 is returned as is and leaves the series width
            // untouched. A Custom width of 0 or less falls through to the uncapped 3/5 rule below.
            if (item.Column.Width > 0 && item.Column.WidthType == ColumnWidthType.Custom)
            {
                return item.Column.Width;
            }
            float width = 0.0f;
            float _unitpixel = tempFactor.XAxis.UnitPixel;
            // The slot is a full UnitPixel on a string axis, and UnitPixel / Interval on number
            // and date axes.
            if (tempFactor.XAxis.DataType == AxisDataType.DateTime || tempFactor.XAxis.DataType == AxisDataType.Number)
            {
                _unitpixel = (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
            }

            int tempVCount = valCount;
            // In 3D, and for Bar or Gantt series, bars do not share the slot, so the divisor is 1.
            if (_seriesList.IsShow3D || tempseries.ChartType == ChartType.Bar || tempseries.ChartType == ChartType.Gantt)
            {
                tempVCount = 1;
            }
            // The default width is 3/5 of the slot split across the bars, e.g. slot 60 with 3 bars
            // gives 60 × 3 / 5 / 3 = 12. Because _unitpixel is a float, a count of 0 gives
            // infinity rather than an exception.
            width = _unitpixel * 3 / 5 / tempVCount;
            if (item.Column.WidthType == ColumnWidthType.Default)
            {
                // Default widths are capped at Figures.ColumnValueRecWidth.
                if (width > Figures.ColumnValueRecWidth)
                {
                    width = Figures.ColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                // Tight fills each share minus 2, e.g. 60 / 3 − 2 = 18. In 3D with stacking it
                // uses 7/9 of the share instead.
                width = _unitpixel / tempVCount - 2;
                if (_seriesList.IsShow3D && _seriesList.StackType != StackType.None)
                {
                    width = _unitpixel * 7 / 9 / tempVCount;
                }
            }
            // Written onto the series, so the series keeps the width computed for the last item
            // drawn.
            tempseries.Column.Width = width;
            return width;
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public override void Dispose()
        {
            // Releases the current item's pens and brushes. DrawGraph calls this before creating
            // each item's set, so only the last item's objects stay live afterwards.
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
        }

		public AxisFactors TempFactor
		{
			// Returns the axis factors from the most recent DrawGraph call, or null before the
			// first call.
			get {return tempFactor ;}
		}
    }
}
