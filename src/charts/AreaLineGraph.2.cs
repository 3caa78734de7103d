/*
 * Draws one series as a filled band on the shared Graphics g and returns g. DrawGraph first picks
 * the series' value axis and builds pens and brushes from a GraphColor. It then runs one pass in
 * 2D, or ThreeDstepDepth passes in 3D. Each pass maps every item to a top point in P (from YValue)
 * and a base point in P2 (from YStartValue), then draws line segments, the band fill, both
 * outlines and point markers. The final pass also places balloons. The pens and brushes stay in
 * fields so that Dispose can release them after drawing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Drarevex.charts
{
	internal sealed class AreaLineGraph : BaseGraph,ICoordinate
	{
		/// <summary>
		/// Replaced from _seriesList.AxisFactor at the start of each DrawGraph call and exposed
		/// through TempFactor.
		/// </summary>
		private AxisFactors tempFactor;
		/// <summary>
		/// Holds the most recently loaded marker image. The previous image is disposed before the
		/// next one is loaded, and the last one is released in Dispose.
		/// </summary>
		private Bitmap PointImage;
		/// <summary>
		/// PenPoint and SolPoint are recreated for every item in the marker loop. The copies left
		/// from the last item are released in Dispose.
		/// </summary>
		private Pen PenPoint;
		private SolidBrush SolPoint;

		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Vertical;
		}

		/// <summary>
		/// Coordinate Graph를 그린다.
		/// </summary>
		/// <param name="ColumnIndex">Series Column번호</param>
		/// <param name="SameColumnIndex"></param>
		/// <returns></returns>
		public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex) 
		{
			// Index of the current item into P and P2. It is reset at the start of every pass.
			int x = 0;		
			float VarWidth = 0;
			float x1 = 0;
			float y1 = 0;
			float y2 = 0;
			float yd = 0;

			tempFactor = _seriesList.AxisFactor;
			
			// Always replaced by one of the branches below. AxisIndex 0 selects the primary Y
			// axis; otherwise AxisItems is indexed one lower, so AxisIndex 2 reads AxisItems[1].
			Axis Fa = new Axis(AxisType.Ytype);

			if(tempseries.AxisIndex == 0){
				Fa = tempFactor.YAxis;
			}
			else{
				Fa = tempFactor.AxisItems[tempseries.AxisIndex - 1];
			}
			
			// P holds the top edge and P2 the base edge of the band, one point per item.
			PointF[] P = new PointF[tempseries.items.Count];
			PointF[] P2 = new PointF[tempseries.items.Count];
			// Four-corner side faces for the 3D view: PBot2 at the first item and PBot at the last
			// item. Corners 0 and 1 are set on the front pass and corners 2 and 3 on the back
			// pass.
			PointF[] PBot = new PointF[4];
			PointF[] PBot2 = new PointF[4];

			Colors = new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);

			tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
			// The outline is half the line width, so LineWidth 4 gives a 2-pixel outline.
			tempOutLinePen.Width = tempseries.Line.LineWidth-(tempseries.Line.LineWidth/2f);
			tempPen = new Pen(Colors.GraphColorItems.MainColor);
			tempPen.DashCap = tempseries.Line.DashCap;
			tempPen.DashStyle = tempseries.Line.DashStyle;
			tempPen.EndCap = tempseries.Line.EndCap;
			tempPen.StartCap = tempseries.Line.StartCap;
			tempPen.Width = tempseries.Line.LineWidth;

			tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
			tempShadowPen.DashCap = tempseries.Line.DashCap;
			tempShadowPen.DashStyle = tempseries.Line.DashStyle;
			tempShadowPen.EndCap = tempseries.Line.EndCap;
			tempShadowPen.StartCap = tempseries.Line.StartCap;

			tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
			tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
			WhiteSol = new SolidBrush(Color.White);

			PointF[] P3 = new PointF[4];
			PointF[] P4 = new PointF[4];

			// 3D 일때 Depth 설정
			if(_seriesList.IsShow3D)
			{
				VarWidth = tempFactor.ThreeDstepDepth;
				// yd is 0 for the last series and more negative for earlier ones. For example,
				// with 3 series, column 0 gets yd = -2, so (yd-1)*VarWidth = -3*VarWidth. That
				// series is pushed 3 depths right and up, stepping the series back in depth.
				yd = ColumnIndex + 1 - _seriesList.SeriesCollection.Count;
			}
			else
			{
				// In 2D a single pass is drawn with no depth offset.
				VarWidth = 1;				
				yd = 0;
			}
			
			// Each pass z moves the points by z pixels, left and down. For a non-string X axis, x
			// moves by 2z, because z is subtracted both in x1 and when P is filled.
			for(int z=0;z<VarWidth;z++)
			{
				x=0;
				IEnumerator Ienm = tempseries.items.GetEnumerator();
				for(int i=0;i<tempseries.items.Count;i++)
				{
					if(Ienm.MoveNext())
					{
						SeriesItem item = (SeriesItem)Ienm.Current;
						if(item.Label.ForeColor == Color.Empty)item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
						// All three values go through the selected value axis' logarithmic
						// settings, including the X value.
						double v1 = ChartUtility.CheckDataValidation4(item.YValue.ToString(),Fa.Logarithmic,Fa.LogBase);
						double v2 = ChartUtility.CheckDataValidation4(item.YStartValue.ToString(),Fa.Logarithmic,Fa.LogBase);
						double v3 = ChartUtility.CheckDataValidation4(item.XValue.ToString(),Fa.Logarithmic,Fa.LogBase);
						// Pixel offset = value * UnitPixel / Interval, signed by the direction
						// flag. For example, 50 with UnitPixel 40 and Interval 10 gives 200
						// pixels.
						float xv1 = tempFactor.FlagDirectionTop*((float)v1 * (float)(Fa.UnitPixel/Fa.Interval));
						float xv2 = tempFactor.FlagDirectionTop*((float)v2 * (float)(Fa.UnitPixel/Fa.Interval));
						float xv3 = tempFactor.FlagDirectionRight*((float)v3 * (float)(tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval));

						// Scale break 일때에는 다른 방식으로 그린다.
						if(_seriesList.AxisFactor.IsScaleBreak){
							float CurrentValue = 0;
							int j = 0;
							float Old_Range_End=0;
							foreach(AxisScaleRange Range in Fa.AxisScaleRanges){
								if(j==0){
									CurrentValue+=(float)Range.RangeStart;
									Old_Range_End = (float)Range.RangeEnd;
								}
								else{
									CurrentValue+=(float)Range.RangeStart - Old_Range_End;
									Old_Range_End = (float)Range.RangeEnd;
								}

								if(item.YValue >= Range.RangeStart && item.YValue <= Range.RangeEnd){
									v1 = ChartUtility.CheckDataValidation2(CurrentValue.ToString());
									xv1 = tempFactor.FlagDirectionTop*((float)v1 * (float)(Fa.UnitPixel/Fa.Interval));
								}
								else if(item.YValue > Range.RangeEnd){
									v1 = ChartUtility.CheckDataValidation2(Convert.ToString(CurrentValue+item.YValue-Range.RangeEnd));
									xv1 = tempFactor.FlagDirectionTop*((float)v1 * (float)(Fa.UnitPixel/Fa.Interval));
								}
								j++;
							}
						}

						if(_seriesList.IsShow3D)
						{
							// A string X axis places item x at the centre of its slot. UnitPixel
							// 40 and x = 2 give 2*40 + 20 = 100 pixels from zero.
							if(tempFactor.XAxis.DataType == AxisDataType.String)
								x1 = Fa.Zero.X + (tempFactor.XAxis.UnitPixel*x+(tempFactor.XAxis.UnitPixel/2))*tempFactor.FlagDirectionRight - ((yd-1)*VarWidth);
							else
								x1 =  Fa.Zero.X + (xv3-z - ((yd-1)*VarWidth));
						}
						else
						{
							if(tempFactor.XAxis.DataType == AxisDataType.String)
								x1 = Fa.Zero.X + (tempFactor.XAxis.UnitPixel*x+(tempFactor.XAxis.UnitPixel/2))*tempFactor.FlagDirectionRight;
							else
								x1 =  Fa.Zero.X + (xv3-z);
						}

						// Screen y grows downward, so the value offset is subtracted from the zero
						// line.
						y1 = Fa.Zero.Y - (xv1-z - ((yd-1)*VarWidth));
						y2 =  Fa.Zero.Y - (xv2-z - ((yd-1)*VarWidth));
						P.SetValue(new PointF(x1-z,y1),x);
						P2.SetValue(new PointF(x1-z,y2),x);
						// Stores x1 without the per-pass x shift. Each pass overwrites it, so the
						// value from the final pass is kept.
						item.FigurePoint = new PointF(((float)x1),((float)y1));

						// Segments are drawn only from i = 1 on. The first segment therefore gets
						// the configured start cap, the last item gets the end cap, and the inner
						// joins use NoAnchor.
						if(i==1)
						{
							tempPen.StartCap = tempseries.Line.StartCap;
							tempShadowPen.StartCap = tempseries.Line.StartCap;
							tempOutLinePen.StartCap = tempseries.Line.StartCap;
						}
						else
						{
							tempPen.StartCap = LineCap.NoAnchor;
							tempShadowPen.StartCap = LineCap.NoAnchor;
							tempOutLinePen.StartCap = LineCap.NoAnchor;
						}

						if(i==tempseries.items.Count-1)
						{
							tempPen.EndCap = tempseries.Line.EndCap;
							tempShadowPen.EndCap = tempseries.Line.EndCap;
							tempOutLinePen.EndCap = tempseries.Line.EndCap;
						}
						else
						{
							tempPen.EndCap = LineCap.NoAnchor;
							tempShadowPen.EndCap = LineCap.NoAnchor;
							tempOutLinePen.EndCap = LineCap.NoAnchor;
						}
		
						// If drawing a segment throws, the catch bridges the gap with a line from
						// P[i-2] to P[i]. The bridge is styled by LineNullType and drawn only when
						// LineNullType is not Default. Failures inside the bridge are swallowed.
						try
						{
							if(i>0)
							{
								// The outline pen is used on the front and back 3D passes and for
								// a 2D LineArea. Other passes use the dark shadow pen or the main
								// pen.
								if(((_seriesList.IsShow3D && (z==0 || z==VarWidth-1)) || (!_seriesList.IsShow3D && tempseries.AreaType == AreaType.LineArea)))
								{
									if(!Single.IsNaN(P[i].Y))
									{
										g.DrawLine(tempOutLinePen,P[i-1],P[i]);
									}
								}
								else
								{
									// Line Line 그림자효과이다.
									if(!_seriesList.IsShow3D && tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2)
									{
										// The 2D shadow is translucent black, offset right and
										// down by LineWidth - 2. For example, width 5 gives a
										// 3-pixel offset.
										Pen tp = new Pen(Color.FromArgb(40,Color.Black));

										try
										{
											tp.Width = tempseries.Line.LineWidth;

											if(i==0)
											{
												tp.StartCap = tempseries.Line.StartCap;
											}

											if(i==tempseries.items.Count-1)
											{
												tp.EndCap = tempseries.Line.EndCap;
											}

											float Move = tempseries.Line.LineWidth - 2;
											// 그림자 라인을 그린다.
											g.DrawLine(tp,new PointF(P[i-1].X+Move,P[i-1].Y+Move),new PointF(P[i].X+Move,P[i].Y+Move));
										}
										finally
										{
											if(tp != null)tp.Dispose();
										}
									}

									if(tempseries.Line.AreaDesignType == AreaDesignType.Dark)
									{
										g.DrawLine(tempShadowPen,P[i-1],P[i]);
									}
									else
									{
										g.DrawLine(tempPen,P[i-1],P[i]);
									}
								}
							}
						}
						catch{
							// File Null Data Check
							try
							{
								if(tempseries.LineNullType != LineNullType.Default)
								{
									Pen np = new Pen(Color.Empty);
									if(tempseries.LineNullType == LineNullType.Dash)
										np.DashStyle = DashStyle.Dash;
									else if(tempseries.LineNullType == LineNullType.DashDot)
										np.DashStyle = DashStyle.DashDot;
									else if(tempseries.LineNullType == LineNullType.Dot)
										np.DashStyle = DashStyle.Dot;

									if((_seriesList.IsShow3D && (z==0 || z==VarWidth-1)) || (!_seriesList.IsShow3D && tempseries.AreaType == AreaType.LineArea))
									{
										np.Color = (tempseries.LineNullColor==Color.Empty)?tempOutLinePen.Color:tempseries.LineNullColor;
										np.Width = tempOutLinePen.Width;
										g.DrawLine(np,P[i-2],P[i]);
									}
									else
									{
										if(tempseries.Line.AreaDesignType == AreaDesignType.Dark)
										{
											np.Color = (tempseries.LineNullColor==Color.Empty)?tempShadowPen.Color:tempseries.LineNullColor;
											np.Width = tempShadowPen.Width;
											g.DrawLine(np,P[i-2],P[i]);
										}
										else
										{
											np.Color = (tempseries.LineNullColor==Color.Empty)?tempPen.Color:tempseries.LineNullColor;
											np.Width = tempPen.Width;
											g.DrawLine(np,P[i-2],P[i]);
										}
									}

									np.Dispose();
								}
							}
							catch
							{}
						}
						x++;
					}
				}

				// Bottom 그림을 그린다.
				if(!tempseries.HasNanData){
					// P3 becomes P followed by P2 in reverse, which closes the polygon between the
					// top and base edges.
					P3 = new PointF[P.Length*2];
					P4 = new PointF[4];
					if(z == 0 || z==VarWidth-1)
					{
						for(int i = 0;i<P.Length;i++)
						{
							PointF p = new PointF();
							// Subtracting VarWidth and adding it back with j = 1, k = 0 leaves the
							// base point at P2[i].Y on both passes.
							float tmpbot = P2[i].Y-VarWidth;
							float tmpbot2 = P2[i].Y-VarWidth;

							if(!_seriesList.IsShow3D)
							{
								p = new PointF(P[i].X,P[i].Y);
							}
							else
							{
								float j = 1;
								int k=0;

								if(z==0)
								{
									p = new PointF(P[i].X,tmpbot2 + (j*VarWidth));
							
									if(i==0){
										PBot2.SetValue(P[0],0);
										PBot2.SetValue(p,1);

									}


									if(i==P.Length-1){
										PBot.SetValue(P[P.Length-1],0);
										PBot.SetValue(p,1);
									}
								}

								if(z==VarWidth-1)
								{
									p = new PointF(P[i].X,tmpbot + ((j+k)*VarWidth));
									
									if(i==0){
										PBot2.SetValue(p,2);
										PBot2.SetValue(P[0],3);

										// The left side face is filled when the value axis faces
										// right or for a secondary axis. Otherwise only its back
										// edge is stroked.
										if(Fa.Direction == AxisDirection.Right){
											g.FillPolygon(tempShadowSol,PBot2,FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,PBot2);
										}
										else{
											// left
											if(tempseries.AxisIndex > 0)
											{
												g.FillPolygon(tempShadowSol,PBot2,FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,PBot2);
											}

											g.DrawLine(tempOutLinePen,PBot2[2],PBot2[3]);
										}

										// P4 collects the base corners from both ends on both
										// passes, forming the floor of the 3D band.
										P4.SetValue(PBot2[1],0);
										P4.SetValue(PBot2[2],1);
									}

									if(i==P.Length-1){
										PBot.SetValue(p,2);
										PBot.SetValue(P[P.Length-1],3);

										if(Fa.Direction == AxisDirection.Left)
										{
											g.FillPolygon(tempShadowSol,PBot,FillMode.Winding);
											g.DrawPolygon(tempOutLinePen,PBot);
										}
										else
										{
											if(tempseries.AxisIndex > 0)
											{
												g.FillPolygon(tempShadowSol,PBot,FillMode.Winding);
												g.DrawPolygon(tempOutLinePen,PBot);
											}
											g.DrawLine(tempOutLinePen,PBot[2],PBot[3]);
										}

										P4.SetValue(PBot[2],2);
										P4.SetValue(PBot[1],3);

										// The floor is drawn only when the X axis is at the top or
										// the axis range goes negative. With stacking, only column
										// 0 draws it, so it appears once.
										if(tempFactor.XAxis.Direction == AxisDirection.Top || Fa.MinUnitValue<0 || Fa.MaxUnitValue<0)
										{
											if(_seriesList.StackType == StackType.None)
											{
												g.DrawPolygon(tempOutLinePen,P4);
												g.FillPolygon(tempShadowSol,P4,FillMode.Winding);
											}
											else
											{
												// Stack Serise에서는 Bottom이 한 번만 표시되여 한다.
												if(ColumnIndex == 0)
												{
													g.DrawPolygon(tempOutLinePen,P4);
													g.FillPolygon(tempShadowSol,P4,FillMode.Winding);
												}
											}
										}
									}
								}
							}

							// Whatever p held above, the fill polygon always takes the top point
							// itself.
							p = new PointF(P[i].X,P[i].Y);
							
							P3.SetValue(p,i);
						}

						// P2 is appended in reverse after P. For example, with 3 items, P3[3] =
						// P2[2], P3[4] = P2[1] and P3[5] = P2[0].
						int tmpc2=P2.Length;
						for(int b = P2.Length;b>0;b--)
						{
							P3.SetValue(P2[b-1],tmpc2);
							tmpc2++;
						}
						
						if(tempseries.Line.AreaDesignType == AreaDesignType.Gradation){

							// The gradient rectangle spans from P[0] to the last point. A zero
							// width or height becomes 100, because LinearGradientBrush rejects an
							// empty rectangle.
							float wid = System.Math.Abs(P[0].X - P[P.Length-1].X);
							float hei = System.Math.Abs(P[0].Y - P[P.Length-1].Y);

							if(wid==0)wid = 100;
							if(hei==0)hei = 100;

							using(LinearGradientBrush GradientBrush = new LinearGradientBrush(
								  new RectangleF(P[0].X,P[0].Y,wid,hei),
								  Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,180,false))
							{

								if(tempseries.Line.LineAreaColors != null && tempseries.Line.LineAreaColors.Length > 1)
								{
									ColorBlend colorblend = new ColorBlend();
									colorblend.Positions = new float[tempseries.Line.LineAreaColors.Length];
				
									int count = 0;
									for(;count<colorblend.Positions.Length;)
									{
										// Color stops are evenly spaced, so three colors sit at 0,
										// 0.5 and 1.
										colorblend.Positions[count] = (float)count/(tempseries.Line.LineAreaColors.Length-1);
										count ++;
									}

									colorblend.Colors = tempseries.Line.LineAreaColors;
									GradientBrush.InterpolationColors = colorblend;

								}

								// The gradient fill is painted only on the final pass, over
								// everything drawn earlier.
								if(z == VarWidth-1)
								{
									g.FillPolygon(GradientBrush,P3,FillMode.Alternate);
								}
							}
						}
						else if(tempseries.Line.AreaDesignType == AreaDesignType.Shadow){
							// The shadow copy is shifted 2 pixels right and 2 pixels up. The gray
							// shadow is painted only in 2D, and the band is then filled over it.
							PointF[] SP = new PointF[P3.Length];
							for(int i=0;i<P3.Length;i++){
								SP.SetValue(new PointF(P3[i].X+2,P3[i].Y-2),i);
							}
							if(z == VarWidth-1)
							{
								if(!_seriesList.IsShow3D){
									using(SolidBrush tempShadowSol2 = new SolidBrush(Color.FromArgb(200,Color.Gray)))
									{
										g.FillPolygon(tempShadowSol2,SP,FillMode.Alternate);
									}
								}
								g.FillPolygon(tempSol,P3,FillMode.Alternate);
							}
						}
						else if(tempseries.Line.AreaDesignType == AreaDesignType.Dark){
							if(z == VarWidth-1)g.FillPolygon(tempShadowSol,P3,FillMode.Alternate);
						}
						else{
							if(z == VarWidth-1)
							{
								// Without LineAreaColors the main brush fills the band. Otherwise
								// the first listed color is used, with the series Transparency as
								// its alpha.
								if(tempseries.Line.LineAreaColors == null || tempseries.Line.LineAreaColors.Length < 1)
								{
									g.FillPolygon(tempSol,P3,FillMode.Winding);
								}
								else
								{
									using(SolidBrush st = new SolidBrush(Color.FromArgb(tempseries.Transparency,tempseries.Line.LineAreaColors[0])))
									{
										g.FillPolygon(st,P3,FillMode.Winding);
									}
								}
							}
						}
					}
				}


				// Graph를 그린다.				
				try
				{
					// Both edges are stroked whole. The empty catch absorbs failures such as
					// DrawLines receiving fewer than two points.
					if((_seriesList.IsShow3D && (z==0 || z==VarWidth-1)) || (!_seriesList.IsShow3D && tempseries.AreaType == AreaType.LineArea))
					{
						g.DrawLines(tempOutLinePen,P);
						g.DrawLines(tempOutLinePen,P2);
					}
					else
					{
						if(tempseries.Line.AreaDesignType == AreaDesignType.Dark)
						{
							g.DrawLines(tempShadowPen,P);
							g.DrawLines(tempShadowPen,P2);
						}
						else
						{
							g.DrawLines(tempPen,P);
							g.DrawLines(tempPen,P2);
						}
					}
				}
				catch
				{
				}

				x=0;
				IEnumerator pIenm = tempseries.items.GetEnumerator();
				for(int i=0;i<tempseries.items.Count;i++)
				{
					if(pIenm.MoveNext())
					{
						SeriesItem item = (SeriesItem)pIenm.Current;
						// The marker is a square of side Points.Width centred on the point. Width
						// 8 at (100,50) gives the square (96,46,8,8).
						RectangleF rt = new RectangleF(P[x].X-item.Points.Width/2,P[x].Y-item.Points.Width/2,item.Points.Width,item.Points.Width);

						// The marker outline comes from the item color or, if that is empty, from
						// the shadow pen. The fill always uses the main color.
						if(item.Points.Color == Color.Empty)
						{
							PenPoint = new Pen(tempShadowPen.Color);
							SolPoint = new SolidBrush(tempSol.Color);
						}
						else
						{
							PenPoint = new Pen(item.Points.Color);
							SolPoint = new SolidBrush(tempSol.Color);
						}

						PenPoint.Width = tempOutLinePen.Width;

						// Hidden items still get their PenPoint disposed below.
						if(item.Visible)
						{
							try
							{
								switch(item.Points.PointType)
								{
									case PointType.Circle:
										g.DrawEllipse(PenPoint,rt);
										g.FillEllipse(WhiteSol, rt);
										break;
									case PointType.FillCircle:
										// With the 2D line shadow effect, filled circles get a
										// radial gradient from a white centre to the main color.
										if(!_seriesList.IsShow3D && tempseries.IsLineShadowEffect && tempseries.Line.LineWidth > 2)
										{
											GraphicsPath gp = new GraphicsPath(); 
											gp.AddEllipse(rt); 

											using(PathGradientBrush pgb = new PathGradientBrush(gp))
											{
												pgb.CenterColor = Color.White;
												pgb.SurroundColors = new Color[] {Colors.GraphColorItems.MainColor};
												g.DrawEllipse(PenPoint,rt);
												g.FillEllipse(pgb, rt); 
											}
										}
										else
										{
											g.DrawEllipse(PenPoint,rt);
											g.FillEllipse(SolPoint, rt);
										}
										break;
									case PointType.Rectangle:
										g.DrawRectangle(PenPoint, rt.X,rt.Y, rt.Width,rt.Height);
										g.FillRectangle(WhiteSol, rt);
										break;
									case PointType.FillRectangle:
										g.DrawRectangle(PenPoint, rt.X,rt.Y, rt.Width,rt.Height);
										g.FillRectangle(SolPoint, rt);
										break;
									case PointType.Triangle:
										PointF[] tr1 = { new PointF(rt.X+rt.Width/2, rt.Y), new PointF(rt.X, rt.Y+rt.Height),
														   new PointF(rt.X+rt.Width, rt.Y+rt.Height)};
										g.DrawPolygon(PenPoint,tr1);
										g.FillPolygon(WhiteSol, tr1);
										break;
									case PointType.FillTriangle:
										PointF[] tr2 = { new PointF(rt.X+rt.Width/2, rt.Y), new PointF(rt.X, rt.Y+rt.Height),
														   new PointF(rt.X+rt.Width, rt.Y+rt.Height)};
										g.DrawPolygon(PenPoint,tr2);
										g.FillPolygon(SolPoint, tr2);
										break;
									case PointType.Star:
										break;
									case PointType.Image:
										// The image is loaded from the PointImage path for each
										// drawn marker and centred on the point at its own size.
										if(item.Points.PointImage != null && item.Points.PointImage.Trim().Length >0){
											if(PointImage != null)PointImage.Dispose();
											PointImage = new Bitmap(item.Points.PointImage);
											g.DrawImage(PointImage,new PointF(
												rt.X+rt.Width/2-PointImage.Width/2,
												rt.Y+rt.Height/2-PointImage.Height/2));
										}
										break;
									case PointType.None:
										break;
								}
							}
							catch
							{}
						}

						PenPoint.Dispose();
						x++;
					}
				}

				// Balloons are placed only on the final pass, centred on that pass' points. The
				// Graphics returned by the balloon drawer replaces g.
				if(z == VarWidth-1)
				{
					IEnumerator BIenm = tempseries.items.GetEnumerator();
					for(int i=0;i<tempseries.items.Count;i++)
					{
						if(BIenm.MoveNext())
						{
							SeriesItem item = (SeriesItem)BIenm.Current;
							RectangleF rt = new RectangleF(P[i].X-item.Points.Width/2,P[i].Y-item.Points.Width/2,item.Points.Width,item.Points.Width);

							// Balloon을 그린다.
							if(item.Balloon != null)
							{
								item.Balloon.X = rt.Left+(rt.Width/2f);
								item.Balloon.Y = rt.Top+(rt.Height/2f);

								BallonoDrawer BDraw = new BallonoDrawer(item.Balloon);
								g = BDraw.DrawBalloon(g);
							}
						}
					}
				}
			}
			return g;
		}

		/// <summary>
		/// Releases the pens, brushes and marker image kept in fields after drawing. Each one is
		/// checked for null, so Dispose also works before any DrawGraph call.
		/// </summary>
		public override void Dispose()
		{
			if(tempOutLinePen != null)tempOutLinePen.Dispose();
			if(tempPen != null)tempPen.Dispose();
			if(SolPoint != null)SolPoint.Dispose();
			if(PenPoint != null)PenPoint.Dispose();
			if(tempShadowPen != null)tempShadowPen.Dispose();
			if(tempSol != null)tempSol.Dispose();
			if(tempShadowSol != null)tempShadowSol.Dispose();
			if(WhiteSol != null)WhiteSol.Dispose();
			if(PointImage != null)PointImage.Dispose();
		}

		/// <summary>
		/// Returns the axis factors captured by the most recent DrawGraph call, or null before the
		/// first call.
		/// </summary>
		public AxisFactors TempFactor
		{
			get{
				return this.tempFactor;
			}
		}
	}
}
