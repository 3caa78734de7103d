using System;
using System.Drawing;
using System.Security.Permissions;

namespace Drarevex
{
	/// <summary>
	/// 차트배경에 대한 디자인 정보를 담는 객체
	/// </summary>
	[Serializable]
	public class ChartDesigner
	{
		/// <summary>
		/// 전체 배경 색
		/// </summary>
		private Color _BackColor;
		/// <summary>
		/// 좌표영역의 배경 색
		/// </summary>
		private Color _InnerBackColor;
		/// <summary>
		/// 좌표영역 배경 색상 라인의 칼라
		/// </summary>
		private Color _BackLineColor;
		/// <summary>
		/// 테두리 표시 여부
		/// </summary>
		private bool _IsShowBorder = true;
		/// <summary>
		/// 배경 색의 그래데이션 표시
		/// </summary>
		private bool _IsGradation = true;

		/// <summary>
		/// constructor
		/// </summary>
		public ChartDesigner()
		{
      // The default colours are copied from a new Palette when the designer is built. Border and
      // gradation both start on.
      Palette pal = new Palette();
      _BackColor = pal.DefaultBackColor;
      _InnerBackColor = pal.DefaultInnerBackColor;
      _BackLineColor = pal.DefualtBackLineColor;

		}

		/// <summary>
		/// 전체 배경 색
		/// </summary>
		public Color BackColor
		{
			get{	return this._BackColor;	}
			set{	this._BackColor = value;	}
		}

		/// <summary>
		/// 좌표영역의 배경 색
		/// </summary>
		public Color InnerBackColor
		{
			get{	return this._InnerBackColor;	}
			set{	this._InnerBackColor = value;	}
		}

		/// <summary>
		/// 테두리 표시 여부
		/// </summary>
		public bool IsShowBorder
		{
			get{	return this._IsShowBorder;	}
			set{	this._IsShowBorder = value;	}
		}

		/// <summary>
		/// 배경 색의 그래데이션 표시
		/// </summary>
		public bool IsGradation
		{
			get{	return this._IsGradation;	}
			set{	this._IsGradation = value;	}
		}

		/// <summary>
		/// 좌표영역 배경 색상 라인의 칼라
		/// </summary>
		public Color BackLineColor
		{
			get{	return this._BackLineColor;	}
			set{	this._BackLineColor = value;	}
		}
	}
}
