/*
 * Draws a single-value gauge for one series. The gauge is a plain bar, a blended bar or a
 * thermometer on a vertical or horizontal scale, laid out either from the available area or over a
 * user-supplied background image. DrawGraph lays out the gauge rectangles and clips to them. It
 * then has DrawYAxis or DrawYAxis2 draw ticks, labels and grid, and finally sizes and fills the
 * value shape. The axis methods must run before the shape is sized, because they write the axis
 * UnitPixel that DrawGraph uses to turn the value into pixels. Layout helpers store a fitted size
 * in fields that GetDynamicRectangle2 reads back, and pens and brushes made while drawing stay in
 * inherited fields that Dispose releases.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Drarevex.specialcharts
{
	/// <summary>
	/// Gauge renderer for one series value; it reports an uncoordinated layout with no direction,
	/// and DrawGraph draws its own scale.
	/// </summary>
	internal class GaugeGraph : BaseGraph, IUnCoordinate
	{
		/// <summary>
		/// Extra length in pixels added below a vertical bar and before the first horizontal tick,
		/// reaching into the thermometer bulb. DrawYAxis sets it to 0 for every shape other than
		/// Thermometer, and the field keeps that value afterwards.
		/// </summary>
		private float ThermometerStratWidth = 10;

		/// <summary>
		/// Axis factors of the series being drawn, captured at the start of DrawGraph and exposed
		/// through TempFactor.
		/// </summary>
		private UnAxisFactors tempFactor;
		/// <summary>
		/// Size of the fitted box, written by the SetRecommendSize methods and read back by
		/// GetDynamicRectangle2.
		/// </summary>
		private float RecommendedWidth ;
		private float RecommendedHeight;
		/// <summary>
		/// Series-list margin, subtracted on every side of the rectangles returned by both
		/// GetDynamicRectangle methods.
		/// </summary>
		private float Margins;

		#region Override Methods
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.UnCoordinate;

		}
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.None;
		}
		#endregion
		#region Draw Graph
		/// <summary>
		/// Draws the gauge for the first series item onto the inherited Graphics and returns it;
		/// ColumnIndex feeds the palette colour.
		/// </summary>
		public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
		{
			// These fields must be set before GetDynamicRectangle runs, because it reads Margins.
			tempFactor = tempseries.UnAxisFactor;
			Margins = _seriesList.Margin;
			// Colors supplies the main, shadow and outline colours used by every fill and outline
			// below.
			Colors = new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex,this._seriesList.PaletteType);

			// Gap in pixels kept between the gauge back and its scale area; the same 7 also pads
			// label widths and heights.
			int OffsetToEdge = 7;
			float LabelMaxWidth = 0;
			float LabelMaxHeight = 0;

			PointF ElementPoint=new PointF();


			float ElementWidth=0;
			float ElementHeight=0;

			RectangleF RBorder = new RectangleF();
			RectangleF RGaugeBack = new RectangleF();
			RectangleF RNameRect = new RectangleF();
			RectangleF RoundBack=new RectangleF();
			RectangleF RoundForegroundItem =new RectangleF();
			// Starting area is the series inner rectangle shrunk by Margins on each side; the
			// image branches replace it with a fitted box.
			RectangleF RoundTitle = this.GetDynamicRectangle(tempFactor.InnerRectangles,0);//Calculate the recommanded rectangle

			// the max width and height of the whole label.
			foreach(Label i in tempFactor.Axis.LabelItems)
			{
				Label tempLabel = i;
				// Each label's width plus 5 is compared with the running value, which already
				// includes OffsetToEdge. LabelMaxWidth therefore ends as some label's width plus
				// 12, and it stays 0 when there are no labels.
				float LabelWidth = this.g.MeasureString(tempLabel.Text,tempLabel.Font).Width+5;
				if(LabelMaxWidth <= LabelWidth)
				{
					LabelMaxWidth = LabelWidth + OffsetToEdge;
				}
			}

			foreach(Label i in tempFactor.Axis.LabelItems)
			{
				Label tempLabel = i;
				// Same rule for heights; LabelMaxHeight reserves the strip under a horizontal
				// scale for its labels.
				float LabelHeight = this.g.MeasureString(tempLabel.Text,tempLabel.Font).Height+5;
				if(LabelMaxHeight <= LabelHeight)
				{
					LabelMaxHeight = LabelHeight + OffsetToEdge;
				}
			}

			// Height of the series name text, reserved below a vertical gauge and used to shift a
			// horizontal one upward.
			float LabelNameHeight = this.g.MeasureString(tempseries.Name,tempseries.Label.Font).Height;
			// Formats the value text at the bar end. It is configured only in the layout without a
			// background image, which is also the only case that draws that text.
			StringFormat df = new StringFormat();
			foreach(SeriesItem i in tempseries.items)
			{
				// Gauge settings belong to the series. When they are null every item falls to
				// continue and nothing is drawn; otherwise the first item is drawn and the loop
				// breaks.
				if(tempseries.Gauge!=null)
				{
					// Colour for the value text: the item label colour, or the outline colour when
					// that is Color.Empty.
					Color backupColor=i.Label.ForeColor ;
					if (backupColor==Color.Empty)
					{
						backupColor=this.Colors.GraphColorItems.OutLineColor;
					}

					// The new pen and brushes go into inherited fields so later branches and
					// Dispose can reach them.
					tempOutLinePen = new Pen(this.Colors.GraphColorItems.OutLineColor);
					tempSol = new SolidBrush(this.Colors.GraphColorItems.MainColor);
					tempShadowSol  = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);

					// A null image selects the computed layout and an image selects a layout
					// fitted to it. With an image, only ShapeType Thermometer2 or Horizontal set
					// the rectangles; any other shape leaves them empty.
					Image backgroundImage=tempseries.Gauge.Gauge2BackgroundImage;
					
					if (backgroundImage==null)
					{
						//Calculate the axis rectangle relative to the innerRectangle got from the recomanded layout
						if(tempseries.Gauge.GaugeType == GaugeType.Vertical)
						{
							// Vertical gauge: the height fills the area minus the gauge margin and
							// the width is 60% of that, cut to the area width minus 7 when too
							// wide. Example: a 200×300 area with margin 10 gives 168×280, placed
							// 16 px in from the left.
							ElementHeight = RoundTitle.Height - 2*tempseries.Gauge.Margin; 
							ElementWidth = ElementHeight* 0.6f;
							if (RoundTitle.Width<=ElementWidth)
								ElementWidth=RoundTitle.Width-OffsetToEdge;

							ElementPoint = new PointF(RoundTitle.Left+RoundTitle.Width/2-ElementWidth/2,RoundTitle.Top+tempseries.Gauge.Margin);
							// The name strip below takes LabelNameHeight plus a 10 px gap, so both
							// come off the back height.
							RGaugeBack = new RectangleF(ElementPoint,new SizeF(ElementWidth,ElementHeight - LabelNameHeight-10));

							// RoundBack is the scale area right of the label column, inset 7 px at
							// the top, bottom and right; RNameRect is the label column to its
							// left.
							RoundBack = new RectangleF(RGaugeBack.Left+LabelMaxWidth,RGaugeBack.Top+OffsetToEdge ,
								RGaugeBack.Width-(LabelMaxWidth+OffsetToEdge) ,RGaugeBack.Height - 2 * OffsetToEdge);
							RNameRect = new RectangleF(RGaugeBack.Left + OffsetToEdge,RGaugeBack.Top + OffsetToEdge,LabelMaxWidth,RoundBack.Height);

							if(tempseries.Gauge.ShapeType == ShapeType.Thermometer)
							{
								// Thermometer: the tube is a third of the back width minus 5 and
								// starts a further 5 px plus a ninth of the back width to the
								// right. Its height leaves 1.3 tube widths at the bottom for the
								// bulb.
								float tempWidth=RGaugeBack.Width/3;

								RoundBack = new RectangleF(RGaugeBack.Left+LabelMaxWidth+5+tempWidth*1/3,RGaugeBack.Top+OffsetToEdge ,
									tempWidth-5,RGaugeBack.Height-2*OffsetToEdge-tempWidth*1.3f);

								RNameRect = new RectangleF(RGaugeBack.Left + OffsetToEdge+5+tempWidth*1/3,RGaugeBack.Top + OffsetToEdge,LabelMaxWidth,RoundBack.Height);

							}

							// Value text on a vertical bar is centred across the bar and hangs
							// down from the given point.
							df.FormatFlags = StringFormatFlags.DisplayFormatControl;
							df.Alignment = StringAlignment.Center;
							df.LineAlignment = StringAlignment.Near;
						}
						else
						{
							// Horizontal gauge: the width fills the area minus the margin and the
							// height is half of that, cut down when the area is too short. The
							// block is centred vertically, then shifted up by LabelNameHeight − 7.
							ElementWidth = RoundTitle.Width - 2*tempseries.Gauge.Margin; 
							ElementHeight = ElementWidth/2;
							if (RoundTitle.Height<=ElementHeight)
								ElementHeight=RoundTitle.Height-LabelNameHeight-OffsetToEdge-10;

							ElementPoint = new PointF(RoundTitle.Left+tempseries.Gauge.Margin,RoundTitle.Top+RoundTitle.Height/2-(ElementHeight/2+LabelNameHeight-OffsetToEdge));
							RGaugeBack = new RectangleF(ElementPoint,new SizeF(ElementWidth,ElementHeight));

							// Scale area inset 17 px left and right and 7 px at the top, leaving
							// LabelMaxHeight at the bottom for the label strip RNameRect directly
							// beneath it.
							RoundBack = new RectangleF(RGaugeBack.Left + OffsetToEdge + 10,RGaugeBack.Top + OffsetToEdge,RGaugeBack.Width - 2 * OffsetToEdge - 20,RGaugeBack.Height - 2 * OffsetToEdge - LabelMaxHeight);
							RNameRect = new RectangleF(RoundBack.Left , RoundBack.Bottom ,RoundBack.Width,LabelMaxHeight);

							if(tempseries.Gauge.ShapeType == ShapeType.Thermometer)
							{
								// Taller is the scale height; the tube starts 1.3 times that to
								// the right, leaving room on the left for the bulb.
								float Taller = RGaugeBack.Height-2* OffsetToEdge-LabelMaxHeight;
								RoundBack = new RectangleF(RGaugeBack.Left + Taller*1.3f+OffsetToEdge,RGaugeBack.Top + OffsetToEdge+5,RGaugeBack.Width - 2 * OffsetToEdge - Taller*1.3f,RGaugeBack.Height - LabelMaxHeight-15);

								RNameRect = new RectangleF(RoundBack.Left , RoundBack.Bottom ,RoundBack.Width,LabelMaxHeight);

							}

							// Value text on a horizontal bar ends at the given x and is centred
							// vertically on the given y.
							df.FormatFlags = StringFormatFlags.DisplayFormatControl;
							df.Alignment = StringAlignment.Far;
							df.LineAlignment = StringAlignment.Center;
						}
					}
					else//if using user's image
					{
						if(tempseries.Gauge.ShapeType == ShapeType.Thermometer2)
						{							


							// Fits a 512:1042 box centred in the inner area; the offsets below
							// scale with ElementHeight, so the layout follows the box size.
							RoundTitle = GetDynamicRectangle2(tempFactor.InnerRectangles,0,1);//Calculate the recommanded rectangle

							ElementHeight = RoundTitle.Height; 
							ElementWidth = ElementHeight* 512f/1042f;
							

							ElementPoint = new PointF(RoundTitle.Left+ElementWidth/2-LabelMaxWidth-ElementHeight*0.3f/18.3f,RoundTitle.Top+ElementHeight*1.1f/18.3f);
							RGaugeBack = new RectangleF(ElementPoint,new SizeF(ElementWidth,ElementHeight - ElementHeight*1.6f/18.3f-ElementHeight*1.1f/18.3f));

							RoundBack = new RectangleF(RGaugeBack.Left+LabelMaxWidth,RGaugeBack.Top+OffsetToEdge ,
								RGaugeBack.Width-(LabelMaxWidth+OffsetToEdge) ,RGaugeBack.Height-2*OffsetToEdge);
							RNameRect = new RectangleF(RGaugeBack.Left + OffsetToEdge,RGaugeBack.Top + OffsetToEdge,LabelMaxWidth,RoundBack.Height);


							// The image is drawn before the scale and the bar, so both appear on
							// top of it.
							g.DrawImage((Image)backgroundImage,RoundTitle);
						}
						else if(tempseries.Gauge.ShapeType == ShapeType.Horizontal)
						{
							// Fits a 1248:512 box centred in the inner area; the rest matches the
							// computed horizontal layout.
							RoundTitle = this.GetDynamicRectangle2(tempFactor.InnerRectangles,0,0);//Calculate the recommanded rectangle

							ElementWidth = RoundTitle.Width - 2*tempseries.Gauge.Margin; 
							ElementHeight = ElementWidth/2;
							if (RoundTitle.Height<=ElementHeight)
								ElementHeight=RoundTitle.Height-LabelNameHeight-OffsetToEdge-10;

							ElementPoint = new PointF(RoundTitle.Left+tempseries.Gauge.Margin,RoundTitle.Top+RoundTitle.Height/2-(ElementHeight/2+LabelNameHeight-OffsetToEdge));
							RGaugeBack = new RectangleF(ElementPoint,new SizeF(ElementWidth,ElementHeight));

							RoundBack = new RectangleF(RGaugeBack.Left + OffsetToEdge + 10,RGaugeBack.Top + OffsetToEdge,RGaugeBack.Width - 2 * OffsetToEdge - 20,RGaugeBack.Height - 2 * OffsetToEdge - LabelMaxHeight);
							RNameRect = new RectangleF(RoundBack.Left , RoundBack.Bottom ,RoundBack.Width,LabelMaxHeight);

							g.DrawImage((Image)backgroundImage,RoundTitle);
						}
					}
					
					// Name strip 10 px under the gauge back, as tall as the series name text.
					RoundForegroundItem = new RectangleF(RGaugeBack.Left,
						RGaugeBack.Bottom + 10,RGaugeBack.Width,LabelNameHeight);

					// The clip is one pixel larger than the back so the border line is not cut
					// off, since DrawRectangle draws on the right and bottom edge pixels. The
					// rectangle is restored afterwards.
					RGaugeBack.Inflate(1,1);
					g.SetClip(RGaugeBack);
					RGaugeBack.Inflate(-1,-1);

					if(tempseries.Gauge.IsShowBorderLine)
					{
						using ( Pen BackBorderPen=new Pen(tempseries.Gauge.BorderColor))
						{
							g.DrawRectangle(BackBorderPen ,RGaugeBack.X,RGaugeBack.Y,RGaugeBack.Width ,RGaugeBack.Height);
						}
					}

					if(backgroundImage==null)
					{
						// The gauge back is filled only when the chart area has no colour or is
						// white, so a coloured area shows through.
						if(this._seriesList.GraphArea.BackColor == Color.Empty  || this._seriesList.GraphArea.BackColor== Color.White)
						{
							using ( SolidBrush GaugSol = new SolidBrush(tempseries.Gauge.BackColor))
							{
								g.FillRectangle(GaugSol ,RGaugeBack);
							}
						}

						//Draw AxisOrdinal
						this.DrawYAxis(tempFactor.Axis,RoundBack,RNameRect);
					}
					else
					{
						//Draw AxisOrdinal

						this.DrawYAxis2(tempFactor.Axis,RoundBack,RNameRect);
					}

					// from here we began to set the rectangle for fore ground shape.
					String TextTemp = ChartUtility.CheckDataValidation(i.YValue.ToString());
					float ElementHeightMax =1;
					// Bar length in pixels is value × UnitPixel / Interval, where UnitPixel was
					// just set by DrawYAxis or DrawYAxis2. Example: 20 px per interval of 10 and a
					// value of 35 give 70.
					ElementHeightMax = float.Parse(TextTemp) * (float)(tempseries.UnAxisFactor.Axis.UnitPixel/tempseries.UnAxisFactor.Axis.Interval);

					// On a fixed axis, a value below MinUnitValue is raised to it, and the offset
					// below then leaves a bar of zero visible length. Example: minimum 20, value 5
					// → 40 px, offset 40, top at RoundBack.Bottom.
					if(!tempseries.UnAxisFactor.Axis.IsAutoSetting
						&& tempseries.UnAxisFactor.Axis.MinUnitValue > i.YValue)
					{
						TextTemp = ChartUtility.CheckDataValidation(tempseries.UnAxisFactor.Axis.MinUnitValue.ToString());
						ElementHeightMax = float.Parse(TextTemp) * (float)(tempseries.UnAxisFactor.Axis.UnitPixel/tempseries.UnAxisFactor.Axis.Interval);
					}


					// temp is the pixel distance of a non-negative minimum from zero. Subtracting
					// it (vertical) or moving the start left by it (horizontal) puts the minimum
					// at the scale's start.
					double temp  = 0;//The space between the unit30

					if(tempFactor.Axis.MinUnitValue >= 0)
					{
						temp = (tempFactor.Axis.UnitPixel * (tempFactor.Axis.MinUnitValue/tempFactor.Axis.Interval)) ;
					}
					else
					{
						// A negative minimum lengthens the bar instead. Example: minimum −20 and
						// value 35 at 20 px per 10 give 70 + 40 = 110 px, the span from −20 to 35.
						ElementHeightMax +=  - 1*(float)(tempFactor.Axis.UnitPixel*(tempFactor.Axis.MinUnitValue/tempFactor.Axis.Interval)) ;
					}

					// Example with minimum 20 and value 35: length 70 and offset 40 put the top 30
					// px above RoundBack.Bottom, 15 units above the minimum.
					ElementPoint = new PointF(RoundBack.Left 
						,(float)(RoundBack.Bottom - ElementHeightMax + temp ) ) ;

					// The height adds ThermometerStratWidth so the bar runs past the scale bottom
					// into the bulb; the clip tunnel decides how much shows.
					RectangleF RElement = new RectangleF (ElementPoint,new SizeF(RoundBack.Width,(float)(ElementHeightMax  + ThermometerStratWidth )));

					if(tempseries.Gauge.GaugeType == GaugeType.Horizontal)
					{
						// The right end lands at RoundBack.Left + ThermometerStratWidth + (value −
						// minimum) in pixels, the same x at which DrawYAxis places that value's
						// tick.
						ElementPoint = new PointF(RoundBack.Left - (float)temp , RoundBack.Top  ) ;

						RElement = new RectangleF (ElementPoint,new SizeF((float)(ElementHeightMax  + ThermometerStratWidth),RoundBack.Height));

					}
					//begin set the clip for the element shape rectangle.
					i.FigurePoint =new PointF (RElement.X ,RElement.Y );
					RectangleF REleTunnel;
					// Clip tunnel: the scale area widened 1 px on each side and extended down by
					// ThermometerStratWidth. The horizontal version is 1 px narrower on each side
					// and 1 px taller at the top and bottom.
					REleTunnel = new RectangleF(RoundBack.X-1,RoundBack.Y+1 ,RoundBack.Width+2,(float)RoundBack.Height+ThermometerStratWidth);

					if(tempseries.Gauge.GaugeType == GaugeType.Horizontal)
					{
						REleTunnel = new RectangleF(RoundBack.X+1,RoundBack.Y-1 ,RoundBack.Width-2,RoundBack.Height+2);


					}

					if(tempseries.Gauge.ShapeType == ShapeType.Default)
					{
						// SetClip replaces the current clip, so the bar is clipped to the tunnel
						// instead of the gauge back.
						g.SetClip(REleTunnel);

						if(i.Column.DesignType == AreaDesignType.Gradation)
						{
							// LinearGradientBrush throws for a rectangle with zero width or
							// height, such as a bar at the minimum when ThermometerStratWidth is
							// 0. The empty catch then leaves the bar unfilled.
							try
							{
								LinearGradientBrush grBrush = new LinearGradientBrush(RElement,this.Colors.GraphColorItems.MainColor,this.Colors.GraphColorItems.ShadowColor,90);
								g.FillRectangle(grBrush,RElement);
							}
							catch
							{
							}
						}
						else if(i.Column.DesignType == AreaDesignType.Dark)
						{
							g.FillRectangle(tempShadowSol,RElement);
						}
						else
						{
							g.FillRectangle(tempSol,RElement);
						}

						g.DrawRectangle(tempOutLinePen,RElement.X,RElement.Y,RElement.Width,RElement.Height);
					}

					else if(tempseries.Gauge.ShapeType == ShapeType.Blend)
					{
						g.SetClip(REleTunnel);
						// Factors set how far toward the end colour the gradient is at each
						// matching position, giving a lighter band across the bar; both arrays
						// need the same length.
						Single[] arrblendFactor = {0.8f,0.2f,0.7f,0.8f,0.9f,1};
						Single[] arrpositions = {0,0.2f,0.4f,0.6f,0.8f,1f};

						Blend blend = new Blend();
						blend.Factors = arrblendFactor;
						blend.Positions = arrpositions;
						// Horizontal gradient across the bar, from white to the main colour, or
						// from main to shadow colour when the series column uses the Dark design.
						LinearGradientBrush grBrush2 = 
							new LinearGradientBrush(
							new PointF(RElement.Left,RElement.Top+RElement.Height/2),
							new PointF(RElement.Left+RElement.Width,RElement.Top+RElement.Height/2),
							Color.White,tempSol.Color);

						if(tempseries.Column.DesignType == AreaDesignType.Dark)
						{
							grBrush2 = 
								new LinearGradientBrush(
								new PointF(RElement.Left,RElement.Top+RElement.Height/2),
								new PointF(RElement.Left+RElement.Width,RElement.Top+RElement.Height/2),
								tempSol.Color,tempShadowSol.Color);
						}
						grBrush2.Blend = blend;

						g.FillRectangle(grBrush2,RElement);
						g.DrawRectangle(tempOutLinePen,RElement.X,RElement.Y,RElement.Width,RElement.Height);
					}

					else if(tempseries.Gauge.ShapeType == ShapeType.Thermometer)
					{
						// Anti-aliasing smooths the bulb ellipses and is reset to Default at the
						// end of this branch.
						g.SmoothingMode = SmoothingMode.AntiAlias;

						// The bulb is a circle 1.3 times the tube width, centred on the tube, with
						// its top a sixth of its diameter above RoundBack.Bottom, moved down by
						// ThermometerStratWidth. Example: a 20 px tube gives a 26 px bulb reaching
						// 3 px past each side.
						float elliW = RElement.Width * 1.3f;
						float offsetF = (elliW - RElement.Width)/2;
						RectangleF elliRect = new RectangleF(RElement.Left - offsetF,RoundBack.Bottom - elliW/6+ThermometerStratWidth,
							elliW,elliW);

						// elliRect2 is the bulb moved 9 px left and stretched. It outlines a path
						// gradient whose 200-alpha white centre fades to the fill colour as a
						// highlight.
						RectangleF elliRect2 = new RectangleF (elliRect.Left - 9,elliRect.Top,
							elliW,elliW);

						GraphicsPath gp = new GraphicsPath();
						elliRect2.Inflate(2,20);
						gp.AddEllipse(elliRect2.X,elliRect2.Y,elliRect2.Width,elliRect2.Height);
						PathGradientBrush pb = new PathGradientBrush(gp);
						pb.CenterColor = Color.FromArgb(200,Color.White);


						// Clip order: the tube outline is drawn inside the tunnel, and the bulb
						// inside the gauge back so it can spread wider than the tube. The tube
						// fill then goes back inside the tunnel.
						g.SetClip(REleTunnel);

						g.DrawRectangle(tempOutLinePen,RElement.X,RElement.Y,RElement.Width,RElement.Height);

						g.SetClip(RGaugeBack);

						g.DrawEllipse(tempOutLinePen,elliRect);
						// A 100-alpha black copy offset 2 px down and right forms the bulb's
						// shadow; it is drawn before the fill so the fill covers most of it.
						using ( SolidBrush shadowSol = new SolidBrush(Color.FromArgb(100,Color.Black)))
						{

							RectangleF elliShadow = new RectangleF (elliRect.X+2,elliRect.Y+2,elliRect.Width,elliRect.Height);
							g.FillEllipse(shadowSol,elliShadow);
						}

						// The bulb is filled with the main brush, or the shadow brush for the Dark
						// design, and then overlaid with the highlight gradient.
						SolidBrush sol=tempSol ;
						if(i.Column.DesignType == AreaDesignType.Gradation)
						{
							pb.SurroundColors = new Color[]{this.Colors.GraphColorItems.MainColor};
						}
						else if	(i.Column.DesignType == AreaDesignType.Dark)
						{
							pb.SurroundColors = new Color[]{this.Colors.GraphColorItems.ShadowColor};
							sol = tempShadowSol;

						}
						else
						{
							pb.SurroundColors = new Color[]{this.Colors.GraphColorItems.MainColor};
						}
						g.FillEllipse(sol,elliRect);
						g.FillEllipse(pb,elliRect);

						g.SetClip(REleTunnel);

						Single[] arrblendFactor;
						Single[] arrpositions;
						// Same white-to-colour blend as the Blend shape, with a darker first
						// factor, filling the tube over its outline.
						arrblendFactor = new Single[] {0.6f,0.2f,0.7f,0.8f,0.9f,1};
						arrpositions = new Single[] {0,0.2f,0.4f,0.6f,0.8f,1f};
						Blend blend2 = new Blend();
						blend2.Factors = arrblendFactor;
						blend2.Positions = arrpositions;

						LinearGradientBrush grBrush2 = new LinearGradientBrush(
							new PointF(RElement.Left,RElement.Top+RElement.Height/2),
							new PointF(RElement.Left+RElement.Width,RElement.Top+RElement.Height/2),
							Color.White,tempSol.Color);

						grBrush2.Blend = blend2;

						g.FillRectangle(grBrush2,RElement);
						sol.Dispose();
						g.SmoothingMode = SmoothingMode.Default;
					}
					else if(tempseries.Gauge.ShapeType == ShapeType.Thermometer2)
					{
						// A fixed-colour solid column sized from the image layout. Its width
						// scales with ElementHeight and its left edge sits ElementHeight/180 right
						// of the bar point, drawn under the gauge-back clip.
						tempShadowSol = new SolidBrush(Color.FromArgb(203,61,13));
						tempSol = new SolidBrush(Color.FromArgb(203,61,13));
						
						RElement = new RectangleF(new PointF(ElementPoint.X+ElementHeight/180 ,ElementPoint.Y ),new SizeF(
							ElementHeight*0.36f/18.3f,ElementHeightMax));

						g.FillRectangle(tempSol,RElement);
					}
					else if(tempseries.Gauge.ShapeType == ShapeType.Horizontal)
					{
						// Horizontal shape: same fills as Default, chosen by the item column's
						// design type.
						g.SetClip(REleTunnel);
						if(i.Column.DesignType == AreaDesignType.Gradation)
						{
							try
							{
								LinearGradientBrush grBrush = new LinearGradientBrush(RElement,this.Colors.GraphColorItems.MainColor,this.Colors.GraphColorItems.ShadowColor,90);
								g.FillRectangle(grBrush,RElement);
							}
							catch
							{
							}
						}
						else if(i.Column.DesignType == AreaDesignType.Dark)
						{
							g.FillRectangle(tempShadowSol,RElement);
						}
						else
						{
							g.FillRectangle(tempSol,RElement);
						}

						g.DrawRectangle(tempOutLinePen,RElement.X,RElement.Y,RElement.Width,RElement.Height);
					}
					// Back to the gauge-back clip, without the one-pixel margin, for the value
					// text.
					g.SetClip(RGaugeBack);

					// The start point of the figures


					if(i.IsShowFigureText && backgroundImage==null)
					{
						// Values above the axis maximum are pinned to the far end of the scale and
						// values at or below the minimum to its start; others follow the bar end.
						using (SolidBrush DataSol= new SolidBrush(backupColor))
						{
							if(tempseries.Gauge.GaugeType == GaugeType.Horizontal)
							{
								// Horizontal: the text ends at the bar's right edge, centred on
								// the scale height.
								if(i.YValue > tempseries.UnAxisFactor.Axis.MaxUnitValue)
								{
									g.DrawString(i.YValue.ToString(),tempseries.Gauge.Font,DataSol,RoundBack.Right,RoundBack.Y+RoundBack.Height/2,df);
								}
								else if(i.YValue <= tempseries.UnAxisFactor.Axis.MinUnitValue)
								{
									g.DrawString(i.YValue.ToString(),tempseries.Gauge.Font,DataSol,RoundBack.Left+LabelMaxWidth ,RoundBack.Y+RoundBack.Height/2,df);
								}
								else
								{
									g.DrawString(i.YValue.ToString(),tempseries.Gauge.Font,DataSol,RElement.Right,RElement.Y + RElement.Height/2,df);
								}
							}
							else
							{
								// Vertical: the text is centred across the scale; below the
								// minimum it sits LabelMaxHeight above the scale bottom.
								if(i.YValue > tempseries.UnAxisFactor.Axis.MaxUnitValue)
								{
									g.DrawString(i.YValue.ToString(),tempseries.Gauge.Font,DataSol,RoundBack.X+RoundBack.Width/2,RoundBack.Y,df);
								}
								else if(i.YValue <= tempseries.UnAxisFactor.Axis.MinUnitValue)
								{
									g.DrawString(i.YValue.ToString(),tempseries.Gauge.Font,DataSol,RoundBack.X+RoundBack.Width/2 ,RoundBack.Bottom-LabelMaxHeight,df);
								}
								else
								{
									g.DrawString(i.YValue.ToString(),tempseries.Gauge.Font,DataSol,RElement.X + RElement.Width/2,RElement.Y,df);
								}
							}
						}
					}

					// Only the first item reaches here; break ends the loop, so one value forms
					// the gauge.
					break;
				}
				else
				{
					continue;
				}


			}

			// The caller receives the same Graphics the gauge was drawn onto.
			return g;

		}
		#endregion

		#region Draw Axis
		/// <summary>
		/// Draws the scale for the computed layout: ticks and labels in AxisRectangle, frame, grid
		/// and optional bands in CoordinateRectangle, and one recorded point per tick. It also sets
		/// UnitPixel, which DrawGraph reads next. LabelItems must hold itemCount + 1 entries, and
		/// an itemCount of 0 makes UnitPixel infinite instead of throwing.
		/// </summary>
		private void DrawYAxis(Axis itemAxis,RectangleF CoordinateRectangle,RectangleF AxisRectangle)
		{
			g.SmoothingMode = SmoothingMode.Default;
			Axis itemYAxis=itemAxis;
			// Points is rebuilt on each draw, ending with itemCount + 1 entries.
			itemYAxis.Points.Clear();

			// A fresh StringFormat replaces the axis format; long labels end in an ellipsis and
			// sit at the bottom of their box.
			itemYAxis.LabelFormat = new StringFormat();
			itemYAxis.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
			itemYAxis.LabelFormat.Alignment = StringAlignment.Center;
			itemYAxis.LabelFormat.LineAlignment = StringAlignment.Far;
			itemYAxis.LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
			float offSet = 5;
			float Line1=0;
			float Line2=0;
			Pen itemCoordinatePen = new Pen(itemYAxis.Line.LineColor);
			itemCoordinatePen.DashCap = itemYAxis.Line.DashCap;
			itemCoordinatePen.DashStyle = itemYAxis.Line.DashStyle;
			itemCoordinatePen.EndCap =itemYAxis.Line.EndCap;
			itemCoordinatePen.StartCap = itemYAxis.Line.StartCap;
			itemCoordinatePen.Width = 1;
			Pen itemLinePen = new Pen(itemYAxis.Line.LineColor);
			SolidBrush itemLabelSolidbrush = new SolidBrush(itemYAxis.ForeColor);
			SolidBrush itemTitleSolidbrush = new SolidBrush(itemYAxis.TitleLabel.ForeColor);
			RectangleF itemLabelRectangle = new RectangleF();
			RectangleF itemW = new RectangleF();
			float BottomLine = 0;
			float lineX=0;
			string itemlabeltext = string.Empty;
			float gridLine=0;
			itemLabelRectangle = AxisRectangle ;
			// Only thermometers keep the strip before the first tick; this zero also shortens the
			// bar and tunnel that DrawGraph sizes afterwards.
			if(!(this.tempseries.Gauge.ShapeType == ShapeType.Thermometer))
			{
				ThermometerStratWidth = 0;
			}
			if(this.tempseries.Gauge.GaugeType == GaugeType.Vertical)
			{
				Line1 = CoordinateRectangle.Left - offSet;
				Line2 = CoordinateRectangle.Left;
				itemYAxis.LabelFormat.Alignment = StringAlignment.Far;
				// Vertical: ticks occupy the 5 px left of the scale, and each interval gets an
				// equal share of the height. Example: 200 px and 5 intervals give 40 px.
				itemYAxis.UnitPixel = CoordinateRectangle.Height / (float)itemYAxis.itemCount;
			}
			else
			{
				Line1 = CoordinateRectangle.Bottom ;
				Line2 = CoordinateRectangle.Bottom + offSet;
				itemYAxis.LabelFormat.Alignment = StringAlignment.Far;
				// Horizontal: ticks hang 5 px below the scale, and the width after the thermometer
				// strip is shared. Example: 210 px, strip 10 and 5 intervals give 40 px.
				itemYAxis.UnitPixel = (CoordinateRectangle.Width - ThermometerStratWidth) / (float)itemYAxis.itemCount;
			}

			for(int j=0;j< itemYAxis.itemCount +1 ;j++)
			{
				if(this.tempseries.Gauge.GaugeType == GaugeType.Vertical)
				{
					// Tick j sits j units above the label column's bottom. Its label box is one
					// unit tall and ends 7 px below the tick, so bottom-aligned text lines up with
					// it.
					BottomLine   = itemLabelRectangle.Bottom - j*itemYAxis.UnitPixel ;
					itemW = new RectangleF(AxisRectangle.Left-offSet,BottomLine+7-itemYAxis.UnitPixel,itemLabelRectangle.Width-offSet,itemYAxis.UnitPixel);
					// Ticks appear only for labels with text, but every label box is still placed.
					if(itemYAxis.LabelItems[j].Text!=string.Empty)
					{
						if (itemYAxis.IsShowTick)
							g.DrawLine(itemLinePen,new PointF(Line1,BottomLine),new PointF(Line2,BottomLine));
					}

					// Frame lines at the scale's bottom and top use alpha 100, and inner grid
					// lines alpha 30; none of them depend on j.
					gridLine = CoordinateRectangle.Bottom ;
					Pen drawPen = new Pen(Color.FromArgb(100,itemYAxis.Line.LineColor));
					try
					{
						g.DrawLine(drawPen,new PointF(CoordinateRectangle.Left,gridLine),new PointF(CoordinateRectangle.Right,gridLine));
					}
					finally
					{
						if (drawPen!=null) drawPen.Dispose();
					}
					if(tempseries.Gauge.Grid.GridDirection != GridDirection.None)
					{
						for(int i=0;i< itemYAxis.itemCount;i++)
						{
							gridLine = CoordinateRectangle.Bottom - i * itemYAxis.UnitPixel;
							drawPen = new Pen(Color.FromArgb(30,itemYAxis.Line.LineColor));

							try
							{
								g.DrawLine(drawPen,new PointF(CoordinateRectangle.Left,gridLine),new PointF(CoordinateRectangle.Right,gridLine));
							}
							finally
							{
								if (drawPen!=null) drawPen.Dispose();
							}
						}
					}
					gridLine = CoordinateRectangle.Bottom - itemYAxis.itemCount * itemYAxis.UnitPixel;
					drawPen =new Pen(Color.FromArgb(100,itemYAxis.Line.LineColor));
					try
					{
						g.DrawLine(drawPen,new PointF(CoordinateRectangle.Left,gridLine),new PointF(CoordinateRectangle.Right,gridLine));
					}
					finally
					{
						if (drawPen!=null) drawPen.Dispose();
					}
				}
				else
				{
					// Tick j is at the label strip's left plus the thermometer strip plus j units.
					// The label box spans from the previous tick to this one, so right alignment
					// ends the text at the tick.
					BottomLine   = itemLabelRectangle.Left + ThermometerStratWidth + j* itemYAxis.UnitPixel;

					lineX = itemLabelRectangle.Left + ThermometerStratWidth + (j-1)* itemYAxis.UnitPixel;
					itemW = new RectangleF(lineX,CoordinateRectangle.Bottom,itemYAxis.UnitPixel,itemLabelRectangle.Height-offSet);
					if(itemYAxis.LabelItems[j].Text!=string.Empty)
					{
						if (itemYAxis.IsShowTick)
							g.DrawLine(itemLinePen,new PointF(BottomLine,Line1),new PointF(BottomLine,Line2));
					}

					gridLine = CoordinateRectangle.Left;
					Pen drawPen=new Pen(Color.FromArgb(100,itemYAxis.Line.LineColor));
					try
					{
						g.DrawLine(drawPen,new PointF(gridLine,CoordinateRectangle.Top),new PointF(gridLine,CoordinateRectangle.Bottom));
					}
					finally
					{
						if (drawPen!=null) drawPen.Dispose();
					}

					if(tempseries.Gauge.Grid.GridDirection != GridDirection.None)
					{
						for(int i=0;i< itemYAxis.itemCount;i++)
						{
							gridLine = CoordinateRectangle.Left + ThermometerStratWidth + i * itemYAxis.UnitPixel;
							drawPen=new Pen(Color.FromArgb(30,itemYAxis.Line.LineColor));
							try
							{
								g.DrawLine(drawPen,new PointF(gridLine,CoordinateRectangle.Top),new PointF(gridLine,CoordinateRectangle.Bottom));
							}
							finally
							{
								if (drawPen!=null) drawPen.Dispose();
							}
						}
					}
					gridLine = CoordinateRectangle.Left + ThermometerStratWidth + itemYAxis.itemCount * itemYAxis.UnitPixel;
					drawPen=new Pen(Color.FromArgb(100,itemYAxis.Line.LineColor));
					try
					{
						g.DrawLine(drawPen,new PointF(gridLine,CoordinateRectangle.Top),new PointF(gridLine,CoordinateRectangle.Bottom));
					}
					finally
					{
						if (drawPen!=null) drawPen.Dispose();
					}

				}
				if(itemYAxis.IsVisibleFigures)
				{
					g.DrawString(itemYAxis.LabelItems[j].Text,itemYAxis.LabelItems[j].Font ,itemLabelSolidbrush,itemW,itemYAxis.LabelFormat);
				}
				// add the points.
				itemYAxis.Points.Add(new PointF(Line2,BottomLine));

				// With a grid, even and odd bands alternate between alpha 50 and 90 of
				// InnerBackColor; without one all use 50. Band j covers the step between ticks j −
				// 1 and j, so j = 0 has none.
				if(tempseries.Gauge.IsFillGrid)
				{
					Color backcolor= Color.Empty;
					if(tempseries.Gauge.Grid.GridDirection != GridDirection.None)
					{
						if(j%2 == 0)
						{
							backcolor= Color.FromArgb(50,tempseries.Gauge.InnerBackColor);

						}
						else
						{
							backcolor = Color.FromArgb(90,tempseries.Gauge.InnerBackColor);
						}
					}
					else
					{
						backcolor = Color.FromArgb(50,tempseries.Gauge.InnerBackColor);
					}
					if(j!=0)
					{
						using ( SolidBrush sol =new SolidBrush(backcolor))
						{
							if(this.tempseries.Gauge.GaugeType == GaugeType.Vertical)
							{
								g.FillRectangle(sol , new RectangleF(new PointF(CoordinateRectangle.Left,BottomLine),
									new SizeF(CoordinateRectangle.Width,itemYAxis.UnitPixel)) );
							}
							else
							{
								g.FillRectangle(sol,new RectangleF(new PointF(lineX,CoordinateRectangle.Top) ,
									new SizeF(itemYAxis.UnitPixel,CoordinateRectangle.Height)));
							}
						}

					}
				}
			}
			itemCoordinatePen.Dispose();
			itemLinePen.Dispose();
		}


		/// <summary>
		/// Scale for the image layouts, with the same tick positions and UnitPixel rule as
		/// DrawYAxis. It uses the axis line width, draws frame and grid lines only for a horizontal
		/// gauge, and fills no bands. It skips the first label and the first vertical tick, and it
		/// uses ThermometerStratWidth as the field currently holds it.
		/// </summary>
		private void DrawYAxis2(Axis itemAxis,RectangleF CoordinateRectangle,RectangleF AxisRectangle)
		{
			Axis itemYAxis=itemAxis;
			itemYAxis.Points.Clear();

			itemYAxis.LabelFormat = new StringFormat();
			itemYAxis.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
			itemYAxis.LabelFormat.Alignment = StringAlignment.Center;
			itemYAxis.LabelFormat.LineAlignment = StringAlignment.Far;
			itemYAxis.LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
			float offSet = 5;
			float Line1=0;
			float Line2=0;
			Pen itemCoordinatePen = new Pen(itemYAxis.Line.LineColor);
			itemCoordinatePen.DashCap = itemYAxis.Line.DashCap;
			itemCoordinatePen.DashStyle = itemYAxis.Line.DashStyle;
			itemCoordinatePen.EndCap =itemYAxis.Line.EndCap;
			itemCoordinatePen.StartCap = itemYAxis.Line.StartCap;
			itemCoordinatePen.Width = itemYAxis.Line.LineWidth;
			Pen itemLinePen = new Pen(itemYAxis.Line.LineColor);
			SolidBrush itemLabelSolidbrush = new SolidBrush(itemYAxis.ForeColor);
			SolidBrush itemTitleSolidbrush = new SolidBrush(itemYAxis.TitleLabel.ForeColor);
			RectangleF itemLabelRectangle = new RectangleF();
			RectangleF itemW = new RectangleF();
			float BottomLine = 0;
			float lineX=0;
			string itemlabeltext = string.Empty;
			float max=0;
			itemLabelRectangle = AxisRectangle ;
			if(this.tempseries.Gauge.GaugeType == GaugeType.Vertical)
			{
				Line1 = CoordinateRectangle.Left - offSet;
				Line2 = CoordinateRectangle.Left;
				itemYAxis.LabelFormat.Alignment = StringAlignment.Far;
				itemYAxis.UnitPixel = CoordinateRectangle.Height /(float)(itemYAxis.itemCount);
			}
			else
			{
				Line1 = CoordinateRectangle.Bottom;
				Line2 = CoordinateRectangle.Bottom + offSet;
				// The horizontal image scale gets solid lines along its top and bottom, starting
				// after the thermometer strip.
				g.DrawLine(itemCoordinatePen,new PointF(CoordinateRectangle.Left+ThermometerStratWidth,CoordinateRectangle.Bottom),new PointF(CoordinateRectangle.Right,CoordinateRectangle.Bottom));
				g.DrawLine(itemCoordinatePen,new PointF(CoordinateRectangle.Left+ThermometerStratWidth,CoordinateRectangle.Top),new PointF(CoordinateRectangle.Right,CoordinateRectangle.Top));
				itemYAxis.LabelFormat.Alignment = StringAlignment.Far;
				itemYAxis.UnitPixel = (CoordinateRectangle.Width - ThermometerStratWidth) /(float)(itemYAxis.itemCount);

			}

			for(int j=0;j< itemYAxis.itemCount +1 ;j++)
			{
				if(this.tempseries.Gauge.GaugeType == GaugeType.Vertical)
				{
					BottomLine   = itemLabelRectangle.Bottom - j*itemYAxis.UnitPixel ;
					itemW = new RectangleF(AxisRectangle.Left-offSet,BottomLine+7-itemYAxis.UnitPixel,itemLabelRectangle.Width-offSet,itemYAxis.UnitPixel);
					if(itemYAxis.LabelItems[j].Text!=string.Empty)
					{
						if(j!=0)
						{
							if (itemYAxis.IsShowTick)
								g.DrawLine(itemLinePen,new PointF(Line1,BottomLine),new PointF(Line2,BottomLine));
						}
					}
				}
				else
				{
					BottomLine =  itemLabelRectangle.Left + ThermometerStratWidth + j* itemYAxis.UnitPixel ;

					lineX = itemLabelRectangle.Left + ThermometerStratWidth + (j-1)* itemYAxis.UnitPixel;
					itemW = new RectangleF(lineX,CoordinateRectangle.Bottom,itemYAxis.UnitPixel,itemLabelRectangle.Height-offSet);
					if(itemYAxis.LabelItems[j].Text!=string.Empty)
					{
						if (itemYAxis.IsShowTick)
							g.DrawLine(itemLinePen,new PointF(BottomLine,Line1),new PointF(BottomLine,Line2));
					}

					lineX = CoordinateRectangle.Left;
					Pen itemToLine = new Pen(Color.FromArgb(100,itemYAxis.Line.LineColor));
					try
					{
						g.DrawLine(itemToLine,new PointF(lineX,CoordinateRectangle.Top),new PointF(lineX,CoordinateRectangle.Bottom));
					}
					finally
					{
						if (itemToLine!=null) itemToLine.Dispose();
					}

					if(tempseries.Gauge.Grid.GridDirection != GridDirection.None)
					{
						for(int i=0;i< itemYAxis.itemCount;i++)
						{
							lineX = CoordinateRectangle.Left + ThermometerStratWidth + i * itemYAxis.UnitPixel;
							itemToLine = new Pen(Color.FromArgb(30,itemYAxis.Line.LineColor));
							try
							{
								g.DrawLine(itemToLine,new PointF(lineX,CoordinateRectangle.Top),new PointF(lineX,CoordinateRectangle.Bottom));
							}
							finally
							{
								if (itemToLine!=null) itemToLine.Dispose();
							}
						}
					}
					lineX = CoordinateRectangle.Left + ThermometerStratWidth + itemYAxis.itemCount * itemYAxis.UnitPixel;
					itemToLine =new Pen(Color.FromArgb(100,itemYAxis.Line.LineColor));
					try
					{
						g.DrawLine(itemToLine,new PointF(lineX,CoordinateRectangle.Top),new PointF(lineX,CoordinateRectangle.Bottom));
					}
					finally
					{
						if (itemToLine!=null) itemToLine.Dispose();
					}
				}
				if(itemYAxis.IsVisibleFigures)
				{
					if(j!=0)
					{
						g.DrawString(itemYAxis.LabelItems[j].Text,itemYAxis.LabelItems[j].Font ,itemLabelSolidbrush,itemW,itemYAxis.LabelFormat);
					}
				}
				// add the points.
				itemYAxis.Points.Add(new PointF(Line2,BottomLine));

			}
			itemCoordinatePen.Dispose();
			itemLinePen.Dispose();
		}

		#endregion

		#region Draw BackGround Math line.
		// following block is to set some funtions for the background line's descriptions.
		private PointF [] GetBackRoundLineArray(float Left,float Top,float Width,float Height,int CurvedSPan)
		{
			int OffsetToEdge = 7;
			// Endpoints of the four straight edges of a cut-corner rectangle, in order top, right,
			// bottom, left; each edge lies CurvedSPan inside its side and stops OffsetToEdge short
			// of the corners. Example: 100×50 at the origin with CurvedSPan 3 gives (7,3)–(93,3)
			// and (97,7)–(97,43).
			PointF [] arrBcakRoundLine = new PointF[]  { 
				(new PointF(Left+OffsetToEdge , Top+CurvedSPan)),
				(new PointF(Left+Width-OffsetToEdge,Top+CurvedSPan)),
				(new PointF(Left+Width-CurvedSPan,Top+OffsetToEdge)),
				(new PointF(Left+Width-CurvedSPan,Top+Height-OffsetToEdge)),
				(new PointF(Left+Width-OffsetToEdge,Top+Height-CurvedSPan)),
				(new PointF(Left+OffsetToEdge,Top+Height-CurvedSPan)),
				(new PointF(Left+CurvedSPan,Top+Height-OffsetToEdge)),
				(new PointF(Left+CurvedSPan,Top+OffsetToEdge))
									   };

			return arrBcakRoundLine;
		}
		#endregion

		#region RoundTitle
		// the following methordds are to set the rectangles for the whole shape and the round title area.
		private RectangleF GetDynamicRectangle(RectangleF InnerRectangle,int depth)
		{
			// Stores the full inner size as the recommended size, then returns the inner rectangle
			// shrunk by Margins on all sides. Example: 400×300 with Margins 10 gives 380×280
			// offset by 10.
			SetRecommendSize(InnerRectangle);

			RectangleF RTitle = new RectangleF(InnerRectangle.Left + Margins,InnerRectangle.Top +Margins,InnerRectangle.Width - Margins * 2 ,InnerRectangle.Height - Margins * 2);

			return RTitle;
		}
		// this is a new method mainly for deal with the bitmaps.
		private RectangleF GetDynamicRectangle2(RectangleF InnerRectangle,int depth,int shapetype)
		{
			// shapetype 0 fits the wide 1248:512 box and 1 the tall 512:1042 box; any other value
			// keeps the size from the previous call.
			if (shapetype==0)
			{
				SetRecommendSize1(InnerRectangle);
			}
			else if(shapetype==1)
			{
				SetRecommendSize2(InnerRectangle);
			}

			// The recommended box is centred in the inner area and then shrunk by Margins on each
			// side. Example: a 600×400 area with shapetype 1 gives about 196.5×400, starting about
			// 201.7 px from the left when Margins is 0.
			RectangleF RTitle = new RectangleF(InnerRectangle.Left+(InnerRectangle.Width)/2-RecommendedWidth/2+Margins ,
				InnerRectangle.Top+(InnerRectangle.Height)/2-RecommendedHeight/2+Margins,
				RecommendedWidth-Margins*2,RecommendedHeight-Margins*2);

			return RTitle;
		}

		public void SetRecommendSize(RectangleF InnerRectangle)
		{
			// Keeps the inner size unchanged; the computed layout uses the whole area.
			this.RecommendedWidth = InnerRectangle.Width ;
			this.RecommendedHeight	= InnerRectangle.Height;
		}

		public void SetRecommendSize1(RectangleF InnerRectangle)
		{
			// This fits a 1248:512 box to the shorter side, or to the width when the box would
			// be too wide, and subtracts Figures.PieForTextArea.
			// For example, a 600×200 area gives a width of 487.5 − PieForTextArea.
			if(InnerRectangle.Width >= InnerRectangle.Height)
			{

				RecommendedWidth = InnerRectangle.Height * 1248f/512f - Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea +3;
				if(InnerRectangle.Width-Figures.PieForTextArea<RecommendedWidth)
				{
					RecommendedWidth = InnerRectangle.Width-Figures.PieForTextArea;
					RecommendedHeight = InnerRectangle.Width*512f/1248f-Figures.PieForTextArea+3;
				}
			}
			else if(InnerRectangle.Height > InnerRectangle.Width)
			{
				// Taller than wide: the width is the area width minus PieForTextArea and the
				// height follows the 1248:512 ratio plus 3, as in the wide case's fallback.
				RecommendedWidth = InnerRectangle.Width-Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Width*512f/1248f-Figures.PieForTextArea+3;
			}
		}

		public void SetRecommendSize2(RectangleF InnerRectangle)
		{
			// Fits the largest 512:1042 box: by height when the area is wide and by width when it
			// is tall, switching sides if the box would overflow. Example: in 100×150 the
			// full-width height of 203.5 is too tall, so the box becomes 150 high and about 73.7
			// wide.
			if(InnerRectangle.Width >= InnerRectangle.Height)
			{

				RecommendedWidth = InnerRectangle.Height*512f/1042f;
				RecommendedHeight = InnerRectangle.Height;
				if(InnerRectangle.Width<RecommendedWidth)
				{
					RecommendedWidth = InnerRectangle.Width;
					RecommendedHeight = RecommendedWidth * 1042 / 512;
				}
			}
			else if(InnerRectangle.Height > InnerRectangle.Width)
			{
				RecommendedWidth = InnerRectangle.Width;
				RecommendedHeight = InnerRectangle.Width * 1042f / 512f ;
				if(InnerRectangle.Height<RecommendedHeight)
				{
					RecommendedHeight = InnerRectangle.Height;
					RecommendedWidth = RecommendedHeight* 512/1042;
				}
			}
		}


		#endregion

		#region

		public UnAxisFactors TempFactor
		{
			// Factors captured by the last DrawGraph call; null before the first one.
			get{return this.tempFactor;}
		}
		#endregion


		public override void Dispose()
		{
			// Releases the pens and brushes in the inherited fields; each is null-checked since a
			// draw may not have created it.
			if (tempOutLinePen!=null) tempOutLinePen.Dispose();
			if (tempShadowPen!=null) tempShadowPen.Dispose();
			if (tempPen!=null) tempPen.Dispose();
			if (tempSol!=null) tempSol.Dispose();
			if (tempShadowSol!=null) tempShadowSol.Dispose();
		}
	}
}
