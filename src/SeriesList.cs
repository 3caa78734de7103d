/*
 * Holds the data and settings of one plot area. These are the chart type, stacking, coordinate
 * kind and direction, palette choice, axis factors, title, legend, radar and Gantt options, and
 * the series themselves. Each setting lives in a private field behind a plain get/set property
 * that neither validates nor reacts to changes. The parameterless constructor feeds fixed defaults
 * into the eleven-argument one. Values that are not constructor arguments come either from field
 * initializers or from objects that constructor creates.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace Drarevex
{
    /// <summary>
    /// 한 그래프 영역에 그릴 시리즈들과 그 차트 설정.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(SereisItemConverter))]
    public class SeriesList
    {
        private ChartType _ChartType;
        private StackType _StackType;
        private CoordinateType _CoorcinateType;
        /// <summary>
        /// These four initializers run before either constructor body, and neither constructor sets
        /// them. Every new SeriesList therefore starts as Vertical, None, Wave and Coordinate.
        /// </summary>
        private CoordinativeDirection _CoordinativeDirection = CoordinativeDirection.Vertical;
        private PaletteType _PaletteType = PaletteType.None;
        private ScaleBreakType _ScaleBreakType = ScaleBreakType.Wave;
        private ContourType _ContourType = ContourType.Coordinate;
        private SeriesCollection _SeriesCollection;
        private GraphArea _GraphArea;
        private AxisFactors _AxisFactor;
        private Descriptions _Description;
        private Title _GraphTitle;
        private LegendBox _Legend;
        private Radar _Radar;
        private Gantt _Gantt;
        /// <summary>
        /// The fields below have no initializer and no constructor argument. _VectorList starts
        /// null, _IsShowStackedSumFigures and _IsScroll start false.
        /// </summary>
        private VectorList _VectorList;
        private int _Margin;
        private int _Transparency;
        private bool _IsShow3D;
        private bool _IsShowStackedSumFigures;
        private bool _IsScroll;

        /// <summary>
        /// The defaults are no chart or stack type, axis coordinates, and new empty series, area,
        /// axis, description and title objects. Margin is 5, transparency is 255 (the most opaque
        /// value by the Transparency description), and 3D is off.
        /// </summary>
        public SeriesList()
            : this(ChartType.None, StackType.None, CoordinateType.Coordinate, new SeriesCollection(), new GraphArea(),
                   new AxisFactors(), new Descriptions(), new Title(), 5, 255, false)
        {
        }

        /// <summary>
        /// SereisItemConverter가 디자이너 코드로 저장하는 생성자.
        /// </summary>
        public SeriesList(ChartType chartType, StackType stackType, CoordinateType coorcinateType, SeriesCollection seriesCollection,
            GraphArea graphArea, AxisFactors axisFactor, Descriptions description, Title graphTitle, int margin, int transparency, bool isShow3D)
        {
            // Arguments are stored as given, with no null or range checks. A null seriesCollection
            // stays null until the SeriesCollection property is set.
            _ChartType = chartType;
            _StackType = stackType;
            _CoorcinateType = coorcinateType;
            _SeriesCollection = seriesCollection;
            _GraphArea = graphArea;
            _AxisFactor = axisFactor;
            _Description = description;
            _GraphTitle = graphTitle;
            _Margin = margin;
            _Transparency = transparency;
            _IsShow3D = isShow3D;
            // These three objects are created on every call and are not constructor arguments. Any
            // SeriesList built through this constructor gets fresh LegendBox, Radar and Gantt
            // defaults.
            _Legend = new LegendBox();
            _Radar = new Radar();
            _Gantt = new Gantt();
        }

        /// <summary>
        /// Setters only store the value. Nothing is checked, copied or redrawn, so a change shows
        /// only when the list is drawn again.
        /// </summary>
        public ChartType ChartType { get { return _ChartType; } set { _ChartType = value; } }
        public StackType StackType { get { return _StackType; } set { _StackType = value; } }
        public CoordinateType CoorcinateType { get { return _CoorcinateType; } set { _CoorcinateType = value; } }
        public CoordinativeDirection CoordinativeDirection { get { return _CoordinativeDirection; } set { _CoordinativeDirection = value; } }
        /// <summary>
        /// None이면 차트의 팔레트를 사용한다.
        /// </summary>
        public PaletteType PaletteType { get { return _PaletteType; } set { _PaletteType = value; } }
        public ScaleBreakType ScaleBreakType { get { return _ScaleBreakType; } set { _ScaleBreakType = value; } }
        public ContourType ContourType { get { return _ContourType; } set { _ContourType = value; } }
        /// <summary>
        /// Reference properties return and replace the stored object itself. Changes made through a
        /// returned SeriesCollection or GraphArea change this list.
        /// </summary>
        public SeriesCollection SeriesCollection { get { return _SeriesCollection; } set { _SeriesCollection = value; } }
        public GraphArea GraphArea { get { return _GraphArea; } set { _GraphArea = value; } }
        /// <summary>
        /// Only AxisFactor carries these attributes. The designer serializes its members one by one
        /// instead of assigning a new object, ASP.NET persistence writes it as an inner element,
        /// and the property grid shows it as an expandable node.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TypeConverter(typeof(ExpandableObjectConverter))]
        public AxisFactors AxisFactor { get { return _AxisFactor; } set { _AxisFactor = value; } }
        public Descriptions Description { get { return _Description; } set { _Description = value; } }
        public Title GraphTitle { get { return _GraphTitle; } set { _GraphTitle = value; } }
        public LegendBox Legend { get { return _Legend; } set { _Legend = value; } }
        public Radar Radar { get { return _Radar; } set { _Radar = value; } }
        public Gantt Gantt { get { return _Gantt; } set { _Gantt = value; } }
        /// <summary>
        /// 등고선(Contour) 차트의 극좌표에 그릴 벡터들. 설정하지 않으면 null.
        /// </summary>
        public VectorList VectorList { get { return _VectorList; } set { _VectorList = value; } }
        public int Margin { get { return _Margin; } set { _Margin = value; } }
        /// <summary>
        /// 0부터 255까지, 값이 클수록 진하다. 투명도를 정하지 않은 시리즈의 알파 값이 된다.
        /// </summary>
        public int Transparency { get { return _Transparency; } set { _Transparency = value; } }
        public bool IsShow3D { get { return _IsShow3D; } set { _IsShow3D = value; } }
        public bool IsShowStackedSumFigures { get { return _IsShowStackedSumFigures; } set { _IsShowStackedSumFigures = value; } }
        public bool IsScroll { get { return _IsScroll; } set { _IsScroll = value; } }
    }

    /// <summary>
    /// Series 객체의 컬렉션
    /// </summary>
    [Serializable]
    public class SeriesCollection : DrarevexCollectionBase<Series>
    {
    }

    /// <summary>
    /// SeriesList 객체의 컬렉션. 그래프 영역 하나에 SeriesList 하나.
    /// </summary>
    [Serializable]
    public class SeriesListDictionary : DrarevexCollectionBase<SeriesList>
    {
    }
}
