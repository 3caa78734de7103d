using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.UI;
namespace Drarevex
{
	#region 箱形图属性集合
	/// <summary>
	/// BoxPlot属性
	/// </summary>
	[Serializable]
	public class BoxPlotsAttributes
	{
		/// <summary>
		/// Leaves Label and OutlierPointLabel null.
		/// </summary>
		public BoxPlotsAttributes()
		{
		}
		///标签
		private Label _Label;
		/// <summary>
		/// 标签设置
		/// </summary>
		public Label Label
		{
			get{return _Label;}
			set{_Label=value;}
		}

		private bool _IsShowFigureText=false;
		/// <summary>
		/// 是否输出图形元素的文字信息 
		/// </summary>
		public bool IsShowFigureText
		{
			get{return _IsShowFigureText;}
			set{_IsShowFigureText=value;}
		}
		private Label _OutlierPointLabel;
		/// <summary>
		/// 离散异常点标签设置
		/// </summary>
		public Label OutlierPointLabel
		{
			get{return _OutlierPointLabel;}
			set{_OutlierPointLabel=value;}
		}
		/// <summary>
		/// Starts at double.MinValue, which any real value exceeds.
		/// </summary>
		private double _MaxPercentage=double.MinValue;
		/// <summary>
		/// 最大百分比系数
		/// </summary>
		public double MaxPercentage
		{
			get{return _MaxPercentage;}
			set{_MaxPercentage=value;}
		}
		/// <summary>
		/// Starts at double.MaxValue, which any real value is below.
		/// </summary>
		private double _MinPercentage=double.MaxValue;
		/// <summary>
		/// 最小百分比系数
		/// </summary>
		public double MinPercentage
		{
			get{return _MinPercentage;}
			set{_MinPercentage=value;}
		}
	}//end functin BoxPlotAttributes
	#endregion

	#region 箱形图的集合
	/// <summary>
	/// 箱形图属性
	/// </summary>	
	[Serializable]
	
