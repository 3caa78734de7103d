/*
 * Holds XLineGraph, an internal class whose parameterless constructor does nothing.
 */
namespace Drarevex.ChartControl.drarevex.specialcharts
{	
	internal class XLineGraph
	{
        
        public XLineGraph()
		{
		}
	}
}
