/*
 * Computes the figures held in an UnAxisFactors from a series list. The indexed AnalysisDataSource
 * turns one series' values into pie figures, names, percentages and angles, then calls the
 * parameterless overload. That overload scans every series for max, min, sum and average, picks a
 * rounded scale when the axis is set to auto setting, and builds the axis labels. The
 * parameterless overload reads the two fields the indexed one sets, so it needs a prior call of
 * the indexed overload.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

namespace Drarevex
{
	/// <summary>
	/// Calculator for 비축 data.
	/// </summary>
	internal class UnAxisCalculator
	{
		/// <summary>
		/// Set by the indexed AnalysisDataSource and read by every other method here; if that
		/// overload has not run first, these methods throw on the null field.
		/// </summary>
		UnAxisFactors factors ;
		SeriesList serieslist;

		/// <summary>
		/// 비축을 분석하여, 비축 계산에 필요한 필드들을 리턴하는 메소드
		/// </summary>
		/// <param name="_serieslist"></param>
		/// <returns></returns>
		public UnAxisFactors AnalysisDataSource(SeriesList _serieslist,int seriesIndex)
		{
			serieslist = _serieslist;

			// Results are written into the series' own UnAxisFactor object, which is also the
			// object returned.
			factors = serieslist.SeriesCollection[seriesIndex].UnAxisFactor;
			
			int count = 0;
			float sum = 0;
			// Cleared first so a repeated call does not append to earlier results; the four lists
			// stay parallel, one entry per item.
			factors.PieFigures.Clear();
			factors.ItemNames.Clear();
			factors.Percentages.Clear();
			factors.Angles.Clear();
			foreach(SeriesItem item in serieslist.SeriesCollection[seriesIndex].items)
			{
				String str2 = ChartUtility.CheckDataValidation(item.YValue.ToString());
				if(Double.IsNaN(item.YValue))
				{
					str2 = "0";
				}
				float figure = Single.Parse(str2);
				sum += figure;
				++count;
			}
			// The second pass needs the finished sum. Example: values 10, 30 and 60 give sum 100,
			// percentages 10, 30 and 60, and angles 36, 108 and 216 degrees. A sum of zero gives
			// NaN or infinite float entries, not an exception.
			foreach(SeriesItem item in serieslist.SeriesCollection[seriesIndex].items)
			{
				String str2 = ChartUtility.CheckDataValidation(item.YValue.ToString());
				if(Double.IsNaN(item.YValue))
				{
					str2 = "0";
				}
				factors.PieFigures.Add(Single.Parse(str2));
				factors.ItemNames.Add(item.Name);
				factors.Percentages.Add(Single.Parse(str2) * 100 / sum);
				factors.Angles.Add(Single.Parse(str2) * 360 / sum);
			}
			return AnalysisDataSource();
		}
		/// <summary>
		/// 비축을 분석하여, 비축 계산에 필요한 필드들을 리턴하는 메소드
		/// </summary>
		/// <returns></returns>
		public UnAxisFactors AnalysisDataSource()
		{
			// These start at the opposite extremes so the first item sets both; with no items at
			// all they keep these values.
			double maxValue = Double.MinValue;
			double minValue = Double.MaxValue;
			String valueStr = "0";
			int itemTotal = 0;
			factors.Axis.AnalysisItems[AnalysisCategory.Sum].Value = 0.0;
			IEnumerator object_ienum = serieslist.SeriesCollection.GetEnumerator();
			// Every series in the list is scanned, not only the one passed to the indexed
			// overload.
			for(int j = 0;j<serieslist.SeriesCollection.Count;j ++) 
			{
			    if(object_ienum.MoveNext())
				{
					Series s = (Series)object_ienum.Current;
					IEnumerator object_ienum_ = s.items.GetEnumerator();
					for(int i=0;i<s.items.Count;i++)
					{
						if(object_ienum_.MoveNext())
						{
							SeriesItem item = (SeriesItem)object_ienum_.Current;
							item.Index = i;
							valueStr = ChartUtility.CheckDataValidation(item.YValue.ToString());
							if(Double.IsNaN(item.YValue))
							{
								valueStr = "0";
							}
							if(maxValue < Double.Parse(valueStr))
								maxValue = Double.Parse(valueStr) ;
							if(minValue > Double.Parse(valueStr))
								minValue = Double.Parse(valueStr) ;
							factors.Axis.AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(valueStr) ;
							itemTotal++;
						}
					}
				}
			}
			factors.Axis.AnalysisItems[AnalysisCategory.Max].Value = maxValue;
			factors.Axis.AnalysisItems[AnalysisCategory.Min].Value = minValue;
			// Math.Max keeps an empty list from dividing by zero, and the average is then 0.
			factors.Axis.AnalysisItems[AnalysisCategory.Average].Value = factors.Axis.AnalysisItems[AnalysisCategory.Sum].Value / Math.Max(itemTotal, 1);
			if (factors.Axis.IsAutoSetting)
			{
				GetUnitValue(serieslist);
			}
			// Counts the intervals between the scale ends; SetAxises makes one more label than
			// this. Example: 0 to 100 by 20 gives 5.
			factors.Axis.itemCount = (int)Math.Round((factors.Axis.MaxUnitValue - factors.Axis.MinUnitValue)/factors.Axis.Interval,0);
			SetAxises(serieslist);
			return factors;
		}

		/// <summary>
		/// Y축값을 분석하여, 단위와 최대, 최소, 간격값을 찾는 메소드.
		/// </summary>
		/// <param name="seriesList"></param>
		public void GetUnitValue( SeriesList seriesList )
		{
			Double maxValue = 0.0;
			Double minValue = 0.0;

			SeriesList tempSeriesList = seriesList;
			maxValue = factors.Axis.AnalysisItems[AnalysisCategory.Max].Value;
			minValue = factors.Axis.AnalysisItems[AnalysisCategory.Min].Value;
			
			// Equal max and min leave no range to round, so the scale runs from 0 to that value in
			// MaxTickCount - 1 steps.
			if(maxValue == minValue)
			{
				factors.Axis.MaxUnitValue = maxValue;
				factors.Axis.MinUnitValue = 0;
				factors.Axis.Interval = (double)(maxValue / (factors.Axis.MaxTickCount - 1));
				
			}
			else
			{
				// Example with min 3, max 87 and MaxTickCount 6: the range 84 rounds up to 100,
				// the step 100 / 5 = 20 stays 20, and the ends become 0 and 100.
				Double range = MakeNum(maxValue - minValue, false);
				Double d2 = MakeNum(range /( factors.Axis.MaxTickCount - 1), true);
				Double tmin = Math.Floor(minValue / d2) * d2;
				Double tmax = Math.Ceiling(maxValue / d2) * d2;
				factors.Axis.MaxUnitValue = tmax;
				factors.Axis.MinUnitValue = tmin;
				factors.Axis.Interval = d2;

				// With IsZeroStartScale, an all-positive scale is stretched down to 0 and an
				// all-negative one up to 0, while Interval stays the same.
				if(tmax > 0 && tmin >0)
				{
					if(factors.Axis.IsZeroStartScale)
						factors.Axis.MinUnitValue = 0.0;
				}
				if(tmax < 0 && tmin <0)
				{
					if(factors.Axis.IsZeroStartScale)
						factors.Axis.MaxUnitValue = 0.0;
				}
			}
		}

		
		//가변적인 값을 창출해 내는 매서드이다.
		private double MakeNum(double range,bool round)
		{
			// Splits range into a mantissa from 1 up to 10 and a power of ten. With round set, the
			// mantissa goes to the nearest of 1, 2, 5 or 10 (thresholds 1.5, 3 and 7); without it,
			// to the smallest of these not below it. Example: 84 has mantissa 8.4 and gives 100
			// either way.
			double d1 = Math.Floor(Math.Log10(range));
			double d2 = range / Math.Pow(10.0, d1);
			double d3;
			if(round){
				if(d2 < 1.5){
					d3 = 1;
				}else if(d2 < 3)	{
					d3 = 2;
				}else if(d2 < 7){
					d3 = 5;
				}else{
					d3 = 10;
				}
			}else{
				if(d2 <= 1)	{
					d3 = 1;
				}else if(d2 <= 2){
					d3 = 2;
				}else if(d2 <= 5){
					d3 = 5;
				}else {
					d3 = 10;
				}
			}
			return d3 * Math.Pow(10.0, d1);
		}

		/// <summary>
		/// Y축 레이블 아이템들을 설정하는 메소드
		/// </summary>
		/// <param name="serieslist"></param>
		private void SetAxises(SeriesList serieslist)
		{
			factors.Axis.LabelItems.Clear();

			SeriesList tempSeriesList = serieslist;
			Double value = 0.0;
			DateTime dvalue = DateTime.MinValue;
			String figureFormatString = String.Empty;
			int nslash = 0;
			// A Decimalpoint of Int32.MinValue is formatted with 0 decimals; any other value is
			// appended as the decimal count.
			if( factors.Axis.Decimalpoint == Int32.MinValue )
			{
				figureFormatString = ChartUtility.GetFigureFormatString(factors.Axis.FigureFormat) + "0";
			}
			else
			{
				figureFormatString = ChartUtility.GetFigureFormatString(factors.Axis.FigureFormat) + factors.Axis.Decimalpoint.ToString();
			}

			for(int i = 0;i< factors.Axis.itemCount + 1;i++)
			{
				Drarevex.Label tempItem = new Drarevex.Label();
				tempItem.Font = new Font(Figures.DrarevexFontFamily, 8	, FontStyle.Regular );
				if(factors.Axis.DataType == AxisDataType.Number)
				{
					// Break ranges come from the list's shared AxisFactor Y axis, not from
					// factors.Axis. A run of consecutive tick values inside break ranges yields a
					// single empty label, and nslash resets at the next value outside them.
					if(serieslist.AxisFactor.IsScaleBreak)
					{
						float newvalue = (float)(factors.Axis.MinUnitValue + i * factors.Axis.Interval);
						bool isBreakValue = false;
						foreach(AxisScaleRange scaleRange in serieslist.AxisFactor.YAxis.AxisScaleRanges)
						{
							if(newvalue >= scaleRange.RangeStart && newvalue <= scaleRange.RangeEnd)
							{
								if(nslash == 0)
								{
									tempItem.Text = "";
									factors.Axis.LabelItems.Add(tempItem);
									nslash = 1;
								}
								isBreakValue = true;
								break;
							}
						}
						if(!isBreakValue)
						{
							value = factors.Axis.MinUnitValue + ( factors.Axis.Interval * i );
							tempItem.Text = value.ToString( figureFormatString , new System.Globalization.CultureInfo( factors.Axis.CultureInfo.Name ) );
							factors.Axis.LabelItems.Add(tempItem);
							nslash = 0;
						}
					}
					else
					{
						value = factors.Axis.MinUnitValue + ( factors.Axis.Interval * i );
						tempItem.Text = value.ToString( figureFormatString , new System.Globalization.CultureInfo( factors.Axis.CultureInfo.Name ) );
						factors.Axis.LabelItems.Add(tempItem);
					}
				}
				else if(factors.Axis.DataType == AxisDataType.DateTime )
				{
					
					// On date axes Interval is a count of days added per step.
					dvalue = factors.Axis.MinUnitDateTimeValue.AddDays((factors.Axis.Interval * i ));
					tempItem.Text =dvalue.ToString(factors.Axis.DateTimeFormat , new System.Globalization.CultureInfo( factors.Axis.CultureInfo.Name ) );
					factors.Axis.LabelItems.Add(tempItem);
				}
			}
		}

	}
}
