/*
 * A design-time collection editor that creates and offers only SeriesList items, both as the item
 * type and as the single choice for new items.
 */
using System;
using System.ComponentModel.Design;

namespace Drarevex {
	public class SeriesCollectionEditor : CollectionEditor {
		private Type[] supportTypes = new Type[] {typeof(SeriesList)};
		public SeriesCollectionEditor(Type type) :base(type){}
		protected override Type CreateCollectionItemType() 
		{
			return typeof(SeriesList);
		}
		protected override Type[] CreateNewItemTypes()
		{
			return supportTypes;
		}
	}
}
