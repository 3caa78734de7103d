using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;


namespace Drarevex
{
	/// <summary>
	/// Balloon
	/// </summary>
	[Serializable()]
	public class Balloon
	{
		private BalloonType			_BalloonType;

		/// <summary>
		/// balloon
		/// Label，line을 포함한 Item의 Y축 기준
		/// </summary>
		private HeightType			_HeightType;

		private StringAlignment		_TextLocation;

		private Label				_Label;
		private Line				_Line;

		private Color				_BackColor;
		/// <summary>
		/// Shadow and visibility start on. Width, Height, X and Y start at zero until the renderer
		/// or caller sets them.
		/// </summary>
		private bool				_IsShadow = true;
		private bool				_Visible = true;

		private int					_Width;
		private int					_Height;

		private float				_X;
		private float				_Y;

		/// <summary>
		/// 생성자
		/// </summary>
		public Balloon()
		{

			// Line and Label are created here, so a new balloon never holds null for either. The
			// setters accept any value, including null.
			this.Line		= new Line();
			// Alpha 90 of 255 keeps the pointer line about one third opaque.
			this.Line.LineColor = Color.FromArgb(90, Color.Black);

			this.Label		= new Label();
			// This placeholder text shows until the caller sets its own. Alpha 150 of 255 makes
			// the text about 60% opaque.
			this.Label.Text = "Here!";
			this.Label.ForeColor = Color.FromArgb(150, Color.Black);

			_BalloonType = BalloonType.Default;
			_HeightType = HeightType.Top;
			_TextLocation = StringAlignment.Center;
			
			// Alpha 30 of 255, roughly 12%, so the yellow fill only tints what lies beneath it.
			_BackColor	= Color.FromArgb(30, Color.Yellow);
		}

		/// <summary>
		/// TextLocation
		/// </summary>
		public StringAlignment TextLocation
		{
			get{return _TextLocation;}
			set{_TextLocation = value;}
		}

		/// <summary>
		/// Balloon HeightType
		/// </summary>
		public HeightType HeightType
		{
			get { return _HeightType; }
			set { _HeightType = value; }
		}

		/// <summary>
		/// Balloon BalloonType
		/// </summary>
		public BalloonType BalloonType
		{
			get { return _BalloonType; }
			set { _BalloonType = value; }
		}

		/// <summary>
		/// Balloon Label
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Label Label
		{
			get{return _Label;}
			set{_Label = value;}
		}

		/// <summary>
		/// Balloon Line
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Line Line
		{
			get{return _Line;}
			set{_Line = value;}
		}

		/// <summary>
		/// Balloon width
		/// </summary>
		public int Width
		{
			get{return _Width;}
			set{_Width = value;}
		}

		/// <summary>
		/// Balloon height
		/// </summary>
		public int Height
		{
			get{return _Height;}
			set{_Height = value;}
		}

		/// <summary>
		/// Balloon x 위치
		/// </summary>
		public float X
		{
			get{return _X;}
			set{_X = value;}
		}

		/// <summary>
		/// Balloon y 위치
		/// </summary>
		public float Y
		{
			get{return _Y;}
			set{_Y = value;}
		}

		/// <summary>
		/// BackColor
		/// </summary>
		public Color BackColor
		{
			get{return _BackColor;}
			set{_BackColor = value;}
		}

		/// <summary>
		/// 그림자여부
		/// </summary>
		public bool IsShadow
		{
			get{return _IsShadow;}
			set{_IsShadow = value;}
		}

		/// <summary>
		/// Balloon Visible
		/// </summary>
		public bool Visible
		{
			get{return _Visible;}
			set{_Visible = value;}
		}
	}
}
