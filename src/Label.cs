using System;
using System.Drawing;

namespace Drarevex
{
	/// <summary>
	/// 하나의 레이블을 표현하는 객체
	/// </summary>
	[ Serializable]
	public class Label 
	{
		/// <summary>
		/// 레이블에 표시되는 글씨
		/// </summary>
		private String _Text;
		/// <summary>
		/// 글씨체
		/// </summary>
		private Font _Font;
		/// <summary>
		/// 글씨 색
		/// </summary>
		private Color _ForeColor;

		/// <summary>
		/// constructor
		/// </summary>
		public Label()
		{
			// The Palette is used only for its default pen colour.
			Palette pal = new Palette();
			this.Text = String.Empty;
			this.ForeColor = pal.DefaultPenColor;
			this.Font = new Font(Figures.DrarevexFontFamily, 8, FontStyle.Regular);
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="Text">레이블에 표시되는 글씨</param>
		public Label(string Text)
		{
			Palette pal = new Palette();
			// Text is cleared first and then set to the argument, so a null argument leaves Text
			// null.
			this.Text = String.Empty;
			this.ForeColor = pal.DefaultPenColor;
			this.Font = new Font(Figures.DrarevexFontFamily, 8, FontStyle.Regular);
			this.Text = Text;
		}

		/// <summary>
		/// 레이블에 표시되는 글씨
		/// </summary>
		public String Text
		{
			get{return this._Text;}
			set{this._Text = value;}
		}

		/// <summary>
		/// 글씨체
		/// </summary>
		public Font Font
		{
			get{return this._Font;}
			set{this._Font = value;}
		}

		/// <summary>
		/// 글씨 색
		/// </summary>
		public Color ForeColor
		{
			get{return this._ForeColor;}
			set{this._ForeColor = value;}
		}
	}

	/// <summary>
	/// 라벨 아이템에 대한 정보를 담고 있는 객체
	/// </summary>
	[ Serializable]
	public class LabelList : DrarevexCollectionBase<Label>
	{
	}
}
