/*
 * Draws one series as pyramid columns on a vertical category chart, in 2D or in a 3D look.
 * DrawGraph keeps the axis factors in tempFactor, picks the series' Y axis and counts how many
 * column-like series share each category slot. For each item it sizes the column with GetVarWidth,
 * turns the value into a pixel height and builds a bounding rectangle. It then fills and outlines
 * a triangle, and in 3D also a base face and a side face. A second pass uses the stored rectangles
 * to place balloons, and Dispose releases the pens and brushes DrawGraph left in the inherited
 * fields.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Drarevex.charts
{
	internal sealed class PylamidColumnGraph : BaseGraph, ICoordinate
	{
        /// <summary>
        /// Set at the start of every DrawGraph call and read by GetVarWidth and TempFactor, so both
        /// depend on DrawGraph having run first.
        /// </summary>
        private AxisFactors tempFactor;

	    /// <summary>
	    /// Reports a Cartesian layout with vertical columns, which callers use to choose how to lay
	    /// out axes for this graph.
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
			//요인이 2개 이상일 때를 대비
			tempFactor = _seriesList.AxisFactor;

			//요인 중 축의 정보를 각각 저장  Y축 정보 
			Axis YPara=new Axis(AxisType.Ytype);
			// AxisIndex 0 means the main Y axis; any other index n picks AxisItems[n-1], so index
			// 2 uses the second extra axis.
			if(tempseries.AxisIndex==0)
			{
				YPara=tempFactor.YAxis;
			}
			else
			{
				YPara=tempFactor.AxisItems[tempseries.AxisIndex-1];
			}
			
			int k=0;
			float depthX=0;
			float StartX=0;
			float StartY=0;

			System.Drawing.RectangleF [] CurRect=new System.Drawing.RectangleF[tempseries.items.Count];
			int columnCount=0;
			float ColumnWidth=0;
			bool bOldStackedColumn=false;

			if(_seriesList.IsShow3D)
			{
				depthX=tempFactor.ThreeDstepDepth;
			}
			else
			{
				depthX=1;
			}
			IEnumerator Enu;
			Enu=_seriesList.SeriesCollection.GetEnumerator();
			// Counts the columns that sit side by side in one category. Each plain column-like
			// series adds one, while all stacked series together add at most one, and only when
			// extra axes exist. The 2D layout uses this count to centre the group.
			for(int i=0;i < _seriesList.SeriesCollection.Count;i++)
			{
				if(Enu.MoveNext())
				{
					Series tempseries2=(Series)Enu.Current;

					if(tempseries2.ChartType==ChartType.Circular || 
						tempseries2.ChartType==ChartType.Column || 
                        tempseries2.ChartType==ChartType.Cone || 
                        tempseries2.ChartType==ChartType.ImageBar ||
                        tempseries2.ChartType == ChartType.ErrorBar ||
                        tempseries2.ChartType==ChartType.PylamidColumn)
					{
						columnCount=columnCount+1;
					}
					else if(tempseries2.ChartType==ChartType.StackedColumn ||
						tempseries2.ChartType==ChartType.StackedCircular)
					{
						if(_seriesList.AxisFactor.AxisItems.Count>0 &&
							_seriesList.AxisFactor.AxisItems.Count>0)
						{
							if(bOldStackedColumn==false)
							{
								columnCount=columnCount+1;
							}
							bOldStackedColumn=true;
						}
					}
				}
			}
            System.Drawing.PointF[] ptFrontPoints = new PointF[tempFactor.XAxis.itemCount];
            System.Drawing.PointF[] ptBackPoints = new PointF[tempFactor.XAxis.itemCount];
            System.Drawing.PointF[] ptTopPoints = new PointF[tempFactor.XAxis.itemCount];
            System.Drawing.PointF[] ptBottomPoints = new PointF[tempFactor.XAxis.itemCount];

            System.Drawing.PointF ptLeftTop = new PointF();
            System.Drawing.PointF ptRightTop = new PointF();
            System.Drawing.PointF ptRightBottom = new PointF();
            System.Drawing.PointF ptLeftBottom = new PointF();

			// The items are walked in order and k advances once per item, visible or not, so
			// CurRect[k] always matches the item's position for the balloon pass below.
			IEnumerator Enu2=tempseries.items.GetEnumerator();
			for(int j=0;j < tempseries.items.Count;j++)
			{
				if(Enu2.MoveNext())
				{
					SeriesItem tempItem=(SeriesItem)	Enu2.Current;
					if(tempItem.ItemColor == System.Drawing.Color.Empty)
					{
						// An item's own color wins; Color.Empty means fall back to the series
						// color. ColumnIndex and the palette type are passed on to GraphColor as
						// well.
						Colors=new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
					}
					else
					{
						Colors=new GraphColor(tempItem.ItemColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
					}
					//색깔이 지정되지 않았으면 시리즈 아이템의 색과 같도록 설정
					if(tempItem.Label.ForeColor == System.Drawing.Color.Empty)
					{
						tempItem.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
					}
					// GetVarWidth also writes the width into the series' Column, and the line
					// below copies it onto the item.
					ColumnWidth=GetVarWidth(columnCount,tempItem);
					tempItem.Column.Width=ColumnWidth;

					// New pens and brushes are created for every item and replace the inherited
					// fields, so the fields always hold the last item's set when Dispose runs.
					tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);
					tempShadowPen=new Pen(Colors.GraphColorItems.ShadowColor);
					tempShadowPen.DashCap=tempseries.Line.DashCap;
					tempShadowPen.DashStyle=tempseries.Line.DashStyle;
					tempShadowPen.EndCap=tempseries.Line.EndCap;
					tempShadowPen.StartCap=tempseries.Line.StartCap;

					tempSol=new System.Drawing.SolidBrush(Colors.GraphColorItems.MainColor);
					tempShadowSol=new System.Drawing.SolidBrush(Colors.GraphColorItems.ShadowColor);

					//필드 값에 NULL 값이 들어있을 경우 DBNull.tostring로 하면 NULL이 넘어옴 그래서 0으로 초기화

					string tempValue=ChartUtility.CheckDataValidation(tempItem.YValue.ToString());
					// A NaN value is drawn as zero height.
					if(Double.IsNaN(tempItem.YValue))
					{
						tempValue="0";
					}

					//실제 찍히는 값 비율적값 에서 유닛값을 곱한다
					float height=tempFactor.FlagDirectionTop * (float.Parse(tempValue)*(float)(YPara.UnitPixel/YPara.Interval));

					// For date axes the plain value is replaced by the time since the axis
					// minimum. With Day units whole days are counted; otherwise whole minutes are
					// counted. Example: 1 day 2 h 30 min gives 1440+120+30 = 1590 minutes, and
					// seconds are dropped.
					if( YPara.DataType == AxisDataType.DateTime )
					{
						DateTime targetDateTime = DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(tempItem.YDateTimeValue.ToString()));
						TimeSpan gapTimeSpan = (TimeSpan)(targetDateTime - YPara.MinUnitDateTimeValue);
						if( (int)YPara.DateType == (int)DateType.Day )
						{
							height = tempFactor.FlagDirectionTop * (gapTimeSpan.Days * (float)(YPara.UnitPixel/YPara.Interval));    
						}
						else
						{
							height = tempFactor.FlagDirectionTop * ((gapTimeSpan.Days * 24 * 60 + gapTimeSpan.Hours *60 + gapTimeSpan.Minutes ) * (float)(YPara.UnitPixel/YPara.Interval));    
						}
					}

					//축이 단절이 있을경우 처리 
					if( _seriesList.AxisFactor.IsScaleBreak )
					{
						// calSum adds up each range's start, minus the previous range's end after
						// the first range. Every range that contains the value, or lies wholly
						// below it, overwrites height, so the last such range decides.
						float calSum = 0;
						int scaleCount = 0;
						float prevRangeEnd = 0;
						
						foreach( AxisScaleRange range in YPara.AxisScaleRanges )
						{
							// 첫번째 처리
							if( scaleCount == 0 )
							{
								calSum = calSum + (float)range.RangeStart;
								prevRangeEnd = (float)range.RangeEnd;
							}
							else if( scaleCount > 0 )
							{
								calSum = calSum + (float)range.RangeStart - prevRangeEnd;														
							}
							
							if( tempItem.YValue >= range.RangeStart && tempItem.YValue  <= range.RangeEnd )
							{
								tempValue=ChartUtility.CheckDataValidation(calSum.ToString());											
								height = tempFactor.FlagDirectionTop * (float.Parse(tempValue)*(float)(YPara.UnitPixel/YPara.Interval));
							}
							else if( tempItem.YValue > range.RangeEnd )
							{
								//밴드의 끝 점에 밴드의 끝점보다 큰값을 뺀값.
								tempValue= ChartUtility.CheckDataValidation(Convert.ToString(calSum +  tempItem.YValue - range.RangeEnd));
								height = tempFactor.FlagDirectionTop * (float.Parse(tempValue)*(float)(YPara.UnitPixel/YPara.Interval));
							}
						
							prevRangeEnd = (float)range.RangeEnd;
							scaleCount++;
						}
					}
		
					// The rectangle always gets the absolute height. The sign of height decides
					// only whether StartY sits on the zero line or height pixels above it.
					int tempFormat=1;
					//값이 마이너스 인 경우엔 tempFormat을 -1 로 하여 RectangleF 를 만들 때 height 가 -값이 될 수 있도록

				    if(height<0)
				    {
                        tempFormat = -1;
				    }

					System.Drawing.SizeF szRect=new SizeF();
                       
					//값에 해당하는 폭과 높이
					szRect=new SizeF(ColumnWidth,(height)*tempFormat);
					
					System.Drawing.RectangleF rectCircle=new System.Drawing.RectangleF();

                    
					if(_seriesList.IsShow3D)
					{
                        // In 3D every column in a category uses the same centred slot and only
                        // ColumnIndex shifts it by depthX, left and down. Example: Zero.X 50,
                        // UnitPixel 60, k 2, depthX 10, width 20, ColumnIndex 1 of 3 series:
                        // 50+150-10-10+20 = 200.
                        StartX = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * k +
                            tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - depthX - ColumnWidth / 2 - (ColumnIndex - (_seriesList.SeriesCollection.Count)) * depthX;

						if(height<0)
						{
							StartY = YPara.Zero.Y + depthX + 
                                (ColumnIndex - _seriesList.SeriesCollection.Count)*depthX;
						}
						else
						{
							StartY = YPara.Zero.Y - height + depthX + (ColumnIndex - _seriesList.SeriesCollection.Count)*depthX;
						}

						rectCircle=new RectangleF(new PointF(StartX,StartY),szRect);
					}
					else
					{
                        // In 2D the group of columnCount columns is centred on the category, and
                        // SameColumnIndex picks the slot. Example: XMinus.X 50, UnitPixel 60, k 0,
                        // two columns 18 wide, index 1: 50+30-18+18 = 80, so the second column
                        // starts at the centre.
                        StartX = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * k + 
                            tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - ColumnWidth * columnCount / 2 + SameColumnIndex * ColumnWidth;
						if(height<0)
						{
							StartY=YPara.Zero.Y;
						}
						else
						{
							StartY=YPara.Zero.Y - height;
						}
						rectCircle=new RectangleF(new PointF(StartX,StartY),szRect);
					}

					// FigurePoint takes the rectangle edge chosen by axis direction and value
					// sign. When the X axis is neither Bottom nor Top, FigurePoint is left
					// unchanged.
					if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
					{
						if(tempItem.YValue < 0 )
						{
							tempItem.FigurePoint = new PointF(StartX,StartY-height);
						}
						else
						{
							tempItem.FigurePoint = new PointF(StartX,StartY);
						}
					}
					else if( tempFactor.XAxis.Direction == AxisDirection.Top)
					{
						if(tempItem.YValue < 0 )
						{
							tempItem.FigurePoint = new PointF(StartX,StartY);
						}
						else
						{
							tempItem.FigurePoint = new PointF(StartX,StartY-height);
						}
					}

                    // Kept for the gradient brush bounds and for the balloon pass. The corner
                    // arrays below are filled only for non-zero heights, so zero-height items
                    // leave empty points.
                    CurRect.SetValue(rectCircle, k);
					if(height!=0)
					{
                       
                        ptLeftTop = new PointF(rectCircle.X, rectCircle.Y);
                        ptRightTop = new PointF(rectCircle.X + rectCircle.Width, rectCircle.Y);
                        ptRightBottom = new PointF(rectCircle.X + rectCircle.Width, rectCircle.Y + rectCircle.Height);
                        ptLeftBottom = new PointF(rectCircle.X, rectCircle.Y + rectCircle.Height);
                        ptFrontPoints.SetValue(ptLeftTop, k);
                        ptBackPoints.SetValue(ptRightTop, k);
                        ptTopPoints.SetValue(ptRightBottom, k);
                        ptBottomPoints.SetValue(ptLeftBottom, k);
					}

					//피라미드의 꼭지점
					System.Drawing.PointF ptLeft=new PointF();
					System.Drawing.PointF ptRight=new PointF();
					System.Drawing.PointF ptMid=new PointF();

					// The base edge (ptLeft, ptRight) sits on one rectangle edge and the apex
					// ptMid on the opposite one. The apex ends up at the top for positive values
					// on a bottom X axis, and the other way for negative values or a top X axis.
					if(tempFactor.XAxis.Direction==AxisDirection.Top)
					{
						if(tempItem.YValue >=0 )
						{
							ptLeft = new PointF(rectCircle.Left, rectCircle.Bottom - rectCircle.Height);
							ptRight = new PointF(rectCircle.Right,rectCircle.Bottom - rectCircle.Height);
							//피라미드 모양의 꼭지점 삼각형이기 때문에 3개
							if(_seriesList.IsShow3D)
							{
                                // In 3D the apex sits at 3/5 of the width rather than the middle.
                                // Example: width 20 puts it 12 px from the left instead of 10.
                                ptMid = new PointF(rectCircle.Left + (rectCircle.Width * 3) / 5, rectCircle.Bottom);
							}
							else
							{
								ptMid=new PointF(rectCircle.Left+rectCircle.Width/2, rectCircle.Bottom);
							}
						}
						else
						{
							ptLeft = new PointF(rectCircle.Left,rectCircle.Top + rectCircle.Height);
							ptRight =new PointF(rectCircle.Right,rectCircle.Top + rectCircle.Height);
							if(_seriesList.IsShow3D)
							{
                                ptMid = new PointF(rectCircle.Left + rectCircle.Width * 3 / 5, rectCircle.Top);
							}
							else
							{
								ptMid=new PointF(rectCircle.Left+rectCircle.Width/2, rectCircle.Top);
							}
						}
					}
					else
					{
						if(tempItem.YValue <0 )
						{
							ptLeft=new PointF(rectCircle.Left,rectCircle.Bottom-rectCircle.Height);
							ptRight=new PointF(rectCircle.Right,rectCircle.Bottom-rectCircle.Height);
							if(_seriesList.IsShow3D)
							{
                                ptMid = new PointF(rectCircle.Left + rectCircle.Width * 3 / 5, rectCircle.Bottom);
							}
							else
							{
								ptMid=new PointF(rectCircle.Left+rectCircle.Width/2, rectCircle.Bottom);
							}
						}
						else
						{
							ptLeft = new PointF(rectCircle.Left, rectCircle.Top + rectCircle.Height);
							ptRight = new PointF(rectCircle.Right, rectCircle.Top + rectCircle.Height);
							if(_seriesList.IsShow3D)
							{
                                ptMid = new PointF(rectCircle.Left + rectCircle.Width * 3 / 5, rectCircle.Top);
							}
							else
							{
								ptMid=new PointF(rectCircle.Left + rectCircle.Width/2, rectCircle.Top);
							}
						}
					}
					
					PointF [] ptTriangle ={ptLeft,ptRight,ptMid};

					if( tempItem.Visible )
					{
						if(_seriesList.IsShow3D)
						{
							PointF topRight=new PointF();
							PointF bottomRight=new PointF();

							if(tempItem.YValue < 0 )
							{
                                // The receding base corner is ptRight moved depthX right and
                                // depthX up. bottomRight is that point moved back by the column
                                // width, which gives a parallelogram base face and a side triangle
                                // up to the apex.
                                topRight = new PointF(ptRight.X + depthX, ptRight.Y - depthX);
                                bottomRight = new PointF(topRight.X - rectCircle.Width, topRight.Y);
							}
							else
							{
                                topRight = new PointF(ptRight.X  + depthX, ptRight.Y - depthX);
                                bottomRight = new PointF(topRight.X - rectCircle.Width, topRight.Y);
							}
							PointF[] ptBottom = {ptRight, topRight, ptMid};
                            PointF[] ptCRectBottom = { ptLeft, ptRight, topRight, bottomRight };
							// Outlines are skipped for columns 5 px wide or narrower. Hidden back
							// edges are stroked before the fills, so the faces drawn afterwards
							// cover them.
							if(ColumnWidth>5)
							{
								g.DrawLine(tempOutLinePen,bottomRight,ptMid);
								g.DrawPolygon(tempOutLinePen,ptCRectBottom);
							}

							//아래에 위치하는것
							if(tempItem.Column.DesignType.Equals(AreaDesignType.Default))
							{
								g.FillPolygon(tempShadowSol,ptCRectBottom);
								g.FillPolygon(tempSol,ptTriangle);
								g.FillPolygon(tempShadowSol,ptBottom);
							}
							else if(tempItem.Column.DesignType.Equals(AreaDesignType.Gradation))
							{
								try
								{
									// The gradient runs vertically (90 degrees) over the item's
									// stored rectangle, from main color to shadow color.
									LinearGradientBrush linBrsh	=new LinearGradientBrush(CurRect[k],Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
									g.FillPolygon(tempShadowSol,ptCRectBottom);
									g.FillPolygon(linBrsh,ptTriangle);
									g.FillPolygon(tempShadowSol,ptBottom);
								}
								catch
								{
									// Exception 은 별 의미없음 RectangleF의 폭이나 길이가 0인 경우 exception 발생
								}
							}
							else if(tempItem.Column.DesignType.Equals(AreaDesignType.Dark))
							{
								g.FillPolygon(tempShadowSol,ptCRectBottom);
								g.FillPolygon(tempShadowSol,ptTriangle);
								g.FillPolygon(tempShadowSol,ptBottom);
							}
							else if(tempItem.Column.DesignType.Equals(AreaDesignType.Shadow))
							{
								g.FillPolygon(tempShadowSol,ptCRectBottom);
								g.FillPolygon(tempSol,ptTriangle);
								g.FillPolygon(tempShadowSol,ptBottom);
							}

							// The near edges and the front triangle are stroked last so they stay
							// on top of the fills.
							if(ColumnWidth>5)
							{
								g.DrawLine(tempOutLinePen,topRight,ptMid);
								g.DrawPolygon(tempOutLinePen,ptTriangle);
							}
						}
						else
						{
							//3D가 아닐 때 2D필라미드 그리기
							if(tempItem.Column.DesignType.Equals(AreaDesignType.Default))
							{
								g.FillPolygon(tempSol,ptTriangle);
							}
							else if(tempItem.Column.DesignType.Equals(AreaDesignType.Gradation))
							{
								try
								{
									LinearGradientBrush linbrsh=new LinearGradientBrush(CurRect[k],Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,90);
									g.FillPolygon(linbrsh,ptTriangle);
								}
								catch
								{
									// try-catch 은 별 의미없음 RectangleF의 폭이나 길이가 0인 경우 exception 발생
								}
							}
							else if(tempItem.Column.DesignType.Equals(AreaDesignType.Dark))
							{
								g.FillPolygon(tempShadowSol,ptTriangle);
							}
							else if(tempItem.Column.DesignType.Equals(AreaDesignType.Shadow))
							{
								// The 2D drop shadow is the triangle moved 3 px right and 2 px up,
								// filled with 90-alpha black before the triangle. Its orientation
								// follows only the axis direction, not the value sign.
								PointF shadowLeft = new PointF(rectCircle.Left + 3, rectCircle.Top + rectCircle.Height - 2);
								PointF shadowRight = new PointF(rectCircle.Right + 3, rectCircle.Top + rectCircle.Height - 2);
								PointF shadowBottom = new PointF(rectCircle.Left + rectCircle.Width / 2 + 3, rectCircle.Top - 2);

								if(tempFactor.XAxis.Direction==AxisDirection.Top)
								{
									shadowLeft = new PointF(rectCircle.Left + 3, rectCircle.Top - 2);
									shadowRight = new PointF(rectCircle.Right + 3, rectCircle.Top - 2);
									shadowBottom = new PointF(rectCircle.Left + rectCircle.Width / 2 + 3, rectCircle.Top + rectCircle.Height - 2);
								}

								PointF[] shadowPts = {shadowLeft, shadowRight, shadowBottom};
								using(SolidBrush shadwoBrush	=new SolidBrush(Color.FromArgb(90,Color.Black)))
								{
									g.FillPolygon(shadwoBrush, shadowPts);
								}

								g.FillPolygon(tempSol,ptTriangle);
							}
						
							if(ColumnWidth>5)
							{
								g.DrawPolygon(tempOutLinePen,ptTriangle);
							}
						}										
					}					
					k++;					
				}
			}

			// Balloons are drawn after all pyramids so no later column covers them. Each is
			// centred on its rectangle, at the edge chosen by value sign and axis direction,
			// defaulting to the top edge.
			IEnumerator Enu3=tempseries.items.GetEnumerator();
			for(int i=0;i < tempseries.items.Count;i++)
			{
				if(Enu3.MoveNext())
				{
					SeriesItem tempItem2=(SeriesItem)	Enu3.Current;
					if(tempItem2.Visible && tempItem2.Balloon!=null)
					{
						tempItem2.Balloon.X=CurRect[i].Left+CurRect[i].Width/2;

						if(tempItem2.YValue >=0 && tempFactor.XAxis.Direction==AxisDirection.Bottom)
						{
							tempItem2.Balloon.Y=CurRect[i].Top;
						}
						else if(tempItem2.YValue >=0 && tempFactor.XAxis.Direction==AxisDirection.Top)
						{
							tempItem2.Balloon.Y=CurRect[i].Bottom;
						}
						else if(tempItem2.YValue <0 && tempFactor.XAxis.Direction==AxisDirection.Bottom)
						{
							tempItem2.Balloon.Y=CurRect[i].Bottom;
						}
						else if(tempItem2.YValue <0 && tempFactor.XAxis.Direction == AxisDirection.Top)
						{
							tempItem2.Balloon.Y=CurRect[i].Top;
						}
						else
						{
							tempItem2.Balloon.Y=CurRect[i].Top;
						}
			
						BallonoDrawer MyBallong=new BallonoDrawer(tempItem2.Balloon);
						// The graphics object returned by the balloon drawer replaces g and is
						// what this method returns.
						g=MyBallong.DrawBalloon(g);
					}
				}
			}
			return g;
		}

		/// <summary>
		/// Takes a share of the category slot for each column. Example: UnitPixel 60 and two
		/// columns gives 60*3/5/2 = 18. In 3D, and for Bar or Gantt series, the count is forced to
		/// 1. Default caps the width at Figures.ColumnValueRecWidth, Dynamic keeps it, and Tight
		/// uses 60/2-2 = 28. A count of zero gives an infinite float width, which only the Default
		/// cap limits.
		/// </summary>
		private float GetVarWidth(int valCount,SeriesItem item)
		{
			float width=0; 
			float CoordinateWidth=tempFactor.XAxis.UnitPixel;
			int ValCount = valCount;

			// Stack Type일때 Column 의 수는 1 개
			if(_seriesList.IsShow3D || tempseries.ChartType == ChartType.Bar || tempseries.ChartType == ChartType.Gantt)
			{
				ValCount = 1;
			}

			width = CoordinateWidth*3/5/ValCount;


			if(item.Column.WidthType==ColumnWidthType.Default)
			{
				if(width > Drarevex.Figures.ColumnValueRecWidth)
				{
					width=Drarevex.Figures.ColumnValueRecWidth;
				}
			}
			else if(item.Column.WidthType == ColumnWidthType.Dynamic)
			{

			}
			else if(item.Column.WidthType == ColumnWidthType.Tight)
			{
				width = CoordinateWidth/ValCount-2;

				if(_seriesList.IsShow3D && _seriesList.StackType != StackType.None)
				{
					// With 3D and stacking, Tight instead uses 7/9 of the slot, e.g. 60*7/9 ≈
					// 46.7, since the count is already 1 in 3D.
					width = CoordinateWidth*7/9/ValCount;
				}
			}
			tempseries.Column.Width=width;
			return width;	
		}

		/// <summary>
		/// The null checks let Dispose run when DrawGraph never ran or the series had no items.
		/// </summary>
		public override void Dispose()
		{
			if(tempOutLinePen!=null)
			{
				tempOutLinePen.Dispose();
			}
			if(tempShadowPen!=null)
			{
				tempShadowPen.Dispose();
			}
			if(tempSol!=null)
			{
				tempSol.Dispose();
			}
			if(tempShadowSol!=null)
			{
				tempShadowSol.Dispose();
			}
		}

        /// <summary>
        /// Null until the first DrawGraph call; afterwards it gives the axis factors of the latest
        /// draw.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }
	}
}
