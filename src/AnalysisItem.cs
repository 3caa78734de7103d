/*
 * Describes one statistical reference value shown on a chart axis (sum, maximum, minimum, average,
 * median, standard deviation, variance or standard error), together with the label and line that
 * display it, and acts as an ILegendEntry. The constructor records the category, picks a
 * three-letter label text for it, and styles a gray label and a gray dashed line of width 1. The
 * figure itself is held in Value or, for dates, DateTimeValue. Two decimal places are the default.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace Drarevex
{

	[Serializable]
	public class AnalysisItem : ILegendEntry
	{
		private AnalysisCategory _AnalysisCategory;
		private Label _Label;
		private Line _Line;
		private DateTime _DateTimeValue;
		private double _Value;
		/// <summary>
		/// Starts false, so a new item is hidden until Visible is set.
		/// </summary>
		private bool _Visible;
		private string _Name;
		private int _decimalpoint = 2;

		/// <summary>
		/// Starts true, unlike Visible, so an item can be in the legend while hidden on the chart.
		/// </summary>
		private bool _LegendVisible = true;

		public AnalysisItem(AnalysisCategory category)
		{
			_AnalysisCategory = category;

			this.Label = new Label();
			this.Label.ForeColor = System.Drawing.Color.Gray;
			// Only the eight listed categories get text; any other value leaves the label with the
			// text a new Label starts with.
			switch(category)
			{
				case AnalysisCategory.Average :
					this.Label.Text = "Avg";
					break;
				case AnalysisCategory.Max :
					this.Label.Text = "Max";
					break;
				case AnalysisCategory.Min:
					this.Label.Text = "Min";
					break;
				case AnalysisCategory.Median:
					this.Label.Text = "Med";
					break;
				case AnalysisCategory.StandardDeviation :
					this.Label.Text = "Std";
					break;
				case AnalysisCategory.Sum :
					this.Label.Text = "Sum";
					break;
				case AnalysisCategory.Variance :
					this.Label.Text = "Var";
					break;
				case AnalysisCategory.StandardError :
					this.Label.Text = "Err";
					break;
			}

			this.Line = new Line();
			this.Line.LineColor = System.Drawing.Color.Gray;
			this.Line.LineWidth = 1F;
			this.Line.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
		}

		public string Name 
		{
			get{return _Name;}
			set{_Name = value;}
		}
		public AnalysisCategory AnalysisCategory
		{
			get{return _AnalysisCategory;}
			// Changing the category here does not rewrite Label.Text, which the constructor chose
			// once.
			set{_AnalysisCategory = value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Label Label
		{
			get{return _Label;}
			set{_Label = value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Line Line
		{
			get{return _Line;}
			set{_Line = value;}
		}
		
		public double Value
		{
			get{return _Value;}
			set{_Value = value;}
		}

		public DateTime DateTimeValue
		{
			get{return _DateTimeValue;}
			set{_DateTimeValue = value;}
		}

		public bool Visible
		{
			get{return _Visible;}
			set{_Visible = value;}
		}

		public int Decimalpoint
		{
			get{return _decimalpoint;}
			set{_decimalpoint = value;}
		}

		public bool LegendVisible
		{
			get{return _LegendVisible;}
			set{_LegendVisible = value;}
		}
	}
}
