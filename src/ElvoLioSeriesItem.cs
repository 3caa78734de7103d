using System;
using System.Drawing;
using System.ComponentModel;

namespace Drarevex
{
    /// <summary>
    /// Series 콜렉션에 대한 요약 설명입니다.
    /// </summary>
    [Serializable()]
    public class SeriesItemCollection : DrarevexCollectionBase<SeriesItem>
    {
        /// <summary>
        /// ElvoLio.SeriesItemCollection 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        public SeriesItemCollection()
        {

        }
    }
    /// <summary>
    /// Series 항목에 대한 요약 설명입니다.
    /// </summary>
    [Serializable()]
    public class SeriesItem
    {
        #region 변수 및 생성자

        /// <summary>
        /// Index and ParentIndex both default to 0, so an item never given a parent index reports 0
        /// rather than a separate "no parent" value.
        /// </summary>
        int _Index;
        int _ParentIndex;
        bool _IsShowFigureText;
        bool _IsDojiType = false;
        bool _isMilestone;
        bool _isGroupBoss;
        bool _Visible = true;
        bool _Enabled = true;
        string _Name;
        string _GroupName;
        double _XValue;
        double _YValue;
        double _ZValue;
        double _HighValue;
        double _LowValue;
        /// <summary>
        /// YStartValue starts at 0. The DateTime fields below start at DateTime.MinValue until
        /// assigned.
        /// </summary>
        double _YStartValue = 0;
        double _Lengh;
        DateTime _XDateTimeValue;
        DateTime _YDateTimeValue;
        DateTime _YStartDateTimeValue;
        /// <summary>
        /// Color.Empty until assigned. Color.IsEmpty tells this apart from any real colour,
        /// including transparent black.
        /// </summary>
        Color _ItemColor = Color.Empty;
        /// <summary>
        /// Both constructors create GanttProcess, Label, ArrowLabel and GanttName. ArrowLine,
        /// Column, Points, Balloon and Vector are not created and stay null until assigned.
        /// </summary>
        GanttProcess _GanttProcess;
        Line _ArrowLine;
        Label _Label;
        Label _ArrowLabel;
        Label _GanttName;
        Column _column;
        Points _Points;
        Balloon _Balloon;
        PointF _FigurePoint;
        PointF _ColumStartPoint;
        PointF _ColumEndPoint;
        Vector _Vector;
        /// <summary>
        /// ElvoLio.SeriesItem 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        public SeriesItem()
        {
            // Both constructors build the same objects. They differ only in the label font size (7
            // points here, 9 in the value constructor) and in setting YValue.
            this.Label = new Label();
            this.Label.ForeColor = Color.Empty;
            this.Label.Font = new Font(Drarevex.Figures.DrarevexFontFamily, 7f, System.Drawing.FontStyle.Regular);

            // The three PointF fields start at (0,0). PointF is a struct, so these assignments
            // equal the field defaults.
            this._FigurePoint = new PointF();
            this._ColumStartPoint = new PointF();
            this._ColumEndPoint = new PointF();
            this._ArrowLabel = new Label();

            this._GanttName = new Label();
            this._GanttProcess = new GanttProcess();
        }

        /// <summary>
        /// ElvoLio.SeriesItem 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="value">항목 값</param>
        public SeriesItem(double value)
        {
            // The same set-up as the parameterless constructor, except that the label font is 9
            // points instead of 7.
            this.Label = new Label();
            this.Label.ForeColor = Color.Empty;
            this.Label.Font = new Font(Drarevex.Figures.DrarevexFontFamily, 9f, System.Drawing.FontStyle.Regular);

            this._FigurePoint = new PointF();
            this._ColumStartPoint = new PointF();
            this._ColumEndPoint = new PointF();
            this._ArrowLabel = new Label();

            this._GanttName = new Label();
            this._GanttProcess = new GanttProcess();

            // Only YValue comes from the argument. XValue, ZValue, HighValue and LowValue stay 0.
            this.YValue = value;
        }
        #endregion

        #region 프라퍼티

