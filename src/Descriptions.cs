/*
 * Holds the settings for a free text annotation on a chart: a Label styled grey, 8 point italic in
 * the library font family, plus a Left and Top offset and the axis direction each offset is
 * measured along. It stores values only and draws nothing itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Drarevex
{
	/// <summary>
	/// Descriptions
	/// </summary>
	[Serializable()]
	public class Descriptions
	{
		private Label _Label;
		
		private AxisDirection _XDirection;
		private float _Left;

		/// <summary>
		/// Only the Y direction gets an explicit start value, Top; the X direction keeps the enum's
		/// zero member.
		/// </summary>
		private AxisDirection _YDirection = AxisDirection.Top;
		private float _Top;

		public Descriptions()
		{
			
			_Label = new Label();
			_Label.ForeColor = Color.Gray;
			_Label.Font		= new Font(Figures.DrarevexFontFamily, 8, FontStyle.Italic);
		}

		/// <summary>
		/// Left
		/// </summary>
		public float Left
		{
			get{return _Left;}
			set{_Left = value;}
		}

		/// <summary>
		/// Top
		/// </summary>
		public float Top
		{
			get{return _Top;}
			set{_Top = value;}
		}

        /// <summary>
        /// X轴方向
        /// </summary>
		public AxisDirection XDirection
		{
			get{return _XDirection;}
			set{_XDirection = value;}
		}

        /// <summary>
        /// Y轴方向
        /// </summary>
		public AxisDirection YDirection
		{
			get{return _YDirection;}
			set{_YDirection = value;}
		}

        /// <summary>
        /// label
        /// </summary>
		[
				TypeConverter(typeof(ExpandableObjectConverter)),
				DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
				PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Label Label
		{
			get{return _Label;}
			set{_Label = value;}
		}

	}
}
