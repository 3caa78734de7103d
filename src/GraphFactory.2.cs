/*
 * Turns a ChartType into a newly constructed graph object of the matching class, returned as
 * BaseGraph. Each matched case builds a fresh instance, but the result is kept in a field: Vector
 * assigns nothing and None, Contour and Organization have no case, so for these the call returns
 * the graph from the previous call on the same factory, or null on its first call.
 */
using Drarevex.charts;
using Drarevex.specialcharts;

namespace Drarevex
{
	/// <summary>
	/// 차트 타입에 맞는 그래프 객체를 생성합니다.
	/// </summary>
	internal class GraphFactory
	{
		/// <summary>
		/// Outlives each call; it is the only state the factory keeps.
		/// </summary>
		private BaseGraph graph;

		public BaseGraph GetGraphInstance(ChartType ctype)
		{
			switch(ctype)
			{
				case ChartType.Line:
					graph = new LineGraph();
					break;
				case ChartType.BarLine:
					graph = new BarLineGraph();
					break;
				case ChartType.Spline:
					graph = new SplineGraph();
					break;
				
				case ChartType.Column:
					graph = new ColumnGraph();
					break;
				
				case ChartType.ImageBar:
					graph = new ImageBarGraph();
					break;
				
				case ChartType.Pie:
					graph = new PieGraph();
					break;

				case ChartType.Doughnut:
					graph = new DonutGraph();
					break;

				case ChartType.Pylamid:
					graph = new PylamidGraph();
					break;

				case ChartType.Circular:
					graph = new CircularGraph();
					break;
				
				case ChartType.Cone:
					graph = new ConeGraph();
					break;

				case ChartType.PylamidColumn:
					graph = new PylamidColumnGraph();
					break;

				case ChartType.Bar:
					graph = new BarGraph();
					break;
				
				case ChartType.Radar:
					graph = new RadarGraph();
					break;
				
				// Stepline is drawn by KagiGraph, not by a class named after it.
				case ChartType.Stepline:
					graph = new KagiGraph();
					break;
				
				case ChartType.Gantt:
					graph = new GanttGraph();
					break;

				case ChartType.Scatter:
					graph = new ScatterGraph();
					break;

				case ChartType.Gauge:
					graph = new GaugeGraph();
					break;

				case ChartType.Gauge2:
					graph = new Gauge2Graph();
					break;

				case ChartType.CandleStick:
					graph = new CandleGraph();
					break;

				case ChartType.StackedColumn:
					graph = new StackedColumnGraph();
					break;
				case ChartType.StackedBar:
					graph = new StackedBarGraph();
					break;
				case ChartType.StackedCircular:
					graph = new StackedCircularGraph();
					break;

				case ChartType.StackedLine:
					graph = new StackedLineGraph();
					break;
				case ChartType.StackedSpline:
					graph = new StackedSplineGraph();
					break;

				case ChartType.ErrorBar:
					graph = new ErrorBarGraph();
					break;
				case ChartType.Surface:
					graph = new SurfaceGraph();
					break;

				case ChartType.Funnel:
					graph = new FunnelGraph();
					break;

				case ChartType.AreaLine:
					graph = new AreaLineGraph();
					break;
				
				case ChartType.BoxPlot:
					graph = new BoxPlotGraph();
					break;
				// Vector matches a case but leaves graph as it was.
				case ChartType.Vector:
					break;
			}

			// Returns the shared field, so a caller reusing one factory gets the same object back
			// whenever the type falls through.
			return graph;
		}
	}
}
