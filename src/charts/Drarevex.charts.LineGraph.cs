


/*
 * Draws one data series as a line or area chart on a shared Graphics, either flat in 2D or as
 * stacked depth layers that build a 3D extrusion. DrawGraph picks the series' Y axis and maps each
 * item to a pixel point using numeric, date, calendar-month or scale-break rules. For each layer
 * it draws segments and per-segment area quads, then an optional single area polygon, then
 * markers, and on the last layer balloons. The pens and brushes it uses live in fields shared with
 * the base class; they are replaced for each item and released by Dispose. It reads tempseries,
 * _seriesList and g, so those must be set before it runs, and TempFactor only has a value
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;



using System.Collections.Generic;
using System.Drawing;


namespace Drarevex.charts
{
	/// <summary>
	/// Implements ICoordinate and reports a vertical coordinate layout. All drawing happens in
	/// DrawGraph, which writes into the shared Graphics g and into pens and brushes held in
	/// inherited fields.
	/// </summary>
	internal sealed class LineGraph : BaseGraph, ICoordinate
	{
		/// <summary>
		/// Returns a constant; the answer does not depend on the series or any chart setting.
		/// </summary>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}
		/// <summary>
		/// Constant vertical direction: item values are measured along the Y axis and items are
		/// placed along X, which matches the point mapping in DrawGraph.
		/// </summary>
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Vertical;
		}

		/// <summary>
		/// Axis settings taken from _seriesList.AxisFactor at the start of each DrawGraph call and
		/// exposed through TempFactor; null until the first call.
		/// </summary>
		private AxisFactors tempFactor;
		/// <summary>
		/// Bitmap loaded for Image markers. The previous bitmap is disposed before each reload, and
		/// Dispose releases the last one.
		/// </summary>
		private System.Drawing.Bitmap PointImage;
		/// <summary>
		/// Outline pen for the current marker, rebuilt for each item in the marker pass and
		/// disposed at the end of that item.
		/// </summary>
		private System.Drawing.Pen PenPoint;
		/// <summary>
		/// Fill brush for the current marker, rebuilt for each item in the marker pass; Dispose
		/// releases the one left from the last item.
		/// </summary>
		private System.Drawing.SolidBrush SolPoint;

		/// <summary>
		/// Works layer by layer. For each depth layer m it computes every point, draws segments and
		/// per-segment areas, optionally fills the whole area at once, and draws markers; balloons
		/// are placed only on the last layer. Returns the Graphics it drew on.
		/// </summary>
		public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			// Index into tempPoint for the current item. It advances with each enumerated item, so
			// it tracks i in both item passes.
			int j = 0;
			// Number of layers drawn: ThreeDstepDepth in 3D, otherwise 1, so a 2D chart makes a
			// single pass with m at 0.
			float DepthNumber = 0;
			float fxValue = 0;
			float fyValue = 0;
			float fpx = 0;
			// Depth offset of this series in 3D: 0 for the last series in SeriesCollection and
			// negative for earlier ones.
			float fpxZero = 0;
			// Set by each item's colour check. After the first pass it holds the value for the
			// last enumerated item, and that value decides whether the whole-series area fill
			// runs.
			bool istempcolor = false;

			tempFactor = this._seriesList.AxisFactor;

			Axis Figure = new Axis(AxisType.Ytype);

			// AxisIndex 0 plots against the main Y axis. Any other index n uses AxisItems[n - 1],
			// so AxisIndex 2 maps to AxisItems[1].
			if(tempseries.AxisIndex == 0)
			{
				Figure = tempFactor.YAxis;
			}
			else
			{
				Figure = tempFactor.AxisItems[tempseries.AxisIndex - 1];
			}

            // One pixel point per item. It is filled in the first pass and reused by the area,
            // marker and balloon passes of the same layer.
            System.Drawing.PointF[] tempPoint = new System.Drawing.PointF[tempseries.items.Count];
            // bakPoint and linePoint hold the 3D end faces at the last and first item. Slots 0 and
            // 1 are set on layer 0 and slots 2 and 3 on the last layer, so both layers must run
            // before a face is drawn.
            System.Drawing.PointF[] bakPoint = new System.Drawing.PointF[4];
            System.Drawing.PointF[] linePoint = new System.Drawing.PointF[4];
			// White fill for the hollow marker types Circle, Rectangle and Triangle.
			WhiteSol = new System.Drawing.SolidBrush(Color.White);
            // Area polygon: a 4-point quad per segment in the per-item path, replaced by a
            // 2n-point outline when the whole-series path runs.
            System.Drawing.PointF[] tempPoint1 = new System.Drawing.PointF[4];
            // Floor under a 3D area, built from the baseline corners of both end faces.
            System.Drawing.PointF[] shadow = new System.Drawing.PointF[4];

			if(this._seriesList.IsShow3D)
			{
				DepthNumber = tempFactor.ThreeDstepDepth;
				// With 3 series, ColumnIndex 0 gives -2, 1 gives -1 and 2 gives 0. Terms such as
				// (fpxZero - 1) * DepthNumber then push earlier series further right and up, so
				// they are drawn behind later ones.
				fpxZero = ColumnIndex + 1 - this._seriesList.SeriesCollection.Count;
			}
			else
			{
				DepthNumber = 1;
				// In 2D the offsets collapse: (fpxZero - 1) * DepthNumber is -1, which still moves
				// every point up by one pixel.
				fpxZero = 0;
			}

			// Each layer m redraws the series m pixels lower and further left: by m on a category
			// axis and by 2m on a numeric one. The extrusion is built from these stacked copies.
			for(int m = 0; m < DepthNumber; m++)
			{
				j = 0;

				// Counts the NaN points after the first one in a run of missing values, so a null
				// connector can reach back to the last valid point.
				int myindex = 0;
				// Items are walked with an enumerator alongside the counter i. i drives the cap
				// choice and the index checks, while j indexes tempPoint.
				using(IEnumerator<SeriesItem> I = this.tempseries.items.GetEnumerator())
				{
					for(int i = 0; i < tempseries.items.Count; i++)
					{
                        if (I.MoveNext())
                        {
                            SeriesItem cInterval = (SeriesItem)I.Current;
                            // An item colour overrides the series colour for this item only. It
                            // also sets istempcolor, which sends the area drawing to the
                            // per-segment path.
                            if (cInterval.ItemColor == Color.Empty)
                            {
                                istempcolor = false;
                                Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType);
                            }
                            else
                            {
                                istempcolor = true;
                                Colors = new GraphColor(cInterval.ItemColor, tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType);
                            }

                            // The shared pens and brushes are replaced for every item, and the
                            // previous ones are disposed first; Dispose releases the last set.
                            if (tempPen != null) tempPen.Dispose();
                            if (tempShadowPen != null) tempShadowPen.Dispose();
                            if (tempOutLinePen != null) tempOutLinePen.Dispose();
                            tempPen = new Pen(Colors.GraphColorItems.MainColor);
                            tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                            // Outline width is the line width less half of it, so a width of 4
                            // gives 2. Marker outlines later reuse this width.
                            tempOutLinePen.Width = tempseries.Line.LineWidth - (tempseries.Line.LineWidth / 2);

                            // Area series draw their top edge with a plain 2-pixel pen; only plain
                            // lines take the configured dash, cap and width.
                            if (tempseries.AreaType != AreaType.LineArea)
                            {
                                tempPen.DashCap = tempseries.Line.DashCap;
                                tempPen.DashStyle = tempseries.Line.DashStyle;
                                tempPen.Width = tempseries.Line.LineWidth;
                            }
                            else
                            {
                                tempPen.Width = 2;
                            }

                            // The shadow pen keeps its default width. It draws segments for the
                            // Dark design and supplies the connector colour for Dark gaps.
                            if (tempseries.AreaType != AreaType.LineArea)
                            {
                                tempShadowPen.DashCap = tempseries.Line.DashCap;
                                tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                            }

                            if (tempSol != null) tempSol.Dispose();
                            if (tempShadowSol != null) tempShadowSol.Dispose();
                            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                            // Labels without a colour take the outline colour. This writes into
                            // the item itself, so the colour stays on later draws.
                            if (cInterval.Label.ForeColor == Color.Empty) cInterval.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

                            // Both the Y and the X value are checked with the main Y axis's
                            // logarithmic flag and base.
                            double yCheck = ChartUtility.CheckDataValidation4(cInterval.YValue.ToString(),
                                _seriesList.AxisFactor.YAxis.Logarithmic, _seriesList.AxisFactor.YAxis.LogBase); // 값
                            double xCheck = ChartUtility.CheckDataValidation4(cInterval.XValue.ToString(),
                                _seriesList.AxisFactor.YAxis.Logarithmic, _seriesList.AxisFactor.YAxis.LogBase);
                            // Pixel offset is value times pixels per axis interval, signed by the
                            // direction flag. A value of 30 with UnitPixel 40 and Interval 10
                            // gives 120 pixels. The DateTime and scale-break blocks below may
                            // overwrite it.
                            float YLength = (float)((float)tempFactor.FlagDirectionTop * ((float)yCheck * (Convert.ToSingle(Figure.UnitPixel) / Figure.Interval)));
                            // Same mapping along X, using the X axis scale and FlagDirectionRight.
                            // On a String X axis this value is ignored in favour of the category
                            // slot.
                            float pxTemp = (float)((float)tempFactor.FlagDirectionRight * ((float)xCheck * (Convert.ToSingle(tempFactor.XAxis.UnitPixel) / tempFactor.XAxis.Interval)));

                            string yDatetime = "";
                            string xDatetime = "";

                            // DateTime axes measure from MinUnitDateTimeValue: whole days for
                            // DateType.Day, otherwise total minutes. For example, 1 day 2 hours 3
                            // minutes gives 1440 + 120 + 3 = 1563 units before scaling by
                            // UnitPixel / Interval.
                            if (Figure.DataType == AxisDataType.DateTime)
                            {
                                // The value passes through a validated string and DateTime.Parse,
                                // so parsing follows the current culture's date format.
                                yDatetime = ChartUtility.CheckDateTimeDataValidation(cInterval.YDateTimeValue.ToString());

                                System.TimeSpan ts = DateTime.Parse(yDatetime) - Figure.MinUnitDateTimeValue;

                                if (Figure.DateType == DateType.Day)
                                {
                                    YLength = (float)tempFactor.FlagDirectionTop * (Convert.ToSingle(ts.Days * (Convert.ToSingle(Figure.UnitPixel) / Figure.Interval)));
                                }
                                else
                                {
                                    YLength = (float)tempFactor.FlagDirectionTop * (Convert.ToSingle(((ts.Days * 24 * 60) + (ts.Hours * 60) + ts.Minutes) * (Convert.ToSingle(Figure.UnitPixel) / Figure.Interval)));
                                }

                                // Month and Quarter labels replace the span with a calendar walk:
                                // one UnitPixel for each month before the item's month, then a
                                // share of the item's month by day. From a minimum of 1 January,
                                // 15 March with UnitPixel 30 gives 30 + 30 + 15 * 30 / 31, about
                                // 74.5 pixels.
                                if (Figure.DateTimeLabelType == DateTimeLabelType.Month || Figure.DateTimeLabelType == DateTimeLabelType.Quarter)
                                {
                                    ts = cInterval.YDateTimeValue - Figure.MinUnitDateTimeValue;
                                    DateTime DTt1 = new DateTime(cInterval.YDateTimeValue.Year, cInterval.YDateTimeValue.Month, 1);
                                    DateTime DTt2 = DTt1.AddMonths(1);
                                    // Last day of the item's month; the walk stops once a month
                                    // step reaches or passes it.
                                    DateTime DTt3 = DTt2.AddDays(-1);
                                    YLength = 0;

                                    for (DateTime DTt = Figure.MinUnitDateTimeValue; DTt < DTt3; DTt = DTt.AddMonths(1))
                                    {
                                        // Any month other than the item's own adds a full
                                        // UnitPixel, whatever its length in days.
                                        if (DTt.Month != DTt3.Month || DTt.Year != DTt3.Year)
                                        {
                                            YLength = YLength + (float)tempFactor.FlagDirectionTop * (Convert.ToSingle(Figure.UnitPixel));
                                        }
                                        else
                                        {
                                            DTt1 = new DateTime(DTt.Year, DTt.Month, 1);
                                            DateTime DTtNext = DTt1.AddMonths(1);
                                            DateTime DTtLast = DTtNext.AddDays(-1);
                                            // In the item's own month the share is day divided by
                                            // days in that month, so day 15 of a 30-day month adds
                                            // half a UnitPixel.
                                            YLength = YLength + (float)tempFactor.FlagDirectionTop * (Convert.ToSingle(cInterval.YDateTimeValue.Day * (Convert.ToSingle(Figure.UnitPixel) / DTtLast.Day)));
                                        }
                                    }
                                }
                            }

                            // The X axis follows the same day, minute and month rules, measured
                            // from its own MinUnitDateTimeValue and signed by FlagDirectionRight.
                            if (this.tempFactor.XAxis.DataType == AxisDataType.DateTime)
                            {
                                xDatetime = ChartUtility.CheckDateTimeDataValidation(cInterval.XDateTimeValue.ToString());

                                TimeSpan ts = DateTime.Parse(xDatetime) - tempFactor.XAxis.MinUnitDateTimeValue;

                                if (tempFactor.XAxis.DateType == DateType.Day)
                                {
                                    pxTemp = (float)tempFactor.FlagDirectionRight * (Convert.ToSingle(ts.Days * (Convert.ToSingle(tempFactor.XAxis.UnitPixel) / tempFactor.XAxis.Interval)));
                                }
                                else
                                {
                                    pxTemp = (float)tempFactor.FlagDirectionRight * Convert.ToSingle((ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) * (Convert.ToSingle(tempFactor.XAxis.UnitPixel) / tempFactor.XAxis.Interval));
                                }

                                // The label type is read through _seriesList.AxisFactor, the
                                // object tempFactor was taken from at the start of the call.
                                if (_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
                                {
                                    ts = cInterval.XDateTimeValue - tempFactor.XAxis.MinUnitDateTimeValue;
                                    DateTime DTt1 = new DateTime(cInterval.XDateTimeValue.Year, cInterval.XDateTimeValue.Month, 1);
                                    DateTime DTt2 = DTt1.AddMonths(1);
                                    DateTime DTt3 = DTt2.AddDays(-1);
                                    pxTemp = 0;

                                    for (DateTime DTt = tempFactor.XAxis.MinUnitDateTimeValue; DTt < DTt3; DTt = DTt.AddMonths(1))
                                    {
                                        if (DTt.Month != DTt3.Month || DTt.Year != DTt3.Year)
                                        {
                                            pxTemp = pxTemp + (float)tempFactor.FlagDirectionRight * (Convert.ToSingle(tempFactor.XAxis.UnitPixel));
                                        }
                                        else
                                        {
                                            DTt1 = new DateTime(DTt.Year, DTt.Month, 1);
                                            DateTime DTtNext = DTt1.AddMonths(1);
                                            DateTime DTtLast = DTtNext.AddDays(-1);
                                            pxTemp = pxTemp + (float)tempFactor.FlagDirectionRight * (Convert.ToSingle(cInterval.XDateTimeValue.Day * (Convert.ToSingle(tempFactor.XAxis.UnitPixel) / DTtLast.Day)));
                                        }
                                    }
                                }
                            }

                            // With scale breaks on, each range in Figure.AxisScaleRanges is
                            // checked in order, and a later match overwrites the YLength set by an
                            // earlier one. TempoutputValue starts at the first range's start and
                            // then adds each later start minus the previous range's end.
                            if (_seriesList.AxisFactor.IsScaleBreak)
                            {
                                float TempoutputValue = 0;
                                int tempBreakCount = 0;
                                float BreakEndvalue = 0;
                                foreach (AxisScaleRange tempRange in Figure.AxisScaleRanges)
                                {
                                    if (tempBreakCount == 0)
                                    {
                                        TempoutputValue = TempoutputValue + (float)tempRange.RangeStart;
                                        BreakEndvalue = (float)tempRange.RangeEnd;
                                    }
                                    else
                                    {
                                        TempoutputValue = TempoutputValue + (float)(tempRange.RangeStart) - BreakEndvalue;
                                        BreakEndvalue = (float)tempRange.RangeEnd;
                                    }

                                    // A value inside a range plots at TempoutputValue itself; a
                                    // value above a range plots at TempoutputValue plus its excess
                                    // over RangeEnd. With ranges 0-100 and 500-600, a value of 650
                                    // ends at 400 + 50 = 450 units.
                                    if ((cInterval.YValue >= tempRange.RangeStart) && (cInterval.YValue <= tempRange.RangeEnd))
                                    {
                                        yCheck = ChartUtility.CheckDataValidation2(TempoutputValue.ToString());
                                        YLength = (float)((float)tempFactor.FlagDirectionTop * ((float)yCheck * (Convert.ToSingle(Figure.UnitPixel) / Figure.Interval)));
                                    }
                                    else if (cInterval.YValue > tempRange.RangeEnd)
                                    {
                                        yCheck = ChartUtility.CheckDataValidation2(Convert.ToString(TempoutputValue + (cInterval.YValue - tempRange.RangeEnd)));
                                        YLength = (float)((float)tempFactor.FlagDirectionTop * ((float)yCheck * (Convert.ToSingle(Figure.UnitPixel) / Figure.Interval)));
                                    }
                                    tempBreakCount = tempBreakCount + 1;
                                }
                            }

                            // X placement: a String axis centres item j in its category slot, so
                            // UnitPixel 50 and j 2 give 125 pixels; other axes use pxTemp. In 3D
                            // both also shift by the series depth offset.
                            if (this._seriesList.IsShow3D)
                            {
                                if (tempFactor.XAxis.DataType == AxisDataType.String)
                                {
                                    fxValue = Figure.Zero.X + ((float)tempFactor.XAxis.UnitPixel * j + (float)tempFactor.XAxis.UnitPixel / 2) * (float)tempFactor.FlagDirectionRight - (fpxZero - 1) * DepthNumber;
                                }
                                else
                                {
                                    // Numeric axes subtract m here and again when the point is
                                    // stored, so layer m sits 2m pixels left.
                                    fxValue = Figure.Zero.X + (pxTemp - m - (fpxZero - 1) * DepthNumber);
                                }
                            }
                            else
                            {
                                if (tempFactor.XAxis.DataType == AxisDataType.String)
                                {
                                    fxValue = Figure.Zero.X + ((float)tempFactor.XAxis.UnitPixel * j + (float)tempFactor.XAxis.UnitPixel / 2) * (float)tempFactor.FlagDirectionRight;
                                }
                                else
                                {
                                    fxValue = Figure.Zero.X + (pxTemp - m);
                                }
                            }

                            // Y is measured from Figure.Zero.Y, so with a positive
                            // FlagDirectionTop a larger YLength moves the point up the screen. The
                            // + m term moves each later layer one pixel down.
                            fyValue = Figure.Zero.Y - (YLength - m - (fpxZero - 1) * DepthNumber);
                            // tempPoint takes x less m once more, so on layer m the drawn point
                            // and FigurePoint differ by m; on layer 0 they coincide.
                            tempPoint.SetValue(new PointF(fxValue - m, fyValue), j);

                            // Written on every layer before any drawing that could fail, so after
                            // the call it holds the last layer's position.
                            cInterval.FigurePoint = new PointF(fxValue, fyValue);

                            // The first segment is drawn when i is 1, starting from point 0, so
                            // that is where the configured start cap goes; every other segment
                            // gets NoAnchor.
                            if (i == 1)
                            {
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

                            // The last segment ends at the last item, which takes the configured
                            // end cap.
                            if (i == tempseries.items.Count - 1)
                            {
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

                            // Any exception while drawing this item is swallowed by the outer
                            // catch. One bad item loses the rest of its drawing, and the pass goes
                            // on with the next item.
                            try
                            {
                                // Per-segment area path, used when the series has NaN data or this
                                // item has its own colour, so each quad can skip gaps or take the
                                // item's colours.
                                if (tempseries.HasNanData || istempcolor)
                                {
                                    // A NaN point adds no quad, which leaves a gap in the area.
                                    if (!float.IsNaN(tempPoint[i].Y))
                                    {
                                        if (tempseries.AreaType == AreaType.LineArea)
                                        {
                                            // Area geometry is built only on the first and last
                                            // depth layers; middle layers add line copies only.
                                            if (m == 0 || m == DepthNumber - 1)
                                            {
                                                PointF zeroPosition = new PointF();
                                                // Both baselines start one depth above Zero.Y; the
                                                // 2D branch resets them to Zero.Y.
                                                float fZeroVertical = Figure.Zero.Y - DepthNumber;
                                                float fZeroStack = Figure.Zero.Y - DepthNumber;
                                                if (!this._seriesList.IsShow3D)
                                                {
                                                    fZeroVertical = Figure.Zero.Y;
                                                    fZeroStack = Figure.Zero.Y;
                                                    // In 2D the quad runs from the previous point to the
                                                    // current point widened one pixel to the right, then
                                                    // down to the zero line, so it overlaps the next
                                                    // quad by a pixel. For i of 0, reading tempPoint[i -
                                                    // 1] throws and the outer catch ends the item, so
                                                    // the first item adds no quad.
                                                    tempPoint1.SetValue(tempPoint[i - 1], 0);
                                                    tempPoint1.SetValue(new PointF( tempPoint[i].X + 1,tempPoint[i].Y), 1);
                                                    tempPoint1.SetValue(new PointF( tempPoint[i].X + 1, fZeroVertical), 2);
                                                    tempPoint1.SetValue(new PointF(tempPoint[i - 1].X, fZeroVertical), 3);
                                                }
                                                else
                                                {
                                                    float fZeroDepth = fpxZero;

                                                    int divideArea = 1;

                                                    // Layer 0 fixes its baseline at Zero.Y + (fpxZero -
                                                    // 1) * DepthNumber. With depth 10 and the first of 3
                                                    // series that is Zero.Y - 30.
                                                    if (m == 0)
                                                    {
                                                        zeroPosition = new PointF(tempPoint[i].X, fZeroStack + fZeroDepth * (DepthNumber));
                                                        if (i == 0)
                                                        {
                                                            linePoint.SetValue(tempPoint[0], 0);
                                                            linePoint.SetValue(zeroPosition, 1);
                                                        }
                                                        if (i == tempPoint.Length - 1)
                                                        {
                                                            bakPoint.SetValue(tempPoint[tempPoint.Length - 1], 0);
                                                            bakPoint.SetValue(zeroPosition, 1);
                                                        }
                                                    }
                                                    // The last layer's baseline sits one depth lower, at
                                                    // Zero.Y + fpxZero * DepthNumber, which is Zero.Y -
                                                    // 20 in the same example.
                                                    if (m == DepthNumber - 1)
                                                    {
                                                        zeroPosition = new PointF(tempPoint[i].X, fZeroVertical + ((float)fZeroDepth + (float)divideArea) * DepthNumber);
                                                        // At the first item the left end face is complete:
                                                        // the layer-0 point and its baseline, then the
                                                        // last-layer baseline and point.
                                                        if (i == 0)
                                                        {
                                                            linePoint.SetValue(zeroPosition, 2);
                                                            linePoint.SetValue(tempPoint[0], 3);

                                                            // The face is filled and outlined for a right-hand
                                                            // axis. Otherwise only its last-layer edge is drawn,
                                                            // plus the fill and outline when the series uses a
                                                            // secondary axis.
                                                            if (Figure.Direction == AxisDirection.Right)
                                                            {
                                                                g.FillPolygon(tempShadowSol, linePoint, FillMode.Winding);
                                                                g.DrawPolygon(tempOutLinePen, linePoint);
                                                            }
                                                            else
                                                            {
                                                                if (tempseries.AxisIndex > 0)
                                                                {
                                                                    g.FillPolygon(tempShadowSol, linePoint, FillMode.Winding);
                                                                    g.DrawPolygon(tempOutLinePen, linePoint);
                                                                }
                                                                g.DrawLine(tempOutLinePen, linePoint[2], linePoint[3]);
                                                            }
                                                            // Collects the baseline corners at both ends,
                                                            // forming the floor quad under the area.
                                                            shadow.SetValue(linePoint[1], 0);
                                                            shadow.SetValue(linePoint[2], 1);
                                                        }
                                                        if (i == tempPoint.Length - 1)
                                                        {
                                                            bakPoint.SetValue(zeroPosition, 2);
                                                            bakPoint.SetValue(tempPoint[tempPoint.Length - 1], 3);
                                                            shadow.SetValue(bakPoint[2], 2);
                                                            shadow.SetValue(bakPoint[1], 3);

                                                            // The floor is filled when the X axis sits at the
                                                            // top or the Y axis minimum or maximum is negative.
                                                            // When series are stacked, only ColumnIndex 0 fills
                                                            // it.
                                                            if (tempFactor.XAxis.Direction == AxisDirection.Top || Figure.MinUnitValue < 0 || Figure.MaxUnitValue < 0)
                                                            {
                                                                if (this._seriesList.StackType == StackType.None)
                                                                {
                                                                    g.FillPolygon(tempShadowSol, shadow, FillMode.Winding);
                                                                }
                                                                else if (ColumnIndex == 0)
                                                                {
                                                                    g.FillPolygon(tempShadowSol, shadow, FillMode.Winding);
                                                                }
                                                            }



                                                            // The right end face mirrors the left one but is
                                                            // filled for a left-hand axis; other axes get the
                                                            // edge line, plus fill and outline on a secondary
                                                            // axis.
                                                            if (Figure.Direction == AxisDirection.Left)
                                                            {
                                                                g.FillPolygon(tempShadowSol, bakPoint, FillMode.Winding);
                                                                g.DrawPolygon(tempOutLinePen, bakPoint);
                                                            }
                                                            else
                                                            {
                                                                if (tempseries.AxisIndex > 0)
                                                                {
                                                                    g.FillPolygon(tempShadowSol, bakPoint, FillMode.Winding);
                                                                    g.DrawPolygon(tempOutLinePen, bakPoint);
                                                                }
                                                                g.DrawLine(tempOutLinePen, bakPoint[2], bakPoint[3]);
                                                            }
                                                        }
                                                    }
                                                    // The 3D quad drops both points to Zero.Y + fpxZero
                                                    // * DepthNumber, because ColumnIndex + 2 - series
                                                    // count equals fpxZero + 1; that is the last layer's
                                                    // baseline. At i of 0 the read of tempPoint[i - 1]
                                                    // throws after the face work above.
                                                    tempPoint1.SetValue(new PointF(tempPoint[i - 1].X, tempPoint[i - 1].Y), 0);
                                                    tempPoint1.SetValue(new PointF(tempPoint[i].X, tempPoint[i].Y), 1);
                                                    tempPoint1.SetValue(new PointF(tempPoint[i].X, fZeroStack + (ColumnIndex + 2 - this._seriesList.SeriesCollection.Count) * DepthNumber), 2);
                                                    tempPoint1.SetValue(new PointF(tempPoint[i - 1].X, fZeroStack + (ColumnIndex + 2 - this._seriesList.SeriesCollection.Count) * DepthNumber), 3);
                                                }



                                                // The gradient rectangle spans the first to the last
                                                // point. A zero width or height is replaced by 100
                                                // because LinearGradientBrush rejects an empty
                                                // rectangle. As for the whole series, the gradient
                                                // runs MainColor to ShadowColor, or through
                                                // LineAreaColors when two or more are set.
                                                if (tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
                                                {
                                                    // The spans come from the first and last points of
                                                    // the whole series, not from this quad. Points (10,
                                                    // 80) and (210, 80) give a rectangle 200 wide and,
                                                    // after the zero replacement, 100 high.
                                                    float MaxWidth = Math.Abs((tempPoint[0].X - tempPoint[tempPoint.Length - 1].X));
                                                    float MaxHeight = Math.Abs((tempPoint[0].Y - tempPoint[tempPoint.Length - 1].Y));

                                                    if (MaxWidth == 0)
                                                        MaxWidth = 100;

                                                    if (MaxHeight == 0)
                                                        MaxHeight = 100;

                                                    // The per-segment gradient runs at 270 degrees, and
                                                    // each quad gets its own brush over the same
                                                    // series-wide rectangle.
                                                    using (LinearGradientBrush tempILSB = new LinearGradientBrush(
                                                        new RectangleF(tempPoint[0].X, tempPoint[0].Y, MaxWidth, MaxHeight),
                                                        Colors.GraphColorItems.MainColor,
                                                        Colors.GraphColorItems.ShadowColor,
                                                        270,
                                                        false))
                                                    {
                                                        SetAreaColors(tempILSB, tempseries.Line.LineAreaColors);
                                                        // Only the last depth layer fills, so in 3D the area
                                                        // appears once, on the last layer's baseline.
                                                        if (m == DepthNumber - 1)
                                                        {
                                                            g.FillPolygon(tempILSB, tempPoint1, FillMode.Alternate);
                                                        }
                                                    }

                                                }
                                                else if (tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
                                                {
                                                    // The drop shadow is the quad moved 2 pixels right
                                                    // and 2 up. It is filled in translucent gray with
                                                    // alpha 200 beneath the main fill, in 2D only.
                                                    PointF[] shadowP = new PointF[tempPoint1.Length];
                                                    for (int shI = 0; shI < tempPoint1.Length; shI++)
                                                    {
                                                        shadowP.SetValue(new PointF(tempPoint1[shI].X + 2, tempPoint1[shI].Y - 2), shI);
                                                    }
                                                    if (m == DepthNumber - 1)
                                                    {
                                                        if (!this._seriesList.IsShow3D)
                                                        {
                                                            using (SolidBrush tempSolidBrush = new SolidBrush(Color.FromArgb(200, Color.Gray)))
                                                            {
                                                                g.FillPolygon(tempSolidBrush, shadowP, FillMode.Winding);
                                                            }
                                                        }
                                                        g.FillPolygon(tempSol, tempPoint1, FillMode.Winding);
                                                    }
                                                }
                                                else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                                                {
                                                    // Dark fills with the shadow colour, matching the
                                                    // shadow pen used for Dark line segments.
                                                    if (m == DepthNumber - 1) g.FillPolygon(tempShadowSol, tempPoint1, FillMode.Winding);
                                                }
                                                else
                                                {
                                                    if (m == DepthNumber - 1)
                                                    {
                                                        // Flat fill: if LineAreaColors has any entries, only
                                                        // the first is used, with tempseries.Transparency as
                                                        // alpha; SetAreaColors plays no part here.
                                                        if (tempseries.Line.LineAreaColors == null || tempseries.Line.LineAreaColors.Length <= 0)
                                                        {
                                                            g.FillPolygon(tempSol, tempPoint1, FillMode.Winding);
                                                        }
                                                        else
                                                        {
                                                            using (SolidBrush tempSolidBrush = new SolidBrush(Color.FromArgb(tempseries.Transparency, tempseries.Line.LineAreaColors[0])))
                                                            {
                                                                g.FillPolygon(tempSolidBrush, tempPoint1, FillMode.Winding);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Segments run from point i - 1 to point i, so the first item
                                // draws no line.
                                if (i > 0)
                                {
                                    // 3D edge layers and 2D area series draw their top edge with
                                    // tempPen. 2D lines and middle 3D layers take the branch
                                    // below, which handles line shadows and NaN gaps.
                                    if ((this._seriesList.IsShow3D && (m == 0 || m == DepthNumber - 1)) || (!this._seriesList.IsShow3D && tempseries.AreaType == AreaType.LineArea))
                                    {
                                        if (!float.IsNaN(tempPoint[i].Y))
                                        {
                                            g.DrawLine(tempPen, tempPoint[i - 1], tempPoint[i]);
                                        }
                                    }
                                    else
                                    {
                                        // The line shadow is a translucent black copy offset by
                                        // width - 2 on both axes, so width 5 gives 3 pixels right
                                        // and down. It is drawn before the segment, so the segment
                                        // covers it.
                                        if (!this._seriesList.IsShow3D && tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2)
                                        {
                                            using (Pen shadowEffectPen = new Pen(Color.FromArgb(40, Color.Black)))
                                            {
                                                shadowEffectPen.Width = tempseries.Line.LineWidth;
                                                if (i == 0)
                                                {
                                                    shadowEffectPen.StartCap = tempseries.Line.StartCap;
                                                }
                                                if (i == tempseries.items.Count - 1)
                                                {
                                                    shadowEffectPen.EndCap = tempseries.Line.EndCap;
                                                }

                                                float oFsetVlaue = tempseries.Line.LineWidth - 2;

                                                g.DrawLine(shadowEffectPen, new PointF(tempPoint[i - 1].X + oFsetVlaue, tempPoint[i - 1].Y + oFsetVlaue),
                                                   new PointF(tempPoint[i].X + oFsetVlaue, tempPoint[i].Y + oFsetVlaue));
                                            }
                                        }
                                        // A NaN on the previous point breaks the line. A run of
                                        // NaNs only increments myindex, and the first valid point
                                        // after the run is joined back to the last valid point
                                        // before it.
                                        if (float.IsNaN(tempPoint[i - 1].Y))
                                        {
                                            if (float.IsNaN(tempPoint[i].Y))
                                            {
                                                myindex += 1;
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // LineNullType Default leaves the gap empty; Dash,
                                                    // DashDot and Dot choose the connector's dash style.
                                                    if (tempseries.LineNullType != LineNullType.Default)
                                                    {
                                                        // The connector pen starts with an empty colour, and
                                                        // each branch below replaces it before drawing.
                                                        Pen dPen = new Pen(Color.Empty);

                                                        if (tempseries.LineNullType == LineNullType.Dash)
                                                            dPen.DashStyle = DashStyle.Dash;
                                                        else if (tempseries.LineNullType == LineNullType.DashDot)
                                                            dPen.DashStyle = DashStyle.DashDot;
                                                        else if (tempseries.LineNullType == LineNullType.Dot)
                                                            dPen.DashStyle = DashStyle.Dot;

                                                        if ((this._seriesList.IsShow3D && (m == 0 || m == DepthNumber - 1)) || (!this._seriesList.IsShow3D && tempseries.AreaType == AreaType.LineArea))
                                                        {
                                                            dPen.Color = (tempseries.LineNullColor == Color.Empty) ? tempOutLinePen.Color : tempseries.LineNullColor;
                                                            dPen.Width = tempOutLinePen.Width;
                                                            g.DrawLine(dPen, tempPoint[i - 2 - myindex], tempPoint[i]);
                                                        }
                                                        else
                                                        {
                                                            // Dark series take the connector colour and width
                                                            // from the shadow pen, others from the main pen; a
                                                            // set LineNullColor overrides the colour in both
                                                            // cases.
                                                            if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                                                            {
                                                                dPen.Color = (tempseries.LineNullColor == Color.Empty) ? tempShadowPen.Color : tempseries.LineNullColor;
                                                                dPen.Width = tempShadowPen.Width;
                                                                g.DrawLine(dPen, tempPoint[i - 2 - myindex], tempPoint[i]);
                                                            }
                                                            else
                                                            {
                                                                dPen.Color = (tempseries.LineNullColor == Color.Empty) ? tempPen.Color : tempseries.LineNullColor;
                                                                dPen.Width = tempPen.Width;
                                                                // With point 0 valid, points 1 and 2 NaN and point 3
                                                                // valid, myindex is 1 at i = 3, so the connector
                                                                // starts at tempPoint[3 - 2 - 1] = tempPoint[0]. A
                                                                // gap starting at item 0 gives a negative index,
                                                                // which the inner catch absorbs.
                                                                g.DrawLine(dPen, tempPoint[i - 2 - myindex], tempPoint[i]);
                                                            }
                                                        }
                                                        dPen.Dispose();
                                                    }
                                                }
                                                catch { }

                                                // The count resets once the connector is handled,
                                                // ready for the next gap.
                                                myindex = 0;
                                            }
                                        }
                                        else
                                        {
                                            // Unbroken segments use the shadow pen for the Dark
                                            // design and the main pen otherwise.
                                            if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                                            {
                                                g.DrawLine(tempShadowPen, tempPoint[i - 1], tempPoint[i]);
                                            }
                                            else
                                            {
                                                g.DrawLine(tempPen, tempPoint[i - 1], tempPoint[i]);
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }

                            // j advances even when drawing failed, which keeps the tempPoint
                            // indices aligned with the items.
                            j = j + 1;
                        }
					}
				}
				// Whole-series area path: when the series has no NaN flag and the last item had no
				// colour of its own, the area becomes one polygon instead of per-segment quads.
				if (!tempseries.HasNanData && !istempcolor)
				{
					if (tempseries.AreaType == AreaType.LineArea)
					{
                        // Holds 2n points: n baseline points followed by the data points in
                        // reverse. Three items give z0, z1, z2, p2, p1, p0, which closes the shape
                        // along the baseline.
                        tempPoint1 = new PointF[tempPoint.Length * 2];
                        shadow = new PointF[4];

						// As in the per-item path, only edge layers build geometry and only the
						// last layer fills.
						if (m == 0 || m == DepthNumber - 1)
						{
							for(int i=0; i < tempPoint.Length;i ++)
							{
								PointF zeroPosition = new PointF();
								float fZeroVertical =  Figure.Zero.Y - DepthNumber;
								float fZeroStack =  Figure.Zero.Y - DepthNumber;
								if(!this._seriesList.IsShow3D)
								{
									fZeroVertical = Figure.Zero.Y;
									fZeroStack    = Figure.Zero.Y;
									// In 2D each baseline point drops straight down to Zero.Y.
									zeroPosition = new PointF(tempPoint[i].X, fZeroVertical);
								}
								else
								{
									float fZeroDepth = fpxZero;

									int divideArea = 1;

									if(m == 0)
									{
										zeroPosition=new PointF(tempPoint[i].X,fZeroStack + fZeroDepth * (DepthNumber));
										if(i==0)
										{
											linePoint.SetValue(tempPoint[0],0);
											linePoint.SetValue(zeroPosition,1);
										}
										if(i==tempPoint.Length -1 )
										{
											bakPoint.SetValue(tempPoint[tempPoint.Length-1],0);
											bakPoint.SetValue(zeroPosition,1);
										}
									}
									if(m == DepthNumber - 1 )
									{
										zeroPosition=new PointF(tempPoint[i].X,fZeroVertical + ((float)fZeroDepth + (float)divideArea)*DepthNumber );
										if(i==0)
										{
											linePoint.SetValue(zeroPosition,2);
											linePoint.SetValue(tempPoint[0],3);

											// Same end-face rule as the per-segment path: fill and
											// outline for a right-hand axis or a secondary axis,
											// otherwise the last-layer edge only.
											if(Figure.Direction == AxisDirection.Right)
											{
												g.FillPolygon(tempShadowSol,linePoint,FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,linePoint);
											}
											else
											{
												if(tempseries.AxisIndex > 0)
												{
													g.FillPolygon(tempShadowSol,linePoint,FillMode.Winding);
													g.DrawPolygon(tempOutLinePen,linePoint);
												}

												g.DrawLine(tempOutLinePen,linePoint[2],linePoint[3]);
											}
											shadow.SetValue(linePoint[1],0);
											shadow.SetValue(linePoint[2],1);
										}
										if(i==tempPoint.Length -1 )
										{
											bakPoint.SetValue(zeroPosition,2);
											bakPoint.SetValue(tempPoint[tempPoint.Length-1],3);

											if(Figure.Direction == AxisDirection.Left)
											{
												g.FillPolygon(tempShadowSol,bakPoint,FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,bakPoint);
											}
											else
											{
												if(tempseries.AxisIndex > 0)
												{
													g.FillPolygon(tempShadowSol,bakPoint,FillMode.Winding);
													g.DrawPolygon(tempOutLinePen,bakPoint);
												}
												g.DrawLine(tempOutLinePen,bakPoint[2],bakPoint[3]);
											}
											shadow.SetValue(bakPoint[2],2);
											shadow.SetValue(bakPoint[1],3);
											
											// Here the floor is outlined before it is filled,
											// while the per-segment path only fills it.
											if(tempFactor.XAxis.Direction == AxisDirection.Top || Figure.MinUnitValue < 0 || Figure.MaxUnitValue < 0)
											{
												if(this._seriesList.StackType == StackType.None)
												{													
													g.DrawPolygon( tempOutLinePen, shadow );
													g.FillPolygon(tempShadowSol,shadow,FillMode.Winding);
												}
												else if(ColumnIndex == 0)
												{													
													g.DrawPolygon( tempOutLinePen, shadow );
													g.FillPolygon(tempShadowSol,shadow,FillMode.Winding);
												}
											}

										}
									}
								}
								// On the last layer, which is the only one that fills, these
								// entries are the last-layer baselines.
								tempPoint1.SetValue(zeroPosition,i);
							}
							int ij =tempPoint.Length;
							
							// The reverse walk appends the data points from last to first after
							// the baseline points.
							for(int i=tempPoint.Length; i >0;i --)
							{
								tempPoint1.SetValue(tempPoint[i - 1],ij) ;
								ij++ ;
							}
							if(tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
							{

								float MaxWidth = Math.Abs((tempPoint[0].X - tempPoint[tempPoint.Length - 1].X));
								float MaxHeight = Math.Abs((tempPoint[0].Y - tempPoint[tempPoint.Length - 1].Y));

								if(MaxWidth == 0)
									MaxWidth = 100;

								if(MaxHeight == 0)
									MaxHeight = 100;

								
								// With fewer than two LineAreaColors the gradient runs MainColor to
								// ShadowColor at 180 degrees. With n colors the positions are
								// evenly spaced: 3 colors give 0, 0.5, 1.
								using(LinearGradientBrush tempILSB = new LinearGradientBrush(
									new RectangleF(tempPoint[0].X, tempPoint[0].Y, MaxWidth, MaxHeight),
									Colors.GraphColorItems.MainColor,
									Colors.GraphColorItems.ShadowColor,
									180,
									false))
								{
									SetAreaColors(tempILSB, tempseries.Line.LineAreaColors);

									if(m == DepthNumber - 1)
									{
										g.FillPolygon(tempILSB,tempPoint1,FillMode.Alternate);
									}
								}

	
							}
							else if(tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
							{
								// Same gray shadow, 2 pixels right and 2 up, as the per-segment
								// path, filled over the whole outline with the Alternate mode.
								PointF[] shadowP = new PointF[tempPoint1.Length];
								for(int shI=0;shI<tempPoint1.Length;shI++)
								{
									shadowP.SetValue(new PointF(tempPoint1[shI].X+2,tempPoint1[shI].Y-2),shI);
								}
								if(m == DepthNumber - 1)
								{
									if(!this._seriesList.IsShow3D)
									{
										using(SolidBrush tempSolidBrush = new SolidBrush(Color.FromArgb(200, Color.Gray)))
										{
											g.FillPolygon(tempSolidBrush,shadowP,FillMode.Alternate);
										}
									}
									g.FillPolygon(tempSol,tempPoint1,FillMode.Alternate);
								}
							}
							else if(tempseries.Line.AreaDesignType == AreaDesignType.Dark)
							{
								if(m == DepthNumber - 1) g.FillPolygon(tempShadowSol,tempPoint1,FillMode.Alternate);
							}
							else
							{
								if(m == DepthNumber - 1)
								{
									// A LineAreaColors list with several entries still gives a
									// flat fill in its first colour here; the extra colours only
									// take effect for Gradation.
									if(tempseries.Line.LineAreaColors == null || tempseries.Line.LineAreaColors.Length <= 0)
									{
										g.FillPolygon(tempSol,tempPoint1,FillMode.Winding);
									}
									else
									{
										using(SolidBrush tempSolidBrush = new SolidBrush(Color.FromArgb(tempseries.Transparency, tempseries.Line.LineAreaColors[0])))
										{
											g.FillPolygon(tempSolidBrush,tempPoint1,FillMode.Winding);
										}
									}
									
								}
								
							}
						}
					}
				}
				// Marker pass: it runs on every depth layer after that layer's lines and areas, so
				// markers lie on top of them.
				j = 0;

				using(IEnumerator<SeriesItem> I = this.tempseries.items.GetEnumerator())
				{
					for(int i =0; i < tempseries.items.Count;i ++)
					{
                        if (I.MoveNext())
                        {
                            SeriesItem cInterval = (SeriesItem)I.Current;

                            // The marker box is a Points.Width square centred on the point: width
                            // 8 at (100, 50) gives (96, 46, 8, 8).
                            RectangleF ig = new RectangleF(tempPoint[j].X - cInterval.Points.Width / 2, tempPoint[j].Y - cInterval.Points.Width / 2,
                                cInterval.Points.Width, cInterval.Points.Width);

                            // The marker fill uses the item colour, or the series colour when the
                            // item has none, through the same GraphColor mapping as the line.
                            Color itemMainColor = new GraphColor(cInterval.ItemColor == Color.Empty ? tempseries.SeriesColor : cInterval.ItemColor, tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType).GraphColorItems.MainColor;
                            // An unset marker colour borrows, for the outline, the shadow pen left
                            // from the first pass, which carries the last item's colours. The fill
                            // colour does not depend on this choice.
                            if (cInterval.Points.Color == Color.Empty)
                            {
                                PenPoint = new Pen(tempShadowPen.Color);
                                SolPoint = new SolidBrush(itemMainColor);
                            }
                            else
                            {
                                PenPoint = new Pen(cInterval.Points.Color);
                                SolPoint = new SolidBrush(itemMainColor);
                            }

                            // Marker outlines match the outline pen width left from the first
                            // pass.
                            PenPoint.Width = tempOutLinePen.Width;

                            // Hidden items get no marker but still advance j.
                            if (cInterval.Visible)
                            {
                                try
                                {
                                    switch (cInterval.Points.PointType)
                                    {
                                        // Hollow shapes draw the outline and then fill white, so
                                        // the fill covers the inner half of the outline stroke.
                                        case PointType.Circle:
                                            g.DrawEllipse(PenPoint, ig);
                                            g.FillEllipse(WhiteSol, ig);
                                            break;
                                        case PointType.FillCircle:
                                            // With the 2D line shadow effect on, filled circles
                                            // shade from a white centre out to the item colour.
                                            if (!this._seriesList.IsShow3D && tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2)
                                            {
                                                using (GraphicsPath myPath = new GraphicsPath())
                                                {
                                                    myPath.AddEllipse(ig);
                                                    using (PathGradientBrush myBrush = new PathGradientBrush(myPath))
                                                    {
                                                        myBrush.CenterColor = Color.White;
                                                        myBrush.SurroundColors = new Color[] { itemMainColor };

                                                        g.DrawEllipse(PenPoint, ig);
                                                        g.FillEllipse(myBrush, ig);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                g.DrawEllipse(PenPoint, ig);
                                                g.FillEllipse(SolPoint, ig);
                                            }
                                            break;
                                        case PointType.Rectangle:
                                            g.DrawRectangle(PenPoint, ig.X, ig.Y, ig.Width, ig.Height);
                                            g.FillRectangle(WhiteSol, ig);
                                            break;
                                        case PointType.FillRectangle:
                                            g.DrawRectangle(PenPoint, ig.X, ig.Y, ig.Width, ig.Height);
                                            g.FillRectangle(SolPoint, ig);
                                            break;
                                        case PointType.Triangle:
                                            // The triangle's apex is at the top centre of the box,
                                            // and its base runs along the bottom edge.
                                            PointF[] tr = {new PointF(ig.X + ig.Width / 2, ig.Y),
                                                                  new PointF(ig.X, ig.Y + ig.Height),
                                                                  new PointF(ig.X + ig.Width, ig.Y + ig.Height) };
                                            g.DrawPolygon(PenPoint, tr);
                                            g.FillPolygon(WhiteSol, tr);
                                            break;
                                        case PointType.FillTriangle:
                                            PointF[] tri = {new PointF(ig.X + ig.Width / 2, ig.Y),
                                                                   new PointF(ig.X, ig.Y + ig.Height),
                                                                   new PointF(ig.X + ig.Width, ig.Y + ig.Height) };
                                            g.DrawPolygon(PenPoint, tri);
                                            g.FillPolygon(SolPoint, tri);
                                            break;
                                        case PointType.Star:
                                            break;
                                        case PointType.Image:
                                            // PointImage is passed to the Bitmap constructor as a
                                            // file name. The image is drawn at its own size,
                                            // centred on the point.
                                            if (cInterval.Points.PointImage != null && cInterval.Points.PointImage.Trim().Length > 0)
                                            {
                                                if (PointImage != null) PointImage.Dispose();
                                                PointImage = new Bitmap(cInterval.Points.PointImage);
                                                g.DrawImage(PointImage, new PointF(ig.X + (ig.Width) / 2 - PointImage.Width / 2, ig.Y + (ig.Height ) / 2 - PointImage.Height / 2));
                                            }
                                            break;
                                        case PointType.None: break;
                                    }
                                }
                                catch { }
                            }
                            PenPoint.Dispose();

                            j = j + 1;
                        }
					}
				}
				// Balloons are placed once, on the last layer, at the centre of each marker box,
				// which is the data point itself.
				if(m == DepthNumber - 1)
				{
					using(IEnumerator<SeriesItem> I = this.tempseries.items.GetEnumerator())
					{
						for(int i =0; i < tempseries.items.Count;i ++)
						{
							if (I.MoveNext())
							{
								SeriesItem cInterval = (SeriesItem)I.Current;

								RectangleF ig = new RectangleF(tempPoint[i].X - cInterval.Points.Width / 2,
																tempPoint[i].Y - cInterval.Points.Width / 2,
																cInterval.Points.Width, cInterval.Points.Width);
							
								if(cInterval.Balloon != null)
								{
									cInterval.Balloon.X = ig.Left + ig.Width / 2;
									cInterval.Balloon.Y = ig.Top + ig.Height / 2;
                                    // DrawBalloon returns a Graphics, and that return value
                                    // replaces g for the rest of the call.
                                    BallonoDrawer tempBD = new BallonoDrawer(cInterval.Balloon);
									g = tempBD.DrawBalloon( g );
								}
							}
						}
					}
				}
			}
			// Returns g after all layers have been drawn, including any replacement made by
			// balloon drawing.
			return g;
		}

		/// <summary>
		/// Releases the pens, brushes and image left from the last DrawGraph call. Each one is
		/// null-checked, so Dispose can run before any drawing.
		/// </summary>
		public override void Dispose()
		{
			if(tempOutLinePen!=null) tempOutLinePen.Dispose();
			if(tempPen!=null) tempPen.Dispose();
			if(SolPoint!=null) SolPoint.Dispose();
			if(PenPoint!=null) PenPoint.Dispose();
			if(tempShadowPen!=null) tempShadowPen.Dispose();
			if(tempSol!=null)tempSol.Dispose();
			if(tempShadowSol!=null)tempShadowSol.Dispose();
			if(WhiteSol!=null)WhiteSol.Dispose();
			if(PointImage!=null)PointImage.Dispose();
		}

		/// <summary>
		/// With two or more area colours the brush runs through them, stop k at k/(n-1); otherwise
		/// it keeps its own two colours.
		/// </summary>
		private static void SetAreaColors(LinearGradientBrush brush, Color[] areaColors)
		{
			// A single colour is left alone, and the brush keeps its own two colours; the
			// flat-fill branches use LineAreaColors[0] directly instead.
			if(areaColors != null && areaColors.Length > 1)
			{
				ColorBlend cB = new ColorBlend();
				cB.Positions = new float[areaColors.Length];
				for(int iLoop=0;iLoop<cB.Positions.Length;iLoop++)
				{
					// The cast before the division keeps the stops fractional: 4 colours give 0,
					// 1/3, 2/3 and 1.
					cB.Positions[iLoop] = (float)iLoop/(cB.Positions.Length-1);
				}
				// Colors and Positions have the same length by construction, which
				// InterpolationColors requires.
				cB.Colors = areaColors;
				brush.InterpolationColors = cB;
			}
		}

		/// <summary>
		/// Axis factors from the last DrawGraph call; null before the first call.
		/// </summary>
		public AxisFactors TempFactor
		{
			get
			{
				return this.tempFactor;
			}
		}
	}
}
