/*
 * Draws a funnel chart: the percentages in the series' unaxis factors become stacked bands of an
 * inverted triangle inside a square fitted to the inner rectangle. DrawGraph first copies the
 * factor object and the margin into fields. It turns each percentage into a horizontal inset and
 * adds the insets up. HelpFunctions then maps each running total to a left and a right point on
 * the triangle's sides, using the line functions GetFunctionValP and GetFunctionValM. Each pair of
 * consecutive point pairs forms a band, which is filled in the item's color and labelled through
 * GetDisplayName and the inner or outer text routine. Every geometry helper recomputes the square
 * through GetDynamicRectangle, so tempFactor and Margins must be set before any of them runs.
 */
namespace Drarevex.charts
{
    using Drarevex.charts.ExceptionManage;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;

    internal class FunnelGraph : BaseGraph, IUnCoordinate
    {
        /// <summary>
        /// Inset applied on every side of the funnel square; copied from the series list's margin
        /// at the start of each DrawGraph.
        /// </summary>
        private float Margins;
        /// <summary>
        /// Written by SetRecommendSize together with RecommendedWidth; only this height feeds
        /// GetDynamicRectangle, where it sets the side of the square before the margins are taken
        /// off.
        /// </summary>
        private float RecommendedHeight;
        private float RecommendedWidth;
        /// <summary>
        /// Set at the start of DrawGraph and read by every helper and by the TempFactor property;
        /// null until the first draw.
        /// </summary>
        private Drarevex.charts.UnAxisFactors tempFactor;

        /// <summary>
        /// Releases the pen and brushes currently held in the inherited temp fields, skipping any
        /// that were never created.
        /// </summary>
        public override void Dispose()
        {
            if (this.tempOutLinePen != null)
            {
                this.tempOutLinePen.Dispose();
            }
            if (this.tempPen != null)
            {
                this.tempPen.Dispose();
            }
            if (this.tempSol != null)
            {
                this.tempSol.Dispose();
            }
            if (this.tempShadowSol != null)
            {
                this.tempShadowSol.Dispose();
            }
        }

        /// <summary>
        /// Centres the measured text (width by height) on the band's rectangle. TextRec comes from
        /// DrawGraph with a zero or negative height, so Top plus half of Height still lands on the
        /// band's vertical middle.
        /// </summary>
        private void DarwTextInner(string displayname, Color Forecolor, RectangleF TextRec, int CurColorIdx, float width, float height)
        {
            using (SolidBrush brush = new SolidBrush(Forecolor))
            {
                this.g.DrawString(displayname, base.tempseries.items[CurColorIdx].Label.Font, brush, new PointF(TextRec.Left + (TextRec.Width / 2f) - (width / 2f), TextRec.Top + (TextRec.Height / 2f) - (height / 2f)));
            }
        }

