using System;

namespace Drarevex
{
    /// <summary>
    /// AxisScaleRange 객체의 컬렉션
    /// </summary>
    [Serializable]
    public class AxisScaleRangeCollection : DrarevexCollectionBase<AxisScaleRange>
    {
    }
}
