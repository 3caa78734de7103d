/*
 * Serializable List of LegendCell; LegendRow adds one per format part.
 */
using System;
using System.Collections.Generic;

namespace Drarevex
{
	[Serializable()]
	public class LegendCellDictionary : List<LegendCell>
	{
		public LegendCellDictionary() : base() { }
	}
}
