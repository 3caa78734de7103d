/*
 * Renders a whole chart image with GDI+. It lays out a frame, title, logo and legend first, then
 * draws each series list into its own graph area using graph and drawer objects from factories.
 * Every DrawChart overload ends in DrawCoreChart. DrawCoreChart calls DrawDefault
 * (DrawFullRectangle, DrawInnerRectangle, DrawTitle, DrawLogo), then SetGraphAreas, then for each
 * series list fills in defaults, runs CheckValidation, draws the legend, draws every series and
 * adds figure text. The Layout rectangles, the legend sizing values and the shared brushes and
 * pens are written by the layout methods and read by the drawing methods, so call order matters.
 * In scroll mode DrawDefault2 must run first, because the frame and legend go to BaseImage while
 * series go into a separate bitmap of the graph size.
 */
namespace Drarevex
{
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using System.Collections.Generic;
using System.Data;
using System.Resources;

/// <summary>
/// One instance holds the state for one render: configure the chart, call a DrawChart overload,
/// then read IsComplete and ErrorMessage. With IsDisposable left true, the drawing surface is
/// released at the end of the run.
/// </summary>
public sealed class ElvoLio: BaseChart, IDisposable
{
	private bool _IsEmptyanalysis = true; // analysisitem이 빈것표시
	/// <summary>
	/// Defaults to true, so DrawCoreChart calls Dispose at the end of a completed run. That
	/// releases ChartGraphic, so it cannot be drawn on afterwards unless this is set to false
	/// before drawing.
	/// </summary>
	private bool _IsDisposable = true;

	/// <summary>
	/// Defaults to false, so CheckValidation rejects every chart and shows AuthenErrorMessage until
	/// the internal IsAuthentications setter turns this on.
	/// </summary>
	private bool _IsAuthentications;
	private string _AuthenErrorMessage;

	/// <summary>
	/// When true, DrawCoreChart keeps drawing after a failed validation and stamps a watermark over
	/// each graph area.
	/// </summary>
	private bool _IsTrial;
	private DateTime _TrialExpiredDate = DateTime.Now;

	private DataTable _ChartSource;
	private string _NameColumn;
	private string[] _ValueColumns;

	/// <summary>
	/// Size of the scroll-mode bitmap and of the scroll-mode inner rectangle. Only the
	/// four-argument constructor sets these, so with the other constructors they stay 0, and new
	/// Bitmap(0, 0) throws ArgumentException.
	/// </summary>
	private float _GraphWidth;
	private float _GraphHeight;

	/// <summary>
	/// Graph object for the series being drawn. DrawCoreChart reassigns it for each series and
	/// disposes it right after that series.
	/// </summary>
	BaseGraph graph;

	/// <summary>
	/// Supplies only the default title and logo colours. InitChart builds it, and the brushes made
	/// from it are replaced when a label has its own ForeColor.
	/// </summary>
	Palette p;

	/// <summary>
	/// Shared GDI+ objects. They are recreated on each DrawFullRectangle, DrawTitle or DrawLogo
	/// call and released together in DisposeResource.
	/// </summary>
	SolidBrush brBackColor;	
	SolidBrush brTitleColor;
	SolidBrush brLogoColor;
	SolidBrush brInnerBackColor;

	Pen pnBorderLineColor;
	Pen pnInnerLineColor;

	/// <summary>
	/// Created only by DrawGraphArea; DisposeResource releases them if they exist.
	/// </summary>
	SolidBrush SolBrushgraphAreaBackColor;
	Pen PengraphAreaBorderColor;
		
	/// <summary>
	/// Set true only when DrawCoreChart reaches its end. A validation error reported through
	/// ReportError, or an early return on failed validation, leaves it false.
	/// </summary>
	private bool _IsComplete;
	private bool _IsScroll;
		
