/*
 * Holds the settings and working state for a chart's legend box. Public properties cover
 * visibility, colours, margins, header and divider lines, number formats and which value the
 * legend shows, while LegendBoxItems holds the list of item boxes, each with its own rows. Width,
 * Height, Header and the item list are hidden from the designer, and four internal properties
 * carry counts, a grouping flag and an int array reachable only inside the assembly. All members
 * are plain stores; the class computes nothing itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Drarevex
{
	/// <summary>
	/// LegendBox
	/// </summary>
	[Serializable()]
	public class LegendBox
	{
		/// <summary>
		/// Visible defaults to false, so the legend is off until enabled, while the divider line
		/// under the header and auto setting start true.
		/// </summary>
		private bool				_Visible;
		private bool				_IsDivideLine = true;
		
		private bool				_IsVerticalLine;
		private bool				_IsShowHeader;
		
		/// <summary>
		/// Color.Empty means no back colour has been chosen; IsEmpty stays true until one is
		/// assigned.
		/// </summary>
		private Color				_BackColor = Color.Empty;
		private bool				_IsAutoSetting = true;

		/// <summary>
		/// Starts at the shared Figures.LegendBoxWidth value instead of zero; Height has no such
		/// default and starts at 0.
		/// </summary>
		private float				_Width = Figures.LegendBoxWidth;
		private int					_PercentDecimalPoint;
		/// <summary>
		/// Value decimals start at int.MinValue while percent decimals start at 0, so an unset
		/// value precision can be told apart from a request for zero decimals.
		/// </summary>
		private int					_ValueDecimalPoint = int.MinValue;		

		private float				_Height;
		
		private float				_TopMargin;
		private float				_LeftMargin;

		private Color				_DivideLineColor = Color.Gray;
		private Color				_VerticalLineColor = Color.Gray;

		private LegendHeader		_Header;
		
		private LegendBoxItemDictionary _legendBoxItems;
		private Label				_Label;
		private LegendLocation		_Location;
		private LegendFormat		_LegendFormat;
		/// <summary>
		/// Figures default to Number and values to Average; Location and LegendFormat keep their
		/// enums' zero members.
		/// </summary>
		private FigureFormat		_FigureFormat = Drarevex.FigureFormat.Number;
		private LegendValueType		_ValueType = LegendValueType.Average;
		
		private int					_LegendItemSetCount;

		private int					_TotalLegendItemStairCount;

		/// <summary>
		/// Null until assigned; nothing here creates the array, so readers of SeriesListMaxArray
		/// must allow for null.
		/// </summary>
		private int[]				_SeriesListMaxArray;

		private bool				_IsGrouping;

		public LegendBox()
		{
			// Item list, header and label are created here so those properties are not null on a
			// new instance, though their setters accept null.
			_legendBoxItems				= new LegendBoxItemDictionary();
			_Header						= new LegendHeader();
			_Label						= new Label();
			// The label uses the library font family at 8 point regular, whereas the header labels
			// use 7 point bold.
			_Label.Font = new Font(Figures.DrarevexFontFamily, 8, FontStyle.Regular);
		}

		/// <summary>
		/// BackColor
		/// </summary>
		public Color BackColor
		{
			get{return _BackColor;}
			set{_BackColor = value;}
		}

		/// <summary>
		/// Label
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Label Label
		{
			get{return _Label;}
			set{_Label = value;}
		}
		
		/// <summary>
		/// TopMargin
		/// </summary>
		public float TopMargin
		{
			get{return _TopMargin;}
			set{_TopMargin = value;}
		}

		/// <summary>
		/// LeftMargin
		/// </summary>
		public float LeftMargin
		{
			get{return _LeftMargin;}
			set{_LeftMargin = value;}
		}

		/// <summary>
		/// IsAutoSetting
		/// </summary>
		public bool IsAutoSetting
		{
			get{return _IsAutoSetting;}
			set{_IsAutoSetting = value;}
		}

		/// <summary>
		/// PercentDecimalPoint
		/// </summary>
		public int PercentDecimalPoint
		{
			get{return _PercentDecimalPoint;}
			set{_PercentDecimalPoint = value;}
		}

		/// <summary>
		/// ValueDecimalPoint
		/// 小数点位数
		/// </summary>
		public int ValueDecimalPoint
		{
			get{return _ValueDecimalPoint;}
			set{_ValueDecimalPoint = value;}
		}

		/// <summary>
		/// Header
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LegendHeader Header
		{
			get{return _Header;}
			set{_Header = value;}
		}
		/// <summary>
		/// IsShowHeader
		/// Value, Percent와 같은 Header 표시여부 결정
		/// </summary>
		public bool IsShowHeader
		{
			get{return _IsShowHeader;}
			set{_IsShowHeader = value;}
		}

		/// <summary>
		/// _LegendBoxItemCollection
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LegendBoxItemDictionary LegendBoxItems
		{
			get{return _legendBoxItems;}
			set{_legendBoxItems = value;}
		}
		/// <summary>
		/// Visible
		/// </summary>
		public bool Visible
		{
			get{return _Visible;}
			set{_Visible = value;}
		}

		/// <summary>
		/// FigureFormat
		/// </summary>
		public FigureFormat FigureFormat
		{
			get{return _FigureFormat;}
			set{_FigureFormat = value;}
		}

		/// <summary>
		/// Location
		/// </summary>
		public LegendLocation Location
		{
			get{return _Location;}
			set{_Location = value;}
		}
		/// <summary>
		/// LegendFormat
		/// </summary>
		public LegendFormat LegendFormat
		{
			get{return _LegendFormat;}
			set{_LegendFormat = value;}
		}

		/// <summary>
		/// ValueType
		/// </summary>
		public LegendValueType ValueType
		{
			get{return _ValueType;}
			set{_ValueType = value;}
		}
	
		/// <summary>
		/// 범례상자 Width 설정
		/// </summary>
		[Browsable(false)]
		public float Width
		{
			get{return _Width;}
			set{_Width = value;}
		}

		/// <summary>
		/// 범례상자 Height 설정
		/// </summary>
		[Browsable(false)]
		public float Height
		{
			get{return _Height;}
			set{_Height = value;}
		}

		/// <summary>
		/// Header와 행항목 구분을 위한 Line 여부
		/// </summary>
		public bool IsDivideLine
		{
			get{return _IsDivideLine;}
			set{_IsDivideLine = value;}
		}
	
		/// <summary>
		/// IsVerticalLine
		/// </summary>
		public bool IsVerticalLine
		{
			get{return _IsVerticalLine;}
			set{_IsVerticalLine = value;}
		}

		/// <summary>
		/// DivideLineColor
		/// Header와 행항목 구분을 위한 Line 색
		/// </summary>
		public Color DivideLineColor
		{
			get{return _DivideLineColor;}
			set{_DivideLineColor = value;}
		}
		/// <summary>
		/// VerticalLineColor
		/// </summary>
		public Color VerticalLineColor
		{
			get{return _VerticalLineColor;}
			set{_VerticalLineColor = value;}
		}

		/// <summary>
		/// LegendItemSetCount
		/// </summary>
		internal int LegendItemSetCount
		{
			get{return _LegendItemSetCount;}
			set{_LegendItemSetCount = value;}
		}

		/// <summary>
		/// TotalLegendItemStairCount
		/// </summary>
		internal int TotalLegendItemStairCount
		{
			get{return _TotalLegendItemStairCount;}
			set{_TotalLegendItemStairCount = value;}
		}

		/// <summary>
		/// SeriesListMaxArray
		/// </summary>
		internal int[] SeriesListMaxArray
		{
			get{return _SeriesListMaxArray;}
			set{_SeriesListMaxArray = value;}
		}

		/// <summary>
		/// IsGrouping
		/// 선그룹 여부 체크
		/// </summary>
		internal bool IsGrouping
		{
			get{return _IsGrouping;}
			set{_IsGrouping = value;}
		}
	}
}
