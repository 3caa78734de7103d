/*
 * Draws one series as horizontal bars. The series' values run along a horizontal value axis, and
 * its categories are stacked down the chart's X axis. DrawGraph picks the value axis, counts how
 * many bar slots share each category, and sizes each bar through GetVarWidth. It then paints the
 * bars once per depth layer: one layer in 2D, several stepped layers in 3D. Pens and brushes are
 * kept in shared fields, rebuilt for each item and released by Dispose. TempFactor exposes the
 * axis settings captured by the last DrawGraph call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Drarevex.charts
{
    /// <summary>
    /// 막대형차트를 그리는 클래스
    /// </summary>
	internal sealed class BarGraph: BaseGraph,ICoordinate
	{
		/// <summary>
		/// Axis settings taken from the series list at the start of DrawGraph; GetVarWidth and
		/// TempFactor read it, so it is null until DrawGraph has run.
		/// </summary>
		private AxisFactors tempFactor;
		/// <summary>
		/// Reports that this graph is drawn on a coordinate (axis-based) plot.
		/// </summary>
		public override  CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}

		/// <summary>
		/// Reports a horizontal layout: bar lengths run along the x direction and categories along
		/// y.
		/// </summary>
		public override  CoordinativeDirection GetCoordinateDirection()
		{
			return  CoordinativeDirection.Horizontal;
		}

		public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
		{
			
			// Must be captured first, because GetVarWidth reads tempFactor for every item.
			tempFactor = _seriesList.AxisFactor;
			this.g.SmoothingMode = SmoothingMode.Default;
			Axis tempAxis = new Axis(AxisType.Ytype);
			// AxisIndex 0 means the main Y axis; any other index n selects the extra axis
			// AxisItems[n-1], so index 1 is AxisItems[0].
			if(tempseries.AxisIndex==0)
			{
				tempAxis = tempFactor.YAxis;
			}
			else
			{
				tempAxis = tempFactor.AxisItems[tempseries.AxisIndex-1];
			}
			int cox = 0;
			float stepDepth = 0;
			float x = 0;
			float y = 0;
			    
			RectangleF[] rec = new RectangleF[tempseries.items.Count];
			int plusVal = 0;
			float varWidth = 0;
	        bool isPlus = false;

			// plusVal counts the bar slots per category: one for each plain Bar series, plus a
			// single shared slot for all StackedBar series when extra axes exist.
			IEnumerator en = _seriesList.SeriesCollection.GetEnumerator();
            for(int i = 0 ; i < _seriesList.SeriesCollection.Count ; i++ )
			{
				if ( en.MoveNext() )
				{
					Series ts = (Series)en.Current;
					
					if(ts.ChartType==ChartType.Bar)
					{
						plusVal = plusVal +1;
					}
					else if(ts.ChartType==ChartType.StackedBar)
					{
						if(_seriesList.AxisFactor.AxisItems.Count>0 && _seriesList.AxisFactor.AxisItems.Count>0)
						{
							if(!isPlus)
							{
							   plusVal = plusVal+1;
							}
						
							isPlus = true;
						
						}
					}
				}
			}
			cox =0; 
			// In 3D the bar is repainted once per depth step; in 2D the layer loop runs only once
			// (j = 0).
			if(_seriesList.IsShow3D)
			{
				stepDepth = tempFactor.ThreeDstepDepth;
			}
			else
			{
               stepDepth = 1;
			}
			// Corner points per category: the t* arrays hold the front layer (j = 0), the b*
			// arrays the last layer, and the 3D edge lines join them.
			PointF[] tth = new PointF[tempFactor.XAxis.itemCount];
		    PointF[] tbh = new PointF[tempFactor.XAxis.itemCount];
		    PointF[] tfh = new PointF[tempFactor.XAxis.itemCount];
		    PointF[] tlh = new PointF[tempFactor.XAxis.itemCount];
            PointF[] bth = new PointF[tempFactor.XAxis.itemCount];
		    PointF[] bbh = new PointF[tempFactor.XAxis.itemCount];
		    PointF[] bfh = new PointF[tempFactor.XAxis.itemCount];
		    PointF[] blh = new PointF[tempFactor.XAxis.itemCount];

            PointF tth1 = new PointF();   
            PointF tfh1 = new PointF();
            PointF tbh1 = new PointF();
            PointF tlh1 = new PointF();
            PointF bth1 = new PointF();   
            PointF bfh1 = new PointF();
            PointF bbh1 = new PointF();
            PointF blh1 = new PointF();
				
			// Each pass redraws every item shifted one pixel left and down, and later layers paint
			// over earlier ones.
			for(int j = 0; j<stepDepth;j++)
			{
				// cox is the item's slot index and matches i while the enumerator keeps pace, so
				// rec[cox] holds the rectangle for item i.
				cox = 0;
			    System.Collections.IEnumerator ss = tempseries.items.GetEnumerator();
				for ( int i = 0 ; i < tempseries.items.Count ; i++ )
				{
					if(ss.MoveNext())
					{
						SeriesItem item	= (SeriesItem)ss.Current;						

						// An item colour overrides the series colour; the palette index comes from
						// ColumnIndex.
						if(item.ItemColor == Color.Empty)
						{
							this.Colors = new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType );
						}
						else
						{
							this.Colors = new GraphColor(item.ItemColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
						}		
		
						if(item.Label.ForeColor==Color.Empty)
							item.Label.ForeColor = this.Colors.GraphColorItems.OutLineColor;
						// Writing the computed width back into item.Column.Width means a
						// Custom-width item later returns this stored value from GetVarWidth.
						varWidth = GetVarWidth(plusVal,item);
						item.Column.Width = varWidth;
						// The outline and shadow pens and the brushes are shared fields; each is
						// disposed before a new one is made for the next item.
						if(tempOutLinePen!=null)
							tempOutLinePen.Dispose();
						if(tempseries.Column.Line.LineColor==Color.Empty)
							tempOutLinePen = new Pen(this.Colors.GraphColorItems.OutLineColor);
						else
						{
							tempOutLinePen = new Pen(tempseries.Column.Line.LineColor);
						}
						tempOutLinePen.DashCap = tempseries.Column.Line.DashCap;
						tempOutLinePen.DashStyle = tempseries.Column.Line.DashStyle;
						tempOutLinePen.EndCap = tempseries.Column.Line.EndCap;
						tempOutLinePen.StartCap = tempseries.Column.Line.StartCap;
						tempOutLinePen.Width = tempseries.Column.Line.LineWidth;
			
						if(tempShadowPen!=null)
							tempShadowPen.Dispose();
						if(tempSol!=null)
							tempSol.Dispose();
						if(tempShadowSol!=null)
							tempShadowSol.Dispose();
						tempShadowPen = new Pen(this.Colors.GraphColorItems.ShadowColor);
						tempSol = new SolidBrush(this.Colors.GraphColorItems.MainColor);
						tempShadowSol = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);
						string val = ChartUtility.CheckDataValidation(item.YValue.ToString());
						double xval = ChartUtility.CheckDataValidation4(item.XValue.ToString(),_seriesList.AxisFactor.YAxis.Logarithmic,_seriesList.AxisFactor.YAxis.LogBase);
						// A value reported as "NaN" is drawn as a zero-length bar instead of
						// failing in float.Parse.
						if(val=="NaN")
						{
							val="0";
						}
						// Bar length = value × UnitPixel / Interval, signed by FlagDirectionRight;
						// e.g. value 50, UnitPixel 40, Interval 10 gives 200 px.
						float objectWidth = (float)(tempFactor.FlagDirectionRight*((float.Parse(val)*(tempAxis.UnitPixel/tempAxis.Interval))));
						float objectHeight =(float)(tempFactor.FlagDirectionTop*(xval*((float)tempFactor.XAxis.UnitPixel/(float)tempFactor.XAxis.Interval)));
						// On a date value axis the length is the time elapsed since the axis
						// minimum, counted in days, minutes or seconds by DateType; other date
						// types keep the numeric length.
						if(tempAxis.DataType == AxisDataType.DateTime)
						{
							TimeSpan timeensan = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString())) -tempAxis.MinUnitDateTimeValue;
							if(tempAxis.DateType == DateType.Day)
							{
								objectWidth = (float)(tempFactor.FlagDirectionRight*(timeensan.TotalDays*tempAxis.UnitPixel/tempAxis.Interval));
							}
							else if(tempAxis.DateType==DateType.Minute)
							{
								objectWidth = (float)(tempFactor.FlagDirectionRight*(timeensan.TotalMinutes*tempAxis.UnitPixel/tempAxis.Interval));
							}
							else if(tempAxis.DateType==DateType.Second)
							{
								objectWidth = (float)(tempFactor.FlagDirectionRight*(timeensan.TotalSeconds*tempAxis.UnitPixel/tempAxis.Interval));
							}
								
						}
						if(tempFactor.XAxis.DataType == AxisDataType.DateTime)
						{
							TimeSpan timeensan = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.XDateTimeValue.ToString())) - tempFactor.XAxis.MinUnitDateTimeValue;
							if(tempFactor.XAxis.DateType==DateType.Day)
							{
								objectHeight = (float)(tempFactor.FlagDirectionTop*(timeensan.TotalDays*tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval));
							}
							else if(tempFactor.XAxis.DateType == DateType.Minute)
							{
								objectHeight = (float)(tempFactor.FlagDirectionTop*(timeensan.TotalMinutes*tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval));
							}
							else if(tempFactor.XAxis.DateType==DateType.Second)
							{
								objectHeight = (float)(tempFactor.FlagDirectionTop*(timeensan.TotalSeconds*tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval));
							}
						
							// For month or quarter labels the offset is rebuilt month by month:
							// one UnitPixel for each whole month before the item's month, plus
							// Day/daysInMonth of a UnitPixel for its own month.
							if(_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month ||_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)   
							{
								TimeSpan sp = item.XDateTimeValue - tempFactor.XAxis.MinUnitDateTimeValue;
								DateTime dt =new DateTime(item.XDateTimeValue.Year,item.XDateTimeValue.Month,1);
								DateTime ldt = dt.AddMonths(1);
								DateTime edt = ldt.AddDays(-1);
								objectHeight = 0;
								for(DateTime dt1=tempFactor.XAxis.MinUnitDateTimeValue;dt1<edt;dt1=dt1.AddMonths(1))
								{
									if(dt1.Month!=edt.Month)
									{
										objectHeight = objectHeight + tempFactor.FlagDirectionRight*(float)tempFactor.XAxis.UnitPixel;
									}
									else
									{
										 DateTime dt11 =new DateTime(dt1.Year,dt1.Month,1);
										 DateTime ldt11 = dt11.AddMonths(1);
										 DateTime edt11 = ldt11.AddDays(-1); 
										 objectHeight = objectHeight+tempFactor.FlagDirectionRight*((float)item.XDateTimeValue.Day*(float)(tempFactor.XAxis.UnitPixel/edt11.Day));
									}										
								}
							}
						}
						// With a scale break, val1 starts at the first range's start and each
						// later range adds its gap from the previous range's end. The last range
						// that contains the value or lies below it sets the length. E.g. ranges
						// [0,100] and [500,600] with value 550: the first range gives 0+550−100 =
						// 450, then the second gives val1 = 400.
						if(_seriesList.AxisFactor.IsScaleBreak)
						{
							float val1=0;
							int index=0;
							float previousval =0; 
							foreach(AxisScaleRange s in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
							{
								if(index==0)
								{
									val1=val1+(float)s.RangeStart;
									previousval = (float)s.RangeEnd;
								}
								else
								{
									val1=(float)val1+(float)(s.RangeStart)- previousval;
									previousval = (float)s.RangeEnd;
								}
								if(item.YValue>=s.RangeStart&&item.YValue<=s.RangeEnd)
								{
									val = ChartUtility.CheckDataValidation(val1.ToString());
									objectWidth = (float)(tempFactor.FlagDirectionRight*((float.Parse(val)*(tempAxis.UnitPixel/tempAxis.Interval))));
								}
								else if(item.YValue>s.RangeEnd)
								{
									val = ChartUtility.CheckDataValidation(Convert.ToString(val1+item.YValue-s.RangeEnd));
									objectWidth = (float)(tempFactor.FlagDirectionRight*((float.Parse(val)*(tempAxis.UnitPixel/tempAxis.Interval))));
								}
								index++;
							}
						}
						// co flips a negative length so the rectangle size stays positive; the x
						// position below handles the direction.
						int co = 1;
						if(objectWidth<0)
						{
							co = -1;
						}
						SizeF recSize = new SizeF(0,0);
						recSize = new SizeF((float)(objectWidth*co),(float)(varWidth));
						RectangleF r =new Rectangle();
						if(_seriesList.IsShow3D)
						{
							// A negative bar starts at Zero.X + objectWidth so that it ends at the
							// axis zero; j and the per-series depth offset shift each 3D layer.
							if(objectWidth<0)
							{

								x = ((float)tempAxis.Zero.X)+objectWidth-j-((ColumnIndex-_seriesList.SeriesCollection.Count)*stepDepth);
							}
							else
							{
								x = ((float)tempAxis.Zero.X)-j-((ColumnIndex-_seriesList.SeriesCollection.Count)*stepDepth);
							}
							// Category cox is centred at (cox + ½)·UnitPixel from Zero.Y, and the
							// offset (ColumnIndex − series count)·stepDepth separates the series
							// in depth.
							y = ((float)tempFactor.Zero.Y)-((float)tempFactor.XAxis.UnitPixel*cox+(float)tempFactor.XAxis.UnitPixel/2)*tempFactor.FlagDirectionTop+j-varWidth/2+((ColumnIndex-_seriesList.SeriesCollection.Count)*stepDepth);
							r =new RectangleF(new PointF(x,y),recSize);
						}
						else
						{
							if(objectWidth<0)
							{
								
								x = ((float)tempAxis.Zero.X)+objectWidth;
							}
							else
							{
								x = ((float)tempAxis.Zero.X);
							}
							// The plusVal bars of a category are centred as a group, and
							// SameColumnIndex picks this bar's slot. E.g. UnitPixel 60, cox 2,
							// plusVal 3, width 12, slot 1, FlagDirectionTop 1: y = Zero.Y − 150 −
							// 18 + 12.
							y = ((float)tempFactor.Zero.Y)-((float)tempFactor.XAxis.UnitPixel*cox+(float)tempFactor.XAxis.UnitPixel/2)*tempFactor.FlagDirectionTop-varWidth*plusVal/2+(SameColumnIndex*varWidth);
					    
							r =new RectangleF(new PointF(x,y),recSize);
						}
					    // With the X axis at the bottom, a positive bar's figure point sits at its
					    // far (right) end; otherwise it is the rectangle's left corner.
					    if(tempFactor.XAxis.Direction==AxisDirection.Bottom)
						{
							if(item.YValue>0)
								item.FigurePoint = new PointF(x+objectWidth,y);
							else
								item.FigurePoint = new PointF(x,y);
						}
						else
						{
							item.FigurePoint = new PointF(x,y);
						}
						rec.SetValue(r,cox);
                        // Zero-length bars record no corners, so their entries keep the previous
                        // values or default points.
                        if(objectWidth != 0)
                        {
                            if(j == 0)
                            {
                                tth1 = new PointF(r.X,r.Y);
                                tfh1 = new PointF(r.X+r.Width,r.Y);
                                tbh1 = new PointF(r.X+r.Width,r.Y+r.Height);
                                tlh1 = new PointF(r.X,r.Y+r.Height);
                                tth.SetValue(tth1,cox);
                                tfh.SetValue(tfh1,cox);
                                tbh.SetValue(tbh1,cox);
                                tlh.SetValue(tlh1,cox);
                            }
                            else if(j == (stepDepth-1))
                            {
                                bth1 = new PointF(r.X,r.Y);
                                bfh1 = new PointF(r.X+r.Width,r.Y);
                                bbh1 = new PointF(r.X+r.Width,r.Y+r.Height);
                                blh1 = new PointF(r.X,r.Y+r.Height);
                                bth.SetValue(bth1,cox);
                                bfh.SetValue(bfh1,cox);
                                bbh.SetValue(bbh1,cox);
                                blh.SetValue(blh1,cox);
                            }
                        }
						if(item.Visible)
						{
							// The front layer gets the full fill by design type, and an outline
							// only when the bar is wider than 5 px.
							if(j == 0)
							{
								if(item.Column.DesignType==AreaDesignType.Plane)
								{
									g.FillRectangle(tempSol,rec[cox]);
								}
								else if(item.Column.DesignType == AreaDesignType.Gradation)
								{
									// Any exception while building the gradient brush, for example
									// for an empty rectangle, just leaves the bar unfilled.
									try 
									{
										using (LinearGradientBrush t = new LinearGradientBrush(rec[cox],this.Colors.GraphColorItems.MainColor,this.Colors.GraphColorItems.ShadowColor,90.0f))
										g.FillRectangle(t,rec[cox]);
									}
									catch
									{
									}
								}
								else if(item.Column.DesignType == AreaDesignType.Dark)
								{
									g.FillRectangle(tempShadowSol,rec[cox]);
								}
								else if(item.Column.DesignType == AreaDesignType.Shadow)
								{
									if(!_seriesList.IsShow3D)
									{
										// The drop shadow is drawn only in 2D: a translucent black
										// copy offset 3 px right and down, painted before the bar.
										RectangleF shadowR = new RectangleF(rec[cox].X+3,rec[cox].Y+3,rec[cox].Width,rec[cox].Height);
										using (SolidBrush shadow = new SolidBrush(System.Drawing.Color.FromArgb(90, System.Drawing.Color.Black)))
										{
											g.FillRectangle(shadow,shadowR);
										}
									}
									g.FillRectangle(tempSol,rec[cox]);
								}
								if(varWidth>5)
								{
									g.DrawRectangle(tempOutLinePen,rec[cox].X,rec[cox].Y,rec[cox].Width,rec[cox].Height);
								}
							}
							else if(j == (stepDepth-1))
							{
								// In 3D the last layer first draws lines joining three of its
								// corners to the front layer's corners, then fills and always
								// outlines itself on top.
								if(_seriesList.IsShow3D)
								{
									g.DrawLine(tempOutLinePen,tth[cox],bth[cox]);
									g.DrawLine(tempOutLinePen,tfh[cox],bfh[cox]);
									g.DrawLine(tempOutLinePen,tbh[cox],bbh[cox]);
								}
								if(item.Column.DesignType==AreaDesignType.Plane)
								{
									g.FillRectangle(tempSol,rec[cox]);
								}
								else if(item.Column.DesignType == AreaDesignType.Gradation)
								{
									try 
									{
										using (LinearGradientBrush t = new LinearGradientBrush(rec[cox],this.Colors.GraphColorItems.MainColor,this.Colors.GraphColorItems.ShadowColor,90.0f))
										g.FillRectangle(t,rec[cox]);
									}
									catch
									{
									}
								}
								else if(item.Column.DesignType == AreaDesignType.Dark)
								{
									g.FillRectangle(tempShadowSol,rec[cox]);
								}
								else if(item.Column.DesignType == AreaDesignType.Shadow)
								{
									if(!_seriesList.IsShow3D)
									{
										RectangleF shadowR = new RectangleF(rec[cox].X+3,rec[cox].Y+3,rec[cox].Width,rec[cox].Height);
										using (SolidBrush shadow = new SolidBrush(System.Drawing.Color.FromArgb(90, System.Drawing.Color.Black)))
										{
											g.FillRectangle(shadow,shadowR);
										}
									}
									g.FillRectangle(tempSol,rec[cox]);
								}
								g.DrawRectangle(tempOutLinePen,rec[cox].X,rec[cox].Y,rec[cox].Width,rec[cox].Height);
							}							
							else
							{
								// Intermediate 3D layers are only outlined in the shadow colour,
								// which builds up the visible depth sides.
								g.DrawRectangle(tempShadowPen,rec[cox].X,rec[cox].Y,rec[cox].Width,rec[cox].Height);
							}
						}
                        cox = cox+1;
					}
				}
				// Balloons are placed once, after the final layer, so they sit above all bar
				// faces.
				if(j == (stepDepth-1))
				{
					System.Collections.IEnumerator se = tempseries.items.GetEnumerator();
					for ( int i = 0 ; i < tempseries.items.Count ; i++ )
					{
						if(se.MoveNext())
						{
							SeriesItem item = (SeriesItem)se.Current;
							if(item.Visible && item.Balloon != null)
							{
								// The balloon is centred horizontally on the bar; its Y is the top
								// or bottom edge, chosen by the value's sign and whether the X
								// axis is at the bottom or top.
								item.Balloon.X = rec[i].Left+rec[i].Width/2;
								if(item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
									item.Balloon.Y = rec[i].Top;
								else if(item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
									item.Balloon.Y = rec[i].Bottom;
								else if(item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
									item.Balloon.Y = rec[i].Bottom;
								else if(item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
									item.Balloon.Y = rec[i].Top;
								else
									item.Balloon.Y = rec[i].Top;

								BallonoDrawer draw = new BallonoDrawer(item.Balloon);
								g = draw.DrawBalloon(g);
							}
						}
					}
				}
			}
			return g;
		}
		

		/// <summary>
		/// Returns the bar thickness in pixels for one category slot of tempFactor.XAxis.UnitPixel
		/// pixels shared by valCount bars.
		/// </summary>
		private float GetVarWidth(int valCount,SeriesItem item)
		{
			// A positive width with Custom type is returned unchanged.
			if(item.Column.Width>0 && item.Column.WidthType == ColumnWidthType.Custom)
			{
				return item.Column.Width;
			}
			float width = 0;
			float totalPix = tempFactor.XAxis.UnitPixel;
			int counts = valCount;
			// In 3D, or when stacking with no extra axes, bars do not sit side by side, so each
			// bar gets the whole slot.
			if(_seriesList.IsShow3D || (_seriesList.StackType != StackType.Not && _seriesList.AxisFactor.AxisItems.Count == 0))
			{
				counts = 1;
			}
			// The default is three fifths of the slot split among the bars; e.g. UnitPixel 50 and
			// 2 bars gives 15 px.
			width = totalPix*3/5/counts;
			if(item.Column.WidthType== ColumnWidthType.Static )
			{
				// Static width is capped at Figures.ColumnValueRecWidth.
				if( width>Figures.ColumnValueRecWidth)
				{
					width = Figures.ColumnValueRecWidth;
				}
			}
			else if(item.Column.WidthType==ColumnWidthType.Tight)
			{
				// Tight width fills the slot less 2 px, e.g. 50/2 − 2 = 23; stacked 3D with no
				// extra axes uses 7/9 of the slot instead (about 38.9 for 50 px).
				width = totalPix/counts-2;
				if(_seriesList.IsShow3D && _seriesList.StackType != StackType.Not && _seriesList.AxisFactor.AxisItems.Count == 0)
				{
					width = totalPix*7/9/counts;
				}
				
			}

			return width;

		}

		/// <summary>
		/// Releases the last pen and brushes created in DrawGraph; each is checked for null because
		/// DrawGraph may never have run.
		/// </summary>
		public override void Dispose() 
		{
			if(tempOutLinePen!=null)
				tempOutLinePen.Dispose();
			if(tempShadowPen!=null)
				tempShadowPen.Dispose();
			if(tempSol!=null)
				tempSol.Dispose();
			if(tempShadowSol!=null)
				tempShadowSol.Dispose();
		
		}

		/// <summary>
		/// Returns the axis settings from the most recent DrawGraph call, or null before the first
		/// call.
		/// </summary>
		public AxisFactors TempFactor
		{
			get
			{
				return tempFactor;
			}
		}
	
	}
}
