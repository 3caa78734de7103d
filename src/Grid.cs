/*
 * Holds the settings for the grid behind a chart's plot area: dotted grid lines, a second line
 * kept as ScaleBreakLine, the zero line colour, two back colours with a flag to turn them on, the
 * grid direction and an interval. The constructor takes its line and zero-line colours from a
 * fresh Palette, so those defaults follow whatever the palette returns. Every property is a plain
 * get and set with no validation, marked for inner-property persistence in page markup.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Web.UI;


namespace Drarevex
{
	/// <summary>
	/// Grid
	/// </summary>
	[Serializable()]
	public class Grid
	{
		private Line _GridLine;
		private Line _ScaleBreakLine;
		
		private GridDirection _GridDirection;

		private Color		_ZeroLineColor;
		/// <summary>
		/// Both back colours are grey with partial alpha, 30 and 50 out of 255, so the second is
		/// slightly more opaque and both let the colour beneath show through.
		/// </summary>
		private Color		_GridBackColor1 = Color.FromArgb(30, Color.Gray);
		private Color		_GridBackColor2 = Color.FromArgb(50, Color.Gray);

		private int			_Interval;
		/// <summary>
		/// Back colours are on by default.
		/// </summary>
		private bool		_IsBackGridColor  = true;

		public Grid()
		{
			
			Palette palette = new Palette();
			this.ZeroLineColor = palette.DefaultZeroLineColor;

			_GridLine		= new Line();
			// Grid lines and the scale-break line share the palette's coordinate colour; only the
			// grid lines are set to dotted, the other keeps whatever dash style Line starts with.
			_GridLine.LineColor = palette.DefaultCoodinateColor;
			_GridLine.DashStyle = DashStyle.Dot;

			_ScaleBreakLine		= new Line();
			_ScaleBreakLine.LineColor = palette.DefaultCoodinateColor;
			
			// Starts at int.MinValue instead of 0, and the property returns it unchanged until
			// assigned, so a caller can tell an unset interval from an explicit 0.
			_Interval = int.MinValue;
		}

		/// <summary>
		/// GridBackColor1
		/// </summary>
		/// <value>BackColor</value>
		[
		Bindable(true),
		NotifyParentProperty(true),
		Localizable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Color GridBackColor1
		{
			get{return _GridBackColor1;}
			set{_GridBackColor1 = value;}
		}
		/// <summary>
		/// GridBackColor2
		/// </summary>
		/// <value>BackColor</value>
		[
		Bindable(true),
		NotifyParentProperty(true),
		Localizable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Color GridBackColor2
		{
			get{return _GridBackColor2;}
			set{_GridBackColor2 = value;}
		}
		/// <summary>
		/// IsBackGridColor
		/// </summary>
		[
		Bindable(true),
		NotifyParentProperty(true),
		Localizable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public bool IsBackGridColor
		{
			get{return _IsBackGridColor;}
			set{_IsBackGridColor = value;}
		}

		/// <summary>
		/// GridLine
		/// </summary>
		/// <value>GridLine</value>
		[
		Bindable(true),
		NotifyParentProperty(true),
		Localizable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Line GridLine
		{
			get{return _GridLine;}
			set{_GridLine = value;}
		}

		/// <summary>
		/// ScaleBreakLine
		/// </summary>
		/// <value>ScaleBreakLine</value>
		[
		Bindable(true),
		NotifyParentProperty(true),
		Localizable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Line ScaleBreakLine
		{
			get{return _ScaleBreakLine;}
			set{_ScaleBreakLine = value;}
		}

		/// <summary>
		/// ZeroLineColor
		/// </summary>
		/// <value>ZeroLineColor</value>
		[
		Bindable(true),
		NotifyParentProperty(true),
		Localizable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Color ZeroLineColor
		{
			get{return _ZeroLineColor;}
			set{_ZeroLineColor = value;}
		}

		/// <summary>
		/// GridDirection
		/// </summary>
		/// <value>GridDirection</value>
		[
		Bindable(true),
		NotifyParentProperty(true),
		Localizable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public GridDirection GridDirection
		{
			get{return _GridDirection;}
			set{_GridDirection = value;}
		}

		/// <summary>
		/// Interval
		/// </summary>
		/// <value>
		/// Value
		/// </value>
		[
		Bindable(true),
		NotifyParentProperty(true),
		Localizable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public int Interval
		{
			get 
			{
				return _Interval;
			}
			set
			{
				_Interval = value;
			}
		}
	}
}
