/*
 * Renders one series as a polyline, optionally filled down to the axis as an area, onto the
 * inherited Graphics g. DrawGraph turns each item's numeric, date or scale-broken value into
 * pixels measured from the zero point of the chosen Y axis. It then draws the line segments, the
 * area polygons and the point markers, and on the final pass the balloons. In 3D mode the whole
 * drawing repeats once per depth step, and the front and back faces and the side polygons are
 * assembled across those passes. Pens, brushes and the marker image are kept in fields so that
 * Dispose can release whatever the last call left behind.
 */
namespace Drarevex.charts
{
	#region namespace ...
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	#endregion
	/// <summary>
	/// Draws a single series on coordinate axes. The inherited tempseries supplies the series being
	/// drawn, and _seriesList supplies the collection-wide settings: 3D, stacking, palette and the
	/// axis factors.
	/// </summary>
	internal sealed class LineGraph : BaseGraph,ICoordinate
	{
		#region 字段及构造函数
		public LineGraph()
		{}
	
		#region DashStyle
		/// <summary>
		/// 刻度设置部分
		/// </summary>
		private AxisFactors tempFactor;
		#endregion

		#endregion
		#region ICoordinate 成员

		/// <summary>
		/// Constant answer that does not depend on the series or its settings: this graph is placed
		/// on coordinate axes.
		/// </summary>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}

		/// <summary>
		/// Constant answer: the orientation is reported as vertical whatever the Y axis Direction
		/// values that DrawGraph checks.
		/// </summary>
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Vertical;
		}
		#endregion
		#region 变量
		/// <summary>
		/// Bitmap loaded for the most recent Image-type marker. It is kept in the field so that the
		/// next load and Dispose can release it.
		/// </summary>
		private System.Drawing.Bitmap PointImage;

