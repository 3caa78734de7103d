/*
 * Describes one cell of a legend row: which column it shows and its rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.UI;

namespace Drarevex
{
	[Serializable()]
	public class LegendCell
	{
		/// <summary>
		/// Assigned in LegendRow's constructor from one part of the LegendFormat name; a part that
		/// matches no keyword keeps the enum default.
		/// </summary>
		private LegendHeaderCellType _HeaderType;
		private RectangleF _cellRectangle;

		public LegendCell()
		{
			this._cellRectangle = new RectangleF();
		}

		public LegendHeaderCellType HeaderType
		{
			set { this._HeaderType = value; }
			get { return this._HeaderType; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RectangleF CellRectangle
		{
			set { this._cellRectangle = value; }
			get { return this._cellRectangle; }
		}
	}
}
