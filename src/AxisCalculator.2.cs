/*
 * Works out statistics, scale bounds, tick intervals and tick labels for every axis of a chart's
 * series list. Each public Analysis method first stores serieslist.AxisFactor in the shared
 * returnFactor field. It then scans the series items for sums, extremes and date ranges on the
 * main Y axis, the X axis and each added axis, where AxisIndex n > 0 maps to AxisItems[n - 1].
 * Next it lets GetUnitValue or GetUnitDateTimeValue choose rounded bounds and an interval for
 * auto-set axes, and turns those into tick counts. Last it calls SetAxises or SetAxisesForBoxplot,
 * which read returnFactor to fill each axis's LabelItems, so those two only work after an Analysis
 * method has set the field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO.Compression;

namespace Drarevex
{
    /// <summary>
    /// 차트2.2
    /// </summary>
    class AxisCalculator
    {
        #region 전역변수
        /// <summary>
        /// Working factors shared by all methods of the class. Each Analysis method assigns it
        /// before anything else, and SetAxises and SetAxisesForBoxplot take no factors argument but
        /// read and write it, so they depend on that assignment having happened first.
        /// </summary>
        AxisFactors returnFactor;
        #endregion

        #region Properties

        #endregion


        #region Methods
        #region 보편ㆍ관계형 차트]
        /// <summary>
        /// 축의 각종값을 계산한다.
        /// </summary>
        /// <param name="series"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public AxisFactors AnalysisDataSource(SeriesList serieslist, LegendLocation location)
        {
            // From here on every statistic, unit value and label is written into these factors,
            // and the same object is what the method returns at the end.
            returnFactor = serieslist.AxisFactor;            
            // The longest series decides the first X item count, which sizes the stacking totals
            // below; for Number and DateTime X axes the count is recomputed from the scale near
            // the end of the method.
            returnFactor.XAxis.itemCount = GetMaxXitemCount(serieslist);

            // One running total per item position, filled only for stacked charts: item i of every
            // axis-0 series adds into slot i, so two stacked series with 3 and 4 at position 0
            // leave 7 in slot 0.
            double[] selectedItemTotal = new double[returnFactor.XAxis.itemCount];

            // Counts visible, non-NaN items on axis-0 series only; it is the divisor for the Y and
            // X averages, so items of added axes never change those averages.
            int usedTotalCount = GetTotalxitemCount(serieslist, 0);

            //Y축의 최대값.
            double maxValue = Double.MinValue;
            //Y축의 최소값.
            double minValue = Double.MaxValue;
            // Separate running range for added numeric axes so their values never widen the main Y
            // axis; it is reset when a series moves to a different axis.
            double maxValue2 = Double.MinValue;
            double minValue2 = Double.MaxValue;

            //X축의 최대값.
            double maxXValue = Double.MinValue;
            //X축의 최소값.
            double minXValue = Double.MaxValue;

            // X date extremes start at opposite ends of the DateTime range so the first parsed X
            // date replaces both.
            DateTime y_maxDateTime = DateTime.MinValue;
            DateTime y_minDateTime = DateTime.MaxValue;

            // These four strings carry each item's checked text between validation and parsing:
            // y_minValueStr holds the Y value (the High for candlesticks), y_minDateTimeStr the
            // candlestick Low, y_maxValueStr the X value and y_maxDateTimeStr the X date. Each is
            // assigned inside the loop before it is parsed.
            string y_maxDateTimeStr = "0";
            string y_maxValueStr = "0";
            string y_minDateTimeStr = "1999-01-01";
            string y_minValueStr = "0";

            // Sums are reset before accumulating because the factors come from the series list and
            // may still hold totals from an earlier analysis.
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
            // compAxisIndex holds the AxisIndex of the previous series; comparing it with the
            // current one decides whether an added axis starts a fresh range and sum.
            int compSeriesIndex = 0;
            int compAxisIndex = 0;
            foreach (Series series in serieslist.SeriesCollection)
            {
                compSeriesIndex = series.AxisIndex;

                //아이템 중 Visible false인 경우는 제외한다.
                int noDataItemCount = 0;
                // Series on axis 0 feed the main Y and X axes; any other AxisIndex feeds
                // AxisItems[AxisIndex - 1], so an AxisIndex greater than the number of added axes
                // would index past the list.
                if (compSeriesIndex == 0)
                {
                    for (int i = 0; i < series.items.Count; i++)
                    {
                        // Index is set before the skip test, so hidden and NaN items still receive
                        // their position in the series.
                        series.items[i].Index = i;
                        #region dataNull이 발생할 경우 무시하는 코드
                        //dataNull이 발생할 경우 무시

                        if (Double.IsNaN(series.items[i].YValue) || !series.items[i].Visible)
                        {
                            // Skipped items are only counted; after the loops any count above zero
                            // marks the series with HasNanData.
                            noDataItemCount++;
                            continue;
                        }

                        // The Y value is passed through CheckDataValidation3 together with the Y
                        // axis's logarithmic flag and base, and all later comparisons and sums use
                        // the parsed result of that check rather than the raw YValue.
                        y_minValueStr = ChartUtility.CheckDataValidation3(series.items[i].YValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);
                        // For candlesticks the High replaces the Y value as the source of the
                        // maximum, the stacking total and the Y sum, while the Low becomes the
                        // source of the minimum.
                        if (serieslist.ChartType == ChartType.CandleStick)
                        {
                            y_minValueStr = ChartUtility.CheckDataValidation3(series.items[i].HighValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);
                            y_minDateTimeStr = ChartUtility.CheckDataValidation3(series.items[i].LowValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);
                        }
                        // The X value goes through the same check with the Y axis's log settings,
                        // and its parsed result drives the X range and X sum.
                        y_maxValueStr = ChartUtility.CheckDataValidation3(series.items[i].XValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);
                        // The X date is validated to text and parsed with DateTime.Parse below, so
                        // it follows the current culture's date parsing.
                        y_maxDateTimeStr = ChartUtility.CheckDateTimeDataValidation(series.items[i].XDateTimeValue.ToString());

                        // The Y maximum takes the Y value, or the High for candlesticks.
                        if (maxValue < Double.Parse(y_minValueStr))
                        {
                            maxValue = Double.Parse(y_minValueStr);
                        }
                        // Candlestick minima come from the Low, so the Y range spans from the
                        // lowest Low to the highest High; other chart types take the minimum from
                        // the same value as the maximum.
                        if (serieslist.ChartType == ChartType.CandleStick)
                        {
                            if (minValue > Double.Parse(y_minDateTimeStr))
                            {
                                minValue = Double.Parse(y_minDateTimeStr);
                            }
                        }
                        else
                        {
                            if (minValue > Double.Parse(y_minValueStr))
                            {
                                minValue = Double.Parse(y_minValueStr);
                            }
                        }
                        // X numeric range from the checked X values; it becomes the X axis Max and
                        // Min later.
                        if (maxXValue < Double.Parse(y_maxValueStr))
                        {
                            maxXValue = Double.Parse(y_maxValueStr);
                        }
                        if (minXValue > Double.Parse(y_maxValueStr))
                        {
                            minXValue = Double.Parse(y_maxValueStr);
                        }
                        // X date range; these become the X axis Max and Min DateTimeValue after
                        // the loop.
                        if (y_maxDateTime < DateTime.Parse(y_maxDateTimeStr))
                        {
                            y_maxDateTime = DateTime.Parse(y_maxDateTimeStr);
                        }
                        if (y_minDateTime > DateTime.Parse(y_maxDateTimeStr))
                        {
                            y_minDateTime = DateTime.Parse(y_maxDateTimeStr);
                        }

                        // Stacked charts add each counted value into its position's total; these
                        // totals later replace the Y range.
                        if (serieslist.StackType != StackType.None)
                        {
                            selectedItemTotal[i] += Double.Parse(y_minValueStr);
                        }

                        //item의 총계
                        returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(y_minValueStr);
                        // The X sum is divided by usedTotalCount at the end to give the X average.
                        returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(y_maxValueStr);
                        #endregion
                    }
                    //범위차트일 때 하나씩 빼서 분석해야 한다.
                    if (series.ColumnRangeType == ColumnRangeType.Range)
                    {
                        // Range columns are scanned a second time for their YStartValue, so the
                        // start values widen the Y range and join the Y sum. This pass uses
                        // CheckDataValidation without the log settings and adds nothing to
                        // usedTotalCount.
                        for (int i = 0; i < series.items.Count; i++)
                        {
                            // Skipped items are counted again in this pass, which only matters for
                            // the later test of noDataItemCount being above zero.
                            series.items[i].Index = i;
                            if (Double.IsNaN(series.items[i].YValue) || !series.items[i].Visible)
                            {
                                noDataItemCount++;
                                continue;
                            }
                            y_minValueStr = ChartUtility.CheckDataValidation(series.items[i].YStartValue.ToString());
                            if (maxValue < Double.Parse(y_minValueStr))
                            {
                                maxValue = Double.Parse(y_minValueStr);
                            }
                            if (minValue > Double.Parse(y_minValueStr))
                            {
                                minValue = Double.Parse(y_minValueStr);
                            }
                            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(y_minValueStr);
                        }
                    }
                }
                else
                {
                    // Added axes are handled by their declared data type; an added axis of any
                    // other data type gets no statistics here.
                    if (returnFactor.AxisItems[series.AxisIndex - 1].DataType == AxisDataType.Number)
                    {
                        // Sum, max and min reset only when this series uses a different axis from
                        // the series before it. Consecutive series on one added axis therefore share
                        // a range and a sum. compAxisIndex is updated at the end of each pass.
                        if (compAxisIndex != compSeriesIndex)
                        {
                            // Only the added axis's sum is reset; maxValue2 and minValue2 are
                            // method-level, so a later series returning to this axis after a
                            // different one starts from scratch.
                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Sum].Value = 0;
                            maxValue2 = Double.MinValue;
                            minValue2 = Double.MaxValue;
                        }
                        // Hidden and NaN items are skipped here just as on axis 0, and each counts
                        // toward HasNanData.
                        for (int i = 0; i < series.items.Count; i++)
                        {
                            if (Double.IsNaN(series.items[i].YValue) || !series.items[i].Visible)
                            {
                                noDataItemCount++;
                                continue;
                            }

                            // The Y value is checked with CheckDataValidation, without log
                            // settings, and stored in y_maxValueStr before parsing.
                            y_maxValueStr = ChartUtility.CheckDataValidation(series.items[i].YValue.ToString());

                            if (maxValue2 < Double.Parse(y_maxValueStr))
                            {
                                maxValue2 = Double.Parse(y_maxValueStr);
                            }
                            if (minValue2 > Double.Parse(y_maxValueStr))
                            {
                                minValue2 = Double.Parse(y_maxValueStr);
                            }
                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(y_maxValueStr);
                        }
                        // totalCount covers every visible item on all series of this axis, while
                        // the sum so far covers only the series seen up to now. With two
                        // consecutive series on axis 1 holding {2, 4} and {6}, the first pass
                        // gives 6 / 3 = 2 and the second gives 12 / 3 = 4.
                        int totalCount = GetTotalxitemCount(serieslist, series.AxisIndex);
                        // Max, Min and Average are rewritten after every series, so the values
                        // left when the loop ends come from the last run of consecutive series on
                        // each axis.
                        returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Max].Value = maxValue2;
                        returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].Value = minValue2;
                        returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Average].Value = returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Sum].Value / totalCount;
                    }
                    else if (returnFactor.AxisItems[series.AxisIndex - 1].DataType == AxisDataType.DateTime)
                    {
                        // For a date-type added axis, max tracks the latest Y date, max2 the
                        // earliest Y date and min2 the earliest Y start date, while min and min3
                        // follow X dates.
                        DateTime max = DateTime.MinValue;
                        DateTime min = DateTime.MaxValue;
                        DateTime max2 = DateTime.MaxValue;
                        DateTime min2 = DateTime.MaxValue;
                        DateTime min3 = DateTime.MaxValue;
                        // Placeholder texts; each is replaced by the validated date text before it
                        // is parsed.
                        string maxValueStr = "1999-01-01";
                        string minValueStr = "1999-01-01";
                        string minValueStr2 = "1999-01-01";
                        // Every item is read here, visible or not and NaN or not, and none is
                        // counted toward HasNanData.
                        for (int i = 0; i < series.items.Count; i++)
                        {
                            series.items[i].Index = i;
                            maxValueStr = ChartUtility.CheckDateTimeDataValidation(series.items[i].YDateTimeValue.ToString());
                            minValueStr = ChartUtility.CheckDateTimeDataValidation(series.items[i].YStartDateTimeValue.ToString());
                            minValueStr2 = ChartUtility.CheckDateTimeDataValidation(series.items[i].XDateTimeValue.ToString());
                            if (max < DateTime.Parse(maxValueStr))
                            {
                                max = DateTime.Parse(maxValueStr);
                            }
                            if (min2 > DateTime.Parse(minValueStr))
                            {
                                min2 = DateTime.Parse(minValueStr);
                            }
                            if (max2 > DateTime.Parse(maxValueStr))
                            {
                                max2 = DateTime.Parse(maxValueStr);
                            }
                            if (min < DateTime.Parse(minValueStr2))
                            {
                                min = DateTime.Parse(minValueStr2);
                            }
                            if (min3 > DateTime.Parse(minValueStr2))
                            {
                                min3 = DateTime.Parse(minValueStr2);
                            }
                        }
                        // The latest Y date always becomes this axis's maximum.
                        returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Max].DateTimeValue = max;
                        // Gantt charts and column charts whose first series is a range start the
                        // axis at the earliest start date; other charts start it at the earliest
                        // end date.
                        if (serieslist.ChartType == ChartType.Gantt || (serieslist.ChartType == ChartType.Column && serieslist.SeriesCollection[0].ColumnRangeType == ColumnRangeType.Range))
                        {
                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].DateTimeValue = min2;
                        }
                        else
                        {
                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].DateTimeValue = max2;
                        }
                    }
                }

                // Recorded after processing, so the next series can tell whether it stays on the
                // same added axis.
                compAxisIndex = series.AxisIndex;
                if (noDataItemCount > 0)
                {
                    series.HasNanData = true;
                }
            }

            //시리즈별 합산이 가장 높은 값을 구한다.
            if (serieslist.StackType != StackType.None)
            {
                // For stacked charts the Y range is replaced by the range of the per-position
                // totals: totals {7, 5, 9} give max 9 and min 5, and a position with no counted
                // item keeps a total of 0.
                maxValue = Double.MinValue;
                minValue = Double.MaxValue;

                for (int i = 0; i < selectedItemTotal.Length; i++)
                {
                    if (maxValue < selectedItemTotal[i])
                    {
                        maxValue = selectedItemTotal[i];
                    }
                    if (minValue > selectedItemTotal[i])
                    {
                        minValue = selectedItemTotal[i];
                    }

                    // Each position's total is recorded with its index; this method adds to
                    // StackedChartSums without clearing it.
                    SeriesItemSum sum = new SeriesItemSum();
                    sum.ItemIndex = i;
                    sum.Sum = selectedItemTotal[i];
                    serieslist.AxisFactor.YAxis.StackedChartSums.Add(sum);
                }
            }

            // Y statistics are stored before variance and median run, because
            // GetVarianceAndStandardDeviation reads the Y Average.
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Max].Value = maxValue;
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].Value = minValue;
            // With no counted item on axis 0 the divisor is 0, and the double division gives NaN.
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value / usedTotalCount;

            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].Value = maxXValue;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].Value = minXValue;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value / usedTotalCount;

            // X date extremes feed GetUnitDateTimeValue and the label-typed X labels in SetAxises.
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue = y_maxDateTime;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue = y_minDateTime;

            //Variance, StandardDeviation계산.
            returnFactor = GetVarianceAndStandardDeviation(serieslist, returnFactor);

            //median계산.
            returnFactor = GetMedian(serieslist, returnFactor);

            // Full stacking turns each stacked item into its share of its position's total after
            // the statistics above were taken from raw values. With 3 and 1 at one position the
            // items become 0.75 and 0.25.
            if (serieslist.StackType == StackType.FullStacked)
            {
                /* 각 항목의 합산 구하기 */
                double[] itemSum = new double[GetMaxXitemCount(serieslist)];
                // sumIndex is the item's position within its series, which matches the position
                // used by every other stacked series.
                int sumIndex = 0;
                foreach (Series _series in serieslist.SeriesCollection)
                {
                    // A series takes part when the name of its ChartType contains "stack" in any
                    // letter case.
                    if (_series.ChartType.ToString().ToLower().IndexOf("stack") > -1)
                    {
                        sumIndex = 0;
                        foreach (SeriesItem _item in _series.items)
                        {
                            if (Double.IsNaN(_item.YValue) || !_item.Visible)
                            {
                                // Hidden and NaN items add nothing to their position's total.
                                itemSum[sumIndex] += 0;
                            }
                            else
                            {
                                itemSum[sumIndex] += _item.YValue;
                            }
                            sumIndex++;
                        }
                    }
                }

                /* 각 항목의 합산 구하기  끝 */

                /* 각 항목의 합산으로 비율로 구하기 */
                foreach (Series _series in serieslist.SeriesCollection)
                {
                    if (_series.ChartType.ToString().ToLower().IndexOf("stack") > -1)
                    {
                        sumIndex = 0;
                        foreach (SeriesItem _item in _series.items)
                        {
                            // Every item of a stacked series is divided, hidden and NaN ones
                            // included; a NaN stays NaN, and a position whose total is 0 yields
                            // NaN or an infinity.
                            _item.YValue = _item.YValue / itemSum[sumIndex];
                            sumIndex++;
                        }
                    }
                }
                /* 각 항목의 합산으로 비율로 구하기 */
            }

            // Auto-set Y axes get computed bounds; a manual Y axis keeps its own bounds except
            // under full stacking, which fixes it to 0..1 as a percentage.
            if (returnFactor.YAxis.IsAutoSetting)
            {
                GetUnitValue(serieslist, returnFactor.YAxis, location, false);
            }
            else
            {
                if (serieslist.StackType == StackType.FullStacked)
                {
                    returnFactor.YAxis.MaxUnitValue = 1;
                    returnFactor.YAxis.MinUnitValue = 0;
                    returnFactor.YAxis.FigureFormat = FigureFormat.Percent;
                }
            }
            // Added axes are scaled with IsAddedAxis true, so GetUnitValue uses their own Max and
            // Min even when the chart is stacked.
            foreach (Axis axis2 in returnFactor.AxisItems)
            {
                if (axis2.IsAutoSetting)
                {
                    if (axis2.DataType == AxisDataType.Number)
                    {
                        GetUnitValue(serieslist, axis2, location, true);
                    }
                    else if (axis2.DataType == AxisDataType.DateTime)
                    {
                        GetUnitDateTimeValue(serieslist, axis2, location, true);
                    }
                }
            }
            // The X axis is scaled only when it is auto-set and numeric or date; category X axes
            // keep their item count from the longest series.
            if (returnFactor.XAxis.IsAutoSetting)
            {
                if (returnFactor.XAxis.DataType == AxisDataType.Number)
                {
                    GetUnitValue(serieslist, returnFactor.XAxis, location, false);
                }
                if (returnFactor.XAxis.DataType == AxisDataType.DateTime)
                {
                    GetUnitDateTimeValue(serieslist, returnFactor.XAxis, location, false);
                }
            }

            // Y tick count is the number of intervals, not ticks: 0..100 by 20 gives 5, and
            // AddYAxisLabelList then makes 6 labels.
            returnFactor.YAxis.itemCount = (int)Math.Round((returnFactor.YAxis.MaxUnitValue - returnFactor.YAxis.MinUnitValue) / returnFactor.YAxis.Interval, 0);

            foreach (Axis item in returnFactor.AxisItems)
            {
                if (item.DataType == AxisDataType.Number)
                {
                    // Added numeric axes count intervals the same way as Y.
                    item.itemCount = (int)Math.Round((item.MaxUnitValue - item.MinUnitValue) / item.Interval, 0);
                }
                else if (item.DataType == AxisDataType.DateTime)
                {
                    // Date axes count in whole days for Day axes and in minutes otherwise. A span
                    // of 3 days and 2 hours on a Time axis is 3·1440 + 120 = 4440 minutes, which
                    // with an interval of 1000 rounds to 4.
                    TimeSpan ts = item.MaxUnitDateTimeValue - item.MinUnitDateTimeValue;
                    if (item.DateType == DateType.Day)
                    {
                        item.itemCount = (int)Math.Round((float)ts.Days / item.Interval, 0);
                    }
                    else
                    {
                        item.itemCount = (int)Math.Round((float)(ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) / item.Interval, 0);
                    }
                }
            }

            /* 아이템 내 시리즈의 갯수로 변경 */
            if (returnFactor.XAxis.DataType == AxisDataType.Number)
            {
                // The X count gets one more than the interval count because it is the number of
                // labels, both ends included: 0..10 by 2 gives 6 labels.
                returnFactor.XAxis.itemCount = (int)Math.Round((returnFactor.XAxis.MaxUnitValue - returnFactor.XAxis.MinUnitValue) / returnFactor.XAxis.Interval, 0) + 1;
            }
            if (returnFactor.XAxis.DataType == AxisDataType.DateTime)
            {
                // The same day or minute counting as the added axes, plus one for the end label.
                TimeSpan ts = returnFactor.XAxis.MaxUnitDateTimeValue - returnFactor.XAxis.MinUnitDateTimeValue;
                if (serieslist.AxisFactor.XAxis.DateType == DateType.Day)
                {
                    returnFactor.XAxis.itemCount = (int)Math.Round((float)ts.Days / returnFactor.XAxis.Interval, 0) + 1;
                }
                else
                {
                    // Minutes are rebuilt from days, hours and minutes, so seconds in the span are
                    // dropped.
                    returnFactor.XAxis.itemCount = (int)Math.Round((float)(ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) / returnFactor.XAxis.Interval, 0) + 1;
                }
            }
            /* 아이템 내 시리즈의 갯수로 변경 END */

            SetAxises(serieslist);

            // The returned factors are the ones that were just filled with statistics, scales and
            // labels.
            return returnFactor;
        }
        #endregion

        #region 시간ㆍ시점 차트
        /// <summary>
        /// 축의 각종값을 계산한다.
        /// </summary>
        /// <param name="series"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public AxisFactors AnalysisDateTimeDataSource(SeriesList serieslist, LegendLocation location)
        {
            // Same flow as AnalysisDataSource, but axis-0 series are read as dates on both the Y
            // and X axes.
            returnFactor = serieslist.AxisFactor;
            returnFactor.XAxis.itemCount = GetMaxXitemCount(serieslist);

            int[] selectedItemTotal = new int[returnFactor.XAxis.itemCount];

            // usedTotalCount is computed but the date statistics below use no averages.
            int usedTotalCount = GetTotalxitemCount(serieslist, 0);

            // Axis-0 date extremes: maxDateTime is the latest Y date, minDateTime the earliest Y
            // start date, maxDateTime2 the earliest Y date, maxDateTime3 the latest X date and
            // minDateTime2 the earliest X date.
            DateTime maxDateTime = DateTime.MinValue;
            DateTime minDateTime = DateTime.MaxValue;
            DateTime maxDateTime2 = DateTime.MaxValue;
            DateTime maxDateTime3 = DateTime.MinValue;
            DateTime minDateTime2 = DateTime.MaxValue;
            //Y축의 최대값.
            double maxValue = Double.MinValue;
            //Y축의 최소값.
            double minValue = Double.MaxValue;

            // Placeholder texts, replaced by validated date text for each item before parsing.
            string maxDateTimeStr = "1999-01-01";
            string minDateTimeStr = "1999-01-01";
            string minDateTimeStr2 = "1999-01-01";

            // Numeric sums are reset here even though axis-0 items add nothing to them in this
            // method.
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
            int compSeriesIndex = 0;
            int compAxisIndex = 0;
            foreach (Series series in serieslist.SeriesCollection)
            {
                compSeriesIndex = series.AxisIndex;

                //아이템 중 Visible false인 경우는 제외한다.
                int noDataItemCount = 0;

                // On axis 0 every item is read whatever its visibility or YValue, because only the
                // date fields are used.
                if (compSeriesIndex == 0)
                {
                    for (int i = 0; i < series.items.Count; i++)
                    {
                        series.items[i].Index = i;

                        maxDateTimeStr = ChartUtility.CheckDateTimeDataValidation(series.items[i].YDateTimeValue.ToString());
                        minDateTimeStr = ChartUtility.CheckDateTimeDataValidation(series.items[i].YStartDateTimeValue.ToString());
                        minDateTimeStr2 = ChartUtility.CheckDateTimeDataValidation(series.items[i].XDateTimeValue.ToString());


                        // The comparisons include equality, which only reassigns the same date and
                        // does not change the result.
                        if (maxDateTime <= DateTime.Parse(maxDateTimeStr))
                        {
                            maxDateTime = DateTime.Parse(maxDateTimeStr);
                        }
                        if (minDateTime >= DateTime.Parse(minDateTimeStr))
                        {
                            minDateTime = DateTime.Parse(minDateTimeStr);
                        }
                        if (maxDateTime2 >= DateTime.Parse(maxDateTimeStr))
                        {
                            maxDateTime2 = DateTime.Parse(maxDateTimeStr);
                        }

                        if (maxDateTime3 <= DateTime.Parse(minDateTimeStr2))
                        {
                            maxDateTime3 = DateTime.Parse(minDateTimeStr2);
                        }
                        if (minDateTime2 >= DateTime.Parse(minDateTimeStr2))
                        {
                            minDateTime2 = DateTime.Parse(minDateTimeStr2);
                        }
                    }
                }
                else
                {
                    // Numeric added axes reuse maxValue and minValue, which the date-only axis-0
                    // branch never touches.
                    if (returnFactor.AxisItems[series.AxisIndex - 1].DataType == AxisDataType.Number)
                    {
                        // As in AnalysisDataSource, the range and sum reset only when the series
                        // switches to a different axis.
                        if (compAxisIndex != compSeriesIndex)
                        {
                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Sum].Value = 0;
                            maxValue = Double.MinValue;
                            minValue = Double.MaxValue;
                        }
                        for (int i = 0; i < series.items.Count; i++)
                        {
                            if (Double.IsNaN(series.items[i].YValue) || !series.items[i].Visible)
                            {
                                noDataItemCount++;
                                continue;
                            }

                            // The checked numeric text is kept in maxDateTimeStr here before being
                            // parsed as a double.
                            maxDateTimeStr = ChartUtility.CheckDataValidation(series.items[i].YValue.ToString());

                            if (maxValue < Double.Parse(maxDateTimeStr))
                            {
                                maxValue = Double.Parse(maxDateTimeStr);
                            }
                            if (minValue > Double.Parse(maxDateTimeStr))
                            {
                                minValue = Double.Parse(maxDateTimeStr);
                            }

                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(maxDateTimeStr);
                        }
                        // As in AnalysisDataSource, the average divides the running sum by every
                        // visible item on this axis, so it is complete only after the last
                        // consecutive series on that axis.
                        int totalCount = GetTotalxitemCount(serieslist, series.AxisIndex);
                        returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Max].Value = maxValue;
                        returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].Value = minValue;
                        returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Average].Value = returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Sum].Value / totalCount;
                    }
                    else if (returnFactor.AxisItems[series.AxisIndex - 1].DataType == AxisDataType.DateTime)
                    {
                        // Date added axes track the same extremes as in AnalysisDataSource: latest
                        // Y date, earliest Y date and earliest Y start date.
                        DateTime max = DateTime.MinValue;
                        DateTime min = DateTime.MaxValue;
                        DateTime max2 = DateTime.MaxValue;
                        DateTime min2 = DateTime.MaxValue;
                        DateTime min3 = DateTime.MaxValue;
                        string maxValueStr = "1999-01-01";
                        string minValueStr = "1999-01-01";
                        string minValueStr2 = "1999-01-01";
                        for (int i = 0; i < series.items.Count; i++)
                        {
                            series.items[i].Index = i;

                            maxValueStr = ChartUtility.CheckDateTimeDataValidation(series.items[i].YDateTimeValue.ToString());
                            minValueStr = ChartUtility.CheckDateTimeDataValidation(series.items[i].YStartDateTimeValue.ToString());
                            minValueStr2 = ChartUtility.CheckDateTimeDataValidation(series.items[i].XDateTimeValue.ToString());
                            if (max < DateTime.Parse(maxValueStr))
                            {
                                max = DateTime.Parse(maxValueStr);
                            }
                            if (min2 > DateTime.Parse(minValueStr))
                            {
                                min2 = DateTime.Parse(minValueStr);
                            }
                            if (max2 > DateTime.Parse(maxValueStr))
                            {
                                max2 = DateTime.Parse(maxValueStr);
                            }
                            if (min < DateTime.Parse(minValueStr2))
                            {
                                min = DateTime.Parse(minValueStr2);
                            }
                            if (min3 > DateTime.Parse(minValueStr2))
                            {
                                min3 = DateTime.Parse(minValueStr2);
                            }
                        }
                        // The latest Y date always becomes the maximum; the minimum depends on the
                        // chart type below.
                        returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Max].DateTimeValue = max;
                        if (serieslist.ChartType == ChartType.Gantt || (serieslist.ChartType == ChartType.Column && serieslist.SeriesCollection[0].ColumnRangeType == ColumnRangeType.Range))
                        {
                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].DateTimeValue = min2;
                        }
                        else
                        {
                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].DateTimeValue = max2;
                        }
                    }
                }

                // Remembers this series' axis for the reset check of the next series.
                compAxisIndex = series.AxisIndex;
            }

            // The Y maximum is the latest Y date on axis 0.
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue = maxDateTime;
            // Gantt charts and column charts whose first series is a range start Y at the earliest
            // start date; others start at the earliest end date.
            if (serieslist.ChartType == ChartType.Gantt || (serieslist.ChartType == ChartType.Column && serieslist.SeriesCollection[0].ColumnRangeType == ColumnRangeType.Range))
            {
                //간트차트일 때는 최소값으로 셋팅
                returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue = minDateTime;
            }
            else
            {
                returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue = maxDateTime2;
            }

            // X date extremes from the X dates of axis-0 series.
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue = maxDateTime3;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue = minDateTime2;
            // Y is always scaled as a date axis in this method, whatever its DataType.
            if (returnFactor.YAxis.IsAutoSetting)
            {
                GetUnitDateTimeValue(serieslist, returnFactor.YAxis, location, false);
            }
            if (returnFactor.XAxis.IsAutoSetting)
            {
                if (returnFactor.XAxis.DataType == AxisDataType.Number)
                {
                    GetUnitValue(serieslist, returnFactor.XAxis, location, false);
                }
                if (returnFactor.XAxis.DataType == AxisDataType.DateTime)
                {
                    GetUnitDateTimeValue(serieslist, returnFactor.XAxis, location, false);
                }
            }
            // Added axes are scaled after X here, but each call reads only its own axis, so the
            // order does not change the results.
            foreach (Axis axis2 in returnFactor.AxisItems)
            {
                if (axis2.IsAutoSetting)
                {
                    if (axis2.DataType == AxisDataType.Number)
                    {
                        GetUnitValue(serieslist, axis2, location, true);
                    }
                    else if (axis2.DataType == AxisDataType.DateTime)
                    {
                        GetUnitDateTimeValue(serieslist, axis2, location, true);
                    }
                }
            }
            // Y tick count as a number of intervals, in whole days for Day axes and in minutes
            // otherwise; ts2.Days drops any part of a day.
            TimeSpan ts2 = returnFactor.YAxis.MaxUnitDateTimeValue - returnFactor.YAxis.MinUnitDateTimeValue;
            if (serieslist.AxisFactor.YAxis.DateType == DateType.Day)
            {
                returnFactor.YAxis.itemCount = (int)Math.Round((float)ts2.Days / returnFactor.YAxis.Interval, 0);
            }
            else
            {
                returnFactor.YAxis.itemCount = (int)Math.Round((float)(ts2.Days * 24 * 60 + ts2.Hours * 60 + ts2.Minutes) / returnFactor.YAxis.Interval, 0);
            }
            // Added axes get their counts exactly as in AnalysisDataSource.
            foreach (Axis item in returnFactor.AxisItems)
            {
                if (item.DataType == AxisDataType.Number)
                {
                    item.itemCount = (int)Math.Round((item.MaxUnitValue - item.MinUnitValue) / item.Interval, 0);
                }
                else if (item.DataType == AxisDataType.DateTime)
                {
                    TimeSpan ts = item.MaxUnitDateTimeValue - item.MinUnitDateTimeValue;
                    if (item.DateType == DateType.Day)
                    {
                        item.itemCount = (int)Math.Round((float)ts.Days / item.Interval, 0);
                    }
                    else
                    {
                        item.itemCount = (int)Math.Round((float)(ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes) / item.Interval, 0);
                    }
                }
            }
            // The numeric X count includes both end labels, hence the +1.
            if (returnFactor.XAxis.DataType == AxisDataType.Number)
            {
                returnFactor.XAxis.itemCount = (int)Math.Round((returnFactor.XAxis.MaxUnitValue - returnFactor.XAxis.MinUnitValue) / returnFactor.XAxis.Interval, 0) + 1;
            }
            if (returnFactor.XAxis.DataType == AxisDataType.DateTime)
            {
                TimeSpan ts = returnFactor.XAxis.MaxUnitDateTimeValue - returnFactor.XAxis.MinUnitDateTimeValue;
                if (returnFactor.XAxis.DateType == DateType.Day)
                {
                    returnFactor.XAxis.itemCount = (int)Math.Round((float)ts.Days / returnFactor.XAxis.Interval, 0) + 1;
                }
                else
                {
                    // TotalMinutes keeps seconds as a fraction, so this minute count can be
                    // slightly larger than the hours-and-minutes sum used for the other axes.
                    returnFactor.XAxis.itemCount = (int)Math.Round((float)ts.TotalMinutes / returnFactor.XAxis.Interval, 0) + 1;
                }
            }
            // Builds the labels from the scales and counts set above.
            SetAxises(serieslist);
            return returnFactor;
        }
        #endregion

        #region BoxPlot
        /// <summary>
        /// 축의 각종값을 계산한다.
        /// </summary>
        /// <param name="series"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public AxisFactors AnalysisBoxPlotDataSource(SeriesList serieslist, LegendLocation location)
        {
            // Box-plot flow: every series feeds the main Y and X statistics, then each series'
            // items are grouped and given quartiles, whiskers and outliers.
            returnFactor = serieslist.AxisFactor;
            returnFactor.XAxis.itemCount = GetMaxXitemCount(serieslist);

            double[] selectedItemTotal = new double[returnFactor.XAxis.itemCount];

            // Counts only axis-0 items, although the loop below sums items of every series into
            // the Y and X totals.
            int usedTotalCount = GetTotalxitemCount(serieslist, 0);

            //Y축의 최대값.
            double maxValue = Double.MinValue;
            //Y축의 최소값.
            double minValue = Double.MaxValue;

            //X축의 최대값.
            double maxXValue = Double.MinValue;
            //X축의 최소값.
            double minXValue = Double.MaxValue;


            // y_maxValueStr carries the checked Y value and y_minValueStr the checked X value of
            // each item.
            string y_maxValueStr = "0";
            string y_minValueStr = "0";

            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;

            int compAxisIndex = 0;
            foreach (Series series in serieslist.SeriesCollection)
            {
                //아이템 중 Visible false인 경우는 제외한다.
                int noDataItemCount = 0;

                // Every series is read here regardless of its AxisIndex, so added axes get no
                // statistics of their own in this method.
                for (int i = 0; i < series.items.Count; i++)
                {
                    series.items[i].Index = i;
                    #region dataNull이 발생할 경우 무시하는 코드
                    //dataNull이 발생할 경우 무시

                    if (Double.IsNaN(series.items[i].YValue) || !series.items[i].Visible)
                    {
                        noDataItemCount++;
                        continue;
                    }

                    // Both the Y and X values are checked with the Y axis's log flag and base.
                    y_maxValueStr = ChartUtility.CheckDataValidation3(series.items[i].YValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);
                    y_minValueStr = ChartUtility.CheckDataValidation3(series.items[i].XValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);

                    if (maxValue < Double.Parse(y_maxValueStr))
                    {
                        maxValue = Double.Parse(y_maxValueStr);
                    }
                    if (minValue > Double.Parse(y_maxValueStr))
                    {
                        minValue = Double.Parse(y_maxValueStr);
                    }

                    if (maxXValue < Double.Parse(y_minValueStr))
                    {
                        maxXValue = Double.Parse(y_minValueStr);
                    }
                    if (minXValue > Double.Parse(y_minValueStr))
                    {
                        minXValue = Double.Parse(y_minValueStr);
                    }

                    //item의 총계
                    returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(y_maxValueStr);
                    returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(y_minValueStr);
                    #endregion
                }

                compAxisIndex = series.AxisIndex;
                if (noDataItemCount > 0)
                {
                    series.HasNanData = true;
                }
            }

            // Y and X statistics are set before variance and median, which read the Y Average.
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Max].Value = maxValue;
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].Value = minValue;
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value / usedTotalCount;

            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].Value = maxXValue;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].Value = minXValue;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value / usedTotalCount;

            //Variance, StandardDeviation계산.
            returnFactor = GetVarianceAndStandardDeviation(serieslist, returnFactor);

            //median계산.
            returnFactor = GetMedian(serieslist, returnFactor);

            // Only the Y axis is auto-scaled here; X and added axes keep whatever MinUnitValue,
            // MaxUnitValue and Interval they already have.
            if (returnFactor.YAxis.IsAutoSetting)
            {
                GetUnitValue(serieslist, returnFactor.YAxis, location, false);
            }

            returnFactor.YAxis.itemCount = (int)Math.Round((returnFactor.YAxis.MaxUnitValue - returnFactor.YAxis.MinUnitValue) / returnFactor.YAxis.Interval, 0);
            // Every added axis is counted as numeric here, whatever its DataType.
            foreach (Axis item in returnFactor.AxisItems)
            {
                item.itemCount = (int)Math.Round((item.MaxUnitValue - item.MinUnitValue) / item.Interval, 0);
            }
            // Unlike the other analysis methods, the numeric X count here has no +1.
            if (returnFactor.XAxis.DataType == AxisDataType.Number)
            {
                returnFactor.XAxis.itemCount = (int)Math.Round((returnFactor.XAxis.MaxUnitValue - returnFactor.XAxis.MinUnitValue) / returnFactor.XAxis.Interval, 0);
            }

            //아이템으로 계산
            foreach (Series series in serieslist.SeriesCollection)
            {
                //개별 차트에 대한 값 구하기(차트타입이 BoxPlot일 때만 수행)
                //groupName별로 따로 담기
                if (series.BoxPlotList != null && series.BoxPlotList.Count > 0)
                {
                    //이미 했음
                }
                else
                {
                    // Groups are built only when BoxPlotList is missing or empty. A filled list is kept
                    // as it is, so a later call does not rebuild it even if the items changed.
                    series.BoxPlotList = new BoxPlotList();
                    // Names already turned into groups, each followed by ";".
                    string proc = "";
                    foreach (SeriesItem si in series.items)
                    {
                        // Groups keep the order in which a GroupName first appears. proc holds the
                        // names seen so far, each followed by ";", and whole names are compared.
                        if ((";" + proc).IndexOf(";" + si.GroupName + ";") <= -1)
                        {
                            BoxPlots bp = new BoxPlots();
                            bp.GroupName = si.GroupName;
                            series.BoxPlotList.Add(bp);
                            proc = proc + si.GroupName + ";";
                        }
                    }

                    // Second pass puts each item into the group with its exact GroupName, keeping
                    // item order within the group.
                    foreach (BoxPlots bp in series.BoxPlotList)
                    {
                        foreach (SeriesItem si in series.items)
                        {
                            if (bp.GroupName == si.GroupName)
                            {
                                bp.Items.Add(si);
                            }
                        }
                    }
                    //groupName별로 따로 담기 끝

                    //boxPlot에 각각의 특성이 정의된 객체(BoxPlot)를 구한다.
                    foreach (BoxPlots bp in series.BoxPlotList)
                    {
                        // Double.MinValue and Double.MaxValue mark unset attributes, so a group
                        // keeps its own percentages unless the series sets them.
                        if (series.BoxPlotsAttributes.MaxPercentage != Double.MinValue) bp.MaxPercentage = series.BoxPlotsAttributes.MaxPercentage;
                        if (series.BoxPlotsAttributes.MinPercentage != Double.MaxValue) bp.MinPercentage = series.BoxPlotsAttributes.MinPercentage;

                        // Display options copy from the series attributes; a null Label leaves the
                        // group's own label.
                        bp.IsShowFigureText = series.BoxPlotsAttributes.IsShowFigureText;
                        if (series.BoxPlotsAttributes.Label != null) bp.Label = series.BoxPlotsAttributes.Label;

                        // Fills Q1, Q2_Median and Q3 on bp itself; it must come first, because the
                        // fences below use Q1 and Q3.
                        GetBoxplotFeatures(bp);

                        // max and min become the whisker ends: the extremes among items that fall
                        // inside the fences.
                        double max = double.MinValue;
                        double min = double.MaxValue;

                        foreach (SeriesItem si in bp.Items)
                        {
                            // The sum covers every item of the group, outliers included, so Avg is
                            // the mean of all items.
                            bp.Sum += si.YValue;
                            // IQR does not depend on the item and gets the same value on every
                            // pass.
                            bp.IQR = bp.Q3 - bp.Q1;
                            // Tukey fences: with Q1 10 and Q3 20 the IQR is 10, the fences are -5
                            // and 35, so 40 becomes an outlier and 30 a whisker candidate.
                            if (bp.Q1 - 1.5 * bp.IQR > si.YValue || bp.Q3 + 1.5 * bp.IQR < si.YValue)
                            {
                                Outlier ol = new Outlier();
                                ol.Value = si.YValue;
                                bp.Outliers.Add(ol);
                            }
                            else
                            {
                                // Ties use >= and <=, so equal values simply set the same end
                                // again.
                                if (si.YValue >= max) max = si.YValue;
                                if (si.YValue <= min) min = si.YValue;
                            }
                        }

                        bp.Max = max;
                        bp.Min = min;

                        // Groups are made from existing items, so Items.Count is at least 1 here.
                        bp.Avg = bp.Sum / bp.Items.Count;
                    }
                }
            }

            // Builds Y and added-axis labels plus one X label per box-plot group of the first
            // series.
            SetAxisesForBoxplot(serieslist);


            return returnFactor;
        }

        /// <summary>
        /// 보중값들을 구한다.
        /// </summary>
        /// <param name="boxPlots"></param>
        /// <param name="series"></param>
        /// <returns></returns>
        BoxPlots GetBoxplotFeatures(BoxPlots boxPlots)
        {
            // BoxPlots is a reference type, since the caller assigns its members through a foreach
            // variable, so returnValue is the very object passed in and the caller reads the
            // results from its fields.
            BoxPlots returnValue = boxPlots;

            // A DataTable is used only to sort: the "values" column is typed Double, so Select
            // sorts the values numerically.
            DataTable tempTable = new DataTable();
            tempTable.Columns.Add("name");
            tempTable.Columns.Add("values", Type.GetType("System.Double"));

            for (int i = 0; i < boxPlots.Items.Count; i++)
            {
                SeriesItem item = boxPlots.Items[i];
                DataRow row = tempTable.NewRow();
                row["name"] = item.Name;
                // The value is round-tripped through text; if parsing fails the row gets 0.
                try
                {
                    row["values"] = Double.Parse(item.YValue.ToString());
                }
                catch
                {
                    row["values"] = 0;
                }
                tempTable.Rows.Add(row);
            }
            tempTable.AcceptChanges();

            // Rows in ascending value order; ranks below index into this array.
            DataRow[] sortRows = tempTable.Select("", "values asc");
            int count = sortRows.Length;

            // Even count averages the two middle values: 1, 3, 5, 7 gives indexes 1 and 2, so (3 +
            // 5) / 2 = 4. Odd count takes the middle one: five values give index 2.
            if (sortRows.Length % 2 == 0)
            {
                returnValue.Q2_Median = (Double.Parse(sortRows[count / 2 - 1].ItemArray[1].ToString()) + Double.Parse(sortRows[((count + 2) / 2) - 1].ItemArray[1].ToString())) / 2.0;
            }
            else
            {
                returnValue.Q2_Median = Double.Parse(sortRows[((count + 1) / 2) - 1].ItemArray[1].ToString());
            }

            // Q1 and Q3 are picked by rank, not interpolated. The 1-based rank is MinPercentage or
            // MaxPercentage times (count + 1), truncated. With 7 items and 0.25/0.75 the ranks are
            // (int)2.0 = 2 and (int)6.0 = 6, so Q1 is the second-smallest value and Q3 the sixth.
            // A rank below 1 is raised to 1. A MaxPercentage of 1 gives index count, which
            // throws.
            returnValue.Q1 = Double.Parse((sortRows[Math.Max((int)(returnValue.MinPercentage * (count + 1.0)), 1) - 1].ItemArray[1].ToString()));
            returnValue.Q3 = Double.Parse((sortRows[Math.Max((int)(returnValue.MaxPercentage * (count + 1.0)), 1) - 1].ItemArray[1].ToString()));

            // Returns the same object with the median and both quartiles set.
            return returnValue;
        }
        #endregion

        #region Variance, deviation계산.
        /// <summary>
        /// 분산, 표준편차, 표준오차를 계산.
        /// </summary>
        /// <param name="serieslist"></param>
        /// <param name="factors"></param>
        /// <returns></returns>
        AxisFactors GetVarianceAndStandardDeviation(SeriesList serieslist, AxisFactors factors)
        {
            // Population variance, dividing by n and not n - 1. It reads the Y Average, so it must
            // run after that is set. Visible non-NaN items on axis 0 count. Example with 2, 4
            // and 6: the mean is 4, the squared deviations are 4, 0 and 4, the variance is 8/3 ≈
            // 2.67, the standard deviation ≈ 1.63 and the standard error 1.63/√3 ≈ 0.94.
            AxisFactors returnValue = factors;

            double tempValue = 0;
            // The divisor is the same axis-0 item count used for the Y average, so each squared
            // deviation that is summed also counts in the divisor.
            int usedTotalCount = GetTotalxitemCount(serieslist, 0);
            foreach (Series series in serieslist.SeriesCollection)
            {
                for (int i = 0; i < series.items.Count; i++)
                {
                    SeriesItem BanchmarkItem = series.items[i];

                    // Items on added axes, hidden items and NaN values are left out of the squared
                    // deviations.
                    if (!Double.IsNaN(BanchmarkItem.YValue) && BanchmarkItem.Visible && series.AxisIndex == 0)
                    {
                        try
                        {
                            tempValue += Math.Pow(Math.Abs(BanchmarkItem.YValue - returnValue.YAxis.AnalysisItems[AnalysisCategory.Average].Value), 2);
                        }
                        catch
                        {
                            tempValue += 0;
                        }
                    }
                }
            }
            // Standard deviation and standard error are derived in turn from this variance.
            returnValue.YAxis.AnalysisItems[AnalysisCategory.Variance].Value = tempValue / usedTotalCount;
            returnValue.YAxis.AnalysisItems[AnalysisCategory.StandardDeviation].Value = Math.Sqrt(returnValue.YAxis.AnalysisItems[AnalysisCategory.Variance].Value);
            returnValue.YAxis.AnalysisItems[AnalysisCategory.StandardError].Value = returnValue.YAxis.AnalysisItems[AnalysisCategory.StandardDeviation].Value / Math.Sqrt(usedTotalCount);
            return returnValue;
        }
        #endregion

        #region 중시값
        /// <summary>
        /// 중식값 분석
        /// </summary>
        /// <param name="serieslist"></param>
        /// <param name="factors"></param>
        /// <returns></returns>
        AxisFactors GetMedian(SeriesList serieslist, AxisFactors factors)
        {
            // Median of the YValue of every item in every series, hidden, NaN and added-axis items
            // included, unlike the average and variance.
            AxisFactors returnValue = factors;
            int totalCount = GetTotalxitemCount(serieslist, 0);

            DataTable tempTable = new DataTable();
            tempTable.Columns.Add("name");
            tempTable.Columns.Add("values", Type.GetType("System.Double"));

            int seriesIndex = 0;
            foreach (Series series in serieslist.SeriesCollection)
            {
                for (int i = 0; i < series.items.Count; i++)
                {
                    SeriesItem item = series.items[i];
                    DataRow row = tempTable.NewRow();
                    // The name column holds the series position and is never read; only the values
                    // are sorted.
                    row["name"] = seriesIndex.ToString();
                    try
                    {
                        row["values"] = Double.Parse(item.YValue.ToString());
                    }
                    catch
                    {
                        row["values"] = 0;
                    }
                    tempTable.Rows.Add(row);
                }
                seriesIndex++;
            }
            tempTable.AcceptChanges();


            // Ascending sort gives the ranks used for the median below.
            DataRow[] sortRows = tempTable.Select("", "values asc");
            int count = sortRows.Length;
            // An empty list makes the index -1, which throws; the catch leaves the previous Median
            // untouched.
            try
            {
                if (sortRows.Length % 2 == 0)
                {
                    // Even count averages the two middle values, as in GetBoxplotFeatures.
                    returnValue.YAxis.AnalysisItems[AnalysisCategory.Median].Value = (Double.Parse(sortRows[count / 2 - 1].ItemArray[1].ToString()) + Double.Parse(sortRows[((count + 2) / 2) - 1].ItemArray[1].ToString())) / 2.0;
                }
                else
                {
                    returnValue.YAxis.AnalysisItems[AnalysisCategory.Median].Value = Double.Parse(sortRows[((count + 1) / 2) - 1].ItemArray[1].ToString());
                }
            }
            catch { }
            return returnValue;
        }
        #endregion

       

        #endregion        

        #region GetUnitValue

        /// <summary>
        /// 적절한 scale Value를 구하는 법
        /// 사용자가 scale값을 수정했을 경우 적적한 값이 변경되는 법은 ChartUtility.MakeProperNumber를 호출하여야 한다.
        /// 예) axis.MinUnitValue = ChartUtility.MakeProperNumber(3, axis.MaxTickCount, axis.Logarithmic);
        /// *** 로그차트일 경우는 실제 값으로 변경되지 않았다. ***
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="itemCount"></param>
        /// <param name="maxValue"></param>
        /// <param name="minValue"></param>
        /// <param name="maxTickCount"></param>
        public void GetUnitValue(SeriesList seriesList, Axis axis, LegendLocation legendLocation, bool IsAddedAxis)
        {
            double maxValue = 0;
            double minValue = 0;
            SeriesList serieslist = seriesList;

            // One total per item position, used only for stacked charts.
            double[] selectedItemTotal = new double[GetMaxXitemCount(serieslist)];
            int selectedItemTotalIndex = 0;

            // Unstacked charts and added axes take their range from the statistics already stored
            // on the axis.
            if (serieslist.StackType == StackType.None || IsAddedAxis)
            {
                maxValue = axis.AnalysisItems[AnalysisCategory.Max].Value;
                minValue = axis.AnalysisItems[AnalysisCategory.Min].Value;
            }
            else if (serieslist.StackType == StackType.Stacked)
            {
                // Stacked charts rebuild the per-position totals from the raw YValue of each
                // stacked series, skipping hidden and NaN items, and pin the minimum to 0.
                foreach (Series _series in serieslist.SeriesCollection)
                {
                    if (_series.ChartType.ToString().ToLower().IndexOf("stack") > -1)
                    {
                        selectedItemTotalIndex = 0;
                        foreach (SeriesItem _item in _series.items)
                        {
                            if (Double.IsNaN(_item.YValue) || !_item.Visible)
                            {
                                selectedItemTotal[selectedItemTotalIndex] += 0;
                            }
                            else
                            {
                                selectedItemTotal[selectedItemTotalIndex] += _item.YValue;
                            }
                            selectedItemTotalIndex++;
                        }
                    }

                    // The scan runs after every series, so maxValue is the largest total seen at
                    // any step: with 5 then -3 at one position it stays 5. Because maxValue starts
                    // at 0, all-negative totals leave it at 0.
                    for (int i = 0; i < selectedItemTotal.Length; i++)
                    {
                        if (maxValue <= selectedItemTotal[i])
                        {
                            maxValue = selectedItemTotal[i];
                        }
                        minValue = 0;
                    }
                }
            }
            else if (serieslist.StackType == StackType.FullStacked)
            {
                // The main axis of a full-stacked chart is fixed at 0..1 in steps of 0.5 as a
                // percentage. An added axis falls through with max and min both 0 and so gets the
                // 0..5 scale.
                if (!IsAddedAxis)
                {
                    axis.MaxUnitValue = 1;
                    axis.MinUnitValue = 0;
                    axis.FigureFormat = FigureFormat.Percent;
                    axis.Interval = 0.5;
                    return;
                }
            }

            // A flat range cannot be divided into units. A zero value gets 0..5, which with
            // MaxTickCount 6 gives an interval of 1; a value of 8 with MaxTickCount 5 gives 0..8
            // by 2.
            if (maxValue == minValue)
            {
                if (maxValue == 0)
                {
                    axis.MaxUnitValue = 5;
                    axis.MinUnitValue = 0;
                    axis.Interval = 5.0 / (axis.MaxTickCount - 1.0);
                }
                else
                {
                    axis.MaxUnitValue = maxValue;
                    axis.MinUnitValue = 0;
                    axis.Interval = maxValue / (axis.MaxTickCount - 1);
                }
            }
            else
            {
                //최대값에서 최소값을 빼서 구간을 찾는다.
                double range = MakeNum(maxValue - minValue, false);
                //구간을 만들어낸다.
                double unit = MakeNum(range / (axis.MaxTickCount - 1), true);
                //실제구간의 최소값.
                double min = (Math.Floor(minValue / unit)) * unit;
                //실제구간의 최대값.
                double max = (Math.Ceiling(maxValue / unit)) * unit;
                // Worked case: min 3, max 97, MaxTickCount 6. The range 94 rounds up to 100, 100 /
                // 5 = 20 gives a unit of 20, and floor and ceiling give 0..100 in steps of 20.
                axis.MaxUnitValue = max;
                axis.MinUnitValue = min;
                axis.Interval = unit;

                // Zero start: data 40..97 would scale to 40..100, but the minimum drops to 0 when
                // both bounds are positive; an all-negative scale ends at 0 instead.
                if (max > 0 && min > 0 && axis.IsZeroStartScale)
                {
                    axis.MinUnitValue = 0;
                }
                if (max < 0 && min < 0 && axis.IsZeroStartScale)
                {
                    axis.MaxUnitValue = 0;
                }
            }
        }
        /// <summary>
        /// Turns a value into 1, 2 or 5 times a power of ten. Without round it goes up to the next
        /// such step, 94 to 100 and 3.4 to 5; with round it takes the nearest, 20 stays 20 and 3.4
        /// becomes 5, while 1.4 gives 1. A range of 0 returns 0.
        /// </summary>
        private double MakeNum(double range, bool round)
        {
            // 로그 함수 속성의 Floor을 사용하기 때문에 Log10의 값은 정수.
            double x = Math.Floor(Math.Log10(range));
            // y is the mantissa in [1, 10) for positive input. For 0, Log10 gives negative
            // infinity, Pow gives 0 and y is NaN, so every comparison fails and the result is 10
            // times 0.
            double y = range / Math.Pow(10, x);
            double z;
            if (round)
            {
                // Round mode cut points: below 1.5 gives 1, below 3 gives 2, below 7 gives 5,
                // otherwise 10.
                if (y < 1.5) z = 1;
                else if (y < 3) z = 2;
                else if (y < 7) z = 5;
                else z = 10;
            }
            else
            {
                // Ceiling mode: anything above 5 goes to 10, so 5.01 becomes 10 times the power.
                if (y <= 1) z = 1;
                else if (y <= 2) z = 2;
                else if (y <= 5) z = 5;
                else z = 10;
            }
            // Multiplying back restores the magnitude: x = 1 and z = 2 give 20.
            return z * Math.Pow(10, x);
        }


        /// <summary>
        /// Chooses the bounds and interval for a date axis; legendLocation and IsAddedAxis are not
        /// read.
        /// </summary>
        public void GetUnitDateTimeValue(SeriesList seriesList, Axis axis, LegendLocation legendLocation, bool IsAddedAxis)
        {
            DateTime maxValue = DateTime.MinValue;
            DateTime minValue = DateTime.MaxValue;
            // Time axes use the exact extremes; other date axes are padded by 10 days on each side
            // before the interval is chosen.
            if (axis.DateType == DateType.Time)
            {
                maxValue = axis.AnalysisItems[AnalysisCategory.Max].DateTimeValue;
                minValue = axis.AnalysisItems[AnalysisCategory.Min].DateTimeValue;
            }
            else
            {
                //10일 앞과 10일 뒤 날짜를 가져온다.
                maxValue = axis.AnalysisItems[AnalysisCategory.Max].DateTimeValue.AddDays(10);
                minValue = axis.AnalysisItems[AnalysisCategory.Min].DateTimeValue.AddDays(-10);
            }


            // The span between the padded or exact bounds drives the interval below.
            TimeSpan ts = maxValue - minValue;

            // With no label type the interval is computed from the span, in minutes for Time axes
            // and in whole days otherwise.
            if (axis.DateTimeLabelType == DateTimeLabelType.None)
            {
                double range = 0;
                double unit = 0;
                if (axis.DateType == DateType.Time)
                {
                    range = MakeNum(ts.TotalMinutes, false);
                    unit = MakeNum(range / (axis.MaxTickCount - 1), true);
                    axis.Interval = unit;
                }
                else
                {
                    // Worked case: a 40-day span and MaxTickCount 5 give a range of 50, then 50 /
                    // 4 = 12.5 rounds to 10, so the interval is 10 days.
                    range = MakeNum(ts.Days, false);
                    unit = MakeNum(range / (axis.MaxTickCount - 1), true);
                    axis.Interval = unit;
                }
            }
            else
            {
                // Double.MinValue marks an unset interval; only then does the label type pick a
                // default step in days, and a set interval is kept as it is.
                if (axis.Interval == Double.MinValue)
                {
                    axis.Interval = 1;
                    switch (axis.DateTimeLabelType)
                    {
                        case DateTimeLabelType.Day:
                            axis.Interval = 1;
                            break;
                        case DateTimeLabelType.Week:
                            axis.Interval = 7;
                            break;
                        case DateTimeLabelType.WeekOfYear:
                            axis.Interval = 7;
                            break;
                        case DateTimeLabelType.Month:
                            axis.Interval = 30;
                            break;
                        case DateTimeLabelType.Year:
                            axis.Interval = 365;
                            break;
                        case DateTimeLabelType.DayOfWeek:
                            axis.Interval = 1;
                            break;
                        case DateTimeLabelType.Quarter:
                            // Quarter shares the 30-day default with Month, so quarter labels step
                            // month by month unless the interval is set larger.
                            axis.Interval = 30;
                            break;
                    }
                }
            }

            // The bounds are the padded or exact extremes, not values rounded to the interval.
            axis.MaxUnitDateTimeValue = maxValue;
            axis.MinUnitDateTimeValue = minValue;
        }
        #endregion
        #region GetUsedTotalCount
        /// <summary>
        /// 보여지는 xAxis의 총 아이템 카운트.
        /// </summary>
        /// <param name="series"></param>
        /// <returns></returns>
        int GetTotalxitemCount(SeriesList serieslist, int seriesIndex)
        {
            // The parameter is compared with AxisIndex, so it selects an axis, not a series; it
            // counts visible, non-NaN items on that axis.
            int returnValue = 0;
            foreach (Series series in serieslist.SeriesCollection)
            {
                if (series.AxisIndex == seriesIndex)
                {
                    foreach (SeriesItem item in series.items)
                    {
                        if (item.Visible && !Double.IsNaN(item.YValue))
                        {
                            returnValue++;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// SeriesCollections중 가장 많은 컬렉션을 찾는다.
        /// </summary>
        /// <param name="series"></param>
        /// <returns></returns>
        int GetMaxXitemCount(SeriesList serieslist)
        {
            // Longest item count of any series; an empty series list gives 0.
            int returnValue = 0;
            foreach (Series series in serieslist.SeriesCollection)
            {
                if (returnValue <= series.items.Count)
                {
                    returnValue = series.items.Count;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// seriesCollections 중 가장 많은 컬렉션의 시리즈 인덱스 번호
        /// </summary>
        /// <param name="series"></param>
        /// <returns></returns>
        int GetMaxxitemSeriesIndex(SeriesList serieslist)
        {
            // Uses <= so ties go to the later series: counts 5, 7, 7 give index 2. An empty list
            // gives 0.
            int returnValue = 0;
            int Index = 0;
            for (int i = 0; i < serieslist.SeriesCollection.Count; i++)
            {
                if (returnValue <= serieslist.SeriesCollection[i].items.Count)
                {
                    returnValue = serieslist.SeriesCollection[i].items.Count;
                    Index = i;
                }
            }
            return Index;
        }
        #endregion

        #region SetAxisesValue
        /// <summary>
        /// LabelList값을 세팅and yaxislist 머리에 추가.
        /// </summary>
        private void SetAxises(SeriesList serieslist)
        {
            // X labels are rebuilt from scratch on each call.
            returnFactor.XAxis.LabelItems.Clear();

            SeriesList series = serieslist;

            double axisValue = 0;
            DateTime dateTimeValue = DateTime.MinValue;
            string figureStr = String.Empty;

            // Y and added axes are labeled before X, each from its own unit values and item count.
            AddYAxisLabelList(returnFactor.YAxis, serieslist);
            foreach (Axis axis2 in returnFactor.AxisItems)
            {
                AddYAxisLabelList(axis2, serieslist);
            }

            // The longest series supplies the category names when the X axis is neither numeric
            // nor date.
            int maxSeriesItemcount = GetMaxXitemCount(serieslist);
            int maxSeriesItemIndex = GetMaxxitemSeriesIndex(serieslist);
            if (returnFactor.XAxis.DataType == AxisDataType.Number)
            {
                for (int i = 0; i < returnFactor.XAxis.itemCount; i++)
                {
                    // An unset Decimalpoint appends "0" as the decimal count after the figure
                    // format string.
                    if (returnFactor.XAxis.Decimalpoint == int.MinValue)
                    {
                        figureStr = ChartUtility.GetFigureFormatString(returnFactor.XAxis.FigureFormat) + "0";
                    }
                    else
                    {
                        figureStr = ChartUtility.GetFigureFormatString(returnFactor.XAxis.FigureFormat) + returnFactor.XAxis.Decimalpoint.ToString();
                    }
                    Label label = new Label();
                    label.Font = returnFactor.XAxis.Font;
                    //실제 레이블값들을 구해서 추가한다.
                    axisValue = returnFactor.XAxis.MinUnitValue + returnFactor.XAxis.Interval * i;
                    // The format uses a CultureInfo built from the X axis culture's name, so
                    // number separators follow that culture.
                    label.Text = axisValue.ToString(figureStr, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));

                    returnFactor.XAxis.LabelItems.Add(label);
                }
            }
            else if (returnFactor.XAxis.DataType == AxisDataType.DateTime)
            {
                // With no label type, date labels step by the interval in days on Day axes and in
                // minutes otherwise.
                if (returnFactor.XAxis.DateTimeLabelType == DateTimeLabelType.None)
                {
                    for (int i = 0; i < returnFactor.XAxis.itemCount; i++)
                    {
                        Label label = new Label();
                        label.Font = returnFactor.XAxis.Font;
                        //실제 레이블값들을 구해서 추가한다.
                        if (returnFactor.XAxis.DateType == DateType.Day)
                        {
                            dateTimeValue = returnFactor.XAxis.MinUnitDateTimeValue.AddDays(returnFactor.XAxis.Interval * i);
                            label.Text = dateTimeValue.ToString(returnFactor.XAxis.DateTimeFormat, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));

                            returnFactor.XAxis.LabelItems.Add(label);
                        }
                        else
                        {
                            dateTimeValue = returnFactor.XAxis.MinUnitDateTimeValue.AddMinutes(returnFactor.XAxis.Interval * i);
                            label.Text = dateTimeValue.ToString(returnFactor.XAxis.DateTimeFormat, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));

                            returnFactor.XAxis.LabelItems.Add(label);
                        }

                    }
                }

                // Label-typed date axes ignore the computed scale and build labels from the raw
                // date extremes, then reset the X bounds and item count to fit those labels.
                if (returnFactor.XAxis.DataType == AxisDataType.DateTime && returnFactor.XAxis.DateTimeLabelType != DateTimeLabelType.None)
                {
                    returnFactor.XAxis.LabelItems.Clear();
                    DateTime maxDate = DateTime.MinValue;
                    DateTime minDate = DateTime.MaxValue;

                    maxDate = returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue;
                    minDate = returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue;

                    // stadateDate is the first day of the minimum's month; lastDate is the last
                    // day of the maximum's month, reached by going to the next month's first day
                    // and back one day.
                    DateTime stadateDate = new DateTime(minDate.Year, minDate.Month, 1);
                    DateTime lastDate = (new DateTime(maxDate.Year, maxDate.Month, 1)).AddMonths(1);
                    lastDate = lastDate.AddDays(-1);

                    DateTime startboundaryDate = DateTime.MinValue;
                    // startboundaryDate is the Sunday on or before the minimum date.
                    switch (minDate.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            startboundaryDate = minDate.AddDays(-1);
                            break;
                        case DayOfWeek.Tuesday:
                            startboundaryDate = minDate.AddDays(-2);
                            break;
                        case DayOfWeek.Wednesday:
                            startboundaryDate = minDate.AddDays(-3);
                            break;
                        case DayOfWeek.Thursday:
                            startboundaryDate = minDate.AddDays(-4);
                            break;
                        case DayOfWeek.Friday:
                            startboundaryDate = minDate.AddDays(-5);
                            break;
                        case DayOfWeek.Saturday:
                            startboundaryDate = minDate.AddDays(-6);
                            break;
                        case DayOfWeek.Sunday:
                            startboundaryDate = minDate;
                            break;
                    }

                    DateTime endboundaryDate = DateTime.MinValue;
                    // endboundaryDate is the Saturday on or after the maximum date, so week-based
                    // labels cover whole Sunday-to-Saturday weeks.
                    switch (maxDate.DayOfWeek)
                    {
                        case DayOfWeek.Sunday:
                            endboundaryDate = maxDate.AddDays(+6);
                            break;
                        case DayOfWeek.Monday:
                            endboundaryDate = maxDate.AddDays(+5);
                            break;
                        case DayOfWeek.Tuesday:
                            endboundaryDate = maxDate.AddDays(+4);
                            break;
                        case DayOfWeek.Wednesday:
                            endboundaryDate = maxDate.AddDays(+3);
                            break;
                        case DayOfWeek.Thursday:
                            endboundaryDate = maxDate.AddDays(+2);
                            break;
                        case DayOfWeek.Friday:
                            endboundaryDate = maxDate.AddDays(+1);
                            break;
                        case DayOfWeek.Saturday:
                            endboundaryDate = maxDate;
                            break;
                    }
                    TimeSpan sc = lastDate - stadateDate;

                    DateTime date = DateTime.MinValue;
                    switch (returnFactor.XAxis.DateTimeLabelType)
                    {
                        case DateTimeLabelType.Day:
                            // Steps from the minimum by the interval in days and stops after the
                            // first label on or past the maximum, so the last label can lie up to
                            // one interval beyond it.
                            for (DateTime tempDate = minDate; tempDate < DateTime.MaxValue; tempDate = tempDate.AddDays(returnFactor.XAxis.Interval))
                            {
                                Label label = new Label();
                                label.Font = returnFactor.XAxis.Font;
                                label.Text = tempDate.ToString(returnFactor.XAxis.DateTimeFormat + returnFactor.XAxis.AxisUnitText, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));
                                returnFactor.XAxis.LabelItems.Add(label);
                                date = tempDate;
                                if (tempDate >= maxDate) break;
                            }
                            returnFactor.XAxis.MaxUnitDateTimeValue = date;
                            returnFactor.XAxis.MinUnitDateTimeValue = minDate;
                            break;
                        case DateTimeLabelType.Week:
                            // Week labels are counters 0, 1, 2 and so on followed by AxisUnitText,
                            // not dates.
                            int weekflag = 0;
                            for (DateTime tempDate = minDate; tempDate < DateTime.MaxValue; tempDate = tempDate.AddDays(returnFactor.XAxis.Interval))
                            {
                                Label label = new Label();
                                label.Font = returnFactor.XAxis.Font;
                                label.Text = weekflag.ToString() + returnFactor.XAxis.AxisUnitText;
                                returnFactor.XAxis.LabelItems.Add(label);
                                weekflag = weekflag + 1;
                                date = tempDate;
                                if (tempDate >= endboundaryDate) break;

                            }
                            returnFactor.XAxis.MaxUnitDateTimeValue = date;
                            returnFactor.XAxis.MinUnitDateTimeValue = minDate;
                            break;
                        case DateTimeLabelType.WeekOfYear:
                            // Labels are week numbers from the axis culture's calendar, using its
                            // week rule and first day of week, starting at the Sunday boundary.
                            for (DateTime tempDate = startboundaryDate; tempDate < DateTime.MaxValue; tempDate = tempDate.AddDays(returnFactor.XAxis.Interval))
                            {
                                Label label = new Label();
                                label.Font = returnFactor.XAxis.Font;
                                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name);
                                label.Text = ci.Calendar.GetWeekOfYear(tempDate, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek).ToString() + returnFactor.XAxis.AxisUnitText;
                                returnFactor.XAxis.LabelItems.Add(label);
                                date = tempDate;
                                if (tempDate >= endboundaryDate) break;
                            }
                            returnFactor.XAxis.MaxUnitDateTimeValue = date;
                            returnFactor.XAxis.MinUnitDateTimeValue = startboundaryDate;
                            break;
                        case DateTimeLabelType.Month:
                            // Months per step are the interval divided by 30, truncated and at
                            // least 1. The loop runs one step past lastDate, so three months of
                            // data at one month per step give four labels and an item count of 3.
                            int monthPlus = (int)(returnFactor.XAxis.Interval / 30);
                            if (monthPlus < 1) monthPlus = 1;
                            for (DateTime tempDate = stadateDate; tempDate <= lastDate.AddMonths(monthPlus); tempDate = tempDate.AddMonths(monthPlus))
                            {
                                Label label = new Label();
                                label.Font = returnFactor.XAxis.Font;
                                label.Text = tempDate.ToString(returnFactor.XAxis.DateTimeFormat + returnFactor.XAxis.AxisUnitText, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));
                                returnFactor.XAxis.LabelItems.Add(label);
                            }
                            returnFactor.XAxis.MaxUnitDateTimeValue = lastDate;
                            returnFactor.XAxis.MinUnitDateTimeValue = stadateDate;
                            break;
                        case DateTimeLabelType.Quarter:
                            // Steps by months exactly like Month, so with the default step each
                            // month gets its quarter's number and consecutive months repeat the
                            // same text.
                            int quarterPlus = (int)(returnFactor.XAxis.Interval / 30);
                            if (quarterPlus < 1) quarterPlus = 1;
                            for (DateTime tempDate = stadateDate; tempDate <= lastDate.AddMonths(quarterPlus); tempDate = tempDate.AddMonths(quarterPlus))
                            {
                                Label label = new Label();
                                label.Font = returnFactor.XAxis.Font;
                                string quartor = "";
                                // For ko-KR the quarter number comes before AxisUnitText; for any
                                // other culture the unit text comes first.
                                if (returnFactor.XAxis.CultureInfo.Name == "ko-KR")
                                {
                                    if (tempDate.Month == 1 || tempDate.Month == 2 || tempDate.Month == 3)
                                    {
                                        quartor = "1" + returnFactor.XAxis.AxisUnitText;
                                    }
                                    else if (tempDate.Month == 4 || tempDate.Month == 5 || tempDate.Month == 6)
                                    {
                                        quartor = "2" + returnFactor.XAxis.AxisUnitText;
                                    }
                                    else if (tempDate.Month == 7 || tempDate.Month == 8 || tempDate.Month == 9)
                                    {
                                        quartor = "3" + returnFactor.XAxis.AxisUnitText;
                                    }
                                    else if (tempDate.Month == 10 || tempDate.Month == 11 || tempDate.Month == 12)
                                    {
                                        quartor = "4" + returnFactor.XAxis.AxisUnitText;
                                    }
                                    else
                                    {
                                        quartor = " ";
                                    }
                                }
                                else
                                {
                                    if (tempDate.Month == 1 || tempDate.Month == 2 || tempDate.Month == 3)
                                    {
                                        quartor = returnFactor.XAxis.AxisUnitText + "1";
                                    }
                                    else if (tempDate.Month == 4 || tempDate.Month == 5 || tempDate.Month == 6)
                                    {
                                        quartor = returnFactor.XAxis.AxisUnitText + "2";
                                    }
                                    else if (tempDate.Month == 7 || tempDate.Month == 8 || tempDate.Month == 9)
                                    {
                                        quartor = returnFactor.XAxis.AxisUnitText + "3";
                                    }
                                    else if (tempDate.Month == 10 || tempDate.Month == 11 || tempDate.Month == 12)
                                    {
                                        quartor = returnFactor.XAxis.AxisUnitText + "4";
                                    }
                                    else
                                    {
                                        quartor = " ";
                                    }
                                }
                                label.Text = quartor;
                                returnFactor.XAxis.LabelItems.Add(label);
                            }
                            returnFactor.XAxis.MaxUnitDateTimeValue = lastDate;
                            returnFactor.XAxis.MinUnitDateTimeValue = stadateDate;
                            break;
                        case DateTimeLabelType.Year:
                            // Years per step are the interval divided by 365, at least 1, starting
                            // at the first day of the minimum's month.
                            int yearPlus = (int)(returnFactor.XAxis.Interval / 365);
                            if (yearPlus < 1) yearPlus = 1;
                            for (DateTime tempDate = stadateDate; tempDate <= lastDate.AddYears(yearPlus); tempDate = tempDate.AddYears(yearPlus))
                            {
                                Label label = new Label();
                                label.Font = returnFactor.XAxis.Font;
                                label.Text = tempDate.ToString(returnFactor.XAxis.DateTimeFormat + returnFactor.XAxis.AxisUnitText, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));
                                returnFactor.XAxis.LabelItems.Add(label);
                            }
                            returnFactor.XAxis.MaxUnitDateTimeValue = lastDate;
                            returnFactor.XAxis.MinUnitDateTimeValue = stadateDate;
                            break;
                        case DateTimeLabelType.DayOfWeek:
                            // One label per step from the Sunday boundary to the Saturday
                            // boundary; each is the DayOfWeek enum name followed by AxisUnitText.
                            for (DateTime tempDate = startboundaryDate; tempDate < DateTime.MaxValue; tempDate = tempDate.AddDays(returnFactor.XAxis.Interval))
                            {
                                Label label = new Label();
                                label.Font = returnFactor.XAxis.Font;
                                label.Text = tempDate.DayOfWeek.ToString("", new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name)) + returnFactor.XAxis.AxisUnitText;
                                returnFactor.XAxis.LabelItems.Add(label);
                                date = tempDate;
                                if (tempDate >= endboundaryDate) break;
                            }
                            returnFactor.XAxis.MaxUnitDateTimeValue = date;
                            returnFactor.XAxis.MinUnitDateTimeValue = startboundaryDate;
                            break;
                    }

                    // Stored as labels minus one to match the interval-count convention of the Y
                    // axis.
                    returnFactor.XAxis.itemCount = returnFactor.XAxis.LabelItems.Count - 1;
                }

            }
            else
            {
                // Category labels are the item names of the longest series, one per position.
                for (int i = 0; i < maxSeriesItemcount; i++)
                {
                    Label label = new Label();
                    label.Font = returnFactor.XAxis.Font;
                    label.Text = serieslist.SeriesCollection[maxSeriesItemIndex].items[i].Name;
                    returnFactor.XAxis.LabelItems.Add(label);
                }
            }
        }

        void SetAxisesForBoxplot(SeriesList serieslist)
        {
            // Y and added axes are labeled as usual; X gets one label per box-plot group of the
            // first series, so that series' BoxPlotList must already be built.
            returnFactor.XAxis.LabelItems.Clear();

            SeriesList series = serieslist;

            DateTime dateTimeValue = DateTime.MinValue;
            string figureStr = String.Empty;

            AddYAxisLabelList(returnFactor.YAxis, serieslist);
            foreach (Axis axis2 in returnFactor.AxisItems)
            {
                AddYAxisLabelList(axis2, serieslist);
            }

            // Group names appear in the order each name first occurred in the first series.
            for (int i = 0; i < serieslist.SeriesCollection[0].BoxPlotList.Count; i++)
            {
                Label label = new Label();
                label.Font = returnFactor.XAxis.Font;
                label.Text = serieslist.SeriesCollection[0].BoxPlotList[i].GroupName;
                returnFactor.XAxis.LabelItems.Add(label);
            }
        }
        #endregion

        #region AddYAxisLabelList
        /// <summary>
        /// 현재 setting된 yAxis의 Unit의 값을 Label컬렉션에 더한다.
        /// </summary>
        Axis AddYAxisLabelList(Axis axis2, SeriesList serieslist)
        {
            // Rebuilds this axis's labels from its unit values; it returns the same axis it was
            // given.
            axis2.LabelItems.Clear();
            double axisValue = 0;
            string figureStr = String.Empty;
            DateTime dateTimeValue = DateTime.MinValue;
            int scaleCutCount = 0; // 스케일브레이킹이 이뤄지는 스케일은 카운트하지 않는다.
            // Set to 1 once a blank label stands for the current run of ticks inside a break, so a
            // whole run gets a single blank; it returns to 0 after the next tick outside every
            // break.
            int itemCount = 0;
            // itemCount holds intervals, so there is one more tick than it says. With min 0,
            // interval 10, item count 6 and a break from 20 to 30, the labels are 0, 10, a blank,
            // then 40, 50 and 60.
            for (int i = 0; i < axis2.itemCount + 1; i++)
            {
                // Unlike the X axis, an unset Decimalpoint adds no decimal count after the figure
                // format string here.
                if (axis2.Decimalpoint == int.MinValue)
                {
                    figureStr = ChartUtility.GetFigureFormatString(axis2.FigureFormat);
                }
                else
                {
                    figureStr = ChartUtility.GetFigureFormatString(axis2.FigureFormat) + axis2.Decimalpoint.ToString();
                }

                Label label = new Label();
                label.Font = axis2.Font;
                if (axis2.DataType == AxisDataType.Number)
                {
                    if (serieslist.AxisFactor.IsScaleBreak == true)
                    {
                        // Break ranges are tested against the tick's value, as its label shows it.
                        float tempCount = (float)(axis2.MinUnitValue + i * axis2.Interval);
                        bool flag = false;
                        foreach (AxisScaleRange range in axis2.AxisScaleRanges)
                        {
                            // Both ends of a break are inclusive, so a tick exactly on RangeStart
                            // or RangeEnd is hidden.
                            if (tempCount >= range.RangeStart && tempCount <= range.RangeEnd)
                            {
                                if (itemCount == 0)
                                {
                                    label.Text = "";
                                    axis2.LabelItems.Add(label);
                                    itemCount = 1;
                                }
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            // The tick value is recomputed as a double for the label text.
                            axisValue = axis2.MinUnitValue + axis2.Interval * i;

                            if (axis2.IsShorterFigures == true)
                            {
                                // The check is strictly greater, so 1000 itself stays plain, while
                                // 2500 with Decimalpoint 1 gives "2.5K". Negative values are never
                                // shortened. An unset Decimalpoint rounds to 0 places.
                                if (axisValue / 1000000 > 1)
                                {
                                    label.Text = Math.Round((axisValue / 1000000), axis2.Decimalpoint == int.MinValue ? 0 : axis2.Decimalpoint) + "M";
                                }
                                else if (axisValue / 1000 > 1)
                                {
                                    label.Text = Math.Round((axisValue / 1000), axis2.Decimalpoint == int.MinValue ? 0 : axis2.Decimalpoint) + "K";
                                }
                                else
                                {
                                    label.Text = axisValue.ToString(figureStr, new System.Globalization.CultureInfo(axis2.CultureInfo.Name));
                                }
                            }
                            else
                            {
                                label.Text = axisValue.ToString(figureStr, new System.Globalization.CultureInfo(axis2.CultureInfo.Name));
                            }

                            axis2.LabelItems.Add(label);
                            itemCount = 0;
                        }
                    }
                    else
                    {
                        // Without breaks each tick value is labeled in turn, shortened to K or M
                        // when IsShorterFigures is set.
                        axisValue = axis2.MinUnitValue + axis2.Interval * i;
                        if (axis2.IsShorterFigures == true)
                        {
                            if (axisValue / 1000000 > 1)
                            {
                                label.Text = Math.Round((axisValue / 1000000), axis2.Decimalpoint == int.MinValue ? 0 : axis2.Decimalpoint) + "M";
                            }
                            else if (axisValue / 1000 > 1)
                            {
                                label.Text = Math.Round((axisValue / 1000), axis2.Decimalpoint == int.MinValue ? 0 : axis2.Decimalpoint) + "K";
                            }
                            else
                            {
                                label.Text = axisValue.ToString(figureStr, new System.Globalization.CultureInfo(axis2.CultureInfo.Name));
                            }
                        }
                        else
                        {
                            label.Text = axisValue.ToString(figureStr, new System.Globalization.CultureInfo(axis2.CultureInfo.Name));
                        }
                        axis2.LabelItems.Add(label);
                    }
                }
                else if (axis2.DataType == AxisDataType.DateTime)
                {
                    // With no label type, date ticks step by the interval in days on Day axes and
                    // in minutes otherwise.
                    if (axis2.DateTimeLabelType == DateTimeLabelType.None)
                    {
                        if (axis2.DateType == DateType.Day)
                        {
                            dateTimeValue = axis2.MinUnitDateTimeValue.AddDays(axis2.Interval * i);

                            label.Text = dateTimeValue.ToString(axis2.DateTimeFormat, new System.Globalization.CultureInfo(axis2.CultureInfo.Name));
                            axis2.LabelItems.Add(label);
                        }
                        else
                        {
                            dateTimeValue = axis2.MinUnitDateTimeValue.AddMinutes(axis2.Interval * i);

                            label.Text = dateTimeValue.ToString(axis2.DateTimeFormat, new System.Globalization.CultureInfo(axis2.CultureInfo.Name));
                            axis2.LabelItems.Add(label);
                        }
                    }
                    else
                    {
                        // Label-typed date axes leave the tick loop at once; their labels are
                        // built from the date extremes below.
                        break;
                    }
                }
            }
            // Same date-label building as the X branch of SetAxises, applied to this axis and its
            // own Max and Min DateTimeValue.
            if (axis2.DataType == AxisDataType.DateTime && axis2.DateTimeLabelType != DateTimeLabelType.None)
            {
                axis2.LabelItems.Clear();
                DateTime maxDate = DateTime.MinValue;
                DateTime minDate = DateTime.MaxValue;

                maxDate = axis2.AnalysisItems[AnalysisCategory.Max].DateTimeValue;
                minDate = axis2.AnalysisItems[AnalysisCategory.Min].DateTimeValue;

                // First day of the minimum's month and last day of the maximum's month bound the
                // Month, Quarter and Year labels.
                DateTime stadateDate = new DateTime(minDate.Year, minDate.Month, 1);
                DateTime lastDate = (new DateTime(maxDate.Year, maxDate.Month, 1)).AddMonths(1);
                lastDate = lastDate.AddDays(-1);

                DateTime startboundaryDate = DateTime.MinValue;
                switch (minDate.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        startboundaryDate = minDate.AddDays(-1);
                        break;
                    case DayOfWeek.Tuesday:
                        startboundaryDate = minDate.AddDays(-2);
                        break;
                    case DayOfWeek.Wednesday:
                        startboundaryDate = minDate.AddDays(-3);
                        break;
                    case DayOfWeek.Thursday:
                        startboundaryDate = minDate.AddDays(-4);
                        break;
                    case DayOfWeek.Friday:
                        startboundaryDate = minDate.AddDays(-5);
                        break;
                    case DayOfWeek.Saturday:
                        startboundaryDate = minDate.AddDays(-6);
                        break;
                    case DayOfWeek.Sunday:
                        startboundaryDate = minDate;
                        break;
                }

                DateTime endboundaryDate = DateTime.MinValue;
                switch (maxDate.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        endboundaryDate = maxDate.AddDays(+6);
                        break;
                    case DayOfWeek.Monday:
                        endboundaryDate = maxDate.AddDays(+5);
                        break;
                    case DayOfWeek.Tuesday:
                        endboundaryDate = maxDate.AddDays(+4);
                        break;
                    case DayOfWeek.Wednesday:
                        endboundaryDate = maxDate.AddDays(+3);
                        break;
                    case DayOfWeek.Thursday:
                        endboundaryDate = maxDate.AddDays(+2);
                        break;
                    case DayOfWeek.Friday:
                        endboundaryDate = maxDate.AddDays(+1);
                        break;
                    case DayOfWeek.Saturday:
                        endboundaryDate = maxDate;
                        break;
                }
                TimeSpan sc = lastDate - stadateDate;

                DateTime date = DateTime.MinValue;
                switch (axis2.DateTimeLabelType)
                {
                    case DateTimeLabelType.Day:
                        // Stops after the first label on or past the maximum date, which then
                        // becomes MaxUnitDateTimeValue.
                        for (DateTime tempDate = minDate; tempDate < DateTime.MaxValue; tempDate = tempDate.AddDays(axis2.Interval))
                        {
                            Label label = new Label();
                            label.Font = axis2.Font;
                            label.Text = tempDate.ToString(axis2.DateTimeFormat + axis2.AxisUnitText, new System.Globalization.CultureInfo(axis2.CultureInfo.Name));
                            axis2.LabelItems.Add(label);
                            date = tempDate;
                            if (tempDate >= maxDate) break;
                        }
                        axis2.MaxUnitDateTimeValue = date;
                        axis2.MinUnitDateTimeValue = minDate;
                        break;
                    case DateTimeLabelType.Week:
                        int weekflag = 0;
                        for (DateTime tempDate = minDate; tempDate < DateTime.MaxValue; tempDate = tempDate.AddDays(axis2.Interval))
                        {
                            Label label = new Label();
                            label.Font = axis2.Font;
                            label.Text = weekflag.ToString() + axis2.AxisUnitText;
                            axis2.LabelItems.Add(label);
                            weekflag = weekflag + 1;
                            date = tempDate;
                            if (tempDate >= endboundaryDate) break;

                        }
                        axis2.MaxUnitDateTimeValue = date;
                        axis2.MinUnitDateTimeValue = minDate;
                        break;
                    case DateTimeLabelType.WeekOfYear:
                        for (DateTime tempDate = startboundaryDate; tempDate < DateTime.MaxValue; tempDate = tempDate.AddDays(axis2.Interval))
                        {
                            Label label = new Label();
                            label.Font = axis2.Font;
                            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(axis2.CultureInfo.Name);
                            label.Text = ci.Calendar.GetWeekOfYear(tempDate, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek).ToString() + axis2.AxisUnitText;
                            axis2.LabelItems.Add(label);
                            date = tempDate;
                            if (tempDate >= endboundaryDate) break;
                        }
                        axis2.MaxUnitDateTimeValue = date;
                        axis2.MinUnitDateTimeValue = startboundaryDate;
                        break;
                    case DateTimeLabelType.Month:
                        // Months per step are the interval divided by 30, at least 1; the loop
                        // adds one label beyond lastDate.
                        int monthPlus = (int)(axis2.Interval / 30);
                        if (monthPlus < 1) monthPlus = 1;
                        for (DateTime tempDate = stadateDate; tempDate <= lastDate.AddMonths(monthPlus); tempDate = tempDate.AddMonths(monthPlus))
                        {
                            Label label = new Label();
                            label.Font = axis2.Font;
                            label.Text = tempDate.ToString(axis2.DateTimeFormat + axis2.AxisUnitText, new System.Globalization.CultureInfo(axis2.CultureInfo.Name));
                            axis2.LabelItems.Add(label);
                        }
                        axis2.MaxUnitDateTimeValue = lastDate;
                        axis2.MinUnitDateTimeValue = stadateDate;
                        break;
                    case DateTimeLabelType.Quarter:
                        int quarterPlus = (int)(axis2.Interval / 30);
                        if (quarterPlus < 1) quarterPlus = 1;
                        for (DateTime tempDate = stadateDate; tempDate <= lastDate.AddMonths(quarterPlus); tempDate = tempDate.AddMonths(quarterPlus))
                        {
                            Label label = new Label();
                            label.Font = axis2.Font;
                            string quartor = "";
                            // For ko-KR the quarter number precedes AxisUnitText; for other
                            // cultures it follows.
                            if (axis2.CultureInfo.Name == "ko-KR")
                            {
                                if (tempDate.Month == 1 || tempDate.Month == 2 || tempDate.Month == 3)
                                {
                                    quartor = "1" + axis2.AxisUnitText;
                                }
                                else if (tempDate.Month == 4 || tempDate.Month == 5 || tempDate.Month == 6)
                                {
                                    quartor = "2" + axis2.AxisUnitText;
                                }
                                else if (tempDate.Month == 7 || tempDate.Month == 8 || tempDate.Month == 9)
                                {
                                    quartor = "3" + axis2.AxisUnitText;
                                }
                                else if (tempDate.Month == 10 || tempDate.Month == 11 || tempDate.Month == 12)
                                {
                                    quartor = "4" + axis2.AxisUnitText;
                                }
                                else
                                {
                                    quartor = " ";
                                }
                            }
                            else
                            {
                                if (tempDate.Month == 1 || tempDate.Month == 2 || tempDate.Month == 3)
                                {
                                    quartor = axis2.AxisUnitText + "1";
                                }
                                else if (tempDate.Month == 4 || tempDate.Month == 5 || tempDate.Month == 6)
                                {
                                    quartor = axis2.AxisUnitText + "2";
                                }
                                else if (tempDate.Month == 7 || tempDate.Month == 8 || tempDate.Month == 9)
                                {
                                    quartor = axis2.AxisUnitText + "3";
                                }
                                else if (tempDate.Month == 10 || tempDate.Month == 11 || tempDate.Month == 12)
                                {
                                    quartor = axis2.AxisUnitText + "4";
                                }
                                else
                                {
                                    quartor = " ";
                                }
                            }
                            label.Text = quartor;
                            axis2.LabelItems.Add(label);
                        }
                        axis2.MaxUnitDateTimeValue = lastDate;
                        axis2.MinUnitDateTimeValue = stadateDate;
                        break;
                    case DateTimeLabelType.Year:
                        // Years per step are the interval divided by 365, at least 1.
                        int yearPlus = (int)(axis2.Interval / 365);
                        if (yearPlus < 1) yearPlus = 1;
                        for (DateTime tempDate = stadateDate; tempDate <= lastDate.AddYears(yearPlus); tempDate = tempDate.AddYears(yearPlus))
                        {
                            Label label = new Label();
                            label.Font = axis2.Font;
                            label.Text = tempDate.ToString(axis2.DateTimeFormat + axis2.AxisUnitText, new System.Globalization.CultureInfo(axis2.CultureInfo.Name));
                            axis2.LabelItems.Add(label);
                        }
                        axis2.MaxUnitDateTimeValue = lastDate;
                        axis2.MinUnitDateTimeValue = stadateDate;
                        break;
                    case DateTimeLabelType.DayOfWeek:
                        for (DateTime tempDate = startboundaryDate; tempDate < DateTime.MaxValue; tempDate = tempDate.AddDays(axis2.Interval))
                        {
                            Label label = new Label();
                            label.Font = axis2.Font;
                            label.Text = tempDate.DayOfWeek.ToString("", new System.Globalization.CultureInfo(axis2.CultureInfo.Name)) + axis2.AxisUnitText;
                            axis2.LabelItems.Add(label);
                            date = tempDate;
                            if (tempDate >= endboundaryDate) break;
                        }
                        axis2.MaxUnitDateTimeValue = date;
                        axis2.MinUnitDateTimeValue = startboundaryDate;
                        break;
                }

                // Item count becomes the number of intervals between the built labels.
                axis2.itemCount = axis2.LabelItems.Count - 1;
            }
            // Counts ticks outside the breaks plus one per break range. With MinUnitValue 0, itemCount 10,
            // Interval 10 and a break from 30 to 60, values 0..90 leave 6 ticks outside, so the
            // count becomes 7.
            if (serieslist.AxisFactor.IsScaleBreak == true)
            {
                int tempcount = 0;
                for (int i = 0; i < axis2.itemCount; i++)
                {
                    // Tick values are computed the same way as in the label loop, so both passes
                    // agree on which ticks fall inside a break.
                    float tempCount = (float)(axis2.MinUnitValue + i * axis2.Interval);
                    bool flag = false;
                    foreach (AxisScaleRange range in axis2.AxisScaleRanges)
                    {
                        if (tempCount >= range.RangeStart && tempCount <= range.RangeEnd)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        tempcount = tempcount + 1;
                    }
                }
                // Each break range adds one, matching the single blank label that a run of broken
                // ticks receives.
                axis2.itemCount = tempcount + axis2.AxisScaleRanges.Count;
            }
            // Callers ignore this return value; the labels and counts were written onto axis2
            // itself.
            return axis2;
        }
        #endregion


        #region Constructors

        #endregion
    }
}