	public class BoxPlots
	{
		/// <summary>
		/// Creates every nested object, so Label, Column, Items, Outliers and WhiskerLine are
		/// non-null until replaced. Whiskers default to a dotted line of width 2.
		/// </summary>
		public BoxPlots()
		{			
			_items=new SeriesItemCollection();
            _Outliers = new OutlierList();
			//构造网箱设备
			this._WhiskerLine=new Line();
			this._WhiskerLine.LineWidth=2.0F;
			this._WhiskerLine.DashStyle=DashStyle.Dot;			
			this._FigurePoint=new PointF();
			//标签
			_Label=new Label();
			_Column=new Column();
		}
		#region 盒子的标签
		///标签
		private Label _Label;
		/// <summary>
		/// 标签设置
		/// </summary>
		[Bindable(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		 PersistenceMode(PersistenceMode.InnerProperty),Localizable(true),
		 NotifyParentProperty(true)
		 ]
		public Label Label
		{
			get{return _Label;}
			set{_Label=value;}
		}
		private bool _IsShowFigureText=false;
		/// <summary>
		/// 是否输出图形元素的文字信息 
		/// </summary>
		public bool IsShowFigureText
		{
			get{return _IsShowFigureText;}
			set{_IsShowFigureText=value;}
		}	
		/// <summary>
		/// Defaults to 0.75, the position of the third quartile. MinPercentage defaults to 0.25,
		/// the first quartile.
		/// </summary>
		private double _MaxPercentage=0.75;
		/// <summary>
		/// 箱形图的最大百分比
		/// </summary>
		public double MaxPercentage
		{
			get{return _MaxPercentage;}
			set{_MaxPercentage=value;}
		}
		private double _MinPercentage=0.25;
		/// <summary>
		/// 箱形图的最小百分比
		/// </summary>
		public double MinPercentage
		{
			get{return _MinPercentage;}
			set{_MinPercentage=value;}
		}
		private float _BoxWidth;
		/// <summary>
		/// 盒子设备的区域
		/// </summary>
		public float BoxWidth
		{
			get{return _BoxWidth;}
			set{_BoxWidth=value;}
		}
		private System.Drawing.Color _BoxColor;
		/// <summary>
		/// 盒子的颜色
		/// </summary>
		public System.Drawing.Color BoxColor
		{
			get{return _BoxColor;}
			set{_BoxColor=value;}
		}
		private PointF _FigurePoint;
		/// <summary>
		/// 记录文字的坐标
		/// </summary>
		public PointF FigurePoint
		{
			get{return _FigurePoint;}
			set{_FigurePoint=value;}
		}
		private Column _Column;
		/// <summary>
		/// 轴基本签的设置设置
		/// </summary>
		[Bindable(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		 PersistenceMode(PersistenceMode.InnerProperty),Localizable(true),NotifyParentProperty(true)]
		public Column Column
		{
			get{return _Column;}
			set{_Column=value;}
		}
		#endregion
		private SeriesItemCollection _items;
		/// <summary>
		/// 条目的集合
		/// </summary>
		[Localizable(true),Bindable(true),NotifyParentProperty(true),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		 PersistenceMode(PersistenceMode.InnerProperty)]
		public SeriesItemCollection Items
		{
			get{return _items;}
			set{_items=value;}
		}
		private string _GroupName;
		/// <summary>
		/// 组信息
		/// </summary>
		public string GroupName
		{
			get{return _GroupName;}
			set{_GroupName=value;}
		}
		private bool _isShowAvg=false;
		/// <summary>
		/// 是否显示平均值
		/// </summary>
		public bool IsShowAvg
		{
			get{return _isShowAvg;}
			set{_isShowAvg=value;}
		}
		private double _Sum=0;
		/// <summary>
		/// 数值总和
		/// </summary>
		public double Sum
		{
			get{return _Sum;}
			set{_Sum=value;}
		}
		/// <summary>
		/// Starts at double.MinValue, so any real value exceeds it until a maximum is assigned.
		/// </summary>
		private double _Max=double.MinValue;
		/// <summary>
		/// 最大值
		/// </summary>
		public double Max
		{
			get{return _Max;}
			set{_Max=value;}
		}
		/// <summary>
		/// Starts at double.MaxValue, so any real value is below it until a minimum is assigned.
		/// </summary>
		private double _Min=double.MaxValue;
		/// <summary>
		/// 最小值
		/// </summary>
		public double Min
		{
			get{return _Min;}
			set{_Min=value;}
		}
		/// <summary>
		/// Q1, Q2_Median, Q3, Avg and Sum are plain stored values. None of them is derived from
		/// Items in this class.
		/// </summary>
		private double _Q1;
		/// <summary>
		/// 四分之一极大
		/// </summary>
		public double Q1
		{
			get{return _Q1;}
			set{_Q1=value;}
		}
		private double _Q2_Median;
		/// <summary>
		/// 中值
		/// </summary>
		public double Q2_Median
		{
			get{return _Q2_Median;}
			set{_Q2_Median=value;}
		}
		private double _Q3;
		/// <summary>
		/// 四分之三
		/// </summary>
		public double Q3
		{
			get{return _Q3;}
			set
			{
				_Q3=value;
			}
		}
		private double _Avg;
		/// <summary>
		/// 平均值
		/// </summary>
		public double Avg
		{
			get{return _Avg;}
			set{_Avg=value;}
		}
		/// <summary>
		/// Stored as given. Nothing here keeps it equal to Q3 - Q1.
		/// </summary>
		private double _IQR;
		/// <summary>
		/// 四分之三的距离
		/// </summary>
		public double IQR
		{
			get{return _IQR;}
			set{_IQR=value;}
		}
		private Line _WhiskerLine;
		/// <summary>
		/// 网箱的设备
		/// </summary>
		[Bindable(true),TypeConverter(typeof(ExpandableObjectConverter)),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		 PersistenceMode(PersistenceMode.InnerProperty),Localizable(true),NotifyParentProperty(true)]
		public Line WhiskerLine
		{
			get{return _WhiskerLine;}
			set{_WhiskerLine=value;}
		}		
		private OutlierList _Outliers;
		/// <summary>
		/// 异常点集合
		/// </summary>
		[Bindable(true),TypeConverter(typeof(ExpandableObjectConverter)),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		 PersistenceMode(PersistenceMode.InnerProperty),Localizable(true),NotifyParentProperty(true)]
		public OutlierList Outliers
		{
			get{return _Outliers;}
			set{_Outliers=value;}
		}
	}//end function box plots
	#endregion

	#region 多个箱形图的集合
	/// <summary>
	/// 箱形图的集合
	/// </summary>
	[Serializable]
	public class BoxPlotList:DrarevexCollectionBase<BoxPlots>
	{
	}//end class box list
	#endregion

	#region 离散的异常点
	/// <summary>
	/// 离散异常点
	/// </summary>
	[Serializable]
	public class Outlier
	{
		/// <summary>
		/// Each outlier gets its own empty Points set and a 9-point regular font in
		/// Figures.DrarevexFontFamily.
		/// </summary>
		public Outlier()
		{
			_Points=new Points();
			_Font=new Font(Figures.DrarevexFontFamily,9,FontStyle.Regular);
		}
		private double _Value;
		/// <summary>
		/// 异常点值
		/// </summary>
		public double Value
		{
			get{return _Value;}
			set{_Value=value;}
		}
		private Points _Points;
		/// <summary>
		/// 用户自定义而定的点集合包括色彩，大小，类型
		/// </summary>
		[Localizable(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		 PersistenceMode(PersistenceMode.InnerProperty),Bindable(true),NotifyParentProperty(true),
		 TypeConverter(typeof(ExpandableObjectConverter))]
		public Points Points
		{
			get{return _Points;}
			set{_Points=value;}
		}

		private PointF _FigurPoint;
		/// <summary>
		/// 异常点记录文字的坐标点
		/// </summary>
		public PointF FigurPoint
		{
			get{return _FigurPoint;}
			set{_FigurPoint=value;}
		}
		private Font _Font;
		/// <summary>
		/// 字体
		/// </summary>
		public Font Font
		{
			get{return _Font;}
			set{_Font=value;}
		}
		/// <summary>
		/// Outlier text is black unless set.
		/// </summary>
		private Color _ForeColor=Color.Black;
		/// <summary>
		/// 前景色
		/// </summary>
		public Color ForeColor
		{
			get{return _ForeColor;}
			set{_ForeColor=value;}
		}
		/// <summary>
		/// The text shown at an outlier defaults to an asterisk.
		/// </summary>
		private String _PointText="*";
		/// <summary>
		/// 异常点显示的文字
		/// </summary>
		public String PointText
		{
			get{return _PointText;}
			set{_PointText=value;}
		}
	}//end function
	#endregion
	#region 离散图值集合
	/// <summary>
	/// 离散点
	/// </summary>
	[Serializable]
	public class OutlierList:DrarevexCollectionBase<Outlier>
	{
	}//end function OutLier list
	#endregion
}//end namespace Drarevex
