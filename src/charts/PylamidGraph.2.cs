/*
 * Draws an axis-free pyramid chart. Each percentage in the series' UnAxisFactor becomes a
 * horizontal band of a triangle, stacked upward from the base, with a height that follows its
 * share. DrawGraph reads the factor and margin and turns the percentages into cumulative offsets.
 * HelpFunctions turns those offsets into edge points, keyed in order in a SortedList: two per band
 * in 2D, four in 3D, with the apex appended twice. DrawGraph then walks the keys, fills each
 * band's polygons in GraphColor colours, and places labels through GetDisplayName, DrawText,
 * DarwTextInner or DarwTextOuter. Every geometry helper calls GetDynamicRectangle, which reads
 * tempFactor, so DrawGraph must set tempFactor before any of them runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Drarevex;
namespace Drarevex.charts
{
	internal sealed class PylamidGraph:BaseGraph,IUnCoordinate
	{
		/// <summary>
		/// Set from tempseries.UnAxisFactor at the start of DrawGraph and null until then, so
		/// TempFactor and the geometry helpers depend on a draw having started.
		/// </summary>
		private UnAxisFactors tempFactor=null;
		/// <summary>
		/// Rewritten by SetRecommendSize on every GetDynamicRectangle call; GetDynamicRectangle
		/// uses RecommendedHeight for both sides of its square.
		/// </summary>
		private float RecommendedWidth=0;
		private float RecommendedHeight=0;
		private float Margins=0;
		/// <summary>
		/// The pyramid has no axes, so it reports the uncoordinated type and no direction.
		/// </summary>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.UnCoordinate;
		}
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.None;
		}	
		/// <summary>
		/// Paints every band of tempseries onto the base class's g and returns g. Colours and label
		/// settings come from tempseries.items by band index, so a band only draws if items has an
		/// entry for its index.
		/// </summary>
		public override System.Drawing.Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
		{		
			// Both must be assigned before GetDynamicRectangle runs, because it reads
			// tempFactor.InnerRectangles and Margins.
			this.tempFactor = this.tempseries.UnAxisFactor;
			this.Margins = this._seriesList.Margin;
			// Square drawing area: the pyramid's base is its bottom edge and its apex is the
			// top-centre peakPoint.
			RectangleF employArea=GetDynamicRectangle(0,0);
			PointF peakPoint=new PointF(employArea.Left+ employArea.Width/2.0f,employArea.Top);
			PointF smallLeftPoint=new PointF(employArea.Left,employArea.Bottom);
			PointF smallRightPoint=new PointF(employArea.Right,employArea.Bottom);
			float[] X=new float[this.tempFactor.Percentages.Count];
			float[] Y=new float[this.tempFactor.Percentages.Count];
			float yValue=0;
			//定义关系
			SortedList<int,PointF> mapPointSet=new SortedList<int,PointF>();
			//步骤一：
			//将得到所有点的X坐标存入一个X[]
			IEnumerator<float> em;
			em=this.tempFactor.Percentages.GetEnumerator();
			for(int i=0;i<this.tempFactor.Percentages.Count;i++)
			{
				if(em.MoveNext())
				{
					float curValue=em.Current;
					// Each band gets a slice of the half-width in proportion to its percentage.
					// Example: width 200 with percentages 50, 30, 20 gives slices 50, 30, 20.
					float dy=employArea.Width/2.0f*curValue/100;
					Y.SetValue(dy,i);
				}
			}
			// X is the running sum of the earlier slices, i.e. each band's bottom offset from the
			// base corner; the slices above give X = 0, 50, 80.
			for(int i=0;i<Y.Length;i++)
			{
				if(i==0)
				{
					X.SetValue(0,i);
				}
				else
				{
					yValue=yValue+Y[i-1];
					X.SetValue(yValue,i);
				}
			}
			//步骤二：
			//将计算的所有点坐标保存到MAP映射集中
			mapPointSet=HelpFunctions(X);
			int curIndex=0;
			// The apex is stored twice. In 2D the top band's upper corners, keys 2n and 2n+1, both
			// resolve to it, so that band draws as a triangle; in 3D the fallback branch takes key
			// 4n as the apex.
			mapPointSet.Add(mapPointSet.Count,peakPoint);
			mapPointSet.Add(mapPointSet.Count,peakPoint);
			//步骤三：
			//按照不同色彩方案绘制饼柱
			foreach(KeyValuePair<int,PointF> itemSet in mapPointSet)
			{   
				// Keys are consecutive, so a key both locates a point and, divided by 4 in 3D or 2
				// in 2D, gives the band it starts.
				int currIndex=itemSet.Key;
				if(this._seriesList.IsShow3D)
				{
					// Only every fourth key starts a 3D band (af, cf, bf, lastPoint per band), and
					// the count check keeps the band index inside tempseries.items.
					if(currIndex%4==0 && currIndex/4<tempseries.items.Count)
					{
						PointF[] sideFacePoints;
						curIndex=currIndex/4;
						// A new GraphColor per band supplies the main, outline and shadow colours;
						// the label colour falls back to the outline colour when the item's
						// Label.ForeColor is Color.Empty.
						this.Colors = new GraphColor(tempseries.items[curIndex].ItemColor,tempseries.Transparency,curIndex,this._seriesList.PaletteType);		
						System.Drawing.Color labelfontcolor=tempseries.items[curIndex].Label.ForeColor;
						if(labelfontcolor==Color.Empty) labelfontcolor=Colors.GraphColorItems.OutLineColor;
						this.tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);
						this.tempShadowPen=new Pen(Colors.GraphColorItems.ShadowColor);
						this.tempSol=new SolidBrush(Colors.GraphColorItems.MainColor);
						this.tempShadowSol=new SolidBrush(Colors.GraphColorItems.ShadowColor);
						string displayname=this.GetDisplayName(curIndex);
						//里面的三棱椎体
						try
						{
							//surfaces
							PointF tempPointA=mapPointSet[currIndex];
							// A–D are this band's af, cf, bf and lastPoint, and E–G are the next
							// band's af, cf and bf. Every lookup runs before any drawing, so on
							// the top band the missing key for G throws before anything is
							// painted, and the catch redraws that band as a cone.
							PointF tempPointB=mapPointSet[currIndex+1];
							PointF tempPointC=mapPointSet[currIndex+2];
							PointF tempPointD=mapPointSet[currIndex+3];
							PointF tempPointE=mapPointSet[currIndex+4];
							PointF tempPointF=mapPointSet[currIndex+5];
							PointF tempPointG=mapPointSet[currIndex+6];
							// The front face joins this band's left and ridge points to the next
							// band's; the right face B, C, G, F uses the shadow brush, and A, B,
							// C, D is the band's parallelogram base.
							sideFacePoints=new PointF[]{tempPointA,tempPointB,tempPointF,tempPointE};
							//bottom
							PointF[] curveFacePoints=new PointF[]{tempPointB,tempPointC,tempPointG,tempPointF};
							//所有区域的外面的棱椎体
							PointF[] curveFacePoints_Big=new PointF[]{tempPointA,tempPointB,tempPointC,tempPointD};
							///画饼柱
							this.g.DrawPolygon(this.tempOutLinePen,curveFacePoints_Big);
							this.g.FillPolygon(this.tempSol,curveFacePoints_Big);
							this.g.DrawPolygon(this.tempOutLinePen,sideFacePoints);
							this.g.FillPolygon(this.tempSol,sideFacePoints);
							//画阴影部分
							this.g.DrawPolygon(this.tempOutLinePen,curveFacePoints);
							this.g.FillPolygon(this.tempShadowSol,curveFacePoints); 
							//写图片内的文字
							DrawText(displayname,tempPointA,tempPointC,tempPointD,tempseries.items[curIndex].IsShowFigureText,tempseries.items[curIndex].Label.Font,labelfontcolor,curIndex);
						}//end try
						catch
						{
							//将漏斗图第一个元素作为三角型的锥进行绘制
							try
							{
								//元素A
								PointF tempPointA=mapPointSet[currIndex];
								// Top-band fallback: E is the apex, so faces A-B-E and B-C-E meet
								// there as a three-sided cone.
								PointF tempPointB=mapPointSet[currIndex+1];
								PointF tempPointC=mapPointSet[currIndex+2];
								PointF tempPointD=mapPointSet[currIndex+3];
								PointF tempPointE=mapPointSet[currIndex+4];
								//所有区域的外面的棱椎体
								PointF[] curveFacePoints_Big=new PointF[]{tempPointA,tempPointB,tempPointC,tempPointD};
								//下底
								PointF[] curveFacePoints=new PointF[]{tempPointA,tempPointB,tempPointE};
								//侧面（左上）
								PointF[] leftsideFacePoints=new PointF[]{tempPointB,tempPointC,tempPointE};
								// The parallelogram base is filled only for bands below the top
								// one.
								if(curIndex< tempseries.UnAxisFactor.Percentages.Count-1)
								{
									this.g.DrawPolygon(this.tempOutLinePen,curveFacePoints_Big);
									this.g.FillPolygon(this.tempSol,curveFacePoints_Big);
								}//end if
								//绘制图形
								this.g.DrawPolygon(this.tempOutLinePen,curveFacePoints);
								this.g.FillPolygon(this.tempSol,curveFacePoints);
								this.g.DrawPolygon(this.tempOutLinePen,leftsideFacePoints);
								this.g.FillPolygon(this.tempShadowSol,leftsideFacePoints);
								DrawText(displayname,tempPointA,tempPointC,tempPointD,tempseries.items[curIndex].IsShowFigureText,tempseries.items[curIndex].Label.Font,labelfontcolor,curIndex);
							}//end try 三角型
							catch
							{
							}
						}
						curIndex=curIndex+1;
					}//end if
				}//end if 三维设置
				else
				{
					// In 2D each band uses two keys (af, bf). When a lookup has no entry, as at
					// apex key 2n where currIndex+2 is absent, the empty catch skips that key.
					try
					{
						///绘制不同的漏斗层
						if(currIndex%2==0)
						{

							PointF tempPointB=mapPointSet[currIndex];
							PointF tempPointC=mapPointSet[currIndex+1];
							PointF tempPointD=mapPointSet[currIndex+2];
							PointF tempPointE=mapPointSet[currIndex+3];
							// B, C, E, D runs lower-left, lower-right, upper-right, upper-left, so
							// the trapezoid outline does not cross itself.
							PointF[] drawlayout=new PointF[]{tempPointB,tempPointC,tempPointE,tempPointD};
							curIndex=currIndex/2;	
							this.Colors = new GraphColor(tempseries.items[curIndex].ItemColor,tempseries.Transparency,curIndex,this._seriesList.PaletteType);				

							this.tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);
							this.tempSol=new SolidBrush(Colors.GraphColorItems.MainColor);
							this.g.DrawPolygon(new Pen(Color.White,4.0f),drawlayout);
							this.g.DrawPolygon(this.tempOutLinePen,drawlayout);
							this.g.FillPolygon(this.tempSol,drawlayout);
							// The raw percentage is used here only for the zero test below; a
							// value with a decimal point is first rounded to 2 places.
							string displayname=this.tempFactor.Percentages[curIndex].ToString();
							if(displayname.IndexOf('.')>-1)
							{
								double dvalue=ChartUtility.GetRound(float.Parse(displayname),2);
								displayname=dvalue.ToString();
							}
							// Text is drawn only when the item asks for it and its percentage is
							// positive; displayname is then replaced with GetDisplayName's
							// formatted text.
							if(tempseries.items[curIndex].IsShowFigureText && float.Parse(displayname)>0)
							{
								//the field for Figure Display Name
								RectangleF fieldForText=new RectangleF(drawlayout[3],new SizeF(drawlayout[2].X-drawlayout[3].X,drawlayout[0].Y-drawlayout[3].Y));
								// fieldForText starts at the band's upper-left corner D. Its width
								// is the upper edge D–E and its height is B.Y−D.Y, so for the top
								// band the width is zero, because D and E are both the apex.
								System.Drawing.Color labelfontcolor=tempseries.items[curIndex].Label.ForeColor;
								if(labelfontcolor==Color.Empty) labelfontcolor=Colors.GraphColorItems.OutLineColor;
								displayname=this.GetDisplayName(curIndex);
								float displaynameWidth=this.g.MeasureString(displayname,tempseries.items[curIndex].Label.Font).Width;
								float displaynameHeight=this.g.MeasureString(displayname,tempseries.items[curIndex].Label.Font).Height;
								//检查是否需要外置输出文字信息
								//文字显示办法
								bool isoutertext=(fieldForText.Height<Figures.PylamidMinTextHeight && this.tempFactor.Percentages[curIndex]<Figures.PylamidMinPercent)||(	fieldForText.Width<Figures.PylamidMinTextwidth && this.tempFactor.Percentages[curIndex]<Figures.PylamidMinPercent)?true:false;
								// Auto puts text outside only when the band is short or narrow and
								// its percentage is below Figures.PylamidMinPercent; Inner and
								// Outer force the choice, and any other TextLocation draws no
								// text.
								if(this.tempFactor.TextLocation==UnAxisFigureTextLocation.Auto)
								{
									if(isoutertext)
									{
										DarwTextOuter(displayname,labelfontcolor,fieldForText,curIndex,displaynameWidth,displaynameHeight,tempPointB,tempPointC,tempPointE,tempPointD);
									}
									else
									{
										DarwTextInner(displayname,labelfontcolor,fieldForText,curIndex,displaynameWidth,displaynameHeight);
									}
								}
								else if(this.tempFactor.TextLocation==UnAxisFigureTextLocation.Inner)
								{
									DarwTextInner(displayname,labelfontcolor,fieldForText,curIndex,displaynameWidth,displaynameHeight);
								}
								else if(this.tempFactor.TextLocation==UnAxisFigureTextLocation.Outer)
								{
									DarwTextOuter(displayname,labelfontcolor,fieldForText,curIndex,displaynameWidth,displaynameHeight,tempPointB,tempPointC,tempPointE,tempPointD);
								}
							}//end if
						}//end if
					}//end try
					catch
					{
					}//end catch 异常
				}//end else 非三维
			}//end foreach
			return this.g;
		}//end function
		/// <summary>
		/// 在图形内部显示图形的记录文字
		/// </summary>
		/// <param name="displayname"></param>
		/// <param name="Forecolor"></param>
		/// <param name="TextRec"></param>
		private void DarwTextInner(string displayname,Color Forecolor,RectangleF TextRec,int CurColorIdx,float width,float height)
		{
            //文字内置显示
			using (System.Drawing.Brush brush=new SolidBrush(Forecolor))
			{
				// Centres the measured text in TextRec: left is the rectangle's centre minus half
				// the text width, and top likewise with the height.
				this.g.DrawString(displayname,this.tempseries.items[CurColorIdx].Label.Font,brush,new PointF(TextRec.Left+TextRec.Width/2-width/2,TextRec.Top+TextRec.Height/2-height/2));
			}
		}
        /// <summary>
        /// 在图形外部显示图形的记录文字
        /// </summary>
        /// <param name="displayname"></param>
        /// <param name="Forecolor"></param>
        /// <param name="TextRec"></param>
		private void DarwTextOuter(string displayname,Color Forecolor,RectangleF TextRec,int CurColorIdx,float width,float height,PointF po1,PointF po2,PointF po3,PointF po4)
		{
			PointF linepoint1;
			PointF linepoint2;
			PointF linepoint3;
			RectangleF textrectf;
			// Text is centred horizontally, aligned to the bottom of its 20-high box, and trimmed
			// with an ellipsis when wider than width.
			StringFormat strformat=new StringFormat();
			strformat.Alignment=StringAlignment.Center;
			strformat.Trimming=StringTrimming.EllipsisCharacter;
			strformat.LineAlignment=StringAlignment.Far;//这样才能显示图片的出来的文字
			strformat.FormatFlags=StringFormatFlags.DisplayFormatControl;
            //在外面显示文字
			if(CurColorIdx%2==0)
			{
				// Even bands put the label at the left edge of InnerRectangles and odd bands at
				// the right edge, alternating between neighbouring bands. The label box is centred
				// vertically on linepoint2, half a band below po3 or po4, and the leader runs from
				// linepoint2 to the box's near side.
				linepoint1=new PointF(po3.X+3,po3.Y+TextRec.Height/2+3);
				linepoint2=new PointF(po3.X,po3.Y+TextRec.Height/2);
				textrectf=new RectangleF(this.tempFactor.InnerRectangles.Left,linepoint2.Y-10,width,20);
				linepoint3=new PointF(textrectf.Right,TextRec.Top+TextRec.Height/2);
				
			}//end if
			else
			{
                //末尾处理**************************************************************************************************************
				linepoint1=new PointF(po4.X-3,po4.Y+TextRec.Height/2+3);
				linepoint2=new PointF(po4.X,po4.Y+TextRec.Height/2);
				textrectf=new RectangleF(this.tempFactor.InnerRectangles.Right -width,linepoint2.Y-10,width,20);
				linepoint3=new PointF(textrectf.Left,TextRec.Top+TextRec.Height/2);
                //*********************************************************************************************************************
			}//end else
            using (System.Drawing.Brush brush = new SolidBrush(Forecolor))
            {
                this.g.DrawString(displayname, this.tempseries.items[CurColorIdx].Label.Font, brush, textrectf, strformat);
            }
            // Leader lines are drawn with default smoothing, and the mode is set to AntiAlias
            // afterwards for later drawing.
            this.g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
			// Leaders appear only when the factor's IsFigureTextLine is set; linepoint1 is a short
			// diagonal tick 3 pixels off linepoint2.
			if(this.tempFactor.IsFigureTextLine)
			{
				this.g.DrawLine(new Pen(Forecolor,0.2f),linepoint2,linepoint1);
				this.g.DrawLine(new Pen(Forecolor,0.2f),linepoint2,linepoint3);
			}
			this.g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		}//end function
		#region 获取数据点坐标
		//根据传入的点坐标关系集合进行计算坐标点
		//传入的参数中values 是一个集合，这个集合表示每一层漏斗图的宽度
		private SortedList<int,PointF> HelpFunctions(float[] values)
		{
			// Each value is a horizontal offset from the base corner. af on the left edge and bf
			// on the right edge share the height 2h/w·v: with a 200×200 area, v=50 gives af at
			// (Left+50, Bottom−100) and bf at (Right−50, Bottom−100). Points are keyed
			// consecutively (af, bf in 2D; af, cf, bf, lastPoint in 3D), and DrawGraph indexes
			// into exactly that layout.
			RectangleF employArea=GetDynamicRectangle(0,0);
			PointF peakPoint=new PointF(employArea.Width/2.0f,employArea.Top);
			PointF smallLeftPoint=new PointF(employArea.Left,employArea.Bottom);
			PointF smallRightPoint=new PointF(employArea.Right,employArea.Bottom);
			SortedList<int,PointF> myPointsList=new SortedList<int,PointF>();
			int all=values.Length;
			int succe=0;
			PointF af=new PointF();
			//左侧向上直线
			PointF bf=new PointF();
			//左侧向下直线
			PointF cf=new PointF();
			//中间棱线坐标
			for(int i=0;i<all;i++)
			{
				///达到最好的效果
				af=new PointF(employArea.Left+values[i],employArea.Bottom-(float)GetFunctionValP(values[i]));
				// GetFunctionValM is evaluated at the mirrored offset w−v, which makes its result
				// 2h·v/w, the same height as af.
				bf=new PointF(employArea.Right-values[i],employArea.Bottom-(float)GetFunctionValM(employArea.Width-values[i]));
				////添加坐标集合信息
				myPointsList.Add(succe,af);
				succe=succe+1;
				if(_seriesList.IsShow3D)
				{
					//根据坐标计算两条直线外的中间棱线
					double fWidth=employArea.Width;
					double fHeigit=employArea.Height;
					double xVal=values[i];
					double yP=GetFunctionValP(values[i]);
					/**
					 *假设直线为Y=A*X+B
					 * -------------------联立方程组求焦点坐标-----------------
					 * A*X+B=(A*Xo+B)*4*H/W
					 * 解得：
					 * ==================================
					 * xo=(xo*A*W+W*yv+4h*Xo)/((A+4H)*W)
					 * ==================================
					 */
					double A=4*fHeigit/fWidth;
					// cf is where a line through af with slope −w/(2h) meets the middle ridge y =
					// 4h/w·x − h. B is −w, which equals −h here because GetDynamicRectangle
					// returns a square. Example with w=h=200 and v=50: theC=125, xO=325/4.5≈72.2,
					// yO≈88.9.
					double B=-1*fWidth;
					double Ac=-1*fWidth/(2*fHeigit);
					///theC是(xo*A*W+W*yv+4h*Xo)
					double theC=fWidth*xVal/(2*fHeigit)+yP;
					double xO=(theC-B)/(A-Ac);
					///根据计算出的中间棱线的中间点坐标，求出其Y坐标
					double yO=GetFunctionVal3DMiddle(xO);
					cf=new PointF(employArea.Left+(float)xO,employArea.Bottom-(float)yO);
					////添加坐标集合信息
					myPointsList.Add(succe,cf);
					succe=succe+1;
				}
				////添加坐标集合信息
				myPointsList.Add(succe,bf);
				succe=succe+1;
				if(_seriesList.IsShow3D)
				{
					// lastPoint = bf − (cf − af), so af + bf = cf + lastPoint: the four points
					// form a parallelogram whose diagonals share a midpoint. Continuing the
					// example, lastPoint is (Right−72.2, Bottom−111.1).
					PointF lastPoint=new PointF(bf.X-(cf.X-af.X),bf.Y-(cf.Y-af.Y));
					////添加坐标集合信息
					myPointsList.Add(succe,lastPoint);
					succe=succe+1;
				}
			}//end for
			return myPointsList;
		}//end 方法计算数据点成为位置坐标
		//左侧直线方程Y=2.0h/w*xV
		private double GetFunctionValP(double xVal)
		{
			// Height above the base of the left edge at offset xVal: 0 at the corner and h at w/2,
			// the apex.
			RectangleF employArea=GetDynamicRectangle(0,0);
			return ((xVal*2.0f*employArea.Height)/(employArea.Width));
		}//end function
		//右侧直线方程Y=-2.0h/w*xV+2.0f*h
		private double GetFunctionValM(double xVal)
		{
			// Height of the right edge at offset xVal from the left side: h at w/2 and 0 at w.
			RectangleF employArea=GetDynamicRectangle(0,0);
			return (-1.0*xVal*2.0f*employArea.Height/employArea.Width)+2.0f*employArea.Height;
		}//end function
		/// <summary>
		/// Middle ridge in bottom-up units: zero at w/4 and h at w/2, so it ends at the apex.
		/// </summary>
		private double GetFunctionVal3DMiddle(double xVal)
		{
			RectangleF employArea=GetDynamicRectangle(0,0);
			double k=4.0f*employArea.Height/employArea.Width;
			double b=-1.0f*employArea.Height;
			return xVal*k+b;
		}//end function 根据横坐标得到中间直线在图像中Y坐标的取值
		#endregion
		#region 获取文字的显示值
		/// <summary>
		/// 返回的功能根据在FunnelFactors中定义的数值
		/// 见colorarea.cs
		/// </summary>
		/// <returns></returns>
		private string GetDisplayName(int index)
		{
			// All four candidate strings are built before the switch, so Percentages, ItemNames,
			// PieFigures and Angles all need an entry at index, whatever the display type. Numbers
			// are formatted with the culture named by tempFactor.Axis.CultureInfo.
			string displayname=String.Empty;
			string tempformatstring=String.Empty;
			// Int32.MinValue in Decimalpoint means no precision is appended; any other value has
			// its digits appended to the Number format string.
			if(tempFactor.Decimalpoint==Int32.MinValue)
			{
				tempformatstring=ChartUtility.GetFigureFormatString(FigureFormat.Number);
			}//end if
			else
			{
				tempformatstring=ChartUtility.GetFigureFormatString(FigureFormat.Number)+tempFactor.Decimalpoint.ToString();
			}
			string percent=this.tempFactor.Percentages[index].ToString(tempformatstring,new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name))+"%";
			string name=this.tempFactor.ItemNames[index].ToString();
			string Figure=this.tempFactor.PieFigures[index].ToString(tempformatstring,new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name));
			string angle=this.tempFactor.Angles[index].ToString(tempformatstring,new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name))+"。";//注意这是表示角度的字符
			//获取需要显示的记录信息
			switch(tempFactor.UnAxisDisplayItemType)
			{
				case (UnAxisDisplayItemType.Percent):displayname=percent;break;
				case (UnAxisDisplayItemType.Figure):displayname=Figure;break;
				case (UnAxisDisplayItemType.Angle):displayname=angle;break;
				case (UnAxisDisplayItemType.Name):displayname=name;break;
				// Combined types format as first(second), e.g. Figure_Percent gives the figure
				// followed by the percent in parentheses.
				case (UnAxisDisplayItemType.Figure_Percent):displayname=String.Format("{0}({1})",Figure,percent);break;
				case (UnAxisDisplayItemType.Percent_Name):displayname=String.Format("{0}({1})",percent,name);break;
				case (UnAxisDisplayItemType.Figure_Name):displayname=String.Format("{0}({1})",Figure,name);break;
				case (UnAxisDisplayItemType.Angle_Name):displayname=String.Format("{0}({1})",angle,name);break;
				default:displayname=percent;break;
			}//end switch
			return displayname;
		}//end function 取得需要显示的记录类型
		//写入数值记录的函数方法
		private void DrawText(string Figurestr
			,PointF strPosition0,PointF strPosition,PointF strPosition2
			,bool IsDisplayFigures,Font font,System.Drawing.Color forecolor,int index)
		{
			// Used for 3D bands: strPosition0, strPosition and strPosition2 are the band's A
			// (left), C (right) and D. Even bands start the text 5 pixels right of C, and odd
			// bands end it at A's x, both midway between C and D in height; Auto and Inner draw it
			// there.
			if(IsDisplayFigures)
			{
				PointF figurePoint=new PointF();
				PointF linePoint1=new PointF();
				PointF linePoint2=new PointF();
				PointF linePoint3=new PointF();
				float temp=g.MeasureString(Figurestr,font).Width;
				if(index%2==0)
				{
					figurePoint=new PointF(strPosition.X+5,(strPosition.Y+strPosition2.Y)/2);
				}
				else
				{
					figurePoint=new PointF(strPosition0.X-temp,(strPosition.Y+strPosition2.Y)/2);
				}
				if(this.tempFactor.TextLocation==UnAxisFigureTextLocation.Auto)
				{
					this.g.DrawString(Figurestr,font,new SolidBrush(forecolor),figurePoint);
				}//end if 当自动计算的S时候
				else if(this.tempFactor.TextLocation==UnAxisFigureTextLocation.Inner)
				{
					this.g.DrawString(Figurestr,font,new SolidBrush(forecolor),figurePoint);
				}//end else if 内置方式
				else if(this.tempFactor.TextLocation==UnAxisFigureTextLocation.Outer)
				{
					if(index%2==0)
					{
						// Outer puts even-band text at the inner rectangle's left edge, 5 above A,
						// with a leader to A, and odd-band text at the right edge, 5 above C, with
						// a leader to C.
						linePoint1=new PointF(this.tempseries.UnAxisFactor.InnerRectangles.Left,strPosition0.Y-5);
						linePoint2=new PointF(this.tempseries.UnAxisFactor.InnerRectangles.Left+temp,strPosition0.Y);
						linePoint3=strPosition0;
					}//end if
					else
					{
						linePoint1=new PointF(this.tempseries.UnAxisFactor.InnerRectangles.Right-temp,strPosition.Y-5);
						linePoint2=new PointF(this.tempseries.UnAxisFactor.InnerRectangles.Right-temp-2,strPosition.Y);
						linePoint3=strPosition;
					}//end else
					using (System.Drawing.Brush brush = new SolidBrush(forecolor))
					{
						this.g.DrawString(Figurestr, font, brush, linePoint1);
					}
					//绘制漏斗元素到来
					this.g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.Default;
					if(this.tempFactor.IsFigureTextLine)
					{
						using (System.Drawing.Pen pen = new System.Drawing.Pen(forecolor))
						{
							this.g.DrawLine(pen,linePoint2,linePoint3);
						}
					}
					this.g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				}//end else 外置方式
			}//end if
		}//end function
		#endregion
		#region 独立推荐的外部尺寸
		//推荐尺寸参数
		public UnAxisFactors TempFactor
		{
			// The factor captured by the latest DrawGraph call; null before any draw.
			get{return tempFactor;}
		}
		#endregion
		#region 功能相关
		/// <summary>
		/// Recomputes the recommended size on every call and returns a square of side
		/// RecommendedHeight − 2·Margins, centred in InnerRectangles. In 3D the side is 30 smaller;
		/// the square stays centred horizontally but sits 15 above the vertical centre.
		/// </summary>
		private RectangleF GetDynamicRectangle(int depth,float SumAngle)
		{
			SetRecommendSize(this.tempFactor.InnerRectangles);
			RectangleF ReturnValues=
				new RectangleF(this.tempFactor.InnerRectangles.Left+this.tempFactor.InnerRectangles.Width/2-RecommendedHeight/2+Margins,
				this.tempFactor.InnerRectangles.Top+this.tempFactor.InnerRectangles.Height/2-RecommendedHeight/2+Margins,
				RecommendedHeight-Margins*2,
				RecommendedHeight-Margins*2);
			if(_seriesList.IsShow3D)
			{
				ReturnValues=
					new RectangleF(this.tempFactor.InnerRectangles.Left+this.tempFactor.InnerRectangles.Width/2-RecommendedHeight/2+Margins+15,
						this.tempFactor.InnerRectangles.Top+this.tempFactor.InnerRectangles.Height/2-RecommendedHeight/2+Margins,
						RecommendedHeight-Margins*2-30,
						RecommendedHeight-Margins*2-30);
			}
			return ReturnValues;
		}//end function 返回一层层动态的区域
		/// <summary>
		/// Landscape or square input: height is the inner height minus Figures.PieForTextArea, and
		/// width is 1.5 times the inner height minus the same. Portrait input: width comes from the
		/// inner width, and height is 4/6 of it minus the same. Example: 600×400 gives
		/// RecommendedHeight = 400 − PieForTextArea.
		/// </summary>
		public void SetRecommendSize(RectangleF InnerRectangle)
		{
			//横向
			if(InnerRectangle.Width>=InnerRectangle.Height)
			{
				RecommendedWidth=InnerRectangle.Height*6/4-Figures.PieForTextArea;
				RecommendedHeight=InnerRectangle.Height-Figures.PieForTextArea;
			}//end if 横向
			else if(InnerRectangle.Height>InnerRectangle.Width)
			{
				RecommendedWidth=InnerRectangle.Width-Figures.PieForTextArea;
				RecommendedHeight=InnerRectangle.Width*4/6-Figures.PieForTextArea;
			}//end else if 横向
		}//end function SetRecommendSize()
		#endregion
		#region 功能函数
		/// <summary>
		/// Disposes whichever pen and brush objects these fields hold at the time, skipping any
		/// that are null.
		/// </summary>
		public override void Dispose()
		{
			///////////////Dispose功能由外部调度来实现                
			if (tempOutLinePen!=null)tempOutLinePen.Dispose();
			if (tempPen!=null)tempPen.Dispose();
			if (tempSol!=null)tempSol.Dispose();
			if (tempShadowSol!=null)tempShadowSol.Dispose();
		}//end function
		#endregion
	}// end class Pylamid
}//end namespace drarevex.charts
