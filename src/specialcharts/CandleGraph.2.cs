/*
 * Draws one series as candlesticks on a vertical coordinate chart. For each item DrawGraph turns
 * YValue, YStartValue, HighValue and LowValue into pixel offsets from the zero line. It places the
 * candle by category slot or by date and remaps the offsets through any Y-axis scale-break ranges.
 * It then draws the high-low wick and the body in the plus, minus or doji candle color, and stores
 * the body rectangle. A final pass places and draws balloons from those rectangles; GetVarWidth
 * reads tempFactor, so it runs only after DrawGraph has set it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Drarevex.specialcharts
{
	/// <summary>
	/// Summary description for CandleGraph.
	/// </summary>
	internal sealed class CandleGraph : BaseGraph, ICoordinate
	{
		
		/// <summary>
		/// Captured from the series list at the start of each DrawGraph and exposed through
		/// TempFactor; it is null until then.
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

		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			this.tempFactor = this._seriesList.AxisFactor;
			
			
			Axis axis = tempFactor.YAxis;
			int j = 0;
			
			float xpos = 0;
			float ypos = 0;

			// Holds one body rectangle per item, in item order; the balloon pass reads them back
			// by the same index.
			RectangleF[] recs = new RectangleF[tempseries.items.Count];


			j = 0;

			// With breakSplit at 1 the pass loop runs once with s = 0, so the first branch below
			// draws the bodies and the balloon pass runs on that same pass.
			float breakSplit = 1;

			PointF[] pointa = new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] pointb = new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] pointc = new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] pointd = new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] pointe = new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] pointf = new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] pointg = new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] pointh = new PointF[this.tempFactor.XAxis.itemCount];

			for(int s = 0; s < breakSplit; s++)
			{
				j = 0;


				IEnumerator object_ienum = tempseries.items.GetEnumerator();
				for(int i=0;i<tempseries.items.Count;i++)
				{
					if(object_ienum.MoveNext())
					{
						SeriesItem item = (SeriesItem)object_ienum.Current ;
						// Items without their own color use SeriesColor, which by now may hold the
						// previous candle's color set further down.
						if(item.ItemColor == Color.Empty)
						{
							Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex,
								this._seriesList.PaletteType);	
						}
						else
						{
							Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex,
								this._seriesList.PaletteType);	
						}

						//레이블칼라가 등록안되면 등록되게..
						if(item.Label.ForeColor == Color.Empty) 
							item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

						// GetVarWidth also writes the width to the series column, so that column
						// ends with the last item's width.
						float width = this.GetVarWidth(1,item);

						// Storing the width on the item means a Custom item that had no width uses
						// this computed value as its custom width on later draws.
						item.Column.Width = width;


						String ystr = ChartUtility.CheckDataValidation(item.YValue.ToString());
						String ystr1 = ChartUtility.CheckDataValidation(item.YStartValue.ToString());
						String ystr2 = ChartUtility.CheckDataValidation(item.HighValue.ToString());
						String ystr3 = ChartUtility.CheckDataValidation(item.LowValue.ToString());
						// Offset in pixels is the value times UnitPixel / Interval, signed by
						// FlagDirectionTop. Example: UnitPixel 40 and Interval 20 give 2 pixels
						// per unit, so a YValue of 50 sits 100 pixels from zero.
						float ypos1 = this.tempFactor.FlagDirectionTop * 
							(Single.Parse(ystr) * (float)( axis.UnitPixel / axis.Interval));
					
						float ypos2 = this.tempFactor.FlagDirectionTop * 
							(Single.Parse(ystr1) * (float)( axis.UnitPixel / axis.Interval));

						float ypos3 = this.tempFactor.FlagDirectionTop * 
							(Single.Parse(ystr2) * (float)( axis.UnitPixel / axis.Interval));

						float ypos4 = this.tempFactor.FlagDirectionTop * 
							(Single.Parse(ystr3) * (float)( axis.UnitPixel / axis.Interval));
						
						float newpos = 0;
						String str1 = "";
						str1 = "";

						// newpos is set only on date X axes; other axis types leave it at 0.
						if( this.tempFactor.XAxis.DataType == AxisDataType.DateTime)
						{
							DateTime temp = item.XDateTimeValue;
							str1 = ChartUtility.CheckDateTimeDataValidation(temp.ToString());
							
							
							TimeSpan sp = DateTime.Parse(str1) - this.tempFactor.XAxis.MinUnitDateTimeValue;

							// Day axes count whole days from MinUnitDateTimeValue; other date
							// types count minutes, with Interval in the same unit.
							if(this.tempFactor.XAxis.DateType == DateType.Day)
							{
								newpos = this.tempFactor.FlagDirectionRight * 
									( (sp.Days) * (float)(this.tempFactor.XAxis.UnitPixel / this.tempFactor.XAxis.Interval));
							}
							else
							{
								newpos = this.tempFactor.FlagDirectionRight * 
									(((sp.Days * 24 * 60) + (sp.Hours * 60) + (sp.Minutes)) * (float)(this.tempFactor.XAxis.UnitPixel / this.tempFactor.XAxis.Interval));
							}

							// With month or quarter labels, each earlier whole month adds one
							// UnitPixel and the item's own month adds Day / days-in-month of one.
							// Example: a minimum of 1 January and an item on 15 March give 2 ×
							// UnitPixel + 15/31 × UnitPixel.
							if(this._seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Month
								|| this._seriesList.AxisFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Quarter)
							{
								TimeSpan sp1 = item.XDateTimeValue - this.tempFactor.XAxis.MinUnitDateTimeValue;
								temp = item.XDateTimeValue;
								DateTime d1 = new DateTime(temp.Year,temp.Month,1);
								DateTime d2 = d1.AddMonths(1);
								DateTime d3 = d2.AddDays(-1);
								newpos = 0;
								for(DateTime date = this.tempFactor.XAxis.MinUnitDateTimeValue;date < d3;date = date.AddMonths(1))
								{
									if(date.Month != d3.Month || date.Year != d3.Year)	// 표시해야 할 날짜와 같은 월이 아닐 때
									{
										newpos += this.tempFactor.FlagDirectionRight * (float)(this.tempFactor.XAxis.UnitPixel);
									}
									else
									{
										d1 = new DateTime(date.Year,date.Month,1);
										d2 = d1.AddMonths(1);
										d3 = d2.AddDays(-1);
										newpos += this.tempFactor.FlagDirectionRight *  ((temp.Day)
											*(float)(this.tempFactor.XAxis.UnitPixel / d3.Day));
									}
								}
							}
						}
						


						// With a scale break the YValue end and the open, high and low ends are
						// remapped.
						if(_seriesList.AxisFactor.IsScaleBreak)
						{
							float val = 0;
							int countBreakRange = 0;
							float beforeendvalue = 0;
							// val is where this range starts once earlier ranges are collapsed:
							// the first start plus each gap from a range end to the next start. A
							// value inside a range maps to val, and a value above it to val plus
							// its excess over the range end. Ranges are walked in list order and
							// later matches overwrite earlier ones. Example: ranges 100–200 and
							// 300–400 map 350 to 200 and 250 to 150.
							foreach(AxisScaleRange scaleRange in axis.AxisScaleRanges)
							{
								if(countBreakRange == 0)
								{
									val = val + (float)scaleRange.RangeStart;
									beforeendvalue = (float)scaleRange.RangeEnd;
									
								}
								else
								{
									val = val + ((float)scaleRange.RangeStart - beforeendvalue);
									beforeendvalue = (float)scaleRange.RangeEnd;
								}
								if(item.YValue >= scaleRange.RangeStart && item.YValue <= scaleRange.RangeEnd)
								{
									ystr = ChartUtility.CheckDataValidation(val.ToString());
									ypos1 = this.tempFactor.FlagDirectionTop * 
										(Single.Parse(ystr) * (float)( axis.UnitPixel / axis.Interval));
								}
								else if(item.YValue > scaleRange.RangeEnd)
								{
									ystr = ChartUtility.CheckDataValidation(Convert.ToString(val + item.YValue - scaleRange.RangeEnd));
									ypos1 = this.tempFactor.FlagDirectionTop *
										(Single.Parse(ystr) * (float)( axis.UnitPixel / axis.Interval));
								}
								// The open, high and low ends are remapped the same way; an end below this range keeps its position.
								float Remap(double end, float pos)
								{
									if(end >= scaleRange.RangeStart && end <= scaleRange.RangeEnd) return this.tempFactor.FlagDirectionTop * val * (float)( axis.UnitPixel / axis.Interval);
									if(end > scaleRange.RangeEnd) return this.tempFactor.FlagDirectionTop * (val + (float)(end - scaleRange.RangeEnd)) * (float)( axis.UnitPixel / axis.Interval);
									return pos;
								}
								ypos2 = Remap(item.YStartValue, ypos2);
								ypos3 = Remap(item.HighValue, ypos3);
								ypos4 = Remap(item.LowValue, ypos4);
								
								countBreakRange ++;
							}
						}

						
						
						
						SizeF size = new SizeF();
						// Body height is the gap between the YValue and YStartValue offsets; equal
						// offsets give a 1-pixel body and mark the item as a doji.
						size = new SizeF(width,Math.Abs(ypos1 - ypos2) );
						if(ypos1 == ypos2)
						{
							size = new SizeF(width,1);
							item.IsDojiType = true;
						}
						else
						{
							item.IsDojiType = false;
						}

						RectangleF myrect = new RectangleF();
						if( this.tempFactor.XAxis.DataType == AxisDataType.String)
						{
							// String axes center the candle in slot j. Example: UnitPixel 40, j of
							// 2, width 10 and FlagDirectionRight 1 put its left edge 95 pixels
							// from XMinus.X.
							xpos = this.tempFactor.XMinus.X + ((this.tempFactor.XAxis.UnitPixel * j) + (this.tempFactor.XAxis.UnitPixel / 2)) * tempFactor.FlagDirectionRight - (width / 2);

						}
						else
						{
							// The pass index s shifts the candle left by s pixels, and there is no
							// shift while s is 0.
							xpos = this.tempFactor.XMinus.X + (newpos - s) - (width / 2);
						}


						// The body's top comes from the larger of the two offsets. The series'
						// SeriesColor is overwritten with the plus, minus or doji color and keeps
						// the last candle's color after drawing.
						if(ypos1 > ypos2)
						{
							ypos = tempFactor.Zero.Y - ypos1;
							tempseries.SeriesColor = tempseries.SeriesPlusCandleColor;
						}
						else if(ypos1 < ypos2)
						{
							ypos = tempFactor.Zero.Y - ypos2;
							tempseries.SeriesColor = tempseries.SeriesMinusCandleColor;
						}
						else
						{
							ypos = tempFactor.Zero.Y - ypos1;
							tempseries.SeriesColor = tempseries.SeriesDojiCandleColor;
						}

						Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex,
							this._seriesList.PaletteType);
						// These brushes and pens are fields, and Dispose releases them: the last candle's
						// here, and this one's after the draw.
						Dispose();
						tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
						tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
						tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
						tempShadowPen.DashCap = tempseries.Line.DashCap;
						tempShadowPen.DashStyle = tempseries.Line.DashStyle;
						tempShadowPen.EndCap = tempseries.Line.EndCap;
						tempShadowPen.StartCap = tempseries.Line.StartCap;
						tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
						
						// The wick runs from high to the YValue point and from there to low, at
						// the body's horizontal center; it is drawn before the body so the body
						// covers the overlapping part.
						PointF pointx = new PointF(xpos + (size.Width / 2), tempFactor.Zero.Y- ypos3 );
						PointF pointy = new PointF(xpos + (size.Width / 2), tempFactor.Zero.Y- ypos1 );
						PointF pointz = new PointF(xpos + (size.Width / 2), tempFactor.Zero.Y- ypos1 );
						PointF pointw = new PointF(xpos + (size.Width / 2), tempFactor.Zero.Y- ypos4 );
						Pen penm = new Pen(tempseries.SeriesColor);
						try
						{
							g.SmoothingMode = SmoothingMode.Default;
							g.DrawLine(penm,pointx,pointy);
							g.DrawLine(penm,pointz,pointw);
							
						}
						finally
						{
							if( penm != null )
								penm.Dispose();
						}

						myrect = new RectangleF(new PointF(xpos,ypos),size);
						item.FigurePoint = new PointF(xpos, ypos);
				
						

						recs.SetValue(myrect,j);

						if(s == 0)
						{
							if(item.Column.DesignType == AreaDesignType.Default)
							{
								g.FillRectangle(tempSol,recs[j]);
							}else if(item.Column.DesignType == AreaDesignType.Gradation)
							{
								// An exception while building the gradient brush, such as for a
								// zero-width rectangle, is swallowed and the body is left unfilled
								// before its outline is drawn.
								try
								{
									using(LinearGradientBrush br = new LinearGradientBrush(recs[j],
										Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,90))
										g.FillRectangle(br,recs[j]);
								}
								catch
								{}
							}
							else if(item.Column.DesignType == AreaDesignType.Dark)
							{
								g.FillRectangle(tempShadowSol,recs[j]);
							}
							else if(item.Column.DesignType == AreaDesignType.Shadow)
							{
								// The shadow is offset 3 pixels right and down in translucent
								// black and is drawn only without 3D, before the body so the body
								// sits on top.
								if( !this._seriesList.IsShow3D )
								{
									RectangleF shadow = new RectangleF(recs[j].X+3,recs[j].Y+3,recs[j].Width,recs[j].Height);
									SolidBrush ShadowBrush = new SolidBrush(Color.FromArgb(90,Color.Black));
									try
									{
										g.FillRectangle(ShadowBrush,shadow);
									}
									finally
									{
										if (ShadowBrush != null)
											ShadowBrush.Dispose();
									}
								}
								g.FillRectangle(tempSol,recs[j]);
							}
							g.DrawRectangle(tempOutLinePen,recs[j].X,recs[j].Y,recs[j].Width,recs[j].Height);
							
						}
						else if(s == breakSplit - 1)
						{
							if(item.Column.DesignType == AreaDesignType.Default)
							{
								g.FillRectangle(tempSol,recs[j]);
							}else if(item.Column.DesignType == AreaDesignType.Gradation)
							{
								try
								{
									using(LinearGradientBrush br = new LinearGradientBrush(recs[j],
										Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,90))
										g.FillRectangle(br,recs[j]);
								}
								catch
								{}
							}
							else if(item.Column.DesignType == AreaDesignType.Dark)
							{
								g.FillRectangle(tempShadowSol,recs[j]);
							}
							else if(item.Column.DesignType == AreaDesignType.Shadow)
							{
								if( !this._seriesList.IsShow3D )
								{
									RectangleF shadow = new RectangleF(recs[j].X+3,recs[j].Y+3,recs[j].Width,recs[j].Height);
									SolidBrush ShadowBrush = new SolidBrush(Color.FromArgb(90,Color.Black));
									try
									{
										g.FillRectangle(ShadowBrush,shadow);
									}
									finally
									{
										if (ShadowBrush != null)
											ShadowBrush.Dispose();
									}
								}
								g.FillRectangle(tempSol,recs[j]);
							}
							g.DrawRectangle(tempOutLinePen,recs[j].X,recs[j].Y,recs[j].Width,recs[j].Height);
						}
						else
						{
							g.DrawRectangle(tempShadowPen,recs[j].X,recs[j].Y,recs[j].Width,recs[j].Height);
						}

						j++;
					}
				}
				// Balloons are placed once all bodies exist; recs[i] matches item i because j
				// advanced with every item.
				if(s == breakSplit - 1)
				{
					IEnumerator object_ienum_ = tempseries.items.GetEnumerator();
					for(int i=0;i<tempseries.items.Count;i++)
					{
						if(object_ienum_.MoveNext())
						{
							SeriesItem item = (SeriesItem)object_ienum_.Current ;
							if (item.Balloon != null)
							{			
								item.Balloon.X = recs[i].Left + recs[i].Width / 2;
								// A balloon sits on the top edge for a non-negative value on a
								// bottom X axis or a negative value on a top X axis, and on the
								// bottom edge in the other two cases; any other direction uses the
								// top.
								if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
								{
									item.Balloon.Y = recs[i].Top;
								}
								else if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
								{
									item.Balloon.Y = recs[i].Bottom;
								}
								else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
								{
									item.Balloon.Y = recs[i].Bottom;
								}
								else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
								{
									item.Balloon.Y = recs[i].Top;
								}
								else
								{
									item.Balloon.Y = recs[i].Top;
								}

								BallonoDrawer balloon = new BallonoDrawer(item.Balloon);
								// The drawer returns the Graphics to use next, which replaces g
								// and is what DrawGraph returns.
								g = balloon.DrawBalloon(g);
							}
						}
					}
				}
			}

			return g;
		}

		/// <summary>
		/// 개별항목 너비를 리턴하는 메소드.
		/// </summary>
		/// <param name="valCount"></param>
		/// <param name="item"></param>
		/// <returns></returns>
		private float GetVarWidth(int valCount, SeriesItem item)
		{
			// A custom width is used only when positive; a Custom item with no width falls through
			// to the computed half-unit width.
			if( item.Column.Width > 0 && item.Column.WidthType == ColumnWidthType.Custom )
			{
				return item.Column.Width;
			}

			float s = 0;
			// Width is half of one unit's pixels divided by valCount, where a unit on date and
			// number axes is UnitPixel / Interval. Example: UnitPixel 40, Interval 1 and valCount
			// 1 give 20. Default caps this at StockColumnValueRecWidth, Dynamic keeps it, and
			// Tight uses 40 - 2 = 38.
			float UnitPixel = this.tempFactor.XAxis.UnitPixel;
			if(tempFactor.XAxis.DataType == AxisDataType.DateTime || tempFactor.XAxis.DataType == AxisDataType.Number)
			{
				UnitPixel = (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval);
			}
			int allcount = valCount;
			s = UnitPixel * 1 / 2 / allcount;
			if( item.Column.WidthType == ColumnWidthType.Default)
			{
				if(s > Figures.StockColumnValueRecWidth)
				{
					s = Figures.StockColumnValueRecWidth;
				}
			}
			else if( item.Column.WidthType == ColumnWidthType.Dynamic )
			{

			}
			else if( item.Column.WidthType == ColumnWidthType.Tight )
			{
				s = (UnitPixel / allcount) - 2;
			}
			this.tempseries.Column.Width = s;
			
			return s;
		}

		/// <summary>
		/// DrawGraph 메소드에서 사용된 그래픽 객체들 제거
		/// </summary>
		public override void Dispose()
		{
			// Each of the four field brushes and pens is released if present; DrawGraph also calls
			// this for every candle, so it runs many times per draw.
			if (tempOutLinePen != null)
				tempOutLinePen.Dispose();

			if (tempShadowPen != null)
				tempShadowPen.Dispose();

			if (tempSol != null)
				tempSol.Dispose();
			
			if (tempShadowSol != null)
				tempShadowSol.Dispose();
		}

		public AxisFactors TempFactor
		{
			get{	return this.tempFactor;	}
		}
		
	}
}
