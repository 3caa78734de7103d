using System.Drawing;


namespace Drarevex
{  
  /// <summary>
  /// 图表基类
  /// Description of BaseChart.
  /// </summary>
  public abstract class BaseChart : IChart
  {
    /// <summary>
    /// 曲线张力
    /// </summary>
    protected internal const float Tension = 0.02f;

    #region 方法
    #region 抽象方法
    /// <summary>
    /// 默认绘图程序
    /// </summary>
    public abstract void DrawDefault();
      /// <summary>
    /// 根据当前数据(_seriesListCollection)、图表类型来绘制图表，图表再绘入
    /// BitMap
    /// </summary>
    public abstract void DrawChart();
    /// <summary>
    /// 从外部传入数据(SeriesList)绘制图表
    /// </summary>
      /// <param name="SeriesList"></param>
    public abstract void DrawChart(SeriesList SeriesList);
      /// <summary>
      /// 从外部传入数据(SeriesList)绘制图表
      /// </summary>
      /// <param name="SeriesList"></param>
    public abstract void DrawChart(SeriesListDictionary SeriesList);
    #endregion
    #endregion
    
    #region 属性
    /// <summary>
    /// The rate is kept as a raw string, with no parsing or range check, and stays null until
    /// assigned.
    /// </summary>
    private string _SeriesAreaRate;
    /// <summary>
    /// 系列区面积占比的字符串
    /// 图表类系列化时要用到该属性
    /// </summary>
    public string SeriesAreaRate
    {
        get { return this._SeriesAreaRate; }
        set { this._SeriesAreaRate = value; }
    }     
    
    
    /// <summary>
    /// 图表编号 （最终的图表放于网页上时，ID应 与画布的ID一致)
    /// </summary>
    public string ChartID
    {
      get { return _ChartID; }
      set { _ChartID = value; }
    }
    
    /// <summary>
    /// This stays null until assigned.
    /// </summary>
    private string _ChartID;
    
    /// <summary>
    /// 图表宽度
    /// 变量初始化用属性名,避免维护时出现变量名和属性名不统一的情况
    /// </summary>    
    private float _width = 400.0F;
    
    /// <summary>
    /// 图表高度
    /// </summary>
    private float _height = 270.0F;
    
    /// <summary>
    /// Left and Top start at 0, so drawing begins at the origin until an offset is set.
    /// </summary>
    private float _left = 0.0F;
    /// <summary>
    /// 起始位置，左坐标（位移）
    /// </summary>
    public float Left
    {
      get { return _left; }
      set { _left = value; }
    }
    private float _top =0.0F;
    /// <summary>
    /// 起始位置，y坐标（位移）
    /// </summary>
    public float Top
    {
      get { return _top; }
      set { _top = value; }
    }
    
    /// <summary>
    /// 画布图像 BitMap
    /// </summary>
    private Bitmap _BaseImage;
    /// <summary>
    /// 画布图像 BitMap
    /// </summary>
    public Bitmap BaseImage
    {
        // No bitmap or Graphics object is created in this class. These four properties stay null
        // until they are assigned.
        get { return _BaseImage; }
        set { _BaseImage = value; }
    }
    
    /// <summary>
    /// 图象 BitMap
    /// </summary>
    private Bitmap _ChartImage;
    /// <summary>
    /// 图象 BitMap
    /// </summary>
    public Bitmap ChartImage
    {
        get { return _ChartImage; }
        set { _ChartImage = value; }
    }
    
    /// <summary>
    /// 图象2D绘画对象
    /// </summary>
    private Graphics _BaseGraphic;
    /// <summary>
    /// 图像2D绘画对象
    /// </summary>
    public Graphics BaseGraphic
    {
        get { return _BaseGraphic; }
        set { _BaseGraphic = value; }
    }
    
    
    /// <summary>
    /// 图表2D绘画对象
    /// </summary>
    private Graphics _ChartGraphic;
    /// <summary>
    /// 图表2D绘画对象
    /// </summary>
    public Graphics ChartGraphic
    {
        get { return _ChartGraphic; }
        set { _ChartGraphic = value; }
    }
    
    /// <summary>
    /// 图像外围矩形（外边围）
    /// </summary>
    private RectangleF _ChartRectangle;
    /// <summary>
    /// 图表外围矩形(外边围)
    /// </summary>
    public RectangleF ChartRectangle
    {
        get { return _ChartRectangle; }
        set { this._ChartRectangle = value; }
    } 
    
