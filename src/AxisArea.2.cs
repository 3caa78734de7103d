/*
 * Describes a shaded band on a chart axis between a start and an end value, given either as floats
 * or as DateTimes. The band carries a caption Label, a border Line, a translucent back color and a
 * centered text format, and it implements ILegendEntry. Every constructor calls Init first, so the
 * Label, Line, colors and StringFormat exist before a caption or range is assigned to them. Each
 * constructor sets only one of the two range pairs, so the other pair keeps its default of zero or
 * DateTime.MinValue. AxisAreaCollection is a serializable list of these bands.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Drarevex
{
    /// <summary>
    /// Summary description for AxisArea.
    /// </summary>
    [Serializable()]
    public class AxisArea : ILegendEntry
    {
        private float _StartValue;
        private float _EndValue;

        private DateTime _StartDateTimeValue;
        private DateTime _EndDateTimeValue;

        private bool _BringToFront = false;
        private bool _IsGradation = false;

        private bool _LegendVisible = true;

        private string _Name = null;

        /// <summary>
        /// Excluded from runtime serialization. Init runs only from the constructors, so a
        /// deserialized copy has a null TextFormat until one is assigned.
        /// </summary>
        [NonSerialized()]
        private StringFormat _TextFormat;

        private Label _Label;
        private Line _Line;

        private Color _BackColor;

        public AxisArea()
        {
            Init();
        }

        /// <summary>
        /// Use this overload for numeric axes. The DateTime range stays at DateTime.MinValue.
        /// </summary>
        public AxisArea(string LabelText, float Startvalue, float Endvalue)
        {
            Init();            
            Label.Text = LabelText;
            StartValue = Startvalue;
            EndValue = Endvalue;
        }

        /// <summary>
        /// Use this overload for DateTime axes. StartValue and EndValue stay at zero.
        /// </summary>
        public AxisArea(string LabelText, DateTime StartDatetimevalue, DateTime EndDatetimevalue)
        {
            Init();
            Label.Text = LabelText;
            StartDateTimeValue = StartDatetimevalue;
            EndDateTimeValue = EndDatetimevalue;
        }

        /// <summary>
        /// Must run before any constructor touches Label, because Label is null until this method
        /// creates it.
        /// </summary>
        private void Init()
        {
            Label = new Label();
            Label.ForeColor = Color.Black;

            Line = new Line();
            // An alpha of 200 out of 255 makes the border mostly opaque dark blue.
            Line.LineColor = Color.FromArgb(200, Color.DarkBlue);            

            // An alpha of 180 lets content behind the band show through.
            _BackColor = Color.FromArgb(180, Color.LightBlue);

            TextFormat = new StringFormat();
            // Centers the caption both ways and cuts it with an ellipsis when it does not fit the
            // band.
            TextFormat.Trimming = StringTrimming.EllipsisCharacter;
            TextFormat.Alignment = StringAlignment.Center;
            TextFormat.LineAlignment = StringAlignment.Center;
            // DisplayFormatControl makes Unicode format-control characters render as visible
            // glyphs instead of being dropped.
            TextFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
        }

        #region Public Properies

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public float StartValue
        {
            get { return _StartValue; }
            set { _StartValue = value; }
        }

        public float EndValue
        {
            get { return _EndValue; }
            set { _EndValue = value; }
        }

        public DateTime StartDateTimeValue
        {
            get { return _StartDateTimeValue; }
            set { _StartDateTimeValue = value; }
        }

        public DateTime EndDateTimeValue
        {
            get { return _EndDateTimeValue; }
            set { _EndDateTimeValue = value; }
        }

        /// <summary>
        /// ExpandableObjectConverter lets a property grid open Label to edit its own members.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Line Line
        {
            get { return _Line; }
            set { _Line = value; }
        }

        /// <summary>
        /// Hidden from property grids, and not serialized either.
        /// </summary>
        [Browsable(false)]
        public StringFormat TextFormat
        {
            get { return _TextFormat; }
            set { _TextFormat = value; }
        }

        public bool BringToFront
        {
            get { return _BringToFront; }
            set { _BringToFront = value; }
        }

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        public bool LegendVisible
        {
            get { return _LegendVisible; }
            set { _LegendVisible = value; }
        }

        public bool IsGradation
        {
            get { return _IsGradation; }
            set { _IsGradation = value; }
        }

        #endregion
    }

    /// <summary>
    /// Adds no members. It is a typed List of AxisArea that can be serialized.
    /// </summary>
    [Serializable()]
    public class AxisAreaCollection : DrarevexCollectionBase<AxisArea>
    {
    }
}
