/*
 * Computes totals, shares and axis scale for charts drawn without axes, and draws their
 * background, per-series regions, inner legend and description text. UnAxisDrawer.DrawStartChart
 * records the chart settings and draws the area background. It then calls
 * UnAxisCalculator.AnalysisDataSource for each series; this fills that series' value, name,
 * percentage and angle lists, then runs a pass over all series for sum, max, min and average, an
 * optional nice scale from GetUnitValue and MakeNum, and tick labels from SetAxises. After that
 * the drawer gives each series its rectangle from MakeEmptys and draws the legend in the last
 * factor's rectangle. DrawEndChart must come after DrawStartChart, because it uses the zone and
 * description stored there. The calculator keeps the series list and factors in fields between
 * calls, so its parameterless overload relies on the indexed overload having run first.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Drarevex
{
    /// <summary>
    /// 无坐标轴图形的自变量计算类
    /// </summary>
    internal class UnAxisCalculator
    {
        /// <summary>
        /// 自变量的分析与计算
        /// </summary>
        private UnAxisFactors factors;

        /// <summary>
        /// 序列集合
        /// </summary>
        private SeriesList serieslist;

        /// <summary>
        /// 分析指定序列并生成自变量
        /// </summary>
        /// <param name="_serieslist"></param>
        /// <param name="seriesIndex"></param>
        /// <returns></returns>
        public UnAxisFactors AnalysisDataSource(SeriesList _serieslist, int seriesIndex)
        {
            // The list and the chosen series' factors are kept in fields for the parameterless
            // overload. Its lists are cleared first so a repeated call does not append to the
            // previous results.
            serieslist = _serieslist;
            factors = serieslist.SeriesCollection[seriesIndex].UnAxisFactor;
            float total = 0;
            factors.PieFigures.Clear();
            factors.ItemNames.Clear();
            factors.Percentages.Clear();
            factors.Angles.Clear();
            // First pass: total the values so each item's share can be computed in the second
            // pass; NaN is replaced by "0" before parsing.
            foreach (SeriesItem item in serieslist.SeriesCollection[seriesIndex].items)
            {
                string realValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
                if (double.IsNaN(item.YValue))
                    realValue = "0";
                total += float.Parse(realValue);
            }
            // Second pass: store each value and name with its percentage and pie angle. For
            // example, values 10, 30 and 60 give a total of 100, percentages 10, 30 and 60, and
            // angles 36, 108 and 216, which sum to 360.
            foreach (SeriesItem item in serieslist.SeriesCollection[seriesIndex].items)
            {
                string realValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
                if (double.IsNaN(item.YValue))
                    realValue = "0";
                factors.PieFigures.Add(float.Parse(realValue));
                factors.ItemNames.Add(item.Name);
                factors.Percentages.Add(float.Parse(realValue) * 100f / total);
                factors.Angles.Add(float.Parse(realValue) * 360f / total);
            }
            // Statistics are then recomputed across every series, not only the one just analysed.
            return AnalysisDataSource();
        }

        /// <summary>
        /// 分析全部序列并生成自变量
        /// </summary>
        /// <returns></returns>
        public UnAxisFactors AnalysisDataSource()
        {
            // The starting extremes are replaced by the first parsed value; if no series has
            // items, they stay at double.MinValue and double.MaxValue.
            double maxValue = double.MinValue;
            double minValue = double.MaxValue;
            string realValue = "0";
            int totalCount = 0;
            factors.Axis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
            foreach (Series series in serieslist.SeriesCollection)
            {
                int itemIndex = 0;
                foreach (SeriesItem item in series.items)
                {
                    // Index restarts at 0 in each series, while totalCount counts items across all
                    // series.
                    item.Index = itemIndex;
                    itemIndex++;
                    totalCount++;
                    realValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
                    if (double.IsNaN(item.YValue))
                        realValue = "0";
                    if (maxValue < double.Parse(realValue))
                        maxValue = double.Parse(realValue);
                    if (minValue > double.Parse(realValue))
                        minValue = double.Parse(realValue);
                    factors.Axis.AnalysisItems[AnalysisCategory.Sum].Value += double.Parse(realValue);
                }
            }
            factors.Axis.AnalysisItems[AnalysisCategory.Max].Value = maxValue;
            factors.Axis.AnalysisItems[AnalysisCategory.Min].Value = minValue;
            // Math.Max keeps the divisor at least 1, so with no items the average is 0 / 1 = 0.
            factors.Axis.AnalysisItems[AnalysisCategory.Average].Value = factors.Axis.AnalysisItems[AnalysisCategory.Sum].Value / Math.Max(totalCount, 1);
            // When auto setting is off, the MaxUnitValue, MinUnitValue and Interval already on the
            // axis are used unchanged.
            if (factors.Axis.IsAutoSetting)
                GetUnitValue(serieslist);
            // itemCount is the number of intervals between the bounds. For example, 0 to 100 with
            // interval 20 gives 5, so SetAxises makes 6 labels.
            factors.Axis.itemCount = (int)Math.Round((factors.Axis.MaxUnitValue - factors.Axis.MinUnitValue) / factors.Axis.Interval, 0);
            SetAxises(serieslist);
            return factors;
        }

        /// <summary>
        /// 计算刻度的最大值、最小值和间隔
        /// </summary>
        /// <param name="seriesList"></param>
        public void GetUnitValue(SeriesList seriesList)
        {
            double maxValue = factors.Axis.AnalysisItems[AnalysisCategory.Max].Value;
            double minValue = factors.Axis.AnalysisItems[AnalysisCategory.Min].Value;
            // When every value is equal, the scale runs from 0 to that value. For example, all
            // values of 50 with MaxTickCount 6 give bounds 0 and 50 and an interval of 50 / 5 =
            // 10.
            if (maxValue == minValue)
            {
                factors.Axis.MaxUnitValue = maxValue;
                factors.Axis.MinUnitValue = 0;
                factors.Axis.Interval = maxValue / (factors.Axis.MaxTickCount - 1d);
                return;
            }
            // Example with min 3, max 87 and MaxTickCount 6: the range 84 rounds up to 100, the
            // interval MakeNum(20, true) = 20, and the bounds become floor(3/20)*20 = 0 and
            // ceil(87/20)*20 = 100.
            double range = MakeNum(maxValue - minValue, false);
            double interval = MakeNum(range / (factors.Axis.MaxTickCount - 1d), true);
            double minUnit = Math.Floor(minValue / interval) * interval;
            double maxUnit = Math.Ceiling(maxValue / interval) * interval;
            factors.Axis.MaxUnitValue = maxUnit;
            factors.Axis.MinUnitValue = minUnit;
            factors.Axis.Interval = interval;
            // With IsZeroStartScale, an all-positive scale is pulled down to start at 0 and an
            // all-negative one is pulled up to end at 0. For example, values 120 to 180 give
            // interval 20 and bounds 120 to 180, then the minimum becomes 0, and itemCount later
            // becomes 180 / 20 = 9.
            if (maxUnit > 0 && minUnit > 0 && factors.Axis.IsZeroStartScale)
                factors.Axis.MinUnitValue = 0;
            if (maxUnit < 0 && minUnit < 0 && factors.Axis.IsZeroStartScale)
                factors.Axis.MaxUnitValue = 0;
        }

        /// <summary>
        /// 取得规整的数值
        /// </summary>
        /// <param name="range"></param>
        /// <param name="round"></param>
        /// <returns></returns>
        private double MakeNum(double range, bool round)
        {
            // The number is split into a power of ten and a fraction in [1, 10). With round set,
            // the fraction goes to the nearest of 1, 2, 5 or 10 using thresholds 1.5, 3 and 7;
            // otherwise it goes to the smallest of those not below it. So MakeNum(84, false) =
            // 100, and MakeNum(0.35, true) uses fraction 3.5 and gives 0.5.
            double exponent = Math.Floor(Math.Log10(range));
            double fraction = range / Math.Pow(10, exponent);
            double niceFraction;
            if (round)
            {
                if (fraction < 1.5)
                    niceFraction = 1;
                else if (fraction < 3)
                    niceFraction = 2;
                else if (fraction < 7)
                    niceFraction = 5;
                else
                    niceFraction = 10;
            }
            else if (fraction <= 1)
                niceFraction = 1;
            else if (fraction <= 2)
                niceFraction = 2;
            else if (fraction <= 5)
                niceFraction = 5;
            else
                niceFraction = 10;
            return niceFraction * Math.Pow(10, exponent);
        }

        /// <summary>
        /// 生成刻度标签
        /// </summary>
        /// <param name="serieslist"></param>
        private void SetAxises(SeriesList serieslist)
        {
            factors.Axis.LabelItems.Clear();
            double value = 0;
            DateTime dateValue = DateTime.MinValue;
            string format = string.Empty;
            int breakFlag = 0;
            // int.MinValue stands for no decimal count given, and 0 is appended then. The format
            // is the prefix from GetFigureFormatString followed by the digit count.
            if (factors.Axis.Decimalpoint == int.MinValue)
                format = ChartUtility.GetFigureFormatString(factors.Axis.FigureFormat) + "0";
            else
                format = ChartUtility.GetFigureFormatString(factors.Axis.FigureFormat) + factors.Axis.Decimalpoint.ToString();

            // Produces itemCount + 1 labels, one per tick including both ends, unless scale breaks
            // merge some of them.
            for (int i = 0; i < factors.Axis.itemCount + 1; i++)
            {
                Label label = new Label();
                label.Font = new Font(Figures.DrarevexFontFamily, 8f, FontStyle.Regular);
                if (factors.Axis.DataType == AxisDataType.Number)
                {
                    // A tick is tested as i * Interval against each Y-axis break range. A run of
                    // ticks inside ranges adds one empty label, and breakFlag suppresses the rest
                    // until a tick falls outside. For example, interval 10, range 25 to 45 and
                    // itemCount 6 give labels 0, 10, 20, an empty one for 30 and 40, then 50 and
                    // 60.
                    if (serieslist.AxisFactor.IsScaleBreak)
                    {
                        float scaleValue = (float)(i * factors.Axis.Interval);
                        bool isInBreak = false;
                        foreach (AxisScaleRange range in serieslist.AxisFactor.YAxis.AxisScaleRanges)
                        {
                            if (scaleValue >= range.RangeStart && scaleValue <= range.RangeEnd)
                            {
                                if (breakFlag == 0)
                                {
                                    label.Text = "";
                                    factors.Axis.LabelItems.Add(label);
                                    breakFlag = 1;
                                }
                                isInBreak = true;
                                break;
                            }
                        }
                        if (!isInBreak)
                        {
                            value = factors.Axis.MinUnitValue + factors.Axis.Interval * i;
                            label.Text = value.ToString(format, new CultureInfo(factors.Axis.CultureInfo.Name));
                            factors.Axis.LabelItems.Add(label);
                            breakFlag = 0;
                        }
                    }
                    else
                    {
                        value = factors.Axis.MinUnitValue + factors.Axis.Interval * i;
                        label.Text = value.ToString(format, new CultureInfo(factors.Axis.CultureInfo.Name));
                        factors.Axis.LabelItems.Add(label);
                    }
                }
                else if (factors.Axis.DataType == AxisDataType.DateTime)
                {
                    // For date axes, Interval counts days from MinUnitDateTimeValue, so an
                    // interval of 7 gives weekly labels.
                    dateValue = factors.Axis.MinUnitDateTimeValue.AddDays(factors.Axis.Interval * i);
                    label.Text = dateValue.ToString(factors.Axis.DateTimeFormat, new CultureInfo(factors.Axis.CultureInfo.Name));
                    factors.Axis.LabelItems.Add(label);
                }
            }
        }
    }

    /// <summary>
    /// 无坐标轴图形的绘制类
    /// </summary>
    public class UnAxisDrawer : IDrawer, IDisposable
    {
        #region 私有字段

        /// <summary>
        /// Only stored and returned by DebugString.
        /// </summary>
        private string _DebugString;

        /// <summary>
        /// 图形
        /// </summary>
        private System.Drawing.Graphics chartgraphic;

        /// <summary>
        /// 生成图表的矩形区域
        /// </summary>
        private RectangleF GraphZone;

        /// <summary>
        /// 自变量的计算处理
        /// </summary>
        private UnAxisCalculator calc;

        /// <summary>
        /// 自变量集合
        /// </summary>
        private UnAxisFactors factor;

        /// <summary>
        /// 图表说明的标题
        /// </summary>
        private Descriptions Descriptions;

        /// <summary>
        /// DrawStartChart adds up the item count of every series here; for a bottom legend,
        /// DrawInnerLegendBox converts it into a row count.
        /// </summary>
        private LegendBox InnerLegend;
        private ChartType cTYpe;
        private PaletteType paletteTYPE;
        private bool IsUse3D;
        private int MaxLegendStair;
        private SolidBrush SolBrushgraphAreaBackColor;
        private SolidBrush SolDescriptionColor;
        private int margin;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="graphic"></param>
        public UnAxisDrawer(Graphics graphic)
        {
            // The drawer draws onto the caller's Graphics; Dispose releases only the brushes this
            // class creates.
            chartgraphic = graphic;
            calc = new UnAxisCalculator();
            factor = new UnAxisFactors();
        }
        #endregion

        #region IDrawer 成员

        /// <summary>
        /// 绘制图形区域、图例以及各序列的生成区域
        /// </summary>
        /// <param name="seriesList"></param>
        /// <param name="legendLocation"></param>
        /// <param name="paletteType"></param>
        /// <returns></returns>
        public Graphics DrawStartChart(SeriesList seriesList, LegendLocation legendLocation, PaletteType paletteType)
        {
            IsUse3D = seriesList.IsShow3D;
            paletteTYPE = paletteType;
            InnerLegend = seriesList.Legend;
            for (int i = 0; i < seriesList.SeriesCollection.Count; i++)
            {
                MaxLegendStair += seriesList.SeriesCollection[i].items.Count;
            }
            cTYpe = seriesList.ChartType;
            GraphZone = seriesList.GraphArea.GraphRectangle;
            margin = seriesList.Margin;
            SolBrushgraphAreaBackColor = new SolidBrush(seriesList.GraphArea.BackColor);
            // The area grows 5 units left and 9 up while the right and bottom edges stay put. For
            // example, zone (100, 50, 200, 150) becomes (95, 41, 205, 159).
            RectangleF areaRect = new RectangleF(GraphZone.X - 5f, GraphZone.Y - 9f, GraphZone.Width + 5f, GraphZone.Height + 9f);
            DrawGraphArea(areaRect, seriesList.GraphArea.BackColor, seriesList.GraphArea.BorderColor, seriesList.GraphArea.BackgroundImage);
            this.Descriptions = seriesList.Description;
            // Each pass replaces factor, so after the loop it holds the last series' factors, and
            // their rectangle is where the legend is placed.
            for (int seriesIndex = 0; seriesIndex < seriesList.SeriesCollection.Count; seriesIndex++)
            {
                factor = calc.AnalysisDataSource(seriesList, seriesIndex);
                // Stores this series' share of the graph zone on the factors just returned.
                factor.InnerRectangles = MakeEmptys(seriesList.SeriesCollection.Count, seriesIndex);
            }
            DrawInnerLegendBox();
            return chartgraphic;
        }

        /// <summary>
        /// 绘制图形之后绘制图表说明
        /// </summary>
        /// <param name="seriesList"></param>
        /// <returns></returns>
        public Graphics DrawEndChart(SeriesList seriesList)
        {
            // Relies on GraphZone and Descriptions set by DrawStartChart.
            DrawDescription();
            return chartgraphic;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 绘制图表说明
        /// </summary>
        private void DrawDescription()
        {
            SolDescriptionColor = new SolidBrush(this.Descriptions.Label.ForeColor);
            RectangleF textRect = new RectangleF();
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.LineAlignment = StringAlignment.Near;
            format.Alignment = StringAlignment.Near;
            float x = 0;
            float y = 0;
            // The X and Y directions choose a quarter of the graph zone, and the bottom quarters
            // align text to their lower edge. For example, zone (0, 0, 400, 300) with Right and
            // Bottom gives rectangle (200, 150, 200, 150). Other combinations keep x and y at 0.
            if (this.Descriptions.XDirection == AxisDirection.Left && this.Descriptions.YDirection == AxisDirection.Top)
            {
                x = GraphZone.Left;
                y = GraphZone.Top;
            }
            else if (this.Descriptions.XDirection == AxisDirection.Left && this.Descriptions.YDirection == AxisDirection.Bottom)
            {
                x = GraphZone.Left;
                y = GraphZone.Top + GraphZone.Height / 2;
                format.LineAlignment = StringAlignment.Far;
            }
            else if (this.Descriptions.XDirection == AxisDirection.Right && this.Descriptions.YDirection == AxisDirection.Top)
            {
                x = GraphZone.Left + GraphZone.Width / 2;
                y = GraphZone.Top;
            }
            else if (this.Descriptions.XDirection == AxisDirection.Right && this.Descriptions.YDirection == AxisDirection.Bottom)
            {
                x = GraphZone.Left + GraphZone.Width / 2;
                y = GraphZone.Top + GraphZone.Height / 2;
                format.LineAlignment = StringAlignment.Far;
            }
            textRect = new RectangleF(new PointF(x, y), new SizeF(GraphZone.Width / 2, GraphZone.Height / 2));
            chartgraphic.DrawString(this.Descriptions.Label.Text, this.Descriptions.Label.Font, SolDescriptionColor, textRect, format);
        }

        /// <summary>
        /// 绘制图形内部的图例
        /// </summary>
        private void DrawInnerLegendBox()
        {
            // Nothing is drawn for a hidden legend or one without items.
            if (!InnerLegend.Visible || InnerLegend.LegendBoxItems.Count <= 0)
                return;

            PointF location = new PointF();
            // Each column width is its header text width plus 5, and LegendFormat picks which
            // columns add up to headerWidth, plus 3.
            float valueWidth = chartgraphic.MeasureString(InnerLegend.Header.ValueLabel.Text, InnerLegend.Header.ValueLabel.Font).Width + 5f;
            float percentWidth = chartgraphic.MeasureString(InnerLegend.Header.PercentLabel.Text, InnerLegend.Header.PercentLabel.Font).Width + 5f;
            float iconWidth = chartgraphic.MeasureString(InnerLegend.Header.IconLabel.Text, InnerLegend.Header.IconLabel.Font).Width + 5f;
            float nameWidth = chartgraphic.MeasureString(InnerLegend.Header.NameLabel.Text, InnerLegend.Header.NameLabel.Font).Width + 5f;
            float headerWidth = 0;
            if (InnerLegend.LegendFormat == LegendFormat.Icon_Name)
                headerWidth = iconWidth + nameWidth + 3f;
            else if (InnerLegend.LegendFormat == LegendFormat.Percent_Icon_Name)
                headerWidth = percentWidth + iconWidth + nameWidth + 3f;
            else if (InnerLegend.LegendFormat == LegendFormat.Value_Icon_Name)
                headerWidth = valueWidth + iconWidth + nameWidth + 3f;
            else if (InnerLegend.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
                headerWidth = valueWidth + percentWidth + iconWidth + nameWidth + 3f;
            InnerLegend.Header.Width = headerWidth;

            // Default places the legend at the top-right of the inner rectangle, Left at its
            // top-left, and Top offset by 5, 5. Bottom is placed below, and any other location
            // keeps (0, 0).
            switch (InnerLegend.Location)
            {
                case LegendLocation.Default:
                    location = new PointF(factor.InnerRectangles.Right - headerWidth, factor.InnerRectangles.Top);
                    break;
                case LegendLocation.Left:
                    location = new PointF(factor.InnerRectangles.Left, factor.InnerRectangles.Top);
                    break;
                case LegendLocation.Top:
                    location = new PointF(factor.InnerRectangles.Left + 5f, factor.InnerRectangles.Top + 5f);
                    break;
            }
            if (InnerLegend.Location == LegendLocation.Top || InnerLegend.Location == LegendLocation.Bottom)
                InnerLegend.Width = factor.InnerRectangles.Width;
            else
                InnerLegend.Width = headerWidth;

            // This is how many header widths fit across the legend, at least 1; side legends have
            // Width equal to headerWidth and so get 1.
            int itemSetCount = Math.Max(1, (int)(InnerLegend.Width / headerWidth));
            if (InnerLegend.Location == LegendLocation.Bottom)
            {
                // Ceiling division turns the item count into a row count, so 10 items at 3 per row
                // give 4 rows. The legend is then lifted from the bottom by that many rows plus 5.
                if (MaxLegendStair % itemSetCount != 0)
                    MaxLegendStair = MaxLegendStair / itemSetCount + 1;
                else
                    MaxLegendStair /= itemSetCount;
                location = new PointF(factor.InnerRectangles.Left + 5f, factor.InnerRectangles.Bottom - MaxLegendStair * Figures.LegendBoxHeight - 5f);
            }
            InnerLegend.TotalLegendItemStairCount = MaxLegendStair;
            InnerLegend.LegendItemSetCount = itemSetCount;
            float left = location.X;
            float top = location.Y;
            foreach (LegendBoxItem boxItem in InnerLegend.LegendBoxItems)
            {
                // For top and bottom legends every box item gets the same rectangle covering all
                // rows. For side legends the boxes stack downward with a 15-unit gap.
                if (InnerLegend.Location == LegendLocation.Top || InnerLegend.Location == LegendLocation.Bottom)
                {
                    boxItem.BoxRectangle = new RectangleF(left, top, InnerLegend.Width, InnerLegend.TotalLegendItemStairCount * Figures.LegendBoxHeight);
                }
                else
                {
                    boxItem.BoxRectangle = new RectangleF(left, top, InnerLegend.Width, boxItem.Rows.Count * Figures.LegendBoxHeight);
                    top += boxItem.Rows.Count * Figures.LegendBoxHeight + 15;
                }
            }
            using (LegendBoxDrawer legendDrawer = new LegendBoxDrawer())
            {
                // The clip keeps the legend inside the area, and the previous clip is restored
                // after the legend is drawn.
                Region previousClip = chartgraphic.Clip;
                chartgraphic.SetClip(factor.InnerRectangles);
                // Grouping and the header are switched off on the shared legend object before
                // drawing, and they stay off afterwards.
                InnerLegend.IsGrouping = false;
                InnerLegend.IsShowHeader = false;
                legendDrawer.DrawLegendBox(chartgraphic, InnerLegend, location, new PaletteType[] { paletteTYPE });
                chartgraphic.Clip = previousClip;
                previousClip.Dispose();
            }
        }

        /// <summary>
        /// 计算各序列所占的区域
        /// </summary>
        /// <param name="ObjectCount"></param>
        /// <param name="thisCount"></param>
        /// <returns></returns>
        private RectangleF MakeEmptys(int ObjectCount, int thisCount)
        {
            // Auto layout puts the regions side by side when the zone is more than three times
            // wider than tall, stacks them when it is more than three times taller, and otherwise
            // uses a grid.
            if (factor.IsEmptyAutoSetting)
            {
                if (GraphZone.Width > GraphZone.Height * 3)
                    return new RectangleF(GraphZone.Left + thisCount * (GraphZone.Width / ObjectCount), GraphZone.Top, GraphZone.Width / ObjectCount, GraphZone.Height);
                if (GraphZone.Width * 3 < GraphZone.Height)
                    return new RectangleF(GraphZone.Left, GraphZone.Top + thisCount * (GraphZone.Height / ObjectCount), GraphZone.Width, GraphZone.Height / ObjectCount);

                // Example with 5 series in a 600 x 400 zone: sqrtCount 2, firstCount 5 / 2 = 2,
                // raised to 3 because 5 % 2 is not 0, so maxCount is 3. That gives 3 columns and 2
                // rows, and series 4 lands at (200, 200, 200, 190), the height reduced by 10.
                int sqrtCount = (int)Math.Sqrt(ObjectCount);
                int firstCount = ObjectCount / sqrtCount;
                int secondCount = ObjectCount / firstCount;
                if (ObjectCount % firstCount != 0)
                    firstCount++;
                int maxCount = firstCount < secondCount ? secondCount : firstCount;

                int columns = 0;
                int rows = 0;
                if (GraphZone.Width > GraphZone.Height)
                {
                    columns = maxCount;
                    rows = sqrtCount;
                }
                else if (GraphZone.Height > GraphZone.Width)
                {
                    rows = maxCount;
                    columns = sqrtCount;
                }
                else
                {
                    columns = maxCount;
                    rows = maxCount;
                }
                return new RectangleF(GraphZone.Left + thisCount % columns * (GraphZone.Width / columns),
                    GraphZone.Top + thisCount / columns * (GraphZone.Height / rows),
                    GraphZone.Width / columns,
                    GraphZone.Height / rows - 10f);
            }
            // Without auto layout, the zone is split evenly along its longer side, and a square
            // zone is split side by side.
            if (GraphZone.Width >= GraphZone.Height)
                return new RectangleF(GraphZone.Left + thisCount * (GraphZone.Width / ObjectCount), GraphZone.Top, GraphZone.Width / ObjectCount, GraphZone.Height);
            return new RectangleF(GraphZone.Left, GraphZone.Top + thisCount * (GraphZone.Height / ObjectCount), GraphZone.Width, GraphZone.Height / ObjectCount);
        }

        /// <summary>
        /// 绘制图形区域的背景
        /// </summary>
        /// <param name="GraphZone"></param>
        /// <param name="backcolor"></param>
        /// <param name="backlinecolor"></param>
        /// <param name="backImages"></param>
        private void DrawGraphArea(RectangleF GraphZone, Color backcolor, Color backlinecolor, string backImages)
        {
            // A non-empty path is loaded as a bitmap and stretched over the area, and the border
            // and gradient are then skipped.
            if (!string.IsNullOrEmpty(backImages))
            {
                using (Bitmap backImage = new Bitmap(backImages))
                {
                    chartgraphic.DrawImage(backImage, GraphZone);
                }
                return;
            }
            using (Pen pen = new Pen(backlinecolor))
            {
                chartgraphic.DrawRectangle(pen, GraphZone.X, GraphZone.Y, GraphZone.Width, GraphZone.Height);
            }
            // White areas get only the border. Other colours get a vertical gradient from alpha
            // 100 to alpha 50, and any exception raised while creating or filling the brush is
            // swallowed, leaving just the border.
            if (backcolor != Color.White)
            {
                try
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(GraphZone, Color.FromArgb(100, backcolor), Color.FromArgb(50, backcolor), 270f))
                    {
                        chartgraphic.FillRectangle(brush, GraphZone.X, GraphZone.Y, GraphZone.Width, GraphZone.Height);
                    }
                }
                catch
                {
                }
            }
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Releases the two brushes created during drawing; the Graphics passed to the constructor
        /// stays with the caller.
        /// </summary>
        public void Dispose()
        {
            if (SolBrushgraphAreaBackColor != null)
                SolBrushgraphAreaBackColor.Dispose();
            if (SolDescriptionColor != null)
                SolDescriptionColor.Dispose();
        }

        #endregion

        public string DebugString
        {
            get
            {
                return _DebugString;
            }
            set
            {
                _DebugString = value;
            }
        }
    }
}
