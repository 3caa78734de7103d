/*
 * Draws one series as cones on a vertical chart: flat triangles in 2D, or a triangle over an
 * elliptical base in 3D. DrawGraph takes the axis factors from the shared series list and picks
 * the series' Y axis. It sizes every cone through GetVarWidth from a count of side-by-side series.
 * Then, for each item, it turns the value into a signed pixel height (with date and scale-break
 * variants), paints the shape on the shared Graphics, and records the item's FigurePoint and
 * bounding rectangle. A second pass places each visible item's balloon from those rectangles, and
 * Dispose releases the pens and brushes left in fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Drarevex.charts
{
	/// <summary>
	/// Algorism Library which is for Vertical Graph .
	/// </summary>
	internal sealed class ConeGraph : BaseGraph, ICoordinate
	{
		#region Member Variable

		/// <summary>
		/// Axis factors captured at the start of DrawGraph; GetVarWidth reads them, so it must only
		/// run after that assignment, and TempFactor returns null until DrawGraph has run once.
		/// </summary>
		AxisFactors tempFactor;
		/// <summary>
		/// Gradient brush for the 2D cone fill, replaced for each visible item and released in
		/// Dispose.
		/// </summary>
		LinearGradientBrush grdi;

		#endregion

		#region public Method

		/// <summary>
		/// Get this graph's coordinate mothod(Coordinate or Angle)
		/// </summary>
		/// <returns>CoordinateType</returns>
		public override CoordinateType GetCoordinateType()
		{
			// Cone positions are worked out from X and Y axis pixel coordinates rather than
			// angles.
			return CoordinateType.Coordinate;
		}

		/// <summary>
		/// Get this graph's Coordinate type
		/// </summary>
		/// <returns>CoordinativeDirection</returns>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            // Values grow along the Y axis while categories run along the X axis.
            return CoordinativeDirection.Vertical;
        }

		/// <summary>
		/// Return Graphic Objects For Drawing
		/// </summary>
		/// <param name="ColumnIndex">how many returned graph have</param>
		/// <param name="SameColumnIndex">if stacked column, ther returned series may have same column index value</param>
		/// <returns>Drawn Graphic Object</returns>
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			// Set AxisFactor
			this.tempFactor = this._seriesList.AxisFactor;

            // Set Y axis class
            Axis tempaxis = new Axis(AxisType.Ytype);
            // Set Axis
            if (this.tempseries.AxisIndex == 0)
            {
                // Axis index 0 selects the primary Y axis; index n selects entry n-1 of AxisItems,
                // hence the minus one.
                tempaxis = this.tempFactor.YAxis;
            }
            else
            {
                tempaxis = this.tempFactor.AxisItems[this.tempseries.AxisIndex - 1];
            }

			// One rectangle per item, in item order; the balloon pass reads it, and slots of
			// hidden items stay empty rectangles.
			RectangleF[] rec = new RectangleF[this.tempseries.items.Count];

			float depth = 0;
			// dNum is the 1-based category slot of the current item; it advances for hidden items
			// too, so they leave a gap.
			int dNum = 1;

			float x = 0, y = 0;
			RectangleF recfOutLineColumn = new RectangleF();

			// Set Column Index
			int varColumnCount = 0;
            bool CheckCounter = false;
			// Counts the series that sit side by side in one category: each Circular, Column,
			// Cone, ImageBar, ErrorBar or PylamidColumn series adds one, stacked column types add
			// one in total and only when secondary axes exist, and other types add none.
			IEnumerator<Series> sert = (IEnumerator<Series>)this._seriesList.SeriesCollection.GetEnumerator();
			for (int i = 0; i < this._seriesList.SeriesCollection.Count; i++)
			{
				if (sert.MoveNext())
				{
					Series tempser = sert.Current;
					if (tempser.ChartType == ChartType.Circular ||
						tempser.ChartType == ChartType.Column ||
						tempser.ChartType == ChartType.Cone ||
						tempser.ChartType == ChartType.ImageBar ||
                        tempser.ChartType == ChartType.ErrorBar ||
                        tempser.ChartType == ChartType.PylamidColumn)
					{
						varColumnCount++;
					}
                    else if ((tempser.ChartType == ChartType.StackedColumn || tempser.ChartType == ChartType.StackedCircular) &&
                        this._seriesList.AxisFactor.AxisItems.Count > 0)
                    {
                        if (this._seriesList.AxisFactor.AxisItems.Count > 0)
                        {
                            if (!CheckCounter)
                                varColumnCount++;
                            CheckCounter = true;
                        }
                    }
				}
			}

			//Set Clumn variable width
            float ColumnWidth = GetVarWidth(varColumnCount);

			// 3D 깊이값 설정
			if (this._seriesList.IsShow3D)
			{
				// In 3D the step depth is the height of the elliptical base and also shifts each
				// series diagonally; the 2D branch does not use depth.
				depth = this.tempFactor.ThreeDstepDepth;
			}
			else
			{
				depth = 1;
			}

			IEnumerator<SeriesItem> er = (IEnumerator<SeriesItem>)this.tempseries.items.GetEnumerator();
			for (int a = 0; a < this.tempseries.items.Count; a++)
			{
				if (er.MoveNext())
				{
					SeriesItem tempsi = er.Current;
					tempsi.Column.Width = ColumnWidth;

					// 각 항목은 시리즈 색으로 그림
					// 각 항목 색이 지정된 경우 지정색으로 바꿈
					if (tempsi.ItemColor == Color.Empty)
					{
						// An item colour overrides the series colour; the label takes the outline
						// colour only when it has no fore colour of its own.
						Colors = new GraphColor(this.tempseries.SeriesColor, this.tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType);
					}
					else
					{
						Colors = new GraphColor(tempsi.ItemColor, this.tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType);
					}
					if (tempsi.Label.ForeColor == Color.Empty)
						tempsi.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

					// Pens and brushes are created for each item and stored in the shared fields
					// that Dispose releases.
					this.tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
					this.tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);

					this.tempShadowPen.DashCap = this.tempseries.Line.DashCap;
					this.tempShadowPen.DashStyle = this.tempseries.Line.DashStyle;
					this.tempShadowPen.EndCap = this.tempseries.Line.EndCap;
					this.tempShadowPen.StartCap = this.tempseries.Line.StartCap;

					this.tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
					this.tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

					string tempds = ChartUtility.CheckDataValidation(tempsi.YValue.ToString());

					// A value reported as NaN is drawn as 0. The pixel height is value times
					// UnitPixel/Interval signed by FlagDirectionTop, so value 30 with UnitPixel 40
					// and Interval 10 gives 120 px before the sign.
					if (tempds == "NaN")
					{
						tempds = "0";
					}

					//폭을 구함
					float h = (float)(this.tempFactor.FlagDirectionTop * (float.Parse(tempds) *
						(tempaxis.UnitPixel / tempaxis.Interval)));

					string tempys = "";

					// On a date axis the height is recomputed from the time elapsed since
					// MinUnitDateTimeValue. It counts whole days when the series' Y axis DateType
					// is Day, else minutes, so 1 day 2 h 30 min counts 1440 + 120 + 30 = 1590
					// units.
					if (tempaxis.DataType == AxisDataType.DateTime)
					{
						tempys = ChartUtility.CheckDateTimeDataValidation(tempsi.YDateTimeValue.ToString());
						TimeSpan ttt = DateTime.Parse(tempys) - tempaxis.MinUnitDateTimeValue;

						if (tempaxis.DateType == DateType.Day)
						{
							h = (float)(this.tempFactor.FlagDirectionTop * (ttt.Days * (tempaxis.UnitPixel / tempaxis.Interval)));
						}
						else
						{
							// Seconds and smaller parts of the span are dropped from the height.
							h = (float)(this.tempFactor.FlagDirectionTop * ((ttt.Days * 24 * 60 + ttt.Hours * 60 + ttt.Minutes) * (tempaxis.UnitPixel / tempaxis.Interval)));
						}
					}

					//암축된 사이즈 생성
					if (this._seriesList.AxisFactor.IsScaleBreak)
					{
						// With scale breaks each range adds its start minus the previous range's
						// end, and a later range overwrites h set by an earlier one. Ranges
						// [0,100] and [500,600] with value 550: the first range gives 0+550-100 =
						// 450, then the second sets the sum to 400, finds 550 inside and uses 400.
						float sunmTemp = 0;
						int sidx = 0;
						float s2Temp = 0;
						//x축 갯수 만큼 가격을 측정하고 좌표를 맞춘다
						foreach (AxisScaleRange r in this._seriesList.AxisFactor.YAxis.AxisScaleRanges)
						{
							//가장 처음 시작 위치는 시작과 끝값이 모두 포함된다
							if (sidx == 0)
							{
								sunmTemp += (float)r.RangeStart;
								s2Temp = (float)r.RangeEnd;
							}
							else
							{
								//두번째부터는 끝의 수치를 뱌고 측정한다 2와 2는 같은 형태의 x좌표임으로
								sunmTemp += (float)r.RangeStart - s2Temp;
								s2Temp = (float)r.RangeEnd;
							}
							if (tempsi.YValue >= r.RangeStart && tempsi.YValue <= r.RangeEnd)
							{
								tempds = ChartUtility.CheckDataValidation(sunmTemp.ToString());
								h = (float)(this.tempFactor.FlagDirectionTop * (float.Parse(tempds) * (tempaxis.UnitPixel / tempaxis.Interval)));
							}
							else if (tempsi.YValue > r.RangeEnd)
							{
								tempds = ChartUtility.CheckDataValidation((Convert.ToDouble(sunmTemp + tempsi.YValue - r.RangeEnd)).ToString());

								h = (float)(this.tempFactor.FlagDirectionTop * (float.Parse(tempds) * (tempaxis.UnitPixel / tempaxis.Interval)));
							}
							sidx++;

						}

					}



					// dir is the sign of h so the rectangle height stays positive; in 3D it also
					// moves the base midline one pixel toward the apex.
					int dir = 1;
					// for YAxis RightPositive or LeftPositive

					if (h < 0)
					{
						dir = -1;
					}


					// Set Rec
					if (tempsi.Visible == true)
					{
						SizeF size = new SizeF(ColumnWidth, (float)(h * dir));
						if (this._seriesList.IsShow3D)
						{
							// Cones are centred in their category slot and shifted left by depth
							// per series; e.g. Zero.X 50, UnitPixel 60, dNum 1, FlagDirectionRight
							// 1, width 12, depth 8, ColumnIndex equal to the series count minus 1
							// gives 50+30-6-0 = 74.
							x = (float)(this.tempFactor.Zero.X + (this.tempFactor.XAxis.UnitPixel * (dNum - 1) +
								this.tempFactor.XAxis.UnitPixel / 2) * this.tempFactor.FlagDirectionRight) - size.Width / 2 - (ColumnIndex - this._seriesList.SeriesCollection.Count + 1) * depth;
							y = (float)(tempaxis.Zero.Y + (depth * (ColumnIndex - this._seriesList.SeriesCollection.Count)));

							// In 3D FigurePoint marks the apex height above the base corner.
							tempsi.FigurePoint = new PointF((float)x, (float)(y - h));
							// Base ellipse: ColumnWidth wide and depth tall, starting at the
							// slot's left edge.
							RectangleF recf = new RectangleF(new PointF((float)x, (float)y), new SizeF((float)size.Width, (float)depth));

							if (h != 0)
							{
								g.DrawEllipse(this.tempOutLinePen, recf);
							}

							float yh = (float)(recf.Y + recf.Height / 2 - dir);

							PointF recfPoint1 = new PointF(recf.X, (float)yh);
							PointF recfPoint2 = new PointF(recf.X + recf.Width, (float)(yh));
							PointF recfPoint3 = new PointF((float)(recf.X + recf.Width / 2), (float)(yh - h));
							// The stored rectangle starts at the apex, which is already the
							// horizontal centre, so the balloon pass adds no half width in 3D.
							rec.SetValue(new RectangleF(recfPoint3, recf.Size), (dNum - 1));


							// Blend factors give the share of the end colour at each position: the
							// edges take the full end colour and the centre mixes both colours
							// evenly.
							float[] aff ={ 1f, 0.7f, 0.5f, 0.9f, 1f };
							float[] bff ={ 0f, 0.3f, 0.5f, 0.7f, 1f };
							Blend bb = new Blend();
							bb.Factors = aff;
							bb.Positions = bff;


							// The gradient runs across the base width at the height midway between
							// base and apex; the Dark design uses main to shadow colour instead of
							// white to main.
							LinearGradientBrush gBrush = new LinearGradientBrush(new PointF(recfPoint1.X, (recfPoint1.Y + recfPoint3.Y) / 2), new PointF(recfPoint1.X + recf.Width, (float)((recfPoint1.Y + recfPoint3.Y) / 2.0)), Color.White, this.tempSol.Color);

							// 음영 있는 경우 음영 있는 Brush 설정
							if (tempseries.Column.DesignType == AreaDesignType.Dark)
							{
								gBrush = new LinearGradientBrush(new PointF(recfPoint1.X, (recfPoint1.Y + recfPoint3.Y) / 2), new PointF(recfPoint1.X + recf.Width, (float)((recfPoint1.Y + recfPoint3.Y) / 2.0)), this.tempSol.Color, this.tempShadowSol.Color);
							}

							gBrush.Blend = bb;

							if (h != 0)
							{
								// Paint order matters: base ellipse, then the triangle over it,
								// then the two slanted edges; the base outline was drawn before
								// the fill and is partly covered by it.
								g.FillEllipse(gBrush, recf);
								g.FillPolygon(gBrush, new PointF[] { recfPoint1, recfPoint2, recfPoint3 });
								g.DrawLine(this.tempOutLinePen, recfPoint1, recfPoint3);
								g.DrawLine(this.tempOutLinePen, recfPoint2, recfPoint3);
							}
						}
						else
						{
							// Groups of cones are centred on the category and this series is
							// offset by SameColumnIndex widths; e.g. XMinus.X 40, UnitPixel 60,
							// dNum 2, width 12, three columns, SameColumnIndex 1 gives 40+90-18+12
							// = 124.
							x = (float)(this.tempFactor.XMinus.X + (this.tempFactor.XAxis.UnitPixel * (dNum - 1) +
								this.tempFactor.XAxis.UnitPixel / 2) * this.tempFactor.FlagDirectionRight) - ColumnWidth * varColumnCount / 2 + SameColumnIndex * ColumnWidth;

							// y is the top of the bounding rectangle: the zero line for negative
							// heights, the apex otherwise.
							if (h < 0)
							{
								y = (float)tempaxis.Zero.Y;
							}
							else
							{
								y = (float)(tempaxis.Zero.Y - h);
							}
							recfOutLineColumn = new RectangleF(new PointF((float)x, (float)y), size);
							rec.SetValue(recfOutLineColumn, (dNum - 1));

							// The triangle's base lies on the Y axis zero line and its apex sits h
							// pixels from it.
							PointF recfPoint1 = new PointF((float)x, (float)tempaxis.Zero.Y);
							PointF recfPoint2 = new PointF((float)(x + recfOutLineColumn.Width), (float)tempaxis.Zero.Y);
							PointF recfPoint3 = new PointF((float)(x + recfOutLineColumn.Width / 2), (float)(tempaxis.Zero.Y - h));

							// Default and Shadow fade the main colour to 80 alpha across the
							// width, Gradation fades to the outline colour, and Dark fades to the
							// shadow colour.
							if (tempseries.Column.DesignType == AreaDesignType.Default)
							{
								this.grdi = new LinearGradientBrush(new PointF(recfOutLineColumn.Left, recfOutLineColumn.Top + recfOutLineColumn.Height / 2), new PointF(recfOutLineColumn.Left + recfOutLineColumn.Width, recfOutLineColumn.Top + recfOutLineColumn.Height / 2), this.tempSol.Color, Color.FromArgb(80, tempSol.Color));

								g.FillPolygon(this.grdi, new PointF[] { recfPoint1, recfPoint2, recfPoint3 });
							}
							else if (tempseries.Column.DesignType == AreaDesignType.Gradation)
							{
								this.grdi = new LinearGradientBrush(new PointF(recfOutLineColumn.Left, recfOutLineColumn.Top + recfOutLineColumn.Height / 2), new PointF(recfOutLineColumn.Left + recfOutLineColumn.Width, recfOutLineColumn.Top + recfOutLineColumn.Height / 2), tempSol.Color, this.tempOutLinePen.Color);

								g.FillPolygon(this.grdi, new PointF[] { recfPoint1, recfPoint2, recfPoint3 });
							}
							else if (tempseries.Column.DesignType == AreaDesignType.Dark)
							{
								this.grdi = new LinearGradientBrush(new PointF(recfOutLineColumn.Left, recfOutLineColumn.Top + recfOutLineColumn.Height / 2), new PointF(recfOutLineColumn.Left + recfOutLineColumn.Width, recfOutLineColumn.Top + recfOutLineColumn.Height / 2), this.tempSol.Color, this.tempShadowSol.Color);

								g.FillPolygon(this.grdi, new PointF[] { recfPoint1, recfPoint2, recfPoint3 });
							}
							else if (tempseries.Column.DesignType == AreaDesignType.Shadow)
							{
								this.grdi = new LinearGradientBrush(new PointF(recfOutLineColumn.Left, recfOutLineColumn.Top + recfOutLineColumn.Height / 2), new PointF(recfOutLineColumn.Left + recfOutLineColumn.Width, recfOutLineColumn.Top + recfOutLineColumn.Height / 2), this.tempSol.Color, Color.FromArgb(80, tempSol.Color));

								if (!this._seriesList.IsShow3D)
								{
									// The translucent black copy is offset 5 px right and down and
									// painted first, so the cone covers all but its edge.
									System.Drawing.PointF recfShadowPoint1 = new System.Drawing.PointF(recfPoint1.X + 5, recfPoint1.Y + 5);
									System.Drawing.PointF recfShadowPoint2 = new System.Drawing.PointF(recfPoint2.X + 5, recfPoint2.Y + 5);
									System.Drawing.PointF recfShadowPoint3 = new System.Drawing.PointF(recfPoint3.X + 5, recfPoint3.Y + 5);

									using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(50, System.Drawing.Color.Black)))
									{
										g.FillPolygon(sb, new PointF[] { recfShadowPoint1, recfShadowPoint2, recfShadowPoint3 });
									}
								}
								g.FillPolygon(this.grdi, new PointF[] { recfPoint1, recfPoint2, recfPoint3 });
							}

							// Narrow cones of 5 px or less get no outline.
							if (ColumnWidth > 5.0f)
								g.DrawPolygon(this.tempOutLinePen, new PointF[] { recfPoint1, recfPoint2, recfPoint3 });
							// for XAxis position
							if (this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								// For a bottom X axis negative values take the lower y; for a top
								// X axis the choice is reversed.
								if (tempsi.YValue < 0)
								{
									tempsi.FigurePoint = new PointF((float)x, (float)(y - h));
								}
								else
								{
									tempsi.FigurePoint = new PointF((float)x, (float)y);
								}
							}
							else if (this.tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								if (tempsi.YValue < 0)
								{
									tempsi.FigurePoint = new PointF((float)x, (float)y);
								}
								else
								{
									tempsi.FigurePoint = new PointF((float)x, (float)(y - h));
								}
							}
						}
					}
					dNum++;
				}
			}


			// Draw Label
			IEnumerator<SeriesItem> errorser = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();
			// Balloons are drawn after all cones so they sit on top; this pass reads rec by item
			// index.
			for (int itemIndex = 0; itemIndex < tempseries.items.Count; itemIndex++)
			{
				if (errorser.MoveNext())
				{
					SeriesItem tempStessp = errorser.Current;

					if (tempStessp.Visible)
					{
						if (tempStessp.Balloon != null)
						{
							// balloon
							tempStessp.Balloon.X = rec[itemIndex].Left + (this._seriesList.IsShow3D == false ? rec[itemIndex].Width / 2 : 0);
							// Positive values get the balloon at the rectangle top with a bottom X
							// axis and at its bottom with a top X axis; negative values swap
							// these, and any other case falls back to the top.
							if (tempStessp.YValue >= 0 && this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								tempStessp.Balloon.Y = rec[itemIndex].Top;
							}
							else if (tempStessp.YValue >= 0 && this.tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								tempStessp.Balloon.Y = rec[itemIndex].Bottom - 2;
							}
							else if (tempStessp.YValue < 0 && this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								tempStessp.Balloon.Y = rec[itemIndex].Bottom - 2;
							}
							else if (tempStessp.YValue < 0 && this.tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								tempStessp.Balloon.Y = rec[itemIndex].Top;
							}
							else
							{
								tempStessp.Balloon.Y = rec[itemIndex].Top;
							}
							BallonoDrawer tempBL = new BallonoDrawer(tempStessp.Balloon);
							// DrawBalloon returns the Graphics that later drawing and the return
							// value use.
							g = tempBL.DrawBalloon(g);
						}
					}
				}
			}

			// Returns the shared Graphics with all cones and balloons drawn on it.
			return g;
		}

		#endregion

		#region private Method

		/// <summary>
		/// Set Variable Width
		/// </summary>
		/// <param name="valCount">Column counting</param>
		/// <returns></returns>
        private float GetVarWidth(int valCount)
        {
            float varWidth = 0f;
            // Width is three fifths of a category slot divided among the side-by-side series; e.g.
            // UnitPixel 50 and two series give 50*3/5/2 = 15.
            float axisUnitPixel = tempFactor.XAxis.UnitPixel;

            int tempCount = valCount;
            // 3D, Bar and Gantt series, and stacked charts without secondary axes use the whole
            // slot for one column.
            if ((this._seriesList.IsShow3D == true))
            {
                tempCount = 1;

            }
            else if ((this.tempseries.ChartType == ChartType.Bar)
                || (this.tempseries.ChartType == ChartType.Gantt)
                || ((int)this._seriesList.StackType != 0 && this._seriesList.AxisFactor.AxisItems.Count == 0))
            {
                tempCount = 1;
            }

            varWidth = (axisUnitPixel * 3 / 5 / tempCount);
            if (this.tempseries.Column.WidthType == ColumnWidthType.Default)
            {
                // Default width is capped at Figures.ColumnValueRecWidth; Dynamic keeps the
                // computed width uncapped.
                if (varWidth > Figures.ColumnValueRecWidth)
                {
                    varWidth = Figures.ColumnValueRecWidth;
                }
            }
            else if (this.tempseries.Column.WidthType == ColumnWidthType.Dynamic)
            {
            }
            else if (this.tempseries.Column.WidthType == ColumnWidthType.Tight)
            {
                // Tight fills the slot less 2 px, e.g. 50/2-2 = 23; a 3D stacked chart without
                // secondary axes uses seven ninths of the slot instead.
                varWidth = axisUnitPixel / tempCount - 2;
                if ((_seriesList.IsShow3D == true)
                    && ((int)this._seriesList.StackType != 0 && this._seriesList.AxisFactor.AxisItems.Count == 0))
                {
                    varWidth = axisUnitPixel * 7 / 9 / tempCount;
                }
            }
            return varWidth;
        }
		#endregion
		#region Resourcing

		/// <summary>
		/// Resource Releasing
		/// </summary>
		public override void Dispose()
		{
			// Releases only the pen and brush objects still held in fields, skipping any that were
			// never created.
			if (this.tempPen != null)
				this.tempPen.Dispose();
			if (this.tempOutLinePen != null)
				this.tempOutLinePen.Dispose();
			if (this.tempSol != null)
				this.tempSol.Dispose();
			if (this.tempShadowSol != null)
				this.tempShadowSol.Dispose();
			if (this.grdi != null)
                this.grdi.Dispose();
		}
        #endregion

        #region Accessor
        /// <summary>
        /// Get AxisFactors class
        /// </summary>
        public AxisFactors TempFactor
        {
            // Axis factors captured by the most recent DrawGraph call.
            get { return tempFactor; }
        }
        #endregion
    }
}