	/// <summary>
	/// Last validation message, stored by ProcessValidation and exposed through ErrorMessage.
	/// </summary>
	private string _ErrorMessage;
	/// <summary>
	/// Built up by MakeWorflowMessages as numbered lines; _WorkFlowStepIndex is the next number to
	/// use.
	/// </summary>
	private string _WorkFlowMessage;
	private int _WorkFlowStepIndex;
        /// <summary>
        /// Looks up the embedded gauge background bitmaps by name in DrawCoreChart; GetObject
        /// returns null for a name the resource set lacks.
        /// </summary>
        ResourceManager resourceManager = new ResourceManager("Drarevex.WindowsForm4.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
	/// <summary>
	/// Gap kept between the inner rectangle and each graph area in SetGraphAreas.
	/// </summary>
	private float CgraphSpan = Figures.InnerVSGraphAreaSpan;

	/// <summary>
	/// Leaves Width2 and Height2 at whatever BaseChart gives them, so they should be set before
	/// drawing, because DrawDefault sizes the bitmap from them.
	/// </summary>
	public ElvoLio() : base()
	{
		InitChart();									
	}


	/// <summary>
	/// Sets the chart size only. _GraphWidth and _GraphHeight stay 0, so this form suits non-scroll
	/// drawing.
	/// </summary>
	public ElvoLio(float width, float height) : base()
	{
		InitChart();
		Width2 = width;
		Height2 = height;			
	}

	/// <summary>
	/// The last two arguments size the scroll-mode series bitmap and inner rectangle. The first two
	/// size the outer chart and BaseImage.
	/// </summary>
	public ElvoLio(float width, float height, float width2, float height2) : base()
	{
		InitChart();
		Width2 = width;
		Height2 = height;		
		_GraphWidth = width2;
		_GraphHeight = height2;
	}

	/// <summary>
	/// Creates the palette and the default title and logo brushes. The other brushes and pens are
	/// created later in DrawFullRectangle.
	/// </summary>
	private void InitChart()
	{
		p = new Palette();
				
		brTitleColor = new SolidBrush(p.DefaultTitleColor);
		brLogoColor = new SolidBrush(p.DefaultLogoColor);		
	}

	/// <summary>
	/// Non-scroll path: makes a fresh ChartImage and ChartGraphic of the chart size and paints the
	/// frame, computes the layout, and draws the title and logo in that order. DrawTitle and
	/// DrawLogo read values that the first two steps set.
	/// </summary>
	public override void DrawDefault()
	{	
		ChartImage = new Bitmap((int)Width2, (int)Height2);		
		ChartGraphic = Graphics.FromImage(ChartImage);
		ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;

		DrawFullRectangle(ChartGraphic);
		DrawInnerRectangle(ChartGraphic);
		DrawTitle(ChartGraphic);
		DrawLogo(ChartGraphic);		
	}

	/// <summary>
	/// Scroll-mode counterpart of DrawDefault that paints onto BaseImage. It has to run before
	/// DrawChart in scroll mode, because DrawInnerRectangle, DrawLegendBox and DrawCoreChart then
	/// read BaseGraphic and brInnerBackColor without creating them.
	/// </summary>
	public void DrawDefault2()
	{	
		BaseImage = new Bitmap((int)Width2, (int)Height2);		
		BaseGraphic = Graphics.FromImage(BaseImage);
		BaseGraphic.SmoothingMode = SmoothingMode.AntiAlias;

		DrawFullRectangle(BaseGraphic);
		DrawInnerRectangle(BaseGraphic);
		DrawTitle(BaseGraphic);
		DrawLogo(BaseGraphic);		
	}

	/// <summary>
	/// Sets ChartRectangle from the chart position and size and creates the background brushes and
	/// border pens from Designer. It then paints the background according to DesignType.
	/// </summary>
	private void DrawFullRectangle(Graphics graphics)
	{
		ChartRectangle = new RectangleF(Left, Top, Width2, Height2);

		brBackColor = new SolidBrush(Designer.BackColor);
		brInnerBackColor = new SolidBrush(Designer.InnerBackColor);

		pnBorderLineColor = new Pen(Designer.BackLineColor);
		pnInnerLineColor = new Pen(Designer.BackLineColor);

		// Grows the fill area by one pen width on every side. For example, a chart at (0,0) sized
		// 400x300 with a 1px pen fills (-1,-1) sized 402x302.
		RectangleF rect = new RectangleF(ChartRectangle.X - 1*pnBorderLineColor.Width, ChartRectangle.Y - 1*pnBorderLineColor.Width, ChartRectangle.Width + 2*pnBorderLineColor.Width , ChartRectangle.Height + 2*pnBorderLineColor.Width);
		Brush _backBrush = GetBackColor(brBackColor);

		// None, Simple, Simple2 and any unlisted type all get the same flat inner-colour fill;
		// only Design draws layers.
		if(DesignType == ChartDesignType.None)
		{
			graphics.FillRectangle(brInnerBackColor, rect);
		}
		else if(DesignType == ChartDesignType.Design)
		{
			// Design type: two translucent layers of the back colour, alpha 30 and then alpha 50
			// on a rectangle shrunk by 2 on each side. Together they form a soft shadow offset 3px
			// from the top-left.
			RectangleF rect2 = new RectangleF(Left+3, Top+3 , Width2 - 3, Height2 - 3);
			using(SolidBrush sb = new SolidBrush(Color.FromArgb(30, brBackColor.Color)))	{
			graphics.FillRectangle(sb, rect2);}
			rect2.Inflate(-2,-2);
			using(SolidBrush sb = new SolidBrush(Color.FromArgb(50, brBackColor.Color)))	{
			graphics.FillRectangle(sb, rect2);}
			
			RectangleF rect3 = new RectangleF(ChartRectangle.X * pnBorderLineColor.Width, ChartRectangle.Y * pnBorderLineColor.Width, ChartRectangle.Width - 6, ChartRectangle.Height - 6);
			// A 90-degree gradient runs from the inner back colour at the top to white at the
			// bottom, with a border drawn on the same rectangle.
			using(LinearGradientBrush lgb = new LinearGradientBrush(rect3, brInnerBackColor.Color, Color.White, 90))	{
			graphics.FillRectangle(lgb, rect3);}
			graphics.DrawRectangle(pnBorderLineColor, rect3.X, rect3.Y, rect3.Width, rect3.Height);
			
		}
		else if(DesignType == ChartDesignType.Simple)
		{
			graphics.FillRectangle(brInnerBackColor, rect);
		}
		else if(DesignType == ChartDesignType.Simple2)
		{
			graphics.FillRectangle(brInnerBackColor, rect);
		}
		else
		{
			graphics.FillRectangle(brInnerBackColor, rect);
		}
		
		_backBrush.Dispose();
	}
	
	/// <summary>
	/// Computes Layout.InnerRectangle, the area left for graphs after the title, logo and legend.
	/// When the legend runs horizontally (Top or Bottom), it also sizes the legend and writes its
	/// grouping data (IsGrouping, LegendItemSetCount, SeriesListMaxArray,
	/// TotalLegendItemStairCount) for DrawLegendBox to use.
	/// </summary>
	private void DrawInnerRectangle(Graphics graphics)
	{		
		float LogoHeight;		
		SizeF TitleSize;		
		SizeF size;
		float TitleHeightRate;
		float LegendBoxWidth;

		size = graphics.MeasureString(Logo.Label.Text, Logo.Label.Font);
		// The logo strip height, text height plus 5, becomes the bottom padding
		// InnerRecPaddings[3], which every inner-rectangle height below subtracts.
		LogoHeight = size.Height + 5;
	
		InnerRecPaddings[3] = (int)LogoHeight;
		TitleSize = graphics.MeasureString(Titles.Label.Text, Titles.Label.Font);
	
		// The title height is scaled by this rate when the title is wider than the chart, so a
		// wrapped title pushes the inner rectangle down.
		TitleHeightRate = GetTitleHeightRate(graphics);
		LegendBoxWidth = Figures.LegendBoxWidth;		

		if(!this.IsScroll)
		{		
			float innerHeight = 0;
			RectangleF logoRect ;
			float ValueRectWidth = 0;
			float PercentRectWidth = 0;
			float IconRectWidth = 0;
			float NameRectWidth = 0;
			float HeaderWidth = 0;
			int TotalCount = 0;
			int SetRow = 0;
			GraphFactory _factory;
			
			if( this.LegendBox.Visible == true)
			{
				Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], TitleSize.Height * TitleHeightRate + Figures.TitleSpareEmpty, Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - LegendBoxWidth - 10, Height2 - TitleSize.Height * TitleHeightRate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3]);
			
				// Horizontal legend: items are laid out in sets side by side, and the legend
				// height is derived from how many rows of sets are needed.
				if(this.LegendBox.Location == LegendLocation.Top || this.LegendBox.Location == LegendLocation.Bottom) // 범례항목이 가로형일 경우 그래프 위쪽 범례가 출력 될때
				{
					// The legend takes the full inner width minus 5; the height starts with the
					// header strip when the header is shown.
					this.LegendBox.Width = Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - 5;
					innerHeight = 0;		

					logoRect = new RectangleF(InnerRecPaddings[0], TitleSize.Height * TitleHeightRate + Figures.TitleSpareEmpty, this.LegendBox.Width, Figures.LegendHeaderHeight);
					if( this.LegendBox.IsShowHeader == true) {innerHeight += logoRect.Height;}

					// Each column width is its header label's measured width plus 5. For example,
					// with Value 40, Percent 50, Icon 30 and Name 80, Value_Percent_Icon_Name
					// gives a set width of 40+50+30+80+3 = 203.
					size = graphics.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font);
					ValueRectWidth = size.Width + 5;
					size = graphics.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font);
					PercentRectWidth = size.Width + 5;
					size = graphics.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font);
					IconRectWidth = size.Width + 5;
					size = graphics.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font);
					NameRectWidth = size.Width + 5;

					HeaderWidth = 0;
					// An unlisted LegendFormat leaves HeaderWidth at 0, which makes the division
					// on the SetRow line produce infinity rather than a set count.
					if(this.LegendBox.LegendFormat == LegendFormat.Icon_Name)
					{
						HeaderWidth = IconRectWidth + NameRectWidth + 3;
					}
					else if(this.LegendBox.LegendFormat == LegendFormat.Percent_Icon_Name)
					{
						HeaderWidth = PercentRectWidth + IconRectWidth + NameRectWidth + 3;
					}
					else if(this.LegendBox.LegendFormat == LegendFormat.Value_Icon_Name)
					{
						HeaderWidth = ValueRectWidth + IconRectWidth + NameRectWidth + 3;
					}
					else if(this.LegendBox.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
					{
						HeaderWidth = ValueRectWidth + PercentRectWidth + IconRectWidth + NameRectWidth	+ 3;
					}
					this.LegendBox.Header.Width = HeaderWidth;					
					// Counts series lists that have at least one legend-visible series. The break
					// stops after the first such series, so each list counts at most once.
					foreach(SeriesList _seriesList in this.SeriesListDictionary)
					{
						foreach(Series _series in _seriesList.SeriesCollection)
						{
							if(_series.LegendVisible) {TotalCount++;break;}
						}
					}
					// Number of item sets that fit across one row, truncated. For example, a width
					// of 620 with a set width of 203 gives 3.
					SetRow = (int)(this.LegendBox.Width / HeaderWidth); // 한줄에 범례 아이템 셋트의 수					
			          
					// One slot per counted series list, holding the number of legend rows that
					// list will produce.
					Int32[] SeriesListMaxArray = new Int32[TotalCount];
					int seriesListCount = 0;
			          
					int MaxCount = 0;
			          
					int MaxseriesItemCount = 0;
			          
					_factory = new GraphFactory();
					foreach(SeriesList _seriesList in this.SeriesListDictionary)
					{										
						// Asks the graph instance for the list's coordinate type and stores it on
						// the list, so later code in the same render can read CoorcinateType
						// directly.
						ICoordinatable iGraph = _factory.GetGraphInstance(_seriesList.ChartType);
						_seriesList.CoorcinateType = iGraph.GetCoordinateType();
						// Coordinate charts, plus Radar and Gauge, get one row per legend-visible
						// series, marker, area and visible analysis item. The other charts get one
						// row per item of each legend-visible series.
						if(_seriesList.CoorcinateType == CoordinateType.Coordinate2D || _seriesList.ChartType == ChartType.Radar || _seriesList.ChartType == ChartType.Gauge) // 좌표 차트일 경우
						{				
							foreach(Series _series in _seriesList.SeriesCollection)
							{
								if(_series.LegendVisible)
								{
									MaxCount ++;
									SeriesListMaxArray[seriesListCount] += 1;
								}
							}
							foreach(AxisMarker _marker in _seriesList.AxisFactor.YAxis.Markers)
							{
								if(_marker.LegendVisible)
								{
									MaxCount ++;
									SeriesListMaxArray[seriesListCount] += 1;
								}
							}
							foreach(AxisArea _area in _seriesList.AxisFactor.YAxis.Areas)
							{
								if(_area.LegendVisible)
								{
									MaxCount ++;
									SeriesListMaxArray[seriesListCount] += 1;
								}
							}
							foreach(AnalysisItem _analysis in _seriesList.AxisFactor.YAxis.AnalysisItems.Values)
							{
								if(_analysis.Visible && _analysis.LegendVisible)
								{
									MaxCount ++;
									SeriesListMaxArray[seriesListCount] += 1;
								}
							}
						}
						else
						{
							foreach(Series _series in _seriesList.SeriesCollection)
							{
								if(_series.LegendVisible)
								{
									SeriesListMaxArray[seriesListCount] += _series.items.Count;
									MaxCount += _series.items.Count;
								}
							}	
						}
						// MaxCount is cumulative across lists, so once any list has contributed
						// rows, every later list also moves the slot index on.
						if(MaxCount > 0)
						{
							seriesListCount += 1;
						}		
					}
					if(SetRow >0)
					{
						// Grouping applies when more than one list is shown, or one list with a
						// header. Each list then becomes its own box, and boxes go into the SetRow
						// columns in turn.
						if(TotalCount > 1 || (TotalCount == 1 && this.LegendBox.IsShowHeader == true))
						{
							this.LegendBox.IsGrouping = true;
							int[] SerieslistMaxarra = new int[SetRow];
							//정렬순서대로 (SetRow)
							for(int i =1; i < TotalCount + 1; i++)
							{
								// Adds list i to column (i-1) % SetRow and tracks the tallest
								// column, adding 1 for the gap row between stacked boxes. When a
								// new row of sets starts (i > SetRow and i % SetRow == 1), the
								// tracker resets to that column's sum. Trace with SetRow 2 and
								// counts [3,2,4]: i=1 gives 4, i=2 keeps 4, i=3 resets to 3+4 = 7.
								SerieslistMaxarra[(i-1) % SetRow] += SeriesListMaxArray[i-1];
								if(SetRow == 1)
								{
									MaxseriesItemCount = SerieslistMaxarra[(i-1) % SetRow];
								}
								else if(i > SetRow && i % SetRow == 1)
								{
									MaxseriesItemCount = SerieslistMaxarra[(i-1) % SetRow];
								}
								else
								{
									if(MaxseriesItemCount <= SerieslistMaxarra[(i-1) % SetRow])
									{
										MaxseriesItemCount =  SerieslistMaxarra[(i-1) % SetRow] + 1;
									}
								}
							}						
							// Adds one gap row per extra row of boxes. In the trace above,
							// TotalCount 3 over SetRow 2 adds 3/2 = 1, giving 8; after the
							// decrement below the legend is 7 rows tall.
							if(SetRow == 1)
							{
								MaxseriesItemCount += TotalCount - 1; //(1 - 1행수 + 1)
							}
							else if(TotalCount > SetRow)
							{
								if(TotalCount % SetRow == 0)
								{
									MaxseriesItemCount += (TotalCount / SetRow - 1);
								}
								else
								{
									MaxseriesItemCount += (TotalCount / SetRow);
								}
							}
							MaxseriesItemCount--;
							innerHeight += MaxseriesItemCount * Figures.LegendBoxHeight;
							this.LegendBox.TotalLegendItemStairCount = MaxseriesItemCount;
						}
						else
						{
							// Without grouping, all rows flow across SetRow columns: 7 rows over 3
							// columns needs 7/3 = 2, plus 1 for the remainder, so 3 rows.
							// Assigning the height here drops any header height added earlier.
							this.LegendBox.IsGrouping = false;
							int TotalLegendCount = MaxCount / SetRow;
							if(MaxCount % SetRow > 0)
							{
								TotalLegendCount += 1;
							}
							this.LegendBox.TotalLegendItemStairCount = TotalLegendCount;
							innerHeight = TotalLegendCount * Figures.LegendBoxHeight;
						}
					}
					this.LegendBox.LegendItemSetCount = SetRow;
					this.LegendBox.SeriesListMaxArray = SeriesListMaxArray;
					// The horizontal legend may never take more than half of the chart height.
					if(innerHeight > Height2/2)
					{
						innerHeight = Height2/2;
					}
					this.LegendBox.Height = innerHeight; // 이 경우 자동으로 계산 하여 준다 (가로형 범례형에서 높이 결정)
				}
				else
				{			
					// Vertical legend (Default or Left): one set per row, with the width equal to
					// the sum of the shown columns, without the +3 used for horizontal sets.
					this.LegendBox.LegendItemSetCount = 1;
					size = graphics.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font);
					ValueRectWidth = size.Width + 5;
					size = graphics.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font);
					PercentRectWidth = size.Width + 5;
					size = graphics.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font);
					IconRectWidth = size.Width + 5;
					size = graphics.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font);
					NameRectWidth = size.Width + 5;				
					switch(this.LegendBox.LegendFormat)
					{
						case LegendFormat.Icon_Name:
							this.LegendBox.Width = IconRectWidth + NameRectWidth;
							break;
						case LegendFormat.Percent_Icon_Name:
							this.LegendBox.Width = PercentRectWidth + IconRectWidth + NameRectWidth;
						break;
						case LegendFormat.Value_Icon_Name:
							this.LegendBox.Width = ValueRectWidth + IconRectWidth + NameRectWidth;
							break;
						case LegendFormat.Value_Percent_Icon_Name:
							this.LegendBox.Width = ValueRectWidth + PercentRectWidth + IconRectWidth + NameRectWidth;
							break;
						default:
							this.LegendBox.Width = IconRectWidth + NameRectWidth;
							break;
					}	
				
					// The vertical legend width is capped at half of the chart width.
					if(this.LegendBox.Width > Width2/2)
					{
						this.LegendBox.Width = Width2/2;
					}
				}

				// Default places the legend to the right of the graphs; the inner rectangle loses
				// the legend width plus 5, and the legend takes the full inner height.
				if(this.LegendBox.Location == LegendLocation.Default)
				{
					Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], TitleSize.Height * TitleHeightRate + Figures.TitleSpareEmpty, Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - this.LegendBox.Width - 5, Height2 - TitleSize.Height * TitleHeightRate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty -InnerRecPaddings[3]);
					this.LegendBox.Height = Layout.InnerRectangle.Height;
				}
				else if(this.LegendBox.Location == LegendLocation.Left)
				{
					// Left shifts the inner rectangle right by the legend width, so the legend
					// occupies the freed strip starting at the left padding.
					Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0] + this.LegendBox.Width, TitleSize.Height * TitleHeightRate + Figures.TitleSpareEmpty, Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - this.LegendBox.Width - 5, Height2 - TitleSize.Height * TitleHeightRate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty -InnerRecPaddings[3]);			
					this.LegendBox.Height = Layout.InnerRectangle.Height;
				}	
				else if(this.LegendBox.Location == LegendLocation.Bottom)
				{
					// Bottom keeps the top edge and shortens the inner height by the legend height
					// plus 3, so DrawLegendBox can place the legend 5px below the inner rectangle.
					float _height = Height2 - TitleSize.Height * TitleHeightRate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3] - this.LegendBox.Height - 3;
					Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], TitleSize.Height * TitleHeightRate + Figures.TitleSpareEmpty, Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - 5, _height);
				}
				else if(this.LegendBox.Location == LegendLocation.Top)
				{
					float _height = Height2 - TitleSize.Height * TitleHeightRate - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - InnerRecPaddings[3] - this.LegendBox.Height - 5;
					// Top moves the inner rectangle down by the legend height plus 5, leaving room
					// under the title.
					Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], TitleSize.Height * TitleHeightRate + Figures.TitleSpareEmpty + this.LegendBox.Height + 5 , Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - 5, _height);
				}		
				else
				{
					Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], TitleSize.Height + Figures.TitleSpareEmpty, Width2 - InnerRecPaddings[0] - InnerRecPaddings[1], Height2 - (int)TitleSize.Height - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty -InnerRecPaddings[3]);
				}						
			}
			else
			{
				// No legend: the full width is used, and the title height is taken unscaled,
				// without GetTitleHeightRate.
				Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], TitleSize.Height + Figures.TitleSpareEmpty, Width2 - InnerRecPaddings[0] - InnerRecPaddings[1], Height2 - (int)TitleSize.Height - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty -InnerRecPaddings[3]);
			}
		}
		else
		{
			
			// Scroll mode: measures with BaseGraphic, because DrawDefault2 is the caller here, and
			// ends with an inner rectangle of the fixed graph size.
			if(this.LegendBox.Location == LegendLocation.Top || this.LegendBox.Location == LegendLocation.Bottom) // 범례항목이 가로형일 경우 그래프 위쪽 범례가 출력 될때
			{
				this.LegendBox.Width = Width2 - InnerRecPaddings[0] - InnerRecPaddings[1] - 5;
				float innerHeight = 0;		

				RectangleF logoRect = new RectangleF(InnerRecPaddings[0], TitleSize.Height * TitleHeightRate + Figures.TitleSpareEmpty, this.LegendBox.Width, Figures.LegendHeaderHeight);
				if( this.LegendBox.IsShowHeader == true) {innerHeight += logoRect.Height;}

				
				size				= BaseGraphic.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font);
				float ValueRectWidth		= size.Width + 5;
				size				= BaseGraphic.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font);
				float PercentRectWidth	= size.Width + 5;
				size				= BaseGraphic.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font);
				float IconRectWidth		= size.Width + 5;
				size				= BaseGraphic.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font);
				float NameRectWidth		= size.Width + 5;
				float HeaderWidth	= 0;
				if(this.LegendBox.LegendFormat == LegendFormat.Icon_Name)
				{
					HeaderWidth = IconRectWidth + NameRectWidth + 3;
				}
				else if(this.LegendBox.LegendFormat == LegendFormat.Percent_Icon_Name)
				{
					HeaderWidth = PercentRectWidth + IconRectWidth + NameRectWidth + 3;
				}
				else if(this.LegendBox.LegendFormat == LegendFormat.Value_Icon_Name)
				{
					HeaderWidth = ValueRectWidth + IconRectWidth + NameRectWidth + 3;
				}
				else if(this.LegendBox.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
				{
					HeaderWidth = ValueRectWidth + PercentRectWidth + IconRectWidth + NameRectWidth	+ 3;
				}
				this.LegendBox.Header.Width = HeaderWidth;
				int SetRow = (int)(this.LegendBox.Width / HeaderWidth); // 한줄에 범례 아이템 셋트의 수
				// Here the array has one slot per series list and index j moves on for every list,
				// whether it contributes rows or not.
				Int32[] SeriesListMaxArray = new Int32[this.SeriesListDictionary.Count];
				int j = 0;
				int MaxCount = 0;
				int MaxseriesItemCount = 0;
				GraphFactory _factory = new GraphFactory();
				foreach(SeriesList _seriesList in this.SeriesListDictionary)
				{										
					ICoordinatable iGraph = _factory.GetGraphInstance(_seriesList.ChartType);
					_seriesList.CoorcinateType = iGraph.GetCoordinateType();
					if(_seriesList.CoorcinateType == CoordinateType.Coordinate2D || _seriesList.ChartType == ChartType.Radar || _seriesList.ChartType == ChartType.Gauge) // 좌표 차트일 경우
					{				
						foreach(Series _series in _seriesList.SeriesCollection)
						{
							if(_series.LegendVisible)
							{
								SeriesListMaxArray[j] += 1;
							}
						}
						// For coordinate lists MaxCount is reset to the list's total series count,
						// visible or not, before markers, areas and analysis items are added.
						MaxCount = _seriesList.SeriesCollection.Count;
						foreach(AxisMarker _marker in _seriesList.AxisFactor.YAxis.Markers)
						{
							if(_marker.LegendVisible)
							{
								MaxCount ++;
								SeriesListMaxArray[j] += 1;
							}
						}
						foreach(AxisArea _area in _seriesList.AxisFactor.YAxis.Areas)
						{
							if(_area.LegendVisible)
							{
								MaxCount ++;
								SeriesListMaxArray[j] += 1;
							}
						}
						foreach(AnalysisItem _analysis in _seriesList.AxisFactor.YAxis.AnalysisItems.Values)
						{
							if(_analysis.Visible && _analysis.LegendVisible)
							{
								MaxCount ++;
								SeriesListMaxArray[j] += 1;
							}
						}
					}
					else
					{
						foreach(Series _series in _seriesList.SeriesCollection)
						{
							if(_series.LegendVisible)
							{
								SeriesListMaxArray[j] += _series.items.Count;
								MaxCount += _series.items.Count;
							}
						}	
					}		
					j++;
				}
				if(SetRow >0)
				{
					// Same grouping arithmetic as the non-scroll branch, but counted over all
					// series lists instead of lists with a visible series.
					if(this.SeriesListDictionary.Count > 1 || (this.SeriesListDictionary.Count == 1 && this.LegendBox.IsShowHeader == true))
					{
						this.LegendBox.IsGrouping = true;
						int[] arra = new int[SetRow];
						//정렬순서대로 (SetRow)
						for(int i =1; i < this.SeriesListDictionary.Count + 1; i++)
						{
							arra[(i-1) % SetRow] += SeriesListMaxArray[i-1];
							if(SetRow == 1)
							{
								MaxseriesItemCount = arra[(i-1) % SetRow];
							}
							else if(i > SetRow && i % SetRow == 1)
							{
								MaxseriesItemCount = arra[(i-1) % SetRow];
							}
							else
							{
								if(MaxseriesItemCount <= arra[(i-1) % SetRow])
								{
									MaxseriesItemCount =  arra[(i-1) % SetRow] + 1;
								}
							}
						}
						if(SetRow == 1)
						{
							MaxseriesItemCount += this.SeriesListDictionary.Count - 1; //(1 - 1행수 + 1)
						}
						else if(this.SeriesListDictionary.Count > SetRow)
						{
							if(this.SeriesListDictionary.Count % SetRow == 0)
							{
								MaxseriesItemCount += (this.SeriesListDictionary.Count / SetRow - 1);
							}
							else
							{
								MaxseriesItemCount += (this.SeriesListDictionary.Count / SetRow);
							}
						}
						MaxseriesItemCount--;
						innerHeight += MaxseriesItemCount * Figures.LegendBoxHeight;
						this.LegendBox.TotalLegendItemStairCount = MaxseriesItemCount;
					}
					else
					{
						this.LegendBox.IsGrouping = false;
						// Ceiling division, as in the non-scroll branch: MaxCount rows spread over
						// SetRow columns.
						int TotalLegendCount = MaxCount / SetRow;
						if(MaxCount % SetRow > 0)
						{
							TotalLegendCount += 1;
						}
						this.LegendBox.TotalLegendItemStairCount = TotalLegendCount;
						innerHeight = TotalLegendCount * Figures.LegendBoxHeight;
					}
				}
				this.LegendBox.LegendItemSetCount = SetRow;
				this.LegendBox.SeriesListMaxArray = SeriesListMaxArray;
				if(innerHeight > Height2/2)
				{
					innerHeight = Height2/2;
				}
				this.LegendBox.Height = innerHeight; // 이 경우 자동으로 계산 하여 준다 (가로형 범례형에서 높이 결정)
			}
			else
			{			
				this.LegendBox.LegendItemSetCount = 1;
				size				= BaseGraphic.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font);
				float ValueRectWidth		= size.Width + 5;
				size				= BaseGraphic.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font);
				float PercentRectWidth	= size.Width + 5;
				size				= BaseGraphic.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font);
				float IconRectWidth		= size.Width + 5;
				size				= BaseGraphic.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font);
				float NameRectWidth		= size.Width + 5;				
				switch(this.LegendBox.LegendFormat)
				{
					case LegendFormat.Icon_Name:
						this.LegendBox.Width = IconRectWidth + NameRectWidth;
						break;
					case LegendFormat.Percent_Icon_Name:
						this.LegendBox.Width = PercentRectWidth + IconRectWidth + NameRectWidth;
						break;
					case LegendFormat.Value_Icon_Name:
						this.LegendBox.Width = ValueRectWidth + IconRectWidth + NameRectWidth;
						break;
					case LegendFormat.Value_Percent_Icon_Name:
						this.LegendBox.Width = ValueRectWidth + PercentRectWidth + IconRectWidth + NameRectWidth;
						break;
					default:
						this.LegendBox.Width = IconRectWidth + NameRectWidth;
						break;
				}	
				if(this.LegendBox.Width > Width2/2)
				{
					this.LegendBox.Width = Width2/2;
				}
				this.LegendBox.Width = 0;
			}
			// In scroll mode the inner rectangle is exactly the graph size given to the
			// four-argument constructor, and the legend height is set equal to it.
			Layout.InnerRectangle = new RectangleF(InnerRecPaddings[0], TitleSize.Height + Figures.TitleSpareEmpty, _GraphWidth, _GraphHeight);			
			this.LegendBox.Height = Layout.InnerRectangle.Height;
		}
	}

	/// <summary>
	/// Draws the title centred vertically in a strip starting at y=5, with its horizontal alignment
	/// taken from Titles.TitleAlign. Layout.TitleRectangle, which DrawLegendBox reads for a Top
	/// legend, is stored here.
	/// </summary>
	private void DrawTitle(Graphics graphics)
	{		
		SizeF TitleSize;

		TitleSize = graphics.MeasureString(Titles.Label.Text, Titles.Label.Font);
		float rate = GetTitleHeightRate(graphics);

		float TitleHeight = TitleSize.Height * rate;
		// A wrapped title is still capped at half of the chart height; longer text is trimmed with
		// an ellipsis.
		if(TitleHeight > Height2/2)
		{
			TitleHeight = Height2 / 2;
		}
		Layout.TitleRectangle = new RectangleF(InnerRecPaddings[0], 5, Width2 - InnerRecPaddings[0] - InnerRecPaddings[1], TitleHeight);
		StringFormat stringFormat = new StringFormat();
		stringFormat.Alignment = Titles.TitleAlign;
		stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
		stringFormat.Trimming = StringTrimming.EllipsisCharacter;
		stringFormat.LineAlignment = StringAlignment.Center;
		// A label colour replaces the palette default brush.
		if(Titles.Label.ForeColor != Color.Empty)
		{
			brTitleColor = new SolidBrush(Titles.Label.ForeColor);
		}
		graphics.DrawString(Titles.Label.Text, Titles.Label.Font, brTitleColor, Layout.TitleRectangle , stringFormat);
		
		stringFormat.Dispose();
	}

	/// <summary>
	/// Draws the logo text in a strip at the bottom of ChartRectangle. It depends on
	/// DrawFullRectangle having run, because it reads ChartRectangle and the border pen width.
	/// </summary>
	private void DrawLogo(Graphics graphics)
	{			
		float LogoHeight;		
		SizeF LogoSize;

		LogoSize = graphics.MeasureString(Logo.Label.Text, Logo.Label.Font);
		LogoHeight = LogoSize.Height + 5;

		StringFormat stringFormat = new StringFormat();
		stringFormat.Alignment = Logo.LogoAlign;
		stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
		stringFormat.Trimming = StringTrimming.EllipsisCharacter;
		stringFormat.LineAlignment = StringAlignment.Center;

		// The strip top is Bottom minus the logo height minus half the pen width, plus 2. For
		// example, Bottom 300, text height 15 (strip 20) and a 1px pen give y = 281.5.
		Layout.LogoRectangle = new RectangleF(new PointF(ChartRectangle.Left, ChartRectangle.Bottom - LogoHeight - pnBorderLineColor.Width / 2 + 2), new SizeF(Width2 - InnerRecPaddings[0] - InnerRecPaddings[1], LogoHeight));
		if(Logo.Label.ForeColor != Color.Empty)
		{
			brLogoColor = new SolidBrush(Logo.Label.ForeColor);
		}
		graphics.DrawString(Logo.Label.Text, Logo.Label.Font, brLogoColor, Layout.LogoRectangle, stringFormat);
	}

	/// <summary>
	/// Returns how many chart widths the title text spans, used as a line-count multiplier for the
	/// title height, or 1 when the title fits or in scroll mode. For example, a 1000px title on a
	/// 400px chart gives 2.5.
	/// </summary>
	private float GetTitleHeightRate(Graphics graphics)
	{
		float rate = 1f;		
		if(!IsScroll)
		{
			SizeF TitleSize = graphics.MeasureString(Titles.Label.Text, Titles.Label.Font);
			if(Width2 >= TitleSize.Width)
			{
				rate = 1f;
			}
			else
			{
				rate = TitleSize.Width/Width2;
			}
		}
		return rate;
	}
	
	/// <summary>
	/// Checks the whole chart setup and returns false at the first broken rule, after
	/// ProcessValidation has drawn that rule's message. It runs once per series list inside
	/// DrawCoreChart and checks every list each time, so lists not yet reached still carry their
	/// earlier CoorcinateType and CoordinativeDirection values.
	/// </summary>
	private bool CheckValidation()
	{
		bool result = true;		
		// Authentication is checked first; without it no other rule is looked at.
		if(!IsAuthentications)
		{
			this.ProcessValidation(AuthenErrorMessage);
			return false;
		}
		foreach(SeriesList _seriesList in SeriesListDictionary)
		{
			// Every series list needs an explicit chart type.
			if(_seriesList.ChartType == ChartType.None)
			{
				this.ProcessValidation("시리즈 리스트의 ChartType은 반드시 설정해야합니다. :None");
				return false;
			}

			// Axis directions must suit the orientation: a vertical chart cannot put Y at Top or
			// Bottom or X at Left or Right, and a horizontal chart has the opposite restriction.
			if(_seriesList.CoordinativeDirection == CoordinativeDirection.Vertical)
			{	
				if(_seriesList.AxisFactor.YAxis.Direction == AxisDirection.Top || _seriesList.AxisFactor.YAxis.Direction == AxisDirection.Bottom)
				{
					this.ProcessValidation("잘못된 축 방향 설정이 있습니다. 예를 들어 수직형 차트의 Y축은 Top, Bottom 으로 설정이 불가능합니다. ");
					return false;
				}
				else if(_seriesList.AxisFactor.XAxis.Direction == AxisDirection.Left || _seriesList.AxisFactor.XAxis.Direction == AxisDirection.Right)
				{
					this.ProcessValidation("잘못된 축 방향 설정이 있습니다. 예를 들어 수직형 차트의 X축은 Left, Right 으로 설정이 불가능합니다. ");
					return false;
				}
			}
			else if(_seriesList.CoordinativeDirection == CoordinativeDirection.Horizontal)
			{
				if(_seriesList.AxisFactor.YAxis.Direction == AxisDirection.Left || _seriesList.AxisFactor.YAxis.Direction == AxisDirection.Right)
				{
					this.ProcessValidation("잘못된 축 방향 설정이 있습니다. 예를 들어 가로형 차트의 Y축은 Left, Right 으로 설정이 불가능합니다. ");
					return false;
				}
				else if(_seriesList.AxisFactor.XAxis.Direction == AxisDirection.Top || _seriesList.AxisFactor.XAxis.Direction == AxisDirection.Bottom)
				{
					this.ProcessValidation("잘못된 축 방향 설정이 있습니다. 예를 들어 가로형 차트의 X축은 Top, Bottom 으로 설정이 불가능합니다. ");
					return false;
				}	
			}	
		}
		// The per-list rules: manual axes with a nonzero MinUnitValue cannot be drawn in 3D unless
		// fully stacked; multiple axes cannot be combined with scale breaks; a scale break needs
		// 2D, a manual Y axis and ranges with start below end, added in ascending order.
		foreach(SeriesList _seriesList in this.SeriesListDictionary)
		{
			//축 수동 조절 시 입체 차트 불가
			if(!_seriesList.AxisFactor.YAxis.IsAutoSetting && _seriesList.AxisFactor.YAxis.MinUnitValue != 0 && _seriesList.IsShow3D && _seriesList.StackType != StackType.FullStacked)
			{
				this.ProcessValidation("수동 조절시 3D 입체 차트를 지원하지 않습니다.");
				return false;
			}
			// AxisItems holds the extra axes; each of them is held to the same manual-axis 3D rule
			// as the Y axis.
			if(_seriesList.AxisFactor.AxisItems.Count > 0)
			{
				if(_seriesList.AxisFactor.YAxis.AxisScaleRanges.Count > 0)
				{
					this.ProcessValidation("scale break 과 멀티축은 동시에 지원하지 않습니다.");
					return false;
				}
				foreach(Axis _axis in _seriesList.AxisFactor.AxisItems)
				{
					if(!_axis.IsAutoSetting && _axis.MinUnitValue != 0 && _seriesList.IsShow3D  && _seriesList.StackType != StackType.FullStacked)
					{
						this.ProcessValidation("수동 조절시 3D 입체 차트를 지원하지 않습니다.");
						return false;
					}	
				}
			}
			if(_seriesList.AxisFactor.YAxis.AxisScaleRanges.Count > 0)
			{				
				if(_seriesList.IsShow3D)
				{
					this.ProcessValidation("scale break 지정 시 3D 입체 차트를 지원하지 않습니다.");
					return false;
				}
				if(_seriesList.AxisFactor.YAxis.IsAutoSetting)
				{
					this.ProcessValidation("scale break 지정 시 축을 수동으로 처리해야 됩니다.");
					return false;
				}
				foreach(AxisScaleRange _range in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
				{
					if(_range.RangeStart >= _range.RangeEnd)
					{
						this.ProcessValidation("RangeStart는 RangeEnd 보다 값이 작아야됩니다.");
						return false;
					}
				}
				// Ordering check: each range's start is compared with lastEndValue, which starts
				// at 0, so a first range must start above 0.
				float lastEndValue = 0;
				foreach(AxisScaleRange _range in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
				{
					if(lastEndValue >= _range.RangeStart)
					{
						this.ProcessValidation("Ranges의 추가 순서는 낮은 범위 부터 큰 범위 순서이어야 합니다.");
						return false;
					}
					lastEndValue = (float)_range.RangeStart;
				}				
			}
			// Pie, pyramid and funnel lists reject negative item values.
			if(_seriesList.CoorcinateType == CoordinateType.UnCoordinate)
			{
				if(_seriesList.ChartType == ChartType.Pie || _seriesList.ChartType == ChartType.Pylamid || _seriesList.ChartType == ChartType.Funnel)
				{
					foreach(Series _series in _seriesList.SeriesCollection)
					{
						foreach(SeriesItem _item in _series.items)
						{
							if(_item.YValue < 0)
							{
								ProcessValidation("비좌표 차트는 0보다 작은 수가 들어갈 수 없습니다. : " + _item.Name);
								return false;
							}
						}
					}
				}
			}
			if(_seriesList.ChartType == ChartType.Gantt)
			{
				foreach(Series _series in _seriesList.SeriesCollection)
				{
					foreach(SeriesItem _item in _series.items)
					{
						if(_item.YValue < 0)
						{
							ProcessValidation("간트 차트는 0보다 작은 수가 들어갈 수 없습니다. : " + _item.Name);
							return false;
						}
					}
				}
			}
			// Polygon radar shapes need at least 3 items per series, and every radar series is
			// limited to 360 items.
			if(_seriesList.ChartType == ChartType.Radar)
			{
				if(_seriesList.Radar.ShapeType == RadarShapeType.Polygon1 || _seriesList.Radar.ShapeType == RadarShapeType.Polygon2)
				{
					foreach(Series _series in _seriesList.SeriesCollection)
					{
						if(_series.items.Count < 3)
						{
							ProcessValidation("Polygon 타입의 방사형 차트일 경우 데이터가 3개 이상이어야합니다.");
							return false;
						}
					}
				}
				foreach(Series _series in _seriesList.SeriesCollection)
				{
					if(_series.items.Count > 360)
					{
						ProcessValidation("Radar 차트의 한계 데이터수를 넘었습니다.");
						return false;
					}
				}
			}
			else
			{
				// In non-radar lists a series cannot set Radar itself; radar is accepted only as
				// the list's chart type.
				foreach(Series _series in _seriesList.SeriesCollection)
				{
					if(_series.ChartType == ChartType.Radar)
					{
						ProcessValidation("Radar 차트는 시리즈리스트 레벨에서만 설정 가능합니다.");
						return false;
					}
				}
			}
		}

		// Horizontal lists whose series are Gantt or StackedBar cannot use a DateTime or Numeric X
		// axis.
		foreach(SeriesList _seriesList in this.SeriesListDictionary)
		{	//가로형 차트 제약 사항 1			
			GraphFactory _factory = new GraphFactory();
			ICoordinatable iGraph =_factory.GetGraphInstance(_seriesList.ChartType);
			foreach(Series _series in _seriesList.SeriesCollection)
			{
				if(iGraph.GetCoordinateDirection() == CoordinativeDirection.Horizontal)
				{
					if(_series.ChartType == ChartType.Gantt || _series.ChartType == ChartType.StackedBar)
					{
						if(_seriesList.AxisFactor.XAxis.DataType == AxisDataType.DateTime ||_seriesList.AxisFactor.XAxis.DataType == AxisDataType.Numeric)
						{
							this.ProcessValidation("가로 형태의 차트는 X축이 날짜형, 숫자형으로 될 수 없습니다. (제약사항1)");
							return false;
						}
					}
				}
			}
		}

		foreach(SeriesList _seriesList in SeriesListDictionary)
		{
			// Stack detection works on the enum name: any chart type whose lower-cased name
			// contains "stack" counts as stacked.
			if(_seriesList.ChartType.ToString().ToLower().IndexOf("stack") > -1) //스택류 형태의 차트가 있는지 확인
			{
				// Once a non-stack series has appeared in a stacked list, a later stack series
				// fails. Stacked series must come first, and their values must not be negative.
				bool StartOtherChart = false;
				foreach(Series _series in _seriesList.SeriesCollection)
				{
					if(_series.ChartType.ToString().ToLower().IndexOf("stack") > -1)
					{
						if(StartOtherChart == true)
						{
							StartOtherChart = false;
							ProcessValidation("Stacked 차트로 그릴 경우 다른 차트는 스택차트가 끝나는 지점부터 들어가야합니다. ");
							return false;
						}
						foreach(SeriesItem si in _series.items)
						{
							if(si.YValue < 0)
							{
								ProcessValidation("Stacked 차트는 0보다 작은 수가 들어갈 수 없습니다. : " + si.Name);
								return false;
							}
						}
					}
					else // Stacked가 아닌 다른 차트가 있다면
					{
						StartOtherChart = true;
					}
				}

			}
		}
		//비좌표 차트일 경우 시리즈 아이템에 이름이 무조건 있어야됨.
		foreach(SeriesList _seriesList in this.SeriesListDictionary)
		{
			// Items of non-coordinate lists need a Name, because the legend builds one row per
			// item from it.
			if(_seriesList.CoorcinateType == CoordinateType.UnCoordinate)
			{
				foreach(Series _series in _seriesList.SeriesCollection)
				{
					foreach(SeriesItem _item in _series.items)
					{
						if(String.IsNullOrEmpty(_item.Name))
						{
							ProcessValidation("비좌표 차트인 경우 SeriesItem의 Name속성이 필요합니다.");
							return false;
						}
					}
				}

			}
			foreach(Series _series in _seriesList.SeriesCollection)
			{
				//null 일 경우 라인 입체 차트 불가능 
				foreach(SeriesItem _item in _series.items)
				{	
					if(double.IsNaN(_item.YValue) && _seriesList.IsShow3D)
					{
						// Because of how || groups here, StackedLine is rejected in 3D with NaN
						// values whatever its AreaType, while Line and BarLine are rejected only
						// with AreaType.LineArea.
						if((_series.AreaType == AreaType.LineArea && _series.ChartType == ChartType.Line) || (_series.AreaType == AreaType.LineArea && _series.ChartType == ChartType.BarLine || _series.ChartType == ChartType.StackedLine))
						{
							ProcessValidation("null인 데이터가 있는 경우 입체 라인, 입체 BarLine, 스택 라인으로 그릴 수 없습니다. ");
							return false;
						}
					}
				}
				
				// Horizontal gauges cannot use the Blend or Thermometer shapes.
				if(_seriesList.ChartType == ChartType.Gauge && _series.Gauge.GaugeType == GaugeType.Horizontal)
				{
					if(_series.Gauge.ShapeType == ShapeType.Blend || _series.Gauge.ShapeType == ShapeType.Thermometer)
					{
						this.ProcessValidation("블렌드와 온도계형의 게이지 차트는 가로형을 지원하지 않습니다. ");
						return false;
					}
				} 
			}
		}
		return result;
	}

	/// <summary>
	/// Keeps the message for ErrorMessage and paints it over the inner rectangle; ReportError draws
	/// nothing when ChartGraphic is null.
	/// </summary>
	private void ProcessValidation(string message)
	{
		_ErrorMessage = message;
		this.ReportError(_ErrorMessage);
	}
	

	/// <summary>
	/// Draws whatever SeriesListDictionary currently holds.
	/// </summary>
	public override void DrawChart()
	{
		this.DrawCoreChart();
	}

	//1차원 의
	public override void DrawChart(SeriesList chartsource)
	{
		// Reuses the existing dictionary, cleared, so any lists added earlier are dropped and only
		// chartsource is drawn.
		if(this.SeriesListDictionary == null)
		{
			this.SeriesListDictionary = new SeriesListDictionary();
		}
		else
		{
			this.SeriesListDictionary.Clear();
		}
		this.SeriesListDictionary.Add(chartsource);	
		this.DrawChart();
	}

	
	// 2차원 의
	public override void DrawChart(SeriesListDictionary chartsources)
	{
		// The given dictionary is used as is, so the defaults DrawCoreChart writes into its lists
		// (axis directions, chart types, stack types, colours) remain on the caller's objects.
		this.SeriesListDictionary = chartsources;
		this.DrawChart();
	}

	/// <summary>
	/// Runs one render: prepares the surface, sets graph areas, then for each series list fills
	/// defaults, validates, draws the legend and series with figure text, and finishes. An early
	/// return on a failed validation skips the final IsComplete and Dispose steps.
	/// </summary>
	private void DrawCoreChart()
	{
		// Scroll mode draws series into its own bitmap of the graph size; the frame and legend
		// stay on BaseImage from DrawDefault2.
		if(this.IsScroll)
		{
			ChartImage = new Bitmap((int)_GraphWidth, (int)_GraphHeight);
			ChartGraphic = Graphics.FromImage(ChartImage);
			ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;
		}
		int seriesCount = 0;
		int[] stackIndexCount;
		int tempc = 0;
		// One counter per ChartType value, counting how many series of each kind have been drawn
		// so far; graph.DrawGraph receives the count to offset side-by-side series.
		stackIndexCount = new int[Enum.GetValues(typeof(ChartType)).Length];
		GraphFactory _factory = new GraphFactory();
		DrawerFactory _drawerfactory = new DrawerFactory();
		if(!IsScroll)
		{			
			DrawDefault();		
		}
		else
		{
			// The scroll bitmap only gets the inner background, filled with brInnerBackColor from
			// the earlier DrawDefault2 call.
			ChartGraphic.FillRectangle(brInnerBackColor, 0, 0, Layout.InnerRectangle.Width, Layout.InnerRectangle.Height);
		}	
		// Graph areas must exist before the loop, because the clip rectangle for each list is
		// built from GraphArea.GraphRectangle.
		this.SetGraphAreas();

		// The loop walks the enumerator in step with the count; MoveNext guards against the
		// collection holding fewer items than Count.
		IEnumerator<SeriesList> iSeriesList = (IEnumerator<SeriesList>)this.SeriesListDictionary.GetEnumerator();
		if(this.SeriesListDictionary.Count > 0)
		{
			for(int i=0 ; i < this.SeriesListDictionary.Count ; i++)
			{
				if(iSeriesList.MoveNext())
				{
					
					SeriesList _seriesList = iSeriesList.Current;
					_seriesList.IsScroll = this.IsScroll;
					// Clip area is the graph rectangle widened by 30px left and right and 15px top
					// and bottom, so axis labels fit. For example, (100,50,400,300) becomes
					// (70,35,460,330).
					RectangleF a = new RectangleF(_seriesList.GraphArea.GraphRectangle.X - 30, _seriesList.GraphArea.GraphRectangle.Y-15, _seriesList.GraphArea.GraphRectangle.Width + 60, _seriesList.GraphArea.GraphRectangle.Height + 30 );
					ChartGraphic.SetClip(a);
					ICoordinatable iGraph = _factory.GetGraphInstance(_seriesList.ChartType);
					_seriesList.CoorcinateType = iGraph.GetCoordinateType();
					_seriesList.CoordinativeDirection = iGraph.GetCoordinateDirection();
					// Unset axis directions get defaults: X at Bottom and Y at Left for vertical
					// charts, and the swap (X Left, Y Bottom) for horizontal ones. CheckValidation
					// later relies on these values.
					if(_seriesList.CoordinativeDirection == CoordinativeDirection.Vertical) //수직형 차트 일 때
					{
						if(_seriesList.AxisFactor.XAxis.Direction == AxisDirection.None)
						{
							_seriesList.AxisFactor.XAxis.Direction = AxisDirection.Bottom;
						}

						if(_seriesList.AxisFactor.YAxis.Direction == AxisDirection.None)
						{
							_seriesList.AxisFactor.YAxis.Direction = AxisDirection.Left;
						}
					}
					else if(_seriesList.CoordinativeDirection == CoordinativeDirection.Horizontal) //가로형 차트 일 때 한번 xy축을 바꿔 놓는다
					{
						if(_seriesList.AxisFactor.XAxis.Direction == AxisDirection.None)
						{
							_seriesList.AxisFactor.XAxis.Direction = AxisDirection.Left;
						}
						if(_seriesList.AxisFactor.YAxis.Direction == AxisDirection.None)
						{
							_seriesList.AxisFactor.YAxis.Direction = AxisDirection.Bottom;
						}
					}
					IEnumerator<Series> iRegionSeries = (IEnumerator<Series>)_seriesList.SeriesCollection.GetEnumerator();	
					for(int k = 0; k < _seriesList.SeriesCollection.Count ; k++)
					{
						if(iRegionSeries.MoveNext())
						{
							Series _series = iRegionSeries.Current;
							// A series without its own chart type inherits the list's, so
							// CheckValidation and the graph factory below always see a concrete
							// type.
							if(_series.ChartType == ChartType.None)
							{
								_series.ChartType = _seriesList.ChartType;
							}
						}
					}
					IEnumerator<Series> iSeries2 = null;
					iSeries2 = (IEnumerator<Series>)_seriesList.SeriesCollection.GetEnumerator();						
					for(int k = 0; k < _seriesList.SeriesCollection.Count ; k++)
					{
						if(iSeries2.MoveNext())
						{
							Series _series = iSeries2.Current;

							//gauge 도넛형바 일 경우 이미지 지정
							if(_series.ChartType == ChartType.Gauge2)
							{
								// ShapeType2 Gauge1, Gauge2 and Gauge4 to Gauge7 map to the
								// resources gauge1 to gauge6 in that order. Any other value falls
								// back to gauge1.
								Bitmap bp;
								if(_series.Gauge.ShapeType2 == ShapeType2.Gauge1)
								{
									bp = (Bitmap)resourceManager.GetObject("gauge1");
								}
								else if(_series.Gauge.ShapeType2 == ShapeType2.Gauge2)
								{
									bp = (Bitmap)resourceManager.GetObject("gauge2");
								}
								else if(_series.Gauge.ShapeType2 == ShapeType2.Gauge4)
								{
									bp = (Bitmap)resourceManager.GetObject("gauge3");
								}
								else if(_series.Gauge.ShapeType2 == ShapeType2.Gauge5)
								{
									bp = (Bitmap)resourceManager.GetObject("gauge4");
								}
								else if(_series.Gauge.ShapeType2 == ShapeType2.Gauge6)
								{
									bp = (Bitmap)resourceManager.GetObject("gauge5");
								}
								else if(_series.Gauge.ShapeType2 == ShapeType2.Gauge7)
								{
									bp = (Bitmap)resourceManager.GetObject("gauge6");
								}
								else // 오류시 gauge1
								{
									bp = (Bitmap)resourceManager.GetObject("gauge1");
								}
								_series.Gauge.Gauge2BackgroundImage = bp;
							}	
							else if(_seriesList.ChartType == ChartType.Gauge)
							{
								// For the list-level gauge, only the Thermometer2 shape gets a
								// background bitmap.
								if(_series.Gauge.ShapeType == ShapeType.Thermometer2)
								{
									Bitmap bp = (Bitmap)resourceManager.GetObject("themeter2");
									_series.Gauge.Gauge2BackgroundImage = bp;		
								}
							}
							IEnumerator<SeriesItem> iSeries2Item = null;
							iSeries2Item = (IEnumerator<SeriesItem>)_series.items.GetEnumerator();							
							for(int l=0; l <_series.items.Count ; l++)
							{
								if(iSeries2Item.MoveNext())
								{
									// Item-level Points, Column and ArrowLine settings win; null
									// ones take the series settings, so one series option covers
									// every item that has none.
									SeriesItem _si = iSeries2Item.Current;
									//시리즈 전체를 해당 옵션을 줄 수 있음. 만약 개별 시리즈에 개별 옵션이 설정 되어 있다면 개별 시리즈 옵션 사용
									if(_si.Points == null)
									{
										_si.Points = _series.Points;
									}
									if(_si.Column == null)
									{
										_si.Column = _series.Column;
									}
									if(_si.ArrowLine == null)
									{
										_si.ArrowLine = _series.ArrowLine;
									}
								}
							}	
						}
					}

					IEnumerator<Series> iSeries3 = (IEnumerator<Series>)_seriesList.SeriesCollection.GetEnumerator();						
					for(int z=0; z <_seriesList.SeriesCollection.Count ; z++)
					{
						if(iSeries3.MoveNext())
						{
							Series _series3 = iSeries3.Current;	
							// Int32.MinValue marks an unset series transparency. It is derived
							// from the list value as 255 minus it, for example a list value of 55
							// gives 200.
							if(_series3.Transparency == Int32.MinValue)
							{
								_series3.Transparency = 255 - _seriesList.Transparency;
							}
						}
					}
					//--------------------- 여기서 scale break 가 되는지 체크
					if(_seriesList.AxisFactor.YAxis.AxisScaleRanges.Count > 0 && !_seriesList.AxisFactor.YAxis.IsAutoSetting)
					{
						// A scale break is active only with ranges on a manual Y axis.
						_seriesList.AxisFactor.IsScaleBreak = true;
					}
					else
					{
						_seriesList.AxisFactor.IsScaleBreak = false; 
					}
					// Gauge, Gauge2 and AreaLine scales always start at zero.
					if((_seriesList.ChartType == ChartType.Gauge || _seriesList.ChartType == ChartType.Gauge2 || _seriesList.ChartType == ChartType.AreaLine))
					{
						_seriesList.AxisFactor.YAxis.IsZeroStartScale = true;
					}					
					// On failure a normal run stops here with IsComplete false, while a trial run
					// goes on drawing.
					if(!CheckValidation())
					{
						if(!IsTrial)
						{
							_IsComplete = false;
							return;
						}
					}
					// The drawer is chosen by coordinate type and disposed once this list is
					// finished.
					using(IDrawer _drawer = _drawerfactory.GetGraphInstance(_seriesList.CoorcinateType, ChartGraphic))
					{
						seriesCount = 0;
						// Stack counters restart for each list, so the offsets are per list, while
						// tempc keeps counting across all lists.
						stackIndexCount = new int[Enum.GetValues(typeof(ChartType)).Length]; //초기화
						// Unless FullStacked is set explicitly, the stack type follows the chart
						// type name: names containing "stack" become Stacked, anything else None.
						if(_seriesList.StackType != StackType.FullStacked) // stack이면 defalt로 세팅해줌
						{
							if(_seriesList.ChartType.ToString().ToLower().IndexOf("stack") > -1)
							{
								(_seriesList).StackType = StackType.Stacked;

							}
							else
							{
								(_seriesList).StackType = StackType.None;
							}
						}
						// A list without its own palette uses the chart-level palette.
						if(_seriesList.PaletteType == PaletteType.None)
						{
							_seriesList.PaletteType = this.PaletteType;
						}
						// The legend goes onto BaseGraphic in scroll mode so that it stays outside
						// the scrolling series bitmap.
						if(IsScroll)
						{
							DrawLegendBox(BaseGraphic); //범례 박스 그림.
						}
						else
						{
							this.DrawLegendBox(ChartGraphic); //범례 박스 그림.
						}
						ChartGraphic.SetClip(a);
						// The drawer returns the Graphics to use from here on, so ChartGraphic is
						// replaced, and antialiasing is set again on the returned object.
						ChartGraphic = _drawer.DrawStartChart(_seriesList, this.LegendBox.Location, _seriesList.PaletteType);
						ChartGraphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
						float _BacksubWidth = 0;
						float[] LastColumnpoints; float[] LastColumnStartpoints; float[] LastColumnMaxpoints; double[] ColumnRangev; 
						if(_seriesList.IsShow3D)
						{
							// 3D depth behind the plot is the step depth times the series count.
							// Gantt uses one step. Stacked lists use one step for the whole stack
							// plus one per non-stack series: depth 10 with three stack series and
							// one line gives 10 × 2 = 20.
							_BacksubWidth = _seriesList.AxisFactor.ThreeDstepDepth * _seriesList.SeriesCollection.Count;
							
							if(_seriesList.ChartType == ChartType.Gantt)
							{
								_BacksubWidth = _seriesList.AxisFactor.ThreeDstepDepth;
							}
							else if(_seriesList.StackType != StackType.None)
							{
								int seriesCount2 = 1;
								int tempc2 = 0;
								foreach(Series _series in _seriesList.SeriesCollection)
								{
									if(_series.ChartType.ToString().ToLower().IndexOf("stack") <= -1)
									{
										tempc2++;	
									}
								}
								seriesCount2 = 1 + tempc2; 
								_BacksubWidth = _seriesList.AxisFactor.ThreeDstepDepth * seriesCount2;
							}
						}

						// Per-category running values shared across the series of a stacked list
						// through the ref arguments, one slot per X axis item.
						LastColumnpoints = new float[_seriesList.AxisFactor.XAxis.itemCount];
						LastColumnStartpoints = new float[_seriesList.AxisFactor.XAxis.itemCount];

						LastColumnMaxpoints = new float[_seriesList.AxisFactor.XAxis.itemCount];
						ColumnRangev = new double[_seriesList.AxisFactor.XAxis.itemCount];
						if(_seriesList.SeriesCollection.Count > 0)
						{
							IEnumerator<Series> iSeries = (IEnumerator<Series>)_seriesList.SeriesCollection.GetEnumerator();						
							for(int j=0; j < _seriesList.SeriesCollection.Count ; j++)
							{
								if(iSeries.MoveNext())
								{
									Series _series = iSeries.Current;
									// 2D clipping is widened left and right and deepened by the 3D
									// back width so the depth faces are not cut off.
									if(_seriesList.CoorcinateType == CoordinateType.Coordinate2D)
									{
										RectangleF _actualGraphArea = new RectangleF(_seriesList.AxisFactor.CoordinateRectangle.X - (_BacksubWidth), _seriesList.AxisFactor.CoordinateRectangle.Y, _seriesList.AxisFactor.CoordinateRectangle.Width + (_BacksubWidth*2), _seriesList.AxisFactor.CoordinateRectangle.Height + (_BacksubWidth));
										ChartGraphic.SetClip(_actualGraphArea);
									}
									else if(_seriesList.CoorcinateType != CoordinateType.Coordinate3D)
									{
										ChartGraphic.SetClip(_seriesList.GraphArea.GraphRectangle);
									}

									// seriesCount picks the counter slot: several column-like
									// types share slot 2. Stacked column and circular types use
									// slot 2, and StackedBar slot 5, only when extra axes exist;
									// in those two cases without extra axes the slot from the
									// previous series is kept.
									if(_series.ChartType == ChartType.Circular || _series.ChartType == ChartType.Cone || _series.ChartType == ChartType.ImageBar || _series.ChartType == ChartType.ErrorBar || _series.ChartType == ChartType.PylamidColumn) //2밑에 다 들어간다
									{
										seriesCount = 2;
									}
									else if(_series.ChartType == ChartType.StackedCircular || _series.ChartType == ChartType.StackedColumn) //2밑에 다 들어간다
									{
										if(_seriesList.AxisFactor.AxisItems.Count > 0)
										{
											seriesCount = 2;
										}				
									}
									else if(_series.ChartType == ChartType.StackedBar)
									{
										if(_seriesList.AxisFactor.AxisItems.Count > 0)
										{
											seriesCount = 5;
										}					
									}
									else
									{
										// Otherwise the enum's integer value selects the counter
										// slot.
										seriesCount = (int)_series.ChartType;
									}
									ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;
									graph = _factory.GetGraphInstance(_series.ChartType);
                                
									// Stacked lists pass the running arrays by ref, so each series
									// builds on the values the earlier series left.
									if(_seriesList.StackType == StackType.None)
									{
										graph.DrawGraph(ChartGraphic, _seriesList, _series, this.PaletteType);
									}
									else
									{
										graph.DrawGraph(ChartGraphic, _seriesList, _series, this.PaletteType, ref LastColumnpoints, ref LastColumnStartpoints, ref LastColumnMaxpoints, ref ColumnRangev);
									}
									// Every series gets the first DrawGraph call, but only a
									// visible series is painted by the second call with its global
									// index and per-type offset.
									if(_series.Visible)
									{
										ChartGraphic = graph.DrawGraph(tempc, stackIndexCount[seriesCount]);
									}
									ChartGraphic.SetClip(a);
									//피겨 텍스트
									if(_series.Visible && _seriesList.CoorcinateType == CoordinateType.Coordinate2D)
									{
										IEnumerator<SeriesItem> iSeriesItem4 = (IEnumerator<SeriesItem>)_series.items.GetEnumerator();							
										for(int l = 0; l < _series.items.Count ; l++)
										{
											if(iSeriesItem4.MoveNext())
											{
												if(iSeriesItem4.Current.IsShowFigureText && iSeriesItem4.Current.Visible)
												{
													// Figure text is drawn only for visible items of
													// visible series in 2D lists, after the series
													// itself, so it stays on top.
													string _formatString = "";
													string _formatString2 = "";
													string figureString = "";
													string text = "";
													string _culturename = "";
													// AxisIndex 0 formats with the Y axis; any other
													// value n uses AxisItems[n-1]. Decimalpoint
													// Int32.MinValue means no precision suffix,
													// otherwise the number is appended to the format
													// string.
													if(_series.AxisIndex == 0)  // 축이 없거나 시리즈에서 지정한 축 번호를 쓴다.
													{
														if(_seriesList.AxisFactor.YAxis.Decimalpoint == Int32.MinValue)
														{
															_formatString = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat);
														}
														else
														{
															_formatString = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.YAxis.FigureFormat) + _seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
														}
														_culturename = _seriesList.AxisFactor.YAxis.CultureInfo.Name;
													}
													else
													{
														if(_seriesList.AxisFactor.AxisItems[_series.AxisIndex-1].Decimalpoint == Int32.MinValue)
														{
															_formatString = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.AxisItems[_series.AxisIndex-1].FigureFormat);
														}
														else
														{
															_formatString = ChartUtility.GetFigureFormatString(_seriesList.AxisFactor.AxisItems[_series.AxisIndex-1].FigureFormat) + _seriesList.AxisFactor.AxisItems[_series.AxisIndex-1].Decimalpoint.ToString();
														}
														_culturename = _seriesList.AxisFactor.AxisItems[_series.AxisIndex-1].CultureInfo.Name;
													}
													figureString = iSeriesItem4.Current.YValue.ToString(_formatString, new CultureInfo(_culturename));
													// NaN values produce no text, so gaps show no label.
													if(Double.IsNaN(iSeriesItem4.Current.YValue))
													{
														figureString = "";
													}
													// Gantt items show their date range in yyyy-MM-dd
													// form instead of a number.
													if(_series.ChartType == ChartType.Gantt)
													{
														figureString = iSeriesItem4.Current.YStartDateTimeValue.ToString("yyyy-MM-dd") + " ~ " + iSeriesItem4.Current.YDateTimeValue.ToString("yyyy-MM-dd");
													}
													if(_seriesList.AxisFactor.YAxis.DataType == AxisDataType.DateTime && _series.ChartType != ChartType.Gantt)
													{
														if(_series.ChartType == ChartType.Column && _series.ColumnRangeType == ColumnRangeType.Range)
														{															
															// A range column on a DateTime axis shows a
															// duration. DayDate counts days inclusively: an end
															// date two days after the start gives 3 plus the
															// Gantt suffix.
															TimeSpan _td = iSeriesItem4.Current.YDateTimeValue - iSeriesItem4.Current.YStartDateTimeValue;
															if(_seriesList.AxisFactor.YAxis.DateType == GanttDateType.DayDate)
															{
																figureString = Convert.ToString(_td.Days +1) + " " + _seriesList.Gantt.Suffix;
															}
															else
															{
																//23일 34시22분 / 1234일 234분
																string intdays = "";
																string inthours = "";														
																string intmins = "";
															
																// Other date types list only the nonzero day, hour
																// and minute parts with unit words, for example 1
																// day and 30 minutes gives the day and minute parts
																// only.
																if(_td.Days > 0)
																{
																	intdays = _td.Days + "일 ";
																}
																if(_td.Hours > 0)
																{
																	inthours = _td.Hours + "시간 ";
																}
																if(_td.Minutes > 0)
																{
																	intmins = _td.Minutes + "분 ";
																}
																figureString = Convert.ToString(intdays + inthours + intmins) + " " + _seriesList.Gantt.Suffix;
															}
														}
														else
														{
															figureString = iSeriesItem4.Current.YDateTimeValue.ToString(_seriesList.AxisFactor.YAxis.DateTimeFormat);
														}
													}
													text = iSeriesItem4.Current.Name;
													// Name shows the item name, Figure_Name shows the
													// name with the value in brackets on a new line, and
													// any other display type shows just the value.
													if(_seriesList.AxisFactor.DisplayItemType == AxisDisplayItemType.Name)
													{
														_formatString2 = text;
													}
													else if(_seriesList.AxisFactor.DisplayItemType == AxisDisplayItemType.Figure_Name)
													{
														_formatString2 = text + "\r\n(" + figureString + ")";
													}
													else
													{
														_formatString2 = figureString;
													}
											
													float offSet1 = 0;
													float offSet2 = 0;
													float popSize = 0;
											
													// For column and bar types offSet2 is the column
													// width, used to centre the text on the bar; offSet1
													// and popSize stay 0.
													if(_series.ChartType == ChartType.Column || _series.ChartType == ChartType.PylamidColumn || _series.ChartType == ChartType.Circular || _series.ChartType == ChartType.Cone  || _series.ChartType == ChartType.ImageBar || _series.ChartType == ChartType.StackedCircular || _series.ChartType == ChartType.StackedColumn || _series.ChartType == ChartType.Bar || _series.ChartType == ChartType.StackedBar) 
													{
														offSet2 = iSeriesItem4.Current.Column.Width;
													}
													StringFormat sg = new StringFormat();
													sg.FormatFlags = _series.FigureStringFormatFlags;
													
												
													float hStringSize = ChartGraphic.MeasureString(_formatString2, iSeriesItem4.Current.Label.Font).Width;
													float vStringSize = ChartGraphic.MeasureString(_formatString2, iSeriesItem4.Current.Label.Font).Height;



													// The default anchor puts the text one text height
													// above the figure point.
													PointF point = new PointF(iSeriesItem4.Current.FigurePoint.X + (offSet1/2), iSeriesItem4.Current.FigurePoint.Y + popSize - vStringSize);
													// Bottom shifts the text back down to the figure
													// point, Top one more line up, and Left and Right by
													// the text width. Center moves the text by half the
													// column width and half the text width.
													if(_series.FigureTextLocation == FigureTextLocation.Bottom)
													{
														point = new PointF(point.X, point.Y + vStringSize);
													}
													else if(_series.FigureTextLocation == FigureTextLocation.Top)
													{
														point = new PointF(point.X, point.Y - vStringSize);
													}
													else if(_series.FigureTextLocation == FigureTextLocation.Left)
													{
														point = new PointF(point.X - hStringSize, point.Y);
													}
													else if(_series.FigureTextLocation == FigureTextLocation.Right)
													{
														point = new PointF(point.X + hStringSize, point.Y);
													}
													else if(_series.FigureTextLocation == FigureTextLocation.Center)
													{	
														if(_series.ChartType == ChartType.Column || _series.ChartType == ChartType.PylamidColumn || _series.ChartType == ChartType.ImageBar || _series.ChartType == ChartType.Cone || _series.ChartType == ChartType.Circular)
														{
															point = new PointF(point.X - offSet2/2 + hStringSize/2, point.Y);
														}
														else if(_series.ChartType == ChartType.StackedCircular || _series.ChartType == ChartType.StackedColumn)
														{
															point = new PointF(point.X + offSet2/2 - hStringSize/2, point.Y + vStringSize);
														}
													}
													else if(_series.ChartType == ChartType.StackedColumn)
													{
														// The chart-type adjustments below apply only when
														// FigureTextLocation is none of the five values
														// handled above.
														point = new PointF(point.X, point.Y + vStringSize);
													}
													else if(_series.ChartType == ChartType.StackedCircular)
													{
														if(_seriesList.IsShow3D)
														{
															point = new PointF(point.X, point.Y + vStringSize * 2);
														}
														else
														{
															point = new PointF(point.X, point.Y + vStringSize);
														}
													}
													else if(_series.ChartType == ChartType.Bar || _series.ChartType == ChartType.StackedBar)
													{	
														point = new PointF(iSeriesItem4.Current.FigurePoint.X, iSeriesItem4.Current.FigurePoint.Y + offSet2/2 - vStringSize/2);
													}
													else if(_series.ChartType == ChartType.StackedLine || _series.ChartType == ChartType.StackedSpline)
													{	
														point = new PointF(iSeriesItem4.Current.FigurePoint.X, iSeriesItem4.Current.FigurePoint.Y + vStringSize/2);
													}
													// YValueReplaceText, when set, is drawn instead of
													// the formatted figure.
													if(String.IsNullOrEmpty(iSeriesItem4.Current.YValueReplaceText))
													{
														ChartGraphic.DrawString(_formatString2, iSeriesItem4.Current.Label.Font, new SolidBrush(iSeriesItem4.Current.Label.ForeColor), point , sg);
													}
													else
													{
														ChartGraphic.DrawString(iSeriesItem4.Current.YValueReplaceText, iSeriesItem4.Current.Label.Font, new SolidBrush(iSeriesItem4.Current.Label.ForeColor), point, sg);
													}
												}
											}
										}
									}
									// The graph is disposed right after its series, including the
									// figure text step, and a new instance is made for the next
									// one.
									graph.Dispose();
									// With extra axes, stacked column, circular and bar lists
									// advance their counter only on the first series, so every
									// series in the stack shares offset 0; all other cases advance
									// per series.
									if(_seriesList.AxisFactor.AxisItems.Count > 0 && (_series.ChartType == ChartType.StackedCircular || _series.ChartType == ChartType.StackedColumn || _series.ChartType == ChartType.StackedBar))
									{
										if(j == 0)
										{
											stackIndexCount[seriesCount]++;
										}
									}
									else
									{
										stackIndexCount[seriesCount]++;
									}
									tempc++;
								}
							}
						}
                             
						ChartGraphic.SetClip(a);
						// Lets the drawer finish the list, for example axes over the series, and
						// again takes the Graphics it returns.
						ChartGraphic = _drawer.DrawEndChart(_seriesList);
						ChartGraphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
						
					}
					// Trial mode stamps a hatched watermark centred over each graph area.
					if( IsTrial)
					{
						string Message = "Drarevex Chart 4.3 Trial";
						HatchBrush h = new HatchBrush(HatchStyle.Horizontal, Color.White, Color.FromArgb(100,Color.Gray));
						// The font size scales with the chart width: 600px gives size 50.
						Font f = new Font("Tahoma", (int)(this.Width2 / 12), FontStyle.Bold);
						RectangleF area = _seriesList.GraphArea.GraphRectangle;
						StringFormat sf = new StringFormat();
						sf.Trimming = StringTrimming.EllipsisCharacter;
						sf.Alignment = StringAlignment.Center;
						sf.LineAlignment = StringAlignment.Center;
						sf.FormatFlags = StringFormatFlags.DisplayFormatControl;
						ChartGraphic.DrawString(Message, f, h, area, sf);
					}
				}
			}
		}
		// Reached only when no early return happened; with IsDisposable on, the brushes, pens and
		// ChartGraphic are released here.
		_IsComplete = true;
		if(this.IsDisposable)
		{
			this.Dispose();
		}
	}
	
	/// <summary>
	/// Splits the inner rectangle into one graph area per series list, stacked top to bottom or
	/// side by side according to Direction. SeriesAreaRate can give unequal shares, and each graph
	/// title is drawn directly on ChartGraphic. Any Direction other than Vertical or Horizontal
	/// leaves every size at 0.
	/// </summary>
	private void SetGraphAreas()
	{

		if(this.SeriesListDictionary != null && this.SeriesListDictionary.Count > 0)
		{
			int tempnum = this.SeriesListDictionary.Count;
			int j = 0;
			float resultX = 0;
			float resultY = 0;
			float resultW = 0;
			float resultH = 0;
			// SideWidth is the margin kept at the outer edges, and half of it widens each area.
			float SideWidth = 9;
			// Scroll mode starts at y = 5 plus the margin, because the separate bitmap has its own
			// origin rather than the inner rectangle's.
			if(IsScroll)
			{
				if(this.Direction == GraphAreaLocation.Vertical)
				{
					resultW = this.Layout.InnerRectangle.Width - CgraphSpan;
					resultH = this.Layout.InnerRectangle.Height / tempnum - CgraphSpan;
					resultX = this.Layout.InnerRectangle.Left + CgraphSpan;
					resultY = 5  + SideWidth;
				}
				else if(this.Direction == GraphAreaLocation.Horizontal)
				{
					resultW = (this.Layout.InnerRectangle.Width - 2*SideWidth)/tempnum;
					resultH = this.Layout.InnerRectangle.Height - 2*CgraphSpan;
					resultY = 5 + CgraphSpan;
					resultX = this.Layout.InnerRectangle.Left;

				}
			}
			else
			{
				if(this.Direction == GraphAreaLocation.Vertical)
				{
					// Vertical example with inner (10,40,500,300), two lists and span c: each area
					// is 500−c wide and 150−c tall, starting at x = 10+c and y = 49.
					resultW = this.Layout.InnerRectangle.Width - CgraphSpan;
					resultH = this.Layout.InnerRectangle.Height / tempnum - CgraphSpan;
					resultX = this.Layout.InnerRectangle.Left + CgraphSpan;
					resultY = this.Layout.InnerRectangle.Top  + SideWidth;
				}
				else if(this.Direction == GraphAreaLocation.Horizontal)
				{
					// Horizontal splits the width minus both side margins: (500 − 18) / 2 = 241
					// per list.
					resultW = (this.Layout.InnerRectangle.Width - 2*SideWidth)/tempnum;
					resultH = this.Layout.InnerRectangle.Height - 2*CgraphSpan;
					resultY = this.Layout.InnerRectangle.Top + SideWidth;
					resultX = this.Layout.InnerRectangle.Left;

				}
			}


			float[] TempValuefloat2;
			int MySum = 0;
			string[] ArraySideRamiate1;
			TempValuefloat2  = new float[this.SeriesListDictionary.Count];
			// The equal share is the default; SeriesAreaRate overrides it below.
			for(int i=0; i < this.SeriesListDictionary.Count ; i++)
			{
				if(this.Direction == GraphAreaLocation.Vertical)
				{
					TempValuefloat2[i] = resultH;
				}
				else if(this.Direction == GraphAreaLocation.Horizontal)
				{
					TempValuefloat2[i] = resultW;
				}
			}

			// SeriesAreaRate is colon-separated, with spaces ignored, for example "1:2". int.Parse
			// throws on any non-numeric part.
			if(this.SeriesAreaRate != null && this.SeriesAreaRate.Length > 0)
			{
				ArraySideRamiate1 = this.SeriesAreaRate.Trim().Replace(" ","").Split(':');
				for(int i=0; i < ArraySideRamiate1.Length; i++)
				{
					// The divisor counts 0 as 1 and caps parts above 9 at 5, while each share
					// below uses the raw number. For "1:2" the sum is 3, so a 300px height gives
					// 100−c and 200−c.
					int _num = int.Parse(ArraySideRamiate1[i]);
					if(_num == 0)
					{
						MySum++;
					}
					else if(_num > 9)
					{
						MySum = MySum + 5;
					}
					else
					{
						MySum = MySum + int.Parse(ArraySideRamiate1[i]);
					}
				}
				for(int i=0; i < ArraySideRamiate1.Length; i++)
				{
					float _Float = 0;
					if(this.Direction == GraphAreaLocation.Vertical)
					{
						_Float = (this.Layout.InnerRectangle.Height * int.Parse(ArraySideRamiate1[i]) / MySum) - CgraphSpan;
					}
					else if(this.Direction == GraphAreaLocation.Horizontal)
					{
						_Float = ((this.Layout.InnerRectangle.Width - 2*SideWidth) * int.Parse(ArraySideRamiate1[i]) / MySum);
					}
					TempValuefloat2.SetValue(_Float, i);
				}
			}

			IEnumerator<SeriesList> iSeriesList = (IEnumerator<SeriesList>)this.SeriesListDictionary.GetEnumerator();
			for(int i=0; i < this.SeriesListDictionary.Count; i++)
			{
				if(iSeriesList.MoveNext())
				{
					SeriesList _seriesList = iSeriesList.Current;
					if(this.Direction == GraphAreaLocation.Vertical)
					{
						// The first area starts half a span down; every later one starts where the
						// previous share ended.
						if(j == 0)
						{
							resultY += CgraphSpan/2;
						}						
						else
						{
							resultY += TempValuefloat2[i-1];
						}
						if(j == this.SeriesListDictionary.Count-1)
						{
							resultH -= SideWidth;
						}
						resultH = TempValuefloat2[i];

						// Without a title the area takes the whole share less 3px; with one, the
						// measured title height is drawn at the top and taken off the area.
						if(String.IsNullOrEmpty(_seriesList.GraphTitle.Label.Text))
						{
							_seriesList.GraphArea.GraphRectangle = new RectangleF(resultX, resultY - 1, resultW + SideWidth/2, resultH - 3);
						}
						else
						{
							float _height = ChartGraphic.MeasureString(_seriesList.GraphTitle.Label.Text, _seriesList.GraphTitle.Label.Font).Height;
							RectangleF _titleRect = new RectangleF(resultX, resultY, resultW, _height);
							StringFormat _sf = new StringFormat();
							_sf.Trimming = StringTrimming.EllipsisCharacter;
							_sf.Alignment = _seriesList.GraphTitle.TitleAlign;
							_sf.LineAlignment = StringAlignment.Center;
							_sf.FormatFlags = StringFormatFlags.DisplayFormatControl;
							using(SolidBrush sb = new SolidBrush(_seriesList.GraphTitle.Label.ForeColor))
							{
								ChartGraphic.DrawString(_seriesList.GraphTitle.Label.Text, _seriesList.GraphTitle.Label.Font, sb, _titleRect, _sf);
							}
							_seriesList.GraphArea.GraphRectangle = new RectangleF(resultX, resultY + _height - 1, resultW + SideWidth/2, resultH - _height - 3);
						}
					}
					else if(this.Direction == GraphAreaLocation.Horizontal)
					{
						// Side-by-side areas advance along x in the same way, using the width
						// shares.
						if(j == 0)
						{
							resultX += CgraphSpan/2;
						}						
						else
						{
							resultX += TempValuefloat2[i-1];
						}
						resultW = TempValuefloat2[i];						
						if(String.IsNullOrEmpty(_seriesList.GraphTitle.Label.Text))
						{
							_seriesList.GraphArea.GraphRectangle = new RectangleF(resultX, resultY - 3, resultW + SideWidth/2, resultH - 3);
						}
						else
						{
							float _height = ChartGraphic.MeasureString(_seriesList.GraphTitle.Label.Text, _seriesList.GraphTitle.Label.Font).Height;
							RectangleF _titleRect = new RectangleF(resultX, resultY, resultW, _height);
							StringFormat _sf = new StringFormat();
							_sf.Trimming = StringTrimming.EllipsisCharacter;
							_sf.Alignment = _seriesList.GraphTitle.TitleAlign;
							_sf.LineAlignment = StringAlignment.Center;
							_sf.FormatFlags = StringFormatFlags.DisplayFormatControl;
							using(SolidBrush sb = new SolidBrush(_seriesList.GraphTitle.Label.ForeColor))
							{
								ChartGraphic.DrawString(_seriesList.GraphTitle.Label.Text, _seriesList.GraphTitle.Label.Font, sb, _titleRect, _sf);
							}
							_seriesList.GraphArea.GraphRectangle = new RectangleF(resultX, resultY + _height, resultW + SideWidth/2, resultH - _height - 3);
						}						
					}
					j++;
				}
			}
		}
	}
	
	/// <summary>
	/// Stretches the image file at backImages into the zone when a path is given, then outlines the
	/// zone. The Bitmap constructor throws when the file cannot be opened.
	/// </summary>
	private void DrawGraphArea(RectangleF GraphZone, Color backcolor, Color backlinecolor, string backImages)
	{	
		SolBrushgraphAreaBackColor = new SolidBrush(backcolor);
		if(!String.IsNullOrEmpty(backImages))
		{
			Bitmap _back = new Bitmap(backImages);
			ChartGraphic.DrawImage(_back, GraphZone );
		}
		PengraphAreaBorderColor = new Pen(backlinecolor);
		ChartGraphic.DrawRectangle(PengraphAreaBorderColor, GraphZone.X, GraphZone.Y, GraphZone.Width, GraphZone.Height);
	}

	/// <summary>
	/// Returns a new vertical gradient from the back colour at the top to white at the chart height
	/// when Designer.IsGradation is on, otherwise the brush passed in. The caller disposes
	/// whichever is returned.
	/// </summary>
	private Brush GetBackColor(SolidBrush bckBrush)
	{
		Brush _backBrush;
		if(Designer.IsGradation)
		{	
			_backBrush = new LinearGradientBrush(new PointF(this.Width2/2, 0), new PointF(this.Width2/2, this.Height2), bckBrush.Color, Color.White);
		}
		else
		{
			_backBrush = bckBrush;
		}
		return _backBrush;
	}

	/// <summary>
	/// Four corners of the rectangle, clockwise from the top-left.
	/// </summary>
	private Point[] GetBackLineArray(int Left, int Top, int Width, int Height)
	{
		Point pPointArraytemp1 = new Point(Left, Top);
		Point pPointArraytemp2 = new Point(Left + Width, Top);
		Point pPointArraytemp3 = new Point(Left + Width, Top + Height);
		Point pPointArraytemp4 = new Point(Left, Top + Height);
		
		Point[] result = {pPointArraytemp1, pPointArraytemp2, pPointArraytemp3, pPointArraytemp4}; //4
		return result;
	}

	/// <summary>
	/// Eight points of a rectangle with cut corners, using a fixed 7px side inset. For (0,0,100,50)
	/// with CurvedSPan 3: (7,3),(93,3),(97,7),(97,43),(93,47),(7,47),(3,43),(3,7).
	/// </summary>
	private PointF[] GetBackRoundLineArray(float Left, float Top, float Width, float Height, int CurvedSPan)
	{
		int SideSpan = 7;
		PointF pPointArraytemp1 = new PointF(Left + SideSpan, Top + CurvedSPan);
		PointF pPointArraytemp2 = new PointF(Left + Width - SideSpan, Top + CurvedSPan);
		PointF pPointArraytemp3 = new PointF(Left + Width - CurvedSPan, Top + SideSpan);
		PointF pPointArraytemp4 = new PointF(Left + Width - CurvedSPan, Top + Height - SideSpan);
		PointF pPointArraytemp5 = new PointF(Left + Width - SideSpan, Top + Height - CurvedSPan);
		PointF pPointArraytemp6 = new PointF(Left + SideSpan, Top + Height - CurvedSPan);
		PointF pPointArraytemp7 = new PointF(Left + CurvedSPan, Top + Height - SideSpan);
		PointF pPointArraytemp8 = new PointF(Left + CurvedSPan, Top + SideSpan);

		PointF[] result = {pPointArraytemp1, pPointArraytemp2, pPointArraytemp3, pPointArraytemp4, pPointArraytemp5, pPointArraytemp6, pPointArraytemp7, pPointArraytemp8}; //4
		return result;
	}


	/// <summary>
	/// Nine-point outline whose top-right corner is folded inward by FolderAgree; CurvedSPan and
	/// CurvedSPan2 set different cut depths on the other corners.
	/// </summary>
	private PointF[] GetBackRoundDesingLineArray(float Left, float Top, float Width, float Height, float CurvedSPan, float CurvedSPan2, float FolderAgree)
	{
		int SideSpan = 7;
		float TLeft = Left;
		PointF pPointArraytemp1 = new PointF(Left + SideSpan, Top + CurvedSPan);
		PointF pPointArraytemp2 = new PointF(Left + Width - FolderAgree, Top + CurvedSPan2);
		PointF pPointArraytemp3 = new PointF(Left + Width - FolderAgree, Top + FolderAgree);
		PointF pPointArraytemp4 = new PointF(Left + Width - CurvedSPan2, Top + FolderAgree);
		PointF pPointArraytemp5 = new PointF(TLeft + Width - CurvedSPan, Top + Height - SideSpan);
		PointF pPointArraytemp6 = new PointF(TLeft + Width - SideSpan, Top + Height - CurvedSPan);
		PointF pPointArraytemp7 = new PointF(TLeft + SideSpan, Top + Height - CurvedSPan2);
		PointF pPointArraytemp8 = new PointF(TLeft + CurvedSPan2, Top + Height - SideSpan);
		PointF pPointArraytemp9 = new PointF(Left + CurvedSPan, Top + SideSpan);

		PointF[] result = {pPointArraytemp1, pPointArraytemp2, pPointArraytemp3, pPointArraytemp4, pPointArraytemp5, pPointArraytemp6, pPointArraytemp7, pPointArraytemp8, pPointArraytemp9};
		return result;
	}

	/// <summary>
	/// Same cut-corner outline as GetBackRoundLineArray, but the right-side points move 3px left
	/// and 3px up.
	/// </summary>
	private PointF[] GetBackRoundLineArrayMain(float Left, float Top, float Width, float Height, int CurvedSPan)
	{
		int SideSpan = 7;
		PointF pPointArraytemp1 = new PointF(Left + SideSpan , Top + CurvedSPan );
		PointF pPointArraytemp2 = new PointF(Left + Width - 3 - SideSpan, Top - 3 + CurvedSPan );
		PointF pPointArraytemp3 = new PointF(Left + Width - 3 - CurvedSPan, Top - 3 + SideSpan );
		PointF pPointArraytemp4 = new PointF(Left + Width - 3 - CurvedSPan, Top - 3 + Height - SideSpan );
		PointF pPointArraytemp5 = new PointF(Left + Width - 3 - SideSpan, Top - 3 +Height - CurvedSPan);
		PointF pPointArraytemp6 = new PointF(Left + SideSpan, Top + Height - CurvedSPan);
		PointF pPointArraytemp7 = new PointF(Left + CurvedSPan, Top + Height - SideSpan);
		PointF pPointArraytemp8 = new PointF(Left + CurvedSPan, Top + SideSpan);

		PointF[] result = {pPointArraytemp1, pPointArraytemp2, pPointArraytemp3, pPointArraytemp4, pPointArraytemp5, pPointArraytemp6, pPointArraytemp7, pPointArraytemp8}; //4
		return result;
	}
	/// <summary>
	/// Produces the same eight points as GetBackRoundLineArray for the same arguments.
	/// </summary>
	private PointF[] GetBackRoundLineArrayMainsh(float Left, float Top, float Width, float Height, int CurvedSPan)
	{
		int SideSpan = 7;
		PointF pPointArraytemp1 = new PointF(Left + SideSpan , Top + CurvedSPan );
		PointF pPointArraytemp2 = new PointF(Left + Width  - SideSpan, Top + CurvedSPan );
		PointF pPointArraytemp3 = new PointF(Left + Width - CurvedSPan, Top + SideSpan );
		PointF pPointArraytemp4 = new PointF(Left + Width - CurvedSPan, Top  + Height - SideSpan );
		PointF pPointArraytemp5 = new PointF(Left + Width - SideSpan, Top +Height - CurvedSPan);
		PointF pPointArraytemp6 = new PointF(Left + SideSpan, Top + Height - CurvedSPan);
		PointF pPointArraytemp7 = new PointF(Left + CurvedSPan, Top + Height - SideSpan);
		PointF pPointArraytemp8 = new PointF(Left + CurvedSPan, Top + SideSpan);

		PointF[] result = {pPointArraytemp1, pPointArraytemp2, pPointArraytemp3, pPointArraytemp4, pPointArraytemp5, pPointArraytemp6, pPointArraytemp7, pPointArraytemp8}; //4
		return result;
	}
	/// <summary>
	/// Builds the legend content from the series lists and draws it at the position given by
	/// LegendBox.Location. It relies on DrawInnerRectangle having set the widths, heights, grouping
	/// flag and set count. Each list gives one LegendBoxItem, which is added both to the chart
	/// legend and to the list's own legend.
	/// </summary>
	private void DrawLegendBox(Graphics graphics)
	{
		ICoordinatable iGraph;
		LegendBoxItem _alabelItem2;
		LegendBoxItem _alabelItem3;
		GraphFactory _factory = new GraphFactory();
		string _formatString = string.Empty;
		double _sum = 0;
		double _count = 0;
		// Running y position per column of sets, so the grouped boxes in each column stack
		// downward independently.
		float[] Stafloat = new float[this.LegendBox.LegendItemSetCount];
		// Auto mode rebuilds the items on every draw; otherwise the items already in
		// LegendBoxItems are reused by list index.
		if(this.LegendBox.IsAutoSetting)
		{
			this.LegendBox.LegendBoxItems.Clear();
		}
		PointF point = new PointF();		
				
		// The anchor depends on the location: right of the inner rectangle, at the left padding,
		// under the title, or 5px below the inner rectangle. An unlisted location leaves the
		// anchor at (0,0).
		if(this.LegendBox.Location == LegendLocation.Default)
		{				
			point = new PointF(Layout.InnerRectangle.Right + 4 + this.LegendBox.LeftMargin, Layout.InnerRectangle.Top + this.LegendBox.TopMargin + 10);
		}
		else if(this.LegendBox.Location == LegendLocation.Left)
		{				
			point = new PointF(InnerRecPaddings[0] + this.LegendBox.LeftMargin, Layout.InnerRectangle.Top + this.LegendBox.TopMargin + 10);
		}
		else if(this.LegendBox.Location == LegendLocation.Top) // 1차배열 그래프가 가로일때
		{
			point = new PointF(Layout.InnerRectangle.Left + 1 + this.LegendBox.LeftMargin, Layout.TitleRectangle.Bottom + 1 + this.LegendBox.TopMargin);
		}
		else if(this.LegendBox.Location == LegendLocation.Bottom)
		{
			point = new PointF(Layout.InnerRectangle.Left+1 + this.LegendBox.LeftMargin, Layout.InnerRectangle.Bottom + 5 + this.LegendBox.TopMargin);
		}
		this.Layout.LegendRectangle = new RectangleF(point, new SizeF(this.LegendBox.Width, this.LegendBox.Height));		

		float HeaderWidth = this.LegendBox.Header.Width;
		float HeightTemp = point.Y;
		// Item rows start below the header strip when the header is shown.
		if(this.LegendBox.IsShowHeader == true) {HeightTemp = point.Y + Figures.LegendHeaderHeight;}
		for(int i=0 ; i< Stafloat.Length; i++)
		{
			Stafloat[i] = HeightTemp;
		}
		float leftTemp = point.X;
		
		// 차트정보 설정 ( 디폴드 항목, 각 그래프에 표기될 항목 취합)
		if(this.LegendBox.Label == null)
		{
			// A fallback 8pt regular label font is created when none was set.
			this.LegendBox.Label = new Label();
			this.LegendBox.Label.Font = new Font(Figures.DrarevexFontFamily, 8f, FontStyle.Regular);
		}
		IEnumerator<SeriesList> iSeriesList = null;
		iSeriesList = (IEnumerator<SeriesList>)this.SeriesListDictionary.GetEnumerator();
		for(int i = 0; i < this.SeriesListDictionary.Count; i++)
		{
			if(iSeriesList.MoveNext())
			{
				SeriesList _seriesList = iSeriesList.Current;
				iGraph = _factory.GetGraphInstance(_seriesList.ChartType);

				// The list's own legend is cleared in auto mode so that the rows added below do
				// not pile up across draws.
				if(_seriesList.Legend.IsAutoSetting)
				{
					_seriesList.Legend.LegendBoxItems.Clear();
				}
				if(this.LegendBox.IsAutoSetting)
				{
					LegendBoxItem labelItem = new LegendBoxItem();
					LegendBoxItem labelItem2 = new LegendBoxItem();
					// Coordinate charts, plus Radar and Gauge, give one row per legend-visible
					// series with its share of the list total. Markers, areas and analysis items
					// follow.
					if(iGraph.GetCoordinateType() == CoordinateType.Coordinate2D || (_seriesList.ChartType == ChartType.Radar) || _seriesList.ChartType == ChartType.Gauge)  //좌표 차트의 경우만 그림 //Radar 차트도 좌표 차트로 처리한다.
					{
						// k numbers only the legend-visible series and picks each one's palette
						// colour.
						int k = 0;
						double sum = 0;
						// The list total counts only visible, non-NaN items of all series; it is
						// the denominator for each series percentage.
						foreach(Series _series in _seriesList.SeriesCollection)
						{
							foreach(SeriesItem _item in _series.items)
							{
								if(Double.IsNaN(_item.YValue) == false && _item.Visible == true)
								{
									sum += _item.YValue;
								}
							}
						}
						foreach(Series _series in _seriesList.SeriesCollection)
						{
							if(_series.LegendVisible)
							{
								double _sum1 = 0;
								if(this.LegendBox.FigureFormat == FigureFormat.Number)
								{
									// Number format uses 0 decimals; other formats append
									// PercentDecimalPoint to the format string.
									_formatString = ChartUtility.GetFigureFormatString(LegendBox.FigureFormat) + "0";
								}
								else
								{
									_formatString = ChartUtility.GetFigureFormatString(LegendBox.FigureFormat) + this.LegendBox.PercentDecimalPoint;
								}

								string _cultruername = "";
								if(_series.ChartType == ChartType.None)
								{
									_series.ChartType = _series.ChartType;
								}
								double _sum2 = 0;
								_count = 0;					

								foreach(SeriesItem _item in _series.items)
								{
									if(Double.IsNaN(_item.YValue) == false && _item.Visible == true)
									{
										_sum2 += _item.YValue;
										_count ++;
									}
								}								
								LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
								_legendRow.Item = new LegendItem();
								// The resolved palette colour is also written back as the series
								// line colour, so the line and its legend icon match.
								_legendRow.Item.IconColor = new GraphColor(_series.SeriesColor, k, _seriesList.PaletteType).GraphColorItems.MainColor;
								_series.Line.LineColor = _legendRow.Item.IconColor;
								_legendRow.Item.SeriesNumber = i.ToString();
								_legendRow.Item.Label.Text = _series.Name;
								_legendRow.Item.Label.ForeColor = _series.ForeColor;
								_legendRow.Item.Line = _series.Line;
								_legendRow.Item.Column = _series.Column;
								_legendRow.Item.Point = _series.Points;
								_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
								_legendRow.Item.LegendBoxType = _series.ChartType;
								_legendRow.Item.AreaType = _series.AreaType;
								_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
								if(_series.AxisIndex == 0)
								{
									_cultruername = _seriesList.AxisFactor.YAxis.CultureInfo.Name;
								}
								else
								{
									_cultruername = _seriesList.AxisFactor.AxisItems[_series.AxisIndex - 1].CultureInfo.Name;
								}
								// Percentage of the list total: series sums 30 and 70 give 30 and
								// 70.
								_sum1 = 100 * (_sum2 / sum);
								_legendRow.Item.Percent = _sum1.ToString(_formatString, new CultureInfo(_cultruername));
								// Value shows the sum or the average of the counted items; with
								// any other ValueType it keeps the percentage number.
								if(this.LegendBox.ValueType == LegendValueType.Sum) //합산
								{
									_sum1 = _sum2;
								}
								else if(this.LegendBox.ValueType == LegendValueType.Average) // 평균
								{
									_sum1 = _sum2 / _count;
								}
								// Rounded to ValueDecimalPoint places, or to whole numbers while
								// it is the Int32.MinValue sentinel.
								double t1 = Math.Round(_sum1, this.LegendBox.ValueDecimalPoint == Int32.MinValue ? 0 : this.LegendBox.ValueDecimalPoint);
								_legendRow.Item.Value = t1.ToString();
								labelItem.Rows.Add(_legendRow);
								// The same row object goes into both items, so a change to one
								// shows in the other.
								labelItem2.Rows.Add(_legendRow);
								k++;
							}
						}
						IEnumerator<AxisMarker> iMarker = null;
						iMarker = (IEnumerator<AxisMarker>)_seriesList.AxisFactor.YAxis.Markers.GetEnumerator();
						IEnumerator<AxisArea> iArea = null;
						iArea = (IEnumerator<AxisArea>)_seriesList.AxisFactor.YAxis.Areas.GetEnumerator();

						// Y axis markers become line-style rows named by Name, or by the label
						// text when Name is empty, with the marker value shown.
						for(int j=0 ; j < _seriesList.AxisFactor.YAxis.Markers.Count ; j++)
						{
							if(iMarker.MoveNext())
							{
								AxisMarker _marker = iMarker.Current;
								if(_marker.LegendVisible)
								{
									LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
									_legendRow.ItemRectangle = new RectangleF(); //갯수로 사전정의
									_legendRow.Item.SeriesNumber = i.ToString();
									_legendRow.Item.Label.Text = string.IsNullOrEmpty(_marker.Name) ? _marker.Label.Text : _marker.Name;
									_legendRow.Item.Label.ForeColor = _marker.Label.ForeColor;
									_legendRow.Item.Line = _marker.Line;
									_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
									_legendRow.Item.LegendBoxType = ChartType.Line;
									_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
									_legendRow.Item.Value = _marker.Value.ToString();
									_legendRow.Item.IsDetailView = false;
									labelItem.Rows.Add(_legendRow);
									labelItem2.Rows.Add(_legendRow);
								}
							}
						}
						// Markers on the extra axes are added the same way.
						foreach(Axis _axis in _seriesList.AxisFactor.AxisItems)
						{
							iMarker = (IEnumerator<AxisMarker>)_axis.Markers.GetEnumerator();
							for(int j=0 ; j < _axis.Markers.Count ; j++)
							{
								if(iMarker.MoveNext())
								{
									AxisMarker _marker = iMarker.Current;
									if(_marker.LegendVisible)
									{
										LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
										_legendRow.ItemRectangle = new RectangleF() ; //갯수로 사전정의
										_legendRow.Item.SeriesNumber = i.ToString();
										_legendRow.Item.Label.Text = string.IsNullOrEmpty(_marker.Name) ? _marker.Label.Text : _marker.Name;
										_legendRow.Item.Label.ForeColor = _marker.Label.ForeColor;
										_legendRow.Item.Line = _marker.Line;
										_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
										_legendRow.Item.LegendBoxType = ChartType.Line;
										_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
										_legendRow.Item.Value = _marker.Value.ToString();
										labelItem.Rows.Add(_legendRow);
										labelItem2.Rows.Add(_legendRow);
									}
								}
							}								
						}
						// X axis markers follow the Y axis markers.
						iMarker = (IEnumerator<AxisMarker>)_seriesList.AxisFactor.XAxis.Markers.GetEnumerator();
						for(int j=0 ; j < _seriesList.AxisFactor.XAxis.Markers.Count ; j++)
						{
							if(iMarker.MoveNext())
							{
								AxisMarker _marker = iMarker.Current;
								if(_marker.LegendVisible)
								{
									LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
									_legendRow.ItemRectangle = new RectangleF(); //갯수로 사전정의
									_legendRow.Item.SeriesNumber = i.ToString();
									_legendRow.Item.Label.Text = string.IsNullOrEmpty(_marker.Name) ? _marker.Label.Text : _marker.Name;
									_legendRow.Item.Label.ForeColor = _marker.Label.ForeColor;
									_legendRow.Item.Line = _marker.Line;
									_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
									_legendRow.Item.LegendBoxType = ChartType.Line;
									_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
									_legendRow.Item.Value = _marker.Value.ToString();
									_legendRow.Item.IsDetailView = false;
									labelItem.Rows.Add(_legendRow);
									labelItem2.Rows.Add(_legendRow);
								}
							}
						}

						// Visible analysis items get a default English label for their category
						// unless they have a Name. The value is formatted with the legend format
						// and ValueDecimalPoint when the format is not Number.
						foreach(AnalysisItem _analysis in _seriesList.AxisFactor.YAxis.AnalysisItems.Values)
						{
							if(_analysis.Visible && _analysis.LegendVisible)
							{
								LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
								_legendRow.ItemRectangle = new RectangleF(); //갯수로 사전정의
								string _num = string.Empty;
								switch(_analysis.AnalysisCategory)
								{
									case AnalysisCategory.Average:
										_legendRow.Item.Label.Text = string.IsNullOrEmpty(_analysis.Name) ? "Average" : _analysis.Name;
										break;
									case AnalysisCategory.Max:
										_legendRow.Item.Label.Text = string.IsNullOrEmpty(_analysis.Name) ? "Maximim" : _analysis.Name;
										break;
									case AnalysisCategory.Min:
										_legendRow.Item.Label.Text = string.IsNullOrEmpty(_analysis.Name) ? "Minimum" : _analysis.Name;
										break;
									case AnalysisCategory.Median:
										_legendRow.Item.Label.Text = string.IsNullOrEmpty(_analysis.Name) ? "Median" : _analysis.Name;
										break;
									case AnalysisCategory.StandardDeviation:
										_legendRow.Item.Label.Text = string.IsNullOrEmpty(_analysis.Name) ? "StandardDeviation" : _analysis.Name;
										break;
									case AnalysisCategory.Sum:
										_legendRow.Item.Label.Text = string.IsNullOrEmpty(_analysis.Name) ? "Summary" : _analysis.Name;
										break;
									case AnalysisCategory.Variance:
										_legendRow.Item.Label.Text = string.IsNullOrEmpty(_analysis.Name) ? "Variance" : _analysis.Name;
										break;
								}
								_legendRow.Item.SeriesNumber = i.ToString();
								_legendRow.Item.Label.ForeColor = _analysis.Label.ForeColor;
								_legendRow.Item.Line = _analysis.Line;
								_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
								_legendRow.Item.LegendBoxType = ChartType.Line;
								_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
								_legendRow.Item.IsDetailView = false;
								if(this.LegendBox.FigureFormat != FigureFormat.Number)
								{
									if(this.LegendBox.ValueDecimalPoint == Int32.MinValue)
									{
										_formatString = ChartUtility.GetFigureFormatString(LegendBox.FigureFormat);
									}
									else
									{
										_formatString = ChartUtility.GetFigureFormatString(LegendBox.FigureFormat) + this.LegendBox.ValueDecimalPoint;
									}
									_num = _analysis.Value.ToString(_formatString);
								}
								else
								{
									_num = _analysis.Value.ToString();
								}
								_legendRow.Item.Value = _num;
								labelItem.Rows.Add(_legendRow);
								labelItem2.Rows.Add(_legendRow);
							}
						}
						// Analysis items of the extra axes always use the default category labels,
						// ignoring Name.
						foreach(Axis _axis in _seriesList.AxisFactor.AxisItems)
						{
							foreach(AnalysisItem _analysis in _axis.AnalysisItems.Values)
							{
								if(_analysis.Visible && _analysis.LegendVisible)
								{
									LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
									_legendRow.ItemRectangle = new RectangleF(); //갯수로 사전정의
									string _num = string.Empty;
									switch(_analysis.AnalysisCategory)
									{
										case AnalysisCategory.Average:
											_legendRow.Item.Label.Text = "Average";
											break;
										case AnalysisCategory.Max:
											_legendRow.Item.Label.Text = "Maximim";
											break;
										case AnalysisCategory.Min:
											_legendRow.Item.Label.Text = "Minimum";
											break;
										case AnalysisCategory.Median:
											_legendRow.Item.Label.Text = "Median";
											break;
										case AnalysisCategory.StandardDeviation:
											_legendRow.Item.Label.Text = "StandardDeviation";
											break;
										case AnalysisCategory.Sum:
											_legendRow.Item.Label.Text = "Summary";
											break;
										case AnalysisCategory.Variance:
											_legendRow.Item.Label.Text = "Variance";
											break;
									}
									_legendRow.Item.SeriesNumber = i.ToString();
									_legendRow.Item.Label.ForeColor = _analysis.Label.ForeColor;
									_legendRow.Item.Line = _analysis.Line;
									_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
									_legendRow.Item.LegendBoxType = ChartType.Line;
									_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
									if(this.LegendBox.FigureFormat != FigureFormat.Number)
									{
										if(this.LegendBox.ValueDecimalPoint == Int32.MinValue)
										{
											_formatString = ChartUtility.GetFigureFormatString(LegendBox.FigureFormat);
										}
										else
										{
											_formatString = ChartUtility.GetFigureFormatString(LegendBox.FigureFormat) + this.LegendBox.ValueDecimalPoint;
										}
										_num = _analysis.Value.ToString(_formatString);
									}
									else
									{
										_num = _analysis.Value.ToString();
									}
									_legendRow.Item.Value = _num;
									labelItem.Rows.Add(_legendRow);
									labelItem2.Rows.Add(_legendRow);
								}
							}
						}
						
						// Y axis areas show as column-style rows in the area colour, with the
						// value written as start-end.
						iArea = (IEnumerator<AxisArea>)_seriesList.AxisFactor.YAxis.Areas.GetEnumerator();
						for(int j=0 ; j < _seriesList.AxisFactor.YAxis.Areas.Count ; j++)
						{
							if(iArea.MoveNext())
							{
								AxisArea _area = iArea.Current;
								if(_area.LegendVisible)
								{
									LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
									_legendRow.ItemRectangle = new RectangleF(); //갯수로 사전정의
									_legendRow.Item.SeriesNumber = i.ToString();
									_legendRow.Item.Label.Text = string.IsNullOrEmpty(_area.Name) ? _area.Label.Text : _area.Name;
									_legendRow.Item.Label.ForeColor = _area.Label.ForeColor;
									_legendRow.Item.Line = _area.Line;
									_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
									_legendRow.Item.IconColor = _area.BackColor;
									_legendRow.Item.LegendBoxType = ChartType.Column; //영역은 레전드 컬럼으로 출력
									_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
									_legendRow.Item.Value = _area.StartValue.ToString() + "-" + _area.EndValue.ToString();
									_legendRow.Item.IsDetailView = false;
									labelItem.Rows.Add(_legendRow);
									labelItem2.Rows.Add(_legendRow);
								}
							}
						}
						foreach(Axis _axis in _seriesList.AxisFactor.AxisItems)
						{
							iArea = (IEnumerator<AxisArea>)_axis.Areas.GetEnumerator();
							for(int j=0 ; j < _axis.Areas.Count ; j++)
							{
								if(iArea.MoveNext())
								{
									AxisArea _area = iArea.Current;
									if(_area.LegendVisible)
									{
										LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
										_legendRow.ItemRectangle = new RectangleF(); //갯수로 사전정의
										_legendRow.Item.SeriesNumber = i.ToString();
										_legendRow.Item.Label.Text = string.IsNullOrEmpty(_area.Name) ? _area.Label.Text : _area.Name;
										_legendRow.Item.Label.ForeColor = _area.Label.ForeColor;
										_legendRow.Item.Line = _area.Line;
										_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
										_legendRow.Item.IconColor = _area.BackColor;
										_legendRow.Item.LegendBoxType = ChartType.Column; //영역은 레전드 컬럼으로 출력
										_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
										_legendRow.Item.Value = _area.StartValue.ToString() + "-" + _area.EndValue.ToString();
										labelItem.Rows.Add(_legendRow);
										labelItem2.Rows.Add(_legendRow);
									}
								}
							}
						}
						iArea = (IEnumerator<AxisArea>)_seriesList.AxisFactor.XAxis.Areas.GetEnumerator();
						for(int j=0 ; j < _seriesList.AxisFactor.XAxis.Areas.Count ; j++)
						{
							if(iArea.MoveNext())
							{
								AxisArea _area = iArea.Current;
								if(_area.LegendVisible)
								{
									LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
									_legendRow.ItemRectangle = new RectangleF(); //갯수로 사전정의
									_legendRow.Item.SeriesNumber = i.ToString();
									_legendRow.Item.Label.Text = string.IsNullOrEmpty(_area.Name) ? _area.Label.Text : _area.Name;
									_legendRow.Item.Label.ForeColor = _area.Label.ForeColor;
									_legendRow.Item.Line = _area.Line;
									_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
									_legendRow.Item.IconColor = _area.BackColor;
									_legendRow.Item.LegendBoxType = ChartType.Column; //영역은 레전드 컬럼으로 출력
									_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
									_legendRow.Item.Value = _area.StartValue.ToString() + "-" + _area.EndValue.ToString();
									_legendRow.Item.IsDetailView = false;
									labelItem.Rows.Add(_legendRow);
									labelItem2.Rows.Add(_legendRow);
								}
							}
						}

					}
					else if(iGraph.GetCoordinateType() != CoordinateType.Coordinate3D) // 비좌표 일경우
					{						
						// Non-coordinate charts: gauges get one row per series, while other types
						// get one row per item, with its share of the series total.
						int k = 0;
						foreach(Series _series in _seriesList.SeriesCollection)
						{
							if(_series.LegendVisible)
							{
								if(_series.ChartType == ChartType.Gauge || _series.ChartType == ChartType.Gauge2)
								{
									LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
									_legendRow.Item = new LegendItem();
									_legendRow.Item.IconColor = new GraphColor(_series.SeriesColor, k, _seriesList.PaletteType).GraphColorItems.MainColor;
									_series.Line.LineColor = _legendRow.Item.IconColor;
									// For gauges the palette colour is also written back as the
									// series colour.
									_series.SeriesColor = _legendRow.Item.IconColor;
									_legendRow.Item.SeriesNumber = i.ToString();
									_legendRow.Item.Label.Text = _series.Name;
									_legendRow.Item.Label.ForeColor = _series.ForeColor;
									_legendRow.Item.Line = _series.Line;
									_legendRow.Item.Column = _series.Column;
									_legendRow.Item.Point = _series.Points;
									_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
									_legendRow.Item.LegendBoxType = _series.ChartType;
									_legendRow.Item.AreaType = _series.AreaType;
									_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
									labelItem.Rows.Add(_legendRow);
									labelItem2.Rows.Add(_legendRow);
									k++;
								}
								else
								{
									

									// Per-item percentages use the Number format, with
									// PercentDecimalPoint appended unless it is the sentinel.
									if(this.LegendBox.PercentDecimalPoint == Int32.MinValue)
									{
										_formatString = ChartUtility.GetFigureFormatString(FigureFormat.Number);
									}
									else
									{
										_formatString = ChartUtility.GetFigureFormatString(FigureFormat.Number) + this.LegendBox.PercentDecimalPoint;
									}

									string _cultruername = "";
									if(_series.LegendVisible)
									{
										if(_series.ChartType == ChartType.None)
										{
											_series.ChartType = _seriesList.ChartType;
										}
									}
									// The series total skips NaN values, but every item still gets
									// a row.
									double _sum2 = 0;
									
									foreach(SeriesItem _item in _series.items)
									{
										if(Double.IsNaN(_item.YValue) == false)
										{
											_sum2 += _item.YValue;
										}
									}

									int k2 = 0;
									double _sum1 = 0;
									foreach(SeriesItem _item in _series.items)
									{
										LegendRow _legendRow = new LegendRow(this.LegendBox.LegendFormat);
										_legendRow.ItemRectangle = new RectangleF(); //갯수로 사전정의
										// Item percentage of the series total: items 20, 30 and 50
										// give 20, 30 and 50.
										_sum1 = 100 * (_item.YValue / _sum2);
										if(_series.AxisIndex == 0)
										{
											_cultruername = _seriesList.AxisFactor.YAxis.CultureInfo.Name;
										}
										else
										{
											_cultruername = _seriesList.AxisFactor.AxisItems[_series.AxisIndex - 1].CultureInfo.Name;
										}
										_legendRow.Item = new LegendItem();
										_legendRow.Item.SeriesNumber = i.ToString();
										// Item colours cycle through the chart-level palette by
										// item position k2.
										_legendRow.Item.IconColor = new GraphColor(_item.ItemColor, k2, this.PaletteType).GraphColorItems.MainColor;
										_legendRow.Item.Label.Text = _item.Name;
										_legendRow.Item.Label.ForeColor = _series.ForeColor;
										_legendRow.Item.Line = _series.Line;
										_legendRow.Item.Column = _item.Column;
										_legendRow.Item.Point = _item.Points;
										_legendRow.Item.Label.Font = this.LegendBox.Label.Font;
										_legendRow.Item.LegendBoxType = _series.ChartType;
										_legendRow.Item.AreaType = _series.AreaType;
										_legendRow.Item.IsUse3D = _seriesList.IsShow3D;
										_legendRow.Item.Value = _item.YValue.ToString();
										_legendRow.Item.Percent = _sum1.ToString(_formatString, new CultureInfo(_cultruername));
										labelItem.Rows.Add(_legendRow);
										labelItem2.Rows.Add(_legendRow);
										k2++;
									}
								}
							}
						}
					}
				}
				else
				{
					// Manual mode takes the prepared items at list index i from both legends, so
					// both need at least as many items as there are lists.
					labelItem = this.LegendBox.LegendBoxItems[i];
					labelItem2 = _seriesList.Legend.LegendBoxItems[i];
				}
				
				// 그릴 좌표 파악
				if(this.LegendBox.Location == LegendLocation.Top || this.LegendBox.Location == LegendLocation.Bottom) // 범례항목이 가로형일 경우 그래프 위쪽 범례가 출력 될때
				{
					// In grouped horizontal legends list i goes in column i % LegendItemSetCount.
					// Column 0 starts at the anchor; column c starts c set-widths right, less 5.
					// With 3 columns, sets 150 wide and anchor x 10, list 4 starts at x 155.
					if(this.LegendBox.IsGrouping)
					{
						if(this.LegendBox.LegendItemSetCount == 1)
						{
							leftTemp = point.X;
							HeightTemp = Stafloat[i % this.LegendBox.LegendItemSetCount];
						}
						else if(i % this.LegendBox.LegendItemSetCount == 0)	
						{
							leftTemp = point.X;
							HeightTemp = Stafloat[i % this.LegendBox.LegendItemSetCount];
						}
						else
						{
							leftTemp = point.X + HeaderWidth * (i % this.LegendBox.LegendItemSetCount) - 5; //3줄 3셋트 짜리 기준임...
							HeightTemp = Stafloat[i % this.LegendBox.LegendItemSetCount];
						}
						labelItem.BoxRectangle = new RectangleF(leftTemp, HeightTemp, HeaderWidth - 5, labelItem.Rows.Count * Figures.LegendBoxHeight);
						// After a box, that column's cursor moves down by its rows plus one blank
						// row.
						Stafloat[i % this.LegendBox.LegendItemSetCount] += (labelItem.Rows.Count + 1) * Figures.LegendBoxHeight;
					}
					else
					{
						// Without grouping, each box spans the whole legend, with the row count
						// from DrawInnerRectangle.
						labelItem.BoxRectangle = new RectangleF(leftTemp, HeightTemp, this.LegendBox.Width, this.LegendBox.TotalLegendItemStairCount * Figures.LegendBoxHeight);
					}
				}
				else
				{
					// Vertical legends stack boxes with a 15px gap after each one.
					labelItem.BoxRectangle = new RectangleF(leftTemp, HeightTemp, this.LegendBox.Width, labelItem.Rows.Count * Figures.LegendBoxHeight);
					HeightTemp += labelItem.Rows.Count * Figures.LegendBoxHeight + 15;
				}
				if(this.LegendBox.IsAutoSetting)
				{
					this.LegendBox.LegendBoxItems.Add(labelItem);
					_seriesList.Legend.LegendBoxItems.Add(labelItem2);
				}
			}
		}
		// The items above are built even when the legend is hidden, so the list legends stay
		// filled; only the drawing is skipped.
		if(this.LegendBox.Visible)
		{
			if(this.LegendBox.LegendBoxItems.Count > 0) // Legend아이템이 존재해야만 그림
			{
				// One palette type per list, in dictionary order, so the drawer can colour each
				// box the way its graph was coloured.
				PaletteType[] _typeArr = new PaletteType[this.SeriesListDictionary.Count];
				int j = 0;
				foreach(SeriesList _seriesList in this.SeriesListDictionary)
				{
					_typeArr.SetValue(_seriesList.PaletteType, j);
					j++;
				}
                
				using(LegendBoxDrawer _drawer = new LegendBoxDrawer())
				{
					// Drawing is clipped to the legend rectangle so that long labels cannot spill
					// into the graphs.
					graphics.SetClip(this.Layout.LegendRectangle);
					_drawer.DrawLegendBox(graphics, this.LegendBox, point, _typeArr);
				}
			}
		}
	}


	/// <summary>
	/// Paints "chart creation failed" plus the exception text over the inner rectangle and clears
	/// IsComplete. It does nothing when ChartGraphic is null.
	/// </summary>
	private void ReportError(Exception ex)
	{
		if(this.ChartGraphic != null)
		{
			string _message = "";
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			sf.LineAlignment = StringAlignment.Center;
			sf.FormatFlags = StringFormatFlags.DisplayFormatControl;

			_message +=	" ※차트 생성에 실패했습니다 : \r\n"; 
			_message +=  ex.Message;
					
			// The message box is the inner rectangle inset by 5px on every side, filled white
			// first so the error covers any partial drawing.
			RectangleF area = new RectangleF(this.Layout.InnerRectangle.X +5, this.Layout.InnerRectangle.Y + 5, this.Layout.InnerRectangle.Width - 10, this.Layout.InnerRectangle.Height -10);
			this.ChartGraphic.SetClip(area);
			using(SolidBrush sb = new SolidBrush(Color.FromArgb(255,Color.White)))
			{
				this.ChartGraphic.FillRectangle(sb, area);
			}
			this.ChartGraphic.DrawString(_message, new Font(Figures.DrarevexFontFamily, 8, FontStyle.Regular), new SolidBrush(Color.Black), area, sf);
			_IsComplete = false;
		}
	}

	/// <summary>
	/// Same painting as the exception overload, with the message shown as given and no prefix.
	/// </summary>
	private void ReportError(string message)
	{
		if(this.ChartGraphic != null)
		{
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			sf.LineAlignment = StringAlignment.Center;
			sf.FormatFlags = StringFormatFlags.DisplayFormatControl;
				
			RectangleF area = new RectangleF(this.Layout.InnerRectangle.X +5, this.Layout.InnerRectangle.Y + 5, this.Layout.InnerRectangle.Width - 10, this.Layout.InnerRectangle.Height -10);
			this.ChartGraphic.SetClip(area);
			using(SolidBrush sb = new SolidBrush(Color.FromArgb(255,Color.White)))
			{
				this.ChartGraphic.FillRectangle(sb, area);
			}
			this.ChartGraphic.DrawString(message, new Font(Figures.DrarevexFontFamily, 8, FontStyle.Regular), new SolidBrush(Color.Black), area, sf);
			_IsComplete = false;
		}
	}

	/// <summary>
	/// Appends a numbered line; with index 2 and "load" it adds a new line "2. load" and moves the
	/// index to 3.
	/// </summary>
	private void MakeWorflowMessages(string message)
	{				
		_WorkFlowMessage = _WorkFlowMessage + "\r\n" + _WorkFlowStepIndex.ToString() + ". " + message;
		_WorkFlowStepIndex++;
	}
	
	/// <summary>
	/// Releases the shared brushes and pens, then ChartGraphic. DrawCoreChart calls this itself
	/// when IsDisposable is true.
	/// </summary>
	public void Dispose()
	{
		DisposeResource();
		
		if(this.ChartGraphic != null)
		{
			this.ChartGraphic.Dispose();
		}
	}
	
	/// <summary>
	/// Each field is checked for null because several are created only by specific drawing paths.
	/// </summary>
	private void DisposeResource()
	{
		if(brBackColor != null)
		{
			brBackColor.Dispose();
		}
		if(pnBorderLineColor != null)
		{
			pnBorderLineColor.Dispose();
		}
		if(brTitleColor != null)
		{
			brTitleColor.Dispose();
		}
		if(brLogoColor != null)
		{
			brLogoColor.Dispose();
		}
		if(brInnerBackColor != null)
		{
			brInnerBackColor.Dispose();
		}
		if(pnInnerLineColor != null)
		{
			pnInnerLineColor.Dispose();
		}
		if(SolBrushgraphAreaBackColor != null)
		{
			SolBrushgraphAreaBackColor.Dispose();
		}
		if(PengraphAreaBorderColor != null)
		{
			PengraphAreaBorderColor.Dispose();
		}
	}

	/// <summary>
	/// Has to be set true through the internal setter before CheckValidation lets anything be
	/// drawn.
	/// </summary>
	internal bool IsAuthentications
	{
		get
		{
			return _IsAuthentications;
		}
		set
		{
			_IsAuthentications = value;
		}
	}

	/// <summary>
	/// Shown as the validation message when IsAuthentications is false.
	/// </summary>
	internal string AuthenErrorMessage
	{
		get
		{
			return _AuthenErrorMessage;
		}
		set
		{
			_AuthenErrorMessage = value;
		}
	}

	/// <summary>
	/// Enables the watermark and lets drawing continue after a failed validation.
	/// </summary>
	internal bool IsTrial
	{
		get
		{
			return _IsTrial;
		}
		set
		{
			_IsTrial = value;
		}
	}

	
	internal DateTime TrialExpiredDate
	{
		get
		{
			return _TrialExpiredDate;
		}
		set
		{
			_TrialExpiredDate = value;
		}
	}

	public bool IsEmptyanalysis
	{
		get
		{
			return _IsEmptyanalysis;
		}
		set
		{
			_IsEmptyanalysis = value;
		}
	}

	/// <summary>
	/// Switches between normal and scroll rendering. In scroll mode DrawDefault2 and the
	/// four-argument constructor's graph size are needed.
	/// </summary>
	public bool IsScroll
	{
		get
		{
			return _IsScroll;
		}
		set
		{
			_IsScroll = value;
		}
	}

	/// <summary>
	/// Next number for MakeWorflowMessages; setting it restarts the numbering.
	/// </summary>
	public int WorkFlowStepIndex
	{
		get
		{
			return _WorkFlowStepIndex;
		}
		set
		{
			_WorkFlowStepIndex = value;
		}
	}

	public string WorkFlowMessage
	{
		get
		{
			return _WorkFlowMessage;
		}
		set
		{
			_WorkFlowMessage = value;
		}
	}

	public DataTable ChartSource
	{
		get
		{
			return _ChartSource;
		}
		set
		{
			_ChartSource = value;
		}
	}

	public string NameColumn
	{
		get
		{
			return _NameColumn;
		}
		set
		{
			_NameColumn = value;
		}
	}

	public string[] ValueColumns
	{
		get
		{
			return _ValueColumns;
		}
		set
		{
			_ValueColumns = value;
		}
	}

	/// <summary>
	/// Set to false to keep ChartGraphic usable after DrawChart returns.
	/// </summary>
	public bool IsDisposable
	{
		get
		{
			return _IsDisposable;
		}
		set
		{
			_IsDisposable = value;
		}
	}
	/// <summary>
	/// True only after a run of DrawCoreChart that reached its end; a reported validation error
	/// leaves it false.
	/// </summary>
	public bool IsComplete
	{
		get
		{
			return _IsComplete;
		}
	}
	/// <summary>
	/// The last message passed to ProcessValidation; a later successful run does not clear it.
	/// </summary>
	public string ErrorMessage
	{
		get
		{
			return _ErrorMessage;
		}
	}
}
}
