/*
 * Draws a funnel chart with no axes: each percentage in the series becomes one horizontal band of
 * an inverted triangle, with the widest band at the top. DrawGraph first captures the series
 * factor and margin, because every helper reads them. It then turns the percentages into running
 * offsets along the top edge, and HelpFunctions maps those offsets onto the two slanted edges.
 * Each consecutive pair of point pairs is filled as one band, coloured from its series item. A
 * label from GetDisplayName is placed either centred in the band or at the side of the inner
 * rectangle with a leader line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Drarevex.charts
{
	internal class FunnelGraph : BaseGraph, IUnCoordinate 
	{
        /// <summary>
        /// 全局变量，用来控制
        /// </summary>
        private UnAxisFactors tempFactor;

        /// <summary>
        /// Set with RecommendedHeight by SetRecommendSize, keeping a 5:3 width-to-height ratio
        /// before PieForTextArea is subtracted.
        /// </summary>
        private float RecommendedWidth; //标准漏斗图宽度
        /// <summary>
        /// GetDynamicRectangle uses this one value for both the width and the height of the drawing
        /// area, so the funnel is always drawn in a square.
        /// </summary>
        private float RecommendedHeight; //标准漏斗图高度
        /// <summary>
        /// Copied from the series list at the start of each DrawGraph; GetDynamicRectangle insets
        /// the square by this amount on every side.
        /// </summary>
        float Margins;

        #region IUnCoordinate 成员

        /// <summary>
        /// Tells callers that the funnel uses no coordinate axes; GetCoordinateDirection likewise
        /// reports None.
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
        /// Draws every band onto the inherited Graphics g and returns that same object.
        /// </summary>
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // These two assignments must come first, because GetDynamicRectangle, HelpFunctions
            // and GetDisplayName all read tempFactor and Margins.
            tempFactor = tempseries.UnAxisFactor;
            Margins = _seriesList.Margin;
            System.Drawing.RectangleF pieBasingRectangle = this.GetDynamicRectangle(0, 0);
            //漏斗图和饼图一样需要根据高度设置定位点
            PointF point1 = new PointF(pieBasingRectangle.Left + (pieBasingRectangle.Width / 2), pieBasingRectangle.Bottom);
            PointF point2 = new PointF(pieBasingRectangle.Left + ((pieBasingRectangle.Width * 5) / 6), pieBasingRectangle.Bottom);
            PointF point3 = new PointF(pieBasingRectangle.Right - ((pieBasingRectangle.Width * 5) / 6), pieBasingRectangle.Bottom);
            PointF point4 = new PointF(pieBasingRectangle.Left, pieBasingRectangle.Top);
            PointF point5 = new PointF(pieBasingRectangle.Right, pieBasingRectangle.Top);
            //存储每个图例的开始位置
            float[] xpieval = new float[tempFactor.Percentages.Count];
            // xpieval2[i] is band i's share of half the square's width; xpieval[i] is the offset
            // where band i starts.
            float[] xpieval2 = new float[tempFactor.Percentages.Count];

            float tempsub = 0;
            //存储多边形每个点的值
            SortedList<int, PointF> figurePointList = new SortedList<int, PointF>();
            //先计算要画图各列的数值 (也可采用排序按每个图形级的数据进行排序)
            IEnumerator<float> pe = tempFactor.Percentages.GetEnumerator();
            for (int i = 0; i < tempFactor.Percentages.Count; i++)
            {
                if(pe.MoveNext())
                {
                    float pieval = pe.Current;
					// Half the width is used because a slanted edge reaches the apex at mid-width,
					// and an edge's depth grows linearly with this offset, so each band's height
					// comes out proportional to its percentage. With a 200-wide square and 50, 30,
					// 20 percent this gives 50, 30, 20.
					float mp = pieBasingRectangle.Width / 2 * pieval / 100;

					//漏斗图第二个值为每个的百分比，是相对于当前计算的面积值来说的
					xpieval2.SetValue(mp, i);
				}
            }
			//xpieval是记录每个所占百分比的位置，左侧与右侧都是从0值依次记录
            for (int i = 0; i < xpieval2.Length; i++)
            {
                // The running sum of the earlier shares gives each band's start offset: shares 50,
                // 30, 20 become 0, 50, 80.
                if (i == 0)
                {
                    xpieval.SetValue(0, i);
                }
                else
                {
                    tempsub = tempsub + xpieval2[i - 1];
                    xpieval.SetValue(tempsub, i);
                }
            }
            // Keys 2i and 2i+1 hold the left and right points for offset i, followed by two points
            // on the bottom edge. With side 200 the example offsets give depths 0, 100 and 160, so
            // the bands are 100, 60 and 40 high, which is 50, 30 and 20 percent of the height.
            figurePointList = HelpFunctions(xpieval);
            int graphindex = 0;
            foreach (KeyValuePair<int, PointF> item in figurePointList)
            {
                int key = item.Key;
                try
                {
                    // Only even keys start a band, built from its own pair and the next pair. The
                    // last even key (the bottom pair) has no key+2, so that lookup throws and the
                    // empty catch skips it; the catch also absorbs any other failure while a band
                    // is drawn.
                    if (key % 2 == 0)//为避免7值，和四边形多边形6个值的情况
                    {
                        PointF p1 = figurePointList[key];
                        PointF p2 = figurePointList[key + 1];
                        PointF p3 = figurePointList[key + 2];
                        PointF p4 = figurePointList[key + 3];
                        // The points are reordered to upper-left, upper-right, lower-right,
                        // lower-left so the outline goes round the quadrilateral instead of
                        // crossing itself.
                        PointF[] points = new PointF[4] { p1, p2, p4, p3 };
                        graphindex = key / 2;
                        // key/2 selects the series item and the percentage for this band, so items
                        // and Percentages need an entry for every band. The pen and brush built
                        // here are kept in the inherited fields that Dispose releases.
                        this.Colors = new GraphColor(tempseries.items[graphindex].ItemColor, this.tempseries.Transparency, graphindex, _seriesList.PaletteType);
                        tempOutLinePen = new System.Drawing.Pen(Colors.GraphColorItems.OutLineColor);
                        tempSol = new System.Drawing.SolidBrush(Colors.GraphColorItems.MainColor);
                        //图形的绘制
                        this.g.DrawPolygon(new System.Drawing.Pen(Color.White, 4f), points);
                        this.g.DrawPolygon(this.tempOutLinePen, points);

                        this.g.FillPolygon(tempSol, points);
                        //绘制值
                        string strpercent = tempFactor.Percentages[graphindex].ToString();
                        // If the default text contains a decimal point, the value is rounded to
                        // two places by ChartUtility.GetRound. This text is only used for the zero
                        // test below; the label itself comes from GetDisplayName.
                        if (strpercent.IndexOf('.') > -1)
                        {
                            double roundpercent = ChartUtility.GetRound(float.Parse(strpercent), 2);
                            strpercent = roundpercent.ToString();
                        }
                        // Items with IsShowFigureText off, and bands whose percentage is not above
                        // zero, get no label.
                        if (tempseries.items[graphindex].IsShowFigureText && float.Parse(strpercent) > 0)
                        {
							// The label box is anchored at the band's lower-left corner and is as
							// wide as the lower edge. Its height is the upper edge's Y minus the
							// lower edge's Y.
							System.Drawing.RectangleF textRec = new System.Drawing.RectangleF(points[3], new SizeF(points[2].X - points[3].X, points[0].Y - points[3].Y));
							Color forecolor = this.tempseries.items[graphindex].Label.ForeColor;
                            //如果等于NoneColor就赋值为图中线的颜色
                            if (forecolor == Color.Empty)
                                forecolor = Colors.GraphColorItems.OutLineColor;
                            string displayName = GetDisplayName(graphindex);
                            float width = g.MeasureString(displayName, tempseries.items[graphindex].Label.Font).Width;
                            float height = g.MeasureString(displayName, tempseries.items[graphindex].Label.Font).Height;
                            // True when the box's height or width is below its Pylamid minimum and
                            // the percentage is also below PylamidMinPercent. In Auto mode a true
                            // value sends the label outside the band; otherwise the label is
                            // centred inside.
                            bool isInner = textRec.Height < Figures.PylamidMinTextHeight && float.Parse(strpercent) < Figures.PylamidMinPercent || textRec.Width < Figures.PylamidMinTextwidth && float.Parse(strpercent) < Figures.PylamidMinPercent;
                            if (tempFactor.TextLocation == UnAxisFigureTextLocation.Auto)
                            {
								if (isInner)
								{
                                    DarwTextOuter(displayName, forecolor, textRec, graphindex, width, height, p1, p2, p3, p4);
                                }
								else
								{
                                    DarwTextInner(displayName, forecolor, textRec, graphindex, width, height);
                                }
                            }
                            else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)
                            {
                                // The explicit Inner and Outer settings apply whatever the size
                                // test gives.
                                DarwTextInner(displayName, forecolor, textRec, graphindex, width, height);
                            }
                            else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)
                            {
                                DarwTextOuter(displayName, forecolor, textRec, graphindex, width, height, p1, p2, p3, p4);
                            }
                        }

                    }
                }
                catch
                {
                }
            }
            return this.g;
        }
        /// <summary>
        /// 文本绘制在图形内部
        /// </summary>
        /// <param name="displayname"></param>
        /// <param name="Forecolor"></param>
        /// <param name="TextRec"></param>
        /// <param name="CurColorIdx"></param>
        private void DarwTextInner(string displayname, Color Forecolor, RectangleF TextRec, int CurColorIdx, float width, float height)
        {
            // Centres the text in TextRec: left is the centre X minus half the measured width, and
            // top is the centre Y minus half the measured height. Both sizes come from
            // MeasureString in DrawGraph.
            using (System.Drawing.SolidBrush tempsol = new System.Drawing.SolidBrush(Forecolor))
            {
                g.DrawString(displayname, tempseries.items[CurColorIdx].Label.Font, tempsol, new PointF(TextRec.Left + TextRec.Width / 2 - width / 2, TextRec.Top + TextRec.Height / 2 - height / 2));
            }
        }

        /// <summary>
        /// Puts the label against the left or right side of the inner rectangle and can join it to
        /// the band with a two-segment leader line.
        /// </summary>
        private void DarwTextOuter(string displayname, Color Forecolor, RectangleF TextRec, int CurColorIdx, float width, float height,PointF po1 ,PointF po2, PointF po3, PointF po4)
        {
            System.Drawing.PointF tempPoint2;
            System.Drawing.PointF tempPoint1;
            System.Drawing.PointF tempPoint3;
            System.Drawing.RectangleF textLocation;
            System.Drawing.StringFormat strformat = new StringFormat();
            strformat.Alignment = StringAlignment.Center;
            strformat.Trimming = StringTrimming.EllipsisCharacter;
            // The text is centred horizontally and aligned to the bottom of its box, with an
            // ellipsis if it does not fit.
            strformat.LineAlignment = StringAlignment.Far;
            strformat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            // Even bands go to the left and odd bands to the right, so neighbouring labels
            // alternate sides: band 0 left, band 1 right, band 2 left.
            if (CurColorIdx % 2 == 0)
            {
                //左右边缘的位置
                //双底部之间
                tempPoint2 = new PointF(po3.X + 3, po3.Y + TextRec.Height / 2 + 3);
                tempPoint1 = new PointF(po3.X, po3.Y + TextRec.Height / 2);
                // The box is 20 high, centred on the leader's Y, flush with the inner rectangle's
                // left edge and exactly as wide as the measured text.
                textLocation = new RectangleF(tempFactor.InnerRectangles.Left, tempPoint1.Y - 10, width, 20);
                tempPoint3 = new PointF(textLocation.Right, TextRec.Top + TextRec.Height / 2);
            }
            else
            {
                //左右底部之间
                tempPoint2 = new PointF(po4.X - 3, po4.Y + TextRec.Height / 2 + 3);
                tempPoint1 = new PointF(po4.X, po4.Y + TextRec.Height / 2);
                textLocation = new RectangleF(tempFactor.InnerRectangles.Right - width, tempPoint1.Y - 10, width, 20);
                tempPoint3 = new PointF(textLocation.Left, TextRec.Top + TextRec.Height / 2);
            }
            using (System.Drawing.SolidBrush tempsol = new System.Drawing.SolidBrush(Forecolor))
            {
                g.DrawString(displayname, tempseries.items[CurColorIdx].Label.Font, tempsol, textLocation, strformat);
            }
            // The leader lines are drawn with default smoothing; afterwards the mode is set to
            // AntiAlias rather than to whatever it was before.
            g.SmoothingMode = SmoothingMode.Default;
            if (tempFactor.IsFigureTextLine)
            {
                
                g.DrawLine(new Pen(Forecolor, 0.2f), tempPoint1, tempPoint2);
                g.DrawLine(new Pen(Forecolor, 0.2f), tempPoint1, tempPoint3);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// 计算需要画多边形坐标点
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        SortedList<int, PointF> HelpFunctions(float[] values)
        {
            // Every pair of points lies on the two slanted edges of an inverted triangle whose
            // base is the square's top edge and whose apex is the bottom centre.
            RectangleF basingRec = GetDynamicRectangle(0, 0);
            PointF point1 = new PointF(basingRec.Width / 2, basingRec.Bottom);
            PointF point2 = new PointF(basingRec.Left, basingRec.Top);
            PointF point3 = new PointF(basingRec.Right, basingRec.Top);
            SortedList<int, PointF> figurepoints = new SortedList<int, PointF>();
            int count = values.Length;
            int n = 0;
            PointF p1 = new System.Drawing.PointF();
            PointF p3 = new System.Drawing.PointF();
            PointF p7 = new System.Drawing.PointF();
            for (int i = 0; i < count; i++)
            {
                // The left point is v in from the left at depth GetFunctionValP(v). The right
                // point is v in from the right at depth GetFunctionValM(W - v), which works out to
                // the same depth, so each pair is level.
                p1 = new PointF(basingRec.Left + values[i], basingRec.Top + (float)GetFunctionValP(values[i]));
                p3 = new PointF(basingRec.Right - values[i], basingRec.Top + (float)GetFunctionValM(basingRec.Width - values[i]));
                figurepoints.Add(n, p1); n++;
                figurepoints.Add(n, p3);
                // After the last pair, two bottom points go at keys 2n and 2n+1 for n values. They
                // keep the last pair's X, so the final band has vertical sides down to the bottom
                // edge instead of narrowing to the apex.
                if (i == count - 1)
                {
                    figurepoints.Add(figurepoints.Count, new PointF(p1.X, basingRec.Bottom));
                    figurepoints.Add(figurepoints.Count, new PointF(p3.X, basingRec.Bottom));
                }
                n++;
            }
            return figurepoints;
        }
        /// <summary>
        /// Depth of the left edge at horizontal offset xVal, with slope 2H/W, so it reaches the
        /// full height at mid-width. In a 200 by 200 square, 50 gives 100.
        /// </summary>
        double GetFunctionValP(double xVal)
        {
            RectangleF basingRec = GetDynamicRectangle(0, 0);
            return (xVal * (2 * basingRec.Height) / basingRec.Width);
        }
        /// <summary>
        /// Depth of the right edge, measured by distance from the left side: 2H at xVal 0, falling
        /// to 0 at xVal W. With side 200, xVal 150 gives -300 + 400 = 100, the same depth as
        /// GetFunctionValP(50).
        /// </summary>
        double GetFunctionValM(double xVal)
        {
            RectangleF basingRec = GetDynamicRectangle(0, 0);
            return -1 * xVal * (2 * basingRec.Height) / basingRec.Width + 2 * basingRec.Height;
        }

        double GetFunctionVal3DMiddle(double xVal)
        {
            RectangleF basingRec = GetDynamicRectangle(0, 0);
            double n1 = 4 * basingRec.Height / basingRec.Width;
            double n2 = -1 * basingRec.Height;
            return xVal * n1 + n2;
        }


        /// <summary>
        /// Builds one band's label from the factor's parallel lists, formatted with the axis
        /// culture. All four lists are read at index whichever type is chosen, so each needs an
        /// entry there.
        /// </summary>
        private string GetDisplayName(int index)
        {
            string text = string.Empty;
            string fotmatString = string.Empty;
            // int.MinValue marks no decimal setting, so the bare number format is used; otherwise
            // the digit count is appended to it.
            if (tempFactor.Decimalpoint == int.MinValue)
            {
                fotmatString = ChartUtility.GetFigureFormatString(FigureFormat.Number);
            }
            else
            {
                fotmatString = ChartUtility.GetFigureFormatString(FigureFormat.Number) + tempFactor.Decimalpoint.ToString();
            }
            string strPercent = tempFactor.Percentages[index].ToString(fotmatString, new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name)) + "%";
            string strItems = tempFactor.ItemNames[index].ToString();
            string tempFigure = tempFactor.PieFigures[index].ToString(fotmatString, new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name));
            // Percent text ends with % and angle text with the character 。.
            string strAngle = tempFactor.Angles[index].ToString(fotmatString, new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name)) + "。";

            // Combined types put the second part in brackets: Figure_Percent with figure 120 and
            // percent 30 gives 120(30%). Any other value falls back to the percent text.
            switch (tempFactor.UnAxisDisplayItemType)
            {
                case UnAxisDisplayItemType.Percent:
                    text = strPercent;
                    break;
                case UnAxisDisplayItemType.Figure:
                    text = tempFigure;
                    break;
                case UnAxisDisplayItemType.Angle:
                    text = strAngle;
                    break;
                case UnAxisDisplayItemType.Name:
                    text = strItems;
                    break;
                case UnAxisDisplayItemType.Figure_Percent:
                    text = string.Format("{0}({1})", tempFigure, strPercent);
                    break;
                case UnAxisDisplayItemType.Percent_Name:
                    text = string.Format("{0}({1})", strPercent, strItems);
                    break;
                case UnAxisDisplayItemType.Figure_Name:
                    text = string.Format("{0}({1})", tempFigure, strItems);
                    break;
                case UnAxisDisplayItemType.Angle_Name:
                    text = string.Format("{0}({1})", strAngle, strItems);
                    break;
                default:
                    text = strPercent;
                    break;
            }
            return text;
        }

		private void DrawText(string Figurestr, PointF strPosition0, PointF strPosition, PointF strPosition2, bool IsDisplayFigures, System.Drawing.Font font, Color forecolor, int index)
		{
			if (IsDisplayFigures)
			{
				PointF linePos0 = new PointF();
				PointF linePos = new PointF();
				PointF linePos2 = new PointF();
				PointF linePos3 = new PointF();
				float strWid = g.MeasureString(Figurestr, font).Width;
				if (index % 2 == 0)
				{
					linePos0 = new PointF(strPosition.X + 5, (strPosition.Y + strPosition2.Y) / 2);
				}
				else
				{
					linePos0 = new PointF(strPosition0.X - strWid, (strPosition.Y + strPosition2.Y) / 2);
				}

				if (tempFactor.TextLocation == UnAxisFigureTextLocation.Auto)
				{
					g.DrawString(Figurestr, font, new SolidBrush(forecolor), linePos0);
				}
				else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)
				{
					g.DrawString(Figurestr, font, new SolidBrush(forecolor), linePos0);
				}
				else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)
				{
					if (index % 2 == 0)
					{
						linePos = new PointF(this.tempseries.UnAxisFactor.InnerRectangles.Left, strPosition0.Y - 5);
						linePos2 = new PointF(this.tempseries.UnAxisFactor.InnerRectangles.Left + strWid, strPosition0.Y);
						linePos3 = strPosition0;
					}
					else
					{
						linePos = new PointF(this.tempseries.UnAxisFactor.InnerRectangles.Right - strWid, strPosition.Y - 5);
						linePos2 = new PointF(this.tempseries.UnAxisFactor.InnerRectangles.Right - strWid - 2, strPosition.Y);
						linePos3 = strPosition;
					}
					using (SolidBrush sol = new SolidBrush(forecolor))
					{
						g.DrawString(Figurestr, font, sol, linePos);
					}
					g.SmoothingMode = SmoothingMode.Default;
					if (tempFactor.IsFigureTextLine)
					{
						using (Pen pen = new Pen(forecolor))
						{
							g.DrawLine(pen, linePos2, linePos3);
						}
					}
					g.SmoothingMode = SmoothingMode.AntiAlias;
				}
			}
		}
		#endregion

		#region 图形的基准值计算
		/// <summary>
		/// 计算漏斗图的基准矩形
		/// </summary>
		/// <param name="depth"></param>
		/// <param name="SumAngle"></param>
		/// <returns></returns>
		private System.Drawing.RectangleF GetDynamicRectangle(int depth, float SumAngle)
		{
			// The recommended size is recomputed on every call, so the square follows the current
			// tempFactor.InnerRectangles; tempFactor must already be set.
			SetRecommendSize(tempFactor.InnerRectangles); //设置标准比例
			// The result is a square with side RecommendedHeight - 2*Margins, centred in the inner
			// rectangle. For example, an inner 400 by 300 area at the origin, with
			// RecommendedHeight 200 and Margins 10, gives left 110, top 60 and side 180.
			System.Drawing.RectangleF tempRectangleF = new RectangleF(tempFactor.InnerRectangles.Left + tempFactor.InnerRectangles.Width / 2 - this.RecommendedHeight / 2 + this.Margins,
				tempFactor.InnerRectangles.Top + tempFactor.InnerRectangles.Height / 2 - this.RecommendedHeight / 2 + this.Margins,
				this.RecommendedHeight - this.Margins * 2, this.RecommendedHeight - this.Margins * 2);
			// In 3D the square moves 15 to the right and loses 30 on each side. It stays centred
			// horizontally, but its top is unchanged, so it sits 15 above the vertical centre.
			if (_seriesList.IsShow3D)
			{
				tempRectangleF = new RectangleF(tempFactor.InnerRectangles.Left + tempFactor.InnerRectangles.Width / 2 - this.RecommendedHeight / 2 + this.Margins + 15,
					tempFactor.InnerRectangles.Top + tempFactor.InnerRectangles.Height / 2 - this.RecommendedHeight / 2 + this.Margins,
					this.RecommendedHeight - this.Margins * 2 - 30, this.RecommendedHeight - this.Margins * 2 - 30);
			}
			
			return tempRectangleF;
		}
		
		/// <summary>
		/// 设置标准比例
		/// </summary>
		/// <param name="InnerRectangle"></param>
		public void SetRecommendSize(System.Drawing.RectangleF InnerRectangle)
		{
			// Baisblock 是个二维区域
			if (InnerRectangle.Width >= InnerRectangle.Height)
			{
				// Wide or square area: the height drives the size and the width is 5/3 of it, so a
				// height of 300 gives 500; both values are then reduced by PieForTextArea.
				this.RecommendedWidth = InnerRectangle.Height * 5f / 3 - Figures.PieForTextArea;
				this.RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
			}
			else if (InnerRectangle.Height > InnerRectangle.Width)
			{
				// Tall area: the width drives the size and the height is 3/5 of it, so a width of
				// 500 gives 300 before PieForTextArea is subtracted.
				this.RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
				this.RecommendedHeight = InnerRectangle.Width * 3f / 5 - Figures.PieForTextArea;
			} 
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Releases the pen and brush fields inherited from BaseGraph when they are set.
		/// </summary>
		public override void Dispose()
		{
            if (this.tempOutLinePen != null) this.tempOutLinePen.Dispose();
            if (this.tempPen != null) this.tempPen.Dispose();
            if (this.tempSol != null) this.tempSol.Dispose();
            if (this.tempShadowSol != null) this.tempShadowSol.Dispose();
        }
        #endregion

        /// <summary>
        /// Returns the factor that the last DrawGraph captured from the series.
        /// </summary>
        public UnAxisFactors TempFactor
        {
            get
            {
                return tempFactor;
            }
        }
    }
}
