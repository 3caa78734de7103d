/*
 * Holds the settings and layout results of a chart legend: display switches, line colors, number
 * formats, location, the header, and the list of item sets. The constructor creates the header,
 * the item list and an 8-point regular label, so these start non-null. Public properties are plain
 * stored values. The internal ones are filled by layout code such as
 * UnAxisDrawer.DrawInnerLegendBox, which writes Width, Header.Width, TotalLegendItemStairCount and
 * LegendItemSetCount, and sets IsGrouping and IsShowHeader to false before handing the object to
 * LegendBoxDrawer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;


namespace Drarevex
{
	[Serializable()]
	public class LegendBox
	{
		#region 생성자

		public LegendBox() 
		{ 
			this._legendBoxItems = new LegendBoxItemDictionary();
			this._Header = new LegendHeader();
			this._Label = new Label();
			// Item text uses an 8-point regular font, one point larger than the bold 7-point
			// header labels set up in LegendHeader.
			this._Label.Font = new Font(Figures.DrarevexFontFamily, 8, FontStyle.Regular);
		}

		#endregion 생성자

		#region Properties

		private bool _Visible = false;
		private bool _IsDivideLine = true;
		private bool _IsVerticalLine = false;
		private bool _IsAutoSetting = true;
		private bool _IsShowHeader = false;



		/// <summary>
		/// Defaults to int.MinValue, while PercentDecimalPoint defaults to 0; the setters store any
		/// value unchecked.
		/// </summary>
		private int _ValueDecimalPoint = int.MinValue;
		private int _PercentDecimalPoint = 0;

		/// <summary>
		/// This is only the starting width: UnAxisDrawer replaces it with the cell width for Top
		/// and Bottom locations, and with the summed header-label width otherwise.
		/// </summary>
		private float _Width = Figures.LegendBoxWidth;
		private float _Height = 0;

		private float _TopMargin = 0;
		private float _LeftMargin = 0;

		private Color _DivideLineColor = System.Drawing.Color.Gray;
		private Color _VerticalLineColor = System.Drawing.Color.Gray;
		private Color _BackColor = Color.Empty;
		
		private FigureFormat _FigureFormat = FigureFormat.Number;

		/// <summary>
		/// With Default, UnAxisDrawer right-aligns the legend to the top-right corner of its cell.
		/// </summary>
		private LegendLocation _Location = LegendLocation.Default;
		/// <summary>
		/// LegendRow splits the enum name on underscores and makes one cell per part, so Icon_Name
		/// yields an Icon cell and then a Name cell.
		/// </summary>
		private LegendFormat _LegendFormat = LegendFormat.Icon_Name;
		private LegendValueType _ValueType = Drarevex.LegendValueType.Average;

		private LegendHeader _Header;
		private LegendBoxItemDictionary _legendBoxItems;

		private Label _Label;
		
		/// <summary>
		/// Number of item sets that fit side by side; it is written during layout and is never
		/// below 1.
		/// </summary>
		private int _LegendItemSetCount;
		/// <summary>
		/// For a Bottom legend, UnAxisDrawer stores the row count here after ceiling division; for
		/// other locations it stores the total item count of all series.
		/// </summary>
		private int _TotalLegendItemStairCount;

		private int[] _SeriesListMaxArray;

		/// <summary>
		/// UnAxisDrawer sets this to false before each inner-legend draw.
		/// </summary>
		private bool _IsGrouping;
		#endregion Properties

		#region properties

		public Color BackColor
		{
			get { return this._BackColor; }
			set { this._BackColor = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Label Label
		{
			get	{ return this._Label; }
			set { this._Label = value; }
		}

		/// <summary>
		/// APS 기반에서 Margin 값
		/// </summary>
		public float TopMargin
		{
			get { return this._TopMargin;}
			set { this._TopMargin = value;}
		}

		public float LeftMargin
		{
			get { return this._LeftMargin; }
			set { this._LeftMargin = value; }
		}

		public bool IsAutoSetting
		{
			get { return this._IsAutoSetting; }
			set { this._IsAutoSetting = value;}
		}

		public int PercentDecimalPoint
		{
			get { return this._PercentDecimalPoint; }
			set { this._PercentDecimalPoint = value;}
		}

		public int ValueDecimalPoint
		{
			get { return this._ValueDecimalPoint; }
			set { this._ValueDecimalPoint = value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public LegendHeader Header
		{
			get { return this._Header; }
			set { this._Header = value;}
		}

		/// <summary>
		/// UnAxisDrawer writes false here on the shared object each time it draws the inner legend,
		/// so a value set here does not survive that call.
		/// </summary>
		public bool IsShowHeader
		{
			get { return this._IsShowHeader; }
			set { this._IsShowHeader = value;}
		}

		/// <summary>
		/// The inner legend is drawn only when Visible is true and this list holds at least one
		/// item.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public LegendBoxItemDictionary LegendBoxItems
		{
			get { return this._legendBoxItems; }
			set { this._legendBoxItems = value;}
		}

		public bool Visible
		{
			get { return this._Visible; }
			set { this._Visible = value;}
		}

		public FigureFormat FigureFormat
		{
			get { return this._FigureFormat; }
			set { this._FigureFormat = value;}
		}

		public LegendLocation Location
		{
			get { return this._Location; }
			set 
			{
				this._Location = value;
			}
		}

		public LegendFormat LegendFormat
		{
			get { return this._LegendFormat; }
			set { this._LegendFormat = value;}
		}

		public LegendValueType ValueType
		{
			get { return this._ValueType; }
			set { this._ValueType = value; }
		}

		[Browsable(false)]
		public float Width
		{
			get	{ return this._Width; }
			set	{ this._Width = value;}
		}

		[Browsable(false)]
		public float Height
		{
			get { return this._Height; }
			set { this._Height = value; }
		}

		public bool IsDivideLine
		{
			get { return this._IsDivideLine; }
			set { this._IsDivideLine = value;}
		}

		public bool IsVerticalLine
		{
			get { return this._IsVerticalLine; }
			set { this._IsVerticalLine = value; }
		}

		public Color DivideLineColor
		{
			get { return this._DivideLineColor; }
			set 
			{
				this._DivideLineColor = value; 
			
			}
		}

		public Color VerticalLineColor
		{
			get { return this._VerticalLineColor; }
			set { this._VerticalLineColor = value; }
		}

		internal int LegendItemSetCount
		{
			get { return this._LegendItemSetCount; }
			set { this._LegendItemSetCount = value;}
		}

		/// <summary>
		/// 레전드 줄의 값
		/// </summary>
		internal int TotalLegendItemStairCount
		{
			get { return this._TotalLegendItemStairCount; }
			set { this._TotalLegendItemStairCount = value;}
		}

		internal int[] SeriesListMaxArray
		{
			get { return this._SeriesListMaxArray; }
			set { this._SeriesListMaxArray = value;}
		}

		internal bool IsGrouping
		{
			get { return this._IsGrouping;}
			set { this._IsGrouping = value; }
		}
		#endregion
	}
}
