/*
 * Draws a donut (ring) chart for one series on the shared Graphics `g`, without axes. DrawGraph
 * first caches the series' UnAxisFactors in `tempFactor`, then makes two passes over the slice
 * angles. The first pass fills and outlines each ring segment. The second pass places the value
 * labels through DrawStringFigures and DrawTextOuter. GetDynamicRectangle and SetRecommendSize
 * turn the factor's inner rectangle into the bounding box of the ring. The helpers read
 * `tempFactor`, so DrawGraph has to set it before they run.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
namespace Drarevex.charts {
    /// <summary>
    /// 甜甜圈类
    /// </summary> 
    internal sealed class DonutGraph : BaseGraph, IUnCoordinate {

        /// <summary>
        /// Set at the start of each DrawGraph call; the label helpers and the TempFactor property
        /// read it afterwards.
        /// </summary>
        private UnAxisFactors tempFactor;
        /// <summary>
        /// Written by SetRecommendSize before GetDynamicRectangle uses it.
        /// </summary>
        private float RecommendedWidth;
        private float RecommendedHeight;
        /// <summary>
        /// Copied from the series list's Margin on each DrawGraph call; it shrinks the ring's box
        /// on every side.
        /// </summary>
        private float Margins;
        /// <summary>
        /// Read only in the 3D rectangle offset as `piedep / 2`, which is integer division.
        /// </summary>
        private int piedep;
        /// <summary>
        /// 获取图形坐标类型
        /// </summary>
        /// <returns>返回无坐标</returns>
        public override CoordinateType GetCoordinateType() {
            return CoordinateType.UnCoordinate;
        }

        /// <summary>
        /// 获取图形坐标方向
        /// </summary>
        /// <returns>返回无方向</returns>
        public override CoordinativeDirection GetCoordinateDirection() {
            return CoordinativeDirection.None;
        }

        /// <summary>
        /// 绘制图形
        /// </summary>
        /// <param name="ColumnIndex">序列Index</param>
        /// <param name="SameColumnIndex">相同类型序列Index</param>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex) {
            // These fields must be loaded first, because GetDynamicRectangle and the label helpers
            // read them instead of taking parameters.
            tempFactor = tempseries.UnAxisFactor;
            Margins = _seriesList.Margin;
            int angleCount = tempFactor.Angles.Count;
            float AngleSum = 0.0F;
            float anglex = 0;
            RectangleF rect = new RectangleF();
            RectangleF rectcenter = new RectangleF();
            PointF Roof1 = new PointF();
            PointF Roof2 = new PointF();
            PointF tempPoint = new PointF();
            PointF tempPoint2 = new PointF();
            PointF tempPoint3 = new PointF();
            PointF tempPoint4 = new PointF();
            // Copies the slice angles into an array in enumeration order. If the enumeration
            // yields fewer items than Count, the remaining entries stay 0. The second pass passes
            // each entry as the slice's sweep angle.
            float[] figures = new float[this.tempFactor.Angles.Count];
            IEnumerator<float> ie = (IEnumerator<float>)this.tempFactor.Angles.GetEnumerator();
            for (int i = 0; i < this.tempFactor.Angles.Count; i++) {
                if (ie.MoveNext()) {
                    float value = ie.Current;
                    figures.SetValue((float)value, i);
                }
            }
            if (_seriesList.IsShow3D) {
            }
            else {
                // First pass: the ring segments. Labels come in a separate later pass, so no slice
                // drawn afterwards can cover an earlier slice's label.
                int i = 0;
                for (; i < angleCount; i++) {
                    // A new GraphColor is built for each slice from the item colour, the series
                    // transparency, the slice index and the palette type. The pens and brushes
                    // below are rebuilt from it every iteration.
                    Colors = new GraphColor(
                        tempseries.items[i].ItemColor, tempseries.Transparency, i,
                        _seriesList.PaletteType
                        );
                    Color LabelForeColor = tempseries.items[i].Label.ForeColor;
                    if (LabelForeColor == Color.Empty) {
                        LabelForeColor = Colors.GraphColorItems.OutLineColor;
                    }
                    tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                    tempPen = new Pen(Colors.GraphColorItems.MainColor);
                    tempShadowPen =
                        new Pen(Colors.GraphColorItems.ShadowColor);
                    tempSol =
                        new SolidBrush(Colors.GraphColorItems.MainColor);
                    tempShadowSol =
                        new SolidBrush(Colors.GraphColorItems.ShadowColor);
                    // AngleSum becomes the end angle of slice i and anglex its start angle. For
                    // angles 90, 120 and 150: slice 0 gives AngleSum 90 and anglex 0, slice 1
                    // gives 210 and 90, and slice 2 gives 360 and 210.
                    if (i != 0) {
                        AngleSum +=
                            (float)tempFactor.Angles[i];
                        anglex +=
                            (float)tempFactor.Angles[i - 1];
                    }
                    else {
                        AngleSum = (float)tempFactor.Angles[0];
                    }
                    // In 2D the returned box is a square centred on the inner rectangle, so the
                    // ring is circular.
                    rect =
                        GetDynamicRectangle(tempFactor.InnerRectangles, 0,
                        (float)tempseries.items[i].Lengh,
                        anglex);
                    // The hole box is centred in `rect` with half its size. A 200×200 rect gives a
                    // 100×100 hole offset by 50 on each side, so the inner radius is half the
                    // outer radius.
                    rectcenter =
                        new RectangleF(
                        rect.Left + rect.Width / 4,
                        rect.Top + rect.Height / 4,
                        rect.Width / 2,
                        rect.Height / 2);
                    PointF Center = new PointF(
                        rect.Left + rect.Width / 2,
                        rect.Top + rect.Height / 2);
                    double ab = rect.Width;
                    double cd = rect.Height;
                    double ef = rectcenter.Width;
                    double gh = rectcenter.Height;
                    // Follows the polar-radius formula of an ellipse with semi-axes Width/2 and
                    // Height/2, with Math.Sin/Math.Cos taken of AngleSum as passed. For the square
                    // 2D box the trigonometric terms cancel. For example, W = H = 200 gives 40000
                    // / sqrt(40000·4) = 100, which is exactly the half-width.
                    double ij = ab * cd /
                        Math.Sqrt((Math.Pow(ab, 2) * Math.Pow(
                        Math.Sin(AngleSum), 2) + Math.Pow(cd, 2) * Math.Pow(
                        Math.Cos(AngleSum), 2)) * 4);
                    double kl = ef * gh /
                        Math.Sqrt((Math.Pow(ef, 2) * Math.Pow(
                        Math.Sin(AngleSum), 2) + Math.Pow(gh, 2) * Math.Pow(
                        Math.Cos(AngleSum), 2)) * 4);
                    // Roof1 lies on the outer edge and Roof2 on the inner edge at the slice's end
                    // angle, which is converted from degrees to radians here. Together they form
                    // the closing radial line of the segment.
                    Roof1 =
                        new PointF(
                        (float)(Center.X + ij * Math.Cos(AngleSum * Math.PI / 180)),
                        (float)(Center.Y + ij * Math.Sin(
                        AngleSum * Math.PI / 180))
                        );
                    Roof2 =
                        new PointF(
                        (float)(Center.X + kl * Math.Cos(
                        AngleSum * Math.PI / 180)),
                        (float)(Center.Y + kl * Math.Sin(
                        AngleSum * Math.PI / 180))
                        );
                    // For the first slice, both the start points and the saved copies sit at angle
                    // 0: the rightmost points of the outer and inner circles, level with the
                    // centre.
                    if (i == 0) {
                        tempPoint = new PointF(
                            Center.X + rect.Width / 2,
                            Center.Y);
                        tempPoint2 = new PointF(
                            Center.X + rectcenter.Width / 2,
                            Center.Y);
                        tempPoint3 = new PointF(
                            Center.X + rect.Width / 2,
                            Center.Y);
                        tempPoint4 = new PointF(
                          Center.X + rectcenter.Width / 2,
                          Center.Y);
                    }
                    // The last slice ends exactly on the saved 0° points, so the ring closes on
                    // the first slice's starting edge and does not depend on the computed end
                    // point.
                    if (i == angleCount - 1) {
                        Roof1.X = tempPoint3.X;
                        Roof1.Y = tempPoint3.Y;
                        Roof2.X = tempPoint4.X;
                        Roof2.Y = tempPoint4.Y;
                    }
                    // TwoDemention fills with a white-to-main-colour linear gradient oriented
                    // along the slice's end angle. The Blend's Factors and Positions arrays must
                    // have the same length, with positions running from 0 to 1.
                    if (tempFactor.PieTypes == PieType.TwoDemention) {
                        float[] relativeIntensities = { 
                            0.8f, 0.4f, 0.7f, 0.9f };

                        float[] relativePositions = { 0f, 0.2f, 0.6f, 1.0f };

                        Blend myBlend = new Blend();
                        myBlend.Factors = relativeIntensities;
                        myBlend.Positions = relativePositions;
                        LinearGradientBrush lgb
                            = new LinearGradientBrush(
                            rect,
                            Color.White,
                            Colors.GraphColorItems.MainColor,
                            AngleSum);
                        lgb.Blend = myBlend;
                        // The first figure is the inner start point, the outer start point, the
                        // outer arc, then the inner end point. The second figure is the inner arc.
                        // With FillMode.Alternate, the area that both figures enclose is left
                        // unfilled, so the fill leaves the hole region inside the inner chord
                        // empty.
                        using (GraphicsPath path = new GraphicsPath(FillMode.Alternate)) {
                            if (i == angleCount - 1) {
                                // The last slice's start is recomputed as 360 minus its own sweep.
                                // When the angles total 360, this equals the accumulated anglex.
                                anglex = 360 - (float)tempFactor.Angles[i];
                            }
                            path.AddLine(tempPoint2.X, tempPoint2.Y, tempPoint.X, tempPoint.Y); //线L
                            path.AddArc(rect, anglex, (float)tempFactor.Angles[i]);
                            path.AddLine(Roof1.X, Roof1.Y, Roof2.X, Roof2.Y); //线B  
                            //线c 
                            path.StartFigure();
                            path.AddArc(rectcenter, anglex, (float)tempFactor.Angles[i]);
                            g.FillPath(lgb, path);
                            g.DrawPath(tempOutLinePen, path);
                        }
                    }
                    else if (this.tempFactor.PieTypes != PieType.Slice) {
                        using (GraphicsPath path = new GraphicsPath(FillMode.Alternate)) {
                            if (i == angleCount - 1) {
                                anglex = 360 - (float)this.tempFactor.Angles[i];
                            }
                            path.AddLine(tempPoint2.X, tempPoint2.Y, tempPoint.X, tempPoint.Y); //线L
                            path.AddArc(rect, anglex, (float)this.tempFactor.Angles[i]);
                            path.AddLine(Roof1.X, Roof1.Y, Roof2.X, Roof2.Y); //线B  
                            //线c 
                            path.StartFigure();
                            path.AddArc(rectcenter, anglex, (float)this.tempFactor.Angles[i]);
                            g.FillPath(tempSol, path);
                            // If the series sets a line colour, the outline uses the series line's
                            // width, dash and cap settings. Otherwise it uses the shadow colour
                            // pen.
                            if (tempseries.Line.LineColor != Color.Empty) {
                                using (Pen linePen = new Pen(tempseries.Line.LineColor)) {
                                    linePen.Width = tempseries.Line.LineWidth;
                                    linePen.DashCap = tempseries.Line.DashCap;
                                    linePen.DashStyle = tempseries.Line.DashStyle;
                                    linePen.EndCap = tempseries.Line.EndCap;
                                    g.DrawPath(linePen, path);
                                }
                            }
                            else {
                                g.DrawPath(tempShadowPen, path);
                            }
                        }
                    }
                    // This slice's end points become the next slice's start points, so
                    // neighbouring segments share an edge.
                    tempPoint2.X = Roof2.X;
                    tempPoint2.Y = Roof2.Y;
                    tempPoint.X = Roof1.X;
                    tempPoint.Y = Roof1.Y;
                }

                // Second pass: labels. Here AngleSum holds the start angle of slice i, not the end
                // angle as in the first pass.
                AngleSum = 0.0F;
                i = 0;
                for (; i < angleCount; i++) {

                    Colors = new GraphColor(tempseries.items[i].ItemColor, tempseries.Transparency,
                                            i, _seriesList.PaletteType);
                    Color LabelForeColor = tempseries.items[i].Label.ForeColor;
                    if (LabelForeColor == Color.Empty) {
                        LabelForeColor = Colors.GraphColorItems.OutLineColor;
                    }
                    if (i != 0) {
                        AngleSum += (float)tempFactor.Angles[i - 1];
                    }

                    // The box is recomputed with the same item size as the first pass, so the
                    // labels line up with the drawn ring.
                    rect = GetDynamicRectangle(tempFactor.InnerRectangles, 0,
                                    (float)tempseries.items[i].Lengh, AngleSum);
                    //显示或隐藏数据标识
                    if (tempseries.items[i].IsShowFigureText) {
                        // DrawStringFigures returns the same Graphics it was given, so reassigning
                        // g keeps the same drawing surface.
                        g = DrawStringFigures(rect, AngleSum, figures[i],
                                i, g, _seriesList.IsShow3D,
                                LabelForeColor, Colors.GraphColorItems.ShadowColor);
                    }
                }
            }
            return g;
        }

        /// <summary>
        /// 获取饼图动态外围区域
        /// </summary>
        /// <param name="InnerRectangle">饼图维度初始区域</param>
        /// <param name="depth"></param>
        /// <param name="size">数据包含图形大小</param>
        /// <param name="angle">饼图角度</param>
        /// <returns></returns>
        private RectangleF GetDynamicRectangle(RectangleF InnerRectangle, int depth, float size, float angle) {
            // Refreshes the recommended width and height from the inner rectangle before the box
            // is derived.
            SetRecommendSize(InnerRectangle);
            RectangleF aDynamictangle;

            // The item size only changes the box when it is positive and smaller than both
            // recommended dimensions.
            if (size > 0 && RecommendedHeight > size && RecommendedWidth > size) {
                if (_seriesList.IsShow3D) {
                    //根据推荐区域重新定义外围区域
                    aDynamictangle =
                        new RectangleF(
                        InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedWidth / 2 + Margins + size / 2
                        , InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + piedep / 2 - depth + Margins + size / 2
                        , RecommendedWidth - Margins * 2 - size, RecommendedHeight - Margins * 2 - size);
                    // A negative Inflate shrinks each side by a fifth, so the final width is 3/5
                    // of the original. For example, 500 becomes 300.
                    aDynamictangle.Inflate(aDynamictangle.Width / 5 * -1, aDynamictangle.Height / 5 * -1);
                }
                else {
                    // The 2D box is a square of side RecommendedHeight − 2·Margins − size, with
                    // its left/top offset by half that reduction so it stays centred. For an inner
                    // rect (0,0,400,300), PieForTextArea 0, Margins 10 and size 20: left 70, top
                    // 20, side 260, centre (200,150).
                    aDynamictangle =
                        new RectangleF(
                        InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedHeight / 2 + Margins + size / 2
                        , InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + Margins + size / 2
                        , RecommendedHeight - Margins * 2 - size, RecommendedHeight - Margins * 2 - size);
                }
            }
            else {
                if (_seriesList.IsShow3D) {
                    //根据推荐区域重新定义外围区域
                    aDynamictangle =
                        new RectangleF(
                        InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedWidth / 2 + Margins
                        , InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + piedep / 2 - depth + Margins
                        , RecommendedWidth - Margins * 2 - size, RecommendedHeight - Margins * 2 - size);
                    aDynamictangle.Inflate(aDynamictangle.Width / 5 * -1, aDynamictangle.Height / 5 * -1);
                }
                else {
                    // When the size condition fails, the size is ignored and the square side is
                    // RecommendedHeight − 2·Margins.
                    aDynamictangle =
                        new RectangleF(
                        InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedHeight / 2 + Margins
                        , InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + Margins
                        , RecommendedHeight - Margins * 2, RecommendedHeight - Margins * 2);
                }
            }
            return aDynamictangle;
        }

        /// <summary>
        /// Fits a 5:3 box to the shorter side and subtracts Figures.PieForTextArea from both
        /// dimensions. For a 400×300 rect: width = 500 − area, height = 300 − area. For a 300×400
        /// rect: width = 300 − area, height = 180 − area.
        /// </summary>
        public void SetRecommendSize(RectangleF InnerRectangle) {
            if (InnerRectangle.Width >= InnerRectangle.Height) {
                RecommendedWidth = InnerRectangle.Height * 5 / 3 - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
            }
            else if (InnerRectangle.Height > InnerRectangle.Width) {
                RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Width * 3 / 5 - Figures.PieForTextArea;
            }
        }

        /// <summary>
        /// 绘制标识串
        /// </summary>
        /// <param name="graArea"></param>
        /// <param name="AngleSum"></param>
        /// <param name="Angle"></param>
        /// <param name="adx"></param>
        /// <param name="ChartGraphic"></param>
        /// <returns></returns>
        private Graphics DrawStringFigures(RectangleF graArea, float AngleSum, float Angle, int adx, Graphics ChartGraphic, bool isUse3D, Color forecolor, Color linecolor) {
            // Draws one slice's label. It finds the ring-edge point at the slice's mid-angle,
            // builds the text chosen by UnAxisDisplayItemType, then draws the text inside the ring
            // or hands it to DrawTextOuter with a leader line.
            float X = 0;
            float Y = 0;
            float endangle = 0;
            float strAngle = 0;
            RectangleF grArea = graArea;
            PointF Center = new PointF(grArea.Left + grArea.Width / 2, grArea.Top + grArea.Height / 2);
            PointF Roof = new PointF();

            strAngle = Angle;
            // The mid-angle is the start angle plus half the sweep. A slice starting at 90 with
            // sweep 120 is labelled at 150.
            endangle += AngleSum + strAngle / 2;
            double ab = grArea.Width;
            double cd = grArea.Height;
            // Uses the same ellipse-radius expression as the ring drawing, so Roof falls on the
            // outer edge of the square 2D box.
            double ij = ab * cd /
                Math.Sqrt((Math.Pow(ab, 2) * Math.Pow(
                Math.Sin(endangle), 2) + Math.Pow(cd, 2) * Math.Pow(
                Math.Cos(endangle), 2)) * 4);
            Roof =
                new PointF(
                (float)(Center.X + ij * Math.Cos(endangle * Math.PI / 180)),
                (float)(Center.Y + ij * Math.Sin(
                endangle * Math.PI / 180)));

            // The inner text anchor sits three quarters of the way from the centre to the edge
            // point, moved up-left by 5 px. With centre (100,100) and Roof (200,100), X is (100 +
            // 600)/4 − 5 = 170.
            X = (Center.X + 3 * Roof.X) / 4 - 5;
            Y = (Center.Y + 3 * Roof.Y) / 4 - 5;
            string formatstring = string.Empty;
            //提供可自动显示数值格式
            if (tempFactor.Decimalpoint == int.MinValue) {
                formatstring = ChartUtility.GetFigureFormatString(FigureFormat.Number);
            }
            else {
                formatstring =
                   ChartUtility.GetFigureFormatString(FigureFormat.Number) +
                   tempFactor.Decimalpoint.ToString();
            }
            string displayvalue = string.Empty;
            // All numeric texts use a CultureInfo built from the axis culture's name, so decimal
            // and group separators follow that culture.
            string fmsting1 = tempFactor.Percentages[adx]
                .ToString(formatstring,
                new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name))
                + "%";
            string fmsting2 = tempFactor.ItemNames[adx].ToString();
            string fmsting3 = tempFactor.PieFigures[adx]
                .ToString(formatstring,
                new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name));
            string fmsting4 = tempFactor.Angles[adx]
                .ToString(formatstring,
                new System.Globalization.CultureInfo(tempFactor.Axis.CultureInfo.Name))
                + "。";

            // Combined types render as "first(second)". Any value not listed falls back to the
            // percentage text.
            switch (tempFactor.UnAxisDisplayItemType) {
                case UnAxisDisplayItemType.Percent:
                    displayvalue = fmsting1; break;
                case UnAxisDisplayItemType.Figure:
                    displayvalue = fmsting3; break;
                case UnAxisDisplayItemType.Angle:
                    displayvalue = fmsting4; break;
                case UnAxisDisplayItemType.Name:
                    displayvalue = fmsting2; break;
                case UnAxisDisplayItemType.Figure_Percent:
                    displayvalue = string.Format("{0}({1})", fmsting3, fmsting1); break;
                case UnAxisDisplayItemType.Percent_Name:
                    displayvalue = string.Format("{0}({1})", fmsting1, fmsting2); break;
                case UnAxisDisplayItemType.Figure_Name:
                    displayvalue = string.Format("{0}({1})", fmsting3, fmsting2); break;
                case UnAxisDisplayItemType.Angle_Name:
                    displayvalue = string.Format("{0}({1})", fmsting4, fmsting2); break;
                default:
                    displayvalue = fmsting1;
                    break;
            }

            // In Auto mode, slices whose percentage is at or below PercentLineDisplayValue go
            // outside with a leader line, and larger slices are labelled inside. TextLocation
            // values other than Auto, Inner and Outer draw no label.
            if (tempFactor.TextLocation == UnAxisFigureTextLocation.Auto) {
                if ((float)tempFactor.Percentages[adx] <= tempFactor.PercentLineDisplayValue) {
                    //绘制外部线
                    DrawTextOuter(ChartGraphic, displayvalue, adx, Roof, endangle, forecolor, linecolor);
                }
                else {
                    //绘制内部文字
                    using (SolidBrush sol = new SolidBrush(forecolor)) {
                        ChartGraphic.DrawString(displayvalue,
                            tempseries.items[adx].Label.Font,
                            sol, X, Y);
                    }
                }
            }
            else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Inner) {
                using (SolidBrush sol = new SolidBrush(forecolor)) {
                    //绘制内部文字
                    ChartGraphic.DrawString(displayvalue,
                        tempseries.items[adx].Label.Font,
                        sol, X, Y);
                }
            }
            else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Outer) {
                //绘制外部线
                DrawTextOuter(ChartGraphic, displayvalue, adx, Roof, endangle, forecolor, linecolor);
            }
            // Returns the Graphics it was passed, so callers can chain the result back into g.
            return ChartGraphic;
        }

        /// <summary>
        /// 绘制文字外部显示部分
        /// </summary>
        /// <param name="ChartGraphic"></param>
        /// <param name="displayname"></param>
        /// <param name="adx"></param>
        /// <param name="CurCoodi"></param>
        /// <param name="strAngle"></param>
        private void DrawTextOuter(Graphics ChartGraphic, string displayname, int adx,
                                    PointF CurCoodi, float strAngle, Color foreColor, Color linecolor) {
            // Draws an outer label. A short tick runs from the edge point, a horizontal line runs
            // at the edge point's height toward the chart side, and the text sits at that side,
            // vertically centred on the line.
            PointF TempPoint = new PointF();

            PointF Center = CurCoodi;
            int LineLenth = 5;
            float tWidth = 0;
            float tHeight = 0;
            int direct1 = 1;
            int direct2 = 1;
            PointF V = new PointF();
            float orig = 0;
            // Text is measured with the field g but drawn on ChartGraphic. DrawGraph passes g
            // itself, so both measure and draw on the same surface.
            tWidth = g.MeasureString(displayname,
                                        tempseries.items[adx].Label.Font).Width;
            tHeight = g.MeasureString(displayname,
                                        tempseries.items[adx].Label.Font).Height;
            // Angles from 90 up to 270 put the text at the left edge of the inner rectangle,
            // ending the line at Left + text width. Other angles right-align the text to Right −
            // text width.
            if (strAngle >= 90 && strAngle < 270) {
                if (strAngle >= 90 && strAngle < 180) {
                    direct2 = -1;

                }
                V = new PointF(tempFactor.InnerRectangles.Left + tWidth, Center.Y);
                orig = tempFactor.InnerRectangles.Left;
            }
            else {
                if (strAngle >= 0 && strAngle < 90) {
                    direct1 = -1;
                    direct2 = -1;
                }
                else { direct1 = -1; }
                V = new PointF(tempFactor.InnerRectangles.Right - tWidth, Center.Y);
                orig = tempFactor.InnerRectangles.Right - tWidth;
            }
            // The tick is a 5 px diagonal whose signs depend on the angle: 90–180 gives (+,−),
            // 180–270 gives (+,+), 0–90 gives (−,−), and all other angles give (−,+).
            TempPoint =
                new PointF(Center.X + LineLenth * direct1, Center.Y + LineLenth * direct2);
            using (Pen deplinepen = new Pen(linecolor)) {
                // The smoothing mode stays at Default on this Graphics for any drawing after this
                // call.
                ChartGraphic.SmoothingMode = SmoothingMode.Default;
                // With IsFigureTextLine off, only the text is drawn, still at the computed side
                // position.
                if (tempFactor.IsFigureTextLine) {
                    ChartGraphic.DrawLine(deplinepen, TempPoint, Center);
                    ChartGraphic.DrawLine(deplinepen, Center, V);
                }
            }

            using (SolidBrush sol = new SolidBrush(foreColor)) {
                ChartGraphic.DrawString(displayname,
                    tempseries.items[adx].Label.Font, sol,
                    orig, V.Y - (tHeight / 2));
            }
        }

        /// <summary>
        /// Releases only the pens and brushes left in the fields, which are the ones built for the
        /// last slice drawn. Fields that were never assigned are skipped by the null checks.
        /// </summary>
        public override void Dispose() {
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempPen != null) tempPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
            if (WhiteSol != null) WhiteSol.Dispose();

        }

        /// <summary>
        /// Returns null until DrawGraph has run, and afterwards the factors from the most recent
        /// call.
        /// </summary>
        public UnAxisFactors TempFactor { get { return tempFactor; } }
    }
}