        /// <summary>
        /// Places the label outside the funnel. Even band indexes go to the left edge of the inner
        /// rectangle and odd ones to the right, so neighbouring labels alternate sides. po3 and po4
        /// are the band's lower-left and lower-right corners.
        /// </summary>
        private void DarwTextOuter(string displayname, Color Forecolor, RectangleF TextRec, int CurColorIdx, float width, float height, PointF po1, PointF po2, PointF po3, PointF po4)
        {
            PointF tf;
            PointF tf2;
            PointF tf3;
            RectangleF ef;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.LineAlignment = StringAlignment.Far;
            format.FormatFlags = StringFormatFlags.DisplayFormatControl;
            if ((CurColorIdx % 2) == 0)
            {
                // The anchor tf2 sits at the band's left corner x and the band's middle height. tf
                // is that anchor moved 3 pixels right and down, and tf3 is the right end of the
                // 20-pixel-high label box, so the two leader lines join the band to its label.
                tf = new PointF(po3.X + 3f, (po3.Y + (TextRec.Height / 2f)) + 3f);
                tf2 = new PointF(po3.X, po3.Y + (TextRec.Height / 2f));
                ef = new RectangleF(this.tempFactor.InnerRectangles.Left, tf2.Y - 10f, width, 20f);
                tf3 = new PointF(ef.Right, TextRec.Top + (TextRec.Height / 2f));
            }
            else
            {
                // Mirror of the even case on the right: the box ends at the inner rectangle's
                // right edge, and the leader ends at the box's left side.
                tf = new PointF(po4.X - 3f, (po4.Y + (TextRec.Height / 2f)) + 3f);
                tf2 = new PointF(po4.X, po4.Y + (TextRec.Height / 2f));
                ef = new RectangleF(this.tempFactor.InnerRectangles.Right - width, tf2.Y - 10f, width, 20f);
                tf3 = new PointF(ef.Left, TextRec.Top + (TextRec.Height / 2f));
            }
            using (SolidBrush brush = new SolidBrush(Forecolor))
            {
                this.g.DrawString(displayname, base.tempseries.items[CurColorIdx].Label.Font, brush, ef, format);
            }
            // Leader lines are drawn with default smoothing, and the mode is then set to AntiAlias
            // rather than back to whatever mode was active before.
            this.g.SmoothingMode = SmoothingMode.Default;
            if (this.tempFactor.IsFigureTextLine)
            {
                this.g.DrawLine(new Pen(Forecolor, 0.2f), tf2, tf);
                this.g.DrawLine(new Pen(Forecolor, 0.2f), tf2, tf3);
            }
            this.g.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.UnCoordinate;
        }

        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.None;
        }

        /// <summary>
        /// Builds the label text for one band. All four parts are formatted before the switch, so
        /// Percentages, ItemNames, PieFigures and Angles must each hold an entry at index,
        /// whichever display type is chosen.
        /// </summary>
        private string GetDisplayName(int index)
        {
            string str = string.Empty;
            string str2 = string.Empty;
            // int.MinValue marks an unset decimal count, and then the bare Number format string is
            // used; any other value is appended to that string.
            if (this.tempFactor.Decimalpoint == -2147483648)
            {
                str2 = ChartUtility.GetFigureFormatString(FigureFormat.Number);
            }
            else
            {
                str2 = ChartUtility.GetFigureFormatString(FigureFormat.Number) + this.tempFactor.Decimalpoint.ToString();
            }
            // Each number is formatted with a new culture built from the axis culture's name.
            string OutStr = this.tempFactor.Percentages[index].ToString(str2, new CultureInfo(this.tempFactor.Axis.CultureInfo.Name)) + "%";
            string colstr = this.tempFactor.ItemNames[index].ToString();
            string s = this.tempFactor.PieFigures[index].ToString(str2, new CultureInfo(this.tempFactor.Axis.CultureInfo.Name));
            // Angles get an ideographic full stop as their unit mark.
            string str3 = this.tempFactor.Angles[index].ToString(str2, new CultureInfo(this.tempFactor.Axis.CultureInfo.Name)) + "。";
            switch (this.tempFactor.UnAxisDisplayItemType)
            {
                case UnAxisDisplayItemType.Percent:
                    return OutStr;

                case UnAxisDisplayItemType.Figure:
                    return s;

                case UnAxisDisplayItemType.Angle:
                    return str3;

                case UnAxisDisplayItemType.Name:
                    return colstr;

                // Combined types put the second part in parentheses: Figure_Percent with a figure
                // of 120 and a percent of 25 gives 120(25%), leaving aside any format digits.
                case UnAxisDisplayItemType.Figure_Percent:
                    return string.Format("{0}({1})", s, OutStr);

                case UnAxisDisplayItemType.Percent_Name:
                    return string.Format("{0}({1})", OutStr, colstr);

                case UnAxisDisplayItemType.Figure_Name:
                    return string.Format("{0}({1})", s, colstr);

                case UnAxisDisplayItemType.Angle_Name:
                    return string.Format("{0}({1})", str3, colstr);
            }
            // Any display type not listed falls back to the percentage text.
            return OutStr;
        }

