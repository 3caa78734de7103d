using System;

namespace Drarevex
{
	/// <summary>
	/// 분석 요약 정보 카테고리
	/// </summary>
	public enum AnalysisCategory
	{
		/// <summary>
		/// 최대값
		/// </summary>
		Max,

		/// <summary>
		/// 최소값
		/// </summary>
		Min,

		/// <summary>
		/// 평균값
		/// </summary>
		Average,

		/// <summary>
		/// 합계
		/// </summary>
		Sum,

		/// <summary>
		/// 분산
		/// </summary>
		Variance,

		/// <summary>
		/// 표준편차
		/// </summary>
		StandardDeviation,

		/// <summary>
		/// 표준오차
		/// </summary>
		StandardError,

		/// <summary>
		/// 중앙값
		/// </summary>
		Median
	}//end of AnalysisCategory

	/// <summary>
	/// 그래프 영역 디자인
	/// </summary>
	public enum AreaDesignType
	{
		/// <summary>
		/// 기본
		/// </summary>
		Default,

		/// <summary>
		/// 그라데이션
		/// </summary>
		Gradation,

		/// <summary>
		/// 어두운
		/// </summary>
		Dark,

		/// <summary>
		/// 그림자
		/// </summary>
		Shadow
	}//end of AreaDesignType

	/// <summary>
	/// 영역 타입을 정의.
	/// Line, Curved...
	/// </summary>
	public enum AreaType
	{
		/// <summary>
		/// No explicit values, so None is 0, LineArea 1 and CurvedArea 2. Inserting a member shifts
		/// the numbers of those after it, unlike the enums in this file that fix their numbers.
		/// </summary>
		None,

		LineArea,
	
		CurvedArea

	}//end of AreaType

	/// <summary>
	/// Gauge 의 화살표 종류
	/// </summary>
	public enum ArrowType
	{
		/// <summary>
		/// 화살표
		/// </summary>
		Arrow,

		/// <summary>
		/// 선
		/// </summary>
		Line
	}

	/// <summary>
	/// Y축 표시 데이터 타입
	/// </summary>
	public enum AxisDataType
	{
		/// <summary>
		/// 숫자
		/// </summary>
		Number,

		/// <summary>
		/// 날짜
		/// </summary>
		DateTime,

		/// <summary>
		/// 문자
		/// </summary>
		String
	}

	/// <summary>
	/// Axis의 위치를 정의.
	/// Left
	/// Right
	/// Top
	/// Bottom
	/// </summary>
	public enum AxisDirection
	{
		/// <summary>
		/// 왼쪽
		/// </summary>
		Left = 0,
		
		/// <summary>
		/// 오른쪽
		/// </summary>
		Right = 1,
		
		/// <summary>
		/// 위쪽
		/// </summary>
		Top = 2,
		
		/// <summary>
		/// 아래쪽
		/// </summary>
		Bottom = 3,

		/// <summary>
		/// 없음
		/// </summary>
		None	=	4,
	}//end of AxisDirection
	
	/// <summary>
	/// Y축 Label 표시 타입을 정의
	/// 값을 표시할 것인지
	///	Name을 표시할 것인지
	/// </summary>
	public enum AxisDisplayItemType
	{
		/// <summary>
		/// 값
		/// </summary>
		Figure = 0,
		
		/// <summary>
		/// 이름
		/// </summary>
		Name = 1,

		/// <summary>
		/// 값 + 이름
		/// </summary>
		Figure_Name = 2,
	}//end of AxisDisplayItemType

	/// <summary>
	/// Y축의 방향을 정의
	/// </summary>
	public enum AxisOrientation
	{
		/// <summary>
		/// 없음
		/// </summary>
		None = 0,
		
		/// <summary>
		/// 아래왼쪽
		/// </summary>
		BottomLeft = 1,
		
		/// <summary>
		/// 위왼쪽
		/// </summary>
		TopLeft = 2,
		
		/// <summary>
		/// 아래오른쪽
		/// </summary>
		BottomRight = 3,
		
		/// <summary>
		/// 위오른쪽
		/// </summary>
		TopRight = 4,
		
		/// <summary>
		/// 왼쪽위
		/// </summary>
		LeftTop = 5,
		
