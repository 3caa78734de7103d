/*
 * Describes one set of legend rows and the rectangle where that set is placed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.UI;

namespace Drarevex
{
	/// <summary>
	/// Legend의 한 Set 속성
	/// </summary>
	[Serializable()]
	public class LegendBoxItem
	{
		private LegendRowDictionary _rows;
		private RectangleF _boxRectangle;
		
		public LegendBoxItem()
		{
			this._rows = new LegendRowDictionary();
			this._boxRectangle = new RectangleF();
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LegendRowDictionary Rows
		{
			get { return this._rows; }
			set { this._rows = value;}
		}


		
		/// <summary>
		/// Filled by UnAxisDrawer: side layouts make it Rows.Count times Figures.LegendBoxHeight
		/// tall, while Top and Bottom layouts give every set the same rectangle.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		internal RectangleF BoxRectangle
		{
			set { this._boxRectangle = value;}
			get { return this._boxRectangle; }
		}
	}
}
