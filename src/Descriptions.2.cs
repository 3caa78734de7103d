using System;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;

namespace Drarevex
{
	/// <summary>
	/// 그래프 옆에 해설 텍스트를 붙이는 클래스
	/// </summary>
	[Serializable]
	public class Descriptions
	{
		/// <summary>
		/// 생성자
		/// </summary>
		public Descriptions()
		{
			// Each instance gets its own Label, so restyling one description never changes
			// another.
			this._Label = new Label();
			this._Label.ForeColor = Color.Gray;
			// Default look is 8-point gray italic in the library font family; override it through
			// Label.
			this._Label.Font = new Font(Figures.DrarevexFontFamily, 8, FontStyle.Italic);
		}

		private Label _Label;
		/// <summary>
		/// Description에 그려질 텍스트를 대표하는 Label 객체를 가져오거나 설정합니다.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
		public Label Label
		{
			get
			{
				return (this._Label);
			}
			// Accepts null; nothing here restores a default Label.
			set
			{
				this._Label = value;
			}
		}

		/// <summary>
		/// Defaults are Left for X and Top for Y; the two directions are stored separately and
		/// never checked against each other.
		/// </summary>
		private AxisDirection _XDirection =	AxisDirection.Left;

		public AxisDirection XDirection
		{
			get
			{
				return this._XDirection;
			}
			set
			{
				this._XDirection = value;
			}
		}

		private AxisDirection _YDirection	=	AxisDirection.Top;

		public AxisDirection YDirection
		{
			get
			{
				return this._YDirection;
			}
			set
			{
				this._YDirection = value;
			}
		}
	}//end of Descriptions
}