		/// <summary>
		/// 왼쪽아래
		/// </summary>
		LeftBottom = 6,
		
		/// <summary>
		/// 오른쪽위
		/// </summary>
		RightTop = 7,
		
		/// <summary>
		/// 오른쪽아래
		/// </summary>
		RightBottom = 8,
	}//end of AxisOrientation

	/// <summary>
	/// 축 타입을 정의.
	/// </summary>
	public enum AxisType
	{
		/// <summary>
		/// X축
		/// </summary>
		Xtype = 0,
		
		/// <summary>
		/// Y축
		/// </summary>
		Ytype = 1,
	}//end of AxisType

	/// <summary>
	/// 말풍선의 종류
	/// </summary>
	public enum BalloonType
	{
		/// <summary>
		/// 기본
		/// </summary>
		Default,
		
		/// <summary>
		/// 사각말풍선
		/// </summary>
		Rectangle
	}

	/// <summary>
	/// 차트 디자인 타입
	/// </summary>
	public enum ChartDesignType
	{
		/// <summary>
		/// 기본
		/// </summary>
		Main,
		
		/// <summary>
		/// 평범
		/// </summary>
		Flat,
		
		/// <summary>
		/// 단순
		/// </summary>
		Simple,
		
		/// <summary>
		/// 단순 2
		/// </summary>
		Simple2,
		
		/// <summary>
		/// 없슴
		/// </summary>
		None,
	}//end of ChartDesignType

	/// <summary>
	/// 차트타입을 정의.
	/// Line
	/// Spline
	/// Column
	/// ImageBar
	/// Pie
	/// Circular
	/// Cone
	/// Bar
	/// Radar
	/// PylamidColumn
	/// Stepline
	/// Pylamid
	/// Scatter
	/// </summary>
	public enum ChartType
	{
		/// <summary>
		/// 라인
		/// </summary>
		Line = 0,
		
		/// <summary>
		/// 부드러운곡선
		/// </summary>
		Spline = 1,
		
		/// <summary>
		/// 막대차트.
		/// Design Type.
		/// Main : 영역 밖에 Figure 값을 표시
		/// Simple : 영역 중간에 막대 모양 지정
		/// 수직, 수평 막대 타입 가능
		/// </summary>
		Column = 2,
		
		/// <summary>
		/// 이미지가 들어있는 막대 차트
		/// </summary>
		ImageBar = 3,
		
		/// <summary>
		/// 파이차트
		/// 파이차트의 경우 GraphDataSetCollection에는 하나의 DataSet이 들어 가야 함.
		/// </summary>
		Pie = 4,
		
		/// <summary>
		/// 바 차트 : 가로 막대
		/// </summary>
		Bar = 5,
		
		/// <summary>
		/// 간트차트 : 일정표
		/// </summary>
		Gantt = 6,
		
		/// <summary>
		/// 서클라이어 : 원기둥 차트
		/// </summary>
		Circular = 7,
		
		/// <summary>
		/// 원뿔
		/// </summary>
		Cone = 8,
		
		/// <summary>
		/// 첨탑
		/// </summary>
		PylamidColumn = 9,
		
		/// <summary>
		/// 레이다 차트
		/// </summary>
		Radar = 10,
		
		/// <summary>
		/// Kagi 차트
		/// </summary>
		Stepline = 11,
		
		/// <summary>
		/// Pylamid 차트
		/// </summary>
		Pylamid = 12,
		
		/// <summary>
		/// Scatter 차트
		/// </summary>
		Scatter = 13,
		
		/// <summary>
		/// 도넛형 Pie 차트
		/// </summary>
		Doughnut = 14,
		
		/// <summary>
		/// 계기차트 Gauge
		/// </summary>
		Gauge = 15,
		
		/// <summary>
		/// 계기차트 Gauge 2
		/// </summary>
		Gauge2 = 16,
		
		/// <summary>
		/// CandleStick
		/// </summary>
		CandleStick = 17,

		/// <summary>
		/// StackedColumnGraph
		/// </summary>
		StackedColumn = 18,

		/// <summary>
		/// StackedCircular
		/// </summary>
		StackedCircular = 19,

		/// <summary>
		/// StackedLine
		/// </summary>
		StackedLine = 20,

		/// <summary>
		/// StackedSpline
		/// </summary>
		StackedSpline = 21,