        /// <summary>
        /// Draws a figure label from three reference points and does nothing when IsDisplayFigures
        /// is false. The inline position sits at the vertical midpoint of strPosition and
        /// strPosition2. For even indexes it is 5 pixels right of strPosition; for odd ones the
        /// text ends at strPosition0.
        /// </summary>
        private void DrawText(string Figurestr, PointF strPosition0, PointF strPosition, PointF strPosition2, bool IsDisplayFigures, Font font, Color forecolor, int index)
        {
            if (IsDisplayFigures)
            {
                PointF point;
                PointF point2;
                PointF point3;
                PointF point4;
                float width = this.g.MeasureString(Figurestr, font).Width;
                if ((index % 2) == 0)
                {
                    point = new PointF(strPosition.X + 5f, (strPosition.Y + strPosition2.Y) / 2f);
                }
                else
                {
                    point = new PointF(strPosition0.X - width, (strPosition.Y + strPosition2.Y) / 2f);
                }
                // NoShow and Inner both draw at that inline position; only Outer moves the text.
                switch (this.tempFactor.TextLocation)
                {
                    case UnAxisFigureTextLocation.NoShow:
                        this.g.DrawString(Figurestr, font, new SolidBrush(forecolor), point);
                        return;

                    case UnAxisFigureTextLocation.Inner:
                        this.g.DrawString(Figurestr, font, new SolidBrush(forecolor), point);
                        return;

                    // Outer puts the text against the left edge of the inner rectangle for even
                    // indexes and the right edge for odd ones, 5 pixels above its anchor. When
                    // IsFigureTextLine is set, it also draws a leader from just past the text to
                    // strPosition0 or strPosition.
                    case UnAxisFigureTextLocation.Outer:
                        if ((index % 2) == 0)
                        {
                            point2 = new PointF(base.tempseries.UnAxisFactor.InnerRectangles.Left, strPosition0.Y - 5f);
                            point3 = new PointF(base.tempseries.UnAxisFactor.InnerRectangles.Left + width, strPosition0.Y);
                            point4 = strPosition0;
                        }
                        else
                        {
                            point2 = new PointF(base.tempseries.UnAxisFactor.InnerRectangles.Right - width, strPosition.Y - 5f);
                            point3 = new PointF((base.tempseries.UnAxisFactor.InnerRectangles.Right - width) - 2f, strPosition.Y);
                            point4 = strPosition;
                        }
                        using (SolidBrush brush = new SolidBrush(forecolor))
                        {
                            this.g.DrawString(Figurestr, font, brush, point2);
                        }
                        this.g.SmoothingMode = SmoothingMode.Default;
                        if (this.tempFactor.IsFigureTextLine)
                        {
                            using (Pen pen = new Pen(forecolor))
                            {
                                this.g.DrawLine(pen, point3, point4);
                            }
                        }
                        this.g.SmoothingMode = SmoothingMode.AntiAlias;
                        return;
                }
            }
        }

