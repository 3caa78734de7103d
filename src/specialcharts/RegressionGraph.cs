/*
 * Internal type with only an empty constructor, holding no state or behaviour.
 */
namespace Drarevex.specialcharts
{
    class RegressionGraph
    {
        public RegressionGraph()
        {
        }
    }
}