		/// <summary>
		/// StackedBar
		/// </summary>
		StackedBar = 22,

		/// <summary>
		/// ErrorBar
		/// </summary>
		ErrorBar = 23,

		/// <summary>
		/// BarLineGraph
		/// </summary>
		BarLine = 24,

		/// <summary>
		/// Funnel
		/// </summary>
		Funnel = 25,

		/// <summary>
		/// Surface
		/// </summary>
		Surface = 26,

		/// <summary>
		/// AreaLineGraph
		/// </summary>
		AreaLine = 27,

		/// <summary>
		/// BoxPlot
		/// </summary>
		BoxPlot = 28,

		/// <summary>
		/// Vector
		/// </summary>
		Vector = 29,

		/// <summary>
		/// 없슴
		/// </summary>
		None = 30,

		Contour = 31,

		Organization = 32,
	}//end of ChartType

	/// <summary>
	/// 막대 폭 종류
	/// </summary>
	public enum ColumnRangeType
	{
		/// <summary>
		/// 기본
		/// </summary>
		Default,

		/// <summary>
		/// 여유
		/// </summary>
		Range
	}

	/// <summary>
	///  막대 폭 종류
	/// </summary>
	public enum ColumnWidthType
	{
		/// <summary>
		/// 기본
		/// </summary>
		Default = 0,
		
		/// <summary>
		/// 유동적
		/// </summary>
		Dynamic = 1,
		
		/// <summary>
		/// 조밀함
		/// </summary>
		Tight = 2,

		/// <summary>
		/// 사용자정의
		/// </summary>
		Custom = 3
	}

	/// <summary>
	/// 수식 코드 컴파일
	/// </summary>
	/// <param name="x"></param>
	/// <returns></returns>
	public delegate double CompiledFunction(params double[] x);

	/// <summary>
	/// 그래프 좌표타입을 정의. 
	/// </summary>
	public enum CoordinateType
	{
		/// <summary>
		/// 좌표형
		/// </summary>
		Coordinate = 0,

		/// <summary>
		/// 비좌표형
		/// </summary>
		UnCoordinate = 1,

		/// <summary>
		/// 3D 좌표
		/// </summary>
		Coordinate3D = 2
	}

	/// <summary>
	/// 좌표 방향
	/// </summary>
	public enum CoordinativeDirection
	{
		/// <summary>
		/// 수직
		/// </summary>
		Vertical,
		
		/// <summary>
		/// 수평
		/// </summary>
		Horizontal,
		
		/// <summary>
		/// 없슴
		/// </summary>
		None,
	}

	/// <summary>
	/// 데이터 소스 타입
	/// </summary>
	public enum DataSourceType
	{
		/// <summary>
		/// 기본
		/// </summary>
		Default,
		
		/// <summary>
		/// 액세스
		/// </summary>
		Access,
		
		/// <summary>
		/// 엑셀
		/// </summary>
		Excel,
		
		/// <summary>
		/// XML
		/// </summary>
		Xml,
		
		/// <summary>
		/// 오라클
		/// </summary>
		Oracle,
		
		/// <summary>
		/// MySql
		/// </summary>
		MySql
	}//end of DataSourceType

	/// <summary>
	/// Output Type으로 DataTime을 수정할 수 있음. 타입별로 표시되는 Label은 줄어들게 됨.
	/// </summary>
	public enum DateTimeLabelType
	{
		/// <summary>
		/// 표시되는 라벨이 많은 경우
		/// </summary>
		None,
		
		/// <summary>
		/// 일
		/// </summary>
		Day,
		
		/// <summary>
		/// 주
		/// </summary>
		Week,
		
		/// <summary>
		/// 월
		/// </summary>
		Month,
		
		/// <summary>
		/// 년
		/// </summary>
		Year,
		
		/// <summary>
		/// 요일
		/// </summary>
		DayOfWeek,
		
		/// <summary>
		/// 주
		/// </summary>
		WeekOfYear,
		
		/// <summary>
		/// 분기
		/// </summary>
		Quarter
	}

	/// <summary>
	/// Axis 타입을 정의
	/// Day
	/// Time
	/// </summary>
	public enum DateType
	{
		/// <summary>
		/// 일단위
		/// </summary>
		Day = 0,