		/// <summary>
		/// Outline pen for the current marker. It is recreated for each item in the marker loop and
		/// disposed at the end of that item.
		/// </summary>
		private System.Drawing.Pen PenPoint;
		/// <summary>
		/// Fill brush for the current marker, set for each item to that item's main colour.
		/// </summary>
		private System.Drawing.SolidBrush SolPoint;
		#endregion
		/// <summary>
		/// Draws the whole series onto g and returns g. ColumnIndex is this series' position among
		/// the collection's series, and it drives the 3D depth offset and the stacking rule.
		/// SameColumnIndex is not read here. Results are also written back into the items: each one
		/// gets its pixel position in FigurePoint, and an empty Label.ForeColor is filled in.
		/// </summary>
		public override System.Drawing.Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
		{
			int PointCount = 0;
			float Height = 0f;
			float pixelX,pixelY;
			float eachLabelXValue=0f;
			float eachLabelYValue=0f;
			// Depth offset in units of Height, used only in 3D. It stays 0 in 2D.
			float SinglePointwidth=0f;
			// True when the current item has its own colour. After the item loop it holds the last
			// item's value only, and that is what the whole-series area check further down reads.
			bool TempSeriesItemColor=false;

			// Stored in the field so that TempFactor can expose the axis factors used by the
			// latest drawing.
			tempFactor = this._seriesList.AxisFactor;
			Axis TempYAxis=new Axis(AxisType.Ytype);
			// AxisIndex 0 plots against the main Y axis. Any higher index n uses AxisItems[n-1],
			// so index 2 picks AxisItems[1].
			if(this.tempseries.AxisIndex == 0)
			{
				TempYAxis = tempFactor.YAxis;
			}
			else
			{
				TempYAxis = tempFactor.AxisItems[this.tempseries.AxisIndex - 1];
			}

			// Pixel positions of every item, indexed like the items. The first loop fills it, and
			// the area, marker and balloon steps read it back. Slots the loop never reaches keep
			// (0,0).
			PointF[] temp_fArr=new PointF[this.tempseries.items.Count];
			// Corner arrays for the 3D side faces: areaPArr at the last item, areaPArr_back at the
			// first. Corners 0 and 1 are set on the pass where ia is 0, and corners 2 and 3 on the
			// pass where ia is Height-1.
			PointF[] areaPArr=new PointF[4];
			PointF[] areaPArr_back=new PointF[4];
			// White brush that fills the hollow markers: Circle, Rectangle and Triangle.
			WhiteSol = new System.Drawing.SolidBrush(Color.White);
			// tempxyPoint holds the area polygon to fill. tempCoodPoint holds the four baseline
			// corners of the 3D bottom face.
			PointF[] tempxyPoint=new PointF[4];
			PointF[] tempCoodPoint=new PointF[4];
			if(this._seriesList.IsShow3D)
			{
				Height=tempFactor.ThreeDstepDepth;
				// With 3 series, ColumnIndex 0 gives -2 and the last series (ColumnIndex 2) gives
				// 0, so earlier series sit deeper. The coordinates below subtract
				// (SinglePointwidth-1)*Height.
				SinglePointwidth = ColumnIndex + 1 - this._seriesList.SeriesCollection.Count;
			}
			else
			{
				// 2D makes a single pass, with ia = 0 only.
				Height=1;
				SinglePointwidth=0;
			}
			// One pass per depth pixel: with a depth of 5, ia runs from 0 to 4. Each pass redraws
			// the line shifted by ia, which builds a band. The gradient, shadow, dark and plain
			// fills happen on the last pass only.
			for(int ia=0;ia<Height;ia++)
			{
				PointCount=0;
				// Counts consecutive NaN points that follow a NaN, so that a bridging line can
				// reach back to the last valid point.
				int TempPointCount=0;
				System.Collections.Generic.IEnumerator<SeriesItem> lpEnumerator;
				lpEnumerator = this.tempseries.items.GetEnumerator();
				// Walks the items with both an index and an enumerator. PointCount advances
				// together with index as long as MoveNext succeeds, so both address the same slot
				// of temp_fArr.
				for (int index = 0;index < this.tempseries.items.Count ;index++) 
				{
					if(lpEnumerator.MoveNext())
					{
						SeriesItem ponit;
						ponit = lpEnumerator.Current;
						// load line color
						if(ponit.ItemColor == Color.Empty)
						{
							// An item without its own colour takes the series colour. Either way,
							// GraphColor derives the main, shadow and outline colours from the
							// transparency, the column and the palette.
							TempSeriesItemColor=false;
							Colors = new GraphColor(tempseries.SeriesColor,this.tempseries.Transparency,ColumnIndex,this._seriesList.PaletteType);
						}
						else
						{
							TempSeriesItemColor=true;
							Colors = new GraphColor(ponit.ItemColor,this.tempseries.Transparency ,ColumnIndex,this._seriesList.PaletteType);
						}

						// The pens and brushes are fields that later steps reuse, so each item
						// replaces and disposes the previous set. After the loop they carry the
						// last item's colours, which the markers and the null-gap lines read.
						if(tempPen != null)
							tempPen.Dispose();
						if(tempShadowPen != null)
							tempShadowPen.Dispose();
						if(tempOutLinePen != null)
							tempOutLinePen.Dispose();
						tempPen = new System.Drawing.Pen(Colors.GraphColorItems.MainColor);
						tempShadowPen = new System.Drawing.Pen(Colors.GraphColorItems.ShadowColor);
						tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);
						// The outline width is the line width minus half of it; a width of 4 gives
						// 2.
						tempOutLinePen.Width= this.tempseries.Line.LineWidth -this.tempseries.Line.LineWidth/2;

						//影响area图无法显示问题
						if(this.tempseries.AreaType != AreaType.LineArea)
						{
						    tempPen.DashCap= this.tempseries.Line.DashCap;
							tempPen.DashStyle = this.tempseries.Line.DashStyle;
							tempPen.Width=this.tempseries.Line.LineWidth;
						}
						else
						{
							// Line areas use a plain 2-pixel main pen, ignoring the series dash
							// style and width.
							tempPen.Width=2;

						}

						// The shadow pen takes the same dash settings, except for line areas.
						if(this.tempseries.AreaType != AreaType.LineArea)
						{
						 tempShadowPen.DashCap= this.tempseries.Line.DashCap;
						 tempShadowPen.DashStyle = this.tempseries.Line.DashStyle;
						}
		
						if(tempSol != null)
							tempSol.Dispose();
						if(tempShadowSol != null)
							tempShadowSol.Dispose();
						tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
						tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
						
						// Writes the default label colour back into the item, so anything that
						// reads the item later sees the outline colour.
						if(ponit.Label.ForeColor == Color.Empty)
						{
							ponit.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
						}

						// Both values pass through the validation helper with the Y axis logarithm
						// settings before they are scaled.
						double YValue=ChartUtility.CheckDataValidation4(ponit.YValue.ToString() ,this._seriesList.AxisFactor.YAxis.Logarithmic,this._seriesList.AxisFactor.YAxis.LogBase);
						double XValue=ChartUtility.CheckDataValidation4(ponit.XValue.ToString() ,this._seriesList.AxisFactor.YAxis.Logarithmic,this._seriesList.AxisFactor.YAxis.LogBase);
						// Pixels = value * UnitPixel / Interval, signed by the direction flag.
						// With UnitPixel 40 and Interval 10, a value of 25 lands 100 pixels from
						// zero.
						pixelY = tempFactor.FlagDirectionTop * ((float)YValue  * (TempYAxis.UnitPixel/TempYAxis.Interval )) ;
						pixelX = tempFactor.FlagDirectionRight * ((float)XValue  * (tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval)) ;
						//时间日期转换
						if(TempYAxis.DataType == AxisDataType.DateTime)
						{
							// A date axis replaces the numeric result. The offset from the axis
							// minimum is taken in days, minutes or seconds according to DateType
							// and scaled the same way. Any other DateType keeps the numeric pixel
							// value.
							DateTime TempDatetime=ponit.YDateTimeValue;
							TimeSpan cha =DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(TempDatetime.ToString()))-TempYAxis.MinUnitDateTimeValue;
							if(TempYAxis.DateType == DateType.Day)
							{
								pixelY = (float)(tempFactor.FlagDirectionTop * cha.TotalDays * TempYAxis.UnitPixel / TempYAxis.Interval);
							}
							else if(TempYAxis.DateType == DateType.Minute)
							{
								pixelY = (float)(tempFactor.FlagDirectionTop * cha.TotalMinutes * TempYAxis.UnitPixel / TempYAxis.Interval);
							}
							else if(TempYAxis.DateType == DateType.Second)
							{
								pixelY = (float)(tempFactor.FlagDirectionTop * cha.TotalSeconds * TempYAxis.UnitPixel / TempYAxis.Interval);
							}

							// Month and Quarter labels override the result again with a
							// month-by-month walk, because months differ in length.
							if(TempYAxis.DateTimeLabelType == DateTimeLabelType.Month|| TempYAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
							{

								System.DateTime tempYymd= ponit.YDateTimeValue;
								// Last day of the point's month, which is where the walk stops.
								System.DateTime lastmonthDate = (new System.DateTime(tempYymd.Year,ponit.YDateTimeValue.Month,1)).AddMonths(1).AddDays(-1);
								pixelY = 0;

								// Each whole month from the axis minimum adds one UnitPixel, and
								// the point's own month adds Day * UnitPixel / days in that month.
								// A minimum of Jan 1 and a point on Mar 15 give 2 full units plus
								// 15/31 of a unit.
								for (DateTime tt=TempYAxis.MinUnitDateTimeValue;tt<lastmonthDate; tt=tt.AddMonths(1))
								{
									if(tt.Month != lastmonthDate.Month || tt.Year != lastmonthDate.Year)
									{pixelY =pixelY+ tempFactor.FlagDirectionTop*TempYAxis.UnitPixel;}
							        else
									{
										System.DateTime inlastmonthDate= (new System.DateTime(tt.Year,tt.Month,1)).AddMonths(1).AddDays(-1);
									
										pixelY =pixelY + tempFactor.FlagDirectionTop* (ponit.YDateTimeValue.Day *(TempYAxis.UnitPixel/inlastmonthDate.Day)); 
									}
								}
							}


						}
						
						// The X axis gets the same date conversion, using the X axis minimum,
						// units and the right-direction flag.
						if(tempFactor.XAxis.DataType == AxisDataType.DateTime)
						{
							DateTime TempDatetime=ponit.XDateTimeValue;
							TimeSpan cha =DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(TempDatetime.ToString()))-tempFactor.XAxis.MinUnitDateTimeValue;
							if(tempFactor.XAxis.DateType == DateType.Day)
							{
								pixelX = (float)(tempFactor.FlagDirectionRight * cha.TotalDays * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
							}
							else if(tempFactor.XAxis.DateType == DateType.Minute)
							{
								pixelX = (float)(tempFactor.FlagDirectionRight * cha.TotalMinutes * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
							}
							else if(tempFactor.XAxis.DateType == DateType.Second)
							{
								pixelX = (float)(tempFactor.FlagDirectionRight * cha.TotalSeconds * tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
							}

							// Same month walk as for Y, applied along the X axis.
							if(this._seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || this._seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
							{

								System.DateTime tempYymd= ponit.XDateTimeValue;
								System.DateTime lastmonthDate = (new System.DateTime(tempYymd.Year,ponit.XDateTimeValue.Month,1)).AddMonths(1).AddDays(-1);
								pixelX = 0;

								for (DateTime tt=tempFactor.XAxis.MinUnitDateTimeValue;tt<lastmonthDate; tt=tt.AddMonths(1))
								{
									if(tt.Month != lastmonthDate.Month || tt.Year != lastmonthDate.Year)
									{pixelX =pixelX+ tempFactor.FlagDirectionRight*tempFactor.XAxis.UnitPixel;}
									else
									{
										System.DateTime inlastmonthDate= (new System.DateTime(tt.Year,tt.Month,1)).AddMonths(1).AddDays(-1);
									
										pixelX =pixelX + tempFactor.FlagDirectionRight* (ponit.XDateTimeValue.Day *(tempFactor.XAxis.UnitPixel/inlastmonthDate.Day)); 
									}
								}
							}


						}
						// 断开
						if(this._seriesList.AxisFactor.IsScaleBreak == true )
						{
							// A scale break remaps Y using the Y axis ranges in order. CountValue
							// accumulates the first range's start plus each gap between one
							// range's end and the next range's start. Every range that applies
							// overwrites YValue and pixelY, so the last one wins.
							float CountValue=0;
							int curIndex=0;
							float LastRangEnd=0;
							foreach(AxisScaleRange item in TempYAxis.AxisScaleRanges)
							{
								if(curIndex == 0)
								{
									CountValue = CountValue + (float)item.RangeStart;
									LastRangEnd=(float)item.RangeEnd;
								}
								else
								{
									CountValue = CountValue + (float)item.RangeStart - LastRangEnd;
									LastRangEnd=(float)item.RangeEnd;
								}

								// A value inside the range maps to CountValue, and a value above
								// the range's end maps to CountValue plus its excess over that
								// end. With ranges [0,100] and [500,600], the value 550 first maps
								// to 450, then the second range (CountValue 400) maps it to 400.
								if(ponit.YValue >= item.RangeStart && ponit.YValue <= item.RangeEnd)
								{
									YValue=ChartUtility.CheckDataValidation2(CountValue.ToString());
									pixelY = tempFactor.FlagDirectionTop * ((float)YValue *(TempYAxis.UnitPixel/TempYAxis.Interval )) ;
								}
								else if(ponit.YValue >item.RangeEnd)
								{
									if(curIndex == 0)
									{
										YValue= ChartUtility.CheckDataValidation2(System.Convert.ToString(CountValue + ponit.YValue - item.RangeEnd));
										pixelY = tempFactor.FlagDirectionTop * ((float)YValue *(TempYAxis.UnitPixel/TempYAxis.Interval)) ;
									}
									else
									{
										YValue=ChartUtility.CheckDataValidation2(System.Convert.ToString(CountValue + ponit.YValue - item.RangeEnd));
										pixelY = tempFactor.FlagDirectionTop * ((float)YValue *(TempYAxis.UnitPixel/TempYAxis.Interval )) ;
									}
								}
								curIndex++;
							}
						}
						//end

						if(this._seriesList.IsShow3D)
						{
							// In 3D every X is shifted back by (SinglePointwidth-1)*Height, so
							// each series gets its own depth slice.
							if(tempFactor.XAxis.DataType == AxisDataType.String)
							{
								// A string X axis places items by position, not by value: item k
								// sits in the middle of slot k. With UnitPixel 40, item 2 lands
								// 100 pixels from zero.
								eachLabelXValue = TempYAxis.Zero.X + (tempFactor.XAxis.UnitPixel * PointCount + tempFactor.XAxis.UnitPixel/2)* tempFactor.FlagDirectionRight - (SinglePointwidth-1)*Height;

							}
							else
							{
								// Numeric and date X values use pixelX, stepped one pixel left per
								// depth pass.
								eachLabelXValue =TempYAxis.Zero.X + (pixelX - ia -(SinglePointwidth-1)*Height);
							}
						}
						else
						{
							if(tempFactor.XAxis.DataType == AxisDataType.String)
							{
								eachLabelXValue = TempYAxis.Zero.X + (tempFactor.XAxis.UnitPixel * PointCount + tempFactor.XAxis.UnitPixel/2)* tempFactor.FlagDirectionRight;
							}
							else
							{
								eachLabelXValue =TempYAxis.Zero.X + (pixelX - ia);
							}
						}

						// Y is measured upward from the axis zero. In 2D (SinglePointwidth 0,
						// Height 1) this works out to Zero.Y - pixelY - 1.
						eachLabelYValue = TempYAxis.Zero.Y - (pixelY - ia - (SinglePointwidth-1)*Height);

						// The stored point moves a further ia pixels to the left, while
						// FigurePoint below keeps X without that extra shift.
						temp_fArr.SetValue(new PointF(eachLabelXValue - ia,eachLabelYValue),PointCount);
						
						// 图表坐标标示 area
						ponit.FigurePoint=new PointF(eachLabelXValue,eachLabelYValue);
						// The series start cap goes on the segment drawn at index 1, which starts
						// from point 0. The end cap goes on the segment ending at the last item,
						// and every other segment gets no anchor cap.
						if(index == 1)
						{
							tempPen.StartCap=this.tempseries.Line.StartCap;
							tempShadowPen.StartCap=this.tempseries.Line.StartCap;
							tempOutLinePen.StartCap=this.tempseries.Line.StartCap;
						}
						else
						{
							tempPen.StartCap =LineCap.NoAnchor;
							tempShadowPen.StartCap =LineCap.NoAnchor;
							tempOutLinePen.StartCap=LineCap.NoAnchor;
						}
						if(index == this.tempseries.items.Count-1)
						{
							tempPen.EndCap=this.tempseries.Line.EndCap;
							tempShadowPen.EndCap=this.tempseries.Line.EndCap;
							tempOutLinePen.EndCap=this.tempseries.Line.EndCap;
						}
						else
						{
							tempPen.EndCap =LineCap.NoAnchor;
							tempShadowPen.EndCap =LineCap.NoAnchor;
							tempOutLinePen.EndCap=LineCap.NoAnchor;
						}
						// Any exception while drawing this item is swallowed by the empty catch.
						// That skips the rest of the item's drawing, but PointCount still
						// advances.
						try
						{
							// 内部为0??为空部分做面积?填充相关处理
							if(this.tempseries.HasNanData || TempSeriesItemColor)
								if(!float.IsNaN(temp_fArr[index].Y))
									if(this.tempseries.AreaType == AreaType.LineArea)
									{
										// Per-segment area path. It runs when the series has NaN
										// data or this item has its own colour, the point is not
										// NaN, and it is the first or last pass. Each segment from
										// the previous point to this one becomes a quad down to
										// the baseline, so NaN points leave gaps and each quad can
										// take its own colour.
										if(ia == 0 || ia == Height - 1)
										{
										PointF tempTheCoodpoint=new PointF();
										float the_base=TempYAxis.Zero.Y - Height;
										float the_backbase=TempYAxis.Zero.Y - Height;
										if(this._seriesList.IsShow3D == false)
										{
											the_base=TempYAxis.Zero.Y ;
											the_backbase=TempYAxis.Zero.Y ;
											// 2D quad: the previous point, this point shifted one
											// pixel right, then both dropped to Zero.Y. At index
											// 0, reading index-1 throws, and the catch skips the
											// item.
											tempxyPoint.SetValue(temp_fArr[index-1],0);
											tempxyPoint.SetValue(new PointF(temp_fArr[index].X + 1,temp_fArr[index].Y),1);
											tempxyPoint.SetValue(new PointF(temp_fArr[index].X + 1,the_base),2);
											tempxyPoint.SetValue(new PointF(temp_fArr[index-1].X,the_base),3);
										}
										else
										{
									
											// 3D: on the first pass, the first and last items
											// record the back baseline corners. On the last pass
											// the front corners complete the side faces. This runs
											// before index-1 is read, so the first item still
											// contributes its face.
											float old_dist = SinglePointwidth;

											int factor = 1;
											if(ia == 0)
											{
												tempTheCoodpoint = new PointF(temp_fArr[index].X,the_backbase +old_dist * Height);
												if(index == 0)
												{
													areaPArr_back.SetValue(temp_fArr[0],0);
													areaPArr_back.SetValue(tempTheCoodpoint,1);

												}
												if(index == temp_fArr.Length-1)
												{
													areaPArr.SetValue(temp_fArr[temp_fArr.Length-1],0);
													areaPArr.SetValue(tempTheCoodpoint,1);
												}

											}
											if(ia == Height - 1)
										    {

												// The front baseline lies one Height further than
												// the back one: old_dist+1 Heights against old_dist.
												tempTheCoodpoint = new PointF(temp_fArr[index].X,the_base + (old_dist+factor) * Height);
												if(index == 0)
												{
													areaPArr_back.SetValue(tempTheCoodpoint,2);
													areaPArr_back.SetValue(temp_fArr[0],3);
													
													// A side face is filled and outlined when the Y axis
													// is on the right or the series uses a secondary
													// axis. Otherwise only the edge from its front
													// baseline corner to the end point is drawn.
													if(TempYAxis.Direction == AxisDirection.Right)
													{
														g.FillPolygon(tempShadowSol,areaPArr_back, FillMode.Winding);
														g.DrawPolygon(tempOutLinePen,areaPArr_back);
													}
													else
													{
														if(this.tempseries.AxisIndex >0)
														{
															g.FillPolygon(tempShadowSol,areaPArr_back, FillMode.Winding);
															g.DrawPolygon(tempOutLinePen,areaPArr_back);
														}
														g.DrawLine(tempOutLinePen,areaPArr_back[2],areaPArr_back[3]);
													}
													// The bottom face collects the back and front
													// baseline corners at both ends of the series.
													tempCoodPoint.SetValue(areaPArr_back[1],0);
													tempCoodPoint.SetValue(areaPArr_back[2],1);
												}
                               

												if(index == temp_fArr.Length-1)
												{
													areaPArr.SetValue(tempTheCoodpoint,2);
													areaPArr.SetValue(temp_fArr[temp_fArr.Length-1],3);
                                  
													tempCoodPoint.SetValue(areaPArr[2],2);
													tempCoodPoint.SetValue(areaPArr[1],3);
												
													// The bottom face shows only when the X axis is at
													// the top or the Y range includes negatives. With
													// stacking, only the first series (ColumnIndex 0)
													// fills it.
													if(tempFactor.XAxis.Direction == AxisDirection.Top || TempYAxis.MinUnitValue <0 ||TempYAxis.MaxUnitValue <0)
													{
														if(this._seriesList.StackType == StackType.Normal)
														{
															g.FillPolygon(tempShadowSol,tempCoodPoint, FillMode.Winding);
														}
														else if(ColumnIndex == 0)
														{
															g.FillPolygon(tempShadowSol,tempCoodPoint, FillMode.Winding);
														}

													}
													if(TempYAxis.Direction == AxisDirection.Right)
													{
														g.FillPolygon(tempShadowSol,areaPArr, FillMode.Winding);
														g.DrawPolygon(tempOutLinePen,areaPArr);
													}
													else
													{
														if(this.tempseries.AxisIndex >0)
														{
															g.FillPolygon(tempShadowSol,areaPArr, FillMode.Winding);
															g.DrawPolygon(tempOutLinePen,areaPArr);
														}
														g.DrawLine(tempOutLinePen,areaPArr[2],areaPArr[3]);
													}
												}
											}

											// Quad from the previous point to the current one,
											// down to a baseline offset by the series depth. With
											// 3 series and ColumnIndex 2, that offset factor is 1
											// Height.
											tempxyPoint.SetValue(new PointF(temp_fArr[index - 1 ].X,temp_fArr[index - 1 ].Y ),0);
											tempxyPoint.SetValue(new PointF( temp_fArr[index].X,temp_fArr[index].Y ),1);
											tempxyPoint.SetValue(new PointF( temp_fArr[index].X,the_base +(ColumnIndex +2 - this._seriesList.SeriesCollection.Count) * Height),2);
											tempxyPoint.SetValue(new PointF(temp_fArr[index - 1 ].X,the_base +(ColumnIndex +2 - this._seriesList.SeriesCollection.Count) * Height),3);
											
										}


										// The gradient runs from the main colour to the shadow
										// colour at 270 degrees, over a box anchored at the first
										// point and spanning the series extent. A zero width or
										// height becomes 100 so the brush rectangle is never
										// empty.
										if(this.tempseries.Line.AreaDesignType  == AreaDesignType.Gradation)
										{
											float wideness=Math.Abs(temp_fArr[0].X - temp_fArr[temp_fArr.Length-1].X);
											float tallness = Math.Abs(temp_fArr[0].Y - temp_fArr[temp_fArr.Length-1].Y);
											if(wideness == 0)
												wideness= 100;
											if(tallness == 0)
												tallness = 100;
											// As for the whole series: MainColor to ShadowColor, or through LineAreaColors.
											using (LinearGradientBrush br = new LinearGradientBrush(new RectangleF(temp_fArr[0].X,temp_fArr[0].Y,wideness,tallness),this.Colors.GraphColorItems.MainColor, this.Colors.GraphColorItems.ShadowColor, 270,false))
											{
												if(this.tempseries.Line.LineAreaColors != null && this.tempseries.Line.LineAreaColors.Length>1)
												{
													ColorBlend cblend = new ColorBlend();
													cblend.Positions = new float[this.tempseries.Line.LineAreaColors.Length];
													for (int layer=0; layer < cblend.Positions.Length; layer++)
													{
														// Colours are spread evenly: 3 colours get positions
														// 0, 0.5 and 1. This block requires at least two
														// colours, so the divisor is never zero.
														cblend.Positions[layer] = (float)layer/(cblend.Positions.Length-1);
													}
													cblend.Colors = this.tempseries.Line.LineAreaColors;
													br.InterpolationColors = cblend;
												}
												if(ia == Height - 1)
													g.FillPolygon(br,tempxyPoint,FillMode.Alternate);
											}

										}
										else if(this.tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
										{
											// A copy of the area moved 2 right and 2 up is filled
											// in translucent gray first (2D only), and then the
											// area is filled over it.
											PointF[] temp_Shadowpoint=new PointF[tempxyPoint.Length];
											for(int k=0;k<tempxyPoint.Length;k++ )
											{
												temp_Shadowpoint.SetValue(new PointF( tempxyPoint[k].X+ 2,tempxyPoint[k].Y -2),k);
											}
											if(ia == Height - 1)
											{
												if(this._seriesList.IsShow3D == false)
												{
													using(SolidBrush shadowSolStaticBrush=new SolidBrush(Color.FromArgb(200,Color.Gray)))
													{
														g.FillPolygon(shadowSolStaticBrush,temp_Shadowpoint, FillMode.Winding);
													}
												}
												g.FillPolygon(tempSol,tempxyPoint, FillMode.Winding);
											}
										}
										else if(this.tempseries.Line.AreaDesignType == AreaDesignType.Dark)
										{
											if(ia == Height - 1)
												g.FillPolygon(tempShadowSol,tempxyPoint, FillMode.Winding);
										}
										else
										{
										// Plain fill: the first LineAreaColors entry with the
										// series transparency as alpha, or the main brush when no
										// colours are set.
										if(ia == Height - 1){
										if( this.tempseries.Line.LineAreaColors == null || this.tempseries.Line.LineAreaColors.Length == 0)
										{
       										g.FillPolygon(tempSol,tempxyPoint, FillMode.Winding);
										}
										else
										{
											using (SolidBrush AreaBrush=new SolidBrush(Color.FromArgb(this.tempseries.Transparency ,this.tempseries.Line.LineAreaColors[0])))
											{
												g.FillPolygon(AreaBrush,tempxyPoint, FillMode.Winding);
											}
										}
										}
												}
										}
									
									}
							
							
							// A segment needs a previous point, so the first item draws no line.
							if(PointCount > 0	 )   
							{
								// On the first and last 3D passes, and for 2D line areas, the
								// segment is drawn plainly with the main pen. The other cases take
								// the shadow and NaN-bridging branch.
								if((this._seriesList.IsShow3D && (ia == 0 || ia == Height -1)) || (this._seriesList.IsShow3D==false && this.tempseries.AreaType == AreaType.LineArea))
								{
									if(!float.IsNaN(temp_fArr[index].Y)  )
									{
										g.DrawLine(this.tempPen,temp_fArr[PointCount - 1] ,temp_fArr[PointCount]);
									}
									
								}
								else
								{
									// 曲线阴影效果
									if(this._seriesList.IsShow3D == false && this.tempseries.IsLineShadowEffect && this.tempseries.Line.LineWidth > 2)
									{
										// Drop shadow for thick 2D lines: a translucent black copy
										// offset down and right by LineWidth-2, so a width of 5
										// gives an offset of 3.
										using(Pen shadowStaticPen=new Pen(Color.FromArgb(40,Color.Black)))
										{
											shadowStaticPen.Width=this.tempseries.Line.LineWidth;
											if(PointCount == 0)
											    shadowStaticPen.StartCap=this.tempseries.Line.StartCap;
											if(PointCount == this.tempseries.items.Count-1)
												shadowStaticPen.EndCap=this.tempseries.Line.EndCap;
											float tempAddshadow=this.tempseries.Line.LineWidth - 2;
											g.DrawLine(shadowStaticPen ,new PointF(temp_fArr[PointCount - 1].X+tempAddshadow ,temp_fArr[PointCount - 1 ].Y+tempAddshadow ) , new PointF(temp_fArr[PointCount].X + tempAddshadow ,temp_fArr[PointCount ].Y +tempAddshadow));
										}
									}

									// A NaN on the left breaks the line. Consecutive NaNs are only
									// counted; the first valid point after them bridges back to
									// PointCount-2-TempPointCount. For valid, NaN, NaN, valid, the
									// count is 1 at item 3, so the bridge runs from item 0 to item
									// 3.
									if(float.IsNaN(temp_fArr[PointCount-1].Y))
									{

										if(float.IsNaN(temp_fArr[PointCount].Y))
											TempPointCount++;
										else
										{
											try
											{
												// Bridging happens only when LineNullType is set.
												// Dash, DashDot and Dot pick the dash style, and
												// other types keep a solid pen. The colour is
												// LineNullColor, or the matching series pen's colour
												// when that is empty.
												if(this.tempseries.LineNullType!= LineNullType.UnDefined)
												{
												System.Drawing.Pen nullPen = new Pen(Color.Empty);
												if(this.tempseries.LineNullType ==LineNullType.Dash)
												{
													nullPen.DashStyle=DashStyle.Dash;
												}
												else if(this.tempseries.LineNullType ==LineNullType.DashDot)
												{
													nullPen.DashStyle=DashStyle.DashDot;
												}
												else if(this.tempseries.LineNullType ==LineNullType.Dot)
												{
													nullPen.DashStyle=DashStyle.Dot;
												}

												if((this._seriesList.IsShow3D && (ia == 0 || ia == Height -1)) || (this._seriesList.IsShow3D==false && this.tempseries.AreaType == AreaType.LineArea))
												{

													nullPen.Color=this.tempseries.LineNullColor == Color.Empty?this.tempOutLinePen.Color:this.tempseries.LineNullColor ;
													nullPen.Width=this.tempOutLinePen.Width;
													g.DrawLine(nullPen ,temp_fArr[PointCount-2-TempPointCount] ,temp_fArr[PointCount]);
												}
												else if( this.tempseries.Line.AreaDesignType == AreaDesignType.Dark)
												{
													nullPen.Color=this.tempseries.LineNullColor == Color.Empty?this.tempShadowPen.Color:this.tempseries.LineNullColor ;
													nullPen.Width=this.tempShadowPen.Width;
													g.DrawLine(nullPen ,temp_fArr[PointCount-2-TempPointCount] ,temp_fArr[PointCount]);
												}
												else
												{
													nullPen.Color=this.tempseries.LineNullColor == Color.Empty?this.tempPen.Color:this.tempseries.LineNullColor ;
													nullPen.Width=this.tempPen.Width;
													g.DrawLine(nullPen ,temp_fArr[PointCount-2-TempPointCount] ,temp_fArr[PointCount]);
												}
												nullPen.Dispose();

												}//end if
											}
											catch{}
											// Reset once the gap is handled, whether or not a
											// bridge was drawn.
											TempPointCount = 0;
										}
									}
									else
									{
										// Dark area designs draw the line with the shadow pen.
										if(this.tempseries.Line.AreaDesignType == AreaDesignType.Dark)
											g.DrawLine(this.tempShadowPen,temp_fArr[PointCount-1] ,temp_fArr[PointCount]);
										else
											g.DrawLine(tempPen,temp_fArr[PointCount-1] ,temp_fArr[PointCount]);
										
									}	
								}
							}
						}
						catch{}

						PointCount++;
					}
				}

				// Whole-series area path. It applies only when the series has no NaN data and the
				// last item has no colour of its own. In 3D it runs on the first and last passes
				// only.
				if( !(this.tempseries.HasNanData) && !TempSeriesItemColor)
				{
				if(this.tempseries.AreaType == AreaType.LineArea)
				{
					//每个点连同X轴的D,"A","Z","F")面积对象数组
					tempxyPoint=new PointF[temp_fArr.Length*2];
					tempCoodPoint=new PointF[4];
					// The polygon has twice as many points as items: the baseline points first,
					// then the item points in reverse, tracing one closed outline.
					if(ia == 0 || ia == Height - 1)
					{
						
						// Builds the baseline point under each item. In 3D the end items also
						// complete the side and bottom faces, as in the per-segment path.
						for(int k = 0; k < temp_fArr.Length;k++)
						{

							PointF tempCoodpoint =new PointF();
							float the_base=TempYAxis.Zero.Y - Height;
							float the_backbase=TempYAxis.Zero.Y - Height;
							if(this._seriesList.IsShow3D == false)
							{
								the_base=TempYAxis.Zero.Y ;
								the_backbase=TempYAxis.Zero.Y ;
								// In 2D every baseline point sits on the axis zero line.
								tempCoodpoint = new PointF(temp_fArr[k].X  ,the_base);
							}
							else
							{
								
								float old_dist = SinglePointwidth;
								int factor = 1;
								if(ia == 0)
								{
									tempCoodpoint = new PointF(temp_fArr[k].X   ,the_backbase +old_dist * Height);
									if(k == 0)
									{
										areaPArr_back.SetValue(temp_fArr[0],0);
										areaPArr_back.SetValue(tempCoodpoint,1);

									}
									if(k == temp_fArr.Length-1)
									{
										areaPArr.SetValue(temp_fArr[temp_fArr.Length-1],0);
										areaPArr.SetValue(tempCoodpoint,1);

									}

								}
								if(ia == Height - 1)
								{

									// On the last pass the baseline moves to the front depth,
									// old_dist+1 Heights from Zero.Y - Height.
									tempCoodpoint = new PointF(temp_fArr[k].X  ,the_base + (old_dist+factor) * Height);
									if(k == 0)
									{
										areaPArr_back.SetValue(tempCoodpoint,2);
										areaPArr_back.SetValue(temp_fArr[0],3);
										
										if(TempYAxis.Direction == AxisDirection.Right)
										{
											g.FillPolygon(tempShadowSol,areaPArr_back, FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,areaPArr_back);
										}
										else
										{
											if(this.tempseries.AxisIndex >0)
											{
												g.FillPolygon(tempShadowSol,areaPArr_back, FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,areaPArr_back);
											}
											g.DrawLine(tempOutLinePen,areaPArr_back[2],areaPArr_back[3]);
										}
										tempCoodPoint.SetValue(areaPArr_back[1],0);
										tempCoodPoint.SetValue(areaPArr_back[2],1);
									}

										
									if(k == temp_fArr.Length-1)
									{
										areaPArr.SetValue(tempCoodpoint,2);
										areaPArr.SetValue(temp_fArr[temp_fArr.Length-1],3);

										if(TempYAxis.Direction == AxisDirection.Right)
										{
											g.FillPolygon(tempShadowSol,areaPArr, FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,areaPArr);
										}
										else
										{
											if(this.tempseries.AxisIndex >0)
											{
												g.FillPolygon(tempShadowSol,areaPArr, FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,areaPArr);
											}
											g.DrawLine(tempOutLinePen,areaPArr[2],areaPArr[3]);
										}
										tempCoodPoint.SetValue(areaPArr[2],2);
										tempCoodPoint.SetValue(areaPArr[1],3);

										// Here the bottom face is outlined as well as filled,
										// under the same axis and stacking rules as before.
										if(tempFactor.XAxis.Direction == AxisDirection.Top || TempYAxis.MinUnitValue <0 ||TempYAxis.MaxUnitValue <0)
										{
											if(this._seriesList.StackType == StackType.Normal)
											{
												g.DrawPolygon(this.tempOutLinePen,tempCoodPoint);
												g.FillPolygon(tempShadowSol,tempCoodPoint, FillMode.Winding);
											}
											else if(ColumnIndex == 0)
											{
												g.DrawPolygon(this.tempOutLinePen,tempCoodPoint);
												g.FillPolygon(tempShadowSol,tempCoodPoint, FillMode.Winding);
											}
										}

									}
								}
								
							}
							
							
							tempxyPoint.SetValue(tempCoodpoint,k);
						}//end for


						// Appends the items from last to first after the baseline points; with 3
						// items the order is b0, b1, b2, p2, p1, p0.
						for(int len =temp_fArr.Length,k = temp_fArr.Length; k >0;k--)
						{
							tempxyPoint.SetValue(temp_fArr[k-1],len);
						
							len++;
						}


						//基本色
						if(this.tempseries.Line.AreaDesignType  == AreaDesignType.Gradation)
						{
                            // Same gradient box as in the per-segment path, but at 180 degrees and
                            // filled with the Alternate mode.
                            float wideness=Math.Abs(temp_fArr[0].X - temp_fArr[temp_fArr.Length-1].X);
							float tallness = Math.Abs(temp_fArr[0].Y - temp_fArr[temp_fArr.Length-1].Y);
							if(wideness == 0)
								wideness= 100;
							if(tallness == 0)
								tallness = 100;
							using (LinearGradientBrush br = new LinearGradientBrush(new RectangleF(temp_fArr[0].X,temp_fArr[0].Y,wideness,tallness),this.Colors.GraphColorItems.MainColor , this.Colors.GraphColorItems.ShadowColor, 180,false))
							{
								if(this.tempseries.Line.LineAreaColors != null && this.tempseries.Line.LineAreaColors.Length>0)
								{
									ColorBlend cblend = new ColorBlend();
									Color[] areaColors = this.tempseries.Line.LineAreaColors;
									// A single colour is doubled so that the positions divide by
									// one instead of zero; two colours give positions 0 and 1.
									if(areaColors.Length == 1)
										areaColors = new Color[]{areaColors[0], areaColors[0]};
									cblend.Positions = new float[areaColors.Length];
									int layer=0;
									for (; layer < areaColors.Length; layer++)
									{
										cblend.Positions[layer] = (float)layer/(areaColors.Length-1);
									}
									cblend.Colors = areaColors;

									br.InterpolationColors = cblend;
								}
								if(ia == Height - 1)
								g.FillPolygon(br,tempxyPoint, FillMode.Alternate);
							}

						}
						else if(this.tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
						{

							// Shadow design: in 2D a gray copy shifted 2 right and 2 up is filled
							// first, then the main fill.
							PointF[] temp_Shadowpoint=new PointF[tempxyPoint.Length];
							for(int k=0;k<tempxyPoint.Length;k++ )
							{
								temp_Shadowpoint.SetValue(new PointF( tempxyPoint[k].X+ 2,tempxyPoint[k].Y -2),k);
							}
							if(ia == Height - 1)
							{
								if(this._seriesList.IsShow3D == false)
								{
									using(SolidBrush shadowSolStaticBrush=new SolidBrush(Color.FromArgb(200,Color.Gray)))
									{
										g.FillPolygon(shadowSolStaticBrush,temp_Shadowpoint, FillMode.Alternate);
									}
								}
								g.FillPolygon(tempSol,tempxyPoint, FillMode.Alternate);
							}
						}
						else if(this.tempseries.Line.AreaDesignType == AreaDesignType.Dark)
						{
							if(ia == Height - 1)
								g.FillPolygon(tempShadowSol,tempxyPoint, FillMode.Alternate);
						}
						else
						{
						if(ia == Height - 1)
						{

						// Plain fill as in the per-segment path: the first LineAreaColors entry,
						// or the main brush.
						if( this.tempseries.Line.LineAreaColors == null || this.tempseries.Line.LineAreaColors.Length == 0)
						   {
						   g.FillPolygon(tempSol,tempxyPoint, FillMode.Winding);
						   }
						else
						{
							using (SolidBrush AreaBrush=new SolidBrush(Color.FromArgb(this.tempseries.Transparency ,this.tempseries.Line.LineAreaColors[0])))
							{
								g.FillPolygon(AreaBrush,tempxyPoint, FillMode.Winding);
							}
						}
						}
					}
					}

				}
				}

				//显示折线上的指示
				PointCount = 0;
				System.Collections.Generic.IEnumerator<SeriesItem> lpEnumerator_2;
					lpEnumerator_2 = this.tempseries.items.GetEnumerator();
					// Markers are drawn on every pass, after that pass's lines and areas, so they
					// sit on top of them.
					for (int ii = 0;ii < this.tempseries.items.Count ;ii++) 
					{
						if(lpEnumerator_2.MoveNext())
						{

							SeriesItem ponit = lpEnumerator_2.Current;
							// Marker box: a Width-sized square centred on the stored point. Every
							// shape, image and string marker is placed in it.
							RectangleF ellipse = new RectangleF(temp_fArr[PointCount].X - ponit.Points.Width/2f,temp_fArr[PointCount].Y - ponit.Points.Width/2f ,ponit.Points.Width,ponit.Points.Width);
							
							// Recomputes this item's own main colour, because after the first loop
							// the field brushes hold the last item's colours.
							Color itemMainColor = new GraphColor(ponit.ItemColor == Color.Empty ? tempseries.SeriesColor : ponit.ItemColor,this.tempseries.Transparency,ColumnIndex,this._seriesList.PaletteType).GraphColorItems.MainColor;
							// With no marker colour, the outline takes the shadow pen's colour,
							// which is the last item's shadow colour.
							if(ponit.Points.Color == Color.Empty)
							{
								// Only the marker pen colour follows Points.Color. The fill always
								// uses this item's main colour.
								PenPoint = new System.Drawing.Pen(this.tempShadowPen.Color);
								SolPoint = new System.Drawing.SolidBrush(itemMainColor);
							}
							else
							{
								PenPoint = new System.Drawing.Pen(ponit.Points.Color);
								SolPoint = new System.Drawing.SolidBrush(itemMainColor);
							}
							// The marker outline matches the line outline width.
							PenPoint.Width = this.tempOutLinePen.Width;

							if (ponit.Visible )
							{
								try
								{
									switch (ponit.Points.PointType)
									{
										// Hollow shapes are outlined and then filled white; filled
										// shapes use SolPoint instead.
										case PointType.Circle:
											//绘制空心?
											g.DrawEllipse(this.PenPoint,ellipse);
											g.FillEllipse(WhiteSol,ellipse);
											break;
										case PointType.FillCircle:
											if(this._seriesList.IsShow3D == false && this.tempseries.IsLineShadowEffect && this.tempseries.Line.LineWidth > 2)
											
											{
												// Thick 2D lines with the shadow effect get a radial
												// fill, white at the centre and the item colour at
												// the edge.
												GraphicsPath PointGgraphicsPath = new GraphicsPath();
												PointGgraphicsPath.AddEllipse(ellipse);

												using( PathGradientBrush pthGrBrush = new PathGradientBrush(PointGgraphicsPath))
												{
													pthGrBrush.CenterColor = System.Drawing.Color.White;
	
										
													pthGrBrush.SurroundColors = new Color[] {itemMainColor};
													g.DrawEllipse(this.PenPoint,ellipse);
													g.FillEllipse(pthGrBrush,ellipse);
												}
											}
											else
											{
												g.DrawEllipse(this.PenPoint,ellipse);
												g.FillEllipse(this.SolPoint,ellipse);
											}
											break;
										case PointType.Rectangle:
											g.DrawRectangle( this.PenPoint,ellipse.X,ellipse.Y,ellipse.Width,ellipse.Height);
											g.FillRectangle(this.WhiteSol,ellipse);
											break;
										case PointType.FillRectangle:
											g.DrawRectangle( this.PenPoint,ellipse.X,ellipse.Y,ellipse.Width,ellipse.Height);
											g.FillRectangle(this.SolPoint,ellipse);
											break;
										case PointType.Triangle:
											System.Drawing.PointF[] trianglepoint = 
												new PointF[]{new System.Drawing.PointF(ellipse.X + ellipse.Width/2,ellipse.Y),
																new System.Drawing.PointF(ellipse.X,ellipse.Y + ellipse.Height),
																new System.Drawing.PointF(ellipse.X + ellipse.Width,ellipse.Y + ellipse.Height)};
											g.DrawPolygon(this.PenPoint,trianglepoint);
											g.FillPolygon(this.WhiteSol,trianglepoint);
											break;
										case PointType.FillTriangle:

											System.Drawing.PointF[] fillTrianglepoint = 
												new PointF[]{new System.Drawing.PointF(ellipse.X + ellipse.Width/2,ellipse.Y),
																new System.Drawing.PointF(ellipse.X ,ellipse.Y + ellipse.Height),
																new System.Drawing.PointF(ellipse.X + ellipse.Width,ellipse.Y + ellipse.Height)};
											g.DrawPolygon(this.PenPoint,fillTrianglepoint);
											g.FillPolygon(this.SolPoint,fillTrianglepoint);
											
											break;
										case PointType.Image:
											// An Image marker loads a bitmap from the path in
											// PointImage every time and centres it on the point,
											// after disposing the previous bitmap. An empty or
											// blank path draws nothing.
											if(ponit.Points.PointImage != null && ponit.Points.PointImage.Trim().Length >0)
											{

												if(this.PointImage != null)
													this.PointImage.Dispose();
												this.PointImage =new System.Drawing.Bitmap( ponit.Points.PointImage );
												g.DrawImage(this.PointImage ,new PointF(ellipse.X + ellipse.Width/2 - PointImage.Width/2,ellipse.Y+ellipse.Height/2 - PointImage.Height/2));
											
											}
											break;
										case PointType.String:
											
											// A String marker uses the label font's family at
											// Points.Width as its size and is drawn within the
											// marker box.
											g.DrawString( ponit.Points.StringPoint, new System.Drawing.Font(ponit.Label.Font.Name, ponit.Points.Width),this.SolPoint, ellipse);
											break;

											
									}
								}
								catch{}
							}
							// The pen is released per item, although the field still refers to it.
							PenPoint.Dispose();
							PointCount++;
						}
						
					}//end for

	
				// Balloons are drawn once, on the last pass, at the marker centres of that pass.
				if(ia == Height - 1)
				{
					System.Collections.Generic.IEnumerator<SeriesItem> lp_En = this.tempseries.items.GetEnumerator();
					for (int ii = 0;ii < this.tempseries.items.Count ;ii++) 
					{

						if(lp_En.MoveNext())
						{ 
							SeriesItem ponit = lp_En.Current;
							RectangleF ellipse = new RectangleF(temp_fArr[ii].X - ponit.Points.Width/2f,temp_fArr[ii].Y - ponit.Points.Width/2f ,ponit.Points.Width,ponit.Points.Width);


							//显示气球状
							if(ponit.Balloon != null )
							{
								// Centre of the marker box, which is the stored point.
								ponit.Balloon.X = ellipse.Left + ellipse.Width/2f;
								ponit.Balloon.Y = ellipse.Top + ellipse.Height/2f;

								BallonoDrawer tempBallonodrawer=new BallonoDrawer(ponit.Balloon);
								// The drawer returns the Graphics to use from here on, and it
								// replaces g.
								g = tempBallonodrawer.DrawBalloon (g);
							}
						}

					}
				}
			}


			// Returns the inherited g, which balloon drawing may have replaced.
			return g;	
		}


		/// <summary>
		/// Releases the pens, brushes and bitmap that DrawGraph keeps in fields. The null checks
		/// allow calling it before any drawing has happened.
		/// </summary>
		public override void Dispose()
		{

			if(this.tempOutLinePen != null)
				this.tempOutLinePen.Dispose();
			if(this.tempPen != null)
				this.tempPen.Dispose();
			if(SolPoint != null)
				SolPoint.Dispose();
			if(this.PenPoint != null)
				this.PenPoint.Dispose();
			if(this.tempShadowPen != null)
				this.tempShadowPen.Dispose();
			if(tempSol != null)
				tempSol.Dispose();
			if(this.tempShadowSol != null)
				this.tempShadowSol.Dispose();
			if(WhiteSol != null)
				this.WhiteSol.Dispose();
			if(this.PointImage != null)
				this.PointImage.Dispose();
		}
		
		#region index
		/// <summary>
		/// Axis factors captured by the latest DrawGraph call; null until it has run.
		/// </summary>
		public AxisFactors TempFactor
		{
			get{return this.tempFactor;}
		}

		#endregion
	}
}
