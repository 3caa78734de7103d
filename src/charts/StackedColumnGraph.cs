/*
 * Draws a stacked column chart onto the Graphics g, one data index at a time. DrawGraph draws only
 * on the call with column index 0. On that call it finds the longest series and calls DrawGraph2
 * for each index, in the order set by the Y axis direction. DrawGraph2 walks every series and
 * handles those of StackedColumn or None type. For each, it converts the value to a pixel height
 * and stacks it on the running totals PreStackarr (pixels) and PreStackarrSB (data values). It
 * then draws the face, any 3D depth layers, the balloon and an optional stack sum. GetVarWidth
 * sizes each column, and Dispose releases the pens and brushes that stay in fields after drawing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web;
using System.Globalization;

namespace Drarevex.charts
{
	/// <summary>
	/// 処理概要	：積上棒グラフの作成を行います。
	/// 備考			：なし
	/// </summary>
	class StackedColumnGraph : BaseGraph, ICoordinate
	{
		/// <summary>
		/// Axis layout captured at the start of DrawGraph; TempFactor returns it, and it stays null
		/// until DrawGraph has run.
		/// </summary>
		AxisFactors tempFactor;
		/// <summary>
		/// One plus the number of series whose chart type name lacks "stack"; in 3D it shifts every
		/// stacked column right and up by this many depth steps.
		/// </summary>
		private int temp3dStackedrate = 1;
		/// <summary>
		/// Reset to 0 before each DrawGraph2 call; DrawGraph2 counts series with its own parameter
		/// copy.
		/// </summary>
		private int seriesCount;
		private int columnIndex;
		/// <summary>
		/// Slot of this stack among the side-by-side columns of one X item, used only for the 2D X
		/// position.
		/// </summary>
		private int samecomunidx;

        /// <summary>
        /// CoordinateType を取得します。
        /// </summary>
        /// <returns>Coordinate</returns>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}
        /// <summary>
        /// CoordinativeDirection を取得します。
        /// </summary>
        /// <returns>Vertical</returns>
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Vertical;
		}

        /// <summary>
        /// 積上棒グラフを描画します。
        /// </summary>
        /// <param name="ColumnIndex">系列棒グラフの番号</param>
        /// <param name="SameColumnIndex">同一系列棒グラフの番号</param>
        /// <returns>Graphic</returns>
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			tempFactor = this._seriesList.AxisFactor;
 
		    this.columnIndex = ColumnIndex;
		    this.samecomunidx = SameColumnIndex;

			int tempChartTypeCol =0;
			foreach(Series tempSeries in this._seriesList.SeriesCollection)
			{
				// Matches on the lower-cased type name, so Column and Line are counted but
				// StackedColumn is not. For example, Column, StackedColumn and Line give 2, so
				// temp3dStackedrate becomes 3.
				if (tempSeries.ChartType.ToString().ToLower().IndexOf("stack")<=-1)
				{
					tempChartTypeCol+=1;
				}
			}

			this.temp3dStackedrate=1+tempChartTypeCol;

			// Every stacked series is drawn in the single pass for index 0, so later column
			// indexes get back the Graphics without further drawing.
			if(ColumnIndex != 0)
			{
				return g;
			}

			else
			{
				int dataCount = 0;
				IEnumerator objEnum = this._seriesList.SeriesCollection.GetEnumerator();			
				
				// Leaves dataCount at the largest item count of any series, so shorter series
				// simply fail their item lookup later.
				for(int i=0;i<this._seriesList.SeriesCollection.Count;i++)
				{
					if(objEnum.MoveNext())
					{
						Series tempSeries	= ((Series)objEnum.Current);
						
						if(dataCount <= tempSeries.items.Count)
						{
							dataCount			= tempSeries.items.Count;
						}
					}
				}

				// Left draws indexes in ascending order and Right draws them in descending order,
				// which changes which stacks paint over their neighbours; any other direction
				// draws nothing.
				if(this.tempFactor.YAxis.Direction == AxisDirection.Left)
				{
					for(int valCount = 0;valCount < dataCount ; valCount++)
					{						
						this.seriesCount = 0;
						this.DrawGraph2(valCount,this.seriesCount);
					}
				}
				else if(this.tempFactor.YAxis.Direction == AxisDirection.Right)
				{					
					for(int valCount = (dataCount -1); valCount >= 0 ; valCount--)
					{						
						this.seriesCount = 0;
						this.DrawGraph2(valCount,this.seriesCount);
					}
				}
			}

			return g;
		}
        /// <summary>
        /// 積上棒グラフを描画します。
        /// </summary>
        /// <param name="valCount">データ毎の積上棒グラフの番号</param>
        /// <param name="seriesCount">データ毎の積上棒グラフの番号</param>
		private void DrawGraph2(int valCount,int seriesCount)
		{
			float columnWidth	= 0;
			float threeDDepth	= 0;
			float xPos			= 0;
			float yPos			= 0;

			//暗部用座標
			PointF point1	   = new PointF();
			PointF point2	   = new PointF();
			PointF point3	   = new PointF();
			PointF point4	   = new PointF();
			PointF point5	   = new PointF();
			PointF point6	   = new PointF();
            PointF point7 = new PointF();
            PointF point8 = new PointF();
			//Recycle用
			RectangleF [] fixRect	= null;
			
			// In 2D the loop below runs one layer (j = 0); in 3D it runs ThreeDstepDepth layers,
			// each offset by one more pixel.
			if(this._seriesList.IsShow3D)
			{
				threeDDepth = this.tempFactor.ThreeDstepDepth;
			}
			else
			{
				threeDDepth = 1;
			}

			// Corner arrays indexed by data index, sized by the X axis item count; an index beyond
			// it throws inside the try below and that layer is skipped.
			PointF[] rpoint1		= new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] rpoint2		= new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] rpoint3		= new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] rpoint4		= new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] rpoint5		= new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] rpoint6		= new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] rpoint7		= new PointF[this.tempFactor.XAxis.itemCount];
			PointF[] rpoint8		= new PointF[this.tempFactor.XAxis.itemCount];

			// ccount is the number of side-by-side column slots per X item, and it is counted only
			// when axis items exist. Each plain column-like series takes one slot. All other
			// series together take one extra slot, unless StackType is UniverseStack.
			int ccount				= 0;
			if(this._seriesList.AxisFactor.AxisItems.Count > 0)
			{
				bool tempCol		= false;
				IEnumerator objEnum = this._seriesList.SeriesCollection.GetEnumerator();			
				
				for(int i=0;i<this._seriesList.SeriesCollection.Count;i++)
				{
					if(objEnum.MoveNext())
					{
						Series ser = ((Series)objEnum.Current);
						if ( ser.ChartType == ChartType.Circular || 
							ser.ChartType == ChartType.Column || 
							ser.ChartType == ChartType.Cone ||
							ser.ChartType == ChartType.ImageBar ||
							ser.ChartType == ChartType.ErrorBar ||
							ser.ChartType == ChartType.PylamidColumn
							)
						{
							ccount				+= 1;
						}			
						else
						{
							if(this._seriesList.StackType != StackType.UniverseStack)
							{
								if(this._seriesList.AxisFactor.AxisItems.Count > 0)
								{
									if(tempCol == false)
									{
										//積上方式:系列新規+積上系列
										ccount				+= 1;
									}
									tempCol				= true;
								}
							}
						}
					}
				}
			}


			foreach(Series series in this._seriesList.SeriesCollection)
			{
				// Rebuilt for each series and sized to its item count; only the entry at valCount
				// is filled and read.
				fixRect				= new RectangleF[series.items.Count];

				if(series.ChartType == ChartType.StackedColumn || series.ChartType == ChartType.None)
				{
					// j is the depth layer. The running totals are advanced only on the last
					// layer, so every layer of one series starts from the same base.
					for(float j =0 ; j < threeDDepth ; j++)
					{
						try
						{
							// A series with fewer items than valCount throws here; the empty catch
							// then skips this layer of that series.
							SeriesItem item		= (SeriesItem)series.items[valCount];

							if(item.ItemColor == Color.Empty)
							{
								// seriesCount is passed with the colour, so the palette can vary
								// by series position; an item colour overrides the series colour.
								this.Colors = new GraphColor(series.SeriesColor, series.Transparency, seriesCount, this._seriesList.PaletteType);
							}
							else
							{
								this.Colors = new GraphColor(item.ItemColor, series.Transparency, seriesCount, this._seriesList.PaletteType);
							}
						
							
							if(item.Label.ForeColor == Color.Empty)
							{
								item.Label.ForeColor	= this.Colors.GraphColorItems.OutLineColor;
							}

							// ccount is passed as the slot count, so the width shrinks as more
							// columns share an X item.
							columnWidth		= this.GetVarWidth(ccount,item);
                            //最終描画棒
                            item.Column.Width = columnWidth;

							// Pens and brushes live in fields, so the previous layer's set is
							// released before a new one is made; the last set is freed by Dispose.
							if(this.tempOutLinePen != null) this.tempOutLinePen.Dispose();
							if(this.tempShadowPen != null) this.tempShadowPen.Dispose();
							if(this.tempSol != null) this.tempSol.Dispose();
							if(this.tempShadowSol != null) this.tempShadowSol.Dispose();
							if(this.tempseries.Column.Line.LineColor == System.Drawing.Color.Empty)
							{
								this.tempOutLinePen		= new System.Drawing.Pen(this.Colors.GraphColorItems.OutLineColor);
							}
							else
							{
								this.tempOutLinePen		= new System.Drawing.Pen(this.tempseries.Column.Line.LineColor);
							}
							this.tempOutLinePen.DashCap		= this.tempseries.Column.Line.DashCap;
							this.tempOutLinePen.DashStyle	= this.tempseries.Column.Line.DashStyle;
							this.tempOutLinePen.EndCap		= this.tempseries.Column.Line.EndCap;
							this.tempOutLinePen.StartCap	= this.tempseries.Column.Line.StartCap;
							this.tempOutLinePen.Width		= this.tempseries.Column.Line.LineWidth;

							this.tempShadowPen		= new System.Drawing.Pen(this.Colors.GraphColorItems.ShadowColor);
							this.tempSol			= new System.Drawing.SolidBrush(this.Colors.GraphColorItems.MainColor);
							this.tempShadowSol		= new System.Drawing.SolidBrush(this.Colors.GraphColorItems.ShadowColor);

							// A value that fails validation becomes 0 and adds no height. For
							// example, 50 with UnitPixel 40 and Interval 10 gives 50 * 4 = 200 px,
							// signed by FlagDirectionTop.
							string value = ChartUtility.CheckDataValidation(item.YValue.ToString());
							if (value == "NaN")
							{
                                value = "0";
							}
							float	height		= this.tempFactor.FlagDirectionTop * (float.Parse(value) * (float)(this.tempFactor.YAxis.UnitPixel/ this.tempFactor.YAxis.Interval));

							// With scale breaks, yval is the stack top after this item and
							// newStart adds up range starts minus earlier range ends. Each range
							// the stack top reaches or passes rewrites height, so the last
							// matching range decides.
							if(this._seriesList.AxisFactor.IsScaleBreak)
							{
								float newStart = 0;
								int newFlg = 0;
								float newEnd = 0;
								double prestackarrsb = this.PreStackarrSB[valCount]; //前積み上げSumBreak 
								double yval = this.PreStackarrSB[valCount] + item.YValue;

								foreach(AxisScaleRange tempAxisScaleRange in tempFactor.YAxis.AxisScaleRanges)
								{
									if (newFlg == 0)
									{
										newStart += (float)tempAxisScaleRange.RangeStart;
										newEnd = (float)tempAxisScaleRange.RangeEnd;
									}
									else 
									{
										newStart += ((float)tempAxisScaleRange.RangeStart - newEnd);
										newEnd = (float)tempAxisScaleRange.RangeEnd;
									}
									if (yval >= tempAxisScaleRange.RangeStart && yval <= tempAxisScaleRange.RangeEnd)
									{
										value = ChartUtility.CheckDataValidation((newStart - prestackarrsb ).ToString());
										height	= this.tempFactor.FlagDirectionTop * (float.Parse(value) * (float)(this.tempFactor.YAxis.UnitPixel/ this.tempFactor.YAxis.Interval));

										//積み上げ開始の値が１区切りに入っていた場合の処理
										if(prestackarrsb >= tempAxisScaleRange.RangeStart && prestackarrsb <= tempAxisScaleRange.RangeEnd)
										{
											height = 0;
										}
									}
										//その区切りでは収まり切らない場合の処理
									else if (yval > tempAxisScaleRange.RangeEnd)
									{
										value = ChartUtility.CheckDataValidation((yval - tempAxisScaleRange.RangeEnd).ToString());
										height	= this.tempFactor.FlagDirectionTop * (float.Parse(value) * (float)(this.tempFactor.YAxis.UnitPixel/ this.tempFactor.YAxis.Interval));
									}
							
									newFlg ++;
								}
							}

							// Adds the raw value to the data-value total once per series, after
							// all depth layers, so the next series stacks from the new sum.
							if(j == (threeDDepth -1))
							{
								this.PreStackarrSB[valCount] +=  item.YValue;
							}
							int flg = 1 ;
							// Rectangle sizes must be positive, so a negative height is flipped
							// here and the sign is handled by choosing yPos.
							if(height < 0)
							{
								flg = -1;
							}

							SizeF size	= new SizeF(columnWidth,height*flg);

							RectangleF rect = new Rectangle();

							if(this._seriesList.IsShow3D)
							{
								// columnIndex is always 0 here, so the last term moves the column
								// right by temp3dStackedrate * depth. For example, rate 3 and
								// depth 5 give 15 px. Each layer j also moves one pixel left.
								xPos	= this.tempFactor.Zero.X + ((this.tempFactor.XAxis.UnitPixel * valCount) + (this.tempFactor.XAxis.UnitPixel/2)) * this.tempFactor.FlagDirectionRight - j - (columnWidth/2) - (this.columnIndex - temp3dStackedrate)*threeDDepth;

								//3DのZ位置のY座標の場合分け　+−
								if(height >= 0)
								{
									yPos = this.tempFactor.Zero.Y - (PreStackarr[valCount] + height  - j  - (this.columnIndex - temp3dStackedrate)*threeDDepth) ;
								}
								else
								{
									yPos = this.tempFactor.Zero.Y - (PreStackarr[valCount]  - j  - (this.columnIndex - temp3dStackedrate)*threeDDepth) ;
								}

								if(j == (threeDDepth -1))
								{
									PreStackarr[valCount] += height;
								}

								rect	= new RectangleF(new PointF(xPos,yPos),size);
							}
							else
							{
								if(this._seriesList.AxisFactor.AxisItems.Count == 0)
								{
									xPos = this.tempFactor.XMinus.X + ((this.tempFactor.XAxis.UnitPixel * valCount)+ (this.tempFactor.XAxis.UnitPixel/2))* this.tempFactor.FlagDirectionRight - (columnWidth/2);
								}
								else
								{                                    
									// Centres the group of ccount columns on the X item and places
									// this stack at slot samecomunidx. For example, UnitPixel 60,
									// valCount 2, XMinus.X 0, width 12, ccount 3 and slot 1 give
									// 150 - 18 + 12 = 144.
									xPos = this.tempFactor.XMinus.X + ((this.tempFactor.XAxis.UnitPixel * valCount)+ (this.tempFactor.XAxis.UnitPixel/2))* this.tempFactor.FlagDirectionRight - (columnWidth/2*ccount) + (this.samecomunidx*columnWidth);
								}
								//2Dの場合分け　+−
								if(height >= 0)
								{
									yPos =this.tempFactor.Zero.Y - (PreStackarr[valCount] + height );
								}
								else
								{
									yPos =this.tempFactor.Zero.Y - PreStackarr[valCount];
								}
					
								rect			= new RectangleF(new PointF(xPos,yPos),size);

								if(j == (threeDDepth -1))
								{
									PreStackarr[valCount] += height;
								}
							}
							// FigurePoint gets the rectangle's top corner for a bottom X axis and
							// yPos minus height for a top X axis; other directions leave it
							// unchanged.
							if(this.tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								item.FigurePoint = new PointF(xPos,yPos - height);
							}
							else if(this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								item.FigurePoint = new PointF(xPos,yPos);
							}
							fixRect.SetValue(rect,valCount);

							//立体を出力とき３種類の画面描画
								if (height != 0)
								{
									if (j == 0)
									{
                                        point1 = new PointF(rect.X, rect.Y);
                                        point3 = new PointF(rect.X + rect.Width, rect.Y);
                                        point5 = new PointF(rect.X + rect.Width, rect.Y + rect.Height);
                                        point7 = new PointF(rect.X, rect.Y + rect.Height);

										rpoint1.SetValue(point1,valCount);//てまえ、うえ、ひだり
										rpoint3.SetValue(point3,valCount);//てまえ、うえ、みぎ
										rpoint5.SetValue(point5,valCount);//てまえ、した、みぎ
										rpoint7.SetValue(point7,valCount);//てまえ、した、ひだり
									}
									else if (j == (threeDDepth -1))
									{
                                        point2 = new PointF(rect.X, rect.Y);
                                        point4 = new PointF(rect.X + rect.Width, rect.Y);
                                        point6 = new PointF(rect.X + rect.Width, rect.Y + rect.Height);
                                        point8 = new PointF(rect.X, rect.Y + rect.Height);

										rpoint2.SetValue(point2,valCount);//おく、うえ、ひだり
										rpoint4.SetValue(point4,valCount);//おく、うえ、みぎ
										rpoint6.SetValue(point6,valCount);//おく、した、みぎ
										rpoint8.SetValue(point8,valCount);//おく、した、ひだり
									}
								}
							if (string.IsNullOrEmpty(series.Column.ImagesBarPath))
							{
								// Layer 0 is filled and outlined, middle layers get only a
								// shadow-coloured outline, and the last layer is filled and
								// outlined again. Later layers are painted over earlier ones.
								if (j == 0)
								{
									if (item.Column.DesignType == AreaDesignType.Simple)
									{
										g.FillRectangle(this.tempSol, fixRect[valCount]);
									}

									else
									{
										if (item.Column.DesignType == AreaDesignType.Gradation)
										{
											try
											{
												// Vertical gradient from main to shadow colour; any
												// constructor or fill failure is swallowed, so that
												// face is left unfilled.
												LinearGradientBrush br2 = new LinearGradientBrush(
													fixRect[valCount],
													Colors.GraphColorItems.MainColor,
													Colors.GraphColorItems.ShadowColor,
													90);

												g.FillRectangle(br2, fixRect[valCount]);
											}
											catch
											{
											}
										}
										else if (item.Column.DesignType == AreaDesignType.Dark)
										{
											g.FillRectangle(this.tempShadowSol, fixRect[valCount]);
										}
										else if (item.Column.DesignType == AreaDesignType.Shadow)
										{
											if (this._seriesList.IsShow3D == false)
											{
												// In 2D the Shadow design first paints a
												// semi-transparent black copy offset 3 px right and
												// down, then the main fill over it.
												RectangleF _ShadowRectangle = new RectangleF(fixRect[valCount].X + 3, fixRect[valCount].Y + 3, fixRect[valCount].Width, fixRect[valCount].Height);
												using (SolidBrush temp = new SolidBrush(Color.FromArgb(90, Color.Black)))
												{
													g.FillRectangle(temp, _ShadowRectangle);
												}
											}
											g.FillRectangle(this.tempSol, fixRect[valCount]);
										}
									}
									// Thin columns of 5 px or less skip the front outline so it
									// does not cover the fill.
									if (columnWidth > 5f)
									{
										g.DrawRectangle(this.tempOutLinePen, fixRect[valCount].X, fixRect[valCount].Y, fixRect[valCount].Width, fixRect[valCount].Height);

									}
								}
								else if (j == threeDDepth - 1)
								{
									if (this._seriesList.IsShow3D)
									{
										//暗部接続
                                        g.DrawLine(this.tempOutLinePen, rpoint1[valCount], rpoint2[valCount]);
                                        g.DrawLine(this.tempOutLinePen, rpoint3[valCount], rpoint4[valCount]);
                                        g.DrawLine(this.tempOutLinePen, rpoint5[valCount], rpoint6[valCount]);
									}

									if (item.Column.DesignType == AreaDesignType.Simple)
									{
										g.FillRectangle(this.tempSol, fixRect[valCount]);
									}

									else
									{
										if (item.Column.DesignType == AreaDesignType.Gradation)
										{
											try
											{
												LinearGradientBrush br2 = new LinearGradientBrush(
													fixRect[valCount],
													Colors.GraphColorItems.MainColor,
													Colors.GraphColorItems.ShadowColor,
													90);

												g.FillRectangle(br2, fixRect[valCount]);
											}
											catch
											{
											}
										}
										else if (item.Column.DesignType == AreaDesignType.Dark)
										{
											g.FillRectangle(this.tempShadowSol, fixRect[valCount]);
										}
										else if (item.Column.DesignType == AreaDesignType.Shadow)
										{
											if (this._seriesList.IsShow3D == false)
											{
												RectangleF _ShadowRectangle = new RectangleF(fixRect[valCount].X + 3, fixRect[valCount].Y + 3, fixRect[valCount].Width, fixRect[valCount].Height);
												using (SolidBrush temp = new SolidBrush(Color.FromArgb(90, Color.Black)))
												{
													g.FillRectangle(temp, _ShadowRectangle);
												}
											}
											g.FillRectangle(this.tempSol, fixRect[valCount]);
										}
									}
									g.DrawRectangle(this.tempOutLinePen, fixRect[valCount].X, fixRect[valCount].Y, fixRect[valCount].Width, fixRect[valCount].Height);
								}
								else
								{
									g.DrawRectangle(this.tempShadowPen, fixRect[valCount].X, fixRect[valCount].Y, fixRect[valCount].Width, fixRect[valCount].Height);
								}
							}
							else
							{
								// An image bar replaces all fills; the bitmap is loaded again for
								// each layer, drawn unscaled, clipped to the column, then
								// disposed.
								Bitmap imgbar = new Bitmap(series.Column.ImagesBarPath);
								RectangleF recs = fixRect[valCount];

								Rectangle rectsoutput = new Rectangle((int)recs.X, (int)recs.Y, (int)recs.Width, (int)recs.Height);
								g.DrawImageUnscaledAndClipped(imgbar, rectsoutput);
								imgbar.Dispose();
							}
						}
						catch
						{
							
						}

						// Balloon and sum are placed once per series, after the last layer, from
						// the rectangle at valCount.
						if(j == (threeDDepth -1))
						{
							IEnumerator e = series.items.GetEnumerator();

							// Walks the item enumerator to position valCount rather than indexing
							// into the list.
							for(int i =0 ; i<series.items.Count ; i++)
							{
								if(e.MoveNext() && i == valCount)
								{
									SeriesItem item	= ((SeriesItem)e.Current);
									
									PointF tempBalloon = new PointF();

									tempBalloon.X	= fixRect[i].Left + (fixRect[i].Width/2);

									// The anchor is the outer end of the segment: its top edge for
									// a positive value on a bottom X axis, its bottom edge for a
									// top X axis, and the reverse for negative values.
									if(item.YValue >= 0 && this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
									{
										tempBalloon.Y	= fixRect[i].Top;
									}
									else if(item.YValue >= 0 && this.tempFactor.XAxis.Direction == AxisDirection.Top)
									{
										tempBalloon.Y	= fixRect[i].Bottom;
									}
									else if(item.YValue < 0 && this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
									{
										tempBalloon.Y	= fixRect[i].Bottom;
									}
									else if(item.YValue < 0 && this.tempFactor.XAxis.Direction == AxisDirection.Top)
									{
										tempBalloon.Y	= fixRect[i].Top;
									}
									else
									{
										tempBalloon.Y	= fixRect[i].Top;
									}

									if(item.Balloon != null)
									{
										item.Balloon.X = tempBalloon.X;
										item.Balloon.Y = tempBalloon.Y;
										
										BallonoDrawer balloon = new BallonoDrawer(item.Balloon);
										// The balloon drawer returns the Graphics, which replaces
										// g for all later drawing.
										this.g = balloon.DrawBalloon(this.g);
									}

									//積上グラフ合計表示
									if(seriesCount == this._seriesList.SeriesCollection.Count - 1 && this._seriesList.IsShowStackedSumFigures == true)
									{
										using(SolidBrush stackSumBrush = new SolidBrush(this._seriesList.AxisFactor.YAxis.StackedSumLabel.ForeColor))
										{
											string target = "";
											//少数点が未設定の場合
											if(this._seriesList.AxisFactor.YAxis.Decimalpoint == int.MinValue)
											{
												target = ChartUtility.GetFigureFormatString(this._seriesList.AxisFactor.YAxis.FigureFormat);
											}
											//少数点が設定されている場合
											else
											{
												target = ChartUtility.GetFigureFormatString(this._seriesList.AxisFactor.YAxis.FigureFormat) + this._seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
											}
                                          
                                            string cultureInfoName = this._seriesList.AxisFactor.YAxis.CultureInfo.Name;
                                            // The total comes from the precomputed
                                            // StackedChartSums at this index and is formatted with
                                            // the Y axis culture.
                                            string sum = this._seriesList.AxisFactor.YAxis.StackedChartSums[i].Sum.ToString(target, new CultureInfo(cultureInfoName));
										
											
											// Raises the sum 20 px above the anchor, or 30 px in
											// 3D, where the depth layers extend higher. The text
											// is centred by its measured width.
											int _sumRate = 20;
											if(this._seriesList.IsShow3D == true)
											{
												_sumRate = 30;
											}
											PointF _SumPoint = new PointF(tempBalloon.X - g.MeasureString(sum,this._seriesList.AxisFactor.YAxis.StackedSumLabel.Font).Width/2,
											tempBalloon.Y - _sumRate);

											g.DrawString(sum,this._seriesList.AxisFactor.YAxis.StackedSumLabel.Font,stackSumBrush,_SumPoint);

										}
									}

								}
							}
						}
					}
				}
				// Counts every series, drawn or not, so palette indexes and the last-series test
				// follow collection order.
				seriesCount ++;
			}
		}
		
        /// <summary>
        /// 棒の幅を取得します。
        /// </summary>
        /// <param name="valCount">データ毎の折れ線グラフの番号</param>
        /// <param name="item">各座標1項目データ</param>
        /// <returns>棒の幅</returns>
		private float GetVarWidth(int valCount,SeriesItem item)
		{
            // A positive Custom width is returned as is. Otherwise valCount is the slot count. 3D,
            // Bar, Gantt, or non-UniverseStack without axis items force the divisor to 1. A slot
            // count of 0 also uses a divisor of 1.
            if (item.Column.Width > 0 && item.Column.WidthType == ColumnWidthType.Custom)
            {
                return item.Column.Width;
            }
            
            float columnWidth   = 0;
			float xWidth		= this.tempFactor.XAxis.UnitPixel;
			int dataCount		= valCount;

			// Also forced to 1 here for Bar or Gantt on tempseries, and in 3D.
			if(this._seriesList.IsShow3D || (this.tempseries.ChartType == ChartType.Bar) || (this.tempseries.ChartType == ChartType.Gantt) || ((this._seriesList.StackType != StackType.UniverseStack) && (this._seriesList.AxisFactor.AxisItems.Count == 0)) || (dataCount == 0))
				dataCount		= 1;

			// Default width is three fifths of the X slot split among the slots. For example,
			// UnitPixel 60 and ccount 3 give 60 * 3 / 5 / 3 = 12. Other width types, including
			// Custom with a non-positive width, keep this value.
			columnWidth			= xWidth *3/5/ dataCount;

            if (item.Column.WidthType == ColumnWidthType.Dynamic)
			{
				// Dynamic widths are capped at Figures.ColumnValueRecWidth.
				if(columnWidth > Figures.ColumnValueRecWidth)
					columnWidth = Figures.ColumnValueRecWidth;					
			}
            else if(item.Column.WidthType == ColumnWidthType.Tight)
			{
				// Tight fills the slot share less 2 px (60 / 3 - 2 = 18). In 3D without axis items
				// and without UniverseStack, it becomes 7/9 of the slot instead (60 * 7 / 9 ≈
				// 46.7).
				columnWidth			= xWidth/dataCount - 2;

				if(this._seriesList.IsShow3D)
				{
					if(  (this._seriesList.StackType != StackType.UniverseStack) && (this._seriesList.AxisFactor.AxisItems.Count == 0))
					{
						columnWidth = (xWidth * 7/9)/dataCount;
                    } 
				}
			}

			// Writes the width to tempseries as a side effect; the caller also stores it on the
			// item.
			this.tempseries.Column.Width = columnWidth;
			return columnWidth;
		}

		/// <summary>
		/// 画面のみの再描画のメモリ開放を行います。
		/// (再描画する座標を画面に出力した後に呼ばれます。)
		/// </summary>
        public override void Dispose()
		{
			// Releases the pen and brush set left from the last drawn layer.
			if(this.tempOutLinePen != null)
			{
				this.tempOutLinePen.Dispose();
			}
			if(this.tempShadowPen != null)
			{
				this.tempShadowPen.Dispose();
			}
			if(this.tempSol != null)
			{
				this.tempSol.Dispose();
			}
			if(this.tempShadowSol != null)
			{
				this.tempShadowSol.Dispose();
			}
    }

        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }
	}
}