		/// <summary>
		/// 시간단위.
		/// 시간을 표시하는 Axis Label일 경우
		/// </summary>
		Time = 1
	}

	/// <summary>
	/// 에러바 종류 정의
	/// </summary>
	public enum ErrorBarType
	{
		/// <summary>
		/// 표준화 오차
		/// </summary>
		StandardError,

		/// <summary>
		/// 표준 편차
		/// </summary>
		StandardDeviation,

		/// <summary>
		/// 퍼센트
		/// </summary>
		Percentage
	}

	/// <summary>
	/// 수치 표시 형식 정의
	/// </summary>
	public enum FigureFormat
	{
		/// <summary>
		/// 없슴
		/// </summary>
		None,

		/// <summary>
		/// 숫자
		/// </summary>
		Number,

		/// <summary>
		/// 퍼센트
		/// </summary>
		Percent,

		/// <summary>
		/// 통화형
		/// </summary>
		Currency,
		
		/// <summary>
		/// 고정소수점
		/// </summary>
		FixedPoint,

		/// <summary>
		/// 지수
		/// </summary>
		Exponential,

		/// <summary>
		/// 표시형식 추가
		/// </summary>
		Custom
	}

	/// <summary>
	/// 그래프상의 수치가 표시할 위치
	/// </summary>
	public enum FigureTextLocation
	{
		/// <summary>
		/// 기본
		/// </summary>
		Default,

		/// <summary>
		/// 위
		/// </summary>
		Top,

		/// <summary>
		/// 아래
		/// </summary>
		Bottom,

		/// <summary>
		/// 왼쪽
		/// </summary>
		Left,

		/// <summary>
		/// 오른쪽
		/// </summary>
		Right,

		/// <summary>
		/// 안쪽
		/// </summary>
		Center
	}//end of FigureTextLocation

	/// <summary>
	/// Gauge 차트의 Gauge 타입 정의
	/// 가로, 세로
	/// </summary>
	public enum GaugeType
	{
		/// <summary>
		/// 가로형
		/// </summary>
		Horizontal = 0,

		/// <summary>
		/// 세로형
		/// </summary>
		Vertical = 1
	}//end of GaugeType

	/// <summary>
	/// Y축 위치선정을 위한 정렬 옵션설정
	/// </summary>
	public enum GraphAreaLocation
	{
		/// <summary>
		/// 세로
		/// </summary>
		Vertical,
		
		/// <summary>
		/// 가로
		/// </summary>
		Horizontal
	}//end of GraphAreaLocation

	/// <summary>
	/// 그래프 안에 그려지는 모든 객체들의 색상타입을 정의함.
	/// Default : Graph가 가지고 있는 기본 색상
	/// Shadow : Graph가 가지고 도형에 Shadow가 적용됨
	/// OutLine : Graph가 가지고 도형에 Outline Color 색상 적용
	/// </summary>
	public enum GraphColorType
	{
		/// <summary>
		/// 기본
		/// </summary>
		Default,

		/// <summary>
		/// 그림자
		/// </summary>
		Shadow,

		/// <summary>
		/// 외각선
		/// </summary>
		OutLine
	}// end of GraphColorType

	/// <summary>
	/// Grid 방향을 정의함.
	/// None, Vertical, Horizontal, Both
	/// </summary>
	public enum GridDirection
	{
		/// <summary>
		/// 전체
		/// </summary>
		Both,

		/// <summary>
		/// 가로
		/// </summary>
		Horizontal,

		/// <summary>
		/// 세로
		/// </summary>
		Vertical,

		/// <summary>
		/// 없슴
		/// </summary>
		None
	}// end of enum GridDirection

	/// <summary>
	/// 차트 색상 팔레트
	/// </summary>
	public enum PaletteType
	{
		None,
		Default,
		Sky,
		Soft,
		Classic,
		Sky2,
		Shadow,
		Cool,
		Bright,
		Dark,
		Green,
		Lover,
		Nature
	}// end of enum PaletteType

	/// <summary>
	/// 범례 위치
	/// </summary>
	public enum LegendLocation
	{
		Default,
		Top,
		Bottom,
		Left,
		Right
	}// end of enum LegendLocation

