using System;
using System.Drawing;

namespace Drarevex
{
	/// <summary>
	/// GraphColor에 대한 기본 정보를 담는 객체
	/// </summary>
	[ Serializable]
	internal class GraphColor
	{
		private GraphColorItem _GraphColorItems;

		/// <summary>
		/// GraphColor에 대한 기본정보를 초기화하는 Constructor
		/// </summary>
		/// <param name="MainColor">주 색상</param>
		/// <param name="ColorIndex">색상의 인덱스</param>
		public GraphColor(Color MainColor, int ColorIndex,PaletteType paltype)
		{
			// This overload passes a Transparency of 255.
			this.Init(MainColor,255,ColorIndex,paltype);
		}

		/// <summary>
		/// GraphColor에 대한 기본정보를 초기화하는 Constructor
		/// </summary>
		/// <param name="MainColor">주 색상</param>
		/// <param name="Transparency">투명도</param>
		/// <param name="ColorIndex">색상의 인덱스</param>
		public GraphColor(Color MainColor, int Transparency, int ColorIndex,PaletteType paltype)
		{
			this.Init(MainColor,Transparency,ColorIndex,paltype);
		}
	
		/// <summary>
		/// 그래프를 그리는데 필요한 색상들을 초기화한다.
		/// </summary>
		/// <param name="MainColor">주 색상</param>
		/// <param name="Transparency">투명도</param>
		/// <param name="ColorIndex">색상 인덱스</param>
		private void Init(Color MainColor, int Transparency, int ColorIndex, PaletteType paletteType)
		{
			// A new item is made on each Init. Its three colours come from the same inputs and
			// differ only in GraphColorType.
			GraphColorItems = new GraphColorItem();

			// 주 컬러 설정
			GraphColorItems.MainColor = ColorSystem.GetGraphColor(GraphColorType.Default, paletteType,
				MainColor, Transparency, ColorIndex);
			// 그림자 컬러 설정
			GraphColorItems.ShadowColor = ColorSystem.GetGraphColor(GraphColorType.Shadow, paletteType,
				MainColor, Transparency, ColorIndex);
			// 윤곽 컬러 설정
			GraphColorItems.OutLineColor = ColorSystem.GetGraphColor(GraphColorType.OutLine, paletteType,
				MainColor, Transparency, ColorIndex);
		}		

		/// <summary>
		/// 그래프 색상 정보.
		/// </summary>
		public GraphColorItem GraphColorItems
		{
			get{	return this._GraphColorItems;	}
			set{	this._GraphColorItems = value;	}
		}
	}

	/// <summary>
	/// 실제 차트를 Draw하는 속성을 가지는 객체.
	/// </summary>
	[ Serializable]
	public class GraphColorItem
	{
		private Color _MainColor;
		private Color _ShadowColor;
		private Color _OutLineColor;

		/// <summary>
		/// 주 색상.
		/// </summary>
		public Color MainColor
		{
			get{		return this._MainColor;	}
			set{		this._MainColor = value;	}
		}

		public Color ShadowColor
		{
			get{		return this._ShadowColor;		}
			set{		this._ShadowColor = value;		}
		}

		public Color OutLineColor
		{
			get{		return this._OutLineColor;		}
			set{		this._OutLineColor = value;		}
		}

		/// <summary>
		/// constructor
		/// </summary>
		public GraphColorItem(){}
	}
}
