/*
 * Draws one series of a stacked spline chart onto the shared Graphics g. Each point sits on the
 * running totals (PreStackarr, PreStackarrSB) that earlier series left, so series must be drawn in
 * stack order. DrawGraph builds pens and brushes from the series colours, then repeats once per 3D
 * depth step. Each step places the points, draws the spline, can fill the band between this curve
 * and the previous series' curves (kept in PreStackarr2 and PreStackarr3), outlines it and draws
 * point markers. On the last step it also adds balloons and stacked-sum labels. Dispose releases
 * the drawing objects that DrawGraph created.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
namespace Drarevex.charts
{
	/// <summary>
	/// 겹 스플라인 그래프(StackedSpline Graph) 그리는 객체(2007-10-19)
	/// </summary>
	internal class StackedSplineGraph:BaseGraph,ICoordinate
	{
		/// <summary>
		/// Axis factors taken from the series list at the start of each DrawGraph call and exposed
		/// through TempFactor.
		/// </summary>
		private AxisFactors tempFactor;
		/// <summary>
		/// Holds a marker bitmap only while it is drawn; it is disposed and set to null right
		/// after.
		/// </summary>
		private Bitmap PointImage;
		/// <summary>
		/// Recreated for every item in the marker loop, so only the last item's brush and pen
		/// remain for Dispose.
		/// </summary>
		private SolidBrush SolPoint;
		private Pen PenPoint;
		/// <summary>
		/// One plus the number of series whose chart type name does not contain "stack"; it scales
		/// the depth offset when extra Y axes exist.
		/// </summary>
		private int temp3dStackedrate=1;
		
		/// <summary>
		/// Reports that this graph is drawn against axes.
		/// </summary>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}
		/// <summary>
		/// Values grow along the vertical axis, and X slots run horizontally.
		/// </summary>
		public override CoordinativeDirection GetCoordinateDirection()
		{			
			return CoordinativeDirection.Vertical;
		}
		/// <summary>
		/// Draws tempseries and returns g. ColumnIndex is the series' place in the stack: 0 is the
		/// bottom series, whose area fills down to the axis zero line, and SeriesCollection.Count-1
		/// is the top series, which also prints the stacked sums. SameColumnIndex is not read.
		/// </summary>
		public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
		{			
			tempFactor=_seriesList.AxisFactor;
			int SerialIndex=0;			
			float stepdepth=0;
			// One screen point per item, rewritten on every depth pass.
			PointF[] points=new PointF[tempseries.items.Count];
			PointF[] points2=new PointF[tempseries.items.Count];
			// Side faces for a 3D area: areaPoints2 closes the left end of the band and areaPoints
			// the right end; corners 0–1 come from the back pass and 2–3 from the front pass.
			PointF[] areaPoints=new PointF[4];
			PointF[] areaPoints2=new PointF[4];
			
			float area_x=0,area_y=0;
			// When the X axis is at the top, heights are negated so that values grow downward.
			float direction=1;
			
			if(tempFactor.XAxis.Direction==AxisDirection.Top)
			{
				direction=-1;
			}
			// AxisIndex 0 binds the series to the main Y axis and n binds it to AxisItems[n-1].
			// This axis sets the area's zero line and how the side faces are drawn, while point
			// heights below are scaled by tempFactor.YAxis.
			Axis Axis_temp=new Axis(AxisType.Ytype);
			if(tempseries.AxisIndex==0)
			{
				Axis_temp=tempFactor.YAxis;
			}
			else
			{
				Axis_temp=tempFactor.AxisItems[tempseries.AxisIndex-1];
			}
			Colors=new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
			tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);			
			// The outline pen is thinner than the main line: LineWidth minus half of it.
			tempOutLinePen.Width=tempseries.Line.LineWidth-(tempseries.Line.LineWidth/2);
			tempPen=new Pen(Colors.GraphColorItems.MainColor);
			tempPen.DashCap=tempseries.Line.DashCap;
			tempPen.DashStyle=tempseries.Line.DashStyle;
			tempPen.EndCap=tempseries.Line.EndCap;
			tempPen.StartCap=tempseries.Line.StartCap;
			tempPen.Width=tempseries.Line.LineWidth;
			
			// The shadow pen copies the dash and cap settings but keeps its default width.
			tempShadowPen=new Pen(Colors.GraphColorItems.ShadowColor);						
			tempShadowPen.DashCap=tempseries.Line.DashCap;
			tempShadowPen.DashStyle=tempseries.Line.DashStyle;
			tempShadowPen.EndCap=tempseries.Line.EndCap;
			tempShadowPen.StartCap=tempseries.Line.StartCap;
			
			tempSol=new SolidBrush(Colors.GraphColorItems.MainColor);
			tempShadowSol=new SolidBrush(Colors.GraphColorItems.ShadowColor);
			WhiteSol=new SolidBrush(Color.White);	

			// Counts the series whose lowercased chart type name has no "stack" in it; two such
			// series give temp3dStackedrate 3.
			int cnt=0;
			foreach( Series s in _seriesList.SeriesCollection)
			{
				if(s.ChartType.ToString().ToLower().IndexOf("stack")>-1)
				{
					continue;
				}
				cnt++;
			}
			temp3dStackedrate=1+cnt;
			float temp3DIsShow=0;
			// In 3D the curve is drawn ThreeDstepDepth times to build depth. temp3DIsShow =
			// ColumnIndex - series count, so ColumnIndex 1 of 3 gives -2. In 2D there is a single
			// pass.
			if(_seriesList.IsShow3D)
			{
				stepdepth=tempFactor.ThreeDstepDepth;
				temp3DIsShow=ColumnIndex-_seriesList.SeriesCollection.Count;
			}
			else
			{
				stepdepth=1;
				temp3DIsShow=0;
			}
			// Each pass j moves the curve one pixel left and one down. j==0 is the back face and
			// j==stepdepth-1 the front face, the only pass that updates the running totals and
			// fills the area.
			for(int j=0;j<stepdepth;j++)
			{
				SerialIndex=0;
				// The enumerator walks the items in step with i, and MoveNext guards against
				// running out before Count.
				IEnumerator series=tempseries.items.GetEnumerator();
				for(int i=0;i<tempseries.items.Count;i++)
				{
					if( series.MoveNext() )
					{
						SeriesItem item=(SeriesItem)series.Current;
                        // An empty label colour is replaced on the item itself by the outline
                        // colour.
                        if (item.Label.ForeColor == Color.Empty) item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
						string YValue=ChartUtility.CheckDataValidation(item.YValue.ToString());
						// y is this item's own pixel height: value × UnitPixel / Interval. A value
						// of 30 with 40 px per interval of 20 gives 60 px.
						float y=direction*((float.Parse(YValue))*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
						// With a scale break, y is recomputed from the stacked top CurValue. For
						// each range in order, tempPixelValue adds the range start less the
						// previous range's end. If CurValue falls inside the range, y is
						// (tempPixelValue - PreValue) scaled, or 0 when PreValue lies in the same
						// range. If CurValue is above the range, y is (CurValue - RangeEnd)
						// scaled. Later ranges overwrite earlier results.
						if(_seriesList.AxisFactor.IsScaleBreak)
						{							
							float tempPixelValue=0;
							int BreakItemIndex=0;
							float ScaleTemp=0;
							double PreValue=PreStackarrSB[i];
							double CurValue=PreStackarrSB[i]+item.YValue;
							foreach(AxisScaleRange range in tempFactor.YAxis.AxisScaleRanges)
							{
								if(BreakItemIndex==0)
								{
									tempPixelValue=tempPixelValue+(float)range.RangeStart;									
									ScaleTemp=(float)range.RangeEnd;
								}
								else
								{									
									tempPixelValue=tempPixelValue + (float)range.RangeStart - ScaleTemp;
									ScaleTemp=(float)range.RangeEnd;
								}	
						
								if(CurValue>=range.RangeStart && CurValue<=range.RangeEnd)
								{
									YValue=ChartUtility.CheckDataValidation((tempPixelValue-PreValue).ToString());
									y=tempFactor.FlagDirectionTop*((float.Parse(YValue))*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
									
									if(PreValue>=range.RangeStart && PreValue<=range.RangeEnd)
									{										
										y=0;
									}
								}
								else if(CurValue>range.RangeEnd)
								{
									YValue=ChartUtility.CheckDataValidation(Convert.ToString(CurValue-range.RangeEnd));
									y=tempFactor.FlagDirectionTop*((float.Parse(YValue))*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
								}
						
								BreakItemIndex++;
							}
						}
						// The value total grows only on the last pass, so every depth pass starts
						// from the same base.
						if(j==stepdepth-1)PreStackarrSB[i]=PreStackarrSB[i]+item.YValue;
						float orignalX=0,orignalY=0;
						// X is the middle of item slot SerialIndex. With UnitPixel 50 and index 2
						// it is 125 px from Zero.X along FlagDirectionRight, plus the depth
						// offset. Y rises from the zero line by the earlier series' pixel stack
						// plus y.
						if(_seriesList.AxisFactor.AxisItems.Count==0)
						{
							orignalX=tempFactor.Zero.X+(tempFactor.XAxis.UnitPixel * SerialIndex + tempFactor.XAxis.UnitPixel/2) * tempFactor.FlagDirectionRight+stepdepth;
							orignalY=tempFactor.Zero.Y-(PreStackarr[i]+y-j+stepdepth);
						}
						else
						{
							// With extra axes the depth offset is multiplied by temp3dStackedrate,
							// so the drawing clears the other series' depth.
							orignalX=tempFactor.Zero.X+(tempFactor.XAxis.UnitPixel * SerialIndex + tempFactor.XAxis.UnitPixel/2) * tempFactor.FlagDirectionRight+stepdepth*temp3dStackedrate;
							orignalY=tempFactor.Zero.Y-(PreStackarr[i]+y-j+stepdepth*temp3dStackedrate);

						}
						// Only the stored point shifts left by j; the Y shift by j is already
						// inside orignalY.
						points.SetValue(new PointF(orignalX-j,orignalY),i);
						
						if(j==stepdepth-1)
						{
							// The pixel stack is advanced once, on the front pass, so the next
							// series stacks on this one.
							PreStackarr[i]=PreStackarr[i]+y;
						}
						
						// Each pass overwrites this value, so the last pass's position stays on
						// the item.
						item.FigurePoint=new PointF(orignalX,orignalY);						
						SerialIndex++;
					}
				}
				// In 3D the back and front passes use the shadow pen and the passes between use
				// the main pen. Any exception from DrawCurve is caught and drawing goes on.
				try
				{					
					if(_seriesList.IsShow3D && (j==0 || j==stepdepth-1))
					{
						g.DrawCurve(tempShadowPen,points,Figures.SplineChartDefaultTention);
					}
					else
					{
						g.DrawCurve(tempPen,points,Figures.SplineChartDefaultTention);
					}
				}
				catch{}
				// Only curved-area series get a fill, and only on the back and front passes.
				// temp3DIsShow becomes -1 here, which zeroes the base offsets below.
				if(tempseries.AreaType==AreaType.CurvedArea)
				{					
					temp3DIsShow=-1;
					if(j==0 || j==stepdepth-1)
					{
						PointF[] AreaPoints=new PointF[points.Length];
						PointF[] AreaPoints2=new PointF[4];
						for(int i=0;i<points.Length;i++)
						{							
							PointF p=new PointF();
							// The bottom series' base is the zero line raised by the depth offset.
							// Upper series use the previous series' front curve (PreStackarr2) and
							// back curve (PreStackarr3).
							float pre=tempFactor.Zero.Y-(stepdepth)*temp3dStackedrate;
							float pre2=tempFactor.Zero.Y-(stepdepth)*temp3dStackedrate;
							if(ColumnIndex!=0)
							{
								pre=PreStackarr2[i];
								pre2=PreStackarr3[i];
							}
							// These arrays are read into pre and pre2 before this series
							// overwrites them for the next series, so this order matters.
							if(j==stepdepth-1)
							{	
								PreStackarr2[i]=points[i].Y;
							}
							if(j==0)
							{
								PreStackarr3[i]=points[i].Y;
							}
							
							if(!_seriesList.IsShow3D)
							{
								p=new PointF(points[i].X,pre);
							}
							else
							{	
								
								float temp3DIsShow_temp=(temp3DIsShow);
								int temp3DIsShow_temp_temp=1;
								// Back pass: the offset (-1 + 1) × stepdepth is 0, so the base
								// sits on the previous back curve. The first and last items supply
								// the top corners of the left and right side faces.
								if(j==0)
								{					
									if(ColumnIndex>0)
									{
										p=new PointF(points[i].X,pre2+(temp3DIsShow_temp+1)*stepdepth);
									}
									else
									{
										p=new PointF(points[i].X,pre2+(temp3DIsShow_temp+1)*stepdepth);
									}
									if(i==0)
									{										
										areaPoints2.SetValue(points[0],0);
										areaPoints2.SetValue(p,1);
									}
									if(i==points.Length-1)
									{										
										areaPoints.SetValue(points[points.Length-1],0);
										areaPoints.SetValue(p,1);
									}
								}
								// Front pass: upper series get offset 0, and the bottom series
								// gets (-1 + 1 + 1) × stepdepth, one full depth lower.
								if(j==stepdepth-1)
								{
									if(ColumnIndex>0)
									{
										p=new PointF(points[i].X,pre+(temp3DIsShow+temp3DIsShow_temp_temp)*stepdepth);
									}
									else
									{
										p=new PointF(points[i].X,pre+(temp3DIsShow+temp3DIsShow_temp_temp+1)*stepdepth);
									}
									if(i==0)
									{										
										areaPoints2.SetValue(p,2);
										areaPoints2.SetValue(points[0],3);						
										// A side face is filled when the axis is on that side or
										// the series uses a secondary axis; otherwise only its
										// front edge is drawn.
										if(Axis_temp.Direction==AxisDirection.Right)
										{
											g.FillPolygon(tempShadowSol,areaPoints2,FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,areaPoints2);											
										}
										else
										{
											if(tempseries.AxisIndex>0)
											{
												g.FillPolygon(tempShadowSol,areaPoints2,FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,areaPoints2);	
											}											
											g.DrawLine(tempOutLinePen,areaPoints2[2],areaPoints2[3]);
										}
										// AreaPoints2 is reused as the base face: left back, left
										// front, right front and right back base corners. It is
										// drawn only when the X axis is on top or the axis range
										// goes negative.
										AreaPoints2.SetValue(areaPoints2[1],0);
										AreaPoints2.SetValue(areaPoints2[2],1);
									}
									if(i==points.Length-1)
									{										
										areaPoints.SetValue(p,2);
										areaPoints.SetValue(points[points.Length-1],3);	
										if(Axis_temp.Direction==AxisDirection.Left)
										{
											g.FillPolygon(tempShadowSol,areaPoints,FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,areaPoints);																	
										}
										else
										{	
											if(tempseries.AxisIndex>0)
											{
												g.FillPolygon(tempShadowSol,areaPoints,FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,areaPoints);	
											}
											g.DrawLine(tempOutLinePen,areaPoints[2],areaPoints[3]);
										}
										AreaPoints2.SetValue(areaPoints[2],2);
										AreaPoints2.SetValue(areaPoints[1],3);
										if(tempFactor.XAxis.Direction==AxisDirection.Top ||Axis_temp.MinUnitValue<0 ||Axis_temp.MaxUnitValue<0)
										{
											// Without stacking every series draws the base face;
											// with stacking only the bottom series does.
											if(_seriesList.StackType==StackType.None)
											{
												g.DrawPolygon(tempOutLinePen,AreaPoints2);												
												g.FillPolygon(tempShadowSol,AreaPoints2,FillMode.Winding);
											}
											else
											{
												if(ColumnIndex==0)
												{
													g.DrawPolygon(tempOutLinePen,AreaPoints2);
													g.FillPolygon(tempShadowSol,AreaPoints2,FillMode.Winding);

												}
											}
											
										}										
									}
								}					
							}
							// AreaPoints collects the base line the band closes against.
							AreaPoints.SetValue(p,i);
						}
						// The path runs along the curve. The bottom series closes it down to
						// Axis_temp.Zero.Y, shifted by temp3DIsShow × stepdepth + j; with
						// stepdepth 5 and j 4 that is -1 px. Upper series return along the
						// reversed base curve, so only the band between the two curves is filled.
						GraphicsPath path=new GraphicsPath();
						path.StartFigure();
						path.AddCurve(points);
						if(ColumnIndex==0)
						{
							
							path.AddLine(points[points.Length-1].X,points[points.Length-1].Y+temp3DIsShow*stepdepth+j,points[points.Length-1].X,Axis_temp.Zero.Y+temp3DIsShow*stepdepth+j);
							path.AddLine(points[points.Length-1].X,Axis_temp.Zero.Y+temp3DIsShow*stepdepth+j,points[0].X,Axis_temp.Zero.Y+temp3DIsShow*stepdepth+j);
							path.AddLine(points[0].X,Axis_temp.Zero.Y+temp3DIsShow*stepdepth+j,points[0].X,points[0].Y+temp3DIsShow*stepdepth+j);
						}
						else
						{
							path.AddLine(points[points.Length-1].X,points[points.Length-1].Y+temp3DIsShow*stepdepth+j,points[points.Length-1].X,AreaPoints[points.Length-1].Y);
							PointF[] baseline=(PointF[])AreaPoints.Clone();
							Array.Reverse(baseline);
							path.AddCurve(baseline);
							// A zero-length line ends the figure at the first base point before
							// CloseFigure.
							path.AddLine(points[0].X,AreaPoints[0].Y,points[0].X,AreaPoints[0].Y);
						}
						path.CloseFigure();						
						if(tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
						{
							// The gradient box spans the first to last point. A zero size becomes
							// 100 so that LinearGradientBrush gets a non-empty rectangle, and the
							// 180° angle runs from MainColor to ShadowColor right to left.
							float wd=Math.Abs(points[0].X-points[points.Length-1].X);
							float ht=Math.Abs(points[0].Y-points[points.Length-1].Y);
					
							if(wd==0)
								wd=100;
							if(ht==0)
								ht=100;
							using(LinearGradientBrush gradBrush=new LinearGradientBrush(new RectangleF(points[0].X,points[0].Y,wd,ht),Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,180f,false))
							{
								if(tempseries.Line.LineAreaColors!=null && tempseries.Line.LineAreaColors.Length>1)
								{		
									// Colours are spread evenly: three colours get positions 0,
									// 0.5 and 1.
									ColorBlend cb=new ColorBlend();
									cb.Positions=new float[tempseries.Line.LineAreaColors.Length];
									int tempp=0;
									for(;tempp<cb.Positions.Length;tempp++)
									{
										cb.Positions[tempp]=(float)tempp/(cb.Positions.Length-1);
									}
									cb.Colors=tempseries.Line.LineAreaColors;
									gradBrush.InterpolationColors =cb;
								}
								// The path is built on both edge passes, but it is filled only on
								// the front pass.
								if(j==stepdepth-1)
									g.FillPath(gradBrush,path);
							}
						}
						else if(tempseries.Line.AreaDesignType == AreaDesignType.Shadow)
						{							
							if(j==stepdepth-1)
								g.FillPath(tempShadowSol,path);
						}
						else if(tempseries.Line.AreaDesignType == AreaDesignType.Dark)
						{
							if(j==stepdepth-1)
								g.FillPath(tempShadowSol,path);
						}
						else
						{
							if(j==stepdepth-1)
							{
								// The default design fills with the main colour, or with the first
								// LineAreaColors entry using the series transparency as alpha.
								if(tempseries.Line.LineAreaColors==null || tempseries.Line.LineAreaColors.Length<=0)
								{
									g.FillPath(tempSol,path);
								}
								else
								{

									using(SolidBrush solid=new SolidBrush(Color.FromArgb(tempseries.Transparency,tempseries.Line.LineAreaColors[0])))
									{
										g.FillPath(solid,path);								
									}
								}									
							}
						}
					}
				}
				try
				{
					// In 3D the edge passes and 2D areas get the outline pen; other curves use the
					// shadow pen for Dark areas and the main pen otherwise.
					if( (_seriesList.IsShow3D && (j==0 || j==stepdepth-1)) || (!_seriesList.IsShow3D && tempseries.AreaType==AreaType.CurvedArea))
					{
						g.DrawCurve(tempOutLinePen,points);
					}
					else
					{						
						if(tempseries.Line.AreaDesignType == AreaDesignType.Dark)
						{
							g.DrawCurve(tempShadowPen,points);
						}
						else
						{
							g.DrawCurve(tempPen,points);
						}
					}
				}
				catch{}
				// Markers are redrawn on every pass at that pass's points. Points.Width is the
				// diameter of a box centred on the point.
				SerialIndex=0;
				IEnumerator series2=tempseries.items.GetEnumerator();
				for(int i=0;i<tempseries.items.Count;i++)
				{
					if( series2.MoveNext() )
					{						
						SeriesItem item=(SeriesItem)series2.Current;
						RectangleF pPointRect=new RectangleF(points[SerialIndex].X-item.Points.Width/2,points[SerialIndex].Y-item.Points.Width/2,item.Points.Width,item.Points.Width);

						// Without an item colour, filled markers use the outline and main colours;
						// hollow shapes always use the outline pen with a white fill.
						if(item.Points.Color==Color.Empty)
						{
							PenPoint=new Pen(tempOutLinePen.Color);
							SolPoint=new SolidBrush(tempSol.Color);
						}
						else
						{
							PenPoint=new Pen(item.Points.Color);
							SolPoint=new SolidBrush(item.Points.Color);
						}
						switch(item.Points.PointType)
						{
							case PointType.Circle://원
								g.DrawEllipse(tempOutLinePen,pPointRect);
								g.FillEllipse(WhiteSol,pPointRect);
								break;
							case PointType.FillCircle://채워진 원
								g.DrawEllipse(PenPoint,pPointRect);
								g.FillEllipse(SolPoint,pPointRect);
								break;
							case PointType.Rectangle://네모
								g.DrawRectangle(tempOutLinePen,pPointRect.X,pPointRect.Y,pPointRect.Width,pPointRect.Height);
								g.FillRectangle(WhiteSol,pPointRect);
								break;
							case PointType.FillRectangle://채워진 네모
								g.DrawRectangle(PenPoint,pPointRect.X,pPointRect.Y,pPointRect.Width,pPointRect.Height);
								g.FillRectangle(SolPoint,pPointRect);
								break;
							case PointType.Triangle://삼각형
								PointF[] tri=new PointF[]{
															 new PointF(pPointRect.X+pPointRect.Width/2,pPointRect.Y),
															 new PointF(pPointRect.X,pPointRect.Y+pPointRect.Height),
															 new PointF(pPointRect.X+pPointRect.Width,pPointRect.Y+pPointRect.Height)
														 };
								g.DrawPolygon(tempOutLinePen,tri);
								g.FillPolygon(WhiteSol,tri);
								break;
							case PointType.FillTriangle://채워진 삼각형
								PointF[] fillTri=new PointF[]{
								 new PointF(pPointRect.X+pPointRect.Width/2,pPointRect.Y),
								 new PointF(pPointRect.X,pPointRect.Y+pPointRect.Height),
								 new PointF(pPointRect.X+pPointRect.Width,pPointRect.Y+pPointRect.Height)
														 };
								g.DrawPolygon(PenPoint,fillTri);
								g.FillPolygon(SolPoint,fillTri);
								break;
							case PointType.Star://별
								break;
							case PointType.Image://이미지
								// PointImage is treated as an image file path, and the bitmap is
								// centred on the point.
								if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
								{
									PointImage=new Bitmap(item.Points.PointImage);
									g.DrawImage(PointImage,new PointF(pPointRect.X+pPointRect.Width/2-(PointImage.Width)/2,pPointRect.Y+pPointRect.Height/2-(PointImage.Height)/2));
									PointImage.Dispose();
									PointImage=null;
								}
								break;
							case PointType.None:
								break;
						}
						SerialIndex++;						
					}
				}
				// Balloons and sums are drawn once, on the front pass; p is the centre of the
				// marker box, i.e. points[i].
				if(j==stepdepth-1)
				{
					IEnumerator series3=tempseries.items.GetEnumerator();
					for(int i=0;i<tempseries.items.Count;i++)
					{
						if( series3.MoveNext() )
						{
							SeriesItem item=(SeriesItem)series3.Current;
							PointF p=new PointF();
							RectangleF pPointRect=new RectangleF(points[i].X-item.Points.Width/2,points[i].Y-item.Points.Width/2,item.Points.Width,item.Points.Width);
							p.X=pPointRect.Left+pPointRect.Width/2;
							p.Y=pPointRect.Top+pPointRect.Height/2;
							if(item.Balloon!=null)
							{							
								item.Balloon.X=p.X;
								item.Balloon.Y=p.Y;
								BallonoDrawer d=new BallonoDrawer(item.Balloon);	
								// g is replaced by the Graphics that DrawBalloon returns, and that
								// object is what DrawGraph returns.
								g=d.DrawBalloon(g);
							}
						
							// Only the top series prints the stacked totals, one per item index,
							// so StackedChartSums needs an entry for each item.
							if(ColumnIndex==_seriesList.SeriesCollection.Count-1)
							{								
								if(_seriesList.IsShowStackedSumFigures)
								{
                                    using (SolidBrush solid = new SolidBrush(_seriesList.AxisFactor.YAxis.StackedSumLabel.ForeColor))
                                    {
                                        string formatstring = "";
                                        // Decimalpoint int.MinValue means no digit count; any
                                        // other value is appended to the FigureFormat format
                                        // string.
                                        if (_seriesList.AxisFactor.YAxis.Decimalpoint == int.MinValue)
                                        {
                                            formatstring = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat);
                                        }
                                        else
                                        {
                                            formatstring = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat) + _seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
                                        }
                                        string strcuturecode = _seriesList.AxisFactor.YAxis.CultureInfo.Name;
                                        string strstackedsum = _seriesList.AxisFactor.YAxis.StackedChartSums[i].Sum.ToString(formatstring, new System.Globalization.CultureInfo(strcuturecode));
                                        // The label is centred horizontally over the point and
                                        // raised 20 px, or 30 px in 3D to clear the depth faces.
                                        int valueoffset = 20;
                                        if (_seriesList.IsShow3D)
                                            valueoffset = 30;

                                        PointF ps = new PointF(p.X - g.MeasureString(strstackedsum, _seriesList.AxisFactor.YAxis.StackedSumLabel.Font).Width / 2, p.Y - valueoffset);
                                        g.DrawString(strstackedsum,
                                            _seriesList.AxisFactor.YAxis.StackedSumLabel.Font,
                                            solid,
                                            ps);
                                    }
								}
							}								
						}
					}
				}
			}
			return g;
		}
		/// <summary>
		/// The null checks let Dispose run even if DrawGraph never did.
		/// </summary>
		public override void Dispose()
		{
			if(this.tempOutLinePen!=null)this.tempOutLinePen.Dispose();						
			if(this.tempShadowPen!=null)this.tempShadowPen.Dispose();			
			if(this.tempSol!=null)this.tempSol.Dispose();				
			if(this.tempShadowSol!=null)this.tempShadowSol.Dispose();			
			if(this.SolPoint!=null)this.SolPoint.Dispose();
			if(this.PenPoint!=null)this.PenPoint.Dispose();
		}
		/// <summary>
		/// Axis factors from the last DrawGraph call; null before the first call.
		/// </summary>
		public AxisFactors TempFactor{get{return this.tempFactor;}}
	}
}
