using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Drarevex
{
	/// <summary>
	/// 선에 대한 정보를 담는 객체
	/// 같은 종류의 객체들은 통합되어 있는 특성을 가지고 있는 객체들을 모아 
	/// 통합된 방식의 처리를 해주기 위한 목적으로 만들어 진 객체
	/// </summary>
	[ Serializable]
	public class Line
	{
		/// <summary>
		/// 윤곽선굵기
		/// </summary>
		private float _LineWidth = 1;
		/// <summary>
		/// 윤곽선색
		/// </summary>
		private Color _LineColor = Color.Red;

		/// <summary>
		/// 그라디에이션색(이 Property를 조작해서, 
		/// 라인에 bar차트시 그라디에이션색을 입힐때 사용할 수 있다.)
		/// </summary>
		private Color[] _LineAreaColor; 
		/// <summary>
		/// 선의 시작면에 대한 정보
		/// </summary>
		private LineCap _StartCap = LineCap.NoAnchor;
		/// <summary>
		/// 선의 종료면에 대한 정보
		/// </summary>
		private LineCap _EndCap = LineCap.NoAnchor;
		/// <summary>
		/// 선의 DashStyle을 나타내는 데이타
		/// </summary>
		private DashStyle _DashStyle = DashStyle.Solid;
		/// <summary>
		/// 선의 DashCap에 대한 정보
		/// </summary>
		private DashCap _DashCap = DashCap.Round;


		/// <summary>
		/// 디자인정보에 대한 설정을 담는 열거형
		/// Default:기본적인 색깔로 차트를 디자인 하는 방법
		/// Gradation:두개의 색을 이용해서, 디자인을 하는 방법
		/// Dark:Default의 색에 검정 레이어를 입히는 방법
		/// Shadow:차트에 그림자효과를 주는 방법
		/// </summary>
		private AreaDesignType _AreaDesignType = AreaDesignType.Default;

		/// <summary>
		/// default 생성자
		/// </summary>
		public Line()
		{
			// This replaces the Red field initializer, so a new Line has Color.Empty.
			this._LineColor = Color.Empty;
		}

		/// <summary>
		/// 윤곽선 굵기
		/// </summary>
		public float LineWidth
		{
			get{	return this._LineWidth;	}
			set
			{
				// The width is capped at Figures.MaxLineWidth. Zero or negative widths are stored
				// unchanged.
				this._LineWidth = value;
				if(this._LineWidth > Figures.MaxLineWidth)
				{
					this._LineWidth = Figures.MaxLineWidth;
				}
			}
		}

		/// <summary>
		/// 윤곽선 칼라
		/// </summary>
		public Color LineColor
		{
			get{	return this._LineColor;	}
			set{	this._LineColor = value;	}
		}
		/// <summary>
		/// Null until set. The array reference is stored as given.
		/// </summary>
		public Color[] LineAreaColors
		{
			get{	return this._LineAreaColor;	}
			set{	this._LineAreaColor = value;	}
		}

		/// <summary>
		/// 선의 시작면에 대한 정보
		/// </summary>
		public LineCap StartCap
		{
			get{	return this._StartCap;	}
			set{	this._StartCap = value;	}
		}

		/// <summary>
		/// 선의 종료면에 대한 정보
		/// </summary>
		public LineCap EndCap
		{
			get{	return this._EndCap;	}
			set{	this._EndCap = value;	}
		}

		/// <summary>
		/// 선의 모양 스타일
		/// </summary>
		public DashStyle DashStyle
		{
			get{	return this._DashStyle;	}
			set{	this._DashStyle = value;	}
		}

		/// <summary>
		/// 끝단의 면을 처리하는 방식
		/// </summary>
		public DashCap DashCap
		{
			get{	return this._DashCap;	}
			set{	this._DashCap = value;	}
		}

		/// <summary>
		/// 색에 대한 설정을 담는 객체
		/// </summary>
		public AreaDesignType AreaDesignType
		{
			get{	return this._AreaDesignType;	}
			set{	this._AreaDesignType = value;	}
		}
	}
}
