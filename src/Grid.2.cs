/*
 * Holds the serializable settings for a chart grid: the dotted grid line and the scale-break line,
 * two translucent gray back colours, the zero-line colour, the grid directions and an interval.
 * The constructor seeds colours from a new Palette's defaults. Every property is a plain get/set
 * with no checks. The designer attributes make each property persist as an inner element of the
 * control's markup.
 */
namespace Drarevex {
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Web;
	using System.Web.UI;
	using System.ComponentModel;

	[Serializable()]	
	public class Grid	{		
		private Line _GridLine;
		private Line _ScaleBreakLine;
		/// <summary>
		/// Gray at alpha 30 and 50, so both back colours are faint and let the plot show through.
		/// </summary>
		private Color _GridBackColor1 = Color.FromArgb(30, Color.Gray);
		private Color _GridBackColor2 = Color.FromArgb(50, Color.Gray);
		private Color _ZeroLineColor;
		private GridDirection _GridDirection = GridDirection.Both;
		private int _Interval;
		private bool _IsBackGridColor = true;
		/// <summary>
		/// One Palette instance supplies the zero-line colour and both line colours. The grid line
		/// is made dotted, while the scale-break line keeps Line's default dash style.
		/// </summary>
		public Grid()	{
			Palette mypalette = new Palette();
			ZeroLineColor = mypalette.DefaultZeroLineColor;
			_GridLine = new Line();
			_GridLine.LineColor = mypalette.DefaultCoodinateColor;
			_GridLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;			
			_ScaleBreakLine = new Line();
			_ScaleBreakLine.LineColor = mypalette.DefaultCoodinateColor;
			// Interval starts at int.MinValue rather than 0. Nothing here replaces it, so it keeps
			// that value until a caller assigns Interval.
			_Interval = int.MinValue;
		}

		/// <summary>
		/// Each property carries this same attribute set: bindable, localizable, notifying its
		/// parent in the designer, and written as an inner property element.
		/// </summary>
		[
		Localizable(true),
		Bindable(true),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public System.Drawing.Color GridBackColor1 {
			get {
				return _GridBackColor1;
			}
			set {
				_GridBackColor1 = value;
			}
		}//프로퍼티 : GridBackColor1

		[
		Localizable(true),
		Bindable(true),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public System.Drawing.Color GridBackColor2 {
			get {
				return _GridBackColor2;
			}
			set {
				_GridBackColor2 = value;
			}
		}//프로퍼티 : GridBackColor2

		[
		Localizable(true),
		Bindable(true),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public bool IsBackGridColor {
			get {
				return _IsBackGridColor;
			}
			set {
				_IsBackGridColor = value;
			}
		}//프로퍼티 : IsBackGridColor

		/// <summary>
		/// Assigning here replaces the Line the constructor styled, so its dotted dash and palette
		/// colour are lost unless the new Line sets them.
		/// </summary>
		[
		Localizable(true),
		Bindable(true),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Line GridLine {
			get {
				return _GridLine;
			}
			set {
				_GridLine = value;
			}
		}//프로퍼티 : GridLine

		[
		Localizable(true),
		Bindable(true),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Line ScaleBreakLine {
			get {
				return _ScaleBreakLine;
			}
			set {
				_ScaleBreakLine = value;
			}
		}//프로퍼티 : ScaleBreakLine

		[
		Localizable(true),
		Bindable(true),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public System.Drawing.Color ZeroLineColor {
			get {
				return _ZeroLineColor;
			}
			set {
				_ZeroLineColor = value;
			}
		}//프로퍼티 : ZeroLineColor

		[
		Localizable(true),
		Bindable(true),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public GridDirection GridDirection {
			get {
				return _GridDirection;
			}
			set {
				_GridDirection = value;
			}
		}//프로퍼티 : GridDirection

		[
		Localizable(true),
		Bindable(true),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public int Interval {
			get {
				return _Interval;
			}
			set {
				_Interval = value;
			}
		}//프로퍼티 : Interval
	}//클래스 : Grid
}//다른 클래스를 담는 래핑 클래스 : Drarevex
