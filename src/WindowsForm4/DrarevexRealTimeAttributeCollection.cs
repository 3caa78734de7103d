namespace Drarevex.WindowsForm4
{
	/// <summary>
	/// Adds no members; all list behaviour comes from DrarevexCollectionBase.
	/// </summary>
	public class DrarevexRealTimeAttributeCollection : DrarevexCollectionBase<DrarevexRealTimeAttribute>
	{
		public DrarevexRealTimeAttributeCollection()
		{
		}
	}
}