        /// <summary>
        /// Computes and draws every band. ColumnIndex and SameColumnIndex are not read; the layout
        /// depends only on the factor object and the square from GetDynamicRectangle.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            this.tempFactor = base.tempseries.UnAxisFactor;
            this.Margins = base._seriesList.Margin;
            RectangleF dynamicRectangle = this.GetDynamicRectangle(0, 0f);
            new PointF(dynamicRectangle.Left + (dynamicRectangle.Width / 2f), dynamicRectangle.Bottom);
            new PointF(dynamicRectangle.Left + ((dynamicRectangle.Width * 5f) / 6f), dynamicRectangle.Bottom);
            new PointF(dynamicRectangle.Right - ((dynamicRectangle.Width * 5f) / 6f), dynamicRectangle.Bottom);
            new PointF(dynamicRectangle.Left, dynamicRectangle.Top);
            new PointF(dynamicRectangle.Right, dynamicRectangle.Top);
            // values holds each band's horizontal inset on each side, and fArray holds the running
            // total before each band, which is what HelpFunctions converts to points.
            float[] fArray = new float[this.tempFactor.Percentages.Count];
            float[] values = new float[this.tempFactor.Percentages.Count];
            float defValue = 0f;
            SortedList<int, PointF> list = new SortedList<int, PointF>();
            IEnumerator<float> enumerator = this.tempFactor.Percentages.GetEnumerator();
            // Each percentage takes that share of half the square's width, so percentages summing
            // to 100 give a total inset of half the width, the triangle's apex. With a width of
            // 200 and percentages 50, 30 and 20, the insets are 50, 30 and 20.
            for (int i = 0; i < this.tempFactor.Percentages.Count; i++)
            {
                if (enumerator.MoveNext())
                {
                    float current = enumerator.Current;
                    float num6 = (dynamicRectangle.Width / 2f) * (current / 100f);
                    values.SetValue(num6, i);
                }
            }
            // fArray[j] is the sum of the insets before band j, which places that band's top edge;
            // for the example above it is 0, 50, 80.
            for (int j = 0; j < values.Length; j++)
            {
                if (j == 0)
                {
                    fArray.SetValue(0, j);
                }
                else
                {
                    defValue += values[j - 1];
                    fArray.SetValue(defValue, j);
                }
            }
            // Keys 2i and 2i+1 are the left and right points of band i's top edge; two extra keys
            // after the last pair close the final band at the square's bottom.
            list = this.HelpFunctions(fArray);
            int index = 0;
            foreach (KeyValuePair<int, PointF> pair in list)
            {
                int key = pair.Key;
                try
                {
                    // Only even keys start a band: with the next three keys they give the
                    // upper-left, upper-right, lower-left and lower-right corners, reordered into
                    // a closed polygon. For the last even key, the bottom pair, key+2 does not
                    // exist, so the lookup throws and the empty catch moves on without drawing.
                    if ((key % 2) == 0)
                    {
                        PointF tf = list[key];
                        PointF tf2 = list[key + 1];
                        PointF tf3 = list[key + 2];
                        PointF tf4 = list[key + 3];
                        PointF[] points = new PointF[] { tf, tf2, tf4, tf3 };
                        index = key / 2;
                        // Colors, pen and brush are rebuilt for every band from that item's color,
                        // with the band index passed as the palette position.
                        base.Colors = new GraphColor(base.tempseries.items[index].ItemColor, base.tempseries.Transparency, index, base._seriesList.PaletteType);
                        base.tempOutLinePen = new Pen(base.Colors.GraphColorItems.OutLineColor);
                        base.tempSol = new SolidBrush(base.Colors.GraphColorItems.MainColor);
                        // A 4-pixel white stroke goes down first, then the outline, then the fill.
                        // The fill, drawn last, covers the parts of both strokes inside the
                        // polygon, leaving a white seam where bands meet.
                        this.g.DrawPolygon(new Pen(Color.White, 4f), points);
                        this.g.DrawPolygon(base.tempOutLinePen, points);
                        this.g.FillPolygon(base.tempSol, points);
                        // The percentage is rounded to two decimals only when its default string
                        // shows a '.'. Labels are skipped for bands whose value parses to zero or
                        // less.
                        string s = this.tempFactor.Percentages[index].ToString();
                        if (s.IndexOf('.') > -1)
                        {
                            s = ChartUtility.GetRound(float.Parse(s), 2).ToString();
                        }
                        if (base.tempseries.items[index].IsShowFigureText && (float.Parse(s) > 0f))
                        {
                            // The text rectangle starts at the lower-left corner. Its width is the
                            // lower edge's width, and its height is the upper y minus the lower y,
                            // which is zero or negative.
                            RectangleF textRec = new RectangleF(points[3], new SizeF(points[2].X - points[3].X, points[0].Y - points[3].Y));
                            Color foreColor = base.tempseries.items[index].Label.ForeColor;
                            // Without a label color, the band's outline color is used.
                            if (foreColor == Color.Empty)
                            {
                                foreColor = base.Colors.GraphColorItems.OutLineColor;
                            }
                            string displayname = this.GetDisplayName(index);
                            float width = this.g.MeasureString(displayname, base.tempseries.items[index].Label.Font).Width;
                            float height = this.g.MeasureString(displayname, base.tempseries.items[index].Label.Font).Height;
                            // flag is true when the band's height or width is below the Figures
                            // minimum and its percentage is also below Figures.PylamidMinPercent.
                            bool flag = ((textRec.Height < Figures.PylamidMinTextHeight) && (float.Parse(s) < Figures.PylamidMinPercent)) || ((textRec.Width < Figures.PylamidMinTextwidth) && (float.Parse(s) < Figures.PylamidMinPercent));
                            switch (this.tempFactor.TextLocation)
                            {
                                // NoShow acts as automatic placement: outside when flag is set,
                                // inside otherwise. Inner and Outer each force one routine.
                                case UnAxisFigureTextLocation.NoShow:
                                    if (flag)
                                    {
                                        this.DarwTextOuter(displayname, foreColor, textRec, index, width, height, tf, tf2, tf3, tf4);
                                    }
                                    else
                                    {
                                        this.DarwTextInner(displayname, foreColor, textRec, index, width, height);
                                    }
                                    break;

                                case UnAxisFigureTextLocation.Inner:
                                    this.DarwTextInner(displayname, foreColor, textRec, index, width, height);
                                    break;

                                case UnAxisFigureTextLocation.Outer:
                                    this.DarwTextOuter(displayname, foreColor, textRec, index, width, height, tf, tf2, tf3, tf4);
                                    break;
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
        /// Returns the funnel square. SetRecommendSize runs again on every call. A square with
        /// sides of RecommendedHeight is then centred in the inner rectangle and shrunk by Margins
        /// on each side, so its side is RecommendedHeight minus twice Margins. The arguments are
        /// not read.
        /// </summary>
        private RectangleF GetDynamicRectangle(int depth, float SumAngle)
        {
            this.SetRecommendSize(this.tempFactor.InnerRectangles);
            RectangleF ef = new RectangleF((this.tempFactor.InnerRectangles.Left + (this.tempFactor.InnerRectangles.Width / 2f)) - (this.RecommendedHeight / 2f) + this.Margins, (this.tempFactor.InnerRectangles.Top + (this.tempFactor.InnerRectangles.Height / 2f)) - (this.RecommendedHeight / 2f) + this.Margins, (this.RecommendedHeight - this.Margins) - this.Margins, (this.RecommendedHeight - this.Margins) - this.Margins);
            // In 3D the square moves 15 pixels right and loses 30 from both width and height. This
            // keeps it centred horizontally while its top stays put, so its bottom rises by 30.
            if (base._seriesList.IsShow3D)
            {
                ef = new RectangleF(((this.tempFactor.InnerRectangles.Left + (this.tempFactor.InnerRectangles.Width / 2f)) - (this.RecommendedHeight / 2f)) + this.Margins + 15f, (this.tempFactor.InnerRectangles.Top + (this.tempFactor.InnerRectangles.Height / 2f)) - (this.RecommendedHeight / 2f) + this.Margins, ((this.RecommendedHeight - this.Margins) - this.Margins) - 30f, ((this.RecommendedHeight - this.Margins) - this.Margins) - 30f);
            }
            return ef;
        }

        /// <summary>
        /// Maps running insets to band corners. For an inset v, the left point is (Left + v, Top +
        /// P(v)) and the right point is (Right - v, Top + M(Width - v)); on the square both have a
        /// y of Top + 2v. With a width of 200 and insets 0, 50 and 80, the rows fall at Top,
        /// Top+100 and Top+160. The two bottom points reuse the last x values at Bottom, so the
        /// last band is a straight-sided strip 40 wide.
        /// </summary>
        private SortedList<int, PointF> HelpFunctions(float[] values)
        {
            RectangleF dynamicRectangle = this.GetDynamicRectangle(0, 0f);
            new PointF(dynamicRectangle.Width / 2f, dynamicRectangle.Bottom);
            new PointF(dynamicRectangle.Left, dynamicRectangle.Top);
            new PointF(dynamicRectangle.Right, dynamicRectangle.Top);
            SortedList<int, PointF> list = new SortedList<int, PointF>();
            int length = values.Length;
            int key = 0;
            PointF point = new PointF();
            PointF point2 = new PointF();
            for (int i = 0; i < length; i++)
            {
                point = new PointF(dynamicRectangle.Left + values[i], dynamicRectangle.Top + ((float) this.GetFunctionValP((double) values[i])));
                point2 = new PointF(dynamicRectangle.Right - values[i], dynamicRectangle.Top + ((float) this.GetFunctionValM((double) (dynamicRectangle.Width - values[i]))));
                list.Add(key, point);
                key++;
                list.Add(key, point2);
                // The bottom pair is keyed by list.Count, which at that point equals twice the
                // number of insets, continuing the key sequence.
                if (i == (length - 1))
                {
                    list.Add(list.Count, new PointF(point.X, dynamicRectangle.Bottom));
                    list.Add(list.Count, new PointF(point2.X, dynamicRectangle.Bottom));
                }
                key++;
            }
            return list;
        }

        /// <summary>
        /// Line from (0, 2·Height) down to (Width, 0) in coordinates relative to the square; for a
        /// 200 square, x = 150 gives 100.
        /// </summary>
        private double GetFunctionValM(double xVal)
        {
            RectangleF dynamicRectangle = this.GetDynamicRectangle(0, 0f);
            return (((-1.0 * xVal) * (2f * dynamicRectangle.Height)) / ((double) dynamicRectangle.Width)) + (2f * dynamicRectangle.Height);
        }

        /// <summary>
        /// Line from (0, 0) rising 2·Height per Width; for a 200 square, x = 50 gives 100, matching
        /// GetFunctionValM at the mirrored x.
        /// </summary>
        private double GetFunctionValP(double xVal)
        {
            RectangleF dynamicRectangle = this.GetDynamicRectangle(0, 0f);
            return ((xVal * (2f * dynamicRectangle.Height)) / ((double) dynamicRectangle.Width));
        }

        /// <summary>
        /// Line with a slope of 4·Height per Width that crosses zero at a quarter of the width and
        /// reaches Height at half the width.
        /// </summary>
        private double GetFunctionVal3DMiddle(double xVal)
        {
            RectangleF dynamicRectangle = this.GetDynamicRectangle(0, 0f);
            double num = (4f * dynamicRectangle.Height) / dynamicRectangle.Width;
            double num2 = -1f * dynamicRectangle.Height;
            double num3 = xVal * num;
            return (num3 + num2);
        }

        /// <summary>
        /// Derives a 5:3 box from the inner rectangle's shorter side, then subtracts
        /// Figures.PieForTextArea from both sides. A 500 by 300 area gives 500 and 300 before the
        /// subtraction; a 300 by 500 area gives 300 and 180.
        /// </summary>
        public void SetRecommendSize(RectangleF InnerRectangle)
        {
            if (InnerRectangle.Width >= InnerRectangle.Height)
            {
                this.RecommendedWidth = (InnerRectangle.Height * 5f) / 3f;
                this.RecommendedWidth -= Figures.PieForTextArea;
                this.RecommendedHeight = InnerRectangle.Height;
                this.RecommendedHeight -= Figures.PieForTextArea;
            }
            else if (InnerRectangle.Height > InnerRectangle.Width)
            {
                this.RecommendedWidth = InnerRectangle.Width;
                this.RecommendedWidth -= Figures.PieForTextArea;
                this.RecommendedHeight = (InnerRectangle.Width * 3f) / 5f;
                this.RecommendedHeight -= Figures.PieForTextArea;
            }
        }

        /// <summary>
        /// Factor object captured by the last DrawGraph call.
        /// </summary>
        public Drarevex.charts.UnAxisFactors TempFactor
        {
            get
            {
                return this.tempFactor;
            }
        }
    }
}
