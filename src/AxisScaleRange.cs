/*
 * Holds a serializable pair of doubles, a start and an end, set once by the constructor and read
 * back through get-only properties.
 */
using System;

namespace Drarevex
{
    [Serializable]
    public class AxisScaleRange
    {
        double rangeStart = 0, rangeEnd = 0;

        public AxisScaleRange(double rangestart, double rangeend)
        {
            rangeStart = rangestart;
            rangeEnd = rangeend;
        }

        public double RangeStart
        {
            get { return rangeStart; }
        }

        public double RangeEnd
        {
            get { return rangeEnd; }
        }
    }
}
