/*
 * Draws one series as cones on the shared Graphics `g` and returns that same canvas. DrawGraph
 * first picks the value axis and counts how many column-like series share each category slot.
 * GetVarWidth turns that count into a cone width. Each item's value (numeric or DateTime, remapped
 * when the axis has scale breaks) becomes a pixel height, and the item is drawn as either a 3D
 * ellipse-based cone or a flat 2D triangle; its label point and bounding rectangle are recorded
 * along the way. A second pass then places and draws the balloons. `tempFactor` is only assigned
 * inside DrawGraph, so GetVarWidth and TempFactor depend on DrawGraph having run. The pens and
 * brushes held in fields are released by Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
namespace Drarevex.charts
{
	#region ConeGraph
	/// <summary>
	/// 원뿔 그래프를 그리는 클래스
	/// </summary>
	internal sealed class ConeGraph : Drarevex.charts.BaseGraph , Drarevex.charts.ICoordinate
	{
		/// <summary>
		/// Axis layout of the owning series list, cached at the start of DrawGraph so GetVarWidth
		/// can read the X axis unit width; it stays null until the first draw.
		/// </summary>
		AxisFactors tempFactor;
		
		/// <summary>
		/// 원뿔 그래프의 좌표 타입을 반환
		/// </summary>
		/// <returns>CoordinateType(좌표)</returns>
		public override Drarevex.charts.CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}

		/// <summary>
		/// 원뿔 그래프의 축 방향을 리턴한다.
		/// </summary>
		/// <returns>CoordinativeDirection(세로)</returns>
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Vertical;
		}

		/// <summary>
		/// Holds the most recent 2D gradient brush so Dispose can release it; each new item
		/// replaces the reference.
		/// </summary>
		LinearGradientBrush grdi;

		/// <summary>
		/// 콘 그래프를 그림
		/// </summary>
		/// <param name="ColumnIndex"></param>
		/// <param name="SameColumnIndex"></param>
		/// <returns>Graphcs</returns>
		public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex )
		{
			// Must be assigned before GetVarWidth is called further down, because that method
			// reads tempFactor.XAxis.
			tempFactor = this._seriesList.AxisFactor ;
			Axis NumberAxis = new Axis(AxisType.Ytype);
			// An AxisIndex of 0 selects the primary Y axis; any other value n selects secondary
			// axis AxisItems[n-1].
			if(tempseries.AxisIndex == 0)
				NumberAxis = tempFactor.YAxis;
			else
				NumberAxis = tempFactor.AxisItems[tempseries.AxisIndex -1];

	
			// One rectangle per item, indexed like the items, later used to place balloons;
			// entries for hidden items keep their default value.
			RectangleF[] tempBallRect = new RectangleF[tempseries.items.Count];
			float tempGap = 0.0f;		//깊이 값
			int tempPointIndex = 1;		//X축의 단계별 포인트
			float tempColumnSetWidth = 0.0f;	//묶은세로형의 각 컬럼의 폭
			float tempXColumnValue =0f;	//원뿔의 Rect의 X 좌표
			float tempYColumnValue =0f;  //원뿔의 Rect의 Y 좌표
			RectangleF tempColRect;//원뿔의 Rect
			tempColRect = new RectangleF();

			int tempQuantity = 0;//각 아이템 개수
			bool tempBoolean = false ;//Overlap 그래프일때 값을 체크

			// The loop bound comes from Count and each step is guarded by MoveNext, so the
			// enumerator never reads past its end.
			System.Collections.IEnumerator enum2 = (IEnumerator)_seriesList.SeriesCollection.GetEnumerator();

			for(int Index= 0 ;Index<_seriesList.SeriesCollection.Count;Index++)
			{
				if(enum2.MoveNext())
				{
					Series seris = (Series)enum2.Current;
					// Each plain column-style series claims its own slot in a category. Stacked
					// series share a single slot, and only when secondary axes exist; tempBoolean
					// keeps that slot from being counted twice.
					if(seris.ChartType == ChartType.Circular || 
						seris.ChartType == ChartType.Column ||	
						seris.ChartType == ChartType.Cone    ||
						seris.ChartType == ChartType.ImageBar ||
						seris.ChartType == ChartType.ErrorBar ||
						seris.ChartType == ChartType.PylamidColumn)
					{
						tempQuantity ++;
					}
					else if(seris.ChartType == ChartType.StackedColumn || 
						seris.ChartType == ChartType.StackedCircular)
					{
						if(_seriesList.AxisFactor.AxisItems.Count >0 &&  _seriesList.AxisFactor.AxisItems.Count>0)
						{
							if(!tempBoolean)
							{
								tempQuantity ++;
							}
							tempBoolean = true ;
						}
					}
				}
			}
			
			// Example: with UnitPixel 100, two side-by-side series in 2D and Dynamic width,
			// GetVarWidth returns 100*3/5/2 = 30 pixels per cone.
			tempColumnSetWidth = GetVarWidth(tempQuantity);

			// In 3D the step depth is both the per-series offset and the height of the cone's base
			// ellipse; the 2D path does not use this value.
			if(_seriesList.IsShow3D)
				tempGap =tempFactor.ThreeDstepDepth;
			else
				tempGap =1f;

			IEnumerator ie = (IEnumerator)tempseries.items.GetEnumerator();

			for( int i = 0 ; i < tempseries.items.Count ; i++ )
			{
				if(ie.MoveNext())
				{
					SeriesItem item = (SeriesItem)ie.Current;					
					item.Column.Width = tempColumnSetWidth;
				
					// An item's own color overrides the series color; either one is expanded into
					// main, outline and shadow colors by GraphColor.
					if(item.ItemColor == Color.Empty)
						Colors = new GraphColor(tempseries.SeriesColor,this.tempseries.Transparency,ColumnIndex,this._seriesList.PaletteType);
					else
						Colors = new GraphColor(item.ItemColor,this.tempseries.Transparency,ColumnIndex,this._seriesList.PaletteType);
					
					// A label without an explicit color takes the cone's outline color.
					if(item.Label.ForeColor == Color.Empty )
						item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

                    tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                    tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);

					// Only the shadow pen inherits the series line dash and cap settings; the
					// outline pen keeps the defaults.
					tempShadowPen.DashCap = tempseries.Line.DashCap;
					tempShadowPen.DashStyle = tempseries.Line.DashStyle;
					tempShadowPen.EndCap = tempseries.Line.EndCap;
					tempShadowPen.StartCap = tempseries.Line.StartCap;


                    tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                    tempShadowSol = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);

					/////////////////////////////////////////////////////////////////////////
					//각 각의 Y 좌표 계산
					string SeriesValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
					//비어있는 값을 NaN으로 체크하여 '0'으로 수정함
					if(SeriesValue == "NaN")
						SeriesValue = "0";

					// Value to pixels: value * UnitPixel / Interval, with the sign set by
					// FlagDirectionTop. Example: value 50, UnitPixel 40, Interval 20 gives 50 * 2
					// = 100 pixels.
					float tempYValue  = tempFactor.FlagDirectionTop*(float.Parse(SeriesValue)*(float)(NumberAxis.UnitPixel /NumberAxis.Interval));									
                    if (NumberAxis.DataType == AxisDataType.DateTime)
                    {
                        System.DateTime itemDate = System.DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString()));
                        System.TimeSpan span = (itemDate - NumberAxis.MinUnitDateTimeValue);

                        if (_seriesList.AxisFactor.YAxis.DateType == YAxisDateType.date)
                        {
                            tempYValue = tempFactor.FlagDirectionTop * (span.Days * (float)(NumberAxis.UnitPixel / NumberAxis.Interval));
                        }
                        else
                        {
                            // Non-date DateTime axes scale by whole minutes from the axis minimum.
                            // Example: a span of 1 day 2 h 30 min gives 1440 + 120 + 30 = 1590
                            // units.
                            tempYValue = tempFactor.FlagDirectionTop * (((span.Days * 24 * 60) + (span.Hours * 60) + span.Minutes) * (float)(NumberAxis.UnitPixel / NumberAxis.Interval));
                        }
                    }


					//스케일 분리가 사용되면 수행	
					if(_seriesList.AxisFactor.IsScaleBreak)
					{
						float tempY  =0;
						int IndexInt = 0;
						float temp = 0;
						// Rebuilds the height on a compressed scale, and later matching ranges
						// overwrite earlier results. Example with ranges [0,100] and [500,600] and
						// a value of 550: range 1 gives tempY = 0, and since 550 > 100 the height
						// uses 0 + 550 - 100 = 450. Range 2 adds 500 - 100, making tempY = 400;
						// 550 falls inside it, so the final height uses 400.
						foreach(AxisScaleRange scaleRanges in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
						{
							
							if(IndexInt == 0)
							{
								tempY += (float)scaleRanges.RangeStart;
								temp= (float)scaleRanges.RangeEnd;
							}
							else
							{
								tempY += (float)scaleRanges.RangeStart-temp;
							}

							if(item.YValue >= scaleRanges.RangeStart && item.YValue <= scaleRanges.RangeEnd)
							{
								SeriesValue = ChartUtility.CheckDataValidation(tempY.ToString());
								tempYValue  = tempFactor.FlagDirectionTop*(float.Parse(SeriesValue)*(float)(NumberAxis.UnitPixel /NumberAxis.Interval));	
							}
							else if(item.YValue > scaleRanges.RangeEnd )
							{
								SeriesValue = ChartUtility.CheckDataValidation(Convert.ToString(tempY+item.YValue-scaleRanges.RangeEnd));
								tempYValue  = tempFactor.FlagDirectionTop*(float.Parse(SeriesValue)*(float)(NumberAxis.UnitPixel /NumberAxis.Interval));	
							}

							IndexInt++;
						}
					}
					/////////////////////////////////////////////////////////////////////////////////
					//X축과 어디로 붙느냐에 따라.. 그릴 방향이 상승, 하강으로 나뉨
					int UPorDown = 1;
					// Screen Y grows downward; the sign flip keeps the rectangle height
					// non-negative for negative values.
					if(tempYValue<0)
						UPorDown = -1 ;	

					if(item.Visible)
					{
						//변수 할당
						SizeF colItemSize = new SizeF(tempColumnSetWidth,tempYValue *UPorDown);
				
					if(this._seriesList.IsShow3D)//입체일때
					{
						#region 3D 그림

                        // Cones are shifted diagonally by series to fake depth. Example: Zero.X
                        // 50, UnitPixel 100, second point, width 60, ColumnIndex 0 of 2 series,
                        // gap 10 gives 50 + 150 - 30 + 10 = 180, and Y moves up by 10 * (0 - 2) =
                        // 20.
                        tempXColumnValue = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * (tempPointIndex - 1) + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - colItemSize.Width / 2 - (ColumnIndex - (_seriesList.SeriesCollection.Count - 1)) * tempGap;
                        tempYColumnValue = NumberAxis.Zero.Y + tempGap * (ColumnIndex - _seriesList.SeriesCollection.Count);	
						
						item.FigurePoint = new PointF(tempXColumnValue, (tempYColumnValue-tempYValue));//값이 그래프의 정점에 위치한 값을 리턴

                        // The base ellipse is the cone width wide and one depth step tall.
                        tempColRect = new RectangleF(new PointF(tempXColumnValue, tempYColumnValue), new SizeF(colItemSize.Width, tempGap));

						// A zero value draws nothing, so no empty base ring appears.
						if(tempYValue != 0)
							g.DrawEllipse(tempOutLinePen , tempColRect);

						// The base line runs through the middle of the ellipse, and the apex sits
						// tempYValue above it.
						float SqureMiddleY = tempColRect.Y + tempColRect.Height/2-UPorDown;
						PointF LeftP = new PointF(tempColRect.X,SqureMiddleY);
						PointF RightP = new PointF(tempColRect.X +tempColRect.Width ,SqureMiddleY);
						PointF UpperP = new PointF(tempColRect.X +tempColRect.Width /2,SqureMiddleY- tempYValue);
				
						// In 3D the balloon rectangle is anchored at the apex instead of the base.
						tempBallRect.SetValue(new RectangleF(UpperP,tempColRect.Size),tempPointIndex-1);

						// The Blend factors give the fraction of the end color at each position:
						// full at both edges and dipping to 0.5 in the middle, which lightens the
						// centre band of the cone.
						float[] ColorPositions = {1.0f,0.7f,0.5f,0.9f,1.0f};
						float[] Positions = {0.0f,0.3f,0.5f,0.7f,1.0f};
								
								
						Blend BlendItem = new Blend();
						BlendItem.Factors = ColorPositions;
						BlendItem.Positions = Positions;
			
						// A horizontal gradient from white to the main color; the Dark design uses
						// main to shadow instead.
						LinearGradientBrush tempIn = new LinearGradientBrush(new PointF(LeftP.X,(LeftP.Y +UpperP.Y)/2),new PointF(LeftP.X +tempColRect.Width,(LeftP.Y +UpperP.Y)/2),Color.White,tempSol.Color);
						
						if(tempseries.Column.DesignType == AreaDesignType.Dark)
							tempIn = new LinearGradientBrush(new PointF(LeftP.X,(LeftP.Y +UpperP.Y)/2),new PointF(LeftP.X +tempColRect.Width,(LeftP.Y +UpperP.Y)/2),tempSol.Color,this.tempShadowSol.Color);

	
						//사용자 지정의 위치를 얻는 색상 Position...
						tempIn.Blend = BlendItem;

						// drawing bars
						if(tempYValue !=0){
							g.FillEllipse((Brush)tempIn,tempColRect);	
							g.FillPolygon(tempIn,new PointF[]{LeftP,RightP,UpperP});
							g.DrawLine(tempOutLinePen, LeftP,UpperP);
							g.DrawLine(tempOutLinePen, RightP,UpperP);
						}
						#endregion 3D 그림
					}
					else
					{
						#region 2D그림

                        // Side-by-side placement within the category. Example: XMinus.X 50,
                        // UnitPixel 100, first point gives centre 100; with width 30, quantity 2
                        // and SameColumnIndex 1 the cone starts at 100 - 30 + 30 = 100.
                        tempXColumnValue = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * (tempPointIndex - 1) + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - tempColumnSetWidth * tempQuantity / 2 + SameColumnIndex * tempColumnSetWidth;
						
						// A negative value's rectangle starts at the zero line and extends
						// downward; a positive value's rectangle ends at it.
						if(tempYValue <0)
							tempYColumnValue =NumberAxis.Zero.Y ;	
						else
						 tempYColumnValue = NumberAxis.Zero.Y-tempYValue;
				
						tempColRect = new RectangleF(new PointF(tempXColumnValue,tempYColumnValue),colItemSize);
						tempBallRect.SetValue(tempColRect,tempPointIndex-1);

						PointF LeftP = new PointF(tempXColumnValue ,NumberAxis.Zero.Y );
						PointF RightP = new PointF(tempXColumnValue +tempColRect.Width ,NumberAxis.Zero.Y  );
						// The apex sits tempYValue above the zero line, so negative values produce
						// a cone pointing down.
						PointF UpperP = new PointF(tempXColumnValue +tempColRect.Width /2,NumberAxis.Zero.Y-tempYValue );

						
						if(tempseries.Column.DesignType == AreaDesignType.Plain)
						{
							grdi = new LinearGradientBrush(new PointF(tempColRect.Left ,(tempColRect.Top  + tempColRect.Height/2)),
								new PointF(tempColRect.Left+tempColRect.Width,(tempColRect.Top + tempColRect.Height/2)),tempSol.Color ,
								Color.FromArgb(80,tempSol.Color));
							g.FillPolygon(grdi,new PointF[]{LeftP,RightP,UpperP});
						}
						else if(tempseries.Column.DesignType == AreaDesignType.Gradation)
						{
							grdi = new LinearGradientBrush(new PointF(tempColRect.Left ,(tempColRect.Top  + tempColRect.Height/2)),
							new PointF(tempColRect.Left+tempColRect.Width,(tempColRect.Top + tempColRect.Height/2)),tempSol.Color ,
							tempOutLinePen.Color);
							g.FillPolygon(grdi,new PointF[]{LeftP,RightP,UpperP});
						}
						else if(tempseries.Column.DesignType == AreaDesignType.Dark)
						{
							grdi = new LinearGradientBrush(new PointF(tempColRect.Left ,(tempColRect.Top  + tempColRect.Height/2)),
							new PointF(tempColRect.Left+tempColRect.Width,(tempColRect.Top + tempColRect.Height/2)),tempSol.Color ,
							this.tempShadowSol.Color);
							g.FillPolygon(grdi,new PointF[]{LeftP,RightP,UpperP});
						}
						else if(tempseries.Column.DesignType == AreaDesignType.Shadow)//Line 사용
						{
							grdi = new LinearGradientBrush(new PointF(tempColRect.Left ,(tempColRect.Top  + tempColRect.Height/2)),
								new PointF(tempColRect.Left+tempColRect.Width,(tempColRect.Top + tempColRect.Height/2)),tempSol.Color ,
								Color.FromArgb(80,tempSol.Color));

							if(!this._seriesList.IsShow3D)
							{
								// A fixed 5-pixel offset with 50-alpha black gives the drop
								// shadow, which is drawn before the cone so the cone covers it.
								PointF ShadowLeftP = new PointF(LeftP.X + 5 , LeftP.Y+5);
								PointF ShadowRightP = new PointF(RightP.X +5 ,RightP.Y+5);
								PointF ShadowUpperP = new PointF(UpperP.X +5 ,UpperP.Y+5);
	
								SolidBrush ShadowSol = new SolidBrush(Color.FromArgb(50,Color.Black));
								g.FillPolygon(ShadowSol,new PointF[]{ShadowLeftP,ShadowRightP,ShadowUpperP});

								ShadowSol.Dispose();
							}
							
							
							g.FillPolygon(grdi,new PointF[]{LeftP,RightP,UpperP});
						}


						// Cones 5 pixels wide or narrower get no outline.
						if( tempColumnSetWidth > 5f)//컬럼의 폭이 좁으면 외곽선을 그리지 않음
							g.DrawPolygon( tempOutLinePen , new PointF[]{LeftP,RightP,UpperP});
						
						//Item FigurePoint 셋팅...
						if(tempFactor.XAxis.Direction == AxisDirection.Bottom )//아래 붙인경우
						{
							// With the X axis at the bottom, positive values report the top of the
							// rectangle and negative values report a point offset by the height.
							if(item.YValue  < 0)
								item.FigurePoint = new PointF(tempXColumnValue ,(tempYColumnValue-tempYValue));//값표시에 대한 X, Y 좌표를 리턴
							else 
								item.FigurePoint = new PointF(tempXColumnValue ,(tempYColumnValue));//값표시에 대한 X, Y 좌표를 리턴
						}
						else if(tempFactor.XAxis.Direction == AxisDirection.Top )//위에 붙인경우
						{
							if(item.YValue  < 0)
								item.FigurePoint = new PointF(tempXColumnValue,tempYColumnValue);
							else
 								item.FigurePoint = new PointF(tempXColumnValue ,(tempYColumnValue-tempYValue));
						}
						#endregion 2D 그림
					}//else 2D차트 

					}//Item의 Visible

					// Incremented for hidden items as well, so the point index stays aligned with
					// the item position.
					tempPointIndex ++;

				}//if
			}//for

			//마지막으로 object를 표시해줌
			System.Collections.IEnumerator Itemsie = (IEnumerator)tempseries.items.GetEnumerator();
			// Runs after all cones are drawn so the balloons are painted on top of them.
			for(int Index = 0 ; Index <tempseries.items.Count ; Index ++)
			{
				if(Itemsie.MoveNext())
				{
					SeriesItem item = (SeriesItem)Itemsie.Current;
					
					if(item.Visible && item.Balloon != null)
					{
						// In 2D the balloon is centred on the cone; in 3D it uses the apex
						// rectangle's left edge, which is already the apex X.
						item.Balloon.X = tempBallRect[Index].Left + (this._seriesList.IsShow3D==true?0:tempBallRect[Index].Width/2);

						if(item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)//아래에 붙이면
							item.Balloon.Y = tempBallRect[Index].Top;
						else if(item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
							item.Balloon.Y = tempBallRect[Index].Bottom-2;
						else if(item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)//아래에 붙이면
							item.Balloon.Y = tempBallRect[Index].Bottom-2;
						else if(item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
							item.Balloon.Y = tempBallRect[Index].Top;
						else
							item.Balloon.Y = tempBallRect[Index].Top;

						BallonoDrawer ballDraw = new BallonoDrawer(item.Balloon);
						// The drawer returns the Graphics to continue with, so it replaces g.
						g = ballDraw.DrawBalloon(g);
					}
				}
			}
		
			return g;
		}

		/// <summary>
		/// 컬럼의 폭을 리턴하는 메소드
		/// </summary>
		/// <param name="valCount"></param>
		/// <returns>컬럼의 폭</returns>
		private float GetVarWidth(int valCount)
		{
			float tempWidth = 0;
			float tempUnitWidth = tempFactor.XAxis.UnitPixel;
			int tempValue =valCount;

			// Width is not split among series in 3D, for Bar or Gantt series, or for stacked lists
			// without secondary axes.
			if(this._seriesList.IsShow3D || tempseries.ChartType ==ChartType.Bar || tempseries.ChartType ==ChartType.Gantt ||( (IsStackType)_seriesList.StackType != Drarevex.charts.IsStackType.NotStacked && this._seriesList.AxisFactor.AxisItems.Count ==0))
				tempValue = 1;

			tempWidth = tempUnitWidth*3/5/tempValue;

			if(this.tempseries.Column.WidthType == ColumnWidthType.Fixed)
			{
				// Fixed width uses the 3/5 share but caps it at Figures.ColumnValueRecWidth.
				if(tempWidth > Figures.ColumnValueRecWidth )
					tempWidth = Figures.ColumnValueRecWidth ;
			}
			else if(this.tempseries.Column.WidthType == ColumnWidthType.Dynamic)
			{
			}
			else if(this.tempseries.Column.WidthType == ColumnWidthType.Tight)
			{
				// Tight fills the unit minus a 2-pixel gap. Example: UnitPixel 100 and 2 series
				// give 48; stacked 3D lists instead use 7/9 of the unit.
				tempWidth = tempUnitWidth/tempValue	- 2 ; 

				if(_seriesList.IsShow3D && ( (IsStackType)_seriesList.StackType != IsStackType.NotStacked && this._seriesList.AxisFactor.AxisItems.Count ==0))
					tempWidth = tempUnitWidth*7/9/tempValue	; 

			}
			return tempWidth;
		}



		/// <summary>
		/// Releases the pens and brushes currently held in the fields, which are the ones created
		/// for the last item drawn.
		/// </summary>
		public override void Dispose()
		{
			if(this.tempPen!=null)
				this.tempPen.Dispose();
			if(tempOutLinePen !=null)
				this.tempOutLinePen.Dispose();
			if(tempSol !=null)
				this.tempSol.Dispose();
			if(tempShadowSol !=null)
			  this.tempShadowSol.Dispose();
			if(grdi !=null)
				grdi.Dispose();
		}

		/// <summary>
		/// Exposes the axis layout used by the last DrawGraph call; it is null before any draw.
		/// </summary>
		public AxisFactors TempFactor
		{
			get
			{
				return this.tempFactor;
			}
		}
		public ConeGraph()
		{
		}
	}
	#endregion
}
