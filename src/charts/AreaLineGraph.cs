/*
 * Draws one data series as a line or area chart onto the shared Graphics g, either flat or in
 * pseudo-3D by repeating the drawing over several depth layers that each shift by one pixel.
 * DrawGraph picks the Y axis the series belongs to and builds pens and brushes from the series
 * colours. For each layer it maps every item to a top pixel and a baseline pixel (remapping values
 * when the axis has scale breaks) and draws the line segments. It then fills the area polygon,
 * draws the top and baseline polylines and the markers, and on the last layer the balloons. The
 * pens, brushes and marker objects live in fields so that Dispose can release them after drawing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;

namespace Drarevex.charts
{
	/// <summary>
	/// 영역차트(Area,Line chart)를 그리는 클래스
	/// </summary>
	internal sealed class AreaLineGraph : BaseGraph, ICoordinate
	{
		/// <summary>
		/// Set from _seriesList.AxisFactor at the start of each DrawGraph call and exposed through
		/// TempFactor; it is null until the first draw.
		/// </summary>
		private AxisFactors tempFactor;

		/// <summary>
		/// Holds the most recent marker image, pen and brush; each is replaced per item, and
		/// Dispose releases whatever is left at the end.
		/// </summary>
		private System.Drawing.Bitmap PointImage;
		private Pen PenPoint;
		private SolidBrush SolPoint;

		public AxisFactors TempFactor
		{
			get
			{
				return tempFactor;
			}
		}

		/// <summary>
		/// Reports that this chart plots on a coordinate grid, not on a radial or other layout.
		/// </summary>
		public override CoordinateType GetCoordinateType() 
		{
			return  CoordinateType.Coordinate;
		}

		/// <summary>
		/// The value axis of this chart runs vertically.
		/// </summary>
		public override CoordinativeDirection GetCoordinateDirection() 
		{
			return CoordinativeDirection.Vertical;
		}

		/// <summary>
		/// 차트를 그림
		/// </summary>
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex) 
		{
			#region 변수
			int i              = 0;

			float DepthCount   = 0;
			float tempPixelX   = 0;
			float tempPixelY   = 0;
			float tempPixelTop = 0;
			float tempPixelDown= 0;
			float tempPixelRight= 0; 

			double tempYValueResult    = 0;      
			double tempYStartValueResult = 0; 
			float tempYDataResult = 0;
			float tempXDataResult = 0;
			#endregion


			#region tempFactor Value 할당
			// AxisIndex 0 means the primary YAxis; any other value n uses AxisItems[n-1], so
			// AxisIndex 2 uses AxisItems[1].
			AreaType tempAreaType	= tempseries.AreaType;  
			tempFactor =  _seriesList.AxisFactor;
			Axis tempAxis = new Axis(AxisType.Ytype);

			if(tempseries.AxisIndex == 0)
			{
				tempAxis = this.tempFactor.YAxis;
			}
			else
			{
				tempAxis = this.tempFactor.AxisItems[this.tempseries.AxisIndex-1];
			}
			#endregion

			#region 변수선언부
			// PointData holds each item's top pixel (from YValue) and RectPointData its baseline
			// pixel (from YStartValue), one slot per item in enumeration order.
			PointF[] PointData        = new PointF[tempseries.items.Count];
			PointF[] RectPointData    = new PointF[tempseries.items.Count];
			// These corner arrays are declared outside the depth loop because the first layer
			// fills slots 0-1 and the last layer fills slots 2-3 before the side face is drawn.
			PointF[] tempLeftPoints   = new PointF[4];
			PointF[] tempRightPoints  = new PointF[4];
			#endregion

			#region 3차원 그래프 관련 수치 생성
			Colors			= new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
			tempOutLinePen	= new Pen(Colors.GraphColorItems.OutLineColor);
			// The outline pen is about half the line width, so a width of 4 gives an outline of 2.
			tempOutLinePen.Width= tempseries.Line.LineWidth - (tempseries.Line.LineWidth/2);

			tempPen			= new Pen(Colors.GraphColorItems.MainColor);
			tempPen.DashCap	= tempseries.Line.DashCap;
			tempPen.DashStyle = tempseries.Line.DashStyle;
			tempPen.EndCap	 = tempseries.Line.EndCap;
			tempPen.StartCap = tempseries.Line.StartCap;
			tempPen.Width	 = tempseries.Line.LineWidth;


			tempShadowPen	= new Pen(Colors.GraphColorItems.ShadowColor);
			tempShadowPen.DashCap	= tempseries.Line.DashCap;
			tempShadowPen.DashStyle = tempseries.Line.DashStyle;
			tempShadowPen.EndCap	= tempseries.Line.EndCap;
			tempShadowPen.StartCap	= tempseries.Line.StartCap;

			tempSol			= new SolidBrush(Colors.GraphColorItems.MainColor);
			tempShadowSol	= new SolidBrush(Colors.GraphColorItems.ShadowColor);
			WhiteSol		= new SolidBrush(Color.White);

			PointF[] LeftPoints				= new PointF[4];
			PointF[] RightPoints			= new PointF[4];
			#endregion

			#region 3차원이 아닌 Graph 수치 생성
			// In 3D each layer is one pass, and series are pushed back by their column: with 3
			// series, ColumnIndex 0 gets -2 and the last series gets 0. In 2D a single pass at
			// offset 0 is drawn.
			if(_seriesList.IsShow3D)
			{			
				DepthCount	= tempFactor.ThreeDstepDepth;
				tempPixelRight	= ColumnIndex+1-_seriesList.SeriesCollection.Count;
			}
			else
			{			
				DepthCount		= 1.0f;
				tempPixelRight	= 0; 
			}
			#endregion


			// Each depth pass subtracts tempDepthIndex from the coordinates, so the layers stack
			// one pixel apart. Passes 0 and DepthCount-1 are the front and back edges and get
			// outlines, and only the last pass fills the area.
			for(float tempDepthIndex =0 ; tempDepthIndex < DepthCount ;tempDepthIndex++)
			{
				i	= 0;
				// The enumerator is advanced in step with _i, and i counts only the items actually
				// read, so it is the slot index into the point arrays.
				IEnumerator tempItemsIE = tempseries.items.GetEnumerator(); 

				for(int _i=0; _i < tempseries.items.Count; _i++) 
				{  
					if(tempItemsIE.MoveNext())
					{ 
						SeriesItem item = (SeriesItem)tempItemsIE.Current; 
						// An item label with no colour takes the series outline colour, so later
						// label drawing has a colour to use.
						if(item.Label.ForeColor == Color.Empty)
						{
							item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
						}
	 
						// CheckDataValidation4 turns each value into a plottable double using the
						// Y axis log settings; the X value is passed through the same Y-axis
						// settings.
						tempYValueResult		= ChartUtility.CheckDataValidation4(item.YValue.ToString(),tempAxis.Logarithmic,tempAxis.LogBase);
						tempYStartValueResult   = ChartUtility.CheckDataValidation4(item.YStartValue.ToString(),tempAxis.Logarithmic,tempAxis.LogBase);
						double tempXValueResult	=  ChartUtility.CheckDataValidation4(item.XValue.ToString(),tempAxis.Logarithmic,tempAxis.LogBase);
		 
		 
						// Pixel offset = value × UnitPixel / Interval × direction flag; for
						// example value 50 with UnitPixel 40 and Interval 10 gives 200 pixels.
						tempYDataResult	= tempFactor.FlagDirectionTop*((float)tempYValueResult*(float)(tempAxis.UnitPixel/tempAxis.Interval));
						tempPixelTop	= tempFactor.FlagDirectionTop*((float)tempYStartValueResult*(float)(tempAxis.UnitPixel/tempAxis.Interval));
						tempXDataResult	= tempFactor.FlagDirectionRight*((float)tempXValueResult*(float)(tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval));

						// With scale breaks, the ranges are walked in order. The first range adds
						// its RangeStart, and each later range adds the gap between its start and
						// the first range's end. A value inside a range maps to that running sum,
						// and a value above a range maps to the sum plus (YValue − RangeEnd).
						// Later ranges overwrite earlier results, so for ranges [0,100] and
						// [500,600], a YValue of 550 first gives 450 and then 400.
						if (_seriesList.AxisFactor.IsScaleBreak)
						{
							float IsScaleBreakPlusValue = 0;
							int tempcnt = 0;
							float tempScaleEndValue = 0;
							foreach(AxisScaleRange axisscalerange in tempAxis.AxisScaleRanges)
							{
								if (tempcnt == 0)
								{
									IsScaleBreakPlusValue = IsScaleBreakPlusValue + (float)axisscalerange.RangeStart;

									tempScaleEndValue = (float)axisscalerange.RangeEnd;
								}
								else
								{
									IsScaleBreakPlusValue = IsScaleBreakPlusValue + ((float)axisscalerange.RangeStart - tempScaleEndValue);
								}
                            
								if ( ( item.YValue >= axisscalerange.RangeStart )  &&  ( item.YValue <= axisscalerange.RangeEnd ))
								{
									tempYValueResult		= ChartUtility.CheckDataValidation2(IsScaleBreakPlusValue.ToString());
									tempYDataResult	= tempFactor.FlagDirectionTop*((float)tempYValueResult*(float)(tempAxis.UnitPixel/tempAxis.Interval));     
								}
								else if ( item.YValue > axisscalerange.RangeEnd )
								{
									tempYValueResult		= ChartUtility.CheckDataValidation2(Convert.ToString(IsScaleBreakPlusValue + item.YValue - axisscalerange.RangeEnd));
									tempYDataResult	= tempFactor.FlagDirectionTop*((float)tempYValueResult*(float)(tempAxis.UnitPixel/tempAxis.Interval)); //스팬 만큼 추가 한다.            
								}
								tempcnt = tempcnt + 1;
							}
						}



						if(_seriesList.IsShow3D) 
						{
							// Text X axes place item i at the centre of its category slot: with
							// UnitPixel 60, item 2 sits at 60×2+30 = 150 pixels from zero. In 3D
							// the whole series is also shifted by (tempPixelRight−1)×DepthCount.
							if(tempFactor.XAxis.DataType == AxisDataType.String)
							{
								tempPixelX = tempAxis.Zero.X + (((tempFactor.XAxis.UnitPixel*i)+(tempFactor.XAxis.UnitPixel/2))*tempFactor.FlagDirectionRight)-(((tempPixelRight-1)*DepthCount));
							}
							else
							{
								tempPixelX = tempAxis.Zero.X + (tempXDataResult - tempDepthIndex -(((tempPixelRight-1)*DepthCount)));
							}
						}
						else
						{
							if(tempFactor.XAxis.DataType == AxisDataType.String)
							{
								tempPixelX = tempAxis.Zero.X + (((tempFactor.XAxis.UnitPixel*i)+(tempFactor.XAxis.UnitPixel/2))*tempFactor.FlagDirectionRight);
							}
							else
							{
								tempPixelX = tempAxis.Zero.X + (tempXDataResult - tempDepthIndex); 
							}
						}
						// Screen Y grows downward, so the data offset is subtracted from Zero.Y to
						// place larger values higher; the baseline uses the same depth shifts.
						tempPixelY		= tempAxis.Zero.Y - (tempYDataResult-tempDepthIndex-(((tempPixelRight-1)*DepthCount)));
						tempPixelDown	= tempAxis.Zero.Y - (tempPixelTop-tempDepthIndex-(((tempPixelRight-1)*DepthCount)));

						// Stored points are shifted left once more by the depth index, but
						// FigurePoint keeps the unshifted position of each item.
						PointData.SetValue(new PointF(tempPixelX-tempDepthIndex,tempPixelY),i);
						RectPointData.SetValue(new PointF(tempPixelX-tempDepthIndex,tempPixelDown),i);
						item.FigurePoint = new PointF(tempPixelX,tempPixelY);


						// The segment ending at item 1 is the first one drawn, so only it gets the
						// series start cap and only the last item's segment gets the end cap.
						// Every inner joint uses NoAnchor so no caps appear between segments.
						if(_i == 1)
						{
							tempPen.StartCap =	tempseries.Line.StartCap;
							tempShadowPen.StartCap =	tempseries.Line.StartCap;
							tempOutLinePen.StartCap =	tempseries.Line.StartCap;
						}
						else
						{
							tempPen.StartCap			= LineCap.NoAnchor;
							tempShadowPen.StartCap		= LineCap.NoAnchor;
							tempOutLinePen.StartCap		= LineCap.NoAnchor;
						}
				
						if(_i == (tempseries.items.Count - 1)) 
						{
							tempPen.EndCap	 = tempseries.Line.EndCap;
							tempShadowPen.EndCap	= tempseries.Line.EndCap;
							tempOutLinePen.EndCap	= tempseries.Line.EndCap;
						}
						else
						{
							tempPen.EndCap			= LineCap.NoAnchor;
							tempShadowPen.EndCap	= LineCap.NoAnchor;
							tempOutLinePen.EndCap	= LineCap.NoAnchor;
						}


						try
						{
							// Each item from the second onward draws the segment from the previous
							// point. 3D edge layers and 2D LineArea series use the outline pen;
							// other cases use the main pen, or the shadow pen for the Dark design.
							if(_i>0)
							{
								if((_seriesList.IsShow3D && (tempDepthIndex == 0 || tempDepthIndex == DepthCount - 1))
									|| (!_seriesList.IsShow3D && tempAreaType == AreaType.LineArea))
								{
									if(!float.IsNaN(PointData[_i].Y))
									{
										g.DrawLine(tempOutLinePen,PointData[_i-1],PointData[_i]);
									}
								}
								else
								{
									// In 2D, with the shadow effect on and lines wider than 2, a
									// 40-alpha black copy is drawn offset by LineWidth−2 first; a
									// width of 5 gives a 3-pixel offset right and down.
									if(!_seriesList.IsShow3D && tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2)
									{
										using(Pen shadowPen = new Pen(Color.FromArgb(40,Color.Black)))
										{
											shadowPen.Width = tempseries.Line.LineWidth;
											if(_i==0)
											{
												shadowPen.StartCap =	tempseries.Line.StartCap;
											}
											if(_i == tempseries.items.Count - 1)
											{
												shadowPen.EndCap = tempseries.Line.EndCap;
											}

											float I = tempseries.Line.LineWidth - 2;

											g.DrawLine(shadowPen,new PointF(PointData[_i-1].X+I,PointData[_i-1].Y+I),new PointF(PointData[_i].X+I,PointData[_i].Y+I));
										}
									}

									if(tempseries.Line.AreaDesignType == AreaDesignType.Dark)
										g.DrawLine(tempShadowPen,PointData[_i-1],PointData[_i]);
									else
										g.DrawLine(tempPen,PointData[_i-1],PointData[_i]);

								}
							}
						}
						catch
						{
							// If drawing the segment throws, the line is bridged from point _i−2
							// to _i. The style comes from LineNullType (none for Continue), and
							// the colour is LineNullColor or the colour of the pen the segment
							// would have used. Any failure in the bridge is ignored.
							try
							{
								if(LineNullType.Continue != tempseries.LineNullType)
								{
									Pen tempNaNPen = new Pen(Color.Empty);
									if(tempseries.LineNullType == LineNullType.Dash)
									{
										tempNaNPen.DashStyle = DashStyle.Dash;
									}
									else if(tempseries.LineNullType == LineNullType.DashDot)
									{
										tempNaNPen.DashStyle = DashStyle.DashDot;
									}
									else if(tempseries.LineNullType == LineNullType.Dot)
									{
										tempNaNPen.DashStyle = DashStyle.Dot;
									}
									//영역 차트 일경우(3차원에서도)
									if((_seriesList.IsShow3D && (tempDepthIndex == 0 || tempDepthIndex == DepthCount - 1))
										|| (!_seriesList.IsShow3D && tempAreaType == AreaType.LineArea))
									{
										tempNaNPen.Color = (tempseries.LineNullColor == Color.Empty)? tempOutLinePen.Color : tempseries.LineNullColor;
										tempNaNPen.Width = tempOutLinePen.Width;
										g.DrawLine(tempNaNPen,PointData[_i-2],PointData[_i]);
									}
									else if(tempseries.Line.AreaDesignType == AreaDesignType.Dark)
									{
										tempNaNPen.Color = (tempseries.LineNullColor == Color.Empty)? tempShadowPen.Color : tempseries.LineNullColor;
										tempNaNPen.Width = tempShadowPen.Width;
										g.DrawLine(tempNaNPen,PointData[_i-2],PointData[_i]);
									}
									else
									{
										tempNaNPen.Color = (tempseries.LineNullColor == Color.Empty)? tempPen.Color : tempseries.LineNullColor;
										tempNaNPen.Width = tempPen.Width;
										g.DrawLine(tempNaNPen,PointData[_i-2],PointData[_i]);
									}
									tempNaNPen.Dispose();
								}
							}
							catch
							{
							}
						}
						i++;
					} //MoveNext
				} 

				#region 영역 그래프
				// The area polygon is built only when the series has no NaN data, and only on the
				// two edge layers.
				if(!tempseries.HasNanData) 
				{
					// LeftPoints is a closed outline of 2N points: the N top points left to right,
					// then the N baseline points right to left. For N=3 it is P0,P1,P2,R2,R1,R0.
					LeftPoints   = new PointF[PointData.Length*2];
					RightPoints  = new PointF[4];

					if(tempDepthIndex == 0 || tempDepthIndex == DepthCount - 1)
					{ 
						for(int i1 = 0; i1 < PointData.Length; i1++)
						{
							PointF tempTopPoint =new PointF();
							// With m = 1 and tempJ = 0, both j and k come back to the baseline Y
							// plus the depth offset, so the side-face corners sit at the item's X
							// and the baseline Y of the current layer.
							float j     = RectPointData[i1].Y-DepthCount;
							float k      = RectPointData[i1].Y-DepthCount;

							if(_seriesList.IsShow3D)
							{
								float m      = 1;
								int tempJ   = 0;
	 
								//위쪽 
								if(tempDepthIndex == 0)
								{
									tempTopPoint =new PointF(PointData[i1].X, k+ (m*DepthCount));
									if(i1 == 0)
									{
										tempLeftPoints.SetValue(PointData[0],0);
										tempLeftPoints.SetValue(tempTopPoint,1);
									}
									if(i1 == PointData.Length-1)
									{
										tempRightPoints.SetValue(PointData[PointData.Length-1],0);
										tempRightPoints.SetValue(tempTopPoint,1);
									}
								}
								//아래쪽 
								if(tempDepthIndex == DepthCount - 1)
								{
									tempTopPoint =new PointF(PointData[i1].X, j+ ((m+tempJ)*DepthCount));
									if(i1 == 0)
									{
										tempLeftPoints.SetValue(tempTopPoint,2);
										tempLeftPoints.SetValue(PointData[0],3);
										// The left end face is filled only when the axis faces
										// right or the series is on a secondary axis; otherwise
										// only its outer edge line is drawn. The right end face
										// below follows the same rule for a left-facing axis.
										if(tempAxis.Direction == AxisDirection.Right)
										{
											g.FillPolygon(tempShadowSol,tempLeftPoints,FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,tempLeftPoints);  	
										}
										else
										{
											if(tempseries.AxisIndex > 0)
											{
												g.FillPolygon(tempShadowSol,tempLeftPoints,FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,tempLeftPoints); 											
											}
											g.DrawLine(tempOutLinePen,tempLeftPoints[2],tempLeftPoints[3]);
										}
										// RightPoints collects the four baseline corners of the
										// first and last items from both edge layers, forming the
										// floor face of the 3D area.
										RightPoints.SetValue(tempLeftPoints[1],0);
										RightPoints.SetValue(tempLeftPoints[2],1);
									}
									if(i1 == PointData.Length-1)
									{
										tempRightPoints.SetValue(tempTopPoint,2);
										tempRightPoints.SetValue(PointData[PointData.Length-1],3);
										if (tempAxis.Direction == AxisDirection.Left)
										{
											g.FillPolygon(tempShadowSol,tempRightPoints,FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,tempRightPoints);    
										}
										else
										{
											if(tempseries.AxisIndex > 0)
											{
												g.FillPolygon(tempShadowSol,tempRightPoints,FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,tempRightPoints);
											}
											g.DrawLine(tempOutLinePen,tempRightPoints[2],tempRightPoints[3]);
										}
										RightPoints.SetValue(tempRightPoints[2],2);
										RightPoints.SetValue(tempRightPoints[1],3);
										//세로축이 top 이거나 Y축의 값이 음수 일때 그래프 마지막면 그려줌
										if(tempFactor.XAxis.Direction == AxisDirection.Top ||
											tempAxis.MinUnitValue < 0 ||
											tempAxis.MaxUnitValue < 0)
										{
											if(_seriesList.StackType == StackType.Total)
											{
												g.DrawPolygon(tempOutLinePen,RightPoints);
												g.FillPolygon(tempShadowSol,RightPoints,FillMode.Winding);
											}
											else if (ColumnIndex == 0)
											{
												g.DrawPolygon(tempOutLinePen,RightPoints);
												g.FillPolygon(tempShadowSol,RightPoints,FillMode.Winding);
											}
										}
									}
								}
							}
							tempTopPoint =new PointF(PointData[i1].X, PointData[i1].Y);
							LeftPoints.SetValue(tempTopPoint,i1);
						}
						// Appends the baseline points in reverse, starting at slot N, to close the
						// polygon.
						int tempRightPointsCount = RectPointData.Length;
						for(int i2 = RectPointData.Length;i2 > 0;i2--)
						{
							LeftPoints.SetValue(RectPointData[i2-1],tempRightPointsCount);
							tempRightPointsCount++;
						}

						//그라디에션 처리
						if(tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
						{
							// The gradient rectangle spans from the first point to the last. A
							// zero span is replaced by 100 because LinearGradientBrush cannot use
							// a rectangle with zero width or height.
							float tempSpanX = Math.Abs(PointData[0].X - PointData[PointData.Length-1].X);
							float tempSpanY = Math.Abs(PointData[0].Y - PointData[PointData.Length-1].Y);
							if (tempSpanX == 0)
							{
								tempSpanX = 100;
							}
							if (tempSpanY == 0)
							{
								tempSpanY = 100;
							}
							using(LinearGradientBrush tempBrush = new LinearGradientBrush(new RectangleF(PointData[0].X,PointData[0].Y,tempSpanX,tempSpanY),Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 180f, false))
							{
								if(tempseries.Line.LineAreaColors != null && tempseries.Line.LineAreaColors.Length > 0)
								{
									ColorBlend tempColorBlend = new ColorBlend();
									tempColorBlend.Positions = new float[tempseries.Line.LineAreaColors.Length];
									int tempCnt = 0;
									// Blend positions are spaced evenly at 1/(count−1), so three
									// colours sit at 0, 0.5 and 1.
									for(float _tempCnt = 0; _tempCnt <= 1; _tempCnt += 1.0f/(tempseries.Line.LineAreaColors.Length-1))
									{
										tempColorBlend.Positions[tempCnt] = _tempCnt;
										tempCnt++;
									}
									tempColorBlend.Colors = tempseries.Line.LineAreaColors;
									tempBrush.InterpolationColors = tempColorBlend;
								}
								if(tempDepthIndex == DepthCount - 1)
								{
									g.FillPolygon(tempBrush,LeftPoints,FillMode.Alternate);
								}
							}
						}
						//쉐도우 처리
						else if (tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
						{
							// The shadow copy is offset 2 pixels right and 2 up; in 2D it is
							// filled semi-transparent grey before the area itself so it shows
							// behind it.
							PointF[] tempPointF = new PointF[LeftPoints.Length];

							for (int j3=0; j3 < LeftPoints.Length; j3++)
							{
								tempPointF.SetValue(new PointF(LeftPoints[j3].X + 2 , LeftPoints[j3].Y - 2), j3);
							}

							if(tempDepthIndex == DepthCount - 1)
							{
								if(!_seriesList.IsShow3D)
								{
									using(SolidBrush tempSolPoint = new SolidBrush(Color.FromArgb(200,Color.Gray)))
									{
										g.FillPolygon(tempSolPoint,tempPointF,FillMode.Alternate);
									}
								}
								g.FillPolygon(tempSol,LeftPoints,FillMode.Alternate);
							}
						}
						//어두운 처리
						else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
						{
							if(tempDepthIndex == DepthCount - 1)
							{
								g.FillPolygon(tempShadowSol,LeftPoints,FillMode.Alternate);
							}
						}
						//기본
						else
						{
							if(tempDepthIndex == DepthCount - 1)
							{
								// The default fill uses the series main colour unless
								// LineAreaColors is given, in which case its first colour is used
								// with the series transparency.
								if (tempseries.Line.LineAreaColors == null || tempseries.Line.LineAreaColors.Length == 0 )
								{
									g.FillPolygon(tempSol,LeftPoints,FillMode.Winding);
								}
								else
								{
									using (SolidBrush sb = new SolidBrush(Color.FromArgb(tempseries.Transparency,tempseries.Line.LineAreaColors[0])))
									{
										g.FillPolygon(sb,LeftPoints,FillMode.Winding);
									}
								}
							}
						}
					}
				}
				#endregion

				#region Draw Item Line
				// Draws the top and baseline polylines over the fill, with the same pen choice as
				// the segments; any drawing error here is swallowed.
				try
				{
					if((_seriesList.IsShow3D && (tempDepthIndex == 0 || tempDepthIndex == DepthCount - 1)) 
						|| (!_seriesList.IsShow3D && tempAreaType == AreaType.LineArea))
					{
						g.DrawLines(tempOutLinePen,PointData);
						g.DrawLines(tempOutLinePen,RectPointData);
					}
					else
					{
						//꺾은선
						if(tempseries.Line.AreaDesignType == AreaDesignType.Dark)
						{
							g.DrawLines(tempShadowPen,PointData);
							g.DrawLines(tempShadowPen,RectPointData);
						}
						else
						{
							g.DrawLines(tempPen,PointData);
							g.DrawLines(tempPen,RectPointData);
						}
					}
				}
				catch {}
				#endregion

				#region Draw Point
				i=0;
				IEnumerator tempItemsIE1 = tempseries.items.GetEnumerator(); 

				for(int _i=0; _i < tempseries.items.Count; _i++) 
				{  
					if(tempItemsIE1.MoveNext())
					{ 
						SeriesItem tempItem = (SeriesItem)tempItemsIE1.Current; 
						// Each marker sits in a square of side Points.Width centred on its point:
						// width 8 at (100,50) gives the rectangle (96,46,8,8).
						RectangleF tempRectF = new RectangleF((PointData[i].X)-(tempItem.Points.Width/2), (PointData[i].Y)-(tempItem.Points.Width/2),tempItem.Points.Width,tempItem.Points.Width);

						// The marker outline defaults to the shadow colour unless the item sets
						// its own point colour; the fill always uses the main colour.
						if(tempItem.Points.Color == Color.Empty)
						{
							PenPoint = new Pen(tempShadowPen.Color);
							SolPoint = new SolidBrush(tempSol.Color);
						}
						else
						{
							PenPoint = new Pen(tempItem.Points.Color);
							SolPoint = new SolidBrush(tempSol.Color);
						}
						
						PenPoint.Width = tempOutLinePen.Width;

						if(tempItem.Visible)
						{
							try
							{
								switch(tempItem.Points.PointType)
								{
									case PointType.Circle:
										g.DrawEllipse(PenPoint,tempRectF); //외곽선 그림
										g.FillEllipse(WhiteSol,tempRectF);

										break;
									case PointType.FillCircle:
										// In 2D with the line shadow effect, a filled circle gets
										// a white-centred radial gradient. The break inside the
										// using block leaves the switch after the brush is
										// disposed.
										if(!_seriesList.IsShow3D && tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2)
										{
											GraphicsPath pathEllipse = new GraphicsPath();
											pathEllipse.AddEllipse(tempRectF);

											using (PathGradientBrush pathBrush = new PathGradientBrush(pathEllipse))
											{
												pathBrush.CenterColor = Color.White;
												pathBrush.SurroundColors  = new Color[]{Colors.GraphColorItems.MainColor};

												g.DrawEllipse(PenPoint,tempRectF); //외곽선 그림
												g.FillEllipse(pathBrush,tempRectF);
												break;
											}
										}
										g.DrawEllipse(PenPoint,tempRectF); //외곽선 그림
										g.FillEllipse(SolPoint,tempRectF);
										break;
									case PointType.Rectangle:
										g.DrawRectangle(PenPoint,tempRectF.X,tempRectF.Y,tempRectF.Width,tempRectF.Height);
										g.FillRectangle(WhiteSol,tempRectF);
										break;
									case PointType.FillRectangle:
										g.DrawRectangle(PenPoint,tempRectF.X,tempRectF.Y,tempRectF.Width,tempRectF.Height);
										g.FillRectangle(SolPoint,tempRectF);
										break;
									case PointType.Triangle:
										PointF[] tempPointsTR = 
																	{
																		new PointF((tempRectF.X+tempRectF.Width/2) ,tempRectF.Y) 
																		,new PointF(tempRectF.X,tempRectF.Y+tempRectF.Height) 
																		,new PointF(tempRectF.X+tempRectF.Width,tempRectF.Y+tempRectF.Height) 
																		};
										g.DrawPolygon(PenPoint,tempPointsTR);
										g.FillPolygon(WhiteSol,tempPointsTR);
										break;
									case PointType.FillTriangle:
										PointF[] tempPointsTRF = 
																	{
																		new PointF((tempRectF.X+tempRectF.Width/2) ,tempRectF.Y) 
																		,new PointF(tempRectF.X,tempRectF.Y+tempRectF.Height) 
																		,new PointF(tempRectF.X+tempRectF.Width,tempRectF.Y+tempRectF.Height) 
																	};
										g.DrawPolygon(PenPoint,tempPointsTRF);
										g.FillPolygon(SolPoint,tempPointsTRF);
										break;
									case PointType.Image:
										// The marker image is loaded from the item's path for each
										// item, replacing and disposing the previous one, and is
										// drawn centred on the point.
										if (tempItem.Points.PointImage != null && tempItem.Points.PointImage.Trim().Length > 0)
										{
											if(PointImage != null)
											{
												PointImage.Dispose();
											}
											PointImage = new System.Drawing.Bitmap(tempItem.Points.PointImage);
											g.DrawImage(PointImage,new PointF(tempRectF.X + (tempRectF.Width/2) - (PointImage.Width/2),tempRectF.Y + (tempRectF.Height/2) - (PointImage.Height/2)));
										}
										break;
									case PointType.String:
										// Text markers use the item label's font face at a size
										// equal to Points.Width.
										g.DrawString(tempItem.Points.StringPoint, new Font(tempItem.Label.Font.Name,tempItem.Points.Width, FontStyle.Regular), SolPoint, tempRectF);
										break;
									case PointType.None:
										break;
								}
							}
							catch
							{}
						}
						// The per-item marker pen is released right after use, so each item gets a
						// fresh pen.
						PenPoint.Dispose();
						i++;
					} //MoveNext
				} 
				#endregion

				#region Balloon
				// Balloons are drawn only once, on the last depth layer. Each is anchored at the
				// centre of its marker, and DrawBalloon returns the Graphics that later drawing
				// continues on.
				if(tempDepthIndex == DepthCount - 1)
				{
					IEnumerator tempItemsIE2 = tempseries.items.GetEnumerator(); 

					for(int _i=0; _i < tempseries.items.Count; _i++) 
					{  
						if(tempItemsIE2.MoveNext())
						{ 
							SeriesItem tempItem = (SeriesItem)tempItemsIE2.Current; 
							RectangleF tempRectF = new RectangleF((PointData[_i].X)-(tempItem.Points.Width/2), (PointData[_i].Y)-(tempItem.Points.Width/2),tempItem.Points.Width,tempItem.Points.Width);

							if(tempItem.Balloon != null)
							{
								tempItem.Balloon.X = tempRectF.Left + tempRectF.Width/2;
								tempItem.Balloon.Y = tempRectF.Top + tempRectF.Height/2;

								BallonoDrawer tempItemBallon = new BallonoDrawer(tempItem.Balloon);
								g = tempItemBallon.DrawBalloon(g);
							}
						}
					}
				}

				#endregion
			}

			// Returns the same Graphics that was drawn on, possibly replaced by a balloon drawer.
			return g;
		} 

		/// <summary>
		/// 메모리 자원 해제 
		/// </summary>
		public override void Dispose() 
		{ 
			// Each field is checked for null because DrawGraph may not have run, or may not have
			// reached the code that creates it.
			if(tempOutLinePen != null)
			{
				tempOutLinePen.Dispose();
			}

			if(tempPen != null)
			{
				tempPen.Dispose();
			} 

			if(SolPoint != null)
			{
				SolPoint.Dispose();
			}

			if(PenPoint != null)
			{
				PenPoint.Dispose();
			}

			if(tempShadowPen != null)
			{
				tempShadowPen.Dispose();
			} 

			if(tempSol != null)
			{
				tempSol.Dispose();
			}

			if(tempShadowSol != null)
			{
				tempShadowSol.Dispose();
			}

			if(WhiteSol != null)
			{
				WhiteSol.Dispose();
			} 

			if(PointImage != null)
			{
				PointImage.Dispose();
			}
		}
	}
}
