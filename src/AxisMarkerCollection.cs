using System;
using System.Drawing.Drawing2D;

namespace Drarevex
{
	/// <summary>
	/// AxisMarker를 담는 컬렉션 클래스
	/// </summary>
	[Serializable]
	public class AxisMarkerCollection : DrarevexCollectionBase<AxisMarker>
	{
		/// <summary>
		/// Adds nothing to DrarevexCollectionBase&lt;AxisMarker&gt;; it gives a concrete serializable
		/// type for marker lists.
		/// </summary>
		public AxisMarkerCollection() {}

	}
}
