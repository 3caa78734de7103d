/*
 * Groups four layout rectangles for a chart image, for the title, logo, legend and inner area,
 * each a plain settable RectangleF.
 */
using System;
using System.Drawing;

namespace Drarevex
{
	/// <summary>
	/// Layout
	/// </summary>
	[Serializable()]
	public sealed class Layout
	{
		private RectangleF _TitleRectangle;
		private RectangleF _LogoRectangle;
		private RectangleF _LegendRectangle;
		private RectangleF _InnerRectangle;

		public Layout()
		{
			// Each rectangle starts empty, at the origin with zero size; since RectangleF is a
			// struct, reading a property returns a copy, so changing that copy's fields does not
			// update the stored rectangle.
			_TitleRectangle = new RectangleF();
			_LogoRectangle = new RectangleF();
			_LegendRectangle = new RectangleF();
			_InnerRectangle = new RectangleF();
		}
		
		/// <summary>
		/// _TitleRectangle
		/// </summary>
		public RectangleF TitleRectangle
		{
			get{return _TitleRectangle;}
			set{_TitleRectangle = value;}
		}

		/// <summary>
		/// LogoRectangle
		/// </summary>
		public RectangleF LogoRectangle
		{
			get{return _LogoRectangle;}
			set{_LogoRectangle = value;}
		}

		/// <summary>
		/// _LegendRectangle
		/// </summary>
		public RectangleF LegendRectangle
		{
			get{return _LegendRectangle;}
			set{_LegendRectangle = value;}
		}

		/// <summary>
		/// _InnerRectangle
		/// </summary>
		public RectangleF InnerRectangle
		{
			get{return _InnerRectangle;}
			set{_InnerRectangle = value;}
		}
	}
}
