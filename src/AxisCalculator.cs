/*
 * Works out descriptive statistics, scale bounds, tick intervals and label lists for a chart's
 * axes, writing them into the AxisFactors carried by a SeriesList. There are three entry points: a
 * general numeric one, one for date-valued Y data, and one for box plots. Each scans the series
 * items for extents and sums, then derives unit bounds with GetUnitValue or GetUnitDateTimeValue,
 * then computes itemCount per axis, and finally builds LabelItems. Series with AxisIndex 0 feed
 * the primary Y axis, and an AxisIndex n above 0 maps to AxisItems[n-1]. The returnFactor field
 * holds the AxisFactors of the call in progress, and SetAxises and SetAxisesForBoxplot read it, so
 * an entry point has to set it before they run.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace Drarevex
{
	/// <summary>
	/// AxisCalculator에 대한 요약 설명입니다.
	/// </summary>
	internal class AxisCalculator
	{
		#region Private Cariable
		/// <summary>
		/// AxisFactors being filled by the running Analysis call; the entry points assign it from
		/// serieslist.AxisFactor first, and the label builders work on it afterwards.
		/// </summary>
		private AxisFactors returnFactor;
		#endregion
		
		#region Public Internal Method
		/// <summary>
		/// Fills serieslist.AxisFactor in place and returns that same object. The order of steps
		/// matters: extents and sums, then stacked totals, averages, variance (which reads the
		/// average), median, full-stack normalisation, unit bounds, item counts and finally labels,
		/// which read the counts and bounds.
		/// </summary>
		public AxisFactors AnalysisDataSource(SeriesList serieslist, LegendLocation location)
		{
			returnFactor = serieslist.AxisFactor;
			// For now itemCount is the length of the longest series and only sizes Y_sum; the X
			// item count block further down replaces it.
			returnFactor.XAxis.itemCount = this.GetMaxXitemCount(serieslist);

			// Y_sum is indexed by item position, so every AxisIndex 0 series adds into the same
			// slot: series [1,2] and [3,4] give Y_sum [4,6].
			double[] Y_sum = new double[returnFactor.XAxis.itemCount];//StackedChart에서 사용하기 위해 필요하다.
			// Counts visible, non-NaN items on AxisIndex 0 and is the divisor for the Y and X
			// averages; a count of 0 makes those averages NaN or infinity.
			int totalXitemCount = this.GetTotalxitemCount(serieslist, 0);

			// Extents start at opposite sentinels, so if no item qualifies, Max stays
			// double.MinValue and Min stays double.MaxValue and are stored that way.
			double tempMaxYValue = double.MinValue;
			double tempMinYValue = double.MaxValue;
			double tempMaxXValue = double.MinValue;
			double tempMinXValue = double.MaxValue;
			// These two doubles track the value extent of String-typed additional axes, not dates,
			// and carry across consecutive series on one axis.
			double tempMaxYDateTimeValue = double.MinValue;
			double tempMinYDateTimeValue = double.MaxValue;
			DateTime tempMaxXDateTimeValue = DateTime.MinValue;
			DateTime tempMinXDateTimeValue = DateTime.MaxValue;

			string tempYValue = "0";
			string tempXValue = "0";
			// Starting text for the X date parse; it is replaced by the checked XDateTimeValue
			// before any comparison uses it.
			string tempYDateTimeValue = "1999-01-01";
			string tempHighValue = "0";
			string tempLowValue = "0";
			
			// The sums are reset here because they are accumulated with += into an AxisFactors
			// object that persists on the SeriesList across calls.
			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;

			// oldAxisIndex is the current series' axis and beforeAxisIndex the previous series'
			// axis; comparing them decides whether a String axis restarts its sum and extent.
			int oldAxisIndex = 0;
			int beforeAxisIndex = 0;
			#region 각 Series의 Min,Max 값을 계산한다.
            // The loop is bounded by Count and also guarded by MoveNext, so a shorter enumeration
            // simply stops contributing.
            System.Collections.Generic.IEnumerator<Series> iSeries = (System.Collections.Generic.IEnumerator<Series>)serieslist.SeriesCollection.GetEnumerator();
			for(int i=0; i < serieslist.SeriesCollection.Count; i++)
			{
				if (iSeries.MoveNext()) 
				{
					Series series = iSeries.Current;
					oldAxisIndex = series.AxisIndex;
					int hasNumberDataCount = 0;
					#region Y축의 Min,Max값 계산
					// AxisIndex 0 is the primary Y axis; its items also feed the X axis numeric
					// and date extents.
					if(oldAxisIndex == 0) 
					{
                        System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
						for(int j=0; j < series.items.Count; j++)
						{
							if (iSeriesItem.MoveNext()) 
							{
								SeriesItem seriesItem = iSeriesItem.Current;
								// Each item's Index is overwritten with its position in the series
								// as a side effect of the scan.
								seriesItem.Index = j;
								#region NaN값, Interactive로 Invisible시키는 값 체크
								// NaN or hidden items add nothing to extents or sums; they are
								// only counted so the series can be flagged HasNanData afterwards.
								if(double.IsNaN(seriesItem.YValue) || seriesItem.Visible == false) 
								{
									hasNumberDataCount++;
								}
								#endregion
			
									#region NaN값이 아닐 경우...
								else 
								{									
									// Values go through CheckDataValidation3 with the Y axis
									// logarithm flag and base and come back as text that is then
									// parsed; the X value is checked with the same Y axis
									// settings.
									tempYValue = ChartUtility.CheckDataValidation3(seriesItem.YValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);									
									tempXValue = ChartUtility.CheckDataValidation3(seriesItem.XValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);
									// Despite its name, this variable holds the checked
									// XDateTimeValue, which drives the X axis date extent.
									tempYDateTimeValue = ChartUtility.CheckDateTimeDataValidation(seriesItem.XDateTimeValue.ToString());
									tempHighValue = ChartUtility.CheckDataValidation3(seriesItem.HighValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);
									tempLowValue = ChartUtility.CheckDataValidation3(seriesItem.LowValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);

									// Candlestick charts take the Y extent from HighValue and
									// LowValue rather than YValue; the sum still uses YValue.
									if (serieslist.ChartType == ChartType.CandleStick) 
									{
										if(tempMaxYValue <= double.Parse(tempHighValue)) 
										{
											tempMaxYValue = double.Parse(tempHighValue);
										}
										if(tempMinYValue >= double.Parse(tempLowValue)) 
										{
											tempMinYValue = double.Parse(tempLowValue);
										}
									}
									else 
									{
										if(tempMaxYValue < double.Parse(tempYValue)) 
										{
											tempMaxYValue = double.Parse(tempYValue);
										}
										if(tempMinYValue > double.Parse(tempYValue)) 
										{
											tempMinYValue = double.Parse(tempYValue);
										}
									}

									// The X numeric extent is gathered for every chart type from
									// XValue.
									if(tempMaxXValue < double.Parse(tempXValue)) 
									{
										tempMaxXValue = double.Parse(tempXValue);
									}
	
									if(tempMinXValue > double.Parse(tempXValue)) 
									{
										tempMinXValue = double.Parse(tempXValue);
									}
			
									if(tempMaxXDateTimeValue < DateTime.Parse(tempYDateTimeValue)) 
									{
										tempMaxXDateTimeValue = DateTime.Parse(tempYDateTimeValue);
									}
			
									if(tempMinXDateTimeValue > DateTime.Parse(tempYDateTimeValue)) 
									{
										tempMinXDateTimeValue = DateTime.Parse(tempYDateTimeValue);
									}
			
									// Only stacked lists accumulate per-position totals; those
									// totals later replace the Y extent.
									if(serieslist.StackType != StackType.None) 
									{
										Y_sum[j] += double.Parse(tempYValue);
									}

									returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value += double.Parse(tempYValue);
									returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value += double.Parse(tempXValue);
								}
								#endregion
							}
						}
						#region RangeChart이면....
						// Range column series get a second pass, which folds YStartValue into the
						// Y extent and sum using CheckDataValidation, with no logarithm handling.
						// Hidden or NaN items are counted again here, but only whether the count
						// is above zero matters.
						if (series.ColumnRangeType == ColumnRangeType.Range) 
						{	
							System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem0 = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
							for(int k=0; k < series.items.Count; k++)
							{
								if (iSeriesItem0.MoveNext()) 
								{
									SeriesItem seriesItem = iSeriesItem0.Current;
									seriesItem.Index = k;
									#region RangeChart - String의 NaN 체크
									if(double.IsNaN(seriesItem.YValue) || seriesItem.Visible == false) 
									{
										hasNumberDataCount++;
									}
									#endregion
										#region RangeChart - String의 NaN 체크
									else 
									{
										tempYValue = ChartUtility.CheckDataValidation(seriesItem.YStartValue.ToString());
										if(tempMaxYValue < double.Parse(tempYValue)) 
										{
											tempMaxYValue = double.Parse(tempYValue);
										}
										if(tempMinYValue > double.Parse(tempYValue)) 
										{
											tempMinYValue = double.Parse(tempYValue);
										}
										#endregion
										returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value += double.Parse(tempYValue);
									}
								}
							}
						}
						#endregion
					}
							#endregion
							#region X축의 Min,Max값 계산
					else if(returnFactor.AxisItems[series.AxisIndex-1].DataType == AxisDataType.String) 
					{
						// Sum, Max and Min restart only when the axis
						// index differs from the previous series'. Consecutive series on one axis
						// therefore share one extent and one sum.
						if(beforeAxisIndex != oldAxisIndex) 
						{
							// Entered when this series' axis differs from the previous one.
							// Consecutive series on the same axis keep extending the same Max, Min
							// and Sum.
							returnFactor.AxisItems[series.AxisIndex-1].AnalysisItems[AnalysisCategory.Sum].Value = 0;
							tempMaxYDateTimeValue = double.MinValue;
							tempMinYDateTimeValue = double.MaxValue;
						}
						System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
						for(int j=0; j < series.items.Count; j++)
						{
							if (iSeriesItem.MoveNext()) 
							{
								SeriesItem seriesItem = iSeriesItem.Current;
								#region NaN값 체크
								if(double.IsNaN(seriesItem.YValue) || seriesItem.Visible == false) 
								{
									hasNumberDataCount++;
								}
								#endregion
							
								else 
								{ // NaN이 아닐때

									// String additional axes are checked with CheckDataValidation,
									// with no logarithm handling.
									tempYValue = ChartUtility.CheckDataValidation(seriesItem.YValue.ToString());								
									if(tempMaxYDateTimeValue < double.Parse(tempYValue)) 
									{
										tempMaxYDateTimeValue = double.Parse(tempYValue);
									}
								
									if(tempMinYDateTimeValue > double.Parse(tempYValue)) 
									{
										tempMinYDateTimeValue = double.Parse(tempYValue);
									}

									returnFactor.AxisItems[series.AxisIndex-1].AnalysisItems[AnalysisCategory.Sum].Value += double.Parse(tempYValue);
								}
							}
						}

						// The divisor counts visible non-NaN items on this axis index across all
						// series, so the average written below is the accumulated sum over that
						// count.
						int itemTotalCount = this.GetTotalxitemCount(serieslist, series.AxisIndex);

						// Max, Min and Average are rewritten after every series on the axis; the
						// last series of a consecutive run leaves the values for the whole run.
						returnFactor.AxisItems[series.AxisIndex-1].AnalysisItems[AnalysisCategory.Max].Value = tempMaxYDateTimeValue;
						returnFactor.AxisItems[series.AxisIndex-1].AnalysisItems[AnalysisCategory.Min].Value = tempMinYDateTimeValue;
						returnFactor.AxisItems[series.AxisIndex-1].AnalysisItems[AnalysisCategory.Average].Value = returnFactor.AxisItems[series.AxisIndex-1].AnalysisItems[AnalysisCategory.Sum].Value / itemTotalCount;
					}
						#endregion
					else
					{
						// Date-typed additional axes use fresh local extents per series, so a
						// later series on the same axis replaces the earlier one's results.
						if(returnFactor.AxisItems[series.AxisIndex-1].DataType == AxisDataType.DateTime) 
						{// Date type일 경우...
							// Value1 tracks the latest YDateTimeValue and the earliest
							// YStartDateTimeValue. Value2 tracks the earliest YDateTimeValue.
							DateTime tempMaxYDateTimeValue1 = DateTime.MinValue;
							DateTime tempMinYDateTimeValue1 = DateTime.MaxValue;
							DateTime tempMaxYDateTimeValue2 = DateTime.MaxValue;
							DateTime tempMaxYDateTimeValue3 = DateTime.MinValue;
							DateTime tempMinYDateTimeValue2 = DateTime.MaxValue;
							string tempXDateTimeValue = "1999-01-01";
							string tempYDateTimeValue1 = "1999-01-01";
							string tempYDateTimeValue2 = "1999-01-01";

							System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
							for(int j=0; j < series.items.Count; j++)
							{
								if (iSeriesItem.MoveNext()) 
								{
									SeriesItem seriesItem = iSeriesItem.Current;
									seriesItem.Index = j;
									// This branch has no NaN or visibility filter; every item's
									// dates are checked and compared.
									tempYDateTimeValue1 = ChartUtility.CheckDateTimeDataValidation(seriesItem.YDateTimeValue.ToString());
									tempYDateTimeValue2 = ChartUtility.CheckDateTimeDataValidation(seriesItem.YStartDateTimeValue.ToString());
									tempXDateTimeValue = ChartUtility.CheckDateTimeDataValidation(seriesItem.XDateTimeValue.ToString());

									if(tempMaxYDateTimeValue1 < DateTime.Parse(tempYDateTimeValue1)) 
									{
										tempMaxYDateTimeValue1 = DateTime.Parse(tempYDateTimeValue1);
									}			
									if(tempMinYDateTimeValue1 > DateTime.Parse(tempYDateTimeValue2)) 
									{
										tempMinYDateTimeValue1 = DateTime.Parse(tempYDateTimeValue2);
									}			
									if(tempMaxYDateTimeValue2 > DateTime.Parse(tempYDateTimeValue1)) 
									{
										tempMaxYDateTimeValue2 = DateTime.Parse(tempYDateTimeValue1);
									}

									if(tempMaxYDateTimeValue3 < DateTime.Parse(tempXDateTimeValue)) 
									{
										tempMaxYDateTimeValue3 = DateTime.Parse(tempXDateTimeValue);
									}

									if(tempMinYDateTimeValue2 > DateTime.Parse(tempXDateTimeValue)) 
									{
										tempMinYDateTimeValue2 = DateTime.Parse(tempXDateTimeValue);
									}
								}
							}

							returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Max].DateTimeValue = tempMaxYDateTimeValue1;

							// Gantt charts, and column charts whose first series is a range, start
							// the axis at the earliest start date; other charts start it at the
							// earliest end value.
							if (serieslist.ChartType == ChartType.Gantt || (serieslist.ChartType == ChartType.Column && serieslist.SeriesCollection[0].ColumnRangeType == ColumnRangeType.Range)) 
							{	
								returnFactor.AxisItems[series.AxisIndex-1].AnalysisItems[AnalysisCategory.Min].DateTimeValue = tempMinYDateTimeValue1;
							}
							else 
							{
								returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].DateTimeValue = tempMaxYDateTimeValue2;
							}
						}
					}

					#region 이전의 축인덱스인 oldAxisIndex를 다시한번 비교한다. 
					// Saves this series' axis for the restart test of the next String-axis series.
					beforeAxisIndex = oldAxisIndex;
					#endregion

					// One skipped item is enough to flag the series.
					if(hasNumberDataCount > 0) 
					{
						series.HasNanData = true;
					}
				}
			}
			#endregion

			#region StackedChart인 경우 Y축의 Min,Max값과 StackedChart 합계를 계산한다.
			// With stacking, the Y extent becomes the range of per-position totals. For Y_sum
			// [4,6], Max is 6 and Min is 4. One SeriesItemSum per position is appended to
			// StackedChartSums.
			if(serieslist.StackType != StackType.None) 
			{
				tempMaxYValue = double.MinValue;
				tempMinYValue = double.MaxValue;
				for(int i=0; i < Y_sum.Length; i++) 
				{
					if(tempMaxYValue < Y_sum[i]) 
					{
						tempMaxYValue = Y_sum[i];
					}
					if(tempMinYValue > Y_sum[i]) 
					{
						tempMinYValue = Y_sum[i];
					}

					SeriesItemSum itemSum = new SeriesItemSum();
					itemSum.ItemIndex = i;
					itemSum.Sum = Y_sum[i];
	
					serieslist.AxisFactor.YAxis.StackedChartSums.Add(itemSum);
				}
			}
			#endregion

			#region Y축의 나머지 기술통계량을 계산한다.
			// These Max and Min values are what GetUnitValue later reads for an unstacked Y axis.
			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Max].Value = tempMaxYValue;
			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].Value = tempMinYValue;
			// The average is the sum over the visible non-NaN count: a sum of 12 over 3 items
			// gives 4.
			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value / totalXitemCount;
			#endregion

			#region X축의 나머지 기술통계량을 계산한다.
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].Value = tempMaxXValue;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].Value = tempMinXValue;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value / totalXitemCount;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue = tempMaxXDateTimeValue;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue = tempMinXDateTimeValue;
			#endregion

			#region 분산, 표준편차을 계산한다.
			// The variance reads the Average just stored, so it has to come after it.
			returnFactor = this.GetVarianceAndStandardDeviation(serieslist, returnFactor);
			#endregion

			#region 중위수를 계산한다.
			returnFactor = this.GetMedian(serieslist, returnFactor);
			#endregion	

			#region 100% Stacked Chart 일때, Max, min, interval 값을 고친다...
			// A 100% stacked list divides each item by the total at its position across series
			// whose ChartType name contains "stack", case-insensitively. Values 1 and 3 become
			// 0.25 and 0.75. NaN and hidden items add 0 to the total, and a position total of 0
			// yields NaN or infinity.
			if(serieslist.StackType == StackType.FullStacked) 
			{
				double[] sum_list = new double[GetMaxXitemCount(serieslist)];
				int k=0;
				ChartType type;
				foreach(Series series in serieslist.SeriesCollection) 
				{
					type = series.ChartType;
					if(type.ToString().ToLower().IndexOf("stack") > -1) 
					{
						k=0;
						foreach(SeriesItem item in series.items) 
						{
							if(double.IsNaN(item.YValue) || item.Visible == false) {
								sum_list[k] += 0;
							}
							else {
								sum_list[k] += item.YValue;
							}
							k++;
						}
					}
				}

				foreach(Series series in serieslist.SeriesCollection) 
				{
					type = series.ChartType;
					if(type.ToString().ToLower().IndexOf("stack") > -1) 
					{
						k=0;
						foreach(SeriesItem item in series.items) 
						{
							// YValue is overwritten in place after the statistics above were taken
							// from the raw values, so a later pass over these items sees the
							// fractions.
							item.YValue = item.YValue / sum_list[k];
							k++;
						}
					}
				}
			}
			#endregion			

			#region Y축에 대한 MaxValue,MinValue, Internal, ItemCount, LabelItems을 구한다.
			// The auto-scaled Y axis gets its bounds from GetUnitValue. A non-auto 100% stacked
			// axis is forced to 0 to 1 in percent format, keeping its existing Interval.
			if((returnFactor.YAxis.IsAutoSetting) == true) 
			{
				GetUnitValue(serieslist, returnFactor.YAxis, location, false);
			}
			else if(serieslist.StackType == StackType.FullStacked) 
			{
				returnFactor.YAxis.MaxUnitValue = 1;
				returnFactor.YAxis.MinUnitValue = 0;
				returnFactor.YAxis.FigureFormat = FigureFormat.Percent;
			}
			#endregion

			#region MultiAxis의 MaxValue,MinValue, Internal, ItemCount, LabelItems을 구한다....
			// Additional axes are scaled with IsAddedAxis true, so GetUnitValue uses each axis's
			// own Max and Min even when the list is stacked.
			foreach(Axis axis in returnFactor.AxisItems)
			{
				if((axis.IsAutoSetting) == true) 
				{
					if(axis.DataType == AxisDataType.String) 
					{
						GetUnitValue(serieslist, axis, location, true);
					}
					else if (axis.DataType == AxisDataType.DateTime) 
					{
						GetUnitDateTimeValue(serieslist, axis, location, true);
					}
				}		
			}
			#endregion

			#region X축에 대한 MaxValue,MinValue, Internal, ItemCount, LabelItems을 구한다.
			if((returnFactor.XAxis.IsAutoSetting) == true) 
			{
				if(returnFactor.XAxis.DataType == AxisDataType.String) 
				{
					GetUnitValue(serieslist, returnFactor.XAxis, location, false);
				}
				if(returnFactor.XAxis.DataType == AxisDataType.DateTime) 
				{
					GetUnitDateTimeValue(serieslist, returnFactor.XAxis, location, false);
				}
			}
			#endregion

			#region Y축 itemCount를 구한다....
			// Y itemCount is the number of intervals, not ticks: 0 to 100 with interval 20 gives
			// 5, and AddYAxisLabelList then makes 6 labels.
			returnFactor.YAxis.itemCount = (int)Math.Round((returnFactor.YAxis.MaxUnitValue-returnFactor.YAxis.MinUnitValue)/returnFactor.YAxis.Interval, 0);//Y축의 라벨 갯수를 구한다.
			#endregion

			#region 각 축 itemCount를 구한다....
			foreach(Axis axis in returnFactor.AxisItems)
			{
				if(axis.DataType == AxisDataType.String) 
				{
					// Additional axes use the same interval count as Y.
					axis.itemCount = (int)Math.Round((axis.MaxUnitValue-axis.MinUnitValue)/axis.Interval, 0);				
				}
				else if(axis.DataType == AxisDataType.DateTime) 
				{
					// Date axes count intervals in the unit chosen by DateType; any other DateType
					// leaves itemCount as it was.
					TimeSpan timeSpan = axis.MaxUnitDateTimeValue - axis.MinUnitDateTimeValue;
					if(axis.DateType == DateType.Day)
					{
						axis.itemCount = (int)Math.Round(timeSpan.TotalDays/axis.Interval, 0);
					}
					else if(axis.DateType == DateType.Minute) 
					{
						axis.itemCount = (int)Math.Round(timeSpan.TotalMinutes/axis.Interval, 0);
					}
					else if(axis.DateType == DateType.Second) 
					{
						axis.itemCount = (int)Math.Round(timeSpan.TotalSeconds / axis.Interval, 0);
					}
				}
			}
			#endregion

			#region X축 itemCount를 구한다...
			if(returnFactor.XAxis.DataType == AxisDataType.String) 
			{
				// The X axis counts ticks rather than intervals: 0 to 10 with interval 2 gives 6.
				returnFactor.XAxis.itemCount = (int)Math.Round((returnFactor.XAxis.MaxUnitValue-returnFactor.XAxis.MinUnitValue)/returnFactor.XAxis.Interval, 0) + 1;				
			}
			if(returnFactor.XAxis.DataType == AxisDataType.DateTime) 
			{
				TimeSpan timeSpan = returnFactor.XAxis.MaxUnitDateTimeValue - returnFactor.XAxis.MinUnitDateTimeValue;
				if(serieslist.AxisFactor.XAxis.DateType == DateType.Day)
				{
					returnFactor.XAxis.itemCount = (int)Math.Round(timeSpan.TotalDays/returnFactor.XAxis.Interval, 0) + 1;
				}
				else if(serieslist.AxisFactor.XAxis.DateType == DateType.Minute) 
				{
					returnFactor.XAxis.itemCount = (int)Math.Round(timeSpan.TotalMinutes/returnFactor.XAxis.Interval, 0) + 1;
				}
				else if(serieslist.AxisFactor.XAxis.DateType == DateType.Second) 
				{
					returnFactor.XAxis.itemCount = (int)Math.Round(timeSpan.TotalSeconds / returnFactor.XAxis.Interval, 0) + 1;
				}
			}
			#endregion

			#region X축 부터 Y축까지 라벨을 생성한다.
			// Labels are built last because SetAxises reads the itemCount and unit bounds set
			// above.
			SetAxises(serieslist);
			#endregion

			return returnFactor;
		}

		#region 시계열 차트 데이터 계산
		/// <summary>
		/// Variant for charts whose Y values are dates, such as Gantt. The Y axis extent comes from
		/// YDateTimeValue and YStartDateTimeValue, and the X extent from XDateTimeValue. Numeric
		/// String additional axes are handled as in AnalysisDataSource.
		/// </summary>
		public AxisFactors AnalysisDateTimeDataSource(SeriesList serieslist, LegendLocation location)
		{
			returnFactor = serieslist.AxisFactor;
			returnFactor.XAxis.itemCount = this.GetMaxXitemCount(serieslist);

			int[] Y_sum = new int[returnFactor.XAxis.itemCount];
			int totalXitemCount = this.GetTotalxitemCount(serieslist, 0);

			// Value1 tracks the latest Y end and the earliest Y start, Value2 the earliest Y end,
			// and Value3 the X date extent.
			DateTime tempMaxYDateTimeValue1 = DateTime.MinValue;
			DateTime tempMinYDateTimeValue1 = DateTime.MaxValue;
			DateTime tempMaxYDateTimeValue2 = DateTime.MaxValue;
			DateTime tempMaxYDateTimeValue3 = DateTime.MinValue;
			DateTime tempMinYDateTimeValue3 = DateTime.MaxValue;
			
			// Value extent for String-typed additional axes, reset when the axis index changes.
			double tempMaxYDateTimeValue4 = double.MinValue;
			double tempMinYDateTimeValue4 = double.MaxValue;
			
			string tempXDateTimeValue = "1999-01-01";
			string tempYDateTimeValue1 = "1999-01-01";
			string tempYDateTimeValue2 = "1999-01-01";

			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;

			int oldAxisIndex = 0;
			int beforeAxisIndex = 0;
			#region 각 Series의 Min,Max 값을 계산한다.

        System.Collections.Generic.IEnumerator<Series> iSeries = (System.Collections.Generic.IEnumerator<Series>)serieslist.SeriesCollection.GetEnumerator();
        for (int i = 0; i < serieslist.SeriesCollection.Count; i++)
        {
            if (iSeries.MoveNext())
            {
                Series series = iSeries.Current;
                oldAxisIndex = series.AxisIndex;
                int hasNumberDataCount = 0;
                #region Y축의 Min,Max값 계산
                if (oldAxisIndex == 0)
                {
                    // Primary-axis items are read without any NaN or visibility filter.
                    System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
                    for (int j = 0; j < series.items.Count; j++)
                    {
                        if (iSeriesItem.MoveNext())
                        {
                            SeriesItem seriesItem = iSeriesItem.Current;
                            seriesItem.Index = j;
                            tempYDateTimeValue1 = ChartUtility.CheckDateTimeDataValidation(seriesItem.YDateTimeValue.ToString());
                            tempYDateTimeValue2 = ChartUtility.CheckDateTimeDataValidation(seriesItem.YStartDateTimeValue.ToString());
                            tempXDateTimeValue = ChartUtility.CheckDateTimeDataValidation(seriesItem.XDateTimeValue.ToString());
                            // The comparisons use <= and >=, so equal dates reassign the same
                            // value.
                            if (tempMaxYDateTimeValue1 <= DateTime.Parse(tempYDateTimeValue1))
                            {
                                tempMaxYDateTimeValue1 = DateTime.Parse(tempYDateTimeValue1);
                            }
                            if (tempMinYDateTimeValue1 >= DateTime.Parse(tempYDateTimeValue2))
                            {
                                tempMinYDateTimeValue1 = DateTime.Parse(tempYDateTimeValue2);
                            }
                            if (tempMaxYDateTimeValue2 >= DateTime.Parse(tempYDateTimeValue1))
                            {
                                tempMaxYDateTimeValue2 = DateTime.Parse(tempYDateTimeValue1);
                            }

                            if (tempMaxYDateTimeValue3 <= DateTime.Parse(tempXDateTimeValue))
                            {
                                tempMaxYDateTimeValue3 = DateTime.Parse(tempXDateTimeValue);
                            }

                            if (tempMinYDateTimeValue3 >= DateTime.Parse(tempXDateTimeValue))
                            {
                                tempMinYDateTimeValue3 = DateTime.Parse(tempXDateTimeValue);
                            }
                        }
                    }
                }
                #endregion
                #region X축의 Min,Max값 계산
                else if (returnFactor.AxisItems[series.AxisIndex - 1].DataType == AxisDataType.String)
                {
                    // Here the Sum restarts for every series, while Max and Min carry across
                    // consecutive series on one axis.
                    returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Sum].Value = 0;
                    if (beforeAxisIndex != oldAxisIndex)
                    {
                        tempMaxYDateTimeValue4 = double.MinValue;
                        tempMinYDateTimeValue4 = double.MaxValue;
                    }
                    System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
                    for (int j = 0; j < series.items.Count; j++)
                    {
                        if (iSeriesItem.MoveNext())
                        {
                            SeriesItem seriesItem = iSeriesItem.Current;
                            #region NaN값 체크
                            if (double.IsNaN(seriesItem.YValue) || seriesItem.Visible == false)
                            {
                                hasNumberDataCount++;
                            }
                            #endregion
                            else
                            { // NaN이 아닐때
                                tempYDateTimeValue1 = ChartUtility.CheckDataValidation(seriesItem.YValue.ToString());
                                if (tempMaxYDateTimeValue4 < double.Parse(tempYDateTimeValue1))
                                {
                                    tempMaxYDateTimeValue4 = double.Parse(tempYDateTimeValue1);
                                }

                                if (tempMinYDateTimeValue4 > double.Parse(tempYDateTimeValue1))
                                {
                                    tempMinYDateTimeValue4 = double.Parse(tempYDateTimeValue1);
                                }
                                returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Sum].Value += double.Parse(tempYDateTimeValue1);
                            }
                        }
                    }
                    // As in the numeric path, the average divides by the visible non-NaN item
                    // count of the whole axis index.
                    int itemTotalCount = this.GetTotalxitemCount(serieslist, series.AxisIndex);
                    returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Max].Value = tempMaxYDateTimeValue4;
                    returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].Value = tempMinYDateTimeValue4;
                    returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Average].Value = returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Sum].Value / itemTotalCount;
                }
                #endregion
                else
                {
                    if (returnFactor.AxisItems[series.AxisIndex - 1].DataType == AxisDataType.DateTime)
                    {// Date type일 경우...
                        // Date additional axes use per-series locals, so the last series on an
                        // axis determines its stored Max and Min.
                        DateTime axisMaxDateTime = DateTime.MinValue;
                        DateTime axisMinStartDateTime = DateTime.MaxValue;
                        DateTime axisMinDateTime = DateTime.MaxValue;
                        DateTime axisMaxXDateTime = DateTime.MinValue;
                        DateTime axisMinXDateTime = DateTime.MaxValue;
                        string axisYDateTimeValue = "1999-01-01";
                        string axisYStartDateTimeValue = "1999-01-01";
                        string axisXDateTimeValue = "1999-01-01";
                        System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
                        for (int j = 0; j < series.items.Count; j++)
                        {
                            if (iSeriesItem.MoveNext())
                            {
                                SeriesItem seriesItem = iSeriesItem.Current;
                                seriesItem.Index = j;

                                axisYDateTimeValue = ChartUtility.CheckDateTimeDataValidation(seriesItem.YDateTimeValue.ToString());
                                axisYStartDateTimeValue = ChartUtility.CheckDateTimeDataValidation(seriesItem.YStartDateTimeValue.ToString());
                                axisXDateTimeValue = ChartUtility.CheckDateTimeDataValidation(seriesItem.XDateTimeValue.ToString());

                                if (axisMaxDateTime < DateTime.Parse(axisYDateTimeValue))
                                {
                                    axisMaxDateTime = DateTime.Parse(axisYDateTimeValue);
                                }

                                if (axisMinStartDateTime > DateTime.Parse(axisYStartDateTimeValue))
                                {
                                    axisMinStartDateTime = DateTime.Parse(axisYStartDateTimeValue);
                                }

                                if (axisMinDateTime > DateTime.Parse(axisYDateTimeValue))
                                {
                                    axisMinDateTime = DateTime.Parse(axisYDateTimeValue);
                                }

                                if (axisMaxXDateTime < DateTime.Parse(axisXDateTimeValue))
                                {
                                    axisMaxXDateTime = DateTime.Parse(axisXDateTimeValue);
                                }

                                if (axisMinXDateTime > DateTime.Parse(axisXDateTimeValue))
                                {
                                    axisMinXDateTime = DateTime.Parse(axisXDateTimeValue);
                                }
                            }
                        }

                        returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Max].DateTimeValue = axisMaxDateTime;

                        // Same start-date rule as the primary axis: Gantt charts and range columns
                        // use the earliest start date.
                        if (serieslist.ChartType == ChartType.Gantt || (serieslist.ChartType == ChartType.Column && serieslist.SeriesCollection[0].ColumnRangeType == ColumnRangeType.Range))
                        {
                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].DateTimeValue = axisMinStartDateTime;
                        }
                        else
                        {
                            returnFactor.AxisItems[series.AxisIndex - 1].AnalysisItems[AnalysisCategory.Min].DateTimeValue = axisMinDateTime;
                        }
                    }
                }
            }
        }
			#endregion

			#region Y축의 Max,min값을 계산한다.
			// The primary Y date bounds follow the same choice: the earliest start date for Gantt
			// or range columns, otherwise the earliest end value.
			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue = tempMaxYDateTimeValue1;
			if (serieslist.ChartType == ChartType.Gantt  || (serieslist.ChartType == ChartType.Column && serieslist.SeriesCollection[0].ColumnRangeType == ColumnRangeType.Range)) 
			{	
				returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue = tempMinYDateTimeValue1;
			}
			else 
			{
				returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue = tempMaxYDateTimeValue2;
			}
			#endregion

			#region X축의 Max,min값을 계산한다.
			// The X date extent comes from XDateTimeValue over all primary-axis items.
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue = tempMaxYDateTimeValue3;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue = tempMinYDateTimeValue3;
			#endregion

			#region Y축에 대한 MaxValue,MinValue, Internal, ItemCount, LabelItems을 구한다.
			if((returnFactor.YAxis.IsAutoSetting) == true) 
			{
				// For a Y axis of dates, the bounds and interval come from GetUnitDateTimeValue
				// instead of the numeric scaler.
				GetUnitDateTimeValue(serieslist, returnFactor.YAxis, location, false);
			}
			#endregion

			#region X축에 대한 MaxValue,MinValue, Internal, ItemCount, LabelItems을 구한다.
			if((returnFactor.XAxis.IsAutoSetting) == true) 
			{
				if(returnFactor.XAxis.DataType == AxisDataType.String) 
				{
					GetUnitValue(serieslist, returnFactor.XAxis, location, false);
				}
				if(returnFactor.XAxis.DataType == AxisDataType.DateTime) 
				{
					GetUnitDateTimeValue(serieslist, returnFactor.XAxis, location, false);
				}
			}
			#endregion

			#region MultiAxis의 MaxValue,MinValue, Internal, ItemCount, LabelItems을 구한다....
			foreach(Axis axis in returnFactor.AxisItems)
			{
				if((axis.IsAutoSetting) == true) 
				{
					if(axis.DataType == AxisDataType.String) 
					{
						GetUnitValue(serieslist, axis, location, true);
					}
					else if (axis.DataType == AxisDataType.DateTime) 
					{
						GetUnitDateTimeValue(serieslist, axis, location, true);
					}
				}		
			}
			#endregion

			#region Y축 itemCount를 구한다....
			// The Y item count is the padded date span over Interval, in the unit given by the Y
			// axis DateType.
			TimeSpan timeSpan = returnFactor.YAxis.MaxUnitDateTimeValue - returnFactor.YAxis.MinUnitDateTimeValue;
			if(serieslist.AxisFactor.YAxis.DateType == DateType.Day)
			{
				returnFactor.YAxis.itemCount = (int)Math.Round(timeSpan.TotalDays / returnFactor.YAxis.Interval, 0);
			}
			else if(serieslist.AxisFactor.YAxis.DateType == DateType.Minute) 
			{
				returnFactor.YAxis.itemCount = (int)Math.Round(timeSpan.TotalMinutes / returnFactor.YAxis.Interval, 0);
			}
			else if(serieslist.AxisFactor.YAxis.DateType == DateType.Second) 
			{
				returnFactor.YAxis.itemCount = (int)Math.Round(timeSpan.TotalSeconds / returnFactor.YAxis.Interval, 0);
			}
			#endregion

			#region 각 축 itemCount를 구한다....
			foreach(Axis axis in returnFactor.AxisItems)
			{
				if(axis.DataType == AxisDataType.String) 
				{
					axis.itemCount = (int)Math.Round((axis.MaxUnitValue-axis.MinUnitValue)/axis.Interval, 0);				
				}
				else if(axis.DataType == AxisDataType.DateTime) 
				{
					timeSpan = axis.MaxUnitDateTimeValue - axis.MinUnitDateTimeValue;
					if(axis.DateType == DateType.Day)
					{
						axis.itemCount = (int)Math.Round(timeSpan.TotalDays/axis.Interval, 0);
					}
					else if(axis.DateType == DateType.Minute) 
					{
						axis.itemCount = (int)Math.Round(timeSpan.TotalMinutes/axis.Interval, 0);
					}
					else if(axis.DateType == DateType.Second) 
					{
						axis.itemCount = (int)Math.Round(timeSpan.TotalSeconds / axis.Interval, 0);
					}
				}
			}
			#endregion
				
			#region X축 itemCount를 구한다...
			if(returnFactor.XAxis.DataType == AxisDataType.String) 
			{
				returnFactor.XAxis.itemCount = (int)Math.Round((returnFactor.XAxis.MaxUnitValue-returnFactor.XAxis.MinUnitValue)/returnFactor.XAxis.Interval, 0) + 1;				
			}
			if(returnFactor.XAxis.DataType == AxisDataType.DateTime) 
			{
				timeSpan = returnFactor.XAxis.MaxUnitDateTimeValue - returnFactor.XAxis.MinUnitDateTimeValue;
				if(returnFactor.XAxis.DateType == DateType.Day)
				{
					returnFactor.XAxis.itemCount = (int)Math.Round(timeSpan.TotalDays/returnFactor.XAxis.Interval, 0) + 1;
				}
				else if(returnFactor.XAxis.DateType == DateType.Minute) 
				{
					// Minutes and seconds are cast to float before dividing, so very long spans
					// lose precision in the rounded count.
					returnFactor.XAxis.itemCount = (int)Math.Round((float)timeSpan.TotalMinutes/returnFactor.XAxis.Interval, 0) + 1;
				}
				else if(returnFactor.XAxis.DateType == DateType.Second) 
				{
					returnFactor.XAxis.itemCount = (int)Math.Round((float)timeSpan.TotalSeconds / returnFactor.XAxis.Interval, 0) + 1;
				}
			}
			#endregion

			#region X축 부터 Y축까지 라벨을 생성한다.
			// SetAxises rebuilds all labels and, for non-Day label types, resets date bounds and
			// itemCount.
			SetAxises(serieslist);
			#endregion

			return returnFactor;
		}
		#endregion

		#region 상자 그림
		/// <summary>
		/// Box-plot path: it computes overall Y and X statistics as the numeric path does, without
		/// axis-index or stack handling. It then groups each series' items by GroupName into
		/// BoxPlots and computes quartiles, whiskers and outliers per group.
		/// </summary>
		public AxisFactors AnalysisBoxPlotDataSource(SeriesList serieslist, LegendLocation location)
		{
			returnFactor = serieslist.AxisFactor;
			returnFactor.XAxis.itemCount = this.GetMaxXitemCount(serieslist);

			double[] Y_sum = new double[returnFactor.XAxis.itemCount];
			int totalXitemCount = this.GetTotalxitemCount(serieslist, 0);

			double tempMaxYValue = double.MinValue;
			double tempMinYValue = double.MaxValue;
			double tempMaxXValue = double.MinValue;
			double tempMinXValue = double.MaxValue;

			string tempYValue = "0";
			string tempXValue = "0";
			
			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;

			#region 각 Series의 Min,Max 값을 계산한다.
			// Every series contributes here regardless of AxisIndex, but the averages divide by
			// the AxisIndex 0 count.
			foreach(Series series in serieslist.SeriesCollection) 
			{
                System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
				int hasNumberDataCount = 0;

				for(int j=0; j < series.items.Count; j++)
				{
					if (iSeriesItem.MoveNext()) 
					{
						SeriesItem seriesItem = iSeriesItem.Current;
						seriesItem.Index = j;
						#region NaN값, Interactive로 Invisible시키는 값 체크
						if (double.IsNaN(seriesItem.YValue) || seriesItem.Visible == false)
						{
							hasNumberDataCount++;
						}
						#endregion
			
							#region NaN값이 아닐 경우...
						else 
						{									
							// The same logarithm-aware check as the numeric path, again applying
							// the Y axis settings to X values.
							tempYValue = ChartUtility.CheckDataValidation3(seriesItem.YValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);									
							tempXValue = ChartUtility.CheckDataValidation3(seriesItem.XValue.ToString(), serieslist.AxisFactor.YAxis.Logarithmic, serieslist.AxisFactor.YAxis.LogBase);
							if(tempMaxYValue < double.Parse(tempYValue)) 
							{
								tempMaxYValue = double.Parse(tempYValue);
							}
							if(tempMinYValue > double.Parse(tempYValue)) 
							{
								tempMinYValue = double.Parse(tempYValue);
							}

							if(tempMaxXValue < double.Parse(tempXValue)) 
							{
								tempMaxXValue = double.Parse(tempXValue);
							}
							if(tempMinXValue > double.Parse(tempXValue)) 
							{
								tempMinXValue = double.Parse(tempXValue);
							}
							returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value += double.Parse(tempYValue);
							returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value += double.Parse(tempXValue);
						}
						#endregion
					}
				}
		
				int oldAxisIndex = series.AxisIndex;

			    if(hasNumberDataCount > 0) 
				{
					series.HasNanData = true;
				}
			}
			#endregion

			#region Y축의 나머지 기술통계량을 계산한다.
			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Max].Value = tempMaxYValue;
			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].Value = tempMinYValue;
			returnFactor.YAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value / totalXitemCount;
			#endregion

			#region X축의 나머지 기술통계량을 계산한다.
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].Value = tempMaxXValue;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].Value = tempMinXValue;
			returnFactor.XAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value / totalXitemCount;
			#endregion

			#region 분산, 표준편차을 계산한다.
			returnFactor = this.GetVarianceAndStandardDeviation(serieslist, returnFactor);
			#endregion

			#region 중위수를 계산한다.
			returnFactor = this.GetMedian(serieslist, returnFactor);
			#endregion	
			
			#region Y축에 대한 MaxValue,MinValue, Internal, ItemCount, LabelItems을 구한다.
			if(returnFactor.YAxis.IsAutoSetting == true) 
			{
				// Only the primary Y axis is auto-scaled here; additional axes keep their existing
				// bounds.
				GetUnitValue(serieslist, returnFactor.YAxis, location, false);
			}
			#endregion

			#region Y축 itemCount를 구한다....
			// Y itemCount is the interval count between the unit bounds, for example (100 - 0) /
			// 20 = 5.
			returnFactor.YAxis.itemCount = (int)Math.Round(
				(returnFactor.YAxis.MaxUnitValue-returnFactor.YAxis.MinUnitValue)/returnFactor.YAxis.Interval, 0);
				//Y축의 라벨 갯수를 구한다.
			#endregion

			#region 각 축 itemCount를 구한다....
			foreach(Axis axis in returnFactor.AxisItems)
			{
				// Every additional axis is counted numerically here, whatever its DataType.
				axis.itemCount = (int)Math.Round((axis.MaxUnitValue-axis.MinUnitValue)/axis.Interval, 0);				
			}
			#endregion

			#region X축 itemCount를 구한다...
			if(returnFactor.XAxis.DataType == AxisDataType.String) 
			{
				// Unlike the other entry points, the box-plot X count has no +1.
				returnFactor.XAxis.itemCount = (int)Math.Round((returnFactor.XAxis.MaxUnitValue-returnFactor.XAxis.MinUnitValue)/returnFactor.XAxis.Interval, 0);				
			}
			#endregion
			
			#region BoxPlot 통계량 구하기

			foreach(Series series in serieslist.SeriesCollection) 
			{
				string chkedGroupName = "";
				// Groups are built only when the list is null or empty; an existing BoxPlotList is
				// kept, and its statistics are not recomputed.
				if(series.BoxPlotList == null || series.BoxPlotList.Count <= 0) 
				{
					series.BoxPlotList = new BoxPlotList();
					foreach(SeriesItem seriesItem in series.items) 
					{
						// Groups are added in first-seen order. The seen test looks for the whole
						// name between ';' separators in the ';'-joined names.
						if((";" + chkedGroupName).IndexOf(";" + seriesItem.GroupName + ";") <= -1) 
						{
							BoxPlots boxPlots = new BoxPlots();
							boxPlots.GroupName = seriesItem.GroupName;
							series.BoxPlotList.Add(boxPlots);
							chkedGroupName += seriesItem.GroupName + ";";
						}
					}
					#region SeriesItemList를 BoxPlot의 SeriesItemList에 넣어준다...
					// Each item joins the group with its exact GroupName, preserving the series
					// order within the group.
					foreach(BoxPlots boxPlot in series.BoxPlotList) 
					{
						foreach(SeriesItem seriesItem in series.items) 
						{
							if(boxPlot.GroupName == seriesItem.GroupName) 
							{
								boxPlot.Items.Add(seriesItem);
							}
						}
					}
					#endregion				
					#region BoxPlot의 통계량을 구한다....
					foreach(BoxPlots boxPlot in series.BoxPlotList) 
					{
						// double.MinValue for MaxPercentage and double.MaxValue for MinPercentage
						// mean unset; the BoxPlots object then keeps its own percentages.
						if(series.BoxPlotsAttributes.MaxPercentage != double.MinValue) {
							boxPlot.MaxPercentage = series.BoxPlotsAttributes.MaxPercentage;
						}
						if(series.BoxPlotsAttributes.MinPercentage != double.MaxValue) {
							boxPlot.MinPercentage = series.BoxPlotsAttributes.MinPercentage;
						}
						boxPlot.IsShowFigureText = series.BoxPlotsAttributes.IsShowFigureText;
						if(series.BoxPlotsAttributes.Label != null) {
							boxPlot.Label = series.BoxPlotsAttributes.Label;
						}
						// Q1, median and Q3 are set here, before the loop below uses Q1 and Q3.
						GetBoxplotFeatures(boxPlot);					
						#region 최대값, 최소값 구하기					
						double maxValue = double.MinValue;
						double minValue = double.MaxValue;					
						foreach(SeriesItem item in boxPlot.Items) 
						{
							boxPlot.Sum = boxPlot.Sum + item.YValue;
							#region Box plot 계산

							// The IQR is recomputed on each pass, but Q1 and Q3 do not change
							// inside the loop, so it holds the same value.
							boxPlot.IQR = boxPlot.Q3 - boxPlot.Q1;

							// Tukey fences at 1.5 IQR: with Q1 10 and Q3 20, the IQR is 10 and the
							// fences are -5 and 35, so a value of 40 becomes an outlier.
							if(boxPlot.Q1 - 1.5 * boxPlot.IQR > item.YValue || boxPlot.Q3 + 1.5 * boxPlot.IQR < item.YValue) 
							{
								Outlier outlier = new Outlier();
								outlier.Value = (double)item.YValue;
								boxPlot.Outliers.Add(outlier);
							}
							else 
							{
								// Whisker ends come from values inside the fences only.
								if(item.YValue >= maxValue) 
								{
									maxValue = item.YValue;
								}
								if(item.YValue <= minValue) 
								{
									minValue = item.YValue;
								}
							}
							#endregion
						}
						// If every item in a group is an outlier, Max and Min keep their sentinels
						// double.MinValue and double.MaxValue.
						boxPlot.Max = maxValue;
						boxPlot.Min = minValue;
						// The average covers all items in the group, outliers included; a group is
						// never empty because it is created from an item.
						boxPlot.Avg = boxPlot.Sum / boxPlot.Items.Count;
						#endregion
					}
					#endregion
				}
			}
			#endregion
			// The box-plot X labels are the group names rather than numbers or dates.
			SetAxisesForBoxplot(serieslist);
			return returnFactor;
		}
		#endregion
		#endregion

		#region Provate Method
		/// <summary>
		/// Copies the group's Y values into a one-off DataTable and sorts them with Select, then
		/// reads the median and the quartiles by rank. tempBoxPlots is the same object that was
		/// passed in, so the input is filled in place.
		/// </summary>
		private BoxPlots GetBoxplotFeatures(BoxPlots boxPlots) 
		{
			BoxPlots tempBoxPlots = boxPlots;
			
			//Temp DataTable을 만든다.
			DataTable dt = new DataTable();
			dt.Columns.Add("name");
			dt.Columns.Add("values", System.Type.GetType("System.Double"));

			for(int i=0; i < boxPlots.Items.Count; i++) 
			{
				SeriesItem seriesItem = boxPlots.Items[i];
				DataRow dr = dt.NewRow();
				dr["name"] = seriesItem.Name;
				try {
					// Y values round-trip through text; a value that fails to parse is stored as 0
					// and sorts accordingly.
					dr["values"] = double.Parse(seriesItem.YValue.ToString());
				}catch {
					dr["values"] = 0;
				}
				dt.Rows.Add(dr);
			}
			//DataTable을 만든다.

			//데이터를 ASC 순으로 정렬한다
			dt.AcceptChanges();
			
			// An empty filter selects all rows, sorted ascending by the double column.
			DataRow[] rows = dt.Select("", "values asc");

			int valuesLength = rows.Length;
			#region Q2, 2사분위, Median (중앙값)
			// For even n, the median averages rows[n/2-1] and rows[n/2]: with 4 values that is
			// rows[1] and rows[2]. For odd n it takes rows[(n+1)/2-1]: with 5 values that is
			// rows[2].
			if(rows.Length % 2 == 0) 
			{
				tempBoxPlots.Q2_Median =
					(double.Parse(rows[valuesLength/2 - 1].ItemArray[1].ToString()) + double.Parse(rows[(valuesLength+2)/2 - 1].ItemArray[1].ToString()))/2;
			}
			else 
			{
				tempBoxPlots.Q2_Median = double.Parse(rows[(valuesLength + 1)/2 - 1].ItemArray[1].ToString());
			}
			#endregion
			#region Q1, 3분위 25% - 제 1 사분위수
			// Quartiles use the 1-based rank p*(n+1), truncated. With 7 values and percentages
			// 0.25 and 0.75 the ranks are 2 and 6, giving rows[1] and rows[5]. A rank below 1 is
			// raised to 1; a rank above n puts the index out of range.
			tempBoxPlots.Q1 = double.Parse(rows[Math.Max((int)(tempBoxPlots.MinPercentage * (valuesLength+1)), 1) - 1].ItemArray[1].ToString());
			#endregion
			#region Q3, 3사분위, 75% - 제 3 사분위수
			// Q3 uses MaxPercentage with the same rank rule: with 0.75 and 4 values the rank is
			// (int)3.75 = 3, which gives rows[2].
			tempBoxPlots.Q3 = double.Parse(rows[Math.Max((int)(tempBoxPlots.MaxPercentage * (valuesLength+1)), 1) - 1].ItemArray[1].ToString());
			#endregion

			return tempBoxPlots;
		}

		/// <summary>
		/// Works on the same AxisFactors object and returns it. It needs the Y Average already
		/// stored, because each squared deviation is taken from it.
		/// </summary>
		private AxisFactors GetVarianceAndStandardDeviation(SeriesList serieslist, AxisFactors factors) 
		{
			AxisFactors tempAxisFactors = factors; 
			double yAxisSum = 0;
			int totalItemCount = 0;
			totalItemCount = this.GetTotalxitemCount(serieslist, 0);

            System.Collections.Generic.IEnumerator<Series> iSeries = (System.Collections.Generic.IEnumerator<Series>)serieslist.SeriesCollection.GetEnumerator();
			for(int i=0; i < serieslist.SeriesCollection.Count; i++)
			{
				if (iSeries.MoveNext()) 
				{
					Series series = iSeries.Current;
					System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
					for(int j=0; j < series.items.Count; j++)
					{
						if (iSeriesItem.MoveNext()) 
						{
							SeriesItem seriesItem = iSeriesItem.Current;
							// This filter matches the one GetTotalxitemCount applies for axis 0,
							// so the numerator and the divisor cover the same items.
							if (!double.IsNaN(seriesItem.YValue) && seriesItem.Visible == true && series.AxisIndex == 0) 
							{
								try {
									yAxisSum += Math.Pow(Math.Abs(seriesItem.YValue - tempAxisFactors.YAxis.AnalysisItems[AnalysisCategory.Average].Value), 2);
								}catch {
									yAxisSum += 0;
								}
							}
						}
					}
				}
			}

			// Population variance, divided by N rather than N-1. Values 2, 4 and 6 (average 4)
			// give squares 4, 0 and 4, so variance is 8/3 = 2.67, standard deviation 1.63 and
			// standard error 1.63/√3 = 0.94. The squares come from the same items that N counts.
			// N counts only visible non-NaN items on axis index 0, and an N of 0 gives NaN or
			// infinity.
			tempAxisFactors.YAxis.AnalysisItems[AnalysisCategory.Variance].Value = yAxisSum  / totalItemCount;
			tempAxisFactors.YAxis.AnalysisItems[AnalysisCategory.StandardDeviation].Value = Math.Sqrt(tempAxisFactors.YAxis.AnalysisItems[AnalysisCategory.Variance].Value);
			tempAxisFactors.YAxis.AnalysisItems[AnalysisCategory.StandardError].Value = tempAxisFactors.YAxis.AnalysisItems[AnalysisCategory.StandardDeviation].Value / Math.Sqrt(totalItemCount);

			return tempAxisFactors;
		}

		/// <summary>
		/// y축의 중앙값을 구한다.
		/// </summary>
		/// <param name="serieslist"></param>
		/// <param name="factors"></param>
		/// <returns></returns>
		private AxisFactors GetMedian(SeriesList serieslist, AxisFactors factors) 
		{
			AxisFactors tempAxisFactors = factors;
			int totalItemCount = this.GetTotalxitemCount(serieslist, 0);

			//Temp DataTable을 만든다.
			DataTable dt = new DataTable();
			dt.Columns.Add("name");
			dt.Columns.Add("values", System.Type.GetType("System.Double"));

            System.Collections.Generic.IEnumerator<Series> iSeries = (System.Collections.Generic.IEnumerator<Series>)serieslist.SeriesCollection.GetEnumerator();
			for(int i=0; i < serieslist.SeriesCollection.Count; i++)
			{
				if (iSeries.MoveNext()) 
				{
					Series series = iSeries.Current;
					System.Collections.Generic.IEnumerator<SeriesItem> iSeriesItem = (System.Collections.Generic.IEnumerator<SeriesItem>)series.items.GetEnumerator();
					for(int j=0; j < series.items.Count; j++)
					{
						if (iSeriesItem.MoveNext()) 
						{
							SeriesItem seriesItem = iSeriesItem.Current;
							DataRow dr = dt.NewRow();
							// The name column holds the series index and plays no part in the
							// sort.
							dr["name"] = i.ToString();
							try {
								dr["values"] = double.Parse(seriesItem.YValue.ToString());
							}catch {
								dr["values"] = 0;
							}
							dt.Rows.Add(dr);
						}
					}
				}
			}
			//DataTable을 만든다.

			//데이터를 ASC 순으로 정렬한다
			dt.AcceptChanges();
			
			DataRow[] rows = dt.Select("", "values asc");
			int valuesLength = rows.Length;
			// With no rows, the even-length branch indexes rows[-1]; the empty catch then leaves
			// the previously stored median unchanged.
			try {
				if(rows.Length % 2 == 0) 
				{
					tempAxisFactors.YAxis.AnalysisItems[AnalysisCategory.Median].Value = (double.Parse(rows[valuesLength/2-1].ItemArray[1].ToString()) + double.Parse(rows[(valuesLength+2)/2-1].ItemArray[1].ToString()))/2;
				}
				else 
				{
					tempAxisFactors.YAxis.AnalysisItems[AnalysisCategory.Median].Value = double.Parse(rows[(valuesLength + 1)/2 -1].ItemArray[1].ToString());
				}
			}catch {
			}
			
			return tempAxisFactors;
		}

		/// <summary>
		/// Min, Max값을 구한다....
		/// </summary>
		/// <param name="seriesList"></param>
		/// <param name="axis"></param>
		/// <param name="legendLocation"></param>
		/// <param name="IsAddedAxis"></param>
		public void GetUnitValue(SeriesList seriesList, Axis axis, LegendLocation legendLocation, bool IsAddedAxis) 
		{
			double tempMaxValue = 0;
			double tempMinValue = 0;  
			SeriesList tempseriesList = seriesList;
			double[] Y_sum = new double[GetMaxXitemCount(tempseriesList)];
			int k=0;
			// Unstacked lists, and any added axis, use the axis's stored Max and Min. The
			// non-short-circuit | evaluates both operands, but the result is the same.
			if(tempseriesList.StackType == StackType.None | IsAddedAxis == true) 
			{
				tempMaxValue = axis.AnalysisItems[AnalysisCategory.Max].Value;
				tempMinValue = axis.AnalysisItems[AnalysisCategory.Min].Value;
			}
			else if(tempseriesList.StackType == StackType.Stacked) 
			{
				// Stacked: totals per position are summed over series whose ChartType name
				// contains "stack". Max is the largest total seen, starting from 0, and Min is
				// fixed at 0.
				ChartType type;
				foreach(Series series in tempseriesList.SeriesCollection) 
				{
					type = series.ChartType;
					if(type.ToString().ToLower().IndexOf("stack") > -1) 
					{
						k=0;
						foreach(SeriesItem item in series.items) 
						{
							if(double.IsNaN(item.YValue) || item.Visible == false) {
								Y_sum[k] += 0;
							}
							else {
								Y_sum[k] += item.YValue;
							}
							k++;
						}
					}
					// This scan runs after each series is added, so Max ends as the largest
					// running total across positions.
					for(int i=0; i < Y_sum.Length; i++) 
					{
						if(tempMaxValue <= Y_sum[i]) 
						{
							tempMaxValue = Y_sum[i];
						}
						tempMinValue = 0;
					}
				}
			}
			else if(tempseriesList.StackType == StackType.FullStacked) 
			{
				// The primary 100% stacked axis gets a fixed scale of 0 to 1 in percent format
				// with interval 0.5 and returns early.
				if(!IsAddedAxis) {
					axis.MaxUnitValue = 1;
					axis.MinUnitValue = 0;
					axis.FigureFormat = FigureFormat.Percent;
					axis.Interval = 0.5;
					return;
				}
			}

			// A flat range would make MakeNum take the logarithm of 0. An all-zero axis therefore
			// becomes 0 to 5, and any other flat value v becomes 0 to v. With MaxTickCount 6, the
			// zero case has interval 1.
			if(tempMaxValue == tempMinValue) 
			{
				if(tempMaxValue == 0)
				{
					axis.MaxUnitValue = 5;
					axis.MinUnitValue = 0;
					axis.Interval = 5.0 / (axis.MaxTickCount - 1);
				}
				else
				{
					axis.MaxUnitValue = tempMaxValue;
					axis.MinUnitValue = 0;
					axis.Interval = tempMaxValue /(axis.MaxTickCount - 1);
				}
			}
			else {				
				// Worked example with min 3, max 87 and MaxTickCount 6. MakeNum(84, false) gives
				// 100, MakeNum(20, true) gives 20, so the bounds are floor(3/20)*20 = 0 and
				// ceil(87/20)*20 = 100, with interval 20.
				double range = MakeNum(tempMaxValue - tempMinValue, false);
				double tickRange = MakeNum(range/(axis.MaxTickCount - 1), true);
				double min = Math.Floor(tempMinValue / tickRange) * tickRange;
				double max = Math.Ceiling(tempMaxValue / tickRange) * tickRange;
				axis.MaxUnitValue = max;
				axis.MinUnitValue = min;
				axis.Interval = tickRange;
				
				// IsZeroStartScale stretches an all-positive axis down to 0, or an all-negative
				// axis up to 0, keeping the interval.
				if(max > 0 && min > 0 && axis.IsZeroStartScale){
					axis.MinUnitValue = 0;
				}
				if(max < 0 && min < 0  && axis.IsZeroStartScale){
					axis.MaxUnitValue = 0;
				}
			}
		}

		/// <summary>
		/// Rounds a positive value to 1, 2, 5 or 10 times its power of ten. With round true, 8.4
		/// becomes 10 and 20 becomes 20. With round false, the value is rounded up, so 84 becomes
		/// 100 and 2.1 becomes 5. A range of 0 or less makes Log10 return NaN or negative infinity.
		/// </summary>
		private double MakeNum(double range, bool round) 
		{
			// exp is the power of ten at or below the value, and precision is the value scaled
			// into the range 1 to under 10: for 84, exp is 1 and precision is 8.4.
			double exp  = Math.Floor(Math.Log10(range));
			double precision = range / Math.Pow(10, exp);
			double precVal;

			if (round) 
			{
				if (precision < 1.5) 
				{
					precVal = 1;
				} 
				else if (precision < 3) 
				{
					precVal = 2;
				} 
				else if (precision < 7) 
				{
					precVal = 5;
				} 
				else 
				{
					precVal = 10;
				}
			} 
			else 
			{
				if (precision <= 1) 
				{
					precVal = 1;
				} 
				else if (precision <= 2) 
				{
					precVal = 2;
				} 
				else if (precision <= 5) 
				{
					precVal = 5;
				} 
				else 
				{
					precVal = 10;
				}
			}
			return precVal * Math.Pow(10, exp);
		}

		/// <summary>
		/// Pads a day-based axis by 10 days on each side, and leaves Minute or Second axes
		/// unpadded. The padded extent becomes the unit bounds. The interval is a nice number for
		/// the Day label type, and a default per label type when Interval is still double.MinValue.
		/// </summary>
		public void GetUnitDateTimeValue(SeriesList seriesList, Axis axis, LegendLocation legendLocation, bool IsAddedAxis) 
		{
			DateTime tempMaxValue = DateTime.MinValue;
			DateTime tempMinValue = DateTime.MaxValue;
			if(axis.DateType == DateType.Minute) 
			{
				tempMaxValue = axis.AnalysisItems[AnalysisCategory.Max].DateTimeValue;
				tempMinValue = axis.AnalysisItems[AnalysisCategory.Min].DateTimeValue;
			}
			else if(axis.DateType == DateType.Second) 
			{
				tempMaxValue = axis.AnalysisItems[AnalysisCategory.Max].DateTimeValue;
				tempMinValue = axis.AnalysisItems[AnalysisCategory.Min].DateTimeValue;
			}
			else 
			{
				// Example: data spanning 40 days becomes a 60-day span; with MaxTickCount 6 the
				// range rounds to 100 days and the interval to 20.
				tempMaxValue = axis.AnalysisItems[AnalysisCategory.Max].DateTimeValue.AddDays(10);
				tempMinValue = axis.AnalysisItems[AnalysisCategory.Min].DateTimeValue.AddDays(-10);
			}
			TimeSpan timeSpan = tempMaxValue - tempMinValue;
			if(axis.DateTimeLabelType == DateTimeLabelType.Day) 
			{
				if(axis.DateType == DateType.Minute) 
				{
					double range = MakeNum(timeSpan.TotalMinutes, false);
					double tickRange = MakeNum(range/(axis.MaxTickCount - 1), true);
					axis.Interval = tickRange;
				}
				else if(axis.DateType == DateType.Second) 
				{
					double range = MakeNum(timeSpan.TotalSeconds, false);
					double tickRange = MakeNum(range/(axis.MaxTickCount - 1), true);
					axis.Interval = tickRange;
				}
				else
				{
					// TimeSpan.Days is whole days only, so a fractional day of span is dropped
					// before rounding.
					double range = MakeNum(timeSpan.Days, false);
					double tickRange = MakeNum(range/(axis.MaxTickCount - 1), true);
					axis.Interval = tickRange;
				}
			}
			else 
			{
				// A preset Interval is kept; only the double.MinValue sentinel is replaced. Months
				// and quarters default to 30 days and years to 365, and the label builders later
				// divide by those same numbers to get month or year steps.
				if(axis.Interval == double.MinValue) 
				{
					axis.Interval = 1;
					switch(axis.DateTimeLabelType) 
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
						case DateTimeLabelType.Quarter:
							axis.Interval = 30;
							break;
						case DateTimeLabelType.Year:
							axis.Interval = 365;
							break;
						case DateTimeLabelType.DayOfWeek:
							axis.Interval = 1;
							break;
					}
				}
			}
			// These padded bounds feed the itemCount calculation; for non-Day label types the
			// label builders overwrite them with calendar-aligned dates.
			axis.MaxUnitDateTimeValue = tempMaxValue;
			axis.MinUnitDateTimeValue = tempMinValue;
		}
		#endregion

		#region ## 각종 헬퍼 메소드 ##
		/// <summary>
		/// Counts visible, non-NaN items in series whose AxisIndex equals the argument; the result
		/// is 0 when none match.
		/// </summary>
		private int GetTotalxitemCount(SeriesList serieslist, int seriesIndex) 
		{
			int totalCount = 0;
            System.Collections.Generic.IEnumerator<Series> iSeries = (System.Collections.Generic.IEnumerator<Series>)serieslist.SeriesCollection.GetEnumerator();
			for(int i = 0; i < serieslist.SeriesCollection.Count; i++) 
			{
				if (iSeries.MoveNext()) 
				{
					Series series = iSeries.Current;
					if(series.AxisIndex == seriesIndex) 
					{
						foreach(SeriesItem item in series.items) 
						{
							if(item.Visible == true && double.IsNaN(item.YValue) == false) 
							{
								totalCount += 1;
							}
						}
					}
				}
			}

			return totalCount;
		}

		/// <summary>
		/// Returns the item count of the longest series, or 0 for an empty list.
		/// </summary>
		private int GetMaxXitemCount(SeriesList serieslist)
		{
			int totalCount = 0;
            System.Collections.Generic.IEnumerator<Series> iSeries = (System.Collections.Generic.IEnumerator<Series>)serieslist.SeriesCollection.GetEnumerator();
			for(int i = 0; i < serieslist.SeriesCollection.Count; i++) 
			{
				if (iSeries.MoveNext()) 
				{
					Series series = iSeries.Current;
					if(totalCount <= series.items.Count) 
					{
						totalCount = series.items.Count;
					}
				}
			}
			return totalCount;
		}

		/// <summary>
		/// Because of &lt;=, the last series among those tied for longest wins: counts 5, 7, 7 give
		/// index 2.
		/// </summary>
		private int GetMaxxitemSeriesIndex(SeriesList serieslist) 
		{
			int maxCount = 0;
			int maxSeriesIndex = 0;
			for(int i=0; i < serieslist.SeriesCollection.Count; i++) 
			{
				if(maxCount <= serieslist.SeriesCollection[i].items.Count) 
				{
					maxCount = serieslist.SeriesCollection[i].items.Count;
					maxSeriesIndex = i;
				}
			}

			return maxSeriesIndex;
		}

		/// <summary>
		/// Rebuilds labels for the Y axis and additional axes first, then for X. A numeric X axis
		/// gets MinUnitValue + i * Interval for each of itemCount ticks. A date X axis with Day
		/// labels steps by Interval in its DateType unit. Other date label types get calendar
		/// labels, which reset the bounds and itemCount. Any other data type uses the item names of
		/// the longest series.
		/// </summary>
		private void SetAxises(SeriesList serieslist) 
		{
			returnFactor.XAxis.LabelItems.Clear();

			double tempNumber = 0;
			DateTime tempDateTime = DateTime.MinValue;
			string formatString = string.Empty;

			AddYAxisLabelList(returnFactor.YAxis, serieslist);

			foreach(Axis axis in returnFactor.AxisItems)
			{//MultiAxis의 Label 부분을 구한다.
				AddYAxisLabelList(axis, serieslist);
			}
			
			int xAxisRealItemCount = this.GetMaxXitemCount(serieslist);
			int maxXitemSeriesIndex = this.GetMaxxitemSeriesIndex(serieslist);
			if(returnFactor.XAxis.DataType == AxisDataType.String) 
			{
				for(int i=0; i < returnFactor.XAxis.itemCount; i++) 
				{
					// An unset Decimalpoint (int.MinValue) appends "0" to the prefix from
					// GetFigureFormatString, so X numbers show no decimals by default.
					if(returnFactor.XAxis.Decimalpoint == int.MinValue) 
					{
						formatString = ChartUtility.GetFigureFormatString(returnFactor.XAxis.FigureFormat) + "0";
					}
					else 
					{
						formatString = ChartUtility.GetFigureFormatString(returnFactor.XAxis.FigureFormat) + returnFactor.XAxis.Decimalpoint.ToString();
					}
					Label label = new Label();
					label.Font = returnFactor.XAxis.Font;
					tempNumber = returnFactor.XAxis.MinUnitValue + returnFactor.XAxis.Interval * i;					
					// Each label is formatted with a culture looked up by the axis's culture name.
					label.Text = tempNumber.ToString(formatString, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));
					returnFactor.XAxis.LabelItems.Add(label);
				}
			}
			else if(returnFactor.XAxis.DataType == AxisDataType.DateTime) 
			{
				if(returnFactor.XAxis.DateTimeLabelType == DateTimeLabelType.Day) 
				{
					for(int i=0; i < returnFactor.XAxis.itemCount; i++) 
					{
						Label label = new Label();
						label.Font = returnFactor.XAxis.Font;						
						if(returnFactor.XAxis.DateType == DateType.Day) 
						{
							// Interval is a double, so fractional steps in days, minutes or
							// seconds are allowed.
							tempDateTime = returnFactor.XAxis.MinUnitDateTimeValue.AddDays(returnFactor.XAxis.Interval * i);						
							label.Text = tempDateTime.ToString(returnFactor.XAxis.DateTimeFormat, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));					
							returnFactor.XAxis.LabelItems.Add(label);
						}
						else if(returnFactor.XAxis.DateType == DateType.Minute) 
						{
							tempDateTime = returnFactor.XAxis.MinUnitDateTimeValue.AddMinutes(returnFactor.XAxis.Interval * i);						
							label.Text = tempDateTime.ToString(returnFactor.XAxis.DateTimeFormat, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));					
							returnFactor.XAxis.LabelItems.Add(label);
						}
						else if(returnFactor.XAxis.DateType == DateType.Second) 
						{
							tempDateTime = returnFactor.XAxis.MinUnitDateTimeValue.AddSeconds(returnFactor.XAxis.Interval * i);						
							label.Text = tempDateTime.ToString(returnFactor.XAxis.DateTimeFormat, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));					
							returnFactor.XAxis.LabelItems.Add(label);
						}
					}
				}
				// Non-Day label types discard the labels above and work from the unpadded data
				// extent in AnalysisItems.
				if(returnFactor.XAxis.DataType == AxisDataType.DateTime && returnFactor.XAxis.DateTimeLabelType != DateTimeLabelType.Day) 
				{
					returnFactor.XAxis.LabelItems.Clear();
					
					DateTime MaxDate = DateTime.MinValue;
					DateTime MinDate = DateTime.MaxValue;

					MaxDate = returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue;
					MinDate = returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue;

					//시작일과 종료일의 월과 달력상 가장 빠른 시작일과 가장 늦은 종료일을 계산한다
					DateTime FirstDate = new DateTime(MinDate.Year, MinDate.Month, 1);
					DateTime EndDate = new DateTime(MaxDate.Year, MaxDate.Month, 1).AddMonths(1);
					DateTime ReAllocateEndDate = EndDate.AddDays(-1);

					//시작일과 종료일의 월과 달력상 가장 빠른 시작일과 가장 늦은 종료일을 계산한다

					//월요일과 일요일 계산
					DateTime MondayDate = new DateTime();
					// Steps MinDate back to the Sunday on or before it: Monday goes back 1 day,
					// Saturday 6, and Sunday stays.
					switch(MinDate.DayOfWeek) 
					{
						case DayOfWeek.Monday:
							MondayDate = MinDate.AddDays(-1);
							break;
						case DayOfWeek.Tuesday:
							MondayDate = MinDate.AddDays(-2);
							break;
						case DayOfWeek.Wednesday:
							MondayDate = MinDate.AddDays(-3);
							break;
						case DayOfWeek.Thursday:
							MondayDate = MinDate.AddDays(-4);
							break;
						case DayOfWeek.Friday:
							MondayDate = MinDate.AddDays(-5);
							break;
						case DayOfWeek.Saturday:
							MondayDate = MinDate.AddDays(-6);
							break;
						case DayOfWeek.Sunday:
							MondayDate = MinDate ;
							break;
					}

					DateTime SundayDate = new DateTime();
					// Steps MaxDate forward to the Saturday on or after it: Friday goes forward 1
					// day, Saturday stays, and Sunday moves 6 days to the next Saturday.
					switch(MaxDate.DayOfWeek) 
					{
						case DayOfWeek.Sunday:
							SundayDate = MaxDate.AddDays(6);
							break;
						case DayOfWeek.Monday:
							SundayDate = MaxDate.AddDays(5);
							break;
						case DayOfWeek.Tuesday:
							SundayDate = MaxDate.AddDays(4);
							break;
						case DayOfWeek.Wednesday:
							SundayDate = MaxDate.AddDays(3);
							break;
						case DayOfWeek.Thursday:
							SundayDate = MaxDate.AddDays(2);
							break;
						case DayOfWeek.Friday:
							SundayDate = MaxDate.AddDays(1);
							break;
						case DayOfWeek.Saturday:
							SundayDate = MaxDate;
							break;
					}
					//일요일,월요일 계산

					//총 일자수를 구한다
					TimeSpan DateSpan = ReAllocateEndDate - FirstDate;
					DateTime FinalDate = new DateTime();
					switch(returnFactor.XAxis.DateTimeLabelType) 
					{
						case DateTimeLabelType.Day:				
							for(DateTime date = MinDate; date < DateTime.MaxValue; date = date.AddDays(returnFactor.XAxis.Interval)) 
							{
								Label label = new Label();
								label.Font = returnFactor.XAxis.Font;
								label.Text = date.ToString(returnFactor.XAxis.DateTimeFormat + returnFactor.XAxis.AxisUnitText, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));
								returnFactor.XAxis.LabelItems.Add(label);
								FinalDate = date;
								if(date >= MaxDate) 
								{
									break;
								}
							}
							returnFactor.XAxis.MaxUnitDateTimeValue = FinalDate;
							returnFactor.XAxis.MinUnitDateTimeValue = MinDate;
							break;					
						case DateTimeLabelType.Week:
							int i1 =0;			
							// Week labels are running counters 0, 1, 2 and so on, followed by the
							// unit text. They step Interval days from MinDate until reaching
							// SundayDate, and the last step becomes the upper bound.
							for(DateTime date = MinDate; date < DateTime.MaxValue; date = date.AddDays(returnFactor.XAxis.Interval)) 
							{
								Label label = new Label();
								label.Font = returnFactor.XAxis.Font;
								label.Text = i1.ToString() + returnFactor.XAxis.AxisUnitText;
								returnFactor.XAxis.LabelItems.Add(label);
								i1++;
								FinalDate = date;
								if(date >= SundayDate) 
								{
									break;
								}
							}
							returnFactor.XAxis.MaxUnitDateTimeValue = FinalDate;
							returnFactor.XAxis.MinUnitDateTimeValue = MinDate;
							break;
						case DateTimeLabelType.WeekOfYear:
							for(DateTime date = MondayDate; date < DateTime.MaxValue; date = date.AddDays(returnFactor.XAxis.Interval)) 
							{
								Label label = new Label();
								label.Font = returnFactor.XAxis.Font;
								CultureInfo ci = new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name);								
								// The week number follows the culture's own calendar, week rule
								// and first day of week.
								label.Text = ci.Calendar.GetWeekOfYear(date, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek).ToString() + returnFactor.XAxis.AxisUnitText;
								returnFactor.XAxis.LabelItems.Add(label);
								FinalDate = date;
								if(date >= SundayDate) 
								{
									break;
								}
							}
							returnFactor.XAxis.MaxUnitDateTimeValue = FinalDate;
							returnFactor.XAxis.MinUnitDateTimeValue = MondayDate;
							break;
						case DateTimeLabelType.Month:
							// The month step is Interval/30 truncated, with a minimum of 1, so 90
							// gives 3. The loop runs one step past the month end: data within a
							// single month yields its first day and the next month's first day, 2
							// labels.
							int months = (int)(returnFactor.XAxis.Interval/30);
							if(months < 1){
								months = 1;
							}
								
							for(DateTime date = FirstDate; date <= ReAllocateEndDate.AddMonths(months); date = date.AddMonths(months)) 
							{
								Label label = new Label();
								label.Font = returnFactor.XAxis.Font;					
								label.Text = date.ToString(returnFactor.XAxis.DateTimeFormat + returnFactor.XAxis.AxisUnitText, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));
								returnFactor.XAxis.LabelItems.Add(label);
							}
							returnFactor.XAxis.MaxUnitDateTimeValue = ReAllocateEndDate;
							returnFactor.XAxis.MinUnitDateTimeValue = FirstDate;
							break;
						case DateTimeLabelType.Quarter:
							// Quarter labels step by Interval/30 months, so the default of 30
							// labels every month with its quarter number. The ko-KR culture puts
							// the number before the unit text; other cultures put the unit text
							// first.
							int quarter = (int)(returnFactor.XAxis.Interval/30);
							if(quarter < 1){
								quarter = 1;
							}
							for(DateTime date = FirstDate; date <= ReAllocateEndDate.AddMonths(quarter); date = date.AddMonths(quarter)) 
							{
								Label label = new Label();
								label.Font = returnFactor.XAxis.Font;
								string str = "";
								if(returnFactor.XAxis.CultureInfo.Name == "ko-KR") {
									if(date.Month == 1 || date.Month == 2 || date.Month == 3) {                                        
										str = "1" + returnFactor.XAxis.AxisUnitText;
									}
									else if(date.Month == 4 || date.Month == 5 || date.Month == 6) {
										str = "2" + returnFactor.XAxis.AxisUnitText;
									}
									else if(date.Month == 7 || date.Month == 8 || date.Month == 9) {
										str = "3" + returnFactor.XAxis.AxisUnitText;
									}
									else if(date.Month == 10 || date.Month == 11|| date.Month == 12) {
										str = "4" + returnFactor.XAxis.AxisUnitText;
									}
									else {
										str = " ";
									}									
								}
								else {
									if(date.Month == 1 || date.Month == 2 || date.Month == 3) {                                        
										str = returnFactor.XAxis.AxisUnitText + "1";
									}
									else if(date.Month == 4 || date.Month == 5 || date.Month == 6) {
										str = returnFactor.XAxis.AxisUnitText + "2";
									}
									else if(date.Month == 7 || date.Month == 8 || date.Month == 9) {
										str = returnFactor.XAxis.AxisUnitText + "3";
									}
									else if(date.Month == 10 || date.Month == 11|| date.Month == 12) {
										str = returnFactor.XAxis.AxisUnitText + "4";
									}
									else {
										str = " ";
									}
								}
								label.Text = str;
								returnFactor.XAxis.LabelItems.Add(label);
							}
							returnFactor.XAxis.MaxUnitDateTimeValue = ReAllocateEndDate;
							returnFactor.XAxis.MinUnitDateTimeValue = FirstDate;
							break;
						case DateTimeLabelType.Year:
							// The year step is Interval/365 truncated, with a minimum of 1, and
							// like the months it runs one step beyond the last month.
							int years = (int)(returnFactor.XAxis.Interval/365);
							if (years < 1) {
								years = 1;
							}
							for(DateTime date = FirstDate; date <= ReAllocateEndDate.AddYears(years); date = date.AddYears(years)) 
							{
								Label label = new Label();
								label.Font = returnFactor.XAxis.Font;
								label.Text = date.ToString(returnFactor.XAxis.DateTimeFormat + returnFactor.XAxis.AxisUnitText, new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name));
								returnFactor.XAxis.LabelItems.Add(label);
							}			
							returnFactor.XAxis.MaxUnitDateTimeValue = ReAllocateEndDate;
							returnFactor.XAxis.MinUnitDateTimeValue = FirstDate;
							break;
						case DateTimeLabelType.DayOfWeek:
							// Day-of-week labels start at the Sunday found above and run to
							// SundayDate, stepping Interval days.
							for(DateTime date = MondayDate; date < DateTime.MaxValue; date = date.AddDays(returnFactor.XAxis.Interval)) 
							{
								Label label = new Label();
								label.Font = returnFactor.XAxis.Font;
								label.Text = date.DayOfWeek.ToString("", new System.Globalization.CultureInfo(returnFactor.XAxis.CultureInfo.Name)) + returnFactor.XAxis.AxisUnitText;
								returnFactor.XAxis.LabelItems.Add(label);
								FinalDate = date;
								if(date >= SundayDate) 
								{
									break;
								}
							}			
							returnFactor.XAxis.MaxUnitDateTimeValue = FinalDate;
							returnFactor.XAxis.MinUnitDateTimeValue = MondayDate;
							break;

					}
					// itemCount becomes the number of intervals between labels, one less than the
					// label count.
					returnFactor.XAxis.itemCount = returnFactor.XAxis.LabelItems.Count - 1;
				}
			}
			else 
			{
				// Category names come from the longest series by position; shorter series share
				// those names for their positions.
				for(int i=0; i < xAxisRealItemCount; i++) 
				{
					Label label = new Label();
					label.Font = returnFactor.XAxis.Font;
					label.Text = serieslist.SeriesCollection[maxXitemSeriesIndex].items[i].Name;
					returnFactor.XAxis.LabelItems.Add(label);
				}
			}
		}
		/// <summary>
		/// Y and additional-axis labels are built as in SetAxises. The X labels are the group names
		/// of the first series' box plots, so that series and its BoxPlotList must exist.
		/// </summary>
		private void SetAxisesForBoxplot(SeriesList serieslist) 
		{
			returnFactor.XAxis.LabelItems.Clear();
			DateTime tempDateTime = DateTime.MinValue;
			string formatString = string.Empty;

			AddYAxisLabelList(returnFactor.YAxis, serieslist);
			foreach(Axis axis in returnFactor.AxisItems)
			{//MultiAxis의 Label 부분을 구한다.
				AddYAxisLabelList(axis, serieslist);
			}

			for(int i = 0 ; i < serieslist.SeriesCollection[0].BoxPlotList.Count;i++)
			{
				Label label = new Label();
				label.Font = returnFactor.XAxis.Font;	
				label.Text = serieslist.SeriesCollection[0].BoxPlotList[i].GroupName;
				returnFactor.XAxis.LabelItems.Add(label);
			}
		}
		/// <summary>
		/// Clears and refills the labels of one axis, returning the same Axis. A numeric axis gets
		/// itemCount+1 labels from MinUnitValue: 0 to 100 with interval 20 gives 0, 20, 40, 60, 80,
		/// 100. After that, non-Day date axes are rebuilt from calendar dates, and scale breaks
		/// recount itemCount.
		/// </summary>
		private Axis AddYAxisLabelList(Axis axis2, SeriesList serieslist) 
		{
			Axis axis = axis2;
			axis.LabelItems.Clear();
			double tempNumber = 0;
			string formatString = string.Empty;
			DateTime tempDateTime = DateTime.MinValue;
			int skipCount = 0;
			for(int i=0; i < axis.itemCount + 1; i++) 
			{
				if(axis.Decimalpoint == int.MinValue) {
					// Unlike the X axis, an unset Decimalpoint uses the figure-format prefix
					// alone, with no digit count appended.
					formatString = ChartUtility.GetFigureFormatString(axis.FigureFormat);
				}
				else {
					formatString = ChartUtility.GetFigureFormatString(axis.FigureFormat) + axis.Decimalpoint.ToString();
				}
				Label label = new Label();
				label.Font = axis.Font;
				if(axis.DataType == AxisDataType.String) 
				{
					// With scale breaks, tick positions are measured as i * Interval from zero,
					// not from MinUnitValue. A run of consecutive ticks inside any break range
					// adds one blank label. With interval 10 and a break from 25 to 55, ticks 30,
					// 40 and 50 give a single blank.
					if(serieslist.AxisFactor.IsScaleBreak) 
					{
						float tempNumberPoint = (float)(i * axis.Interval);
						bool isAddLableItem = false;
						foreach(AxisScaleRange axisScaleRange in axis.AxisScaleRanges) 
						{
							if(tempNumberPoint >= axisScaleRange.RangeStart && tempNumberPoint <= axisScaleRange.RangeEnd) 
							{
								if(skipCount == 0) 
								{
									label.Text = "";
									axis.LabelItems.Add(label);
									// skipCount holds off further blanks until a tick outside
									// every break resets it to 0.
									skipCount = 1;							
								}
								isAddLableItem = true;
								break;
							}
						}
						if(isAddLableItem == false) 
						{
							tempNumber = axis.MinUnitValue + axis.Interval * i;
							if(axis.IsShorterFigures) 
							{
								// In break mode the shortening tests are strictly greater than 1,
								// so exactly 1000 keeps its full form. 2400 shows as "2K", or
								// "2.4K" with Decimalpoint 1.
								double temp_big = (double)tempNumber / 1000000;
								double temp_middle = (double)tempNumber / 1000;
								if(temp_big > 1) 
								{
									label.Text = Math.Round(temp_big, axis.Decimalpoint == int.MinValue ? 0 : axis.Decimalpoint).ToString() + "M";
								}
								else if(temp_middle > 1) 
								{
									label.Text = Math.Round(temp_middle, axis.Decimalpoint == int.MinValue ? 0 : axis.Decimalpoint).ToString() + "K";
								}
								else 
								{
									label.Text = tempNumber.ToString(formatString, new System.Globalization.CultureInfo(axis.CultureInfo.Name));
								}
							}
							else 
							{
								label.Text = tempNumber.ToString(formatString, new System.Globalization.CultureInfo(axis.CultureInfo.Name));
							}
							axis.LabelItems.Add(label);
							skipCount = 0;
						}
					}
					else 
					{
						tempNumber = axis.MinUnitValue + axis.Interval * i;
						if(axis.IsShorterFigures) 
						{
							double temp_big = (double)tempNumber / 1000000;
							double temp_middle = (double)tempNumber / 1000;
							// Without breaks, values from 1000 up to just under a million are
							// shown in thousands, and a million and above in millions. Negative
							// values keep the full format.
							if(tempNumber >= 1000 && tempNumber < 1000000) 
							{
								label.Text = Math.Round(temp_middle, axis.Decimalpoint == int.MinValue ? 0 : axis.Decimalpoint).ToString() + "K";
							}
							else if(tempNumber >= 1000000) 
							{
								label.Text = Math.Round(temp_big, axis.Decimalpoint == int.MinValue ? 0 : axis.Decimalpoint).ToString() + "M";
							}
							else 
							{
								label.Text = tempNumber.ToString(formatString, new System.Globalization.CultureInfo(axis.CultureInfo.Name));
							}
						}
						else 
						{
							label.Text = tempNumber.ToString(formatString, new System.Globalization.CultureInfo(axis.CultureInfo.Name));
						}
						axis.LabelItems.Add(label);
					}				
				}
				else if(axis.DataType == AxisDataType.DateTime) 
				{
					// Only the Day label type is built here tick by tick; other date label types
					// are rebuilt below.
					if(axis.DateTimeLabelType == DateTimeLabelType.Day) 
					{
						if(axis.DateType == DateType.Day) 
						{
							tempDateTime = axis.MinUnitDateTimeValue.AddDays(axis.Interval * i);						
							label.Text = tempDateTime.ToString(axis.DateTimeFormat, new System.Globalization.CultureInfo(axis.CultureInfo.Name));					
							axis.LabelItems.Add(label);
						}
						else if(axis.DateType == DateType.Minute) 
						{
							tempDateTime = axis.MinUnitDateTimeValue.AddMinutes(axis.Interval * i);						
							label.Text = tempDateTime.ToString(axis.DateTimeFormat, new System.Globalization.CultureInfo(axis.CultureInfo.Name));					
							axis.LabelItems.Add(label);
						}
						else if(axis.DateType == DateType.Second) 
						{
							tempDateTime = axis.MinUnitDateTimeValue.AddSeconds(axis.Interval * i);						
							label.Text = tempDateTime.ToString(axis.DateTimeFormat, new System.Globalization.CultureInfo(axis.CultureInfo.Name));					
							axis.LabelItems.Add(label);
						}
					}
				}
			}
			// Same calendar label generation as the X axis in SetAxises, applied to this axis's
			// own unpadded extent, format and culture.
			if(axis.DataType == AxisDataType.DateTime && axis.DateTimeLabelType != DateTimeLabelType.Day) 
			{
				axis.LabelItems.Clear();
					
				DateTime MaxDate = DateTime.MinValue;
				DateTime MinDate = DateTime.MaxValue;

				MaxDate = axis.AnalysisItems[AnalysisCategory.Max].DateTimeValue;
				MinDate = axis.AnalysisItems[AnalysisCategory.Min].DateTimeValue;

				//시작일과 종료일의 월과 달력상 가장 빠른 시작일과 가장 늦은 종료일을 계산한다
				DateTime FirstDate = new DateTime(MinDate.Year, MinDate.Month, 1);
				DateTime EndDate = new DateTime(MaxDate.Year, MaxDate.Month, 1).AddMonths(1);
				DateTime ReAllocateEndDate = EndDate.AddDays(-1);

				//시작일과 종료일의 월과 달력상 가장 빠른 시작일과 가장 늦은 종료일을 계산한다

				//월요일과 일요일 계산
				DateTime MondayDate = new DateTime();
				switch(MinDate.DayOfWeek) 
				{
					case DayOfWeek.Monday:
						MondayDate = MinDate.AddDays(-1);
						break;
					case DayOfWeek.Tuesday:
						MondayDate = MinDate.AddDays(-2);
						break;
					case DayOfWeek.Wednesday:
						MondayDate = MinDate.AddDays(-3);
						break;
					case DayOfWeek.Thursday:
						MondayDate = MinDate.AddDays(-4);
						break;
					case DayOfWeek.Friday:
						MondayDate = MinDate.AddDays(-5);
						break;
					case DayOfWeek.Saturday:
						MondayDate = MinDate.AddDays(-6);
						break;
					case DayOfWeek.Sunday:
						MondayDate = MinDate ;
						break;
				}

				DateTime SundayDate = new DateTime();
				switch(MaxDate.DayOfWeek) 
				{
					case DayOfWeek.Sunday:
						SundayDate = MaxDate.AddDays(6);
						break;
					case DayOfWeek.Monday:
						SundayDate = MaxDate.AddDays(5);
						break;
					case DayOfWeek.Tuesday:
						SundayDate = MaxDate.AddDays(4);
						break;
					case DayOfWeek.Wednesday:
						SundayDate = MaxDate.AddDays(3);
						break;
					case DayOfWeek.Thursday:
						SundayDate = MaxDate.AddDays(2);
						break;
					case DayOfWeek.Friday:
						SundayDate = MaxDate.AddDays(1);
						break;
					case DayOfWeek.Saturday:
						SundayDate = MaxDate;
						break;
				}
				//일요일,월요일 계산

				//총 일자수를 구한다
				TimeSpan DateSpan = ReAllocateEndDate - FirstDate;
				DateTime FinalDate = new DateTime();

				switch(axis.DateTimeLabelType) 
				{
					case DateTimeLabelType.Day:				
						for(DateTime date = MinDate; date < DateTime.MaxValue; date = date.AddDays(axis.Interval)) 
						{
							Label label = new Label();
							label.Font = axis.Font;
							label.Text = date.ToString(axis.DateTimeFormat + axis.AxisUnitText, new System.Globalization.CultureInfo(axis.CultureInfo.Name));
							axis.LabelItems.Add(label);
							FinalDate = date;
							if(date >= MaxDate) 
							{
								break;
							}
						}
						axis.MaxUnitDateTimeValue = FinalDate;
						axis.MinUnitDateTimeValue = MinDate;
						break;					
					case DateTimeLabelType.Week:
						int i1 =0;			
						for(DateTime date = MinDate; date < DateTime.MaxValue; date = date.AddDays(axis.Interval)) 
						{
							Label label = new Label();
							label.Font = axis.Font;
							label.Text = i1.ToString()  + axis.AxisUnitText;
							axis.LabelItems.Add(label);
							i1++;
							FinalDate = date;
							if(date >= SundayDate) 
							{
								break;
							}
						}
						axis.MaxUnitDateTimeValue = FinalDate;
						axis.MinUnitDateTimeValue = MinDate;
						break;
					case DateTimeLabelType.WeekOfYear:
						for(DateTime date = MondayDate; date < DateTime.MaxValue; date = date.AddDays(axis.Interval)) 
						{
							Label label = new Label();
							label.Font = axis.Font;
							CultureInfo ci = new System.Globalization.CultureInfo(axis.CultureInfo.Name);								
							label.Text = ci.Calendar.GetWeekOfYear(date, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek).ToString()  + axis.AxisUnitText;
							axis.LabelItems.Add(label);
							FinalDate = date;
							if(date >= SundayDate) 
							{
								break;
							}
						}
						axis.MaxUnitDateTimeValue = FinalDate;
						axis.MinUnitDateTimeValue = MondayDate;
						break;
					case DateTimeLabelType.Month:
						int months = (int)(axis.Interval/30);
						if(months < 1){
							months = 1;
						}
								
						// As on the X axis, the month loop runs one step beyond the last day of
						// the final month.
						for(DateTime date = FirstDate; date <= ReAllocateEndDate.AddMonths(months); date = date.AddMonths(months)) 
						{
							Label label = new Label();
							label.Font = axis.Font;					
							label.Text = date.ToString(axis.DateTimeFormat + axis.AxisUnitText, new System.Globalization.CultureInfo(axis.CultureInfo.Name));
							axis.LabelItems.Add(label);
						}
						axis.MaxUnitDateTimeValue = ReAllocateEndDate;
						axis.MinUnitDateTimeValue = FirstDate;
						break;
					case DateTimeLabelType.Quarter:
						int quarter = (int)(axis.Interval/30);
						if(quarter < 1){
							quarter = 1;
						}
						for(DateTime date = FirstDate; date <= ReAllocateEndDate.AddMonths(quarter); date = date.AddMonths(quarter)) 
						{
							Label label = new Label();
							label.Font = axis.Font;
							string str = "";
							if(axis.CultureInfo.Name == "ko-KR") {
								if(date.Month == 1 || date.Month == 2 || date.Month == 3) {                                        
									str = "1" + axis.AxisUnitText;
								}
								else if(date.Month == 4 || date.Month == 5 || date.Month == 6) {
									str = "2" + axis.AxisUnitText;
								}
								else if(date.Month == 7 || date.Month == 8 || date.Month == 9) {
									str = "3" + axis.AxisUnitText;
								}
								else if(date.Month == 10 || date.Month == 11|| date.Month == 12) {
									str = "4" + axis.AxisUnitText;
								}
								else {
									str = " ";
								}									
							}
							else {
								if(date.Month == 1 || date.Month == 2 || date.Month == 3) {                                        
									str = axis.AxisUnitText + "1";
								}
								else if(date.Month == 4 || date.Month == 5 || date.Month == 6) {
									str = axis.AxisUnitText + "2";
								}
								else if(date.Month == 7 || date.Month == 8 || date.Month == 9) {
									str = axis.AxisUnitText + "3";
								}
								else if(date.Month == 10 || date.Month == 11|| date.Month == 12) {
									str = axis.AxisUnitText + "4";
								}
								else {
									str = " ";
								}
							}
							label.Text = str;
							axis.LabelItems.Add(label);
						}
						axis.MaxUnitDateTimeValue = ReAllocateEndDate;
						axis.MinUnitDateTimeValue = FirstDate;
						break;
					case DateTimeLabelType.Year:
						int years = (int)(axis.Interval/365);
						if (years < 1) {
							years = 1;
						}
						for(DateTime date = FirstDate; date <= ReAllocateEndDate.AddYears(years); date = date.AddYears(years)) 
						{
							Label label = new Label();
							label.Font = axis.Font;
							label.Text = date.ToString(axis.DateTimeFormat + axis.AxisUnitText, new System.Globalization.CultureInfo(axis.CultureInfo.Name));
							axis.LabelItems.Add(label);
						}			
						axis.MaxUnitDateTimeValue = ReAllocateEndDate;
						axis.MinUnitDateTimeValue = FirstDate;
						break;
				    case DateTimeLabelType.DayOfWeek:
						for(DateTime date = MondayDate; date < DateTime.MaxValue; date = date.AddDays(axis.Interval)) 
						{
							Label label = new Label();
							label.Font = axis.Font;
							label.Text = date.DayOfWeek.ToString("", new System.Globalization.CultureInfo(axis.CultureInfo.Name)) + axis.AxisUnitText;
							axis.LabelItems.Add(label);
							FinalDate = date;
							if(date >= SundayDate) 
							{
								break;
							}
						}			
						axis.MaxUnitDateTimeValue = FinalDate;
						axis.MinUnitDateTimeValue = MondayDate;
						break;
				}
				// itemCount is reset to the number of intervals between the generated calendar
				// labels.
				axis.itemCount = axis.LabelItems.Count - 1;
			}
			// Under scale breaks, itemCount becomes the ticks outside every break range plus one
			// per range. With itemCount 10, interval 10 and one range from 25 to 55, the ticks 30,
			// 40 and 50 drop out, leaving 7 + 1 = 8.
			if(serieslist.AxisFactor.IsScaleBreak) 
			{
				int axisItemCount = 0;
				for(int i=0; i < axis.itemCount; i++) 
				{
					// The same zero-based tick positions as the labels above, so the count matches
					// the labels added, one blank per break run.
					float tempNumberPoint = (float)(i * axis.Interval);

					bool isAddLableItem = false;
					foreach(AxisScaleRange axisScaleRange in axis.AxisScaleRanges) 
					{
						if(tempNumberPoint >= axisScaleRange.RangeStart && tempNumberPoint <= axisScaleRange.RangeEnd) 
						{
							isAddLableItem = true;
							break;
						}
					}
				
					if(isAddLableItem == false) 
					{	
						axisItemCount++;
					}
				}
				axis.itemCount = axisItemCount + axis.AxisScaleRanges.Count;
			}
			return axis;
		}
		#endregion
	}
}
