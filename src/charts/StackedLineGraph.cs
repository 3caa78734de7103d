/*
 * Draws one series of a stacked line or line-area chart onto the shared Graphics `g`, placing each
 * item's value on top of the running totals left by the series drawn before it. For each depth
 * layer (one layer in 2D, ThreeDstepDepth layers in 3D), DrawGraph works out a screen point per
 * item and fills the area down to the previous series' boundary. It then draws the line and the
 * point markers. After the last layer it draws balloons and, for the top series only, the
 * stacked-sum labels. The running-total arrays carry state between calls, so series must be drawn
 * in ColumnIndex order starting at 0, because column 0 stacks from the zero line and later columns
 * read what earlier calls stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using WatchData;
namespace Drarevex.charts
{
	/// <summary>
	/// StackedLineGraph에 대한 요약 설명입니다.
	/// </summary>
	internal class StackedLineGraph : BaseGraph, ICoordinate
	{
		/// <summary>
		/// Extra 3D shift factor, set to 1 plus the number of series whose ChartType name lacks
		/// "stack" (case-insensitive). With two such series it is 3, so each point moves by 3 × h1
		/// pixels when the chart has axis items.
		/// </summary>
		private int temp3dStackedrate = 1;
		/// <summary>
		/// Axis factors captured from the series list at the start of each DrawGraph call;
		/// TempFactor exposes them afterwards and returns null before the first call.
		/// </summary>
		private AxisFactors tempFactor;
		private Bitmap PointImage;
		/// <summary>
		/// The marker pen and brush are recreated for every item, so these fields keep only the
		/// pair from the most recent marker, which Dispose releases.
		/// </summary>
		private SolidBrush SolPoint;
		private Pen PenPoint;
		public StackedLineGraph()
		{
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
		/// 그래프를 그린다.
		/// </summary>
		/// <param name="ColumnIndex">ColumnIndex</param>
		/// <param name="SameColumnIndex">SameColumnIndex</param>
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			// Item position used for X; it is advanced only when the enumerator yields an item and
			// is reset at the start of each layer.
			int ii = 0;
			float X = 0;	
			float Y = 0;
			// Screen points of the current layer, one per item, overwritten on every layer.
			PointF[] temparr = new PointF[tempseries.items.Count];
			// Corners of the 3D end faces at the first and last item, in the order first-layer
			// point, first-layer base, last-layer base, last-layer point.
			PointF[] LastPointarr = new PointF[4];
			PointF[] FirstPointarr = new PointF[4];


			tempFactor = _seriesList.AxisFactor;
			Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
			tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
			// The outline pen is half the series line width, so a width of 3 gives 1.5.
			tempOutLinePen.Width = tempseries.Line.LineWidth - tempseries.Line.LineWidth/2F;
			tempPen = new Pen(Colors.GraphColorItems.MainColor);

			int nonStackedCount = 0;
			foreach (Series tempSeries in _seriesList.SeriesCollection)
			{
				if (tempSeries.ChartType.ToString().ToLower().IndexOf("stack") <= -1)
				{
					nonStackedCount ++;
				}
			}
			temp3dStackedrate = 1 + nonStackedCount;

			if (tempseries.AreaType != AreaType.LineArea)
			{
				tempPen.DashCap = tempseries.Line.DashCap;
				tempPen.DashStyle = tempseries.Line.DashStyle;
				tempPen.EndCap = tempseries.Line.EndCap;
				tempPen.StartCap = tempseries.Line.StartCap;
				tempPen.Width = tempseries.Line.LineWidth;
			}
			else 
			{
				// LineArea에서 Hide Line에서 프론트 라인이 그어지는걸 방지하기 위한 로직 일단 폴리곤 드로잉 되고 그 위에 베이스 라인을 다시 드로잉 함 (항상 라인도 맨 위에 있어야함)
				tempPen.Width = 2;
			}
			
			tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
			if (tempseries.AreaType != AreaType.LineArea)
			{			
				tempShadowPen.DashCap = tempseries.Line.DashCap;
				tempShadowPen.DashStyle = tempseries.Line.DashStyle;
				tempShadowPen.EndCap = tempseries.Line.EndCap;
				tempShadowPen.StartCap = tempseries.Line.StartCap;
			} 
			
			tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
			tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
			WhiteSol = new SolidBrush(Color.White);

			float h1, j;

			if (_seriesList.IsShow3D)
			{
				h1 = tempFactor.ThreeDstepDepth;
				// Depth offset of this series; with 4 series, ColumnIndex 1 gives 1 + 1 − 4 = −2,
				// and the last series gives 0.
				j = ColumnIndex + 1 - (_seriesList.SeriesCollection.Count);
			}
			else
			{
				h1 = 1;
				j = 0;
			}

			// Each layer k shifts the points k pixels left and k pixels down, and stacking the
			// layers produces the 3D depth.
			for (int k = 0; k < h1; k ++)
			{
				ii = 0;
				IEnumerator<SeriesItem> item = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();
				
				for (int j1 = 0; j1 < tempseries.items.Count; j1 ++)
				{
					if (item.MoveNext())
					{
						SeriesItem points = item.Current;
						if (points.Label.ForeColor == Color.Empty)
						{
							points.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
						}
						// The value goes through a string check and is parsed back, then is scaled
						// to pixels as value × UnitPixel / Interval. For example, 5 with UnitPixel
						// 30 and Interval 10 gives 15, signed by FlagDirectionTop.
						string tempStringForData = ChartUtility.CheckDataValidation(points.YValue.ToString());
						float tempFlag = tempFactor.FlagDirectionTop * (float.Parse(tempStringForData) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

						// With scale breaks, each range adds its gap to baseValue. For ranges
						// [0,100] and [500,600], baseValue ends at 0 + (500 − 100) = 400. The loop
						// does not stop at a match, so a later range overwrites the height set by
						// an earlier one.
						if (_seriesList.AxisFactor.IsScaleBreak)
						{
							float baseValue = 0;
							int currentIndex = 0;
							float currentValue = 0;
							double endValue = 0;

							double beginValue = PreStackarrSB[j1];
							endValue = PreStackarrSB[j1] + points.YValue;

							foreach (AxisScaleRange range in tempFactor.YAxis.AxisScaleRanges)
							{
								if (currentIndex == 0)
								{
									baseValue += (float)range.RangeStart;
									currentValue = (float)range.RangeEnd;
								}
								else
								{
									baseValue += (float)range.RangeStart - currentValue;
									currentValue = (float)range.RangeEnd;
								}

								if (endValue >= range.RangeStart && endValue <= range.RangeEnd)
								{
									tempStringForData = ChartUtility.CheckDataValidation((baseValue - beginValue).ToString());
									tempFlag = tempFactor.FlagDirectionTop * (float.Parse(tempStringForData) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

									if (beginValue >= range.RangeStart && beginValue <= range.RangeEnd)
									{
										tempFlag = 0;
									}
								}
								else if (endValue > range.RangeEnd)
								{
									tempStringForData = ChartUtility.CheckDataValidation(Convert.ToString(endValue - range.RangeEnd));
									tempFlag = tempFactor.FlagDirectionTop * (float.Parse(tempStringForData) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
								}

								currentIndex++;
							}
						}

						// The value totals are added only on the last layer, so a series with
						// several 3D layers is counted once.
						if (k == h1 - 1)
						{
							PreStackarrSB[j1] += points.YValue;
						}
						
						if (_seriesList.AxisFactor.AxisItems.Count == 0)
						{
							// X is the centre of the item's category slot plus the depth shift.
							// With UnitPixel 40, item 2, FlagDirectionRight 1 and h1 1, X = Zero.X
							// + 80 + 20 + 1. Y subtracts the stack below, the item's height and
							// h1, and adds k.
							X = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * ii + tempFactor.XAxis.UnitPixel/2F) * tempFactor.FlagDirectionRight + h1;
							Y = tempFactor.Zero.Y - (PreStackarr[j1] + (tempFlag) - k + h1);
						}
						else
						{
							X = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * ii + tempFactor.XAxis.UnitPixel/2F) * tempFactor.FlagDirectionRight + (h1 * (temp3dStackedrate));
							Y = tempFactor.Zero.Y - (PreStackarr[j1] + (tempFlag) - k + (h1 * (temp3dStackedrate)));
						}
						// The stored point also moves k pixels left, while FigurePoint below keeps
						// the unshifted X. FigurePoint is rewritten on every layer, so the last
						// layer's value is the one kept.
						temparr.SetValue(new PointF(X - k, Y),j1);
						if (k == h1 - 1)
						{
							// Pixel totals grow only on the last layer, and only after this
							// series' Y has been computed from the old total.
							PreStackarr[j1] += tempFlag;
						}
						points.FigurePoint = new PointF(X,Y);
						ii ++;
					}
				}

				if (tempseries.AreaType == AreaType.LineArea)
				{
					// The fill polygon holds the base points in the first half and this series'
					// points in reverse order in the second half.
					PointF[] FillAreaarr = new PointF[temparr.Length * 2];
					PointF[] OutLinePointarr = new PointF[4];
					// Area outlines are built only on the first and last layers. When h1 is 1 both
					// conditions hold on the same pass.
					if (k == 0 || k == h1 - 1)
					{
						for (int t = 0; t < temparr.Length; t ++)
						{
							PointF temppoint = new PointF();
							float backLineY = tempFactor.Zero.Y - h1 * temp3dStackedrate;
							float frontLineY = tempFactor.Zero.Y - h1 * temp3dStackedrate;
 
							// Column 0 stacks from the zero line; each later column reads the
							// boundary lines stored by the previous series before this loop
							// overwrites them.
							if (ColumnIndex != 0)
							{
								backLineY = PreStackarr2[t];	// Backline Y
								frontLineY = PreStackarr3[t]; // Frontline Y
							}
 
							if (k == h1 - 1)
							{
								PreStackarr2[t] = temparr[t].Y; // BackLine Y
							}
							if (k == 0)
							{
								PreStackarr3[t] = temparr[t].Y; // FrontLine Y
							}
							if (!_seriesList.IsShow3D)
							{
								temppoint = new PointF(temparr[t].X, backLineY);
							}
							else
							{
								// For stack types other than Default, the depth offset is dropped,
								// and only column 0 keeps the one-step drop at the last layer.
								float depthOffset = j;
								int frontStep = 1;
								if (_seriesList.StackType != StackedType.Default)
								{
									depthOffset = 0;
									if (ColumnIndex > 0)
									{
										frontStep = 0;
									}
								}
								// The first layer records the front corners of the two end faces.
								// The last layer completes each face as a four-point polygon.
								if (k == 0)
								{
									temppoint = new PointF(temparr[t].X, frontLineY + depthOffset * h1);

                                    if (t == 0)
                                    {
                                        FirstPointarr.SetValue(temparr[0],0);
                                        FirstPointarr.SetValue(temppoint,1);
                                    }
                                    if (t == (temparr.Length - 1))
                                    {
                                        LastPointarr.SetValue(temparr[(temparr.Length - 1)],0);
										LastPointarr.SetValue(temppoint,1);
									}
								}
								if (k == h1 - 1)
								{
									temppoint = new PointF(temparr[t].X, backLineY + (depthOffset + frontStep) * h1);

									if (t == 0)
									{
                                        FirstPointarr.SetValue(temppoint,2);
                                        FirstPointarr.SetValue(temparr[0],3);

										//Fill Line Draw
										if (tempFactor.YAxis.Direction == AxisDirection.Right)
										{
											// The start face is filled only when the Y axis is on
											// the right; otherwise only its far edge is drawn.
											g.FillPolygon(tempShadowSol, FirstPointarr, FillMode.Winding);
											g.DrawPolygon(tempOutLinePen, FirstPointarr);
										}
										else
                                            g.DrawLine(tempOutLinePen, FirstPointarr[2], FirstPointarr[3]);

                                        // OutLinePointarr collects the four base corners, which
                                        // form the bottom face of the area.
                                        OutLinePointarr.SetValue(FirstPointarr[1],0);
                                        OutLinePointarr.SetValue(FirstPointarr[2],1);
									}
									if (t == temparr.Length - 1)
									{
                                        LastPointarr.SetValue(temppoint,2);
                                        LastPointarr.SetValue(temparr[(temparr.Length - 1)],3);

										//Fill Line Draw
										if (tempFactor.YAxis.Direction == AxisDirection.Left)
										{
											// The end face is filled only when the Y axis is on
											// the left.
											g.FillPolygon(tempShadowSol, LastPointarr, FillMode.Winding);
											g.DrawPolygon(tempOutLinePen, LastPointarr);
										}
										else
                                            g.DrawLine(tempOutLinePen,LastPointarr[2],LastPointarr[3]);
										
                                        OutLinePointarr.SetValue(LastPointarr[2],2);
                                        OutLinePointarr.SetValue(LastPointarr[1],3);
											
										// Check Base Bottom or Base Top
										if (tempFactor.XAxis.Direction == AxisDirection.Top || tempFactor.YAxis.MinUnitValue < 0 || tempFactor.YAxis.MaxUnitValue < 0)
										{
											// The bottom face is filled when the X axis is at the
											// top or the Y range goes below zero, where that face
											// can be seen. For non-Default stack types only column
											// 0 fills it.
											if (_seriesList.StackType == StackedType.Default)
											{
												g.FillPolygon(tempShadowSol, OutLinePointarr, FillMode.Winding);
											}
											else
											{
												if (ColumnIndex == 0)
													g.FillPolygon(tempShadowSol, OutLinePointarr, FillMode.Winding);
											}
										}
									}
								}
							}
							

							FillAreaarr.SetValue(temppoint, t);
							
						}


						// This appends the line points from last to first, so with 3 items indices
						// 3 to 5 receive temparr[2], temparr[1] and temparr[0], closing the
						// polygon.
						int ii2 = temparr.Length;
						for (int t1 = temparr.Length; t1 > 0;  t1 --)
						{
							FillAreaarr.SetValue(temparr[t1 - 1], ii2);
							ii2 ++;
						}
						
						if (tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
						{
							// The gradient box spans from the first point to the last. A zero
							// width or height is replaced with 100 because LinearGradientBrush
							// rejects an empty rectangle.
							float GraboxWidth = System.Math.Abs(temparr[0].X - temparr[temparr.Length - 1].X);
							float GraboxHeight = System.Math.Abs(temparr[0].Y - temparr[temparr.Length - 1].Y);
							if (GraboxWidth == 0) GraboxWidth = 100;
							if (GraboxHeight == 0) GraboxHeight = 100;

							using (LinearGradientBrush Gradsol = new LinearGradientBrush(
									   new RectangleF(temparr[0].X, temparr[0].Y, GraboxWidth, GraboxHeight),
									   Colors.GraphColorItems.MainColor, 
									   Colors.GraphColorItems.ShadowColor,
									   180.0F))
							{
								if (k == h1 - 1)
								{
									g.FillPolygon(Gradsol,FillAreaarr,FillMode.Alternate);
								}
							}
						}
						else if (tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
						{
							// The shadow copy is offset 3 pixels right and 2 pixels up. In 2D it
							// is filled in translucent gray before the main fill, so the area
							// covers it.
							PointF[] totalFillAreaarr = new PointF[FillAreaarr.Length];
							for (int n = 0; n < FillAreaarr.Length; n ++)
							{
								totalFillAreaarr.SetValue(new PointF(FillAreaarr[n].X + 3, FillAreaarr[n].Y - 2), n) ;
							}
							if (k == h1 - 1)
							{
								if (!_seriesList.IsShow3D)
								{
									using (SolidBrush Totalsol = new SolidBrush(Color.FromArgb(200, Color.Gray)))
									{
										g.FillPolygon(Totalsol,totalFillAreaarr,FillMode.Alternate);
									}
								}

								g.FillPolygon(tempSol,FillAreaarr,FillMode.Alternate);

							}
						}
						else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
						{
							if (k == h1 - 1)
							{
								g.FillPolygon(tempShadowSol, FillAreaarr, FillMode.Alternate);
							}
						}
						else
						{
							
							if (k == h1 - 1)
							{
								// Without LineAreaColors the series brush is used; otherwise the
								// first area colour is used with the series transparency.
								if (tempseries.Line.LineAreaColors == null || tempseries.Line.LineAreaColors.Length == 0)
								{
									g.FillPolygon(tempSol,FillAreaarr,FillMode.Winding);
								}
								else
								{
									using (SolidBrush Areasol = new SolidBrush(Color.FromArgb(tempseries.Transparency, tempseries.Line.LineAreaColors[0])))
									{
										g.FillPolygon(Areasol,FillAreaarr,FillMode.Winding);
									}
								}
							}
						}
					}
				}
				// DrawLines needs at least two points, so a single-item series throws here, and
				// the empty catch absorbs it.
				try
				{
					// The outline pen is used for the first and last 3D layers and for 2D line
					// areas; inner layers use the shadow pen for the Dark design and the main pen
					// otherwise.
					if ((_seriesList.IsShow3D && (k == 0 || k == h1 - 1)) 
						|| (!_seriesList.IsShow3D && tempseries.AreaType == AreaType.LineArea))
					{
						g.DrawLines(tempOutLinePen,temparr);
					}
					else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
					{
						g.DrawLines(tempShadowPen, temparr);
					}
					else
					{
						g.DrawLines(tempPen,temparr);
					}
				}
				catch{}

				// Markers are drawn on every layer, centred on that layer's shifted point, in a
				// square whose side is the marker width.
				ii = 0;
				IEnumerator<SeriesItem> item2 = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();				
				for (int h = 0; h < tempseries.items.Count; h ++)
				{
					if (item2.MoveNext())
					{
					
						SeriesItem point = item2.Current;
					
					
						RectangleF boundRect = new RectangleF(
							temparr[ii].X - point.Points.Width/2F, 
							temparr[ii].Y - point.Points.Width/2F, 
							point.Points.Width, 
							point.Points.Width);




						// A marker without its own colour takes the outline and main series
						// colours.
						if (point.Points.Color == Color.Empty)
						{
							PenPoint = new Pen(tempOutLinePen.Color);
							SolPoint = new SolidBrush(tempSol.Color);
						}
						else
						{
							PenPoint = new Pen(point.Points.Color);
							SolPoint = new SolidBrush(point.Points.Color);
						}					
						
						PointType type = point.Points.PointType;
						switch (type)
						{					
							// Hollow shapes draw the outline first and then fill the shape white.
							case PointType.Circle :
								g.DrawEllipse(tempOutLinePen,boundRect);
								g.FillEllipse(WhiteSol,boundRect);
								break;
							case PointType.FillCircle :
								g.DrawEllipse(PenPoint,boundRect);
								g.FillEllipse(SolPoint,boundRect);
								break;
							case PointType.Rectangle :
								g.DrawRectangle(tempOutLinePen,boundRect.X,boundRect.Y,boundRect.Width,boundRect.Height);
								g.FillRectangle(WhiteSol,boundRect);
								break;
							case PointType.FillRectangle :
								g.DrawRectangle(PenPoint,boundRect.X,boundRect.Y,boundRect.Width,boundRect.Height);
								g.FillRectangle(SolPoint,boundRect);
								break;
							case PointType.Triangle :
							{
								PointF[] ends =  new PointF[3];
								ends[0] = new PointF(boundRect.X + boundRect.Width/2, boundRect.Y);
								ends[1] = new PointF(boundRect.X,boundRect.Y + boundRect.Height);
								ends[2] = new PointF(boundRect.X + boundRect.Width , boundRect.Y + boundRect.Height);
								g.DrawPolygon(tempOutLinePen, ends);
								g.FillPolygon(WhiteSol,ends);									
							}
								break;
							case PointType.FillTriangle :
							{
								PointF[] ends =  new PointF[3];
								ends[0] = new PointF(boundRect.X + boundRect.Width/2, boundRect.Y);
								ends[1] = new PointF(boundRect.X,boundRect.Y + boundRect.Height);
								ends[2] = new PointF(boundRect.X + boundRect.Width , boundRect.Y + boundRect.Height);
								g.DrawPolygon(PenPoint, ends);
								g.FillPolygon(SolPoint,ends);
							}
								break;
							case PointType.Image :
								if (point.Points.PointImage != null && point.Points.PointImage.Trim().Length > 0)
								{
									// The image is loaded from the path on each draw, centred on
									// the point and released right away.
									PointImage = new Bitmap(point.Points.PointImage);
									g.DrawImage(PointImage, new PointF(boundRect.X + boundRect.Width/2 - PointImage.Width/2,
										boundRect.Y +  boundRect.Height/2 - PointImage.Height/2));								
									PointImage.Dispose();
									PointImage = null;
								}
								break;
							default :	
								break;					
						}
						ii ++;
					}
				}

				// Balloons and sum labels are drawn once, on the last layer, so they sit above
				// every layer.
				if (k == h1 - 1)
				{
					IEnumerator<SeriesItem> item3 = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();
				
					for (int h = 0; h < tempseries.items.Count; h ++)
					{
						if (item3.MoveNext())
						{
					
							SeriesItem point = item3.Current;
							PointF pointedF = new PointF();						
					
					
							RectangleF boundRect = new RectangleF(
								temparr[h].X - point.Points.Width/2F, 
								temparr[h].Y - point.Points.Width/2F, 
								point.Points.Width, 
								point.Points.Width);

							pointedF.X = boundRect.Left + boundRect.Width/2;
							pointedF.Y = boundRect.Top + boundRect.Height/2;

							//Balloon
							if (point.Balloon != null)
							{
								// The balloon is anchored at the marker centre, and its drawer
								// returns the Graphics that is used from here on.
								point.Balloon.X = pointedF.X;
								point.Balloon.Y = pointedF.Y;
								BallonoDrawer dallono = new BallonoDrawer(point.Balloon);
								g = dallono.DrawBalloon(g);
							}

							//StackedSum 	
							if (ColumnIndex == _seriesList.SeriesCollection.Count - 1 && _seriesList.IsShowStackedSumFigures)
							{
								// Sum labels appear only on the last series, the top of the stack.
								// The entry in StackedChartSums is read by the item's index.
								using (SolidBrush sumLabelColor = new SolidBrush(_seriesList.AxisFactor.YAxis.StackedSumLabel.ForeColor))
								{
									string sumLabelFormat = "";
	
									// int.MinValue leaves the format without a precision digit.
									// Otherwise the digit is appended, so a format code "N" with
									// Decimalpoint 2 gives "N2".
									if (_seriesList.AxisFactor.YAxis.Decimalpoint == int.MinValue)
									{
										sumLabelFormat = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat);
									}
									else
									{
										sumLabelFormat = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat) + _seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
									}
									string culture = _seriesList.AxisFactor.YAxis.CultureInfo.Name;		
									// The sum is formatted with the Y axis culture rather than the
									// thread culture.
									string sumLabel = _seriesList.AxisFactor.YAxis.StackedChartSums[h].Sum.ToString(sumLabelFormat, new System.Globalization.CultureInfo(culture));
									// The label is raised 20 pixels above the point, or 30 in 3D,
									// to clear the top layer.
									int excludBarH = 20;
				
									if (_seriesList.IsShow3D)
										excludBarH = 30;
				
									// The label is centred horizontally by subtracting half its
									// measured width.
									PointF sumPoint = new PointF(pointedF.X - g.MeasureString(sumLabel, _seriesList.AxisFactor.YAxis.StackedSumLabel.Font).Width/2,
										pointedF.Y - excludBarH); 
									
									g.DrawString(sumLabel, _seriesList.AxisFactor.YAxis.StackedSumLabel.Font, sumLabelColor, sumPoint);
								}						
							}				
						}						
					}
				}
			}
			return g;
		}

		/// <summary>
		/// Releases the pens and brushes that DrawGraph created and kept in fields.
		/// </summary>
		public override void Dispose()
		{
			if (tempOutLinePen != null)
			{
				tempOutLinePen.Dispose();
			}
			if (tempShadowPen != null)
			{
				tempShadowPen.Dispose();
			}
			if (SolPoint != null)
			{
				SolPoint.Dispose();
			}
			if (PenPoint != null)
			{
				PenPoint.Dispose();
			}
			if (tempSol != null)
			{
				tempSol.Dispose();
			}
			if (tempShadowSol != null)
			{
				tempShadowSol.Dispose();
			}
		}

		public AxisFactors TempFactor
		{
			get { return tempFactor; }
		}
	}
}
