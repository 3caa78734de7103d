/*
 * Draws one data series as a smoothed curve (a cardinal spline) on a Cartesian chart, optionally
 * with a filled area under it, point markers and balloons. DrawGraph maps each item's numeric,
 * date or category value to pixels through the chosen Y axis and the X axis, applying scale breaks
 * where enabled. In 3D mode the whole pass is repeated once per depth step, with each pass shifted
 * by its step index. The pens and brushes built while mapping items stay in inherited fields, are
 * reused by the later drawing steps, and are released by Dispose.
 */
namespace Drarevex.charts
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// Vertical-direction coordinate graph; DrawGraph must run before TempFactor returns anything
	/// other than null, and Dispose releases the GDI+ objects it leaves behind.
	/// </summary>
	sealed internal class SplineGraph : BaseGraph,ICoordinate
	{
		/// <summary>
		/// Axis layout captured from the series list at the start of each DrawGraph call and
		/// exposed through TempFactor.
		/// </summary>
		private AxisFactors tempFactor;
		/// <summary>
		/// Last marker image loaded; it is kept so the next image item or Dispose can release it.
		/// </summary>
		private Bitmap PointImage;
		/// <summary>
		/// Outline pen for the current point marker, recreated and disposed for each item.
		/// </summary>
		private Pen PenPoint;
		/// <summary>
		/// Fill brush for the current point marker; only the last one created is released, by
		/// Dispose.
		/// </summary>
		private SolidBrush SolPoint;

		/// <summary>
		/// Returns the Coordinate Type
		/// </summary>
		/// <returns>坐标类型CoordinateType</returns>
		public override CoordinateType GetCoordinateType()
		{
			// Marks this graph as drawn on X/Y axes rather than as a pie-style chart.
			return CoordinateType.Coordinate;
		}

		/// <summary>
		/// Returns the directions of coordination
		/// </summary>
		/// <returns>坐标方向CoordinativeDirection</returns>
		public override CoordinativeDirection GetCoordinateDirection()
		{
			// Values grow along the Y axis, so the vertical direction is reported.
			return CoordinativeDirection.Vertical;
		}

		/// <summary>
		/// Draws the point of the crve/spline
		/// </summary>
		/// <param name="ColumnIndex">当前曲线的索引</param>
		/// <returns>曲线的图形</returns>
		public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
		{
			// AxisIndex 0 selects the primary Y axis; index n selects AxisItems[n-1], so AxisIndex
			// 2 uses the second extra axis.
			tempFactor=_seriesList.AxisFactor;
			Axis yaxis=new Axis(AxisType.Ytype);
			if(tempseries.AxisIndex==0)
			{
				yaxis=tempFactor.YAxis;
			}
			else
			{
				yaxis=tempFactor.AxisItems[tempseries.AxisIndex-1];
			}
			
			int ii=0;
			float loopsize=0;
			// One pixel point per item; the same array is refilled on every 3D pass.
			PointF[] pts=new PointF[tempseries.items.Count];
			// pts1 and pts2 are the four corners of the left and right end faces of a 3D curved
			// area; corners 0-1 are set on the first pass and corners 2-3 on the last, so they
			// must outlive the depth loop.
			PointF[] pts1=new PointF[4];
			PointF[] pts2=new PointF[4];
			float x=0;
			float y=0;
			WhiteSol=new SolidBrush(Color.White);

			//用来判断画柱状图或饼图时，重叠部份的相同系列的排列偏移量，在画线图时根据具体情况可能没有意义
			float RowBeginPix=0;
			// RowBeginPix is negative for series indices below the series count; with 3 series,
			// ColumnIndex 0 and depth 10 it is -3, giving an offset of -30 pixels per row.
			if(this._seriesList.IsShow3D)
			{
				loopsize=tempFactor.ThreeDstepDepth;
				RowBeginPix=ColumnIndex-_seriesList.SeriesCollection.Count;
			}
			else
			{
				// Without 3D the depth loop runs exactly once, with k = 0.
				loopsize=1;
				RowBeginPix=0;
			}

			//3D need
			for(int k=0;k<loopsize;k++)
			{
				ii=0;
				IEnumerator it=tempseries.items.GetEnumerator();
				// Pens and brushes are rebuilt for every item and left in fields, so the curve and
				// area drawn after this loop use the colours of the last item.
				for(int i=0;i<tempseries.items.Count;i++)
				{
					if(it.MoveNext())
					{
						SeriesItem item=(SeriesItem)it.Current;
						if(item.ItemColor==Color.Empty)
						{
							Colors=new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
						}
						else
						{
							Colors=new GraphColor(item.ItemColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);
						}
						tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);
						// The outline pen is roughly half as wide as the series line.
						tempOutLinePen.Width=tempseries.Line.LineWidth-tempseries.Line.LineWidth/2;
						tempPen=new Pen(Colors.GraphColorItems.MainColor);
						tempPen.DashCap=tempseries.Line.DashCap;
						tempPen.DashStyle=tempseries.Line.DashStyle;
						tempPen.EndCap=tempseries.Line.EndCap;
						tempPen.StartCap=tempseries.Line.StartCap;
						tempPen.Width=tempseries.Line.LineWidth;
						tempShadowPen=new Pen(Colors.GraphColorItems.ShadowColor);
						tempShadowPen.DashCap=tempseries.Line.DashCap;
						tempShadowPen.DashStyle=tempseries.Line.DashStyle;
						tempShadowPen.EndCap=tempseries.Line.EndCap;
						tempShadowPen.StartCap=tempseries.Line.StartCap;
						tempSol=new SolidBrush(Colors.GraphColorItems.MainColor);
						tempShadowSol=new SolidBrush(Colors.GraphColorItems.ShadowColor);
						//如果标签标签的前景色没有被给出，则取次色为标签前景色
						if(item.Label.ForeColor==Color.Empty)
						{
							item.Label.ForeColor=Colors.GraphColorItems.ShadowColor;
						}

						//Get the value of data point
						string vy=ChartUtility.CheckDataValidation(item.YValue.ToString());
						string vx=ChartUtility.CheckDataValidation(item.XValue.ToString());
						// Pixel offset = value × UnitPixel / Interval, signed by axis direction; a
						// value of 50 with UnitPixel 40 and Interval 10 gives 200 pixels.
						y=tempFactor.FlagDirectionTop*(float.Parse(vy)*(float)(yaxis.UnitPixel/yaxis.Interval));
						x=tempFactor.FlagDirectionRight*(float.Parse(vx)*(float)(tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval));
						//如果刻度格式包括时间，则分别为不同数值类型的定值算法
						if(yaxis.DataType==AxisDataType.DateTime)
						{
							// Date axes measure the elapsed span from the axis minimum in days,
							// minutes or seconds, then scale it the same way as numbers.
							TimeSpan stb=DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString()))-yaxis.MinUnitDateTimeValue;
							if(yaxis.DateType==DateType.Day)
							{
								y=(float)(tempFactor.FlagDirectionTop*stb.TotalDays*yaxis.UnitPixel/yaxis.Interval);
							}
							else if(yaxis.DateType==DateType.Minute)
							{
								y=(float)(tempFactor.FlagDirectionTop*stb.TotalMinutes*yaxis.UnitPixel/yaxis.Interval);
							}
							else if(yaxis.DateType==DateType.Second)
							{
								y=(float)(tempFactor.FlagDirectionTop*stb.TotalSeconds*yaxis.UnitPixel/yaxis.Interval);
							}
							// Month and quarter labels use one UnitPixel per calendar month, so
							// months of different lengths get equal width. From a minimum of 1
							// January with UnitPixel 62, 15 March adds 62 for January, 62 for
							// February, then 15 × (62 / 31) = 30, giving 154.
							if(yaxis.DateTimeLabelType==DateTimeLabelType.Month || yaxis.DateTimeLabelType==DateTimeLabelType.Quarter)
							{
								DateTime d=new DateTime(item.YDateTimeValue.Year,item.YDateTimeValue.Month,1);
								DateTime d2=d.AddMonths(1);
								DateTime d3=d2.AddDays(-1);
								y=0;
								for(DateTime t=yaxis.MinUnitDateTimeValue;t<d3;t=t.AddMonths(1))
								{
									if(t.Month!=d3.Month || t.Year!=d3.Year)
									{
										y=y+tempFactor.FlagDirectionTop*yaxis.UnitPixel;
									}
									else
									{
										d=new DateTime(t.Year,t.Month,1);
										DateTime d1=d.AddMonths(1);
										DateTime d4=d1.AddDays(-1);
										y=y+tempFactor.FlagDirectionTop*(item.YDateTimeValue.Day*(yaxis.UnitPixel/d4.Day));
									}
								}
							}
						}

						//如果目录轴格式包括时间，则分别为不同数值类型的定值算法
                        if(this.tempFactor.XAxis.DataType==AxisDataType.DateTime)
						{
							// The X axis uses the same date mapping as the Y axis above, signed by
							// FlagDirectionRight.
							TimeSpan stb=DateTime.Parse(ChartUtility.CheckDateTimeDataValidation(item.XDateTimeValue.ToString()))-this.tempFactor.XAxis.MinUnitDateTimeValue;
							if(tempFactor.XAxis.DateType==DateType.Day)
							{
								x=(float)(tempFactor.FlagDirectionRight*stb.TotalDays*tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval);
							}
							else if(tempFactor.XAxis.DateType==DateType.Minute)
							{
								x=(float)(tempFactor.FlagDirectionRight*stb.TotalMinutes*tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval);
							}
							else if(tempFactor.XAxis.DateType==DateType.Second)
							{
								x=(float)(tempFactor.FlagDirectionRight*stb.TotalSeconds*tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval);
							}
							if(this._seriesList.AxisFactor.XAxis.DateTimeLabelType==DateTimeLabelType.Month || this._seriesList.AxisFactor.XAxis.DateTimeLabelType==DateTimeLabelType.Quarter)
							{
								DateTime d=new DateTime(item.XDateTimeValue.Year,item.XDateTimeValue.Month,1);
								DateTime d2=d.AddMonths(1);
								DateTime d3=d2.AddDays(-1);
								x=0;
								for(DateTime t=tempFactor.XAxis.MinUnitDateTimeValue;t<d3;t=t.AddMonths(1))
								{
									if(t.Month!=d3.Month || t.Year!=d3.Year)
									{
										x=x+tempFactor.FlagDirectionRight*(tempFactor.XAxis.UnitPixel);
									}
									else
									{
										d=new DateTime(t.Year,t.Month,1);
										DateTime d1=d.AddMonths(1);
										DateTime d4=d1.AddDays(-1);
										x=x+tempFactor.FlagDirectionRight*(item.XDateTimeValue.Day*(tempFactor.XAxis.UnitPixel/d4.Day));
									}
								}
							}
						}

						//如果使用了坐标轴分段技术
						if(this._seriesList.AxisFactor.IsScaleBreak)
						{
							float CurrentShift=0;
							int k1=0;
							float LastRangeEnd=0;

							//遍历所有刻度段，依次确定数据点落在第几段
							foreach(AxisScaleRange asr in this._seriesList.AxisFactor.YAxis.AxisScaleRanges)
							{
								//Calculate the Pixcel
								if(k1==0)
								{
									// This branch always uses the primary Y axis ranges, whichever
									// axis the series is plotted on.
									CurrentShift=CurrentShift+(float)asr.RangeStart;
									LastRangeEnd=(float)asr.RangeEnd;
								}
								else
								{
									CurrentShift=CurrentShift+(float)asr.RangeStart-LastRangeEnd;
									LastRangeEnd=(float)asr.RangeEnd;
								}
								//if the value fix in the present scale section
								if(item.YValue>=asr.RangeStart && item.YValue<=asr.RangeEnd)
								{
									vy=ChartUtility.CheckDataValidation(CurrentShift.ToString());
									y=tempFactor.FlagDirectionTop*(float.Parse(vy)*(float)(yaxis.UnitPixel/yaxis.Interval));
								}
								else if(item.YValue>asr.RangeEnd)
								{
									vy=ChartUtility.CheckDataValidation(Convert.ToString(CurrentShift+item.YValue-asr.RangeEnd));
									y=tempFactor.FlagDirectionTop*(float.Parse(vy)*(float)(yaxis.UnitPixel/yaxis.Interval));
								}
								k1++;
							}
						}

						// Screen Y grows downward, so the offset is subtracted from the axis zero;
						// each depth step k and the row offset push the point down. With Zero.Y
						// 300 and a 200-pixel offset in 2D, y is 100.
						y=yaxis.Zero.Y-(y-k-RowBeginPix*loopsize);
						if(tempFactor.XAxis.DataType==AxisDataType.String)
						{
							// Category axes centre each item in its slot; with UnitPixel 60, item
							// 0 lands at Zero.X+30 and item 2 at Zero.X+150.
							x=tempFactor.Zero.X+tempFactor.XAxis.UnitPixel*(ii+1)*tempFactor.FlagDirectionRight-tempFactor.XAxis.UnitPixel/2*tempFactor.FlagDirectionRight-RowBeginPix*loopsize;
						}
						else
						{
							x=tempFactor.Zero.X+(x-k-RowBeginPix*loopsize);
						}

						// The stored curve point is moved left by k again, while FigurePoint keeps
						// the position before that shift.
						pts.SetValue(new PointF(x-k,y),ii);
						item.FigurePoint=new PointF(x,y);
						ii++;
					}
				}

				try
				{
					//if it is normal line chart
					if(!this._seriesList.IsShow3D)
					{
						// A translucent black copy of the curve, offset down and right by
						// LineWidth-2 pixels, imitates a drop shadow; it is drawn first so the
						// real curve covers it.
						if(this.tempseries.IsLineShadowEffect)
						{
							if(this.tempseries.Line.LineWidth>2)
							{
								float lsz=this.tempseries.Line.LineWidth-2;
								using(Pen lsp=new Pen(Color.FromArgb(40,Color.Black)))
								{
									lsp.Width=lsz;
									PointF[] lsps=new PointF[pts.Length];
									for(int sds=0;sds<pts.Length;sds++)
									{
										lsps.SetValue(new PointF(pts[sds].X+lsz,pts[sds].Y+lsz),sds);
									}	
									g.DrawCurve(lsp,lsps,Figures.SplineChartDefaultTention);
								}
							}
						}

						g.DrawCurve(tempPen,pts,Figures.SplineChartDefaultTention);
					}
					else	// For 3D charts
					{
						// The front and back layers of a 3D ribbon use the shadow pen as edges,
						// and the middle layers use the main colour.
						if((k==0) || (k==(loopsize-1)))
						{
							g.DrawCurve(tempShadowPen,pts,Figures.SplineChartDefaultTention);
						}
						else
						{
							g.DrawCurve(tempPen,pts,Figures.SplineChartDefaultTention);
						}
					}
				}
				catch
				{
				}

				// End faces and the under-side face of the 3D area are only built on the first and
				// last depth passes.
				if(tempseries.AreaType==AreaType.CurvedArea)
				{
					if((k==0) || (k==(loopsize-1)))
					{
						PointF[] pts3=new PointF[4];
                        for(int i=0;i<pts.Length;i++)
						{
							PointF pttr=new PointF(0,0);
							float zeroy=yaxis.Zero.Y;
							float zeroy1=yaxis.Zero.Y;
							if(!_seriesList.IsShow3D)
							{
								zeroy=yaxis.Zero.Y;
								zeroy1=yaxis.Zero.Y;
								pttr=new PointF(pts[i].X,zeroy);
							}
							else //3D
							{
								float RowSort=RowBeginPix;
								int t=1;

								if(k==0)
								{
									// The first pass gives the near baseline corners and the last
									// pass gives the far ones; on the last pass, i == 0 closes the
									// left face and the final item closes the right face.
									pttr=new PointF(pts[i].X,zeroy1+RowSort*loopsize);
									if(i==0)
									{
										pts1.SetValue(pts[0],0);
										pts1.SetValue(pttr,1);
									}
									if(i==(pts.Length-1))
									{
										pts2.SetValue(pts[pts.Length-1],0);
										pts2.SetValue(pttr,1);
									}
								}
								if(k==(loopsize-1))
								{
									pttr=new PointF(pts[i].X,zeroy+(RowSort+t)*loopsize);
									if(i==0)
									{
										pts1.SetValue(pttr,2);
										pts1.SetValue(pts[0],3);

										if(yaxis.Direction==AxisDirection.Right)
										{
											g.FillPolygon(tempShadowSol,pts1,System.Drawing.Drawing2D.FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,pts1);
										}
										else
										{
                                            // When the Y axis direction is not Right, a face is
                                            // filled only for series on extra axes, but its far
                                            // edge is always outlined.
                                            if (this.tempseries.AxisIndex > 0)
											{
												g.FillPolygon(tempShadowSol,pts1,System.Drawing.Drawing2D.FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,pts1);
											}
											g.DrawLine(tempOutLinePen,pts1[2],pts1[3]);
										}

										// pts3 joins the baseline corners of both end faces into
										// the bottom face of the area.
										pts3.SetValue(pts1[1],0);
									    pts3.SetValue(pts1[2],1);
									}
									if(i==(pts.Length-1))
									{
										pts2.SetValue(pttr,2);
										pts2.SetValue(pts[pts.Length-1],3);
										if(yaxis.Direction==AxisDirection.Right)
										{
											g.FillPolygon(tempShadowSol,pts2,System.Drawing.Drawing2D.FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,pts2);
										}
										else
										{
											if(this.tempseries.AxisIndex>0)
											{
												g.FillPolygon(tempShadowSol,pts2,System.Drawing.Drawing2D.FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,pts2);
											}
											g.DrawLine(tempOutLinePen,pts2[2],pts2[3]);
										}

										pts3.SetValue(pts2[2],2);
										pts3.SetValue(pts2[1],3);
										
										//仅当X轴在上方，或Y轴方向向下时，第一行的底部方能绘制数据阴影
										if(tempFactor.XAxis.Direction==AxisDirection.Top||yaxis.MinUnitValue<0||yaxis.MaxUnitValue<0)
										{
											if(this._seriesList.StackType==StackType.Common)
											{
												g.DrawPolygon(tempOutLinePen,pts3);
												g.FillPolygon(tempShadowSol,pts3,System.Drawing.Drawing2D.FillMode.Winding);
											}
											else if(ColumnIndex==0)
											{
												g.DrawPolygon(tempOutLinePen,pts3);
												g.FillPolygon(tempShadowSol,pts3,System.Drawing.Drawing2D.FillMode.Winding);
											}
										}
									}
								}
							}
						}
					}
					
					// The closed fill region follows the curve, drops to the axis zero line at the
					// last point, runs back along the baseline and rises to the first point.
					GraphicsPath p1=new GraphicsPath();
					p1.StartFigure();
					p1.AddCurve(pts);
					p1.AddLine(pts[pts.Length-1].X, pts[pts.Length-1].Y+RowBeginPix*loopsize+k, pts[pts.Length-1].X, yaxis.Zero.Y+RowBeginPix*loopsize+k);
					p1.AddLine(pts[pts.Length-1].X, yaxis.Zero.Y+RowBeginPix*loopsize+k, pts[0].X, yaxis.Zero.Y+RowBeginPix*loopsize+k);
					p1.AddLine(pts[0].X, yaxis.Zero.Y+RowBeginPix*loopsize+k, pts[0].X, pts[0].Y+RowBeginPix*loopsize+k);
					p1.CloseFigure();

					if(tempseries.Line.AreaDesignType==AreaDesignType.Gradation)
					{
						float gw=Math.Abs(pts[0].X-pts[pts.Length-1].X);
						float gh=Math.Abs(pts[0].Y-pts[pts.Length-1].Y);
						// LinearGradientBrush rejects a zero-width or zero-height rectangle, so a
						// flat or single-column curve falls back to 100 pixels.
						if(gw==0)gw=100;
						if(gh==0)gh=100;

						using (LinearGradientBrush lgb=new LinearGradientBrush(
							new RectangleF(pts[0].X,pts[0].Y,gw,gh),
							Colors.GraphColorItems.MainColor,
							Colors.GraphColorItems.ShadowColor,
							180f,
							false))
						{
							if(tempseries.Line.LineAreaColors!=null&&tempseries.Line.LineAreaColors.Length>1)
							{
								// Custom area colours are spread evenly along the gradient; three
								// colours give positions 0, 0.5 and 1. The last position is forced
								// to 1 because the blend must end exactly there and float steps
								// may fall short.
								ColorBlend myBlend= new ColorBlend();
								myBlend.Positions = new float[tempseries.Line.LineAreaColors.Length]; 
								int jj=0;
								for (float i=0;i<=1;i=i+1/(float)(tempseries.Line.LineAreaColors.Length-1))
								{					
									myBlend.Positions[jj]=i;
									jj++;
								}
								myBlend.Positions[myBlend.Positions.Length-1]=1;
								myBlend.Colors=tempseries.Line.LineAreaColors;
								lgb.InterpolationColors=myBlend;
							}
							// The area is filled once, on the final depth pass, so it sits over
							// the ribbon layers drawn before it.
							if(k==(loopsize-1))g.FillPath(lgb,p1);
						}
					}
					else if(tempseries.Line.AreaDesignType==AreaDesignType.Shadow)
					{
						if(k==(loopsize-1))g.FillPath(tempShadowSol,p1);
					}
					else if(tempseries.Line.AreaDesignType==AreaDesignType.Dark)
					{
						if(k==(loopsize-1))g.FillPath(tempShadowSol,p1);
					}
					else //One color
					{
						if(k==(loopsize-1))
						{
							// With one-colour areas, the first custom colour is used with the
							// series transparency; without custom colours the main fill brush is
							// used.
							if(tempseries.Line.LineAreaColors==null||tempseries.Line.LineAreaColors.Length==0)
							{
								g.FillPath(tempSol,p1);
							}
							else
							{
								using(SolidBrush sbd=new SolidBrush(Color.FromArgb(tempseries.Transparency,tempseries.Line.LineAreaColors[0])))
								{
									g.FillPath(sbd,p1);
								}
							}
						}
					}
				}

				ii=0;
				IEnumerator it1=tempseries.items.GetEnumerator();
				for(int i=0;i<tempseries.items.Count;i++)
				{
					if(it1.MoveNext())
					{
						SeriesItem item=(SeriesItem)it1.Current;
						// Each marker is a square of side Points.Width centred on the curve point.
						RectangleF rf=new RectangleF(pts[ii].X-item.Points.Width/2,pts[ii].Y-item.Points.Width/2,item.Points.Width,item.Points.Width);
						
						if(item.Points.Color==Color.Empty)
						{
							// Without a marker colour, the outline takes the shadow colour; the
							// fill always uses the main colour.
							PenPoint=new Pen(tempShadowPen.Color);
							SolPoint=new SolidBrush(tempSol.Color);
						}
						else
						{
							PenPoint=new Pen(item.Points.Color);
							SolPoint=new SolidBrush(tempSol.Color);
						}
						PenPoint.Width=tempOutLinePen.Width;
						if(item.Visible)
						{
							switch (item.Points.PointType)
							{
								case PointType.None:
									break;
								// Hollow shapes are outlined first and then filled white.
								case PointType.Circle:
									g.DrawEllipse(PenPoint,rf);
									g.FillEllipse(WhiteSol,rf);
									break;
								case PointType.FillCircle:
									// With the 2D line shadow on and a line wider than 2, a filled
									// circle gets a radial gradient from a white centre to the
									// main colour.
									if(!_seriesList.IsShow3D && tempseries.IsLineShadowEffect)
									{
										if(tempseries.Line.LineWidth>2)
										{
											GraphicsPath p2=new GraphicsPath();
											p2.AddEllipse(rf);
											using(PathGradientBrush pgb=new PathGradientBrush(p2))
											{
												pgb.CenterColor=Color.White;
												pgb.SurroundColors=new Color[]{Colors.GraphColorItems.MainColor};
												g.DrawEllipse(PenPoint,rf);
												g.FillEllipse(pgb,rf);
											}
											break;
										}
									}
									
									g.DrawEllipse(PenPoint,rf);
									g.FillEllipse(SolPoint,rf);
									break;
								case PointType.Rectangle:
									g.DrawRectangle(PenPoint,rf.X,rf.Y,rf.Width,rf.Height);
									g.FillRectangle(WhiteSol,rf);
									break;
								case PointType.FillRectangle:
									g.DrawRectangle(PenPoint,rf.X,rf.Y,rf.Width,rf.Height);
									g.FillRectangle(SolPoint,rf);
									break;
								case PointType.Triangle:
									PointF[] pf1=new PointF[]{new PointF(rf.X+rf.Width/2,rf.Y),
																  new PointF(rf.X,rf.Y+rf.Height),
																  new PointF(rf.X+rf.Width,rf.Y+rf.Height)};
									g.DrawPolygon(PenPoint,pf1);
									g.FillPolygon(WhiteSol,pf1);
									break;
								case PointType.FillTriangle:
									PointF[] pf=new PointF[]{new PointF(rf.X+rf.Width/2,rf.Y),
																new PointF(rf.X,rf.Y+rf.Height),
																new PointF(rf.X+rf.Width,rf.Y+rf.Height)};
									g.DrawPolygon(PenPoint,pf);
									g.FillPolygon(SolPoint,pf);
									break;
								case PointType.Image:
									if(item.Points.PointImage!=null&&item.Points.PointImage.Trim().Length>0)
									{
										// The previous bitmap is released before the next file is
										// loaded, so at most one marker image is held.
										if(PointImage!=null)PointImage.Dispose();
										PointImage=new Bitmap(item.Points.PointImage);
										g.DrawImage(PointImage,new PointF(rf.X+rf.Width/2-PointImage.Width/2,
											rf.Y+rf.Height/2-PointImage.Height/2));
									}
									break;
								case PointType.String:
									// Text markers use the label font face at a size equal to the
									// marker width.
									g.DrawString(item.Points.StringPoint,new Font(item.Label.Font.Name,(float)item.Points.Width,FontStyle.Regular),SolPoint,rf);
									break;
								default:
									break;
							}
						}
						PenPoint.Dispose();
						ii++;
					}
				}

				// Balloons are drawn only on the last depth pass so that they sit on top of the
				// finished series.
				if(k==(loopsize-1))
				{
					IEnumerator it2=tempseries.items.GetEnumerator();
					for(int i=0;i<tempseries.items.Count;i++)
					{
						if(it2.MoveNext())
						{
							SeriesItem item=(SeriesItem)it2.Current;
							RectangleF rf=new RectangleF(pts[i].X-item.Points.Width/2,pts[i].Y-item.Points.Width/2,item.Points.Width,item.Points.Width);
							if(item.Balloon!=null)
							{
								// The balloon is anchored at the centre of the marker square,
								// which is the curve point itself.
								item.Balloon.X=rf.Left+rf.Width/2;
								item.Balloon.Y=rf.Top+rf.Height/2;
								BallonoDrawer b=new BallonoDrawer(item.Balloon); //以气球对象实例化一个画家
								// The Graphics returned by the balloon drawer replaces g for the
								// remaining items and for the return value.
								g=b.DrawBalloon(g);
							}
						}
					}
				}
			}

			return g;
		}
		
		/// <summary>
		/// Dispose graph remaining in physical memory
		/// </summary>
		public override void Dispose()
		{
			// Only the pens and brushes created most recently are still referenced, so only those
			// are released here.
			if(this.tempOutLinePen!=null)tempOutLinePen.Dispose();
			if(this.tempPen!=null)tempPen.Dispose();
			if(this.tempShadowPen!=null)tempShadowPen.Dispose();
			if(this.tempSol!=null)tempSol.Dispose();
			if(this.tempShadowSol!=null)tempShadowSol.Dispose();
			if(this.WhiteSol!=null)WhiteSol.Dispose();
			if(this.SolPoint!=null)SolPoint.Dispose();
			if(this.PointImage!=null)PointImage.Dispose();
		}

		/// <summary>
		/// Get the AxisFactors object
		/// </summary>
		public AxisFactors TempFactor
		{
			// Returns the axis layout captured by the most recent DrawGraph call.
			get{return this.tempFactor;}
		}
	}
}
