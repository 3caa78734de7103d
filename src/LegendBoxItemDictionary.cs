/*
 * Serializable List of LegendBoxItem with no added members.
 */
using System;
using System.Collections.Generic;

namespace Drarevex
{
	[Serializable()]
	public class LegendBoxItemDictionary : List<LegendBoxItem>
	{
		public LegendBoxItemDictionary() : base() { }
	}
}
