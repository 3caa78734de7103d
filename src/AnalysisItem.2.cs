/*
 * Holds one statistic marker for a chart: which statistic it is (average, maximum, median and so
 * on), its numeric or DateTime value, and the gray Label and dashed gray Line used to show it. The
 * class implements ILegendEntry, and LegendVisible starts true. Visible starts false because no
 * constructor sets it. Decimalpoint starts at 2. DrarevexCollectionBase2 is a serializable
 * SortedList with no members of its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Drarevex
{
    [Serializable()]
    public class AnalysisItem : ILegendEntry
    {
        /// <summary>
        /// Set once by the constructor. Changing it later through the AnalysisCategory property
        /// does not rewrite the label text, which the constructor chose from this value.
        /// </summary>
        private AnalysisCategory _AnalysisCategory;

        private Label _Label;
        private Line _Line;

        private DateTime _DateTimeValue;
        private double _Value;

        private bool _Visible;

        private string _Name;

        private int _decimalpoint = 2;
        private bool _LegendVisible = true;

        /// <summary>
        /// Builds the label before the switch so the switch can set its text, then builds the line.
        /// Value, DateTimeValue and Name start at their type defaults.
        /// </summary>
        public AnalysisItem(AnalysisCategory category)
        {
            _AnalysisCategory = category;

            Label = new Label();
            Label.ForeColor = Color.Gray;

            // Each listed category gets a three-letter caption. A category not listed here leaves
            // the new Label with whatever text Label starts with.
            switch (category)
            {
                case AnalysisCategory.Average:
                    Label.Text = "Avg";
                    break;
                case AnalysisCategory.Max:
                    Label.Text = "Max";
                    break;
                case AnalysisCategory.Min:
                    Label.Text = "Min";
                    break;
                case AnalysisCategory.Median:
                    Label.Text = "Med";
                    break;
                case AnalysisCategory.StandardDeviation:
                    Label.Text = "Std";
                    break;
                case AnalysisCategory.Sum:
                    Label.Text = "Sum";
                    break;
                case AnalysisCategory.Variance:
                    Label.Text = "Var";
                    break;
                case AnalysisCategory.StandardError:
                    Label.Text = "Err";
                    break;
            }

            // Every marker starts as a one-pixel gray dashed line. Callers can restyle it through
            // the Line property.
            Line = new Line();
            Line.LineColor = Color.Gray;
            Line.LineWidth = 1f;
            Line.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
        }

        #region Public Properties

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public AnalysisCategory AnalysisCategory
        {
            get { return _AnalysisCategory; }
            set { _AnalysisCategory = value; }
        }

        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        public Line Line
        {
            get { return _Line; }
            set { _Line = value; }
        }

        public double Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public DateTime DateTimeValue
        {
            get { return _DateTimeValue; }
            set { _DateTimeValue = value; }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        public int Decimalpoint
        {
            get { return _decimalpoint; }
            set { _decimalpoint = value; }
        }

        public bool LegendVisible
        {
            get { return _LegendVisible; }
            set { _LegendVisible = value; }
        }

     
        #endregion
    }
     
    /// <summary>
    /// Entries are kept ordered by the E key. Like any SortedList, adding a key that is already
    /// present throws ArgumentException.
    /// </summary>
    [Serializable()]
    public class DrarevexCollectionBase2<E, T> : SortedList<E,T>
    {        
    }
}
