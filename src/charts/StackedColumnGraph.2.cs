/*
 * Draws stacked columns in 2D or layered 3D, one X-axis position at a time. DrawGraph takes the
 * axis factors and column indexes, finds the longest series, and calls DrawGraph2 for each item
 * position in the order that suits the Y-axis side. DrawGraph2 walks every series at that position
 * and lays each StackedColumn value on top of the running totals kept in PreStackarr (pixels) and
 * PreStackarrSB (data values). It then fills and outlines the column, adds 3D edges, balloons and
 * the stack sum label. The pens and brushes are fields shared with Dispose, which releases them
 * before each new layer gets its own.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using Drarevex;

namespace Drarevex.charts
{
	internal class StackedColumnGraph : BaseGraph,ICoordinate
	{

		/// <summary>
		/// Axis factors captured at the start of DrawGraph. DrawGraph2, GetVarWidth and TempFactor
		/// read this field, and it is null until the first call.
		/// </summary>
		private AxisFactors tempFactor;
		private int seriesCount;
		/// <summary>
		/// DrawGraph2 runs only when this is 0, so in the 3D offset the term (columnIndex -
		/// temp3dStackedrate) always equals -temp3dStackedrate.
		/// </summary>
		private int columnIndex;
		/// <summary>
		/// One plus the number of series whose chart type name does not contain "stack". It shifts
		/// 3D stacks right and up by that many depths.
		/// </summary>
		private int temp3dStackedrate=1;
		/// <summary>
		/// Slot index of this stack among the side-by-side columns at one X position, used only by
		/// the 2D left-edge calculation when axis items exist.
		/// </summary>
		private int samecomunidx;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StackedColumnGraph()
		{

		}


		#region  ICoordinate メンバ


		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}

		/// <summary>
		/// Columns grow along the Y axis, so this graph reports a vertical direction.
		/// </summary>
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Vertical;
		}

		/// <summary>
		/// Returns the shared Graphics g. Drawing happens only for ColumnIndex 0; other calls just
		/// refresh the cached indexes and the 3D rate.
		/// </summary>
		public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
		{
			tempFactor=_seriesList.AxisFactor;
			columnIndex=ColumnIndex;
			samecomunidx=SameColumnIndex;
			int count=0;
			// Matching is done on the lowercased enum name, so any chart type whose name contains
			// "stack" is left out of the count.
			foreach(Series tempTestSeries in _seriesList.SeriesCollection)
			{
				if(tempTestSeries.ChartType.ToString().ToLower().IndexOf("stack")>-1)
				{
				}
				else
				{
					count=count+1;
			}
			}
			// For example, two StackedColumn series and one Column series give count 1, so
			// temp3dStackedrate is 2.
			temp3dStackedrate=1+count;
			if(ColumnIndex!=0)return g;
			int i=0;
			System.Collections.Generic.IEnumerator<Series>			tempSeriesEnum=_seriesList.SeriesCollection.GetEnumerator();
			// i ends up as the largest item count of any series, so every X position that at least
			// one series covers is drawn.
			for(int j=0;j<_seriesList.SeriesCollection.Count;j++)
			{
				if(tempSeriesEnum.MoveNext())
				{
					Series tempSeries=tempSeriesEnum.Current;
					if(i>tempSeries.items.Count)
					{}
					else{i=tempSeries.items.Count;}
				}
				
			}
			// With the Y axis on the left, positions are drawn from first to last; with it on the
			// right, from last to first. Any other direction draws nothing.
			if(tempFactor.YAxis.Direction==AxisDirection.Left)
			{
				for(int j=0;j<i;j++)
				{
					// The field is reset, but DrawGraph2's parameter of the same name shadows it,
					// so the per-series counting inside works on the passed copy, which starts at
					// 0.
					this.seriesCount=0;
					DrawGraph2(j,seriesCount);
				}
	}
			else if(tempFactor.YAxis.Direction==AxisDirection.Right)
			{
				for(int j=i-1;j>=0;j--)
				{
					this.seriesCount=0;
					DrawGraph2(j,seriesCount);
				}
			}
			return g;
		}

		/// <summary>
		/// Draws every series' column segment at item position count. The running totals
		/// PreStackarr and PreStackarrSB at that index carry each segment's base to the next
		/// series.
		/// </summary>
		private void DrawGraph2(int count,int seriesCount)
		{
			float columnWidth=0;
			float columnHeight=0;
			float columnDepth=0;
			float columnLeft=0;
			float columnTop=0;
			int imageCnt=0;
			// In 3D the column is drawn as ThreeDstepDepth layers one pixel apart; in 2D a single
			// layer is drawn.
			if(_seriesList.IsShow3D)
			{
				columnDepth=tempFactor.ThreeDstepDepth;
			}
			else
			{
				columnDepth=1;
			}


			// These arrays hold the corners of the first and the last layer, indexed by item
			// position, so the last layer can join them with edge lines.
			PointF [] before3dtopline=new PointF[tempFactor.XAxis.itemCount];
			PointF [] after3dtopline=new PointF[tempFactor.XAxis.itemCount];
			PointF [] before3dbottomline=new PointF[tempFactor.XAxis.itemCount];
			PointF [] after3dbottomline=new PointF[tempFactor.XAxis.itemCount];

			PointF [] before3dleftline=new PointF[tempFactor.XAxis.itemCount];
			PointF [] after3dleftline=new PointF[tempFactor.XAxis.itemCount];
			PointF [] before3drightline=new PointF[tempFactor.XAxis.itemCount];
			PointF [] after3drightline=new PointF[tempFactor.XAxis.itemCount];

			PointF beforeRect=new PointF();
			PointF afterRect=new PointF();

			PointF topLeftRect=new PointF();
			PointF topRightRect=new PointF();
			PointF bottomLeftRect=new PointF();
			PointF bottomRightRect=new PointF();

			RectangleF []columnRecs=null;

			// imageCnt is the number of side-by-side slots at one position. For example, two
			// Column series plus any number of stacked series (StackType not None) give 3, because
			// onlyVL lets all stacked series share one slot.
			if(_seriesList.AxisFactor.AxisItems.Count>0)
			{
				bool onlyVL=false;
				System.Collections.Generic.IEnumerator<Series>				sliseEnum=_seriesList.SeriesCollection.GetEnumerator();
				for(int i=0;i<_seriesList.SeriesCollection.Count;i++)
				{
					if(sliseEnum.MoveNext())
					{
						Series tempSeries=sliseEnum.Current;
						if(tempSeries.ChartType==ChartType.Circular || tempSeries.ChartType==ChartType.Column
							|| tempSeries.ChartType==ChartType.Cone || tempSeries.ChartType==ChartType.ImageBar
							|| tempSeries.ChartType==ChartType.ErrorBar || tempSeries.ChartType==ChartType.PylamidColumn)
						{
							imageCnt++;
						}
						else if(_seriesList.StackType!=StackType.None)
						{
							if(_seriesList.AxisFactor.AxisItems.Count>0)
							{
								if(!onlyVL)imageCnt ++ ;
								onlyVL=true;
							}
		}
		}
}
}

			

			foreach(Series tempSeries in _seriesList.SeriesCollection)
			{
				columnRecs=new RectangleF[tempSeries.items.Count];
				// Only StackedColumn series and series with ChartType None are drawn here; all
				// other series still advance seriesCount.
				if(tempSeries.ChartType==ChartType.StackedColumn || tempSeries.ChartType==ChartType.None)
				{
					for(int j=0;j<columnDepth;j++)
					{
						// Any exception within a layer, such as a series with no item at this
						// position or an unreadable image path, is swallowed and the rest of that
						// layer is skipped.
						try
						{
					SeriesItem tempitem=tempSeries.items[count];
							// An item's own color beats the series color, and seriesCount is
							// passed along to pick the palette entry.
							if(tempitem.ItemColor==Color.Empty)
							{
								Colors=new GraphColor(tempSeries.SeriesColor,tempSeries.Transparency,seriesCount,_seriesList.PaletteType);
							}
							else{Colors=new GraphColor(tempitem.ItemColor,tempSeries.Transparency,seriesCount,_seriesList.PaletteType);}
							if(tempitem.Label.ForeColor==Color.Empty)
								tempitem.Label.ForeColor=Colors.GraphColorItems.OutLineColor;
							// The width is written back to the item's Column, so later reads of
							// that item see the computed value.
							columnWidth=GetVarWidth(imageCnt,tempitem);
							tempitem.Column.Width=columnWidth;


						// Releases the last item's pens and brushes before this item's are made.
						Dispose();
						// The pen style comes from tempseries' Column.Line settings; when no line
						// color is set, the outline falls back to the palette's outline color.
						if(tempseries.Column.Line.LineColor==Color.Empty)
						{
							tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);
						}
						else{tempOutLinePen=new Pen(tempseries.Column.Line.LineColor);}
						tempOutLinePen.DashCap=tempseries.Column.Line.DashCap;
						tempOutLinePen.DashStyle=tempseries.Column.Line.DashStyle;
						tempOutLinePen.EndCap=tempseries.Column.Line.EndCap;
						tempOutLinePen.StartCap=tempseries.Column.Line.StartCap;
						tempOutLinePen.Width=tempseries.Column.Line.LineWidth;
						tempShadowPen=new Pen(Colors.GraphColorItems.ShadowColor);
						tempSol=new SolidBrush(Colors.GraphColorItems.MainColor);
						tempShadowSol=new SolidBrush(Colors.GraphColorItems.ShadowColor);
						
						//数値の取得
						string yValueString=ChartUtility.CheckDataValidation(tempitem.YValue.ToString());
						// A "NaN" result is treated as zero, so the segment gets height 0 and is
						// not filled.
						if(yValueString=="NaN"){yValueString="0";}
						// For example, with a value of 50, UnitPixel 40 and Interval 10, the
						// height is 50 × 4 = 200 pixels, with its sign set by FlagDirectionTop.
						columnHeight=(float)(tempFactor.FlagDirectionTop*(float.Parse(yValueString)*(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval)));

						// With a scale break, the height is worked out again from data values:
						// beforevalue is the stack total below this item and totalvalue is the
						// total including it.
						if(_seriesList.AxisFactor.IsScaleBreak )
						{
							//グラフの高さの再計算
							float start=0;
							int idx=0;
							float rangeend=0;
							double beforevalue=PreStackarrSB[count];
							double totalvalue=PreStackarrSB[count]+tempitem.YValue;
							foreach(AxisScaleRange axisScaleRange in tempFactor.YAxis.AxisScaleRanges)
							{
								if(idx==0)
								{
									start=start+(float)axisScaleRange.RangeStart;
									rangeend=(float)axisScaleRange.RangeEnd;
								}
								else
								{
									// After the first range, start adds each gap between the
									// previous RangeEnd and this RangeStart, so it holds the first
									// start plus all gaps so far.
									start=start+(float)axisScaleRange.RangeStart-rangeend;
									rangeend=(float)axisScaleRange.RangeEnd;
								}

								// The loop does not stop at a match, so a later range that also
								// matches or that totalvalue exceeds overwrites columnHeight.
								if(totalvalue>=axisScaleRange.RangeStart && totalvalue<=axisScaleRange.RangeEnd)
								{
									yValueString=ChartUtility.CheckDataValidation((start-beforevalue).ToString());
									columnHeight=(float)(tempFactor.FlagDirectionTop*(float.Parse(yValueString)*(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval)));
									
									if(beforevalue>=axisScaleRange.RangeStart && beforevalue<=axisScaleRange.RangeEnd)
									{
										columnHeight=0;	
									}
								}
								else if(totalvalue>axisScaleRange.RangeEnd)
								{
									yValueString=ChartUtility.CheckDataValidation(Convert.ToString(totalvalue-axisScaleRange.RangeEnd));
									columnHeight=(float)(tempFactor.FlagDirectionTop*(float.Parse(yValueString)*(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval)));
								}
								idx=idx+1;
							}

						}

						// Totals are added only on the last layer, so every 3D layer stacks on the
						// same base.
						if(j==columnDepth-1)PreStackarrSB[count]=PreStackarrSB[count]+tempitem.YValue;

						int tempDirection=1;
					// Rectangle sizes must be positive, so a negative height is flipped here, and
					// the top edge is then chosen from the sign.
					if(columnHeight<0){tempDirection=-1;}
						SizeF barSize=new SizeF();
						//柱のサイズと現在の座標の設定
						barSize=new SizeF(columnWidth,columnHeight*tempDirection);
						RectangleF currentRectSize=new RectangleF();
						// Each 3D layer j moves one pixel left and one pixel down. The whole stack
						// moves temp3dStackedrate × depth right and up; for example, with a rate
						// of 2 and a depth of 10 that is 20 pixels.
						if(_seriesList.IsShow3D)
						{
							//座標の設定
							columnLeft=tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel*count + tempFactor.XAxis.UnitPixel/2)*tempFactor.FlagDirectionRight - j - columnWidth/2 - (columnIndex - temp3dStackedrate)*columnDepth;

							if(columnHeight >= 0)
							{
								columnTop=tempFactor.Zero.Y - (PreStackarr[count]+columnHeight - j - (columnIndex - temp3dStackedrate)*columnDepth );
							}
							else
							{
								// A negative segment starts at the current stack top and hangs
								// down from it. For example, with PreStackarr at 100 and a height
								// of -30, the total becomes 70.
								columnTop=tempFactor.Zero.Y - (PreStackarr[count]- j - (columnIndex - temp3dStackedrate)*columnDepth );
							}
							if(j==columnDepth-1)
							{
						   PreStackarr[count]=PreStackarr[count]+columnHeight;
							}
							currentRectSize=new RectangleF
							(new PointF(columnLeft,columnTop),barSize);
						}
						else
						{
							if(_seriesList.AxisFactor.AxisItems.Count==0)
							{
						columnLeft=tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel*count + tempFactor.XAxis.UnitPixel/2)*tempFactor.FlagDirectionRight - columnWidth/2; 
							}
							else
							{
								// For example, with UnitPixel 60, position 1, width 12, imageCnt 3
								// and slot 2, the left edge is XMinus.X + 90 − 18 + 24 = XMinus.X
								// + 96.
								columnLeft=tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel*count + tempFactor.XAxis.UnitPixel/2)*tempFactor.FlagDirectionRight -columnWidth*imageCnt/2+samecomunidx*columnWidth; 
							}

							if(columnHeight >= 0)
							{						
								columnTop=tempFactor.Zero.Y - (PreStackarr[count]+columnHeight);
							}
							else
							{						
								columnTop=tempFactor.Zero.Y - PreStackarr[count];
							}
							
							currentRectSize=new RectangleF(new PointF(columnLeft,columnTop),barSize);
					if(j==columnDepth-1)
							{
						PreStackarr[count]=PreStackarr[count]+columnHeight;
					}
						}
						// The figure point is the column's top-left corner in screen terms,
						// corrected by the height when the X axis sits at the top.
						if(tempFactor.XAxis.Direction==AxisDirection.Top)
						{
							tempitem.FigurePoint=new PointF(columnLeft,columnTop-columnHeight);
						}
						else if(tempFactor.XAxis.Direction==AxisDirection.Bottom)
						{
							tempitem.FigurePoint=new PointF(columnLeft,columnTop);
						}

						// The rectangle is stored at the position index in an array sized to this
						// series' item count.
						columnRecs.SetValue(currentRectSize,count);
						// Corners of the first layer go into the before arrays and those of the
						// last layer into the after arrays. In 2D the single layer only fills the
						// before arrays.
						if(columnHeight!=0 )                 //高さが0のときは、表示しない。
						{
						if(j==0)                       //底面の座標をだす。
						{
							beforeRect=new PointF(currentRectSize.X,currentRectSize.Y );
							topLeftRect=new PointF(currentRectSize.X + currentRectSize.Width,currentRectSize.Y);
							topRightRect=new PointF(currentRectSize.X + currentRectSize.Width,currentRectSize.Y + currentRectSize.Height);
							bottomLeftRect=new PointF(currentRectSize.X,currentRectSize.Y + currentRectSize.Height);
							
							before3dtopline.SetValue(beforeRect,count);
							before3dbottomline.SetValue(topLeftRect,count);
							before3dleftline.SetValue(topRightRect,count);
							before3drightline.SetValue(bottomLeftRect,count);
						}
						else if(j==columnDepth-1)          //上面の座標を出す。
						{
							afterRect=new PointF(currentRectSize.X,currentRectSize.Y );
							topLeftRect=new PointF(currentRectSize.X + currentRectSize.Width,currentRectSize.Y);
							bottomRightRect=new PointF(currentRectSize.X + currentRectSize.Width,currentRectSize.Y + currentRectSize.Height);
							bottomLeftRect=new PointF(currentRectSize.X,currentRectSize.Y + currentRectSize.Height);
							
							after3dtopline.SetValue(afterRect,count);
							after3dbottomline.SetValue(topLeftRect,count);
							after3dleftline.SetValue(bottomRightRect,count);
							after3drightline.SetValue(bottomLeftRect,count);
						}
						}

								//描画
				if(string.IsNullOrEmpty(tempSeries.Column.ImagesBarPath))
							{
						// The first layer (the only one in 2D) is filled according to the design
						// type; its outline is drawn only when the column is wider than 5 pixels.
						if(j==0)
							{
								if(tempitem.Column.DesignType==AreaDesignType.Default)
								{
									g.FillRectangle(tempSol,columnRecs[count]);
								}
								else if(tempitem.Column.DesignType==AreaDesignType.Gradation)
								{
									// The catch covers rectangles the gradient brush rejects, such
									// as ones with zero width or height.
									try
									{
										LinearGradientBrush brush=new LinearGradientBrush(columnRecs[count],Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,90);
										g.FillRectangle(brush,columnRecs[count]);
									}
									catch{}
								}
								else if(tempitem.Column.DesignType==AreaDesignType.Dark)
								{
									g.FillRectangle(tempShadowSol,columnRecs[count]);
								}
								else if(tempitem.Column.DesignType==AreaDesignType.Shadow)
								{
									// The offset drop shadow is drawn only in 2D, and the column
									// is painted over it.
									if(!_seriesList.IsShow3D)
									{
										RectangleF shadowRect=new RectangleF(columnRecs[count].X +3,
											columnRecs[count].Y +3,
											columnRecs[count].Width,
											columnRecs[count].Height);
										using (System.Drawing.SolidBrush sd=new SolidBrush(Color.FromArgb(90,Color.Black)))
										{
											g.FillRectangle(sd,shadowRect);
										}
									}
									g.FillRectangle(tempSol,columnRecs[count]);
								}
								if(columnWidth>5)
								{
									g.DrawRectangle(tempOutLinePen,columnRecs[count].X,columnRecs[count].Y,
										columnRecs[count].Width,columnRecs[count].Height);
								}
					
							}
							else if(j==columnDepth-1)
							{
								
								// The last layer, drawn on top, first joins the stored corners of
								// the first and last layers, then fills and always outlines its
								// face.
								if(_seriesList.IsShow3D)
								{
									g.DrawLine(tempOutLinePen,before3dtopline[count],after3dtopline[count]);
									g.DrawLine(tempOutLinePen,before3dbottomline[count],after3dbottomline[count]);
									g.DrawLine(tempOutLinePen,before3dleftline[count],after3dleftline[count]);
								}

								if (tempitem.Column.DesignType==AreaDesignType.Default)
								{
									g.FillRectangle(tempSol,columnRecs[count]);
								}
								else if(tempitem.Column.DesignType==AreaDesignType.Gradation)
								{
									try
									{
										LinearGradientBrush brush=new LinearGradientBrush(columnRecs[count],Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor,90);
										g.FillRectangle(brush,columnRecs[count]);						}
									catch{}

								}
								else if(tempitem.Column.DesignType==AreaDesignType.Dark)
								{
									g.FillRectangle(tempShadowSol,columnRecs[count]);
								}
								else if(tempitem.Column.DesignType==AreaDesignType.Shadow)
								{
									if(!_seriesList.IsShow3D)
									{
										RectangleF shadowRect=new RectangleF(columnRecs[count].X +3,
											columnRecs[count].Y +3,
											columnRecs[count].Width,
											columnRecs[count].Height);
										using (System.Drawing.SolidBrush sd=new SolidBrush(Color.FromArgb(90,Color.Black)))
										{
											g.FillRectangle(sd,shadowRect);
										}
}
									g.FillRectangle(tempSol,columnRecs[count]);
								}

								g.DrawRectangle(tempOutLinePen,columnRecs[count].X,columnRecs[count].Y,
									columnRecs[count].Width,columnRecs[count].Height);
							}
							else
							{
								// Middle layers are only outlined in the shadow color, which
								// builds the visible depth between the two faces.
								g.DrawRectangle(tempShadowPen,columnRecs[count].X,columnRecs[count].Y,
									columnRecs[count].Width,columnRecs[count].Height);
							}
						}
						else
						{
							//画像に置き換える
							Bitmap tempBitmap=new Bitmap(tempSeries.Column.ImagesBarPath);
							Rectangle tempRect=new Rectangle((int)columnRecs[count].X,
								(int)columnRecs[count].Y,
								(int)columnRecs[count].Width,
								(int)columnRecs[count].Height);

							// The image is loaded again for each layer, drawn at its own size
							// clipped to the column, and then released.
							g.DrawImageUnscaledAndClipped(tempBitmap,tempRect);
							tempBitmap.Dispose();
		}

						}
						catch{}

						// The balloon and sum label are drawn once per series, after its last
						// layer, outside the try.
						if(j==columnDepth-1)
						{
						
							System.Collections.Generic.IEnumerator<SeriesItem> it	=tempSeries.items.GetEnumerator(); 
							for(int test=0;test<tempSeries.items.Count;test++)
							{
								// MoveNext runs on every pass, so when test equals count, Current
								// is the item at this position.
								if(it.MoveNext() && test==count)
								{
									SeriesItem tempTestItem=it.Current;
									PointF balloonPoint=new PointF();
									balloonPoint.X=columnRecs[test].Left + columnRecs[test].Width/2;
								// The anchor is the column end that points away from the axis: the
								// top for positive values with a bottom axis, and the bottom for
								// negative ones. Any other axis direction uses the top.
								if(tempTestItem.YValue>=0 && tempFactor.XAxis.Direction==AxisDirection.Bottom)
								{
									balloonPoint.Y=columnRecs[test].Top;
							}
								else if(tempTestItem.YValue>=0 && tempFactor.XAxis.Direction==AxisDirection.Top)
								{
									balloonPoint.Y=columnRecs[test].Bottom;
								}
								else if(tempTestItem.YValue<0 && tempFactor.XAxis.Direction==AxisDirection.Bottom)
								{
									balloonPoint.Y=columnRecs[test].Bottom;
								}
								else if(tempTestItem.YValue<0 && tempFactor.XAxis.Direction==AxisDirection.Top)
								{
									balloonPoint.Y=columnRecs[test].Top;
								}
									else
									{
										balloonPoint.Y=columnRecs[test].Top;
									}
									//バルーンの描画
									if(tempTestItem.Balloon!=null)
									{
									tempTestItem.Balloon.X=balloonPoint.X;
									tempTestItem.Balloon.Y=balloonPoint.Y;
									BallonoDrawer ballonoDrawer=new BallonoDrawer(tempTestItem.Balloon);
									g=ballonoDrawer.DrawBalloon(g); 
									}
									// The sum label is drawn only when the series counter reaches
									// the last series, so it appears once per position, above that
									// series' segment.
									if(seriesCount==_seriesList.SeriesCollection.Count-1)
									{
										if(_seriesList.IsShowStackedSumFigures)
										{
											using (SolidBrush solidBrush=new SolidBrush(_seriesList.AxisFactor.YAxis.StackedSumLabel.ForeColor))
											{
												string formatString="";
												// Int32.MinValue means no decimal count is set;
												// otherwise the digit count is added to the format
												// string.
												if(_seriesList.AxisFactor.YAxis.Decimalpoint==Int32.MinValue)
												{
													formatString=ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat);
												}
												else
												{
													formatString=ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat)+_seriesList.AxisFactor.YAxis.Decimalpoint;
												}
												string currentculture= _seriesList.AxisFactor.YAxis.CultureInfo.Name;
												string drawingstr=	_seriesList.AxisFactor.YAxis.StackedChartSums[test].Sum.ToString(formatString,new System.Globalization.CultureInfo(currentculture));
												// The label is centered on the anchor and raised 20
												// pixels, or 30 in 3D.
												int sumsub=20;
												if(_seriesList.IsShow3D)
												{
													sumsub=30;
												}
												g.DrawString(drawingstr,
													_seriesList.AxisFactor.YAxis.StackedSumLabel.Font,
													solidBrush,
													new PointF(balloonPoint.X - g.MeasureString(drawingstr,_seriesList.AxisFactor.YAxis.StackedSumLabel.Font).Width/2,
													balloonPoint.Y - sumsub)
													);
											}
}
									}

								}
							}
					}

					}
				}
				// The counter is incremented for every series, drawn or not, so it stays in line
				// with the collection index.
				seriesCount=seriesCount+1;
			}
		}



		/// <summary>
		/// Returns the column width for one item. A positive Custom width is used as it is;
		/// otherwise the width is derived from the unit pixel width and the number of slots.
		/// </summary>
		private float GetVarWidth(int valCount,SeriesItem item)
		{
			if(item.Column.Width>0 && item.Column.WidthType==ColumnWidthType.Custom)
			{
				return item.Column.Width;
			}
			else
			{
				float width=0;
				float x_Unitpix=tempFactor.XAxis.UnitPixel;
				int stackrate=valCount;
				// In 3D, for Bar or Gantt tempseries, and for stacked lists without axis items,
				// columns are not shared out, so one slot is used.
				if(_seriesList.IsShow3D || tempseries.ChartType==ChartType.Bar || tempseries.ChartType==ChartType.Gantt
					|| (_seriesList.StackType!=StackType.None && _seriesList.AxisFactor.AxisItems.Count==0))
				{stackrate=1;}

				// For example, with UnitPixel 60 and 3 slots the width is 36 / 3 = 12. With 0
				// slots the float division gives infinity, which the Default type then caps.
				width=(x_Unitpix*((float)3/5))/((float)stackrate);

				if(item.Column.WidthType==ColumnWidthType.Default)
				{
					if(width>Figures.ColumnValueRecWidth)
					{
						width=Figures.ColumnValueRecWidth;
					}
				}
				else  if(item.Column.WidthType==ColumnWidthType.Dynamic)
				{}
				else if(item.Column.WidthType==ColumnWidthType.Tight)
				{
					// Tight nearly fills the slot: 60 / 3 − 2 = 18. 3D stacked lists without axis
					// items use 7/9 of the unit width instead.
					width=x_Unitpix/stackrate-2;
					if(_seriesList.IsShow3D && _seriesList.StackType!=StackType.None && _seriesList.AxisFactor.AxisItems.Count==0)
					{
						width=((float)(7.0/9.0)*x_Unitpix)/stackrate;
					}
				}
				// The computed width is also stored on tempseries' Column as a side effect.
				tempseries.Column.Width=width;
				return width;
			}
		}
		
		/// <summary>
		/// Releases the four shared pens and brushes that are not null. DrawGraph2 calls this
		/// before each layer creates new ones.
		/// </summary>
		public override void Dispose()
		{
			if(tempOutLinePen!=null)tempOutLinePen.Dispose();
			if(tempShadowPen!=null)tempShadowPen.Dispose();
			if(tempSol!=null)tempSol.Dispose();
			if(tempShadowSol!=null)tempShadowSol.Dispose();
		}

		/// <summary>
		/// Exposes the axis factors from the last DrawGraph call; it is null before any call.
		/// </summary>
		public AxisFactors TempFactor
		{
			get{return tempFactor;}
		}
		#endregion
}
}
