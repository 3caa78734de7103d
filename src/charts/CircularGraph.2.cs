/*
 * Draws one series as columns: 2D columns are gradient-filled rectangles, and 3D columns are
 * cylinders built from two ellipses joined by a filled body. DrawGraph first copies the shared
 * axis factors into tempFactor. It then counts the side-by-side column slots and sizes each column
 * through GetVarWidth. Each item's value is mapped onto the chosen Y axis, with date and
 * scale-break handling, and its position onto the X axis. Every drawn rectangle is kept in figRect
 * so balloons can later be placed on the matching column, and Dispose releases the pen and brush
 * fields the class inherits.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Drarevex.charts
{
	/// <summary>
	/// A Class Used To Create Circular Charts like Circular, Column With Flag Directions.
	/// </summary>
	internal sealed class CircularGraph : BaseGraph,ICoordinate
	{
		/// <summary>
		/// Set at the start of DrawGraph and read by GetVarWidth and the TempFactor property, so
		/// those only see current axis data once DrawGraph has begun.
		/// </summary>
		private AxisFactors tempFactor;

		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}

		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Vertical; 			
		}
		
		/// <summary>
		/// Returns the Graphics it drew on, which balloon drawing may have replaced. ColumnIndex
		/// picks the palette slot and, in 3D, this series' depth offset; SameColumnIndex is this
		/// series' slot among side-by-side columns in 2D.
		/// </summary>
		public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
		{
			tempFactor=_seriesList.AxisFactor;
			Axis tempAxis = new Axis(AxisType.Ytype);
			
			// Axis index 0 means the primary Y axis; any index n above that selects
			// AxisItems[n-1].
			if(tempseries.AxisIndex==0)
			{
				tempAxis = tempFactor.YAxis;
			}
			else
			{
				tempAxis = tempFactor.AxisItems[tempseries.AxisIndex-1];
			}
			float tempDepth=0;
			
			// i is the 1-based item position and is not reset between passes of the outer loop, so
			// once every item has been handled the break below ends later passes at once.
			int i=1;
			RectangleF[] figRect=new RectangleF[tempseries.items.Count];


			float x=0f;
			float y=0f;
			float varY=0f;
			RectangleF tempRect1 = new RectangleF();
			RectangleF tempRect2 =new RectangleF();
			
			int tempStackedCount=0;
			bool isFirstStacked=false;
			
			//counting multi column series. charttype Column,Circular,Cone,Bar,ErrorBar,Pyramic,ImageBar
			foreach(Series s in _seriesList.SeriesCollection)
			{
				if(s.ChartType==ChartType.Circular ||  s.ChartType==ChartType.Column || s.ChartType==ChartType.Cone || s.ChartType==ChartType.ImageBar || s.ChartType == ChartType.ErrorBar || s.ChartType == ChartType.PylamidColumn) 
				{
					tempStackedCount++;
				}
					//Sum up the stacked data set count as one data set.
				else if((s.ChartType==ChartType.StackedColumn || s.ChartType==ChartType.StackedCircular) && _seriesList.AxisFactor.AxisItems.Count>0)
				{
					if(_seriesList.AxisFactor.AxisItems.Count>0)
					{
						if(!isFirstStacked)
							tempStackedCount++;
						isFirstStacked=true;
					}
				}
			}
				



			// Example: UnitPixel 60 on a numeric axis with Interval 1 and two slots gives 60*3/5/2
			// = 18 pixels per column under the default width rule.
			float colWidth = GetVarWidth(tempStackedCount);
			
			if(_seriesList.IsShow3D)
			{
				tempDepth=tempFactor.ThreeDstepDepth;
			}
			else
			{
				tempDepth=1;
			}
			for(int j=0;j<tempStackedCount;j++)
			{
				foreach(SeriesItem sItem in	tempseries.items)
				{
					if(i>tempseries.items.Count)
					{
						break;
					}
					// An item colour overrides the series colour; either is combined with the
					// series transparency and palette.
					if(sItem.ItemColor==System.Drawing.Color.Empty)
					{
						Colors=new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
					}
					else
					{
						Colors=new GraphColor(sItem.ItemColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
					}
			
					// Fills in a missing label colour on the item itself, so the outline colour
					// stays set after drawing.
					if(sItem.Label.ForeColor==System.Drawing.Color.Empty) sItem.Label.ForeColor=Colors.GraphColorItems.OutLineColor;
					
					tempPen=new Pen(Colors.GraphColorItems.MainColor);
					
					tempPen.DashCap=tempseries.Line.DashCap;
					//Created the Pen Object with tempSeries Bind DashStyle.
					tempPen.DashStyle=tempseries.Line.DashStyle;
					tempOutLinePen =new Pen(Colors.GraphColorItems.OutLineColor);
					tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
					tempShadowPen.Width = 1.0f;
					tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
					tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

					
					string tempStr="";
					float YPoint=0f;
					
					// A value the validator reports as "NaN" is drawn with zero height.
					tempStr=ChartUtility.CheckDataValidation(sItem.YValue.ToString());
					if(tempStr=="NaN")
					{
						tempStr="0";
					}
					
					// Height is value times pixels per axis unit, signed by the flag direction;
					// e.g. value 50 with UnitPixel 40 and Interval 10 gives 200 times
					// FlagDirectionTop.
					YPoint=tempFactor.FlagDirectionTop*(float.Parse(tempStr)*(float)(tempAxis.UnitPixel/tempAxis.Interval));

					
					// Date values replace the numeric height. Day axes use whole days since the
					// axis minimum; other axes use total minutes built from days, hours and
					// minutes, with seconds dropped.
					if(tempAxis.DataType==AxisDataType.DateTime)
					{
						DateTime dt=sItem.YDateTimeValue;
						string tempDateTimeStr=ChartUtility.CheckDateTimeDataValidation(dt.ToString());
						TimeSpan t=DateTime.Parse(tempDateTimeStr)-tempAxis.MinUnitDateTimeValue;
						if(tempAxis.DateType==DateType.Day)
						{
							YPoint=	tempFactor.FlagDirectionTop*(t.Days*(float)(tempAxis.UnitPixel/tempAxis.Interval));
						}
						else
						{
							YPoint=	tempFactor.FlagDirectionTop*((t.Days*24*60+t.Hours*60+t.Minutes)*(float)(tempAxis.UnitPixel/tempAxis.Interval));
						}
						
					}

					float XPoint=0f;
					string XtempStr="";

					if(tempFactor.XAxis.DataType==AxisDataType.DateTime)
					{
						DateTime xdt=sItem.XDateTimeValue;
						XtempStr=ChartUtility.CheckDateTimeDataValidation(xdt.ToString());
						
						TimeSpan xt=DateTime.Parse(XtempStr)-tempFactor.XAxis.MinUnitDateTimeValue;
						
						if(tempFactor.XAxis.DateType==DateType.Day)
						{
							XPoint = tempFactor.FlagDirectionRight*(xt.Days*(float)(tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval));
						}
						else
						{
							// Unlike the Y axis, the non-Day X offset uses fractional
							// TotalMinutes.
							XPoint = tempFactor.FlagDirectionRight*((float)xt.TotalMinutes*(float)(tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval));
						}
						
						// Month and Quarter labels discard the offset above and walk month by
						// month from the axis minimum. Each month before the item's month adds one
						// UnitPixel, and the item's own month adds its day of month times
						// UnitPixel divided by that month's number of days.
						if(_seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month || _seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
						{

							TimeSpan dif = sItem.XDateTimeValue - tempFactor.XAxis.MinUnitDateTimeValue;
							DateTime dtTemp=new DateTime(sItem.XDateTimeValue.Year,sItem.XDateTimeValue.Month,1);
							DateTime dtMax =dtTemp.AddMonths(1);
							DateTime dtMax2 = dtMax.AddDays(-1);
							XPoint=0;

							for(DateTime dtMin = tempFactor.XAxis.MinUnitDateTimeValue ; dtMin< dtMax2 ; dtMin = dtMin.AddMonths(1))
							{
								if(dtMin.Month != dtMax2.Month || dtMin.Year != dtMax2.Year)
								{
									XPoint = XPoint + tempFactor.FlagDirectionRight*(tempFactor.XAxis.UnitPixel);
								}
								else
								{
									DateTime dtM = new DateTime (dtMin.Year,dtMin.Month,1);
									DateTime dtM2 = dtM.AddMonths(1);
									DateTime dtM3 = dtM2.AddDays(-1);
									XPoint = XPoint + tempFactor.FlagDirectionRight*(sItem.XDateTimeValue.Day*(float)(tempFactor.XAxis.UnitPixel/dtM3.Day));									
								}
							}
						}
					}
					
					// tempAdd accumulates the first range start plus each gap between ranges; for
					// ranges 0–100 then 500–600 it is 0 on the first pass and 400 on the second.
					// Every range that holds the value or lies below it rewrites YPoint, so the
					// last such range decides the height.
					if(_seriesList.AxisFactor.IsScaleBreak)
					{
						float tempAdd=0.0f;
						int sbjCount=0;float tempRangeEnd=0.0f;
						foreach(AxisScaleRange sbj in tempAxis.AxisScaleRanges)
						{
							
							
							
							if(sbjCount==0)
							{
								tempAdd = tempAdd + (float)sbj.RangeStart;
								tempRangeEnd = (float)sbj.RangeEnd;
							}
							else
							{
								tempAdd = tempAdd + (float)sbj.RangeStart - tempRangeEnd;
							}			
							if(sItem.YValue>=sbj.RangeStart && sItem.YValue<=sbj.RangeEnd)
							{	
								tempStr=ChartUtility.CheckDataValidation(tempAdd.ToString());
								YPoint=tempFactor.FlagDirectionTop*(float.Parse(tempStr)*(float)(tempAxis.UnitPixel/tempAxis.Interval));
							}
							else if(sItem.YValue>sbj.RangeEnd)
							{
								tempStr=ChartUtility.CheckDataValidation(Convert.ToString(tempAdd+sItem.YValue-sbj.RangeEnd));
								YPoint=tempFactor.FlagDirectionTop*(float.Parse(tempStr)*(float)(tempAxis.UnitPixel/tempAxis.Interval));
							}

						tempRangeEnd = (float)sbj.RangeEnd;
						sbjCount++;
						}
					
					}
					
					// minus flips negative heights so sizes stay positive while the sign of YPoint
					// still steers where the column is placed.
					int minus=1;
					if(YPoint<0)
					{
						minus=-1;
					}

					SizeF sz=new SizeF(colWidth,YPoint*minus);
					sItem.Column.Width=colWidth;
					PointF pt1=new PointF();
					PointF pt2=new PointF();
					PointF pt3=new PointF();
					PointF pt4=new PointF();

					#region Rendering
					if(sItem.Visible)
					{
						if(_seriesList.IsShow3D)
						{
						
							// The ellipse height is three fifths of the column width, capped at
							// the 3D step depth.
							float varBDEpth=sz.Width*3/5;
							if(varBDEpth>tempDepth)
							{
								varBDEpth = tempDepth;
							}

							// disval shifts each series sideways by its distance from the last
							// series, in depth units, so the series step diagonally into the
							// depth; on Top axes the shift is one depth larger than on Bottom
							// axes.
							float disval=0;
							if(tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								disval =((float)ColumnIndex - (float)_seriesList.SeriesCollection.Count);
							}
							else if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								disval =(((float)ColumnIndex - (float)_seriesList.SeriesCollection.Count+1));
							}

							// Centres the column in its category cell: (i-1) cells plus half a
							// cell from the Y axis origin, minus half the column width.
							x = tempAxis.Zero.X+(tempFactor.XAxis.UnitPixel*(i-1)+tempFactor.XAxis.UnitPixel/2f)*tempFactor.FlagDirectionRight - sz.Width/2-disval*tempDepth;
							y = tempAxis.Zero.Y+ tempDepth *(ColumnIndex - _seriesList.SeriesCollection.Count);
							varY = tempAxis.Zero.Y -YPoint + tempDepth*(ColumnIndex - _seriesList.SeriesCollection.Count);
							
							sItem.FigurePoint = new PointF(x,varY);
							// tempRect1 is the ellipse at the base line and tempRect2 the ellipse
							// at the value end; pt1 to pt4 are the side edges running between
							// their vertical centres.
							tempRect1=new RectangleF(new PointF(x,y),new SizeF(sz.Width,varBDEpth));
							tempRect2=new RectangleF(new PointF(x,varY+minus),new SizeF(sz.Width,varBDEpth));
							
							pt1 = new PointF(tempRect1.X,(tempAxis.Zero.Y+ tempDepth*(ColumnIndex - _seriesList.SeriesCollection.Count))+tempRect1.Height/2-minus);
							pt2 = new PointF(tempRect1.X,tempAxis.Zero.Y - YPoint+tempRect1.Height+tempDepth*(ColumnIndex - _seriesList.SeriesCollection.Count)-tempRect1.Height/2 +2*minus - minus);

							pt3 = new PointF(tempRect1.X+tempRect2.Width,(tempAxis.Zero.Y+ tempDepth*(ColumnIndex - _seriesList.SeriesCollection.Count))+tempRect2.Height/2-minus);
							pt4 = new PointF(tempRect1.X+tempRect2.Width,tempAxis.Zero.Y - YPoint+tempRect2.Height+tempDepth*(ColumnIndex - _seriesList.SeriesCollection.Count) - tempRect2.Height/2+2*minus-minus);
						
							// In 3D the value-end ellipse is the rectangle stored for balloon
							// placement.
							figRect.SetValue(tempRect2,i-1);

							float[]	factors = {0.8f,0.4f,0.7f,0.8f,0.9f, 1.0f};
							float[]	positions = {0f,0.4f,0.6f,0.7f,0.8f, 1.0f};
							
							Blend blend = new Blend();
							blend.Factors = factors;
							blend.Positions = positions;
							
							//Gradient brush for Dark Color Combination 

							LinearGradientBrush lb1 = new LinearGradientBrush(new PointF(pt2.X,(pt1.Y+pt2.Y)/2),new PointF(pt4.X,(pt3.Y+pt4.Y)/2),Color.White,Colors.GraphColorItems.MainColor);

							if( tempseries.Column.DesignType == AreaDesignType.Dark) 
							{
								lb1 = new LinearGradientBrush(new PointF(pt2.X,(pt1.Y+pt2.Y)/2),new PointF(pt4.X,(pt3.Y+pt4.Y)/2),Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor);	
							}

	
						lb1.Blend = blend;	
							
							RectangleF tempFig1=new RectangleF();
							RectangleF tempFig2=new RectangleF();
							  //'reverse fig'
							if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								
								tempFig1 = tempRect1;
								tempFig2 = tempRect2;
							

							}
							else if (tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								tempFig1 = tempRect2;
								tempFig2 = tempRect1;
								
							}

							if(YPoint!=0)
							{
								g.DrawEllipse(tempOutLinePen,tempFig1);
								g.FillEllipse(lb1,tempFig1);
								g.DrawLine(tempOutLinePen,pt1,pt2);
								g.DrawLine(tempOutLinePen,pt3,pt4);
							}	
							
							
							if(YPoint<0)
							{
							
								g.FillRectangle(lb1,pt1.X,pt1.Y,tempRect1.Width,YPoint*minus-1);
							}
							else
							{
								g.FillRectangle(lb1,pt2.X,pt2.Y,tempRect1.Width,YPoint-1);
							}
						
							// The second ellipse is painted last so it sits over the body as the
							// visible cap.
							if(YPoint!=0)
							{
								
								g.DrawEllipse(tempShadowPen,tempFig2);							
								if(tempseries.Column.DesignType==AreaDesignType.Dark)
								{
									g.FillEllipse(tempShadowSol,tempFig2);
								}
								else
								{	
									g.FillEllipse(tempSol,tempFig2);
								}
							}

						}
						else
						{

							#region For Circular 2D Column Flag Directions

							// Example: UnitPixel 60, item i=2, FlagDirectionRight 1, colWidth 18,
							// two slots and SameColumnIndex 1 give XMinus.X + 90 - 18 + 18 =
							// XMinus.X + 90.
							x = tempFactor.XMinus.X+(tempFactor.XAxis.UnitPixel*(i-1)+tempFactor.XAxis.UnitPixel/2f)*tempFactor.FlagDirectionRight- colWidth*tempStackedCount/2+ SameColumnIndex*colWidth;
							// Negative values hang down from the zero line; positive ones rise to
							// it from Zero.Y - YPoint.
							if(YPoint<0)
							{
								y = tempAxis.Zero.Y;
							}
							else
							{
								y = tempAxis.Zero.Y - YPoint;
							}
						
							RectangleF t1=new RectangleF(new PointF(x,y),sz); 
							figRect.SetValue(t1,i-1);
							
							float[]	factors = {0.8f,0.2f,0.7f,0.8f,0.9f, 1.0f};
							float[]	positions = {0f,0.2f,0.4f,0.6f,0.8f, 1.0f};
							
							Blend blend = new Blend();
							blend.Factors = factors;
							blend.Positions = positions;
							
							// Gradient brush for Dark Color Combination

							LinearGradientBrush lb1 = new LinearGradientBrush(new PointF(t1.Left,t1.Top+t1.Height/2),new PointF(t1.Left+t1.Width,t1.Top+t1.Height/2),Color.White,tempSol.Color);

							if( tempseries.Column.DesignType == AreaDesignType.Dark) 
							{
								lb1 = new LinearGradientBrush(new PointF(t1.Left,t1.Top+t1.Height/2),new PointF(t1.Left+t1.Width,t1.Top+t1.Height/2),tempSol.Color,tempShadowSol.Color);	
							}
	
						lb1.Blend = blend;	
							
							// Outlines are skipped for columns 5 pixels wide or narrower.
							if(colWidth>5)
							{
								g.DrawRectangle(tempShadowPen,figRect[i-1].X,figRect[i-1].Y,figRect[i-1].Width,figRect[i-1].Height);
							}

							g.FillRectangle(lb1,figRect[i-1]);

							// On Bottom axes a negative value with YPoint -30 gets y - YPoint =
							// Zero.Y + 30, the column's bottom edge, and a positive value gets its
							// top edge. Top axes swap which of the two expressions applies.
							if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								if(sItem.YValue<0)
								{
									sItem.FigurePoint = new PointF(x,y-YPoint);
								}
								else
								{
									sItem.FigurePoint = new PointF(x,y);

								}
							}
							else if (tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								if(sItem.YValue<0)
								{
									sItem.FigurePoint = new PointF(x,y);
								}
								else
								{
									sItem.FigurePoint = new PointF(x,y-YPoint);
								}							
							}
							

							#endregion
						}
					}
					#endregion
					i++;
				}
				// Balloons are drawn only on the first pass, from the rectangles gathered in
				// figRect by item position; invisible items are skipped.
				if(j==0)
				{
					IEnumerator et=tempseries.items.GetEnumerator();
					for(int Position=0;Position<tempseries.items.Count;Position++)
					{
						if(et.MoveNext())
						{	
							SeriesItem element = ((SeriesItem)et.Current);
							if(element.Visible)
							{
								if(element.Balloon!=null)
								{
									// Each balloon is centred horizontally on its column. Its Y is
									// the top edge for non-negative values on Bottom axes and the
									// bottom edge on Top axes, and the reverse for negative
									// values.
									element.Balloon.X = figRect[Position] .Left+figRect[Position].Width/2;
									if(element.YValue>=0&&tempFactor.XAxis.Direction == AxisDirection.Bottom)
									element.Balloon.Y=figRect[Position].Top;
									else if (element.YValue>=0&&tempFactor.XAxis.Direction == AxisDirection.Top)
									element.Balloon.Y=figRect[Position].Bottom;	
									else if (element.YValue<0&&tempFactor.XAxis.Direction == AxisDirection.Bottom)
										element.Balloon.Y=figRect[Position].Bottom;		
									else if (element.YValue<0&&tempFactor.XAxis.Direction == AxisDirection.Top)
										element.Balloon.Y=figRect[Position].Top;		
									else
										element.Balloon.Y=figRect[Position].Top;		

									BallonoDrawer bd = new BallonoDrawer(element.Balloon);
									// The Graphics returned by the balloon drawer replaces g for
									// all later drawing.
									g = bd.DrawBalloon(g);
								}
							}
						}
					}
				}
				
			}

			return g;
		}
		
		/// <summary>
		/// Column width is three fifths of the per-unit pixel span, divided among the slots. 3D
		/// uses one slot because its series are offset in depth rather than placed side by side.
		/// </summary>
		private float GetVarWidth(int valCount)
		{
			float width = 0;
			

			float varw = (float)tempFactor.XAxis.UnitPixel;
			int cnt = valCount;

			if(tempFactor.XAxis.DataType==AxisDataType.DateTime  || tempFactor.XAxis.DataType==AxisDataType.Number )
			{
				varw =(float)(tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval);
			}
			if(_seriesList.IsShow3D)
			{
				cnt=1;
			}
			width= varw*3/5/cnt;
			
			// Default caps the width at Figures.ColumnValueRecWidth, Dynamic leaves it as
			// computed, and Tight fills the span less 2 pixels, e.g. 60/2-2 = 28.
			if(tempseries.Column.WidthType == ColumnWidthType.Default)
			{
				if(width>Figures.ColumnValueRecWidth)
				{
					width=Figures.ColumnValueRecWidth;
				}
			}
			else if(tempseries.Column.WidthType == ColumnWidthType.Dynamic)
			{
			}
			else if(tempseries.Column.WidthType == ColumnWidthType.Tight)
			{
				width=varw/cnt-2;
			}
	
			return width;
		}


		/// <summary>
		/// Releases the pens and brushes currently held in the shared fields, skipping any that
		/// were never created.
		/// </summary>
		public override void Dispose()
		{
			if(tempPen!=null)
				tempPen.Dispose();
			if(tempOutLinePen!=null)
				tempOutLinePen.Dispose();
			if(tempShadowPen!=null)
				tempShadowPen.Dispose();
			if(tempSol!=null)
				tempSol.Dispose();
			if(tempShadowSol!=null)
				tempShadowSol.Dispose();	
		}
		public AxisFactors TempFactor { get => tempFactor; }
	}
}
