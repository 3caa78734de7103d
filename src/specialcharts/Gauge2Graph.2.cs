/*
 * Draws a single-value dial gauge for the first item of a series, in one of seven layouts picked
 * by Gauge.ShapeType2, onto the Graphics g that DrawGraph also returns. DrawGraph first fits a
 * drawing rectangle: GetDynamicRectangle calls one of the SetRecommendSize methods, which leave a
 * width and height in the Recommended fields, and then centres that size in the series area less
 * Margins, so Margins has to be read before that call. From the fitted rectangle it derives
 * concentric rings. A per-shape branch then draws the face, major and minor ticks, axis labels, a
 * needle placed by the value's offset from the axis minimum, and a centre cap. A caption from
 * Gauge.Label is drawn after the branch, and Dispose releases the pens and brushes that the last
 * draw left in fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Drarevex.specialcharts
{
	/// <summary>
	/// Gauge renderer with no axes or grid of its own; every position is measured as an angle and a
	/// radius around a centre point inside the fitted rectangle.
	/// </summary>
	internal class Gauge2Graph : BaseGraph, IUnCoordinate
	{
		/// <summary>
		/// Reports the gauge as having no coordinate system, matching the IUnCoordinate interface
		/// it implements.
		/// </summary>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.UnCoordinate;  
		}

		/// <summary>
		/// No plotting direction applies, because ticks and needle are placed by angle rather than
		/// along an axis.
		/// </summary>
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.None;			
		}
				
		/// <summary>
		/// Unaxis settings captured at the start of each DrawGraph call; they supply the input
		/// rectangle and the axis, and the TempFactor property exposes them.
		/// </summary>
		private UnAxisFactors tempFactor;
		/// <summary>
		/// Output of the SetRecommendSize methods, read by GetDynamicRectangle right after the
		/// call, so the two fields carry results between those methods rather than lasting state.
		/// </summary>
		private float RecommendedWidth;
		private float RecommendedHeight;
		/// <summary>
		/// Copied from the series list on each draw and taken off every side of the recommended
		/// size, so it must be set before GetDynamicRectangle runs.
		/// </summary>
		private float Margins;
		/// <summary>
		/// Degrees between two neighbouring major ticks. The tick loops step by it, and the needle
		/// angle scales the value by OneItemAngle / Interval, so ticks and needle agree only while
		/// both use the same value.
		/// </summary>
		private float OneItemAngle;

		/// <summary>
		/// Brush for tick-label text; each shape rebuilds it from axis.ForeColor once that colour
		/// has been chosen.
		/// </summary>
		private SolidBrush SolBrushNormalText;
		private SolidBrush SolBrushValue;
		/// <summary>
		/// Major-tick pen; a second pen for minor ticks follows, and each shape sets both colours
		/// and widths before its tick loop.
		/// </summary>
		private Pen penBrrushTickLine;
		private Pen penBrrushTickLine2;
		private Pen penBrrushValue;
		private SolidBrush SolBrushgraphAreaBackColor;

		/// <summary>
		/// Returns the same Graphics it drew on. Needs tempseries to have at least one item,
		/// because items[0] is read for the needle, and needs Axis.LabelItems to hold the labels
		/// the loops index by tempInt.
		/// </summary>
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			// Cached so that TempFactor and the needle's maximum check read the same factors that
			// were used for the layout.
			tempFactor = tempseries.UnAxisFactor;
			Margins = _seriesList.Margin;
			// Series colour brushes are built here for the shared base fields that Dispose
			// releases; the gauge shapes below pick their own colours.
			Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency,ColumnIndex,_seriesList.PaletteType);			
			tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
			tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

			// The shape enum is passed as an int and compared case by case in GetDynamicRectangle;
			// depth is passed as 0.
			RectangleF InnerRectangle = GetDynamicRectangle(tempFactor.InnerRectangles,0,(int)tempseries.Gauge.ShapeType2);
			SolBrushgraphAreaBackColor = new SolidBrush(_seriesList.GraphArea.BackColor);

			// Every shape except Gauge3 draws this bitmap, stretched to the fitted rectangle, as
			// the dial face; Gauge3 paints its own face inside the switch.
			Bitmap tempBitmap = tempseries.Gauge.Gauge2BackgroundImage;

			if(tempseries.Gauge.ShapeType2 != ShapeType2.Gauge3)
				g.DrawImage(tempBitmap, InnerRectangle);
					
			int tempInt = 0;

			// Starting step that splits a full turn into itemCount + 1 slices; the lines that
			// follow and each case replace it with the sweep that case covers.
			OneItemAngle = 360.0f / (tempseries.UnAxisFactor.Axis.itemCount + 1);

			// The two full-circle shapes use 360 / itemCount, so itemCount labels share the circle
			// and the next one would land back on the first. Example: 8 items gives 45 degrees.
			if(tempseries.Gauge.ShapeType2 == ShapeType2.Gauge2 ||
				tempseries.Gauge.ShapeType2 ==ShapeType2.Gauge3)
			{
				OneItemAngle = 360.0f / tempseries.UnAxisFactor.Axis.itemCount;
			}

			// Centre of the fitted rectangle; every tick, label and needle point is an offset from
			// this pivot unless a case moves it.
			PointF rotatePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
											InnerRectangle.Top + InnerRectangle.Height / 2.0f);

			// Needle base points: a little left (W/28) and right (W/24) of the pivot at the same
			// height. With the tip they form the needle triangle.
			PointF middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f - InnerRectangle.Width / 28.0f ,
											InnerRectangle.Top + InnerRectangle.Height / 2.0f);

			PointF middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f + InnerRectangle.Width / 24.0f,
											InnerRectangle.Top + InnerRectangle.Height / 2.0f);
			// Each ring rectangle is the fitted rectangle narrowed by W/k. A larger k gives a
			// larger ring: /11 is the outer end of a major tick, /9 and /8 bound a minor tick, /7
			// is the inner end of a major tick, and /5 carries labels and the needle tip.
			float InnerRectangleSubWidth = InnerRectangle.Width / 11.0f;
			float OutterRectangleSubWidth = InnerRectangle.Width / 7.0f;
			float ValuecalcifierRectSubWidth = InnerRectangle.Width / 9.0f;
			
			float Oridinal4RectSubWidth = InnerRectangle.Width / 8.0f;
			float Oridinal5RectSubWidth = InnerRectangle.Width / 5.0f;

			// Only the widths and heights of these rectangles are read later, through the
			// DistanceFactor values, so their shifted X and Y do not affect the drawing.
			RectangleF InnerCirclePath = new RectangleF(InnerRectangle.X - InnerRectangleSubWidth / 2.0f, 
													InnerRectangle.Y - InnerRectangleSubWidth / 2.0f,
													InnerRectangle.Width - InnerRectangleSubWidth,
													InnerRectangle.Height  - InnerRectangleSubWidth);

			RectangleF OutterCirclePath = new RectangleF(InnerRectangle.X - OutterRectangleSubWidth / 2.0f, 
													InnerRectangle.Y - OutterRectangleSubWidth / 2.0f,
													InnerRectangle.Width - OutterRectangleSubWidth,
													InnerRectangle.Height  - OutterRectangleSubWidth);

			RectangleF ValueCircle = new RectangleF(InnerRectangle.X - ValuecalcifierRectSubWidth / 2.0f, 
													InnerRectangle.Y - ValuecalcifierRectSubWidth / 2.0f,
													InnerRectangle.Width - ValuecalcifierRectSubWidth,
													InnerRectangle.Height  - ValuecalcifierRectSubWidth);

			RectangleF Oridinal4Circle = new RectangleF(InnerRectangle.X - Oridinal4RectSubWidth / 2.0f, 
														InnerRectangle.Y - Oridinal4RectSubWidth / 2.0f,
														InnerRectangle.Width - Oridinal4RectSubWidth,
														InnerRectangle.Height  - Oridinal4RectSubWidth);

			RectangleF Oridinal5Circle = new RectangleF(InnerRectangle.X - Oridinal5RectSubWidth / 2.0f, 
				InnerRectangle.Y - Oridinal5RectSubWidth / 2.0f,
				InnerRectangle.Width - Oridinal5RectSubWidth,
				InnerRectangle.Height  - Oridinal5RectSubWidth);


			// Odd DistanceFactors are widths and even ones are heights, in pairs: 1–2 the whole
			// rectangle, 3–4 the outer tick ring, 5–6 minor outer, 7–8 major inner, 9–10 labels
			// and needle, 11–12 minor inner. Cases rescale these pairs to move their rings.
			double DistanceFactor1 = InnerRectangle.Width;
			double DistanceFactor2 = InnerRectangle.Height;
			double DistanceFactor3 = InnerCirclePath.Width;
			double DistanceFactor4 = InnerCirclePath.Height;
			double DistanceFactor5 = ValueCircle.Width;
			double DistanceFactor6 = ValueCircle.Height;
			double DistanceFactor7 = OutterCirclePath.Width;
			double DistanceFactor8 = OutterCirclePath.Height;
			double DistanceFactor9 = Oridinal5Circle.Width;
			double DistanceFactor10 = Oridinal5Circle.Height;
			double DistanceFactor11 = Oridinal4Circle.Width;
			double DistanceFactor12 = Oridinal4Circle.Height;

			RectangleF tempRectangle = new RectangleF();

			// This Axis object is shared with the series, so the ForeColor and Font each case
			// writes to it stay set after this call returns.
			Axis	axis = tempseries.UnAxisFactor.Axis;

			// Label font sized from the rectangle width; several cases replace it with their own
			// divisor, for example W/37 or W/30.
			Font tempFont = new Font(Figures.DrarevexFontFamily, InnerRectangle.Width / 32.0f, FontStyle.Bold);

			// Each case sets its own colours, pen widths, sweep and pivot before looping over
			// ticks. A ShapeType2 value with no case skips straight to the caption below.
			switch(tempseries.Gauge.ShapeType2)
			{
				// Semicircular dial over the top half: ticks run from -180 (left) to 0 (right),
				// with the pivot two thirds of the way down the rectangle.
				case ShapeType2.Gauge1 :
				{
					// Alpha 240 leaves the needle fill slightly see-through over the face.
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.Red));
					penBrrushValue = new Pen(Color.Red);
					penBrrushValue.Width = 1.0f;

					// Color.Empty means no colour was chosen, so the shape falls back to its own
					// default; here white, to show on the background image.
					if(tempseries.Gauge.ForeColor == Color.Empty)
						axis.ForeColor = Color.White;
					else
						axis.ForeColor = tempseries.Gauge.ForeColor;
						
					// axis.Font is set on the shared axis, but the labels in this method are drawn
					// with tempFont.
					axis.Font = new Font(Figures.DrarevexFontFamily, 12.0f, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(axis.ForeColor);

					// Using the height for both factors makes the root in each radius formula
					// equal 2H at every angle, so each ring radius becomes (ring width × ring
					// height) / (2H).
					DistanceFactor1 = InnerRectangle.Height;
					DistanceFactor2 = InnerRectangle.Height;


					// Tick pen widths scale with the rectangle height, so the ticks grow with the
					// gauge; the major pen is thicker (H/65) than the minor (H/75).
					penBrrushTickLine = new Pen(Color.Red);
					penBrrushTickLine.Width = InnerRectangle.Height / 65.0f;

					penBrrushTickLine2 = new Pen(Color.White);
					penBrrushTickLine2.Width = InnerRectangle.Height / 75.0f;

					// 180 degrees split into itemCount steps. Example: 10 items gives 18 degrees,
					// so major ticks fall at -180, -162, …, 0, which is itemCount + 1 ticks.
					OneItemAngle = 180.0f / tempseries.UnAxisFactor.Axis.itemCount;

					// Pivot moved down to 2H/3, so the upper semicircle fits the face image and
					// leaves room below for the needle hub.
					rotatePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
											InnerRectangle.Top + InnerRectangle.Height *2.0f / 3.0f);

					// Base points are narrower here (W/50 and W/47) than the default, which gives
					// a thinner needle.
					middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f - InnerRectangle.Width / 50.0f ,
											InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f);

					middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f + InnerRectangle.Width / 47.0f,
												InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f);


					tempFont = new Font(Figures.DrarevexFontFamily, InnerRectangle.Width / 37.0f, FontStyle.Bold);

					// Runs at most itemCount + 1 major steps. The guard inside handles a step
					// beyond that, and float sums of OneItemAngle decide whether the step at 0 is
					// reached.
					for(float i = -180;i <= 0 ;i = i + OneItemAngle)
					{
						// Radius for each ring: product of the ring's width and height over the
						// root term. Because DistanceFactor1 equals DistanceFactor2 here, the root
						// is 2H, so for example the outer tick ring radius is
						// (10W/11)(10H/11)/(2H) = 50W/121, about 0.41W.
						double tempTheta1 = (DistanceFactor1 * DistanceFactor2) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4 );
						double tempTheta2 = (DistanceFactor3 * DistanceFactor4) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta3 = (DistanceFactor7 * DistanceFactor8) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta4 = (DistanceFactor9 * DistanceFactor10) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);


						// Polar to screen: angle i is converted to radians for the point. GDI+ y
						// grows downward, so negative angles lie above the pivot and -90 is
						// straight up.
						PointF tempPoint1 = new PointF((float)(rotatePoint.X + (tempTheta1 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta1 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint13 = new PointF((float)(rotatePoint.X + (tempTheta2 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta2 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint14 = new PointF((float)(rotatePoint.X + (tempTheta3 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta3 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint15 = new PointF((float)(rotatePoint.X + (tempTheta4 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta4 * Math.Sin(i * Math.PI/180.0))));

						// Fires only on a step after itemCount + 1 labels have been handled. It
						// draws the closing tick and a label one Interval past the previous label,
						// then leaves the loop.
						if(tempInt == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							g.DrawLine(this.penBrrushTickLine, tempPoint13, tempPoint14);	

							// Example: previous label "100" and Interval 10 give "110". The
							// previous label text has to parse as a double or this throws, since
							// it is outside the try block.
							string tempValue = Convert.ToString(Double.Parse(axis.LabelItems[tempInt - 1].Text) + axis.Interval);

							float tempFontSize = g.MeasureString(tempValue, tempFont).Width;

							// The label box is a square whose side is the text width, centred on
							// the label ring point; axis.LabelFormat then places the text inside
							// it.
							tempRectangle = new RectangleF(tempPoint15.X - tempFontSize / 2.0f, tempPoint15.Y - tempFontSize / 2.0f,
								tempFontSize, tempFontSize);

							if(axis.IsVisibleFigures)						
								g.DrawString(tempValue, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);

							break;
						}

						// Minor ticks are drawn before the major tick of the same step, so the
						// major tick is painted over the first minor one at the same angle.
						if(tempseries.Gauge.IsShowSmallTick)
						{
							int FactorialNum = 0;
							// Example: an 18 degree step and SmallTickCount 5 give 3.6 degrees, so
							// j runs i, i+3.6, …, i+14.4, which is five ticks. A count of 0
							// divides to infinity, so j leaves the loop after a single tick at i.
							float OneSmallTickAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;

							// The i < -1 test stops minor ticks after the last major tick at 0,
							// where they would run off the right end of the arc.
							if((tempseries.Gauge.IsShowSmallTick == true) && ( i < -1.0f))
							{
								// Minor ticks run between the /9 and /8 rings, which lie inside
								// the /11 to /7 span of the major ticks.
								for(float j = i;j < i + OneItemAngle;j = j + OneSmallTickAngle)
								{
									double tempTheta5 = (DistanceFactor5 * DistanceFactor6) /
										Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
										+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);
									double tempTheta6 = (DistanceFactor11 * DistanceFactor12) /
										Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
										+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);


									PointF tempPoint7 = new PointF((float)(rotatePoint.X + (tempTheta5 * Math.Cos(j * Math.PI/180.0))) ,
										(float)(rotatePoint.Y + (tempTheta5 * Math.Sin(j * Math.PI/180.0))));

									PointF tempPoint8 = new PointF((float)(rotatePoint.X + (tempTheta6 * Math.Cos(j * Math.PI/180.0))) ,
										(float)(rotatePoint.Y + (tempTheta6 * Math.Sin(j * Math.PI/180.0))));

									g.DrawLine(penBrrushTickLine2, tempPoint7, tempPoint8);	

									FactorialNum++;

								}

							}

						}


						// The tick is drawn outside the try, so it still appears when the label
						// lookup below fails.
						g.DrawLine(this.penBrrushTickLine, tempPoint13, tempPoint14);	

						// Any failure while measuring or drawing the label, such as tempInt past
						// the end of LabelItems, is caught and ignored, so the loop carries on to
						// the next step.
						try
						{
							float tempFontSize = g.MeasureString(axis.LabelItems[tempInt].Text, tempFont).Width;

							tempRectangle = new RectangleF(tempPoint15.X - tempFontSize / 2.0f, tempPoint15.Y - tempFontSize / 2.0f,
								tempFontSize, tempFontSize);

							if(axis.IsVisibleFigures)						
								g.DrawString(axis.LabelItems[tempInt].Text, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);

						}
							//내부에서 쓰레기 값에 대한 try catch?
						catch{}

						tempInt++;
					}

					// Offset of the first item's value from the axis minimum, turned to a string,
					// passed through CheckDataValidation and parsed back below; a string
					// float.Parse rejects throws here.
					string tempValue2 = ChartUtility.CheckDataValidation(Convert.ToString(tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue));
					// Needle angle = offset × (degrees per Interval) + 180, so the minimum points
					// left like the -180 tick. Example: 18 degree steps, Interval 10 and offset 25
					// give 25 × 1.8 + 180 = 225, which is 45 degrees up from the left.
					float tempAngle2 = (float.Parse(tempValue2)) * (float)(OneItemAngle / axis.Interval) + 180.0f ;
					// The tip lies on the label ring, so the needle reaches as far as the labels
					// but not the ticks.
					double tempTheta7 = (DistanceFactor9 * DistanceFactor10) / 
										Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(tempAngle2),2)
													+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(tempAngle2),2) ) *4);

					// The tip is pulled up and left by half the value pen width, one pixel in
					// total with the width set above.
					PointF tempPoint10 = new PointF((float)(rotatePoint.X + (tempTheta7 * Math.Cos(tempAngle2 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f,
												(float)(rotatePoint.Y + (tempTheta7 * Math.Sin(tempAngle2 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f);

					// When the needle points roughly left (135 to 225) or right (315 to 415), the
					// horizontal base points would lie almost in line with the tip and the
					// triangle would nearly vanish, so the base is turned vertical around the
					// pivot instead.
					if(tempAngle2 >= 135.0f && tempAngle2 <= 225.0f)
					{

						middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
							InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f - InnerRectangle.Width / 50.0f);

						middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f, 
							InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f + InnerRectangle.Width / 47.0f);

					}
					else if((tempAngle2 >= 360.0f && tempAngle2 <= 415.0f) ||
						(tempAngle2 >= 315.0f && tempAngle2 <= 360.0f))
					{
						middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
							InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f - InnerRectangle.Width / 50.0f);

						middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
							InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f + InnerRectangle.Width / 47.0f);
					}

					// Needle triangle plus a copy shifted one pixel right and down that serves as
					// the shadow.
					PointF[] tempPoint6 = {middlePoint, middlePoint2, tempPoint10};
					PointF Point7 = new PointF(middlePoint.X + 1.0f,middlePoint.Y + 1.0f);
					PointF Point8 = new PointF(middlePoint2.X + 1.0f,middlePoint2.Y + 1.0f);
					PointF Point9 = new PointF(tempPoint10.X + 1.0f,tempPoint10.Y + 1.0f);

					// The shadow points are the needle points each shifted by (+1, +1).
					PointF[] tempShadowPoint = {Point7, Point8, Point9};
					

					// No needle is drawn when the value exceeds the axis maximum; ticks, labels
					// and hub are still drawn.
					if(tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Order: outline, then the shadow fill, then the gradient fill, so the
						// gradient sits on top and only the shifted edge of the brown shadow
						// shows.
						g.DrawPolygon(penBrrushValue, tempPoint6);
						using(SolidBrush tempTransSol = new SolidBrush(Color.FromArgb(200, Color.Brown)))
						{
							g.FillPolygon(tempTransSol, tempShadowPoint);
						}
						// The gradient runs from the right base point to the tip, fading the
						// needle from the value colour to brown along its length.
						using(LinearGradientBrush tempBrush = new LinearGradientBrush(middlePoint2, tempPoint10, SolBrushValue.Color, Color.Brown))
						{
							g.FillPolygon(tempBrush, tempPoint6);
						}

					}
	
					// Hub size divisor: the cap is one sixth of the rectangle height across.
					int tempMag = 6;

					// The hub is centred on the pivot, then nudged by +6 and +4 pixels.
					RectangleF hook = new RectangleF(rotatePoint.X - InnerRectangle.Width / (tempMag * 2) + 6.0f , 
													 rotatePoint.Y - InnerRectangle.Height / tempMag / 2.0f + 4.0f,
													 InnerRectangle.Height / tempMag, InnerRectangle.Height / tempMag);

					// An angle of 360 runs the gradient horizontally, dark on the left to white on
					// the right.
					using(LinearGradientBrush tempBrush = new LinearGradientBrush(hook, Color.FromArgb(250, Color.Black), Color.White, 360.0f))
					{
						g.FillEllipse(tempBrush, hook);
					}
	

					break;
				}


				// Full-circle dial: ticks run clockwise from -270, which is straight down, for
				// itemCount steps of 360 / itemCount around the default centre pivot.
				case ShapeType2.Gauge2 :

					
					// Colours are fixed for this shape, and the default label colour is black for
					// a light face.
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.SteelBlue));
					penBrrushValue = new Pen(Color.SteelBlue);
					penBrrushValue.Width = 1.0f;

					if(tempseries.Gauge.ForeColor == Color.Empty)
						axis.ForeColor = Color.Black;
					else
						axis.ForeColor = tempseries.Gauge.ForeColor;
						
					axis.Font = new Font(Figures.DrarevexFontFamily, 12.0f, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(axis.ForeColor);

					// Both tick pens use widths taken from the rectangle width (W/60 major, W/70
					// minor); the rectangle is square, so width and height are the same.
					penBrrushTickLine = new Pen(Color.Navy);
					penBrrushTickLine.Width = InnerRectangle.Width / 60.0f;

					penBrrushTickLine2 = new Pen(Color.Navy);
					penBrrushTickLine2.Width = InnerRectangle.Width / 70.0f;

					// Steps stop before 90 degrees, which equals -270, so the last tick does not
					// land on the first. The tempInt guard below also caps the loop at itemCount +
					// 1 steps.
					for(float i = -270;i < 90 ;i = i + OneItemAngle)
					{
						if (tempInt == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							break;
						}

						double tempTheta1 = (DistanceFactor1 * DistanceFactor2) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4 );
						double tempTheta2 = (DistanceFactor3 * DistanceFactor4) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta3 = (DistanceFactor7 * DistanceFactor8) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta4 = (DistanceFactor9 * DistanceFactor10) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);


						PointF tempPoint1 = new PointF((float)(rotatePoint.X + (tempTheta1 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta1 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint13 = new PointF((float)(rotatePoint.X + (tempTheta2 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta2 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint14 = new PointF((float)(rotatePoint.X + (tempTheta3 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta3 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint15 = new PointF((float)(rotatePoint.X + (tempTheta4 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta4 * Math.Sin(i * Math.PI/180.0))));

						g.DrawLine(this.penBrrushTickLine, tempPoint13, tempPoint14);	

						// Label font set to W/30 on each step and used for both measuring and
						// drawing.
						tempFont = new Font(Figures.DrarevexFontFamily, InnerRectangle.Width / 30.0f, FontStyle.Bold);

						// Not wrapped in try here: LabelItems needs at least one entry per step,
						// or the lookup throws and drawing stops.
						float tempFontSize = g.MeasureString(axis.LabelItems[tempInt].Text, tempFont).Width;

						tempRectangle = new RectangleF(tempPoint15.X - tempFontSize / 2.0f, tempPoint15.Y - tempFontSize / 2.0f,
							tempFontSize, tempFontSize);

						if(axis.IsVisibleFigures)						
							g.DrawString(axis.LabelItems[tempInt].Text, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);

						// Here FactorialNum caps each run of minor ticks at SmallTickCount, so
						// float build-up in j cannot add an extra tick. A count of 0 breaks at
						// once and draws none.
						int FactorialNum = 0;
						float OneSmallTickAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;

						if(tempseries.Gauge.IsShowSmallTick)
						{

							for(float j = i;j < i + OneItemAngle;j = j + OneSmallTickAngle)
							{

								// The check comes before drawing, so exactly SmallTickCount ticks
								// are drawn, the first one on the major tick.
								if(FactorialNum == tempseries.Gauge.SmallTickCount)
									break;
								double tempTheta5 = (DistanceFactor5 * DistanceFactor6) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);
								double tempTheta6 = (DistanceFactor11 * DistanceFactor12) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);

								
								PointF tempPoint7 = new PointF((float)(rotatePoint.X + (tempTheta5 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta5 * Math.Sin(j * Math.PI/180.0))));

								PointF tempPoint8 = new PointF((float)(rotatePoint.X + (tempTheta6 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta6 * Math.Sin(j * Math.PI/180.0))));

								g.DrawLine(this.penBrrushTickLine2, tempPoint7, tempPoint8);	

								FactorialNum++;
							}
						}

						tempInt++;
					}


					// Same offset-from-minimum value as the other shapes; it is parsed only when
					// the needle is drawn.
					string tempValue3 = ChartUtility.CheckDataValidation(Convert.ToString(tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue));

					// Unlike Gauge1, the angle and tip are computed only inside this check.
					if(tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Base 90 matches the -270 start (straight down). Example: 8 items, so 45
						// degree steps, Interval 10 and offset 20 give 20 × 4.5 + 90 = 180,
						// pointing left, which takes the vertical-base branch below.
						float tempAngle3 = (float.Parse(tempValue3)) * (float)(OneItemAngle / axis.Interval) + 90.0f ;
						double tempTheta7 = (DistanceFactor9 * DistanceFactor10) / 
											Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(tempAngle3),2)
											+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(tempAngle3),2) ) *4);

						PointF tempPoint10 = new PointF((float)(rotatePoint.X + (tempTheta7 * Math.Cos(tempAngle3 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f,
							(float)(rotatePoint.Y + (tempTheta7 * Math.Sin(tempAngle3 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f);

						// The vertical base uses the same W/28 and W/24 offsets as the default
						// horizontal base, around the centre pivot.
						if(tempAngle3 >= 135.0f && tempAngle3 <= 225.0f)
						{

							middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f - InnerRectangle.Width / 28.0f);

							middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f, 
								InnerRectangle.Top + InnerRectangle.Height / 2.0f + InnerRectangle.Width / 24.0f);

						}
						else if((tempAngle3 >= 360.0f && tempAngle3 <= 415.0f) ||
							(tempAngle3 >= 315.0f && tempAngle3 <= 360.0f))
						{
							middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f - InnerRectangle.Width / 28.0f);

							middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f + InnerRectangle.Width / 24.0f);
						}

						// Outline first, then shadow and gradient fill; this shape uses a
						// translucent black shadow and a fade to white.
						PointF[] tempPoint6 = {middlePoint, middlePoint2, tempPoint10};
						g.DrawPolygon(penBrrushValue, tempPoint6);


						PointF Point7 = new PointF(middlePoint.X + 1.0f,middlePoint.Y + 1.0f);
						PointF Point8 = new PointF(middlePoint2.X + 1.0f,middlePoint2.Y + 1.0f);
						PointF Point9 = new PointF(tempPoint10.X + 1.0f,tempPoint10.Y + 1.0f);

						PointF[] tempShadowPoint = {Point7, Point8, Point9};
						//중앙 축의 그림자
						using(SolidBrush tempTransSol = new SolidBrush(Color.FromArgb(100, Color.Black)))
						{
							g.FillPolygon(tempTransSol, tempShadowPoint);
						}
						// The gradient runs from base to tip, fading from steel blue to white
						// along the needle.
						using(LinearGradientBrush tempBrush = new LinearGradientBrush(middlePoint2, tempPoint10, SolBrushValue.Color, Color.White))
						{
							g.FillPolygon(tempBrush, tempPoint6);
						}
					}


					// Near-opaque white hub, one eighth of the rectangle across, centred on the
					// pivot and shifted 2 pixels right.
					using(SolidBrush whiteBrush = new SolidBrush(Color.FromArgb(250, Color.White)))
					{
						int tempMag2 = 8;

						RectangleF tempHookRectangle = new RectangleF(rotatePoint.X - InnerRectangle.Width / (tempMag2 * 2) + 2.0f , 
								rotatePoint.Y - InnerRectangle.Height / (tempMag2 * 2),
								InnerRectangle.Width / tempMag2, InnerRectangle.Height / tempMag2);

						g.FillEllipse(whiteBrush, tempHookRectangle);
					}
	
					float tempItemHeight = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;
	
					RectangleF tempItemRectangle = new RectangleF(InnerRectangle.Left, InnerRectangle.Bottom + 3, 
						InnerRectangle.Width,tempItemHeight);

					using(SolidBrush tempItemSolidBrush = new SolidBrush(tempseries.Label.ForeColor))
					{
						StringFormat tempItemFormat = new StringFormat();
						tempItemFormat.Trimming = StringTrimming.EllipsisCharacter;
						tempItemFormat.Alignment = StringAlignment.Center;
						tempItemFormat.LineAlignment = StringAlignment.Center;
						tempItemFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

						tempItemFormat.Dispose();
					}
					break;
				
				// Self-painted full-circle dial: a filled ellipse with a border replaces the
				// background image, then the ticks follow the Gauge2 layout with colours taken
				// from the Gauge settings.
				case ShapeType2.Gauge3 :
					
					// BackColor2 fills the whole fitted rectangle as the dial face.
					using(SolidBrush tempSolidBrush = new SolidBrush(tempseries.Gauge.BackColor2))
					{
						g.FillEllipse(tempSolidBrush, InnerRectangle);
					}

					// The border uses Gauge.BorderColor with the default 1 pixel pen.
					using(Pen tempPen = new Pen(tempseries.Gauge.BorderColor))
					{
						g.DrawEllipse(tempPen, InnerRectangle);
					}

					//그림자  표현
					InnerRectangle.Inflate(-10,-10);//사이즈 더 작게

					//그림자1
					GraphicsPath tempPath = new GraphicsPath();
					// InnerRectangle has just been shrunk by 10 on each side. Inflate keeps the
					// centre, so rotatePoint still matches, but the highlight, pen widths, hub and
					// caption below use the smaller size, while the DistanceFactors keep the
					// earlier one.
					tempPath.AddPie(InnerRectangle.X, InnerRectangle.Y, InnerRectangle.Width, InnerRectangle.Height, 270, 360);
					using(PathGradientBrush tempSolidBrush = new PathGradientBrush(tempPath))
					{
						// A pie of 360 degrees is a full disc, so the path-gradient brush fades
						// from white at the centre to BackColor2 at the edge.
						tempSolidBrush.CenterColor = Color.White;
						tempSolidBrush.SurroundColors = new Color[]{tempseries.Gauge.BackColor2}; 

						g.FillEllipse(tempSolidBrush, InnerRectangle);
					}

					//그림자2
					//그림자 원
					using(SolidBrush tempSolidBrush = new SolidBrush(Color.FromArgb(50, Color.White)))
					{
						// A faint white layer with alpha 50 over the highlight lightens the whole
						// face.
						g.FillEllipse(tempSolidBrush, InnerRectangle);

					}
	
					// Needle fill uses ArrowColor; its outline and both tick pens use TickColor.
					SolBrushValue = new SolidBrush(Color.FromArgb(240, tempseries.Gauge.ArrowColor));
					penBrrushValue = new Pen(tempseries.Gauge.TickColor);
					penBrrushValue.Width = 1.0f;

					// The default label colour is black at alpha 200 rather than solid black.
					if(tempseries.Gauge.ForeColor == Color.Empty)
						axis.ForeColor = Color.FromArgb(200, Color.Black);
					else
						axis.ForeColor = tempseries.Gauge.ForeColor;
						
					axis.Font = new Font(Figures.DrarevexFontFamily, 12.0f, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(axis.ForeColor);

					// Pen widths come from the shrunk rectangle, so they are slightly thinner than
					// Gauge2's for the same area.
					penBrrushTickLine = new Pen(tempseries.Gauge.TickColor);
					penBrrushTickLine.Width = InnerRectangle.Width / 60.0f;
	
					penBrrushTickLine2 = new Pen(Color.FromArgb(200, tempseries.Gauge.TickColor));
					penBrrushTickLine2.Width = InnerRectangle.Width / 70.0f;

					// Same stepping and guard as Gauge2: itemCount steps of 360 / itemCount
					// starting straight down.
					for(float i = -270;i < 90 ;i = i + OneItemAngle)
					{
						if (tempInt == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							break;
						}

						double tempTheta1 = (DistanceFactor1 * DistanceFactor2) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4 );

						double tempTheta2 = (DistanceFactor3 * DistanceFactor4) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);

						double tempTheta3 = (DistanceFactor7 * DistanceFactor8) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);

						double tempTheta4 = (DistanceFactor9 * DistanceFactor10) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);


						PointF tempPoint1 = new PointF((float)(rotatePoint.X + (tempTheta1 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta1 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint13 = new PointF((float)(rotatePoint.X + (tempTheta2 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta2 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint14 = new PointF((float)(rotatePoint.X + (tempTheta3 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta3 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint15 = new PointF((float)(rotatePoint.X + (tempTheta4 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta4 * Math.Sin(i * Math.PI/180.0))));

						g.DrawLine(this.penBrrushTickLine, tempPoint13, tempPoint14);	

						// The label font uses W/32 of the shrunk rectangle.
						tempFont = new Font(Figures.DrarevexFontFamily, InnerRectangle.Width / 32.0f, FontStyle.Bold);

						float tempFontSize = g.MeasureString(axis.LabelItems[tempInt].Text, tempFont).Width;

						tempRectangle = new RectangleF(tempPoint15.X - tempFontSize / 2.0f, tempPoint15.Y - tempFontSize / 2.0f,
							tempFontSize, tempFontSize);

						if(axis.IsVisibleFigures)						
							g.DrawString(axis.LabelItems[tempInt].Text, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);

						int FactorialNum = 0;
						float OneSmallTickAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;

						// Minor ticks are capped at SmallTickCount per step, as in Gauge2.
						if(tempseries.Gauge.IsShowSmallTick)
						{

							for(float j = i;j < i + OneItemAngle;j = j + OneSmallTickAngle)
							{

								if(FactorialNum == tempseries.Gauge.SmallTickCount)
									break;
								double tempTheta5 = (DistanceFactor5 * DistanceFactor6) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);

								double tempTheta6 = (DistanceFactor11 * DistanceFactor12) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);

								
								PointF tempPoint7 = new PointF((float)(rotatePoint.X + (tempTheta5 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta5 * Math.Sin(j * Math.PI/180.0))));

								PointF tempPoint8 = new PointF((float)(rotatePoint.X + (tempTheta6 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta6 * Math.Sin(j * Math.PI/180.0))));

								g.DrawLine(this.penBrrushTickLine2, tempPoint7, tempPoint8);	

								FactorialNum++;
							}
						}

						tempInt++;
					}

					// Value offset from the axis minimum for the needle; it is parsed only when
					// within the maximum.
					string tempValue8 = ChartUtility.CheckDataValidation(Convert.ToString(tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue));

					if(tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Base 90 as in Gauge2, so the minimum points straight down.
						float tempAngle3 = (float.Parse(tempValue8)) * (float)(OneItemAngle / axis.Interval) + 90.0f ;
						double tempTheta7 = (DistanceFactor9 * DistanceFactor10) / 
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(tempAngle3),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(tempAngle3),2) ) *4);

						PointF tempPoint10 = new PointF((float)(rotatePoint.X + (tempTheta7 * Math.Cos(tempAngle3 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f,
							(float)(rotatePoint.Y + (tempTheta7 * Math.Sin(tempAngle3 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f);

						// Same left/right check that turns the base vertical; the base coordinates
						// come from the shrunk rectangle, whose centre is unchanged.
						if(tempAngle3 >= 135.0f && tempAngle3 <= 225.0f)
						{

							middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f - InnerRectangle.Width / 28.0f);

							middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f, 
								InnerRectangle.Top + InnerRectangle.Height / 2.0f + InnerRectangle.Width / 24.0f);

						}
						else if((tempAngle3 >= 360.0f && tempAngle3 <= 415.0f) ||
							(tempAngle3 >= 315.0f && tempAngle3 <= 360.0f))
						{
							middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f - InnerRectangle.Width / 28.0f);

							middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f + InnerRectangle.Width / 24.0f);
						}

						// The triangle is built for both arrow types, because the shadow and fill
						// below reuse it for ArrowType.Arrow.
						PointF[] tempPoint6 = {middlePoint, middlePoint2, tempPoint10};

						// ArrowType.Arrow draws the filled triangle; any other type draws a single
						// styled line from the pivot to the tip.
						if(tempseries.Gauge.ArrowType == ArrowType.Arrow)
						{
							g.DrawPolygon(penBrrushValue, tempPoint6);
						}
						else
						{
							// Colour, width, dash style and both caps of the line needle all come
							// from Gauge.ArrowLine.
							using (Pen linearrow = new Pen(tempseries.Gauge.ArrowLine.LineColor))
							{
								linearrow.Width = tempseries.Gauge.ArrowLine.LineWidth;
								linearrow.DashStyle = tempseries.Gauge.ArrowLine.DashStyle;
								linearrow.StartCap = tempseries.Gauge.ArrowLine.StartCap;
								linearrow.EndCap = tempseries.Gauge.ArrowLine.EndCap;

								// The line starts at the pivot itself, not at the base points, so
								// the hub drawn after it covers its root.
								g.DrawLine(linearrow, rotatePoint, tempPoint10);


							}
						}

						// Shadow points are always computed, but the shadow is filled only for the
						// triangle arrow.
						PointF Point7 = new PointF(middlePoint.X + 1.0f,middlePoint.Y + 1.0f);
						PointF Point8 = new PointF(middlePoint2.X + 1.0f,middlePoint2.Y + 1.0f);
						PointF Point9 = new PointF(tempPoint10.X + 1.0f,tempPoint10.Y + 1.0f);

						PointF[] tempShadowPoint = {Point7, Point8, Point9};
						//중앙 축의 그림자
						if(tempseries.Gauge.ArrowType == ArrowType.Arrow)
						{
							// Translucent black shadow, then the blue-to-white gradient fill over
							// it.
							using(SolidBrush tempTransSol = new SolidBrush(Color.FromArgb(100, Color.Black)))
							{
								g.FillPolygon(tempTransSol, tempShadowPoint);
							}
							using(LinearGradientBrush tempBrush = new LinearGradientBrush(middlePoint2, tempPoint10, SolBrushValue.Color, Color.White))
							{
								g.FillPolygon(tempBrush, tempPoint6);
							}
						}
					}

					// The hub takes TickColor at alpha 250, so it matches the ticks rather than
					// staying white.
					using(SolidBrush tempWhiteBrush4 = new SolidBrush(Color.FromArgb(250, tempseries.Gauge.TickColor)))
					{
						int tempMag3 = 8;

						// Same hub geometry as Gauge2: one eighth of the shrunk rectangle, centred
						// on the pivot plus 2 pixels to the right.
						RectangleF tempHookRectangle2 = new RectangleF(rotatePoint.X - InnerRectangle.Width / (tempMag3 * 2) + 2.0f , 
							rotatePoint.Y - InnerRectangle.Height / (tempMag3 * 2),
							InnerRectangle.Width / tempMag3, InnerRectangle.Height / tempMag3);

						g.FillEllipse(tempWhiteBrush4, tempHookRectangle2);
					}
	
					float tempItemHeight4 = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;
	
					RectangleF tempItemRectangle4 = new RectangleF(InnerRectangle.Left, InnerRectangle.Bottom + 3, 
						InnerRectangle.Width,tempItemHeight4);

					using(SolidBrush tempItemSolidBrush4 = new SolidBrush(tempseries.Label.ForeColor))
					{
						StringFormat tempItemFormat4 = new StringFormat();
						tempItemFormat4.Trimming = StringTrimming.EllipsisCharacter;
						tempItemFormat4.Alignment = StringAlignment.Center;
						tempItemFormat4.LineAlignment = StringAlignment.Center;
						tempItemFormat4.FormatFlags = StringFormatFlags.DisplayFormatControl;

						tempItemFormat4.Dispose();
					}
					break;

				// 240 degree dial from -210 (lower left) over the top to 30 (lower right), with a
				// line needle and a numeric readout below the pivot.
				case ShapeType2.Gauge4 :

					
					// One fixed RGB colour is used for the value brush, the value pen, the major
					// tick pen and the needle line below.
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.FromArgb(153, 26, 30)));
					penBrrushValue = new Pen(Color.FromArgb(153, 26, 30));
					penBrrushValue.Width = 1.0f;

					// The default label colour is white, for contrast with the face image.
					if(tempseries.Gauge.ForeColor == Color.Empty)
						axis.ForeColor = Color.White;
					else
						axis.ForeColor = tempseries.Gauge.ForeColor;
						
					axis.Font = new Font(Figures.DrarevexFontFamily, 12.0f, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(axis.ForeColor);

					// Equal factors again make each ring radius (ring width × ring height) / (2H),
					// whatever the angle.
					DistanceFactor1 = InnerRectangle.Height;
					DistanceFactor2 = InnerRectangle.Height;

					// Tick widths scale with height: H/65 for major ticks and H/75 for minor ones.
					penBrrushTickLine = new Pen(Color.FromArgb(153, 26, 30));
					penBrrushTickLine.Width = InnerRectangle.Height / 65.0f;

					penBrrushTickLine2 = new Pen(Color.White);
					penBrrushTickLine2.Width = InnerRectangle.Height / 75.0f;

					// Example: 8 items give 30 degree steps, so major ticks fall at -210, -180, …,
					// 30.
					OneItemAngle = 240.0f / tempseries.UnAxisFactor.Axis.itemCount;

					// The pivot is the rectangle centre; the base points use the narrower W/50 and
					// W/47 offsets.
					rotatePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
											InnerRectangle.Top + InnerRectangle.Height / 2.0f);

					middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f - InnerRectangle.Width / 50.0f ,
											InnerRectangle.Top + InnerRectangle.Height / 2.0f);

					middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f + InnerRectangle.Width / 47.0f,
											InnerRectangle.Top + InnerRectangle.Height / 2.0f);

					// A smaller label font (W/37) fits the tighter label ring of this shape.
					tempFont = new Font(Figures.DrarevexFontFamily, InnerRectangle.Width / 37.0f, FontStyle.Bold);

					// Scaling both factors of a pair scales that radius by the square of the
					// factor: 0.87² is about 0.76 for the outer tick end, 0.90² = 0.81 for the
					// inner end, and 0.95² is about 0.90 for labels and needle.
					DistanceFactor3 = DistanceFactor3 * 87.0 / 100.0;
					DistanceFactor4 = DistanceFactor4 * 87.0 / 100.0;
					DistanceFactor7 = DistanceFactor7 * 90.0 / 100.0;
					DistanceFactor8 = DistanceFactor8 * 90.0 / 100.0;
					DistanceFactor9 = DistanceFactor9 * 95.0 / 100.0;
					DistanceFactor10 = DistanceFactor10 * 95.0 / 100.0;

					// Inclusive upper bound, so the tick at 30 is drawn; the guard inside draws a
					// closing label if float stepping adds one more step.
					for(float i = -210 ; i <= 30 ;i = i + this.OneItemAngle)
					{
						double tempTheta1 = (DistanceFactor1 * DistanceFactor2) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4 );
						double tempTheta2 = (DistanceFactor3 * DistanceFactor4) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta3 = (DistanceFactor7 * DistanceFactor8) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta4 = (DistanceFactor9 * DistanceFactor10) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);


						PointF tempPoint1 = new PointF((float)(rotatePoint.X + (tempTheta1 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta1 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint13 = new PointF((float)(rotatePoint.X + (tempTheta2 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta2 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint14 = new PointF((float)(rotatePoint.X + (tempTheta3 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta3 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint15 = new PointF((float)(rotatePoint.X + (tempTheta4 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta4 * Math.Sin(i * Math.PI/180.0))));

						// Same closing step as Gauge1: a final tick and a label of the previous
						// value plus Interval, then the loop ends.
						if(tempInt == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							g.DrawLine(this.penBrrushTickLine, tempPoint13, tempPoint14);	

							string tempValue = Convert.ToString(Double.Parse(axis.LabelItems[tempInt - 1].Text) + axis.Interval);

							float tempFontSize = g.MeasureString(tempValue, tempFont).Width;

							tempRectangle = new RectangleF(tempPoint15.X - tempFontSize / 2.0f, tempPoint15.Y - tempFontSize / 2.0f,
								tempFontSize, tempFontSize);

							if(axis.IsVisibleFigures)						
								g.DrawString(tempValue, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);

							break;
						}

						// These minor-tick points are computed and counted, but no line is drawn
						// from them in this shape.
						int FactorialNum = 0;
						float OneSmallTickAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;

						// The i < 30 test keeps minor steps off the final major tick.
						if((tempseries.Gauge.IsShowSmallTick == true) && ( i < 30.0f))
						{
							for(float j = i;j < i + OneItemAngle;j = j + OneSmallTickAngle)
							{
								double tempTheta5 = (DistanceFactor5 * DistanceFactor6) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);
								double tempTheta6 = (DistanceFactor11 * DistanceFactor12) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);


								PointF tempPoint7 = new PointF((float)(rotatePoint.X + (tempTheta5 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta5 * Math.Sin(j * Math.PI/180.0))));

								PointF tempPoint8 = new PointF((float)(rotatePoint.X + (tempTheta6 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta6 * Math.Sin(j * Math.PI/180.0))));

						
								FactorialNum++;

							}

						}
						// The major tick for this step is drawn before its label.
						g.DrawLine(this.penBrrushTickLine, tempPoint13, tempPoint14);	

						// Label failures are swallowed, as in Gauge1, so a short LabelItems list
						// only drops labels.
						try	
						{
							// Width and height are both measured, so this label box is centred on
							// the ring point in both directions instead of being a square, and the
							// +2 moves it slightly down.
							float tempFontSize2 = g.MeasureString(axis.LabelItems[tempInt].Text, tempFont).Width;
							float tempFontHeight2 = g.MeasureString(axis.LabelItems[tempInt].Text, tempFont).Height;
							tempRectangle = new RectangleF(tempPoint15.X - tempFontSize2 / 2.0f, tempPoint15.Y - tempFontHeight2 / 2.0f + 2,
								tempFontSize2, tempFontHeight2);

							if(axis.IsVisibleFigures)						
								g.DrawString(axis.LabelItems[tempInt].Text, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);

						}
						catch{}

						tempInt++;
					}

					// Offset from the axis minimum; the needle is skipped when the value is above
					// the maximum.
					string tempValue4 = ChartUtility.CheckDataValidation(Convert.ToString(tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue));

					if(tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Base 150 matches the -210 start. Example: 30 degree steps, Interval 10
						// and offset 40 give 40 × 3 + 150 = 270, straight up.
						float tempAngle2 = (float.Parse(tempValue4)) * (float)(OneItemAngle / axis.Interval) + 150.0f ;
						double tempTheta7 = (DistanceFactor9 * DistanceFactor10) / 
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(tempAngle2),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(tempAngle2),2) ) *4);

						PointF tempPoint10 = new PointF((float)(rotatePoint.X + (tempTheta7 * Math.Cos(tempAngle2 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f,
							(float)(rotatePoint.Y + (tempTheta7 * Math.Sin(tempAngle2 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f);

						// The needle here is a line, and the base points adjusted by this check
						// are used only in the unused triangle array below.
						if(tempAngle2 >= 135.0f && tempAngle2 <= 225.0f)
						{
							middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f - InnerRectangle.Width / 50.0f);

							middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f, 
								InnerRectangle.Top + InnerRectangle.Height / 2.0f + InnerRectangle.Width / 47.0f);
						}
						else if((tempAngle2 >= 360.0f && tempAngle2 <= 415.0f) ||
							(tempAngle2 >= 315.0f && tempAngle2 <= 360.0f))
						{
							middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f - InnerRectangle.Width / 50.0f);

							middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f + InnerRectangle.Width / 47.0f);
						}

						// The triangle array is built but only the two line points that follow are
						// drawn.
						PointF[] tempPoint6 = {middlePoint, middlePoint2, tempPoint10};

						// Both line points are shifted by (+1, +1): point12 from the pivot and
						// point13 from the tip.
						PointF point12 = new PointF(rotatePoint.X + 1.0f, rotatePoint.Y + 1.0f);
						PointF point13 = new PointF(tempPoint10.X + 1.0f, tempPoint10.Y + 1.0f);

						//검은 그림자 표현

						using(Pen tempPen = new Pen(Color.FromArgb(150, Color.Black), tempseries.Gauge.ArrowLine.LineWidth))
						{
							// The shadow line is drawn first, semi-transparent black with the
							// ArrowLine width, from the shifted pivot to the shifted tip.
							g.DrawLine(tempPen, point12, point13);
						}

						// The coloured needle uses the same width as the shadow line.
						using(Pen tempPen = new Pen(Color.FromArgb(153,26,30), tempseries.Gauge.ArrowLine.LineWidth))
						{
							// It runs from the true pivot to the shifted tip, so the shadow shows
							// along one side only, toward the pivot end.
							g.DrawLine(tempPen, rotatePoint, point13);	
						}
					}

					// Hub divisor: the cap is one seventh of the height across.
					int tempMag5 = 7;

					// The hub is centred on the pivot and moved right by H/35 and down by 2
					// pixels.
					RectangleF hook5 = new RectangleF(rotatePoint.X - InnerRectangle.Width / (tempMag5 * 2) + InnerRectangle.Height / 35.0f , 
						rotatePoint.Y - InnerRectangle.Height / tempMag5 / 2.0f + 2.0f,
						InnerRectangle.Height / tempMag5, InnerRectangle.Height / tempMag5);

					// A horizontal gradient from gray to white gives the hub its shading.
					using(LinearGradientBrush tempBrush = new LinearGradientBrush(hook5, Color.FromArgb(250, Color.Gray), Color.White, 360.0f))
					{
						g.FillEllipse(tempBrush, hook5);
					}

					// Numeric readout in solid black inside a box under the pivot: 2W/7 wide and
					// H/7 tall, centred horizontally, its centre a quarter of the height below the
					// pivot.
					using(SolidBrush tempSol = new SolidBrush(Color.FromArgb( 255,Color.Black)))
					{
						RectangleF tempRect = new RectangleF(rotatePoint.X - InnerRectangle.Width / 7.0f, 
							rotatePoint.Y - InnerRectangle.Height / tempMag5 / 2.0f + InnerRectangle.Height / 4.0f,
							InnerRectangle.Width * 2.0f / 7.0f, InnerRectangle.Height / tempMag5);

						// Centred both ways, with an ellipsis if the number does not fit the box.
						StringFormat tempItemFormat = new StringFormat();
						tempItemFormat.Trimming = StringTrimming.EllipsisCharacter;
						tempItemFormat.Alignment = StringAlignment.Center;
						tempItemFormat.LineAlignment = StringAlignment.Center;

						// The readout uses the raw item value, not the offset from the minimum
						// that the needle uses.
						double tempValue = tempseries.items[0].YValue;
						tempValue = double.Parse(tempValue.ToString());

						// The format is whatever GetFigureFormatString returns for
						// axis.FigureFormat, followed by the digit count: Decimalpoint 2 appends
						// "2", and 0 or less appends "0".
						string result = tempValue.ToString(ChartUtility.GetFigureFormatString(axis.FigureFormat) 
							+ (axis.Decimalpoint > 0 ? axis.Decimalpoint.ToString() : "0"));

						// The readout font is W/30 and bold, independent of axis.Font.
						g.DrawString(result, new Font(Figures.DrarevexFontFamily, InnerRectangle.Width / 30.0f, FontStyle.Bold),
							tempSol, tempRect, tempItemFormat);
					}


					break;

				// Quarter dial with the pivot near the lower-left corner; ticks sweep from -90
				// (up) to 0 (right) on radii roughly twice as large.
				case ShapeType2.Gauge5 : 

					// The factors are doubled for width and height on a square rectangle, so each
					// ring radius is (ring width × ring height) / (4W).
					DistanceFactor1 = InnerRectangle.Width * 2;
					DistanceFactor2 = InnerRectangle.Height * 2;
	
					// Pivot W/6 in from the left edge and W/6 up from the bottom, so the quarter
					// arc has room toward the upper right.
					rotatePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 6.0f,
						InnerRectangle.Top + InnerRectangle.Height - InnerRectangle.Width / 6.0f);

					// The base points sit at height W×5/6 from the top, which matches the pivot
					// height because the rectangle is square.
					middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 6.0f - InnerRectangle.Width / 28.0f,
						InnerRectangle.Top + InnerRectangle.Width * 5.0f / 6.0f);

					middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 6.0f + InnerRectangle.Width / 26.0f,
						InnerRectangle.Top + InnerRectangle.Width * 5.0f / 6.0f);

					// Example: 6 items give 15 degree steps at -90, -75, …; the loop stops before
					// 0.
					OneItemAngle = 90.0f / tempseries.UnAxisFactor.Axis.itemCount;

					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.Red));
					penBrrushValue = new Pen(Color.Red);
					penBrrushValue.Width = 1.0f;

					if(tempseries.Gauge.ForeColor == Color.Empty)
						axis.ForeColor = Color.Gray;
					else
						axis.ForeColor = tempseries.Gauge.ForeColor;
						
					axis.Font = new Font(Figures.DrarevexFontFamily, 12.0f, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(axis.ForeColor);

					// Fixed pixel widths here (2 and 1) instead of widths scaled to the gauge.
					penBrrushTickLine = new Pen(Color.Gray);
					penBrrushTickLine.Width = 2.0f;

					penBrrushTickLine2 = new Pen(Color.Gray);
					penBrrushTickLine2.Width = 1.0f;

					// Example on the square rectangle: the outer tick radius becomes (1.946 ×
					// 10W/11)² / (4W), about 0.78W, so from a pivot W/6 in from the left the arc
					// reaches about 0.95W across.
					DistanceFactor3 = DistanceFactor3 * 1.946;
					DistanceFactor4 = DistanceFactor4 * 1.946;
					DistanceFactor7 = DistanceFactor7 * 1.946;
					DistanceFactor8 = DistanceFactor8 * 1.946;
					DistanceFactor9 = DistanceFactor9 * 1.94 ;
					DistanceFactor10 = DistanceFactor10 * 1.94;
					DistanceFactor5 = DistanceFactor5 * 1.94;
					DistanceFactor6 = DistanceFactor6 * 1.94;
 					DistanceFactor11 = DistanceFactor11 * 1.94;
					DistanceFactor12 = DistanceFactor12 * 1.94;

					// Strict i < 0 with the tempInt guard, so the step at 0 degrees is not drawn
					// if the float sum reaches it exactly.
					for(float i = -90;i < 0 ;i = i + OneItemAngle)
					{
						if (tempInt == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							break;
						}

						double tempTheta1 = (DistanceFactor1 * DistanceFactor2) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4 );
						double tempTheta2 = (DistanceFactor3 * DistanceFactor4) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta3 = (DistanceFactor7 * DistanceFactor8) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta4 = (DistanceFactor9 * DistanceFactor10) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);


						PointF tempPoint1 = new PointF((float)(rotatePoint.X + (tempTheta1 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta1 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint13 = new PointF((float)(rotatePoint.X + (tempTheta2 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta2 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint14 = new PointF((float)(rotatePoint.X + (tempTheta3 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta3 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint15 = new PointF((float)(rotatePoint.X + (tempTheta4 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta4 * Math.Sin(i * Math.PI/180.0))));

						// The major tick is drawn on every step, including the first one pointing
						// straight up.
						g.DrawLine(this.penBrrushTickLine, tempPoint13, tempPoint14);	

						tempFont = new Font(Figures.DrarevexFontFamily, InnerRectangle.Width / 30.0f, FontStyle.Bold);

						float tempFontSize = g.MeasureString(axis.LabelItems[tempInt].Text, tempFont).Width;

						// Square label box centred on the label ring point, as in the semicircle
						// shapes.
						tempRectangle = new RectangleF(tempPoint15.X - tempFontSize / 2.0f, tempPoint15.Y - tempFontSize / 2.0f,
							tempFontSize, tempFontSize);

						// The label at -90 is skipped, so the first label is never drawn even when
						// figures are visible.
						if(axis.IsVisibleFigures)						
							if(i != -90)
							g.DrawString(axis.LabelItems[tempInt].Text, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);

						int FactorialNum = 0;
						float OneSmallTickAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;

						// Minor ticks are limited to steps before -1 degrees and capped at
						// SmallTickCount per step.
						if((tempseries.Gauge.IsShowSmallTick == true) && ( i < -1.0f))
						{
							for(float j = i;j < i + OneItemAngle;j = j + OneSmallTickAngle)
							{
								if(FactorialNum == tempseries.Gauge.SmallTickCount)
									break;
								double tempTheta5 = (DistanceFactor5 * DistanceFactor6) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);
								double tempTheta6 = (DistanceFactor11 * DistanceFactor12) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);


								PointF tempPoint7 = new PointF((float)(rotatePoint.X + (tempTheta5 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta5 * Math.Sin(j * Math.PI/180.0))));

								PointF tempPoint8 = new PointF((float)(rotatePoint.X + (tempTheta6 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta6 * Math.Sin(j * Math.PI/180.0))));

								g.DrawLine(this.penBrrushTickLine2, tempPoint7, tempPoint8);	

								FactorialNum++;
							}
						}

						tempInt++;
					}

					// Offset of the value from the axis minimum for the needle angle.
					string tempValue5 = ChartUtility.CheckDataValidation(Convert.ToString(tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue));

					if(tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Base 270 matches the -90 start. Example: 15 degree steps, Interval 10
						// and offset 30 give 30 × 1.5 + 270 = 315, halfway between up and right.
						float tempAngle5 = (float.Parse(tempValue5)) * (float)(OneItemAngle / axis.Interval) + 270.0f ;
						double tempTheta7 = (DistanceFactor9 * DistanceFactor10) / 
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(tempAngle5),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(tempAngle5),2) ) *4);

						PointF tempPoint10 = new PointF((float)(rotatePoint.X + (tempTheta7 * Math.Cos(tempAngle5 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f,
							(float)(rotatePoint.Y + (tempTheta7 * Math.Sin(tempAngle5 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f);

						// Only angles from 330 to 360, near horizontal to the right, swap to a
						// vertical base, since the needle cannot point left on this dial.
						if(tempAngle5 >= 330.0f && tempAngle5 <= 360.0f)
						{

							middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 6.0f,
								InnerRectangle.Top + InnerRectangle.Height *5.0f/ 6.0f - InnerRectangle.Width / 28.0f);

							middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 6.0f, 
								InnerRectangle.Top + InnerRectangle.Height *5.0f/ 6.0f + InnerRectangle.Width / 24.0f);

						}

						// Outline, translucent shadow, then fill, in the same order as the
						// full-circle shapes.
						PointF[] tempPoint6 = {middlePoint, middlePoint2, tempPoint10};

						g.DrawPolygon(penBrrushValue, tempPoint6);

						PointF Point7 = new PointF(middlePoint.X + 1.0f,middlePoint.Y + 1.0f);
						PointF Point8 = new PointF(middlePoint2.X + 1.0f,middlePoint2.Y + 1.0f);
						PointF Point9 = new PointF(tempPoint10.X + 1.0f,tempPoint10.Y + 1.0f);

						PointF[] tempShadowPoint = {Point7, Point8, Point9};
						//중앙 축의 그림자

						using(SolidBrush tempTransSol = new SolidBrush(Color.FromArgb(100, Color.Black)))
						{
							g.FillPolygon(tempTransSol, tempShadowPoint);
						}
						// Both gradient stops use the same colour, so the needle fill comes out
						// solid.
						using(LinearGradientBrush tempBrush = new LinearGradientBrush(middlePoint2, tempPoint10, SolBrushValue.Color, SolBrushValue.Color))
						{
							g.FillPolygon(tempBrush, tempPoint6);
						}
					}

		
					// Hub divisor: the cap is one ninth of the rectangle across.
					int tempMag6 = 9;

					// The hub is centred on the corner pivot and shifted 2 pixels left.
					RectangleF hook6 = new RectangleF(rotatePoint.X - InnerRectangle.Width / (tempMag6 * 2)- 2.0f, 
						rotatePoint.Y - InnerRectangle.Height / (tempMag6 * 2),
						InnerRectangle.Width / tempMag6, InnerRectangle.Height / tempMag6);

					using(LinearGradientBrush tempBrush = new LinearGradientBrush(hook6, Color.FromArgb(250, Color.FromArgb(86,85,85)), Color.FromArgb(110,110,110), 360.0f))
					{
						g.FillEllipse(tempBrush, hook6);
					}


					float tempItemHeight6 = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;
	
					RectangleF tempItemRectangle6 = new RectangleF(InnerRectangle.Left, InnerRectangle.Bottom + 3, 
						InnerRectangle.Width,tempItemHeight6);

					using(SolidBrush tempItemSolidBrush6 = new SolidBrush(tempseries.Label.ForeColor))
					{
						StringFormat tempItemFormat6 = new StringFormat();
						tempItemFormat6.Trimming = StringTrimming.EllipsisCharacter;
						tempItemFormat6.Alignment = StringAlignment.Center;
						tempItemFormat6.LineAlignment = StringAlignment.Center;
						tempItemFormat6.FormatFlags = StringFormatFlags.DisplayFormatControl;

						tempItemFormat6.Dispose();
					}
					break;

				// Semicircle over the top half like Gauge1, drawn with thin black ticks, the end
				// ticks left out and a steel-blue needle.
				case ShapeType2.Gauge6 :

					
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.SteelBlue));
					penBrrushValue = new Pen(Color.SteelBlue);
					penBrrushValue.Width = 1.0f;

					if(tempseries.Gauge.ForeColor == Color.Empty)
						axis.ForeColor = Color.Black;
					else
						axis.ForeColor = tempseries.Gauge.ForeColor;

					axis.Font = new Font(Figures.DrarevexFontFamily, 12.0f, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(axis.ForeColor);

					// Equal factors, so ring radii do not depend on the angle, as in Gauge1.
					DistanceFactor1 = InnerRectangle.Height;
					DistanceFactor2 = InnerRectangle.Height;


					// The major tick width scales as W/130; the minor pen stays at 1 pixel.
					penBrrushTickLine = new Pen(Color.Black);
					penBrrushTickLine.Width = InnerRectangle.Width / 130.0f;

					penBrrushTickLine2 = new Pen(Color.Black);
					penBrrushTickLine2.Width = 1.0f;

					// 180 degrees over itemCount steps, with the pivot two thirds of the way down,
					// as in Gauge1.
					OneItemAngle = 180.0f / tempseries.UnAxisFactor.Axis.itemCount;

					rotatePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
						InnerRectangle.Top + InnerRectangle.Height *2.0f / 3.0f);

					middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f - InnerRectangle.Width / 50.0f ,
						InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f);

					middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f + InnerRectangle.Width / 47.0f,
						InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f);


					tempFont = new Font(Figures.DrarevexFontFamily, InnerRectangle.Width / 37.0f, FontStyle.Bold);

					// Inclusive range from -180 to 0, with the same closing-label guard as Gauge1.
					for(float i = -180;i <= 0 ;i = i + OneItemAngle)
					{
						double tempTheta1 = (DistanceFactor1 * DistanceFactor2) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4 );
						double tempTheta2 = (DistanceFactor3 * DistanceFactor4) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta3 = (DistanceFactor7 * DistanceFactor8) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta4 = (DistanceFactor9 * DistanceFactor10) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);


						PointF tempPoint1 = new PointF((float)(rotatePoint.X + (tempTheta1 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta1 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint13 = new PointF((float)(rotatePoint.X + (tempTheta2 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta2 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint14 = new PointF((float)(rotatePoint.X + (tempTheta3 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta3 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint15 = new PointF((float)(rotatePoint.X + (tempTheta4 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta4 * Math.Sin(i * Math.PI/180.0))));

						// This closing branch draws only the extra label, not a tick.
						if(tempInt == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							string tempValue = Convert.ToString(Double.Parse(axis.LabelItems[tempInt - 1].Text) + axis.Interval);

							float tempFontSize = g.MeasureString(tempValue, tempFont).Width;

							tempRectangle = new RectangleF(tempPoint15.X - tempFontSize / 2.0f, tempPoint15.Y - tempFontSize / 2.0f,
								tempFontSize, tempFontSize);

							if(axis.IsVisibleFigures)						
								g.DrawString(tempValue, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);

							break;
						}

						// Minor ticks are not capped by FactorialNum here; the i < -1 test keeps
						// them off the last step.
						int FactorialNum = 0;
						float OneSmallTickAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;

						// The minor ticks use a fixed 1 pixel black pen.
						if((tempseries.Gauge.IsShowSmallTick == true) && ( i < -1.0f))
						{
							for(float j = i;j < i + OneItemAngle;j = j + OneSmallTickAngle)
							{
								double tempTheta5 = (DistanceFactor5 * DistanceFactor6) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);
								double tempTheta6 = (DistanceFactor11 * DistanceFactor12) /
									Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
									+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);


								PointF tempPoint7 = new PointF((float)(rotatePoint.X + (tempTheta5 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta5 * Math.Sin(j * Math.PI/180.0))));

								PointF tempPoint8 = new PointF((float)(rotatePoint.X + (tempTheta6 * Math.Cos(j * Math.PI/180.0))) ,
									(float)(rotatePoint.Y + (tempTheta6 * Math.Sin(j * Math.PI/180.0))));

								g.DrawLine(this.penBrrushTickLine2, tempPoint7, tempPoint8);	

								FactorialNum++;
							}

						}
						// Major ticks at the two ends (-180 and 0) are left out; only interior
						// ticks are drawn, while labels still appear at the ends.
						if(i != -180 &&  i != 0)
						{
							g.DrawLine(this.penBrrushTickLine, tempPoint13, tempPoint14);	
						}
						// Label errors are caught and ignored, so a short LabelItems list only
						// leaves gaps.
						try
						{
							

							float tempFontSize = g.MeasureString(axis.LabelItems[tempInt].Text, tempFont).Width;

							tempRectangle = new RectangleF(tempPoint15.X - tempFontSize / 2.0f, tempPoint15.Y - tempFontSize / 2.0f,
								tempFontSize, tempFontSize);

							if(axis.IsVisibleFigures)						
								g.DrawString(axis.LabelItems[tempInt].Text, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);
						}
						catch{}

						tempInt++;
					}


					// Here the angle and tip are computed before the maximum check, and only the
					// drawing depends on it.
					string tempValue6 = ChartUtility.CheckDataValidation(Convert.ToString(tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue));
					// Base 180, the same mapping as Gauge1, so the minimum points left.
					float tempAngle6 = (float.Parse(tempValue6)) * (float)(OneItemAngle / axis.Interval) + 180.0f ;
					double tempTheta72 = (DistanceFactor9 * DistanceFactor10) / 
						Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(tempAngle6),2)
						+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(tempAngle6),2) ) *4);

					PointF tempPoint102 = new PointF((float)(rotatePoint.X + (tempTheta72 * Math.Cos(tempAngle6 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f,
						(float)(rotatePoint.Y + (tempTheta72 * Math.Sin(tempAngle6 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f);

					// Left- or right-pointing needles get a vertical base around the pivot at
					// 2H/3.
					if(tempAngle6 >= 135.0f && tempAngle6 <= 225.0f)
					{

						middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
							InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f - InnerRectangle.Width / 50.0f);

						middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f, 
							InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f + InnerRectangle.Width / 47.0f);

					}
					else if((tempAngle6 >= 360.0f && tempAngle6 <= 415.0f) ||
						(tempAngle6 >= 315.0f && tempAngle6 <= 360.0f))
					{
						middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
							InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f - InnerRectangle.Width / 50.0f);

						middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
							InnerRectangle.Top + InnerRectangle.Height *2.0f/ 3.0f + InnerRectangle.Width / 47.0f);
					}

					PointF[] tempPoint62 = {middlePoint, middlePoint2, tempPoint102};
					PointF Point72 = new PointF(middlePoint.X + 1.0f,middlePoint.Y + 1.0f);
					PointF Point82 = new PointF(middlePoint2.X + 1.0f,middlePoint2.Y + 1.0f);
					PointF Point92 = new PointF(tempPoint102.X + 1.0f,tempPoint102.Y + 1.0f);

					PointF[] tempShadowPoint2 = {Point72, Point82, Point92};
					

					// The needle is drawn only when the value does not exceed the axis maximum.
					if(tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						g.DrawPolygon(penBrrushValue, tempPoint62);
						// The shadow is steel blue at alpha 200 rather than black, a darker copy
						// of the needle offset by one pixel.
						using(SolidBrush tempTransSol = new SolidBrush(Color.FromArgb(200, Color.SteelBlue)))
						{
							g.FillPolygon(tempTransSol, tempShadowPoint2);
						}
						using(LinearGradientBrush tempBrush = new LinearGradientBrush(middlePoint2, tempPoint102, SolBrushValue.Color, Color.White))
						{
							g.FillPolygon(tempBrush, tempPoint62);
						}

					}
			
					// Hub divisor: the cap is one eleventh of the height across, centred on the
					// pivot.
					int tempMag7 = 11;

					RectangleF hook7 = new RectangleF(rotatePoint.X - InnerRectangle.Width / (tempMag7 * 2), 
						rotatePoint.Y - InnerRectangle.Height / tempMag7 / 2.0f,
						InnerRectangle.Height / tempMag7, InnerRectangle.Height / tempMag7);

					using(LinearGradientBrush tempBrush = new LinearGradientBrush(hook7, Color.FromArgb(250, Color.LightGray), Color.White, 360.0f))
					{
						g.FillEllipse(tempBrush, hook7);
					}
					break;

				// 270 degree dial from -270 (straight down) clockwise through left and top to 0
				// (right), pivoting at the centre.
				case ShapeType2.Gauge7 : 

					// Example: 9 items give 30 degree steps, so ticks fall at -270, -240, …, 0.
					OneItemAngle = 270.0f / tempseries.UnAxisFactor.Axis.itemCount;

					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.SteelBlue));
					penBrrushValue = new Pen(Color.SteelBlue);
					penBrrushValue.Width = 1.0f;

					if(tempseries.Gauge.ForeColor == Color.Empty)
						axis.ForeColor = Color.Gray;
					else
						axis.ForeColor = tempseries.Gauge.ForeColor;
						
					axis.Font = new Font(Figures.DrarevexFontFamily, 12.0f, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(axis.ForeColor);

					// Green tick pens with fixed widths of 2 and 1 pixels.
					penBrrushTickLine = new Pen(Color.Green);
					penBrrushTickLine.Width = 2.0f;

					penBrrushTickLine2 = new Pen(Color.Green);
					penBrrushTickLine2.Width = 1.0f;
					
					// Pulling the rings in by 16/17 scales those radii by (16/17)², about 0.89;
					// labels and needle use (15/17)², about 0.78, and the inner end of the minor
					// ticks uses (31/34)², about 0.83.
					DistanceFactor3 = DistanceFactor3 * 16.0 / 17.0;
					DistanceFactor4 = DistanceFactor4 * 16.0 / 17.0;

					DistanceFactor7 = DistanceFactor7 * 16.0 / 17.0;
					DistanceFactor8 = DistanceFactor8 * 16.0 / 17.0;
					
					DistanceFactor9 = DistanceFactor9 * 15.0 / 17.0;
					DistanceFactor10 = DistanceFactor10 * 15.0 / 17.0;

					DistanceFactor5 = DistanceFactor5 * 16.0 / 17.0;
					DistanceFactor6 = DistanceFactor6 * 16.0 / 17.0;

					DistanceFactor11 = DistanceFactor11 * 31.0 / 34.0;
					DistanceFactor12 = DistanceFactor12 * 31.0 / 34.0;
					
					// Inclusive end at 0, so the last major tick lands on the right; the guard
					// caps the loop at itemCount + 1 steps.
					for(float i = -270;i <= 0 ;i = i + OneItemAngle)
					{
						// Without this guard, float build-up could leave i just under 0 and run
						// one more step, indexing past LabelItems.
						if (tempInt == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							break;
						}

						double tempTheta1 = (DistanceFactor1 * DistanceFactor2) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4 );
						double tempTheta2 = (DistanceFactor3 * DistanceFactor4) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta3 = (DistanceFactor7 * DistanceFactor8) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);
						double tempTheta4 = (DistanceFactor9 * DistanceFactor10) /
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(i),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(i),2) ) *4);

						PointF tempPoint1 = new PointF((float)(rotatePoint.X + (tempTheta1 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta1 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint13 = new PointF((float)(rotatePoint.X + (tempTheta2 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta2 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint14 = new PointF((float)(rotatePoint.X + (tempTheta3 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta3 * Math.Sin(i * Math.PI/180.0))));

						PointF tempPoint15 = new PointF((float)(rotatePoint.X + (tempTheta4 * Math.Cos(i * Math.PI/180.0))) ,
							(float)(rotatePoint.Y + (tempTheta4 * Math.Sin(i * Math.PI/180.0))));


						g.DrawLine(this.penBrrushTickLine, tempPoint13, tempPoint14);	

						tempFont = new Font(Figures.DrarevexFontFamily, InnerRectangle.Width / 30.0f, FontStyle.Bold);

						float tempFontSize = g.MeasureString(axis.LabelItems[tempInt].Text, tempFont).Width;

						tempRectangle = new RectangleF(tempPoint15.X - tempFontSize / 2.0f, tempPoint15.Y - tempFontSize / 2.0f,
							tempFontSize, tempFontSize);

						if(axis.IsVisibleFigures)						
							g.DrawString(axis.LabelItems[tempInt].Text, tempFont, SolBrushNormalText, tempRectangle, axis.LabelFormat);

						int FactorialNum = 0;
						float OneSmallTickAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;

						// The outer test turns minor ticks on; the inner check caps the count per
						// step.
						if(tempseries.Gauge.IsShowSmallTick)
						{

							for(float j = i;j < i + OneItemAngle;j = j + OneSmallTickAngle)
							{
								if(FactorialNum == tempseries.Gauge.SmallTickCount)
									break;

								// The i < -1 test inside the minor loop keeps minor ticks from
								// following the final major tick at 0.
								if((tempseries.Gauge.IsShowSmallTick == true) && ( i < -1.0f))
								{
									double tempTheta5 = (DistanceFactor5 * DistanceFactor6) /
										Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
										+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);
									double tempTheta6 = (DistanceFactor11 * DistanceFactor12) /
										Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(j),2)
										+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(j),2) ) *4);


									PointF tempPoint7 = new PointF((float)(rotatePoint.X + (tempTheta5 * Math.Cos(j * Math.PI/180.0))) ,
										(float)(rotatePoint.Y + (tempTheta5 * Math.Sin(j * Math.PI/180.0))));

									PointF tempPoint8 = new PointF((float)(rotatePoint.X + (tempTheta6 * Math.Cos(j * Math.PI/180.0))) ,
										(float)(rotatePoint.Y + (tempTheta6 * Math.Sin(j * Math.PI/180.0))));

									g.DrawLine(this.penBrrushTickLine2, tempPoint7, tempPoint8);	

									FactorialNum++;
								}
							}
						}

						tempInt++;
					}

					// Offset of the value from the axis minimum for the needle.
					string tempValue7 = ChartUtility.CheckDataValidation(Convert.ToString(tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue));

					if(tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Base 90 matches the -270 start. Example: 30 degree steps, Interval 10
						// and offset 60 give 60 × 3 + 90 = 270, straight up.
						float tempAngle3 = (float.Parse(tempValue7)) * (float)(OneItemAngle / axis.Interval) + 90.0f ;
						double tempTheta7 = (DistanceFactor9 * DistanceFactor10) / 
							Math.Sqrt((Math.Pow(DistanceFactor1,2) * Math.Pow(Math.Sin(tempAngle3),2)
							+ Math.Pow(DistanceFactor2,2) * Math.Pow(Math.Cos(tempAngle3),2) ) *4);

						PointF tempPoint10 = new PointF((float)(rotatePoint.X + (tempTheta7 * Math.Cos(tempAngle3 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f,
							(float)(rotatePoint.Y + (tempTheta7 * Math.Sin(tempAngle3 * Math.PI/180.0))) - penBrrushValue.Width / 2.0f);

						if(tempAngle3 >= 135.0f && tempAngle3 <= 225.0f)
						{

							middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f - InnerRectangle.Width / 28.0f);

							middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f, 
								InnerRectangle.Top + InnerRectangle.Height / 2.0f + InnerRectangle.Width / 24.0f);

						}
						else if((tempAngle3 >= 360.0f && tempAngle3 <= 415.0f) ||
							(tempAngle3 >= 315.0f && tempAngle3 <= 360.0f))
						{
							middlePoint = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f - InnerRectangle.Width / 28.0f);

							middlePoint2 = new PointF(InnerRectangle.Left + InnerRectangle.Width / 2.0f,
								InnerRectangle.Top + InnerRectangle.Height / 2.0f + InnerRectangle.Width / 24.0f);
						}

						PointF[] tempPoint6 = {middlePoint, middlePoint2, tempPoint10};
						g.DrawPolygon(penBrrushValue, tempPoint6);


						PointF Point7 = new PointF(middlePoint.X + 1.0f,middlePoint.Y + 1.0f);
						PointF Point8 = new PointF(middlePoint2.X + 1.0f,middlePoint2.Y + 1.0f);
						PointF Point9 = new PointF(tempPoint10.X + 1.0f,tempPoint10.Y + 1.0f);

						PointF[] tempShadowPoint = {Point7, Point8, Point9};
						//중앙 축의 그림자
						using(SolidBrush tempTransSol = new SolidBrush(Color.FromArgb(100, Color.Black)))
						{
							g.FillPolygon(tempTransSol, tempShadowPoint);
						}
						using(LinearGradientBrush tempBrush = new LinearGradientBrush(middlePoint2, tempPoint10, SolBrushValue.Color, Color.White))
						{
							g.FillPolygon(tempBrush, tempPoint6);
						}
					}


					// Hub divisor: the cap is one tenth of the rectangle across, centred on the
					// pivot and shifted 2 pixels right.
					int tempMag21 = 10;

					RectangleF tempHookRectangle21 = new RectangleF(rotatePoint.X - InnerRectangle.Width / (tempMag21 * 2) + 2.0f , 
						rotatePoint.Y - InnerRectangle.Height / (tempMag21 * 2),
						InnerRectangle.Width / tempMag21, InnerRectangle.Height / tempMag21);

					using(LinearGradientBrush tempBrush = new LinearGradientBrush(tempHookRectangle21, Color.FromArgb(250, Color.Gray), Color.White, 360.0f))
					{
						g.FillEllipse(tempBrush, tempHookRectangle21);
					}
	
					float tempItemHeight7 = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;
	
					RectangleF tempItemRectangle7 = new RectangleF(InnerRectangle.Left, InnerRectangle.Bottom + 3, 
						InnerRectangle.Width,tempItemHeight7);

					using(SolidBrush tempItemSolidBrush = new SolidBrush(tempseries.Label.ForeColor))
					{
						StringFormat tempItemFormat = new StringFormat();
						tempItemFormat.Trimming = StringTrimming.EllipsisCharacter;
						tempItemFormat.Alignment = StringAlignment.Center;
						tempItemFormat.LineAlignment = StringAlignment.Center;
						tempItemFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

						tempItemFormat.Dispose();
					}
					break;
			}



			// The caption is drawn for every shape when Gauge.Label has non-empty text; the null
			// test on Label comes first so its Text is never read from a null label.
			if(tempseries.Gauge.Label != null && tempseries.Gauge.Label.Text != string.Empty && tempseries.Gauge.Label.Text != null)
			{
				float tempItemHeight = g.MeasureString(tempseries.Gauge.Label.Text, tempseries.Gauge.Label.Font).Height;
	
				// Default placement: a band one text height (plus 2) tall, 5 pixels below the
				// fitted rectangle and as wide as it.
				RectangleF tempItemRectangle = new RectangleF(InnerRectangle.X, InnerRectangle.Y + InnerRectangle.Height + 5 ,
					InnerRectangle.Width,tempItemHeight + 2);

				// Gauge3's rectangle was shrunk by 10 per side, so its caption is placed a full
				// text height below the smaller rectangle instead of 5 pixels.
				if(tempseries.Gauge.ShapeType2 == ShapeType2.Gauge3)
				{
					tempItemRectangle = new RectangleF(InnerRectangle.X, InnerRectangle.Y + InnerRectangle.Height + tempItemHeight,
						InnerRectangle.Width,tempItemHeight + 2);
				}
				else if(tempseries.Gauge.ShapeType2 == ShapeType2.Gauge6)
				{
					// Gauge6 puts the caption inside the face, two text heights above the
					// rectangle bottom, in the space under the semicircle.
					tempItemRectangle = new RectangleF(InnerRectangle.X, InnerRectangle.Y + InnerRectangle.Height - (tempItemHeight * 2),
						InnerRectangle.Width,tempItemHeight + 2);
				}
	
				// Centred both ways, with an ellipsis when the caption is wider than the gauge.
				StringFormat tempItemFormat = new StringFormat();
				tempItemFormat.Trimming = StringTrimming.EllipsisCharacter;
				tempItemFormat.Alignment = StringAlignment.Center;
				tempItemFormat.LineAlignment = StringAlignment.Center;

				using(SolidBrush tempSolidBrush = new SolidBrush(tempseries.Gauge.Label.ForeColor))
				{
					// Only the size and style of Label.Font are used; the family is always
					// DrarevexFontFamily.
					g.DrawString(tempseries.Gauge.Label.Text, new Font(Figures.DrarevexFontFamily, tempseries.Gauge.Label.Font.Size, tempseries.Gauge.Label.Font.Style),
						tempSolidBrush, tempItemRectangle, tempItemFormat);
				}
			}

			// The same Graphics that was passed in through the base class, now holding the gauge.
			return g;
		}
	
		/// <summary>
		/// Prepares an axis for label drawing. It clears axis.Points and installs a new centred,
		/// bottom-aligned LabelFormat with ellipsis trimming, the kind of format DrawGraph passes
		/// to DrawString for tick labels. Its pens and brushes are created and then disposed
		/// without drawing.
		/// </summary>
		private void DrawYAxis(Axis itemAxis, RectangleF CoordinateRectangle, RectangleF AxisRectangle)
		{
			Axis axis = itemAxis;
			// Points is cleared on the passed axis object itself, so callers that share the axis
			// see it empty.
			axis.Points.Clear();

			// Replaces any LabelFormat the axis already had; DrawGraph reads axis.LabelFormat for
			// every tick label.
			axis.LabelFormat = new StringFormat();
			axis.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
			axis.LabelFormat.Alignment = StringAlignment.Center;
			axis.LabelFormat.LineAlignment = StringAlignment.Far;
			axis.LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

			// The line pen copies colour, caps, dash style and width from axis.Line.
			Pen linePen = new Pen(axis.Line.LineColor);
			linePen.DashCap = axis.Line.DashCap;
			linePen.DashStyle = axis.Line.DashStyle;
			linePen.EndCap = axis.Line.EndCap;
			linePen.StartCap = axis.Line.StartCap;
			linePen.Width = axis.Line.LineWidth;

			Pen tickPen = new Pen(axis.Line.LineColor);
		
			SolidBrush SolBrushNormalText = new SolidBrush(axis.ForeColor);
			SolidBrush SolBrushTitleText = new SolidBrush(axis.TitleLabel.ForeColor);

			RectangleF textRectangle = new RectangleF();

			string text = string.Empty;
		
			RectangleF YAxisRectangle = AxisRectangle;
		
			// Only the two pens are disposed here; the brushes created above are not.
			linePen.Dispose();
			tickPen.Dispose();
		}

		/// <summary>
		/// Returns the eight corners of a rectangle with chamfered corners, inset CurvedSPan from
		/// the edges and cut 7 pixels along each edge. Example: Left 0, Top 0, Width 100, Height
		/// 50, CurvedSPan 3 gives (7,3), (93,3), (97,7), (97,43), (93,47), (7,47), (3,43), (3,7).
		/// </summary>
		private PointF[] GetBackRoundLineArray(float Left, float Top, float Width, float Height,int CurvedSPan)
		{
			// The cut along each edge is fixed at 7 whatever CurvedSPan is, so a CurvedSPan above
			// 7 makes the corner cuts slant the other way.
			int CurvedSPan2 = 7;

			// Points go clockwise from the top-left end of the top edge, ready for DrawPolygon or
			// FillPolygon.
			PointF[] tempPoints = new PointF[]{new PointF(Left + CurvedSPan2,Top + CurvedSPan),
												  new PointF(Left + Width - CurvedSPan2,Top + CurvedSPan),
												  new PointF(Left + Width - CurvedSPan,Top + CurvedSPan2),
												  new PointF(Left + Width - CurvedSPan,Top + Height - CurvedSPan2),
												  new PointF(Left + Width - CurvedSPan2,Top + Height - CurvedSPan),
												  new PointF(Left + CurvedSPan2,Top + Height - CurvedSPan),
												  new PointF(Left + CurvedSPan,Top + Height - CurvedSPan2),
												  new PointF(Left + CurvedSPan,Top + CurvedSPan2)
			};

			return tempPoints;
		}


		/// <summary>
		/// Fits the gauge into the given area: the SetRecommendSize method for the shape stores a
		/// size in RecommendedWidth and RecommendedHeight, then that size is centred in the area
		/// and Margins is taken off every side.
		/// </summary>
		private RectangleF GetDynamicRectangle(RectangleF InnerRectangle, int depth, int shapetype)
		{

			// Gauge1 uses a wide aspect ratio, Gauge4 and Gauge6 their own ratios, and Gauge2, 3,
			// 5 and 7 a square. An unmatched shape reuses whatever size the fields already hold.
			if(shapetype == (int)ShapeType2.Gauge1) //1번은이 경우가 있다.
			{
				SetRecommendSize1(InnerRectangle);
			}
				//일반적 경우
			else if(shapetype == (int)ShapeType2.Gauge2) 
			{
				SetRecommendSize2(InnerRectangle);
			}
			else if(shapetype == (int)ShapeType2.Gauge3) 
			{
				SetRecommendSize2(InnerRectangle);
			}
			else if(shapetype == (int)ShapeType2.Gauge4) 
			{
				SetRecommendSize3(InnerRectangle);
			}
			else if(shapetype == (int)ShapeType2.Gauge5)
			{
				SetRecommendSize2(InnerRectangle);
			}
			else if(shapetype == (int)ShapeType2.Gauge6)
			{
				SetRecommendSize5(InnerRectangle);
			}
			else if(shapetype == (int)ShapeType2.Gauge7)
			{
				SetRecommendSize2(InnerRectangle);
			}

			// Example: area (0, 0, 400, 300), recommended 200 × 200 and Margins 10 give X = 200 −
			// 100 + 10 = 110, Y = 150 − 100 + 10 = 60, and a size of 180 × 180.
			RectangleF NewRectangle = new RectangleF(InnerRectangle.Left + InnerRectangle.Width / 2.0f - RecommendedWidth / 2.0f + Margins,
				InnerRectangle.Top + InnerRectangle.Height / 2.0f - RecommendedHeight / 2.0f + Margins, 
				RecommendedWidth - (Margins * 2.0f), RecommendedHeight - (Margins * 2.0f));

			return NewRectangle;
		}

		/// <summary>
		/// Largest 637:473 (width:height) box that fits the area, less Figures.PieForTextArea. It
		/// is sized from the shorter side first, then from the other side when that does not fit.
		/// </summary>
		public void SetRecommendSize1(RectangleF InnerRectangle)
		{
			// Landscape or square area: start from the full height and take the width from the
			// ratio.
			if(InnerRectangle.Width >= InnerRectangle.Height)
			{
				RecommendedWidth = InnerRectangle.Height * (float)( 637.0 / 473.0) - Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;

				// If the width from the ratio overflows the area, it is rebuilt from the width,
				// and PieForTextArea is then taken off both the width and the height derived from
				// it.
				if(InnerRectangle.Width < RecommendedWidth)
				{
					RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
					RecommendedHeight = RecommendedWidth * (float)( 473.0 / 637.0) - Figures.PieForTextArea;
				}
			}
			else if(InnerRectangle.Height > InnerRectangle.Width)
			{
				// Portrait area: start from the width and take the height from the ratio, with the
				// same fallback when the height overflows.
				RecommendedWidth =InnerRectangle.Width - Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Width * (float)(473.0 / 637.0) - Figures.PieForTextArea;

				if(InnerRectangle.Height < RecommendedHeight)
				{
					RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
					RecommendedWidth = RecommendedHeight * (float)(637.0 / 473.0) - Figures.PieForTextArea;
				}
			}
		}

		/// <summary>
		/// Square side = shorter side − PieForTextArea − 10, so Gauge2, 3, 5 and 7 always get a
		/// square. Example: 400 × 300 gives a side of 290 − PieForTextArea.
		/// </summary>
		public void SetRecommendSize2(RectangleF InnerRectangle)
		{
			if(InnerRectangle.Width >= InnerRectangle.Height)
			{
				RecommendedWidth = InnerRectangle.Height  - Figures.PieForTextArea - 10.0f;
				RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea - 10.0f;
			}
			else if(InnerRectangle.Height > InnerRectangle.Width)
			{
				RecommendedWidth =InnerRectangle.Width - Figures.PieForTextArea - 10.0f;
				RecommendedHeight = InnerRectangle.Width - Figures.PieForTextArea - 10.0f;
			}
		}

		/// <summary>
		/// 670:547 box sized from the shorter side only, with no second check against the longer
		/// side; the height gets 3 pixels back.
		/// </summary>
		public void SetRecommendSize3(RectangleF InnerRectangle)
		{
			if(InnerRectangle.Width >= InnerRectangle.Height)
			{
				RecommendedWidth = InnerRectangle.Height * (float)( 670.0 / 547.0) - Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea + 3.0f;
			}
			else if(InnerRectangle.Height > InnerRectangle.Width)
			{
				RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Width * (float)(547.0 / 670.0) - Figures.PieForTextArea + 3.0f;
			}
		}
		/// <summary>
		/// 579:490 box sized from the shorter side, less PieForTextArea, with no check against the
		/// longer side.
		/// </summary>
		public void SetRecommendSize4(RectangleF InnerRectangle)
		{
			if(InnerRectangle.Width >= InnerRectangle.Height)
			{
				RecommendedWidth = InnerRectangle.Height * (float)( 579.0 / 490.0) - Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
			}
			else if(InnerRectangle.Height > InnerRectangle.Width)
			{
				RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Width * (float)(490.0 / 579.0) - Figures.PieForTextArea;
			}
		}

		/// <summary>
		/// 830:810 box sized from the shorter side with nothing taken off, so Gauge6 fills its area
		/// up to Margins.
		/// </summary>
		public void SetRecommendSize5(RectangleF InnerRectangle)
		{
			if(InnerRectangle.Width >= InnerRectangle.Height)
			{
				RecommendedWidth = InnerRectangle.Height * (float)( 830.0 / 810.0);
				RecommendedHeight = InnerRectangle.Height;
			}
			else if(InnerRectangle.Height > InnerRectangle.Width)
			{
				RecommendedWidth = InnerRectangle.Width;
				RecommendedHeight = InnerRectangle.Width * (float)(810.0 / 830.0);
			}
		}

		#region Dispose
		/// <summary>
		/// Null checks allow Dispose to be called before any DrawGraph call has created these
		/// objects.
		/// </summary>
		public override void Dispose()
		{
			if(tempOutLinePen != null) tempOutLinePen.Dispose();
			if(tempShadowPen != null) tempShadowPen.Dispose();
			if(tempPen != null) tempPen.Dispose();
			if(tempSol != null) tempSol.Dispose();
			if(tempShadowSol != null) tempShadowSol.Dispose();
			if(SolBrushNormalText != null) SolBrushNormalText.Dispose();
			if(penBrrushTickLine != null) penBrrushTickLine.Dispose();
			if(penBrrushValue != null) penBrrushValue.Dispose();
			if(SolBrushgraphAreaBackColor != null) SolBrushgraphAreaBackColor.Dispose();
		}
		#endregion

		/// <summary>
		/// Exposes the UnAxisFactors cached by the last DrawGraph call; it is null until the first
		/// draw.
		/// </summary>
		public UnAxisFactors TempFactor
		{
			get{return tempFactor;}
		}
	}
}
