/*
 * Draws one of seven gauge dial styles for a single series value, chosen by
 * tempseries.Gauge.ShapeType2. DrawGraph first gets a drawing rectangle from GetDynamicRectangle,
 * which calls one of the SetRecommendSize methods to store RecommendedWidth and RecommendedHeight
 * in fields and then centers that size inside the series' inner rectangle. Each style places major
 * ticks, in most styles minor ticks, and labels on elliptical radii taken from nested shrunken
 * rectangles. It then turns the first item's YValue into a needle angle using the axis minimum and
 * interval, and draws a center cap. A shared caption follows the switch, and Dispose releases pens
 * and brushes held in fields.
 */
namespace Drarevex.specialcharts
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	
	
	/// <summary>
	/// Gauge renderer reporting UnCoordinate with direction None. Per-call drawing state such as
	/// the axis factors, sizes, angle step and pens is kept in fields that DrawGraph overwrites on
	/// each call, so overlapping calls on one instance would interfere with each other.
	/// </summary>
	internal class Gauge2Graph : Drarevex.specialcharts.BaseGraph, IUnCoordinate
	{
		/// <summary>
		/// Axis factors copied from the series at the start of DrawGraph. The needle code reads
		/// MaxUnitValue through this field, and TempFactor exposes it afterwards.
		/// </summary>
		private UnAxisFactors tempFactor;
		
		/// <summary>
		/// Size written by the SetRecommendSize methods and read by GetDynamicRectangle. It
		/// persists between calls, so a shape type that matches none of that method's branches
		/// reuses the previous size.
		/// </summary>
		private float RecommendedWidth;
		private float RecommendedHeight; 
		/// <summary>
		/// Inset taken off every side of the recommended size. It is read from _seriesList.Margin
		/// on each DrawGraph call.
		/// </summary>
		private float Margins;
		
		/// <summary>
		/// Degrees between adjacent major ticks. DrawGraph sets a default and most cases replace it
		/// with their own sweep divided by the axis item count. Dividing it by the axis Interval
		/// gives the degrees per value unit used for the needle.
		/// </summary>
		private float OneItemAngle;
		
		#region Brushes and Pen Variables
		
		/// <summary>
		/// Tick-label brush. Every case builds it from itemAxis.ForeColor after choosing that
		/// color.
		/// </summary>
		SolidBrush SolBrushNormalText;
		/// <summary>
		/// Needle fill brush. Its Color is the start color of the needle gradient, and in Gauge5 it
		/// is both ends of the gradient.
		/// </summary>
		SolidBrush SolBrushValue;
		/// <summary>
		/// Pen for major tick lines. In most cases its width scales with the drawing rectangle, for
		/// example Height / 65 in Gauge1.
		/// </summary>
		System.Drawing.Pen penBrrushTickLine;
		/// <summary>
		/// Pen for the minor ticks drawn between major ticks.
		/// </summary>
		System.Drawing.Pen penBrrushTickLine2;
		/// <summary>
		/// Needle outline pen of width 1. Half its width is subtracted from both coordinates of the
		/// needle tip.
		/// </summary>
		System.Drawing.Pen penBrrushValue;
		/// <summary>
		/// Brush in the graph area's back color. It is created in DrawGraph and released by
		/// Dispose.
		/// </summary>
		SolidBrush SolBrushgraphAreaBackColor;
		#endregion
		
		#region Drarevex Special Chart Gragh type
		/// <summary>
		/// Gets the coordinate type of the chart.
		/// </summary>
		public override CoordinateType GetCoordinateType() 
		{
			return CoordinateType.UnCoordinate;
		}
		public override CoordinativeDirection GetCoordinateDirection() 
		{
			// Paired with UnCoordinate above, the gauge reports no axis direction.
			return CoordinativeDirection.None;
		}
		#endregion
		#region DrawGraph
		/// <summary>
		///     내부 분할값
		/// 	내부 분할 선.
		/// 	그림자 부분
		/// 
		/// 	axis 첫 번째 값 == min value
		/// </summary>
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			// Captures per-call state before anything is drawn. The axis factors, the margin and
			// the palette brushes all come from tempseries and _seriesList, which must already be
			// set when this runs.
			this.tempFactor = tempseries.UnAxisFactor;
			Margins = _seriesList.Margin;
			
			this.Colors = new GraphColor(this.tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType); 
			// Main and shadow brushes in the palette colors. Dispose releases them through tempSol
			// and tempShadowSol.
			tempSol = new SolidBrush(this.Colors.GraphColorItems.MainColor);
			tempShadowSol = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);

			// The inner rectangle from the axis factors is the space the dial has to fit in.
			RectangleF InnerRectangle = this.tempFactor.InnerRectangles;
			int ii = 0;
			// ShapeType2 is cast to int to pick a sizing rule. The result is centered in
			// InnerRectangle and reduced by Margins on each side, and every coordinate below is
			// relative to it.
			RectangleF drawRect = this.GetDynamicRectangle(InnerRectangle, ii, (int)tempseries.Gauge.ShapeType2);
			SolBrushgraphAreaBackColor = new SolidBrush(_seriesList.GraphArea.BackColor);
			
			// DrawImage stretches the bitmap to drawRect, so its aspect follows the sizing rule
			// chosen above.
			Bitmap gaugeimage = tempseries.Gauge.Gauge2BackgroundImage;
			
			//ShapeType2.Gauge3 는 바탕을 각각 다르게 그리기 때문에 강제로 그리기 금지.
			if(tempseries.Gauge.ShapeType2 != ShapeType2.Gauge3) 
			{
				g.DrawImage((Image)gaugeimage, drawRect);			
			}
						
			#region Local Variables
			int tickcount = 0;
			// Default spacing that leaves one extra slot in a full turn: with itemCount 9 it is
			// 360 / 10 = 36 degrees. Gauge2 and Gauge3 replace it with 360 / itemCount, which,
			// with their exclusive loop end, gives exactly itemCount ticks around the circle. The
			// other cases set their own value inside the switch.
			OneItemAngle = 360f / (tempseries.UnAxisFactor.Axis.itemCount + 1);
			if (tempseries.Gauge.ShapeType2 == ShapeType2.Gauge2 || tempseries.Gauge.ShapeType2 == ShapeType2.Gauge3)
				OneItemAngle = 360f / tempseries.UnAxisFactor.Axis.itemCount;
				
			// Dial center, with needle base points a little to the left (Width/28) and right
			// (Width/24) of it. Several cases move all three points.
			PointF pointOrigin = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2);
			PointF pointLeft = new PointF(drawRect.Left + drawRect.Width/2 - drawRect.Width/28, drawRect.Top + drawRect.Height/2);
			PointF pointRight = new PointF(drawRect.Left + drawRect.Width/2 + drawRect.Width/24, drawRect.Top + drawRect.Height/2);
				
			//Ticks
			float tickofsOuter = drawRect.Width/ 11;
			// Each offset shrinks a copy of drawRect, and a smaller divisor shrinks it more. A
			// major tick runs between the rectangle reduced by Width/11 and the one reduced by
			// Width/7. Minor ticks sit between the Width/9 and Width/8 reductions, and labels use
			// the Width/5 reduction, so labels lie inside the tick ring.
			float tickofsInner =  drawRect.Width/ 7;
			
			float smalltickofsOuter = drawRect.Width/ 9;
			float smalltickofsInner =  drawRect.Width/ 8;
			
			//TickText
			float ticktextofs =  drawRect.Width/ 5;

			// Only the Width and Height of these rectangles are read below. Their X and Y, which
			// shift by half the offset, never affect the drawing.
			RectangleF outerTickRectangle = new RectangleF(drawRect.X - tickofsOuter/2, drawRect.Y - tickofsOuter/2, drawRect.Width - tickofsOuter, drawRect.Height - tickofsOuter);
			RectangleF innerTickRectangle = new RectangleF(drawRect.X - tickofsInner/2, drawRect.Y - tickofsInner/2, drawRect.Width - tickofsInner, drawRect.Height - tickofsInner);
			
			RectangleF outerSmallTickRectangle = new RectangleF(drawRect.X -smalltickofsOuter/2, drawRect.Y - smalltickofsOuter/2, drawRect.Width - smalltickofsOuter, drawRect.Height - smalltickofsOuter);
			RectangleF innerSmallTickRectangle = new RectangleF(drawRect.X -smalltickofsInner/2, drawRect.Y - smalltickofsInner/2, drawRect.Width - smalltickofsInner, drawRect.Height - smalltickofsInner);
			
			//Value Text
			RectangleF ticktext = new RectangleF(drawRect.X - ticktextofs/2, drawRect.Y - ticktextofs/2, drawRect.Width - ticktextofs, drawRect.Height - ticktextofs);
			
	        // The radius at angle i is a rectangle's width × height / sqrt(4 × (main_width² sin² +
	        // main_height² cos²)). When main_width equals main_height (M), the root is 2M at every
	        // angle, so the radius is width × height / 2M. For a 220 square this gives major ticks
	        // from 200·200/440 ≈ 90.9 to 188.6²/440 ≈ 80.8, minor ticks from 86.9 to 84.2, and a
	        // label center at 176²/440 = 70.4.
	        double main_width = drawRect.Width;
	    	double main_height = drawRect.Height;
	        double outterticktextWidth = outerTickRectangle.Width;
	        double outterticktextHeight = outerTickRectangle.Height;
	        double innerticktextWidth = innerTickRectangle.Width;
	        double innerticktextHeight = innerTickRectangle.Height;
	        double outtersmallticktextWidth = outerSmallTickRectangle.Width;
	        double outtersmallticktextHeight = outerSmallTickRectangle.Height;
	        double innersmallticktextWidth = innerSmallTickRectangle.Width;
	        double innersmallticktextHeight = innerSmallTickRectangle.Height;
	        double valueTextWidth = ticktext.Width;
	        double valueTextHeight = ticktext.Height;
            // Each label box is rebuilt per tick as a square whose side is the measured text
            // width, centered on the label point.
            RectangleF valueRectangle;
			// itemAxis supplies the label texts, the interval, the visibility flag and the label
			// format for every case.
			Axis itemAxis = tempseries.UnAxisFactor.Axis;
			// Default label font of Width/32 points, which is 6.875 for a rectangle 220 wide. Most
			// cases reset it, to Width/37 or Width/30, before drawing labels.
			Font valueFont = new Font(Figures.DrarevexFontFamily, ((drawRect.Width / 32)), FontStyle.Bold);
			#endregion
			// Each case sets its own colors, sweep, center and radius scaling, then draws ticks,
			// labels, needle and center cap. A ShapeType2 that matches no case gets only the
			// background image and the caption.
			ShapeType2 drawShape = this.tempseries.Gauge.ShapeType2;
			switch(drawShape)
			{
					#region Low Level Semi-Circle
				// Upper half dial. Ticks run from -180 (left) through -90 (top) to 0 (right), with
				// the center two thirds of the way down the rectangle. The needle is red with a
				// 240-alpha fill, major ticks are red and minor ticks white.
				case(ShapeType2.Gauge1):
					#region Pen & Brushes
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.Red));
					penBrrushValue = new Pen(Color.Red);
					penBrrushValue.Width = 1;
					// A ForeColor of Color.Empty falls back to white labels; any other color is
					// used as is. The result goes into itemAxis.ForeColor and then into
					// SolBrushNormalText.
					if (this.tempseries.Gauge.ForeColor == System.Drawing.Color.Empty)
					{
						itemAxis.ForeColor = Color.White;
					}
					else
					{
						itemAxis.ForeColor = this.tempseries.Gauge.ForeColor;
					}
					itemAxis.Font = new Font(Figures.DrarevexFontFamily, 12, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(itemAxis.ForeColor);
					
					// Both sizes are based on the height, so the root term is 2 × Height at every
					// angle. The pen widths also follow the height: for a height of 220 the major
					// pen is about 3.4 pixels and the minor pen about 2.9 pixels.
					main_width = drawRect.Height;
					main_height = drawRect.Height;
					penBrrushTickLine = new Pen(Color.Red);
			        penBrrushTickLine.Width = drawRect.Height / 65;
			        penBrrushTickLine2 = new Pen(Color.White);
			        penBrrushTickLine2.Width = drawRect.Height / 75;
			        // The 180 degrees are split into itemCount steps. With 6 items each step is 30
			        // degrees and the loop visits 7 major ticks.
			        OneItemAngle = 180f / this.tempseries.UnAxisFactor.Axis.itemCount;
					
		            // The center sits two thirds of the way down, leaving room above it for the
		            // upper half dial. The base points are Width/50 to the left and Width/47 to
		            // the right.
		            pointOrigin = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height*2/3);
					pointLeft = new PointF(drawRect.Left + drawRect.Width/2 - drawRect.Width/50, drawRect.Top + drawRect.Height*2/3);
					pointRight = new PointF(drawRect.Left + drawRect.Width/2 + drawRect.Width/47, drawRect.Top + drawRect.Height*2/3);
					#endregion
					// TickRectangle Setting & draw line tick & draw text
					valueFont = new Font(Figures.DrarevexFontFamily, ((drawRect.Width / 37)), FontStyle.Bold);

					#region Gauge Circle
					// Screen y grows downward, so -180 is the left edge, -90 the top and 0 the
					// right edge, and increasing i moves clockwise over the top.
					for (float i = -180; i <= 0; i += OneItemAngle)
					{
						//Ticks
						double newouterTickRectangleWidth = (main_width * main_height) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newouterTickRectangleHeight = (outterticktextWidth * outterticktextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						double newinnerTickRectangleWidth = (innerticktextWidth * innerticktextHeight) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newinnerTickRectangleHeight = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						// Each point is pointOrigin plus a radius times the cosine and sine of i
						// converted to radians. Negative angles therefore lie above the center.
						PointF newouterTickRectangleMinus = new PointF((float)(pointOrigin.X + newouterTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newouterTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newouterTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						PointF newinnerTickRectangleMinus = new PointF((float)(pointOrigin.X + newinnerTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newinnerTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newinnerTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));
						
						// A tick past the label list gets a label made by parsing the previous
						// label as a number and adding Interval. For example, a last label of 80
						// with Interval 20 gives "100". The loop then stops.
						if(tickcount == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							g.DrawLine(penBrrushTickLine, newouterTickRectangleWidthPlus, newinnerTickRectangleMinus);
							string temptString = Convert.ToString(Double.Parse(itemAxis.LabelItems[tickcount - 1].Text) + itemAxis.Interval);
							float newSize = g.MeasureString(temptString, valueFont).Width;
							valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newSize /2, newinnerTickRectangleWidthPlus.Y - newSize / 2, newSize, newSize);
							if(itemAxis.IsVisibleFigures == true)
							{
								g.DrawString(temptString, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
							}
							break;
						}

						//작은 tick 있을 시.
						int minortickcount = 0;
						// Minor spacing divides one major step. With a 30-degree step and
						// SmallTickCount 3, minor ticks fall at i, i+10 and i+20; the first shares
						// the angle of the major tick drawn afterwards.
						float minorOneItemAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;
						// The i < -1 test leaves out the minor run after the tick at 0, so no
						// minor ticks extend past the end of the arc.
						if(tempseries.Gauge.IsShowSmallTick && i < -1)
						{
							for(float j = i; j < i+OneItemAngle; j += minorOneItemAngle)
							{
								double minorSmallTickRectangleWidth = (outtersmallticktextWidth * outtersmallticktextHeight) / 
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);
								double minorSmallTickRectangleHeight = (innersmallticktextWidth * innersmallticktextHeight) /
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);

								PointF minorSmallTickRectangleMinus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleWidth * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleWidth * System.Math.Sin(j* System.Math.PI / 180)));
								PointF minorSmallTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleHeight * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleHeight * System.Math.Sin(j* System.Math.PI / 180)));
								g.DrawLine(penBrrushTickLine2, minorSmallTickRectangleMinus, minorSmallTickRectangleWidthPlus);
								minortickcount++;
							}
						}
						
						// The major tick is drawn after the minor ticks, so it paints over the
						// minor tick at the same angle.
						g.DrawLine(penBrrushTickLine, newouterTickRectangleWidthPlus, newinnerTickRectangleMinus);
						
						// Any exception while measuring or drawing this label is swallowed. The
						// tick counter still advances and later ticks keep their own labels.
						try
						{
							float newSize = g.MeasureString(itemAxis.LabelItems[tickcount].Text, valueFont).Width;
							valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newSize /2, newinnerTickRectangleWidthPlus.Y - newSize / 2, newSize, newSize);
							if(itemAxis.IsVisibleFigures == true)
							{
								g.DrawString(itemAxis.LabelItems[tickcount].Text, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
							}
						} 
						catch(Exception){}
						
						tickcount += 1;
					}
					#endregion
					#region Draw Gauge Arrow
					
					//Draw Gauge Arrow
					String temptClassError = ChartUtility.CheckDataValidation(Convert.ToString((tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue)));
					// Needle angle = (value − MinUnitValue) × OneItemAngle / Interval + 180. With
					// 6 items (30 degrees), Interval 20 and a value 60 above the minimum: 60 × 1.5
					// + 180 = 270, straight up. The difference first passes through
					// ChartUtility.CheckDataValidation as text and is parsed back with
					// float.Parse.
					float data = float.Parse(temptClassError)*(float)(OneItemAngle / itemAxis.Interval) + 180;
					
					// The needle length uses the label-ring sizes, so the tip reaches the labels.
					// With equal main sizes the length is valueTextWidth × valueTextHeight / 2M.
					double Arrow1 = (valueTextWidth * valueTextHeight) /
						System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(data),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(data),2))*4);
					// Tip on that radius, moved back by half the outline pen width on both axes.
					PointF pointx = new PointF((float)(pointOrigin.X + Arrow1 * System.Math.Cos(data * System.Math.PI / 180)) - penBrrushValue.Width/2, (float)(pointOrigin.Y + Arrow1 * System.Math.Sin(data* System.Math.PI / 180)) - penBrrushValue.Width/2);
					// Near-horizontal angles (135–225 and 315–415 degrees) would put the left and
					// right base points almost in line with the tip and leave a sliver. So the
					// base is turned upright, with one point above the center and one below.
					if (data >= 135 && data <= 225)
					{
						pointLeft = new PointF(drawRect.Left + drawRect.Width/2,  drawRect.Top + drawRect.Height*2/3 - drawRect.Width/50);
						pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height*2/3 + drawRect.Width/47);
					}
					else if (data >= 360 && data <= 415 || data >= 315 && data <= 360)
					{
						pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height*2/3 - drawRect.Width/50);
						pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height*2/3 + drawRect.Width/47);
					}
					// CenterPs is the needle triangle. CenterPss is the same triangle moved one
					// pixel right and one pixel down, used as its shadow.
					PointF[] CenterPs = new PointF[3] {pointLeft, pointRight, pointx};
					PointF CenterP1 = new PointF(pointLeft.X + (int)1, pointLeft.Y + (int)1);
					PointF CenterP2 = new PointF(pointRight.X + (int)1, pointRight.Y + (int)1);
					PointF CenterP3 = new PointF(pointx.X + (int)1, pointx.Y + (int)1);
					PointF[] CenterPss = new PointF[3] {CenterP1, CenterP2, CenterP3};
					
					// Values above MaxUnitValue draw no needle. Otherwise the outline is drawn
					// first, then the shadow, then the gradient fill from the right base point to
					// the tip over both.
					if (tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						g.DrawPolygon(penBrrushValue, CenterPs);
						
						using(SolidBrush shadowBr = new SolidBrush(Color.FromArgb(200, Color.Brown)))
						{
							g.FillPolygon(shadowBr, CenterPss);
						}
						using(LinearGradientBrush LinGrBrush = new LinearGradientBrush(pointRight, pointx,SolBrushValue.Color,Color.Brown))
						{
							g.FillPolygon(LinGrBrush, CenterPs);
						}
					}
					#endregion
					#region Add Center Circle
					int basiccenterSize = 6;
					// Cap diameter is Height/6 (about 36.7 for a height of 220), placed around
					// pointOrigin and nudged 6 pixels right and 4 pixels down, with a
					// black-to-white gradient.
					RectangleF centerCircle = new RectangleF(pointOrigin.X - drawRect.Width / (basiccenterSize * 2) + (int)6, pointOrigin.Y - drawRect.Height / basiccenterSize / 2 + (int)4, drawRect.Height / basiccenterSize, drawRect.Height / basiccenterSize);
					using(LinearGradientBrush LinGrBrush = new LinearGradientBrush(centerCircle, Color.FromArgb(250,Color.Black), Color.White, 360F))
					{
						g.FillEllipse(LinGrBrush, centerCircle);
					}
					#endregion
					break;
					#endregion
					#region Low Level Full-Circle
				// Full-circle dial centered in the rectangle. It uses OneItemAngle = 360 /
				// itemCount from before the switch and runs clockwise from the bottom (-270) back
				// toward it. Labels default to black, the needle is steel blue and the ticks are
				// navy.
				case(ShapeType2.Gauge2):
					#region Pen & Brushes
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.SteelBlue));
					penBrrushValue = new Pen(Color.SteelBlue);
					penBrrushValue.Width = 1;
					if (this.tempseries.Gauge.ForeColor == System.Drawing.Color.Empty)
					{
						itemAxis.ForeColor = Color.Black;
					}
					else
					{
						itemAxis.ForeColor = this.tempseries.Gauge.ForeColor;
					}
					itemAxis.Font = new Font(Figures.DrarevexFontFamily, 12, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(itemAxis.ForeColor);
					
					// Tick pens scale with the width: Width/60 for major ticks and Width/70 for
					// minor ticks.
					penBrrushTickLine = new Pen(Color.Navy);
			        penBrrushTickLine.Width = drawRect.Width / 60;
			        penBrrushTickLine2 = new Pen(Color.Navy);
			        penBrrushTickLine2.Width = drawRect.Width / 70;
					#endregion
					#region Gauge Circle
					
					// The exclusive end at 90, which points the same way as -270, keeps the first
					// tick from being drawn twice. With 8 items, ticks land every 45 degrees, 8 in
					// all.
					for (float i = -270; i < 90; i += OneItemAngle) 
					{
						// This guard stops the loop once itemCount + 1 ticks have been processed,
						// whatever the accumulated float steps do.
						if(tickcount == tempseries.UnAxisFactor.Axis.itemCount + 1)
							break;
						//Ticks
						double newouterTickRectangleWidth = (main_width * main_height) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newouterTickRectangleHeight = (outterticktextWidth * outterticktextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						double newinnerTickRectangleWidth = (innerticktextWidth * innerticktextHeight) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newinnerTickRectangleHeight = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						PointF newouterTickRectangleMinus = new PointF((float)(pointOrigin.X + newouterTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newouterTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newouterTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						PointF newinnerTickRectangleMinus = new PointF((float)(pointOrigin.X + newinnerTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newinnerTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newinnerTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						g.DrawLine(penBrrushTickLine, newouterTickRectangleWidthPlus, newinnerTickRectangleMinus);
						
						//Value Text
						valueFont = new Font(Figures.DrarevexFontFamily, ((drawRect.Width / 30)), FontStyle.Bold);
						// Example: a label measuring 24 pixels wide at the point (150, 60) gets
						// the box (138, 48, 24, 24).
						float newSize = g.MeasureString(itemAxis.LabelItems[tickcount].Text, valueFont).Width;
						valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newSize /2, newinnerTickRectangleWidthPlus.Y - newSize / 2, newSize, newSize);

						if(itemAxis.IsVisibleFigures == true)
						{
							g.DrawString(itemAxis.LabelItems[tickcount].Text, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
						}

						//작은 tick 있을 시.
						int minortickcount = 0;
						// Minor step. With 45-degree spacing and SmallTickCount 5, minor ticks
						// fall 9 degrees apart starting at the major tick's angle, drawn after the
						// major tick and its label.
						float minorOneItemAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;
						if(tempseries.Gauge.IsShowSmallTick)
						{
							for(float j = i; j < i+OneItemAngle; j += minorOneItemAngle)
							{
								// This cap stops the minor run after SmallTickCount ticks even if
								// the float steps would allow one more. With SmallTickCount 0 it
								// stops before drawing any.
								if(minortickcount == tempseries.Gauge.SmallTickCount)
									break;

								double minorSmallTickRectangleWidth = (outtersmallticktextWidth * outtersmallticktextHeight) / 
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);
								double minorSmallTickRectangleHeight = (innersmallticktextWidth * innersmallticktextHeight) /
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);

								PointF minorSmallTickRectangleMinus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleWidth * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleWidth * System.Math.Sin(j* System.Math.PI / 180)));
								PointF minorSmallTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleHeight * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleHeight * System.Math.Sin(j* System.Math.PI / 180)));
								
								g.DrawLine(penBrrushTickLine2, minorSmallTickRectangleMinus, minorSmallTickRectangleWidthPlus);
								minortickcount++;
							}
						}
						
						tickcount += 1;
					}
					#endregion
					#region Draw Gauge Arrow
					//Draw Gauge Arrow
					temptClassError = ChartUtility.CheckDataValidation(Convert.ToString((tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue)));
					// The needle appears only when the value does not exceed MaxUnitValue. Offset
					// 90 points the axis minimum at the bottom, the direction of the first tick at
					// -270. With 8 items (45 degrees), Interval 10 and a value 30 above the
					// minimum: 30 × 4.5 + 90 = 225, the same direction as the fourth tick at -135.
					if (tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						data = float.Parse(temptClassError)*(float)(OneItemAngle / itemAxis.Interval) + 90;

						double Arrow2 = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(data),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(data),2))*4);
						pointx = new PointF((float)(pointOrigin.X + Arrow2 * System.Math.Cos(data * System.Math.PI / 180)) - penBrrushValue.Width/2, (float)(pointOrigin.Y + Arrow2 * System.Math.Sin(data* System.Math.PI / 180)) - penBrrushValue.Width/2);
						// Base points turn upright for near-horizontal angles. This style uses the
						// offsets Width/28 and Width/24 around the true center.
						if (data >= 135 && data <= 225)
						{
							pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 - drawRect.Width/28);
							pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 + drawRect.Width/24);
						}
						else if (data >= 360 && data <= 415 || data >= 315 && data <= 360)
						{
							pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 - drawRect.Width/28);
							pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 + drawRect.Width/24);
						}
						CenterPs = new PointF[3] {pointLeft, pointRight, pointx};
						
						g.DrawPolygon(penBrrushValue, CenterPs);
						CenterP1 = new PointF(pointLeft.X + (int)1, pointLeft.Y + (int)1);
						CenterP2 = new PointF(pointRight.X + (int)1, pointRight.Y + (int)1);
						CenterP3 = new PointF(pointx.X + (int)1, pointx.Y + (int)1);
						CenterPss = new PointF[3] {CenterP1, CenterP2, CenterP3};
						
						// The shadow is 100-alpha black, and the gradient runs from the needle
						// color to white.
						using(SolidBrush shadowBr = new SolidBrush(Color.FromArgb(100, Color.Black)))
						{
							g.FillPolygon(shadowBr, CenterPss);
						}
						using(LinearGradientBrush LinGrBrush = new LinearGradientBrush(pointRight, pointx,SolBrushValue.Color,Color.White))
						{
							g.FillPolygon(LinGrBrush, CenterPs);
						}
					}
					#endregion
					#region Add Center Circle
					// White cap of Width/8 by Height/8 centered on the origin and moved 2 pixels
					// right.
					using(SolidBrush blackCenter = new SolidBrush(Color.FromArgb(250, Color.White)))
					{
						basiccenterSize = 8;
						centerCircle = new RectangleF(pointOrigin.X - drawRect.Width / (basiccenterSize * 2) + (int)2, pointOrigin.Y - drawRect.Height / (basiccenterSize * 2), drawRect.Width / basiccenterSize, drawRect.Height / basiccenterSize);
						g.FillEllipse(blackCenter, centerCircle);
					}
					#endregion
					#region Add Label
					float texthf = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;
					RectangleF textRect = new RectangleF(drawRect.Left, drawRect.Bottom + (int)3, drawRect.Width, texthf);
					using(SolidBrush textColor = new SolidBrush(tempseries.Label.ForeColor))
					{
						StringFormat strf = new StringFormat();
						strf.Trimming = StringTrimming.EllipsisCharacter;
						strf.Alignment = StringAlignment.Center;
						strf.LineAlignment = StringAlignment.Center;
						strf.FormatFlags = StringFormatFlags.DisplayFormatControl;
						strf.Dispose();
					}
					break;
					#endregion
					#endregion
					#region Center Type High Level Gauge
				// Full-circle style that paints its own face instead of the bitmap. It fills an
				// ellipse in BackColor2 and outlines it in BorderColor. It then adds a
				// white-centered radial gradient and a faint white wash on a rectangle 10 pixels
				// smaller on each side.
				case(ShapeType2.Gauge3):

					using(SolidBrush backgroundCircle = new SolidBrush(tempseries.Gauge.BackColor2))
					{
						g.FillEllipse(backgroundCircle, drawRect);
					}
					using(Pen backgroundLine = new Pen(tempseries.Gauge.BorderColor))
					{
						g.DrawEllipse(backgroundLine, drawRect);
					}
					// Inflate(-10, -10) keeps the center but makes the rectangle 20 smaller in
					// each dimension. The tick rectangle sizes were taken before this step. The
					// pen widths, label font, center cap and the caption after the switch all use
					// the smaller rectangle.
					drawRect.Inflate(- 10, - 10);

					GraphicsPath shapePath = new GraphicsPath();
					// A pie with a 360-degree sweep gives a full ellipse path to bound the
					// PathGradientBrush. Its white center fades to BackColor2 at the edge.
					shapePath.AddPie(drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height, 270, 360);
					using(PathGradientBrush pthGrBrush = new PathGradientBrush(shapePath))
					{
						pthGrBrush.CenterColor = Color.White;
						pthGrBrush.SurroundColors = new Color[]{tempseries.Gauge.BackColor2};
						g.FillEllipse(pthGrBrush, drawRect);
					}
					using(SolidBrush circle = new SolidBrush(Color.FromArgb(50, Color.White)))
					{
						g.FillEllipse(circle, drawRect);
					}
					#region Pen & Brushes
					// Needle fill, outline and both tick pens take their colors from
					// Gauge.ArrowColor and Gauge.TickColor, with the minor tick pen at alpha 200.
					// An empty ForeColor falls back to 200-alpha black labels.
					SolBrushValue = new SolidBrush(Color.FromArgb(240, tempseries.Gauge.ArrowColor));
					penBrrushValue = new Pen(tempseries.Gauge.TickColor);
					penBrrushValue.Width = 1;
					if (this.tempseries.Gauge.ForeColor == System.Drawing.Color.Empty)
					{
						itemAxis.ForeColor = Color.FromArgb(200, Color.Black);
					}
					else
					{
						itemAxis.ForeColor = this.tempseries.Gauge.ForeColor;
					}
					itemAxis.Font = new Font(Figures.DrarevexFontFamily, 12, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(itemAxis.ForeColor);
					
					penBrrushTickLine = new Pen(tempseries.Gauge.TickColor);
			        penBrrushTickLine.Width = drawRect.Width / 60;
			        penBrrushTickLine2 = new Pen(Color.FromArgb(200, tempseries.Gauge.TickColor));
			        penBrrushTickLine2.Width = drawRect.Width / 70;
					#endregion
					#region Gauge Circle
					
					// Same tick layout as Gauge2: 360 / itemCount degrees apart, clockwise from
					// the bottom, with the same guard and minor-tick cap.
					for (float i = -270; i < 90; i += OneItemAngle) 
					{
						if(tickcount == tempseries.UnAxisFactor.Axis.itemCount + 1)
							break;
						//Ticks
						double newouterTickRectangleWidth = (main_width * main_height) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newouterTickRectangleHeight = (outterticktextWidth * outterticktextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						double newinnerTickRectangleWidth = (innerticktextWidth * innerticktextHeight) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newinnerTickRectangleHeight = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						PointF newouterTickRectangleMinus = new PointF((float)(pointOrigin.X + newouterTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newouterTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newouterTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						PointF newinnerTickRectangleMinus = new PointF((float)(pointOrigin.X + newinnerTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newinnerTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newinnerTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						g.DrawLine(penBrrushTickLine, newouterTickRectangleWidthPlus, newinnerTickRectangleMinus);
						
						//Value Text
						valueFont = new Font(Figures.DrarevexFontFamily, ((drawRect.Width / 32)), FontStyle.Bold);
						float newSize = g.MeasureString(itemAxis.LabelItems[tickcount].Text, valueFont).Width;
						valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newSize /2, newinnerTickRectangleWidthPlus.Y - newSize / 2, newSize, newSize);

						if(itemAxis.IsVisibleFigures == true)
						{
							g.DrawString(itemAxis.LabelItems[tickcount].Text, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
						}

						//작은 tick 있을 시.
						int minortickcount = 0;
						float minorOneItemAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;
						if(tempseries.Gauge.IsShowSmallTick)
						{
							for(float j = i; j < i+OneItemAngle; j += minorOneItemAngle)
							{
								if(minortickcount == tempseries.Gauge.SmallTickCount)
									break;

								double minorSmallTickRectangleWidth = (outtersmallticktextWidth * outtersmallticktextHeight) / 
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);
								double minorSmallTickRectangleHeight = (innersmallticktextWidth * innersmallticktextHeight) /
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);

								PointF minorSmallTickRectangleMinus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleWidth * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleWidth * System.Math.Sin(j* System.Math.PI / 180)));
								PointF minorSmallTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleHeight * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleHeight * System.Math.Sin(j* System.Math.PI / 180)));
								
								g.DrawLine(penBrrushTickLine2, minorSmallTickRectangleMinus, minorSmallTickRectangleWidthPlus);
								minortickcount++;
							}
						}
						
						tickcount += 1;
					}
					#endregion
					#region Draw Gauge Arrow
					//Draw Gauge Arrow
					temptClassError = ChartUtility.CheckDataValidation(Convert.ToString((tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue)));
					if (tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Offset 90 again maps the minimum to the bottom, as in Gauge2.
						data = float.Parse(temptClassError)*(float)(OneItemAngle / itemAxis.Interval) + 90;

						double Arrow3 = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(data),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(data),2))*4);
						pointx = new PointF((float)(pointOrigin.X + Arrow3 * System.Math.Cos(data * System.Math.PI / 180)) - penBrrushValue.Width/2, (float)(pointOrigin.Y + Arrow3 * System.Math.Sin(data* System.Math.PI / 180)) - penBrrushValue.Width/2);
						if (data >= 135 && data <= 225)
						{
							pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 - drawRect.Width/28);
							pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 + drawRect.Width/24);
						}
						else if (data >= 360 && data <= 415 || data >= 315 && data <= 360)
						{
							pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 - drawRect.Width/28);
							pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 + drawRect.Width/24);
						}
						CenterPs = new PointF[3] {pointLeft, pointRight, pointx};
						// ArrowType 0 draws the triangle needle. Any other value draws one line
						// from the center to the tip using the ArrowLine width, dash style and
						// caps, and skips the shadow and gradient fill below.
						if ((int)tempseries.Gauge.ArrowType == 0)
						{
							g.DrawPolygon(penBrrushValue, CenterPs);
						}
						else
						{
							using(Pen pen = new Pen(tempseries.Gauge.ArrowLine.LineColor))
							{
								pen.Width = tempseries.Gauge.ArrowLine.LineWidth;
								pen.DashStyle = tempseries.Gauge.ArrowLine.DashStyle;
								pen.StartCap = tempseries.Gauge.ArrowLine.StartCap;
								pen.EndCap = tempseries.Gauge.ArrowLine.EndCap;
								g.DrawLine(pen, pointOrigin, pointx);
							}
						}
					
						CenterP1 = new PointF(pointLeft.X + (int)1, pointLeft.Y + (int)1);
						CenterP2 = new PointF(pointRight.X + (int)1, pointRight.Y + (int)1);
						CenterP3 = new PointF(pointx.X + (int)1, pointx.Y + (int)1);
						CenterPss = new PointF[3] {CenterP1, CenterP2, CenterP3};
						
						if ((int)tempseries.Gauge.ArrowType == 0)
						{
							using(SolidBrush shadowBr = new SolidBrush(Color.FromArgb(100, Color.Black)))
							{
								g.FillPolygon(shadowBr, CenterPss);
							}
							using(LinearGradientBrush LinGrBrush = new LinearGradientBrush(pointRight, pointx,SolBrushValue.Color,Color.White))
							{
								g.FillPolygon(LinGrBrush, CenterPs);
							}
						}
					}
					#endregion
					#region Add Center Circle
					// Cap filled with near-opaque TickColor, Width/8 by Height/8, centered on the
					// origin and moved 2 pixels right.
					using(SolidBrush blackCenter = new SolidBrush(Color.FromArgb(250, tempseries.Gauge.TickColor)))
					{
						basiccenterSize = 8;
						centerCircle = new RectangleF(pointOrigin.X - drawRect.Width / (basiccenterSize * 2) + (int)2, pointOrigin.Y - drawRect.Height / (basiccenterSize * 2), drawRect.Width / basiccenterSize, drawRect.Height / basiccenterSize);
						g.FillEllipse(blackCenter, centerCircle);
					}
					#endregion
					#region Add Label
					texthf = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;
					textRect = new RectangleF(drawRect.Left, drawRect.Bottom + (int)3, drawRect.Width, texthf);
					using(SolidBrush textColor = new SolidBrush(tempseries.Label.ForeColor))
					{
						StringFormat strf = new StringFormat();
						strf.Trimming = StringTrimming.EllipsisCharacter;
						strf.Alignment = StringAlignment.Center;
						strf.LineAlignment = StringAlignment.Center;
						strf.FormatFlags = StringFormatFlags.DisplayFormatControl;
						strf.Dispose();
					}
					break;
					#endregion
				// Dial with a 240-degree sweep from -210 (lower left) over the top to 30 (lower
				// right), centered in the rectangle. It has a line needle and prints the numeric
				// value below the center. It uses a fixed dark red for the needle and major ticks,
				// and white labels by default.
				case(ShapeType2.Gauge4):
					#region Pen & Brushes
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.FromArgb(153, 26, 30)));
					penBrrushValue = new Pen(Color.FromArgb(153, 26, 30));
					penBrrushValue.Width = 1;
					if (this.tempseries.Gauge.ForeColor == System.Drawing.Color.Empty)
					{
						itemAxis.ForeColor = Color.White;
					}
					else
					{
						itemAxis.ForeColor = this.tempseries.Gauge.ForeColor;
					}
					itemAxis.Font = new Font(Figures.DrarevexFontFamily, 12, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(itemAxis.ForeColor);
					
					// Radii are based on the height, so the root term is 2 × Height at every
					// angle.
					main_width = drawRect.Height;
					main_height = drawRect.Height;
					penBrrushTickLine = new Pen(Color.FromArgb(153, 26, 30));
			        penBrrushTickLine.Width = drawRect.Height / 65;
			        penBrrushTickLine2 = new Pen(Color.White);
			        penBrrushTickLine2.Width = drawRect.Height / 75;
			        // Sweep of 240 / itemCount. With 8 items each step is 30 degrees and 9 major
			        // ticks span the arc.
			        OneItemAngle = 240f / this.tempseries.UnAxisFactor.Axis.itemCount;
					
		            pointOrigin = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2);
					pointLeft = new PointF(drawRect.Left + drawRect.Width/2 - drawRect.Width/50, drawRect.Top + drawRect.Height/2);
					pointRight = new PointF(drawRect.Left + drawRect.Width/2 + drawRect.Width/47, drawRect.Top + drawRect.Height/2);
					#endregion
					// TickRectangle Setting & draw line tick & draw text
					valueFont = new Font(Figures.DrarevexFontFamily, ((drawRect.Width / 37)), FontStyle.Bold);

					#region Gauge Circle
					// Radii shrink in this style: the tick ends use 87% and 90% of their rectangle
					// sizes and the label ring 95%. Each radius multiplies width by height, so a
					// factor f on both scales the radius by f², for example 0.87² ≈ 0.757.
					outterticktextWidth = outterticktextWidth * (double)87/100;
					outterticktextHeight = outterticktextHeight * (double)87/100;
					innerticktextWidth = innerticktextWidth * (double)90/100;
					innerticktextHeight = innerticktextHeight * (double)90/100;
					valueTextWidth = valueTextWidth * (double)95/100;
					valueTextHeight = valueTextHeight * (double)95/100;
					// At -210 and 30 the sine is positive, and screen y grows downward, so both
					// ends lie below the center. This leaves a 120-degree gap at the bottom.
					for (float i = -210; i <= 30; i += OneItemAngle)
					{
						//Ticks
						double newouterTickRectangleWidth = (main_width * main_height) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newouterTickRectangleHeight = (outterticktextWidth * outterticktextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						double newinnerTickRectangleWidth = (innerticktextWidth * innerticktextHeight) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newinnerTickRectangleHeight = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						PointF newouterTickRectangleMinus = new PointF((float)(pointOrigin.X + newouterTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newouterTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newouterTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						PointF newinnerTickRectangleMinus = new PointF((float)(pointOrigin.X + newinnerTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newinnerTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newinnerTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));
						
						// As in Gauge1, a tick past the label list gets a label made from the
						// previous label plus Interval, and the loop then ends.
						if(tickcount == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							g.DrawLine(penBrrushTickLine, newouterTickRectangleWidthPlus, newinnerTickRectangleMinus);
							string temptString = Convert.ToString(Double.Parse(itemAxis.LabelItems[tickcount - 1].Text) + itemAxis.Interval);
							float newSize = g.MeasureString(temptString, valueFont).Width;
							valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newSize /2, newinnerTickRectangleWidthPlus.Y - newSize / 2, newSize, newSize);
							if(itemAxis.IsVisibleFigures == true)
							{
								g.DrawString(temptString, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
							}
							break;
						}

						g.DrawLine(penBrrushTickLine, newouterTickRectangleWidthPlus, newinnerTickRectangleMinus);
						
						try
						{
							float newStringWidthSize = g.MeasureString(itemAxis.LabelItems[tickcount].Text, valueFont).Width;
							float newStringHeightSize = g.MeasureString(itemAxis.LabelItems[tickcount].Text, valueFont).Height;
							// This style sizes the label box by the measured width and height
							// separately and moves it 2 pixels down, instead of using a square.
							valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newStringWidthSize /2, newinnerTickRectangleWidthPlus.Y - newStringHeightSize / 2 + 2, newStringWidthSize, newStringHeightSize);
							if(itemAxis.IsVisibleFigures == true)
							{
								g.DrawString(itemAxis.LabelItems[tickcount].Text, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
							}
						} 
						catch(Exception){}
						
						tickcount += 1;
					}
					#endregion
					#region Draw Gauge Arrow
					
					//Draw Gauge Arrow
					temptClassError = ChartUtility.CheckDataValidation(Convert.ToString((tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue)));
					if (tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Offset 150 points the minimum at the lower left, the direction of the
						// first tick at -210. With 8 items (30 degrees), Interval 25 and a value
						// 100 above the minimum: 100 × 1.2 + 150 = 270, straight up, like the
						// fifth tick at -90.
						data = float.Parse(temptClassError)*(float)(OneItemAngle / itemAxis.Interval) + 150;
						
						double Arrow4 = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(data),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(data),2))*4);
						pointx = new PointF((float)(pointOrigin.X + Arrow4 * System.Math.Cos(data * System.Math.PI / 180)) - penBrrushValue.Width/2, (float)(pointOrigin.Y + Arrow4 * System.Math.Sin(data* System.Math.PI / 180)) - penBrrushValue.Width/2);
						if (data >= 135 && data <= 225)
						{
							pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 - drawRect.Width/50);
							pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 + drawRect.Width/47);
						}
						else if (data >= 360 && data <= 415 || data >= 315 && data <= 360)
						{
							pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 - drawRect.Width/50);
							pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 + drawRect.Width/47);
						}
						
						// The needle is a line from the center to the tip. A 150-alpha black copy
						// shifted one pixel right and down is drawn first as its shadow, and both
						// lines use ArrowLine.LineWidth.
						CenterP1 = new PointF(pointOrigin.X + (int)1, pointOrigin.Y + (int)1);
						CenterP3 = new PointF(pointx.X + (int)1, pointx.Y + (int)1);
						
						using(Pen shadowBr = new Pen(Color.FromArgb(150, Color.Black), tempseries.Gauge.ArrowLine.LineWidth))
						{
							g.DrawLine(shadowBr, CenterP1, CenterP3);
						}
						using(Pen LinGrBrush = new Pen(Color.FromArgb(153, 26, 30), tempseries.Gauge.ArrowLine.LineWidth))
						{
							g.DrawLine(LinGrBrush, pointOrigin, CenterP3);
						}
					}
					#endregion
					#region Add Center Circle
					
					int basiccenterSize1 = 7;
					// Cap diameter is Height/7, shifted right by Height/35 and down by 2 pixels,
					// with a gray-to-white gradient.
					RectangleF centerCircle1 = new RectangleF(pointOrigin.X - drawRect.Width / (basiccenterSize1 * 2) + drawRect.Height / 35, pointOrigin.Y - drawRect.Height / basiccenterSize1 / 2 + (int)2, drawRect.Height / basiccenterSize1, drawRect.Height / basiccenterSize1);
					using(LinearGradientBrush LinGrBrush = new LinearGradientBrush(centerCircle1, Color.FromArgb(250,Color.Gray), Color.White, 360F))
					{
						g.FillEllipse(LinGrBrush, centerCircle1);
					}
					using(SolidBrush labelBrush = new SolidBrush(Color.FromArgb(255,Color.Black)))
					{
						// Box for the value text: two sevenths of the width wide, centered
						// horizontally, one seventh of the height tall, with its center a quarter
						// of the height below the dial center.
						RectangleF valueLabelRect = new RectangleF(pointOrigin.X - drawRect.Width / 7, pointOrigin.Y - drawRect.Height / basiccenterSize1 / 2 + drawRect.Height / 4, drawRect.Width * 2/ 7, drawRect.Height / basiccenterSize1);
						StringFormat gaugeLabelStringFormat = new StringFormat();
						gaugeLabelStringFormat.Trimming = StringTrimming.EllipsisCharacter;
						gaugeLabelStringFormat.Alignment = StringAlignment.Center;
						gaugeLabelStringFormat.LineAlignment = StringAlignment.Center;

						String sResult;
						double temptResult = tempseries.items[0].YValue;
						temptResult = Double.Parse(temptResult.ToString());
						// The format string is the prefix from GetFigureFormatString followed by
						// Decimalpoint, or by 0 when Decimalpoint is not positive. For example, a
						// prefix "N" with Decimalpoint 2 gives "N2".
						sResult = temptResult.ToString(ChartUtility.GetFigureFormatString(itemAxis.FigureFormat)+ (itemAxis.Decimalpoint > 0 ? itemAxis.Decimalpoint.ToString() : "0"));

						g.DrawString(sResult, new Font(Figures.DrarevexFontFamily, (drawRect.Width  / 30), FontStyle.Bold), labelBrush, valueLabelRect, gaugeLabelStringFormat);
					}
					#endregion
					break;
					#endregion
					#region North & South & East & West Type Gauge
				// Quarter dial. The center sits near the lower left, Width/6 in from the left and
				// Width/6 up from the bottom, and ticks run from -90 (up) to 0 (right).
				case(ShapeType2.Gauge5):
					#region Pen & Brushes
					// The main sizes are doubled, which makes the root term 4 × Width for a square
					// rectangle. The tick and label sizes are scaled by about 1.94, so the radii
					// come out about 1.9 times those of a centered dial and reach across from the
					// corner.
					main_width = drawRect.Width*2;
					main_height = drawRect.Height*2;
		            pointOrigin = new PointF(drawRect.Left + drawRect.Width/6, drawRect.Top + drawRect.Height-drawRect.Width/6);
					pointLeft = new PointF(drawRect.Left + drawRect.Width/6 - drawRect.Width/28, drawRect.Top + drawRect.Width*5/6);
					pointRight = new PointF(drawRect.Left + drawRect.Width/6 + drawRect.Width/26, drawRect.Top + drawRect.Width*5/6);
			        // Sweep of 90 / itemCount. With 5 items each step is 18 degrees.
			        OneItemAngle = 90f / this.tempseries.UnAxisFactor.Axis.itemCount;
					
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.Red));
					penBrrushValue = new Pen(Color.Red);
					penBrrushValue.Width = 1;
					if (this.tempseries.Gauge.ForeColor == System.Drawing.Color.Empty)
					{
						itemAxis.ForeColor = Color.Gray;
					}
					else
					{
						itemAxis.ForeColor = this.tempseries.Gauge.ForeColor;
					}
					itemAxis.Font = new Font(Figures.DrarevexFontFamily, 12, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(itemAxis.ForeColor);
					
					penBrrushTickLine = new Pen(Color.Gray);
			        penBrrushTickLine.Width = 2;
			        penBrrushTickLine2 = new Pen(Color.Gray);
			        penBrrushTickLine2.Width = 1;
					#endregion

					#region Gauge Circle
					outterticktextWidth = outterticktextWidth * 973 / 500;
					outterticktextHeight = outterticktextHeight * 973 / 500;
					innerticktextWidth = innerticktextWidth * 973 / 500;
					innerticktextHeight = innerticktextHeight * 973 / 500;
					
					outtersmallticktextWidth = outtersmallticktextWidth * 970/500;
					outtersmallticktextHeight = outtersmallticktextHeight * 970/500;
				    innersmallticktextWidth = innersmallticktextWidth * 970/500;
					innersmallticktextHeight = innersmallticktextHeight * 970/500;
					
					valueTextWidth = valueTextWidth * 970 / 500;
					valueTextHeight = valueTextHeight * 970 / 500;
					// Ticks fall at -90 + k × OneItemAngle while the angle is still below 0, for
					// example -90, -72, -54, -36 and -18 for 5 items.
					for (float i = -90; i < 0; i += OneItemAngle) 
					{
						if(tickcount == tempseries.UnAxisFactor.Axis.itemCount + 1)
							break;
						//Ticks
						double newouterTickRectangleWidth = (main_width * main_height) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newouterTickRectangleHeight = (outterticktextWidth * outterticktextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						double newinnerTickRectangleWidth = (innerticktextWidth * innerticktextHeight) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newinnerTickRectangleHeight = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						PointF newouterTickRectangleMinus = new PointF((float)(pointOrigin.X + newouterTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newouterTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newouterTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						PointF newinnerTickRectangleMinus = new PointF((float)(pointOrigin.X + newinnerTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newinnerTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newinnerTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						g.DrawLine(penBrrushTickLine, newouterTickRectangleWidthPlus, newinnerTickRectangleMinus);
						
						//Value Text
						valueFont = new Font(Figures.DrarevexFontFamily, ((drawRect.Width / 30)), FontStyle.Bold);
						float newSize = g.MeasureString(itemAxis.LabelItems[tickcount].Text, valueFont).Width;
						valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newSize /2, newinnerTickRectangleWidthPlus.Y - newSize / 2, newSize, newSize);

						// The first tick at -90 draws its line but no label.
						if(itemAxis.IsVisibleFigures == true && i != -90)
						{
							g.DrawString(itemAxis.LabelItems[tickcount].Text, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
						}
						int minortickcount = 0;
						float minorOneItemAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;
						// Minor runs are capped at SmallTickCount and skipped once i reaches -1 or
						// above.
						if(tempseries.Gauge.IsShowSmallTick && i < -1)
						{
							for(float j = i; j < i+OneItemAngle; j += minorOneItemAngle)
							{
								if(minortickcount == tempseries.Gauge.SmallTickCount)
									break;

								double minorSmallTickRectangleWidth = (outtersmallticktextWidth * outtersmallticktextHeight) / 
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);
								double minorSmallTickRectangleHeight = (innersmallticktextWidth * innersmallticktextHeight) /
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);

								PointF minorSmallTickRectangleMinus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleWidth * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleWidth * System.Math.Sin(j* System.Math.PI / 180)));
								PointF minorSmallTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleHeight * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleHeight * System.Math.Sin(j* System.Math.PI / 180)));
								
								g.DrawLine(penBrrushTickLine2, minorSmallTickRectangleMinus, minorSmallTickRectangleWidthPlus);
								minortickcount++;
							}
						}
						
						tickcount += 1;
					}
					#endregion
					#region Draw Gauge Arrow
					//Draw Gauge Arrow
					temptClassError = ChartUtility.CheckDataValidation(Convert.ToString((tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue)));
					if (tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Offset 270 points the minimum straight up, matching the first tick at
						// -90. With 18-degree steps, Interval 10 and a value 25 above the minimum:
						// 25 × 1.8 + 270 = 315, halfway between up and right.
						data = float.Parse(temptClassError)*(float)(OneItemAngle / itemAxis.Interval) + 270;
						
						double Arrow5 = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(data),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(data),2))*4);
						pointx = new PointF((float)(pointOrigin.X + Arrow5 * System.Math.Cos(data * System.Math.PI / 180)) - penBrrushValue.Width/2, (float)(pointOrigin.Y + Arrow5 * System.Math.Sin(data* System.Math.PI / 180)) - penBrrushValue.Width/2);
						// Only angles from 330 to 360, near horizontal right, move the base points
						// so they lie above and below the center line at Height × 5/6.
						if (data >= 330 && data <= 360)
						{
							pointLeft = new PointF(drawRect.Left + drawRect.Width/6, drawRect.Top + drawRect.Height*5/6 - drawRect.Width/28);
							pointRight = new PointF(drawRect.Left + drawRect.Width/6, drawRect.Top + drawRect.Height*5/6 + drawRect.Width/24);
						}
						CenterPs = new PointF[3] {pointLeft, pointRight, pointx};
						
						g.DrawPolygon(penBrrushValue, CenterPs);
						CenterP1 = new PointF(pointLeft.X + (int)1, pointLeft.Y + (int)1);
						CenterP2 = new PointF(pointRight.X + (int)1, pointRight.Y + (int)1);
						CenterP3 = new PointF(pointx.X + (int)1, pointx.Y + (int)1);
						CenterPss = new PointF[3] {CenterP1, CenterP2, CenterP3};
						
						using(SolidBrush shadowBr = new SolidBrush(Color.FromArgb(100, Color.Black)))
						{
							g.FillPolygon(shadowBr, CenterPss);
						}
						// Both gradient ends use the same color, so the needle is filled with the
						// solid needle color.
						using(LinearGradientBrush LinGrBrush = new LinearGradientBrush(pointRight, pointx,this.SolBrushValue.Color,this.SolBrushValue.Color))
						{
							g.FillPolygon(LinGrBrush, CenterPs);
						}
					}
					#endregion
					#region Add Center Circle
					int basiccenterSize2 = 9;
					// Cap of Width/9 by Height/9 centered on the origin, moved 2 pixels left, in a
					// dark gray gradient.
					RectangleF centerCircle2 = new RectangleF(pointOrigin.X - drawRect.Width / (basiccenterSize2 * 2) - (int)2, pointOrigin.Y - drawRect.Height / (basiccenterSize2 * 2), drawRect.Width / basiccenterSize2, drawRect.Height / basiccenterSize2);
					using(LinearGradientBrush LinGrBrush =
						  new LinearGradientBrush(centerCircle2, Color.FromArgb(250, Color.FromArgb(86, 85, 85)), Color.FromArgb(110, 110, 110), 360F))
					{
						g.FillEllipse(LinGrBrush, centerCircle2);
					}
					#endregion
					#region Add Label
					float texthf1 = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;
					RectangleF textRect1 = new RectangleF(drawRect.Left, drawRect.Bottom + (int)3, drawRect.Width, texthf1);
					using(SolidBrush textColor = new SolidBrush(tempseries.Label.ForeColor))
					{
						StringFormat strf = new StringFormat();
						strf.Trimming = StringTrimming.EllipsisCharacter;
						strf.Alignment = StringAlignment.Center;
						strf.LineAlignment = StringAlignment.Center;
						strf.FormatFlags = StringFormatFlags.DisplayFormatControl;
						strf.Dispose();
					}
					break;
					#endregion
					#endregion
					#region West Type Gauge
				// Upper half dial laid out like Gauge1, with black ticks and a steel-blue needle.
				// The major tick lines at both ends are left out, while their labels are still
				// drawn.
				case(ShapeType2.Gauge6):
					#region Pen & Brushes
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.SteelBlue));
					penBrrushValue = new Pen(Color.SteelBlue);
					penBrrushValue.Width = 1;
					if (this.tempseries.Gauge.ForeColor == System.Drawing.Color.Empty)
					{
						itemAxis.ForeColor = Color.Black;
					}
					else
					{
						itemAxis.ForeColor = this.tempseries.Gauge.ForeColor;
					}
					itemAxis.Font = new Font(Figures.DrarevexFontFamily, 12, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(itemAxis.ForeColor);
					
					// Radii are based on the height as in Gauge1. The major pen is Width/130 wide
					// and the minor pen 1 pixel.
					main_width = drawRect.Height;
					main_height = drawRect.Height;
					penBrrushTickLine = new Pen(Color.Black);
			        penBrrushTickLine.Width = drawRect.Width / 130;
			        penBrrushTickLine2 = new Pen(Color.Black);
			        penBrrushTickLine2.Width = 1;
					OneItemAngle = 180f / this.tempseries.UnAxisFactor.Axis.itemCount;
					
		            pointOrigin = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height * 2/3);
					pointLeft = new PointF(drawRect.Left + drawRect.Width/2 - drawRect.Width/50, drawRect.Top + drawRect.Height * 2/3);
					pointRight = new PointF(drawRect.Left + drawRect.Width/2 + drawRect.Width/47, drawRect.Top + drawRect.Height * 2/3);
					#endregion
					// TickRectangle Setting & draw line tick & draw text
					valueFont = new Font(Figures.DrarevexFontFamily, ((drawRect.Width / 37)), FontStyle.Bold);
					#region Gauge Circle
					// The loop covers -180 to 0 inclusive, 180 / itemCount apart. The extra-tick
					// branch below draws only the synthesized label, not a line.
					for (float i = -180; i <= 0; i += OneItemAngle)
					{
						//Ticks
						double newouterTickRectangleWidth = (main_width * main_height) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newouterTickRectangleHeight = (outterticktextWidth * outterticktextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						double newinnerTickRectangleWidth = (innerticktextWidth * innerticktextHeight) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newinnerTickRectangleHeight = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						PointF newouterTickRectangleMinus = new PointF((float)(pointOrigin.X + newouterTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newouterTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newouterTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						PointF newinnerTickRectangleMinus = new PointF((float)(pointOrigin.X + newinnerTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newinnerTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newinnerTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));
						
						if(tickcount == tempseries.UnAxisFactor.Axis.itemCount + 1)
						{
							string temptString = Convert.ToString(Double.Parse(itemAxis.LabelItems[tickcount - 1].Text) + itemAxis.Interval);
							float newSize = g.MeasureString(temptString, valueFont).Width;
							valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newSize /2, newinnerTickRectangleWidthPlus.Y - newSize / 2, newSize, newSize);
							if(itemAxis.IsVisibleFigures == true)
							{
								g.DrawString(temptString, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
							}
							break;
						}
						
						//작은 tick 있을 시.
						int minortickcount = 0;
						float minorOneItemAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;
						if(tempseries.Gauge.IsShowSmallTick && i < -1)
						{
							for(float j = i; j < i+OneItemAngle; j += minorOneItemAngle)
							{
								double minorSmallTickRectangleWidth = (outtersmallticktextWidth * outtersmallticktextHeight) / 
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);
								double minorSmallTickRectangleHeight = (innersmallticktextWidth * innersmallticktextHeight) /
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);

								PointF minorSmallTickRectangleMinus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleWidth * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleWidth * System.Math.Sin(j* System.Math.PI / 180)));
								PointF minorSmallTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleHeight * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleHeight * System.Math.Sin(j* System.Math.PI / 180)));

								g.DrawLine(penBrrushTickLine2, minorSmallTickRectangleMinus, minorSmallTickRectangleWidthPlus);
								minortickcount++;
							}
						}

						// Major lines are skipped at exactly -180 and 0, so the two ends of the
						// dial show labels only.
						if(i != - 180 && i != 0)
						{
							g.DrawLine(penBrrushTickLine, newouterTickRectangleWidthPlus, newinnerTickRectangleMinus);
						}
						
						try
						{
							float newSize = g.MeasureString(itemAxis.LabelItems[tickcount].Text, valueFont).Width;
							valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newSize /2, newinnerTickRectangleWidthPlus.Y - newSize / 2, newSize, newSize);
							if(itemAxis.IsVisibleFigures == true)
							{
								g.DrawString(itemAxis.LabelItems[tickcount].Text, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
							}
						} 
						catch(Exception){}
						
						tickcount += 1;
					}
					#endregion
					#region Draw Gauge Arrow
					
					//Draw Gauge Arrow
					temptClassError = ChartUtility.CheckDataValidation(Convert.ToString((tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue)));
					// As in Gauge1, the angle is computed before the maximum check, and offset 180
					// maps the minimum to the left end.
					data = float.Parse(temptClassError)*(float)(OneItemAngle / itemAxis.Interval) + 180;
					
					double Arrow6 = (valueTextWidth * valueTextHeight) /
						System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(data),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(data),2))*4);
					pointx = new PointF((float)(pointOrigin.X + Arrow6 * System.Math.Cos(data * System.Math.PI / 180)) - penBrrushValue.Width/2, (float)(pointOrigin.Y + Arrow6 * System.Math.Sin(data* System.Math.PI / 180)) - penBrrushValue.Width/2);
					if (data >= 135 && data <= 225)
					{
						pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height * 2/3 - drawRect.Width/50);
						pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height * 2/3 + drawRect.Width/47);
					}
					else if (data >= 360 && data <= 415 || data >= 315 && data <= 360)
					{
						pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height * 2/3 - drawRect.Width/50);
						pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height * 2/3 + drawRect.Width/47);
					}
					CenterPs = new PointF[3] {pointLeft, pointRight, pointx};
					CenterP1 = new PointF(pointLeft.X + (int)1, pointLeft.Y + (int)1);
					CenterP2 = new PointF(pointRight.X + (int)1, pointRight.Y + (int)1);
					CenterP3 = new PointF(pointx.X + (int)1, pointx.Y + (int)1);
					CenterPss = new PointF[3] {CenterP1, CenterP2, CenterP3};
					
					// The shadow for this style is 200-alpha steel blue, and the gradient runs
					// from the needle color to white.
					if (tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						g.DrawPolygon(penBrrushValue, CenterPs);
						
						using(SolidBrush shadowBr = new SolidBrush(Color.FromArgb(200, Color.SteelBlue)))
						{
							g.FillPolygon(shadowBr, CenterPss);
						}
						using(LinearGradientBrush LinGrBrush = new LinearGradientBrush(pointRight, pointx,SolBrushValue.Color,Color.White))
						{
							g.FillPolygon(LinGrBrush, CenterPs);
						}
					}
					#endregion
					#region Add Center Circle
					int basiccenterSize3 = 11;
					// Cap diameter is Height/11, offset left by Width/22 from the origin, with a
					// light gray gradient.
					RectangleF centerCircle3 = new RectangleF(pointOrigin.X - drawRect.Width / (basiccenterSize3 * 2), pointOrigin.Y - drawRect.Height / basiccenterSize3 / 2, drawRect.Height / basiccenterSize3, drawRect.Height / basiccenterSize3);
					using(LinearGradientBrush LinGrBrush = new LinearGradientBrush(centerCircle3, Color.FromArgb(250,Color.LightGray), Color.White, 360F))
					{
						g.FillEllipse(LinGrBrush, centerCircle3);
					}
					#endregion
					break;
					#endregion
					#region North & East Type Gauge
				// Three-quarter dial. Ticks run from -270 (bottom) clockwise through left and top
				// to 0 (right), 270 / itemCount degrees apart, around the center of the rectangle.
				// Ticks are green and labels gray by default.
				case(ShapeType2.Gauge7):
					OneItemAngle = 270f / this.tempseries.UnAxisFactor.Axis.itemCount;
					
					#region Pen & Brushes
					SolBrushValue = new SolidBrush(Color.FromArgb(240, Color.SteelBlue));
					penBrrushValue = new Pen(Color.SteelBlue);
					penBrrushValue.Width = 1;
					if (this.tempseries.Gauge.ForeColor == System.Drawing.Color.Empty)
					{
						itemAxis.ForeColor = Color.Gray;
					}
					else
					{
						itemAxis.ForeColor = this.tempseries.Gauge.ForeColor;
					}
					itemAxis.Font = new Font(Figures.DrarevexFontFamily, 12, FontStyle.Bold);
					SolBrushNormalText = new SolidBrush(itemAxis.ForeColor);
					
					penBrrushTickLine = new Pen(Color.Green);
			        penBrrushTickLine.Width = 2;
			        penBrrushTickLine2 = new Pen(Color.Green);
			        penBrrushTickLine2.Width = 1;
					#endregion

					#region Gauge Circle
					// Tick ends shrink to 16/17 of their sizes, a radius factor of about 0.886.
					// The inner minor-tick end shrinks to 31/34 and the label ring to 15/17
					// (radius factor about 0.78), pulling labels and needle toward the center.
					outterticktextWidth = outterticktextWidth * 16/17;
					outterticktextHeight = outterticktextHeight * 16/17;
					innerticktextWidth = innerticktextWidth * 16/17;
					innerticktextHeight = innerticktextHeight * 16/17;
					
					outtersmallticktextWidth = outtersmallticktextWidth * 16/17;
					outtersmallticktextHeight = outtersmallticktextHeight * 16/17;
				    innersmallticktextWidth = innersmallticktextWidth * 31/34;
					innersmallticktextHeight = innersmallticktextHeight * 31/34;
					
					valueTextWidth = valueTextWidth * 15/17;
					valueTextHeight = valueTextHeight * 15/17;
					// The end at 0 is inclusive, with the itemCount + 1 guard. With 9 items the
					// step is 30 degrees and 10 ticks land from -270 to 0.
					for (float i = -270; i <= 0; i += OneItemAngle) 
					{
						if(tickcount == tempseries.UnAxisFactor.Axis.itemCount + 1)
							break;
						//Ticks
						double newouterTickRectangleWidth = (main_width * main_height) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newouterTickRectangleHeight = (outterticktextWidth * outterticktextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						double newinnerTickRectangleWidth = (innerticktextWidth * innerticktextHeight) / 
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);
						double newinnerTickRectangleHeight = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(i),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(i),2))*4);

						PointF newouterTickRectangleMinus = new PointF((float)(pointOrigin.X + newouterTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newouterTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newouterTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newouterTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						PointF newinnerTickRectangleMinus = new PointF((float)(pointOrigin.X + newinnerTickRectangleWidth * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleWidth * System.Math.Sin(i* System.Math.PI / 180)));
						PointF newinnerTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + newinnerTickRectangleHeight * System.Math.Cos(i * System.Math.PI / 180)),
							(float)(pointOrigin.Y + newinnerTickRectangleHeight * System.Math.Sin(i* System.Math.PI / 180)));

						g.DrawLine(penBrrushTickLine, newouterTickRectangleWidthPlus, newinnerTickRectangleMinus);
						
						//Value Text
						valueFont = new Font(Figures.DrarevexFontFamily, ((drawRect.Width / 30)), FontStyle.Bold);
						float newSize = g.MeasureString(itemAxis.LabelItems[tickcount].Text, valueFont).Width;
						valueRectangle = new RectangleF(newinnerTickRectangleWidthPlus.X - newSize /2, newinnerTickRectangleWidthPlus.Y - newSize / 2, newSize, newSize);

						if(itemAxis.IsVisibleFigures == true)
						{
							g.DrawString(itemAxis.LabelItems[tickcount].Text, valueFont, SolBrushNormalText, valueRectangle, itemAxis.LabelFormat);
						}

						//작은 tick 있을 시.
						int minortickcount = 0;
						float minorOneItemAngle = OneItemAngle / tempseries.Gauge.SmallTickCount;
						if(tempseries.Gauge.IsShowSmallTick && i < -1)
						{
							for(float j = i; j < i+OneItemAngle; j += minorOneItemAngle)
							{
								if(minortickcount == tempseries.Gauge.SmallTickCount)
									break;

								double minorSmallTickRectangleWidth = (outtersmallticktextWidth * outtersmallticktextHeight) / 
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);
								double minorSmallTickRectangleHeight = (innersmallticktextWidth * innersmallticktextHeight) /
									System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(j),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(j),2))*4);

								PointF minorSmallTickRectangleMinus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleWidth * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleWidth * System.Math.Sin(j* System.Math.PI / 180)));
								PointF minorSmallTickRectangleWidthPlus = new PointF((float)(pointOrigin.X + minorSmallTickRectangleHeight * System.Math.Cos(j * System.Math.PI / 180)),
									(float)(pointOrigin.Y + minorSmallTickRectangleHeight * System.Math.Sin(j* System.Math.PI / 180)));

								g.DrawLine(penBrrushTickLine2, minorSmallTickRectangleMinus, minorSmallTickRectangleWidthPlus);
								minortickcount++;
							}
						}
						
						tickcount += 1;
					}
					#endregion
					#region Draw Gauge Arrow
					//Draw Gauge Arrow
					temptClassError = ChartUtility.CheckDataValidation(Convert.ToString((tempseries.items[0].YValue - tempseries.UnAxisFactor.Axis.MinUnitValue)));
					if (tempFactor.Axis.MaxUnitValue >= tempseries.items[0].YValue)
					{
						// Offset 90 aims the minimum at the bottom, the first tick's direction.
						// With 9 items (30 degrees), Interval 5 and a value 15 above the minimum:
						// 15 × 6 + 90 = 180, pointing left like the fourth tick at -180.
						data = float.Parse(temptClassError)*(float)(OneItemAngle / itemAxis.Interval) + 90;

						double Arrow7 = (valueTextWidth * valueTextHeight) /
							System.Math.Sqrt((System.Math.Pow(main_width,2) * System.Math.Pow(System.Math.Sin(data),2) + System.Math.Pow(main_height,2) * System.Math.Pow(System.Math.Cos(data),2))*4);
						pointx = new PointF((float)(pointOrigin.X + Arrow7 * System.Math.Cos(data * System.Math.PI / 180)) - penBrrushValue.Width/2, (float)(pointOrigin.Y + Arrow7 * System.Math.Sin(data* System.Math.PI / 180)) - penBrrushValue.Width/2);
						if (data >= 135 && data <= 225)
						{
							pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 - drawRect.Width/28);
							pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 + drawRect.Width/24);
						}
						else if (data >= 360 && data <= 415 || data >= 315 && data <= 360)
						{
							pointLeft = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 - drawRect.Width/28);
							pointRight = new PointF(drawRect.Left + drawRect.Width/2, drawRect.Top + drawRect.Height/2 + drawRect.Width/24);
						}
						CenterPs = new PointF[3] {pointLeft, pointRight, pointx};
						g.DrawPolygon(penBrrushValue, CenterPs);
						CenterP1 = new PointF(pointLeft.X + (int)1, pointLeft.Y + (int)1);
						CenterP2 = new PointF(pointRight.X + (int)1, pointRight.Y + (int)1);
						CenterP3 = new PointF(pointx.X + (int)1, pointx.Y + (int)1);
						CenterPss = new PointF[3] {CenterP1, CenterP2, CenterP3};
						
						using(SolidBrush shadowBr = new SolidBrush(Color.FromArgb(100, Color.Black)))
						{
							g.FillPolygon(shadowBr, CenterPss);
						}
						using(LinearGradientBrush LinGrBrush = new LinearGradientBrush(pointRight, pointx,SolBrushValue.Color,Color.White))
						{
							g.FillPolygon(LinGrBrush, CenterPs);
						}
					}
					#endregion
					#region Add Center Circle
					int basiccenterSize4 = 10;
					// Cap of Width/10 by Height/10 centered on the origin, moved 2 pixels right,
					// in a gray-to-white gradient.
					RectangleF centerCircle4 = new RectangleF(pointOrigin.X - drawRect.Width / (basiccenterSize4 * 2) + (int)2, pointOrigin.Y - drawRect.Height / (basiccenterSize4 * 2), drawRect.Width / basiccenterSize4, drawRect.Height / basiccenterSize4);
					using(LinearGradientBrush LinGrBrush =
						  new LinearGradientBrush(centerCircle4, Color.FromArgb(250,Color.Gray), Color.White, 360F))
					{
						g.FillEllipse(LinGrBrush, centerCircle4);
					}
					#endregion
					#region Add Label
					float texthf4 = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;
					RectangleF textRect4 = new RectangleF(drawRect.Left, drawRect.Bottom + (int)3, drawRect.Width, texthf4);
					using(SolidBrush textColor = new SolidBrush(tempseries.Label.ForeColor))
					{
						StringFormat strf = new StringFormat();
						strf.Trimming = StringTrimming.EllipsisCharacter;
						strf.Alignment = StringAlignment.Center;
						strf.LineAlignment = StringAlignment.Center;
						strf.FormatFlags = StringFormatFlags.DisplayFormatControl;
						strf.Dispose();
					}
					break;
					#endregion
					#endregion
			}
			#region Add Label
			// Caption drawn for every style when Gauge.Label exists and has text. By default it
			// sits 5 pixels below drawRect. Gauge3 places it one text height below its already
			// shrunk rectangle, and Gauge6 moves it inside, two text heights above the bottom.
			if(tempseries.Gauge.Label != null && !string.IsNullOrEmpty(tempseries.Gauge.Label.Text))
			{
				float texthf = g.MeasureString(tempseries.Gauge.Label.Text, tempseries.Gauge.Label.Font).Height;
				// The box is as wide as drawRect and as tall as the measured text plus 2 pixels.
				// The text is centered both ways and trimmed with an ellipsis.
				RectangleF labelRect = new RectangleF(drawRect.X, drawRect.Y + drawRect.Height + 5, drawRect.Width, texthf + 2);
				if(this.tempseries.Gauge.ShapeType2 == ShapeType2.Gauge3)
				{
					labelRect = new RectangleF(drawRect.X, drawRect.Y + drawRect.Height + texthf, drawRect.Width, texthf + 2);
				}
				else if(this.tempseries.Gauge.ShapeType2 == ShapeType2.Gauge6)
				{
					labelRect = new RectangleF(drawRect.X, drawRect.Y + drawRect.Height - texthf * 2, drawRect.Width, texthf + 2);
				}
				StringFormat strf = new StringFormat();
				strf.Trimming = StringTrimming.EllipsisCharacter;
				strf.Alignment = StringAlignment.Center;
				strf.LineAlignment = StringAlignment.Center;
				using(SolidBrush strbrush = new SolidBrush(tempseries.Gauge.Label.ForeColor))
				{
					// The font family is always DrarevexFontFamily. Only size and style come from the
					// label font.
					g.DrawString(tempseries.Gauge.Label.Text, new Font(Figures.DrarevexFontFamily, tempseries.Gauge.Label.Font.Size, tempseries.Gauge.Label.Font.Style), strbrush, labelRect, strf);
				}
			}
			#endregion
			return g; 	
		}
		/// <summary>
		/// Clears the axis Points list and gives the axis a new LabelFormat. It also builds pens
		/// and brushes from the axis line and colors, and disposes the two pens before returning.
		/// </summary>
		private void DrawYAxis(Axis itemAxis, RectangleF CoordinateRectangle, RectangleF AxisRectangle) 
		{
			Axis tempAxis = itemAxis;
			tempAxis.Points.Clear();
			
			// The label format centers text horizontally, aligns it to the bottom of its box,
			// trims with an ellipsis and shows format-control characters as glyphs.
			tempAxis.LabelFormat = new StringFormat();
			tempAxis.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
			tempAxis.LabelFormat.Alignment = StringAlignment.Center;
			tempAxis.LabelFormat.LineAlignment = StringAlignment.Far;
			tempAxis.LabelFormat.FormatFlags= StringFormatFlags.DisplayFormatControl;

			Pen BarBorderPen = new Pen(tempAxis.Line.LineColor);
			BarBorderPen.DashCap = tempAxis.Line.DashCap;
			BarBorderPen.DashStyle = tempAxis.Line.DashStyle;
			BarBorderPen.EndCap = tempAxis.Line.EndCap;
			BarBorderPen.StartCap = tempAxis.Line.StartCap;
			BarBorderPen.Width = tempAxis.Line.LineWidth; 
			
			Pen OutLinePen = new Pen(tempAxis.Line.LineColor);
			SolidBrush frm = new SolidBrush(tempAxis.ForeColor);
			SolidBrush Titleb = new SolidBrush(tempAxis.TitleLabel.ForeColor);
			string Title = string.Empty;			
			
			BarBorderPen.Dispose();
			OutLinePen.Dispose();
		}
		
		/// <summary>
		/// Returns eight points tracing the rectangle with its corners cut. The top and bottom
		/// edges are inset by CurvedSPan and stop 7 pixels short of each end, and the sides are
		/// inset the same way. Example: (0, 0, 100, 50) with CurvedSPan 3 gives (7,3), (93,3),
		/// (97,7), (97,43), (93,47), (7,47), (3,43), (3,7).
		/// </summary>
		private PointF[] GetBackRoundLineArray(float Left, float Top, float Width, float Height, int CurvedSPan) 
		{
			int xSpan = 7;
			return new PointF[] {
				new PointF(Left + xSpan, Top + CurvedSPan), 
				new PointF(Left + Width - xSpan, Top + CurvedSPan),
				new PointF(Left + Width - CurvedSPan, Top + xSpan), 
				new PointF(Left + Width - CurvedSPan, Top + Height - xSpan),
				new PointF(Left + Width - xSpan, Top + Height - CurvedSPan), 
				new PointF(Left + xSpan, Top + Height - CurvedSPan),
				new PointF(Left + CurvedSPan, Top + Height - xSpan), 
				new PointF(Left + CurvedSPan, Top + xSpan)};
		}
		
		/// <summary>
		/// Picks a sizing rule by the numeric shape type: 0 uses the 637:473 rule, 3 the 670:547
		/// rule, 5 the 830:810 rule, and 1, 2, 4 and 6 a square. The result is then centered in
		/// InnerRectangle with Margins trimmed from each side.
		/// </summary>
		private RectangleF GetDynamicRectangle(RectangleF InnerRectangle, int depth, int shapetype) 
		{
			if(shapetype == 0) 
			{
				SetRecommendSize1(InnerRectangle);
			}
			else if(shapetype == 1) 
			{
				SetRecommendSize2(InnerRectangle);
			}
			else if(shapetype == 2) 
			{
				SetRecommendSize2(InnerRectangle);
			}
			else if(shapetype == 3) 
			{
				SetRecommendSize3(InnerRectangle);
			}
			else if(shapetype == 4) 
			{
				SetRecommendSize2(InnerRectangle);
			}
			else if(shapetype == 5) 
			{
				SetRecommendSize5(InnerRectangle);
			}
			else if(shapetype == 6) 
			{
				SetRecommendSize2(InnerRectangle);
			}
			// Example: inner (0, 0, 400, 300), a square size S and Margins 5 give (200 − S/2 + 5,
			// 150 − S/2 + 5, S − 10, S − 10). Any other shape type keeps the RecommendedWidth and
			// RecommendedHeight from the previous call, or their initial 0.
			return new RectangleF(
				InnerRectangle.Left + InnerRectangle.Width / 2 - this.RecommendedWidth / 2 + Margins, 
				InnerRectangle.Top + InnerRectangle.Height / 2 - this.RecommendedHeight / 2 + Margins,
				this.RecommendedWidth - Margins * 2, 
				this.RecommendedHeight - Margins * 2);  
		}

		#region Recommend Size
		
		/// <summary>
		/// Fits a box with a 637:473 width-to-height ratio, less Figures.PieForTextArea (P), into
		/// the rectangle. For a wide rectangle the height drives the width, for example 600×300
		/// gives width 300 × 637 / 473 ≈ 404.0 − P and height 300 − P. If that width does not fit,
		/// the width drives the height instead.
		/// </summary>
		public void SetRecommendSize1(RectangleF InnerRectangle) 
		{
			if(InnerRectangle.Width >= InnerRectangle.Height ) 
			{
				this.RecommendedWidth = InnerRectangle.Height * 637 / 473 - Figures.PieForTextArea;
				this.RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
				
				if(InnerRectangle.Width < this.RecommendedWidth) 
				{
					this.RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
					this.RecommendedHeight = this.RecommendedWidth * 473 / 637 - Figures.PieForTextArea;
				}
			}
			else if(InnerRectangle.Height > InnerRectangle.Width) 
			{
				// For a tall rectangle the width drives the height, and the fallback below lets
				// the height drive when the computed height does not fit. Equal width and height
				// take the first branch.
				this.RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
				this.RecommendedHeight = InnerRectangle.Width * 473 / 637 - Figures.PieForTextArea;
				
				if(InnerRectangle.Height < this.RecommendedHeight) 
				{
					this.RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
					this.RecommendedWidth = RecommendedHeight * 637 / 473 - Figures.PieForTextArea;
				}
			}
		}
		
		/// <summary>
		/// Square of the shorter side minus PieForTextArea and 10 more pixels. A 400×300 rectangle
		/// gives 290 − PieForTextArea on both sides.
		/// </summary>
		public void SetRecommendSize2(RectangleF InnerRectangle) 
		{
			if(InnerRectangle.Width >= InnerRectangle.Height ) 
			{
				this.RecommendedWidth = InnerRectangle.Height - Figures.PieForTextArea - 10;
				this.RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea - 10;
			}
			else if(InnerRectangle.Height > InnerRectangle.Width) 
			{
				this.RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea - 10;
				this.RecommendedHeight = InnerRectangle.Width - Figures.PieForTextArea - 10;
			}
		}
		
		/// <summary>
		/// Box with a 670:547 ratio from the shorter side; the height gets 3 pixels back after
		/// PieForTextArea (P) is removed. For 600×300: width 300 × 670 / 547 ≈ 367.5 − P and height
		/// 303 − P.
		/// </summary>
		public void SetRecommendSize3(RectangleF InnerRectangle) 
		{
			if(InnerRectangle.Width >= InnerRectangle.Height ) 
			{
				this.RecommendedWidth = InnerRectangle.Height * 670 / 547 - Figures.PieForTextArea;
				this.RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea + 3;
			}
			else if(InnerRectangle.Height > InnerRectangle.Width) 
			{
				this.RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
				this.RecommendedHeight = InnerRectangle.Width * 547 / 670 - Figures.PieForTextArea + 3;
			}
		}
		
		/// <summary>
		/// Box with a 579:490 ratio from the shorter side, with PieForTextArea (P) taken from both
		/// dimensions. For 600×300 this gives about 354.5 − P by 300 − P.
		/// </summary>
		public void SetRecommendSize4(RectangleF InnerRectangle) 
		{
			if(InnerRectangle.Width >= InnerRectangle.Height ) 
			{
				this.RecommendedWidth = InnerRectangle.Height * 579 / 490 - Figures.PieForTextArea;
				this.RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
			}
			else if(InnerRectangle.Height > InnerRectangle.Width) 
			{
				this.RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
				this.RecommendedHeight = InnerRectangle.Width * 490 / 579 - Figures.PieForTextArea;
			}
		}
		
		/// <summary>
		/// Box with an 830:810 ratio from the shorter side, with no text-area deduction. For
		/// 600×300 this gives about 307.4 by 300.
		/// </summary>
		public void SetRecommendSize5(RectangleF InnerRectangle) 
		{
			if(InnerRectangle.Width >= InnerRectangle.Height ) 
			{
				this.RecommendedWidth = InnerRectangle.Height * 830 / 810;
				this.RecommendedHeight = InnerRectangle.Height;
			}
			else if(InnerRectangle.Height > InnerRectangle.Width) 
			{
				this.RecommendedWidth = InnerRectangle.Width;
				this.RecommendedHeight = InnerRectangle.Width * 810 / 830;
			}
		}
		#endregion
		
		#region Dispose Method
		/// <summary>
		/// Releases the inherited pens and brushes along with those DrawGraph stored in fields.
		/// Each one is checked for null, because an instance that never drew leaves them unset.
		/// </summary>
		public override void Dispose()
		{
			if(this.tempOutLinePen != null)
			{
				this.tempOutLinePen.Dispose();
			}
			if(this.tempShadowPen != null)
			{
				this.tempShadowPen.Dispose();
			}
			if(this.tempPen != null)
			{
				this.tempPen.Dispose();
			}
			if(this.tempSol != null)
			{
				this.tempSol.Dispose();
			}
			if(this.tempShadowSol != null)
			{
				this.tempShadowSol.Dispose();
			}
			if(this.SolBrushNormalText != null)
			{
				this.SolBrushNormalText.Dispose();
			}
			if(this.penBrrushTickLine != null)
			{
				this.penBrrushTickLine.Dispose();
			}
			if(this.penBrrushValue != null)
			{
				this.penBrrushValue.Dispose();
			}
			if(this.SolBrushgraphAreaBackColor != null)
			{
				this.SolBrushgraphAreaBackColor.Dispose();
			}
		}
		#endregion
		#endregion
		#region Drarevex Special Chart properties
		/// <summary>
		/// Gets the axis factors of the gauge.
		/// </summary>
		public UnAxisFactors TempFactor
		{
			get
			{
				// Returns the factors stored by the most recent DrawGraph call.
				return tempFactor;
			}
		}
		
		/// <summary>
		/// Nothing is set up here; all state is filled in by DrawGraph.
		/// </summary>
		public Gauge2Graph() 
		{
		}
		#endregion
	}
}