    /// <summary>
    /// 图表布局类（矩形、画图次序（z层次））
    /// </summary>
    private Layout _Layout;
    /// <summary>
    /// 布局类对象
    /// </summary>
    public Layout Layout
    {
        get { return _Layout; }
        set { _Layout = value; }
    }
    
    /// <summary>
    /// 图表设计器，相关属性的定义
    /// </summary>
    private ChartDesigner _Designer;
    /// <summary>
    /// 图表设计器对象，相关属性的定义
    /// </summary>
    public ChartDesigner Designer
    {
        get { return _Designer; }
        set { _Designer = value; }
    }
    
    /// <summary>
    /// 图表类型
    /// </summary>
    private ChartDesignType _designType = ChartDesignType.Main;
    /// <summary>
    /// 图表类型
    /// </summary>
    public ChartDesignType DesignType
    {
        get { return _designType; }
        set { _designType = value; }
    }
    
    /// <summary>
    /// 图表标题类
    /// </summary>
    private Title _titles;
    /// <summary>
    /// 图表标题对象集合（主标题、X标题、Y标题）
    /// </summary>
    public Title Titles
    {
        get { return _titles; }
        set { _titles = value; }
    }
    
   private LegendBox _legendBox;
   /// <summary>
   /// 图表图例类对象
   /// </summary>
    public LegendBox LegendBox
    {
        // The constructor fills this, but the setter still accepts null later.
        get { return _legendBox; }
        set { _legendBox = value; }
    }
    
    private Logo _logo;
    /// <summary>
    /// 图表Logo对象
    /// </summary>
    public Logo Logo
    {
        // The constructor fills this, but the setter still accepts null later.
        get { return _logo; }
        set { _logo = value; }
    }
    /// <summary>
    /// 调色板类型
    /// </summary>
    private PaletteType _PaletteType = PaletteType.Nature;
    /// <summary>
    /// 调色板类型
    /// </summary>
    public PaletteType PaletteType
    {
        get { return _PaletteType; }
        set { _PaletteType = value; }
    }
    
    
    /// <summary>
    /// 表格数据list集合
    /// </summary>
    private SeriesListDictionary _seriesListCollection;
    /// <summary>
    /// 数据源
    /// </summary>
    public SeriesListDictionary SeriesListDictionary
    {
        get { return _seriesListCollection; }
        set { _seriesListCollection = value; }
    }
    

    /// <summary>
    /// 布局方向
    /// </summary>
    private GraphAreaLocation _Direction = GraphAreaLocation.Vertical;
    /// <summary>
    /// 布局方向
    /// </summary>
    public GraphAreaLocation Direction
    {
        get { return _Direction; }
        set { _Direction = value; }
    }
    
  /// <summary>
    /// 图表 图形宽度
    /// </summary>
    public float Width2
    {
      // This is the only access to the width, which starts at 400.
      get { return _width; }
      set { _width = value; }
    }
    
    /// <summary>
    /// 图表 图形高度
    /// </summary>
    public float Height2
    {
      // This is the only access to the height, which starts at 270.
      get { return _height; }
      set { _height = value; }
    }
	/// <summary>
	/// One entry per side, each starting at Figures.InnerPadding. The array belongs to this
	/// instance, so changing an entry affects only this chart.
	/// </summary>
	protected internal int[] InnerRecPaddings = {Figures.InnerPadding,Figures.InnerPadding,Figures.InnerPadding,Figures.InnerPadding};//设置图片的InnerPadding 内补白边大小
  /// <summary>
  /// The base constructor finishes before any derived constructor body runs, so concrete charts
  /// always start with a designer, titles, legend, logo, layout and an empty series dictionary in
  /// place.
  /// </summary>
  public BaseChart():base()
    {
        if(Designer == null)
           Designer = new ChartDesigner();      
        if( Titles == null )
           Titles = new Title();
        if(this.LegendBox == null)
            this.LegendBox = new LegendBox();
        if(this.Logo == null)
            this.Logo = new Logo();
        // This assigns the backing field directly, which has the same effect as going through the
        // Layout property.
        if(_Layout==null)
           _Layout = new Layout();
     
        // An empty dictionary rather than null means DrawChart() has a collection to walk before
        // any data is assigned.
        if(this.SeriesListDictionary == null)
        {
           this.SeriesListDictionary = new SeriesListDictionary();
        }

    }
    #endregion
   }
}
