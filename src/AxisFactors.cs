/*
 * Holds the serializable settings for a chart's X and Y axes, plus the geometry of its plotting
 * area. The constructor sets an X axis that takes strings and a Y axis that takes numbers, with
 * number formatting and zero decimals. It also creates an empty AxisList and zeroed points and
 * rectangle, so no reference property starts unset. The point, depth and rectangle properties are
 * hidden from designers and only store whatever is assigned to them. The internal direction and
 * drawing flags carry defaults and are not checked here.
 */
namespace Drarevex
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Web.UI;
	/// <summary>
	/// Runtime serialization covers every field, so any field type added later must also be
	/// serializable or serializing an instance will throw.
	/// </summary>
	[Serializable]
	public class AxisFactors
	{
		//X,Y Axis 情報
		private Axis _xAxis;
		private Axis _yAxis;
		//個別項目情報
		private AxisList _AxisItems;
		//00座標
		private PointF _Zero;
		//X軸座標
		private PointF _X;
		//Y軸座標
		private PointF _Y;
		//X軸マイナス座標
		private PointF _XMinus;
		//Y軸マイナス座標
		private PointF _YMinus;
		//ステップの厚み
		private float _ThreeDstepDepth = Figures.Coordinate3DWidth;
		//背景色
		private Color _BackColor =Color.White;
		//軸ラベルの方向
		private AxisOrientation _Orientation = AxisOrientation.None;

		private AxisDisplayItemType _DisplayItemType = AxisDisplayItemType.Figure;
		//グラフ描画エリア
		private RectangleF _CoordinateRectangle;

		//----拡張 VER2.0
		//私的情報
		private int _FlagDirectionRight = 1;
		/// <summary>
		/// Both direction flags are plain ints that default to 1, and nothing in this class limits
		/// them to particular values.
		/// </summary>
		private int _FlagDirectionTop = 1;
		private bool _IsCircularTopLineDraw = true;
		//棒グラフ（広域棒）
		private bool _IsScaleBreak = false;

		internal bool IsCircularTopLineDraw
		{
			get{ return _IsCircularTopLineDraw;}
			set{ _IsCircularTopLineDraw = value; }
		}

		internal int FlagDirectionRight
		{
			get{ return _FlagDirectionRight;}
			set{ _FlagDirectionRight = value; }
		}
		internal int FlagDirectionTop
		{
			get{ return _FlagDirectionTop;}
			set{ _FlagDirectionTop = value; }
		}

		internal bool IsScaleBreak
		{
			get{ return _IsScaleBreak;}
			set{ _IsScaleBreak = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AxisFactors()
		{
			//Xタイプ
			XAxis = new Axis(AxisType.Xtype);
			// The X axis starts with string data, which suits category labels, while the Y axis
			// below starts numeric with no decimal places.
			XAxis.DataType = AxisDataType.String;
			//Yタイプ
			YAxis = new Axis(AxisType.Ytype);
			YAxis.DataType = AxisDataType.Number;
			YAxis.FigureFormat = FigureFormat.Number;
			YAxis.Decimalpoint =0;

			AxisItems = new AxisList();

			// PointF and RectangleF are value types, so these assignments only restate their
			// all-zero defaults.
			Zero = new PointF();
			X = new PointF();
			Y = new PointF();
			XMinus = new PointF();
			YMinus = new PointF();
			CoordinateRectangle = new RectangleF();
		}

		/// <summary>
		/// 背景色
		/// </summary>
		public Color BackColor
		{
			get{ return _BackColor;}
			set{ _BackColor = value; }
		}

		/// <summary>
		/// X軸
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content), 
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Axis XAxis
		{
			// Assigning a new Axis replaces the constructor's configured one, so its data type and
			// format defaults are lost unless the caller sets them again.
			get{ return _xAxis;}
			set{ _xAxis = value; }
		}
		/// <summary>
		/// Y軸
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content), 
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Axis YAxis
		{
			get{ return _yAxis;}
			set{ _yAxis = value; }
		}

		/// <summary>
		/// X＝0座標
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public PointF Zero
		{
			// The getter returns a copy of the struct, so changing a coordinate on the returned
			// value leaves the stored point untouched; assign a whole new PointF instead.
			get{ return _Zero;}
			set{ _Zero = value; }
		}
		/// <summary>
		/// Ｘ軸座標
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public PointF X
		{
			get{ return _X;}
			set{ _X = value; }
		}
		/// <summary>
		/// Y軸座標
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public PointF Y
		{
			get{ return _Y;}
			set{ _Y = value; }
		}
		/// <summary>
		/// Xマイナス座標
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public PointF XMinus
		{
			get{ return _XMinus;}
			set{ _XMinus = value; }
		}
		/// <summary>
		/// Ｙマイナス座標
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public PointF YMinus
		{
			get{ return _YMinus;}
			set{ _YMinus = value; }
		}
		/// <summary>
		/// 軸ラベルの方向
		/// </summary>
		public AxisOrientation Orientation
		{
			get{ return _Orientation;}
			set{ _Orientation = value; }
		}
		public AxisDisplayItemType DisplayItemType
		{
			get{ return _DisplayItemType;}
			set{ _DisplayItemType = value; }
		}
		/// <summary>
		/// Y軸の個別情報
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		public AxisList AxisItems
		{
			// Visible serializes the list object itself, while the two axes use Content, which
			// serializes their inner properties.
			get{ return _AxisItems;}
			set{ _AxisItems = value; }
		}

		/// <summary>
		/// X軸奥行ステップ幅
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public float ThreeDstepDepth
		{
			// Starts from Figures.Coordinate3DWidth when the instance is constructed, not when the
			// value is read.
			get{ return _ThreeDstepDepth;}
			set{ _ThreeDstepDepth = value; }
		}

		/// <summary>
		/// グラフ描画エリア
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public RectangleF CoordinateRectangle
		{
			// Like the points, this returns a copy, so resize or move the area by assigning a new
			// RectangleF.
			get{ return _CoordinateRectangle;}
			set{ _CoordinateRectangle = value; }
		}
	}
}
