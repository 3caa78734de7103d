/*
 * Defines the serializable settings objects that charts read when drawing: box plot statistics
 * with their outliers, background colors, a color map, column, culture, gantt, gauge, kagi, label,
 * line, organization chart node and point styles. They are property bags whose defaults come from
 * field initializers or constructors, several taken from a new Palette and from
 * Figures.DrarevexFontFamily. Objects nest, so BoxPlots owns a Column, Line, Label, OutlierList
 * and SeriesItemCollection, Outlier owns a Points, Column owns a Line and Gauge owns a Line, Grid
 * and Label. Line is the one type whose setter changes the value it is given, by clamping its
 * width.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Web.UI;
using System.Xml.Serialization;
using Drarevex.specialcharts;
using System.Collections.Generic;
	
namespace Drarevex
{
	#region "BoxPlot class"

    /// <summary>
    /// Carries display options for a box plot without any statistics; unlike BoxPlots it creates no
    /// Label objects, so both label properties are null until assigned.
    /// </summary>
    [Serializable]
    public class BoxPlotsAttributes
    {
        private bool _IsShowFigureText = false;
        private Label _OutlierPointLabel = null;
        private Label _Label = null;
        /// <summary>
        /// Starts at double.MinValue and MinPercentage at double.MaxValue, the reverse of the 0.75
        /// and 0.25 defaults in BoxPlots, so code reading these cannot treat them as fractions
        /// until they are set.
        /// </summary>
        private double _MaxPercentage = double.MinValue;
        private double _MinPercentage = double.MaxValue;

        public BoxPlotsAttributes()
        {
            
        }

        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        public bool IsShowFigureText
        {
            get { return _IsShowFigureText; }
            set { _IsShowFigureText = value; }
        }

        public Label OutlierPointLabel
        {
            get { return _OutlierPointLabel; }
            set { _OutlierPointLabel = value; }
        }

        public double MaxPercentage
        {
            get { return _MaxPercentage; }
            set { _MaxPercentage = value; }
        }

        public double MinPercentage
        {
            get { return _MinPercentage; }
            set { _MinPercentage = value; }
        }

    }

    /// <summary>
    /// Holds one box plot group: its raw items, the summary values and the drawing objects for the
    /// box, whiskers, outliers and label. The summary fields are plain storage; nothing in this
    /// class derives Q1, the median, Q3 or IQR from Items.
    /// </summary>
    [Serializable]
    public class BoxPlots
    {
        private string _GroupName;
        private bool _isShowAvg;
        private bool _IsShowFigureText = false;
        /// <summary>
        /// Sum, the quartiles, Avg and IQR start at zero, which cannot be told apart from a real
        /// zero result.
        /// </summary>
        private double _Sum;
        /// <summary>
        /// Max starts at double.MinValue and Min at double.MaxValue, so any finite value compares
        /// above Max and below Min; until set, the pair reads as an inverted, empty range.
        /// </summary>
        private double _Max = double.MinValue;
        private double _Min = double.MaxValue;
        private double _Q1;
        private double _Q2_Median;
        private double _Q3;
        private double _Avg;
        private double _IQR;
        private double _MaxPercentage = 0.75d; // Default is Q3 (25% ~ 75%)
        private double _MinPercentage = 0.25d;     // Default is Q1 (25% ~ 75%)
        private float _BoxWidth;
        private Color _BoxColor;
        private PointF _FigurePoint;
        private Column _Column;
        private Line _WhiskerLine;
        private OutlierList _Outliers;
        private Label _Label;
        private SeriesItemCollection _items;

        /// <summary>
        /// Creates every owned object up front so these properties are not null on a new instance.
        /// The whisker gets width 2, subject to the Figures.MaxLineWidth clamp in Line, and a
        /// dotted dash style, while its color stays Color.Empty as the Line constructor leaves it.
        /// </summary>
        public BoxPlots()
        {
            _items = new SeriesItemCollection();
            _Outliers = new OutlierList();
            _WhiskerLine = new Line();
            _WhiskerLine.LineWidth = 2f;
            _WhiskerLine.DashStyle = DashStyle.Dot;
            _FigurePoint = new PointF();
            _Label = new Label();
            _Column = new Column();
        }

        /// <summary>
        /// These attributes let ASP.NET persist the label as an inner element of the control markup
        /// and let the designer serialize its contents instead of replacing the object.
        /// </summary>
        [Bindable(true), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        public bool IsShowFigureText
        {
            get { return _IsShowFigureText; }
            set { _IsShowFigureText = value; }
        }

        public double MaxPercentage
        {
            get { return _MaxPercentage; }
            set { _MaxPercentage = value; }
        }

        public double MinPercentage
        {
            get { return _MinPercentage; }
            set { _MinPercentage = value; }
        }

        /// <summary>
        /// BoxWidth starts at zero and BoxColor at the default Color, so both are unset until
        /// assigned.
        /// </summary>
        public float BoxWidth
        {
            get { return _BoxWidth; }
            set { _BoxWidth = value; }
        }

        public Color BoxColor
        {
            get { return _BoxColor; }
            set { _BoxColor = value; }
        }

        /// <summary>
        /// FigurePoint starts at the origin, 0,0, from the new PointF() in the constructor.
        /// </summary>
        public PointF FigurePoint
        {
            get { return _FigurePoint; }
            set { _FigurePoint = value; }
        }

        [Bindable(true), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Column Column
        {
            get { return _Column; }
            set { _Column = value; }
        }


        /// <summary>
        /// Items holds the raw values of the group; assigning replaces the whole collection, and a
        /// null assignment is stored as given.
        /// </summary>
        [Bindable(true), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SeriesItemCollection Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

        public bool IsShowAvg
        {
            get { return _isShowAvg; }
            set { _isShowAvg = value; }
        }

        public double Sum
        {
            get { return _Sum; }
            set { _Sum = value; }
        }

        public double Max
        {
            get { return _Max; }
            set { _Max = value; }
        }

        public double Min
        {
            get { return _Min; }
            set { _Min = value; }
        }

        public double Q1
        {
            get { return _Q1; }
            set { _Q1 = value; }
        }

        public double Q2_Median
        {
            get { return _Q2_Median; }
            set { _Q2_Median = value; }
        }

        public double Q3
        {
            get { return _Q3; }
            set { _Q3 = value; }
        }

        public double Avg
        {
            get { return _Avg; }
            set { _Avg = value; }
        }

        public double IQR
        {
            get { return _IQR; }
            set { _IQR = value; }
        }

        /// <summary>
        /// ExpandableObjectConverter lets a property grid expand the whisker line into its own
        /// sub-properties.
        /// </summary>
        [Bindable(true), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Localizable(true), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Line WhiskerLine
        {
            get { return _WhiskerLine; }
            set { _WhiskerLine = value; }
        }

        /// <summary>
        /// Persisted the same way as WhiskerLine; the list is created empty in the constructor.
        /// </summary>
        [Bindable(true), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Localizable(true), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OutlierList Outliers
        {
            get { return _Outliers; }
            set { _Outliers = value; }
        }
    }

    /// <summary>
    /// A named, serializable collection of BoxPlots that adds nothing to DrarevexCollectionBase.
    /// </summary>
    [Serializable]
    public class BoxPlotList : DrarevexCollectionBase<BoxPlots>
    {
        public BoxPlotList()
        { }
    }

    /// <summary>
    /// Describes one outlier value and how to mark it on the plot: the text drawn, its font and
    /// color, a Points style and the drawn position in FigurPoint.
    /// </summary>
    [Serializable]
    public class Outlier
    {
        private double _Value;
        /// <summary>
        /// Points and Font are both created in the constructor, so a new Outlier has non-null
        /// values for them; FigurPoint starts at 0,0.
        /// </summary>
        private Points _Points;
        private PointF _FigurPoint;
        private Font _Font;
        /// <summary>
        /// By default the point is drawn as an asterisk in black, using a 9 pt font of
        /// Figures.DrarevexFontFamily.
        /// </summary>
        private string _PointText = "*";
        private Color _ForeColor = Color.Black;

        public Outlier()
        {
            _Points = new Points();
            _Font = new Font(Figures.DrarevexFontFamily, 9f, FontStyle.Regular);
        }

        public PointF FigurPoint
        {
            get { return _FigurPoint; }
            set { _FigurPoint = value; }
        }

        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }

        public string PointText
        {
            get { return _PointText; }
            set { _PointText = value; }
        }

        public double Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        [Bindable(true), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Localizable(true), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Points Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
    }

    /// <summary>
    /// Named collection of Outlier objects, adding nothing to the base class.
    /// </summary>
    [Serializable]
    public class OutlierList : DrarevexCollectionBase<Outlier>
    {
        public OutlierList()
        { }
    }
    #endregion

    #region "ChartDesigner Class"

    /// <summary>
    /// Holds chart background settings; its three colors are copied from a new Palette at
    /// construction, and Color is a struct, so changing one here does not affect any palette.
    /// </summary>
    [Serializable]
    public class ChartDesigner
    {
        /// <summary>
        /// These new Color() initializers are overwritten by the constructor before any caller can
        /// read them.
        /// </summary>
        Color _BackColor = new Color();
        Color _InnerBackColor = new Color();
        Color _BackLineColor = new Color();
        /// <summary>
        /// Border and gradation are both on by default.
        /// </summary>
        bool _IsShowBorder = true;
        bool _IsGradation = true;

        public ChartDesigner()
        {
            // A new Palette is built on each construction only to read its three default colors.
            Palette p = new Palette();
            _BackColor = p.DefaultBackColor;
            _InnerBackColor = p.DefaultInnerBackColor;
            _BackLineColor = p.DefualtBackLineColor;
        }

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        public Color InnerBackColor
        {
            get { return _InnerBackColor; }
            set { _InnerBackColor = value; }
        }

        public bool IsShowBorder
        {
            get { return _IsShowBorder; }
            set { _IsShowBorder = value; }
        }

        public bool IsGradation
        {
            get { return _IsGradation; }
            set { _IsGradation = value; }
        }

        public Color BackLineColor
        {
            get { return _BackLineColor; }
            set { _BackLineColor = value; }
        }
    }
    #endregion

    #region "ColorMap Class"

    /// <summary>
    /// Stores settings for mapping values to colors: an integer range, a flag for automatic colors,
    /// two sorted color tables and an optional color array. Nothing here performs the mapping; the
    /// class only keeps the settings.
    /// </summary>
    [Serializable]
    public class ColorMap
    {
        /// <summary>
        /// The range defaults to 0 through 100; the setters accept any ints, including a minimum
        /// above the maximum.
        /// </summary>
        private int _MinColorValue;   
        private int _MaxColorValue = 100;
        private bool _isAutoColorSet = true;
        /// <summary>
        /// Both tables are created empty in the constructor and kept in ascending key order;
        /// SortedList throws ArgumentException when a key already present is added again, so each
        /// key maps to only one color.
        /// </summary>
        private SortedList<double, Color> colorSet;
        private SortedList<int, Color> colorSet2;
        /// <summary>
        /// Stays null until assigned, unlike the two sorted lists.
        /// </summary>
        private Color[] colorSetArray;
        private int _DecimalPoint;

        public ColorMap()
        {
            colorSet = new SortedList<double, Color>();
            colorSet2 = new SortedList<int, Color>();
        }

        public int MaxColorValue
        {
            get { return _MaxColorValue; }
            set { _MaxColorValue = value; }
        }

        public int MinColorValue
        {
            get { return _MinColorValue; }
            set { _MinColorValue = value; }
        }

        public bool IsAutoColorSet
        {
            get { return _isAutoColorSet; }
            set { _isAutoColorSet = value; }
        }

        /// <summary>
        /// The setters store the caller's list object itself, so later changes through either
        /// reference show in both, and null is stored as given.
        /// </summary>
        public SortedList<double, Color> ColorSet
        {
            get { return colorSet; }
            set { colorSet = value; }
        }

        public SortedList<int, Color> ColorSet2
        {
            get { return colorSet2; }
            set { colorSet2 = value; }
        }

        public Color[] ColorSetArray
        {
            get { return colorSetArray; }
            set { colorSetArray = value; }
        }

        public int DecimalPoint
        {
            get { return _DecimalPoint; }
            set { _DecimalPoint = value; }
        }
    }
    #endregion

    #region "Column Class"
    /// <summary>
    /// Holds drawing settings for a column: its outline Line, width and width mode, area design and
    /// an optional image path.
    /// </summary>
    [Serializable]
    public class Column
    {
        private AreaDesignType _DesignType;
        private Line _Line;
        private string _ImagesBarPath;
        /// <summary>
        /// 막대의 폭을 결정한다.
        /// </summary>
        private float _Width;
        private ColumnWidthType _WidthType = ColumnWidthType.Dynamic;

        /// <summary>
        /// The outline line keeps Color.Empty, which the Line constructor already sets; Width
        /// starts at zero, WidthType at Dynamic and ImagesBarPath at null.
        /// </summary>
        public Column()
        {
            _Line = new Line();
            _Line.LineColor = Color.Empty;
        }

        /// <summary>
        /// 라인을 가져오거나 설정
        /// </summary>
        [Bindable(true), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Localizable(true), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Line Line
        {
            get { return _Line; }
            set { _Line = value; }
        }

        /// <summary>
        /// 기둥형 차트의 가로폭
        /// </summary>
        public float Width
		{
			get{ return _Width; }
			set{ _Width = value; }
		}

        public ColumnWidthType WidthType
		{
			get { return _WidthType; }
			set { _WidthType = value; }
		}

        public AreaDesignType DesignType
        {
            get { return _DesignType; }
            set { _DesignType = value; }
        }

        public string ImagesBarPath
        {
            get { return _ImagesBarPath; }
            set { _ImagesBarPath = value; }
        }
	}
    #endregion

    #region "CultureInfo Class"
    /// <summary>
    /// This type shadows System.Globalization.CultureInfo inside namespace Drarevex. Code here that
    /// needs the framework type must use its full name.
    /// </summary>
    [Serializable]
    public class CultureInfo
    {
        private string _Name;

        /// <summary>
        /// Defaults the name to ko-KR; the class only stores this string and does not check that it
        /// names a real culture.
        /// </summary>
        public CultureInfo()
        {
            _Name = "ko-KR";
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }
    #endregion

    #region "Gantt Class"
    /// <summary>
    /// Holds gantt settings: a suffix string that starts empty rather than null, and a DateType
    /// that starts at the enum's zero value.
    /// </summary>
    [Serializable]
    public class Gantt
    {
        private string _suffix;
        private DateType _DateType;

        public Gantt()
        {
            _suffix = "";
        }
        public string Suffix
        {
            get { return _suffix; }
            set { _suffix = value; }
        }

        public DateType DateType
        {
            get { return _DateType; }
            set { _DateType = value; }
        }
    }
    #endregion

    #region "Gauge Class"
    /// <summary>
    /// Gathers the appearance settings of the gauge charts; the constructor fills most fields with
    /// concrete defaults, while the flags and the background image keep their field initializers or
    /// type defaults.
    /// </summary>
    [Serializable]
	public class Gauge
	{
        private GaugeType _GaugeType;
        private ShapeType _ShapeType;                   //Gauge2의 그리기 타입
        private ShapeType2 _ShapeType2;                 //Gauge2의 그리기 타입
        private ArrowType _ArrowType;                   //화살표의 타입
        private Line _ArrowLine;                        //화살표(라인타입)
        private Color _BackColor;                       //전체 차트 바탕색
        private Color _BackColor2;                      //게이지 바깥 원의 바탕색
        private Color _InnerBackColor;                  //게이지 바탕색
        private Color _BorderColor;                     //테두리 경계선 색상
        private Color _ArrowColor;                      //화살표 색상
        private Color _TickColor;                       //눈금선 색(1,2Line)
        private Color _ForeColor;                       //글자색
        private Grid _Grid;
        private Font _Font;                             //눈금자의 폰트        
        private Bitmap _Gauge2BackgroundImage;          //Gauge2일때의 바탕 이미지
        private Label _Label;
        private float _Margin;                          //게이지 내부 원의 여백 (Default : 10)
        /// <summary>
        /// Nothing here limits the value, so zero or negative counts are stored as given.
        /// </summary>
        private int _SmallTickCount = 5;                //Grid안의 작은 눈금의 단계 
        private bool _IsFillGrid = true;                //Grid 내부를 색상으로 채울건지를 결정
        private bool _IsShowSmallTick = true;        //Grid안에 작은 눈금을 그릴지를 결정
        /// <summary>
        /// IsShowBorderLine is the one flag that starts false, and the background image stays null
        /// until assigned.
        /// </summary>
        private bool _IsShowBorderLine;                 //게이지의 가장 바깥쪽 테두리약간 보여줌

		public Gauge()
		{
			_GaugeType = GaugeType.Vertical;
            _ShapeType = ShapeType.Default;
            _ShapeType2 = ShapeType2.Gauge1;
            _ArrowType = ArrowType.Line;
            // The arrow line gets width 4, clamped like any Line to Figures.MaxLineWidth, and red
            // at alpha 250 of 255, almost opaque, replacing the Color.Empty set by the Line
            // constructor.
            _ArrowLine = new Line();
            _ArrowLine.LineWidth = 4f;
            _ArrowLine.LineColor = Color.FromArgb(250, Color.Red);
            // ForeColor stays Color.Empty, and BorderColor below is black at alpha 150 of 255, so
            // the border blends partly with what lies under it.
            _ForeColor = Color.Empty;
            _BackColor = Color.White;
            _BackColor2 = Color.LightGray;
            _InnerBackColor = Color.LightGray;
            _BorderColor = Color.FromArgb(150, Color.Black);
            _ArrowColor = Color.Red;
            _TickColor = Color.Black;
            _Grid = new Grid();
		    // The scale font is 8 pt bold in Figures.DrarevexFontFamily; each Gauge creates its
		    // own Font object.
		    _Font = new Font(Figures.DrarevexFontFamily, 8f, FontStyle.Bold);
            _Margin = 10f;
            _Label = new Label();
        }

        /// <summary>
        /// Label and Grid persist as inner markup elements and expand into sub-properties in a
        /// property grid.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        /// <summary>
        /// 글자색
        /// </summary>
        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }

        /// <summary>
        /// Grid안에 작은 눈금을 그릴지를 결정한다.
        /// </summary>
        public bool IsShowSmallTick
        {
            get { return _IsShowSmallTick; }
            set { _IsShowSmallTick = value; }
        }

        public Line ArrowLine
        {
            get { return _ArrowLine; }
            set { _ArrowLine = value; }
        }

        public ArrowType ArrowType
        {
            get { return _ArrowType; }
            set { _ArrowType = value; }
        }
        /// <summary>
        /// 화살표의 색상을 결정
        /// </summary>
        public Color ArrowColor
        {
            get { return _ArrowColor; }
            set { _ArrowColor = value; }
        }


        /// <summary>
        /// 눈금선 색(1,2Line)
        /// </summary>
        public Color TickColor
        {
            get { return _TickColor; }
            set { _TickColor = value; }
        }

        /// <summary>
        /// Grid의 안에 있는 작은 눈금을 그리는 단계
        /// </summary>
        public int SmallTickCount
        {
            get { return _SmallTickCount; }
            set { _SmallTickCount = value; }
        }

        /// <summary>
        /// 테두리 경계선 색상을 결정합니다.
        /// </summary>
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }
        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        public bool IsFillGrid
        {
            get { return _IsFillGrid; }
            set { _IsFillGrid = value; }
        }

        public bool IsShowBorderLine
        {
            get { return _IsShowBorderLine; }
            set { _IsShowBorderLine = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Grid Grid
        {
            get { return _Grid; }
            set { _Grid = value; }
        }

        /// <summary>
        /// The setter stores any float, zero or negative included.
        /// </summary>
        public float Margin
        {
            get { return _Margin; }
            set { _Margin = value; }
        }

        /// <summary>
        /// 전체 차트 바탕색
        /// </summary>
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }
        /// <summary>
        /// 게이지 바깥 원의 바탕색
        /// </summary>
        public Color BackColor2
        {
            get { return _BackColor2; }
            set { _BackColor2 = value; }
        }

        /// <summary>
        /// 게이지 바탕색
        /// </summary>
        public Color InnerBackColor
        {
            get { return _InnerBackColor; }
            set { _InnerBackColor = value; }
        }

        public GaugeType GaugeType
        {
            get { return _GaugeType; }
            set { _GaugeType = value; }
        }

        public ShapeType ShapeType
        {
            get { return _ShapeType; }
            set { _ShapeType = value; }
        }

        public ShapeType2 ShapeType2
        {
            get { return _ShapeType2; }
            set { _ShapeType2 = value; }
        }

        public Bitmap Gauge2BackgroundImage
        {
            get { return _Gauge2BackgroundImage; }
            set { _Gauge2BackgroundImage = value; }
        }
	}
    #endregion

    #region "Kagi Class"
    /// <summary>
    /// Kagi, Step 클래스 
    /// </summary>
    [Serializable]
    public class Kagi
	{
		/// <summary>
		/// KagiType is the only setting and starts at the enum's zero value; the empty constructor
		/// sets nothing.
		/// </summary>
		private KagiType _KagiType;

		public Kagi()
		{

		}

		public KagiType KagiType
		{
			set{ _KagiType = value; }
			get{ return _KagiType; }
		}
	}
    #endregion

    #region "Label Class"
    /// <summary>
    /// 라벨관련 클래스
    /// </summary>
    [Serializable]
    public class Label
    {
        /// <summary>
        /// Text, font and color of a label; both constructors read the pen color from a new Palette
        /// and give each label its own 8 pt regular Font in Figures.DrarevexFontFamily.
        /// </summary>
        private string _Text;
        private Font _Font;
        private Color _ForeColor;

        public Label()
        {
            Palette p = new Palette();
            this.Text = string.Empty;
            this.ForeColor = p.DefaultPenColor;
            this.Font = new Font(Figures.DrarevexFontFamily, 8f, FontStyle.Regular);
        }
        /// <summary>
        /// Sets Text to empty and then to the argument, so passing null leaves Text null, unlike
        /// the parameterless constructor.
        /// </summary>
        public Label(string Text)
        {
            Palette p = new Palette();
            this.Text = string.Empty;
            this.ForeColor = p.DefaultPenColor;
            this.Font = new Font(Figures.DrarevexFontFamily, 8f, FontStyle.Regular);
            this.Text = Text;
        }

        public string Text
        {
            set { _Text = value; }
            get { return _Text; }
        }
        public Font Font
        {
            set { _Font = value; }
            get { return _Font; }
        }
        public Color ForeColor
        {
            set { _ForeColor = value; }
            get { return _ForeColor; }
        }
    }

    /// <summary>
    /// Named collection of Label objects, adding nothing to the base class.
    /// </summary>
    [Serializable]
    public class LabelList : DrarevexCollectionBase<Label>
    {
        public LabelList()
        { }
    }
    #endregion

    #region "Line Class"
    /// <summary>
    /// Line와 Curve, 평균선 등의 색생 및 형태를 결정한다.
    /// </summary>
    [Serializable]
    public class Line
	{
        /// <summary>
        /// Defaults for every new Line: no area colors (null), DashStyle at its zero value Solid,
        /// width 1, both caps NoAnchor and a round dash cap.
        /// </summary>
        private Color[] _LineAreaColor;
        private DashStyle _DashStyle;
        private AreaDesignType _AreaDesignType;
        private float _LineWidth = 1.0f;
        /// <summary>
        /// The Red initializer never shows: the constructor replaces it with Color.Empty, so a new
        /// Line has no color until one is set.
        /// </summary>
        private Color _LineColor = Color.Red;
        private LineCap _StartCap = LineCap.NoAnchor;
        private LineCap _EndCap = LineCap.NoAnchor;
        private DashCap _DashCap = DashCap.Round;

        public Line()
        {
            this._LineColor = Color.Empty;
        }

		/// <summary>
		///  Line의 굵기를 결정한다.
		/// </summary>
		public float LineWidth
		{
			get
			{
				return _LineWidth; 
			}
			// Stores the value, then caps it at Figures.MaxLineWidth; only the upper bound is
			// checked, so zero or negative widths pass. Example: setting 4 keeps 4 when the
			// maximum is at least 4; otherwise the maximum is stored.
			set
			{
                _LineWidth = value;
                if (_LineWidth > Figures.MaxLineWidth)
                {
                    _LineWidth = Figures.MaxLineWidth;
                }
			}
		}


		/// <summary>
		///  그래프의 선 Line의 색깔을 결정한다.		
		/// </summary>
		public Color LineColor
		{
			get{ return _LineColor; }
			set{ _LineColor = value; }
		}

        /// <summary>
        ///  값에 따라 차등적으로 표시해주는 라인이나 면의 색상을 지정합니다.		
        ///  colorBar와는 다릅니다.
        /// </summary>
        public Color[] LineAreaColors
        {
            // Returns the stored array itself, so changes a caller makes to its elements show in
            // this Line.
            get { return _LineAreaColor; }
            set { _LineAreaColor = value; }
        }


		/// <summary>
		///  Line의 시작부분의 모양을 결정한다.		
		/// </summary>
		public LineCap StartCap
		{
			get{ return _StartCap; }
			set{ _StartCap = value; }
		}

		
		/// <summary>
		///  Line의 끝부분의 모양을 결정한다.		
		/// </summary>
		public LineCap EndCap
		{
			get{ return _EndCap; }
			set{ _EndCap = value; }
		}


		/// <summary>
		///  Line의 양식을 결정한다. ( Dot, DashDot.Etc )
		/// </summary>
		public DashStyle DashStyle
        {
            get { return _DashStyle; }
            set { _DashStyle = value; }
        }


		public DashCap DashCap
		{
			get{ return _DashCap; }
			set{ _DashCap = value; }
		}

        public AreaDesignType AreaDesignType
        {
            get { return _AreaDesignType; }
            set { _AreaDesignType = value; }
        }

    }
    #endregion

    /// <summary>
    /// Describes one node of an organization chart with its text, fonts, colors, location, size and
    /// picture. Unlike the other types in this file it is not marked [Serializable].
    /// </summary>
    public class OrganizationElement
    {
        private string _AccessKey;
        private string _Name;
        private Font _NameFont;
        private string _Position;
        private string _Memo;
        private Font _MemoFont;
        private string _GroupName;
        private OrganizationType _Type = OrganizationType.Employee;
        /// <summary>
        /// Step and Parent start at -1 and stay there unless a constructor or setter assigns them;
        /// Type starts as Employee.
        /// </summary>
        private int _Step = -1;
        private int _Parent = -1;
        private Color _TitleForeColor = Color.Black;
        private Color _ForeColor = Color.Black;
        private Color _BackColor;
        private Color _OutLineColor = Color.Black;
        private PointF _Location;
        private SizeF _Size;
        private Image _Picture;
        private bool _isImageView;
        private bool _isAutoSize;

        /// <summary>
        /// Only this constructor creates the name and memo fonts, 10 pt bold and 9 pt regular in
        /// the 굴림 family; the other constructors leave NameFont and MemoFont null.
        /// </summary>
        public OrganizationElement()
        {
            _NameFont = new Font("굴림", 10f, FontStyle.Bold);
            _MemoFont = new Font("굴림", 9f, FontStyle.Regular);
        }
        /// <summary>
        /// Sets only the name, so Parent stays -1.
        /// </summary>
        public OrganizationElement(string OrganizationName)
        {
            _Name = OrganizationName;
        }

        public OrganizationElement(string OrganizationName, int Parent)
        {
            _Name = OrganizationName;
            _Parent = Parent;
        }
        /// <summary>
        /// Sets name, parent and picture, keeping the given Image reference; IsImageView still
        /// starts false, and Picture is null for every other constructor.
        /// </summary>
        public OrganizationElement(string OrganizationName, int Parent, Image Picture)
        {
            _Name = OrganizationName;
            _Parent = Parent;
            _Picture = Picture;
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        public int Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }
        public Image Picture
        {
            get { return _Picture; }
            set { _Picture = value; }
        }
        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        public int Step
        {
            get { return _Step; }
            set { _Step = value; }
        }
        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }
        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }
        public Color OutLineColor
        {
            get { return _OutLineColor; }
            set { _OutLineColor = value; }
        }
        public string AccessKey
        {
            get { return _AccessKey; }
            set { _AccessKey = value; }
        }
        public PointF Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
        public SizeF Size
        {
            get { return _Size; }
            set { _Size = value; }
        }
        public Font NameFont
        {
            get { return _NameFont; }
            set { _NameFont = value; }
        }
        public Font MemoFont
        {
            get { return _MemoFont; }
            set { _MemoFont = value; }
        }
        /// <summary>
        /// 조직의 Title 색상
        /// </summary>
        public Color TitleForeColor
        {
            get { return _TitleForeColor; }
            set { _TitleForeColor = value; }
        }
        public bool IsImageView
        {
            get { return _isImageView; }
            set { _isImageView = value; }
        }
        public bool IsAutoSize
        {
            get { return _isAutoSize; }
            set { _isAutoSize = value; }
        }
        public OrganizationType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
    }

    #region "Points Class"
    /// <summary>
    /// 라인이나 차트위의 값포인트를 그리는 방법을 결정한다.
    /// </summary>
    [Serializable]
    public class Points
{
        /// <summary>
        /// Point marker defaults: the string marker is an asterisk, the type is FillCircle,
        /// PointImage is null and Width is zero.
        /// </summary>
        private string _StringPoint = "*";
        private PointType _PointType = PointType.FillCircle;
        private string _PointImage;
        private Color _Color;
        private float _Width;

        public Points()
        {
            // Both constructors set Color.Empty, so a new Points has no explicit color; the second
            // one also replaces the FillCircle default with the given type.
            this.Color = Color.Empty;
        }
        public Points(PointType pointtype)
        {
            this.Color = Color.Empty;
            this.PointType = pointtype;
        }

        public string StringPoint
        {
            get { return _StringPoint; }
            set { _StringPoint = value; }
        }
        /// <summary>
        /// 그래프의 Point을 결정한다.
        /// </summary>
        public PointType PointType
        {
            get { return _PointType; }
            set { _PointType = value; }
        }
        public string PointImage
        {
            get
            {
                return _PointImage;
            }
            set
            {
                _PointImage = value;
            }
        }

        /// <summary>
        /// 그래프의 Point색상을 결정한다.
        /// </summary>
        public Color Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        /// <summary>
        /// 그래프의 Point너비를 결정한다.
        /// </summary>
        public float Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
    }
    #endregion
}
