/*
 * Draws a vertical box-and-whisker chart for one series. For each BoxPlots entry in
 * tempseries.BoxPlotList, DrawGraph turns max, min, quartiles, average and outliers into pixel
 * offsets from the axis zero. It draws the whiskers, the box in the series' design style, the
 * median line, an average dot and optional value labels. It then anchors balloons for series items
 * on the stored box rectangles. DrawGraph stores the axis factors in tempFactor first because
 * GetVarWidth reads that field. Pens and brushes kept in the inherited temp fields are released by
 * Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace Drarevex.specialcharts
{
    /// <summary>
    /// 箱ひげ図
    /// </summary>
    internal sealed class BoxPlotGraph:BaseGraph,ICoordinate
    {
        public BoxPlotGraph(){}
        /// <summary>
        /// Set at the start of each DrawGraph call and read by GetVarWidth and TempFactor; it stays
        /// null until the first draw.
        /// </summary>
        private AxisFactors tempFactor;

        /// <summary>
        /// The chart reports itself as coordinate-based with a vertical direction, which matches
        /// the Y-axis scaling used for every value below.
        /// </summary>
        public override CoordinateType GetCoordinateType() { return CoordinateType.Coordinate; }
        public override CoordinativeDirection GetCoordinateDirection() { return CoordinativeDirection.Vertical; }

        /// <summary>
        /// グラフ描画
        /// </summary>
        /// <param name="ColumnIndex"></param>
        /// <param name="SameColumnIndex"></param>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // This assignment must come before GetVarWidth runs, since that method reads
            // tempFactor.XAxis.
            tempFactor = this._seriesList.AxisFactor;
            Axis yaxis = tempFactor.YAxis;
            int curIndex = 0;
            float x = 0, y = 0;  //カラム描画座標 
            float fileWidth = 0;

            //最小値／最大値／平均値／中央値／25パーセント／75パーセント／外れ値／最大連長／最小連長
            //カラム配置（一個なので）  

            System.Drawing.RectangleF[] rects = new RectangleF[tempseries.BoxPlotList.Count];

            float varWidth = 0;
            curIndex = 0;

            //グラフ描画
            int valCount = 1;

            // valCount is fixed at 1, so this loop makes one pass with f at 0, and that pass is
            // both the first and the last.
            for (int f = 0; f < valCount; f++)
            {
                curIndex = 0;
                // The enumerator is advanced in step with i. If MoveNext fails, nothing is drawn
                // and curIndex does not advance.
                System.Collections.Generic.IEnumerator<BoxPlots> enumulator = (System.Collections.Generic.IEnumerator<BoxPlots>)tempseries.BoxPlotList.GetEnumerator();
                for (int i = 0; i < tempseries.BoxPlotList.Count; i++)
                {
                    if (enumulator.MoveNext())
                    {
                        BoxPlots boxplots = enumulator.Current;
                        //枠線色がカレントとは違う場合はここを使用する
                        if (boxplots.BoxColor == Color.Empty)
                        {
                            // A box with no color of its own takes the series color; otherwise its
                            // own BoxColor is used with the series transparency.
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex, palettetype);
                        }
                        else
                        {
                            Colors = new GraphColor(boxplots.BoxColor, tempseries.Transparency, ColumnIndex, palettetype);
                        }
                        //数値の文字も含め、真ん中に来るように外線色にあわせる
                        if (tempseries.Label.ForeColor == Color.Empty)
                            tempseries.Label.ForeColor = Colors.GraphColorItems.OutLineColor;

                        //箱ひげの幅は固定（とりあえず）
                        fileWidth = GetVarWidth(1, tempseries); //グラフ描画位置
                        // The computed width is written back to the series column so later steps
                        // see the width actually drawn.
                        tempseries.Column.Width = fileWidth; //プロパティ公開トップの余白、項目外の余白を設定

                        //条件チェック
                        string Maxval = ChartUtility.CheckDataValidation(boxplots.Max.ToString());
                        // Each value is turned into a string, passed through CheckDataValidation
                        // and parsed back; float.Parse throws if the returned string is not a
                        // number.
                        string Minval = ChartUtility.CheckDataValidation(boxplots.Min.ToString());
                        string Avgval = ChartUtility.CheckDataValidation(boxplots.Avg.ToString());
                        string Q1val = ChartUtility.CheckDataValidation(boxplots.Q1.ToString());
                        string Q2_Medianval = ChartUtility.CheckDataValidation(boxplots.Q2_Median.ToString());
                        string Q3val = ChartUtility.CheckDataValidation(boxplots.Q3.ToString());

                        //描画処理：軸の位置が同じかどうかでy軸設定
                        float Dimension_Max = tempFactor.FlagDirectionTop * (float.Parse(Maxval) * (float)(yaxis.UnitPixel / yaxis.Interval));
                        // Each offset is value × UnitPixel / Interval × FlagDirectionTop. For
                        // example, 30 with UnitPixel 40 and Interval 10 gives 120 px, and a
                        // FlagDirectionTop of −1 turns it into −120, so Zero.Y minus it moves down
                        // instead of up.
                        float Dimension_Min = tempFactor.FlagDirectionTop * (float.Parse(Minval) * (float)(yaxis.UnitPixel / yaxis.Interval));
                        float Dimension_Avg = tempFactor.FlagDirectionTop * (float.Parse(Avgval) * (float)(yaxis.UnitPixel / yaxis.Interval));
                        float Dimension_Q1 = tempFactor.FlagDirectionTop * (float.Parse(Q1val) * (float)(yaxis.UnitPixel / yaxis.Interval));
                        float Dimension_Q2_Median = tempFactor.FlagDirectionTop * (float.Parse(Q2_Medianval) * (float)(yaxis.UnitPixel / yaxis.Interval));
                        float Dimension_Q3 = tempFactor.FlagDirectionTop * (float.Parse(Q3val) * (float)(yaxis.UnitPixel / yaxis.Interval));
                        // The box spans Q1 to Q3, and Math.Abs keeps its height positive when
                        // FlagDirectionTop flips the sign. Below, x centres it in its slot:
                        // XMinus.X + (UnitPixel × curIndex + UnitPixel / 2) × FlagDirectionRight −
                        // width / 2 + SameColumnIndex × width, e.g. 50 + (80 + 40) − 20 = 150 for
                        // index 1 and width 40. y is Zero.Y minus the larger of Dimension_Q3
                        // and Dimension_Q1, the top edge whichever way the axis runs.
                        System.Drawing.SizeF columnSize = new SizeF();

                        //プロット数値と四角計算
                        columnSize = new SizeF(fileWidth, Math.Abs(Dimension_Q3 - Dimension_Q1));
                        // This placeholder is replaced by the real box rectangle once x, y and the
                        // size are known.
                        RectangleF rect = new System.Drawing.Rectangle();
                        //x座標
                        x = tempFactor.XMinus.X + ((tempFactor.XAxis.UnitPixel * curIndex) + tempFactor.XAxis.UnitPixel / 2 /*分類軸の1目盛りの幅から中間の表示位置を導き出す*/) * tempFactor.FlagDirectionRight - fileWidth * 1 / 2 + SameColumnIndex * fileWidth;
                        //y座標
                        y = tempFactor.Zero.Y - Math.Max(Dimension_Q3, Dimension_Q1);

                        //描画ブラシの定義（ベースカラーは最大値の特異）
                        //ノーマル用：一応アルファは考慮する
                        //影用
                        //影用
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        // The pens and brushes are kept in fields so the fill and outline steps
                        // below and Dispose can reach them.
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);

                        // The shadow pen copies the dash and cap style of the series line. It is
                        // the outline pen only on passes that are neither first nor last.
                        tempShadowPen.DashCap = tempseries.Line.DashCap;
                        tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                        tempShadowPen.EndCap = tempseries.Line.EndCap;
                        tempShadowPen.StartCap = tempseries.Line.StartCap;

                        //影用
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                        //引き合い線
                        PointF TopVLPoint = new PointF(x + columnSize.Width / 2, tempFactor.Zero.Y - Dimension_Max);
                        // All whisker endpoints lie on the box's vertical centre line, at x plus
                        // half the width.
                        PointF BTopVLPoint = new PointF(x + columnSize.Width / 2, tempFactor.Zero.Y - Dimension_Q3);
                        PointF DownVLPoint = new PointF(x + columnSize.Width / 2, tempFactor.Zero.Y - Dimension_Q3);
                        PointF BDownVLPoint = new PointF(x + columnSize.Width / 2, tempFactor.Zero.Y - Dimension_Min);

                        Color tempColor = Colors.GraphColorItems.MainColor;
                        // The whisker color falls back to the box's main color when the whisker
                        // line has no color set.
                        if (boxplots.WhiskerLine.LineColor != Color.Empty)
                        {
                            tempColor = boxplots.WhiskerLine.LineColor;
                        }
                        using (Pen WhiskerLine = new Pen(tempColor))
                        {
                            WhiskerLine.Width = boxplots.WhiskerLine.LineWidth;
                            WhiskerLine.DashStyle = boxplots.WhiskerLine.DashStyle;
                            // Smoothing is switched to Default for the whiskers and then set to
                            // AntiAlias, so later drawing is anti-aliased whatever the mode was
                            // before.
                            g.SmoothingMode = SmoothingMode.Default;
                            g.DrawLine(WhiskerLine, TopVLPoint, BTopVLPoint);
                            g.DrawLine(WhiskerLine, DownVLPoint, BDownVLPoint);
                            g.SmoothingMode = SmoothingMode.AntiAlias;
                        }

                        //最大線
                        PointF minX = new PointF(x, tempFactor.Zero.Y - Dimension_Max);
                        // The max and min cap lines span the full box width at their own heights.
                        PointF maxX = new PointF(x + columnSize.Width, tempFactor.Zero.Y - Dimension_Max);

                        //最小線
                        PointF minX2 = new PointF(x, tempFactor.Zero.Y - Dimension_Min);
                        PointF maxX2 = new PointF(x + columnSize.Width, tempFactor.Zero.Y - Dimension_Min);
                        using (Pen PointPen = new Pen(Colors.GraphColorItems.MainColor))
                        {
                            g.SmoothingMode = SmoothingMode.Default;
                            g.DrawLine(PointPen, minX, maxX);
                            g.DrawLine(PointPen, minX2, maxX2);
                            g.SmoothingMode = SmoothingMode.AntiAlias;

                            if (boxplots.IsShowFigureText)
                            {
                                //文字
                                float MaxWidth = g.MeasureString(boxplots.Max.ToString(), boxplots.Label.Font).Width;
                                float MaxHeight = g.MeasureString(boxplots.Max.ToString(), boxplots.Label.Font).Height;

                                float MinWidth = g.MeasureString(boxplots.Min.ToString(), boxplots.Label.Font).Width;
                                float MinHeight = g.MeasureString(boxplots.Min.ToString(), boxplots.Label.Font).Height;

                                //座標
                                PointF MaxPoint = new PointF(x + columnSize.Width - MaxWidth, tempFactor.Zero.Y - Dimension_Max - MaxHeight);
                                PointF MinPoint = new PointF(x + columnSize.Width - MinWidth, tempFactor.Zero.Y - Dimension_Min - MinHeight);
                                
                                using (SolidBrush TextColor = new SolidBrush(boxplots.Label.ForeColor))
                                {
                                    g.DrawString(boxplots.Max.ToString(), boxplots.Label.Font, TextColor, MaxPoint);
                                    g.DrawString(boxplots.Min.ToString(), boxplots.Label.Font, TextColor, MinPoint);

                                }

                            }

                        }

                        //外れ値がありチェック 
                        foreach (var point in boxplots.Outliers)
                        {
                            // Outliers use the same value-to-pixel scaling as the box values.
                            string value = ChartUtility.CheckDataValidation(point.Value.ToString());
                            float point_Dimension = tempFactor.FlagDirectionTop * (float.Parse(value) * (float)(yaxis.UnitPixel / yaxis.Interval));

                            //外れ値値、系列の設定をsイヘ
                            if (tempseries.BoxPlotsAttributes.OutlierPointLabel != null)
                            {
                                // A series-level outlier label overwrites each point's color, text
                                // and font, so the point keeps these values after drawing.
                                point.ForeColor = tempseries.BoxPlotsAttributes.OutlierPointLabel.ForeColor;
                                point.PointText = tempseries.BoxPlotsAttributes.OutlierPointLabel.Text;
                                point.Font = tempseries.BoxPlotsAttributes.OutlierPointLabel.Font;
                            }

                            // An outlier with empty text is skipped entirely: neither its marker
                            // text nor its value is drawn.
                            if (!string.IsNullOrEmpty(point.PointText))
                            {
                                //外れ値点
                                using (SolidBrush myBrush = new SolidBrush(point.ForeColor))
                                {

                                    //文字
                                    float width = g.MeasureString(point.PointText, point.Font).Width;
                                    float height = g.MeasureString(point.PointText, point.Font).Height;

                                    //座標点保存＝凡例描画点
                                    point.FigurPoint = new PointF(x + columnSize.Width / 2 - width / 2, tempFactor.Zero.Y - point_Dimension - height / 4);
                                    //描画
                                    g.DrawString(point.PointText, point.Font, myBrush, point.FigurPoint);

                                }

                                //数値文字
                                if (boxplots.IsShowFigureText)
                                {
                                    using (SolidBrush TextColor = new SolidBrush(boxplots.Label.ForeColor))
                                    {
                                        //座標
                                        PointF FigurPoint = new PointF(x + columnSize.Width / 2 + 7, tempFactor.Zero.Y - point_Dimension);
                                        g.DrawString(point.Value.ToString(), boxplots.Label.Font, TextColor, FigurPoint);

                                    }
                                }

                            }
                        }

                        //全体座標保存（１個づつ＝積上げとは違う）
                        rect = new RectangleF(new PointF(x, y), columnSize);
                        // The box's top-left corner is saved on the entry, and the rectangle is
                        // stored at curIndex for the fill below and for balloon placement.
                        boxplots.FigurePoint = new PointF(x, y);

                        //カレントに変更があれば上書きされる
                        boxplots.Column.Width = fileWidth;
                        rects.SetValue(rect, curIndex);

                        //描画
                        if (f == 0)
                        {
                            //通常描画（ブラシ）
                            //上下に並べるｊ箱ひげはStackとは関係がない
                            if (tempseries.Column.DesignType == AreaDesignType.Normal)
                            {
                                // Normal design fills the box with the solid main color.
                                g.FillRectangle(tempSol, rects[curIndex]);
                            }
                            //グラデーション描画
                            else if (tempseries.Column.DesignType == AreaDesignType.Gradation)
                            {
                                try
                                {
                                    // Gradation fills vertically (90°) from the main color to the
                                    // shadow color. The brush constructor throws for a rectangle
                                    // of zero width or height, for example when Q1 equals Q3. The
                                    // empty catch then leaves the box unfilled and moves on to the
                                    // outline.
                                    LinearGradientBrush lgb = new LinearGradientBrush(rects[curIndex],
                                                                                        Colors.GraphColorItems.MainColor,
                                                                                        Colors.GraphColorItems.ShadowColor,
                                                                                        90F);
                                    g.FillRectangle(lgb, rects[curIndex]);
                                }
                                catch { }
                            }
                            else if (tempseries.Column.DesignType == AreaDesignType.Dark)
                            {
                                //陰描画（主色の影ブラシ）
                                g.FillRectangle(tempShadowSol, rects[curIndex]);
                            }
                            else if (tempseries.Column.DesignType == AreaDesignType.Shadow)
                            {
                                //陰付き描画
                                if (this._seriesList.IsShow3D == false)
                                {//３D表示でなければ影を表示する（本来はこのパラメーターな内容はすべてコントロール側で制御）
                                    // The shadow is the same rectangle moved 3 px right and down,
                                    // in black at alpha 90. It is drawn only when the chart is not
                                    // 3D, and before the front fill so the box covers it.
                                    RectangleF rect1 = new RectangleF(rects[curIndex].X + 3, rects[curIndex].Y + 3, rects[curIndex].Width, rects[curIndex].Height);
                                    using (SolidBrush myBrush = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                    {
                                        g.FillRectangle(myBrush, rect1);
                                    }
                                }
                                //前面描画
                                g.FillRectangle(tempSol, rects[curIndex]);
                            }
                            // The outline is drawn after the fill so it stays visible over it.
                            g.DrawRectangle(tempOutLinePen, rects[curIndex].X, rects[curIndex].Y, rects[curIndex].Width, rects[curIndex].Height);
                        }
                        else if (f == (valCount - 1))
                        {
                            //通常描画（ブラシ）
                            //上下に並べるｊ箱ひげはStackとは関係がない
                            if (tempseries.Column.DesignType == AreaDesignType.Normal)
                            {
                                // This branch repeats the first-pass drawing for a final pass that
                                // is not also the first one.
                                g.FillRectangle(tempSol, rects[curIndex]);
                            }
                            //グラデーション描画
                            else if (tempseries.Column.DesignType == AreaDesignType.Gradation)
                            {
                                try
                                {
                                    LinearGradientBrush lgb = new LinearGradientBrush(rects[curIndex],
                                                                                        Colors.GraphColorItems.MainColor,
                                                                                        Colors.GraphColorItems.ShadowColor,
                                                                                        90F);
                                    g.FillRectangle(lgb, rects[curIndex]);
                                }
                                catch { }
                            }
                            else if (tempseries.Column.DesignType == AreaDesignType.Dark)
                            {
                                //陰描画（主色の影ブラシ）
                                g.FillRectangle(tempShadowSol, rects[curIndex]);
                            }
                            else if (tempseries.Column.DesignType == AreaDesignType.Shadow)
                            {
                                //陰付き描画
                                if (this._seriesList.IsShow3D == false)
                                {//３D表示でなければ影を表示する（本来はこのパラメーターな内容はすべてコントロール側で制御）
                                    RectangleF rect1 = new RectangleF(rects[curIndex].X + 3, rects[curIndex].Y + 3, rects[curIndex].Width, rects[curIndex].Height);
                                    using (SolidBrush myBrush = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                    {
                                        g.FillRectangle(myBrush, rect1);
                                    }
                                }
                                //前面描画
                                g.FillRectangle(tempSol, rects[curIndex]);
                            }
                            g.DrawRectangle(tempOutLinePen, rects[curIndex].X, rects[curIndex].Y, rects[curIndex].Width, rects[curIndex].Height);
                        }
                        else
                        {
                            // Middle passes draw only the outline, using the shadow pen.
                            g.DrawRectangle(tempShadowPen, rects[curIndex].X, rects[curIndex].Y, rects[curIndex].Width, rects[curIndex].Height);
                        }

                        if (boxplots.IsShowFigureText)
                        {
                            using (SolidBrush TextColor = new SolidBrush(boxplots.Label.ForeColor))
                            {
                                // The Q1 and Q3 labels are right-aligned above their lines in the
                                // same way as the max and min labels.
                                float LowerWidth = g.MeasureString(boxplots.Q1.ToString(), boxplots.Label.Font).Width;
                                float LowerHeight = g.MeasureString(boxplots.Q1.ToString(), boxplots.Label.Font).Height;

                                float UpperWidth = g.MeasureString(boxplots.Q3.ToString(), boxplots.Label.Font).Width;
                                float UpperHeight = g.MeasureString(boxplots.Q3.ToString(), boxplots.Label.Font).Height;

                                //座標
                                PointF LowerPoint = new PointF(x + columnSize.Width - LowerWidth, tempFactor.Zero.Y - Dimension_Q1 - LowerHeight);
                                PointF UpperPoint = new PointF(x + columnSize.Width - UpperWidth, tempFactor.Zero.Y - Dimension_Q3 - UpperHeight);

                                g.DrawString(boxplots.Q1.ToString(), boxplots.Label.Font, TextColor, LowerPoint);
                                g.DrawString(boxplots.Q3.ToString(), boxplots.Label.Font, TextColor, UpperPoint);

                            }
                        }

                        //中央値線
                        PointF centerX = new PointF(x, tempFactor.Zero.Y - Dimension_Q2_Median);
                        PointF rightcenterX = new PointF(x + columnSize.Width, tempFactor.Zero.Y - Dimension_Q2_Median);

                        using (Pen PointPen = new Pen(Colors.GraphColorItems.OutLineColor))
                        {
                            // The median line is 2 px wide in the outline color and is drawn after
                            // the box, so it shows on top of the fill.
                            PointPen.Width = 2;
                            g.SmoothingMode = SmoothingMode.Default;
                            g.DrawLine(PointPen, centerX, rightcenterX);
                            g.SmoothingMode = SmoothingMode.AntiAlias;
                        }

                        if (boxplots.IsShowFigureText)
                        {
                            using (SolidBrush TextColor = new SolidBrush(boxplots.Label.ForeColor))
                            {
                                // The median label is right-aligned and sits one text height above
                                // the median line.
                                float CenterWidth = g.MeasureString(boxplots.Q2_Median.ToString(), boxplots.Label.Font).Width;
                                float CenterHeight = g.MeasureString(boxplots.Q2_Median.ToString(), boxplots.Label.Font).Height;

                                //座標
                                PointF CenterPoint = new PointF(x + columnSize.Width - CenterWidth, tempFactor.Zero.Y - Dimension_Q2_Median - CenterHeight);

                                g.DrawString(boxplots.Q2_Median.ToString(), boxplots.Label.Font, TextColor, CenterPoint);
                            }
                        }

                        //平均丸
                        PointF plot = new PointF(x + columnSize.Width / 2-2, tempFactor.Zero.Y - Dimension_Avg-2);
                        //背景
                        using (SolidBrush myBrush = new SolidBrush(Colors.GraphColorItems.OutLineColor))
                        {
                            // The dot is 4×4 with its corner 2 px left of and above the centre
                            // point, so it is centred on the average.
                            g.FillEllipse(myBrush, plot.X, plot.Y, 4, 4);
                        }
                        if (boxplots.IsShowFigureText)
                        {
                            using (SolidBrush TextColor = new SolidBrush(boxplots.Label.ForeColor))
                            {
                                // The average is rounded to two decimals, so 12.3456 prints as
                                // 12.35. The label is centred under the dot with its top 5 px
                                // below the average (−2 + 7).
                                float AvgWidth = g.MeasureString(Math.Round(boxplots.Avg, 2).ToString(), boxplots.Label.Font).Width;

                                //座標
                                PointF AvgPoint = new PointF(x + columnSize.Width / 2 - 2 - AvgWidth / 2, tempFactor.Zero.Y - Dimension_Avg - 2 + 7);

                                g.DrawString(Math.Round(boxplots.Avg, 2).ToString(), boxplots.Label.Font, TextColor, AvgPoint);
                            }
                        }
                        // curIndex advances only after an entry is drawn, so it always matches the
                        // slot in rects just filled.
                        curIndex++;
                    }
                }

                //最後に吹き出し系列を描画
                if (f == (valCount - 1))
                {
                    // Balloons are drawn after all boxes so they appear on top of them.
                    System.Collections.Generic.IEnumerator<SeriesItem> itemenumu = (System.Collections.Generic.IEnumerator<SeriesItem>)tempseries.items.GetEnumerator();
                    for (int num = 0; num < tempseries.items.Count; num++)
                    {
                        if (itemenumu.MoveNext())
                        {
                            SeriesItem item = itemenumu.Current;
                            // The check num < rects.Length means series items beyond the number of
                            // boxes get no balloon.
                            if (item.Balloon != null && num < rects.Length)
                            {
                                //x座標は折れ線と同じだが
                                item.Balloon.X = rects[num].Left + rects[num].Width / 2;
                                // The balloon's y anchor depends on the value's sign and the X
                                // axis direction. A non-negative value with a Bottom axis uses the
                                // box's top edge, a negative one uses the bottom edge, and a Top
                                // axis swaps them. Any other direction uses the top edge.
                                if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    item.Balloon.Y = rects[num].Top;
                                else if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    item.Balloon.Y = rects[num].Bottom;
                                else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    item.Balloon.Y = rects[num].Bottom;
                                else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    item.Balloon.Y = rects[num].Top;
                                else
                                    item.Balloon.Y = rects[num].Top;

                                //吹き出し描画
                                BallonoDrawer bd = new BallonoDrawer(item.Balloon);
                                // The Graphics returned by DrawBalloon replaces the current one,
                                // and that is the one DrawGraph returns.
                                g = bd.DrawBalloon(g);

                            }
                        }
                    }
                }
            }

            return g;
        }

        /// <summary>
        /// データ数にあわせたカラム幅を返します（この考えだと箱ヒゲ図には適用できない）
        /// </summary>
        /// <param name="valCount"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        float GetVarWidth(int valCount, Series item)
        {
            //カレントで固定幅が指定されていれば
            if (item.Column.Width > 0 && item.Column.WidthType == ColumnWidthType.Custom)
            {
                // A custom width is used only when it is above 0. A Custom type with width 0 falls
                // through to the automatic width.
                return item.Column.Width;
            }
            float width = 0;
            float xUnitWidth = tempFactor.XAxis.UnitPixel; //分類軸１ピッチの幅(既に拡大縮小処理後だったりもします）
            int dataCount = valCount;
            // The automatic width is half of one category pitch divided by valCount. With
            // UnitPixel 80 and valCount 1, that gives 40.
            width = (float)(xUnitWidth * (1F / 2F) / dataCount); //5割にしておく
            // The automatic width is written back to the series. Because WidthType is not Custom,
            // the next call computes it again instead of reusing it.
            tempseries.Column.Width = width; //描画カラムサイズ見直し
            return width;
        }

        public override void Dispose()
        {
            // Each field is checked for null because these objects exist only once a box has been
            // drawn.
            if (tempOutLinePen != null)
                tempOutLinePen.Dispose();
            if (tempShadowPen != null)
                tempShadowPen.Dispose();
            if (tempSol != null)
                tempSol.Dispose();
            if (tempShadowSol != null)
                tempShadowSol.Dispose();
        }

        public AxisFactors TempFactor
        {
            // This returns null until DrawGraph has run, and afterwards the factors from the most
            // recent call.
            get { return this.tempFactor; }
        }
    }
}
