/*
 * Keyed collection holding one AnalysisItem per statistical category, filled with all eight
 * categories as soon as it is constructed. Each item is also kept in a private field, so the field
 * and the entry stored under its key are the same object, and a change made through either is seen
 * through both.
 */
using System;

namespace Drarevex
{
	[Serializable]
	public class AnalysisItemCollection : DrarevexCollectionBase2<AnalysisCategory ,AnalysisItem>
	{
		private AnalysisItem Sum;
		private AnalysisItem Max;
		private AnalysisItem Min;
		private AnalysisItem Average;
		private AnalysisItem Median;
		private AnalysisItem StandardDeviation;
		private AnalysisItem Variance;
		private AnalysisItem StandardError;

		public AnalysisItemCollection()
		{
			// Empties the collection first, so the eight Add calls below start from no entries.
			Clear();
			Sum = new AnalysisItem(AnalysisCategory.Sum);
			Max = new AnalysisItem(AnalysisCategory.Max);
			Min = new AnalysisItem(AnalysisCategory.Min);
			Average = new AnalysisItem(AnalysisCategory.Average);
			Median = new AnalysisItem(AnalysisCategory.Median);
			StandardDeviation = new AnalysisItem(AnalysisCategory.StandardDeviation);
			Variance = new AnalysisItem(AnalysisCategory.Variance);
			StandardError= new AnalysisItem(AnalysisCategory.StandardError);
			
			// Keys match each item's own category, so looking up a category returns the item built
			// for it.
			Add(AnalysisCategory.Sum, Sum);
			Add(AnalysisCategory.Max, Max);
			Add(AnalysisCategory.Min, Min);
			Add(AnalysisCategory.Average, Average);
			Add(AnalysisCategory.Median, Median);
			Add(AnalysisCategory.StandardDeviation, StandardDeviation);
			Add(AnalysisCategory.Variance, Variance);
			Add(AnalysisCategory.StandardError, StandardError);
		}
	}
}
