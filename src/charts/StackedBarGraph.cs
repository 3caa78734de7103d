/*
 * Draws horizontal stacked bars onto the shared graphics object `g`, one category row at a time,
 * stacking every StackedBar series end to end along the value axis. DrawGraph picks the value
 * axis, does all drawing only when called with column index 0, and visits categories in an order
 * set by that axis's direction. For each category, DrawGraph2 walks all series, adds the pixel
 * length and value of each item to the running totals PreStackarr and PreStackarrSB, and fills or
 * outlines one rectangle per depth layer. GetVarWidth sizes each bar from the category spacing.
 * The pens and brushes left in the shared fields are released by Dispose.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Globalization;


namespace Drarevex.charts
{
	/// <summary>
	/// Reports itself as a coordinate chart whose bars run horizontally, so categories lie along
	/// the vertical extent and values along the horizontal one.
	/// </summary>
	internal class StackedBarGraph : BaseGraph , ICoordinate
	{
		/// <summary>
		/// Axis geometry captured at the start of DrawGraph; DrawGraph2 and both width helpers read
		/// it, so they rely on DrawGraph having run first.
		/// </summary>
		private AxisFactors tempFactor;
		/// <summary>
		/// Palette index handed to GraphColor; it is reset to 0 before each category and bumped
		/// once per series, so the nth series gets the same color in every row.
		/// </summary>
		private int seriesCount;

		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}
		
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Horizontal;
		}

		public AxisFactors TempFactor{
			get{
				return tempFactor;
			}
		}

		/// <summary>
		/// Number of series whose chart type name lacks "stack", plus one; in 3D mode `(columnIndex
		/// - temp3dStackedrate) * d` shifts the whole stack by whole depth steps. For example, with
		/// two plain bar series and column index 0, the rate is 3 and the shift is -3 * d.
		/// </summary>
		private int temp3dStackedrate = 1; //3d가중치 
		private int columnIndex;
		private int samecomunidx;
		
		/// <summary>
		/// The stack is drawn in full by the call with column index 0. Any other column index
		/// returns `g` unchanged, so calling this for every stacked series does not draw the bars
		/// twice.
		/// </summary>
		public override Graphics DrawGraph(int ColumnIndex , int SameColumnIndex)
		{
			tempFactor = _seriesList.AxisFactor;
			columnIndex = ColumnIndex;
			samecomunidx = SameColumnIndex;

			// A chart type name counts as non-stacked when its lower-cased text does not contain
			// "stack".
			int staggeredcnt = 0;
			foreach(Series s in _seriesList.SeriesCollection)
			{
				if(!s.ChartType.ToString().ToLower().Contains("stack"))
				{
					staggeredcnt++;
				}
			}

			temp3dStackedrate = 1 + staggeredcnt;

			// Axis index 0 selects the main Y axis; an index n above 0 selects secondary axis n-1.
			Axis tempAxis = new Axis(AxisType.Ytype);
			if(tempseries.AxisIndex == 0)
				tempAxis = tempFactor.YAxis;
			else
				tempAxis = (Axis)tempFactor.AxisItems[tempseries.AxisIndex - 1];

			if(ColumnIndex != 0)
			{
				return g;
			}

			// Rows are drawn up to the longest series. Shorter series throw when indexed past
			// their end, and DrawGraph2 catches this and skips them.
			int maxItemcnt = 0;
			foreach(Series s in _seriesList.SeriesCollection)
			{
				if(maxItemcnt <= s.items.Count)
				{
					maxItemcnt = s.items.Count;
				}
			}

			// With a Bottom axis the rows are drawn from index 0 upward; with a Top axis, from the
			// last index down. Any other direction draws nothing.
			if(tempAxis.Direction == AxisDirection.Bottom)
			{
				for(int p= 0;p<maxItemcnt;p++)
				{
					seriesCount = 0;
					DrawGraph2(p , seriesCount , tempAxis);		
				}

			}
			else if(tempAxis.Direction == AxisDirection.Top)
			{
				for(int p= maxItemcnt-1;p >= 0;p--)
				{
					seriesCount = 0;
					DrawGraph2(p , seriesCount , tempAxis);		
				}
			}
			return g;			
		}

		/// <summary>
		/// Draws every stacked item at category index `count`. When 3D is on, each item is drawn as
		/// `d` layers stepped one pixel apart. The running totals are advanced only on the last
		/// layer, so all layers of an item start from the same base.
		/// </summary>
		private void DrawGraph2(int count , int seriesCount,Axis thisAxis)
		{
			float d= 0;
			float x=0;//시작점 
			float y=0;//시작점 
			float height = 0;//나타낼 space크기 
			float barWidth = 0;

			if(_seriesList.IsShow3D)
				d = tempFactor.ThreeDstepDepth;
			else
				d=1;//입체깊이 

			//기둥의 모서리 부분을 위한 좌표변수 
			PointF[] topBorder = new PointF[tempFactor.XAxis.itemCount];
			// Inner corners are taken from layer 0 and outer corners from the last layer; in 3D
			// the last layer joins them with edge lines.
			PointF[] topBorderOut = new PointF[tempFactor.XAxis.itemCount];

			PointF[] rightBorder = new PointF[tempFactor.XAxis.itemCount];	
			PointF[] rightBorderOut = new PointF[tempFactor.XAxis.itemCount];	

			PointF[] bottomBorder = new PointF[tempFactor.XAxis.itemCount];	
			PointF[] bottomBorderOut = new PointF[tempFactor.XAxis.itemCount];	

			PointF[] leftBorder = new PointF[tempFactor.XAxis.itemCount];	
			PointF[] leftBorderOut = new PointF[tempFactor.XAxis.itemCount];	

			PointF topBorder_temp = new PointF(0,0);
			PointF topBorderOut_temp = new PointF(0,0);

			PointF rightBorder_temp = new PointF(0,0);
			PointF rightBorderOut_temp = new PointF(0,0);	

			PointF bottomBorder_temp = new PointF(0,0);	
			PointF bottomBorderOut_temp = new PointF(0,0);	

			PointF leftBorder_temp = new PointF(0,0);	
			PointF leftBorderOut_temp = new PointF(0,0);	

			RectangleF[] tmpRect = new RectangleF[tempseries.items.Count];
			int sameCount = 0;
			// With secondary axes present, sameCount is the number of plain Bar series plus one
			// slot shared by the whole stack. GetVarWidth divides the category width by it, and
			// the 2D y offset uses it to set the stack beside those bars.
			if(_seriesList.AxisFactor.AxisItems.Count > 0)
			{
				bool existFlg = false;
			
				IEnumerator serEn = _seriesList.SeriesCollection.GetEnumerator();
				for(int i=0;i<_seriesList.SeriesCollection.Count;i++)
				{
					if(serEn.MoveNext())
					{
						Series tmpSer = (Series)serEn.Current;
						if(tmpSer.ChartType == ChartType.Bar)
						{
							sameCount++;
						}
						else if(_seriesList.StackType != StackType.None && _seriesList.AxisFactor.AxisItems.Count > 0)
						{
							if(!existFlg)
								sameCount+=1;
							existFlg = true;
						}
					}
				}					
			}

			foreach(Series s in _seriesList.SeriesCollection)
			{
				tmpRect = new RectangleF[s.items.Count];

				// Series of any other chart type are skipped, but they still advance seriesCount
				// below.
				if(s.ChartType == ChartType.StackedBar || s.ChartType == ChartType.None)
				{
					//위 아래만 있는것이 아닌 3차원 처리 !!! 1번 돌고 두번더 돌면서 3차원윤곽을 형성
					for(int i=0;i<d;i++)
					{
						try
						{
							// Throws when this series has no item at `count`; the catch at the end
							// of the layer drops only that layer.
							SeriesItem item = (SeriesItem) s.items[count];
							
							if(item.ItemColor == Color.Empty)Colors = new GraphColor(s.SeriesColor, s.Transparency, seriesCount ,_seriesList.PaletteType);
							else Colors = new GraphColor(item.ItemColor, s.Transparency, seriesCount,_seriesList.PaletteType);
							//label color
							if(item.Label.ForeColor == Color.Empty)
							{
								item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
							}	

							// Writes the computed width back to the item, so later readers of
							// Column.Width see the drawn width.
							barWidth = GetVarWidth(sameCount, item);
							item.Column.Width = barWidth;
							//column 외각라인
							if(tempseries.Column.Line.LineColor == Color.Empty)
							{
								tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
							}
							else
							{
								tempOutLinePen = new Pen(tempseries.Column.Line.LineColor);
							}
							tempOutLinePen.DashCap = tempseries.Column.Line.DashCap;
							tempOutLinePen.DashStyle = tempseries.Column.Line.DashStyle;
							tempOutLinePen.EndCap = tempseries.Column.Line.EndCap;
							tempOutLinePen.StartCap = tempseries.Column.Line.StartCap;
							tempOutLinePen.Width = tempseries.Column.Line.LineWidth;
							tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);

							tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
							tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

							string yStringValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
							if(yStringValue == "NaN")
							{
								yStringValue = "0";
							}
								
							// Length in pixels is value times pixels per axis interval, signed by
							// the direction flag. For example, value 50 with UnitPixel 40 and
							// Interval 10 gives 200 px, or -200 when FlagDirectionRight is -1.
							height = tempFactor.FlagDirectionRight * (float.Parse(yStringValue) * (float) (thisAxis.UnitPixel / thisAxis.Interval));

							// With scale breaks, `value` is the stack total before this item and
							// `value2` the total after it. PointBreak accumulates the first range
							// start plus each gap between ranges. Each range either sets the
							// length from PointBreak - value, or zero if both totals lie in it, or
							// sets the remainder past its end. A later range overwrites an earlier
							// result.
							if(_seriesList.AxisFactor.IsScaleBreak)
							{
								float PointBreak = 0f;
								int cnt = 0;
								float end = 0f;

								double value = PreStackarrSB[count];
								double value2 = PreStackarrSB[count] + item.YValue;
	
								foreach(AxisScaleRange axistemp in tempFactor.YAxis.AxisScaleRanges)
								{
									if(cnt == 0)
									{
										PointBreak += (float)axistemp.RangeStart;
										end = (float)axistemp.RangeEnd;
									}
									else
									{
										PointBreak += (float)axistemp.RangeStart - end;
										end = (float)axistemp.RangeEnd;
									}

									if(value2 >= axistemp.RangeStart && value2 <= axistemp.RangeEnd)
									{
	
										yStringValue = ChartUtility.CheckDataValidation((PointBreak - value).ToString());
										height = tempFactor.FlagDirectionRight * (float.Parse(yStringValue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
										
										if(value >= axistemp.RangeStart && value <= axistemp.RangeEnd)
										{
											height = 0;
										}
									}
									else if(value2 > axistemp.RangeEnd)
									{
	
										yStringValue = ChartUtility.CheckDataValidation(System.Convert.ToString(value2 - axistemp.RangeEnd));
										height = tempFactor.FlagDirectionRight * (float.Parse(yStringValue) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
									}
									cnt++;
								}
							}
							if(i == d-1) PreStackarrSB[count] += item.YValue;

							// The size must be positive, so the width takes the absolute length.
							// Where the bar starts depends on the direction flag instead.
							int direction = 1;
							if (height < 0) 
							{
								direction = -1;
							}
							SizeF size = new SizeF(height * direction, barWidth);
							RectangleF rect = new Rectangle();

							if(_seriesList.IsShow3D)
							{
								// When the direction flag is -1, height is negative, so adding it
								// moves the left edge to the far end of the bar.
								if(tempFactor.FlagDirectionRight == -1) //legend가 left -> right일 경우
								{
									x = tempFactor.Zero.X + (PreStackarr[count]+height)-i-(columnIndex - temp3dStackedrate)*d;
								}
								else
								{
									x = tempFactor.Zero.X + PreStackarr[count]-i-(columnIndex - temp3dStackedrate)*d;
								}
	
								// The category center sits UnitPixel * (count + 0.5) from
								// XMinus.Y. Each layer moves one pixel left and one pixel down,
								// which builds the depth effect.
								y = tempFactor.XMinus.Y - (tempFactor.XAxis.UnitPixel
								* (float) count + tempFactor.XAxis.UnitPixel / 2f)
								* tempFactor.FlagDirectionTop + i - barWidth / 2f +  (columnIndex - temp3dStackedrate )*d ;

								if(i == d-1)
								{
									PreStackarr[count] += height;
								}

								rect = new RectangleF(new PointF(x, y), size);
							}
							else
							{
								if(_seriesList.AxisFactor.AxisItems.Count == 0)
								{
									y = tempFactor.XMinus.Y - (tempFactor.XAxis.UnitPixel
										* (float) count + tempFactor.XAxis.UnitPixel / 2f)
										* tempFactor.FlagDirectionTop - barWidth / 2f;
								}
								else
								{
									// Places the stack in its slot beside plain bars. For example,
									// with barWidth 10, sameCount 3 and slot 1, the top edge is at
									// center - 15 + 10, which is center - 5.
									y = tempFactor.XMinus.Y - (tempFactor.XAxis.UnitPixel
										* (float) count + tempFactor.XAxis.UnitPixel / 2f)
										* tempFactor.FlagDirectionTop - (barWidth * sameCount/2f) + (samecomunidx * barWidth);
								}
								
								
								if(tempFactor.FlagDirectionRight == -1) //legend가 left -> right일 경우
								{
									x = tempFactor.Zero.X + (PreStackarr[count]+height);
								}
								else
								{
									x = tempFactor.Zero.X + PreStackarr[count];
								}

								rect = new RectangleF(new PointF(x, y), size);

								if(i == d-1)
								{
									PreStackarr[count] += height;
								}
							}
							//figure값
							item.FigurePoint = new PointF(x , y);

							//legend가 right -> left와 3d right -> left일 경우에만
							if(tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								string StarArgsTemp2 = string.Empty;
								if(_seriesList.AxisFactor.YAxis.Decimalpoint == Int32.MinValue)
								{
									StarArgsTemp2 = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat);
								}
								else
								{
									StarArgsTemp2 = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat) + _seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
								}
								String tempFigure5 = item.YValue.ToString(StarArgsTemp2,new System.Globalization.CultureInfo(thisAxis.CultureInfo.Name));
								float figWidth = g.MeasureString(tempFigure5 , item.Label.Font).Width;
								item.FigurePoint = new PointF(x + size.Width - figWidth, y);
							}

							tmpRect.SetValue(rect , count);

							// Zero-length items record no corners, so their 3D edge lines reuse
							// the default points in the arrays.
							if(height != 0)
							{
								if(i == 0)
								{
									topBorder_temp = new PointF(rect.X , rect.Y);
									rightBorder_temp = new PointF(rect.X + rect.Width , rect.Y);
									bottomBorder_temp = new PointF(rect.X + rect.Width , rect.Y + rect.Height);
									leftBorder_temp = new PointF(rect.X , rect.Y + rect.Height) ;

									topBorder.SetValue(topBorder_temp , count);
									rightBorder.SetValue(rightBorder_temp , count);
									bottomBorder.SetValue(bottomBorder_temp , count);
									leftBorder.SetValue(leftBorder_temp , count);
								}
								else if(i == d-1)
								{
									topBorderOut_temp = new PointF(rect.X, rect.Y);
									rightBorderOut_temp = new PointF(rect.X + rect.Width, rect.Y);
									bottomBorderOut_temp = new PointF(rect.X+rect.Width , rect.Y+rect.Height);
									leftBorderOut_temp = new PointF(rect.X , rect.Y + rect.Height) ;

									topBorderOut.SetValue(topBorderOut_temp , count);
									rightBorderOut.SetValue(rightBorderOut_temp , count);
									bottomBorderOut.SetValue(bottomBorderOut_temp , count);
									leftBorderOut.SetValue(leftBorderOut_temp, count);
								}
							}
							// Without a bar image, layer 0 is filled by design type. Middle layers
							// get only a shadow outline. The last layer draws the 3D edges, fills
							// again and outlines, so the front face covers the layers behind it.
							// When d is 1, only the layer-0 branch runs.
							if(string.IsNullOrEmpty(tempseries.Column.ImagesBarPath))
							{
								if(i == 0)
								{
									if(item.Column.DesignType == AreaDesignType.Default)
									{
										g.FillRectangle(tempSol , (RectangleF)tmpRect[count]);
									}
									else
										if(item.Column.DesignType == AreaDesignType.Gradation)
								{
									// A gradient on an empty rectangle throws; the catch leaves
									// that bar unfilled.
									try
									{										
										LinearGradientBrush brush =   new LinearGradientBrush(tmpRect[count] , Colors.GraphColorItems.MainColor, 
											Colors.GraphColorItems.ShadowColor , 90);               
										
										g.FillRectangle(brush , (RectangleF)tmpRect[count]);
											
									}
									catch{}
										
								}
									else
										if(item.Column.DesignType == AreaDesignType.Dark)
								{
									g.FillRectangle(tempShadowSol , tmpRect[count]);
								}
									else
										if(item.Column.DesignType == AreaDesignType.Shadow)
								{
									if(!_seriesList.IsShow3D)
									{
										//커럼 그림자 타입
										RectangleF shadowRect = new RectangleF(tmpRect[count].X+3,tmpRect[count].Y+3, tmpRect[count].Width, tmpRect[count].Height);
										using(SolidBrush shadowbrush = new SolidBrush(Color.FromArgb(90, Color.Black)))
										{
											g.FillRectangle(shadowbrush , shadowRect);
										}
									}
									g.FillRectangle(tempSol , tmpRect[count]);
								}
									
									// Bars 5 px wide or less get no outline in the layer-0 branch,
									// so the outline does not hide the fill.
									if(barWidth > 5f)
									{
										g.DrawRectangle(tempOutLinePen, tmpRect[count].X, tmpRect[count].Y , tmpRect[count].Width, tmpRect[count].Height);
									}

								}
								else
								{
									if(i == d-1)
									{
										if(_seriesList.IsShow3D)
										{
											g.DrawLine(tempOutLinePen , topBorder[count] , topBorderOut[count]);										
											g.DrawLine(tempOutLinePen , rightBorder[count] , rightBorderOut[count]);
											g.DrawLine(tempOutLinePen , bottomBorder[count] , bottomBorderOut[count]);
										}

										if(item.Column.DesignType == AreaDesignType.Default)
										{
											g.FillRectangle(tempSol , (RectangleF)tmpRect[count]);
										}
										else
											if(item.Column.DesignType == AreaDesignType.Gradation)
									{
										try
										{
											LinearGradientBrush brush =   new LinearGradientBrush(tmpRect[count] , Colors.GraphColorItems.MainColor, 
												Colors.GraphColorItems.ShadowColor , 90);               
										
											g.FillRectangle(brush , (RectangleF)tmpRect[count]);
										}
										catch{}
									}
										
										else
											if(item.Column.DesignType == AreaDesignType.Dark)
									{
										g.FillRectangle(tempShadowSol , tmpRect[count]);
									}
										else
											if(item.Column.DesignType == AreaDesignType.Shadow)
									{
										if(!_seriesList.IsShow3D)
										{
											//커럼 그림자 타입
											RectangleF shadowRect = new RectangleF(tmpRect[count].X+3,tmpRect[count].Y+3, tmpRect[count].Width, tmpRect[count].Height);
											using(SolidBrush shadowbrush = new SolidBrush(Color.FromArgb(90, Color.Black)))
											{
												g.FillRectangle(shadowbrush , shadowRect);
											}
										}
										g.FillRectangle(tempSol , tmpRect[count]);
									}
										
										g.DrawRectangle(tempOutLinePen , tmpRect[count].X, tmpRect[count].Y , tmpRect[count].Width, tmpRect[count].Height);
									}
									else
									{
										g.DrawRectangle(tempShadowPen, tmpRect[count].X, tmpRect[count].Y, tmpRect[count].Width, tmpRect[count].Height);
									}
								}
							}
							else
							{
								// The image is drawn at its own size, clipped to the bar's
								// rectangle cast to integers; it is not stretched.
								Bitmap image = new Bitmap(tempseries.Column.ImagesBarPath);
								Rectangle recTemp = new Rectangle((int)tmpRect[count].X, (int)tmpRect[count].Y, (int)tmpRect[count].Width, (int)tmpRect[count].Height);
								g.DrawImageUnscaledAndClipped(image, recTemp);
								image.Dispose();
							}
						}
						catch(Exception){}
					
						// The balloon is placed once per item, after the last layer, using that
						// layer's rectangle.
						if(i == d-1)
						{
							IEnumerator en = s.items.GetEnumerator();
							for(int temp = 0; temp<s.items.Count;temp++)
							{
								if(en.MoveNext() && temp == count)
								{
									SeriesItem item = (SeriesItem) en.Current;
									if(item.Balloon != null)
									{
										item.Balloon.X = tmpRect[temp].Left + (tmpRect[temp].Width )/2f;

										// Centered across the bar, with its end chosen by the
										// value's sign and the axis direction. A NaN YValue fails
										// all four tests and falls to the Top edge.
										if(item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
										{
											item.Balloon.Y = tmpRect[temp].Top;
										}
										else if(item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
										{
											item.Balloon.Y = tmpRect[temp].Bottom;
										}
										else if(item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
										{
											item.Balloon.Y = tmpRect[temp].Bottom;
										}
										else if(item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
										{
											item.Balloon.Y = tmpRect[temp].Top;
										}
										else
											item.Balloon.Y = tmpRect[temp].Top; 

										BallonoDrawer sbBallon = new BallonoDrawer(item.Balloon);
										g = sbBallon.DrawBalloon(g);
									}
								}
							}
						}


					}
				}
				seriesCount++;	
			}
		}

		//column width를 구한다. group, stacked,nongroup을 구분하여 구한다.
		private float GetVarWidth2(SeriesItem item)
		{	
			if(item.Column.Width > 0) return item.Column.Width;
			float Width = 0f;
			float Unitpixel = tempFactor.XAxis.UnitPixel;
				
			Width = Unitpixel * (3f / 5f) ;

			if(item.Column.WidthType == ColumnWidthType.Default)
			{
				if(Width > Figures.ColumnValueRecWidth)
				{
					Width = Figures.ColumnValueRecWidth;
				}
			}
			else if(item.Column.WidthType == ColumnWidthType.Tight)
			{
				Width = Unitpixel - 2;
				if(_seriesList.IsShow3D)
				{
					Width = Unitpixel * (7f / 9f) ;
				}
			}
			return Width;

		}

		/// <summary>
		/// Like GetVarWidth2 but shares the 3/5 width among valCount parallel bars, and a set width
		/// wins only for the Custom type. For example, UnitPixel 60 with valCount 3 gives 12.
		/// </summary>
		private float GetVarWidth(int valCount, SeriesItem item)
		{	
			if(item.Column.Width > 0 && item.Column.WidthType == ColumnWidthType.Custom)
			{
				return item.Column.Width;
			}

			float Width = 0;
			float Unitpixel = tempFactor.XAxis.UnitPixel;

			int divideVal = valCount;

			// In 3D, or for a stack with no secondary axes, the stack takes the whole slot, so no
			// division happens.
			if(_seriesList.IsShow3D || (_seriesList.StackType != StackType.None && _seriesList.AxisFactor.AxisItems.Count == 0))
			{
				divideVal = 1;
			}

			Width = Unitpixel * (3f / 5f) / divideVal;

			if(item.Column.WidthType == ColumnWidthType.Default)
			{
				if(Width > Figures.ColumnValueRecWidth)
				{
					Width = Figures.ColumnValueRecWidth;
				}
			}
			else if(item.Column.WidthType == ColumnWidthType.Tight)
			{
				Width = Unitpixel / divideVal - 2 ;
				if(_seriesList.IsShow3D)
				{
					if(_seriesList.StackType != StackType.None && _seriesList.AxisFactor.AxisItems.Count == 0)
						Width = Unitpixel * (7f / 9f) / divideVal;
				}
			}

			// Also stores the width on the current series' column settings.
			tempseries.Column.Width = Width;
			return Width;
		}
				

		/// <summary>
		/// Releases only the pens and brushes still referenced by the shared fields.
		/// </summary>
		public override void Dispose()
		{
			if(tempOutLinePen != null)tempOutLinePen.Dispose();
			if(tempShadowPen != null)tempShadowPen.Dispose();
			if(tempSol != null)tempSol.Dispose();
			if(tempShadowSol != null)tempShadowSol.Dispose();
		}
	}
}
