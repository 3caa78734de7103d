/*
 * Draws a pyramid chart in which each percentage of the series' factor becomes one horizontal
 * band. Bands stack from the base upward: flat trapezoids in 2D, or faceted solids with a shaded
 * side in 3D. DrawGraph first stores the factor and margin in fields, because GetDynamicRectangle
 * and SetRecommendSize read them to size a square plot area. DrawGraph then turns the percentages
 * into cumulative offsets along the base. HelpFunctions maps each offset to points on the two
 * sloping edges, plus depth points in 3D, stored under consecutive integer keys. DrawGraph walks
 * those keys, filling polygons and passing labels (text from GetDisplayName) to DrawText,
 * DarwTextInner or DarwTextOuter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Globalization;

namespace Drarevex.charts
{
    /// <summary>
    /// 棱锥图
    /// </summary>
    sealed class PylamidGraph:BaseGraph, IUnCoordinate
    {
        #region 金字塔上的变量

        /// <summary>
        /// Assigned at the start of DrawGraph and read by every geometry and label helper, so none
        /// of them may run before DrawGraph has set it.
        /// </summary>
        UnAxisFactors tempFactor;
        /// <summary>
        /// Set by SetRecommendSize; only RecommendedHeight feeds the plot rectangle built in
        /// GetDynamicRectangle.
        /// </summary>
        float RecommendedWidth;
        float RecommendedHeight;
        /// <summary>
        /// Inset applied on every side of the plot square; copied from the series list in DrawGraph
        /// before any rectangle is computed.
        /// </summary>
        float Margins;
        #endregion

        #region override 方法
        /// <summary>
        /// A pyramid has no axes, so it reports the uncoordinated type and, below, no direction.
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
        /// Builds the band offsets, asks HelpFunctions for the edge points, and draws one band per
        /// even key (2D) or per fourth key (3D), drawing on the shared Graphics and returning it.
        /// </summary>
        public override  System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            PointF[] point;

            // Both fields must be assigned before GetDynamicRectangle is called, since it reads
            // the factor's inner rectangle and the margin.
            tempFactor = tempseries.UnAxisFactor;
            Margins = _seriesList.Margin;
            RectangleF tempRectangle = GetDynamicRectangle(0, 0);

            // Apex of the pyramid at the top centre of the square; it is appended to the point
            // list twice further down.
            PointF PointPerSpecify = new PointF(tempRectangle.Left + tempRectangle.Width / 2, tempRectangle.Top);
            PointF lefttemp = new PointF(tempRectangle.Left, tempRectangle.Bottom);
            PointF righttemp = new PointF(tempRectangle.Right, tempRectangle.Bottom);
            float[] sectionPer = new float[tempFactor.Percentages.Count];
            float[] sectionValues = new float[tempFactor.Percentages.Count];
            float SumValues = 0;
            SortedList<int, PointF> tempList = new SortedList<int, PointF>();

            IEnumerator<float> percentage = (IEnumerator<float>)tempFactor.Percentages.GetEnumerator();
            int ValuesIndex;
            for (int i = 0; i < tempFactor.Percentages.Count; i++)
            {
                if (percentage.MoveNext())
                {
                    float per = percentage.Current;
                    // A band's share of half the base width, because the x offset from the base
                    // corner to the apex spans Width/2. With Width 200 and 30%, the value is
                    // 200/2*30/100 = 30.
                    float value = tempRectangle.Width / 2 * per / 100;
                    sectionValues.SetValue(value, i);

                }
            }
            // Exclusive prefix sums give each band's starting offset from the base corner. For
            // values 50, 30, 20 this yields 0, 50, 80, so the first percentage is the bottom band.
            for (int i = 0; i < sectionValues.Length; i++)
            {
                if (i == 0)
                {
                    sectionPer.SetValue(0, i);
                }
                else
                {
                    SumValues += sectionValues[i - 1];
                    sectionPer.SetValue(SumValues, i);
                }
            }
            tempList = HelpFunctions(sectionPer);
            ValuesIndex = 0;
            // The apex is added twice so the top band's upper edge collapses to a point. In 2D its
            // key+2 and key+3 resolve to the apex; in 3D its key+4 and key+5 do. The keys are the
            // current counts, so they follow the last HelpFunctions key.
            tempList.Add(tempList.Count, PointPerSpecify);
            tempList.Add(tempList.Count, PointPerSpecify);
            foreach (KeyValuePair<int, PointF> item in tempList)
            {
                int key = item.Key;
                if (_seriesList.IsShow3D)
                {
                    // In 3D each band owns four consecutive keys (left, middle, right, back
                    // point), so only multiples of four start a band. The item count bounds the
                    // band index.
                    if (key % 4 == 0 && key / 4 < tempseries.items.Count)
                    {
                        ValuesIndex = key / 4;
                        this.Colors = new GraphColor(tempseries.items[ValuesIndex].ItemColor, tempseries.Transparency, ValuesIndex, _seriesList.PaletteType);
                        Color FigureTextForeColor = tempseries.items[ValuesIndex].Label.ForeColor;
                        if (FigureTextForeColor == Color.Empty)
                        {
                            FigureTextForeColor = Colors.GraphColorItems.OutLineColor;
                        }
                        this.tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                        string displayDisplayName = GetDisplayName(ValuesIndex);
                        try
                        {
                            // Points 1 to 4 are this band's lower parallelogram; points 5 to 7 are
                            // the left, middle and right points of the next level up.
                            PointF plist1 = item.Value;
                            PointF plist2 = tempList[key + 1];
                            PointF plist3 = tempList[key + 2];
                            PointF plist4 = tempList[key + 3];
                            PointF plist5 = tempList[key + 4];
                            PointF plist6 = tempList[key + 5];
                            PointF plist7 = tempList[key + 6];
                            // point is the front-left face, point3Top the right face filled with
                            // the shadow brush, and point3Bottom the band's lower cross-section.
                            point = new PointF[] { plist1, plist2, plist6, plist5 };
                            PointF[] point3Top = new PointF[] { plist2, plist3, plist7, plist6 };
                            PointF[] point3Bottom = new PointF[] { plist1, plist2, plist3, plist4 };

                            // The cross-section is drawn first so the front and right faces,
                            // painted afterwards, cover it where they overlap.
                            g.DrawPolygon(tempOutLinePen, point3Bottom);
                           g.FillPolygon(tempSol, point3Bottom);
                            g.DrawPolygon(tempOutLinePen, point);

                            g.FillPolygon(tempSol, point);
                            g.DrawPolygon(tempOutLinePen, point3Top);
                            g.FillPolygon(tempShadowSol, point3Top);
                            // Passes the band's left, right and back points, which DrawText uses
                            // to place the label beside the band.
                            DrawText(displayDisplayName, plist1, plist3, plist4, tempseries.items[ValuesIndex].IsShowFigureText, tempseries.items[ValuesIndex].Label.Font, FigureTextForeColor, ValuesIndex);
                        }
                        catch
                        {
                            // Reached for the top band: its key+6 does not exist because only two
                            // apex entries follow, so the lookup throws before anything is drawn.
                            // The band is then drawn as a tip with the apex as point 5.
                            try
                            {
                                PointF plist1 = item.Value;
                                PointF plist2 = tempList[key + 1];
                                PointF plist3 = tempList[key + 2];
                                PointF plist4 = tempList[key + 3];
                                PointF plist5 = tempList[key + 4];


                                point = new PointF[] { plist1, plist2, plist3, plist4 };
                                PointF[] point3_1 = new PointF[] { plist1, plist2, plist5 };
                                PointF[] point3_2 = new PointF[] { plist2, plist3, plist5 };
                                // The lower cross-section of the tip is drawn only when this is
                                // not the last percentage.
                                if (ValuesIndex < tempseries.UnAxisFactor.Percentages.Count - 1)
                                {
                                    g.DrawPolygon(tempOutLinePen, point);
                                    g.FillPolygon(tempSol, point);
                                }
                                g.DrawPolygon(tempOutLinePen, point3_1);
                                g.FillPolygon(tempSol, point3_1);
                                g.DrawPolygon(tempOutLinePen, point3_2);
                                g.FillPolygon(tempShadowSol, point3_2);
                                DrawText(displayDisplayName, plist1, plist3, plist4, tempseries.items[ValuesIndex].IsShowFigureText, tempseries.items[ValuesIndex].Label.Font, FigureTextForeColor, ValuesIndex);
                            }
                            catch { }


                        }
                        ValuesIndex++;
                    }
                }
                else //两维
                {
                    try
                    {
                        // In 2D, even keys hold left points and odd keys right points, so only
                        // even keys start a band. The apex entries also pass this test, but their
                        // key+2 lookup throws and the catch skips them.
                        if (key % 2 == 0)
                        {
                            PointF plist1 = item.Value;
                            PointF plist2 = tempList[key + 1];
                            PointF plist3 = tempList[key + 2];
                            PointF plist4 = tempList[key + 3];
                            // Polygon order lower-left, lower-right, upper-right, upper-left keeps
                            // the outline from crossing itself.
                            point = new PointF[] { plist1, plist2, plist4,plist3 };
                            ValuesIndex = key / 2;
                            this.Colors = new GraphColor(tempseries.items[ValuesIndex].ItemColor, tempseries.Transparency, ValuesIndex, _seriesList.PaletteType);

                            this.tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                            // A 4-pixel white stroke drawn under the outline leaves a visible gap
                            // between neighbouring bands. The fill painted afterwards covers the
                            // inner half of both strokes.
                            g.DrawPolygon(new Pen(Color.White, 4), point);
                            g.DrawPolygon(tempOutLinePen, point);
                            g.FillPolygon(tempSol, point);
                            string tempPercentagestr = tempFactor.Percentages[ValuesIndex].ToString();

                            // Percentages with a fraction are rounded to two decimals before the
                            // label tests below compare them.
                            if (tempPercentagestr.IndexOf('.') > -1)
                            {
                                tempPercentagestr = ChartUtility.GetRound(float.Parse(tempPercentagestr), 2).ToString();

                            }

                            // Bands at zero percent or below get no label.
                            if (((tempseries.items[ValuesIndex].IsShowFigureText) && (float.Parse(tempPercentagestr) > 0)))
                            {
                                // The text box starts at the band's upper-left corner. Its width
                                // is the top edge and its height is the band's vertical extent;
                                // for the top band the width is zero because both upper points are
                                // the apex.
                                RectangleF TextRectangle = new RectangleF(point[3], new SizeF(point[2].X - point[3].X, point[0].Y - point[3].Y));
                                Color FigureTextForeColor = tempseries.items[ValuesIndex].Label.ForeColor;
                                if (FigureTextForeColor == Color.Empty)
                                {
                                    FigureTextForeColor = Colors.GraphColorItems.OutLineColor;
                                }
                                string displayDisplayName = GetDisplayName(ValuesIndex);
                                float width = g.MeasureString(displayDisplayName, tempseries.items[ValuesIndex].Label.Font).Width;
                                float height = g.MeasureString(displayDisplayName, tempseries.items[ValuesIndex].Label.Font).Height;

                                // A label is moved outside only when the band is both thin (too
                                // short or too narrow) and below the minimum percentage. A small
                                // box alone does not move it.
                                bool IsInnerText = (TextRectangle.Height < Figures.PylamidMinTextHeight && float.Parse(tempPercentagestr) < Figures.PylamidMinPercent) || (TextRectangle.Width < Figures.PylamidMinTextwidth && float.Parse(tempPercentagestr) < Figures.PylamidMinPercent);
                                // Location value 0 lets the size test above choose the placement;
                                // the other values force inner or outer.
                                if (((int)tempFactor.TextLocation) == 0)
                                {
                                    if (IsInnerText == true)//内部绘制不下
                                    {
                                        DarwTextOuter(displayDisplayName, FigureTextForeColor, TextRectangle, ValuesIndex, width, height, plist1, plist2, plist3, plist4);
                                    }
                                    else
                                    {
                                        DarwTextInner(displayDisplayName, FigureTextForeColor, TextRectangle, ValuesIndex, width,height);
                                    }
                                }
                                else
                                {
                                    if (tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)
                                    {
                                        DarwTextInner(displayDisplayName, FigureTextForeColor, TextRectangle, ValuesIndex, width, height);
                                    }
                                    else
                                        if (tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)
                                        {
                                            DarwTextOuter(displayDisplayName, FigureTextForeColor, TextRectangle, ValuesIndex, width, height, plist1, plist2, plist3, plist4);
                                        }
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
            }
            return g;
        }
        #endregion

        #region 显示文本

        /// <summary>
        /// 在区域内部居中绘制文本
        /// </summary>
        /// <param name="TextRec"></param>
        /// <param name="CurColorIdx"></param>
        private void DarwTextInner(string displayname, Color Forecolor, RectangleF TextRec, int CurColorIdx, float width, float height)
        {
            using (SolidBrush darwbrush = new SolidBrush(Forecolor))
            {
                // Centres the measured text in the band's box using the width and height measured
                // by the caller.
                g.DrawString(displayname, tempseries.items[CurColorIdx].Label.Font, darwbrush, new PointF(TextRec.Left + TextRec.Width / 2 - width / 2, TextRec.Top + TextRec.Height / 2 - height / 2));
            }
        }

        /// <summary>
        /// 在区域外部绘制文本及引线
        /// </summary>
        /// <param name="TextRec"></param>
        /// <param name="CurColorIdx"></param>
        private void DarwTextOuter(string displayname, Color Forecolor, RectangleF TextRec, int CurColorIdx, float width, float height, PointF po1, PointF po2, PointF po3, PointF po4)
        {

            // Text sits centred horizontally and on the bottom of its 20-pixel box, with an
            // ellipsis when it does not fit.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.Trimming = StringTrimming.EllipsisCharacter;
            drawFormat.LineAlignment = StringAlignment.Far;
            drawFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

            PointF endPt, middlePt2;
            RectangleF Outer;
            PointF OutedrawPt;
            // Labels alternate sides by band index: even bands go left from the upper-left corner
            // (po3), odd bands go right from the upper-right corner (po4).
            if (CurColorIdx % 2 == 0)
            {
                endPt = new PointF(po3.X + 3, po3.Y + TextRec.Height / 2 + 3);
                middlePt2 = new PointF(po3.X, po3.Y + TextRec.Height / 2);

                // The label box hugs the left edge of the inner rectangle, one text width wide and
                // 20 high, centred 10 above and below the leader line.
                Outer = new RectangleF(tempFactor.InnerRectangles.Left, middlePt2.Y - 10, width, 20);
                OutedrawPt = new PointF(Outer.Right, TextRec.Top + TextRec.Height / 2);
            }
            else
            {
                endPt = new PointF(po4.X - 3, po4.Y + TextRec.Height / 2 + 3);
                middlePt2 = new PointF(po4.X, po4.Y + TextRec.Height / 2);

                Outer = new RectangleF(tempFactor.InnerRectangles.Right - width, middlePt2.Y - 10, width, 20);
                OutedrawPt = new PointF(Outer.Left, TextRec.Top + TextRec.Height / 2);
            }
            using (SolidBrush darwbrush = new SolidBrush(Forecolor))
            {
                g.DrawString(displayname, tempseries.items[CurColorIdx].Label.Font, darwbrush, Outer, drawFormat);
            }
            // Leader lines are drawn without anti-aliasing; afterwards the Graphics is left in
            // AntiAlias mode whatever its previous mode was.
            g.SmoothingMode = SmoothingMode.Default;
            if (tempFactor.IsFigureTextLine)
            {
                g.DrawLine(new Pen(Forecolor, 0.2f), middlePt2, endPt);
                g.DrawLine(new Pen(Forecolor, 0.2f), middlePt2, OutedrawPt);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;


        }
        #endregion

        #region 求表象函数
        /// <summary>
        /// Maps each base offset to points on the pyramid's sloping edges. Per offset it adds left
        /// then right in 2D, or left, middle, right, back in 3D, under keys counting up from 0, so
        /// DrawGraph can reach a neighbour with key plus a fixed step.
        /// </summary>
        SortedList<int, PointF> HelpFunctions(float[] values)
        {
            RectangleF tempRectangle = GetDynamicRectangle(0, 0);
            PointF PointPerSpecify = new PointF(tempRectangle.Width / 2, tempRectangle.Top);
            PointF lefttemp = new PointF(tempRectangle.Left, tempRectangle.Bottom);
            PointF righttemp = new PointF(tempRectangle.Right, tempRectangle.Bottom);


            SortedList<int, PointF> list = new SortedList<int, PointF>();
            int number = values.Length;
            int ItemIndex = 0;
            PointF pleft = new PointF();
            PointF pright = new PointF();
            PointF pmiddle = new PointF();

            for (int i = 0; i < number; i++)
            {
                // Both points lie at height 2·H·v/W above the bottom. For a 200 by 200 square with
                // Left 0 and Bottom 200, v = 50 gives pleft (50, 100) and pright (150, 100); v =
                // 100 gives the apex (100, 0).
                pleft = new PointF(tempRectangle.Left + values[i], tempRectangle.Bottom - (float)GetFunctionValP(values[i]));
                pright = new PointF(tempRectangle.Right - values[i], tempRectangle.Bottom - (float)GetFunctionValM(tempRectangle.Width - values[i]));
                list.Add(ItemIndex, pleft);
                ItemIndex++;
                if (_seriesList.IsShow3D)
                {
                    // Solves for the x of the front depth point on a steeper line. For a 200 by
                    // 200 square with v = 0: b2 = 200/4.5 ≈ 44.4 and MiddleY ≈ -22.2, so the point
                    // sits 22.2 below the base. At v = 100 it meets the apex.
                    double rectWidth = tempRectangle.Width, rectHeight = tempRectangle.Height, val1_X = values[i], val1_Y = GetFunctionValP(values[i]);
                    double k1 = 4 * rectHeight / rectWidth, b1 = (-1) * rectWidth, k2 = (-1) * rectWidth / (2 * rectHeight), b2 = (rectWidth * val1_X / (2 * rectHeight) + val1_Y - b1) / (k1 - k2);

                    double MiddleY_3D = GetFunctionVal3DMiddle(b2);
                    pmiddle = new PointF(tempRectangle.Left + (float)b2, tempRectangle.Bottom - (float)MiddleY_3D);

                    list.Add(ItemIndex, pmiddle);
                    ItemIndex++;
                }
                list.Add(ItemIndex, pright);
                ItemIndex++;
                if (_seriesList.IsShow3D)
                {
                    // Completes a parallelogram with pleft, pmiddle and pright by shifting pright
                    // back by the pleft-to-pmiddle step, giving the hidden back corner of the
                    // cross-section.
                    PointF lastAppendPt = new PointF(pright.X - (pmiddle.X - pleft.X), pright.Y - (pmiddle.Y - pleft.Y));
                    list.Add(ItemIndex, lastAppendPt);
                    ItemIndex++;
                }
            }
            return list;
        }

        /// <summary>
        /// Left edge: height rises from 0 at the base corner to 2H at x = W, so it reaches H at the
        /// apex x of W/2.
        /// </summary>
        double GetFunctionValP(double xVal)
        {
            RectangleF tempRectangle = GetDynamicRectangle(0, 0);

            return xVal * (2 * tempRectangle.Height) / tempRectangle.Width;
        }

        /// <summary>
        /// Right edge as a function of distance from the left side: 2H at x = 0 and falling to H at
        /// x = W/2. Called with W - v, it returns the same height as GetFunctionValP(v).
        /// </summary>
        double GetFunctionValM(double xVal)
        {
            RectangleF tempRectangle = GetDynamicRectangle(0, 0);
            return -1d * xVal * (2 * tempRectangle.Height) / tempRectangle.Width + 2 * tempRectangle.Height;

        }

        /// <summary>
        /// Line with slope 4H/W and intercept -H that gives the height of the 3D front point for
        /// the x found in HelpFunctions.
        /// </summary>
        double GetFunctionVal3DMiddle(double xVal)
        {
            RectangleF tempRectangle = GetDynamicRectangle(0, 0);
            double kVal = 4 * tempRectangle.Height / tempRectangle.Width;
            double BVal = -1 * tempRectangle.Height;
            return xVal * kVal + BVal;

        }


        #endregion

        #region 辅助方法
        /// <summary>
        /// 获取切片的名称
        /// </summary>
        /// <returns></returns>
        private string GetDisplayName(int index)
        {
            string retstr = String.Empty;
            string Format = String.Empty;

            // int.MinValue marks that no decimal count was set, so the bare number format is used;
            // otherwise the count is appended to it.
            if (tempFactor.Decimalpoint == int.MinValue)
            {
                Format = ChartUtility.GetFigureFormatString(FigureFormat.Number);

            }
            else
            {
                Format = ChartUtility.GetFigureFormatString(FigureFormat.Number) + tempFactor.Decimalpoint.ToString();
            }

            // All four texts are built every call and formatted with the culture named by the
            // factor's axis. The percent gets a percent sign and the angle a trailing suffix
            // character.
            string tempPercent = tempFactor.Percentages[index].ToString(Format, new CultureInfo(tempFactor.Axis.CultureInfo.Name)) + "%";
            string tempItemName = tempFactor.ItemNames[index].ToString();
            string tempFigureValue = tempFactor.PieFigures[index].ToString(Format, new CultureInfo(tempFactor.Axis.CultureInfo.Name));
            string tempAngle = tempFactor.Angles[index].ToString(Format, new CultureInfo(tempFactor.Axis.CultureInfo.Name)) + "。";

            // Combined types produce "first(second)", for example "120(30%)" for Figure_Percent.
            // Any unlisted type falls back to the percent text.
            switch (tempFactor.UnAxisDisplayItemType)
            {
                case UnAxisDisplayItemType.Percent:
                    {
                        retstr = tempPercent;
                        break;

                    }
                case UnAxisDisplayItemType.Figure:
                    {
                        retstr = tempFigureValue;
                        break;

                    }
                case UnAxisDisplayItemType.Angle:
                    {
                        retstr = tempAngle;
                        break;

                    }
                case UnAxisDisplayItemType.Name:
                    {
                        retstr = tempItemName;
                        break;

                    }
                case UnAxisDisplayItemType.Figure_Percent:
                    {
                        retstr = string.Format("{0}({1})", tempFigureValue, tempPercent);
                        break;

                    }
                case UnAxisDisplayItemType.Percent_Name:
                    {
                        retstr = string.Format("{0}({1})", tempPercent, tempItemName);
                        break;

                    }
                case UnAxisDisplayItemType.Figure_Name:
                    {
                        retstr = string.Format("{0}({1})", tempFigureValue, tempItemName);
                        break;

                    }
                case UnAxisDisplayItemType.Angle_Name:
                    {
                        retstr = string.Format("{0}({1})", tempAngle, tempItemName);
                        break;

                    }
                default:
                    {
                        retstr = tempPercent;
                        break;

                    }


            }
            return retstr;

        }

        /// <summary>
        /// Places 3D band labels only when the item allows them. Inner and automatic placement put
        /// the text beside the band; outer placement moves it to the inner rectangle's edge, with
        /// an optional leader line back to the band corner.
        /// </summary>
        private void DrawText(string Figurestr, PointF strPosition0, PointF strPosition, PointF strPosition2, bool IsDisplayFigures, Font font, Color forecolor, int index)
        {
            if (IsDisplayFigures)
            {
                PointF FigureTextPoint = new PointF();
                PointF lineStartPoint = new PointF();
                PointF lineEndPoint = new PointF();
                PointF outdrawPoint = new PointF();
                float Width = g.MeasureString(Figurestr, font).Width;
                // Even bands label to the right of the right point, 5 pixels away; odd bands end
                // at the left point. Vertically the text sits midway between the right and back
                // points.
                if (index % 2 == 0) //+
                {
                    FigureTextPoint = new PointF(strPosition.X + 5, (strPosition.Y + strPosition2.Y) / 2);
                }
                else
                {
                    FigureTextPoint = new PointF(strPosition0.X - Width, (strPosition.Y + strPosition2.Y) / 2);
                }

                if (((int)tempFactor.TextLocation) == 0)
                {
                    g.DrawString(Figurestr, font, new SolidBrush(forecolor), FigureTextPoint);
                }
                else
                {
                    if (tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)
                    {
                        g.DrawString(Figurestr, font, new SolidBrush(forecolor), FigureTextPoint);
                    }
                    else
                        if (tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)
                        {
                            // Outer labels also alternate sides. Even bands align to the inner
                            // rectangle's left edge and point at the band's left corner; odd bands
                            // align to the right edge and point at its right corner.
                            if (index % 2 == 0) //+
                            {
                                lineStartPoint = new PointF(tempseries.UnAxisFactor.InnerRectangles.Left, strPosition0.Y - 5);
                                lineEndPoint = new PointF(tempseries.UnAxisFactor.InnerRectangles.Left + Width, strPosition0.Y);
                                outdrawPoint = strPosition0;
                            }
                            else
                            {
                                lineStartPoint = new PointF(tempseries.UnAxisFactor.InnerRectangles.Right - Width, strPosition.Y - 5);
                                lineEndPoint = new PointF(tempseries.UnAxisFactor.InnerRectangles.Right - Width - 2, strPosition.Y);
                                outdrawPoint = strPosition;
                            }

                            using (SolidBrush darwbrush = new SolidBrush(forecolor))
                            {
                                g.DrawString(Figurestr, font, darwbrush, lineStartPoint);
                            }
                            g.SmoothingMode = SmoothingMode.Default;
                            if (tempFactor.IsFigureTextLine)
                            {
                                using (Pen tempPen = new Pen(forecolor))
                                {
                                    g.DrawLine(tempPen, lineEndPoint, outdrawPoint);
                                }
                            }
                            g.SmoothingMode = SmoothingMode.AntiAlias;


                        }

                }
            }
        }

        #endregion
        /// <summary>
        /// Square plot area centred in the factor's inner rectangle. The side is RecommendedHeight
        /// minus both margins; for a 400 by 300 inner rectangle with text reserve T and margin 10,
        /// the side is 300 - T - 20. It depends on fields set by DrawGraph.
        /// </summary>
        private RectangleF GetDynamicRectangle(int depth, float SumAngle)
        {
            SetRecommendSize(tempFactor.InnerRectangles);

            RectangleF retRect;

            retRect = new RectangleF(
                tempFactor.InnerRectangles.Left + tempFactor.InnerRectangles.Width / 2 - RecommendedHeight / 2 + Margins,
                tempFactor.InnerRectangles.Top + tempFactor.InnerRectangles.Height / 2 - RecommendedHeight / 2 + Margins,
                RecommendedHeight - Margins * 2, RecommendedHeight - Margins * 2);

            // 3D shifts the square 15 right and shrinks it by 30 to leave room for the depth
            // faces, keeping the top edge where it was.
            if (_seriesList.IsShow3D)
            {
                retRect = new RectangleF(tempFactor.InnerRectangles.Left + tempFactor.InnerRectangles.Width / 2 - RecommendedHeight / 2 + Margins + 15,
                 tempFactor.InnerRectangles.Top + tempFactor.InnerRectangles.Height / 2 - RecommendedHeight / 2 + Margins,
                 RecommendedHeight - Margins * 2 - 30, RecommendedHeight - Margins * 2 - 30);

            }
            return retRect;
        }
        /// <summary>
        /// 推荐缩放大小
        /// </summary>
        /// <param name="InnerRectangle"></param>
        public void SetRecommendSize(RectangleF InnerRectangle)
        {
            // Landscape or square areas size from the height; portrait areas size from the width,
            // with height at two thirds of it. Both results leave the text reserve free.
            if (InnerRectangle.Width >= InnerRectangle.Height)
            {
                RecommendedWidth = InnerRectangle.Height * 6 / 4 - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
                return;
            }
            if (InnerRectangle.Height > InnerRectangle.Width)
            {
                RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Width * 4 / 6 - Figures.PieForTextArea;
                return;
            }


        }


        #region 释放资源
        /// <summary>
        /// Releases the pen and brush objects the shared fields hold at the time of the call, which
        /// are those created for the last band drawn.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if (tempPen != null)
            {
                tempPen.Dispose();
            }
            if (tempSol != null)
            {
                tempSol.Dispose();
            }
            if (tempShadowSol != null)
            {
                tempShadowSol.Dispose();
            }
        }
        #endregion
        /// <summary>
        /// 临时数据
        /// </summary>
        public UnAxisFactors TempFactor
        {
            // Null until DrawGraph has run; afterwards returns the factor of the series last
            // drawn.
            get { return this.tempFactor; }
        }
    }
}
