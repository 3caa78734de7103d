/*
 * Draws one gauge onto the shared Graphics `g`, together with its value scale, its value text and
 * an optional caption. The gauge can be a plain bar, a blended bar, a thermometer, or a bar over a
 * background image. `DrawGraph` reads the series' `UnAxisFactor` and lays out rectangles for the
 * chosen gauge type, shape and background image. It then calls `DrawYAxis` or `DrawYAxis2`, which
 * draw the scale and set `axis.UnitPixel`. The item's value is mapped to a bar only after that
 * call, so the order matters. Pens, brushes, `ThermometerStratWidth` and the recommended box size
 * live in fields shared across these steps and across calls.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace Drarevex.specialcharts
{
    /// <summary>
    /// Renders gauges that have no coordinate grid of their own. The scale is drawn inside the
    /// gauge from the series' `UnAxisFactor` axis.
    /// </summary>
    internal class GaugeGraph : BaseGraph, IUnCoordinate
    {
        /// <summary>
        /// Captured from `tempseries.UnAxisFactor` at the start of every `DrawGraph`, and returned
        /// by `TempFactor`. It stays null until the first draw.
        /// </summary>
        private UnAxisFactors tempFactor = null;
        /// <summary>
        /// `RecommendedWidth` and `RecommendedHeight` are written by the `SetRecommendSize` methods
        /// and read by `GetDynamicRectangle2` to centre its box. They keep their last values
        /// between calls.
        /// </summary>
        private float RecommendedWidth;
        private float RecommendedHeight;
        /// <summary>
        /// Copied from `_seriesList.Margin` at the start of each draw. `GetDynamicRectangle` and
        /// `GetDynamicRectangle2` inset by it on every side.
        /// </summary>
        private float Margins;
        public GaugeGraph()
		    : base()
        {
        }

        /// <summary>
        /// Extra length added to the bar, and the offset of the first tick on horizontal scales.
        /// `DrawYAxis` sets it to 0 for any shape other than Thermometer. No code here sets it back
        /// to 10, so later draws on the same instance use 0.
        /// </summary>
        private float ThermometerStratWidth = 10;

        /// <summary>
        /// Both overrides return constants: an uncoordinated chart with no direction.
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
        /// 绘图过程
        /// </summary>
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            //ダイナミックフェイスからフレッキシブルフェイスを除く大きさを取り出す
            //与えられた（中心が同じになる矩形）から自分が描くことができている矩形サイズを求める
            tempFactor = tempseries.UnAxisFactor;

            // This must be set before `GetDynamicRectangle` is called below, because that method
            // reads `Margins`.
            Margins = _seriesList.Margin;

            // Colours are rebuilt per draw from the series colour, transparency, column index and
            // palette. `MainColor`, `ShadowColor` and `OutLineColor` feed every shape below.
            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, _seriesList.PaletteType);
            // Padding in pixels used throughout the layout arithmetic.
            int SPAN = 7;
            float LabelValueWidth = 0;
            float LabelValueHeight = 0;
            PointF temparea = new PointF();
            float coordinatewidth = 0;
            float coordinateheight = 0;
            RectangleF temparea1 = new RectangleF();
            RectangleF coordinaterect = new RectangleF();
            RectangleF axisrect = new RectangleF();
            // The depth-0 inner rectangle shrunk by `Margins` on each side. The image branches
            // replace it with a ratio-fitted box.
            RectangleF tempfactorRect = GetDynamicRectangle(tempFactor.InnerRectangles, 0);

            // A label's measured width plus 5 replaces the running value only when it is at least
            // the current value, and then it is stored with `SPAN` added. For labels measuring 30
            // and 20, the first gives 35, stored as 42; the second gives 25, and 42 <= 25 fails,
            // so the result is 42.
            foreach (Label label in tempFactor.Axis.LabelItems)
            {
                float width1 = g.MeasureString(label.Text, label.Font).Width + 5;
                if (LabelValueWidth <= width1)
                {
                    LabelValueWidth = width1 + SPAN;
                }
            }

            // The same running measurement as above, using label heights. The result is the height
            // of the label row under a horizontal gauge.
            foreach (Label label in tempFactor.Axis.LabelItems)
            {
                float width1 = g.MeasureString(label.Text, label.Font).Height + 5;
                if (LabelValueHeight <= width1)
                {
                    LabelValueHeight = width1 + SPAN;
                }
            }
            // Height reserved under the gauge area for the series name.
            float SeriesNameHieght = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;
            // Alignment is configured only in the no-image layout branches, which are also the
            // only ones that draw the value text.
            StringFormat format = new StringFormat();
            // Nothing runs when `Gauge` is null. The `break` at the end of the body means only the
            // first item is ever drawn.
            foreach (SeriesItem item in tempseries.items)
            {
                if (tempseries.Gauge != null)
                {
                    //ラベルの色
                    Color labelColor = item.Label.ForeColor;
                    // An item label with no colour falls back to the outline colour.
                    if (labelColor == Color.Empty)
                    {
                        labelColor = Colors.GraphColorItems.OutLineColor;
                    }
                    // Fresh pen and brushes are assigned to the shared fields on each pass;
                    // `Dispose` releases whatever the fields hold.
                    tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                    //描画に必要な色をとっておく
                    tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                    tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                    // A background image switches between the computed layout and a fixed-ratio
                    // layout fitted to the image.
                    Bitmap itemImg = tempseries.Gauge.Gauge2BackgroundImage;

                    if (itemImg == null)
                    {
                        if (tempseries.Gauge.GaugeType == GaugeType.Vertical)
                        {
                            // Vertical gauge example: a 200×300 area with margin 10 gives a height
                            // of 280 and a width of 280 × 0.6 = 168. Since 200 > 168 the width is
                            // kept, and the gauge starts 16 px in from the left.
                            coordinateheight = tempfactorRect.Height - (2 * tempseries.Gauge.Margin);
                            coordinatewidth = coordinateheight * 0.6f;
                            // Clamping applies only when the area is too narrow for the 0.6 ratio.
                            // The width then fills the area less `SPAN`.
                            if (tempfactorRect.Width <= coordinatewidth)
                                coordinatewidth = tempfactorRect.Width - SPAN;

                            temparea = new PointF(tempfactorRect.Left + tempfactorRect.Width / 2 - coordinatewidth / 2,
                                                               tempfactorRect.Top + (tempseries.Gauge.Margin));
                            // The height leaves room below for the series name plus a 10 px gap.
                            temparea1 = new RectangleF(temparea, new SizeF(
                                                                            coordinatewidth,
                                                                            coordinateheight - SeriesNameHieght - 10));

                            // The plot area starts to the right of the label column and is inset
                            // by `SPAN` at the top and bottom.
                            coordinaterect = new RectangleF(
                                    temparea1.Left + LabelValueWidth, temparea1.Top + SPAN,
                                    temparea1.Width - (LabelValueWidth + SPAN), temparea1.Height - 2 * SPAN);

                            // The scale column sits at the left edge, with the same height as the
                            // plot area, so ticks line up with the bar.
                            axisrect = new RectangleF(
                                temparea1.Left + SPAN, temparea1.Top + SPAN,
                                LabelValueWidth, coordinaterect.Height);

                            if (tempseries.Gauge.ShapeType == ShapeType.Thermometer)
                            {
                                // Thermometer layout uses a third of the width, `pl`. The bar is
                                // `pl` - 5 wide, shifted right by `pl`/3, and shortened by 1.3 ×
                                // `pl` to leave room for the bulb. For a width of 90: `pl` = 30,
                                // the bar is 25 wide, shifted 10, and shortened by 39.
                                float pl = temparea1.Width / 3;
                                coordinaterect = new RectangleF(
                                    temparea1.Left + LabelValueWidth + 5 + ((pl * 1) / 3), temparea1.Top + SPAN,
                                    pl - 5, temparea1.Height - 2 * SPAN - (pl * 1.3f));

                                axisrect = new RectangleF(
                                    temparea1.Left + SPAN + 5 + ((pl * 1) / 3), temparea1.Top + SPAN,
                                    LabelValueWidth, coordinaterect.Height);
                            }

                            //ラベルの位置を決定する
                            format.FormatFlags = StringFormatFlags.DisplayFormatControl;
                            // Centre alignment with Near line alignment makes the value text hang
                            // below its anchor point, centred on the bar.
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Near;
                        }
                        else
                        {
                            // Horizontal gauges take their length from the area width and a
                            // thickness of half that length. If the area is too short, the
                            // thickness shrinks to the height less the name row, `SPAN` and 10.
                            coordinateheight = tempfactorRect.Width - (2 * tempseries.Gauge.Margin);
                            coordinatewidth = coordinateheight / 2;
                            if (tempfactorRect.Height <= coordinatewidth)
                                coordinatewidth = tempfactorRect.Height
                                                   - SeriesNameHieght - SPAN - 10;

                            // The gauge is centred vertically, then moved up by the name height
                            // less `SPAN`, so the series name fits underneath.
                            temparea = new PointF(
                                tempfactorRect.Left + tempseries.Gauge.Margin,
                                tempfactorRect.Top + tempfactorRect.Height / 2 - coordinatewidth / 2 - SeriesNameHieght + (SPAN));

                            temparea1 = new RectangleF(temparea, new SizeF(coordinateheight, coordinatewidth));

                            // The plot area is inset `SPAN` + 10 at each end, and a label row of
                            // `LabelValueHeight` is left below it.
                            coordinaterect = new RectangleF(
                                        temparea1.Left + SPAN + 10, temparea1.Top + SPAN,
                                        temparea1.Width - 2 * SPAN - 20, temparea1.Height - 2 * SPAN - LabelValueHeight);

                            axisrect = new RectangleF(
                                    coordinaterect.Left, coordinaterect.Bottom,
                                    coordinaterect.Width, LabelValueHeight);

                            if (tempseries.Gauge.ShapeType == ShapeType.Thermometer)
                            {
                                // `denominator` is the plot thickness. A space 1.3 times that wide
                                // is kept at the left for the bulb.
                                float denominator = temparea1.Height - (2 * SPAN) - LabelValueHeight;

                                coordinaterect = new RectangleF(
                                            temparea1.Left + denominator * 1.3f + SPAN, temparea1.Top + SPAN + 5,
                                            temparea1.Width - 2 * SPAN - denominator * 1.3f, temparea1.Height - LabelValueHeight - 15);

                                axisrect = new RectangleF(
                                        coordinaterect.Left, coordinaterect.Bottom,
                                        coordinaterect.Width, LabelValueHeight);
                            }
                            //ラベルの位置を決定する
                            format.FormatFlags = StringFormatFlags.DisplayFormatControl;
                            // Far alignment with Center line alignment ends the text at the anchor
                            // x, vertically centred on the bar.
                            format.Alignment = StringAlignment.Far;
                            format.LineAlignment = StringAlignment.Center;
                        }
                    }
                    else
                    {
                        if (tempseries.Gauge.ShapeType == ShapeType.Thermometer2)
                        {
                            // Shape type 1 fits a 512:1042 width-to-height box, centred in the
                            // inner rectangle.
                            tempfactorRect = GetDynamicRectangle2(tempFactor.InnerRectangles, 0, 1);
                            coordinateheight = tempfactorRect.Height;
                            // The width follows the image ratio; a height of 1042 gives a width of
                            // 512.
                            coordinatewidth = coordinateheight * 512 / 1042;

                            // Every offset here is proportional to `coordinateheight`, so the plot
                            // area scales with the stretched background image.
                            temparea = new PointF(tempfactorRect.Left + coordinatewidth / 2 - LabelValueWidth - (coordinateheight * 0.3f) / 18.3f,
                                                  tempfactorRect.Top + (coordinateheight * 1.1f) / 18.3f);
                            temparea1 = new RectangleF(temparea, new SizeF(coordinatewidth,
                                                                                    coordinateheight - (coordinateheight * 1.6f) / 18.3f - (coordinateheight * 1.1f) / 18.3f));

                            coordinaterect = new RectangleF(
                                    temparea1.Left + LabelValueWidth, temparea1.Top + SPAN,
                                    temparea1.Width - (LabelValueWidth + SPAN), temparea1.Height - 2 * SPAN);

                            axisrect = new RectangleF(
                                temparea1.Left + SPAN, temparea1.Top + SPAN,
                                LabelValueWidth, coordinaterect.Height);

                            // The background image is drawn first, stretched to the fitted box, so
                            // the scale and bar paint over it. With an image and any shape other
                            // than the two handled here, the layout rectangles keep their empty
                            // initial values.
                            g.DrawImage(itemImg, tempfactorRect);
                        }
                        else if (tempseries.Gauge.ShapeType == ShapeType.Horizontal)
                        {
                            // Shape type 0 fits a 1248:512 box; the rest mirrors the no-image
                            // horizontal layout.
                            tempfactorRect = GetDynamicRectangle2(tempFactor.InnerRectangles, 0, 0);
                            coordinateheight = tempfactorRect.Width - (2 * tempseries.Gauge.Margin);
                            coordinatewidth = coordinateheight / 2;
                            if (tempfactorRect.Height <= coordinatewidth)
                                coordinatewidth = tempfactorRect.Height
                                                   - SeriesNameHieght - SPAN - 10;
                            temparea = new PointF(
                               tempfactorRect.Left + tempseries.Gauge.Margin,
                               tempfactorRect.Top + tempfactorRect.Height / 2 - coordinatewidth / 2 - SeriesNameHieght + (SPAN));

                            temparea1 = new RectangleF(temparea, new SizeF(coordinateheight, coordinatewidth));

                            coordinaterect = new RectangleF(
                                        temparea1.Left + SPAN + 10, temparea1.Top + SPAN,
                                        temparea1.Width - 2 * SPAN - 20, temparea1.Height - 2 * SPAN - LabelValueHeight);

                            axisrect = new RectangleF(
                                    coordinaterect.Left, coordinaterect.Bottom,
                                    coordinaterect.Width, LabelValueHeight);

                            g.DrawImage(itemImg, tempfactorRect);
                        }
                    }

                    RectangleF seriesLabel = new RectangleF(
                                temparea1.Left, temparea1.Bottom + 10, temparea1.Width, SeriesNameHieght);

                    //ラベルを描画するとき余白も含めて全体に太らせないと
                    //オーバースケールした色がラベルに一行重なって見づらい
                    temparea1.Inflate(1F, 1F);
                    // Inflating before `SetClip` and deflating after widens only the clip by 1 px
                    // per side. The rectangle keeps its size for the border and fills.
                    g.SetClip(temparea1);
                    temparea1.Inflate(-1F, -1F);

                    //枠線を描画する
                    if (tempseries.Gauge.IsShowBorderLine)
                    {
                        // The border pen is created and released here; the shared fields are not
                        // used for it.
                        using (Pen objPen = new Pen(tempseries.Gauge.BorderColor))
                        {
                            g.DrawRectangle(objPen, temparea1.X, temparea1.Y, temparea1.Width, temparea1.Height);
                        }
                    }


                    //*=======================================================================
                    //* 内部の背景を描画
                    //*=======================================================================
                    if (itemImg == null)
                    {
                        // The gauge's own background fill is painted only when the graph area has
                        // no colour or is white.
                        if (_seriesList.GraphArea.BackColor == Color.Empty
                                || _seriesList.GraphArea.BackColor == Color.White)
                        {
                            using (SolidBrush objSol = new SolidBrush(tempseries.Gauge.BackColor))
                            {
                                g.FillRectangle(objSol, temparea1);
                            }
                        }
                        // Besides drawing the scale, `DrawYAxis` sets `axis.UnitPixel`, which the
                        // value mapping below reads. It can also zero `ThermometerStratWidth`.
                        DrawYAxis(tempFactor.Axis, coordinaterect, axisrect);
                    }
                    else
                    {
                        // The image variant also sets `axis.UnitPixel`, but leaves
                        // `ThermometerStratWidth` as it is.
                        DrawYAxis2(tempFactor.Axis, coordinaterect, axisrect);
                    }


                    float val = 0;
                    // The value in pixels is `YValue` × `UnitPixel` / `Interval`. With `UnitPixel`
                    // 20 and `Interval` 10, a value of 25 becomes 50 px. `float.Parse` throws if
                    // the text it receives is not a number.
                    val = float.Parse(ChartUtility.CheckDataValidation(item.YValue.ToString())) * (float)(tempFactor.Axis.UnitPixel / tempFactor.Axis.Interval);
                    // With a manual scale, values below the minimum are drawn as the minimum.
                    if (!tempseries.UnAxisFactor.Axis.IsAutoSetting)
                    {
                        if (tempseries.UnAxisFactor.Axis.MinUnitValue > item.YValue)
                            val = float.Parse(ChartUtility.CheckDataValidation(tempseries.UnAxisFactor.Axis.MinUnitValue.ToString())) * (float)(tempFactor.Axis.UnitPixel / tempFactor.Axis.Interval);
                    }

                    double m_Mass = 0;
                    // A non-negative minimum gives `m_Mass`, the pixel length of the minimum,
                    // which later shifts the bar back. A negative minimum instead lengthens `val`:
                    // with a minimum of -10 at 2 px per unit, the 50 px above becomes 70.
                    if (tempFactor.Axis.MinUnitValue >= 0)
                    {
                        m_Mass = tempFactor.Axis.UnitPixel * (tempFactor.Axis.MinUnitValue / tempFactor.Axis.Interval);
                    }
                    else
                    {
                        val += (-1) * (float)(tempFactor.Axis.UnitPixel * (tempFactor.Axis.MinUnitValue / tempFactor.Axis.Interval));
                    }
                    float x, y;
                    x = coordinaterect.Left;
                    // The bar top is measured from the plot bottom. With a minimum of 20, a value
                    // of 50 and 2 px per unit: `val` is 100 and `m_Mass` is 40, so the top is 60
                    // px up. The extra length below the bottom is cut off by the clip.
                    y = coordinaterect.Bottom - val + (float)m_Mass;
                    RectangleF CoordinateRect = new RectangleF(new PointF(x, y),
                                                           new SizeF(coordinaterect.Width, val + ThermometerStratWidth));
                    // Horizontal bars grow rightward from a start shifted left by `m_Mass`, with a
                    // length of `val` plus `ThermometerStratWidth`.
                    if (tempseries.Gauge.GaugeType == GaugeType.Horizontal)
                    {
                        x = coordinaterect.Left - (float)m_Mass;
                        y = coordinaterect.Top;
                        CoordinateRect = new RectangleF(new PointF(x, y),
                                                           new SizeF(val + ThermometerStratWidth, coordinaterect.Height));
                    }

                    // The bar's top-left corner is stored on the item as its figure point.
                    item.FigurePoint = new PointF(CoordinateRect.X, CoordinateRect.Y);
                    // The bar clip is 1 px wider than the plot area. For vertical gauges it also
                    // extends downward by `ThermometerStratWidth`, so the bar's extra length stays
                    // visible.
                    RectangleF canvasRect = new RectangleF(
                        coordinaterect.X - 1, coordinaterect.Y + 1,
                        coordinaterect.Width + 2, coordinaterect.Height + ThermometerStratWidth);
                    if (tempseries.Gauge.GaugeType == GaugeType.Horizontal)
                    {
                        canvasRect = new RectangleF(
                            coordinaterect.X + 1, coordinaterect.Y - 1,
                            coordinaterect.Width - 2, coordinaterect.Height + 2);
                    }
                    if (tempseries.Gauge.ShapeType == ShapeType.Default)
                    {
                        g.SetClip(canvasRect);
                        if (item.Column.DesignType == AreaDesignType.Gradation)
                        {
                            // `LinearGradientBrush` throws for a rectangle with zero width or
                            // height, such as a zero value when `ThermometerStratWidth` is 0. The
                            // catch then skips only the fill, and the outline is still drawn.
                            try
                            {
                                LinearGradientBrush lgBrush = new LinearGradientBrush(CoordinateRect,
                                    Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                g.FillRectangle(lgBrush, CoordinateRect);
                            }
                            catch
                            {
                            }
                        }
                        else if (item.Column.DesignType == AreaDesignType.Dark)
                        {
                            g.FillRectangle(tempShadowSol, CoordinateRect);
                        }
                        else
                        {
                            g.FillRectangle(tempSol, CoordinateRect);
                        }

                        g.DrawRectangle(tempOutLinePen, CoordinateRect.X, CoordinateRect.Y, CoordinateRect.Width, CoordinateRect.Height);
                    }
                    else if (tempseries.Gauge.ShapeType == ShapeType.Blend)
                    {
                        g.SetClip(canvasRect);
                        // A `Blend` needs equal-length arrays whose positions run from 0 to 1. The
                        // low factor at 0.2 pulls the colour back toward the start colour, giving
                        // a highlight stripe.
                        float[] factors = new float[] { 0.8F, 0.2F, 0.7F, 0.8F, 0.9F, 1.0F };
                        float[] positions = new float[] { 0.0F, 0.2F, 0.4F, 0.6F, 0.8F, 1.0F };
                        GaugeType sType = tempseries.Gauge.GaugeType;
                        //*-----------------------------------------------------
                        //* ノーマルグラフの場合
                        //*-----------------------------------------------------
                        Blend blend = new Blend();
                        blend.Factors = factors;
                        blend.Positions = positions;

                        // The gradient runs left to right along the bar's vertical middle, from
                        // white to the main colour. Dark designs use main to shadow instead,
                        // checking the series' `Column` rather than the item's.
                        LinearGradientBrush lgBrush = new LinearGradientBrush(
                                new PointF(CoordinateRect.Left, CoordinateRect.Top + CoordinateRect.Height / 2),
                                new PointF(CoordinateRect.Left + CoordinateRect.Width, CoordinateRect.Top + CoordinateRect.Height / 2), Color.White, tempSol.Color);

                        if (tempseries.Column.DesignType == AreaDesignType.Dark)
                        {
                            lgBrush = new LinearGradientBrush(
                                            new PointF(CoordinateRect.Left, CoordinateRect.Top + CoordinateRect.Height / 2),
                                            new PointF(CoordinateRect.Left + CoordinateRect.Width, CoordinateRect.Top + CoordinateRect.Height / 2), tempSol.Color, tempShadowSol.Color);
                        }
                        lgBrush.Blend = blend;
                        g.FillRectangle(lgBrush, CoordinateRect);

                        g.DrawRectangle(tempOutLinePen, CoordinateRect.X, CoordinateRect.Y, CoordinateRect.Width, CoordinateRect.Height);
                    }
                    else if (tempseries.Gauge.ShapeType == ShapeType.Thermometer)
                    {
                        // Antialiasing is turned on for the round bulb and restored to the default
                        // at the end of this branch.
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // The bulb is 1.3 times the bar width and centred on the bar. A 20 px bar
                        // gives a 26 px bulb with 3 px spilling over each side.
                        float wb = CoordinateRect.Width * 1.3f;
                        float differWidth = (wb - CoordinateRect.Width) / 2;

                        // The bulb's top sits a sixth of its diameter above the plot bottom, plus
                        // `ThermometerStratWidth`, so it overlaps the lower end of the bar.
                        RectangleF circlebottom = new RectangleF(
                            CoordinateRect.Left - differWidth, coordinaterect.Bottom - wb / 6 + ThermometerStratWidth,
                                                                           wb, wb);

                        // The highlight ellipse is shifted 9 px left, then inflated 2 px sideways
                        // and 20 px vertically before it becomes the gradient path.
                        RectangleF circlebottomBack = new RectangleF(
                            circlebottom.Left - 9, circlebottom.Top, wb, wb);

                        GraphicsPath shadowpath = new GraphicsPath();
                        circlebottomBack.Inflate(2, 20);
                        shadowpath.AddEllipse(circlebottomBack.X, circlebottomBack.Y, circlebottomBack.Width, circlebottomBack.Height);

                        // The highlight fades from semi-transparent white at the centre to the
                        // surround colour chosen below.
                        PathGradientBrush sd = new PathGradientBrush(shadowpath);
                        sd.CenterColor = Color.FromArgb(200, Color.White);

                        // The bar outline is clipped to the bar area. The clip then widens to the
                        // whole gauge, so the bulb can extend below the plot.
                        g.SetClip(canvasRect);
                        g.DrawRectangle(tempOutLinePen, CoordinateRect.X, CoordinateRect.Y, CoordinateRect.Width, CoordinateRect.Height);

                        g.SetClip(temparea1);
                        g.DrawEllipse(tempOutLinePen, circlebottom);
                        // A translucent black copy is drawn 2 px down and right first. The bulb
                        // fill then covers most of it, leaving a drop shadow.
                        using (SolidBrush s = new SolidBrush(Color.FromArgb(100, Color.Black)))
                        {
                            float shadowFireWidth = 2;
                            RectangleF circlebottomShadow = new RectangleF(
                                circlebottom.X + shadowFireWidth, circlebottom.Y + shadowFireWidth, circlebottom.Width, circlebottom.Height);
                            g.FillEllipse(s, circlebottomShadow);
                        }

                        // `lgBot` is the same object as `tempSol` or `tempShadowSol`, so disposing
                        // it below releases that field's brush.
                        SolidBrush lgBot = tempSol;
                        if (item.Column.DesignType == AreaDesignType.Gradation)
                        {
                            sd.SurroundColors = new Color[] { Colors.GraphColorItems.MainColor };
                        }
                        else if (item.Column.DesignType == AreaDesignType.Dark)
                        {
                            sd.SurroundColors = new Color[] { Colors.GraphColorItems.ShadowColor };
                            lgBot = tempShadowSol;
                        }
                        else
                        {
                            sd.SurroundColors = new Color[] { Colors.GraphColorItems.MainColor };
                        }
                        // A solid fill goes down first, and the radial highlight is laid on top of
                        // it.
                        g.FillEllipse(lgBot, circlebottom);
                        g.FillEllipse(sd, circlebottom);
                        //*====================================================
                        //*棒の先端部分を丸くする
                        //*====================================================

                        g.SetClip(canvasRect);
                        // Same banded highlight as Blend, with a lighter start factor of 0.6, used
                        // for the tube above the bulb.
                        float[] factors = new float[] { 0.6F, 0.2F, 0.7F, 0.8F, 0.9F, 1.0F };
                        float[] positions = new float[] { 0.0F, 0.2F, 0.4F, 0.6F, 0.8F, 1.0F };

                        //*-----------------------------------------------------
                        //* ノーマルグラフの場合
                        //*-----------------------------------------------------
                        Blend blend = new Blend();
                        blend.Factors = factors;
                        blend.Positions = positions;

                        LinearGradientBrush lgBrush = new LinearGradientBrush(
                            new PointF(CoordinateRect.Left, CoordinateRect.Top + CoordinateRect.Height / 2),
                            new PointF(CoordinateRect.Left + CoordinateRect.Width, CoordinateRect.Top + CoordinateRect.Height / 2), Color.White, tempSol.Color);
                        lgBrush.Blend = blend;
                        g.FillRectangle(lgBrush, CoordinateRect);
                        // This releases a shared field brush. The next `DrawGraph` call assigns
                        // new brushes to both fields before any use.
                        lgBot.Dispose();
                        g.SmoothingMode = SmoothingMode.Default;
                    }
                    else if (tempseries.Gauge.ShapeType == ShapeType.Thermometer2)
                    {
                        // Image thermometers ignore the palette: both field brushes are replaced
                        // with one fixed colour.
                        tempShadowSol = new SolidBrush(Color.FromArgb(203, 61, 13));
                        tempSol = new SolidBrush(Color.FromArgb(203, 61, 13));
                        // The column is offset and sized in proportion to the image height, to fit
                        // the drawn tube. Its height is exactly `val`, with no extra length.
                        CoordinateRect = new RectangleF(
                            new PointF(x + (coordinateheight) / 180, y),
                            new SizeF(coordinateheight * 0.36f / 18.3f, val));
                        g.FillRectangle(tempSol, CoordinateRect);
                    }
                    else if (tempseries.Gauge.ShapeType == ShapeType.Horizontal)
                    {
                        // Image-backed horizontal gauges fill and outline the same way as the
                        // Default shape.
                        g.SetClip(canvasRect);
                        if (item.Column.DesignType == AreaDesignType.Gradation)
                        {
                            try
                            {
                                LinearGradientBrush lgBrush = new LinearGradientBrush(CoordinateRect,
                                    Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                g.FillRectangle(lgBrush, CoordinateRect);
                            }
                            catch
                            {
                            }
                        }
                        else if (item.Column.DesignType == AreaDesignType.Dark)
                        {
                            g.FillRectangle(tempShadowSol, CoordinateRect);
                        }
                        else
                        {
                            g.FillRectangle(tempSol, CoordinateRect);
                        }

                        g.DrawRectangle(tempOutLinePen, CoordinateRect.X, CoordinateRect.Y, CoordinateRect.Width, CoordinateRect.Height);
                    }

                    // The clip is reset to the gauge area so the value text can sit outside the
                    // bar.
                    g.SetClip(temparea1);

                    //*===============================================
                    //*現在地を表示する
                    //*===============================================
                    if (item.IsShowFigureText)
                    {
                        // Value text is drawn only for gauges without a background image; these
                        // are the only ones whose `format` was configured.
                        if (itemImg == null)
                        {
                            using (SolidBrush brush = new SolidBrush(labelColor))
                            {
                                if (tempseries.Gauge.GaugeType == GaugeType.Horizontal)
                                {
                                    // The anchor is chosen in three cases. Above the maximum, the
                                    // text goes at the plot's far end. Within half an interval of
                                    // the minimum, it goes just inside the start. Otherwise it
                                    // goes at the bar's end. With a minimum of 0 and an interval
                                    // of 10, any value up to 5 takes the second case.
                                    if (item.YValue > tempseries.UnAxisFactor.Axis.MaxUnitValue)
                                        g.DrawString(item.YValue.ToString(), tempseries.Gauge.Font,
                                                            brush, coordinaterect.Right, coordinaterect.Y + coordinaterect.Height / 2, format);
                                    else if (item.YValue <= tempseries.UnAxisFactor.Axis.MinUnitValue + (tempseries.UnAxisFactor.Axis.Interval / 2))
                                        g.DrawString(item.YValue.ToString(),
                                        tempseries.Gauge.Font, brush, coordinaterect.Left + LabelValueWidth / 2, coordinaterect.Y + coordinaterect.Height / 2, format);
                                    else
                                        g.DrawString(item.YValue.ToString(),
                                        tempseries.Gauge.Font, brush, CoordinateRect.Right, CoordinateRect.Y + CoordinateRect.Height / 2, format);
                                }
                                else
                                {
                                    // The same three cases for vertical gauges, with anchors at
                                    // the top, near the bottom, or at the bar top, all centred
                                    // horizontally.
                                    if (item.YValue > tempseries.UnAxisFactor.Axis.MaxUnitValue)
                                        g.DrawString(item.YValue.ToString(), tempseries.Gauge.Font,
                                                            brush, coordinaterect.X + coordinaterect.Width / 2, coordinaterect.Y, format);
                                    else if (item.YValue <= tempseries.UnAxisFactor.Axis.MinUnitValue + (tempseries.UnAxisFactor.Axis.Interval / 2))
                                        g.DrawString(item.YValue.ToString(),
                                        tempseries.Gauge.Font, brush, coordinaterect.X + coordinaterect.Width / 2, coordinaterect.Bottom - LabelValueHeight / 2, format);
                                    else
                                        g.DrawString(item.YValue.ToString(),
                                        tempseries.Gauge.Font, brush, CoordinateRect.X + CoordinateRect.Width / 2, CoordinateRect.Y, format);
                                }
                            }
                        }
                    }
                    // Ends the item loop after the first item.
                    break;
                }
            }

            //* ゲージに下線を追加する
            if (tempseries.Gauge != null && tempseries.Gauge.Label != null)
            {
                // The caption is drawn only when the gauge label has text.
                if (!string.IsNullOrEmpty(tempseries.Gauge.Label.Text))
                {
                    float h = g.MeasureString(tempseries.Gauge.Label.Text, tempseries.Gauge.Label.Font).Height;

                    // The caption band is the bottom 20 px of `tempfactorRect`. Image gauges
                    // replaced that rectangle, so there the caption follows the fitted box.
                    RectangleF rectF = new RectangleF(tempfactorRect.X, tempfactorRect.Y + tempfactorRect.Height - 20,
                                        tempfactorRect.Width, h + 2);

                    StringFormat f = new StringFormat();

                    // This clip is still set on `g` when the method returns.
                    g.SetClip(rectF);
                    f.Trimming = StringTrimming.EllipsisCharacter;

                    //* 下線の表記位置
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Center;
                    using (SolidBrush brush = new SolidBrush(tempseries.Gauge.Label.ForeColor))
                    {
                        // The caption keeps the label's size and style but always uses
                        // Figures.DrarevexFontFamily.
                        g.DrawString(tempseries.Gauge.Label.Text,
                                       new Font(Figures.DrarevexFontFamily, tempseries.Gauge.Label.Font.Size, tempseries.Gauge.Label.Font.Style), brush, rectF, f);
                    }
                }
            }
            // Returns the shared Graphics, which now carries the whole gauge.
            return g;
        }

        /// <summary>
        /// Draws the tick scale for gauges without an image, plus optional grid lines and
        /// alternating fill bands. It rebuilds `axis.Points` and sets `axis.UnitPixel`, which
        /// `DrawGraph` then uses to size the bar.
        /// </summary>
        private void DrawYAxis(Axis itemAxis, RectangleF CoordinateRectangle, RectangleF AxisRectangle)
        {
            g.SmoothingMode = SmoothingMode.Default;

            Axis axis = itemAxis;
            //点集キット(grapharea.Xline.Points)
            axis.Points.Clear();

            // `LabelFormat` is replaced on every call. Its alignment is set to Far in both
            // orientations below.
            axis.LabelFormat = new StringFormat();
            axis.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
            axis.LabelFormat.Alignment = StringAlignment.Center;
            axis.LabelFormat.LineAlignment = StringAlignment.Far;
            axis.LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            float gap = 5;
            float y = 0;
            float y1 = 0;

            // Ticks are drawn with `TempnewPn`, a plain pen in the line colour. Both pens are
            // disposed at the end.
            Pen TempnewPen = new Pen(axis.Line.LineColor);//大目盛
            TempnewPen.DashCap = axis.Line.DashCap;
            TempnewPen.DashStyle = axis.Line.DashStyle;
            TempnewPen.EndCap = axis.Line.EndCap;
            TempnewPen.StartCap = axis.Line.StartCap;
            TempnewPen.Width = 1;


            Pen TempnewPn = new Pen(axis.Line.LineColor);//大目盛


            //ラベルのForeColor
            SolidBrush TempsSOL = new SolidBrush(axis.ForeColor);
            //タイトルのForeClolr
            SolidBrush TempTitle = new SolidBrush(axis.TitleLabel.ForeColor);
            RectangleF tempRect = new RectangleF();
            RectangleF rect = new RectangleF();
            float ypixel = 0;
            float Tempypixel = 0;

            tempRect = AxisRectangle;
            // Only thermometers keep the start offset; for every other shape the shared field is
            // zeroed here and stays zero.
            if (tempseries.Gauge.ShapeType != ShapeType.Thermometer)
            {
                ThermometerStratWidth = 0;
            }
            if (tempseries.Gauge.GaugeType == GaugeType.Vertical)
            {
                // Vertical ticks run from `gap` px left of the plot edge to the edge. The pixels
                // per interval are the plot height over `itemCount`: 200 px and 5 items give 40.
                // An `itemCount` of 0 makes this infinite, since float division does not throw.
                y = CoordinateRectangle.Left - gap;
                y1 = CoordinateRectangle.Left;
                axis.LabelFormat.Alignment = StringAlignment.Far;
                //単位の計算をする
                axis.UnitPixel = (float)(CoordinateRectangle.Height) / axis.itemCount;
            }

            else
            {
                // Horizontal ticks hang `gap` px below the plot. The interval width excludes
                // `ThermometerStratWidth`: 210 px, an offset of 10 and 5 items give 40.
                y = CoordinateRectangle.Bottom;
                y1 = CoordinateRectangle.Bottom + gap;
                axis.LabelFormat.Alignment = StringAlignment.Far;
                axis.UnitPixel = (float)(CoordinateRectangle.Width - ThermometerStratWidth) / axis.itemCount;
            }

            //目盛ラインを描画する
            for (int i = 0; i < axis.itemCount + 1; i++)
            {
                if (tempseries.Gauge.GaugeType == GaugeType.Vertical)
                {
                    // Tick `i` sits `i` units above the bottom. Its label box is one unit tall and
                    // ends 7 px below the tick; with Far line alignment, the text rests near the
                    // tick.
                    ypixel = tempRect.Bottom - i * axis.UnitPixel;
                    rect = new RectangleF(
                        AxisRectangle.Left - gap,
                        ypixel + 7 - axis.UnitPixel,
                        tempRect.Width - gap, axis.UnitPixel);

                    // Ticks are skipped for labels with empty text. Their grid lines, bands and
                    // points are still produced.
                    if (axis.LabelItems[i].Text != string.Empty)
                    {
                        if (axis.IsShowTick)
                            g.DrawLine(TempnewPn, new PointF(y, ypixel), new PointF(y1, ypixel));
                    }

                    // The baseline, grid lines and top line sit inside the tick loop, so they are
                    // drawn again on each pass.
                    float yLowpixel = CoordinateRectangle.Bottom;
                    using (Pen p = new Pen(Color.FromArgb(100, axis.Line.LineColor)))
                    {
                        g.DrawLine(p, new PointF(CoordinateRectangle.Left, yLowpixel), new PointF(CoordinateRectangle.Right, yLowpixel));
                    }



                    // Faint grid lines, at alpha 30, mark ticks 0 to `itemCount` - 1. The top edge
                    // gets the stronger line drawn next.
                    if (tempseries.Gauge.Grid.GridDirection != GridDirection.None)
                    {
                        for (int j = 0; j < axis.itemCount; j++)
                        {
                            yLowpixel = CoordinateRectangle.Bottom - j * axis.UnitPixel;

                            using (Pen p = new Pen(Color.FromArgb(30, axis.Line.LineColor)))
                            {
                                g.DrawLine(p, new PointF(CoordinateRectangle.Left, yLowpixel), new PointF(CoordinateRectangle.Right, yLowpixel));
                            }
                        }
                    }

                    yLowpixel = CoordinateRectangle.Bottom - axis.itemCount * axis.UnitPixel;
                    using (Pen p = new Pen(Color.FromArgb(100, axis.Line.LineColor)))
                    {
                        g.DrawLine(p, new PointF(CoordinateRectangle.Left, yLowpixel), new PointF(CoordinateRectangle.Right, yLowpixel));
                    }
                }
                else
                {

                    // `Tempypixel` is the previous tick. The label box spans from it to the
                    // current tick and, with Far alignment, ends the text at the tick. For `i` = 0
                    // the box lies one unit before the start.
                    ypixel = tempRect.Left + ThermometerStratWidth + i * axis.UnitPixel;
                    Tempypixel = tempRect.Left + ThermometerStratWidth + (i - 1) * axis.UnitPixel;
                    rect = new RectangleF(Tempypixel,

                                        CoordinateRectangle.Bottom, axis.UnitPixel,
                                        tempRect.Height - gap);

                    if (axis.LabelItems[i].Text != string.Empty)
                    {
                        if (axis.IsShowTick)
                            g.DrawLine(TempnewPn, new PointF(ypixel, y), new PointF(ypixel, y1));
                    }

                    float yLowpixel = CoordinateRectangle.Left;
                    using (Pen p = new Pen(Color.FromArgb(100, axis.Line.LineColor)))
                    {
                        g.DrawLine(p, new PointF(yLowpixel, CoordinateRectangle.Top), new PointF(yLowpixel, CoordinateRectangle.Bottom));
                    }

                    if (tempseries.Gauge.Grid.GridDirection != GridDirection.None)
                    {
                        for (int j = 0; j < axis.itemCount; j++)
                        {
                            yLowpixel = CoordinateRectangle.Left + ThermometerStratWidth + j * axis.UnitPixel;

                            using (Pen p = new Pen(Color.FromArgb(30, axis.Line.LineColor)))
                            {
                                g.DrawLine(p, new PointF(yLowpixel, CoordinateRectangle.Top), new PointF(yLowpixel, CoordinateRectangle.Bottom));
                            }

                        }
                    }

                    yLowpixel = CoordinateRectangle.Left + ThermometerStratWidth + axis.itemCount * axis.UnitPixel;
                    using (Pen p = new Pen(Color.FromArgb(100, axis.Line.LineColor)))
                    {
                        g.DrawLine(p, new PointF(yLowpixel, CoordinateRectangle.Top), new PointF(yLowpixel, CoordinateRectangle.Bottom));
                    }
                }

                // Labels are drawn only when `IsVisibleFigures` is true; the ticks and lines above
                // do not depend on it.
                if (axis.IsVisibleFigures)
                {
                    g.DrawString(axis.LabelItems[i].Text, axis.LabelItems[i].Font, TempsSOL, rect, axis.LabelFormat);                    
                }
                // Each tick records `y1` first and the tick position second. For vertical gauges
                // that is the edge x and tick y; for horizontal gauges, the tick-end y and tick x.
                axis.Points.Add(new PointF(y1, ypixel));
                // With a grid, bands alternate between alpha 50 and 90; without one, every band
                // uses 50.
                if (tempseries.Gauge.IsFillGrid)
                {
                    Color fillColor = Color.Empty;
                    if (tempseries.Gauge.Grid.GridDirection != GridDirection.None)
                    {
                        if (i % 2 == 0)
                        {
                            fillColor = Color.FromArgb(50, tempseries.Gauge.InnerBackColor);
                        }
                        else
                        {
                            fillColor = Color.FromArgb(90, tempseries.Gauge.InnerBackColor);
                        }
                    }
                    else
                    {
                        fillColor = Color.FromArgb(50, tempseries.Gauge.InnerBackColor);
                    }
                    // Each band covers the interval ending at tick `i`, so tick 0 has none.
                    if (i != 0)
                    {
                        using (SolidBrush objSol = new SolidBrush(fillColor))
                        {
                            if (tempseries.Gauge.GaugeType == GaugeType.Vertical)
                            {
                                // The vertical band runs from tick `i` down one unit to tick `i` -
                                // 1.
                                g.FillRectangle(objSol, new RectangleF(
                                new PointF(CoordinateRectangle.Left, ypixel), new SizeF(CoordinateRectangle.Width, axis.UnitPixel)));
                            }
                            else
                            {
                                // The horizontal band runs from the previous tick one unit
                                // rightward to tick `i`.
                                g.FillRectangle(objSol, new RectangleF(
                                new PointF(Tempypixel, CoordinateRectangle.Top), new SizeF(axis.UnitPixel, CoordinateRectangle.Height)));
                            }
                        }
                    }
                }
            }

            //* ペンを解放
            TempnewPen.Dispose();
            //* ペンを解放
            TempnewPn.Dispose();
        }

        /// <summary>
        /// The scale for image-backed gauges. It differs from `DrawYAxis` in several ways: it
        /// leaves `ThermometerStratWidth` unchanged, draws no fill bands, skips the tick and label
        /// at `i` = 0, and frames horizontal plots with top and bottom lines.
        /// </summary>
        private void DrawYAxis2(
            Axis itemAxis, RectangleF CoordinateRectangle, RectangleF AxisRectangle)
        {
            Axis axis = itemAxis;
            //点集キット(grapharea.Xline.Points)
            axis.Points.Clear();

            axis.LabelFormat = new StringFormat();
            axis.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
            axis.LabelFormat.Alignment = StringAlignment.Center;
            axis.LabelFormat.LineAlignment = StringAlignment.Far;
            axis.LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            float gap = 5;
            float y = 0;
            float y1 = 0;

            Pen TempnewPen = new Pen(axis.Line.LineColor);//大目盛
            TempnewPen.DashCap = axis.Line.DashCap;
            TempnewPen.DashStyle = axis.Line.DashStyle;
            TempnewPen.EndCap = axis.Line.EndCap;
            TempnewPen.StartCap = axis.Line.StartCap;
            // Unlike `DrawYAxis`, this pen takes the axis line width. It draws the two frame lines
            // below.
            TempnewPen.Width = axis.Line.LineWidth;

            Pen TempnewPn = new Pen(axis.Line.LineColor);//大目盛


            //ラベルのForeColor
            SolidBrush TempsSOL = new SolidBrush(axis.ForeColor);
            //タイトルのForeClolr
            SolidBrush TempTitle = new SolidBrush(axis.TitleLabel.ForeColor);

            RectangleF tempRect = new RectangleF();
            RectangleF rect = new RectangleF();

            float ypixel = 0;
            float Tempypixel = 0;
            float yLowpixel = 0;

            tempRect = AxisRectangle;

            if (tempseries.Gauge.GaugeType == GaugeType.Vertical)
            {
                y = CoordinateRectangle.Left - gap;
                y1 = CoordinateRectangle.Left;
                axis.LabelFormat.Alignment = StringAlignment.Far;

                //単位の計算をする
                axis.UnitPixel = (float)(CoordinateRectangle.Height) / axis.itemCount;
            }
            else
            {
                y = CoordinateRectangle.Bottom;
                y1 = CoordinateRectangle.Bottom + gap;

                //X軸枠線の描画
                g.DrawLine(TempnewPen, new PointF(CoordinateRectangle.Left + ThermometerStratWidth, CoordinateRectangle.Bottom),
                    new PointF(CoordinateRectangle.Right, CoordinateRectangle.Bottom));

                // The frame lines start after `ThermometerStratWidth`. That is 10 unless an
                // earlier `DrawYAxis` call on this instance zeroed it.
                g.DrawLine(TempnewPen, new PointF(CoordinateRectangle.Left + ThermometerStratWidth, CoordinateRectangle.Top),
                    new PointF(CoordinateRectangle.Right, CoordinateRectangle.Top));

                axis.LabelFormat.Alignment = StringAlignment.Far;
                // Same interval arithmetic as `DrawYAxis`: the width less the start offset,
                // divided by `itemCount`.
                axis.UnitPixel = (float)(CoordinateRectangle.Width - ThermometerStratWidth) / axis.itemCount;
            }
            //目盛ラインを描画する
            for (int i = 0; i < axis.itemCount + 1; i++)
            {
                if (tempseries.Gauge.GaugeType == GaugeType.Vertical)
                {
                    ypixel = tempRect.Bottom - i * axis.UnitPixel;

                    rect = new RectangleF(
                        AxisRectangle.Left - gap,
                        ypixel + 7 - axis.UnitPixel,
                        tempRect.Width - gap, axis.UnitPixel);

                    if (axis.LabelItems[i].Text != string.Empty)
                    {
                        // The zero tick is not drawn for vertical image gauges; the image's own
                        // bottom stands in for it.
                        if (i != 0)
                        {
                            if (axis.IsShowTick)
                            {
                                g.DrawLine(TempnewPn, new PointF(y, ypixel), new PointF(y1, ypixel));
                            }
                        }
                    }
                }
                else
                {

                    ypixel = tempRect.Left + ThermometerStratWidth + i * axis.UnitPixel;
                    Tempypixel = tempRect.Left + ThermometerStratWidth + (i - 1) * axis.UnitPixel;

                    rect = new RectangleF(Tempypixel,
                                        CoordinateRectangle.Bottom,
                                        axis.UnitPixel, tempRect.Height - gap);

                    if (axis.LabelItems[i].Text != string.Empty)
                    {
                        if (axis.IsShowTick)
                            g.DrawLine(TempnewPn, new PointF(ypixel, y), new PointF(ypixel, y1));
                    }

                    yLowpixel = CoordinateRectangle.Left;
                    using (Pen p = new Pen(Color.FromArgb(100, axis.Line.LineColor)))
                    {
                        g.DrawLine(p, new PointF(yLowpixel, CoordinateRectangle.Top), new PointF(yLowpixel, CoordinateRectangle.Bottom));
                    }

                    if (tempseries.Gauge.Grid.GridDirection != GridDirection.None)
                    {
                        for (int j = 0; j < axis.itemCount; j++)
                        {
                            yLowpixel = CoordinateRectangle.Left + ThermometerStratWidth + j * axis.UnitPixel;

                            using (Pen p = new Pen(Color.FromArgb(30, axis.Line.LineColor)))
                            {
                                g.DrawLine(p, new PointF(yLowpixel, CoordinateRectangle.Top), new PointF(yLowpixel, CoordinateRectangle.Bottom));
                            }
                        }
                    }

                    yLowpixel = CoordinateRectangle.Left + ThermometerStratWidth + axis.itemCount * axis.UnitPixel;
                    using (Pen p = new Pen(Color.FromArgb(100, axis.Line.LineColor)))
                    {
                        g.DrawLine(p, new PointF(yLowpixel, CoordinateRectangle.Top), new PointF(yLowpixel, CoordinateRectangle.Bottom));
                    }
                }

                // The zero label is likewise left out; `axis.Points` still receives every tick,
                // including tick 0.
                if (axis.IsVisibleFigures && i != 0)
                {
                    g.DrawString(axis.LabelItems[i].Text, axis.LabelItems[i].Font, TempsSOL, rect, axis.LabelFormat);
                }
                axis.Points.Add(new PointF(y1, ypixel));
            }

            //* ペンを解放
            TempnewPen.Dispose();
            //* ペンを解放
            TempnewPn.Dispose();
        }

        /// <summary>
        /// Gauge2のフォーマー
        /// </summary>
        private PointF[] GetBackRoundLineArray(float Left, float Top, float Width, float Height, int CurvedSPan)
        {
            // Eight points trace a rectangle with cut corners, clockwise from the top edge. For
            // `Left` 0, `Top` 0, 100×50 and a `CurvedSPan` of 2: (7,2), (93,2), (98,7), (98,43),
            // (93,48), (7,48), (2,43), (2,7).
            int SPAN = 7;
            PointF[] points = new PointF[8]{
                new PointF(Left + SPAN, Top+CurvedSPan),
                new PointF(Left + Width - SPAN,Top+ CurvedSPan),
                new PointF(Left + Width - CurvedSPan, Top + SPAN),
                new PointF(Left + Width - CurvedSPan, Top+Height - SPAN),
                new PointF(Left + Width - SPAN, Top+Height - CurvedSPan),
                new PointF(Left + SPAN, Top+Height - CurvedSPan),
                new PointF(Left + CurvedSPan, Top+Height - SPAN),
                new PointF(Left + CurvedSPan, Top + SPAN)
            };
            return points;
        }

        /// <summary>
        /// Insets the inner rectangle by `Margins` on every side; a 300×200 area with a margin of 5
        /// gives 290×190 at (5,5). `depth` is not read. The recommended size stored first does not
        /// affect the result.
        /// </summary>
        private RectangleF GetDynamicRectangle(RectangleF InnerRectangle, int depth)
        {
            SetRecommendSize(InnerRectangle);
            RectangleF DynamicRectangle = new RectangleF(
                                                    InnerRectangle.Left + Margins,
                                                    InnerRectangle.Top + Margins,
                                                    InnerRectangle.Width - (Margins * 2),
                                                    InnerRectangle.Height - (Margins * 2));
            return DynamicRectangle;
        }

        /// <summary>
        /// Centres the recommended box in the inner rectangle, then insets it by `Margins`. For any
        /// `shapetype` other than 0 or 1, the box size left by the previous call is used.
        /// </summary>
        private RectangleF GetDynamicRectangle2(RectangleF InnerRectangle, int depth, int shapetype)
        {
            if (shapetype == 0)
                SetRecommendSize1(InnerRectangle);
            else if (shapetype == 1)
                SetRecommendSize2(InnerRectangle);
            RectangleF DynamicRectangle = new RectangleF(
                                                        InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedWidth / 2 + Margins,
                                                        InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + Margins,
                                                        RecommendedWidth - (Margins * 2),
                                                        RecommendedHeight - (Margins * 2));
            return DynamicRectangle;
        }

        /// <summary>
        /// Records the full inner size as the recommended size.
        /// </summary>
        public void SetRecommendSize(RectangleF InnerRectangle)
        {
            RecommendedWidth = InnerRectangle.Width;
            RecommendedHeight = InnerRectangle.Height;
        }

        /// <summary>
        /// The box keeps a 1248:512 width-to-height ratio, less Figures.PieForTextArea. A square
        /// area takes the second branch.
        /// </summary>
        public void SetRecommendSize1(RectangleF InnerRectangle)
        {
            // Example: a 1000×300 area is wider than 300 × 1248 / 512 = 731.25, so the width
            // becomes 731.25 and the height 303, each less `PieForTextArea`.
            if (InnerRectangle.Width >= InnerRectangle.Height * 1248 / 512)
            {
                RecommendedWidth = (InnerRectangle.Height) * 1248 / 512 - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea + 3;
            }
            else
            {
                RecommendedWidth = (InnerRectangle.Width) - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Width * 512 / 1248 - Figures.PieForTextArea + 3;
            }
        }
        public void SetRecommendSize2(RectangleF InnerRectangle)
        {
            // Fits a 512:1042 box inside the area; a square area takes the first branch. Example:
            // for 300×400, the width is 300 and the height 300 × 1042 / 512 = 610.5. That exceeds
            // 400, so the height becomes 400 and the width 400 × 512 / 1042 ≈ 196.5.
            if (InnerRectangle.Width >= InnerRectangle.Height)
            {
                RecommendedWidth = (InnerRectangle.Height) * 512 / 1042;
                RecommendedHeight = InnerRectangle.Height;
                if (InnerRectangle.Width < RecommendedWidth)
                {
                    RecommendedWidth = InnerRectangle.Width;
                    RecommendedHeight = RecommendedWidth * 1042 / 512;
                }
            }
            else if (InnerRectangle.Height > InnerRectangle.Width)
            {
                RecommendedWidth = (InnerRectangle.Width);
                RecommendedHeight = InnerRectangle.Width * 1042 / 512;
                if (InnerRectangle.Height < RecommendedHeight)
                {
                    RecommendedHeight = InnerRectangle.Height;
                    RecommendedWidth = RecommendedHeight * 512 / 1042;
                }
            }
        }

        /// <summary>
        /// Releases each pen and brush held in the shared fields, skipping null ones.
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
        }

        /// <summary>
        /// Exposes the factors captured by the most recent `DrawGraph`.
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
