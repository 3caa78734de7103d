using System;
using System.Drawing;
using System.ComponentModel;

namespace Drarevex
{
    /// <summary>
    /// AxisTick
    /// </summary>
    [Serializable]
    public class AxisTick
    {
        #region Member Variable

        private Label _Label;

        private Line _GridLine;

		/// <summary>
		/// The point stays PointF.Empty until one is given. Value and DateTimeValue keep their type
		/// defaults (0 and DateTime.MinValue) unless a constructor or setter sets them.
		/// </summary>
		private PointF _TickPoint = PointF.Empty;

        private double _Value;

		private System.DateTime _DateTimeValue;

        private bool _IsShowGridLine; 

        private string _IconPath;

		private string _ItemName;

		/// <summary>
		/// Ticks are shown unless hidden explicitly.
		/// </summary>
		private bool _Visible = true;

		private Color _BackColor = Color.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the AxisTick class.
        /// </summary>
        public AxisTick()
        {
            Init();
        }

        /// <summary>
        /// when need set tick's item text
		/// Initializes a new instance of the AxisTick class.
        /// </summary>
		/// <param name="Item"></param>
        public AxisTick(string Item)
        {
            this._ItemName = Item;
			Init();
        }

        /// <summary>
        /// when need set tick's datavalue
		/// Initializes a new instance of the AxisTick class.
        /// </summary>
        public AxisTick(double value)
        {
            this._Value = value;
			Init();
        }

		/// <summary>
        /// when need set tick's datavalue
		/// Initializes a new instance of the AxisTick class.
        /// </summary>
        public AxisTick(DateTime datetimeValue)
        {
			this._DateTimeValue = datetimeValue;
			Init();
        }

        /// <summary>
		/// when need set tick's item with DisplayText
		/// Initializes a new instance of the AxisTick class.
        /// </summary>
		/// <param name="Item"></param>
		/// <param name="DisplayText"></param>
        public AxisTick(string Item, string DisplayText)
        {
			// Init must run before Label.Text is set, because Init creates the Label. The
			// one-argument constructors may call it last, since it only touches the label and the
			// grid line.
			Init();
            this._ItemName = Item;
            this.Label.Text = DisplayText;
        }

        /// <summary>
        /// when need set tick's datavalue with DisplayText
		/// Initializes a new instance of the AxisTick class.
        /// </summary>
		/// <param name="value"></param>
		/// <param name="DisplayText"></param>
        public AxisTick(double value, string DisplayText)
        {
			Init();
            this._Value = value;
            this.Label.Text = DisplayText;
        }

		/// <summary>
		/// when need set tick's datavalue with DisplayText
		/// Initializes a new instance of the AxisTick class.
		/// </summary>
		/// <param name="datetimeValue"></param>
		/// <param name="DisplayText"></param>
		public AxisTick(DateTime datetimeValue, string DisplayText)
        {
			Init();
			this._DateTimeValue = datetimeValue;
            this.Label.Text = DisplayText;
        }

		/// <summary>
		/// when need set tick's points
		/// Initializes a new instance of the AxisTick class.
		/// </summary>
		/// <param name="points"></param>
        public AxisTick(PointF points)
        {
			this._TickPoint = points;
			Init();
        }

		/// <summary>
		/// when need set tick's points and displaytext
		/// Initializes a new instance of the AxisTick class.
		/// </summary>
		/// <param name="points"></param>
		/// <param name="DisplayText"></param>
        public AxisTick(PointF points, string DisplayText)
        {
            Init();
			this._TickPoint = points;
            this.Label.Text = DisplayText;
        }
        #endregion

        /// <summary>
        /// Initialize Tick
        /// </summary>
        private void Init()
        {
			// The label text and grid line share one default RGB colour, and the grid line's alpha
			// is forced to 255. Calling Init replaces any label or grid line already assigned.
			this.Label = new Label();
            this.Label.ForeColor = Color.FromArgb(196, 76, 81);
			this.GridLine = new Line();
			this.GridLine.LineColor = Color.FromArgb(255,Color.FromArgb(196, 76, 81));
        }

		/// <summary>
		/// get or set tick visibility
		/// </summary>
		public bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				this._Visible = value;
			}
		}

		/// <summary>
		/// get or set tick's Point
		/// </summary>
		public PointF TickPoint
		{
			get
			{
				return this._TickPoint;
			}
			set
			{
				this._TickPoint = value;
			}
		}

		/// <summary>
		/// get or set tick's BackColor
		/// </summary>
		public Color BackColor
		{
			get
			{
				return this._BackColor;
			}
			set
			{
				this._BackColor = value;
			}
		}

        /// <summary>
        /// Get or set Tick label
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Label Label
        {
            get { return this._Label; }
            set { this._Label = value; }
        }

        /// <summary>
        /// Get or set Tick Gridline
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Line GridLine
        {
            get { return this._GridLine; }
            set { this._GridLine = value; }
        }

        /// <summary>
        /// Get or set Tick's Icon path
        /// </summary>
        public string IconPath
        {
            get { return this._IconPath; }
            set { this._IconPath = value; }
        }

		/// <summary>
		/// get or set tick item name
		/// </summary>
        public string ItemName
        {
            get { return this._ItemName; }
            set { this._ItemName = value; }
        }

        /// <summary>
        /// Gets or sets if display of the GridLine.
        /// </summary>
        public bool IsShowGridLine
        {
            get { return this._IsShowGridLine; }
            set { this._IsShowGridLine = value; }
        }

		/// <summary>
		/// Get or set tick's data value
		/// </summary>
        public double Value
        {
            get { return this._Value; }
            set { this._Value = value; }
        }

		/// <summary>
		/// Get or set tick's datetime data value
		/// </summary>
		public DateTime DateTimeValue
        {
            get { return this._DateTimeValue; }
            set { this._DateTimeValue = value; }
        }
    }
}
