/*
 * Draws one series as horizontal bars: each bar runs along x from the chosen axis's zero point,
 * and categories are stacked along y. DrawGraph stores the series list's axis factors in
 * tempFactor, which GetVarWidth and TempFactor then read. It picks the Y axis for the series and
 * counts the bar slots to set bar widths. It then turns each item's value into a pixel length,
 * builds a rectangle per item and draws it once per 3D depth layer. Balloons are placed after the
 * last layer. Pens and brushes are shared fields that are rebuilt for each item and released
 * through Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

// namespace
namespace Drarevex.charts
{
    /// <summary>
    /// BarGraph class
    /// </summary>
	internal sealed class BarGraph : BaseGraph, ICoordinate
	{
		/// <summary>
		/// Set at the start of each DrawGraph call; GetVarWidth and TempFactor read it, so it is
		/// null before the first draw.
		/// </summary>
		private AxisFactors tempFactor;

		#region Public method

		public override CoordinateType GetCoordinateType()
		{
            return CoordinateType.Coordinate;
		}

        public override CoordinativeDirection GetCoordinateDirection()
        {
            // Horizontal because bar lengths are measured along the x direction.
            return CoordinativeDirection.Horizontal;
        }

		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			tempFactor=_seriesList.AxisFactor;						
			g.SmoothingMode = SmoothingMode.Default;
			
			// This new Axis is always replaced below. AxisIndex 0 uses the main YAxis; any other n
			// uses AxisItems[n-1], so AxisIndex 2 picks AxisItems[1].
			Axis mainYAxis=new Axis(AxisType.Ytype);
			if(tempseries.AxisIndex==0)
			{
				mainYAxis = tempFactor.YAxis;				
			}
            else
            {
                mainYAxis = tempFactor.AxisItems[tempseries.AxisIndex - 1];
            }
			
			int i=0;
			float ThreeDstepDepth = 0;
			float x=0;
			float y=0;
			RectangleF[] rectF=new RectangleF[tempseries.items.Count];
			int stackcount=0;
			float singlecolumnwidth=0;
			bool ReferNewStack=false;
			// Each Bar series adds one slot. All StackedBar series together add at most one, and
			// only when extra axes exist; ReferNewStack stops further additions. With two Bar and
			// three StackedBar series and one extra axis, stackcount is 3.
			foreach(Series tempser in _seriesList.SeriesCollection)
			{
				if(tempser.ChartType==ChartType.Bar)
				{
					stackcount++;
				}
                else if (tempser.ChartType == ChartType.StackedBar
                    && _seriesList.AxisFactor.AxisItems.Count > 0)
                {                    
                    if (_seriesList.AxisFactor.AxisItems.Count > 0)
                    {
                        if (!ReferNewStack)
                            stackcount++;//Special cases
                        ReferNewStack = true;
                    }
                }
			}
			i=0;
			// In 3D the outer loop runs ThreeDstepDepth times, one layer per step; otherwise it
			// runs once.
			if(_seriesList.IsShow3D)
			{
				ThreeDstepDepth = tempFactor.ThreeDstepDepth;
			}
			else
			{
				ThreeDstepDepth = 1;
			}

			// Indexed by item position; p1, p2, p4 and p7 keep the front-layer corners and p3, p5,
			// p6 and p8 keep the back-layer corners, so the two layers can be joined with lines.
			PointF[] p1=new PointF[tempFactor.XAxis.itemCount];
			PointF[] p2=new PointF[tempFactor.XAxis.itemCount];
			PointF[] p3=new PointF[tempFactor.XAxis.itemCount];
			PointF[] p4=new PointF[tempFactor.XAxis.itemCount];
			PointF[] p5=new PointF[tempFactor.XAxis.itemCount];
			PointF[] p6=new PointF[tempFactor.XAxis.itemCount];
			PointF[] p7=new PointF[tempFactor.XAxis.itemCount];
			PointF[] p8=new PointF[tempFactor.XAxis.itemCount];
			PointF P1=new PointF();
			PointF P2=new PointF();
			PointF P3=new PointF();
			PointF P4=new PointF();
			PointF P5=new PointF();
			PointF P6=new PointF();
			PointF P7=new PointF();
			PointF P8=new PointF();

			for(int j=0;j<ThreeDstepDepth;j++)
			{
				i=0;
				float value=0;
				string strvalue;
				foreach(SeriesItem item in tempseries.items)
				{
					// An item's own colour overrides the series colour when it is set.
					if(item.ItemColor==Color.Empty)
					{
						Colors=new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
					}
					else
					{
						Colors=new GraphColor(item.ItemColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
					}
					// An unset label colour is written back to the item as the outline colour, so
					// the change persists after drawing.
					if(item.Label.ForeColor==Color.Empty)
						item.Label.ForeColor=Colors.GraphColorItems.OutLineColor;
					// The width is written back to the item. For the Custom width type, a later
					// call then returns this stored width instead of computing a new one.
					singlecolumnwidth=GetVarWidth(stackcount,item);
					item.Column.Width=singlecolumnwidth;
					// Releases the last item's pens and brushes before this item's are made.
					Dispose();
					if(tempseries.Column.Line.LineColor==Color.Empty)
					{
						tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);
					}
					else
					{
						tempOutLinePen=new Pen(tempseries.Column.Line.LineColor);
					}

					tempOutLinePen.DashCap=tempseries.Column.Line.DashCap;
					tempOutLinePen.DashStyle=tempseries.Column.Line.DashStyle;
					tempOutLinePen.EndCap=tempseries.Column.Line.EndCap;
					tempOutLinePen.StartCap=tempseries.Column.Line.StartCap;
					tempOutLinePen.Width=tempseries.Column.Line.LineWidth;

					tempShadowPen=new Pen(Colors.GraphColorItems.ShadowColor);
					tempSol=new SolidBrush(Colors.GraphColorItems.MainColor);
					tempShadowSol=new SolidBrush(Colors.GraphColorItems.ShadowColor);
					// An invalid value reported as "NaN" becomes 0, which gives a zero-length bar
					// and skips the corner recording below.
					strvalue=ChartUtility.CheckDataValidation(item.YValue.ToString());
					if(strvalue=="NaN")
					{
						strvalue="0";
					}
					// The pixel length is the value times UnitPixel/Interval times
					// FlagDirectionRight; with UnitPixel 40, Interval 10, value 25 and
					// FlagDirectionRight 1 the bar is 100 px long.
					value=tempFactor.FlagDirectionRight * (float.Parse(strvalue) * (float)(mainYAxis.UnitPixel / mainYAxis.Interval));
					string strDateTimeValue="";
					// For DateTime axes the length comes from the offset to MinUnitDateTimeValue.
					// The Day type counts whole days; otherwise it counts total minutes, so 1 day,
					// 2 hours and 30 minutes gives 1590 and seconds are dropped.
					if(mainYAxis.DataType==AxisDataType.DateTime)
					{
						strDateTimeValue=ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString());
						TimeSpan ts=(DateTime.Parse(strDateTimeValue)-mainYAxis.MinUnitDateTimeValue);
						if(mainYAxis.DateType==DateType.Day)
						{
							value=tempFactor.FlagDirectionRight * (ts.Days * (float)(mainYAxis.UnitPixel / mainYAxis.Interval));
						}
						else
						{
							value=tempFactor.FlagDirectionRight * (((ts.Days*24+ts.Hours)*60+ts.Minutes) * (float)(mainYAxis.UnitPixel / mainYAxis.Interval));
						}
					}
					// The ranges come from YAxis even when another axis was chosen, but mainYAxis
					// supplies the scale. Each range where the item lies inside or above it
					// overwrites value, so the last such range in list order decides. For ranges
					// [0,50] and [100,200] and YValue 150, the first range gives 150-50=100 and
					// the second then sets 0+100-50=50.
					if(_seriesList.AxisFactor.IsScaleBreak)
					{
						float tempvalue=0;
						int breakCount=0;
						float beforeEnd=0;
						foreach(AxisScaleRange ruler in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
						{
							if(breakCount==0)
							{
								tempvalue=tempvalue+(float)ruler.RangeStart;
								beforeEnd=(float)ruler.RangeEnd;
							}
							else
							{
								tempvalue=tempvalue+(float)ruler.RangeStart-beforeEnd;
								beforeEnd=(float)ruler.RangeEnd;
							}
							if(item.YValue>=ruler.RangeStart && item.YValue<=ruler.RangeEnd)
							{
								strvalue=ChartUtility.CheckDataValidation(tempvalue.ToString());
								value=tempFactor.FlagDirectionRight * (float.Parse(strvalue) * (float)(mainYAxis.UnitPixel / mainYAxis.Interval));
							}
							else if(item.YValue>ruler.RangeEnd)
							{
								strvalue=ChartUtility.CheckDataValidation(Convert.ToString(tempvalue+item.YValue-ruler.RangeEnd));
								value=tempFactor.FlagDirectionRight * (float.Parse(strvalue) * (float)(mainYAxis.UnitPixel / mainYAxis.Interval));
							}
							breakCount++;
						}
					}
					// flag keeps the size width positive; a negative bar starts at Zero.X + value,
					// so it spans back to the zero point.
					int flag=1;
					if(value<0)
					{
						flag=-1;
					}
					SizeF size= new SizeF(value*flag,singlecolumnwidth);
					RectangleF rect=new Rectangle();
					if(_seriesList.IsShow3D)
					{
						if(value<0)
						{
							// Each layer shifts one pixel left (and one down at y) per step j, and
							// series are offset by (ColumnIndex - series count) * ThreeDstepDepth,
							// which puts each series at its own depth.
							x = mainYAxis.Zero.X + value -j-(ColumnIndex-_seriesList.SeriesCollection.Count)*ThreeDstepDepth; 
						}
						else
						{
							x = mainYAxis.Zero.X -j-(ColumnIndex-_seriesList.SeriesCollection.Count)*ThreeDstepDepth;  
						}
						// The category centre is Zero.Y - (UnitPixel*i +
						// UnitPixel/2)*FlagDirectionTop; with UnitPixel 30, i 2 and
						// FlagDirectionTop 1 it is 75 px above Zero.Y, and half the bar width is
						// then subtracted.
						y = tempFactor.Zero.Y - (tempFactor.XAxis.UnitPixel * i+tempFactor.XAxis.UnitPixel/2) * tempFactor.FlagDirectionTop+j-singlecolumnwidth/2+(ColumnIndex-_seriesList.SeriesCollection.Count)*ThreeDstepDepth;
						rect=new RectangleF(new PointF(x,y),size);
					}
					else
					{
						if(value<0)
						{
							x = mainYAxis.Zero.X + value;
						}
						else
						{
							x = mainYAxis.Zero.X;
						}
						// Bars of one category sit side by side. Top = centre - width*stackcount/2
						// + SameColumnIndex*width, so with stackcount 2 and width 12 the tops are
						// centre-12 and centre.
						y = tempFactor.Zero.Y -(tempFactor.XAxis.UnitPixel*i+tempFactor.XAxis.UnitPixel/2)*tempFactor.FlagDirectionTop-singlecolumnwidth*stackcount/2+SameColumnIndex*singlecolumnwidth;
						rect=new RectangleF(new PointF(x,y),size);
					}
					//Traning Balloon position
					if(tempFactor.XAxis.Direction==AxisDirection.Left)
					{
						if(item.YValue>0)
						{						
							item.FigurePoint=new PointF(x+value,y);
						}
						else
						{
							item.FigurePoint=new PointF(x,y);
						}						
					}
					else
					{
						item.FigurePoint=new PointF(x,y);
					}
					rectF.SetValue(rect,i);
					// Corners are recorded only for non-zero bars. j==0 is tested first, so with a
					// single layer only the front corners are set and the back arrays keep default
					// points.
					if(value!=0)
					{
						if(j==0)
						{
							P1=new PointF(rect.X,rect.Y);
							P2=new PointF(rect.X+rect.Width,rect.Y);
							P4=new PointF(rect.X+rect.Width,rect.Y+rect.Height);
							P7=new PointF(rect.X,rect.Y+rect.Height);
							p1.SetValue(P1,i);
							p2.SetValue(P2,i);
							p4.SetValue(P4,i);
							p7.SetValue(P7,i);
						}
						else if(j==ThreeDstepDepth-1)
						{
							P3=new PointF(rect.X,rect.Y);
							P5=new PointF(rect.X+rect.Width,rect.Y);
							P6=new PointF(rect.X+rect.Width,rect.Y+rect.Height);
							P8=new PointF(rect.X,rect.Y+rect.Height);
							p3.SetValue(P3,i);
							p5.SetValue(P5,i);
							p6.SetValue(P6,i);
							p8.SetValue(P8,i);							
						}
					}

					// Hidden items still get rectangles and figure points but are not painted.
					if(item.Visible==true)
					{
						// The front layer is filled by DesignType, and it is outlined only when
						// bars are wider than 5 px.
						if(j==0)
						{
							if(item.Column.DesignType==AreaDesignType.Default)
							{
								g.FillRectangle(tempSol,rectF[i]);
							}
							else if(item.Column.DesignType==AreaDesignType.Gradation)
							{
								// Any exception from building or using the gradient brush is
								// swallowed, and the bar is then left unfilled.
								try
								{								
								  using(LinearGradientBrush tempGra=new LinearGradientBrush(rectF[i],Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,90))
								  g.FillRectangle(tempGra,rectF[i]);
								}
								catch
								{
								}
								
							}
							else if(item.Column.DesignType==AreaDesignType.Dark)
							{
								g.FillRectangle(tempShadowSol,rectF[i]);
							}
							else if(item.Column.DesignType==AreaDesignType.Shadow)
							{
                                if (!_seriesList.IsShow3D)
                                {
                                    // The drop shadow is offset 3 px right and down in black at
                                    // alpha 90, and it is drawn only for flat charts.
                                    RectangleF tempShadowRec = new RectangleF(rectF[i].X + 3, rectF[i].Y + 3, rectF[i].Width, rectF[i].Height);
                                    using (SolidBrush ShadowShadowSol = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                    {
                                        g.FillRectangle(ShadowShadowSol, tempShadowRec);
                                    }
                                }
								g.FillRectangle(tempSol,rectF[i]);
							}
							if(singlecolumnwidth>5)
							{
								g.DrawRectangle(tempOutLinePen,rectF[i].X,rectF[i].Y,rectF[i].Width,rectF[i].Height);
							}
						}
						else if(j==ThreeDstepDepth-1)
						{
							// The back layer is drawn last: three lines join it to the front
							// corners, then it is filled and always outlined, so it appears on
							// top.
							if(_seriesList.IsShow3D)
							{
								g.DrawLine(tempOutLinePen,p1[i],p3[i]);
								g.DrawLine(tempOutLinePen,p2[i],p5[i]);
								g.DrawLine(tempOutLinePen,p4[i],p6[i]);
							}
							if(item.Column.DesignType==AreaDesignType.Default)
							{
								g.FillRectangle(tempSol,rectF[i]);
							}
							else if(item.Column.DesignType==AreaDesignType.Gradation)
							{
								try
								{
								   using(LinearGradientBrush tempGra=new LinearGradientBrush(rectF[i],Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,90))
								  g.FillRectangle(tempGra,rectF[i]);
								}
								catch
								{
								}
							}
							else if(item.Column.DesignType==AreaDesignType.Dark)	
							{
								g.FillRectangle(tempShadowSol,rectF[i]);
							}
							else if(item.Column.DesignType==AreaDesignType.Shadow)
							{
                                if (!_seriesList.IsShow3D)
                                {
                                    RectangleF tempShadowRec = new RectangleF(rectF[i].X + 3, rectF[i].Y + 3, rectF[i].Width, rectF[i].Height);
                                    using (SolidBrush ShadowShadowSol = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                    {
                                        g.FillRectangle(ShadowShadowSol, tempShadowRec);
                                    }
                                }
								g.FillRectangle(tempSol,rectF[i]);
							}
							g.DrawRectangle(tempOutLinePen,rectF[i].X,rectF[i].Y,rectF[i].Width,rectF[i].Height);
						}
						else
						{	
							// Middle layers are only outlined with the shadow pen, and these
							// outlines build up the visible side of the 3D bar.
							g.DrawRectangle(tempShadowPen,rectF[i].X,rectF[i].Y,rectF[i].Width,rectF[i].Height);
						}
					}
					i++;
				}

				// Balloons are placed once, after the last layer, so they sit above every bar.
				if(j==ThreeDstepDepth-1)
				{
					int itemIndex=0;
					foreach(SeriesItem item in tempseries.items)
					{
						if(item.Visible)
						{
							if(item.Balloon!=null)
							{			
								// X is the bar's horizontal centre. For positive values Y is the
								// top edge with a Bottom x-axis and the bottom edge with a Top
								// x-axis; negative values take the reverse, and any other
								// direction falls back to the top edge.
								item.Balloon.X =rectF[itemIndex].Left+rectF[itemIndex].Width/2;
								if(item.YValue>=0 && tempFactor.XAxis.Direction==AxisDirection.Bottom)
								{
									item.Balloon.Y=rectF[itemIndex].Top;
								}
								else if(item.YValue>=0 && tempFactor.XAxis.Direction==AxisDirection.Top)
								{
									item.Balloon.Y=rectF[itemIndex].Bottom;
								}
								else if(item.YValue<0 && tempFactor.XAxis.Direction==AxisDirection.Bottom)
								{
									item.Balloon.Y=rectF[itemIndex].Bottom;
								}
								else if(item.YValue<0 && tempFactor.XAxis.Direction==AxisDirection.Top)
								{
									item.Balloon.Y=rectF[itemIndex].Top;
								}
								else
								{
									item.Balloon.Y=rectF[itemIndex].Top;
								}
								BallonoDrawer tempBallon=new BallonoDrawer(item.Balloon);
								// The Graphics returned by the balloon drawer replaces g, and g is
								// then returned to the caller.
								g=tempBallon.DrawBalloon(g);
							}
						}
						itemIndex++;
					}
				}
			}
			return g;
		}
		#endregion

		#region private method

        /// <summary>
        /// A Custom type with a positive width is returned as is. Otherwise the base width is
        /// UnitPixel*3/5/count, with count forced to 1 in 3D or when stacked without extra axes.
        /// Default caps this at Figures.ColumnValueRecWidth, Dynamic keeps it, and Tight uses
        /// UnitPixel/count - 2 (7/9 of UnitPixel in 3D stacked); Custom with width ≤ 0 gets the
        /// base value uncapped. With UnitPixel 50 and count 2 the base is 15 and Tight gives 23.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            if (item.Column.Width > 0
                && item.Column.WidthType == ColumnWidthType.Custom)
            {
                return item.Column.Width;
            }
            else
            {
                float ret = 0;
                float unitpixel = tempFactor.XAxis.UnitPixel;
                int tmpValCount = valCount;
                if (_seriesList.IsShow3D
                    || (_seriesList.StackType != StackType.None
                        && _seriesList.AxisFactor.AxisItems.Count == 0))
                {
                    tmpValCount = 1;
                }

                ret = unitpixel * 3.0f / 5.0f / tmpValCount;
                if (item.Column.WidthType == ColumnWidthType.Default)
                {
                    if (ret > Figures.ColumnValueRecWidth)
                    {
                        ret = Figures.ColumnValueRecWidth;
                    }
                }
                else if (item.Column.WidthType == ColumnWidthType.Dynamic)
                {
                    // do nothing
                }
                else if (item.Column.WidthType == ColumnWidthType.Tight)
                {
                    ret = unitpixel / tmpValCount - 2.0f;
                    if (_seriesList.IsShow3D
                        && (_seriesList.StackType != StackType.None
                            && _seriesList.AxisFactor.AxisItems.Count == 0))
                    { 
                        ret=unitpixel*7.0f/9.0f/tmpValCount;
                    }
                }
                return ret;            
            }
        }

		#endregion

		#region Dispose method		
		
		/// <summary>
		/// Releases the shared pens and brushes; DrawGraph also calls this before creating each
		/// item's set, so only the last set remains afterward.
		/// </summary>
		public override void Dispose()
		{
			if(tempOutLinePen!=null)tempOutLinePen.Dispose();				
			if(tempShadowPen!=null)tempShadowPen.Dispose();						
			if(tempSol!=null)tempSol.Dispose();					
			if(tempShadowSol!=null)tempShadowSol.Dispose();						
		}
		#endregion
		/// <summary>
		/// TempFactor getter
		/// </summary>
        public AxisFactors TempFactor
        {
            // Returns the factors stored by the most recent DrawGraph call, or null if none has
            // run.
            get { return tempFactor; }
        }
    }
}
