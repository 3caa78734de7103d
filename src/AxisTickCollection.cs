using System;

namespace Drarevex
{
    /// <summary>
    /// Collection Class which contain AxisTick
    /// </summary>
    [Serializable]
    public class AxisTickCollection : DrarevexCollectionBase<AxisTick>
    {
    }
}
