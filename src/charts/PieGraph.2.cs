/*
 * Renders a pie series onto the shared Graphics `g` and labels each slice, either as stacked
 * layers that give the pie depth or as a flat pie in one of several fill styles. DrawGraph walks
 * the slices in order and builds each start angle by adding up the sweeps in tempFactor.Angles.
 * For each slice it asks GetDynamicRectangle for the ellipse bounds, and that method first
 * refreshes the recommended size through SetRecommendSize. DrawStringFigures finds the point on
 * the ellipse edge at each slice's mid-angle, then either writes the text inside the slice or
 * passes it to DrawTextOuter, which draws a leader line. DrawGraph sets tempFactor, Margins and
 * piedep, and the helpers read them, so DrawGraph must run first.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
namespace Drarevex.charts
{
	/// <summary>
	///logic for graph of pie series.
	/// </summary>
	internal sealed class PieGraph:BaseGraph,IUnCoordinate
	{
		#region fields
		/// <summary>
		/// Factor data of the series being drawn. DrawGraph assigns it first, and the label helpers
		/// and TempFactor read it, so they see nothing current until a draw has run.
		/// </summary>
		private UnAxisFactors tempFactor;		
		/// <summary>
		/// SetRecommendSize recomputes both recommended sizes on every GetDynamicRectangle call.
		/// The 3D ellipse is sized from RecommendedWidth and the 2D one from RecommendedHeight.
		/// </summary>
		private float RecommendedWidth;
		private float RecommendedHeight;
		/// <summary>
		/// Margin from the series list, taken off each side of the ellipse.
		/// </summary>
		private float Margins;
		/// <summary>
		/// Number of layers stacked in 3D mode, each one pixel apart. Only the 3D branch of
		/// DrawGraph assigns it, and only the 3D paths of GetDynamicRectangle read it.
		/// </summary>
		private int piedep;//three demention pied's depth 		
		#endregion
		#region constructors
		#endregion
		#region methods
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.UnCoordinate;
		}
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.None;
		}
		/// <summary>
		/// draw pie graphs.
		/// </summary>
		public override System.Drawing.Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
        {
			tempFactor=tempseries.UnAxisFactor;			
			Margins=_seriesList.Margin;
			int piecount=tempFactor.Angles.Count;						            
			float Angle=0F;
			RectangleF tempRectangle=new RectangleF();			

			// Copies the sweeps into an array that is later passed to the label helper. If the
			// enumerator ends early, the remaining entries stay 0.
			float[] angles=new float[tempFactor.Angles.Count];
            IEnumerator<float> myenum= (IEnumerator<float>)tempFactor.Angles.GetEnumerator();
            for(int i=0;i<tempFactor.Angles.Count;i++)
			{
                if (myenum.MoveNext())
				{
                    float temp = myenum.Current;
					angles.SetValue(temp,i);
				}
			}
			//pie3d 
			if(_seriesList.IsShow3D)
			{
				// GetDynamicRectangle subtracts the layer index from Y, so each later layer sits
				// one pixel higher and is drawn over the earlier ones. The last layer forms the
				// visible top face.
				piedep=tempFactor.Pie3DDepth;
				for(int pieDepAdx=0;pieDepAdx<piedep;pieDepAdx++)
				{
					Angle=0F;
					for(int pieadx=0;pieadx<piecount;pieadx++)
					{
						// GraphColor gives each slice its main, outline and shadow colors from the
						// item color, transparency, index and palette. A label fore color of
						// Color.Empty falls back to the outline color.
						Colors=new GraphColor(tempseries.items[pieadx].ItemColor,
						                      tempseries.Transparency,
						                      pieadx,
						                      _seriesList.PaletteType);


						Color tempLabelColor=tempseries.items[pieadx].Label.ForeColor;
						if(tempLabelColor==Color.Empty)
						{
							tempLabelColor=Colors.GraphColorItems.OutLineColor;
						}
						// These pens and brushes go into inherited fields and are replaced on
						// every slice. Dispose releases whichever ones the fields hold at the end.
						tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);
						tempShadowPen=new Pen(Colors.GraphColorItems.ShadowColor);
						tempPen=new Pen(Colors.GraphColorItems.MainColor);
						tempSol=new SolidBrush(Colors.GraphColorItems.MainColor);						
						tempShadowSol=new SolidBrush(Colors.GraphColorItems.ShadowColor);
						try
						{
							// The start angle is the running sum of the earlier sweeps. For
							// example, sweeps 90, 120 and 150 give starts 0, 90 and 210, in GDI+
							// degrees measured clockwise from the x-axis.
							if(pieadx !=0)
								Angle=Angle+(float)tempFactor.Angles[pieadx-1];
							tempRectangle=GetDynamicRectangle(tempFactor.InnerRectangles,pieDepAdx,(float)tempseries.items[pieadx].Lengh,Angle);
							// Only the bottom layer (shadow fill) and the top layer (main fill)
							// are filled. Layers in between draw only a shadow-colored outline,
							// and stacked one pixel apart these outlines form the side wall. With
							// piedep 1 the single layer is layer 0, so it gets the shadow fill.
							if(pieDepAdx == piedep-1 || pieDepAdx == 0)
							{								
								g.DrawPie(tempOutLinePen,tempRectangle,Angle,(float)tempFactor.Angles[pieadx]);
								if(pieDepAdx == 0)
									g.FillPie(tempShadowSol,tempRectangle.X,tempRectangle.Y,tempRectangle.Width,tempRectangle.Height,Angle,(float)tempFactor.Angles[pieadx]);
								else
									g.FillPie(tempSol,tempRectangle.X,tempRectangle.Y,tempRectangle.Width,tempRectangle.Height,Angle,(float)tempFactor.Angles[pieadx]);
							}
							else
							{
								g.DrawPie(tempShadowPen,tempRectangle,Angle,(float)tempFactor.Angles[pieadx]);
							}
						}
						catch
						{
							// Any exception drops this slice on this layer, and the loop carries
							// on with the next slice.
							continue;
						}
					}
				}
				// Labels are drawn after every layer, so no layer covers them, and they use the
				// top layer's bounds (depth piedep-1).
				Angle=0F;
				for(int pieadx=0;pieadx<piecount;pieadx++)
				{
					Colors=new GraphColor(tempseries.items[pieadx].ItemColor,
					                      tempseries.Transparency,
					                      pieadx,
					                      _seriesList.PaletteType);
					Color tempLabelColor=tempseries.items[pieadx].Label.ForeColor;
					if(tempLabelColor==Color.Empty)
					{
						tempLabelColor=Colors.GraphColorItems.OutLineColor;
					}
					try
					{
						if(pieadx !=0)
							Angle=Angle+(float)tempFactor.Angles[pieadx-1];
						tempRectangle=GetDynamicRectangle(tempFactor.InnerRectangles,piedep-1,(float)tempseries.items[pieadx].Lengh,Angle);
						if(tempseries.items[pieadx].IsShowFigureText)
							g=DrawStringFigures(tempRectangle,Angle,angles[pieadx],pieadx,g,_seriesList.IsShow3D,tempLabelColor,Colors.GraphColorItems.ShadowColor);
					}
					catch
					{
						continue;
					}
				}
			}
			//pie2d
			else
			{
				// Bounds for the drop shadow. The 2D path of GetDynamicRectangle ignores depth and
				// angle, so this is the whole pie shrunk by item 0's Lengh.
				tempRectangle=GetDynamicRectangle(tempFactor.InnerRectangles,0,(float)tempseries.items[0].Lengh,0);
				//decorate shadow
				if(tempseries.UnAxisFactor.IsShadow)
				{
					// The shadow is a black ellipse at alpha 100, offset 3 pixels right and down.
					// It is drawn before the slices, so they cover all of it except the offset
					// rim.
					using(SolidBrush sb=new System.Drawing.SolidBrush(Color.FromArgb(100,Color.Black))){
						RectangleF sbRectangle=new RectangleF(tempRectangle.X+3,tempRectangle.Y+3,tempRectangle.Width,tempRectangle.Height);
							g.FillEllipse(sb,sbRectangle);
					}
				}
				for(int pieadx=0;pieadx<piecount;pieadx++)
				{
					Colors=new GraphColor(tempseries.items[pieadx].ItemColor,
					                      tempseries.Transparency,
					                      pieadx,
					                      _seriesList.PaletteType);
					Color tempLabelColor=tempseries.items[pieadx].Label.ForeColor;
					if(tempLabelColor==Color.Empty)
					{
						tempLabelColor=Colors.GraphColorItems.OutLineColor;
					}
					tempOutLinePen=new Pen(Colors.GraphColorItems.OutLineColor);
					tempSol=new SolidBrush(Colors.GraphColorItems.MainColor);					
					tempShadowSol=new SolidBrush(Colors.GraphColorItems.ShadowColor);
					// The angle update sits outside the try, so a slice that throws still moves
					// the next slice's start angle forward.
					if(pieadx != 0)
						Angle=Angle+(float)tempFactor.Angles[pieadx-1];
					tempRectangle=GetDynamicRectangle(tempFactor.InnerRectangles,0,(float)tempseries.items[pieadx].Lengh,Angle);
					try
					{
						// The TwoDemention style fills the slice with a white-to-main-color
						// gradient oriented along the start angle, with the Blend reshaping its
						// strength at four positions. It then outlines the slice and lays a white
						// highlight at alpha 45 over a copy shrunk by 10 pixels on each side.
						if(tempFactor.PieTypes == PieType.TwoDemention)
						{
							//drawing original pie
							GraphicsPath pathRectangle=new GraphicsPath(FillMode.Alternate);   
							pathRectangle.AddPie(tempRectangle.X,tempRectangle.Y,tempRectangle.Width,tempRectangle.Height,
							                     Angle,(float)tempFactor.Angles[pieadx]);   
							float[] factors=new float[]{0.8f,0.4f,0.7f,0.9f};
							float[] positions=new float[]{0.0f,0.2f,0.6f,1.0f};
							
							Blend g_blend=new Blend();   
							g_blend.Factors=factors;
							g_blend.Positions=positions;   
							LinearGradientBrush g_gradientBrush=new LinearGradientBrush(tempRectangle,Color.White,Colors.GraphColorItems.MainColor,Angle);
							g_gradientBrush.Blend=g_blend;
							g.FillPie(g_gradientBrush,tempRectangle.X,tempRectangle.Y,tempRectangle.Width,tempRectangle.Height,
							          Angle,(float)tempFactor.Angles[pieadx]);

							//draw different color with colors.
							if(tempseries.Line.LineColor!=Color.Empty)
							{
								using(Pen linePen=new Pen(tempseries.Line.LineColor))
								{
									linePen.Width=tempseries.Line.LineWidth;
									linePen.DashCap=tempseries.Line.DashCap;
									linePen.DashStyle=tempseries.Line.DashStyle;
									linePen.EndCap=tempseries.Line.EndCap;
									g.DrawPie(linePen,tempRectangle,Angle,(float)tempFactor.Angles[pieadx]);									
								}
							}else{
								g.DrawPie(tempOutLinePen,tempRectangle,Angle,(float)tempFactor.Angles[pieadx]);
							}
							
							//drawing inner pie
							tempRectangle.Inflate(-10,-10);
							using(SolidBrush lightBrush=new SolidBrush(Color.FromArgb(45,Color.White)))
							{
								g.FillPie(lightBrush,tempRectangle.X,tempRectangle.Y,tempRectangle.Width,tempRectangle.Height,
								          Angle,(float)tempFactor.Angles[pieadx]);

							}
						}
						else if(tempFactor.PieTypes == PieType.Slice)
						{
							// Bounds are recomputed with depth 5 and the end angle. The 2D path of
							// GetDynamicRectangle reads neither, so the result matches the bounds
							// computed above.
							tempRectangle=GetDynamicRectangle(tempFactor.InnerRectangles,5,
							                                  (float)tempseries.items[pieadx].Lengh,
							                                  Angle+(float)tempFactor.Angles[pieadx]);
							g.DrawPie(tempOutLinePen,tempRectangle,Angle,(float)tempFactor.Angles[pieadx]);
							g.FillPie(tempSol,tempRectangle.X,tempRectangle.Y,tempRectangle.Width,tempRectangle.Height,Angle,(float)tempFactor.Angles[pieadx]);
						}
						else
						{
							// Default style: the outline is drawn first and the solid fill goes
							// over it, covering the inner half of the stroke.
							if(tempseries.Line.LineColor!=Color.Empty)
							{
								using(Pen linePen=new Pen(tempseries.Line.LineColor))
								{
									linePen.Width=tempseries.Line.LineWidth;
									linePen.DashCap=tempseries.Line.DashCap;
									linePen.DashStyle=tempseries.Line.DashStyle;
									linePen.EndCap=tempseries.Line.EndCap;
									g.DrawPie(linePen,tempRectangle,Angle,(float)tempFactor.Angles[pieadx]);									
								}
							}else{
								g.DrawPie(tempOutLinePen,tempRectangle,Angle,(float)tempFactor.Angles[pieadx]);
							}
							g.FillPie(tempSol,tempRectangle.X,tempRectangle.Y,tempRectangle.Width,tempRectangle.Height,Angle,(float)tempFactor.Angles[pieadx]);
						}
					}
					catch
					{
						continue;
					}
				}
				// A separate label pass runs after every slice is painted, so later slices cannot
				// hide earlier labels. This pass has no try, so an exception here leaves
				// DrawGraph.
				Angle=0F;
				for(int pieadx=0;pieadx<piecount;pieadx++)
				{
					Colors=new GraphColor(tempseries.items[pieadx].ItemColor,
					                      tempseries.Transparency,
					                      pieadx,_seriesList.PaletteType);
					Color tempLabelColor=tempseries.items[pieadx].Label.ForeColor;
					if(tempLabelColor==Color.Empty)
					{
						tempLabelColor=Colors.GraphColorItems.OutLineColor;
					}
					if(pieadx !=0)
						Angle=Angle+(float)tempFactor.Angles[pieadx-1];
					tempRectangle=GetDynamicRectangle(tempFactor.InnerRectangles,0,(float)tempseries.items[pieadx].Lengh,Angle);
					if(tempseries.items[pieadx].IsShowFigureText)
						g=DrawStringFigures(tempRectangle,Angle,angles[pieadx],pieadx,g,_seriesList.IsShow3D,tempLabelColor,Colors.GraphColorItems.ShadowColor);
				}
			}
			return g;
		}
		/// <summary>
		/// Returns slice bounds centered on InnerRectangle. The angle argument is never read. A
		/// size above 0 and below both recommended dimensions shrinks the ellipse by size while
		/// keeping the same center; otherwise the 2D path ignores size. Example in 2D: for a
		/// 400x300 rectangle at the origin, Margins 10, size 20 and RecommendedHeight 250, the side
		/// is 210 and the corner is (95,45), so the center stays at (200,150).
		/// </summary>
		RectangleF GetDynamicRectangle(RectangleF InnerRectangle,int depth,float size,float angle)
		{
			SetRecommendSize(InnerRectangle);
			RectangleF tempRectangle;			
			if((size>0)&&(((float)RecommendedHeight)>size)&&(RecommendedWidth)>size)
			{
				if(_seriesList.IsShow3D)
				{
					// 3D bounds are RecommendedWidth-2*Margins-size wide and 20 pixels shorter,
					// with the center 10 pixels above the inner center, shifted by piedep/2-depth
					// (integer division). The non-shrinking branch below adds back those 10
					// pixels.
					tempRectangle=new RectangleF(InnerRectangle.Left+InnerRectangle.Width/2f-RecommendedWidth/2f+Margins+size/2f,
					                             InnerRectangle.Top+InnerRectangle.Height/2f-RecommendedWidth/2f+piedep/2-depth+Margins+size/2f,
					                             RecommendedWidth-Margins*2f-size,
					                             RecommendedWidth-Margins*2f-size-20f);
					// Inflating by minus a fifth on each side leaves 3/5 of each dimension around
					// the same center.
					tempRectangle.Inflate((float)(tempRectangle.Width/5f)*-1,(float)(tempRectangle.Height/5f)*-1);
				}
				else
				{
					tempRectangle=new RectangleF(InnerRectangle.Left+InnerRectangle.Width/2f-RecommendedHeight/2f+Margins+size/2,
					                             InnerRectangle.Top+InnerRectangle.Height/2f-RecommendedHeight/2f+Margins+size/2f,
					                             RecommendedHeight-Margins*2f-size,
					                             RecommendedHeight-Margins*2f-size);
				}
			}
			else
			{
				if(_seriesList.IsShow3D)
				{
					tempRectangle=new RectangleF(InnerRectangle.Left+InnerRectangle.Width/2f-RecommendedWidth/2f+Margins,
					                             InnerRectangle.Top+InnerRectangle.Height/2f-RecommendedWidth/2f+piedep/2-depth+10f+Margins,
					                             RecommendedWidth-size-Margins*2f,
					                             RecommendedWidth-size-20f-Margins*2f);
					tempRectangle.Inflate( (float)(tempRectangle.Width/5)*-1, (float)(tempRectangle.Height/5)*-1);
				}
				else
				{
					tempRectangle=new RectangleF(InnerRectangle.Left+InnerRectangle.Width/2f-RecommendedHeight/2f+Margins,
					                             InnerRectangle.Top+InnerRectangle.Height/2f-RecommendedHeight/2f+Margins,
					                             RecommendedHeight-Margins*2f,
					                             RecommendedHeight-Margins*2f);
				}
			}						
			return tempRectangle;
		}		
		/// <summary>
		/// When the inner rectangle is landscape or square, width becomes 1.5 times the height and
		/// height the inner height; when it is portrait, width becomes the inner width and height
		/// 2/3 of it. Figures.PieForTextArea is subtracted from each. For example, 400x300 gives
		/// 450 and 300 before that subtraction.
		/// </summary>
		public void SetRecommendSize(RectangleF InnerRectangle)
		{
			if(InnerRectangle.Width>=InnerRectangle.Height)
			{
				RecommendedWidth=(float)((InnerRectangle.Height*6f/4f)-Figures.PieForTextArea);
				RecommendedHeight=(float)(InnerRectangle.Height-Figures.PieForTextArea);
			}			
			else if(InnerRectangle.Height>InnerRectangle.Width)
			{
				RecommendedWidth=(float)(InnerRectangle.Width-Figures.PieForTextArea);
				RecommendedHeight=(float)((InnerRectangle.Width*4/6f)-Figures.PieForTextArea);
			}
		}
		/// <summary>
		/// 计算扇形坐标
		/// </summary>
		Graphics DrawStringFigures(RectangleF graArea,
		                           float AngleSum,
		                           float Angle,
		                           int adx,
		                           Graphics ChartGraphic,
		                           bool isUse3D,
		                           Color forecolor,
		                           Color linecolor)
		{
			// Builds the label for slice adx and draws it inside or outside the slice. AngleSum is
			// the slice start, Angle is its sweep, and the Graphics passed in is returned.
			float x1=0;
			float y1=0;		
			float pieminus=0;
			float a=0;
			RectangleF tempRectangle=graArea;
			PointF cent=new PointF(tempRectangle.Left+tempRectangle.Width/2,tempRectangle.Top+tempRectangle.Height/2);
			PointF point=new PointF();
			pieminus=Angle;
			// Mid-angle of the slice. For example, start 90 with sweep 60 gives 120.
			a+=AngleSum+(float)(pieminus)/2.0f;			
			double U=tempRectangle.Width;
			double V=tempRectangle.Height;
			double radian=Math.PI*a/180;
			// Polar radius of an ellipse with semi-axes U/2 and V/2 at angle a, which puts point
			// exactly on the ellipse edge. For a 200x200 circle it is 100 at every angle.
			double radius=U*V/Math.Sqrt((U*U*Math.Sin(radian)*Math.Sin(radian)+V*V*Math.Cos(radian)*Math.Cos(radian))*4);
			point=new PointF((float)(cent.X+radius*Math.Cos((Math.PI*a/180))),
			                 (float)(cent.Y+radius*Math.Sin((Math.PI*a/180))));
			
			// The inner text position is halfway between the center and the edge point, moved 5
			// pixels up and left. For a 200-pixel circle at a=45, the point offset is about
			// (70.7,70.7), so x1 is cent.X+35.4-5.
			x1=(float)((cent.X+point.X)/2-5);
			y1=(float)((cent.Y+point.Y)/2-5);

			string tempDisplayfmt=string.Empty;
			// int.MinValue means no decimal count is set; any other value is appended to the
			// numeric format string.
			if(tempFactor.Decimalpoint ==int.MinValue)
			{
				tempDisplayfmt=ChartUtility.GetFigureFormatString(FigureFormat.Number);
			}
			else
			{
				tempDisplayfmt=ChartUtility.GetFigureFormatString(FigureFormat.Number)+tempFactor.Decimalpoint.ToString();
			}
			
			string tempDisplayName=string.Empty;
            // Numbers are formatted with the culture named by the axis CultureInfo, and the angle
            // text gets a trailing "。".
            string PercentFigures = tempFactor.Percentages[adx].ToString(tempDisplayfmt,new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name))+"%";
            string PieNames = tempFactor.ItemNames[adx].ToString();
            string PieFigures = tempFactor.PieFigures[adx].ToString(tempDisplayfmt,new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name));
            string PieAngles = tempFactor.Angles[adx].ToString(tempDisplayfmt,new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name))+"。";
			// Combined types put the second part in parentheses, as in "figure(percent)". Unlisted
			// types fall back to the percentage.
			switch(tempFactor.UnAxisDisplayItemType)
			{
				case UnAxisDisplayItemType.Percent:
					tempDisplayName=PercentFigures;
					break;
				case UnAxisDisplayItemType.Figure:
					tempDisplayName=PieFigures;
					break;
				case UnAxisDisplayItemType.Angle:
					tempDisplayName=PieAngles;
					break;
				case UnAxisDisplayItemType.Name:
					tempDisplayName=PieNames;
					break;
				case UnAxisDisplayItemType.Figure_Percent:
					tempDisplayName=string.Format("{0}({1})",PieFigures,PercentFigures);
					break;
				case UnAxisDisplayItemType.Percent_Name:
					tempDisplayName=string.Format("{0}({1})",PercentFigures,PieNames);
					break;
				case UnAxisDisplayItemType.Figure_Name:
					tempDisplayName=string.Format("{0}({1})",PieFigures,PieNames);
					break;
				case UnAxisDisplayItemType.Angle_Name:
					tempDisplayName=string.Format("{0}({1})",PieAngles,PieNames);
					break;
				default:
					tempDisplayName=PercentFigures;
					break;
			}
			if(tempFactor.TextLocation == UnAxisFigureTextLocation.Auto)
			{
				// In Auto mode, slices at or below PercentLineDisplayValue percent get the outer
				// label with a leader line, and larger slices get the text inside.
				if((float)tempFactor.Percentages[adx] <= tempFactor.PercentLineDisplayValue)
				{	
					DrawTextOuter(ChartGraphic,tempDisplayName,adx,point,a,forecolor,linecolor);
				}
				else
				{
					using(SolidBrush textBursh=new SolidBrush(forecolor))
                        ChartGraphic.DrawString(tempDisplayName, tempseries.items[adx].Label.Font, textBursh, x1, y1);
				}
			}
			else if(tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)
			{
				using(SolidBrush textBursh=new SolidBrush(forecolor))
                    ChartGraphic.DrawString(tempDisplayName, tempseries.items[adx].Label.Font, textBursh, x1, y1);				
			}
			else if(tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)
			{
				DrawTextOuter(ChartGraphic,tempDisplayName,adx,point,a,forecolor,linecolor);
			}
			return ChartGraphic;
		}
		/// <summary>
		/// 在外部画字符串
		/// </summary>
		void DrawTextOuter(Graphics ChartGraphic,string displayname,int adx,PointF CurCoodi,float strAngle,Color foreColor,Color linecolor)
		{
			// Draws the leader line and text beside InnerRectangles. A strAngle in [90,270) puts
			// the text at the left edge; any other value, including 270 and above or below 0, puts
			// it at the right edge.
			PointF tempPFT=CurCoodi;
			PointF tempPFP;
			tempPFP=new PointF(0f,0f);
			PointF tempPFE=new PointF(0f,0f);
			
			int flag=5;
			int x=1,y=1;
			// The text is measured with the field g, not with ChartGraphic.
			SizeF textSize=g.MeasureString(displayname,tempseries.items[adx].Label.Font);
			float  valueWidth=textSize.Width;
			float valueHeight=textSize.Height;			
			float pFACTUALLINEFIGUREXY=0;
			//判断方向x,y:
			//y=1 down  / -1 up
			//x=1 Left  / -1 right
			if((strAngle>=90 && strAngle <270))
			{
				if(strAngle>=90&&strAngle<180){
					y=-1;
				}
				// On the left, the horizontal leg ends where text starting at Left would end; on
				// the right, it ends where the text begins. Either way the text is vertically
				// centered on the edge point's Y.
				tempPFE=new PointF(tempFactor.InnerRectangles.Left+valueWidth,tempPFT.Y);
				pFACTUALLINEFIGUREXY=tempFactor.InnerRectangles.Left;
			}
			else
			{
				if(strAngle>=0&&strAngle<90){
					x=-1;
					y=-1;
				}else{
					x=-1;
				}
				tempPFE=new PointF(tempFactor.InnerRectangles.Right-valueWidth,tempPFT.Y);
				pFACTUALLINEFIGUREXY=tempFactor.InnerRectangles.Right-valueWidth;
			}
			// The first segment starts 5 pixels off the edge point: [0,90) gives (-5,-5), [90,180)
			// gives (+5,-5), [180,270) gives (+5,+5), and anything else gives (-5,+5).
			tempPFP=new PointF(tempPFT.X+flag*x,tempPFT.Y+flag*y);
			Pen tempPen1=new Pen(linecolor);
            try
            {
                // The smoothing mode is left at Default afterwards, so later drawing on this
                // Graphics uses it too.
                ChartGraphic.SmoothingMode = SmoothingMode.Default;
                // Leader lines are drawn only when IsFigureTextLine is set; the text is drawn
                // either way.
                if (tempFactor.IsFigureTextLine)
                {
                    ChartGraphic.DrawLine(tempPen1, tempPFP, tempPFT);
                    ChartGraphic.DrawLine(tempPen1, tempPFT, tempPFE);
                }
            }
            finally {
				    if(tempPen1!=null)tempPen1.Dispose();
			}
			using(SolidBrush textBursh=new SolidBrush(foreColor))
				ChartGraphic.DrawString(displayname,tempseries.items[adx].Label.Font,textBursh,pFACTUALLINEFIGUREXY,tempPFE.Y - valueHeight/2);
		}
		/// <summary>
		/// Releases the five inherited pen and brush fields as they were last assigned.
		/// </summary>
		public override void Dispose()
		{
			if(tempOutLinePen!=null)tempOutLinePen.Dispose();
			if(tempShadowPen!=null)tempShadowPen.Dispose();
			if(tempPen!=null)tempPen.Dispose();
			if(tempSol!=null)tempSol.Dispose();
			if(tempShadowSol!=null)tempShadowSol.Dispose();
		}
		#endregion
		#region properties
		/// <summary>
		/// Exposes the factor captured by the most recent DrawGraph call.
		/// </summary>
		public UnAxisFactors TempFactor
		{
			get{return tempFactor;}
		}
		#endregion
	}
}
