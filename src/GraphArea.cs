/*
 * Holds the plot region of a chart: the rectangle of the graph itself, four rectangles for the
 * axes around it, back and border colours, a background image path and the Grid drawn inside. The
 * five rectangles are hidden from the designer and from serialization, so their values never come
 * from or go to page markup. The colours, image path and Grid are the configurable part, with Grid
 * persisted as an inner element whose properties expand in the designer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;


namespace Drarevex
{
	/// <summary>
	/// GraphArea
	/// </summary>
	[Serializable()]
	public class GraphArea
	{
		private	RectangleF	_GraphRectangle;	// 그래프 영역
		private	RectangleF	_TopAxisRectangle;
		private	RectangleF	_BottomAxisRectangle;
		private	RectangleF	_LeftAxisRectangle;
		private	RectangleF	_RightAxisRectangle;

		private Color		_BackColor;
		private Color		_BorderColor;	//그래프 보더
		private Grid		_Grid;
		private string		_BackgroundImage;

		public GraphArea()
		{
			Palette palette = new Palette();
			
			// All five rectangles start empty, at the origin with zero size; the graph rectangle
			// goes through its property setter, which here is only a plain store.
			GraphRectangle = new RectangleF();
			_TopAxisRectangle = new RectangleF();
			_BottomAxisRectangle = new RectangleF();
			_LeftAxisRectangle = new RectangleF();
			_RightAxisRectangle = new RectangleF();

			_Grid = new Grid();

			this.BackColor = Color.White;
			// Color.Empty rather than a real colour is the starting border colour, so
			// BorderColor.IsEmpty stays true until a colour is assigned.
			this.BorderColor = Color.Empty;
		}
		
		/// <summary>
		/// _GraphRectangle
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RectangleF GraphRectangle
		{
			get{return _GraphRectangle;}
			set{_GraphRectangle = value;}
		}
		
		/// <summary>
		/// Color
		/// </summary>
		public Color BackColor
		{
			get{return _BackColor;}
			set{_BackColor = value;}
		}
		/// <summary>
		/// BorderColor
		/// </summary>
		public Color BorderColor
		{
			get{return _BorderColor;}
			set{_BorderColor = value;}
		}

		/// <summary>
		/// set/get BackgroundImage
		/// </summary>
		public String BackgroundImage 
		{
			// Holds only the image path string; nothing here loads or checks it, and it is null
			// until set.
			get { return _BackgroundImage; }
			set { _BackgroundImage = value; }
		}
		/// <summary>
		/// TopAxisRectangle
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RectangleF TopAxisRectangle
		{
			get{return _TopAxisRectangle;}
			set{_TopAxisRectangle = value;}
		}
		
		/// <summary>
		/// BottomAxisRectangle
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RectangleF BottomAxisRectangle
		{
			get{return _BottomAxisRectangle;}
			set{_BottomAxisRectangle = value;}
		}
		
		/// <summary>
		/// _LeftAxisRectangle
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RectangleF LeftAxisRectangle
		{
			get{return _LeftAxisRectangle;}
			set{_LeftAxisRectangle = value;}
		}
		/// <summary>
		/// _RightAxisRectangle
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RectangleF RightAxisRectangle
		{
			get{return _RightAxisRectangle;}
			set{_RightAxisRectangle = value;}
		}

		/// <summary>
		/// Grid
		/// </summary>
		[
				TypeConverter(typeof(ExpandableObjectConverter)),
				DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
				PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Grid Grid
		{
			get{return _Grid;}
			set{_Grid = value;}
		}
	}
}
