/*
 * Holds the settings of one chart series: its items collection, sub-objects for drawing (line,
 * column, points, label, gauge, error bar line and points, arrow line, box plot list and
 * attributes), and its colours, types and flags. Most members are plain field accessors with no
 * checks, so null or out-of-range values are stored as given. Only two setters do more. ChartType
 * raises ChartTypeChanged, and Transparency stores 255 minus the value it is given and then raises
 * ChartTransParentChanged. The constructor fills in most sub-objects, so they are not null at
 * first; Kagi is not created and stays null until it is assigned.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Drarevex
{
    /// <summary>
    /// Series에 대한 요약 설명입니다.
    /// </summary>
    [Serializable()]
    [System.Web.UI.ParseChildren(true, "items"), System.Web.UI.PersistChildren(false)]
    public class Series : ILegendEntry
    {
        #region Event
        /// <summary>
        /// Backing delegate for the ChartTypeChanged event. It is null while nothing is subscribed,
        /// which is why OnChartTypeChanged checks it before calling it.
        /// </summary>
        EventHandler _ChartTypeChanged;
        /// <summary>
        /// 차트 종류가 변경될때 발생합니다.
        /// </summary>
        [Browsable(true), Description("차트 종류가 변경될때 발생합니다."), Category("ElvoLio Event")]
        public event EventHandler ChartTypeChanged
        {
            // Delegate addition appends the handler. Adding the same handler twice makes it run
            // twice for each change.
            add
            {
                _ChartTypeChanged += value;
            }
            // Delegate removal takes out the last matching handler. Removing a handler that was
            // never added leaves the list unchanged.
            remove
            {
                _ChartTypeChanged -= value;
            }
        }
        /// <summary>
        /// 차트 종류가 변경될때 발생하는 이메세지입니다.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnChartTypeChanged(EventArgs e)
        {
            // With no subscribers the delegate is null, and calling it would throw, so the call is
            // skipped.
            if (_ChartTypeChanged != null)
            {
                // Handlers run at once on the calling thread, so the ChartType setter does not
                // return until all of them have finished. The sender is this series.
                _ChartTypeChanged(this, e);
            }

        }
        /// <summary>
        /// Backing delegate for ChartTransParentChanged. It is null until the first handler is
        /// added, like _ChartTypeChanged.
        /// </summary>
        EventHandler _ChartTransParentChanged;
        /// <summary>
        /// 차트 투명도가 변경될때 발생합니다.
        /// </summary>
        [Browsable(true), Description("차트 투명도가 변경될때 발생합니다."), Category("ElvoLio Event")]
        public event EventHandler ChartTransParentChanged
        {
            // Appends the handler to the delegate list; a duplicate add means a duplicate call.
            add
            {
                _ChartTransParentChanged += value;
            }
            // Removes the last matching handler; a handler that is not present is ignored.
            remove
            {
                _ChartTransParentChanged -= value;
            }
        }
        /// <summary>
        /// 차트 투명도가 변경될때 발생하는 이벤트핸들러입니다.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnChartTransParentChanged(EventArgs e)
        {
            // Skips the call when no handler is subscribed, since the delegate is then null.
            if (_ChartTransParentChanged != null)
            {
                // Runs during the Transparency setter, after the stored value has already been
                // inverted.
                _ChartTransParentChanged(this, e);
            }
        }
        #endregion

        #region 변수 및 생성자

        /// <summary>
        /// Not set by the constructor, so it stays Color.Empty until assigned.
        /// </summary>
        Color _SeriesColor;
        Drarevex.Label _Label;
        /// <summary>
        /// Stays None after construction; the constructor does not assign ChartType, so
        /// ChartTypeChanged is not raised when a series is created.
        /// </summary>
        ChartType _chartType = Drarevex.ChartType.None;
        /// <summary>
        /// Created in the constructor through the items setter, so a new series starts with an
        /// empty, non-null collection.
        /// </summary>
        SeriesItemCollection _items;
        Line _line;
        Line _ArrowLine;
        Column _column;
        Drarevex.Points _Points;
        Gauge _Gauge;
        /// <summary>
        /// Unlike the other sub-objects, this one is never created here, so Kagi is null until a
        /// caller assigns it.
        /// </summary>
        Kagi _Kagi;
        UnAxisFactors _UnAxisFactor;
        /// <summary>
        /// The default flag is DisplayFormatControl rather than no flags at all.
        /// </summary>
        StringFormatFlags _FigureStringFormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;
        FigureTextLocation _FigureTextLocation = Drarevex.FigureTextLocation.Default;
        RadarPointType _RadarType = Drarevex.RadarPointType.Line;
        AreaType _AreaType = Drarevex.AreaType.None;
        LineNullType _LineNullType = Drarevex.LineNullType.Default;
        ErrorBarType _ErrorBarType = Drarevex.ErrorBarType.StandardError;
        ColumnRangeType _ColumnRangeType = Drarevex.ColumnRangeType.Default;
        string _Name;
        string _Description;
        /// <summary>
        /// Color.Empty until set, so it can be told apart from any colour that was chosen on
        /// purpose.
        /// </summary>
        Color _LineNullColor = Color.Empty;
        Color _ForeColor = Color.Black;
        Color _SeriesPlusCandleColor = Color.FromArgb(255, 103, 57);
        Color _SeriesMinusCandleColor = Color.FromArgb(51, 184, 245);
        Color _SeriesDojiCandleColor = Color.Black;
        bool _LegendVisible = true;
        bool _IsLineShadowEffect = true;
        bool _Visible = true;
        /// <summary>
        /// Nothing in this class works this value out from the items; it holds only what a caller
        /// sets.
        /// </summary>
        bool _HasNanData = false;
        bool _IsShowAllFigureText = false;
        /// <summary>
        /// Defaults to 0 because the field is not initialised.
        /// </summary>
        int _AxisIndex;
        /// <summary>
        /// Starts at int.MinValue, well below the 0..255 result that setting any value from 0 to
        /// 255 gives, so a series whose Transparency was never set keeps a value unlike any set
        /// one.
        /// </summary>
        int _Transparency = int.MinValue;
        /// <summary>
        /// Defaults to 5; nothing here limits its range.
        /// </summary>
        double _ErrorPercentage = 5;
        /// <summary>
        /// NaN until set. Every comparison with NaN is false, so testing for this default needs
        /// float.IsNaN rather than ==.
        /// </summary>
        float _ErrorOffset = float.NaN;
        Points _ErrorBarPoint;
        Line _ErrorLine;
        BoxPlotList _BoxPlotList;
        BoxPlotsAttributes _BoxPlotsAttributes;

        /// <summary>
        /// DrarevexSharpChart.Series 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        public Series()
        {
            // Each new series is named "Series". Names are therefore not unique unless callers
            // change them.
            this.Name = "Series";
            // Line, Column, items, Label, UnAxisFactor and Points are assigned through their plain
            // setters, which raise no events.
            this.Line = new Line();
            this.Column = new Column();
            this.items = new SeriesItemCollection();
            this.Label = new Label();
            this.UnAxisFactor = new UnAxisFactors();
            // Point markers default to filled circles with a width of 1.
            this.Points = new Drarevex.Points(PointType.FillCircle);
            this.Points.Width = 1.0f;
            this._Gauge = new Gauge();
            // Error bar points get a width of 0 in place of their own default.
            this._ErrorBarPoint = new Points();
            this._ErrorBarPoint.Width = 0.0f;
            // The error bar line is given an explicit black colour.
            this._ErrorLine = new Line();
            this._ErrorLine.LineColor = Color.Black;
            // The arrow line is black and ends in an ArrowAnchor cap, so a series draws arrowheads
            // by default without any more setup.
            this._ArrowLine = new Line();
            this._ArrowLine.LineColor = Color.Black;
            this._ArrowLine.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            // Box plot containers exist from the start, so callers can add to BoxPlotList without
            // creating it first.
            this._BoxPlotList = new BoxPlotList();
            this._BoxPlotsAttributes = new BoxPlotsAttributes();
        }
        #endregion

        #region 프라퍼티

        /// <summary>
        /// 이 계열의 Figure를 모두 표시할것인지 가져오거나 설정합니다.
        /// </summary>
        public bool IsShowAllFigureText
        {
            get
            {
                return this._IsShowAllFigureText;
            }
            set
            {
                this._IsShowAllFigureText = value;
            }
        }
        /// <summary>
        /// BoxPlot 정의를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BoxPlotList BoxPlotList
        {
            get
            {
                return this._BoxPlotList;
            }
            set
            {
                this._BoxPlotList = value;
            }
        }

        /// <summary>
        /// BoxPlot 속성 객체를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BoxPlotsAttributes BoxPlotsAttributes
        {
            get
            {
                return this._BoxPlotsAttributes;
            }
            set
            {
                this._BoxPlotsAttributes = value;
            }
        }
        /// <summary>
        /// 계열 설명을 가져오거나 설정합니다.
        /// </summary>
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }
        /// <summary>
        /// Column Range Type을 가져오거나 설정합니다.
        /// </summary>
        public ColumnRangeType ColumnRangeType
        {
            get
            {
                return this._ColumnRangeType;
            }
            set
            {
                this._ColumnRangeType = value;
            }
        }
        /// <summary>
        /// 에러 바의 퍼센티지를 가져오거나 설정합니다.
        /// </summary>
        public double ErrorPercentage
        {
            get
            {
                return this._ErrorPercentage;
            }
            set
            {
                this._ErrorPercentage = value;
            }
        }

        /// <summary>
        /// 에러 바의 타입을 가져오거나 설정합니다.
        /// </summary>
        public ErrorBarType ErrorBarType
        {
            get
            {
                return this._ErrorBarType;
            }
            set
            {
                this._ErrorBarType = value;
            }
        }

        /// <summary>
        /// 에러 바 Line을 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Line ErrorLine
        {
            get
            {
                return this._ErrorLine;
            }
            set
            {
                this._ErrorLine = value;
            }
        }

        /// <summary>
        /// 에러 바 Point를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Points ErrorBarPoint
        {
            get
            {
                return this._ErrorBarPoint;
            }
            set
            {
                this._ErrorBarPoint = value;
            }
        }

        /// <summary>
        /// Error Bar 간격을 가져오거나 설정합니다.
        /// </summary>
        public float ErrorOffset
        {
            get
            {
                return this._ErrorOffset;
            }
            set
            {
                this._ErrorOffset = value;
            }
        }
        /// <summary>
        /// NaN 데이터가 존재하는지 가져오거나 설정합니다.
        /// </summary>
        public bool HasNanData
        {
            get
            {
                return this._HasNanData;
            }
            set
            {
                this._HasNanData = value;
            }
        }

        /// <summary>
        /// 계열의 보이는 상태를 가져오거나 설정합니다.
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
        /// Candlestick Chart에서 시,종가 차이가 없을때 보여지는 색상을 가져오거나 설정합니다.
        /// </summary>
        public Color SeriesDojiCandleColor
        {
            get
            {
                return this._SeriesDojiCandleColor;
            }
            set
            {
                this._SeriesDojiCandleColor = value;
            }
        }
        /// <summary>
        /// Candlestick Chart에서 P 상태일때 보여지는 색상을 가져오거나 설정합니다.
        /// </summary>
        public Color SeriesPlusCandleColor
        {
            get
            {
                return this._SeriesPlusCandleColor;
            }
            set
            {
                this._SeriesPlusCandleColor = value;
            }
        }
        /// <summary>
        /// Candlestick Chart에서 M 상태일때 보여지는 색상을 가져오거나 설정합니다.
        /// </summary>
        public Color SeriesMinusCandleColor
        {
            get
            {
                return this._SeriesMinusCandleColor;
            }
            set
            {
                this._SeriesMinusCandleColor = value;
            }
        }
        /// <summary>
        /// Kagi를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Kagi Kagi
        {
            get
            {
                return this._Kagi;
            }
            set
            {
                this._Kagi = value;
            }
        }
        /// <summary>
        /// 화살표 표시되는 선을 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Line ArrowLine
        {
            get
            {
                return this._ArrowLine;
            }
            set
            {
                this._ArrowLine = value;
            }
        }
        /// <summary>
        /// 계열의 라인 쉐도우 여부를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public bool IsLineShadowEffect
        {
            get
            {
                return this._IsLineShadowEffect;
            }
            set
            {
                this._IsLineShadowEffect = value;
            }
        }
        /// <summary>
        /// Line의 Null 타입을 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LineNullType LineNullType
        {
            get
            {
                return this._LineNullType;
            }
            set
            {
                this._LineNullType = value;
            }
        }
        /// <summary>
        /// Area가 채워지는 방향을 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AreaType AreaType
        {
            get
            {
                return this._AreaType;
            }
            set
            {
                this._AreaType = value;
            }
        }

        /// <summary>
        /// 이 계열의 축 인덱스를 가져오거나 설정합니다.
        /// </summary>
        public int AxisIndex
        {
            get
            {
                return this._AxisIndex;
            }
            set
            {
                this._AxisIndex = value;
            }
        }
        /// <summary>
        /// 레이다 포인트의 타입을 가져오거나 설정합니다.
        /// </summary>
        public RadarPointType RadarType
        {
            get
            {
                return this._RadarType;
            }
            set
            {
                this._RadarType = value;
            }
        }

        /// <summary>
        /// 차트 색상 투명도를 가져오거나 설정합니다. 
        /// </summary>
        /// <remarks> 값이 클수록 진하게 표현됩니다..</remarks>
        public int Transparency
        {
            get
            {
                return this._Transparency;
            }
            set
            {
                this._Transparency = value;

                // The stored value is inverted, not copied. For example, setting 200 stores 55 and
                // the getter then returns 55, and setting 0 stores 255. Nothing clamps the input,
                // so setting 300 stores -45. Because the getter returns the inverted value,
                // running series.Transparency = series.Transparency flips the value each time (55
                // becomes 200).
                this._Transparency = 255 - this._Transparency;

                // Raised on every set, even when the value has not changed, and only after the
                // field is updated, so handlers that read Transparency see the inverted value.
                this.OnChartTransParentChanged(new EventArgs());
            }
        }
        /// <summary>
        /// 차트의 이름을 가져오거나 설정합니다.
        /// </summary>
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }
        /// <summary>
        /// 라인,영역 등의 색상을 가져오거나 설정합니다.
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return this._ForeColor;
            }
            set
            {
                this._ForeColor = value;
            }
        }
        /// <summary>
        /// 라인의 NULL 값 색상을 가져오거나 설정합니다..
        /// </summary>
        public Color LineNullColor
        {
            get
            {
                return this._LineNullColor;
            }
            set
            {
                this._LineNullColor = value;
            }
        }
        /// <summary>
        /// 이 계열의 차트 종류를 가져오거나 설정합니다.
        /// </summary>
        public ChartType ChartType
        {
            get
            {
                return this._chartType;
            }
            set
            {
                // The field is assigned before the event is raised, so handlers that read
                // ChartType get the new type.
                this._chartType = value;
                // Raised on every assignment, including one that sets the same type again.
                this.OnChartTypeChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Figure 문자열의 형식을 가져오거나 설정합니다.
        /// </summary>
        public StringFormatFlags FigureStringFormatFlags
        {
            get
            {
                return this._FigureStringFormatFlags;
            }
            set
            {
                this._FigureStringFormatFlags = value;
            }
        }
        /// <summary>
        /// Figure 텍스트 위치를 가져오거나 설정합니다.
        /// </summary>
        public FigureTextLocation FigureTextLocation
        {
            get
            {
                return this._FigureTextLocation;
            }
            set
            {
                this._FigureTextLocation = value;
            }
        }

        /// <summary>
        /// 계열 Gauge를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Gauge Gauge
        {
            get
            {
                return this._Gauge;
            }
            set
            {
                this._Gauge = value;
            }
        }
        /// <summary>
        /// 차트에 표시될 항목 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SeriesItemCollection items
        {
            // Returns the live collection, so changes made through it change this series directly.
            get
            {
                return this._items;
            }
            set
            {
                // Replaces the whole collection. A null is stored as given, and then the getter
                // returns null.
                this._items = value;
            }
        }

        /// <summary>
        /// 계열에 포함된 Line 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]

        public Line Line
        {
            get { return this._line; }
            // The replacement is stored as given; null is allowed, and nothing reapplies the
            // defaults set by the constructor.
            set { this._line = value; }
        }

        /// <summary>
        /// 계열에 포함된 Column 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]

        public Column Column
        {
            get { return this._column; }
            // The reference is stored directly, so the same Column object can be shared by more
            // than one series.
            set { this._column = value; }
        }
        /// <summary>
        /// 계열에 색상을 가져오거나 설정합니다.
        /// </summary>
        public Color SeriesColor
        {
            get
            {
                return this._SeriesColor;
            }
            set
            {
                // Stored as given; the constructor leaves it as Color.Empty.
                this._SeriesColor = value;
            }
        }

        /// <summary>
        /// Figure Point의 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Drarevex.Points Points
        {
            get { return this._Points; }
            // Replacing Points drops the FillCircle type and width of 1 set by the constructor,
            // unless the new object has them.
            set { this._Points = value; }
        }

        /// <summary>
        /// 항목 기본 라벨 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Drarevex.Label Label
        {
            get
            {
                return _Label;
            }
            set
            {
                // Any label is accepted, including null; the constructor's default Label is then
                // gone.
                _Label = value;
            }
        }
        /// <summary>
        /// UnAxisFactor를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UnAxisFactors UnAxisFactor
        {
            get
            {
                return this._UnAxisFactor;
            }
            set
            {
                // Stores the reference as given, like the other sub-object setters.
                this._UnAxisFactor = value;
            }
        }

        /// <summary>
        /// 범례의 보이기 상태를 가져오거나 설정합니다.
        /// </summary>
        public bool LegendVisible
        {
            get
            {
                return _LegendVisible;
            }
            set
            {
                // A plain flag; setting it does not raise an event.
                this._LegendVisible = value;
            }
        }
        #endregion
    }
}
