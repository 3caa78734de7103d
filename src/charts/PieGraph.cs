/*
 * Draws a pie chart onto the inherited Graphics g from the series' precomputed UnAxisFactors:
 * slice sweep angles, percentages, names, figures and the bounding InnerRectangles. DrawGraph
 * takes either the 3D path, which stacks piedep copies of the pie shifted one pixel per layer, or
 * the flat path, which draws an optional drop shadow and then fills each slice in one of three
 * styles. After all slices are drawn, a second pass over the items draws their labels through
 * DrawStringFigures, which places text inside the slice or hands it to DrawTextOuter for placement
 * at the chart edge. Every slice rectangle comes from GetDynamicRectangle, which reads the Margins
 * and piedep fields set by DrawGraph and calls SetRecommendSize first. Pens and brushes left in
 * the inherited fields are released by Dispose.
 */
namespace Drarevex.charts
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;

    internal sealed class PieGraph : BaseGraph, IUnCoordinate
    {
        /// <summary>
        /// Set at the start of DrawGraph and read by every helper and by TempFactor, so it is null
        /// until DrawGraph has run.
        /// </summary>
        private UnAxisFactors tempFactor;
        /// <summary>
        /// Written by SetRecommendSize on every GetDynamicRectangle call, so it always reflects the
        /// rectangle passed to that call.
        /// </summary>
        private float RecommendedWidth;
        private float RecommendedHeight;
        /// <summary>
        /// Copied from the series list margin in DrawGraph and subtracted on both sides of every
        /// slice rectangle.
        /// </summary>
        private float Margins;
        /// <summary>
        /// Number of stacked layers on the 3D path. It stays 0 on the flat path, and
        /// GetDynamicRectangle uses piedep / 2 with integer division in its vertical offset.
        /// </summary>
        private int piedep = 0;
        /// <summary>
        /// A pie has no axes, so it reports the un-coordinate type here and no direction below.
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
        /// Renders the whole pie onto g and returns that same Graphics. The slice count comes from
        /// tempFactor.Angles, and items are indexed in parallel with it.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = tempseries.UnAxisFactor;
            Margins = _seriesList.Margin;
            PointF pt;
            pt = new PointF();
            // Number of slices. Each loop below indexes Angles, items and the label arrays with
            // the same i.
            int j = tempFactor.Angles.Count;
            float CurrentAngle = 0;
            float DisplayAngle = 0;

            RectangleF rf;
            rf = new RectangleF();
            // Copy of the sweep angles for the label passes, which read the sweep of slice i from
            // here as AngleForText[i].
            float[] AngleForText = new float[tempFactor.Angles.Count];
            IEnumerator<float> Anglenumerator = tempFactor.Angles.GetEnumerator();
            for (int i = 0; i < tempFactor.Angles.Count; i++)
            {
                if (Anglenumerator.MoveNext())
                {
                    float values = Anglenumerator.Current;
                    AngleForText.SetValue((float)values, i);

                }
            }
            // 3D path: layer k is drawn with its rectangle shifted up by k pixels. Example with
            // piedep 3: the vertical offset term piedep / 2 - depth is +1 for k = 0 and -1 for k =
            // 2, so the top layer sits 2 pixels above the bottom one.
            if (_seriesList.IsShow3D)
            {
                piedep = tempFactor.Pie3DDepth;
                for (int k = 0; k < piedep; k++)
                {
                    // Each layer restarts at 0 degrees so that the slices of every layer line up.
                    CurrentAngle = 0;
                    for (int i = 0; i < j; i++)
                    {
                        // The colour set is built per slice from the item colour, the series
                        // transparency, the slice index and the palette type. The pen and brush
                        // fields are reassigned on every slice.
                        Colors = new GraphColor(tempseries.items[i].ItemColor, tempseries.Transparency, i, _seriesList.PaletteType);

                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        tempPen = new Pen(Colors.GraphColorItems.MainColor);
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                        try
                        {
                            // Slice i starts at the sum of the sweeps before it, measured
                            // clockwise from the positive x-axis as in GDI+. Example: sweeps 90,
                            // 180, 90 give start angles 0, 90 and 270.
                            if (i != 0)
                            {
                                CurrentAngle = CurrentAngle + (float)tempFactor.Angles[i - 1];

                            }

                            // The item's Lengh is passed as size, which shrinks the rectangle when
                            // it is positive and smaller than the recommended dimensions.
                            rf = GetDynamicRectangle(tempFactor.InnerRectangles, k, (float)tempseries.items[i].Lengh, CurrentAngle);

                            #region 2d
                            // Only the bottom layer (filled with the shadow colour) and the top
                            // layer (filled with the main colour) are filled. Layers in between
                            // are outlined with the shadow pen only, which builds up the side
                            // wall.
                            if (k == piedep - 1 || k == 0)
                            {
                                g.DrawPie(tempOutLinePen, rf, CurrentAngle, (float)tempFactor.Angles[i]);

                                if (k == 0)
                                {
                                    g.FillPie(tempShadowSol, rf.X, rf.Y, rf.Width, rf.Height, CurrentAngle, (float)tempFactor.Angles[i]);
                                }
                                else
                                {
                                    g.FillPie(tempSol, rf.X, rf.Y, rf.Width, rf.Height, CurrentAngle, (float)tempFactor.Angles[i]);
                                }



                            }
                            else
                            {
                                g.DrawPie(tempShadowPen, rf, CurrentAngle, (float)tempFactor.Angles[i]);
                            }
                            #endregion

                        }
                        catch { }
                    }
                }


                // Labels are drawn only after every layer is finished, so no later slice covers
                // them. They use the top layer's rectangle (depth piedep - 1).
                CurrentAngle = 0;
                for (int i = 0; i < j; i++)
                {
                    Colors = new GraphColor(tempseries.items[i].ItemColor, tempseries.Transparency, i, _seriesList.PaletteType);
                    // When a label has no fore colour set, it falls back to the slice's outline
                    // colour.
                    Color TextColor = tempseries.items[i].Label.ForeColor == Color.Empty ? Colors.GraphColorItems.OutLineColor : tempseries.items[i].Label.ForeColor;
                    try
                    {
                        if (i != 0)
                        {
                            CurrentAngle = CurrentAngle + (float)tempFactor.Angles[i - 1];

                        }



                        rf = GetDynamicRectangle(tempFactor.InnerRectangles, piedep - 1, (float)tempseries.items[i].Lengh, CurrentAngle);

                        if (tempseries.items[i].IsShowFigureText)
                        {
                            g = DrawStringFigures(rf, CurrentAngle, AngleForText[i], i, g, _seriesList.IsShow3D, TextColor, Colors.GraphColorItems.ShadowColor);
                        }

                    }
                    catch { }

                }


            }
            else
            {
                // The rectangle for item 0 serves as the shadow ellipse for the whole pie, because
                // in flat mode the size only shrinks the rectangle evenly around the centre.
                rf = GetDynamicRectangle(tempFactor.InnerRectangles, 0, (float)tempseries.items[0].Lengh, 0);

                #region Shadow

                if (tempseries.UnAxisFactor.IsShadow)
                {
                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(100, Color.Black)))
                    {

                        // The shadow is the same ellipse offset 3 pixels right and down, filled
                        // with semi-transparent black under all the slices.
                        RectangleF rfSubRec = new RectangleF(rf.X + 3, rf.Y + 3, rf.Width, rf.Height);
                        g.FillEllipse(sb, rfSubRec);
                    }
                }
                #endregion


                for (int i = 0; i < j; i++)
                {
                    Colors = new GraphColor(tempseries.items[i].ItemColor, tempseries.Transparency, i, _seriesList.PaletteType);

                    tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                    tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                    tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                    if (i != 0)
                    {
                        CurrentAngle = CurrentAngle + (float)tempFactor.Angles[i - 1];
                    }
                    // DisplayAngle is the bisector of the slice. Example: with sweeps 90 and 180,
                    // slice 0 gives 45 and slice 1 gives 90 + 90 = 180.
                    if (i == 0)
                    {
                        DisplayAngle = (float)tempFactor.Angles[0] / 2;
                    }
                    else
                    {
                        DisplayAngle = CurrentAngle + (float)tempFactor.Angles[i] / 2;
                    }

                    rf = GetDynamicRectangle(tempFactor.InnerRectangles, 0, (float)tempseries.items[i].Lengh, CurrentAngle);

                    double wl = rf.Width;
                    double HL = rf.Height;
                    // L is the distance from the centre to the ellipse edge along DisplayAngle,
                    // that is w·h / (2·sqrt(w²sin² + h²cos²)). Example: for a 200×200 circle, L =
                    // 40000 / sqrt(40000·4) = 100, the radius.
                    double L = wl * HL / Math.Sqrt((Math.Pow(wl, 2) * Math.Pow(Math.Sin(DisplayAngle * Math.PI / 180), 2) + Math.Pow(HL, 2) * Math.Pow(Math.Cos(DisplayAngle * Math.PI / 180), 2)) * 2d * 2);





                    // Centre of the slice rectangle, the origin for the bisector point computed
                    // below.
                    PointF OP = new PointF(rf.Left + rf.Width / 2, rf.Top + rf.Height / 2);

                    try
                    {



                        // Two-dimension style: a white-to-main-colour linear gradient, angled at
                        // the slice start and shaped by the four-point blend, fills the slice. The
                        // slice is then outlined, and a smaller translucent white pie is laid over
                        // it.
                        if (tempFactor.PieTypes == PieType.TwoDemention)
                        {
                            GraphicsPath AngleShadePath = new GraphicsPath(FillMode.Alternate);;
                            AngleShadePath.AddPie(rf.X, rf.Y, rf.Width, rf.Height, CurrentAngle, (float)tempFactor.Angles[i]);

                            float[] factors ={0.8F, 0.4F, 0.7F, 0.9F};
                            float[] positions ={ 0.0F, 0.2F, 0.6F, 1.0F };
                            Blend objBlend = new Blend();
                            objBlend.Factors = factors;
                            objBlend.Positions = positions;
                            LinearGradientBrush bra = new LinearGradientBrush(rf, Color.White, Colors.GraphColorItems.MainColor, CurrentAngle);
                            bra.Blend = objBlend;

                            g.FillPie(bra, rf.X, rf.Y, rf.Width, rf.Height, CurrentAngle, (float)tempFactor.Angles[i]);

                            // An empty series line colour means the palette outline pen is used.
                            // Otherwise a pen is built from the series line width, dash and cap
                            // settings.
                            if (tempseries.Line.LineColor == Color.Empty)
                            {
                                g.DrawPie(tempOutLinePen, rf, CurrentAngle, (float)tempFactor.Angles[i]);
                            }
                            else
                            {
                                using (Pen lineStyle = new Pen(tempseries.Line.LineColor))
                                {

                                    lineStyle.Width = tempseries.Line.LineWidth;
                                    lineStyle.DashCap = tempseries.Line.DashCap;
                                    lineStyle.DashStyle = tempseries.Line.DashStyle;
                                    lineStyle.EndCap = tempseries.Line.EndCap;
                                    g.DrawPie(lineStyle, rf, CurrentAngle, (float)tempFactor.Angles[i]);
                                }

                            }


                            #region 过滤色

                            // Inflate(-10, -10) takes 10 pixels off each side, so the overlay pie
                            // is 20 pixels narrower and shorter than the slice.
                            rf.Inflate(-10, -10);
                            using (SolidBrush sb = new SolidBrush(Color.FromArgb(45, Color.White)))
                            {
                                g.FillPie(sb, rf.X, rf.Y, rf.Width, rf.Height, CurrentAngle, (float)tempFactor.Angles[i]);
                            }
                            #endregion
                        }
                        else
                        {
                            // Slice style recomputes the rectangle with depth 5 and the slice's
                            // end angle, then outlines and fills it with the plain main colour.
                            if (tempFactor.PieTypes == PieType.Slice)
                            {
                                rf = GetDynamicRectangle(tempFactor.InnerRectangles, 5, (float)tempseries.items[i].Lengh, CurrentAngle + (float)tempFactor.Angles[i]);
                                g.DrawPie(tempOutLinePen, rf, CurrentAngle, (float)tempFactor.Angles[i]);
                                g.FillPie(tempSol, rf.X, rf.Y, rf.Width, rf.Height, CurrentAngle, (float)tempFactor.Angles[i]);
                            }
                            else
                            {
                                if (tempseries.Line.LineColor == Color.Empty)
                                {
                                    g.DrawPie(tempOutLinePen, rf, CurrentAngle, (float)tempFactor.Angles[i]);
                                }
                                else
                                {
                                    using (Pen lineStyle = new Pen(tempseries.Line.LineColor))
                                    {

                                        lineStyle.Width = tempseries.Line.LineWidth;
                                        lineStyle.DashCap = tempseries.Line.DashCap;
                                        lineStyle.DashStyle = tempseries.Line.DashStyle;
                                        lineStyle.EndCap = tempseries.Line.EndCap;
                                        g.DrawPie(lineStyle, rf, CurrentAngle, (float)tempFactor.Angles[i]);
                                    }

                                }




                                // The default style fills after outlining, so the fill is painted
                                // over the inner part of the outline.
                                g.FillPie(tempSol, rf.X, rf.Y, rf.Width, rf.Height, CurrentAngle, (float)tempFactor.Angles[i]);

                            }
                        }





                        // pt is the ellipse edge point on the bisector, and FigurePoint is halfway
                        // between the centre and pt. Example: centre (150,150), L 100, angle 0
                        // give pt (250,150) and FigurePoint (200,150).
                        pt = new PointF((float)(OP.X + L * Math.Cos(DisplayAngle * Math.PI / 180)), (float)(OP.Y + (float)L * Math.Sin(DisplayAngle * Math.PI / 180)));
                        tempseries.items[i].FigurePoint = new PointF((OP.X + pt.X) / 2, ((OP.Y + pt.Y) / 2));
                    }




                    catch { }
                }


                // The label pass restarts the angle sum so that each label is given the same start
                // angle its slice was drawn with.
                CurrentAngle = 0;
                for (int i = 0; i < j; i++)
                {
                    Colors = new GraphColor(tempseries.items[i].ItemColor, tempseries.Transparency, i, _seriesList.PaletteType);
                    Color TextColor = tempseries.items[i].Label.ForeColor == Color.Empty ? Colors.GraphColorItems.OutLineColor : tempseries.items[i].Label.ForeColor;
                    if (i != 0)
                    {
                        CurrentAngle = CurrentAngle + (float)tempFactor.Angles[i - 1];
                    }

                    rf = GetDynamicRectangle(tempFactor.InnerRectangles, 0, (float)tempseries.items[i].Lengh, CurrentAngle);

                    if (tempseries.items[i].IsShowFigureText)
                    {
                        g = DrawStringFigures(rf, CurrentAngle, AngleForText[i], i, g, _seriesList.IsShow3D, TextColor, Colors.GraphColorItems.ShadowColor);
                    }
                }
            }




            return g;



        }
        /// <summary>
        /// Builds a rectangle centred on InnerRectangle. When size is positive and below both
        /// recommended dimensions, both sides shrink by size and the origin moves by size/2 so the
        /// rectangle stays centred. Otherwise the flat path ignores size, and the 3D path subtracts
        /// size without moving the origin and adds 10 to the top.
        /// </summary>
        private RectangleF GetDynamicRectangle(RectangleF InnerRectangle, int depth, float size, float angle)
        {
            SetRecommendSize(InnerRectangle);
            RectangleF InnerRectange;
            if (size > 0 && RecommendedHeight > size && RecommendedWidth > size)
            {
                if (_seriesList.IsShow3D)
                {
                    // 3D uses RecommendedWidth for both dimensions, makes the height 20 less than
                    // the width, and shifts the top by piedep / 2 - depth so that each layer
                    // stacks one pixel higher.
                    InnerRectange = new RectangleF(InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedWidth / 2 + Margins + size / 2, InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedWidth / 2 + piedep / 2 - depth + Margins + size / 2, RecommendedWidth - Margins * 2 - size, RecommendedWidth - Margins * 2 - size - 20);
                    // Removing a fifth from each side leaves three fifths of each dimension.
                    // Example: width 300 becomes 180.
                    InnerRectange.Inflate(InnerRectange.Width / 5 * -1, InnerRectange.Height / 5 * -1);//放小
                }
                else
                {
                    // Flat mode gives a square of side RecommendedHeight - 2·Margins - size.
                    // Example: InnerRectangle (0,0,400,300), RecommendedHeight 260, Margins 10,
                    // size 0 give x 80, y 30 and side 240.
                    InnerRectange = new RectangleF(InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedHeight / 2 + Margins + size / 2, InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + Margins + size / 2, RecommendedHeight - Margins * 2 - size, RecommendedHeight - Margins * 2 - size);
                }
            }
            else
            {
                if (_seriesList.IsShow3D)
                {
                    InnerRectange = new RectangleF(InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedWidth / 2 + Margins, InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedWidth / 2 + piedep / 2 - depth + 10 + Margins, RecommendedWidth - size - Margins * 2, RecommendedWidth - size - 20 - Margins * 2);

                    InnerRectange.Inflate(InnerRectange.Width / 5 * -1, InnerRectange.Height / 5 * -1);
                }
                else
                {
                    InnerRectange = new RectangleF(InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedHeight / 2 + Margins, InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + Margins, RecommendedHeight - Margins * 2, RecommendedHeight - Margins * 2);
                }
            }


            return InnerRectange;
        }
        /// <summary>
        /// For a landscape or square rectangle, the recommended height tracks the rectangle's
        /// height and the width is 6/4 of it. For a portrait rectangle, the width tracks the
        /// rectangle's width and the height is 4/6 of it. Both then have Figures.PieForTextArea
        /// subtracted. Example: 400×300 gives a width of 450 minus the text area and a height of
        /// 300 minus it.
        /// </summary>
        public void SetRecommendSize(RectangleF  InnerRectangle)
        {
            if (InnerRectangle.Width >= InnerRectangle.Height)
            {
                RecommendedWidth = InnerRectangle.Height * 6 / 4 - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Height  - Figures.PieForTextArea;
            }
            else if (InnerRectangle.Height > InnerRectangle.Width)
            {
                RecommendedWidth = InnerRectangle.Width  - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Width * 4 / 6 - Figures.PieForTextArea;
            }
        }
        /// <summary>
        /// 功能说明:在扇型坐标填写相关文字信息
        /// </summary>
        private Graphics DrawStringFigures(RectangleF graArea, float AngleSum, float Angle, int adx, Graphics ChartGraphic, bool isUse3D, Color forecolor, Color linecolor)
        {
            // Places one slice label and returns the same Graphics it was given. Angle is the
            // slice sweep and AngleSum is its start angle.
            float a = 0;
            float b = 0;
            float angle = 0;
            float operationfunc = 0;
            RectangleF rfText = graArea;
            PointF o = new PointF(rfText.Left + rfText.Width / 2, rfText.Top + rfText.Height / 2);
            PointF ret_n;
            ret_n = new PointF();
            operationfunc = Angle;
            // angle is the slice bisector, AngleSum plus half the sweep, since angle starts at 0.
            angle = angle + (float)AngleSum + operationfunc / 2;
            double wl = rfText.Width;
            double HL = rfText.Height;
            // The same ellipse-radius formula as in DrawGraph, so ret_n is the edge point on the
            // bisector.
            double L = wl * HL / Math.Sqrt((Math.Pow(wl, 2) * Math.Pow(Math.Sin(angle * Math.PI / 180), 2) + Math.Pow(HL, 2) * Math.Pow(Math.Cos(angle * Math.PI / 180), 2)) * 2d * 2);
            ret_n = new PointF((float)(o.X + L * Math.Cos(angle * Math.PI / 180)), (float)(o.Y + (float)L * Math.Sin(angle * Math.PI / 180)));
            // The inner text origin is the midpoint between the centre and the edge point, moved 5
            // pixels up and left.
            a = (o.X + ret_n.X) / 2-5;
            b = ((o.Y + ret_n.Y) / 2) -5;
            string yLabelFigureDisplayFormat = string.Empty;
            // int.MinValue means no precision was chosen, so the base number format is used
            // unchanged. Otherwise the Decimalpoint value is appended as the precision digits.
            if (tempFactor.Decimalpoint == int.MinValue)
            {
                yLabelFigureDisplayFormat = ChartUtility.GetFigureFormatString(FigureFormat.Number);
            }
            else
            {
                yLabelFigureDisplayFormat = ChartUtility.GetFigureFormatString(FigureFormat.Number) + tempFactor.Decimalpoint.ToString();
            }


            string drawstr = string.Empty;
            // All four candidate strings are formatted in the axis culture, and the switch picks
            // one or a "first(second)" pair. Unlisted display types fall back to the percentage.
            string displayname = tempFactor.Percentages[adx].ToString(yLabelFigureDisplayFormat, new CultureInfo(tempFactor.Axis.CultureInfo.Name)) + "%";
            string displayname2 = tempFactor.ItemNames[adx].ToString();
            string displayname3 = tempFactor.PieFigures[adx].ToString(yLabelFigureDisplayFormat, new CultureInfo(tempFactor.Axis.CultureInfo.Name));
            string displayname4 = tempFactor.Angles[adx].ToString(yLabelFigureDisplayFormat, new CultureInfo(tempFactor.Axis.CultureInfo.Name)) + "。";
            switch (tempFactor.UnAxisDisplayItemType)
            {
                case UnAxisDisplayItemType.Percent:
                    drawstr = displayname;
                    break;
                case UnAxisDisplayItemType.Figure:
                    drawstr = displayname3;
                    break;
                case UnAxisDisplayItemType.Angle:
                    drawstr = displayname4;
                    break;
                case UnAxisDisplayItemType.Name:
                    drawstr = displayname2;
                    break;
                case UnAxisDisplayItemType.Figure_Percent:
                    drawstr = string.Format("{0}({1})", displayname3, displayname);
                    break;
                case UnAxisDisplayItemType.Percent_Name:
                    drawstr = string.Format("{0}({1})", displayname, displayname2);
                    break;
                case UnAxisDisplayItemType.Figure_Name:
                    drawstr = string.Format("{0}({1})", displayname3, displayname2);
                    break;
                case UnAxisDisplayItemType.Angle_Name:
                    drawstr = string.Format("{0}({1})", displayname4, displayname2);
                    break;
                default:
                    drawstr = displayname;
                    break;
            }

            // Default placement sends slices whose percentage is at or below
            // PercentLineDisplayValue outside, with staggering, and keeps larger slices inside.
            // Inner always draws inside, Outer draws outside without staggering, and Outer2 draws
            // outside with staggering. Any other location draws no text.
            if (tempFactor.TextLocation == UnAxisFigureTextLocation.Default)
            {
                if (tempFactor.Percentages[adx] <= tempFactor.PercentLineDisplayValue)
                {
                    DrawTextOuter(ChartGraphic, drawstr, adx, ret_n, angle, forecolor, linecolor, true);
                }
                else
                {

                    using (SolidBrush sbtext = new SolidBrush(forecolor))
                    {
                        ChartGraphic.DrawString(drawstr, tempseries.items[adx].Label.Font, sbtext, a, b);
                    }
                }

            }
            else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)
            {
                using (SolidBrush sbtext = new SolidBrush(forecolor))
                {
                    ChartGraphic.DrawString(drawstr, tempseries.items[adx].Label.Font, sbtext, a, b);
                    
                }
            }
            else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)
            {

                DrawTextOuter(ChartGraphic, drawstr, adx, ret_n, angle, forecolor, linecolor,false);
                
            }
            else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Outer2)
            {
                DrawTextOuter(ChartGraphic, drawstr, adx, ret_n, angle, forecolor, linecolor,true);
            }





            return ChartGraphic;
        }

        /// <summary>
        /// 绘制饼图文字
        /// </summary>
        private void DrawTextOuter(Graphics ChartGraphic, string displayname, int adx, PointF CurCoodi, float strAngle, Color foreColor, Color linecolor,bool isGood)
        {
            // Draws a label at the left or right edge of the chart area, joined to the slice edge
            // point CurCoodi by an optional two-segment leader line.
            PointF dot12;     //绘文本的点
            dot12 = new PointF();
            PointF dot1 = CurCoodi;           //每个项之间的分隔点，离开下一个点的距离为dot1_6
            PointF dot20min;     //用于绘制斜线的起点
            dot20min = new PointF();
            int dot1_6 = 5;          //两点之间的距离
            int BYval = 1;              //方向倍数x,在这里替换实现向左向右的切换
            int BYval2 = 1;             //方向倍数y
            float str1w = ChartGraphic.MeasureString(displayname, tempseries.items[adx].Label.Font).Width;
            float str1h = ChartGraphic.MeasureString(displayname, tempseries.items[adx].Label.Font).Height;//文本的高度
            float strPoint =0;                                                                           //文本起点
            // Bisectors from 90 to under 270 degrees lie on the left half, because GDI+ angles run
            // clockwise with y pointing down. Those labels start at the left edge, and the
            // horizontal leader ends at the text's right end (left + str1w).
            if (strAngle >= 90 && strAngle < 270)
            {
                if (strAngle >= 90 && strAngle < 180)
                {
                    // BYval and BYval2 point the 5-pixel tick from the edge point back toward the
                    // pie centre. Example: an angle in [90,180) is lower left, so the tick goes
                    // right and up, (+5,-5).
                    BYval2 = -1;
                }
                dot12 = new PointF(tempFactor.InnerRectangles.Left + str1w, dot1.Y);
                strPoint = tempFactor.InnerRectangles.Left;
                //display text odd and even
                if (isGood && adx % 2 == 0)
                {
                    dot12 = new PointF(tempFactor.InnerRectangles.Left + str1w*2, dot1.Y);
                    strPoint = tempFactor.InnerRectangles.Left + str1w;
                }
            }
            else
            {
                if (strAngle >= 0 && strAngle < 90)
                {
                    BYval = -1;
                    BYval2 = -1;
                }
                else
                {
                    BYval = -1;
                }
                // Right-half labels end at the right edge, and the leader ends where the text
                // starts. Angles of 360 or more also land in this branch, with only BYval flipped.
                dot12 = new PointF(tempFactor.InnerRectangles.Right - str1w, dot1.Y);
                strPoint = tempFactor.InnerRectangles.Right - str1w;
                //display text odd and even
                if (isGood && adx % 2 == 0)
                {
                    dot12 = new PointF(tempFactor.InnerRectangles.Right - str1w * 2, dot1.Y);
                    strPoint = tempFactor.InnerRectangles.Right - str1w*2;
                }
            }
            dot20min = new PointF(dot1.X + dot1_6 * BYval, dot1.Y + dot1_6 * BYval2);
            using (Pen pen2 = new Pen(linecolor))
            {
                // The smoothing mode is reset on the shared Graphics and stays that way for any
                // drawing that follows.
                ChartGraphic.SmoothingMode = SmoothingMode.Default;
                if (tempFactor.IsFigureTextLine)
                {
                    // The tick runs from near the centre side to the edge point, then a horizontal
                    // line runs from there to the text.
                    ChartGraphic.DrawLine(pen2, dot20min, dot1);
                    ChartGraphic.DrawLine(pen2, dot1, dot12);
                }

            }

            using (SolidBrush sb = new SolidBrush(foreColor))
            {
                // Subtracting half the measured height centres the text vertically on the leader
                // line.
                ChartGraphic.DrawString(displayname, tempseries.items[adx].Label.Font, sb, strPoint, dot12.Y - str1h / 2);
            }
        }
        /// <summary>
        /// Exposes the factors from the most recent DrawGraph call, and is null before the first
        /// one.
        /// </summary>
        public UnAxisFactors TempFactor
        {
            get { return tempFactor; }
        }

        #region IDispose 成员

        /// <summary>
        /// Releases the pens and brushes currently held in the inherited fields. The null checks
        /// matter because DrawGraph may not have run, and the flat path never assigns tempShadowPen
        /// or tempPen.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if (tempShadowPen != null)
            {
                tempShadowPen.Dispose();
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
    }
}