	/// <summary>
	/// 범례 항목 표시 형식
	/// </summary>
	public enum LegendFormat
	{
		Icon_Name,
		Value_Icon_Name,
		Percent_Icon_Name,
		Value_Percent_Icon_Name
	}// end of enum LegendFormat

	/// <summary>
	/// 범례 값 종류
	/// </summary>
	public enum LegendValueType
	{
		Sum,
		Average
	}// end of enum LegendValueType

	/// <summary>
	/// 범례 헤더 셀 종류
	/// </summary>
	public enum LegendHeaderCellType
	{
		Icon,
		Name,
		Value,
		Percent
	}// end of enum LegendHeaderCellType

	/// <summary>
	/// 컨텍스트 메뉴 항목. 값은 메뉴의 최상위 항목 순서와 같다
	/// </summary>
	public enum ContextMenuType
	{
		Image,
		Charts,
		Legend,
		Effect,
		Tool,
		Copy,
		UserMenu1,
		UserMenu2,
		UserMenu3,
		UserMenu4,
		UserMenu5,
		UserMenu6,
		UserMenu7,
		UserMenu8,
		UserMenu9,
		UserMenu10
	}// end of enum ContextMenuType

	/// <summary>
	/// 점 모양
	/// </summary>
	public enum PointType
	{
		None,
		Circle,
		FillCircle,
		Rectangle,
		FillRectangle,
		Triangle,
		FillTriangle,
		Star,
		Image
	}// end of enum PointType

	/// <summary>
	/// 누적 방식
	/// </summary>
	public enum StackType
	{
		None,
		Stacked,
		FullStacked
	}// end of enum StackType

	/// <summary>
	/// 빈 값 구간의 선 모양
	/// </summary>
	public enum LineNullType
	{
		Default,
		Dot,
		Dash,
		DashDot
	}// end of enum LineNullType

	/// <summary>
	/// 파이 모양
	/// </summary>
	public enum PieType
	{
		Normal,
		Slice,
		TwoDemention
	}// end of enum PieType

	/// <summary>
	/// 비축 차트 수치 위치
	/// </summary>
	public enum UnAxisFigureTextLocation
	{
		Auto,
		Inner,
		Outer
	}// end of enum UnAxisFigureTextLocation

	/// <summary>
	/// 비축 차트 표시 항목
	/// </summary>
	public enum UnAxisDisplayItemType
	{
		Name,
		Figure,
		Percent,
		Angle,
		Figure_Name,
		Percent_Name,
		Angle_Name,
		Figure_Percent
	}// end of enum UnAxisDisplayItemType

	/// <summary>
	/// 게이지 모양
	/// </summary>
	public enum ShapeType
	{
		Default,
		Horizontal,
		Blend,
		Thermometer,
		Thermometer2
	}// end of enum ShapeType

	/// <summary>
	/// 게이지2 모양
	/// </summary>
	public enum ShapeType2
	{
		Gauge1,
		Gauge2,
		Gauge3,
		Gauge4,
		Gauge5,
		Gauge6,
		Gauge7
	}// end of enum ShapeType2

	/// <summary>
	/// 카기 종류
	/// </summary>
	public enum KagiType
	{
		Default
	}// end of enum KagiType

	/// <summary>
	/// 조직도 항목 종류
	/// </summary>
	public enum OrganizationType
	{
		Employee
	}// end of enum OrganizationType

	/// <summary>
	/// 풍선 위치
	/// </summary>
	public enum HeightType
	{
		Top,
		Bottom
	}// end of enum HeightType

	/// <summary>
	/// 레이더 시리즈 모양
	/// </summary>
	public enum RadarPointType
	{
		Line,
		Area,
		Pie
	}// end of enum RadarPointType

	/// <summary>
	/// 축 생략 표시 모양
	/// </summary>
	public enum ScaleBreakType
	{
		Wave,
		Line,
		WaveLine
	}// end of enum ScaleBreakType

	/// <summary>
	/// 등고선 좌표계
	/// </summary>
	public enum ContourType
	{
		Coordinate,
		Polar
	}// end of enum ContourType

	/// <summary>
	/// 라이선스 확인 결과
	/// </summary>
	public enum LicenseTypes
	{
		Goood,
		Trial,
		Error
	}// end of enum LicenseTypes
}
