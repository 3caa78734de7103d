/*
 * Represents one legend line: the item it shows, its rectangle, and one LegendCell per column
 * derived from the legend format.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.UI;

using Drarevex.Basic;

namespace Drarevex
{
	[Serializable()]
	public class LegendRow
	{
		private RectangleF _itemRectangle;
		private LegendItem _item;
		private LegendCellDictionary _Cells;

		public LegendRow(LegendFormat headerType)
		{
			// ItemRectangle starts empty and the item is a fresh LegendItem, so Item is not null
			// on a new row.
			this._itemRectangle = new RectangleF();
			this._Cells = new LegendCellDictionary();
			this._item = new LegendItem();

			// The enum name is split on underscores; for example, Value_Percent_Icon_Name gives
			// four parts and so four cells in that order.
			string[] _headerTexts = headerType.ToString().Split('_');

			for (int i = 0; i < _headerTexts.Length; i++)
			{
				LegendCell legendCell = new LegendCell();
				// Each lowered part is tested for a substring in the order value, percent, icon,
				// name. A part that matches none of them still adds a cell, with the default
				// HeaderType.
				if (_headerTexts[i].ToLower().IndexOf("value") > -1)
				{
					legendCell.HeaderType = LegendHeaderCellType.Value;// "Value";
				}
				else if (_headerTexts[i].ToLower().IndexOf("percent") > -1)
				{
					legendCell.HeaderType = LegendHeaderCellType.Percent;// "Percent";
				}
				else if (_headerTexts[i].ToLower().IndexOf("icon") > -1)
				{
					legendCell.HeaderType = LegendHeaderCellType.Icon; // "Icon";
				}	
				else if (_headerTexts[i].ToLower().IndexOf("name") > -1)
				{
					legendCell.HeaderType = LegendHeaderCellType.Name; // "Name";
				}	
																		
				this._Cells.Add(legendCell);
			}					
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RectangleF ItemRectangle
		{
			get { return this._itemRectangle; }
			set { this._itemRectangle = value;}
		}


		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LegendItem Item
		{
			get { return this._item; }
			set { this._item = value;}
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LegendCellDictionary Cells
		{ 
			get { return this._Cells; }
			set { this._Cells = value;}
		}
	}
}
