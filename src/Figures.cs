using System.ComponentModel.Design.Serialization;

namespace Drarevex{
	/// <summary>
	/// 차트 크기값, 기준값
	/// </summary>
	public class Figures {
		public Figures()
		{
		}
		/// <summary>
		/// Chart size in pixels used when none is given, 400 by 270. All these are mutable static
		/// fields, so an assignment changes them for every chart in the process.
		/// </summary>
		public static int DefalutWidth = 400;
		public static int DefaultHeight = 270;
		// 비좌표 차트들에서 범례의 위를 제한하는 경계값
		public static int DefaultLimitWidthUncoordinate = 130;
		// 좌표 차트들에서 범례의 위를 제한하는 경계값 - 사용중인 Default로 가로, 세로의 길이가 주어지지 않는 것에 대해 디폴트로 가로, 세로를 설정한다. 
		public static int DefaultLimitWidthCoordinate = 70;

		// 비좌표 차트중에 게이지의 경우에는 범례의 길이를 다른 것보다 더 넘도록 설정해줌
		public static int DefaultLimitWidthUncoordinateGauge = 100;
		// 내부 간격값, 원, range 등의 영역이 겹치는 것을 제한하기 위해 사용
		public static int InnerPadding = 5;
		// Title 영역이 없을 때의 기준 설정값
		public static int TitleSpareEmpty = 0;
		
		// 로고 영역이 없을 때의 기준 설정값
		public static int LogoSpareEmpty = 0;
		// 최대 간격값
		public static int MaximumMargins = 60;
		// xTitle의 높이
		public static int xTitlebHeight = 25;

		// 범례 - 범례 영역의 net. 가로, 세로의 길이를 지칭한다. 
		public static int LegendBoxWidth = 60;
		public static int LegendBoxHeight = 16;
		public static int LegendHeaderHeight = 20;
		// Default로 사용되는 라인의 두께
		public static int DefaultLineWidth = 1;
		// Default로 사용되는 좌표 라인의 두께
		public static int DefaultCoordinateWidth = 1;

		// 좌표차트에서 컬럼이 끝나는 좌표값에서 우측으로 설정하는 값- 차트의 오른쪽 가로라인을 지칭한다.
		public static int CoordinateRecRightEmpty = 0;
		// 좌표차트에서 컬럼이 끝나는 좌표값에서 위로 설정하는 값-  차트의 상단 세로라인을 지칭한다.
		public static int CoordinateRecTopEmpty = 0;
		// 좌표차트의 X 축에 줄 간격
		public static int CoordinateXtextLimitEmpty = 5;
		// 좌표 차트의 X축을 그릴 수 있는 범위
		public static int CoordinateXtextMaxEmpty = 50;
		// 좌표 차트의 Y축의 이름을 생성할 수 있는 최소의 범위
		public static int CoordinateYnameMinEmpty = 0;
		// 좌표 차트의 Y축의 이름을 지칭하는 영역
		public static int CoordinateYnameEmpty = 20;
		// 좌표차트의 X 축의 Depth를 생성하는 방향을 나타내는 사이 값
		public static int Coordinate3DWidth = 12;


		// 좌표차트의 X의 단위가 가질 수 있는 간격값
		//서로 다른 X 축간의 차이가 특정의 내부 기준값보다 클때(기본값)는 X 축을 기준으로 대상물을 특정 기준으로 잡는다.
		//서로 다른 X 축간의 차이가 특정의 내부 기준값보다 작을때는 X 축 기준으로 대상물을 특정기준으로 잡는다.( 6번 시나리오임)
		public static int XunitLimitPixel = 10;

		// 비좌표 차트 중 선은 텐션을 0.09로 한다.
		public static float LineChartDefaultTention = 0.09f;

		/// <summary>
		/// Spline tension default, well above the 0.09 used for line charts.
		/// </summary>
		public static float SplineChartDefaultTention = 0.5f;

		//뒤로가는 라인때매  탄탄하게 잡아줌 0.2는 초기값
		public static float LineChartCurvedTention = 0.2f;

		// Pie 차트의 3D - depth
		public static int Pie3DWidth = 15;
		// Pie 차트의 내부 간격 - (Pie가 차트 영역의 바깥쪽에 나가지 않게 하기 위한 간격
		public static int PieMargins = 50;
		// Pie 아래쪽에 line 등을 통해서 보여질 수 있는 영역지칭
		public static int PiePercentLineDisplayvalue = 5;
		// Pie 바깥쪽에 만약, 표현식을 보여질 수 있는 영역지칭
		public static int PieForTextArea = 5;

		//Column 차트 값에 대한 텍스트를 그릴 수 있는 가장자리 영역 지칭
		public static int ColumnValueRecWidth = 25;
		//미니 주식 차트 값에 대한 텍스트를 그릴 수 있는 가장자리 영역지칭
		public static int StockColumnValueRecWidth = 15;

		//영역차트의 꼬리의 값에 대한 char 영역의 제한값
		public static int StarChartItemTextLimitLength = 3;
		public static int StarChartEmpty = 50;
		//아이템 3개이하일 때 숫자 000 표시하지 않는다.
		public static int StarItemViewLimitCount = 36;
		//방사형의 중심값에 대한 255배의 Alpha 값기준
		public static int StarChartInnerCircleAlpha = 255;

		//Cross-Column 특정 데이터 포인트의 최소 Percent값
		public static int PylamidMinPercent = 10;
		
		//Cross-Column 특정 데이터 포인트 아래쪽 위치 지정 
		public static int PylamidMinTextHeight = 20;

		public static int PylamidMinTextwidth = 15;
		
		//Cross-Column 텍스트 출력 빈값
		public static int PylamidEmptyArea = 30;
		public static string DrarevexFontFamily ="Tahoma";
		// series의 크기가 너무 커질때 제한하기 위한 값
		public static float MaxLineWidth=50;
		// 그래프 영역 (우측 및 하단 공백을 조정한 최종 그래프 영역 외에 그래프 영역을 한정짓는 값( 원 그래프, 막대 그래프의 경우 외곽에 공백을 생성하는 데 사용함)
		public static float InnerVSGraphAreaSpan =0;

        // 게이지 높이 기본 최대 최소값
        public static float GaugeMaxiumHeight = 120;
        /// <summary>
        /// Gauge height range is 80 to 120. Keep the minimum below the maximum.
        /// </summary>
        public static float GaugeMinimumHeight = 80;

        //원형 chart drill down시 scroll width 값 추가
        public static int ScrollDefaultWidth = 30;

	}
}
