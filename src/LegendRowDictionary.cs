/*
 * Serializable List of LegendRow with no added members.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;

namespace Drarevex
{
	[Serializable()]
	public class LegendRowDictionary : List<LegendRow>
	{
		public LegendRowDictionary() : base() { }
	}
}
