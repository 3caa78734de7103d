/*
 * Draws one series of a stacked line or stacked area chart, stacking each item on the running
 * totals left by the series drawn before it. DrawGraph converts each value to pixels through the
 * axis factors, remapping it across scale breaks when they are on. It then draws one pass per
 * pixel of 3D depth: area fills and end caps on the back and front passes, the line and markers on
 * each pass, and balloons and stacked sums on the front pass. Running totals and top edges sit in
 * shared arrays indexed by item position, so series must be drawn in ColumnIndex order from 0.
 */
namespace Drarevex.charts {

	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Globalization;
	using System.Collections;

	/// <summary>
	/// Summary description for StackedLineGraph.
	/// </summary>
	internal class StackedLineGraph : BaseGraph, ICoordinate {
		private AxisFactors tempFactor;
		private System.Drawing.Bitmap PointImage;
		private System.Drawing.SolidBrush SolPoint;
		private System.Drawing.Pen PenPoint;
		/// <summary>
		/// Multiplier for the depth offset when the axis has items; see the count below.
		/// </summary>
		int temp3dStackedrate= 1;
		#region Property Zone
		/// <summary>
		/// Axis factors captured by the most recent DrawGraph call.
		/// </summary>
		public AxisFactors TempFactor {
			get {
				return this.tempFactor;
			}
		}
		#endregion
		public StackedLineGraph() {}
		public override CoordinateType GetCoordinateType() {
			return CoordinateType.Coordinate;
		}
		public override CoordinativeDirection GetCoordinateDirection() {
			return CoordinativeDirection.Vertical;
		}
		/// <summary>
		/// ColumnIndex selects the palette colour and decides whether the baseline is the axis or
		/// the previous series. It also marks the last series, which draws the sum labels. Returns
		/// this.g, which a balloon drawer may have replaced.
		/// </summary>
		public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex) {
			int j = 0;
			float y = 0, x = 0;
			PointF[] ar = new PointF[this.tempseries.items.Count];
			RectangleF Rectangle;
			PointF[] triangle;
			PointF[] arabicPolygon1 = new PointF[4];
			PointF[] arabicPolygon2 = new PointF[4];

			this.tempFactor = this._seriesList.AxisFactor;
			this.Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, this._seriesList.PaletteType);
			this.tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
			// The outline pen is half the line width, for example 3 gives 1.5.
			this.tempOutLinePen.Width = this.tempseries.Line.LineWidth-this.tempseries.Line.LineWidth/2f;
			this.tempPen = new Pen(Colors.GraphColorItems.MainColor);
			int countstacklinearea = 0;
			foreach(Series series in this._seriesList.SeriesCollection) {
				// Counts series whose lowercased chart type name lacks "stack". With three series
				// of which one is not stacked, temp3dStackedrate becomes 2.
				if(((object)series.ChartType).ToString().ToLower().IndexOf("stack")>-1) {
				} else {
					countstacklinearea ++;
				}
			}

			temp3dStackedrate = 1 + countstacklinearea;
			
