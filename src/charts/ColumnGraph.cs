/*
 * Draws one series as vertical columns onto the shared Graphics g, for both a flat and a layered
 * pseudo-3D look. DrawGraph first resolves the Y axis the series is bound to and counts the
 * column-like series that share each category slot. It then repeats a pass over the items once per
 * depth layer, sizing every column through GetVarWidth, painting faces and outlines and recording
 * corner points. After the last layer it places balloons. Pens and brushes live in inherited
 * fields that are recreated per item and released in Dispose, and tempFactor must be set by
 * DrawGraph before GetVarWidth or TempFactor are used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using OerGraphSys.Utility;

namespace Drarevex.charts
{
	/// <summary>
	/// graph for column
	/// </summary>
	internal sealed class ColumnGraph : BaseGraph , ICoordinate
	{
			/// <summary>
			/// Axis geometry cached by DrawGraph from the series list; GetVarWidth reads it, so it
			/// stays null until DrawGraph has run.
			/// </summary>
			private AxisFactors tempFactor;

			/// <summary>
			/// get coordinate type
			/// </summary>
			public override CoordinateType GetCoordinateType()
			{
				return CoordinateType.Coordinate;
			}

			/// <summary>
			/// get coordinate direction
			/// </summary>
			public override CoordinativeDirection GetCoordinateDirection() 
			{
				return CoordinativeDirection.Vertical;
			}

			/// <summary>
			/// draw column graph
			/// </summary>
			public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
			{
	 			// Must be assigned before any GetVarWidth call further down, since that method
	 			// reads this field.
	 			tempFactor = _seriesList.AxisFactor;
				Axis ya = new Axis(AxisType.Ytype);

				if(tempseries.AxisIndex == 0)
				{
					// AxisIndex 0 selects the primary Y axis; any other index n picks
					// AxisItems[n-1], so index 2 maps to the second extra axis.
					ya = tempFactor.YAxis;
				}
				else
				{
					ya = tempFactor.AxisItems[tempseries.AxisIndex-1];
				}

				int c = 0;
				float deepNum = 0;
				float startX = 0;
				float startY = 0;

				RectangleF[] recs = new RectangleF[ tempseries.items.Count ];
				int vc = 0;
				float colWidth = 0;

				bool isCol3DType = false;
				// Counts how many columns share one category slot across every series in the list,
				// not just this one; the count later divides the slot width and centres the group.
				for( IEnumerator<Series> enum1 = (IEnumerator<Series>)_seriesList.SeriesCollection.GetEnumerator() ; enum1.MoveNext() ; )
				{
					Series ser = enum1.Current;
					if( 
						ser.ChartType == ChartType.Circular || 
						ser.ChartType == ChartType.Column || 
						ser.ChartType == ChartType.Cone || 
                        ser.ChartType == ChartType.ImageBar ||
                        ser.ChartType == ChartType.ErrorBar || 
						ser.ChartType == ChartType.PylamidColumn
						)
						vc ++ ;
					else if( 
						ser.ChartType == ChartType.StackedColumn || 
						ser.ChartType == ChartType.StackedCircular
						)
					{
						// Stacked series add at most one to the count in total, and only when
						// extra axis items exist, because the flag blocks every later stacked
						// series.
						if(_seriesList.AxisFactor.AxisItems.Count > 0 && _seriesList.AxisFactor.AxisItems.Count > 0)
						{
							if(!isCol3DType)
								vc ++ ;
							isCol3DType = true;
						}
					}
				}

				c =0;
				// In 3D the columns are drawn as ThreeDstepDepth stacked layers; in 2D the depth
				// loop runs exactly once.
				if(_seriesList.IsShow3D)
					deepNum = tempFactor.ThreeDstepDepth;
				else
					deepNum = 1;

				PointF[] LeftBottomFrontPoints;
				PointF[] LeftBottomEndPoints;

				PointF[] LeftTopFrontPoints;
				PointF[] LeftTopEndPoints;

				PointF[] RightTopFrontPoints;
				PointF[] RightTopEndPoints;

				PointF[] RightBottomFrontPoints;
				PointF[] RightBottomEndPoints;


				PointF LeftBottomFrontPoint;
				PointF LeftBottomEndPoint;
				PointF LeftTopFrontPoint;
				PointF LeftTopEndPoint;
				PointF RightTopFrontPoint;
				PointF RightTopEndPoint;
				PointF RightBottomFrontPoint;
				PointF RightBottomEndPoint;

				// One slot per item, indexed by c, so corner points recorded in the front pass are
				// still there when the last depth pass draws the connecting edges; items with zero
				// height leave their slots at the default point.
				LeftBottomFrontPoints = new PointF[ tempseries.items.Count ];
				LeftBottomEndPoints = new PointF[ tempseries.items.Count ];
				
				LeftTopFrontPoints = new PointF[ tempseries.items.Count ];
				LeftTopEndPoints = new PointF[ tempseries.items.Count ];
				
				RightTopFrontPoints = new PointF[ tempseries.items.Count ];
				RightTopEndPoints = new PointF[ tempseries.items.Count ];
				
				RightBottomFrontPoints = new PointF[ tempseries.items.Count ];
				RightBottomEndPoints = new PointF[ tempseries.items.Count ];


				for(int iDeepXAdd = 0 ; iDeepXAdd< deepNum ; iDeepXAdd++)
				{	
					c=0;

					// Items are walked in the same order in every depth pass, so c identifies the
					// same item in recs and the corner arrays each time.
					for( IEnumerator<SeriesItem> enum2 = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();enum2.MoveNext() ;)
					{
						SeriesItem item = enum2.Current;

						// A per-item colour overrides the series colour; the palette and
						// ColumnIndex then decide the main, shadow and outline shades.
						if(item.ItemColor == System.Drawing.Color.Empty)
							Colors = new  GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);  
						else
							Colors = new  GraphColor(item.ItemColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);  
						
						if(item.Label.ForeColor == System.Drawing.Color.Empty)
						{	
							// Writes the outline colour into the item itself, so the label keeps
							// it on later draws.
							item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
						}

						// The computed width is stored back on the item, where GetVarWidth will
						// return it directly next time only if the width type is Custom.
						colWidth = GetVarWidth( vc, item );
						
						item.Column.Width = colWidth;

						// Each item disposes the previous item's pen and brushes before making new
						// ones; the last set stays in the fields until Dispose.
						if(tempOutLinePen != null)
							tempOutLinePen.Dispose();
						if(tempseries.Column.Line.LineColor == System.Drawing.Color.Empty)
							tempOutLinePen = new Pen( Colors.GraphColorItems.OutLineColor );
						else
							tempOutLinePen = new Pen( tempseries.Column.Line.LineColor );

						tempOutLinePen.DashCap = tempseries.Column.Line.DashCap;
						tempOutLinePen.DashStyle = tempseries.Column.Line.DashStyle;
						tempOutLinePen.EndCap = tempseries.Column.Line.EndCap;
						tempOutLinePen.StartCap = tempseries.Column.Line.StartCap;
						tempOutLinePen.Width = tempseries.Column.Line.LineWidth;

						if(tempShadowPen != null)
							tempShadowPen.Dispose();
						if(tempSol != null)
							tempSol.Dispose();
						if(tempShadowSol != null)
							tempShadowSol.Dispose();
						tempShadowPen = new Pen( Colors.GraphColorItems.ShadowColor );
						tempSol = new  SolidBrush(Colors.GraphColorItems.MainColor);
						tempShadowSol = new  SolidBrush(Colors.GraphColorItems.ShadowColor);

						string v = ChartUtility.CheckDataValidation( item.YValue.ToString() );
						// A value reported as NaN is drawn as a zero-height column rather than
						// failing float.Parse.
						if(v == "NaN")
							v = "0";
						// Converts the value to pixels: value times pixels per axis unit. With
						// FlagDirectionTop 1, UnitPixel 40 and Interval 10, a value of 30 gives
						// 120 pixels; the flag's sign sets which way the column grows.
						float barWidthY = (tempFactor.FlagDirectionTop) * ( float.Parse( v ) * (float)(ya.UnitPixel / ya.Interval));
						double startBarWidthY = (tempFactor.FlagDirectionTop) * ( item.YStartValue * (float)(ya.UnitPixel / ya.Interval));

						// For date Y axes both ends are replaced by the time since the axis
						// minimum, counted in days, minutes or seconds to match DateType; other
						// date types keep the numeric results above.
						if( ya.DataType == AxisDataType.DateTime )
						{
							string strStartY = ChartUtility.CheckDateTimeDataValidation( item.YStartDateTimeValue.ToString() );
							string strEndY = ChartUtility.CheckDateTimeDataValidation( item.YDateTimeValue.ToString() );
							TimeSpan ts11 = System.DateTime.Parse( strStartY ) - ya.MinUnitDateTimeValue;
							TimeSpan ts22 = System.DateTime.Parse( strEndY ) - ya.MinUnitDateTimeValue;
	
							if((int) ya.DateType == (int)DateType.Day)
							{
								startBarWidthY = (float)((tempFactor.FlagDirectionTop) * ( ts11.TotalDays * ya.UnitPixel / ya.Interval));
								barWidthY = (float)((tempFactor.FlagDirectionTop) * ( ts22.TotalDays * ya.UnitPixel / ya.Interval));
							}
							else if( ya.DateType == DateType.Minute )
							{
								startBarWidthY = (float)((tempFactor.FlagDirectionTop) * ( ts11.TotalMinutes * ya.UnitPixel / ya.Interval));
								barWidthY = (float)((tempFactor.FlagDirectionTop)*(ts22.TotalMinutes * ya.UnitPixel / ya.Interval));
							}
							else if( ya.DateType == DateType.Second )
							{
								startBarWidthY = (float)((tempFactor.FlagDirectionTop) * ( ts11.TotalSeconds * ya.UnitPixel / ya.Interval));
								barWidthY = (float)((tempFactor.FlagDirectionTop)*(ts22.TotalSeconds * ya.UnitPixel / ya.Interval));
							}
						}


						// Only used for non-string X axes; for string axes the horizontal position
						// comes from the item index c instead.
						float barWidthX = 0;
						if( tempFactor.XAxis.DataType == AxisDataType.DateTime )
						{
							string strX = ChartUtility.CheckDateTimeDataValidation( item.XDateTimeValue.ToString() );
							TimeSpan ts33 = System.DateTime.Parse( strX ) - tempFactor.XAxis.MinUnitDateTimeValue;
							if( (int)tempFactor.XAxis.DateType == (int) DateType.Day)
							{
								barWidthX = (float)((tempFactor.FlagDirectionRight) * ( ts33.TotalDays * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
							}
							else if( tempFactor.XAxis.DateType == DateType.Minute )
							{
								barWidthX = (float)((tempFactor.FlagDirectionRight)*(ts33.TotalMinutes * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
							}
							else if( tempFactor.XAxis.DateType == DateType.Second )
							{
								barWidthX = (float)((tempFactor.FlagDirectionRight)*(ts33.TotalSeconds * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval));
							}

							// Month and quarter labels ignore the elapsed-time value: one whole
							// UnitPixel is added per month before the item's month, plus Day times
							// UnitPixel over that month's length. With the axis minimum at 1
							// January and an item on 15 March, January and February add one unit
							// each and March adds 15 units divided by 31.
							if( ( _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month) ||
								( _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter ) )
							{
								DateTime dtMin = new System.DateTime(item.XDateTimeValue.Year,item.XDateTimeValue.Month,1);
								DateTime dtMax = dtMin.AddMonths(1);
								DateTime dtMaxM = dtMax.AddDays(-1);
								barWidthX = 0;
								for( DateTime dtFrom = tempFactor.XAxis.MinUnitDateTimeValue ; dtFrom < dtMaxM ; dtFrom = dtFrom.AddMonths(1) )
								{						
									if(dtFrom.Month != dtMaxM.Month || dtFrom.Year != dtMaxM.Year)
										barWidthX += tempFactor.FlagDirectionRight* tempFactor.XAxis.UnitPixel;
									else
									{
										DateTime dtMin1 = new System.DateTime(dtFrom.Year,dtFrom.Month,1);
										DateTime dtMax1 = dtMin1.AddMonths(1);
										DateTime dtMax11 = dtMax1.AddDays(-1);
										barWidthX += tempFactor.FlagDirectionRight*(item.XDateTimeValue.Day  *( tempFactor.XAxis.UnitPixel / dtMax11.Day));
									}
								
								}
							}
						}

						// With scale breaks the height is rebuilt from the axis ranges: t starts
						// at the first range's start, and each later range adds its start minus
						// the first range's end. A value inside a range uses t; a value above a
						// range uses t plus the value minus that range's end. The last range that
						// matches decides the height.
						if( _seriesList.AxisFactor.IsScaleBreak)
						{
							float t = 0;
							int l = 0;
							float ft = 0;
							foreach( AxisScaleRange sra in ya.AxisScaleRanges )
							{
								if( l == 0)
								{	
									t += Convert.ToSingle(sra.RangeStart);
									ft = Convert.ToSingle(sra.RangeEnd);
								}
								else
								{
									t += Convert.ToSingle(sra.RangeStart) - ft;
								}
								
								if( item.YValue >= sra.RangeStart && item.YValue <= sra.RangeEnd)
								{
									v = ChartUtility.CheckDataValidation( t.ToString() );
									barWidthY  = (tempFactor.FlagDirectionTop) * ( float.Parse( v ) * (float)(ya.UnitPixel / ya.Interval));
								}
								else if( item.YValue > sra.RangeEnd)
								{
									v = ChartUtility.CheckDataValidation( Convert.ToString( t + item.YValue-sra.RangeEnd) );
									barWidthY  = (tempFactor.FlagDirectionTop) * ( float.Parse( v ) * (float)(ya.UnitPixel / ya.Interval));
								}	
	
								l ++;
							}
						}

						// Plus makes the rectangle height positive for downward bars, because
						// RectangleF expects a non-negative height for filling.
						int Plus = 1;
						if(barWidthY<0)
						{
							Plus = -1;
						}
						SizeF sizeRect;  
						// Range columns span from the start value to the end value, so their
						// height is the distance between the two pixel offsets.
						if( tempseries.ColumnRangeType == ColumnRangeType.Range)
							sizeRect = new SizeF(colWidth, (float)Math.Abs(barWidthY-startBarWidthY));
						else 
							sizeRect = new SizeF(colWidth, barWidthY*Plus);

						RectangleF recRect = new RectangleF();
						if(_seriesList.IsShow3D)
						{
							// In 3D each layer shifts one pixel left and one down per depth step,
							// and each series is offset by (ColumnIndex minus series count) times
							// the depth so series sit at different depths.
							startX = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * c +tempFactor.XAxis.UnitPixel/2)* tempFactor.FlagDirectionRight-(iDeepXAdd) - colWidth/2 - (ColumnIndex - _seriesList.SeriesCollection.Count) * deepNum ;
							
							if(barWidthY < 0)
							{
								startY = ya.Zero.Y+ (iDeepXAdd) + (ColumnIndex - _seriesList.SeriesCollection.Count) * deepNum ;
								
							}
							else
							{
								startY =  ya.Zero.Y - barWidthY + (iDeepXAdd) + (ColumnIndex - _seriesList.SeriesCollection.Count) * deepNum ;
							}
							recRect = new RectangleF( new PointF(startX , startY ) , sizeRect );
						}
						else
						{
							// For string axes the vc columns of a slot are centred on the slot and
							// this series takes position SameColumnIndex. With UnitPixel 60, c 2,
							// flag 1, width 12, vc 3 and SameColumnIndex 1, the left edge is
							// XMinus.X plus 150 minus 18 plus 12, which is 144.
							if( tempFactor.XAxis.DataType == AxisDataType.String )
							{
								startX = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * c +tempFactor.XAxis.UnitPixel/2)* tempFactor.FlagDirectionRight -colWidth*vc/2  + SameColumnIndex*colWidth;
							}
							else
							{
								
								startX = tempFactor.XMinus.X + (barWidthX - iDeepXAdd) -colWidth/2 ;
							}

							// Positive bars have their top at the zero line minus the height;
							// negative bars start at the zero line and extend downward.
							if(barWidthY < 0)
							{
								startY = ya.Zero.Y;
							}
							else
							{
								startY =  ya.Zero.Y - (barWidthY - iDeepXAdd);
							}
							recRect = new RectangleF( new PointF(startX , startY ) , sizeRect);
						}

						// FigurePoint is the column's outer end, so it depends on both the sign of
						// the value and whether the X axis is at the bottom or the top.
						if( tempFactor.XAxis.Direction == AxisDirection.Bottom)
						{
							if( item.YValue < 0 )
								item.FigurePoint = new PointF( startX, startY - barWidthY);
							else
								item.FigurePoint = new PointF( startX, startY);
						}
						else if( tempFactor.XAxis.Direction == AxisDirection.Top)
						{
							if( item.YValue < 0 )
								item.FigurePoint = new PointF( startX, startY);
							else
								item.FigurePoint = new PointF( startX, startY - barWidthY);
						}
						recs.SetValue( recRect, c);


						// Front corners come from the first layer and end corners from the last;
						// in 2D only the front branch runs, because layer 0 is also the last.
						if(barWidthY != 0)
						{
							if(iDeepXAdd == 0)
							{
								LeftBottomFrontPoint = new PointF(recRect.X,recRect.Y);
								LeftTopFrontPoint = new PointF(recRect.X + recRect.Width,recRect.Y);;
								RightTopFrontPoint = new PointF(recRect.X + recRect.Width,recRect.Y + recRect.Height);
								RightBottomFrontPoint = new PointF(recRect.X , recRect.Y + recRect.Height);
								LeftBottomFrontPoints.SetValue(LeftBottomFrontPoint , c);
								LeftTopFrontPoints.SetValue(LeftTopFrontPoint , c);
								RightTopFrontPoints.SetValue(RightTopFrontPoint , c);
								RightBottomFrontPoints.SetValue(RightBottomFrontPoint , c);
							}
							else if(iDeepXAdd == deepNum - 1)
							{
								LeftBottomEndPoint = new PointF(recRect.X,recRect.Y);
								LeftTopEndPoint = new PointF(recRect.X+recRect.Width,recRect.Y);;
								RightTopEndPoint = new PointF(recRect.X + recRect.Width,recRect.Y + recRect.Height);
								RightBottomEndPoint = new PointF(recRect.X , recRect.Y + recRect.Height);
								LeftBottomEndPoints.SetValue(LeftBottomEndPoint , c);
								LeftTopEndPoints.SetValue(LeftTopEndPoint , c);
								RightTopEndPoints.SetValue(RightTopEndPoint , c);
								RightBottomEndPoints.SetValue(RightBottomEndPoint , c);
							}
						}

						if(item.Visible)
						{
							g.SmoothingMode = SmoothingMode.Default;
							
							// Layer 0 is the filled front face; later layers are painted over it
							// in order.
							if(iDeepXAdd == 0)
							{
								if(item.Column.DesignType == AreaDesignType.None)
								{
									g.FillRectangle( (Brush) tempSol , recs[c] );
								}
								else if(item.Column.DesignType == AreaDesignType.Gradation)
								{
									try
									{
										// The angle of 90 runs the gradient vertically from the
										// main colour to the shadow colour; the back layer uses
										// 270 to reverse it.
										using(LinearGradientBrush br = new  LinearGradientBrush(recs[c],Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,90))
										g.FillRectangle((Brush) br,recs[c]);
									}
									catch
									{}
								}
								else if(item.Column.DesignType == AreaDesignType.Dark)
								{
									g.FillRectangle( (Brush) tempShadowSol , recs[c] );
								}
								else if(item.Column.DesignType == AreaDesignType.Shadow)
								{
									// The drop shadow, 3 pixels right and down in translucent
									// black, is drawn only in 2D and before the fill so the column
									// covers it.
									if( !_seriesList.IsShow3D )
									{
										RectangleF recShadow = new  RectangleF(recs[c].X+3,recs[c].Y+3,recs[c].Width , recs[c].Height);
										using( SolidBrush sol = new  SolidBrush(Color.FromArgb(90 ,Color.Black))) 
										{
											g.FillRectangle((Brush) sol, recShadow );
										}
									}
									g.FillRectangle( (Brush) tempSol , recs[c] );
								}
								// Columns of 5 pixels or narrower get no outline on the front
								// face.
								if(colWidth>5)
									g.DrawRectangle( tempOutLinePen , recs[c].X, recs[c].Y , recs[c].Width , recs[c].Height );
							}
							else if(iDeepXAdd == deepNum - 1)
							{
								// Three edges join the recorded front corners to the matching end
								// corners, giving the block its depth outline.
								if(_seriesList.IsShow3D)
								{
									g.DrawLine(tempOutLinePen , LeftBottomFrontPoints[c] ,LeftBottomEndPoints[c] );
									g.DrawLine(tempOutLinePen , LeftTopFrontPoints[c] ,LeftTopEndPoints[c] );
									g.DrawLine(tempOutLinePen , RightTopFrontPoints[c] ,RightTopEndPoints[c] );
								}
					
								if( item.Column.DesignType == AreaDesignType.None )
								{
									g.FillRectangle( (Brush) tempSol , recs[c] );
					
								}
								else if(item.Column.DesignType == AreaDesignType.Gradation)
								{
									try
									{
										using(LinearGradientBrush br = new  LinearGradientBrush(recs[c],Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,270))
										g.FillRectangle((Brush) br,recs[c]);
									}
									catch
									{}
								}
								else if(item.Column.DesignType == AreaDesignType.Dark)
								{
									g.FillRectangle( (Brush) tempShadowSol , recs[c] );
								}
								else if(item.Column.DesignType == AreaDesignType.Shadow)
								{
									if( !_seriesList.IsShow3D )
									{
										RectangleF recShadow = new  RectangleF(recs[c].X+3,recs[c].Y+3,recs[c].Width , recs[c].Height);
										using( SolidBrush sol = new  SolidBrush(Color.FromArgb(90 ,Color.Black))) 
										{
											g.FillRectangle((Brush) sol, recShadow );
										}
									}
									g.FillRectangle( (Brush) tempSol , recs[c] );
					
								}
									
								g.DrawRectangle( tempOutLinePen , recs[c].X , recs[c].Y , recs[c].Width , recs[c].Height );

							}
							else
							{
								// Middle layers are only outlined in the shadow colour, which
								// fills the side between the front and back faces.
								g.DrawRectangle( tempShadowPen , recs[c].X, recs[c].Y , recs[c].Width , recs[c].Height);
							}
						}

						c++;							
					}

				// Balloons are placed once, after the last layer, so they sit over the finished
				// columns; in 2D this is the single pass.
				if(iDeepXAdd == deepNum - 1)
				{
					c=0;
					for( IEnumerator<SeriesItem> enum2 = (IEnumerator<SeriesItem>)tempseries.items.GetEnumerator(); enum2.MoveNext() ; )
					{
						SeriesItem item = enum2.Current;
						if(item.Visible && item.Balloon != null)
						{
							// A balloon is centred horizontally and sits at the column's outer
							// end: the top edge for positive values on a bottom axis, the bottom
							// edge on a top axis, and the reverse for negative values.
							item.Balloon.X = (recs[c].Left + recs[c].Width/2);
							if(item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								item.Balloon.Y = recs[c].Top;
							}
							else if(item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								item.Balloon.Y = recs[c].Bottom;
							}
							else if( item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								item.Balloon.Y = recs[c].Bottom;
							}
							else if(item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								item.Balloon.Y = recs[c].Top;
							}
							else
							{
								item.Balloon.Y = recs[c].Top;
							}

							BallonoDrawer ball= new BallonoDrawer(item.Balloon);
							// The drawer hands back the Graphics to keep using, and it replaces g.
							g = ball.DrawBalloon(g);
						}
						c ++;
					}
				}		
				}

				return g;
			}

			/// <summary>
			/// Get width for Column
			/// </summary>
			private float GetVarWidth( int valCount, SeriesItem item)
			{	
				// A Custom width is used only when positive; otherwise the width is derived from
				// the X axis slot. It reads tempFactor, so DrawGraph must have set it.
				if( (item.Column.Width) > 0 && (item.Column.WidthType == ColumnWidthType.Custom) )
				{
					return item.Column.Width;
				}
				float r = 0;
				float unitPix = tempFactor.XAxis.UnitPixel;
				// Date and string axes measure the slot as UnitPixel divided by Interval, not
				// UnitPixel alone.
				if(tempFactor.XAxis.DataType == AxisDataType.DateTime || 
					tempFactor.XAxis.DataType == AxisDataType.String)
					unitPix = (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
				int p = valCount;
				// 3D, Bar and Gantt series do not split the slot between series, since in 3D
				// series are offset in depth instead.
				if(_seriesList.IsShow3D || tempseries.ChartType == ChartType.Bar || tempseries.ChartType == ChartType.Gantt)
					p = 1;

				// The default width is three fifths of the slot divided by the series count: with
				// a 50-pixel slot and two series, 50 × 0.6 / 2 = 15.
				r = unitPix*(3/5.0f)/p;
				
				if(item.Column.WidthType == ColumnWidthType.Varing)
				{	
					// Varing caps that width at Figures.ColumnValueRecWidth; Dynamic keeps it as
					// it is.
					if(r > Figures.ColumnValueRecWidth)
						r = Figures.ColumnValueRecWidth;
				}
				else if(item.Column.WidthType == ColumnWidthType.Dynamic)
				{		
				}
				else
					if(item.Column.WidthType == ColumnWidthType.Tight)
					{
						// Tight nearly fills the slot with a 2-pixel gap: 50 / 2 − 2 = 23. Stacked
						// 3D instead uses seven ninths of the slot, about 38.9 for a 50-pixel
						// slot.
						r =unitPix/p - 2;
						if(_seriesList.IsShow3D && _seriesList.StackType != StackType.Normal)
						{
							r =  unitPix*(7/9.0f)/p;
						}
					}

				// Also records the width on the series, so after a draw it holds the width of the
				// last item sized.
				tempseries.Column.Width = r;

				return r;
			}

			/// <summary>
			/// dispose
			/// </summary>
			public override void Dispose()
			{
				// Null checks are needed because the pen and brushes exist only once DrawGraph has
				// handled at least one item.
				if(tempOutLinePen != null)
					tempOutLinePen.Dispose();
				if(tempShadowPen != null)
					tempShadowPen.Dispose();
				if(tempSol != null)
					tempSol.Dispose();
				if(tempShadowSol != null)
					tempShadowSol.Dispose();
			}

			/// <summary>
			/// TempFactor get
			/// </summary>
			public AxisFactors TempFactor
			{
				get
				{
					// Null until DrawGraph has run at least once.
					return tempFactor;
				}
			}
	}
}
