/*
 * Holds the data for one point of a chart series. Each point has numeric X, Y and Z values, a
 * start value, high, low and length values, and date-time versions of the values. It also carries
 * objects attached to the point, such as labels, an arrow, a column, points, a balloon, a vector,
 * a Gantt process and an organization element, plus layout points for drawing. Both constructors
 * create the main label, the arrow label, the Gantt name label and the Gantt process, so these are
 * present from the start; the other attached objects stay null until assigned. Every property is a
 * plain get/set except Lengh, which clamps negative input to zero. SeriesItemSum pairs an item
 * index and name with a sum, and SeriesItemSumCollection is a typed collection of those pairs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace Drarevex
{
    /// <summary>
    /// 图形序列数据集
    /// </summary>
    [Serializable]
    public class SeriesItem
    {
        #region 私有字段
        /// <summary>
        /// UnAxisCalculator.AnalysisDataSource rewrites this to the item's zero-based position
        /// within its series each time data is analysed, so any value set earlier is replaced after
        /// analysis.
        /// </summary>
        private int _Index = 0;//序列子集的ID索引
        private int _ParentIndex = 0;
        private bool _IsShowFigureText = false;//是否显示图形内的文字信息
        private bool _IsDojiType = false;//是否标体K线显示
        private bool _isMilestone = false;
        private bool _isGroupBoss = false;
        private string _Name;
        private string _GroupName;
        private double _XValue;//X轴数值项
        /// <summary>
        /// The pie calculation reads only YValue from the numeric values, and it treats NaN there
        /// as zero.
        /// </summary>
        private double _YValue;//Y轴数值项
        private double _ZValue = 0;//立体图时第三维数据项
        private double _YStartValue = 0;//起始Y轴数值项
        private double _HighValue = 0;//序列子集的最大值
        private double _LowValue = 0;//序列子集的最小值
        /// <summary>
        /// Starts at 0, and the Lengh setter keeps it at zero or above.
        /// </summary>
        private double _Lengh = 0;//序列子集的长度
        /// <summary>
        /// These DateTime fields hold DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _XDateTimeValue;
        private DateTime _YDateTimeValue;
        private DateTime _YStartDateTimeValue;
        /// <summary>
        /// Created by both constructors, so it is non-null unless the setter later assigns null.
        /// </summary>
        private GanttProcess _GanttProcess;


        /// <summary>
        /// Neither constructor creates ArrowLine, Column or Points, so they stay null until
        /// assigned, while Label, ArrowLabel and GanttName are created up front.
        /// </summary>
        private Line _ArrowLine;//箭头直线类
        private Label _Label;
        private Label _ArrowLabel;
        private Label _GanttName;
        private Column _column;
        private Points _Points;

        /// <summary>
        /// Color.Empty marks that no item colour has been assigned; it is not equal to black or to
        /// Color.Transparent, so test it with IsEmpty.
        /// </summary>
        private Color m_ItemColor = System.Drawing.Color.Empty;
        /// <summary>
        /// Null until a balloon is assigned.
        /// </summary>
        private Balloon m_Balloon;

        private bool m_Visible = true;//是否显示当前项
        private bool m_Enabled = true;//当前项是否启用
        PointF m_FigurePoint = new PointF();//图形的坐标位置值：如饼图的顶点处，柱图的中点
        PointF m_ColumStartPoint = new PointF();//柱或条图起始点坐标位置值
        PointF m_ColumEndPoint = new PointF();//柱或条图结束点坐标位置值
        /// <summary>
        /// Vector and Element have no constructor default and remain null until assigned.
        /// </summary>
        private Vector m_Vector;
        private OrganizationElement m_Element;
        /// <summary>
        /// Null until assigned; the class only stores this text and does not consult it when YValue
        /// changes.
        /// </summary>
        private string m_YValueReplaceText;
        #endregion
        #region 图形序列构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SeriesItem()
        {
            // The label's ForeColor is left as Color.Empty rather than a concrete colour.
            this.Label = new Label();
            this.Label.ForeColor = Color.Empty;

            // This constructor uses a 7-point font while the value constructor uses 9 points, so
            // label size depends on which constructor built the item.
            this.Label.Font = new Font(Drarevex.Figures.DrarevexFontFamily, 7, FontStyle.Regular);
            // These repeat the field initializers and leave each point at (0, 0).
            m_FigurePoint = new PointF();
            m_ColumStartPoint = new PointF();
            m_ColumEndPoint = new PointF();
            // Because these objects are created here, callers can set their properties straight
            // away without a null check.
            _ArrowLabel = new Label();
            _GanttName = new Label();
            _GanttProcess = new GanttProcess();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="value"></param>
        public SeriesItem(double value)
        {
            this.Label = new Label();
            this.Label.ForeColor = Color.Empty;
            this.Label.Font = new Font(Drarevex.Figures.DrarevexFontFamily, 9, FontStyle.Regular);
            m_FigurePoint = new PointF();
            m_ColumStartPoint = new PointF();
            m_ColumEndPoint = new PointF();
            _ArrowLabel = new Label();
            _GanttName = new Label();
            _GanttProcess = new GanttProcess();
            // YValue is set after the helper objects exist; nothing is derived from it here, so
            // XValue, HighValue and LowValue stay 0.
            YValue = value;
        }
        #endregion




        #region 公共属性
        public string YValueReplaceText
        {
            get
            {
                return m_YValueReplaceText;
            }
            set
            {
                m_YValueReplaceText = value;
            }
        }

        public string GroupName
        {
            get
            {
                return _GroupName;
            }
            set
            {
                _GroupName = value;
            }
        }

        /// <summary>
        /// Together these attributes make the object expandable in a property grid, have the
        /// designer serialize its inner properties instead of the reference, and persist it as a
        /// nested element in ASP.NET markup; the System.Web.UI attribute needs the System.Web
        /// assembly referenced.
        /// </summary>
        [Bindable(true)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [Localizable(true)]
        public Vector Vector
        {
            get
            {
                return m_Vector;
            }
            set
            {
                m_Vector = value;
            }
        }

        /// <summary>
        /// Plain flag that defaults to false; nothing in this class links IsGroupBoss, IsMilestone
        /// and GroupName to one another.
        /// </summary>
        public bool IsGroupBoss
        {
            get
            {
                return _isGroupBoss;
            }
            set
            {
                _isGroupBoss = value;
            }
        }

        public bool IsMilestone
        {
            get
            {
                return _isMilestone;
            }
            set
            {
                _isMilestone = value;
            }
        }

        /// <summary>
        /// Visible and Enabled both default to true.
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            set
            {
                m_Visible = value;
            }
        }
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }
        public int ParentIndex
        {
            get
            {
                return _ParentIndex;
            }
            set
            {
                _ParentIndex = value;
            }
        }
        public bool IsDojiType
        {
            get
            {
                return _IsDojiType;
            }
            set
            {
                _IsDojiType = value;
            }
        }
        /// <summary>
        /// HighValue and LowValue are stored independently; neither setter checks that the high
        /// value is at least the low one.
        /// </summary>
        public double HighValue
        {
            get
            {
                return _HighValue;
            }
            set
            {
                _HighValue = value;
            }
        }
        public double LowValue
        {
            get
            {
                return _LowValue;
            }
            set
            {
                _LowValue = value;
            }
        }
        /// <summary>
        /// Negative input is stored as 0, so -3.5 becomes 0; NaN fails the less-than-zero test and
        /// is stored unchanged.
        /// </summary>
        public double Lengh
        {
            get
            {
                return _Lengh;
            }
            set
            {
                _Lengh = value;
                if (_Lengh < 0)
                    _Lengh = 0;
            }
        }
        public Label GanttName
        {
            get
            {
                return _GanttName;
            }
            set
            {
                _GanttName = value;
            }
        }
        /// <summary>
        /// PointF is a value type, so this getter returns a copy; changing X or Y on the result
        /// does not update the item, and a whole new point must be assigned instead.
        /// </summary>
        public PointF FigurePoint
        {
            get
            {
                return m_FigurePoint;
            }
            set
            {
                m_FigurePoint = value;
            }
        }
        public PointF ColumStartPoint
        {
            get
            {
                return m_ColumStartPoint;
            }
            set
            {
                m_ColumStartPoint = value;
            }
        }
        public PointF ColumEndPoint
        {
            get
            {
                return m_ColumEndPoint;
            }
            set
            {
                m_ColumEndPoint = value;
            }
        }
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        public Label ArrowLabel
        {
            get
            {
                return _ArrowLabel;
            }
            set
            {
                _ArrowLabel = value;
            }
        }
        public double XValue
        {
            get
            {
                return _XValue;
            }
            set
            {
                _XValue = value;
            }
        }
        /// <summary>
        /// The pie calculation turns this value into a string, runs it through a validation call
        /// and parses it back; NaN contributes 0 there.
        /// </summary>
        public double YValue
        {
            get
            {
                return _YValue;
            }
            set
            {
                _YValue = value;
            }
        }
        public double ZValue
        {
            get
            {
                return _ZValue;
            }
            set
            {
                _ZValue = value;
            }
        }
        public double YStartValue
        {
            get
            {
                return _YStartValue;
            }
            set
            {
                _YStartValue = value;
            }
        }
        public DateTime XDateTimeValue
        {
            get
            {
                return _XDateTimeValue;
            }
            set
            {
                _XDateTimeValue = value;
            }
        }
        public DateTime YDateTimeValue
        {
            get
            {
                return _YDateTimeValue;
            }
            set
            {
                _YDateTimeValue = value;
            }
        }
        public DateTime YStartDateTimeValue
        {
            get
            {
                return _YStartDateTimeValue;
            }
            set
            {
                _YStartDateTimeValue = value;
            }
        }

        public Color ItemColor
        {
            get
            {
                return m_ItemColor;
            }
            set
            {
                m_ItemColor = value;
            }
        }

        [Bindable(true)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [Localizable(true)]
        public GanttProcess GanttProcess
        {
            get
            {
                return _GanttProcess;
            }
            set
            {
                _GanttProcess = value;
            }
        }
        [Bindable(true)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [Localizable(true)]
        public Line ArrowLine
        {
            get
            {
                return _ArrowLine;
            }
            set
            {
                _ArrowLine = value;
            }
        }
        /// <summary>
        /// The setter replaces the label built by the constructor and accepts null without any
        /// check.
        /// </summary>
        [Bindable(true)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [Localizable(true)]
        public Label Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
            }
        }
        [Bindable(true)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [Localizable(true)]
        public Column Column
        {
            get
            {
                return _column;
            }
            set
            {
                _column = value;
            }
        }
        [Bindable(true)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [Localizable(true)]
        public Points Points
        {
            get
            {
                return _Points;
            }
            set
            {
                _Points = value;
            }
        }

        [Bindable(true)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [Localizable(true)]
        public Balloon Balloon
        {
            get
            {
                return m_Balloon;
            }
            set
            {
                m_Balloon = value;
            }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool IsShowFigureText
        {
            get
            {
                return _IsShowFigureText;
            }
            set
            {
                _IsShowFigureText = value;
            }
        }
        [Bindable(true)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [Localizable(true)]
        public OrganizationElement Element
        {
            get
            {
                return m_Element;
            }
            set
            {
                m_Element = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// SeriesItemSumCollection
    /// </summary>
    [Serializable]
    class SeriesItemSumCollection : DrarevexCollectionBase<SeriesItemSum>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SeriesItemSumCollection()
        {
        }
    }

    /// <summary>
    /// SeriesItemSum
    /// </summary>
    [Serializable]
    class SeriesItemSum
    {
        #region 私有字段

        /// <summary>
        /// Index, name and sum default to 0, null and 0; the class only stores them.
        /// </summary>
        int _ItemIndex;
        string _ItemName;
        double _Sum;

        #endregion

        #region 公共属性

        public int ItemIndex
        {
            get
            {
                return _ItemIndex;
            }
            set
            {
                _ItemIndex = value;
            }
        }
        public string ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                _ItemName = value;
            }
        }
        public double Sum
        {
            get
            {
                return _Sum;
            }
            set
            {
                _Sum = value;
            }
        }
        #endregion
    }
}