			// Area series keep a fixed 2-pixel line; other series take dash and caps from the
			// series Line.
			if(this.tempseries.AreaType != AreaType.LineArea) {
				this.tempPen.DashCap = this.tempseries.Line.DashCap;
				this.tempPen.DashStyle = this.tempseries.Line.DashStyle;
				this.tempPen.EndCap = this.tempseries.Line.EndCap;
				this.tempPen.StartCap = this.tempseries.Line.StartCap;
				this.tempPen.Width = this.tempseries.Line.LineWidth;
			} else {
				this.tempPen.Width = 2;
			}
			this.tempShadowPen = new Pen(this.Colors.GraphColorItems.ShadowColor);
			if(this.tempseries.AreaType != AreaType.LineArea) {
				this.tempShadowPen.DashCap = this.tempseries.Line.DashCap;
				this.tempShadowPen.DashStyle = this.tempseries.Line.DashStyle;
				this.tempShadowPen.EndCap = this.tempseries.Line.EndCap;
				this.tempShadowPen.StartCap = this.tempseries.Line.StartCap;
			}
			this.tempSol = new System.Drawing.SolidBrush(Colors.GraphColorItems.MainColor);
			this.tempShadowSol = new System.Drawing.SolidBrush(Colors.GraphColorItems.ShadowColor);
			WhiteSol = new System.Drawing.SolidBrush(Color.White);
			float m_TwoDimensionStackSeriesScale = 0;
			float m_TwoDimensionInvisibleModelScale = 0;
			// In 3D the depth in pixels sets the number of passes. InvisibleModelScale is 0 for
			// the last series and negative for earlier ones, for example -2 for ColumnIndex 0 of
			// three. In 2D there is one pass with no offset.
			if (this._seriesList.IsShow3D) {
				m_TwoDimensionStackSeriesScale = tempFactor.ThreeDstepDepth;
				m_TwoDimensionInvisibleModelScale = ColumnIndex + 1 - this._seriesList.SeriesCollection.Count;
			} else {
				m_TwoDimensionStackSeriesScale = 1;
				m_TwoDimensionInvisibleModelScale = 0;
			}
			// Pass 0 is the back layer, offset up and right by the full depth. The last pass is
			// the front, offset by one pixel. The - i on x and + i on y move each later layer one
			// pixel left and down.
			for(int i = 0; i < m_TwoDimensionStackSeriesScale; i++) {
				j = 0;
				IEnumerator IE = (IEnumerator)this.tempseries.items.GetEnumerator();
				for(int k = 0; k < this.tempseries.items.Count; k++) {
					if(IE.MoveNext()) {
						SeriesItem tempserieitem = (SeriesItem)IE.Current;
						if(tempserieitem.Label.ForeColor == Color.Empty) tempserieitem.Label.ForeColor = this.Colors.GraphColorItems.OutLineColor;
						// Unparsable values count as 0. Pixels are value * UnitPixel / Interval
						// times the direction sign, so 25 with 40 pixels per interval of 10 gives
						// 100.
						string tempvalueY = ChartUtility.CheckDataValidation((tempserieitem.YValue).ToString());
						float y2 = tempFactor.FlagDirectionTop * (float.Parse(tempvalueY) * (float)(_seriesList.AxisFactor.YAxis.UnitPixel / _seriesList.AxisFactor.YAxis.Interval));
						// With scale breaks the height comes from the stacked top (previous total
						// plus this value), walked over every range, so the last matching range
						// decides. Ranges 0-100 and 500-600, total 0, value 550: the first range
						// sets yunit 0 and, as 550 is above 100, a height of 450. The second adds
						// the 400 gap to yunit and, as 550 lies in it, sets the height to 400.
						if(_seriesList.AxisFactor.IsScaleBreak) {
							float yunit = 0;
							int tempcount = 0;
							float prevrangeend = 0;
							double tempstackedpreitemvalue = PreStackarrSB[k];
							double tempitmevalue = PreStackarrSB[k] + tempserieitem.YValue;
							foreach(AxisScaleRange range in tempFactor.YAxis.AxisScaleRanges) {
								if(tempcount == 0) {
									yunit += (float)range.RangeStart;
									prevrangeend = (float)range.RangeEnd;
								} else {
									yunit += (float)range.RangeStart - prevrangeend;
									prevrangeend = (float)range.RangeEnd;
								}
								if(tempitmevalue >= range.RangeStart && tempitmevalue <= range.RangeEnd) {
									tempvalueY = ChartUtility.CheckDataValidation(((yunit) - tempstackedpreitemvalue).ToString());
									y2 = tempFactor.FlagDirectionTop * (float.Parse(tempvalueY) * (float)(this._seriesList.AxisFactor.YAxis.UnitPixel / this._seriesList.AxisFactor.YAxis.Interval));
									// Zero height when the previous total lies in the same range
									// as the new top.
									if(tempstackedpreitemvalue >= range.RangeStart && tempstackedpreitemvalue <= range.RangeEnd) {
										y2 = 0;
									}
								} else if(tempitmevalue > range.RangeEnd) {
									tempvalueY = ChartUtility.CheckDataValidation((System.Convert.ToString(tempitmevalue - range.RangeEnd)));
									y2 = tempFactor.FlagDirectionTop * (float.Parse(tempvalueY) * (float)(this._seriesList.AxisFactor.YAxis.UnitPixel / this._seriesList.AxisFactor.YAxis.Interval));
								}
								tempcount ++;
							}
						}
						// The totals (PreStackarrSB in values, PreStackarr in pixels) grow only on
						// the front pass. That way every layer of this series rests on the same
						// base, and the next series starts from this one's top.
						if (i == m_TwoDimensionStackSeriesScale - 1) {
							PreStackarrSB[k] = PreStackarrSB[k] + tempserieitem.YValue;
						}
						if(this._seriesList.AxisFactor.AxisItems.Count == 0) {
							x = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * j + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight  + m_TwoDimensionStackSeriesScale;
							y = tempFactor.Zero.Y - (PreStackarr[k] + y2 - i + m_TwoDimensionStackSeriesScale);
						} else {
							x = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * j + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight  + m_TwoDimensionStackSeriesScale * temp3dStackedrate;
							y = tempFactor.Zero.Y - (PreStackarr[k] + y2 - i + m_TwoDimensionStackSeriesScale * temp3dStackedrate);
						}
						ar.SetValue(new PointF(x - i, y), k);
						if (i == m_TwoDimensionStackSeriesScale - 1 )
						{
							PreStackarr[k] = PreStackarr[k] + y2;
						}
						// FigurePoint keeps x without the pass's - i shift. The front pass writes
						// it last.
						tempserieitem.FigurePoint = new PointF(x, y);
						j++;
					}
				}
				// The area polygon is built on the back and front passes only. It holds baseline
				// points along the items followed by the item points reversed, 2n corners for n
				// items.
				if (tempseries.AreaType == AreaType.LineArea) {//영역
					PointF[] polygon  = new PointF[ar.Length*2];
					PointF[] arabicPolygon = new PointF[4];
					if (i == 0 || i == m_TwoDimensionStackSeriesScale - 1) {
						for(int k = 0; k < ar.Length; k++) {
							PointF start = new PointF();
							float prestacyvalue1 = tempFactor.Zero.Y - m_TwoDimensionStackSeriesScale * temp3dStackedrate;
							float prestacyvalue2 = tempFactor.Zero.Y - m_TwoDimensionStackSeriesScale * temp3dStackedrate;
							// The first series sits on the axis line lifted by the depth offset.
							// Later series use the front and back top edges the previous series
							// stored in PreStackarr2 and PreStackarr3, which this series then
							// overwrites.
							if(ColumnIndex != 0) {
								prestacyvalue1 = PreStackarr2[k];
								prestacyvalue2 = PreStackarr3[k];
							}
							if(i == m_TwoDimensionStackSeriesScale - 1) PreStackarr2[k] = ar[k].Y;
							if(i == 0) PreStackarr3[k] = ar[k].Y;
							if (this._seriesList.IsShow3D == false) {
								start = new PointF(ar[k].X, prestacyvalue1);
							} else {
								float addz = m_TwoDimensionInvisibleModelScale;
								int isthree = 1;
								// Stacked charts drop the negative per-series offset, and series
								// after the first add no extra depth to the front baseline.
								if(this._seriesList.StackType != StackType.None) {
									addz = 0;
									if(ColumnIndex>0) {
										isthree = 0;
									}
								}
								// The back pass sets the back corners of both end caps, top point
								// then baseline, at the first and last item.
								if (i == 0) {
									start = new PointF(ar[k].X, prestacyvalue2 + addz * m_TwoDimensionStackSeriesScale);
									
									if(k==0) {
										arabicPolygon1.SetValue(ar[0], 0);
										arabicPolygon1.SetValue(start, 1);
									}
									if(k==ar.Length-1) {
										arabicPolygon2.SetValue(ar[ar.Length-1], 0);
										arabicPolygon2.SetValue(start, 1);
									}
								}				
								// The front pass completes the caps. The left cap is filled only
								// when the Y axis is on the right and the right cap only when it
								// is on the left; otherwise only the front edge is drawn.
								if (i == m_TwoDimensionStackSeriesScale - 1) {
									start = new PointF(ar[k].X, prestacyvalue1 + (addz + isthree) * m_TwoDimensionStackSeriesScale);
									if(k==0) {
										arabicPolygon1.SetValue(start, 2);
										arabicPolygon1.SetValue(ar[0], 3);
										if (tempFactor.YAxis.Direction == AxisDirection.Right) {
											g.FillPolygon(tempShadowSol, arabicPolygon1, FillMode.Winding);
											g.DrawPolygon(tempOutLinePen, arabicPolygon1);
										} else {
											g.DrawLine(tempOutLinePen, arabicPolygon1[2], arabicPolygon1[3]);
										}
										// arabicPolygon is the floor: back and front baseline at
										// the first item, then front and back baseline at the
										// last.
										arabicPolygon[0]=arabicPolygon1[1]; arabicPolygon[1]=arabicPolygon1[2];
									}
									if(k==ar.Length-1) {
										arabicPolygon2.SetValue(start, 2);
										arabicPolygon2.SetValue(ar[ar.Length-1], 3);
										if (tempFactor.YAxis.Direction == AxisDirection.Left) {
											g.FillPolygon(tempShadowSol, arabicPolygon2, FillMode.Winding);
											g.DrawPolygon(tempOutLinePen, arabicPolygon2);
										} else {
											g.DrawLine(tempOutLinePen, arabicPolygon2[2], arabicPolygon2[3]);
										}
										arabicPolygon[2]=arabicPolygon2[2]; arabicPolygon[3]=arabicPolygon2[1];
										// The floor is filled when the X axis is at the top or the
										// Y range has a negative bound. For stacked charts only
										// the first series fills it.
										if (tempFactor.XAxis.Direction == AxisDirection.Top || tempFactor.YAxis.MinUnitValue < 0 || tempFactor.YAxis.MaxUnitValue < 0) {
											if (_seriesList.StackType == StackType.None) {
												g.FillPolygon(tempShadowSol, arabicPolygon, FillMode.Winding);
											} else {
												if(ColumnIndex==0) {
													g.FillPolygon(tempShadowSol, arabicPolygon, FillMode.Winding);
												}
											}
										}
									}
								}
							}
							polygon.SetValue(start, k);
						}
						// Reversed item points close the outline back along the line: for 3 items
						// the order is b0 b1 b2 p2 p1 p0.
						int indformmax = ar.Length;
						for (int k = ar.Length; k > 0 ; k--) {
							polygon.SetValue(ar[k - 1], indformmax);
							indformmax++;
						}
						// Fills happen on the front pass only. Gradation spans the box between the
						// first and last points, using 100 for a side that would be zero.
						if(this.tempseries.Line.AreaDesignType == AreaDesignType.Gradation) {
							float polywidth = Math.Abs(ar[0].X-ar[ar.Length-1].X);
							float polyheight = Math.Abs(ar[0].Y-ar[ar.Length-1].Y);
							if(polywidth == 0) polywidth = 100;
							if(polyheight == 0) polyheight = 100;
							using(System.Drawing.Drawing2D.LinearGradientBrush myLinearBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new RectangleF(ar[0].X, ar[0].Y, polywidth, polyheight), Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 180)) {
								if(i == m_TwoDimensionStackSeriesScale - 1) this.g.FillPolygon(myLinearBrush, polygon, FillMode.Alternate);
							}
						} else if(this.tempseries.Line.AreaDesignType == AreaDesignType.Shadow) {
							// Shadow draws a gray copy 3 pixels right and 2 up beneath the area,
							// in 2D only.
							PointF[] polygon2 = new PointF[polygon.Length];
							for(int k = 0; k < polygon.Length; k++) {
								polygon2.SetValue(new PointF(polygon[k].X + 3, polygon[k].Y - 2), k);
							}
							if(i == m_TwoDimensionStackSeriesScale - 1) {
								if (this._seriesList.IsShow3D == false) {
									using(SolidBrush shadowLineBrush = new SolidBrush(Color.FromArgb(200, Color.Gray))) {
										this.g.FillPolygon(shadowLineBrush, polygon2, FillMode.Alternate);
									}
								}
								this.g.FillPolygon(tempSol, polygon, FillMode.Alternate);
							}
						} else if(this.tempseries.Line.AreaDesignType == AreaDesignType.Dark) {
							if(i == m_TwoDimensionStackSeriesScale - 1) this.g.FillPolygon(tempShadowSol, polygon, FillMode.Alternate);
						} else {
							if(i == m_TwoDimensionStackSeriesScale - 1) {
								if(tempseries.Line.LineAreaColors != null && tempseries.Line.LineAreaColors.Length > 0) {
									using (SolidBrush myBrush = new SolidBrush(Color.FromArgb(this.tempseries.Transparency, tempseries.Line.LineAreaColors[0]))) {
										this.g.FillPolygon(myBrush, polygon, FillMode.Winding);
									}
								}else {
									this.g.FillPolygon(tempSol, polygon, FillMode.Winding);
								}
							}
						}
					}
				}
				try {
					// Back and front 3D passes and 2D areas draw with the outline pen. Middle
					// passes and 2D lines use the main pen, or the shadow pen for Dark. Any
					// exception from DrawLines is dropped so the markers still draw.
					if ((_seriesList.IsShow3D && (i == 0 || i == m_TwoDimensionStackSeriesScale - 1))  || ((_seriesList.IsShow3D == false) && this.tempseries.AreaType == AreaType.LineArea)) {
						g.DrawLines(tempOutLinePen, ar);
					}else {
						if(this.tempseries.Line.AreaDesignType == AreaDesignType.Dark) {
							g.DrawLines(tempShadowPen, ar);
						}else {
							g.DrawLines(tempPen, ar);
						}
					}
				} catch {}
				j = 0;
				IEnumerator IE2 = (IEnumerator)this.tempseries.items.GetEnumerator();
				for(int k = 0; k < this.tempseries.items.Count; k++) {
					if(IE2.MoveNext()) {
						SeriesItem tempserieitem = (SeriesItem)IE2.Current;
						Rectangle = new RectangleF(ar[j].X - tempserieitem.Points.Width / 2f, ar[j].Y - tempserieitem.Points.Width / 2f, tempserieitem.Points.Width, tempserieitem.Points.Width);
						// Filled markers use the item's point colour, or the series colours when
						// it is empty. Hollow markers always use the outline pen and white.
						if(tempserieitem.Points.Color == Color.Empty) {
							PenPoint = new Pen(this.tempOutLinePen.Color);
							SolPoint = new SolidBrush(this.tempSol.Color );
						} else {
							PenPoint = new Pen(tempserieitem.Points.Color);
							SolPoint = new SolidBrush(tempserieitem.Points.Color);
						}
						switch(tempserieitem.Points.PointType) {
							case PointType.Circle:
								g.DrawEllipse(this.tempOutLinePen, Rectangle);
								this.g.FillEllipse(this.WhiteSol, Rectangle );
								break;
							case PointType.FillCircle:
								g.DrawEllipse(this.PenPoint, Rectangle);
								this.g.FillEllipse(SolPoint, Rectangle );
								break;
							case PointType.Rectangle:
								g.DrawRectangle(this.tempOutLinePen, Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);
								this.g.FillRectangle(this.WhiteSol, Rectangle );
								break;
							case PointType.FillRectangle:
								g.DrawRectangle(this.PenPoint, Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);
								this.g.FillRectangle(SolPoint, Rectangle );
								break;
							case PointType.Triangle:
								triangle = new PointF[3];
								triangle[0] = new PointF(Rectangle.X + Rectangle.Width / 2f, Rectangle.Y);
								triangle[1] = new PointF(Rectangle.X, Rectangle.Y + Rectangle.Height);
								triangle[2] = new PointF(Rectangle.X + Rectangle.Width, Rectangle.Y + Rectangle.Height);
								g.DrawPolygon(this.tempOutLinePen, triangle);
								this.g.FillPolygon(this.WhiteSol, triangle );
								break;
							case PointType.FillTriangle:
								triangle = new PointF[3];
								triangle[0] = new PointF(Rectangle.X + Rectangle.Width / 2f, Rectangle.Y);
								triangle[1] = new PointF(Rectangle.X, Rectangle.Y + Rectangle.Height);
								triangle[2] = new PointF(Rectangle.X + Rectangle.Width, Rectangle.Y + Rectangle.Height);
								g.DrawPolygon(this.PenPoint, triangle);
								this.g.FillPolygon(SolPoint, triangle);
								break;
							case PointType.Star:
								break;
							case PointType.Image:
								// Image markers load from the item's path each time, are centred
								// on the point and are disposed at once. Star draws nothing.
								if(tempserieitem.Points.PointImage != null && tempserieitem.Points.PointImage.Trim().Length > 0) {
									PointImage = new Bitmap(tempserieitem.Points.PointImage);
									this.g.DrawImage(PointImage, new PointF(Rectangle.X + Rectangle.Width / 2f - PointImage.Width / 2,
										   Rectangle.Y + Rectangle.Height / 2f - PointImage.Height / 2));
									PointImage.Dispose();
									PointImage = null;
								}
								break;
							case PointType.None:
								break;
						}
						j++;
					}
				}
				// Front pass only: balloons move to the marker centre, and the last series writes
				// each column's stacked sum above it.
				if(i == m_TwoDimensionStackSeriesScale - 1) {
					IEnumerator IE3 = (IEnumerator)this.tempseries.items.GetEnumerator();
					for(int k = 0; k < this.tempseries.items.Count; k++) {
						if(IE3.MoveNext()) {
							SeriesItem tempserieitem = (SeriesItem)IE3.Current;
							PointF tempPointF = new PointF();
							Rectangle = new RectangleF(ar[k].X - tempserieitem.Points.Width / 2f, ar[k].Y - tempserieitem.Points.Width / 2f, tempserieitem.Points.Width, tempserieitem.Points.Width);
							tempPointF.X = Rectangle.Left + Rectangle.Width / 2;
							tempPointF.Y = Rectangle.Top + Rectangle.Height / 2;

							if(tempserieitem.Balloon != null) {
								tempserieitem.Balloon.X = tempPointF.X;
								tempserieitem.Balloon.Y = tempPointF.Y;
								BallonoDrawer mydrawertt = new BallonoDrawer(tempserieitem.Balloon);
								this.g = mydrawertt.DrawBalloon(this.g);
							}
							if(ColumnIndex == this._seriesList.SeriesCollection.Count - 1) {
								if(this._seriesList.IsShowStackedSumFigures) {
									using(SolidBrush brush = new SolidBrush(this._seriesList.AxisFactor.YAxis.StackedSumLabel.ForeColor)) {
										string valuestrp10 = "";
										// A Decimalpoint of int.MinValue uses the format letter
										// alone; otherwise the count is appended, such as "n2",
										// formatted in the axis culture. StackedChartSums needs an
										// entry for every item index.
										if(this._seriesList.AxisFactor.YAxis.Decimalpoint == int.MinValue) {
											valuestrp10 = ChartUtility.GetFigureFormatString(this._seriesList.AxisFactor.YAxis.FigureFormat);
										} else {
											valuestrp10 = ChartUtility.GetFigureFormatString(this._seriesList.AxisFactor.YAxis.FigureFormat) + this._seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
										}
										string valuestr = this._seriesList.AxisFactor.YAxis.CultureInfo.Name;
										string valuestr2 = this._seriesList.AxisFactor.YAxis.StackedChartSums[k].Sum.ToString(
											valuestrp10, new System.Globalization.CultureInfo(valuestr));
										// The label is centred horizontally on the point, 20
										// pixels above it, or 30 in 3D.
										int tempp = 20;
										if(this._seriesList.IsShow3D) {
											tempp = 30;
										}
										PointF px = new PointF(tempPointF.X - g.MeasureString(valuestr2, this._seriesList.AxisFactor.YAxis.StackedSumLabel.Font).Width / 2, tempPointF.Y - tempp);
										g.DrawString(valuestr2, this._seriesList.AxisFactor.YAxis.StackedSumLabel.Font, brush, px);
									}//using
								}
							}
						}//if
					}//for
				}
			}
			return this.g;
		}
		/// <summary>
		/// Disposes the non-null pens and brushes left in fields. The marker pen and brush are
		/// those made for the last item drawn.
		/// </summary>
		public override void Dispose() {
			if(this.tempOutLinePen != null) this.tempOutLinePen.Dispose();
			if(this.tempShadowPen != null) this.tempShadowPen.Dispose();
			if(this.SolPoint != null) this.SolPoint.Dispose();
			if(this.PenPoint != null) this.PenPoint.Dispose();
			if(this.tempSol != null) this.tempSol.Dispose();
			if(this.tempShadowSol != null) this.tempShadowSol.Dispose();
		}
	}
}
