/*
 * Draws a flat donut (ring) chart and its slice labels onto the shared Graphics `g`, using the
 * slice angles, percentages and names held in the series' UnAxisFactors. DrawGraph makes two
 * passes over the slices. The first builds each ring segment from two arcs and two edge lines. The
 * second places one label per slice through DrawStringFigures, which writes it inside the ring or
 * hands it to DrawTextOuter for a leader line. GetDynamicRectangle and SetRecommendSize size the
 * ellipse, storing intermediate sizes in fields. DrawGraph must run first, because it sets
 * tempFactor, which the label methods read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Drarevex.charts;
namespace Drarevex.charts
{
	/// <summary>
	/// Coordinate-free chart: both overrides below report no axes and no direction.
	/// </summary>
	internal sealed class DonutGraph : BaseGraph, IUnCoordinate
	{
		/// <summary>
		/// Set at the start of DrawGraph and read by DrawStringFigures, DrawTextOuter and
		/// TempFactor; it stays null until DrawGraph runs.
		/// </summary>
		private UnAxisFactors tempFactor;
		/// <summary>
		/// These hide base members of the same names. SetRecommendSize rewrites the two recommended
		/// sizes on every GetDynamicRectangle call, and DrawGraph copies Margins from the series
		/// list.
		/// </summary>
		private new float RecommendedWidth, RecommendedHeight, Margins;
		/// <summary>
		/// Never assigned in this class, so the piedep / 2 offset in GetDynamicRectangle is 0 here.
		/// </summary>
		private new int piedep;
		
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.UnCoordinate;
		}
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.None;
		}
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			tempFactor = tempseries.UnAxisFactor;
			Margins = _seriesList.Margin;
			int length = tempFactor.Angles.Count;
			float angleSum = 0.0f, angleSumForText = 0.0f;
			RectangleF recGraTop = new RectangleF(), recBottom = new RectangleF();
			PointF endPoint = new PointF(), endPoint2 = new PointF();
			PointF text_endPoint = new PointF(), text_endPoint2 = new PointF();
			PointF text_endPointE = new PointF(), text_endPointE2 = new PointF();
			float[] angles = new float[tempFactor.Angles.Count];
			// Copies the angles into an array in enumeration order, so angles[i] is the sweep of
			// slice i passed to the label pass.
			IEnumerator<float> enumerator = tempFactor.Angles.GetEnumerator() as IEnumerator<float>;
			for (int i = 0; i < tempFactor.Angles.Count; i++)
			{
				if (enumerator.MoveNext())
				{
					float val = enumerator.Current;
					angles.SetValue(val, i);
				}
			}
			// When 3D is on, neither loop runs and g is returned without any drawing.
			if (!_seriesList.IsShow3D)
			{
				for (int i = 0; i < length; i++)
				{
					// The pen and brush fields are replaced on every slice; Dispose only sees the
					// set from the last slice.
					Colors = new GraphColor(tempseries.items[i].ItemColor, tempseries.Transparency, i, _seriesList.PaletteType);
					tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
					tempPen = new Pen(Colors.GraphColorItems.MainColor);
					tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
					tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
					tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
					// angleSum becomes the cumulative end angle of slice i, and angleSumForText
					// becomes its start angle. Example: angles 90, 120, 150 give start/end pairs
					// 0/90, 90/210 and 210/360.
					if (i != 0)
					{
						angleSum += (float)tempFactor.Angles[i];
						angleSumForText += (float)tempFactor.Angles[i - 1];
					}
					else
					{
						angleSum = (float)tempFactor.Angles[0];
					}
					recGraTop = GetDynamicRectangle(tempFactor.InnerRectangles, 0, (float)tempseries.items[i].Lengh, angleSumForText);
					// The hole is the outer rectangle shrunk to half its width and height around
					// the same center.
					recBottom = new RectangleF(recGraTop.Left + recGraTop.Width / 4.0f,
					                           recGraTop.Top + recGraTop.Height / 4.0f,
					                           recGraTop.Width / 2.0f,
					                           recGraTop.Height / 2.0f);
					PointF pieCenter = new PointF(recGraTop.Left + recGraTop.Width / 2.0f, recGraTop.Top + recGraTop.Height / 2.0f);
					
					double radiusLengthOutTop = recGraTop.Width;
					double radiusLengthOutBottom = recGraTop.Height;
					double radiusLengthInTop = recBottom.Width;
					double radiusLengthInBottom = recBottom.Height;
					// This is the polar radius of an ellipse with semi-axes W/2 and H/2. The
					// non-3D rectangle is square, so it reduces to W/2. Example: W = H = 200 gives
					// 200·200/√(4·200²) = 100.
					double radiusLenghtOutTop = radiusLengthOutTop * radiusLengthOutBottom / Math.Sqrt((Math.Pow(radiusLengthOutTop, 2) * Math.Pow(Math.Sin(angleSum), 2) + Math.Pow(radiusLengthOutBottom, 2) * Math.Pow(Math.Cos(angleSum), 2)) * 4);
					double radiusLengthInner = radiusLengthInTop * radiusLengthInBottom / Math.Sqrt((Math.Pow(radiusLengthInTop, 2) * Math.Pow(Math.Sin(angleSum), 2) + Math.Pow(radiusLengthInBottom, 2) * Math.Pow(Math.Cos(angleSum), 2)) * 4);
					//结算第一象限的两个端点
					endPoint = new PointF((float)(pieCenter.X + radiusLenghtOutTop * Math.Cos((angleSum) * Math.PI / 180)), (float)(pieCenter.Y + radiusLenghtOutTop * Math.Sin((angleSum) * Math.PI / 180)));
					endPoint2 = new PointF((float)(pieCenter.X + radiusLengthInner * Math.Cos((angleSum) * Math.PI / 180)), (float)(pieCenter.Y + radiusLengthInner * Math.Sin((angleSum) * Math.PI / 180)));
					//正半X轴上的端点，绘制图像用
					if (i == 0)
					{
						// On the first slice, both start-edge points sit on the positive X axis
						// (angle 0). The E copies keep them so the last slice can end on exactly
						// the same points.
						text_endPoint = new PointF(pieCenter.X + recGraTop.Width / 2.0f, pieCenter.Y);
						text_endPoint2 = new PointF(pieCenter.X + recBottom.Width / 2.0f, pieCenter.Y);
						
						text_endPointE = new PointF(pieCenter.X + recGraTop.Width / 2.0f, pieCenter.Y);
						text_endPointE2 = new PointF(pieCenter.X + recBottom.Width / 2.0f, pieCenter.Y);
					}
					// The last slice's end edge is snapped to the first slice's start edge, so the
					// ring closes without a gap from rounding.
					if (i == length - 1)
					{
						endPoint.X = text_endPointE.X;
						endPoint.Y = text_endPointE.Y;
						endPoint2.X = text_endPointE2.X;
						endPoint2.Y = text_endPointE2.Y;
					}
					if (tempFactor.PieTypes == PieType.TwoDemention)//二维饼图
					{
						//设置环度百分比
						float[] factors = new float[] { 0.8f, 0.4f, 0.7f, 0.9f };
						float[] positions = new float[] { 0.0f, 0.2f, 0.6f, 1.0f };
						Blend blend = new Blend();
						blend.Factors = factors;
						blend.Positions = positions;
						// Gradient from white to the slice colour, oriented along the slice's end
						// angle and shaped by the blend above.
						LinearGradientBrush lb = new LinearGradientBrush(recGraTop, Color.White,
						                                                 Colors.GraphColorItems.MainColor, angleSum);
						lb.Blend = blend;
						using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
						{
							// For the last slice, the start is recomputed as 360 minus its sweep,
							// so its arc ends at exactly 360 degrees.
							if (i == length - 1)
							{
								angleSumForText = 360f - (float)tempFactor.Angles[i];
							}
							//内侧分割线
							path.AddLine(text_endPoint2.X, text_endPoint2.Y, text_endPoint.X, text_endPoint.Y);
							//上弧线
							path.AddArc(recGraTop, angleSumForText, (float)tempFactor.Angles[i]);
							//外侧分割线
							path.AddLine(endPoint.X, endPoint.Y, endPoint2.X, endPoint2.Y);
							// The inner arc is started as a separate figure. Under alternate fill,
							// the region it encloses overlaps the first figure and is left
							// unfilled, which leaves the ring shape.
							path.StartFigure();
							//下弧线
							path.AddArc(recBottom, angleSumForText, (float)tempFactor.Angles[i]);
							g.FillPath(lb, path);
							g.DrawPath(tempOutLinePen, path);
						}
					}
					else if (tempFactor.PieTypes != PieType.Slice)
					{
						using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
						{
							if (i == length - 1)
							{
								angleSumForText = 360f - (float)tempFactor.Angles[i];
							}
							//内侧分割线
							path.AddLine(text_endPoint2.X, text_endPoint2.Y, text_endPoint.X, text_endPoint.Y);
							//上弧线
							path.AddArc(recGraTop, angleSumForText, (float)tempFactor.Angles[i]);
							//外侧分割线
							path.AddLine(endPoint.X, endPoint.Y, endPoint2.X, endPoint2.Y);
							path.StartFigure();
							//下弧线
							path.AddArc(recBottom, angleSumForText, (float)tempFactor.Angles[i]);
							g.FillPath(tempSol, path);
							// A series line colour, when set, supplies width, dash and cap for the
							// border. Otherwise the shadow colour outlines the segment.
							if (tempseries.Line.LineColor != Color.Empty)
							{
								using (Pen tempp = new Pen(tempseries.Line.LineColor))
								{
									tempp.Width = tempseries.Line.LineWidth;
									tempp.DashCap = tempseries.Line.DashCap;
									tempp.DashStyle = tempseries.Line.DashStyle;
									tempp.EndCap = tempseries.Line.EndCap;
									g.DrawPath(tempp, path);
								}
							}
							else
							{
								g.DrawPath(tempShadowPen, path); //边框
							}
						}
					}
					
					// This slice's end edge becomes the start edge of the next slice.
					text_endPoint.X = endPoint.X;
					text_endPoint.Y = endPoint.Y;
					text_endPoint2.X = endPoint2.X;
					text_endPoint2.Y = endPoint2.Y;
				}
				// The label pass recomputes start angles from zero: slice i starts at the sum of
				// the sweeps of slices 0..i-1.
				angleSum = 0f;
				for (int i = 0; i < length; i++)
				{
					Colors = new GraphColor(tempseries.items[i].ItemColor, tempseries.Transparency, i, palettetype);
					Color forecolor = tempseries.items[i].Label.ForeColor;
					// A label with no fore colour falls back to the slice outline colour.
					if (forecolor == Color.Empty)
					{
						forecolor = Colors.GraphColorItems.OutLineColor;
					}

					if (i != 0)
					{
						angleSum += (float)tempFactor.Angles[i - 1];
					}
					recGraTop = GetDynamicRectangle(tempFactor.InnerRectangles, 0, (float)tempseries.items[i].Lengh, angleSum);
					if (tempseries.items[i].IsShowFigureText)
					{
						g = DrawStringFigures(recGraTop, angleSum, angles[i], i, g, _seriesList.IsShow3D, forecolor, Colors.GraphColorItems.ShadowColor);
					}
				}
			}
			return g;
		}
		
		/// <summary>
		/// Builds the bounding rectangle of the ellipse, centred in InnerRectangle. A positive size
		/// that is smaller than both recommended dimensions insets each side by size / 2. In 2D the
		/// result is a square whose side is RecommendedHeight - 2·Margins (- size). The angle
		/// parameter is not used.
		/// </summary>
		private RectangleF GetDynamicRectangle(RectangleF InnerRectangle, int depth, float size, float angle)
		{
			SetRecommendSize(InnerRectangle);
			RectangleF graRec;
			// Example for 2D with a 400×300 area, text space P, Margins 10 and size 20:
			// RecommendedHeight = 300 - P, so the side is 300 - P - 40.
			if (size > 0 && RecommendedHeight > size && RecommendedWidth > size)
			{
				if (_seriesList.IsShow3D)
				{
					graRec = new RectangleF(InnerRectangle.Left + InnerRectangle.Width / 2f - RecommendedWidth / 2f + Margins + size / 2f,
					                        InnerRectangle.Top + InnerRectangle.Height / 2f - RecommendedHeight / 2f + piedep / 2 - depth + Margins + size / 2f,
					                        RecommendedWidth - Margins * 2 - size,
					                        RecommendedHeight - Margins * 2 - size);
					// Inflate with negative amounts shrinks each side by a fifth, leaving 60% of
					// the width and height around the same center.
					graRec.Inflate(graRec.Width / 5f * (-1), graRec.Height / 5f * (-1));
				}
				else
				{
					graRec = new RectangleF(InnerRectangle.Left + InnerRectangle.Width / 2f - RecommendedHeight / 2f + Margins + size / 2f,
					                        InnerRectangle.Top + InnerRectangle.Height / 2f - RecommendedHeight / 2f + Margins + size / 2f,
					                        RecommendedHeight - Margins * 2 - size,
					                        RecommendedHeight - Margins * 2 - size);
				}
			}
			else
			{
				if (_seriesList.IsShow3D)
				{
					graRec = new RectangleF(InnerRectangle.Left + InnerRectangle.Width / 2f - RecommendedWidth / 2f + Margins,
					                        InnerRectangle.Top + InnerRectangle.Height / 2f - RecommendedHeight / 2f + piedep / 2 - depth + Margins,
					                        RecommendedWidth - Margins * 2 - size,
					                        RecommendedHeight - Margins * 2 - size);
					graRec.Inflate(graRec.Width / 5f * (-1), graRec.Height / 5f * (-1));
				}
				else
				{
					// Outside the size range, the 2D square ignores size entirely.
					graRec = new RectangleF(InnerRectangle.Left + InnerRectangle.Width / 2f - RecommendedHeight / 2f + Margins,
					                        InnerRectangle.Top + InnerRectangle.Height / 2f - RecommendedHeight / 2f + Margins,
					                        RecommendedHeight - Margins * 2,
					                        RecommendedHeight - Margins * 2);
				}
			}
			return graRec;
		}
		
		
		/// <summary>
		/// Derives a 5:3 width-to-height box from the shorter side, minus the text area. Example:
		/// for 400×300, width = 500 - P and height = 300 - P. For 200×400, width = 200 - P and
		/// height = 120 - P.
		/// </summary>
		public void SetRecommendSize(RectangleF InnerRectangle)
		{
			if (InnerRectangle.Width >= InnerRectangle.Height)
			{
				RecommendedWidth = InnerRectangle.Height * 5 / 3 - Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
			}
			else if (InnerRectangle.Height > InnerRectangle.Width)
			{
				RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
				RecommendedHeight = InnerRectangle.Width * 3 / 5 - Figures.PieForTextArea;
			}
		}
		/// <summary>
		/// Writes one slice label. The label anchor is the point on the outer ellipse at the
		/// slice's mid-angle.
		/// </summary>
		private Graphics DrawStringFigures(RectangleF graArea, float AngleSum, float Angle, int adx,
		                                   Graphics ChartGraphic, bool isUse3D, Color forecolor, Color linecolor)
		{
			float angleSum = 0.0f;
			float x = 0;
			float y = 0;
			float angle = 0.0f;
			RectangleF graRec = graArea;
			PointF point = new PointF(graRec.Left + graRec.Width / 2, graRec.Top + graRec.Height / 2);
			PointF curPoint = new PointF();
			angle = Angle;
			angleSum += AngleSum;
			// The mid-angle is the start plus half the sweep. Example: start 90 with sweep 120
			// gives 150.
			angleSum += (angle) / 2f;

			double radiusLengthOutTop = graRec.Width;
			double radiusLengthOutBottom = graRec.Height;
			double radiusLenghtOutTop = radiusLengthOutTop * radiusLengthOutBottom / Math.Sqrt((Math.Pow(radiusLengthOutTop, 2) * Math.Pow(Math.Sin(angleSum), 2) + Math.Pow(radiusLengthOutBottom, 2) * Math.Pow(Math.Cos(angleSum), 2)) * 4);

			curPoint = new PointF((float)(point.X + radiusLenghtOutTop * Math.Cos((angleSum) * Math.PI / 180)), (float)(point.Y + radiusLenghtOutTop * Math.Sin((angleSum) * Math.PI / 180)));

			// The inner text position is three quarters of the way from the center to the rim
			// point, then shifted 5 pixels up and left.
			x = (point.X + curPoint.X * 3) / 4 - 5;
			y = (point.Y + curPoint.Y * 3) / 4 - 5;
			
			string strFormat = string.Empty;
			// int.MinValue means no decimal count is set. Otherwise the count is appended to the
			// number format string as its precision.
			if (tempFactor.Decimalpoint == int.MinValue)
			{
				strFormat = ChartUtility.GetFigureFormatString(FigureFormat.Number);
			}
			else
			{
				strFormat = ChartUtility.GetFigureFormatString(FigureFormat.Number) + tempFactor.Decimalpoint;
			}
			
			string SliceText = string.Empty;
			// All numbers are formatted with a culture built from the axis culture's name. The
			// label type below picks which of these strings to show.
			string percentV = tempFactor.Percentages[adx].ToString(strFormat, new CultureInfo(tempFactor.Axis.CultureInfo.Name)) + "%";
			string nameV = tempFactor.ItemNames[adx].ToString();
			string figureV = tempFactor.PieFigures[adx].ToString(strFormat, new CultureInfo(tempFactor.Axis.CultureInfo.Name));
			string angleV = tempFactor.Angles[adx].ToString(strFormat, new CultureInfo(tempFactor.Axis.CultureInfo.Name)) + "。";
			switch (tempFactor.UnAxisDisplayItemType)
			{
				case UnAxisDisplayItemType.Percent:
					SliceText = percentV;
					break;
				case UnAxisDisplayItemType.Figure:
					SliceText = figureV;
					break;
				case UnAxisDisplayItemType.Angle:
					SliceText = angleV;
					break;
				case UnAxisDisplayItemType.Name:
					SliceText = nameV;
					break;
				case UnAxisDisplayItemType.Figure_Percent:
					SliceText = string.Format("{0}({1})", figureV, percentV);
					break;
				case UnAxisDisplayItemType.Percent_Name:
					SliceText = string.Format("{0}({1})", percentV, nameV);
					break;
				case UnAxisDisplayItemType.Figure_Name:
					SliceText = string.Format("{0}({1})", figureV, nameV);
					break;
				case UnAxisDisplayItemType.Angle_Name:
					SliceText = string.Format("{0}({1})", angleV, nameV);
					break;
				// Any other display type falls back to the percentage text.
				default:
					SliceText = percentV;
					break;
			}
			
			
			if (tempFactor.TextLocation == UnAxisFigureTextLocation.Default)//默认位置
			{
				// At the default position, small slices (percentage at or below the threshold) get
				// an outside label with a leader line, and larger ones are written inside the
				// ring.
				if ((float)tempFactor.Percentages[adx] <= tempFactor.PercentLineDisplayValue )
				{
					
					DrawTextOuter(ChartGraphic, SliceText, adx, curPoint, angleSum, forecolor, linecolor);
				}
				else
				{
					using (SolidBrush tempWhiteSol = new SolidBrush(forecolor))
					{
						
						ChartGraphic.DrawString(SliceText, this.tempseries.items[adx].Label.Font, tempWhiteSol, x, y);
					}
				}
			}
			else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)//内侧
			{
				using (SolidBrush tempWhiteSol = new SolidBrush(forecolor))
				{
					ChartGraphic.DrawString(SliceText, this.tempseries.items[adx].Label.Font, tempWhiteSol, x, y);
				}
			}
			else if(tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)//外部
			{
				DrawTextOuter(ChartGraphic, SliceText, adx, curPoint, angleSum, forecolor, linecolor);
			}
			return ChartGraphic;
		}
		
		/// <summary>
		/// Draws a label at the left or right edge of the inner area, joined to the rim point by a
		/// leader line.
		/// </summary>
		private void DrawTextOuter(Graphics ChartGraphic, string displayname, int adx, PointF CurCoodi, float strAngle, Color foreColor, Color linecolor)
		{
			//引出线开始点
			PointF startLineCoodi = new PointF();
			
			//引出线结束点
			PointF endLineCoodi = CurCoodi;
			
			PointF startLineCoodi_2 = new PointF();
			//间距
			float interval = 5;
			
			//绘制坐标符号
			int markX, markY;
			// The marks move the leader start 5 pixels from the rim point toward the center on
			// both axes. Screen Y grows downward, so 0–90 is the lower right, 90–180 the lower
			// left, 180–270 the upper left, and the rest the upper right.
			markX = markY = 1;
			
			//显示文本长度
			float lableSize = ChartGraphic.MeasureString(displayname, this.tempseries.items[adx].Label.Font).Width;
			//显示文本高度
			float lableSizeHeight = ChartGraphic.MeasureString(displayname, this.tempseries.items[adx].Label.Font).Height;
			float lableStartX = 0;
			// Mid-angles from 90 up to 270 put the label on the left. Any other value, including
			// values of 360 or more, puts it on the right.
			if (strAngle >= 90 && strAngle < 270)//左侧
			{
				if (strAngle >= 90 && strAngle < 180)
				{
					markY = -1;
				}
				// The horizontal leader ends where the text ends. On the left, the text starts at
				// the area's left edge; on the right, it ends at the area's right edge.
				startLineCoodi_2 = new PointF(tempFactor.InnerRectangles.Left + lableSize, endLineCoodi.Y);
				lableStartX = this.tempFactor.InnerRectangles.Left;
			}
			else
			{
				if (strAngle >= 0 && strAngle < 90)
				{
					markX = -1;
					markY = -1;
				}
				else
				{
					markX = -1;
				}
				startLineCoodi_2 = new PointF(tempFactor.InnerRectangles.Right - lableSize, endLineCoodi.Y);
				lableStartX = tempFactor.InnerRectangles.Right - lableSize;
			}
			
			startLineCoodi = new PointF(endLineCoodi.X + interval * markX,
			                            endLineCoodi.Y + interval * markY);

			//画比例线
			using (Pen pen = new Pen(linecolor))
			{
				// This changes the smoothing mode of the shared Graphics, and later drawing on it
				// keeps that setting.
				ChartGraphic.SmoothingMode = SmoothingMode.Default;
				// The leader lines are optional, but the text is drawn either way.
				if (tempFactor.IsFigureTextLine)
				{
					ChartGraphic.DrawLine(pen, startLineCoodi, endLineCoodi);
					ChartGraphic.DrawLine(pen, endLineCoodi, startLineCoodi_2);
				}
			}
			//指定文本显示的位置
			using (SolidBrush sb = new SolidBrush(foreColor))
			{
				// The text is vertically centered on the horizontal leader.
				ChartGraphic.DrawString(displayname, tempseries.items[adx].Label.Font, sb,
				                        lableStartX, startLineCoodi_2.Y - lableSizeHeight / 2);
			}
		}
		
		
		
		
		/// <summary>
		/// Releases the inherited pen and brush fields that are set. In DrawGraph these hold the
		/// objects made for the last slice drawn.
		/// </summary>
		public override void Dispose()
		{
			if (tempOutLinePen != null)
				tempOutLinePen.Dispose();
			if (tempShadowPen != null)
				tempShadowPen.Dispose();
			if (tempPen != null)
				tempPen.Dispose();
			if (tempSol != null)
				tempSol.Dispose();
			if (tempShadowSol != null)
				tempShadowSol.Dispose();
			if (WhiteSol != null)
				WhiteSol.Dispose();
		}
		#region 属性
		/// <summary>
		/// Returns the factors read by the most recent DrawGraph call, or null before any call.
		/// </summary>
		public UnAxisFactors TempFactor
		{
			get { return tempFactor; }
		}
		#endregion

	}
}
