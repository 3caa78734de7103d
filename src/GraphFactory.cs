/*
 * Turns a ChartType value into a new chart object derived from BaseGraph, taking the concrete
 * classes from the charts and specialcharts namespaces. Each matched case constructs a fresh
 * instance, so each call gives the caller its own graph. The result is also kept in a field, which
 * matters only for cases that assign nothing.
 */
using Drarevex.charts;
using Drarevex.specialcharts;

namespace Drarevex {
    internal class GraphFactory {
        /// <summary>
        /// Last chart built; it is returned unchanged whenever the switch assigns nothing, so it is
        /// null until the first matched call.
        /// </summary>
        private BaseGraph graph;
        
        public BaseGraph GetGraphInstance(ChartType ctype) {

            //차트 타입에 따라 차트를 변경해준다.
            switch (ctype) {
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
                // Doughnut maps to DonutGraph, whose name is spelled differently from the enum
                // value.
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
                // The Stepline type is served by KagiGraph, not by a class named after steps.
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
                // Surface is drawn by ColorMapGraph; the enum value and the class have different
                // names.
                case ChartType.Surface:
                    graph = new ColorMapGraph();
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
                case ChartType.Contour:
                    graph = new ContourGraph();
                    break;
                // Organization builds nothing: the call returns whatever the previous call left in
                // the field, or null if no earlier call matched.
                case ChartType.Organization:
                    break;
            }

            // Values with no case behave like Organization and return the previous graph or null,
            // so a caller can receive null here.
            return graph;
        }
    }
}