        /// <summary>
        /// 이항목의 그룹명을 가져오거나 설정합니다.
        ///  </summary>
        /// <remarks> null이 아닌 값이 있으면 항목이 그룹 처리됩니다.</remarks>
        public string GroupName
        {
            get
            {
                return this._GroupName;
            }
            set
            {
                this._GroupName = value;
            }
        }
        /// <summary>
        /// 백터 차트 관련 설정을 가져오거나 설정합니다..
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Vector Vector
        {
            get
            {
                return this._Vector;
            }
            set
            {
                this._Vector = value;
            }
        }
        /// <summary>
        /// 이 항목을 보스로 그룹을 묶습니다..
        /// </summary>
        public bool IsGroupBoss
        {
            get
            {
                return this._isGroupBoss;
            }
            set
            {
                this._isGroupBoss = value;
            }
        }
        /// <summary>
        /// 이 항목을 마일스톤으로 표시할지 값을 가져오거나 설정합니다.
        /// </summary>
        public bool IsMilestone
        {
            get
            {
                return this._isMilestone;
            }
            set
            {
                this._isMilestone = value;
            }
        }
        /// <summary>
        /// 항목의 보이는 상태를 가져오거나 설정합니다.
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
        /// 항목의 비활성화 사용 여부를 가져오거나 설정합니다.
        /// </summary>
        /// <remarks>
        /// <para> false이면 항목의 범례표시는 사라지며 </para> 
        /// <para> 색상이 흐린색으로 표현됩니다.</para>      
        /// </remarks>
        public bool Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                this._Enabled = value;
            }
        }
        /// <summary>
        /// 항목의 인덱스를 가져오거나 설정합니다.
        /// </summary>
        public int Index
        {
            get
            {
                return this._Index;
            }
            set
            {
                this._Index = value;
            }
        }
        /// <summary>
        /// 항목의 그룹 부모 인덱스를 가져오거나 설정합니다.
        /// </summary>
        public int ParentIndex
        {
            get
            {
                return this._ParentIndex;
            }
            set
            {
                this._ParentIndex = value;
            }
        }
        /// <summary>
        /// Doji 형태에 항목인지 가져오거나 설정합니다.
        /// </summary>
        public bool IsDojiType
        {
            get
            {
                return this._IsDojiType;
            }
            set
            {
                this._IsDojiType = value;
            }
        }
        /// <summary>
        /// Candlestick Chart 항목의 고가를 가져오거나 설정합니다.
        /// </summary>
        public double HighValue
        {
            get
            {
                return this._HighValue;
            }
            set
            {
                this._HighValue = value;
            }
        }
        /// <summary>
        /// Candlestick Chart 항목의 저가를 가져오거나 설정합니다.
        /// </summary>
        public double LowValue
        {
            get
            {
                return this._LowValue;
            }
            set
            {
                this._LowValue = value;
            }
        }
        /// <summary>
        /// 항목의 길이값을 가져오거나 설정합니다. 
        /// </summary>
        /// <remarks> 음수를 적용하면 0으로 대체됩니다.</remarks>
        public double Lengh
        {
            get { return this._Lengh; }
            set
            {
                this._Lengh = value;

                // Negative values are replaced by 0, so -2.5 becomes 0. NaN is kept, because NaN <
                // 0 is false, and positive infinity is kept as well.
                if (this._Lengh < 0)
                {
                    this._Lengh = 0;
                }
            }
        }
        /// <summary>
        /// 간트 차트에 표시될 라벨을 가져오거나 설정합니다.
        /// </summary>
        public Drarevex.Label GanttName
        {
            get
            {
                return this._GanttName;
            }
            set
            {
                this._GanttName = value;
            }
        }
        /// <summary>
        /// 항목 포인트를 가져오거나 설정합니다.
        /// </summary>
        public PointF FigurePoint
        {
            // PointF is a struct, so this getter returns a copy. Code cannot set FigurePoint.X
            // directly; it has to assign a whole new PointF.
            get
            {
                return this._FigurePoint;
            }
            set
            {
                this._FigurePoint = value;
            }
        }
        /// <summary>
        /// 컬럼의 시작점 좌표를 가져오거나 설정합니다.
        /// </summary>
        public PointF ColumStartPoint
        {
            // The same copy rule applies as for FigurePoint: assign a whole PointF to move the
            // column start.
            get
            {
                return this._ColumStartPoint;
            }
            set
            {
                this._ColumStartPoint = value;
            }
        }
        /// <summary>
        /// 컬럼의 종료점 좌표를 가져오거나 설정합니다.
        /// </summary>
        public PointF ColumEndPoint
        {
            // The same copy rule applies as for FigurePoint: assign a whole PointF to move the
            // column end.
            get
            {
                return this._ColumEndPoint;
            }
            set
            {
                this._ColumEndPoint = value;
            }
        }
        /// <summary>
        /// 항목의 이름을 가져오거나 설정합니다.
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
        /// 화살표로 표시된 주석 라벨을 가져오거나 설정합니다.
        /// </summary>
        public Drarevex.Label ArrowLabel
        {
            get
            {
                return this._ArrowLabel;
            }
            set
            {
                this._ArrowLabel = value;
            }
        }
        /// <summary>
        /// 항목의 X축 값을 가져오거나 설정합니다.
        /// </summary>
        public double XValue
        {
            get
            {
                return this._XValue;
            }
            set
            {
                this._XValue = value;
            }
        }
        /// <summary>
        /// 항목의 Y축 값을 가져오거나 설정합니다.
        /// </summary>
        public double YValue
        {
            get
            {
                return this._YValue;
            }
            set
            {
                this._YValue = value;
            }
        }
        /// <summary>
        /// 항목의 Z축 값을 가져오거나 설정합니다.
        /// </summary>
        public double ZValue
        {
            get
            {
                return this._ZValue;
            }
            set
            {
                this._ZValue = value;
            }
        }
        /// <summary>
        /// 간트 차트의 시작값을 가져오거나 설정합니다.
        /// </summary>
        public double YStartValue
        {
            get
            {
                return this._YStartValue;
            }
            set
            {
                this._YStartValue = value;
            }
        }
        /// <summary>
        /// 항목의 X축 날짜/시간 값을 가져오거나 설정합니다.
        /// </summary>
        public DateTime XDateTimeValue
        {
            get
            {
                return this._XDateTimeValue;
            }
            set
            {
                this._XDateTimeValue = value;
            }
        }
        /// <summary>
        /// 항목의 Y축 날짜/시간 값을 가져오거나 설정합니다.
        /// </summary>
        public DateTime YDateTimeValue
        {
            get
            {
                return this._YDateTimeValue;
            }
            set
            {
                this._YDateTimeValue = value;
            }
        }
        /// <summary>
        /// 간트 차트의 시작 값을 가져오거나 설정합니다.
        /// </summary>
        public DateTime YStartDateTimeValue
        {
            get
            {
                return this._YStartDateTimeValue;
            }
            set
            {
                this._YStartDateTimeValue = value;
            }
        }
        /// <summary>
        /// 항목의 색상을 가져오거나 설정합니다.
        /// </summary>
        public Color ItemColor
        {
            get
            {
                return this._ItemColor;
            }
            set
            {
                _ItemColor = value;
            }
        }
        /// <summary>
        /// 프로세스 바 그리기를 위한 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GanttProcess GanttProcess
        {
            get { return this._GanttProcess; }
            set { this._GanttProcess = value; }
        }

        /// <summary>
        /// 화살표에 포함된 Line 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Line ArrowLine
        {
            // Null until assigned, because neither constructor creates an arrow line.
            get { return this._ArrowLine; }
            set { this._ArrowLine = value; }
        }

        /// <summary>
        /// 항목의 라벨 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Drarevex.Label Label
        {
            get
            {
                return this._Label;
            }
            set
            {
                this._Label = value;
            }
        }

        /// <summary>
        /// 항목의 Column 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]

        public Column Column
        {
            get { return this._column; }
            set { this._column = value; }
        }

        /// <summary>
        /// 항목의 Point 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]

        public Drarevex.Points Points
        {
            get { return this._Points; }
            set { this._Points = value; }
        }

        /// <summary>
        /// 항목의 Balloon 정보를 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true), Localizable(true), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Balloon Balloon
        {
            // Null until assigned, so a new item has no balloon.
            get { return this._Balloon; }
            set { this._Balloon = value; }
        }
        /// <summary>
        /// 이 Figure의 표시 여부를 가져오거나 설정합니다.
        /// </summary>
        public bool IsShowFigureText
        {
            // Defaults to false, so an item's figure text is off unless it is turned on here.
            get
            {
                return this._IsShowFigureText;
            }
            set
            {
                _IsShowFigureText = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// Figure합산을 표시할때 해당 항목에 대해 처리하기 위한 콜렉션입니다.
    /// </summary>
    [Serializable()]
    class SeriesItemSumCollection : DrarevexCollectionBase<SeriesItemSum>
    {
        /// <summary>
        /// The class has no access modifier, so it is internal and cannot be seen outside this
        /// assembly.
        /// </summary>
        public SeriesItemSumCollection()
        {
        }
    }
    /// <summary>
    /// SeriesItemSumCollection에 대한 요약 설명입니다.
    /// </summary>
    [Serializable()]
    class SeriesItemSum
    {
        /// <summary>
        /// One total per item. ItemIndex and ItemName identify the item, and Sum holds the value
        /// totalled for figure text. Sum starts at 0 and ItemName at null.
        /// </summary>
        int _ItemIndex;
        string _ItemName;
        double _Sum;
        public int ItemIndex
        {
            get
            {
                return this._ItemIndex;
            }
            set
            {
                this._ItemIndex = value;
            }
        }
        public string ItemName
        {
            get
            {
                return this._ItemName;
            }
            set
            {
                this._ItemName = value;
            }
        }
        public double Sum
        {
            get
            {
                return this._Sum;
            }
            set
            {
                this._Sum = value;
            }
        }
    }
    /// <summary>
    /// SeriesItem의 말풍선에 대한 요약 설명입니다.
    /// </summary>
    [Serializable()]
    public class Balloon
    {
        #region 변수 및 생성자

        /// <summary>
        /// The constructor sets BalloonType Default, HeightType Top and centred text rather than
        /// these declarations.
        /// </summary>
        BalloonType _BalloonType;
        HeightType _HeightType;
        StringAlignment _TextLocation;
        Label _Label;
        Line _Line;
        Color _BackColor;

        /// <summary>
        /// ElvoLio.Balloon 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        public Balloon()
        {
            // FromArgb(alpha, baseColor) keeps the base RGB and replaces only alpha. That gives
            // 90/255, about 35% opacity, for the line, 150/255, about 59%, for the label text, and
            // 30/255, about 12%, for the background.
            this.Line = new Line();
            this.Line.LineColor = Color.FromArgb(90, Color.Black);
            this.Label = new Label();
            // The placeholder text "Here!" shows until the label text is replaced.
            this.Label.Text = "Here!";
            this.Label.ForeColor = Color.FromArgb(150, Color.Black);
            this._BalloonType = Drarevex.BalloonType.Default;
            this._HeightType = Drarevex.HeightType.Top;
            this._TextLocation = StringAlignment.Center;
            this._BackColor = Color.FromArgb(30, Color.Yellow);
        }
        #endregion
        /// <summary>
        /// 말풍선 텍스트 위치를 가져오거나 설정합니다.
        /// </summary>
        public StringAlignment TextLocation
        {
            get
            {
                return _TextLocation;
            }
            set
            {
                this._TextLocation = value;
            }
        }
        /// <summary>
        /// Width, Height, X and Y start at 0, and nothing in this class sets them.
        /// </summary>
        int _Width;
        int _Height;
        float _X;
        float _Y;
        /// <summary>
        /// 말풍선에 위치 타입을 가져오거나 설정합니다.
        /// </summary>
        public HeightType HeightType
        {
            get
            {
                return _HeightType;
            }
            set
            {
                this._HeightType = value;
            }
        }
        /// <summary>
        /// 말풍선 종류를 가져오거나 설정합니다.
        /// </summary>
        public BalloonType BalloonType
        {
            get
            {
                return _BalloonType;
            }
            set
            {
                this._BalloonType = value;
            }
        }

        /// <summary>
        /// 말풍선 라벨을 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label Label
        {
            get
            {
                return _Label;
            }
            set
            {
                this._Label = value;
            }
        }
        /// <summary>
        /// 말풍선 라인을 가져오거나 설정합니다.
        /// </summary>
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Line Line
        {
            get { return this._Line; }
            set { this._Line = value; }
        }

        /// <summary>
        /// 말풍선 표시될 영역의 폭을 가져오거나 설정합니다.
        /// </summary>
        public int Width
        {
            get
            {
                return _Width;
            }
            set
            {
                this._Width = value;
            }
        }
        public int Height
        {
            get
            {
                return _Height;
            }
            set
            {
                this._Height = value;
            }
        }
        public float X
        {
            get
            {
                return _X;
            }
            set
            {
                this._X = value;
            }
        }
        public float Y
        {
            get
            {
                return _Y;
            }
            set
            {
                this._Y = value;
            }
        }

        /// <summary>
        /// 말풍선 배경 색상을 가져오거나 설정합니다.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                this._BackColor = value;
            }
        }
        /// <summary>
        /// Shadow and visibility both default to true.
        /// </summary>
        bool _IsShadow = true;
        bool _Visible = true;
        /// <summary>
        /// 말풍선 쉐도우 표시여부를 가져오거나 설정합니다.
        /// </summary>
        public bool IsShadow
        {
            get
            {
                return _IsShadow;
            }
            set
            {
                this._IsShadow = value;
            }
        }
        /// <summary>
        /// 보이는 상태를 가져오거나 설정합니다.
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
    }
}
