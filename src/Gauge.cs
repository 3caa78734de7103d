/*
 * Holds the appearance settings of a gauge chart: orientation, two shape selectors, the pointer
 * line and type, colours, tick options, font, grid, margin, a label and an optional background
 * bitmap. It stores values only; the constructor and field initializers set the defaults, and
 * every property is a plain get and set with no range checks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Web.UI;
using System.ComponentModel.Design.Serialization;

namespace Drarevex
{
	/// <summary>
	/// Gauge 차트에서 표시하는 축 클래스입니다.
	/// </summary>
	[Serializable]
	public class Gauge
	{
		/// <summary>
		/// Gauge 클래스의 생성자
		/// </summary>
		public Gauge()
		{
			// Defaults: vertical gauge, Default shape, Gauge1 for ShapeType2 and a line-style
			// pointer.
			this._GaugeType = GaugeType.Vertical;
			this._ShapeType = ShapeType.Default;
			this._ShapeType2 = ShapeType2.Gauge1;
			this._ArrowType = ArrowType.Line;

			// The pointer line gets its own width of 4 and red at alpha 250, separate from
			// ArrowColor, which defaults to opaque red.
			this._ArrowLine = new Line();
			this._ArrowLine.LineWidth = 4;
			this._ArrowLine.LineColor = Color.FromArgb(250, Color.Red);
			
			// ForeColor starts as Color.Empty, an unset value distinct from any real colour, while
			// the other colours are all given explicit values.
			this._ForeColor = Color.Empty;
			this._BackColor = Color.White;
			this._BackColor2 = Color.LightGray;
			this._InnerBackColor = Color.LightGray;
			this._BorderColor = Color.FromArgb(150, Color.Black);
			this._ArrowColor = Color.Red;
			this._TickColor = Color.Black;
			this._Grid = new Grid();
			// Bold 8-point font in Figures.DrarevexFontFamily; a new Font object is built for each
			// Gauge instance.
			this._Font = new Font(Figures.DrarevexFontFamily, 8, FontStyle.Bold);
			this._Margin = 10;
			this._Label = new Label();
		}

		#region *Fields
		private Label _Label;
		/// <summary>
		/// Content visibility makes a designer save the Label's own properties, InnerProperty
		/// persists them as a nested element in ASP.NET markup, and the converter lets a property
		/// grid expand them.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
		public Label Label
		{
			get
			{
				return (this._Label);
			}
			set
			{
				this._Label = value;
			}
		}
	
		private Color _ForeColor;
		public Color ForeColor
		{
			get
			{
				return _ForeColor;
			}
			set
			{
				_ForeColor = value;
			}
		}

		private bool _IsShowSmallTick = true;

		public bool IsShowSmallTick
		{
			get
			{
				return this._IsShowSmallTick;
			}
			set
			{
				this._IsShowSmallTick = value;
			}
		}

		private Line _ArrowLine;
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

		private ArrowType _ArrowType;
		public ArrowType ArrowType
		{
			get
			{
				return _ArrowType;
			}
			set
			{
				_ArrowType = value;
			}
		}

		private Color _ArrowColor;
		public Color ArrowColor
		{
			get
			{
				return _ArrowColor;
			}
			set
			{
				_ArrowColor = value;
			}
		}

		private Color _TickColor;

		public Color TickColor
		{
			get
			{
				return _TickColor;
			}
			set
			{
				_TickColor = value;
			}
		}

		/// <summary>
		/// No bounds are enforced, so zero or a negative count is stored as given.
		/// </summary>
		private int _SmallTickCount = 5;

		public int SmallTickCount
		{
			get
			{
				return _SmallTickCount;
			}
			set
			{
				_SmallTickCount = value;
			}
		}

		private Color _BorderColor;

		public Color BorderColor
		{
			get
			{
				return _BorderColor;
			}
			set
			{
				_BorderColor = value;
			}
		}


		private Font _Font;
		public Font Font
		{
			get
			{
				return _Font;
			}
			set
			{
				_Font = value;
			}
		}

		private bool _IsFillGrid = true;	//default = true;

		public bool IsFillGrid
		{
			get
			{
				return this._IsFillGrid;
			}
			set
			{
				this._IsFillGrid = value;
			}
		}

		private bool _IsShowBorderLine = false;

public bool IsShowBorderLine
{
	get
	{
		return this._IsShowBorderLine;
	}
	set
	{
		this._IsShowBorderLine = value;
	}
}

		private Grid _Grid;

		/// <summary>
		/// Same persistence setup as Label: the Grid's properties are saved as nested content and
		/// expandable in a property grid.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
		public Grid Grid
		{
			get
			{
				return _Grid;
			}
			set
			{
				_Grid = value;
			}
		}

		private float _Margin;
		public float Margin
		{
			get
			{
				return _Margin;
			}
			set
			{
				_Margin = value;
			}
		}

		private Color _BackColor;

		public Color BackColor
		{
			get
			{
				return _BackColor;
			}
			set
			{
				_BackColor = value;
			}
		}

		private Color _BackColor2;
		public Color BackColor2
		{
			get
			{
				return _BackColor2;
			}
			set
			{
				_BackColor2 = value;
			}
		}

		private Color _InnerBackColor;
		public Color InnerBackColor
		{
			get
			{
				return _InnerBackColor;
			}
			set
			{
				_InnerBackColor = value;
			}
		}

		private GaugeType _GaugeType;
		public GaugeType GaugeType
		{
			get
			{
				return _GaugeType;
			}
			set
			{
				_GaugeType = value;
			}
		}

		private ShapeType _ShapeType;
		public ShapeType ShapeType
		{
			get
			{
				return _ShapeType;
			}
			set
			{
				_ShapeType = value;
			}
		}

		private ShapeType2	_ShapeType2;
		public ShapeType2 ShapeType2
		{
			set
			{
				_ShapeType2 = value;
			}

			get
			{
				return _ShapeType2;
			}
		}

		/// <summary>
		/// Not set by the constructor, so it is null until a bitmap is assigned.
		/// </summary>
		private Bitmap _Gauge2BackgroundImage;

		public Bitmap Gauge2BackgroundImage
		{
			get
			{
				return _Gauge2BackgroundImage;
			}
			set
			{
				_Gauge2BackgroundImage = value;
			}
		}
	#endregion
	}
}
