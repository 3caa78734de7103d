/*
 * Holds the settings and layout state of one chart axis: its numeric or date range, tick
 * intervals, number and date formatting, fonts, colors, title and unit labels, and the markers,
 * shaded areas, analysis items, scale ranges and stacked-bar sums attached to it. The constructor
 * builds every label, format, line and collection, so a new Axis has none of these null. Scaling
 * is automatic by default; SetAxisStep switches that off and stores an explicit range and interval
 * in one call. Pixel values such as Zero, X, Y, UnitPixel and Width are hidden from the designer
 * and its serialization. AxisList and AxisTickPointList are plain collections of axes and of
 * points.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Drawing.Design;

namespace Drarevex
{
	[Serializable]
	public class Axis
	{
		#region private member

		/// <summary>
		/// Explicit numeric range; the numeric SetAxisStep writes both ends together with
		/// _Interval.
		/// </summary>
		private double _MaxUnitValue;
		private double _MinUnitValue;
		private double _MaxTickCount;
		/// <summary>
		/// Date counterparts of the numeric range, written by the DateTime overload of SetAxisStep.
		/// </summary>
		private DateTime _MaxUnitDateTimeValue;
		private DateTime _MinUnitDateTimeValue;
		/// <summary>
		/// Interval and SmallInterval start at double.MinValue rather than 0; a step passed to
		/// Interval, SmallInterval or SetAxisStep replaces it.
		/// </summary>
		private double _Interval = double.MinValue;
		private double _SmallInterval = double.MinValue;
		private double _AxisMagin = double.MinValue; // 日付軸を利用する場合も、無効時は数値にしておく。
		private float _UnitPixel;
		private float _Width;
		/// <summary>
		/// Starts at int.MinValue, unlike the two-place default of AnalysisItem.Decimalpoint; the
		/// setter stores any int as given.
		/// </summary>
		private int _decimalpoint = int.MinValue;
		private int _itemCount;
		private bool _Visible = true;
		/// <summary>
		/// True until SetAxisStep runs or IsAutoSetting is assigned false.
		/// </summary>
		private bool _IsAutoSetting = true;
		private bool _IsVisibleFigures = true;
		private bool _IsShowUnitText;
		private bool _IsShowTick = true;
		private bool _AutoScaleBreak;
		private bool _logarithmic;
		/// <summary>
		/// Base 10 by default; LogBase stores any int without checking it.
		/// </summary>
		private int _LogBase = 10;
		private bool _IsAxisVerticalRotate = false;
		private bool _IsScaleBreak = false;
		private bool _IsZeroStartScale = true;
		private bool _IsShorterFigures = false;
        private bool _IsInverseAxis = false;
        private Color _BackColor = Color.Empty;
		private string _DateTimeFormat;
		private string _AxisUnitText;
		
		private Label _TitleLabel;
		private LabelList _LabelItems;
		private Label _StackedSumLabel;

		/// <summary>
		/// Excluded from binary serialization and not restored by any constructor on
		/// deserialization, so a deserialized Axis has null LabelFormat and TitleFormat until they
		/// are assigned again.
		/// </summary>
		[NonSerialized]
		private StringFormat _LabelFormat;
		[NonSerialized]
		private StringFormat _TitleFormat;

		private Line _Line;
		private Color _ForeColor;
		private Font _Font;
		/// <summary>
		/// Stays AxisDirection.None until Direction is set.
		/// </summary>
		private AxisDirection _Direction = AxisDirection.None;
		private PointF _Zero;
		private PointF _X;
		private PointF _Y;
		private PointF _XMinus;
		private PointF _YMinus;

		private CultureInfo _CultureInfo;
		private FigureFormat _FigureFormat = FigureFormat.Number;
		private AxisTickCollection _Ticks;
		private AxisTickCollection _ExtraTicks;
		private AxisTickPointList _Points;
		private AxisMarkerCollection _Markers;
		private AxisAreaCollection _Areas;
		private AnalysisItemCollection _AnalysisItems;
		private AxisScaleRangeCollection _AxisScaleRanges;

		private SeriesItemSumCollection _StackedChartSums;

		private AxisType _AxisType;
		private AxisDataType _DataType;
		private DateType _DateType;

		private DateTimeLabelType _DateTimeLabelType;

		private ColorMap _colorMaps;
		#endregion

		#region constructor
		public Axis(AxisType axisType)
		{
			// A fresh Palette supplies the default line color and text color used below.
			Palette palette = new Palette();

			TitleLabel = new Label();
			// A Font's style cannot be changed in place, so the title font is rebuilt from the
			// default Label font's family and size with only the style made bold.
			TitleLabel.Font = new Font(TitleLabel.Font.FontFamily, TitleLabel.Font.Size, FontStyle.Bold);
			_LabelItems = new LabelList();

			_StackedSumLabel = new Label();
			// The stacked-sum label gets its own 9-point bold black font in the library font
			// family, separate from the 8-point regular axis font created further down.
			_StackedSumLabel.Font = new Font(Figures.DrarevexFontFamily, 9F, FontStyle.Bold);
			_StackedSumLabel.ForeColor = Color.Black;

			// Label and title formats are two separate StringFormat objects with identical
			// settings: centered horizontally and vertically, trimmed with an ellipsis, and
			// drawing format control characters as glyphs.
			LabelFormat = new StringFormat();
			LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
			LabelFormat.Alignment = StringAlignment.Center;
			LabelFormat.LineAlignment = StringAlignment.Center;
			LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

			TitleFormat = new StringFormat();
			TitleFormat.Trimming = StringTrimming.EllipsisCharacter;
			TitleFormat.Alignment = StringAlignment.Center;
			TitleFormat.LineAlignment = StringAlignment.Center;
			TitleFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

			this.Line = new Line();
			this.Line.LineColor = palette.DefaultLineColor;
			ForeColor = palette.DefaultPenColor;
			this.AxisType = axisType;

			// Every collection is created here, so callers can add ticks, points, markers, areas
			// and ranges at once; AnalysisItems already holds one item for each of the eight
			// categories.
			_Ticks = new AxisTickCollection();
			_ExtraTicks = new AxisTickCollection();
			_Points = new AxisTickPointList();
			Markers = new AxisMarkerCollection();
			Areas = new AxisAreaCollection();
			AnalysisItems = new AnalysisItemCollection();
			_AxisScaleRanges = new AxisScaleRangeCollection();
			_StackedChartSums = new SeriesItemSumCollection();

			_Font = new Font(Figures.DrarevexFontFamily, 8F, FontStyle.Regular);

			// PointF is a struct, so each assignment sets the point to (0, 0), the same value the
			// field already had.
			Zero = new PointF();
			X = new PointF();
			Y = new PointF();
			XMinus = new PointF();
			YMinus = new PointF();

			_CultureInfo = new CultureInfo();
			_DateTimeFormat = "m";
			AxisUnitText = string.Empty;
			// MaxTickCount starts at 5.
			_MaxTickCount = 5;
			_colorMaps = new ColorMap();
		}
		#endregion

		#region public methods
		/// <summary>
		/// 軸の最小値と最大値、及び目盛の間隔を指定してください。
		/// </summary>
		public void SetAxisStep(double minUnitValue, double maxUnitValuem, double interval)
		{
			// Disables automatic scaling and stores the range exactly as given; nothing checks
			// that the minimum is below the maximum or that the interval is positive, and the date
			// range is left unchanged.
			_IsAutoSetting = false;
			_MaxUnitValue = maxUnitValuem;
			_MinUnitValue = minUnitValue;
			_Interval = interval;
		}

		/// <summary>
		/// 軸の最小値と最大値、及び目盛の間隔を指定してください。
		/// </summary>
		public void SetAxisStep(DateTime minUnitValue, DateTime maxUnitValuem, double interval)
		{
			// Same as the numeric overload but writes the date range and leaves _MinUnitValue and
			// _MaxUnitValue alone; both overloads share _Interval, so calling one after the other
			// keeps only the last interval passed.
			_IsAutoSetting = false;
			_MaxUnitDateTimeValue = maxUnitValuem;
			_MinUnitDateTimeValue = minUnitValue;
			_Interval = interval;
		}

		#endregion

		#region public property
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorAttribute(typeof(WindowsForm4.PropertyEditor), typeof(UITypeEditor))]
		public ColorMap ColorMaps
		{
			get{return _colorMaps;}
			set{_colorMaps = value;}
		}

		/// <summary>
		/// Y軸の桁数を省略する場合は true を設定してください。
		/// </summary>
		public bool IsShorterFigures
		{
			get{return _IsShorterFigures;}
			set{_IsShorterFigures = value;}
		}

		/// <summary>
		/// Y軸補助線等の色を設定してください。デフォルトは透明となります。透明の場合は軸の色に合わせます。
		/// </summary>
		public Color BackColor
		{
			get{return _BackColor;}
			set{_BackColor = value;}
		}

		/// <summary>
		/// 日付軸を使う場合はこちらで時間の粒度を設定してください
		/// </summary>
		public DateTimeLabelType DateTimeLabelType
		{
			get{return _DateTimeLabelType;}
			set{_DateTimeLabelType = value;}
		}

		/// <summary>
		/// 軸の指示用の逆向きにするかを設定してください
		/// </summary>
		public bool IsInverseAxis
		{
			get{return _IsInverseAxis;}
			set{_IsInverseAxis = value;}
		}

		/// <summary>
		/// 指定したValueがあった場合にも0スケールから表示されますか？
		/// </summary>
		public bool IsZeroStartScale
		{
			get{return _IsZeroStartScale;}
			set{_IsZeroStartScale = value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorAttribute(typeof(WindowsForm4.PropertyEditor), typeof(UITypeEditor))]
		public Label StackedSumLabel
		{
			get{return _StackedSumLabel;}
			set{_StackedSumLabel = value;}
		}

		/// <summary>
		/// 積み上げ棒グラフの積み上げ数値
		/// </summary>
		internal SeriesItemSumCollection StackedChartSums
		{
			get{return _StackedChartSums;}
			set{_StackedChartSums = value;}
		}

		/// <summary>
		/// Y軸ラベルの回転を設定します。
		/// </summary>
		public bool IsAxisVerticalRotate
		{
			get{return _IsAxisVerticalRotate;}
			set{_IsAxisVerticalRotate = value;}
		}

		/// <summary>
		/// 指数表示の際の累乗を指定してください。デフォルトは10です。
		/// </summary>
		public int LogBase
		{
			get{return _LogBase;}
			set{_LogBase = value;}
		}

		/// <summary>
		/// 指数表示ですか？
		/// </summary>
		public bool Logarithmic
		{
			get{return _logarithmic;}
			set{_logarithmic = value;}
		}

		public double AxisMagin
		{
			get{return _AxisMagin;}
			// Negative input is clamped to zero, so setting -3 stores 0 while 2.5 stays 2.5. The
			// field initializer bypasses this setter, so the getter returns double.MinValue until
			// a value is assigned here.
			set
			{
				_AxisMagin = value;
				if(_AxisMagin < 0) _AxisMagin = 0;
			}
		}

		/// <summary>
		/// この軸に関する書式を設定します。
		/// </summary>
		[Bindable(true),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Localizable(true)]
		public CultureInfo CultureInfo
		{
			get{return _CultureInfo;}
			set{_CultureInfo = value;}
		}

		/// <summary>
		/// 軸が交わる０地点です。
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PointF Zero
		{
			get{return _Zero;}
			set{_Zero = value;}
		}
		/// <summary>
		/// X軸の値の最終地点です。
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PointF X
		{
			get{return _X;}
			set{_X = value;}
		}

		/// <summary>
		/// Y軸の値の最終地点です。
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PointF Y
		{
			get{return _Y;}
			set{_Y = value;}
		}

		/// <summary>
		/// X軸の目盛の起点です。
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PointF XMinus
		{
			get{return _XMinus;}
			set{_XMinus = value;}
		}		
		
		/// <summary>
		/// Y軸の目盛の起点です。
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PointF YMinus
		{
			get{return _YMinus;}
			set{_YMinus = value;}
		}		
				
		/// <summary>
		/// 軸ラインの長さです。
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float Width
		{
			get{return _Width;}
			set{_Width = value;}
		}

		/// <summary>
		/// true の場合に軸部分の目盛が表示されます。
		/// </summary>
		public bool IsShowTick
		{
			get{return _IsShowTick;}
			set{_IsShowTick = value;}
		}

		public bool AutoScaleBreak
		{
			get{return _AutoScaleBreak;}
			set{_AutoScaleBreak = value;}
		}

		public bool IsShowUnitText
		{
			get{return _IsShowUnitText;}
			set{_IsShowUnitText = value;}
		}

		/// <summary>
		/// falseを設定した場合は、目盛を表示しません。
		/// </summary>
		public bool Visible
		{
			get{return _Visible;}
			set
			{
				// Hiding the axis also clears IsVisibleFigures, but showing it again does not set
				// that flag back: after Visible = false and then Visible = true, IsVisibleFigures
				// stays false until it is assigned.
				_Visible = value;
				if(!_Visible)_IsVisibleFigures = false;
			}
		}

		/// <summary>
		/// X軸単位ラベルを指定します。
		/// </summary>
		/// <remarks>デフォルトは空白です。</remarks>
		public string AxisUnitText
		{
			get{return _AxisUnitText;}
			set{_AxisUnitText = value;}
		}

		/// <summary>
		/// 目盛の文字のフォントを設定します
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Font Font
		{
			get{return _Font;}
			set{_Font = value;}
		}

		/// <summary>
		/// Marked Hidden for designer serialization, unlike Markers and Areas, so the analysis
		/// items built in the constructor are not written out by the designer.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AnalysisItemCollection AnalysisItems
		{
			get{return _AnalysisItems;}
			set{_AnalysisItems = value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public AxisScaleRangeCollection AxisScaleRanges
		{
			get{return _AxisScaleRanges;}
			set{_AxisScaleRanges = value;}
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int itemCount
		{
			get{return _itemCount;}
			set{_itemCount = value;}
		}

		/// <summary>
		/// check item
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public AxisMarkerCollection Markers
		{
			get{return _Markers;}
			set{_Markers = value;}
		}

		/// <summary>
		/// area control
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public AxisAreaCollection Areas
		{
			get{return _Areas;}
			set{_Areas = value;}
		}

		/// <summary>
		/// 最大日付
		/// </summary>
		public DateTime MaxUnitDateTimeValue
		{
			get{return _MaxUnitDateTimeValue;}
			set{_MaxUnitDateTimeValue = value;}
		}

		/// <summary>
		/// 最小日付
		/// </summary>
		public DateTime MinUnitDateTimeValue
		{
			get{return _MinUnitDateTimeValue;}
			set{_MinUnitDateTimeValue = value;}
		}

		/// <summary>
		/// Y軸の数値の小数点以下の桁数
		/// </summary>
		public int Decimalpoint
		{
			get{return _decimalpoint;}
			set{_decimalpoint = value;}
		}

		/// <summary>
		/// 軸1unitあたりのピクセル数
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float UnitPixel
		{
			get{return _UnitPixel;}
			set{_UnitPixel = value;}
		}

		/// <summary>
		/// 自動スケーリングするか
		/// </summary>
		public bool IsAutoSetting 
		{
			// SetAxisStep sets this to false; setting it back to true leaves the stored range and
			// interval as they were.
			get{
				return _IsAutoSetting;
			}
			set{
				_IsAutoSetting = value;
			}
		}

		/// <summary>
		/// 数値での最大値
		/// </summary>
		public double MaxUnitValue
		{
			get{
				return _MaxUnitValue;
			}
			set{
				_MaxUnitValue = value;
			}
		}

		/// <summary>
		/// 数値での最小値
		/// </summary>
		public double MinUnitValue
		{
			get{
				return _MinUnitValue;
			}
			set{
				_MinUnitValue = value;
			}
		}

		/// <summary>
		/// 最大値を変更する場合の現時点での数値での最大値に対する倍率
		/// </summary>
		public double MaxTickCount
		{
			get{
				return _MaxTickCount;
			}
			set{
				_MaxTickCount = value;
			}
		}

		/// <summary>
		/// 日付の軸の場合、ユニットの表示方法
		/// </summary>
		public string DateTimeFormat
		{
			get{return _DateTimeFormat;}
			set{_DateTimeFormat= value;}
		}

		/// <summary>
		/// X軸、Y軸の属性を指定します。主軸の属性となります。
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorAttribute(typeof(WindowsForm4.PropertyEditor), typeof(UITypeEditor))]
		public Label TitleLabel
		{
			get{return _TitleLabel;}
			set{_TitleLabel = value;}
		}

		/// <summary>
		/// Y軸のユニットラベルを指定してください。
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LabelList LabelItems
		{
			// Read-only: the LabelList created in the constructor is the one instance the axis
			// exposes, so callers fill that list rather than replace it.
			get{return _LabelItems;}
		}

		/// <summary>
		/// 数値を表示するかどうかを決定してください。
		/// </summary>
		public bool IsVisibleFigures
		{
			get{return _IsVisibleFigures;}
			set{_IsVisibleFigures = value;}
		}

		/// <summary>
		/// ラベルの形式を指定してください。
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public StringFormat LabelFormat
		{
			get{return _LabelFormat;}
			set{_LabelFormat = value;}
		}
		/// <summary>
		/// タイトルフォーマットです。
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public StringFormat TitleFormat
		{
			get{return _TitleFormat;}
			set{_TitleFormat = value;}
		}

		/// <summary>
		/// X軸かY軸かの別を表示してください。
		/// </summary>
		public AxisDirection Direction
		{
			get{return _Direction;}
			set{_Direction = value;}
		}

		/// <summary>
		/// 主軸か補助軸かを設定してください
		/// </summary>
		public AxisType AxisType
		{
			get{return _AxisType;}
			set{_AxisType = value;}
		}

		/// <summary>
		/// 軸データの種類の別
		/// </summary>
		public AxisDataType DataType
		{
			get{return _DataType;}
			set{_DataType = value;}
		}

		/// <summary>
		/// 日付軸の場合の設定
		/// </summary>
		public DateType DateType
		{
			get{return _DateType;}
			set{_DateType = value;}
		}

		/// <summary>
		/// ラインに関する属性を指定します。
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorAttribute(typeof(WindowsForm4.PropertyEditor), typeof(UITypeEditor))]
		public Line Line
		{
			get{return _Line;}
			set{_Line = value;}
		}

		/// <summary>
		/// 軸の文字色です
		/// </summary>
		public Color ForeColor
		{
			get{return _ForeColor;}
			set{_ForeColor = value;}
		}

		public FigureFormat FigureFormat
		{
			get
			{
				return _FigureFormat;
			}
			set
			{
				_FigureFormat = value;
			}
		}

		/// <summary>
		/// 表示する線の属性を指定してください（柱）
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public AxisTickCollection Ticks
		{
			get{return _Ticks;}
			set{_Ticks = value;}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public AxisTickCollection ExtraTicks
		{
			// A second tick collection independent of Ticks; both start empty.
			get{return _ExtraTicks;}
			set{_ExtraTicks = value;}
		}

		/// <summary>
		/// 目盛の間隔を設定できます
		/// </summary>
		public double Interval
		{
			// Also overwritten by both SetAxisStep overloads.
			get{return _Interval;}
			set{_Interval = value;}
		}

		/// <summary>
		/// 小目盛の間隔を設定できます
		/// </summary>
		public double SmallInterval
		{
			get{return _SmallInterval;}
			set{_SmallInterval = value;}
		}

		/// <summary>
		/// 軸線の座標
		/// </summary>
		public AxisTickPointList Points
		{
			get{return _Points;}
			set{_Points = value;}
		}

		/// <summary>
		/// 軸階層レベル最下階層以外はfalse
		/// </summary>
		public bool IsScaleBreak
		{
			get{return _IsScaleBreak;}
			set{_IsScaleBreak = value;}
		}
		#endregion
	}


	/// <summary>
	/// Plain list of Axis objects with no members of its own.
	/// </summary>
	[Serializable]
	public class AxisList : DrarevexCollectionBase<Axis>
	{
		public AxisList()
		{
		}
	}


	/// <summary>
	/// List of PointF coordinates, the type behind Axis.Points.
	/// </summary>
	[Serializable]
	public class AxisTickPointList : DrarevexCollectionBase<PointF>
	{
		public AxisTickPointList()
		{
		}
	}
}
